/*
 * Holds the vApp privilege ids as public static fields, each made once when the class is first
 * used. Because PrivilegeId compares by value, a new PrivilegeId("VApp.PowerOn") equals
 * VApp.PowerOn, and either one matches the same PermissionsManager subscription.
 */
using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for VApp operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class VApp
    {
        /// <summary>
        /// ApplicationConfig, InstanceConfig and ResourceConfig are three separate server
        /// privileges; a grant of one says nothing of the others, since the check compares whole
        /// strings.
        /// </summary>
        public static PrivilegeId ApplicationConfig = new PrivilegeId("VApp.ApplicationConfig");
        public static PrivilegeId AssignVApp = new PrivilegeId("VApp.AssignVApp");
        public static PrivilegeId AssignVM = new PrivilegeId("VApp.AssignVM");
        public static PrivilegeId Clone = new PrivilegeId("VApp.Clone");
        public static PrivilegeId Create = new PrivilegeId("VApp.Create");
        public static PrivilegeId Delete = new PrivilegeId("VApp.Delete");
        public static PrivilegeId ExtractOvfEnvironment = new PrivilegeId("VApp.ExtractOvfEnvironment");
        public static PrivilegeId Import = new PrivilegeId("VApp.Import");
        public static PrivilegeId InstanceConfig = new PrivilegeId("VApp.InstanceConfig");
        public static PrivilegeId PowerOff = new PrivilegeId("VApp.PowerOff");
        public static PrivilegeId PowerOn = new PrivilegeId("VApp.PowerOn");
        public static PrivilegeId Rename = new PrivilegeId("VApp.Rename");
        public static PrivilegeId ResourceConfig = new PrivilegeId("VApp.ResourceConfig");
        public static PrivilegeId Suspend = new PrivilegeId("VApp.Suspend");
        /// <summary>
        /// Unregister is distinct from Delete; a role that holds one does not pass a check of the
        /// other.
        /// </summary>
        public static PrivilegeId Unregister = new PrivilegeId("VApp.Unregister");
    }
}
