/*
 * Shows the summary of a resource pool: CPU and memory resource panels, a general panel with VM,
 * vApp and child pool counts, and a command list. Data arrives by three paths. OnUpdates receives
 * property-collector changes. A 20-second quick-stats poller feeds OnQuickstatPoll. A live
 * provider of powered-on VMs under the pool reports through OnDataRetrieved. Each property change
 * is turned into per-batch CPU and memory PropertiesDataObjects by ExtractUpdateValues and
 * GetValue, which the two ResourcePanels then display. RefreshManagedObjectRelatedData attaches
 * the data sources and the inventory and permission handlers; CleanupManagedObjectRelatedData and
 * Dispose detach them. The single-host flag set in OnFirstVimContext decides which usage
 * properties are polled and read.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Statistics;
using VpxClientCommon;
using VpxClientCommon.Util;
using VmomiSupport;
using VmomiSupport.Providers;
using Vmomi;
using Vmomi.Core;
using static Vmomi.Core.PropertyCollector;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Inventory = VmomiSupport.Inventory;

namespace VpxClient {
   /// <summary>
   /// Displays the summary of a resource pool.
   /// </summary>
   public class ResourceSummary : ViewData {

      /// <summary>
      /// Last ResourceConfigSpec seen by GetValue, handed to the edit dialog so it opens with the
      /// values the panels show; null until the first config value arrives.
      /// </summary>
      private Vmomi.ResourceConfigSpec mResourceConfigData = null;
      /// <summary>
      /// Last RuntimeInfo seen by GetValue, passed to the edit dialog together with
      /// mResourceConfigData.
      /// </summary>
      private Vmomi.ResourcePool.RuntimeInfo mRuntimeInfo = null;
      /// <summary>
      /// Set from the cluster DRS config in HandleDrsEnabled and reset on cleanup; while false,
      /// ExtractUpdateValues sends long.MinValue for worst-case allocation instead of reading it.
      /// </summary>
      private bool mDrsEnabled = false; // false - not enabled
      /// <summary>
      /// True when the inventory is a single host; switches quick-stats polling to runtime CPU and
      /// memory usage, skips the unaccessed-memory calculation and hides the vApp row.
      /// </summary>
      private bool mHostClientConnected;
      /// <summary>
      /// Reset to true on every attach so New VM stays hidden until a permission callback reports
      /// whether CreateVm is disabled.
      /// </summary>
      private bool mCreateVmDisabled = true;

      /// <summary>
      /// 60000 ms, so the powered-on VM search refreshes every 60 seconds.
      /// </summary>
      private const int SEARCH_POLLING_INTERVAL = 60000; // Used in new vm summary updating

      /// <summary>
      /// Created in CreatePollers and enabled or disabled with the control's visibility.
      /// </summary>
      private PropertyPoller<ObjectContentArray> mQuickstatsPoller;
      /// <summary>
      /// Live set of powered-on VMs under the pool; its subscription follows visibility, and it is
      /// disposed on cleanup.
      /// </summary>
      private LiveFilterOrderObjectSetProvider<VirtualMachine> mFilterOrderRetriever;

      /// <summary>
      /// Cached running-VM counts (directly in this pool, and in the whole subtree), kept between
      /// calls because the two callers of UpdateRunningVmCounts each supply only part of the data.
      /// </summary>
      private int _descendantRunningVMsCount, _childRunningVMsCount;
      #region designer

      private SlidePanel mGeneralSlidePanel;
      private Label mNumChildResPools;
      private Label mNumChildResPoolsLabel;
      private Label mNumRunningVMsText;
      private Label mNumRunningVMsLabel;
      private Label mNumVMs;
      private Label mNumVMsLabel;
      private Label mDescriptionLabel;
      private Panel mGeneralPlaceHolderPanel;
      private Panel mGeneralResourceInfoPanel;
      private Panel mGeneralAlarmActionsPanel;
      private Label mAlarmActionsStatusLabel;
      private Label mAlarmActionsLabel;
      private Label mVMsImage;
      private Label mChildResImage;
      private Label mPoweredOnVMsImage;
      /// <summary>
      /// False while the general panel waits for topology data; drives the panel's Loading state.
      /// </summary>
      private bool mTopologyRetrieved;
      private CommandListItem mCommandItemNewResourcePool;
      private CommandListItem mCommandItemNewVM;
      private CommandList mCommandList;
      private CommandListItem mCommandItemEditResourcePool;
      private SlidePanel mCmdSlidePanel;
      private ResourcePanel mCPUPanel;
      private ResourcePanel mMemoryPanel;
      private TableLayoutPanel mLeftPlaceHolderTableLayoutPanel;
      private Label mChildVAppImage;
      private Label mNumChildVApps;
      private Label mNumchildVAppsLabel;

      #endregion designer

      public ResourceSummary()
      {
         InitializeComponent();
         
         // Attach event handlers
         mMemoryPanel.OnEditAction += HandleEdit;
         // Both panels share one edit handler and one help handler; HandleHelp tells the panels
         // apart by the sender.
         mCPUPanel.OnEditAction += HandleEdit;
         mMemoryPanel.OnHelpAction += HandleHelp;
         mCPUPanel.OnHelpAction += HandleHelp;

         // Icons are assigned here instead of in the designer layout.
         mVMsImage.Image = Resource.GetImage("icons/virtualMachine");
         mPoweredOnVMsImage.Image = Resource.GetImage("icons/virtualMachine-poweredOn");
         mChildResImage.Image = Resource.GetImage("icons/resourcePool");
         mChildVAppImage.Image = Resource.GetImage("icons/VAppIcon");
         
         // Replaces the designer's fixed "General" and "Commands" headers with localized strings.
         mGeneralSlidePanel.HeaderText = Resource.GetString("vpxClient.ResourceSummary.General");
         mCmdSlidePanel.HeaderText = Resource.GetString("vpxClient.ResourceSummary.Commands");
      }
      
      /// <summary>
      /// Builds the control tree. TableLayoutPanel.Controls.Add takes column then row, so General
      /// sits at (0,0), CPU at (0,1), memory at (1,1) and commands at (0,2). Both resource panels
      /// start VM-related and not host-connected until OnFirstVimContext overrides this.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceSummary));
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.mLeftPlaceHolderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mGeneralSlidePanel = new global::EvteTo.CustomControls.SlidePanel();
         this.mGeneralPlaceHolderPanel = new System.Windows.Forms.Panel();
         this.mGeneralAlarmActionsPanel = new System.Windows.Forms.Panel();
         this.mAlarmActionsLabel = new System.Windows.Forms.Label();
         this.mAlarmActionsStatusLabel = new System.Windows.Forms.Label();
         this.mGeneralResourceInfoPanel = new System.Windows.Forms.Panel();
         this.mChildVAppImage = new System.Windows.Forms.Label();
         this.mNumChildVApps = new System.Windows.Forms.Label();
         this.mNumchildVAppsLabel = new System.Windows.Forms.Label();
         this.mChildResImage = new System.Windows.Forms.Label();
         this.mPoweredOnVMsImage = new System.Windows.Forms.Label();
         this.mVMsImage = new System.Windows.Forms.Label();
         this.mNumChildResPools = new System.Windows.Forms.Label();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mNumVMsLabel = new System.Windows.Forms.Label();
         this.mNumChildResPoolsLabel = new System.Windows.Forms.Label();
         this.mNumRunningVMsText = new System.Windows.Forms.Label();
         this.mNumVMs = new System.Windows.Forms.Label();
         this.mNumRunningVMsLabel = new System.Windows.Forms.Label();
         this.mMemoryPanel = new global::VpxClient.Statistics.ResourcePanel();
         this.mCmdSlidePanel = new global::EvteTo.CustomControls.SlidePanel();
         this.mCPUPanel = new global::VpxClient.Statistics.ResourcePanel();
         this.mLeftPlaceHolderTableLayoutPanel.SuspendLayout();
         this.mGeneralSlidePanel.SuspendLayout();
         this.mGeneralPlaceHolderPanel.SuspendLayout();
         this.mGeneralAlarmActionsPanel.SuspendLayout();
         this.mGeneralResourceInfoPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // mLeftPlaceHolderTableLayoutPanel
         // 
         resources.ApplyResources(this.mLeftPlaceHolderTableLayoutPanel, "mLeftPlaceHolderTableLayoutPanel");
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mGeneralSlidePanel, 0, 0);
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mMemoryPanel, 1, 1);
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mCmdSlidePanel, 0, 2);
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mCPUPanel, 0, 1);
         this.mLeftPlaceHolderTableLayoutPanel.Name = "mLeftPlaceHolderTableLayoutPanel";
         // 
         // mGeneralSlidePanel
         // 
         resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
         this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
         this.mGeneralSlidePanel.Controls.Add(this.mGeneralPlaceHolderPanel);
         this.mGeneralSlidePanel.HeaderLink = null;
         this.mGeneralSlidePanel.HeaderText = "General";
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.SlideDownOnCollapse = false;
         // 
         // mGeneralPlaceHolderPanel
         // 
         resources.ApplyResources(this.mGeneralPlaceHolderPanel, "mGeneralPlaceHolderPanel");
         this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralAlarmActionsPanel);
         this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralResourceInfoPanel);
         this.mGeneralPlaceHolderPanel.Name = "mGeneralPlaceHolderPanel";
         // 
         // mGeneralAlarmActionsPanel
         // 
         resources.ApplyResources(this.mGeneralAlarmActionsPanel, "mGeneralAlarmActionsPanel");
         this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsLabel);
         this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsStatusLabel);
         this.mGeneralAlarmActionsPanel.Name = "mGeneralAlarmActionsPanel";
         // 
         // mAlarmActionsLabel
         // 
         resources.ApplyResources(this.mAlarmActionsLabel, "mAlarmActionsLabel");
         this.mAlarmActionsLabel.Name = "mAlarmActionsLabel";
         // 
         // mAlarmActionsStatusLabel
         // 
         resources.ApplyResources(this.mAlarmActionsStatusLabel, "mAlarmActionsStatusLabel");
         this.mAlarmActionsStatusLabel.Name = "mAlarmActionsStatusLabel";
         // 
         // mGeneralResourceInfoPanel
         // 
         this.mGeneralResourceInfoPanel.Controls.Add(this.mChildVAppImage);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumChildVApps);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumchildVAppsLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mChildResImage);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mPoweredOnVMsImage);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mVMsImage);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumChildResPools);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mDescriptionLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumVMsLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumChildResPoolsLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumRunningVMsText);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumVMs);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumRunningVMsLabel);
         resources.ApplyResources(this.mGeneralResourceInfoPanel, "mGeneralResourceInfoPanel");
         this.mGeneralResourceInfoPanel.Name = "mGeneralResourceInfoPanel";
         // 
         // mChildVAppImage
         // 
         resources.ApplyResources(this.mChildVAppImage, "mChildVAppImage");
         this.mChildVAppImage.Name = "mChildVAppImage";
         // 
         // mNumChildVApps
         // 
         resources.ApplyResources(this.mNumChildVApps, "mNumChildVApps");
         this.mNumChildVApps.Name = "mNumChildVApps";
         // 
         // mNumchildVAppsLabel
         // 
         resources.ApplyResources(this.mNumchildVAppsLabel, "mNumchildVAppsLabel");
         this.mNumchildVAppsLabel.Name = "mNumchildVAppsLabel";
         // 
         // mChildResImage
         // 
         resources.ApplyResources(this.mChildResImage, "mChildResImage");
         this.mChildResImage.Name = "mChildResImage";
         // 
         // mPoweredOnVMsImage
         // 
         resources.ApplyResources(this.mPoweredOnVMsImage, "mPoweredOnVMsImage");
         this.mPoweredOnVMsImage.Name = "mPoweredOnVMsImage";
         // 
         // mVMsImage
         // 
         resources.ApplyResources(this.mVMsImage, "mVMsImage");
         this.mVMsImage.Name = "mVMsImage";
         // 
         // mNumChildResPools
         // 
         resources.ApplyResources(this.mNumChildResPools, "mNumChildResPools");
         this.mNumChildResPools.Name = "mNumChildResPools";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mNumVMsLabel
         // 
         resources.ApplyResources(this.mNumVMsLabel, "mNumVMsLabel");
         this.mNumVMsLabel.Name = "mNumVMsLabel";
         // 
         // mNumChildResPoolsLabel
         // 
         resources.ApplyResources(this.mNumChildResPoolsLabel, "mNumChildResPoolsLabel");
         this.mNumChildResPoolsLabel.Name = "mNumChildResPoolsLabel";
         // 
         // mNumRunningVMsText
         // 
         resources.ApplyResources(this.mNumRunningVMsText, "mNumRunningVMsText");
         this.mNumRunningVMsText.Name = "mNumRunningVMsText";
         // 
         // mNumVMs
         // 
         resources.ApplyResources(this.mNumVMs, "mNumVMs");
         this.mNumVMs.Name = "mNumVMs";
         // 
         // mNumRunningVMsLabel
         // 
         resources.ApplyResources(this.mNumRunningVMsLabel, "mNumRunningVMsLabel");
         this.mNumRunningVMsLabel.Name = "mNumRunningVMsLabel";
         // 
         // mMemoryPanel
         // 
         resources.ApplyResources(this.mMemoryPanel, "mMemoryPanel");
         this.mMemoryPanel.BackColor = System.Drawing.Color.White;
         this.mMemoryPanel.HostClientConnected = false;
         this.mMemoryPanel.Id = global::VpxClient.Statistics.ResourceID.Memory;
         this.mMemoryPanel.IsVMRelated = true;
         this.mMemoryPanel.Name = "mMemoryPanel";
         // 
         // mCmdSlidePanel
         // 
         resources.ApplyResources(this.mCmdSlidePanel, "mCmdSlidePanel");
         this.mCmdSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCmdSlidePanel.HeaderLink = null;
         this.mCmdSlidePanel.HeaderText = "Commands";
         this.mCmdSlidePanel.Name = "mCmdSlidePanel";
         this.mCmdSlidePanel.SlideDownOnCollapse = false;
         // 
         // mCPUPanel
         // 
         resources.ApplyResources(this.mCPUPanel, "mCPUPanel");
         this.mCPUPanel.BackColor = System.Drawing.Color.White;
         this.mCPUPanel.HostClientConnected = false;
         this.mCPUPanel.Id = global::VpxClient.Statistics.ResourceID.CPU;
         this.mCPUPanel.IsVMRelated = true;
         this.mCPUPanel.Name = "mCPUPanel";
         // 
         // ResourceSummary
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mLeftPlaceHolderTableLayoutPanel);
         this.Name = "ResourceSummary";
         this.mLeftPlaceHolderTableLayoutPanel.ResumeLayout(false);
         this.mLeftPlaceHolderTableLayoutPanel.PerformLayout();
         this.mGeneralSlidePanel.ResumeLayout(false);
         this.mGeneralSlidePanel.PerformLayout();
         this.mGeneralPlaceHolderPanel.ResumeLayout(false);
         this.mGeneralPlaceHolderPanel.PerformLayout();
         this.mGeneralAlarmActionsPanel.ResumeLayout(false);
         this.mGeneralResourceInfoPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      public override DynamicPropertySpec VimContextSpec {
         get { 
            // Each get builds a new spec naming only the VirtualMachine type.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl ();
            spec.AddPropertyId (typeof (VirtualMachine));
            return spec;
         }
      }

      public override void OnFirstActive ()
      {
         // Re-enables a poller that already exists; before the first refresh mQuickstatsPoller is
         // still null and this does nothing.
         base.OnFirstActive ();
         
         try {
            if (mQuickstatsPoller != null) {
               mQuickstatsPoller.Enabled = true;
            }
         } catch (Exception e) {
            // Errors are shown in a dialog instead of propagating out of the activation call.
            Dialogs.ShowException (e);
         }
      }

      protected override void RefreshManagedObjectRelatedData ()
      {
         // Order matters: the property filter first, then the poller and VM provider, then the
         // inventory listeners, which put the general panel into loading. The null/null call then
         // fills the running count from the inventory node alone, before any VM search result
         // exists.
         CreateFilter (ViewFilterSpec ());
         CreatePollers ();
         AddInventoryNodeListeners ();
         UpdateRunningVmCounts (null, null);
         base.RefreshManagedObjectRelatedData ();
      }

      void OnRpNodeDataChanges (InventoryTreeNode node)
      {
         // The double cast through object lets a node of the base type be tested against
         // ResourcePoolNode. Other node types are ignored.
         if ((object)node is ResourcePoolNode) {
            // Passes the node directly so UpdateRunningVmCounts can skip the inventory lookup.
            UpdateRunningVmCounts ((ResourcePoolNode)(object) node, null);
         }
      }

      /// <summary>
      /// Called with the property collector updates of the resource pool
      /// and refreshes the CPU, memory and general panels.
      /// </summary>
      protected override void OnUpdates (FilterUpdateArray fUpdates)
      {
         // A fresh object per batch means the panels receive only the ids that this batch
         // supplied.
         PropertiesDataObject updateCPUObject = new PropertiesDataObject ();
         PropertiesDataObject updateMemoryObject = new PropertiesDataObject ();

         try {
            foreach (FilterUpdate fUpdate in fUpdates) {
               ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
               foreach (ObjectUpdate oUpdate in oUpdates) {
                  foreach (Change change in oUpdate.ChangeSet) {
                     // Only config, runtime, quick stats, configured memory, alarm actions and
                     // cluster configuration changes are processed; changes to the Vm property
                     // requested in ViewFilterSpec fall through here.
                     if (ShouldHandleChange (change)) {
                        ExtractUpdateValues (change, ref updateCPUObject,
                                               ref updateMemoryObject);
                        // Both handlers look only at their own property (alarm actions, cluster
                        // config) and ignore all other changes.
                        HandleChange (change);
                        HandleDrsEnabled (change);
                     }
                  }
               }
            }
         } catch (Exception e) {
            // After an error the panels are still refreshed with whatever was collected before the
            // failing change.
            Dialogs.ShowException (e);
         }
         // The derived values run after the whole batch is gathered because they combine ids that
         // arrive from different properties.
         PopulateGuestMemoryUnaccessedValue (updateMemoryObject);
         PopulateHostMemoryMaximumValue (updateMemoryObject);
         
         // Refresh the Panel values with the new data received.
         mCPUPanel.RefreshViewData (updateCPUObject);
         mMemoryPanel.RefreshViewData (updateMemoryObject);
         // Recounts VMs, vApps and pools from the inventory on every update batch and clears the
         // loading state.
         UpdateGeneralPanel ();
      }

      void PopulateGuestMemoryUnaccessedValue (PropertiesDataObject updateObject)
      {
         // Runs only when the batch holds every input and the client is not single-host.
         // GuestMaximum and Configured are both filled only from the ConfiguredMemoryMB change, so
         // checking one implies the other.
         if (!(updateObject.ContainsId (StatsId.GuestMaximum) &&
               updateObject.ContainsId (StatsId.Private) &&
               updateObject.ContainsId (StatsId.Shared) &&
               updateObject.ContainsId (StatsId.Swapped) &&
               updateObject.ContainsId (StatsId.Ballooned)) || mHostClientConnected) {
            return;
         }
         float activeGuestMemory = updateObject[StatsId.Private] +
                                   updateObject[StatsId.Shared] +
                                   updateObject[StatsId.Swapped] +
                                   updateObject[StatsId.Ballooned];
         // Example: configured 4096, private 1000, shared 500, swapped 0, ballooned 100 gives 4096
         // - 1600 = 2496. If the parts add up to more than the configured value, the result is
         // clamped to 0.
         float unaccessedMemory = updateObject[StatsId.Configured] - activeGuestMemory;
         updateObject[StatsId.Unaccessed] = unaccessedMemory < 0 ? 0 : unaccessedMemory;
      }
      
      void PopulateHostMemoryMaximumValue (PropertiesDataObject updateObject) 
      {
         // Without a configured memory value in this batch, HostMaximum keeps whatever
         // ExtractUpdateValues set, if anything.
         if (!updateObject.ContainsId (StatsId.Configured)) {
            return;
         }
         // This overwrites a HostMaximum read from runtime memory usage in single-host mode
         // whenever configured memory is present.
         updateObject[StatsId.HostMaximum] = updateObject[StatsId.Configured];
      }
      
      /// <summary>
      /// Accepts either a Change (from OnUpdates) or a DynamicProperty (from the poller). Each
      /// SetValue adds an id only when GetValue finds a value for it, so one property fills only
      /// the ids it carries.
      /// </summary>
      private void ExtractUpdateValues(object data, ref PropertiesDataObject updateCPUObject,
                                       ref PropertiesDataObject updateMemoryObject) {
         // CPU ids use isCPU true, which selects CPU allocation, CPU usage and raw (unconverted)
         // values in the getters.
         SetValue (data, updateCPUObject, StatsId.Usage, true);
         SetValue (data, updateCPUObject, StatsId.HostMaximum, true);
         SetValue (data, updateCPUObject, StatsId.Demand, true);
         SetValue (data, updateCPUObject, StatsId.Reservation, true);
         SetValue (data, updateCPUObject, StatsId.Limit, true);
         SetValue (data, updateCPUObject, StatsId.Shares, true);
         SetValue (data, updateCPUObject, StatsId.SharesLevel, true);

         // Memory ids use isCPU false, so runtime byte values are converted to MB in GetProperty.
         SetValue (data, updateMemoryObject, StatsId.Usage, false);
         SetValue (data, updateMemoryObject, StatsId.Demand, false);
         SetValue (data, updateMemoryObject, StatsId.Reservation, false);
         SetValue (data, updateMemoryObject, StatsId.Limit, false);
         SetValue (data, updateMemoryObject, StatsId.Shares, false);
         SetValue (data, updateMemoryObject, StatsId.SharesLevel, false);
         SetValue (data, updateMemoryObject, StatsId.Private, false);
         SetValue (data, updateMemoryObject, StatsId.Shared, false);
         SetValue (data, updateMemoryObject, StatsId.Swapped, false);
         SetValue (data, updateMemoryObject, StatsId.Ballooned, false);
         SetValue (data, updateMemoryObject, StatsId.Configured, false);
         SetValue (data, updateMemoryObject, StatsId.GuestMaximum, false);
         SetValue (data, updateMemoryObject, StatsId.ActiveMemory, false);
         SetValue (data, updateMemoryObject, StatsId.Unaccessed, false);
         SetValue (data, updateMemoryObject, StatsId.OverheadConsumption, false);
         SetValue (data, updateMemoryObject, StatsId.CompressedMemory, false);

         // Memory HostMaximum comes from runtime usage only in single-host mode; otherwise
         // PopulateHostMemoryMaximumValue supplies it from configured memory.
         if (mHostClientConnected) {
            SetValue (data, updateMemoryObject, StatsId.HostMaximum, false);
         }
         // Always set to long.MinValue, the same marker used below for worst-case allocation when
         // DRS is off.
         updateMemoryObject[StatsId.OverheadReservation] = long.MinValue;
         
         if (!mDrsEnabled) {
            // With DRS off, both panels get the long.MinValue marker and no entitlement is read.
            updateMemoryObject[StatsId.WorstCaseAllocation] = long.MinValue;
            updateCPUObject[StatsId.WorstCaseAllocation] = long.MinValue;
            return;
         } 
         SetValue (data, updateMemoryObject, StatsId.WorstCaseAllocation, false);
         // With DRS on, the worst-case value comes from the quick stats static entitlements.
         SetValue (data, updateCPUObject, StatsId.WorstCaseAllocation, true);
         
      }

      private void SetValue (object data, PropertiesDataObject dataObject, StatsId id, bool isCPU) {
         // The float is truncated when cast to long: 2.7 becomes 2. A null result leaves any value
         // already stored for this id in the batch untouched.
         float? value = GetValue (data, id, isCPU);
         if (value.HasValue) {
            dataObject[id] = (long) value.Value;
         }
      }

      protected FilterSpec ViewFilterSpec() {
         // The filter watches one object, this pool, for the summary, alarm-actions and Vm
         // properties.
         FilterSpec filterSpec = FilterSpec.NewInstance();

         // create and add modified ObjectSpec & PropertySpec
         ObjectSpec objspec = ObjectSpec.NewInstance();
         objspec.Obj = base.ManagedObject;
         filterSpec.ObjectSet.Append(objspec);
         
         PropertySpec propspec = PropertySpec.NewInstance();
         propspec.Type = ManagedObject.GetType ();
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config);
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Runtime);
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.QuickStats_);
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.ConfiguredMemoryMB);
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.AlarmActionsEnabled);
         propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Vm);

         filterSpec.PropSet.Append(propspec);

         // If the pool's compute resource is a cluster, the cluster's ConfigurationEx is watched
         // too, so HandleDrsEnabled receives the DRS setting.
         ComputeResource cr = mManagedObject.Service.Inventory.ComputeResourceFor [mManagedObject as ResourcePool];

         if (cr is ClusterComputeResource) {
            ObjectSpec computeResourceObjectSpec = PropertyCollectorOps.ToObjectSpec(cr);
            PropertySpec computeResourcePropSpec = PropertyCollectorOps.ToPropertySpec (MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigurationEx);
            filterSpec.ObjectSet.Append(computeResourceObjectSpec);
            filterSpec.PropSet.Append(computeResourcePropSpec);
         }
         return filterSpec;
      }

      private void CreatePollers () 
      {
         // 20000 ms, so quick stats refresh every 20 seconds.
         int pollInterval = 20000; 
         mQuickstatsPoller = new PropertyPoller_PCImpl (
            pollInterval,
            QuickStatsPollerFilterSpec (),
            OnQuickstatPoll,
            false
         );
         // Starts enabled even if the control is hidden; OnVisibleChanged turns it off and on
         // afterwards.
         mQuickstatsPoller.Enabled = true;
         
         CreateDataAccessManager ();
      }

      private void CreateDataAccessManager ()
      {
         // Searches VirtualMachines under this pool and repeats the search every
         // SEARCH_POLLING_INTERVAL ms.
         mFilterOrderRetriever = ObjectSetProvider.Factory.NewLiveFilterOrderObjectSetProvider<VirtualMachine>(VIService, true, 
            (ManagedEntity) (ResourcePool) ManagedObject, 
            typeof (VirtualMachine), SEARCH_POLLING_INTERVAL);
         
         VmomiSupport.Providers.FilterCriterion criterion;
         criterion = new VmomiSupport.Providers.FilterCriterion ();
         // The single criterion keeps only VMs whose runtime power state equals poweredOn, so the
         // result count is the number of running VMs.
         criterion.Property = MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState;
         criterion.ComparisonOperator = EvteTo.VimServices.Search.ComparisonOperator.equals;
         criterion.Value = VirtualMachine.PowerState.poweredOn;

         List<VmomiSupport.Providers.FilterCriterion> filteringCriteria = new List<VmomiSupport.Providers.FilterCriterion> (1);
         filteringCriteria.Add (criterion);
         mFilterOrderRetriever.FilteringCriteria = new ImmutableSet<VmomiSupport.Providers.FilterCriterion>(filteringCriteria);

         // Results arrive in OnDataRetrieved; EnableDisablePollers later toggles this subscription
         // with visibility.
         mFilterOrderRetriever.SubscribeForUpdates (OnDataRetrieved);
      }

      protected void HandleChange(Change change) 
      {    
         // Null values are ignored and leave the previous visibility in place.
         if (change.Name == MetaTypes.Vmomi.ResourcePool.PropertyPath.AlarmActionsEnabled &&
             change.Val != null) {
            // The alarm-actions notice is shown only when alarm actions are disabled: false gives
            // Visible true.
            mGeneralAlarmActionsPanel.Visible = !(bool) change.Val;
         }
      }

      protected void HandleDrsEnabled (Change change) {
         // Only cluster ConfigInfoEx values matter here; every pool property change passes through
         // without effect.
         if (change.Val is Vmomi.Cluster.ConfigInfoEx) {
            Vmomi.Cluster.ConfigInfoEx clusterConfigInfoEx = (Vmomi.Cluster.ConfigInfoEx)change.Val;
            if (clusterConfigInfoEx != null) {
               Vmomi.Cluster.DrsConfigInfo clusterDrsConfigInfo = clusterConfigInfoEx.DrsConfig;
               if (clusterDrsConfigInfo != null) {
                  // A null Enabled counts as false. A missing DrsConfig leaves the flag unchanged.
                  mDrsEnabled = clusterDrsConfigInfo.Enabled ?? false;
               }
            }
         }
      }
      
      /// <summary>
      /// Gets the list of VirtualMachines related to this view
      /// </summary>
      private void OnDataRetrieved(ObjectSetEventArgs<ObjectView<VirtualMachine>> args)
      {
         // Passes the live result set so the running counts are computed without another query.
         UpdateRunningVmCounts (null, args.Entities);
      }

      // Takes a resultSet so that we don't have to query again while looking for Rp counts.
      void UpdateRunningVmCounts ([Optional] ResourcePoolNode rpNode, 
                                  [Optional] ReadOnlySet<ObjectView<VirtualMachine>> resultSet)
      {
         
         // Non-pool objects are skipped, and no counts or text change for them.
         ResourcePool rp = ManagedObject as ResourcePool;
         if (rp == null) {
            return;
         }
         
         // With a result set, the descendant count is every powered-on VM returned. The child
         // count includes only VMs whose own pool is this one and which have no fault tolerance
         // info or a role equal to 1.
         if (resultSet != null) {
            _descendantRunningVMsCount = resultSet.Count;
            _childRunningVMsCount = 0;
            Inventory.Topology topology = rp.Service.Inventory.Topology;
            foreach (ObjectView<VirtualMachine> objView in resultSet) {
               VirtualMachineNode vmNode = objView.Entity.Service.Inventory.GetNode<VirtualMachineNode> (objView.Entity);
               VpxDebug.Assert (vmNode != null);
               // Reference comparison against this pool excludes VMs in child pools from the
               // direct count.
               if (topology.ResourcePoolOf (objView.Entity) == rp) {
                  if (vmNode.FaultToleranceInfo == null ||
                      vmNode.FaultToleranceInfo.Role == 1) {
                     _childRunningVMsCount++;
                  }
               }            
            }
         }
            
         // Without a node from the caller, it is looked up only when the inventory contains the
         // pool.
         if (rpNode == null) {
            InventoryData inventoryData = rp.Service.Inventory;
            if (inventoryData.Contains (rp)) {
               rpNode = inventoryData.GetNode (rp) as ResourcePoolNode;
            }
         }

         // The node's running count, when present, replaces the one computed from the result set.
         if (rpNode != null && rpNode.NumRunningVMs != null) {
            _childRunningVMsCount = (int) rpNode.NumRunningVMs;
         } 
         // Example: search returns 2, node reports 3, so the text becomes "3/3" instead of "3/2".
         // With search 5 and node 3 it shows "3/5".
         if (_childRunningVMsCount > _descendantRunningVMsCount) {
            // handle race condition wherein vm poller has not yet updated, 
            // and inventory node has.
            _descendantRunningVMsCount = _childRunningVMsCount;
         }
         // Without a result set, the descendant count kept from the last search is reused.
         mNumRunningVMsText.Text = ComposeGeneralStatsText (_childRunningVMsCount, _descendantRunningVMsCount);
      }

      private void OnQuickstatPoll(ObjectContentArray ocArr)
      {
         PropertiesDataObject updateCPUObject = new PropertiesDataObject ();
         PropertiesDataObject updateMemoryObject = new PropertiesDataObject ();

         // Iterate through the property changes so only the time series
         // that have data will be displayed.
         foreach(ObjectContent obj in ocArr) {
            DynamicPropertyArray changeSet = obj.PropSet;
            foreach(DynamicProperty change in changeSet) {
               if( change.Val != null && CheckForQuickstatsPollName(change.Name)) {
                  ExtractUpdateValues (change, ref updateCPUObject, 
                                       ref updateMemoryObject);
               }
            }
         }

         // Refresh the Panel values with the new data received.
         mCPUPanel.RefreshViewData (updateCPUObject);
         mMemoryPanel.RefreshViewData (updateMemoryObject);
      }

      /// <summary>
      /// Keeps polling and the VM search active only while the control is visible.
      /// </summary>
      private void EnableDisablePollers () {
         if (mQuickstatsPoller != null) {
            mQuickstatsPoller.Enabled = Visible;
         }
         if (mFilterOrderRetriever != null) {
            if (Visible) {
               mFilterOrderRetriever.SubscribeForUpdates (OnDataRetrieved);
            } else {
               mFilterOrderRetriever.UnsubscribeFromUpdates (OnDataRetrieved);
            }
         }
      }

      protected override void OnVisibleChanged (EventArgs e)
      {
         // Runs before the base handler so polling state already matches Visible when the base
         // code reacts.
         EnableDisablePollers ();
         base.OnVisibleChanged (e);
      }

      protected override void CleanupManagedObjectRelatedData ()
      {
         // With no object attached there is nothing to detach, and the base cleanup is skipped as
         // well.
         if (mManagedObject == null) {
            return;
         }
         // The DRS flag is cleared so the next pool starts without worst-case values until its
         // cluster config arrives.
         mDrsEnabled = false;
         // Detaches inventory and permission handlers, then clears both panels and the general
         // counts to "0/0".
         UndoRPSpecificExternallyRegisteredHandlers ();
         mCPUPanel.ResetResources();
         mMemoryPanel.ResetResources();
         ResetStatsOnGeneralPanel();
         mQuickstatsPoller.Destroy ();
         if (mFilterOrderRetriever != null) {
            mFilterOrderRetriever.UnsubscribeFromUpdates (OnDataRetrieved);
            // The provider is disposed and the field cleared only when it implements IDisposable;
            // otherwise just the subscription is dropped.
            if (mFilterOrderRetriever is IDisposable) {
               ((IDisposable) mFilterOrderRetriever).Dispose ();
               mFilterOrderRetriever = null;
            }
         }
         base.CleanupManagedObjectRelatedData ();
      }

      protected bool ShouldHandleChange (Change change) 
      {
         PropertyPath name = change.Name;
         // Includes the cluster ConfigurationEx path so DRS changes reach HandleDrsEnabled.
         return name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Runtime ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.QuickStats_ ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.ConfiguredMemoryMB ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.AlarmActionsEnabled ||
                name == MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigurationEx;
      }
      
      /// <summary>
      /// Polls one property set on this pool. Normal mode polls the quick-stats summary;
      /// single-host mode polls runtime CPU and memory usage instead.
      /// </summary>
      protected FilterSpec QuickStatsPollerFilterSpec () {

         FilterSpec filterSpec = FilterSpec.NewInstance();
         
         ObjectSpec objspec = ObjectSpec.NewInstance ();
         objspec.Obj = mManagedObject;
         filterSpec.ObjectSet.Append(objspec);

         PropertySpec propspec = PropertySpec.NewInstance ();
         propspec.Type = typeof (ResourcePool);
         if (!mHostClientConnected) {
            propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.QuickStats_);
         } else {
            propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Cpu);
            propspec.PathSet.Append (MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Memory);
         }

         filterSpec.PropSet.Append(propspec);
         return filterSpec;
      }

      protected bool CheckForQuickstatsPollName (PropertyPath name) 
      {
         // Accepts the names from both poller variants, so one handler serves either mode.
         return name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.QuickStats_ ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Cpu ||
                name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Memory;
      }

      protected float? GetValue(object property, StatsId statsId, bool isCPU) 
      {
         // Reads Val from either a DynamicProperty or a Change; any other type, and any null Val,
         // gives null.
         object val = null;
         if (property is DynamicProperty) {
            val = ((DynamicProperty) property).Val;
         } else if (property is Change) {
            val = ((Change) property).Val;
         } else {
            return null;
         }
         
         float? data = null;
         if (val == null) {
            return null;
         }
         
         // The value's type picks the source: config spec, runtime info, a single ResourceUsage,
         // quick stats, or configured memory. The first two are also cached for the edit dialog.
         if (val is ResourceConfigSpec) {
            // set the data in the mResourceConfigData
            // so that when edit action is clicked 
            // in the resource panel the same data can be 
            // shown
            mResourceConfigData = val as ResourceConfigSpec;
            long? resValue = GetResourceConfigStatsValue (mResourceConfigData, statsId, isCPU);
            data = resValue == null ? (float?) null : resValue.Value;
         } else if (val is ResourcePool.RuntimeInfo) {
            // set the data in the mRuntimeInfo
            // so that when edit action is clicked 
            // in the resource panel the same data can be 
            // shown
            mRuntimeInfo = val as ResourcePool.RuntimeInfo;
            long? runtimeInfoValue = GetRuntimeInfoStatsValue(mRuntimeInfo, statsId, isCPU);
            data = runtimeInfoValue == null ? (float?) null : runtimeInfoValue.Value;
         } else if (val is ResourcePool.ResourceUsage) {
            // Runtime.Cpu and Runtime.Memory are requested only by the poller spec, which delivers
            // DynamicProperty objects.
            PropertyPath name = ((DynamicProperty) property).Name;
            // A usage value fills only ids of its own kind: Runtime.Cpu answers CPU requests and
            // Runtime.Memory answers memory requests; a mismatch gives null.
            if (((name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Cpu) && 
                isCPU == true) ||
                ((name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Memory) && 
                isCPU == false)) {
               ResourcePool.ResourceUsage resUsage = val as ResourcePool.ResourceUsage;
               long? value = GetResourceUsageStatsValue (resUsage, statsId, isCPU);
               data = value == null ? (float?) null : value.Value;
            }
         } else if (val is ResourcePool.Summary.QuickStats) {
            ResourcePool.Summary.QuickStats quickStats = val as ResourcePool.Summary.QuickStats;
            data = GetQuickStatsValue (quickStats, statsId, isCPU);
         } else if (property is Change) {
            PropertyPath name = (((Change)property).Name);
            // Configured memory is an int in MB and answers only GuestMaximum and Configured;
            // every other id gives null.
            if (name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.ConfiguredMemoryMB &&
               (statsId == StatsId.GuestMaximum || statsId == StatsId.Configured)) {
               int? value = (int?)val;
               data = (value == null) ? (float?) null : value.Value;
            }
         }
         return data;
      }

      private float? GetQuickStatsValue(ResourcePool.Summary.QuickStats quickStats, StatsId id, bool isCPU) {
         VpxDebug.Assert (quickStats != null);
         // Maps each id to one quick-stats field; ids it does not serve give null, so SetValue
         // leaves them out.
         switch (id) {
         case StatsId.Usage:
            // CPU usage is overall CPU usage; memory usage is host memory usage.
            if (isCPU) {
               long? cpuUsage = quickStats.OverallCpuUsage;
               return cpuUsage == null ? (float?) null : cpuUsage.Value;
            } else {
               long? memUsage = quickStats.HostMemoryUsage;
               return memUsage == null ? (float?) null : memUsage.Value;
            }
         case StatsId.Demand:
            if (isCPU) {
               long? cpuDemand = quickStats.OverallCpuDemand;
               return cpuDemand == null ? (float?) null : cpuDemand.Value;
            } 
            // Demand does not exist for memory
            return null;
         // The memory breakdown fields ignore isCPU; the CPU extraction never asks for these ids.
         case StatsId.Private:{
            long? privateMemory = quickStats.PrivateMemory;
            return privateMemory == null ? (float?) null : privateMemory.Value;
         }
         case StatsId.Swapped:{
            long? swappedMemory = quickStats.SwappedMemory;
            return swappedMemory == null ? (float?) null : swappedMemory.Value;
         }
         case StatsId.Ballooned:{
            long? balloonedMemory = quickStats.BalloonedMemory;
            return balloonedMemory == null ? (float?) null : balloonedMemory.Value;
         }
         case StatsId.Shared:{
            long? sharedMemory = quickStats.SharedMemory;
            return sharedMemory == null ? (float?) null : sharedMemory.Value;
         }
         case StatsId.OverheadConsumption:{
            long? overhead = quickStats.ConsumedOverheadMemory;
            return overhead == null ? (float?) null : overhead.Value;
         }
         case StatsId.WorstCaseAllocation:
            {
               // Worst-case allocation uses the static CPU entitlement for CPU and the static
               // memory entitlement for memory.
               if (isCPU) {
                  int? cpuEntitlement = quickStats.StaticCpuEntitlement;
                  return cpuEntitlement == null ? (float?) null : cpuEntitlement.Value;
               }
               int? memEntitlement = quickStats.StaticMemoryEntitlement;
               return memEntitlement == null ? (float?) null : memEntitlement.Value;
            }
         case StatsId.ActiveMemory: {
            long? guestMemUsage = quickStats.GuestMemoryUsage;
            return guestMemUsage == null ? (float?) null : guestMemUsage.Value;
         }
         case StatsId.CompressedMemory:
         {
            long? compressedMemory = quickStats.CompressedMemory;
            // Only compressed memory is converted, through Helper.KBToMB; the other fields pass
            // through unchanged.
            return compressedMemory == null ? (float?) null : Helper.KBToMB (compressedMemory.Value);
         }
         default:
            return null;
         }
      }


      private long? GetRuntimeInfoStatsValue (ResourcePool.RuntimeInfo runtimeInfo, StatsId statsId, bool isCPU) {
         ResourcePool.ResourceUsage resUsage = null;
         // Picks the CPU or memory usage record from the runtime info by isCPU.
         if (isCPU)
            resUsage = runtimeInfo.Cpu;
         else
            resUsage = runtimeInfo.Memory;
         return GetResourceUsageStatsValue (resUsage, statsId, isCPU);
      }

      private long? GetResourceUsageStatsValue (ResourcePool.ResourceUsage resUsage, StatsId statsId, bool isCPU) {
         VpxDebug.Assert (resUsage != null);
         switch (statsId) {
            // HostMaximum comes from MaxUsage for both CPU and memory.
            case StatsId.HostMaximum:
               return GetProperty (resUsage.MaxUsage, isCPU);
            case StatsId.Usage:
               // Usage is read from runtime only in single-host mode; otherwise it comes from
               // quick stats in GetQuickStatsValue.
               if (mHostClientConnected) {
                  return GetProperty (resUsage.OverallUsage, isCPU);
               }
               break;
         }
         return null;
      }

      private long? GetProperty (long? value, bool isCPU) {
         // CPU values pass through unchanged, including negative values and null.
         if (isCPU) {
            return value;
         }
         // Memory values go through Helper.BToMB; null or negative memory values become null, so
         // the id is left out.
         if (value != null && value >= 0) {
            return Helper.BToMB (value.Value);
         }
         return null;
      }

      private long? GetResourceConfigStatsValue (Vmomi.ResourceConfigSpec spec, StatsId id, bool isCPU) {
         Debug.Assert (spec != null);
         
         ResourceAllocationInfo allocInfo = null;
         // Picks CPU or memory allocation by isCPU.
         if (isCPU)
            allocInfo = spec.CpuAllocation;
         else
            allocInfo = spec.MemoryAllocation;
         
         switch (id) {
            case StatsId.Limit:
               // The limit is returned as stored, null included.
               return allocInfo.Limit;
            case StatsId.Reservation:
               if (allocInfo.Reservation != null)
                  return allocInfo.Reservation;
               return null;
            case StatsId.Shares:
               {
                  long? shares = null;
                  if (allocInfo.Shares != null) {
                     // A custom level returns the explicit share count.
                     if (allocInfo.Shares.Level_ == SharesInfo.Level.custom)
                        shares = allocInfo.Shares.Shares;
                     else {
                        // For any other level, a CPU request on a pool outside a cluster returns
                        // int.MinValue instead of a share count.
                        if (!Helper.IsRpInCluster(mManagedObject as ResourcePool)) {
                           if (isCPU) {
                              // We have non issued value for cpu when RP is not in a cluster.
                              // Pass a non issued value for CPU as well to signify no shares when 
                              // anything other than "custom" share is set.
                              return int.MinValue;
                           }
                        }
                        // Otherwise the count comes from Helper.GetShareValue for the level, with
                        // 4 for CPU and 16384 for memory.
                        if (isCPU)
                           shares = Helper.GetShareValue (Helper.ShareType.CPU, 
                                                          allocInfo.Shares.Level_, 4);
                        else
                           shares = Helper.GetShareValue (Helper.ShareType.MEMORY, 
                                                          allocInfo.Shares.Level_, 16384);
                     }  
                  }
                  // Null when the allocation has no shares info.
                  return shares;
               }
            case StatsId.SharesLevel:
               // The level enum value itself, widened to long.
               return (long) allocInfo.Shares.Level_;
            default:
               return null;
         }
      }

      /// <summary>
      /// Callback for when the Edit link is clicked.
      /// </summary>
      public void HandleEdit () {

         // Opens the editor with the config and runtime info cached by GetValue, which are null if
         // no update has arrived yet.
         ResourcePool rp = ManagedObject as ResourcePool;
         if (rp != null) {
            UiCommands.ResourcePool.EditResourcePool(rp, mResourceConfigData, mRuntimeInfo);
         }
      }

      /// <summary>
      /// Show context specific help
      /// </summary>
      public void HandleHelp (object sender) {
         // Senders are compared by reference; any other sender shows no help.
         if (sender == mCPUPanel) {
            VmHelp.ShowHTMLHelp("IDH_INV_RP_SUMMARY_CPU");
         } else if (sender == mMemoryPanel) {
            VmHelp.ShowHTMLHelp("IDH_INV_RP_SUMMARY_MEM");
         }
      }
      
      /// <summary>
      /// Adds necessary handlers to the inventory nodes to
      /// track changes in the inventory.
      /// </summary>
      private void AddInventoryNodeListeners () 
      {
         // Puts the general panel into loading until UpdateGeneralPanel runs, and subscribes to
         // topology, permission and node-data events. UndoRPSpecificExternallyRegisteredHandlers
         // removes each one.
         if (!(ManagedObject is ResourcePool)) {
            return;
         }
         GeneralPanelEnterLoading ();
         ResourcePool rp = (ResourcePool) ManagedObject;
         InventoryData idata = rp.Service.Inventory;
         idata.Topology.ChangeListeners += OnInventoryTopologyChange;
         mCreateVmDisabled = true;
         // Permission changes on the pool and on its host both call OnDisabledMethodChange to
         // refresh the commands.
         rp.Service.PermissionsManager.AddHandler (rp, OnDisabledMethodChange);
         HostSystem host = rp.Service.Inventory.HostFor [rp];
         if (host != null) {
            host.Service.PermissionsManager.AddHandler (host, OnDisabledMethodChange);
         }
         // The node listener is attached only when the pool already has an inventory node.
         if (idata.Contains (rp)) {
            InventoryTreeNode node = idata.GetNode (rp);
            node.DataChangeListeners += OnRpNodeDataChanges;
         }
      }

      private void OnInventoryTopologyChange (Inventory.TopologyChangeEventArgs args) {
         // Any topology change recounts the whole general panel.
         UpdateGeneralPanel ();
      }

      private void UpdateGeneralPanel () {
         // Running counts use CountPrimaryVms over the inventory tree; vApps and pools use
         // Inventory.Utils child counts.
         ResourcePool rp = (ResourcePool) ManagedObject;
         int numPoweredOnVMs = CountPrimaryVms (rp, false /*recurse*/);
         int numDescendantPoweredOnVms = CountPrimaryVms (rp, true /*recurse*/);
         int childAppCount = Inventory.Utils.ChildCountOfType<VirtualApp> (rp, 
            Inventory.ContainmentType.Direct);
         int descendantAppCount = Inventory.Utils.ChildCountOfType<VirtualApp> (rp, 
            Inventory.ContainmentType.Recursive);
         // The vApp counts are subtracted from the ResourcePool counts, so vApps appear only on
         // their own row. Example: 5 direct ResourcePool-type children, 2 of them vApps, shows 3
         // pools.
         int childResPoolCount = Inventory.Utils.ChildCountOfType<ResourcePool> (rp,
            Inventory.ContainmentType.Direct) - childAppCount;
         int descendantResPoolCount = Inventory.Utils.ChildCountOfType<ResourcePool> (rp, 
            Inventory.ContainmentType.Recursive) - descendantAppCount;
         mNumVMs.Text = ComposeGeneralStatsText (numPoweredOnVMs, numDescendantPoweredOnVms);
         mNumChildVApps.Text = ComposeGeneralStatsText (childAppCount, descendantAppCount);            
         mNumChildResPools.Text = ComposeGeneralStatsText (childResPoolCount, descendantResPoolCount);
         // Marks topology as retrieved, which clears the general panel's Loading state.
         mTopologyRetrieved = true;
         GeneralPanelUpdateLoadingState ();
      }

      /// <summary>
      /// Walks the inventory nodes below rp. It counts VM nodes with no fault tolerance info or a
      /// role equal to 1. With recurse set, it adds counts from child ResourcePoolNodes.
      /// </summary>
      private int CountPrimaryVms (ResourcePool rp, bool recurse) {
         if (rp == null) {
            return 0;
         }
         int rpCount = 0;
         ResourcePoolNode rpNode = rp.Service.Inventory.GetNode<ResourcePoolNode> (rp);
         VpxDebug.Assert (rpNode != null);
         foreach (InventoryTreeNode child in rpNode.childNodes) {
            if (child is VirtualMachineNode) {
               VirtualMachineNode vmNode = (VirtualMachineNode) child;
               // Example: VMs A (no FT info), B (role 1) and C (role 2) give a count of 2.
               if (vmNode.FaultToleranceInfo == null ||
                   vmNode.FaultToleranceInfo.Role == 1) {
                  rpCount++;
               }
            } else if (child is ResourcePoolNode) {
               if (recurse) {
                  ResourcePoolNode node = (ResourcePoolNode) child;
                  rpCount += CountPrimaryVms ((ResourcePool) node.ManagedObject, recurse);
               }
            }
         }
         return rpCount;
      }

      private string ComposeGeneralStatsText (int firstNumber, int secondNumber) {
         // Formats as "direct/descendant", for example (3, 7) gives "3/7".
         return String.Format ("{0}/{1}", firstNumber, secondNumber);
      }
      
      public override void OnFirstVimContext() {
         // Adds the three command items; each call adds another set.
         InitCommandList();
         // Read once, before the first refresh builds the poller spec that depends on it.
         mHostClientConnected = mVimContext.Service.Inventory.IsSingleHost;
         mCPUPanel.HostClientConnected = mHostClientConnected;
         mMemoryPanel.HostClientConnected = mHostClientConnected;
         // Overrides the designer's true so the panels treat their data as pool data.
         mCPUPanel.IsVMRelated = false;
         mMemoryPanel.IsVMRelated = false;
         // vApp counts are hidden entirely when connected to a single host.
         mChildVAppImage.Visible = !mHostClientConnected;
         mNumchildVAppsLabel.Visible = !mHostClientConnected;
         mNumChildVApps.Visible = !mHostClientConnected;
         base.OnFirstVimContext ();
      }
      
      protected void InitCommandList() {
         ImageList imageList = new ImageList();
         // Image indexes follow the Add order: 0 edit, 1 new pool, 2 new VM, matching the indexes
         // passed to Items.Add.
         imageList.ImageSize = new System.Drawing.Size(16, 16);
         imageList.ColorDepth = ColorDepth.Depth16Bit;
         imageList.Images.Add(Resource.GetImage("icons/resourcePool-edit"));
         imageList.Images.Add(Resource.GetImage("icons/resourcePool-new"));
         imageList.Images.Add(Resource.GetImage("icons/new-vm-16"));
         
         mCommandList.ImageList = imageList;
         // The tags "NewVM", "Create" and "Edit" are what OnCommandListItemClicked dispatches on.
         mCommandItemNewVM = mCommandList.Items.Add (Resource.GetString("vpxClient.ResourceSummary.NewVMMachine"), 2, "NewVM");
         mCommandItemNewResourcePool = mCommandList.Items.Add (Resource.GetString("vpxClient.ResourceSummary.NewResourcePool"), 1, "Create");
         mCommandItemEditResourcePool = mCommandList.Items.Add(Resource.GetString("vpxClient.ResourceSummary.EditSettings"), 0, "Edit");           
         mCommandList.ItemClicked += OnCommandListItemClicked;
         
         mCmdSlidePanel.Controls.Add (mCommandList);
      }

      private void UndoRPSpecificExternallyRegisteredHandlers () {
         if (!(ManagedObject is ResourcePool)) {
            return;
         }
         ResourcePool rp = (ResourcePool) ManagedObject;
         // Removes each handler that AddInventoryNodeListeners registered, for the pool, its host
         // and its node.
         rp.Service.PermissionsManager.RemoveHandler (rp, OnDisabledMethodChange);
         InventoryData idata = rp.Service.Inventory;
         idata.Topology.ChangeListeners -= OnInventoryTopologyChange;
         
         // Only sets the flag; the slide panel's Loading display changes on the next
         // GeneralPanelUpdateLoadingState call.
         GeneralPanelExitLoading (); 
         
         HostSystem host = idata.HostFor [rp];
         if (host != null) {
            host.Service.PermissionsManager.RemoveHandler (host, OnDisabledMethodChange);
         }
         if (idata.Contains (rp)) {
            InventoryTreeNode node = idata.GetNode (rp);
            node.DataChangeListeners -= OnRpNodeDataChanges;
         }
      }

      private void OnDisabledMethodChange (EntityDisabilityUpdateArgs e) {
         // Suppress all repainting while doing multiple edits to commandList.
         Helper.SetRedraw (mCommandList.Handle, 0); 
         
         // New Resource Pool shows only when CreateResourcePool is not disabled and the user holds
         // the CreatePool privilege on this pool.
         mCommandItemNewResourcePool.Visible = 
            (!e.DisabledMethods.Contains (MetaTypes.Vmomi.ResourcePool.CreateResourcePool)
            && Helper.CheckPrivilegeOnEntity ((ManagedEntity) mManagedObject, 
            PrivilegeIds.Resource.CreatePool));

         // Editing needs EditPool on both the parent pool and this pool; the same result drives
         // both panels' edit links.
         ResourcePool parentRP = mManagedObject.Service.Inventory.GetParent (mManagedObject) as ResourcePool;
         bool cmdEnabled = Helper.CheckPrivilegeOnEntity (parentRP, PrivilegeIds.Resource.EditPool);
         cmdEnabled &= Helper.CheckPrivilegeOnEntity ((ManagedEntity) mManagedObject, PrivilegeIds.Resource.EditPool);
         mMemoryPanel.EnableEditLink(cmdEnabled);
         mCPUPanel.EnableEditLink(cmdEnabled);

         // The Edit command is hidden when UpdateConfig is disabled or either privilege check
         // failed.
         mCommandItemEditResourcePool.Visible = (e.DisabledMethods.Contains(MetaTypes.Vmomi.ResourcePool.UpdateConfig) ||
                                                 !cmdEnabled) ? false : true;
         // Saved so OnTopologyConstructed can reapply New VM visibility with the latest disabled
         // state.
         mCreateVmDisabled = e.DisabledMethods.Contains (MetaTypes.Vmomi.Folder.CreateVm);
         mCommandItemNewVM.Visible = !mCreateVmDisabled && Helper.ShowNewVmCommandInResPool (mManagedObject);

         // Layout Changed Commands.
         mCommandList.LayoutItems();

         // Resume repainting.
         Helper.SetRedraw (mCommandList.Handle, 1);
         // Redraw was suspended above, so the list must be invalidated to repaint the changed
         // items.
         mCommandList.Invalidate (true /*invalidateChildren*/);
      }
      
      protected override void OnTopologyConstructed() {
         // Recomputes New VM visibility with the current mCreateVmDisabled and relays out the list
         // once the topology exists.
         mCommandItemNewVM.Visible = !mCreateVmDisabled && Helper.ShowNewVmCommandInResPool (mManagedObject);
         mCommandList.LayoutItems();
         // Resume repainting.
         Helper.SetRedraw (mCommandList.Handle, 1);
         mCommandList.Invalidate (true /*invalidateChildren*/);
      }
      
      private void OnCommandListItemClicked(object sender, CommandListItem item) {
         try {
            // Edit passes the cached config and runtime info; Create opens the same editor with
            // both null; unknown tags do nothing.
            if ((string)item.Tag == "Edit") {
               UiCommands.ResourcePool.EditResourcePool(mManagedObject as ResourcePool, 
                  mResourceConfigData, mRuntimeInfo);
            } else if ((string)item.Tag == "Create") {
               UiCommands.ResourcePool.EditResourcePool(mManagedObject as ResourcePool, null, null);
            } else if ((string)item.Tag == "NewVM") {
               UiCommands.VirtualMachine.NewVM((Vmomi.ManagedEntity)(ResourcePool)mManagedObject);
            }
         } catch (Exception ex) {
            // Failures from any command are shown in a dialog instead of propagating from the
            // click.
            Dialogs.ShowException(ex);
         }
         
      }

      protected override void Dispose (bool disposing)
      {
         if (disposing) {
            // External services hold delegates to this control, so the handlers are removed before
            // the base disposal.
            UndoRPSpecificExternallyRegisteredHandlers ();
         }
         base.Dispose (disposing);
      }
      #region ResizeMemoryEvent
      private void OnCPUPanelMove(object sender, EventArgs e) {
         // Places the memory panel at the CPU panel's top plus its top margin.
         mMemoryPanel.Top = mCPUPanel.Top + mCPUPanel.Margin.Top;
      }
      #endregion ResizeMemoryEvent

      #region GeneralPanelLoadingState

      private void GeneralPanelEnterLoading () {
         // Marks topology as pending and shows the general panel as loading right away.
         mTopologyRetrieved = false;
         GeneralPanelUpdateLoadingState ();  
      }

      private void GeneralPanelExitLoading () {
         mTopologyRetrieved = true;
      }
      
      private void GeneralPanelUpdateLoadingState () {
         mGeneralSlidePanel.Loading = !mTopologyRetrieved;
      }

      private void ResetStatsOnGeneralPanel() {
         // Resets all four counters to "0/0" and clears the cached running counts so stale numbers
         // are not reused for the next pool.
         string res = ComposeGeneralStatsText(0, 0);
         mNumVMs.Text = res;
         mNumRunningVMsText.Text = res;
         mNumChildResPools.Text = res;
         mNumChildVApps.Text = res;
         _childRunningVMsCount = 0;
         _descendantRunningVMsCount = 0;
      }


      #endregion GeneralPanelLoadingState

   }
}
