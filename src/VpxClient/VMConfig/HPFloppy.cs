/*
 * Edits one virtual floppy device in the VM configuration editor, letting the user back it with a
 * host device, a client-side remote device, or an existing or new image file. ScanOptions records
 * which backing kinds the environment offers, and CheckDeviceStatus and CheckPrivileges turn that
 * into the device status. Activate loads the current backing into the radio buttons and device
 * list. The change handlers then call UpdateBacking and EnableItems to rewrite mDevice.Backing and
 * mark the editor dirty. Deactivate checks the chosen file or device before the page may be left,
 * and mIsActivated mutes the handlers while Activate fills the controls.
 */
using System;
using QuabeVia.Utils;
using VpxClient.VMConfig;
using VpxClientCommon.DatastoreBrowserClient;
using Vmomi;
using static Vmomi.HostSystem;
using Vmomi.View;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using System.Windows.Forms;

namespace VpxClient.VMConfig {

   public class HPFloppy : HPRemovableDevice {

      private System.Windows.Forms.GroupBox mConnGroup;
      private System.Windows.Forms.RadioButton radHost;
      private System.Windows.Forms.RadioButton radClient;
      private System.Windows.Forms.ComboBox cmbDevice;
      private System.Windows.Forms.RadioButton radFileExisting;
      private System.Windows.Forms.TextBox txtPathExisting;
      private System.Windows.Forms.Button btnBrowseExisting;
      private System.Windows.Forms.RadioButton radFileNew;
      private System.Windows.Forms.TextBox txtPathNew;
      private System.Windows.Forms.Button btnBrowseNew;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Each field is null when the environment offers no such option: mOption for floppies at
      /// all, the other three for image, host-device and remote backings. CheckDeviceStatus and
      /// EnableItems read null as "not supported".
      /// </summary>
      protected Vmomi.Vm.Device.VirtualFloppyOption mOption;
      protected Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption mOptFile;
      protected Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption mOptDev;
      protected Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption mOptRem;

      private System.Windows.Forms.Label mLblClientText;
      /// <summary>
      /// Shown as the only list entry when the host has no floppy devices, so that SelectedIndex 0
      /// is always valid.
      /// </summary>
      protected string mNoDevicesMsg;
      /// <summary>
      /// Inserted above a backing device name that the host does not list; Deactivate refuses it as
      /// a selection.
      /// </summary>
      protected string mSeparator;

      /// <summary>
      /// True for any VirtualFloppy, including subclasses, since it uses an "is" test.
      /// </summary>
      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev) {
         return dev is Vmomi.Vm.Device.VirtualFloppy;
      }

      /// <summary>
      /// Builds the controls only; mNoDevicesMsg, mSeparator and the help ID stay unset here.
      /// </summary>
      public HPFloppy() {
         InitializeComponent();
      }

      public HPFloppy(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device) {
         InitializeComponent();
         mNoDevicesMsg = Resource.GetString("CfgEdit.HPFloppy.NoDevices");
         mSeparator = Resource.GetString("CfgEdit.HPFloppy.Separator");
         mHelpID = "IDH_CFG_FLOPPY";
      }

