using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using QuabeVia.Utils;


using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.HostProfile;
using VpxClient.StoragePod;
using VpxClient.VMConfig;
using VpxClient.VMMigration;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientGraphics;

using Task = Vmomi.Task;

namespace VpxClient.Common
{
    public partial class UiCommands
    {
        #region VirtualMachine
        public partial class VirtualMachine
        {
            /// <summary>
            /// Shows a warning before turning fault tolerance off and, on Yes, asks the server to
            /// turn it off. For a VM in a cluster, the warning text is chosen asynchronously:
            /// ProcessFtAction calls back with a MethodInvocation, and the dialog appears only
            /// inside that callback. Nothing is shown until the callback runs. Outside a cluster,
            /// the plain warning is shown at once.
            /// </summary>
            public static void TurnFaultToleranceOff(Vmomi.VirtualMachine vm)
            {
                if (vm == null)
                    return;

                // Returns silently, with no dialog, when the check rejects the VM.
                if (!VerifyManagedEntityOperation(vm))
                    return;

                // DRS Warning
                ClusterComputeResource cluster = Util.Helper.GetClusterFor(vm);
                // A null cluster means the VM is not clustered, so the slower lookup that picks
                // the DRS text is skipped.
                if (cluster != null)
                {
                    ProcessFtAction(vm, cluster,
                                    delegate(QuabeVia.MethodInvocation methodInvoke)
                                    {
                                        // When the invocation failed, the exception dialog is the
                                        // only outcome: no confirmation is shown and fault
                                        // tolerance stays on.
                                        if (methodInvoke.Error != null)
                                        {
                                            Dialogs.ShowException(methodInvoke.Error);
                                        }
                                        else
                                        {
                                            // The return value is read as an ObjectContentArray;
                                            // IsDrsEnabled and IsEvcEnabled both inspect this same
                                            // value to choose the text.
                                            ObjectContentArray returlValue = methodInvoke.ReturnValue as ObjectContentArray;

                                            String warningMessage = Resource.GetString("Common.UiCommands.TurnOffWarning");
                                            // The stronger DRS warning is used only when
                                            // IsDrsEnabled is true and IsEvcEnabled is false; any
                                            // other combination keeps the plain turn-off warning
                                            // chosen above.
                                            if (IsDrsEnabled(returlValue) && IsEvcEnabled(returlValue) == false)
                                            {
                                                warningMessage = Resource.GetString("Common.UiCommands.DRSTurnOffWarning");
                                            }

                                            TurnOffFT(vm, warningMessage);
                                        }
                                    });
                }
                else
                {
                    TurnOffFT(vm, Resource.GetString("Common.UiCommands.TurnOffWarning"));
                }
            }

            private static void TurnOffFT(Vmomi.VirtualMachine vm, string warningMessage)
            {
                // Button2 is the default, so pressing Enter answers No and leaves fault tolerance
                // on.
                DialogResult result = Dialogs.ShowWarning(warningMessage, Resource.GetString("Common.UiCommands.TurnOffTitle"),
                                                          MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    // The task handle goes to OnTaskCreated; any answer other than Yes skips this
                    // call entirely.
                    vm.TurnOffFaultTolerance(OnTaskCreated);
                }
            }

            /// <summary>
            /// Terminates the secondary VM of a fault tolerant pair. The request is made on the
            /// primary VM, with the secondary passed as the argument. A null VM, or a VM for which
            /// GetSecondaryVm finds no secondary, produces no call and no message.
            /// </summary>
            public static void TestFaultToleranceRestartSecondary(Vmomi.VirtualMachine vm)
            {
                if (vm != null)
                {
                    Vmomi.VirtualMachine secondaryVM = VpxClientCommon.Util.VmHelper.GetSecondaryVm(vm);

                    if (secondaryVM != null)
                    {
                        vm.TerminateFaultTolerantVM(secondaryVM, OnTaskCreated);
                    }
                }
            }

        #endregion
        }


            #region StorageDrs

        #region Public_methods

        public partial class StorageDrs
        {
            /// <summary>
            /// Create StoragePlacementSpec for the operation: edit VM
            /// </summary>
            public static Vmomi.StorageDrs.StoragePlacementSpec BuildRecommendationSpecForEditVm(Vmomi.Vm.ConfigSpec configSpec,
                                                                                                Vmomi.VirtualMachine vm,
                                                                                                List<IStoragePodConfigImpl> podEditors)
            {
                // configSpec must be non-null, because its DeviceChange is read on the next
                // statement.
                VpxDebug.Assert(configSpec != null);

                // Only virtual disks whose ClientTag names a storage pod or an
                // SDRS-manually-disabled datastore end up in this map; other device changes are
                // ignored.
                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = GetVirtualDisksLocatedOnStoragePod(configSpec.DeviceChange);

                // No VM home storage is passed, so an edit goes to recommendation only when at
                // least one changed disk targets a pod or a datastore with a parent.
                if (NeedToRecommendDatastores(null, podToDiskLocatorsMap))
                {
                    // Reconfigure placements carry the VM itself and no folder, host or pool; pod
                    // editors can add rule changes for the pods the disks touch.
                    Vmomi.StorageDrs.StoragePlacementSpec spec = BuildStoragePlacementSpec(Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.reconfigure,
                                                                    vm, null, null,
                                                                    null, null, podToDiskLocatorsMap,
                                                                    podEditors);
                    // The config spec is attached only after the pod selection is built, so the
                    // request carries both the device changes and the per-pod disk groups.
                    spec.ConfigSpec = configSpec;

                    return spec;
                }

                // Null means no storage pod is involved in this edit.
                return null;
            }

