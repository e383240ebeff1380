/*
 * Gathers host data for a distributed-switch wizard, keeps it in per-host caches and hands results
 * to a mediator through callbacks. GetHosts fetches the candidate host list for the current
 * operation type. CreateAddHostFilters and CreateManageHostsFilters run property-collector
 * retrievals whose contents are parsed into per-host item infos, and
 * PostProcessAfterHostsFiltersDataRetrieved then builds the vnic maps. iSCSI status and
 * migration-dependency queries are cached per host and run asynchronously, and virtual-nic status
 * queries run one at a time. Pending invocations are stored so that repeated or stale requests can
 * be recognised. DvsWizardMediator and Service must be assigned before the query methods are used.
 */
namespace VpxClient.DVS.DVSWizard.Data {
   using System.Collections.Generic;
   using VpxClient.DVS.DVSWizard.Engine;
   using VpxClientCommon.Util;
   using QuabeVia;
   using QuabeVia.Utils;
   using Utils = QuabeVia.Utils;
   using VmomiSupport;
   using MetaTypes = VmomiSupport.MetaTypes;

   internal class HostsDataSet : IDvsWizardColleague {
      /// <summary>
      /// Caps how many virtual-nic iSCSI status queries may run at once; with a value of 1, each
      /// query starts only after the previous one's callback has run.
      /// </summary>
      private const int MAX_EXECUTING_ISCSISTATUS_QUERIES = 1;
      /// <summary>
      /// Virtual-nic status requests that have not been started yet; being a stack, the most
      /// recently requested one is started first.
      /// </summary>
      private readonly Stack<IscsiStatusAsyncResult> mVnicStatusAsyncCalls = new Stack<IscsiStatusAsyncResult>();
      private VmomiSupport.Service mService;

      /// <summary>
      /// Outstanding add-hosts retrievals. It is cleared on each CreateAddHostFilters call, so
      /// callbacks from an earlier call find nothing to remove and are ignored.
      /// </summary>
      private readonly List<MethodInvocation> mPendingMIs = null;
      /// <summary>
      /// Host infos for the current add-hosts request, made of cached entries plus newly retrieved
      /// ones, sorted by name before they are reported.
      /// </summary>
      private readonly List<HostItemInfo> mHostItems = null;
      private readonly List<HostMemberItemInfo> mManageHostItems = null;
      private Vmomi.Dvs.HostMemberArray mHostMembers = null;

      /// <summary>
      /// Cache of parsed host info by host. Entries are only ever added or replaced, so hosts
      /// retrieved once are reused by later add-hosts requests and by all iSCSI lookups.
      /// </summary>
      private readonly Dictionary<Vmomi.HostSystem, HostItemInfo> mHostInfoMap = null;
      /// <summary>
      /// Host-member infos by host from the latest manage-hosts retrieval; it is used to join the
      /// switch's member list with each host's runtime properties.
      /// </summary>
      private Dictionary<Vmomi.HostSystem, HostMemberItemInfo> mHostToHostMemberInfoMap = null;

      public HostsDataSet() {
         mPendingMIs = new List<MethodInvocation>();
         mHostItems = new List<HostItemInfo>();
         mManageHostItems = new List<HostMemberItemInfo>();
         mHostMembers = new Vmomi.Dvs.HostMemberArray();
         mHostInfoMap = new Dictionary<Vmomi.HostSystem, HostItemInfo>();
         mHostToHostMemberInfoMap = new Dictionary<Vmomi.HostSystem, HostMemberItemInfo>();
      }

      public IDvsWizardMediator DvsWizardMediator { get; set; }
      public VmomiSupport.Service Service {
         get { return mService; }
         set { mService = value; }
      }

      // mHostsMI and mHosts contain host info relevant to the selected datacenter.
      // mLastProductSpec stores a product spec that must be recognized by all hosts being added to the DVS.
      private MethodInvocation mHostsMI = null;
      /// <summary>
      /// Invocation returned by the latest CreateAddHostFilters, or null when every host was
      /// already cached; PostProcessAfterHostsFiltersDataRetrieved acts only on this invocation.
      /// </summary>
      private MethodInvocation mAddHostsDataMI = null;
      private MethodInvocation mManageHostsDataMI = null;
      private Vmomi.HostSystemArray mHosts = null;
      private Vmomi.Dvs.ProductSpec mLastProductSpec = null;
      /// <summary>
      /// Number of started virtual-nic status queries whose callbacks have not run yet; it rises
      /// after a query starts and falls in that query's callback.
      /// </summary>
      private int mNumExecutingIscsiStatusQueries = 0;

