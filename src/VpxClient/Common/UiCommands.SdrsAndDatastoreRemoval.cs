#region Using directives.

#region System Namespaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
#endregion 

#region VI SDK Vmodl namespaces
#endregion

#region VI SDK Vmomi namespaces
using Vmomi.StorageDrs;
using Vmomi.Cluster;
using Vmomi.Host;
#endregion

#region VPX Namespaces
using QuabeVia.Utils;
using VmomiSupport;
using Service = VmomiSupport.Service;
using VpxClient.AllPathsDown;
using VpxClient.HostConfig.DatastoresAndVolumes;
using QuabeVia;
using VpxClient.Common.Util;
using Vmomi;
using VpxClient.StoragePBM;
using MetaTypes = VmomiSupport.MetaTypes;
#endregion 

#endregion

namespace VpxClient.Common
{
   public partial class UiCommands
   {

      //==================================================================
      // StorageDrs commands    
      //==================================================================

      /// <summary>
      /// Storage Drs UI commands.
      /// </summary>
      public partial class StorageDrs
      {
         /// <summary>
         /// Goes over a pod selection spec and returns an array of disk Ids
         /// in the spec.
         /// </summary>
         /// <param name="podSelectionSpec"></param>
         /// <returns></returns>
         private static int[] GetDiskIdList(PodSelectionSpec podSelectionSpec)
         {
            // Builds the ids in first-seen order with no duplicates; -1 stands for the virtual
            // machine creation placement and is added first when the spec names a storage pod.
            System.Collections.Generic.List<int> diskIdList = new System.Collections.Generic.List<int>();
            if (podSelectionSpec.StoragePod != null)
            {
               diskIdList.Add(-1);
            }
            if (podSelectionSpec.InitialVmConfig != null)
            {
               foreach (PodSelectionSpec.VmPodConfig vmPodConfig in podSelectionSpec.InitialVmConfig)
               {
                  foreach (PodSelectionSpec.DiskLocator locator in vmPodConfig.Disk)
                  {
                     // The same disk id can appear under several machine configs, so each id is
                     // kept only once.
                     if (!diskIdList.Contains(locator.DiskId))
                     {
                        diskIdList.Add(locator.DiskId);
                     }
                  }
               }
            }
            return diskIdList.ToArray();
         }

         /// <summary>
         /// Returns the recommendation for the virtual machine creation operation.
         /// Returns null if one is not found.
         /// </summary>
         /// <param name="recommendations"></param>
         /// <returns></returns>
         public static Recommendation GetTopRecommendationForVmx(RecommendationArray recommendations)
         {
            // The creation recommendation is the one whose placement action carries no disk list,
            // which the disk lookup matches only when the id is -1.
            return GetTopRecommendationForDisk(recommendations, -1);
         }

         /// <summary>
         /// Get top recommendation for a given disk Id. A disk Id of -1 is for Vm creation recommendation.
         /// Returns null if one is not found.
         /// </summary>
         /// <param name="recommendations"></param>
         /// <param name="diskId"></param>
         /// <returns></returns>
         public static Recommendation GetTopRecommendationForDisk(RecommendationArray recommendations, int? diskId)
         {
            // Stays null when the array is null, empty, or no placement action matches the
            // requested disk id.
            Recommendation retVal = null;
            //max rating seen at any point so far
            int maxRating = -1;

            if (recommendations == null)
            {
               return retVal;
            }

            // Keeps the matching recommendation with the strictly highest rating; on a tie the
            // first one seen wins because later equal ratings hit the break below.
            foreach (Recommendation rec in recommendations)
            {
               ActionArray actions = rec.Action;
               foreach (Vmomi.Cluster.Action act in actions)
               {
                  if (act is StoragePlacementAction)
                  {
                     StoragePlacementAction spAction = (StoragePlacementAction)act;

                     // Skips the rest of this recommendation's actions once it cannot beat the
                     // best rating so far, e.g. after a rating of 5 is kept, a later
                     // recommendation rated 5 or 3 is passed over.
                     if (maxRating >= rec.Rating)
                     {
                        break;
                     }
                     
                     // Return the recommendation for the specified disk.
                     if (spAction.RelocateSpec.Disk == null || spAction.RelocateSpec.Disk.Count == 0)
                     {
                        // The disk list will be empty when the recommendations is for the Vm creation operation.
                        // So, return the recommendation with the specified diskId of -1.
                        if (diskId == -1)
                        {
                           // Only a -1 request takes a disk-less action; a null or positive id
                           // never matches one.
                           maxRating = rec.Rating;
                           retVal = rec;
                        }
                     }
                     else
                     {
                        // Several locators in one action that match all set the same rating and
                        // recommendation, so the result is the same however many match.
                        foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in spAction.RelocateSpec.Disk)
                        {
                           // We are going to get disk Ids back even if diskId is coming in as null,
                           // so in this case we want to skip the rec if it has a disk id attached to it.
                           if (!diskId.HasValue)
                           {
                              // With a null id any disk locator other than -1 counts as a match,
                              // so the best-rated disk recommendation is returned whatever its
                              // disk.
                              if (diskLocator.DiskId == -1)
                              {
                                 continue;
                              }
                           }

                           // make sure the diskId is what we are looking for.
                           if (diskId.HasValue && diskLocator.DiskId != diskId.Value)
                           {
                              continue;
                           }

                           maxRating = rec.Rating;
                           retVal = rec;
                        }
                     }
                  }
               }
            }

