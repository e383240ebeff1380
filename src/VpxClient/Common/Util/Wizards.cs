/*
 * Runs the add, edit and remove flows for permissions on inventory entities, turning dialog
 * choices into calls on the server's authorization manager. Each flow rejects distributed virtual
 * switches and maps the chosen entity through TranslateHostEntity to the object that carries the
 * permissions. Changes are sent asynchronously with AsyncError.Handler. On a single-host
 * inventory, a write to a folder also changes the explicit permissions on the host's
 * ComputeResource: add and edit merge through ApplyChangesToPermArray and ResetEntityPermissions,
 * and delete removes matching entries. CanRemoveAcl gates deletion; delete asks for confirmation,
 * and edit warns before writing permissions that live on another entity.
 */
using System;
using System.Windows.Forms;
using Timer = System.Threading.Timer;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using Vmomi;
using Permission = Vmomi.AuthorizationManager.Permission;
using PermissionArray = Vmomi.AuthorizationManager.PermissionArray;
using Role = Vmomi.AuthorizationManager.Role;

namespace VpxClient.Common.Util {
   public class Wizards {   
      public class Authorization {
         /// <summary>
         /// Wraps the single entity in a one-item list and hands it to AddAclMulti.
         /// </summary>
         public static void AddAcl(Control owner, ManagedEntity entity, Service service) {
            System.Collections.ArrayList entities = new System.Collections.ArrayList();
            entities.Add(entity);
            AddAclMulti(owner, entities, service);
         }

         /*
         This checks if entity is a HostSystem.  On a single host, queries use the host itself and everything
         else uses the root folder.  Otherwise a standalone host is translated to its ComputeResource, while a
         host whose parent is a ClusterComputeResource is returned as is.

         Finally, if the entity can't be translated it is returned as is.
         */
         public static ManagedEntity TranslateHostEntity(ManagedEntity entity, bool performingQuery) {
            if (entity is HostSystem) {
               if (entity.Service.Inventory.IsSingleHost) {
                  if (performingQuery) {
                     return entity;
                  }
               }

               // Reached on a single host only when not querying, so writes go to the root folder.
               if (entity.Service.Inventory.IsSingleHost) {
                  return entity.Service.Inventory.RootFolder;
               }

               HostSystem hostSystem = entity as HostSystem;

               ComputeResource computeResource = hostSystem.Service.Inventory.ComputeResourceFor[hostSystem];
               if (!(computeResource is ClusterComputeResource)) {
                  return computeResource;
               }

               return hostSystem;
            }
            return entity;
         }

