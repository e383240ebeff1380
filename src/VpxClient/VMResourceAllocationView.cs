/*
 * Shows the CPU and memory resource allocation of one virtual machine in two ResourcePanel
 * controls and keeps them current. Values arrive by two routes: a property-collector filter built
 * by ViewFilterSpec whose batches reach OnUpdates, and a 20-second poller over quick stats alone
 * that calls OnQuickstatPoll. Both routes fill fresh PropertiesDataObject instances through
 * ExtractUpdateValues, which reads each StatsId through GetValue and its per-type helpers, and
 * then pass them to each panel's RefreshViewData. The shared flags mDrsEnabled and mPoweredOn
 * decide which values are read from the server and which are forced to fixed values.
 * RefreshManagedObjectRelatedData sets up the filter, the poller and a permission handler, and
 * CleanupManagedObjectRelatedData takes them down again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Statistics;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using QuabeVia;
using VmomiSupport;
using static VpxClient.Common.UiCommands;

namespace VpxClient {
   public class VMResourceAllocationView : ViewData {
      /// <summary>
      /// Stays null until CreateQuickstatsPoll runs from RefreshManagedObjectRelatedData, which is
      /// why OnFirstActive and EnableDisableQuickstatsPoll check for null first.
      /// </summary>
      private PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> mQuickstatPoll = null;
      /// <summary>
      /// Set only by HandleChange from a cluster's DRS configuration; false means either disabled
      /// or not yet known, and cleanup resets it.
      /// </summary>
      private bool mDrsEnabled = false;
      /// <summary>
      /// Recomputed from the inventory node at the start of OnUpdates and OnQuickstatPoll; it gates
      /// the poller and decides whether live stats are read or zeroed.
      /// </summary>
      private bool mPoweredOn = false;
      /// <summary>
      /// Set once in OnFirstVimContext; when true, PopulateGuestMemoryUnaccessedValue leaves
      /// Unaccessed alone.
      /// </summary>
      private bool mHostClientConnected = false;
      private System.ComponentModel.IContainer components = null;
      private ResourcePanel mCPUPanel;
      private ResourcePanel mMemoryPanel;

      /// <summary>
      /// Both panels share the same edit and help handlers; HandleHelp tells them apart by the
      /// sender.
      /// </summary>
      public VMResourceAllocationView() {
         InitializeComponent();
         mMemoryPanel.OnEditAction +=
             new ResourcePanel.EditActionHandler(HandleEdit);
         mCPUPanel.OnEditAction +=
             new ResourcePanel.EditActionHandler(HandleEdit);
         mCPUPanel.OnHelpAction +=
             new ResourcePanel.HeplpActionHandler(HandleHelp);
         mMemoryPanel.OnHelpAction +=
             new ResourcePanel.HeplpActionHandler(HandleHelp);
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
         get {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl propertySpec =
                               new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            propertySpec.AddPropertyId(typeof(Vmomi.VirtualMachine));
            return propertySpec;
         }
      }

      /// <summary>
      /// Turns the poller back on if it already exists; EnableDisableQuickstatsPoll can turn it off
      /// again on the next update when the view is hidden or the VM is off. Errors are shown in a
      /// dialog instead of being passed on.
      /// </summary>
      public override void OnFirstActive() {
         base.OnFirstActive();
         try {
            if(mQuickstatPoll != null) {
               mQuickstatPoll.Enabled = true;
            }

         } catch(Exception e) {
            Dialogs.ShowException(e);
         }
      }

      public override void OnFirstVimContext() {
         // Both panels receive the same single-host flag before the base handler runs.
         mHostClientConnected = mVimContext.Service.Inventory.IsSingleHost;
         mCPUPanel.HostClientConnected = mHostClientConnected;
         mMemoryPanel.HostClientConnected = mHostClientConnected;
         mCPUPanel.IsVMRelated = true;
         mMemoryPanel.IsVMRelated = true;
         base.OnFirstVimContext();
      }

      /// <summary>
      /// The filter feeds OnUpdates, the poller feeds OnQuickstatPoll, and the permission handler
      /// drives the edit links; cleanup must remove that handler with the same entity and delegate.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         base.CreateFilter(ViewFilterSpec());
         CreateQuickstatsPoll();
         mVimContext.Service.PermissionsManager.AddHandler(
                  (Vmomi.ManagedEntity)(mManagedObject as Vmomi.VirtualMachine),
                        OnDisabledMethodChange);
         //Poll to check whether user has permision on this VM
         //or not, to enable edit settings link
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// The edit links are enabled only when the managed object is a VirtualMachine, its service
      /// is a VcService, the Reconfigure privilege is present and the VM is not a secondary VM;
      /// every other case disables both links.
      /// </summary>
      protected virtual void OnDisabledMethodChange(
         VmomiSupport.EntityDisabilityUpdateArgs e) {
         bool enable = false;
         Vmomi.VirtualMachine vm =
            mManagedObject as Vmomi.VirtualMachine;
         if(vm != null) {
            VmomiSupport.VcService vcService = vm.Service as VmomiSupport.VcService;
            if(vcService != null) {
               bool isPrivilegePresent = VpxClient.Common.Util.Helper.HasPrivilege(vm,
                  e.DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure,
                  vcService.PrivilegeIDs.VmConfigPrivIds);
               //Secondary Vms can't be powered on
               enable = isPrivilegePresent && !VmHelper.IsSecondaryVm(vm);
            }
         }
         UpdateVmEditSettingsLinksSate(enable);
      }

      private void UpdateVmEditSettingsLinksSate(bool enable) {
         mMemoryPanel.EnableEditLink(enable);
         mCPUPanel.EnableEditLink(enable);
      }

      protected override void OnVisibleChanged(EventArgs e) {
         // Updates the poller before the base handler runs, so it stops as soon as the view is
         // hidden and restarts when the view is shown while the VM is on.
         EnableDisableQuickstatsPoll();
         base.OnVisibleChanged(e);
      }

      protected override void OnUpdates(
            Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
         // check power state so we can default stats if powered off
         VirtualMachineNode e = (VirtualMachineNode)
                        mManagedObject.Service.Inventory.GetNode(mManagedObject);
         // A missing inventory node counts as powered off, so stats are zeroed rather than read.
         mPoweredOn = (e != null)
               && (e.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn);
         // New objects for each batch, so the panels receive only ids set during this batch, plus
         // the fixed values that ExtractUpdateValues always writes.
         PropertiesDataObject updateCPUObject = new PropertiesDataObject();
         PropertiesDataObject updateMemoryObject = new PropertiesDataObject();
         try {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates) {
               Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fu.ObjectSet;
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in oUpdates) {
                  foreach (Vmomi.Core.PropertyCollector.Change change in
                                                                ou.ChangeSet) {
                     // HandleChange runs before ExtractUpdateValues, so a DRS change on the
                     // cluster affects that change and the changes after it in the same batch, but
                     // not the ones before it.
                     if(ShouldHandleChange(change)) {
                        HandleChange(change, ref updateMemoryObject, 
                                                             ref updateCPUObject);
                        ExtractUpdateValues(change, ref updateCPUObject, 
                                                             ref updateMemoryObject);
                     }
                  }//change
               }//ou
            }//fu
         } catch(Exception ex) {
            // After an error the values collected so far are still derived and sent to the panels
            // below.
            Dialogs.ShowException(ex);
         }
         // Derived values are computed only after the whole batch because they combine ids from
         // different changes: quick stats, config summary, runtime and resource config.
         PopulateGuestMemoryUnaccessedValue(updateMemoryObject);
         PopulateHostMemoryMaximumValue(updateMemoryObject);
         mCPUPanel.RefreshViewData(updateCPUObject);
         mMemoryPanel.RefreshViewData(updateMemoryObject);
         // Runs after mPoweredOn has been refreshed, so a power-off seen in this batch stops the
         // poller.
         EnableDisableQuickstatsPoll();
      }

      /// <summary>
      /// Needs all five ids and is skipped for a single-host connection. Configured is set together
      /// with GuestMaximum because both come from the same MemorySizeMB. Example: Configured 4096,
      /// Private 1000, Shared 500, Swapped 0, Ballooned 100 gives a working set of 1600 and
      /// Unaccessed 2496. A result below zero is stored as 0, and with the VM off the four parts
      /// are 0, so Unaccessed equals Configured.
      /// </summary>
      private void PopulateGuestMemoryUnaccessedValue(
                            PropertiesDataObject updateObject) {
         if(!updateObject.ContainsId(StatsId.GuestMaximum) || 
            !updateObject.ContainsId(StatsId.Private) ||
            !updateObject.ContainsId(StatsId.Shared)  ||
            !updateObject.ContainsId(StatsId.Swapped) || 
            !updateObject.ContainsId(StatsId.Ballooned) ||
            mHostClientConnected) {
            return;
         }
         float workingSet = updateObject[StatsId.Private] + 
                                    updateObject[StatsId.Shared] +
                                    updateObject[StatsId.Swapped] + 
                                    updateObject[StatsId.Ballooned];
         float unaccessed = updateObject[StatsId.Configured] - workingSet;
         updateObject[StatsId.Unaccessed] = unaccessed < 0 ? 0 : unaccessed;
      }

      //In case of Vm Memory maximum = HostMaximum = configured + overhead limit
      //If the Overhead limit is unknown, we assume a 1:1 mapping of Host to
      //guest Memory
      private void PopulateHostMemoryMaximumValue(PropertiesDataObject updateObject) {
         if(!updateObject.ContainsId(StatsId.Configured)) {
            return;
         }
         // With no DrsOverheadLimit, as when DRS is off, the overhead stays 0 and HostMaximum
         // equals Configured.
         float maxOverheadMB = 0;
         if(updateObject.ContainsId(StatsId.DrsOverheadLimit)) {
            maxOverheadMB = updateObject[StatsId.DrsOverheadLimit];
         }
         // The reservation is used only when the limit is negative; a limit of 0, as set for a
         // powered-off VM under DRS, adds nothing. Example: Configured 4096, limit -1, reservation
         // 150 gives HostMaximum 4246.
         if(maxOverheadMB < 0 && updateObject.ContainsId(StatsId.OverheadReservation)) {
            maxOverheadMB = updateObject[StatsId.OverheadReservation];
         }
         updateObject[StatsId.HostMaximum] = updateObject[StatsId.Configured] 
                                                                + maxOverheadMB;
      }


      /// <summary>
      /// Looks only at cluster ConfigInfoEx values; a null Enabled counts as false, and a null
      /// DrsConfig leaves the previous mDrsEnabled unchanged.
      /// </summary>
      protected void HandleChange(Vmomi.Core.PropertyCollector.Change change,
                                 ref PropertiesDataObject updateMemoryObject,
                                 ref PropertiesDataObject updateCPUObject) {
         if(change.Val is Vmomi.Cluster.ConfigInfoEx) {
            Vmomi.Cluster.ConfigInfoEx cci =
               (Vmomi.Cluster.ConfigInfoEx)change.Val;
            if(cci != null) {
               Vmomi.Cluster.DrsConfigInfo drsFlags = cci.DrsConfig;
               if(drsFlags != null) {
                  mDrsEnabled = drsFlags.Enabled ?? false;
               }
            }
         }
      }

      /// <summary>
      /// Called once for each change or polled property. Each SetValue writes only when that data
      /// type supplies the id, so for one change most calls do nothing, and a later change
      /// overwrites an earlier entry with the same id. The forced values below are written on every
      /// call, whatever the data type.
      /// </summary>
      private void ExtractUpdateValues(object data,
                           ref PropertiesDataObject updateCPUObject,
                           ref PropertiesDataObject updateMemoryObject) {
         SetValue(data, updateCPUObject, StatsId.HostMaximum, true);
         SetValue(data, updateCPUObject, StatsId.Reservation, true);
         SetValue(data, updateCPUObject, StatsId.Limit, true);
         SetValue(data, updateCPUObject, StatsId.Shares, true);
         SetValue(data, updateCPUObject, StatsId.SharesLevel, true);
         SetValue(data, updateMemoryObject, StatsId.Reservation, false);
         SetValue(data, updateMemoryObject, StatsId.Limit, false);
         SetValue(data, updateMemoryObject, StatsId.Shares, false);
         SetValue(data, updateMemoryObject, StatsId.SharesLevel, false);
         SetValue(data, updateMemoryObject, StatsId.Configured, false);
         SetValue(data, updateMemoryObject, StatsId.GuestMaximum, false);
         SetValue(data, updateMemoryObject, StatsId.Unaccessed, false);
         SetValue(data, updateMemoryObject, StatsId.OverheadConsumption, false);
         // DRS off or unknown: the overhead reservation comes from runtime info, and both panels
         // get Int64.MinValue for WorstCaseAllocation instead of a reading.
         if(!mDrsEnabled) { // disabled or unknown
            SetValue(data, updateMemoryObject, StatsId.OverheadReservation, false);
            updateMemoryObject[StatsId.WorstCaseAllocation] = Int64.MinValue;
            updateCPUObject[StatsId.WorstCaseAllocation] = Int64.MinValue;

         } else { // drsEnabled
            // DRS on but VM off: zeros are written, and a DrsOverheadLimit of 0 keeps
            // PopulateHostMemoryMaximumValue from adding any overhead.
            if(!mPoweredOn) {// VM Off
               updateMemoryObject[StatsId.DrsOverheadLimit] = 0;
               updateMemoryObject[StatsId.WorstCaseAllocation] = 0;
               updateCPUObject[StatsId.WorstCaseAllocation] = 0;
            } else {
               SetValue(data, updateCPUObject, 
                                    StatsId.WorstCaseAllocation, true);
               SetValue(data, updateMemoryObject, 
                                    StatsId.WorstCaseAllocation, false);
               SetValue(data, updateMemoryObject, 
                                    StatsId.DrsOverheadLimit, false);
            }
         }

         // A powered-off VM gets zeros for every consumption figure instead of whatever the quick
         // stats last reported.
         if(!mPoweredOn) { // VM off
            updateCPUObject[StatsId.Usage] = 0;
            updateCPUObject[StatsId.Demand] = 0;
            updateMemoryObject[StatsId.Usage] = 0;
            updateMemoryObject[StatsId.Private] = 0;
            updateMemoryObject[StatsId.Shared] = 0;
            updateMemoryObject[StatsId.Swapped] = 0;
            updateMemoryObject[StatsId.Ballooned] = 0;
            updateMemoryObject[StatsId.ActiveMemory] = 0;
            updateMemoryObject[StatsId.CompressedMemory] = 0;
         } else { // VM on
            SetValue(data, updateCPUObject, StatsId.Usage, true);
            SetValue(data, updateCPUObject, StatsId.Demand, true);
            SetValue(data, updateMemoryObject, StatsId.Usage, false);
            SetValue(data, updateMemoryObject, StatsId.Private, false);
            SetValue(data, updateMemoryObject, StatsId.Shared, false);
            SetValue(data, updateMemoryObject, StatsId.Swapped, false);
            SetValue(data, updateMemoryObject, StatsId.Ballooned, false);
            SetValue(data, updateMemoryObject, StatsId.ActiveMemory, false);
            SetValue(data, updateMemoryObject, StatsId.CompressedMemory, false);
         }
      }

      /// <summary>
      /// A null from GetValue means the id does not apply to this data type or the server left it
      /// unset; any entry already in dataObject is kept.
      /// </summary>
      private void SetValue(object data, PropertiesDataObject dataObject, 
                                          StatsId id, bool isCPU) {
         float? value = GetValue(data, id, isCPU);
         if(value != null) {
            dataObject[id] = (float)value;
         }
      }

      /// <summary>
      /// Watches four VM paths and, only when the VM's compute resource is a cluster, the cluster's
      /// ConfigurationEx, which is the sole source of mDrsEnabled; for a VM on a standalone host
      /// DRS therefore stays false.
      /// </summary>
      protected Vmomi.Core.PropertyCollector.FilterSpec ViewFilterSpec() {
         Vmomi.Core.PropertyCollector.FilterSpec spec = 
                  Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec os =
            Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         os.Obj = mManagedObject as Vmomi.VirtualMachine;
         Vmomi.Core.PropertyCollector.PropertySpec ps =
            Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         ps.Type = typeof(Vmomi.VirtualMachine);
         ps.PathSet.Append(
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig);
         ps.PathSet.Append(
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Config);
         ps.PathSet.Append(
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime);
         ps.PathSet.Append(
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_);
         spec.ObjectSet.Append(os);
         spec.PropSet.Append(ps);
         Vmomi.ComputeResource computeResource =
            mManagedObject.Service.Inventory.ComputeResourceFor[
               mManagedObject as Vmomi.VirtualMachine];
         if(computeResource is Vmomi.ClusterComputeResource) {
            Vmomi.Core.PropertyCollector.ObjectSpec objForComputeResource =
               computeResource.ToObjectSpec();
            Vmomi.Core.PropertyCollector.PropertySpec pSpecForComputeResource =
               VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.
                                             ConfigurationEx.ToPropertySpec();
            spec.ObjectSet.Append(objForComputeResource);
            spec.PropSet.Append(pSpecForComputeResource);
         }
         return spec;
      }

      private void CreateQuickstatsPoll() {
         // Polls every 20000 ms and asks only for quick stats; it is enabled at once, and
         // EnableDisableQuickstatsPoll adjusts it on the next update or visibility change.
         mQuickstatPoll = new PropertyPoller_PCImpl(20000, QuickStatsPollerFilterSpec(),
            this.OnQuickstatPoll, false);
         mQuickstatPoll.Enabled = true;
      }

      protected bool ShouldHandleChange(
            Vmomi.Core.PropertyCollector.Change change) {
         // Must match the paths requested in ViewFilterSpec; a path added there but not here
         // reaches OnUpdates and is ignored.
         return change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                   PropertyPath.Summary.Config ||
                change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                   PropertyPath.Summary.Runtime ||
                change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                   PropertyPath.ResourceConfig ||
                change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                   PropertyPath.Summary.QuickStats_ ||
                change.Name == VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.
                   PropertyPath.ConfigurationEx;
      }

      /// <summary>
      /// Unlike OnUpdates, no DRS state is read here (the last filter value is used), Unaccessed
      /// and HostMaximum are not derived, and errors are not caught.
      /// </summary>
      private void OnQuickstatPoll(
            Vmomi.Core.PropertyCollector.ObjectContentArray ocArr) {
         VirtualMachineNode e = (VirtualMachineNode)
                  mManagedObject.Service.Inventory.GetNode(mManagedObject);
         mPoweredOn = (e != null)
            && (e.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn);
         PropertiesDataObject updateCPUObject = new PropertiesDataObject();
         PropertiesDataObject updateMemoryObject = new PropertiesDataObject();
         // The poller may be switched off here if the VM is now off or hidden, but this result is
         // still applied below.
         EnableDisableQuickstatsPoll();
         foreach(Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            Vmomi.DynamicPropertyArray propSet = oc.PropSet;
            foreach(Vmomi.DynamicProperty prop in propSet) {
               if((prop.Val != null) && (CheckForQuickstatsPollName(prop.Name))) {
                  // The whole DynamicProperty is passed in; GetValue unwraps its Val.
                  ExtractUpdateValues(prop, ref updateCPUObject,
                                                   ref updateMemoryObject);
               }
            }
         }
         mCPUPanel.RefreshViewData(updateCPUObject);
         mMemoryPanel.RefreshViewData(updateMemoryObject);
      }

      private void EnableDisableQuickstatsPoll() {
         if(mQuickstatPoll == null) {
            return;
         }
         // Polling runs only while the view is visible and the VM is powered on.
         mQuickstatPoll.Enabled = (Visible && mPoweredOn);
      }

      protected override void CleanupManagedObjectRelatedData() {
         // Without a managed object nothing was set up, so there is nothing to tear down.
         if(mManagedObject == null) {
            return;
         }
         mDrsEnabled = false;
         mPoweredOn = false;
         mCPUPanel.ResetResources();
         mMemoryPanel.ResetResources();
         mQuickstatPoll.Destroy();
         mVimContext.Service.PermissionsManager.RemoveHandler(
          (Vmomi.ManagedEntity)(mManagedObject as Vmomi.VirtualMachine),
                                             OnDisabledMethodChange);
         base.CleanupManagedObjectRelatedData();
      }

     /// <summary>
     /// Only the VM itself and only its quick stats path, which is all that OnQuickstatPoll reads.
     /// </summary>
     protected Vmomi.Core.PropertyCollector.FilterSpec
                 QuickStatsPollerFilterSpec() {
         Vmomi.Core.PropertyCollector.FilterSpec spec =
            Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec os =
            Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         os.Obj = mManagedObject as Vmomi.VirtualMachine;
         spec.ObjectSet.Append(os);

         Vmomi.Core.PropertyCollector.PropertySpec ps =
            Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         ps.Type = typeof(Vmomi.VirtualMachine);
         ps.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.
                              PropertyPath.Summary.QuickStats_);
         spec.PropSet.Append(ps);
         return spec;
      }

      protected bool CheckForQuickstatsPollName(QuabeVia.PropertyPath path) {
         return path == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_;
      }


      /// <summary>
      /// Takes either a DynamicProperty from the poller or a Change from the filter and chooses a
      /// reader by the type of the value. Any other type, such as cluster configuration, gives
      /// null. Long results become float, which is exact only up to 2^24.
      /// </summary>
      protected float? GetValue(object property, StatsId statsId, 
                                                            bool isCPU) {
         object data = null;
         if(property is Vmomi.DynamicProperty) {
            data = ((Vmomi.DynamicProperty)property).Val;
         } else if(property is Vmomi.Core.PropertyCollector.Change) {
            data = ((Vmomi.Core.PropertyCollector.Change)property).Val;
         }
         float? val = null;
         if(data is Vmomi.Vm.Summary.QuickStats) {
            Vmomi.Vm.Summary.QuickStats quickStats =
                                       data as Vmomi.Vm.Summary.QuickStats;
            val = GetQuickStatsValue(quickStats, statsId, isCPU);
         } else if(data is Vmomi.Vm.RuntimeInfo) {
            Vmomi.Vm.RuntimeInfo runtimeStats = data as Vmomi.Vm.RuntimeInfo;
            long? propVal = GetRuntimeStatsValue(runtimeStats, statsId, isCPU);
            val = (propVal == null) ? null : (float?)(float)(long)propVal;
         } else if(data is Vmomi.Vm.Summary.ConfigSummary) {
            Vmomi.Vm.Summary.ConfigSummary configSummary =
                                       data as Vmomi.Vm.Summary.ConfigSummary;
            long? propVal = GetSummaryConfigStatsValue(configSummary, statsId);
            val = (propVal == null) ? null : (float?)(float)(long)propVal;
         } else if(data is Vmomi.ResourceConfigSpec) {
            Vmomi.ResourceConfigSpec resorceConfigSpec =
                                       data as Vmomi.ResourceConfigSpec;
            long? propVal = GetResourceConfigStatsValue(resorceConfigSpec,
                                                               statsId, isCPU);
            val = (propVal == null) ? null : (float?)(float)(long)propVal;
         }
         return val;
      }


      /// <summary>
      /// Each field is read as an int and returned as float, and null stays null. Demand exists
      /// only for CPU. WorstCaseAllocation reads the static CPU or memory entitlement. The
      /// memory-only ids ignore isCPU because ExtractUpdateValues requests them only for memory.
      /// </summary>
      private float? GetQuickStatsValue(
            Vmomi.Vm.Summary.QuickStats quickStats,
            StatsId id, bool isCPU) {
         VpxDebug.Assert(quickStats != null);
         switch (id) {
            case StatsId.Usage:
               if(isCPU) {
                  int? v = quickStats.OverallCpuUsage;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               } else {
                  int? v = quickStats.HostMemoryUsage;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.Demand:
               if(isCPU) {
                  int? v = quickStats.OverallCpuDemand;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               } else {
                  return null;
               }
            case StatsId.Private: {
                  int? v = quickStats.PrivateMemory;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.Swapped: {
                  int? v = quickStats.SwappedMemory;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.Ballooned: {
                  int? v = quickStats.BalloonedMemory;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.Shared: {
                  int? v = quickStats.SharedMemory;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.WorstCaseAllocation:
               if(isCPU) {
                  int? v = quickStats.StaticCpuEntitlement;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               } else {
                  int? v = quickStats.StaticMemoryEntitlement;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.ActiveMemory: {
                  int? v = quickStats.GuestMemoryUsage;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.OverheadConsumption: {
                  int? v = quickStats.ConsumedOverheadMemory;
                  if(v == null) {
                     return null;
                  } else {
                     return (float)(int)v;
                  }
               }
            case StatsId.CompressedMemory: {
                  long? v = quickStats.CompressedMemory;
                  // CompressedMemory is a long and is converted from KB to MB with Helper.KBToMB,
                  // unlike the int fields.
                  return (v != null) ? (float)Helper.KBToMB((long)v) : 
                     (float?)quickStats.CompressedMemory;
               }
            default:
               return null;
         }
      }

      private long? GetRuntimeStatsValue(Vmomi.Vm.RuntimeInfo info,
                  StatsId id, bool isCPU) {
         VpxDebug.Assert(info != null);
         // HostMaximum is read here only for CPU; the memory HostMaximum is derived in
         // PopulateHostMemoryMaximumValue.
         if(isCPU && (id == StatsId.HostMaximum)) {
            int? v = info.MaxCpuUsage;
            return (v == null) ? null : (long?)(long)(int)v;
         } else if(id == StatsId.OverheadReservation) {
            // MemoryOverhead is converted from bytes to MB with Helper.BToMB before it is used as
            // OverheadReservation.
            if(info.MemoryOverhead != null)
               return Helper.BToMB((long)info.MemoryOverhead);
         }
         return null;
      }

      private long? GetSummaryConfigStatsValue(
            Vmomi.Vm.Summary.ConfigSummary configSummary, StatsId id) {
         VpxDebug.Assert(configSummary != null);
         switch (id) {
            // GuestMaximum and Configured both come from MemorySizeMB, so one config summary
            // always sets both or neither.
            case StatsId.GuestMaximum: {
                  int? v = configSummary.MemorySizeMB;
                  return (v == null) ? null : (long?)(long)(int)v;
               }
            case StatsId.Configured: {
                  int? v = configSummary.MemorySizeMB;
                  return (v == null) ? null : (long?)(long)(int)v;
               }
            default:
               return null;
         }
      }

      private long? GetResourceConfigStatsValue(
            Vmomi.ResourceConfigSpec spec, StatsId id, bool isCPU) {
         VpxDebug.Assert(spec != null);
         Vmomi.ResourceAllocationInfo allocation = null;
         // isCPU picks the CPU or the memory allocation, so the same ids serve both panels.
         if(isCPU) {
            allocation = spec.CpuAllocation;
         } else {
            allocation = spec.MemoryAllocation;
         }
         switch (id) {
            case StatsId.Limit:
               return allocation.Limit;
            case StatsId.Reservation:
               return allocation.Reservation != null ? allocation.Reservation : null;
            case StatsId.Shares:
               long? value = null;
               if(allocation.Shares != null) {
                  // Custom shares carry an explicit count; for any other level the count comes
                  // from Helper.GetShareValue using the VM's CPU count or memory size, and it is
                  // null when the VM or its config cannot be obtained.
                  if(allocation.Shares.Level_ == Vmomi.SharesInfo.Level.custom)
                     value = allocation.Shares.Shares;
                  else {
                     Vmomi.VirtualMachine vm =
                        (mManagedObject as Vmomi.VirtualMachine);
                     if(vm == null) {
                        return null;
                     }
                     Vmomi.Vm.ConfigInfo vmConfig = vm.GetConfig();
                     if(vmConfig == null) {
                        return null;
                     }
                     if(isCPU) {
                        value = (long)Helper.GetShareValue(
                           Helper.ShareType.CPU, allocation.Shares.Level_,
                           vmConfig.Hardware.NumCPU);
                     } else {
                        value = (long)Helper.GetShareValue(
                           Helper.ShareType.MEMORY, allocation.Shares.Level_,
                           vmConfig.Hardware.MemoryMB);
                     }
                  }
               }
               return value;
            case StatsId.SharesLevel:
               // The share level is passed on as its enum's integer value.
               return (int)allocation.Shares.Level_;
            case StatsId.DrsOverheadLimit:
               return allocation.OverheadLimit != null ? allocation.OverheadLimit :
                  null;
            // should never happen
            default:
               return null;
         }
      }

      public void HandleEdit() {
         // The VM to edit is taken from the context data rather than from mManagedObject.
         Vmomi.VirtualMachine vm = mVimContext.Data.Properties<Vmomi.VirtualMachine>();
         VpxClient.Common.UiCommands.VirtualMachine.Edit(vm);
      }

      public void HandleHelp(object sender) {
         // Picks the help topic by the panel that raised the event; any other sender shows
         // nothing.
         if(sender == mCPUPanel) {
            VmHelp.ShowHTMLHelp("IDH_INV_VM_RESOURCE_CPU");
         } else if(sender == mMemoryPanel) {
            VmHelp.ShowHTMLHelp("IDH_INV_VM_RESOURCE_MEM");
         }
      }

      protected override void Dispose(bool disposing) {
         // Disposes designer components only on an explicit dispose, not from a finalizer.
         if(disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The resource settings are applied to each panel before its explicit properties, so the
      /// explicit values below replace any from resources. Each panel's Id selects CPU or memory,
      /// and HostClientConnected stays false until OnFirstVimContext sets it.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(VMResourceAllocationView));
         this.mMemoryPanel = new ResourcePanel();
         this.mCPUPanel = new ResourcePanel();
         this.SuspendLayout();
         //
         // mMemoryPanel
         //
         resources.ApplyResources(this.mMemoryPanel, "mMemoryPanel");
         this.mMemoryPanel.BackColor = System.Drawing.Color.White;
         this.mMemoryPanel.HostClientConnected = false;
         this.mMemoryPanel.Id = ResourceID.Memory;
         this.mMemoryPanel.Name = "mMemoryPanel";
         //
         // mCPUPanel
         //
         resources.ApplyResources(this.mCPUPanel, "mCPUPanel");
         this.mCPUPanel.BackColor = System.Drawing.Color.White;
         this.mCPUPanel.HostClientConnected = false;
         this.mCPUPanel.Id = ResourceID.CPU;
         this.mCPUPanel.Name = "mCPUPanel";
         //
         // VMResourceAllocationView
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mMemoryPanel);
         this.Controls.Add(this.mCPUPanel);
         this.Name = "VMResourceAllocationView";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
