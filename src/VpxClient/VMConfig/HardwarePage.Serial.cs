/*
 * Edits one virtual serial port's backing, which can be a host device, an output file, a named
 * pipe or a network URI. ScanOptions reads the environment's serial-port option into the
 * backing-option fields and checks pipe endpoints and network directions. CheckDeviceStatus and
 * Activate then rely on those fields. Activate loads the controls from mDevice.Backing while
 * mIsActivated is false, so the change handlers ignore that setup. After that, the handlers call
 * UpdateBacking and the Update methods, which replace or edit the backing and mark the editor
 * dirty. Deactivate validates the typed text, copies it into the backing and returns false to keep
 * the page open on bad input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Vim = Vmomi;
using Vm = Vmomi.Vm;
using Vpx = Vmomi;

using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common;
using VpxClientCommon.Util;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
	/// <summary>
	/// The members mCE, mDevice, mToken, mStatus, mOptionsStatus and mIsActivated are inherited,
	/// not declared here.
	/// </summary>
	public class HPSerial : HPRemovableDevice
	{
		////// SERIAL DEVICE backing types
		private Vm.Device.VirtualSerialPortOption mOption;
		/// <summary>
		/// Each of these stays null when the environment offers no backing of that kind. A null
		/// disables the matching radio in Activate and makes CheckDeviceStatus report
		/// UnsupportedBacking for a device already using that kind.
		/// </summary>
		private Vm.Device.VirtualSerialPortOption.DeviceBackingOption mOptDev;
		private Vm.Device.VirtualSerialPortOption.FileBackingOption mOptFile;
		private Vm.Device.VirtualSerialPortOption.PipeBackingOption mOptPipe;
		private Vm.Device.VirtualSerialPortOption.URIBackingOption mOptNet;
		/// <summary>
		/// This is the direction pre-selected for network backing. It comes from the option's
		/// DefaultIndex, or else client if client is supported, or else server.
		/// </summary>
		private string mDefaultDirection = String.Empty;
		/// <summary>
		/// These are set when the URI option's direction choices include the client or server key.
		/// They gate the direction radios and Deactivate's direction check.
		/// </summary>
		private bool mClientSupported;
		private bool mServerSupported;

		// string-ified enumeration values
		private static String sClient
		  = ConfigHelpers.StringifyEnum(Vm.Device.VirtualSerialPortOption.EndPoint.client);
		/// <summary>
		/// Together with sClient, these keys are matched exactly against ChoiceInfo keys in
		/// ScanOptions. They are also written into Endpoint and Direction, while Activate compares
		/// stored values ignoring case.
		/// </summary>
		private static String sServer
		  = ConfigHelpers.StringifyEnum(Vm.Device.VirtualSerialPortOption.EndPoint.server);
		private static String sServerDirection
		  = ConfigHelpers.StringifyEnum(Vm.Device.VirtualDeviceOption.URIBackingOption.Direction.server);
		private static String sClientDirection
		  = ConfigHelpers.StringifyEnum(Vm.Device.VirtualDeviceOption.URIBackingOption.Direction.client);

		/// <summary>
		/// Each value is used directly as cmbNearEnd.SelectedIndex, so Client must stay 0 and
		/// Server 1 to match the designer's item order.
		/// </summary>
		private enum NearValues
		{
			Client,
			Server
		};

		/// <summary>
		/// This is the cmbFarEnd item order: Process maps to NoRxLoss true and VM to NoRxLoss
		/// false.
		/// </summary>
		private enum FarValues
		{
			VM,
			Process
		};

		/// <summary>
		/// Any VirtualSerialPort is accepted whatever its backing; unsupported backings are flagged
		/// later by CheckDeviceStatus.
		/// </summary>
		public static bool HandlesDevice(Vm.Device.VirtualDevice dev)
		{
			return dev is Vm.Device.VirtualSerialPort;
		}

		public HPSerial()
		{
			// required by WinForms designer
			InitializeComponent();
		}

		public HPSerial(ConfigEditor ce, Vm.Device.VirtualDevice device)
			: base(ce, device)
		{
			// required by WinForms designer
			InitializeComponent();

			toolTipIOMode.SetToolTip(chkYield, Localization.Resource.GetString("CfgEdit.HPSerial.IOModeTooltip"));

			mHelpID = "IDH_CFG_SERIAL";

		} //ctor


		/// <summary>
		/// Clearing all five references first makes a rescan reflect only the current options. If
		/// several serial-port options exist, the last one sets mOption, and each backing field
		/// keeps the last match seen across all of them.
		/// </summary>
		public override void ScanOptions()
		{
			// reset the option reference and device-specific backing option references
			mOption = null;
			mOptFile = null;
			mOptDev = null;
			mOptPipe = null;
			mOptNet = null;

			foreach (Vm.Device.VirtualDeviceOption option in mCE.Options.HardwareOptions.VirtualDeviceOption)
			{
				if (option is Vm.Device.VirtualSerialPortOption)
				{
					// store the option reference
					mOption = (Vm.Device.VirtualSerialPortOption)option;

					foreach (Vm.Device.VirtualDeviceOption.BackingOption backing in option.BackingOption_)
					{
						if (backing is Vm.Device.VirtualSerialPortOption.FileBackingOption)
							mOptFile = backing as Vm.Device.VirtualSerialPortOption.FileBackingOption;

						else if (backing is Vm.Device.VirtualSerialPortOption.DeviceBackingOption)
							mOptDev = backing as Vm.Device.VirtualSerialPortOption.DeviceBackingOption;

						else if (backing is Vm.Device.VirtualSerialPortOption.PipeBackingOption)
							mOptPipe = backing as Vm.Device.VirtualSerialPortOption.PipeBackingOption;

						else if (backing is Vm.Device.VirtualSerialPortOption.URIBackingOption)
							mOptNet = backing as Vm.Device.VirtualSerialPortOption.URIBackingOption;
					}
				}
			}

			if (mOption == null)
				Log.Trace("HPSerial: No Option found");
			else
			{
				// Pipe backing needs both the client and server endpoint keys, since cmbNearEnd
				// offers both. If either is missing, the status becomes Invalid and the method
				// returns without calling base.ScanOptions.
				if (mOptPipe != null)
				{
					bool supportsClient = false, supportsServer = false;

					foreach (Vmomi.ElementDescription desc in mOptPipe.Endpoint.ChoiceInfo)
					{
						string key = desc.Key;

						if (key == sClient)
							supportsClient = true;

						else if (key == sServer)
							supportsServer = true;
					}

					if (!supportsClient || !supportsServer)
					{
						Log.Trace("Serial: Pipe option missing one or both expected endpoint types");

						mOptionsStatus = HardwarePage.OptionsStatus.Invalid;
						return;
					}
				}

				// Network backing is accepted when at least one direction is listed; the two flags
				// decide which direction radios are usable.
				if (mOptNet != null)
				{
					foreach (Vmomi.ElementDescription desc in mOptNet.Directions.ChoiceInfo)
					{
						string key = desc.Key;

						if (key == sClientDirection)
							mClientSupported = true;

						else if (key == sServerDirection)
							mServerSupported = true;
					}

					// For choices [client, server], DefaultIndex 1 gives the server key. With no
					// DefaultIndex and client listed, client is chosen; with only server listed,
					// server is chosen.
					if (mOptNet.Directions.DefaultIndex != null)
					{
						mDefaultDirection = mOptNet.Directions.ChoiceInfo[mOptNet.Directions.DefaultIndex.Value].Key;
					}
					else if (mClientSupported)
					{
						mDefaultDirection = sClientDirection;
					}
					else
					{
						mDefaultDirection = sServerDirection;
					}

					// Returning here skips base.ScanOptions, so mOptionsStatus stays Invalid and
					// CheckDeviceStatus reports InvalidOptions.
					if (!mClientSupported && !mServerSupported)
					{
						Log.Trace("Serial: Network option missing at least one of the expected connection directions");

						mOptionsStatus = HardwarePage.OptionsStatus.Invalid;
						return;
					}
				}
			}

			// This is reached when every present pipe or URI option passed its check, and also
			// when no serial-port option was found.
			base.ScanOptions();
		}


		// update device displayed status depending on options found
		public override void CheckDeviceStatus()
		{
			// Checks run in priority order: invalid options first, then a backing the environment
			// doesn't offer, then an unknown backing type. The base decides only if all pass; for
			// example, PipeBackingInfo with mOptPipe null gives UnsupportedBacking.
			if (mOptionsStatus == HardwarePage.OptionsStatus.Invalid)
				mStatus = HardwarePage.DeviceStatus.InvalidOptions;

			else if (mDevice.Backing is Vm.Device.VirtualSerialPort.FileBackingInfo
			  && mOptFile == null)
			{
				Log.Trace("HPSerial: VM has file backing but environment doesn't support it.");
				mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
			}

			else if (mDevice.Backing is Vm.Device.VirtualSerialPort.DeviceBackingInfo
			  && mOptDev == null)
			{
				Log.Trace("HPSerial: VM has device backing but environment doesn't support it.");
				mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
			}

			else if (mDevice.Backing is Vm.Device.VirtualSerialPort.PipeBackingInfo
			  && mOptPipe == null)
			{
				Log.Trace("HPSerial: VM has pipe backing but environment doesn't support it.");
				mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
			}

			else if (mDevice.Backing is Vm.Device.VirtualSerialPort.URIBackingInfo
			  && mOptNet == null)
			{
				Log.Trace("HPSerial: VM has network backing but environment doesn't support it.");
				mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
			}

			else if (!(mDevice.Backing is Vm.Device.VirtualSerialPort.FileBackingInfo
			  || mDevice.Backing is Vm.Device.VirtualSerialPort.DeviceBackingInfo
			  || mDevice.Backing is Vm.Device.VirtualSerialPort.PipeBackingInfo
			  || mDevice.Backing is Vm.Device.VirtualSerialPort.URIBackingInfo))
			{
				// A null Backing also lands here, because every is-test above is false for null.
				Log.Trace("HPSerial: unrecognized backing.");
				mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
			}

			else
				base.CheckDeviceStatus();
		}


		public override string NewDeviceName()
		{
			return (Localization.Resource.GetString("CfgEdit.HPSerial.NewLabel"));
		}


		/// <summary>
		/// mIsActivated is forced false after base.Activate, so setting Checked, SelectedIndex and
		/// Text below fires events the handlers ignore. It turns true only at the end.
		/// </summary>
		public override void Activate(object token)
		{
			base.Activate(token);
			mIsActivated = false;

			Align(grpConn);

			// Disabling only stops the user choosing a backing; the branches below can still check
			// one of these radios for a device that already uses it.
			if (mOptFile == null)
				radFile.Enabled = false;

			if (mOptDev == null)
				radDevice.Enabled = false;

			if (mOptPipe == null)
				radPipe.Enabled = false;

			// The default direction applies only when neither direction radio is checked, so a
			// choice from an earlier activation is kept. The URI branch below overrides it for a
			// network-backed device.
			if (mOptNet == null)
				radNetwork.Enabled = false;

			else if (!mRadioButtonServer.Checked && !mRadioButtonClient.Checked)
			{
				// setup the default connection direction
				if (mDefaultDirection == sClientDirection)
				{
					mRadioButtonClient.Checked = true;
				}
				else
				{
					mRadioButtonServer.Checked = true;
				}
			}

			// set the Pipe endpoint drop-downs
			cmbNearEnd.SelectedIndex = (int)NearValues.Client;
			// These are starting values only; the pipe branch below replaces them from the
			// device's PipeBackingInfo.
			cmbFarEnd.SelectedIndex = (int)FarValues.VM;

			// Add possible device names
			cmbDevice.Items.Clear();
			// The list of host serial ports is rebuilt on every activation. If the target has
			// none, device backing can't be chosen.
			foreach (Vm.SerialInfo host in mCE.Target.Serial)
			{
				cmbDevice.Items.Add(host.Name);
			}

			if (cmbDevice.Items.Count > 0)
				cmbDevice.SelectedIndex = 0;
			
			else
				// no host device support
				radDevice.Enabled = false;

			// The I/O mode group is hidden when yield-on-poll isn't supported, but Deactivate
			// still writes chkYield back to the device.
			if (mOption.YieldOnPoll == null || !mOption.YieldOnPoll.Supported)
				grpIoMode.Hide();

			// setup supported connection directions
			mRadioButtonServer.Enabled = mServerSupported;
			mRadioButtonClient.Enabled = mClientSupported;

			// This direct cast holds because HandlesDevice admits only VirtualSerialPort.
			Vmomi.Vm.Device.VirtualSerialPort vsp = (Vmomi.Vm.Device.VirtualSerialPort)mDevice;

			// check the yield-on-poll check-box
			chkYield.Checked = vsp.YieldOnPoll;

			// check the backing type and fill-in the associated values
			if (mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo)
			{
				radDevice.Checked = true;

				Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo dbi
				  = mDevice.Backing as Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo;

				cmbDevice.Text = dbi.DeviceName;
			}

			else if (mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo)
			{
				radFile.Checked = true;

				Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo fbi
				  = mDevice.Backing as Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo;

				txtFile.Text = fbi.FileName;
			}

			else if (mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo)
			{
				radPipe.Checked = true;

				Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo pbi
				  = mDevice.Backing as Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo;

				txtPipeName.Text = pbi.PipeName;

				// Any endpoint that doesn't match client, ignoring case, is shown as server, and a
				// debug assertion checks that it really is server.
				if (String.Compare(pbi.Endpoint, sClient, true) == 0)
				{
					cmbNearEnd.SelectedIndex = (int)NearValues.Client;
				}
				else
				{
					VpxDebug.Assert(0 == String.Compare(pbi.Endpoint, sServer, true));
					cmbNearEnd.SelectedIndex = (int)NearValues.Server;
				}

				// NoRxLoss is nullable: only an explicit true selects Process, while false and
				// null both select VM.
				if (pbi.NoRxLoss == true)
				{
					// true value means favor VM far-end
					cmbFarEnd.SelectedIndex = (int)FarValues.Process;
				}
				else
				{
					// false value means don't favor VM far-end
					cmbFarEnd.SelectedIndex = (int)FarValues.VM;
				}
			}

			else if (mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo)
			{
				radNetwork.Checked = true;

				Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo uribi
				  = mDevice.Backing as Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo;

				txtPortURI.Text = uribi.ServiceURI;

				// A stored direction the environment doesn't list is still checked, and an error
				// tells the user. Deactivate then refuses to leave until a supported direction is
				// chosen.
				if (String.Compare(uribi.Direction, sServerDirection, true) == 0)
				{
					mRadioButtonServer.Checked = true;
					if (mServerSupported == false)
					{
						Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.UnsupportedDirection"),
						Localization.Resource.GetString("VMConfig.HPSerial.UseNetwork"));
					}
				}
				else
				{
					VpxDebug.Assert(0 == String.Compare(uribi.Direction, sClientDirection, true));
					mRadioButtonClient.Checked = true;
					if (mClientSupported == false)
					{
						Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.UnsupportedDirection"),
						Localization.Resource.GetString("VMConfig.HPSerial.UseNetwork"));
					}
				}

				// check to see if vSPC URI is present
				if (string.IsNullOrEmpty(uribi.ProxyURI) == true)
				{
					// A null or empty ProxyURI means no vSPC, and the checkbox mirrors that.
					chkUsevSPC.Checked = false;
					txtvSPCURI.Text = string.Empty;
				}
				else
				{
					chkUsevSPC.Checked = true;
					txtvSPCURI.Text = uribi.ProxyURI;
				}
			}

			// AbleControls runs before the flag turns true, so its changes cause no writes.
			AbleControls();
			mIsActivated = true;
		}

		/// <summary>
		/// Only the inputs of the checked backing are enabled. Browse also needs the
		/// datastore-browse privilege, and the vSPC box also needs chkUsevSPC checked; for example,
		/// with radPipe checked only the pipe name and both end drop-downs are enabled.
		/// </summary>
		protected void AbleControls()
		{
			bool onDevice = radDevice.Checked;
			bool onFile = radFile.Checked;
			bool onPipe = radPipe.Checked;
			bool onNetwork = radNetwork.Checked;

			cmbDevice.Enabled = onDevice;
			mBrowseBtn.Enabled = onFile && mCE.Privileges.BrowseDatastores;
			txtFile.Enabled = onFile;
			txtPipeName.Enabled = onPipe;
			cmbNearEnd.Enabled = onPipe;
			cmbFarEnd.Enabled = onPipe;

			mRadioButtonClient.Enabled = onNetwork;
			mRadioButtonServer.Enabled = onNetwork;
			txtPortURI.Enabled = onNetwork;
			chkUsevSPC.Enabled = onNetwork;
			txtvSPCURI.Enabled = onNetwork && chkUsevSPC.Checked;
		}


		/// <summary>
		/// The backing is replaced only when the checked radio differs from the current backing
		/// type, so re-selecting the same type keeps its values. Each new backing is seeded from
		/// the control text, and the matching Update method then fills the rest and marks the
		/// editor dirty.
		/// </summary>
		protected void UpdateBacking()
		{
			bool isDevice = mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.DeviceBackingInfo;
			bool isFile = mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.FileBackingInfo;
			bool isPipe = mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.PipeBackingInfo;
			bool isNetwork = mDevice.Backing is Vmomi.Vm.Device.VirtualSerialPort.URIBackingInfo;

			bool onDevice = radDevice.Checked;
			bool onFile = radFile.Checked;
			bool onPipe = radPipe.Checked;
			bool onNetwork = radNetwork.Checked;

			// Each test compares against the type captured before any replacement, and since the
			// radios are exclusive at most one branch runs.
			if (onDevice && !isDevice)
			{
				mDevice.Backing = Vm.Device.VirtualSerialPort.DeviceBackingInfo.NewInstance();
				UpdateDevice();
			}

			// The file branch only marks dirty; Deactivate stores the checked file name and
			// refreshes the summary.
			if (onFile && !isFile)
			{
				Vm.Device.VirtualSerialPort.FileBackingInfo fbi
				  = Vm.Device.VirtualSerialPort.FileBackingInfo.NewInstance();
				fbi.FileName = txtFile.Text.Trim();
				mDevice.Backing = fbi;

				mCE.MarkDirty(mToken);
			}

			if (onPipe && !isPipe)
			{
				Vm.Device.VirtualSerialPort.PipeBackingInfo pbi
				  = Vm.Device.VirtualSerialPort.PipeBackingInfo.NewInstance();
				pbi.PipeName = txtPipeName.Text.Trim();
				mDevice.Backing = pbi;

				UpdatePipe();
			}

			// ServiceURI and ProxyURI are set here; UpdateConnectionDirection then adds Direction
			// from the radios.
			if (onNetwork && !isNetwork)
			{
				Vm.Device.VirtualSerialPort.URIBackingInfo uribi
				= Vm.Device.VirtualSerialPort.URIBackingInfo.NewInstance();
				uribi.ServiceURI = txtPortURI.Text.Trim();
				if (chkUsevSPC.Checked == true)
				{
					uribi.ProxyURI = txtvSPCURI.Text.Trim();
				}
				else
				{
					uribi.ProxyURI = string.Empty;
				}

				mDevice.Backing = uribi;

				UpdateConnectionDirection();
			}
		}

		/// <summary>
		/// This expects mDevice.Backing to already be a DeviceBackingInfo, as UpdateBacking
		/// arranges before calling it.
		/// </summary>
		protected void UpdateDevice()
		{
			Vm.Device.VirtualSerialPort.DeviceBackingInfo dbi
			  = mDevice.Backing as Vm.Device.VirtualSerialPort.DeviceBackingInfo;

			dbi.DeviceName = cmbDevice.Text.Trim();

			mCE.MarkDirty(mToken);
			mCE.UpdateSummary(mToken);
		}

		/// <summary>
		/// This expects a PipeBackingInfo backing. Near index 0 writes the client key and otherwise
		/// server; far end VM writes NoRxLoss false and Process writes true, matching Activate's
		/// reading.
		/// </summary>
		protected void UpdatePipe()
		{
			Vm.Device.VirtualSerialPort.PipeBackingInfo pbi
			  = mDevice.Backing as Vm.Device.VirtualSerialPort.PipeBackingInfo;

			pbi.PipeName = txtPipeName.Text.Trim();

			if (cmbNearEnd.SelectedIndex == (int)NearValues.Client)
				pbi.Endpoint = sClient;

			else
			{
				VpxDebug.Assert(cmbNearEnd.SelectedIndex == (int)NearValues.Server);
				pbi.Endpoint = sServer;
			}

			if (cmbFarEnd.SelectedIndex == (int)FarValues.VM)
				pbi.NoRxLoss = false;

			else
			{
				VpxDebug.Assert(cmbFarEnd.SelectedIndex == (int)FarValues.Process);
				pbi.NoRxLoss = new Nullable<bool>(true);
			}

			mCE.MarkDirty(mToken);
			mCE.UpdateSummary(mToken);
		}

		/// <summary>
		/// This expects a URIBackingInfo backing. One switch raises CheckedChanged on both radios,
		/// so this can run twice with the same result.
		/// </summary>
		protected void UpdateConnectionDirection()
		{
			Vm.Device.VirtualSerialPort.URIBackingInfo uribi
			  = mDevice.Backing as Vm.Device.VirtualSerialPort.URIBackingInfo;

			if (mRadioButtonServer.Checked)
			{
				uribi.Direction = sServerDirection;
			}
			else
			{
				VpxDebug.Assert(mRadioButtonClient.Checked);
				uribi.Direction = sClientDirection;
			}

			mCE.MarkDirty(mToken);
			mCE.UpdateSummary(mToken);
		}


		/// <summary>
		/// The checked backing's inputs are validated and copied into mDevice.Backing. Returning
		/// false before base.Deactivate keeps the page active so the user can correct them, and
		/// yield-on-poll is stored for every backing type.
		/// </summary>
		public override bool Deactivate()
		{
			if (radFile.Checked)
			{
				string outputFile = txtFile.Text.Trim();

				// The text is trimmed first, so a name made only of spaces counts as empty.
				if (outputFile == String.Empty)
				{
					Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.TheOutPutFile"),
					  Localization.Resource.GetString("VMConfig.HPSerial.UseOutputFile"));

					return false;

				}

				// This cast relies on UpdateBacking having installed a FileBackingInfo when
				// radFile was checked.
				Vm.Device.VirtualSerialPort.FileBackingInfo fbi = (Vm.Device.VirtualSerialPort.FileBackingInfo)mDevice.Backing;
				fbi.FileName = outputFile;

				mCE.UpdateSummary(mToken);
			}

			else if (radPipe.Checked)
			{
				// IsValidPipeName shows its own error when it rejects a name, so no dialog is
				// raised here.
				if (!HWzInternals.SerialPort.VirtualSerialPortBuilder.IsValidPipeName(txtPipeName.Text.Trim()))
				{
					// The error message box was displayed while validating the pipe name

					// cancel the change
					return false;

				}

				Vm.Device.VirtualSerialPort.PipeBackingInfo pbi
				  = (Vm.Device.VirtualSerialPort.PipeBackingInfo)mDevice.Backing;

				pbi.PipeName = txtPipeName.Text.Trim();

				mCE.UpdateSummary(mToken);
			}

			else if (radNetwork.Checked)
			{
				string portURI = txtPortURI.Text.Trim();

				if (String.IsNullOrEmpty(portURI))
				{
					Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.ServiceURI"),
					  Localization.Resource.GetString("VMConfig.HPSerial.UseNetwork"));

					txtPortURI.Focus();
					return false;

				}

				// The vSPC URI is required only when its checkbox is checked; otherwise ProxyURI
				// is stored empty.
				string vSPCURI = txtvSPCURI.Text.Trim();

				if (chkUsevSPC.Checked == true && String.IsNullOrEmpty(vSPCURI))
				{
					Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.vSPCURI"),
					  Localization.Resource.GetString("VMConfig.HPSerial.UseNetwork"));

					txtvSPCURI.Focus();
					return false;

				}


				// This catches a direction that Activate left checked even though the environment
				// doesn't support it.
				if ((mRadioButtonClient.Checked && !mClientSupported)
				  || (mRadioButtonServer.Checked && !mServerSupported))
				{
					Dialogs.ShowError(Localization.Resource.GetString("VMConfig.HPSerial.ConnectionDirection"),
					  Localization.Resource.GetString("VMConfig.HPSerial.UseNetwork"));

					return false;
				}

				Vm.Device.VirtualSerialPort.URIBackingInfo uribi
				  = (Vm.Device.VirtualSerialPort.URIBackingInfo)mDevice.Backing;

				uribi.ServiceURI = portURI;
				if (chkUsevSPC.Checked == true)
				{
					uribi.ProxyURI = vSPCURI;
				}
				else
				{
					uribi.ProxyURI = string.Empty;
				}

				mCE.UpdateSummary(mToken);
			}

			Vm.Device.VirtualSerialPort device = (Vm.Device.VirtualSerialPort)mDevice;

			device.YieldOnPoll = chkYield.Checked;

			return base.Deactivate();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPSerial));
			this.mConnection = new System.Windows.Forms.GroupBox();
			this.mNamedPanel = new System.Windows.Forms.Panel();
			this.radPipe = new System.Windows.Forms.RadioButton();
			this.radFile = new System.Windows.Forms.RadioButton();
			this.mBrowseBtn = new System.Windows.Forms.Button();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.cmbDevice = new System.Windows.Forms.ComboBox();
			this.radDevice = new System.Windows.Forms.RadioButton();
			this.grpIoMode = new System.Windows.Forms.GroupBox();
			this.chkYield = new System.Windows.Forms.CheckBox();
			this.grpConn = new System.Windows.Forms.GroupBox();
			this.mNetworkPanel = new System.Windows.Forms.Panel();
			this.staticvSPCURI = new System.Windows.Forms.Label();
			this.txtvSPCURI = new System.Windows.Forms.TextBox();
			this.chkUsevSPC = new System.Windows.Forms.CheckBox();
			this.txtPortURI = new System.Windows.Forms.TextBox();
			this.staticPortURI = new System.Windows.Forms.Label();
			this.mRadioButtonServer = new System.Windows.Forms.RadioButton();
			this.mRadioButtonClient = new System.Windows.Forms.RadioButton();
			this.radNetwork = new System.Windows.Forms.RadioButton();
			this.mNamePanel = new System.Windows.Forms.Panel();
			this.staticNear = new System.Windows.Forms.Label();
			this.staticFar = new System.Windows.Forms.Label();
			this.cmbFarEnd = new System.Windows.Forms.ComboBox();
			this.cmbNearEnd = new System.Windows.Forms.ComboBox();
			this.txtPipeName = new System.Windows.Forms.TextBox();
			this.staticPipeName = new System.Windows.Forms.Label();
			this.toolTipIOMode = new System.Windows.Forms.ToolTip(this.components);
			this.mGrpConnectable.SuspendLayout();
			this.mConnection.SuspendLayout();
			this.grpIoMode.SuspendLayout();
			this.grpConn.SuspendLayout();
			this.mNetworkPanel.SuspendLayout();
			this.mNamePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mGrpConnectable
			// 
			resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
			// 
			// mConnection
			// 
			resources.ApplyResources(this.mConnection, "mConnection");
			this.mConnection.Controls.Add(this.mNamedPanel);
			this.mConnection.Name = "mConnection";
			this.mConnection.TabStop = false;
			// 
			// mNamedPanel
			// 
			resources.ApplyResources(this.mNamedPanel, "mNamedPanel");
			this.mNamedPanel.Name = "mNamedPanel";
			// 
			// radPipe
			// 
			resources.ApplyResources(this.radPipe, "radPipe");
			this.radPipe.Name = "radPipe";
			this.radPipe.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// radFile
			// 
			resources.ApplyResources(this.radFile, "radFile");
			this.radFile.Name = "radFile";
			this.radFile.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// mBrowseBtn
			// 
			resources.ApplyResources(this.mBrowseBtn, "mBrowseBtn");
			this.mBrowseBtn.Name = "mBrowseBtn";
			this.mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
			// 
			// txtFile
			// 
			resources.ApplyResources(this.txtFile, "txtFile");
			this.txtFile.Name = "txtFile";
			this.txtFile.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// cmbDevice
			// 
			this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbDevice, "cmbDevice");
			this.cmbDevice.Name = "cmbDevice";
			this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.OnDeviceChanged);
			this.cmbDevice.TextChanged += new System.EventHandler(this.OnDeviceChanged);
			// 
			// radDevice
			// 
			this.radDevice.Checked = true;
			resources.ApplyResources(this.radDevice, "radDevice");
			this.radDevice.Name = "radDevice";
			this.radDevice.TabStop = true;
			this.radDevice.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// grpIoMode
			// 
			this.grpIoMode.Controls.Add(this.chkYield);
			resources.ApplyResources(this.grpIoMode, "grpIoMode");
			this.grpIoMode.Name = "grpIoMode";
			this.grpIoMode.TabStop = false;
			// 
			// chkYield
			// 
			resources.ApplyResources(this.chkYield, "chkYield");
			this.chkYield.Name = "chkYield";
			this.chkYield.CheckedChanged += new System.EventHandler(this.OnYieldChanged);
			// 
			// grpConn
			// 
			this.grpConn.Controls.Add(this.mNetworkPanel);
			this.grpConn.Controls.Add(this.radNetwork);
			this.grpConn.Controls.Add(this.mNamePanel);
			this.grpConn.Controls.Add(this.txtFile);
			this.grpConn.Controls.Add(this.mBrowseBtn);
			this.grpConn.Controls.Add(this.radFile);
			this.grpConn.Controls.Add(this.radPipe);
			this.grpConn.Controls.Add(this.radDevice);
			this.grpConn.Controls.Add(this.cmbDevice);
			resources.ApplyResources(this.grpConn, "grpConn");
			this.grpConn.Name = "grpConn";
			this.grpConn.TabStop = false;
			// 
			// mNetworkPanel
			// 
			this.mNetworkPanel.Controls.Add(this.mRadioButtonClient);
			this.mNetworkPanel.Controls.Add(this.staticvSPCURI);
			this.mNetworkPanel.Controls.Add(this.mRadioButtonServer);
			this.mNetworkPanel.Controls.Add(this.txtvSPCURI);
			this.mNetworkPanel.Controls.Add(this.chkUsevSPC);
			this.mNetworkPanel.Controls.Add(this.txtPortURI);
			this.mNetworkPanel.Controls.Add(this.staticPortURI);
			resources.ApplyResources(this.mNetworkPanel, "mNetworkPanel");
			this.mNetworkPanel.Name = "mNetworkPanel";
			// 
			// staticvSPCURI
			// 
			resources.ApplyResources(this.staticvSPCURI, "staticvSPCURI");
			this.staticvSPCURI.Name = "staticvSPCURI";
			// 
			// txtvSPCURI
			// 
			resources.ApplyResources(this.txtvSPCURI, "txtvSPCURI");
			this.txtvSPCURI.Name = "txtvSPCURI";
			this.txtvSPCURI.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// chkUsevSPC
			// 
			resources.ApplyResources(this.chkUsevSPC, "chkUsevSPC");
			this.chkUsevSPC.Name = "chkUsevSPC";
			this.chkUsevSPC.UseVisualStyleBackColor = true;
			this.chkUsevSPC.CheckedChanged += new System.EventHandler(this.OnUsevSPCChanged);
			// 
			// txtPortURI
			// 
			resources.ApplyResources(this.txtPortURI, "txtPortURI");
			this.txtPortURI.Name = "txtPortURI";
			this.txtPortURI.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// staticPortURI
			// 
			resources.ApplyResources(this.staticPortURI, "staticPortURI");
			this.staticPortURI.Name = "staticPortURI";
			// 
			// mRadioButtonServer
			// 
			resources.ApplyResources(this.mRadioButtonServer, "mRadioButtonServer");
			this.mRadioButtonServer.Name = "mRadioButtonServer";
			this.mRadioButtonServer.TabStop = true;
			this.mRadioButtonServer.UseVisualStyleBackColor = true;
			this.mRadioButtonServer.CheckedChanged += new System.EventHandler(this.OnConnectionDirectionChanged);
			// 
			// mRadioButtonClient
			// 
			resources.ApplyResources(this.mRadioButtonClient, "mRadioButtonClient");
			this.mRadioButtonClient.Name = "mRadioButtonClient";
			this.mRadioButtonClient.TabStop = true;
			this.mRadioButtonClient.UseVisualStyleBackColor = true;
			this.mRadioButtonClient.CheckedChanged += new System.EventHandler(this.OnConnectionDirectionChanged);
			// 
			// radNetwork
			// 
			resources.ApplyResources(this.radNetwork, "radNetwork");
			this.radNetwork.Name = "radNetwork";
			this.radNetwork.TabStop = true;
			this.radNetwork.UseVisualStyleBackColor = true;
			// 
			// mNamePanel
			// 
			this.mNamePanel.Controls.Add(this.staticNear);
			this.mNamePanel.Controls.Add(this.staticFar);
			this.mNamePanel.Controls.Add(this.cmbFarEnd);
			this.mNamePanel.Controls.Add(this.cmbNearEnd);
			this.mNamePanel.Controls.Add(this.txtPipeName);
			this.mNamePanel.Controls.Add(this.staticPipeName);
			resources.ApplyResources(this.mNamePanel, "mNamePanel");
			this.mNamePanel.Name = "mNamePanel";
			// 
			// staticNear
			// 
			resources.ApplyResources(this.staticNear, "staticNear");
			this.staticNear.Name = "staticNear";
			// 
			// staticFar
			// 
			resources.ApplyResources(this.staticFar, "staticFar");
			this.staticFar.Name = "staticFar";
			// 
			// cmbFarEnd
			// 
			this.cmbFarEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbFarEnd, "cmbFarEnd");
			this.cmbFarEnd.Items.AddRange(new object[] {
            resources.GetString("cmbFarEnd.Items"),
            resources.GetString("cmbFarEnd.Items1")});
			this.cmbFarEnd.Name = "cmbFarEnd";
			this.cmbFarEnd.SelectedIndexChanged += new System.EventHandler(this.OnEndpointChanged);
			// 
			// cmbNearEnd
			// 
			this.cmbNearEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbNearEnd, "cmbNearEnd");
			this.cmbNearEnd.Items.AddRange(new object[] {
            resources.GetString("cmbNearEnd.Items"),
            resources.GetString("cmbNearEnd.Items1")});
			this.cmbNearEnd.Name = "cmbNearEnd";
			this.cmbNearEnd.SelectedIndexChanged += new System.EventHandler(this.OnEndpointChanged);
			// 
			// txtPipeName
			// 
			resources.ApplyResources(this.txtPipeName, "txtPipeName");
			this.txtPipeName.Name = "txtPipeName";
			this.txtPipeName.TextChanged += new System.EventHandler(this.OnTextTouched);
			// 
			// staticPipeName
			// 
			resources.ApplyResources(this.staticPipeName, "staticPipeName");
			this.staticPipeName.Name = "staticPipeName";
			// 
			// HPSerial
			// 
			this.Controls.Add(this.grpConn);
			this.Controls.Add(this.grpIoMode);
			this.Controls.Add(this.mConnection);
			this.Name = "HPSerial";
			resources.ApplyResources(this, "$this");
			this.Controls.SetChildIndex(this.mGrpConnectable, 0);
			this.Controls.SetChildIndex(this.mConnection, 0);
			this.Controls.SetChildIndex(this.grpIoMode, 0);
			this.Controls.SetChildIndex(this.grpConn, 0);
			this.mGrpConnectable.ResumeLayout(false);
			this.mConnection.ResumeLayout(false);
			this.grpIoMode.ResumeLayout(false);
			this.grpConn.ResumeLayout(false);
			this.grpConn.PerformLayout();
			this.mNetworkPanel.ResumeLayout(false);
			this.mNetworkPanel.PerformLayout();
			this.mNamePanel.ResumeLayout(false);
			this.mNamePanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox mConnection;
		private System.Windows.Forms.Button mBrowseBtn;
		private System.Windows.Forms.Panel mNamedPanel;
		private System.Windows.Forms.Panel mNamePanel;
		private System.Windows.Forms.RadioButton radPipe;
		private System.Windows.Forms.RadioButton radFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.ComboBox cmbDevice;
		private System.Windows.Forms.RadioButton radDevice;
		private System.Windows.Forms.GroupBox grpIoMode;
		private System.Windows.Forms.CheckBox chkYield;
		private System.Windows.Forms.GroupBox grpConn;
		private System.Windows.Forms.Label staticNear;
		private System.Windows.Forms.Label staticFar;
		private System.Windows.Forms.ComboBox cmbFarEnd;
		private System.Windows.Forms.ComboBox cmbNearEnd;
		private System.Windows.Forms.TextBox txtPipeName;
		private System.Windows.Forms.Label staticPipeName;
		private System.Windows.Forms.Panel mNetworkPanel;
		private System.Windows.Forms.RadioButton mRadioButtonClient;
		private System.Windows.Forms.RadioButton radNetwork;
		private System.Windows.Forms.CheckBox chkUsevSPC;
		private System.Windows.Forms.TextBox txtPortURI;
		private System.Windows.Forms.Label staticPortURI;
		private System.Windows.Forms.RadioButton mRadioButtonServer;
		private System.Windows.Forms.TextBox txtvSPCURI;
		private System.Windows.Forms.Label staticvSPCURI;
		private System.Windows.Forms.ToolTip toolTipIOMode;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The text box changes only when the browser returns true, and that TextChanged marks the
		/// editor dirty through OnTextTouched.
		/// </summary>
		private void mBrowseBtn_Click(object sender, EventArgs e)
		{
			string filename = string.Empty;
			bool ret = mCE.mDatastoreBrowserUI.BrowseForExistingOrNewFile(txtFile.Text, out filename);
			if (ret)
				txtFile.Text = filename;
		}

		/// <summary>
		/// This fires for both the radio losing the check and the one gaining it. UpdateBacking
		/// still replaces the backing only once, because it compares against the current backing
		/// type.
		/// </summary>
		private void OnTypeChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
			{
				AbleControls();
				UpdateBacking();
			}
		}

		/// <summary>
		/// This only marks the editor dirty; Deactivate writes the value into the device.
		/// </summary>
		private void OnYieldChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
				mCE.MarkDirty(mToken);
		}

		private void OnDeviceChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
				UpdateDevice();
		}

		/// <summary>
		/// Edits in the file, pipe, port and vSPC boxes only mark the editor dirty. Their text is
		/// copied into the backing when a backing is created or in Deactivate.
		/// </summary>
		private void OnTextTouched(object sender, EventArgs e)
		{
			if (mIsActivated)
				mCE.MarkDirty(mToken);
		}

		/// <summary>
		/// Both pipe drop-downs share this handler, and UpdatePipe rewrites every pipe field from
		/// the current controls.
		/// </summary>
		private void OnEndpointChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
				UpdatePipe();
		}

		private void OnConnectionDirectionChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
				UpdateConnectionDirection();
		}

		/// <summary>
		/// This applies the same vSPC enabling rule as AbleControls without recomputing the other
		/// controls.
		/// </summary>
		private void OnUsevSPCChanged(object sender, EventArgs e)
		{
			if (mIsActivated)
			{
				if (radNetwork.Checked && chkUsevSPC.Checked)
				{
					txtvSPCURI.Enabled = true;
				}
				else
				{
					txtvSPCURI.Enabled = false;
				}
				mCE.MarkDirty(mToken);
			}
		}
	}


} // namespace
