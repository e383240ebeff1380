/*
 * Lets the user pick the resource pool or vApp under the wizard's chosen cluster for new, clone,
 * deploy and OVF import runs of the NWz wizard. OnActivate rebuilds the navigation tree from the
 * cluster, grays out pools that fail the privilege checks in QualifyPool, and reselects the
 * remembered pool. That selection raises SelectionChanged, which reaches AbleNext; AbleNext turns
 * the choice into a pool, checks it, and for clone and deploy starts an asynchronous placement
 * check on the wizard's MigrationValidator. OnProvisioningCheckFinished later sets Next from the
 * result. ValidateData rejects a duplicate vApp name on OVF import and then commits the pool to
 * the wizard.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.VMMigration;
using VpxClient.Voe;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig
{
   #region Class NWzResGrpPage
   /// <summary>
   /// Pick a resource group for a virtual machine
   /// </summary>
   public class NWzResGrpPage : TocWzPage
   {
      #region Fields
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.Label label2;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ImageList imgGroups;
      private VpxClientCommon.NavView navGroups;
      private System.Windows.Forms.Label mLabelCompatibility;
      private VpxClient.VMMigration.MigrationCompatibilityUserControl mUserControlCompatibility;
      /// <summary>
      /// Read only in OnActivate to choose the tree filter, so DisableVirtualApps must be called
      /// before the page is activated to have any effect; only the parameterized constructor sets
      /// it to true.
      /// </summary>
      private bool mShowVirtualApps;
      /// <summary>
      /// Localized format pattern loaded once in the constructor; OnActivate passes each
      /// disqualified node's text to it as the argument.
      /// </summary>
      private string mGrayFlag;
      private NWz mNWz;
      private System.Windows.Forms.Label mLabelWarning;
      private System.Windows.Forms.Panel panelMainControls;
      private System.Windows.Forms.Panel panelNavTree;
      private System.Windows.Forms.Panel panel1;
      /// <summary>
      /// Candidate pool for this page; it is kept across activations and replaced only by a
      /// qualifying tree selection, the wizard's OutResPool, or the wizard default.
      /// </summary>
      private Vmomi.ResourcePool mSelGroup;
      /// <summary>
      /// Result of the last check for the pool held in MigrationValidator.ResourcePool; AbleNext
      /// reuses it when the same pool is selected again instead of starting another check.
      /// </summary>
      private bool mIsLastCheckSuccessful;
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(NWzResGrpPage));
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.imgGroups = new System.Windows.Forms.ImageList(this.components);
         this.navGroups = new VpxClientCommon.NavView();
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.mLabelWarning = new System.Windows.Forms.Label();
         this.mUserControlCompatibility = new
            VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.panelMainControls = new System.Windows.Forms.Panel();
         this.panelNavTree = new System.Windows.Forms.Panel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.panelMainControls.SuspendLayout();
         this.panelNavTree.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         //
         // mDescriptionLabel
         //
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         //
         // label2
         //
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         //
         // imgGroups
         //
         this.imgGroups.ImageStream = ((System.Windows.Forms.ImageListStreamer)
            (resources.GetObject("imgGroups.ImageStream")));
         this.imgGroups.TransparentColor = System.Drawing.Color.Transparent;
         this.imgGroups.Images.SetKeyName(0, "");
         this.imgGroups.Images.SetKeyName(1, "");
         //
         // navGroups
         //
         this.navGroups.Active = false;
         this.navGroups.AutoArrangeButtons = false;
         this.navGroups.AutoExpandAll = false;
         resources.ApplyResources(this.navGroups, "navGroups");
         this.navGroups.BackColor = System.Drawing.SystemColors.Control;
         this.navGroups.Behavior = 0;
         this.navGroups.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.navGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.navGroups.BottomSeparator = false;
         this.navGroups.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.navGroups.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnRight;
         this.navGroups.CanHideToolbar = true;
         this.navGroups.CanShowButtonsTextOptions = true;
         this.navGroups.CanShowVMs = true;
         this.navGroups.Content = this.navGroups;
         this.navGroups.ControlIndex = 0;
         this.navGroups.DockPaddingExtend = 6;
         this.navGroups.FilterableDataList = null;
         this.navGroups.FilterControl = null;
         this.navGroups.GapBetweenButtons = 4;
         this.navGroups.HasBorder = true;
         this.navGroups.InsertControl = false;
         this.navGroups.LeftSeparator = false;
         this.navGroups.Name = "navGroups";
         this.navGroups.Owner = null;
         this.navGroups.RightSeparator = false;
         this.navGroups.SelectedObject = null;
         this.navGroups.SelectionOnlyMode = true;
         this.navGroups.Serializable = false;
         this.navGroups.ShowDomainSelector = false;
         this.navGroups.SlidingBtnText = "";
         this.navGroups.StyleEx = 0L;
         this.navGroups.TabStyleButtons = false;
         this.navGroups.ToolbarProp = "";
         this.navGroups.TopSeparator = false;
         this.navGroups.TreeFilter = (VpxClientCommon.TreeFilters)3219;
         this.navGroups.TreeStyle = VpxClientCommon.TreeStyles.Physical;
         this.navGroups.ViewID = EvteTo.CustomControls.ViewID.Tree;
         this.navGroups.ViewType = EvteTo.CustomControls.ViewType.VerticalTabs;
         this.navGroups.VimContext = null;
         this.navGroups.SelectionChanged +=
             new VpxClientCommon.SelectionChangedEventHandler(this.navGroups_SelectionChanged);
         //
         // mLabelCompatibility
         //
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         //
         // mLabelWarning
         //
         this.mLabelWarning.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelWarning, "mLabelWarning");
         this.mLabelWarning.Name = "mLabelWarning";
         //
         // mUserControlCompatibility
         //
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         this.mUserControlCompatibility.Name = "mUserControlCompatibility";
         //
         // panelMainControls
         //
         this.panelMainControls.Controls.Add(this.mUserControlCompatibility);
         this.panelMainControls.Controls.Add(this.mLabelCompatibility);
         this.panelMainControls.Controls.Add(this.panelNavTree);
         resources.ApplyResources(this.panelMainControls, "panelMainControls");
         this.panelMainControls.Name = "panelMainControls";
         //
         // panelNavTree
         //
         this.panelNavTree.Controls.Add(this.panel1);
         this.panelNavTree.Controls.Add(this.navGroups);
         resources.ApplyResources(this.panelNavTree, "panelNavTree");
         this.panelNavTree.Name = "panelNavTree";
         //
         // panel1
         //
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Controls.Add(this.mLabelWarning);
         this.panel1.Name = "panel1";
         //
         // NWzResGrpPage
         //
         this.Controls.Add(this.panelMainControls);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.mDescriptionLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzResGrpPage";
         this.panelMainControls.ResumeLayout(false);
         this.panelMainControls.PerformLayout();
         this.panelNavTree.ResumeLayout(false);
         this.panelNavTree.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if(disposing) {
            // Undoes the ValidationResultChanged subscription made in the parameterized
            // constructor, so the control no longer calls back into a disposed page.
            mUserControlCompatibility.ValidationResultChanged -=
                new VpxClient.VMMigration.MigrationCompatibilityUserControl.ValidationResultChangedHandler(this.mUserControlCompatibility_ValidationResultChanged);
            if( components != null ) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #endregion

      #region AllowRootPoolSelection
      /// <summary>
      /// Disallows virtual apps to be shown in the resource
      /// pool tree.
      /// </summary>
      public void DisableVirtualApps() {
          mShowVirtualApps = false;
      }
      #endregion

      #region Protected Methods
      /// <summary>
      /// Determines whether the specified resource pool can be
      /// used for the operation we are performing.
      /// </summary>
      /// <param name="pool">
      /// The pool to be potentially selected
      /// </param>
      /// <returns>True if we should allow pool to be selected
      /// otherwise false</returns>
      protected virtual bool QualifyPool(Vmomi.ResourcePool pool) {
         // Privilege failures are collected in reason and joined with newlines; an empty reason
         // means the pool qualifies. For example, a vApp nested in another vApp that lacks both
         // Create and AssignVM produces two lines.
         string reason = string.Empty;
         // OVF import asks only for the vApp import privilege, whatever kind of pool is checked.
         if(mNWz.Mode == NWzModes.OvfImport) {
            if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(pool, VmomiSupport.PrivilegeIds.VApp.Import)) {
               reason = mNWz.permissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VApp.Import, (Vmomi.ManagedEntity)this.navGroups.SelectedObject);
            }
         }
         else {
            // A pool inside a vApp also needs the VM create privilege, on top of the assign
            // privilege checked below.
            if(VAppTools.IsInVApp(pool) &&
               !VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(pool, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create)) {
				reason = mNWz.permissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create, (Vmomi.ManagedEntity)this.navGroups.SelectedObject);
            }
            // The assign privilege differs by type: vApps need VApp.AssignVM and plain pools need
            // Resource.AssignVMToPool.
            if(pool is Vmomi.VirtualApp) {
               if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(pool, VmomiSupport.PrivilegeIds.VApp.AssignVM)) {
                  if (reason != string.Empty) {
                     reason += Environment.NewLine;
                  }

                  reason += mNWz.permissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VApp.AssignVM, pool);
               }
            }
            else {
               if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(pool, VmomiSupport.PrivilegeIds.Resource.AssignVMToPool)) {
                  if (reason != string.Empty) {
                     reason += Environment.NewLine;
                  }

                  reason += mNWz.permissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.Resource.AssignVMToPool, (Vmomi.ManagedEntity)this.navGroups.SelectedObject);
               }
            }
         }
         // As a side effect, a failing pool replaces the compatibility control's contents with the
         // reason text. This happens both for the selected pool in AbleNext and for every node
         // that OnActivate grays out.
         if (reason != string.Empty) {
               mUserControlCompatibility.Clear();
               mUserControlCompatibility.ShowText(reason);
               return false;
         }
            
         return true;
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Default constructor includes null constructor
      /// for the benefit of the 'designer'
      /// </summary>
      public NWzResGrpPage() {
         InitializeComponent();
      }
      /// <summary>
      /// Parameterized constructor must set fields
      /// </summary>
      public NWzResGrpPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         mGrayFlag = VpxClient.Common.Localization.Resource.GetString("VMConfig.NWzResGrpPage.InsufficientPrivileges");

         // The wizard passed in must be an NWz, or this cast throws; every later method reads the
         // wizard state through mNWz.
         this.mNWz = (NWz)myBoss;
         mGroupDepth = 0;
         // The titles, description and help context depend on the wizard mode; OVF import has its
         // own text set, and the other modes differ only in the help ID.
         if(mNWz.Mode == NWzModes.OvfImport) {
            this.mTitle = Common.Localization.Resource.GetString("NWz.ResGrpPage.ImportTitle");
            this.mSubtitle = Common.Localization.Resource.GetString("NWz.ResGrpPage.ImportSubtitle");
            this.mDescriptionLabel.Text = Common.Localization.Resource.GetString("NWz.ResGrpPage.ImportDescription");
            this.mPageContextID = "IDH_IMPORTVM_RP";
         }
         else {
            this.mTitle = Common.Localization.Resource.GetString("NWz.ResGrpPage.Title");
            this.mSubtitle = Common.Localization.Resource.GetString("NWz.ResGrpPage.Subtitle");
            this.mDescriptionLabel.Text = Common.Localization.Resource.GetString("NWz.ResGrpPage.Description");

            if(mNWz.Mode == NWzModes.Clone) {
               mPageContextID = "IDH_CLONE_POOL";
            }
            else if(mNWz.Mode == NWzModes.Deploy) {
               mPageContextID = "IDH_DEPLOY_RPOOL";
            }
            else {
               mPageContextID = "IDH_NEW_VM_RP";
            }
         }
         this.mTocEntry = Common.Localization.Resource.GetString("NWz.ResGrpPage.TOCentry");;
         mShowVirtualApps = true;

         // Subscribed once for each page instance; Dispose removes it.
         mUserControlCompatibility.ValidationResultChanged +=
            new VpxClient.VMMigration.MigrationCompatibilityUserControl.ValidationResultChangedHandler(this.mUserControlCompatibility_ValidationResultChanged);
      }

      protected virtual void mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e) {
         // Only ShowText shows the compatibility label and control; every other display action
         // hides both.
         bool shouldShowControl = (e == VpxClient.VMMigration.MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText);

         mLabelCompatibility.Visible = shouldShowControl;
         mUserControlCompatibility.Visible = shouldShowControl;

         // When the results are visible, the tree is docked to the top to leave room below it;
         // otherwise it fills the panel.
         if(shouldShowControl) {
            this.navGroups.Dock = DockStyle.Top;
            this.panelNavTree.Dock = DockStyle.Top;
         }
         else {
            this.panelNavTree.Dock = DockStyle.Fill;
            this.navGroups.Dock = DockStyle.Fill;
         }
      }
      #endregion

      #region TocWzPage overrides
      /// <summary>
      /// When page is activated, init dialog fields from model
      /// </summary>
      override public void OnActivate() {
         // These are preconditions of the page: the wizard must not force a pool, and the
         // datacenter and cluster must already be chosen, because the tree is built from
         // OutCluster.
         VpxDebug.Assert(!mNWz.mForceResourceGroup, "Shouldn't get to this page if forced");
         VpxDebug.Assert(mNWz.OutDatacenter != null);
         VpxDebug.Assert(mNWz.OutCluster != null);

         // On the first visit in OVF import mode the compatibility area is hidden, since no
         // placement check runs for that mode.
         if(!Complete && mNWz.Mode == NWzModes.OvfImport) {
            // Compatibility checks aren't executed for OVF import... show the "not applicable" caption.
            mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction.NotApplicable);
         }

         // If the user has just changed his mind about which
         // internal pool we should be considering, use that.
         if(mNWz.OutResPool != null) {
            // Priority for the starting selection is the wizard's current pool, then this page's
            // earlier choice, then the wizard default.
            mSelGroup = mNWz.OutResPool;
         }
         // If we have no pool to play with, use the wizard's
         // default pool.
         else if(mSelGroup == null) {
            mSelGroup = mNWz.mDefaultResourceGroup;
         }

         this.navGroups.ShowDomainSelector = false;
         if (mShowVirtualApps) {
            this.navGroups.TreeFilter = TreeFilters.ComputeResources |
                                        TreeFilters.HostSystems |
                                        TreeFilters.ResourcePools |
                                        TreeFilters.VirtualApps;
         }
         else {
            this.navGroups.TreeFilter = TreeFilters.ComputeResources |
                                        TreeFilters.HostSystems |
                                        TreeFilters.ResourcePools;
         }
         // The tree is cleared and rebuilt from the cluster on every activation, so filter or
         // cluster changes made since the last visit take effect.
         this.navGroups.Clear();
         this.navGroups.InitTree(mNWz.OutCluster);

         this.navGroups.NavTree.Nodes[0].Expand();
         // Each pool node in the Nodes collection that fails QualifyPool stays selectable but is
         // shown gray, with its text wrapped by mGrayFlag.
         foreach (TreeNode node in this.navGroups.NavTree.Nodes) {
            ManagedObject mo = node.ToManagedObject();
            if(mo is Vmomi.ResourcePool && !QualifyPool(mo as Vmomi.ResourcePool)) {
               node.ForeColor = SystemColors.GrayText;
               node.Text = string.Format(mGrayFlag, node.Text);
            }
         }

         // Deselect the selected object, so that it will be forced into
         // resending the selection event (the setter only raises an
         // event on a change in selection)
         this.navGroups.SelectedObject = null;
         this.navGroups.SelectedObject = this.mSelGroup;

         // The reselection above has usually already run AbleNext through the selection event.
         // This second call then finds the same pool in MigrationValidator and only restores Next
         // from mIsLastCheckSuccessful, so no second check is started.
         AbleNext();

         this.navGroups.Focus();


         // Removing the handler before adding it keeps exactly one subscription when the page is
         // activated several times.
         if (mNWz.Mode == NWzModes.Clone || mNWz.Mode == NWzModes.Deploy)
         {
            // If deploying creates VM clone it may fail:
            mNWz.MigrationValidator.ProvisioningCheckFinished -= OnProvisioningCheckFinished;
            mNWz.MigrationValidator.ProvisioningCheckFinished += OnProvisioningCheckFinished;
         }

         ShowOrHideVAppWarning();
      }

      /// <summary>
      /// The check handler is detached when the page is left, so the checks of other pages are
      /// not taken for this pool's; OnActivate attaches it again.
      /// </summary>
      override public void OnBack() {
         mNWz.MigrationValidator.ProvisioningCheckFinished -= OnProvisioningCheckFinished;
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Maps the tree selection to a pool: a ResourcePool is taken as is, a ComputeResource is
      /// mapped to its root pool through the inventory, and anything else, such as a host, turns
      /// Next off. mSelGroup keeps its earlier value when the selection is not usable.
      /// </summary>
      private void AbleNext() {
         ManagedObject mo = navGroups.SelectedObject;
         bool newSel = mo != null;
         if(newSel) {
            if(mo is Vmomi.ResourcePool) {
               mSelGroup = mo as Vmomi.ResourcePool;
            }
            else if(mo is Vmomi.ComputeResource) {
               // We have to select the root pool for the compute
               // resource in the cluster case
               Vmomi.ComputeResource cr = mo as Vmomi.ComputeResource;
               if(cr != null) {
                  mSelGroup = this.Service.Inventory.ResourcePoolFor[cr];
               }
               else {
                  newSel = false;
               }
            }
            else {
               newSel = false;
            }
         }

         if(newSel) {
             // A pool that fails the privilege check disables Next, and QualifyPool shows why in
             // the compatibility control.
             newSel = QualifyPool(mSelGroup);
         }

         if (newSel) {
            // Tests run only when the pool really changes, because an asynchronous check clears
            // the control and turns Next off until it finishes. If the pool is the same, the
            // earlier result still holds: Next is turned back on only if that check passed, and
            // stays off while it is still running.
            if (mNWz.MigrationValidator.ResourcePool != mSelGroup) {
               mNWz.MigrationValidator.ResourcePool = mSelGroup;

               RunTests();
               // RunTests either sets Next on at once when no check applies, or sets it off while
               // an asynchronous check runs; that value is cached until
               // OnProvisioningCheckFinished replaces it.
               mIsLastCheckSuccessful = mNWz.NextEnabled;
            }
            else {
               mNWz.NextEnabled = mIsLastCheckSuccessful;
            }
         }
         else {
            mNWz.NextEnabled = false;
         }
      }

      /// <summary>
      /// The warning appears only when a vApp is selected and the wizard already has a target
      /// folder.
      /// </summary>
      private void ShowOrHideVAppWarning() {
         bool show = this.navGroups.SelectedObject is Vmomi.VirtualApp
                     && mNWz.OutFolder != null;

         // The label is moved to 3 pixels below the tree only when its visibility changes, which
         // keeps it under the tree after the compatibility area has changed the docking.
         if (this.mLabelWarning.Visible != show) {
            this.mLabelWarning.Visible = show;
            this.mLabelWarning.Location = new Point(navGroups.Location.X,
                    navGroups.Location.Y + navGroups.Size.Height + 3);
         }
      }

      /// <summary>
      /// Validates page, and if passes validation set all NWz variables
      /// </summary>
      override public PageValidationResult ValidateData() {
         VpxDebug.Assert(mSelGroup != null);

         if (!ValidateNameUniquenessInResourcePool()) {
              string errMsg = VpxClient.Common.Localization.Resource.GetString("NWz.ResGrpPage.DuplicateNameInResourcePool");
              string displayMsg = string.Format(errMsg, mNWz.OutConfig.Name);
              string captionText = VpxClient.Common.Localization.Resource.GetString("NWz.ResGrpPage.TOCentry");
             MessageBox.Show(displayMsg, captionText,
                 MessageBoxButtons.OK, MessageBoxIcon.Stop);
             return PageValidationResult.Failure;
         }

         // The pool is committed to the wizard only after the name check passes. The handler is
         // then detached so checks started by later pages do not update this page.
         mNWz.EstablishResourcePool(mSelGroup);
         mNWz.MigrationValidator.ProvisioningCheckFinished -= OnProvisioningCheckFinished;
         return PageValidationResult.Success;
      }

      /// <summary>
      ///  Validate uniqueness in the resource pool.
      /// </summary>
      private bool ValidateNameUniquenessInResourcePool() {
         VpxDebug.Assert(mSelGroup != null);
         // The check applies only when importing an OVF vApp, because the imported vApp becomes a
         // pool under the selected one. For example, importing a vApp named Web into a pool that
         // already has a child pool named Web fails.
         if (mNWz.Mode != NWzModes.OvfImport || !mNWz.OvfParseInfo.IsVirtualApp) {
            return true;
         }

         TopologyNode selNode = this.Service.Inventory.GetNode(mSelGroup);
         // Only direct children of the selected pool are compared, and names are compared exactly.
         foreach(TopologyNode child in selNode.Children) {
            if((child.Entity is Vmomi.ResourcePool) &&
               child.Name == mNWz.OutConfig.Name) {
               return false;
            }
         }
         return true;
      }
      #endregion

      #region Summary page interface
      /// <summary>
      /// Return text for summary screen
      /// </summary>
      override public void AddSummaryItems(ListView list) {
         Vmomi.ResourcePool pool = mNWz.OutResPool;
         // A root pool adds no summary row.
         bool isRootPool = IsRootPool(pool);
         if(isRootPool) {
            return;
         }
         // The option and value fields are set before base.AddSummaryItems is called with the
         // list.
         mSummaryOption = Common.Localization.Resource.GetString("NWz.Summary.ResGrp");
         mSummaryValue = Service.Inventory.GetName(mNWz.OutResPool);
         base.AddSummaryItems(list);
      }

      private static bool IsRootPool(Vmomi.ResourcePool pool) {
         bool isRoot = false;
         // A pool counts as root when its inventory parent is a compute resource, which matches
         // the pool AbleNext picks for a selected compute resource.
         ManagedObject parent = pool.Service.Inventory.GetParent(pool);
         if(parent is Vmomi.ComputeResource) {
            isRoot = true;
         }
         return isRoot;
      }
      #endregion

      /// <summary>
      /// When the selection of the tree changes, refresh the
      /// vApp warning and the state of the Next button
      /// </summary>
      private void navGroups_SelectionChanged(object sender) {
         // The warning is refreshed before AbleNext, which may start an asynchronous check.
         ShowOrHideVAppWarning();
         this.AbleNext();
      }

      private void RunTests() {
         mUserControlCompatibility.Clear();

         // With no virtual machines to validate, there is nothing to check, so Next is turned on
         // at once.
         if(mNWz.MigrationValidator.VirtualMachineArray == null ||mNWz.MigrationValidator.VirtualMachineArray.Count == 0) {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
            return;
         }

         // Only Deploy and Clone run placement checks; all other modes show not applicable and
         // allow Next.
         switch(mNWz.Mode) {
            case NWzModes.Deploy:
               RunDeployTest();
               break;
            case NWzModes.Clone:
               RunCloneTests();
               break;
            default:
               mUserControlCompatibility.ShowValidationNotApplicable();
               mNWz.NextEnabled = true;
               break;
         }
      }

      private void RunDeployTest() {
         switch(mNWz.DeploySubmode) {
            // Marking a template as a VM runs a placement check that skips host validation. Next
            // stays off until OnProvisioningCheckFinished reports the result.
            case NWzDeploySubmodes.MarkAsVm:
	           if (mNWz.MigrationValidator != null) {
	              mUserControlCompatibility.ShowValidating();
	              mNWz.NextEnabled = false;
                  // Skip host validation here.
                  mNWz.MigrationValidator.CheckCompatiblity(MigrationValidator.CompatSkip.Host,
                      Vmomi.Vm.Check.TestType.Placement);
	           }
	           else {
	              mUserControlCompatibility.ShowValidationNotApplicable();
	              mNWz.NextEnabled = true;
	           }
	           break;
            // Deploying a template to a VM is checked the same way as a clone.
            case NWzDeploySubmodes.CloneTemplToVm:
               RunCloneTests();
               break;
            default:
               mUserControlCompatibility.ShowValidationNotApplicable();
               mNWz.NextEnabled = true;
               break;
         }
      }

      private void RunCloneTests() {
         if (mNWz.MigrationValidator != null) {
            mUserControlCompatibility.ShowValidating();

            // The check runs on the ValueClone result, with Disk cleared and Pool set to the
            // candidate just stored in MigrationValidator, not on the wizard's spec as is.
            Vmomi.Vm.CloneSpec cloneSpec = (Vmomi.Vm.CloneSpec)mNWz.OutCloneSpec.ValueClone();
            cloneSpec.Location.Disk = null;
            cloneSpec.Location.Pool = mNWz.MigrationValidator.ResourcePool;

            // Next stays off until the placement check reports back through
            // OnProvisioningCheckFinished.
            mNWz.NextEnabled = false;
            mNWz.MigrationValidator.CheckClone(mNWz.OutFolder, mNWz.OutTargetName, cloneSpec, Vmomi.Vm.Check.TestType.Placement);
         }
         else {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
          }
      }
      /// <summary>
      /// Runs when the placement check started by RunCloneTests or RunDeployTest finishes, and only
      /// then sets Next to match the result: as on the host/cluster page, a pool without a host is
      /// answered for each host it may place the machine on, and one good host is enough. If the
      /// check itself failed on permissions, the page shows success and lets the user go on rather
      /// than blocking on a check the user may not run.
      /// </summary>
      private void OnProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e) {
         if (mNWz.MigrationValidator.CloneCheckPermissionError) {
             mUserControlCompatibility.ShowValidationSucceeded();
             mNWz.NextEnabled = mIsLastCheckSuccessful = true;
             return;
         }

         mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);
         // The result is stored both in NextEnabled and in mIsLastCheckSuccessful, so a later
         // AbleNext for the same pool restores it without starting a new check.
         mNWz.NextEnabled = mIsLastCheckSuccessful = MigrationValidator.CheckForErrors(e.Results, 1);
      }
   }
   #endregion

}
