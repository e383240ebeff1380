// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Datastore {
   /// <summary>
   /// Supplies path building and the names of four operations of the server
   /// StorageCapabilityService; it has no member paths of its own.
   /// </summary>
   public class StorageCapabilityService : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.Datastore.StorageCapabilityService);
      /// <summary>
      /// All four stay null from their initializers until the static constructor assigns them,
      /// which happens before any outside code can read them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryLabelCapabilityInfo = null;
      public static readonly global::QuabeVia.MethodName QueryDatastoreCapability = null;
      public static readonly global::QuabeVia.MethodName QueryStoragePODCapability = null;
      public static readonly global::QuabeVia.MethodName CreateCustomLabelCapability = null;
      public StorageCapabilityService(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Returns a fresh container at the root of this type; since the property is named
      /// PropertyPath, the QuabeVia type of that name is written out in full here.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService(MirroredType, ""); }
      }
      /// <summary>
      /// Each lookup passes the operation name twice to the provider built for this type, so
      /// QueryStoragePODCapability keeps its mixed capitals in both arguments.
      /// </summary>
      static StorageCapabilityService() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryLabelCapabilityInfo = mnp["QueryLabelCapabilityInfo", "QueryLabelCapabilityInfo"];
         QueryDatastoreCapability = mnp["QueryDatastoreCapability", "QueryDatastoreCapability"];
         QueryStoragePODCapability = mnp["QueryStoragePODCapability", "QueryStoragePODCapability"];
         CreateCustomLabelCapability = mnp["CreateCustomLabelCapability", "CreateCustomLabelCapability"];
      }
   }
   public class StorageCapabilityServiceArray : global::VmomiSupport.PropertyContainer {
      public StorageCapabilityServiceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Gives an element container whose path is this array's plus QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService this[global::Sps.Datastore.StorageCapabilityService key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapabilityService(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
