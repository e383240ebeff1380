/*
 * Caches one SPBM service connection per vCenter service and hands out its managed objects through
 * asynchronous callbacks or synchronous cache lookups. A request without view privilege is
 * answered with null. The first request for a vCenter starts a connect. Requests made while that
 * connect is pending join a multicast callback chain, and the whole chain is answered once the
 * server GUID query finishes. Each holder records that an attempt finished and listens to its
 * vCenter's events, resetting and reconnecting when the server is removed, stopped or switched.
 * All state is static and shared by every caller.
 */
using System.Collections.Generic;
using VmomiSupport;
using Sps;
using Sps.Datastore;
using Sps.Profile;
using QuabeVia;
using VmomiSupport.Services;

namespace VpxClient.StoragePBM
{
   public class StoragePbmServicesFactory
   {
      /// <summary>
      /// One holder per vCenter service. An entry is added on the first privileged request; this
      /// class only resets entries and never removes them.
      /// </summary>
      private static readonly Dictionary<VmomiSupport.Service, SpbmServiceHolder> _vcToSpbmServicesMap =
                                                                                     new Dictionary<VmomiSupport.Service,
                                                                                        SpbmServiceHolder>();
      /// <summary>
      /// Fixed managed object IDs that are looked up in the SPBM service's ManagedObjects.
      /// </summary>
      private const string SPBM_STORAGE_CAPABILITY_SERVICE_MOID = "StorageCapabilityService";
      private const string SPBM_STORAGE_PROFILE_MANAGER_MOID = "StorageProfileManager";
      private const string SPBM_VIRTUAL_DISK_TASK_TRACKER_MOID = "VirtualDiskTaskTracker";
      private const string SPBM_COMPLIANCE_MANAGER_MOID = "ComplianceManager";
      private const string SPBM_STORAGE_PROFILE_SERVER_MOID = "StorageProfileServer";

      /// <summary>
      /// Outcomes: without view privilege the callback gets null at once; with a cached service it
      /// gets that service at once; after a finished attempt with no service it gets null at once.
      /// If a connect is pending, the callback joins the chain; otherwise a new connect begins.
      /// </summary>
      private static void GetStoragePbmService(VmomiSupport.Service vcService,
                                               OnServiceCreated onStoragePbmServiceCreated)
      {
         if (!StoragePbmUtil.HasViewPrivilege(vcService))
         {
            onStoragePbmServiceCreated(null);
         }
         else
         {
            SpbmServiceHolder spbmServiceHolder;
            // The holder is stored before connecting so that later requests find it and join the
            // pending chain.
            if (!_vcToSpbmServicesMap.TryGetValue(vcService, out spbmServiceHolder))
            {
               spbmServiceHolder = new SpbmServiceHolder {VcService = vcService};
               _vcToSpbmServicesMap[vcService] = spbmServiceHolder;
            }
            if (spbmServiceHolder.SpbmService == null)
            {
               // A finished attempt that left no service, from a failed GUID query or a missing
               // GUID, keeps answering null until OnServiceEvent clears the flag.
               if (spbmServiceHolder.SpbmServiceConnectAttempted)
               {
                  onStoragePbmServiceCreated(null);
                  return;
               }
               // A non-null chain means a connect is in flight, so the delegate is combined with
               // it and answered together with the others.
               if (spbmServiceHolder.SpbmServiceCreatedCallback != null)
               {
                  spbmServiceHolder.SpbmServiceCreatedCallback += onStoragePbmServiceCreated;
               }
               else
               {
                  spbmServiceHolder.SpbmServiceCreatedCallback = onStoragePbmServiceCreated;
                  if (spbmServiceHolder.SpbmServiceConnectAttempted)
                  {
                     ReturnSpbmService(spbmServiceHolder);
                  }
                  else
                  {
                     // The helper object is not kept; the lambda it is given is what drives the
                     // rest. When it yields a null service the waiting callbacks are answered with
                     // null and the chain is cleared, so a later request starts a new connect.
                     var helper = new StoragePbmServiceHelper(vcService, "sps", "1.0",
                        spbmService =>
                        {
                           if (spbmService != null)
                           {
                              EstablishSpbmService(spbmService, spbmServiceHolder);
                           }
                           else
                           {
                              ReturnSpbmService(spbmServiceHolder);
                           }
                        });
                  }
               }
            }
            else
            {
               onStoragePbmServiceCreated(spbmServiceHolder.SpbmService);
            }
         }
      }

