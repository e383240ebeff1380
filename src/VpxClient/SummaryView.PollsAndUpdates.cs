/*
 * Binds a virtual machine's summary page to live server data and keeps it current. A refresh reads
 * the VM's properties and registers a property-collector filter for summary, guest, config,
 * runtime and recent-task properties. It also builds a quickstats poller and hooks inventory-node,
 * permission and screenshot handlers, and cleanup blanks the labels and removes those handlers.
 * OnUpdates routes each changed property by its path name to a widget-refresh method, while the
 * poll callbacks format CPU, memory and fault-tolerance figures. mCurrentFTConfig, set from the
 * FtInfo update, decides whether fault-tolerance labels are written and which paths the secondary
 * poll requests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vm = Vmomi.Vm;
using Vmomi.Core;
using Vmomi.Option;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.VM;
using VpxClient.Common.Localization;
using Localization = VpxClient.Common.Localization;
using VpxClient.DatastoreBrowserUtils;
using VpxClient.VMMigration;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.WizardFramework;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Format = EvteTo.CustomControls.Format;

namespace VpxClient
{
   public partial class SummaryView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Registered in RefreshManagedObjectRelatedData for both ManageCustomFields and
      /// SetCustomField on this VM, so a change to either privilege re-evaluates the edit button.
      /// </summary>
      private void OnPrivilegesChanged(PrivilegeUpdateArgs e)
      {
         CheckEditAnnotationsLinkEnabled();
      }

      /// <summary>
      /// Tries three checks in order and stops at the first that passes: SetCustomField, then
      /// ManageCustomFields, then the Reconfigure method together with the Config.Annotation
      /// privilege. If none passes, the code falls through and disables mButtonEdit.
      /// </summary>
      private void CheckEditAnnotationsLinkEnabled()
      {
         // check the priv/method at the posisble scope
         // enable the editAnnotaions link

         if (Helper.CheckPrivilegeOnEntity(mVirtualMachine, PrivilegeIds.Global.SetCustomField))
         {
            mButtonEdit.Enabled = true;
            return;
         }
         else
         {
            if (Helper.CheckPrivilegeOnEntity(mVirtualMachine, PrivilegeIds.Global.ManageCustomFields))
            {
               mButtonEdit.Enabled = true;
               return;
            }
            else
            {
               // check reconfigure priv up the tree
               ReadOnlySet<MethodName> methodsDisabled = mVirtualMachine.Service.PermissionsManager.MethodsDisabledOnEntity(mVirtualMachine);
               // Passes the set of methods disabled on this VM along with the Reconfigure method
               // and the annotation privilege, so a disabled Reconfigure method can deny the
               // button even when the privilege is held.
               if (Helper.HasPrivilege(mVirtualMachine, methodsDisabled, MetaTypes.Vmomi.VirtualMachine.Reconfigure,
               PrivilegeIds.VirtualMachine.Config.Annotation))
               {
                  mButtonEdit.Enabled = true;
                  return;
               }
            }
         }
         // default
         mButtonEdit.Enabled = false;
         return;
      }

      /// <summary>
      /// Order matters here. mVirtualMachine must be assigned before CreateFilters, the node lookup
      /// and the permission registrations, because all of them read it. The base refresh runs last.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         InitSummary();
         // CreateFilters uses this value as the filter's root object, and the node lookup below
         // uses it too.
         mVirtualMachine = mVimContext.Data.Properties<VirtualMachine>();
         CreateFilters();
         CreateQuickstatsPoll();

         // GetNode can return null, and the block below handles that. When it does, no node
         // listeners are attached and mCurrentFTState is not updated.
         VirtualMachineNode node = (VirtualMachineNode)mVimContext.Service.Inventory.GetNode((ManagedObject)mVirtualMachine);
         if (node != null)
         {
            node.ExtraConfigChangeListeners += OnExtraConfigChange;
            // Custom-value listeners are attached only when the inventory is not a single host. On
            // a single host the attributes section is never fed from here.
            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
               node.CustomValueChangeListeners += OnCustomValueChange;
               // The listener tells of later changes only, so the machine's own values are taken now.
               OnCustomValueChange(node, node.Value<CustomFieldsManager.ValueArray>("customValue"));
            }
            // This snapshot of the fault-tolerance state is compared with running in
            // OnQuickstatPoll to decide whether the latency, bandwidth and status figures are
            // shown.
            mCurrentFTState = node.FaultToleranceState;
         }

         // The handler routes disabled-method updates for this VM to OnDisabledMethodChange.
         mDisabledMethodHandler = new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange);
         mVimContext.Service.PermissionsManager.AddHandler(mVirtualMachine, mDisabledMethodHandler);

         if (mVirtualMachine != null)
         {
            // The same privilege ids and delegate are passed to RemoveHandler in
            // CleanupManagedObjectRelatedData, so the two calls pair up.
            VIService.PermissionsManager.AddHandler(mVirtualMachine,
                                                       PrivilegeIds.Global.ManageCustomFields,
                                                        OnPrivilegesChanged);

            VIService.PermissionsManager.AddHandler(mVirtualMachine,
                                                       PrivilegeIds.Global.SetCustomField,
                                                        OnPrivilegesChanged);
         }

         // Detached again in CleanupManagedObjectRelatedData.
         mScreenshotGrabber.OnScreenshot += OnScreenshotReturn;


         // Storage profile data is loaded only for multi-host inventories, matching the other
         // IsSingleHost checks in this class.
         if (!VIService.Inventory.IsSingleHost)
         {
            RefreshStorageProfileData();
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Returns at once when no managed object is bound. Otherwise it blanks every label and
      /// resets the migration flags to their defaults. It then empties the datastore and network
      /// lists, drops the fault-tolerance state and detaches the handlers added during refresh. The
      /// base cleanup runs last.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mManagedObject == null)
         {
            return;
         }
         mLabelGuestOS.Text = "";
         mLabelVMVersion.Text = "";
         mLabelResourcesCPU.Text = "";
         mLabelResourcesMemory.Text = "";
         mLabelMemoryOverhead.Text = "";
         mLabelTools.Text = "";
         mLabelIP.Text = "";
         mShowAllIPAdressesButton.Text = "";
         mLabelDNS.Text = "";
         mStateLinkLabel.Text = "";
         mLabelHost.Text = "";
         mLabelActiveTasks.Text = "";
         mLabelCpuUtilization.Text = "";
         mLabelMemUtilization.Text = "";
         mLabelGuestMemUtilization.Text = "";
         // The chained assignment clears both the text and the tooltip with one value.
         mLabelProvisionedStorage.Text = mLabelProvisionedStorage.TooltipText = "";
         mLabelUnsharedStorage.Text = mLabelUnsharedStorage.TooltipText = "";
         mLabelCommittedStorage.Text = mLabelCommittedStorage.TooltipText = "";
         // Clear the notes
         mNotesText = "";
         mProductNameLabel.Text = string.Empty;
         mProductUrlLinkLabel.Text = string.Empty;
         mVersionLabel.Text = string.Empty;
         mVendorLabel.Text = string.Empty;
         mVendorUrlLinkLabel.Text = string.Empty;
         mParentVAppLinkLabel.Text = string.Empty;

         // These are the defaults that OnExtraConfigChange reads when choosing which migrate
         // command to show.
         mMigrationPermitted = true;
         mCompleteVMotionNeeded = false;

         mDatastoreView.List.RemoveItems(true);
         mNetworkView.List.RemoveItems(true);

         // With mCurrentFTConfig null, OnQuickstatPoll treats the VM as not a fault-tolerance
         // primary until a new FtInfo update arrives.
         mFTSecondaryVM = null;
         mCurrentFTConfig = null;

         RemoveConfigIssuesIfAny();
         ClearFTLabelsText();

         mConsolePicture.Image = null;

         RemoveTreeNodeDataChangeHandlers();
         UndoVmSpecificExternallyRegisteredHandlers();
         DatastoreCallbacks.UnregisterAllCallbacks(mDatastoreView);

         // Mirrors the multi-host condition. The as-cast means a service that is not a VcService
         // is skipped rather than throwing.
         if (!mVimContext.Service.Inventory.IsSingleHost)
         {
            VcService vcService = mVimContext.Service as VcService;
            if (vcService != null)
            {
               vcService.OnCustomFieldsChange -= OnCustomFieldsChange;
            }
         }

         // mActiveTasks may be null here, so it is cleared only when present.
         if (mActiveTasks != null)
         {
            mActiveTasks.Clear();
         }

         if (mVirtualMachine != null)
         {

            VIService.PermissionsManager.RemoveHandler(mVirtualMachine,
                                                         PrivilegeIds.Global.ManageCustomFields,
                                                         OnPrivilegesChanged);

            VIService.PermissionsManager.RemoveHandler(mVirtualMachine,
                                                         PrivilegeIds.Global.SetCustomField,
                                                         OnPrivilegesChanged);
         }

         RemoveQuestionIfAny();

         mScreenshotGrabber.OnScreenshot -= OnScreenshotReturn;

         base.CleanupManagedObjectRelatedData();

      }

      /// <summary>
      /// Runs at the start of every poll callback. Each poll stays enabled only if the view is
      /// visible, its VM's node is found and that VM is powered on. The fault-tolerance poll is
      /// judged by the secondary VM's node, and only when both that poll and mFTSecondaryVM exist.
      /// </summary>
      private void EnableDisableQuickstatsPolls()
      {
         if (mQuickstatPoll != null)
         {
            VirtualMachineNode node = (VirtualMachineNode)mVimContext.Service.Inventory.GetNode(mVirtualMachine);
            bool status = this.Visible && node != null && node.PowerState == VirtualMachine.PowerState.poweredOn;
            mQuickstatPoll.Enabled = status;
         }
         if (mFTQuickstatPoll != null && mFTSecondaryVM != null)
         {
            VirtualMachineNode node = (VirtualMachineNode)mVimContext.Service.Inventory.GetNode(mFTSecondaryVM);
            bool status = this.Visible && node != null && node.PowerState == VirtualMachine.PowerState.poweredOn;
            mFTQuickstatPoll.Enabled = status;
         }
      }

      /// <summary>
      /// Called once directly during refresh with the node's current values, and afterwards by the
      /// node listener. It stores the array and rebuilds the attributes section.
      /// </summary>
      private void OnCustomValueChange(InventoryTreeNode node, CustomFieldsManager.ValueArray customValue)
      {
         mCustomValue = customValue;
         AddAttributesToSummary();
      }

      /// <summary>
      /// When migration is permitted, exactly one of the two commands is visible; when it is not,
      /// neither is. For example, permitted true and complete-vMotion needed true hides Migrate and
      /// shows Complete Migration.
      /// </summary>
      private void OnExtraConfigChange(VirtualMachineNode node, OptionValueArray extraConfig)
      {
         mCompleteVMotionNeeded = MigrationFacade.NeedsCompleteVmotion(extraConfig);
         mCommandListItemMigrate.Visible = (mMigrationPermitted && !mCompleteVMotionNeeded);
         mCommandListItemCompleteMigration.Visible = (mMigrationPermitted && mCompleteVMotionNeeded);
      }

      /// <summary>
      /// This follows visibility only. A poll turned on here for a powered-off VM is turned off
      /// again by EnableDisableQuickstatsPolls on its next callback.
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         if (mQuickstatPoll != null)
         {
            mQuickstatPoll.Enabled = Visible;
         }
         if (mFTQuickstatPoll != null)
         {
            mFTQuickstatPoll.Enabled = Visible;
         }
         base.OnVisibleChanged(e);
      }

      /// <summary>
      /// Builds one filter rooted at the VM. Its changes arrive in OnUpdates. AlarmActionsEnabled
      /// and ParentVApp are requested only for multi-host inventories.
      /// </summary>
      private void CreateFilters()
      {
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();

         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = mVirtualMachine;

         // The traversal along recentTask brings the Task objects linked from the VM into the
         // filter. Without it, the Task info spec below would never match anything and active
         // tasks would not update.
         PropertyCollector.TraversalSpec tSpec = PropertyCollector.TraversalSpec.NewInstance();

         tSpec.Type = typeof(VirtualMachine);

         tSpec.Path = MetaTypes.Vmomi.VirtualMachine.PropertyPath.RecentTask;
         objSpec.SelectSet.Append(tSpec);

         filterSpec.ObjectSet.Append(objSpec);

         //RecentTasks
         PropertyCollector.PropertySpec taskPSpec = PropertyCollector.PropertySpec.NewInstance();

         taskPSpec.Type = typeof(Task);
         taskPSpec.PathSet.Append(MetaTypes.Vmomi.Task.PropertyPath.Info);

         PropertyCollector.PropertySpec pSpec = PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(VirtualMachine);

         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.ConfigIssue);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Question);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.RecordReplayState);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.DefaultPowerOps);

         if (!mVimContext.Service.Inventory.IsSingleHost)
         {
            pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled);
            pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.ParentVApp);
         }
         filterSpec.PropSet.Append(pSpec);
         filterSpec.PropSet.Append(taskPSpec);
         // Both property specs must be in the filter spec before it is registered, since
         // CreateFilter receives the finished spec.
         CreateFilter(filterSpec);
      }

      /// <summary>
      /// Polls the secondary VM named by mFTSecondaryVM and delivers results to OnFTQuickstatPoll.
      /// mCurrentFTConfig must be non-null when this runs, because its Role is read directly.
      /// </summary>
      private void CreateFTQuickstatsPoll()
      {
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = mFTSecondaryVM;
         filterSpec.ObjectSet.Append(objSpec);

         PropertyCollector.PropertySpec pSpec = PropertyCollector.PropertySpec.NewInstance();

         pSpec.Type = typeof(VirtualMachine);

         // CPU and guest memory are requested only when the current role is primary. Otherwise the
         // property spec is added with an empty path set.
         if (VmHelper.IsPrimaryVm(mCurrentFTConfig.Role))
         {
            pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage);
            pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage);
         }
         filterSpec.PropSet.Append(pSpec);

         mFTQuickstatPoll = new Common.PropertyPoller_PCImpl(20000, filterSpec, OnFTQuickstatPoll, false);

      }

      /// <summary>
      /// Polls six quickstats paths on mManagedObject and delivers them to OnQuickstatPoll. The
      /// fault-tolerance paths are requested for every VM, but OnQuickstatPoll uses them only for a
      /// primary.
      /// </summary>
      private void CreateQuickstatsPoll()
      {
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = mManagedObject;
         filterSpec.ObjectSet.Append(objSpec);

         PropertyCollector.PropertySpec pSpec = PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(VirtualMachine);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtSecondaryLatency);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtLatencyStatus);
         pSpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtLogBandwidth);
         filterSpec.PropSet.Append(pSpec);

         mQuickstatPoll = new Common.PropertyPoller_PCImpl(20000, filterSpec, OnQuickstatPoll, false);
      }

      /// <summary>
      /// Turns on both polls without checking power state after the base activation. Any exception
      /// is shown in a dialog instead of propagating.
      /// </summary>
      public override void OnFirstActive()
      {
         base.OnFirstActive();
         try
         {
            if (mQuickstatPoll != null)
            {
               mQuickstatPoll.Enabled = true;
            }
            if (mFTQuickstatPoll != null)
            {
               mFTQuickstatPoll.Enabled = true;
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Re-applies the visibility and power checks first. It then writes secondary CPU and memory
      /// only for a primary role. Null values are skipped, so those labels keep their previous
      /// text.
      /// </summary>
      private void OnFTQuickstatPoll(PropertyCollector.ObjectContentArray ocArr)
      {
         EnableDisableQuickstatsPolls();

         if (!VmHelper.IsPrimaryVm(mCurrentFTConfig.Role))
         {
            return;
         }

         foreach (PropertyCollector.ObjectContent oc in ocArr)
         {
            DynamicPropertyArray props = oc.PropSet;
            foreach (DynamicProperty dp in props)
            {
               if (dp.Val != null)
               {
                  if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage)
                  {
                     int mhz = Convert.ToInt32(dp.Val);
                     mLabelFTSecondaryCPU.Text = string.Format(Localization.Resource.GetString("Common.Util.ParamsMHz"), mhz);
                  }
                  else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage)
                  {
                     int mb = Convert.ToInt32(dp.Val);
                     mLabelFTSecondaryMemory.Text = Format.Storage(mb, 2, "m", "m", "B", 1024);
                  }
               }
            }
         }
      }

      /// <summary>
      /// The fault-tolerance flag is worked out per object content from mCurrentFTConfig. Null
      /// values are skipped, so a label keeps its last text.
      /// </summary>
      private void OnQuickstatPoll(PropertyCollector.ObjectContentArray ocArr)
      {
         EnableDisableQuickstatsPolls();

         foreach (PropertyCollector.ObjectContent oc in ocArr)
         {
            DynamicPropertyArray props = oc.PropSet;

            // When this stays false, the latency, bandwidth and status labels are left untouched
            // rather than cleared.
            bool isValidFt = false;
            if (mCurrentFTConfig != null && VmHelper.IsPrimaryVm(mCurrentFTConfig.Role))
            {
               isValidFt = true;

            }
            foreach (DynamicProperty dp in props)
            {
               if (dp.Val != null)
               {
                  // Conversion happens before the name test, so every requested path is expected
                  // to hold a numeric value.
                  int value = Convert.ToInt32(dp.Val);
                  if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage)
                  {
                     mLabelCpuUtilization.Text = string.Format(Localization.Resource.GetString("Common.Util.ParamsMHz"), value);
                  }
                  else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage)
                  {
                     mLabelMemUtilization.Text = Format.Storage(value, 2, "m", "m", "B", 1024);
                  }
                  else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtSecondaryLatency)
                  {
                     if (isValidFt)
                     {
                        // A negative value, or a fault-tolerance state other than running, shows
                        // the not-available text. Otherwise the raw value is divided by 1000: for
                        // example, 2500 becomes 2.5 followed by the localized time unit.
                        if (value < 0 || mCurrentFTState != VirtualMachine.FaultToleranceState.running)
                        {
                           mLabelFtSecondaryLatency.Text = Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
                        }
                        else
                        {
                           double latency = ((double)value)/1000;
                           mLabelFtSecondaryLatency.Text = latency.ToString() + " " + Localization.Resource.GetString("Vm.Summary.FtLatencyTimeUnit");
                        }
                     }
                  }
                  else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtLogBandwidth)
                  {
                     if (isValidFt)
                     {
                        // The same rule as latency applies, but the value is shown unscaled: for
                        // example, 120 becomes "120" plus the localized bandwidth unit.
                        if (value < 0 || mCurrentFTState != VirtualMachine.FaultToleranceState.running)
                        {
                           mLabelFtLogBandwidth.Text = Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
                        }
                        else
                        {
                           mLabelFtLogBandwidth.Text = value.ToString() + " " + Localization.Resource.GetString("Vm.Summary.FtLogBandwidthUnit");
                        }
                     }
                  }
                  else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.FtLatencyStatus)
                  {
                     if (isValidFt)
                     {
                        if (mCurrentFTState == VirtualMachine.FaultToleranceState.running)
                        {
                           // The numeric value is cast straight to the ManagedEntity.Status enum,
                           // so it must match one of its members.
                           SetFtLatencyStatus((ManagedEntity.Status)value);
                        }
                        else
                        {
                           // If ft-state is not protected show status as gray
                           SetFtLatencyStatus(ManagedEntity.Status.gray);
                        }
                     }
                  }
                  else
                  {
                     // Of the six requested paths, only GuestMemoryUsage reaches this branch. Any
                     // other unmatched name would also be written here as guest memory.
                     mLabelGuestMemUtilization.Text = Format.Storage(value, 2, "m", "m", "B", 1024);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Walks each filter update from CreateFilters and dispatches every change by its property
      /// path name. Tasks that leave the filter are removed from the active list. An exception is
      /// shown in a dialog, and the rest of that batch is not processed.
      /// </summary>
      protected override void OnUpdates(PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {

            foreach (PropertyCollector.FilterUpdate f in fUpdates)
            {
					PropertyCollector.ObjectUpdateArray ous = f.ObjectSet;
					foreach (PropertyCollector.ObjectUpdate ou in ous)
					{
						// The exact type is compared. A leave update for a Task means it is no
						// longer among the VM's recent tasks.
						if (ou.Obj.GetType() == typeof(Task))
						{
							if (ou.Kind_ == PropertyCollector.ObjectUpdate.Kind.leave)
							{
								RemoveActiveTask(ou.Obj);
							}
						}
						foreach (PropertyCollector.Change c in ou.ChangeSet)
						{
							if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary)
							{
								Vm.Summary summary = (Vm.Summary)c.Val;
								RefreshSummaryWidgets(summary);
								if (summary != null && summary.Runtime != null)
								{
									// Powered-on enables the polls according to visibility. Other
									// power states leave them as they are until
									// EnableDisableQuickstatsPolls runs on the next poll callback.
									if (summary.Runtime.PowerState == VirtualMachine.PowerState.poweredOn)
									{
										mQuickstatPoll.Enabled = Visible;
										if (mFTQuickstatPoll != null)
										{
											mFTQuickstatPoll.Enabled = Visible;
										}
									}
									// Called for every non-null summary runtime, so the protection
									// icon follows each summary change.
									UpdateVmProtectionState(summary.Runtime.DasVmProtection);
								}
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest)
							{
								RefreshVmIpAddresses((Vm.GuestInfo)c.Val);
							}
							else if (c.Name == MetaTypes.Vmomi.Task.PropertyPath.Info)
							{
								AddActiveTask((TaskInfo)c.Val, ou.Obj);
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.ConfigIssue)
							{
								UpdateConfigIssues((Vmomi.Event.EventArray)c.Val);
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Question)
							{
								// A null question means none is pending, so any question shown
								// earlier is removed.
								if (c.Val != null)
								{
									ShowQuestion((Vm.QuestionInfo)c.Val);
								}
								else
								{
									RemoveQuestionIfAny();
								}
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
							{
								Vm.Device.VirtualDeviceArray devices = (Vm.Device.VirtualDeviceArray)c.Val;
								UpdateNetworkList(devices);
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo)
							{
								// Stored before UpdateFTPanel runs. The poll callbacks also read
								// it to decide whether the VM is a fault-tolerance primary.
								mCurrentFTConfig = (Vm.FaultToleranceConfigInfo)c.Val;
								UpdateFTPanel();
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled)
							{
								if (c.Val != null)
								{
									// The value is negated, so the alarm-actions labels are shown
									// when alarm actions are disabled. A null value leaves them
									// unchanged.
									ShowAlarmActionsLabels(!(bool)c.Val);
								}
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version)
							{
								this.UpdateVMVersion(c.Val as string);
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.RecordReplayState)
							{
								// For fault-tolerance VMs both record/replay labels stay hidden.
								// For others they show only when the state is not inactive, and
								// the text is the enum name.
								bool show = !VmHelper.IsFtVm(mVirtualMachine);
								mRecordReplayStatusLabelName.Visible = show;
								mRecordReplayStatusLabelValue.Visible = show;

								if (show) {
									VirtualMachine.RecordReplayState replayState = (VirtualMachine.RecordReplayState)c.Val;

									if (replayState == VirtualMachine.RecordReplayState.inactive)
									{
										mRecordReplayStatusLabelValue.Visible = false;
										mRecordReplayStatusLabelName.Visible = false;
									}
									else
									{
										mRecordReplayStatusLabelName.Visible = true;
										mRecordReplayStatusLabelValue.Visible = true;
										mRecordReplayStatusLabelValue.Text = replayState.ToString();
									}
								}
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.DefaultPowerOps)
							{
								UpdatePowerOpCommands((Vm.DefaultPowerOpInfo)c.Val);
							}
							else if (c.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.ParentVApp)
							{
								RefreshParentVApp((ManagedEntity)c.Val);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}
		}

      /// <summary>
      /// Maps the protection state to an icon, a label and mIsVmDasProtected. A null state gives
      /// unknown and a null flag. DasProtected false gives a red icon, the Unprotected text and a
      /// flag of false.
      /// </summary>
      private void UpdateVmProtectionState(Vm.RuntimeInfo.DasProtectionState psState)
      {
         // A default Nullable<bool> has no value, and it is kept as is when psState is null.
         Nullable<bool> nullVar = new Nullable<bool>();
         if (psState == null)
         {
            mProtectionStatePictureBox.Image = Resource.GetImage("icons/status-unknown");
            mVmProtectionStateLabel.Text = Resource.GetString("Common.VmDasState.NA");
         }
         else if (psState.DasProtected)
         {
            mProtectionStatePictureBox.Image = Resource.GetImage("icons/status-green");
            mVmProtectionStateLabel.Text = Resource.GetString("Common.VmDasState.Protected");
            nullVar = new Nullable<bool>(psState.DasProtected);
         }
         else
         {
            mProtectionStatePictureBox.Image = Resource.GetImage("icons/status-red");
            mVmProtectionStateLabel.Text = Resource.GetString("Common.VmDasState.Unprotected");
            nullVar = new Nullable<bool>(psState.DasProtected);
         }
         mIsVmDasProtected = nullVar;
      }
   }
}