            return retVal;
         }

         /// <summary>
         /// Returns the datastore that was selected as the placement target for the
         /// recommended action (relocate).
         /// Returns null if there is no recommended action.
         /// Or,
         /// If we are here for a placement recommendation on a disk, the destination
         /// would always be the datastore selected for the disk so we return that as
         /// the target datastore.
         /// If the rec is coming in for the vm creation op (as the only relocate action in
         /// the rec), the destination would be the datastore for the config. In case 
         /// of DVR, the destination will be the host storage Drs agent.
         /// </summary>
         /// <param name="recommendation"></param>
         /// <returns></returns>
         public static Vmomi.Datastore GetRecommendedDatastore(Recommendation recommendation)
         {
            // Null is returned for a null recommendation, a null action array, or when no
            // placement action has a usable destination.
            Vmomi.Datastore retVal = null;
            if (recommendation == null || recommendation.Action == null)
            {
               return retVal;
            }

            ActionArray actions = recommendation.Action;
            foreach (Vmomi.Cluster.Action act in actions)
            {
               if (act is StoragePlacementAction)
               {
                  StoragePlacementAction spAction = (StoragePlacementAction)act;
                  Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocators = spAction.RelocateSpec.Disk;
                  // A placement action with no disk locators is the creation case, and its
                  // destination is taken at once without looking at later actions.
                  if (diskLocators == null || diskLocators.Count == 0)
                  {
                     // We are here for vm creation.
                     retVal = spAction.Destination;
                     break;
                  }
                  else
                  {
                     foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in diskLocators)
                     {
                        // Locators with ids from 1000000 to 1000006 inclusive are passed over; the
                        // first id outside that range takes the destination. When every locator
                        // falls inside it, the search goes on to later actions.
                        if (diskLocator.DiskId < 1000000 ||
                            diskLocator.DiskId > 1000006)
                        {
                           retVal = spAction.Destination;
                           // This break leaves only the locator loop, so a later placement action
                           // can still replace the destination.
                           break;
                        }
                     }
                  }
               }
            }

            return retVal;
         }

         /// <summary>
         /// Cancel a bunch of recommendations identified by the keys. 
         /// </summary>
         /// <param name="recommendaionsKeys"></param>
         /// <param name="service"></param>
         public static void CancelStorageDrsRecommendations(StringArray recommendaionsKeys, Service service)
         {
         }

         /// <summary>
         /// Callback for Cancel Recommendations.
         /// </summary>
         /// <param name="mi"></param>
         private static void OnCancelStorageDrsRecommendationsCompleted(MethodInvocation mi)
         {
            if (mi.Error != null)
            {
               VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            }
         }

         /// <summary>
         /// Cancel all recommendations in a single recommendation result.
         /// </summary>
         /// <param name="recommendationResult"></param>
         /// <param name="service"></param>
         public static void CancelAllStorageDrsRecommendations(StoragePlacementResult recommendationResult, Service service)
         {
            // A null result or a null recommendation list cancels nothing, and an empty list makes
            // no cancel call.
            if (recommendationResult != null && recommendationResult.Recommendations != null)
            {
               StringArray recommendationKeys = new StringArray();
               foreach (Recommendation recommendation in recommendationResult.Recommendations)
               {
                  recommendationKeys.Append(recommendation.Key);
               }

               if (recommendationKeys.Count > 0)
               {
                  CancelStorageDrsRecommendations(recommendationKeys, service);
               }
            }
         }

