// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScsiTopology : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ScsiTopology NewInstance() {
         return (global::Vmomi.Host.ScsiTopology)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiTopology));
      }
      /// <summary>
      /// Optional and null until set, so code walking the tree must check Adapter for null before
      /// indexing it.
      /// </summary>
      protected global::Vmomi.Host.ScsiTopology.InterfaceArray mAdapter;
      [global::QuabeVia.FilteredAsAttribute("adapter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ScsiTopology.InterfaceArray Adapter {
         get { return this.mAdapter; }
         set { this.mAdapter = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Interface : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ScsiTopology.Interface NewInstance() {
            return (global::Vmomi.Host.ScsiTopology.Interface)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiTopology.Interface));
         }
         /// <summary>
         /// Key is required and starts empty; Adapter below has no Optional attribute but no
         /// initializer either, so it is null on a fresh instance until assigned.
         /// </summary>
         protected string mKey = "";
         /// <summary>
         /// Shares the name Adapter with the outer ScsiTopology property, yet it is a single
         /// HostBusAdapter rather than an InterfaceArray; the two do not clash because they live in
         /// different classes.
         /// </summary>
         protected global::Vmomi.Host.HostBusAdapter mAdapter;
         protected global::Vmomi.Host.ScsiTopology.TargetArray mTarget;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("adapter")]
         public global::Vmomi.Host.HostBusAdapter Adapter {
            get { return this.mAdapter; }
            set { this.mAdapter = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("target")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.ScsiTopology.TargetArray Target {
            get { return this.mTarget; }
            set { this.mTarget = value; }
         }
      }
      [System.Serializable]
      public class InterfaceArray : global::QuabeVia.ArrayObject {
         public InterfaceArray() {
         }
         public InterfaceArray(int capacity) : base(capacity) {
         }
         public InterfaceArray(global::Vmomi.Host.ScsiTopology.Interface[] c) : base(c) {
         }
         /// <summary>
         /// Allows an Interface[] to be assigned straight to Adapter; the conversion wraps the
         /// array through the matching constructor.
         /// </summary>
         public static implicit operator InterfaceArray(global::Vmomi.Host.ScsiTopology.Interface[] rhs) {
            return new InterfaceArray(rhs);
         }
         public new global::Vmomi.Host.ScsiTopology.Interface this[int index] {
            // Casts each element back to Interface; a null slot returns null and an element of
            // another type throws InvalidCastException.
            get { return (global::Vmomi.Host.ScsiTopology.Interface)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.ScsiTopology.Interface item) {
            // The cast to object selects the base Append(object); without it, this overload would
            // call itself without end.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.ScsiTopology.Interface val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.ScsiTopology.Interface item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Target : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ScsiTopology.Target NewInstance() {
            return (global::Vmomi.Host.ScsiTopology.Target)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ScsiTopology.Target));
         }
      }
      [System.Serializable]
      public class TargetArray : global::QuabeVia.ArrayObject {
         public TargetArray() {
         }
         public TargetArray(int capacity) : base(capacity) {
         }
         public TargetArray(global::Vmomi.Host.ScsiTopology.Target[] c) : base(c) {
         }
         public static implicit operator TargetArray(global::Vmomi.Host.ScsiTopology.Target[] rhs) {
            return new TargetArray(rhs);
         }
         public new global::Vmomi.Host.ScsiTopology.Target this[int index] {
            // Same typed pattern as InterfaceArray, so the cast to Target runs on every read.
            get { return (global::Vmomi.Host.ScsiTopology.Target)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.ScsiTopology.Target item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.ScsiTopology.Target val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.ScsiTopology.Target item) {
            Remove((object)item);
         }
      }
   }
}
