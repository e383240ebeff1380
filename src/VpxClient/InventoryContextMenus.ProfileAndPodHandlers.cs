/*
 * Context-menu click handlers that act on the current inventory selection in mEntities, plus
 * mManagedObject for the switch command. They cover host profiles, distributed switch host
 * rectify, property popouts, datastore rescan and maintenance, and storage pod actions. Each
 * handler checks or casts the selection and then passes it to a shared UI command, a dialog or a
 * form. Many handlers read only mEntities[0], so they expect a non-empty selection whose first
 * item is the target. The rest loop over, or pass on, the whole selection. ClickHandlerStrings
 * holds the keys for data attached to menu items; the datastore maintenance handler uses one of
 * them to choose enter or exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient {
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2 {
      internal static string ComponentId = "InventoryContextMenus";
      private static InventoryContextMenus mInstance = null;

      /// <summary>
      /// Compare returns 0 for every pair, so a sort using this comparer treats all menu items as
      /// equal.
      /// </summary>
      private class MenuSorter : IComparer {
         public int Compare(Object x, Object y) {
            return 0;
         }
      }

      public delegate void BeforeShowingContextMenuDelegate(ContextMenuStrip menu);

      /// <summary>
      /// Asks the host profile manager which profiles are associated with the first selected entity
      /// and opens the apply editor for the first host profile among them. Errors from any step,
      /// including the lookup, go to the exception dialog instead of escaping the click event.
      /// </summary>
      private void applyToolStripMenuItem_Click(object sender, EventArgs e) {
         try {
            QuabeVia.ManagedObject managedObject = mEntities[0] as QuabeVia.ManagedObject;
            Vmomi.Profile.ProfileArray associatedProfiles =
               managedObject.Service.ServiceInstanceContent.HostProfileManager.FindAssociatedProfile(mEntities[0] as Vmomi.ManagedEntity);
            bool validApply = false;
            if (null != associatedProfiles && associatedProfiles.Count > 0) {
               foreach (Vmomi.Profile.Profile profile in associatedProfiles) {
                  if (profile is Vmomi.Profile.Host.HostProfile) {
                     VmomiSupport.HostSystemNode hostNode = managedObject.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(managedObject as Vmomi.HostSystem);
                     // Applying is refused outside maintenance mode. The early return skips the
                     // general cannot-apply message below, so the user sees only one error.
                     if (!hostNode.InMaintenanceMode) {
                        VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Apply.NotInMaintenanceMode"));
                        return;
                     }
                     validApply = true;
                     // Open apply dialogue box
                     VpxClient.HostProfile.FormApplyProfileEditor formApplyEdit =
                        new VpxClient.HostProfile.FormApplyProfileEditor(profile as Vmomi.Profile.Host.HostProfile,
                                                                         managedObject.Service.ServiceInstanceContent.HostProfileManager,
                                                                         managedObject.Service.ServiceInstanceContent.ComplianceManager,
                                                                         mEntities[0] as Vmomi.ManagedEntity,
                                                                         VpxClient.HostProfile.FormApplyProfileEditor.DialogMode.ApplyProfile, true);
                     // ShowDialog blocks until the editor closes. The break then means at most one
                     // host profile is applied, even if several are associated.
                     formApplyEdit.ShowDialog();
                     break;
                  }
               }
            }
            // validApply stays false when the lookup returns null or empty, or when no associated
            // profile is a host profile.
            if (!validApply) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostProfile.CannotApply"));
            }
         } catch (System.Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      private void miRectifyDvsOnHost_Click(object sender, EventArgs e)
      {
         // Runs only when the menu's object is a distributed switch. In that case the selected
         // entities are the hosts to rectify against it.
         if (mManagedObject is Vmomi.DistributedVirtualSwitch) {
            Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
            foreach (Vmomi.ManagedEntity obj in mEntities) {
               hosts.Append(obj as Vmomi.HostSystem);
            }
            VpxClient.Common.UiCommands.DistributedVirtualSwitch.RectifyHost(mManagedObject as Vmomi.DistributedVirtualSwitch, hosts);
         }
      }

      private void miCreateProfileFromHost_Click(object sender, EventArgs e) {
         QuabeVia.ManagedObject managedObject = mEntities[0] as QuabeVia.ManagedObject;
         // Does nothing unless the first selected entity is a host.
         if (managedObject is Vmomi.HostSystem) {
            VpxClient.Common.UiCommands.HostProfiles.CreateProfileFromHost
               (managedObject.Service.ServiceInstanceContent.HostProfileManager,
                managedObject as Vmomi.HostSystem);
         }
      }

      private void miManageProfile_Click(object sender, EventArgs e)
      {
         QuabeVia.ManagedObject managedObject = mEntities[0] as QuabeVia.ManagedObject;
         if (managedObject is Vmomi.HostSystem) {
            VpxClient.Common.UiCommands.HostProfiles.AttachOrDetachHostProfile
               (managedObject.Service.ServiceInstanceContent.HostProfileManager,
                managedObject as Vmomi.HostSystem);
         }
      }

      /// <summary>
      /// Cluster counterpart of the host attach/detach handler above: the same command, given a
      /// cluster instead of a host.
      /// </summary>
      private void miManageClusterHostProfile_Click(object sender, EventArgs e) {
         QuabeVia.ManagedObject managedObject = mEntities[0] as QuabeVia.ManagedObject;
         if (managedObject is Vmomi.ClusterComputeResource) {
            VpxClient.Common.UiCommands.HostProfiles.AttachOrDetachHostProfile
               (managedObject.Service.ServiceInstanceContent.HostProfileManager,
                managedObject as Vmomi.ClusterComputeResource);
         }
      }

      /// <summary>
      /// Opens one modeless property window per selected entity. Each window gets its own context
      /// that shares this control's manager and service. Its data set holds only that one entity.
      /// </summary>
      private void OnPopoutClick(object sender, EventArgs e) {
         foreach (Vmomi.ManagedEntity entity in mEntities) {
            FormPropView formPropView = new FormPropView();
            VimContextImpl formPropViewContext = new VimContextImpl();
            formPropViewContext.Manager = VimContext.Manager;
            formPropViewContext.Service = VimContext.Service;
            DynamicPropertySetImpl dataSet = new DynamicPropertySetImpl();
            dataSet.AddProperty(entity);
            formPropViewContext.Data = dataSet;
            formPropView.InitPopoutPropView(formPropViewContext, entity);
            formPropView.Show();
         }
      }

      /// <summary>
      /// Only the strip's direct items are visited; items nested in their drop-downs keep their own
      /// Enabled values.
      /// </summary>
      private void DisableAllMenuItems(ContextMenuStrip context) {
         foreach (ToolStripItem item in context.Items) {
            item.Enabled = false;
         }
      }

      /// <summary>
      /// Non-host entities are skipped. The rescan command is called only when at least one host
      /// remains, so a selection with no hosts does nothing.
      /// </summary>
      private void miHostRescanDatastores_Click(object sender, EventArgs e) {
         var rescanCommand = new VpxClient.Common.UICommands.RescanDatastores(VimContext);
         ICollection<Vmomi.HostSystem> hosts = new List<Vmomi.HostSystem>();
         foreach (Vmomi.ManagedEntity entity in mEntities) {
            if (entity is Vmomi.HostSystem) {
               hosts.Add((Vmomi.HostSystem)entity);
            }
         }
         if (hosts.Count > 0) {
            rescanCommand.RescanHostsForDatastores(hosts);
         }
      }

      private void miStoragePodRemove_Click(object sender, EventArgs e) {
         // Removes just the first selected entity through the shared helper, even when more are
         // selected.
         VpxClient.Common.Util.Helper.DestroyManagedEntity((Vmomi.ManagedEntity)mEntities[0]);
      }

      private void miStoragePodEditSettings_Click(object sender, EventArgs e) {
         Vmomi.StoragePod storagePod = mEntities[0] as Vmomi.StoragePod;
         VpxClient.Common.UiCommands.StoragePod.Edit(storagePod);
      }

      /// <summary>
      /// The clicked item decides the direction. If it carries data under the exit key, the whole
      /// selection leaves maintenance mode; otherwise the whole selection enters it.
      /// </summary>
      void miDatastoreMaintenanceMode_Click(object sender, EventArgs e) {
         var item = (ToolStripMenuItemEx)sender;
         if (item.GetClickHandlerDataItem(ClickHandlerStrings.DSEXITMAINTENANCE) != null) {
            VpxClient.Common.UiCommands.Datastore.ExitMaintenanceModeMulti(mEntities);
         } else {
            VpxClient.Common.UiCommands.Datastore.EnterMaintenanceModeMulti(mEntities);
         }
      }

      void miDatastoreAssignCapability_Click(object sender, EventArgs e) {
         VpxClient.StoragePBM.StoragePbmUtil.ManageDatastoreCapability(mEntities);
      }

      void mAddStorage_LinkClicked(object sender, EventArgs e) {
         // The as cast also yields null when the first entity is not a storage pod, so that case
         // returns quietly too.
         Vmomi.StoragePod storagePod = mEntities[0] as Vmomi.StoragePod;
         if (storagePod == null) {
            // storagepod gone under the menu
            return;
         }
         // The using block disposes the form once its modal dialog has closed.
         using (VpxClient.StoragePod.AddStorageForm storagePodSelection =
            new VpxClient.StoragePod.AddStorageForm(storagePod)) {
            storagePodSelection.ShowDialog();
         }
      }
   }

   /// <summary>
   /// Keys under which menu items store click data; DSEXITMAINTENANCE is the one read by the
   /// datastore maintenance handler.
   /// </summary>
   class ClickHandlerStrings {
      public const string ISHOSTEDINCONSOLE = "isHostedInConsole";
      public const string NOTES = "notes";
      public const string HOSTSYSTEM = "hostSystem";
      public const string DATASTOREHOSTSYSTEM = "dataStoreHostSystem";
      public const string ARRDISKPARTITIONS = "arrDiskPartitions";
      public const string DSINFO = "dsInfo";
      public const string NETWORKHOSTSYSTEM = "networkHostSystem";
      public const string NETWORKNAME = "networkName";
      public const string DSEXITMAINTENANCE = "dsexitmaintenance";
   }
}
