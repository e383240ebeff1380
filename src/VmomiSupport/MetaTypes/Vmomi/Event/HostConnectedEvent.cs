// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.HostConnectedEvent with no members of its own, so paths into it reach
   /// only what HostEvent and its bases expose.
   /// </summary>
   public class HostConnectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.HostConnectedEvent);
      public HostConnectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.HostConnectedEvent PropertyPath {
         // Creates a new root object on every read, with an empty path; this class adds no fields
         // beyond the static MirroredType.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostConnectedEvent(MirroredType, ""); }
      }
   }
   public class HostConnectedEventArray : global::VmomiSupport.PropertyContainer {
      public HostConnectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.HostConnectedEvent this[global::Vmomi.Event.HostConnectedEvent key] {
         // The QK result is appended straight to _Path, so, unlike named members, the element
         // segment has no _Resolver before it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostConnectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
