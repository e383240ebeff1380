/*
 * Tracks the portgroups of one distributed virtual switch through a property-collector filter and
 * keeps lookups of their keys, names and objects. The constructor registers a filter that starts
 * at the switch, follows its Portgroup property, and asks for the switch Uuid and each portgroup's
 * Key and Name. The updates manager then hands batches of changes to OnUpdates. OnUpdates records
 * the switch uuid, creates or reuses one PortGroupTopologyItem per portgroup, and stores new items
 * in PortGroupMap, which indexes them both by switch uuid plus portgroup key and by Guid. After
 * every non-null batch the OnUpdate event is raised, and Dispose removes the filter and empties
 * the map.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using static Vmomi.Core.PropertyCollector;
using Vmomi;
using Vmomi.Dvs;

using VmomiMetaTypesVmomi = VmomiSupport.MetaTypes.Vmomi;  // To enhance readability

namespace VpxClient.DVS
{
    public class PortGroupTopology : IDisposable
    {
        /// <summary>
        /// Raised after every non-null batch, even when the batch changed no portgroup, so handlers
        /// should re-read what they need.
        /// </summary>
        public event EventHandler OnUpdate;

        private readonly Service mService;
        private readonly DistributedVirtualSwitch mDvs;
        /// <summary>
        /// Created on the first batch and shared by reference with every item built afterwards, so
        /// a uuid that arrives later is also visible through each item's DvsItem.
        /// </summary>
        private DvsTopologyItem mDvsTopologyItem;
        private readonly PortGroupMap mPortGroupMap = new PortGroupMap();

        /// <summary>
        /// The filter is registered here, so each instance must be disposed to stop receiving
        /// updates.
        /// </summary>
        public PortGroupTopology(Service service, DistributedVirtualSwitch dvs)
        {
            mService = service;
            mDvs = dvs;
            InitializeFilterByDvs();
        }

        public void Dispose()
        {
            // Removes every filter registered with the OnUpdates callback.
            mService.UpdatesManager.RemoveAssociatedFilters(OnUpdates);
            mPortGroupMap.Clear();
            mDvsTopologyItem = null;
        }

        /// <summary>
        /// Returns null until an entered portgroup has been stored with a non-empty key under a
        /// known switch uuid.
        /// </summary>
        public DistributedVirtualPortgroup GetPortgroup(string dvsUuid, string portGroupKey)
        {
            return mPortGroupMap.GetPortgroup(dvsUuid, portGroupKey);
        }

        public string GetPortgroupName(string dvsUuid, string portGroupKey)
        {
            return mPortGroupMap.GetPortgroupName(dvsUuid, portGroupKey);
        }

        private void InitializeFilterByDvs()
        {
            VpxDebug.Assert(mService != null);
            VpxDebug.Assert(mDvs != null);
            Dispose();  // Just in case

            // The switch is the starting object and Portgroup is the traversal path, so updates
            // cover the switch itself and each portgroup it references.
            ObjectSpec objSpec = PropertyCollectorOps.ToObjectSpec(mDvs, new PropertyPath[] { VmomiMetaTypesVmomi.DistributedVirtualSwitch.PropertyPath.Portgroup });
            ObjectSpecArray objSet = new ObjectSpecArray();
            objSet.Append(objSpec);
            FilterSpec filterSpec = FilterSpec.NewInstance();
            filterSpec.ObjectSet = objSet;
            // One property set for both object types; switch updates only match Uuid, and
            // portgroup updates match Key and Name.
            filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[]
            {
                VmomiMetaTypesVmomi.DistributedVirtualSwitch.PropertyPath.Uuid,
                VmomiMetaTypesVmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key,
                ((VmomiMetaTypesVmomi.ManagedEntity)VmomiMetaTypesVmomi.Dvs.DistributedVirtualPortgroup.PropertyPath).Name
            });
            mService.UpdatesManager.CreateFilter(filterSpec, false, OnUpdates);
        }

        private void OnUpdates(FilterUpdateArray filterUpdateArray)
        {
            if (filterUpdateArray == null) {
                return;
            }

            // Kept across batches, so the uuid from an earlier batch stays in use for later ones.
            if (mDvsTopologyItem == null) {
                mDvsTopologyItem = new DvsTopologyItem();
            }

            // New items are stored only after the whole batch has been walked, so the switch uuid
            // is known whatever the order of objects within the batch.
            IList<PortGroupTopologyItem> updatedPortgroups = new List<PortGroupTopologyItem>();
            foreach (FilterUpdate filterUpdate in filterUpdateArray)
            {
                if (filterUpdate == null || filterUpdate.ObjectSet == null) {
                    continue;
                }

                foreach (ObjectUpdate objectUpdate in filterUpdate.ObjectSet)
                {
                    if (objectUpdate == null) {
                        continue;
                    }

                    // Only a non-null Uuid change is taken; a null value leaves the previous uuid
                    // in place.
                    if (objectUpdate.Obj is DistributedVirtualSwitch) {
                        mDvsTopologyItem.Dvs = (DistributedVirtualSwitch) objectUpdate.Obj;
                        foreach (Change c in objectUpdate.ChangeSet) {
                            if (c.Name == VmomiMetaTypesVmomi.DistributedVirtualSwitch.PropertyPath.Uuid && c.Val != null) {
                                mDvsTopologyItem.DvsUuid = c.Val as string;
                            }
                        }
                    }

                    if (objectUpdate.Obj is DistributedVirtualPortgroup) {
                        DistributedVirtualPortgroup portgroup = (DistributedVirtualPortgroup) objectUpdate.Obj;
                        // Removal uses the current switch uuid; while that uuid is still unknown,
                        // Remove returns without touching the map.
                        if (objectUpdate.Kind_ == ObjectUpdate.Kind.leave) {
                            mPortGroupMap.Remove(mDvsTopologyItem.DvsUuid, portgroup);
                        }
                        else
                        {
                            PortGroupTopologyItem portgroupTopologyItem;

                            // The map holds the same item reference, so Key and Name changes
                            // written below take effect without calling Update again.
                            if (objectUpdate.Kind_ == ObjectUpdate.Kind.modify)
                            {
                                portgroupTopologyItem = mPortGroupMap.GetPortGroupTopologyItem(portgroup.Guid);

                                // Triggered by VC. This might happen if a portgroup is created. Nevertheless, a modification is only
                                // triggered when there was an initial ENTER...therefore we can simply skip this update.
                                if (portgroupTopologyItem == null) {
                                    continue;
                                }
                            }
                            else
                            {
                                // Any kind other than leave or modify, such as enter, builds a
                                // fresh item.
                                portgroupTopologyItem = new PortGroupTopologyItem();
                                portgroupTopologyItem.Dvs = mDvs;
                                portgroupTopologyItem.DvsItem = mDvsTopologyItem;
                                portgroupTopologyItem.PortGroup = (DistributedVirtualPortgroup)objectUpdate.Obj;
                                updatedPortgroups.Add(portgroupTopologyItem);
                            }

                            foreach (Change c in objectUpdate.ChangeSet) {
                                // Null values are skipped, so a property reported without a value
                                // keeps its earlier value or stays null.
                                if (c.Val != null) {
                                    if (c.Name == VmomiMetaTypesVmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key) {
                                        portgroupTopologyItem.Key = (string) c.Val;
                                    }
                                    else if (c.Name == ((VmomiMetaTypesVmomi.ManagedEntity)VmomiMetaTypesVmomi.Dvs.DistributedVirtualPortgroup.PropertyPath).Name) {
                                        portgroupTopologyItem.Name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters((string)c.Val);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Update silently drops items that lack a Key or whose switch uuid is still unknown,
            // so such portgroups cannot be found by key.
            foreach (PortGroupTopologyItem portgroupTopologyItem in updatedPortgroups) {
                mPortGroupMap.Update(mDvsTopologyItem.DvsUuid, portgroupTopologyItem);
            }

            DoUpdate();
        }

        private void DoUpdate()
        {
            if (OnUpdate != null) {
                OnUpdate(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Holds the same items in two dictionaries, one by the composite uuid-and-key string and one
    /// by portgroup Guid, and asserts that both always have the same count.
    /// </summary>
    public class PortGroupMap
    {
        private readonly Dictionary<string, PortGroupTopologyItem> mPortGroupMapByKey = new Dictionary<string, PortGroupTopologyItem>();
        private readonly Dictionary<string, PortGroupTopologyItem> mPortGroupMapByGuid = new Dictionary<string, PortGroupTopologyItem>();

        public DistributedVirtualPortgroup GetPortgroup(string dvsUuid, string portGroupKey)
        {
            PortGroupTopologyItem portgroupItem = null;
            // GetMapKey returns null if either argument is null or empty, which makes the lookup
            // return null.
            string key = GetMapKey(dvsUuid, portGroupKey);

            if (!string.IsNullOrEmpty(key)) {
                mPortGroupMapByKey.TryGetValue(key, out portgroupItem);
            }

            return portgroupItem == null ? null : portgroupItem.PortGroup;
        }

        public string GetPortgroupName(string dvsUuid, string portGroupKey)
        {
            PortGroupTopologyItem portgroupItem = null;
            string key = GetMapKey(dvsUuid, portGroupKey);

            if (!string.IsNullOrEmpty(key)) {
                mPortGroupMapByKey.TryGetValue(key, out portgroupItem);
            }

            return portgroupItem == null ? null : portgroupItem.Name;
        }

        public PortGroupTopologyItem GetPortGroupTopologyItem(string guid)
        {
            PortGroupTopologyItem portgroupItem;

            // Dictionary lookups throw on a null key, so guid must not be null.
            mPortGroupMapByGuid.TryGetValue(guid, out portgroupItem);
            return portgroupItem;
        }

        /// <summary>
        /// Overwrites any existing entries for the same composite key and Guid. For example,
        /// storing portgroup key "pg-5" twice under uuid "u1" leaves one item at "[u1]-[pg-5]".
        /// </summary>
        public void Update(string dvsUuid, PortGroupTopologyItem item)
        {
            if (string.IsNullOrEmpty(dvsUuid) || item == null || string.IsNullOrEmpty(item.Key) || item.PortGroup == null) {
                return;
            }

            string key = GetMapKey(dvsUuid, item.Key);

            if (!string.IsNullOrEmpty(key)) {
                mPortGroupMapByKey[key] = item;
                mPortGroupMapByGuid[item.PortGroup.Guid] = item;
            }

            VpxDebug.Assert(mPortGroupMapByGuid.Count == mPortGroupMapByKey.Count, "Update - a mismatch in the port group maps was detected.");
        }

        /// <summary>
        /// The composite key is rebuilt from the stored item's Key rather than from the portgroup
        /// object, and both entries are removed together or not at all.
        /// </summary>
        public void Remove(string dvsUuid, DistributedVirtualPortgroup portgroup)
        {
            if (string.IsNullOrEmpty(dvsUuid) || portgroup == null) {
                return;
            }

            PortGroupTopologyItem portgroupItem;
            if (mPortGroupMapByGuid.TryGetValue(portgroup.Guid, out portgroupItem))
            {
                string key = GetMapKey(dvsUuid, portgroupItem.Key);

                if (!string.IsNullOrEmpty(key))
                {
                    mPortGroupMapByGuid.Remove(portgroup.Guid);
                    mPortGroupMapByKey.Remove(key);
                }
            }

            VpxDebug.Assert(mPortGroupMapByGuid.Count == mPortGroupMapByKey.Count, "Remove - a mismatch in the port group maps was detected.");
        }

        public void Clear()
        {
            mPortGroupMapByGuid.Clear();
            mPortGroupMapByKey.Clear();
        }

        private string GetMapKey(string dvsUuid, string portGroupKey)
        {
            string key = null;

            if (!string.IsNullOrEmpty(dvsUuid) && !string.IsNullOrEmpty(portGroupKey)) {
                // For example, uuid "u1" and key "pg-5" give "[u1]-[pg-5]"; the brackets keep the
                // two parts apart in the combined string.
                key = string.Format("[{0}]-[{1}]", dvsUuid, portGroupKey);
            }
            return key;
        }
    }

    /// <summary>
    /// The switch and its uuid as set by OnUpdates; DvsUuid stays null until a Uuid change arrives.
    /// </summary>
    public class DvsTopologyItem
    {
        public DistributedVirtualSwitch Dvs;
        public string DvsUuid;
    }

    /// <summary>
    /// One portgroup entry; Key and Name are filled from change values and may stay null if the
    /// collector never reports them.
    /// </summary>
    public class PortGroupTopologyItem
    {
        public DistributedVirtualSwitch Dvs;
        public DvsTopologyItem DvsItem;
        public DistributedVirtualPortgroup PortGroup;
        public string Key;
        public string Name;
    }
}
