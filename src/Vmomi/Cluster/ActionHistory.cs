// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Records one Action with a DateTime; neither property has the Optional attribute, unlike
   /// Action.Target.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ActionHistory : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.ActionHistory NewInstance() {
         return (global::Vmomi.Cluster.ActionHistory)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.ActionHistory));
      }
      protected global::Vmomi.Cluster.Action mAction;
      /// <summary>
      /// DateTime cannot be null, so an unset Time reads as default(DateTime), DateTime.MinValue,
      /// not as absent.
      /// </summary>
      protected System.DateTime mTime;
      /// <summary>
      /// The property shares its name with the Action type; the type is written fully qualified, so
      /// the two names never collide.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("action")]
      public global::Vmomi.Cluster.Action Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("time")]
      public System.DateTime Time {
         get { return this.mTime; }
         set { this.mTime = value; }
      }
   }
   [System.Serializable]
   public class ActionHistoryArray : global::QuabeVia.ArrayObject {
      public ActionHistoryArray() {
      }
      public ActionHistoryArray(int capacity) : base(capacity) {
      }
      public ActionHistoryArray(global::Vmomi.Cluster.ActionHistory[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain ActionHistory[] be used where an ActionHistoryArray is expected by handing it
      /// to the base constructor.
      /// </summary>
      public static implicit operator ActionHistoryArray(global::Vmomi.Cluster.ActionHistory[] rhs) {
         return new ActionHistoryArray(rhs);
      }
      public new global::Vmomi.Cluster.ActionHistory this[int index] {
         // Casts the stored object back; an element of any other type makes this cast throw
         // InvalidCastException.
         get { return (global::Vmomi.Cluster.ActionHistory)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.ActionHistory item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.ActionHistory val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.ActionHistory item) {
         Remove((object)item);
      }
   }
}