      /// <summary>
      /// Returns the pending host-list invocation, or null when the result has already been sent to
      /// the mediator during this call.
      /// </summary>
      public MethodInvocation GetHosts(Vmomi.ManagedEntity entity) {
         try {
            // A new query is needed only when there is no result and none pending. If a call is
            // still pending, mHostsMI is passed on and nothing is reported now, so the real
            // callback reports it later.
            bool hostsMINeedNewQuery = (mHosts == null && mHostsMI == null);
            switch (DvsWizardMediator.DvsWizardConfiguration.OpType) {
               case OperationType.CreateDVS: {
                  VpxDebug.Assert(entity is Vmomi.Datacenter);
                  if (entity is Vmomi.Datacenter) {
                     // A change of product spec forces a new query even when hosts are cached,
                     // because the compatible-host set depends on the spec.
                     if (hostsMINeedNewQuery || (mLastProductSpec != DvsWizardMediator.DvsWizardConfiguration.ProductSpec)) {
                        mLastProductSpec = DvsWizardMediator.DvsWizardConfiguration.ProductSpec;
                        var dc = (Vmomi.Datacenter)entity;
                        mHostsMI = Service.ServiceInstanceContent.DvSwitchManager.QueryCompatibleHostForNewDvs(dc, true,
                                                                        mLastProductSpec, HostsRetrieved);
                        // The new query's result reaches the mediator through HostsRetrieved,
                        // which matches it against mHostsMI.
                        break;
                     }
                  }
                  // Reached with a cached or pending result, or when the entity is not a
                  // datacenter. A pending result is reported by its callback; with no cached hosts
                  // this reports null hosts.
                  if (mHostsMI == null) {
                     HostsRetrieved(mHostsMI);
                  }
                  break;
               }
               case OperationType.AddHostToDVS: {
                  VpxDebug.Assert(entity is Vmomi.DistributedVirtualSwitch);
                  // Unlike the create case, a cached host list is reused here whatever the product
                  // spec is.
                  if ((entity is Vmomi.DistributedVirtualSwitch) && hostsMINeedNewQuery) {
                     Vmomi.Datacenter dc = Service.Inventory.DatacenterFor[entity];
                     mHostsMI = Service.ServiceInstanceContent.DvSwitchManager.QueryCompatibleHostForExistingDvs(
                           dc, true, entity as Vmomi.DistributedVirtualSwitch, HostsRetrieved);
                  } else if (mHostsMI == null) {
                     HostsRetrieved(mHostsMI);
                  }
                  break;
               }
               // No server query is made: the host list is just the keys of HostsToUpdate,
               // reported at once through the null-invocation path of HostsRetrieved.
               case OperationType.ManageHosts: {
                  DvsWizardConfiguration cfg = DvsWizardMediator.DvsWizardConfiguration;
                  VpxDebug.Assert((cfg.HostsToUpdate.Count > 0), "There should be at least one host to update");
                  mHostsMI = null;
                  mHosts = new Vmomi.HostSystemArray();
                  foreach (Vmomi.HostSystem host in cfg.HostsToUpdate.Keys) {
                     mHosts.Append(host);
                  }

                  // Simulate a hosts-retrieved event.
                  HostsRetrieved(null);
                  break;
               }
               default:
                  VpxDebug.Assert(false, "Unsupported wizard operation type");
                  break;
            }
         } catch (System.Exception ex) {
            // Any failure clears both the cached list and the pending call, so the mediator gets
            // null hosts and the next GetHosts starts a fresh query.
            Utils.Log.Trace(ex);
            mHosts = null;
            mHostsMI = null;
            HostsRetrieved(null);
         }

         return mHostsMI;
      }

      /// <summary>
      /// Takes a null invocation to mean "report the cached mHosts now". A real invocation is
      /// accepted only if it is still the current mHostsMI, so a callback from a query that a later
      /// one replaced is dropped.
      /// </summary>
      private void HostsRetrieved(MethodInvocation mi) {
         if (mi == null) {
            // Simulate a hosts-retrieved event.
            DvsWizardMediator.HostsRetrieved(null, mHosts);
            return;
         }
         if (mi == mHostsMI) {
            mHostsMI = null;
            if (mi.Error != null) {
               Utils.Log.Trace(mi.Error);
               // A failed query leaves mHosts null, so with mHostsMI also cleared the next
               // GetHosts queries again. A null return value is instead cached as an empty array
               // and is not queried again.
               mHosts = null;
            } else {
               mHosts = (mi.ReturnValue as Vmomi.HostSystemArray) ?? new Vmomi.HostSystemArray();
            }
            DvsWizardMediator.HostsRetrieved(mi, mHosts);
         }
      }

