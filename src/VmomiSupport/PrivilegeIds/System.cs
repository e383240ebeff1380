using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for System operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class System
    {
        public static PrivilegeId Anonymous = new PrivilegeId("System.Anonymous");
        public static PrivilegeId Read = new PrivilegeId("System.Read");
        public static PrivilegeId View = new PrivilegeId("System.View");
    }
}
