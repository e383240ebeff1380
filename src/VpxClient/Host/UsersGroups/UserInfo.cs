using System;
using System.Collections;

namespace VpxClient.Host.UsersGroups
{
   /// <summary>
   /// Holds one local user's fields as shown in the UI; group data is fetched from the backend
   /// through the builder.
   /// </summary>
   internal class UserInfo : IUserInfo
   {
      public UserInfo(uint userID, string loginName, string fullName, UserInfoBuilder userInfoBuilder)
      {
         mFullName = fullName;
         mLoginName = loginName;
         mUserID = userID;
         // With a null builder, Groups and GroupNames return their stored values instead of
         // querying.
         mUserInfoBuilder = userInfoBuilder;  // can be null for these properties
      }

      public string FullName
      {
         get { return mFullName; }
         set { mFullName = value; }
      }

      public string LoginName
      {
         get { return mLoginName; }
         set { mLoginName = value; }
      }

      public uint? UserID
      {
         get { return mUserID; }
         set { mUserID = value; }
      }

      /// <summary>
      /// Each read makes a synchronous backend query when a builder is set, and a null result is
      /// stored as an empty string.
      /// </summary>
      public string Groups
      {
         get
         {
            if (null != mUserInfoBuilder) {
               mGroups = mUserInfoBuilder.QueryUserGroups(this);
               if (null == mGroups) {
                  mGroups = String.Empty;
               }
            }
            
            return mGroups;
         }
         set { mGroups = value; }
      }

      /// <summary>
      /// Queries the backend on each read when a builder is set.
      /// </summary>
      public ICollection GroupNames
      {
         get
         {
            if (null != mUserInfoBuilder) {
               mGroupNames = mUserInfoBuilder.GetGroupNames(this);
            }
            return mGroupNames;
         }
      }
      
      //
      // Shell access
      //
      public bool ShellAccess {
         get { return mShellAccess; }
         set { mShellAccess = value; }
      }

      //
      // Change Password
      // This field is needed in the UI only. Not reflect in the actual UserInfo object
      //
      public bool ChangePassword {
         get { return mChangePassword; }
         set { mChangePassword = value; }
      }


      // for comparisons
      public IUserInfo Clone() {
         return (UserInfo)this.MemberwiseClone();
      }

      // as we implement IUserInfo, an object *could* have more user info than just
      // this. We can't store the user info here, because an object that implements
      // this may not be *ours*.  So, at the expense of more lookups, we
      // store this information elsewhere, and reference it via the
      // UsersEditor interface
      private string mFullName;
      private string mLoginName;
      private uint? mUserID;
      private string mGroups = String.Empty;      
      private ICollection mGroupNames = new ArrayList(0);
      private UserInfoBuilder mUserInfoBuilder;

      // User Configuration
      // Need to keep track of these specially, as they are not stored with the user,
      // instead they are stored with the shell. We keep a mask of them here so that
      // they can be displayed in the UI only. Bad design!
      private bool mShellAccess;
      private bool mChangePassword;
   }

}
