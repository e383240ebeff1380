// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Datastore {
   /// <summary>
   /// Sits below StorageLabelCapability and StorageCapability, so besides its own UpdateDescription
   /// and Destroy it has the inherited Label path, and the base names such as AssociateDatastore
   /// can also be reached through this class name.
   /// </summary>
   public class CustomLabelCapability : global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability {
      private static System.Type MirroredType = typeof(global::Sps.Datastore.CustomLabelCapability);
      public static readonly global::QuabeVia.MethodName UpdateDescription = null;
      public static readonly global::QuabeVia.MethodName Destroy = null;
      public CustomLabelCapability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability(MirroredType, ""); }
      }
      /// <summary>
      /// Fills UpdateDescription and Destroy only; the inherited names are set by the base types'
      /// own static constructors.
      /// </summary>
      static CustomLabelCapability() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         UpdateDescription = mnp["UpdateDescription", "UpdateDescription"];
         Destroy = mnp["Destroy", "Destroy"];
      }
   }
   public class CustomLabelCapabilityArray : global::VmomiSupport.PropertyContainer {
      public CustomLabelCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexes elements by server CustomLabelCapability objects and returns a container for that
      /// element, extending this array's path with QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability this[global::Sps.Datastore.CustomLabelCapability key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Datastore.CustomLabelCapability(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// A new untyped PropertyPath ending in "length" is returned on each read.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