      /// <summary>
      /// Clears all four fields first so a rescan keeps nothing from an earlier option list; if
      /// several floppy options appear, the last one and its backings win, because each match
      /// overwrites.
      /// </summary>
      public override void ScanOptions() {
         mOption = null;
         mOptFile = null;
         mOptDev = null;
         mOptRem = null;
         foreach (Vmomi.Vm.Device.VirtualDeviceOption option in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if (option is Vmomi.Vm.Device.VirtualFloppyOption) {
               mOption = (Vmomi.Vm.Device.VirtualFloppyOption)option;
               foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption item in option.BackingOption_) {
                  if (item is Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption) {
                     mOptFile = (Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption)(item as Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption);
                  } else if (item is Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption) {
                     mOptDev = (Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption)(item as Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption);
                  } else if (item is Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption) {
                     mOptRem = (Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption)(item as Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption);
                  }
               }
            }
         }
         if (mOption == null) {
            Log.Trace("HPFloppy: No Option found");
         }
         // Runs after the fields are filled, so the base sees this scan's results.
         base.ScanOptions();
      }

      /// <summary>
      /// Checks run in priority order: invalid options, then no floppy option, then a backing kind
      /// the environment lacks; only a supported backing reaches the base check. Example: an
      /// image-backed floppy on a host whose option has no ImageBackingOption gets
      /// UnsupportedBacking and skips the base check.
      /// </summary>
      public override void CheckDeviceStatus() {
         if (mOptionsStatus == OptionsStatus.Invalid) {
            mStatus = DeviceStatus.InvalidOptions;
         } else if (mOption == null) {
            mStatus = DeviceStatus.UnsupportedDevice;
         } else {
            Vmomi.Vm.Device.VirtualDevice.BackingInfo backing = mDevice.Backing;
            if (backing is Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo) {
               if (mOptFile == null) {
                  Log.Trace("HPFloppy: VM has file backing but environment doesn't support it.");
                  mStatus = DeviceStatus.UnsupportedBacking;
                  return;
               }
            } else if (backing is Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo) {
               if (mOptDev == null) {
                  Log.Trace("HPFloppy: VM has device backing but environment doesn't support it.");
                  mStatus = DeviceStatus.UnsupportedBacking;
                  return;
               }
            } else if (backing is Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo) {
               if (mOptRem == null) {
                  Log.Trace("HPFloppy: VM has remote backing but environment doesn't support it.");
                  mStatus = DeviceStatus.UnsupportedBacking;
                  return;
               }
            } else {
               Log.Trace("HPFloppy: Unrecognized backing.");
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
            base.CheckDeviceStatus();
         }
      }

      /// <summary>
      /// Only lowers an OK status; an earlier failure is kept as it is.
      /// </summary>
      public override void CheckPrivileges() {
         if (mStatus != DeviceStatus.OK) {
            return;
         }
         if (!mCE.Privileges.SetFloppyMedia) {
            mStatus = DeviceStatus.Underprivileged;
         }
      }

      public override HardwareRemoveType RemoveType {
         get {
            return HardwareRemoveType.RemoveDelete;
         }
      }

      public override string NewDeviceName() {
         return Resource.GetString("CfgEdit.HPFloppy.NewLabel");
      }

      /// <summary>
      /// mIsActivated is false while controls are filled, so the Checked and SelectedIndex changes
      /// below fire handlers that do nothing.
      /// </summary>
      public override void Activate(object token) {
         base.Activate(token);
         mIsActivated = false;
         Align(mConnGroup);
         cmbDevice.Items.Clear();
         foreach (Vmomi.Vm.FloppyInfo info in mCE.Target.Floppy) {
            cmbDevice.Items.Add(info.Name);
         }
         // An empty host list gets the placeholder text; EnableItems then disables radHost because
         // Target.Floppy is empty.
         if (cmbDevice.Items.Count < 1) {
            cmbDevice.Items.Add(mNoDevicesMsg);
         }
         cmbDevice.SelectedIndex = 0;
         if (mDevice.Backing is Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo) {
            Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo backing = (Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo)mDevice.Backing;
            radClient.Checked = true;
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo) {
            Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo backing = (mDevice.Backing as Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo);
            // An image backing counts as a new file only if the editor holds a pending create
            // operation for this device.
            if (mCE.FileOperationOf(mToken) == Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.create) {
               radFileNew.Checked = true;
               txtPathNew.Text = backing.FileName;
            } else {
               radFileExisting.Checked = true;
               txtPathExisting.Text = backing.FileName;
            }
         } else {
            // Any other backing is taken to be a host device; CheckDeviceStatus has already
            // refused unknown kinds.
            VpxDebug.Assert(mDevice.Backing is Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo);
            Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo backing = (mDevice.Backing as Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo);
            radHost.Checked = true;
            int i;
            // Case-insensitive search from the end; if nothing matches, the loop leaves i at -1.
            for (i = cmbDevice.Items.Count - 1; i >= 0; i--) {
               if (String.Compare(cmbDevice.Items[i].ToString(), backing.DeviceName, true) == 0) {
                  cmbDevice.SelectedIndex = i;
                  break;
               }
            }
            // An unlisted device name is appended after the separator. Example: the host lists two
            // devices and the backing names a third, so the list holds the two names, the
            // separator at index 2 and the backing name at index 3, which gets selected.
            if (i < 0) {
               i = cmbDevice.Items.Add(mSeparator);
               i = cmbDevice.Items.Add(backing.DeviceName);
               cmbDevice.SelectedIndex = i;
            }
         }
         mLblClientText.Text = mRemoteConnected ? Resource.GetString("VMConfig.HPFloppy.ToDisconnectDevice") : Resource.GetString("VMConfig.HPFloppy.ToConnectDevice");
         EnableItems();
         // Handlers act again only once every control reflects the backing.
         mIsActivated = true;
      }

      /// <summary>
      /// Host devices are barred while the VM is fault tolerant and not in the disabled FT state.
      /// Each backing choice needs its option, and the browse buttons also need the
      /// BrowseDatastores privilege.
      /// </summary>
      protected void EnableItems() {
         Boolean recording = VmHelper.IsFtVm(mCE.VM) && !VmHelper.IsVmInFtState(mCE.VM, Vmomi.VirtualMachine.FaultToleranceState.disabled);
         radHost.Enabled = !recording && (mOptDev != null) && (mCE.Target.Floppy.Count > 0);
         radClient.Enabled = (mOptRem != null);
         radFileNew.Enabled = (mOptFile != null);
         radFileExisting.Enabled = (mOptFile != null);
         mLblClientText.Enabled = radClient.Checked;
         cmbDevice.Enabled = radHost.Enabled && radHost.Checked;
         txtPathNew.Enabled = radFileNew.Checked;
         btnBrowseNew.Enabled = radFileNew.Checked && mCE.Privileges.BrowseDatastores;
         txtPathExisting.Enabled = radFileExisting.Checked;
         btnBrowseExisting.Enabled = radFileExisting.Checked && mCE.Privileges.BrowseDatastores;
         UpdateConnectionControls();
      }

      /// <summary>
      /// Works in three steps. It first brings the create-file mark in line with the radios, then
      /// swaps the backing object when its type differs, and finally copies the control values into
      /// the backing. It marks the editor dirty only when something changes.
      /// </summary>
      protected void UpdateBacking() {
         Type handlesbacking;
         Boolean neednewfile = false;
         if (radFileNew.Checked || radFileExisting.Checked) {
            handlesbacking = typeof(Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo);
            neednewfile = radFileNew.Checked;
         } else if (radClient.Checked) {
            handlesbacking = typeof(Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo);
         } else {
            VpxDebug.Assert(radHost.Checked);
            handlesbacking = typeof(Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo);
         }
         // The create operation changes only on a transition. Going from new to existing file
         // clears it, and going the other way sets it.
         Boolean hadnewfile = (mCE.FileOperationOf(mToken) == Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.create);
         if (hadnewfile && !neednewfile) {
            mCE.MarkDirty(mToken);
            mCE.MarkFileOperation(mToken, null);
         } else if (neednewfile && !hadnewfile) {
            mCE.MarkDirty(mToken);
            mCE.MarkFileOperation(mToken, Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.create);
         }
         // Exact type comparison; the new backing is empty, so a host-device backing is given the
         // first host floppy name to start with.
         if (handlesbacking != (mDevice.Backing).GetType()) {
            mCE.MarkDirty(mToken);
            Vmomi.Vm.Device.VirtualDevice.BackingInfo backing = (Vmomi.Vm.Device.VirtualDevice.BackingInfo)ConfigHelpers.NewInstanceOf(handlesbacking);
            mDevice.Backing = backing;
            if (backing is Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo) {
               VpxDebug.Assert(mCE.Target.Floppy.Count > 0, "Managed to select a new host device backing when no host devices exist");
               if (mCE.Target.Floppy.Count > 0) {
                  Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo devbacking = (backing as Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo);
                  devbacking.DeviceName = mCE.Target.Floppy[0].Name;
               }
            }
         }
         if (radHost.Checked) {
            Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo devbacking = (Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo)mDevice.Backing;
            // While radHost is disabled, the list text is not written to the backing.
            if (radHost.Enabled && devbacking.DeviceName != cmbDevice.Text) {
               devbacking.DeviceName = cmbDevice.Text;
               mCE.MarkDirty(mToken);
               mCE.UpdateSummary(mToken);
            }
            return;
         }
         // A remote backing carries no field set from this page, so only the summary is refreshed.
         if (radClient.Checked) {
            mCE.UpdateSummary(mToken);
            return;
         }
         // The trimmed path from whichever file box is active replaces FileName only when it
         // differs.
         Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo imgbacking = (Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo)mDevice.Backing;
         string path;
         if (radFileNew.Checked) {
            path = txtPathNew.Text.Trim();
         } else {
            VpxDebug.Assert(radFileExisting.Checked);
            path = txtPathExisting.Text.Trim();
         }
         if (path != imgbacking.FileName) {
            imgbacking.FileName = path;
            mCE.MarkDirty(mToken);
         }
         mCE.UpdateSummary(mToken);
      }

      /// <summary>
      /// True while the datastore existence check runs; Deactivate refuses meanwhile, so a
      /// re-entrant call cannot leave the page mid-search.
      /// </summary>
      private bool mDataStoreSearchCallInOperation;
      /// <summary>
      /// Returning false keeps the user on this page; each refusal below first shows an error
      /// dialog.
      /// </summary>
      public override bool Deactivate() {
         if (mDataStoreSearchCallInOperation) {
            return false;
         }
         if (radFileNew.Checked) {
            // A device marked removed skips the name check, since its file will not be created.
            if (mCE.DeviceOperation(mToken) != DeviceOp.Removed) {
               string fname = txtPathNew.Text.Trim();
               if (fname == string.Empty) {
                  Dialogs.ShowError(Resource.GetString("VMConfig.HPFloppy.NewFloppyImageFile"), Resource.GetString("VMConfig.HPFloppy.NewFloppyImage"));
                  return false;
               }
               // Adds ".flp" if the name lacks that extension before storing it.
               fname = ConfigHelpers.EnsureHasExtension(fname, ".flp");
               Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo backing = (Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo)mDevice.Backing;
               backing.FileName = fname;
            }
            mCE.UpdateSummary(mToken);
         } else if ( radFileExisting.Checked ) {
            string fname = txtPathExisting.Text.Trim();
            if (fname == string.Empty) {
               Dialogs.ShowError(Resource.GetString("VMConfig.HPFloppy.FloppyImageFile"), Resource.GetString("VMConfig.HPFloppy.FloppyImage"));
               return false;
            }
            // The datastore is searched only when the device has a pending operation; an unchanged
            // device keeps its file without a check.
            if (mCE.DeviceOperation(mToken) != DeviceOp.Nop) {
               Boolean status = false;
               try {
                  this.Cursor = Cursors.WaitCursor;
                  mDataStoreSearchCallInOperation = true;
                  DatastoreBrowserUserInterface ui = mCE.mDatastoreBrowserUI;
                  status = ui.CheckFileExists(fname);
               } catch (Exception e) {
                  this.Cursor = Cursors.Default;
                  Dialogs.ShowException(e);                  
               }finally {
                  this.Cursor = Cursors.Default;
                  mDataStoreSearchCallInOperation = false;                  
               }
               if (!status) {
                  Dialogs.ShowError(Resource.GetString("VMConfig.HPFloppy.InvalidFloppyImageFile"), Resource.GetString("VMConfig.HPFloppy.FloppyImage"));
                  return false;
               }
            }
            Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo backing = (Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo)mDevice.Backing;
            backing.FileName = fname;
            mCE.UpdateSummary(mToken);
         } else if (radHost.Checked) {
            // The separator inserted by Activate is not a device and cannot be kept.
            if (cmbDevice.SelectedItem.ToString() == mSeparator) {
               Dialogs.ShowError(Resource.GetString("CfgEdit.HPFloppy.NotSeparator"), Resource.GetString("CfgEdit.HPFloppy.UseHostDevice"));
               return false;
            }
         }

         // The base result decides; StartConnected is cleared only when the base accepted the
         // page.
         Boolean ok = base.Deactivate();
         // If 'Connect at Power On' remains checked, the user will
         // continually be asked to disconnect when they start the VM.
         if (ok && radClient.Checked) {
            mDevice.Connectable.StartConnected = false;
         }
         return ok;
      }

      #region Windows Forms Designer generated code
      /// <summary>
      /// Frees the designer container's components before the base disposal.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. radClient starts checked, both radio pairs share the OnTypeChanged and
      /// OnLocationClicked handlers, and both path boxes use OnTextChanged.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPFloppy));
         this.mConnGroup = new System.Windows.Forms.GroupBox();
         this.mLblClientText = new System.Windows.Forms.Label();
         this.btnBrowseNew = new System.Windows.Forms.Button();
         this.txtPathNew = new System.Windows.Forms.TextBox();
         this.radFileNew = new System.Windows.Forms.RadioButton();
         this.cmbDevice = new System.Windows.Forms.ComboBox();
         this.btnBrowseExisting = new System.Windows.Forms.Button();
         this.txtPathExisting = new System.Windows.Forms.TextBox();
         this.radFileExisting = new System.Windows.Forms.RadioButton();
         this.radClient = new System.Windows.Forms.RadioButton();
         this.radHost = new System.Windows.Forms.RadioButton();
         this.mGrpConnectable.SuspendLayout();
         this.mConnGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGrpConnectable
         // 
         resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
         // 
         // mChkStartConnected
         // 
         resources.ApplyResources(this.mChkStartConnected, "mChkStartConnected");
         // 
         // mChkConnected
         // 
         resources.ApplyResources(this.mChkConnected, "mChkConnected");
         // 
         // mConnGroup
         // 
         this.mConnGroup.Controls.Add(this.mLblClientText);
         this.mConnGroup.Controls.Add(this.btnBrowseNew);
         this.mConnGroup.Controls.Add(this.txtPathNew);
         this.mConnGroup.Controls.Add(this.radFileNew);
         this.mConnGroup.Controls.Add(this.cmbDevice);
         this.mConnGroup.Controls.Add(this.btnBrowseExisting);
         this.mConnGroup.Controls.Add(this.txtPathExisting);
         this.mConnGroup.Controls.Add(this.radFileExisting);
         this.mConnGroup.Controls.Add(this.radClient);
         this.mConnGroup.Controls.Add(this.radHost);
         resources.ApplyResources(this.mConnGroup, "mConnGroup");
         this.mConnGroup.Name = "mConnGroup";
         this.mConnGroup.TabStop = false;
         // 
         // mLblClientText
         // 
         resources.ApplyResources(this.mLblClientText, "mLblClientText");
         this.mLblClientText.Name = "mLblClientText";
         // 
         // btnBrowseNew
         // 
         resources.ApplyResources(this.btnBrowseNew, "btnBrowseNew");
         this.btnBrowseNew.Name = "btnBrowseNew";
         this.btnBrowseNew.Click += new System.EventHandler(this.OnBrowseNew);
         // 
         // txtPathNew
         // 
         resources.ApplyResources(this.txtPathNew, "txtPathNew");
         this.txtPathNew.Name = "txtPathNew";
         this.txtPathNew.TextChanged += new System.EventHandler(this.OnTextChanged);
         // 
         // radFileNew
         // 
         resources.ApplyResources(this.radFileNew, "radFileNew");
         this.radFileNew.Name = "radFileNew";
         this.radFileNew.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
         // 
         // cmbDevice
         // 
         this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbDevice, "cmbDevice");
         this.cmbDevice.Items.AddRange(new object[] {
            resources.GetString("cmbDevice.Items"),
            resources.GetString("cmbDevice.Items1"),
            resources.GetString("cmbDevice.Items2")});
         this.cmbDevice.Name = "cmbDevice";
         this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.OnDeviceSelected);
         this.cmbDevice.DropDown += new System.EventHandler(this.AdjustDropdownWidth);
         // 
         // btnBrowseExisting
         // 
         resources.ApplyResources(this.btnBrowseExisting, "btnBrowseExisting");
         this.btnBrowseExisting.Name = "btnBrowseExisting";
         this.btnBrowseExisting.Click += new System.EventHandler(this.OnBrowseExisting);
         // 
         // txtPathExisting
         // 
         resources.ApplyResources(this.txtPathExisting, "txtPathExisting");
         this.txtPathExisting.Name = "txtPathExisting";
         this.txtPathExisting.TextChanged += new System.EventHandler(this.OnTextChanged);
         // 
         // radFileExisting
         // 
         resources.ApplyResources(this.radFileExisting, "radFileExisting");
         this.radFileExisting.Name = "radFileExisting";
         this.radFileExisting.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
         // 
         // radClient
         // 
         this.radClient.Checked = true;
         resources.ApplyResources(this.radClient, "radClient");
         this.radClient.Name = "radClient";
         this.radClient.TabStop = true;
         this.radClient.CheckedChanged += new System.EventHandler(this.OnLocationClicked);
         // 
         // radHost
         // 
         resources.ApplyResources(this.radHost, "radHost");
         this.radHost.Name = "radHost";
         this.radHost.CheckedChanged += new System.EventHandler(this.OnLocationClicked);
         // 
         // HPFloppy
         // 
         this.Controls.Add(this.mConnGroup);
         this.Name = "HPFloppy";
         this.Controls.SetChildIndex(this.mGrpConnectable, 0);
         this.Controls.SetChildIndex(this.mConnGroup, 0);
         this.mGrpConnectable.ResumeLayout(false);
         this.mConnGroup.ResumeLayout(false);
         this.mConnGroup.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers
      /// <summary>
      /// Each radio change fires twice, once for the button cleared and once for the one checked;
      /// UpdateBacking marks the editor dirty only on real changes, so the repeat is harmless.
      /// </summary>
      private void OnTypeChanged(object sender, System.EventArgs e) {
         if (mIsActivated) {
            UpdateBacking();
            EnableItems();
         }
      }

      private void OnLocationClicked(object sender, System.EventArgs e) {
         if (mIsActivated) {
            UpdateBacking();
            EnableItems();
         }
      }

      /// <summary>
      /// Selecting a host device writes its name through UpdateBacking when the host radio is
      /// active.
      /// </summary>
      private void OnDeviceSelected(object sender, System.EventArgs e) {
         if (mIsActivated) {
            UpdateBacking();
            EnableItems();
         }
      }

      /// <summary>
      /// Typing only marks the page dirty; the text reaches the backing later through UpdateBacking
      /// or Deactivate.
      /// </summary>
      private void OnTextChanged(object sender, System.EventArgs e) {
         if (mIsActivated) {
            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// The box changes only when the browser returns true, and setting Text marks the page dirty
      /// through OnTextChanged.
      /// </summary>
      private void OnBrowseExisting(object sender, System.EventArgs e) {
         string fname = string.Empty;
         if (mCE.mDatastoreBrowserUI.BrowseForFloppyImage(txtPathExisting.Text, out fname) == true) {
            txtPathExisting.Text = fname;
         }
      }

      /// <summary>
      /// Same as OnBrowseExisting, but the browser picks a name for an image file that will be
      /// created.
      /// </summary>
      private void OnBrowseNew(object sender, System.EventArgs e) {
         string fname = string.Empty;
         if (mCE.mDatastoreBrowserUI.BrowseNewFloppyImage(txtPathNew.Text, out fname) == true) {
            txtPathNew.Text = fname;
         }         
      }
      #endregion
   }
}