         /// <summary>
         /// Shows the add dialog once and applies the same permission list to every entity in the
         /// list. Any exception, including one from the synchronous retrieve, is shown in a dialog
         /// instead of being thrown.
         /// </summary>
         public static void AddAclMulti(Control owner, System.Collections.ArrayList entities, Service service) {
            try {
               // we shouldn't be getting distributed virtual switches here, but let's make sure.
               foreach (ManagedEntity entity in entities) {
                  if (entity is DistributedVirtualSwitch) {
                     Dialogs.ShowError(Resource.GetString("AclList.Dvs.Error"));
                     return;
                  }
               }

               using (FrmAclAdd addAclDialog = new FrmAclAdd(service)) {
                  DialogResult result = addAclDialog.ShowDialog();
                  // The wait cursor is set after the dialog closes, whatever its result, and reset
                  // to the arrow once the entities have been processed.
                  Cursor.Current = Cursors.WaitCursor;
                  if (result == DialogResult.OK) {
                     // Builds one Permission per user-role pair chosen in the dialog, carrying
                     // principal, group flag, role id and propagate; the same array object is
                     // reused for each entity.
                     PermissionArray permissions = new PermissionArray();
                     foreach(UserRolePair userRolePair in addAclDialog.GetUsers()) {
                        Permission permission = new Permission();
                        permission.Principal = userRolePair.User;
                        permission.Group = userRolePair.Group;
                        permission.RoleId = userRolePair.Role.RoleId;
                        permission.Propagate = userRolePair.Propagate;
                        permissions.Append(permission);
                     }
            
                     foreach (object entityObject in entities) {
                        ManagedEntity moRef = (ManagedEntity)entityObject;
                        // Null entries are skipped; each entity uses the authorization manager of
                        // its own service.
                        if(moRef != null) {
                           AuthorizationManager authMgr = moRef.Service.ServiceInstanceContent.AuthorizationManager;

                           ManagedEntity authorizationManagerEntity = TranslateHostEntity(moRef, false);

                           // Asynchronous: this returns before the server applies the change, and
                           // the single-host handling below does not wait for it.
                           authMgr.SetEntityPermissions(authorizationManagerEntity, permissions, new MethodInvocationReturnHandler(AsyncError.Handler));

                           InventoryData inventory = authorizationManagerEntity.Service.Inventory;

                           // A folder target on a single-host inventory also updates the explicit
                           // permissions of the single host's compute resource.
                           if (inventory.IsSingleHost && authorizationManagerEntity is Folder) {
                              ComputeResource computeResource = inventory.ComputeResourceFor[inventory.SingleHost];
                              if (computeResource != null) {
                                 // the rule propagates everywhere, we need to abide by it
                                 PermissionArray propagate = new PermissionArray();
                                 PermissionArray noPropagate = new PermissionArray();
                                 foreach (Permission p in permissions) {
                                    if(p.Propagate) {
                                       propagate.Append(p);
                                    } else {
                                       noPropagate.Append(p);
                                    }
                                 }

                                 // The compute resource's permissions are retrieved synchronously.
                                 // New propagating entries are passed as the remove list and
                                 // non-propagating ones as the add list. For example, a new
                                 // propagating rule for user a deletes a's entry here, while a
                                 // non-propagating rule for b adds or updates b's entry.
                                 PermissionArray arr = authMgr.RetrieveEntityPermissions(computeResource, false);
                                 bool changed = ApplyChangesToPermArray(arr, propagate, noPropagate);

                                 // The compute resource's list is replaced only when the merge
                                 // changed something.
                                 if (changed) {
                                    authMgr.ResetEntityPermissions(computeResource, arr, new MethodInvocationReturnHandler(AsyncError.Handler));
                                 }
                              }
                           }
                        }
                     }
                  }
                  Cursor.Current = Cursors.Arrow;
               }
            } catch (Exception exc) {
               Dialogs.ShowException(exc);
            }   
         }

         /// <summary>
         /// Returns true only when the user picks Yes; No is the default button.
         /// </summary>
         static bool ShowRemoveWarning() {
            string message = Resource.GetString("Common.Util.RemovingAccessRule"); 
            return Dialogs.ShowWarning(message, 
               Resource.GetString("Common.Util.ConfirmRemoval"), 
               MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) 
               == DialogResult.Yes;
         }

         /// <summary>
         /// Decides whether the listed permissions may be deleted from managedObject. A null list
         /// gives false, and an empty list passes the loop and gives true.
         /// </summary>
         public static bool CanRemoveAcl(ManagedEntity managedObject, System.Collections.ArrayList permissions) {
            if(permissions == null) {
               return false;
            }

            // On a single host, hosts and compute resources are allowed without checking where
            // each permission lives.
            if (managedObject.Service.Inventory.IsSingleHost) {
               if(managedObject is HostSystem || managedObject is ComputeResource) {
                  return true;
               }
            }

            // if all permissions are set on the same object, then we can delete
            ManagedEntity querySearchObj = TranslateHostEntity(managedObject, true);
            // In a multi-host inventory a standalone host is translated to its compute resource
            // here. A permission whose Entity is any other object, such as one inherited from a
            // datacenter, makes the result false.
            foreach (Permission p in permissions) {
               if( querySearchObj != p.Entity ) {
                  return false;
               }
            }
            return true;
         }

         /*
         There was a report about permissions being missing on the ComputeResource.  The only way I can have
         this occur is if I used FrmAclEdit to change the permissions to propagate=false then I deleted the
         rule using this function.  Delete rule on under the hood would try to remove propagate=false then
         because it couldn't find the permission it would walk off the edge onto the parent and remove the
         rule which unintentionally removed the permission.

         Checking if *any* permissions are set on the ComputeResource == server behavior, but we should really
         make sure the rule look like it does below.  Then we can remove on the ComputeResource directly.
         */
         private static bool CheckPermissionOnComputeResource(ComputeResource cs, Permission p) {
            AuthorizationManager authMgr = cs.Service.ServiceInstanceContent.AuthorizationManager;
            PermissionArray permissions = authMgr.RetrieveEntityPermissions(cs, false);

            bool ret = false;
            foreach (Permission p2 in permissions) {
               // Group is not compared. The loop keeps scanning after a match, and the result only
               // records whether any entry matched.
               if (p2.Principal == p.Principal && p2.RoleId == p.RoleId && p2.Propagate == p.Propagate) {
                  ret = true;
               }
            }

            return ret;
         }

