// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Pairs a reason string with a list of per-machine fault entries. Neither Reason nor
   /// FaultsByVm_ carries an OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsFaults : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DrsFaults NewInstance() {
         return (global::Vmomi.Cluster.DrsFaults)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsFaults));
      }
      /// <summary>
      /// The initializer means a fresh instance never returns null here until null is explicitly
      /// assigned through the setter.
      /// </summary>
      protected string mReason = "";
      protected global::Vmomi.Cluster.DrsFaults.FaultsByVmArray mFaultsByVm_;
      [global::QuabeVia.FilteredAsAttribute("reason")]
      public string Reason {
         get { return this.mReason; }
         set { this.mReason = value; }
      }
      /// <summary>
      /// The trailing underscore is required because C# forbids a member with the same name as a
      /// nested type in the same class, and FaultsByVm is declared below. The FilteredAsAttribute
      /// string stays faultsByVm.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("faultsByVm")]
      public global::Vmomi.Cluster.DrsFaults.FaultsByVmArray FaultsByVm_ {
         get { return this.mFaultsByVm_; }
         set { this.mFaultsByVm_ = value; }
      }
      /// <summary>
      /// Vm is optional while Fault is not, so an entry may hold faults without naming a machine.
      /// Fault is a MethodFaultArray, so one entry can list several faults.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FaultsByVm : global::Vmomi.DynamicData {
         public static new global::Vmomi.Cluster.DrsFaults.FaultsByVm NewInstance() {
            return (global::Vmomi.Cluster.DrsFaults.FaultsByVm)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsFaults.FaultsByVm));
         }
         protected global::Vmomi.VirtualMachine mVm;
         protected global::QuabeVia.MethodFaultArray mFault;
         [global::QuabeVia.FilteredAsAttribute("vm")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VirtualMachine Vm {
            get { return this.mVm; }
            set { this.mVm = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fault")]
         public global::QuabeVia.MethodFaultArray Fault {
            get { return this.mFault; }
            set { this.mFault = value; }
         }
      }
      /// <summary>
      /// Declared inside DrsFaults, so outside code names it DrsFaults.FaultsByVmArray. The indexer
      /// returns FaultsByVm, and a FaultsByVirtualDisk element passes the same cast because it
      /// derives from FaultsByVm.
      /// </summary>
      [System.Serializable]
      public class FaultsByVmArray : global::QuabeVia.ArrayObject {
         public FaultsByVmArray() {
         }
         public FaultsByVmArray(int capacity) : base(capacity) {
         }
         public FaultsByVmArray(global::Vmomi.Cluster.DrsFaults.FaultsByVm[] c) : base(c) {
         }
         public static implicit operator FaultsByVmArray(global::Vmomi.Cluster.DrsFaults.FaultsByVm[] rhs) {
            return new FaultsByVmArray(rhs);
         }
         public new global::Vmomi.Cluster.DrsFaults.FaultsByVm this[int index] {
            get { return (global::Vmomi.Cluster.DrsFaults.FaultsByVm)GetElement(index); }
         }
         public void Append(global::Vmomi.Cluster.DrsFaults.FaultsByVm item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Cluster.DrsFaults.FaultsByVm val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Cluster.DrsFaults.FaultsByVm item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Adds an optional disk id to FaultsByVm, so an entry can tie its faults to one disk.
      /// Instances fit anywhere a FaultsByVm is expected, FaultsByVmArray included.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FaultsByVirtualDisk : global::Vmomi.Cluster.DrsFaults.FaultsByVm {
         /// <summary>
         /// Hides the NewInstance of FaultsByVm as well as the one further up, so each level of the
         /// hierarchy returns its own type.
         /// </summary>
         public static new global::Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk NewInstance() {
            return (global::Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk));
         }
         protected global::Vmomi.Vm.Device.VirtualDiskId mDisk;
         [global::QuabeVia.FilteredAsAttribute("disk")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Vm.Device.VirtualDiskId Disk {
            get { return this.mDisk; }
            set { this.mDisk = value; }
         }
      }
   }
   /// <summary>
   /// Holds whole DrsFaults records. Unlike FaultsByVmArray, it is declared at namespace level
   /// beside the class rather than nested in it.
   /// </summary>
   [System.Serializable]
   public class DrsFaultsArray : global::QuabeVia.ArrayObject {
      public DrsFaultsArray() {
      }
      public DrsFaultsArray(int capacity) : base(capacity) {
      }
      public DrsFaultsArray(global::Vmomi.Cluster.DrsFaults[] c) : base(c) {
      }
      public static implicit operator DrsFaultsArray(global::Vmomi.Cluster.DrsFaults[] rhs) {
         return new DrsFaultsArray(rhs);
      }
      public new global::Vmomi.Cluster.DrsFaults this[int index] {
         get { return (global::Vmomi.Cluster.DrsFaults)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DrsFaults item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DrsFaults val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DrsFaults item) {
         // The item is passed on unchanged, so which stored element counts as a match is decided
         // by the inherited Remove(object).
         Remove((object)item);
      }
   }
}
