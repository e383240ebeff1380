// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   /// <summary>
   /// Pairs one Action with an optional array of TransitionSpec entries. Both fields start null
   /// until they are assigned, and only TransitionSpecs is marked optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmTriggeringAction : global::Vmomi.Alarm.AlarmAction {
      /// <summary>
      /// Hides the base factory with new, so callers get this type without a cast of their own. The
      /// cast here throws InvalidCastException if DataObject.New returns an object of another type.
      /// </summary>
      public static new global::Vmomi.Alarm.AlarmTriggeringAction NewInstance() {
         return (global::Vmomi.Alarm.AlarmTriggeringAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmTriggeringAction));
      }
      protected global::Vmomi.Action.Action mAction;
      protected global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray mTransitionSpecs;
      [global::QuabeVia.FilteredAsAttribute("action")]
      public global::Vmomi.Action.Action Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("transitionSpecs")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray TransitionSpecs {
         get { return this.mTransitionSpecs; }
         set { this.mTransitionSpecs = value; }
      }
      /// <summary>
      /// Describes one transition by a start status, a final status and a Repeats flag. Both status
      /// fields default to the enum's zero member and Repeats defaults to false, so an unfilled
      /// spec holds those values rather than nulls.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TransitionSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec NewInstance() {
            return (global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec));
         }
         protected global::Vmomi.ManagedEntity.Status mStartState;
         protected global::Vmomi.ManagedEntity.Status mFinalState;
         protected bool mRepeats;
         [global::QuabeVia.FilteredAsAttribute("startState")]
         public global::Vmomi.ManagedEntity.Status StartState {
            get { return this.mStartState; }
            set { this.mStartState = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("finalState")]
         public global::Vmomi.ManagedEntity.Status FinalState {
            get { return this.mFinalState; }
            set { this.mFinalState = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("repeats")]
         public bool Repeats {
            get { return this.mRepeats; }
            set { this.mRepeats = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject. Each member forwards to the untyped base with a cast, so
      /// the elements themselves stay in ArrayObject.
      /// </summary>
      [System.Serializable]
      public class TransitionSpecArray : global::QuabeVia.ArrayObject {
         public TransitionSpecArray() {
         }
         public TransitionSpecArray(int capacity) : base(capacity) {
         }
         public TransitionSpecArray(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain TransitionSpec[] be assigned straight to TransitionSpecs. Each conversion
         /// builds a new wrapper through the array constructor above.
         /// </summary>
         public static implicit operator TransitionSpecArray(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec[] rhs) {
            return new TransitionSpecArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a typed one that has only a getter. The cast throws
         /// InvalidCastException if the stored element is not a TransitionSpec.
         /// </summary>
         public new global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec this[int index] {
            get { return (global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec item) {
            // The cast to object is required here. Without it, overload resolution picks this
            // typed Append again and the call recurses until the stack overflows. Insert and
            // Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec item) {
            Remove((object)item);
         }
      }
   }
}
