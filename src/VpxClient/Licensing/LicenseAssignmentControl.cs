using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Licensing.HostConnection;
using VpxClient.Licensing.InMemoryModel;
using VpxClientCommon.Util;

namespace VpxClient.Licensing
{
   /// <summary>
   /// Chooses the license of one entity: one of the licenses that fit it, or a new key (with a
   /// label where SupportLicenseLabels is set). Through the license editor the choice is put into
   /// the editor by Save (a new key is first decoded by the server, which may refuse it); through a
   /// host editor the caller sends LicenseKey to the host itself.
   /// </summary>
   public class LicenseAssignmentControl : UserControl
   {
      private LicenseEditor mLicenseEditor;
      private HostLicenseEditor mHostLicenseEditor;
      private LicenseEntity mLicenseEntity;
      private LicenseData mInitialLicense;
      private bool mSupportLicenseLabels;

      private Container components = null;
      private Label mCurrentLicenseLabel;
      private RadioButton mExistingKeyRadio;
      private LicenseList mLicenseList;
      private Panel mNewKeyPanel;
      private RadioButton mNewKeyRadio;
      private MultiLicenseTextBox mNewKeyBox;
      private Label mLabelLabel;
      private TextBox mLabelBox;

      /// <summary>
      /// Raised when the chosen license changes: another license, the other choice, or an edit of
      /// the new key.
      /// </summary>
      public event EventHandler LicenseKeyChanged;

      public LicenseAssignmentControl()
      {
         InitializeComponent();
         mExistingKeyRadio.Text = Resource.GetString("Licensing.LicenseAssignmentControl.ExistingKey");
         mNewKeyRadio.Text = Resource.GetString("Licensing.LicenseAssignmentControl.NewKey");
         mLabelLabel.Text = Resource.GetString("Licensing.LicenseAssignmentControl.Label");
         SupportLicenseLabels = false;
         UpdateChoice();
      }

      /// <summary>
      /// Whether a new key gets a label.
      /// </summary>
      public bool SupportLicenseLabels
      {
         get { return mSupportLicenseLabels; }
         set
         {
            mSupportLicenseLabels = value;
            mLabelLabel.Visible = mLabelBox.Visible = value;
         }
      }

      /// <summary>
      /// Shows the licenses of the editor that fit the entity, with the entity's license chosen.
      /// </summary>
      public void Initialize(LicenseEditor licenseEditor, LicenseEntity licenseEntity)
      {
         mLicenseEditor = licenseEditor;
         mHostLicenseEditor = null;
         mLicenseEntity = licenseEntity;

         LicenseAssignmentEditor assignments = licenseEditor.LicenseAssignmentEditor;
         mInitialLicense = assignments.GetAssignedLicense(licenseEntity);
         LicenseData[] unassignable;
         LicenseData[] available = assignments.GetAvailableLicenses(new LicenseEntity[] { licenseEntity }, out unassignable, true);
         ShowLicenses(available);
      }

      /// <summary>
      /// Shows the license the host holds, read through the host editor.
      /// </summary>
      public void Initialize(HostLicenseEditor hostLicenseEditor, LicenseEntity licenseEntity)
      {
         mLicenseEditor = null;
         mHostLicenseEditor = hostLicenseEditor;
         mLicenseEntity = licenseEntity;
         ShowLicenses(new LicenseData[0]);
         hostLicenseEditor.GetLicense(delegate(LicenseData license)
         {
            if (IsDisposed)
            {
               return;
            }
            mInitialLicense = license;
            ShowLicenses(license != null ? new LicenseData[] { license } : new LicenseData[0]);
         });
      }

      /// <summary>
      /// Shows the licenses of the editor that fit an entity the editor does not hold yet (a host
      /// being added) and that it may be given (not an expired license or evaluation), with the
      /// entity's own license as the initial one (null: none).
      /// </summary>
      public void Initialize(LicenseEditor licenseEditor, LicenseEntity licenseEntity, LicenseData initialLicense)
      {
         mLicenseEditor = licenseEditor;
         mHostLicenseEditor = null;
         mLicenseEntity = licenseEntity;
         mInitialLicense = initialLicense;
         LicenseData[] unassignable;
         List<LicenseData> available = new List<LicenseData>(licenseEditor.LicenseAssignmentEditor.GetAvailableLicenses(
            new LicenseEntity[] { licenseEntity }, out unassignable, true));
         available.RemoveAll(license => Array.IndexOf(unassignable, license) >= 0);
         ShowLicenses(available.ToArray());
      }

      /// <summary>
      /// Without the editor (a user who may not read the server's licenses): offers the entity's
      /// own license where given, and the evaluation period where given and the entity may still
      /// be evaluated; the own license is the initial one.
      /// </summary>
      public void Initialize(LicenseData initialLicense, LicenseData evaluationLicense, LicenseEntity licenseEntity)
      {
         mLicenseEditor = null;
         mHostLicenseEditor = null;
         mLicenseEntity = licenseEntity;
         mInitialLicense = initialLicense;
         List<LicenseData> licenses = new List<LicenseData>();
         if (initialLicense != null)
         {
            licenses.Add(initialLicense);
         }
         if (evaluationLicense != null && Util.CanEvaluateEntities(new LicenseEntity[] { licenseEntity }))
         {
            licenses.Add(evaluationLicense);
         }
         ShowLicenses(licenses.ToArray());
      }

