// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server ExitMaintenanceModeEvent. Like the entered-mode mirrors, it adds nothing
   /// to HostEvent.
   /// </summary>
   public class ExitMaintenanceModeEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      /// <summary>
      /// Read only by GetMyType and by the root accessor below.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ExitMaintenanceModeEvent);
      public ExitMaintenanceModeEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ExitMaintenanceModeEvent PropertyPath {
         // The root carries MirroredType and an empty path, so every path from it starts with
         // _Resolver and a member name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ExitMaintenanceModeEvent(MirroredType, ""); }
      }
   }
   public class ExitMaintenanceModeEventArray : global::VmomiSupport.PropertyContainer {
      public ExitMaintenanceModeEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ExitMaintenanceModeEvent this[global::Vmomi.Event.ExitMaintenanceModeEvent key] {
         // The element path is _Path + QK(key.Key), keyed by the Key inherited from the event
         // mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ExitMaintenanceModeEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // "length" is appended through _Resolver like any member, but with no value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
