/*
 * Caches fault tolerance details for virtual machines (FT role, FT state, template flag and power
 * state) fetched by property-collector queries, and answers lookups from that cache. Initialize
 * and AddVms group the given VMs by service, build one filter per VM, run one query per service
 * through its updates manager, and store one FtInfo record per VM in a dictionary keyed by VM.
 * Initialize empties the dictionary first, while AddVms merges into it. The overloads taking a
 * callback do the same work on a thread-pool thread and post the callback back to the caller's
 * synchronization context. Lookups for a VM missing from the map return defaults: false, power
 * state 0, or null. An optional poller created by AutoRefreshEnabled is handed each new VM set.
 */
namespace VpxClient.Cluster.ClusterProperties.DAS
{
   using System;

   using VmomiSupport;

   public class IVmFaultToleranceEditorImpl: IVmFaultToleranceEditor 
   {
      #region fields

      private Common.PropertyPoller_FtImpl mFtPoller;
      private System.Collections.Generic.Dictionary<Vmomi.VirtualMachine, FtInfo> mVmToFtInfoMap =
         new System.Collections.Generic.Dictionary<Vmomi.VirtualMachine, FtInfo>();

      #endregion

      public IVmFaultToleranceEditorImpl()
      {
      }

      #region IVmFaultToleranceEditor Members

      public void Initialize(Vmomi.VirtualMachineArray vmArray, FtEditorRetrieveDelegate asyncCallback)
      {
         // Captured on the calling thread before queuing, so the callback later runs on that
         // context; the caller must have a current synchronization context for Post to reach it.
         System.Threading.SynchronizationContext syncContext = System.Threading.SynchronizationContext.Current;
         // With a null array or callback nothing is queued and the callback is never raised.
         if (vmArray != null && asyncCallback != null)
         {
            System.Threading.ThreadPool.QueueUserWorkItem(
               delegate(object o)
                  {
                     try
                     {
                        this.Initialize(vmArray);

                        // Posted only after the synchronous Initialize returns; an exception
                        // escaping it is traced and the callback is skipped.
                        syncContext.Post(delegate(object a)
                        {
                           asyncCallback(this, vmArray);
                        }, null);
                     }
                     catch (Exception ex)
                     {
                        QuabeVia.Utils.Log.Trace(ex);
                     }
                  }
               );
         }
      }

      public void Initialize(Vmomi.VirtualMachineArray vmArray)
      {
         if (vmArray != null)
         {
            // Clearing first means the map afterwards holds only VMs from this array whose
            // retrieval succeeded.
            mVmToFtInfoMap.Clear();
            // The helper returns the VMs grouped by their Service, so each group is queried
            // through its own updates manager.
            this.RetrieveData(Common.Util.Helper.ServiceSeparateVmArray(vmArray));

            if (mFtPoller != null)
            {
               mFtPoller.VmArray = vmArray;
            }
         }
      }

      public void AddVms(Vmomi.VirtualMachineArray vmArray, QuabeVia.NotifyHandler<IVmFaultToleranceEditorImpl> asyncCallback)
      {
         System.Threading.SynchronizationContext syncContext = System.Threading.SynchronizationContext.Current;
         if (vmArray != null && asyncCallback != null)
         {
            System.Threading.ThreadPool.QueueUserWorkItem(
               delegate(object o)
               {
                  try
                  {
                     this.AddVms(vmArray);
                     
                     syncContext.Post(delegate(object a)
                     {
                        asyncCallback(this);
                     }, null);
                  }
                  catch (Exception ex)
                  {
                     QuabeVia.Utils.Log.Trace(ex);
                  }
               }
            );
         }
      }

      /// <summary>
      /// Unlike Initialize, existing records are kept; VMs retrieved again get their records
      /// replaced.
      /// </summary>
      public void AddVms(Vmomi.VirtualMachineArray vmArray)
      {
         if (vmArray != null)
         {
            this.RetrieveData(Common.Util.Helper.ServiceSeparateVmArray(vmArray));
         }

         // The poller receives the array even when it is null.
         if (mFtPoller != null)
         {
            mFtPoller.AddVms(vmArray);
         }
      }

