/*
 * Static helpers that add, edit, clone, rename, update and delete roles through the service's
 * AuthorizationManager, showing confirmation, option and error dialogs on the way. New names are
 * checked case-insensitively against both the name and the label of every role in the
 * PermissionsManager.RoleById map, which also backs lookups by id or label. Adding or cloning
 * raises NewRoleAdded after the server call returns, and each removed role raises RoleDeleted.
 * RoleEdited is raised only when a caller invokes FireRoleEdited. Most methods show failures in a
 * dialog and return false or nothing; RenameRole lets exceptions reach its caller.
 */
namespace VpxClient.Common.UICommands
{
   using System;
   using System.Collections;
   using System.Text;
   using VpxClient;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClientCommon.Util;
   using QuabeVia;
   using QuabeVia.Utils;
   using Vmomi;
   using VmomiSupport;

   /// <summary>
   /// Static class for utility methods for Authorization objects
   /// </summary>
   public class Authorization
   {
      /// <summary>
      /// Carries the role that an edit or delete notification refers to.
      /// </summary>
      public class RoleEventArgs : EventArgs
      {
         public readonly AuthorizationManager.Role role;
         public RoleEventArgs( AuthorizationManager.Role role )
         {
            this.role = role;
         }
      }
      public delegate void RoleEventHandler( object sender, RoleEventArgs e );

    
      /// <summary>
      /// Backing delegate for the static NewRoleAdded event; it is shared by every subscriber in
      /// the process and stays null until the first handler is added.
      /// </summary>
      private static NewRoleAddedDelegate newRoleAdded;
      public static event NewRoleAddedDelegate NewRoleAdded
      {
         add
         {
            newRoleAdded += value;
         }
         remove
         {
            newRoleAdded -= value;
         }
      }
      // Fire the event
      private static void OnNewRoleAdded( String newRoleName, bool isCloned )
      {
         // With no subscribers, no event args are built and nothing happens.
         if (newRoleAdded != null)
         {
            NewRoleAddedEventArgs evt = new NewRoleAddedEventArgs( newRoleName, isCloned );
            newRoleAdded( evt );
         }
      }

      public Authorization()
      {
      }

      /// <summary>
      /// Returns true only when the add dialog closes with OK; the dialog is disposed on every path
      /// by the using block.
      /// </summary>
      public static bool AddRoleFromUI( Service service )
      {
         bool success = false;
         using( VpxClient.Admin.AddRoleForm dialog = new VpxClient.Admin.AddRoleForm() )
         {
             dialog.Init( service );
             if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                 success = true;
         }
         return success;
      }

      public static bool AddRoleUnique( String roleName, StringArray privIds, Service service )
      {
         // A null name becomes empty and whitespace is trimmed, so "   " fails as empty and " Ops
         // " is checked and stored as "Ops".
         String name = roleName != null ? roleName.Trim() : String.Empty;
         if (name == String.Empty)
         {
            ShowEmptyRoleNameError();
            return false;
         }
         else if (!IsRoleNameUnique( name, service ))
         {
            // A clash with an existing role's name or label, in any letter case, stops the add
            // before any server call.
            ShowDuplicateRoleError();
            return false;
         }
         try
         {
            // The trimmed name is sent, and NewRoleAdded fires only after AddRole returns, with
            // isCloned false.
            service.ServiceInstanceContent.AuthorizationManager.AddRole( name, privIds );
            OnNewRoleAdded( name, false /*not cloned*/ );
            return true;
         }
         catch (Exception e)
         {
            // Any server failure is shown to the user and the method returns false instead of
            // throwing.
            Dialogs.ShowException( e );
         }
         return false;
      }

      public static bool EditRoleFromUI( AuthorizationManager.Role role, Service service )
      {
         bool success = false;
         // Null and system roles get no dialog, so the result stays false.
         if (CanEditRole(role))
         {
            using (VpxClient.Admin.EditRoleForm dialog = new VpxClient.Admin.EditRoleForm())
            {
                dialog.Init(service);
                dialog.CurrentRole = role;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    success = true;
            }
         }
         return success;
      }

