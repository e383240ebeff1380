using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for DVPortgroup operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class DVPortgroup
    {
        public static PrivilegeId Create = new PrivilegeId("DVPortgroup.Create");
        public static PrivilegeId Modify = new PrivilegeId("DVPortgroup.Modify");
        public static PrivilegeId PolicyOp = new PrivilegeId("DVPortgroup.PolicyOp");
    }
}
