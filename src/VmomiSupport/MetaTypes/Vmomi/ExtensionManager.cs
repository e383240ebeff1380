// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Describes a manager object's paths and names its server methods. Path navigation runs through
   /// the static PropertyPath root to ExtensionList and on into ExtensionArray. The static fields
   /// hold MethodName handles that the static constructor fills from a MethodNameProvider built on
   /// the mirrored type. The nested data-usage type supplies two long-typed leaves.
   /// </summary>
   public class ExtensionManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.ExtensionManager);
      /// <summary>
      /// Declared null and assigned in the static constructor. Field initializers run before its
      /// body, so these are set before any static member of the class is first used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName FindExtension = null;
      public static readonly global::QuabeVia.MethodName UnregisterExtension = null;
      public static readonly global::QuabeVia.MethodName QueryExtensionDataUsage = null;
      public static readonly global::QuabeVia.MethodName RegisterExtension = null;
      public static readonly global::QuabeVia.MethodName QueryManagedBy = null;
      public ExtensionManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager(MirroredType, ""); }
      }
      static ExtensionManager() {
         // MirroredType is already assigned here because static field initializers all run ahead
         // of the static constructor body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The provider is indexed with the same string twice for every method.
         FindExtension = mnp["FindExtension", "FindExtension"];
         UnregisterExtension = mnp["UnregisterExtension", "UnregisterExtension"];
         QueryExtensionDataUsage = mnp["QueryExtensionDataUsage", "QueryExtensionDataUsage"];
         RegisterExtension = mnp["RegisterExtension", "RegisterExtension"];
         QueryManagedBy = mnp["QueryManagedBy", "QueryManagedBy"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ExtensionArray ExtensionList {
         // Returns ExtensionArray, which supports keyed lookup by an extension's Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtensionArray(this._Provider, this._Path + this._Resolver + "extensionList"); }
      }
      public class ExtensionDataUsage : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ExtensionManager.ExtensionDataUsage);
         public ExtensionDataUsage(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.ExtensionDataUsage PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.ExtensionDataUsage(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Size {
            // Size and NumKeys are both marked typeof(long).
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "size", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath NumKeys {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numKeys", typeof(long)); }
         }
      }
      public class ExtensionDataUsageArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Only the element count is reachable from this array.
         /// </summary>
         public ExtensionDataUsageArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ExtensionManagerArray : global::VmomiSupport.PropertyContainer {
      public ExtensionManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager this[global::Vmomi.ExtensionManager key] {
         // Unlike the data-type arrays, QK receives the whole key object here rather than key.Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
