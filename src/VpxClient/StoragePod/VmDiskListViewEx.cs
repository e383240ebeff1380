using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.Common;

using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;

using VC = VmomiSupport.MetaTypes.Vmomi;
using System.IO;
using Vmomi.Vm.Device;
namespace VpxClient.StoragePod
{
    /// <summary>
    /// List view that shows one row per virtual disk of a VM and refreshes through a property
    /// collector filter on the VM's device list.
    /// </summary>
    public class VmDiskListViewEx : ListViewEx
    {
        #region Class level fields
        private Vmomi.VirtualMachine mVm;
        List<VmVDiskInfo> mVmDiskInfoArray;
        #endregion


        /// <summary>
        /// This is an enum to specify Column Id
        /// </summary>
        public enum ColumnsId
        {
            /// <summary>
            /// Values are used as subitem column indexes, so the order must match the column
            /// layout.
            /// </summary>
            FileName = 0,
            DeviceName,
            Type,
            DatastoreName,
            Capacity


        } ;


        #region Class for storing virtual disk related properties

        /// <summary>
        /// This class stores virtual disk related properties
        /// </summary>
        public class VmVDiskInfo
        {
            private string mFileName = string.Empty;
            private string mDeviceName = string.Empty;
            private string mType = string.Empty;
            private string mDatastoreName = string.Empty;
            private long mCapacity;

            public string FileName
            {
                get { return mFileName; }
                set { mFileName = value; }
            }

            public string DeviceName
            {
                get { return mDeviceName; }
                set { mDeviceName = value; }
            }

            public long Capacity
            {
                get { return mCapacity; }
                set { mCapacity = value; }
            }

            public string DatastoreName
            {
                get { return mDatastoreName; }
                set { mDatastoreName = value; }
            }

            public string Type
            {
                get { return mType; }
                set { mType = value; }
            }
        }

        #endregion
            
     
        #region Constructor
        /// <summary>
        /// Constructor for VmDiskListViewEx class
        /// </summary>
        public VmDiskListViewEx()
        {
            mVmDiskInfoArray = new List<VmVDiskInfo>();
        }

        #endregion

        #region Private functions
        /// <summary>
        /// this function adds list view item in the list view
        /// </summary>
        /// <param name="vmDiskInfo">virtual disk information for a vm</param>
        private void CreateListViewItem(VmVDiskInfo vmDiskInfo)
        {
            ListViewItem lvItem = new ListViewItem();
            // The tag is set before the subitems so the item is identified by its disk info.
            SetItemTag(lvItem, vmDiskInfo);

            //fill the text value 
            TextObject textObj = AddTextSubItem(lvItem, string.Empty, (int)ColumnsId.FileName, vmDiskInfo.FileName);
            //set the image only for the first column
            textObj.ImageIndex = 0;
            AddSimpleTextSubItem(lvItem, string.Empty, (int)ColumnsId.DeviceName, vmDiskInfo.DeviceName);
            AddSimpleTextSubItem(lvItem, string.Empty, (int)ColumnsId.Type, vmDiskInfo.Type);
            AddSimpleTextSubItem(lvItem, string.Empty, (int)ColumnsId.DatastoreName, vmDiskInfo.DatastoreName);
            // CapacityInKB is passed with the scale "k" and a base of 1024, so 1048576 KB shows as
            // a value in gibibytes with two decimals.
            string capacityValue = Format.Storage(vmDiskInfo.Capacity, 2, "k", null, "B", 1024L);
            AddSimpleTextSubItem(lvItem, string.Empty, (int)ColumnsId.Capacity, capacityValue);
            Items.Add(lvItem);
        }


