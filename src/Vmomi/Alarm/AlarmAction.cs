// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmAction : global::Vmomi.DynamicData {
      /// <summary>
      /// AlarmAction declares no members of its own. NewInstance hides the base factory, creating
      /// the object through DataObject.New and casting it to this type.
      /// </summary>
      public static new global::Vmomi.Alarm.AlarmAction NewInstance() {
         return (global::Vmomi.Alarm.AlarmAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Alarm.AlarmAction));
      }
   }
   /// <summary>
   /// Wrapper whose indexer casts each element back to AlarmAction. The implicit operator turns a
   /// plain AlarmAction array into this wrapper through the array constructor.
   /// </summary>
   [System.Serializable]
   public class AlarmActionArray : global::QuabeVia.ArrayObject {
      public AlarmActionArray() {
      }
      public AlarmActionArray(int capacity) : base(capacity) {
      }
      public AlarmActionArray(global::Vmomi.Alarm.AlarmAction[] c) : base(c) {
      }
      public static implicit operator AlarmActionArray(global::Vmomi.Alarm.AlarmAction[] rhs) {
         return new AlarmActionArray(rhs);
      }
      public new global::Vmomi.Alarm.AlarmAction this[int index] {
         get { return (global::Vmomi.Alarm.AlarmAction)GetElement(index); }
      }
      /// <summary>
      /// Casting to object sends the call to the base Append; otherwise it would call itself.
      /// </summary>
      public void Append(global::Vmomi.Alarm.AlarmAction item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Alarm.AlarmAction val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Alarm.AlarmAction item) {
         Remove((object)item);
      }
   }
}