      /// <summary>
      /// Deletes several roles in three steps: a general warning, an options dialog that covers
      /// only the roles still granted in permissions, then one RemoveRole call per role. A null or
      /// empty list does nothing.
      /// </summary>
      public static void DeleteRoleMulti(ArrayList roles, Service service)
      {
         if (roles != null && roles.Count > 0)
         {
            // continue even if they are in use?
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            String warningMsg = Resource.GetString("Authorization.DeleteRoleWarning");
            String warningCap = Resource.GetString("Authorization.DeleteRoleWarningTitle");
            // Button2 makes Cancel the default answer, so pressing Enter keeps the roles.
            result = VpxClientCommon.Util.Dialogs.ShowWarning(warningMsg, warningCap, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
               ArrayList assignedRoles = new ArrayList();

               foreach( AuthorizationManager.Role role in roles )
               {
                  // One server query per role; a role counts as in use when it has at least one
                  // permission.
                  AuthorizationManager.PermissionArray perms = service.ServiceInstanceContent.AuthorizationManager.RetrieveRolePermissions( role.RoleId );
                  if (perms.Count > 0)
                     assignedRoles.Add(role);
               }

               // Stays true when no selected role is in use; otherwise it takes the dialog's
               // FailIfUsed choice and is passed as the second RemoveRole argument for every role.
               bool reAssign = true;
               if (assignedRoles.Count > 0)
               {
                  using (VpxClient.Admin.DeleteRoleOptionsForm dialog = new VpxClient.Admin.DeleteRoleOptionsForm())
                  {
                     dialog.Init(assignedRoles, service);
                     // Cancelling the options dialog returns before any role is removed.
                     if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return;
                     reAssign = dialog.FailIfUsed;
                  }
               }

               try
               {
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                  // Roles are removed in list order, and RoleDeleted fires after each one. An
                  // exception ends the loop, so the roles before it stay deleted and the rest are
                  // kept.
                  foreach (AuthorizationManager.Role role in roles)
                  {
                     service.ServiceInstanceContent.AuthorizationManager.RemoveRole(role.RoleId, reAssign);
                     FireRoleDeleted(role);
                  }
               }             
               catch( Exception ex )
               {
                  VpxClientCommon.Util.Dialogs.ShowException( ex );
               }
               finally
               {
                  // The cursor goes back to the arrow whether or not a removal threw.
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
               }
            }
         }
      }

      /// <summary>
      /// Unlike DeleteRoleMulti, RemoveRole is always called with true; cancelling the options
      /// dialog leaves the role intact.
      /// </summary>
      public static void DeleteRole( AuthorizationManager.Role role, Service service )
      {
         // Null and system roles are skipped without any message.
         if (CanDeleteRole(role))
         {
            // check if it's in use first
            AuthorizationManager.PermissionArray perms = service.ServiceInstanceContent.AuthorizationManager.RetrieveRolePermissions( role.RoleId );
            // The options dialog is shown only when the role appears in at least one permission;
            // otherwise removal starts at once.
            if (perms.Count > 0)
            {
               // continue even if they are in use?
               using (VpxClient.Admin.DeleteRoleOptionsForm dialog = new VpxClient.Admin.DeleteRoleOptionsForm())
               {
                   dialog.Init(role, service);
                   if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                      return;
               }
            }

            try
            {
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
               service.ServiceInstanceContent.AuthorizationManager.RemoveRole(role.RoleId, true);
               FireRoleDeleted(role);
            }
            catch( Exception ex )
            {
               VpxClientCommon.Util.Dialogs.ShowException( ex );
            }
            finally
            {
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            }
         }
      }

      /// <summary>
      /// Checks for a name clash unless newName equals the role's current name or label ignoring
      /// case, so changing "Reader" to "reader" goes through. Returns false after a clash dialog or
      /// a server error, and true once UpdateRole returns.
      /// </summary>
      public static bool UpdateRole(int roleId, string newName, StringArray privIds, Service service)
      {
         AuthorizationManager.Role role = FindRole(roleId, service);
         if (!newName.Equals(role.Name, StringComparison.InvariantCultureIgnoreCase) && 
            !newName.Equals(role.Info.Label, StringComparison.InvariantCultureIgnoreCase) &&
            !IsRoleNameUnique(newName, service))
         {
            ShowDuplicateRoleError();
            return false;
         }

         try
         {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            service.ServiceInstanceContent.AuthorizationManager.UpdateRole(roleId, newName, privIds);
            // The cursor is reset on both the success and the error path, since there is no
            // finally block.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;
         }
         catch (Exception ex)
         {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            VpxClientCommon.Util.Dialogs.ShowException( ex );
            return false;
         }
      }

      /// <summary>
      /// Renames by sending the role's current privilege list unchanged with the new name, then
      /// reads the role back from PermissionsManager. Server exceptions propagate to the caller.
      /// </summary>
      public static AuthorizationManager.Role RenameRole(int roleId, string newName, Service service)
      {
         StringArray privIds = GetPrivIds(roleId, service);
         service.ServiceInstanceContent.AuthorizationManager.UpdateRole(roleId, newName, privIds);
         return FindRole(roleId, service);
      }

      static void ShowDuplicateRoleError()
      {
         string  Msg = Resource.GetString( "Authorization.DuplicateRoleNameError" );
         string  Caption = Resource.GetString( "Common.Util.Error" );
         VpxClientCommon.Util.Dialogs.ShowError( Msg, Caption );
      }

      static void ShowEmptyRoleNameError()
      {
         String Msg = Resource.GetString( "Authorization.RoleNameEmpty" );
         String Caption = Resource.GetString( "ErrorDialogTitle" );
         VpxClientCommon.Util.Dialogs.ShowError( Msg, Caption );
      }

