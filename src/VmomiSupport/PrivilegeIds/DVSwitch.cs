using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for DVSwitch operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class DVSwitch
    {
        public static PrivilegeId Create = new PrivilegeId("DVSwitch.Create");
        public static PrivilegeId Delete = new PrivilegeId("DVSwitch.Delete");
        public static PrivilegeId HostOp = new PrivilegeId("DVSwitch.HostOp");
        public static PrivilegeId Modify = new PrivilegeId("DVSwitch.Modify");
        public static PrivilegeId PortConfig = new PrivilegeId("DVSwitch.PortConfig");
        public static PrivilegeId ResourceManagement = new PrivilegeId("DVSwitch.ResourceManagement");
        public static PrivilegeId Vspan = new PrivilegeId("DVSwitch.Vspan");
    }
}
