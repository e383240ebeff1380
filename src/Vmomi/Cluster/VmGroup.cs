// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Extends GroupInfo with an optional list of virtual machines. Null means the list was not set,
   /// which is distinct from an empty VirtualMachineArray.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmGroup : global::Vmomi.Cluster.GroupInfo {
      /// <summary>
      /// Hides the inherited factory so the result is typed VmGroup. The cast throws if
      /// DataObject.New returns another type.
      /// </summary>
      public static new global::Vmomi.Cluster.VmGroup NewInstance() {
         return (global::Vmomi.Cluster.VmGroup)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.VmGroup));
      }
      protected global::Vmomi.VirtualMachineArray mVm;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachineArray Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject that a VmGroup[] converts to implicitly. Append, Insert and
   /// Remove cast to object to reach the base methods instead of calling themselves.
   /// </summary>
   [System.Serializable]
   public class VmGroupArray : global::QuabeVia.ArrayObject {
      public VmGroupArray() {
      }
      public VmGroupArray(int capacity) : base(capacity) {
      }
      public VmGroupArray(global::Vmomi.Cluster.VmGroup[] c) : base(c) {
      }
      public static implicit operator VmGroupArray(global::Vmomi.Cluster.VmGroup[] rhs) {
         return new VmGroupArray(rhs);
      }
      public new global::Vmomi.Cluster.VmGroup this[int index] {
         get { return (global::Vmomi.Cluster.VmGroup)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.VmGroup item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.VmGroup val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.VmGroup item) {
         Remove((object)item);
      }
   }
}
