using System;
using System.Collections.Generic;
using System.Reflection;
using QuabeVia.Soap.Interfaces;

namespace QuabeVia.Soap {
   /// <summary>
   /// Which API a service speaks: the name maps (ISoapMappingInitializer) and reflector maps
   /// (IReflectorDefinition) found in the assembly that holds its types, and the service id and
   /// version that name its XML namespace ("urn:" + id) and SOAP action ("urn:" + id + "/" +
   /// version). The maps of an assembly are read once and shared.
   /// </summary>
   public class SoapServiceInfo {
      private static readonly Dictionary<Assembly, SoapServiceInfo> sMaps =
         new Dictionary<Assembly, SoapServiceInfo>();

      private readonly SoapNameMap mNameMap;
      private readonly Reflector mReflector;

      /// <summary>
      /// A null assembly gives empty maps.
      /// </summary>
      public SoapServiceInfo(Assembly vmodlAssembly) {
         if (vmodlAssembly == null) {
            mNameMap = new SoapNameMap();
            mReflector = new Reflector();
            return;
         }
         lock (sMaps) {
            SoapServiceInfo maps;
            if (!sMaps.TryGetValue(vmodlAssembly, out maps)) {
               maps = new SoapServiceInfo(null);
               maps.Fill(vmodlAssembly);
               sMaps[vmodlAssembly] = maps;
            }
            mNameMap = maps.mNameMap;
            mReflector = maps.mReflector;
         }
      }

      public string SoapServiceId { get; set; }

      public string SoapVersionId { get; set; }

      /// <summary>
      /// Whether the service may be sent the server's internal calls besides its public API;
      /// the calls the client makes are the public API's, so nothing here depends on it.
      /// </summary>
      public bool UseInternalApi { get; set; }

      internal SoapNameMap NameMap {
         get { return mNameMap; }
      }

      internal Reflector Reflector {
         get { return mReflector; }
      }

      internal string Namespace {
         get { return "urn:" + SoapServiceId; }
      }

      internal string SoapAction {
         get { return "urn:" + SoapServiceId + "/" + SoapVersionId; }
      }

      private void Fill(Assembly assembly) {
         Type[] types;
         try {
            types = assembly.GetTypes();
         } catch (ReflectionTypeLoadException e) {
            types = e.Types;
         }
         List<SoapNameMap> maps = new List<SoapNameMap>();
         foreach (Type t in types) {
            if (t == null || !t.IsClass || t.IsAbstract) {
               continue;
            }
            if (typeof(ISoapMappingInitializer).IsAssignableFrom(t)) {
               ISoapMappingInitializer init = (ISoapMappingInitializer)InstanceOf(t);
               if (init.VmodlAssembly == assembly) {
                  SoapNameMap map = new SoapNameMap();
                  init.FillNameMap(map);
                  init.FillMethodMap(map);
                  maps.Add(map);
               }
            }
            if (typeof(IReflectorDefinition).IsAssignableFrom(t)) {
               ((IReflectorDefinition)InstanceOf(t)).Define(mReflector);
            }
         }
         // The largest map, the main API's, goes in first, so a wire name that a smaller API of
         // the assembly uses as well (Task, TaskInfo) reads back as the main API's type, whatever
         // order the assembly lists its types in.
         maps.Sort(delegate(SoapNameMap a, SoapNameMap b) { return b.TypeCount.CompareTo(a.TypeCount); });
         foreach (SoapNameMap map in maps) {
            map.CopyTo(mNameMap);
         }
      }

      /// <summary>
      /// The map's shared Instance, or else a new one.
      /// </summary>
      private static object InstanceOf(Type t) {
         FieldInfo field = t.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
         if (field != null) {
            object instance = field.GetValue(null);
            if (t.IsInstanceOfType(instance)) {
               return instance;
            }
         }
         return Activator.CreateInstance(t, true);
      }
   }
}
