// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors a triggering action as a subtype of the AlarmAction mirror. It adds the concrete
   /// action to run and the status transitions it applies to, with the transition element and its
   /// array declared as nested types.
   /// </summary>
   public class AlarmTriggeringAction : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmAction {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmTriggeringAction);
      public AlarmTriggeringAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction(MirroredType, ""); }
      }
      /// <summary>
      /// This Action property points to the Vmomi.Action.Action mirror, not to the AlarmAction
      /// base, so the path continues into that type's members after "action".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Action.Action Action {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.Action(this._Provider, this._Path + this._Resolver + "action"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray TransitionSpecs {
         // Goes through the nested TransitionSpecArray, which declares only Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray(this._Provider, this._Path + this._Resolver + "transitionSpecs"); }
      }
      public class TransitionSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// The nested class declares its own MirroredType, which hides the outer one inside its
         /// body. So its GetMyType returns the transition spec type rather than
         /// AlarmTriggeringAction's.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec);
         public TransitionSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec PropertyPath {
            // Root for transition specs alone. A spec reached through TransitionSpecs starts from
            // the action's path instead.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath StartState {
            // StartState and FinalState share the non-nullable Status enum type, so neither path's
            // type admits null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startState", typeof(global::Vmomi.ManagedEntity.Status)); }
         }
         public global::QuabeVia.PropertyPath FinalState {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "finalState", typeof(global::Vmomi.ManagedEntity.Status)); }
         }
         public global::QuabeVia.PropertyPath Repeats {
            // Repeats is a non-nullable bool leaf.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "repeats", typeof(bool)); }
         }
      }
      public class TransitionSpecArray : global::VmomiSupport.PropertyContainer {
         public TransitionSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of the outer type. Like the other arrays in this file, it offers only Length.
   /// </summary>
   public class AlarmTriggeringActionArray : global::VmomiSupport.PropertyContainer {
      public AlarmTriggeringActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
