using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Sessions operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Sessions
    {
        public static PrivilegeId GlobalMessage = new PrivilegeId("Sessions.GlobalMessage");
        public static PrivilegeId TerminateSession = new PrivilegeId("Sessions.TerminateSession");
    }
}
