/*
 * Writes the hard disk rows of the hardware wizard summary from the VirtualDiskBuilder held in
 * DeviceBuilder. BuildDeviceSummary first adds rows that depend on how the disk is obtained. It
 * then adds rows for the virtual node, the disk file, the disk mode and the backing flags. Mapped
 * LUN details come last, and rows are added in the same order as the calls. CheckValid reports the
 * builder invalid unless DeviceBuilder is a VirtualDiskBuilder, the type BuildDeviceSummary casts
 * to.
 */
using System;
using System.Text;

using Vim = Vmomi;
using EvteTo.Vim.Ui.Framework;

using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
    class VirtualDiskSummaryBuilder : DeviceSummaryBuilder {

        public VirtualDiskSummaryBuilder() {
        }
        public override void BuildDeviceSummary() {
            VirtualDiskBuilder virtualDiskBuilder = this.DeviceBuilder as VirtualDiskBuilder;

            // With no disk chosen the method writes nothing, not even the virtual node row that
            // every other option gets.
            if (VirtualDiskBuilder.CreateDiskOptions.None == virtualDiskBuilder.CreateDiskOption) {
                return;
            }

            // Each known option writes a create type row whose value is itself given as a resource
            // key. Only a new disk also lists capacity, provisioning, storage and profile.
            switch (virtualDiskBuilder.CreateDiskOption) {
                case VirtualDiskBuilder.CreateDiskOptions.CreateDisk:
                    SummaryWriter.AddLocalizedItem2("HWz.VirtualDisk.SummaryCreateType",
                                                    "HWz.VirtualDisk.SummaryCreateNewDisk");
                    SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryDiskCapacity",
                                                    virtualDiskBuilder.CapacityString);
                    SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryDiskProvisioning",
                                                    virtualDiskBuilder.BackingOptionString);
                    // A storage pod row shows the pod name, followed by the recommended datastore
                    // when one exists. Any other storage is shown as a plain datastore name row.
                    if (virtualDiskBuilder.Storage is Vim.StoragePod) {
                        StringBuilder datastoreNameBuilder = new StringBuilder();
                        datastoreNameBuilder.Append(Helper.UnescapeSpecialCharacters(virtualDiskBuilder.StorageName));

                        Vim.Datastore recommendedDatastore = virtualDiskBuilder.RecommendedDatastore;
                        if (recommendedDatastore != null) {
                            // The localized format string receives the recommended datastore's
                            // inventory name, and the result is appended directly after the
                            // unescaped pod name.
                            datastoreNameBuilder.Append(string.Format(
                                VpxClient.Common.Localization.Resource.GetString("Wizard.Summary.SDRS.RecommendedDatastore"),
                                recommendedDatastore.Service.Inventory.GetName(recommendedDatastore)));
                        }

                        SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryStoragePodName", datastoreNameBuilder.ToString());
                    }
                    else {
                        SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryDatastoreName",
                                                        Helper.UnescapeSpecialCharacters(virtualDiskBuilder.StorageName));
                    }
                    // The profile row is left out when the name is null or empty.
                    if (!string.IsNullOrEmpty(virtualDiskBuilder.StorageProfileName)) {
                        SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.StorageProfileName",
                                                       virtualDiskBuilder.StorageProfileName);
                    }
                    break;
                case VirtualDiskBuilder.CreateDiskOptions.ReuseDisk:
                    SummaryWriter.AddLocalizedItem2("HWz.VirtualDisk.SummaryCreateType",
                                                    "HWz.VirtualDisk.SummaryUseExistingDisk");
                    break;
                case VirtualDiskBuilder.CreateDiskOptions.MappedLun:
                    SummaryWriter.AddLocalizedItem2("HWz.VirtualDisk.SummaryCreateType",
                                                    "HWz.VirtualDisk.SummaryUseMappedLun");
                    break;
                case VirtualDiskBuilder.CreateDiskOptions.UnmappedLun:
                    SummaryWriter.AddLocalizedItem2("HWz.VirtualDisk.SummaryCreateType",
                                                    "HWz.VirtualDisk.SummaryUseUnmappedLun");
                    break;
                default:
                    // An unknown option only asserts in debug builds and still falls through to
                    // the shared rows below.
                    VpxDebug.Assert(false);
                    break;
            }

            object obj = null;
            // A bus choice of 1 reads the selected item of the SCSI node list and 2 reads the IDE
            // list. Any other choice leaves obj null.
            if (1 == virtualDiskBuilder.BusSwitch.GetChoice()) {
                obj = virtualDiskBuilder.GetScsiVirtualNodes().SelectedItem;
            }
            else if (2 == virtualDiskBuilder.BusSwitch.GetChoice()) {
                obj = virtualDiskBuilder.GetIdeVirtualNodes().SelectedItem;
            }

            // The localized placeholder stands in for a missing node, so the virtual node row is
            // always written.
            if (null == obj) {
                obj = VpxClient.Common.Localization.Resource.GetString("Common.Rules.NullParen");
            }
            SummaryWriter.AddLocalizedItem("HWz.BusDisk.SummaryVirtualNode",
                                           obj.ToString());
            // Only a reused disk shows its file path, unescaped the same way as the datastore
            // names above.
            if (virtualDiskBuilder.CreateDiskOption == VirtualDiskBuilder.CreateDiskOptions.ReuseDisk) {
                SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryDiskFilePath",
                                                Helper.UnescapeSpecialCharacters(virtualDiskBuilder.VmDiskInfoPath));
            }
            string diskModeString = ConfigHelpers.GetDiskModeString(
                                        virtualDiskBuilder.DiskMode);
            // A disk mode that maps to a null or empty string produces no row.
            if (diskModeString != null && String.Empty != diskModeString) {
                SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryDiskMode",
                                               diskModeString);
            }

            // Each of the three backing flags is shown only while its switch is enabled, and its
            // value is printed with ToString. These rows use AddSummaryItem with an already
            // localized label.
            if (virtualDiskBuilder.WriteThroughSwitch.Enabled) {
                SummaryWriter.AddSummaryItem(VpxClient.Common.Localization.Resource.GetString("HardDisk.VirtualDiskSummaryBuilder.WriteNode"),
                    virtualDiskBuilder.WriteThrough.ToString());
            }

            if (virtualDiskBuilder.SplitBackingFileSwitch.Enabled) {
                SummaryWriter.AddSummaryItem(VpxClient.Common.Localization.Resource.GetString("HardDisk.VirtualDiskSummaryBuilder.SplitFile"),
                    virtualDiskBuilder.SplitBackingFile.ToString());
            }
            if (virtualDiskBuilder.FlatBackingFileSwitch.Enabled) {
                SummaryWriter.AddSummaryItem(VpxClient.Common.Localization.Resource.GetString("HardDisk.VirtualDiskSummaryBuilder.FlatFile"),
                    virtualDiskBuilder.FlatBackingFile.ToString());
            }

            // Mapped LUN rows cover the target LUN, the compatibility mode and the datastore that
            // holds the mapping.
            if (VirtualDiskBuilder.CreateDiskOptions.MappedLun == virtualDiskBuilder.CreateDiskOption) {
                VirtualDiskBuilder.TargetLunInfo targetLunInfo = virtualDiskBuilder.TargetLunInfos.SelectedItem as VirtualDiskBuilder.TargetLunInfo;
                // The target row is skipped when nothing is selected or the selection is not a
                // TargetLunInfo.
                if (null != targetLunInfo) {
                    SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryTargetLun",
                                                    targetLunInfo.DisplayName);
                }
                // Physical selects the physical text, and every other compatibility value shows as
                // virtual.
                SummaryWriter.AddLocalizedItem2("HWz.VirtualDisk.SummaryCompatibilityMode",
                                                (VirtualDiskBuilder.CompatibilityType.Physical == virtualDiskBuilder.CompatibilityMode) ?
                                                "HWz.VirtualDisk.SummaryCompatibilityPhysical" :
                                                "HWz.VirtualDisk.SummaryCompatibilityVirtual");

                // Without a storage object the row shows the localized store-with-VM text. The
                // storage name here is shown as is, not unescaped.
                string storageName = string.Empty;
                if (virtualDiskBuilder.Storage != null) {
                    storageName = virtualDiskBuilder.StorageName;
                } else {
                    storageName = VpxClient.Common.Localization.Resource.GetString("HardDisk.VirtualDiskSummaryBuilder.StorewithVM");
                }
                SummaryWriter.AddLocalizedItem("HWz.VirtualDisk.SummaryMappedDatastore",storageName);
            }
        }

        /// <summary>
        /// Requires the base checks to pass and DeviceBuilder to be a VirtualDiskBuilder. A null
        /// DeviceBuilder also fails, because the as cast yields null.
        /// </summary>
        protected override bool CheckValid() {
            return base.CheckValid() && (null != (DeviceBuilder as VirtualDiskBuilder));
        }
    }
}
