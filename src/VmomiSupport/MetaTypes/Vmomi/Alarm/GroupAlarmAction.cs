// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Builds property paths for GroupAlarmAction on top of the AlarmAction builder. Each member
   /// returns a new builder and does not change this one.
   /// </summary>
   public class GroupAlarmAction : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmAction {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.GroupAlarmAction);
      public GroupAlarmAction(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own private MirroredType, so base code sees GroupAlarmAction and not
      /// the type held by AlarmAction.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.GroupAlarmAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.GroupAlarmAction(MirroredType, ""); }
      }
      /// <summary>
      /// Appends _Resolver and then "action" to this path. Starting from PropertyPath, whose path
      /// is empty, the result is _Resolver followed by "action".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmActionArray Action {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmActionArray(this._Provider, this._Path + this._Resolver + "action"); }
      }
   }
   public class GroupAlarmActionArray : global::VmomiSupport.PropertyContainer {
      public GroupAlarmActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike typed leaves, this path passes no value type.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
