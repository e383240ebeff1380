/*
 * Handles clicks on inventory context menu items for datastores, alarms, resource pools, VM
 * consoles, networks, vMotion, VM tools, host standby, VM notes, vApps, datastore rescans, fault
 * tolerance, VM storage profiles, record/replay, distributed switches, alarm actions, image
 * library upload and host profiles. Each handler reads the current selection from the shared
 * mEntities list, and sometimes from mManagedObject. Some also read extra values attached to the
 * clicked ToolStripMenuItemEx through GetClickHandlerDataItem. Most handlers pass the selection
 * straight to a UiCommands, Helper, AlarmHelper or similar command and add no logic of their own.
 * The datastore and network handlers fetch the host's config manager into the shared mCfgMngr
 * field before opening a dialog that depends on it. Many handlers index mEntities[0] without a
 * count check, so they need a non-empty selection of the expected type.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using VpxClient.Common.Localization;
using VpxClient.Common.UICommands;
using VpxClientCommon;

using VpxClient.Alarm;
using VpxClient.VMMigration;
using VpxClient.StoragePBM;

using Vmomi.Core;

using VmomiSupport;

using UiCommands = VpxClient.Common.UiCommands;
using Helper = VpxClient.Common.Util.Helper;
using Dialogs = VpxClientCommon.Util.Dialogs;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient
{
   /// <summary>
   /// This is the class that implements the VimInventoryContextMenus.
   /// It will be loaded by the framework to get the context menus that are available..
   /// Code here will be called when the user clicks on the context menus too.
   /// </summary>
   public partial class InventoryContextMenus : UserControl,
      VimInventoryContextMenus2, VimInventoryContextMenus
   {
      #region Datastore Menu Click Events

      /// <summary>
      /// Mounts the single selected datastore, either generically or on the host carried by the
      /// menu item. Both the assertion and the explicit count check require exactly one entity;
      /// with two datastores selected, the explicit check returns before anything is mounted.
      /// </summary>
      private void miDatastoreMount_Click(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         if (menuItem == null) return;
         
         // The context menu is only available for a single datastore.
         VpxDebug.Assert(mEntities.Count == 1, "Multiple datastore mount is not allowed!");
         if (mEntities.Count != 1) return;

         Vmomi.HostSystem hostSystem = null;

         // This is triggered on right clicking the DS.
         object mountHostSystem = menuItem.GetClickHandlerDataItem("dataStoreHostSystem");
         // A null data item means no host was attached to the menu item, so the mount is requested
         // for the datastore alone.
         if (mountHostSystem == null)
         {
            UiCommands.Datastore.Mount((Vmomi.Datastore)mEntities[0]);
         }
         else
         {
            // This is triggered on right clicking the DS link on Datacenter's summary page.
            hostSystem = mountHostSystem as Vmomi.HostSystem;
            // If the attached item is not a HostSystem, the as cast yields null and nothing is
            // mounted.
            if (hostSystem != null)
            {
               // mCfgMngr is a field shared with other handlers in this class and is assigned here
               // before the host-specific mount.
               mCfgMngr = hostSystem.GetConfigManager();
               UiCommands.Datastore.Mount((Vmomi.Datastore)mEntities[0], hostSystem);
            }
         }
      }

      /// <summary>
      /// Unmounts every selected datastore in one call. Unlike mount there is no single-entity
      /// check, so the whole mEntities list is passed, either alone or together with the host from
      /// the dataStoreHostSystem entry.
      /// </summary>
      private void miDatastoreUnmount_Click(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         if (menuItem == null) return;

         Vmomi.HostSystem hostSystem = null;

         object unmountHostSystem = menuItem.GetClickHandlerDataItem("dataStoreHostSystem");
         if (unmountHostSystem == null)
         {
            UiCommands.Datastore.UnmountMulti(mEntities);
         }
         else
         {
             hostSystem = unmountHostSystem as Vmomi.HostSystem;
             // As with mount, a data item that is not a HostSystem leaves hostSystem null and no
             // unmount is requested.
             if (hostSystem != null){
                 mCfgMngr = hostSystem.GetConfigManager();
                 UiCommands.Datastore.UnmountMulti(hostSystem,mEntities);
             }
         }
      }

      /// <summary>
      /// Refreshes each selected datastore in order. The try encloses the whole loop, so the first
      /// failure stops it, later datastores are skipped, and a single error dialog is shown.
      /// </summary>
      private void miDatastoreRefresh_Click(object sender, EventArgs e)
      {
         try
         {
            foreach (Vmomi.Datastore ds in mEntities)
            {
               ds.Refresh();
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Opens the datastore properties dialog through two chained callback requests: first the
      /// host's config manager, then the storage system's file system volume info.
      /// ShowDatastoreProperty runs only when both succeed. The host and datastore info come from
      /// the dataStoreHostSystem and dsInfo entries; dsInfo stays null if its entry is missing or
      /// of another type.
      /// </summary>
      void mDatastoreProps_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mManagedObject is Vmomi.HostSystem, "ManagedObject must be a host system!");

         try
         {
            DatastoreList.DatastoreItemInfo dsInfo = null;
            Vmomi.HostSystem dataStoreHostSystem = null;

            ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
            if (menuItem != null)
            {
               object tmpObj = menuItem.GetClickHandlerDataItem("dsInfo");
               if (tmpObj != null)
               {
                  dsInfo = tmpObj as DatastoreList.DatastoreItemInfo;
               }

               tmpObj = menuItem.GetClickHandlerDataItem("dataStoreHostSystem");
               if (tmpObj != null)
               {
                  dataStoreHostSystem = tmpObj as Vmomi.HostSystem;
               }
            }

            // The callback receives the config manager in property.ReturnValue, or an error in
            // property.Error, which is shown instead of continuing.
            dataStoreHostSystem.GetConfigManager(property =>
            {
                if (property.Error == null)
                {
                    // The field must be set here because the inner callback reads its
                    // DatastoreSystem and StorageSystem when building the dialog.
                    mCfgMngr = (Vmomi.Host.ConfigManager)property.ReturnValue;
                    
                   // Get configManager to call updated showPropertyDialog method
                   Vmomi.Host.ConfigManager configMgr = (Vmomi.Host.ConfigManager)property.ReturnValue;
                   Vmomi.Host.StorageSystem storageSystem = configMgr.StorageSystem;

                   // The volume info from this second request becomes the last argument of
                   // ShowDatastoreProperty; the fifth argument is passed as null.
                   storageSystem.GetFileSystemVolumeInfo(_invocation =>
                   {
                      if (_invocation.Error == null)
                      {
                         HostConfig.DatastoresAndVolumes.Util.ShowDatastoreProperty(dataStoreHostSystem,
                                                    mCfgMngr.DatastoreSystem,
                                                    mCfgMngr.StorageSystem,
                                                    dsInfo,
                                                    null, 
                                                    (Vmomi.Host.FileSystemVolumeInfo)_invocation.ReturnValue);
                      }
                      else
                      { 
                         Dialogs.ShowException(_invocation.Error);
                      }
                   });
                }
                else
                {
                   Dialogs.ShowException(property.Error);
                }
            });
         }
         catch (Exception exception)
         {
            // Exceptions caught here go to the same error dialog used by the two callbacks' error
            // branches.
            Dialogs.ShowException(exception);
         }
      }

      #endregion
      #region Alarm Menu Click Events

      private void AddAlarm_Click(object sender, EventArgs e)
      {
         // Starts the new-alarm flow with the whole selection, not just the first entity.
         AlarmHelper.DoNewAlarm(mEntities);
      }

      /// <summary>
      /// Edits the alarm selected in the alarm list. mEntities[0] holds an AlarmInfo, and that
      /// alarm's own Entity is passed alongside the managed object whose alarms are listed.
      /// </summary>
      private void miAlarmSettings_Click(object sender, EventArgs e)
      {
         // A ComputeResource that is not a cluster is replaced by the managed object of the host
         // node that Helper.GetHostSystemNode returns for it. The result is written back into the
         // shared mManagedObject field, so later reads of that field see the host object.
         if (mManagedObject is Vmomi.ComputeResource && !(mManagedObject is Vmomi.ClusterComputeResource))
         {
            // For a host, when it is in a cluster, alarm settings should be get from cluster.
            mManagedObject = Helper.GetHostSystemNode(mManagedObject).ManagedObject;
         }

         // Since the alarm listitem is alarminfo, alarm the value is alarminfo
         Vmomi.Alarm.AlarmInfo alarm = (Vmomi.Alarm.AlarmInfo)mEntities[0];
         AlarmHelper.EditAlarm(mManagedObject, alarm, alarm.Entity);
      }

      /// <summary>
      /// Removes all selected alarms. The same substitution as in miAlarmSettings_Click runs first,
      /// and the result is passed as a ManagedEntity, which is null if the object is not one.
      /// </summary>
      private void miAlarmRemove_Click(object sender, EventArgs e)
      {
         if (mManagedObject is Vmomi.ComputeResource && !(mManagedObject is Vmomi.ClusterComputeResource))
         {
            // For a host, when it is in a cluster, alarm settings should be get from cluster.
            mManagedObject = Helper.GetHostSystemNode(mManagedObject).ManagedObject;
         }
         Helper.DestroyAlarm(mEntities, mManagedObject as Vmomi.ManagedEntity);
      }

      #endregion
      #region Resource Group Menu Click Events

      /// <summary>
      /// Opens the edit dialog for the first selected resource pool, seeded with the config and
      /// runtime parts of a summary fetched from the server. A cast failure or retrieval error is
      /// shown in a dialog captioned with the localized Common.Util.Error string.
      /// </summary>
      private void miResourceGroupSettings_Click(object sender, EventArgs e)
      {
         try
         {
            Vmomi.ResourcePool rp = (Vmomi.ResourcePool)mEntities[0];
            Vmomi.ResourcePool.Summary summary = rp.GetSummary();
            
            UiCommands.ResourcePool.EditResourcePool(rp,
                                              summary.Config,
                                              summary.Runtime);
         }
         catch (Exception exception)
         {
            Dialogs.ShowException(exception, Resource.GetString("Common.Util.Error"));
         }
      }

      #endregion
      #region VM Actions Menu Click Events
      /// <summary>
      /// Sends Ctrl+Alt+Del to the first selected VM's console. isHostedInConsole defaults to false
      /// and is read from the menu item only when that entry exists; the stored object must be a
      /// boxed Boolean for the cast to succeed.
      /// </summary>
      private void miVmAltCtrlDel_Click(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         bool isHostedInConsole = false;
         if (sender != null && menuItem.GetClickHandlerDataItem("isHostedInConsole") != null)
         {
            isHostedInConsole = (Boolean)menuItem.GetClickHandlerDataItem("isHostedInConsole");
         }
         UiCommands.VirtualMachine.SendCADToMKS((Vmomi.VirtualMachine)mEntities[0], isHostedInConsole);
      }

      /// <summary>
      /// Uses the same flag handling as miVmAltCtrlDel_Click, but switches the first selected VM's
      /// console to full screen.
      /// </summary>
      private void miVmCtrlAltEnter_Click(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         bool isHostedInConsole = false;
         if (sender != null && menuItem.GetClickHandlerDataItem("isHostedInConsole") != null)
         {
            isHostedInConsole = (Boolean)menuItem.GetClickHandlerDataItem("isHostedInConsole");
         }
         UiCommands.VirtualMachine.SetFullScreen((Vmomi.VirtualMachine)mEntities[0], isHostedInConsole);
      }
      #endregion
      #region Network Menu Click Events

      /// <summary>
      /// Opens the standard vSwitch port group editor when the menu item carries a host
      /// (networkHostSystem) and a port group name (networkName). With no host, it opens the DV
      /// port group editor if the first entity is a distributed port group. With neither, it does
      /// nothing.
      /// </summary>
      private void mNetworkProperties_Click(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         Vmomi.HostSystem hostSystem = null;
         string networkName = null;
         if (menuItem != null)
         {
            object tmpObj = menuItem.GetClickHandlerDataItem("networkHostSystem");
            if (tmpObj != null)
            {
               hostSystem = tmpObj as Vmomi.HostSystem;
            }

            tmpObj = menuItem.GetClickHandlerDataItem("networkName");
            if (tmpObj != null)
            {
               networkName = tmpObj as string;
            }
         }

         if (hostSystem != null)
         {
            try
            {
               // Get sppropriate ConfigManager, Hardware and Network Info. then, bring up the Network Info dialog box.
               PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
               // The object spec starts at the host. The traversal spec follows
               // ConfigManager.NetworkSystem from there, so the network system is also visited and
               // its NetworkInfo comes back in the same call.
               PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
               objSpec.Obj = hostSystem;
               PropertyCollector.TraversalSpec tSpec = PropertyCollector.TraversalSpec.NewInstance();
               tSpec.Type = typeof (Vmomi.HostSystem);
               tSpec.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.NetworkSystem;
               objSpec.SelectSet.Append(tSpec);
               filterSpec.ObjectSet.Append(objSpec);
               // Three properties are requested: Hardware and ConfigManager from the host, and
               // NetworkInfo from the traversed network system. They arrive in separate
               // ObjectContent entries, one per object, which is why the loop below scans every
               // entry.
               filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[]
                                                                        {
                                                                           MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware,
                                                                           MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager,
                                                                           MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo
                                                                        });

               PropertyCollector.FilterSpecArray filterArray = new PropertyCollector.FilterSpecArray();
               filterArray.Append(filterSpec);
               // RetrieveContents is a blocking call on the host service's property collector. A
               // null result is only traced, and the handler returns with no dialog.
               PropertyCollector.ObjectContentArray objContentArray = 
                  hostSystem.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterArray); 
                  
               if (objContentArray == null)
               {
                  Log.Trace(string.Format("No object content when retrieving {0}, {1}, {2}",
                                            MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager,
                                            MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware,
                                            MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo));
                  return;
               }

               Vmomi.Host.HardwareInfo hardwareInfo = null;
               Vmomi.Host.NetworkInfo networkInfo = null;
               foreach (PropertyCollector.ObjectContent objContent in objContentArray)
               {
                  if (objContent.PropSet != null)
                  {
                     foreach (Vmomi.DynamicProperty prop in objContent.PropSet)
                     {
                        // Properties are matched by name against the paths used in the request.
                        // Entries with other names are ignored, and a later entry with the same
                        // name overwrites an earlier one.
                        if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager)
                        {
                           mCfgMngr = (Vmomi.Host.ConfigManager)prop.Val;
                        }
                        else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware)
                        {
                           hardwareInfo = (Vmomi.Host.HardwareInfo) prop.Val;
                        }
                        else if (prop.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo)
                        {
                           networkInfo = (Vmomi.Host.NetworkInfo) prop.Val;
                        }
                     }
                  }
               }

               // All three values are needed to build the form; if any is missing, the handler
               // traces and returns silently.
               if (mCfgMngr == null || hardwareInfo == null || networkInfo == null)
               {
                  Log.Trace(string.Format("Missing properties in object content: {0}, {1}, {2}",
                                            MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager,
                                            MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware,
                                            MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo));
                  return;
               }

               // The inventory node supplies AboutInfo, which is used both for the product line
               // when resolving the vnic and by the form itself, and the Name shown as the form's
               // host name.
               HostSystemNode hostSystemNode = (HostSystemNode)hostSystem.Service.Inventory.GetNode(hostSystem);
               // Start gathering Virtual Switch info expected by FormEditVSwitch
               Vmomi.Host.VirtualSwitch virtualSwitch = null;
               Vmomi.Host.PortGroup portGroup = null;
               Vmomi.Host.VirtualNic vnic = null;
               // VirtualMachine is the default type and is replaced only when a matching port
               // group is found.
               HostConfig.EthernetVSwitches.Util.PortGroupType portGroupType = HostConfig.EthernetVSwitches.Util.PortGroupType.VirtualMachine;

               // Searches the vSwitches in order for the first port group whose spec name equals
               // networkName. The inner break ends the port group loop and the outer check stops
               // at the first switch with a match, so a name present on two switches resolves to
               // the first.
               foreach (Vmomi.Host.VirtualSwitch vSwitch in networkInfo.Vswitch)
               {
                  foreach (Vmomi.Host.PortGroup pg in vSwitch.Portgroup)
                  {
                     if (pg.Spec.Name == networkName)
                     {
                        portGroup = pg;
                        virtualSwitch = vSwitch;
                        // GetPortGroupVnic returns the port group's type and may set vnic through
                        // the ref parameter; otherwise vnic stays null.
                        portGroupType =
                           HostConfig.EthernetVSwitches.Util.GetPortGroupVnic(portGroup, networkInfo, ref vnic,
                                                                   hostSystemNode.AboutInfo.ProductLineId);
                        break;
                     }
                  }
                  if (virtualSwitch != null) break;
               }

               // No matching port group is only traced, and the handler returns without a dialog.
               if (virtualSwitch == null)
               {
                  Log.Trace(string.Format("Could not find virtual switch for portGroup: {0}", networkName));
                  return;
               }

               // The tag bundles the port group's type, the switch policy, the port group, the
               // vnic and the switch, in the form FormEditVSwitch takes for a selected port list
               // item.
               HostConfig.EthernetVSwitches.PortListItemTag portGrpLiTag =
                  new HostConfig.EthernetVSwitches.PortListItemTag(portGroupType, virtualSwitch.Spec.Policy,
                                                        portGroup, vnic, virtualSwitch);
               // PCI devices are keyed by Id. Hashtable.Add throws ArgumentException on a repeated
               // Id, which the catch below shows as an error. A null device array leaves the table
               // empty.
               Hashtable pciDevices = new Hashtable();
               Vmomi.Host.PciDeviceArray pciDeviceArray = hardwareInfo.PciDevice;
               if (pciDeviceArray != null)
               {
                  foreach (Vmomi.Host.PciDevice pciDevice in pciDeviceArray)
                  {
                     pciDevices.Add(pciDevice.Id, pciDevice);
                  }
               }

               // The form is shown modally and disposed by the using block. The iSCSI status cache
               // and net capabilities are passed as null, while the network system, vMotion system
               // and virtual NIC manager come from the mCfgMngr fetched above.
               using (HostConfig.EthernetVSwitches.FormEditVSwitch formEditVSwitch =
                     new HostConfig.EthernetVSwitches.FormEditVSwitch(hostSystem, mCfgMngr.NetworkSystem,
                                                           mCfgMngr.VmotionSystem,
                                                           mCfgMngr.VirtualNicManager,
                                                           (HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache)null,
                                                           portGrpLiTag,
                                                           networkInfo,
                                                           (Vmomi.Host.NetCapabilities)null,
                                                           hostSystemNode.AboutInfo, pciDevices))
               {
                  formEditVSwitch.HostName = hostSystemNode.Name;
                  formEditVSwitch.ShowDialog();
               }
            }
            catch (Exception ex)
            {
               Dialogs.ShowException(ex);
            }
         }
         else if (mEntities.Count > 0 && mEntities[0] is Vmomi.Dvs.DistributedVirtualPortgroup)
         {
            // This branch is reached only when no host came with the menu item; the count check
            // guards the index on an empty selection.
            UiCommands.DVPortGroup.EditDVPortGroup(mEntities[0] as Vmomi.Dvs.DistributedVirtualPortgroup);
         }

      }

      #endregion
      #region VMotion
      private void miCompleteVmotion_Click(object sender, EventArgs e)
      {
         // Hands the whole selection to the migration facade to complete vMotion.
         MigrationFacade.DoCompleteVmotion(mEntities);
      }
      #endregion
      #region VM Tools Menu Click Events

      /// <summary>
      /// This handler and miUpgradeTools_Click make the same InstallTools call with the whole
      /// selection.
      /// </summary>
      private void miInstallUpgradeTools_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.InstallTools(mEntities);
      }

      private void miUpgradeTools_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.InstallTools(mEntities);
      }

      #endregion
      #region Standby Menu click events
      private void miPowerOnHost_Click(object sender, EventArgs e)
      {
         // Brings every selected host out of standby mode.
         UiCommands.HostSystem.ExitStandbyModeMulti(mEntities);
      }
      private void miEnterStandbyMode_Click(object sender, EventArgs e)
      {
         // Puts every selected host into offline mode using the Standby type.
         UiCommands.HostSystem.EnterOfflineModeMulti(UiCommands.HostSystem.OfflineType.Standby, mEntities);
      }
      #endregion
      // Edit note calls UiCommands.VirtualMachine.EditAnnotation here.
      private void miVMEditNotes_Click(object sender, EventArgs e)
      {
         // There is only one VM here.
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         // The as cast yields null when the notes entry is missing or not a string, and that value
         // is handed to the dialog as its starting text.
         string notes = menuItem.GetClickHandlerDataItem("notes") as string;
         using (EditNotesDlg editNotesDlg = new EditNotesDlg(notes))
         {
            // The text is saved only on OK. It is then applied to each entity in mEntities, and
            // each must be a VirtualMachine for the foreach cast to succeed.
            if (editNotesDlg.ShowDialog() == DialogResult.OK)
            {
               foreach (Vmomi.VirtualMachine vm in mEntities)
               {
                  UiCommands.VirtualMachine.EditAnnotation(vm, editNotesDlg.NotesText);
               }
            }
         }
      }

      #region Virtual Apps
      private void miVAppNewVM_Click(object sender, EventArgs e)
      {
         // The vApp handlers below take the first entity as a VirtualApp; the assertions state
         // that expectation, and the explicit cast then requires it.
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualMachine.NewVM(va);
      }

      private void miVAppNewResourcePool_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         // Pass parent vApp as argument
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         // Null config and runtime are passed here, whereas miResourceGroupSettings_Click passes
         // values from the pool's summary.
         UiCommands.ResourcePool.EditResourcePool(va, null, null);
      }

      private void miVAppNewVApp_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];

         // Pass parent vApp as argument
         UiCommands.VirtualApp.CreateVApp(va, null, va.Service);
      }

      private void miVAppPowerOn_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.PowerOn(va);
      }

      private void miVAppPowerOff_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.PowerOff(va);
      }

      private void miVAppSuspend_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.Suspend(va);
      }

      private void miVAppShutdown_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.Shutdown(va);
      }

      private void miVAppClone_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.CloneVApp(va, va.Service);
      }

      private void miVAppReportPerformance_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         // The performance report goes through Helper rather than a UiCommands entry.
         Helper.DoReportPerformance(va);
      }

      private void miVAppEditSettings_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.EditSettings(va);
      }

      private void miVAppRemoveFromInventory_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         UiCommands.VirtualApp.RemoveFromInventory(va);
      }

      private void miVAppDeleteFromDisk_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(mEntities[0] != null);
         VpxDebug.Assert(mEntities[0] is Vmomi.VirtualApp);
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)mEntities[0];
         // Delete from disk destroys the entity through Helper, whereas Remove from Inventory
         // above goes through UiCommands.VirtualApp.
         Helper.DestroyManagedEntity(va);
      }

      #endregion Virtual Apps

      #region Datectenrer rescan datastore Menu click events
      private void miDatacenterRescanDatastores_Click(object sender, EventArgs e)
      {
          // Each rescan handler builds a fresh RescanDatastores bound to VimContext. The as cast
          // passes null when the first entity is of another type.
          RescanDatastores rescanDatastores = new RescanDatastores(VimContext);
          rescanDatastores.RescanHostsForDatastores(mEntities[0] as Vmomi.Datacenter);
      }
      #endregion
      #region Cluster rescan datastore Menu click events
      private void miClusterRescanDatastores_Click(object sender, EventArgs e)
      {
          RescanDatastores rescanDatastores = new RescanDatastores(VimContext);
          // This is the same rescan as the datacenter handler, with a cluster as the scope.
          rescanDatastores.RescanHostsForDatastores(mEntities[0] as Vmomi.ClusterComputeResource);
      }
      #endregion
      #region Folder rescan datastore Menu click events
      private void miFolderRescanDatastores_Click(object sender, EventArgs e)
      {
          RescanDatastores rescanDatastores = new RescanDatastores(VimContext);
          // This is the same rescan again, scoped to a folder.
          rescanDatastores.RescanHostsForDatastores(mEntities[0] as Vmomi.Folder);
      }
      #endregion
      #region Folder Add Datastore Menu click events
      private void miFolderAddDatastore_Click(object sender, EventArgs e)
      {
          // Both add-datastore handlers open the flow with the first entity as its folder or
          // datacenter; the explicit casts require that type.
          UiCommands.Datastore.Add((Vmomi.Folder)mEntities[0]);
      }
      #endregion
      #region Datacenter Add Datastore Menu click events
      private void miDatacenterAddDatastore_Click(object sender, EventArgs e)
      {
         UiCommands.Datastore.Add((Vmomi.Datacenter)mEntities[0]);
      }
      #endregion
      #region VM FTing handlers
      private void miVmFTOn_Click(object sender, EventArgs e)
      {
         // Each fault tolerance handler acts on the first selected entity only. The as cast yields
         // null for a non-VM entity, and that null is passed to the command.
         UiCommands.VirtualMachine.TurnFaultToleranceOn(mEntities[0] as Vmomi.VirtualMachine);
         
      }

      private void miVmFTDisable_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.DisableFaultTolerance(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmFTMigrateSecondary_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.MigrateFaultToleranceSecondaryVM(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmFTTestFailOver_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.TestFaultToleranceFailOver(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmFTOff_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.TurnFaultToleranceOff(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmFTTestRestartSecondary_Click(object sender, EventArgs e)
      {
         UiCommands.VirtualMachine.TestFaultToleranceRestartSecondary(mEntities[0] as Vmomi.VirtualMachine);
      }
      #endregion

      #region VM Storage
      private void miVmManageVirtualDiskProfiles_Click(object sender, EventArgs e)
      {
         // Reuses the VM edit command and passes true as its second argument.
         UiCommands.VirtualMachine.Edit(mEntities[0] as Vmomi.VirtualMachine,true);
      }

      private void miVmCheckVirtualDiskProfilesCompliance_Click(object sender, EventArgs e)
      {
         // Compliance is checked for the whole selection at once.
         StoragePbmUtil.CheckVirtualDiskProfilesCompliance(mEntities);
      }
      #endregion

      #region VM RecordReplay
      private void miVmReplayLast_Click(object sender, EventArgs e)
      {
          // The record/replay handlers act only on the first selected entity.
          UiCommands.VirtualMachine.StartReplay(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmStartRecording_Click(object sender, EventArgs e)
      {
          UiCommands.VirtualMachine.StartRecording(mEntities[0] as Vmomi.VirtualMachine);
      }

      private void miVmStopRR_Click(object sender, EventArgs e)
      {
          UiCommands.VirtualMachine.StopCurrentRecordReplay(mEntities[0] as Vmomi.VirtualMachine);
      }

      #endregion
      #region Datacenter DVS Handlers
      private void miDatacenterCreateDVS_Click(object sender, EventArgs e)
      {
          // Creates a distributed switch in the first selected datacenter.
          UiCommands.Datacenter.CreateDVS((Vmomi.Datacenter)mEntities[0]);
      }
      #endregion
      #region DVS Handlers
      private void miDVSRemove_Click(object sender, EventArgs e)
      {
         // Destroys every selected entity in one call, not just the first.
         Helper.DestroyManagedEntity(mEntities);
      }

      private void miDVSCreatePortGroup_Click(object sender, EventArgs e)
      {
         // The DVS handlers cast the first entity explicitly, so a non-switch entity throws.
         // miDVSMigrateVMs_Click uses as instead and passes null in that case.
         UiCommands.DistributedVirtualSwitch.CreateDVPortGroup((Vmomi.DistributedVirtualSwitch)mEntities[0]);
      }

      private void miDVSManagePortGroups_Click(object sender, EventArgs e)
      {
         UiCommands.DistributedVirtualSwitch.ManagePortGroups((Vmomi.DistributedVirtualSwitch)mEntities[0]);
      }

      private void miDVSAddHost_Click(object sender , EventArgs e)
      {
         UiCommands.DistributedVirtualSwitch.AddHost((Vmomi.DistributedVirtualSwitch)mEntities[0]);
      }

      private void miDVSManageHosts_Click(object sender , EventArgs e)
      {
         UiCommands.DistributedVirtualSwitch.ManageHosts((Vmomi.DistributedVirtualSwitch)mEntities[0]);
      }

      private void miDVSEditProperties_Click(object sender , EventArgs e)
      {
         UiCommands.DistributedVirtualSwitch.EditDVS((Vmomi.DistributedVirtualSwitch)mEntities[0]);
      }

      private void miDVSMigrateVMs_Click(object sender, EventArgs e)
      {
         UiCommands.DistributedVirtualSwitch.MigrateVMs( mEntities[0] as Vmomi.DistributedVirtualSwitch);
      }
      #endregion

      #region Datacenter menu click events
      private void miMigrateVMs_Click(object sender, EventArgs e)
      {
         // The null and count checks make this handler do nothing on an empty selection;
         // MigrateVMs gets null as its second argument.
         if (mEntities != null && mEntities.Count > 0)
         {
            UiCommands.Datacenter.MigrateVMs(mEntities[0] as Vmomi.Datacenter, null);   
         }
      }
      #endregion

      #region Find Alarm definitions popup menus
      private void EnableAlarmActions_Click(object sender, EventArgs e)
      {
         if (mEntities != null && mEntities.Count > 0)
         {
            // Enables alarm actions for all selected entities; the guard skips a null or empty
            // selection.
            UiCommands.Alarm.SetAlarmActionsEnabled(mEntities,true);
         }
      }

      private void DisableAlarmActions_Click(object sender, EventArgs e)
      {
         if (mEntities != null && mEntities.Count > 0)
         {
            // Disables alarm actions for all selected entities under the same guard.
            UiCommands.Alarm.SetAlarmActionsEnabled(mEntities, false);
         }
      }
      #endregion
      #region Folder menu click events
      private void miFolderNewDVS_Click(object sender, EventArgs e)
      {
         // Creates a distributed switch inside the first selected folder.
         UiCommands.Folder.CreateDVS((Vmomi.Folder)mEntities[0]);
      }
      #endregion

      #region iL Export vApp Templates
      private void miVAppUploadAsTemplateToIL_Click(object sender , EventArgs e)
      {
          // Uploads the first entity as a template to the image library; the cast accepts any
          // ManagedEntity.
          UiCommands.ImageLibrary.UploadTemplateToLibrary((Vmomi.ManagedEntity)mEntities[0]);
      }
      #endregion
      #region HostProfiles
      /// <summary>
      /// Checks host profile compliance for every selected entity against an empty profile array.
      /// The compliance manager comes from the service of the first entity.
      /// </summary>
      void checkComplToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
             if (mEntities.Count > 0)
             {
                 Vmomi.ManagedEntityArray schedEntities = new Vmomi.ManagedEntityArray();
                 foreach (object o in mEntities)
                 {
                     // Items that are not ManagedEntity become null entries through the as cast,
                     // so the array keeps one slot per selected item.
                     schedEntities.Append(o as Vmomi.ManagedEntity);
                 }
                 {
                     Vmomi.Profile.ProfileArray profiles = new Vmomi.Profile.ProfileArray();
                     UiCommands.HostProfiles.CheckCompliance((mEntities[0] as Vmomi.ManagedEntity).Service.ServiceInstanceContent.ComplianceManager, profiles, schedEntities);
                 }
             }
         }
         catch (Exception ex)
         {
            // Failures while building the array or calling CheckCompliance are shown in an error
            // dialog.
            Dialogs.ShowException(ex);
         }
      }
      #endregion
   }
}