      /// <summary>
      /// The server GUID query confirms the connection before anything is cached. On error, the
      /// services are reset, the failure is logged and a visible view is notified. A string GUID
      /// leads to the UUID being recorded, the service being registered as a search extender with
      /// the vCenter, and the managed objects being cached. A null or non-string return caches
      /// nothing. In every case the chain is answered with SpbmService, which is null unless the
      /// GUID step succeeded.
      /// </summary>
      private static void EstablishSpbmService(VmomiSupport.Service spbmService, SpbmServiceHolder spbmServiceHolder)
      {
         Sps.StorageProfileServer profileServer =
            spbmService.ManagedObjects.GetObject<Sps.StorageProfileServer>(SPBM_STORAGE_PROFILE_SERVER_MOID);
         profileServer.QueryServerGuid(delegate(MethodInvocation method)
                                       {
                                          if (method.Error != null)
                                          {
                                             spbmServiceHolder.ResetAllServices();
                                             VpxDebug.Log.Trace(string.Format(
                                                "[SPBM] Failed to connect to SPBM service at location: {0}",
                                                spbmService.ConnectionInfo.Url));
                                             NotifyStoragePbmViewForNoConnection(spbmServiceHolder.VcService);
                                          }
                                          else
                                          {
                                             string serviceUuid = method.ReturnValue as string;
                                             if (serviceUuid != null)
                                             {
                                                ServiceManager.SetServiceUUID(spbmService, serviceUuid);
                                                ((VcService2)spbmServiceHolder.VcService).RegisterSearchExtenderService(
                                                   (ServiceInternal)spbmService);
                                                spbmServiceHolder.InitSpbmServices(spbmService);
                                                VpxDebug.Log.Trace(string.Format(
                                                   "[SPBM] Successful connection to SPBM service at location: {0} [ServiceUUID:{1}]",
                                                   spbmService.ConnectionInfo.Url, serviceUuid));
                                             }
                                          }
                                          // Setting this flag also subscribes the holder to
                                          // vCenter events, so a later server loss can trigger a
                                          // reconnect.
                                          spbmServiceHolder.SpbmServiceConnectAttempted = true;
                                          ReturnSpbmService(spbmServiceHolder);
                                       });
      }

      /// <summary>
      /// Invokes every chained callback with the current service, which may be null. The chain is
      /// then cleared so that a new request does not join one that was already answered.
      /// </summary>
      private static void ReturnSpbmService(SpbmServiceHolder spbmServiceHolder)
      {
         if (spbmServiceHolder.SpbmServiceCreatedCallback != null)
         {
            spbmServiceHolder.SpbmServiceCreatedCallback(spbmServiceHolder.SpbmService);
         }
         spbmServiceHolder.SpbmServiceCreatedCallback = null;
      }

      /// <summary>
      /// Clears the cached objects of each holder whose SPBM service is the lost one, and notifies
      /// the view for every vCenter key, matching or not. The attempted flag stays set, so later
      /// requests on a reset holder get null until a vCenter event clears it.
      /// </summary>
      public static void HandleServiceLoss(VmomiSupport.Service spbmService)
      {
         foreach (var keyToValue in _vcToSpbmServicesMap)
         {
            if (keyToValue.Value.SpbmService == spbmService)
            {
               keyToValue.Value.ResetAllServices();
            }
            NotifyStoragePbmViewForNoConnection(keyToValue.Key);
         }
      }

