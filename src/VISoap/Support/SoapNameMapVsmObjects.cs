/*
 * Registers SOAP naming for the Vsm object model, giving each Vsm type a flat wire name and each
 * VServiceManager operation its wire method name. FillNameMap and FillMethodMap only add entries
 * to the map passed in and keep no state of their own, so either can be applied to any map. A
 * shared instance is exposed through Instance.
 */
using System.Reflection;
using QuabeVia.Soap.Interfaces;

namespace VISoap.Support
{
   public class SoapNameMapVsmObjects :  ISoapMappingInitializer
   {
      /// <summary>
      /// Resolves through the runtime type, so a subclass declared in another assembly would report
      /// that assembly instead.
      /// </summary>
      public Assembly VmodlAssembly {
         get { return this.GetType().Assembly; }
      }

      /// <summary>
      /// Nested and fault types flatten their dotted path by joining the parts, so
      /// Vsm.VServiceManager.BindResult becomes VServiceManagerBindResult and
      /// Vsm.Fault.NoPermission becomes FaultNoPermission.
      /// </summary>
      public void FillNameMap(ISoapNameMap map)
      {
         map.AddTypeMap(typeof(Vsm.DependencyInfo), "DependencyInfo");
         map.AddTypeMap(typeof(Vsm.ProviderInfo), "ProviderInfo");
         map.AddTypeMap(typeof(Vsm.VServiceManager), "VServiceManager");
         map.AddTypeMap(typeof(Vsm.VServiceManager.BindingState), "VServiceManagerBindingState");
         map.AddTypeMap(typeof(Vsm.VServiceManager.BindResult), "VServiceManagerBindResult");
         map.AddTypeMap(typeof(Vsm.VServiceManager.QueryProvidersResult), "VServiceManagerQueryProvidersResult");
         map.AddTypeMap(typeof(Vsm.Fault.NoPermission), "FaultNoPermission");
         map.AddTypeMap(typeof(Vsm.Fault.VServiceManagerFault), "FaultVServiceManagerFault");
         map.AddTypeMap(typeof(Vsm.Fault.VServiceTypeNotUnique), "FaultVServiceTypeNotUnique");
         map.AddTypeMap(typeof(Vsm.Fault.DependencyAlreadyBoundToProvider), "FaultDependencyAlreadyBoundToProvider");
         map.AddTypeMap(typeof(Vsm.Fault.DependencyBound), "FaultDependencyBound");
         map.AddTypeMap(typeof(Vsm.Fault.DependencyNotBoundToProvider), "FaultDependencyNotBoundToProvider");
         map.AddTypeMap(typeof(Vsm.Fault.InvalidPowerState), "FaultInvalidPowerState");
         map.AddTypeMap(typeof(Vsm.Fault.VAppOptionsNotEnabled), "FaultVAppOptionsNotEnabled");
      }

      /// <summary>
      /// Keys are full dotted names held as plain strings, so renaming a method in code does not
      /// update them; each value drops the Vsm.VServiceManager. prefix.
      /// </summary>
      public void FillMethodMap(ISoapMethodMap map)
      {
         map.AddMethod("Vsm.VServiceManager.QueryDependencies", "QueryDependencies");
         map.AddMethod("Vsm.VServiceManager.QueryProviders", "QueryProviders");
         map.AddMethod("Vsm.VServiceManager.QueryBoundDependencies", "QueryBoundDependencies");
         map.AddMethod("Vsm.VServiceManager.QueryCompatibleProviders", "QueryCompatibleProviders");
         map.AddMethod("Vsm.VServiceManager.QueryDependencyConfiguration", "QueryDependencyConfiguration");
         map.AddMethod("Vsm.VServiceManager.CreateDependency", "CreateDependency");
         map.AddMethod("Vsm.VServiceManager.UpdateDependency", "UpdateDependency");
         map.AddMethod("Vsm.VServiceManager.ReconfigureDependency", "ReconfigureDependency");
         map.AddMethod("Vsm.VServiceManager.DestroyDependency", "DestroyDependency");
         map.AddMethod("Vsm.VServiceManager.Bind", "Bind");
         map.AddMethod("Vsm.VServiceManager.Unbind", "Unbind");
         map.AddMethod("Vsm.VServiceManager.ValidateBinding", "ValidateBinding");
         map.AddMethod("Vsm.VServiceManager.RegisterProvider", "RegisterProvider");
         map.AddMethod("Vsm.VServiceManager.UnregisterProvider", "UnregisterProvider");
         map.AddMethod("Vsm.VServiceManager.ConfigureProviderCallback", "ConfigureProviderCallback");
         map.AddMethod("Vsm.VServiceManager.UpdatevServiceEnvironments", "UpdatevServiceEnvironments");
         map.AddMethod("Vsm.VServiceManager.UpdateDependencyConfiguration", "UpdateDependencyConfiguration");
      }

      /// <summary>
      /// One preconstructed instance, used wherever an ISoapMappingInitializer for these types is
      /// needed.
      /// </summary>
      public static ISoapMappingInitializer Instance = new SoapNameMapVsmObjects();
   }
}