      private void RetrieveData(
         System.Collections.Generic.Dictionary<VmomiSupport.Service, Vmomi.VirtualMachineArray> vmsByService)
      {
         if (vmsByService != null)
         {
            foreach (Service service in vmsByService.Keys)
            {
               Vmomi.VirtualMachineArray vmArray = vmsByService[service];
               this.RetrieveVmDataPerService(vmArray, service);
            }
         }
      }

      private void RetrieveVmDataPerService(Vmomi.VirtualMachineArray virtualMachines, Service service)
      {
         // Empty groups issue no query at all.
         if (virtualMachines == null || virtualMachines.Count == 0)
         {
            return;
         }
         // One filter spec per VM, so three VMs yield a three-element array sent in a single
         // RetrieveContents call.
         Vmomi.Core.PropertyCollector.FilterSpecArray filterArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
         foreach (Vmomi.VirtualMachine vm in virtualMachines)
       {
         filterArray.Append(CreateVmFilter(vm));
         }
         this.RetrieveData(filterArray, service);
      }

      public bool IsInfoAvailable(Vmomi.VirtualMachine vm)
      {
         return mVmToFtInfoMap.ContainsKey(vm); 
      }
      public bool IsTemplate(Vmomi.VirtualMachine vm)
      {
         bool isTemplate = false;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            isTemplate = ftInfo.IsTemplate;
         }
         return isTemplate;
      }