      /// <summary>
      /// Reuses cached infos for known hosts and sends all unknown hosts to the server in one
      /// RetrieveContents call, one filter spec per host. For example, with hosts A and B where
      /// only A is cached, mHostItems starts as [A], B is retrieved, and the mediator gets [A, B]
      /// sorted by name once the callback has run.
      /// </summary>
      public MethodInvocation CreateAddHostFilters(Vmomi.HostSystemArray hosts) {
         mPendingMIs.Clear();
         mHostItems.Clear();
         mAddHostsDataMI = null;

         if (hosts != null) {
            var psArr = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            foreach (Vmomi.HostSystem host in hosts) {
               HostItemInfo hostInfo;
               if (mHostInfoMap.TryGetValue(host, out hostInfo)) {
                  mHostItems.Add(hostInfo);
               } else {
                  psArr.Append(CreateAddHostFilterSpec(host));
               }
            }


            if (psArr.Count > 0) {
               MethodInvocation mi = Service.UpdatesManager.PropertyCollector.RetrieveContents(psArr, OnAddHostDataRetrieved);
               mPendingMIs.Add(mi);
               mAddHostsDataMI = mi;
            }
         }

         // Reports right away when nothing is pending, for example when every host was cached or
         // hosts is null; otherwise the count check inside holds the report back until
         // OnAddHostDataRetrieved.
         NotifyMediatorOnAddHostsDataRetrieved();
         return mAddHostsDataMI;
      }

      /// <summary>
      /// Always starts a fresh retrieval for a non-null switch, and its result goes to
      /// OnManageHostsDataRetrieved. When dvs is null this returns null and the mediator is not
      /// called.
      /// </summary>
      public MethodInvocation CreateManageHostsFilters(Vmomi.DistributedVirtualSwitch dvs) {
         mManageHostsDataMI = null;
         mManageHostItems.Clear();

         if (dvs != null) {
            var psArr = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            psArr.Append(CreateManageHostsFilterSpec(dvs));

            // Goes through the switch's own service rather than the Service property.
            MethodInvocation mi = dvs.Service.UpdatesManager.PropertyCollector.RetrieveContents(psArr, OnManageHostsDataRetrieved);
            mManageHostsDataMI = mi;
         }

         return mManageHostsDataMI;
      }

      /// <summary>
      /// Fills in missing portgroup names for vnics on a proxy switch by asking the mediator to
      /// resolve the distributed portgroup key against the switch uuid; vnics that already have a
      /// name or have no key are left unchanged.
      /// </summary>
      void UpdateVnicsPortgroupNames(HostItemInfo hostItem) {
         foreach (VnicInfo vnicInfo in hostItem.VnicMap.Values) {
            if (vnicInfo.Switch is Vmomi.Host.HostProxySwitch &&
                string.IsNullOrEmpty(vnicInfo.Portgroup) &&
                !string.IsNullOrEmpty(vnicInfo.DVPortgroupKey)) {
               vnicInfo.Portgroup = DvsWizardMediator.GetDVPortgroupName(vnicInfo.SwitchUuid, vnicInfo.DVPortgroupKey);
            }
         }
      }

      #region Public Access Methods
      /// <summary>
      /// Cache lookup only; returns null for a host whose data has not been retrieved, or was
      /// skipped because it was disconnected or unnamed.
      /// </summary>
      public HostItemInfo GetHostItemInfo(Vmomi.HostSystem host) {
         HostItemInfo hostInfo;
         mHostInfoMap.TryGetValue(host, out hostInfo);
         return hostInfo;
      }

      /// <summary>
      /// Picks the hosts chosen in the configuration (HostsToAdd or HostsToUpdate, depending on the
      /// operation) and keeps those with cached info. Any other operation type yields an empty
      /// list.
      /// </summary>
      public List<HostItemInfo> GetSelectedHostsInfo() {
         var ret = new List<HostItemInfo>();

         DvsWizardConfiguration config = DvsWizardMediator.DvsWizardConfiguration;
         if (config.OpType == OperationType.AddHostToDVS) {
            foreach (Vmomi.HostSystem host in config.HostsToAdd.Keys) {
               HostItemInfo hostInfo = GetHostItemInfo(host);
               if (hostInfo != null) {
                  ret.Add(hostInfo);
               }
            }
         } else if (config.OpType == OperationType.ManageHosts) {
            foreach (Vmomi.HostSystem host in config.HostsToUpdate.Keys) {
               HostItemInfo hostInfo = GetHostItemInfo(host);
               if (hostInfo != null) {
                  ret.Add(hostInfo);
               }
            }
         }

         return ret;
      }

