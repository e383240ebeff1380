// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Datastore {
   /// <summary>
   /// Base of the capability path builders: StorageLabelCapability, and through it the custom and
   /// system label types, derive from it, and it contributes the AssociateDatastore and
   /// DissociateDatastore names.
   /// </summary>
   public class StorageCapability : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.Datastore.StorageCapability);
      /// <summary>
      /// Assigned by the static constructor; the null initializers run first, so the fields are
      /// null only while that constructor has not yet run.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AssociateDatastore = null;
      public static readonly global::QuabeVia.MethodName DissociateDatastore = null;
      public StorageCapability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability(MirroredType, ""); }
      }
      /// <summary>
      /// Uses one MethodNameProvider built for MirroredType, which here is the StorageCapability
      /// type, for both names.
      /// </summary>
      static StorageCapability() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AssociateDatastore = mnp["AssociateDatastore", "AssociateDatastore"];
         DissociateDatastore = mnp["DissociateDatastore", "DissociateDatastore"];
      }
   }
   public class StorageCapabilityArray : global::VmomiSupport.PropertyContainer {
      public StorageCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns a StorageCapability container for the given element, keeping this array's provider
      /// type.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability this[global::Sps.Datastore.StorageCapability key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
