// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Extends EntityEventArgument, keeping its Name path, and adds Dvs, which steps into the
   /// DistributedVirtualSwitch builder.
   /// </summary>
   public class DvsEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsEventArgument);
      public DvsEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The override returns DvsEventArgument so that base code sees this subclass rather than
      /// EntityEventArgument.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsEventArgument(MirroredType, ""); }
      }
      /// <summary>
      /// Appends _Resolver and "dvs" to _Path. It returns a new DistributedVirtualSwitch builder,
      /// and this instance is left as it was.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch Dvs {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(this._Provider, this._Path + this._Resolver + "dvs"); }
      }
   }
   public class DvsEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public DvsEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds _Path + _Resolver + "length" with no value type attached.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
