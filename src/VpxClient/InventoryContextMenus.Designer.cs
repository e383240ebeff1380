namespace VpxClient
{
    using EvteTo.CustomControls;
    using System.ComponentModel;

    partial class InventoryContextMenus
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryContextMenus));
            this.contextMenuVm = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miPower = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmPowerOn = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmPowerOff = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmSuspend = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmReset = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmPowerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miVmShutDownGuest = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmRestartGuest = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miGuest = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmAnswerQuestion = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCtrlAltEnter = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCtrlAltDel = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmInstallTools = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmSnapshot = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmTakeSnapshot = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmRevertSnapshot = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmSnapshotManager = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmConsolidate = new System.Windows.Forms.ToolStripMenuItem();
            this.miVmConsole = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmMigrate = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCompleteVmotion = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmUpgrade = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmClone = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mVmTemplate = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCloneToTemplate = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmTemplatize = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmUploadAsTemplateToIL = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmFaultTolerance = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTInitialOn = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTOff = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTOn = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTDisable = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmFTMigrateSecondary = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmFTTestFailOver = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmFTTestRestartSecondary = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmTemlateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miVmVirtualDiskProfile = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCheckVirtualDiskProfilesCompliance = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmCheckVirtualDiskProfilesComplianceSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miVmAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmPermSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miVmPerfReport = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.advacedToolStripMenuItem = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmResetFileOwnership = new System.Windows.Forms.ToolStripMenuItem();
            this.miVmEditNotesSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miVmRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmEditNotes = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miVmRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmDeleteFiles = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miVmRecordReplay = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmStartRecording = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmStopRR = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmReplayLast = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuHost = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miHostNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostNewResourcePool = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostNewVApp = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miHostConnect = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostDisconnect = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostMaintenance = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostMaintenanceSep = new System.Windows.Forms.ToolStripSeparator();
            this.miHostRescanDatastores = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.miHostAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.hostProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miManageHostProfile = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miCreateProfileFromHost = new System.Windows.Forms.ToolStripMenuItem();
            this.checkComplToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.miHostShutdown = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostEnterStandby = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostReboot = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostPowerOn = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostRebootSep = new System.Windows.Forms.ToolStripSeparator();
            this.miHostReport = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostPerfReport = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.miHostPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miHostProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHostReconfigureDas = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miRectifyDvsOnHost = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCluster = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miClusterAddHost = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterNewResPool = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterNewVApp = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.miClusterRescanDatastores = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterRescanSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miClusterHostProfile = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miManageClusterHostProfile = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterHostProfileSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.miClusterAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.miClusterEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.miClusterPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miClusterRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miClusterRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuResourceGroup = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miResGrpNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpAddResPool = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResPoolNewVApp = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.miResGrpPerfReport = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpPerfSep = new System.Windows.Forms.ToolStripSeparator();
            this.miResGrpAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpPermSep = new System.Windows.Forms.ToolStripSeparator();
            this.miResGrpEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.miResPoolPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miResGrpRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miResGrpRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuFolder = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miFolderNewFolder = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewDatacenter = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewCluster = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewStoragePod = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderAddHost = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewDVS = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderNewVApp = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miFolderAddDatastore = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderRescanDatastores = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderRescanSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miFolderAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.miFolderPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miFolderRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miFolderRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuDatacenter = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miDatacenterNewFolder = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterNewCluster = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterNewStoragePod = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterAddHost = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterCreateDVS = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.miDatacenterAddDatastore = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.miDatacenterRescanDatastores = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterRescanDatastoresSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miMigrateVMs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.miDatacenterAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.miDatacenterPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miDatacenterRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatacenterRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuTemplate = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miTemplateClone = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateConvert = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateDeploy = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateUploadToIL = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateUploadToILSep = new System.Windows.Forms.ToolStripSeparator();
            this.miTemplateAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateEditNotesSep = new System.Windows.Forms.ToolStripSeparator();
            this.miTemplateEditNotes = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.miTemplatePopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miTemplateRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miTemplateDelete = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuScheduledTasks = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miScheduledTaskRun = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miScheduledTaskRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miScheduledTaskProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuPermission = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miPermissionDelete = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miPermissionEdit = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuRole = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miRoleAdd = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miRoleClone = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.miRoleRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miRoleRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.miRoleEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuDatastore = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miDatastoreBrowse = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreAlarmSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miDatastoreAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreAssignCapability = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreRenameSep = new System.Windows.Forms.ToolStripSeparator();
            this.miDatastoreRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreUnmountSep = new System.Windows.Forms.ToolStripSeparator();
            this.miDatastoreMount = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreUnmount = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreDelete = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreRefreshSep = new System.Windows.Forms.ToolStripSeparator();
            this.miDatastoreMaintenanceMode = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastoreMaintenanceModeSep = new System.Windows.Forms.ToolStripSeparator();
            this.miPopoutDatastore = new System.Windows.Forms.ToolStripMenuItem();
            this.miDatastoreRefresh = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDatastorePropertiesSep = new System.Windows.Forms.ToolStripSeparator();
            this.miDatastoreProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuNetwork = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miNetworkAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkAlarmSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miNetworkProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miNetworkSettingsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miNetworkPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miNetworkRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuAlarm = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miAlarmEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miAlarmRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miAlarmRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuVApp = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miVAppNewVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppNewResourcePool = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppNewVApp = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppPowerOn = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppInstallBoot = new System.Windows.Forms.ToolStripMenuItem();
            this.miVAppPowerOff = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppSuspend = new System.Windows.Forms.ToolStripMenuItem();
            this.miVAppShutdown = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppClone = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppUploadAsTemplateToIL = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppPerfReport = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.miVAppPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miVAppRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppRemoveFromInventory = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVAppDeleteFromDisk = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuDVS = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miDVSAddHost = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSManageHosts = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSCreatePortGroup = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSManagePortGroups = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSEditProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSMigrateVMs = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.miDVSAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSAlarmSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miDvsPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miDVSRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miDVSRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuStoragePod = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miStoragePodAddStorage = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparatorStoragePod1 = new System.Windows.Forms.ToolStripSeparator();
            this.miStoragePodAddPermission = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miStoragePodAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miStoragePodAddAlarm = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miStoragePodEnableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miStoragePodDisableAlarmActions = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparatorStoragePod2 = new System.Windows.Forms.ToolStripSeparator();
            this.miStoragePodEditSettings = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.toolStripSeparatorStoragePod3 = new System.Windows.Forms.ToolStripSeparator();
            this.miStoragePodPopout = new System.Windows.Forms.ToolStripMenuItem();
            this.miStoragePodRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miStoragePodRename = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miVmManageVirtualDiskProfiles = new EvteTo.CustomControls.ToolStripMenuItemEx();

            this.contextMenuVm.SuspendLayout();
            this.contextMenuHost.SuspendLayout();
            this.contextMenuCluster.SuspendLayout();
            this.contextMenuResourceGroup.SuspendLayout();
            this.contextMenuFolder.SuspendLayout();
            this.contextMenuDatacenter.SuspendLayout();
            this.contextMenuTemplate.SuspendLayout();
            this.contextMenuScheduledTasks.SuspendLayout();
            this.contextMenuPermission.SuspendLayout();
            this.contextMenuRole.SuspendLayout();
            this.contextMenuDatastore.SuspendLayout();
            this.contextMenuNetwork.SuspendLayout();
            this.contextMenuAlarm.SuspendLayout();
            this.contextMenuVApp.SuspendLayout();
            this.contextMenuDVS.SuspendLayout();
            this.contextMenuStoragePod.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuVm
            // 
            this.contextMenuVm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPower,
            this.miGuest,
            this.miVmSnapshot,
            this.miVmConsole,
            this.toolStripSeparator1,
            this.miVmEditSettings,
            this.miVmMigrate,
            this.miVmCompleteVmotion,
            this.miVmUpgrade,
            this.toolStripSeparator2,
            this.miVmClone,
            this.mVmTemplate,
            this.toolStripSeparator3,
            this.miVmFaultTolerance,
            this.miVmTemlateSeparator,
            this.miVmVirtualDiskProfile,
            this.miVmCheckVirtualDiskProfilesComplianceSeparator,
            this.miVmAddPermission,
            this.miVmAlarm,
            this.miVmPermSeparator,
            this.miVmPerfReport,
            this.advacedToolStripMenuItem,
            this.miVmEditNotesSeparator,
            this.miVmRename,
            this.miVmEditNotes,
            this.toolStripSeparator8,
            this.miVmPopout,
            this.miVmRemove,
            this.miVmDeleteFiles});
            this.contextMenuVm.Name = "contextMenuVm1";
            resources.ApplyResources(this.contextMenuVm, "contextMenuVm");
            // 
            // miPower
            // 
            this.miPower.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmPowerOn,
            this.miVmPowerOff,
            this.miVmSuspend,
            this.miVmReset,
            this.miVmPowerSeparator,
            this.miVmShutDownGuest,
            this.miVmRestartGuest});
            this.miPower.Id = -1;
            this.miPower.Name = "miPower";
            this.miPower.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miPower, "miPower");
            // 
            // miVmPowerOn
            // 
            this.miVmPowerOn.Id = -1;
            this.miVmPowerOn.Name = "miVmPowerOn";
            this.miVmPowerOn.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmPowerOn, "miVmPowerOn");
            this.miVmPowerOn.Click += new System.EventHandler(this.miVmPowerOn_Click);
            // 
            // miVmPowerOff
            // 
            this.miVmPowerOff.Id = -1;
            this.miVmPowerOff.Name = "miVmPowerOff";
            this.miVmPowerOff.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmPowerOff, "miVmPowerOff");
            this.miVmPowerOff.Click += new System.EventHandler(this.miVmPowerOff_Click);
            // 
            // miVmSuspend
            // 
            this.miVmSuspend.Id = -1;
            this.miVmSuspend.Name = "miVmSuspend";
            this.miVmSuspend.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmSuspend, "miVmSuspend");
            this.miVmSuspend.Click += new System.EventHandler(this.miVmSuspend_Click);
            // 
            // miVmReset
            // 
            this.miVmReset.Id = -1;
            this.miVmReset.Name = "miVmReset";
            this.miVmReset.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmReset, "miVmReset");
            this.miVmReset.Click += new System.EventHandler(this.miVmReset_Click);
            // 
            // miVmPowerSeparator
            // 
            this.miVmPowerSeparator.Name = "miVmPowerSeparator";
            resources.ApplyResources(this.miVmPowerSeparator, "miVmPowerSeparator");
            // 
            // miVmShutDownGuest
            // 
            this.miVmShutDownGuest.Id = -1;
            this.miVmShutDownGuest.Name = "miVmShutDownGuest";
            this.miVmShutDownGuest.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmShutDownGuest, "miVmShutDownGuest");
            this.miVmShutDownGuest.Click += new System.EventHandler(this.miVmShutDownGuest_Click);
            // 
            // miVmRestartGuest
            // 
            this.miVmRestartGuest.Id = -1;
            this.miVmRestartGuest.Name = "miVmRestartGuest";
            this.miVmRestartGuest.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmRestartGuest, "miVmRestartGuest");
            this.miVmRestartGuest.Click += new System.EventHandler(this.miVmRestartGuest_Click);
            // 
            // miGuest
            // 
            this.miGuest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmAnswerQuestion,
            this.miVmCtrlAltEnter,
            this.miVmCtrlAltDel,
            this.toolStripMenuItem2,
            this.miVmInstallTools});
            this.miGuest.Id = -1;
            this.miGuest.Name = "miGuest";
            this.miGuest.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miGuest, "miGuest");
            // 
            // miVmAnswerQuestion
            // 
            this.miVmAnswerQuestion.Id = -1;
            this.miVmAnswerQuestion.Name = "miVmAnswerQuestion";
            this.miVmAnswerQuestion.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmAnswerQuestion, "miVmAnswerQuestion");
            this.miVmAnswerQuestion.Click += new System.EventHandler(this.miVmAnswerQuestion_Click);
            // 
            // miVmCtrlAltEnter
            // 
            this.miVmCtrlAltEnter.Id = -1;
            this.miVmCtrlAltEnter.Name = "miVmCtrlAltEnter";
            this.miVmCtrlAltEnter.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmCtrlAltEnter, "miVmCtrlAltEnter");
            this.miVmCtrlAltEnter.Click += new System.EventHandler(this.miVmCtrlAltEnter_Click);
            // 
            // miVmCtrlAltDel
            // 
            resources.ApplyResources(this.miVmCtrlAltDel, "miVmCtrlAltDel");
            this.miVmCtrlAltDel.Id = -1;
            this.miVmCtrlAltDel.Name = "miVmCtrlAltDel";
            this.miVmCtrlAltDel.Padding = new System.Windows.Forms.Padding(0);
            this.miVmCtrlAltDel.Click += new System.EventHandler(this.miVmAltCtrlDel_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // miVmInstallTools
            // 
            this.miVmInstallTools.Id = -1;
            this.miVmInstallTools.Name = "miVmInstallTools";
            this.miVmInstallTools.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmInstallTools, "miVmInstallTools");
            this.miVmInstallTools.Click += new System.EventHandler(this.miVmInstallTools_Click);
            // 
            // miVmSnapshot
            // 
            this.miVmSnapshot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmTakeSnapshot,
            this.miVmRevertSnapshot,
            this.miVmSnapshotManager,
            this.miVmConsolidate});
            this.miVmSnapshot.Id = -1;
            this.miVmSnapshot.Name = "miVmSnapshot";
            this.miVmSnapshot.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmSnapshot, "miVmSnapshot");
            // 
            // miVmTakeSnapshot
            // 
            this.miVmTakeSnapshot.Id = -1;
            this.miVmTakeSnapshot.Name = "miVmTakeSnapshot";
            this.miVmTakeSnapshot.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmTakeSnapshot, "miVmTakeSnapshot");
            this.miVmTakeSnapshot.Click += new System.EventHandler(this.miTakeSnapshot_Click);
            // 
            // miVmRevertSnapshot
            // 
            this.miVmRevertSnapshot.Id = -1;
            this.miVmRevertSnapshot.Name = "miVmRevertSnapshot";
            this.miVmRevertSnapshot.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmRevertSnapshot, "miVmRevertSnapshot");
            this.miVmRevertSnapshot.Click += new System.EventHandler(this.miRevertSnapshot_Click);
            // 
            // miVmSnapshotManager
            // 
            this.miVmSnapshotManager.Id = -1;
            this.miVmSnapshotManager.Name = "miVmSnapshotManager";
            this.miVmSnapshotManager.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmSnapshotManager, "miVmSnapshotManager");
            this.miVmSnapshotManager.Click += new System.EventHandler(this.miSnapshotManager_Click);
            // 
            // miVmConsolidate
            // 
            this.miVmConsolidate.Name = "miVmConsolidate";
            resources.ApplyResources(this.miVmConsolidate, "miVmConsolidate");
            this.miVmConsolidate.Click += new System.EventHandler(this.miVmConsolidate_Click);
            // 
            // miVmConsole
            // 
            this.miVmConsole.Id = -1;
            this.miVmConsole.Name = "miVmConsole";
            this.miVmConsole.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmConsole, "miVmConsole");
            this.miVmConsole.Click += new System.EventHandler(this.miVmConsole_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // miVmEditSettings
            // 
            this.miVmEditSettings.Id = -1;
            this.miVmEditSettings.Name = "miVmEditSettings";
            this.miVmEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmEditSettings, "miVmEditSettings");
            this.miVmEditSettings.Click += new System.EventHandler(this.miVmProperties_Click);
            // 
            // miVmMigrate
            // 
            this.miVmMigrate.Id = -1;
            this.miVmMigrate.Name = "miVmMigrate";
            this.miVmMigrate.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmMigrate, "miVmMigrate");
            this.miVmMigrate.Click += new System.EventHandler(this.miVmMigrate_Click);
            // 
            // miVmCompleteVmotion
            // 
            this.miVmCompleteVmotion.Id = -1;
            this.miVmCompleteVmotion.Name = "miVmCompleteVmotion";
            this.miVmCompleteVmotion.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmCompleteVmotion, "miVmCompleteVmotion");
            this.miVmCompleteVmotion.Click += new System.EventHandler(this.miCompleteVmotion_Click);
            // 
            // miVmUpgrade
            // 
            this.miVmUpgrade.Id = -1;
            this.miVmUpgrade.Name = "miVmUpgrade";
            this.miVmUpgrade.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmUpgrade, "miVmUpgrade");
            this.miVmUpgrade.Click += new System.EventHandler(this.miVmUpgrade_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // miVmClone
            // 
            this.miVmClone.Id = -1;
            this.miVmClone.Name = "miVmClone";
            this.miVmClone.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmClone, "miVmClone");
            this.miVmClone.Click += new System.EventHandler(this.miVmClone_Click);
            // 
            // mVmTemplate
            // 
            this.mVmTemplate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmCloneToTemplate,
            this.miVmTemplatize,
            this.miVmUploadAsTemplateToIL});
            this.mVmTemplate.Id = -1;
            this.mVmTemplate.Name = "mVmTemplate";
            this.mVmTemplate.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mVmTemplate, "mVmTemplate");
            // 
            // miVmCloneToTemplate
            // 
            this.miVmCloneToTemplate.Id = -1;
            this.miVmCloneToTemplate.Name = "miVmCloneToTemplate";
            this.miVmCloneToTemplate.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmCloneToTemplate, "miVmCloneToTemplate");
            this.miVmCloneToTemplate.Click += new System.EventHandler(this.miVmCloneToTemplate_Click);
            // 
            // miVmTemplatize
            // 
            this.miVmTemplatize.Id = -1;
            this.miVmTemplatize.Name = "miVmTemplatize";
            this.miVmTemplatize.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmTemplatize, "miVmTemplatize");
            this.miVmTemplatize.Click += new System.EventHandler(this.miVmTemplatize_Click);
            // 
            // miVmUploadAsTemplateToIL
            // 
            this.miVmUploadAsTemplateToIL.Id = -1;
            this.miVmUploadAsTemplateToIL.Name = "miVmUploadAsTemplateToIL";
            this.miVmUploadAsTemplateToIL.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmUploadAsTemplateToIL, "miVmUploadAsTemplateToIL");
            this.miVmUploadAsTemplateToIL.Click += new System.EventHandler(this.miVmUploadAsTemplateToIL_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // miVmFaultTolerance
            // 
            this.miVmFaultTolerance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmFTInitialOn,
            this.miVmFTOff,
            this.miVmFTOn,
            this.miVmFTDisable,
            this.miVmFTSeparator1,
            this.miVmFTMigrateSecondary,
            this.miVmFTSeparator2,
            this.miVmFTTestFailOver,
            this.miVmFTTestRestartSecondary});
            this.miVmFaultTolerance.Id = -1;
            this.miVmFaultTolerance.Name = "miVmFaultTolerance";
            this.miVmFaultTolerance.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFaultTolerance, "miVmFaultTolerance");
            // 
            // miVmFTInitialOn
            // 
            this.miVmFTInitialOn.Id = -1;
            this.miVmFTInitialOn.Name = "miVmFTInitialOn";
            this.miVmFTInitialOn.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTInitialOn, "miVmFTInitialOn");
            this.miVmFTInitialOn.Click += new System.EventHandler(this.miVmFTOn_Click);
            // 
            // miVmFTOff
            // 
            this.miVmFTOff.Id = -1;
            this.miVmFTOff.Name = "miVmFTOff";
            this.miVmFTOff.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTOff, "miVmFTOff");
            this.miVmFTOff.Click += new System.EventHandler(this.miVmFTOff_Click);
            // 
            // miVmFTOn
            // 
            this.miVmFTOn.Id = -1;
            this.miVmFTOn.Name = "miVmFTOn";
            this.miVmFTOn.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTOn, "miVmFTOn");
            this.miVmFTOn.Click += new System.EventHandler(this.miVmFTOn_Click);
            // 
            // miVmFTDisable
            // 
            this.miVmFTDisable.Id = -1;
            this.miVmFTDisable.Name = "miVmFTDisable";
            this.miVmFTDisable.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTDisable, "miVmFTDisable");
            this.miVmFTDisable.Click += new System.EventHandler(this.miVmFTDisable_Click);
            // 
            // miVmFTSeparator1
            // 
            this.miVmFTSeparator1.Name = "miVmFTSeparator1";
            resources.ApplyResources(this.miVmFTSeparator1, "miVmFTSeparator1");
            // 
            // miVmFTMigrateSecondary
            // 
            this.miVmFTMigrateSecondary.Id = -1;
            this.miVmFTMigrateSecondary.Name = "miVmFTMigrateSecondary";
            this.miVmFTMigrateSecondary.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTMigrateSecondary, "miVmFTMigrateSecondary");
            this.miVmFTMigrateSecondary.Click += new System.EventHandler(this.miVmFTMigrateSecondary_Click);
            // 
            // miVmFTSeparator2
            // 
            this.miVmFTSeparator2.Name = "miVmFTSeparator2";
            resources.ApplyResources(this.miVmFTSeparator2, "miVmFTSeparator2");
            // 
            // miVmFTTestFailOver
            // 
            this.miVmFTTestFailOver.Id = -1;
            this.miVmFTTestFailOver.Name = "miVmFTTestFailOver";
            this.miVmFTTestFailOver.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTTestFailOver, "miVmFTTestFailOver");
            this.miVmFTTestFailOver.Click += new System.EventHandler(this.miVmFTTestFailOver_Click);
            // 
            // miVmFTTestRestartSecondary
            // 
            this.miVmFTTestRestartSecondary.Id = -1;
            this.miVmFTTestRestartSecondary.Name = "miVmFTTestRestartSecondary";
            this.miVmFTTestRestartSecondary.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmFTTestRestartSecondary, "miVmFTTestRestartSecondary");
            this.miVmFTTestRestartSecondary.Click += new System.EventHandler(this.miVmFTTestRestartSecondary_Click);
            // 
            // miVmTemlateSeparator
            // 
            this.miVmTemlateSeparator.Name = "miVmTemlateSeparator";
            resources.ApplyResources(this.miVmTemlateSeparator, "miVmTemlateSeparator");
            // 
            // miVmVirtualDiskProfile
            // 
            this.miVmVirtualDiskProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmManageVirtualDiskProfiles,
            this.miVmCheckVirtualDiskProfilesCompliance});
            this.miVmVirtualDiskProfile.Id = -1;
            this.miVmVirtualDiskProfile.Name = "miVmVirtualDiskProfile";
            this.miVmVirtualDiskProfile.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmVirtualDiskProfile, "miVmVirtualDiskProfile");
            // 
            // miVmCheckVirtualDiskProfilesCompliance
            // 
            this.miVmCheckVirtualDiskProfilesCompliance.Id = -1;
            this.miVmCheckVirtualDiskProfilesCompliance.Name = "miVmCheckVirtualDiskProfilesCompliance";
            this.miVmCheckVirtualDiskProfilesCompliance.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmCheckVirtualDiskProfilesCompliance, "miVmCheckVirtualDiskProfilesCompliance");
            this.miVmCheckVirtualDiskProfilesCompliance.Click += new System.EventHandler(this.miVmCheckVirtualDiskProfilesCompliance_Click);
            // 
            // miVmCheckVirtualDiskProfilesComplianceSeparator
            // 
            this.miVmCheckVirtualDiskProfilesComplianceSeparator.Name = "miVmCheckVirtualDiskProfilesComplianceSeparator";
            resources.ApplyResources(this.miVmCheckVirtualDiskProfilesComplianceSeparator, "miVmCheckVirtualDiskProfilesComplianceSeparator");
            // 
            // miVmAddPermission
            // 
            this.miVmAddPermission.Id = -1;
            this.miVmAddPermission.Name = "miVmAddPermission";
            this.miVmAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmAddPermission, "miVmAddPermission");
            this.miVmAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miVmAlarm
            // 
            this.miVmAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmAddAlarm,
            this.miVmEnableAlarmActions,
            this.miVmDisableAlarmActions});
            this.miVmAlarm.Id = -1;
            this.miVmAlarm.Name = "miVmAlarm";
            this.miVmAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmAlarm, "miVmAlarm");
            // 
            // miVmAddAlarm
            // 
            this.miVmAddAlarm.Id = -1;
            this.miVmAddAlarm.Name = "miVmAddAlarm";
            this.miVmAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmAddAlarm, "miVmAddAlarm");
            this.miVmAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miVmEnableAlarmActions
            // 
            this.miVmEnableAlarmActions.Id = -1;
            this.miVmEnableAlarmActions.Name = "miVmEnableAlarmActions";
            this.miVmEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmEnableAlarmActions, "miVmEnableAlarmActions");
            this.miVmEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miVmDisableAlarmActions
            // 
            this.miVmDisableAlarmActions.Id = -1;
            this.miVmDisableAlarmActions.Name = "miVmDisableAlarmActions";
            this.miVmDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmDisableAlarmActions, "miVmDisableAlarmActions");
            this.miVmDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // miVmPermSeparator
            // 
            this.miVmPermSeparator.Name = "miVmPermSeparator";
            resources.ApplyResources(this.miVmPermSeparator, "miVmPermSeparator");
            // 
            // miVmPerfReport
            // 
            this.miVmPerfReport.Id = -1;
            this.miVmPerfReport.Name = "miVmPerfReport";
            this.miVmPerfReport.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmPerfReport, "miVmPerfReport");
            this.miVmPerfReport.Click += new System.EventHandler(this.miVMPerfReport_Click);
            // 
            // advacedToolStripMenuItem
            // 
            this.advacedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmResetFileOwnership});
            this.advacedToolStripMenuItem.Id = -1;
            this.advacedToolStripMenuItem.Name = "advacedToolStripMenuItem";
            this.advacedToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.advacedToolStripMenuItem, "advacedToolStripMenuItem");
            // 
            // miVmResetFileOwnership
            // 
            this.miVmResetFileOwnership.Name = "miVmResetFileOwnership";
            resources.ApplyResources(this.miVmResetFileOwnership, "miVmResetFileOwnership");
            this.miVmResetFileOwnership.Click += new System.EventHandler(this.miVmResetFileOwnership_Click);
            // 
            // miVmEditNotesSeparator
            // 
            this.miVmEditNotesSeparator.Name = "miVmEditNotesSeparator";
            resources.ApplyResources(this.miVmEditNotesSeparator, "miVmEditNotesSeparator");
            // 
            // miVmRename
            // 
            this.miVmRename.Id = -1;
            this.miVmRename.Name = "miVmRename";
            this.miVmRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmRename, "miVmRename");
            // 
            // miVmEditNotes
            // 
            this.miVmEditNotes.Id = -1;
            this.miVmEditNotes.Name = "miVmEditNotes";
            this.miVmEditNotes.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmEditNotes, "miVmEditNotes");
            this.miVmEditNotes.Click += new System.EventHandler(this.miVMEditNotes_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // miVmPopout
            // 
            this.miVmPopout.Name = "miVmPopout";
            resources.ApplyResources(this.miVmPopout, "miVmPopout");
            this.miVmPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miVmRemove
            // 
            this.miVmRemove.Id = -1;
            this.miVmRemove.Name = "miVmRemove";
            this.miVmRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmRemove, "miVmRemove");
            this.miVmRemove.Click += new System.EventHandler(this.miVmRemove_Click);
            // 
            // miVmDeleteFiles
            // 
            this.miVmDeleteFiles.Id = -1;
            this.miVmDeleteFiles.Name = "miVmDeleteFiles";
            this.miVmDeleteFiles.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmDeleteFiles, "miVmDeleteFiles");
            this.miVmDeleteFiles.Click += new System.EventHandler(this.miVmDeleteFiles_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // miVmRecordReplay
            // 
            this.miVmRecordReplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVmStartRecording,
            this.miVmStopRR,
            this.miVmReplayLast});
            this.miVmRecordReplay.Id = -1;
            this.miVmRecordReplay.Name = "miVmRecordReplay";
            this.miVmRecordReplay.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmRecordReplay, "miVmRecordReplay");
            // 
            // miVmStartRecording
            // 
            this.miVmStartRecording.Id = -1;
            this.miVmStartRecording.Name = "miVmStartRecording";
            this.miVmStartRecording.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmStartRecording, "miVmStartRecording");
            this.miVmStartRecording.Click += new System.EventHandler(this.miVmStartRecording_Click);
            // 
            // miVmStopRR
            // 
            this.miVmStopRR.Id = -1;
            this.miVmStopRR.Name = "miVmStopRR";
            this.miVmStopRR.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmStopRR, "miVmStopRR");
            this.miVmStopRR.Click += new System.EventHandler(this.miVmStopRR_Click);
            // 
            // miVmReplayLast
            // 
            this.miVmReplayLast.Id = -1;
            this.miVmReplayLast.Name = "miVmReplayLast";
            this.miVmReplayLast.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVmReplayLast, "miVmReplayLast");
            this.miVmReplayLast.Click += new System.EventHandler(this.miVmReplayLast_Click);
            // 
            // contextMenuHost
            // 
            this.contextMenuHost.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHostNewVM,
            this.miHostNewResourcePool,
            this.miHostNewVApp,
            this.toolStripSeparator4,
            this.miHostConnect,
            this.miHostDisconnect,
            this.miHostMaintenance,
            this.miHostMaintenanceSep,
            this.miHostRescanDatastores,
            this.toolStripSeparator34,
            this.miHostAddPermission,
            this.miHostAlarm,
            this.toolStripSeparator6,
            this.hostProfileToolStripMenuItem,
            this.toolStripSeparator9,
            this.miHostShutdown,
            this.miHostEnterStandby,
            this.miHostReboot,
            this.miHostPowerOn,
            this.miHostRebootSep,
            this.miHostReport,
            this.miHostPerfReport,
            this.toolStripSeparator11,
            this.miHostPopout,
            this.miHostProperties,
            this.miHostRemove,
            this.miHostReconfigureDas,
            this.miRectifyDvsOnHost});
            this.contextMenuHost.Name = "contextMenuHost1";
            resources.ApplyResources(this.contextMenuHost, "contextMenuHost");
            // 
            // miHostNewVM
            // 
            this.miHostNewVM.Id = -1;
            this.miHostNewVM.Name = "miHostNewVM";
            this.miHostNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostNewVM, "miHostNewVM");
            this.miHostNewVM.Click += new System.EventHandler(this.miHostNewVM_Click);
            // 
            // miHostNewResourcePool
            // 
            this.miHostNewResourcePool.Id = -1;
            this.miHostNewResourcePool.Name = "miHostNewResourcePool";
            this.miHostNewResourcePool.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostNewResourcePool, "miHostNewResourcePool");
            this.miHostNewResourcePool.Click += new System.EventHandler(this.miHostNewResourcePool_Click);
            // 
            // miHostNewVApp
            // 
            this.miHostNewVApp.Id = -1;
            this.miHostNewVApp.Name = "miHostNewVApp";
            this.miHostNewVApp.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostNewVApp, "miHostNewVApp");
            this.miHostNewVApp.Click += new System.EventHandler(this.miHostNewVApp_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // miHostConnect
            // 
            this.miHostConnect.Id = -1;
            this.miHostConnect.Name = "miHostConnect";
            this.miHostConnect.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostConnect, "miHostConnect");
            this.miHostConnect.Click += new System.EventHandler(this.miHostConnect_Click);
            // 
            // miHostDisconnect
            // 
            this.miHostDisconnect.Id = -1;
            this.miHostDisconnect.Name = "miHostDisconnect";
            this.miHostDisconnect.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostDisconnect, "miHostDisconnect");
            this.miHostDisconnect.Click += new System.EventHandler(this.miHostDisconnect_Click);
            // 
            // miHostMaintenance
            // 
            this.miHostMaintenance.Id = -1;
            this.miHostMaintenance.Name = "miHostMaintenance";
            this.miHostMaintenance.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostMaintenance, "miHostMaintenance");
            this.miHostMaintenance.Click += new System.EventHandler(this.miMaintainHost_Click);
            // 
            // miHostMaintenanceSep
            // 
            this.miHostMaintenanceSep.Name = "miHostMaintenanceSep";
            resources.ApplyResources(this.miHostMaintenanceSep, "miHostMaintenanceSep");
            // 
            // miHostRescanDatastores
            // 
            this.miHostRescanDatastores.Name = "miHostRescanDatastores";
            resources.ApplyResources(this.miHostRescanDatastores, "miHostRescanDatastores");
            this.miHostRescanDatastores.Click += new System.EventHandler(this.miHostRescanDatastores_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            // 
            // miHostAddPermission
            // 
            this.miHostAddPermission.Id = -1;
            this.miHostAddPermission.Name = "miHostAddPermission";
            this.miHostAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostAddPermission, "miHostAddPermission");
            this.miHostAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miHostAlarm
            // 
            this.miHostAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHostAddAlarm,
            this.miHostEnableAlarmActions,
            this.miHostDisableAlarmActions});
            this.miHostAlarm.Id = -1;
            this.miHostAlarm.Name = "miHostAlarm";
            this.miHostAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostAlarm, "miHostAlarm");
            // 
            // miHostAddAlarm
            // 
            this.miHostAddAlarm.Id = -1;
            this.miHostAddAlarm.Name = "miHostAddAlarm";
            this.miHostAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostAddAlarm, "miHostAddAlarm");
            this.miHostAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miHostEnableAlarmActions
            // 
            this.miHostEnableAlarmActions.Id = -1;
            this.miHostEnableAlarmActions.Name = "miHostEnableAlarmActions";
            this.miHostEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostEnableAlarmActions, "miHostEnableAlarmActions");
            this.miHostEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miHostDisableAlarmActions
            // 
            this.miHostDisableAlarmActions.Id = -1;
            this.miHostDisableAlarmActions.Name = "miHostDisableAlarmActions";
            this.miHostDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostDisableAlarmActions, "miHostDisableAlarmActions");
            this.miHostDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // hostProfileToolStripMenuItem
            // 
            this.hostProfileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miManageHostProfile,
            this.miCreateProfileFromHost,
            this.checkComplToolStripMenuItem,
            this.applyToolStripMenuItem});
            this.hostProfileToolStripMenuItem.Name = "hostProfileToolStripMenuItem";
            resources.ApplyResources(this.hostProfileToolStripMenuItem, "hostProfileToolStripMenuItem");
            // 
            // miManageHostProfile
            // 
            this.miManageHostProfile.Id = -1;
            this.miManageHostProfile.Name = "miManageHostProfile";
            this.miManageHostProfile.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miManageHostProfile, "miManageHostProfile");
            this.miManageHostProfile.Click += new System.EventHandler(this.miManageProfile_Click);
            // 
            // miCreateProfileFromHost
            // 
            this.miCreateProfileFromHost.Name = "miCreateProfileFromHost";
            resources.ApplyResources(this.miCreateProfileFromHost, "miCreateProfileFromHost");
            this.miCreateProfileFromHost.Click += new System.EventHandler(this.miCreateProfileFromHost_Click);
            // 
            // checkComplToolStripMenuItem
            // 
            this.checkComplToolStripMenuItem.Name = "checkComplToolStripMenuItem";
            resources.ApplyResources(this.checkComplToolStripMenuItem, "checkComplToolStripMenuItem");
            this.checkComplToolStripMenuItem.Click += new System.EventHandler(this.checkComplToolStripMenuItem_Click);
            // 
            // applyToolStripMenuItem
            // 
            this.applyToolStripMenuItem.Name = "applyToolStripMenuItem";
            resources.ApplyResources(this.applyToolStripMenuItem, "applyToolStripMenuItem");
            this.applyToolStripMenuItem.Click += new System.EventHandler(this.applyToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // miHostShutdown
            // 
            this.miHostShutdown.Id = -1;
            this.miHostShutdown.Name = "miHostShutdown";
            this.miHostShutdown.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostShutdown, "miHostShutdown");
            this.miHostShutdown.Click += new System.EventHandler(this.miHostShutdown_Click);
            // 
            // miHostEnterStandby
            // 
            this.miHostEnterStandby.Id = -1;
            this.miHostEnterStandby.Name = "miHostEnterStandby";
            this.miHostEnterStandby.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostEnterStandby, "miHostEnterStandby");
            this.miHostEnterStandby.Click += new System.EventHandler(this.miEnterStandbyMode_Click);
            // 
            // miHostReboot
            // 
            this.miHostReboot.Id = -1;
            this.miHostReboot.Name = "miHostReboot";
            this.miHostReboot.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostReboot, "miHostReboot");
            this.miHostReboot.Click += new System.EventHandler(this.miHostReboot_Click);
            // 
            // miHostPowerOn
            // 
            this.miHostPowerOn.Id = -1;
            this.miHostPowerOn.Name = "miHostPowerOn";
            this.miHostPowerOn.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostPowerOn, "miHostPowerOn");
            this.miHostPowerOn.Click += new System.EventHandler(this.miPowerOnHost_Click);
            // 
            // miHostRebootSep
            // 
            this.miHostRebootSep.Name = "miHostRebootSep";
            resources.ApplyResources(this.miHostRebootSep, "miHostRebootSep");
            // 
            // miHostReport
            // 
            this.miHostReport.Id = -1;
            this.miHostReport.Name = "miHostReport";
            this.miHostReport.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostReport, "miHostReport");
            this.miHostReport.Click += new System.EventHandler(this.miHostReport_Click);
            // 
            // miHostPerfReport
            // 
            this.miHostPerfReport.Id = -1;
            this.miHostPerfReport.Name = "miHostPerfReport";
            this.miHostPerfReport.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostPerfReport, "miHostPerfReport");
            this.miHostPerfReport.Click += new System.EventHandler(this.miHostPerfReport_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // miHostPopout
            // 
            this.miHostPopout.Name = "miHostPopout";
            resources.ApplyResources(this.miHostPopout, "miHostPopout");
            this.miHostPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miHostProperties
            // 
            this.miHostProperties.Id = -1;
            this.miHostProperties.Name = "miHostProperties";
            this.miHostProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostProperties, "miHostProperties");
            this.miHostProperties.Click += new System.EventHandler(this.miHostProperties_Click);
            // 
            // miHostRemove
            // 
            this.miHostRemove.Id = -1;
            this.miHostRemove.Name = "miHostRemove";
            this.miHostRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostRemove, "miHostRemove");
            this.miHostRemove.Click += new System.EventHandler(this.miHostRemove_Click);
            // 
            // miHostReconfigureDas
            // 
            this.miHostReconfigureDas.Id = -1;
            this.miHostReconfigureDas.Name = "miHostReconfigureDas";
            this.miHostReconfigureDas.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHostReconfigureDas, "miHostReconfigureDas");
            this.miHostReconfigureDas.Click += new System.EventHandler(this.miReconfigureDas_Click);
            // 
            // miRectifyDvsOnHost
            // 
            this.miRectifyDvsOnHost.Name = "miRectifyDvsOnHost";
            resources.ApplyResources(this.miRectifyDvsOnHost, "miRectifyDvsOnHost");
            this.miRectifyDvsOnHost.Click += new System.EventHandler(this.miRectifyDvsOnHost_Click);
            // 
            // contextMenuCluster
            // 
            this.contextMenuCluster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miClusterAddHost,
            this.miClusterNewVM,
            this.miClusterNewResPool,
            this.miClusterNewVApp,
            this.toolStripSeparator7,
            this.miClusterRescanDatastores,
            this.miClusterRescanSeparator,
            this.miClusterHostProfile,
            this.miClusterHostProfileSeperator,
            this.miClusterAddPermission,
            this.miClusterAlarm,
            this.toolStripSeparator10,
            this.miClusterEditSettings,
            this.toolStripSeparator12,
            this.miClusterPopout,
            this.miClusterRemove,
            this.miClusterRename});
            this.contextMenuCluster.Name = "contextMenuCluster1";
            resources.ApplyResources(this.contextMenuCluster, "contextMenuCluster");
            // 
            // miClusterAddHost
            // 
            this.miClusterAddHost.Id = -1;
            this.miClusterAddHost.Name = "miClusterAddHost";
            this.miClusterAddHost.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterAddHost, "miClusterAddHost");
            this.miClusterAddHost.Click += new System.EventHandler(this.miAddHost_Click);
            // 
            // miClusterNewVM
            // 
            this.miClusterNewVM.Id = -1;
            this.miClusterNewVM.Name = "miClusterNewVM";
            this.miClusterNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterNewVM, "miClusterNewVM");
            this.miClusterNewVM.Click += new System.EventHandler(this.miClusterNewVM_Click);
            // 
            // miClusterNewResPool
            // 
            this.miClusterNewResPool.Id = -1;
            this.miClusterNewResPool.Name = "miClusterNewResPool";
            this.miClusterNewResPool.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterNewResPool, "miClusterNewResPool");
            this.miClusterNewResPool.Click += new System.EventHandler(this.miClusterNewResPool_Click);
            // 
            // miClusterNewVApp
            // 
            this.miClusterNewVApp.Id = -1;
            this.miClusterNewVApp.Name = "miClusterNewVApp";
            this.miClusterNewVApp.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterNewVApp, "miClusterNewVApp");
            this.miClusterNewVApp.Click += new System.EventHandler(this.miClusterNewVApp_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // miClusterRescanDatastores
            // 
            this.miClusterRescanDatastores.Id = -1;
            this.miClusterRescanDatastores.Name = "miClusterRescanDatastores";
            this.miClusterRescanDatastores.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterRescanDatastores, "miClusterRescanDatastores");
            this.miClusterRescanDatastores.Click += new System.EventHandler(this.miClusterRescanDatastores_Click);
            // 
            // miClusterRescanSeparator
            // 
            this.miClusterRescanSeparator.Name = "miClusterRescanSeparator";
            resources.ApplyResources(this.miClusterRescanSeparator, "miClusterRescanSeparator");
            // 
            // miClusterHostProfile
            // 
            this.miClusterHostProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miManageClusterHostProfile});
            this.miClusterHostProfile.Id = -1;
            this.miClusterHostProfile.Name = "miClusterHostProfile";
            this.miClusterHostProfile.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterHostProfile, "miClusterHostProfile");
            // 
            // miManageClusterHostProfile
            // 
            this.miManageClusterHostProfile.Id = -1;
            this.miManageClusterHostProfile.Name = "miManageClusterHostProfile";
            this.miManageClusterHostProfile.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miManageClusterHostProfile, "miManageClusterHostProfile");
            this.miManageClusterHostProfile.Click += new System.EventHandler(this.miManageClusterHostProfile_Click);
            // 
            // miClusterHostProfileSeperator
            // 
            this.miClusterHostProfileSeperator.Name = "miClusterHostProfileSeperator";
            resources.ApplyResources(this.miClusterHostProfileSeperator, "miClusterHostProfileSeperator");
            // 
            // miClusterAddPermission
            // 
            this.miClusterAddPermission.Id = -1;
            this.miClusterAddPermission.Name = "miClusterAddPermission";
            this.miClusterAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterAddPermission, "miClusterAddPermission");
            this.miClusterAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miClusterAlarm
            // 
            this.miClusterAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miClusterAddAlarm,
            this.miClusterEnableAlarmActions,
            this.miClusterDisableAlarmActions});
            this.miClusterAlarm.Id = -1;
            this.miClusterAlarm.Name = "miClusterAlarm";
            this.miClusterAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterAlarm, "miClusterAlarm");
            // 
            // miClusterAddAlarm
            // 
            this.miClusterAddAlarm.Id = -1;
            this.miClusterAddAlarm.Name = "miClusterAddAlarm";
            this.miClusterAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterAddAlarm, "miClusterAddAlarm");
            this.miClusterAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miClusterEnableAlarmActions
            // 
            this.miClusterEnableAlarmActions.Id = -1;
            this.miClusterEnableAlarmActions.Name = "miClusterEnableAlarmActions";
            this.miClusterEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterEnableAlarmActions, "miClusterEnableAlarmActions");
            this.miClusterEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miClusterDisableAlarmActions
            // 
            this.miClusterDisableAlarmActions.Id = -1;
            this.miClusterDisableAlarmActions.Name = "miClusterDisableAlarmActions";
            this.miClusterDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterDisableAlarmActions, "miClusterDisableAlarmActions");
            this.miClusterDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // miClusterEditSettings
            // 
            this.miClusterEditSettings.Id = -1;
            this.miClusterEditSettings.Name = "miClusterEditSettings";
            this.miClusterEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterEditSettings, "miClusterEditSettings");
            this.miClusterEditSettings.Click += new System.EventHandler(this.miClusterSettings_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // miClusterPopout
            // 
            this.miClusterPopout.Name = "miClusterPopout";
            resources.ApplyResources(this.miClusterPopout, "miClusterPopout");
            this.miClusterPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miClusterRemove
            // 
            this.miClusterRemove.Id = -1;
            this.miClusterRemove.Name = "miClusterRemove";
            this.miClusterRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterRemove, "miClusterRemove");
            this.miClusterRemove.Click += new System.EventHandler(this.miClusterRemove_Click);
            // 
            // miClusterRename
            // 
            this.miClusterRename.Id = -1;
            this.miClusterRename.Name = "miClusterRename";
            this.miClusterRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miClusterRename, "miClusterRename");
            // 
            // contextMenuResourceGroup
            // 
            this.contextMenuResourceGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miResGrpNewVM,
            this.miResGrpAddResPool,
            this.miResPoolNewVApp,
            this.toolStripSeparator13,
            this.miResGrpPerfReport,
            this.miResGrpPerfSep,
            this.miResGrpAddPermission,
            this.miResGrpAlarm,
            this.miResGrpPermSep,
            this.miResGrpEditSettings,
            this.toolStripSeparator15,
            this.miResPoolPopout,
            this.miResGrpRemove,
            this.miResGrpRename});
            this.contextMenuResourceGroup.Name = "contextMenuResourceGroup1";
            resources.ApplyResources(this.contextMenuResourceGroup, "contextMenuResourceGroup");
            // 
            // miResGrpNewVM
            // 
            this.miResGrpNewVM.Id = -1;
            this.miResGrpNewVM.Name = "miResGrpNewVM";
            this.miResGrpNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpNewVM, "miResGrpNewVM");
            this.miResGrpNewVM.Click += new System.EventHandler(this.miResourceGroupNewVM_Click);
            // 
            // miResGrpAddResPool
            // 
            this.miResGrpAddResPool.Id = -1;
            this.miResGrpAddResPool.Name = "miResGrpAddResPool";
            this.miResGrpAddResPool.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpAddResPool, "miResGrpAddResPool");
            this.miResGrpAddResPool.Click += new System.EventHandler(this.miAddResourceSubGroup_Click);
            // 
            // miResPoolNewVApp
            // 
            this.miResPoolNewVApp.Id = -1;
            this.miResPoolNewVApp.Name = "miResPoolNewVApp";
            this.miResPoolNewVApp.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResPoolNewVApp, "miResPoolNewVApp");
            this.miResPoolNewVApp.Click += new System.EventHandler(this.miResPoolNewVApp_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // miResGrpPerfReport
            // 
            this.miResGrpPerfReport.Id = -1;
            this.miResGrpPerfReport.Name = "miResGrpPerfReport";
            this.miResGrpPerfReport.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpPerfReport, "miResGrpPerfReport");
            this.miResGrpPerfReport.Click += new System.EventHandler(this.miPerfResourceGroup_Click);
            // 
            // miResGrpPerfSep
            // 
            this.miResGrpPerfSep.Name = "miResGrpPerfSep";
            resources.ApplyResources(this.miResGrpPerfSep, "miResGrpPerfSep");
            // 
            // miResGrpAddPermission
            // 
            this.miResGrpAddPermission.Id = -1;
            this.miResGrpAddPermission.Name = "miResGrpAddPermission";
            this.miResGrpAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpAddPermission, "miResGrpAddPermission");
            this.miResGrpAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miResGrpAlarm
            // 
            this.miResGrpAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miResGrpAddAlarm,
            this.miResGrpEnableAlarmActions,
            this.miResGrpDisableAlarmActions});
            this.miResGrpAlarm.Id = -1;
            this.miResGrpAlarm.Name = "miResGrpAlarm";
            this.miResGrpAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpAlarm, "miResGrpAlarm");
            // 
            // miResGrpAddAlarm
            // 
            this.miResGrpAddAlarm.Id = -1;
            this.miResGrpAddAlarm.Name = "miResGrpAddAlarm";
            this.miResGrpAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpAddAlarm, "miResGrpAddAlarm");
            this.miResGrpAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miResGrpEnableAlarmActions
            // 
            this.miResGrpEnableAlarmActions.Id = -1;
            this.miResGrpEnableAlarmActions.Name = "miResGrpEnableAlarmActions";
            this.miResGrpEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpEnableAlarmActions, "miResGrpEnableAlarmActions");
            this.miResGrpEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miResGrpDisableAlarmActions
            // 
            this.miResGrpDisableAlarmActions.Id = -1;
            this.miResGrpDisableAlarmActions.Name = "miResGrpDisableAlarmActions";
            this.miResGrpDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpDisableAlarmActions, "miResGrpDisableAlarmActions");
            this.miResGrpDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // miResGrpPermSep
            // 
            this.miResGrpPermSep.Name = "miResGrpPermSep";
            resources.ApplyResources(this.miResGrpPermSep, "miResGrpPermSep");
            // 
            // miResGrpEditSettings
            // 
            this.miResGrpEditSettings.Id = -1;
            this.miResGrpEditSettings.Name = "miResGrpEditSettings";
            this.miResGrpEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpEditSettings, "miResGrpEditSettings");
            this.miResGrpEditSettings.Click += new System.EventHandler(this.miResourceGroupSettings_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // miResPoolPopout
            // 
            this.miResPoolPopout.Name = "miResPoolPopout";
            resources.ApplyResources(this.miResPoolPopout, "miResPoolPopout");
            this.miResPoolPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miResGrpRemove
            // 
            this.miResGrpRemove.Id = -1;
            this.miResGrpRemove.Name = "miResGrpRemove";
            this.miResGrpRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpRemove, "miResGrpRemove");
            this.miResGrpRemove.Click += new System.EventHandler(this.miRemoveResourceGroup_Click);
            // 
            // miResGrpRename
            // 
            this.miResGrpRename.Id = -1;
            this.miResGrpRename.Name = "miResGrpRename";
            this.miResGrpRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miResGrpRename, "miResGrpRename");
            // 
            // contextMenuFolder
            // 
            this.contextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFolderNewFolder,
            this.miFolderNewDatacenter,
            this.miFolderNewCluster,
            this.miFolderNewStoragePod,
            this.miFolderAddHost,
            this.miFolderNewDVS,
            this.miFolderNewVM,
            this.miFolderNewVApp,
            this.miFolderSeparator,
            this.miFolderAddDatastore,
            this.miFolderRescanDatastores,
            this.miFolderRescanSeparator,
            this.miFolderAddPermission,
            this.miFolderAlarm,
            this.toolStripSeparator16,
            this.miFolderPopout,
            this.miFolderRemove,
            this.miFolderRename});
            this.contextMenuFolder.Name = "contextMenuFolder1";
            resources.ApplyResources(this.contextMenuFolder, "contextMenuFolder");
            // 
            // miFolderNewFolder
            // 
            this.miFolderNewFolder.Id = -1;
            this.miFolderNewFolder.Name = "miFolderNewFolder";
            this.miFolderNewFolder.Padding = new System.Windows.Forms.Padding(0,1,0,0);
            resources.ApplyResources(this.miFolderNewFolder, "miFolderNewFolder");
            this.miFolderNewFolder.Click += new System.EventHandler(this.miNewFolder_Click);
            // 
            // miFolderNewDatacenter
            // 
            this.miFolderNewDatacenter.Id = -1;
            this.miFolderNewDatacenter.Name = "miFolderNewDatacenter";
            this.miFolderNewDatacenter.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewDatacenter, "miFolderNewDatacenter");
            this.miFolderNewDatacenter.Click += new System.EventHandler(this.miFolderNewDatacenter_Click);
            // 
            // miFolderNewCluster
            // 
            this.miFolderNewCluster.Id = -1;
            this.miFolderNewCluster.Name = "miFolderNewCluster";
            this.miFolderNewCluster.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewCluster, "miFolderNewCluster");
            this.miFolderNewCluster.Click += new System.EventHandler(this.miFolderNewCluster_Click);
            // 
            // miFolderNewStoragePod
            // 
            this.miFolderNewStoragePod.Id = -1;
            this.miFolderNewStoragePod.Name = "miFolderNewStoragePod";
            this.miFolderNewStoragePod.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewStoragePod, "miFolderNewStoragePod");
            this.miFolderNewStoragePod.Click += new System.EventHandler(this.miFolderNewStoragePod_Click);
            // 
            // miFolderAddHost
            // 
            this.miFolderAddHost.Id = -1;
            this.miFolderAddHost.Name = "miFolderAddHost";
            this.miFolderAddHost.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderAddHost, "miFolderAddHost");
            this.miFolderAddHost.Click += new System.EventHandler(this.miFolderAddHost_Click);
            // 
            // miFolderNewDVS
            // 
            this.miFolderNewDVS.Id = -1;
            this.miFolderNewDVS.Name = "miFolderNewDVS";
            this.miFolderNewDVS.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewDVS, "miFolderNewDVS");
            this.miFolderNewDVS.Click += new System.EventHandler(this.miFolderNewDVS_Click);
            // 
            // miFolderNewVM
            // 
            this.miFolderNewVM.Id = -1;
            this.miFolderNewVM.Name = "miFolderNewVM";
            this.miFolderNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewVM, "miFolderNewVM");
            this.miFolderNewVM.Click += new System.EventHandler(this.miFolderNewVM_Click);
            // 
            // miFolderNewVApp
            // 
            this.miFolderNewVApp.Id = -1;
            this.miFolderNewVApp.Name = "miFolderNewVApp";
            this.miFolderNewVApp.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderNewVApp, "miFolderNewVApp");
            this.miFolderNewVApp.Click += new System.EventHandler(this.miFolderNewVApp_Click);
            // 
            // miFolderSeparator
            // 
            this.miFolderSeparator.Name = "miFolderSeparator";
            resources.ApplyResources(this.miFolderSeparator, "miFolderSeparator");
            // 
            // miFolderAddDatastore
            // 
            this.miFolderAddDatastore.Id = -1;
            this.miFolderAddDatastore.Name = "miFolderAddDatastore";
            this.miFolderAddDatastore.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderAddDatastore, "miFolderAddDatastore");
            this.miFolderAddDatastore.Click += new System.EventHandler(this.miFolderAddDatastore_Click);
            // 
            // miFolderRescanDatastores
            // 
            this.miFolderRescanDatastores.Id = -1;
            this.miFolderRescanDatastores.Name = "miFolderRescanDatastores";
            this.miFolderRescanDatastores.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderRescanDatastores, "miFolderRescanDatastores");
            this.miFolderRescanDatastores.Click += new System.EventHandler(this.miFolderRescanDatastores_Click);
            // 
            // miFolderRescanSeparator
            // 
            this.miFolderRescanSeparator.Name = "miFolderRescanSeparator";
            resources.ApplyResources(this.miFolderRescanSeparator, "miFolderRescanSeparator");
            // 
            // miFolderAddPermission
            // 
            this.miFolderAddPermission.Id = -1;
            this.miFolderAddPermission.Name = "miFolderAddPermission";
            this.miFolderAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderAddPermission, "miFolderAddPermission");
            this.miFolderAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miFolderAlarm
            // 
            this.miFolderAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFolderAddAlarm,
            this.miFolderEnableAlarmActions,
            this.miFolderDisableAlarmActions});
            this.miFolderAlarm.Id = -1;
            this.miFolderAlarm.Name = "miFolderAlarm";
            this.miFolderAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderAlarm, "miFolderAlarm");
            // 
            // miFolderAddAlarm
            // 
            this.miFolderAddAlarm.Id = -1;
            this.miFolderAddAlarm.Name = "miFolderAddAlarm";
            this.miFolderAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderAddAlarm, "miFolderAddAlarm");
            this.miFolderAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miFolderEnableAlarmActions
            // 
            this.miFolderEnableAlarmActions.Id = -1;
            this.miFolderEnableAlarmActions.Name = "miFolderEnableAlarmActions";
            this.miFolderEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderEnableAlarmActions, "miFolderEnableAlarmActions");
            this.miFolderEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miFolderDisableAlarmActions
            // 
            this.miFolderDisableAlarmActions.Id = -1;
            this.miFolderDisableAlarmActions.Name = "miFolderDisableAlarmActions";
            this.miFolderDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderDisableAlarmActions, "miFolderDisableAlarmActions");
            this.miFolderDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // miFolderPopout
            // 
            this.miFolderPopout.Name = "miFolderPopout";
            resources.ApplyResources(this.miFolderPopout, "miFolderPopout");
            this.miFolderPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miFolderRemove
            // 
            this.miFolderRemove.Id = -1;
            this.miFolderRemove.Name = "miFolderRemove";
            this.miFolderRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderRemove, "miFolderRemove");
            this.miFolderRemove.Click += new System.EventHandler(this.miFolderRemove_Click);
            // 
            // miFolderRename
            // 
            this.miFolderRename.Id = -1;
            this.miFolderRename.Name = "miFolderRename";
            this.miFolderRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miFolderRename, "miFolderRename");
            // 
            // contextMenuDatacenter
            // 
            this.contextMenuDatacenter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDatacenterNewFolder,
            this.miDatacenterNewCluster,
            this.miDatacenterNewStoragePod,
            this.miDatacenterAddHost,
            this.miDatacenterNewVM,
            this.miDatacenterCreateDVS,
            this.toolStripSeparator17,
            this.miDatacenterAddDatastore,
            this.toolStripSeparator28,
            this.miDatacenterRescanDatastores,
            this.miDatacenterRescanDatastoresSeparator,
            this.miMigrateVMs,
            this.toolStripSeparator19,
            this.miDatacenterAddPermission,
            this.miDatacenterAlarm,
            this.toolStripSeparator18,
            this.miDatacenterPopout,
            this.miDatacenterRemove,
            this.miDatacenterRename});
            this.contextMenuDatacenter.Name = "contextMenuDatacenter1";
            resources.ApplyResources(this.contextMenuDatacenter, "contextMenuDatacenter");
            // 
            // miDatacenterNewFolder
            // 
            this.miDatacenterNewFolder.Id = -1;
            this.miDatacenterNewFolder.Name = "miDatacenterNewFolder";
            this.miDatacenterNewFolder.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterNewFolder, "miDatacenterNewFolder");
            this.miDatacenterNewFolder.Click += new System.EventHandler(this.miDatacenterNewFolder_Click);
            // 
            // miDatacenterNewCluster
            // 
            this.miDatacenterNewCluster.Id = -1;
            this.miDatacenterNewCluster.Name = "miDatacenterNewCluster";
            this.miDatacenterNewCluster.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterNewCluster, "miDatacenterNewCluster");
            this.miDatacenterNewCluster.Click += new System.EventHandler(this.miDatacenterNewCluster_Click);
            // 
            // miDatacenterNewStoragePod
            // 
            this.miDatacenterNewStoragePod.Id = -1;
            this.miDatacenterNewStoragePod.Name = "miDatacenterNewStoragePod";
            this.miDatacenterNewStoragePod.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterNewStoragePod, "miDatacenterNewStoragePod");
            this.miDatacenterNewStoragePod.Click += new System.EventHandler(this.miDatacenterNewStoragePod_Click);
            // 
            // miDatacenterAddHost
            // 
            this.miDatacenterAddHost.Id = -1;
            this.miDatacenterAddHost.Name = "miDatacenterAddHost";
            this.miDatacenterAddHost.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterAddHost, "miDatacenterAddHost");
            this.miDatacenterAddHost.Click += new System.EventHandler(this.miDatacenterAddHost_Click);
            // 
            // miDatacenterNewVM
            // 
            this.miDatacenterNewVM.Id = -1;
            this.miDatacenterNewVM.Name = "miDatacenterNewVM";
            this.miDatacenterNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterNewVM, "miDatacenterNewVM");
            this.miDatacenterNewVM.Click += new System.EventHandler(this.miDatacenterNewVM_Click);
            // 
            // miDatacenterCreateDVS
            // 
            this.miDatacenterCreateDVS.Id = -1;
            this.miDatacenterCreateDVS.Name = "miDatacenterCreateDVS";
            this.miDatacenterCreateDVS.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterCreateDVS, "miDatacenterCreateDVS");
            this.miDatacenterCreateDVS.Click += new System.EventHandler(this.miDatacenterCreateDVS_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // miDatacenterAddDatastore
            // 
            this.miDatacenterAddDatastore.Id = -1;
            this.miDatacenterAddDatastore.Name = "miDatacenterAddDatastore";
            this.miDatacenterAddDatastore.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterAddDatastore, "miDatacenterAddDatastore");
            this.miDatacenterAddDatastore.Click += new System.EventHandler(this.miDatacenterAddDatastore_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // miDatacenterRescanDatastores
            // 
            this.miDatacenterRescanDatastores.Id = -1;
            this.miDatacenterRescanDatastores.Name = "miDatacenterRescanDatastores";
            this.miDatacenterRescanDatastores.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterRescanDatastores, "miDatacenterRescanDatastores");
            this.miDatacenterRescanDatastores.Click += new System.EventHandler(this.miDatacenterRescanDatastores_Click);
            // 
            // miDatacenterRescanDatastoresSeparator
            // 
            this.miDatacenterRescanDatastoresSeparator.Name = "miDatacenterRescanDatastoresSeparator";
            resources.ApplyResources(this.miDatacenterRescanDatastoresSeparator, "miDatacenterRescanDatastoresSeparator");
            // 
            // miMigrateVMs
            // 
            this.miMigrateVMs.Name = "miMigrateVMs";
            resources.ApplyResources(this.miMigrateVMs, "miMigrateVMs");
            this.miMigrateVMs.Click += new System.EventHandler(this.miMigrateVMs_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // miDatacenterAddPermission
            // 
            this.miDatacenterAddPermission.Id = -1;
            this.miDatacenterAddPermission.Name = "miDatacenterAddPermission";
            this.miDatacenterAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterAddPermission, "miDatacenterAddPermission");
            this.miDatacenterAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miDatacenterAlarm
            // 
            this.miDatacenterAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDatacenterAddAlarm,
            this.miDatacenterEnableAlarmActions,
            this.miDatacenterDisableAlarmActions});
            this.miDatacenterAlarm.Id = -1;
            this.miDatacenterAlarm.Name = "miDatacenterAlarm";
            this.miDatacenterAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterAlarm, "miDatacenterAlarm");
            // 
            // miDatacenterAddAlarm
            // 
            this.miDatacenterAddAlarm.Id = -1;
            this.miDatacenterAddAlarm.Name = "miDatacenterAddAlarm";
            this.miDatacenterAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterAddAlarm, "miDatacenterAddAlarm");
            this.miDatacenterAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miDatacenterEnableAlarmActions
            // 
            this.miDatacenterEnableAlarmActions.Id = -1;
            this.miDatacenterEnableAlarmActions.Name = "miDatacenterEnableAlarmActions";
            this.miDatacenterEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterEnableAlarmActions, "miDatacenterEnableAlarmActions");
            this.miDatacenterEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miDatacenterDisableAlarmActions
            // 
            this.miDatacenterDisableAlarmActions.Id = -1;
            this.miDatacenterDisableAlarmActions.Name = "miDatacenterDisableAlarmActions";
            this.miDatacenterDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterDisableAlarmActions, "miDatacenterDisableAlarmActions");
            this.miDatacenterDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // miDatacenterPopout
            // 
            this.miDatacenterPopout.Name = "miDatacenterPopout";
            resources.ApplyResources(this.miDatacenterPopout, "miDatacenterPopout");
            this.miDatacenterPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miDatacenterRemove
            // 
            this.miDatacenterRemove.Id = -1;
            this.miDatacenterRemove.Name = "miDatacenterRemove";
            this.miDatacenterRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterRemove, "miDatacenterRemove");
            this.miDatacenterRemove.Click += new System.EventHandler(this.miDatacenterRemove_Click);
            // 
            // miDatacenterRename
            // 
            this.miDatacenterRename.Id = -1;
            this.miDatacenterRename.Name = "miDatacenterRename";
            this.miDatacenterRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatacenterRename, "miDatacenterRename");
            // 
            // contextMenuTemplate
            // 
            this.contextMenuTemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTemplateClone,
            this.miTemplateConvert,
            this.miTemplateDeploy,
            this.miTemplateUploadToIL,
            this.miTemplateUploadToILSep,
            this.miTemplateAddPermission,
            this.miTemplateEditNotesSep,
            this.miTemplateEditNotes,
            this.toolStripSeparator20,
            this.miTemplatePopout,
            this.miTemplateRename,
            this.miTemplateRemove,
            this.miTemplateDelete});
            this.contextMenuTemplate.Name = "contextMenuTemplate1";
            resources.ApplyResources(this.contextMenuTemplate, "contextMenuTemplate");
            // 
            // miTemplateClone
            // 
            this.miTemplateClone.Id = -1;
            this.miTemplateClone.Name = "miTemplateClone";
            this.miTemplateClone.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateClone, "miTemplateClone");
            this.miTemplateClone.Click += new System.EventHandler(this.miTemplateClone_Click);
            // 
            // miTemplateConvert
            // 
            this.miTemplateConvert.Id = -1;
            this.miTemplateConvert.Name = "miTemplateConvert";
            this.miTemplateConvert.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateConvert, "miTemplateConvert");
            this.miTemplateConvert.Click += new System.EventHandler(this.miTemplateConvert_Click);
            // 
            // miTemplateDeploy
            // 
            this.miTemplateDeploy.Id = -1;
            this.miTemplateDeploy.Name = "miTemplateDeploy";
            this.miTemplateDeploy.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateDeploy, "miTemplateDeploy");
            this.miTemplateDeploy.Click += new System.EventHandler(this.miTemplateDeploy_Click);
            // 
            // miTemplateUploadToIL
            // 
            this.miTemplateUploadToIL.Id = -1;
            this.miTemplateUploadToIL.Name = "miTemplateUploadToIL";
            this.miTemplateUploadToIL.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateUploadToIL, "miTemplateUploadToIL");
            this.miTemplateUploadToIL.Click += new System.EventHandler(this.miTemplateUploadToIL_Click);
            // 
            // miTemplateUploadToILSep
            // 
            this.miTemplateUploadToILSep.Name = "miTemplateUploadToILSep";
            resources.ApplyResources(this.miTemplateUploadToILSep, "miTemplateUploadToILSep");
            // 
            // miTemplateAddPermission
            // 
            this.miTemplateAddPermission.Id = -1;
            this.miTemplateAddPermission.Name = "miTemplateAddPermission";
            this.miTemplateAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateAddPermission, "miTemplateAddPermission");
            this.miTemplateAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miTemplateEditNotesSep
            // 
            this.miTemplateEditNotesSep.Name = "miTemplateEditNotesSep";
            resources.ApplyResources(this.miTemplateEditNotesSep, "miTemplateEditNotesSep");
            // 
            // miTemplateEditNotes
            // 
            this.miTemplateEditNotes.Id = -1;
            this.miTemplateEditNotes.Name = "miTemplateEditNotes";
            this.miTemplateEditNotes.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateEditNotes, "miTemplateEditNotes");
            this.miTemplateEditNotes.Click += new System.EventHandler(this.miVMEditNotes_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // miTemplatePopout
            // 
            this.miTemplatePopout.Name = "miTemplatePopout";
            resources.ApplyResources(this.miTemplatePopout, "miTemplatePopout");
            this.miTemplatePopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miTemplateRename
            // 
            this.miTemplateRename.Id = -1;
            this.miTemplateRename.Name = "miTemplateRename";
            this.miTemplateRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateRename, "miTemplateRename");
            // 
            // miTemplateRemove
            // 
            this.miTemplateRemove.Id = -1;
            this.miTemplateRemove.Name = "miTemplateRemove";
            this.miTemplateRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateRemove, "miTemplateRemove");
            this.miTemplateRemove.Click += new System.EventHandler(this.miTemplateRemove_Click);
            // 
            // miTemplateDelete
            // 
            this.miTemplateDelete.Id = -1;
            this.miTemplateDelete.Name = "miTemplateDelete";
            this.miTemplateDelete.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miTemplateDelete, "miTemplateDelete");
            this.miTemplateDelete.Click += new System.EventHandler(this.miTemplateDelete_Click);
            // 
            // contextMenuScheduledTasks
            // 
            this.contextMenuScheduledTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScheduledTaskRun,
            this.miScheduledTaskRemove,
            this.miScheduledTaskProperties});
            this.contextMenuScheduledTasks.Name = "contextMenuScheduledTask1";
            resources.ApplyResources(this.contextMenuScheduledTasks, "contextMenuScheduledTasks");
            // 
            // miScheduledTaskRun
            // 
            this.miScheduledTaskRun.Id = -1;
            this.miScheduledTaskRun.Name = "miScheduledTaskRun";
            this.miScheduledTaskRun.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miScheduledTaskRun, "miScheduledTaskRun");
            this.miScheduledTaskRun.Click += new System.EventHandler(this.miRunScheduledTask_Click);
            // 
            // miScheduledTaskRemove
            // 
            this.miScheduledTaskRemove.Id = -1;
            this.miScheduledTaskRemove.Name = "miScheduledTaskRemove";
            this.miScheduledTaskRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miScheduledTaskRemove, "miScheduledTaskRemove");
            this.miScheduledTaskRemove.Click += new System.EventHandler(this.miRemoveScheduledTask_Click);
            // 
            // miScheduledTaskProperties
            // 
            this.miScheduledTaskProperties.Id = -1;
            this.miScheduledTaskProperties.Name = "miScheduledTaskProperties";
            this.miScheduledTaskProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miScheduledTaskProperties, "miScheduledTaskProperties");
            this.miScheduledTaskProperties.Click += new System.EventHandler(this.miScheduledTaskProperties_Click);
            // 
            // contextMenuPermission
            // 
            this.contextMenuPermission.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPermissionDelete,
            this.miPermissionEdit});
            this.contextMenuPermission.Name = "contextMenuPermission1";
            resources.ApplyResources(this.contextMenuPermission, "contextMenuPermission");
            // 
            // miPermissionDelete
            // 
            this.miPermissionDelete.Id = -1;
            this.miPermissionDelete.Name = "miPermissionDelete";
            this.miPermissionDelete.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miPermissionDelete, "miPermissionDelete");
            this.miPermissionDelete.Click += new System.EventHandler(this.miDeletePermission_Click);
            // 
            // miPermissionEdit
            // 
            this.miPermissionEdit.Id = -1;
            this.miPermissionEdit.Name = "miPermissionEdit";
            this.miPermissionEdit.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miPermissionEdit, "miPermissionEdit");
            this.miPermissionEdit.Click += new System.EventHandler(this.miEditPermission_Click);
            // 
            // contextMenuRole
            // 
            this.contextMenuRole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRoleAdd,
            this.miRoleClone,
            this.toolStripSeparator21,
            this.miRoleRename,
            this.miRoleRemove,
            this.toolStripSeparator22,
            this.miRoleEditSettings});
            this.contextMenuRole.Name = "contextMenuRole1";
            resources.ApplyResources(this.contextMenuRole, "contextMenuRole");
            // 
            // miRoleAdd
            // 
            this.miRoleAdd.Id = -1;
            this.miRoleAdd.Name = "miRoleAdd";
            this.miRoleAdd.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRoleAdd, "miRoleAdd");
            this.miRoleAdd.Click += new System.EventHandler(this.miRoleAdd_Click);
            // 
            // miRoleClone
            // 
            this.miRoleClone.Id = -1;
            this.miRoleClone.Name = "miRoleClone";
            this.miRoleClone.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRoleClone, "miRoleClone");
            this.miRoleClone.Click += new System.EventHandler(this.miRoleDuplicate_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // miRoleRename
            // 
            this.miRoleRename.Id = -1;
            this.miRoleRename.Name = "miRoleRename";
            this.miRoleRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRoleRename, "miRoleRename");
            // 
            // miRoleRemove
            // 
            this.miRoleRemove.Id = -1;
            this.miRoleRemove.Name = "miRoleRemove";
            this.miRoleRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRoleRemove, "miRoleRemove");
            this.miRoleRemove.Click += new System.EventHandler(this.miRoleRemove_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // miRoleEditSettings
            // 
            this.miRoleEditSettings.Id = -1;
            this.miRoleEditSettings.Name = "miRoleEditSettings";
            this.miRoleEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRoleEditSettings, "miRoleEditSettings");
            this.miRoleEditSettings.Click += new System.EventHandler(this.miRoleSettings_Click);
            // 
            // contextMenuDatastore
            // 
            this.contextMenuDatastore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDatastoreBrowse,
            this.miDatastoreAlarmSeparator,
            this.miDatastoreAlarm,
            this.miDatastoreAssignCapability,
            this.miDatastoreRenameSep,
            this.miDatastoreRename,
            this.miDatastoreUnmountSep,
            this.miDatastoreMount,
            this.miDatastoreUnmount,
            this.miDatastoreDelete,
            this.miDatastoreRefreshSep,
            this.miDatastoreMaintenanceMode,
            this.miDatastoreMaintenanceModeSep,
            this.miPopoutDatastore,
            this.miDatastoreRefresh,
            this.miDatastorePropertiesSep,
            this.miDatastoreProperties});
            this.contextMenuDatastore.Name = "contextMenuDatastore1";
            resources.ApplyResources(this.contextMenuDatastore, "contextMenuDatastore");
            // 
            // miDatastoreBrowse
            // 
            this.miDatastoreBrowse.Id = -1;
            this.miDatastoreBrowse.Name = "miDatastoreBrowse";
            this.miDatastoreBrowse.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreBrowse, "miDatastoreBrowse");
            this.miDatastoreBrowse.Click += new System.EventHandler(this.miDatastoreBrowse_Click);
            // 
            // miDatastoreAlarmSeparator
            // 
            this.miDatastoreAlarmSeparator.Name = "miDatastoreAlarmSeparator";
            resources.ApplyResources(this.miDatastoreAlarmSeparator, "miDatastoreAlarmSeparator");
            // 
            // miDatastoreAlarm
            // 
            this.miDatastoreAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDatastoreAddAlarm,
            this.miDatastoreEnableAlarmActions,
            this.miDatastoreDisableAlarmActions});
            this.miDatastoreAlarm.Id = -1;
            this.miDatastoreAlarm.Name = "miDatastoreAlarm";
            this.miDatastoreAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreAlarm, "miDatastoreAlarm");
            // 
            // miDatastoreAddAlarm
            // 
            this.miDatastoreAddAlarm.Id = -1;
            this.miDatastoreAddAlarm.Name = "miDatastoreAddAlarm";
            this.miDatastoreAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreAddAlarm, "miDatastoreAddAlarm");
            this.miDatastoreAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miDatastoreEnableAlarmActions
            // 
            this.miDatastoreEnableAlarmActions.Id = -1;
            this.miDatastoreEnableAlarmActions.Name = "miDatastoreEnableAlarmActions";
            this.miDatastoreEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreEnableAlarmActions, "miDatastoreEnableAlarmActions");
            this.miDatastoreEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miDatastoreDisableAlarmActions
            // 
            this.miDatastoreDisableAlarmActions.Id = -1;
            this.miDatastoreDisableAlarmActions.Name = "miDatastoreDisableAlarmActions";
            this.miDatastoreDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreDisableAlarmActions, "miDatastoreDisableAlarmActions");
            this.miDatastoreDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // miDatastoreAssignCapability
            // 
            this.miDatastoreAssignCapability.Id = -1;
            this.miDatastoreAssignCapability.Name = "miDatastoreAssignCapability";
            this.miDatastoreAssignCapability.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreAssignCapability, "miDatastoreAssignCapability");
            this.miDatastoreAssignCapability.Click += new System.EventHandler(this.miDatastoreAssignCapability_Click);
            // 
            // miDatastoreRenameSep
            // 
            this.miDatastoreRenameSep.Name = "miDatastoreRenameSep";
            resources.ApplyResources(this.miDatastoreRenameSep, "miDatastoreRenameSep");
            // 
            // miDatastoreRename
            // 
            this.miDatastoreRename.Id = -1;
            this.miDatastoreRename.Name = "miDatastoreRename";
            this.miDatastoreRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreRename, "miDatastoreRename");
            // 
            // miDatastoreUnmountSep
            // 
            this.miDatastoreUnmountSep.Name = "miDatastoreUnmountSep";
            resources.ApplyResources(this.miDatastoreUnmountSep, "miDatastoreUnmountSep");
            // 
            // miDatastoreMount
            // 
            this.miDatastoreMount.Id = -1;
            this.miDatastoreMount.Name = "miDatastoreMount";
            this.miDatastoreMount.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreMount, "miDatastoreMount");
            this.miDatastoreMount.Click += new System.EventHandler(this.miDatastoreMount_Click);
            // 
            // miDatastoreUnmount
            // 
            this.miDatastoreUnmount.Id = -1;
            this.miDatastoreUnmount.Name = "miDatastoreUnmount";
            this.miDatastoreUnmount.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreUnmount, "miDatastoreUnmount");
            this.miDatastoreUnmount.Click += new System.EventHandler(this.miDatastoreUnmount_Click);
            // 
            // miDatastoreDelete
            // 
            this.miDatastoreDelete.Id = -1;
            this.miDatastoreDelete.Name = "miDatastoreDelete";
            this.miDatastoreDelete.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreDelete, "miDatastoreDelete");
            this.miDatastoreDelete.Click += new System.EventHandler(this.miDatastoreDelete_Click);
            // 
            // miDatastoreRefreshSep
            // 
            this.miDatastoreRefreshSep.Name = "miDatastoreRefreshSep";
            resources.ApplyResources(this.miDatastoreRefreshSep, "miDatastoreRefreshSep");
            // 
            // miDatastoreMaintenanceMode
            // 
            this.miDatastoreMaintenanceMode.Id = -1;
            this.miDatastoreMaintenanceMode.Name = "miDatastoreMaintenanceMode";
            this.miDatastoreMaintenanceMode.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreMaintenanceMode, "miDatastoreMaintenanceMode");
            this.miDatastoreMaintenanceMode.Click += new System.EventHandler(this.miDatastoreMaintenanceMode_Click);
            // 
            // miDatastoreMaintenanceModeSep
            // 
            this.miDatastoreMaintenanceModeSep.Name = "miDatastoreMaintenanceModeSep";
            resources.ApplyResources(this.miDatastoreMaintenanceModeSep, "miDatastoreMaintenanceModeSep");
            // 
            // miPopoutDatastore
            // 
            this.miPopoutDatastore.Name = "miPopoutDatastore";
            resources.ApplyResources(this.miPopoutDatastore, "miPopoutDatastore");
            this.miPopoutDatastore.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miDatastoreRefresh
            // 
            this.miDatastoreRefresh.Id = -1;
            this.miDatastoreRefresh.Name = "miDatastoreRefresh";
            this.miDatastoreRefresh.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreRefresh, "miDatastoreRefresh");
            this.miDatastoreRefresh.Click += new System.EventHandler(this.miDatastoreRefresh_Click);
            // 
            // miDatastorePropertiesSep
            // 
            this.miDatastorePropertiesSep.Name = "miDatastorePropertiesSep";
            resources.ApplyResources(this.miDatastorePropertiesSep, "miDatastorePropertiesSep");
            // 
            // miDatastoreProperties
            // 
            this.miDatastoreProperties.Id = -1;
            this.miDatastoreProperties.Name = "miDatastoreProperties";
            this.miDatastoreProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDatastoreProperties, "miDatastoreProperties");
            this.miDatastoreProperties.Click += new System.EventHandler(this.mDatastoreProps_Click);
            // 
            // contextMenuNetwork
            // 
            this.contextMenuNetwork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNetworkAddPermission,
            this.miNetworkAlarm,
            this.miNetworkAlarmSeparator,
            this.miNetworkProperties,
            this.miNetworkSettingsSeparator,
            this.miNetworkPopout,
            this.miNetworkRemove});
            this.contextMenuNetwork.Name = "contextMenuNetwork1";
            resources.ApplyResources(this.contextMenuNetwork, "contextMenuNetwork");
            // 
            // miNetworkAddPermission
            // 
            this.miNetworkAddPermission.Id = -1;
            this.miNetworkAddPermission.Name = "miNetworkAddPermission";
            this.miNetworkAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkAddPermission, "miNetworkAddPermission");
            this.miNetworkAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miNetworkAlarm
            // 
            this.miNetworkAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNetworkAddAlarm,
            this.miNetworkEnableAlarmActions,
            this.miNetworkDisableAlarmActions});
            this.miNetworkAlarm.Id = -1;
            this.miNetworkAlarm.Name = "miNetworkAlarm";
            this.miNetworkAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkAlarm, "miNetworkAlarm");
            // 
            // miNetworkAddAlarm
            // 
            this.miNetworkAddAlarm.Id = -1;
            this.miNetworkAddAlarm.Name = "miNetworkAddAlarm";
            this.miNetworkAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkAddAlarm, "miNetworkAddAlarm");
            this.miNetworkAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miNetworkEnableAlarmActions
            // 
            this.miNetworkEnableAlarmActions.Id = -1;
            this.miNetworkEnableAlarmActions.Name = "miNetworkEnableAlarmActions";
            this.miNetworkEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkEnableAlarmActions, "miNetworkEnableAlarmActions");
            this.miNetworkEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miNetworkDisableAlarmActions
            // 
            this.miNetworkDisableAlarmActions.Id = -1;
            this.miNetworkDisableAlarmActions.Name = "miNetworkDisableAlarmActions";
            this.miNetworkDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkDisableAlarmActions, "miNetworkDisableAlarmActions");
            this.miNetworkDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // miNetworkAlarmSeparator
            // 
            this.miNetworkAlarmSeparator.Name = "miNetworkAlarmSeparator";
            resources.ApplyResources(this.miNetworkAlarmSeparator, "miNetworkAlarmSeparator");
            // 
            // miNetworkProperties
            // 
            this.miNetworkProperties.Id = -1;
            this.miNetworkProperties.Name = "miNetworkProperties";
            this.miNetworkProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkProperties, "miNetworkProperties");
            this.miNetworkProperties.Click += new System.EventHandler(this.mNetworkProperties_Click);
            // 
            // miNetworkSettingsSeparator
            // 
            this.miNetworkSettingsSeparator.Name = "miNetworkSettingsSeparator";
            resources.ApplyResources(this.miNetworkSettingsSeparator, "miNetworkSettingsSeparator");
            // 
            // miNetworkPopout
            // 
            this.miNetworkPopout.Name = "miNetworkPopout";
            resources.ApplyResources(this.miNetworkPopout, "miNetworkPopout");
            this.miNetworkPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miNetworkRemove
            // 
            this.miNetworkRemove.Id = -1;
            this.miNetworkRemove.Name = "miNetworkRemove";
            this.miNetworkRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miNetworkRemove, "miNetworkRemove");
            this.miNetworkRemove.Click += new System.EventHandler(this.mNetworkRemove_Click);
            // 
            // contextMenuAlarm
            // 
            this.contextMenuAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAlarmEditSettings,
            this.miAlarmRemove,
            this.miAlarmRename});
            this.contextMenuAlarm.Name = "contextMenuAlarm1";
            resources.ApplyResources(this.contextMenuAlarm, "contextMenuAlarm");
            // 
            // miAlarmEditSettings
            // 
            this.miAlarmEditSettings.Id = -1;
            this.miAlarmEditSettings.Name = "miAlarmEditSettings";
            this.miAlarmEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miAlarmEditSettings, "miAlarmEditSettings");
            this.miAlarmEditSettings.Click += new System.EventHandler(this.miAlarmSettings_Click);
            // 
            // miAlarmRemove
            // 
            this.miAlarmRemove.Id = -1;
            this.miAlarmRemove.Name = "miAlarmRemove";
            this.miAlarmRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miAlarmRemove, "miAlarmRemove");
            this.miAlarmRemove.Click += new System.EventHandler(this.miAlarmRemove_Click);
            // 
            // miAlarmRename
            // 
            this.miAlarmRename.Id = -1;
            this.miAlarmRename.Name = "miAlarmRename";
            this.miAlarmRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miAlarmRename, "miAlarmRename");
            // 
            // contextMenuVApp
            // 
            this.contextMenuVApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVAppNewVM,
            this.miVAppNewResourcePool,
            this.miVAppNewVApp,
            this.toolStripSeparator24,
            this.miVAppPowerOn,
            this.miVAppInstallBoot,
            this.miVAppPowerOff,
            this.miVAppSuspend,
            this.miVAppShutdown,
            this.toolStripSeparator14,
            this.miVAppClone,
            this.miVAppUploadAsTemplateToIL,
            this.toolStripSeparator25,
            this.miVAppPerfReport,
            this.toolStripSeparator26,
            this.miVAppAddPermission,
            this.miVAppAlarm,
            this.toolStripSeparator5,
            this.miVAppEditSettings,
            this.toolStripSeparator27,
            this.miVAppPopout,
            this.miVAppRename,
            this.miVAppRemoveFromInventory,
            this.miVAppDeleteFromDisk});
            this.contextMenuVApp.Name = "contextMenuVApp1";
            resources.ApplyResources(this.contextMenuVApp, "contextMenuVApp");
            // 
            // miVAppNewVM
            // 
            this.miVAppNewVM.Id = -1;
            this.miVAppNewVM.Name = "miVAppNewVM";
            this.miVAppNewVM.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppNewVM, "miVAppNewVM");
            this.miVAppNewVM.Click += new System.EventHandler(this.miVAppNewVM_Click);
            // 
            // miVAppNewResourcePool
            // 
            this.miVAppNewResourcePool.Id = -1;
            this.miVAppNewResourcePool.Name = "miVAppNewResourcePool";
            this.miVAppNewResourcePool.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppNewResourcePool, "miVAppNewResourcePool");
            this.miVAppNewResourcePool.Click += new System.EventHandler(this.miVAppNewResourcePool_Click);
            // 
            // miVAppNewVApp
            // 
            this.miVAppNewVApp.Id = -1;
            this.miVAppNewVApp.Name = "miVAppNewVApp";
            this.miVAppNewVApp.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppNewVApp, "miVAppNewVApp");
            this.miVAppNewVApp.Click += new System.EventHandler(this.miVAppNewVApp_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // miVAppPowerOn
            // 
            this.miVAppPowerOn.Id = -1;
            this.miVAppPowerOn.Name = "miVAppPowerOn";
            this.miVAppPowerOn.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppPowerOn, "miVAppPowerOn");
            this.miVAppPowerOn.Click += new System.EventHandler(this.miVAppPowerOn_Click);
            // 
            // miVAppInstallBoot
            // 
            this.miVAppInstallBoot.Name = "miVAppInstallBoot";
            resources.ApplyResources(this.miVAppInstallBoot, "miVAppInstallBoot");
            this.miVAppInstallBoot.Click += new System.EventHandler(this.miVAppPowerOn_Click);
            // 
            // miVAppPowerOff
            // 
            this.miVAppPowerOff.Id = -1;
            this.miVAppPowerOff.Name = "miVAppPowerOff";
            this.miVAppPowerOff.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppPowerOff, "miVAppPowerOff");
            this.miVAppPowerOff.Click += new System.EventHandler(this.miVAppPowerOff_Click);
            // 
            // miVAppSuspend
            // 
            this.miVAppSuspend.Name = "miVAppSuspend";
            resources.ApplyResources(this.miVAppSuspend, "miVAppSuspend");
            this.miVAppSuspend.Click += new System.EventHandler(this.miVAppSuspend_Click);
            // 
            // miVAppShutdown
            // 
            this.miVAppShutdown.Id = -1;
            this.miVAppShutdown.Name = "miVAppShutdown";
            this.miVAppShutdown.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppShutdown, "miVAppShutdown");
            this.miVAppShutdown.Click += new System.EventHandler(this.miVAppShutdown_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // miVAppClone
            // 
            this.miVAppClone.Id = -1;
            this.miVAppClone.Name = "miVAppClone";
            this.miVAppClone.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppClone, "miVAppClone");
            this.miVAppClone.Click += new System.EventHandler(this.miVAppClone_Click);
            // 
            // miVAppUploadAsTemplateToIL
            // 
            this.miVAppUploadAsTemplateToIL.Id = -1;
            this.miVAppUploadAsTemplateToIL.Name = "miVAppUploadAsTemplateToIL";
            this.miVAppUploadAsTemplateToIL.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppUploadAsTemplateToIL, "miVAppUploadAsTemplateToIL");
            this.miVAppUploadAsTemplateToIL.Click += new System.EventHandler(this.miVAppUploadAsTemplateToIL_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // miVAppPerfReport
            // 
            this.miVAppPerfReport.Id = -1;
            this.miVAppPerfReport.Name = "miVAppPerfReport";
            this.miVAppPerfReport.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppPerfReport, "miVAppPerfReport");
            this.miVAppPerfReport.Click += new System.EventHandler(this.miVAppReportPerformance_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // miVAppAddPermission
            // 
            this.miVAppAddPermission.Id = -1;
            this.miVAppAddPermission.Name = "miVAppAddPermission";
            this.miVAppAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppAddPermission, "miVAppAddPermission");
            this.miVAppAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miVAppAlarm
            // 
            this.miVAppAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVAppAddAlarm,
            this.miVAppEnableAlarmActions,
            this.miVAppDisableAlarmActions});
            this.miVAppAlarm.Id = -1;
            this.miVAppAlarm.Name = "miVAppAlarm";
            this.miVAppAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppAlarm, "miVAppAlarm");
            // 
            // miVAppAddAlarm
            // 
            this.miVAppAddAlarm.Id = -1;
            this.miVAppAddAlarm.Name = "miVAppAddAlarm";
            this.miVAppAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppAddAlarm, "miVAppAddAlarm");
            this.miVAppAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miVAppEnableAlarmActions
            // 
            this.miVAppEnableAlarmActions.Id = -1;
            this.miVAppEnableAlarmActions.Name = "miVAppEnableAlarmActions";
            this.miVAppEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppEnableAlarmActions, "miVAppEnableAlarmActions");
            this.miVAppEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miVAppDisableAlarmActions
            // 
            this.miVAppDisableAlarmActions.Id = -1;
            this.miVAppDisableAlarmActions.Name = "miVAppDisableAlarmActions";
            this.miVAppDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppDisableAlarmActions, "miVAppDisableAlarmActions");
            this.miVAppDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // miVAppEditSettings
            // 
            this.miVAppEditSettings.Id = -1;
            this.miVAppEditSettings.Name = "miVAppEditSettings";
            this.miVAppEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppEditSettings, "miVAppEditSettings");
            this.miVAppEditSettings.Click += new System.EventHandler(this.miVAppEditSettings_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // miVAppPopout
            // 
            this.miVAppPopout.Name = "miVAppPopout";
            resources.ApplyResources(this.miVAppPopout, "miVAppPopout");
            this.miVAppPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miVAppRename
            // 
            this.miVAppRename.Id = -1;
            this.miVAppRename.Name = "miVAppRename";
            this.miVAppRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppRename, "miVAppRename");
            // 
            // miVAppRemoveFromInventory
            // 
            this.miVAppRemoveFromInventory.Id = -1;
            this.miVAppRemoveFromInventory.Name = "miVAppRemoveFromInventory";
            this.miVAppRemoveFromInventory.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppRemoveFromInventory, "miVAppRemoveFromInventory");
            this.miVAppRemoveFromInventory.Click += new System.EventHandler(this.miVAppRemoveFromInventory_Click);
            // 
            // miVAppDeleteFromDisk
            // 
            this.miVAppDeleteFromDisk.Id = -1;
            this.miVAppDeleteFromDisk.Name = "miVAppDeleteFromDisk";
            this.miVAppDeleteFromDisk.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miVAppDeleteFromDisk, "miVAppDeleteFromDisk");
            this.miVAppDeleteFromDisk.Click += new System.EventHandler(this.miVAppDeleteFromDisk_Click);
            // 
            // contextMenuDVS
            // 
            this.contextMenuDVS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDVSAddHost,
            this.miDVSManageHosts,
            this.miDVSCreatePortGroup,
            this.miDVSManagePortGroups,
            this.miDVSEditProperties,
            this.miDVSMigrateVMs,
            this.toolStripSeparator29,
            this.miDVSAlarm,
            this.miDVSAlarmSeparator,
            this.miDvsPopout,
            this.miDVSRemove,
            this.miDVSRename});
            this.contextMenuDVS.Name = "contextMenuDatacenter1";
            resources.ApplyResources(this.contextMenuDVS, "contextMenuDVS");
            // 
            // miDVSAddHost
            // 
            this.miDVSAddHost.Id = -1;
            this.miDVSAddHost.Name = "miDVSAddHost";
            this.miDVSAddHost.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSAddHost, "miDVSAddHost");
            this.miDVSAddHost.Click += new System.EventHandler(this.miDVSAddHost_Click);
            // 
            // miDVSManageHosts
            // 
            this.miDVSManageHosts.Id = -1;
            this.miDVSManageHosts.Name = "miDVSManageHosts";
            this.miDVSManageHosts.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSManageHosts, "miDVSManageHosts");
            this.miDVSManageHosts.Click += new System.EventHandler(this.miDVSManageHosts_Click);
            // 
            // miDVSCreatePortGroup
            // 
            this.miDVSCreatePortGroup.Id = -1;
            this.miDVSCreatePortGroup.Name = "miDVSCreatePortGroup";
            this.miDVSCreatePortGroup.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSCreatePortGroup, "miDVSCreatePortGroup");
            this.miDVSCreatePortGroup.Click += new System.EventHandler(this.miDVSCreatePortGroup_Click);
            // 
            // miDVSManagePortGroups
            // 
            this.miDVSManagePortGroups.Id = -1;
            this.miDVSManagePortGroups.Name = "miDVSManagePortGroups";
            this.miDVSManagePortGroups.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSManagePortGroups, "miDVSManagePortGroups");
            this.miDVSManagePortGroups.Click += new System.EventHandler(this.miDVSManagePortGroups_Click);
            // 
            // miDVSEditProperties
            // 
            this.miDVSEditProperties.Id = -1;
            this.miDVSEditProperties.Name = "miDVSEditProperties";
            this.miDVSEditProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSEditProperties, "miDVSEditProperties");
            this.miDVSEditProperties.Click += new System.EventHandler(this.miDVSEditProperties_Click);
            // 
            // miDVSMigrateVMs
            // 
            this.miDVSMigrateVMs.Id = -1;
            this.miDVSMigrateVMs.Name = "miDVSMigrateVMs";
            this.miDVSMigrateVMs.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSMigrateVMs, "miDVSMigrateVMs");
            this.miDVSMigrateVMs.Click += new System.EventHandler(this.miDVSMigrateVMs_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // miDVSAlarm
            // 
            this.miDVSAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDVSAddAlarm,
            this.miDVSEnableAlarmActions,
            this.miDVSDisableAlarmActions});
            this.miDVSAlarm.Id = -1;
            this.miDVSAlarm.Name = "miDVSAlarm";
            this.miDVSAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSAlarm, "miDVSAlarm");
            // 
            // miDVSAddAlarm
            // 
            this.miDVSAddAlarm.Id = -1;
            this.miDVSAddAlarm.Name = "miDVSAddAlarm";
            this.miDVSAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSAddAlarm, "miDVSAddAlarm");
            this.miDVSAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miDVSEnableAlarmActions
            // 
            this.miDVSEnableAlarmActions.Id = -1;
            this.miDVSEnableAlarmActions.Name = "miDVSEnableAlarmActions";
            this.miDVSEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSEnableAlarmActions, "miDVSEnableAlarmActions");
            this.miDVSEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miDVSDisableAlarmActions
            // 
            this.miDVSDisableAlarmActions.Id = -1;
            this.miDVSDisableAlarmActions.Name = "miDVSDisableAlarmActions";
            this.miDVSDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSDisableAlarmActions, "miDVSDisableAlarmActions");
            this.miDVSDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // miDVSAlarmSeparator
            // 
            this.miDVSAlarmSeparator.Name = "miDVSAlarmSeparator";
            resources.ApplyResources(this.miDVSAlarmSeparator, "miDVSAlarmSeparator");
            // 
            // miDvsPopout
            // 
            this.miDvsPopout.Name = "miDvsPopout";
            resources.ApplyResources(this.miDvsPopout, "miDvsPopout");
            this.miDvsPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miDVSRemove
            // 
            this.miDVSRemove.Id = -1;
            this.miDVSRemove.Name = "miDVSRemove";
            this.miDVSRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSRemove, "miDVSRemove");
            this.miDVSRemove.Click += new System.EventHandler(this.miDVSRemove_Click);
            // 
            // miDVSRename
            // 
            this.miDVSRename.Id = -1;
            this.miDVSRename.Name = "miDVSRename";
            this.miDVSRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miDVSRename, "miDVSRename");
            // 
            // contextMenuStoragePod
            // 
            this.contextMenuStoragePod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStoragePodAddStorage,
            this.toolStripSeparatorStoragePod1,
            this.miStoragePodAddPermission,
            this.miStoragePodAlarm,
            this.toolStripSeparatorStoragePod2,
            this.miStoragePodEditSettings,
            this.toolStripSeparatorStoragePod3,
            this.miStoragePodPopout,
            this.miStoragePodRemove,
            this.miStoragePodRename});
            this.contextMenuStoragePod.Name = "contextMenuStoragePod1";
            resources.ApplyResources(this.contextMenuStoragePod, "contextMenuStoragePod");
            // 
            // miStoragePodAddStorage
            // 
            this.miStoragePodAddStorage.Id = -1;
            this.miStoragePodAddStorage.Name = "miStoragePodAddStorage";
            this.miStoragePodAddStorage.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodAddStorage, "miStoragePodAddStorage");
            this.miStoragePodAddStorage.Click += new System.EventHandler(this.mAddStorage_LinkClicked);
            // 
            // toolStripSeparatorStoragePod1
            // 
            this.toolStripSeparatorStoragePod1.Name = "toolStripSeparatorStoragePod1";
            resources.ApplyResources(this.toolStripSeparatorStoragePod1, "toolStripSeparatorStoragePod1");
            // 
            // miStoragePodAddPermission
            // 
            this.miStoragePodAddPermission.Id = -1;
            this.miStoragePodAddPermission.Name = "miStoragePodAddPermission";
            this.miStoragePodAddPermission.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodAddPermission, "miStoragePodAddPermission");
            this.miStoragePodAddPermission.Click += new System.EventHandler(this.AddPermission_Click);
            // 
            // miStoragePodAlarm
            // 
            this.miStoragePodAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStoragePodAddAlarm,
            this.miStoragePodEnableAlarmActions,
            this.miStoragePodDisableAlarmActions});
            this.miStoragePodAlarm.Id = -1;
            this.miStoragePodAlarm.Name = "miStoragePodAlarm";
            this.miStoragePodAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodAlarm, "miStoragePodAlarm");
            // 
            // miStoragePodAddAlarm
            // 
            this.miStoragePodAddAlarm.Id = -1;
            this.miStoragePodAddAlarm.Name = "miStoragePodAddAlarm";
            this.miStoragePodAddAlarm.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodAddAlarm, "miStoragePodAddAlarm");
            this.miStoragePodAddAlarm.Click += new System.EventHandler(this.AddAlarm_Click);
            // 
            // miStoragePodEnableAlarmActions
            // 
            this.miStoragePodEnableAlarmActions.Id = -1;
            this.miStoragePodEnableAlarmActions.Name = "miStoragePodEnableAlarmActions";
            this.miStoragePodEnableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodEnableAlarmActions, "miStoragePodEnableAlarmActions");
            this.miStoragePodEnableAlarmActions.Click += new System.EventHandler(this.EnableAlarmActions_Click);
            // 
            // miStoragePodDisableAlarmActions
            // 
            this.miStoragePodDisableAlarmActions.Id = -1;
            this.miStoragePodDisableAlarmActions.Name = "miStoragePodDisableAlarmActions";
            this.miStoragePodDisableAlarmActions.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodDisableAlarmActions, "miStoragePodDisableAlarmActions");
            this.miStoragePodDisableAlarmActions.Click += new System.EventHandler(this.DisableAlarmActions_Click);
            // 
            // toolStripSeparatorStoragePod2
            // 
            this.toolStripSeparatorStoragePod2.Name = "toolStripSeparatorStoragePod2";
            resources.ApplyResources(this.toolStripSeparatorStoragePod2, "toolStripSeparatorStoragePod2");
            // 
            // miStoragePodEditSettings
            // 
            this.miStoragePodEditSettings.Id = -1;
            this.miStoragePodEditSettings.Name = "miStoragePodEditSettings";
            this.miStoragePodEditSettings.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodEditSettings, "miStoragePodEditSettings");
            this.miStoragePodEditSettings.Click += new System.EventHandler(this.miStoragePodEditSettings_Click);
            // 
            // toolStripSeparatorStoragePod3
            // 
            this.toolStripSeparatorStoragePod3.Name = "toolStripSeparatorStoragePod3";
            resources.ApplyResources(this.toolStripSeparatorStoragePod3, "toolStripSeparatorStoragePod3");
            // 
            // miStoragePodPopout
            // 
            this.miStoragePodPopout.Name = "miStoragePodPopout";
            resources.ApplyResources(this.miStoragePodPopout, "miStoragePodPopout");
            this.miStoragePodPopout.Click += new System.EventHandler(this.OnPopoutClick);
            // 
            // miStoragePodRemove
            // 
            this.miStoragePodRemove.Id = -1;
            this.miStoragePodRemove.Name = "miStoragePodRemove";
            this.miStoragePodRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodRemove, "miStoragePodRemove");
            this.miStoragePodRemove.Click += new System.EventHandler(this.miStoragePodRemove_Click);
            // 
            // miStoragePodRename
            // 
            this.miStoragePodRename.Id = -1;
            this.miStoragePodRename.Name = "miStoragePodRename";
            this.miStoragePodRename.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miStoragePodRename, "miStoragePodRename");
            // 
            // miVmManageVirtualDiskProfiles
            // 
            this.miVmManageVirtualDiskProfiles.Id = -1;
            this.miVmManageVirtualDiskProfiles.Name = "miVmManageVirtualDiskProfiles";
            resources.ApplyResources(this.miVmManageVirtualDiskProfiles, "miVmManageVirtualDiskProfiles");
            this.miVmManageVirtualDiskProfiles.Click += new System.EventHandler(this.miVmManageVirtualDiskProfiles_Click);

            //
            // InventoryContextMenus
            //
            this.Name = "InventoryContextMenus";

            resources.ApplyResources(this, "$this");
            this.contextMenuVm.ResumeLayout(false);
            this.contextMenuHost.ResumeLayout(false);
            this.contextMenuCluster.ResumeLayout(false);
            this.contextMenuResourceGroup.ResumeLayout(false);
            this.contextMenuFolder.ResumeLayout(false);
            this.contextMenuDatacenter.ResumeLayout(false);
            this.contextMenuTemplate.ResumeLayout(false);
            this.contextMenuScheduledTasks.ResumeLayout(false);
            this.contextMenuPermission.ResumeLayout(false);
            this.contextMenuRole.ResumeLayout(false);
            this.contextMenuDatastore.ResumeLayout(false);
            this.contextMenuNetwork.ResumeLayout(false);
            this.contextMenuAlarm.ResumeLayout(false);
            this.contextMenuVApp.ResumeLayout(false);
            this.contextMenuDVS.ResumeLayout(false);
            this.contextMenuStoragePod.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    } // partial class
}
