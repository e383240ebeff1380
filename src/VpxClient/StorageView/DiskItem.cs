using EvteTo.CustomControls;
using Vmomi.Vm.Device;

namespace VpxClient.StorageView {
   /// <summary>
   /// One row of the storage list: a virtual disk of a machine. The row's tag (Tag) is the machine
   /// itself, so the list's selection and privilege checks see the machine.
   /// </summary>
   public class DiskItem : ItemInfo {
      DataItem mParentDataItem;
      VirtualDisk mDisk;
      string mFileName;

      public DiskItem(DataItem parentDataItem, VirtualDisk disk)
         : base(parentDataItem.VmInstance) {
         mParentDataItem = parentDataItem;
         mDisk = disk;
      }

      public DataItem ParentDataItem {
         get {
            return mParentDataItem;
         }
      }

      public VirtualDisk Disk {
         get {
            return mDisk;
         }
      }

      /// <summary>
      /// The disk's backing file, "[datastore] folder/disk.vmdk", or empty without file backing.
      /// </summary>
      public string FileName {
         get {
            return mFileName;
         }
         set {
            mFileName = value;
         }
      }

      /// <summary>
      /// The datastore name in the brackets of FileName; empty when the file name has none.
      /// </summary>
      public string StorageName {
         get {
            if (string.IsNullOrEmpty(mFileName)) {
               return string.Empty;
            }
            int start = mFileName.IndexOf('[');
            int end = mFileName.IndexOf(']', start + 1);
            if (start < 0 || end < 0) {
               return string.Empty;
            }
            return mFileName.Substring(start + 1, end - start - 1);
         }
      }
   }
}
