/*
 * Drives a two-button toolbar for role administration: adding a role and cloning the selected one.
 * Button states depend on the ModifyRoles privilege on the inventory root. That privilege is read
 * both by a direct check and by a callback that the permissions manager raises when the grant
 * changes. Setting VimContext moves that callback registration from the old context to the new
 * one, and Dispose removes it. SetRolesView hooks the view's selection event, so selection changes
 * and managed-object refreshes both recompute button states in RefreshToolbar.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Toolbars;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using ButtonState = EvteTo.CustomControls.ButtonState;

namespace VpxClient.Toolbars
{
   public class AdminRolesToolbar : ToolbarBase {

      private System.ComponentModel.Container components = null;
      private ButtonEx mAddRoleButton;
      private ButtonEx mCloneRoleButton;
      /// <summary>
      /// Last ModifyRoles grant reported by OnPrivilegeUpdate; it starts true, so until the first
      /// callback only the direct check in RefreshToolbar gates Clone Role.
      /// </summary>
      private bool mGranted = true;
      private VpxClient.Admin.RolesView mRolesView;

      public AdminRolesToolbar()
      {
         InitializeComponent();
         // The IDs given here ("AddRole", "CloneRole") are the strings OnButtonClicked switches
         // on; one localized string serves as both button text and tooltip.
         mAddRoleButton = AddButton("AddRole"
            , Resource.GetString("Toolbars.AdminrolesToolbar.AddRole")
            , Resource.GetString("Toolbars.AdminrolesToolbar.AddRole")
            , "buttons/admin-roles-add");

         mCloneRoleButton = AddButton("CloneRole"
            , Resource.GetString("Toolbars.AdminrolesToolbar.CloneRole")
            , Resource.GetString("Toolbars.AdminrolesToolbar.CloneRole")
            , "buttons/admin-roles-clone");

         mAddRoleButton.ButtonTextOptions = ButtonTextOptions.RIGHT_OF_IMAGE;
         mCloneRoleButton.ButtonTextOptions = ButtonTextOptions.RIGHT_OF_IMAGE;
      }

      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // Assigning the same context, null, or a context without a service is ignored, and the
            // existing registration stays in place.
            if (VimContext == value || value == null || value.Service == null)
               return;

            // Both helpers read the current context, so removal must run before the base setter
            // and registration after it; otherwise the old permissions manager would keep calling
            // this toolbar.
            UnRegisterPrivilegeListeners();
            base.VimContext = value;
            RegisterPrivilegeListeners();
         }
      }

      private void RegisterPrivilegeListeners()
      {
         if (mVimContext == null || mVimContext.Service == null ||
            mVimContext.Service.Inventory.Root == null)
            return;

         Vmomi.ManagedEntity rootEntity = 
            (Vmomi.ManagedEntity)mVimContext.Service.Inventory.Root.ManagedObject;
         VmomiSupport.PermissionsManager mngr = 
            mVimContext.Service.PermissionsManager;
         // The handler is tied to the root entity and the ModifyRoles id; RemoveHandler must be
         // passed the same entity, id and method to detach it.
         mngr.AddHandler(rootEntity, 
            VmomiSupport.PrivilegeIds.Authorization.ModifyRoles, OnPrivilegeUpdate);
      }

      private void UnRegisterPrivilegeListeners()
      {
         if (mVimContext == null || mVimContext.Service == null ||
            mVimContext.Service.Inventory.Root == null)
            return;

         Vmomi.ManagedEntity rootEntity = 
            (Vmomi.ManagedEntity)mVimContext.Service.Inventory.Root.ManagedObject;
         VmomiSupport.PermissionsManager mngr = 
            mVimContext.Service.PermissionsManager;            
         mngr.RemoveHandler(rootEntity, VmomiSupport.PrivilegeIds.Authorization.ModifyRoles, 
            OnPrivilegeUpdate);
      }

      private void OnPrivilegeUpdate(VmomiSupport.PrivilegeUpdateArgs e)
      {
         // Updates for any other privilege id are ignored.
         if (e.Id != VmomiSupport.PrivilegeIds.Authorization.ModifyRoles)
            return;

         mGranted = e.Granted;
         // A grant only clears the tooltips and leaves the button states for RefreshToolbar to
         // set; a revoke disables both buttons at once.
         if (e.Granted)
         {
            Helper.RemoveNoPrivilegeTooltip(this, mAddRoleButton);
            Helper.RemoveNoPrivilegeTooltip(this, mCloneRoleButton);
         }
         else
         {
            mAddRoleButton.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, mAddRoleButton);
            mCloneRoleButton.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, mCloneRoleButton);
         }
      }

      public void SetRolesView(VpxClient.Admin.RolesView rolesView)
      {
         mRolesView = rolesView;
         // The toolbar reacts to each selection change, and RefreshToolbar then sets the states
         // for the current selection right away.
         mRolesView.SelectedRoleChanged
            += new EventHandler(mRolesView_SelectedRoleChanged);
         RefreshToolbar();
      }

      private void RefreshToolbar()
      {
         VpxDebug.Assert(mRolesView != null);

         if (this.mVimContext == null || this.mVimContext.Service == null)
            return;

         Vmomi.ManagedEntity rootEntity =
           (Vmomi.ManagedEntity)mVimContext.Service.Inventory.Root.ManagedObject;
         // Direct check on the root entity, taken on every refresh independently of mGranted.
         bool isPrivilegeGranted =
            VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(rootEntity,
            VmomiSupport.PrivilegeIds.Authorization.ModifyRoles);
         mAddRoleButton.State = GetButtonState(isPrivilegeGranted);

         // Clone Role is enabled only when a role is selected, that role holds at least one
         // privilege, and both mGranted and the direct check grant ModifyRoles. For example, a
         // selected role with zero privileges stays disabled even for a user who may modify roles.
         mCloneRoleButton.State = GetButtonState(mRolesView.SelectedRole != null &&
            mRolesView.SelectedRole.Privilege.Count > 0
            && mGranted && isPrivilegeGranted);
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();
         RefreshToolbar();
      }

      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);

         Vmomi.AuthorizationManager.Role selectedRole = mRolesView.SelectedRole;
         // Add Role needs no selection; Clone Role passes the selected role's RoleId together with
         // the context's service.
         switch (button.ID)
         {
            case "AddRole":
               VpxClient.Common.UICommands.Authorization.AddRoleFromUI
                   (mVimContext.Service);
               break;
             case "CloneRole":
               VpxDebug.Assert(selectedRole != null);
               VpxClient.Common.UICommands.Authorization.CloneRole
                  (selectedRole.RoleId, mVimContext.Service);
               break;
             default: break;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();

         // The listener is removed whether or not disposing is true, and before the base class
         // disposes.
         UnRegisterPrivilegeListeners();
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      private void mRolesView_SelectedRoleChanged(object sender, EventArgs e)
      {         
         RefreshToolbar();
      }
   }
}
