/*
 * Two wizard pages read their inputs from the shared NWz wizard object and write results back to
 * it. NWzHostPinPage lists the hosts of the chosen cluster, marks each one good or bad, and runs
 * asynchronous compatibility checks on the selected host; their result decides whether Next is
 * enabled. A host becomes the wizard's pin host only in ValidateData. NWzImportDeployment fills a
 * combo box with OVF deployment options through SetDeployments. Its ValidateData validates the
 * chosen key with the importer and then stores the key and the parse info on the wizard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vmomi;
using QuabeVia;
using VpxClient.Ovf;
using VpxClient.VMMigration;
using VpxClient.Common.Localization;
using DeploymentOption = Vmomi.OvfManager.DeploymentOption;
using DeploymentOptionArray = Vmomi.OvfManager.DeploymentOptionArray;

namespace VpxClient.VMConfig {
   #region Pick a host
   /// <summary>
   /// Subpage for pinning a specific host. The candidate host lives in mSelHost. Each selection
   /// change clears the wizard's pin host, so the wizard's OutPinHost is set again only when
   /// ValidateData passes.
   /// </summary>
   public class NWzHostPinPage : TocWzPage {
      private NWz mNWz;

      /// <summary>
      /// The setter lets a different validator be plugged in. When it is set to null,
      /// GoodHostSystem treats every host as good.
      /// </summary>
      internal IHostValidator HostValidator {
         get { return mHostValidator; }
         set { mHostValidator = value; }
      }
      private IHostValidator mHostValidator = new HostValidator();

      #region Controls
      private System.Windows.Forms.Label label1;
      protected System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label lblSelect;
      private System.Windows.Forms.ImageList imgHostOK;
      private System.Windows.Forms.ListView listHosts;
      private System.Windows.Forms.ColumnHeader colHostname;
      private System.Windows.Forms.Label mLabelCompatibility;
      private MigrationCompatibilityUserControl mUserControlCompatibility;
      private System.Windows.Forms.Panel panelMainControls;
      private System.ComponentModel.IContainer components;
      #endregion

      public NWzHostPinPage() {
         InitializeComponent();
      }

      /// <summary>
      /// The subtitle and help ID depend on the mode. OvfImport has its own pair. Deploy and every
      /// other mode share a subtitle but get different help IDs. The handler subscribed here is
      /// removed in Dispose.
      /// </summary>
      public NWzHostPinPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();
         mNWz = (NWz)myBoss;
         mGroupDepth = 1;  // subpage

         // Context sensitive help
         mTitle = Resource.GetString("NWz.HostPinPage.Title");
         if (mNWz.Mode == NWzModes.OvfImport) {
            mSubtitle = Resource.GetString("NWz.HostPinPage.ImportSubtitle");
            mPageContextID = "IDH_IMPORTVM_SPECIFICHOST";
         } else {
            mSubtitle = Resource.GetString("NWz.HostPinPage.Subtitle");
            if (mNWz.Mode == NWzModes.Deploy) {
               mPageContextID = "IDH_DEPLOY_SPEC_HOST";
            } else {
               mPageContextID = "IDH_CLONE_VM_HOSTSP";
            }
         }
         mTocEntry = Resource.GetString("NWz.HostPinPage.TOCentry");
         mUserControlCompatibility.ValidationResultChanged += new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
      }

      /// <summary>
      /// With ShowText the list docks to the top, which leaves room for the label and the results
      /// control. For any other action the list fills the panel and both of those are hidden.
      /// </summary>
      protected virtual void mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e) {
         bool showValidationText = (e == MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText);
         if (showValidationText) {
            listHosts.Dock = System.Windows.Forms.DockStyle.Top;
         }
         else {
            listHosts.Dock = System.Windows.Forms.DockStyle.Fill;
         }
         mLabelCompatibility.Visible = showValidationText;
         mUserControlCompatibility.Visible = showValidationText;
      }

      //---- TocWzPage overrides ---------------------------------------------
      public override void OnActivate() {
         // Once the page is complete, a revisit keeps the existing list and selection and only
         // refocuses. The compatibility area is hidden in OvfImport mode because RunTests has no
         // import branch.
         if (!Complete) {
            // I'm not complete -- I'm still gathering data at all the later stages.
            // Reset the destination to undefined, and set me up with valid,
            // suggested hosts based on my neighbor pages' values, and auto-select
            // an initial value based on the current source.
            InitializePage();

            if (mNWz.Mode == NWzModes.OvfImport) {
               mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction.NotApplicable);
            }
         }

         // Explicitly set focus so that keyboard input goes to the list view
         // control instead of the navigation buttons since the list view is
         // not the first tabbed control.
         listHosts.Focus();
      }

      //---- Data management -------------------------------------------------
      public Vmomi.HostSystem InitialHost {
         // Lets a caller preset the selection before first activation. InitializePage keeps this
         // value in place of the wizard's default pin host, but an existing OutPinHost overrides
         // it.
         set { mSelHost = value; }
      }

      #region Data
      /// <summary>
      /// Candidate host shown as selected. It is updated only when a good host is picked.
      /// </summary>
      private Vmomi.HostSystem mSelHost;
      #endregion Data

      #region Private methods
      /// <summary>
      /// The asserts state the preconditions for reaching this page. The selection follows this
      /// order of precedence: the wizard's current OutPinHost, then an already-set mSelHost, then
      /// the wizard's mDefaultPinHost.
      /// </summary>
      private void InitializePage() {
         VpxDebug.Assert(!mNWz.mForcePinHost, "Shouldn't get to this page if forced");
         VpxDebug.Assert(mNWz.OutDatacenter != null, "OutDatacenter is null");
         VpxDebug.Assert(mNWz.OutCluster != null, "OutCluster is null");
         VpxDebug.Assert(mNWz.OutCluster is ClusterComputeResource, "OutCluster is not ClusterComputeResource");
         VpxDebug.Assert(mNWz.ClusterNeedsPin(mNWz.OutCluster), "ClusterNeedsPin is false");

         // Use the chosen pin host and cluster selection. If I've been
         // visited before, both have a negative caching effect and will 'stick'.
         // If not, I try to use my neighbors' values or choose a 'good' host for the 
         // selected resource pool to display as the initial selection for the wizard,
         // the first time through the wizard.
         if (mNWz.OutPinHost != null) {         // valid pin
            mSelHost = mNWz.OutPinHost;
         } else {                               // First time visited or no valid pin
            if (mSelHost == null) {              // But not if IT passed us something
               mSelHost = mNWz.mDefaultPinHost;  // Get the default pin host
            }
         }

         PopulateHosts();
      }

      /// <summary>
      /// List rows are added in the same order as mHosts. GetSelectedHost depends on that, because
      /// it maps a list index straight to mHosts[index].
      /// </summary>
      private void PopulateHosts() {
         listHosts.BeginUpdate();
         listHosts.Items.Clear();

         // Fill the listview with all hosts in this cluster.
         mHosts = mNWz.OutCluster.GetHost();
         foreach (HostSystem hs in mHosts) {
            string name = this.Service.Inventory.GetName(hs);

            // Set the icon and color to reflect whether the host
            // passes validation
            bool connected = true;
            // For each good host, GoodHostSystem also pushes the success text to the compatibility
            // control. This happens while the list is being built, not only for the selected host.
            bool good = GoodHostSystem(hs);

            var lvi = new ListViewItem(name);
            if (connected && good != false) {
               lvi.ImageIndex = (int)ix.HostOK;
            } else {
               lvi.ImageIndex = (int)ix.HostBad;
               lvi.ForeColor = SystemColors.GrayText;
            }
            // Hosts are matched by reference. If none matches, for example when mSelHost is null
            // or is not in this cluster, the check below selects row 0. An empty cluster leaves
            // nothing selected.
            lvi.Selected = (hs == mSelHost);
            listHosts.Items.Add(lvi);
         }

         // if the selected host is not set, set it to the first item.
         if ((listHosts.SelectedItems.Count != 1) && (listHosts.Items.Count > 0)) {
            listHosts.Items[0].Selected = true;
         }

         // A width of -2 tells the ListView to size the column automatically. This is done after
         // all rows are added so it covers every name.
         colHostname.Width = -2;
         listHosts.EndUpdate();
      }

      /// <summary>
      /// MultiSelect is false, so at most one index is selected. The method returns null when
      /// nothing is selected.
      /// </summary>
      private HostSystem GetSelectedHost() {
         HostSystem selHost = null;
         if (listHosts.SelectedIndices.Count > 0) {
            int cindex = listHosts.SelectedIndices[0];
            selHost = mHosts[cindex];
         }
         return selHost;
      }

      /// <summary>
      /// A host is good only if the validator accepts it and it is not a failover host. The success
      /// text is shown as a side effect.
      /// </summary>
      protected virtual bool GoodHostSystem(HostSystem hostSystem) {
         if (HostValidator == null) { return true; }

         bool connected = HostValidator.Validate(hostSystem);
         bool isFailover = HostValidator.IsFailoverHost(hostSystem);
         if (connected && !isFailover) {
            var validatedText = Resource.GetString("VMMigration.MigrationWizardDest.ValidationSucceeded");
            mUserControlCompatibility.ShowText(validatedText);
         }
         return connected && !isFailover;
      }

      /// <summary>
      /// The wizard's pin host is cleared and Next is disabled first. Only RunTests or the check
      /// callback turns Next back on. A missing or bad host therefore leaves Next disabled and
      /// mSelHost unchanged.
      /// </summary>
      private void HostSelectionChanged() {
         // Clear the compatibility results
         mUserControlCompatibility.Clear();
         mNWz.EstablishPinHost(null);
         mNWz.NextEnabled = false;

         HostSystem selHost = GetSelectedHost();
         bool good = true;
         if ((selHost == null) || !GoodHostSystem(selHost)) {
            good = false;
         }


         if (good) {
            mSelHost = selHost;

            // Run the compatibility checks
            mNWz.MigrationValidator.HostSystem = selHost;
            RunTests();
         }
      }
      #endregion

      #region Public methods

      // Summary stuff

      ///<summary>
      /// Called to determine whether to allow going to or passing through the
      /// specified page, and if not, what the consequences are.
      ///</summary>
      public override PageValidationResult ValidateData() {
         // Here the candidate host becomes the wizard's pin host. In OvfImport mode the page
         // passes only if the importer accepts that host with the chosen deployment option. Every
         // other mode passes at this point.
         VpxDebug.Assert(mSelHost != null);
         if (mSelHost != mNWz.OutPinHost) {  // avoid resetting prior import validation
            mNWz.EstablishPinHost(mSelHost);
         }
         
         if(mNWz.Mode == NWzModes.OvfImport) {
            VpxDebug.Assert(mNWz.OvfImporter != null);
            VpxDebug.Assert(mNWz.OutPinHost != null);
            if(OvfUtils.ValidateImport(mNWz.OvfImporter, mNWz.OutPinHost, mNWz.DeploymentOption)) {
               return PageValidationResult.Success;
            } else {
               return PageValidationResult.Failure;
            }
         } else {
            return PageValidationResult.Success;
         }
      }

      /// <summary>
      /// If there is no pin host, mSummaryValue is not updated and keeps whatever value it already
      /// had.
      /// </summary>
      public override void AddSummaryItems(System.Windows.Forms.ListView list) {
         mSummaryOption = Resource.GetString("NWz.Summary.SpecificHost");
         if (mNWz.OutPinHost != null) {
            mSummaryValue = this.Service.Inventory.GetName(mNWz.OutPinHost);
         }
         base.AddSummaryItems(list);
      }

      //-----------------------------------------------------------------
      //  Dispose
      override protected void Dispose(bool disposing) {
         // Removing a newly created delegate works because delegate equality compares the target
         // and the method, so this unsubscribes the handler added in the constructor.
         if (disposing) {
            mUserControlCompatibility.ValidationResultChanged -= new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion

      #region ListView stuff

      /// <summary>
      /// These values are image indices into imgHostOK: 0 is the OK icon and 1 is the bad-host
      /// icon.
      /// </summary>
      private enum ix {
         HostOK = 0,
         HostBad
      }
      #endregion

      /// <summary>
      /// Hosts of the cluster as read by the last PopulateHosts. Its indices line up with the list
      /// rows.
      /// </summary>
      private HostSystemArray mHosts;

      #region Windows Form Designer generated code

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzHostPinPage));
         this.label1 = new System.Windows.Forms.Label();
         this.lblSelect = new System.Windows.Forms.Label();
         this.listHosts = new System.Windows.Forms.ListView();
         this.colHostname = new System.Windows.Forms.ColumnHeader();
         this.imgHostOK = new System.Windows.Forms.ImageList(this.components);
         this.label2 = new System.Windows.Forms.Label();
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.panelMainControls = new System.Windows.Forms.Panel();
         this.mUserControlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.panelMainControls.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // lblSelect
         // 
         resources.ApplyResources(this.lblSelect, "lblSelect");
         this.lblSelect.Name = "lblSelect";
         // 
         // listHosts
         // 
         this.listHosts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHostname});
         resources.ApplyResources(this.listHosts, "listHosts");
         this.listHosts.FullRowSelect = true;
         this.listHosts.HideSelection = false;
         this.listHosts.MultiSelect = false;
         this.listHosts.Name = "listHosts";
         this.listHosts.SmallImageList = this.imgHostOK;
         this.listHosts.UseCompatibleStateImageBehavior = false;
         this.listHosts.View = System.Windows.Forms.View.Details;
         this.listHosts.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
         //
         // colHostname
         //
         resources.ApplyResources(this.colHostname, "colHostname");
         //
         // imgHostOK
         //
         this.imgHostOK.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgHostOK.ImageStream")));
         this.imgHostOK.TransparentColor = System.Drawing.Color.Transparent;
         this.imgHostOK.Images.SetKeyName(0, "");
         this.imgHostOK.Images.SetKeyName(1, "");
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         // 
         // panelMainControls
         // 
         resources.ApplyResources(this.panelMainControls, "panelMainControls");
         this.panelMainControls.Controls.Add(this.mUserControlCompatibility);
         this.panelMainControls.Controls.Add(this.mLabelCompatibility);
         this.panelMainControls.Controls.Add(this.listHosts);
         this.panelMainControls.Controls.Add(this.lblSelect);
         this.panelMainControls.Name = "panelMainControls";
         // 
         // mUserControlCompatibility
         // 
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         this.mUserControlCompatibility.Name = "mUserControlCompatibility";
         // 
         // NWzHostPinPage
         // 
         this.Controls.Add(this.panelMainControls);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Name = "NWzHostPinPage";
         resources.ApplyResources(this, "$this");
         this.panelMainControls.ResumeLayout(false);
         this.panelMainControls.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private void OnSelectionChanged(object sender, EventArgs e) {
         HostSelectionChanged();
      }

      #region MigrationValidator.Tests -related methods

      ///<summary>
      /// Run the validation tests and enable the Next button if all tests pass 
      ///</summary>
      private void RunTests() {
         // Clear the compatibility results
         mUserControlCompatibility.Clear();

         // With no virtual machines there is nothing to check, so the page shows not applicable
         // and enables Next at once. Clone mode checks the VirtualMachine and DVPortgroup test
         // types, Deploy delegates by submode, and every other mode counts as not applicable.
         if (mNWz.MigrationValidator.VirtualMachineArray == null || mNWz.MigrationValidator.VirtualMachineArray.Count == 0) {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
            return;
         }
         switch (mNWz.Mode) {
            case NWzModes.Clone:
               RunCloneTests(Vmomi.Vm.Check.TestType.VirtualMachine, Vmomi.Vm.Check.TestType.DVPortgroup);
               break;
            case NWzModes.Deploy:
               RunDeployTests();
               break;
            default:
               mUserControlCompatibility.ShowValidationNotApplicable();
               mNWz.NextEnabled = true;
               break;
         }
      }
      private void RunDeployTests() {
         // Clear the compatibility results
         mUserControlCompatibility.Clear();

         // CloneTemplToVm runs the same clone checks as Clone mode. MarkAsVm runs a compatibility
         // check. Any other submode enables Next without checking.
         switch (mNWz.DeploySubmode) {
        case NWzDeploySubmodes.CloneTemplToVm:
                 RunCloneTests(Vmomi.Vm.Check.TestType.VirtualMachine, Vmomi.Vm.Check.TestType.DVPortgroup);
                 break;
             case NWzDeploySubmodes.MarkAsVm:
                if (mNWz.MigrationValidator != null) {
                    RunCompatibilityTests();
                } else {
                    mUserControlCompatibility.ShowValidationNotApplicable();
                    mNWz.NextEnabled = true;
                } 
                break;
            default:
               mUserControlCompatibility.ShowValidationNotApplicable();
               mNWz.NextEnabled = true;
               break;
         }
      }

      /// <summary>
      /// The completion handler is subscribed before the check starts, so the finish event is not
      /// missed. Only the DVPortgroup and MaxMemoryLimit test types are requested, and resource
      /// pool checks are skipped.
      /// </summary>
      private void RunCompatibilityTests() {
         mUserControlCompatibility.ShowValidating();
         mNWz.MigrationValidator.ProvisioningCheckFinished += new MigrationValidator.ProvisioningCheckFinishedHandler(OnProvisioningCheckFinished);
         // need to skip ResPool tests for the same reason we have to skip it for the folder destination page 
         mNWz.MigrationValidator.CheckCompatiblity(MigrationValidator.CompatSkip.ResPool
                        , new Vmomi.Vm.Check.TestType[] {
                          Vmomi.Vm.Check.TestType.DVPortgroup,
                          Vmomi.Vm.Check.TestType.MaxMemoryLimit
                        });
      }
      /// <summary>
      /// The selected host is written into the spec returned by ValueClone, not into OutCloneSpec
      /// directly. The check then runs against the wizard's target folder and name. Without a
      /// validator, Next is enabled with no check.
      /// </summary>
      private void RunCloneTests(params Vmomi.Vm.Check.TestType[] testTypes) {
         mUserControlCompatibility.Clear();
         if (mNWz.MigrationValidator != null) {
            mUserControlCompatibility.ShowValidating();
            Vmomi.Vm.CloneSpec cloneSpec = (Vmomi.Vm.CloneSpec)mNWz.OutCloneSpec.ValueClone();
            cloneSpec.Location.Host = mNWz.MigrationValidator.HostSystem;
            mNWz.MigrationValidator.ProvisioningCheckFinished += new MigrationValidator.ProvisioningCheckFinishedHandler(OnProvisioningCheckFinished);
            mNWz.MigrationValidator.CheckClone(mNWz.OutFolder, mNWz.OutTargetName, cloneSpec, testTypes);
         } else {
            mUserControlCompatibility.ShowValidationNotApplicable();
            mNWz.NextEnabled = true;
         }
      }

      /// <summary>
      /// Next follows the outcome, so a failed check or one that raised an exception keeps Next
      /// disabled. Unsubscribing here means each started check gets exactly one callback, and
      /// handlers do not pile up as the selection changes.
      /// </summary>
      private void OnProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e) {
         mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);
         mNWz.NextEnabled = e.Succeeded;
         mNWz.MigrationValidator.ProvisioningCheckFinished -= new MigrationValidator.ProvisioningCheckFinishedHandler(OnProvisioningCheckFinished);
      }
      #endregion
   }
   #endregion

   #region Import Deployment Page
   /// <summary>
   /// Page for choosing an OVF deployment option. The combo box holds MyDeploymentOption items, and
   /// the chosen key is stored on the wizard only after validation passes.
   /// </summary>
   public class NWzImportDeployment : TocWzPage {
      private NWz mNWz;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ComboBox cbDeployment;
      private System.Windows.Forms.Label mDeploymentDescription;
      private System.Windows.Forms.Label mDeploymentLabel;

      public NWzImportDeployment(TocWizard myBoss)
         : base(myBoss) {
         InitializeComponent();
         mNWz = (NWz)myBoss;

         // Context sensitive help
         mTitle = Resource.GetString("NWz.ImportDeploymentPage.Title");
         mSubtitle = Resource.GetString("NWz.ImportDeploymentPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportDeploymentPage.TOCentry");
         mPageContextID = "IDH_IMPORTVM_DEPLOYMENT";
      }

      ///<summary>
      /// Set up the current deployment options displayed on the UI.
      ///</summary>
      ///<param name="deployments">list of deployments to display</param>
      ///<param name="defaultDeployment">optional key for deployment to make default selection on the page.</param>
      public void SetDeployments(DeploymentOptionArray deployments, string defaultDeployment) {
         cbDeployment.Items.Clear();
         // no deployment options works
         if (deployments == null) {
            return;
         }

         // find deployment to use with 'defaultDeployment' or pick the first
         MyDeploymentOption select = null;
         foreach (DeploymentOption deployment in deployments) {
            MyDeploymentOption mydep = new MyDeploymentOption(deployment);
            cbDeployment.Items.Add(mydep);
            if (deployment.Key == defaultDeployment) {
               select = mydep;
            }
         }

         if (select != null) {
            cbDeployment.SelectedItem = select;
         } else {
            cbDeployment.SelectedIndex = 0;
         }
      }

      // Since we have multiple controls, set focus to Next as soon as we're activated
      public override void OnActivate() {
         // Both calls run in order, so the later Focus call leaves keyboard focus on the combo
         // box.
         mNWz.FocusNext();
         cbDeployment.Focus();
      }

      public override void AddSummaryItems(ListView list) {
         // Item
         ListViewItem summaryDeployment = null;
         // Values
         summaryDeployment = new ListViewItem(Resource.GetString("NWz.ImportDeploymentPage.Summary"));
         // The combo box text is the item's Label, because MyDeploymentOption.ToString returns it.
         summaryDeployment.SubItems.Add(cbDeployment.Text);
         list.Items.Add(summaryDeployment);
      }

      public override PageValidationResult ValidateData() {
         //
         // Validate the current deployment.
         //
         VpxDebug.Assert(cbDeployment.SelectedItem is DeploymentOption);
         // The cast succeeds because the items are MyDeploymentOption, which derives from
         // DeploymentOption.
         string key = ((DeploymentOption)cbDeployment.SelectedItem).Key;
         // Cluster-level import validation runs only when OvfUtils says it is possible. After that
         // the importer must accept the key. If it rejects the key, its warnings are shown and the
         // page fails. A failure at either step leaves the wizard's parse info and
         // DeploymentOption unchanged.
         if (OvfUtils.IsImportValidationPossible(mNWz, key)) {
            bool validateResult = OvfUtils.ValidateImport(mNWz.OvfImporter, mNWz.OutCluster, key);
            if (!validateResult) {
               return PageValidationResult.Failure;
            }
         }

         System.Collections.Generic.List<MethodFault> warnings = new System.Collections.Generic.List<MethodFault>();
         System.Collections.Generic.List<MethodFault> errors = new System.Collections.Generic.List<MethodFault>();
         VpxClient.Ovf.Import.OvfImporter importer = mNWz.OvfImporter;
         if (!importer.EstablishDeploymentOption(key, out warnings)) {
            ShowMultipleMessages.ShowOvfImportParseErrors(warnings, mNWz.OvfImporter.OvfDescriptor, mNWz.VimContext.Service);
            return PageValidationResult.Failure;
         }

         // 
         // At this point the ovf descriptor is 'valid' for importing.
         //

         // Copy over the ovf specifics
         VpxClient.Ovf.Import.OvfParseInfo sharedParseInfo = mNWz.OvfParseInfo;
         // Copies the properties and the download and deployment size estimates from the
         // importer's parse info into the wizard's shared OvfParseInfo object.
         sharedParseInfo.Property = importer.ParseInfo.Property;
         sharedParseInfo.ApproximateDownloadSize = importer.ParseInfo.ApproximateDownloadSize;
         sharedParseInfo.ApproximateFlatDeploymentSize = importer.ParseInfo.ApproximateFlatDeploymentSize;
         sharedParseInfo.ApproximateSparseDeploymentSize = importer.ParseInfo.ApproximateSparseDeploymentSize;

         // Save our chosen option into the tlo
         mNWz.DeploymentOption = key;

         return PageValidationResult.Success;
      }

      private void cbDeployment_SelectedIndexChanged(object sender, EventArgs e) {
         // Keeps the description label in step with the selected option, including selections made
         // by SetDeployments.
         var deployment = (DeploymentOption)cbDeployment.SelectedItem;
         mDeploymentDescription.Text = deployment.Description;
      }
        
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzImportDeployment));
         this.cbDeployment = new System.Windows.Forms.ComboBox();
         this.mDeploymentDescription = new System.Windows.Forms.Label();
         this.mDeploymentLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // cbDeployment
         // 
         this.cbDeployment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbDeployment.FormattingEnabled = true;
         resources.ApplyResources(this.cbDeployment, "cbDeployment");
         this.cbDeployment.Name = "cbDeployment";
         this.cbDeployment.SelectedIndexChanged += new System.EventHandler(this.cbDeployment_SelectedIndexChanged);
         //
         // Deployment description label
         //
         resources.ApplyResources(mDeploymentDescription, "mDeploymentDescription");
         mDeploymentDescription.Name = "mDeploymentDescription";
         //
         // Label for deployment
         //
         resources.ApplyResources(mDeploymentLabel, "mDeploymentLabel");
         mDeploymentLabel.Name = "mDeploymentLabel";
         //
         // NWzImportDeployment
         //
         this.Controls.Add(this.cbDeployment);
         this.Controls.Add(this.mDeploymentDescription);
         this.Controls.Add(this.mDeploymentLabel);
         this.Name = "NWzImportDeployment";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// Class to use combo box with deployments.
      /// </summary>
      public class MyDeploymentOption : DeploymentOption {
         /// <summary>
         /// Copies only Label, Key and Description. ToString returns Label so the combo box shows a
         /// readable name.
         /// </summary>
         public MyDeploymentOption(DeploymentOption o) {
            Label = o.Label;
            Key = o.Key;
            Description = o.Description;
         }
         public override string ToString() {
            return Label;
         }
      };
   }
   #endregion
}
