/*
 * Lets the user add or edit one iSCSI send-target server (address and port) on an internet SCSI
 * HBA, along with its CHAP authentication and advanced options. The caller builds the form with
 * the storage system, HBA and host. It may then assign Target, which fills the controls and locks
 * address and port for editing. After the dialog closes, the caller reads Target back, which
 * builds a SendTarget from the controls and the held authentication copy. ValidateForm checks the
 * address format, DNS for host names, the port range and, when adding, duplicates. For an existing
 * target, the CHAP button sends changes to the server asynchronously and reports busy state
 * through WaitHandler.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using Vmomi.Host;
using Vmomi;
using VpxClient.Common.Localization;
using EthernetVSwitches = VpxClient.HostConfig.EthernetVSwitches;
using AuthenticationProperties = Vmomi.Host.InternetScsiHba.AuthenticationProperties;
using SendTarget = Vmomi.Host.InternetScsiHba.SendTarget;
using SendTargetArray = Vmomi.Host.InternetScsiHba.SendTargetArray;
using TargetSet = Vmomi.Host.InternetScsiHba.TargetSet;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public class FormEditSendTargets : FormPropertiesBase
   {
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Label staticiScsiServer;
      private System.Windows.Forms.Label staticAuthInformation;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private System.Windows.Forms.Label staticInfo;
      private System.Windows.Forms.Label staticPort;
      private EvteTo.CustomControls.NumericTextBox miScsiServerPortNumericTextBox;
      private System.Windows.Forms.Button mAdvancedBtn;
      private System.Windows.Forms.Button mCHAPBtn;
      private EvteTo.CustomControls.NetworkAddressInput miScsiServerNetworkAddressInput;

      private StorageSystem mStorageSystem;
      private InternetScsiHba miScsiHba;
      /// <summary>
      /// Null means add mode; otherwise this is the target being edited, and mAdvancedBtn_Click may
      /// replace it with the advanced dialog's result.
      /// </summary>
      private SendTarget mTarget = null;
      /// <summary>
      /// Working authentication settings that GetUpdatedTarget returns; after a server update its
      /// secrets are overwritten with a dummy value.
      /// </summary>
      private AuthenticationProperties mAuthProps = null;
      private HostSystem mHost;
      private NetworkInfo mNetworkInfo;
      private NetCapabilities mNetCapabilities;
      private System.Windows.Forms.TextBox mInheritanceTextBox;
      private System.Windows.Forms.Label mInheritanceLabel;

      /// <summary>
      /// Set only while ValidateForm runs DoValidation, so OnInputCompleted shows no second error
      /// if the port box reports its input then.
      /// </summary>
      private bool mInValidationState;

      /// <summary>
      /// Called with (true, false) when a CHAP update starts and with (false, succeeded) when
      /// OnCHAPChangeCompleted runs.
      /// </summary>
      public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler = null;

      public FormEditSendTargets(StorageSystem storageSystem, InternetScsiHba iScsiHba, HostSystem hostSystem)
      {
         mStorageSystem = storageSystem;
         miScsiHba = iScsiHba;
         mHost = hostSystem;
         // Networking info is loaded first because InitIScsiServerInputControlType and the DNS
         // check in ValidateForm both read it.
         Util.InitNetworkingInfo(mHost, out mNetworkInfo, out mNetCapabilities);

         InitializeComponent();

         // Must follow InitializeComponent, which creates the address control and sets it to IPv4
         // only.
         InitIScsiServerInputControlType();

         // Replaces the designer's int.MinValue to int.MaxValue range and initial value with the
         // valid port range and the default target port.
         miScsiServerPortNumericTextBox.Min = Util.MINIMUM_PORT_NUMBER;
         miScsiServerPortNumericTextBox.Max = Util.MAXIMUM_PORT_NUMBER;
         miScsiServerPortNumericTextBox.Default = Util.DEFAULT_TARGET_PORT;
         miScsiServerPortNumericTextBox.Value = Util.DEFAULT_TARGET_PORT;

         staticInfo.Image = Resource.GetImage("icons/dialogBulletInfo");

         mHelpID = "IDH_ISCSI_DYNAMICAE";
		  VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         miScsiServerPortNumericTextBox.OnInputCompleted = OnInputCompleted;
      }

      /// <summary>
      /// Maps the host's address type onto the input control's flag set. For example, IPv6 on an
      /// HBA that accepts host names gives IPv6 | HostName, and the control is widened.
      /// </summary>
      private void InitIScsiServerInputControlType()
      {

         EthernetVSwitches.Util.NetworkAddressType ipType = Util.GetNetworkAddressType(miScsiHba, mNetworkInfo, mNetCapabilities);

         EvteTo.CustomControls.Util.NetworkAddressType maskedIpType;

         switch (ipType)
         {
            case EthernetVSwitches.Util.NetworkAddressType.IPv4:
               maskedIpType = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
               break;

            case EthernetVSwitches.Util.NetworkAddressType.IPv6:
               maskedIpType = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
               break;

            // Any other type, such as a mixed or unknown one, accepts both IPv4 and IPv6.
            default:
               maskedIpType = EvteTo.CustomControls.Util.NetworkAddressType.IPv4 | EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
               break;
         }

         // Only an explicit true adds host-name input.
         if (miScsiHba.IpCapabilities.HostNameAsTargetAddress == true)
            maskedIpType |= EvteTo.CustomControls.Util.NetworkAddressType.HostName;

         miScsiServerNetworkAddressInput.Type = maskedIpType;

         if ((maskedIpType & EvteTo.CustomControls.Util.NetworkAddressType.IPv6) != 0 || (maskedIpType & EvteTo.CustomControls.Util.NetworkAddressType.HostName) != 0)
         {
            // Stretches the control so its right edge lines up with staticAuthInformation's right
            // edge.
            miScsiServerNetworkAddressInput.Width = staticAuthInformation.Right - miScsiServerNetworkAddressInput.Left;
         }
      }

      /// <summary>
      /// Port box callback: on incorrect input outside ValidateForm, shows the allowed Min to Max
      /// range and returns focus to the port box.
      /// </summary>
      void OnInputCompleted(Control inputCtrl, InputCorrectness corr)
      {
         if (corr != InputCorrectness.Correct && !mInValidationState)
         {
            String mess = String.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), miScsiServerPortNumericTextBox.Min, miScsiServerPortNumericTextBox.Max);

            Dialogs.ShowError(mess);
            miScsiServerPortNumericTextBox.Focus();
         }
      }

      /// <summary>
      /// Completion callback for UpdateInternetScsiAuthenticationProperties; it shows any server
      /// error and then ends wait mode with the outcome.
      /// </summary>
      public void OnCHAPChangeCompleted(QuabeVia.MethodInvocation method)
      {
         Boolean succeed = true;
         if (method.Error != null)
         {
            succeed = false;
            Dialogs.ShowException(method.Error);

         }
         if (this.WaitHandler != null)
            this.WaitHandler(false, succeed);
      }

      /// <summary>
      /// Runs the checks in order and returns false at the first failure, focusing the control that
      /// caused it.
      /// </summary>
      override protected bool ValidateForm()
      {
         String address = miScsiServerNetworkAddressInput.NetworkAddress.Trim();

         // A trimmed address that begins or ends with '-' or '.' is rejected even if the control
         // accepts it, so "host." fails here.
         if (address.StartsWith("-")
            || address.EndsWith("-")
            || address.StartsWith(".")
            || address.EndsWith(".")
            || !miScsiServerNetworkAddressInput.ValidateNetworkAddress())
         {
            Dialogs.ShowError(String.Format(Resource.GetString("iSCSIInitiators.Util.SpecifySendTarget"),
                                            Util.GetSupportedAddressTypesForInputControl(miScsiServerNetworkAddressInput)));
            miScsiServerNetworkAddressInput.Focus();
            return false;
         }

         // An entered host name needs DNS to be configured for the HBA.
         if (Util.IsHostAddressEntered(miScsiServerNetworkAddressInput) && !Util.IsDNSSpecified(miScsiHba, mNetworkInfo))
         {
            Dialogs.ShowError(Resource.GetString("HostConfig.iSCSIInitiators.FormEditSendTargets.MissingDNS"));
            miScsiServerNetworkAddressInput.Focus();
            return false;
         }

         // check the port range
         mInValidationState = true;
         // mInValidationState is cleared on both the failing and the passing path.
         if (!miScsiServerPortNumericTextBox.DoValidation())
         {
            String mess = String.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), miScsiServerPortNumericTextBox.Min, miScsiServerPortNumericTextBox.Max);

            Dialogs.ShowError(mess);
            miScsiServerPortNumericTextBox.Focus();
            mInValidationState = false;
            return false;
         }
         mInValidationState = false;

         // check whether we already have server added in list
         if (mTarget == null)
         {
            SendTargetArray targets = miScsiHba.ConfiguredSendTarget;
            foreach (SendTarget target in targets)
            {
               if (target.Address == miScsiServerNetworkAddressInput.NetworkAddress && target.Port == miScsiServerPortNumericTextBox.Value)
               {
                  Dialogs.ShowError(Resource.GetString("HostConfig.iSCSIInitiators.TargetExists"));
                  return false;
               }
            }
         }

         return true;
      }

      /// <summary>
      /// Reports whether address or port differs from mTarget; mTarget must be non-null, so call it
      /// only in edit mode.
      /// </summary>
      public Boolean TargetPropChanged()
      {
         if(mTarget.Address != miScsiServerNetworkAddressInput.NetworkAddress || mTarget.Port != miScsiServerPortNumericTextBox.Value )
            return true;
         return false;
      }

      /// <summary>
      /// Setting resets the whole form; each get builds a new SendTarget from the current controls.
      /// </summary>
      public SendTarget Target
      {
         set { mTarget = value; InitializeForm(); }
         get { return GetUpdatedTarget(); }
      }

      private void InitializeForm()
      {

         // Cleared so settings from a previously assigned target don't carry over.
         mAuthProps = null;

         // Keeps a ValueClone so CHAP edits work on this form's own object rather than on
         // mTarget's property.
         if (mTarget != null && mTarget.AuthenticationProperties != null)
            mAuthProps = mTarget.AuthenticationProperties.ValueClone() as AuthenticationProperties;

         // if neither one instance of CHAP authentication nor 
         // mutual CHAP authentication can be changed 
         // then we disable the CHAP configuration button
         Boolean isChapAuthConfigurable = miScsiHba.AuthenticationCapabilities_.TargetChapSettable ?? false;
         Boolean isMutualChapAuthConfigurable = miScsiHba.AuthenticationCapabilities_.TargetMutualChapSettable ?? false;

         mCHAPBtn.Enabled = isChapAuthConfigurable || isMutualChapAuthConfigurable;

         if (mTarget == null)
         {
            Text = Resource.GetString("iSCSIInitiators.FormEditSendTargets.AddSendTargetsServer");

            // In add mode there is no target for mAdvancedBtn_Click to pass to LoadSettings.
            mAdvancedBtn.Enabled = false;
         }
         else
         {
            Text = Resource.GetString("iSCSIInitiators.FormEditSendTargets.EditSendTargetsServer");

            miScsiServerNetworkAddressInput.NetworkAddress = mTarget.Address;
            // Port is read through .Value, so an edited target must carry a port.
            miScsiServerPortNumericTextBox.Value = mTarget.Port.Value;
            mInheritanceTextBox.Text = mTarget.Parent;

            // Enabled only when the target has at least one advanced option.
            mAdvancedBtn.Enabled = mTarget.AdvancedOptions != null && mTarget.AdvancedOptions.Count > 0;

            // In edit mode the address and port are read-only, since they identify the existing
            // target.
            miScsiServerNetworkAddressInput.Enabled = false;
            miScsiServerPortNumericTextBox.Enabled = false;
            this.FormCloseStyle = FormCloseStyles.Close;
         }
      }

      /// <summary>
      /// Starts from a new instance in add mode or a clone of mTarget in edit mode, then overwrites
      /// address, port and authentication; authentication stays null if CHAP was never set.
      /// </summary>
      private SendTarget GetUpdatedTarget()
      {
         SendTarget sendTarget;

         if (mTarget == null)
         {
            sendTarget = SendTarget.NewInstance();
         }
         else
         {
            sendTarget = mTarget.ValueClone() as SendTarget;
         }

         sendTarget.Address = miScsiServerNetworkAddressInput.NetworkAddress;
         sendTarget.Port = miScsiServerPortNumericTextBox.Value;
         sendTarget.AuthenticationProperties = mAuthProps;

         return sendTarget;
      }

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

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSendTargets));
         this.mInheritanceTextBox = new System.Windows.Forms.TextBox();
         this.mInheritanceLabel = new System.Windows.Forms.Label();
         this.miScsiServerNetworkAddressInput = new EvteTo.CustomControls.NetworkAddressInput();
         this.miScsiServerPortNumericTextBox = new EvteTo.CustomControls.NumericTextBox();
         this.staticPort = new System.Windows.Forms.Label();
         this.staticiScsiServer = new System.Windows.Forms.Label();
         this.staticAuthInformation = new System.Windows.Forms.Label();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mAdvancedBtn = new System.Windows.Forms.Button();
         this.mCHAPBtn = new System.Windows.Forms.Button();
         this.staticInfo = new System.Windows.Forms.Label();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mInheritanceTextBox
         // 
         this.mInheritanceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mInheritanceTextBox, "mInheritanceTextBox");
         this.mInheritanceTextBox.Name = "mInheritanceTextBox";
         this.mInheritanceTextBox.ReadOnly = true;
         this.mInheritanceTextBox.TabStop = false;
         // 
         // mInheritanceLabel
         // 
         resources.ApplyResources(this.mInheritanceLabel, "mInheritanceLabel");
         this.mInheritanceLabel.Name = "mInheritanceLabel";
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
         this.miScsiServerPortNumericTextBox.Default = 0; // Default value
         this.miScsiServerPortNumericTextBox.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.miScsiServerPortNumericTextBox, "miScsiServerPortNumericTextBox");
         this.miScsiServerPortNumericTextBox.Max = int.MaxValue;
         this.miScsiServerPortNumericTextBox.Min = int.MinValue;
         this.miScsiServerPortNumericTextBox.Name = "miScsiServerPortNumericTextBox";
         this.miScsiServerPortNumericTextBox.Value = int.MinValue;
         // 
         // staticPort
         // 
         resources.ApplyResources(this.staticPort, "staticPort");
         this.staticPort.Name = "staticPort";
         // 
         // staticiScsiServer
         // 
         resources.ApplyResources(this.staticiScsiServer, "staticiScsiServer");
         this.staticiScsiServer.Name = "staticiScsiServer";
         // 
         // staticAuthInformation
         // 
         resources.ApplyResources(this.staticAuthInformation, "staticAuthInformation");
         this.staticAuthInformation.Name = "staticAuthInformation";
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mAdvancedBtn);
         this.panelEx1.Controls.Add(this.mCHAPBtn);
         this.panelEx1.Controls.Add(this.staticInfo);
         this.panelEx1.Controls.Add(this.staticAuthInformation);
         this.panelEx1.Controls.Add(this.mInheritanceTextBox);
         this.panelEx1.Controls.Add(this.mInheritanceLabel);
         this.panelEx1.Controls.Add(this.miScsiServerNetworkAddressInput);
         this.panelEx1.Controls.Add(this.miScsiServerPortNumericTextBox);
         this.panelEx1.Controls.Add(this.staticPort);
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
         this.mCHAPBtn.Click += new System.EventHandler(this.mCHAPBtn_Click);
         // 
         // staticInfo
         // 
         resources.ApplyResources(this.staticInfo, "staticInfo");
         this.staticInfo.Name = "staticInfo";
         // 
         // FormEditSendTargets
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelEx1);
         this.Name = "FormEditSendTargets";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.panelEx1, 0);
         this.panelEx1.ResumeLayout(false);
         this.panelEx1.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Opens the CHAP dialog on a copy of the settings; for an existing target, a changed result
      /// is sent to the server at once.
      /// </summary>
      private void mCHAPBtn_Click(object sender, System.EventArgs e)
      {
         try
         {
            // The wait cursor serves as the busy flag while an earlier update is still running.
            if (Cursors.WaitCursor == this.Cursor)
            {
               // we are waiting for update to get complete
               return;
            }

            DialogResult result = DialogResult.None;
            // The original is kept so AreAuthPropsDifferent can compare it with the dialog's
            // result.
            AuthenticationProperties origAuthProps = mAuthProps;
            AuthenticationProperties authProps = null;
            using (FormCHAPAuthentication formChapAuth = new FormCHAPAuthentication(false, miScsiHba.IsSoftwareBased, "IDH_ISCSI_CHAPCFG"))
            {
               formChapAuth.InitiatorName = miScsiHba.IScsiName;
               // In add mode mTarget is null, so the parent settings come from the HBA alone.
               formChapAuth.ParentAuthProps = new AuthenticationPropertiesEx(miScsiHba, this.mTarget);
               // copy auth properties
               if (origAuthProps != null)
               {
                  authProps = (AuthenticationProperties)(origAuthProps.ValueClone());
               }
               else
               {
                  // use inherited settings
                  authProps = AuthenticationProperties.NewInstance();
               }
               formChapAuth.AuthProps = authProps;
               formChapAuth.AuthCaps = miScsiHba.AuthenticationCapabilities_;
               result = formChapAuth.ShowDialog(this);
               // Read before the using block disposes the dialog.
               authProps = formChapAuth.AuthProps;
            }
            // Only an OK result with changed settings is kept; in add mode it is just held until
            // Target is read.
            if (DialogResult.OK == result && Util.AreAuthPropsDifferent(origAuthProps,authProps))
            {
               mAuthProps = authProps;
               if (mTarget != null)
               {
                  // The update is addressed to the single target being edited.
                  TargetSet targetSet = TargetSet.NewInstance();
                  SendTargetArray targetArray = new SendTargetArray();
                  targetArray.Append(this.mTarget);
                  targetSet.SendTargets = targetArray;
                  // Only able to alter CHAP info if already added sendtarget
                  mStorageSystem.UpdateInternetScsiAuthenticationProperties(miScsiHba.Device, (AuthenticationProperties)mAuthProps.ValueClone(),
                                                                            targetSet, new MethodInvocationReturnHandler(this.OnCHAPChangeCompleted));
                  // Wait mode starts after the call is issued; OnCHAPChangeCompleted ends it.
                  if (this.WaitHandler != null)
                  {
                     this.WaitHandler(true, false);
                  }
                  // The secrets are masked only after a clone has been handed to the update call,
                  // so the server still receives the real values.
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
            // Reports failures from either the dialog or the update call.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Opens the advanced settings for mTarget; on OK with changes mTarget is replaced, so the
      /// next Target read includes them.
      /// </summary>
      private void mAdvancedBtn_Click(object sender, System.EventArgs e)
      {
         using (FormiScsiAdvancedSettings formAdvancedSettings = new FormiScsiAdvancedSettings(mStorageSystem, miScsiHba))
         {
            formAdvancedSettings.LoadSettings(mTarget);
            DialogResult result = formAdvancedSettings.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK && formAdvancedSettings.PropChanged)
            {
               mTarget = formAdvancedSettings.SendTarget;
            }
         }
      }

   }
}