         /// <summary>
         /// Cancel all recommendations in several recommendation result objects.
         /// </summary>
         /// <param name="recommendationResultByVm"></param>
         /// <param name="service"></param>
         public static void CancelAllStorageDrsRecommendations(Dictionary<Vmomi.VirtualMachine, StoragePlacementResult> recommendationResultByVm, Service service)
         {
            if (recommendationResultByVm != null)
            {
               // Each machine's result is cancelled on its own, so one machine with no
               // recommendations does not stop the others.
               foreach(StoragePlacementResult spResult in recommendationResultByVm.Values)
               {
                  UiCommands.StorageDrs.CancelAllStorageDrsRecommendations(spResult, service);
               }
            }
         }

         /// <summary>
         /// Given a context component and a list of recommendations obtained from PlaceVm, 
         /// apply them.
         /// </summary>
         /// <param name="recommendations"></param>
         /// <param name="service"></param>
         public static void ApplyStorageDrsRecommendations(RecommendationArray recommendations, Service service)
         {
            // With no task tracker spec the apply goes ahead the same way.
            ApplyStorageDrsRecommendations(recommendations, service, null);
         }

         /// <summary>
         /// Given a context component and a list of recommendations obtained from PlaceVm, 
         /// apply them.
         /// </summary>
         /// <param name="recommendations"></param>
         /// <param name="service"></param>
         /// <param name="virtualDiskTaskTrackerSpec"></param>
         public static void ApplyStorageDrsRecommendations(RecommendationArray recommendations, Service service, VirtualDiskTaskTrackerSpec virtualDiskTaskTrackerSpec)
         {
            VpxDebug.Assert(service != null);
            // A null or empty array returns before any server call is made.
            if (recommendations == null || recommendations.Count == 0)
            {
               return;
            }

            Vmomi.StorageResourceManager storageMorMob = service.ServiceInstanceContent.StorageResourceManager;
            // Only recommendations whose target is a storage pod go into the key list; others are
            // left out, so this list can end up empty even when the input is not.
            StringArray keys = new StringArray(recommendations.Count);
            foreach (Recommendation rec in recommendations)
            {
               // If the recommendation if for existing object, then only do the apply.
               if (rec.Target is Vmomi.StoragePod)
               {
                  keys.Append(rec.Key);
               }
            }

            // The apply call and the setup of its task monitor share one handler, so a failure at
            // any step shows one exception dialog and nothing more is watched.
            try
            {
               Vmomi.Task task4Mob = storageMorMob.ApplyRecommendation(keys);
               // The task is passed to the policy handling before the monitor is attached, so that
               // handling sees the task the apply started.
               StoragePbmUtil.HandleStoragePbmConfiguration(task4Mob, virtualDiskTaskTrackerSpec);
               // The monitor is told to show no error dialog of its own; errors are shown by the
               // completion callback, which keeps each error from appearing twice.
               VpxClientCommon.TaskMonitor.Watch(task4Mob, 
                                                 new VpxClientCommon.TaskMonitor.TaskCompletionHandler(OnApplySdrsRecommendationsCompleted),
                                                 VpxClientCommon.TaskMonitor.Options.Silent);
            }
            catch(Exception exc)
            {
               VpxClientCommon.Util.Dialogs.ShowException(exc);
            }
         }

