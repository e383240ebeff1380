/*
 * Lets the user rename a storage profile and change its description through the profile manager's
 * asynchronous update. The constructor reads the current name and annotation as the originals. OK
 * compares the trimmed text with them and either closes with Ignore, or disables itself and sends
 * an update. The update's callback then closes with OK, or reports the error and re-enables the
 * button. A null profile leaves OK disabled and the fields empty.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Fault;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Sps.Profile;

namespace VpxClient.StoragePBM
{
   /// <summary>
   /// Edits the name and description of a storage profile. OK sends the update through the
   /// storage profile manager and closes with DialogResult.OK only once the server accepted it;
   /// an unchanged profile closes with DialogResult.Ignore and sends nothing.
   /// </summary>
   public class EditStorageProfileForm : Form
   {
      #region Member variables
      private StorageProfile mProfile;
      private ProfileManager mProfileManager;
      private string mOriginalName = string.Empty;
      private string mOriginalDescription = string.Empty;

      private GroupBox staticNameGroupBox;
      private TextBox mNameTextBox;
      private GroupBox staticDescriptionGroupBox;
      private TextBox mDescriptionTextBox;
      private Button mOkButton;
      private Button mCancelButton;
      #endregion

      #region Public interface
      public EditStorageProfileForm(Service service, StorageProfile profile)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         VpxDebug.Assert(profile != null, "There must valid storage profile to edit!");
         mProfile = profile;
         mProfileManager = StoragePbmServicesFactory.GetStorageProfileManagerInstance(service);
         if (null == mProfile)
         {
            mOkButton.Enabled = false;
            return;
         }
         StorageProfile.ConfigInfo configInfo = mProfile.QueryConfigInfo();
         if (null != configInfo)
         {
            // Null becomes empty, so a profile without an annotation and an empty description box
            // count as unchanged.
            mOriginalName = configInfo.Name ?? string.Empty;
            mOriginalDescription = configInfo.Annotation ?? string.Empty;
         }
         this.Text = mOriginalName;
         mNameTextBox.Text = mOriginalName;
         mDescriptionTextBox.Text = mOriginalDescription;
      }
      #endregion

      #region Event handlers
      private void mOkButton_Click(object sender, EventArgs e)
      {
         string newName = mNameTextBox.Text.Trim();
         string newDescription = mDescriptionTextBox.Text.Trim();
         if (newName.Equals(mOriginalName) && newDescription.Equals(mOriginalDescription))
         {
            // Nothing changed: the caller is told not to refresh.
            DialogResult = DialogResult.Ignore;
            Close();
            return;
         }
         // Without a manager the click does nothing and the form stays open.
         if (null == mProfileManager)
         {
            VpxDebug.Assert(false, "Could not retrieve Storage Profile Manager!");
            return;
         }
         this.Cursor = Cursors.WaitCursor;
         // OK stays disabled while the update is pending, so a second click cannot send a second
         // update before the callback arrives.
         mOkButton.Enabled = false;

         StorageProfile.LabelConfigSpec updateSpec = new StorageProfile.LabelConfigSpec();
         updateSpec.Name = newName;
         updateSpec.Annotation = newDescription;
         mProfileManager.UpdateStorageProfile(mProfile,
                                              updateSpec,
                                              new MethodInvocationReturnHandler(OnStorageProfileUpdated));
      }

      private void OnStorageProfileUpdated(MethodInvocation method)
      {
         // The callback restores the cursor on both outcomes. On error the form stays open with
         // the user's text, so it can be corrected and sent again.
         this.Cursor = Cursors.Arrow;
         if (method.Error != null)
         {
            // A DuplicateName fault gets its own message, and any other error goes to
            // StoragePbmError.Handler.
            if (method.Error is DuplicateName)
            {
               Dialogs.ShowError(
                          this,
                          Resource.GetString("StoragePBM.StorageProfiles.DuplicatePolicyName"),
                          Resource.GetString("StoragePBM.StorageProfiles.NameValidationErrorMessageCaption"));
            }
            else
            {
               StoragePbmError.Handler(this, method);
            }
            mOkButton.Enabled = true;
            return;
         }
         DialogResult = DialogResult.OK;
         Close();
      }

      private void mCancelButton_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      private void mNameTextBox_TextChanged(object sender, EventArgs e)
      {
         // A blank or all-space name disables OK while the user types.
         mOkButton.Enabled = mNameTextBox.Text.Trim().Length > 0;
      }
      #endregion

      #region Designer
      /// <summary>
      /// AcceptButton and CancelButton make Enter run the OK handler and Escape run the Cancel
      /// handler.
      /// </summary>
      private void InitializeComponent()
      {
         this.staticNameGroupBox = new GroupBox();
         this.mNameTextBox = new TextBox();
         this.staticDescriptionGroupBox = new GroupBox();
         this.mDescriptionTextBox = new TextBox();
         this.mOkButton = new Button();
         this.mCancelButton = new Button();
         this.staticNameGroupBox.SuspendLayout();
         this.staticDescriptionGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticNameGroupBox
         // 
         this.staticNameGroupBox.Controls.Add(this.mNameTextBox);
         this.staticNameGroupBox.Location = new System.Drawing.Point(12, 12);
         this.staticNameGroupBox.Size = new System.Drawing.Size(360, 50);
         this.staticNameGroupBox.Name = "staticNameGroupBox";
         // 
         // mNameTextBox
         // 
         this.mNameTextBox.Location = new System.Drawing.Point(8, 18);
         this.mNameTextBox.Size = new System.Drawing.Size(344, 20);
         this.mNameTextBox.Name = "mNameTextBox";
         this.mNameTextBox.TextChanged += new System.EventHandler(this.mNameTextBox_TextChanged);
         // 
         // staticDescriptionGroupBox
         // 
         this.staticDescriptionGroupBox.Controls.Add(this.mDescriptionTextBox);
         this.staticDescriptionGroupBox.Location = new System.Drawing.Point(12, 68);
         this.staticDescriptionGroupBox.Size = new System.Drawing.Size(360, 110);
         this.staticDescriptionGroupBox.Name = "staticDescriptionGroupBox";
         // 
         // mDescriptionTextBox
         // 
         this.mDescriptionTextBox.Location = new System.Drawing.Point(8, 18);
         this.mDescriptionTextBox.Size = new System.Drawing.Size(344, 84);
         this.mDescriptionTextBox.Multiline = true;
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         // 
         // mOkButton
         // 
         this.mOkButton.Location = new System.Drawing.Point(216, 188);
         this.mOkButton.Size = new System.Drawing.Size(75, 23);
         this.mOkButton.Text = Resource.GetString("Common.OK");
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // mCancelButton
         // 
         this.mCancelButton.Location = new System.Drawing.Point(297, 188);
         this.mCancelButton.Size = new System.Drawing.Size(75, 23);
         this.mCancelButton.Text = Resource.GetString("Common.Cancel");
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
         // 
         // $this
         // 
         this.AcceptButton = this.mOkButton;
         this.CancelButton = this.mCancelButton;
         this.ClientSize = new System.Drawing.Size(384, 223);
         this.Controls.Add(this.staticNameGroupBox);
         this.Controls.Add(this.staticDescriptionGroupBox);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Name = "EditStorageProfileForm";
         this.staticNameGroupBox.ResumeLayout(false);
         this.staticNameGroupBox.PerformLayout();
         this.staticDescriptionGroupBox.ResumeLayout(false);
         this.staticDescriptionGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
