using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;


namespace VpxClient.AllPathsDown
{
   /// <summary>
   /// This checker checks various aspects of a datastore before and during unmounting
   /// the datastore.
   /// </summary>
   /// <remarks>
   /// We check the following aspects of a datastore <br />
   /// 1. Registered virtual machines<br />
   /// 2. Whether the datastore belongs to a pod and if so whether Storage DRS is
   /// enabled on the pod.<br />
   /// 3. Whether Storage I/O Resource Management (SIOC) is enabled on the datastore<br />
   /// 4. Whether any HA cluster uses this datastore as a heartbeat datastore.
   /// </remarks>
   internal class DatastoreUnmountChecker : UnmountChecker
   {
      #region Private members

      private Vmomi.Datastore mDatastore;
      /// <summary>
      /// Stays null until the datastore's Vm property arrives; CheckRegisteredVM treats null as
      /// nothing registered.
      /// </summary>
      private Vmomi.VirtualMachineArray mDatastoreVM;
      private Vmomi.StoragePod mStoragePod;

      private Set<Vmomi.HostSystem> mHosts;
      /// <summary>
      /// One array per host; filled from the host Vm property and compared against mDatastoreVM.
      /// </summary>
      private List<Vmomi.VirtualMachineArray> mHostVM;
      private Set<Vmomi.ClusterComputeResource> mClusters;

      /// <summary>
      /// One entry per cluster that has answered; the HA check completes when its count equals
      /// mClusters.Count.
      /// </summary>
      private Dictionary<Vmomi.ClusterComputeResource,
         Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray> mHeartbeatStatusMap;
      #endregion

      #region Properties

      /// <summary>
      /// Gets the task description.
      /// </summary>
      /// <value>The task description.</value>
      public override string TaskDescription
      {
         get
         {
            return Resource.GetString("AllPathsDown.DatastoreUnmountChecker.TaskDescription");
         }
      }

      /// <summary>
      /// Gets the entity description.
      /// </summary>
      /// <value>The entity description.</value>
      public override string EntityDescription
      {
         get
         {
            return Resource.GetString("AllPathsDown.DatastoreUnmountChecker.EntityDescription");
         }
      }

      /// <summary>
      /// Gets the warning.
      /// </summary>
      /// <value>The warning.</value>
      public override string Warning
      {
         get
         {
            return Resource.GetString("AllPathsDown.DatastoreUnmountChecker.Warning");
         }
      }

      #endregion

      /// <summary>
      /// Initializes a new instance of the <see cref="T:DatastoreUnmountChecker" /> class.
      /// </summary>
      /// <param name="gui">The GUI.</param>
      /// <param name="datastore">The datastore.</param>
      /// <param name="hosts">The hosts.</param>
      public DatastoreUnmountChecker(UnmountCheckerGUI gui, Vmomi.Datastore datastore, Set<Vmomi.HostSystem> hosts)
         : base(gui)
      {
         mHostVM = new List<Vmomi.VirtualMachineArray>();
         mClusters = new Set<Vmomi.ClusterComputeResource>();
         mHeartbeatStatusMap = new Dictionary<Vmomi.ClusterComputeResource, Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray>();

         VpxDebug.Assert(datastore != null, "The datastore does not exist!");
         VpxDebug.Assert(hosts.Count > 0, "The host set must not be empty!");

         // Release builds skip the assertions, so bad input leaves mDatastore and mHosts null and
         // each Run method returns early, leaving its checks pending.
         if (datastore != null && hosts.Count > 0) {
            mDatastore = datastore;
            mHosts = hosts;
         }
      }

      #region Prerequisite Checks

      /// <summary>
      /// Runs the checks.
      /// </summary>
      public override void RunChecks()
      {
         // Must start only the checks that RegisterChecks added, with the same single-host
         // condition, or the pending set never empties.
         RunRegisteredVMCheck();

         if (!Globals.Vmomi.Service.Inventory.IsSingleHost) {
            // POD and HA checks are meaningless in a single host topography
            RunPODMembershipCheck();
            RunStorageIORMCheck();
            RunHAHeartbeatCheck();
         }
      }