      /// <summary>
      /// Does nothing when no view instance exists or the view is hidden.
      /// </summary>
      private static void NotifyStoragePbmViewForNoConnection(VmomiSupport.Service vcService)
      {
         StoragePBMView view = StoragePBMView.Instance;
         if (view != null && view.Visible)
         {
            view.HandleServiceConnectionLoss(vcService);
         }
      }

      public static void ConnectToSpbmService(VmomiSupport.Service vcService)
      {
         // Null and single-host services are skipped. The empty callback passed below means the
         // call only fills the cache.
         if (vcService == null || vcService.Inventory.IsSingleHost)
         {
            return;
         }
         VpxDebug.Log.Trace(string.Format(
            "[SPBM] Attempting connection to SPBM service for vCenter serivce: {0}", vcService));

         //Get SPBM service instance. This is an asynchronous call 
         GetStoragePbmService(vcService, delegate { });
      }

      /// <summary>
      /// Async call to get StorageCapabilityService instance.
      /// onStorageCapabilityServiceCreated will be called once service is created.
      /// </summary>
      public static void GetStorageCapabilityServiceInstance(VmomiSupport.Service vcService,
         OnStoragePbmServiceCreated<StorageCapabilityService> onStorageCapabilityServiceCreated)
      {
         // When a service arrives, the holder is looked up again and its capability service is
         // passed on; if no holder is found, the callback is never invoked. A null service is
         // passed on as null.
         GetStoragePbmService(vcService, delegate(VmomiSupport.Service spbmService)
                                         {
                                            if (spbmService != null)
                                            {
                                               SpbmServiceHolder serviceHolder;
                                               _vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder);
                                               if (serviceHolder != null)
                                               {
                                                  onStorageCapabilityServiceCreated(
                                                     serviceHolder.StorageCapabilityService);
                                               }
                                            }
                                            else
                                            {
                                               onStorageCapabilityServiceCreated(null);
                                            }
                                         });
      }

