// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Data object for one cluster rule. All five values are nullable and optional, so null marks a
   /// value that was not set, distinct from false or zero. VmHostRuleInfo extends it.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RuleInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance so callers get a RuleInfo-typed result. DataObject.New builds
      /// the object for this exact type, and the cast throws InvalidCastException if anything else
      /// comes back.
      /// </summary>
      public static new global::Vmomi.Cluster.RuleInfo NewInstance() {
         return (global::Vmomi.Cluster.RuleInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.RuleInfo));
      }
      protected int? mKey;
      protected string mName;
      protected bool? mEnabled;
      protected bool? mUserCreated;
      protected bool? mMandatory;
      [global::QuabeVia.FilteredAsAttribute("key")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userCreated")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? UserCreated {
         get { return this.mUserCreated; }
         set { this.mUserCreated = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mandatory")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Mandatory {
         get { return this.mMandatory; }
         set { this.mMandatory = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for RuleInfo items. The implicit operator lets a RuleInfo[] be
   /// passed or assigned wherever a RuleInfoArray is expected, wrapping it through the base
   /// constructor.
   /// </summary>
   [System.Serializable]
   public class RuleInfoArray : global::QuabeVia.ArrayObject {
      public RuleInfoArray() {
      }
      public RuleInfoArray(int capacity) : base(capacity) {
      }
      public RuleInfoArray(global::Vmomi.Cluster.RuleInfo[] c) : base(c) {
      }
      public static implicit operator RuleInfoArray(global::Vmomi.Cluster.RuleInfo[] rhs) {
         return new RuleInfoArray(rhs);
      }
      /// <summary>
      /// Read-only and declared new, so it hides the base indexer. The cast throws if an element of
      /// another type was stored through the base object-typed methods.
      /// </summary>
      public new global::Vmomi.Cluster.RuleInfo this[int index] {
         get { return (global::Vmomi.Cluster.RuleInfo)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast sends these calls to the base object overloads. Without it, overload
      /// resolution would pick the typed method declared here, and each method would call itself
      /// until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.Cluster.RuleInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.RuleInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.RuleInfo item) {
         Remove((object)item);
      }
   }
}
