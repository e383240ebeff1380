// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Holds a type string and an optional managed-object target; every other type in this namespace
   /// follows the same factory, field and property pattern.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Action : global::Vmomi.DynamicData {
      /// <summary>
      /// `new` hides the inherited factory, so callers get an Action back without casting; the cast
      /// fails unless DataObject.New returns the type it was given.
      /// </summary>
      public static new global::Vmomi.Cluster.Action NewInstance() {
         return (global::Vmomi.Cluster.Action)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.Action));
      }
      /// <summary>
      /// Starts as "", so Type reads empty rather than null until it is assigned, while mTarget
      /// starts null.
      /// </summary>
      protected string mType = "";
      protected global::QuabeVia.ManagedObject mTarget;
      [global::QuabeVia.FilteredAsAttribute("type")]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("target")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.ManagedObject Target {
         get { return this.mTarget; }
         set { this.mTarget = value; }
      }
      /// <summary>
      /// Type is a plain string, so a member would be stored by name: ActionType.powerOn.ToString()
      /// gives "powerOn".
      /// </summary>
      public enum ActionType {
         powerOn,
      }
   }
   [System.Serializable]
   public class ActionArray : global::QuabeVia.ArrayObject {
      public ActionArray() {
      }
      public ActionArray(int capacity) : base(capacity) {
      }
      public ActionArray(global::Vmomi.Cluster.Action[] c) : base(c) {
      }
      public static implicit operator ActionArray(global::Vmomi.Cluster.Action[] rhs) {
         return new ActionArray(rhs);
      }
      public new global::Vmomi.Cluster.Action this[int index] {
         get { return (global::Vmomi.Cluster.Action)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.Action item) {
         // The cast to object makes overload resolution pick the base method; without it this call
         // would bind to itself and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.Action val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.Action item) {
         Remove((object)item);
      }
   }
}
