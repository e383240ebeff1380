/*
 * Shows, in a Windows Forms list view, the virtual machines tied to one solution extension: its
 * server VM, its agent VMs found through the agent manager, and the VMs the extension manages.
 * SetSolution and the Showing setter start a refresh. AddItems sets Loading and queues RetrieveVms
 * on the thread pool; that method gathers VMs according to the Showing flags and posts them back
 * to the synchronization context captured in the constructor, where AddItemsPostCallback stores
 * them in mVms and calls base.AddItems. ObjectSpecs and PropertySpecs name the VMs and properties
 * to watch, and property changes arrive through the UpdateItem overrides, which keep a VMItemInfo
 * per row and rewrite the row's cells. A separate quick-stats poller refreshes guest memory and
 * uptime; OnUpdate creates it and several paths destroy it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;
using Eam;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClient.Eam;
using VpxClient.VMConfig;
using Helper = VpxClient.Common.Util.Helper;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.SolutionManager.VmList {
   /// <summary>
   /// Each row's Tag is a VMItemInfo created by CreateItemInfo, whose own Tag is the
   /// VirtualMachine; most overrides below cast along that chain.
   /// </summary>
   public class VmList : ListViewData {
      /// <summary>
      /// Subitem positions. AddSubItems creates a cell at each index and every Update method writes
      /// by the same index, so a value always lands in the column whose member it names.
      /// </summary>
      private enum ColumnIdx {
         Name = 0,
         Type,
         State,
         Status,
         Host,
         GuestMemory,
         GuestOs,
         VmVersion,
         MemorySize,
         Uptime,
         IpAddress,
         ToolsStatus,
         ToolsVersionStatus,
         AlarmActions
      }

      /// <summary>
      /// Image indices for the tools version status cell, numbered in declaration order: Green 0,
      /// Yellow 1, Red 2, Unknown 3.
      /// </summary>
      private enum ToolsVersionStatusImgIndex {
         Green,
         Yellow,
         Red,
         Unknown
      }

      /// <summary>
      /// Interval handed to PropertyPoller_PCImpl in CreateQuickStatsPoller; 60 * 1000 evaluates to
      /// 60000.
      /// </summary>
      private const int QUICKSTATS_POLL_INTERVAL = 60 * 1000;

      /// <summary>
      /// Captured on the thread that constructs the control; RetrieveVms posts its result through
      /// it so the list is filled on that thread and not on the pool thread.
      /// </summary>
      private readonly SynchronizationContext mSyncContext;
      /// <summary>
      /// Per-solution caches: null means not fetched yet. The Retrieve methods fill them on the
      /// pool thread, DoRefresh clears them on the UI thread, and AddSubItems reads them to label
      /// the Type column.
      /// </summary>
      private List<VirtualMachine> mCachedAgents;
      private VirtualMachine mCachedServerVm;
      private List<VirtualMachine> mCachedManagedVms;
      /// <summary>
      /// Created once by RetrieveAgents and kept across refreshes; if creation returns null the
      /// field stays null and the next RetrieveAgents call tries again.
      /// </summary>
      private EsxAgentManager mEam;
      /// <summary>
      /// Separate filter for guest memory and uptime; null whenever no poller is running, which is
      /// the signal OnUpdate uses to build one.
      /// </summary>
      private PropertyPoller<ObjectContentArray> mQuickstatPoller;
      private VmomiSupport.Service mService;
      /// <summary>
      /// Compared by reference in SetSolution, so passing the same Extension object again does not
      /// refresh.
      /// </summary>
      private Extension mSolution;
      /// <summary>
      /// The VMs last posted by RetrieveVms; ObjectSpecs builds one spec per entry, and it stays
      /// null until the first retrieval completes.
      /// </summary>
      private IEnumerable<VirtualMachine> mVms;
      /// <summary>
      /// The four type labels are looked up once in the constructor and reused for every row.
      /// </summary>
      private readonly string mTypeUnknown;
      private readonly string mTypeServer;
      private readonly string mTypeAgent;
      private readonly string mTypeManaged;
      /// <summary>
      /// Flag set tested bit by bit in RetrieveVms to pick which sources to query.
      /// </summary>
      private Showing mShowing;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Write-only. An unchanged value does nothing. Otherwise it calls base.DoRefresh rather than
      /// this class's override, so the server, agent and managed caches of the current solution are
      /// kept and RetrieveVms reuses them.
      /// </summary>
      public Showing Showing {
         set {
            if (mShowing == value) {
               return;
            }
            mShowing = value;
            base.DoRefresh();
         }
      }

      /// <summary>
      /// Must run on the UI thread: the SynchronizationContext read here is what RetrieveVms later
      /// posts to, and RetrieveVms asserts it is non-null.
      /// </summary>
      public VmList() {
         InitializeComponent();

         mSyncContext = SynchronizationContext.Current;

         // Only VirtualMachine objects are listed, and deletion from this list is turned off.
         ListedTypes = new Type[] { typeof(VirtualMachine) };
         EnableDelete = false;

         mTypeUnknown = VpxClient.Common.Localization.Resource.GetString("SolutionVmList.Type.Unknown");
         mTypeServer = VpxClient.Common.Localization.Resource.GetString("SolutionVmList.Type.Server");
         mTypeAgent = VpxClient.Common.Localization.Resource.GetString("SolutionVmList.Type.Agent");
         mTypeManaged = VpxClient.Common.Localization.Resource.GetString("SolutionVmList.Type.Managed");
      }

      /// <summary>
      /// Watches summary, guest, config.version, storage and config.ftInfo for every listed VM,
      /// which is what the UpdateItem(Change) override dispatches on. Reading it also has a side
      /// effect on the quick-stats poller.
      /// </summary>
      protected override PropertySpecArray PropertySpecs {
         get {
            PropertySpecArray specs = PropertyCollectorOps.ToPropSpecs(
               (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary,
               (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest,
               MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version,
               (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Storage,
               (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo);
            // alarmActionsEnabled is requested only when a context exists and the inventory is not
            // a single host, matching OnFirstVimContext, which hides the AlarmActions column on a
            // single host.
            if (VimContext != null && !VimContext.Service.Inventory.IsSingleHost) {
               specs.Append(PropertyCollectorOps.ToPropertySpec(
                  ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).AlarmActionsEnabled));
            }
            // Once a population has completed, reading the specs destroys the quick-stats poller;
            // mQuickstatPoller becomes null and the next OnUpdate builds a fresh one for the
            // current rows.
            if (PopulatingListComplete) {
               DestroyQuickStatsPoller();
            }
            return specs;
         }
      }

      /// <summary>
      /// One ObjectSpec per VM in mVms, each naming only that object. Before RetrieveVms has
      /// posted, mVms is null and an empty array is returned. CreateQuickStatsPoller reuses this
      /// property for its own filter.
      /// </summary>
      protected override ObjectSpecArray ObjectSpecs {
         get {
            var objSpecs = new ObjectSpecArray();

            if (mVms == null) {
               return objSpecs;
            }

            foreach (VirtualMachine vm in mVms) {
               ObjectSpec objSpec = ObjectSpec.NewInstance();
               objSpec.Obj = vm;
               objSpecs.Append(objSpec);
            }

            return objSpecs;
         }
      }

      /// <summary>
      /// Chooses the Name cell icon, checked in this order: a secondary VM whose FT state is
      /// needSecondary shows as restarting; then any pending question shows as stuck, primary or
      /// plain; then the power state decides. Every result has an SVA variant. Example: a non-SVA
      /// primary that is poweredOn with no question gives VirtualMachinePrimaryOn, and the same VM
      /// with a question gives VirtualMachinePrimaryStuck.
      /// </summary>
      private static VMImageIndex GetImageIndex(Vmomi.Vm.Summary summary, int ftRole) {
         bool isPrimary = VmHelper.IsPrimaryVm(ftRole);
         bool isSecondary = VmHelper.IsSecondaryVm(ftRole);
         bool isSva = EntityHelper.IsSvaEntity(summary.Vm);

         if (isSecondary) {
            if (summary.Runtime.FaultToleranceState
                == VirtualMachine.FaultToleranceState.needSecondary) {
               return isSva ?
                  VMImageIndex.VirtualMachineSecondaryRestartingSVA :
                  VMImageIndex.VirtualMachineSecondaryRestarting;
            }
         }
         if (summary.Runtime.Question != null) {
            if (isPrimary) {
               return isSva ?
                  VMImageIndex.VirtualMachinePrimaryStuckSVA :
                  VMImageIndex.VirtualMachinePrimaryStuck;
            }
            return isSva ?
               VMImageIndex.VirtualMachineStuckSVA :
               VMImageIndex.VirtualMachineStuck;
         }

         switch (summary.Runtime.PowerState) {
         case VirtualMachine.PowerState.poweredOn:
            if (isPrimary) {
               return isSva ?
                  VMImageIndex.VirtualMachinePrimaryOnSVA :
                  VMImageIndex.VirtualMachinePrimaryOn;
            }
            if (isSecondary) {
               return isSva ?
                  VMImageIndex.VirtualMachineSecondaryOnSVA :
                  VMImageIndex.VirtualMachineSecondaryOn;
            }
            return isSva ?
               VMImageIndex.VirtualMachineOnSVA :
               VMImageIndex.VirtualMachineOn;
         // A suspended secondary has no image of its own and falls to the plain suspended icons.
         case VirtualMachine.PowerState.suspended:
            if (isPrimary) {
               return isSva ?
                  VMImageIndex.VirtualMachineSuspendedFTSVA :
                  VMImageIndex.VirtualMachineSuspendedFT;
            } else {
               return isSva ?
                  VMImageIndex.VirtualMachineSuspendedSVA :
                  VMImageIndex.VirtualMachineSuspended;
            }
         // Every power state other than poweredOn and suspended takes this branch.
         default:  // POWERED_OFF
            if (isPrimary) {
               return isSva ?
                  VMImageIndex.VirtualMachinePrimarySVA :
                  VMImageIndex.VirtualMachinePrimary;
            }
            if (isSecondary) {
               return isSva ?
                  VMImageIndex.VirtualMachineSecondarySVA :
                  VMImageIndex.VirtualMachineSecondary;
            }
            return isSva ?
               VMImageIndex.VirtualMachineSVA :
               VMImageIndex.VirtualMachine;
         }
      }

      /// <summary>
      /// Returns null for a null item or an item with no Tag; any other tag is cast directly, so a
      /// tag that is not a VMItemInfo throws InvalidCastException.
      /// </summary>
      private static VMItemInfo GetVMItemInfo(ListViewItem item) {
         if (item != null && item.Tag != null) {
            return (VMItemInfo) item.Tag;
         }
         return null;
      }

      /// <summary>
      /// If the solution is the same object, the service argument is ignored too. Otherwise both
      /// are stored and the overridden DoRefresh runs, clearing the caches so the new solution's
      /// VMs are fetched.
      /// </summary>
      public void SetSolution(Extension solution, VmomiSupport.Service service) {
         if (mSolution == solution) {
            return;
         }

         mSolution = solution;
         mService = service;

         DoRefresh();
      }

      #region ListViewData overrides

      /// <summary>
      /// Does not call base.AddItems here. Loading stays true while RetrieveVms runs on a pool
      /// thread, and base.AddItems is called later from AddItemsPostCallback on the UI thread.
      /// </summary>
      public override void AddItems() {
         Loading = true;
         ThreadPool.QueueUserWorkItem(RetrieveVms);
      }

      /// <summary>
      /// Creates every cell with an empty placeholder; values arrive later through the UpdateItem
      /// overrides. Only the Type cell is filled now, from the caches.
      /// </summary>
      public override bool AddSubItems(ListViewItem item) {
         ColumnInfo newColumn = new ColumnInfo(false, ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).Name);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.Name, "");

         // Assumes the row tag is a VMItemInfo, as CreateItemInfo makes.
         var vm = ((VMItemInfo) item.Tag).Tag as VirtualMachine;
         var type = mTypeUnknown;
         // Server takes precedence over agent, and agent over managed. A VM in none of the caches,
         // or any VM after DoRefresh cleared them, shows the Unknown label.
         if (mCachedServerVm != null && vm == mCachedServerVm) {
            type = mTypeServer;
         } else if (mCachedAgents != null && mCachedAgents.Contains(vm)) {
            type = mTypeAgent;
         } else if (mCachedManagedVms != null && mCachedManagedVms.Contains(vm)) {
            type = mTypeManaged;
         }
         AddTextSubItem(item, null, (int) ColumnIdx.Type, type);

         newColumn = new ColumnInfo(false, typeof(VirtualMachine.PowerState),
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.State, "");

         newColumn = new ColumnInfo(false, typeof(Vmomi.ManagedEntity.Status),
            ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).OverallStatus);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.Status, "");

         newColumn = new ColumnInfo(false, ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.HostSystem.PropertyPath).Name);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.Host, "");

         // The meter column is bound to both guest memory usage and configured memory, because its
         // level is derived from the two.
         newColumn = new ColumnInfo(
            true,
            new PropertyPath[] {
               MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage,
               MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB },
            false);
         MeterObject memUsedObj = AddMeterSubItem(item, newColumn, (int) ColumnIdx.GuestMemory, -1);
         // UpdateGuestMemoryUsageSubitem sets Level as a percentage of configured memory, so the
         // full range is 100.
         memUsedObj.TotalRange = 100;                    // percentage

         newColumn = new ColumnInfo(false, MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.GuestFullName);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.GuestOs, "");

         newColumn = new ColumnInfo(false, typeof(VmVersion), MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version);
         AddSimpleTextSubItem(item, newColumn, (int) ColumnIdx.VmVersion, "");

         newColumn = new ColumnInfo(false, MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB);
         AddNumericSubItem(item, newColumn, (int) ColumnIdx.MemorySize, "");

         newColumn = new ColumnInfo(
            true,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds,
            false);
         AddSimpleTextSubItem(item, newColumn, (int) ColumnIdx.Uptime, "");

         newColumn = new ColumnInfo(false, MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.IpAddress);
         AddTextSubItem(item, newColumn, (int)ColumnIdx.IpAddress, "");

         newColumn = new ColumnInfo(
            false,
            typeof(Vmomi.Vm.GuestInfo.ToolsRunningStatus),
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.ToolsStatus, "");

         newColumn = new ColumnInfo(
            false,
            typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus),
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2);
         AddTextSubItem(item, newColumn, (int)ColumnIdx.ToolsVersionStatus, "");

         newColumn = new ColumnInfo(false, ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).AlarmActionsEnabled);
         AddTextSubItem(item, newColumn, (int) ColumnIdx.AlarmActions, string.Empty);

         return true;
      }

      /// <summary>
      /// Builds the empty cells first, then applies the initial change array; the assert expects
      /// obj to be a ChangeArray and the cast throws otherwise.
      /// </summary>
      public override bool AddSubItems(ListViewItem item, object obj) {
         AddSubItems(item);
         VpxDebug.Assert(obj is ChangeArray);
         UpdateItem(item, (ChangeArray) obj);
         return true;
      }

      /// <summary>
      /// Built-in columns are editable only for VMs that are on, off or suspended; other power
      /// states, or an item with no info or no summary yet, are read-only. Exceptions are shown and
      /// treated as not editable.
      /// </summary>
      public override bool CanEdit(ListViewItem item, int index) {
         try {
            // Custom columns follow the base rules; the power-state test applies only to built-in
            // columns.
            if (CustomColumn(index)) {
               return base.CanEdit(item, index);
            }

            VMItemInfo info = GetVMItemInfo(item);
            if (info != null && info.Summary != null) {
               VirtualMachine.PowerState state = info.Summary.Runtime.PowerState;
               if (state == VirtualMachine.PowerState.poweredOn
                   || state == VirtualMachine.PowerState.poweredOff
                   || state == VirtualMachine.PowerState.suspended) {
                  return true;
               }
            }
            return false;
         }
         catch (Exception ex) {
            Dialogs.ShowException(ex);
            return false;
         }
      }

      /// <summary>
      /// Using VMItemInfo here is what lets UpdateItem, CanEdit and the icon code find the cached
      /// summary, FT role and storage for the row.
      /// </summary>
      public override ItemInfo CreateItemInfo(object tag) {
         return new VMItemInfo { Tag = tag, ID = GetItemID(tag) };
      }

      /// <summary>
      /// Nothing is shown when there is no selection. The context handed to the shared menus
      /// carries the service and the selection.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point point) {
         ArrayList selection = GetSelection();
         if (selection == null) {
            return;
         }

         InventoryContextMenus menus = InventoryContextMenus.Instance;
         // The handler is attached just for this ShowVmMenu call and removed in the finally block,
         // even when showing the menu throws.
         InventoryContextMenus.BeforeShowingContextMenu += OnBeforeShowingContextMenu;

         var context = new VimContextImpl();
         context.Service = VimContext.Service;
         var data = new DynamicPropertySetImpl();
         data.AddProperty(selection);
         context.Data = data;
         menus.VimContext = context;

         bool bRename = true;

         // -1 means no subitem was chosen; moving to 0 targets the Name column so the CanEdit
         // check below gets a valid index.
         if (SubitemSelectionIndex == -1) {
            SubitemSelectionIndex += 1;      // don't want to be invalid index so select Name column
         }

         // Rename is offered only for a single selection whose chosen column is visible and
         // editable.
         if (ColumnHidden(SubitemSelectionIndex) || !CanEdit(SubitemSelectionIndex) || selection.Count > 1) {
            bRename = false;
         }

         try {
            menus.ShowVmMenu(point, bRename, false, null);
         }
         finally {
            InventoryContextMenus.BeforeShowingContextMenu -= OnBeforeShowingContextMenu;
         }

         if (bRename) {
            // OnRename opens the edit box on the first selected row at SubitemSelectionIndex.
            menus.VmRename.Click += OnRename;
         }
      }

      public override void DoDefaultContextMenu(Point point) {
         // These are the commands supported when right-clicking the column header.
         ContextMenuStrip cmds = new ContextMenuStripEx();
         cmds.ShowCheckMargin = true;
         cmds.ShowImageMargin = false;
         AddDefaultContextMenu(cmds);

         cmds.Show(this, point);
      }

      /// <summary>
      /// Collects the VirtualMachine of each selected row, in SelectedIndices order, and starts a
      /// drag that allows copy or move. The casts expect every selected row to hold an ItemInfo
      /// tagging a VirtualMachine.
      /// </summary>
      public override void DoItemDrag(object sender, ItemDragEventArgs e) {
         int items_count = SelectedIndices.Count;
         object[] objects = new object[items_count];

         for (int i = 0; i < items_count; i++) {
            ListViewItem item = Items[SelectedIndices[i]];
            ItemInfo info = (ItemInfo) item.Tag;
            var vm = (VirtualMachine) info.Tag;
            objects[i] = vm;
         }

         DragEventData dragObject = new DragEventData(objects);
         DoDragDrop(dragObject, DragDropEffects.Copy | DragDropEffects.Move);
      }

      /// <summary>
      /// Clearing the three caches makes the next RetrieveVms ask the server again; mEam is kept.
      /// </summary>
      public override void DoRefresh() {
         mCachedServerVm = null;
         mCachedAgents = null;
         mCachedManagedVms = null;
         base.DoRefresh();
      }

      /// <summary>
      /// Returns true when the proposed name fails entity-name validation, after showing the
      /// reason, and also when the row or its managed entity is missing. It returns false only when
      /// the name validates.
      /// </summary>
      public override bool DuplicateText(string name, int index) {
         ListViewItem item = Items[index];
         if (item == null) {
            return true;
         }

         var info = GetItemTag(item) as ManagedEntity;
         if (info == null) {
            return true;
         }

         string reason = string.Empty;
         bool bValid = VpxClientCommon.Util.Helper.ValidateEntityName(name, typeof(VirtualMachine), info, ref reason);
         if (!bValid) {
            DoDisplayMessage(reason);
         }

         return !bValid;
      }

      public override void GetHeaderProp() {
         string value = string.Empty;

         // Same key that SaveHeaderProp writes, so the column layout round-trips between sessions.
         RegKey.GetUIProp("VMHeaderColumnsProp", ref value);

         if (!string.IsNullOrEmpty(value)) {
            // Force a redraw just in case we are not switching inventory tabs.
            // Needed for changing column names to appear properly.
            string valueCur = HeaderColumnsWidthProp;
            if (valueCur != value) {
               // Drawing is suspended while the saved layout is applied and resumed afterwards.
               // When the saved value already matches the current layout, nothing is reapplied.
               SetRedraw(0);
               DesignProp = false;

               HeaderColumnsWidthProp = value;
               Refresh();

               SetRedraw(1);
            }
         }
            // new install will not have the registry setting so use the default or remembered values
         else {
            DesignProp = true;
            HeaderColumnsWidthProp = HeaderColumnsWidthPropToString();
         }
      }

      /// <summary>
      /// Custom columns use the base edit rules; built-in ones may be edited only through
      /// CanRename.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem,
                                       object tag) {
         if (CustomColumn(m_textBoxIndex)) {
            return base.OnBeginEdit(item, subItem, tag);
         }

         return CanRename(item, tag);
      }

      /// <summary>
      /// Returns false only when the tag is not a ColumnInfo. A name that is empty after trimming
      /// is refused with a message, and a failing rename shows the exception message; both set
      /// EscapeEdit so the edit is abandoned.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item, string text, object tag) {
         if (CustomColumn(m_textBoxIndex)) {
            return base.OnEndEdit(item, text, tag);
         }

         var ci = tag as ColumnInfo;
         if (ci == null) {
            return false;
         }

         text = text.Trim();
         if (text == "" && ci.ContainsProperty(((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).Name)) {
            DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("vpxClient.NameMustBeSpecified"));
            EscapeEdit = true;
            return true;
         }
         try {
            // update name
            var vm = (VirtualMachine) ((ItemInfo) item.Tag).Tag;
            if (ci.ContainsProperty(((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).Name)) {
               // Only the Name column is renamed on the server; edits bound to other properties
               // are accepted with no call.
               vm.Rename(text);
            }
         }
         catch (Exception ex) {
            DoDisplayMessage(ex.Message);
            EscapeEdit = true;
         }

         return true;
      }

      /// <summary>
      /// On a single host, custom columns are disabled and the Host and AlarmActions columns are
      /// hidden and cannot be shown again. Runs before base.OnFirstVimContext.
      /// </summary>
      public override void OnFirstVimContext() {
         CanHaveCustomColumns = !mVimContext.Service.Inventory.IsSingleHost;
         if (mVimContext.Service.Inventory.IsSingleHost) {
            SetCanShowHide((int) ColumnIdx.Host, false);
            HideColumn((int) ColumnIdx.Host, true);
            SetCanShowHide((int) ColumnIdx.AlarmActions, false);
            HideColumn((int) ColumnIdx.AlarmActions, true);
         }

         base.OnFirstVimContext();
      }

      /// <summary>
      /// A filtered removal keeps the poller running; any other removal destroys it, and OnUpdate
      /// builds a new one once rows exist again.
      /// </summary>
      public override void RemoveItems(bool updateCache) {
         if (!Filtered) {
            DestroyQuickStatsPoller();
         }

         base.RemoveItems(updateCache);
      }

      public override void SaveHeaderProp() {
         SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "VMHeaderColumnsProp");
      }

      /// <summary>
      /// The poller is destroyed only on an explicit dispose, not on finalization.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }

         if (disposing) {
            DestroyQuickStatsPoller();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Recomputes the Name cell icon from the cached summary and FT role; rows whose summary has
      /// not arrived, or whose first cell is not a TextObject, are left alone.
      /// </summary>
      protected override void DoCustomDisplayItemBasedOnTags(ListViewItem item) {
         var info = item.Tag as VMItemInfo;
         if (info == null || info.Summary == null) {
            return;
         }

         var textObj = GetObject(item.SubItems[0]) as TextObject;
         if (textObj == null) {
            return;
         }

         textObj.ImageIndex = (int) GetImageIndex(info.Summary, info.FtRole);
         textObj.Invalidate();               // to refresh the icon.
      }

      /// <summary>
      /// A row counts as initialized only once its summary has arrived; after that the base rules
      /// decide. For integral rows the assert expects a parent item.
      /// </summary>
      protected override bool ItemInitialized(int index) {
         ListViewItem item = Items[index];
         var info = item.Tag as VMItemInfo;
         VpxDebug.Assert(info != null);
         if (IsIntegralItem(item)) {
            VpxDebug.Assert(info.IntegralItemParent != null);
            item = info.IntegralItemParent;
         }

         if (info.Summary == null) {
            return false;
         }

         return base.ItemInitialized(index);
      }

      /// <summary>
      /// Built-in columns show no inline edit hint on rows that are not initialized yet; custom
      /// columns follow the base.
      /// </summary>
      protected override void OnBeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e) {
         if (CustomColumn(e.Index)) {
            base.OnBeforeInlineEditHint(sender, e);
            return;
         }

         e.Cancel = !ItemInitialized(e.Item.Index);
      }

      /// <summary>
      /// Only links in the Host column navigate. UpdateVmSummary stores the host managed object in
      /// LinkData, and links whose data is not a ManagedObject are ignored.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject) {
         if (!(linkObject.LinkData is ManagedObject)) {
            return;
         }

         var moVal = (ManagedObject) linkObject.LinkData;

         var column = ((ColumnHeaderEx) linkObject.Tag).Tag as ColumnInfo;
         if (column != null && column.ContainsProperty(((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.HostSystem.PropertyPath).Name)) {
            VpxClient.Common.Globals.TheApp.NavigateTo(moVal);
         }
      }

      /// <summary>
      /// The selection is published to the application, and the base handler runs, only when the
      /// application object exists.
      /// </summary>
      protected override void OnLostFocus(EventArgs e) {
         if (VpxClient.Common.Globals.TheApp != null) {
            VpxClient.Common.Globals.TheApp.CurrSelectionObject = GetSelection();
            base.OnLostFocus(e);
         }
      }

      /// <summary>
      /// After the base applies the updates, a poller is built if none exists;
      /// CreateQuickStatsPoller does nothing while the list is empty. The populating block runs
      /// once per population because it clears PopulatingList.
      /// </summary>
      protected override void OnUpdate(FilterUpdateArray updates) {
         base.OnUpdate(updates);
         if (mQuickstatPoller == null) {
            CreateQuickStatsPoller();
         }

         if (PopulatingList) {
            InitInViewItemsIndices();
            // Counts the rows in view, end minus start plus one; for example rows 3 through 12 in
            // view give 10.
            InitializedItemsTotal = InViewItemsEndIndex - InViewItemsStartIndex + 1;

            if (Items.Count > 0) {
               // Host and IP columns are widened to their content only when there are rows to
               // measure.
               StretchColumnEx((int) ColumnIdx.Host, true);
               StretchColumnEx((int) ColumnIdx.IpAddress, true);
            }

            PopulatingList = false;
         }
      }

      /// <summary>
      /// Host names cannot be resolved until the inventory topology is built, so UpdateVmSummary
      /// writes the localized Unknown text for them. Once the topology exists, every row still
      /// showing Unknown in the Host cell, and holding a summary, is redrawn. BeginUpdate and
      /// EndUpdate bracket the loop so the list repaints once.
      /// </summary>
      protected override void TopologyConstructed(VmomiSupport.Service service) {
         // iterate through all items and refresh those that were not able to populate due to topology not being built
         BeginUpdate();
         foreach (ListViewItem item in Items) {
            var info = item.Tag as VMItemInfo;
            if (info != null && info.Tag != null && info.Summary != null &&
                (int) ColumnIdx.Host < item.SubItems.Count &&
                item.SubItems[(int) ColumnIdx.Host].Text == VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown")) {
               UpdateVmSummary(item, info.Summary, info.FtRole);
            }
         }
         EndUpdate();
      }

      /// <summary>
      /// Dispatches on the property path of one change. Changes that alter summary, storage or FT
      /// state set needRefresh, and the row is redrawn from the cached summary only when one
      /// exists. The base handler runs last in every case except a null item.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, Change change) {
         if (item == null) {
            return;
         }

         var info = item.Tag as VMItemInfo;
         // Rows without VM info or tag skip all VM-specific handling.
         if (info == null || info.Tag == null) {
            base.UpdateItem(item, change);
            return;
         }

         bool needRefresh = false;
         if (change.Name == (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary) {
            // A full summary replaces the cached one; a value that is not a Summary leaves it
            // null.
            info.Summary = change.Val as Vmomi.Vm.Summary;
            needRefresh = true;
         } else if (change.Name.Top == (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary &&
                    change.Name.Super != (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.CustomValue) {
            // other value other than summary.customValue has been updated.
            if (info.Summary != null) {
               // The nested change patches the cached summary in place, so the redraw below sees
               // current values without fetching the whole summary again; changes arriving before
               // any summary are dropped.
               PropertyPath nestedProperty = change.Name.NestedProperty;
               PropertyCollectorOps.ApplyChangeToDataObject(nestedProperty, change.Val, info.Summary);
               needRefresh = true;
            }
         } else if (change.Name == (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest) {
            // to update IP Addresses
            UpdateVmIpAddressesColumn(item, change.Val as Vmomi.Vm.GuestInfo);
         } else if (change.Name == ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).AlarmActionsEnabled && change.Val is bool) {
            // Only a boolean value updates the alarm actions text; any other value falls through
            // to the base handler.
            string newAlarmActionsColumnText = VpxClientCommon.Util.Helper.GetAlarmActionsColumnText((bool)change.Val);
            UpdateTextSubitem(item, (int)ColumnIdx.AlarmActions, newAlarmActionsColumnText);
         } else if (change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version) {
            UpdateVersionColumn(item, change.Val as string);
         } else if (change.Name == (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Storage) {
            info.Storage = change.Val as Vmomi.Vm.StorageInfo;
            needRefresh = true;
         } else if (change.Name == (PropertyPath) MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo) {
            try {
               // A missing FT config resets FtRole to 0. A secondary also records its primary VM.
               // A conversion failure is logged and leaves needRefresh false.
               var ftInfo = change.Val as Vmomi.Vm.FaultToleranceConfigInfo;
               if (ftInfo != null) {
                  info.FtRole = Convert.ToInt32(ftInfo.Role);
               } else {
                  info.FtRole = 0;
               }

               if (ftInfo is Vmomi.Vm.FaultToleranceSecondaryConfigInfo) {
                  info.FtPrimaryVm = ((Vmomi.Vm.FaultToleranceSecondaryConfigInfo) ftInfo).PrimaryVM;
               }
               needRefresh = true;
            }
            catch (Exception ex) {
               base.Log.Trace(ex);
            }
         }

         if (info.Summary != null) {
            if (needRefresh) {
               UpdateVmSummary(item, info.Summary, info.FtRole);
            }
         }

         base.UpdateItem(item, change);
      }

      /// <summary>
      /// Handles a property view for one entity. Null values are skipped, and each property is
      /// matched against every path independently, so one view can update several cells.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, VmomiSupport.Providers.ObjectView<ManagedEntity> entityView) {
         foreach (DynamicProperty prop in entityView.Properties) {
            if (prop.Val == null) {
               continue;
            }

            if (prop.Name == ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).Name) {
               UpdateNameSubitem(item, prop.Val.ToString());
            }
            if (prop.Name == ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).OverallStatus) {
               // Enum.Parse throws ArgumentException when the text is not a member name of the
               // enum.
               var status =
                  (ManagedEntity.Status) Enum.Parse(typeof(ManagedEntity.Status), prop.Val.ToString());
               UpdateStatusSubitem(item, (int) ColumnIdx.Status, status);
            }
            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState) {
               var power =
                  (VirtualMachine.PowerState) Enum.Parse(typeof(VirtualMachine.PowerState), prop.Val.ToString());
               UpdateStateSubitem(item, (int) ColumnIdx.State, power);
            }
            if (prop.Name == ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.HostSystem.PropertyPath).Name) {
               UpdateTextSubitem(item, (int) ColumnIdx.Host, prop.Val.ToString());
            }

            int memoryUsage = 0, memorySize = 0;
            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage) {
               memoryUsage = (int) prop.Val;
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB) {
               memorySize = (int) prop.Val;
               // The configured size, in MB, is rendered through the localized MB format string.
               string memStr = string.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.MBFormat"), memorySize);
               UpdateSimpleTextSubitem(item, (int) ColumnIdx.MemorySize, memStr);
            }

            if (memoryUsage != 0 && memorySize != 0) {
               UpdateGuestMemoryUsageSubitem(item, (int) ColumnIdx.GuestMemory, memoryUsage, memorySize);
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.GuestFullName) {
               string osName = prop.Val.ToString();
               // An empty guest name is shown as the localized Unknown text before formatting.
               if (string.IsNullOrEmpty(osName)) {
                  osName = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown");
               }
               UpdateTextSubitem(item, (int) ColumnIdx.GuestOs, VpxClientCommon.Util.InventoryCommon.PrettyPrintGuestOS(osName));
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Version) {
               // The raw version string is first mapped to display text by the enum translator,
               // then UpdateVersionColumn turns that into a description.
               var version1 = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof(VmVersion), prop.Val.ToString());
               UpdateVersionColumn(item, version1);
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds) {
               UpdateUptimeSubitem(item, (int?)prop.Val);
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.IpAddress) {
               UpdateTextSubitem(item, (int)ColumnIdx.IpAddress, prop.Val.ToString());
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_) {
               UpdateToolsRunningStatus(item, prop.Val.ToString());
            }

            if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2) {
               UpdateToolsVersionStatus(item, prop.Val.ToString());
            }

            if (prop.Name == ((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).AlarmActionsEnabled) {
               // Boolean.Parse accepts "True" or "False" in any case and throws on other text.
               bool alarmActionsEnabled = Boolean.Parse(prop.Val.ToString());
               UpdateTextSubitem(item, (int)ColumnIdx.AlarmActions, VpxClientCommon.Util.Helper.GetAlarmActionsColumnText(alarmActionsEnabled));
            }

            // Any property under customValue goes to the custom-column handler.
            if (prop.Name.IsSubPropertyOf((PropertyPath) MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue)) {
               // update custom values
               UpdateCustomSubitems(item, prop);
            }
         }

         base.UpdateItem(item, entityView);
      }

      #endregion

      /// <summary>
      /// Runs on the UI thread through the synchronization context. It stores the posted list so
      /// ObjectSpecs can use it, clears Loading, and then calls the base.AddItems that AddItems
      /// deferred.
      /// </summary>
      private void AddItemsPostCallback(object state) {
         VpxDebug.Assert(state is List<VirtualMachine>, "Invalid post callback");

         mVms = (List<VirtualMachine>) state;
         Loading = false;
         base.AddItems();
      }

      /// <summary>
      /// Rename needs an initialized row, a tag naming the Name column, and an entity for which
      /// Helper.HasRenameEnabled returns true.
      /// </summary>
      private bool CanRename(ListViewItem item, object tag) {
         if (!ItemInitialized(item.Index)) {
            return false;
         }

         var ci = tag as ColumnInfo;
         if (ci == null) {
            return false;
         }

         if (!ci.ContainsProperty(((MetaTypes.Vmomi.ManagedEntity) MetaTypes.Vmomi.VirtualMachine.PropertyPath).Name)) {
            return false;
         }

         return Helper.HasRenameEnabled(GetItemTag(item) as ManagedEntity);
      }

      /// <summary>
      /// Builds a second filter on the same VMs as ObjectSpecs, limited to guest memory usage and
      /// uptime, and enables it immediately. Nothing is created for an empty list, so
      /// mQuickstatPoller stays null until a later OnUpdate finds rows.
      /// </summary>
      private void CreateQuickStatsPoller() {
         if (Items.Count == 0) {
            return;
         }

         ObjectSpecArray objSpecs = ObjectSpecs;      // Look at all VMs in the list
         VpxDebug.Assert(objSpecs.Count > 0, "list is not setup properly");

         PropertySpecArray propSpecs = PropertyCollectorOps.ToPropSpecs(
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds);

         FilterSpec fSpec = FilterSpec.NewInstance();
         fSpec.ObjectSet = objSpecs;
         fSpec.PropSet = propSpecs;
         mQuickstatPoller = new PropertyPoller_PCImpl(QUICKSTATS_POLL_INTERVAL, fSpec, OnQuickstatPoll, false);
         mQuickstatPoller.Enabled = true;
      }

      /// <summary>
      /// Destroying and nulling the field lets OnUpdate recreate the poller; calling this when no
      /// poller exists does nothing.
      /// </summary>
      private void DestroyQuickStatsPoller() {
         if (mQuickstatPoller != null) {
            mQuickstatPoller.Destroy();
            mQuickstatPoller = null;
         }
      }

      /// <summary>
      /// Each returned object is matched to its row through m_dictionary; objects no longer listed
      /// are ignored. UpdateCachedItem runs only for rows that UpdatePolledQuickStats reports as
      /// updated.
      /// </summary>
      private void OnQuickstatPoll(ObjectContentArray objectContents) {
         if (Items.Count == 0 || objectContents.Count == 0) {
            return;
         }

         foreach (ObjectContent objectContent in objectContents) {
            if (m_dictionary.Contains(objectContent.Obj)) {
               var item = m_dictionary[objectContent.Obj] as ListViewItem;
               bool updated = UpdatePolledQuickStats(item, objectContent);
               if (updated) {
                  UpdateCachedItem(item);
               }
            }
         }
      }

      /// <summary>
      /// Reached from the context menu's Rename item; DoContextMenu has already moved
      /// SubitemSelectionIndex off -1.
      /// </summary>
      private void OnRename(object sender, EventArgs e) {
         int selectIndex = SelectedIndices[0];
         CreateTextBox(Items[selectIndex], SubitemSelectionIndex);
      }

      /// <summary>
      /// Agents are matched to this solution by comparing each agency's solution id to the
      /// extension key. Failures are logged and leave whatever agents were found so far in the
      /// cache. The list returned is never null, even when DoRefresh on the UI thread clears the
      /// cache meanwhile.
      /// </summary>
      private List<VirtualMachine> RetrieveAgents() {
         List<VirtualMachine> cached = mCachedAgents;
         if (cached != null) {
            return cached;
         }

         // The empty list is stored in the cache before any query, so agents found before a
         // failure stay cached and later calls do not retry until DoRefresh clears it.
         cached = mCachedAgents = new List<VirtualMachine>();

         if (mEam == null) {
            mEam = EamService.CreateEsxAgentManagerInstance(mService);
            if (mEam == null) {
               return cached;
            }
         }

         try {
            AgencyArray agencies = mEam.QueryAgency();
            foreach (Agency agency in agencies) {
               string solutionId = agency.QuerySolutionId();
               // Agencies belonging to other solutions are skipped by an ordinal string comparison
               // of ids.
               if (solutionId != mSolution.Key) {
                  continue;
               }

               AgentArray agents = agency.QueryAgent();
               foreach (Agent agent in agents) {
                  Agent.RuntimeInfo runtimeInfo = agent.QueryRuntime();
                  // Each agent's VM id is resolved through the service's managed object table; ids
                  // with no known VirtualMachine are skipped.
                  VirtualMachine vm = (VirtualMachine) mService.ManagedObjects[typeof(VirtualMachine), runtimeInfo.Vm.Id];
                  if (vm != null) {
                     cached.Add(vm);
                  }
               }
            }
         }
         catch (Exception e) {
            base.Log.Trace("Unable to retrieve agent VMs", e);
         }
         return cached;
      }

      /// <summary>
      /// Only entities that are virtual machines are kept from the extension's managed-by list; an
      /// empty list is cached when no solution is set. The list returned is never null, as for
      /// RetrieveAgents.
      /// </summary>
      private List<VirtualMachine> RetrieveManagedVms() {
         List<VirtualMachine> cached = mCachedManagedVms;
         if (cached != null) {
            return cached;
         }

         cached = mCachedManagedVms = new List<VirtualMachine>();

         if (mSolution == null) {
            return cached;
         }

         try {
            var extMgr = mService.ServiceInstanceContent.ExtensionManager;
            // Asks the extension manager for the entities managed by this extension key; the loop
            // keeps only virtual machines.
            var vms = extMgr.QueryManagedBy(mSolution.Key);
            foreach (ManagedEntity me in vms) {
               var vm = me as VirtualMachine;
               if (vm != null) {
                  cached.Add(vm);
               }
            }
         }
         catch (Exception e) {
            base.Log.Trace("Unable to retrieve Managed VMs", e);
         }
         return cached;
      }

      /// <summary>
      /// Takes the Self object of the extension's product info when it is a VirtualMachine. When
      /// there is none, or it is another kind of object, null is returned and nothing is cached, so
      /// the next call looks again.
      /// </summary>
      private VirtualMachine RetrieveServerVm() {
         VirtualMachine cached = mCachedServerVm;
         if (cached != null) {
            return cached;
         }

         if (mSolution != null && mSolution.ExtendedProductInfo != null) {
            cached = mCachedServerVm = mSolution.ExtendedProductInfo.Self as VirtualMachine;
         }
         return cached;
      }

      /// <summary>
      /// Runs on a thread-pool thread. It only fills the per-solution caches and builds the list;
      /// the list itself is touched only after the result is posted back to the UI thread. It
      /// adds what each Retrieve method returns, not the cache fields, which DoRefresh on the UI
      /// thread may clear meanwhile.
      /// </summary>
      private void RetrieveVms(object state) {
         var VMs = new List<VirtualMachine>();
         try {
            // Sources are added in a fixed order: server first, then agents, then managed VMs.
            if ((mShowing & Showing.Server) == Showing.Server) {
               VirtualMachine serverVm = RetrieveServerVm();
               if (serverVm != null) {
                  VMs.Add(serverVm);
               }
            }

            if ((mShowing & Showing.Agents) == Showing.Agents) {
               // RetrieveAgents always returns a list, even when the agent manager cannot be
               // created, so AddRange here never gets null.
               VMs.AddRange(RetrieveAgents());
            }

            if ((mShowing & Showing.ManagedBy) == Showing.ManagedBy) {
               VMs.AddRange(RetrieveManagedVms());
            }
         }
         finally {
            // Posting from the finally block means AddItemsPostCallback always runs, even when a
            // Retrieve method throws; Loading is then cleared and whatever VMs were gathered so
            // far are listed.
            VpxDebug.Assert(mSyncContext != null);
            mSyncContext.Post(AddItemsPostCallback, VMs);
         }
      }

      /// <summary>
      /// Sets the meter to a whole-number percentage. Example: 1536 MB used of 4096 MB gives 100 *
      /// 1536 / 4096 = 37 after integer division. A zero usage or size sets 0. The cell is expected
      /// to hold the MeterObject that AddSubItems created.
      /// </summary>
      private void UpdateGuestMemoryUsageSubitem(ListViewItem item, int subitemIndex, int guestMemoryUsage,
                                                 int memorySizeMB) {
         var guestMemObj = GetObject(item.SubItems[subitemIndex]) as MeterObject;
         if (guestMemoryUsage != 0 && memorySizeMB != 0) {
            guestMemObj.Level = 100 * guestMemoryUsage / memorySizeMB;
         } else {
            guestMemObj.Level = 0;
         }
      }

      /// <summary>
      /// Compares the current cell text with the raw name but writes the unescaped name. The first
      /// time a row gets a name, its icon is set to the fixed index 24.
      /// </summary>
      private void UpdateNameSubitem(ListViewItem item, string name) {
         string newName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(name);
         string oldName = item.SubItems[0].Text;
         if (oldName != name) {
            var nameObj = UpdateTextSubitem(item, (int) ColumnIdx.Name, newName);
            if (string.IsNullOrEmpty(oldName)) {
               nameObj.ImageIndex = 24;
            }
         }
      }

      private bool UpdatePolledQuickStats(ListViewItem item, ObjectContent objectContent) {
         var info = (VMItemInfo) item.Tag;
         if (info == null) {
            return false;
         }

         // Quick stats are shown only for powered-on VMs; a row whose summary has not arrived yet
         // takes none.
         bool vmInReadyState = info.Summary != null && info.Summary.Runtime.PowerState == VirtualMachine.PowerState.poweredOn;

         // The CPU and memory totals on the row info are reset to 0 on every poll.
         info.OverallCpu = 0;
         info.OverallMem = 0;
         bool updated = false;

         foreach (DynamicProperty prop in objectContent.PropSet) {
            if (prop.Val == null) {
               continue;
            }

            if (vmInReadyState) {
               if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage) {
                  // The percentage needs the configured size from the cached summary; without it
                  // the memory cell keeps its old value.
                  if (info.Summary != null && info.Summary.Config.MemorySizeMB != null) {
                     int memorySizeMB = info.Summary.Config.MemorySizeMB.Value;
                     UpdateGuestMemoryUsageSubitem(item, (int) ColumnIdx.GuestMemory,
                        (int) prop.Val, memorySizeMB);
                  }

               } else if (prop.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds) {
                  UpdateUptimeSubitem(item, (int?)prop.Val);
               }
            }
         }

         return updated;
      }

      /// <summary>
      /// Shows the power state as translated by the enum translator from its member name.
      /// </summary>
      private void UpdateStateSubitem(ListViewItem item, int subitemIndex, VirtualMachine.PowerState state) {
         string stateStr = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof(VirtualMachine.PowerState), state.ToString());
         UpdateTextSubitem(item, subitemIndex, stateStr);
      }

      /// <summary>
      /// A null uptime clears the cell instead of showing zero.
      /// </summary>
      private void UpdateUptimeSubitem(ListViewItem item, int? uptimeSeconds) {
         var uptimeStr = string.Empty;
         if (uptimeSeconds != null) {
            uptimeStr = Format.Time(uptimeSeconds.Value);
         }
         UpdateSimpleTextSubitem(item, (int) ColumnIdx.Uptime, uptimeStr);
      }

      /// <summary>
      /// A null version is treated as empty. Only the description is shown; the hint from
      /// DescribeVMVersion is discarded.
      /// </summary>
      private void UpdateVersionColumn(ListViewItem item, string version) {
         version = version ?? string.Empty;
         string description;
         string hint;
         VpxClient.VMConfig.ConfigHelpers.DescribeVMVersion(version, out description, out hint);
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmVersion, description);
      }

      /// <summary>
      /// Only the first address returned by Helper.GetVmIpAddresses is shown; none leaves the cell
      /// empty.
      /// </summary>
      private void UpdateVmIpAddressesColumn(ListViewItem item, Vmomi.Vm.GuestInfo guestInfo) {
    	  string ipAddressList = "";
         List<string> ipAddresses = Helper.GetVmIpAddresses(guestInfo);
         if (ipAddresses.Count > 0) {
      	   ipAddressList = ipAddresses[0];
         }

         UpdateTextSubitem(item, (int) ColumnIdx.IpAddress, ipAddressList);
      }

      /// <summary>
      /// Redraws a whole row from one summary and the row's FT role. The name gets a secondary
      /// suffix for FT secondaries, plus a restarting or disabled suffix from the FT state.
      /// Orphaned, invalid or inaccessible VMs get italic gray text and are flagged MarkInvalid.
      /// The Host cell becomes a link only once the host name can be resolved from the topology.
      /// </summary>
      private void UpdateVmSummary(ListViewItem item, Vmomi.Vm.Summary summary, int ftRole) {
         string name = "";
         string memSize = "";
         if (summary.Config != null) {
            name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(summary.Config.Name);
            if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(ftRole)) {
               name += VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
               if (summary.Runtime.FaultToleranceState == VirtualMachine.FaultToleranceState.needSecondary) {
                  name += VpxClient.Common.Localization.Resource.GetString("ResourceAllocationList.FaultTolerance.Restarting");
               } else if (summary.Runtime.FaultToleranceState == VirtualMachine.FaultToleranceState.notConfigured) {
                  name += VpxClient.Common.Localization.Resource.GetString("VpxClient.VMlist.FtDisabled");
               }
            }
            if (summary.Config.MemorySizeMB != null) {
               memSize = summary.Config.MemorySizeMB.ToString();
            }
         }

         string toolsRunningStatus = "";
         string toolsVersionStatus = "";
         string osName = "";
         if (summary.Guest != null) {
            toolsRunningStatus = summary.Guest.ToolsRunningStatus;
            toolsVersionStatus = summary.Guest.ToolsVersionStatus2;
         }
         if (summary.Config != null && summary.Config.GuestFullName != null) {
            osName = VpxClientCommon.Util.InventoryCommon.PrettyPrintGuestOS(summary.Config.GuestFullName);
         }
         // Covers both a missing guest name and one that formats to an empty string.
         if (osName.Length == 0) {
            osName = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown");
         }

         ListViewItem curItem = item;
         var info = item.Tag as VMItemInfo;

         if (summary.Runtime.ConnectionState == VirtualMachine.ConnectionState.orphaned ||
             summary.Runtime.ConnectionState == VirtualMachine.ConnectionState.invalid ||
             summary.Runtime.ConnectionState == VirtualMachine.ConnectionState.inaccessible) {
            // take care of the orphaned/inaccessible and anything unnamed
            var textObj = GetObject(curItem.SubItems[(int) ColumnIdx.Name]) as TextObject;
            if (info != null && info.Style != ItemStyle.MarkInvalid) {
               // don't update icon or status to prevent blinking
               textObj.TextList[0] = name;
               // Example: an orphaned VM named "web" shows "web" followed by a space and the
               // localized orphaned label. An inaccessible VM with no name shows Unknown followed
               // by the inaccessible label.
               if (summary.Runtime.ConnectionState == VirtualMachine.ConnectionState.orphaned) {
                  textObj.TextList[0] += " " + VpxClient.Common.Localization.Resource.GetString("vpxClient.NavView.Orphaned");
               }
               if (summary.Runtime.ConnectionState == VirtualMachine.ConnectionState.inaccessible) {
                  if (name.Length == 0) {
                     textObj.TextList[0] = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown");
                  }
                  textObj.TextList[0] += " " + VpxClient.Common.Localization.Resource.GetString("vpxClient.NavView.Inaccessible");
               }
               curItem.SubItems[(int) ColumnIdx.Name].Text = textObj.TextList[0];

               // gray out the name
               curItem.Font = new Font(curItem.Font, FontStyle.Italic);
               curItem.ForeColor = SystemColors.GrayText;

               info.Style = ItemStyle.MarkInvalid;    // flag invalid
            }
         } else {
            // reset item color if was marked so before
            if (info != null && info.Style == ItemStyle.MarkInvalid) {
               info.Style = ItemStyle.Normal;       // back to normal
            }
            // Valid VMs get their name written through the normal cell update; the MarkInvalid
            // flag is cleared so a later orphaned or inaccessible state is styled again.
            UpdateTextSubitem(curItem, (int) ColumnIdx.Name, name);
         }

         // update icon
         int imageIdx = (int) GetImageIndex(summary, ftRole);
         var nameObj = GetObject(curItem.SubItems[(int) ColumnIdx.Name]) as TextObject;
         // The icon is assigned only when it changes.
         if (nameObj.ImageIndex != imageIdx) {
            nameObj.ImageIndex = imageIdx;
         }

         UpdateStateSubitem(curItem, (int) ColumnIdx.State, summary.Runtime.PowerState);
         UpdateStatusSubitem(curItem, (int) ColumnIdx.Status, summary.OverallStatus);

         string hostMobName = null;
         if (summary.Runtime.Host != null) {
            var host = summary.Runtime.Host;
            if (!VpxClientCommon.Util.Helper.EntityStillNotInTopology(host)) {
               hostMobName = host.Service.Inventory.Topology.NameOf(host);
            }
         }
         var hostObj = UpdateTextSubitem(curItem, (int) ColumnIdx.Host,
            hostMobName ?? VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown"));
         // The casts expect the Host cell to be a LinkObject; its link text is the host's Guid and
         // its data the host object, which OnLinkLabelClicked navigates to.
         if (hostMobName != null) {
            ((LinkObject) hostObj).LinkLabelText = summary.Runtime.Host.Guid;
            ((LinkObject) hostObj).LinkData = summary.Runtime.Host;
         }

         // Guest memory is redrawn only when usage and configured size are both known; otherwise
         // the meter keeps its previous level.
         if (summary.QuickStats_.GuestMemoryUsage != null && summary.Config != null && summary.Config.MemorySizeMB != null) {
            UpdateGuestMemoryUsageSubitem(curItem, (int) ColumnIdx.GuestMemory,
               (int) summary.QuickStats_.GuestMemoryUsage,
               (int) summary.Config.MemorySizeMB);
         }

         UpdateTextSubitem(curItem, (int) ColumnIdx.GuestOs, osName);
         // memSize stays empty when the summary has no configured size, so the format string is
         // filled with an empty value.
         UpdateSimpleTextSubitem(curItem, (int) ColumnIdx.MemorySize, string.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.MBFormat"), memSize));

         UpdateUptimeSubitem(curItem, summary.QuickStats_.UptimeSeconds);
         UpdateToolsRunningStatus(curItem, toolsRunningStatus);
         UpdateToolsVersionStatus(curItem, toolsVersionStatus);
      }

      /// <summary>
      /// Writes the translated running status of the guest tools into the ToolsStatus cell.
      /// </summary>
      private void UpdateToolsRunningStatus(ListViewItem item, string toolsRunningStatus) {
         var runningStatusTranslated = Helper.TranslateToolsRunningStatus(toolsRunningStatus);
         UpdateTextSubitem(item, (int)ColumnIdx.ToolsStatus, runningStatusTranslated);
      }

      /// <summary>
      /// Sets text, icon and tooltip of the tools version cell from the same raw status string.
      /// </summary>
      private void UpdateToolsVersionStatus(ListViewItem item, string toolsVersionStatus) {
         string versionStatusTranslated = Helper.TranslateToolsVersionStatus(toolsVersionStatus);
         var toolsVersionStatusObj = UpdateTextSubitem(item, (int) ColumnIdx.ToolsVersionStatus, versionStatusTranslated);
         toolsVersionStatusObj.ImageIndex = GetImageIndexForToolsVersionStatus(toolsVersionStatus);
         toolsVersionStatusObj.CustomToolTipText = Helper.GetVmToolsVersionStatusHint(toolsVersionStatus);
      }

      /// <summary>
      /// Maps the raw status name to a colored icon index. Example: "guestToolsSupportedOld" parses
      /// to guestToolsSupportedOld and returns Yellow, which is 1. A name that does not parse, or a
      /// member not in the switch, returns -1.
      /// </summary>
      private static int GetImageIndexForToolsVersionStatus(string toolsVersionStatus) {
         var enumValue = TypeOps.ValueForServiceGivenEnumName(typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), toolsVersionStatus);
         if (enumValue == null) {
            return -1;
         }

         var toolsStatus = ((Vmomi.Vm.GuestInfo.ToolsVersionStatus) enumValue);
         int img = -1;
         switch (toolsStatus) {
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
               img = (int)ToolsVersionStatusImgIndex.Red;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
               img = (int)ToolsVersionStatusImgIndex.Green;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
               img = (int)ToolsVersionStatusImgIndex.Yellow;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
               img = (int)ToolsVersionStatusImgIndex.Unknown;
               break;
         }
         return img;
      }

      #region windows generated code

      /// <summary>
      /// Applies the designer resources for this control inside SuspendLayout and ResumeLayout, and
      /// sets its Name.
      /// </summary>
      private void InitializeComponent() {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(VmList));
         SuspendLayout();
         // 
         // VmList
         // 
         resources.ApplyResources(this, "$this");
         Name = "VmList";
         ResumeLayout(false);
      }

      #endregion
   }
}
