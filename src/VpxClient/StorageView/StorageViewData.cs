/*
 * Shows the virtual machines found under the current managed object, together with their disks, in
 * one list control. A refresh builds a property-collector filter whose traversal is chosen by the
 * managed object's type, asking for six virtual machine properties. Updates from that filter
 * arrive in OnUpdates, which adds or removes a DataItem per machine in mVmDataSet, applies each
 * relevant property change through HandleChange, and then hands the whole dictionary to the list.
 * Cleanup clears the dictionary and the list. DoRefresh drops the filters tied to OnUpdates and
 * builds a new one from the same spec.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.Util;
using Vmomi;
using Vmomi.Core;
using Vmomi.Vm.Device;
using VmomiSupport;
using QuabeVia;
using VmomiSupport.Inventory;
using QuabeVia.Utils;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.StorageView {
    /// <summary>
    ///Represents a StorageView.
    ///</summary>
    public partial class StorageViewData : VpxClientCommon.ViewData {
        /// <summary>
        ///Constructor for basic StorageViewData.
        ///</summary>
        public StorageViewData() {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// One DataItem per virtual machine, keyed by the machine object; OnUpdates and its helpers
        /// write to it, and the list is filled from it after every update batch.
        /// </summary>
        Dictionary<VirtualMachine, DataItem> mVmDataSet = new Dictionary<VirtualMachine, DataItem>();
        List<EnvironmentBrowser> list = new List<EnvironmentBrowser>();
 
        protected override void RefreshManagedObjectRelatedData() {
            // Counts virtual machines below the managed object; with a count of zero the list's
            // Loading flag is left as it was, with one or more it is set before the filter is
            // created.
            int vmCount = Utils.ChildCountOfType<VirtualMachine>(
                                base.ManagedObject as ManagedEntity, ContainmentType.Traversal);
            if (vmCount > 0) {
                mStorageVMList.Loading = true;
            }
            // The filter spec is built and passed to CreateFilter before the base refresh runs.
            CreateFilter(ViewFilterSpec());
            base.RefreshManagedObjectRelatedData();
        }

        protected override void CleanupManagedObjectRelatedData() {
            // With no managed object the method returns at once, so neither the dictionary, the
            // list nor the base cleanup is touched.
            if (mManagedObject == null)
                return;
            mVmDataSet.Clear();
            if (mStorageVMList != null)
                mStorageVMList.ClearList();
            base.CleanupManagedObjectRelatedData();
        }

        /// <summary>
        /// Builds the traversal used by ViewFilterSpec, always starting with one spec st typed as
        /// the managed object's runtime type. Folder, HostSystem, Datastore and Datacenter are
        /// matched by exact type; Network, DistributedVirtualSwitch, ResourcePool and
        /// ComputeResource are matched with IsAssignableFrom, so subclasses also match.
        /// ResourcePool is tested before ComputeResource. Any other type leaves st with only its
        /// Type set.
        /// </summary>
        protected PropertyCollector.SelectionSpecArray TraversalSpecs {
            get {
                PropertyCollector.SelectionSpecArray specs =
                    new PropertyCollector.SelectionSpecArray();

                // Aggregate traversal for search options
                PropertyCollector.TraversalSpec st =
                    PropertyCollector.TraversalSpec.NewInstance();
                PropertyCollector.SelectionSpec ss = PropertyCollector.SelectionSpec.NewInstance();
                Type moType = base.ManagedObject.GetType();
                st.Type = moType;

                // From a folder the walk follows childEntity, steps from datacenters into their
                // vm, datastore and network folders, and from compute resources into the root
                // resource pool, its virtual machines and its child pools.
                if (moType == typeof(Folder)) {
                    st.Path = MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
                    st.Name = "subfolders";
                    // A SelectionSpec refers to a traversal by name, so ss named "subfolders"
                    // sends every child folder back through st and nests to any depth; the three
                    // datacenter specs reuse ss to re-enter the same walk.
                    ss.Name = st.Name; // Recursive reference
                    st.SelectSet.Append(ss);

                    //FOR Datacenter
                    PropertyCollector.TraversalSpec stDCVMRef =
                          PropertyCollector.TraversalSpec.NewInstance();
                    stDCVMRef.Type = typeof(Datacenter);
                    stDCVMRef.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.VmFolder;
                    stDCVMRef.SelectSet.Append(ss);
                    st.SelectSet.Append(stDCVMRef);

                    PropertyCollector.TraversalSpec stDCStorageRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stDCStorageRef.Type = typeof(Datacenter);
                    stDCStorageRef.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.DatastoreFolder;
                    stDCStorageRef.SelectSet.Append(ss);
                    st.SelectSet.Append(stDCStorageRef);

                    PropertyCollector.TraversalSpec stDCNetworkRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stDCNetworkRef.Type = typeof(Datacenter);
                    stDCNetworkRef.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.NetworkFolder;
                    stDCNetworkRef.SelectSet.Append(ss);
                    st.SelectSet.Append(stDCNetworkRef);

                    PropertyCollector.TraversalSpec tsCRRP =
                        PropertyCollector.TraversalSpec.NewInstance();
                    tsCRRP.Type = typeof(ComputeResource);
                    tsCRRP.Path = MetaTypes.Vmomi.ComputeResource.PropertyPath.ResourcePool;
                    st.SelectSet.Append(tsCRRP);

                    PropertyCollector.TraversalSpec stRPVMRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRPVMRef.Type = typeof(ResourcePool);
                    stRPVMRef.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm;
                    tsCRRP.SelectSet.Append(stRPVMRef);

                    // Reusing the variable is harmless because the previous spec has already been
                    // appended to tsCRRP.
                    stRPVMRef = PropertyCollector.TraversalSpec.NewInstance();
                    stRPVMRef.Type = typeof(ResourcePool);
                    stRPVMRef.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_;
                    stRPVMRef.Name = "subpools";
                    PropertyCollector.SelectionSpec ssRP =
                        PropertyCollector.SelectionSpec.NewInstance();
                    // ssRP names its own traversal, so "subpools" keeps descending into nested
                    // resource pools.
                    ssRP.Name = stRPVMRef.Name;
                    stRPVMRef.SelectSet.Append(ssRP);
                    tsCRRP.SelectSet.Append(stRPVMRef);
                }
                else if (moType == typeof(HostSystem)) {
                    // Hosts, datastores, networks and switches need a single hop to reach their
                    // virtual machines.
                    st.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.Vm;
                }
                else if (moType == typeof(Datastore)) {
                    st.Path = MetaTypes.Vmomi.Datastore.PropertyPath.Vm;
                }
                else if (typeof(Network).IsAssignableFrom(moType)) {
                    st.Path = MetaTypes.Vmomi.Network.PropertyPath.Vm;
                }
                else if (typeof(DistributedVirtualSwitch).IsAssignableFrom(moType)) {
                    // A distributed switch lists its machines under summary.vm rather than a
                    // top-level vm property.
                    st.Path = MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.Vm;
                }
                else if (typeof(ResourcePool).IsAssignableFrom(moType)) {
                    // Vm in a specified resource pool
                    st.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm;
                    // A second top-level traversal, "subpools", starts at the same pool, re-enters
                    // itself through ss for nested pools and reads the vm property of every pool
                    // it reaches.
                    PropertyCollector.TraversalSpec stRP =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRP.Name = "subpools";
                    stRP.Type = typeof(ResourcePool);
                    stRP.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_;
                    ss.Name = stRP.Name;
                    stRP.SelectSet.Append(ss);

                    PropertyCollector.TraversalSpec stRPVMRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRPVMRef.Type = typeof(ResourcePool);
                    stRPVMRef.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm;
                    stRP.SelectSet.Append(stRPVMRef);
                    // stRP is appended to specs directly rather than under st, so the result holds
                    // stRP first and st second.
                    specs.Append(stRP);
                }
                else if (typeof(ComputeResource).IsAssignableFrom(moType)) {
                    // Vm in a specified resource pool
                    st.Path = MetaTypes.Vmomi.ComputeResource.PropertyPath.ResourcePool;
                    // st reaches the root pool; "vmsOfRp" reads that pool's machines and
                    // "subpools" walks to child pools.
                    PropertyCollector.TraversalSpec stRPVMRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRPVMRef.Type = typeof(ResourcePool);
                    stRPVMRef.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm;
                    stRPVMRef.Name = "vmsOfRp";
                    st.SelectSet.Append(stRPVMRef);

                    PropertyCollector.TraversalSpec stRP =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRP.Name = "subpools";
                    stRP.Type = typeof(ResourcePool);
                    stRP.Path = MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_;
                    st.SelectSet.Append(stRP);

                    // Each child pool re-enters both named traversals, and each name reference
                    // gets its own SelectionSpec instance, so a pool nested at any depth still has
                    // its machines read.
                    ss = PropertyCollector.SelectionSpec.NewInstance();
                    ss.Name = stRP.Name;
                    stRP.SelectSet.Append(ss);
                    ss = PropertyCollector.SelectionSpec.NewInstance();
                    ss.Name = stRPVMRef.Name;
                    stRP.SelectSet.Append(ss);
                }
                else if (typeof(Datacenter) == moType) {
                    // From a datacenter the walk enters vmFolder, then "folder-kids" follows
                    // childEntity and re-enters itself for nested folders.
                    st.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.VmFolder;
                    PropertyCollector.TraversalSpec stRPVMRef =
                        PropertyCollector.TraversalSpec.NewInstance();
                    stRPVMRef.Type = typeof(Folder);
                    stRPVMRef.Path = MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
                    stRPVMRef.Name = "folder-kids";
                    ss.Name = stRPVMRef.Name;
                    stRPVMRef.SelectSet.Append(ss);
                    st.SelectSet.Append(stRPVMRef);
                }

                // st is appended last in every branch.
                specs.Append(st);
                return specs;
            }
        }

        /// <summary>
        /// Produces one object spec rooted at the managed object with the traversal above. The
        /// property paths listed here must match the names tested in ShouldHandleChange and
        /// HandleChange; a path added here without a branch there is dropped in OnUpdates.
        /// </summary>
        protected PropertyCollector.FilterSpec ViewFilterSpec() {
            PropertyCollector.FilterSpec spec =
                PropertyCollector.FilterSpec.NewInstance();

            // Insert Object Set
            PropertyCollector.ObjectSpec objSpec =
                PropertyCollector.ObjectSpec.NewInstance();
            objSpec.Obj = mManagedObject;
            // With Skip false the root object itself is included as well as the objects reached
            // from it.
            objSpec.Skip = false;
            objSpec.SelectSet = TraversalSpecs;
            spec.ObjectSet.Append(objSpec);

            // Add PropertySpec
            spec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] { 
                MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name, 
                MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo, 
                MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device, 
                MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template, 
                MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime, 
                MetaTypes.Vmomi.ManagedEntity.PropertyPath.OverallStatus});

            return spec;
        }

        protected override void OnUpdates(PropertyCollector.FilterUpdateArray fUpdates) {
            // Update processing is bracketed by BeginUpdate and EndUpdate on the list.
            mStorageVMList.BeginUpdate();
            try {
                // An exception anywhere in the loop ends the rest of the batch: it is shown in a
                // dialog, and the list is then filled from whatever the dictionary holds at that
                // point.
                foreach (PropertyCollector.FilterUpdate fu in fUpdates) {
                    PropertyCollector.ObjectUpdateArray ous = fu.ObjectSet;
                    foreach (PropertyCollector.ObjectUpdate ou in ous) {
                        //Handle remove change
                        if (ou.Obj is VirtualMachine &&
                            ou.Kind_ == PropertyCollector.ObjectUpdate.Kind.leave) {
                            HandleRemoveChange(ou.Obj);
                        }
                        else if (ou.Obj is VirtualMachine &&
                            ou.Kind_ == PropertyCollector.ObjectUpdate.Kind.enter) { //Handle add change
                            // The enter update creates an empty DataItem before the same update's
                            // change set is applied, so the later property branches, which index
                            // mVmDataSet directly, find an entry.
                            AddDataItem(ou.Obj);
                        }
                        // Every object update's change set is filtered here, whatever the object's
                        // type or update kind; HandleChange then acts only on virtual machines.
                        foreach (PropertyCollector.Change change in ou.ChangeSet) {
                            if (ShouldHandleChange(change))
                                HandleChange(ou.Obj, change);
                        }
                    }
                }
            }
            catch (Exception e) {
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }

            // Runs after the try block, so the list is filled from the dictionary even when an
            // update failed.
            mStorageVMList.PopulateList(mVmDataSet);

            mStorageVMList.EndUpdate();
        }

        /// <summary>
        /// A machine that is not in the dictionary is ignored.
        /// </summary>
        private void HandleRemoveChange(object updateObj) {
            VirtualMachine vm = updateObj as VirtualMachine;
            if (mVmDataSet.ContainsKey(vm)) {
                mVmDataSet.Remove(vm);
            }
        }

        /// <summary>
        /// Non-machine objects are ignored, and an existing entry is kept, so data gathered for a
        /// known machine is not replaced.
        /// </summary>
        private void AddDataItem(object vmObj) {
            VirtualMachine vm = vmObj as VirtualMachine;
            if (vm != null)
                if (!mVmDataSet.ContainsKey(vm))
                    if (!mVmDataSet.ContainsKey(vm)) {
                        mVmDataSet.Add(vm, new DataItem(vm));
                    }
        }

        /// <summary>
        /// Dispatches on the property name. Only the name branch creates a DataItem when the
        /// machine is missing; the other branches index mVmDataSet directly and throw when the
        /// entry is absent, an exception that OnUpdates catches.
        /// </summary>
        protected void HandleChange(object key, PropertyCollector.Change change) {
            VirtualMachine vm = key as VirtualMachine;
            if (vm != null) {
                if (change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name) {
                    string vmName = change.Val as string;
                    if (!mVmDataSet.ContainsKey(vm)) {
                        // The name arrives via change.Val; when that value is not a string, vmName
                        // is null.
                        mVmDataSet.Add(vm, new DataItem(vmName, vm));
                    }
                    else {
                        DataItem item = mVmDataSet[vm];
                        if (item != null)
                            item.Name = vmName;
                    }
                }
                else if (change.Name ==
                               MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device) {
                    VirtualDeviceArray arrayVDevice =
                                          change.Val as VirtualDeviceArray;
                    if (arrayVDevice != null) {
                        foreach (VirtualDevice vDevice in arrayVDevice) {
                            // The lookup is made once per device, so a missing entry throws on the
                            // first device.
                            var dataItem = mVmDataSet[vm];
                            if (dataItem != null) {
                                var revertFileAttrs =
                                     new List<VirtualDisk>();
                                if (vDevice is VirtualDisk) {
                                    VirtualDisk vDisk = vDevice as VirtualDisk;
                                    VirtualDevice.FileBackingInfo fileBacking = vDisk.Backing as
                                                  VirtualDevice.FileBackingInfo;
                                    // A disk is added only when no DiskItem with the same backing
                                    // file name exists, so a repeated device list does not
                                    // duplicate disks.
                                    if (!dataItem.ContainsDisk(fileBacking.FileName)) {
                                        dataItem.AddDisk(CreateDiskItem(vDisk, dataItem));
                                        revertFileAttrs.Add(vDisk);
                                    }
                                }
                                // Runs once per device, and each call removes at most one missing
                                // disk. Example: with three devices in the array and two stale
                                // disks, the first call removes one stale disk and the second call
                                // removes the other.
                                CheckForRemovedDisk(dataItem, arrayVDevice);
                            }
                        }
                    }
                }
                else if (change.Name ==
                                 MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime) {
                    Vmomi.Vm.RuntimeInfo runtimeInfo =
                                           change.Val as Vmomi.Vm.RuntimeInfo;
                    DataItem item = mVmDataSet[vm];
                    // The runtime is stored as is; it is null when the value is not a RuntimeInfo.
                    item.Runtime = runtimeInfo;
                }
                else if (change.Name ==
                                                 MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo) {
                    Vmomi.Vm.FaultToleranceConfigInfo ftInfo =
                                           change.Val as Vmomi.Vm.FaultToleranceConfigInfo;
                    DataItem item = mVmDataSet[vm];
                    if (ftInfo != null) {
                        // The role is stored as an integer, and a null config resets it to 0.
                        item.FtRole = Convert.ToInt32(ftInfo.Role);
                    }
                    else {
                        item.FtRole = 0;
                    }
                    // The primary machine is set only for a secondary config and is not cleared
                    // when the config changes to another kind.
                    if (ftInfo is Vmomi.Vm.FaultToleranceSecondaryConfigInfo) {
                        item.FtPrimaryVm =
                            (ftInfo as Vmomi.Vm.FaultToleranceSecondaryConfigInfo).PrimaryVM;
                    }
                }
                else if (change.Name ==
                                                         MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template) {
                    // A null value leaves IsTemplate unchanged; otherwise the value must be a
                    // boxed bool.
                    if (change.Val != null) {
                        DataItem item = mVmDataSet[vm];
                        item.IsTemplate = (bool)change.Val;
                    }
                }
                else if (change.Name == MetaTypes.Vmomi.ManagedEntity.PropertyPath.OverallStatus) {
                    if (change.Val != null) {
                        DataItem item = mVmDataSet[vm];
                        item.Status = (ManagedEntity.Status)change.Val;
                    }
                }
            }
        }

        /// <summary>
        /// Scans the DiskItems of one DataItem and remembers the last one whose disk is not found
        /// in the current device array. Example: items A, B and C with only A in the array leave C
        /// as the candidate, so only C is removed by this call and B by the next.
        /// </summary>
        void CheckForRemovedDisk(DataItem dataItem, VirtualDeviceArray vDeviceArray) {
            IEnumerable<DiskItem> itemDisks = dataItem.RetrieveDisksItems();
            VirtualDisk vDiskToRevert = null;
            foreach (DiskItem itemDisk in itemDisks) {
                VirtualDisk diskTable = itemDisk.Disk;
                if (!vDeviceArray.Contains(diskTable)) {
                    vDiskToRevert = diskTable;
                }
            }
            if (vDiskToRevert != null) {
                dataItem.RemoveDisk(vDiskToRevert);
            }
        }

        /// <summary>
        /// Builds the DiskItem that HandleChange adds to a machine's DataItem.
        /// </summary>
        public DiskItem CreateDiskItem(VirtualDisk vDisk, DataItem dataItem) {
            DiskItem diskItem = new DiskItem(dataItem, vDisk);
            var fileBacking = vDisk.Backing as VirtualDevice.FileBackingInfo;
            // A disk whose backing is not file based gets an empty file name.
            diskItem.FileName = fileBacking != null ? fileBacking.FileName : "";
            return diskItem;
        }

        /// <summary>
        /// True only for the six property names that ViewFilterSpec requests; any other change in
        /// an update is skipped before HandleChange.
        /// </summary>
        protected bool ShouldHandleChange(PropertyCollector.Change change) {
            return (change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime ||
                    change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo ||
                    change.Name ==
                            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device ||
                    change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template ||
                    change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name ||
                    change.Name == MetaTypes.Vmomi.ManagedEntity.PropertyPath.OverallStatus);
        }

        /// <summary>
        /// Return the viewdata control which should be initial focused by View Manager
        /// </summary>
        /// <param name="ignoreCount">true to ignore whether contains item</param>
        /// <returns>the control should be focused</returns>
       public override Control Selectable(bool ignoreCount) {
            // Returns the list when ignoreCount is set or the list has at least one item, and null
            // for an empty list.
            if (ignoreCount || mStorageVMList.Items.Count > 0)
                return mStorageVMList;
            return null;
        }

        /// <summary>
        /// On activated
        /// </summary>
        public override void ViewActivated() {
            base.ViewActivated();
            // The list is selected after the base activation has run.
            mStorageVMList.Select();
        }

        /// <summary>
        /// Gets the Current Selection Object
        /// </summary>
        public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus) {
            // A selection is returned only when the list has focus or ignoreFocus is set;
            // otherwise null.
            if (ignoreFocus || mStorageVMList.Focused)
                return mStorageVMList.GetSelection();
            return null;
        }

        /// <summary>
        /// The dictionary is not cleared here, so existing entries stay, and enter updates from the
        /// new filter for machines already known are ignored by AddDataItem.
        /// </summary>
        public void DoRefresh() {
            //Remove old filter
            mManagedObject.Service.UpdatesManager.RemoveAssociatedFilters(OnUpdates);

            CreateFilter(ViewFilterSpec());
        }
    }
}
