// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps {
   /// <summary>
   /// Path node for a managed object that publishes a single remote method name, TrackTask.
   /// </summary>
   public class VirtualDiskTaskTracker : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.VirtualDiskTaskTracker);
      /// <summary>
      /// Stays null only until the static constructor runs, which C# guarantees before the first
      /// static access.
      /// </summary>
      public static readonly global::QuabeVia.MethodName TrackTask = null;
      public VirtualDiskTaskTracker(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker(MirroredType, ""); }
      }
      /// <summary>
      /// Field initializers, MirroredType among them, finish before this body, so the provider is
      /// given the tracker type.
      /// </summary>
      static VirtualDiskTaskTracker() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         TrackTask = mnp["TrackTask", "TrackTask"];
      }
   }
   public class VirtualDiskTaskTrackerArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskTaskTrackerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Element access appends QK(key) with no _Resolver and returns a tracker node that carries
      /// the same provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker this[global::Sps.VirtualDiskTaskTracker key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
