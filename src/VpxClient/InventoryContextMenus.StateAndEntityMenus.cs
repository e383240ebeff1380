/*
 * Holds the shared state of the inventory context menus. It also decides, for folders,
 * datacenters, resource pools, vApps and virtual machines, which items each menu keeps and which
 * are enabled. Every Compute method first calls InitializeComponentEx and checks that mEntities is
 * non-empty and starts with the right kind of object; if not, it disables the whole menu. It then
 * announces the menu through RaiseContextMenuStripEvent and sets each item's state from the
 * inventory node, the methods the server has disabled and the user's privileges. Show methods
 * compute a menu, then display it at a screen point, and plug-in items are added last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;
using Helper = VpxClient.Common.Util.Helper;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient
{
   /// <summary>
   /// The piece of the inventory context menus that holds their state (the designer's items, the
   /// objects a menu is shown for, the extension items waiting for their menus), makes the one
   /// instance, and computes the menus of folders, datacenters, resource pools, vApps and virtual
   /// machines, in the manner of the other menus' pieces.
   /// </summary>
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2
   {
      #region State

      /// <summary>
      /// The objects the menu is shown for, from the context's data.
      /// </summary>
      private ArrayList mEntities;
      /// <summary>
      /// The object of the view the menu is shown in.
      /// </summary>
      private ManagedObject mManagedObject;
      /// <summary>
      /// None of the menus computed in this piece reads these five fields or mCfgMngr.
      /// </summary>
      private VimContext mVimContext;
      private VimComponent mOwner;
      private bool mSingleHost;
      private bool mShowRectifyHostOption;
      private bool mActivateExtendedMenus;
      /// <summary>
      /// The host configuration manager of the last datastore command.
      /// </summary>
      private Vmomi.Host.ConfigManager mCfgMngr;
      /// <summary>
      /// The strip of the menu last computed.
      /// </summary>
      private ContextMenuStrip mCurrentContextMenuStrip;
      /// <summary>
      /// Plug-ins' menu items, with the id of the menu each goes to.
      /// </summary>
      private readonly List<KeyValuePair<string, ManagedVimComponent>> mPendingExtensionMenus =
         new List<KeyValuePair<string, ManagedVimComponent>>();

      /// <summary>
      /// The alarm menu's edit item, when the alarm is defined on another object than the one
      /// viewed.
      /// </summary>
      private static readonly string VIEW_SETTINGS_MENU_TEXT =
         VpxClient.Common.Localization.Resource.GetString("vpxClient.InventoryContextMenus.ViewSettings");

      /// <summary>
      /// Raised when a menu has been computed for its objects, with the kind of menu.
      /// </summary>
      public event InventoryContextMenuListener InventoryContextMenuShown;

      /// <summary>
      /// The designer's components: one ContextMenuStripEx per kind of object, each followed by its
      /// items and separators. The Compute methods below set Enabled on these items and take some
      /// of them out of their menus.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private ContextMenuStripEx contextMenuVm;
      private ToolStripMenuItemEx miPower;
      private ToolStripMenuItemEx miVmPowerOn;
      private ToolStripMenuItemEx miVmPowerOff;
      private ToolStripMenuItemEx miVmSuspend;
      private ToolStripMenuItemEx miVmReset;
      private ToolStripSeparator miVmPowerSeparator;
      private ToolStripMenuItemEx miVmShutDownGuest;
      private ToolStripMenuItemEx miVmRestartGuest;
      private ToolStripMenuItemEx miGuest;
      private ToolStripMenuItemEx miVmAnswerQuestion;
      private ToolStripMenuItemEx miVmCtrlAltEnter;
      private ToolStripMenuItemEx miVmCtrlAltDel;
      private ToolStripSeparator toolStripMenuItem2;
      private ToolStripMenuItemEx miVmInstallTools;
      private ToolStripMenuItemEx miVmSnapshot;
      private ToolStripMenuItemEx miVmTakeSnapshot;
      private ToolStripMenuItemEx miVmRevertSnapshot;
      private ToolStripMenuItemEx miVmSnapshotManager;
      private ToolStripMenuItem miVmConsolidate;
      private ToolStripMenuItemEx miVmConsole;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripMenuItemEx miVmEditSettings;
      private ToolStripMenuItemEx miVmMigrate;
      private ToolStripMenuItemEx miVmCompleteVmotion;
      private ToolStripMenuItemEx miVmUpgrade;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripMenuItemEx miVmClone;
      private ToolStripMenuItemEx mVmTemplate;
      private ToolStripMenuItemEx miVmCloneToTemplate;
      private ToolStripMenuItemEx miVmTemplatize;
      private ToolStripMenuItemEx miVmUploadAsTemplateToIL;
      private ToolStripSeparator toolStripSeparator3;
      private ToolStripMenuItemEx miVmFaultTolerance;
      private ToolStripMenuItemEx miVmFTInitialOn;
      private ToolStripMenuItemEx miVmFTOff;
      private ToolStripMenuItemEx miVmFTOn;
      private ToolStripMenuItemEx miVmFTDisable;
      private ToolStripSeparator miVmFTSeparator1;
      private ToolStripMenuItemEx miVmFTMigrateSecondary;
      private ToolStripSeparator miVmFTSeparator2;
      private ToolStripMenuItemEx miVmFTTestFailOver;
      private ToolStripMenuItemEx miVmFTTestRestartSecondary;
      private ToolStripSeparator miVmTemlateSeparator;
      private ToolStripMenuItemEx miVmVirtualDiskProfile;
      private ToolStripMenuItemEx miVmCheckVirtualDiskProfilesCompliance;
      private ToolStripSeparator miVmCheckVirtualDiskProfilesComplianceSeparator;
      private ToolStripMenuItemEx miVmAddPermission;
      private ToolStripMenuItemEx miVmAlarm;
      private ToolStripMenuItemEx miVmAddAlarm;
      private ToolStripMenuItemEx miVmEnableAlarmActions;
      private ToolStripMenuItemEx miVmDisableAlarmActions;
      private ToolStripSeparator miVmPermSeparator;
      private ToolStripMenuItemEx miVmPerfReport;
      private ToolStripMenuItemEx advacedToolStripMenuItem;
      private ToolStripMenuItem miVmResetFileOwnership;
      private ToolStripSeparator miVmEditNotesSeparator;
      private ToolStripMenuItemEx miVmRename;
      private ToolStripMenuItemEx miVmEditNotes;
      private ToolStripSeparator toolStripSeparator8;
      private ToolStripMenuItem miVmPopout;
      private ToolStripMenuItemEx miVmRemove;
      private ToolStripMenuItemEx miVmDeleteFiles;
      private ToolStripSeparator toolStripMenuItem1;
      private ToolStripMenuItemEx miVmRecordReplay;
      private ToolStripMenuItemEx miVmStartRecording;
      private ToolStripMenuItemEx miVmStopRR;
      private ToolStripMenuItemEx miVmReplayLast;
      private ContextMenuStripEx contextMenuHost;
      private ToolStripMenuItemEx miHostNewVM;
      private ToolStripMenuItemEx miHostNewResourcePool;
      private ToolStripMenuItemEx miHostNewVApp;
      private ToolStripSeparator toolStripSeparator4;
      private ToolStripMenuItemEx miHostConnect;
      private ToolStripMenuItemEx miHostDisconnect;
      private ToolStripMenuItemEx miHostMaintenance;
      private ToolStripSeparator miHostMaintenanceSep;
      private ToolStripMenuItem miHostRescanDatastores;
      private ToolStripSeparator toolStripSeparator34;
      private ToolStripMenuItemEx miHostAddPermission;
      private ToolStripMenuItemEx miHostAlarm;
      private ToolStripMenuItemEx miHostAddAlarm;
      private ToolStripMenuItemEx miHostEnableAlarmActions;
      private ToolStripMenuItemEx miHostDisableAlarmActions;
      private ToolStripSeparator toolStripSeparator6;
      private ToolStripMenuItem hostProfileToolStripMenuItem;
      private ToolStripMenuItemEx miManageHostProfile;
      private ToolStripMenuItem miCreateProfileFromHost;
      private ToolStripMenuItem checkComplToolStripMenuItem;
      private ToolStripMenuItem applyToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator9;
      private ToolStripMenuItemEx miHostShutdown;
      private ToolStripMenuItemEx miHostEnterStandby;
      private ToolStripMenuItemEx miHostReboot;
      private ToolStripMenuItemEx miHostPowerOn;
      private ToolStripSeparator miHostRebootSep;
      private ToolStripMenuItemEx miHostReport;
      private ToolStripMenuItemEx miHostPerfReport;
      private ToolStripSeparator toolStripSeparator11;
      private ToolStripMenuItem miHostPopout;
      private ToolStripMenuItemEx miHostProperties;
      private ToolStripMenuItemEx miHostRemove;
      private ToolStripMenuItemEx miHostReconfigureDas;
      private ToolStripMenuItem miRectifyDvsOnHost;
      private ContextMenuStripEx contextMenuCluster;
      private ToolStripMenuItemEx miClusterAddHost;
      private ToolStripMenuItemEx miClusterNewVM;
      private ToolStripMenuItemEx miClusterNewResPool;
      private ToolStripMenuItemEx miClusterNewVApp;
      private ToolStripSeparator toolStripSeparator7;
      private ToolStripMenuItemEx miClusterRescanDatastores;
      private ToolStripSeparator miClusterRescanSeparator;
      private ToolStripMenuItemEx miClusterHostProfile;
      private ToolStripMenuItemEx miManageClusterHostProfile;
      private ToolStripSeparator miClusterHostProfileSeperator;
      private ToolStripMenuItemEx miClusterAddPermission;
      private ToolStripMenuItemEx miClusterAlarm;
      private ToolStripMenuItemEx miClusterAddAlarm;
      private ToolStripMenuItemEx miClusterEnableAlarmActions;
      private ToolStripMenuItemEx miClusterDisableAlarmActions;
      private ToolStripSeparator toolStripSeparator10;
      private ToolStripMenuItemEx miClusterEditSettings;
      private ToolStripSeparator toolStripSeparator12;
      private ToolStripMenuItem miClusterPopout;
      private ToolStripMenuItemEx miClusterRemove;
      private ToolStripMenuItemEx miClusterRename;
      private ContextMenuStripEx contextMenuResourceGroup;
      private ToolStripMenuItemEx miResGrpNewVM;
      private ToolStripMenuItemEx miResGrpAddResPool;
      private ToolStripMenuItemEx miResPoolNewVApp;
      private ToolStripSeparator toolStripSeparator13;
      private ToolStripMenuItemEx miResGrpPerfReport;
      private ToolStripSeparator miResGrpPerfSep;
      private ToolStripMenuItemEx miResGrpAddPermission;
      private ToolStripMenuItemEx miResGrpAlarm;
      private ToolStripMenuItemEx miResGrpAddAlarm;
      private ToolStripMenuItemEx miResGrpEnableAlarmActions;
      private ToolStripMenuItemEx miResGrpDisableAlarmActions;
      private ToolStripSeparator miResGrpPermSep;
      private ToolStripMenuItemEx miResGrpEditSettings;
      private ToolStripSeparator toolStripSeparator15;
      private ToolStripMenuItem miResPoolPopout;
      private ToolStripMenuItemEx miResGrpRemove;
      private ToolStripMenuItemEx miResGrpRename;
      private ContextMenuStripEx contextMenuFolder;
      private ToolStripMenuItemEx miFolderNewFolder;
      private ToolStripMenuItemEx miFolderNewDatacenter;
      private ToolStripMenuItemEx miFolderNewCluster;
      private ToolStripMenuItemEx miFolderNewStoragePod;
      private ToolStripMenuItemEx miFolderAddHost;
      private ToolStripMenuItemEx miFolderNewDVS;
      private ToolStripMenuItemEx miFolderNewVM;
      private ToolStripMenuItemEx miFolderNewVApp;
      private ToolStripSeparator miFolderSeparator;
      private ToolStripMenuItemEx miFolderAddDatastore;
      private ToolStripMenuItemEx miFolderRescanDatastores;
      private ToolStripSeparator miFolderRescanSeparator;
      private ToolStripMenuItemEx miFolderAddPermission;
      private ToolStripMenuItemEx miFolderAlarm;
      private ToolStripMenuItemEx miFolderAddAlarm;
      private ToolStripMenuItemEx miFolderEnableAlarmActions;
      private ToolStripMenuItemEx miFolderDisableAlarmActions;
      private ToolStripSeparator toolStripSeparator16;
      private ToolStripMenuItem miFolderPopout;
      private ToolStripMenuItemEx miFolderRemove;
      private ToolStripMenuItemEx miFolderRename;
      private ContextMenuStripEx contextMenuDatacenter;
      private ToolStripMenuItemEx miDatacenterNewFolder;
      private ToolStripMenuItemEx miDatacenterNewCluster;
      private ToolStripMenuItemEx miDatacenterNewStoragePod;
      private ToolStripMenuItemEx miDatacenterAddHost;
      private ToolStripMenuItemEx miDatacenterNewVM;
      private ToolStripMenuItemEx miDatacenterCreateDVS;
      private ToolStripSeparator toolStripSeparator17;
      private ToolStripMenuItemEx miDatacenterAddDatastore;
      private ToolStripSeparator toolStripSeparator28;
      private ToolStripMenuItemEx miDatacenterRescanDatastores;
      private ToolStripSeparator miDatacenterRescanDatastoresSeparator;
      private ToolStripMenuItem miMigrateVMs;
      private ToolStripSeparator toolStripSeparator19;
      private ToolStripMenuItemEx miDatacenterAddPermission;
      private ToolStripMenuItemEx miDatacenterAlarm;
      private ToolStripMenuItemEx miDatacenterAddAlarm;
      private ToolStripMenuItemEx miDatacenterEnableAlarmActions;
      private ToolStripMenuItemEx miDatacenterDisableAlarmActions;
      private ToolStripSeparator toolStripSeparator18;
      private ToolStripMenuItem miDatacenterPopout;
      private ToolStripMenuItemEx miDatacenterRemove;
      private ToolStripMenuItemEx miDatacenterRename;
      private ContextMenuStripEx contextMenuTemplate;
      private ToolStripMenuItemEx miTemplateClone;
      private ToolStripMenuItemEx miTemplateConvert;
      private ToolStripMenuItemEx miTemplateDeploy;
      private ToolStripMenuItemEx miTemplateUploadToIL;
      private ToolStripSeparator miTemplateUploadToILSep;
      private ToolStripMenuItemEx miTemplateAddPermission;
      private ToolStripSeparator miTemplateEditNotesSep;
      private ToolStripMenuItemEx miTemplateEditNotes;
      private ToolStripSeparator toolStripSeparator20;
      private ToolStripMenuItem miTemplatePopout;
      private ToolStripMenuItemEx miTemplateRename;
      private ToolStripMenuItemEx miTemplateRemove;
      private ToolStripMenuItemEx miTemplateDelete;
      private ContextMenuStripEx contextMenuScheduledTasks;
      private ToolStripMenuItemEx miScheduledTaskRun;
      private ToolStripMenuItemEx miScheduledTaskRemove;
      private ToolStripMenuItemEx miScheduledTaskProperties;
      private ContextMenuStripEx contextMenuPermission;
      private ToolStripMenuItemEx miPermissionDelete;
      private ToolStripMenuItemEx miPermissionEdit;
      private ContextMenuStripEx contextMenuRole;
      private ToolStripMenuItemEx miRoleAdd;
      private ToolStripMenuItemEx miRoleClone;
      private ToolStripSeparator toolStripSeparator21;
      private ToolStripMenuItemEx miRoleRename;
      private ToolStripMenuItemEx miRoleRemove;
      private ToolStripSeparator toolStripSeparator22;
      private ToolStripMenuItemEx miRoleEditSettings;
      private ContextMenuStripEx contextMenuDatastore;
      private ToolStripMenuItemEx miDatastoreBrowse;
      private ToolStripSeparator miDatastoreAlarmSeparator;
      private ToolStripMenuItemEx miDatastoreAlarm;
      private ToolStripMenuItemEx miDatastoreAddAlarm;
      private ToolStripMenuItemEx miDatastoreEnableAlarmActions;
      private ToolStripMenuItemEx miDatastoreDisableAlarmActions;
      private ToolStripMenuItemEx miDatastoreAssignCapability;
      private ToolStripSeparator miDatastoreRenameSep;
      private ToolStripMenuItemEx miDatastoreRename;
      private ToolStripSeparator miDatastoreUnmountSep;
      private ToolStripMenuItemEx miDatastoreMount;
      private ToolStripMenuItemEx miDatastoreUnmount;
      private ToolStripMenuItemEx miDatastoreDelete;
      private ToolStripSeparator miDatastoreRefreshSep;
      private ToolStripMenuItemEx miDatastoreMaintenanceMode;
      private ToolStripSeparator miDatastoreMaintenanceModeSep;
      private ToolStripMenuItem miPopoutDatastore;
      private ToolStripMenuItemEx miDatastoreRefresh;
      private ToolStripSeparator miDatastorePropertiesSep;
      private ToolStripMenuItemEx miDatastoreProperties;
      private ContextMenuStripEx contextMenuNetwork;
      private ToolStripMenuItemEx miNetworkAddPermission;
      private ToolStripMenuItemEx miNetworkAlarm;
      private ToolStripMenuItemEx miNetworkAddAlarm;
      private ToolStripMenuItemEx miNetworkEnableAlarmActions;
      private ToolStripMenuItemEx miNetworkDisableAlarmActions;
      private ToolStripSeparator miNetworkAlarmSeparator;
      private ToolStripMenuItemEx miNetworkProperties;
      private ToolStripSeparator miNetworkSettingsSeparator;
      private ToolStripMenuItem miNetworkPopout;
      private ToolStripMenuItemEx miNetworkRemove;
      private ContextMenuStripEx contextMenuAlarm;
      private ToolStripMenuItemEx miAlarmEditSettings;
      private ToolStripMenuItemEx miAlarmRemove;
      private ToolStripMenuItemEx miAlarmRename;
      private ContextMenuStripEx contextMenuVApp;
      private ToolStripMenuItemEx miVAppNewVM;
      private ToolStripMenuItemEx miVAppNewResourcePool;
      private ToolStripMenuItemEx miVAppNewVApp;
      private ToolStripSeparator toolStripSeparator24;
      private ToolStripMenuItemEx miVAppPowerOn;
      private ToolStripMenuItem miVAppInstallBoot;
      private ToolStripMenuItemEx miVAppPowerOff;
      private ToolStripMenuItem miVAppSuspend;
      private ToolStripMenuItemEx miVAppShutdown;
      private ToolStripSeparator toolStripSeparator14;
      private ToolStripMenuItemEx miVAppClone;
      private ToolStripMenuItemEx miVAppUploadAsTemplateToIL;
      private ToolStripSeparator toolStripSeparator25;
      private ToolStripMenuItemEx miVAppPerfReport;
      private ToolStripSeparator toolStripSeparator26;
      private ToolStripMenuItemEx miVAppAddPermission;
      private ToolStripMenuItemEx miVAppAlarm;
      private ToolStripMenuItemEx miVAppAddAlarm;
      private ToolStripMenuItemEx miVAppEnableAlarmActions;
      private ToolStripMenuItemEx miVAppDisableAlarmActions;
      private ToolStripSeparator toolStripSeparator5;
      private ToolStripMenuItemEx miVAppEditSettings;
      private ToolStripSeparator toolStripSeparator27;
      private ToolStripMenuItem miVAppPopout;
      private ToolStripMenuItemEx miVAppRename;
      private ToolStripMenuItemEx miVAppRemoveFromInventory;
      private ToolStripMenuItemEx miVAppDeleteFromDisk;
      private ContextMenuStripEx contextMenuDVS;
      private ToolStripMenuItemEx miDVSAddHost;
      private ToolStripMenuItemEx miDVSManageHosts;
      private ToolStripMenuItemEx miDVSCreatePortGroup;
      private ToolStripMenuItemEx miDVSManagePortGroups;
      private ToolStripMenuItemEx miDVSEditProperties;
      private ToolStripMenuItemEx miDVSMigrateVMs;
      private ToolStripSeparator toolStripSeparator29;
      private ToolStripMenuItemEx miDVSAlarm;
      private ToolStripMenuItemEx miDVSAddAlarm;
      private ToolStripMenuItemEx miDVSEnableAlarmActions;
      private ToolStripMenuItemEx miDVSDisableAlarmActions;
      private ToolStripSeparator miDVSAlarmSeparator;
      private ToolStripMenuItem miDvsPopout;
      private ToolStripMenuItemEx miDVSRemove;
      private ToolStripMenuItemEx miDVSRename;
      private ContextMenuStripEx contextMenuStoragePod;
      private ToolStripMenuItemEx miStoragePodAddStorage;
      private ToolStripSeparator toolStripSeparatorStoragePod1;
      private ToolStripMenuItemEx miStoragePodAddPermission;
      private ToolStripMenuItemEx miStoragePodAlarm;
      private ToolStripMenuItemEx miStoragePodAddAlarm;
      private ToolStripMenuItemEx miStoragePodEnableAlarmActions;
      private ToolStripMenuItemEx miStoragePodDisableAlarmActions;
      private ToolStripSeparator toolStripSeparatorStoragePod2;
      private ToolStripMenuItemEx miStoragePodEditSettings;
      private ToolStripSeparator toolStripSeparatorStoragePod3;
      private ToolStripMenuItem miStoragePodPopout;
      private ToolStripMenuItemEx miStoragePodRemove;
      private ToolStripMenuItemEx miStoragePodRename;
      private ToolStripMenuItemEx miVmManageVirtualDiskProfiles;

      #endregion

      /// <summary>
      /// The one set of menus the client shows; made on first use, and registered with the
      /// component manager, where plug-ins' items for the inventory menus go.
      /// </summary>
      public static InventoryContextMenus Instance
      {
         get
         {
            // The instance is made on the first read and registered with the component manager at
            // that moment only, under an empty id, so every later read returns the same registered
            // object.
            if (mInstance == null)
            {
               mInstance = new InventoryContextMenus();
               VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", mInstance, null);
            }
            return mInstance;
         }
      }

      /// <summary>
      /// Builds the designer's menus; every Compute method also calls InitializeComponentEx before
      /// its checks.
      /// </summary>
      public InventoryContextMenus()
      {
         InitializeComponent();
      }

      public ContextMenuStrip CurrentContextMenuStrip
      {
         // The menu last passed to RaiseContextMenuStripEvent, which is the last one whose Compute
         // got past its entity check. It is null until then.
         get { return mCurrentContextMenuStrip; }
      }

      /// <summary>
      /// Raised with the menu about to be shown, so the list the user is in can add its own
      /// commands (its Copy) to it.
      /// </summary>
      public static event BeforeShowingContextMenuDelegate BeforeShowingContextMenu;

      /// <summary>
      /// The menu is the one being shown: listeners hear of it with its kind, and the lists
      /// listening for menus about to show get the menu.
      /// </summary>
      private void RaiseContextMenuStripEvent(string type, ContextMenuStrip menu)
      {
         // The field is set before the events fire, so handlers that read CurrentContextMenuStrip
         // see the menu being announced.
         mCurrentContextMenuStrip = menu;
         if (InventoryContextMenuShown != null)
         {
            InventoryContextMenuShown(this, type);
         }
         // The static event is copied to a local first, so a handler removed between the null test
         // and the call cannot leave a null delegate to invoke.
         BeforeShowingContextMenuDelegate before = BeforeShowingContextMenu;
         if (before != null)
         {
            before(menu);
         }
      }

      #region Folder Menu Code

      /// <summary>
      /// A folder offers what it can hold: datacenters and folders in the datacenters folder,
      /// clusters and hosts in a host folder, virtual machines and vApps in a virtual machine
      /// folder, datastores and storage pods in a datastore folder, switches in a network folder.
      /// </summary>
      public void ComputeFolderMenu()
      {
         // This is called before the entity check, so it runs even when the menu ends up disabled.
         InitializeComponentEx();

         // Only the first object's kind is checked; the rest of the selection counts only through
         // the single flag.
         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.Folder))
         {
            DisableFolderMenu();
            return;
         }

         // The menu is announced only after the check passes, so a disabled menu is never reported
         // to listeners.
         RaiseContextMenuStripEvent("Folder", contextMenuFolder);
         SetFolderMenuImages();

         Vmomi.Folder folder = (Vmomi.Folder)mEntities[0];
         // The folder's child type comes from its inventory node. Without a FolderNode, folderType
         // is null, and the storage pod, datastore, switch and rescan items are all taken out.
         VmomiSupport.FolderNode node = folder.Service.Inventory.GetNode(folder) as VmomiSupport.FolderNode;
         Type folderType = node == null ? null : node.FolderType;
         // Methods the server has turned off on this folder. HasPrivilege receives them together
         // with the method and the privilege, while CheckPrivilegeOnEntity receives only the
         // privilege.
         ReadOnlySet<MethodName> disabledMethods = folder.Service.PermissionsManager.MethodsDisabledOnEntity(folder);
         // With several folders selected, the single test below takes out every creation item, the
         // datastore and switch items and the rescan.
         bool single = mEntities.Count == 1;

         RemoveUnless(contextMenuFolder, miFolderNewFolder, single && Helper.ShowNewFolderCommandInFolder(folder));
         RemoveUnless(contextMenuFolder, miFolderNewDatacenter, single && Helper.ShowNewDatacenterCommandInFolder(folder));
         RemoveUnless(contextMenuFolder, miFolderNewCluster, single && Helper.ShowNewClusterCommandInFolder(folder));
         RemoveUnless(contextMenuFolder, miFolderAddHost, single && Helper.ShowAddHostCommandInFolder(folder));
         RemoveUnless(contextMenuFolder, miFolderNewVM, single && Helper.ShowNewVmCommandInFolder(folder));
         RemoveUnless(contextMenuFolder, miFolderNewVApp, single && Helper.ShowNewVAppCommandInFolder(folder));
         // Example: a lone datastore folder keeps New Storage Pod, and keeps Add Datastore when
         // the helper allows it. It loses New DVS, which needs a network folder.
         RemoveUnless(contextMenuFolder, miFolderNewStoragePod, single && folderType == typeof(Vmomi.Datastore));
         RemoveUnless(contextMenuFolder, miFolderAddDatastore, single && folderType == typeof(Vmomi.Datastore) &&
                      Helper.ShowAddDatastoreCommandInFolder());
         RemoveUnless(contextMenuFolder, miFolderNewDVS, single && folderType == typeof(Vmomi.Network));
         // Rescan is offered for a folder of compute resources or datastores only when at least
         // one HostSystem lies anywhere below it. Its separator is taken out with it, so no
         // separator is left behind on its own.
         bool rescan = single && (folderType == typeof(Vmomi.ComputeResource) || folderType == typeof(Vmomi.Datastore)) &&
                       VmomiSupport.Inventory.Utils.AllDescendentsOfType<Vmomi.HostSystem>(folder).Count > 0;
         RemoveUnless(contextMenuFolder, miFolderRescanDatastores, rescan);
         RemoveUnless(contextMenuFolder, miFolderRescanSeparator, rescan);

         // Enabled states are read from the first folder only, even when several are selected.
         // Items taken out above still get a state here.
         miFolderNewFolder.Enabled = Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.Folder.CreateFolder, PrivilegeIds.Folder.Create);
         miFolderNewDatacenter.Enabled = Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.Folder.CreateDatacenter, PrivilegeIds.Datacenter.Create);
         miFolderNewCluster.Enabled = Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.Folder.CreateCluster, PrivilegeIds.Host.Inventory.CreateCluster);
         miFolderAddHost.Enabled = Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.Folder.AddStandaloneHost, PrivilegeIds.Host.Inventory.AddStandaloneHost);
         miFolderNewVM.Enabled = Helper.CheckPrivilegeOnEntity(folder, PrivilegeIds.VirtualMachine.Inventory.Create);
         miFolderNewVApp.Enabled = Helper.CheckPrivilegeOnEntity(folder, PrivilegeIds.VApp.Create);
         miFolderNewDVS.Enabled = Helper.CheckPrivilegeOnEntity(folder, PrivilegeIds.DVSwitch.Create);
         miFolderAddPermission.Enabled = Helper.CheckPrivilegeOnEntity(folder, PrivilegeIds.Authorization.ModifyPermissions);
         // The inventory root folder can never be removed or renamed from this menu, whatever the
         // privileges.
         miFolderRemove.Enabled = single && folder != folder.Service.Inventory.Root.ManagedObject &&
                                  Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.ManagedEntity.Destroy, PrivilegeIds.Folder.Delete);
         miFolderRename.Enabled = single && folder != folder.Service.Inventory.Root.ManagedObject &&
                                  Helper.HasPrivilege(folder, disabledMethods,
                                        MetaTypes.Vmomi.ManagedEntity.Rename, PrivilegeIds.Folder.Rename);
         // The popout item needs a single selection and no privilege.
         miFolderPopout.Enabled = single;

         // A shared helper sets the Alarm submenu and its add, enable and disable items for this
         // menu.
         SetAlarmContextMenuItems(contextMenuFolder, miFolderAlarm, miFolderAddAlarm,
                                  miFolderEnableAlarmActions, miFolderDisableAlarmActions, null);
         // Plug-in items are added after the built-in state is settled. Every kind of folder uses
         // the DatacenterFolder extension point.
         AddExtensionChildMenus(contextMenuFolder, ExtensionPoints.Menus.Inventory.DatacenterFolder);
      }

      public void DisableFolderMenu()
      {
         DisableAllMenuItems(contextMenuFolder);
      }

      #endregion

      #region Datacenter Menu Code

      public void ShowDatacenterMenu(Point pt)
      {
         // The menu is always recomputed from the current mEntities before each showing, and the
         // screen point is turned into this control's coordinates.
         ComputeDatacenterMenu();
         contextMenuDatacenter.Show(this, DoPointToClient(pt));
      }

      public void ComputeDatacenterMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.Datacenter))
         {
            DisableDatacenterMenu();
            return;
         }

         RaiseContextMenuStripEvent("Datacenter", contextMenuDatacenter);
         SetDatacenterMenuImages();

         Vmomi.Datacenter dc = (Vmomi.Datacenter)mEntities[0];
         ReadOnlySet<MethodName> disabledMethods = dc.Service.PermissionsManager.MethodsDisabledOnEntity(dc);
         bool single = mEntities.Count == 1;

         // Each creation item needs a single datacenter and the helper's consent; with several
         // selected, all of them are taken out.
         RemoveUnless(contextMenuDatacenter, miDatacenterNewFolder, single && Helper.ShowNewFolderCommandInDatacenter(dc));
         RemoveUnless(contextMenuDatacenter, miDatacenterNewCluster, single && Helper.ShowNewClusterCommandInDatacenter(dc));
         RemoveUnless(contextMenuDatacenter, miDatacenterNewStoragePod, single && Helper.ShowNewStoragePodCommandInDatacenter(dc));
         RemoveUnless(contextMenuDatacenter, miDatacenterAddHost, single && Helper.ShowAddHostCommandInDatacenter(dc));
         RemoveUnless(contextMenuDatacenter, miDatacenterNewVM, single && Helper.ShowNewVmCommandInDatacenter(dc));
         RemoveUnless(contextMenuDatacenter, miDatacenterCreateDVS, single && Helper.ShowCreateDVSCommandInDatacenter(dc));
         // Add Datastore's helper takes no argument, so its presence does not depend on this
         // datacenter.
         RemoveUnless(contextMenuDatacenter, miDatacenterAddDatastore, single && Helper.ShowAddDatastoreCommandInDatacenter());
         // Example: a datacenter with no hosts anywhere under it loses Rescan and its separator,
         // even when it is selected alone.
         bool rescan = single && VmomiSupport.Inventory.Utils.AllDescendentsOfType<Vmomi.HostSystem>(dc).Count > 0;
         RemoveUnless(contextMenuDatacenter, miDatacenterRescanDatastores, rescan);
         RemoveUnless(contextMenuDatacenter, miDatacenterRescanDatastoresSeparator, rescan);

         // Creation items check only the privilege on the first datacenter, not the methods the
         // server has disabled.
         miDatacenterNewFolder.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.Folder.Create);
         miDatacenterNewCluster.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.Host.Inventory.CreateCluster);
         miDatacenterAddHost.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.Host.Inventory.AddStandaloneHost);
         miDatacenterNewVM.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.VirtualMachine.Inventory.Create);
         miDatacenterCreateDVS.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.DVSwitch.Create);
         miDatacenterAddPermission.Enabled = Helper.CheckPrivilegeOnEntity(dc, PrivilegeIds.Authorization.ModifyPermissions);
         // Remove and Rename also need the server not to have disabled Destroy or Rename on the
         // datacenter.
         miDatacenterRemove.Enabled = single && Helper.HasPrivilege(dc, disabledMethods,
                                        MetaTypes.Vmomi.ManagedEntity.Destroy, PrivilegeIds.Datacenter.Delete);
         miDatacenterRename.Enabled = single && Helper.HasPrivilege(dc, disabledMethods,
                                        MetaTypes.Vmomi.ManagedEntity.Rename, PrivilegeIds.Datacenter.Rename);
         miDatacenterPopout.Enabled = single;

         SetAlarmContextMenuItems(contextMenuDatacenter, miDatacenterAlarm, miDatacenterAddAlarm,
                                  miDatacenterEnableAlarmActions, miDatacenterDisableAlarmActions, null);
         AddExtensionChildMenus(contextMenuDatacenter, ExtensionPoints.Menus.Inventory.Datacenter);
      }

      public void DisableDatacenterMenu()
      {
         DisableAllMenuItems(contextMenuDatacenter);
      }

      #endregion

      #region Resource Pool Menu Code

      public void ShowResourceGroupMenu(Point pt)
      {
         ComputeResourceGroupMenu();
         contextMenuResourceGroup.Show(this, DoPointToClient(pt));
      }

      public void ComputeResourceGroupMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.ResourcePool))
         {
            DisableResourceGroupMenu();
            return;
         }

         RaiseContextMenuStripEvent("ResourcePool", contextMenuResourceGroup);
         SetResourceGroupMenuImages();

         Vmomi.ResourcePool rp = (Vmomi.ResourcePool)mEntities[0];
         ReadOnlySet<MethodName> disabledMethods = rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);
         bool single = mEntities.Count == 1;
         // The root pool of a compute resource stands for the compute resource: it is neither
         // renamed nor removed nor edited from here.
         bool root = Helper.IsRootResourcePool(rp);

         // Every check below reads only the first pool. New VM has no privilege test here, only
         // the helper's.
         miResGrpNewVM.Enabled = single && Helper.ShowNewVmCommandInResPool(rp);
         // Add Resource Pool and New vApp need the helper's consent, the create privilege, and the
         // create method not disabled on the pool.
         miResGrpAddResPool.Enabled = single && Helper.ShowNewResPoolCommandInResPool(rp) &&
                                      Helper.HasPrivilege(rp, disabledMethods,
                                         MetaTypes.Vmomi.ResourcePool.CreateResourcePool, PrivilegeIds.Resource.CreatePool);
         miResPoolNewVApp.Enabled = single && Helper.ShowNewVAppCommandInResPool(rp) &&
                                    Helper.HasPrivilege(rp, disabledMethods,
                                       MetaTypes.Vmomi.ResourcePool.CreateVApp, PrivilegeIds.VApp.Create);
         miResGrpPerfReport.Enabled = single && Helper.CanEnablePerformanceReporting(rp);
         miResGrpAddPermission.Enabled = Helper.CheckPrivilegeOnEntity(rp, PrivilegeIds.Authorization.ModifyPermissions);
         // A root pool keeps only creation, reporting, permission and alarm items enabled: Edit
         // Settings, Remove and Rename are closed for it.
         miResGrpEditSettings.Enabled = single && !root && Helper.CheckPrivilegeOnEntity(rp, PrivilegeIds.Resource.EditPool);
         // Remove has no single test, so several pools can be removed at once, as long as the
         // first one is not a root pool.
         miResGrpRemove.Enabled = !root && Helper.HasPrivilege(rp, disabledMethods,
                                     MetaTypes.Vmomi.ManagedEntity.Destroy, PrivilegeIds.Resource.DeletePool);
         miResGrpRename.Enabled = single && !root && Helper.HasPrivilege(rp, disabledMethods,
                                     MetaTypes.Vmomi.ManagedEntity.Rename, PrivilegeIds.Resource.RenamePool);
         miResPoolPopout.Enabled = single;

         SetAlarmContextMenuItems(contextMenuResourceGroup, miResGrpAlarm, miResGrpAddAlarm,
                                  miResGrpEnableAlarmActions, miResGrpDisableAlarmActions, null);
         AddExtensionChildMenus(contextMenuResourceGroup, ExtensionPoints.Menus.Inventory.ResourcePool);
      }

      public void DisableResourceGroupMenu()
      {
         DisableAllMenuItems(contextMenuResourceGroup);
      }

      #endregion

      #region vApp Menu Code

      public void ShowVAppMenu(Point pt)
      {
         ComputeVAppMenu();
         contextMenuVApp.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// A running vApp can be powered off, suspended or shut down; a stopped one powered on,
      /// removed or deleted.
      /// </summary>
      public void ComputeVAppMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.VirtualApp))
         {
            DisableVAppMenu();
            return;
         }

         RaiseContextMenuStripEvent("VirtualApp", contextMenuVApp);
         SetVAppMenuImages();

         Vmomi.VirtualApp vApp = (Vmomi.VirtualApp)mEntities[0];
         ReadOnlySet<MethodName> disabledMethods = vApp.Service.PermissionsManager.MethodsDisabledOnEntity(vApp);
         VmomiSupport.VirtualAppNode node = vApp.Service.Inventory.GetNode(vApp) as VmomiSupport.VirtualAppNode;
         // Without a VirtualAppNode the vApp counts as not running, which opens the stopped-state
         // items.
         bool running = node != null && node.IsVAppRunning;
         bool single = mEntities.Count == 1;

         // Creation items inside a vApp depend only on the helpers and a single selection; there
         // is no privilege test here.
         miVAppNewVM.Enabled = single && Helper.ShowNewVmCommandInVApp(vApp);
         miVAppNewResourcePool.Enabled = single && Helper.ShowNewResPoolCommandInVApp(vApp);
         miVAppNewVApp.Enabled = single && Helper.ShowNewVAppCommandInVApp(vApp);
         // Power On needs a stopped vApp, while Power Off and Suspend need a running one. All
         // three also need their method not disabled.
         miVAppPowerOn.Enabled = !running && Helper.HasPrivilege(vApp, disabledMethods,
                                    MetaTypes.Vmomi.VirtualApp.PowerOn, PrivilegeIds.VApp.PowerOn);
         // Install Boot shares Power On's state, and Shut Down shares Power Off's state, so each
         // pair is always enabled or disabled together.
         miVAppInstallBoot.Enabled = miVAppPowerOn.Enabled;
         miVAppPowerOff.Enabled = running && Helper.HasPrivilege(vApp, disabledMethods,
                                     MetaTypes.Vmomi.VirtualApp.PowerOff, PrivilegeIds.VApp.PowerOff);
         miVAppSuspend.Enabled = running && Helper.HasPrivilege(vApp, disabledMethods,
                                    MetaTypes.Vmomi.VirtualApp.Suspend, PrivilegeIds.VApp.Suspend);
         miVAppShutdown.Enabled = miVAppPowerOff.Enabled;
         miVAppClone.Enabled = single && Helper.CheckPrivilegeOnEntity(vApp, PrivilegeIds.VApp.Clone);
         // Uploading to a library needs one stopped vApp and has no privilege test.
         miVAppUploadAsTemplateToIL.Enabled = single && !running;
         miVAppPerfReport.Enabled = single && Helper.CanEnablePerformanceReporting(vApp);
         miVAppAddPermission.Enabled = Helper.CheckPrivilegeOnEntity(vApp, PrivilegeIds.Authorization.ModifyPermissions);
         // Edit Settings needs the instance-configuration privilege and a single vApp.
         miVAppEditSettings.Enabled = single && Helper.CheckPrivilegeOnEntity(vApp, PrivilegeIds.VApp.InstanceConfig);
         miVAppRename.Enabled = single && Helper.HasPrivilege(vApp, disabledMethods,
                                   MetaTypes.Vmomi.ManagedEntity.Rename, PrivilegeIds.VApp.Rename);
         // Removing from inventory and deleting from disk both need the vApp stopped. Neither
         // needs a single selection, and both read only the first vApp.
         miVAppRemoveFromInventory.Enabled = !running && Helper.CheckPrivilegeOnEntity(vApp, PrivilegeIds.VApp.Unregister);
         miVAppDeleteFromDisk.Enabled = !running && Helper.HasPrivilege(vApp, disabledMethods,
                                           MetaTypes.Vmomi.ManagedEntity.Destroy, PrivilegeIds.VApp.Delete);
         miVAppPopout.Enabled = single;

         SetAlarmContextMenuItems(contextMenuVApp, miVAppAlarm, miVAppAddAlarm,
                                  miVAppEnableAlarmActions, miVAppDisableAlarmActions, null);
         AddExtensionChildMenus(contextMenuVApp, ExtensionPoints.Menus.Inventory.VirtualApp);
      }

      public void DisableVAppMenu()
      {
         DisableAllMenuItems(contextMenuVApp);
      }

      #endregion

      #region Virtual Machine Menu Code

      /// <summary>
      /// A template gets the template menu, any other virtual machine this one.
      /// </summary>
      public void ShowVmMenu(Point pt, bool renameEnabled, bool isHostedInConsole, string notesText)
      {
         // The first object decides the menu: if it is a template, the whole selection gets the
         // template menu, whatever the other objects are.
         Vmomi.VirtualMachine first = mEntities != null && mEntities.Count > 0 ? mEntities[0] as Vmomi.VirtualMachine : null;
         if (first != null && first.Service.Inventory.IsVirtualMachineTemplate(first) == true)
         {
            ShowTemplateMenu(pt, renameEnabled, notesText);
            return;
         }
         // renameEnabled and notesText reach both menus unchanged; only the machine menu uses
         // isHostedInConsole.
         ComputeVmMenu(renameEnabled, isHostedInConsole, notesText);
         contextMenuVm.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// Each command is offered when every selected machine allows it: by its power state, its
      /// host's connection, the methods the server has disabled on it and the user's privileges.
      /// Commands for one machine only (console, settings, snapshots, cloning, fault tolerance,
      /// rename) need a single selection; the console's keys only show in a console window.
      /// </summary>
      public void ComputeVmMenu(bool renameEnabled, bool isHostedInConsole, string notesText)
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.VirtualMachine))
         {
            DisableVMMenu();
            return;
         }

         // The menu is announced before the per-machine loop, which can still disable the whole
         // menu when a machine has no inventory node.
         RaiseContextMenuStripEvent("VirtualMachine", contextMenuVm);

         bool single = mEntities.Count == 1;
         // A null notesText takes out the Edit Notes item and its separator. Otherwise the text
         // travels with the item's click under the NOTES key.
         if (notesText == null)
         {
            contextMenuVm.Items.Remove(miVmEditNotes);
            contextMenuVm.Items.Remove(miVmEditNotesSeparator);
         }
         else
         {
            miVmEditNotes.SetClickHandlerDataItem(ClickHandlerStrings.NOTES, notesText);
         }
         // The Ctrl+Alt items stay in the Guest submenu only when the menu is shown inside a
         // console window.
         if (!isHostedInConsole)
         {
            miGuest.DropDownItems.Remove(miVmCtrlAltDel);
            miGuest.DropDownItems.Remove(miVmCtrlAltEnter);
         }
         // miVmCompleteVmotion is always taken out of this menu.
         contextMenuVm.Items.Remove(miVmCompleteVmotion);

         // Each flag starts true and is ANDed over every selected machine. If even one machine
         // does not allow a command, that command is disabled for the whole selection.
         bool powerOn = true, powerOff = true, suspend = true, reset = true, guest = true;
         bool tools = true, remove = true, delete = true, migrate = true, alarmPerms = true;
         foreach (object entity in mEntities)
         {
            Vmomi.VirtualMachine vm = entity as Vmomi.VirtualMachine;
            VmomiSupport.VirtualMachineNode node = vm == null ? null :
               vm.Service.Inventory.GetNode(vm) as VmomiSupport.VirtualMachineNode;
            // A machine without a VirtualMachineNode disables the whole menu and ends the compute.
            // Every later step can therefore assume that each selected machine has a node.
            if (node == null)
            {
               DisableVMMenu();
               return;
            }
            ReadOnlySet<MethodName> disabledMethods = vm.Service.PermissionsManager.MethodsDisabledOnEntity(vm);
            // A machine counts as connected only when its own state is connected and
            // VmHostConnected holds for its node. Every power, guest and tools command needs this.
            bool connected = node.ConnectionState == Vmomi.VirtualMachine.ConnectionState.connected && VmHostConnected(node);
            // Suspended is neither on nor off. Example: a suspended machine allows Power On (it is
            // not on) and Power Off (it is not off). It does not allow Suspend, Reset, guest or
            // tools commands, which need on, or Remove and Delete, which need off.
            bool on = node.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn;
            bool off = node.PowerState == Vmomi.VirtualMachine.PowerState.poweredOff;

            // Example: with one machine on and one off selected, powerOn fails on the first and
            // powerOff on the second. Suspend, reset and guest fail on the second, so the Power
            // submenu ends up disabled.
            powerOn &= connected && !on && Helper.HasPrivilege(vm, disabledMethods,
                          MetaTypes.Vmomi.VirtualMachine.PowerOn, PrivilegeIds.VirtualMachine.Interact.PowerOn);
            powerOff &= connected && !off && Helper.HasPrivilege(vm, disabledMethods,
                           MetaTypes.Vmomi.VirtualMachine.PowerOff, PrivilegeIds.VirtualMachine.Interact.PowerOff);
            suspend &= connected && on && Helper.HasPrivilege(vm, disabledMethods,
                          MetaTypes.Vmomi.VirtualMachine.Suspend, PrivilegeIds.VirtualMachine.Interact.Suspend);
            reset &= connected && on && Helper.HasPrivilege(vm, disabledMethods,
                        MetaTypes.Vmomi.VirtualMachine.Reset, PrivilegeIds.VirtualMachine.Interact.Reset);
            // Shut Down Guest and Restart Guest share one flag, checked against ShutdownGuest and
            // the power-off privilege.
            guest &= connected && on && Helper.HasPrivilege(vm, disabledMethods,
                        MetaTypes.Vmomi.VirtualMachine.ShutdownGuest, PrivilegeIds.VirtualMachine.Interact.PowerOff);
            // The tools flag needs the installer-mount method and the device-connection privilege;
            // the single test is applied after the loop.
            tools &= connected && on && Helper.HasPrivilege(vm, disabledMethods,
                        MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller, PrivilegeIds.VirtualMachine.Interact.DeviceConnection);
            remove &= off && Helper.HasPrivilege(vm, disabledMethods,
                         MetaTypes.Vmomi.VirtualMachine.Unregister, PrivilegeIds.VirtualMachine.Inventory.Unregister);
            delete &= off && Helper.HasPrivilege(vm, disabledMethods,
                         MetaTypes.Vmomi.ManagedEntity.Destroy, PrivilegeIds.VirtualMachine.Inventory.Delete);
            // The migrate privilege follows the power state: a powered-on machine needs the
            // hot-migrate privilege, and any other state needs the cold one. No connection is
            // required.
            migrate &= Helper.HasPrivilege(vm, disabledMethods, MetaTypes.Vmomi.VirtualMachine.Migrate,
                          on ? PrivilegeIds.Resource.HotMigrate : PrivilegeIds.Resource.ColdMigrate);
            // alarmPerms feeds only the Add Permission item below.
            alarmPerms &= Helper.CheckPrivilegeOnEntity(vm, PrivilegeIds.Authorization.ModifyPermissions);
         }

         miVmPowerOn.Enabled = powerOn;
         miVmPowerOff.Enabled = powerOff;
         miVmSuspend.Enabled = suspend;
         miVmReset.Enabled = reset;
         miVmShutDownGuest.Enabled = guest;
         miVmRestartGuest.Enabled = guest;
         // The Power submenu stays enabled while any of its commands is enabled.
         miPower.Enabled = powerOn || powerOff || suspend || reset || guest;
         // Installing tools needs a single machine even when every selected machine passed the
         // checks.
         miVmInstallTools.Enabled = tools && single;
         miVmMigrate.Enabled = migrate;
         miVmRemove.Enabled = remove;
         miVmDeleteFiles.Enabled = delete;
         miVmAddPermission.Enabled = alarmPerms;

         // These unchecked casts hold because the loop above returned unless every object, the
         // first included, is a virtual machine with a VirtualMachineNode.
         Vmomi.VirtualMachine first = (Vmomi.VirtualMachine)mEntities[0];
         VmomiSupport.VirtualMachineNode firstNode = (VmomiSupport.VirtualMachineNode)first.Service.Inventory.GetNode(first);
         ReadOnlySet<MethodName> firstDisabled = first.Service.PermissionsManager.MethodsDisabledOnEntity(first);
         // From here on, single-machine items read only the first machine; with several selected,
         // single already turns them off.
         bool firstOff = firstNode.PowerState == Vmomi.VirtualMachine.PowerState.poweredOff;

         // The tools item names the step the machine is at, as its handler reads it: ending the
         // install while the installer is mounted, else installing.
         if (tools && single)
         {
            miVmInstallTools.Text = VpxClient.Common.Localization.Resource.GetString(first.GetRuntime().ToolsInstallerMounted
               ? "vpxClient.InventoryContextMenus.EndEvteTo" : "vpxClient.InventoryContextMenus.InstallEvteToTools");
         }

         // Answer Question is always disabled from this menu.
         miVmAnswerQuestion.Enabled = false;
         miGuest.Enabled = single;
         miVmConsole.Enabled = single && Helper.CheckPrivilegeOnEntity(first, PrivilegeIds.VirtualMachine.Interact.ConsoleInteract);
         // Edit Settings and Upgrade both use the settings privilege, with Reconfigure and
         // UpgradeVirtualHardware as their methods. Upgrade also needs the machine powered off.
         miVmEditSettings.Enabled = single && Helper.HasPrivilege(first, firstDisabled,
                                       MetaTypes.Vmomi.VirtualMachine.Reconfigure, PrivilegeIds.VirtualMachine.Config.Settings);
         miVmUpgrade.Enabled = single && firstOff && Helper.HasPrivilege(first, firstDisabled,
                                  MetaTypes.Vmomi.VirtualMachine.UpgradeVirtualHardware, PrivilegeIds.VirtualMachine.Config.Settings);
         miVmClone.Enabled = single && Helper.HasPrivilege(first, firstDisabled,
                                MetaTypes.Vmomi.VirtualMachine.Clone, PrivilegeIds.VirtualMachine.Provisioning.Clone);
         // Clone to Template follows Clone's state. The Template submenu is enabled while any of
         // its three items is.
         miVmCloneToTemplate.Enabled = miVmClone.Enabled;
         miVmTemplatize.Enabled = single && firstOff && Helper.HasPrivilege(first, firstDisabled,
                                     MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate, PrivilegeIds.VirtualMachine.Provisioning.MarkAsTemplate);
         // Uploading to a library needs only a single powered-off machine, with no privilege test.
         miVmUploadAsTemplateToIL.Enabled = single && firstOff;
         mVmTemplate.Enabled = miVmCloneToTemplate.Enabled || miVmTemplatize.Enabled || miVmUploadAsTemplateToIL.Enabled;

         miVmTakeSnapshot.Enabled = single && Helper.HasPrivilege(first, firstDisabled,
                                       MetaTypes.Vmomi.VirtualMachine.CreateSnapshot, PrivilegeIds.VirtualMachine.State.CreateSnapshot);
         // Revert checks RevertToCurrentSnapshot. Consolidate uses the remove-snapshot privilege
         // with ConsolidateDisks.
         miVmRevertSnapshot.Enabled = single && Helper.HasPrivilege(first, firstDisabled,
                                         MetaTypes.Vmomi.VirtualMachine.RevertToCurrentSnapshot, PrivilegeIds.VirtualMachine.State.RevertToSnapshot);
         miVmSnapshotManager.Enabled = single;
         miVmConsolidate.Enabled = single && Helper.HasPrivilege(first, firstDisabled,
                                      MetaTypes.Vmomi.VirtualMachine.ConsolidateDisks, PrivilegeIds.VirtualMachine.State.RemoveSnapshot);
         miVmSnapshot.Enabled = single;

         // For one machine, the fault tolerance and record/replay submenus are set by their own
         // helpers from the first machine's node and disabled methods. With several machines, both
         // submenus are simply disabled.
         if (single)
         {
            ConfigureFaultToleranceSubMenu(first, firstNode, firstDisabled);
            ConfigureRecordReplaySubMenu(first, firstNode, firstDisabled);
         }
         else
         {
            miVmFaultTolerance.Enabled = false;
            miVmRecordReplay.Enabled = false;
         }
         miVmVirtualDiskProfile.Enabled = single;
         miVmPerfReport.Enabled = single && Helper.CanEnablePerformanceReporting(first);
         // Rename also needs the caller's renameEnabled, so the view can close Rename whatever the
         // privileges.
         miVmRename.Enabled = single && renameEnabled && Helper.HasPrivilege(first, firstDisabled,
                                 MetaTypes.Vmomi.ManagedEntity.Rename, PrivilegeIds.VirtualMachine.Config.Rename);
         miVmEditNotes.Enabled = single && Helper.CheckPrivilegeOnEntity(first, PrivilegeIds.VirtualMachine.Config.Annotation);
         miVmPopout.Enabled = single;

         SetAlarmContextMenuItems(contextMenuVm, miVmAlarm, miVmAddAlarm,
                                  miVmEnableAlarmActions, miVmDisableAlarmActions, null);
         // Plug-in items are added last, at the VirtualMachine extension point.
         AddExtensionChildMenus(contextMenuVm, ExtensionPoints.Menus.Inventory.VirtualMachine);
      }

      #endregion

      /// <summary>
      /// Takes the item out of the menu when it does not apply.
      /// </summary>
      private static void RemoveUnless(ContextMenuStrip menu, ToolStripItem item, bool applies)
      {
         // This only ever removes: an item that applies is left where it is, and nothing is added
         // back here.
         if (!applies)
         {
            menu.Items.Remove(item);
         }
      }
   }
}
