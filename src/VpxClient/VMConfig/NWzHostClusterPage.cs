/*
 * A wizard page where the user picks the target host or cluster inside the wizard's datacenter.
 * The page checks the user's permissions and whether the target fits, then decides whether Next is
 * enabled. OnActivate calls InitializePage, which fills the tree, restores a selection and calls
 * UpdateSelection. Each later tree selection also goes through UpdateSelection. That method runs
 * GoodComputeResource, then RunTests picks a check by wizard mode; clone and deploy targets can
 * start an asynchronous provisioning check whose callback sets Next. GoodComputeResource writes
 * state that later steps read (EnvBrowser, the MigrationValidator host and cluster,
 * mIsDrsEnabled), so it must run before RunTests. ValidateData repeats the check when the user
 * confirms, then commits the choice.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClient.VMConfig;
using VpxClient.VMMigration;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.VMConfig
{
    /// <summary>
    /// Derives from TocWzPage; the inherited fields mTitle, mSubtitle, mTocEntry, mPageContextID,
    /// mSummaryOption and mSummaryValue are filled in here.
    /// </summary>
    public class NWzHostClusterPage : TocWzPage
    {
        /// <summary>
        /// The owning wizard. Only the TocWizard constructor sets it, so the page must be built
        /// that way before OnActivate or any check runs.
        /// </summary>
        private NWz mNWz;
        private VpxClientCommon.NavView navHosts;
        private System.Windows.Forms.Label mLabelCompatibility;
        private VpxClient.VMMigration.MigrationCompatibilityUserControl mUserControlCompatibility;
        /// <summary>
        /// Taken from the cluster node's DRS config when a cluster is picked in Clone or Deploy
        /// mode. It only changes when that node and its DrsConfig exist. RunCloneTests reads it to
        /// decide whether a cluster target still gets a provisioning check.
        /// </summary>
        private bool mIsDrsEnabled;
        /// <summary>
        /// The last accepted compute resource, kept across activations. InitializePage reselects it
        /// when the wizard holds no OutCluster.
        /// </summary>
        private Vmomi.ComputeResource mSelCluster;
        /// <summary>
        /// An extra check applied only to standalone hosts in GoodComputeResource; when null, that
        /// check is skipped.
        /// </summary>
        private IHostValidator mHostValidator = new HostValidator();

        /// <summary>
        /// When true, rejection messages from FindGoodPool and GoodComputeResource are also written
        /// with Log.Trace; the empty-cluster messages are not logged. It is static, so it is shared
        /// by every instance of the page.
        /// </summary>
        public static bool DebugSpew = true;

        /// <summary>
        /// Lets other code in the assembly replace or clear the host check used by
        /// GoodComputeResource.
        /// </summary>
        internal IHostValidator HostValidator
        {
            get
            {
                return mHostValidator;
            }
            set
            {
                mHostValidator = value;
            }
        }

        /// <summary>
        /// Designer constructor. It narrows the tree to compute resources, hosts and vApps and
        /// hooks the compatibility event, but leaves mNWz null and the page text unset.
        /// </summary>
        public NWzHostClusterPage() : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            navHosts.TreeFilter = TreeFilters.ComputeResources | TreeFilters.HostSystems | TreeFilters.VirtualApps;
            navHosts.ShowDomainSelector = false;
            navHosts.SelectionOnlyMode = true;
            mUserControlCompatibility.ValidationResultChanged += new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
        }

        /// <summary>
        /// Wizard constructor. It sets the page text and help context by wizard mode: OVF import
        /// has its own subtitle and help ID, and the other modes share one subtitle and get a help
        /// ID for Deploy, for Clone, or a default.
        /// </summary>
        public NWzHostClusterPage(TocWizard myBoss) : base(myBoss)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // The cast throws InvalidCastException if the owning wizard is not an NWz.
            mNWz = (NWz)myBoss;

            mGroupDepth = 0;

            mTitle = Common.Localization.Resource.GetString("NWz.HostClusterPage.Title");
            mTocEntry = Common.Localization.Resource.GetString("NWz.HostClusterPage.TOCentry");
            if (mNWz.Mode == NWzModes.OvfImport)
            {
                mSubtitle = Common.Localization.Resource.GetString("NWz.HostClusterPage.ImportSubtitle");
                mPageContextID = "IDH_IMPORTVM_SELECTHOST";
            }
            else
            {
                mSubtitle = Common.Localization.Resource.GetString("NWz.HostClusterPage.Subtitle");
                if (mNWz.Mode == NWzModes.Deploy)
                {
                    mPageContextID = "IDH_DEPLOY_HOST_CLUSTER";
                }
                else if (mNWz.Mode == NWzModes.Clone)
                {
                    mPageContextID = "IDH_CLONE_VM_HOST";
                }
                else
                {
                    mPageContextID = "IDH_NEW_VM_HOST_CLUS";
                }
            }
            // Unhooked in Dispose; a delegate with the same target and method compares equal, so
            // the removal matches this one.
            mUserControlCompatibility.ValidationResultChanged += new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
        }

        /// <summary>
        /// ShowText docks the tree to the top so the label and compatibility control fit below it
        /// and shows both. Any other action, such as NotApplicable, lets the tree fill the page and
        /// hides both.
        /// </summary>
        protected virtual void mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e)
        {
            bool showText = (e == MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText);
            if (showText)
            {
                navHosts.Dock = System.Windows.Forms.DockStyle.Top;
            }
            else
            {
                navHosts.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            mLabelCompatibility.Visible = showText;
            mUserControlCompatibility.Visible = showText;
        }

        #region Overrides


        /// <summary>
        /// The tree is rebuilt only while the page is not Complete, so returning to a finished page
        /// keeps its selection. The hide call comes after InitializePage, so it overrides whatever
        /// the selection update displayed; it applies in Normal mode, the RegisterVm submode and
        /// OVF import.
        /// </summary>
        public override void OnActivate()
        {
            if (!Complete)
            {
                InitializePage();
                if ((mNWz.Mode == NWzModes.Normal) || (mNWz.DeploySubmode == NWzDeploySubmodes.RegisterVm) || (mNWz.Mode == NWzModes.OvfImport))
                {
                    mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction.NotApplicable);
                }
            }
            navHosts.Focus();
        }

        /// <summary>
        /// Repeats GoodComputeResource on the current selection; a selection that is not a
        /// ComputeResource arrives as null and fails. On success the choice is committed with
        /// EstablishCluster first, and only then is mNWz.OutCluster passed to
        /// OvfUtils.ValidateImport. When import validation is not possible, the page passes as soon
        /// as the resource check passes.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            QuabeVia.ManagedObject obj = this.navHosts.SelectedObject;
            Vmomi.ComputeResource cr = obj as Vmomi.ComputeResource;
            if (GoodComputeResource(cr))
            {
                mNWz.EstablishCluster(cr);

                if (OvfUtils.IsImportValidationPossible(mNWz, null))
                {
                    bool foundGood = OvfUtils.ValidateImport(mNWz.OvfImporter, mNWz.OutCluster, mNWz.DeploymentOption);
                    if (foundGood == false)
                    {
                        return PageValidationResult.Failure;
                    }
                    else
                    {
                        return PageValidationResult.Success;
                    }
                }
                else
                {
                    return PageValidationResult.Success;
                }
            }
            else
            {
                // GoodComputeResource can set EnvBrowser for a cluster and then fail a later
                // permission check, so clearing it here leaves no browser from a rejected choice.
                mNWz.EnvBrowser = null;
                return PageValidationResult.Failure;
            }
        }


        /// <summary>
        /// The result depends on whether an error message was built, not on hasPrivileges alone.
        /// OVF import needs VApp.Import, and any denial builds a message. Other modes need
        /// Resource.AssignVMToPool, but no message is built when subPoolDoesNotExist is set. For
        /// example, a denial with subPoolDoesNotExist true leaves errorMessage empty, so the method
        /// returns true. When the denial depends on inheritable permissions, the message text
        /// mentions the pools below.
        /// </summary>
        protected bool FindGoodPool(Vmomi.ResourcePool pool)
        {
            bool hasPrivileges = false;
            bool dependentOnInheritablePermissions = false;
            bool subPoolDoesNotExist = false;
            string errorMessage = string.Empty;

            if (mNWz.Mode == NWzModes.OvfImport)
            {
                hasPrivileges = mNWz.permissionHelper.CanImportVappIntoPool(pool, true /*checkingParentPool*/, ref dependentOnInheritablePermissions, ref subPoolDoesNotExist);

                if (hasPrivileges == false)
                {

                    if (dependentOnInheritablePermissions == true)
                    {
                        // The message names the entity selected in the tree, not the pool that was
                        // checked.
                        errorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Generic.AndBelowPools", PrivilegeIds.VApp.Import, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                    }
                    else
                    {
                        errorMessage = mNWz.permissionHelper.CreateErrorMessage(PrivilegeIds.VApp.Import, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                    }
                }
            }
            else
            {
                hasPrivileges = mNWz.permissionHelper.CanAssignVMToPool(pool, true /*checkingParentPool*/, ref dependentOnInheritablePermissions, ref subPoolDoesNotExist);

                if (hasPrivileges == false && subPoolDoesNotExist == false)
                {

                    if (dependentOnInheritablePermissions == true)
                    {
                        errorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Generic.AndBelowPools", PrivilegeIds.Resource.AssignVMToPool, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                    }
                    else
                    {
                        errorMessage = mNWz.permissionHelper.CreateErrorMessage(PrivilegeIds.Resource.AssignVMToPool, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                    }
                }
            }
            if (errorMessage != string.Empty)
            {
                mUserControlCompatibility.ShowText(errorMessage);
                if (DebugSpew)
                {
                    Log.Trace(errorMessage);
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Checks the pool that Service.Inventory.ResourcePoolFor maps the compute resource to.
        /// </summary>
        protected bool FindGoodPool(Vmomi.ComputeResource cr)
        {
            return FindGoodPool(Service.Inventory.ResourcePoolFor[cr]);
        }

        /// <summary>
        /// A chain of checks in which the first failure shows its message and returns false. The
        /// order is: null, pool privileges (skipped for a template destination), cluster
        /// environment browser, then datastore and network privileges in typical mode, then cluster
        /// or host specifics. Passing checks can set EnvBrowser, the MigrationValidator host and
        /// cluster, and mIsDrsEnabled.
        /// </summary>
        protected virtual bool GoodComputeResource(Vmomi.ComputeResource computeResource)
        {
            // Cleared first so a standalone host or a rejected resource never keeps an earlier
            // cluster's browser; only a cluster sets it again below.
            mNWz.EnvBrowser = null;
            string message;

            if (computeResource == null)
            {
                message = Common.Localization.Resource.GetString("VMConfig.NWzHostClusterPage.NullComputeResource");

                mUserControlCompatibility.ShowText(message);
                if (DebugSpew)
                {
                    Log.Trace(message);
                }

                return false;
            }

            if ((mNWz.IsDestinationTemplate == false) && (FindGoodPool(computeResource) == false))
            {
                return false;
            }

            if (computeResource is Vmomi.ClusterComputeResource)
            {
                // A null browser counts as an empty cluster and gets a message for its mode: Clone
                // and Deploy share one, OVF import has its own, and all other modes get a default.
                mNWz.EnvBrowser = computeResource.GetEnvironmentBrowser();
                if (mNWz.EnvBrowser == null)
                {
                    if ((mNWz.Mode == NWzModes.Clone) || (mNWz.Mode == NWzModes.Deploy))
                    {
                        mUserControlCompatibility.ShowText(Common.Localization.Resource.GetString("NWz.CloneDeploy.EmptyCluster"));
                    }
                    else if (mNWz.Mode == NWzModes.OvfImport)
                    {
                        mUserControlCompatibility.ShowText(Common.Localization.Resource.GetString("NWz.HostClusterPage.OvfImportEmptyCluster"));
                    }
                    else
                    {
                        mUserControlCompatibility.ShowText(Common.Localization.Resource.GetString("NWz.Startup.EmptyCluster"));
                    }
                    return false;
                }
            }
            if (mNWz.IsTypical)
            {
                string datastoreErrorMessage, networkErrorMessage;
                bool dependentOnInheritablePermissions = false;
                // The datastore check is skipped only for Deploy mode in the MarkAsVm submode.
                if ((mNWz.Mode != NWzModes.Deploy) || (mNWz.DeploySubmode != NWzDeploySubmodes.MarkAsVm))
                {
                    if (mNWz.permissionHelper.CanAllocateSpaceOnStorage(computeResource, ref dependentOnInheritablePermissions) == false)
                    {
                        if (dependentOnInheritablePermissions == true)
                        {
                            datastoreErrorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Datastores.Allocate", PrivilegeIds.Datastore.AllocateSpace, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                        }
                        else
                        {
                            datastoreErrorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Datastore.Allocate", PrivilegeIds.Datastore.AllocateSpace, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                        }
                        mUserControlCompatibility.ShowText(datastoreErrorMessage);
                        if (DebugSpew)
                        {
                            Log.Trace(datastoreErrorMessage);
                        }
                        return false;
                    }
                }
                // The network check runs only when the mode is neither Clone nor Deploy and the
                // submode is not MarkAsVm.
                if ((mNWz.Mode != NWzModes.Clone) && (mNWz.Mode != NWzModes.Deploy) && (mNWz.DeploySubmode != NWzDeploySubmodes.MarkAsVm))
                {
                    // Reset because the datastore check above may have set it to true.
                    dependentOnInheritablePermissions = false;
                    if (mNWz.permissionHelper.CanAssignVMToNetwork(computeResource, ref dependentOnInheritablePermissions) == false)
                    {
                        if (dependentOnInheritablePermissions == true)
                        {
                            networkErrorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Networks.Assign", PrivilegeIds.Network.Assign, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                        }
                        else
                        {
                            networkErrorMessage = mNWz.permissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Network.Assign", PrivilegeIds.Network.Assign, (Vmomi.ManagedEntity)navHosts.SelectedObject);
                        }
                        mUserControlCompatibility.ShowText(networkErrorMessage);
                        if (DebugSpew)
                        {
                            Log.Trace(networkErrorMessage);
                        }
                        return false;
                    }
                }
            }
            if (computeResource is Vmomi.ClusterComputeResource)
            {
                // The host is cleared so RunCloneTests treats the target as a cluster.
                mNWz.MigrationValidator.HostSystem = null;
                if ((mNWz.Mode == NWzModes.Clone) || (mNWz.Mode == NWzModes.Deploy))
                {
                    mNWz.MigrationValidator.Cluster = (Vmomi.ClusterComputeResource)computeResource;
                    VmomiSupport.ClusterNode clusterNode = ((VmomiSupport.ClusterNode)Service.Inventory.GetNode(computeResource));
                    if ((clusterNode != null) && (clusterNode.DrsConfig != null))
                    {
                        mIsDrsEnabled = clusterNode.DrsConfig.Enabled.Value;
                    }
                }
            }
            else
            {
                // A standalone compute resource must map to a host; otherwise it is rejected with
                // a message that includes its inventory name.
                Vmomi.HostSystem host = Service.Inventory.HostFor[computeResource];
                if (host == null)
                {
                    message = string.Format(Resource.GetString("VMConfig.NWzHostClusterPage.RejectingHostSystem"), Service.Inventory.GetName(computeResource));
                    mUserControlCompatibility.ShowText(message);
                    if (DebugSpew)
                    {
                        Log.Trace(message);
                    }
                    return false;
                }
                // OVF import needs System.Read on the host.
                if ((mNWz.Mode == NWzModes.OvfImport) && (Helper.CheckPrivilegeOnEntity(host, PrivilegeIds.System.Read) == false))
                {
                    message = mNWz.permissionHelper.CreateErrorMessage(PrivilegeIds.System.Read, host);
                    mUserControlCompatibility.ShowText(message);
                    if (DebugSpew)
                    {
                        Log.Trace(message);
                    }
                    return false;
                }
                // Cloning to a template also needs System.Read on the host.
                if (((mNWz.Mode == NWzModes.Clone) && (mNWz.IsDestinationTemplate == true)) && (Helper.CheckPrivilegeOnEntity(host, PrivilegeIds.System.Read) == false))
                {
                    message = mNWz.permissionHelper.CreateErrorMessage(PrivilegeIds.System.Read, host);
                    mUserControlCompatibility.ShowText(message);
                    if (DebugSpew)
                    {
                        Log.Trace(message);
                    }
                    return false;
                }
                if (mHostValidator != null && mHostValidator.Validate(host) == false)
                {
                    message = string.Format(Resource.GetString("VMConfig.NWzHostClusterPage.RejectingValidator"), Service.Inventory.GetName(computeResource));
                    mUserControlCompatibility.ShowText(message);
                    if (DebugSpew)
                    {
                        Log.Trace(message);
                    }
                    return false;
                }
                // For Clone and Deploy the host becomes the check target and Cluster is cleared,
                // so RunCloneTests always runs the host check.
                if ((mNWz.Mode == NWzModes.Clone) || (mNWz.Mode == NWzModes.Deploy))
                {
                    mNWz.MigrationValidator.HostSystem = host;
                    mNWz.MigrationValidator.Cluster = null;
                }
            }
            return true;
        }

        /*************************************************************************/

        public override void AddSummaryItems(System.Windows.Forms.ListView list)
        {
            // The summary row shows the inventory name of mNWz.OutCluster, which ValidateData
            // committed.
            mSummaryOption = Resource.GetString("NWz.Summary.HostCluster");
            mSummaryValue = Service.Inventory.GetName(mNWz.OutCluster);

            base.AddSummaryItems(list);
        }

        #endregion

        #region ManagedIntentions

        /// <summary>
        /// Clears the compatibility display and calls EstablishCluster(null) while the new
        /// selection is checked. A rejected selection disables Next. An accepted one runs RunTests,
        /// which sets Next itself, either at once or from the provisioning callback, and is then
        /// remembered in mSelCluster.
        /// </summary>
        private void UpdateSelection()
        {
            mUserControlCompatibility.Clear();
            mNWz.EstablishCluster(null);
            QuabeVia.ManagedObject obj = this.navHosts.SelectedObject;

            // The checks short-circuit, so a null selection or a non-compute node such as a
            // datacenter or folder only disables Next and never reaches GoodComputeResource or
            // shows its message.
            if ((obj == null) || !(obj is Vmomi.ComputeResource) || !(GoodComputeResource(obj as Vmomi.ComputeResource)))
            {
                mNWz.NextEnabled = false;
            }
            else
            {
                RunTests();

                if (!Object.ReferenceEquals(obj, mSelCluster))
                {
                    mSelCluster = obj as Vmomi.ComputeResource;
                }
            }
        }

        /// <summary>
        /// Unhooks the compatibility event on a managed dispose before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mUserControlCompatibility.ValidationResultChanged -= new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// The broad TreeFilter set here is narrowed by the designer constructor and by
        /// InitializePage.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzHostClusterPage));

            navHosts = new VpxClientCommon.NavView();
            mLabelCompatibility = new System.Windows.Forms.Label();
            mUserControlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
            base.SuspendLayout();
            navHosts.Active = false;
            navHosts.AutoArrangeButtons = false;
            navHosts.AutoExpandAll = false;
            resources.ApplyResources(navHosts, "navHosts");
            navHosts.BackColor = System.Drawing.SystemColors.Control;
            navHosts.Behavior = VpxClientCommon.Options.None;
            navHosts.BorderColor = System.Drawing.SystemColors.ControlDark;
            navHosts.BottomSeparator = false;
            navHosts.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            navHosts.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Default;
            navHosts.CanHideToolbar = true;
            navHosts.CanShowButtonsTextOptions = true;
            navHosts.CanShowVMs = true;
            navHosts.Content = navHosts;
            navHosts.ControlIndex = 0;
            navHosts.DockPaddingExtend = 6;
            navHosts.FilterableDataList = null;
            navHosts.FilterControl = null;
            navHosts.GapBetweenButtons = 4;
            navHosts.HasBorder = false;
            navHosts.InsertControl = false;
            navHosts.LeftSeparator = false;
            navHosts.Name = "navHosts";
            navHosts.Owner = null;
            navHosts.RightSeparator = false;
            navHosts.SelectedObject = null;
            navHosts.SelectionOnlyMode = true;
            navHosts.Serializable = false;
            navHosts.ShowDomainSelector = false;
            navHosts.SlidingBtnText = "";
            navHosts.StyleEx = ((long)(0));
            navHosts.TabStyleButtons = false;
            navHosts.ToolbarProp = "";
            navHosts.TopSeparator = false;
            navHosts.TreeFilter = ((VpxClientCommon.TreeFilters)(((((((VpxClientCommon.TreeFilters.ComputeResources | VpxClientCommon.TreeFilters.HostSystems) 
            | VpxClientCommon.TreeFilters.VirtualMachines) 
            | VpxClientCommon.TreeFilters.Datacenters) 
            | VpxClientCommon.TreeFilters.VirtualMachineFolders) 
            | VpxClientCommon.TreeFilters.ResourcePools) 
            | VpxClientCommon.TreeFilters.VirtualApps)));
            navHosts.TreeStyle = VpxClientCommon.TreeStyles.Physical;
            navHosts.ViewID = EvteTo.CustomControls.ViewID.New;
            navHosts.ViewType = EvteTo.CustomControls.ViewType.Undefined;
            navHosts.VimContext = null;
            navHosts.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(this.navHosts_SelectionChanged);
            resources.ApplyResources(mLabelCompatibility, "mLabelCompatibility");
            mLabelCompatibility.Name = "mLabelCompatibility";
            resources.ApplyResources(mUserControlCompatibility, "mUserControlCompatibility");
            mUserControlCompatibility.Name = "mUserControlCompatibility";
            Controls.Add(mUserControlCompatibility);
            Controls.Add(mLabelCompatibility);
            Controls.Add(navHosts);
            resources.ApplyResources(this, "$this");
            Name = "NWzHostClusterPage";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Skipped in design mode, where no wizard or inventory exists.
        /// </summary>
        private void navHosts_SelectionChanged(object sender)
        {
            if (DesignMode)
            {
                return;
            }

            UpdateSelection();
        }

        /// <summary>
        /// Deploy and Clone get their own checks; every other mode shows "not applicable" and
        /// enables Next at once.
        /// </summary>
        private void RunTests()
        {
            switch (mNWz.Mode)
            {
                case NWzModes.Deploy:
                    {
                        RunDeployTests();
                        break;
                    }

                case NWzModes.Clone:
                    {
                        RunCloneTests();
                        break;
                    }

                default:
                    {
                        mUserControlCompatibility.ShowValidationNotApplicable();
                        mNWz.NextEnabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// MarkAsVm goes to RunCompatibilityTests, CloneTemplToVm runs the clone check, and other
        /// submodes show "not applicable" and enable Next.
        /// </summary>
        private void RunDeployTests()
        {
            mUserControlCompatibility.Clear();

            switch (mNWz.DeploySubmode)
            {
                case NWzDeploySubmodes.MarkAsVm:
                    {
                        RunCompatibilityTests();
                        break;
                    }

                case NWzDeploySubmodes.CloneTemplToVm:
                    {
                        RunCloneTests();
                        break;
                    }

                default:
                    {
                        mUserControlCompatibility.ShowValidationNotApplicable();
                        mNWz.NextEnabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Has the same effect as the default branch of RunDeployTests: "not applicable" is shown
        /// and Next is enabled.
        /// </summary>
        private void RunCompatibilityTests()
        {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
        }

        /// <summary>
        /// A provisioning check runs for a host target (Cluster null) or a DRS-enabled cluster. A
        /// cluster without DRS, or a validator with no virtual machines, gets "not applicable" with
        /// Next enabled. Otherwise the check runs asynchronously and OnProvisioningCheckFinished
        /// sets Next.
        /// </summary>
        private void RunCloneTests()
        {
            mUserControlCompatibility.Clear();

            if (mNWz.MigrationValidator.Cluster == null || mIsDrsEnabled == true)
            {
                if (mNWz.MigrationValidator.VirtualMachineArray == null || mNWz.MigrationValidator.VirtualMachineArray.Count == 0)
                {
                    mUserControlCompatibility.ShowValidationNotApplicable();
                    mNWz.NextEnabled = true;
                    return;
                }
                mUserControlCompatibility.ShowValidating();

                Vmomi.Vm.CloneSpec spec = (Vmomi.Vm.CloneSpec)mNWz.OutCloneSpec.ValueClone();
                // The check location leaves the disk out.
                spec.Location.Disk = null;
                // For a cluster target with no host and no pool, the location pool is the cluster
                // node's root resource pool. Otherwise the validator's own pool and host are used,
                // and either may be null.
                if (mNWz.MigrationValidator.HostSystem == null && mNWz.MigrationValidator.ResourcePool == null && mNWz.MigrationValidator.Cluster != null)
                {
                    VmomiSupport.ClusterNode clusterNode = ((VmomiSupport.ClusterNode)Service.Inventory.GetNode(mNWz.MigrationValidator.Cluster));
                    if (clusterNode != null)
                    {
                        spec.Location.Pool = (Vmomi.ResourcePool)((VmomiSupport.InventoryTreeNode)clusterNode.RootResourcePool).ManagedObject;
                    }
                }
                else
                {
                    spec.Location.Pool = mNWz.MigrationValidator.ResourcePool;
                    spec.Location.Host = mNWz.MigrationValidator.HostSystem;
                }

                // Hooked just before the check starts; the handler unhooks itself, so each check
                // has one subscription.
                mNWz.MigrationValidator.ProvisioningCheckFinished += new MigrationValidator.ProvisioningCheckFinishedHandler(OnProvisioningCheckFinished);
                // Only the HostsPoweredOn and CPU tests are requested.
                mNWz.MigrationValidator.CheckClone(mNWz.OutFolder, mNWz.OutTargetName, spec, new Vmomi.Vm.Check.TestType[] {Vmomi.Vm.Check.TestType.HostsPoweredOn, Vmomi.Vm.Check.TestType.CPU});
            }
            else
            {
                mUserControlCompatibility.ShowValidationNotApplicable();
                mNWz.NextEnabled = true;
            }
        }
        /**************************************************************************/
        private void InitializePage()
        {
            // Preconditions: the page is not shown when the cluster is forced, and a datacenter
            // has already been chosen.
            VpxDebug.Assert(mNWz.mForceCluster == false, "Shouldn't get to this page if forced");
            VpxDebug.Assert(mNWz.OutDatacenter != null);
            // The initial selection is the wizard's OutCluster, then the last mSelCluster, then
            // mNWz.mDefaultCluster.
            if (mNWz.OutCluster != null)
            {
                mSelCluster = mNWz.OutCluster;
            }
            else if (mSelCluster == null)
            {
                mSelCluster = mNWz.mDefaultCluster;
            }

            navHosts.ShowDomainSelector = false;
            navHosts.SelectionOnlyMode = true;
            // This filter shows only hosts and vApps for the tree rebuilt below.
            navHosts.TreeFilter = TreeFilters.HostSystems | TreeFilters.VirtualApps;
            navHosts.Clear();

            navHosts.AddInventory(mNWz.OutDatacenter);

            // The first root node is expanded so the datacenter's contents are visible.
            TreeNode root = navHosts.NavTree.Nodes[0];
            if (root != null)
            {
                root.Expand();
            }

            navHosts.SelectedObject = null;
            // UpdateSelection is called directly below rather than relying on SelectionChanged, so
            // the checks always run after this assignment.
            navHosts.SelectedObject = mSelCluster;

            UpdateSelection();
        }

        /// <summary>
        /// A clone permission error in the validator counts as a pass and enables Next. Otherwise
        /// MigrationValidator.CheckForErrors decides Next from the results, which are shown in the
        /// compatibility control.
        /// </summary>
        private void OnProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e)
        {
            bool canContinue;

            if (mNWz.MigrationValidator.CloneCheckPermissionError == true)
            {
                canContinue = true;
                mUserControlCompatibility.ShowValidationSucceeded();
            }
            else
            {
                canContinue = MigrationValidator.CheckForErrors(e.Results, 1);
                mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);
            }
            
            mNWz.NextEnabled = canContinue;
            // Unhooking here keeps each RunCloneTests call to one active handler.
            mNWz.MigrationValidator.ProvisioningCheckFinished -= new MigrationValidator.ProvisioningCheckFinishedHandler(OnProvisioningCheckFinished);
        }
    }
}