      /// <summary>
      /// This instance creates check objects and registers them with the GUI.
      /// </summary>
      protected override void RegisterChecks()
      {
         AddCheck(CheckID.DatastoreVMs,
            Resource.GetString("AllPathsDown.CheckID.DatastoreVMs"),
            string.Empty);
         // Must use the same condition as RunChecks; a check registered here but never run leaves
         // the dialog without a result.
         if (!Globals.Vmomi.Service.Inventory.IsSingleHost) {
            // POD and HA checks are meaningless in a single host topography
            AddCheck(CheckID.DatastorePOD,
               Resource.GetString("AllPathsDown.CheckID.DatastorePOD"),
               string.Empty);
            AddCheck(CheckID.DatastoreDRS,
               Resource.GetString("AllPathsDown.CheckID.DatastoreDRS"),
               string.Empty);
            AddCheck(CheckID.DatastoreIORM,
               Resource.GetString("AllPathsDown.CheckID.DatastoreIORM"),
               string.Empty);
            // Only the HA check has warning text, because it is the only one that can finish with
            // Warning.
            AddCheck(CheckID.DatastoreHA,
               Resource.GetString("AllPathsDown.CheckID.DatastoreHA"),
               Resource.GetString("AllPathsDown.CheckWarning.DatastoreHA"));
         }
      }

      /// <summary>
      /// This method checks whether there are registered virtual machines on the datastore.
      /// </summary>
      /// <remarks>
      /// To unmount the datastore, there should not be any virtual machines registered.
      /// Powered off or suspended virtual machines created with older VI clients may still be
      /// registered on the datastore.
      /// </remarks>
      private void RunRegisteredVMCheck()
      {

         if (mDatastore != null) {
            GetDatastoreVM();
         }
      }

      /// <summary>
      /// This method checks the datastore's cluster, and the cluster's DRS/POD status.
      /// </summary>
      /// <remarks>
      /// To unmount the datastore, the datastore should not be part of storage pod or the
      /// storage pod should not have Storage DRS enabled.
      /// </remarks>
      private void RunPODMembershipCheck()
      {
         if (mDatastore == null) {
            return;
         }
         mDatastore.GetParent(delegate(PropertyInvocation pi)
         {
            if (pi.ReturnValue is Vmomi.StoragePod) {
               mStoragePod = (Vmomi.StoragePod)pi.ReturnValue;
               // Belonging to a pod fails this check by itself, and the DRS check still runs so it
               // also gets a result.
               CheckFinished(CheckID.DatastorePOD, PrerequisiteCheck.CheckState.Error);
               RunStorageDRSCheck();
            } else {
               CheckFinished(CheckID.DatastorePOD, PrerequisiteCheck.CheckState.Success);
               // With no pod there is no Storage DRS to look up, so the DRS check is finished here
               // as well.
               CheckFinished(CheckID.DatastoreDRS, PrerequisiteCheck.CheckState.Success);
            }
         });
      }

      /// <summary>
      /// This method checks whether Storage DRS is enabled on the datastore cluster.
      /// </summary>
      /// <remarks>
      /// To unmount a datastore, make sure that the datastore is not part of a storage pod
      /// that has Storage DRS enabled.
      /// </remarks>
      private void RunStorageDRSCheck()
      {
         VpxDebug.Assert(mStoragePod != null, "The storage pod does not exist!");
         if (mStoragePod == null) {
            return;
         }

         mStoragePod.GetPodStorageDrsEntry(
            delegate(PropertyInvocation pi)
            {
               if (pi.ReturnValue is Vmomi.StorageResourceManager.PodStorageDrsEntry) {
                  Vmomi.StorageResourceManager.PodStorageDrsEntry entry = (Vmomi.StorageResourceManager.PodStorageDrsEntry)pi.ReturnValue;
                  PrerequisiteCheck.CheckState state = entry.StorageDrsConfig.PodConfig.Enabled ?
                     PrerequisiteCheck.CheckState.Error : PrerequisiteCheck.CheckState.Success;
                  CheckFinished(CheckID.DatastoreDRS, state);
               } else {
                  // A missing or unexpected DRS entry counts as DRS disabled.
                  CheckFinished(CheckID.DatastoreDRS, PrerequisiteCheck.CheckState.Success);
               }
            }
         );
      }

