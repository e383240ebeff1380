// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms {
   /// <summary>
   /// Supplies path building and three operation names for the server StorageManager type.
   /// </summary>
   public class StorageManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sms.StorageManager);
      /// <summary>
      /// These readonly fields are null from their initializers until the static constructor
      /// replaces them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RegisterProvider = null;
      public static readonly global::QuabeVia.MethodName UnregisterProvider = null;
      public static readonly global::QuabeVia.MethodName QueryProvider = null;
      public StorageManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.StorageManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.StorageManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once, before first use of the type. One MethodNameProvider for MirroredType serves
      /// all three lookups, each passing the same name as both index arguments; only a static
      /// constructor may set these readonly fields after their initializers.
      /// </summary>
      static StorageManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RegisterProvider = mnp["RegisterProvider", "RegisterProvider"];
         UnregisterProvider = mnp["UnregisterProvider", "UnregisterProvider"];
         QueryProvider = mnp["QueryProvider", "QueryProvider"];
      }
   }
   public class StorageManagerArray : global::VmomiSupport.PropertyContainer {
      public StorageManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Gives the element container for a given server StorageManager, sharing this array's
      /// provider and extending its path with QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sms.StorageManager this[global::Sms.StorageManager key] {
         get { return new global::VmomiSupport.MetaTypes.Sms.StorageManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
