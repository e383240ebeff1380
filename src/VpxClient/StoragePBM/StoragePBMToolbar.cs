/*
 * Builds a five-button toolbar for storage profile policies, sets each button's state from the
 * privileges and the storage profile found in the current VimContext, and routes clicks to
 * StoragePbmUtil actions or modal forms. Every button starts disabled except SPBM enablement,
 * which no code path here disables. Setting VimContext re-evaluates the button states. The create,
 * edit and delete actions receive FireStorageProfileChanged as a callback, and it raises
 * StorageProfileChanged to subscribers.
 */
using System;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Toolbars;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon;
using Sps.Profile;
using VmomiSupport;

namespace VpxClient.StoragePBM
{
   public partial class StoragePBMToolbar : ToolbarBase, IStorageProfileChangedCapable
   {
      /// <summary>
      /// Button IDs are passed to AddButton and matched against ButtonEx.ID in OnButtonClicked, so
      /// each must be unique and match a switch case.
      /// </summary>
      public const string BUTTON_ADD_PROFILE = "add";
      public const string BUTTON_EDIT_PROFILE = "edit";
      public const string BUTTON_REMOVE_PROFILE = "remove";
      public const string BUTTON_MANAGE_CAPABILITIES = "manage_capabilities";
      public const string BUTTON_MANAGE_SPBM_ENABLEMENT = "manage_spbm_enablement";

      // Cached buttons
      private ButtonEx mAddStorageProfileButton;
      private ButtonEx mEditStorageProfileButton;
      private ButtonEx mDeleteStorageProfileButton;
      private ButtonEx mManageStorageCapabilitiesButton;
      private ButtonEx mManageSpbmEnablementButton;
      
      /// <summary>
      /// Set only by RefreshToolbar from the context; edit and remove act on it. When it is null,
      /// those two buttons are disabled.
      /// </summary>
      private StorageProfile mStorageProfile;

      /// <summary>
      /// Explicit accessors over a private delegate field, so FireStorageProfileChanged can test
      /// the field and invoke it directly.
      /// </summary>
      public event EventHandler StorageProfileChanged
      {
         add { mStorageProfileChanged += value; }
         remove { mStorageProfileChanged -= value; }
      }
      private EventHandler mStorageProfileChanged;

      /// <summary>
      /// DisableButtons walks the Buttons collection, so it must run after AddButtons has filled
      /// it.
      /// </summary>
      public StoragePBMToolbar()
      {
         InitializeComponent();
         AddButtons();
         DisableButtons();
      }

      /// <summary>
      /// The same localized string is passed for both text arguments. Each returned ButtonEx is
      /// cached so RefreshToolbar can set the buttons' states one by one.
      /// </summary>
      private void AddButtons()
      {
         mAddStorageProfileButton = AddButton( BUTTON_ADD_PROFILE, 
            Resource.GetString( "StoragePBM.StoragePBMToolbar.CreateStorageProfile" ),
            Resource.GetString( "StoragePBM.StoragePBMToolbar.CreateStorageProfile" ),
            "icons/StoragePBM/storage_profile_create" );

         mEditStorageProfileButton = AddButton( BUTTON_EDIT_PROFILE, 
            Resource.GetString( "StoragePBM.StoragePBMToolbar.EditStorageProfile" ),
            Resource.GetString( "StoragePBM.StoragePBMToolbar.EditStorageProfile" ),
            "icons/StoragePBM/storage_profile_edit" );

         mDeleteStorageProfileButton = AddButton( BUTTON_REMOVE_PROFILE, 
            Resource.GetString( "StoragePBM.StoragePBMToolbar.DeleteStorageProfile" ),
            Resource.GetString( "StoragePBM.StoragePBMToolbar.DeleteStorageProfile" ),
            "icons/StoragePBM/storage_profile_delete" );

         mManageStorageCapabilitiesButton = AddButton( BUTTON_MANAGE_CAPABILITIES, 
            Resource.GetString( "StoragePBM.StoragePBMToolbar.ManageStorageCapabilities" ),
            Resource.GetString( "StoragePBM.StoragePBMToolbar.ManageStorageCapabilities" ),
            "icons/StoragePBM/manage_storage_capabilities" );

         mManageSpbmEnablementButton = AddButton( BUTTON_MANAGE_SPBM_ENABLEMENT, 
            Resource.GetString( "StoragePBM.StoragePBMToolbar.ManageSpbmEnablement" ),
            Resource.GetString( "StoragePBM.StoragePBMToolbar.ManageSpbmEnablement" ),
            "icons/StoragePBM/enable_policy" );
      }

