// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   /// <summary>
   /// The class names one VM disk by a VM reference and an int DiskKey. Neither member is marked
   /// optional, and it is the argument of ProfileManager.FindAssociatedProfileForDisk.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualMachineDisk : global::Vmomi.DynamicData {
      public static new global::Sps.Profile.VirtualMachineDisk NewInstance() {
         // DataObject.New builds the instance for the given type, and the cast returns it as
         // VirtualMachineDisk.
         return (global::Sps.Profile.VirtualMachineDisk)global::QuabeVia.DataObject.New(typeof(global::Sps.Profile.VirtualMachineDisk));
      }
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      /// As a plain int, this field reads as 0 until set. VirtualDiskMarker uses int? for its key
      /// instead, so unset there is null.
      /// </summary>
      protected int mDiskKey;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("diskKey")]
      public int DiskKey {
         get { return this.mDiskKey; }
         set { this.mDiskKey = value; }
      }
   }
   [System.Serializable]
   public class VirtualMachineDiskArray : global::QuabeVia.ArrayObject {
      public VirtualMachineDiskArray() {
      }
      public VirtualMachineDiskArray(int capacity) : base(capacity) {
      }
      public VirtualMachineDiskArray(global::Sps.Profile.VirtualMachineDisk[] c) : base(c) {
      }
      public static implicit operator VirtualMachineDiskArray(global::Sps.Profile.VirtualMachineDisk[] rhs) {
         return new VirtualMachineDiskArray(rhs);
      }
      public new global::Sps.Profile.VirtualMachineDisk this[int index] {
         // Reading an element that is not a VirtualMachineDisk throws InvalidCastException.
         get { return (global::Sps.Profile.VirtualMachineDisk)GetElement(index); }
      }
      public void Append(global::Sps.Profile.VirtualMachineDisk item) {
         // The object cast selects the base Append overload, avoiding self-recursion.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.VirtualMachineDisk val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.VirtualMachineDisk item) {
         Remove((object)item);
      }
   }
}