            /// <summary>
            /// Create StoragePlacementSpec for the operation: new VM
            /// </summary>
            public static Vmomi.StorageDrs.StoragePlacementSpec BuildRecommendationSpecForCreateVm(Vmomi.Vm.ConfigSpec configSpec,
                                                                                                   Vmomi.Folder folder,
                                                                                                   Vmomi.HostSystem host,
                                                                                                   Vmomi.ResourcePool pool,
                                                                                                   StorageSummaryInfo vmStorageInfo,
                                                                                                   List<IStoragePodConfigImpl> podEditors)
            {
                // configSpec must be non-null, because its DeviceChange is read next.
                VpxDebug.Assert(configSpec != null);

                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = GetVirtualDisksLocatedOnStoragePod(configSpec.DeviceChange);

                // If placing the VM in a datastore cluster, or disk(s)... and (vm.Homeworks...), then we need to recommend datastore(s).
                if (NeedToRecommendDatastores(vmStorageInfo, podToDiskLocatorsMap))
                {
                    // Create placements carry no VM yet; folder, host and pool locate the new VM,
                    // and BuildStoragePlacementSpec drops the folder when the pool belongs to a
                    // vApp.
                    Vmomi.StorageDrs.StoragePlacementSpec spec = BuildStoragePlacementSpec(Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.create, null, folder, host, pool,
                                                                    vmStorageInfo, podToDiskLocatorsMap,
                                                                    podEditors);

                    // This runs only on the recommendation path and changes configSpec in place,
                    // so the caller's spec object holds the filled-in RDM file names afterwards.
                    FixRdmFilePaths(configSpec);

                    // Backing file path problem solved, Set ConfigSpec
                    spec.ConfigSpec = configSpec;

                    // The spec is never null here: NeedToRecommendDatastores was true, which
                    // BuildStoragePlacementSpec's null return cannot coincide with.
                    return spec;
                }

                // Null means neither the VM home nor any new disk is in a storage pod.
                return null;
            }

