/*
 * Holds one disk row for the rules grid: the display name is "disk/VM" and the row uses the
 * virtual machine icon. One constructor wraps an existing VirtualDiskId and reads its DiskId. The
 * other builds a row for a new disk from an id alone, leaving Disk null.
 */
using System;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules {
   public class VirtualDiskPO : BasePO {
      readonly string mDiskName;
      readonly string mVMName;
      readonly Vmomi.Vm.Device.VirtualDiskId mDisk;
      readonly int mDiskId;

      public string DiskName { get { return mDiskName; } }
      public string VmName { get { return mVMName; } }
      public Vmomi.Vm.Device.VirtualDiskId Disk { get { return mDisk; } }
      public int DiskId { get { return mDiskId; } }

      /// <summary>
      /// disk must be non-null, because its DiskId is read here.
      /// </summary>
      public VirtualDiskPO(Vmomi.Vm.Device.VirtualDiskId disk, string diskName, string vmName) {
         this.mDisk = disk;
         this.mDiskName = diskName;
         this.mVMName = vmName;
         this.mDiskId = disk.DiskId;
         this.mName = String.Format("{0}/{1}", diskName, vmName);
         this.mImage = VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine");
      }

      public VirtualDiskPO(int diskId, string vmName) {
         this.mVMName = vmName;
         this.mDiskId = diskId;
         // Example: diskId 2 and VM "web" give the name "New virtual disk 2/web".
         this.mDiskName = String.Format("New virtual disk {0}", diskId);
         this.mName = String.Format("{0}/{1}", mDiskName, vmName);
         this.mImage = VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine");
      }
   }
}
