using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Network operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Network
    {
        public static PrivilegeId Assign = new PrivilegeId("Network.Assign");
        public static PrivilegeId Delete = new PrivilegeId("Network.Delete");
    }
}