            /// <summary>
            /// Fix RDM file path problem.
            /// </summary>
            private static void FixRdmFilePaths(Vmomi.Vm.ConfigSpec spec)
            {
                // Files.VmPathName is the only source for a name, so the method does nothing
                // without Files, without device changes, or without a spec.
                if (spec == null || spec.DeviceChange == null || spec.Files == null)
                {
                    return;
                }

                foreach (Vmomi.Vm.Device.VirtualDeviceSpec subSpec in spec.DeviceChange)
                {
                    // Only virtual disks with an RDM backing of type RawDiskMappingVer1BackingInfo
                    // are touched; other backings and devices pass through unchanged.
                    if (subSpec.Device is Vmomi.Vm.Device.VirtualDisk)
                    {
                        Vmomi.Vm.Device.VirtualDisk virtualDisk = (Vmomi.Vm.Device.VirtualDisk)subSpec.Device;

                        if (virtualDisk.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo)
                        {
                            Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo backingInfo = (Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo)virtualDisk.Backing;

                            // Existing names are kept. Example: with VmPathName "[ds1]
                            // web/web.vmx", an empty RDM file name becomes "[ds1]".
                            if (string.IsNullOrEmpty(backingInfo.FileName))
                            {
                                // The file path for RDM disk has no effect in SDRS, so any valid file path can be used.
                                // Using a file path that could help VC Server to figure out the datastore that the disk located on.
                                backingInfo.FileName = GetDatastoreFullName(spec.Files.VmPathName);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the first bracketed token of a datastore path, brackets included, or
            /// string.Empty for a null or empty path. The pattern allows only word characters and
            /// hyphens between the brackets, so "[ds-01] a/b.vmdk" gives "[ds-01]". A name with a
            /// space or a dot inside the brackets does not match, and Match.Value of a failed match
            /// is empty.
            /// </summary>
            public static string GetDatastoreFullName(string path)
            {
                string dsFullName = string.Empty;

                if (!string.IsNullOrEmpty(path))
                {
                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"\[[\w-]*\]");
                    System.Text.RegularExpressions.Match mat = r.Match(path);

                    dsFullName = mat.Value;
                }

                return dsFullName;
            }

            /// <summary>
            /// Create StoragePlacementSpec for the operation: Clone VM or Deploy VM
            /// </summary>
            public static Vmomi.StorageDrs.StoragePlacementSpec BuildRecommendationSpecForCloneOrDeployVm(Vmomi.Vm.CloneSpec cloneSpec,
                                                                                                           Vmomi.VirtualMachine vm,
                                                                                                           string vmName,
                                                                                                           Vmomi.Folder folder,
                                                                                                           Vmomi.HostSystem host,
                                                                                                           Vmomi.ResourcePool pool,
                                                                                                           StorageSummaryInfo vmStorageInfo,
                                                                                                           DiskFileLocatorArray diskFileLocators,
                                                                                                           List<IStoragePodConfigImpl> podEditors)
            {
                // cloneSpec is read below for both Config and Location, so it must be set.
                VpxDebug.Assert(cloneSpec != null);
                // The caller's disk file locators form the base map; disks from the clone spec's
                // own device changes are merged into it next.
                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = GetVirtualDisksLocatedOnStoragePod(diskFileLocators);

                // EsxAgent create a partial configSpec whose VM home is in a StoragePod, but its disks aren't always in this StoragePod.
                // So a clone spec's configSpec could include some disks located on datastores in other StoragePod,
                if (cloneSpec.Config != null) // calls are deployVirtualMachine(), cloneVirtualMachine()
                {
                    // The device-change overload produces the same key and value types, so both
                    // maps can be merged key by key.
                    Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMapFromConfigSpec
                        = GetVirtualDisksLocatedOnStoragePod(cloneSpec.Config.DeviceChange);

                    if (podToDiskLocatorsMapFromConfigSpec != null && podToDiskLocatorsMapFromConfigSpec.Count > 0)
                    {
                        // When the locator list gave nothing (null or empty), the config spec map
                        // simply takes its place.
                        if (podToDiskLocatorsMap == null || podToDiskLocatorsMap.Count == 0)
                        {
                            podToDiskLocatorsMap = podToDiskLocatorsMapFromConfigSpec;
                        }
                        else
                        {
                            // Merges by key: a StorageSummaryInfo key that is already present
                            // keeps its array and gains only locators the array does not already
                            // contain, while a new key is copied over with its array. Example: a
                            // base of {P: [2000]} and a config of {P: [2001], Q: [2002]} give {P:
                            // [2000, 2001], Q: [2002]}.
                            foreach (KeyValuePair<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> kvPair in podToDiskLocatorsMapFromConfigSpec)
                            {
                                StorageSummaryInfo candidateForMerge = kvPair.Key;
                                // Key matching depends on StorageSummaryInfo equality, not on
                                // entity ids.
                                if (podToDiskLocatorsMap.ContainsKey(candidateForMerge))
                                {
                                    Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray diskLocatorsInOldMap = podToDiskLocatorsMap[candidateForMerge];
                                    Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray diskLocatorsInNewMap = podToDiskLocatorsMapFromConfigSpec[candidateForMerge];
                                    foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator newLocator in diskLocatorsInNewMap)
                                    {
                                        if (!diskLocatorsInOldMap.Contains(newLocator))
                                        {
                                            diskLocatorsInOldMap.Append(newLocator);
                                        }
                                    }

                                    // The array was extended in place; assigning it back leaves
                                    // the entry pointing at that same array.
                                    podToDiskLocatorsMap[candidateForMerge] = diskLocatorsInOldMap;
                                }
                                else
                                {
                                    podToDiskLocatorsMap[candidateForMerge] = kvPair.Value;
                                }
                            }
                        }
                    }
                }

                // If placing the Template to a VM in a datastore cluster, or disk(s)... and (vm.Homeworks...), then we need to recommend datastore(s).
                if (NeedToRecommendDatastores(vmStorageInfo, podToDiskLocatorsMap))
                {
                    // Clone placements carry the source VM plus the chosen folder, host and pool;
                    // because needToChangeRule is false for clone, rule edits from pod editors are
                    // built without a VM.
                    Vmomi.StorageDrs.StoragePlacementSpec spec = BuildStoragePlacementSpec(Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.clone, vm, folder, host, pool,
                                                                    vmStorageInfo, podToDiskLocatorsMap,
                                                                    podEditors);
                    // cloneSpec.Location must already exist; its host and pool are overwritten
                    // with the values chosen for this placement.
                    cloneSpec.Location.Pool = pool;
                    cloneSpec.Location.Host = host;

                    // VM name and VM inventory location don't make sense when recommend/apply SDRS's clone VM result.
                    // UI will dedicate to create a VM in the specific host/datastore.
                    spec.CloneName = vmName;
                    // CloneName and CloneSpec together describe the new VM; the folder stays on
                    // the placement spec itself.
                    spec.CloneSpec = cloneSpec;

                    return spec;
                }

                // Null means neither the target home nor any disk involves a storage pod.
                return null;
            }

            /// <summary>
            /// Create StoragePlacementSpec for the operation: migrate VM
            /// </summary>
            public static Vmomi.StorageDrs.StoragePlacementSpec BuildRecommendationSpecForMigrateVm(Vmomi.Vm.ConfigSpec configSpec,
                                                                                                    Vmomi.VirtualMachine vm,
                                                                                                    Vmomi.VirtualMachine.MovePriority movePriority,
                                                                                                    Vmomi.ResourcePool resourcePool,
                                                                                                    Vmomi.HostSystem hostSystem,
                                                                                                    StorageSummaryInfo vmStorageInfo,
                                                                                                    DiskFileLocatorArray diskLocators,
                                                                                                    Vmomi.Datastore currentDatastore)
            {
                // vm is placed on the placement spec for the relocate, so it must be set.
                VpxDebug.Assert(vm != null);

                // Only the caller-supplied locators are mapped; configSpec is not scanned for
                // disks in a migration.
                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = GetVirtualDisksLocatedOnStoragePod(diskLocators);

                // If placing the Template to a VM in a datastore cluster, or disk(s)... and (vm.Homeworks...), then we need to recommend datastore(s).
                if (NeedToRecommendDatastores(vmStorageInfo, podToDiskLocatorsMap))
                {
                    // No folder, host, pool or pod editors are passed, so no rule edits are added;
                    // host and pool travel in the relocate spec instead.
                    Vmomi.StorageDrs.StoragePlacementSpec spec = BuildStoragePlacementSpec(Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.relocate, vm, null, null, null,
                                                                    vmStorageInfo, podToDiskLocatorsMap,
                                                                    null);
                    spec.ConfigSpec = configSpec;
                    // The move priority rides on the placement spec along with the config spec.
                    spec.Priority = movePriority;

                    // A new RelocateSpec is built on every call, carrying the destination host and
                    // pool.
                    spec.RelocateSpec = new Vmomi.Vm.RelocateSpec();
                    spec.RelocateSpec.Host = hostSystem;
                    spec.RelocateSpec.Pool = resourcePool;

                    // A datastore target is copied into the relocate spec; when vmStorageInfo is a
                    // pod, the 'as' cast yields null and no datastore is set.
                    if (vmStorageInfo != null)
                    {
                        spec.RelocateSpec.Datastore = vmStorageInfo.Entity as Vmomi.Datastore;
                    }

                    return spec;
                }

                // Null means no pod is involved in the migration.
                return null;
            }

            #endregion Public_methods

            #region Private_methods

            /// <summary>
            /// Judge whether recommend one datastore.
            /// We will recommend only when there's at least one datastore in the pod.
            /// For create/deploy/clone operation, also VM's home folder should be placed in the same data store.
            /// </summary>
            private static bool NeedToRecommendDatastores(StorageSummaryInfo vmStoragPod,
                                                          Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap)
            {
                // Returns true when any key of the disk map, or the VM home storage, is a storage
                // pod or has a parent. Example: one disk on a datastore with no parent and a home
                // on a plain datastore give false, while a home on a storage pod with no disks
                // gives true. A null or empty map and a null home both count as no pod.
                bool needToRecommend = false;

                if (podToDiskLocatorsMap != null && podToDiskLocatorsMap.Count > 0)
                {
                    foreach (StorageSummaryInfo info in podToDiskLocatorsMap.Keys)
                    {
                        // Stops at the first qualifying key, because one pod-related disk is
                        // enough.
                        if ((info.Entity is Vmomi.StoragePod) || (info.Parent != null))
                        {
                            needToRecommend = true;

                            break;
                        }
                    }
                }

                // The OR-assignment keeps an earlier true while still letting the home storage
                // alone make the answer true.
                needToRecommend |= (vmStoragPod != null) && ((vmStoragPod.Entity is Vmomi.StoragePod) || (vmStoragPod.Parent != null));

                return needToRecommend;
            }

            /// <summary>
            /// Build StoragePlacementSpec.
            /// </summary>
            private static Vmomi.StorageDrs.StoragePlacementSpec BuildStoragePlacementSpec(Vmomi.StorageDrs.StoragePlacementSpec.PlacementType type,
                                                                  Vmomi.VirtualMachine vm,
                                                                  Vmomi.Folder folder,
                                                                  Vmomi.HostSystem host,
                                                                  Vmomi.ResourcePool pool,
                                                                  StorageSummaryInfo vmStorageInfo,
                                                                  Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podDiskLocatorsMap,
                                                                  List<IStoragePodConfigImpl> podEditors)
            {
                // PodSelectionSpec and its InitialVmConfig are written below without null checks,
                // so the new instance must provide both.
                Vmomi.StorageDrs.StoragePlacementSpec storagePlacementSpec = Vmomi.StorageDrs.StoragePlacementSpec.NewInstance();
                storagePlacementSpec.Folder = folder;
                storagePlacementSpec.Vm = vm;

                // If the VM is in a pod, set the current pod of the VM
                if (vmStorageInfo != null)
                {
                    // A home on a pod sets that pod directly, and a home on an
                    // SDRS-manually-disabled datastore sets its parent, cast to StoragePod. Any
                    // other home leaves the pod selection's pod unset.
                    if (vmStorageInfo.Entity is Vmomi.StoragePod)
                    {
                        storagePlacementSpec.PodSelectionSpec.StoragePod = (Vmomi.StoragePod)vmStorageInfo.Entity;
                    }
                    else if (vmStorageInfo.IsSdrsManuallyDisabled())
                    {
                        storagePlacementSpec.PodSelectionSpec.StoragePod = (Vmomi.StoragePod)vmStorageInfo.Parent;
                    }
                }

                // Decides whether editor rule changes are bound to the VM: it stays true for
                // reconfigure and relocate and is cleared for create and clone.
                bool needToChangeRule = true;

                // The placement type is sent in its string form through StringifyEnum.
                storagePlacementSpec.Type = ConfigHelpers.StringifyEnum(type);
                if (type == Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.create)
                {
                    // Only create sends host and pool on the placement spec itself; the other
                    // types carry them elsewhere or not at all.
                    storagePlacementSpec.Host = host;
                    storagePlacementSpec.ResourcePool = pool;

                    needToChangeRule = false;

                    // If the new VM will be created in a Vapp, we don't put it to placementSpec's folder.
                    // Because SDRS need to look the new VM as a resouce group (aka vApp) rather than
                    //  as an entity when it's creating.
                    if (Voe.VAppTools.IsInVApp(pool))
                    {
                        storagePlacementSpec.Folder = null;
                    }
                }
                else if (type == Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.clone)
                {
                    needToChangeRule = false;
                }

                // Collects the ids of pods touched by the disks: the pod itself for pod keys, or
                // the parent pod for datastore keys that have one. Editors whose pod is outside
                // this set are ignored below.
                Set<string> podsRelatedToCurrentPlacement = new Set<string>();
                if (podDiskLocatorsMap != null)
                {
                    foreach (StorageSummaryInfo info in podDiskLocatorsMap.Keys)
                    {
                        if (info.Entity is Vmomi.StoragePod)
                        {
                            podsRelatedToCurrentPlacement.Add(((Vmomi.StoragePod)info.Entity).Id);
                        }
                        else if (info.Entity is Vmomi.Datastore && info.Parent != null)
                        {
                            // A datastore's parent must be a pod here, because the next line casts
                            // it.
                            VpxDebug.Assert(info.Parent is Vmomi.StoragePod);
                            podsRelatedToCurrentPlacement.Add(((Vmomi.StoragePod)info.Parent).Id);
                        }
                    }
                }

                // Holds one VmPodConfig per pod id, shared by the editor pass and the disk pass,
                // so disks for a pod an editor already covered extend that entry instead of adding
                // a second one.
                Dictionary<string, Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig> storagePodIdVmPodConfigMap
                    = new Dictionary<string, Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig>();

                // Any new or edited rules associated to the StoragePod selected in current distribution are processed first
                if (podEditors != null)
                {
                    foreach (IStoragePodConfigImpl editor in podEditors)
                    {
                        // An editor contributes only when it has new or edited rules and its pod
                        // is touched by a disk; its entry goes in first so the disk pass builds on
                        // it.
                        if ((editor.HaveNewOrEditedRules()) && (podsRelatedToCurrentPlacement.Contains(editor.StoragePod.Id)))
                        {
                            Vmomi.VirtualMachine vmForPodEditor = needToChangeRule ? vm : null;
                            Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig vmPodConfig
                                = GetVmPodConfigFromPodEditor(podDiskLocatorsMap, editor, vmForPodEditor);
                            // Dictionary.Add throws if two contributing editors name the same pod.
                            storagePodIdVmPodConfigMap.Add(vmPodConfig.StoragePod.Id, vmPodConfig);

                            storagePlacementSpec.PodSelectionSpec.InitialVmConfig.Append(vmPodConfig);
                        }
                    }
                }

                // loop through disk infos to build a list of storage pods to be added to the podSelectionSpec
                if (podDiskLocatorsMap != null)
                {
                    foreach (StorageSummaryInfo info in podDiskLocatorsMap.Keys)
                    {
                        // This is null when the key is neither a pod nor a datastore.
                        Vmomi.StoragePod podFromDiskInfo = GetStoragePodFromSummaryInfo(info);

                        // If there is already podconfig record for the podFromDiskInfo, simply append the disk locators
                        if (podFromDiskInfo != null && storagePodIdVmPodConfigMap.ContainsKey(podFromDiskInfo.Id))
                        {
                            // If a key for this pod is an SDRS-manually-disabled datastore, the
                            // whole entry is disabled, and for clones its VM reference is cleared
                            // as well.
                            if (info.IsSdrsManuallyDisabled())
                            {
                                storagePodIdVmPodConfigMap[podFromDiskInfo.Id].VmConfig.Enabled = false;

                                if (type == Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.clone)
                                {
                                    storagePodIdVmPodConfigMap[podFromDiskInfo.Id].VmConfig.Vm = null;
                                }
                            }

                            // AddDiskLocatorToVmPodConfig skips disk ids already present, so disks
                            // gathered in the editor pass are not doubled.
                            foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator in podDiskLocatorsMap[info])
                            {
                                AddDiskLocatorToVmPodConfig(diskLocator, storagePodIdVmPodConfigMap[podFromDiskInfo.Id]);
                            }

                            // ClientTag serves as a conflict flag and is set true below for clone
                            // or relocate when a disabled datastore is one of several keys; a null
                            // tag reads as not true. Example: in a clone with keys A and B, both
                            // SDRS-disabled datastores in pod P, A creates P's entry with
                            // ClientTag true because there are 2 keys, and B then finds that entry
                            // here and turns IntraVmAffinity off.
                            if ((bool?)storagePodIdVmPodConfigMap[podFromDiskInfo.Id].VmConfig.ClientTag == true)
                            {
                                // has conflict disks, don't add intra rules.
                                storagePodIdVmPodConfigMap[podFromDiskInfo.Id].VmConfig.IntraVmAffinity = false;
                            }
                        }
                        else
                        {
                            // A new entry for a pod not seen yet reuses the map's own locator
                            // array for its disks.
                            Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig vmPodConfigFromDiskInfo = Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig.NewInstance();
                            vmPodConfigFromDiskInfo.Disk = podDiskLocatorsMap[info];
                            vmPodConfigFromDiskInfo.StoragePod = podFromDiskInfo;

                            // Handle the disks that located on such a datastore
                            // whose SDRS is manually disabled scenario.
                            // We need to create an 'disabled'
                            // group config info for the disks on that datastore.
                            if (info.IsSdrsManuallyDisabled())
                            {
                                // Disks on a manually disabled datastore get a disabled VmConfig;
                                // ClientTag starts at false, so the conflict check above reads
                                // false unless it is set below.
                                vmPodConfigFromDiskInfo.VmConfig = new Vmomi.StorageDrs.VmConfigInfo();
                                vmPodConfigFromDiskInfo.VmConfig.ClientTag = false;
                                vmPodConfigFromDiskInfo.VmConfig.Enabled = false;

                                // In Configure/VmMigrate, need VM be *disabled*.
                                if (type != Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.clone && type != Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.relocate)
                                {
                                    // Create and reconfigure name the VM in the entry; for create
                                    // this is null, since create placements carry no VM.
                                    vmPodConfigFromDiskInfo.VmConfig.Vm = vm;
                                }
                                else
                                {
                                    // Detect whether there are conflict disks in CreateVm/CloneOrDeploy,
                                    // if yes, disable intra rules for this VM
                                    if (podDiskLocatorsMap.Keys.Count > 1)
                                    {
                                        vmPodConfigFromDiskInfo.VmConfig.ClientTag = true;
                                    }
                                    else if (vmStorageInfo != null
                                        && vmStorageInfo.Entity != info.Entity
                                        && GetStoragePodFromSummaryInfo(vmStorageInfo) == podFromDiskInfo)
                                    {
                                        // With a single key whose pod also holds the VM home, but
                                        // on a different entity, intra-VM affinity is turned off
                                        // for this entry.
                                        vmPodConfigFromDiskInfo.VmConfig.IntraVmAffinity = false;
                                    }

                                    // Relocate names the VM here, while clone leaves Vm unset.
                                    if (type == Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.relocate)
                                    {
                                        vmPodConfigFromDiskInfo.VmConfig.Vm = vm;
                                    }
                                }
                            }

                            // Recording the entry by pod id makes later keys of the same pod take
                            // the merge branch above.
                            storagePodIdVmPodConfigMap.Add(vmPodConfigFromDiskInfo.StoragePod.Id, vmPodConfigFromDiskInfo);

                            storagePlacementSpec.PodSelectionSpec.InitialVmConfig.Append(vmPodConfigFromDiskInfo);
                        }
                    }
                }

                // We need to add the VM's home location (if applied) into
                // storagePlacementSpec's PodSelectionSpec/InitialVmConfig.
                if (vmStorageInfo != null && vmStorageInfo.IsSdrsManuallyDisabled())
                {
                    // When the home datastore has SDRS manually disabled, an extra disabled entry
                    // is added for the home pod, which is the datastore's parent set at the top of
                    // this method.
                    Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig newSpec
                        = Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig.NewInstance();

                    // If the home pod already has an entry, its VmConfig is taken through
                    // ValueClone as the starting point; otherwise a fresh VmConfigInfo is used.
                    if (storagePodIdVmPodConfigMap.ContainsKey(storagePlacementSpec.PodSelectionSpec.StoragePod.Id))
                    {
                        Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig podConfigFromPodEditor =
                            storagePodIdVmPodConfigMap[storagePlacementSpec.PodSelectionSpec.StoragePod.Id];

                        if (podConfigFromPodEditor.VmConfig != null)
                            newSpec.VmConfig = (Vmomi.StorageDrs.VmConfigInfo)podConfigFromPodEditor.VmConfig.ValueClone();
                        else
                            newSpec.VmConfig = new Vmomi.StorageDrs.VmConfigInfo();
                    }
                    else
                        newSpec.VmConfig = new Vmomi.StorageDrs.VmConfigInfo();

                    newSpec.StoragePod = storagePlacementSpec.PodSelectionSpec.StoragePod;
                    newSpec.VmConfig.Enabled = false;

                    // Clone leaves Vm unset, matching the clone handling in the disk pass.
                    if (type != Vmomi.StorageDrs.StoragePlacementSpec.PlacementType.clone)
                        newSpec.VmConfig.Vm = vm;

                    // This entry is appended even when the home pod already has one from the
                    // editor or disk pass.
                    storagePlacementSpec.PodSelectionSpec.InitialVmConfig.Append(newSpec);
                }

                // In some cases, podDiskLocatorsMap could be null, e.g. VM has no disks and is not in a new StoragePod,
                // regardless VM home is in an SD-disabled StoragePod.
                // Operations may be Clone, DeployVm, Register and Reconfigure.
                // In these cases, we don't need to recommend host+datastore.
                if (podDiskLocatorsMap == null || podDiskLocatorsMap.Count == 0)
                {
                    // Null is returned only when there are no disks, no home storage and no pod
                    // entries. The BuildRecommendationSpecFor callers never get here, because
                    // NeedToRecommendDatastores being true means the map is non-empty or the home
                    // storage is set.
                    if (vmStorageInfo == null
                        && storagePodIdVmPodConfigMap.Count == 0) // VM is not in a StoragePod
                    {
                        return null;
                    }
                }

                // Done with building and return the storagePlacementSpec
                return storagePlacementSpec;
            }

            /// <summary>
            /// Appends a locator to a pod entry unless one with the same DiskId is already there.
            /// Example: for an entry holding disks 2000 and 2001, adding 2001 changes nothing and
            /// adding 2002 makes three. podConfig.Disk must be non-null.
            /// </summary>
            private static void AddDiskLocatorToVmPodConfig(Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator,
                                                            Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig podConfig)
            {
                foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator locator in podConfig.Disk)
                {
                    if (locator.DiskId == diskLocator.DiskId)
                    {
                        return;
                    }
                }
                podConfig.Disk.Append(diskLocator);
            }

            /// <summary>
            /// Builds the VmPodConfig for a pod editor. It gathers locators from every map key
            /// whose pod equals the editor's pod into a newly built array. It copies the Info of
            /// each inter-VM rule spec from the editor's rule editor, and it takes the VmConfig the
            /// rule editor returns for the given VM, which is null for create and clone.
            /// </summary>
            private static Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig
                GetVmPodConfigFromPodEditor(Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podDiskLocatorsMap,
                                            IStoragePodConfigImpl podEditor, Vmomi.VirtualMachine vm)
            {
                Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray diskLocators = new Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray();
                if (podDiskLocatorsMap != null)
                {
                    foreach (StorageSummaryInfo info in podDiskLocatorsMap.Keys)
                    {
                        Vmomi.StoragePod podFromFileInfo = GetStoragePodFromSummaryInfo(info);
                        // Pods are compared with StoragePod.Equals, and keys with no pod are
                        // skipped.
                        if (podFromFileInfo != null && podEditor.StoragePod.Equals(podFromFileInfo))
                        {
                            foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator in podDiskLocatorsMap[info])
                            {
                                diskLocators.Append(diskLocator);
                            }
                        }
                    }
                }

                // Create the vmPodConfigSpec object
                Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig vmPodConfigSpec
                    = Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig.NewInstance();
                vmPodConfigSpec.StoragePod = podEditor.StoragePod;
                vmPodConfigSpec.Disk = diskLocators;

                // Build InterVmRules config
                Vmomi.Cluster.RuleSpecArray interVmRulesSpec = podEditor.StorageRuleEditor.BuildInterVmReconfigureSpec();
                // InterVmRule stays unset, rather than becoming an empty array, when the editor
                // has no inter-VM rule specs.
                if (interVmRulesSpec.Count > 0)
                {
                    vmPodConfigSpec.InterVmRule = new Vmomi.Cluster.RuleInfoArray();
                    foreach (Vmomi.Cluster.RuleSpec spec in interVmRulesSpec)
                    {
                        vmPodConfigSpec.InterVmRule.Append(spec.Info);
                    }
                }

                // Build VmRules config
                Vmomi.StorageDrs.VmConfigInfo vmConfigInfo = podEditor.StorageRuleEditor.GetVmConfigInfoForReconfigure(vm);
                vmPodConfigSpec.VmConfig = vmConfigInfo;

                return vmPodConfigSpec;
            }

