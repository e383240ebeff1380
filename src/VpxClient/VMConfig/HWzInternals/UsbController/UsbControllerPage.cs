/*
 * Wizard page for adding a USB controller. On load it has the builder fill and bind the type
 * combo, then shows the supported-devices text and the guest OS warning for the selected type.
 * Both are refreshed whenever the selection changes. If the combo is empty on activation, the
 * combo is disabled and Next is blocked. The summary comes from a UsbControllerSummaryBuilder
 * attached to this page's builder.
 */
using System;
using System.Text;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMConfig;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using QuabeVia.Utils;
using Vmomi;

namespace VpxClient.VMConfig.HWzInternals.UsbController
{
   internal class UsbControllerPage : HWzBasePage
   {
      private System.Windows.Forms.Label mStaticDescription;
      private System.Windows.Forms.Label staticType;
      private System.Windows.Forms.ComboBox mComboBoxType;
      private System.Windows.Forms.Label mLblSupportedDevices;
      private System.Windows.Forms.GroupBox mGroupBox;
      private System.Windows.Forms.Label mStaticGOSWarning;
      private System.Windows.Forms.Panel mPanelGOSWarning;
      private System.Windows.Forms.PictureBox mPictureBoxWarning;

      /// <summary>
      /// Passed to the builder, so the combo selection flows into the builder's selection object.
      /// </summary>
      protected ControlBinder mControlBinder = new ControlBinder();

      public UsbControllerPage() {
         InitializeComponent();

         LoadStrings();

         mPageContextID = "IDH_ADDHW_USBCONT";

         mPictureBoxWarning.Image = Resource.GetImage("icons/warning");
      }

      public override void OnActivate() {
         base.OnActivate();

         // An empty combo means no controller type can be added, so the wizard cannot move past
         // this page.
         if (0 >= mComboBoxType.Items.Count) {
            mComboBoxType.Enabled = false;
            EnableNextPageButton(false);
         }
      }

      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);

         // Binding must come before the label update, because ControllerType reads the selection
         // filled here.
         BindData();

         // update item status lables
         UpdateLabelsPerSelectedType();

