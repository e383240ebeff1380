/*
 * Shows, for one cluster, the attached cluster profile and host profile, their compliance status,
 * the cluster-level failures, and per-host compliance in an embedded entity control. A refresh
 * reads the two profile managers, starts a property filter on the cluster's hosts, and asks the
 * server asynchronously which profiles are attached. Those callbacks query compliance, and
 * ProcessComplianceResult splits the results between the failure list and the entity control. The
 * cluster side and the host side each set a retrieved flag, and whichever side reports second
 * computes the overall status label. Dispatcher events and profile property filters keep the view
 * current, and cleanup detaches them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;
using VmomiSupport;

using VimUtil = VpxClientCommon.Util;
using VUDialogs = VpxClientCommon.Util.Dialogs;

using NSVpx = VpxClient;
using NSVpxHelper = VpxClient.Common.Util;
using NSVpxCommon = VpxClientCommon.Util;
using NSLocalization = VpxClient.Common.Localization;

namespace VpxClient.HostProfile
{
    /// <summary>
    /// The base view calls the refresh and cleanup overrides below. Most fields are reset on
    /// refresh and filled later from asynchronous callbacks, so any field may still hold its reset
    /// value when a handler runs.
    /// </summary>
    public class ClusterProfileView : VpxClientCommon.ViewData
    {
        /// <summary>
        /// Vertical gap in pixels placed between stacked panels when ShowNoHpWarning and
        /// ProcessComplianceResult reposition them.
        /// </summary>
        private const int mHeightBuffer = 6;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Set from ManagedObject on each refresh. Most methods dereference it without a check, so
        /// they need a refresh to have run on a cluster object.
        /// </summary>
        private Vmomi.ClusterComputeResource mCluster = null;

        /// <summary>
        /// Holds one row per failure message of the merged cluster-level compliance result. It is
        /// hidden when no cluster profile is attached.
        /// </summary>
        private EvteTo.CustomControls.ListViewEx mClusterComplianceFailureList;
        private EvteTo.CustomControls.ColumnHeaderEx mFailureColumn;
        private System.Windows.Forms.Label mHPLbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label mCPLbl;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Cluster profiles and host profiles are looked up through separate managers. Both
        /// managers are asked for the profiles attached to the same cluster.
        /// </summary>
        private Vmomi.Profile.ProfileManager mClusterProfileMgr = null;
        private Vmomi.Profile.ProfileManager mHostProfileMgr = null;
        /// <summary>
        /// First cluster profile found attached to the cluster, or null. Null makes
        /// QueryComplianceForCluster send nothing and show NotApplicable for the cluster side.
        /// </summary>
        private Vmomi.Profile.Cluster.ClusterProfile mClusterProfile = null;
        /// <summary>
        /// First host profile found attached to the cluster, or null. It decides whether the host
        /// links and the warning panel show, whether the host label is updated, and how host result
        /// names are chosen.
        /// </summary>
        private Vmomi.Profile.Host.HostProfile mHostProfile = null;
        /// <summary>
        /// Hosts currently in the cluster, kept in step by OnUpdate from enter and leave updates.
        /// It is handed to the entity control on each repopulate.
        /// </summary>
        private Vmomi.ManagedEntityArray mHostsArr = null;

        /// <summary>
        /// Single result merged by the entity control from the results whose entity is the cluster.
        /// The failure list is filled from it and stays empty when it is null.
        /// </summary>
        private Vmomi.Profile.ComplianceResult mComplianceResult = null;
        /// <summary>
        /// Raises profile associated, dissociated and cluster-compliance-checked events for this
        /// cluster. A new instance is created on every refresh.
        /// </summary>
        private Util.EventDispatcher mEventsDispatcher;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mWarningPanel;
        private System.Windows.Forms.Label label2;
//Enhancement to provide user ability to associate profile with Cluster
        private VpxClient.HostConfig.LinkButton mAssociateHpLink;
        /// <summary>
        /// Colored border around the warning shown when no host profile is attached. Its visibility
        /// and its Bottom value drive the panel offsets in ShowNoHpWarning and HideNoHpWarning.
        /// </summary>
        private System.Windows.Forms.Panel mBackPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel mProfilePanel;
        /// <summary>
        /// SetOverallComplianceStatus compares this text with the ComplianceStatus resource
        /// strings. It must therefore only be set from those strings.
        /// </summary>
        private System.Windows.Forms.Label mCPComplianceStatusLabel;
        private System.Windows.Forms.PictureBox mCPComplianceImage;
        private HeaderLabel mClusterComplianceHeader;
        /// <summary>
        /// Like the cluster label, this text is compared against the ComplianceStatus strings to
        /// derive the overall status. It is set here, from the entity control's event, and from
        /// ProcessComplianceResult.
        /// </summary>
        private System.Windows.Forms.Label mHPComplianceStatusLabel;
        private System.Windows.Forms.PictureBox mHPComplianceImage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private VpxClient.HostConfig.LinkButton mHPRemoveLink;
        private VpxClient.HostConfig.LinkButton mHPChangeLink;
        /// <summary>
        /// Written only by SetOverallComplianceStatus and by the reset to Unknown in
        /// RefreshProfileData.
        /// </summary>
        private System.Windows.Forms.Label mOverallComplianceStatusLbl;
        private System.Windows.Forms.PictureBox mOverallComplianceImage;
        private VpxClient.HostConfig.LinkButton mHPDetailsLink;
        private VpxClient.HostConfig.LinkButton mCPDetailsLink;
        private VpxClient.HostConfig.LinkButton mCheckComplianceLink;
        private HeaderLabel mClusterProfileHeader;
        private System.Windows.Forms.Panel mEntityPanel;
        private HeaderLabel mHostComplianceHeader;
        /// <summary>
        /// Lists per-host compliance and reports the host-side status back through
        /// ComplianceStatusUpdateEvent.
        /// </summary>
        private EntityComplianceControl mEntityComplianceControl;

        /// <summary>
        /// True once the cluster side has reported for the current round.
        /// DisableClusterRequirementsUi also sets it when there is no cluster profile, and
        /// CheckClusterCompliance clears it when a check starts.
        /// </summary>
        private bool mClusterComplianceRetrieved = false;
        /// <summary>
        /// True once the entity control has reported a host status. CheckClusterCompliance clears
        /// it only when a host profile is attached, so a cluster with no host profile never waits
        /// on it.
        /// </summary>
        private bool mHostComplianceRetrieved = false;

        /// <summary>
        /// InitializeComponent must run first, because it creates the entity control that is
        /// initialised and subscribed to right after.
        /// </summary>
        public ClusterProfileView()
        {
            InitializeComponent();
            mEntityComplianceControl.InitUI(true);
            // Host-side status mostly arrives through this event. ProcessComplianceResult writes
            // the host label directly only when the cluster query also returns host results.
            mEntityComplianceControl.ComplianceStatusUpdateEvent += new EntityComplianceControl.EventHandlerComplianceStatusUpdated(OnHostComplianceStateUpdated);
        }

        /// <summary>
        /// Updates the host profile status from the entity compliance control. Status values other
        /// than compliant, nonCompliant and unknown leave the labels unchanged; with no host
        /// profile attached, only the retrieval bookkeeping runs.
        /// </summary>
        void OnHostComplianceStateUpdated(Vmomi.Profile.ComplianceResult.Status cr)
        {
            if (mHostProfile != null)
            {
                // Example: compliant here with the cluster label already Compliant gives an
                // overall Compliant, provided mClusterComplianceRetrieved is already true.
                if (cr == Vmomi.Profile.ComplianceResult.Status.compliant)
                {
                    mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/compliant");
                    mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant");

                }
                else if (cr == Vmomi.Profile.ComplianceResult.Status.noncompliant)
                {
                    mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/non-compliant");
                    mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant");
                }
                else if (cr == Vmomi.Profile.ComplianceResult.Status.unknown)
                {
                    mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
                    mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
                }
            }
            // Overall status is computed only once both the cluster and host sides have reported.
            // Whichever side finishes second triggers it, so the flag is set after the check here
            // and ProcessComplianceResult mirrors this order.
            if (mClusterComplianceRetrieved == true)
            {
                SetOverallComplianceStatus();
            }
            // Set after the check above so the first host update alone never computes the overall
            // status before cluster compliance arrives.
            mHostComplianceRetrieved = true;
        }

        /// <summary>
        /// Called from both compliance callbacks and from DisableClusterRequirementsUi. It reads
        /// only the two label texts, so it can run again at any time with no side effects beyond
        /// the overall label and image.
        /// </summary>
        void SetOverallComplianceStatus()
        {
            // Overall status is derived by comparing the label texts, not stored enums, so it
            // depends on both labels having been set from the same localized strings. Compliant
            // needs both compliant; either non-compliant wins over unknown; anything else, such as
            // NotApplicable on both, falls to NotApplicable.
            if (mCPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant") &&
                mHPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant"))
            {
                mOverallComplianceStatusLbl.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant");
                mOverallComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/compliant");
            }
            else if (mCPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant") ||
                mHPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant"))
            {
                // Example: cluster Unknown and host NonCompliant gives NonCompliant, because this
                // branch is tested before the Unknown one.
                mOverallComplianceStatusLbl.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant");
                mOverallComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/non-compliant");
            }
            else if (mCPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown") ||
                mHPComplianceStatusLabel.Text == NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown"))
            {
                mOverallComplianceStatusLbl.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
                mOverallComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            }
            else
            {
                // Example: cluster NotApplicable with host Compliant lands here, as does host
                // NotApplicable with cluster Compliant. NotApplicable reuses the unknown icon.
                mOverallComplianceStatusLbl.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable");
                mOverallComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            }
        }

        /// <summary>
        /// Rebuilds all cluster-bound state and subscriptions. CleanupManagedObjectRelatedData
        /// undoes each of them, so anything added here needs a matching removal there.
        /// </summary>
        protected override void RefreshManagedObjectRelatedData()
        {
            // The managers are read before the filter and profile queries below, since
            // RefreshProfileData uses both.
            mClusterProfileMgr = base.ManagedObject.Service.ServiceInstanceContent.ClusterProfileManager;
            mHostProfileMgr = base.ManagedObject.Service.ServiceInstanceContent.HostProfileManager;

            // The result is used below with no null check, so the managed object must be a
            // cluster.
            mCluster = ManagedObject as Vmomi.ClusterComputeResource;
            // Starts empty; it is filled by the enter updates delivered to OnUpdate from the
            // filter created next.
            mHostsArr = new Vmomi.ManagedEntityArray();

            // The filter's updates reach OnUpdate and may arrive before or after the profile
            // callbacks. PopulateEntityData copes with either order by reading mHostProfile when
            // it runs.
            CreateHostFilter();

            RefreshProfileData();

            // A cluster node lets settings changes rebuild the requirements label. When the node
            // is null the subscription is skipped and the label is only set on refresh.
            VmomiSupport.ClusterNode clusterNode = mCluster.Service.Inventory.GetNode(mCluster) as VmomiSupport.ClusterNode;
            if (clusterNode != null)
            {
                clusterNode.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnClusterSettingsUpdate);
            }

            // Remove stays disabled until the service topology is built; OnTopologyConstructed
            // enables it later if it is not ready yet.
            mHPRemoveLink.Enabled = false;
            if (NSVpxCommon.Helper.IsServiceTopologyConstructed(mCluster.Service) == true)
            {
                mHPRemoveLink.Enabled = true;
            }
            // The base refresh runs last, after this view's own state and subscriptions are in
            // place.
            base.RefreshManagedObjectRelatedData();
        }

        /// <summary>
        /// Must run before the next refresh, because each refresh adds new filters, listeners and a
        /// new dispatcher.
        /// </summary>
        protected override void CleanupManagedObjectRelatedData()
        {
            // Unsubscribes with a new delegate instance; removal matches by target and method, so
            // this detaches the handler added in RefreshManagedObjectRelatedData.
            VmomiSupport.ClusterNode clusterNode = mCluster.Service.Inventory.GetNode(mCluster) as VmomiSupport.ClusterNode;
            if (clusterNode != null)
            {
                clusterNode.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnClusterSettingsUpdate);
            }

            // Lets the entity control drop its own data change listeners before the hosts it
            // watched are released.
            mEntityComplianceControl.RemoveDataChangeListeners();

            // The dispatcher is created on each refresh, so it is torn down and cleared here to
            // avoid duplicate handlers on the next refresh.
            if (mEventsDispatcher != null)
            {
                mEventsDispatcher.OnProfileAssociated -= new Util.EventDispatcher.ProfileAssociated(mEventsDispatcher_OnProfileAssociated);
                mEventsDispatcher.OnProfileDissociated -= new Util.EventDispatcher.ProfileDissociated(mEventsDispatcher_OnProfileDissociated);
                mEventsDispatcher.OnClusterComplianceChecked -= new Util.EventDispatcher.ClusterComplianceChecked(mEventsDispatcher_OnClusterComplianceChecked);
                mEventsDispatcher.DestroyEventDispatcher();
                mEventsDispatcher = null;
            }

            if (mCluster != null)
            {
                // Removes both the host filter and any profile filter; they are registered against
                // different handlers.
                mCluster.Service.UpdatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(this.OnUpdate));
                mCluster.Service.UpdatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(this.OnProfileUpdate));
            }

            base.CleanupManagedObjectRelatedData();
        }

        /// <summary>
        /// Topology construction can finish after the refresh. This turns on the remove link that
        /// the refresh left disabled.
        /// </summary>
        protected override void OnTopologyConstructed()
        {
            mHPRemoveLink.Enabled = true;
            base.OnTopologyConstructed();
        }
        /// <summary>
        /// Cluster settings changed: the requirements label is rebuilt and the cluster profile is
        /// looked up again, with compliance re-queried if one is found.
        /// </summary>
        private void OnClusterSettingsUpdate(VmomiSupport.InventoryTreeNode node)
        {
            // Rebuilt from the node's current settings each time the node reports a data change.
            mCPLbl.Text = GetClusterRequirementsLabel();
            // Cleared before the lookup so OnAssociatedProfileReturn can tell from null that no
            // cluster profile was found.
            mClusterProfile = null;
            mCPDetailsLink.Visible = false;
            // This callback queries compliance only when a cluster profile is found and otherwise
            // disables the requirements UI.
            mClusterProfileMgr.FindAssociatedProfile(mCluster,
                new QuabeVia.MethodInvocationReturnHandler(this.OnAssociatedProfileReturn));
        }

        /// <summary>
        /// On error the dialog is shown and the method returns with mClusterProfile still null,
        /// without calling DisableClusterRequirementsUi.
        /// </summary>
        private void OnAssociatedProfileReturn(QuabeVia.MethodInvocation mi)
        {
            if (mi.Error != null)
            {
                VimUtil.Dialogs.ShowException(mi.Error);
                return;
            }

            Vmomi.Profile.ProfileArray profiles = mi.ReturnValue as Vmomi.Profile.ProfileArray;
            // Only the first cluster profile found is used.
            foreach (Vmomi.Profile.Profile prof in profiles)
            {
                if (prof is Vmomi.Profile.Cluster.ClusterProfile)
                {
                    mClusterProfile = prof as Vmomi.Profile.Cluster.ClusterProfile;
                    mCPDetailsLink.Visible = true;
                    // The query is issued inside the loop, but the break right after keeps it to
                    // one query per callback.
                    QueryComplianceForCluster();
                    break;
                }
            }
            if (mClusterProfile == null)
            {
                // Also reached when profiles come back but none of them is a cluster profile.
                DisableClusterRequirementsUi();
            }
        }

        /// <summary>
        /// Declares the single object type this view needs from its context, a cluster.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
        {
            get
            {
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl vimContextSpec =
                    new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                vimContextSpec.AddPropertyId(typeof(Vmomi.ClusterComputeResource));
                return vimContextSpec;
            }
        }

        /// <summary>
        /// Watches the hosts of the cluster through ComputeResource.host, asking only for each
        /// host's name; enter and leave updates keep mHostsArr in sync.
        /// </summary>
        private void CreateHostFilter()
        {
            Vmomi.Core.PropertyCollector.FilterSpec spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec ospec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            ospec.Obj = mCluster;
            spec.ObjectSet.Append(ospec);

            Vmomi.Core.PropertyCollector.TraversalSpec tspec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            // The traversal follows the host property from the cluster, so each host in the
            // cluster is reported with its own enter and leave updates.
            tspec.Type = typeof(Vmomi.ComputeResource);
            tspec.Path = VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host;
            ospec.SelectSet.Append(tspec);

            Vmomi.Core.PropertyCollector.PropertySpec pspec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            pspec.Type = typeof(Vmomi.HostSystem);
            // Only the name is requested. OnUpdate reads the update kind and object, not the
            // property value.
            pspec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name);

            spec.PropSet.Append(pspec);
            // The handler given here is the key CleanupManagedObjectRelatedData uses to remove
            // this filter.
            mCluster.Service.UpdatesManager.CreateFilter(null, spec, false, new QuabeVia.UpdatesHandler(OnUpdate));
        }

        /// <summary>
        /// Tracks membership only; a modify update for a host already present sets nothing and
        /// triggers no repopulate. Example: one batch with host A entering and host B leaving
        /// appends A, removes B and repopulates once after both loops.
        /// </summary>
        private void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            bool hostUpdated = false;
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates)
            {
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in update.ObjectSet)
                {
                    // A host leaving the traversal is dropped. A host entering is added if not
                    // already present; the cluster itself is never added.
                    if (oUpdate.Obj is Vmomi.HostSystem &&
                        oUpdate.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.leave)
                    {
                        //remove host
                        mHostsArr.Remove(oUpdate.Obj as Vmomi.ManagedEntity);
                        hostUpdated = true;
                    }
                    else if (oUpdate.Obj is Vmomi.HostSystem &&
                        oUpdate.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.enter &&
                        !mHostsArr.Contains(oUpdate.Obj as Vmomi.ManagedEntity))
                    {
                        //add host
                        mHostsArr.Append(oUpdate.Obj as Vmomi.ManagedEntity);
                        hostUpdated = true;
                    }
                }
            }
            // Repopulation runs once per batch, however many hosts changed.
            if (hostUpdated)
            {
                PopulateEntityData();
            }
        }

        /// <summary>
        /// Resets every profile and compliance display to its empty state, then asks the server for
        /// the attached cluster and host profiles asynchronously, so the labels show unknown until
        /// the callbacks run.
        /// </summary>
        private void RefreshProfileData()
        {
            mClusterProfile = null;
            mCPLbl.Text = GetClusterRequirementsLabel();
            // Both headers go back to their generic captions on every refresh.
            mClusterComplianceHeader.Caption = NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.ClusterProfileCompliance.GenericHeader");
            mCPDetailsLink.Visible = false;

            mHostProfile = null;
            // Shows a dash until OnProfileUpdate receives a name change for the host profile.
            mHPLbl.Text = "-";
            mHostComplianceHeader.Caption = NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.HostProfileCompliance.GenericHeader");
            ShowSingleHPLinks(false);
            
            // Stays hidden until PopulateEntityData shows it with host data.
            mEntityComplianceControl.Visible = false;

            // Both sides start at Unknown, so a SetOverallComplianceStatus call before any result
            // still yields Unknown through its third branch.
            mCPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            mCPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
            mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");

            mEntityComplianceControl.InitEntityData();

            // The two lookups are in flight together and their callbacks may return in either
            // order. The retrieved flags, not the call order, decide when the overall status is
            // computed.
            mClusterProfileMgr.FindAssociatedProfile(mCluster,
                new QuabeVia.MethodInvocationReturnHandler(delegate(QuabeVia.MethodInvocation mi)
                {
                    if (mi.Error != null)
                    {
                        VimUtil.Dialogs.ShowException(mi.Error);
                        return;
                    }
                    Vmomi.Profile.ProfileArray profiles = mi.ReturnValue as Vmomi.Profile.ProfileArray;
                    foreach (Vmomi.Profile.Profile prof in profiles)
                    {
                        if (prof is Vmomi.Profile.Cluster.ClusterProfile)
                        {
                            mClusterProfile = prof as Vmomi.Profile.Cluster.ClusterProfile;
                            mCPDetailsLink.Visible = true;
                            break;
                        }
                    }
                    // Runs even when no cluster profile was found; QueryComplianceForCluster then
                    // takes the not-applicable path.
                    QueryComplianceForCluster();
                })
                );

            // This callback decides whether the warning panel shows. The host status itself comes
            // later, from the entity control or the compliance result.
            mHostProfileMgr.FindAssociatedProfile(mCluster,
                new QuabeVia.MethodInvocationReturnHandler(delegate(QuabeVia.MethodInvocation mi)
                {
                    if (mi.Error != null)
                    {
                        VimUtil.Dialogs.ShowException(mi.Error);
                        return;
                    }
                    Vmomi.Profile.ProfileArray profiles = mi.ReturnValue as Vmomi.Profile.ProfileArray;
                    foreach (Vmomi.Profile.Profile prof in profiles)
                    {
                        if (prof is Vmomi.Profile.Host.HostProfile)
                        {
                            mHostProfile = prof as Vmomi.Profile.Host.HostProfile;

                            // The links appear as soon as the profile is known, before any
                            // compliance data arrives.
                            ShowSingleHPLinks(true);

                            // Only the first host profile found is watched, so its name and
                            // compliance updates reach OnProfileUpdate.
                            CreateProfileFilters(mHostProfile);
                            break;
                        }
                    }

                    if (mHostProfile == null)
                    {
                        // ShowNoHpWarning also sets the host label to NotApplicable, which
                        // ProcessComplianceResult leaves alone while no host profile is set.
                        ShowNoHpWarning();
                    }
                    else
                    {
                        HideNoHpWarning();
                    }
                })
                );

            // Reset here, not in the callbacks, because those run later and the status must start
            // at unknown.
            mOverallComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            mOverallComplianceStatusLbl.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");

            // A new dispatcher is created on each refresh; CleanupManagedObjectRelatedData removes
            // it.
            mEventsDispatcher = new Util.EventDispatcher(mManagedObject as Vmomi.ClusterComputeResource);
            mEventsDispatcher.OnProfileAssociated += new Util.EventDispatcher.ProfileAssociated(mEventsDispatcher_OnProfileAssociated);
            mEventsDispatcher.OnProfileDissociated += new Util.EventDispatcher.ProfileDissociated(mEventsDispatcher_OnProfileDissociated);
            mEventsDispatcher.OnClusterComplianceChecked += new Util.EventDispatcher.ClusterComplianceChecked(mEventsDispatcher_OnClusterComplianceChecked);
        }

        /// <summary>
        /// The attach link panel is only enabled for users with profile edit rights on the root
        /// folder. The profile panel goes back below it, out of the place HideNoHpWarning gave it.
        /// The host panel is pushed down by the panel's bottom plus 2 pixels; HideNoHpWarning
        /// shifts it back by the same amount.
        /// </summary>
        private void ShowNoHpWarning()
        {
            mBackPanel.Visible = true;
            // Example: with panel1.Bottom at 40, the profile panel top moves to 46 through the
            // 6-pixel buffer.
            mProfilePanel.Location = new Point(mProfilePanel.Location.X, panel1.Bottom + mHeightBuffer);
            Vmomi.ManagedEntity root = mVimContext.Service.ServiceInstanceContent.RootFolder;
            mBackPanel.Enabled = NSVpxHelper.Helper.CheckPrivilegeOnEntity(root, VmomiSupport.PrivilegeIds.Profile.Edit);
            // Example: with mBackPanel.Bottom at 30 and the host panel at 200, the host panel
            // moves to 232.
            mEntityPanel.Location = new Point(mEntityPanel.Location.X, mEntityPanel.Location.Y + mBackPanel.Bottom + 2);

            mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            // SetOverallComplianceStatus later compares against this text. With the cluster label
            // Compliant, the overall result is NotApplicable.
            mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable");
        }

        /// <summary>
        /// Must mirror ShowNoHpWarning's offset. Calling it without a preceding show moves the host
        /// panel up anyway.
        /// </summary>
        private void HideNoHpWarning()
        {
            mBackPanel.Visible = false;
            // The profile panel takes the back panel's spot, where the warning sat.
            mProfilePanel.Location = mBackPanel.Location;
            // Subtracts the same amount ShowNoHpWarning added, using the current
            // mBackPanel.Bottom. The back panel must therefore not move between the two calls.
            mEntityPanel.Location = new Point(mEntityPanel.Location.X, mEntityPanel.Location.Y - mBackPanel.Bottom - 2);
        }

        /// <summary>
        /// Lists the enabled cluster features: "None", "HA", "DRS" or "HA, DRS". A missing
        /// inventory node yields None.
        /// </summary>
        private string GetClusterRequirementsLabel()
        {
            // None is the result when the node is missing or neither setting is enabled.
            string clusterRequirementsLbl = NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.ClusterRequirements.None");
            VmomiSupport.ClusterNode clusterNode = mCluster.Service.Inventory.GetNode(mCluster) as VmomiSupport.ClusterNode;
            if (clusterNode != null)
            {
                // Example: both enabled gives the HA string, a comma and a space, then the DRS
                // string. Only DRS enabled gives the DRS string alone.
                if (clusterNode.DasConfig != null && clusterNode.DasConfig.Enabled == true)
                {
                    clusterRequirementsLbl = NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.ClusterRequirements.HA");
                    if (clusterNode.DrsConfig != null && clusterNode.DrsConfig.Enabled == true)
                    {
                        clusterRequirementsLbl = clusterRequirementsLbl + ", "
                            + NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.ClusterRequirements.DRS");
                    }
                }
                else if (clusterNode.DrsConfig != null && clusterNode.DrsConfig.Enabled == true)
                {
                    clusterRequirementsLbl = NSVpx.Common.Localization.Resource.GetString("ClusterProfileView.ClusterRequirements.DRS");
                }
            }
            return clusterRequirementsLbl;
        }

        /// <summary>
        /// The details, change and remove links act on mHostProfile, so they are shown and hidden
        /// together with it.
        /// </summary>
        private void ShowSingleHPLinks(bool visible)
        {
            mHPDetailsLink.Visible = visible;
            mHPChangeLink.Visible = visible;
            mHPRemoveLink.Visible = visible;
        }

        /// <summary>
        /// Handle the profile dissociated event and display warning notification
        /// </summary>
        /// <param name="profileDissociatedEvent"></param>
        private void mEventsDispatcher_OnProfileDissociated(Vmomi.Event.ProfileDissociatedEvent profileDissociatedEvent)
        {
            // Drops the profile watch before clearing state so no late update restores the
            // detached profile.
            ManagedObject.Service.UpdatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(OnProfileUpdate));
                    // Cleared so OnHostComplianceStateUpdated and ProcessComplianceResult stop
                    // writing the host label.
                    mHostProfile = null;
                    mHPLbl.Text = "";
                    ShowSingleHPLinks(false);

                    ShowNoHpWarning();
                    // Repopulates the entity control with the plain host list, the form
                    // PopulateEntityData also uses when no profile is attached.
                    mEntityComplianceControl.PopulateEntityData(mHostsArr, mCluster.Service.ServiceInstanceContent.HostProfileManager);
        }

        private void mEventsDispatcher_OnProfileAssociated(Vmomi.Event.ProfileAssociatedEvent profileAssociatedEvent)
        {
            // Any previous profile filter is removed before the new one is created, so only one
            // profile is watched at a time.
            ManagedObject.Service.UpdatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(OnProfileUpdate));

            // mHPLbl is not set here; it changes only when OnProfileUpdate sees a name change.
            mHostProfile = profileAssociatedEvent.Profile.Profile as Vmomi.Profile.Host.HostProfile;

            CreateProfileFilters(profileAssociatedEvent.Profile.Profile as Vmomi.Profile.Host.HostProfile);
            ShowSingleHPLinks(true);
            HideNoHpWarning();
        }

        /// <summary>
        /// Handles cluster compliance checked event and updates the UI
        /// </summary>
        private void mEventsDispatcher_OnClusterComplianceChecked(Vmomi.Event.ClusterComplianceCheckedEvent clusterComplianceCheckedEvent)
        {
            // Query for the compliance status and get the resulting updates
            QueryComplianceForCluster();
        }

        /// <summary>
        /// Watches compliance status and attached entities of the profile; the name is also watched
        /// for host profiles so the label follows renames.
        /// </summary>
        private void CreateProfileFilters(Vmomi.Profile.Profile prof)
        {
            Vmomi.Core.PropertyCollector.FilterSpec spec =
                Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec ospec =
                Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            ospec.Obj = prof;
            spec.ObjectSet.Append(ospec);

            Vmomi.Core.PropertyCollector.PropertySpec pspec =
                Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            // Properties are requested on the base Profile type so the same spec serves cluster
            // and host profiles.
            pspec.Type = typeof(Vmomi.Profile.Profile);
            pspec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ComplianceStatus);
            pspec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Entity);
            if (prof is Vmomi.Profile.Host.HostProfile)
            {
                pspec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name);
            }
            spec.PropSet.Append(pspec);

            // Registered with OnProfileUpdate, which the dissociate, associate and cleanup paths
            // use to find and remove it.
            mCluster.Service.UpdatesManager.CreateFilter(null,
                spec, false,
                new QuabeVia.UpdatesHandler(OnProfileUpdate));
        }

        /// <summary>
        /// Gets the updates and make changes to the UI
        /// </summary>
        /// <param name="fUpdates">Filter updates</param>
        private void OnProfileUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            // Like OnUpdate, the repopulate runs once, after every change in the batch has been
            // read.
            bool hostUpdated = false;
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates)
            {
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in update.ObjectSet)
                {
                    if (oUpdate.Obj is Vmomi.Profile.Host.HostProfile ||
                        oUpdate.Obj is Vmomi.Profile.Cluster.ClusterProfile)
                    {
                        // A compliance status change re-queries the cluster and repopulates the
                        // host list; an entity list for the host profile that no longer contains
                        // the cluster means it was detached elsewhere.
                        foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet)
                        {
                            if (change.Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ComplianceStatus)
                            {
                                // Example: a batch with compliance changes on both profiles sends
                                // two cluster compliance queries but only one repopulate.
                                QueryComplianceForCluster();
                                hostUpdated = true;
                            }
                            else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Entity)
                            {
                                // Only the tracked host profile counts, and only when the new
                                // entity list is present and lacks the cluster. A null value
                                // leaves the profile attached.
                                if (oUpdate.Obj == mHostProfile &&
                                    change.Val != null &&
                                    change.Val is Vmomi.ManagedEntityArray &&
                                    !((change.Val as Vmomi.ManagedEntityArray).Contains(mCluster))
                                    )
                                {
                                    //Cluster removed hostprofile
                                    mHostProfile = null;
                                    mHPLbl.Text = "";
                                    ShowSingleHPLinks(false);
                                    hostUpdated = true;
                                }
                            }
                            else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name &&
                                    oUpdate.Obj is Vmomi.Profile.Host.HostProfile)
                            {
                                // Only host profile names feed this label; it is also the name
                                // passed to the entity control.
                                mHPLbl.Text = change.Val as String;
                            }
                        } // foreach change
                    }
                }
            }
            if (hostUpdated)
            {
                PopulateEntityData();
            }
        }

        /// <summary>
        /// Called from both filter callbacks. Each call clears the entity control and refills it
        /// from scratch.
        /// </summary>
        private void PopulateEntityData()
        {
            // Serialises repopulation of the entity control between the host and profile update
            // callbacks.
            lock (mEntityComplianceControl)
            {
                // mHostsArr stays null until the first refresh sets it.
                if (mHostsArr != null)
                {
                    mEntityComplianceControl.Visible = true;
                    mEntityComplianceControl.InitEntityData();
                    // With a host profile, the control gets a ListProfileTag bundling the profile,
                    // the live host array and the label text as the name. Otherwise it gets a
                    // clone of the host array.
                    if (mHostProfile != null)
                    {
                        NSVpx.HostProfile.ListProfileTag data = new NSVpx.HostProfile.ListProfileTag();
                        data.HostProfile = mHostProfile;
                        data.AssociatedEntities = mHostsArr;
                        data.Name = mHPLbl.Text;
                        // Host status drops to unknown until the entity control reports again.
                        mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
                        mEntityComplianceControl.PopulateEntityData(data, mCluster.Service.ServiceInstanceContent.HostProfileManager);
                    }
                    else
                    {
                        mEntityComplianceControl.PopulateEntityData(
                            mHostsArr.ValueClone() as Vmomi.ManagedEntityArray, mCluster.Service.ServiceInstanceContent.HostProfileManager);
                    }
                }
            }
        }

        /// <summary>
        /// Only the cluster profile is queried, against the cluster itself; with no cluster profile
        /// nothing is sent and the requirements UI is disabled.
        /// </summary>
        private void QueryComplianceForCluster()
        {
            // Fresh arrays on every call, so nothing from an earlier query carries over.
            Vmomi.Profile.ProfileArray profArr = new Vmomi.Profile.ProfileArray();
            Vmomi.ManagedEntityArray entArr = new Vmomi.ManagedEntityArray();

            if (mClusterProfile != null)
            {
                profArr.Append(mClusterProfile);
                // Tells the entity control a cluster profile applies to these hosts.
                // DisableClusterRequirementsUi passes false for the opposite case.
                mEntityComplianceControl.ResetClusterRequirements(mHostsArr, true);
            }
            else
            {
                DisableClusterRequirementsUi();
            }

            // The entity array always holds one entry, so the test below depends only on profArr.
            entArr.Append(mCluster);

            if (profArr.Count > 0 && entArr.Count > 0)
            {
                // Results go to OnQueryComplianceCompleted, which hands them to
                // ProcessComplianceResult.
                mCluster.Service.ServiceInstanceContent.ComplianceManager.QueryComplianceStatus(
                    profArr, entArr, new QuabeVia.MethodInvocationReturnHandler(OnQueryComplianceCompleted));
            }
        }

        private void OnQueryComplianceCompleted(QuabeVia.MethodInvocation method)
        {
            // Errors are shown but not returned on, so any return value is still processed.
            if (method.Error != null)
            {
                NSVpxCommon.Dialogs.ShowException(method.Error);
            }

            // The result is accepted only when its declared return type can hold a
            // ComplianceResultArray.
            if (method.ReturnValue != null && method.ReturnType.IsAssignableFrom(typeof(Vmomi.Profile.ComplianceResultArray)))
            {
                //Display compliance status of the Cluster Profile
                Vmomi.Profile.ComplianceResultArray ccrResultArr = method.ReturnValue as Vmomi.Profile.ComplianceResultArray;
                ProcessComplianceResult(ccrResultArr);
            }
        }


        /// <summary>
        /// Splits results into cluster-level ones, which feed the failure list, and per-host ones,
        /// which go to the entity control. A cluster or host side counts as non-compliant if any of
        /// its results has failures; a side with no results keeps its previous label.
        /// </summary>
        private void ProcessComplianceResult(Vmomi.Profile.ComplianceResultArray cResultArr)
        {
            if (cResultArr != null && cResultArr.Count > 0)
            {
                // Maps each profile in the results to a display name. It stays empty while a host
                // profile is attached.
                Dictionary<Vmomi.Profile.Profile, string> hpToEntity = new Dictionary<Vmomi.Profile.Profile, string>();
                string hpEntityName = "";
                // With no host profile attached, host results may come from other profiles, so
                // names are looked up per profile; otherwise every host row uses the attached
                // profile's label text.
                if (mHostProfile == null)
                {
                    hpToEntity = Util.GetProfileNames(ManagedObject.Service, cResultArr);
                }
                else
                {
                    hpEntityName = mHPLbl.Text;
                }

                // Collects results whose entity is the cluster. These feed the merged failure
                // list, not the entity control.
                Vmomi.Profile.ComplianceResultArray clusterResults = new Vmomi.Profile.ComplianceResultArray();
                bool clusterCompliant = true;
                bool hostCompliant = true;
                bool clusterResultAvailable = false;
                bool hostResultAvailable = false;

                // Example: a cluster profile result with two failures and a host profile result
                // with none give cluster NonCompliant and, with a host profile attached, host
                // Compliant.
                foreach (Vmomi.Profile.ComplianceResult rsc in cResultArr)
                {
                    // Anything that is not a cluster profile counts as a host-side result,
                    // whatever its type.
                    if (rsc.Profile is Vmomi.Profile.Cluster.ClusterProfile)
                    {
                        clusterResultAvailable = true;
                    }
                    else
                    {
                        hostResultAvailable = true;
                    }

                    // A result counts as failing only when its failure list is non-null and
                    // non-empty. No status field is read.
                    if (rsc.Failure != null && rsc.Failure.Count > 0)
                    {
                        if (rsc.Profile is Vmomi.Profile.Cluster.ClusterProfile)
                        {
                            clusterCompliant = false;
                        }
                        else
                        {
                            hostCompliant = false;
                        }
                    }
                    // Results for the cluster itself are deduplicated per profile, so a later
                    // result for the same profile replaces an earlier one.
                    if (rsc.Entity == mCluster)
                    {
                        AddComplianceResultForNewProfileElseReplace(clusterResults, rsc);
                    }
                    else
                    {
                        // hpEntityName is never reset inside the loop, so a host result whose
                        // profile is not in the map reuses the name from the previous matching
                        // result.
                        if (rsc.Profile is Vmomi.Profile.Host.HostProfile && hpToEntity.ContainsKey(rsc.Profile))
                        {
                            hpEntityName = hpToEntity[rsc.Profile];
                        }
                        mEntityComplianceControl.UpdateEntityComplianceData(rsc.Entity, rsc, hpEntityName);
                    }
                }

                // Merges the cluster-entity results into the single result the failure list shows.
                // A null merge leaves the list empty.
                mComplianceResult = mEntityComplianceControl.GetResultingComplianceResult(clusterResults, true);
                PopulateComplianceListForCluster();
                
                // Shown again because DisableClusterRequirementsUi may have hidden them on an
                // earlier pass.
                mClusterComplianceHeader.Visible = true;
                mClusterComplianceFailureList.Visible = true;
                // Places the host panel just below the profile panel and grows it to fill the
                // remaining height, but never shrinks it.
                mEntityPanel.Location = new Point(mEntityPanel.Location.X, mProfilePanel.Bottom + mHeightBuffer);
                // Example: view height 600 with the panel now at 250 and 300 tall grows it to 350.
                // If it were already 400 tall, it stays 400.
                mEntityPanel.Size = new Size(mEntityPanel.Size.Width, Math.Max(mEntityPanel.Height, Height - mEntityPanel.Location.Y));

                if (clusterResultAvailable == true)
                {
                    if (clusterCompliant == true)
                    {
                        mCPComplianceImage.Image =  NSVpx.Common.Localization.Resource.GetImage("icons/compliant");
                        mCPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant");
                    }
                    else
                    {
                        mCPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/non-compliant");
                        mCPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant");
                    }
                }

                // The host status label is only touched when a host profile is attached; otherwise
                // it keeps the NotApplicable text set by ShowNoHpWarning.
                if (mHostProfile != null)
                {
                    if (hostResultAvailable == true)
                    {
                        if (hostCompliant == true)
                        {
                            mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/compliant");
                            mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Compliant");
                        }
                        else
                        {
                            mHPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/non-compliant");
                            mHPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant");

                        }
                    }
                }
            }
            else
            {
                // Empty or null results reset only the cluster side to Unknown and leave the host
                // label as it was.
                mCPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
                mCPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
            }

            // Marks the cluster side done even on empty results so the overall status can still be
            // computed when host results arrive.
            mClusterComplianceRetrieved = true;

            if (mHostComplianceRetrieved == true)
            {
                SetOverallComplianceStatus();
            }
        }

        /// <summary>
        /// Used when no cluster profile is attached. It counts as a retrieved cluster result so the
        /// overall status is not left waiting, hides the failure list and moves the host panel up
        /// into its space.
        /// </summary>
        private void DisableClusterRequirementsUi()
        {
            mClusterComplianceRetrieved = true;
            mCPComplianceStatusLabel.Text = NSVpx.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable");
            mCPComplianceImage.Image = NSVpx.Common.Localization.Resource.GetImage("icons/unknown");
            // Computed at once, without waiting for mHostComplianceRetrieved, from whatever the
            // host label currently shows.
            SetOverallComplianceStatus();

            mClusterComplianceFailureList.Visible = false;
            mClusterComplianceHeader.Visible = false;
            // Moves the host panel up to where the cluster compliance header sat.
            mEntityPanel.Location = new Point(mEntityPanel.Location.X, mProfilePanel.Location.Y + mClusterComplianceHeader.Location.Y);
            mEntityPanel.Size = new Size(mEntityPanel.Size.Width, Math.Max(mEntityPanel.Height, Height - mEntityPanel.Location.Y));
            // Passes false so the entity control drops its cluster requirements for these hosts.
            mEntityComplianceControl.ResetClusterRequirements(mHostsArr, false);
        }

        /// <summary>
        /// Keeps at most one result per profile in crArr. A replaced entry moves to the end rather
        /// than keeping its index.
        /// </summary>
        private void AddComplianceResultForNewProfileElseReplace(
            Vmomi.Profile.ComplianceResultArray crArr, Vmomi.Profile.ComplianceResult cr)
        {
            // Stays true until an entry with the same profile is found and replaced.
            bool processed = true;
            for (int ii = 0; ii < crArr.Count; ++ii)
            {
                Vmomi.Profile.ComplianceResult unusedCr = crArr[ii];
                // Example: [P1, P2] with a new P1 result becomes [P2, new P1].
                if (unusedCr.Profile == cr.Profile)
                {
                    crArr.RemoveAt(ii);
                    crArr.Append(cr);
                    processed = false;
                    break;
                }
            }
            if (processed == true)
            {
                crArr.Append(cr);
            }
        }

        /// <summary>
        /// The failure list is always cleared first, so a null merged result leaves it empty.
        /// </summary>
        private void PopulateComplianceListForCluster()
        {
            
            mClusterComplianceFailureList.Items.Clear();
            Vmomi.Profile.ComplianceResult complienceResult = mComplianceResult;
            if (complienceResult == null)
            {
                return;
            }
            
            foreach (Vmomi.Profile.ComplianceResult.ComplianceFailure failure in complienceResult.Failure)
            {
                // Each failure becomes one row holding its message text and no image.
                ListViewItem item = mClusterComplianceFailureList.AddItem(failure.Message.Message, (int)EvteTo.CustomControls.ImageIDEx.None);
                mClusterComplianceFailureList.Items.Add(item);
            }
        }

        /// <summary>
        /// Starts the cluster check and the per-host checks; results arrive through update
        /// callbacks, not here.
        /// </summary>
        private void mCheckComplianceLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            CheckClusterCompliance();
            // Starts right after the cluster check is sent. The two checks do not wait for each
            // other.
            mEntityComplianceControl.CheckComplianceOnAllEntities();
        }

        private void CheckClusterCompliance()
        {
            // The try covers building the arrays and starting the call.
            try
            {
                Vmomi.Profile.ProfileArray profArr = new Vmomi.Profile.ProfileArray();
                if (mClusterProfile != null)
                {
                    profArr.Append(mClusterProfile);
                    // Resetting these flags holds back the overall status until both sides report
                    // again. A side with no profile keeps its flag, so it does not block.
                    mClusterComplianceRetrieved = false;
                }
                // The host profile is checked against the cluster entity in the same call as the
                // cluster profile.
                if (mHostProfile != null)
                {
                    profArr.Append(mHostProfile);
                    mHostComplianceRetrieved = false;
                }
                Vmomi.ManagedEntityArray entArr = new Vmomi.ManagedEntityArray();
                // Example: with both profiles attached, one call checks two profiles against the
                // cluster and both flags start false. With neither profile, the call is still made
                // with an empty profile array.
                entArr.Append(mCluster);
                // Errors from the check itself are ignored here; exceptions thrown while building
                // the call are shown.
                mCluster.Service.ServiceInstanceContent.ComplianceManager.CheckCompliance(profArr, entArr, new QuabeVia.MethodInvocationReturnHandler(NSVpxHelper.AsyncError.SilentHandler));
            }
            catch (Exception err)
            {
                VimUtil.Dialogs.ShowException(err);
            }
        }

        /// <summary>
        /// The details links are visible only while their profile is set, so these handlers pass
        /// the profile the link belongs to.
        /// </summary>
        private void mCPDetailsLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ShowProfileDetails(mClusterProfile);
        }

        private void mHPDetailsLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ShowProfileDetails(mHostProfile);
        }

        /// <summary>
        /// Opens a modal dialog; the call returns only after the user closes it.
        /// </summary>
        private void ShowProfileDetails(Vmomi.Profile.Profile profile)
        {
            VpxClient.HostProfile.FormProfileDetails form = new FormProfileDetails();
            form.PopulateSummaryList(profile);
            form.ShowDialog();
        }

        private void mAssociateHpLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            UpdateAttachedProfile(false);
        }
        private void mHPChangeLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            UpdateAttachedProfile(true);
        }

        /// <summary>
        /// update true opens the change dialog preloaded with the current host profile; false opens
        /// the plain attach dialog. Only the cluster is attached; the view refreshes through the
        /// associated event.
        /// </summary>
        private void UpdateAttachedProfile(bool update)
        {
            try
            {
                // Only the constructor arguments differ between the two modes; the form decides
                // how to use them.
                FormAssociateProfileWithEntity hpUpdate;
                if (update)
                {
                    hpUpdate = new FormAssociateProfileWithEntity(
                        mCluster, mHostProfile, NSVpx.Common.Localization.Resource.GetString("Profiles.ChangeProfileDialog.Title"));
                }
                else
                {
                    hpUpdate = new FormAssociateProfileWithEntity(mCluster);
                }
                // Nothing is sent when the dialog is cancelled or no profile was selected.
                if (hpUpdate.ShowDialog() == DialogResult.OK)
                {
                    Vmomi.ManagedEntityArray associateEntities = new Vmomi.ManagedEntityArray();
                    associateEntities.Append(mCluster);
                    if (hpUpdate.SelectedProfile != null)
                    {
                        // Errors come back in this callback and are only shown.
                        hpUpdate.SelectedProfile.AssociateEntities(associateEntities,
                            new QuabeVia.MethodInvocationReturnHandler(delegate(QuabeVia.MethodInvocation mi)
                            {
                                if (mi.Error != null)
                                {
                                    VimUtil.Dialogs.ShowException(mi.Error);
                                }
                            }
                                ));
                    }
                }
            }
            catch (Exception err)
            {
                VimUtil.Dialogs.ShowException(err);
            }
        }

        private void mHPRemoveLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The hosts of the cluster are added only when the user answers Yes; the
                // dissociate call below runs whatever the answer, with the cluster alone on No.
                if (mHostProfile != null)
                {
                    Vmomi.ManagedEntityArray entities = new Vmomi.ManagedEntityArray();
                    entities.Append(mCluster);
                    // Example: a cluster with three hosts sends four entities on Yes and one on
                    // No.
                    if (VimUtil.Dialogs.ShowYesNoQs(
                        NSVpx.Common.Localization.Resource.GetString("HostProfile.RemoveClusterProfile.Warning"),
                        NSVpx.Common.Localization.Resource.GetString("HostProfile.RemoveClusterProfile.Caption")
                        ) == DialogResult.Yes)
                    {
                        // Hosts are read from the inventory, not from mHostsArr.
                        List<Vmomi.HostSystem> hosts =
                                    VmomiSupport.Inventory.Utils.ChildrenOfType<Vmomi.HostSystem>(mCluster);
                        if (hosts != null)
                        {
                            foreach (Vmomi.HostSystem host in hosts)
                            {
                                entities.Append(host);
                            }
                        }
                    }
                    // The view state is cleared later by the dissociated event or by the entity
                    // change in OnProfileUpdate, not here.
                    mHostProfile.DissociateEntities(entities, new QuabeVia.MethodInvocationReturnHandler(delegate(QuabeVia.MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            VimUtil.Dialogs.ShowException(mi.Error);
                        }
                    }
                        ));
                }
            }
            catch (Exception err)
            {
                VimUtil.Dialogs.ShowException(err);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", MessageId="System.Windows.Forms.Form.Dispose(System.Boolean)")]
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Unsubscribed whatever disposing is, since the constructor always subscribes.
            mEntityComplianceControl.ComplianceStatusUpdateEvent -=
                new EntityComplianceControl.EventHandlerComplianceStatusUpdated(OnHostComplianceStateUpdated);
            // The base dispose runs after this view's own cleanup.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterProfileView));
            this.label1 = new System.Windows.Forms.Label();
            this.mWarningPanel = new System.Windows.Forms.Panel();
            this.mAssociateHpLink = new VpxClient.HostConfig.LinkButton();
            this.label2 = new System.Windows.Forms.Label();
            this.mBackPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mProfilePanel = new System.Windows.Forms.Panel();
            this.mCPComplianceStatusLabel = new System.Windows.Forms.Label();
            this.mCPComplianceImage = new System.Windows.Forms.PictureBox();
            this.mClusterComplianceHeader = new VpxClient.HeaderLabel();
            this.mHPComplianceStatusLabel = new System.Windows.Forms.Label();
            this.mHPComplianceImage = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.mHPRemoveLink = new VpxClient.HostConfig.LinkButton();
            this.mHPChangeLink = new VpxClient.HostConfig.LinkButton();
            this.mOverallComplianceStatusLbl = new System.Windows.Forms.Label();
            this.mOverallComplianceImage = new System.Windows.Forms.PictureBox();
            this.mClusterComplianceFailureList = new EvteTo.CustomControls.ListViewEx();
            this.mFailureColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mHPDetailsLink = new VpxClient.HostConfig.LinkButton();
            this.mHPLbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mCPDetailsLink = new VpxClient.HostConfig.LinkButton();
            this.mCPLbl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mCheckComplianceLink = new VpxClient.HostConfig.LinkButton();
            this.mClusterProfileHeader = new VpxClient.HeaderLabel();
            this.mEntityPanel = new System.Windows.Forms.Panel();
            this.mHostComplianceHeader = new VpxClient.HeaderLabel();
            this.mEntityComplianceControl = new VpxClient.HostProfile.EntityComplianceControl();
            this.mWarningPanel.SuspendLayout();
            this.mBackPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mProfilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCPComplianceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mHPComplianceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOverallComplianceImage)).BeginInit();
            this.mEntityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mWarningPanel
            // 
            resources.ApplyResources(this.mWarningPanel, "mWarningPanel");
            this.mWarningPanel.BackColor = System.Drawing.SystemColors.Info;
            this.mWarningPanel.Controls.Add(this.mAssociateHpLink);
            this.mWarningPanel.Controls.Add(this.label2);
            this.mWarningPanel.Controls.Add(this.label1);
            this.mWarningPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mWarningPanel.Name = "mWarningPanel";
            // 
            // mAssociateHpLink
            // 
            resources.ApplyResources(this.mAssociateHpLink, "mAssociateHpLink");
            this.mAssociateHpLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mAssociateHpLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mAssociateHpLink.Name = "mAssociateHpLink";
            this.mAssociateHpLink.TabStop = true;
            this.mAssociateHpLink.UseCompatibleTextRendering = true;
            this.mAssociateHpLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mAssociateHpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAssociateHpLink_LinkClicked);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mBackPanel
            // 
            resources.ApplyResources(this.mBackPanel, "mBackPanel");
            this.mBackPanel.BackColor = System.Drawing.Color.Goldenrod;
            this.mBackPanel.Controls.Add(this.mWarningPanel);
            this.mBackPanel.Name = "mBackPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.mBackPanel);
            this.panel1.Name = "panel1";
            // 
            // mProfilePanel
            // 
            resources.ApplyResources(this.mProfilePanel, "mProfilePanel");
            this.mProfilePanel.Controls.Add(this.mCPComplianceStatusLabel);
            this.mProfilePanel.Controls.Add(this.mCPComplianceImage);
            this.mProfilePanel.Controls.Add(this.mClusterComplianceHeader);
            this.mProfilePanel.Controls.Add(this.mHPComplianceStatusLabel);
            this.mProfilePanel.Controls.Add(this.mHPComplianceImage);
            this.mProfilePanel.Controls.Add(this.label9);
            this.mProfilePanel.Controls.Add(this.label7);
            this.mProfilePanel.Controls.Add(this.mHPRemoveLink);
            this.mProfilePanel.Controls.Add(this.mHPChangeLink);
            this.mProfilePanel.Controls.Add(this.mOverallComplianceStatusLbl);
            this.mProfilePanel.Controls.Add(this.mOverallComplianceImage);
            this.mProfilePanel.Controls.Add(this.mClusterComplianceFailureList);
            this.mProfilePanel.Controls.Add(this.mHPDetailsLink);
            this.mProfilePanel.Controls.Add(this.mHPLbl);
            this.mProfilePanel.Controls.Add(this.label5);
            this.mProfilePanel.Controls.Add(this.mCPDetailsLink);
            this.mProfilePanel.Controls.Add(this.mCPLbl);
            this.mProfilePanel.Controls.Add(this.label3);
            this.mProfilePanel.Controls.Add(this.mCheckComplianceLink);
            this.mProfilePanel.Controls.Add(this.mClusterProfileHeader);
            this.mProfilePanel.MinimumSize = new System.Drawing.Size(700, 0);
            this.mProfilePanel.Name = "mProfilePanel";
            // 
            // mCPComplianceStatusLabel
            // 
            resources.ApplyResources(this.mCPComplianceStatusLabel, "mCPComplianceStatusLabel");
            this.mCPComplianceStatusLabel.Name = "mCPComplianceStatusLabel";
            // 
            // mCPComplianceImage
            // 
            resources.ApplyResources(this.mCPComplianceImage, "mCPComplianceImage");
            this.mCPComplianceImage.Name = "mCPComplianceImage";
            this.mCPComplianceImage.TabStop = false;
            // 
            // mClusterComplianceHeader
            // 
            resources.ApplyResources(this.mClusterComplianceHeader, "mClusterComplianceHeader");
            this.mClusterComplianceHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
            this.mClusterComplianceHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mClusterComplianceHeader.Closed = false;
            this.mClusterComplianceHeader.Name = "mClusterComplianceHeader";
            // 
            // mHPComplianceStatusLabel
            // 
            resources.ApplyResources(this.mHPComplianceStatusLabel, "mHPComplianceStatusLabel");
            this.mHPComplianceStatusLabel.Name = "mHPComplianceStatusLabel";
            // 
            // mHPComplianceImage
            // 
            resources.ApplyResources(this.mHPComplianceImage, "mHPComplianceImage");
            this.mHPComplianceImage.Name = "mHPComplianceImage";
            this.mHPComplianceImage.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // mHPRemoveLink
            // 
            resources.ApplyResources(this.mHPRemoveLink, "mHPRemoveLink");
            this.mHPRemoveLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mHPRemoveLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPRemoveLink.Name = "mHPRemoveLink";
            this.mHPRemoveLink.TabStop = true;
            this.mHPRemoveLink.UseCompatibleTextRendering = true;
            this.mHPRemoveLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPRemoveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mHPRemoveLink_LinkClicked);
            // 
            // mHPChangeLink
            // 
            resources.ApplyResources(this.mHPChangeLink, "mHPChangeLink");
            this.mHPChangeLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mHPChangeLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPChangeLink.Name = "mHPChangeLink";
            this.mHPChangeLink.TabStop = true;
            this.mHPChangeLink.UseCompatibleTextRendering = true;
            this.mHPChangeLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPChangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mHPChangeLink_LinkClicked);
            // 
            // mOverallComplianceStatusLbl
            // 
            resources.ApplyResources(this.mOverallComplianceStatusLbl, "mOverallComplianceStatusLbl");
            this.mOverallComplianceStatusLbl.Name = "mOverallComplianceStatusLbl";
            // 
            // mOverallComplianceImage
            // 
            resources.ApplyResources(this.mOverallComplianceImage, "mOverallComplianceImage");
            this.mOverallComplianceImage.Name = "mOverallComplianceImage";
            this.mOverallComplianceImage.TabStop = false;
            // 
            // mClusterComplianceFailureList
            // 
            this.mClusterComplianceFailureList.AllowColumnReorder = true;
            resources.ApplyResources(this.mClusterComplianceFailureList, "mClusterComplianceFailureList");
            this.mClusterComplianceFailureList.AntiAliasedText = false;
            this.mClusterComplianceFailureList.ApplyMultiSelectionChanges = false;
            this.mClusterComplianceFailureList.AutoResizeVertical = false;
            this.mClusterComplianceFailureList.AutoSizeColumn = false;
            this.mClusterComplianceFailureList.AutoSizeLastCol = false;
            this.mClusterComplianceFailureList.CacheFilteredItems = false;
            this.mClusterComplianceFailureList.CanShowHeaderContextMenu = true;
            this.mClusterComplianceFailureList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mClusterComplianceFailureList.CenterDraw = true;
            this.mClusterComplianceFailureList.ChangeSelectionOnRightClick = true;
            this.mClusterComplianceFailureList.CollapseExpandColumn = null;
            this.mClusterComplianceFailureList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mFailureColumn});
            this.mClusterComplianceFailureList.ColumnsEx.Add(this.mFailureColumn);
            this.mClusterComplianceFailureList.ComboBoxAutoSuggest = false;
            this.mClusterComplianceFailureList.DefaultFilterColumns = null;
            this.mClusterComplianceFailureList.DefaultImageColumn = (int)EvteTo.CustomControls.ImageIDEx.None;
            this.mClusterComplianceFailureList.DefaultImageColumnIndex = -1;
            this.mClusterComplianceFailureList.DefaultInlineEditColumnIndex = -1;
            this.mClusterComplianceFailureList.DefaultShowFiltering = false;
            this.mClusterComplianceFailureList.DesignProp = true;
            this.mClusterComplianceFailureList.DisplayMessage = "";
            this.mClusterComplianceFailureList.DoubleBuffer = true;
            this.mClusterComplianceFailureList.DrawGrid = false;
            this.mClusterComplianceFailureList.EnableContextMenu = true;
            this.mClusterComplianceFailureList.EnableDelete = false;
            this.mClusterComplianceFailureList.EnableDrag = true;
            this.mClusterComplianceFailureList.EnableRename = true;
            this.mClusterComplianceFailureList.EnableSetRedraw = true;
            this.mClusterComplianceFailureList.EnableShowInView = false;
            this.mClusterComplianceFailureList.EnableShowInViewColor = false;
            this.mClusterComplianceFailureList.EnableSubitemSelection = false;
            this.mClusterComplianceFailureList.EndDrag = false;
            this.mClusterComplianceFailureList.EndTrack = false;
            this.mClusterComplianceFailureList.EscapeEdit = false;
            this.mClusterComplianceFailureList.FullRowSelect = true;
            this.mClusterComplianceFailureList.HasEmbeddedControls = false;
            this.mClusterComplianceFailureList.HasFilterControl = false;
            this.mClusterComplianceFailureList.HeaderColumnsWidthProp = "";
            this.mClusterComplianceFailureList.HeaderControlHeight = 17;
            this.mClusterComplianceFailureList.HeaderControlIntegral = 1;
            this.mClusterComplianceFailureList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Provider;
            this.mClusterComplianceFailureList.InitialExpandState = true;
            this.mClusterComplianceFailureList.InsertItems = false;
            this.mClusterComplianceFailureList.IntegralHeight = false;
            this.mClusterComplianceFailureList.ItemHeight = 17;
            this.mClusterComplianceFailureList.Loading = false;
            this.mClusterComplianceFailureList.MatrixView = false;
            this.mClusterComplianceFailureList.MaxLengthInlineEditing = 80;
            this.mClusterComplianceFailureList.Name = "mClusterComplianceFailureList";
            this.mClusterComplianceFailureList.PropagateCheckboxStates = true;
            this.mClusterComplianceFailureList.RemoveSelectionOnClick = true;
            this.mClusterComplianceFailureList.RemovingItems = false;
            this.mClusterComplianceFailureList.SavePropWhenDestroyed = false;
            this.mClusterComplianceFailureList.SavePropWhenModified = true;
            this.mClusterComplianceFailureList.ShowLines = false;
            this.mClusterComplianceFailureList.SortedColumnProp = "";
            this.mClusterComplianceFailureList.SubitemSelectionIndex = -1;
            this.mClusterComplianceFailureList.TopLevelContextMenu = true;
            this.mClusterComplianceFailureList.UseCompatibleStateImageBehavior = false;
            this.mClusterComplianceFailureList.UseHeaderFont = true;
            this.mClusterComplianceFailureList.UseInitialExpandState = true;
            this.mClusterComplianceFailureList.View = System.Windows.Forms.View.Details;
            // 
            // mFailureColumn
            // 
            this.mFailureColumn.AllowDuplicateText = true;
            this.mFailureColumn.AntiAliasedText = false;
            this.mFailureColumn.CanCollapseExpand = false;
            this.mFailureColumn.CanDrag = true;
            this.mFailureColumn.CanEdit = false;
            this.mFailureColumn.CanEditMultiSelect = false;
            this.mFailureColumn.CanResize = true;
            this.mFailureColumn.CanShowHide = true;
            this.mFailureColumn.CanSort = true;
            this.mFailureColumn.CheckBoxImage = null;
            this.mFailureColumn.CheckBoxImageCount = 5;
            this.mFailureColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mFailureColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mFailureColumn.CollapseExpandImage = null;
            this.mFailureColumn.CollapseExpandImageCount = 2;
            this.mFailureColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mFailureColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Provider;
            this.mFailureColumn.ColumnImage = null;
            this.mFailureColumn.ColumnImageCount = 1;
            this.mFailureColumn.ColumnImageCountEx = 1;
            this.mFailureColumn.ColumnImageEx = null;
            this.mFailureColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DisplayOnly;
            this.mFailureColumn.Custom = false;
            this.mFailureColumn.Disabled = false;
            this.mFailureColumn.HasCheckBox = false;
            this.mFailureColumn.HasMultiLineText = false;
            this.mFailureColumn.HasRadioButton = false;
            this.mFailureColumn.HdrColumnImageCount = 1;
            this.mFailureColumn.HdrImageIndex = 0;
            this.mFailureColumn.HeaderImage = null;
            this.mFailureColumn.Hidden = false;
            this.mFailureColumn.ImageOffset = 4;
            this.mFailureColumn.IntegralHeight = false;
            this.mFailureColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mFailureColumn.LinkColor = System.Drawing.Color.Blue;
            this.mFailureColumn.LinkLabel = false;
            this.mFailureColumn.RadioButtonImage = null;
            this.mFailureColumn.RadioButtonImageCount = 4;
            this.mFailureColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mFailureColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mFailureColumn.TagEx = null;
            resources.ApplyResources(this.mFailureColumn, "mFailureColumn");
            this.mFailureColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.mFailureColumn.TextEx = "";
            this.mFailureColumn.TextWrap = false;
            this.mFailureColumn.ToolTip = null;
            this.mFailureColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mFailureColumn.ValidateValue = false;
            this.mFailureColumn.WidthEx = 441;
            // 
            // mHPDetailsLink
            // 
            resources.ApplyResources(this.mHPDetailsLink, "mHPDetailsLink");
            this.mHPDetailsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mHPDetailsLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPDetailsLink.Name = "mHPDetailsLink";
            this.mHPDetailsLink.TabStop = true;
            this.mHPDetailsLink.UseCompatibleTextRendering = true;
            this.mHPDetailsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mHPDetailsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mHPDetailsLink_LinkClicked);
            // 
            // mHPLbl
            // 
            this.mHPLbl.AutoEllipsis = true;
            resources.ApplyResources(this.mHPLbl, "mHPLbl");
            this.mHPLbl.Name = "mHPLbl";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // mCPDetailsLink
            // 
            resources.ApplyResources(this.mCPDetailsLink, "mCPDetailsLink");
            this.mCPDetailsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mCPDetailsLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mCPDetailsLink.Name = "mCPDetailsLink";
            this.mCPDetailsLink.TabStop = true;
            this.mCPDetailsLink.UseCompatibleTextRendering = true;
            this.mCPDetailsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mCPDetailsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCPDetailsLink_LinkClicked);
            // 
            // mCPLbl
            // 
            this.mCPLbl.AutoEllipsis = true;
            resources.ApplyResources(this.mCPLbl, "mCPLbl");
            this.mCPLbl.Name = "mCPLbl";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mCheckComplianceLink
            // 
            resources.ApplyResources(this.mCheckComplianceLink, "mCheckComplianceLink");
            this.mCheckComplianceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mCheckComplianceLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mCheckComplianceLink.Name = "mCheckComplianceLink";
            this.mCheckComplianceLink.TabStop = true;
            this.mCheckComplianceLink.UseCompatibleTextRendering = true;
            this.mCheckComplianceLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mCheckComplianceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCheckComplianceLink_LinkClicked);
            // 
            // mClusterProfileHeader
            // 
            resources.ApplyResources(this.mClusterProfileHeader, "mClusterProfileHeader");
            this.mClusterProfileHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
            this.mClusterProfileHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mClusterProfileHeader.Closed = false;
            this.mClusterProfileHeader.Name = "mClusterProfileHeader";
            // 
            // mEntityPanel
            // 
            resources.ApplyResources(this.mEntityPanel, "mEntityPanel");
            this.mEntityPanel.Controls.Add(this.mHostComplianceHeader);
            this.mEntityPanel.Controls.Add(this.mEntityComplianceControl);
            this.mEntityPanel.Name = "mEntityPanel";
            // 
            // mHostComplianceHeader
            // 
            resources.ApplyResources(this.mHostComplianceHeader, "mHostComplianceHeader");
            this.mHostComplianceHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
            this.mHostComplianceHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mHostComplianceHeader.Closed = false;
            this.mHostComplianceHeader.Name = "mHostComplianceHeader";
            // 
            // mEntityComplianceControl
            // 
            resources.ApplyResources(this.mEntityComplianceControl, "mEntityComplianceControl");
            this.mEntityComplianceControl.Name = "mEntityComplianceControl";
            this.mEntityComplianceControl.ShowCheckCompliance = true;
            // 
            // ClusterProfileView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mEntityPanel);
            this.Controls.Add(this.mProfilePanel);
            this.Controls.Add(this.panel1);
            this.Name = "ClusterProfileView";
            this.mWarningPanel.ResumeLayout(false);
            this.mWarningPanel.PerformLayout();
            this.mBackPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mProfilePanel.ResumeLayout(false);
            this.mProfilePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCPComplianceImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mHPComplianceImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOverallComplianceImage)).EndInit();
            this.mEntityPanel.ResumeLayout(false);
            this.mEntityPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
