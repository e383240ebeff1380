/*
 * Keeps an editable, index-addressed list of per-VM DAS settings that covers the server's existing
 * entries plus a default entry for each other VM. Initialize clones the server array, appends the
 * new entries, and then clones the result as the master, so both arrays share one length and
 * order. The Get and Set accessors by index change only the working array. BuildReconfigureSpec
 * pairs the master and working entries by index and uses mExistingInfos to choose add, remove or
 * edit.
 */
#region Using directives

using System;
using System.Collections;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Cluster;
using Vmomi;

#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
    /// <summary>
    /// Implementation of IVmAvailabilityEditor
    /// </summary>
    class IVmAvailabilityEditorImpl : IVmAvailabilityEditor
    {
        public void Initialize(VirtualMachineArray virtualMachines, DasVmConfigInfoArray configInfoArray)
        {
            // Our copy of the data because it is simpler for us to manipulate
            mConfigInfoArray = (DasVmConfigInfoArray)configInfoArray.ValueClone();
            // Each VM starts marked as not existing, and its inventory name is cached by Suid.
            foreach (VirtualMachine vm in virtualMachines)
            {
                mExistingInfos[vm.Suid] = false;
                mVmNames[vm.Suid] = vm.Service.Inventory.GetName(vm);
            }

            // Server entries flip the flag to true. Entries for VMs outside virtualMachines are
            // still kept in the working array.
            foreach (DasVmConfigInfo configInfo in configInfoArray)
            {
                mExistingInfos[configInfo.Key.Suid] = true;
            }

            // New entries are appended after the server entries, so indexes 0 to n-1 follow the
            // server's order and the new VMs come after them.
            foreach (VirtualMachine vm in virtualMachines)
            {
                if (!(bool)mExistingInfos[vm.Suid])
                {
                    DasVmConfigInfo configInfo = DasVmConfigInfo.NewInstance();
                    configInfo.DasSettings = new DasVmSettings();
                    configInfo.Key = vm;
                    mConfigInfoArray.Append(configInfo);
                }
            }

            // The master is cloned only after the append, which keeps the index pairing in
            // BuildReconfigureSpec valid.
            mMasterInfoArray = (DasVmConfigInfoArray)mConfigInfoArray.ValueClone();
        }

        public DasVmConfigSpecArray BuildReconfigureSpec(bool incremental)
        {
            DasVmConfigSpecArray specArray = new DasVmConfigSpecArray();

            VpxDebug.Assert(null != mConfigInfoArray);
            VpxDebug.Assert(null != mMasterInfoArray);
            VpxDebug.Assert(mConfigInfoArray.Count == mMasterInfoArray.Count);
            for (int i = 0, count = mMasterInfoArray.Count; i < count; ++i)
            {
                DasVmConfigInfo info = mMasterInfoArray[i];
                DasVmConfigInfo configInfo = mConfigInfoArray[i];

                VpxDebug.Assert(null != info);
                VpxDebug.Assert(null != configInfo);
                if (null != info && null != configInfo)
                {
                    bool hasChanged = !configInfo.IsEquivalent(info);
                    // A non-incremental call emits a spec for every entry, changed or not.
                    if (hasChanged || !incremental)
                    {
                        // The spec gets a fresh info that copies only the key, the isolation
                        // response and the restart priority.
                        DasVmConfigSpec spec = new DasVmConfigSpec();
                        spec.Info = new DasVmConfigInfo();
                        spec.Info.DasSettings = new DasVmSettings();
                        spec.Info.Key = configInfo.Key;
                        spec.Info.DasSettings.IsolationResponse_ = configInfo.DasSettings.IsolationResponse_;
                        spec.Info.DasSettings.RestartPriority_ = configInfo.DasSettings.RestartPriority_;

                        // Every Suid was set in Initialize, so the unboxing cast finds a value.
                        if (!(bool)mExistingInfos[configInfo.Key.Suid])
                        {
                            spec.Operation_ = DasVmConfigSpec.Operation.add;
                        }
                        else if (
                            configInfo.DasSettings.IsolationResponse_ ==
                            TypeOps.ServerGivenEnumName(
                                DasVmSettings.IsolationResponse.useClusterDefault) &&
                            configInfo.DasSettings.RestartPriority_ ==
                            TypeOps.ServerGivenEnumName(
                                DasVmSettings.RestartPriority.clusterRestartPriority))
                        {
                            // An existing entry with both settings at the cluster defaults is
                            // removed. For example, setting useClusterDefault and
                            // clusterRestartPriority on a server entry yields a remove with
                            // RemoveKey set, and any other combination yields an edit.
                            spec.Operation_ = DasVmConfigSpec.Operation.remove;
                            spec.RemoveKey = configInfo.Key;
                        }
                        else
                        {
                            spec.Operation_ = DasVmConfigSpec.Operation.edit;
                        }
                        specArray.Append(spec);
                    }
                }
            }

            return specArray;
        }

        /// <summary>
        /// Out-of-range indexes trip the debug assert and then throw NullReferenceException.
        /// </summary>
        private DasVmConfigInfo GetVmConfigInfo(int index)
        {
            VpxDebug.Assert(null != mConfigInfoArray);
            if (null != mConfigInfoArray && index >= 0 && index < mConfigInfoArray.Count)
            {
                DasVmConfigInfo configInfo = mConfigInfoArray[index];
                VpxDebug.Assert(null != configInfo);
                return configInfo;
            }
            VpxDebug.Assert(false);
            throw new NullReferenceException("DasVmConfigInfo");
        }

        /// <summary>
        /// Counts server entries plus the appended new ones.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                if (null != mConfigInfoArray)
                {
                    count = mConfigInfoArray.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// Names come from the cache. A VM known only from a server entry has no cached name and
        /// gets an empty string after the assert.
        /// </summary>
        public string GetMachineName(int index)
        {
            VirtualMachine vm = GetVirtualMachine(index);
            if (null != vm)
            {
                String name = mVmNames[vm.Suid] as String;
                if (null != name)
                {
                    return name;
                }
            }
            VpxDebug.Assert(false);
            return string.Empty;
        }

        /// <summary>
        /// Out-of-range indexes throw IndexOutOfRangeException with the index as the message.
        /// </summary>
        public VirtualMachine GetVirtualMachine(int index)
        {
            if (index >= 0 && index < mConfigInfoArray.Count)
            {
                VirtualMachine vm = mConfigInfoArray[index].Key;
                VpxDebug.Assert(null != vm);
                return vm;
            }
            VpxDebug.Assert(false);
            throw new IndexOutOfRangeException(index.ToString());
        }

        /// <summary>
        /// Returns an empty string when the VM's runtime reports no host.
        /// </summary>
        public string GetHostName(int index)
        {
            VirtualMachine vm = GetVirtualMachine(index);
            string hostName = string.Empty;
            if (null != vm)
            {
                HostSystem host = vm.GetRuntime().Host;
                if (null != host)
                {
                    hostName = host.Service.Inventory.GetName(host);
                }
            }
            return hostName;
        }

        public string GetRestartPriority(int index)
        {
            DasVmConfigInfo configInfo = GetVmConfigInfo(index);
            VpxDebug.Assert(null != configInfo);
            if (null != configInfo)
            {
                return configInfo.DasSettings.RestartPriority_;
            }
            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        /// <summary>
        /// Changes only the working entry. Nothing reaches the server until the spec array is built
        /// and sent.
        /// </summary>
        public void SetRestartPriority(int index, string priority)
        {
            DasVmConfigInfo configInfo = GetVmConfigInfo(index);
            VpxDebug.Assert(null != configInfo);
            if (null != configInfo)
            {
                configInfo.DasSettings.RestartPriority_ = priority;
            }
            else
            {
                VpxDebug.Assert(false);
            }
        }

        public string GetIsolationResponse(int index)
        {
            DasVmConfigInfo configInfo = GetVmConfigInfo(index);
            VpxDebug.Assert(null != configInfo);
            if (null != configInfo)
            {
                return configInfo.DasSettings.IsolationResponse_;
            }
            VpxDebug.Assert(false);
            throw new ApplicationException("Invalid data");
        }

        /// <summary>
        /// The shutdown parameter carries any isolation response string.
        /// </summary>
        public void SetIsolationResponse(int index, string shutdown)
        {
            DasVmConfigInfo configInfo = GetVmConfigInfo(index);
            if (null != configInfo)
            {
                configInfo.DasSettings.IsolationResponse_ = shutdown;
            }
            else
            {
                VpxDebug.Assert(false);
            }
        }

        /// <summary>
        /// Working copy, edited through the index accessors.
        /// </summary>
        private DasVmConfigInfoArray mConfigInfoArray = new DasVmConfigInfoArray();
        /// <summary>
        /// Baseline that incremental builds compare against. It stays untouched after Initialize.
        /// </summary>
        private DasVmConfigInfoArray mMasterInfoArray = new DasVmConfigInfoArray();
        /// <summary>
        /// Maps Suid to a boxed bool that is true when the server already had an entry for that VM.
        /// </summary>
        private Hashtable mExistingInfos = new Hashtable();
        /// <summary>
        /// Maps Suid to the VM name read during Initialize.
        /// </summary>
        private Hashtable mVmNames = new Hashtable();
    }
}
