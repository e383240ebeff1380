// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DatacenterEventArgument mirrors Vmomi.Event.DatacenterEventArgument. It extends
   /// EntityEventArgument with one step that leads into the Datacenter meta type.
   /// </summary>
   public class DatacenterEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DatacenterEventArgument);
      public DatacenterEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DatacenterEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DatacenterEventArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datacenter Datacenter {
         // This returns a Datacenter meta object rather than a plain PropertyPath, so members of
         // Datacenter can be chained after "datacenter".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datacenter(this._Provider, this._Path + this._Resolver + "datacenter"); }
      }
   }
   /// <summary>
   /// This array has only Length and no indexer, matching the other event-argument arrays here.
   /// </summary>
   public class DatacenterEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public DatacenterEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
