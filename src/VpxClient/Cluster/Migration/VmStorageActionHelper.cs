/*
 * Fetches each live virtual machine's device list from the property collector without blocking,
 * then turns the disk keys in storage placement or migration actions into readable,
 * comma-separated disk labels. The constructor keeps only machines that the inventory topology
 * still reports. RetrieveVirtualDevices clears and refills the shared VM-to-devices map inside its
 * callback, and the handler signals that the map is ready. GetVirtualDisks and every label method
 * read only that map, so they return empty results until the callback has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VmomiSupport;
using QuabeVia;
using Vmomi;
using Vmomi.StorageDrs;
using Vmomi.Vm.Device;
using static Vmomi.Core.PropertyCollector;
using QuabeVia.Utils;

namespace VpxClient.Cluster.Migration
{
    public class VmStorageActionHelper
    {
        /// <summary>
        /// Set once by the constructor to the filtered list; it is never null.
        /// </summary>
        VirtualMachineArray mVirtualMachines;
        /// <summary>
        /// Filled only by the RetrieveContents callback; each value is the VM's
        /// config.hardware.device array.
        /// </summary>
        Dictionary<VirtualMachine, VirtualDeviceArray> mVmDeviceMap;

        public VmStorageActionHelper(VirtualMachineArray vms)
        {
            // A null input or a machine missing from topology leaves it out, so this can be an
            // empty array.
            mVirtualMachines = FilterLiveVirtualMachines(vms);

            mVmDeviceMap = new Dictionary<VirtualMachine, VirtualDeviceArray>();
        }

        private VirtualMachineArray FilterLiveVirtualMachines(VirtualMachineArray vms)
        {
            VirtualMachineArray liveVms = new VirtualMachineArray();

            if (vms != null)
            {
                foreach (VirtualMachine vm in vms)
                {
                    if(vm.Service.Inventory.Topology.Exists(vm))
                    {
                        liveVms.Append(vm);
                    }
                }
            }

            return liveVms;
        }

        public void RetrieveVirtualDevices(UpdatesManager updMgr, NotifyHandler<EventArgs> handler)
        {
            // The handler still fires on this early exit so callers waiting for completion carry
            // on; the map keeps its earlier contents.
            if(updMgr == null || mVirtualMachines == null || mVirtualMachines.Count == 0)
            {
                if(handler != null)
                {
                    handler(new EventArgs());
                }

                return;
            }
            // Cleared before the request so old devices are dropped; lookups made before the
            // callback runs find nothing.
            mVmDeviceMap.Clear();

            Vmomi.Core.PropertyCollector.FilterSpecArray fsa = mVirtualMachines.ToFilterSpecArray(
                VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device);
            updMgr.PropertyCollector.RetrieveContents(fsa,
                delegate(MethodInvocation mi)
                {
                    // On error the map stays empty and the handler below still runs.
                    if (mi.Error != null)
                    {
                        VpxDebug.Log.Trace(mi.Error);
                    }
                    else
                    {
                        ObjectContentArray ocf = mi.ReturnValue as ObjectContentArray;

                        if (ocf != null)
                        {
                            foreach (ObjectContent oc in ocf)
                            {
                                foreach (DynamicProperty dp in oc.PropSet)
                                {
                                    // Any property value that is not a device array is skipped.
                                    if (dp.Val is VirtualDeviceArray)
                                    {
                                        VirtualDeviceArray vda = (VirtualDeviceArray)dp.Val;
                                        // Dictionary.Add throws if the same VM key is already
                                        // present.
                                        mVmDeviceMap.Add((VirtualMachine)oc.Obj, vda);
                                    }
                                }
                            }
                        }
                    }
                    // Runs after the map is filled, whether or not the request failed.
                    if (handler != null)
                    {
                        handler(new EventArgs());
                    }
                });

            return;
        }

        public VirtualDiskArray GetVirtualDisks(VirtualMachine vm)
        {
            VirtualDiskArray virtualDisks = new VirtualDiskArray();
            // An unknown VM, or a call before retrieval finishes, yields an empty array.
            if(vm != null && mVmDeviceMap.ContainsKey(vm))
            {
                foreach (VirtualDevice vd in mVmDeviceMap[vm])
                {
                    if (vd is VirtualDisk)
                    {
                        virtualDisks.Append((VirtualDisk)vd);
                    }
                }
            }

            return virtualDisks;
        }

        /// <summary>
        /// Returns the label of the disk whose Key equals diskId, or an empty string when there is
        /// no match.
        /// </summary>
        public string GetVirtualDiskLabel(VirtualMachine vm, int diskId)
        {
            string label = string.Empty;
            VirtualDiskArray vda = GetVirtualDisks(vm);

            foreach (VirtualDisk vd in vda)
            {
                // A disk that matches but has null DeviceInfo is passed over, and the search goes
                // on.
                if(diskId == vd.Key 
                    && vd.DeviceInfo != null)
                {
                    label = vd.DeviceInfo.Label;
                    break;
                }
            }

            return label;
        }

        public string GetVirtualDiskLabels(StoragePlacementAction action)
        {
            if (action != null && action.Vm != null && action.RelocateSpec != null)
            {
                return GetVirtualDiskLabels(action.Vm, GetDiskKeysFrom(action.RelocateSpec));
            }

            return string.Empty; 
        }

        public string GetVirtualDiskLabels(StorageMigrationAction action)
        {
            if (action != null && action.Vm != null && action.RelocateSpec != null)
            {
                return GetVirtualDiskLabels(action.Vm, GetDiskKeysFrom(action.RelocateSpec));
            }

            return string.Empty;
        }

        /// <summary>
        /// For keys [2000, 2001, 2002] with labels "Hard disk 1", none and "Hard disk 3", the
        /// result is "Hard disk 1, Hard disk 3".
        /// </summary>
        string GetVirtualDiskLabels(VirtualMachine vm, IntArray keys)
        {
            if (vm == null || keys == null || keys.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder labels = new StringBuilder();
            // The first label goes in with no separator, and each later non-empty label gets a ",
            // " in front of it.
            string label = GetVirtualDiskLabel(vm, keys[0]);
            if (!string.IsNullOrEmpty(label))
            {
                labels.Append(label);
            }
            for (int i = 1; i < keys.Count; i++)
            {
                label = GetVirtualDiskLabel(vm, keys[i]);
                if (!string.IsNullOrEmpty(label))
                {
                    labels.Append(string.Format(", {0}", label));
                }
            }
            return labels.ToString();
        }

        /// <summary>
        /// Copies each locator's DiskId in order; a null spec or Disk list gives an empty array, so
        /// the labels come back empty.
        /// </summary>
        IntArray GetDiskKeysFrom(Vmomi.Vm.RelocateSpec spec)
        {
            IntArray disks = new IntArray();

            if (spec != null && spec.Disk != null)
            {
                foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskId in spec.Disk)
                {
                    disks.Append(diskId.DiskId);
                }
            }

            return disks;
        }
    }
}