         /// <summary>
         /// Removes each listed permission from the translated entity once the warning is accepted,
         /// and returns true after the calls are sent. Returns false for a switch, when
         /// CanRemoveAcl refuses, when the user declines, or when an exception is shown.
         /// </summary>
         public static bool DeleteAclMulti(ManagedEntity mo, System.Collections.ArrayList permissions) {
            // we shouldn't be getting distributed virtual switches here, but let's make sure.
            if (mo is DistributedVirtualSwitch) {
               Dialogs.ShowError(Resource.GetString("AclList.Dvs.Error"));
               return false;
            }

            if(CanRemoveAcl(mo, permissions)) {
               try {
                  if(ShowRemoveWarning()) {
                     AuthorizationManager authMgr = mo.Service.ServiceInstanceContent.AuthorizationManager;
                     ManagedEntity authorizationEntity = TranslateHostEntity(mo, false);

                     // Removal goes by principal and group flag only, so p's role and propagate
                     // flag do not affect which entry is removed.
                     foreach(Permission p in permissions) {
                        InventoryData inventory = authorizationEntity.Service.Inventory;

                        // On a single-host folder target, the compute resource's entry is removed
                        // first, but only if CheckPermissionOnComputeResource finds one with the
                        // same principal, role and propagate flag.
                        if (inventory.IsSingleHost && authorizationEntity is Folder) {
                           ComputeResource computeResource = inventory.ComputeResourceFor[inventory.SingleHost];
                           if (computeResource != null && CheckPermissionOnComputeResource(computeResource, p)) {
                              authMgr.RemoveEntityPermission(computeResource, p.Principal, p.Group, new MethodInvocationReturnHandler(AsyncError.Handler));
                           }
                        }

                        authMgr.RemoveEntityPermission(authorizationEntity, p.Principal, p.Group, new MethodInvocationReturnHandler(AsyncError.Handler));
                     }
                     return true;
                  }
               } catch(Exception exc) {
                  Dialogs.ShowException(exc);
               } 
            }
            return false;
         }

