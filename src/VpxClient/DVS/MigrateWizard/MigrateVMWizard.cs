/*
 * Runs a three-page wizard that reconfigures virtual machine network adapters onto one destination
 * network. The networks page, VM page and summary page are each built with this wizard, and the
 * selections live in its properties. These include the source and destination, their names and
 * keys, and VMsToMigrate, which maps each VM to the adapters to move. DoFinish checks the
 * destination and turns every VM and adapter pair into a ReconfigureVMDeviceData entry. It then
 * hands the whole list to ReconfigureVmNetworking in a single call.
 */
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Common;
using System.Collections.Generic;

namespace VpxClient.DVS.MigrateWizard
{
   public class MigrateVMWizard : TocWizard
   {
      private readonly NetworksSelectionPage mNetworksPage;
      private readonly VMSelectionPage mVMsPage;
      private readonly TocSummaryPage mSummaryPage;
      /// <summary>
      /// Exposed read-only through VMsToMigrate, so callers can change its contents but not replace
      /// it. DoFinish sends one entry for each adapter listed here.
      /// </summary>
      private readonly Dictionary<Vmomi.VirtualMachine, List<Vmomi.Vm.Device.VirtualEthernetCard>> mVMsToMigrate =
         new Dictionary<Vmomi.VirtualMachine, List<Vmomi.Vm.Device.VirtualEthernetCard>>();
      private Vmomi.Datacenter mDatacenter;
      private Vmomi.DistributedVirtualSwitch mDvsToSelect;
      private Vmomi.ManagedEntity mSource;
      private Vmomi.Network mDestinationNetwork;
      private string mDestinationDvsUuid;
      private string mSourceName;
      private string mSourcePortgroupKey;
      private string mDestinationName;
      private string mDestinationPortgroupKey;
      private System.ComponentModel.IContainer components;

      #region Properties
      public Vmomi.Datacenter Datacenter {
         get { return mDatacenter; }
         set { mDatacenter = value; }
      }
      public Vmomi.DistributedVirtualSwitch DvsToSelect {
         get { return mDvsToSelect; }
         set { mDvsToSelect = value; }
      }
      public Vmomi.ManagedEntity Source {
         get { return mSource; }
         set { mSource = value; }
      }
      public Vmomi.Network DestinationNetwork {
         get { return mDestinationNetwork; }
         set { mDestinationNetwork = value; }
      }
      public string DestinationPortgroupKey {
         get { return mDestinationPortgroupKey; }
         set { mDestinationPortgroupKey = value; }
      }
      public string DestinationDvsUuid {
         get { return mDestinationDvsUuid; }
         set { mDestinationDvsUuid = value; }
      }
      public string SourceName {
         get { return mSourceName; }
         set { mSourceName = value; }
      }
      public string SourcePortgroupKey {
         get { return mSourcePortgroupKey; }
         set { mSourcePortgroupKey = value; }
      }
      public string DestinationName {
         get { return mDestinationName; }
         set { mDestinationName = value; }
      }
      public Dictionary<Vmomi.VirtualMachine, List<Vmomi.Vm.Device.VirtualEthernetCard>> VMsToMigrate {
         get { return mVMsToMigrate; }
      }
      #endregion

