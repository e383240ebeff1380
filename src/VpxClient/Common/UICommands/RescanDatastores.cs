/*
 * Rescans host bus adapters, VMFS volumes or both on a group of hosts. The hosts come either from
 * the descendants of a datacenter, folder or cluster, or from a given collection. Both entry
 * points first show an OK/Cancel hint, then an options dialog. Hosts are split into rescannable
 * ones and skipped ones: disconnected, or lacking the storage configuration privilege. A property
 * filter on each rescannable host's storage system leads to OnStorageSystemAvailable, which starts
 * the rescans and then removes the filter. The chosen options live in instance fields read by
 * these asynchronous callbacks, so starting another rescan on the same instance overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Vmomi;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Host;

using VmomiSupport;
using VmomiSupport.Inventory;

using QuabeVia;
using QuabeVia.Utils;

using EvteTo.Vim.Ui.Framework;

using VpxClient.Common.Localization;
using VpxClient.Common.UICommands;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.HostConfig;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Common.UICommands
{
   public class RescanDatastores
   {
      /// <summary>
      /// True only when both scans were chosen. The VMFS rescan is then deferred until each host's
      /// HBA rescan completes.
      /// </summary>
      private bool mVmfsRescanPending;
      private bool mScanHBAs;
      private bool mScanVMFSs;
      /// <summary>
      /// Holds the entity on the entity path and null on the host path. It decides which Init
      /// overload the problems dialog receives.
      /// </summary>
      private ManagedEntity mEntity;
      private VimContext mVimContext;

      #region Public types

      /// <summary>
      /// Pairs a host that was not rescanned with the reason. These pairs are collected for the
      /// problems dialog.
      /// </summary>
      public struct SkippedHostInfo
      {
         public HostSystem host;
         public RescanFailureReason reason;
         public SkippedHostInfo(HostSystem hostSystem, RescanFailureReason fReason)
         {
            host = hostSystem;
            reason = fReason;
         }
      }

      public enum RescanFailureReason
      {
         NoPermission,
         HostDisconnected
      }

      #endregion

      #region Public API
      /// <summary>
      /// The context's Service is used both to wait for the topology and to create the update
      /// filter.
      /// </summary>
      public RescanDatastores(VimContext vimContext)
      {
         mVimContext = vimContext;
      }

      public void RescanHostsForDatastores(ManagedEntity entity)
      {
         // Debug-only check. GetStringForType returns an empty string for any other type, and the
         // hint is then shown unformatted.
         VpxDebug.Assert(entity is Folder ||
                         entity is Datacenter ||
                         entity is ClusterComputeResource,
                         "Rescan for datasores can be performed only on a Datacenter, Host Folder or Cluser");
         // Cancelling here returns before mEntity is changed.
         if (ShowRescanWarning(entity) == DialogResult.Cancel)
            return;

         mEntity = entity;

         // Hosts are enumerated inside the callback, after the inventory topology has been built.
         Utils.WaitForTopologyConstruction(mVimContext.Service,
                                          delegate()
                                          {
                                             ICollection<HostSystem> hosts = Utils.AllDescendentsOfType<HostSystem>(entity);
                                             DoRescanHostsForDatastores(hosts);
                                          });
      }

      public void RescanHostsForDatastores(ICollection<HostSystem> hosts)
      {
         if (ShowRescanWarning(hosts) == DialogResult.Cancel)
            return;

         // Clearing mEntity makes the problems dialog list the given hosts instead of an entity.
         mEntity = null;
         DoRescanHostsForDatastores(hosts);
      }
      #endregion

      #region Private stuff
      /// <summary>
      /// Displays the scanning options dialog, if user chooses the options, determines which
      /// hosts in the list of hosts need to be rescanned, creates the update filter for
      /// hosts storage system changes and initiates the rescanning.
      /// </summary>
      /// <param name="hosts">List of hosts.</param>
      private void DoRescanHostsForDatastores(ICollection<HostSystem> hosts)
      {
         List<SkippedHostInfo> skippedHosts = new List<SkippedHostInfo>();
         Set<HostSystem> rescannableHosts = new Set<HostSystem>();

         using (FormRescanStorage formRescanStorage = new FormRescanStorage())
         {
            // Nothing happens if the dialog is not OK or both options are unchecked. The scan
            // fields then keep their previous values.
            if (formRescanStorage.ShowDialog() == DialogResult.OK &&
                (formRescanStorage.ScanHBAs || formRescanStorage.ScanVMFSs))
            {
               mScanHBAs = formRescanStorage.ScanHBAs;
               mScanVMFSs = formRescanStorage.ScanVMFSs;
               // Example cases. HBA plus VMFS gives true: DoRescan starts only RescanAllHba, and
               // OnRescanComplete then starts RescanVmfs. VMFS only gives false, so RescanVmfs
               // starts at once. HBA only means no VMFS scan at all.
               mVmfsRescanPending = mScanHBAs && mScanVMFSs;

               foreach (HostSystem h in hosts)
               {
                  // Connection is checked before privilege, so a disconnected host without the
                  // privilege is reported as disconnected. The Set drops duplicate rescannable
                  // hosts; the skipped list keeps duplicates.
                  if (!VpxClient.Common.Util.Helper.IsHostConnected(h))
                     skippedHosts.Add(new SkippedHostInfo(h, RescanFailureReason.HostDisconnected));
                  else if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(h, PrivilegeIds.Host.Config.Storage))
                     skippedHosts.Add(new SkippedHostInfo(h, RescanFailureReason.NoPermission));
                  else
                     rescannableHosts.Add(h);
               }

               // No filter is created, and so no rescan happens, when no host qualifies.
               if (rescannableHosts.Count > 0)
                  CreateStorageSystemFilter(rescannableHosts);

               // The problems dialog appears after the filter is created, even when some hosts are
               // being rescanned.
               if (skippedHosts.Count > 0)
               {
                  using (FormHostsRescanProblems dlg = new FormHostsRescanProblems(mVimContext))
                  {
                     if (mEntity == null)
                        dlg.Init(hosts, skippedHosts);
                     else
                        dlg.Init(mEntity, skippedHosts);
                     dlg.ShowDialog();
                  }
               }
            }
         }
      }
      /// <summary>
      /// Creates an update filter for changes in hosts storage system object. 
      /// </summary>
      /// <param name="hosts">Set of hosts for which the update filters should be created</param>
      private void CreateStorageSystemFilter(Set<HostSystem> hosts)
      {
         // Uses one ObjectSpec per host and a single HostSystem PropertySpec that watches only the
         // configManager.storageSystem path.
         FilterSpec filterSpec = FilterSpec.NewInstance();

         foreach (HostSystem host in hosts)
         {
            ObjectSpec objSpec = ObjectSpec.NewInstance();
            objSpec.Obj = host;
            filterSpec.ObjectSet.Append(objSpec);
         }

         PropertySpec propSpec = PropertySpec.NewInstance();
         propSpec.Type = typeof(HostSystem);

         propSpec.PathSet.Append(
         MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem);

         filterSpec.PropSet.Append(propSpec);

         mVimContext.Service.UpdatesManager.CreateFilter(filterSpec, false, OnStorageSystemAvailable);
      }
      /// <summary>
      /// OnStorageSystemAvailable is the update handler for the storge system object
      /// correspoding from the filter created in CreateStorageSystemFilter.
      /// </summary>
      /// <param name="fUpdates">List of Filter Updates. One for each host</param>
      private void OnStorageSystemAvailable(FilterUpdateArray fUpdates)
      {
         // Every change on the storageSystem path starts a rescan of that storage system.
         foreach (FilterUpdate update in fUpdates)
         {
            ObjectUpdateArray oUpdates = update.ObjectSet;
            foreach (ObjectUpdate oUpdate in oUpdates)
            {
               foreach (Change change in oUpdate.ChangeSet)
               {
                  if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem)
                  {
                     DoRescan(change.Val as StorageSystem);
                  }
               }
            }
         }
         // Removes the filters tied to this handler once the batch is processed, so later
         // storage-system changes do not trigger more rescans.
         mVimContext.Service.UpdatesManager.RemoveAssociatedFilters(OnStorageSystemAvailable);
      }

      private void DoRescan(StorageSystem storageSystem)
      {
         if (mScanHBAs)
            storageSystem.RescanAllHba(OnRescanComplete);
         if (mScanVMFSs && !mVmfsRescanPending)
            storageSystem.RescanVmfs(OnRescanComplete);
      }

      /// <summary>
      /// Completions of both RescanAllHba and RescanVmfs arrive here. Only an HBA completion with a
      /// pending VMFS scan chains RescanVmfs on the same target; a VMFS completion ends the chain.
      /// </summary>
      private void OnRescanComplete(MethodInvocation mi)
      {
         //After the HBA scan, initiate VMFS scan, only if one is pending
         if (mi.MethodName == MetaTypes.Vmomi.Host.StorageSystem.RescanAllHba &&
            mVmfsRescanPending)
         {
            StorageSystem ss = (StorageSystem)mi.Target;
            ss.RescanVmfs(OnRescanComplete);
         }
      }

      /// <summary>
      /// This method returns a server specific string for the specified type.
      /// </summary>
      private string GetStringForType(ManagedEntity entity)
      {
         // Stays empty for types other than datacenter, folder and cluster.
         string result = "";
         if (entity is Datacenter)
            result = Resource.GetString("VpxClient.RescanDatastores.Datacenter");
         else if (entity is Folder)
            result = Resource.GetString("VpxClient.RescanDatastores.Folder");
         else if (entity is ClusterComputeResource)
            result = Resource.GetString("VpxClient.RescanDatastores.Cluster");
         return result;
      }
      private DialogResult ShowRescanWarning(ManagedEntity entity)
      {
         string xpath = "VpxClient.RescanDatastoresHint";

         string typeString = GetStringForType(entity);
         string message = Resource.GetString(xpath);
         // Formats only when a type string exists. Otherwise the resource text is used as is.
         if (!string.IsNullOrEmpty(typeString))
         {
            message = string.Format(message, typeString);
         }
         string caption = Resource.GetString(xpath + ".Caption");

         // Cancel is the default button, and xpath is passed as the hint's key.
         return DialogBox.ShowHintDialog(MessageBoxIcon.Exclamation,
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxDefaultButton.Button2,
                                        message,
                                        caption,
                                        xpath,
                                        DialogResult.OK);
      }

      private DialogResult ShowRescanWarning(ICollection<HostSystem> hosts)
      {
         string xpath = "VpxClient.RescanHostsHint";
         string typeString = Resource.GetString("VpxClient.RescanDatastores.Hosts");
         string message = Resource.GetString(xpath);
         // Uses the datastore hint's caption resource for the host hint as well.
         string caption = Resource.GetString("VpxClient.RescanDatastoresHint.Caption");
         return DialogBox.ShowHintDialog(MessageBoxIcon.Exclamation,
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxDefaultButton.Button2,
                                        message,
                                        caption,
                                        xpath,
                                        DialogResult.OK);
      }
      #endregion
   }
}
