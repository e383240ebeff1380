/*
 * Provides the hardware-editor page for a virtual machine's SCSI controller. On it the user views
 * and changes the controller type and sets bus sharing. ScanOptions reads the host's device
 * options into one option field and one sharing flag per controller type (BusLogic, LSI Logic, LSI
 * Logic SAS, PVSCSI). CheckDeviceStatus, AllowTypeChange, EnableItems, the dialog in OnChangeType
 * and IsSharingEnabled all read those fields, so ScanOptions has to run first. Activate fills the
 * controls once. After that, OnSharingChanged writes the sharing mode into the controller and
 * marks it dirty, and OnChangeType builds a controller of the chosen type through DoReplace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.View;
using Vmomi;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   public class HPSCSICntrl : HardwarePage
   {
      #region Static Methods

      /// <summary>
      /// Matches every subclass of VirtualSCSIController. A subclass that is none of the four known
      /// types still gets this page, and CheckDeviceStatus then reports InvalidSetting for it.
      /// </summary>
      public static bool
      HandlesDevice(VirtualDevice dev)
      {
         return dev is VirtualSCSIController;
      }

      #endregion

      #region Controls

      /// <summary>
      /// Designer container for the page's components. Dispose disposes it when the page is
      /// disposed.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticType;
      private System.Windows.Forms.GroupBox mGrpType;
      private System.Windows.Forms.GroupBox mGrpSharing;
      private System.Windows.Forms.RadioButton mRadNone;
      private System.Windows.Forms.RadioButton mRadVirtual;
      private System.Windows.Forms.RadioButton mRadPhysical;
      private System.Windows.Forms.Label staticNone;
      private System.Windows.Forms.Label staticVirtual;
      private System.Windows.Forms.Label staticPhysical;
      private System.Windows.Forms.Label mLblType;
      private System.Windows.Forms.Button mBtnType;
      private System.Windows.Forms.Label mLblSharingWarning;
      private System.Windows.Forms.PictureBox mPicWarning;
      private System.Windows.Forms.Panel mPanelSharingWarning;
      private System.Windows.Forms.Label mLblSharingWarning2;
      private System.Windows.Forms.Label staticSharing;

      #endregion

      /// <summary>
      /// The controller being edited. DoReplace swaps it for the new instance only when the device
      /// was added in this editing session.
      /// </summary>
      protected VirtualSCSIController mCtlr;

      /// <summary>
      /// Each option/flag pair stays null/false until ScanOptions finds the host option for that
      /// controller type. A null option means the host does not offer that type.
      /// </summary>
      protected VirtualBusLogicControllerOption mOptBus;
      protected bool mShareBus;
      
      protected VirtualLsiLogicControllerOption mOptLsi;
      protected bool mShareLsi;

      protected VirtualLsiLogicSASControllerOption mOptLsiSAS;
      protected bool mShareLsiSAS;

      protected ParaVirtualSCSIControllerOption mOptPVSCSI;
      protected bool mSharePVSCSI;

      /// <summary>
      /// Builds only the controls. mCtlr and the option fields stay null, so the device methods
      /// need the two-argument constructor.
      /// </summary>
      public HPSCSICntrl()
      {
         InitializeComponent();
      }

      public HPSCSICntrl(ConfigEditor ce,
                         VirtualDevice device) : base(ce, device)
      {
         InitializeComponent();

         mHelpID = "IDH_CFG_SCSI";

         mPicWarning.Image = Common.Localization.Resource.GetImage("icons/warning");

         // The cast throws InvalidCastException if the device is not a VirtualSCSIController.
         mCtlr = (VirtualSCSIController) device;
      }

      public override void ScanOptions()
      {
         // Resets all eight fields first, so a type missing from a new scan does not keep a stale
         // option from an earlier scan.
         mOptBus = null;
         mShareBus = false;
         mOptLsi = null;
         mShareLsi = false;
         mOptLsiSAS = null;
         mShareLsiSAS = false;
         mOptPVSCSI = null;
         mSharePVSCSI = false;

         foreach (VirtualDeviceOption devOpt in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (devOpt is VirtualBusLogicControllerOption)
            {
               mOptBus = devOpt as VirtualBusLogicControllerOption;
               // Sharing counts as possible only when more than one mode is offered. For example,
               // an option listing only noSharing gives false, and one listing noSharing and
               // virtualSharing gives true. If the list holds the same option type twice, the
               // later entry wins.
               mShareBus = (mOptBus.Sharing != null && mOptBus.Sharing.Count > 1);
            }
            else if (devOpt is VirtualLsiLogicControllerOption)
            {
               mOptLsi = devOpt as VirtualLsiLogicControllerOption;
               mShareLsi = (mOptLsi.Sharing != null && mOptLsi.Sharing.Count > 1);
            }
            else if (devOpt is VirtualLsiLogicSASControllerOption)
            {
               mOptLsiSAS = devOpt as VirtualLsiLogicSASControllerOption;
               mShareLsiSAS = (mOptLsiSAS.Sharing != null && mOptLsiSAS.Sharing.Count > 1);
            }
            else if (devOpt is ParaVirtualSCSIControllerOption)
            {
               mOptPVSCSI = devOpt as ParaVirtualSCSIControllerOption;
               mSharePVSCSI = (mOptPVSCSI.Sharing != null && mOptPVSCSI.Sharing.Count > 1);
            }
         }

         // An empty result is only traced. The fields stay null, so CheckDeviceStatus later
         // reports the VM's controller as unsupported.
         if ((mOptBus == null) && (mOptLsi == null) && (mOptLsiSAS == null) && (mOptPVSCSI == null))
         {
            Log.Trace("SCSI Controller: no options found");
         }

         // Runs after the option fields are filled.
         base.ScanOptions();
      }

      public override void CheckDeviceStatus()
      {
         // Invalid options take priority over every controller-type check below.
         if (mOptionsStatus == OptionsStatus.Invalid)
         {
            mStatus = HardwarePage.DeviceStatus.InvalidOptions;
            return;
         }

         // For a controller, we check whether the VM has a supported controller type configured.
         if (mCtlr is VirtualBusLogicController)
         {
            if (mOptBus == null)
            {
               QuabeVia.Utils.Log.Trace("HPSCSICntrl: VM has Buslogic but environment doesn't support it.");
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         }
         else if (mCtlr is VirtualLsiLogicController)
         {
            if (mOptLsi == null)
            {
               QuabeVia.Utils.Log.Trace("HPSCSICntrl: VM has LSI Logic (parallel) but environment doesn't support it.");
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         }
         else if (mCtlr is VirtualLsiLogicSASController)
         {
            if (mOptLsiSAS == null)
            {
               QuabeVia.Utils.Log.Trace("HPSCSICntrl: VM has LSI Logic SAS but environment doesn't support it.");
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         }
         else if (mCtlr is ParaVirtualSCSIController)
         {
            if (mOptPVSCSI == null)
            {
               QuabeVia.Utils.Log.Trace("HPSCSICntrl: VM has PVSCSI but environment doesn't support it.");
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         }
         else
         {
            QuabeVia.Utils.Log.Trace("HPSCSICntrl: Unrecognized type.");
            mStatus = HardwarePage.DeviceStatus.InvalidSetting;
            return;
         }

         // A valid controller doesn't have a backing; we assert if we happen to find one here.
         VpxDebug.Assert(mCtlr.Backing == null, "HPSCSICntrl: Device has a backing.");

         mStatus = HardwarePage.DeviceStatus.OK;
      }

      public override HardwareRemoveType
      RemoveType
      {
         get { return HardwareRemoveType.RuntimeCheck; }
      }

      public override string
      NewDeviceName()
      {
         return Common.Localization.Resource.GetString("CfgEdit.HPSCSICntrl.NewLabel");
      }

      public override string
      SummarizeDevice()
      {
         return GetControllerTypeHumanReadableText(mCtlr);
      }

      #region Private methods

      /// <summary>
      /// Counts the controller types the host offers. For example, with only the LSI Logic and
      /// PVSCSI options present the count is 2, so the change button is shown unless this device is
      /// being replaced. With one type there is nothing to switch to.
      /// </summary>
      private bool
      AllowTypeChange
      {
         get
         {
            int nrTypesSupported = 0;
            if (mOptBus != null)
            {
               nrTypesSupported++;
            }
            if (mOptLsi != null)
            {
               nrTypesSupported++;
            }
            if (mOptLsiSAS != null)
            {
               nrTypesSupported++;
            }
            if (mOptPVSCSI != null)
            {
               nrTypesSupported++;
            }
            return nrTypesSupported > 1 && !ConfigEditor.IsDeviceReplacement(mToken);
         }
      }

      /// <summary>
      /// Maps each known controller class to its localized name. An unknown class hits the debug
      /// assert and yields an empty string.
      /// </summary>
      private string
      GetControllerTypeHumanReadableText(VirtualSCSIController controller)
      {
         if (controller is VirtualBusLogicController)
         {
            return Resource.GetString ("CfgEdit.HPSCSI.Buslogic");
         }
         else if (controller is VirtualLsiLogicController)
         {
            return Resource.GetString ("CfgEdit.HPSCSI.LsiLogic");
         }
         else if (controller is VirtualLsiLogicSASController)
         {
            return Resource.GetString ("CfgEdit.HPSCSI.LsiLogicSAS");
         }
         else if (controller is ParaVirtualSCSIController)
         {
            return Resource.GetString ("CfgEdit.HPSCSI.PVSCSI");
         }

         VpxDebug.Assert (false, "controller is not any of the known VirtualSCSIController");
         return string.Empty;
      }

      /// <summary>
      /// Stops at the first virtual disk that ConfigHelpers reports as a delta disk. An empty
      /// device array returns false.
      /// </summary>
      private bool
      HasSnapshot(VirtualDeviceArray devices)
      {
         VpxDebug.Assert(devices != null, "VirtualDeviceArray must be specified!");

         foreach (VirtualDevice dev in devices)
         {
            if (dev is VirtualDisk && ConfigHelpers.IsDeltaDisk(dev as VirtualDisk))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Reads the VM's configuration from before the edit. If that configuration has such a disk,
      /// the warning panel is shown and the method falls through to false, which keeps the sharing
      /// group disabled. Otherwise it returns the flag from ScanOptions for this controller's type,
      /// or false for an unknown type.
      /// </summary>
      private bool
      IsSharingEnabled()
      {
         if (mCE.VM != null && HasSnapshot(mCE.OrigConfig.Hardware.Device))
         {
            mPanelSharingWarning.Visible = true;
         }
         else
         {
            if (mCtlr is VirtualBusLogicController)
            {
               return mShareBus;
            }
            if (mCtlr is VirtualLsiLogicController)
            {
               return mShareLsi;
            }
            if (mCtlr is VirtualLsiLogicSASController)
            {
               return mShareLsiSAS;
            }
            if (mCtlr is ParaVirtualSCSIController)
            {
               return mSharePVSCSI;
            }
         }

         return false;
      }

      #endregion

      public override void
      Activate(object token)
      {
         // The guard makes activation run once per page.
         if (!mIsActivated)
         {
            base.Activate(token);

            mLblType.Text = GetControllerTypeHumanReadableText(mCtlr);

            // Refreshes the summary for this device with the controller's current type text.
            mCE.UpdateSummary(mToken);

            mBtnType.Visible = AllowTypeChange;
            // A type change is allowed while the VM is powered off, or at any power state for a
            // device added in this session. In both cases the limit checker must also allow the
            // update.
            mBtnType.Enabled = (mCE.VMPowerState == VirtualMachine.PowerState.poweredOff ||
                                 ((DeviceTagObject)mToken).op == DeviceOp.Added) &&
                                 mCE.LimitChecker.AllowUpdate;
            // Sharing can be edited only when the host offers more than one mode for this type,
            // the original configuration has no delta disk, and the VM is powered off.
            mGrpSharing.Enabled = (IsSharingEnabled() && mCE.VMPowerState == VirtualMachine.PowerState.poweredOff);

            // Setting Checked here fires OnSharingChanged. That handler does nothing while
            // mIsActivated is still false, so loading the current value does not mark the device
            // dirty. A SharedBus value outside these three cases leaves no radio button checked.
            switch (mCtlr.SharedBus)
            {
               case VirtualSCSIController.Sharing.noSharing:
                  mRadNone.Checked = true;
                  break;
               case VirtualSCSIController.Sharing.virtualSharing:
                  mRadVirtual.Checked = true;
                  break;
               case VirtualSCSIController.Sharing.physicalSharing:
                  mRadPhysical.Checked = true;
                  break;
            }

            // Runs after the radio buttons are set, because it only changes which modes can be
            // picked.
            EnableItems ();

            // Set last, so the sharing handler starts responding only after the controls show the
            // controller's real state.
            mIsActivated = true;
         }
      }

      /// <summary>
      /// Returns true only while the VM is not suspended and no device uses this bus number. The
      /// user also needs the add/remove privilege, the device list must be writable, and the limit
      /// checker must allow the removal (hot removal, while the VM is powered on).
      /// </summary>
      public override bool
      CheckRemove()
      {
         // The bus number identifies this controller to the editor's SCSI bus manager, which
         // reports whether any device is still attached to it.
         int ID = mCtlr.BusNumber;
         if (mCE.mBmgrSCSI.BusInUse(ID) ||
             !mCE.Privileges.AddRemoveDevice ||
             mCE.Options.HardwareOptions.DeviceListReadonly ||
             mCE.VMPowerState == VirtualMachine.PowerState.suspended ||
             !mCE.LimitChecker.IsHotRemoveAllowed(mCtlr))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Requires ScanOptions to have run. It picks the host option that matches the controller's
      /// class. If that option is null, all three sharing radio buttons are disabled. Otherwise
      /// each button is enabled only when its mode is in the option's Sharing list.
      /// </summary>
      protected void
      EnableItems()
      {
         VpxDebug.Assert(mCtlr != null);

         VirtualSCSIControllerOption controllerOption = null;
         if (mCtlr is VirtualBusLogicController)
         {
            controllerOption = (VirtualSCSIControllerOption)mOptBus;
         }
         else if (mCtlr is VirtualLsiLogicController)
         {
            controllerOption =(VirtualSCSIControllerOption)mOptLsi;
         }
         else if (mCtlr is VirtualLsiLogicSASController)
         {
            controllerOption =(VirtualSCSIControllerOption)mOptLsiSAS;
         }
         else if (mCtlr is ParaVirtualSCSIController)
         {
            controllerOption =(VirtualSCSIControllerOption)mOptPVSCSI;
         }
         else
         {
            VpxDebug.Assert(false, "Unrecognized SCSI controller device class");
         }

         mRadNone.Enabled =
            (controllerOption != null && 
             controllerOption.Sharing.Contains (VirtualSCSIController.Sharing.noSharing));
         mRadVirtual.Enabled =
            (controllerOption != null && 
             controllerOption.Sharing.Contains (VirtualSCSIController.Sharing.virtualSharing));
         mRadPhysical.Enabled =
            (controllerOption != null && 
             controllerOption.Sharing.Contains (VirtualSCSIController.Sharing.physicalSharing));
      }

      /// <summary>
      /// The caller must pass a type other than the current one, as OnChangeType does. The four
      /// known types each create a fresh controller; any other type asserts and leaves everything
      /// unchanged.
      /// </summary>
      protected void
      DoReplace(Type controllerType)
      {
         VpxDebug.Assert(controllerType != mCtlr.GetType());

         VirtualSCSIController newController = null;
         if (controllerType == typeof(VirtualBusLogicController))
         {
            newController = VirtualBusLogicController.NewInstance();
         }
         else if (controllerType == typeof(VirtualLsiLogicController))
         {
            newController = VirtualLsiLogicController.NewInstance();
         }
         else if (controllerType == typeof(VirtualLsiLogicSASController))
         {
            newController = VirtualLsiLogicSASController.NewInstance();
         }
         else if (controllerType == typeof(ParaVirtualSCSIController))
         {
            newController = ParaVirtualSCSIController.NewInstance();
         }
         else
         {
            VpxDebug.Assert(false, "HPSCSICntrl: DoReplace called with unknown type");
            return;
         }

         // Copies the bus position, keys, backing, connectable state, hot add/remove setting and
         // sharing mode. The new controller therefore takes the old one's place with the same
         // settings, and only its class changes.
         newController.BusNumber       = mCtlr.BusNumber;
         newController.Backing         = mCtlr.Backing;
         newController.Connectable     = mCtlr.Connectable;
         newController.ControllerKey   = mCtlr.ControllerKey;
         newController.HotAddRemove    = mCtlr.HotAddRemove;
         newController.SharedBus       = mCtlr.SharedBus;
         newController.UnitNumber      = mCtlr.UnitNumber;

         // The label shows the new type right away, even when mCtlr still refers to the old
         // controller.
         mLblType.Text = GetControllerTypeHumanReadableText(newController);

         if (ConfigEditor.IsDeviceAdded(mToken))
         {
            // Simply update the controller device present in token and mCtlr since it's a new device.
            mCtlr = newController;
         }

         // mark for replacement to track the old device and the new device.
         mCE.MarkForReplacement(mToken, newController);
      }

      /// <summary>
      /// Disposes the designer components only on an explicit dispose, then lets the base class
      /// release its own resources.
      /// </summary>
      protected override void
      Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPSCSICntrl));
         this.staticType = new System.Windows.Forms.Label();
         this.mBtnType = new System.Windows.Forms.Button();
         this.mGrpType = new System.Windows.Forms.GroupBox();
         this.mLblType = new System.Windows.Forms.Label();
         this.mGrpSharing = new System.Windows.Forms.GroupBox();
         this.staticSharing = new System.Windows.Forms.Label();
         this.staticPhysical = new System.Windows.Forms.Label();
         this.staticVirtual = new System.Windows.Forms.Label();
         this.staticNone = new System.Windows.Forms.Label();
         this.mRadPhysical = new System.Windows.Forms.RadioButton();
         this.mRadVirtual = new System.Windows.Forms.RadioButton();
         this.mRadNone = new System.Windows.Forms.RadioButton();
         this.mLblSharingWarning = new System.Windows.Forms.Label();
         this.mPicWarning = new System.Windows.Forms.PictureBox();
         this.mPanelSharingWarning = new System.Windows.Forms.Panel();
         this.mLblSharingWarning2 = new System.Windows.Forms.Label();
         this.mGrpType.SuspendLayout();
         this.mGrpSharing.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPicWarning)).BeginInit();
         this.mPanelSharingWarning.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticType
         // 
         resources.ApplyResources(this.staticType, "staticType");
         this.staticType.Name = "staticType";
         // 
         // mBtnType
         // 
         resources.ApplyResources(this.mBtnType, "mBtnType");
         this.mBtnType.Name = "mBtnType";
         this.mBtnType.Click += new System.EventHandler(this.OnChangeType);
         // 
         // mGrpType
         // 
         this.mGrpType.Controls.Add(this.mLblType);
         this.mGrpType.Controls.Add(this.staticType);
         this.mGrpType.Controls.Add(this.mBtnType);
         resources.ApplyResources(this.mGrpType, "mGrpType");
         this.mGrpType.Name = "mGrpType";
         this.mGrpType.TabStop = false;
         // 
         // mLblType
         // 
         resources.ApplyResources(this.mLblType, "mLblType");
         this.mLblType.Name = "mLblType";
         // 
         // mGrpSharing
         // 
         this.mGrpSharing.Controls.Add(this.staticSharing);
         this.mGrpSharing.Controls.Add(this.staticPhysical);
         this.mGrpSharing.Controls.Add(this.staticVirtual);
         this.mGrpSharing.Controls.Add(this.staticNone);
         this.mGrpSharing.Controls.Add(this.mRadPhysical);
         this.mGrpSharing.Controls.Add(this.mRadVirtual);
         this.mGrpSharing.Controls.Add(this.mRadNone);
         resources.ApplyResources(this.mGrpSharing, "mGrpSharing");
         this.mGrpSharing.Name = "mGrpSharing";
         this.mGrpSharing.TabStop = false;
         // 
         // staticSharing
         // 
         resources.ApplyResources(this.staticSharing, "staticSharing");
         this.staticSharing.Name = "staticSharing";
         // 
         // staticPhysical
         // 
         resources.ApplyResources(this.staticPhysical, "staticPhysical");
         this.staticPhysical.Name = "staticPhysical";
         // 
         // staticVirtual
         // 
         resources.ApplyResources(this.staticVirtual, "staticVirtual");
         this.staticVirtual.Name = "staticVirtual";
         // 
         // staticNone
         // 
         resources.ApplyResources(this.staticNone, "staticNone");
         this.staticNone.Name = "staticNone";
         // 
         // mRadPhysical
         // 
         resources.ApplyResources(this.mRadPhysical, "mRadPhysical");
         this.mRadPhysical.Name = "mRadPhysical";
         this.mRadPhysical.CheckedChanged += new System.EventHandler(this.OnSharingChanged);
         // 
         // mRadVirtual
         // 
         resources.ApplyResources(this.mRadVirtual, "mRadVirtual");
         this.mRadVirtual.Name = "mRadVirtual";
         this.mRadVirtual.CheckedChanged += new System.EventHandler(this.OnSharingChanged);
         // 
         // mRadNone
         // 
         resources.ApplyResources(this.mRadNone, "mRadNone");
         this.mRadNone.Name = "mRadNone";
         this.mRadNone.CheckedChanged += new System.EventHandler(this.OnSharingChanged);
         // 
         // mLblSharingWarning
         // 
         resources.ApplyResources(this.mLblSharingWarning, "mLblSharingWarning");
         this.mLblSharingWarning.Name = "mLblSharingWarning";
         // 
         // mPicWarning
         // 
         resources.ApplyResources(this.mPicWarning, "mPicWarning");
         this.mPicWarning.Name = "mPicWarning";
         this.mPicWarning.TabStop = false;
         // 
         // mPanelSharingWarning
         // 
         this.mPanelSharingWarning.Controls.Add(this.mLblSharingWarning2);
         this.mPanelSharingWarning.Controls.Add(this.mLblSharingWarning);
         this.mPanelSharingWarning.Controls.Add(this.mPicWarning);
         resources.ApplyResources(this.mPanelSharingWarning, "mPanelSharingWarning");
         this.mPanelSharingWarning.Name = "mPanelSharingWarning";
         // 
         // mLblSharingWarning2
         // 
         resources.ApplyResources(this.mLblSharingWarning2, "mLblSharingWarning2");
         this.mLblSharingWarning2.Name = "mLblSharingWarning2";
         // 
         // HPSCSICntrl
         // 
         this.Controls.Add(this.mPanelSharingWarning);
         this.Controls.Add(this.mGrpSharing);
         this.Controls.Add(this.mGrpType);
         resources.ApplyResources(this, "$this");
         this.Name = "HPSCSICntrl";
         this.mGrpType.ResumeLayout(false);
         this.mGrpSharing.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPicWarning)).EndInit();
         this.mPanelSharingWarning.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region events
      /// <summary>
      /// Wired to all three radio buttons, so one click can raise it for both the button being
      /// cleared and the button being checked.
      /// </summary>
      private void OnSharingChanged (object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            // Defaults to noSharing when neither the virtual nor the physical button is checked.
            var sharedBus = VirtualSCSIController.Sharing.noSharing;
            if (mRadVirtual.Checked)
            {
               sharedBus = VirtualSCSIController.Sharing.virtualSharing;
            }
            else if (mRadPhysical.Checked)
            {
               sharedBus = VirtualSCSIController.Sharing.physicalSharing;
            }

            // Compares before writing, so a repeated event with an unchanged mode does not mark
            // the device dirty again.
            if (mCtlr.SharedBus != sharedBus)
            {
               mCtlr.SharedBus = sharedBus;
               mCE.MarkDirty(mToken);
            }
         }
      }

      private void OnChangeType (object sender, EventArgs e)
      {
         // The using block disposes the confirmation dialog once it closes, whatever the result.
         using (HPSCSICntrlConfirmChange dlg = new HPSCSICntrlConfirmChange())
         {
            bool supportedByGuestBusLogic = false;
            bool supportedByGuestLsiLogic = false;
            bool supportedByGuestLsiLogicSAS = false;
            bool supportedByPVSCSI = false;

            // Turns the guest OS's supported controller list into one flag per SCSI type. IDE
            // entries are skipped, and any other type trips the debug assert.
            foreach (Type t in (System.Collections.IEnumerable)mCE.GOSDescriptor.SupportedDiskControllerList)
            {
               if (t == typeof(VirtualBusLogicController))
               {
                  supportedByGuestBusLogic = true;
               }
               else if (t == typeof(VirtualLsiLogicController))
               {
                  supportedByGuestLsiLogic = true;
               }
               else if (t == typeof(VirtualLsiLogicSASController))
               {
                  supportedByGuestLsiLogicSAS = true;
               }
               else if (t == typeof(VirtualIDEController))
               {
                  // IDE is separately controlled on another dialog page, so skip it here
               }
               else if (t == typeof(ParaVirtualSCSIController))
               {
                  supportedByPVSCSI = true;
               }              
               else
               {
                  VpxDebug.Assert(false, "HPSCSICntrl: unrecognized supported disk controller '" +
                                          t.Name + "'!");
               }
            }

            dlg.BusLogicSupportedByGuest = supportedByGuestBusLogic;
            dlg.LsiLogicSupportedByGuest = supportedByGuestLsiLogic;
            dlg.LsiLogicSASSupportedByGuest = supportedByGuestLsiLogicSAS;
            dlg.PVSCSISupportedByGuest = supportedByPVSCSI;
            // Host support comes from the options found by ScanOptions. The dialog gets both the
            // guest flags and the host flags for each type.
            dlg.BusLogicSupportedByHost = (mOptBus != null);
            dlg.LsiLogicSupportedByHost = (mOptLsi != null);
            dlg.LsiLogicSASSupportedByHost = (mOptLsiSAS != null);
            dlg.PVSCSISupportedByHost = (mOptPVSCSI != null);
            dlg.ControllerType = mCtlr.GetType ();

            // Replaces the controller only when the user confirms and picks a different type. This
            // keeps the precondition DoReplace asserts.
            if (dlg.ShowDialog (Common.Globals.TheApp) == DialogResult.OK &&
                dlg.ControllerType != mCtlr.GetType ())
            {
               DoReplace (dlg.ControllerType);
            }
         }
      }
      #endregion
   }

}
