/*
 * Wizard page where the user picks one SCSI adapter type for a new virtual machine. On activation
 * it does three things: it shows only the adapter radio buttons for which the wizard's hardware
 * options list a matching controller option, labels each as supported or unsupported by the guest
 * OS descriptor, and checks the descriptor's recommended controller. After that initialization,
 * and after each adapter click, AdapterSelected asks CheckSupportedScsiController whether the
 * guest id supports the chosen type, then shows or hides a driver warning panel. When the wizard
 * raises VmVersionChanged, mInitialized is cleared so the next activation rebuilds the choices. On
 * Next, the checked adapter's controller type is handed to the wizard's CreateSCSIControllers.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VmomiSupport;
using Vmomi;
using Vm = Vmomi.Vm;

using VpxClient.GOSInstall;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// A TocWzPage for adding optional SCSI controller.
   /// </summary>
   public class NWzSCSICtlr : TocWzPage
   {
      // Class members.
      private GroupBox grpAdapters;
      private RadioButton radBuslogic;
      private RadioButton radLsilogic;
      private RadioButton radPVSCSI;
      private RadioButton radLsiLogicSAS;
      private Label mLinkDriver;
      private PictureBox mIconWarning;
      private Panel mPanelDriverWarning;
      private Label mLabelWarning;

      /// <summary>
      /// Answers whether a guest id supports the selected adapter type; AdapterSelected queries it
      /// on every selection.
      /// </summary>
      private CheckSupportedScsiController mAdapterChecker = new CheckSupportedScsiController();
      private NWz mNWz;
      /// <summary>
      /// Stays false until OnActivate has built the adapter choices, and mNWz_VmVersionChanged
      /// resets it so the choices are rebuilt on the next activation.
      /// </summary>
      private bool mInitialized;
      /// <summary>
      /// Adapter display names loaded once from the supported ('OK') resource strings and used as
      /// the adapter name inside the driver warning text, independent of the supported or
      /// unsupported wording OnActivate puts on the buttons.
      /// </summary>
      private string mNameBusLogic;
      private string mNameLsiLogic;
      private string mNameLsiLogicSas;
      private string mNamePVSCSI;
      private IContainer components;

      /// <summary>
      /// Base constructor for NWzSCSICtlr.
      /// </summary>
      public NWzSCSICtlr()
      {
         // Builds only the controls: no wizard is attached, so mNWz stays null and no handlers are
         // wired.
         InitializeComponent();
      }

      /// <summary>
      /// Constructor for NWzSCSICtlr.
      /// </summary>
      /// <param name="myBoss">TocWizard that contains instance of this page.</param>
      public NWzSCSICtlr(TocWizard myBoss) :
         base(myBoss)
      {
         InitializeComponent();

         // The owning wizard must be an NWz, or this cast throws InvalidCastException. The page
         // reads its device options, guest descriptor, guest config and install mode throughout.
         mNWz = (NWz)myBoss;

         mGroupDepth = 0;
         mTitle = Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.SelectIOAdapterTypes");
         mSubtitle = Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.IOAdapterTypes");
         mTocEntry = Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.IOAdapters");
         mSummaryOption = Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.SCSIAdapterType");
         mPageContextID = "IDH_NEW_VM_IO";

         // Events for adapter selection
         radBuslogic.Click += AdapterSelected;
         // All four buttons share one handler, so the driver warning is recomputed after any
         // selection.
         radLsilogic.Click += AdapterSelected;
         radLsiLogicSAS.Click += AdapterSelected;
         radPVSCSI.Click += AdapterSelected;

         // Warning icon shown inside mPanelDriverWarning next to the warning text and driver link.
         mIconWarning.Image = Common.Localization.Resource.GetImage("icons/dialogBulletWarning");
         mNameBusLogic = Common.Localization.Resource.GetString("NWz.SCSIController.BusLogicOK");
         mNameLsiLogic = Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicOK");
         mNameLsiLogicSas = Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicSASOK");
         mNamePVSCSI = Common.Localization.Resource.GetString("NWz.SCSIController.PVSCSIOK");

         // Events for VM version
         mNWz.VmVersionChanged += new NWz.VmVersionChangedEventHandler(this.mNWz_VmVersionChanged);

         // The warning panel starts hidden; it appears only once a selection exists and the
         // checker rejects it.
         HideDriverWarning();
      }

      /// <summary>
      /// Only invalidates the page instead of rebuilding now, so the next OnActivate reads the
      /// wizard's device options and guest descriptor again.
      /// </summary>
      private void mNWz_VmVersionChanged(string versionKey)
      {
         mInitialized = false;
      }

      #region TocWzPage overrides

      /// <summary>
      /// Called when this page is activated by the wizard.
      /// </summary>
      public override void OnActivate()
      {
         // The rebuild runs once per initialization; returning to the page afterwards keeps the
         // user's earlier choice and warning state.
         if (!mInitialized)
         {
            Vm.Device.VirtualBusLogicControllerOption busLogic = null;
            Vm.Device.VirtualLsiLogicControllerOption lsiLogic = null;
            Vm.Device.VirtualLsiLogicSASControllerOption lsiLogicSas = null;
            Vm.Device.ParaVirtualSCSIControllerOption pvsciLogic = null;
            // Scans the device options for the four controller option types. Only the presence of
            // each type matters, and if a type appears twice the last one found is kept.
            foreach (Vm.Device.VirtualDeviceOption option in mNWz.Options.HardwareOptions.VirtualDeviceOption)
            {
               if (option is Vm.Device.VirtualBusLogicControllerOption)
               {
                  busLogic = option as Vm.Device.VirtualBusLogicControllerOption;
               }
               else if (option is Vm.Device.VirtualLsiLogicControllerOption)
               {
                  lsiLogic = option as Vm.Device.VirtualLsiLogicControllerOption;
               }
               else if (option is Vm.Device.VirtualLsiLogicSASControllerOption)
               {
                  lsiLogicSas = option as Vm.Device.VirtualLsiLogicSASControllerOption;
               }
               else if (option is Vm.Device.ParaVirtualSCSIControllerOption)
               {
                  pvsciLogic = option as Vm.Device.ParaVirtualSCSIControllerOption;
               }
            }

            // Default to nothing selected, we're supposed to recommend based on GOS
            radBuslogic.Checked = radLsilogic.Checked = radLsiLogicSAS.Checked = radPVSCSI.Checked = false;
            // A button is hidden when no matching controller option is offered. For example, if
            // only the bus logic and LSI logic options are listed, the SAS and paravirtual buttons
            // disappear.
            radBuslogic.Visible = busLogic != null;
            radLsilogic.Visible = lsiLogic != null;
            radLsiLogicSAS.Visible = lsiLogicSas != null;
            radPVSCSI.Visible = pvsciLogic != null;

            // Find out which adapters the guest OS supports
            bool oslsisas = false;
            bool oslsi = false;
            bool osBusLogic = false;
            bool osPVSCSI = false;
            // Marks which adapters the guest descriptor lists. An IDE controller entry is ignored;
            // any other unexpected type only triggers a debug assertion.
            foreach (System.Type type in mNWz.mHardware.GOS.SupportedDiskControllerList)
            {
               if (type == typeof(Vm.Device.VirtualBusLogicController))
               {
                  osBusLogic = true;
               }
               else if (type == typeof(Vm.Device.VirtualLsiLogicController))
               {
                  oslsi = true;
               }
               else if (type == typeof(Vm.Device.VirtualLsiLogicSASController))
               {
                  oslsisas = true;
               }
               else if (type == typeof(Vm.Device.ParaVirtualSCSIController))
               {
                  osPVSCSI = true;
               }
               else if (type != typeof(Vm.Device.VirtualIDEController))
               {
                  VpxDebug.Assert(false, "NWzSCSICltr: GuestOSDescriptor has an unrecognized supported disk controller '" + type.Name + "'!");
               }
            }

            // Set adaptor label text based on guest supported adaptor type
            radBuslogic.Text = (osBusLogic) ? Common.Localization.Resource.GetString("NWz.SCSIController.BusLogicOK") : 
               Common.Localization.Resource.GetString("NWz.SCSIController.BusLogicUnsupported");
            // As with radBuslogic, each label uses either the 'OK' or the 'Unsupported' resource
            // string, so an unsupported adapter stays visible and selectable but is marked.
            radLsilogic.Text = (oslsi) ? Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicOK") :
               Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicUnsupported");
            radLsiLogicSAS.Text = (oslsisas) ? Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicSASOK") : 
               Common.Localization.Resource.GetString("NWz.SCSIController.LsiLogicSASUnsupported");
            radPVSCSI.Text = (osPVSCSI) ? Common.Localization.Resource.GetString("NWz.SCSIController.PVSCSIOK") :
               Common.Localization.Resource.GetString("NWz.SCSIController.PVSCSIUnsupported");

            // Set default adapter selection (if not selected)
            if (!radBuslogic.Checked && !radLsilogic.Checked && !radLsiLogicSAS.Checked && !radPVSCSI.Checked)
            {
               // All four buttons were unchecked above, so this branch runs on every
               // initialization and the descriptor's recommended controller becomes the checked
               // button. A recommendation outside the four types leaves nothing checked and
               // asserts in debug builds.
               Vm.GuestOsDescriptor gosDescriptor = mNWz.mHardware.GOS;
               if (gosDescriptor.RecommendedSCSIController == typeof(Vm.Device.VirtualBusLogicController))
               {
                  radBuslogic.Checked = true;
               }
               else if (gosDescriptor.RecommendedSCSIController == typeof(Vm.Device.VirtualLsiLogicController))
               {
                  radLsilogic.Checked = true;
               }
               else if (gosDescriptor.RecommendedSCSIController == typeof(Vm.Device.VirtualLsiLogicSASController))
               {
                  radLsiLogicSAS.Checked = true;
               }
               else if (gosDescriptor.RecommendedSCSIController == typeof(Vm.Device.ParaVirtualSCSIController))
               {
                  radPVSCSI.Checked = true;
               }
               else
               {
                  VpxDebug.Assert(false, "NWzSCSICtlr: GuestOSDescriptor has an unrecognized recommended SCSI controller!");
               }
            }
            mInitialized = true;

            // Updates driver warning based on current selection.
            AdapterSelected(null, null);
         }

         base.OnActivate();
      }

      /// <summary>
      /// Called when user presses next.  Validates the options specified by the user on this page.
      /// </summary>
      /// <returns>PageValidationResult indicating whether success or not.</returns>
      public override PageValidationResult ValidateData()
      {
         // The first checked button decides the controller type. If none is checked, no
         // controllers are created, mSummaryValue keeps its earlier value, and validation still
         // reports success.
         if (radBuslogic.Checked)
         {
            mNWz.CreateSCSIControllers(typeof(Vm.Device.VirtualBusLogicController));
            // The summary repeats the button text, which carries the supported or unsupported
            // wording chosen in OnActivate.
            mSummaryValue = radBuslogic.Text;
         }
         else if (radLsilogic.Checked)
         {
            mNWz.CreateSCSIControllers(typeof(Vm.Device.VirtualLsiLogicController));
            mSummaryValue = radLsilogic.Text;
         }
         else if (radLsiLogicSAS.Checked)
         {
            mNWz.CreateSCSIControllers(typeof(Vm.Device.VirtualLsiLogicSASController));
            mSummaryValue = radLsiLogicSAS.Text;
         }
         else if (radPVSCSI.Checked)
         {
            mNWz.CreateSCSIControllers(typeof(Vm.Device.ParaVirtualSCSIController));
            mSummaryValue = radPVSCSI.Text;
         }
         return PageValidationResult.Success;
      }

      #endregion

      #region Event handlers

      /// <summary>
      /// OnActivate also calls this with null arguments, so neither sender nor e may be used. When
      /// guest installation is off (NoInstall), the check is skipped and the warning panel keeps
      /// whatever visibility it had.
      /// </summary>
      private void AdapterSelected(object sender, System.EventArgs e)
      {
         if (mNWz.EasyInstall.InstallMode == EasyInstall.EasyInstallMode.NoInstall)
            return;

         string selectedAdapterName = string.Empty;
         CheckSupportedScsiController.GosSupportedScsiControllers supportedControllers;
         // Builds a fresh per-type array and fills only the slot of the checked adapter: index 0
         // for BusLogic, 1 for LsiLogic, 2 for LsiSasLogic. The checker then judges that set
         // against the guest id.
         supportedControllers.mSupportedControllers = CheckSupportedScsiController.GosSupportedScsiControllers.NewSCSITypeInstance();
         if (radBuslogic.Checked)
         {
            selectedAdapterName = this.mNameBusLogic;
            supportedControllers.mSupportedControllers[0] =
               CheckSupportedScsiController.SCSIType.BusLogic;
         }
         else if (radLsilogic.Checked)
         {
            selectedAdapterName = this.mNameLsiLogic;
            supportedControllers.mSupportedControllers[1] =
               CheckSupportedScsiController.SCSIType.LsiLogic;
         }
         else if (radLsiLogicSAS.Checked)
         {
            selectedAdapterName = mNameLsiLogicSas;
            supportedControllers.mSupportedControllers[2] =
               CheckSupportedScsiController.SCSIType.LsiSasLogic;
         }

         // An unsupported combination shows the warning naming the guest and adapter and returns
         // early; a supported one hides the panel.
         if (!mAdapterChecker.IsSupportedScsiController(mNWz.OutConfig.GuestId, supportedControllers))
         {
            DisplayDriverWarning(selectedAdapterName);
            return;
         }
         HideDriverWarning();
      }

      /// <summary>
      /// Passes the guest's alternate name and then the adapter display name as the format
      /// arguments, and sets the text of the label that mLinkDriver_Click turns into a link.
      /// </summary>
      private void DisplayDriverWarning(string selectedAdapter)
      {
         mPanelDriverWarning.Visible = true;
         this.mLabelWarning.Text = string.Format(Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.DriverWarning"),
            mNWz.OutConfig.AlternateGuestName, selectedAdapter);

         mLinkDriver.Text = Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.DriverLink");
      }

      private void HideDriverWarning()
      {
         mPanelDriverWarning.Visible = false;
      }

      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Detaches from the wizard event so the wizard's delegate list no longer references
            // this page. Removing a new delegate works because delegates to the same method and
            // target compare equal.
            mNWz.VmVersionChanged -= new NWz.VmVersionChangedEventHandler(this.mNWz_VmVersionChanged);
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Code generated by the Windows Form Designer

      /// <summary>
      /// Control layout and text come from the resource file via ApplyResources; the adapter group
      /// and the warning panel sit side by side on the page.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzSCSICtlr));
         this.grpAdapters = new System.Windows.Forms.GroupBox();
         this.radLsiLogicSAS = new System.Windows.Forms.RadioButton();
         this.radLsilogic = new System.Windows.Forms.RadioButton();
         this.radBuslogic = new System.Windows.Forms.RadioButton();
         this.mIconWarning = new System.Windows.Forms.PictureBox();
         this.mPanelDriverWarning = new System.Windows.Forms.Panel();
         this.mLinkDriver = new System.Windows.Forms.Label();
         this.mLabelWarning = new System.Windows.Forms.Label();
         this.radPVSCSI = new System.Windows.Forms.RadioButton();
         this.grpAdapters.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mIconWarning)).BeginInit();
         this.mPanelDriverWarning.SuspendLayout();
         this.SuspendLayout();
         // 
         // grpAdapters
         // 
         resources.ApplyResources(this.grpAdapters, "grpAdapters");
         this.grpAdapters.Controls.Add(this.radPVSCSI);
         this.grpAdapters.Controls.Add(this.radLsiLogicSAS);
         this.grpAdapters.Controls.Add(this.radLsilogic);
         this.grpAdapters.Controls.Add(this.radBuslogic);
         this.grpAdapters.Name = "grpAdapters";
         this.grpAdapters.TabStop = false;
         // 
         // radLsiLogicSAS
         // 
         resources.ApplyResources(this.radLsiLogicSAS, "radLsiLogicSAS");
         this.radLsiLogicSAS.Name = "radLsiLogicSAS";
         this.radLsiLogicSAS.TabStop = true;
         this.radLsiLogicSAS.UseVisualStyleBackColor = true;
         // 
         // radLsilogic
         // 
         resources.ApplyResources(this.radLsilogic, "radLsilogic");
         this.radLsilogic.Name = "radLsilogic";
         // 
         // radBuslogic
         // 
         resources.ApplyResources(this.radBuslogic, "radBuslogic");
         this.radBuslogic.Name = "radBuslogic";
         // 
         // mIconWarning
         // 
         resources.ApplyResources(this.mIconWarning, "mIconWarning");
         this.mIconWarning.Name = "mIconWarning";
         this.mIconWarning.TabStop = false;
         // 
         // mPanelDriverWarning
         // 
         resources.ApplyResources(this.mPanelDriverWarning, "mPanelDriverWarning");
         this.mPanelDriverWarning.Controls.Add(this.mLinkDriver);
         this.mPanelDriverWarning.Controls.Add(this.mLabelWarning);
         this.mPanelDriverWarning.Controls.Add(this.mIconWarning);
         this.mPanelDriverWarning.Name = "mPanelDriverWarning";
         // 
         // mLinkDriver
         // 
         resources.ApplyResources(this.mLinkDriver, "mLinkDriver");
         this.mLinkDriver.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mLinkDriver.ForeColor = System.Drawing.Color.BlueViolet;
         this.mLinkDriver.Name = "mLinkDriver";
         this.mLinkDriver.Click += new System.EventHandler(this.mLinkDriver_Click);
         // 
         // mLabelWarning
         // 
         resources.ApplyResources(this.mLabelWarning, "mLabelWarning");
         this.mLabelWarning.Name = "mLabelWarning";
         // 
         // radPVSCSI
         // 
         resources.ApplyResources(this.radPVSCSI, "radPVSCSI");
         this.radPVSCSI.Name = "radPVSCSI";
         this.radPVSCSI.TabStop = true;
         this.radPVSCSI.UseVisualStyleBackColor = true;
         // 
         // NWzSCSICtlr
         // 
         this.Controls.Add(this.mPanelDriverWarning);
         this.Controls.Add(this.grpAdapters);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzSCSICtlr";
         this.grpAdapters.ResumeLayout(false);
         this.grpAdapters.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mIconWarning)).EndInit();
         this.mPanelDriverWarning.ResumeLayout(false);
         this.mPanelDriverWarning.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Opens the page stored under the LSI URL resource key, whichever adapter is selected.
      /// </summary>
      private void mLinkDriver_Click(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.Dialogs.ShowWebPage(Common.Localization.Resource.GetString("VMConfig.NWzSCSICtlr.URL.LSI"));
      }
   }
}
