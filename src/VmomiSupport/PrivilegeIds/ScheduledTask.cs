using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for ScheduledTask operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class ScheduledTask
    {
        public static PrivilegeId Create = new PrivilegeId("ScheduledTask.Create");
        public static PrivilegeId Delete = new PrivilegeId("ScheduledTask.Delete");
        public static PrivilegeId Edit = new PrivilegeId("ScheduledTask.Edit");
        public static PrivilegeId Run = new PrivilegeId("ScheduledTask.Run");
    }
}
