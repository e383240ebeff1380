// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Adds a PCI device and a system identifier to the inherited TargetInfo members, with
   /// PciPassthroughInfoArray as a typed list over ArrayObject. NewInstance creates instances
   /// through DataObject.New, and the properties store values with no checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PciPassthroughInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.PciPassthroughInfo NewInstance() {
         return (global::Vmomi.Vm.PciPassthroughInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.PciPassthroughInfo));
      }
      /// <summary>
      /// Optional and null until set, so an instance may carry only its SystemId.
      /// </summary>
      protected global::Vmomi.Host.PciDevice mPciDevice;
      /// <summary>
      /// Required, so it starts as an empty string and a fresh object never reads null. A null can
      /// still be written through the setter.
      /// </summary>
      protected string mSystemId = "";
      [global::QuabeVia.FilteredAsAttribute("pciDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PciDevice PciDevice {
         get { return this.mPciDevice; }
         set { this.mPciDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("systemId")]
      public string SystemId {
         get { return this.mSystemId; }
         set { this.mSystemId = value; }
      }
   }
   [System.Serializable]
   public class PciPassthroughInfoArray : global::QuabeVia.ArrayObject {
      public PciPassthroughInfoArray() {
      }
      public PciPassthroughInfoArray(int capacity) : base(capacity) {
      }
      public PciPassthroughInfoArray(global::Vmomi.Vm.PciPassthroughInfo[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion wraps the array in a new PciPassthroughInfoArray via the array
      /// constructor.
      /// </summary>
      public static implicit operator PciPassthroughInfoArray(global::Vmomi.Vm.PciPassthroughInfo[] rhs) {
         return new PciPassthroughInfoArray(rhs);
      }
      public new global::Vmomi.Vm.PciPassthroughInfo this[int index] {
         get { return (global::Vmomi.Vm.PciPassthroughInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.PciPassthroughInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.PciPassthroughInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.PciPassthroughInfo item) {
         Remove((object)item);
      }
   }
}
