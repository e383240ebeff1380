/*
 * List view of authorization roles that supports in-place renaming, deleting and role context
 * menus. Edits and deletes go through the shared authorization commands against the service set by
 * VIService, which must be assigned before a rename is committed or a delete runs. Each item's
 * ItemInfo tag carries the role. Validation messages raised through the base list end up in
 * OnDisplayMessage as an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvteTo.CustomControls;
using Vmomi;
using VpxClient.Common.UICommands;

namespace VpxClient.Admin
{
   /// <summary>
   /// A custom container for system and user roles.
   /// </summary>
   public class RoleList : ListViewEx
   {
      private VmomiSupport.Service mService;

      /// <summary>
      /// Default Constructor
      /// </summary>
      public RoleList()
      {
      }

      /// <summary>
      /// Assign the VI Server we use to make changes to the
      /// privilege lists.
      /// </summary>
      public VmomiSupport.Service VIService
      {
         set { mService = value; }
      }

      private bool CanRename(System.Windows.Forms.ListViewItem item, object tag)
      {
         // Built-in roles can never be renamed. When a service is set, the user also needs the
         // role-modify privilege on the inventory root; with no service, only the system check
         // applies.
         Vmomi.AuthorizationManager.Role r = ((EvteTo.CustomControls.ItemInfo)item.Tag).Tag as Vmomi.AuthorizationManager.Role;

         if (r.System)
         {
            return false;
         }

         if ((mService != null) && !VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(mService.Inventory.Root.ManagedObject as ManagedEntity, VmomiSupport.PrivilegeIds.Authorization.ModifyRoles))
         {
            return false;
         }

         return true;
      }

      public override bool OnBeginEdit(System.Windows.Forms.ListViewItem item, System.Windows.Forms.ListViewItem.ListViewSubItem subItem, object tag)
      {
         return CanRename(item, tag);
      }

      public override bool OnEndEdit(System.Windows.Forms.ListViewItem item, string text, object tag)
      {
         // Items whose tag holds no role are accepted without a rename.
         Vmomi.AuthorizationManager.Role r = ((EvteTo.CustomControls.ItemInfo)item.Tag).Tag as Vmomi.AuthorizationManager.Role;

         if (r != null)
         {
            // Strip any leading or trailing whitespace
            text = text.Trim();

            // An all-blank name shows an error and cancels the edit through EscapeEdit instead of
            // renaming.
            if (text.Length == 0)
            {
               base.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Authorization.RoleNameEmpty"));
               base.EscapeEdit = true;
            }
            else
            {
               try
               {
                  VpxDebug.Assert(mService != null, "VI Service is not assigned!!");
                  VpxClient.Common.UICommands.Authorization.RenameRole(r.RoleId, text, mService);
               }
               catch (Exception e)
               {
                  // A failed server rename shows its message and cancels the edit the same way;
                  // the method still returns true.
                  base.DoDisplayMessage(e.Message);
                  base.EscapeEdit = true;
               }
            }
         }

         return true;
      }

      public override bool DuplicateText(string name, int index)
      {
         // Strip whitespace
         name = name.Trim();

         // The candidate is trimmed first, so ' Admin ' is checked as 'Admin', and the base
         // comparison ignores case.
         bool ret = base.DuplicateText(name, index, true); // case insensitive comparison
         if (ret) // we found a dupe
         {
            base.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Authorization.DuplicateRoleNameError"));
         }
         return ret;
      }

      public override void OnDisplayMessage()
      {
         if (base.SelectedItems.Count > 0)
         {
            // Repaints the edited item's area before the modal error appears.
            base.Invalidate(base.SelectedItems[0].Bounds);
         }
         VpxClientCommon.Util.Dialogs.ShowError(this.DisplayMessage, VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
      }

      private void OnRename(object sender, EventArgs e)
      {
         DoRename();
      }

      public override void DoContextMenu(System.Windows.Forms.ListViewItem item, Point pt)
      {
         System.Collections.ArrayList sel = base.GetSelection();
         if (sel != null)
         {
            InventoryContextMenus cm = InventoryContextMenus.Instance;

            // The static menu event is subscribed only for the duration of this ShowRoleMenu call.
            InventoryContextMenus.BeforeShowingContextMenu += this.OnBeforeShowingContextMenu;
            cm.VimContext = ConstructVimContextFrom(sel);
            cm.ShowRoleMenu(pt);
            InventoryContextMenus.BeforeShowingContextMenu -= this.OnBeforeShowingContextMenu;

            // connect our rename method to the event
            cm.RoleRename.Click -= new EventHandler(OnRename);
            // Removing before adding keeps exactly one rename handler from this list on the shared
            // menu item, however often the menu opens.
            cm.RoleRename.Click += new EventHandler(OnRename);
         }
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         InventoryContextMenus cm = InventoryContextMenus.Instance;

         // An empty selection gives the menu a context with no roles, for clicks outside any item.
         cm.VimContext = ConstructVimContextFrom(new System.Collections.ArrayList());
         cm.ComputeRoleMenu();
         ContextMenuStrip menu = cm.RoleMenuStrip;

         menu.Show(this, pt);
      }

      private EvteTo.Vim.Ui.Framework.VimContext ConstructVimContextFrom(System.Collections.ArrayList selection)
      {
         EvteTo.Vim.Ui.Framework.VimContextImpl vimCtx = new EvteTo.Vim.Ui.Framework.VimContextImpl();
         vimCtx.Service = mService;

         EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl data = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
         if (selection != null)
         {
            // The whole selection is stored as one property of the context data.
            data.AddProperty(selection);
         }
         vimCtx.Data = data;
         return vimCtx;
      }

      public override bool DoDelete()
      {
         if (base.SelectedItems != null && base.SelectedItems.Count > 0)
         {
            VpxDebug.Assert(mService != null, "VI service is not assigned!!!");

            ManagedEntity me = (ManagedEntity)mService.Inventory.Root.ManagedObject;

            // Without the role-modify privilege on the root, nothing is deleted and false is
            // returned.
            if (VpxClient.Common.Util.Helper.HasPrivilege(me, null, null, VmomiSupport.PrivilegeIds.Authorization.ModifyRoles))
            {
               System.Collections.ArrayList rolesToBeDeleted = new System.Collections.ArrayList();
               foreach (Vmomi.AuthorizationManager.Role role in base.GetSelection())
               {
                  // Roles that CanDeleteRole rejects are skipped silently; the rest go out
                  // together in one DeleteRoleMulti call.
                  if (VpxClient.Common.UICommands.Authorization.CanDeleteRole(role))
                  {
                     rolesToBeDeleted.Add(role);
                  }
               }

               if (rolesToBeDeleted.Count > 0)
               {
                  VpxClient.Common.UICommands.Authorization.DeleteRoleMulti(rolesToBeDeleted, mService);
               }

               // Returns true even when every selected role was skipped.
               return true;
            }
         }
         return false;
      }

      public override bool DoRename()
      {
         if (base.SelectedItems != null && base.SelectedItems.Count > 0)
         {
            // Only the first selected item is edited, in its first column.
            CreateTextBox(base.SelectedItems[0], 0);
            return true;
         }
         return false;
      }
   }
}
