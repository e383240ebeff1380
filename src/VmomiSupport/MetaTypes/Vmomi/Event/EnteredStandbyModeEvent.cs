// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EnteredStandbyModeEvent with no members beyond those of HostEvent.
   /// PropertyPath gives the empty-path root.
   /// </summary>
   public class EnteredStandbyModeEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      /// <summary>
      /// Private to this class, so each mirror keeps its own copy and none reads its base's value.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EnteredStandbyModeEvent);
      public EnteredStandbyModeEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredStandbyModeEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredStandbyModeEvent(MirroredType, ""); }
      }
   }
   public class EnteredStandbyModeEventArray : global::VmomiSupport.PropertyContainer {
      public EnteredStandbyModeEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredStandbyModeEvent this[global::Vmomi.Event.EnteredStandbyModeEvent key] {
         // Builds an EnteredStandbyModeEvent mirror for one element. It takes the array's
         // _Provider and extends _Path by QK(key.Key), with no _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EnteredStandbyModeEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // "length" goes through _Resolver like a member, but no value type is recorded for it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