      public Vmomi.VirtualMachine.PowerState GetPowerState(Vmomi.VirtualMachine vm)
      {
         // Value 0 of the enum is what an unknown VM reports.
         Vmomi.VirtualMachine.PowerState powerState = (Vmomi.VirtualMachine.PowerState)0;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            powerState = ftInfo.PowerState;
         }
         return powerState;
      }

      public Vmomi.VirtualMachineArray GetSecondaryVMs(Vmomi.VirtualMachine vm)
      {
         // Non-primary VMs, including ones not in the map, get null rather than an empty array.
         if (!IsPrimaryVm(vm))
         {
            return null;
         }
        
         // This empty array is replaced whenever the lookup succeeds, which the IsPrimaryVm check
         // above already required.
         Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            vmArray = ftInfo.SecondaryVms;
         }
         return vmArray;
      }

      public Vmomi.VirtualMachine GetPrimaryVm(Vmomi.VirtualMachine vm)
      {
         if (!IsSecondaryVm(vm))
         {
            return null;
         }

         Vmomi.VirtualMachine primVm = null;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            primVm = ftInfo.PrimaryVm;
         }
         return primVm;
      }

      public void AutoRefreshEnabled(int pollInterval,
         QuabeVia.NotifyHandler<IVmFaultToleranceEditorImpl> handler)
      {
         // The poller is given this editor and the handler, and is enabled immediately.
         mFtPoller = new Common.PropertyPoller_FtImpl(pollInterval, handler, this, true);
         mFtPoller.Enabled = true;
      }

      public void AutoRefreshEnabled(bool enable)
      {
         if (mFtPoller != null)
         {
            mFtPoller.Enabled = enable;
         }
      }

      /// <summary>
      /// After this every lookup returns its default until Initialize or AddVms fills the map
      /// again.
      /// </summary>
      public void Clear()
      {
         if (mFtPoller != null)
         {
            mFtPoller.Destroy();
         }
         mVmToFtInfoMap.Clear();
      }

      #endregion 


      public bool IsSecondaryVm(Vmomi.VirtualMachine vm)
      {
         bool isSecondary = false;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            isSecondary = VpxClientCommon.Util.VmHelper.IsSecondaryVm(ftInfo.FtRole);
         }
         return isSecondary;
      }

      public bool IsPrimaryVm(Vmomi.VirtualMachine vm)
      {
         bool isPrimary = false;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            isPrimary = VpxClientCommon.Util.VmHelper.IsPrimaryVm(ftInfo.FtRole);
         }
         return isPrimary;
      }

      public bool IsFtVm(Vmomi.VirtualMachine vm)
      {
         return IsSecondaryVm(vm) || IsPrimaryVm(vm);
      }

      /// <summary>
      /// True only when the record's FtState is disabled and its role counts as secondary.
      /// </summary>
      public bool IsDisabledSecondaryVm(Vmomi.VirtualMachine vm)
      {
         bool isDisabledSecondary = false;
         FtInfo ftInfo = null;
         if (mVmToFtInfoMap.TryGetValue(vm, out ftInfo))
         {
            isDisabledSecondary = 
               ftInfo.FtState == Vmomi.VirtualMachine.FaultToleranceState.disabled &&
               VpxClientCommon.Util.VmHelper.IsSecondaryVm(ftInfo.FtRole);
         }
         return isDisabledSecondary;
      }

      /// <summary>
      /// Requests exactly four properties per VM; BuildFtInfo matches the same path constants to
      /// read them back.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec CreateVmFilter(Vmomi.VirtualMachine vm) 
      {
         Vmomi.Core.PropertyCollector.FilterSpec vmFilter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
        
         // ObjectSpec
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = vm;
         vmFilter.ObjectSet.Append(objSpec);
        
         // PropertySpec
         Vmomi.Core.PropertyCollector.PropertySpec vmPropSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         vmPropSpec.Type = typeof(Vmomi.VirtualMachine);

         vmPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo);
         vmPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template);
         vmPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState);
         vmPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState);

         vmFilter.PropSet.Append(vmPropSpec);
      
         return vmFilter;
      }

      private void RetrieveData(Vmomi.Core.PropertyCollector.FilterSpecArray filterArray, Service service)
      {
         if (filterArray == null || filterArray.Count <= 0)
         {
            return;
         }
         // A failed query is traced and swallowed, so the VMs of this service get no records and
         // IsInfoAvailable stays false for them.
         try
         {
            FtInfo ftInfo = null;
            QuabeVia.UpdatesManager updatesManager = service.UpdatesManager;
            Vmomi.Core.PropertyCollector.ObjectContentArray objectContentArray =
               updatesManager.PropertyCollector.RetrieveContents(filterArray);

            foreach (Vmomi.Core.PropertyCollector.ObjectContent objectContent in objectContentArray)
            {
               ftInfo = this.BuildFtInfo(objectContent.PropSet);
               // The cast holds because every filter's ObjectSpec names a virtual machine.
               this.AddFtInfoMapRecord((Vmomi.VirtualMachine)objectContent.Obj, ftInfo);
            }
         }
         catch (Exception ex)
         {
            QuabeVia.Utils.Log.Trace(ex);
         }
      }

      private void AddFtInfoMapRecord(Vmomi.VirtualMachine vm, FtInfo ftInfo)
      {
         if (vm == null || ftInfo == null)
         {
            return;
         }
         // Removing first turns Add into a replace; Add alone throws on a duplicate key.
         if (mVmToFtInfoMap.ContainsKey(vm))
         {
            mVmToFtInfoMap.Remove(vm);
         }
         mVmToFtInfoMap.Add(vm, ftInfo);
      }

      private FtInfo BuildFtInfo(Vmomi.DynamicPropertyArray properties)
      {
         FtInfo ftInfo = new FtInfo();
         foreach (Vmomi.DynamicProperty prop in properties)
         {
            // Properties with null values, or not returned, leave the matching FtInfo fields at
            // their defaults, e.g. a VM without FT config gets no FtConfigInfo.
            if (prop.Val != null)
            {
               if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo)
               {
                  ftInfo.FtConfigInfo = (Vmomi.Vm.FaultToleranceConfigInfo)prop.Val;
               }
               else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState)
               {
                  ftInfo.FtState = (Vmomi.VirtualMachine.FaultToleranceState)prop.Val;
               }
               else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template)
               {
                 ftInfo.IsTemplate = (bool)prop.Val;
               }
               else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState)
               {
                  ftInfo.PowerState = (Vmomi.VirtualMachine.PowerState)prop.Val;
               }
            }
         }
         return ftInfo;
      }
   
   }

}
