// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Per-machine counterpart of DrsConfigInfo. Key names the virtual machine and has no
   /// OptionalAttribute, so it is expected on every entry, while Enabled and Behavior stay null
   /// when not set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsVmConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DrsVmConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DrsVmConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsVmConfigInfo));
      }
      protected global::Vmomi.VirtualMachine mKey;
      protected bool? mEnabled;
      /// <summary>
      /// Reuses DrsConfigInfo.DrsBehavior, so the same three members apply here as for the
      /// cluster-wide default.
      /// </summary>
      protected global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior? mBehavior;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public global::Vmomi.VirtualMachine Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("behavior")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior? Behavior {
         get { return this.mBehavior; }
         set { this.mBehavior = value; }
      }
   }
   /// <summary>
   /// The int constructor gives the base a capacity, and the array constructor gives it the
   /// elements. The parameterless constructor leaves the base in its default state.
   /// </summary>
   [System.Serializable]
   public class DrsVmConfigInfoArray : global::QuabeVia.ArrayObject {
      public DrsVmConfigInfoArray() {
      }
      public DrsVmConfigInfoArray(int capacity) : base(capacity) {
      }
      public DrsVmConfigInfoArray(global::Vmomi.Cluster.DrsVmConfigInfo[] c) : base(c) {
      }
      public static implicit operator DrsVmConfigInfoArray(global::Vmomi.Cluster.DrsVmConfigInfo[] rhs) {
         return new DrsVmConfigInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.DrsVmConfigInfo this[int index] {
         // An element stored as another type through the untyped base API fails here with
         // InvalidCastException, at read time rather than when it was added.
         get { return (global::Vmomi.Cluster.DrsVmConfigInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DrsVmConfigInfo item) {
         // The typed parameter checks the element type at compile time. The cast to object then
         // passes the item to the inherited overload instead of calling this one again.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DrsVmConfigInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DrsVmConfigInfo item) {
         Remove((object)item);
      }
   }
}