      /// <summary>
      /// Returns StorageCapabilityService instance in sync call unless NULL. 
      /// Please call this method if you need an immediate response on StorageCapabilityService
      /// For async call, use method <i>GetStorageCapabilityServiceInstance(VmomiSupport.Service vcService,OnStoragePbmServiceCreated onStorageCapabilityServiceCreated)</i>
      /// </summary>
      public static StorageCapabilityService GetStorageCapabilityServiceInstance(VmomiSupport.Service vcService)
      {
         // Reads only the cache and never starts a connect. Returns null without privilege,
         // without a holder, or before a connection finishes or after it is reset.
         if (!StoragePbmUtil.HasViewPrivilege(vcService))
         {
            return null;
         }
         SpbmServiceHolder serviceHolder;
         if (_vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder)
             && serviceHolder != null)
         {
            return serviceHolder.StorageCapabilityService;
         }
         return null;
      }

      /// <summary>
      /// Async call to get StorageProfileManager instance.
      /// onStorageProfileManagerServiceCreated will be called once service is created.
      /// </summary>
      public static void GetStorageProfileManagerInstance(VmomiSupport.Service vcService,
         OnStoragePbmServiceCreated<ProfileManager> onStorageProfileManagerServiceCreated)
      {
         // Same pattern as the asynchronous capability service getter, yielding the profile
         // manager.
         GetStoragePbmService(vcService, delegate(VmomiSupport.Service spbmService)
                                         {
                                            if (spbmService != null)
                                            {
                                               SpbmServiceHolder serviceHolder;
                                               _vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder);
                                               if (serviceHolder != null)
                                               {
                                                  onStorageProfileManagerServiceCreated(
                                                     serviceHolder.StorageProfileManager);
                                               }
                                            }
                                            else
                                            {
                                               onStorageProfileManagerServiceCreated(null);
                                            }
                                         });
      }

      /// <summary>
      /// Returns StorageProfileManager instance in sync call unless NULL. 
      /// Please call this method if you need an immediate result from service.
      /// For async call, use method <i>GetStorageProfileManagerInstance(VmomiSupport.Service vcService,OnStoragePbmServiceCreated onStorageProfileManagerServiceCreated)</i>
      /// </summary>
      public static ProfileManager GetStorageProfileManagerInstance(VmomiSupport.Service vcService)
      {
         // Cache-only, like the synchronous capability service getter; it never starts a connect.
         if (!StoragePbmUtil.HasViewPrivilege(vcService))
         {
            return null;
         }
         SpbmServiceHolder serviceHolder;
         if (_vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder)
             && serviceHolder != null)
         {
            return serviceHolder.StorageProfileManager;
         }
         return null;
      }

      /// <summary>
      /// Resolves the object directly on the given SPBM service, bypassing the cache and the
      /// privilege check.
      /// </summary>
      public static ProfileManager GetStorageProfileManagerForSpbmService(VmomiSupport.Service spbmService)
      {
         if (spbmService == null)
         {
            return null;
         }
         return spbmService.ManagedObjects.GetObject<ProfileManager>(SPBM_STORAGE_PROFILE_MANAGER_MOID);
      }

      /// <summary>
      /// Async call to get ComplianceManager instance.
      /// <param name="onComplianceManagerRetrieved"> is action that will be called once ComplianceManager instance is available.</param>
      /// </summary>
      public static void GetComplianceManagerInstance(VmomiSupport.Service vcService,
         OnStoragePbmServiceCreated<ComplianceManager> onComplianceManagerRetrieved)
      {
         // Same pattern as the other asynchronous getters, yielding the compliance manager.
         GetStoragePbmService(vcService, delegate(VmomiSupport.Service spbmService)
                                         {
                                            if (spbmService != null)
                                            {
                                               SpbmServiceHolder serviceHolder;
                                               _vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder);
                                               if (serviceHolder != null)
                                               {
                                                  onComplianceManagerRetrieved(
                                                     serviceHolder.ComplianceManager);
                                               }
                                            }
                                            else
                                            {
                                               onComplianceManagerRetrieved(null);
                                            }
                                         });
      }

      public static void GetVirtualDiskTaskTrackerInstance(VmomiSupport.Service vcService,
         OnStoragePbmServiceCreated<VirtualDiskTaskTracker> onVirtualDiskTaskTrackerCreated)
      {
         // Same pattern again, yielding the virtual disk task tracker; a missing holder leaves the
         // callback uninvoked.
         GetStoragePbmService(vcService, delegate(VmomiSupport.Service spbmService)
                                         {
                                            if (spbmService != null)
                                            {
                                               SpbmServiceHolder serviceHolder;
                                               _vcToSpbmServicesMap.TryGetValue(vcService, out serviceHolder);
                                               if (serviceHolder != null)
                                               {
                                                  onVirtualDiskTaskTrackerCreated(
                                                     serviceHolder.VirtualDiskTaskTracker);
                                               }
                                            }
                                            else
                                            {
                                               onVirtualDiskTaskTrackerCreated(null);
                                            }
                                         });
      }

      /// <summary>
      /// Per-vCenter state: the SPBM service and its four managed objects, the pending callback
      /// chain, and whether a connect attempt has finished.
      /// </summary>
      private class SpbmServiceHolder
      {
         private VmomiSupport.Service mSpbmService;
         private OnServiceCreated mSpbmServiceCreatedCallback;
         private bool mSpbmServiceConnectAttempted;
         private VmomiSupport.Service mVcService;

         private Sps.Datastore.StorageCapabilityService mStorageCapabilityService;
         private Sps.Profile.ProfileManager mStorageProfileManager;
         private Sps.Profile.ComplianceManager mComplianceManager;
         private Sps.VirtualDiskTaskTracker mVirtualDiskTaskTracker;

         public VmomiSupport.Service SpbmService
         {
            get { return mSpbmService; }
         }

         public VmomiSupport.Service VcService
         {
            get { return mVcService; }
            set { mVcService = value; }
         }

         public OnServiceCreated SpbmServiceCreatedCallback
         {
            get { return mSpbmServiceCreatedCallback; }
            set { mSpbmServiceCreatedCallback = value; }
         }

         public bool SpbmServiceConnectAttempted
         {
            get { return mSpbmServiceConnectAttempted; }
            // Setting the flag to true subscribes to vCenter events; setting it to false does not
            // unsubscribe.
            set
            {
               mSpbmServiceConnectAttempted = value;
               if (value)
               {
                  SubscribeForVcConnectionChanges();
               }
            }
         }

         public StorageCapabilityService StorageCapabilityService
         {
            get { return mStorageCapabilityService; }
         }

         public ProfileManager StorageProfileManager
         {
            get { return mStorageProfileManager; }
         }

         public ComplianceManager ComplianceManager
         {
            get { return mComplianceManager; }
         }

         public VirtualDiskTaskTracker VirtualDiskTaskTracker
         {
            get { return mVirtualDiskTaskTracker; }
         }

         /// <summary>
         /// Clears only the service and the managed objects. The attempted flag, the callback chain
         /// and the vCenter reference are kept.
         /// </summary>
         public void ResetAllServices()
         {
            mSpbmService = null;
            mStorageCapabilityService = null;
            mStorageProfileManager = null;
            mComplianceManager = null;
            mVirtualDiskTaskTracker = null;
         }

         /// <summary>
         /// Mandatory methods to get sps service instances 
         /// </summary>
         public void InitSpbmServices(VmomiSupport.Service spbmService)
         {
            // A null service leaves the holder unchanged.
            if (spbmService == null)
            {
               return;
            }
            // The four managed objects are fetched by their fixed IDs, and the holder then
            // subscribes to vCenter events.
            mSpbmService = spbmService;
            mStorageCapabilityService
               = mSpbmService.ManagedObjects.GetObject<StorageCapabilityService>(SPBM_STORAGE_CAPABILITY_SERVICE_MOID);
            mStorageProfileManager
               = mSpbmService.ManagedObjects.GetObject<ProfileManager>(SPBM_STORAGE_PROFILE_MANAGER_MOID);
            mComplianceManager
               = mSpbmService.ManagedObjects.GetObject<ComplianceManager>(SPBM_COMPLIANCE_MANAGER_MOID);
            mVirtualDiskTaskTracker
               = mSpbmService.ManagedObjects.GetObject<VirtualDiskTaskTracker>(SPBM_VIRTUAL_DISK_TASK_TRACKER_MOID);
            SubscribeForVcConnectionChanges();
         }

         private void SubscribeForVcConnectionChanges()
         {
            // The vCenter reference is assigned when GetStoragePbmService creates the holder;
            // without it there is nothing to subscribe to.
            if (mVcService == null)
            {
               return;
            }
            // Subscribed on each successful init and each finished attempt, at most once, and
            // removed when one of the handled events fires.
            mVcService.EventListeners -= OnServiceEvent;
            mVcService.EventListeners += OnServiceEvent;
         }

         private void OnServiceEvent(ServiceEventArgs args)
         {
            // Other event types are ignored.
            if (args.EventType == ServiceEventType.ServerRemoved || args.EventType == ServiceEventType.Stopped ||
                args.EventType == ServiceEventType.ServerSwitched)
            {
               ResetAllServices();
               // The field is cleared directly, not through the property, so that no
               // resubscription happens before the handler is removed.
               mSpbmServiceConnectAttempted = false;
               mVcService.EventListeners -= OnServiceEvent;
               // Starts a fresh connect for the service named in the event; ConnectToSpbmService
               // ignores null and single-host services.
               ConnectToSpbmService(args.Service);
            }
         }
      }
   }
}
