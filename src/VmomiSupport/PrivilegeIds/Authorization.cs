using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Authorization operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Authorization
    {
        public static PrivilegeId ModifyPermissions = new PrivilegeId("Authorization.ModifyPermissions");
        public static PrivilegeId ModifyRoles = new PrivilegeId("Authorization.ModifyRoles");
        public static PrivilegeId ReassignRolePermissions = new PrivilegeId("Authorization.ReassignRolePermissions");
    }
}