      /// <summary>
      /// This method checks whether Storage I/O Resource Management(SIOC) is enabled on the datastore.
      /// </summary>
      /// <remarks>
      /// To unmount a datastore, make sure that the Storage I/O Resource Management feature is
      /// turned off on the datastore.
      /// </remarks>
      private void RunStorageIORMCheck()
      {
         if (mDatastore == null) {
            return;
         }

         mDatastore.GetIormConfiguration(delegate(PropertyInvocation property)
         {
            if (property.ReturnValue is Vmomi.StorageResourceManager.IORMConfigInfo) {
               PrerequisiteCheck.CheckState state = ((Vmomi.StorageResourceManager.IORMConfigInfo)property.ReturnValue).Enabled ?
                  PrerequisiteCheck.CheckState.Error : PrerequisiteCheck.CheckState.Success;
               CheckFinished(CheckID.DatastoreIORM, state);
            } else {
               // No IORM configuration returned is treated as IORM off.
               CheckFinished(CheckID.DatastoreIORM, PrerequisiteCheck.CheckState.Success);
            }
         });
      }

      /// <summary>
      /// This method checks whether the datastore being unmounted is the heartbeat datastore in the
      /// cluster.
      /// </summary>
      /// <remarks>
      /// To unmount a heartbeat datastore, we need to select an alternative heartbeat datastore
      /// for the cluster which may involve reconfiguring HA.
      /// </remarks>
      private void RunHAHeartbeatCheck()
      {
         if (mHosts != null) {
            GetClusters();
         }
      }

      #endregion

      #region Utility methods

      /// <summary>
      /// This method initiates the retrieval of virtual machines hosted on the specified datastore.
      /// </summary>
      private void GetDatastoreVM()
      {
         mDatastoreVM = null;
         // Asynchronous; OnDatastoreVMRetrieved continues the check.
         Utilities.RetrieveContents(mDatastore.Service.UpdatesManager, typeof(Vmomi.Datastore),
            Vmomi.Datastore.PropertyPath.Vm, mDatastore, OnDatastoreVMRetrieved);
      }

      /// <summary>
      /// This method initiates the retrieval of virtual machines present on the given set of hosts.
      /// </summary>
      private void GetHostVM()
      {
         mHostVM.Clear();
         // Runs only when the datastore has at least one VM. It asks for the Vm property of every
         // host in one request.
         Utilities.RetrieveContents(mDatastore.Service.UpdatesManager, typeof(Vmomi.HostSystem),
            Vmomi.HostSystem.PropertyPath.Vm, mHosts.ToArray(), OnHostVMRetrieved);
      }

      /// <summary>
      /// This method retrieves the clusters corresponding to the hosts using the datastore.
      /// </summary>
      private void GetClusters()
      {
         mClusters.Clear();
         foreach (Vmomi.HostSystem host in mHosts) {
            // Standalone hosts return a plain ComputeResource and are skipped; only HA clusters
            // can have heartbeat datastores.
            Vmomi.ComputeResource computeResource=host.Service.Inventory.ComputeResourceFor[host];
            if (computeResource is Vmomi.ClusterComputeResource &&
               !mClusters.Contains((Vmomi.ClusterComputeResource)computeResource)) {
               mClusters.Add((Vmomi.ClusterComputeResource)computeResource);
            }
         }

         // With no cluster among the hosts, there is no heartbeat use to find.
         if (mClusters.Count > 0) {
            GetClusterHeartbeatInfo();
         } else {
            CheckFinished(CheckID.DatastoreHA, PrerequisiteCheck.CheckState.Success);
         }
      }