      /// <summary>
      /// Copies a role under a generated unique name with the same privileges. An unknown id does
      /// nothing, and the previous cursor is restored on both paths.
      /// </summary>
      public static void CloneRole( int roleId, Service service )
      {
         System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            AuthorizationManager.Role role = FindRole( roleId, service );
            if (role != null)
            {
               // The copy's name is built from the source role's label, not its internal name.
               string newRoleName = GetUniqueClonedRoleName(role.Info.Label, service);
               service.ServiceInstanceContent.AuthorizationManager.AddRole( newRoleName, role.Privilege );
               // isCloned is true so subscribers can tell a copy from a new role.
               OnNewRoleAdded( newRoleName, true );
            }
            System.Windows.Forms.Cursor.Current = oldCursor;
         }
         catch( Exception ex )
         {
            System.Windows.Forms.Cursor.Current = oldCursor;
            VpxClientCommon.Util.Dialogs.ShowException( ex );
         }

      }

      /// <summary>
      /// Formats the localized copy-of pattern with name; if that name F is taken it tries "F 1",
      /// "F 2" and so on, returning the first free one. Example: F and "F 1" taken gives "F 2". The
      /// loop ends only when a free name turns up.
      /// </summary>
      public static String GetUniqueClonedRoleName( String name, Service service )
      {
         String format = Resource.GetString( "Authorization.CopyOfFormat" );
         String newName = String.Format( format, name );
         if (IsRoleNameUnique( newName, service ))
            return newName;

         int copyIndex = 1;
         do
         {
            newName = String.Format( format, name ) + " " + copyIndex.ToString();
            ++copyIndex;
         } while (IsRoleNameUnique( newName, service ) == false);

         return newName;
      }

      /// <summary>
      /// Trims the candidate and compares it, ignoring case, with both Name and Info.Label of each
      /// role in the RoleById map; any match makes it non-unique.
      /// </summary>
      static bool IsRoleNameUnique(String name, Service service)
      {
         name = name.Trim();
         ReadOnlyMap<int, AuthorizationManager.Role> roleById = service.PermissionsManager.RoleById;
         foreach (AuthorizationManager.Role role in roleById.Values)
         {
            if (name.Equals(role.Name, StringComparison.InvariantCultureIgnoreCase) ||
               name.Equals(role.Info.Label, StringComparison.InvariantCultureIgnoreCase))
               return false;
         }
         return true;
      }

      static StringArray GetPrivIds(int roleId, Service service)
      {
         AuthorizationManager.Role role = FindRole(roleId, service);
         return role.Privilege;
      }

      public static AuthorizationManager.Role FindRole(int roleId, Service service)
      {
         return service.PermissionsManager.GetRole( roleId );
      }

      /// <summary>
      /// Matches on the label only, with exact case-sensitive equality, and returns null when no
      /// label matches.
      /// </summary>
      public static AuthorizationManager.Role FindRoleByName(string roleName, Service service)
      {
         ReadOnlyMap<int, AuthorizationManager.Role> roleById = service.PermissionsManager.RoleById;
         foreach (AuthorizationManager.Role role in roleById.Values)
         {
            if (role.Info.Label == roleName)
               return role;
         }
         return null;
      }

      /// <summary>
      /// Editing, deleting and renaming share one rule: the role must exist and must not be a
      /// system role.
      /// </summary>
      public static bool CanEditRole(AuthorizationManager.Role role)
      {
         return (role != null && role.System == false);
      }

      public static bool CanDeleteRole(AuthorizationManager.Role role)
      {
         return (role != null && role.System == false);
      }

      public static bool CanRenameRole(AuthorizationManager.Role role)
      {
         return (role != null && role.System == false);
      }

      /// <summary>
      /// Backing delegates for RoleEdited and RoleDeleted; each stays null while it has no
      /// subscribers.
      /// </summary>
      private static RoleEventHandler roleEdited;
      private static RoleEventHandler roleDeleted;

      public static event RoleEventHandler RoleEdited
      {
         add
         {
            roleEdited += value;
         }
         remove
         {
            roleEdited -= value;
         }
      }

      /// <summary>
      /// Raised with a null sender; it does nothing when no handler is attached.
      /// </summary>
      public static void FireRoleEdited( AuthorizationManager.Role role )
      {
         if (roleEdited != null)
         {
            RoleEventArgs roleEventArgs = new RoleEventArgs( role );
            roleEdited( null, roleEventArgs );
         }
      }

      public static event RoleEventHandler RoleDeleted
      {
         add
         {
            roleDeleted += value;
         }
         remove
         {
            roleDeleted -= value;
         }
      }

      /// <summary>
      /// Called by both delete paths after each RemoveRole that returns; sender is null.
      /// </summary>
      public static void FireRoleDeleted( AuthorizationManager.Role role )
      {
         if (roleDeleted != null)
         {
            RoleEventArgs roleEventArgs = new RoleEventArgs( role );
            roleDeleted( null, roleEventArgs );
         }
      }
   }
}
