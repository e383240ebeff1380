/*
 * A dialog that either creates a custom storage capability with a name and description, or edits
 * only the description of an existing one. The constructor picks the mode, fills the fields and
 * obtains the capability service. Clicking OK validates the input, disables itself, shows a wait
 * cursor and issues an asynchronous call. That call's return handler restores the cursor, then
 * either closes the dialog with a result or reports the error and re-enables OK. After an OK
 * close, Capability holds the created or edited capability.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Fault;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Sps.Datastore;
using Sps.Profile;

namespace VpxClient.StoragePBM
{
   public partial class AddCapabilityForm : Form
   {
      #region Member variables
      /// <summary>
      /// Set by the constructor. It decides both the title and whether OK updates a description or
      /// creates a capability.
      /// </summary>
      private bool mInEditMode = false;
      private CustomLabelCapability mCapability;
      private StorageLabelCapability.Information mCapabilityInformation;
      private StorageCapabilityService mCapabilityService;
      #endregion
      #region Public interface
      public AddCapabilityForm(Service vcService)
      : this(vcService, null, null, false)
      {
      }

      /// <summary>
      /// In edit mode, capability is the object to update and capabilityInformation supplies its
      /// current label and description. The one-argument constructor passes null for both.
      /// </summary>
      public AddCapabilityForm(Service vcService, CustomLabelCapability capability, StorageLabelCapability.Information capabilityInformation, bool edit)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InEditMode = edit;
         if (InEditMode)
         {
            VpxDebug.Assert(capability != null, "There must valid capability to edit!");
            if (null == capability || null == capabilityInformation)
            {
               return;
            }
            mCapability = capability;
            mCapabilityInformation = capabilityInformation;
            this.Text = Resource.GetString("StoragePBM.AddCapabilityForm.EditCapabilityText");
            mNameTextBox.Text = capabilityInformation.Label;
            // Only the description can be changed in edit mode; the label is shown read-only.
            mNameTextBox.Enabled = false;
            mDescriptionTextBox.Text = capabilityInformation.Description;
         }
         else
         {
            this.Text = Resource.GetString("StoragePBM.AddCapabilityForm.AddCapabilityText");
         }
         // Only the add path in mOkButton_Click uses this service.
         mCapabilityService = StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(vcService);
      }

      private void mOkButton_Click(object sender, EventArgs e)
      {
         if (!ValidateInput())
         {
            return;
         }
         // The cursor and OK-button state stay like this until a return handler runs. Every
         // failure path there re-enables OK so the user can retry.
         this.Cursor = Cursors.WaitCursor;
         mOkButton.Enabled = false;
         string newDescription = mDescriptionTextBox.Text.Trim();
         if (InEditMode)
         {
            // The comparison uses the trimmed text. For example, a stored "Gold" against a box
            // holding "Gold  " counts as unchanged and takes the Ignore path.
            bool descriptionChanged = !mCapabilityInformation.Description.Equals(newDescription);
            if (!descriptionChanged)
            {
               // emitting DialogResult.Ignore, will indiacte the calling method, no need to update the label
               DialogResult = DialogResult.Ignore;
               Close();
               return;
            }
            mCapability.UpdateDescription(
                     newDescription,
                     new MethodInvocationReturnHandler(
                         OnCapabilityDescriptionUpdated));
         }
         else
         {
            // Name and description are trimmed before sending, matching what ValidateInput
            // checked.
            mCapabilityService.CreateCustomLabelCapability(
                      mNameTextBox.Text.Trim(),
                      mDescriptionTextBox.Text.Trim(),
                      new MethodInvocationReturnHandler(
                          OnCapabilityCreated));
         }
      }

      /// <summary>
      /// Return handler for UpdateDescription. On success it closes the dialog with OK so the
      /// caller can refresh the capability.
      /// </summary>
      private void OnCapabilityDescriptionUpdated(MethodInvocation method)
      {
         this.Cursor = Cursors.Arrow;
         if (method.Error != null)
         {
            StoragePbmError.Handler(this, method);
            mOkButton.Enabled = true;
            return;
         }
         DialogResult = DialogResult.OK;
         Close();
      }

      private void OnCapabilityCreated(MethodInvocation method)
      {
         this.Cursor = Cursors.Arrow;
         if (method.Error != null)
         {
            // A name collision gets a specific duplicate-name message; every other fault goes to
            // the shared StoragePbm error handler.
            if (method.Error is AlreadyExists)
            {
               Dialogs.ShowError(
                          this,
                          Resource.GetString("StoragePBM.StorageProfiles.DuplicateCapabilityName"),
                          Resource.GetString("StoragePBM.StorageProfiles.NameValidationErrorMessageCaption"));
            }
            else
            {
               StoragePbmError.Handler(this, method);
            }
            mOkButton.Enabled = true;
            return;
         }

         VpxDebug.Assert(method.ReturnValue is CustomLabelCapability, String.Format("The result from {0} is not of the expected type CustomLabelCapability", method.MethodName));
         // The created capability is kept so the Capability property can hand it to the caller
         // after the dialog closes.
         mCapability = (CustomLabelCapability)method.ReturnValue;
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// The checks run in this order: name characters, name length, description length. The first
      /// failure shows a message and returns false, so at most one error appears per click.
      /// </summary>
      private bool ValidateInput()
      {
         // validate name
         string profileName = mNameTextBox.Text.Trim();
         if (!StoragePbmUtil.ValidateNameAgainstSpecialChars(profileName))
         {
            Dialogs.ShowError(
                               this,
                               Resource.GetString("StoragePBM.AddCapabilityForm.CapabilityNameValidationErrorMessage"),
                               Resource.GetString("StoragePBM.AddCapabilityForm.CapabilityNameValidationErrorMessageCaption"));
            return false;
         }
         // Length is measured after trimming, so surrounding spaces do not count toward the limit.
         if (profileName.Length > StoragePbmUtil.STORAGE_CAPABILITY_NAME_MAX_LENGTH)
         {
            Dialogs.ShowError(
                               this,
                               string.Format(
                                   Resource.GetString("StoragePBM.AddCapabilityForm.CapabilityNameLengthValidationErrorMessage"),
                                   StoragePbmUtil.STORAGE_CAPABILITY_NAME_MAX_LENGTH),
                               Resource.GetString("StoragePBM.AddCapabilityForm.CapabilityNameValidationErrorMessageCaption"));
            mNameTextBox.Select();
            mNameTextBox.Focus();
            return false;
         }
         // name is ok, now validate desc
         string description = mDescriptionTextBox.Text.Trim();
         if (description.Length > StoragePbmUtil.STORAGE_PROFILE_DESC_MAX_LENGTH)
         {
            Dialogs.ShowError(
                               this,
                               string.Format(
                                   Resource.GetString("StoragePBM.ManageCapabilitiesForm.CapabilityDescriptionLengthValidationErrorMessage"),
                                   StoragePbmUtil.STORAGE_CAPABILITY_DESC_MAX_LENGTH),
                               Resource.GetString("StoragePBM.AddCapabilityForm.CapabilityDescriptionValidationErrorMessageCaption"));
            mDescriptionTextBox.Select();
            mDescriptionTextBox.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// In add mode this is null until creation succeeds. In edit mode it is the capability passed
      /// to the constructor.
      /// </summary>
      public CustomLabelCapability Capability
      {
         get
         {
            return (mCapability);
         }
      }
      #endregion

      private void mCancelButton_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// OK is enabled only while the trimmed name is non-empty. In edit mode, assigning the name
      /// in the constructor fires this handler and enables OK.
      /// </summary>
      private void mNameTextBox_TextChanged(object sender, EventArgs e)
      {
         if (mNameTextBox.Text.Trim().Length > 0)
         {
            mOkButton.Enabled = true;
         }
         else
         {
            mOkButton.Enabled = false;
         }
      }

      /// <summary>
      /// Setting this after construction does not change the title or the fields, which the
      /// constructor fills from the value it was given.
      /// </summary>
      public bool InEditMode
      {
         get
         {
            return (mInEditMode);
         }
         set
         {
            mInEditMode = value;
         }
      }
   }
}
