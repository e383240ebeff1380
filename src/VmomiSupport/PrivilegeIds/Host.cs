/*
 * Holds the host privilege ids as public static fields, grouped in nested classes whose names,
 * joined with dots, form the start of each string; Host.Config.Power, for example, holds
 * "Host.Config.Power". Callers pass these to PermissionsManager, which compares the string with
 * each role's privilege names, so the string, not the field name, decides the match. The fields
 * are not readonly, so assigning one changes what every later check reads.
 */
using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Host operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Host configuration privileges; each string in this class begins with "Host.Config.".
        /// </summary>
        public class Config
        {
            public static PrivilegeId AdvancedConfig = new PrivilegeId("Host.Config.AdvancedConfig");
            public static PrivilegeId AuthenticationStore = new PrivilegeId("Host.Config.AuthenticationStore");
            public static PrivilegeId AutoStart = new PrivilegeId("Host.Config.AutoStart");
            public static PrivilegeId Connection = new PrivilegeId("Host.Config.Connection");
            /// <summary>
            /// Inside Config the simple name DateTime means this field, so System.DateTime needs
            /// its full name here.
            /// </summary>
            public static PrivilegeId DateTime = new PrivilegeId("Host.Config.DateTime");
            public static PrivilegeId HyperThreading = new PrivilegeId("Host.Config.HyperThreading");
            public static PrivilegeId Image = new PrivilegeId("Host.Config.Image");
            public static PrivilegeId Maintenance = new PrivilegeId("Host.Config.Maintenance");
            public static PrivilegeId Memory = new PrivilegeId("Host.Config.Memory");
            public static PrivilegeId NetService = new PrivilegeId("Host.Config.NetService");
            /// <summary>
            /// Inside Config the simple name Network means this field, not the PrivilegeIds.Network
            /// class.
            /// </summary>
            public static PrivilegeId Network = new PrivilegeId("Host.Config.Network");
            public static PrivilegeId PciPassthru = new PrivilegeId("Host.Config.PciPassthru");
            public static PrivilegeId Power = new PrivilegeId("Host.Config.Power");
            public static PrivilegeId Resources = new PrivilegeId("Host.Config.Resources");
            public static PrivilegeId Settings = new PrivilegeId("Host.Config.Settings");
            public static PrivilegeId Storage = new PrivilegeId("Host.Config.Storage");
            public static PrivilegeId SystemManagement = new PrivilegeId("Host.Config.SystemManagement");
        }

        /// <summary>
        /// Cluster and host placement privileges; each string in this class begins with
        /// "Host.Inventory.".
        /// </summary>
        public class Inventory
        {
            public static PrivilegeId AddHostToCluster = new PrivilegeId("Host.Inventory.AddHostToCluster");
            public static PrivilegeId AddStandaloneHost = new PrivilegeId("Host.Inventory.AddStandaloneHost");
            public static PrivilegeId CreateCluster = new PrivilegeId("Host.Inventory.CreateCluster");
            public static PrivilegeId DeleteCluster = new PrivilegeId("Host.Inventory.DeleteCluster");
            public static PrivilegeId EditCluster = new PrivilegeId("Host.Inventory.EditCluster");
            public static PrivilegeId RemoveHostFromCluster = new PrivilegeId("Host.Inventory.RemoveHostFromCluster");
            public static PrivilegeId RenameCluster = new PrivilegeId("Host.Inventory.RenameCluster");
        }

        /// <summary>
        /// Holds a single id, for managing local users and groups.
        /// </summary>
        public class Local
        {
            public static PrivilegeId ManageUserGroups = new PrivilegeId("Host.Local.ManageUserGroups");
        }
    }
}
