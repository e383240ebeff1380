using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Datacenter operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Datacenter
    {
        public static PrivilegeId Create = new PrivilegeId("Datacenter.Create");
        public static PrivilegeId Delete = new PrivilegeId("Datacenter.Delete");
        public static PrivilegeId IpPoolConfig = new PrivilegeId("Datacenter.IpPoolConfig");
        public static PrivilegeId Rename = new PrivilegeId("Datacenter.Rename");
    }
}
