// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.HostComplianceCheckedEvent. It derives from Event rather than HostEvent
   /// and exposes a nested Profile argument.
   /// </summary>
   public class HostComplianceCheckedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.HostComplianceCheckedEvent);
      public HostComplianceCheckedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.HostComplianceCheckedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostComplianceCheckedEvent(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument Profile {
         // Returns a nested mirror rather than a PropertyPath, so callers can keep walking.
         // PropertyPath.Profile has the path _Resolver + "profile", and each ProfileEventArgument
         // member builds on from there.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   public class HostComplianceCheckedEventArray : global::VmomiSupport.PropertyContainer {
      public HostComplianceCheckedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.HostComplianceCheckedEvent this[global::Vmomi.Event.HostComplianceCheckedEvent key] {
         // Two keys with equal Key values give the same element path, since only key.Key reaches
         // QK.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostComplianceCheckedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
