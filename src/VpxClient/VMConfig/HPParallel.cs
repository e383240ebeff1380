/*
 * An editor panel for a VM's parallel port that lets the port write to an output file or use a
 * physical host device. ScanOptions caches the parallel port option and its file and device
 * backing options from the editor's hardware options. CheckDeviceStatus and Activate then read
 * those cached fields, so ScanOptions has to run first. Activate fills the UI from the device's
 * current backing. A radio change swaps in a new backing object through UpdateBacking. Deactivate
 * validates the entered name and writes it into that backing. mIsActivated keeps the event
 * handlers from touching the editor while Activate is resetting controls.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxDebug = VpxClient.VpxDebug;
using Resource = VpxClient.Common.Localization.Resource;

using VpxClientCommon.Util;

#endregion

namespace VpxClient.VMConfig {
   /// <summary>
	///  Device settings panel that enables the user to add/configure/remove a Parallel
	///  hardware device.   
	/// </summary>
	public class HPParallel : HPRemovableDevice {
		private System.Windows.Forms.RadioButton mUsePhyDr;
		private System.Windows.Forms.Button mBrowseBtn;
		private System.Windows.Forms.ComboBox mDeviceCombo;
		private System.Windows.Forms.GroupBox mConnGroup;
		private System.Windows.Forms.RadioButton mOutfile;
		private System.Windows.Forms.TextBox mOutLoc;
		private System.ComponentModel.IContainer components = null;

		// Members derived from VMODL option objects
		private Vmomi.Vm.Device.VirtualParallelPortOption mOption;
		private Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption mOptDev;
		private Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption mOptFile;


		// DLL interface
		public static bool HandlesDevice( Vmomi.Vm.Device.VirtualDevice dev ) {
			// The `is` test also gives false for a null device.
			return dev is Vmomi.Vm.Device.VirtualParallelPort;
		}

		#region constructors
		public HPParallel() {
			InitializeComponent();
		}

		public HPParallel( ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device ) :
			base(ce, device) {
			InitializeComponent();

			mHelpID = "IDH_CFG_PARALLEL";
		}

		#endregion

		#region virtual methods from base class
		public override void ScanOptions() {
			// Reset to defaults
			mOption = null;
			mOptFile = null;
			mOptDev = null;

			// Scan the environment to determine what features are supported
			foreach( Vmomi.Vm.Device.VirtualDeviceOption genOption in mCE.Options.HardwareOptions.VirtualDeviceOption ) {
				if( genOption is Vmomi.Vm.Device.VirtualParallelPortOption ) {
					mOption = (Vmomi.Vm.Device.VirtualParallelPortOption) genOption;
					// If several parallel port options or backing options match, the last one in
					// the list wins.
					foreach( Vmomi.Vm.Device.VirtualDeviceOption.BackingOption bo in genOption.BackingOption_ ) {
						if( bo is Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption ) {
							mOptFile = (Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption)bo;
						} else if( bo is Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption ) {
							mOptDev = (Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption)bo;
						}
					}
				}
			}

			if( mOption == null ) {
				QuabeVia.Utils.Log.Trace( "Parallel: No Option found" );
			}

			base.ScanOptions();
		}

		public override void CheckDeviceStatus() {
			// Make sure Option is present
			if( mOption == null ) {
				mStatus = DeviceStatus.UnsupportedDevice;
				return;
			}

			// A null backing fails both type tests and falls into the unrecognized branch.
			Vmomi.Vm.Device.VirtualDevice.BackingInfo bi = mDevice.Backing;

			if (bi is Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo) {
				if (mOptFile == null) {
               QuabeVia.Utils.Log.Trace("Parallel: VM has file backing but environment doesn't support it.");
					mStatus = DeviceStatus.UnsupportedBacking;
					return;
				}
			} else if (bi is Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo) {
				if( mOptDev == null ) {
               QuabeVia.Utils.Log.Trace("Parallel: VM has device backing but environment doesn't support it.");
					mStatus = DeviceStatus.UnsupportedBacking;
					return;
				}
			} else {
				QuabeVia.Utils.Log.Trace( "Parallel: VM has unrecognized backing." );
				mStatus = DeviceStatus.UnsupportedBacking;
				return;
			}

			// The base status check runs only when the backing type is one the environment
			// supports.
			base.CheckDeviceStatus();
		}

		// Exposed methods from IHardware

		public override string NewDeviceName() {
			return Resource.GetString("CfgEdit.HPParallel.NewLabel");
		}

		public override void Activate(object token) {
			base.Activate( token );

			mIsActivated = false;	// Don't update CE while resetting UI

			// The current backing is not changed here. Setting Checked below raises
			// CheckedChanged, which runs AbleItems but skips UpdateBacking because mIsActivated is
			// false.
			Align(mConnGroup);

			if( mOptFile == null )
				mOutfile.Enabled = false;

			if( mOptDev == null )
				mUsePhyDr.Enabled = false;

			// The physical device choice is disabled when the target lists no parallel ports.
			mDeviceCombo.Items.Clear();
			foreach( Vmomi.Vm.ParallelInfo ct in mCE.Target.Parallel ) {
				mDeviceCombo.Items.Add( ct.Name );
			}

			if( mDeviceCombo.Items.Count > 0 ) {
				mDeviceCombo.SelectedIndex = 0;
			} else {
				mUsePhyDr.Enabled = false;
			}

			if( mDevice.Backing is Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo ) {
				Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo bi 
					= mDevice.Backing as Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo;

				mUsePhyDr.Checked = true;
				mDeviceCombo.Text = bi.DeviceName;
			} else if (mDevice.Backing is Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo) {
				mOutfile.Checked = true;
				Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo bi = mDevice.Backing as Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo;
				mOutLoc.Text = bi.FileName;
			}

			mIsActivated = true;
		}

		/// <summary>
		/// Despite the variable names, bfileCurrently is true for device backing and bfileDesired
		/// follows the physical device radio. A new backing is created only when the chosen type
		/// differs from the current one. For example, a device-backed port switched to output file
		/// gets a FileBackingInfo holding the trimmed mOutLoc text. Because the swap happens only
		/// on a type change, the method can run twice per switch, once for each radio's
		/// CheckedChanged, and still replace the backing once.
		/// </summary>
		protected void UpdateBacking() {
			bool bfileCurrently = mDevice.Backing is Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo;
			bool bfileDesired = mUsePhyDr.Checked;

			if( bfileDesired && !bfileCurrently ) {
				Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo dbi = Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo.NewInstance();
				dbi.DeviceName = mDeviceCombo.Text.Trim();
				mDevice.Backing = dbi;
				mCE.MarkDirty( mToken );
				mCE.UpdateSummary( mToken );
			} else if( bfileCurrently && !bfileDesired ) {
				Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo fbi = Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo.NewInstance();
				fbi.FileName = mOutLoc.Text.Trim();
				mDevice.Backing = fbi;
				mCE.MarkDirty( mToken );
				mCE.UpdateSummary( mToken );
			}
		}

		/// <summary>
		/// A blank or whitespace-only file name shows an error and returns false so the panel stays
		/// open. The casts rely on UpdateBacking having already put in a backing of the type that
		/// matches the checked radio.
		/// </summary>
		public override bool Deactivate() {
			if( mOutfile.Checked ) {
				string fileName = mOutLoc.Text.Trim();
				if( fileName == string.Empty ) {
               Dialogs.ShowError(
						Resource.GetString("VMConfig.HPParallel.NameOfTheOutputFile")
						,
						Resource.GetString("VMConfig.HPParallel.UseOutputFile")
							      );
					return false;
				}
				Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo fbi = (Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo) mDevice.Backing;
				fbi.FileName = fileName;
				mCE.UpdateSummary( mToken );
			} else if( mUsePhyDr.Checked ) {
				// The device name is stored without any empty check.
				string name = mDeviceCombo.Text.Trim();
   
				Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo dbi 
					= mDevice.Backing as Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo;
				VpxDebug.Assert(dbi != null);

				dbi.DeviceName = name;
				mCE.UpdateSummary( mToken );
			}

			return base.Deactivate();
		}
		#endregion

		#region internal methods
		protected void AbleItems() {
			bool bPhysicalDevice = mUsePhyDr.Checked;
			// Browsing is possible only in file mode and only when the user may browse datastores.
			mBrowseBtn.Enabled = !bPhysicalDevice && mCE.Privileges.BrowseDatastores;
			mOutLoc.Enabled = !bPhysicalDevice;
			mDeviceCombo.Enabled = bPhysicalDevice;
		}

		#endregion

		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPParallel));
			this.mConnGroup = new System.Windows.Forms.GroupBox();
			this.mOutfile = new System.Windows.Forms.RadioButton();
			this.mDeviceCombo = new System.Windows.Forms.ComboBox();
			this.mBrowseBtn = new System.Windows.Forms.Button();
			this.mOutLoc = new System.Windows.Forms.TextBox();
			this.mUsePhyDr = new System.Windows.Forms.RadioButton();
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
			this.mConnGroup.Controls.Add(this.mOutfile);
			this.mConnGroup.Controls.Add(this.mDeviceCombo);
			this.mConnGroup.Controls.Add(this.mBrowseBtn);
			this.mConnGroup.Controls.Add(this.mOutLoc);
			this.mConnGroup.Controls.Add(this.mUsePhyDr);
			resources.ApplyResources(this.mConnGroup, "mConnGroup");
			this.mConnGroup.Name = "mConnGroup";
			this.mConnGroup.TabStop = false;
			// 
			// mOutfile
			// 
			resources.ApplyResources(this.mOutfile, "mOutfile");
			this.mOutfile.Name = "mOutfile";
			this.mOutfile.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// mDeviceCombo
			// 
			this.mDeviceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.mDeviceCombo, "mDeviceCombo");
			this.mDeviceCombo.Name = "mDeviceCombo";
			this.mDeviceCombo.SelectedIndexChanged += new System.EventHandler(this.OnTextTouched);
			this.mDeviceCombo.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// mBrowseBtn
			// 
			resources.ApplyResources(this.mBrowseBtn, "mBrowseBtn");
			this.mBrowseBtn.Name = "mBrowseBtn";
			this.mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
			// 
			// mOutLoc
			// 
			resources.ApplyResources(this.mOutLoc, "mOutLoc");
			this.mOutLoc.Name = "mOutLoc";
			this.mOutLoc.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// mUsePhyDr
			// 
			this.mUsePhyDr.Checked = true;
			resources.ApplyResources(this.mUsePhyDr, "mUsePhyDr");
			this.mUsePhyDr.Name = "mUsePhyDr";
			this.mUsePhyDr.TabStop = true;
			this.mUsePhyDr.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// $this
			// 
			this.Controls.Add(this.mConnGroup);
			resources.ApplyResources(this, "$this");
			this.Name = "HPParallel";
			this.Controls.SetChildIndex(this.mGrpConnectable, 0);
			this.Controls.SetChildIndex(this.mConnGroup, 0);
			this.mGrpConnectable.ResumeLayout(false);
			this.mConnGroup.ResumeLayout(false);
			this.mConnGroup.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void mBrowseBtn_Click(object sender, EventArgs e) {
			string selectedName = string.Empty;

			// The browser starts at the current path, and the text box is changed only when the
			// browse succeeds. That change raises TextChanged and marks the editor dirty.
			bool ok = mCE.mDatastoreBrowserUI.BrowseForExistingOrNewFile(mOutLoc.Text, out selectedName);

			if( ok ) {
				mOutLoc.Text = selectedName;
			}
		}

		private void OnTypeChanged(object sender, EventArgs e) {
			AbleItems();
			if (mIsActivated) {
				UpdateBacking();
			}
		}

		/// <summary>
		/// Edits only mark the editor dirty. The text is copied into the backing later, in
		/// Deactivate.
		/// </summary>
		private void OnTextTouched(object sender, EventArgs e) {
			if( mIsActivated ) {
				mCE.MarkDirty( mToken );
			}
		}
	}
}