      #region Iscsi Related Logic
      /// <summary>
      /// PnicIscsiStatusMap holds, per device, either the pending invocation or the finished
      /// status. The pending invocation is returned if there is one; a finished status gives null,
      /// and the caller reads it from the map. A query starts only for a device with no entry.
      /// </summary>
      public MethodInvocation QueryPnicIscsiStatus(HostItemInfo hostInfo, Vmomi.Host.PhysicalNic pnic) {
         MethodInvocation ret = null;
         if (hostInfo != null && pnic != null && !string.IsNullOrEmpty(pnic.Device)) {
            object queryResult;
            MethodInvocationReturnHandler handler = null;
            if (hostInfo.PnicIscsiStatusMap.TryGetValue(pnic.Device, out queryResult)) {
               if (queryResult is MethodInvocation) {
                  ret = queryResult as MethodInvocation;
               }
            } else if (hostInfo.IscsiManager != null) {
               ret = hostInfo.IscsiManager.QueryPnicStatus(pnic.Device, handler = (MethodInvocation mi) => {
                  if (mi.Error != null) {
                     Utils.Log.Trace(mi.Error);
                              // This case can occur when the NetworkSystem does not handle NICs without
                              // IP addresses correctly. Those NICs are not available for binding with vmkernel ports,
                              // so we can discard this error because we have no interest in its associated static iSCSI targets.
                              hostInfo.PnicIscsiStatusMap.Remove(pnic.Device);
                  } else {
                     VpxDebug.Assert(mi.ReturnValue is Vmomi.Host.IscsiManager.IscsiStatus,
                        "QueryPnicStatus returned incorrect type");
                     // The finished status replaces the pending invocation in the map, so later
                     // calls for this device return null rather than starting a query.
                     hostInfo.PnicIscsiStatusMap[pnic.Device] = mi.ReturnValue;
                  }
                  // The mediator is told in both the error and the success case.
                  DvsWizardMediator.QueryPnicIscsiStatusComplete(mi);
               });
               // Records the pending invocation so that repeat calls for this device return it
               // instead of issuing a second query.
               hostInfo.PnicIscsiStatusMap[pnic.Device] = ret;
            }
         }
         return ret;
      }

      /// <summary>
      /// Returns the existing result object for a device already started, whether pending or
      /// complete. Otherwise it queues a new one and returns it before it may have started; the
      /// mediator's QueryVnicIscsiStatusComplete signals its completion.
      /// </summary>
      public IscsiStatusAsyncResult QueryVnicIscsiStatus(HostItemInfo hostInfo, VnicInfo vnicInfo) {
         if (hostInfo == null || vnicInfo == null || vnicInfo.VNic == null || string.IsNullOrEmpty(vnicInfo.VNic.Device)) {
            return null;
         }
         IscsiStatusAsyncResult ret;
         if (hostInfo.IscsiDependency.VnicStatus.TryGetValue(vnicInfo.VNic.Device, out ret)) {
            return ret;
         }
         ret = new IscsiStatusAsyncResult(hostInfo, vnicInfo);
         mVnicStatusAsyncCalls.Push(ret);
         ManageIscsiStatusAsyncMethodCalls(false);
         return ret;
      }

