/*
 * Implements the client's command handlers for datastores, distributed virtual switches, port
 * groups and resource pools. Each handler either runs a wizard or dialog or issues asynchronous
 * server calls. Failures go to a message box through Dialogs.ShowException or to
 * Common.Util.AsyncError.Handler. Datastore mount and unmount first fetch the host's config
 * manager asynchronously, then act on the datastore's VMFS UUID. Maintenance mode work is grouped
 * in a TaskBatch, with a second callback that handles storage placement results. The pod and
 * folder add flows store their target in the static mFolder field, which wizard_OnStorageCreated
 * later reads to move the new datastore.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Vnode = VmomiSupport.InventoryTreeNode;
using VpxClientCommon.Util;
using VpxClientCommon;
using VpxClient;
using VpxClient.Common;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.Common
{
    public partial class UiCommands
    {
        public partial class Datastore
        {
            /// <summary>
            /// Asks the host for its config manager asynchronously, so the unmount only happens
            /// inside the callback, after this method has returned. The volume to unmount is
            /// identified by the UUID from GetVmfsDatastoreUuid, and the unmount's result goes to
            /// the shared async error handler.
            /// </summary>
            public static void UnmountAutoMountedVMFS(Vmomi.Datastore datastore, Vmomi.HostSystem host)
            {
               host.GetConfigManager(
                  new PropertyInvocationReturnHandler(delegate(PropertyInvocation pi)
                  {
                     // check for errors
                    if (pi.Error != null)
                    {
                        // display the exception in a message box
                        Dialogs.ShowException(pi.Error);
                        // Returning here keeps a failed config-manager fetch from reaching the
                        // unmount call.
                        return;
                    }

                    // cast the return value to be the right type for this property
                    if (pi.ReturnValue is Vmomi.Host.ConfigManager)
                    {
                        // When the return value is not a ConfigManager, the callback falls through
                        // and nothing is unmounted or reported.
                        Vmomi.Host.ConfigManager configManager = (Vmomi.Host.ConfigManager)pi.ReturnValue;
                        // unmount datastore
                        configManager.StorageSystem.UnmountVmfsVolume(GetVmfsDatastoreUuid(datastore),
                            new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
                    }
                 }
                 )
              );
            }

            /// <summary>
            /// Picks the hosts that can mount the datastore and need it, then chooses a path by
            /// count: more than one opens the mount wizard, exactly one is mounted directly, and
            /// zero ends the command. Example: four hosts, three of them capable and privileged,
            /// two of those already mounted, leaves one host, which is mounted without a wizard.
            /// </summary>
            public static void Mount(Vmomi.Datastore datastore)
            {
                Vmomi.Datastore.HostMountArray hostMountArr = GetDatastoreHosts(datastore);
                // A Set is used, so a host that appears twice in the host-mount array is offered
                // only once.
                Set<Vmomi.HostSystem> hostsToMount = new Set<Vmomi.HostSystem>();
                //first get a list of hosts that: have MISC_Mount privilege/can mount this datastore/is not already mounted
                foreach (Vmomi.Datastore.HostMount hostMount in hostMountArr)
                {
                    // A host counts only if it is mount capable and the user holds the
                    // MountVmfsVolume storage privilege on it. Failing either check drops the host
                    // even if the datastore is unmounted there.
                    if (Common.Util.Helper.IsVmfsDatastoreMountCapable(hostMount.Key) &&
                        Common.Util.Helper.HostHasStoragePrivilege(hostMount.Key, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MountVmfsVolume))
                    {
                        // Hosts where the datastore is already mounted are skipped, so they never
                        // reach the wizard or the direct mount.
                        if (hostMount.MountInfo.Mounted == false)
                        {
                            hostsToMount.Add(hostMount.Key);
                        }
                    }
                }

                // With two or more eligible hosts the user picks a subset in the wizard instead of
                // every host being mounted.
                if (hostsToMount.Count > 1) //more than one host, so display the mount wizard
                {
                    using (VpxClient.HostConfig.DatastoresAndVolumes.MountDatastoreWizard wz = new VpxClient.HostConfig.DatastoresAndVolumes.MountDatastoreWizard(datastore, hostsToMount))
                    {
                        // Mounting happens only when the wizard returns true. Each chosen host
                        // then gets its own asynchronous Mount call, and these calls are not
                        // ordered with respect to each other.
                        if (wz.Run(Globals.TheApp) == true)
                        {
                            //get back the list of hosts that the user is interested in mounting this datastore on
                            foreach (Vmomi.HostSystem host in wz.HostsToAdd)
                            {
                                Mount(datastore, host);
                            }
                        }
                    }
                }
                else
                {
                    // With no eligible host, the assertion flags the case in debug builds, and the
                    // following check still ends the command cleanly at runtime.
                    VpxDebug.Assert(hostsToMount.Count == 1, "The datastore appears to be mounted to all hosts!");
                    // This guard ensures that ToArray()[0] below is only reached with exactly one
                    // host.
                    if (hostsToMount.Count != 1)
                    {
                        return;
                    }

                    //only one host that is eligible for mount, so mount directly
                    Mount(datastore, hostsToMount.ToArray()[0]);
                }
            }
            /// <summary>
            /// Mounts on a single host using the same two-step callback pattern as the unmount:
            /// fetch the config manager, then call MountVmfsVolume with the datastore's VMFS UUID.
            /// An error from the property fetch is shown and stops the mount.
            /// </summary>
            public static void Mount(Vmomi.Datastore datastore, Vmomi.HostSystem host)
            {
                host.GetConfigManager(
                    new PropertyInvocationReturnHandler(delegate(PropertyInvocation pi)
                    {
                        // check for errors
                        if (pi.Error != null)
                        {
                            // display the exception in a message box
                            Dialogs.ShowException(pi.Error);
                            return;
                        }

                        // cast the return value to be the right type for this property
                        if (pi.ReturnValue is Vmomi.Host.ConfigManager)
                        {
                            Vmomi.Host.ConfigManager configManager = (Vmomi.Host.ConfigManager)pi.ReturnValue;
                            // mount datastore
                            configManager.StorageSystem.MountVmfsVolume(GetVmfsDatastoreUuid(datastore),
                                new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
                        }
                    }
                    )
                );
            }

            /// <summary>
            /// Starts enter-maintenance-mode on every Datastore in the list as one TaskBatch.
            /// Entries that are not datastores are skipped. An element that is not a ManagedEntity
            /// makes the foreach cast throw, and the catch shows that exception.
            /// </summary>
            public static void EnterMaintenanceModeMulti(System.Collections.ArrayList datastores)
            {
                try
                {
                    VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

                    // These locals are declared once and reassigned on each pass, so every
                    // datastore gets its own freshly built handler chain.
                    MethodInvocationReturnHandler mirh;
                    Vmomi.Datastore ds;
                    BatchTaskInfo bti;

                    foreach (Vmomi.ManagedEntity entity in datastores)
                    {
                        if (entity is Vmomi.Datastore)
                        {
                            ds = (Vmomi.Datastore)entity;
                            bti = batch.AddAsyncTask(ds);

                            // The delegates are combined so each invocation result first reaches
                            // the batch's own handler and then OnEnterMaintenanceModeTaskCreated,
                            // in the order they were added.
                            mirh = new MethodInvocationReturnHandler(bti.InvocationHandler);
                            mirh += new MethodInvocationReturnHandler(OnEnterMaintenanceModeTaskCreated);
                            ds.EnterMaintenanceMode(mirh);
                        }
                    }

                    // The batch is told it is complete only after all tasks are added. An
                    // exception earlier in the loop jumps to the catch and skips this call.
                    batch.DoneAddingTasks();
                }
                catch (System.Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Inspects the StoragePlacementResult returned by entering maintenance mode. A null
            /// result, from an error or from any other return type, ends the method. A dialog is
            /// shown only when there are recommendations or per-VM DRS faults.
            /// </summary>
            private static void OnEnterMaintenanceModeTaskCreated(MethodInvocation mi)
            {
                Vmomi.StorageDrs.StoragePlacementResult res = mi.ReturnValue as Vmomi.StorageDrs.StoragePlacementResult;
                if (res == null)
                {
                    return;
                }

                // Either a non-empty recommendation list or a non-empty per-VM fault list is
                // enough to show the recommendations form.
                if ((res.Recommendations != null && res.Recommendations.Count > 0) ||
                    (res.DrsFault != null && res.DrsFault.FaultsByVm_ != null && res.DrsFault.FaultsByVm_.Count > 0))
                {
                    using (VpxClient.StoragePod.StoragePlacementRecommendationsForm form = new VpxClient.StoragePod.StoragePlacementRecommendationsForm(res, true))
                    {
                        // The form is set to non-exclusive, non-initial-placement mode, which fits
                        // moving VMs off a datastore rather than placing new ones.
                        form.MutuallyExclusiveMode = false;
                        form.StorageInitialPlacementMode = false;
                        // Outcomes: OK applies the recommendations the user kept, Ignore leaves
                        // the task alone, and any other result cancels the task unless it has
                        // already succeeded.
                        DialogResult ret = form.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            // The array is pre-sized to the number of selected recommendations.
                            // Only their keys are sent to the server.
                            StringArray keys = new StringArray(form.RecommendationsPerPod.Count);

                            foreach (Vmomi.Cluster.Recommendation s in form.RecommendationsPerPod)
                            {
                                keys.Append(s.Key);
                            }

                            // ApplyRecommendation is called on the StorageResourceManager of the
                            // same service that owns the maintenance task, and the returned task
                            // is handed to TaskMonitor to track.
                            Vmomi.Task t = res.Task.Service.ServiceInstanceContent.StorageResourceManager.ApplyRecommendation(keys);
                            TaskMonitor.Watch(t, TaskMonitor.Options.None);
                        }
                        else if (ret != DialogResult.Ignore)
                        {
                            try
                            {
                                // The task state is re-read from the server, so a task that
                                // already succeeded is not cancelled. Failures of the read or of
                                // the cancel are shown rather than thrown.
                                if (res.Task.GetInfo().State_ != Vmomi.TaskInfo.State.success)
                                {
                                    res.Task.Cancel();
                                }
                            }
                            catch (Exception e)
                            {
                                Dialogs.ShowException(e);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Wraps the single datastore in a one-element list so it follows the same batched path
            /// as a multi-selection.
            /// </summary>
            public static void EnterMaintenanceMode(Vmomi.Datastore datastore)
            {
                EnterMaintenanceModeMulti(new ArrayList { datastore });
            }

            /// <summary>
            /// Mirror of EnterMaintenanceModeMulti without the placement callback. Each result goes
            /// only to the batch's invocation handler, and entries that are not datastores are
            /// skipped.
            /// </summary>
            public static void ExitMaintenanceModeMulti(System.Collections.ArrayList datastores)
            {
                try
                {
                    VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

                    foreach (Vmomi.ManagedEntity entity in datastores)
                    {
                        if (entity is Vmomi.Datastore)
                        {
                            Vmomi.Datastore ds = (Vmomi.Datastore)entity;
                            BatchTaskInfo bti = batch.AddAsyncTask(ds);
                            ds.ExitMaintenanceMode(new MethodInvocationReturnHandler(bti.InvocationHandler));
                        }
                    }

                    batch.DoneAddingTasks();
                }
                catch (System.Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            public static void ExitMaintenanceMode(Vmomi.Datastore datastore)
            {
                ExitMaintenanceModeMulti(new ArrayList { datastore });
            }

            /// <summary>
            /// Returns the VMFS volume UUID when the datastore's info is a VmfsDatastoreInfo, and
            /// null for every other info type or when no info is available. The mount and unmount
            /// commands send this value as the volume identifier.
            /// </summary>
            public static string GetVmfsDatastoreUuid(Vmomi.Datastore datastore)
            {
                Vmomi.Datastore.Info info = GetDatastoreInfo(datastore);
                if (info != null &&
                    info is Vmomi.Host.VmfsDatastoreInfo)
                {
                    Vmomi.Host.VmfsDatastoreInfo vmfsDatastoreInfo = info as Vmomi.Host.VmfsDatastoreInfo;
                    if (vmfsDatastoreInfo != null)
                    {
                        Vmomi.Host.VmfsVolume volume = vmfsDatastoreInfo.Vmfs;
                        return volume.Uuid;
                    }
                }
                return null;
            }
            /// <summary>
            /// Starts an asynchronous refresh of the datastore and passes its result to the shared
            /// async error handler.
            /// </summary>
            public static void Refresh(Vmomi.Datastore ds)
            {
                ds.Refresh(delegate(MethodInvocation method)
                {
                    VpxClient.Common.Util.AsyncError.Handler(method);
                }
                );
            }
            /// <summary>
            /// Runs the add-datastore wizard scoped to the datacenter. No OnStorageCreated handler
            /// is attached, so the new datastore is not moved anywhere afterwards.
            /// </summary>
            public static void Add(Vmomi.Datacenter datacenter)
            {
                using (VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard addStorageWz = new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard(null, null, false))
                {
                    addStorageWz.Datacenter = datacenter;
                    addStorageWz.Run(Globals.TheApp);
                }
            }

            /// <summary>
            /// Stores the pod in the static mFolder before running the wizard, so that
            /// wizard_OnStorageCreated can move the new datastore into it. Because the field is
            /// shared, the most recent Add call decides the target.
            /// </summary>
            public static void Add(Vmomi.StoragePod pod)
            {
                mFolder = pod;
                using (VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard addStorageWz = new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard(null, null, false))
                {
                    // The wizard needs a datacenter, so the pod's datacenter is looked up in the
                    // service's inventory.
                    addStorageWz.Datacenter = pod.Service.Inventory.DatacenterFor[pod];
                    addStorageWz.OnStorageCreated += new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard.StorageCreated(wizard_OnStorageCreated);
                    addStorageWz.Run(Globals.TheApp);
                }
            }

            /// <summary>
            /// Same flow as the pod overload, with a folder as the move target and the folder's
            /// datacenter as the wizard scope.
            /// </summary>
            public static void Add(Vmomi.Folder folder)
            {
                mFolder = folder;
                using (VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard addStorageWz = new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard(null, null, false))
                {
                    Vmomi.Datacenter dc = folder.Service.Inventory.DatacenterFor[folder];
                    addStorageWz.Datacenter = dc;
                    addStorageWz.OnStorageCreated += new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard.StorageCreated(wizard_OnStorageCreated);
                    addStorageWz.Run(Globals.TheApp);
                }
            }

            /// <summary>
            /// Runs when the add wizard finishes. Only on success is the new datastore moved, as a
            /// one-element array, into whatever mFolder currently holds.
            /// </summary>
            static void wizard_OnStorageCreated(VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard wz, bool success)
            {
                if (success == true)
                {
                    Vmomi.Datastore newds = wz.NewDatastore;
                    VpxDebug.Assert(newds != null);
                    mFolder.MoveInto(new Vmomi.ManagedEntityArray(new Vmomi.ManagedEntity[] { newds }));
                }
            }
        }

        /// <summary>
        /// Command handlers for distributed virtual switches. Most of them run a wizard bound to a
        /// VimContext for the switch's service, then send the resulting change asynchronously.
        /// </summary>
        public class DistributedVirtualSwitch
        {
            /// <summary>
            /// Pairs a host's network system with a network config.
            /// </summary>
            public class DvsData
            {
                public Vmomi.Host.NetworkSystem NetworkSystem;
                public Vmomi.Host.NetworkConfig NetworkConfig;
            }
            /// <summary>
            /// A static dictionary shared by every caller, mapping a task to the DvsData pair for
            /// that task.
            /// </summary>
            public static Dictionary<Vmomi.Task, DvsData> _taskToDvsDataMap = new Dictionary<Vmomi.Task, DvsData>();

            /// <summary>
            /// Runs the create-port-group wizard against this switch. On completion, its single
            /// ConfigSpec is wrapped in an array and sent through AddPortgroups, with the result
            /// going to the async error handler.
            /// </summary>
            public static void CreateDVPortGroup(Vmomi.DistributedVirtualSwitch dvs)
            {
                try
                {
                    using (VpxClient.DVS.DVPortGroupWizard.CreateDVPortGroup createDVPgWizard
                            = new VpxClient.DVS.DVPortGroupWizard.CreateDVPortGroup())
                    {
                        Service service = dvs.Service;
                        EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                        context.Service = service;
                        createDVPgWizard.VimContext = context;
                        createDVPgWizard.DVS = dvs;
                        if (createDVPgWizard.Run(VpxClient.Common.Globals.TheApp))
                        {
                            Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray dvPGSpecArray = new Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray();
                            dvPGSpecArray.Append(createDVPgWizard.ConfigSpec);
                            dvs.AddPortgroups(dvPGSpecArray, new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                        }
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Runs the DVS wizard in add-host mode. The wizard's UpdateCommand is executed only
            /// when the wizard completes and actually produced a command.
            /// </summary>
            public static void AddHost(Vmomi.DistributedVirtualSwitch dvs)
            {
                try
                {
                    using (VpxClient.DVS.DVSWizard.DVSWizard wz = new VpxClient.DVS.DVSWizard.DVSWizard(VpxClient.DVS.DVSWizard.OperationType.AddHostToDVS))
                    {
                        Service service = dvs.Service;
                        EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                        context.Service = service;
                        wz.VimContext = context;
                        wz.ManagedEntity = dvs;
                        if (wz.Run(VpxClient.Common.Globals.TheApp))
                        {
                            if (wz.UpdateCommand != null)
                            {
                                wz.UpdateCommand.Execute(null, VpxClient.DVS.DVSWizard.Command.DvsUpdateCommandArgs.Empty);
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Same flow as AddHost, with the wizard in manage-hosts mode.
            /// </summary>
            public static void ManageHosts(Vmomi.DistributedVirtualSwitch dvs)
            {
                try
                {
                    using (VpxClient.DVS.DVSWizard.DVSWizard wz =
                        new DVS.DVSWizard.DVSWizard(DVS.DVSWizard.OperationType.ManageHosts))
                    {
                        Service service = dvs.Service;
                        EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                        context.Service = service;
                        wz.VimContext = context;
                        wz.ManagedEntity = dvs;
                        if (wz.Run(VpxClient.Common.Globals.TheApp))
                        {
                            if (wz.UpdateCommand != null)
                            {
                                wz.UpdateCommand.Execute(null, VpxClient.DVS.DVSWizard.Command.DvsUpdateCommandArgs.Empty);
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Runs the manage-port-groups wizard. The value of Run is not checked, and this method
            /// sends nothing to the server itself.
            /// </summary>
            public static void ManagePortGroups(Vmomi.DistributedVirtualSwitch dvs)
            {
                try
                {
                    using (VpxClient.DVS.DVPortGroupManageWizard.ManagePortGroupWizard wz =
                        new DVS.DVPortGroupManageWizard.ManagePortGroupWizard())
                    {
                        Service service = dvs.Service;
                        EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                        context.Service = service;
                        wz.VimContext = context;
                        wz.ManagedEntity = dvs;
                        wz.Run(VpxClient.Common.Globals.TheApp);
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// After a Yes/No warning that defaults to No, builds one reconfigure spec that removes
            /// every listed host from the switch. A null config read ends the command silently. An
            /// empty host list still sends a spec with an empty host array.
            /// </summary>
            public static void RemoveHost(Vmomi.DistributedVirtualSwitch dvs, List<Vmomi.HostSystem> hosts)
            {
                try
                {
                    if (VpxClientCommon.Util.Dialogs.ShowWarning(
                        VpxClient.Common.Localization.Resource.GetString("UICommand.DVS.Host.RemoveWarning"),
                        VpxClient.Common.Localization.Resource.GetString("UICommand.DVS.Host.RemoveCaption"),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Vmomi.DistributedVirtualSwitch.ConfigInfo configInfo = dvs.GetConfig();
                        if (configInfo == null)
                        {
                            return;
                        }
                        Vmomi.DistributedVirtualSwitch.ConfigSpec dvsConfigSpec = Vmomi.DistributedVirtualSwitch.ConfigSpec.NewInstance();
                        // The spec carries the ConfigVersion that was just read, so the
                        // reconfigure is applied against that version of the switch configuration.
                        dvsConfigSpec.ConfigVersion = configInfo.ConfigVersion;
                        Vmomi.Dvs.HostMember.ConfigSpecArray hostMemberConfigSpecArray = new Vmomi.Dvs.HostMember.ConfigSpecArray();

                        Vmomi.Dvs.HostMember.ConfigSpec hostMemberConfigSpec;
                        foreach (Vmomi.HostSystem host in hosts)
                        {
                            hostMemberConfigSpec = Vmomi.Dvs.HostMember.ConfigSpec.NewInstance();
                            hostMemberConfigSpec.Host = host;
                            // The remove operation is sent as the server-side enum name string
                            // produced by ServerGivenEnumName, not as the client enum value.
                            hostMemberConfigSpec.Operation = QuabeVia.Utils.TypeOps.ServerGivenEnumName((Vmomi.ConfigSpecOperation)Vmomi.ConfigSpecOperation.remove);
                            hostMemberConfigSpecArray.Append(hostMemberConfigSpec);
                        }
                        dvsConfigSpec.Host = hostMemberConfigSpecArray;
                        dvs.Reconfigure(dvsConfigSpec, new MethodInvocationReturnHandler(UiCommands.OnTaskCreated));
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Passes the hosts to RectifyHost in one call. The created task goes to
            /// UiCommands.OnTaskCreated, and any synchronous exception is shown.
            /// </summary>
            public static void RectifyHost(Vmomi.DistributedVirtualSwitch dvs, Vmomi.HostSystemArray hosts)
            {
                try
                {
                    dvs.RectifyHost(hosts, new MethodInvocationReturnHandler(UiCommands.OnTaskCreated));
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Opens the switch's edit form modally. Any changes are handled by the form itself.
            /// </summary>
            public static void EditDVS(Vmomi.DistributedVirtualSwitch dvs)
            {
                using (VpxClient.DVS.FormEditDVS dlg = new VpxClient.DVS.FormEditDVS(dvs))
                {
                    dlg.ShowDialog();
                }
            }

            /// <summary>
            /// Looks up the switch's datacenter and hands off to the datacenter migrate command. If
            /// no datacenter is found, nothing happens.
            /// </summary>
            public static void MigrateVMs(Vmomi.DistributedVirtualSwitch dvs)
            {
                Vmomi.Datacenter dc = dvs.Service.Inventory.DatacenterFor[dvs];
                if (dc != null)
                {
                    VpxClient.Common.UiCommands.Datacenter.MigrateVMs(dc, dvs);
                }
            }

            /// <summary>
            /// Runs the upgrade wizard with the datacenter as its managed entity and the switch and
            /// its summary as inputs. On completion, it requests the upgrade product-spec operation
            /// with the wizard's spec. There is no try/catch here, so exceptions reach the caller.
            /// </summary>
            public static void UpgradeDVS(Vmomi.DistributedVirtualSwitch dvs, Vmomi.DistributedVirtualSwitch.Summary dvsSummary)
            {
                using (VpxClient.DVS.DVSUpgradeWizard.DVSUpgradeWizard wz =
                    new VpxClient.DVS.DVSUpgradeWizard.DVSUpgradeWizard())
                {
                    Service service = dvs.Service;
                    EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                    context.Service = service;
                    wz.VimContext = context;
                    wz.ManagedEntity = service.Inventory.DatacenterFor[dvs];
                    wz.Dvs = dvs;
                    wz.DvsSummary = dvsSummary;

                    if (wz.Run(VpxClient.Common.Globals.TheApp))
                    {
                        dvs.PerformProductSpecOperation(QuabeVia.Utils.TypeOps.ServerGivenEnumName((Vmomi.DistributedVirtualSwitch.ProductSpecOperationType)Vmomi.DistributedVirtualSwitch.ProductSpecOperationType.upgrade), wz.UpgradeProductSpec);
                    }
                }
            }

            public static void EditDescription(Vmomi.DistributedVirtualSwitch dvs, string description)
            {
                try
                {
                    using (VpxClient.EditNotesDlg dlg = new VpxClient.EditNotesDlg(description))
                    {
                        // The config version is read before the dialog opens. If the switch is
                        // reconfigured while the dialog is up, the spec still carries the older
                        // version.
                        String version = dvs.GetConfig().ConfigVersion;
                        // The note text in the dialog is limited to 255 characters.
                        dlg.MaxLength = 255;

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // Only ConfigVersion and Description are set, so this reconfigure
                            // changes just the description.
                            Vmomi.DistributedVirtualSwitch.ConfigSpec dvsConfigSpec = Vmomi.DistributedVirtualSwitch.ConfigSpec.NewInstance();
                            dvsConfigSpec.ConfigVersion = version;
                            dvsConfigSpec.Description = dlg.NotesText;
                            dvs.Reconfigure(dvsConfigSpec, new MethodInvocationReturnHandler(UiCommands.OnTaskCreated));
                        }
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
        }

        /// <summary>
        /// Opens the port group's properties form modally. Any edits are handled inside the form.
        /// </summary>
        public class DVPortGroup
        {
            public static void EditDVPortGroup(Vmomi.Dvs.DistributedVirtualPortgroup dvPg)
            {
                using (VpxClient.DVS.FormPortgroupProperties dlg =
                    new DVS.FormPortgroupProperties(dvPg))
                {
                    dlg.ShowDialog();
                }
            }
        }

        public partial class ResourcePool
        {
            /// <summary>
            /// Serves two modes. When both resourceConfigSpec and runtimeInfo are given, it edits
            /// rp. Otherwise it creates a new pool, treats rp as the parent, and clears rp. On OK,
            /// it builds a ResourceConfigSpec from the dialog's CPU and memory allocations and
            /// sends either CreateResourcePool or UpdateConfig.
            /// </summary>
            public static void EditResourcePool(Vmomi.ResourcePool rp, Vmomi.ResourceConfigSpec resourceConfigSpec,
                Vmomi.ResourcePool.RuntimeInfo runtimeInfo)
            {
                try
                {
                    VpxClient.ResPoolEditInfo resPoolEditInfo;
                    VpxClient.Common.Util.Helper.InitResPoolEditInfo(out resPoolEditInfo);

                    Vmomi.ResourcePool rpParent = null;
                    bool createResPool = false;
                    if ((resourceConfigSpec != null) && (runtimeInfo != null))
                    {
                        // resource pool editing view
                        Vnode node = rp.Service.Inventory.GetNode(rp);
                        resPoolEditInfo.mName = node.Name;
                        resPoolEditInfo.mCpuResAlloc = resourceConfigSpec.CpuAllocation;
                        resPoolEditInfo.mMemoryResAlloc = resourceConfigSpec.MemoryAllocation;
                        resPoolEditInfo.mRuntimeInfo = runtimeInfo;
                        // In edit mode the parent comes from the inventory. The as-cast leaves it
                        // null when the parent is not a resource pool.
                        rpParent = rp.Service.Inventory.GetParent(rp) as Vmomi.ResourcePool;
                    }
                    else
                    {
                        // resource pool creating view
                        createResPool = true;
                        rpParent = rp;
                        // From here on a null rp means create mode, both for the limit calculation
                        // and for the dialog.
                        rp = null;
                    }
                    // Limits are computed with rp null in create mode, so only the parent's values
                    // contribute.
                    VpxClient.Common.Util.Helper.SetResourceLimitsForRP(rp, rpParent, null, ref resPoolEditInfo);

                    using (VpxClient.ResPoolEditDlg dlg = new VpxClient.ResPoolEditDlg(rp, rpParent, resPoolEditInfo))
                    {
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            Vmomi.ResourceConfigSpec rcs = Vmomi.ResourceConfigSpec.NewInstance();
                            rcs.CpuAllocation = dlg.CPUResourceAllocation;
                            rcs.MemoryAllocation = dlg.MemoryResourceAllocation;
                            if (createResPool)
                            {
                                rpParent.CreateResourcePool(dlg.ResourceName, rcs,
                                    new MethodInvocationReturnHandler(delegate(MethodInvocation mi)
                                    {
                                        // The parent is marked for expansion in the inventory only
                                        // when creation succeeded. The result is passed to the
                                        // async error handler either way.
                                        if (mi.Error == null)
                                        {
                                            InventoryCommon.PendingExpandObject = rpParent;
                                        }
                                        Common.Util.AsyncError.Handler(mi);
                                    }));
                            }
                            else
                            {
                                // In edit mode the spec names the pool being updated before
                                // UpdateConfig sends it together with the possibly renamed pool
                                // name.
                                rcs.Entity = rp;
                                rp.UpdateConfig(dlg.ResourceName, rcs, new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e,
                        VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
                }
            }

            /// <summary>
            /// Moves the listed entities into the pool. If the pool already has children, or the
            /// service topology is not built yet, the shares of every moved entity are first
            /// checked against the pool. One invalid entity cancels the whole move, and a valid
            /// list is sent through MoveInto.
            /// </summary>
            public static void MoveInto(Vmomi.ResourcePool rp, Vmomi.ManagedEntityArray list)
            {
                try
                {
                    // verify type of managed entity
                    if (!UiCommands.VerifyManagedEntityListOperation(list.List))
                    {
                        return;
                    }
                    // check resource pool to move vms into
                    if (VmomiSupport.Inventory.Utils.HasChildrenOfType(rp, typeof(Vmomi.ManagedEntity))
                        || !VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(rp.Service))
                    {
                        // Shares data for the moved entities and for the pool's current children
                        // is fetched in one round trip before the validation loop.
                        Vmomi.Core.PropertyCollector.ObjectContentArray contentArray = RetrieveSharesData(rp, list);
                        Hashtable vmSharesInfos;
                        Hashtable rpSharesInfos;
                        SharesInfo newRpSharesInfo = ComputeSharesInfo(rp, list, contentArray,
                            out vmSharesInfos, out rpSharesInfos);
                        foreach (Vmomi.ManagedEntity me in list)
                        {
                            // AreSharesValid is evaluated per entity, and the first failure
                            // returns without moving anything.
                            if (!AreSharesValid(me, newRpSharesInfo, vmSharesInfos, rpSharesInfos))
                            {
                                return;
                            }
                        }
                    }
                    rp.MoveInto(list, new MethodInvocationReturnHandler(UiCommands.OnTaskCreated));
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Builds a single property-collector filter. It has one object spec per moved entity,
            /// plus the target pool with traversals to its vm and resourcePool children. From these
            /// objects it requests VM CPU and memory shares and pool summary CPU and memory shares.
            /// Example: moving 2 VMs into a pool with 3 VMs and 1 child pool selects 7 objects: the
            /// 2 moved VMs, the pool, its 3 VMs and its child pool.
            /// </summary>
            private static Vmomi.Core.PropertyCollector.ObjectContentArray RetrieveSharesData(Vmomi.ResourcePool rp,
                Vmomi.ManagedEntityArray list)
            {
                Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                foreach (Vmomi.ManagedEntity me in list)
                {
                    Vmomi.Core.PropertyCollector.ObjectSpec objSpec1 = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                    objSpec1.Obj = me;
                    filterSpec.ObjectSet.Append(objSpec1);
                }
                Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                objSpec.Obj = rp;
                filterSpec.ObjectSet.Append(objSpec);
                // The traversal specs carry no nested selection, so collection goes only one level
                // below the target pool.
                Vmomi.Core.PropertyCollector.TraversalSpec tvs1 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
                tvs1.Type = typeof(Vmomi.ResourcePool);
                tvs1.Path = VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm;
                objSpec.SelectSet.Append(tvs1);
                Vmomi.Core.PropertyCollector.TraversalSpec tvs2 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
                tvs2.Type = typeof(Vmomi.ResourcePool);
                tvs2.Path = VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.ResourcePool_;
                objSpec.SelectSet.Append(tvs2);
                Vmomi.Core.PropertyCollector.PropertySpec propSpec1 = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                propSpec1.Type = typeof(Vmomi.VirtualMachine);
                propSpec1.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig.CpuAllocation.Shares.Shares);
                propSpec1.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig.MemoryAllocation.Shares.Shares);
                filterSpec.PropSet.Append(propSpec1);
                Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                propSpec.Type = typeof(Vmomi.ResourcePool);
                propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config.CpuAllocation.Shares.Shares);
                propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config.MemoryAllocation.Shares.Shares);
                filterSpec.PropSet.Append(propSpec);
                Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = new Vmomi.Core.PropertyCollector.FilterSpecArray();
                filterSpecs.Append(filterSpec);
                // RetrieveContents is called synchronously and its result is returned unchanged
                // for ComputeSharesInfo to use.
                Vmomi.Core.PropertyCollector.ObjectContentArray sharesPropertyValues =
                    rp.Service.ServiceInstanceContent.PropertyCollector.RetrieveContents(filterSpecs);
                return sharesPropertyValues;
            }
        }
    }
}
