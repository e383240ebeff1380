namespace VpxClient.ImageLibrary.Permissions
{
   /// <summary>
   /// A role of a library's users: its urn and the urns of the privileges it grants.
   /// </summary>
   public class Role
   {
      private string mUrn;
      private string[] mPrivilegeUrns;

      public Role(string urn, string[] privilegeUrns)
      {
         mUrn = urn;
         mPrivilegeUrns = privilegeUrns;
      }

      public string Urn
      {
         get { return mUrn; }
      }

      public string[] PrivilegeUrns
      {
         get { return mPrivilegeUrns; }
      }
   }
}