      /// <summary>
      /// This method retrieves heartbeat info for all clusters.
      /// </summary>
      private void GetClusterHeartbeatInfo()
      {
         mHeartbeatStatusMap.Clear();

         // Copied to a list first, because callbacks remove clusters from mClusters and could
         // change the set while it is being enumerated.
         List<Vmomi.ClusterComputeResource> clusters = new List<Vmomi.ClusterComputeResource>();
         foreach (Vmomi.ClusterComputeResource cluster in mClusters) {
            clusters.Add(cluster);
         }

         foreach (Vmomi.ClusterComputeResource cluster in clusters) {
            // One asynchronous call per cluster; each reply runs OnClusterDASRuntimeInfoRetrieved,
            // and the last one completes the check.
            cluster.RetrieveDasAdvancedRuntimeInfo(OnClusterDASRuntimeInfoRetrieved);
         }
      }
      #endregion

      #region Check the conditions

      /// <summary>
      /// This method runs check for registered virtual machines on the datastore.
      /// </summary>
      private void CheckRegisteredVM()
      {
         if (mDatastoreVM == null) {
            CheckFinished(CheckID.DatastoreVMs, PrerequisiteCheck.CheckState.Success);
            return;
         }
         PrerequisiteCheck.CheckState state = HostHasVMOnDatastore() ?
            PrerequisiteCheck.CheckState.Error : PrerequisiteCheck.CheckState.Success;
         CheckFinished(CheckID.DatastoreVMs, state);
      }

      /// <summary>
      /// This method finishes the heartbeat datastore checks.
      /// </summary>
      private void CheckHAHeartbeat()
      {
         VpxDebug.Assert(mClusters.Count == mHeartbeatStatusMap.Count,
                        "Cluster <-> heartbeat status count mismatch!");
         // Finishing before every cluster has answered would miss heartbeat datastores.
         if (mClusters.Count != mHeartbeatStatusMap.Count) {
            return;
         }
         PrerequisiteCheck.CheckState state = ClusterUsesDatastoreHeartbeat() ?
            PrerequisiteCheck.CheckState.Warning : PrerequisiteCheck.CheckState.Success;
         CheckFinished(CheckID.DatastoreHA, state);
      }

      /// <summary>
      /// This method verifies whether the specified hosts contain the virtual machines that are using the given datastore.
      /// </summary>
      /// <returns>true if a host has a virtual machine on the datastore; false otherwise</returns>
      private bool HostHasVMOnDatastore()
      {
         VpxDebug.Assert(mDatastoreVM != null, "Virtual machines do not exist!");
         if (mDatastoreVM == null) {
            // Returning true with no VM list fails the check rather than passing it unchecked.
            return true;
         }
         // Fails only when a VM on the datastore is also on one of the chosen hosts. Example:
         // datastore VMs {a,b}, host VMs {c} gives false.
         foreach (Vmomi.VirtualMachineArray hostVM in mHostVM) {
            foreach (Vmomi.VirtualMachine vmOnHost in hostVM) {
               foreach (Vmomi.VirtualMachine vmOnDatastore in mDatastoreVM) {
                  if (vmOnHost == vmOnDatastore) {
                     return true;
                  }
               }
            }
         }
         return false;
      }

      /// <summary>
      /// This method checks if any cluster uses the given datastore as a heartbeat datastore.
      /// </summary>
      /// <returns>true if the specified datastore is used as a heartbeat datastore in a cluster; false otherwise</returns>
      private bool ClusterUsesDatastoreHeartbeat()
      {
         foreach (Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray hbStatus in mHeartbeatStatusMap.Values) {
            // A cluster that reported no heartbeat datastores stores null here.
            if (hbStatus != null) {
               foreach (Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo info in hbStatus) {
                  if (info.Datastore == mDatastore) {
                     return true;
                  }
               }
            }
         }
         return false;
      }

