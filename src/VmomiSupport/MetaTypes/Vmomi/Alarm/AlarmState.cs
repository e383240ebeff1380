// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors an alarm state record. It carries the record's key, the entity and alarm it ties
   /// together, the overall status and time, and the acknowledgement details.
   /// </summary>
   public class AlarmState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmState);
      public AlarmState(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmState PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmState(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Key is the string that AlarmStateArray uses to address elements, so it is the one leaf
         // here that the array's indexer depends on.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      /// <summary>
      /// Returns ManagedEntity and Alarm containers rather than leaves, so paths can continue into
      /// those objects' own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm Alarm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm(this._Provider, this._Path + this._Resolver + "alarm"); }
      }
      public global::QuabeVia.PropertyPath OverallStatus {
         // Typed with the non-nullable Status enum, while the acknowledgement leaves below are
         // nullable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallStatus", typeof(global::Vmomi.ManagedEntity.Status)); }
      }
      public global::QuabeVia.PropertyPath Time {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "time", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath Acknowledged {
         // Uses bool? and DateTime? here, against plain DateTime for Time. The path types
         // therefore let the acknowledgement fields be null while Time cannot be.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "acknowledged", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath AcknowledgedByUser {
         // AcknowledgedByUser is a plain string leaf, the only acknowledgement field without a
         // nullable value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "acknowledgedByUser", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath AcknowledgedTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "acknowledgedTime", typeof(System.DateTime?)); }
      }
   }
   public class AlarmStateArray : global::VmomiSupport.PropertyContainer {
      public AlarmStateArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmState this[global::Vmomi.Alarm.AlarmState key] {
         // Addresses an element by the Key string of the given state, not by the object as
         // AlarmManagerArray does. The key itself must not be null: key.Key is read before QK is
         // called, and a null key throws NullReferenceException.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmState(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length, like every array here, is built without a value-type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