      #region Constructors/Public functons/Overridden functions
      public MigrateVMWizard() {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // The pages are created once here and reused; AddPages only registers them.
         mNetworksPage = new NetworksSelectionPage(this);
         mVMsPage = new VMSelectionPage(this);
         mSummaryPage = new TocSummaryPage(this, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.Title"),
                                           Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.Subtitle"));
         mTocWidth = 200; mHelpFileName = Constants.HELP_FILE_NAME; mWzContextHelpID = "IDH_DVS_VMMIGRATE";
      }

      public override void AddPages() {
         // Pages are added in display order, networks then VMs then summary, before
         // mPages.Initialize runs.
         mPages.AddPage(mNetworksPage);
         mPages.AddPage(mVMsPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();
      }

      public void IncompletePagesFrom(TocWzPage page) {
         // Only a page that is already complete triggers the reset. ForceRedoAfter is applied from
         // that page and tocTOC is updated through mPages. An incomplete page changes nothing.
         if (page.Complete) {
            ForceRedoAfter(page);
            mPages.UpdateToc(tocTOC);
         }
      }

      public override void DoFinish() {
         // A missing destination stops the finish. A distributed portgroup destination also needs
         // both DestinationDvsUuid and DestinationPortgroupKey, while other network types pass
         // with those empty. On failure the assert fires and nothing is reconfigured.
         if (DestinationNetwork == null || (DestinationNetwork is Vmomi.Dvs.DistributedVirtualPortgroup && (string.IsNullOrEmpty(DestinationDvsUuid) || string.IsNullOrEmpty(DestinationPortgroupKey)))) {
            VpxDebug.Assert(false, "Incorrect destination network configuration");
            return;
         }
         List<ReconfigureVMDeviceData> devices = new List<ReconfigureVMDeviceData>();
         // Flattens the map into one entry per adapter. For example, a VM with two adapters to
         // move yields two entries that share the same VM.
         foreach (KeyValuePair<Vmomi.VirtualMachine, List<Vmomi.Vm.Device.VirtualEthernetCard>> vmDevicesEntry in VMsToMigrate) {
            foreach (Vmomi.Vm.Device.VirtualEthernetCard vmDevice in vmDevicesEntry.Value) {
               ReconfigureVMDeviceData deviceData = new ReconfigureVMDeviceData();
               deviceData.VM = vmDevicesEntry.Key;
               deviceData.Device = vmDevice;
               devices.Add(deviceData);
            }
         }

         // With no adapters selected, nothing is sent. Otherwise all devices go out in one call
         // together with the destination network, portgroup key and DVS UUID.
         if (devices.Count > 0) {
            ReconfigureVmNetworking reconfigureVmNetworking = new ReconfigureVmNetworking();
            reconfigureVmNetworking.MassReconfigureVmNetworking(devices, DestinationNetwork, DestinationPortgroupKey, DestinationDvsUuid);
         }
      }

      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrateVMWizard));
         ((System.ComponentModel.ISupportInitialize)(picWatermark)).BeginInit();
         pnlHeading.SuspendLayout();
         pnlButtons.SuspendLayout();
         mPnlWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // picWatermark
         // 
         resources.ApplyResources(picWatermark, "picWatermark");
         // 
         // tocTOC
         // 
         tocTOC.LineColor = System.Drawing.Color.Black;
         resources.ApplyResources(tocTOC, "tocTOC");
         // 
         // pnlHeading
         // 
         resources.ApplyResources(pnlHeading, "pnlHeading");
         // 
         // lblTitle
         // 
         resources.ApplyResources(lblTitle, "lblTitle");
         // 
         // lblSubtitle
         // 
         resources.ApplyResources(lblSubtitle, "lblSubtitle");
         // 
         // mGrayText
         // 
         resources.ApplyResources(mGrayText, "mGrayText");
         // 
         // pnlButtons
         // 
         resources.ApplyResources(pnlButtons, "pnlButtons");
         // 
         // btnBack
         // 
         resources.ApplyResources(btnBack, "btnBack");
         // 
         // btnNext
         // 
         resources.ApplyResources(btnNext, "btnNext");
         // 
         // BtnCancel
         // 
         resources.ApplyResources(BtnCancel, "BtnCancel");
         // 
         // pnlPage
         // 
         resources.ApplyResources(pnlPage, "pnlPage");
         // 
         // mPnlWait
         // 
         resources.ApplyResources(mPnlWait, "mPnlWait");
         // 
         // mWait
         // 
         resources.ApplyResources(mWait, "mWait");
         // 
         // MigrateVMWizard
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "MigrateVMWizard";
         ((System.ComponentModel.ISupportInitialize)(picWatermark)).EndInit();
         pnlHeading.ResumeLayout(false);
         pnlButtons.ResumeLayout(false);
         mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