      public string InitialLicenseKey
      {
         get { return mInitialLicense != null ? mInitialLicense.LicenseKey : null; }
      }

      public bool IsNewLicenseKey
      {
         get { return mNewKeyRadio.Checked; }
      }

      /// <summary>
      /// The chosen key: the new key as typed, or the key of the chosen license; null when none is
      /// chosen.
      /// </summary>
      public string LicenseKey
      {
         get
         {
            if (IsNewLicenseKey)
            {
               string[] keys = mNewKeyBox.LicenseKeys;
               return keys.Length > 0 ? keys[0] : null;
            }
            LicenseData license = SelectedLicense;
            return license != null ? license.LicenseKey : null;
         }
      }

      /// <summary>
      /// True when a license is chosen, or a new key has the written form of a key.
      /// </summary>
      public bool IsControlValid
      {
         get { return IsNewLicenseKey ? mNewKeyBox.SyntaxValid : SelectedLicense != null; }
      }

      /// <summary>
      /// Warns when the chosen license lacks features of the entity's license, and refuses it when
      /// the entity uses them; false when the change must not go ahead. A new key is not known
      /// before the server decodes it, so it is not checked here.
      /// </summary>
      public bool CheckForLicenseDowngrade()
      {
         LicenseData newLicense = IsNewLicenseKey ? null : SelectedLicense;
         if (newLicense == null || mInitialLicense == null || mLicenseEntity == null)
         {
            return true;
         }
         IList<string> unavailableFeatures;
         IList<string> inUseFeatures;
         Util.CheckForLicenseDowngrade(mInitialLicense, mLicenseEntity, newLicense,
                                       out unavailableFeatures, out inUseFeatures);
         LicenseEntity[] entities = { mLicenseEntity };
         LicenseData[] oldLicenses = { mInitialLicense };
         if (inUseFeatures.Count > 0)
         {
            using (LicenseDowngradeErrorForm form = new LicenseDowngradeErrorForm(
                      LicenseDowngradePanel.LicenseDowngradeErrorType.FeaturesInUse))
            {
               form.MsgText = Util.FormatLicenseDowngradeProblemsMsg(entities, oldLicenses, newLicense, false);
               form.ShowDialog(this);
            }
            return false;
         }
         if (unavailableFeatures.Count > 0)
         {
            using (LicenseDowngradeErrorForm form = new LicenseDowngradeErrorForm(
                      LicenseDowngradePanel.LicenseDowngradeErrorType.UnavailableFeatures))
            {
               form.MsgText = Util.FormatLicenseDowngradeProblemsMsg(entities, oldLicenses, newLicense, true);
               return form.ShowDialog(this) == DialogResult.OK;
            }
         }
         return true;
      }

      /// <summary>
      /// Puts the choice into the license editor: a new key is added (the server decodes it) and
      /// assigned, a chosen license is assigned. False, with the reason shown, when the server
      /// refuses the key or the key is expired or not valid.
      /// </summary>
      public bool Save()
      {
         string licenseKey = LicenseKey;
         if (mLicenseEditor == null || licenseKey == null)
         {
            return false;
         }
         if (IsNewLicenseKey)
         {
            LicenseData[] existingKeys;
            LicenseData[] expiredKeys;
            LicenseData[] invalidKeys;
            try
            {
               mLicenseEditor.AddLicenses(new string[] { licenseKey },
                  mSupportLicenseLabels ? mLabelBox.Text : null,
                  out existingKeys, out expiredKeys, out invalidKeys);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
               return false;
            }
            if (invalidKeys.Length > 0)
            {
               string diagnostic = Util.GetDiagnosticMsg(invalidKeys[0], mLicenseEntity.Service);
               Dialogs.ShowError(string.IsNullOrEmpty(diagnostic) ?
                  Resource.GetString("Licensing.LicenseAssignmentForm.LicenseUnknownError") :
                  string.Format(Resource.GetString("Licensing.LicenseAssignmentForm.LicenseErrorFormat"), diagnostic));
               return false;
            }
            if (expiredKeys.Length > 0)
            {
               Dialogs.ShowError(string.Format(Resource.GetString("Licensing.LicenseAssignmentControl.ExpiredKeyFormat"),
                  Util.GetLicenseNameAndKey(expiredKeys[0])));
               return false;
            }
         }
         try
         {
            return mLicenseEditor.LicenseAssignmentEditor.SetAssignedLicense(mLicenseEntity, licenseKey) != null;
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
            return false;
         }
      }

      private LicenseData SelectedLicense
      {
         get
         {
            LicenseData[] selected = mLicenseList.SelectedLicenses;
            return selected.Length > 0 ? selected[0] : null;
         }
      }

