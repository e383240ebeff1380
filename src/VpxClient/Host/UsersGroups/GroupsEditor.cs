/*
 * Keeps a cache of the host's local groups, keyed by group name, on top of a user directory and a
 * local account manager. QueryGroups starts an asynchronous group-only search. The nested handler
 * then replaces the cache with the results and calls the caller's callback. CreateGroup and
 * RemoveGroup change the host synchronously and then update the cache. Assignment calls go
 * straight to the account manager and leave the cache alone. GetGroups and FindGroupInfo see
 * nothing until a query has completed.
 */
using System;
using System.Collections;
using QuabeVia;
using VmomiSupport;
using VpxClientCommon;
using static VpxClient.Common.Globals;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Host.UsersGroups
{
   internal class GroupsEditor : IGroupsEditor
   {
      public GroupsEditor(Vmomi.UserDirectory userDirectory, Vmomi.Host.LocalAccountManager accountManager) {
         mUserDirectory = userDirectory;
         mAccountManager = accountManager;

         VpxDebug.Assert(null != mUserDirectory);
         VpxDebug.Assert(null != accountManager);

         // Besides the assertions, a null argument throws ApplicationException, so a constructed
         // editor always holds both references; the service is then taken from the directory for
         // privilege checks.
         if ((null == mUserDirectory) || (null == mAccountManager)) {
            throw new System.ApplicationException("UserDirectory or AccountManager is null", null);
         }

         mService = mUserDirectory.Service;
         mGroupInfoBuilder = new GroupInfoBuilder(userDirectory);
      }

      public void QueryGroups(NotifyHandler<IGroupsEditor> completed) {
         QueryUsersHandler handler = new QueryUsersHandler(this, completed);

         // This asynchronous overload returns at once; groups only, empty search string and no
         // exact match, so every group is returned to OnRetrieveUserGroups.
         mUserDirectory.RetrieveUserGroups(null,         //domain
                                            string.Empty,  //search string
                                            null,          //BelongsToGroup
                                            null,          //BelongsToUser
                                            false,         //ExactMatch
                                            false,         //FindUsers
                                            true,          //FindGroups
                                            handler.OnRetrieveUserGroups);
      }

      /// <summary>
      /// A positive GroupID yields a Posix spec carrying that id, otherwise a plain spec; for
      /// example GroupID 500 gives PosixId 500, while 0 gives a spec with no id. Description is
      /// always null and Id is the group name.
      /// </summary>
      private Vmomi.Host.LocalAccountManager.AccountSpecification CreateGroupSpec(IGroupInfo info) {
         Vmomi.Host.LocalAccountManager.AccountSpecification accountSpec = null;
         if (info.GroupID > 0) {
            Vmomi.Host.LocalAccountManager.PosixAccountSpecification posixSpec = Vmomi.Host.LocalAccountManager.PosixAccountSpecification.NewInstance();
            posixSpec.PosixId = (int?)info.GroupID;
            accountSpec = posixSpec;
         }
         else {
            accountSpec = Vmomi.Host.LocalAccountManager.AccountSpecification.NewInstance();
         }
            
         accountSpec.Description = null;
         accountSpec.Id = info.GroupName;
         return accountSpec;
      }

      public ICollection GetGroups() {
         // Returns the live value collection of the current table; each completed query swaps in a
         // new table, so a collection held from an earlier call no longer tracks the cache.
         return mGroups.Values;
      }

      public IGroupInfo CreateGroup(IGroupInfo groupInfo, string password) 
      {
         Vmomi.Host.LocalAccountManager.AccountSpecification spec = CreateGroupSpec(groupInfo);

         try {
            // Both null and empty passwords are sent as a null password.
            if (null != password && string.Empty != password) {
               spec.Password = password;
            } else {
               spec.Password = null;
            }

            mAccountManager.CreateGroup(spec);

            // Synchronous exact-match search for the new name, so the cached info reflects what
            // the host actually stored.
            Vmomi.UserSearchResultArray result = mUserDirectory.RetrieveUserGroups(null, // Domain
                                               groupInfo.GroupName,             // SearchStr
                                               null,                      // BelongsToGroup
                                               null,                      // BelongsToUser
                                               true,                      // ExactMatch
                                               false,                     // FindUsers
                                               true);                     // FindGroups
            VpxDebug.Assert(1 == result.Count);

            // With any count other than one, the supplied info is returned unchanged and is not
            // cached.
            if (1 == result.Count) {
               groupInfo = mGroupInfoBuilder.BuildGroupInfo(result[0]);
               mGroups[groupInfo.GroupName] = groupInfo;
            }
            return groupInfo;
         } catch (Exception e) {
            VpxDebug.Print(e.Message);
            VpxClientCommon.Util.Dialogs.ShowException(e, VpxClient.Common.Localization.Resource.GetString("UsersGroups.GroupsEditor.CreateGroupError"));
            return null;
         }
      }

      /// <summary>
      /// Builds the spec the same way as creation and sends it to the account manager; errors are
      /// printed and rethrown, and the cache is not touched.
      /// </summary>
      public void UpdateGroup(IGroupInfo groupInfo) {
         Vmomi.Host.LocalAccountManager.AccountSpecification spec = CreateGroupSpec(groupInfo);

         try {
            mAccountManager.UpdateUser(spec);
         } catch (Exception e){
            VpxDebug.Print(e.Message);
            throw;
         }
      }

      public void RemoveGroup(IGroupInfo groupInfo) {
         // The host call comes first, so if it throws, the cached entry stays.
         mAccountManager.RemoveGroup(groupInfo.GroupName);
         if (mGroups.ContainsKey(groupInfo.GroupName)) {
            mGroups.Remove(groupInfo.GroupName);
         }
      }

      public void UnassignUserFromGroup(string user, string group) {
         mAccountManager.UnassignUserFromGroup(user, group);
      }

      public void AssignUserToGroup(string user, string group) {
         mAccountManager.AssignUserToGroup(user, group);
      }

      public IGroupInfo FindGroupInfo(string group) {
         // The Hashtable indexer gives null for an unknown name and throws ArgumentNullException
         // for a null one.
         return mGroups[group] as IGroupInfo;
      }
      
      public bool CheckManageGroupsPrivilege() {
         // The ManageUserGroups privilege is checked on the inventory root.
         Vmomi.ManagedEntity root = (Vmomi.ManagedEntity)mService.Inventory.Root.ManagedObject;
         return VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(root, PrivilegeIds.Host.Local.ManageUserGroups);
      }

      private class QueryUsersHandler
      {
         public QueryUsersHandler(GroupsEditor me, NotifyHandler<IGroupsEditor> completed) {
            _this = me;
            _completed = completed;
         }

         /// <summary>
         /// On error a dialog is shown and the method returns without touching the cache or calling
         /// the callback.
         /// </summary>
         public void OnRetrieveUserGroups(MethodInvocation mi) {
            if (mi.Error != null) {
               Exception e = mi.Error;
               VpxClientCommon.Util.Dialogs.ShowException(e, Resource.GetString("UsersGroups.GroupsEditor.UserDirectory"));
               return;
            }

            Vmomi.UserSearchResultArray result = mi.ReturnValue as Vmomi.UserSearchResultArray;
            // Clearing first also empties the old table that earlier GetGroups callers still hold.
            _this.mGroups.Clear();
            _this.mGroups = _this.mGroupInfoBuilder.BuildGroups(result);

            if (null != _completed) {
               _completed(_this);
            }
         }

         private GroupsEditor _this;
         private NotifyHandler<IGroupsEditor> _completed;
      }

      private Vmomi.UserDirectory mUserDirectory;
      private Vmomi.Host.LocalAccountManager mAccountManager;
      private GroupInfoBuilder mGroupInfoBuilder;
      /// <summary>
      /// Group name to IGroupInfo; empty until the first query completes.
      /// </summary>
      private Hashtable mGroups = new Hashtable();
      private Service mService;
   }
}
