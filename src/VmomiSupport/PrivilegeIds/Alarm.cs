using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Alarm operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Alarm
    {
        public static PrivilegeId Acknowledge = new PrivilegeId("Alarm.Acknowledge");
        public static PrivilegeId Create = new PrivilegeId("Alarm.Create");
        public static PrivilegeId Delete = new PrivilegeId("Alarm.Delete");
        public static PrivilegeId DisableActions = new PrivilegeId("Alarm.DisableActions");
        public static PrivilegeId Edit = new PrivilegeId("Alarm.Edit");
        public static PrivilegeId SetStatus = new PrivilegeId("Alarm.SetStatus");
    }
}
