// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DrsExitedStandbyModeEvent mirrors Vmomi.Event.DrsExitedStandbyModeEvent over
   /// ExitedStandbyModeEvent and declares no members of its own.
   /// </summary>
   public class DrsExitedStandbyModeEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.ExitedStandbyModeEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DrsExitedStandbyModeEvent);
      public DrsExitedStandbyModeEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitedStandbyModeEvent PropertyPath {
         // The root path is empty, so an inherited member read from here starts its path at
         // _Resolver plus the member name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitedStandbyModeEvent(MirroredType, ""); }
      }
   }
   public class DrsExitedStandbyModeEventArray : global::VmomiSupport.PropertyContainer {
      public DrsExitedStandbyModeEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitedStandbyModeEvent this[global::Vmomi.Event.DrsExitedStandbyModeEvent key] {
         // The element is chosen by QK(key.Key) appended to _Path with no separator added here.
         // The key object must be non-null so its Key can be read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitedStandbyModeEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