        /// <summary>
        /// Create vm disk filter
        /// </summary>
        void CreateVmDiskFilter()
        {
            // Without a VM there is nothing to watch, so no filter is created.
            if (mVm == null)
            {
                return;
            }

            Vmomi.Core.PropertyCollector.FilterSpec filter =
                Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec objectSpec =
                Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

            objectSpec.Obj = mVm;
            filter.ObjectSet.Append(objectSpec);
            filter.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] { VC.VirtualMachine.PropertyPath.Config.Hardware.Device });
            // OnVmDiskUpdate is the callback, and DestroyVmDiskFilter and Dispose look the filter
            // up by this same delegate.
            mVm.Service.UpdatesManager.CreateFilter(VpxClient.Common.Util.AsyncError.FilterCreationHandler, filter, true, OnVmDiskUpdate);
        }

        /// <summary>
        /// handle object update
        /// </summary>
        /// <param name="fUpdates"></param>
        void OnVmDiskUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            // Only the first filter update is read, since this view registers a single filter.
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectUpdate = fUpdates[0].ObjectSet;

            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objmo in (ArrayObject)objectUpdate)
            {
                foreach (Vmomi.Core.PropertyCollector.Change c in (ArrayObject)objmo.ChangeSet)
                {
                    if (c.Name == VC.VirtualMachine.PropertyPath.Config.Hardware.Device)
                    {
                        VirtualDeviceArray deviceArray = c.Val as VirtualDeviceArray;

                        VirtualDiskArray vDisks = new VirtualDiskArray();

                        // When the change carries no device array, the previous disk info stays in
                        // place, yet the list is still repopulated below.
                        if (deviceArray != null)
                        {
                            foreach (VirtualDevice vDevice in (ArrayObject)deviceArray)
                            {
                                if (vDevice is VirtualDisk)
                                {
                                    VirtualDisk vDisk = vDevice as VirtualDisk;
                                    vDisks.Append(vDisk);
                                }
                            }
                            CreateVmDiskInfoArray(vDisks);
                        }
                    }
                }
            }
            PopulateListView();
        }

        //This function creates and array of virtual disk objects
        void CreateVmDiskInfoArray(VirtualDiskArray disks)
        {
            // The list is rebuilt from scratch on each device change. A backing of neither kind
            // leaves the file name, type and datastore empty.
            mVmDiskInfoArray.Clear();
            //Now create a disk info entry for every disk
            foreach (VirtualDisk disk in (ArrayObject)disks)
            {
                VmVDiskInfo vmVDiskInfo = new VmVDiskInfo();
                vmVDiskInfo.DeviceName = disk.DeviceInfo.Label;
                vmVDiskInfo.Capacity = disk.CapacityInKB;
                //For a flat disk, this would be ".vmdk" and for RDM this would be ".vmdk" for virtual RDM and ".rdmh" for physical RDM
                if (disk.Backing is VirtualDevice.FileBackingInfo)
                {
                    VirtualDevice.FileBackingInfo disFileBacking = disk.Backing as VirtualDevice.FileBackingInfo;
                    // Throws if a file backing has no datastore, because Datastore is dereferenced
                    // without a check.
                    vmVDiskInfo.DatastoreName = disFileBacking.Datastore.GetInfo().Name;
                    vmVDiskInfo.FileName = Path.GetFileNameWithoutExtension(disFileBacking.FileName);
                    vmVDiskInfo.Type = GetVmFileType(disFileBacking.FileName);
                }
                else if (disk.Backing is VirtualDevice.DeviceBackingInfo)
                {
                    VirtualDevice.DeviceBackingInfo disDeviceBacking = disk.Backing as VirtualDevice.DeviceBackingInfo;
                    vmVDiskInfo.FileName = Path.GetFileNameWithoutExtension(disDeviceBacking.DeviceName);
                    vmVDiskInfo.Type = GetVmFileType(disDeviceBacking.DeviceName);
                }

                mVmDiskInfoArray.Add(vmVDiskInfo);
            }
        }


        /// <summary>
        /// This function returns the extension for the file
        /// For a flat disk, this would be ".vmdk"
        /// For RDM this would be ".vmdk" for virtual RDM and ".rdmh" for physical RDM.
        /// </summary>
        /// <param name="fileName"> file name</param>
        string GetVmFileType(string fileName)
        {
            // Returns the extension in upper case without the dot, or empty when there is no
            // extension or it is only ".".
            string type = string.Empty;
            string fileExtension = Path.GetExtension(fileName);
            if (fileExtension.Length > 1)
            {
                type = fileExtension.Substring(1).ToUpper();
            }
            return type;
        }


        /// <summary>
        /// Remove the update filter of the vm and forget the vm.
        /// </summary>
        private void DestroyVmDiskFilter()
        {
            if (mVm != null)
            {
                mVm.Service.UpdatesManager.RemoveAssociatedFilters(OnVmDiskUpdate);
                mVm = null;
            }
        }


        #endregion

        #region Public functions

        /// <summary>
        /// Populate the list view
        /// </summary>
        public void PopulateListView()
        {
            // Existing rows are removed before the redraw is suspended. The finally block restores
            // the redraw even on the early return or an exception.
            RemoveItems(true);

            try
            {
                SetRedraw(0);

                // if array object is empty, return
                if (mVmDiskInfoArray == null)
                {
                    return;
                }

                foreach (VmVDiskInfo vmDiskInfo in mVmDiskInfoArray)
                {
                    CreateListViewItem(vmDiskInfo);
                }

            }
            finally
            {
                SetRedraw(1);
                Invalidate();
            }

        }

        /// <summary>
        /// Clear the list for this view
        /// </summary>
        public void ClearList()
        {
            RemoveItems(true);
            mVmDiskInfoArray.Clear();
            // Unsubscribes from updates and forgets the VM, so no update can refill the list after
            // it is cleared.
            DestroyVmDiskFilter();
            Invalidate();
        }

        /// <summary>
        /// populate list view when opening the virtual disk property page
        /// </summary>
        /// <param name="vm">virtual disk summary page, vm selected</param>
        public void PopulateVirtualDiskInfoForVm(Vmomi.VirtualMachine vm)
        {
            // The earlier VM's filter is removed before the new one is created, so only one VM is
            // ever watched.
            ClearList();
            if (vm != null)
            {
                mVm = vm;
                CreateVmDiskFilter();
            }
        }

        #endregion

        #region Public overrides

        /// <summary>
        /// Dispose of the class.
        /// </summary>
        /// <param name="disposing">Dispose managed and unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The filter is removed here but mVm is not reset; errors are only traced so that
                // base.Dispose always runs.
                if (mVm != null && mVm.Service.UpdatesManager != null)
                {
                    mVm.Service.UpdatesManager.RemoveAssociatedFilters(OnVmDiskUpdate);
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
