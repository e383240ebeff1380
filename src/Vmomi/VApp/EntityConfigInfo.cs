// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Per-entity start and stop settings: an entity key, start and stop actions and delays, a start
   /// order, a tag and a wait-for-guest flag. Every member is optional, and a fresh instance has
   /// them all null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EntityConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.VApp.EntityConfigInfo NewInstance() {
         return (global::Vmomi.VApp.EntityConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.EntityConfigInfo));
      }
      protected global::Vmomi.ManagedEntity mKey;
      /// <summary>
      /// The actions are plain strings; nothing here limits which values they take.
      /// </summary>
      protected string mStartAction;
      /// <summary>
      /// The numbers and the flag are nullable, so an unset value stays null instead of collapsing
      /// to 0 or false. For example, StartDelay = 0 and StartDelay = null are distinct states.
      /// </summary>
      protected int? mStartDelay;
      protected int? mStartOrder;
      protected string mStopAction;
      protected int? mStopDelay;
      protected string mTag;
      protected bool? mWaitingForGuest;
      [global::QuabeVia.FilteredAsAttribute("key")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("startAction")]
      [global::QuabeVia.OptionalAttribute()]
      public string StartAction {
         get { return this.mStartAction; }
         set { this.mStartAction = value; }
      }
      /// <summary>
      /// No range check is made: a negative delay is stored as given.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("startDelay")]
      [global::QuabeVia.OptionalAttribute()]
      public int? StartDelay {
         get { return this.mStartDelay; }
         set { this.mStartDelay = value; }
      }
      /// <summary>
      /// No uniqueness rule applies here; two entries with the same StartOrder are both accepted.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("startOrder")]
      [global::QuabeVia.OptionalAttribute()]
      public int? StartOrder {
         get { return this.mStartOrder; }
         set { this.mStartOrder = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("stopAction")]
      [global::QuabeVia.OptionalAttribute()]
      public string StopAction {
         get { return this.mStopAction; }
         set { this.mStopAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("stopDelay")]
      [global::QuabeVia.OptionalAttribute()]
      public int? StopDelay {
         get { return this.mStopDelay; }
         set { this.mStopDelay = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("tag")]
      [global::QuabeVia.OptionalAttribute()]
      public string Tag {
         get { return this.mTag; }
         set { this.mTag = value; }
      }
      /// <summary>
      /// WaitingForGuest has three states, true, false and null, where null means not set.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("waitingForGuest")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? WaitingForGuest {
         get { return this.mWaitingForGuest; }
         set { this.mWaitingForGuest = value; }
      }
   }
   [System.Serializable]
   public class EntityConfigInfoArray : global::QuabeVia.ArrayObject {
      public EntityConfigInfoArray() {
      }
      public EntityConfigInfoArray(int capacity) : base(capacity) {
      }
      public EntityConfigInfoArray(global::Vmomi.VApp.EntityConfigInfo[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a plain EntityConfigInfo[] in a new array object on each implicit conversion.
      /// </summary>
      public static implicit operator EntityConfigInfoArray(global::Vmomi.VApp.EntityConfigInfo[] rhs) {
         return new EntityConfigInfoArray(rhs);
      }
      public new global::Vmomi.VApp.EntityConfigInfo this[int index] {
         get { return (global::Vmomi.VApp.EntityConfigInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.VApp.EntityConfigInfo item) {
         // Forwarding through object reaches the inherited Append(object) rather than this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.EntityConfigInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.EntityConfigInfo item) {
         Remove((object)item);
      }
   }
}
