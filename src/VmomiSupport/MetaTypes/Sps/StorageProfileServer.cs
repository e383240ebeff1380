// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps {
   /// <summary>
   /// Path node for a managed server object whose only published remote method name is
   /// QueryServerGuid.
   /// </summary>
   public class StorageProfileServer : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.StorageProfileServer);
      /// <summary>
      /// Null until the static constructor runs; C# runs it before the first static access.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryServerGuid = null;
      public StorageProfileServer(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.StorageProfileServer PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.StorageProfileServer(MirroredType, ""); }
      }
      /// <summary>
      /// MirroredType is set by its initializer before this body, so the provider is built from the
      /// server type.
      /// </summary>
      static StorageProfileServer() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryServerGuid = mnp["QueryServerGuid", "QueryServerGuid"];
      }
   }
   public class StorageProfileServerArray : global::VmomiSupport.PropertyContainer {
      public StorageProfileServerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexing appends QK(key) to _Path without _Resolver and returns a full
      /// StorageProfileServer node that forwards the provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.StorageProfileServer this[global::Sps.StorageProfileServer key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.StorageProfileServer(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
