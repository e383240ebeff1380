/*
 * Click handlers for the inventory context menus of virtual machines, hosts, clusters, folders,
 * resource pools, datacenters, templates, roles, datastores and port groups, plus two helpers that
 * prepare menu state. Each handler reads the current selection from the control's shared fields
 * (mEntities, mManagedObject, mSingleHost, mVimContext) and passes it to static command classes
 * that do the real work. Handlers built for multi-selection hand the whole mEntities list to a
 * *Multi command; the others act on mEntities[0] alone. Some items carry extra input on the menu
 * item itself, through its Text, its Tag or GetClickHandlerDataItem, and the values set there must
 * match what these handlers test.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using EvteTo.CustomControls;
using System.Diagnostics;
using VpxClient.Common.Util;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;

namespace VpxClient
{
    public partial class InventoryContextMenus : System.Windows.Forms.UserControl, VimInventoryContextMenus2
    {
        #region VM MenuItemHandlers

        /// <summary>
        /// Acts on every selected entity that is a virtual machine; entries of any other type are
        /// skipped by the as-cast and null check, so a mixed selection does not fail.
        /// </summary>
        void miVmResetFileOwnership_Click(object sender, EventArgs e)
        {
            foreach (Vmomi.ManagedEntity mo in mEntities)
            {
                Vmomi.VirtualMachine vm = mo as Vmomi.VirtualMachine;
                if (vm != null)
                    VirtualMachine.UpdateVmFileOwnership(vm);
            }
        }

        /// <summary>
        /// Sets up the alarm items of a context menu for the current selection, in one of three
        /// ways depending on mSingleHost and the number of selected entities.
        /// </summary>
        void SetAlarmContextMenuItems(ContextMenuStripEx contextMenu, ToolStripMenuItemEx miAlarm,
                                                 ToolStripMenuItemEx miAddAlarm,
                                                 ToolStripMenuItemEx miEnableAlarmActions,
                                                 ToolStripMenuItemEx miDisableAlarmActions,
                                                 ToolStripSeparator miAlarmSeparator)
        {
            // In single-host mode, or with no selection, none of the alarm items apply, so all of
            // them are taken out of the menu rather than disabled.
            if (mSingleHost || mEntities == null || mEntities.Count == 0)
            {
                contextMenu.Items.Remove(miAlarm);
                contextMenu.Items.Remove(miAddAlarm);
                contextMenu.Items.Remove(miEnableAlarmActions);
                contextMenu.Items.Remove(miDisableAlarmActions);
                // The separator is optional; callers that have no separator pass null.
                if (miAlarmSeparator != null)
                    contextMenu.Items.Remove(miAlarmSeparator);

            }
            else if (mEntities.Count > 1)
            {
                // With several entities selected, an alarm cannot be added to one target, but both
                // the enable and the disable items stay visible so actions can be switched in
                // bulk.
                miAddAlarm.Enabled = false;
                miEnableAlarmActions.Visible = true;
                miDisableAlarmActions.Visible = true;
            }
            else
            {
                Vmomi.ManagedEntity entity = (Vmomi.ManagedEntity)mEntities[0];

                // With exactly one entity, each item's Enabled state follows the user's privilege
                // on that entity.
                miAddAlarm.Enabled = Helper.CheckPrivilegeOnEntity(entity, VmomiSupport.PrivilegeIds.Alarm.Create);

                // Enabling and disabling alarm actions both need the DisableActions privilege, so
                // the one result drives both items.
                bool canDisableAlarmsAction = Helper.CheckPrivilegeOnEntity(entity, VmomiSupport.PrivilegeIds.Alarm.DisableActions);

                //Show / Hide the enable/disable alarm actions to always show the different than the current state
                miEnableAlarmActions.Visible = true;
                // Both items start visible; the asynchronous query below hides one of them once
                // the server answers.
                miDisableAlarmActions.Visible = true;

                miEnableAlarmActions.Enabled = canDisableAlarmsAction;
                miDisableAlarmActions.Enabled = canDisableAlarmsAction;

                // The alarm manager comes from the entity's own service, so the query goes to the
                // server that owns the entity.
                Vmomi.Alarm.AlarmManager serviceAlarmManager = entity.Service.ServiceInstanceContent.AlarmManager;

                if (serviceAlarmManager != null)
                {
                    // The callback runs once the server call completes; until then, and whenever
                    // it fails, both items remain visible.
                    serviceAlarmManager.GetAlarmActionsEnabled(entity, delegate(QuabeVia.MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            // A failed query is only traced to the log; the menu is left with both
                            // items showing.
                            QuabeVia.Utils.Log.Trace(mi.Error);
                            return;
                        }
                        // Only the opposite of the current state is offered: if actions are
                        // enabled, only Disable shows, and if they are disabled, only Enable
                        // shows.
                        bool enabled = (bool)mi.ReturnValue;
                        miEnableAlarmActions.Visible = !enabled;
                        miDisableAlarmActions.Visible = enabled;
                    });
                }
            }
        }

        /// <summary>
        /// Returns true only when the VM node has a host, that host has a node in the service
        /// inventory, and the node reports the connected state; every other case, a null vmNode
        /// included, gives false.
        /// </summary>
        bool VmHostConnected(VmomiSupport.VirtualMachineNode vmNode)
        {
            bool connected = false;
            if (vmNode != null && vmNode.Host != null)
            {
                // The connection state is read from the inventory's host node rather than from the
                // host object, so the answer matches what the inventory tree currently knows.
                VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)vmNode.Host.Service.Inventory.GetNode(vmNode.Host);
                if (hostNode != null)
                    connected = (hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected);
            }
            return connected;
        }

        void miVmPowerOn_Click(object sender, System.EventArgs e)
        {
            // The power and suspend commands take the whole selection and handle each entity
            // themselves.
            VirtualMachine.PowerOnMulti(mEntities);
        }

        void miVmPowerOff_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.PowerOffMulti(mEntities, true /* ask for conf */);
        }

        void miVmSuspend_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.SuspendMulti(mEntities);
        }

        void miVmMigrate_Click(object sender, System.EventArgs e)
        {
            // Copies the selection into the array type the migrate command expects; the foreach
            // casts each entry, so every selected entity must be a virtual machine.
            Vmomi.VirtualMachineArray vms = new Vmomi.VirtualMachineArray();
            foreach (Vmomi.VirtualMachine vm in mEntities)
            {
                vms.Append(vm);
            }
            // No target host or resource pool is given here; both are passed as null.
            VirtualMachine.Migrate(vms, null, null);
        }

        void miVmClone_Click(object sender, System.EventArgs e)
        {
            // Clone, templatize and upload each act on the first selected entity only.
            VirtualMachine.Clone((Vmomi.VirtualMachine)this.mEntities[0]);
        }

        void miVmRemove_Click(object sender, System.EventArgs e)
        {
            // The only difference between this handler and miVmDeleteFiles_Click is the second
            // argument: false here, true there.
            VirtualMachine.RemoveMulti(mEntities, false);
        }

        void miVmDeleteFiles_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.RemoveMulti(mEntities, true);
        }

        void miVmTemplatize_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.Templatize((Vmomi.VirtualMachine)this.mEntities[0]);
        }

        void miVmUploadAsTemplateToIL_Click(object sender, System.EventArgs e)
        {
            Common.UiCommands.ImageLibrary.UploadTemplateToLibrary((Vmomi.ManagedEntity)this.mEntities[0]);
        }

        void miNewHost_Click(object sender, System.EventArgs e)
        {

        }

        void miNewResourceGroup_Click(object sender, System.EventArgs e)
        {
        }

        void miNewCluster_Click(object sender, System.EventArgs e)
        {

        }

        void miNewTemplate_Click(object sender, System.EventArgs e)
        {

        }

        void miVmAnswerQuestion_Click(object sender, System.EventArgs e)
        {
            // The pending question is read from the VM's runtime state at click time; if there is
            // none, an error dialog is shown instead.
            Vmomi.VirtualMachine vm = mEntities[0] as Vmomi.VirtualMachine;
            Vmomi.Vm.QuestionInfo questionInfo = vm.GetRuntime().Question;
            if (questionInfo != null)
                VirtualMachine.ShowQuestion(vm, questionInfo);
            else
                VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("InventoryContextMenus.VmAnswerQuestion.Error"));
        }

        void miRunScheduledTask_Click(object sender, EventArgs e)
        {
            // The first selection entry is a scheduled task info object, not a managed entity.
            Vmomi.Scheduler.ScheduledTaskInfo task = mEntities[0] as Vmomi.Scheduler.ScheduledTaskInfo;
            task.ScheduledTask.Run();
            // The local info object's State is set to running right after Run is called, without
            // waiting for the server to report it.
            task.State = Vmomi.TaskInfo.State.running;
        }

        void miRemoveScheduledTask_Click(object sender, EventArgs e)
        {
            // Every selected scheduled task is passed on to be destroyed.
            Helper.DestroyScheduledTask(mEntities);
        }

        void miScheduledTaskProperties_Click(object sender, EventArgs e)
        {
            Vmomi.Scheduler.ScheduledTaskInfo scheduledTask = mEntities[0] as Vmomi.Scheduler.ScheduledTaskInfo;
            Common.Util.TaskScheduler.RescheduleTask(scheduledTask);
        }

        void miVmShutDownGuest_Click(object sender, System.EventArgs e)
        {
            // Guest shutdown, guest restart and hardware upgrade each take the whole selection.
            VirtualMachine.ShutdownGuestMulti(mEntities);
        }

        void miVmRestartGuest_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.RebootGuestMulti(mEntities);
        }

        void miVmUpgrade_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.UpgradeHardwareMulti(mEntities);
        }
        #endregion

        #region Host MenuItemHandlers

        void miHostConnect_Click(object sender, System.EventArgs e)
        {
            HostSystem.ReconnectMulti(mEntities);
        }

        void miHostDisconnect_Click(object sender, System.EventArgs e)
        {
            HostSystem.DisconnectMulti(mEntities);
        }

        void miHostShutdown_Click(object sender, System.EventArgs e)
        {
            // Shutdown and reboot go through the same command; the bool chooses reboot when true.
            HostSystem.ShutdownMulti(mEntities, false);
        }

        void miHostReboot_Click(object sender, System.EventArgs e)
        {
            HostSystem.ShutdownMulti(mEntities, true);
        }

        void miHostRemove_Click(object sender, System.EventArgs e)
        {
            // When the menu belongs to a distributed virtual switch, the selected hosts are
            // removed from that switch, not from the inventory.
            if (mManagedObject is Vmomi.DistributedVirtualSwitch)
            {
                List<Vmomi.HostSystem> hosts = new List<Vmomi.HostSystem>();
                foreach (Vmomi.ManagedEntity entity in mEntities)
                {
                    // Each entity goes through an as-cast, so any entry that is not a HostSystem
                    // is added to the list as null.
                    hosts.Add(entity as Vmomi.HostSystem);
                }

                DistributedVirtualSwitch.RemoveHost((Vmomi.DistributedVirtualSwitch)mManagedObject, hosts);
            }
            else
            {
                // Outside a switch context, the list sent to HostSystem.Remove can mix entities
                // and the compute resources of standalone hosts.
                ArrayList hostNodes = new ArrayList();
                foreach (Vmomi.ManagedEntity entity in mEntities)
                {
                    HostSystemNode hostNode = Helper.GetHostSystemNode(entity);
                    // Every selected entity is expected to map to a host node in the inventory;
                    // the ParentNode access just below relies on it.
                    VpxDebug.Assert(hostNode != null);
                    // a host that is not in a cluster is removed through its parent compute resource
                    if ((entity is Vmomi.HostSystem) && !(hostNode.ParentNode is ClusterNode))
                        hostNodes.Add(hostNode.ParentNode.ManagedObject);
                    else
                        hostNodes.Add(entity);
                }
                HostSystem.Remove(hostNodes);
            }
        }

        void miHostDeploy_Click(object sender, System.EventArgs e)
        {

        }

        void miHostProperties_Click(object sender, System.EventArgs e)
        {
            // Resolves the host from the first selected entity, which may be a host or the compute
            // resource that wraps a standalone host.
            Vmomi.ManagedEntity selectedMo = mEntities[0] as Vmomi.ManagedEntity;
            Vmomi.HostSystem host = null;

            // GetType() equality matches only the exact type, unlike the `is` checks in the report
            // handlers, so a derived type takes neither branch.
            if (selectedMo.GetType() == typeof(Vmomi.ComputeResource))
            {
                // HostFor maps a compute resource to its host through the inventory.
                host = selectedMo.Service.Inventory.HostFor[(Vmomi.ComputeResource)selectedMo];
            }
            else if (selectedMo.GetType() == typeof(Vmomi.HostSystem))
            {
                host = selectedMo as Vmomi.HostSystem;
            }

            // If neither branch matched, host is still null when it is passed on here.
            HostSystem.Legacy.UpdateVmotion(host);
        }
        #endregion

        #region Cluster MenuItemHandlers
        void miAddHost_Click(object sender, System.EventArgs e)
        {
            // Adds a host to the selected cluster; the first entry must be a
            // ClusterComputeResource or the cast throws.
            Common.UiCommands.Cluster.AddHost((Vmomi.ClusterComputeResource)mEntities[0], null);
        }  

        void miClusterRemove_Click(object sender, EventArgs e)
        {
            // Only the first selected cluster is destroyed, unlike the resource pool and
            // datacenter handlers, which pass the whole selection.
            Helper.DestroyManagedEntity((Vmomi.ManagedEntity)mEntities[0]);
        }

        void miHostNewVM_Click(object sender, System.EventArgs e)
        {
            Vmomi.ManagedEntity entity = mEntities[0] as Vmomi.ManagedEntity;
            // The host and cluster handlers both start the new-VM flow with the first selected
            // entity as its location.
            VirtualMachine.NewVM(entity);
        }

        void miClusterNewVM_Click(object sender, System.EventArgs e)
        {
            Vmomi.ManagedEntity entity = mEntities[0] as Vmomi.ManagedEntity;
            VirtualMachine.NewVM(entity);
        }

        void miMaintainHost_Click(object sender, System.EventArgs e)
        {
            // The action is chosen by comparing the item's current Text with localized strings, so
            // whatever sets that text must use the same resource keys; if neither string matches,
            // the click does nothing.
            if (miHostMaintenance.Text == Resource.GetString("vpxClient.InventoryContextMenus.EnterMaintenanceMode"))
            {
                // Entering maintenance goes through the general offline-mode command with the
                // MaintenanceMode type, while exiting has its own command.
                HostSystem.EnterOfflineModeMulti(HostSystem.OfflineType.MaintenanceMode, mEntities);
            }
            else if (miHostMaintenance.Text == Resource.GetString("vpxClient.InventoryContextMenus.ExitMaintenanceMode"))
            {
                HostSystem.ExitMaintenanceModeMulti(mEntities);
            }
        }
        #endregion

        #region Folder MenuItemHandlers

        void miNewFolder_Click(object sender, System.EventArgs e)
        {
            // The folder, datacenter, cluster and storage-pod creation handlers below each use the
            // first selected entry, cast with as, as the parent folder.
            Vmomi.Folder folder = mEntities[0] as Vmomi.Folder;
            VpxClient.Common.UiCommands.Folder.CreateFolder(folder);
        }

        void miFolderNewDatacenter_Click(object sender, System.EventArgs e)
        {
            Vmomi.Folder folder = mEntities[0] as Vmomi.Folder;
            VpxClient.Common.UiCommands.Folder.CreateDatacenter(folder);
        }

        void miFolderAddHost_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Folder.AddHost(mEntities[0] as Vmomi.Folder);
        }

        void miFolderNewCluster_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Folder.CreateCluster(mEntities[0] as Vmomi.Folder);
        }

        void miFolderNewStoragePod_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Folder.CreateStoragePod(mEntities[0] as Vmomi.Folder);
        }

        void miFolderNewVM_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.VirtualMachine.NewVM(mEntities[0] as Vmomi.Folder);
        }

        void miFolderNewVApp_Click(object sender, System.EventArgs e)
        {
            // These asserts only check the selection in debug builds; folder.Service is used right
            // after.
            VpxDebug.Assert(mEntities[0] != null);
            VpxDebug.Assert(mEntities[0] is Vmomi.Folder);
            Vmomi.Folder folder = mEntities[0] as Vmomi.Folder;
            // CreateVApp takes a resource pool or a folder as the parent; here the pool is null
            // and the folder is given, the reverse of miResPoolNewVApp_Click.
            VpxClient.Common.UiCommands.VirtualApp.CreateVApp(null, folder, folder.Service);
        }

        void miFolderRemove_Click(object sender, System.EventArgs e)
        {
            // Every selected folder is passed to the remove helper.
            VpxClientCommon.Util.Helper.RemoveFolderMulti(mEntities);
        }
        #endregion

        #region Resource Pool (Resource Group) MenuItemHandlers
        void miAddResourceSubGroup_Click(object sender, System.EventArgs e)
        {
            // Opens the resource pool editor on the selected pool, with the other two arguments
            // left null.
            VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(mEntities[0] as Vmomi.ResourcePool, null, null);
        }

        void miResourceGroupNewVM_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.VirtualMachine.NewVM(mEntities[0] as Vmomi.ResourcePool);
        }

        void miResPoolNewVApp_Click(object sender, System.EventArgs e)
        {
            VpxDebug.Assert(mEntities[0] != null);
            VpxDebug.Assert(mEntities[0] is Vmomi.ResourcePool);
            Vmomi.ResourcePool resourcePool = mEntities[0] as Vmomi.ResourcePool;
            // The service is taken from the pool itself, so the vApp is made on the server that
            // owns that pool.
            VpxClient.Common.UiCommands.VirtualApp.CreateVApp(resourcePool, null, resourcePool.Service);
        }

        void miRemoveResourceGroup_Click(object sender, System.EventArgs e)
        {
            // The whole selection is destroyed, not just the first entry.
            Helper.DestroyManagedEntity(mEntities);
        }

        void miHostVMResources_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        // Misc menu handlers
        #region Misc MenuItemHandlers
        void miVmConsole_Click(object sender, System.EventArgs e)
        {
            // Console, edit and the snapshot handlers below act on the first selection only; reset
            // takes the whole selection.
            VpxClient.Common.UiCommands.VirtualMachine.ShowConsoleDialog(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miVmProperties_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.Edit(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miVmReset_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.ResetMulti(mEntities, true);
        }

        void miVmInstallTools_Click(object sender, EventArgs e)
        {
            //  If you are in install mode then install tools. 
            if (miVmInstallTools.Text == Resource.GetString("vpxClient.InventoryContextMenus.InstallEvteToTools"))
            {
                // Install is chosen when the item reads as the install text, unmount when it reads
                // as the end text; the text is set elsewhere, and any other text does nothing.
                VirtualMachine.InstallTools(mEntities);
            }
            else if (miVmInstallTools.Text == Resource.GetString("vpxClient.InventoryContextMenus.EndEvteTo"))
            {
                VirtualMachine.UnMountTools(mEntities);
            }
        }

        void miNewTask_Click(object sender, System.EventArgs e)
        {
        }

        void miVMPerfReport_Click(object sender, System.EventArgs e)
        {
            // The performance report is run for the first selected VM.
            Helper.DoReportPerformance(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miHostReport_Click(object sender, System.EventArgs e)
        {
            // A compute resource is swapped for its host before the report is made; the `is` test
            // also accepts derived types.
            Vmomi.ManagedEntity entity = mEntities[0] as Vmomi.ManagedEntity;
            if (entity is Vmomi.ComputeResource)
            {
                entity = entity.Service.Inventory.HostFor[entity as Vmomi.ComputeResource];
            }

            Helper.DoReportHostSummary(entity);
        }

        void miHostPerfReport_Click(object sender, System.EventArgs e)
        {
            Vmomi.ManagedEntity entity = mEntities[0] as Vmomi.ManagedEntity;
            if (entity is Vmomi.ComputeResource)
            {
                entity = entity.Service.Inventory.HostFor[entity as Vmomi.ComputeResource];
            }

            // Same host resolution as miHostReport_Click, feeding the performance report instead.
            Helper.DoReportPerformance(entity);
        }

        void miDatacenterNewFolder_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Datacenter.CreateFolder(mEntities[0] as Vmomi.Datacenter);
        }

        void miDatacenterNewVM_Click(object sender, System.EventArgs e)
        {
            // Debug-only check that the first selection is a datacenter, as the datacenter
            // handlers here expect.
            VpxDebug.Assert(mEntities[0] is Vmomi.Datacenter);
            VpxClient.Common.UiCommands.VirtualMachine.NewVM(mEntities[0] as Vmomi.Datacenter);
        }

        void miDatacenterAddHost_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Datacenter.AddHost(mEntities[0] as Vmomi.Datacenter);
        }

        void miDatacenterRemove_Click(object sender, System.EventArgs e)
        {
            // Every selected datacenter is destroyed.
            Helper.DestroyManagedEntity(mEntities);
        }

        void miDatacenterNewStoragePod_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Datacenter.CreateStoragePod(mEntities[0] as Vmomi.Datacenter);
        }

        void miDatacenterNewCluster_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.Datacenter.CreateCluster(mEntities[0] as Vmomi.Datacenter);
        }

        void miTakeSnapshot_Click(object sender, EventArgs e)
        {
            bool memory = false;
            // Whether memory goes into the snapshot comes from the item's Tag; a missing or
            // non-bool Tag leaves it false.
            if (this.miVmTakeSnapshot.Tag != null && this.miVmTakeSnapshot.Tag is bool)
            {
                memory = (bool)this.miVmTakeSnapshot.Tag;
            }
            VirtualMachine.TakeSnapshot(mEntities[0] as Vmomi.VirtualMachine, memory);
        }

        void miRevertSnapshot_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.RevertSnapshot(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miSnapshotManager_Click(object sender, System.EventArgs e)
        {
            VirtualMachine.ShowSnapshotManager(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miVmConsolidate_Click(object sender, System.EventArgs e)
        {
            // Disk consolidation takes the whole selection.
            VirtualMachine.ConsolidateDisks(mEntities);
        }

        void AddPermission_Click(object sender, System.EventArgs e)
        {
            // In single-host mode a permission cannot be set on the host or its compute resource
            // directly, so the root folder is used instead.
            if (mSingleHost)
            {
                if (mEntities[0] is Vmomi.HostSystem || mEntities[0] is Vmomi.ComputeResource)
                {
                    // This writes into mEntities itself, so the swap stays in the shared selection
                    // after this handler returns.
                    mEntities[0] = VimContext.Service.Inventory.RootFolder;
                }
            }
            // Opens the multi-entity add-permission wizard, with this control as the owner and the
            // context's service.
            VpxClient.Common.Util.Wizards.Authorization.AddAclMulti(this, mEntities, mVimContext.Service);
        }

        void miDeletePermission_Click(object sender, System.EventArgs e)
        {
            // The object that holds the permission is mManagedObject, the menu's context object,
            // while mEntities holds the selected permission entries.
            Vmomi.ManagedEntity managedEntity = this.mManagedObject as Vmomi.ManagedEntity;
            if (mSingleHost && managedEntity is Vmomi.ComputeResource)
            {
                // fix inventory bug, two nodes refer to the same object
                managedEntity = managedEntity.Service.Inventory.SingleHost;
            }
            VpxClient.Common.Util.Wizards.Authorization.DeleteAclMulti(managedEntity, mEntities);

        }

        void miEditPermission_Click(object sender, System.EventArgs e)
        {
            Vmomi.ManagedEntity managedEntity = this.mManagedObject as Vmomi.ManagedEntity;
            // Same single-host swap as in miDeletePermission_Click, so edit and delete resolve the
            // same entity.
            if (mSingleHost && managedEntity is Vmomi.ComputeResource)
            {
                managedEntity = managedEntity.Service.Inventory.SingleHost;
            }
            // Without a managed entity to edit against, the click does nothing.
            if (managedEntity != null)
            {
                VpxClient.Common.Util.Wizards.Authorization.EditAcl(managedEntity, mEntities);
            }
        }

        void miPerfResourceGroup_Click(object sender, System.EventArgs e)
        {
            // The resource pool performance report uses the first selection as a managed entity.
            Helper.DoReportPerformance(mEntities[0] as Vmomi.ManagedEntity);
        }

        /// <summary>
        /// Finishes any inline edit still in progress in the roles list before another role
        /// operation runs; it does nothing when no application object exists or the active admin
        /// view is not the roles view.
        /// </summary>
        void FinishRolePendingInlineEditing()
        {
            if (VpxClient.Common.Globals.TheApp == null)
                return;
            VimView view = VpxClient.Common.Globals.TheApp.GetActiveAdminView();
            // The cast to RolesView relies on the ViewID check just before it.
            if (view != null && view.ViewID == ViewID.RolesView)
                ((Admin.RolesView)view).RolesList.FinishPendingInlineEditing();
        }

        void miRoleAdd_Click(object sender, System.EventArgs e)
        {
            // Pending edits are finished first, so the new role is added after any in-progress
            // rename is done.
            FinishRolePendingInlineEditing();
            VpxClient.Common.UICommands.Authorization.AddRoleFromUI(mVimContext.Service);
        }
        void miRoleDuplicate_Click(object sender, System.EventArgs e)
        {
            FinishRolePendingInlineEditing();
            // The source role is identified by its RoleId taken from the first selected entry,
            // which must be a Role or the cast throws.
            VpxClient.Common.UICommands.Authorization.CloneRole(((Vmomi.AuthorizationManager.Role)mEntities[0]).RoleId, mVimContext.Service);

        }
        void miRoleRemove_Click(object sender, System.EventArgs e)
        {
            // Removes every selected role, on the context's service.
            VpxClient.Common.UICommands.Authorization.DeleteRoleMulti(mEntities, mVimContext.Service);
        }
        void miRoleSettings_Click(object sender, System.EventArgs e)
        {
            // Opens the role settings for the first selected role.
            VpxClient.Common.UICommands.Authorization.EditRoleFromUI(mEntities[0] as Vmomi.AuthorizationManager.Role, mVimContext.Service);
        }

        void miTemplateDeploy_Click(object sender, System.EventArgs e)
        {
            // Template deploy, convert and clone each act on the first selected template.
            VpxClient.Common.UiCommands.VirtualMachine.Deploy(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miTemplateUploadToIL_Click(object sender, EventArgs e)
        {
            // Unlike miVmUploadAsTemplateToIL_Click, the entry is cast directly to VirtualMachine,
            // so a non-VM entry throws here.
            Common.UiCommands.ImageLibrary.UploadTemplateToLibrary((Vmomi.VirtualMachine)this.mEntities[0]);
        }

        void miTemplateConvert_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.VirtualMachine.ConvertToVirtualMachine(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miTemplateRemove_Click(object sender, EventArgs e)
        {
            // Template remove and delete mirror the VM pair: the bool is false for remove and true
            // for delete.
            VirtualMachine.RemoveMulti(mEntities, false);
        }

        void miTemplateDelete_Click(object sender, EventArgs e)
        {
            VirtualMachine.RemoveMulti(mEntities, true);
        }

        void miTemplateClone_Click(object sender, System.EventArgs e)
        {
            VpxClient.Common.UiCommands.VirtualMachine.CloneTemplateToTemplate(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miVmCloneToTemplate_Click(object sender, System.EventArgs e)
        {
            // Clones the first selected VM into a template.
            VpxClient.Common.UiCommands.VirtualMachine.CloneVmToTemplate(mEntities[0] as Vmomi.VirtualMachine);
        }

        void miDatastoreBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Browsing is only currentry supported from vCs.
                Vmomi.Datastore ds = mEntities[0] as Vmomi.Datastore;
                // A non-datastore selection does nothing; the service is cast with as, so a
                // service that is not a VcService is passed as null.
                if (ds != null)
                    VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface.Explore(ds.Service as VmomiSupport.VcService, ds,
                        new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.RegisterSelectedVMHandler(VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.RegisterVMCallback),
                        new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.ExportMediaToLibraryHandler(VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.ExportMediaCallback),
                        new VpxClientCommon.DatastoreBrowserClient.DatastoreExplorerControl.ImportMediaFromLibraryHandler(VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.ImportMediaCallback),
                        VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
            }
            catch (Exception ex)
            {
                // Any exception while opening the browser is shown in an error dialog titled with
                // the browser's resource string instead of escaping the click handler.
                VpxClientCommon.Util.Dialogs.ShowException(ex, Resource.GetString("vpxClient.HostSummary.DSBrowser"));
            }
        }

        void miClusterNewResPool_Click(object sender, System.EventArgs e)
        {
            Vmomi.ComputeResource cluster = mEntities[0] as Vmomi.ComputeResource;
            // A new pool is made under the cluster's root resource pool, found through the
            // inventory's ResourcePoolFor map.
            Vmomi.ResourcePool rootResourcePool = cluster.Service.Inventory.ResourcePoolFor[cluster];
            VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(rootResourcePool, null, null);
        }

        void miHostNewResourcePool_Click(object sender, System.EventArgs e)
        {
            // The target host comes from data stored on the menu item under "hostSystem", not from
            // mEntities.
            ToolStripMenuItemEx mi = sender as ToolStripMenuItemEx;
            if (mi == null)
            {
                // A sender of another type only asserts in debug builds; release builds just
                // return.
                VpxDebug.Assert(false, "Not a ToolStripMenuItemEx.");
                return;
            }
            Vmomi.HostSystem hostSystem = mi.GetClickHandlerDataItem("hostSystem") as Vmomi.HostSystem;
            // An item with no host attached does nothing.
            if (hostSystem == null)
            {
                return;
            }
            // The host's root resource pool becomes the parent of the new pool.
            Vmomi.ResourcePool rootResourcePool = hostSystem.Service.Inventory.ResourcePoolFor[hostSystem];
            VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(rootResourcePool, null, null);
        }

        void miClusterNewVApp_Click(object sender, System.EventArgs e)
        {
            Vmomi.ComputeResource cluster = mEntities[0] as Vmomi.ComputeResource;
            // Same root-pool lookup as miClusterNewResPool_Click, used here as the vApp's parent
            // pool.
            Vmomi.ResourcePool rootResourcePool = cluster.Service.Inventory.ResourcePoolFor[cluster];
            VpxClient.Common.UiCommands.VirtualApp.CreateVApp(rootResourcePool, null, rootResourcePool.Service);
        }

        void miHostNewVApp_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItemEx mi = sender as ToolStripMenuItemEx;
            if (mi == null)
            {
                VpxDebug.Assert(false, "Not a ToolStripMenuItemEx.");
                return;
            }
            // Same item-data lookup as miHostNewResourcePool_Click, keyed by "hostSystem".
            Vmomi.HostSystem hostSystem = mi.GetClickHandlerDataItem("hostSystem") as Vmomi.HostSystem;
            if (hostSystem == null)
            {
                return;
            }
            Vmomi.ResourcePool rootResourcePool =  hostSystem.Service.Inventory.ResourcePoolFor[hostSystem];
            // The service is taken from the resolved root pool rather than from the host.
            VpxClient.Common.UiCommands.VirtualApp.CreateVApp(rootResourcePool, null, rootResourcePool.Service);
        }
        void miClusterSettings_Click(object sender, System.EventArgs e)
        {
            Vmomi.ClusterComputeResource cluster = mEntities[0] as Vmomi.ClusterComputeResource;
            // Opens the settings editor for the first selected cluster.
            VpxClient.Common.UiCommands.Cluster.Edit(cluster);
        }

        void miReconfigureDas_Click(object sender, EventArgs e)
        {
            // HA reconfiguration takes the whole selection.
            HostSystem.ReconfigureDas(mEntities);
        }

        void mNetworkRemove_Click(object sender, EventArgs e)
        {
            // Builds the list of distributed port groups to destroy from the selection.
            List<Vmomi.Dvs.DistributedVirtualPortgroup> pgList =
                new List<Vmomi.Dvs.DistributedVirtualPortgroup>();

            foreach (Vmomi.ManagedEntity entity in mEntities)
            {
                if (entity is Vmomi.Dvs.DistributedVirtualPortgroup)
                {
                    Vmomi.Dvs.DistributedVirtualPortgroup pg = entity as Vmomi.Dvs.DistributedVirtualPortgroup;
                    // Uplink port groups are left out: selecting two port groups where one is an
                    // uplink gives a list of one.
                    if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(pg) == false)
                        pgList.Add(pg);
                }
                else
                {
                    // Non-port-group entries only assert in debug builds and are otherwise
                    // skipped.
                    VpxDebug.Assert(false, "Removing of legacy networks is not supported");
                }
            }
            // The filtered list is destroyed in one call; it may be empty if every selection was
            // filtered out.
            VpxClientCommon.Util.Helper.DestroyDvPortGroups(pgList);
        }

        void miDatastoreDelete_Click(object sender, EventArgs e)
        {
            // A sender of another type does nothing.
            ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
            if (menuItem == null)
                return;

            // A host attached to the item under "dataStoreHostSystem" scopes the removal to that
            // host.
            object dataItem = menuItem.GetClickHandlerDataItem("dataStoreHostSystem");
            if (dataItem == null)
            {
                // With no host attached, the selected datastores are removed without a host scope.
                Datastore.RemoveMulti(mEntities);
                return;
            }

            Vmomi.HostSystem host = dataItem as Vmomi.HostSystem;
            if(host != null)
            {
                // The host's config manager is stored in the shared mCfgMngr field before the
                // host-scoped removal runs.
                mCfgMngr = host.GetConfigManager();

                // A data item that is not a HostSystem falls through both branches, and nothing is
                // removed.
                Datastore.RemoveMulti(host, mEntities);
            }
        }
        #endregion

    }
}
