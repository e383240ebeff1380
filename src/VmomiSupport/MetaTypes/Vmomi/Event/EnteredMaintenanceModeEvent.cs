// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Adds no members of its own, so every path reachable from it comes from HostEvent and the
   /// classes above it.
   /// </summary>
   public class EnteredMaintenanceModeEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EnteredMaintenanceModeEvent);
      public EnteredMaintenanceModeEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overriding this makes an instance report this class's mirrored type, even though it is
      /// built by the base constructor. Without the override, the base's answer would be used.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredMaintenanceModeEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredMaintenanceModeEvent(MirroredType, ""); }
      }
   }
   public class EnteredMaintenanceModeEventArray : global::VmomiSupport.PropertyContainer {
      public EnteredMaintenanceModeEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredMaintenanceModeEvent this[global::Vmomi.Event.EnteredMaintenanceModeEvent key] {
         // The element is picked by the passed event's Key value only, so the rest of that event
         // object plays no part in the path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredMaintenanceModeEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // The length path is built with the two-argument constructor, so, unlike typed leaves, it
         // records no value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