      /// <summary>
      /// Pops and starts queued requests until the running-query cap is reached or the stack is
      /// empty. A request whose host has no iSCSI manager, or whose start throws, is completed at
      /// once with no status and reported. Only started requests are recorded in the host's
      /// VnicStatus map.
      /// </summary>
      void ManageIscsiStatusAsyncMethodCalls(bool deleteExcessiveItems) {
         while (mNumExecutingIscsiStatusQueries < MAX_EXECUTING_ISCSISTATUS_QUERIES && mVnicStatusAsyncCalls.Count > 0) {
            IscsiStatusAsyncResult iscsiStatusAsyncResult = mVnicStatusAsyncCalls.Pop();
            if (iscsiStatusAsyncResult.HostInfo.IscsiManager != null) {
               try {
                  MethodInvocation mi;
                  MethodInvocationReturnHandler handler = null;
                  mi = iscsiStatusAsyncResult.HostInfo.IscsiManager.QueryVnicStatus(iscsiStatusAsyncResult.VnicInfo.VNic.Device, handler = (MethodInvocation methodInvocation) => {
                     // Frees this query's slot before anything else, so the pump call at the end
                     // can start the next request.
                     mNumExecutingIscsiStatusQueries--;
                     iscsiStatusAsyncResult.IsCompleted = true;
                     iscsiStatusAsyncResult.AsyncMI = null;
                     if (methodInvocation.Error != null) {
                        Utils.Log.Trace(methodInvocation.Error);
                     } else {
                        // On error IscsiStatus stays unset, but IsCompleted is still true, so the
                        // mediator sees a completed request without a status.
                        iscsiStatusAsyncResult.IscsiStatus = methodInvocation.ReturnValue as Vmomi.Host.IscsiManager.IscsiStatus;
                     }

                     // Catching here ensures a mediator failure cannot stop the pump call below,
                     // which would leave the remaining requests unstarted.
                     try {
                        DvsWizardMediator.QueryVnicIscsiStatusComplete(iscsiStatusAsyncResult);
                     } catch (System.Exception ex) {
                        Utils.Log.Trace(ex);
                     }

                     // Passing true drops every request still queued after the next one is
                     // started. Because dropped requests never reach VnicStatus, a later
                     // QueryVnicIscsiStatus for the same device creates and queues a new request.
                     ManageIscsiStatusAsyncMethodCalls(true);
                  });
                  mNumExecutingIscsiStatusQueries++;
                  iscsiStatusAsyncResult.AsyncMI = mi;
                  // Registering the started request lets QueryVnicIscsiStatus return this same
                  // object for later requests on this device.
                  iscsiStatusAsyncResult.HostInfo.IscsiDependency.VnicStatus[iscsiStatusAsyncResult.VnicInfo.VNic.Device] = iscsiStatusAsyncResult;
               } catch (System.Exception ex) {
                  Utils.Log.Trace(ex);
                  iscsiStatusAsyncResult.IsCompleted = true;
                  DvsWizardMediator.QueryVnicIscsiStatusComplete(iscsiStatusAsyncResult);
               }
            } else {
               iscsiStatusAsyncResult.IsCompleted = true;
               DvsWizardMediator.QueryVnicIscsiStatusComplete(iscsiStatusAsyncResult);
            }
         }

         // Clear out the queue of async requests since it may contain containing thousands of invalid requests by now,
         // wasting quite a bit of memory.
         if (deleteExcessiveItems) {
            mVnicStatusAsyncCalls.Clear();
         }
      }

      /// <summary>
      /// Merges the physical-nic changes from the host update into one array and queries
      /// dependencies for them. An unknown host gives null info, which the private overload turns
      /// into a null result.
      /// </summary>
      public MethodInvocation QueryIscsiMigrationDependencies(DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo) {
         if (hostUpdateInfo == null) {
            return null;
         }

         StringArray pnicsToUpdate = DVSWizardUtil.GetMergedPnicUpdateArray(hostUpdateInfo);
         HostItemInfo hostInfo = GetHostItemInfo(hostUpdateInfo.Host);
         return QueryIscsiMigrationDependencies(hostInfo, pnicsToUpdate);
      }

      /// <summary>
      /// Maps the given vnics to the physical nics they depend on and queries only when the host
      /// has no entry for that nic set. An existing entry, pending or complete, gives null here,
      /// whereas the private overload would return a pending invocation.
      /// </summary>
      public MethodInvocation QueryIscsiMigrationDependencies(Vmomi.HostSystem host, IList<string> vnics) {
         if (host == null) {
            return null;
         }
         MethodInvocation mi = null;
         HostItemInfo hostInfo = GetHostItemInfo(host);
         if (hostInfo != null) {
            StringArray pnicsToUpdate = DvsWizardMediator.DvsWizardConfiguration.GetDependentPnics(hostInfo, vnics);
            IscsiMigrationAsyncResult iscsiAsyncResult = hostInfo.IscsiDependency.GetMigrationDependency(pnicsToUpdate);
            if (iscsiAsyncResult == null) {
               mi = QueryIscsiMigrationDependencies(hostInfo, pnicsToUpdate);
            }
         }

         return mi;
      }

      /// <summary>
      /// Queries dependencies for the nics whose entries are missing on the host. An unknown host
      /// passes null nics, so null is returned.
      /// </summary>
      public MethodInvocation QueryMissingIscsiMigrationDependencies(Vmomi.HostSystem host) {
         if (host == null) {
            return null;
         }

         HostItemInfo hostInfo = GetHostItemInfo(host);
         StringArray missingPnics = null;
         if (hostInfo != null) {
            missingPnics = hostInfo.IscsiDependency.GetMissingPnicDependencies();
         }

         return QueryIscsiMigrationDependencies(hostInfo, missingPnics);
      }

