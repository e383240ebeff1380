// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Wraps one DpmHostConfigInfo in Info on top of the fields inherited from ArrayUpdateSpec. Info
   /// is optional and its field has no initializer, so it starts null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DpmHostConfigSpec : global::Vmomi.Option.ArrayUpdateSpec {
      /// <summary>
      /// Hides the inherited NewInstance, so callers get a DpmHostConfigSpec back without casting
      /// at the call site. The cast here throws if DataObject.New returns another type.
      /// </summary>
      public static new global::Vmomi.Cluster.DpmHostConfigSpec NewInstance() {
         return (global::Vmomi.Cluster.DpmHostConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DpmHostConfigSpec));
      }
      protected global::Vmomi.Cluster.DpmHostConfigInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmHostConfigInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   [System.Serializable]
   public class DpmHostConfigSpecArray : global::QuabeVia.ArrayObject {
      public DpmHostConfigSpecArray() {
      }
      public DpmHostConfigSpecArray(int capacity) : base(capacity) {
      }
      public DpmHostConfigSpecArray(global::Vmomi.Cluster.DpmHostConfigSpec[] c) : base(c) {
      }
      public static implicit operator DpmHostConfigSpecArray(global::Vmomi.Cluster.DpmHostConfigSpec[] rhs) {
         return new DpmHostConfigSpecArray(rhs);
      }
      /// <summary>
      /// The new modifier hides the base indexer, and this one has only a getter. Elements are
      /// added and removed through Append, Insert and Remove, each of which forwards to the base as
      /// object.
      /// </summary>
      public new global::Vmomi.Cluster.DpmHostConfigSpec this[int index] {
         get { return (global::Vmomi.Cluster.DpmHostConfigSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DpmHostConfigSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DpmHostConfigSpec val) {
         // Insert takes the position first and the item second. The cast routes the call to the
         // base overload rather than back into this one.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DpmHostConfigSpec item) {
         Remove((object)item);
      }
   }
}
