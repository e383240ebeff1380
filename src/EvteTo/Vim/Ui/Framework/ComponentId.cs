/*
 * Collects string identifiers used to look up UI components and menu items, grouped into top-level
 * component ids, MainMenus menu item ids and HomeView view ids. Only constants are declared and
 * they carry no behaviour; callers compare against the string values, not the C# names.
 */
namespace EvteTo.Vim.Ui.Framework
{
    public class ComponentId
    {
        // Constants         
        public const string VimVcConfig = "VimVcConfig";
        public const string PropView = "PropView";
        public const string InventoryContextMenu = "InventoryContextMenu";
        public const string Toolbar = "Toolbar";
        /// <summary>
        /// Unlike the other top-level ids, this value is a dotted, namespace-style name, so it does
        /// not match its constant name.
        /// </summary>
        public const string HelpService = "VpxClientCommon.Utils.HelpServiceImpl";
        /// <summary>
        /// ComponentLoaderManager.GetComponentManager passes this id to the loaded component
        /// loader's GetComponent to fetch the VimComponentManager.
        /// </summary>
        public const string ComponentManager = "ComponentManager";

        /// <summary>
        /// Constants used to identify the Home View's menus
        /// </summary>
        public class MainMenus
        {
            // Menu items
            public const string File_New_Datacenter = "miNewDatacenter";
            public const string File_New_VM = "miNewVM";
            public const string File_New_Folder = "miNewFolder";
            public const string File_New_Cluster = "miNewCluster";
            public const string File_New_ResourcePool = "miNewResourceGroup";
            public const string File_New_Host = "miAddHost";
            public const string File_New_VApp = "miNewVApp";
            public const string File_New_Alarm = "miNewAlarm";
            public const string File_New_ScheduledTask = "miNewScheduledTask";
            public const string File_New_Permission = "miAddPermission";
            //added for ovf
            public const string File_DeployOvfTemplate = "miDeployOVFTemplate";
            public const string File_Export_OvfTemplate = "miExportOVFTemplate";
            public const string File_Export_Events = "miExportEvents";
            public const string File_Export_List = "miExportList";
            public const string File_Export_Maps = "miExportMaps";
            public const string File_Export_DiagnosticData = "miExportDiagnosticData";

            public const string File_Print_MapsPreview = "miPrintMapsPreview";
            public const string File_Print_Execute = "miPrintExecute";
            public const string File_Report_HostSummary = "miReportHostSummary";
            public const string File_Report_Performance = "miReportPerformance";

            public const string File_BrowseVAMarketplace = "miBrowseVAMarketplace";

            public const string Edit_Remove = "miRemove";
            public const string Edit_Rename = "miRename";

            public const string Admin_CustomAttributes = "miCustomAttribs";
            public const string Admin_VcSettings = "miSettings";
            public const string Admin_Diagnostics = "miDiagnostics";
            public const string Admin_Session_Terminate = "miTerminateSession";
        }

        /// <summary>
        /// Constants used to identify the Home View, its sub-views, and its menus
        /// </summary>
        public class HomeView
        {
            /// <summary>
            /// All HomeView values are dotted, namespace-qualified names except VcSettings, which
            /// is a bare word.
            /// </summary>
            public const string AdminView = "VpxClient.Admin.AdminView";
            public const string Events = "VpxClient.EventPropView";
            public const string ScheduledTasks = "VpxClient.TasksView";
            public const string Maps = "VpxClient.Maps.MapsPropView";
            public const string HostProfiles = "VpxClient.HostProfile.HostProfileView";
            public const string StoragePBM = "VpxClient.StoragePBM.StoragePBMView";
            /// <summary>
            /// This bare value differs from MainMenus.Admin_VcSettings ("miSettings"), so the two
            /// ids are not interchangeable.
            /// </summary>
            public const string VcSettings = "VcSettings";
            public const string CustomizationSpecManager = "VpxClient.ImageCustomization.CustomizationSpecificationManager";
        }
    }
}
