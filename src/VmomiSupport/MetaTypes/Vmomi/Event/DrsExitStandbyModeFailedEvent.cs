// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DrsExitStandbyModeFailedEvent mirrors Vmomi.Event.DrsExitStandbyModeFailedEvent. All of its
   /// members come from ExitStandbyModeFailedEvent; this class changes only the reported type and
   /// the root.
   /// </summary>
   public class DrsExitStandbyModeFailedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.ExitStandbyModeFailedEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DrsExitStandbyModeFailedEvent);
      public DrsExitStandbyModeFailedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// This override is what sets this class apart from its base in the chain, since both
      /// otherwise build the same paths.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitStandbyModeFailedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitStandbyModeFailedEvent(MirroredType, ""); }
      }
   }
   public class DrsExitStandbyModeFailedEventArray : global::VmomiSupport.PropertyContainer {
      public DrsExitStandbyModeFailedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitStandbyModeFailedEvent this[global::Vmomi.Event.DrsExitStandbyModeFailedEvent key] {
         // This indexer returns the derived meta type, so paths reached through it report
         // DrsExitStandbyModeFailedEvent's mirrored type rather than the base's.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DrsExitStandbyModeFailedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
