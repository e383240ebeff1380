// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.ProfileAssociatedEvent. Like HostComplianceCheckedEvent, it derives from
   /// Event and exposes a nested Profile argument.
   /// </summary>
   public class ProfileAssociatedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ProfileAssociatedEvent);
      public ProfileAssociatedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileAssociatedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileAssociatedEvent(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument Profile {
         // The nested ProfileEventArgument gets this object's _Provider and a path ending in
         // "profile". For example, ProfileAssociatedEventArray[e].Profile has the path _Path +
         // QK(e.Key) + _Resolver + "profile".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   public class ProfileAssociatedEventArray : global::VmomiSupport.PropertyContainer {
      public ProfileAssociatedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileAssociatedEvent this[global::Vmomi.Event.ProfileAssociatedEvent key] {
         // Only the Key of the supplied event is used; the object's other fields play no part in
         // the path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileAssociatedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // The length path is built from the array's own _Path, not from any element path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
