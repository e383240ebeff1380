// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Carries one DrsVmConfigInfo in Info along with the fields ArrayUpdateSpec contributes. Info
   /// is optional and its field has no initializer.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsVmConfigSpec : global::Vmomi.Option.ArrayUpdateSpec {
      public static new global::Vmomi.Cluster.DrsVmConfigSpec NewInstance() {
         return (global::Vmomi.Cluster.DrsVmConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsVmConfigSpec));
      }
      protected global::Vmomi.Cluster.DrsVmConfigInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsVmConfigInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// Holds several per-machine specs in one array. The constructor that takes DrsVmConfigSpec[]
   /// also backs the implicit conversion below.
   /// </summary>
   [System.Serializable]
   public class DrsVmConfigSpecArray : global::QuabeVia.ArrayObject {
      public DrsVmConfigSpecArray() {
      }
      public DrsVmConfigSpecArray(int capacity) : base(capacity) {
      }
      public DrsVmConfigSpecArray(global::Vmomi.Cluster.DrsVmConfigSpec[] c) : base(c) {
      }
      /// <summary>
      /// Because the conversion is implicit, a new DrsVmConfigSpec[] { ... } can be assigned
      /// directly to a property of this wrapper type.
      /// </summary>
      public static implicit operator DrsVmConfigSpecArray(global::Vmomi.Cluster.DrsVmConfigSpec[] rhs) {
         return new DrsVmConfigSpecArray(rhs);
      }
      public new global::Vmomi.Cluster.DrsVmConfigSpec this[int index] {
         get { return (global::Vmomi.Cluster.DrsVmConfigSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DrsVmConfigSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DrsVmConfigSpec val) {
         // The index is passed through to the base without any check in this method.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DrsVmConfigSpec item) {
         Remove((object)item);
      }
   }
}