      /// <summary>
      /// Entries are keyed by the nic set. An entry still in flight returns its pending invocation,
      /// a completed entry returns null, and a new query is started only when the host has an iSCSI
      /// manager.
      /// </summary>
      MethodInvocation QueryIscsiMigrationDependencies(HostItemInfo hostInfo, StringArray pnicsToUpdate) {
         MethodInvocation ret = null;
         if (hostInfo != null && pnicsToUpdate != null && pnicsToUpdate.Count > 0) {
            MethodInvocationReturnHandler handler = null;
            IscsiMigrationAsyncResult iscsiAsyncResult = hostInfo.IscsiDependency.GetMigrationDependency(pnicsToUpdate);
            // See if this request has already been completed.
            if (iscsiAsyncResult != null) {
               // see if there's already an operation querying the host in progress.
               if (iscsiAsyncResult.AsyncMI != null) {
                  ret = iscsiAsyncResult.AsyncMI;
               } else {
                  VpxDebug.Assert(iscsiAsyncResult.IscsiMigrationDependency != null);
               }
            } else if (hostInfo.IscsiManager != null) {
               iscsiAsyncResult = new IscsiMigrationAsyncResult(pnicsToUpdate);
               iscsiAsyncResult.AsyncMI = hostInfo.IscsiManager.QueryMigrationDependencies(pnicsToUpdate, handler = (MethodInvocation mi) => {
                  if (mi.Error != null) {
                     Utils.Log.Trace(mi.Error);
                     // Removing the entry on error lets a later call for the same nic set query
                     // again.
                     hostInfo.IscsiDependency.RemoveMigrationDependency(pnicsToUpdate);
                  } else {
                     VpxDebug.Assert(mi.ReturnValue is Vmomi.Host.IscsiManager.IscsiMigrationDependency,
                        "QueryMigrationDependencies returned incorrect type");
                     iscsiAsyncResult.AsyncMI = null;
                     iscsiAsyncResult.IscsiMigrationDependency = mi.ReturnValue as Vmomi.Host.IscsiManager.IscsiMigrationDependency;
                     hostInfo.IscsiDependency.UpdateMigrationDependency(iscsiAsyncResult);
                  }
                        DvsWizardMediator.QueryIscsiMigrationDependenciesComplete(mi, hostInfo);
               });
               ret = iscsiAsyncResult.AsyncMI;
               // Registering the entry while the query is pending lets concurrent calls for the
               // same nic set find it and reuse AsyncMI.
               hostInfo.IscsiDependency.UpdateMigrationDependency(iscsiAsyncResult); // update with AsyncMI
            }
         }

         return ret;
      }
      #endregion
      #endregion