         /// <summary>
         /// Callback for apply storage recommendations task. It looks for errors and shows the dialog 
         /// for errors.
         /// </summary>
         /// <param name="tm"></param>
         private static void OnApplySdrsRecommendationsCompleted(VpxClientCommon.TaskMonitor tm)
         {
            // A missing monitor or task info is ignored without a message.
            if(tm == null || tm.TaskInfo == null)
            {
               return;
            }

            TaskInfo taskInfo = tm.TaskInfo;
            if(taskInfo.Error != null)
            {
               VpxClientCommon.Util.Dialogs.ShowTaskError(taskInfo);
            }
         }
      }

      /// <summary>
      /// Datastore UI commands.
      /// </summary>
      public partial class Datastore
      {
         private static Vmomi.Folder mFolder;

         /// <summary>
         /// Gets the datastore info for the datastore.
         /// If the datastore is backed by a service inventory node we will
         /// fetch the info from the node,
         /// otherwise we will expect a remote call
         /// </summary>
         /// <param name="ds"></param>
         /// <returns></returns>
         public static Vmomi.Datastore.Info GetDatastoreInfo(Vmomi.Datastore ds)
         {
            Vmomi.Datastore.Info info = null;

            // Only a datastore held in the inventory is read from its node; any other datastore,
            // or a node with no info, falls back to a remote info call.
            if (ds != null && ds.Service.Inventory.Contains(ds))
            {
               DatastoreNode dsNode = (DatastoreNode)ds.Service.Inventory.GetNode(ds);
               if (dsNode != null)
               {
                  info = dsNode.Info;
               }
            }
            // A null datastore skips the inventory check above and then reaches this call with a
            // null reference.
            if (info == null)
            {
               info = ds.GetInfo();
            }

            return info;
         }

         /// <summary>
         /// Gets the hosts connected to the datastore.
         /// If the datastore is backed by a service inventory node we will
         /// fetch the info from the node,
         /// otherwise we will expect a remote call
         /// </summary>
         /// <param name="ds"></param>
         /// <returns></returns>
         public static Vmomi.Datastore.HostMountArray GetDatastoreHosts(Vmomi.Datastore ds)
         {
            Vmomi.Datastore.HostMountArray hosts = null;

            // Unlike the info lookup, this one does not accept a null datastore.
            if (ds.Service.Inventory.Contains(ds))
            {
               DatastoreNode dsNode = (DatastoreNode)ds.Service.Inventory.GetNode(ds);
               if (dsNode != null)
               {
                  hosts = dsNode.Hosts;
               }
            }

            if (hosts == null)
            {
               hosts = ds.GetHost();
            }

            return hosts;
         }

         /// <summary>
         /// Gets the datastore type.
         /// If the datastore is backed by a service inventory node we will
         /// fetch the info from the node,
         /// otherwise we will expect a remote call
         /// </summary>
         /// <param name="ds"></param>
         /// <returns></returns>
         public static string GetDatastoreType(Vmomi.Datastore ds)
         {
            String dsType = null;

            if (ds.Service.Inventory.Contains(ds))
            {
               DatastoreNode dsNode = (DatastoreNode)ds.Service.Inventory.GetNode(ds);
               if (dsNode != null)
               {
                  dsType = dsNode.DatastoreType;
               }
            }

            // A node with no type falls back to the type in the remote summary.
            if (dsType == null)
            {
               // The summary has type
               dsType = ds.GetSummary().Type;
            }

            return dsType;
         }

         private static bool IsForceMounted(Vmomi.Datastore datastore)
         {
            Vmomi.Datastore.Info datastoreInfo = GetDatastoreInfo(datastore);

            // Only VMFS info with force-mount details counts; NFS and other types always give
            // false.
            return datastoreInfo != null && datastoreInfo is VmfsDatastoreInfo && ((VmfsDatastoreInfo)datastoreInfo).Vmfs.ForceMountedInfo != null;

         }

         /// <summary>
         /// Unmount all the datastores in the list from the host
         /// </summary>
         /// <param name="host"></param>
         /// <param name="datastores"></param>
         public static void RemoveMulti(Vmomi.HostSystem host, System.Collections.ArrayList datastores)
         {
            try
            {
               bool doneConfirmUnmount = false;
               // Only a single NFS or force-mounted VMFS datastore gets the unmount wording; every
               // other case, including several datastores, gets the generic remove warning.
               if (datastores.Count == 1)
               {
                  // If the datastore is NFS or a force-mounted VMFS and there is no pcking going on
                  string datastoreType = GetDatastoreType((Vmomi.Datastore)datastores[0]);
                  if (datastoreType == "NFS" ||
                     IsForceMounted((Vmomi.Datastore)datastores[0]))
                  {
                     // Records that the user was already asked, so the generic warning below is
                     // not shown a second time.
                     doneConfirmUnmount = true;
                     if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                        VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.DatastoreRemove")
                        , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                     {
                        return;
                     }
                  }
               }

               // The default button is No in both warnings, so pressing Enter cancels and removes
               // nothing.
               if (doneConfirmUnmount == false && VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.RemoveDatastore"),
                  VpxClient.Common.Localization.Resource.GetString( "Common.UiCommands.DatastoreRemove")
                  , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
               {
                  return;
               }

               foreach (Vmomi.Datastore ds in datastores)
               {
                  Remove(ds, host);
               }
            }
            catch (Exception e)
            {
               VpxClientCommon.Util.Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// Unmount all the datastores in the list from all the hosts
         /// </summary>
         /// <param name="datastores"></param>
         public static void RemoveMulti(System.Collections.ArrayList datastores)
         {
            // A single datastore goes through the type-specific flow, which asks its own
            // questions; several datastores get one shared warning.
            if (datastores.Count == 1)
            {
               RemoveSingle(datastores[0] as Vmomi.Datastore);
               return;
            }
            else
            {
               if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.RemoveDatastore"),
                     VpxClient.Common.Localization.Resource.GetString( "Common.UiCommands.DatastoreRemove")
                     , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
               {
                  foreach (Vmomi.Datastore datastore in datastores)
                  {
                     Remove(datastore);
                  }
               }
            }
         }

         /// <summary>
         /// Remove a datastore from all hosts
         /// </summary>
         /// <param name="datastore"></param>
         public static void RemoveSingle(Vmomi.Datastore datastore)
         {
            Vmomi.Datastore.Info datastoreInfo = GetDatastoreInfo(datastore);
            // NAS datastores can be mounted on many hosts, so the user picks hosts unless only one
            // is attached.
            if (datastoreInfo is NasDatastoreInfo)
            {
               // This count comes from the cached node when present, otherwise from a remote call.
               int hostCount = GetDatastoreHosts(datastore).Count;
               // With a single host there is nothing to choose, so a plain confirmation is enough.
               if (hostCount == 1)
               {
                  if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                     VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.DatastoreRemove")
                     , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                  {
                     Remove(datastore);
                  }
               }
               else
               {
                  using (RemoveDatastoreWizard dialog = new RemoveDatastoreWizard(RemoveDatastoreWizard.WizardModes.RemoveDatastore, datastore))
                  {
                     if (dialog.Run(Globals.TheApp))
                     {
                        // Only the hosts picked in the wizard are handled; a cancelled wizard
                        // removes nothing.
                        System.Collections.ArrayList hosts = dialog.HostsToRemove;
                        foreach (Vmomi.HostSystem host in hosts)
                        {
                           Remove(datastore, host);
                        }
                     }
                  }
               }
            }
            // VMFS
            else if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.RemoveDatastore"),
                 VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.DatastoreRemove"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
               Remove(datastore);
            }
         }

         /// <summary>
         /// Remove the datastore from all the hosts
         /// </summary>
         /// <remarks>Will use locally cached data if the datastore is part of an inventory
         /// otherwise will do remote calls to get the hosts</remarks>
         /// <param name="datastore"></param>
         public static void Remove(Vmomi.Datastore datastore)
         {
            Vmomi.Datastore.HostMountArray datastoreHosts = null;
            Vmomi.Datastore.Info datastoreInfo = null;

            // Cached node data is used only when both the info and the host list are there; if
            // either is missing both are fetched again.
            if (datastore.Service.Inventory.Contains(datastore))
            {
               DatastoreNode dsNode = (DatastoreNode)datastore.Service.Inventory.GetNode(datastore);
               if (dsNode != null)
               {
                  datastoreHosts = dsNode.Hosts;
                  datastoreInfo = dsNode.Info;
               }
            }

            if (datastoreInfo != null && datastoreHosts != null)
            {
               Remove(datastore, datastoreInfo, datastoreHosts);
               return;
            }

            // otherwise do the calls to get all the props
            MethodInvocationReturnHandler removeHandler = delegate(MethodInvocation method)
                  {
                     if (method.Error != null)
                     {
                        VpxClientCommon.Util.Dialogs.ShowException(method.Error);
                        return;
                     }

                     Vmomi.Core.PropertyCollector.ObjectContentArray contents = (Vmomi.Core.PropertyCollector.ObjectContentArray)method.ReturnValue;

                     // walk the returned contents to find the datastore
                     foreach (Vmomi.Core.PropertyCollector.ObjectContent objectContent in contents)
                     {
                        if (objectContent.Obj is Vmomi.Datastore)
                        {
                           // got the datastore object look at the properties
                           foreach (DynamicProperty dynProp in objectContent.PropSet)
                           {
                              // A null property value leaves that field null, and the private
                              // overload then asserts and returns without removing.
                              if (dynProp.Val != null)
                              {
                                 if (dynProp.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Info_)
                                 {
                                    datastoreInfo = (Vmomi.Datastore.Info)dynProp.Val;
                                 }
                                 else if (dynProp.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Host)
                                 {
                                    datastoreHosts = (Vmomi.Datastore.HostMountArray)dynProp.Val;
                                 }
                              }
                           }
                        }
                     }

                     Remove(datastore, datastoreInfo, datastoreHosts);
                  };

               {
                  // Fetches the property for the specified datastore, constraining the search criteria
                  // to just this datastore
                  Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = PropertyCollectorOps.ToFilterSpecArray(
                     new Vmomi.Datastore[] { datastore },
                     new PropertyPath[] 
                     {
                        MetaTypes.Vmomi.Datastore.PropertyPath.Info_,
                        MetaTypes.Vmomi.Datastore.PropertyPath.Host
                     });
                  datastore.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs, removeHandler);
               }
         }

         // Removes the datastore from the hosts
         // Order of removing from hosts is based on the datastore type
         private static void Remove(Vmomi.Datastore datastore, Vmomi.Datastore.Info datastoreInfo, Vmomi.Datastore.HostMountArray hostMountArray)
         {
            // Both values must be present; a release build returns quietly when either is missing.
            VpxDebug.Assert(datastoreInfo != null && hostMountArray != null, "Datastore info or datastore hosts are missing!");
            if (datastoreInfo == null || hostMountArray == null)
            {
               return;
            }

            // Pick an applicable host. 
            if (datastoreInfo is VmfsDatastoreInfo && !IsForceMounted(datastore))
            {
               // The assert does not guard the index, so an empty host list would throw here in a
               // release build.
               VpxDebug.Assert(hostMountArray.Count > 0, "No hosts attached to this datastore!");
               Remove(datastore, hostMountArray[0].Key);
            }
            else // loop through all hosts
            {
               foreach (Vmomi.Datastore.HostMount hostMount in hostMountArray)
               {
                  Remove(datastore, hostMount.Key);
               }
            }
         }

         /// <summary>
         /// remove datastore from the specified host
         /// </summary>
         /// <param name="datastore"></param>
         /// <param name="host"></param>      
         public static void Remove(Vmomi.Datastore datastore, Vmomi.HostSystem host)
         {
            // The host config manager is fetched first; the removal starts only in this callback,
            // once the manager is there.
            PropertyInvocationReturnHandler removeHandler = delegate(PropertyInvocation method)
            {
               if (method.Error != null)
               {
                  VpxClientCommon.Util.Dialogs.ShowException(method.Error);
                  return;
               }

               ConfigManager configManager = (ConfigManager)method.ReturnValue;

               // A force-mounted volume is unmounted by its uuid through the storage system
               // instead of being removed as a datastore.
               if (IsForceMounted(datastore))
               {
                  string uuid = GetVmfsDatastoreUuid(datastore);
                  configManager.StorageSystem.UnmountForceMountedVmfsVolume(uuid, new MethodInvocationReturnHandler(AsyncError.Handler));
               }
               else
               {
                  //initiate datastore remove
                  configManager.DatastoreSystem.RemoveDatastore(datastore, new MethodInvocationReturnHandler(AsyncError.Handler));
               }
            };

            host.GetConfigManager(new PropertyInvocationReturnHandler(removeHandler));
         }

        
         /// <summary>
         /// Unmounts all the specified datastores from the specified host
         /// </summary>
         /// <param name="datastores">Collection of one or more datastores to unmount</param> 
         /// <param name="host"></param>
         public static void UnmountMulti(Vmomi.HostSystem host, System.Collections.ArrayList datastores)
         {
            // A null or empty list returns before any dialog is shown.
            if (datastores == null || datastores.Count == 0)
            {
               return;
            }
            if (datastores.Count == 1)
            {
               Vmomi.Datastore datastore = (Vmomi.Datastore)datastores[0];
               string type = GetDatastoreType(datastore);
               // Non-VMFS datastores are unmounted from the host through the remove path after a
               // warning.
               if (type == "VMFS")
               {
                  if (IsForceMounted(datastore))
                  {
                     UnmountVmfs(datastore, host);
                  }
                  else
                  {
                     // A regular VMFS unmount is confirmed in a dialog that lists the affected
                     // host.
                     QuabeVia.Utils.Set<Vmomi.HostSystem> hostsForUnmount = new QuabeVia.Utils.Set<Vmomi.HostSystem>();
                     hostsForUnmount.Add(host);
                     using (FormConfirmUnmount confirmUnmount = new FormConfirmUnmount(datastore, hostsForUnmount))
                     {
                        DialogResult result = confirmUnmount.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                           UnmountAutoMountedVMFS(datastore, host);
                        }
                     }
                  }
               }
               else if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                  VpxClient.Common.Localization.Resource.GetString( "Common.UiCommands.DatastoreRemove")
                  , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
               {
                  return;
               }
               else
               {
                  Remove(datastore, host);
                  return;
               }
            }
            else
            {
               if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                  VpxClient.Common.Localization.Resource.GetString( "Common.UiCommands.DatastoreUnmount")
                  , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
               {
                  return;
               }

               // The loop stops at the first exception, so datastores after the failing one are
               // not handled.
               try
               {
                  foreach (Vmomi.Datastore datastore in datastores)
                  {
                     string type = GetDatastoreType(datastore);

                     // unmount for VMFS is different
                     if (type == "VMFS")
                     {
                        // In the multi-select case VMFS entries are expected to be force-mounted;
                        // a regular VMFS datastore in the list is skipped in release builds.
                        bool forceMounted = IsForceMounted(datastore);
                        VpxDebug.Assert(forceMounted, "Force-mounted datastore expected!");
                        if (forceMounted)
                        {
                           UnmountVmfs(datastore, host);
                        }
                     }
                     else
                     {
                        Remove(datastore, host);
                     }
                  }
               }
               catch (Exception e)
               {
                  VpxClientCommon.Util.Dialogs.ShowException(e);
               }
            }
         }

         /// <summary>
         /// Unmounts all the specified datastores from all hosts
         /// </summary>
         /// <param name="datastores">Collection of one or more datastores</param> 
         public static void UnmountMulti(System.Collections.ArrayList datastores)
         {
            if (datastores.Count == 1)
            {
               var datastore = (Vmomi.Datastore)datastores[0]; 
               var type = GetDatastoreType(datastore);
               if (type == "VMFS")
               {
                  if (IsForceMounted(datastore))
                  {
                     UnmountSingleVmfs(datastore);
                  }
                  else
                  {
                     var hostsForUnmount = new Set<Vmomi.HostSystem>();
                     // Hosts that cannot mount VMFS, lack the unmount privilege, or already show
                     // it unmounted are left out; an unknown mount state counts as mounted.
                     var datastoreHosts = GetDatastoreHosts(datastore);
                     foreach(Vmomi.Datastore.HostMount datastoreHost in datastoreHosts)
                     {
                        if (VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable(datastoreHost.Key) &&
                            VpxClient.Common.Util.Helper.HostHasStoragePrivilege(datastoreHost.Key, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountVmfsVolume))
                        {
                           if(datastoreHost.MountInfo.Mounted ?? true)
                           {
                              hostsForUnmount.Add(datastoreHost.Key);
                           }
                        }
                     }

                     // With more than one candidate host the user picks which ones to unmount from
                     // in the wizard.
                     if (hostsForUnmount.Count > 1)
                     {
                        using (var dialog = new RemoveDatastoreWizard(RemoveDatastoreWizard.WizardModes.UnmountAutoMountedDatastore,
                           datastore, hostsForUnmount))
                        {
                           if (dialog.Run(Globals.TheApp))
                           {
                              UnmountAutoMountedVMFSMulti(datastore, dialog.HostsToRemove);
                           }
                        }
                     }
                     else
                     {
                        VpxDebug.Assert(hostsForUnmount.Count == 1, "The datastore appears to be unmounted from all hosts!");
                        // With no candidate hosts, release builds return without a prompt.
                        if(hostsForUnmount.Count != 1)
                        {
                           return;
                        }
                        using (var confirmUnmount = new FormConfirmUnmount(datastore, hostsForUnmount))
                        {
                           DialogResult result = confirmUnmount.ShowDialog();
                           if (result == DialogResult.OK)
                           {
                              // The set holds exactly one host here, so index 0 is that host.
                              var host = hostsForUnmount.ToArray()[0];
                              // The config manager is fetched here without a callback, unlike the
                              // async pattern used in the remove path.
                              host.GetConfigManager().StorageSystem.UnmountVmfsVolume( GetVmfsDatastoreUuid(datastore),
                                 new MethodInvocationReturnHandler(AsyncError.Handler));
                           }
                        }                        
                     }
                  }
               }
               else
               {
                  // remove logic handles everything it needs to
                  RemoveSingle(datastore);
                  return;
               }
            }
            else
            {
               if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                  VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.DatastoreUnmount")
                  , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
               {
                  return;
               }

               foreach (Vmomi.Datastore datastore in datastores)
               {
                  string type = GetDatastoreType(datastore);
                  if (type == "VMFS")
                  {
                     bool forceMounted = IsForceMounted(datastore);
                     VpxDebug.Assert(forceMounted, "Force-mounted datastore expected!");
                     if (forceMounted)
                     {
                        // Force-mounted VMFS is unmounted from every attached host; other types go
                        // through the all-hosts remove.
                        UnmountVmfs(datastore);
                     }
                  }
                  else
                  {
                     Remove(datastore);
                  }
               }
            }
         }

        /// <summary>
        /// Single datastore unmount operation.
        /// First checks if loaded force mounted datastore can be unmounted from all its hosts
        /// because there is only one host accessible. Provide user with unmount option
        /// if this is the case.
        /// If there are multiple hosts attached, present the user with an option to select
        /// host/hosts for unmount.
        /// </summary>
        /// <param name="datastore"></param>
        public static void UnmountSingleVmfs(Vmomi.Datastore datastore)
        {
            // With no attached hosts neither branch runs, so nothing happens.
            int hostCount = GetDatastoreHosts(datastore).Count;
            if (hostCount == 1)
            {
                if (VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.UnmountDatastore"),
                   VpxClient.Common.Localization.Resource.GetString("Common.UiCommands.DatastoreUnmount")
                   , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UnmountVmfs(datastore);
                }
            }
            else if (hostCount > 1)
            {
               using (var dialog = new RemoveDatastoreWizard(RemoveDatastoreWizard.WizardModes.UnmountForceMountedDatastore, datastore))
               {
                  if (dialog.Run(Globals.TheApp))
                  {
                     var hosts = dialog.HostsToRemove;
                     // A null host list from the wizard is treated as no selection.
                     if (hosts != null)
                     {
                        foreach (Vmomi.HostSystem host in hosts)
                        {
                           UnmountVmfs(datastore, host);
                        }
                     }
                  }
               }

            }
        }

        

         /// <summary>
         /// Unmounts the datastore from all hosts, one by one
         /// </summary>
         /// <param name="datastore"></param>
         public static void UnmountVmfs(Vmomi.Datastore datastore)
         {
            Vmomi.Datastore.HostMountArray hosts = GetDatastoreHosts(datastore);
            // Each host gets its own unmount call, so a failure on one host does not stop the
            // requests to the others.
            foreach (Vmomi.Datastore.HostMount hostMount in hosts)
            {
               UnmountVmfs(datastore, hostMount.Key);
            }
         }

         /// <summary>
         /// Unmount the datastore from a host
         /// </summary>
         /// <param name="datastore"></param>
         /// <param name="host"></param>
         public static void UnmountVmfs(Vmomi.Datastore datastore, Vmomi.HostSystem host)
         {
            try
            {
               string uuid = GetVmfsDatastoreUuid(datastore);
               // Errors from the async call go to the shared handler; only a host config fault
               // raised while making the call is shown here.
               host.GetConfigManager().StorageSystem.UnmountForceMountedVmfsVolume(uuid, method => AsyncError.Handler(method));
            }
            catch (Vmomi.Fault.HostConfigFault e)
            {
               VpxClientCommon.Util.Dialogs.ShowException(e);
            }
         }

      

         /// <summary>
         /// Unmounts VMFS datastore from provided hosts.
         /// </summary>
         /// <param name="datastore">VMFS datastore</param>
         /// <param name="hosts">List of hosts to unmount datastore from</param>
         public static void UnmountAutoMountedVMFSMulti(Vmomi.Datastore datastore, ArrayList hosts)
         {
            // Each host gets its own unmount call, in the order the list gives.
            foreach (Vmomi.HostSystem host in hosts)
            {
               UnmountAutoMountedVMFS(datastore, host);
            }
         }

      }  // class Datastore
   } // class Commands
}
