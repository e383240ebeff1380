namespace VpxClient.ImageLibrary.Permissions
{
   /// <summary>
   /// The client's session with a library: the urn of the role the user has there.
   /// </summary>
   public class SessionInfo
   {
      private string mRoleUrn;

      public SessionInfo(string roleUrn)
      {
         mRoleUrn = roleUrn;
      }

      public string RoleUrn
      {
         get { return mRoleUrn; }
      }
   }
}