      /// <summary>
      /// Builds a spec rooted at the host that also follows the host's NetworkSystem and
      /// VirtualNicManager references. The result therefore holds contents for the host and for
      /// both managers, and each property path in the set applies to objects of its own type.
      /// </summary>
      Vmomi.Core.PropertyCollector.FilterSpec CreateAddHostFilterSpec(Vmomi.HostSystem host) {
         var ps = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         var os = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

         os.Obj = host;
         Vmomi.Core.PropertyCollector.TraversalSpec passthrough0 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         passthrough0.Type = typeof(Vmomi.HostSystem);
         passthrough0.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.NetworkSystem;
         os.SelectSet.Append(passthrough0);
         Vmomi.Core.PropertyCollector.TraversalSpec passthrough1 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         passthrough1.Type = typeof(Vmomi.HostSystem);
         passthrough1.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.VirtualNicManager;
         os.SelectSet.Append(passthrough1);
         ps.ObjectSet.Append(os);

         // Get the names for each host so that we could display them when we have the results.
         ps.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
            MetaTypes.Vmomi.HostSystem.PropertyPath.Name,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.ConnectionState,
            MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.NetworkSystem,
                  MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.VirtualNicManager,
                  MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.IscsiManager,
                  MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice,
                  MetaTypes.Vmomi.HostSystem.PropertyPath.EffectiveRole,
                  MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities,
            MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo,
            MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info
         });
         return ps;
      }

      /// <summary>
      /// Builds a spec rooted at the switch that follows its member hosts. It returns the switch's
      /// member configuration together with each host's name and runtime state.
      /// </summary>
      Vmomi.Core.PropertyCollector.FilterSpec CreateManageHostsFilterSpec(Vmomi.DistributedVirtualSwitch dvs) {
         var ps = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         var os = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         os.Obj = dvs;

         Vmomi.Core.PropertyCollector.TraversalSpec passthrough0 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         passthrough0.Type = typeof(Vmomi.DistributedVirtualSwitch);
         passthrough0.Path = MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.HostMember;
         os.SelectSet.Append(passthrough0);

         ps.ObjectSet.Append(os);

         ps.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
            MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Name,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.ConnectionState,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.InMaintenanceMode,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.PowerState
         });

         return ps;
      }

      /// <summary>
      /// Handles the add-hosts retrieval. A failed retrieval adds no hosts, but the mediator is
      /// still notified so that it is not left waiting.
      /// </summary>
      private void OnAddHostDataRetrieved(MethodInvocation mi) {
         if (!mPendingMIs.Remove(mi)) {
            // We must have already notified the mediator
            return;
         }
         if (mi.Error != null) {
            Utils.Log.Trace(mi.Error);
         } else {
            ProcessAddHostObjectContents(mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray);
         }

         NotifyMediatorOnAddHostsDataRetrieved();
      }

      /// <summary>
      /// After parsing, joins the switch's member list with the parsed host infos by host and
      /// copies each member's status. A member is listed only if its host appeared with a non-empty
      /// name. On error, any members and infos from an earlier retrieval are used.
      /// </summary>
      private void OnManageHostsDataRetrieved(MethodInvocation mi) {
         if (mi.Error != null) {
            Utils.Log.Trace(mi.Error);
         } else {
            ProcessManageHostsObjectContents(mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray);
         }

         if (mHostMembers != null) {
            foreach (Vmomi.Dvs.HostMember member in mHostMembers) {
               Vmomi.HostSystem host = member.Config.Host;
               // Update the HostMemberItemInfo with status gotten from the dvs object
               HostMemberItemInfo hostMemberItemInfo;
               if (mHostToHostMemberInfoMap.TryGetValue(host, out hostMemberItemInfo)) {
                  hostMemberItemInfo.DvsConnectionStatus = member.Status;
                  mManageHostItems.Add(hostMemberItemInfo);
               }
            }
         }

         NotifyMediatorOnManageHostsDataRetrieved();
      }

      /// <summary>
      /// Sends the add-hosts list only once no retrieval is outstanding, sorted by host name.
      /// </summary>
      private void NotifyMediatorOnAddHostsDataRetrieved() {
         if (mPendingMIs.Count == 0) { // alldone
            mHostItems.Sort(CompareHosts);
            DvsWizardMediator.AddHostsDataRetrieved(mAddHostsDataMI, mHostItems);
         }
      }

      private void NotifyMediatorOnManageHostsDataRetrieved() {
         mManageHostItems.Sort(CompareHosts);
         DvsWizardMediator.ManageHostsDataRetrieved(mManageHostsDataMI, mManageHostItems);
      }

      /// <summary>
      /// Orders by host name using string.Compare's culture-sensitive comparison; a null name sorts
      /// before any other.
      /// </summary>
      private static int CompareHosts(HostItemInfo left, HostItemInfo right) {
         return string.Compare(left.HostName, right.HostName);
      }

      private static int CompareHosts(HostMemberItemInfo left, HostMemberItemInfo right) {
         return string.Compare(left.HostName, right.HostName);
      }

      /// <summary>
      /// Switch contents yield the member array, and host contents each yield a new member info
      /// from their runtime properties. Only hosts with a non-empty name enter the map, and a later
      /// entry for the same host replaces an earlier one.
      /// </summary>
      private void ProcessManageHostsObjectContents(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr) {
         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            HostMemberItemInfo hostInfo = null;
            if (oc.Obj is Vmomi.HostSystem) {
               hostInfo = new HostMemberItemInfo();
               hostInfo.Host = (Vmomi.HostSystem) oc.Obj;
            }
            foreach (Vmomi.DynamicProperty prop in oc.PropSet) {
               if (prop.Val != null) {
                  if (prop.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host) {
                     mHostMembers = prop.Val as Vmomi.Dvs.HostMemberArray;
                  } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.ConnectionState) {
                     hostInfo.RuntimeInfo.ConnectionState = (Vmomi.HostSystem.ConnectionState) prop.Val;
                  } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.PowerState) {
                     hostInfo.RuntimeInfo.PowerState = (Vmomi.HostSystem.PowerState) prop.Val;
                  } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.InMaintenanceMode) {
                     hostInfo.RuntimeInfo.InMaintenanceMode = (bool) prop.Val;
                  } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Name) {
                     hostInfo.HostName = Helper.UnescapeSpecialCharacters((string) prop.Val);
                  }
               }
            }

            if (hostInfo != null && !string.IsNullOrEmpty(hostInfo.HostName)) {
               mHostToHostMemberInfoMap[hostInfo.Host] = hostInfo;
            }
         }
      }

      private void ProcessAddHostObjectContents(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr) {
         if (this.Service == null) {
            // This is the case when user cancels the operation in manage hosts dialog
            return;
         }
         // These maps tie each manager object back to the host info that referenced it, so the
         // second pass can attach manager properties whatever order the contents arrive in.
         var networkSystemMap = new Dictionary<Vmomi.Host.NetworkSystem, HostItemInfo>();
         var vnicManagerMap = new Dictionary<Vmomi.Host.VirtualNicManager, HostItemInfo>();
         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            HostItemInfo hostInfo = null;
            if (oc.Obj is Vmomi.HostSystem) {
               hostInfo = new HostItemInfo();
               hostInfo.Host = (Vmomi.HostSystem) oc.Obj;
               bool isHostDisconnected = false;
               foreach (Vmomi.DynamicProperty prop in oc.PropSet) {
                  if (prop.Val != null) {
                     if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.ConnectionState) {
                        var connectionState = (Vmomi.HostSystem.ConnectionState) prop.Val;
                        if (connectionState != Vmomi.HostSystem.ConnectionState.connected) {
                           // connectionState is either Disconnected, or NotResponding; Host can't be added in such case
                           isHostDisconnected = true;
                           // Leaving the property loop early skips the rest of this host's
                           // properties, and the host is neither listed nor cached, so a later
                           // request retrieves it again.
                           break;
                        }
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Name) {
                        hostInfo.HostName = Helper.UnescapeSpecialCharacters((string) prop.Val);
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.NetworkSystem) {
                        hostInfo.NetworkSystem = (Vmomi.Host.NetworkSystem) prop.Val;
                        networkSystemMap[hostInfo.NetworkSystem] = hostInfo;
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.VirtualNicManager) {
                        vnicManagerMap[(Vmomi.Host.VirtualNicManager) prop.Val] = hostInfo;
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.IscsiManager) {
                        hostInfo.IscsiManager = prop.Val as Vmomi.Host.IscsiManager;
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice) {
                                    var pciDevices = (Vmomi.Host.PciDeviceArray) prop.Val;
                        // Keyed by PCI device id so a host's devices can be looked up directly.
                        var pciDeviceMap = new Dictionary<string, Vmomi.Host.PciDevice>();
                        foreach (Vmomi.Host.PciDevice pciDevice in pciDevices) {
                           pciDeviceMap.Add(pciDevice.Id, pciDevice);
                        }
                        hostInfo.PciDeviceMap = pciDeviceMap;
                     } else if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.EffectiveRole) {
                        hostInfo.EffectiveRole = (IntArray) prop.Val;
                     }
                  }
               }

               // Only connected hosts with a name are listed and cached; cached ones are reused by
               // CreateAddHostFilters and GetHostItemInfo.
               if (!isHostDisconnected && !string.IsNullOrEmpty(hostInfo.HostName)) {
                  mHostItems.Add(hostInfo);
                  mHostInfoMap[hostInfo.Host] = hostInfo;
               }
            }
         }

         // Read the capabilities of the hosts
               foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            // Second pass: manager contents add network info, capabilities and vnic-manager info
            // to the host info found through the maps from the first pass. Managers of skipped
            // hosts that were never mapped are ignored.
            if (oc.Obj is Vmomi.Host.NetworkSystem || oc.Obj is Vmomi.Host.VirtualNicManager) {
               foreach (Vmomi.DynamicProperty prop in oc.PropSet) {
                  if (prop.Val != null) {
                     HostItemInfo hostInfo;
                     if (prop.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo
                        && networkSystemMap.TryGetValue((Vmomi.Host.NetworkSystem) oc.Obj, out hostInfo)) {
                        hostInfo.NetworkInfo = (Vmomi.Host.NetworkInfo) prop.Val;
                     } else if (prop.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities
                                && networkSystemMap.TryGetValue((Vmomi.Host.NetworkSystem) oc.Obj, out hostInfo)) {
                        hostInfo.NetCapabilities = (Vmomi.Host.NetCapabilities) prop.Val;
                     } else if (prop.Name == MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info
                                && vnicManagerMap.TryGetValue((Vmomi.Host.VirtualNicManager) oc.Obj, out hostInfo)) {
                        hostInfo.VnicManagerInfo = (Vmomi.Host.VirtualNicManagerInfo) prop.Val;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Acts only for the invocation that CreateAddHostFilters returned last, so stale or null
      /// invocations are ignored. It rebuilds vnic maps and portgroup names for every cached host,
      /// not only those in the current request.
      /// </summary>
      public void PostProcessAfterHostsFiltersDataRetrieved(MethodInvocation mi) {
         if (mi == null || mi != mAddHostsDataMI) {
            return;
         }
         foreach (HostItemInfo hostInfo in mHostInfoMap.Values) {
            hostInfo.CreateVnicMap();
            UpdateVnicsPortgroupNames(hostInfo);
         }
      }
   }
}
