/*
 * Runs server-side provisioning checks (migrate, clone, compatibility, relocate) for a set of
 * source VMs against a chosen destination host, cluster or resource pool, and reports one combined
 * outcome. Each Check* method clears the shared run state with ResetValidationState, starts one
 * task per VM (or one in total) on the service, and registers ProvisioningCheckCompletionHandler
 * with TaskMonitor. As tasks finish, results and errors collect in mResultList, mException and
 * mSucceeded. When the last task of the current set completes, the class raises
 * ProvisioningCheckFinished. Callers set VirtualMachineArray and the destination properties before
 * starting a check. The class also detects 2.x hosts so it can warn about hot one-way upgrades.
 */
using System;
using System.Collections.Generic;
using System.Text;

using VpxClientCommon;

using VMOps = QuabeVia;
using Utils = QuabeVia.Utils;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VmomiSupport;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   public class MigrationValidator
   {
      private VMOps.StringArray mStringArrayTestTypes = new VMOps.StringArray();
      /// <summary>
      /// Holds the error from the last failed task, or from a failure while starting one. Once set,
      /// success is not recomputed when the run completes.
      /// </summary>
      private Exception mException;
      /// <summary>
      /// Set to false on any error; otherwise set from GetTestSucceeded when the last task of the
      /// run finishes.
      /// </summary>
      private bool mSucceeded;

      /// <summary>
      /// Carries the outcome passed to ProvisioningCheckFinished handlers. Results is the
      /// validator's own mResultList, not a copy, so the next check's ResetValidationState clears
      /// it. A handler that needs the list later must copy it.
      /// </summary>
      public class ProvisioningCheckArgs : EventArgs
      {
         List<Vmomi.Vm.Check.ResultArray> mResults;
         Exception mException;
         bool mSucceeded;

         public List<Vmomi.Vm.Check.ResultArray> Results
         {
            get { return mResults; }
         }

         public Exception Exception
         {
            get { return mException; }
         }

         public bool Succeeded
         {
            get { return mSucceeded; }
         }

         public ProvisioningCheckArgs(List<Vmomi.Vm.Check.ResultArray> results, Exception exception, bool succeeded)
         {
            mResults = results;
            mException = exception;
            mSucceeded = succeeded;
         }
      }

      public delegate void ProvisioningCheckFinishedHandler(object sender, ProvisioningCheckArgs e);
      private event ProvisioningCheckFinishedHandler mProvisioningCheckFinished;
      /// <summary>
      /// Forwards subscriptions to the private event that FireProvisioningCheckFinished invokes.
      /// </summary>
      public event ProvisioningCheckFinishedHandler ProvisioningCheckFinished
      {
         add { mProvisioningCheckFinished += value; }
         remove { mProvisioningCheckFinished -= value; }
      }

      /// <summary>
      /// Removes the delegate before adding it. Subscribing the same handler repeatedly through
      /// this event therefore leaves only one copy of it on the invocation list.
      /// </summary>
      public event ProvisioningCheckFinishedHandler ProvisioningCheckFinished1
      {
         add
         {
            mProvisioningCheckFinished -= value;
            mProvisioningCheckFinished += value;
         }
         remove { mProvisioningCheckFinished -= value; }
      }

      /// <summary>
      /// Receives one ResultArray per task that finished without error. They arrive in completion
      /// order, which need not match VM order.
      /// </summary>
      private List<Vmomi.Vm.Check.ResultArray> mResultList = new List<Vmomi.Vm.Check.ResultArray>();

      private void FireProvisioningCheckFinished()
      {
         // Copies the delegate to a local first, so an unsubscribe between the null check and the
         // call cannot leave a null delegate to invoke.
         ProvisioningCheckFinishedHandler del = mProvisioningCheckFinished;
         if (del != null)
         {
            ProvisioningCheckArgs args = new ProvisioningCheckArgs(mResultList, mException, mSucceeded);
            del(this, args);
         }
      }

      public bool LegacySource
      {
         get
         {
            // Computed on first read and cached. The cache is cleared whenever a non-null VM array
            // is assigned.
            if (!mLegacySourceChecked)
            {
               mLegacySource = VmRunsOnLegacyHost();
               mLegacySourceChecked = true;
            }
            return mLegacySource;
         }
      }

      public bool LegacyDestination
      {
         get
         {
            // Cached until HostSystem is set to a different host.
            if (!mLegacyDestinationChecked)
            {
               mLegacyDestination = CheckDestinationIsLegacyHost();
               mLegacyDestinationChecked = true;
            }
            return mLegacyDestination;
         }
      }

      public bool HotMigration
      {
         get
         {
            // Recomputed only when a non-null VM array is assigned, so it reflects power state at
            // that moment.
            return mHotMigration;
         }
      }

      /// <summary>
      /// Source virtual machines.
      /// </summary>
      public Vmomi.VirtualMachineArray VirtualMachineArray
      {
         get { return (null != mVirtualMachineArray) ? mVirtualMachineArray.ValueClone() as Vmomi.VirtualMachineArray : null; }
         set
         {
            // Assigning null stores an empty array and does not call OnVirtualMachineArrayChanged.
            // HotMigration and the legacy-source cache keep their earlier values.
            if (null != value)
            {
               mVirtualMachineArray = value.ValueClone() as Vmomi.VirtualMachineArray;
               OnVirtualMachineArrayChanged();
            }
            else
            {
               mVirtualMachineArray = new Vmomi.VirtualMachineArray();
            }
         }
      }

      private void OnVirtualMachineArrayChanged()
      {
         // Forces LegacySource to re-examine the new VMs on its next read.
         mLegacySourceChecked = false;
         mHotMigration = IsPoweredOn();
      }


      /// <summary>
      /// Destination compute resource.
      /// </summary>
      public Vmomi.ClusterComputeResource Cluster
      {
         get { return mCluster; }
         set { mCluster = value; }
      }

      /// <summary>
      /// Destination host system.
      /// </summary>
      public Vmomi.HostSystem HostSystem
      {
         get { return mHostSystem; }
         set
         {
            // Reference comparison; assigning the same host again keeps the cached
            // LegacyDestination result.
            if (value != mHostSystem)
            {
               mHostSystem = value;
               mLegacyDestinationChecked = false;
            }
         }
      }

      /// <summary>
      /// Destination resource pool.
      /// </summary>
      public Vmomi.ResourcePool ResourcePool
      {
         get { return mResourcePool; }
         set { mResourcePool = value; }
      }

      /// <summary>
      /// Destination resource pool.
      /// </summary>
      public Vmomi.ResourcePool ClusterRootPool
      {
         // Non-null only after CheckMigrate took its DRS branch, where it is set to the cluster's
         // root pool. Every other CheckMigrate call resets it to null.
         get { return mClusterRootPool; }
      }


      /// <summary>
      /// Migration to each virtual machine can have a separate datastore.
      /// </summary>
      public Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.RelocateSpec.DiskLocatorArray> Disks
      {
         // Returns the live dictionary, so entries added through it are what GetDisk reads.
         get { return mVmDiskMap; }
      }

      /// <summary>
      /// Returns null when the VM has no entry rather than throwing.
      /// </summary>
      public Vmomi.Vm.RelocateSpec.DiskLocatorArray GetDisk(Vmomi.VirtualMachine vm)
      {
         Vmomi.Vm.RelocateSpec.DiskLocatorArray disk = null;
         if (mVmDiskMap.ContainsKey(vm))
            disk = mVmDiskMap[vm];
         return disk;
      }

      private Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore> mVmToDatastoreMap = new Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore>();
      public Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore> Datastores
      {
         get { return mVmToDatastoreMap; }
      }

      /// <summary>
      /// Returns null when the VM has no datastore entry.
      /// </summary>
      public Vmomi.Datastore GetDatastore(Vmomi.VirtualMachine vm)
      {
         Vmomi.Datastore ds = null;
         if (mVmToDatastoreMap.ContainsKey(vm))
            ds = mVmToDatastoreMap[vm];
         return ds;
      }


      /// <summary>
      /// True as soon as any VM's inventory node reports poweredOn. VMs without an inventory node
      /// are ignored, so an empty or null array gives false.
      /// </summary>
      internal bool IsPoweredOn()
      {
         bool isPoweredOn = false;
         if (null != mVirtualMachineArray)
         {
            foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
            {
               VirtualMachineNode virtualMachineNode = vm.Service.Inventory.GetNode<VirtualMachineNode>(vm);
               if (null != virtualMachineNode)
               {
                  if (Vmomi.VirtualMachine.PowerState.poweredOn == virtualMachineNode.PowerState)
                  {
                     isPoweredOn = true;
                     break;
                  }
               }
            }
         }
         return isPoweredOn;
      }

      private Vmomi.VirtualMachineArray mVirtualMachineArray;
      private Vmomi.HostSystem mHostSystem;
      private Vmomi.ClusterComputeResource mCluster;
      private Vmomi.ResourcePool mResourcePool;
      private Vmomi.ResourcePool mClusterRootPool;

      private bool mLegacySource;
      private bool mLegacySourceChecked;

      private bool mLegacyDestination;
      private bool mLegacyDestinationChecked;

      private bool mHotMigration;

      private Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.RelocateSpec.DiskLocatorArray> mVmDiskMap = new Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.RelocateSpec.DiskLocatorArray>();
      /// <summary>
      /// Tasks of the current run. Each check replaces this set with a new one, so completions of
      /// tasks from an earlier run fail the Contains test in the handler and are dropped.
      /// </summary>
      private Utils.Set<Vmomi.Task> mRunningTasks = null;

      /// <summary>
      /// When true and the destination is a DRS cluster, GetTestSucceeded judges per host instead
      /// of requiring every result to be error-free.
      /// </summary>
      private bool mCompatibility = false;

      /// <summary>
      /// Starts one migrate check per source VM. mVirtualMachineArray must be non-null.
      /// </summary>
      public void CheckMigrate(params Vmomi.Vm.Check.TestType[] testTypes)
      {
         Vmomi.Vm.Check.TestTypeArray testTypeArray = new Vmomi.Vm.Check.TestTypeArray(testTypes);

         Vmomi.ResourcePool destinationPool = null;
         mClusterRootPool = null;

         // Uses the cluster root pool only for host tests with a cluster but no explicit host or
         // pool, and only if DRS is on. DrsEnabled is reached only after mCluster has passed the
         // null check. Otherwise resource-pool tests use mResourcePool, and any other mix passes a
         // null pool.
         if (testTypeArray.Contains(Vmomi.Vm.Check.TestType.hostTests) == true && mCluster != null && mHostSystem == null && mResourcePool == null && DrsEnabled())
         {
            destinationPool = mClusterRootPool = mCluster.GetResourcePool();
         }
         else if (testTypeArray.Contains(Vmomi.Vm.Check.TestType.resourcePoolTests) == true)
         {
            destinationPool = mResourcePool;
         }

         // Runs after the pool is chosen. It does not clear mClusterRootPool, so the value set
         // above survives.
         ResetValidationState();
         // Must follow the reset, which clears mCompatibility.
         mCompatibility = testTypeArray.Contains(Vmomi.Vm.Check.TestType.hostTests);

         VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);

         mRunningTasks = new Utils.Set<Vmomi.Task>();
         foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
         {
            Vmomi.Task task = (vm.Service as VcService).ServiceInstanceContent.VmProvisioningChecker.CheckMigrate(vm, mHostSystem, destinationPool, null, testTypeList);
            mRunningTasks.Add(task);
            TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler));
         }
      }

      private bool mCloneCheckPermissionError = false;
      public bool CloneCheckPermissionError { get { return mCloneCheckPermissionError; } }

      /// <summary>
      /// Checks only the first source VM, so the array must hold at least one.
      /// </summary>
      public void CheckClone(Vmomi.Folder vmFolder, string newVmName, Vmomi.Vm.CloneSpec cloneSpec, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         ResetValidationState();

         mRunningTasks = new Utils.Set<Vmomi.Task>();
         try
         {
            Vmomi.Task task = (vmFolder.Service as VcService).ServiceInstanceContent.VmProvisioningChecker.CheckClone(mVirtualMachineArray[0], vmFolder, newVmName, cloneSpec, TestTypesToStringArray(testTypes));
            mRunningTasks.Add(task);
            TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler));
         }
         catch (Vmomi.Fault.NoPermission e)
         {
            string message = e.Message;
            mCloneCheckPermissionError = true;
            FireProvisioningCheckFinished();
         }
         catch (Exception e)
         {
            Utils.Log.Trace(e);
            throw;
         }
      }

      public void CheckCompatiblity(params Vmomi.Vm.Check.TestType[] testTypes)
      {
         CheckCompatiblity(CompatSkip.None, testTypes);
      }

      /// <summary>
      /// Bit flags that can be combined; each set bit drops that destination from the check.
      /// </summary>
      public enum CompatSkip
      {
         None = 0,
         Host = 1,
         ResPool = 2,
         Cluster = 4,
      }

      /// <summary>
      /// Example: Host|ResPool (value 3) clears both host and pool. If mCluster is set and the
      /// Cluster bit is clear, the cluster's root pool is used instead. At least one of host or
      /// pool is expected to remain.
      /// </summary>
      public void CheckCompatiblity(CompatSkip skipWhat, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         Vmomi.VirtualMachine vm = mVirtualMachineArray[0];

         Vmomi.HostSystem host = null;
         if ((skipWhat & CompatSkip.Host) == 0)
         {
            host = mHostSystem;
         }

         Vmomi.ResourcePool pool = null;
         if ((skipWhat & CompatSkip.ResPool) == 0)
         {
            pool = mResourcePool;
         }

         // The cluster root pool stands in only when no pool is left after the skips.
         if (null == pool && (skipWhat & CompatSkip.Cluster) == 0 && mCluster != null)
         {
            VcService vc = mCluster.Service as VcService;
            ClusterNode cluster = vc.Inventory.GetNode<ClusterNode>(mCluster);
            // Reads the root pool from the cluster's inventory node rather than from the server.
            pool = (cluster.RootResourcePool as InventoryTreeNode).ManagedObject as Vmomi.ResourcePool;
         }

         VpxDebug.Assert(vm != null && (host != null || pool != null));
         CheckCompatiblity(vm, host, pool, testTypes);
      }

      public void CheckCompatiblity(Vmomi.VirtualMachine vm, Vmomi.HostSystem host, Vmomi.ResourcePool pool, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);

         ResetValidationState();
         // A compatibility check answers for each host it may place the VM on; in a DRS cluster
         // one good host per VM is enough (GetTestSucceeded).
         mCompatibility = true;

         // Takes the service from the first non-null of vm, host, pool.
         VcService service = null;
         if (vm != null)
         {
            service = vm.Service as VcService;
         }
         else if (host != null)
         {
            service = host.Service as VcService;
         }
         else if (pool != null)
         {
            service = pool.Service as VcService;
         }
         VpxDebug.Assert(service != null);

         mRunningTasks = new Utils.Set<Vmomi.Task>();
         // A single compatibility task covers the whole run, so the finished event fires after
         // that one task.
         Vmomi.Task task = service.ServiceInstanceContent.VmCompatibilityChecker.CheckCompatibility(vm, host, pool, testTypeList);
         mRunningTasks.Add(task);
         TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler), TaskMonitor.Options.None);
      }

      public void CheckCloneForVAppVMs(VcService service, Vmomi.Folder dummyVmFolder, Vmomi.Vm.CloneSpec cloneSpec, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         ResetValidationState();
         VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);
         // A fixed name is used for every VM's clone check.
         string vmName = "my dummy vm name";

         mRunningTasks = new Utils.Set<Vmomi.Task>();
         foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
         {
            Vmomi.Task task = service.ServiceInstanceContent.VmProvisioningChecker.CheckClone(vm, dummyVmFolder, vmName, cloneSpec, testTypeList);
            mRunningTasks.Add(task);
            TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler), TaskMonitor.Options.None);
         }
      }

      public void CheckCloneForVAppVMsToStoragePod(VcService service, Vmomi.Folder dummyVmFolder, Vmomi.Vm.CloneSpec cloneSpec, Vmomi.VApp.CloneSpec.ResourceMapArray datastoreMap, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         // Falls back to the plain per-VM clone check when there is no map or the spec already
         // names a datastore.
         if (null == datastoreMap || null != cloneSpec.Location.Datastore)
         {
            CheckCloneForVAppVMs(service, dummyVmFolder, cloneSpec, testTypes);
         }
         else
         {
            ResetValidationState();
            VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);
            string vmName = "my dummy vm name";

            mRunningTasks = new Utils.Set<Vmomi.Task>();
            foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
            {
               Vmomi.Datastore ds = null;
               // Uses the first map entry whose Source is this VM. A VM with no entry gets a null
               // datastore.
               foreach (Vmomi.VApp.CloneSpec.ResourceMap resourceMap in datastoreMap)
               {
                  if (resourceMap.Source == vm)
                  {
                     ds = resourceMap.Location;
                     break;
                  }
               }

               // Modifies the caller's cloneSpec in place before each VM's check. After the loop
               // it still holds the last VM's datastore.
               cloneSpec.Location.Datastore = ds;

               Vmomi.Task task = service.ServiceInstanceContent.VmProvisioningChecker.CheckClone(vm, dummyVmFolder, vmName, cloneSpec, testTypeList);
               mRunningTasks.Add(task);
               TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler), TaskMonitor.Options.None);
            }
         }
      }

      public void CheckRelocate(Vmomi.Vm.RelocateSpecArray relocateSpecs, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         // Pairs specs with VMs by index. When the counts differ, nothing starts and the finished
         // event is not raised.
         VpxDebug.Assert(relocateSpecs.Count == mVirtualMachineArray.Count, "Number of RelocateSpecs doesn't match number of virtual machines");

         if (relocateSpecs.Count == mVirtualMachineArray.Count)
         {
            ResetValidationState();

            VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);

            mRunningTasks = new Utils.Set<Vmomi.Task>();

            for (int i = 0; i < mVirtualMachineArray.Count; i++)
            {
               Vmomi.VirtualMachine vm = mVirtualMachineArray[i];
               Vmomi.Vm.RelocateSpec relocateSpec = relocateSpecs[i];

               // A failure for one VM is traced and marks the run as failed. That VM gets no task
               // and no result, and the remaining VMs are still checked.
               try
               {
                  // VMs not on a VcService are skipped without a task. If no task starts and none
                  // failed, the finished event never fires.
                  if (vm.Service is VcService)
                  {
                     VcService vcService = vm.Service as VcService;
                     Vmomi.Task task = vcService.ServiceInstanceContent.VmProvisioningChecker.CheckRelocate(vm, relocateSpec, testTypeList);
                     mRunningTasks.Add(task);

                     TaskMonitor.TaskCompletionHandler tcHandler = new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler);
                     TaskMonitor.Watch(task, tcHandler);
                  }
               }
               catch (Exception ex)
               {
                  VpxDebug.Log.Trace(ex);
                  mException = ex;
                  mSucceeded = false;
               }
            } // for
            // Fires here only when every start attempt failed. Otherwise the completion handler
            // fires it when the last started task ends.
            if (mRunningTasks.Count == 0 && null != mException)
            {
               FireProvisioningCheckFinished();
            }
         }
      }

      /// <summary>
      /// Same flow as the array overload, keyed by VM. An empty dictionary starts nothing and
      /// raises no event.
      /// </summary>
      public void CheckRelocate(Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.RelocateSpec> relocateSpecs, params Vmomi.Vm.Check.TestType[] testTypes)
      {
         VpxDebug.Assert(relocateSpecs.Keys.Count > 0, "No VMs/Specs provided for performing compatibility checks");

         ResetValidationState();

         VMOps.StringArray testTypeList = TestTypesToStringArray(testTypes);

         mRunningTasks = new Utils.Set<Vmomi.Task>();

         foreach (Vmomi.VirtualMachine vm in relocateSpecs.Keys)
         {
            Vmomi.Vm.RelocateSpec relocateSpec = relocateSpecs[vm];

            try
            {
               if (vm.Service is VcService)
               {
                  VcService vcService = vm.Service as VcService;
                  Vmomi.Task task = vcService.ServiceInstanceContent.VmProvisioningChecker.CheckRelocate(vm, relocateSpec, testTypeList);
                  mRunningTasks.Add(task);

                  TaskMonitor.TaskCompletionHandler tcHandler = new TaskMonitor.TaskCompletionHandler(ProvisioningCheckCompletionHandler);
                  TaskMonitor.Watch(task, tcHandler);
               }
            }
            catch (Exception ex)
            {
               VpxDebug.Log.Trace(ex);
               mException = ex;
               mSucceeded = false;
            }
         } // for
         if (mRunningTasks.Count == 0 && null != mException)
         {
            FireProvisioningCheckFinished();
         }
      }

      public void CheckRelocate(params Vmomi.Vm.Check.TestType[] testTypes)
      {
         Vmomi.Vm.RelocateSpecArray list = BuildRelocateSpecs();
         CheckRelocate(list, testTypes);
      }

      /// <summary>
      /// Builds one spec from the current ResourcePool and HostSystem and appends it once per VM.
      /// Every VM is therefore checked against the same destination.
      /// </summary>
      private Vmomi.Vm.RelocateSpecArray BuildRelocateSpecs()
      {
         Vmomi.Vm.RelocateSpec relocateSpec = new Vmomi.Vm.RelocateSpec();

         relocateSpec.Pool = ResourcePool;
         relocateSpec.Host = HostSystem;

         Vmomi.Vm.RelocateSpecArray relocateSpecs = new Vmomi.Vm.RelocateSpecArray(VirtualMachineArray.Count);

         for (int i = 0; i < VirtualMachineArray.Count; i++)
         {
            relocateSpecs.Append(relocateSpec);
         }

         return relocateSpecs;
      }

      /// <summary>
      /// Called by TaskMonitor as each watched task completes.
      /// </summary>
      private void ProvisioningCheckCompletionHandler(TaskMonitor tm)
      {
         VpxDebug.Assert(mRunningTasks != null, "The current task set is not initialized!");
         if (mRunningTasks == null)
            return;
         Vmomi.TaskInfo taskInfo = tm.TaskInfo;
         if (mRunningTasks.Contains(taskInfo.Task))
         {
            if (null != taskInfo.Error)
            {
               // A failed task adds no entry to mResultList, which is why
               // CanMigrateEveryVmToSomeClusterHost compares counts.
               mException = taskInfo.Error;
               mSucceeded = false;
            }
            else
            {
               mResultList.Add((taskInfo.Result as Vmomi.Vm.Check.ResultArray));
            }
            mRunningTasks.Remove(taskInfo.Task);
            if (mRunningTasks.Count == 0)
            {
               // Success is derived from the results only when no task or start attempt failed.
               // Otherwise mSucceeded stays false.
               if (null == mException)
               {
                  mSucceeded = GetTestSucceeded();
               }
               FireProvisioningCheckFinished();
            }
         }
         else
         {
            VpxDebug.Log.Trace("MigrationValidator -- task not in current task set and will be skipped!");
         }
      }

      /// <summary>
      /// Returns null for no test types rather than an empty array. Each enum value is converted to
      /// its server-side name.
      /// </summary>
      private VMOps.StringArray TestTypesToStringArray(params Vmomi.Vm.Check.TestType[] testTypes)
      {
         VpxDebug.Assert(testTypes.Length < 5, "vim.vm.Check defines only four testTypes");
         VMOps.StringArray testTypeList = null;
         if (testTypes.Length > 0)
         {
            testTypeList = new VMOps.StringArray(testTypes.Length);
            foreach (Vmomi.Vm.Check.TestType testType in testTypes)
            {
               testTypeList.Append(QuabeVia.Utils.TypeOps.ServerGivenEnumName(testType));
            }
         }
         return testTypeList;
      }

      /// <summary>
      /// Clears per-run state only. The legacy caches, mClusterRootPool and the destination
      /// properties are left as they are.
      /// </summary>
      private void ResetValidationState()
      {
         mException = null;
         mSucceeded = false;
         mResultList.Clear();
         mRunningTasks = null;
         mCompatibility = false;
         mCloneCheckPermissionError = false;
      }

      private bool GetTestSucceeded()
      {
         // DRS placement accepts a VM if any host works for it. Other destinations require all
         // results to be free of errors.
         if (mCompatibility && mCluster != null && DrsEnabled())
         {
            return CanMigrateEveryVmToSomeClusterHost();
         }
         else
         {
            return CheckForErrors();
         }
      }

      /// <summary>
      /// Example: 3 results, 2 error-free. With -1 the requirement becomes 3, so the outcome is
      /// false. With 1, the loop stops at the first error-free result and returns true.
      /// </summary>
      public static bool CheckForErrors(Vmomi.Vm.Check.ResultArray resultArray, int successfulResultsNeeded)
      {
         // 'successfulResultNeeded' corresponds to the number of VMs to be checked for this result array (i.e. VM checker 
         // has to be called once for each VM). This should be '-1' for operations other than relocate (because the VM
         // check function doesn't take the number of VMs to check - it only checks one VM at a time).
         if (successfulResultsNeeded == -1)
         {
            successfulResultsNeeded = resultArray.Count;
         }

         int successfulResults = 0;
         foreach (Vmomi.Vm.Check.Result result in resultArray)
         {
            if (result.Error.Count == 0)
            {
               successfulResults++;
            }

            if (successfulResults >= successfulResultsNeeded)
            {
               break;
            }
         }

         return (successfulResults >= successfulResultsNeeded);
      }

      public static bool CheckForErrors(Vmomi.Vm.Check.ResultArray resultArray)
      {
         return CheckForErrors(resultArray, -1);
      }

      /// <summary>
      /// Every array must pass for a true outcome. An empty list returns false, because outcome
      /// starts false and the loop never runs.
      /// </summary>
      public static bool CheckForErrors(List<Vmomi.Vm.Check.ResultArray> resultList, int successfulResultsNeeded)
      {
         bool outcome = false;

         foreach (Vmomi.Vm.Check.ResultArray resultArray in resultList)
         {
            outcome = CheckForErrors(resultArray, successfulResultsNeeded);

            if (!outcome)
            {
               break;
            }
         }

         return outcome;
      }

      private bool CheckForErrors()
      {
         return CheckForErrors(mResultList, -1);
      }

      /// <summary>
      /// True if any result in any array carries at least one warning; the search stops at the
      /// first one found.
      /// </summary>
      internal bool WarningsPresent(List<Vmomi.Vm.Check.ResultArray> resultList)
      {
         bool result = false;

         foreach (Vmomi.Vm.Check.ResultArray resultArray in resultList)
         {
            foreach (Vmomi.Vm.Check.Result ra in resultArray)
            {
               if (ra.Warning.Count > 0)
               {
                  result = true;

                  break;
               }
            }

            if (result)
            {
               break;
            }
         }

         return result;
      }

      private bool CanMigrateEveryVmToSomeClusterHost()
      {
         // Fewer results than VMs means at least one task failed.
         if (mVirtualMachineArray.Count != mResultList.Count)
         {
            VpxDebug.Assert(!mSucceeded, "If the number of VMs is not equal to the number of check results we had an exception.");
            return false;
         }

         // create a host validator and ask him to check the hosts
         HostValidator hostValidator = new HostValidator();

         bool result = true;

         foreach (Vmomi.Vm.Check.ResultArray ra in mResultList)
         {
            Vmomi.HostSystemArray validHosts = new Vmomi.HostSystemArray();
            bool hostFound = false;
            foreach (Vmomi.Vm.Check.Result r in ra)
            {
               // Each host is collected once, and only from results with no errors.
               if (r.Error.Count == 0 && !validHosts.Contains(r.Host))
               {
                  validHosts.Append(r.Host);
               }
            }

            // we need to make sure each VM can be migrated to some host
            foreach (Vmomi.HostSystem hostSystem in validHosts)
            {
               // HostValidator has the final say on each error-free host. A VM counts as placeable
               // if at least one host validates.
               bool valid = hostValidator.Validate(hostSystem);

               if (valid)
               {
                  hostFound = true;
               }
            } // foreach (host)

            if (!hostFound)
            {
               result = false;
               break; // we need go no further
            }
         } // foreach(VM check result)

         return result;
      }

      public VMOps.StringArray GetLastTests()
      {
         return mStringArrayTestTypes;
      }

      private bool DrsEnabled()
      {
         // Needs mCluster to be non-null; each caller checks that first.
         Vmomi.Cluster.ConfigInfoEx config = mCluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
         VpxDebug.Assert(config != null);
         Vmomi.Cluster.DrsConfigInfo drsConfig = config.DrsConfig;
         return drsConfig.Enabled.Value;
      }

      private Vmomi.VirtualMachine GetFirstVirtualMachine()
      {
         // Returns null for a null or empty VM array.
         Vmomi.VirtualMachine rvm = null;
         if (null != mVirtualMachineArray && mVirtualMachineArray.Count > 0)
         {
            rvm = mVirtualMachineArray[0];
         }
         return rvm;
      }

      /// <summary>
      /// True if any source VM sits on a 2.x host; stops at the first match.
      /// </summary>
      private bool VmRunsOnLegacyHost()
      {
         bool result = false;
         if (null != mVirtualMachineArray)
         {
            foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
            {
               result = VmRunsOnLegacyHost(vm);
               if (result)
               {
                  break;
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Determines whether the given VM is running on 2.x host.
      /// </summary>
      /// <param name="virtualMachine">The virtual machine.</param>
      public static bool VmRunsOnLegacyHost(Vmomi.VirtualMachine virtualMachine)
      {
         bool result = false;
         if (null != virtualMachine)
         {
            // The host comes from the inventory's HostFor map. A null VM or an unknown host yields
            // false.
            Vmomi.HostSystem vmHostSystem = virtualMachine.Service.Inventory.HostFor[virtualMachine];

            if (vmHostSystem != null)
            {
               result = Is2dotXHost(vmHostSystem);
            }
         }
         return result;
      }

      private static bool Is2dotXHost(Vmomi.HostSystem hostSystem)
      {
         bool result = false;
         if (null != hostSystem)
         {
            HostSystemNode hsNode = hostSystem.Service.Inventory.GetNode(hostSystem) as HostSystemNode;

            if (null != hsNode)
            {
               Vmomi.AboutInfo aboutInfo = hsNode.AboutInfo;
               
               if (null != aboutInfo)
               {
                  string version = aboutInfo.Version;

                  // Example: "2.5.0" gives true, while "3.0.1" or a null version gives false.
                  if (version != null && version.StartsWith("2."))
                  {
                     result = true;
                  }
               }
            }
         }

         return result;
      }

      private bool CheckDestinationIsLegacyHost()
      {
         bool result = false;
         // With no destination host selected, the destination is not treated as legacy.
         if (null != mHostSystem)
         {
            result = Is2dotXHost(mHostSystem);
         }
         return result;
      }

      public bool IsHotUpgrade()
      {
         // Example: a powered-on VM on a 2.x host moving to a 3.x host gives true. With no
         // destination host set, LegacyDestination is false, so the result is also true.
         bool hotUpgrade = mHotMigration && 
                           LegacySource && 
                           !LegacyDestination;
         return hotUpgrade;
      }

      /// <summary>
      /// Check and warn user about one way upgrades
      /// </summary>
      public void CheckAndWarnOneWayUpgrade()
      {
         // Shows a localized message only for a hot upgrade; otherwise it does nothing.
         if (IsHotUpgrade())
         {
            string message = Resource.GetString("VMMigration.MigrationWizardDest.DestinationHostVMBack");
            string header = Resource.GetString("VMMigration.MigrationWizardDest.HostNewerVersion");
            Dialogs.ShowMessage(message, header);
         }
      }
   }
}
