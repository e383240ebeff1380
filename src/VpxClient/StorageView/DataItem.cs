/*
 * Holds what the storage view knows of one virtual machine: its reference, a display name, a few
 * properties set from outside, and a list of DiskItem entries. Disks are added one at a time,
 * looked up by file name and removed by their VirtualDisk, and nothing here keeps them unique.
 */
using System.Collections.Generic;
using Vmomi;
using Vmomi.Vm.Device;

namespace VpxClient.StorageView {
   /// <summary>
   /// What the storage view keeps of one virtual machine: the properties its filter receives and
   /// the machine's virtual disks, one DiskItem each.
   /// </summary>
   public class DataItem {
      string mName;
      VirtualMachine mVmInstance;
      Vmomi.Vm.RuntimeInfo mRuntime;
      int mFtRole;
      VirtualMachine mFtPrimaryVm;
      bool mIsTemplate;
      ManagedEntity.Status mStatus;
      StorageResourceManager.IOAllocationOption mIoAllocationOption;
      List<DiskItem> mDisks = new List<DiskItem>();

      /// <summary>
      /// The name stays null until Name is set.
      /// </summary>
      public DataItem(VirtualMachine vm) {
         mVmInstance = vm;
      }

      public DataItem(string name, VirtualMachine vm) {
         mName = name;
         mVmInstance = vm;
      }

      public string Name {
         get {
            return mName;
         }
         set {
            mName = value;
         }
      }

      public VirtualMachine VmInstance {
         get {
            return mVmInstance;
         }
      }

      public Vmomi.Vm.RuntimeInfo Runtime {
         get {
            return mRuntime;
         }
         set {
            mRuntime = value;
         }
      }

      public int FtRole {
         get {
            return mFtRole;
         }
         set {
            mFtRole = value;
         }
      }

      public VirtualMachine FtPrimaryVm {
         get {
            return mFtPrimaryVm;
         }
         set {
            mFtPrimaryVm = value;
         }
      }

      public bool IsTemplate {
         get {
            return mIsTemplate;
         }
         set {
            mIsTemplate = value;
         }
      }

      public ManagedEntity.Status Status {
         get {
            return mStatus;
         }
         set {
            mStatus = value;
         }
      }

      /// <summary>
      /// The disk I/O allocation options of the machine's environment, fetched on first edit.
      /// </summary>
      public StorageResourceManager.IOAllocationOption IoAllocationOption {
         get {
            return mIoAllocationOption;
         }
         set {
            mIoAllocationOption = value;
         }
      }

      /// <summary>
      /// Returns the live list, not a copy, so later AddDisk or RemoveDisk calls show through, and
      /// changing it while a caller enumerates makes that enumeration throw.
      /// </summary>
      public IEnumerable<DiskItem> RetrieveDisksItems() {
         return mDisks;
      }

      /// <summary>
      /// A linear scan with ordinal, case-sensitive string equality, so paths that differ only in
      /// case count as different disks.
      /// </summary>
      public bool ContainsDisk(string fileName) {
         foreach (DiskItem disk in mDisks) {
            if (disk.FileName == fileName) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// No duplicate check is made; ContainsDisk can test the file name first.
      /// </summary>
      public void AddDisk(DiskItem disk) {
         mDisks.Add(disk);
      }

      public void RemoveDisk(VirtualDisk disk) {
         // Removes every entry whose Disk equals the given one under ==, so duplicates go
         // together; with no match, the list is unchanged.
         mDisks.RemoveAll(d => d.Disk == disk);
      }
   }
}
