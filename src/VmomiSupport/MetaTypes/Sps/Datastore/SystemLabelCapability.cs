// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Datastore {
   /// <summary>
   /// Adds no members or operation names of its own and only changes the reported type, while Label
   /// and the names QueryInformation, AssociateDatastore and DissociateDatastore stay reachable
   /// through its bases.
   /// </summary>
   public class SystemLabelCapability : global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability {
      private static System.Type MirroredType = typeof(global::Sps.Datastore.SystemLabelCapability);
      public SystemLabelCapability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read returns a new root container reporting SystemLabelCapability as its type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sps.Datastore.SystemLabelCapability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.SystemLabelCapability(MirroredType, ""); }
      }
   }
   public class SystemLabelCapabilityArray : global::VmomiSupport.PropertyContainer {
      public SystemLabelCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the element container for a given server SystemLabelCapability, extending this
      /// array's path with QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Datastore.SystemLabelCapability this[global::Sps.Datastore.SystemLabelCapability key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.SystemLabelCapability(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
