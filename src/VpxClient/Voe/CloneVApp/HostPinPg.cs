/*
 * Provides the host-pinning page of the vApp clone wizard, listing hosts given through SetHosts,
 * which must be called before the page is activated. ValidateHostAvailability marks each host as
 * usable or greys it out. Each selection change reruns StartHostValidation, which records the host
 * and enables Next only for a usable one. When the wizard's MigrationValidator has VMs, it then
 * starts a source, migrate and clone compatibility check against that host and the wizard's
 * resource pool. OnCloneCheckFinished, subscribed on activation, shows the outcome in the
 * compatibility control, and ValidateData pins the recorded host in the wizard.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;

using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using VpxClient.VMMigration;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.CloneVApp
{
   public class HostPinPg : TocWzPage
   {
      /// <summary>
      /// Indexes into the imgHostOK image list, which mHostList uses for its small icons.
      /// </summary>
      private const int HOST_OK_IMAGE_INDEX = 0;
      private const int HOST_BAD_IMAGE_INDEX = 1;
      private CloneVAppWizard mParentWizard;

      private HostSystemArray mHosts;

      /// <summary>
      /// The last selected host that passed ValidateHostAvailability. It is null whenever the
      /// current selection is missing or unusable, which makes ValidateData fail.
      /// </summary>
      private HostSystem mTargetHost;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.SplitContainer mSplitContainer;
      private ListView mHostList;
      private ColumnHeader colHostname;
      private Label staticDescriptionLabel1;
      protected Label staticDescriptionLabel2;
      private Label staticDescriptionLabel3;
      private Label mLabelCompatibility;
      private MigrationCompatibilityUserControl mMigrationCompatibilityUserControl;
      private ImageList imgHostOK;

      public HostPinPg()
      {
         InitializeComponent();
         mParentWizard = null;
         mHosts = null;
         mTargetHost = null;
      }

      public HostPinPg(TocWizard myBoss) : base(myBoss)
      {
         mParentWizard = (CloneVAppWizard)myBoss;
         mHosts = null;
         mTargetHost = null;

         InitializeComponent();

         // title, subtitle
         mTitle = Resource.GetString("CSW.HostPinPg.Title");
         mSubtitle = Resource.GetString("CSW.HostPinPg.SubTitle");
         mTocEntry = Resource.GetString("CSW.HostPinPg.TOCentry");
         mPageContextID = "IDH_VSERVICE_CLONE_HOST";
      }

      /// <summary>
      /// Must be called with a non-null array before the page is activated, as Populate asserts.
      /// </summary>
      public void SetHosts(HostSystemArray hosts)
      {
         mHosts = hosts;
      }

      /// <summary>
      /// The check-finished handler is added before Populate, because Populate's selection changes
      /// can start a check at once.
      /// </summary>
      public override void OnActivate()
      {
         if (mParentWizard.MigrationValidator != null)
         {
            mParentWizard.MigrationValidator.ProvisioningCheckFinished +=
               new MigrationValidator.ProvisioningCheckFinishedHandler(OnCloneCheckFinished);
         }

         Populate();
      }

      public override void AddSummaryItems(ListView list)
      {
         if (mParentWizard.TargetHostSystem != null)
         {
            string Item = Resource.GetString("CSW.Summary.SpecificHost");
            ListViewItem item = new ListViewItem(Item);
            // The summary shows the host held by the wizard, which ValidateData sets through
            // PinHost.
            item.SubItems.Add(Service.Inventory.GetName(mParentWizard.TargetHostSystem));
            list.Items.Add(item);
         }
      }

      public override PageValidationResult ValidateData()
      {
         if (mTargetHost == null)
         {
            return PageValidationResult.Failure;
         }

         mParentWizard.PinHost(mTargetHost);
         return PageValidationResult.Success;
      }

      private void Populate()
      {
         VpxDebug.Assert(mHosts != null);

         try
         {
            // BeginUpdate and the EndUpdate in finally suspend repainting while the rows are
            // rebuilt, even if building a row throws.
            mHostList.BeginUpdate();

            mHostList.Items.Clear();

            foreach (HostSystem ho in mHosts)
            {
               string name = Service.Inventory.GetName(ho);

               ListViewItem item = new ListViewItem(name);
               item.Tag = ho;

               if (ValidateHostAvailability(ho))
               {
                  item.ImageIndex = HOST_OK_IMAGE_INDEX;
               }
               else
               {
                  item.ImageIndex = HOST_BAD_IMAGE_INDEX;
                  item.ForeColor = SystemColors.GrayText;
               }

               // The wizard's currently pinned host is reselected, if it is in the list.
               item.Selected = (ho == mParentWizard.TargetHostSystem);
               mHostList.Items.Add(item);
            }

            // If that leaves anything but exactly one selected row, for example when no host is
            // pinned, the first row is selected instead, so a non-empty list always starts with a
            // selection.
            if (mHostList.SelectedItems.Count != 1 && mHostList.Items.Count > 0)
            {
               mHostList.Items[0].Selected = true;
            }

            // -2 is the ListView value that sizes the column automatically.
            colHostname.Width = -2;
         }
         finally
         {
            mHostList.EndUpdate();
         }
      }

      private HostSystem GetSelectedHost()
      {
         if (mHostList.SelectedItems.Count > 0)
         {
            return ((HostSystem)(mHostList.SelectedItems[0].Tag));
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// mTargetHost and Next are cleared first, so an empty or unusable selection leaves nothing
      /// that ValidateData could pin.
      /// </summary>
      private void StartHostValidation()
      {
         mTargetHost = null;
         mParentWizard.NextEnabled = false;

         using (new HourglassCursor())
         {
            HostSystem host = GetSelectedHost();
            if (host == null || !ValidateHostAvailability(host))
            {
               return;
            }

            mTargetHost = host;
            mParentWizard.NextEnabled = true;
            mParentWizard.FocusNext();
            mHostList.Focus();

            // The check runs only when the validator holds at least one VM. Next is already
            // enabled at this point, and the results arrive later in OnCloneCheckFinished.
            if (mParentWizard.MigrationValidator != null &&
                mParentWizard.MigrationValidator.VirtualMachineArray.Count > 0)
            {
               ShowValidating();

               Vmomi.Vm.CloneSpec cloneSpec = new Vmomi.Vm.CloneSpec();
               cloneSpec.Location = new Vmomi.Vm.RelocateSpec();
               cloneSpec.Location.Host = mTargetHost;
               cloneSpec.Location.Pool = mParentWizard.TargetResourcePool;

               // The validator's target is set to match the clone spec: this host with no cluster,
               // plus the wizard's resource pool.
               mParentWizard.MigrationValidator.HostSystem = mTargetHost;
               mParentWizard.MigrationValidator.Cluster = null;
               mParentWizard.MigrationValidator.ResourcePool = mParentWizard.TargetResourcePool;

               // The clones are checked against the root VM folder of the datacenter that holds
               // the selected host.
               Vmomi.Folder folder = GetDatacenterVmFolderByHostSystem(mTargetHost);
               Vmomi.Vm.Check.TestType[] tests = new Vmomi.Vm.Check.TestType[]
               {
                  Vmomi.Vm.Check.TestType.sourceTest,
                  Vmomi.Vm.Check.TestType.migrateTest,
                  Vmomi.Vm.Check.TestType.cloneTest
               };

               mParentWizard.MigrationValidator.CheckCloneForVAppVMs(
                                 Service as VmomiSupport.VcService, folder, cloneSpec, tests);
            }
         }
      }

      /// <summary>
      /// Walks from the host to its datacenter's inventory node and returns that node's root VM
      /// folder as a Folder.
      /// </summary>
      static Vmomi.Folder GetDatacenterVmFolderByHostSystem(HostSystem host)
      {
         Datacenter datacenter = host.Service.Inventory.DatacenterFor[host];
         DatacenterNode dnode = host.Service.Inventory.GetNode<DatacenterNode>(datacenter);
         return dnode.RootVirtualMachineFolder.ManagedObject as Folder;
      }

      private void OnCloneCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e)
      {
         mMigrationCompatibilityUserControl.ShowValidationResults(e.Succeeded,
            e.Exception, e.Results);
      }

      private void ShowValidating()
      {
         string textMessage = Resource.GetString(
            "VMMigration.MigrationWizardDest.Validating");

         mMigrationCompatibilityUserControl.ShowText(textMessage);
         mMigrationCompatibilityUserControl.Refresh();
      }

      /// <summary>
      /// A host is unusable when permissions disable both entering and exiting maintenance mode.
      /// Otherwise it must be connected and not in maintenance mode, and both of these states are
      /// read from the host's inventory node.
      /// </summary>
      private bool ValidateHostAvailability(HostSystem host)
      {
         ReadOnlySet<MethodName> disabledMethods =
            host.Service.PermissionsManager.MethodsDisabledOnEntity(
                  host);
         //VCVSPH-10375 check if both actions are disabled
         if (disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) &&
             disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode))
             return false;
         HostSystemNode hsn = (HostSystemNode)host.Service.Inventory.GetNode(host);
         bool isInMaintMode = hsn.InMaintenanceMode;
         bool connectedStatus = HostSystem.ConnectionState.connected == hsn.ConnectionState;
		 return connectedStatus && !isInMaintMode;
      }

      /// <summary>
      /// Every selection change reruns validation, including the changes Populate makes.
      /// </summary>
      private void mHostList_SelectedIndexChanged(object sender, EventArgs e)
      {
         StartHostValidation();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostPinPg));
         this.mHostList = new System.Windows.Forms.ListView();
         this.colHostname = new System.Windows.Forms.ColumnHeader();
         this.imgHostOK = new System.Windows.Forms.ImageList(this.components);
         this.staticDescriptionLabel1 = new System.Windows.Forms.Label();
         this.staticDescriptionLabel2 = new System.Windows.Forms.Label();
         this.staticDescriptionLabel3 = new System.Windows.Forms.Label();
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.mMigrationCompatibilityUserControl = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.mSplitContainer = new System.Windows.Forms.SplitContainer();
         this.mSplitContainer.Panel1.SuspendLayout();
         this.mSplitContainer.Panel2.SuspendLayout();
         this.mSplitContainer.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHostList
         // 
         resources.ApplyResources(this.mHostList, "mHostList");
         this.mHostList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHostname});
         this.mHostList.FullRowSelect = true;
         this.mHostList.HideSelection = false;
         this.mHostList.MultiSelect = false;
         this.mHostList.Name = "mHostList";
         this.mHostList.SmallImageList = this.imgHostOK;
         this.mHostList.UseCompatibleStateImageBehavior = false;
         this.mHostList.View = System.Windows.Forms.View.Details;
         this.mHostList.SelectedIndexChanged += new System.EventHandler(this.mHostList_SelectedIndexChanged);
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
         // staticDescriptionLabel1
         // 
         resources.ApplyResources(this.staticDescriptionLabel1, "staticDescriptionLabel1");
         this.staticDescriptionLabel1.Name = "staticDescriptionLabel1";
         // 
         // staticDescriptionLabel2
         // 
         resources.ApplyResources(this.staticDescriptionLabel2, "staticDescriptionLabel2");
         this.staticDescriptionLabel2.Name = "staticDescriptionLabel2";
         // 
         // staticDescriptionLabel3
         // 
         resources.ApplyResources(this.staticDescriptionLabel3, "staticDescriptionLabel3");
         this.staticDescriptionLabel3.Name = "staticDescriptionLabel3";
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         // 
         // mMigrationCompatibilityUserControl
         //
         resources.ApplyResources(this.mMigrationCompatibilityUserControl, "mMigrationCompatibilityUserControl");
         this.mMigrationCompatibilityUserControl.Name = "mMigrationCompatibilityUserControl";
         // 
         // mSplitContainer
         // 
         resources.ApplyResources(this.mSplitContainer, "mSplitContainer");
         this.mSplitContainer.Name = "mSplitContainer";
         // 
         // mSplitContainer.Panel1
         // 
         this.mSplitContainer.Panel1.Controls.Add(this.staticDescriptionLabel3);
         this.mSplitContainer.Panel1.Controls.Add(this.staticDescriptionLabel2);
         this.mSplitContainer.Panel1.Controls.Add(this.staticDescriptionLabel1);
         this.mSplitContainer.Panel1.Controls.Add(this.mHostList);
         // 
         // mSplitContainer.Panel2
         // 
         this.mSplitContainer.Panel2.Controls.Add(this.mLabelCompatibility);
         this.mSplitContainer.Panel2.Controls.Add(this.mMigrationCompatibilityUserControl);
         // 
         // HostPinPg
         // 
         this.Controls.Add(this.mSplitContainer);
         this.Name = "HostPinPg";
         resources.ApplyResources(this, "$this");
         this.mSplitContainer.Panel1.ResumeLayout(false);
         this.mSplitContainer.Panel2.ResumeLayout(false);
         this.mSplitContainer.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
