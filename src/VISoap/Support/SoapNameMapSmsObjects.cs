// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VISoap.Support {
   using System.Reflection;
   using QuabeVia.Soap.Interfaces;
   /// <summary>
   /// The initializer registers Sms CLR types and methods with their SOAP names. FillNameMap pairs
   /// each type with a name, and FillMethodMap pairs each dotted method path with a bare operation
   /// name.
   /// </summary>
   public class SoapNameMapSmsObjects : ISoapMappingInitializer {
      /// <summary>
      /// One shared instance is created when the class is first initialized.
      /// </summary>
      public static ISoapMappingInitializer Instance = new SoapNameMapSmsObjects();
      public Assembly VmodlAssembly {
         // GetType().Assembly yields the assembly of the runtime type, which is where the mapped
         // Sms types are looked up.
         get { return GetType().Assembly; }
      }
      public void FillNameMap(ISoapNameMap map) {
         map.AddTypeMap(typeof(global::Sms.StorageManager), "StorageManager");
         // Sms.Task is registered as SmsTask and TaskInfo as SmsTaskInfo, so SOAP names cannot be
         // derived from class names alone.
         map.AddTypeMap(typeof(global::Sms.Task), "SmsTask");
         map.AddTypeMap(typeof(global::Sms.TaskInfo), "SmsTaskInfo");
         // The nested TaskInfo.State is flattened into the single name SmsTaskInfoState.
         map.AddTypeMap(typeof(global::Sms.TaskInfo.State), "SmsTaskInfoState");
         map.AddTypeMap(typeof(global::Sms.Provider.Provider), "Provider");
         map.AddTypeMap(typeof(global::Sms.Provider.ProviderSpec), "ProviderSpec");
         map.AddTypeMap(typeof(global::Sms.Provider.VasaProviderSpec), "VasaProviderSpec");
         map.AddTypeMap(typeof(global::Sms.Provider.ProviderInfo), "ProviderInfo");
         map.AddTypeMap(typeof(global::Sms.Fault.ProviderRegistrationFault), "ProviderRegistrationFault");
         map.AddTypeMap(typeof(global::Sms.Fault.CertificateNotTrusted), "CertificateNotTrusted");
         map.AddTypeMap(typeof(global::Sms.Fault.IncorrectUsernamePassword), "IncorrectUsernamePassword");
      }
      public void FillMethodMap(ISoapMethodMap map) {
         // Keys are full Namespace.Type.Method paths and values are bare operation names. For
         // example, Sms.StorageManager.RegisterProvider maps to RegisterProvider.
         map.AddMethod("Sms.StorageManager.RegisterProvider", "RegisterProvider");
         map.AddMethod("Sms.StorageManager.UnregisterProvider", "UnregisterProvider");
         map.AddMethod("Sms.StorageManager.QueryProvider", "QueryProvider");
         map.AddMethod("Sms.Task.QueryInfo", "QueryInfo");
         map.AddMethod("Sms.Provider.Provider.QueryProviderInfo", "QueryProviderInfo");
      }
   }
}