            /// <summary>
            /// Maps a storage key to its pod: a pod key returns itself, a datastore key returns its
            /// parent cast to StoragePod (null when there is no parent), and any other entity gives
            /// null.
            /// </summary>
            private static Vmomi.StoragePod GetStoragePodFromSummaryInfo(StorageSummaryInfo info)
            {
                Vmomi.StoragePod pod = null;
                if (info.Entity is Vmomi.StoragePod)
                {
                    pod = (Vmomi.StoragePod)info.Entity;
                }
                else if (info.Entity is Vmomi.Datastore)
                {
                    pod = (Vmomi.StoragePod)info.Parent;
                }
                return pod;
            }
            /// <summary>
            /// Get Disk backing info.
            /// If SDRS is enabled but can't determine the datastore, position parent to StoragePod.
            /// </summary>
            public static Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> GetVirtualDisksLocatedOnStoragePod(Vmomi.Vm.Device.VirtualDeviceSpecArray deviceSpecArray)
            {
                // Null device changes give a null map; otherwise the map may still be empty when
                // no disk targets a pod or an SDRS-manually-disabled datastore.
                // NeedToRecommendDatastores treats the two cases alike.
                if (deviceSpecArray == null)
                {
                    return null;
                }

                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = new Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray>();
                // Maps each entity id to the first key object used for it, so later disks on the
                // same storage land under that exact key.
                Dictionary<string, StorageSummaryInfo> storagePodIdStorageSummaryInfoMap = new Dictionary<string, StorageSummaryInfo>();

                foreach (Vmomi.Vm.Device.VirtualDeviceSpec deviceSpec in deviceSpecArray)
                {
                    if (deviceSpec.Device is Vmomi.Vm.Device.VirtualDisk)
                    {
                        // A DeviceTagObject tag supplies the destination of a disk move, and a
                        // bare StorageSummaryInfo tag serves for new or cloned disks; with any
                        // other tag, the disk is left out.
                        DeviceTagObject deviceTab = deviceSpec.ClientTag as DeviceTagObject;

                        StorageSummaryInfo diskStorage = null;
                        if (deviceTab != null)
                        {
                            // Disk migration
                            diskStorage = deviceTab.destinationStorage;
                        }
                        else if (deviceSpec.ClientTag is StorageSummaryInfo)
                        {
                            // New disk creation, clone
                            diskStorage = (StorageSummaryInfo)deviceSpec.ClientTag;
                        }

                        if (diskStorage != null)
                        {
                            // Only pods and datastores with SDRS manually disabled qualify; disks
                            // on plain datastores are skipped.
                            bool hasValidTargetStorage = diskStorage.Entity is Vmomi.StoragePod
                                                         || diskStorage.IsSdrsManuallyDisabled();

                            if (hasValidTargetStorage)
                            {
                                if (!storagePodIdStorageSummaryInfoMap.ContainsKey(diskStorage.Entity.Id))
                                {
                                    storagePodIdStorageSummaryInfoMap.Add(diskStorage.Entity.Id, diskStorage);
                                    podToDiskLocatorsMap.Add(diskStorage, new Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray());

                                    // Reset key
                                    if (diskStorage.IsSdrsManuallyDisabled())
                                    {
                                        // When a manually disabled datastore is first seen and its
                                        // parent pod already has a key, the pod's locators move
                                        // under the datastore key and the pod key is dropped.
                                        // Example: if disk 2000 targets pod P and then disk 2001
                                        // targets disabled datastore D in P, the map goes from {P:
                                        // [2000]} to {D: [2000, 2001]}.
                                        Vmomi.StoragePod pod = (Vmomi.StoragePod)diskStorage.Parent;
                                        if (storagePodIdStorageSummaryInfoMap.ContainsKey(pod.Id))
                                        {
                                            StorageSummaryInfo oldInfo = storagePodIdStorageSummaryInfoMap[pod.Id];
                                            Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray locatorArray = podToDiskLocatorsMap[oldInfo];

                                            storagePodIdStorageSummaryInfoMap.Remove(pod.Id);
                                            podToDiskLocatorsMap.Remove(oldInfo);

                                            podToDiskLocatorsMap[diskStorage] = locatorArray;
                                        }
                                    }
                                }
                                else
                                {
                                    // A repeated entity id is redirected to the stored key, so the
                                    // append below reaches the existing array.
                                    diskStorage = storagePodIdStorageSummaryInfoMap[diskStorage.Entity.Id];
                                }

                                Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator = new Vmomi.StorageDrs.PodSelectionSpec.DiskLocator();
                                // The device key serves as the disk id, and the disk's backing
                                // goes along with it.
                                diskLocator.DiskId = deviceSpec.Device.Key;
                                diskLocator.DiskBackingInfo = deviceSpec.Device.Backing;
                                podToDiskLocatorsMap[diskStorage].Append(diskLocator);
                            }
                        }
                    }
                }

                return podToDiskLocatorsMap;
            }

