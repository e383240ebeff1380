// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Datastore {
   /// <summary>
   /// Adds a Label path and the QueryInformation name on top of StorageCapability, and nests
   /// Information, a path builder for a label, its description, its datastores and the capability
   /// itself, with its own array type.
   /// </summary>
   public class StorageLabelCapability : global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability {
      /// <summary>
      /// Private to this class, so GetMyType, PropertyPath and the static constructor here all see
      /// the StorageLabelCapability type and not the base's.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Sps.Datastore.StorageLabelCapability);
      public static readonly global::QuabeVia.MethodName QueryInformation = null;
      public StorageLabelCapability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability(MirroredType, ""); }
      }
      /// <summary>
      /// Runs before the type is first used and sets only QueryInformation; AssociateDatastore and
      /// DissociateDatastore come from StorageCapability's own static constructor.
      /// </summary>
      static StorageLabelCapability() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryInformation = mnp["QueryInformation", "QueryInformation"];
      }
      /// <summary>
      /// Appends "label" after the resolver and tags the path as holding a string.
      /// </summary>
      public global::QuabeVia.PropertyPath Label {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
      }
      public class Information : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Declares its own MirroredType, which within Information hides the outer class's field,
         /// so GetMyType here reports the Information type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Sps.Datastore.StorageLabelCapability.Information);
         public Information(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.Information PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.Information(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a StorageCapability container rather than a leaf PropertyPath, so the result is
         /// a container positioned at the "capability" segment, with no value type recorded.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability Capability {
            get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageCapability(this._Provider, this._Path + this._Resolver + "capability"); }
         }
         public global::QuabeVia.PropertyPath Label {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         /// <summary>
         /// Tagged with DatastoreArray, so the value at this path is a list of datastores.
         /// </summary>
         public global::QuabeVia.PropertyPath Datastore {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "datastore", typeof(global::Vmomi.DatastoreArray)); }
         }
      }
      /// <summary>
      /// Nested like Information; it offers only Length.
      /// </summary>
      public class InformationArray : global::VmomiSupport.PropertyContainer {
         public InformationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level array of label capabilities; its indexer builds an element container from this
   /// array's path and QK(key), which InformationArray does not offer.
   /// </summary>
   public class StorageLabelCapabilityArray : global::VmomiSupport.PropertyContainer {
      public StorageLabelCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability this[global::Sps.Datastore.StorageLabelCapability key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
