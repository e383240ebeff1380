// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Builds paths for AlarmEventArgument on top of EntityEventArgument. It inherits Name and adds
   /// a step into the Alarm builder.
   /// </summary>
   public class AlarmEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.AlarmEventArgument);
      public AlarmEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports AlarmEventArgument, since each class's MirroredType is private and not seen by the
      /// others.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.AlarmEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.AlarmEventArgument(MirroredType, ""); }
      }
      /// <summary>
      /// Returns an Alarm builder at _Path + _Resolver + "alarm". Starting from PropertyPath, the
      /// path is _Resolver followed by "alarm".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm Alarm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm(this._Provider, this._Path + this._Resolver + "alarm"); }
      }
   }
   public class AlarmEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public AlarmEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Passes no value type for the count.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
