// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmExpression : global::Vmomi.DynamicData {
      /// <summary>
      /// Like AlarmAction, this class adds no members. Instances are created by DataObject.New for
      /// this type and cast back.
      /// </summary>
      public static new global::Vmomi.Alarm.AlarmExpression NewInstance() {
         return (global::Vmomi.Alarm.AlarmExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmExpression));
      }
   }
   /// <summary>
   /// Typed view over ArrayObject. Reads through the indexer cast each element to AlarmExpression,
   /// and a plain array converts to it implicitly.
   /// </summary>
   [System.Serializable]
   public class AlarmExpressionArray : global::QuabeVia.ArrayObject {
      public AlarmExpressionArray() {
      }
      public AlarmExpressionArray(int capacity) : base(capacity) {
      }
      public AlarmExpressionArray(global::Vmomi.Alarm.AlarmExpression[] c) : base(c) {
      }
      public static implicit operator AlarmExpressionArray(global::Vmomi.Alarm.AlarmExpression[] rhs) {
         return new AlarmExpressionArray(rhs);
      }
      public new global::Vmomi.Alarm.AlarmExpression this[int index] {
         get { return (global::Vmomi.Alarm.AlarmExpression)GetElement(index); }
      }
      public void Append(global::Vmomi.Alarm.AlarmExpression item) {
         Append((object)item);
      }
      /// <summary>
      /// Insert and Remove forward in the same way, casting to object to reach the untyped base
      /// methods.
      /// </summary>
      public void Insert(int index, global::Vmomi.Alarm.AlarmExpression val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Alarm.AlarmExpression item) {
         Remove((object)item);
      }
   }
}
