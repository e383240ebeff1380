/*
 * Defines one host user account and an editor that queries, creates, updates, removes and
 * re-fetches accounts and attaches or detaches groups by name. QueryUsers completes through a
 * callback that receives the editor.
 */
using System;
using Convert=System.Convert;
using StringBuilder=System.Text.StringBuilder;
using Vmomi;
using VpxClientCommon;
using System.Collections;

namespace VpxClient.Host.UsersGroups
{
    /// <summary>
    /// UserID is nullable, so a user may have no id.
    /// </summary>
    public interface IUserInfo
    {
        string FullName { get; set; }
        string LoginName { get; set; }
        uint? UserID { get; set; }
        string Groups { get; set; }
        ICollection GroupNames { get; }
        bool ShellAccess { get; set; }
        bool ChangePassword { get; set; }

        /// <summary>
        /// Copy used for editing.
        /// </summary>
        IUserInfo Clone();

    }

   public interface IUsersEditor
   {
	      void QueryUsers(QuabeVia.NotifyHandler<IUsersEditor> completed);

      ICollection GetUsers();
      /// <summary>
      /// The password is passed beside userSpec, because IUserInfo has no password member.
      /// </summary>
      IUserInfo CreateUser(IUserInfo userSpec, string password);
      void RemoveUser(IUserInfo userInfo);
      /// <summary>
      /// Returns the updated user.
      /// </summary>
      IUserInfo UpdateUser(IUserInfo userInfo, string password);
      IUserInfo RefetchUser(IUserInfo userInfo);

      /// <summary>
      /// The group is named by a string here, while the user is passed as an IUserInfo.
      /// </summary>
      void AttachGroup(IUserInfo userInfo, string group);
      void DetachGroup(IUserInfo userInfo, string group);

      IUserInfo FindUserInfo(string user);

      bool CheckManageUsersPrivilege();
   }
}
