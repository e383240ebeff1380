// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   /// <summary>
   /// Describes an alarm condition based on an event. EventType is the one member not marked
   /// optional, while Comparisons, EventTypeId, ObjectType and Status may all stay null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventAlarmExpression : global::Vmomi.Alarm.AlarmExpression {
      public static new global::Vmomi.Alarm.EventAlarmExpression NewInstance() {
         return (global::Vmomi.Alarm.EventAlarmExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.EventAlarmExpression));
      }
      protected global::Vmomi.Alarm.EventAlarmExpression.ComparisonArray mComparisons;
      protected System.Type mEventType;
      protected string mEventTypeId;
      protected System.Type mObjectType;
      /// <summary>
      /// Nullable, so that "no status given" stays distinct from every enum member. TransitionSpec
      /// uses a non-nullable Status, which instead defaults to the zero member.
      /// </summary>
      protected global::Vmomi.ManagedEntity.Status? mStatus;
      [global::QuabeVia.FilteredAsAttribute("comparisons")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Alarm.EventAlarmExpression.ComparisonArray Comparisons {
         get { return this.mComparisons; }
         set { this.mComparisons = value; }
      }
      /// <summary>
      /// Holds a System.Type rather than a type name. The field starts null until assigned, even
      /// though the property is not marked optional.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("eventType")]
      public System.Type EventType {
         get { return this.mEventType; }
         set { this.mEventType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventTypeId")]
      [global::QuabeVia.OptionalAttribute()]
      public string EventTypeId {
         get { return this.mEventTypeId; }
         set { this.mEventTypeId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("objectType")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type ObjectType {
         get { return this.mObjectType; }
         set { this.mObjectType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("status")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity.Status? Status {
         get { return this.mStatus; }
         set { this.mStatus = value; }
      }
      /// <summary>
      /// One attribute test made of three strings. Each string is initialised to empty rather than
      /// null, so an unfilled Comparison yields empty strings when read.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Comparison : global::Vmomi.DynamicData {
         public static new global::Vmomi.Alarm.EventAlarmExpression.Comparison NewInstance() {
            return (global::Vmomi.Alarm.EventAlarmExpression.Comparison)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.EventAlarmExpression.Comparison));
         }
         protected string mAttributeName = "";
         protected string mOperator = "";
         protected string mValue = "";
         [global::QuabeVia.FilteredAsAttribute("attributeName")]
         public string AttributeName {
            get { return this.mAttributeName; }
            set { this.mAttributeName = value; }
         }
         /// <summary>
         /// Stored as a free string, not as ComparisonOperator. Nothing in this file converts
         /// between the two, so whatever text the caller sets is kept as is.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("operator")]
         public string Operator {
            get { return this.mOperator; }
            set { this.mOperator = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("value")]
         public string Value {
            get { return this.mValue; }
            set { this.mValue = value; }
         }
      }
      /// <summary>
      /// Same typed wrapper pattern as TransitionSpecArray. The (object) casts in Append, Insert
      /// and Remove stop each call from resolving back to itself.
      /// </summary>
      [System.Serializable]
      public class ComparisonArray : global::QuabeVia.ArrayObject {
         public ComparisonArray() {
         }
         public ComparisonArray(int capacity) : base(capacity) {
         }
         public ComparisonArray(global::Vmomi.Alarm.EventAlarmExpression.Comparison[] c) : base(c) {
         }
         public static implicit operator ComparisonArray(global::Vmomi.Alarm.EventAlarmExpression.Comparison[] rhs) {
            return new ComparisonArray(rhs);
         }
         public new global::Vmomi.Alarm.EventAlarmExpression.Comparison this[int index] {
            get { return (global::Vmomi.Alarm.EventAlarmExpression.Comparison)GetElement(index); }
         }
         public void Append(global::Vmomi.Alarm.EventAlarmExpression.Comparison item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Alarm.EventAlarmExpression.Comparison val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Alarm.EventAlarmExpression.Comparison item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// The members take implicit values 0 to 5 in the order listed: equals is 0 and
      /// doesNotEndWith is 5. Inserting or reordering a name therefore renumbers every member after
      /// it.
      /// </summary>
      public enum ComparisonOperator {
         equals,
         notEqual,
         startsWith,
         doesNotStartWith,
         endsWith,
         doesNotEndWith,
      }
   }
}