         // The handler is attached after the first update, so only later selection changes refresh
         // the labels.
         mComboBoxType.SelectedIndexChanged += new EventHandler(mComboBoxType_SelectedIndexChanged);
      }

      private void mComboBoxType_SelectedIndexChanged(object sender, EventArgs e) {
         UpdateLabelsPerSelectedType();
      }

      private void BindData() {
         DeviceBuilder.SetupUSBControllerCombo(mComboBoxType, mControlBinder);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbControllerPage));
         this.mStaticDescription = new System.Windows.Forms.Label();
         this.mGroupBox = new System.Windows.Forms.GroupBox();
         this.mPanelGOSWarning = new System.Windows.Forms.Panel();
         this.mPictureBoxWarning = new System.Windows.Forms.PictureBox();
         this.mStaticGOSWarning = new System.Windows.Forms.Label();
         this.mLblSupportedDevices = new System.Windows.Forms.Label();
         this.staticType = new System.Windows.Forms.Label();
         this.mComboBoxType = new System.Windows.Forms.ComboBox();
         this.mGroupBox.SuspendLayout();
         this.mPanelGOSWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mStaticDescription
         // 
         resources.ApplyResources(this.mStaticDescription, "mStaticDescription");
         this.mStaticDescription.Name = "mStaticDescription";
         // 
         // mGroupBox
         // 
         resources.ApplyResources(this.mGroupBox, "mGroupBox");
         this.mGroupBox.Controls.Add(this.mPanelGOSWarning);
         this.mGroupBox.Controls.Add(this.mLblSupportedDevices);
         this.mGroupBox.Controls.Add(this.staticType);
         this.mGroupBox.Controls.Add(this.mComboBoxType);
         this.mGroupBox.Name = "mGroupBox";
         this.mGroupBox.TabStop = false;
         // 
         // mPanelGOSWarning
         // 
         resources.ApplyResources(this.mPanelGOSWarning, "mPanelGOSWarning");
         this.mPanelGOSWarning.Controls.Add(this.mPictureBoxWarning);
         this.mPanelGOSWarning.Controls.Add(this.mStaticGOSWarning);
         this.mPanelGOSWarning.Name = "mPanelGOSWarning";
         // 
         // mPictureBoxWarning
         // 
         resources.ApplyResources(this.mPictureBoxWarning, "mPictureBoxWarning");
         this.mPictureBoxWarning.Name = "mPictureBoxWarning";
         this.mPictureBoxWarning.TabStop = false;
         // 
         // mStaticGOSWarning
         // 
         resources.ApplyResources(this.mStaticGOSWarning, "mStaticGOSWarning");
         this.mStaticGOSWarning.Name = "mStaticGOSWarning";
         // 
         // mLblSupportedDevices
         // 
         resources.ApplyResources(this.mLblSupportedDevices, "mLblSupportedDevices");
         this.mLblSupportedDevices.Name = "mLblSupportedDevices";
         // 
         // staticType
         // 
         resources.ApplyResources(this.staticType, "staticType");
         this.staticType.Name = "staticType";
         // 
         // mComboBoxType
         // 
         this.mComboBoxType.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxType, "mComboBoxType");
         this.mComboBoxType.Name = "mComboBoxType";
         // 
         // UsbControllerPage
         // 
         this.Controls.Add(this.mStaticDescription);
         this.Controls.Add(this.mGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "UsbControllerPage";
         this.mGroupBox.ResumeLayout(false);
         this.mPanelGOSWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      /// <summary>
      /// The title, subtitle and TOC entry come from resources; the summary option is left empty.
      /// </summary>
      private void LoadStrings() {
         mTitle    = Resource.GetString("HWz.UsbControllerPage.Title");
         mSubtitle = Resource.GetString("HWz.UsbControllerPage.SubTitle");
         mTocEntry = Resource.GetString("HWz.UsbControllerPage.TocEntry");
         mSummaryOption = string.Empty;
      }

      /// <summary>
      /// A fresh summary builder is made on each call, and the writer and device builder are
      /// attached before BuildDeviceSummary runs.
      /// </summary>
      public override void AddSummaryItems(System.Windows.Forms.ListView list) {
         VpxDebug.Assert(null != list);

         if (null != list) {
            ISummaryWriter summaryWriter = new ListViewSummaryWriter(list);

            DeviceSummaryBuilder usbControllerSummaryBuilder =
               new UsbControllerSummaryBuilder();

            usbControllerSummaryBuilder.AttachSummaryWriter(summaryWriter);
            usbControllerSummaryBuilder.AttachDeviceBuilder(this.GetDeviceBuilder());

            usbControllerSummaryBuilder.BuildDeviceSummary();
         }
      }

      private void UpdateLabelsPerSelectedType() {
         switch (DeviceBuilder.ControllerType) {

         case USBControllerTypeEnum.EHCI_UHCI :
            mLblSupportedDevices.Text =
               Resource.GetString("HWz.UsbControllerPage.DevicesSupportedBy.EHCI_UHCI");
            break;

         case USBControllerTypeEnum.xHCI :
            mLblSupportedDevices.Text =
               Resource.GetString("HWz.UsbControllerPage.DevicesSupportedBy.XHCI");
            break;

         // Reached for UNKNOWN when nothing is selected; the label is cleared and the type is
         // traced.
         default :
            mLblSupportedDevices.Text = string.Empty;
            Log.Trace("Unknown type of USB controller: " + DeviceBuilder.ControllerType);
            break;

         }

         // The warning shows when the guest OS's supported list lacks the device class for the
         // selected type; UNKNOWN is checked as EHCI/UHCI.
         if (DeviceBuilder.IsSupportedByGOS) {
            mPanelGOSWarning.Visible = false;
         } else {
            mPanelGOSWarning.Visible = true;
         }
      }

      // Helper functions
      private UsbControllerBuilder DeviceBuilder {
         get {
            // The cast throws if the attached builder is not a UsbControllerBuilder.
            return (UsbControllerBuilder)GetDeviceBuilder();
         }
      }
   }
}
