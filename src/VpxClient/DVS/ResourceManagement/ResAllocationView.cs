/*
 * Shows the network resource pools of one distributed switch as a list grouped into system and
 * user-defined categories, with a summary of physical NICs and bandwidth above it and a details
 * pane below it. When a switch becomes the managed object, permission and capability listeners are
 * attached and two property filters are created, one for the switch's pool data and one for its
 * member hosts' network config. OnUpdates feeds the changes into setters that rebuild or patch the
 * list and recompute NIC totals. Edit, create and remove actions open dialogs and send
 * asynchronous calls to the switch; the visible list changes only when the matching property
 * updates come back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;
using VpxClient.DVS.DVSWizard.Command;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.DVS.ResourceManagement
{
   public partial class ResAllocationView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Sub-item positions in each list row; the order matches the column order set up in
      /// InitializeComponent, and PriorityTag is used only while that column is present.
      /// </summary>
      private enum ColumnIndex
      {
         NetworkResourcePool,
         HostLimit,
         Shares,
         SharesValue,
         PriorityTag
      }

      /// <summary>
      /// The switch being shown; set from the first context value or from ManagedObject, and every
      /// command and permission check goes through it.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch mDvs;
      /// <summary>
      /// Uuid of the switch, matched against each host proxy switch's DvsUuid; empty until the
      /// first update, which keeps the NIC totals from being computed.
      /// </summary>
      private string mDvsUuid;
      private bool mResManEnabled;
      /// <summary>
      /// Zero means the value has not arrived yet, and UpdateResourcePools will not build the list
      /// until it is non-zero; a missing server value is stored as Int32.MaxValue.
      /// </summary>
      private int mMaxSharesCount;    // holds [NetworkResourcePoolHighShareValue] used for NRP shares calculation
      /// <summary>
      /// Latest network config per member host; entries are replaced on each config change and
      /// removed when a host leaves the filter.
      /// </summary>
      private Dictionary<Vmomi.HostSystem, Vmomi.Host.NetworkInfo> mHostsNetworkInfo;
      /// <summary>
      /// Pool array waiting to be turned into list rows; cleared once the list is built so that
      /// later share-limit changes do not rebuild from stale data.
      /// </summary>
      private Vmomi.Dvs.NetworkResourcePoolArray mResourcePoolArray;
      private int mTotalLinkSpeedMb;
      private int mPNicsCount;
      private int mPNicsExcludedCount;
      private bool mIsUserDefinedPoolSupported = false;
      private bool mIsPriorityTagSupported = false;
      /// <summary>
      /// Pools shown in the list, each paired with its list row so updates and removals can find
      /// the row by pool key; the edit dialogs get it through a delegate.
      /// </summary>
      private readonly NetworkResourcePoolCollection mResourcePools = new NetworkResourcePoolCollection();
      
      /// <summary>
      /// The three context-menu items are created in InitEvents, which runs after the constructor's
      /// first ResetView, so they are still null during that first call.
      /// </summary>
      private ToolStripMenuItemEx mEditResourcePoolMenuItem;
      private ToolStripMenuItemEx mNewResourcePoolMenuItem;
      private ToolStripMenuItemEx mRemoveResourcePoolMenuItem;

      /// <summary>
      /// Category rows that pool items are parented under; the user-defined root is created only
      /// when the switch supports user-defined pools.
      /// </summary>
      private ListViewItem mSystemPoolsRoot;
      private ListViewItem mUserDefinedPoolsRoot;

      /// <summary>
      /// Becomes true once the enablement flag has arrived; the Properties and New Resource Pool
      /// links stay disabled until then.
      /// </summary>
      private bool mIsResManStateLoaded;

      /// <summary>
      /// Height of the details pane when it was last closed, reused when it opens again; zero means
      /// nothing is remembered yet.
      /// </summary>
      private int mLastDetailsExpandedHeight = 0;

      /// <summary>
      /// Asks the framework for context data of the switch type, which OnFirstVimContext then
      /// reads.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.DistributedVirtualSwitch));
            return spec;
         }
      }

      /// <summary>
      /// InitializeComponent must run first so the details view exists before it is nested and used
      /// as Panel2's minimum size; ResetView then puts the controls into the empty state before
      /// menu items exist.
      /// </summary>
      public ResAllocationView()
      {
         InitializeComponent();

         IndirectlyNestedViews.Add(mResAllocationDetails);
         mResourcePoolsSplitContainer.Panel2MinSize = mResAllocationDetails.MinimumHeight;

         ResetView();
         InitEvents();
      }

      /// <summary>
      /// Runs at most once; the details view is initialized inside Panel2 of the split container
      /// and then collapsed to its minimum height.
      /// </summary>
      public override void Init(Form main, Control parent, long styleEx)
      {
         if (Initialized)
         {
            return;
         }

         base.Init(main, parent, styleEx);

         mResAllocationDetails.Init(main, mResourcePoolsSplitContainer.Panel2, styleEx);
         mResAllocationDetails.PostInit();

         HideDetailsList();
      }

      /// <summary>
      /// Takes the switch only when the first value in the context data is one, and leaves mDvs
      /// unchanged otherwise.
      /// </summary>
      public override void OnFirstVimContext()
      {
         DynamicPropertySet pGroup = VimContext.Data;
         if (pGroup != null && pGroup.Values.Length > 0 && pGroup.Values[0] is Vmomi.DistributedVirtualSwitch)
         {
            mDvs = pGroup.Values[0] as Vmomi.DistributedVirtualSwitch;
         }
         base.OnFirstVimContext();
      }

      /// <summary>
      /// Registers for changes in the four pool-related methods and the resource-management
      /// privilege so link and menu states can follow them, reads the switch's capability flags,
      /// then resets the view and creates the property filters.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         if (ManagedObject is Vmomi.DistributedVirtualSwitch)
         {
            mDvs = ManagedObject as Vmomi.DistributedVirtualSwitch;
            if (mDvs != null)
            {
               mDvs.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.EnableNetworkResourceManagement,
                                                                    OnDisabledMethodChange);
               mDvs.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool,
                                                                    OnDisabledMethodChange);
               mDvs.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool,
                                                                    OnDisabledMethodChange);
               mDvs.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool,
                                                                    OnDisabledMethodChange);
               mDvs.Service.PermissionsManager.AddHandler(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.ResourceManagement,
                                                                    OnPrivilegeChange);

               // A missing inventory node only triggers the debug assert here; the capability
               // flags then keep their earlier values.
               VmomiSupport.DVSNode dvsNode = (VmomiSupport.DVSNode)VimContext.Service.Inventory.GetNode(ManagedObject);
               VpxDebug.Assert(dvsNode != null, "DVS node not found in the inventory, but required.");

               if (dvsNode != null)
               {
                  mIsUserDefinedPoolSupported = Util.IsUserDefinedPoolSupported(dvsNode.Capability);
                  mIsPriorityTagSupported = Util.IsPriorityTaggingSupported(dvsNode.Capability);
                  mResAllocationDetails.IsPriorityTagSupported = mIsPriorityTagSupported;
                  // Removing before adding keeps a repeat refresh from subscribing the same
                  // handler twice.
                  dvsNode.DataChangeListeners -= OnDVSDataChangeListeners;
                  dvsNode.DataChangeListeners += OnDVSDataChangeListeners;
               }

               // ResetView comes after the capability flags are read because it uses them to
               // collapse the details pane and to add or drop the priority-tag column.
               ResetView();
               CreateResAllocFilter();
            }
         }
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Undoes each registration done in RefreshManagedObjectRelatedData and returns the view to
      /// its empty state; does nothing when no switch was ever set.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mDvs == null)
         {
            return;
         }

         mDvs.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.EnableNetworkResourceManagement,
                                                             OnDisabledMethodChange);
         mDvs.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool,
                                                             OnDisabledMethodChange);
         mDvs.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool,
                                                             OnDisabledMethodChange);
         mDvs.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool,
                                                             OnDisabledMethodChange);
         mDvs.Service.PermissionsManager.RemoveHandler(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.ResourceManagement,
                                                             OnPrivilegeChange);
         VmomiSupport.DVSNode dvsNode = VimContext.Service.Inventory.GetNode(ManagedObject) as VmomiSupport.DVSNode;
         if (dvsNode != null)
         {
            dvsNode.DataChangeListeners -= OnDVSDataChangeListeners;
         }

         ResetView();
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Clears all cached switch data, puts "no data" text in the summary, closes and collapses
      /// the details pane, reapplies command and column state for the current capability flags, and
      /// empties the list.
      /// </summary>
      private void ResetView()
      {
         mDvsUuid = string.Empty;
         mResourcePools.Clear();
         mResourcePoolArray = null;
         mHostsNetworkInfo = new Dictionary<Vmomi.HostSystem, Vmomi.Host.NetworkInfo>();
         mResManEnabled = false;
         mPNicsCount = 0;                       
         mPNicsExcludedCount = 0;               
         mTotalLinkSpeedMb = 0;                 
         mMaxSharesCount = 0;

         mNicsCountLabel.Text = Resource.GetString("vpxClient.NoData");
         mNicsBandwidthLabel.Text = Resource.GetString("vpxClient.NoData");
         mResManStatusLabel.Text = Resource.GetString("vpxClient.NoData");

         mResAllocationDetails.CloseDetailsLists();
         HideDetailsList();
         mLastDetailsExpandedHeight = 0;
         // Without user-defined pool support the details pane is hidden entirely.
         mResourcePoolsSplitContainer.Panel2Collapsed = !mIsUserDefinedPoolSupported;

         mResAllocationDetails.ResourcePool = null;
         mIsResManStateLoaded = false;

         UpdateCommandsLinkState();
         UpdateListViewState();
         UpdateContextDependentCommandsState();
         mResourcePoolsList.RemoveItems(true);

         UpdateAutoScrollMinSize();
      }

      /// <summary>
      /// Builds the context-menu items; which of them appear and whether they are enabled is
      /// decided each time in UpdateContextDependentCommandsState.
      /// </summary>
      private void InitEvents()
      {
         mEditResourcePoolMenuItem = new ToolStripMenuItemEx(Resource.GetString("DVS.ResourceManagement.ResourcePool.EditSettings"), delegate
         {
            EditSelectedResourcePool();
         });

         mNewResourcePoolMenuItem = new ToolStripMenuItemEx(Resource.GetString("DVS.ResourceManagement.ResourcePool.New"), delegate
         {
            CreateResourcePool();
         });

         mRemoveResourcePoolMenuItem = new ToolStripMenuItemEx(Resource.GetString("DVS.ResourceManagement.ResourcePool.Remove"), delegate
         {
            Vmomi.Dvs.NetworkResourcePool selectedResourcePool = GetSelectedResourcePool();
            if (selectedResourcePool == null)
            {
               return;
            }
            RemoveResourcePool(selectedResourcePool);
         });

      }

      /// <summary>
      /// Opens the edit dialog for the single selected pool; on OK the dialog's config spec is sent
      /// to the switch asynchronously, with errors going to the shared async handler, and no local
      /// state is changed here.
      /// </summary>
      private void EditSelectedResourcePool()
      {
         Vmomi.Dvs.NetworkResourcePool selectedResourcePool = GetSelectedResourcePool();
         if (selectedResourcePool == null)
         {
            return;
         }
         using (FormEditResAllocation form = new FormEditResAllocation())
         {
            // The dialog gets a delegate to the current pool collection, the pool being edited,
            // the share upper bound and whether priority tags apply.
            form.Init(delegate
                      {
                         return mResourcePools;
                      }
                      , selectedResourcePool, mMaxSharesCount, mIsPriorityTagSupported);
            if (form.ShowDialog() == DialogResult.OK)
            {
               Vmomi.Dvs.NetworkResourcePool.ConfigSpec newConfig = form.NewConfigSpec;
               {
                  if (newConfig != null)
                  {
                     mDvs.UpdateNetworkResourcePool(new Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray(new[] { newConfig }),
                                                    VpxClient.Common.Util.AsyncError.Handler);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Same flow as editing, but the dialog gets a null pool and the resulting spec is sent as an
      /// add instead of an update.
      /// </summary>
      private void CreateResourcePool()
      {
         using (FormEditResAllocation form = new FormEditResAllocation())
         {
            form.Init(delegate
                      {
                         return mResourcePools;
                      }
                     , null, mMaxSharesCount, mIsPriorityTagSupported);
            if (form.ShowDialog() == DialogResult.OK)
            {
               Vmomi.Dvs.NetworkResourcePool.ConfigSpec newConfig = form.NewConfigSpec;
               {
                  if (newConfig != null)
                  {
                     mDvs.AddNetworkResourcePool(new Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray(new[] { newConfig }),
                                                 VpxClient.Common.Util.AsyncError.Handler);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Removes only user-defined pools, and only after the user confirms a warning whose default
      /// button is No; the pool's key is sent in a single-item array.
      /// </summary>
      private void RemoveResourcePool(Vmomi.Dvs.NetworkResourcePool resourcePool)
      {
         VpxDebug.Assert(Util.IsUserDefinedResourcePool(resourcePool), "Illegal attempt to remove system network resource pool");
         if (resourcePool != null && Util.IsUserDefinedResourcePool(resourcePool) &&
             Dialogs.ShowWarning(this,
                                 string.Format(Resource.GetString("DVS.ResourceManagement.ResourcePool.Remove.Warning.MessageFormatter"),
                                               Helper.UnescapeSpecialCharacters(resourcePool.Name)),
                                 Resource.GetString("DVS.ResourceManagement.ResourcePool.Remove.Warning.Title"),
                                 MessageBoxButtons.YesNo,
                                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
         {
            QuabeVia.StringArray keys = new QuabeVia.StringArray();
            keys.Append(resourcePool.Key);
            mDvs.RemoveNetworkResourcePool(keys, VpxClient.Common.Util.AsyncError.Handler);
         }
      }

      /// <summary>
      /// Returns a pool only when exactly one row is selected and its ItemInfo tag holds a pool;
      /// category rows, multi-selection and a missing switch all give null.
      /// </summary>
      private Vmomi.Dvs.NetworkResourcePool GetSelectedResourcePool()
      {
         if (mDvs != null && mResourcePoolsList.SelectedItems != null && mResourcePoolsList.SelectedItems.Count == 1)
         {
            ItemInfo info = mResourcePoolsList.SelectedItems[0].Tag as ItemInfo;
            if (info != null)
            {
               return info.Tag as Vmomi.Dvs.NetworkResourcePool;
            }
         }
         return null;
      }

      /// <summary>
      /// If either capability flag of the switch has changed, the whole view is torn down and
      /// refreshed so that the columns, categories and details pane match the new capabilities.
      /// </summary>
      private void OnDVSDataChangeListeners(VmomiSupport.InventoryTreeNode node)
      {
         VmomiSupport.DVSNode dvsNode = node as VmomiSupport.DVSNode;
         if (dvsNode != null) {
            bool isUserDefinedPoolSupported = Util.IsUserDefinedPoolSupported(dvsNode.Capability);
            bool isPriorityTagSupported = Util.IsPriorityTaggingSupported(dvsNode.Capability);
            if (isUserDefinedPoolSupported != mIsUserDefinedPoolSupported || isPriorityTagSupported != mIsPriorityTagSupported)
            {
               CleanupManagedObjectRelatedData();
               DataNeedsRefresh = true;
               RefreshDataIfNeeded();
            }
         }
      }

      /// <summary>
      /// Double-click edits only when the edit menu item is enabled, which already covers
      /// permissions and whether a pool is selected.
      /// </summary>
      private void mResourcePoolsList_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         if (!mEditResourcePoolMenuItem.Enabled)
         {
            return;
         }

         Vmomi.Dvs.NetworkResourcePool selectedResourcePool = GetSelectedResourcePool();
         if (selectedResourcePool == null)
         {
            return;
         }

         EditSelectedResourcePool();
      }

      /// <summary>
      /// Delete key removes the selection only when removal is enabled and the pool is
      /// user-defined, so system pools are never offered for removal.
      /// </summary>
      private void mResourcePoolsList_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Delete)
         {
            Vmomi.Dvs.NetworkResourcePool selectedResourcePool = GetSelectedResourcePool();
            if (mRemoveResourcePoolMenuItem.Enabled && selectedResourcePool != null && Util.IsUserDefinedResourcePool(selectedResourcePool))
            {
               RemoveResourcePool(selectedResourcePool);
            }
         }
      }

      /// <summary>
      /// Menu states are refreshed first; the details pane then shows the pool tagged on a newly
      /// selected row, and is cleared for category rows or on deselection.
      /// </summary>
      private void mResourcePoolsList_ItemSelectionChangedEx(EvteTo.CustomControls.ItemSelectionChangedEventArgs e)
      {
         UpdateContextDependentCommandsState();
         if (e.IsSelected)
         {
            Vmomi.Dvs.NetworkResourcePool resourcePool = mResourcePoolsList.GetItemTag(e.Item) as Vmomi.Dvs.NetworkResourcePool;
            if (resourcePool != null)
            {
               mResAllocationDetails.ResourcePool = resourcePool;
            }
            else
            {
               mResAllocationDetails.ResourcePool = null;
            }
         }
         else
         {
            mResAllocationDetails.ResourcePool = null;
         }
      }

      private void mNewResourcePoolLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         CreateResourcePool();
      }

      /// <summary>
      /// Opens the port-group dialog with the switch and current pools; the reconfigure command
      /// runs only when the dialog is accepted.
      /// </summary>
      private void mManagePortgroupsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (FormManagePortGroups form = new FormManagePortGroups(mDvs, mResourcePools))
         {
            if (form.ShowDialog() == DialogResult.OK)
            {
               form.ReconfigurePortgroupsCommand.Execute(null, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      /// <summary>
      /// Sends the enablement call only when the dialog reports a new value; a null
      /// NewResManEnabled means the user left the setting as it was.
      /// </summary>
      private void mPropertiesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (mDvs == null)
         {
            return;
         }

         using (FormResAllocationProperties form = new FormResAllocationProperties())
         {
            form.CurrResManEnabled = mResManEnabled;
            if (form.ShowDialog() == DialogResult.OK)
            {
               if (form.NewResManEnabled.HasValue)
               {
                  mDvs.EnableNetworkResourceManagement(form.NewResManEnabled.Value, VpxClient.Common.Util.AsyncError.Handler);
               }
            }
         }
      }

      /// <summary>
      /// Enablement changes affect only the Properties link; add, update and remove changes also
      /// affect the context menu and the details buttons.
      /// </summary>
      private void OnDisabledMethodChange(VmomiSupport.MethodInvocabilityUpdateArgs e)
      {
         if (e.Method == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.EnableNetworkResourceManagement)
         {
            UpdateCommandsLinkState();
         }

         else if (e.Method == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool
                  || e.Method == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool
                  || e.Method == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool)
         {
            UpdateCommandsLinkState();
            UpdateContextDependentCommandsState();
         }
      }

      private void OnPrivilegeChange(VmomiSupport.PrivilegeUpdateArgs e)
      {
         if (e.Id == VmomiSupport.PrivilegeIds.DVSwitch.ResourceManagement)
         {
            UpdateCommandsLinkState();
            UpdateContextDependentCommandsState();
         }
      }

      /// <summary>
      /// Properties and New need the method enabled, the resource-management privilege and the
      /// loaded enablement state; New also needs user-defined pool support, and both New and Manage
      /// Port Groups are hidden without it.
      /// </summary>
      private void UpdateCommandsLinkState()
      {
         if (mDvs == null)
         {
            mPropertiesLink.Enabled = false;
            mManagePortgroupsLink.Enabled = false;
            mNewResourcePoolLink.Enabled = false;
         }
         else
         {
            mPropertiesLink.Enabled = mDvs.Service.PermissionsManager.IsMethodEnabledOnEntity(mDvs,
                                                                                              VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.
                                                                                                EnableNetworkResourceManagement)
                                      &&
                                      mDvs.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(mDvs,
                                                                                                 VmomiSupport.PrivilegeIds.
                                                                                                   DVSwitch.ResourceManagement)
                                      && mIsResManStateLoaded;

            mManagePortgroupsLink.Visible = mIsUserDefinedPoolSupported;
            mManagePortgroupsLink.Enabled = true;
            mNewResourcePoolLink.Visible = mIsUserDefinedPoolSupported;
            mNewResourcePoolLink.Enabled = mIsUserDefinedPoolSupported &&
                                           mDvs.Service.PermissionsManager.IsMethodEnabledOnEntity(mDvs,
                                                                                                   VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool)
                                           &&
                                           mDvs.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(mDvs,
                                                                                                      VmomiSupport.PrivilegeIds.
                                                                                                        DVSwitch.ResourceManagement)
                                           && mIsResManStateLoaded;
         }
      }

      /// <summary>
      /// Rebuilds the list's context menu from the current selection and permissions. Creating is
      /// allowed when nothing is selected or a user-defined pool is selected; editing needs any
      /// pool; removing needs a user-defined one. Without the privilege all three are disabled.
      /// </summary>
      private void UpdateContextDependentCommandsState()
      {
         bool isUdpSelected = false;
         Vmomi.Dvs.NetworkResourcePool resourcePool = GetSelectedResourcePool();
         bool isPoolSelected = (resourcePool != null);
         if (isPoolSelected)
         {
            isUdpSelected = Util.IsUserDefinedResourcePool(resourcePool);
         }

         bool createEnabled = false;
         bool updateEnabled = false;
         bool removeEnabled = false;
         if (mDvs != null)
         {
            var permissionsManager = mDvs.Service.PermissionsManager;
            bool privilegeGranted = permissionsManager.IsPrivilegeGrantedOnEntity(mDvs,
                                                                                  VmomiSupport.PrivilegeIds.DVSwitch.ResourceManagement);
            if (privilegeGranted)
            {
               createEnabled = permissionsManager.IsMethodEnabledOnEntity(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool);
               updateEnabled = permissionsManager.IsMethodEnabledOnEntity(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool);
               removeEnabled = permissionsManager.IsMethodEnabledOnEntity(mDvs, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool);
            }
         }

         // A new menu is built on each call, so items appear only while they apply; for example,
         // Edit and Remove are left out when no pool row is selected.
         ContextMenuStrip menu = new ContextMenuStrip();

         if (mNewResourcePoolMenuItem != null)
         {
            if (createEnabled)
            {
               mNewResourcePoolMenuItem.Enabled = !isPoolSelected || isUdpSelected;
            }
            else
            {
               mNewResourcePoolMenuItem.Enabled = false;
            }

            if (mIsUserDefinedPoolSupported)
            {
               menu.Items.Add(mNewResourcePoolMenuItem);
            }
         }

         if (mEditResourcePoolMenuItem != null)
         {   
            if (updateEnabled)
            {
               mEditResourcePoolMenuItem.Enabled = isPoolSelected;
            }
            else
            {
               mEditResourcePoolMenuItem.Enabled = false;
            }

            if (isPoolSelected)
            {
               menu.Items.Add(mEditResourcePoolMenuItem);
            }

            // The details pane's edit button follows the menu: enabled only when Edit is both
            // shown and enabled.
            mResAllocationDetails.EditSettingsEnabled = 
               menu.Items.Contains(mEditResourcePoolMenuItem) && mEditResourcePoolMenuItem.Enabled;
         }

         if (mRemoveResourcePoolMenuItem != null)
         {
            if (removeEnabled)
            {
               mRemoveResourcePoolMenuItem.Enabled = isUdpSelected;
            }
            else
            {
               mRemoveResourcePoolMenuItem.Enabled = false;
            }
            if (mIsUserDefinedPoolSupported)
            {
               if (isPoolSelected)
               {
                  menu.Items.Add(mRemoveResourcePoolMenuItem);
               }
            }

            // The details pane's delete button is enabled only with user-defined pool support, a
            // user-defined pool selected and the remove method allowed.
            mResAllocationDetails.DeleteEnabled = 
               !mIsUserDefinedPoolSupported || !isUdpSelected ? false : removeEnabled;
         }
         mResourcePoolsList.ContextMenuStrip = menu;
      }
      
      /// <summary>
      /// Adds or removes the priority-tag column to match the switch's capability; Columns and
      /// ColumnsEx are changed together so the two lists keep the same columns.
      /// </summary>
      private void UpdateListViewState()
      {
         if (mIsPriorityTagSupported)
         {
            if (!mResourcePoolsList.Columns.Contains(mColumnPriorityTag))
            {
               try
               {
                  mResourcePoolsList.SuspendLayout();
                  mResourcePoolsList.ColumnsEx.Add(mColumnPriorityTag);
                  mResourcePoolsList.Columns.Add(mColumnPriorityTag);
               }
               finally
               {
                 mResourcePoolsList.ResumeLayout(true);
               }
            }
         }
         else
         {
            if (mResourcePoolsList.Columns.Contains(mColumnPriorityTag))
            {
               try
               {
                  mResourcePoolsList.SuspendLayout();
                  mResourcePoolsList.RemoveColumn(mColumnPriorityTag);
                  mResourcePoolsList.Columns.Remove(mColumnPriorityTag);
               }
               finally
               {
                  mResourcePoolsList.ResumeLayout(true);
               }
            }
         }
      }

      /// <summary>
      /// Applies property updates in the order received. Host leave events drop that host's network
      /// info; switch changes route through setters that rebuild the list or the summary; per-pool
      /// add, assign and remove changes patch single rows by pool key. NIC totals, sorting and the
      /// details pane are recomputed once after the whole batch.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         bool hostsNetworkChanged = false;
         bool rpShouldBeSorted = false;

         // Updates are sent in CHROLOGICAL order and this method processes them in that same chrological order.
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate filterUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectUpdates = filterUpdate.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objectUpdate in objectUpdates)
            {
               // A leave event carries no change set, so it is handled here and the loop moves to
               // the next object.
               if (objectUpdate.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.leave)
               {
                  if (objectUpdate.Obj is Vmomi.HostSystem)
                  {
                     mHostsNetworkInfo.Remove(objectUpdate.Obj as Vmomi.HostSystem);
                     hostsNetworkChanged = true;
                  }
                  continue;
               }

               foreach (Vmomi.Core.PropertyCollector.Change change in objectUpdate.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Uuid)
                  {
                     // Each setter does its own follow-up work: the uuid recomputes NIC totals,
                     // the flag updates the status, and the share bound and pool array may rebuild
                     // the list.
                     DvsUuid = (string)change.Val;
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.NetworkResourceManagementEnabled)
                  {
                     ResManEnabled = (bool)change.Val;
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_.FeaturesSupported.NetworkResourceManagementCapability.NetworkResourcePoolHighShareValue)
                  {
                     MaxSharesCount = (int?)change.Val;
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool)
                  {
                     ResourcePools = change.Val as Vmomi.Dvs.NetworkResourcePoolArray;
                  }
                  else if (change.Name.Super == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool)
                  {
                     if (change.Op_ == Vmomi.Core.PropertyCollector.Change.Op.add)
                     {
                        Vmomi.Dvs.NetworkResourcePool added = change.Val as Vmomi.Dvs.NetworkResourcePool;
                        // Sorting is switched off while rows are added or changed, and turned back
                        // on once after the batch, so rows are not re-sorted on every change.
                        mResourcePoolsList.DisableSorting();
                        rpShouldBeSorted = true;
                        AddResourcePoolItem(added);
                     }
                     else if (change.Op_ == Vmomi.Core.PropertyCollector.Change.Op.assign)
                     {
                        Vmomi.Dvs.NetworkResourcePool modified = change.Val as Vmomi.Dvs.NetworkResourcePool;
                        mResourcePoolsList.DisableSorting();
                        rpShouldBeSorted = true;
                        UpdateResourcePoolItem(modified);
                     }
                     else
                     {
                        // Removal is found by the array key in the property path, since a remove
                        // change carries no pool value.
                        if (!string.IsNullOrEmpty(change.Name.ArrayKey))
                        {
                           Vmomi.Dvs.NetworkResourcePool removed;
                           ListViewItem item;
                           if (mResourcePools.TryGetValue(change.Name.ArrayKey, out removed, out item))
                           {
                              mResourcePools.RemoveNetworkResourcePool(removed);
                              mResourcePoolsList.RemoveItem(item, true);
                           }
                        }
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Network)
                  {
                     if (change.Val is Vmomi.Host.NetworkInfo)
                     {
                        // Only values that really are network info are stored; host info is kept
                        // even before the uuid arrives and is counted once it does.
                        mHostsNetworkInfo[objectUpdate.Obj as Vmomi.HostSystem] = change.Val as Vmomi.Host.NetworkInfo;
                        hostsNetworkChanged = true;
                     }
                  }
               }
            }
         }
         if (rpShouldBeSorted)
         {
            mResourcePoolsList.EnableSorting(-1);
         }

         if (hostsNetworkChanged)
         {
            UpdatePhysicalNicStats();
         }

         // Re-reading the selection lets the details pane show the newest pool object after an
         // update and be cleared when the selected row was removed.
         Vmomi.Dvs.NetworkResourcePool selectedResourcePool = GetSelectedResourcePool();
         mResAllocationDetails.ResourcePool = selectedResourcePool;
         UpdateContextDependentCommandsState();
      }

      /// <summary>
      /// Creates two filters: one on the switch for its uuid, enablement flag, share upper bound
      /// and pool array, and one that walks the switch's host members to collect each host's
      /// network config.
      /// </summary>
      private void CreateResAllocFilter()
      {
         Vmomi.Core.PropertyCollector.FilterSpec fSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         
         Vmomi.Core.PropertyCollector.ObjectSpec oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         oSpec.Obj = mDvs;
         fSpec.ObjectSet.Append(oSpec);

         fSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Uuid,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.NetworkResourceManagementEnabled,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_.FeaturesSupported.NetworkResourceManagementCapability.NetworkResourcePoolHighShareValue,
            VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);
         CreateFilter(fSpec, true);

         Vmomi.DistributedVirtualSwitch[] dvs = new Vmomi.DistributedVirtualSwitch[] { mDvs };
         Vmomi.Core.PropertyCollector.FilterSpec fSpecHosts = QuabeVia.Utils.PropertyCollectorOps.ToFilterSpec(dvs, VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Network);
         fSpecHosts.ObjectSet[0].SelectSet = QuabeVia.Utils.PropertyCollectorOps.ToSelectSpecs(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.HostMember);

         CreateFilter(fSpecHosts, false);
      }

      /// <summary>
      /// Setting the uuid recomputes NIC totals, because proxy switches are matched by this value.
      /// </summary>
      private string DvsUuid
      {
         set
         {
            mDvsUuid = value;
            UpdatePhysicalNicStats();
         }
      }

      /// <summary>
      /// Updates the status text and icon, and marks the enablement state as loaded so the
      /// Properties and New links can become enabled.
      /// </summary>
      private bool ResManEnabled
      {
         set
         {
            mResManEnabled = value;
            mResManStatusLabel.Text = mResManEnabled ? Resource.GetString("DVS.ResourceManagement.Status.Enabled") : Resource.GetString("DVS.ResourceManagement.Status.Disabled");
            mResManStatusPictureBox.Image = mResManEnabled ? Resource.GetImage("icons/status-green") : Resource.GetImage("icons/status-red");
            mIsResManStateLoaded = true; 
            UpdateCommandsLinkState();
         }
      }

      /// <summary>
      /// A missing server value becomes Int32.MaxValue, so the list can still be built and the
      /// dialogs get no lower bound than that.
      /// </summary>
      private int? MaxSharesCount
      {
         set
         {
            if (value.HasValue)
            {
               mMaxSharesCount = (int)value;
            }
            else
            {
               mMaxSharesCount = Int32.MaxValue;
            }
            UpdateResourcePools();          
         }
      }

      /// <summary>
      /// Stores the pending array; the list is built now only if the share bound has also arrived,
      /// otherwise when it does.
      /// </summary>
      private Vmomi.Dvs.NetworkResourcePoolArray ResourcePools
      {
         set
         {
            mResourcePoolArray = value;
            UpdateResourcePools();
         }
      }

      /// <summary>
      /// Totals the physical NICs of every member host's proxy switch whose uuid matches this
      /// switch. Each NIC counts toward the total; its link speed is added only when known, and
      /// such a NIC counts as excluded unless the scheduler flag is true. Example: NICs of 1000,
      /// 1000 and 10000 Mb, one with the flag unset, give 3 NICs, 1 excluded and 12000 Mb.
      /// </summary>
      private void UpdatePhysicalNicStats()
      {
         if (mDvs == null || String.IsNullOrEmpty(mDvsUuid) || mHostsNetworkInfo == null)
         {
            return;
         }

         // Totals are recomputed from scratch each time, since the dictionary holds the full
         // current state.
         mPNicsCount = 0;
         mPNicsExcludedCount = 0;
         mTotalLinkSpeedMb = 0;

         foreach (KeyValuePair<Vmomi.HostSystem, Vmomi.Host.NetworkInfo> hostNetInfoPair in mHostsNetworkInfo)
         {
            if (hostNetInfoPair.Value != null && hostNetInfoPair.Value.ProxySwitch != null)
            {
               foreach (Vmomi.Host.HostProxySwitch switchProxy in hostNetInfoPair.Value.ProxySwitch)
               {
                  if (switchProxy.DvsUuid == mDvsUuid && !String.IsNullOrEmpty(mDvsUuid) && switchProxy.Pnic != null)
                  {
                     foreach (Vmomi.Host.PhysicalNic pNic in switchProxy.Pnic)
                     {
                        mPNicsCount++;
                        if (pNic != null && pNic.LinkSpeed != null)
                        {
                           mTotalLinkSpeedMb += pNic.LinkSpeed.SpeedMb;

                           // in some cases the ResourcePoolSchedulerAllowed property is not set by the server outright
                           bool? isPNicIncludedInResourceScope = pNic.ResourcePoolSchedulerAllowed;
                           // An unset flag is treated the same as false, so the NIC counts as
                           // excluded.
                           if (!(isPNicIncludedInResourceScope ?? false))
                           {
                              mPNicsExcludedCount++;
                           }
                        }
                     }
                  }
               }
            }
         }
        
         // With no matching NICs the labels show "no data" instead of zero.
         if (mPNicsCount != 0)
         {
            if (mPNicsExcludedCount > 0)
            {
               mNicsCountLabel.Text =
                  String.Format(Resource.GetString("DVS.ResourceManagement.Format.PNicCountWithExcluded"), mPNicsCount,
                                mPNicsExcludedCount);
            }
            else
            {
               mNicsCountLabel.Text = Convert.ToString(mPNicsCount);
            }
            mNicsBandwidthLabel.Text =
               String.Format(Resource.GetString("DVS.ResourceManagement.Format.TotalLinkSpeed"), mTotalLinkSpeedMb);
         }
         else
         {
            mNicsCountLabel.Text = Resource.GetString("vpxClient.NoData");
            mNicsBandwidthLabel.Text = Resource.GetString("vpxClient.NoData");
         }
      }

      /// <summary>
      /// Rebuilds the whole list from the pending array, only once both the array and a non-zero
      /// share bound are present, under BeginUpdate so the control redraws once.
      /// </summary>
      private void UpdateResourcePools()
      {
         if (mResourcePoolArray == null || mMaxSharesCount == 0)
         {
            return;
         }

         mResourcePoolsList.RemoveItems(true);
         try
         {
            mResourcePoolsList.BeginUpdate();

            // Categories are recreated on each rebuild, since RemoveItems just cleared them along
            // with the pool rows.
            mSystemPoolsRoot = mResourcePoolsList.AddCategory(Resource.GetString("DVS.ResourceManagement.ResourcePool.SystemRoot"));
            if (mIsUserDefinedPoolSupported)
            {
               mUserDefinedPoolsRoot = mResourcePoolsList.AddCategory(Resource.GetString("DVS.ResourceManagement.ResourcePool.UserDefinedRoot"));
            }
            foreach (Vmomi.Dvs.NetworkResourcePool resourcePool in mResourcePoolArray)
            {
               AddResourcePoolItem(resourcePool);
            }
            // The array is consumed here, so a later share-bound change returns early instead of
            // rebuilding.
            mResourcePoolArray = null;
            SortResourcePoolList();
         }
         finally
         {
            mResourcePoolsList.EndUpdate();
         }
      }

      /// <summary>
      /// Adds one row with the name, limit, shares and shares-value columns, plus priority tag when
      /// supported. The limit and shares-value cells get comparators so they sort by value and not
      /// by text. The row is tagged with the pool and recorded in the collection under its key.
      /// </summary>
      private void AddResourcePoolItem(Vmomi.Dvs.NetworkResourcePool resourcePool)
      {
         if (resourcePool == null)
         {
            return;
         }

         string noData = Resource.GetString("vpxClient.NoData");
         string strLimit = Util.GetResourcePoolLimits(resourcePool, false);
         string strShares = Util.GetResourcePoolShares(resourcePool);
         string strSharesValue = Util.GetResourcePoolSharesValue(resourcePool);
         string name = Helper.UnescapeSpecialCharacters(resourcePool.Name);
         string unlimitedText = Resource.GetString("DVS.ResourceManagement.ResourcePool.Bandwidth.Unlimited");

         ListViewItem newItem = mResourcePoolsList.AddItem(name, (int) ColumnIndex.NetworkResourcePool);
         mResourcePoolsList.AddSubItemEx(newItem, null, strLimit, new BandwidthLimitComparator(strLimit, noData, unlimitedText),
                                         (int)ColumnIndex.HostLimit, 
                                         (int)ColumnIndex.NetworkResourcePool);
         mResourcePoolsList.AddTextSubItem(newItem, null, (int) ColumnIndex.Shares, strShares);
         mResourcePoolsList.AddSubItemEx(newItem, null, strSharesValue, new SharesValueComparator(strSharesValue, noData),
                                         (int) ColumnIndex.SharesValue, 
                                         (int) ColumnIndex.NetworkResourcePool);
         if (mIsPriorityTagSupported)
         {
            string strPriorityTag = Util.GetResourcePoolPriorityTag(resourcePool);
            mResourcePoolsList.AddTextSubItem(newItem, null, (int) ColumnIndex.PriorityTag, strPriorityTag);
         }
         
         mResourcePoolsList.SetItemTag(newItem, resourcePool);
         // Without user-defined support every pool goes under the system category; system pools
         // are inserted at position 1, right below the first row, while user-defined pools are
         // appended at the end under their own category.
         if (!mIsUserDefinedPoolSupported || Util.IsSystemResourcePool(resourcePool))
         {
            mResourcePoolsList.Items.Insert(1, newItem);
            mResourcePoolsList.SetParentItem(newItem, mSystemPoolsRoot);
         }
         else
         {
            mResourcePoolsList.Items.Add(newItem);
            mResourcePoolsList.SetParentItem(newItem, mUserDefinedPoolsRoot);
         }

         mResourcePools.AddNetworkResourcePool(resourcePool, newItem);
      }

      /// <summary>
      /// Refreshes every cell of the row that has the same key, along with its tag and stored pool;
      /// a key not yet known is added as a new row.
      /// </summary>
      private void UpdateResourcePoolItem(Vmomi.Dvs.NetworkResourcePool resourcePool)
      {
         if (resourcePool == null)
         {
            return;
         }
   
         Vmomi.Dvs.NetworkResourcePool resourcePoolToBeChanged;
         ListViewItem item;
         if(mResourcePools.TryGetValue(resourcePool.Key, out resourcePoolToBeChanged, out item))
         {
            string noData = Resource.GetString("vpxClient.NoData");
            string strLimit = Util.GetResourcePoolLimits(resourcePool, false);
            string strShares = Util.GetResourcePoolShares(resourcePool);
            string strSharesValue = Util.GetResourcePoolSharesValue(resourcePool);
            string name = Helper.UnescapeSpecialCharacters(resourcePool.Name);
            string unlimitedText = Resource.GetString("DVS.ResourceManagement.ResourcePool.Bandwidth.Unlimited");
            mResourcePoolsList.UpdateTextSubitem(item, (int)ColumnIndex.NetworkResourcePool, name);
            UpdateSubitemEx(item, (int)ColumnIndex.HostLimit, strLimit, new BandwidthLimitComparator(strLimit, noData, unlimitedText));
            mResourcePoolsList.UpdateTextSubitem(item, (int) ColumnIndex.Shares, strShares);
            UpdateSubitemEx(item, (int)ColumnIndex.SharesValue, strSharesValue, new SharesValueComparator(strSharesValue, noData));
            if (mIsPriorityTagSupported)
            {
               string strPriorityTag = Util.GetResourcePoolPriorityTag(resourcePool);
               mResourcePoolsList.UpdateTextSubitem(item, (int)ColumnIndex.PriorityTag, strPriorityTag);
            }

            mResourcePoolsList.SetItemTag(item, resourcePool);
            mResourcePools.UpdateNetworkResourcePool(resourcePool);
         }
         else
         {
            AddResourcePoolItem(resourcePool);
         }
      }

      /// <summary>
      /// Changes the cell text and, for extended sub-items, also the sort value, so that sorting by
      /// limit or shares value keeps using the new number.
      /// </summary>
      private void UpdateSubitemEx(ListViewItem item, int subitemIndex, string newValue, IComparable sortValue)
      {
         mResourcePoolsList.UpdateTextSubitem(item, subitemIndex, newValue);
         if (item.SubItems[subitemIndex] is ListViewSubItemEx)
         {
            ((ListViewSubItemEx)item.SubItems[subitemIndex]).SortValue = sortValue;
         }
      }


      /// <summary>
      /// Sorts by the pool-name column, wherever that column sits now.
      /// </summary>
      private void SortResourcePoolList()
      {
         int columnToSortIndex = mColumnResourcePool.Index;
         mResourcePoolsList.EnableSorting(columnToSortIndex);
      }

      /// <summary>
      /// Pushes the splitter down so the details pane is only at its minimum height, then fixes
      /// that pane and locks the splitter so resizing changes only the list. Example: height 400,
      /// minimum 120, splitter 4 gives distance 276. A non-positive result leaves the layout alone.
      /// </summary>
      private void HideDetailsList()
      {
         int suggestedSplitterDistance = mResourcePoolsSplitContainer.Height - 
                                         mResourcePoolsSplitContainer.Panel2MinSize - mResourcePoolsSplitContainer.SplitterWidth;
         if (suggestedSplitterDistance > 0)
         {
            mResourcePoolsSplitContainer.SplitterDistance = suggestedSplitterDistance;
            mResourcePoolsSplitContainer.FixedPanel = FixedPanel.Panel2;
            mResourcePoolsSplitContainer.IsSplitterFixed = true;
         }
         else
         {
            VpxDebug.Assert(false, "The view is not initialized correctly. Update its minimum height to provide enough space " +
               "for the NRP list and the details panel");
         }
      }

      /// <summary>
      /// The scroll minimum is the summary height plus 150 for the list, plus the details minimum
      /// and 50 more when the details pane is visible; for example 120 + 150 + 100 + 50 = 420. The
      /// split container gets the pool section's part as its minimum size.
      /// </summary>
      private void UpdateAutoScrollMinSize()
      {
         int summaryPanelHeight = mSummaryPanel.Height;

         int resourcePoolsPanelSectionHeight = 0;
         resourcePoolsPanelSectionHeight += 150; // NRP list has MinimumSize = 150, do not remove 
         if (!mResourcePoolsSplitContainer.Panel2Collapsed)
         {
            resourcePoolsPanelSectionHeight += mResAllocationDetails.MinimumHeight; // NRP details
            resourcePoolsPanelSectionHeight += 50; // this is a minimum allowed height for the NRP list if at the bottom with detailsList shown
         }

         int resourcesAllocationViewMinHeight = summaryPanelHeight + resourcePoolsPanelSectionHeight;

         mResourcePoolsSplitContainer.MinimumSize = new Size(0, resourcePoolsPanelSectionHeight);
         // The minimum size is set while AutoScroll is off and scrolling is then turned back on.
         mResAllocationTbl.AutoScroll = false;
         mResAllocationTbl.AutoScrollMinSize = new Size(0, resourcesAllocationViewMinHeight);
         mResAllocationTbl.AutoScroll = true;
      }

      private void mResAllocationDetails_EditSettingsClick(object sender, EventArgs e)
      {
         EditSelectedResourcePool();
      }

      /// <summary>
      /// When a details list opens, the splitter is unlocked and moved up to the remembered height,
      /// or else to half the height less 50 when that still stays above the list's minimum. It only
      /// moves up, so the pane never shrinks. On close, the current height is saved and the pane
      /// collapsed again.
      /// </summary>
      private void mResAllocationDetails_ShowHideDetailsList(object sender, EventArgs e)
      {
         if (mResAllocationDetails.HasActiveDetailsList)
         {
            mResourcePoolsSplitContainer.FixedPanel = FixedPanel.None;
            mResourcePoolsSplitContainer.IsSplitterFixed = false;

            int suggestedSplitterDistance = 0;
            if (mLastDetailsExpandedHeight > 0)
            {
               suggestedSplitterDistance = mResourcePoolsSplitContainer.Height - mLastDetailsExpandedHeight -
                                           mResourcePoolsSplitContainer.SplitterWidth;
            }
            else
            {
               // Example: height 400 gives 200, then 150 if 150 is still above Panel1MinSize;
               // otherwise 200 is kept.
               suggestedSplitterDistance = mResourcePoolsSplitContainer.Height / 2;
               const int offset = 50;

               if ((suggestedSplitterDistance - offset) > mResourcePoolsSplitContainer.Panel1MinSize)
               {
                  suggestedSplitterDistance -= offset;
               }
            }
            if (suggestedSplitterDistance > 0 && suggestedSplitterDistance < mResourcePoolsSplitContainer.SplitterDistance)
            {
               mResourcePoolsSplitContainer.SplitterDistance = suggestedSplitterDistance;
            }
         }
         else
         {
            // The height is saved before HideDetailsList shrinks the pane, so the next open can
            // restore it.
            mLastDetailsExpandedHeight = mResourcePoolsSplitContainer.Panel2.Height; 
            HideDetailsList();
         }
      }

      /// <summary>
      /// The details pane's delete button goes through the same confirmation and user-defined check
      /// as the menu and the Delete key.
      /// </summary>
      private void mResAllocationDetails_DeleteClick(object sender, EventArgs e)
      {
         Vmomi.Dvs.NetworkResourcePool selResourcePool = GetSelectedResourcePool();
         if (selResourcePool == null)
         {
            return;
         }
         RemoveResourcePool(selResourcePool);
      }
   }
}
