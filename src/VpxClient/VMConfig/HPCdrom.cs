/*
 * Provides the configuration page for one virtual CD-ROM in a VM configuration editor, and keeps
 * the device's controller, node and backing in step with the page's controls. ScanOptions reads
 * the environment's CD-ROM options into a SCSI option, an IDE option and five backing support
 * flags, which CheckDeviceStatus, Activate, EnableItems and UpdateBacking all read later. Activate
 * turns the current backing into radio-button and combo state while mIsActivated is false, so the
 * change handlers ignore those programmatic edits. Afterwards the handlers route user changes
 * through UpdateBacking, UpdateDeviceName or the bus node managers, which rewrite the device, mark
 * it dirty and refresh the summary, and EnableItems recomputes which controls are usable.
 * Deactivate checks the ISO path or the host drive selection before letting the page close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;

using Vmomi;

namespace VpxClient.VMConfig {
    /// <summary>
    /// Page bound to one VirtualCdrom; it edits that device object in place through mDevice and
    /// mCdrom.
    /// </summary>
    public class HPCdrom : HPRemovableDevice
   {
        // User interface

      #region Form display

        private System.Windows.Forms.ComboBox comboBox2;

        /// <summary>
        /// File, Client and Host are the three backing sources in mGrpBacking; UpdateBacking reads
        /// which one is checked to pick the backing type.
        /// </summary>
        private System.Windows.Forms.RadioButton mRadFile;
        private System.Windows.Forms.RadioButton mRadClient;
        private System.Windows.Forms.RadioButton mRadHost;
        /// <summary>
        /// Passthrough and Legacy sit in mGrpMode and choose between the passthrough and ATAPI
        /// variant of a host or client backing.
        /// </summary>
        private System.Windows.Forms.RadioButton mRadPassthrough;
        private System.Windows.Forms.RadioButton mRadLegacy;
        /// <summary>
        /// SCSI and IDE choose the bus; BusTypeClicked moves the device between the two bus node
        /// managers when these change.
        /// </summary>
        private System.Windows.Forms.RadioButton mRadSCSI;
        private System.Windows.Forms.RadioButton mRadIDE;
        private System.Windows.Forms.ComboBox mCmbSCSI;
        private System.Windows.Forms.ComboBox mCmbIDE;
        private System.Windows.Forms.TextBox mTxtISO;
        private System.Windows.Forms.Button mButBrowse;
        private System.Windows.Forms.ComboBox mCmbDevice;
        private System.Windows.Forms.GroupBox mGrpNode;
        private System.Windows.Forms.GroupBox mGrpBacking;
        private System.Windows.Forms.GroupBox mGrpMode;
        private System.Windows.Forms.Label mLblClientText;
        #endregion

        #region Private Members
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled by ScanOptions; null means the environment offers no CD-ROM on that bus, which
        /// CheckDeviceStatus reports as an unsupported controller.
        /// </summary>
        private Vmomi.Vm.Device.VirtualCdromOption mOptSCSI;
        private Vmomi.Vm.Device.VirtualCdromOption mOptIDE;

        /// <summary>
        /// Support flags come from the backing options of a single option set, SCSI if present,
        /// else IDE; EnableItems and UpdateBacking use them to enable radios and to fall back to
        /// the ATAPI variant.
        /// </summary>
        private bool mSupportFile;
        private bool mSupportPassthrough;
        private bool mSupportLegacy;
        private bool mSupportRemotePassthrough;
        private bool mSupportRemoteLegacy;
        /// <summary>
        /// mBackingPriv comes from the SetCDMedia privilege and gates the backing and mode groups;
        /// mOtherPriv comes from EditDevice and gates the node group.
        /// </summary>
        private bool mBackingPriv;
        private bool mOtherPriv;
        /// <summary>
        /// Recomputed on each Activate from the limit checker and passed to the SCSI bus manager
        /// when it fills or handles its dropdown.
        /// </summary>
        private bool mAllowNewSCSICtlr;

        /// <summary>
        /// Same object as mDevice, held with the CD-ROM type so Deactivate can reach the ISO
        /// backing without casting mDevice.
        /// </summary>
        private Vmomi.Vm.Device.VirtualCdrom mCdrom;
        /// <summary>
        /// Current bus of the device; set by CheckDeviceStatus and changed by BusTypeClicked only
        /// after the target bus manager has found a node.
        /// </summary>
        private bool mIsSCSI;

        /// <summary>
        /// Static, so it is shared by every instance: once one page has shortened the node group,
        /// later pages skip the shrink in InitControllerNodeLayout.
        /// </summary>
        private static bool IsNodeResized = false;
        /// <summary>
        /// True only while Deactivate waits on the datastore file check; Deactivate refuses to
        /// close while it is set.
        /// </summary>
        private bool mDataStoreSearchCallInOperation = false;

        /// <summary>
        /// Placeholder state for a drive the host no longer lists: the item's index (-1 when none),
        /// the raw device name, the formatted item text, and the item text the user has confirmed
        /// in the warning dialog.
        /// </summary>
        private int invalidCDROMIndex = -1;
        private string invalidCDROMName = string.Empty;
        private string invalidCDROMComboItemText = string.Empty;
        private string invalidCDROMComboItemApprovedText = string.Empty;

        #endregion

        /// <summary>
        /// Uses an `is` test, so it returns true for VirtualCdrom and any subclass of it.
        /// </summary>
        public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev)
        {
            return dev is Vmomi.Vm.Device.VirtualCdrom;
        }

        /// <summary>
        /// Builds the controls only; no device or editor is bound, so methods that read mCdrom or
        /// the editor need the other constructor.
        /// </summary>
        public HPCdrom()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public HPCdrom(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
            : base(ce, device) {
         // The cast throws if the device is not a VirtualCdrom; HandlesDevice is the matching
         // test.
         mCdrom = (Vmomi.Vm.Device.VirtualCdrom) device;

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         mHelpID = "IDH_CFG_CDROM";
      }

      /// <summary>
      /// Must run before CheckDeviceStatus and Activate, which read the options and flags set here.
      /// </summary>
      public override void ScanOptions() {
         // Every result is reset first so a rescan never keeps options or flags from an earlier
         // environment.
         mOptSCSI = null;
         mOptIDE = null;

         mSupportFile = false;
         mSupportPassthrough = false;
         mSupportLegacy = false;
         mSupportRemotePassthrough = false;
         mSupportRemoteLegacy = false;

         // Go through the CD-ROM options.
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if (opt is Vmomi.Vm.Device.VirtualCdromOption) {
               // Segregate SCSI and IDE.
               Vmomi.Vm.Device.VirtualCdromOption cdopt = (Vmomi.Vm.Device.VirtualCdromOption) opt;
               // IsAssignableFrom counts subclasses of the SCSI controller as SCSI; any other
               // controller type lands in mOptIDE.
               bool isSCSI = typeof(Vmomi.Vm.Device.VirtualSCSIController).IsAssignableFrom(cdopt.ControllerType);

               // If several options exist for the same bus, the last one in the list is kept.
               if (isSCSI) {
                   mOptSCSI = cdopt;
               } else {
                   mOptIDE = cdopt;
               }
            }
         }

         if (mOptSCSI == null && mOptIDE == null) {
            QuabeVia.Utils.Log.Trace("CDROM: Found no options.");
         } else {

            // Look at the SCSI options if present, otherwise the IDE ones; both sets are asserted to match below.
            Vmomi.Vm.Device.VirtualCdromOption opt = mOptSCSI != null ? mOptSCSI : mOptIDE;
            // Only this set is read; with both buses present, the IDE set's backings do not affect
            // the flags.
            foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption bo in opt.BackingOption_) {
               if (bo is Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption) {
                  mSupportFile = true;
               } else if (bo is Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption) {
                  mSupportPassthrough = true;
               } else if (bo is Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption) {
                  mSupportLegacy = true;
               } else if (bo is Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption) {
                  mSupportRemotePassthrough = true;
               } else if (bo is Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption) {
                  mSupportRemoteLegacy = true;
               }
            }

            // With every flag false, EnableItems disables all three backing radio buttons.
            if (!mSupportFile && !mSupportPassthrough && !mSupportLegacy && !mSupportRemotePassthrough && !mSupportRemoteLegacy) {
               QuabeVia.Utils.Log.Trace("CDROM: No backings found!");
            }

             // The check compares the number of backing options on each bus.
             if(mOptIDE != null && mOptSCSI != null)
                 VpxDebug.Assert(mOptSCSI.BackingOption_.Count == mOptIDE.BackingOption_.Count, "Uh-oh. The backing sets for IDE and SCSI appear to be different. This is not supported in the client code.");
         }

         // The device-specific options are settled before the base class scans its own.
         base.ScanOptions();
      }

      /// <summary>
      /// The first unsupported controller or backing sets mStatus and returns, so the base check
      /// only runs when both pass; for example an IDE device with an ATAPI backing while
      /// mSupportLegacy is false gets UnsupportedBacking.
      /// </summary>
      public override void CheckDeviceStatus() {
         // This function is IMPORTANT because this is how we can check if the controller is disallowed.

         mIsSCSI = mDevice.ControllerKey.HasValue && mCE.IsSCSIController(mDevice.ControllerKey.Value);
         // A device with no controller key is neither SCSI nor IDE and falls into the
         // unsupported-controller branch.
         bool isIDE = mDevice.ControllerKey.HasValue && mCE.IsIDEController(mDevice.ControllerKey.Value);
         
         if (mIsSCSI) {
            if (mOptSCSI == null) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses SCSI but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedController;
               return;
            }
         } else if (isIDE) {
            if (mOptIDE == null) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses IDE but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedController;
               return;
            }
         } else {
            QuabeVia.Utils.Log.Trace("CDROM: VM uses a controller other than SCSI or IDE");
            mStatus = DeviceStatus.UnsupportedController;
            return;
         }

         // Each backing kind is checked against its own support flag; an unrecognised backing type
         // is always unsupported.
         if (mDevice.Backing is Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo) {
            if (!mSupportFile) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses ISO backing but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo) {
            if (!mSupportPassthrough) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses passthrough backing but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo) {
            if (!mSupportLegacy) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses ATAPI backing but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo) {
            if (!mSupportRemotePassthrough) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses remote passthrough backing but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo) {
            if (!mSupportRemoteLegacy) {
               QuabeVia.Utils.Log.Trace("CDROM: VM uses remote ATAPI backing but environment doesn't support that");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else {
            QuabeVia.Utils.Log.Trace("CDROM: VM uses an unrecognized backing");
            mStatus = DeviceStatus.UnsupportedBacking;
            return;
         }

         base.CheckDeviceStatus();
      }

      /// <summary>
      /// Only stores the privileges; Activate and EnableItems apply them to the groups.
      /// </summary>
      public override void CheckPrivileges()
      {
         mBackingPriv = this.mCE.Privileges.SetCDMedia;
         mOtherPriv = this.mCE.Privileges.EditDevice;
      }

      public override string NewDeviceName()
      {
         // Label shown for a newly added CD-ROM, taken from the localized resources.
         return VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPCdrom.NewLabel");
      }

      /// <summary>
      /// Loads the device state into the controls; EnableItems runs only after mIsActivated is set
      /// again.
      /// </summary>
      public override void Activate(object token)
      {
         base.Activate(token);

         // While false, the CheckedChanged, TextChanged and SelectedIndexChanged handlers ignore
         // the programmatic changes made below.
         mIsActivated = false;

         // Decides whether the SCSI dropdown may offer nodes on a new SCSI controller.
         mAllowNewSCSICtlr = mCE.LimitChecker.IsDeviceAllowed(typeof(Vmomi.Vm.Device.VirtualSCSIControllerOption));

         // Align bottom of connect group with top of backing group.
         Align(mGrpBacking);
         // Done after Align so the privilege state applies to the positioned groups.
         mGrpBacking.Enabled = mBackingPriv;
         mGrpNode.Enabled = mOtherPriv;
         // Adjust Layout
         InitControllerNodeLayout();

         // Set initial state.
         bool useFile = false;
         bool hostPass = false;
         bool remote = false;

         // Select controller radio button.
         if (mIsSCSI) {
            // mIsSCSI was set by CheckDeviceStatus from the device's controller key.
            mRadSCSI.Checked = true;
         } else {
            mRadIDE.Checked = true;
         }

         // Deal with new-style backing.
         Vmomi.Vm.Device.VirtualDevice.BackingInfo bk = mDevice.Backing;
         // Maps the backing to three flags: ISO is file; Passthrough is host with passthrough;
         // Atapi is host with legacy; RemotePassthrough is client with passthrough; RemoteAtapi is
         // client with legacy.
         if (bk is Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo) {
             useFile = true;
             hostPass = false;
             remote = false;
             Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo isoBacking = bk as Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo;
             // Populate the file name/path string box.
             mTxtISO.Text = isoBacking.FileName;
             mTxtISO.Enabled = true;
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo) {
             useFile = false;
             hostPass = true;
             remote = false;
             Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo passthroughBacking = bk as Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo;
             // Populate the host drive combo box.
             PopulateDeviceCombo(passthroughBacking.DeviceName);
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo) {
             useFile = false;
             hostPass = false;
             remote = false;
             Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo atapiBacking = bk as Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo;
             // Populate the host drive combo box.
             PopulateDeviceCombo(atapiBacking.DeviceName);
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo) {
             useFile = false;
             hostPass = true;
             remote = true;
             // Client backings have no host drive, so the drive combo is emptied and disabled.
             mCmbDevice.Text = string.Empty;
             mCmbDevice.Enabled = false;
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo) {
             useFile = false;
             hostPass = false;
             remote = true;
             mCmbDevice.Text = string.Empty;
             mCmbDevice.Enabled = false;
         } else {
            // An unknown backing leaves all three flags false, so the Host and Legacy buttons end
            // up checked below.
            VpxDebug.Assert(false, "Hey, this CDROM backing is bogus (" + bk.GetType().ToString() + ")");
         }

         // Select client/host/file radio button.
         if (useFile) {
            mRadFile.Checked = true;
         } else if (!remote) {
            mRadHost.Checked = true;
         } else if (remote) {
            mRadClient.Checked = true;
         }

         // When passthrough exists only for client drives, a host-side or file backing also sets
         // the Passthrough button.
         if (mSupportRemotePassthrough && !mSupportPassthrough) {
            mRadPassthrough.Checked = hostPass || !remote;
         } else {
            mRadPassthrough.Checked = hostPass;
         }

         mRadLegacy.Checked = !hostPass;

         // Fills only the dropdown for the bus chosen above.
         PopulateBusNodes();

         // The hint under the Client button depends on the base class's remote connection state.
         mLblClientText.Text = (mRemoteConnected) ? VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.ToDisconnectDevice") : VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.ToConnectDevice");

         // From here user edits reach UpdateBacking and UpdateDeviceName.
         mIsActivated = true;

         EnableItems();

         // During a tools install every direct child control, including the groups, is disabled so
         // the drive cannot be changed here.
         if (mCE.ToolsInstallInProgress) {
            // Console is handling the Tools install. So the status of the CD Drive
            // shouldn't be modified by any changes made here
            foreach (Control ctrl in this.Controls) {
               ctrl.Enabled = false;
            }
         } else {
            // Otherwise the base class applies its own disabling rules.
            MaybeDisableControls();
         }
      }

      #region Internal Functions
      /// <summary>
      /// Only the current bus's dropdown is enabled and filled; the IDE fill always passes true
      /// where SCSI passes mAllowNewSCSICtlr.
      /// </summary>
      protected void PopulateBusNodes() {

         mCmbSCSI.Enabled = mIsSCSI;
         mCmbIDE.Enabled = !mIsSCSI;

         if (mIsSCSI) {
            mCE.mBmgrSCSI.FillDropdown(mCmbSCSI, mAllowNewSCSICtlr, mDevice);
         } else {
            mCE.mBmgrIDE.FillDropdown(mCmbIDE, true, mDevice);
         }
      }

      /// <summary>
      /// Rebuilds the drive list from the host's CD-ROMs and selects deviceName. Returns true when
      /// the name was found or the existing placeholder was reused, and false when a new
      /// placeholder was made or the no-devices item was chosen. Example: host lists cd0 and cd1,
      /// deviceName is cd2, so the search gives -1, a placeholder built from cd2 is added at index
      /// 2 and selected, invalidCDROMName becomes cd2, and the result is false.
      /// </summary>
      protected bool PopulateDeviceCombo(string deviceName) {
         invalidCDROMIndex = -1;
         bool selChanged;
         // Kept because the name is reset next; it is restored when the same placeholder text is
         // passed back in.
         string prev_invalid_cdrom_name = invalidCDROMName;
         invalidCDROMName = string.Empty;

         mCmbDevice.Items.Clear();

         VpxDebug.Assert(!(mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo), "RemoteDevice not expected.");
         // Only host device backings fill the list; any other backing leaves it empty.
         if (mDevice.Backing is Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo) {
            foreach (Vmomi.Vm.CdromInfo cdrom in mCE.Target.CdRom) {
               mCmbDevice.Items.Add(cdrom.Name);
            }

            // The no-devices item keeps the list from being empty when the host reports no drives.
            if (mCmbDevice.Items.Count < 1) {
               mCmbDevice.Items.Add(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.NoDevicesAvailable"));
            }
         } else {
            VpxDebug.Assert(false, "PopulateDeviceCombo called when backing is not a host device backing.");
         }

         // An empty name selects the first item, which is either a real drive or the no-devices
         // item.
         int sel = deviceName == string.Empty ? 0 : mCmbDevice.FindStringExact(deviceName);
         if (sel > -1) {
            mCmbDevice.SelectedIndex = sel;
            selChanged = true;
         } else if (deviceName != VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.NoDevicesAvailable")) {
            // A new placeholder is built unless the name passed in is the current placeholder
            // text, in which case its text and earlier raw name are kept.
            if (deviceName != invalidCDROMComboItemText || invalidCDROMComboItemText == string.Empty) {
               invalidCDROMComboItemText = String.Format(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.DeviceUnavailable"), deviceName);
               invalidCDROMName = deviceName;
               selChanged = false;
            } else {
               selChanged = true;
               invalidCDROMName = prev_invalid_cdrom_name;
            }
            string cdRomText = invalidCDROMComboItemText;
            // Items.Add returns the new item's index, which UpdateDeviceName compares with the
            // selection.
            invalidCDROMIndex = mCmbDevice.Items.Add(cdRomText);
            mCmbDevice.SelectedIndex = invalidCDROMIndex;
         } else {
            // The name was the no-devices text itself, so the first item is selected and no
            // placeholder is added.
            mCmbDevice.SelectedIndex = 0;
            selChanged = false;
         }

         return selChanged;
      }

      /// <summary>
      /// Recomputes which controls are usable from the support flags, privileges, radio state, VM
      /// state and fault tolerance.
      /// </summary>
      protected void EnableItems() {
         // ^ binds tighter than ||, so this reads File or exactly one of Client and Host.
         VpxDebug.Assert(mRadFile.Checked || mRadClient.Checked ^ mRadHost.Checked);

         VpxDebug.Assert(mRadFile.Checked || mRadPassthrough.Checked ^ mRadLegacy.Checked);

         // True when the VM has fault tolerance and is not in the disabled state; host drives are
         // then unavailable.
         bool isFt = VpxClientCommon.Util.VmHelper.IsFtVm(mCE.VM) && !VpxClientCommon.Util.VmHelper.IsVmInFtState(mCE.VM, Vmomi.VirtualMachine.FaultToleranceState.disabled);
         mRadFile.Enabled = mSupportFile;
         mRadClient.Enabled = mSupportRemoteLegacy || mSupportRemotePassthrough;
         mRadHost.Enabled = !isFt && (mSupportLegacy || mSupportPassthrough);

         mLblClientText.Enabled = mRadClient.Checked;
         // The drive combo needs Host both checked and enabled, so a fault-tolerant VM cannot pick
         // a host drive.
         mCmbDevice.Enabled = mRadHost.Checked && mRadHost.Enabled;
         mTxtISO.Enabled = mRadFile.Checked;
         // Browsing also requires the BrowseDatastores privilege.
         mButBrowse.Enabled = mRadFile.Checked && mCE.Privileges.BrowseDatastores;

         // Mode radio buttons.
         if (mRadClient.Checked) {
            // The mode choice is offered only when both variants exist for the chosen source and
            // SetCDMedia is held.
            mGrpMode.Enabled = mSupportRemoteLegacy && mSupportRemotePassthrough && mBackingPriv;
         } else if (mRadHost.Checked) {
            mGrpMode.Enabled = mSupportLegacy && mSupportPassthrough && mBackingPriv;
         } else {
            mGrpMode.Enabled = false;
         }

         // Connection checkboxes.
         UpdateConnectionControls();

         // For a VM that is not powered off, bus and node edits need both EditDevice and a
         // plug-and-play option for the current bus; a powered-off VM keeps the state Activate
         // set.
         if (mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff) {
            // Only allow bus/node change for power-off VMs.
            bool ok = mOtherPriv;

            if (mIsSCSI) {
               ok &= mOptSCSI.PlugAndPlay;
            } else {
               ok &= mOptIDE.PlugAndPlay;
            }

            mGrpNode.Enabled = ok;
         }
      }

      /// <summary>
      /// Turns the radio state into a backing type, replaces the backing if its type differs, and
      /// copies the drive name or ISO path from the controls into it.
      /// </summary>
      protected void UpdateBacking() {
         VpxDebug.Assert(mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.suspended);

         System.Type desiredBackingType;
         if (mRadFile.Checked) {
            desiredBackingType = typeof(Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo);
         } else if (mRadClient.Checked) {
            // A mode without support falls back to the ATAPI variant; for example Client with
            // Passthrough checked but mSupportRemotePassthrough false gives
            // RemoteAtapiBackingInfo.
            if (mRadPassthrough.Checked && mSupportRemotePassthrough) {
               desiredBackingType = typeof(Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo);
            } else {
               desiredBackingType = typeof(Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo);
            }
         } else {
            VpxDebug.Assert(mRadHost.Checked);
            if (mRadPassthrough.Checked && mSupportPassthrough) {
               desiredBackingType = typeof(Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo);
            } else {
               desiredBackingType = typeof(Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo);
            }
         }

         // A new backing object replaces the old one, so fields such as the ISO path or drive name
         // are not carried over; the branches below fill them from the controls.
         if (desiredBackingType != mDevice.Backing.GetType()) {
            mCE.MarkDirty(mToken);
            // Re-create the backing.
            Vmomi.Vm.Device.VirtualDevice.BackingInfo newBacking = (Vmomi.Vm.Device.VirtualDevice.BackingInfo) ConfigHelpers.NewInstanceOf(desiredBackingType);
            mDevice.Backing = newBacking;
         }

         // Update the backing.
         Vmomi.Vm.Device.VirtualDevice.BackingInfo bk = mDevice.Backing;
         if (bk is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo) {
            VpxDebug.Assert(this.mRadClient.Checked);
            mCE.UpdateSummary(mToken);
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo) {
            VpxDebug.Assert(this.mRadClient.Checked);
            mCE.UpdateSummary(mToken);
         } else if (bk is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo) {
            VpxDebug.Assert(mRadHost.Checked);
            Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo passthroughBacking = bk as Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo;
            // Grab current drive, if changed, mark dirty and update DriveCombo
            if (passthroughBacking.DeviceName != mCmbDevice.Text || mCmbDevice.Text == string.Empty) {
                if (mCmbDevice.Text == invalidCDROMComboItemText) {
                    passthroughBacking.DeviceName = invalidCDROMName;
                } else {
                    passthroughBacking.DeviceName = mCmbDevice.Text;
                }
                mCE.MarkDirty(mToken);
                // Setting SelectedIndex on the rebuilt list raises SelectedIndexChanged, which
                // runs UpdateDeviceName while the page is active.
                PopulateDeviceCombo(passthroughBacking.DeviceName);
            }
            mCE.UpdateSummary(mToken);
        } else if (bk is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo){
            VpxDebug.Assert(mRadHost.Checked);
            Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo atapiBacking = bk as Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo;
            // Grab current drive, if changed, mark dirty and update DriveCombo
            if (atapiBacking.DeviceName != mCmbDevice.Text || mCmbDevice.Text == string.Empty) {
                if (mCmbDevice.Text == invalidCDROMComboItemText) {
                    atapiBacking.DeviceName = invalidCDROMName;
                } else {
                    atapiBacking.DeviceName = mCmbDevice.Text;
                }
                mCE.MarkDirty(mToken);
                PopulateDeviceCombo(atapiBacking.DeviceName);
            }
            mCE.UpdateSummary(mToken);
         } else {
            VpxDebug.Assert(bk is Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo);
            VpxDebug.Assert(mRadFile.Checked);
            Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo isoBacking = mDevice.Backing as Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo;
            // The path is stored untrimmed here; Deactivate trims it before the final store.
            if (isoBacking.FileName != mTxtISO.Text) {
               isoBacking.FileName = mTxtISO.Text;
               mCE.MarkDirty(mToken);
            }
            mCE.UpdateSummary(mToken);
         }

         // Tell EnableItems() of the change in current drive
         EnableItems();
      }

      /// <summary>
      /// Writes the selected drive into the host backing. Choosing the placeholder of a missing
      /// drive asks for confirmation once; Yes records the placeholder text as approved and stores
      /// the raw name, No restores the previous selection. Example with cd2 missing: the first
      /// selection warns, and after Yes a later reselection skips the warning and takes the
      /// approved branch.
      /// </summary>
      protected void UpdateDeviceName() {
         VpxDebug.Assert(mRadHost.Checked);
         Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo backing =  mDevice.Backing as Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo;
         string tempdeviceName = mCmbDevice.Text;
         
         // Check whether combo box selection is "new drive not present"
         // this check is required so as not to warn when the user
         // just selects a different physical drive from present to present
         if (invalidCDROMComboItemApprovedText != mCmbDevice.Text) {
             // Check whether selected index is the "new drive not present" index
             // this check is required to warn once per device in the combo box
             if (invalidCDROMIndex != -1 && mCmbDevice.SelectedIndex == invalidCDROMIndex) {
                 // Warning shown only when the selected index is the placeholder's index and its
                 // text has not been approved yet.
                 string caption = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.DeviceUnavailableWarningCaption");
                 string text = String.Format(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.DeviceUnavailableWarning"), invalidCDROMName);
                 DialogResult dr = VpxClientCommon.Util.Dialogs.ShowWarning(text, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                 if (dr == DialogResult.Yes) {
                     invalidCDROMComboItemApprovedText = mCmbDevice.Text;
                     tempdeviceName = invalidCDROMName;
                 } else {
                     // Cleared while the selection is restored so the SelectedIndexChanged raised
                     // by it does not re-enter this method.
                     mIsActivated = false;
                     // The stored name may be the missing drive, which is not in the list; the
                     // first item is then chosen, and an empty list keeps -1.
                     int index = mCmbDevice.FindStringExact(backing.DeviceName);
                     // increase safety by checking whether the index was found or 
                     // whether the combo box is not empty - so no negative index is set
                     if (index < 0 && mCmbDevice.Items.Count > 0) {
                         index = 0;
                     }
                     mCmbDevice.SelectedIndex = index;
                     mIsActivated = true;
                     mCmbDevice.Select();
                     return;
                 }
             }

             // Only a real change marks the device dirty and refreshes the summary.
             if (backing.DeviceName != tempdeviceName) {
                 backing.DeviceName = tempdeviceName;
                 mCE.MarkDirty(mToken);
                 mCE.UpdateSummary(mToken);
             }
         } else if (backing.DeviceName != invalidCDROMName) {
             backing.DeviceName = invalidCDROMName;
             mCE.MarkDirty(mToken);
             mCE.UpdateSummary(mToken);
         }
      }

        /// <summary>
        /// To adjust the layout of the container control for the Scsi node
        /// </summary>
        /// <returns>void</returns>
        private void InitControllerNodeLayout() {
            // Runs only when one bus is missing: both bus radios are disabled, the missing bus's
            // controls are hidden, and the IDE controls move into the SCSI position so the group
            // can lose one combo height.
            if (mOptIDE == null || mOptSCSI == null) {
                mRadSCSI.Enabled = false;
                mRadIDE.Enabled = false;

                if (mIsSCSI) {
                    mRadIDE.Visible = false;
                    mCmbIDE.Visible = false;
                } else {
                    mRadSCSI.Visible = false;
                    mCmbSCSI.Visible = false;

                    mRadIDE.Location = mRadSCSI.Location;
                    mCmbIDE.Location = mCmbSCSI.Location;
                }
                // Because the flag is static, the height is reduced at most once across all pages.
                if (!IsNodeResized) {
                    Size size = mGrpNode.Size;
                    size.Height = size.Height - mCmbIDE.Size.Height;
                    mGrpNode.Size = size;
                    IsNodeResized = true;
                }
            }
        }
      #endregion

        #region Override functions
        /// <summary>
        /// Returning false keeps the page open; ISO and host-drive checks run before the base class
        /// gets its say.
        /// </summary>
        public override bool Deactivate() {
            // A datastore check is still running, so the page cannot close yet.
            if (mDataStoreSearchCallInOperation)
                return false;

            // safe file name
            if (mRadFile.Checked) {
                VpxDebug.Assert(((mCdrom.Backing as Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo) != null),
                    "Hey, mRadFile is checked but the backing isn't an ISO!");

                // The trimmed path is what gets stored in the backing below.
                string isoFileName = mTxtISO.Text.Trim();

                if (isoFileName == string.Empty) {
                    VpxClientCommon.Util.Dialogs.ShowError(
                        VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.PathToTheISOImage"),
                        VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.ConfigureCDROM"));
                    return false;
                }

                // The existence check runs only when the editor reports an operation for this
                // device other than Nop.
                DeviceOp op = mCE.DeviceOperation(mToken);

                if (op != DeviceOp.Nop) {
                    // check with server whether file exists
                    VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface dbClient = mCE.mDatastoreBrowserUI;
                    bool doesFileExist = false;
                    // The flag and the wait cursor are reset in finally, so they clear whether or
                    // not the check throws.
                    try {
                        this.Cursor = Cursors.WaitCursor;
                        mDataStoreSearchCallInOperation = true;
                        doesFileExist = dbClient.CheckFileExists(isoFileName);
                    } catch (Exception e) {
                        Cursor = Cursors.Default;
                        VpxClientCommon.Util.Dialogs.ShowException(e);
                    } finally {
                        Cursor = Cursors.Default;
                        mDataStoreSearchCallInOperation = false;
                    }
                    // A failed or throwing check leaves doesFileExist false, so the path error
                    // follows unless the device is being removed.
                    if (!doesFileExist && op != DeviceOp.Removed) {
                        VpxClientCommon.Util.Dialogs.ShowError(
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.InvalidPathToTheISOImage"),
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.ConfigureCDROM"));
                        return false;
                    }
                }
                Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo isoBacking = (Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo) mCdrom.Backing;
                isoBacking.FileName = isoFileName;
                mCE.UpdateSummary(mToken);

            } else if (mRadHost.Checked && mCmbDevice.SelectedIndex < 0) {
                VpxClientCommon.Util.Dialogs.ShowError(
                    VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPCdrom.NoDevice"),
                    VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPCdrom.HostDevice"));
                return false;
            }

            // After the base class accepts, a client-backed drive is set not to connect at
            // power-on.
            bool result = base.Deactivate();
            if (result) {
                if (mRadClient.Checked) {
                    mDevice.Connectable.StartConnected = false;
                }
            }
            return result;
        }
        #endregion

        #region Unhandle Functions

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds and lays out the controls from resources and wires every event handler; Client
        /// and Passthrough start checked until Activate sets the real state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.VMConfig.HPCdrom));
            this.mGrpBacking = new System.Windows.Forms.GroupBox();
            this.mLblClientText = new System.Windows.Forms.Label();
            this.mRadClient = new System.Windows.Forms.RadioButton();
            this.mRadHost = new System.Windows.Forms.RadioButton();
            this.mCmbDevice = new System.Windows.Forms.ComboBox();
            this.mRadFile = new System.Windows.Forms.RadioButton();
            this.mButBrowse = new System.Windows.Forms.Button();
            this.mTxtISO = new System.Windows.Forms.TextBox();
            this.mRadLegacy = new System.Windows.Forms.RadioButton();
            this.mRadPassthrough = new System.Windows.Forms.RadioButton();
            this.mGrpNode = new System.Windows.Forms.GroupBox();
            this.mCmbIDE = new System.Windows.Forms.ComboBox();
            this.mCmbSCSI = new System.Windows.Forms.ComboBox();
            this.mRadIDE = new System.Windows.Forms.RadioButton();
            this.mRadSCSI = new System.Windows.Forms.RadioButton();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.mGrpMode = new System.Windows.Forms.GroupBox();
            this.mGrpConnectable.SuspendLayout();
            this.mGrpBacking.SuspendLayout();
            this.mGrpNode.SuspendLayout();
            this.mGrpMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGrpConnectable
            // 
            resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
            // 
            // mGrpBacking
            // 
            this.mGrpBacking.Controls.Add(this.mLblClientText);
            this.mGrpBacking.Controls.Add(this.mRadClient);
            this.mGrpBacking.Controls.Add(this.mRadHost);
            this.mGrpBacking.Controls.Add(this.mCmbDevice);
            this.mGrpBacking.Controls.Add(this.mRadFile);
            this.mGrpBacking.Controls.Add(this.mButBrowse);
            this.mGrpBacking.Controls.Add(this.mTxtISO);
            resources.ApplyResources(this.mGrpBacking, "mGrpBacking");
            this.mGrpBacking.Name = "mGrpBacking";
            this.mGrpBacking.TabStop = false;
            // 
            // mLblClientText
            // 
            resources.ApplyResources(this.mLblClientText, "mLblClientText");
            this.mLblClientText.Name = "mLblClientText";
            // 
            // mRadClient
            // 
            this.mRadClient.Checked = true;
            resources.ApplyResources(this.mRadClient, "mRadClient");
            this.mRadClient.Name = "mRadClient";
            this.mRadClient.TabStop = true;
            this.mRadClient.CheckedChanged += new System.EventHandler(this.DeviceTypeClicked);
            // 
            // mRadHost
            // 
            resources.ApplyResources(this.mRadHost, "mRadHost");
            this.mRadHost.Name = "mRadHost";
            this.mRadHost.CheckedChanged += new System.EventHandler(this.DeviceTypeClicked);
            // 
            // mCmbDevice
            // 
            this.mCmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCmbDevice, "mCmbDevice");
            this.mCmbDevice.Name = "mCmbDevice";
            this.mCmbDevice.SelectedIndexChanged += new System.EventHandler(this.mCmbDevice_SelectedIndexChanged);
            this.mCmbDevice.DropDown += new System.EventHandler(AdjustDropdownWidth);
            // 
            // mRadFile
            // 
            resources.ApplyResources(this.mRadFile, "mRadFile");
            this.mRadFile.Name = "mRadFile";
            this.mRadFile.CheckedChanged += new System.EventHandler(this.DeviceTypeClicked);
            // 
            // mButBrowse
            // 
            resources.ApplyResources(this.mButBrowse, "mButBrowse");
            this.mButBrowse.Name = "mButBrowse";
            this.mButBrowse.Click += new System.EventHandler(this.mButBrowse_Click);
            // 
            // mTxtISO
            // 
            resources.ApplyResources(this.mTxtISO, "mTxtISO");
            this.mTxtISO.Name = "mTxtISO";
            this.mTxtISO.TextChanged += new System.EventHandler(this.mTxtISO_TextChanged);
            // 
            // mRadLegacy
            // 
            resources.ApplyResources(this.mRadLegacy, "mRadLegacy");
            this.mRadLegacy.Name = "mRadLegacy";
            this.mRadLegacy.CheckedChanged += new System.EventHandler(this.EmulationTypeClicked);
            // 
            // mRadPassthrough
            // 
            this.mRadPassthrough.Checked = true;
            resources.ApplyResources(this.mRadPassthrough, "mRadPassthrough");
            this.mRadPassthrough.Name = "mRadPassthrough";
            this.mRadPassthrough.TabStop = true;
            this.mRadPassthrough.CheckedChanged += new System.EventHandler(this.EmulationTypeClicked);
            // 
            // mGrpNode
            // 
            this.mGrpNode.Controls.Add(this.mCmbIDE);
            this.mGrpNode.Controls.Add(this.mCmbSCSI);
            this.mGrpNode.Controls.Add(this.mRadIDE);
            this.mGrpNode.Controls.Add(this.mRadSCSI);
            resources.ApplyResources(this.mGrpNode, "mGrpNode");
            this.mGrpNode.Name = "mGrpNode";
            this.mGrpNode.TabStop = false;
            // 
            // mCmbIDE
            // 
            this.mCmbIDE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCmbIDE, "mCmbIDE");
            this.mCmbIDE.Items.AddRange(new object[] {
            resources.GetString("mCmbIDE.Items")});
            this.mCmbIDE.Name = "mCmbIDE";
            this.mCmbIDE.SelectedIndexChanged += new System.EventHandler(this.BusNodeChanged);
            // 
            // mCmbSCSI
            // 
            this.mCmbSCSI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCmbSCSI, "mCmbSCSI");
            this.mCmbSCSI.Items.AddRange(new object[] {
            resources.GetString("mCmbSCSI.Items")});
            this.mCmbSCSI.Name = "mCmbSCSI";
            this.mCmbSCSI.SelectedIndexChanged += new System.EventHandler(this.BusNodeChanged);
            // 
            // mRadIDE
            // 
            resources.ApplyResources(this.mRadIDE, "mRadIDE");
            this.mRadIDE.Name = "mRadIDE";
            this.mRadIDE.CheckedChanged += new System.EventHandler(this.BusTypeClicked);
            // 
            // mRadSCSI
            // 
            resources.ApplyResources(this.mRadSCSI, "mRadSCSI");
            this.mRadSCSI.Name = "mRadSCSI";
            this.mRadSCSI.TabStop = true;
            this.mRadSCSI.CheckedChanged += new System.EventHandler(this.BusTypeClicked);
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Name = "comboBox2";
            // 
            // mGrpMode
            // 
            this.mGrpMode.Controls.Add(this.mRadPassthrough);
            this.mGrpMode.Controls.Add(this.mRadLegacy);
            resources.ApplyResources(this.mGrpMode, "mGrpMode");
            this.mGrpMode.Name = "mGrpMode";
            this.mGrpMode.TabStop = false;
            // 
            // HPCdrom
            // 
            this.Controls.Add(this.mGrpNode);
            this.Controls.Add(this.mGrpMode);
            this.Controls.Add(this.mGrpBacking);
            this.Name = "HPCdrom";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.mGrpConnectable, 0);
            this.Controls.SetChildIndex(this.mGrpBacking, 0);
            this.Controls.SetChildIndex(this.mGrpMode, 0);
            this.Controls.SetChildIndex(this.mGrpNode, 0);
            this.mGrpConnectable.ResumeLayout(false);
            this.mGrpBacking.ResumeLayout(false);
            this.mGrpBacking.PerformLayout();
            this.mGrpNode.ResumeLayout(false);
            this.mGrpMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Form event handlers
        /// <summary>
        /// Shared by the File, Client and Host buttons; CheckedChanged fires both for the button
        /// losing and the one gaining the check, and only the gaining one calls UpdateBacking, so
        /// it runs once per switch.
        /// </summary>
        private void DeviceTypeClicked(object sender, System.EventArgs e) {
           if (mIsActivated) {
              VpxDebug.Assert(sender is RadioButton, @"Device Type should be indicated by a click of a RadioButton",
                  "It's expected the central point of dispatching DeviceTypeClicked to be a RadioButton" + Environment.NewLine +
                  " checked change. That is because UI had 3 radio buttons in a single container." + Environment.NewLine +
                  "They acted as the single point of device type selection." + Environment.NewLine +
                  "If that is no longer the case, please consider updating the implementation" + Environment.NewLine +
                  "of DeviceTypeClicked.");

              RadioButton rb = sender as RadioButton;

              if (rb.Checked) {
                 UpdateBacking();
              }
           }
        }

        /// <summary>
        /// Runs for each CheckedChanged of either mode button, including the one being unchecked;
        /// UpdateBacking reads the radio state itself, so the sender does not matter.
        /// </summary>
        private void EmulationTypeClicked(object sender, System.EventArgs e) {

           if (mIsActivated) {
              UpdateBacking();
           }
        }

        private void mCmbDevice_SelectedIndexChanged(object sender, System.EventArgs e) {
           // Ignored during Activate and during the selection restore in UpdateDeviceName, where
           // mIsActivated is false.
           if (mIsActivated) {
              UpdateDeviceName();
           }
        }

        /// <summary>
        /// BrowseForIsoImage reports whether a new image was picked; setting the text also raises
        /// TextChanged, which calls UpdateBacking when the page is active, before the explicit call
        /// here.
        /// </summary>
        private void mButBrowse_Click(object sender, System.EventArgs e) {
           string isName = string.Empty;
           bool isChanged = mCE.mDatastoreBrowserUI.BrowseForIsoImage(mTxtISO.Text, out isName);
           if (isChanged) {
               mTxtISO.Text = isName;
               UpdateBacking();
           }
        }

        /// <summary>
        /// Set while a failed bus switch puts the radio buttons back, so the CheckedChanged events
        /// this raises are ignored.
        /// </summary>
        private bool BusTypeDontRecurse = false;
        private void BusTypeClicked(object sender, System.EventArgs e) {
           // The clicked event is fired twice by radio buttons
           // The second time with the selected radio button being null
           // This makes no sense to us - It is an implementation details of .NET
           // And we are running into a null pointer exception when we try stuff.
           // Adding the sender null check fixes the root cause. Any processing
           // should occur in the sender valid case only.
           if (BusTypeDontRecurse) {
               return;
           }
           // Acts only on the newly checked button and only when the checked bus differs from
           // mIsSCSI.
           if (sender is RadioButton && ((RadioButton)sender).Checked && mRadSCSI.Checked != mIsSCSI) {
              BusNodeManager from, to;

              if (mRadSCSI.Checked) {
                 from = mCE.mBmgrIDE;
                 to = mCE.mBmgrSCSI;
              } else {
                 from = mCE.mBmgrSCSI;
                 to = mCE.mBmgrIDE;
              }

              // The device leaves the old manager before the new one picks a node; if none is free
              // it is reinstated in the old manager and mIsSCSI stays unchanged.
              from.RemoveDevice(mDevice);
              if (to.ChooseNode(mDevice)) {
                 mIsSCSI = mRadSCSI.Checked;
              } else {
                 VpxClientCommon.Util.Dialogs.ShowError(
                     VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.NoFreeNodes"),
                     VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.CDROMBusType"));

                 // Put it back in the old manager. Set the radio button back to what it was. Re-populate.
                 // Note that we'll get called for the radio button that was deactivated. Dont recurse.
                 from.ReinstateDevice(mDevice);
                 BusTypeDontRecurse = true;
                 mRadSCSI.Checked = mIsSCSI;
                 mRadIDE.Checked = !mIsSCSI;
                 BusTypeDontRecurse = false;
              }

              // Refills the dropdown for whichever bus mIsSCSI now names.
              PopulateBusNodes();
              mCE.MarkDirty(mToken);
           }
        }

        /// <summary>
        /// Handles a node pick on either bus dropdown; ReallyChanged filters out selections that do
        /// not change the node, and a false result from DropdownClicked means the node is taken, so
        /// the dropdown is refilled to show the device's actual node.
        /// </summary>
        private void BusNodeChanged(object sender, System.EventArgs e) {
            ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
            bool wasFilled;
            if (mIsSCSI) {
                VpxDebug.Assert(cmb == mCmbSCSI);

                BusNodeManager bmgr = mCE.mBmgrSCSI;

                if (bmgr.ReallyChanged(cmb, mDevice)) {
                    wasFilled = bmgr.DropdownClicked(cmb, mAllowNewSCSICtlr, mDevice);

                    if (!wasFilled) {
                        VpxClientCommon.Util.Dialogs.ShowError(
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.BusNodeOccupiedMsg"),
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.BusNodeOccupied"));

                        bmgr.FillDropdown(cmb, mAllowNewSCSICtlr, mDevice);
                    } else {
                        mCE.MarkDirty(mToken);
                    }
                }
            } else {
                VpxDebug.Assert(cmb == mCmbIDE);

                BusNodeManager bmgr = mCE.mBmgrIDE;

                if (bmgr.ReallyChanged(cmb, mDevice)) {
                    wasFilled = bmgr.DropdownClicked(cmb, mAllowNewSCSICtlr, mDevice);

                    if (!wasFilled) {
                        VpxClientCommon.Util.Dialogs.ShowError(
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.BusNodeOccupiedMsg"),
                            VpxClient.Common.Localization.Resource.GetString("VMConfig.HPCdrom.BusNodeOccupied"));

                        bmgr.FillDropdown(cmb, mAllowNewSCSICtlr, mDevice);
                    } else {
                        mCE.MarkDirty(mToken);
                    }
                }
            }
        }

        private void mTxtISO_TextChanged(object sender, System.EventArgs e) {
           // Every keystroke in the path box updates the backing once the page is active.
           if (mIsActivated) {
              UpdateBacking();
           }
        }
        #endregion
        #endregion
    }
}
