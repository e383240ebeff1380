/*
 * UI command handlers for datacenter, cluster, compute resource and host actions; most of them
 * wrap one or more server calls, ask the user through warning dialogs where needed and show
 * exceptions in a dialog instead of passing them on. Adding or moving hosts into a cluster goes
 * through Cluster.AddHost, whose calls report to OnAddHostInitiated, which watches the task and
 * lets OnAddHostCompleted destroy a resource pool created for an add that failed or was cancelled.
 * Cluster.MoveInto chooses between that per-host path and one direct move, depending on whether
 * DRS is enabled, and warns about DPM standby or nested pools first. Disconnecting several hosts
 * first runs a background property-collector query (IsHostInDasCluster, RetrieveDasDataPerService,
 * the two filter builders and IsDasEnabled) and does the actual work in its callback. A reconnect
 * whose task ends in error reopens NWz to collect new connection data and retries once.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using System.Collections.Generic;
using QuabeVia.Utils;
using QuabeVia;
using VmomiSupport;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.VMMigration;

namespace VpxClient.Common
{
    public partial class UiCommands
    {
        public partial class Datacenter
        {
            ///  <summary>
            /// Moves the given entities into the child folder of the datacenter that matches the
            /// type of the first entity.
            /// </summary>
            /// <param name="datacenter"></param>
            /// <param name="entities">entities to add  </param>
            public static void MoveInto(Vmomi.Datacenter datacenter, Vmomi.ManagedEntityArray entities)
            {
                // Any exception from the folder lookup or the move call is shown to the user here
                // rather than passed to the caller.
                try
                {
                    // A null or empty array triggers a debug assertion and returns without moving
                    // anything.
                    if (entities == null)
                    {
                        VpxClient.VpxDebug.Assert(false, "Entities is null");
                        return;
                    }

                    if (entities.Count == 0)
                    {
                        VpxClient.VpxDebug.Assert(false, "Entities zero length");
                        return;
                    }

                    Vmomi.Folder folder;
                    // Only the first entity decides the target folder, so every entity in the
                    // array is sent to that one folder whatever its own type.
                    Vmomi.ManagedEntity entity = entities[0];
                    if (entity == null)
                    {
                        VpxClient.VpxDebug.Assert(false, "Entity is null");
                        return;
                    }

                    // Type dispatch: VirtualMachine and VirtualApp map to the VM folder, Datastore
                    // to the datastore folder, and Network and DistributedVirtualSwitch to the
                    // network folder; any other type (a host or cluster, for example) falls
                    // through to the compute resource folder.
                    if (entity is Vmomi.VirtualMachine)
                    {
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>(datacenter);
                    }
                    else if (entity is Vmomi.VirtualApp)
                    {
                        // A vApp has no folder type of its own here and is placed with virtual
                        // machines.
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>(datacenter);
                    }
                    else if (entity is Vmomi.Datastore)
                    {
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.Datastore>(datacenter);
                    }
                    else if (entity is Vmomi.Network)
                    {
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.Network>(datacenter);
                    }
                    else if (entity is Vmomi.DistributedVirtualSwitch)
                    {
                        // A distributed switch is filed under the network folder, like a plain
                        // network.
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.Network>(datacenter);
                    }
                    else
                    {
                        // Catch-all branch, so folder is always assigned before the null check
                        // below.
                        folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.ComputeResource>(datacenter);
                    }

                    // The datacenter may lack a child folder of the chosen type; in that case
                    // nothing is moved and only an assertion fires.
                    if (folder == null)
                    {
                        VpxClient.VpxDebug.Assert(false, "Folder was null for " + datacenter);
                        return;
                    }

                    // The server call reports back through UiCommands.OnTaskCreated, so this
                    // method does not wait for the move to finish.
                    folder.MoveInto(entities, new MethodInvocationReturnHandler(UiCommands.OnTaskCreated));
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }
        }

        /// <summary>
        /// Cluster-level commands: adding and moving hosts, DRS/DPM warnings, editing settings,
        /// recommendations, and the HA capacity check used before hosts are removed.
        /// </summary>
        public class Cluster
        {
            /// <summary>
            /// Static and shared by every add-host completion; it is handed to
            /// UiCommands.OnAddHostComplete and then reset, so a value serves one completion only.
            /// </summary>
            private static Vmomi.Host.IpmiInfo mIpmiInfo = null;

            // This method is called when the add host task is complete
            static void OnAddHostComplete(Vmomi.TaskInfo info)
            {
                // The completion is forwarded together with the current IPMI information.
                UiCommands.OnAddHostComplete(info, mIpmiInfo);
                // Cleared after use so a later add-host completion does not pick up stale IPMI
                // data.
                mIpmiInfo = null;
            }

            /// <summary>
            /// This method pops up the add host wizard to allow the User to input connection information then calls
            /// the Cluster.AddHost WS-API using that input.
            /// If the host is given and not yet in a cluster it calls Cluster.MoveHostInto after the wizard instead.
            /// A host that already belongs to a cluster is moved into the root pool of this cluster without the wizard.
            /// </summary>
            /// <param name="cluster">cluster to add/move the host into.</param>
            /// <param name="host">host to add to the cluster.</param>
            public static void AddHost(Vmomi.ClusterComputeResource cluster, Vmomi.HostSystem host)
            {
                // Exceptions from building the dialog or from the synchronous server calls are
                // shown to the user rather than propagated.
                try
                {
                    // The using block disposes the dialog on every path, including the branch that
                    // never runs it.
                    using (AddHostWizard.NWz connectionWizardForAddingHost = new AddHostWizard.NWz())
                    {
                        // The context is bound to the cluster's own service, so the dialog works
                        // against the same server connection as the cluster.
                        EvteTo.Vim.Ui.Framework.VimContextImpl vimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                        vimContext.Service = cluster.Service;
                        connectionWizardForAddingHost.VimContext = vimContext;
                        // The datacenter is looked up from the cluster through the inventory so
                        // the dialog can show it.
                        connectionWizardForAddingHost.Datacenter = cluster.Service.Inventory.DatacenterFor[cluster];
                        connectionWizardForAddingHost.ClusterToAddHost = cluster;
                        // Holds whether the given host's compute resource is already a
                        // ClusterComputeResource; it stays false when no host is given.
                        bool hostInSameService = false;
                        if (host != null)
                        {
                            connectionWizardForAddingHost.HostToAddToCluster = host;
                            // Verify if host already belongs to a cluster
                            hostInSameService = (host.Service.Inventory.ComputeResourceFor[host] is Vmomi.ClusterComputeResource);
                        }

                        // Three cases: no host means adding a new host through the dialog; a host
                        // not in a cluster goes through the dialog and is then moved; a host
                        // already in a cluster is moved straight into the target's root pool.
                        if (host == null || !hostInSameService)
                        {
                            // This is a Move Host with empty resource pool or
                            // New host to be added
                            if (connectionWizardForAddingHost.Run(Globals.TheApp))
                            {
                                // Stays null unless the user asked for a new pool and the
                                // cluster's root pool node exists; the add or move call below
                                // receives it as is.
                                Vmomi.ResourcePool zreatedResPool = null;
                                Vmomi.Host.ConnectSpec cSpec = connectionWizardForAddingHost.GetConnectSpec();
                                // Builds the allocation spec for the new pool: CPU and memory both
                                // get limit -1 (no limit in the resource allocation API),
                                // reservation 0, shares 0 and an expandable reservation.
                                if (connectionWizardForAddingHost.CreateNewResourcePool)
                                {
                                    ClusterNode clusterNode = (ClusterNode)cluster.Service.Inventory.GetNode(cluster);
                                    Vmomi.ResourceConfigSpec spec = Vmomi.ResourceConfigSpec.NewInstance();
                                    spec.CpuAllocation.Limit = -1;
                                    spec.CpuAllocation.Reservation = 0;
                                    spec.CpuAllocation.Shares = new Vmomi.SharesInfo();
                                    spec.CpuAllocation.Shares.Shares = 0;
                                    spec.CpuAllocation.ExpandableReservation = true;
                                    spec.MemoryAllocation.Limit = -1;
                                    spec.MemoryAllocation.Reservation = 0;
                                    spec.MemoryAllocation.Shares = new Vmomi.SharesInfo();
                                    spec.MemoryAllocation.Shares.Shares = 0;
                                    spec.MemoryAllocation.ExpandableReservation = true;

                                    // The root resource pool node comes from the cluster's
                                    // inventory node; the new pool is created as its child.
                                    ResourcePoolNode node = clusterNode.RootResourcePool;
                                    
                                    // With no root pool node, no pool is created and the host is
                                    // added or moved without one.
                                    if (node != null)
                                    {
                                        // The pool is created before the host is added; if the
                                        // later add or move task fails or is cancelled,
                                        // OnAddHostCompleted finds this pool among the call's
                                        // arguments and destroys it.
                                        zreatedResPool = ((Vmomi.ResourcePool)node.ManagedObject).CreateResourcePool(connectionWizardForAddingHost.NewResourcePoolName, spec);
                                    }
                                }

                                // A null host means a brand new host described by the dialog's
                                // ConnectSpec; otherwise the given standalone host is moved in.
                                if (host == null)
                                {
                                    // The dialog's DisableAdmin setting chooses between the two
                                    // add calls; both take the same spec, pool and license key.
                                    if (connectionWizardForAddingHost.DisableAdmin)
                                    {
                                        cluster.AddHostWithAdminDisabled(cSpec, true, zreatedResPool, connectionWizardForAddingHost.LicenseKey,
                                                                     new MethodInvocationReturnHandler(OnAddHostInitiated));
                                    }
                                    else
                                    {
                                        cluster.AddHost(cSpec, true, zreatedResPool,
                                                        connectionWizardForAddingHost.LicenseKey,
                                                        new MethodInvocationReturnHandler(OnAddHostInitiated));
                                    }

                                }
                                else
                                {
                                    // Moves the existing standalone host, with the pool created
                                    // above or null.
                                    cluster.MoveHostInto(host, zreatedResPool, new MethodInvocationReturnHandler(OnAddHostInitiated));
                                }
                            }
                        }
                        else
                        {
                            // Host is just quickly moved to root pool of the target, no connection requried
                            cluster.MoveHostInto(host, null, new MethodInvocationReturnHandler(OnAddHostInitiated));
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Shows failures from the synchronous part only; task failures are handled in
                    // OnAddHostCompleted.
                    Dialogs.ShowException(exception);
                }
            }

            /// <summary>
            /// Return handler for every add and move call in AddHost. A call error is shown and
            /// stops here; otherwise the returned task is watched until it ends.
            /// </summary>
            static void OnAddHostInitiated(QuabeVia.MethodInvocation mi)
            {
                if (mi.Error != null)
                {
                    Dialogs.ShowException(mi.Error);
                    return;
                }

                // The original invocation is passed along so OnAddHostCompleted can read the
                // arguments of the call that started the task.
                TaskMonitor.Watch(mi.ReturnValue as Vmomi.Task, mi, OnAddHostCompleted);
            }

            /// <summary>
            /// Runs when an add or move task ends. Only a cancelled or failed task triggers
            /// cleanup; a successful one leaves everything in place.
            /// </summary>
            static void OnAddHostCompleted(TaskMonitor monitor)
            {
                if (monitor.TaskInfo.Cancelled || monitor.TaskInfo.Error != null)
                {
                    Vmomi.ResourcePool createdResourcePool = null;
                    // Scans the original call's arguments for a ResourcePool. For
                    // MoveHostInto(host, null, ...) the argument is null, the type test fails and
                    // nothing is destroyed; for an add with a newly created pool, that pool is
                    // found.
                    foreach (object arg in (object[])monitor.MethodInvocation.Args)
                    {
                        if (arg is Vmomi.ResourcePool)
                        {
                            createdResourcePool = arg as Vmomi.ResourcePool;
                            // Stops at the first pool, which is the pool argument passed in
                            // AddHost.
                            break;
                        }
                    }

                    if (createdResourcePool != null)
                    {
                        // Removes the pool created for the failed add so no empty pool is left in
                        // the cluster.
                        createdResourcePool.Destroy();
                    }
                }
            }

            /// <summary>
            /// This method adds/moves hosts to a clustered compute resource.
            /// With DRS enabled each host is added through AddHost, after a warning when power management
            /// is on and not all hosts have exited standby. Otherwise the hosts are moved into the cluster directly.
            /// </summary>
            /// <param name="cluster">Cluster where the host resides</param>
            /// <param name="hosts">hosts to add.</param>
            public static void MoveInto(Vmomi.ClusterComputeResource cluster, Vmomi.HostSystemArray hosts)
            {
                // Failures in the node lookup, the configuration fetch or the move are shown to
                // the user.
                try
                {
                    ClusterNode clusterNode = (ClusterNode)cluster.Service.Inventory.GetNode(cluster);
                    // DRS counts as enabled only when DrsConfig exists and Enabled is set and
                    // true; a missing config or an unset flag takes the non-DRS path below.
                    if (clusterNode.DrsConfig != null && clusterNode.DrsConfig.Enabled.HasValue && clusterNode.DrsConfig.Enabled.Value)
                    {
                        // Check if power management is on
                        Vmomi.Cluster.ConfigInfoEx info = cluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
                        // The configuration is used only when it is a ConfigInfoEx with DPM data;
                        // otherwise the DPM warning is skipped.
                        if (info != null && info.DpmConfigInfo != null)
                        {
                            if (info.DpmConfigInfo.Enabled.HasValue && info.DpmConfigInfo.Enabled.Value)
                            {

                                // The warning appears only when DPM is enabled and
                                // AllHostsExitedStandby returns false.
                                if (!UiCommands.Cluster.AllHostsExitedStandby(hosts))
                                {
                                    // The plural text is the default and is replaced for a single
                                    // host; the caption is the same in both cases.
                                    string message = Localization.Resource.GetString("Cluster.MoveInto.DPMWarningPlural"); // move hosts
                                    string title = Localization.Resource.GetString("Cluster.MoveInto.DPMWarning.Caption"); // move hosts
                                    
                                    if (hosts.Count == 1)
                                    {
                                        message = Localization.Resource.GetString("Cluster.MoveInto.DPMWarningSingle"); // move host
                                    }
                                    // Cancel is the default button; any answer other than OK
                                    // aborts the whole operation, so no host is added.
                                    if (DialogBox.ShowDialog(MessageBoxIcon.Warning, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2, message, title) != DialogResult.OK)
                                    {
                                        return;
                                    }

                                }
                            }
                        }

                        // Each host goes through AddHost on its own, which moves hosts already in
                        // a cluster directly and opens NWz for the rest, once per host.
                        foreach (Vmomi.HostSystem host in hosts)
                        {
                            AddHost(cluster,host);
                        }

                        // Returns so the direct move below, used for clusters without DRS, is not
                        // also run.
                        return;
                    }
                    // No drs
                    
                    //only need host to be in a resource pool to warn
                    bool poolExists = NestedPoolsExist(hosts);

                    // Warns only when some host has child resource pools or its topology is not
                    // built yet; No is the default and cancels the move.
                    if (poolExists && Dialogs.ShowWarning(Localization.Resource.GetString("Cluster.NoDRS.MoveInto"), Localization.Resource.GetString("Common.Util.Warning"), 
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }

                    // Without DRS, all hosts are moved in a single call.
                    cluster.MoveInto(hosts);  
                    
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Returns true when hosts is null or empty, or when its first element is null.
            /// Otherwise it returns true only if exit-standby events were found and, for every
            /// host, the most recent of them is a success; a missing event manager or an empty
            /// event list yields false. For three hosts whose second host last failed to exit
            /// standby, the loop stops at that host and returns false.
            /// </summary>
            public static bool AllHostsExitedStandby(Vmomi.HostSystemArray hosts)
            {
                // Stays false on paths that find no event manager or no events, so the DPM warning
                // is shown.
                bool response = false;

                // get the most recent exit standby event (can be success or failure)
                if (hosts != null && hosts.Count > 0)
                {
                    // The first host's service supplies the event manager that is queried for
                    // every host in the array.
                    Vmomi.HostSystem host = hosts[0];
                    if (host != null)
                    {
                        Vmomi.Event.EventManager eventManager = host.Service.ServiceInstanceContent.EventManager;
                        if (eventManager != null)
                        {
                            // grab a list of the most recent exit events, for all hosts
                            Vmomi.Event.EventArray standbyEvents = Util.Events.GetLastTimeExitStandbyEvents(hosts, eventManager);
                            // No events at all counts as not having exited standby.
                            if (standbyEvents != null && standbyEvents.Count > 0)
                            {
                                // Assumed true and set back to false at the first host whose
                                // latest event is not a successful exit.
                                response = true;
                                foreach (Vmomi.HostSystem h in hosts)
                                {
                                    // get the most recent event for this host from the list
                                    Vmomi.Event.Event standbyEvent = Util.Events.GetMostRecentEvent(standbyEvents, h);
                                    if (!Util.Events.IsEventExitStandbySuccess(standbyEvent))
                                    {
                                        response = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else // handles test cases
                    {
                        // A null first element gives true without any server query.
                        response = true;
                    }
                }
                else
                {
                    // A null or empty array has nothing in standby, so it gives true.
                    response = true;
                }

                return response;
            }


            /// <summary>
            /// Returns true at the first host whose service topology is not built yet, or whose
            /// root resource pool has at least one child pool; null entries are skipped and an
            /// empty array gives false.
            /// </summary>
            private static bool NestedPoolsExist(Vmomi.HostSystemArray hosts)
            {
                foreach (Vmomi.HostSystem host in hosts)
                {
                    if (host != null)
                    {
                        // Without a constructed topology the pools cannot be inspected, so the
                        // answer leans toward showing the warning.
                        if (!VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(host.Service))
                        {
                            return true;
                        }

                        InventoryData inventory = host.Service.Inventory;
                        // The host's root pool comes from the inventory; any pool under it counts
                        // as nested.
                        Vmomi.ResourcePool rootPool = inventory.ResourcePoolFor[host];
                        Vmomi.ResourcePool child = VmomiSupport.Inventory.Utils.AnyChildOfType<Vmomi.ResourcePool>(rootPool);
                        if(child != null)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Migrates a set of virtual machines to a host.
            /// </summary>
            /// <param name="vms">vms to migrate.</param>
            /// <param name="host">host to migrate into</param>
            /// <param name="resource">resource pool on host to check against</param>
            public static void MigrateHost(Vmomi.VirtualMachineArray vms, Vmomi.HostSystem host, Vmomi.ResourcePool resource)
            {
                // When the list check fails, nothing is migrated.
                if (!UiCommands.VerifyManagedEntityListOperation(vms.List))
                {
                    return;
                }

                // The migration itself, including its dialogs and validation, is left to
                // MigrationFacade.
                MigrationFacade migrationFacade = new MigrationFacade();
                migrationFacade.MigrateVmsToHostSystem(vms, host, resource);
            }

            /// <summary>
            /// This method pops up the ClusterEditor to allow the User to edit the cluster settings.
            /// </summary>
            /// <param name="cluster"></param>
            public static void Edit(Vmomi.ClusterComputeResource cluster)
            {
                // Exceptions from either editor form are shown to the user.
                try
                {
                    // The ReleaseFeatures.Drs flag chooses between two editor form classes; each
                    // is initialized with the cluster before being shown modally.
                    if (ReleaseFeatures.Drs)
                    {
                        using (VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm ce =
                            new VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm())
                        {
                            ce.Initialize(cluster);
                            ce.ShowDialog();

                        }
                    }
                    else
                    {
                        using (VpxClient.Cluster.ClusterPropertiesPreLogan.General.ClusterEditorForm cform =
                            new VpxClient.Cluster.ClusterPropertiesPreLogan.General.ClusterEditorForm())
                        {
                            cform.Initialize(cluster);
                            cform.ShowDialog();
                        }
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Opens the editor on the given feature page. Without ReleaseFeatures.Drs it falls
            /// back to Edit(cluster), and the start page is not used.
            /// </summary>
            public static void Edit(Vmomi.ClusterComputeResource cluster, VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm.FeaturePage startPage)
            {
                try
                {
                    if (ReleaseFeatures.Drs)
                    {
                        using (VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm ce =
                            new VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm(startPage))
                        {
                            ce.Initialize(cluster);
                            ce.ShowDialog();

                        }
                    }
                    else
                    {
                        Edit(cluster);
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// With ReleaseFeatures.Drs it opens the DRS page and toStarRating is not used;
            /// otherwise the flag is passed to the constructor of the other form.
            /// </summary>
            public static void EditToStarRating(Vmomi.ClusterComputeResource cluster, bool toStarRating)
            {
                try
                {
                    if (ReleaseFeatures.Drs)
                    {
                        Edit(cluster, VpxClient.Cluster.ClusterProperties.General.ClusterEditorForm.FeaturePage.DRS);
                    }
                    else
                    {
                        using (VpxClient.Cluster.ClusterPropertiesPreLogan.General.ClusterEditorForm cform =
                            new VpxClient.Cluster.ClusterPropertiesPreLogan.General.ClusterEditorForm(toStarRating))
                        {
                            cform.Initialize(cluster);
                            cform.ShowDialog();
                        }
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }


            /// <summary>
            /// This method applies a recommendation for a given cluster
            /// </summary>
            /// <param name="cluster"></param>
            /// <param name="recommendation">Recommendation to apply</param>
            public static void ApplyRecommendation(Vmomi.ClusterComputeResource cluster, Vmomi.Cluster.Recommendation recommendation)
            {
                try
                {
                    // The assertion does not return early; execution continues to the server call.
                    VpxClient.VpxDebug.Assert(recommendation != null, "Tried to apply a null recommendation");

                    // applies the given recommendation
                    cluster.ApplyRecommendation(recommendation.Key);
                }
                catch (Vmomi.Fault.InvalidArgument e)
                {
                    // InvalidArgument faults go back to the caller, which must handle them; every
                    // other exception is shown here.
                    throw e;
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Refreshes server-side recommendations and gets client side recommendation
            /// </summary>
            /// <param name="cluster"></param>
            public static void RefreshRecommendations(Vmomi.ClusterComputeResource cluster)
            {
                // Refresh comes first so that GetRecommendation reads the server's updated
                // recommendations.
                try
                {
                    // forces the server to update its latest cached recommendations
                    cluster.RefreshRecommendation();
                    cluster.GetRecommendation();
                }
                catch (Exception e)
                {
                    DialogBox.ShowException(e);
                }
            }

            /// <summary>
            /// Returns false only when the host's parent node is a cluster with DasConfig enabled
            /// and the cluster's current failover level is at or below its configured level; every
            /// other case returns true. With FailoverLevel 1 and CurrentFailoverLevel 1 it returns
            /// false, and with CurrentFailoverLevel 2 it returns true.
            /// </summary>
            public static bool CheckDASHostRemoval(Vmomi.HostSystem host)
            {
                ClusterNode cluster = host.Service.Inventory.GetNode(host).ParentNode as ClusterNode;
                if (cluster != null)
                {
                    if (cluster.DasConfig != null)
                    {
                        if (cluster.DasConfig.Enabled.Value)   // DAS is enabled
                        {
                            // The summary is fetched from the server on each call to get the
                            // current failover level.
                            Vmomi.ClusterComputeResource.Summary summary = (Vmomi.ClusterComputeResource.Summary)((Vmomi.ClusterComputeResource)cluster.ManagedObject).GetSummary();
                            // Check against available failover capacity
                            if (summary.CurrentFailoverLevel <= cluster.DasConfig.FailoverLevel)
                            {
                                return false;   // No host has been removed
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Returns true when removal passes the HA check or the user answers Yes to the
            /// warning, and false when the user declines.
            /// </summary>
            public static bool CheckDASHostRemovalWithWarning(Vmomi.HostSystem host)
            {
                // The cluster node is needed only for its name in the message, and the warning is
                // shown only when CheckDASHostRemoval returned false, which requires a cluster
                // parent.
                ClusterNode cluster = host.Service.Inventory.GetNode(host).ParentNode as ClusterNode;
                if (!CheckDASHostRemoval(host))
                {
                    // The message is formatted with the cluster name and an empty second argument;
                    // No is the default button.
                    if (Dialogs.ShowWarning(String.Format(Localization.Resource.GetString("Common.UiCommands.AvailableHost"), ((cluster as TopologyNode).Name), string.Empty),
                        Localization.Resource.GetString("Common.UiCommands.ClusterWarning"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return false;
                    }
                }

                return true;
            }
        }   // End of Cluster

        /// <summary>
        /// Removal of a compute resource or other inventory entity, with an optional confirmation
        /// dialog.
        /// </summary>
        public class ComputeResource
        {
            /// <summary>
            /// Returns true only when the user answers Yes; No is the default button.
            /// </summary>
            static private bool ShowRemoveWarning()
            {
                return Dialogs.ShowWarning(String.Format(Localization.Resource.GetString("Common.UiCommands.RemovingHost"), "vSphere Client"),
                                           Localization.Resource.GetString("Common.UiCommands.ConfirmRmHost"),
                                           MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }

            /// <summary>
            /// Destroy an entity. - confirmation required.
            /// </summary>
            /// <param name="entity">The inventory object (VM, ResourcePool, Folder) that is to be removed</param>
            ///  <param name="forceRemove">Force remove without confirmation dialog.</param>
            public static void Destroy(Vmomi.ManagedEntity entity, bool forceRemove)
            {
                try
                {
                    // forceRemove short-circuits the check, so no dialog is shown.
                    if (forceRemove || ShowRemoveWarning())
                    {
                        // The destroy task is reported through OnTaskCreated, and this method does
                        // not wait for it.
                        entity.Destroy(new MethodInvocationReturnHandler(OnTaskCreated));
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }
        }   // End of ComputeResource    

        public partial class HostSystem
        {
            #region Private Helper Methods

            /// <summary>
            /// Returns the names of the entities whose host fails the HA capacity check, each
            /// followed by a newline, or an empty string when none fail. Entities are mapped to a
            /// host node to be checked, but only entities that are HostSystem objects themselves
            /// are named. For hosts A and B where only A fails, the result is "A\n".
            /// </summary>
            private static string CheckMultiOp(System.Collections.ArrayList hosts)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Collects the entities that failed the check; naming happens in a second pass.
                System.Collections.ArrayList result = new System.Collections.ArrayList();
                foreach (Vmomi.ManagedEntity entity in hosts)
                {
                    VmomiSupport.HostSystemNode hostNode = Util.Helper.GetHostSystemNode(entity);
                    if (hostNode != null)
                    {
                        Vmomi.HostSystem host = (Vmomi.HostSystem)hostNode.ManagedObject;
                        if (host != null)
                        {
                            if (!Cluster.CheckDASHostRemoval(host))
                            {
                                result.Add(entity);
                            }
                        }
                    }
                }

                if (result.Count > 0)
                {
                    foreach (Vmomi.ManagedEntity entity in result)
                    {
                        // A compute resource that failed through its host node is not named.
                        if (entity is Vmomi.HostSystem)
                        {
                            string name = entity.Service.Inventory.Topology.NameOf(entity);
                            sb.Append(name + "\n");
                        }
                    }
                }
                return sb.ToString();
            }

            // check that anyone of the host is a member of an HA cluster
            private static void IsHostInDasCluster(System.Collections.ArrayList hostList, NotifyHandler<bool> asyncCallback)
            {
                // With a null list or callback it returns without calling back, so the caller's
                // callback never runs.
                if (hostList == null || asyncCallback == null)
                {
                    return;
                }

                // The callback is attached to a notifier and called through it from the pool
                // thread, not called directly.
                SyncNotifier<bool> notifier = new SyncNotifier<bool>();
                notifier += asyncCallback;

                // run the whole process in the background
                System.Threading.ThreadPool.QueueUserWorkItem(delegate
                {
                    // Stays false if any server call throws, so the caller then treats no host as
                    // being in an HA cluster.
                    bool result = false;
                    try
                    {
                    // Copied into a set before grouping, so the same entity listed twice ends up
                    // once in each service's group.
                    QuabeVia.Utils.Set<Vmomi.ManagedEntity> entitySet = new QuabeVia.Utils.Set<Vmomi.ManagedEntity>();
                    // Entities are grouped by their service so each server gets one
                    // RetrieveContents call with all of its objects.
                    QuabeVia.Utils.Map<VmomiSupport.Service, QuabeVia.Utils.Set<Vmomi.ManagedEntity>> perServiceEntityMap = new QuabeVia.Utils.Map<VmomiSupport.Service, QuabeVia.Utils.Set<Vmomi.ManagedEntity>>();

                    foreach (Vmomi.ManagedEntity entity in hostList)
                    {
                        entitySet.Add(entity);
                    }

                    foreach (Vmomi.ManagedEntity entity in entitySet)
                    {
                        VmomiSupport.Service service = entity.Service;
                        // The set for a service is created the first time one of its entities
                        // appears.
                        if (!perServiceEntityMap.Contains(service))
                        {
                            perServiceEntityMap[service] = new QuabeVia.Utils.Set<Vmomi.ManagedEntity>();
                        }

                        perServiceEntityMap[service].Add(entity);
                    }

                    // Remains null when no service returns anything, and IsDasEnabled then returns
                    // false.
                    Vmomi.Core.PropertyCollector.ObjectContentArray masterListOfObjectContents = null;

                    foreach (VmomiSupport.Service service in perServiceEntityMap.Keys)
                    {
                        Vmomi.Core.PropertyCollector.ObjectContentArray objectContents = RetrieveDasDataPerService(perServiceEntityMap[service], service);

                        if (objectContents != null)
                        {
                            // avoid any unnecessary work
                            if (masterListOfObjectContents == null)
                            {
                                // The first non-null result becomes the accumulator, and later
                                // services' results are appended to it.
                                masterListOfObjectContents = objectContents;
                            }
                            else
                            {
                                masterListOfObjectContents.AddRange(objectContents);
                            }
                        }
                    }

                    // All services' contents are evaluated together, so a host is matched only
                    // with a cluster that is also in the list.
                    result = IsDasEnabled(masterListOfObjectContents);
                    }
                    catch (Exception)
                    {
                        // A failed server call is treated like nothing retrieved.
                        result = false;
                    }

                    // Called on both the success and the failure path, so the callback always
                    // fires once the work item runs.
                    notifier.Notify(result);
                });
            }

            //retrieves all needed data for a per-service filter call
            private static Vmomi.Core.PropertyCollector.ObjectContentArray RetrieveDasDataPerService(QuabeVia.Utils.Set<Vmomi.ManagedEntity> entitySet, VmomiSupport.Service service)
            {
                // Returns null without any server call for a null or empty set.
                if (entitySet == null || entitySet.Count == 0)
                {
                    return null;
                }

                Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = new Vmomi.Core.PropertyCollector.FilterSpecArray();

                System.Collections.Generic.List<Vmomi.HostSystem> hosts = new System.Collections.Generic.List<Vmomi.HostSystem>();
                System.Collections.Generic.List<Vmomi.ClusterComputeResource> clusters = new System.Collections.Generic.List<Vmomi.ClusterComputeResource>();

                // Hosts and clusters are split into separate filters; entities of any other type
                // are not queried.
                foreach (Vmomi.ManagedEntity entity in entitySet)
                {
                    if (entity is Vmomi.HostSystem)
                    {
                        hosts.Add(entity as Vmomi.HostSystem);
                    }
                    else if (entity is Vmomi.ClusterComputeResource)
                    {
                        clusters.Add(entity as Vmomi.ClusterComputeResource);
                    }
                }

                if (hosts.Count > 0)
                {
                    // Hosts are queried for their maintenance-mode flag.
                    filterSpecs.Append(GetMaintenanceHostFilter(hosts));
                }

                if (clusters.Count > 0)
                {
                    // Clusters are queried for their HA configuration.
                    filterSpecs.Append(GetHARelatedClusterFilter(clusters));
                }

                // A synchronous round trip through the service's property collector, made on the
                // thread pool thread started by IsHostInDasCluster.
                QuabeVia.UpdatesManager updatesManager = service.UpdatesManager;
                Vmomi.Core.PropertyCollector.ObjectContentArray objectContents = updatesManager.PropertyCollector.RetrieveContents(filterSpecs);

                return objectContents;
            }

            // Filter used to retrieve whether a cluster has HA enabled or not
            private static Vmomi.Core.PropertyCollector.FilterSpec GetHARelatedClusterFilter(System.Collections.Generic.List<Vmomi.ClusterComputeResource> clusters)
            {
                // Builds one ObjectSpec per cluster with no traversal and a single PropertySpec
                // for the DAS configuration, so each result carries a DasConfigInfo value.
                Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = null;

                foreach (Vmomi.ClusterComputeResource cluster in clusters)
                {
                    objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                    objectSpec.Obj = cluster;
                    filterSpec.ObjectSet.Append(objectSpec);
                }

                Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                propSpec.Type = typeof(Vmomi.ClusterComputeResource);
                propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Configuration.DasConfig);
                filterSpec.PropSet.Append(propSpec);

                return filterSpec;
            }

            // Filter used to retrieve whether a host is in maintenance mode
            private static Vmomi.Core.PropertyCollector.FilterSpec GetMaintenanceHostFilter(System.Collections.Generic.List<Vmomi.HostSystem> hosts)
            {
                // Same shape as the cluster filter: one ObjectSpec per host and one PropertySpec
                // for the runtime maintenance-mode flag.
                Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = null;

                foreach (Vmomi.HostSystem host in hosts)
                {
                    objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                    objectSpec.Obj = host;
                    filterSpec.ObjectSet.Append(objectSpec);
                }

                Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                propSpec.Type = typeof(Vmomi.HostSystem);
                propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode);
                filterSpec.PropSet.Append(propSpec);

                return filterSpec;
            }

            //Checking if HA is enabled on hosts 
            private static bool IsDasEnabled(Vmomi.Core.PropertyCollector.ObjectContentArray contents)
            {
                // Returns true as soon as one host that is out of maintenance mode has a parent
                // cluster whose retrieved DAS configuration is enabled. Hosts in maintenance or
                // with an unknown flag, hosts whose parent is not a cluster, and clusters absent
                // from the results all count as false.
                if (contents == null)
                {
                    return false;
                }

                // Maps each host to its maintenance flag and each cluster to its DAS enabled flag,
                // both nullable.
                Dictionary<Vmomi.HostSystem, bool?> hostMaintenanceMap = new Dictionary<Vmomi.HostSystem, bool?>();
                Dictionary<Vmomi.ClusterComputeResource, bool?> clusterMap = new Dictionary<Vmomi.ClusterComputeResource, bool?>();

                foreach (Vmomi.Core.PropertyCollector.ObjectContent content in contents)
                {
                    //new data for every host we're examining.
                    foreach (Vmomi.DynamicProperty prop in content.PropSet)
                    {
                        if (prop.Val != null)
                        {
                            // Emtpy case does not need to be handled
                            // ClusterProperties contain DasConfig
                            if (prop.Val is Vmomi.Cluster.DasConfigInfo)
                            {
                                Vmomi.Cluster.DasConfigInfo clusterConfig = prop.Val as Vmomi.Cluster.DasConfigInfo;
                                // Dictionary.Add throws if the same cluster appears twice; in
                                // IsHostInDasCluster that exception is caught and yields false.
                                clusterMap.Add(content.Obj as Vmomi.ClusterComputeResource, clusterConfig.Enabled);
                            }
                            // Host properties contain Runtime.InMaintenance mode
                            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode)
                            {
                                // The boxed bool is unboxed to a nullable value, so a missing or
                                // non-bool value becomes null.
                                hostMaintenanceMap.Add(content.Obj as Vmomi.HostSystem, prop.Val as bool?);
                            }
                        }
                    }
                }

                // check to see if the host is in cluster that has HA enabled  
                foreach (Vmomi.HostSystem host in hostMaintenanceMap.Keys)
                {
                    bool? maintenanceMode = hostMaintenanceMap[host];
                    // waiting for the maintenance mode value
                    if (maintenanceMode == null || maintenanceMode.Value == true)
                    {
                        continue;
                    }
                    else
                    {
                        // get the parent cluster
                        Vmomi.ClusterComputeResource cluster = host.Service.Inventory.Topology.ParentOf(host) as Vmomi.ClusterComputeResource;
                        // A host whose parent is a folder or a standalone compute resource is not
                        // counted.
                        if (cluster != null)
                        {
                            // value of DasEnabled flag
                            bool? dasEnabled;
                            // If the parent cluster was not queried, TryGetValue leaves the flag
                            // null and the host does not count.
                            clusterMap.TryGetValue(cluster, out dasEnabled);
                            // The first match ends the search with true.
                            if (dasEnabled != null && dasEnabled == true)    // found a host belonging to a cluster that has DAS enabled
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
            #endregion

            public static void DisconnectMulti(System.Collections.ArrayList hosts)
            {
                try
                {
                    bool needWarning = true;
                    bool disconnect = false;
                    // The callback runs after this method has returned: the hosts are disconnected
                    // there, after the warning when one of them is in a cluster with HA.
                    IsHostInDasCluster(hosts, delegate(bool result)
                    {
                        // With no HA cluster found, the hosts are disconnected without asking.
                        disconnect = !result;
                        if(result) //the sync notifier is saying we might have a cluster
                        {
                            // The user must pick Yes to go ahead; No is the default button.
                            disconnect = (Dialogs.ShowWarning(Localization.Resource.GetString("UICommand.HostSystem.DisconnectHADasCluster"), Localization.Resource.GetString("UICommand.HostSystem.DisconnectHADasClusterCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        }
                        // When the user declines, no host is disconnected.
                        if (!disconnect)
                        {
                            return;
                        }
                        foreach (Vmomi.ManagedEntity obj in hosts)
                        {
                            // Each entity is either a HostSystem or a ComputeResource, which is
                            // mapped to its host through the inventory.
                            Vmomi.HostSystem host = obj as Vmomi.HostSystem ?? obj.Service.Inventory.HostFor[(Vmomi.ComputeResource)obj];
                            // Each host gets its own disconnect call, reported through
                            // OnTaskCreated.
                            host.Disconnect(new QuabeVia.MethodInvocationReturnHandler(OnTaskCreated));
                        }
                    });
                }
                catch (Exception e)
                {
                    // Only exceptions thrown before the background query is queued are caught
                    // here; the callback body runs later, outside this try.
                    Dialogs.ShowException(e, Localization.Resource.GetString("Common.Util.Error"));
                }
            }

            /// <summary>
            /// This method recconnects a host.
            /// </summary>
            /// <param name="host"></param>
            /// <param name="showWarning"></param>
            public static void Reconnect(Vmomi.HostSystem host,  bool showWarning)
            {
                try
                {
                    // Starts as Yes so that a call with showWarning false reconnects without a
                    // dialog.
                    DialogResult result = System.Windows.Forms.DialogResult.Yes;
                    if (showWarning)
                    {
                        result = Dialogs.ShowWarning(Localization.Resource.GetString("UICommand.HostSystem.ReconnectWarning"), Localization.Resource.GetString("UICommand.HostSystem.ReconnectCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    }

                    if (DialogResult.Yes == result)
                    {

                        // The hourglass cursor stays only while the reconnect call is issued, not
                        // until the task ends.
                        using (HourglassCursor h = new HourglassCursor())
                        {
                          // The first attempt uses a new ConnectSpec from NewInstance; connection
                          // data from NWz is asked for only if this task ends in error.
                          Vmomi.Host.ConnectSpec spec = Vmomi.Host.ConnectSpec.NewInstance();
                          host.Reconnect(spec, delegate(QuabeVia.MethodInvocation mi)
                          {
                              // The task is watched so that OnReconnectTaskCompleted can react to
                              // its final state.
                              TaskMonitor.Watch((Vmomi.Task)mi.ReturnValue, mi, OnReconnectTaskCompleted);
                          });
                        }
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// This method recconnects hosts.
            /// </summary>
            /// <param name="hosts"></param>
            public static void ReconnectMulti(System.Collections.ArrayList hosts)
            {
                try
                {
                    // One confirmation covers all hosts, and each host is then reconnected without
                    // its own warning.
                    DialogResult result = Dialogs.ShowWarning(Localization.Resource.GetString("UICommand.HostSystem.ReconnectWarning"), Localization.Resource.GetString("UICommand.HostSystem.ReconnectCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Yes == result)
                    {
                        foreach (Vmomi.ManagedEntity obj in hosts)
                        {
                            Vmomi.HostSystem host;
                            // A compute resource is mapped to its host; any other entity is cast
                            // directly to HostSystem.
                            if (obj is Vmomi.ComputeResource)
                            {
                                host = obj.Service.Inventory.HostFor[(Vmomi.ComputeResource)obj];
                            }
                            else
                            {
                                host = (Vmomi.HostSystem)obj; 
                            }

                            // Reconnect catches and shows its own exceptions, so a failure on one
                            // host does not stop the loop.
                            Reconnect(host, false);
                        }
                    }
                }
                catch (Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Acts only when the reconnect task ends in error; success and other states do
            /// nothing.
            /// </summary>
            private static void OnReconnectTaskCompleted(TaskMonitor tm)
            {
                Vmomi.TaskInfo info = tm.TaskInfo;

                try
                {
                    if (info.State_ == Vmomi.TaskInfo.State.error)
                    {
                        // The failed task's entity is taken as the host to reconnect.
                        Vmomi.HostSystem host = (Vmomi.HostSystem)info.Entity;


                        using (AddHostWizard.NWz connectionWizardForRecconect = new AddHostWizard.NWz())
                        {
                            EvteTo.Vim.Ui.Framework.VimContextImpl vimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                            vimContext.Service = host.Service;
                            connectionWizardForRecconect.VimContext = vimContext;
                            
                            // The admin-disabled setting cannot be changed in this retry.
                            connectionWizardForRecconect.AllowChangeToDisableAdminSetting = false;
                            connectionWizardForRecconect.HostToConnect = host;
                            connectionWizardForRecconect.Datacenter = host.Service.Inventory.DatacenterFor[host];
                            // Retries only if NWz is completed; this second attempt reports to
                            // OnTaskCreated, not back here, so a second failure does not reopen
                            // the dialog.
                            if ( connectionWizardForRecconect.Run(Globals.TheApp))
                            {
                                host.Reconnect(connectionWizardForRecconect.GetConnectSpec(), new MethodInvocationReturnHandler(OnTaskCreated));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from the dialog or the retry call are shown to the user.
                    Dialogs.ShowException(e);
                }
            }
        }   // End of HostSystem
    }
}
