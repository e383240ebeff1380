using System;
using System.Collections;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;
using VpxClientCommon;
using VpxClient.Common.Util;
using static VpxClient.Common.Globals;
using VpxClient.Common.Localization;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Host.UsersGroups
{
   /// <summary>
   /// Caches the host's local users by login name and applies create, update, remove and group
   /// changes through the account manager.
   /// </summary>
   public class UsersEditor : IUsersEditor
   {
      //
      // Create a UsersEditor, with everything that it needs to fetch and populate all users
      //
      public UsersEditor(Vmomi.UserDirectory userDirectory, Vmomi.Host.LocalAccountManager accountManager)
      {
         mUserDirectory = userDirectory;
         mAccountManager = accountManager;

         VpxDebug.Assert(null != mUserDirectory);
         VpxDebug.Assert(null != accountManager);

         if ((null == mUserDirectory) || (null == mAccountManager)) {
            throw new System.ApplicationException("UserDirectory or AccountManager is null", null);
         }

         mService = mUserDirectory.Service;
         mUserInfoBuilder = new UserInfoBuilder(userDirectory);
      }

      /// <summary>
      /// Asynchronous; the cache is replaced and completed is called only on success, and on error
      /// a dialog is shown and completed is never called.
      /// </summary>
      public void QueryUsers(NotifyHandler<IUsersEditor> completed) {
         QueryUsersHandler handler = new QueryUsersHandler(this, completed);

         // Only local/system users have this new field posixUserSearchResult.shellAccess set
         // Hence we need to pass backend==false
         mUserDirectory.RetrieveUserGroups(null, // Domain 
                                            string.Empty, // SearchStr
                                            null, // BelongsToGroup
                                            null, // BelongsToUser
                                            false, // ExactMatch
                                            true,  // FindUsers
                                            false, // FindGroups
                                            handler.OnRetrieveUserGroups);
      }

      /// <summary>
      /// Builds a POSIX spec from the UI fields with an empty password; callers overwrite the
      /// password when it should change.
      /// </summary>
      private Vmomi.Host.LocalAccountManager.AccountSpecification CreateUserSpec(IUserInfo userInfo) {
         // Create a user specification.
         Vmomi.Host.LocalAccountManager.PosixAccountSpecification spec = new Vmomi.Host.LocalAccountManager.PosixAccountSpecification();

         // Assign a posix id to the user being created.
         if (userInfo.UserID != null) {
            // set the user id
            spec.PosixId = (int)userInfo.UserID.Value;
         }
         else {
            // No user id set
            spec.PosixId = null;
         }

         // Need to set the shell access.
         spec.ShellAccess = userInfo.ShellAccess;

         // The full name is stored as the account description.
         spec.Description = userInfo.FullName;

         // empty password, to ensure the backend will leave the password unchanged
         spec.Password = string.Empty;

         spec.Id = userInfo.LoginName;
         return spec;
      }

      public ICollection GetUsers() {
         return mUsers.Values;
      }

      /// <summary>
      /// Creation is synchronous; the user is then re-read by exact login name, so the result can
      /// be null if the lookup does not return exactly one match.
      /// </summary>
      public IUserInfo CreateUser(IUserInfo userSpec, string password) {
         Vmomi.Host.LocalAccountManager.AccountSpecification spec = CreateUserSpec(userSpec);
         spec.Password = password;

         mAccountManager.CreateUser(spec);

         // ok, now find it and add it to the editor before returning
         // create the return value
         IUserInfo userInfo = QueryBackend(userSpec.LoginName);
         // Adds the new user to the cache so GetUsers includes it without a full requery.
         UpdateUserInfo(userInfo);

         VpxDebug.Assert(null != userInfo);
         return userInfo;
      }

      // refetch the user back from the backend, update the local groups's list
      public IUserInfo RefetchUser(IUserInfo userInfo) {
         userInfo = QueryBackend(userInfo.LoginName);
         UpdateUserInfo(userInfo);
         return userInfo;
      }

      private void UpdateUserInfo(IUserInfo userInfo) {
         // if we didn't get anything back from the backend (most likely, the user doesn't exist), 
         // just return null
         if (null != userInfo) {
            // update the cache in the editor, adding or replacing as 
            // appropriate
            if (!mUsers.ContainsKey(userInfo.LoginName)) {
               mUsers.Add(userInfo.LoginName, userInfo);
            }
            else {
               mUsers[userInfo.LoginName] = userInfo;
            }
         }
      }

      // query the backend to retrieve a specific user info. The returned info may
      // not be reflected in the data structure which represents the users/groups in
      // the UI, so that will need to be updated if the caller wants the result to
      // also be reflected in the UI
      private IUserInfo QueryBackend(string loginName) {
         // Exact match on login name, users only; zero or several hits give null.
         Vmomi.UserSearchResultArray result = mUserDirectory.RetrieveUserGroups(null,           // Domain
                                                                                  loginName,      // SearchStr
                                                                                  null,           // BelongsToGroup
                                                                                  null,           // BelongsToUser
                                                                                  true,           // ExactMatch
                                                                                  true,           // FindUsers
                                                                       		   			   false);         // FindGroups

         // Ambiguous or missing results are treated as not found.
         if (1 == result.Count) {
            Vmomi.UserSearchResult userSearchResult = result[0];

            // update the data structure representing the UI
            IUserInfo userInfo = mUserInfoBuilder.BuildUserInfo(userSearchResult);
            return userInfo;
         }
         return null;
      }

      /// <summary>
      /// The backend call comes first; if it throws, the cache keeps the user.
      /// </summary>
      public void RemoveUser(IUserInfo userInfo) {
         mAccountManager.RemoveUser(userInfo.LoginName);
         if (mUsers.ContainsKey(userInfo.LoginName)) {
            mUsers.Remove(userInfo.LoginName);
         }
      }

      /// <summary>
      /// A non-empty password replaces the current one. An empty password with ChangePassword set
      /// keeps the empty string from CreateUserSpec. Otherwise null is sent.
      /// </summary>
      public IUserInfo UpdateUser(IUserInfo userInfo, string password) {
         Vmomi.Host.LocalAccountManager.AccountSpecification spec = CreateUserSpec(userInfo);
         if (String.Empty != password) {
            spec.Password = password;
         }
         else if (userInfo.ChangePassword == false) { 
            spec.Password = null;
         }
         mAccountManager.UpdateUser(spec);

         // Re-reads the user so the cache holds the backend's values, not the submitted ones.
         userInfo = QueryBackend(userInfo.LoginName);
         UpdateUserInfo(userInfo);
         return userInfo;
      }

      /// <summary>
      /// Group membership is not cached here; UserInfo.Groups queries it again on each read.
      /// </summary>
      public void AttachGroup(IUserInfo userInfo, string group) {
         mAccountManager.AssignUserToGroup(userInfo.LoginName, group);
      }

      public void DetachGroup(IUserInfo userInfo, string group) {
         mAccountManager.UnassignUserFromGroup(userInfo.LoginName, group);
      }

      /// <summary>
      /// Returns null for an unknown login, because a Hashtable indexer yields null for a missing
      /// key.
      /// </summary>
      public IUserInfo FindUserInfo(string user) {
         return mUsers[user] as IUserInfo;
      }

      /// <summary>
      /// The privilege is checked on the inventory root.
      /// </summary>
      public bool CheckManageUsersPrivilege() {
         Vmomi.ManagedEntity root = (Vmomi.ManagedEntity) mService.Inventory.Root.ManagedObject;
         return VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(root, PrivilegeIds.Host.Local.ManageUserGroups);
      }

      private class QueryUsersHandler
      {
         public QueryUsersHandler(UsersEditor me, NotifyHandler<IUsersEditor> completed) {
            _this = me;
            _completed = completed;
         }

         public void OnRetrieveUserGroups(MethodInvocation mi) {
            if (mi.Error != null) {
               Exception e = mi.Error;
               VpxClientCommon.Util.Dialogs.ShowException(e, Resource.GetString("UsersGroups.UsersEditor.UserDirectory"));
               return;
            }

            Vmomi.UserSearchResultArray result = mi.ReturnValue as Vmomi.UserSearchResultArray;
            // The cleared table is then replaced by a new one, so earlier references to it see it
            // empty.
            _this.mUsers.Clear();
            _this.mUsers = _this.mUserInfoBuilder.BuildUsers(result);

            if (null != _completed) {
               _completed(_this);
            }
         }

         private UsersEditor _this;
         private NotifyHandler<IUsersEditor> _completed;
      }

      private Vmomi.UserDirectory mUserDirectory;
      private Vmomi.Host.LocalAccountManager mAccountManager;
      private UserInfoBuilder mUserInfoBuilder;
      private Hashtable mUsers = new Hashtable();
      private Service mService;
   }

}