            /// <summary>
            /// Get Disk backing info.
            /// If SDRS is enabled but can't determine the datastore, position parent to StoragePod.
            /// </summary>
            public static Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> GetVirtualDisksLocatedOnStoragePod(DiskFileLocatorArray diskLocators)
            {
                // Groups disks exactly as the device-change overload does, but the storage, disk
                // id, backing and DiskMoveType all come from each DiskFileLocator and no ClientTag
                // is read. A null list gives null.
                if (diskLocators == null)
                {
                    return null;
                }

                Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podToDiskLocatorsMap
                    = new Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray>();

                Dictionary<string, StorageSummaryInfo> storagePodIdStorageSummaryInfoMap = new Dictionary<string, StorageSummaryInfo>();

                foreach (DiskFileLocator diskFileLocator in diskLocators)
                {
                    StorageSummaryInfo diskStorage = diskFileLocator.Storage;

                    if (diskStorage != null)
                    {
                        bool hasValidTargetStorage = diskStorage.Entity is Vmomi.StoragePod
                                                     || diskStorage.IsSdrsManuallyDisabled();

                        if (hasValidTargetStorage)
                        {
                            if (!storagePodIdStorageSummaryInfoMap.ContainsKey(diskStorage.Entity.Id))
                            {
                                storagePodIdStorageSummaryInfoMap.Add(diskStorage.Entity.Id, diskStorage);
                                podToDiskLocatorsMap.Add(diskStorage, new Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray());

                                if (diskStorage.IsSdrsManuallyDisabled())
                                {
                                    // Gives the same re-keying as the other overload: the parent
                                    // pod's locators move under the disabled datastore's key.
                                    Vmomi.StoragePod pod = (Vmomi.StoragePod)diskStorage.Parent;
                                    if (storagePodIdStorageSummaryInfoMap.ContainsKey(pod.Id))
                                    {
                                        StorageSummaryInfo oldInfo = storagePodIdStorageSummaryInfoMap[pod.Id];
                                        Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray locatorArray = podToDiskLocatorsMap[oldInfo];

                                        storagePodIdStorageSummaryInfoMap.Remove(pod.Id);
                                        podToDiskLocatorsMap.Remove(oldInfo);

                                        podToDiskLocatorsMap[diskStorage] = locatorArray;
                                    }
                                }
                            }
                            else
                            {
                                diskStorage = storagePodIdStorageSummaryInfoMap[diskStorage.Entity.Id];
                            }

                            Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator = new Vmomi.StorageDrs.PodSelectionSpec.DiskLocator();
                            diskLocator.DiskId = diskFileLocator.DiskId;
                            diskLocator.DiskBackingInfo = diskFileLocator.Backing;
                            // Only this overload fills DiskMoveType, copying it from the file
                            // locator.
                            diskLocator.DiskMoveType = diskFileLocator.DiskMoveType;

                            podToDiskLocatorsMap[diskStorage].Append(diskLocator);
                        }
                    }
                }

                return podToDiskLocatorsMap;
            }