      /// <summary>
      /// Fallback used at construction, on connection loss and when view privilege is missing; the
      /// enablement button is skipped.
      /// </summary>
      private void DisableButtons()
      {
         foreach (ButtonEx button in Buttons)
         {
            if (button != mManageSpbmEnablementButton)
            {
               button.State = ButtonState.Disabled;
            }
         }
      }

      /// <summary>
      /// The base handler runs first, then the button ID picks the action; an unknown ID does
      /// nothing.
      /// </summary>
      public override void OnButtonClicked( ButtonEx b )
      {
         base.OnButtonClicked( b );
         switch (b.ID)
         {
            case BUTTON_ADD_PROFILE:
               StoragePbmUtil.CreateStorageProfile( VimContext, FireStorageProfileChanged );
               break;
            case BUTTON_EDIT_PROFILE:
               StoragePbmUtil.EditStorageProfile( VimContext, mStorageProfile, FireStorageProfileChanged );
               break;
            case BUTTON_REMOVE_PROFILE:
               StoragePbmUtil.DeleteStorageProfile( mStorageProfile, FireStorageProfileChanged );
               break;
            case BUTTON_MANAGE_CAPABILITIES:
               // The form is shown modally and disposed when the dialog closes.
               using (var manageCapabilitiesForm = new ManageCapabilitiesForm(VimContext))
               {
                  manageCapabilitiesForm.ShowDialog();
               }
               break;
            case BUTTON_MANAGE_SPBM_ENABLEMENT:
               // The enablement button is never disabled, so it can be clicked before any context
               // is set; this check keeps VimContext.Service from being read on null.
               if (VimContext == null)
               {
                  break;
               }
               using (var enableSpbmForm = new EnableSpbmForm(VimContext.Service))
               {
                  enableSpbmForm.ShowDialog();
               }
               break;
            default: break;
         }
      }

      /// <summary>
      /// Event fired when certain actions on Storage Profile change it's attributes
      /// </summary>
      public void FireStorageProfileChanged()
      {
         // Null when nobody has subscribed; the check avoids invoking a null delegate.
         if (mStorageProfileChanged != null)
         {
            mStorageProfileChanged( this, EventArgs.Empty );
         }
      }

      /// <summary>
      /// The service argument is not used; any reported loss disables every button except
      /// enablement.
      /// </summary>
      public void HandleServiceConnectionLoss(VmomiSupport.Service service)
      {
         DisableButtons();
      }

      public override VimContext VimContext
      {
         get { return base.VimContext; }
         set {
            // A null context, or one without a service, is dropped; the previous context and
            // button states stay, and RefreshToolbar never sees a null service.
            if (value == null || value.Service == null)
            {
               return;
            }
            base.VimContext = value;
            RefreshToolbar();
         }
      }

      /// <summary>
      /// Example: with view privilege, no update privilege and a profile in the context, Manage
      /// Capabilities is enabled and Add, Edit and Delete are disabled. Without view privilege only
      /// enablement stays usable, and mStorageProfile is left unchanged.
      /// </summary>
      private void RefreshToolbar()
      {
         if (!StoragePbmUtil.HasViewPrivilege(mVimContext.Service))
         {
            DisableButtons();
            return;
         }
         mManageStorageCapabilitiesButton.State = ButtonState.Normal;
         bool hasUpdatePrivilege = StoragePbmUtil.HasUpdatePrivilege(mVimContext.Service);
         mAddStorageProfileButton.State = hasUpdatePrivilege ? ButtonState.Normal : ButtonState.Disabled;
         mStorageProfile = StoragePbmUtil.GetStorageProfileFromContext( VimContext );
         if (mStorageProfile == null)
         { // Disable edit and delete buttons
            mEditStorageProfileButton.State = ButtonState.Disabled;
            mDeleteStorageProfileButton.State = ButtonState.Disabled;
         }
         else
         {
            mEditStorageProfileButton.State = hasUpdatePrivilege ? ButtonState.Normal : ButtonState.Disabled;
            mDeleteStorageProfileButton.State = hasUpdatePrivilege ? ButtonState.Normal : ButtonState.Disabled;
         }
      }
   }
}
