// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.GhostDvsProxySwitchDetectedEvent on top of HostEvent and adds SwitchUuid.
   /// </summary>
   public class GhostDvsProxySwitchDetectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.GhostDvsProxySwitchDetectedEvent);
      public GhostDvsProxySwitchDetectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.GhostDvsProxySwitchDetectedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.GhostDvsProxySwitchDetectedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SwitchUuid {
         // SwitchUuid is typed as QuabeVia.StringArray rather than string, so the path stands for
         // the whole collection. The name segment "switchUuid" follows _Resolver.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchUuid", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class GhostDvsProxySwitchDetectedEventArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// The constructor only forwards the type and path to PropertyContainer; this class adds no
      /// state of its own.
      /// </summary>
      public GhostDvsProxySwitchDetectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.GhostDvsProxySwitchDetectedEvent this[global::Vmomi.Event.GhostDvsProxySwitchDetectedEvent key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.GhostDvsProxySwitchDetectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // For an array reached through a parent member, Length extends that member's full path,
         // so the length segment always follows the array's _Path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