      /// <summary>
      /// This method finishes the datastore virtual machine check.
      /// </summary>
      /// <param name="mi">The mi.</param>
      private void OnDatastoreVMRetrieved(MethodInvocation mi)
      {
         Vmomi.Core.PropertyCollector.ObjectContentArray results =
            (Vmomi.Core.PropertyCollector.ObjectContentArray)mi.ReturnValue;

         // A null result is treated as no VMs registered.
         if (results == null) {
            CheckFinished(CheckID.DatastoreVMs, PrerequisiteCheck.CheckState.Success);
         } else {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in results) {
               foreach (Vmomi.DynamicProperty property in objContent.PropSet) {
                  if (property.Name == Vmomi.Datastore.PropertyPath.Vm) {
                     mDatastoreVM = (Vmomi.VirtualMachineArray)property.Val;
                     // With no VMs on the datastore, the per-host lookup is skipped.
                     if (mDatastoreVM.Count == 0) {
                        CheckFinished(CheckID.DatastoreVMs, PrerequisiteCheck.CheckState.Success);
                     } else {
                        GetHostVM();
                     }
                     // Only the first Vm property is used; if none is found, nothing is
                     // registered.
                     return;
                  }
               }
            }
            CheckRegisteredVM();
         }
      }

      /// <summary>
      /// This method initiates the check for registered virtual machines on the datastore,
      /// when the virtual machines on the given hosts are retrieved.
      /// </summary>
      /// <param name="mi">The mi.</param>
      private void OnHostVMRetrieved(MethodInvocation mi)
      {
         Vmomi.Core.PropertyCollector.ObjectContentArray results =
            (Vmomi.Core.PropertyCollector.ObjectContentArray)mi.ReturnValue;

         if (results == null) {
            // With no host results, the datastore's VMs cannot be on these hosts, so the check
            // passes.
            CheckFinished(CheckID.DatastoreVMs, PrerequisiteCheck.CheckState.Success);
         } else {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in results) {
               foreach (Vmomi.DynamicProperty property in objContent.PropSet) {
                  if (property.Name == Vmomi.HostSystem.PropertyPath.Vm) {
                     mHostVM.Add((Vmomi.VirtualMachineArray)property.Val);
                  }
               }
            }
            // Runs once, after every host array has been gathered.
            CheckRegisteredVM();
         }
      }

      /// <summary>
      /// This method retrieves the DAS Advanced Runtime Info on each cluster and caches it.
      /// </summary>
      /// <param name="method">The method.</param>
      private void OnClusterDASRuntimeInfoRetrieved(MethodInvocation method)
      {
         VpxDebug.Assert(mClusters.Count > mHeartbeatStatusMap.Count, "Inductive assertion failed!");
         // Ignores replies that arrive after every cluster is already accounted for, so that Add
         // does not throw on a duplicate key.
         if (mClusters.Count <= mHeartbeatStatusMap.Count) {
            return;     // avoid an exception
         }

         Vmomi.ClusterComputeResource cluster = (Vmomi.ClusterComputeResource)method.Target;
         if (method.ReturnValue is Vmomi.Cluster.DasAdvancedRuntimeInfo) {
            Vmomi.Cluster.DasAdvancedRuntimeInfo standAloneOnlyInfo = (Vmomi.Cluster.DasAdvancedRuntimeInfo)method.ReturnValue;
            mHeartbeatStatusMap.Add(cluster, standAloneOnlyInfo.HeartbeatDatastoreInfo_);
         } else {
            // A cluster without runtime info is dropped, which lowers the target count. Example: 3
            // clusters, 1 failure gives a target of 2.
            mClusters.Remove(cluster);
         }

         // Reached also after a removal, so a failing last reply still completes the check.
         if (mClusters.Count == mHeartbeatStatusMap.Count) {
            CheckHAHeartbeat();
         }
      }
      #endregion
   }
}
