/*
 * Turns user directory search results into UserInfo objects and answers group membership questions
 * through synchronous directory searches. Each UserInfo it builds is given this builder. Its
 * Groups and GroupNames getters can then call back into QueryUserGroups and GetGroupNames on every
 * read.
 */
using System;
using System.Collections;
using QuabeVia;
using VmomiSupport;
using static VpxClient.Common.Globals;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon;

namespace VpxClient.Host.UsersGroups
{
   public class UserInfoBuilder
   {
      private Vmomi.UserDirectory mUserDirectory;

      public UserInfoBuilder(Vmomi.UserDirectory userDirectory) {
         VpxDebug.Assert(null != userDirectory);
         mUserDirectory = userDirectory;
      }

      /// <summary>
      /// The capacity is the result count; when two results share a principal, the first one is
      /// kept. Whatever BuildUserInfo returns is stored under the principal.
      /// </summary>
      public Hashtable BuildUsers(Vmomi.UserSearchResultArray userSearchResultArray) {
         Hashtable result = new Hashtable(userSearchResultArray.Count);
         foreach (Vmomi.UserSearchResult item in userSearchResultArray) {
            string name = item.Principal;
            IUserInfo info = BuildUserInfo(item);
            if (!result.ContainsKey(name)) {
               result.Add(name, info);
            }
         }
         return result;
      }

      public IUserInfo BuildUserInfo(Vmomi.UserSearchResult item) {
         // Group results and results with an empty principal yield null.
         VpxDebug.Assert(false == item.Group);
         if (false == item.Group) {
            // only Posix users have an id
            uint uid = 0;
            bool shellAccess = false;
            // Only Posix results carry an id and shell access; others get uid 0 and no shell
            // access. For example, Posix Id 1001 with ShellAccess null gives uid 1001 and
            // ShellAccess false.
            if (item is Vmomi.PosixUserSearchResult) {
               Vmomi.PosixUserSearchResult posixName = item as Vmomi.PosixUserSearchResult;
               uid = (uint)posixName.Id;
               shellAccess = posixName.ShellAccess.GetValueOrDefault();
            }

            string Fullname = item.FullName;
            string principal = item.Principal;

            VpxDebug.Assert(string.Empty != principal);
            if (string.Empty != principal) {
               UserInfo userInfo = new UserInfo(uid, principal, Fullname, this);
               userInfo.ShellAccess = shellAccess;
               return userInfo;
            }
         }
         return null;
      }

      public string QueryUserGroups(IUserInfo info) {
         string loginName = info.LoginName;

         // Synchronous search for all groups that the login belongs to, with no search string and
         // no exact match.
         Vmomi.UserSearchResultArray result = mUserDirectory.RetrieveUserGroups(null,     // Domain
                                                                                  string.Empty, // SearchStr
                                                                                  null,     // BelongsToGroup
                                                                                  loginName,// BelongsToUser
                                                                                  false,     // ExactMatch
                                                                                  false,    // FindUsers
                                                                        		   			 true);    // FindGroups

         string groups = string.Empty;
         // Results are joined with ", ", so "wheel" and "users" become "wheel, users"; no groups
         // gives an empty string, and non-group results are skipped.
         foreach (Vmomi.UserSearchResult item in result) {
            VpxDebug.Assert(true == item.Group);
            if (true == item.Group) {
               // add this group to the groups string
               if (String.Empty != groups) {
                  groups += ", ";
               }
               groups += item.Principal;
            }
         }
         return groups;
      }

      /// <summary>
      /// Runs the same membership search on every call and returns principal names in result order,
      /// without the group check that QueryUserGroups applies.
      /// </summary>
      public ICollection GetGroupNames(IUserInfo info)
      {
          string loginName = info.LoginName;
          Vmomi.UserSearchResultArray result = mUserDirectory.RetrieveUserGroups(null, string.Empty, null, loginName, false, false, true);

          ArrayList list = new ArrayList(result.Count);
          foreach (Vmomi.UserSearchResult item in result)
          {
              list.Add(item.Principal);
          }
          return list;
      }
   }
}
