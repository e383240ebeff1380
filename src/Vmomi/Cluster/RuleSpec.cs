// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Adds an optional RuleInfo to the members inherited from ArrayUpdateSpec. Info may be null
   /// when only the inherited values are set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RuleSpec : global::Vmomi.Option.ArrayUpdateSpec {
      /// <summary>
      /// Same pattern as RuleInfo.NewInstance: it hides the inherited factory and casts what
      /// DataObject.New builds for this type.
      /// </summary>
      public static new global::Vmomi.Cluster.RuleSpec NewInstance() {
         return (global::Vmomi.Cluster.RuleSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.RuleSpec));
      }
      protected global::Vmomi.Cluster.RuleInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RuleInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// Typed wrapper like RuleInfoArray. Casting to object in Append, Insert and Remove routes to
   /// the base methods; dropping the cast makes these methods call themselves.
   /// </summary>
   [System.Serializable]
   public class RuleSpecArray : global::QuabeVia.ArrayObject {
      public RuleSpecArray() {
      }
      public RuleSpecArray(int capacity) : base(capacity) {
      }
      public RuleSpecArray(global::Vmomi.Cluster.RuleSpec[] c) : base(c) {
      }
      public static implicit operator RuleSpecArray(global::Vmomi.Cluster.RuleSpec[] rhs) {
         return new RuleSpecArray(rhs);
      }
      public new global::Vmomi.Cluster.RuleSpec this[int index] {
         get { return (global::Vmomi.Cluster.RuleSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.RuleSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.RuleSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.RuleSpec item) {
         Remove((object)item);
      }
   }
}
