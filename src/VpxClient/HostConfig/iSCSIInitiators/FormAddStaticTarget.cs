/*
 * A dialog that adds a new static iSCSI target to a host bus adapter, or shows an existing one for
 * editing. The caller sets StaticTarget (null means add). The setter clones the target and its
 * authentication properties, then fills the controls. Reading StaticTarget builds a new target
 * from the controls. ValidateForm checks the address, DNS, port, name and duplicates. For an
 * existing target, the CHAP button sends the change to the storage system asynchronously:
 * WaitHandler starts wait mode and OnCHAPChangeCompleted ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using Vmomi.Host;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.iSCSIInitiators
{
	public class FormAddStaticTarget : FormPropertiesBase
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Called with (true, false) when an asynchronous CHAP update starts and with (false,
		/// success) when it finishes; when null, no wait mode is signalled.
		/// </summary>
		public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler;

		private PanelEx panelEx1;
		private Label staticiScsiServer;
		private Label staticiScsiTargetName;
		private TextBox miScsiTargetNameTextBox;
		private Label staticAuthDesc;
		private Label staticInfo;
		private NumericTextBox miScsiServerPortNumericTextBox;
		private Label staticPort;
		private Button mAdvancedBtn;
		private Button mCHAPBtn;
		private NetworkAddressInput miScsiServerNetworkAddressInput;

		private StorageSystem mStorageSystem;
		private InternetScsiHba miScsiHba;
		/// <summary>
		/// Working copy of the target being edited; null means the dialog is adding a new target,
		/// which drives the add or edit branches throughout.
		/// </summary>
		private InternetScsiHba.StaticTarget mStaticTarget;
		private Vmomi.HostSystem mHost;
		private NetworkInfo mNetworkInfo;
		private NetCapabilities mNetCapabilities;
		private TextBox mInheritanceTextBox;
		private Label mInhertianceLabel;

		/// <summary>
		/// Target-level authentication settings, cloned apart from mStaticTarget so CHAP edits stay
		/// separate; GetUpdatedTarget copies them into its result.
		/// </summary>
		private InternetScsiHba.AuthenticationProperties mAuthProps;

		/// <summary>
		/// True while ValidateForm checks the port, so OnValueEntered does not show a second error
		/// for the same empty field.
		/// </summary>
		private bool mInValidationState;
		private bool mRescanRequired;

		public bool RescanRequired
		{
			get
			{
				return mRescanRequired;
			}
		}

		/// <summary>
		/// The controls stay empty until the caller sets StaticTarget, which runs InitializeForm.
		/// </summary>
		public FormAddStaticTarget(StorageSystem storageSystem, InternetScsiHba iScsiHba, Vmomi.HostSystem hostSystem)
		{
			mStorageSystem = storageSystem;
			miScsiHba = iScsiHba;
			mHost = hostSystem;

			// Get the networking info and capabilities
			Util.InitNetworkingInfo(mHost, out mNetworkInfo, out mNetCapabilities);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent and InitNetworkingInfo, since it writes to the
			// address control and reads mNetworkInfo and mNetCapabilities.
			InitIScsiServerInputControlType();
			
			// Replaces the designer's full int range with the allowed port range and default.
			miScsiServerPortNumericTextBox.Min = Util.MINIMUM_PORT_NUMBER;
			miScsiServerPortNumericTextBox.Max = Util.MAXIMUM_PORT_NUMBER;
			miScsiServerPortNumericTextBox.Default = Util.DEFAULT_TARGET_PORT;
			miScsiServerPortNumericTextBox.OnInputCompleted += new OnInputCompleted(this.OnValueEntered);

			staticInfo.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");

			mHelpID = "IDH_ISCSI_STATICAE";

			Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

		}

		/// <summary>
		/// Maps the adapter's address type onto the input control's flags. Example: an IPv4-only
		/// adapter whose capabilities allow host names gives IPv4 | HostName, and the HostName flag
		/// then widens the control.
		/// </summary>
		private void InitIScsiServerInputControlType()
		{
			VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType networkAddressType = Util.GetNetworkAddressType(miScsiHba, mNetworkInfo, mNetCapabilities);
			EvteTo.CustomControls.Util.NetworkAddressType controlType;

			switch (networkAddressType)
			{
				case VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4:
					controlType = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
					break;
				case VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6:
					controlType = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
					break;
				default:
					// Any other address type accepts both IPv4 and IPv6.
					controlType = EvteTo.CustomControls.Util.NetworkAddressType.IPv4 | EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
					break;
			}

			// Only an explicit true adds host-name input.
			if (miScsiHba.IpCapabilities.HostNameAsTargetAddress == true)
			{
				controlType |= EvteTo.CustomControls.Util.NetworkAddressType.HostName;
			}

			miScsiServerNetworkAddressInput.Type = controlType;

			if((controlType & EvteTo.CustomControls.Util.NetworkAddressType.IPv6) != 0 || (controlType & EvteTo.CustomControls.Util.NetworkAddressType.HostName) != 0)
			{
				//Resize the control, so that IPv6 address could be filled
				miScsiServerNetworkAddressInput.Width = miScsiTargetNameTextBox.Width;
			}
		}

		/// <summary>
		/// Event handler for input validation of port number.
		/// This function displays a message box indicating missing port value when the Ok button is clicked,
		/// if Port number edit box is empty.
		/// </summary>
		private void OnValueEntered(Control editCtrl, InputCorrectness validity)
		{
			// Only an empty value outside ValidateForm's port check raises a message here.
			if (validity == InputCorrectness.Empty && !mInValidationState)
			{
				String message = String.Empty;
				// Only numeric boxes get a message built from their Min and Max; any other control
				// returns silently.
				if (editCtrl is NumericTextBox)
				{
					NumericTextBox textBox = (NumericTextBox)editCtrl;
					message = String.Format(VpxClient.Common.Localization.Resource.GetString("ClientSettings.Form.EnterValidValue"), textBox.Min, textBox.Max);
				}
				else
				{
					return;
				}
				Dialogs.ShowError(message);
				editCtrl.Focus();
			}
		}

		/// <summary>
		/// Called when the CHAP settings of an existing static target have been updated;
		/// displays an error message box on failure and ends the wait mode.
		/// </summary>
		public void OnCHAPChangeCompleted(QuabeVia.MethodInvocation method)
		{
			Boolean success = true;
			if (method.Error != null)
			{
				success = false;
				Dialogs.ShowException(method.Error);
			}
			if (WaitHandler != null)
			{
				WaitHandler(false, success);
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, which shows an error and focuses the
		/// offending control. Example: "host." fails the first check because it ends with a dot.
		/// </summary>
		protected override bool ValidateForm()
		{
			string targetAddress = miScsiServerNetworkAddressInput.NetworkAddress.Trim();
			if(targetAddress.StartsWith("-") || targetAddress.EndsWith("-") ||
				targetAddress.StartsWith(".") || targetAddress.EndsWith(".") ||
				!miScsiServerNetworkAddressInput.ValidateNetworkAddress() )
			{
				Dialogs.ShowError(String.Format(VpxClient.Common.Localization.Resource.GetString("iSCSIInitiators.Util.SpecifyStaticTarget"), Util.GetSupportedAddressTypesForInputControl(miScsiServerNetworkAddressInput)));
				miScsiServerNetworkAddressInput.Focus();
				return false;
			}

			// A host name needs DNS configured on the adapter, or it can't be resolved.
			if (Util.IsHostAddressEntered(miScsiServerNetworkAddressInput) && !Util.IsDNSSpecified(miScsiHba, mNetworkInfo))
			{
				Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.FormAddStaticTarget.MissingDNS"));
				miScsiServerNetworkAddressInput.Focus();
				return false;
			}

			mInValidationState = true;
			string strMessage;
			if(!Util.IsValidPort(miScsiServerPortNumericTextBox.Text))
			{
				strMessage = String.Format(VpxClient.Common.Localization.Resource.GetString("ClientSettings.Form.EnterValidValue"), miScsiServerPortNumericTextBox.Min, miScsiServerPortNumericTextBox.Max);
				Dialogs.ShowError(strMessage);
				miScsiServerPortNumericTextBox.Focus();
				mInValidationState = false;
				return false;
			}
			mInValidationState = false;
			if(miScsiTargetNameTextBox.Text.Trim().Length == 0)
			{
				Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.SpecifyName"));
				miScsiTargetNameTextBox.Focus();
				return false;
			}

			// Duplicates are checked only when adding, and a match needs address, port and name
			// all equal as exact, case-sensitive strings on the untrimmed text.
			if (mStaticTarget == null)
			{
				InternetScsiHba.StaticTargetArray staticTargetArray = miScsiHba.ConfiguredStaticTarget;

				foreach(InternetScsiHba.StaticTarget target in staticTargetArray)
				{
					if(target.Address == miScsiServerNetworkAddressInput.NetworkAddress &&
						target.Port == miScsiServerPortNumericTextBox.Value &&
						target.IScsiName == miScsiTargetNameTextBox.Text)
					{
						Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.TargetExists"));
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Detect whether this static target has been modified.
		/// </summary>
		public bool TargetPropChanged()
		{
			if (mStaticTarget.Address != miScsiServerNetworkAddressInput.NetworkAddress ||
				mStaticTarget.Port != miScsiServerPortNumericTextBox.Value ||
				mStaticTarget.IScsiName != miScsiTargetNameTextBox.Text)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The setter stores clones, so the caller's object is never changed. The getter builds a
		/// new target on every read.
		/// </summary>
		public InternetScsiHba.StaticTarget StaticTarget
		{
			set
			{
				// Cleared first so authentication settings from an earlier target never carry
				// over.
				mAuthProps = null;

				if (value != null)
				{
					mStaticTarget = value.ValueClone() as InternetScsiHba.StaticTarget;

					if (mStaticTarget.AuthenticationProperties != null)
					{
						mAuthProps = mStaticTarget.AuthenticationProperties.ValueClone() as InternetScsiHba.AuthenticationProperties;
					}
				}
				else
				{
					mStaticTarget = null;
				}

				InitializeForm();
			}

			get
			{
				return GetUpdatedTarget();
			}
		}

		private void InitializeForm()
		{
			bool chapSettable = (miScsiHba.AuthenticationCapabilities_.TargetChapSettable == true ? true : false);
			bool mutualChapSettable = (miScsiHba.AuthenticationCapabilities_.TargetMutualChapSettable == true ? true : false);
			// CHAP can be configured if either one-way or mutual CHAP is settable.
			mCHAPBtn.Enabled = (chapSettable || mutualChapSettable);

			if (mStaticTarget == null)
			{
				Text = VpxClient.Common.Localization.Resource.GetString("iSCSIInitiators.FormEditStaticTargets.AddStaticTargetsServer");
				miScsiServerNetworkAddressInput.NetworkAddress = "";
				miScsiTargetNameTextBox.Text = "";
				miScsiServerPortNumericTextBox.Value = Util.DEFAULT_TARGET_PORT;
				// Advanced options need an existing target to load, so the button stays disabled
				// when adding.
				mAdvancedBtn.Enabled = false;
			}
			else
			{
				Text = VpxClient.Common.Localization.Resource.GetString("iSCSIInitiators.FormEditStaticTargets.EditStaticTargetsServer");
				miScsiServerNetworkAddressInput.NetworkAddress = mStaticTarget.Address;
				miScsiServerPortNumericTextBox.Value = (int)mStaticTarget.Port;
				miScsiTargetNameTextBox.Text = mStaticTarget.IScsiName;
				mInheritanceTextBox.Text = mStaticTarget.Parent;

				// Advanced is enabled only when the target already has options.
				mAdvancedBtn.Enabled = (mStaticTarget.AdvancedOptions != null && mStaticTarget.AdvancedOptions.Count > 0);

				// The target's identity is locked in edit mode; only authentication and advanced
				// options can change.
				miScsiServerNetworkAddressInput.Enabled = false;
				miScsiServerPortNumericTextBox.Enabled = false;
				miScsiTargetNameTextBox.ReadOnly = true;
				FormCloseStyle = FormCloseStyles.Close;
			}
		}

		/// <summary>
		/// Starting from a clone keeps fields the dialog does not show, such as the parent and
		/// advanced options. Address, port, name and authentication are then overwritten from the
		/// controls and mAuthProps.
		/// </summary>
		private InternetScsiHba.StaticTarget GetUpdatedTarget()
		{
			InternetScsiHba.StaticTarget staticTarget;
			
			if (mStaticTarget == null)
			{
				staticTarget = InternetScsiHba.StaticTarget.NewInstance();
			}
			else
			{
				staticTarget = (mStaticTarget.ValueClone() as InternetScsiHba.StaticTarget);
			}

			staticTarget.Address = miScsiServerNetworkAddressInput.NetworkAddress;
			staticTarget.Port = miScsiServerPortNumericTextBox.Value;
			staticTarget.IScsiName = miScsiTargetNameTextBox.Text;
			// mAuthProps is assigned as is, possibly null, with no clone.
			staticTarget.AuthenticationProperties = mAuthProps;

			return staticTarget;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddStaticTarget));
			this.panelEx1 = new EvteTo.CustomControls.PanelEx();
			this.mAdvancedBtn = new System.Windows.Forms.Button();
			this.mCHAPBtn = new System.Windows.Forms.Button();
			this.staticAuthDesc = new System.Windows.Forms.Label();
			this.mInheritanceTextBox = new System.Windows.Forms.TextBox();
			this.mInhertianceLabel = new System.Windows.Forms.Label();
			this.miScsiServerNetworkAddressInput = new EvteTo.CustomControls.NetworkAddressInput();
			this.miScsiServerPortNumericTextBox = new EvteTo.CustomControls.NumericTextBox();
			this.staticPort = new System.Windows.Forms.Label();
			this.staticInfo = new System.Windows.Forms.Label();
			this.miScsiTargetNameTextBox = new System.Windows.Forms.TextBox();
			this.staticiScsiTargetName = new System.Windows.Forms.Label();
			this.staticiScsiServer = new System.Windows.Forms.Label();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.panelEx1.Controls.Add(this.mAdvancedBtn);
			this.panelEx1.Controls.Add(this.mCHAPBtn);
			this.panelEx1.Controls.Add(this.staticAuthDesc);
			this.panelEx1.Controls.Add(this.mInheritanceTextBox);
			this.panelEx1.Controls.Add(this.mInhertianceLabel);
			this.panelEx1.Controls.Add(this.miScsiServerNetworkAddressInput);
			this.panelEx1.Controls.Add(this.miScsiServerPortNumericTextBox);
			this.panelEx1.Controls.Add(this.staticPort);
			this.panelEx1.Controls.Add(this.staticInfo);
			this.panelEx1.Controls.Add(this.miScsiTargetNameTextBox);
			this.panelEx1.Controls.Add(this.staticiScsiTargetName);
			this.panelEx1.Controls.Add(this.staticiScsiServer);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mAdvancedBtn
			// 
			resources.ApplyResources(this.mAdvancedBtn, "mAdvancedBtn");
			this.mAdvancedBtn.Name = "mAdvancedBtn";
			this.mAdvancedBtn.Click += new System.EventHandler(this.mAdvancedBtn_Click);
			// 
			// mCHAPBtn
			// 
			resources.ApplyResources(this.mCHAPBtn, "mCHAPBtn");
			this.mCHAPBtn.Name = "mCHAPBtn";
			this.mCHAPBtn.Click += new System.EventHandler(this.mChapBtn_Click);
			// 
			// staticAuthDesc
			// 
			resources.ApplyResources(this.staticAuthDesc, "staticAuthDesc");
			this.staticAuthDesc.Name = "staticAuthDesc";
			// 
			// mInheritanceTextBox
			// 
			this.mInheritanceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.mInheritanceTextBox, "mInheritanceTextBox");
			this.mInheritanceTextBox.Name = "mInheritanceTextBox";
			this.mInheritanceTextBox.ReadOnly = true;
			this.mInheritanceTextBox.TabStop = false;
			// 
			// mInhertianceLabel
			// 
			resources.ApplyResources(this.mInhertianceLabel, "mInhertianceLabel");
			this.mInhertianceLabel.Name = "mInhertianceLabel";
			// 
			// miScsiServerNetworkAddressInput
			// 
			resources.ApplyResources(this.miScsiServerNetworkAddressInput, "miScsiServerNetworkAddressInput");
			this.miScsiServerNetworkAddressInput.Name = "miScsiServerNetworkAddressInput";
			this.miScsiServerNetworkAddressInput.NetworkAddress = "";
			this.miScsiServerNetworkAddressInput.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
			// 
			// miScsiServerPortNumericTextBox
			// 
			this.miScsiServerPortNumericTextBox.Default = 0;
			this.miScsiServerPortNumericTextBox.DontShowDefaultIfBlankText = false;
			resources.ApplyResources(this.miScsiServerPortNumericTextBox, "miScsiServerPortNumericTextBox");
			this.miScsiServerPortNumericTextBox.Max = 2147483647;
			this.miScsiServerPortNumericTextBox.Min = -2147483648;
			this.miScsiServerPortNumericTextBox.Name = "miScsiServerPortNumericTextBox";
			this.miScsiServerPortNumericTextBox.Value = -2147483648;
			// 
			// staticPort
			// 
			resources.ApplyResources(this.staticPort, "staticPort");
			this.staticPort.Name = "staticPort";
			// 
			// staticInfo
			// 
			resources.ApplyResources(this.staticInfo, "staticInfo");
			this.staticInfo.Name = "staticInfo";
			// 
			// miScsiTargetNameTextBox
			// 
			resources.ApplyResources(this.miScsiTargetNameTextBox, "miScsiTargetNameTextBox");
			this.miScsiTargetNameTextBox.Name = "miScsiTargetNameTextBox";
			// 
			// staticiScsiTargetName
			// 
			resources.ApplyResources(this.staticiScsiTargetName, "staticiScsiTargetName");
			this.staticiScsiTargetName.Name = "staticiScsiTargetName";
			// 
			// staticiScsiServer
			// 
			resources.ApplyResources(this.staticiScsiServer, "staticiScsiServer");
			this.staticiScsiServer.Name = "staticiScsiServer";
			// 
			// FormAddStaticTarget
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelEx1);
			this.Name = "FormAddStaticTarget";
			this.Controls.SetChildIndex(this.panelEx1, 0);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// For a new target, CHAP changes are only kept in mAuthProps and go out with the target.
		/// For an existing target they are sent to the storage system at once.
		/// </summary>
		private void mChapBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// A wait cursor means an update is already running, so a second click is ignored.
				if (Cursors.WaitCursor == this.Cursor)
				{
					// Already working on something
					return;
				}
				DialogResult result;
				InternetScsiHba.AuthenticationProperties targetLevelAuthProps = null;
				// Kept to compare against the dialog's result.
				InternetScsiHba.AuthenticationProperties origAuthProps = mAuthProps;

				using (FormCHAPAuthentication form = new FormCHAPAuthentication(false, miScsiHba.IsSoftwareBased, "IDH_ISCSI_CHAPCFG"))
				{
					form.InitiatorName = miScsiHba.IScsiName;
					form.ParentAuthProps = new AuthenticationPropertiesEx(miScsiHba, mStaticTarget);
					if (origAuthProps != null)
					{
						// The dialog edits a clone, so cancelling leaves mAuthProps untouched.
						targetLevelAuthProps = origAuthProps.ValueClone() as InternetScsiHba.AuthenticationProperties;
					}
					else
					{
						targetLevelAuthProps = InternetScsiHba.AuthenticationProperties.NewInstance();
					}
					form.AuthProps = targetLevelAuthProps;
					form.AuthCaps = miScsiHba.AuthenticationCapabilities_;
					result = form.ShowDialog(this);
					targetLevelAuthProps = form.AuthProps;
				}

				// Nothing is stored or sent unless the user confirms and the settings really
				// differ.
				if (DialogResult.OK == result
					&& Util.AreAuthPropsDifferent(origAuthProps, targetLevelAuthProps))
				{
					mAuthProps = targetLevelAuthProps;
					// If we are updating an existing target right now
					if (mStaticTarget != null)
					{
						// A target set holding only this target limits the update to it and not
						// the whole adapter.
						InternetScsiHba.TargetSet targetSet = InternetScsiHba.TargetSet.NewInstance();
						Vmomi.Host.InternetScsiHba.StaticTargetArray staticTargetArray = new Vmomi.Host.InternetScsiHba.StaticTargetArray();
						staticTargetArray.Append(mStaticTarget);
						targetSet.StaticTargets = staticTargetArray;
						// Sends a clone, so replacing the secrets below does not change the object
						// already sent. The result arrives later in OnCHAPChangeCompleted.
						mStorageSystem.UpdateInternetScsiAuthenticationProperties(((HostBusAdapter)miScsiHba).Device,
							mAuthProps.ValueClone() as InternetScsiHba.AuthenticationProperties,
							targetSet,
							new QuabeVia.MethodInvocationReturnHandler(this.OnCHAPChangeCompleted));

						//close the chap form while wait handle is called, so that FormiScsiInitiatorProps
						//can responds to mouse clicks and display the wait image
						if (WaitHandler != null)
						{
							WaitHandler(true, false);
						}
						//after sending the targetLevelAuthProps.ChapSecret is set the dummy value. 
						if (!String.IsNullOrEmpty(mAuthProps.ChapSecret))
						{
							mAuthProps.ChapSecret = Util.GetServerDummyChapSecret();
						}
						if (!String.IsNullOrEmpty(mAuthProps.MutualChapSecret))
						{
							mAuthProps.MutualChapSecret = Util.GetServerDummyChapSecret();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors from the dialog or from issuing the request are shown, not thrown.
				Dialogs.ShowException(ex);
			}
		}

		/// <summary>
		/// Only reachable in edit mode, since InitializeForm disables the button when adding.
		/// </summary>
		private void mAdvancedBtn_Click(object sender, System.EventArgs e)
		{
			// Changes are kept locally in mStaticTarget and are not sent here; the caller picks
			// them up through the StaticTarget getter.
			using (FormiScsiAdvancedSettings form = new FormiScsiAdvancedSettings(mStorageSystem, miScsiHba))
			{
				form.LoadSettings(mStaticTarget);
				DialogResult result = form.ShowDialog();
				if (result == DialogResult.OK && form.PropChanged)
				{
					// We are saving these options locally
					mStaticTarget = form.StaticTarget;
				}
			}

		}
	}

}