            /// <summary>
            /// Get Top Storage Recommendation.
            ///
            /// This function lookup across recommendations to select only #1 recomendation.
            /// We need prune dup recommendations because of it will be choosed by each
            /// disk it be involved.
            ///
            /// Only return dup top storage recommendations. So recommendationArray value maybe has one
            /// or more items.
            /// </summary>
            /// <param name="spec">PodSelectionSpec</param>
            /// <param name="recommendations">RecommendationArray</param>
            /// <returns>RecommendationArray</returns>
            public static Vmomi.Cluster.RecommendationArray GetTopStorageRecommendation(Vmomi.StorageDrs.PodSelectionSpec spec, Vmomi.Cluster.RecommendationArray recommendations)
            {
                // Walks the disk ids from GetDiskIdList and asks GetTopRecommendationForDisk for
                // each one; nulls are skipped, and a recommendation shared by several disks is
                // kept once, in the order first met. Example: if disks 2000 and 2001 are both
                // topped by R and disk 2002 by S, the result is [R, S]. The result can be empty.
                Vmomi.Cluster.RecommendationArray recommendationArray = new Vmomi.Cluster.RecommendationArray();

                int[] diskIds = GetDiskIdList(spec);
                foreach (int diskId in diskIds)
                {
                    Vmomi.Cluster.Recommendation topForDisk = GetTopRecommendationForDisk(recommendations, diskId);

                    // Prune dup
                    if (topForDisk != null && !recommendationArray.Contains(topForDisk))
                    {
                        recommendationArray.Append(topForDisk);
                    }
                }

                return recommendationArray;
            }

            #endregion Private_methods
        }
            #endregion StorageDrs
        }
}