         /// <summary>
         /// Opens the edit dialog seeded from the selected permissions and rewrites them all with
         /// the chosen role and propagate flag. permissions must hold at least one entry, since the
         /// first one seeds the comparisons. Returns false for a switch, a cancelled warning or a
         /// shown exception, and true otherwise, including when the dialog itself is cancelled.
         /// </summary>
         public static bool EditAcl(ManagedEntity managedObject, System.Collections.ArrayList permissions) {
            // we shouldn't be getting distributed virtual switches here, but let's make sure.
            if (managedObject is DistributedVirtualSwitch) {
               Dialogs.ShowError(Resource.GetString("AclList.Dvs.Error"));
               return false;
            }

            using (FrmAclEdit frmRolesEdit = new FrmAclEdit(managedObject.Service)) {
               // set it only if all roles are same. else clear the selection 
               int roleId = ((Permission)permissions[0]).RoleId;
               // The role is preselected only if every permission shares the first one's role, and
               // propagate starts checked only if all of them propagate. For example, roles 1,1,2
               // clear the selection, and flags true,false give false.
               bool allPropagate = ((Permission)permissions[0]).Propagate;
               bool roleSelectionCleared = false;
               foreach (Permission aclItem in permissions) {
                  if (aclItem.RoleId != roleId) {
                     roleSelectionCleared = true;
                  }
                  allPropagate &= aclItem.Propagate;
               }

               if (!roleSelectionCleared) {
                  frmRolesEdit.SetRoleId(roleId);
               } else {
                  frmRolesEdit.ClearRoleSelection();
               }
               frmRolesEdit.Propagate = allPropagate;

               // Target of the write; any permission whose own translated entity differs from it
               // triggers a warning below.
               ManagedEntity authorityManagerEntity = TranslateHostEntity(managedObject, false);
                  
               if (frmRolesEdit.ShowDialog() == DialogResult.OK) {
                  AuthorizationManager authMgr = authorityManagerEntity.Service.ServiceInstanceContent.AuthorizationManager;

                  Role updatedRole = frmRolesEdit.GetRole();
                  PermissionArray updatedPermissions = new PermissionArray();
                  foreach (Permission permissionItem in permissions) {
                     ManagedEntity entity1 = TranslateHostEntity(permissionItem.Entity, false);
                     // Cancelling any one warning aborts the whole edit before anything is
                     // written; OK lets that principal's permission be set on the target as well.
                     if(entity1 != authorityManagerEntity) {
                        string entityName1 = entity1.Service.Inventory.GetName(permissionItem.Entity);
                        string cacMessage = String.Format(Resource.GetString("AclView.Warning.NewPermission"), permissionItem.Principal, entityName1);
                        string cacCaption = Resource.GetString("AclView.Warning.Caption");
                        if (DialogResult.Cancel == Dialogs.ShowWarning(cacMessage,
                            cacCaption,
                            MessageBoxButtons.OKCancel,
                            MessageBoxDefaultButton.Button2)) {
                           return false;
                        }
                     }
                     Permission item = new Permission();
                     item.Principal = permissionItem.Principal;
                     item.Group = permissionItem.Group;
                     // A null role from the dialog keeps each permission's current role, while
                     // propagate always takes the dialog's value.
                     if (updatedRole != null) {
                        item.RoleId = updatedRole.RoleId;
                     } else {
                        item.RoleId = permissionItem.RoleId;
                     }
                     item.Propagate = frmRolesEdit.Propagate;

                     updatedPermissions.Append(item);
                  }

                  try {
                     InventoryData inventory = authorityManagerEntity.Service.Inventory;

                     // Same single-host handling as in AddAclMulti, but done here before the
                     // target's permissions are set.
                     if (inventory.IsSingleHost && authorityManagerEntity is Folder) {
                        ComputeResource computeResource = inventory.ComputeResourceFor[inventory.SingleHost];
                        if (computeResource != null) {
                           // the rule propagates everywhere, we need to abide by it.
                           PermissionArray propagate = new PermissionArray();
                           PermissionArray noPropagate = new PermissionArray();
                           for(int i = 0 ; i < updatedPermissions.Count ; i++) {
                              Permission p = updatedPermissions[i];
                              if(p.Propagate) {
                                 propagate.Append(p);
                              } else {
                                 noPropagate.Append(p);
                              }
                           }

                           PermissionArray arr = authMgr.RetrieveEntityPermissions(computeResource, false);
                           bool changed = ApplyChangesToPermArray(arr, propagate, noPropagate);

                           if (changed) {
                              authMgr.ResetEntityPermissions(computeResource, arr, new MethodInvocationReturnHandler(AsyncError.Handler));
                           }
                        }
                     }

                     // Sends all rewritten permissions to the target in one asynchronous call.
                     authMgr.SetEntityPermissions(authorityManagerEntity, updatedPermissions, new MethodInvocationReturnHandler(AsyncError.Handler));
                  } catch (Exception exc) {
                     Dialogs.ShowException(exc);
                     return false;
                  }
               }
            }

            return true;
         }

         /*
         removes all instances of remove inside input then merges add inside input
         
         more details about merging with add:

         if principal/group pairs match and role/propagate match -> no change
         else if principal/group pairs match but role/propagate -> force update
         */
         private static bool ApplyChangesToPermArray(PermissionArray input, PermissionArray remove, PermissionArray add) {
            // Changes input in place and reports whether anything differs, so callers skip the
            // reset when it returns false.
            bool changed = false;
            // Each remove entry deletes only the first input entry with the same principal and
            // group flag.
            foreach(Permission r in remove) {
               for(int i = 0 ; i < input.Count ; i++) {
                  Permission p1 = input[i];
                  if(p1.Principal == r.Principal && p1.Group == r.Group) {
                     input.RemoveAt(i);
                     changed = true;
                     break;
                  }
               }
            }
            foreach(Permission a in add) {
               bool found = false;
               for(int i = 0 ; i < input.Count ; i++) {
                  Permission p1 = input[i];
                  // A match with a different role or propagate flag is updated in place on the
                  // retrieved Permission object; a match with equal values leaves changed as it
                  // is. For input [a: role 2, no propagate] and add [a: role 3, no propagate], a
                  // gets role 3 and the result is true; an add for b, absent from input, is
                  // appended.
                  if(p1.Principal == a.Principal && p1.Group == a.Group) {
                     found = true;
                     if(p1.RoleId == a.RoleId && p1.Propagate == a.Propagate) { break; }
                     
                     p1.Propagate = a.Propagate;
                     p1.RoleId = a.RoleId;
                     changed = true;
                     break;
                  }
               }

               if (!found) {
                  input.Append(a);
                  changed = true;
               }
            }
            return changed;
         }
      }
   }
}
