/*
 * Keeps per-VM HA settings for a set of virtual machines while they are edited, then turns the
 * edits into a list of add or edit update specs. Initialize must run first: it builds the edited
 * array and a master array from the supplied config infos, and adds a default entry for each VM
 * that had none. The index-based getters and setters read and write the edited array, and one
 * setter writes the master array. BuildReconfigureSpec compares the two arrays index by index. A
 * single property-collector query at setup also caches each VM's snapshots for the snapshot name
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using QuabeVia;
using Vmomi;
using Vmomi.Cluster;
using Vmomi.Core;
using Vmomi.Option;
using Vmomi.Vm;
using VmomiSupport;
using VpxClient.Common.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
    class IVmAvailabilityEditorImpl : IVmAvailabilityEditor
    {
        /// <summary>
        /// VM-to-display-name map; its keys decide which VMs receive a default entry, and
        /// GetMachineName reads its names.
        /// </summary>
        private Dictionary<VirtualMachine, string> mVirtualMachinesMap = null;

        private bool mInitialized = false;
        /// <summary>
        /// Working copy that the setters change; index i here and index i in mMasterInfoArray must
        /// describe the same VM.
        /// </summary>
        private DasVmConfigInfoArray mConfigInfoArray = new DasVmConfigInfoArray();
        /// <summary>
        /// Baseline taken at the end of Initialize, against which BuildReconfigureSpec detects
        /// changes.
        /// </summary>
        private DasVmConfigInfoArray mMasterInfoArray = new DasVmConfigInfoArray();


        // Using a hashtable for this one as it is N^2 complexity
        private Hashtable mExistingInfos = new Hashtable();

        /// <summary>
        /// Filled once by BuildSnapshotDictionary; a VM missing from the query result has no entry
        /// here.
        /// </summary>
        private Dictionary<VirtualMachine, List<SnapshotTree>> mVmSnapshotListDict =
          new Dictionary<VirtualMachine, List<SnapshotTree>>();

        //Fault tolerance
        private IVmFaultToleranceEditorImpl mFtEditor = new IVmFaultToleranceEditorImpl();

        /// <summary>
        /// Config infos supplied by the caller; Initialize reads them but never writes to them.
        /// </summary>
        private DasVmConfigInfoArray mDasVmConfigInfos = new DasVmConfigInfoArray();
        public IVmAvailabilityEditorImpl()
        {
        }
        public Dictionary<VirtualMachine, string> VirtualMachines
        {
            get
            {
                return mVirtualMachinesMap;
            }
            set
            {
                mVirtualMachinesMap = value;
            }
        }

        public DasVmConfigInfoArray DasVmConfigInfos
        {
            get
            {
                return mDasVmConfigInfos;
            }
            set
            {
                mDasVmConfigInfos = value;
            }
        }
        public IVmFaultToleranceEditor FtEditor
        {
            get
            {
                return mFtEditor;
            }
            set
            {
                // The `as` cast stores null if the value is some other IVmFaultToleranceEditor
                // implementation.
                mFtEditor = value as IVmFaultToleranceEditorImpl;
            }
        }

        //------------------------------------------------
        //------------------------------------------------
        // Methods that form the contract with the algorithmic part
        // of the class

        // Initalizes the data stores. Must be called before any other
        // methods are called.
        public void Initialize()
        {
            // A second call returns at once, so later edits to the inputs have no effect after
            // setup.
            if (mInitialized == true)
            {
                return;
            }

            // The edited array starts from the supplied infos. If no VM map is set, the method
            // returns after this step without setting the flag or the master array, so a later
            // call runs setup again.
            mConfigInfoArray = (DasVmConfigInfoArray)mDasVmConfigInfos.ValueClone();

            PropertyCollector.FilterSpecArray filterSpecArray = new PropertyCollector.FilterSpecArray();

            if (mVirtualMachinesMap == null)
            {
                return;
            }

            Service service = null;
            // For each virtual machine that is to be edited...
            foreach (VirtualMachine virtualMachine in mVirtualMachinesMap.Keys)
            {
                // Every VM starts as "no existing entry"; the loop at 116 sets true for those that
                // have one.
                mExistingInfos[virtualMachine.Suid] = false;

                //Needed for every Virtual Machine
                filterSpecArray.Append(CreateSnapshotFilter(virtualMachine));

                if (service == null)
                {
                    // A single query for all VMs goes through the first VM's service.
                    service = virtualMachine.Service;
                }
            }
            BuildSnapshotDictionary(filterSpecArray, service);

            // If the info is already in the model then the resulting object will not
            // be null and we can use it
            foreach (DasVmConfigInfo configInfo in this.mDasVmConfigInfos)
            {
                // This also adds true keys for entries whose VM is not in the map, so every Key in
                // mConfigInfoArray has a key here and the bool cast in BuildReconfigureSpec never
                // sees a missing value.
                mExistingInfos[configInfo.Key.Suid] = true;
            }
            foreach (VirtualMachine virtualMachine in mVirtualMachinesMap.Keys)
            {
                if ((bool)mExistingInfos[virtualMachine.Suid] == false)
                {
                    // A VM with no existing entry gets a blank settings entry appended after the
                    // supplied ones. For example, 2 supplied infos plus 1 new VM gives Count 3.
                    DasVmConfigInfo configInfo = DasVmConfigInfo.NewInstance();
                    configInfo.DasSettings = new DasVmSettings();
                    configInfo.Key = virtualMachine;
                    mConfigInfoArray.Append(configInfo);
                }
            }

            // The master is taken after the defaults are appended, so both arrays have the same
            // length and order.
            mMasterInfoArray = (DasVmConfigInfoArray)mConfigInfoArray.ValueClone();

            mInitialized = true;
        }

        // Computes the reconfigure spec required to send the data back to the server
        // Tracks what was changed and sends back only the modified data.
        public DasVmConfigSpecArray BuildReconfigureSpec(bool incremental)
        {
            // With incremental false every entry is emitted; otherwise only entries whose edited
            // values differ from the master.
            DasVmConfigSpecArray reconfigureSpecData = new DasVmConfigSpecArray();

            VpxDebug.Assert(null != mConfigInfoArray);
            VpxDebug.Assert(null != mMasterInfoArray);
            VpxDebug.Assert(mConfigInfoArray.Count == mMasterInfoArray.Count);   // "Internal structures for VM availability are inconsistent"
            // Internal structures for VM availability are inconsistent

            int arrayLength = mMasterInfoArray.Count;
            for (int i = 0; i < arrayLength; ++i)
            {

                DasVmConfigInfo configInfoMaster = mMasterInfoArray[i];
                DasVmConfigInfo configInfo = mConfigInfoArray[i];

                VpxDebug.Assert(null != configInfoMaster);
                VpxDebug.Assert(null != configInfo);

                if (configInfoMaster != null && configInfo != null)
                {
                    // True when exactly one of the two sides has monitoring settings. For example,
                    // master null and edited non-null counts as a change whatever IsEquivalent
                    // returns.
                    bool vmMonitoringSettingUpdated = (configInfoMaster.DasSettings.VmToolsMonitoringSettings == null) != (configInfo.DasSettings.VmToolsMonitoringSettings == null);
                    bool settingsChanged = vmMonitoringSettingUpdated || (!configInfo.IsEquivalent(configInfoMaster));

                    // If the data has changed since the last time or if we don't want incremental changes
                    if (settingsChanged == true || incremental == false)
                    {
                        DasVmConfigSpec dataChanged = new DasVmConfigSpec();
                        dataChanged.Info = new DasVmConfigInfo();
                        dataChanged.Info.DasSettings = new DasVmSettings();

                        // Only the key, isolation response, restart priority and monitoring
                        // settings are carried into the spec.
                        dataChanged.Info.Key = configInfo.Key;
                        dataChanged.Info.DasSettings.IsolationResponse_ = configInfo.DasSettings.IsolationResponse_;
                        dataChanged.Info.DasSettings.RestartPriority_ = configInfo.DasSettings.RestartPriority_;

                        // The spec shares this settings object with configInfo, so the override
                        // below also changes the edited entry.
                        dataChanged.Info.DasSettings.VmToolsMonitoringSettings = configInfo.DasSettings.VmToolsMonitoringSettings;
                        bool bothMonitoringSettingsNotNull = configInfoMaster.DasSettings.VmToolsMonitoringSettings != null && dataChanged.Info.DasSettings.VmToolsMonitoringSettings != null;
                        if (bothMonitoringSettingsNotNull)
                        {
                            // Since there is no 'PreDisabled' value on the server, we have to manage it in the client.
                            if (configInfoMaster.DasSettings.VmToolsMonitoringSettings.Enabled == false && dataChanged.Info.DasSettings.VmToolsMonitoringSettings.Enabled == true)
                            {
                                // This handles the Disabled to Enabled transition.
                                // It works because we are keeping track of the SAVE value (configInfo) vs. the UI fields (dataChanged)
                                // configInfo will have the app-assigned PreDisabled value in it if it was inherited from an upper scope
                                // In that case, we need to override it with the master settings that we were passed at the start of the dialog.
                                // If we don't do this, then we will still think that it has NOT been changed because we are now using
                                // PreDisabled instead of Disabled, even though we still need to save the Disabled value.
                                string vmMonitoringDisabledVal = Helper.GetServerFormatValue(DasConfigInfo.VmMonitoringState.vmMonitoringDisabled.ToString());
                                string vmMonitoringPreDisabledVal = dataChanged.Info.DasSettings.VmToolsMonitoringSettings.VmMonitoring.ToString();
                                // Runs only when monitoring goes from disabled to enabled and the
                                // VM-level value still equals the server's disabled value. Both
                                // the spec and the master then get the PreDisabled value, so an
                                // incremental call made later compares against the overridden
                                // master.
                                if (vmMonitoringPreDisabledVal.CompareTo(vmMonitoringDisabledVal) == 0)
                                {
                                    string vmMonitoringPreDisabledValOverride = Helper.GetServerFormatValue(DasConfigInfo.VmMonitoringState.vmMonitoringPreDisabled.ToString());
                                    dataChanged.Info.DasSettings.VmToolsMonitoringSettings.VmMonitoring = vmMonitoringPreDisabledValOverride;
                                    configInfoMaster.DasSettings.VmToolsMonitoringSettings.VmMonitoring = vmMonitoringPreDisabledValOverride;
                                }
                            }
                        }

                        // add for VMs that had no entry in DasVmConfigInfos at setup, edit for
                        // those that did.
                        if ((bool)mExistingInfos[configInfo.Key.Suid] == false)
                        {
                            dataChanged.Operation_ = ArrayUpdateSpec.Operation.add;
                        }
                        else
                        {
                            dataChanged.Operation_ = ArrayUpdateSpec.Operation.edit;
                        }

                        reconfigureSpecData.Append(dataChanged);

                    }
                }
            }

            return reconfigureSpecData;
        }

        private DasVmConfigInfo GetVmConfigInfoMaster(int index)
        {
            VpxDebug.Assert(null != mMasterInfoArray, "mMasterInfoArray is null when Expected to have data");
            // An index outside 0..Count-1 throws NullReferenceException, so the null checks in
            // callers only catch a null stored entry.
            if (mMasterInfoArray != null && index >= 0 && index < mMasterInfoArray.Count)
            {
                DasVmConfigInfo info = mMasterInfoArray[index];
                VpxDebug.Assert(null != info);
                return info;
            }

            VpxDebug.Assert(false);
            throw new NullReferenceException("DasVmConfigInfo");
        }

        private DasVmConfigInfo GetVmConfigInfo(int index)
        {
            VpxDebug.Assert(null != mConfigInfoArray);
            // Same bounds rule as the master lookup, applied to the edited array.
            if (mConfigInfoArray != null && index >= 0 && index < mConfigInfoArray.Count)
            {
                DasVmConfigInfo info = mConfigInfoArray[index];
                VpxDebug.Assert(null != info);
                return info;
            }

            VpxDebug.Assert(false);
            throw new NullReferenceException("DasVmConfigInfo");
        }

        private PropertyCollector.FilterSpec
           CreateSnapshotFilter(VirtualMachine vm)
        {
            // Builds a one-object filter that asks only for the VM's snapshot property.
            PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
            PropertyCollector.ObjectSpec objectSpec = PropertyCollector.ObjectSpec.NewInstance();
            objectSpec.Obj = vm;

            PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();
            propSpec.Type = typeof(VirtualMachine);
            propSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Snapshot);

            filterSpec.ObjectSet.Append(objectSpec);
            filterSpec.PropSet.Append(propSpec);

            return filterSpec;
        }

        private void BuildSnapshotDictionary(PropertyCollector.FilterSpecArray filterArray, Service service)
        {
            // With no VMs, service stays null and the query is skipped, leaving the dictionary
            // empty.
            if (service == null || filterArray == null || filterArray.Count <= 0)
            {
                return;
            }
            PropertyCollector.ObjectContentArray filteredComputers =
                service.UpdatesManager.PropertyCollector.RetrieveContents(filterArray);

            foreach (PropertyCollector.ObjectContent objContent in filteredComputers)
            {
                // Dictionary.Add throws if the result holds the same VM twice.
                mVmSnapshotListDict.Add((VirtualMachine)objContent.Obj, GetSnapshotList(objContent.PropSet));
            }
        }


        private List<SnapshotTree> GetSnapshotList(DynamicPropertyArray properties)
        {
            List<SnapshotTree> snapshotTreeList = new List<SnapshotTree>();

            foreach (DynamicProperty dynamicProperty in properties)
            {
                // A VM with no snapshot value yields an empty list rather than no entry.
                if (dynamicProperty.Val != null && dynamicProperty.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Snapshot)
                {
                    SnapshotInfo snapshotTree = dynamicProperty.Val as SnapshotInfo;
                    if (snapshotTree != null)
                    {
                        GetSnapshot(snapshotTree.RootSnapshotList, snapshotTreeList);
                    }
                }
            }
            return snapshotTreeList;
        }

        /// <summary>
        /// Collects the snapshots of a snapshot tree into a list.
        /// </summary>
        /// <param name="treeArray"></param>
        /// <param name="list"></param>
        private void GetSnapshot(SnapshotTreeArray treeArray, List<SnapshotTree> list)
        {
            if (treeArray != null)
            {
                foreach (SnapshotTree snapshotTree in treeArray)
                {
                    // Insert at the front during a depth-first walk leaves the list in reverse
                    // visit order. For example, root A with child B and a second root C is visited
                    // A, B, C and stored as C, B, A.
                    list.Insert(0, snapshotTree);
                    GetSnapshot(snapshotTree.ChildSnapshotList, list);
                }
            }
        }


        //------------------------------------------------
        //------------------------------------------------
        // Data access methods

        // This method returns the number of entries that are in the matrix.
        // All other methods have the lookup parameter bounded by this count.
        public int Count
        {
            get
            {
                // Counts the edited array, which includes supplied entries for VMs not in the map.
                if (mConfigInfoArray != null)
                    return mConfigInfoArray.Count;

                return 0;
            }
        }

        public string GetMachineName(int index)
        {
            // The name is looked up through the VM at this index in the edited array, not by
            // position in the map.
            VirtualMachine vm = GetVirtualMachine(index);
            if (mVirtualMachinesMap != null && mVirtualMachinesMap.ContainsKey(vm))
            {
                string name = mVirtualMachinesMap[vm];
                if (!string.IsNullOrEmpty(name))
                    return name;
            }

            VpxDebug.Assert(false);

            // Returned when the VM is absent from the map or its name is null or empty.
            return string.Empty;

        }

        public VirtualMachine GetVirtualMachine(int index)
        {
            // Out-of-range indexes throw IndexOutOfRangeException with the index as message.
            if (index >= 0 && index < mConfigInfoArray.Count)
            {
                VirtualMachine vm = mConfigInfoArray[index].Key;
                VpxDebug.Assert(null != vm);
                return vm;
            }

            VpxDebug.Assert(false);
            throw new IndexOutOfRangeException(index.ToString());
        }

        public string GetHostName(int index)
        {
            VirtualMachine vm = GetVirtualMachine(index);

            // Stays empty when the runtime reports no host.
            string hostName = string.Empty;

            if (vm != null)
            {
                HostSystem host = vm.GetRuntime().Host;
                if (host != null)
                    hostName = host.Service.Inventory.GetName(host);
            }

            return hostName;
        }

        public string GetRestartPriority(int index)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            VpxDebug.Assert(null != info);

            if (info != null)
            {
                // May be null for a default entry created in Initialize, since only DasSettings is
                // set there.
                return info.DasSettings.RestartPriority_;
            }

            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        public void SetRestartPriority(int index, string priority)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            VpxDebug.Assert(null != info);
            if (info != null)
            {
                // Changes only the edited entry; BuildReconfigureSpec picks up the difference
                // against the master.
                info.DasSettings.RestartPriority_ = priority;
            }
            else
            {
                VpxDebug.Assert(false);
            }
        }

        public VmMonitoringSettings GetVmMonitoringSettings(int index)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            if (info != null)
            {
                // Always returns a PerVM-mode wrapper, filled from the stored settings when
                // DasSettings exists.
                VmMonitoringSettings monitoringSettings = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerVM);
                if (info.DasSettings != null) //sometimes all values can be going to be null and DasSettings does not get initialized
                {
                    monitoringSettings.Populate(info.DasSettings.VmToolsMonitoringSettings);
                }
                return monitoringSettings;
            }

            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        public void SetVmMonitorSettings(int index, VmMonitoringSettings settings)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            if (info != null && info.DasSettings != null)
            {
                // Persist converts the wrapper back to the stored settings form, which
                // BuildReconfigureSpec then compares with the master.
                info.DasSettings.VmToolsMonitoringSettings = settings.Persist();
                return;
            }
            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        public void SetVmMonitorSettingsMaster(int index, VmMonitoringSettings settings)
        {
            DasVmConfigInfo info = GetVmConfigInfoMaster(index);
            if (info != null && info.DasSettings != null)
            {
                // Writing the baseline changes what counts as a change. When the master gets the
                // same settings as the edited entry, that VM's monitoring no longer differs in an
                // incremental spec.
                info.DasSettings.VmToolsMonitoringSettings = settings.Persist();
                return;
            }
            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        public string GetIsolationResponse(int index)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            VpxDebug.Assert(null != info);

            if (info != null)
            {
                return info.DasSettings.IsolationResponse_;
            }

            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        public void SetIsolationResponse(int index, string shutdown)
        {
            DasVmConfigInfo info = GetVmConfigInfo(index);
            if (info != null)
            {
                // The value is stored as given; no check against the allowed responses is done
                // here.
                info.DasSettings.IsolationResponse_ = shutdown;
            }
            else
            {
                VpxDebug.Assert(false);
            }
        }

        // Snapshots

        public StringCollection GetListOfSnapshots(VirtualMachine virtualMachine)
        {
            // The localized "None" item is always first, so index 0 never refers to a snapshot.
            StringCollection snapshotList = new StringCollection();
            snapshotList.Add(Common.Localization.Resource.GetString("Cluster.Properties.Das.IVmAvailabilityEditorImpl.None"));
            List<SnapshotTree> list;
            // A VM absent from the cache yields only the "None" item.
            this.mVmSnapshotListDict.TryGetValue(virtualMachine, out list);
            if (list != null)
            {
                foreach (SnapshotTree snapshotTree in list)
                {
                    // Names follow the cached list order, which is the reverse of the depth-first
                    // visit order.
                    snapshotList.Add(snapshotTree.Name);
                }
            }

            return snapshotList;
        }
    }
}