      private void ShowLicenses(LicenseData[] licenses)
      {
         mLicenseList.Licenses = licenses;
         mCurrentLicenseLabel.Text = mInitialLicense != null ? Util.GetLicenseNameAndKey(mInitialLicense) : string.Empty;
         for (int i = 0; i < licenses.Length; i++)
         {
            if (mInitialLicense != null && licenses[i].LicenseKey == mInitialLicense.LicenseKey)
            {
               mLicenseList.Items[i].Selected = true;
            }
         }
         mExistingKeyRadio.Checked = licenses.Length > 0;
         mNewKeyRadio.Checked = licenses.Length == 0;
         UpdateChoice();
      }

      private void UpdateChoice()
      {
         mLicenseList.Enabled = mExistingKeyRadio.Checked;
         mNewKeyBox.Enabled = mLabelBox.Enabled = mNewKeyRadio.Checked;
      }

      /// <summary>
      /// The two choices sit in different panels, so each unchecks the other.
      /// </summary>
      private void OnChoiceChanged(object sender, EventArgs e)
      {
         RadioButton radio = (RadioButton)sender;
         if (radio.Checked)
         {
            (radio == mExistingKeyRadio ? mNewKeyRadio : mExistingKeyRadio).Checked = false;
         }
         OnLicenseKeyChanged(sender, e);
      }

      private void OnLicenseKeyChanged(object sender, EventArgs e)
      {
         UpdateChoice();
         if (LicenseKeyChanged != null)
         {
            LicenseKeyChanged(this, EventArgs.Empty);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseAssignmentControl));
         mCurrentLicenseLabel = new Label();
         mExistingKeyRadio = new RadioButton();
         mLicenseList = new LicenseList();
         mNewKeyPanel = new Panel();
         mNewKeyRadio = new RadioButton();
         mNewKeyBox = new MultiLicenseTextBox();
         mLabelLabel = new Label();
         mLabelBox = new TextBox();
         mNewKeyPanel.SuspendLayout();
         SuspendLayout();

         mCurrentLicenseLabel.AutoEllipsis = true;
         mCurrentLicenseLabel.Dock = DockStyle.Top;
         resources.ApplyResources(mCurrentLicenseLabel, "mCurrentLicenseLabel");
         mCurrentLicenseLabel.Name = "mCurrentLicenseLabel";

         mExistingKeyRadio.Dock = DockStyle.Top;
         resources.ApplyResources(mExistingKeyRadio, "mExistingKeyRadio");
         mExistingKeyRadio.Name = "mExistingKeyRadio";
         mExistingKeyRadio.CheckedChanged += new EventHandler(OnChoiceChanged);

         mLicenseList.Dock = DockStyle.Fill;
         mLicenseList.FullRowSelect = true;
         mLicenseList.HideSelection = false;
         mLicenseList.MultiSelect = false;
         resources.ApplyResources(mLicenseList, "mLicenseList");
         mLicenseList.Name = "mLicenseList";
         mLicenseList.SelectedIndexChanged += new EventHandler(OnLicenseKeyChanged);

         mNewKeyRadio.Dock = DockStyle.Top;
         resources.ApplyResources(mNewKeyRadio, "mNewKeyRadio");
         mNewKeyRadio.Name = "mNewKeyRadio";
         mNewKeyRadio.CheckedChanged += new EventHandler(OnChoiceChanged);

         mNewKeyBox.AcceptsReturn = false;
         mNewKeyBox.Dock = DockStyle.Top;
         mNewKeyBox.Multiline = false;
         resources.ApplyResources(mNewKeyBox, "mNewKeyBox");
         mNewKeyBox.Name = "mNewKeyBox";
         mNewKeyBox.TextChanged += new EventHandler(OnLicenseKeyChanged);

         mLabelLabel.Dock = DockStyle.Top;
         resources.ApplyResources(mLabelLabel, "mLabelLabel");
         mLabelLabel.Name = "mLabelLabel";

         mLabelBox.Dock = DockStyle.Top;
         resources.ApplyResources(mLabelBox, "mLabelBox");
         mLabelBox.Name = "mLabelBox";

         mNewKeyPanel.AutoSize = true;
         mNewKeyPanel.Controls.Add(mLabelBox);
         mNewKeyPanel.Controls.Add(mLabelLabel);
         mNewKeyPanel.Controls.Add(mNewKeyBox);
         mNewKeyPanel.Controls.Add(mNewKeyRadio);
         mNewKeyPanel.Dock = DockStyle.Bottom;
         mNewKeyPanel.Name = "mNewKeyPanel";

         Controls.Add(mLicenseList);
         Controls.Add(mNewKeyPanel);
         Controls.Add(mExistingKeyRadio);
         Controls.Add(mCurrentLicenseLabel);
         Name = "LicenseAssignmentControl";
         resources.ApplyResources(this, "$this");
         mNewKeyPanel.ResumeLayout(false);
         ResumeLayout(false);
      }
   }
}
