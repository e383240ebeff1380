/*
 * Shows a dialog that edits CHAP settings for an iSCSI adapter or target in two groups: the target
 * side (ChapAuthenticationType, name, secret) and the array side (the MutualChap fields). Callers
 * set LegacyChap, InitiatorName, ParentAuthProps and AuthCaps before assigning AuthProps, because
 * the AuthProps setter calls InitializeForm, which reads those fields to fill the combos and
 * checkboxes. Two dictionaries built at construction translate between the localized option text
 * shown in the combos and the server enum names stored in the properties. Event handlers keep
 * panel enablement, the array option list and the secrets in step with user edits. ValidateForm
 * checks lengths and target/array option rules, and reading AuthProps writes the control values
 * back into the properties object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using VpxClientCommon.Util;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public class FormCHAPAuthentication : FormPropertiesBase
   {
      /// <summary>
      /// Length limits in characters. The validators use the SW pair when mIsSoftwareBased is true
      /// and the HW pair otherwise; for example, a 300-character name passes for software (limit
      /// 512) but fails for hardware (limit 256).
      /// </summary>
      private const int MAXLEN_NAME_SW = 512;
      private const int MAXLEN_NAME_HW = 256;

      /// <summary>
      /// Secret limits follow the same SW/HW choice. A secret equal to
      /// Util.GetServerDummyChapSecret() is exempt from the upper limit but not from the empty
      /// check.
      /// </summary>
      private const int MAXLEN_SECRET_SW = 256;
      private const int MAXLEN_SECRET_HW = 100;

      /// <summary>
      /// Keeps the field defaults, so the form behaves as a software-based adapter with the
      /// description label visible and a fixed help ID.
      /// </summary>
      public FormCHAPAuthentication()
      {
         // Fills the CHAP_* fields and dictionaries that InitializeForm, the validators and the
         // event handlers compare against.
         InitializeChapStrings();
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mImageInfo.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
         mHelpID = "IDH_ISCSI_CHAPCFG";
      }

      /// <summary>
      /// isAdapter chooses which capability flags AuthCaps and MutualChapSettable read, and whether
      /// the description label shows. isSoftwareBased chooses the length limits, the target option
      /// list, the array list narrowing and the dependency rules.
      /// </summary>
      public FormCHAPAuthentication(bool isAdapter, bool isSoftwareBased, string helpID)
      {
         mIsAdapter = isAdapter;
         mIsSoftwareBased = isSoftwareBased;

         InitializeChapStrings();
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mImageInfo.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");

         if (!mIsAdapter)
         {
            mLabelDesc.Visible = false;

            // For a non-adapter, the hidden description's space is removed. Every child of
            // mMasterPanel moves up by the gap, and the panel and form shrink by it; for example,
            // label at Y=10 and image at Y=58 give an offset of 48.
            int offset = mImageInfo.Location.Y - mLabelDesc.Location.Y;

            foreach (Control control in mMasterPanel.Controls)
            {
               control.Location = new Point(control.Location.X, control.Location.Y - offset);
            }

            mMasterPanel.Size = new Size(mMasterPanel.Width, mMasterPanel.Height - offset);
            this.Size = new Size(this.Size.Width, this.Size.Height - offset);
         }

         mHelpID = helpID;
      }

      /// <summary>
      /// Builds four pairs, each mapping a localized display string to the server enum name from
      /// ServerGivenEnumName and back, and stores the display string in the matching CHAP_* field.
      /// If two localized strings were identical, the later pair would overwrite the earlier entry
      /// in mClnToSrv.
      /// </summary>
      private void InitializeChapStrings()
      {
         mClnToSrv = new Dictionary<string, string>();
         mSrvToCln = new Dictionary<string, string>();

         string cprohibited = null;
         string cprohibitedSrv = null;
         cprohibited = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.ChapAuthType_Prohibited");
         cprohibitedSrv = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapProhibited);
         mClnToSrv[cprohibited] = cprohibitedSrv;
         mSrvToCln[cprohibitedSrv] = cprohibited;
         CHAP_PROHIBITED = cprohibited;

         string cdiscouraged = null;
         string cdiscouragedSrv = null;
         cdiscouraged = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.ChapAuthType_Discouraged");
         cdiscouragedSrv = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapDiscouraged);
         mClnToSrv[cdiscouraged] = cdiscouragedSrv;
         mSrvToCln[cdiscouragedSrv] = cdiscouraged;
         CHAP_DISCOURAGED = cdiscouraged;

         string cpreferred = null;
         string cpreferredSrv = null;
         cpreferred = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.ChapAuthType_Preferred");
         cpreferredSrv = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapPreferred);
         mClnToSrv[cpreferred] = cpreferredSrv;
         mSrvToCln[cpreferredSrv] = cpreferred;
         CHAP_PREFERRED = cpreferred;

         string crequired = null;
         string crequiredSrv = null;
         crequired = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.ChapAuthType_Required");
         crequiredSrv = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapRequired);
         mClnToSrv[crequired] = crequiredSrv;
         mSrvToCln[crequiredSrv] = crequired;
         CHAP_REQUIRED = crequired;
      }

      /// <summary>
      /// Translates a server enum name into combo text. Null or empty gives null, and a name
      /// outside the four added in InitializeChapStrings makes the Dictionary indexer throw
      /// KeyNotFoundException.
      /// </summary>
      private string GetClientString(string serverChapAuthString)
      {
         string retStr = null;
         if (!string.IsNullOrEmpty(serverChapAuthString))
         {
            retStr = mSrvToCln[serverChapAuthString];
         }
         return retStr;
      }

      /// <summary>
      /// Reverse of GetClientString: null or empty combo text, such as no selection, yields null,
      /// so the property is written as null. Unknown text throws KeyNotFoundException.
      /// </summary>
      private string GetServerString(string uiChapAuthString)
      {
         string retStr = null;
         if (!string.IsNullOrEmpty(uiChapAuthString))
         {
            retStr = mClnToSrv[uiChapAuthString];
         }
         return retStr;
      }
      /// <summary>
      /// Reading rebuilds the properties from the controls through InitializeAuthProps, writing
      /// into the object last assigned, so repeated reads return the same instance. Assigning loads
      /// the value into the controls through InitializeForm.
      /// </summary>
      public Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthProps
      {
         get
         {
            InitializeAuthProps();
            return mAuthProps;
         }
         set
         {
            mAuthProps = value;
            InitializeForm();
         }
      }

      /// <summary>
      /// GetTargetOption and GetArrayOption use these properties in place of the combo selection
      /// when the matching inherit checkbox is visible and checked.
      /// </summary>
      public AuthenticationPropertiesEx ParentAuthProps
      {
         set
         {
            mParentAuthProps = value;
         }
      }

      /// <summary>
      /// Read only by InitializeForm, so it must be set before AuthProps. When true, the target
      /// combo offers only Prohibited and Required, and the array inherit checkbox is hidden when
      /// no mutual type is set.
      /// </summary>
      public bool LegacyChap
      {
         set
         {
            mLegacyChap = value;
         }
      }

      /// <summary>
      /// Enables the target group from ChapAuthSettable for an adapter or TargetChapSettable
      /// otherwise, treating a null flag as false. A null value leaves both group boxes as they
      /// were.
      /// </summary>
      public Vmomi.Host.InternetScsiHba.AuthenticationCapabilities AuthCaps
      {
         set
         {
            mAuthCapabilites = value;
            if (mAuthCapabilites != null)
            {
               mTargetGrpBox.Enabled = (mIsAdapter ? mAuthCapabilites.ChapAuthSettable : mAuthCapabilites.TargetChapSettable) ?? false;
               mArrayGrpBox.Enabled = MutualChapSettable;
            }
         }
      }

      /// <summary>
      /// Uses MutualChapSettable for adapters and TargetMutualChapSettable otherwise. It is false
      /// when no capabilities were set or the flag is null, which makes InitializeAuthProps skip
      /// the mutual fields and ValidateArrayCredentials pass.
      /// </summary>
      public bool MutualChapSettable
      {
         get
         {
            bool retVal = false;

            if (mAuthCapabilites != null)
            {
               retVal = (mIsAdapter ? mAuthCapabilites.MutualChapSettable : mAuthCapabilites.TargetMutualChapSettable) ?? false;
            }
            return retVal;
         }
      }

      /// <summary>
      /// Copied into a login box when its use-initiator-name check is ticked, and compared with the
      /// loaded ChapName and MutualChapName to decide whether that check starts ticked, so set it
      /// before AuthProps.
      /// </summary>
      public string InitiatorName
      {
         get { return mInitiatorName; }
         set { mInitiatorName = value; }
      }

      /// <summary>
      /// Copies mAuthProps into the controls with mInitializing set, so the TextChanged and
      /// SelectedIndexChanged events raised by these assignments do not clear secrets through
      /// MaybeClearSecrets. A null mAuthProps leaves the controls untouched.
      /// </summary>
      private void InitializeForm()
      {
         mInitializing = true;

         if (mAuthProps != null)
         {
            // target credentials
            mTargetOptionCombo.Items.Clear();
            // The offered target options depend on the mode: legacy gives Prohibited and Required,
            // software gives all four, and other hardware gives Prohibited and Preferred.
            if (mLegacyChap)
            {
               // FCOE or iSCSI HW
               mTargetOptionCombo.Items.AddRange(new string[] { CHAP_PROHIBITED, CHAP_REQUIRED });
            }
            else if (mIsSoftwareBased)
            {
               // software iSCSI
               mTargetOptionCombo.Items.AddRange(
                       new string[] { CHAP_PROHIBITED, CHAP_DISCOURAGED, CHAP_PREFERRED, CHAP_REQUIRED });
            }
            else //mIsHardwareBased
            {
               // independent hardware iSCSI
               mTargetOptionCombo.Items.AddRange(new string[] { CHAP_PROHIBITED, CHAP_PREFERRED });
            }
            // A null type shows the target side as inherited, with its combo and credentials
            // disabled.
            if (mAuthProps.ChapAuthenticationType == null)
            {
               mInheritTargetCheckBox.Checked = true;
               mTargetOptionCombo.Enabled = false;
               mTargetCHAPPanel.Enabled = false;
            }
            else
            {
               mTargetLoginName.Text = mAuthProps.ChapName;
               mTargetSecret.Text = mAuthProps.ChapSecret;
               // Selecting raises SelectedIndexChanged, whose handler runs before the inherit
               // checkbox below is updated, so panel enablement is set again afterwards from
               // targetInherited.
               string targetOption = GetClientString(mAuthProps.ChapAuthenticationType);
               mTargetOptionCombo.SelectedItem = targetOption;
               bool targetInherited = false;
               // A null ChapInherited hides the checkbox, and GetTargetOption then ignores it
               // because it requires the box to be visible.
               if (mAuthProps.ChapInherited != null)
               {
                  targetInherited = mAuthProps.ChapInherited.Value;
                  mInheritTargetCheckBox.Checked = targetInherited;
               }
               else
               {
                  targetInherited = false;
                  mInheritTargetCheckBox.Visible = false;
               }
               mTargetOptionCombo.Enabled = !targetInherited;
               mTargetCHAPPanel.Enabled = (targetOption != null) && (targetOption != CHAP_PROHIBITED) && !targetInherited;
               // Ticks the check only when the stored name equals mInitiatorName. A change of
               // Checked raises its handler, which disables the name box and refills it from
               // mInitiatorName, or clears it when unticked.
               mTargetUseInitiatorNameCheck.Checked = ((string)mAuthProps.ChapName == mInitiatorName);
            }

            // array credentials
            mArrayOptionCombo.Items.Clear();
            // The array side starts with Prohibited and Required. For software-based initiators,
            // ApplyArrayOptionDependencies at the end narrows this list to match the target
            // option.
            mArrayOptionCombo.Items.AddRange(new string[] { CHAP_PROHIBITED, CHAP_REQUIRED });
            if (mAuthProps.MutualChapAuthenticationType == null)
            {
               mInheritArrayCheckbox.Checked = true;
               // For legacy CHAP the box stays checked but hidden, so GetArrayOption falls back to
               // the combo selection.
               mInheritArrayCheckbox.Visible = !mLegacyChap;
               mArrayOptionCombo.Enabled = false;
               mArrayCHAPPanel.Enabled = false;
            }
            else
            {
               mArrayLoginName.Text = mAuthProps.MutualChapName;
               mArraySecret.Text = mAuthProps.MutualChapSecret;
               string arrayOption = GetClientString(mAuthProps.MutualChapAuthenticationType);
               mArrayOptionCombo.SelectedItem = arrayOption;
               bool arrayInherited = false;
               if (mAuthProps.MutualChapInherited == null)
               {
                  arrayInherited = false;
                  mInheritArrayCheckbox.Visible = false;
               }
               else
               {
                  arrayInherited = mAuthProps.MutualChapInherited ?? false;
                  mInheritArrayCheckbox.Checked = arrayInherited;
               }
               mArrayOptionCombo.Enabled = !arrayInherited;
               mArrayCHAPPanel.Enabled = (arrayOption != null) && (arrayOption != CHAP_PROHIBITED) && !arrayInherited;
               mArrayUseInitiatorNameCheck.Checked = ((string)mAuthProps.MutualChapName == mInitiatorName);
            }

            // Runs last so the array list and selection reflect the target option just loaded; for
            // example, a software target of Preferred reduces the array list to Prohibited only.
            ApplyArrayOptionDependencies();
         }
         mInitializing = false;

      }

      /// <summary>
      /// Creates the properties when none were assigned, then writes the control state back. The
      /// type is written even when null, but name and secret only for an option other than
      /// Prohibited, so after choosing Prohibited the earlier ChapName and ChapSecret stay in the
      /// object. ChapAuthEnabled is true for any selected option except Prohibited.
      /// </summary>
      private void InitializeAuthProps()
      {
         if (mAuthProps == null)
         {
            mAuthProps = new Vmomi.Host.InternetScsiHba.AuthenticationProperties();
         }

         string targetOption = (string)mTargetOptionCombo.SelectedItem;
         mAuthProps.ChapAuthenticationType = GetServerString(targetOption);
         if (targetOption != null && targetOption != CHAP_PROHIBITED)
         {
            mAuthProps.ChapName = mTargetLoginName.Text;
            mAuthProps.ChapSecret = mTargetSecret.Text;
         }
         mAuthProps.ChapInherited = mInheritTargetCheckBox.Checked;
         mAuthProps.ChapAuthEnabled = (targetOption != null) && (targetOption != CHAP_PROHIBITED);

         // When mutual CHAP is not settable, the mutual fields keep whatever values they held.
         if (this.MutualChapSettable)
         {
            string arrayOption = (string)mArrayOptionCombo.SelectedItem;
            mAuthProps.MutualChapAuthenticationType = GetServerString(arrayOption);
            if (arrayOption != null && arrayOption != CHAP_PROHIBITED)
            {
               mAuthProps.MutualChapName = mArrayLoginName.Text;
               mAuthProps.MutualChapSecret = mArraySecret.Text;
            }
            mAuthProps.MutualChapInherited = mInheritArrayCheckbox.Checked;
         }
      }

      /// <summary>
      /// Checks run in order and stop at the first failure. Credential checks are skipped for a
      /// side whose inherit box is checked, and the dependency rule is checked once both sides
      /// pass.
      /// </summary>
      protected override bool ValidateForm()
      {
         return (mInheritTargetCheckBox.Checked || ValidateTargetCredentials())
                 && (mInheritArrayCheckbox.Checked || ValidateArrayCredentials())
                 && ValidateDependencies();
      }

      /// <summary>
      /// Requires a selection. For any option but Prohibited, the name and secret must be non-empty
      /// and within the SW or HW limit. Each failure shows one localized error and focuses the
      /// offending control.
      /// </summary>
      private bool ValidateTargetCredentials()
      {
         string targetOption = (string)mTargetOptionCombo.SelectedItem;
         if (targetOption == null)
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.CHAPRequired"));
            mTargetOptionCombo.Focus();
            return false;
         }
         if (targetOption != CHAP_PROHIBITED)
         {
            string name = mTargetLoginName.Text;
            if (name.Length == 0)
            {
               Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.CHAPNamePls"));
               mTargetLoginName.Focus();
               return false;
            }
            int maxName = mIsSoftwareBased ? MAXLEN_NAME_SW : MAXLEN_NAME_HW;
            if (name.Length > maxName)
            {
               Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.CHAPNameLength"), maxName));
               mTargetLoginName.Focus();
               return false;
            }

            string secret = mTargetSecret.Text;
            if (secret.Length == 0)
            {
               Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.CHAPSecretPls"));
               mTargetSecret.Focus();
               return false;
            }
            int maxSecret = mIsSoftwareBased ? MAXLEN_SECRET_SW : MAXLEN_SECRET_HW;
            // A secret equal to Util.GetServerDummyChapSecret() is accepted whatever its length.
            if ((secret.Length > maxSecret) && (secret != Util.GetServerDummyChapSecret()))
            {
               Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.CHAPSecretLength"), maxSecret));
               mTargetSecret.Focus();
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Same rules as ValidateTargetCredentials with the mutual messages. It passes at once when
      /// mutual CHAP is not settable, matching InitializeAuthProps not writing the mutual fields in
      /// that case.
      /// </summary>
      private bool ValidateArrayCredentials()
      {
         if (!MutualChapSettable)
         {
            return true;
         }

         string arrayOption = (string)mArrayOptionCombo.SelectedItem;
         if (arrayOption == null)
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.MutualCHAPRequired"));
            mArrayOptionCombo.Focus();
            return false;
         }
         if (arrayOption != CHAP_PROHIBITED)
         {
            string name = mArrayLoginName.Text;
            if (name.Length == 0)
            {
               Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.MutualCHAPNamePls"));
               mArrayLoginName.Focus();
               return false;
            }
            int maxName = mIsSoftwareBased ? MAXLEN_NAME_SW : MAXLEN_NAME_HW;
            if (name.Length > maxName)
            {
               Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.MutualCHAPNameLength"), maxName));
               mArrayLoginName.Focus();
               return false;
            }

            string secret = mArraySecret.Text;
            if (secret.Length == 0)
            {
               Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.MutualCHAPSecretPls"));
               mArraySecret.Focus();
               return false;
            }
            int maxSecret = mIsSoftwareBased ? MAXLEN_SECRET_SW : MAXLEN_SECRET_HW;
            if ((secret.Length > maxSecret) && (secret != Util.GetServerDummyChapSecret()))
            {
               Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.MutualCHAPSecretLength"), maxSecret));
               mArraySecret.Focus();
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// The rules compare the effective options from GetTargetOption and GetArrayOption, so an
      /// inherited side is judged by the parent's value.
      /// </summary>
      private bool ValidateDependencies()
      {
         if (mIsSoftwareBased)
         {
            return ValidateSoftwareHBADeps();
         }
         return ValidateHardwareHBADeps();
      }

      /// <summary>
      /// Software rule: a Required array option needs a Required target. For example, target
      /// Preferred with array Required fails, and the message names Prohibited as the array option
      /// that would fit.
      /// </summary>
      private bool ValidateSoftwareHBADeps()
      {
         bool success = true;

         string targetOption = GetTargetOption();
         string arrayOption = GetArrayOption();

         if ((arrayOption == CHAP_REQUIRED) && (targetOption != CHAP_REQUIRED))
         {
            ShowDependencyError(targetOption, CHAP_PROHIBITED);
            success = false;
         }

         return success;
      }

      /// <summary>
      /// Hardware adds the reverse rule: target Required with array Prohibited fails and names
      /// Required as the needed array option.
      /// </summary>
      private bool ValidateHardwareHBADeps()
      {
         bool success = true;

         string targetOption = GetTargetOption();
         string arrayOption = GetArrayOption();

         if (arrayOption == CHAP_PROHIBITED && targetOption == CHAP_REQUIRED)
         {
            ShowDependencyError(targetOption, CHAP_REQUIRED);
            success = false;
         }
         else if ((arrayOption == CHAP_REQUIRED) && (targetOption != CHAP_REQUIRED))
         {
            ShowDependencyError(targetOption, CHAP_PROHIBITED);
            success = false;
         }

         return success;
      }

      /// <summary>
      /// Formats the localized dependency message with the target option as {0} and the needed
      /// array option as {1}. When the array side is inherited, extra text naming the needed option
      /// is appended and focus moves to the inherit checkbox.
      /// </summary>
      private void ShowDependencyError(string targetOption, string arrayNeededOption)
      {
         string errorExtraText = string.Empty;
         if (mInheritArrayCheckbox.Checked)
         {
            errorExtraText = string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DependencyError.ExtraText"), arrayNeededOption);
            mInheritArrayCheckbox.Focus();
         }

         Dialogs.ShowError(this, string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DependencyError") + errorExtraText,
                 targetOption, arrayNeededOption));
      }

      /// <summary>
      /// Remembers the array selection first. For software-based initiators the list is rebuilt
      /// from the effective target option: Prohibited, Discouraged or Preferred allow only
      /// Prohibited, Required allows Prohibited and Required, and no target option leaves the list
      /// empty. The old selection is restored if still listed, otherwise the first item is chosen;
      /// for example, array Required with target changed to Discouraged ends on Prohibited.
      /// </summary>
      private void ApplyArrayOptionDependencies()
      {
         string arrayOption = (string)mArrayOptionCombo.SelectedItem;

         if (mIsSoftwareBased)
         {
            mArrayOptionCombo.Items.Clear();
            string targetOption = GetTargetOption();
            if (targetOption == CHAP_PROHIBITED || targetOption == CHAP_DISCOURAGED || targetOption == CHAP_PREFERRED)
            {
               mArrayOptionCombo.Items.Add(CHAP_PROHIBITED);
            }
            else if (targetOption == CHAP_REQUIRED)
            {
               mArrayOptionCombo.Items.Add(CHAP_PROHIBITED);
               mArrayOptionCombo.Items.Add(CHAP_REQUIRED);
            }
         }

         if (arrayOption != null && mArrayOptionCombo.Items.IndexOf(arrayOption) != -1)
         {
            mArrayOptionCombo.SelectedItem = arrayOption;
         }
         else if (mArrayOptionCombo.Items.Count > 0)
         {
            mArrayOptionCombo.SelectedIndex = 0;
         }
      }

      #region Dispose

      /// <summary>
      /// Releases the designer container's components on explicit disposal, then lets the base
      /// class dispose the form and its controls.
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

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Layout, text, sizes and positions come from the form's resources, and the secret boxes
      /// mask input. The combos, inherit and use-initiator checks, login names and secrets are
      /// wired to the handlers below.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCHAPAuthentication));
         this.mMasterPanel = new EvteTo.CustomControls.PanelEx();
         this.mImageInfo = new System.Windows.Forms.PictureBox();
         this.mSecretWarning = new System.Windows.Forms.Label();
         this.mTargetGrpBox = new System.Windows.Forms.GroupBox();
         this.mInheritTargetCheckBox = new System.Windows.Forms.CheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mTargetOptionCombo = new System.Windows.Forms.ComboBox();
         this.mTargetCHAPPanel = new System.Windows.Forms.Panel();
         this.mTargetSecret = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.mTargetLoginName = new System.Windows.Forms.TextBox();
         this.mTargetUseInitiatorNameCheck = new System.Windows.Forms.CheckBox();
         this.label4 = new System.Windows.Forms.Label();
         this.mArrayGrpBox = new System.Windows.Forms.GroupBox();
         this.mInheritArrayCheckbox = new System.Windows.Forms.CheckBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mArrayOptionCombo = new System.Windows.Forms.ComboBox();
         this.mArrayCHAPPanel = new System.Windows.Forms.Panel();
         this.mArraySecret = new System.Windows.Forms.TextBox();
         this.staticCHAPSecret = new System.Windows.Forms.Label();
         this.mArrayLoginName = new System.Windows.Forms.TextBox();
         this.mArrayUseInitiatorNameCheck = new System.Windows.Forms.CheckBox();
         this.staticLoginName = new System.Windows.Forms.Label();
         this.mLabelDesc = new System.Windows.Forms.Label();
         this.mMasterPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mImageInfo)).BeginInit();
         this.mTargetGrpBox.SuspendLayout();
         this.mTargetCHAPPanel.SuspendLayout();
         this.mArrayGrpBox.SuspendLayout();
         this.mArrayCHAPPanel.SuspendLayout();
         this.SuspendLayout();
         //
         // mMasterPanel
         //
         this.mMasterPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mMasterPanel.Controls.Add(this.mImageInfo);
         this.mMasterPanel.Controls.Add(this.mSecretWarning);
         this.mMasterPanel.Controls.Add(this.mTargetGrpBox);
         this.mMasterPanel.Controls.Add(this.mArrayGrpBox);
         this.mMasterPanel.Controls.Add(this.mLabelDesc);
         resources.ApplyResources(this.mMasterPanel, "mMasterPanel");
         this.mMasterPanel.Name = "mMasterPanel";
         this.mMasterPanel.Side = System.Windows.Forms.Border3DSide.All;
         //
         // mImageInfo
         //
         resources.ApplyResources(this.mImageInfo, "mImageInfo");
         this.mImageInfo.Name = "mImageInfo";
         this.mImageInfo.TabStop = false;
         //
         // mSecretWarning
         //
         resources.ApplyResources(this.mSecretWarning, "mSecretWarning");
         this.mSecretWarning.Name = "mSecretWarning";
         //
         // mTargetGrpBox
         //
         resources.ApplyResources(this.mTargetGrpBox, "mTargetGrpBox");
         this.mTargetGrpBox.Controls.Add(this.mInheritTargetCheckBox);
         this.mTargetGrpBox.Controls.Add(this.label2);
         this.mTargetGrpBox.Controls.Add(this.mTargetOptionCombo);
         this.mTargetGrpBox.Controls.Add(this.mTargetCHAPPanel);
         this.mTargetGrpBox.Name = "mTargetGrpBox";
         this.mTargetGrpBox.TabStop = false;
         //
         // mInheritTargetCheckBox
         //
         resources.ApplyResources(this.mInheritTargetCheckBox, "mInheritTargetCheckBox");
         this.mInheritTargetCheckBox.Name = "mInheritTargetCheckBox";
         this.mInheritTargetCheckBox.UseVisualStyleBackColor = true;
         this.mInheritTargetCheckBox.CheckedChanged += new System.EventHandler(this.mInheritTargetCheckBox_CheckedChanged);
         //
         // label2
         //
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         //
         // mTargetOptionCombo
         //
         resources.ApplyResources(this.mTargetOptionCombo, "mTargetOptionCombo");
         this.mTargetOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mTargetOptionCombo.FormattingEnabled = true;
         this.mTargetOptionCombo.Name = "mTargetOptionCombo";
         this.mTargetOptionCombo.SelectedIndexChanged += new System.EventHandler(this.mTargetOptionCombo_SelectedIndexChanged);
         //
         // mTargetCHAPPanel
         //
         resources.ApplyResources(this.mTargetCHAPPanel, "mTargetCHAPPanel");
         this.mTargetCHAPPanel.Controls.Add(this.mTargetSecret);
         this.mTargetCHAPPanel.Controls.Add(this.label3);
         this.mTargetCHAPPanel.Controls.Add(this.mTargetLoginName);
         this.mTargetCHAPPanel.Controls.Add(this.mTargetUseInitiatorNameCheck);
         this.mTargetCHAPPanel.Controls.Add(this.label4);
         this.mTargetCHAPPanel.Name = "mTargetCHAPPanel";
         //
         // mTargetSecret
         //
         resources.ApplyResources(this.mTargetSecret, "mTargetSecret");
         this.mTargetSecret.Name = "mTargetSecret";
         this.mTargetSecret.UseSystemPasswordChar = true;
         this.mTargetSecret.TextChanged += new System.EventHandler(this.mTargetSecret_TextChanged);
         //
         // label3
         //
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         //
         // mTargetLoginName
         //
         resources.ApplyResources(this.mTargetLoginName, "mTargetLoginName");
         this.mTargetLoginName.Name = "mTargetLoginName";
         this.mTargetLoginName.TextChanged += new System.EventHandler(this.mTargetLoginName_TextChanged);
         //
         // mTargetUseInitiatorNameCheck
         //
         resources.ApplyResources(this.mTargetUseInitiatorNameCheck, "mTargetUseInitiatorNameCheck");
         this.mTargetUseInitiatorNameCheck.Name = "mTargetUseInitiatorNameCheck";
         this.mTargetUseInitiatorNameCheck.CheckedChanged += new System.EventHandler(this.mTargetUseInitiatorNameCheck_CheckedChanged);
         //
         // label4
         //
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         //
         // mArrayGrpBox
         //
         resources.ApplyResources(this.mArrayGrpBox, "mArrayGrpBox");
         this.mArrayGrpBox.Controls.Add(this.mInheritArrayCheckbox);
         this.mArrayGrpBox.Controls.Add(this.label1);
         this.mArrayGrpBox.Controls.Add(this.mArrayOptionCombo);
         this.mArrayGrpBox.Controls.Add(this.mArrayCHAPPanel);
         this.mArrayGrpBox.Name = "mArrayGrpBox";
         this.mArrayGrpBox.TabStop = false;
         //
         // mInheritArrayCheckbox
         //
         resources.ApplyResources(this.mInheritArrayCheckbox, "mInheritArrayCheckbox");
         this.mInheritArrayCheckbox.Name = "mInheritArrayCheckbox";
         this.mInheritArrayCheckbox.UseVisualStyleBackColor = true;
         this.mInheritArrayCheckbox.CheckedChanged += new System.EventHandler(this.mInheritArrayCheckbox_CheckedChanged);
         //
         // label1
         //
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         //
         // mArrayOptionCombo
         //
         resources.ApplyResources(this.mArrayOptionCombo, "mArrayOptionCombo");
         this.mArrayOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mArrayOptionCombo.FormattingEnabled = true;
         this.mArrayOptionCombo.Name = "mArrayOptionCombo";
         this.mArrayOptionCombo.SelectedIndexChanged += new System.EventHandler(this.mArrayOptionCombo_SelectedIndexChanged);
         //
         // mArrayCHAPPanel
         //
         resources.ApplyResources(this.mArrayCHAPPanel, "mArrayCHAPPanel");
         this.mArrayCHAPPanel.Controls.Add(this.mArraySecret);
         this.mArrayCHAPPanel.Controls.Add(this.staticCHAPSecret);
         this.mArrayCHAPPanel.Controls.Add(this.mArrayLoginName);
         this.mArrayCHAPPanel.Controls.Add(this.mArrayUseInitiatorNameCheck);
         this.mArrayCHAPPanel.Controls.Add(this.staticLoginName);
         this.mArrayCHAPPanel.Name = "mArrayCHAPPanel";
         //
         // mArraySecret
         //
         resources.ApplyResources(this.mArraySecret, "mArraySecret");
         this.mArraySecret.Name = "mArraySecret";
         this.mArraySecret.UseSystemPasswordChar = true;
         this.mArraySecret.TextChanged += new System.EventHandler(this.mArraySecret_TextChanged);
         //
         // staticCHAPSecret
         //
         resources.ApplyResources(this.staticCHAPSecret, "staticCHAPSecret");
         this.staticCHAPSecret.Name = "staticCHAPSecret";
         //
         // mArrayLoginName
         //
         resources.ApplyResources(this.mArrayLoginName, "mArrayLoginName");
         this.mArrayLoginName.Name = "mArrayLoginName";
         this.mArrayLoginName.TextChanged += new System.EventHandler(this.mArrayLoginName_TextChanged);
         //
         // mArrayUseInitiatorNameCheck
         //
         resources.ApplyResources(this.mArrayUseInitiatorNameCheck, "mArrayUseInitiatorNameCheck");
         this.mArrayUseInitiatorNameCheck.Name = "mArrayUseInitiatorNameCheck";
         this.mArrayUseInitiatorNameCheck.CheckedChanged += new System.EventHandler(this.mArrayUseInitiatorNameCheck_CheckedChanged);
         //
         // staticLoginName
         //
         resources.ApplyResources(this.staticLoginName, "staticLoginName");
         this.staticLoginName.Name = "staticLoginName";
         //
         // mLabelDesc
         //
         resources.ApplyResources(this.mLabelDesc, "mLabelDesc");
         this.mLabelDesc.Name = "mLabelDesc";
         //
         // FormCHAPAuthentication
         //
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mMasterPanel);
         this.Name = "FormCHAPAuthentication";
         this.Controls.SetChildIndex(this.mMasterPanel, 0);
         this.mMasterPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mImageInfo)).EndInit();
         this.mTargetGrpBox.ResumeLayout(false);
         this.mTargetGrpBox.PerformLayout();
         this.mTargetCHAPPanel.ResumeLayout(false);
         this.mTargetCHAPPanel.PerformLayout();
         this.mArrayGrpBox.ResumeLayout(false);
         this.mArrayGrpBox.PerformLayout();
         this.mArrayCHAPPanel.ResumeLayout(false);
         this.mArrayCHAPPanel.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Ticking copies mInitiatorName into the login box and locks it; unticking unlocks it and
      /// clears it. Either text change raises TextChanged, which can clear both secrets through
      /// MaybeClearSecrets.
      /// </summary>
      private void mTargetUseInitiatorNameCheck_CheckedChanged(object sender, EventArgs e)
      {
         mTargetLoginName.Enabled = !mTargetUseInitiatorNameCheck.Checked;
         if (mTargetLoginName.Enabled)
         {
            mTargetLoginName.Text = "";
         }
         else
         {
            mTargetLoginName.Text = mInitiatorName;
         }
      }

      /// <summary>
      /// Array-side counterpart of the target handler, with the same locking, filling and clearing
      /// of the name.
      /// </summary>
      private void mArrayUseInitiatorNameCheck_CheckedChanged(object sender, EventArgs e)
      {
         mArrayLoginName.Enabled = !mArrayUseInitiatorNameCheck.Checked;
         if (mArrayLoginName.Enabled)
         {
            mArrayLoginName.Text = "";
         }
         else
         {
            mArrayLoginName.Text = mInitiatorName;
         }
      }

      /// <summary>
      /// A new target option updates the target panel and reapplies the array list rules. It also
      /// clears both secrets if they still hold the value from Util.GetServerDummyChapSecret(),
      /// unless InitializeForm is running.
      /// </summary>
      private void mTargetOptionCombo_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateTargetCHAPState();
         ApplyArrayOptionDependencies();
         MaybeClearSecrets(SecretType.Both);
      }

      private void mArrayOptionCombo_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateArrayCHAPState();
         MaybeClearSecrets(SecretType.Both);
      }

      /// <summary>
      /// The array list is reapplied because GetTargetOption switches to the parent's option while
      /// the inherit box is visible and checked.
      /// </summary>
      private void mInheritTargetCheckBox_CheckedChanged(object sender, EventArgs e)
      {
         UpdateTargetCHAPState();
         mTargetOptionCombo.Enabled = !mInheritTargetCheckBox.Checked;

         ApplyArrayOptionDependencies();
      }

      private void mInheritArrayCheckbox_CheckedChanged(object sender, EventArgs e)
      {
         UpdateArrayCHAPState();
         mArrayOptionCombo.Enabled = !mInheritArrayCheckbox.Checked;
      }

      /// <summary>
      /// Credentials are editable only for a selected option other than Prohibited on a
      /// non-inherited side. InitializeForm applies the same rule directly.
      /// </summary>
      private void UpdateTargetCHAPState()
      {
         string targetOption = (string)mTargetOptionCombo.SelectedItem;
         mTargetCHAPPanel.Enabled = (targetOption != null) && (targetOption != CHAP_PROHIBITED) && !mInheritTargetCheckBox.Checked;
      }

      private void UpdateArrayCHAPState()
      {
         string arrayOption = (string)mArrayOptionCombo.SelectedItem;
         mArrayCHAPPanel.Enabled = (arrayOption != null) && (arrayOption != CHAP_PROHIBITED) && !mInheritArrayCheckbox.Checked;
      }

      /// <summary>
      /// Does nothing while InitializeForm runs. Otherwise each secret selected by the flags is
      /// emptied if it still equals Util.GetServerDummyChapSecret(); for example, Both is 3, so 3
      /// &amp; Target (1) and 3 &amp; Array (2) are both non-zero and both boxes are checked.
      /// </summary>
      private void MaybeClearSecrets(SecretType whichSecret)
      {
         if (mInitializing)
         {
            return;
         }

         if (0 != (whichSecret & SecretType.Target))
         {
            if (mTargetSecret.Text == Util.GetServerDummyChapSecret())
            {
               mTargetSecret.Text = string.Empty;
            }
         }
         if (0 != (whichSecret & SecretType.Array))
         {
            if (mArraySecret.Text == Util.GetServerDummyChapSecret())
            {
               mArraySecret.Text = string.Empty;
            }
         }
      }

      private void mTargetLoginName_TextChanged(object sender, EventArgs e)
      {
         MaybeClearSecrets(SecretType.Both);
      }

      private void mArrayLoginName_TextChanged(object sender, EventArgs e)
      {
         MaybeClearSecrets(SecretType.Both);
      }

      /// <summary>
      /// Editing one secret clears only the other side's secret, so the text being typed is never
      /// wiped by its own change event; the array handler mirrors this.
      /// </summary>
      private void mTargetSecret_TextChanged(object sender, EventArgs e)
      {
         MaybeClearSecrets(SecretType.Array);
      }

      private void mArraySecret_TextChanged(object sender, EventArgs e)
      {
         MaybeClearSecrets(SecretType.Target);
      }

      /// <summary>
      /// The parent's option is used only when the inherit box is visible and checked and parent
      /// properties were given. A null or empty parent type falls back to the combo selection, and
      /// a parent type missing from the dictionary makes GetClientString throw.
      /// </summary>
      private string GetTargetOption()
      {
         string targetOption = null;

         if ((mInheritTargetCheckBox.Visible) && (mInheritTargetCheckBox.Checked) && (mParentAuthProps != null))
         {
            targetOption = GetClientString(mParentAuthProps.ChapAuthenticationType);
         }

         if (string.IsNullOrEmpty(targetOption))
         {
            targetOption = (string)mTargetOptionCombo.SelectedItem;
         }
         return targetOption;
      }

      /// <summary>
      /// Array-side counterpart of GetTargetOption, reading MutualChapAuthenticationType from the
      /// parent.
      /// </summary>
      private string GetArrayOption()
      {
         string arrayOption = null;

         if ((mInheritArrayCheckbox.Visible) && (mInheritArrayCheckbox.Checked) && (mParentAuthProps != null))
         {
            arrayOption = GetClientString(mParentAuthProps.MutualChapAuthenticationType);
         }
         if (string.IsNullOrEmpty(arrayOption))
         {
            arrayOption = (string)mArrayOptionCombo.SelectedItem;
         }
         return arrayOption;
      }

      private EvteTo.CustomControls.PanelEx mMasterPanel;
      private System.Windows.Forms.GroupBox mArrayGrpBox;
      private System.Windows.Forms.Label staticLoginName;
      private System.Windows.Forms.CheckBox mArrayUseInitiatorNameCheck;
      private System.Windows.Forms.TextBox mArrayLoginName;
      private System.Windows.Forms.Label staticCHAPSecret;
      private System.Windows.Forms.TextBox mArraySecret;
      private System.Windows.Forms.Panel mArrayCHAPPanel;
      private System.Windows.Forms.Label mLabelDesc;
      private System.Windows.Forms.GroupBox mTargetGrpBox;
      private System.Windows.Forms.Panel mTargetCHAPPanel;
      private System.Windows.Forms.TextBox mTargetSecret;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox mTargetLoginName;
      private System.Windows.Forms.CheckBox mTargetUseInitiatorNameCheck;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox mArrayOptionCombo;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox mTargetOptionCombo;
      private System.Windows.Forms.CheckBox mInheritTargetCheckBox;
      private System.Windows.Forms.CheckBox mInheritArrayCheckbox;
      private System.Windows.Forms.Label mSecretWarning;
      private System.Windows.Forms.PictureBox mImageInfo;
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Shared by the AuthProps setter, InitializeForm and InitializeAuthProps; the getter creates
      /// it when null.
      /// </summary>
      private Vmomi.Host.InternetScsiHba.AuthenticationProperties mAuthProps;
      private Vmomi.Host.InternetScsiHba.AuthenticationCapabilities mAuthCapabilites;
      private string mInitiatorName;

      private bool mLegacyChap;
      AuthenticationPropertiesEx mParentAuthProps;

      /// <summary>
      /// Two-way lookups between localized combo text and server enum names, filled once per form
      /// by InitializeChapStrings.
      /// </summary>
      private Dictionary<string, string> mClnToSrv;
      private Dictionary<string, string> mSrvToCln;

      private bool mIsAdapter = true;           // true if adapter, false is target
      private bool mIsSoftwareBased = true;

      /// <summary>
      /// Localized display strings, not server names. The combos hold these, and == compares them
      /// by string value.
      /// </summary>
      private string CHAP_PROHIBITED;
      private string CHAP_DISCOURAGED;
      private string CHAP_PREFERRED;
      private string CHAP_REQUIRED;

      /// <summary>
      /// True only while InitializeForm runs, so MaybeClearSecrets ignores the change events it
      /// causes.
      /// </summary>
      private bool mInitializing = false;

      /// <summary>
      /// Bit flags for MaybeClearSecrets; Both combines the two bits.
      /// </summary>
      private enum SecretType
      {
         Target = 0x1,
         Array = 0x2,
         Both = Target | Array
      }
   }
}
