// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.ProfileDissociatedEvent. Unlike ProfileAssociatedEvent it adds no Profile
   /// member, so only Event's members are reachable.
   /// </summary>
   public class ProfileDissociatedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ProfileDissociatedEvent);
      public ProfileDissociatedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileDissociatedEvent PropertyPath {
         // Calls the public constructor with MirroredType in the provider slot and an empty path,
         // giving the starting point for paths on this type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileDissociatedEvent(MirroredType, ""); }
      }
   }
   public class ProfileDissociatedEventArray : global::VmomiSupport.PropertyContainer {
      public ProfileDissociatedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileDissociatedEvent this[global::Vmomi.Event.ProfileDissociatedEvent key] {
         // The returned element is a fresh ProfileDissociatedEvent mirror that shares this array's
         // _Provider, with QK(key.Key) appended directly to _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileDissociatedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
