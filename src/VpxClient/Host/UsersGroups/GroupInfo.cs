/*
 * Holds one group's ID, name and description, with its member logins fetched lazily from a user
 * directory through the builder that created it. GroupInfoBuilder turns directory search results
 * into GroupInfo objects keyed by principal. Each GroupInfo keeps a reference to that builder, so
 * its Users property can call FetchUsers on first read, or on every read while IsDirty is set.
 * Group IDs up to 499 count as preconfigured.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Debug = System.Diagnostics.Debug;

namespace VpxClient.Host.UsersGroups
{
   public class GroupInfo : IGroupInfo
   {
      /// <summary>
      /// Inclusive upper bound of the preconfigured range: 499 is preconfigured, 500 is not.
      /// </summary>
      public static readonly int LAST_PRECONFIGURED_POSIX_GROUP_ID = 499;

      public static bool IsGroupPreconfigured(uint gid)
      {
         return 0 <= gid && gid <= LAST_PRECONFIGURED_POSIX_GROUP_ID;
      }

      /// <summary>
      /// With a null builder, Users never fetches and keeps returning the empty collection it
      /// starts with.
      /// </summary>
      public GroupInfo(uint groupID, string groupName, string description, GroupInfoBuilder groupInfoBuilder)
      {
         this.mGroupID = groupID;
         this.mGroupName = groupName;
         this.mDescription = description;
         this.mGroupInfoBuilder = groupInfoBuilder;
      }
      /**************************************************************************
       *** IGroupInfo Interface
       *************************************************************************/
      #region IGroupInfo Interface
      public string GroupName
      {
         get
         {
            return mGroupName;
         }
         set
         {
            mGroupName = value;
         }
      }
      public string Description
      {
         get
         {
            return mDescription;
         }
         set
         {
            mDescription = value;
         }
      }
      public uint GroupID
      {
         get
         {
            return mGroupID;
         }
         set
         {
            mGroupID = value;
         }
      }
      /// <summary>
      /// Fetches when the members were never fetched or the group is marked dirty. Nothing here
      /// clears IsDirty, so a dirty group refetches on each read until a caller resets the flag.
      /// </summary>
      public StringCollection Users
      {
         get
         {
            if (mIsDirty || false == mUsersFetched)
               if (mGroupInfoBuilder != null)
               {
                  // A failed fetch throws and leaves the members unfetched, so the next read
                  // tries again.
                  mUsers = mGroupInfoBuilder.FetchUsers(this.GroupName);
                  mUsersFetched = true;
               }
            return mUsers;
         }
      }
      /// <summary>
      /// Reads the list through Users, so the members are fetched first when needed.
      /// </summary>
      public bool IsMemberOfGroup(string login)
      {
         return (Users.Contains(login));
      }
      public bool IsDirty
      {
         get
         {
            return mIsDirty;
         }

         set
         {
            mIsDirty = value;
         }
      }

      public bool IsPreconfigured
      {
         get
         {
            return IsGroupPreconfigured(this.mGroupID);
         }
      }
      #endregion IGroupInfo Interface
      /**************************************************************************
       *** Data members
       *************************************************************************/
      #region Implementation
      string mGroupName;
      string mDescription;
      uint mGroupID;
      /// <summary>
      /// Starts empty so Users does not return null before any fetch.
      /// </summary>
      StringCollection mUsers = new StringCollection();
      GroupInfoBuilder mGroupInfoBuilder;
      bool mUsersFetched;
      bool mIsDirty;
      #endregion Implementation
   }

   public class GroupInfoBuilder
   {
      public GroupInfoBuilder(Vmomi.UserDirectory userDirectory)
      {
         VpxDebug.Assert(null != userDirectory);
         mUserDirectory = userDirectory;
      }

      /// <summary>
      /// Only results flagged as groups are used, each keyed by its principal. For a repeated
      /// principal the first entry is kept, with an assertion in debug builds. A result with an
      /// empty principal is stored with a null value, since BuildGroupInfo returns null for it.
      /// </summary>
      public Hashtable BuildGroups(Vmomi.UserSearchResultArray userSearchResultArray)
      {
         Hashtable groups = new Hashtable(userSearchResultArray.Count);
         foreach (Vmomi.UserSearchResult conInfo in userSearchResultArray)
         {
            VpxDebug.Assert(conInfo.Group);
            if (conInfo.Group)
            {
               IGroupInfo group = BuildGroupInfo(conInfo);
               Object key = conInfo.Principal;
               if (false == groups.ContainsKey(key))
               {
                  groups.Add(key, group);
               }
               else
               {
                  IGroupInfo existingGroup = (groups[key] as IGroupInfo);
                  Debug.Assert(false);      //groups already existed.
               }
            }
         }
         return groups;
      }

      /// <summary>
      /// Collects the principal of each result the directory returns for the group. With no
      /// directory it returns an empty collection, and directory errors reach the caller.
      /// </summary>
      public StringCollection FetchUsers(string group)
      {
         StringCollection users = new StringCollection();
         if (null != mUserDirectory)
         {
            Vmomi.UserSearchResultArray userArray;
            try
            {
               //This is required for us to be able to fetch all of the users any time an esx user or group is
               //added or deleted, otherwise the group membership wont be correctly displayed.
               userArray = mUserDirectory.RetrieveUserGroups(null,String.Empty,
                  group, null, false, true/* don't switch to 'false' */, false);
            }
            catch (Exception)
            {
               throw;
            }

            foreach (Vmomi.UserSearchResult result in userArray)
            {
               users.Add(result.Principal);
            }
         }
         return users;
      }

      /// <summary>
      /// Only POSIX results carry an ID; others get 0, which IsGroupPreconfigured treats as
      /// preconfigured. The principal becomes the group name and the full name becomes the
      /// description, and an empty principal gives null.
      /// </summary>
      public IGroupInfo BuildGroupInfo(Vmomi.UserSearchResult item)
      {
         uint id = 0;
         if (item is Vmomi.PosixUserSearchResult)
         {
            Vmomi.PosixUserSearchResult conInfo = item as Vmomi.PosixUserSearchResult;
            id = (uint)(conInfo.Id);
         }
         string fullName = item.FullName;
         string login = item.Principal;
         VpxDebug.Assert(string.Empty != login);
         if (string.Empty != login)
         {
            GroupInfo gi = new GroupInfo(id, login, fullName, this);
            return gi;
         }
         return null;
      }

      /// <summary>
      /// Set once in the constructor and used by every FetchUsers call.
      /// </summary>
      Vmomi.UserDirectory mUserDirectory;
   }
}
