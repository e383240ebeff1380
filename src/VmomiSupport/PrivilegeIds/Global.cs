using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Global operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Global
    {
        public static PrivilegeId CancelTask = new PrivilegeId("Global.CancelTask");
        public static PrivilegeId Diagnostics = new PrivilegeId("Global.Diagnostics");
        public static PrivilegeId Licenses = new PrivilegeId("Global.Licenses");
        public static PrivilegeId ManageCustomFields = new PrivilegeId("Global.ManageCustomFields");
        public static PrivilegeId SetCustomField = new PrivilegeId("Global.SetCustomField");
        public static PrivilegeId Settings = new PrivilegeId("Global.Settings");
    }
}
