/*
 * Wizard page where the user picks a USB device; all data comes from the UsbDeviceBuilder returned
 * by GetDeviceBuilder. On load it hooks the builder's selection list to the list control and binds
 * the remoting switch to the checkbox. Each selection change and each activation re-evaluates the
 * Next button and the xHCI warning.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using VpxClient.VMConfig;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.UsbDevice
{
   /// <summary>
   /// USB Device Configuration Page. Lets the user select USB device
   /// and configure its options.
   /// 
   /// Features:
   ///   Lists available USB Devices
   /// </summary>
   internal class UsbDevicePage : HWzBasePage
   {
      #region UED controls

      private Label mStaticInstructions;
      private GroupBox mGroupBoxAllowVMotion;
      private CheckBox mCheckBoxSupportVMotion;

      private Panel mPanelAllowVMotion;
      private Label mStaticWarning;
      private Panel mPanelWarning;
      private PictureBox mPictureBoxWarning;

      private UserControlUsbDeviceList mUserControlUsbDeviceList;
      #endregion

      #region Constructors

      /// <summary>
      /// Default constructor
      /// </summary>
      public UsbDevicePage()
      {
         InitializeComponent();

         LoadStrings();

         // Help context used for this page.
         mPageContextID = "IDH_ADDHW_USBDEV";
         mPictureBoxWarning.Image = Resource.GetImage("icons/warning");
      }
      #endregion

      #region Overrides
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         
         BindData();
      }

      public override void OnActivate()
      {
         base.OnActivate();
         UpdateButtonNext();
         ShowXHCIWarningIfNecessary();
      }
      #endregion

      #region Local methods

      /// <summary>
      /// Fetched on every access; null when the page's builder is not a UsbDeviceBuilder, and every
      /// caller checks for that.
      /// </summary>
      private UsbDeviceBuilder UsbDeviceBuilder
      {
         get
         {
            UsbDeviceBuilder builder = GetDeviceBuilder() as UsbDeviceBuilder;
            return builder;
         }
      }

      private void BindData()
      {
         if (UsbDeviceBuilder != null)
         {
            if (UsbDeviceBuilder.UsbDeviceList != null)
            {
               // Subscribes to the list instance present at load time, the one Initialize created.
               UsbDeviceBuilder.UsbDeviceList.SelectionChanged += new EventHandler(UsbDeviceList_SelectionChanged);
               mUserControlUsbDeviceList.AttachDeviceBuilder(UsbDeviceBuilder);
            }

            // USB remoting
            if (null != GuiMediator)
            {
               // The checkbox is shown and bound only when the chosen option supports remote
               // backing, and only if a GuiMediator exists to do the binding.
               if (UsbDeviceBuilder.IsRemotingSupported)
               {
                  mPanelAllowVMotion.Visible = true;
                  GuiMediator.Bind(UsbDeviceBuilder.IsRemotingEnabledSwitch, mCheckBoxSupportVMotion);
               }
               else
               {
                  mPanelAllowVMotion.Visible = false;
               }
            }
         }

         UpdateButtonNext();
      }

      private void UpdateButtonNext()
      {
         // Starts disabled so any failed check keeps Next off.
         EnableNextPageButton(false);

         if (UsbDeviceBuilder != null && UsbDeviceBuilder.UsbDeviceList != null)
         {
            Vmomi.Vm.UsbInfo currentSelection = UsbDeviceBuilder.UsbDeviceList.SelectedItem as Vmomi.Vm.UsbInfo;
            // Next is enabled only for a selected device with a null Summary whose physical path
            // is not among the VM's attached devices on its host.
            if (currentSelection != null && currentSelection.Summary == null 
               && UsbDeviceBuilder.IsLocalUSBAttached(currentSelection.PhysicalPath) == false)
            {
               EnableNextPageButton(true);
            }
         }
      }

      private void UsbDeviceList_SelectionChanged(object sender, EventArgs e)
      {
         UpdateButtonNext();
         ShowXHCIWarningIfNecessary();
      }

      private void ShowXHCIWarningIfNecessary()
      {
         if (UsbDeviceBuilder != null)
         {
            // Also hides the warning again when a later selection no longer needs xHCI.
            mPanelWarning.Visible = UsbDeviceBuilder.NeedsXHCIController;
         }
      }
      #endregion

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbDevicePage));
         this.mUserControlUsbDeviceList = new VpxClient.VMConfig.HWzInternals.UsbDevice.UserControlUsbDeviceList();
         this.mStaticInstructions = new System.Windows.Forms.Label();
         this.mGroupBoxAllowVMotion = new System.Windows.Forms.GroupBox();
         this.mCheckBoxSupportVMotion = new System.Windows.Forms.CheckBox();
         this.mPanelAllowVMotion = new System.Windows.Forms.Panel();
         this.mStaticWarning = new System.Windows.Forms.Label();
         this.mPanelWarning = new System.Windows.Forms.Panel();
         this.mPictureBoxWarning = new System.Windows.Forms.PictureBox();
         this.mGroupBoxAllowVMotion.SuspendLayout();
         this.mPanelAllowVMotion.SuspendLayout();
         this.mPanelWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mUserControlUsbDeviceList
         // 
         resources.ApplyResources(this.mUserControlUsbDeviceList, "mUserControlUsbDeviceList");
         this.mUserControlUsbDeviceList.Name = "mUserControlUsbDeviceList";
         // 
         // mStaticInstructions
         // 
         resources.ApplyResources(this.mStaticInstructions, "mStaticInstructions");
         this.mStaticInstructions.Name = "mStaticInstructions";
         // 
         // mGroupBoxAllowVMotion
         // 
         resources.ApplyResources(this.mGroupBoxAllowVMotion, "mGroupBoxAllowVMotion");
         this.mGroupBoxAllowVMotion.Controls.Add(this.mCheckBoxSupportVMotion);
         this.mGroupBoxAllowVMotion.Name = "mGroupBoxAllowVMotion";
         this.mGroupBoxAllowVMotion.TabStop = false;
         // 
         // mCheckBoxSupportVMotion
         // 
         resources.ApplyResources(this.mCheckBoxSupportVMotion, "mCheckBoxSupportVMotion");
         this.mCheckBoxSupportVMotion.Name = "mCheckBoxSupportVMotion";
         this.mCheckBoxSupportVMotion.UseVisualStyleBackColor = true;
         // 
         // mPanelAllowVMotion
         // 
         this.mPanelAllowVMotion.Controls.Add(this.mGroupBoxAllowVMotion);
         resources.ApplyResources(this.mPanelAllowVMotion, "mPanelAllowVMotion");
         this.mPanelAllowVMotion.Name = "mPanelAllowVMotion";
         // 
         // mStaticWarning
         // 
         resources.ApplyResources(this.mStaticWarning, "mStaticWarning");
         this.mStaticWarning.Name = "mStaticWarning";
         // 
         // mPanelWarning
         // 
         this.mPanelWarning.Controls.Add(this.mPictureBoxWarning);
         this.mPanelWarning.Controls.Add(this.mStaticWarning);
         resources.ApplyResources(this.mPanelWarning, "mPanelWarning");
         this.mPanelWarning.Name = "mPanelWarning";
         // 
         // mPictureBoxWarning
         // 
         resources.ApplyResources(this.mPictureBoxWarning, "mPictureBoxWarning");
         this.mPictureBoxWarning.Name = "mPictureBoxWarning";
         this.mPictureBoxWarning.TabStop = false;
         // 
         // UsbDevicePage
         // 
         this.Controls.Add(this.mUserControlUsbDeviceList);
         this.Controls.Add(this.mPanelWarning);
         this.Controls.Add(this.mStaticInstructions);
         this.Controls.Add(this.mPanelAllowVMotion);
         resources.ApplyResources(this, "$this");
         this.Name = "UsbDevicePage";
         this.mGroupBoxAllowVMotion.ResumeLayout(false);
         this.mPanelAllowVMotion.ResumeLayout(false);
         this.mPanelWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).EndInit();
         this.ResumeLayout(false);

      }

      #region Local methods

      private void LoadStrings()
      {
          mTitle       = Resource.GetString("UsbDevice.UsbDevicePage.SelectUSBdevice");
          mSubtitle    = Resource.GetString("UsbDevice.UsbDevicePage.WhichUSBdevicetouse");
          mTocEntry    = Resource.GetString("UsbDevice.UsbDevicePage.USBdevice");
          mSummaryOption = String.Empty;
      }
      #endregion

      #region HWz overrides

      /// <summary>
      /// Output a list of string that represents the selected user options
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         VpxDebug.Assert(null != list);
         if (list != null)
         {
            ISummaryWriter summaryWriter = new ListViewSummaryWriter(list);

            // The summary reads the same builder state this page edited.
            DeviceSummaryBuilder builder = new UsbDeviceSummaryBuilder();
            builder.AttachSummaryWriter(summaryWriter);
            builder.AttachDeviceBuilder(GetDeviceBuilder());
            builder.BuildDeviceSummary();
         }
      }

      #endregion
   }
}
