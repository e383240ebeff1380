// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmState : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base factory; the object is made through DataObject.New and cast to AlarmState.
      /// </summary>
      public static new global::Vmomi.Alarm.AlarmState NewInstance() {
         return (global::Vmomi.Alarm.AlarmState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmState));
      }
      /// <summary>
      /// Key starts empty; Entity and Alarm are null references until set.
      /// </summary>
      protected string mKey = "";
      protected global::Vmomi.ManagedEntity mEntity;
      protected global::Vmomi.Alarm.Alarm mAlarm;
      /// <summary>
      /// An enum field starts at the enum's zero value, whichever member that is.
      /// </summary>
      protected global::Vmomi.ManagedEntity.Status mOverallStatus;
      /// <summary>
      /// Non-nullable, so an unset Time reads DateTime.MinValue rather than null. AcknowledgedTime
      /// is nullable and stays null until set.
      /// </summary>
      protected System.DateTime mTime;
      /// <summary>
      /// Three states: null while unset, or false or true once set.
      /// </summary>
      protected bool? mAcknowledged;
      /// <summary>
      /// Null until set; unlike Key, it has no empty-string start.
      /// </summary>
      protected string mAcknowledgedByUser;
      protected System.DateTime? mAcknowledgedTime;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("alarm")]
      public global::Vmomi.Alarm.Alarm Alarm {
         get { return this.mAlarm; }
         set { this.mAlarm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("overallStatus")]
      public global::Vmomi.ManagedEntity.Status OverallStatus {
         get { return this.mOverallStatus; }
         set { this.mOverallStatus = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("time")]
      public System.DateTime Time {
         get { return this.mTime; }
         set { this.mTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("acknowledged")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Acknowledged {
         get { return this.mAcknowledged; }
         set { this.mAcknowledged = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("acknowledgedByUser")]
      [global::QuabeVia.OptionalAttribute()]
      public string AcknowledgedByUser {
         get { return this.mAcknowledgedByUser; }
         set { this.mAcknowledgedByUser = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("acknowledgedTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? AcknowledgedTime {
         get { return this.mAcknowledgedTime; }
         set { this.mAcknowledgedTime = value; }
      }
   }
   /// <summary>
   /// Wrapper whose indexer casts each stored element back to AlarmState. The implicit operator
   /// wraps a plain AlarmState array through the array constructor.
   /// </summary>
   [System.Serializable]
   public class AlarmStateArray : global::QuabeVia.ArrayObject {
      public AlarmStateArray() {
      }
      public AlarmStateArray(int capacity) : base(capacity) {
      }
      public AlarmStateArray(global::Vmomi.Alarm.AlarmState[] c) : base(c) {
      }
      public static implicit operator AlarmStateArray(global::Vmomi.Alarm.AlarmState[] rhs) {
         return new AlarmStateArray(rhs);
      }
      public new global::Vmomi.Alarm.AlarmState this[int index] {
         get { return (global::Vmomi.Alarm.AlarmState)GetElement(index); }
      }
      public void Append(global::Vmomi.Alarm.AlarmState item) {
         // The object cast selects the base Append, so this typed overload does not call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Alarm.AlarmState val) {
         // Forwards to the untyped base Insert at the same index; the object cast prevents
         // recursion.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Alarm.AlarmState item) {
         Remove((object)item);
      }
   }
}
