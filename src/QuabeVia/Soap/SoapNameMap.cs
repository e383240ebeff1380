using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia.Soap.Interfaces;
using QuabeVia.Utils;

namespace QuabeVia.Soap {
   /// <summary>
   /// The wire names of types and the SOAP operations of methods, both ways, as the name maps fill
   /// them. When two maps give the same wire name, the type registered first is the one read back.
   /// </summary>
   public class SoapNameMap : ISoapNameMap, ISoapMethodMap {
      private readonly Dictionary<Type, string> mWireNames = new Dictionary<Type, string>();
      private readonly Dictionary<string, Type> mTypes = new Dictionary<string, Type>();
      private readonly Dictionary<string, string> mOperations = new Dictionary<string, string>();
      private readonly Dictionary<string, string> mMethodPaths = new Dictionary<string, string>();

      public void AddTypeMap(Type type, string wireName) {
         mWireNames[type] = wireName;
         if (!mTypes.ContainsKey(wireName)) {
            mTypes[wireName] = type;
         }
      }

      public void AddMethod(string methodPath, string operation) {
         mOperations[methodPath] = operation;
         if (!mMethodPaths.ContainsKey(operation)) {
            mMethodPaths[operation] = methodPath;
         }
      }

      internal int TypeCount {
         get { return mWireNames.Count; }
      }

      /// <summary>
      /// Adds this map's types and methods to map, as if they were added to it now.
      /// </summary>
      internal void CopyTo(SoapNameMap map) {
         foreach (KeyValuePair<Type, string> t in mWireNames) {
            map.mWireNames[t.Key] = t.Value;
         }
         foreach (KeyValuePair<string, Type> t in mTypes) {
            if (!map.mTypes.ContainsKey(t.Key)) {
               map.mTypes[t.Key] = t.Value;
            }
         }
         foreach (KeyValuePair<string, string> m in mOperations) {
            map.mOperations[m.Key] = m.Value;
         }
         foreach (KeyValuePair<string, string> m in mMethodPaths) {
            if (!map.mMethodPaths.ContainsKey(m.Key)) {
               map.mMethodPaths[m.Key] = m.Value;
            }
         }
      }

      /// <summary>
      /// The mapped wire name of type; an unmapped type is named by its own name after those of
      /// the types it is nested in, as the maps name nested types (VServiceManagerBindResult).
      /// </summary>
      internal string WireNameOf(Type type) {
         string name;
         if (mWireNames.TryGetValue(type, out name)) {
            return name;
         }
         name = type.Name;
         for (Type outer = type.DeclaringType; outer != null; outer = outer.DeclaringType) {
            name = outer.Name + name;
         }
         return name;
      }

      /// <summary>
      /// The API's own name of type: the API named by the version that introduced it ("vim" of
      /// "vim.version.version1"), its namespaces below the first with a small first letter, the
      /// types it is nested in and its name ("vim.event.TaskEvent"); a type of no version is
      /// named by its wire name.
      /// </summary>
      internal string VmodlNameOf(Type type) {
         VmodlVersionAttribute version = (VmodlVersionAttribute)Attribute.GetCustomAttribute(type, typeof(VmodlVersionAttribute));
         if (version == null || type.Namespace == null) {
            return WireNameOf(type);
         }
         string name = version.Version.Substring(0, version.Version.IndexOf('.'));
         foreach (string space in type.Namespace.Split('.').Skip(1)) {
            name += "." + StringOps.UncapFirstChar(space);
         }
         return name + "." + type.FullName.Substring(type.Namespace.Length + 1).Replace('+', '.');
      }

      /// <summary>
      /// The type mapped to wireName, or null.
      /// </summary>
      internal Type TypeOf(string wireName) {
         Type type;
         return mTypes.TryGetValue(wireName, out type) ? type : null;
      }

      /// <summary>
      /// The operation mapped to methodPath, or null.
      /// </summary>
      internal string OperationOf(string methodPath) {
         string operation;
         return mOperations.TryGetValue(methodPath, out operation) ? operation : null;
      }

      /// <summary>
      /// The method path mapped to operation, or null.
      /// </summary>
      internal string MethodPathOf(string operation) {
         string methodPath;
         return mMethodPaths.TryGetValue(operation, out methodPath) ? methodPath : null;
      }
   }
}
