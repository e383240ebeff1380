/*
 * Shows a cluster's DRS action history as a list, with one row per recorded action and its time.
 * OnUpdate clears the rows, pulls the ActionHistoryArray out of the property-collector updates and
 * collects the VMs behind storage actions. It then asks VmStorageActionHelper to fetch their
 * virtual devices asynchronously. When the devices arrive, OnVmDevicesRetrieved lets the base
 * class rebuild rows through AddSubItems, which needs the helper for disk labels. After that,
 * UpdateVmItems starts an asynchronous fault-tolerance lookup whose callback, RefreshVmItems,
 * marks secondary VMs and sets their icons.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.Cluster.ClusterProperties.DAS;

using EvteTo.CustomControls;
using QuabeVia;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;
using VmomiSupport;
using Vmomi;
using Vmomi.StorageDrs;

using static Vmomi.Core.PropertyCollector;

using VmomiSupport.MetaTypes.Vmomi;
using static VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource;

using Vmomi.Cluster;
using VirtualMachine = Vmomi.VirtualMachine;
using VirtualMachineArray = Vmomi.VirtualMachineArray;

namespace VpxClient.Cluster.Migration
{
    public class MigrationHistoryList : VpxClientCommon.ListViewData
    {
        /// <summary>
        /// The members are cast to int and used as image indices, so their order (0 to 6) must
        /// match the image list; an unrecognised action falls back to 0, VirtualMachine.
        /// </summary>
        protected enum HostVMImageIndex
        {
            VirtualMachine,
            HostPowerOn,
            HostShutDown,
            VirtualMachinePrimary,
            VirtualMachineSecondary,
            VirtualDisk,
            VirtualMachineConfigFile
        }

        private const int OBJECT_COLUMN_INDEX = 0;

        /// <summary>
        /// Replaced on every UpdateVmItems call and queried only from its Initialize callback, or
        /// by GetVmImageIndex, which checks it for null.
        /// </summary>
        private VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl mFtEditor;
        /// <summary>
        /// Built anew in OnUpdate before any row exists, because GetFormatString dereferences it
        /// without a null check.
        /// </summary>
        private VmStorageActionHelper mVmStorageActionHelper;
        /// <summary>
        /// Holds the updates from OnUpdate until the device callback uses them, then is reset to
        /// null.
        /// </summary>
        private FilterUpdateArray mMostRecentUpdates;

        public MigrationHistoryList()
        {
            ListsDataObjectArray = true;
        }

        protected override PropertySpecArray PropertySpecs
        {
            get
            {
                return PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ActionHistory);
            }
        }

        public override void SaveHeaderProp()
        {
            // The same registry key, section and value name are used in GetHeaderProp, so saved
            // column layouts are restored symmetrically.
            base.SaveHeaderProp(Helper.VpxClientKey.Preferences, "UI", "MigrationHistoryHeaderColumnsProp");
        }

        public override void GetHeaderProp()
        {
            base.GetHeaderProp(Helper.VpxClientKey.Preferences, "UI", "MigrationHistoryHeaderColumnsProp");
        }

        public override bool AddSubItems(ListViewItem item, object obj)
        {
            // Each row's ItemInfo tag carries the ActionHistory it was built from; GetVmArray and
            // RefreshVmItems read it back the same way.
            ActionHistory actionHistory = (ActionHistory)((ItemInfo)item.Tag).Tag;
            Vmomi.Cluster.Action action = actionHistory.Action;
            string itemText;
            // An action of none of the handled kinds keeps these defaults, giving an empty text,
            // no links and image 0.
            string format = "";
            object[] target = new object[] { };
            int imageIndex = 0;
            if (action is HostPowerAction)
            {
                // The operation type is a string, so it is compared with the enum member's name;
                // any value other than powerOn is shown as power off.
                if (((HostPowerAction)action).OperationType_ == HostPowerAction.OperationType.powerOn.ToString())
                {
                    format = Resource.GetString("Migration.RecommendationItem.PowerOn");
                    imageIndex = (int)HostVMImageIndex.HostPowerOn;
                }
                else
                {
                    format = Resource.GetString("Migration.RecommendationItem.PowerOff");
                    imageIndex = (int)HostVMImageIndex.HostShutDown;
                }

                target = new object[] { action.Target };
            }
            else if (action is MigrationAction)
            {
                format = Resource.GetString("Migration.RecommendationItem.MigrateVM");
                imageIndex = (int)HostVMImageIndex.VirtualMachine;

                MigrationAction ma = (MigrationAction)action;
                // Order matters: the names fill {0}, {1} and {2} of the format, so {0} is the VM,
                // {1} the source host and {2} the destination.
                target = new object[] { action.Target, ma.DrsMigration.Source, ma.DrsMigration.Destination };
            }
            else if (action is InitialPlacementAction)
            {
                format = Resource.GetString("Migration.RecommendationItem.VMPowerOn");
                imageIndex = (int)HostVMImageIndex.VirtualMachine;

                InitialPlacementAction ipa = (InitialPlacementAction)action;
                target = new object[] { action.Target, ipa.TargetHost };
            }
            else if (action is StoragePlacementAction)
            {
                var placementAction = action as StoragePlacementAction;
                // Disk actions get the virtual-disk icon and all other storage actions get the
                // config-file icon; GetFormatString picks matching text.
                bool isDiskMedia = StoragePod.Util.IsDiskMigrationOrPlacementAction(action);
                format = GetFormatString(placementAction);
                imageIndex = isDiskMedia ? (int)HostVMImageIndex.VirtualDisk : (int)HostVMImageIndex.VirtualMachineConfigFile;
                // The chosen format has a VM placeholder only when Vm is set, so without a VM the
                // destination moves to {0}.
                if (placementAction.Vm != null)
                {
                    target = new object[] { placementAction.Vm, placementAction.Destination };
                }
                else
                {
                    target = new object[] { placementAction.Destination };
                }
            }
            else if (action is StorageMigrationAction)
            {
                var migrationAction = action as StorageMigrationAction;
                bool isDiskMedia = StoragePod.Util.IsDiskMigrationOrPlacementAction(action);
                format = GetFormatString(migrationAction);
                imageIndex = isDiskMedia ? (int)HostVMImageIndex.VirtualDisk : (int)HostVMImageIndex.VirtualMachineConfigFile;
                target = new object[] { migrationAction.Target, migrationAction.Source, migrationAction.Destination };
            }

            // Entries that are not ManagedObjects stay null and render as empty text in the
            // formatted string.
            string[] itemTargetText = new string[target.Length];
            for (int i = 0; i < target.Length; i++)
            {
                ManagedObject mo = target[i] as ManagedObject;
                if (mo != null)
                {
                    itemTargetText[i] = VIService.Inventory.GetName(mo);
                }
            }
            // For a migration, a format with three placeholders and names such as VM, host-a and
            // host-b gives one sentence naming all three.
            itemText = string.Format(format,
                 (object[])itemTargetText
             );
            item.Text = itemText;
            TextObject textObject = AddTextSubItem(item, "", OBJECT_COLUMN_INDEX, itemText);
            textObject.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
            textObject.ImageIndex = imageIndex;
            // The same format, names and target objects are passed so each named object can become
            // a link; OnLinkClicked expects ManagedObject link data.
            Helper.CreateLinksInTextObject(textObject, format, itemTargetText, target);
            // The action's time goes into the next column.
            AddSubItem(item, actionHistory.Time.ToString(), OBJECT_COLUMN_INDEX);

            return true;
        }

        public string GetFormatString(StoragePlacementAction action)
        {
            if (StoragePod.Util.IsDiskMigrationOrPlacementAction(action))
            {
                string virtualDiskLabels = mVmStorageActionHelper.GetVirtualDiskLabels(action);
                // When the helper finds no disk labels, a generic text is used, and it still
                // depends on whether a VM is known.
                if (string.IsNullOrEmpty(virtualDiskLabels))
                {
                    if (action.Vm != null)
                    {
                        return Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewHardDisk");
                    }
                    return Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.HardDisk");
                }

                string format;
                if (action.Vm != null)
                {
                    format = Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedVmAndHardDisk");
                }
                else
                {
                    format = Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedHardDisk");
                }

                // "{-1}" is not a valid composite-format item, so it must be replaced here; left
                // in place, string.Format in AddSubItems would throw FormatException.
                return format.Replace("{-1}", virtualDiskLabels);
            }

            if (action.Vm != null)
            {
                return Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedConfigFile");
            }
            return Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.ConfigFile");
        }

        public string GetFormatString(StorageMigrationAction action)
        {
            if (StoragePod.Util.IsDiskMigrationOrPlacementAction(action))
            {
                var virtualDiskLabels = mVmStorageActionHelper.GetVirtualDiskLabels(action);
                if (string.IsNullOrEmpty(virtualDiskLabels))
                {
                    return Resource.GetString("Migration.RecommendationItem.MigrateVM.HardDisk");
                }

                var format = Resource.GetString("Migration.RecommendationItem.MigrateVM.NamedHardDisk");
                // Same "{-1}" substitution as the placement overload, done before AddSubItems
                // formats the names.
                return format.Replace("{-1}", virtualDiskLabels);
            }

            return Resource.GetString("Migration.RecommendationItem.MigrateVM.ConfigFile");
        }

        protected override void OnUpdate(FilterUpdateArray fUpdates)
        {
            // destroy all items
            RemoveItems(true);
            // Rows are built only after the device query returns, so these updates are kept until
            // OnVmDevicesRetrieved.
            mMostRecentUpdates = fUpdates;

            var history = GetActionHistory(fUpdates);
            var targets = GetVirtualMachineTargets(history);
            mVmStorageActionHelper = new VmStorageActionHelper(targets);
            // The callback finishes the update, so no rows exist until the devices have been
            // retrieved.
            mVmStorageActionHelper.RetrieveVirtualDevices(mVimContext.Service.UpdatesManager, OnVmDevicesRetrieved);
        }

        private void OnVmDevicesRetrieved(EventArgs args)
        {
            if (mMostRecentUpdates != null)
            {
                // if the vm list has changed create new items for all
                bool isRemove = false;
                // A null ObjectSet in any update means the rows stay cleared and the base class is
                // not given these updates.
                foreach (FilterUpdate fUpdate in mMostRecentUpdates)
                {
                    if (fUpdate.ObjectSet == null)
                    {
                        isRemove = true;
                    }
                }

                if (isRemove)
                {
                    UpdateVmItems();
                    mMostRecentUpdates = null;
                    return;
                }

                // The base class builds rows from the updates; GetFormatString can now use the
                // helper created in OnUpdate.
                base.OnUpdate(mMostRecentUpdates);
            }

            // Runs after rows have been built and also when no updates were pending.
            UpdateVmItems();
            mMostRecentUpdates = null;
        }

        private ActionHistoryArray GetActionHistory(FilterUpdateArray updates)
        {
            // Returns the first ActionHistoryArray value found in any change, skipping updates
            // without an object set, and null when there is none.
            foreach (FilterUpdate fUpdate in updates)
            {
                if (fUpdate.ObjectSet == null)
                {
                    continue;
                }
                foreach (ObjectUpdate objUpdate in fUpdate.ObjectSet)
                {
                    foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
                    {
                        if (change.Val is ActionHistoryArray)
                        {
                            return (ActionHistoryArray)change.Val;
                        }
                    }
                }
            }
            return null;
        }

        private Vmomi.VirtualMachineArray GetVirtualMachineTargets(ActionHistoryArray history)
        {
            // Returns an empty array, not null, when there is no history.
            var vms = new VirtualMachineArray();
            if (history != null)
            {
                foreach (ActionHistory actionHistory in history)
                {
                    if (actionHistory.Action is StoragePlacementAction)
                    {
                        var storageAction = (StoragePlacementAction)actionHistory.Action;
                        // Each VM is added once even if several actions refer to it.
                        if (storageAction.Vm != null && !vms.Contains(storageAction.Vm))
                        {
                            vms.Append(storageAction.Vm);
                        }
                    }
                    else if (actionHistory.Action is StorageMigrationAction)
                    {
                        var storageMigrationAction = (StorageMigrationAction)actionHistory.Action;
                        if (storageMigrationAction.Vm != null && !vms.Contains(storageMigrationAction.Vm))
                        {
                            vms.Append(storageMigrationAction.Vm);
                        }
                    }
                }
            }
            return vms;
        }

        private VirtualMachineArray GetVmArray(ListView.ListViewItemCollection items)
        {
            VirtualMachineArray vmArray = new VirtualMachineArray();
            ActionHistory actionHistory = null;

            // Reads the control's Items and keeps one entry per row, so a VM targeted by several
            // actions appears more than once.
            foreach (ListViewItem item in Items)
            {
                actionHistory = (ActionHistory)((ItemInfo)item.Tag).Tag;
                if (actionHistory != null && actionHistory.Action != null &&
                    actionHistory.Action.Target is VirtualMachine)
                {
                    vmArray.Append(actionHistory.Action.Target as VirtualMachine);
                }
            }
            return vmArray;
        }

        private void RefreshVmItems()
        {
            ActionHistory actionHistory = null;
            TextObject textObject;
            foreach (ListViewItem item in Items)
            {
                actionHistory = (ActionHistory)((ItemInfo)item.Tag).Tag;
                if (actionHistory != null && actionHistory.Action != null &&
                    actionHistory.Action.Target is VirtualMachine)
                {
                    textObject = GetObject(item.SubItems[0]) as TextObject;
                    // Secondary fault-tolerance VMs get a localized suffix on both the stored text
                    // and the visible sub-item text.
                    if (mFtEditor.IsSecondaryVm(actionHistory.Action.Target as VirtualMachine))
                    {
                        textObject.TextList[0] += Resource.GetString("vpxClient.VMList.Secondary");
                        item.SubItems[0].Text = textObject.TextList[0];
                    }
                    // Disk and config-file icons set in AddSubItems are kept, and only VM rows get
                    // the primary, secondary or plain VM icon.
                    if (textObject.ImageIndex != (int)HostVMImageIndex.VirtualDisk && textObject.ImageIndex != (int)HostVMImageIndex.VirtualMachineConfigFile)
                    {
                        textObject.ImageIndex = GetVmImageIndex(actionHistory.Action.Target as VirtualMachine);
                    }
                }
            }

            // Clears the flag that UpdateVmItems set before starting the lookup.
            if (Loading)
                Loading = false;

            Refresh();
        }

        private void UpdateVmItems()
        {
            VirtualMachineArray vmArray = GetVmArray(Items);
            mFtEditor = new IVmFaultToleranceEditorImpl();
            // With no VM rows no lookup starts, Loading is not set and no refresh happens.
            if (vmArray.Count > 0)
            {
                Loading = true;
                mFtEditor.Initialize(vmArray, (ftEditor, array) =>
                {
                    RefreshVmItems();
                });
            }
        }

        private int GetVmImageIndex(VirtualMachine vm)
        {
            // -1 is returned for a null VM; a missing editor leads to the plain VM icon.
            int imageIndex = -1;
            if (vm != null)
            {
                if (mFtEditor != null && mFtEditor.IsPrimaryVm(vm))
                {
                    imageIndex = (int)HostVMImageIndex.VirtualMachinePrimary;
                }
                else if (mFtEditor != null && mFtEditor.IsSecondaryVm(vm))
                {
                    imageIndex = (int)HostVMImageIndex.VirtualMachineSecondary;
                }
                else
                {
                    imageIndex = (int)HostVMImageIndex.VirtualMachine;
                }
            }

            return imageIndex;
        }

        private static void OnLinkClicked(object sender, LinkLabelClickedEventArgs e)
        {
            if (Globals.TheApp == null)
            {
                return;
            }

            // The cast throws if the link carries data that is not a ManagedObject; a null value
            // is skipped.
            ManagedObject mo = (ManagedObject)e.Link.LinkData;
            if (mo != null)
            {
                if (Globals.Vmomi.Service.Inventory.IsSingleHost)
                {
                    Globals.TheApp.NavigateTo(mo);
                }
                else
                {
                    Globals.TheApp.NavigateTo(mo);
                }
            }
        }
    }
}
