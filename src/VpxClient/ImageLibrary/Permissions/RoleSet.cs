namespace VpxClient.ImageLibrary.Permissions
{
   /// <summary>
   /// The roles a library defines.
   /// </summary>
   public class RoleSet
   {
      private Role[] mRoles;

      public RoleSet(Role[] roles)
      {
         mRoles = roles;
      }

      public Role[] Roles
      {
         get { return mRoles; }
      }
   }
}
