/*
 * Lists the virtual machines under the selected inventory object and keeps each row's columns
 * current from property-collector updates. TraversalSpecs and PropertySpecs tell the base list
 * which VMs to reach and which properties to watch. Changes land in UpdateItem, which stores
 * summary, storage and fault-tolerance data in the row's VMItemInfo and redraws the row through
 * UpdateVmSummary. CPU and memory quick stats come from a separate poller that is built after the
 * first update, and the meters are scaled to the largest value seen since AddItems. A datastore
 * cluster takes another path: ProcessUpdatesForStoragePod tracks which VMs each datastore holds
 * and feeds a server-side list view, whose VM updates arrive in OnVmUpdate. In the datastore view,
 * disk shares and limits are summed between BeforeRetrieveContents and AfterRetrieveContents to
 * fill the share percentage column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using Vmomi.Core;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport.Providers;
using VpxClient.DVS;
using VpxClient.VMConfig;
using VpxClientCommon;
using VpxClientCommon.Util;
using Helper = VpxClient.Common.Util.Helper;
using Format = EvteTo.CustomControls.Format;

namespace VpxClient
{
   /// <summary>
   /// Every row's Tag is a VMItemInfo made by CreateItemInfo, and m_dictionary maps each listed VM
   /// object to its row. Most methods below look a row up that way, or cast its Tag back to
   /// VMItemInfo.
   /// </summary>
   public class VMList : ListViewData
   {
      /// <summary>
      /// Interval handed to the quick-stats poller, in milliseconds.
      /// </summary>
      private const int POLL_INTERVAL = 60000;

      /// <summary>
      /// Each member's integer value is the subitem index used everywhere in this class.
      /// AddSubItems creates one subitem per member at that index, so a new column needs both an
      /// entry here and a matching Add call there.
      /// </summary>
      private enum ColumnIdx
      {
         Description,
         State,
         Status,
         Host,
         ProvisionedSpace,
         CommittedSpace,
         CpuUsage,
         MemoryUsage,
         GuestMemory,
         GuestOS,
         VMVersion,
         MemorySize,
         ReservationMB,
         VmSharesValue,
         VmLimitIops,
         VmPercantageShare,
         CpuCount,
         NicCount,
         UpTime,
         IpAddress,
         ToolsStatus,
         ToolsVersionStatus,
         DnsName,
         EvcMode,
         VmUUID,
         Notes,
         AlarmActions,
         DasProtectionState,
         ConsolidationNeeded,
      }

      /// <summary>
      /// Image indices shared by three columns: tools version status, HA protection state, and the
      /// colour mapping in GetVmStatusIndex. The order fixes the numbers 0 to 3.
      /// </summary>
      private enum ToolsVersionStatusImgIndex
      {
         Green,
         Yellow,
         Red,
         Unknown

      }

      /// <summary>
      /// Null whenever no poller exists. CreateQuickStatsFilter creates it on the next OnUpdate. It
      /// is destroyed on an object change, in AddItems, when PropertySpecs is read after
      /// population, in an unfiltered RemoveItems, and in Dispose.
      /// </summary>
      private PropertyPoller<PropertyCollector.ObjectContentArray> mQuickstatPoll = null;
      /// <summary>
      /// Current VM or template filter. GetProp restores it, SaveProp stores it, and AddItem
      /// applies it to each incoming row.
      /// </summary>
      private Showing mShowing = Showing.VMsAndTemplates;
      /// <summary>
      /// Set by UpdateHardwareDevice and cleared in BeforeRetrieveContents. When it is still set in
      /// AfterRetrieveContents, every row's share percentage is recomputed.
      /// </summary>
      private bool mNeedUpdateTotalShares = false;
      /// <summary>
      /// OR of the change flags returned by UpdateOverallCPU and UpdateOverallMem during an
      /// entity-view update. It decides whether AfterRetrieveContents redraws all meters.
      /// </summary>
      private bool mNeedUpdateCPUOrMemCols = false;
      /// <summary>
      /// Sum of every row's disk shares on this datastore. It is the denominator of the share
      /// percentage column.
      /// </summary>
      private long mTotalShares = 0L;
      /// <summary>
      /// Largest CPU usage value seen. AddItems resets it to -1, UpdateOverallCPU raises it, and
      /// UpdateCPUAndMemUsageSubItems uses it as the CPU meter's TotalRange.
      /// </summary>
      private int mMaxCpuUsage = -1;
      /// <summary>
      /// Memory counterpart of mMaxCpuUsage. It is raised by UpdateOverallMem and used as the
      /// memory meter's range.
      /// </summary>
      private int mMaxMemUsage = -1;
      /// <summary>
      /// Server-side list view holding a datastore cluster's VMs. It is created in
      /// OnListViewCreated, modified in ProcessUpdatesForStoragePod, reset in RemoveItems, and
      /// destroyed when SetManagedObject leaves the cluster.
      /// </summary>
      private Vmomi.View.ListView mDatastoreVmListView = null;

      // Mapping datastore to VMs.
      private Map<Vmomi.Datastore, Vmomi.VirtualMachineArray> mDatastoreToVmsHashtable = null;


      /// <summary>
      /// The datastore-to-VM map is allocated once here and only cleared afterwards, so it is never
      /// null in the methods that read it.
      /// </summary>
      public VMList()
         :
         base()
      {
         // Limits the rows the base list creates to virtual machine objects.
         ListedTypes = new System.Type[] {
            typeof(Vmomi.VirtualMachine)
         };
         mDatastoreToVmsHashtable = new Map<Vmomi.Datastore, Vmomi.VirtualMachineArray>();
      }

      /// <summary>
      /// Adjusts columns to the kind of inventory before the base list handles the first context.
      /// </summary>
      public override void OnFirstVimContext()
      {
         // Custom columns are only offered when the inventory is not a single host.
         CanHaveCustomColumns = (!this.mVimContext.Service.Inventory.IsSingleHost);

         // Alarm Actions toggle is not supported for standalone hosts 
         if (this.mVimContext.Service.Inventory.IsSingleHost)
         {
            // Standalone hosts cannot show or toggle alarm actions, EVC, NIC count, HA protection
            // or consolidation.
            SetCanShowHide((int)ColumnIdx.AlarmActions, false);
            HideColumn((int)ColumnIdx.AlarmActions, true);
            SetCanShowHide((int)ColumnIdx.EvcMode, false);
            HideColumn((int)ColumnIdx.EvcMode, true);
            SetCanShowHide((int)ColumnIdx.NicCount, false);
            HideColumn((int)ColumnIdx.NicCount, true);
            SetCanShowHide((int)ColumnIdx.DasProtectionState, false);
            HideColumn((int)ColumnIdx.DasProtectionState, true);
            SetCanShowHide((int)ColumnIdx.ConsolidationNeeded, false);
            HideColumn((int)ColumnIdx.ConsolidationNeeded, true);
         }
         base.OnFirstVimContext();
      }

      /// <summary>
      /// True only when the list's grandparent returns a container control whose exact type is
      /// HostPropView. A subclass of that view would not match, because GetType is compared for
      /// equality.
      /// </summary>
      private bool InHostView
      {
         get
         {
            if (Parent == null || Parent.Parent == null) 
               return false;

            IContainerControl container = Parent.Parent.GetContainerControl();

            if (container != null && container.GetType() == typeof(HostPropView))
               return true;
            else 
               return false;
         }
      }

      /// <summary>
      /// Same exact-type test as InHostView, here for DatastorePropView. It switches the share and
      /// limit columns, the task-completion refresh, the extra whole-view properties and the
      /// immediate retrieval in AddItems.
      /// </summary>
      private bool InDatastoreView
      {
         get 
         {
            if (Parent == null || Parent.Parent == null) 
               return false;

            IContainerControl container = Parent.Parent.GetContainerControl();
            if (container != null && container.GetType() == typeof(DatastorePropView))
               return true;
            return false;
         }
      }

      /// <summary>
      /// Same exact-type test for DVPortgroupPropView. ShowHideColumns uses it to show the memory
      /// reservation column.
      /// </summary>
      private bool InPortgroupView
      {
          get
          {
              if (Parent == null || Parent.Parent == null)
                  return false;
              IContainerControl container = Parent.Parent.GetContainerControl();
              if (container != null && container.GetType() == typeof(DVPortgroupPropView))
                  return true;
              return false;
          }
      }

      /// <summary>
      /// May return null, because the poller only exists between the first update after a reset and
      /// the next teardown.
      /// </summary>
      public PropertyPoller<PropertyCollector.ObjectContentArray> QuickstatPoller
      {
         get { return mQuickstatPoll; }
      }

      /// <summary>
      /// Writes the column widths under the same "VMHeaderColumnsProp" name that GetHeaderProp
      /// reads back.
      /// </summary>
      public override void SaveHeaderProp()
      {
         SaveHeaderProp(Helper.VpxClientKey.Preferences, "UI", "VMHeaderColumnsProp");
      }

      /// <summary>
      /// Tears down per-object state (poller, task handler, cluster list view, datastore map)
      /// before handing the new object to the base list, and then restores the saved filter.
      /// </summary>
      protected override void SetManagedObject(QuabeVia.ManagedObject mo)
      {
         // Setting the same object again keeps the current poller and data.
         if (mo == ManagedObject) return;

         // The poller's filter was built from the old object's rows, so it cannot be reused for
         // the new object.
         DestroyQuickStatsPoller();

         // The handler is always removed before it is added again, so repeated calls never
         // subscribe twice. It is added back only for the datastore view, which needs a refresh
         // after a reconfigure.
         TaskMonitor.OnAnyTaskCompletion -= this.OnAnyTaskCompletion;
         if (InDatastoreView && mo != null)
         {
            TaskMonitor.OnAnyTaskCompletion += this.OnAnyTaskCompletion;
         }

         // The checked object is still the previous one, because base.SetManagedObject has not run
         // yet. The storage pod list view is dropped here so that a new one is created for the
         // next pod.
         if (ManagedObject is Vmomi.StoragePod && mDatastoreVmListView != null)
         {
            mDatastoreVmListView.Destroy(AsyncError.SilentHandler);
            mDatastoreVmListView = null;
         }
         // Drops the previous cluster's datastore-to-VM entries, so ProcessUpdatesForStoragePod
         // starts from an empty map.
         mDatastoreToVmsHashtable.Clear();

         base.SetManagedObject(mo);
         // Runs after base.SetManagedObject, so the saved filter is read under the key built from
         // ManagedOwnerType at that point.
         GetProp();
      }

      /// <summary>
      /// Subscribed in SetManagedObject only while the datastore view shows an object. It is
      /// removed again there and in Dispose.
      /// </summary>
      private void OnAnyTaskCompletion(TaskMonitor taskMonitor)
      {
         Vmomi.TaskInfo taskInfo = taskMonitor.TaskInfo;
         // Only successful VM reconfigure tasks trigger a reload. They can change disk shares and
         // limits shown in the datastore columns.
         if (taskInfo.State_ != Vmomi.TaskInfo.State.success)
            return;

         MethodInvocation mi = taskMonitor.MethodInvocation;
         // A task that succeeded overall but whose invocation carries an error, or that is not a
         // VM reconfigure, is ignored.
         if (mi != null && mi.Error == null && mi.MethodName == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure)
         {
            RetrieveContents(false);
         }
      }

      /// <summary>
      /// Sets visibility and the user's ability to toggle the host, shares, limit, percentage and
      /// reservation columns for the view the list sits in. GetHeaderProp calls it whenever widths
      /// are applied.
      /// </summary>
      private void ShowHideColumns()
      {
         // The host column is forced hidden in the host view, where every VM is on that host.
         if (InHostView)
         {
            SetCanShowHide((int)ColumnIdx.Host, false);
            HideColumn((int)ColumnIdx.Host, true);
         }
         else
         {
            // Outside the host view, the host column becomes togglable again but is not forced
            // visible.
            SetCanShowHide((int)ColumnIdx.Host, true);
         }

         // Defaults for every view except the datastore view: share columns hidden and locked.
         bool hide = true;
         bool canshowhide = false;
         if (InDatastoreView)
         {
            hide = false;
            canshowhide = true;
         }

         // Reservation is shown only under a distributed port group. Shares, limits and
         // percentages are shown only in the datastore view.
         bool hide1 = !InPortgroupView;

         HideColumn((int)ColumnIdx.VmSharesValue, hide);
         SetCanShowHide((int)ColumnIdx.VmSharesValue, canshowhide);

         HideColumn((int)ColumnIdx.VmLimitIops, hide);
         SetCanShowHide((int)ColumnIdx.VmLimitIops, canshowhide);

         HideColumn((int)ColumnIdx.VmPercantageShare, hide);
         SetCanShowHide((int)ColumnIdx.VmPercantageShare, canshowhide);

         // Only visibility is set for the reservation column. Whether the user may toggle it is
         // left unchanged.
         HideColumn((int)ColumnIdx.ReservationMB, hide1);
      }

      /// <summary>
      /// Applies saved column widths from the registry when they differ from the current ones. With
      /// no saved string, it keeps the design layout and records the current widths as the property
      /// value.
      /// </summary>
      public override void GetHeaderProp()
      {
         string headerProp = string.Empty;
         RegKey.GetUIProp("VMHeaderColumnsProp", ref headerProp);
         if (headerProp != null && headerProp.Length > 0 )
         {
            string oldHeaderProp = HeaderColumnsWidthProp;
            if (oldHeaderProp != headerProp)
            {
               // set to the new width
               SetRedraw(0);
               DesignProp = false;
               HeaderColumnsWidthProp = headerProp;
               ShowHideColumns();
               Refresh();
               SetRedraw(1);
            }
         }
         else
         {
            // Column visibility is still set for the view even when nothing was saved.
            ShowHideColumns();
            DesignProp = true;
            HeaderColumnsWidthProp = HeaderColumnsWidthPropToString();
         }
      }

      // Get List view settings from the registry.
      protected override void GetProp()
      {
         // The saved filter lives under the owner type name plus ".VMList", so each kind of
         // inventory object keeps its own choice.
         if (CanShowVMShowingOptions())
         {
            // Datacenter and port group views never restore a saved filter, so they start from the
            // default of VMs and templates.
            if (ManagedOwnerType == Inventory.Types.Datacenter
                || ManagedOwnerType == Inventory.Types.DVPortGroup)
               return;
            string getValue = string.Empty;
            RegKey.GetUIProp(ManagedOwnerType.ToString() + ".VMList", ref getValue);

            if (getValue != null && getValue.Length > 0)
            {
               // Enum.Parse throws on a stored value that is not a Showing name.
               Showing showing = (Showing)Enum.Parse(typeof(Showing), getValue);
               // A stored name outside these three leaves mShowing unchanged.
               if (showing == Showing.VMs || showing == Showing.Templates || showing == Showing.VMsAndTemplates)
               {
                  mShowing = showing;
               }
            }
         }
      }

      // Save current profile settings of list view into registry.
      protected override void SaveProp()
      {
         // Anything other than VMs or Templates is stored as VMsAndTemplates, so GetProp always
         // reads back one of the three names it accepts.
         if (CanShowVMShowingOptions())
         {
            string val = string.Empty;

            if (mShowing == Showing.VMs)
            {
               val = Showing.VMs.ToString();
            }
            else if (mShowing == Showing.Templates)
            {
               val = Showing.Templates.ToString();
            }
            else
            {
               val = Showing.VMsAndTemplates.ToString();
            }
            RegKey.SaveUIProp(ManagedOwnerType.ToString() + ".VMList", val);
         }

      }

      /// <summary>
      /// Persists the choice first, then rebuilds the rows so that AddItem filters them with the
      /// new value.
      /// </summary>
      private void SetShowing(Showing showing)
      {
         mShowing = showing;
         SaveProp();
         DoRefresh();
      }

      /// <summary>
      /// Builds the property-collector traversal that leads from the selected object to its VMs.
      /// Named specs let a branch point back to itself; for example, the Folder branch's
      /// "subfolders" selection makes every child folder be walked the same way.
      /// </summary>
      protected override PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get
         {
            PropertyCollector.SelectionSpecArray specArray = new PropertyCollector.SelectionSpecArray();
            // These three specs are only filled in by the Folder, ResourcePool and Datacenter
            // branches. Elsewhere they stay unused.
            PropertyCollector.TraversalSpec folderToTs = PropertyCollector.TraversalSpec.NewInstance();
            PropertyCollector.SelectionSpec sel = PropertyCollector.SelectionSpec.NewInstance();
            PropertyCollector.TraversalSpec dcToVmFolder = PropertyCollector.TraversalSpec.NewInstance();
            PropertyCollector.TraversalSpec dcToDatastoreFolder = PropertyCollector.TraversalSpec.NewInstance();
            PropertyCollector.TraversalSpec dcToNetworkFolder = PropertyCollector.TraversalSpec.NewInstance();

            // Each object type walks to its VMs by its own path. Folders also recurse through
            // datacenter folders, compute resources and nested resource pools.
            System.Type type = ManagedObject.GetType();
            // The spec starts at the selected object's exact runtime type, so its path must be a
            // property of that type.
            folderToTs.Type = type;
            if (type == typeof(Vmomi.Folder))
            {
               folderToTs.Path = Vmomi.Folder.PropertyPath.ChildEntity;
               // The name lets sel refer back to this spec, so child entities that are folders are
               // traversed again recursively.
               folderToTs.Name = "subfolders";
               sel.Name = folderToTs.Name;
               // Traversal through folders
               folderToTs.SelectSet.Append(sel);

               // Traversal through Datacenter vmFolder
               dcToVmFolder.Type = typeof(Vmomi.Datacenter);
               // The datacenter's VM, datastore and network folders each select sel, so their
               // contents go back through the recursive folder walk.
               dcToVmFolder.Path = Vmomi.Datacenter.PropertyPath.VmFolder;
               dcToVmFolder.SelectSet.Append(sel);
               folderToTs.SelectSet.Append(dcToVmFolder);

               dcToDatastoreFolder.Type = typeof(Vmomi.Datacenter);
               dcToDatastoreFolder.Path = Vmomi.Datacenter.PropertyPath.DatastoreFolder;
               dcToDatastoreFolder.SelectSet.Append(sel);              
               folderToTs.SelectSet.Append(dcToDatastoreFolder);

               dcToNetworkFolder.Type = typeof(Vmomi.Datacenter);
               dcToNetworkFolder.Path = Vmomi.Datacenter.PropertyPath.NetworkFolder;
               dcToNetworkFolder.SelectSet.Append(sel);              
               folderToTs.SelectSet.Append(dcToNetworkFolder);


               // Traversal from compute resource to resource pool.
               PropertyCollector.TraversalSpec crToRp =
                  PropertyCollector.TraversalSpec.NewInstance();
               // Reached when a folder child is a compute resource; it continues into that
               // resource's root pool.
               crToRp.Type = typeof(Vmomi.ComputeResource);
               crToRp.Path = Vmomi.ComputeResource.PropertyPath.ResourcePool;
               folderToTs.SelectSet.Append(crToRp);

               // Traversal form resource pool to vm of host

               PropertyCollector.TraversalSpec rpToVm =
                  PropertyCollector.TraversalSpec.NewInstance();
               // From any pool reached this way, its VMs are selected directly.
               rpToVm.Type = typeof(Vmomi.ResourcePool);
               rpToVm.Path = Vmomi.ResourcePool.PropertyPath.Vm;
               crToRp.SelectSet.Append(rpToVm);

               // The variable is reused for a second spec that walks nested pools through a
               // selection naming itself.
               rpToVm = PropertyCollector.TraversalSpec.NewInstance();
               rpToVm.Type = typeof(Vmomi.ResourcePool);
               rpToVm.Path = Vmomi.ResourcePool.PropertyPath.ResourcePool_;
               rpToVm.Name = "subpools";

               PropertyCollector.SelectionSpec subsel =
                  PropertyCollector.SelectionSpec.NewInstance();
               subsel.Name = rpToVm.Name;

               rpToVm.SelectSet.Append(subsel);

               crToRp.SelectSet.Append(rpToVm);
            }
            else if (type == typeof(Vmomi.HostSystem))
            {
               // A host lists its VMs directly, so no recursion is needed.
               folderToTs.Path = Vmomi.HostSystem.PropertyPath.Vm;
            }
            else if (type == typeof(Vmomi.Datastore))
            {
               folderToTs.Path = Vmomi.Datastore.PropertyPath.Vm;
            }
            else if (type == typeof(Vmomi.StoragePod))
            {
               // For a datastore cluster, the walk only reaches the member datastores.
               // PropertySpecs then asks them for their Vm property.
               folderToTs.Path = Vmomi.StoragePod.PropertyPath.ChildEntity;
            }
            else if (type == typeof(Vmomi.Network) || type.IsSubclassOf(typeof(Vmomi.Network)))
            {
                // IsSubclassOf lets network subtypes use the same Vm path.
                folderToTs.Path = Vmomi.Network.PropertyPath.Vm;
            }
            else if (type == typeof(Vmomi.DistributedVirtualSwitch) || type.IsSubclassOf(typeof(Vmomi.DistributedVirtualSwitch)))
            {
                // A distributed switch exposes its VMs through its summary.
                folderToTs.Path = Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.Vm;
            }
            else if (type == typeof(Vmomi.ResourcePool))
            {
               // The direct path picks up the pool's own VMs. The extra "subpools" spec below
               // handles nested pools.
               folderToTs.Path = Vmomi.ResourcePool.PropertyPath.Vm;
               // Traversal form resource pool to vm of host

               PropertyCollector.TraversalSpec rpToTs =
                  PropertyCollector.TraversalSpec.NewInstance();
               rpToTs.Name = "subpools";
               rpToTs.Type = type;
               rpToTs.Path = Vmomi.ResourcePool.PropertyPath.ResourcePool_;

               sel.Name = rpToTs.Name;
               rpToTs.SelectSet.Append(sel);

               // dcToVmFolder is reused here as the pool-to-VM step inside the recursive subpool
               // walk. Both specs end up in the returned array, with the subpool spec first.
               dcToVmFolder.Type = typeof(Vmomi.ResourcePool);
               dcToVmFolder.Path = Vmomi.ResourcePool.PropertyPath.Vm;
               rpToTs.SelectSet.Append(dcToVmFolder);
               specArray.Append(rpToTs);
            }
            else if (typeof(Vmomi.ComputeResource).IsAssignableFrom(type))
            {
               folderToTs.Path = Vmomi.ComputeResource.PropertyPath.ResourcePool;

               PropertyCollector.TraversalSpec rpToVm =
                  PropertyCollector.TraversalSpec.NewInstance();
               rpToVm.Type = typeof(Vmomi.ResourcePool);
               rpToVm.Path = Vmomi.ResourcePool.PropertyPath.Vm;
               rpToVm.Name = "vmsOfRp";
               folderToTs.SelectSet.Append(rpToVm);

               PropertyCollector.TraversalSpec rpToTs =
                  PropertyCollector.TraversalSpec.NewInstance();
               rpToTs.Type = typeof(Vmomi.ResourcePool);
               rpToTs.Path = Vmomi.ResourcePool.PropertyPath.ResourcePool_;
               rpToTs.Name = "subpools";
               folderToTs.SelectSet.Append(rpToTs);

               sel = PropertyCollector.SelectionSpec.NewInstance();
               sel.Name = rpToTs.Name;
               rpToTs.SelectSet.Append(sel);

               sel = PropertyCollector.SelectionSpec.NewInstance();
               sel.Name = rpToVm.Name;
               rpToTs.SelectSet.Append(sel);
            }
            else if (type == typeof(Vmomi.Datacenter))
            {
               // A datacenter starts at its VM folder, and "folder-kids" recurses through nested
               // folders.
               folderToTs.Path = Vmomi.Datacenter.PropertyPath.VmFolder;
               dcToVmFolder.Type = typeof(Vmomi.Folder);
               dcToVmFolder.Path = Vmomi.Folder.PropertyPath.ChildEntity;
               dcToVmFolder.Name = "folder-kids";
               sel.Name = dcToVmFolder.Name;
               dcToVmFolder.SelectSet.Append(sel);
               folderToTs.SelectSet.Append(dcToVmFolder);
            }
            specArray.Append(folderToTs);

            return specArray;
         }
      }

      /// <summary>
      /// Properties fetched for every listed VM. UpdateItem expects exactly these paths as change
      /// names.
      /// </summary>
      protected override PropertyCollector.PropertySpecArray PropertySpecs
      {
         get
         {
            PropertyCollector.PropertySpecArray specArray =
               PropertyCollectorOps.ToPropSpecs(
               Vmomi.VirtualMachine.PropertyPath.Summary,
               Vmomi.VirtualMachine.PropertyPath.Guest,
               Vmomi.VirtualMachine.PropertyPath.Config.Version,
               Vmomi.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax,
               Vmomi.VirtualMachine.PropertyPath.Storage,
               Vmomi.VirtualMachine.PropertyPath.Config.FtInfo);

            // Alarm actions are only requested when the inventory is not a single host, which
            // matches the column that OnFirstVimContext hides.
            if (VimContext != null && !VimContext.Service.Inventory.IsSingleHost)
            {
               specArray.Append(PropertyCollectorOps.ToPropertySpec(
                  Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled));
            }

            // For a storage pod, only the datastores' Vm property is watched. The VM rows come
            // from the separate list view created in OnListViewCreated.
            if (ManagedObject is Vmomi.StoragePod)
            {
               // Replaces the whole VM list, because for a datastore cluster the listed objects
               // are datastores.
               specArray = PropertyCollectorOps.ToPropSpecs(Vmomi.Datastore.PropertyPath.Vm);
               RequestsPartialUpdates = true;
            }            

            // Reading this property after population destroys the poller. OnUpdate then builds a
            // new one with the current objects.
            if (PopulatingListComplete)
               DestroyQuickStatsPoller();

            return specArray;
         }
      }

      public override PropertyCollector.TraversalSpec SecondaryTraversalSpec
      {
         get
         {
            // Follows each VM's runtime host, so host properties such as its name also reach
            // UpdateItem for the Host column.
            return PropertyCollectorOps.ToTraversalSpec(Vmomi.VirtualMachine.PropertyPath.Runtime.Host);
         }
      }

      /// <summary>
      /// Rows whose host was not yet in the topology show the unknown text. Once the topology is
      /// built, those rows are redrawn from their stored summary so the host name appears.
      /// </summary>
      protected override void TopologyConstructed(VmomiSupport.Service service)
      {
         BeginUpdate();

         foreach (ListViewItem item in Items)
         {
            VMItemInfo vmItemInfo = item.Tag as VMItemInfo;

            // The subitem count check guards rows whose subitems have not been created yet.
            if (vmItemInfo != null
                && vmItemInfo.Tag != null
                && vmItemInfo.Summary != null
                && ((int)ColumnIdx.Host < item.SubItems.Count)
                && item.SubItems[(int)ColumnIdx.Host].Text == Resource.GetString("vpxClient.SummaryView.Unknown"))
            {
               UpdateVmSummary(item, vmItemInfo.Summary, vmItemInfo.FtRole);
            }
         }

         EndUpdate();
      }

      /// <summary>
      /// Safe to call repeatedly, because the field is nulled after destroying.
      /// </summary>
      private void DestroyQuickStatsPoller()
      {
         if (mQuickstatPoll != null)
         {
            mQuickstatPoll.Destroy();
            mQuickstatPoll = null;
         }
      }

     /// <summary>
     /// Builds a poll filter over the current rows for four quick-stat properties and starts it.
     /// Results go to OnQuickstatPoll.
     /// </summary>
     private void CreateQuickStatsFilter()
     {
        // With no rows, no poller is made. OnUpdate calls this again on the next update while the
        // poller is null.
        if (Items.Count == 0)
           return;

        PropertyCollector.ObjectSpecArray objectSpecs = ObjectSpecs;

        // An empty object spec set would leave the poller with nothing to poll.
        VpxDebug.Assert(objectSpecs.Count > 0, "list is not setup properly");

        PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
        // A container can hold VMs at any depth, so the list's own object spec is polled instead
        // of the traversal object specs.
        if (VmomiSupport.Inventory.Utils.IsContainer(ManagedObject as Vmomi.ManagedEntity))
        {
           // get all the vms listed at any depths.
           filterSpec.ObjectSet.Append(ListViewOnlyObjectSpec);
        }
        else
        {
           filterSpec.ObjectSet = objectSpecs;
        }
        // Only these four properties are polled. UpdatePolledQuickStats handles each of them by
        // name.
        filterSpec.PropSet =
           PropertyCollectorOps.ToPropSpecs(
              Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage,
              Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage,
              Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage,
              Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds);

        // Quick stats are polled every 60 seconds, separately from property updates.
        mQuickstatPoll = new PropertyPoller_PCImpl(POLL_INTERVAL, filterSpec, OnQuickstatPoll, false);
        // Polling starts only after the filter and callback are in place.
        mQuickstatPoll.Enabled = true;
     }

      /// <summary>
      /// Applies polled values to rows still present in m_dictionary, then redraws the meters of
      /// the rows in view.
      /// </summary>
      private void OnQuickstatPoll(PropertyCollector.ObjectContentArray ocArr)
      {
         if (Items.Count == 0
             || ocArr.Count == 0 )
            return;

         ListViewItem item;
         bool itemChanged;
         foreach (PropertyCollector.ObjectContent oc in ocArr)
         {
            // Objects polled after their row was removed are skipped.
            if (m_dictionary.Contains(oc.Obj))
            {
               item = m_dictionary[oc.Obj] as ListViewItem;
               itemChanged = UpdatePolledQuickStats(item, oc);
               if (itemChanged)
               {
                  // Only rows whose CPU or memory value was taken are pushed into the row cache.
                  base.UpdateCachedItem(item);
               }                
            }
         }

         // Meters are redrawn after all rows are updated, because a new maximum changes every
         // row's scale.
         UpdateCPUAndMemUsageForViewableItems();
      }

      /// <summary>
      /// Returns whether the CPU or memory value was set, so the caller knows to refresh the cached
      /// row.
      /// </summary>
      private bool UpdatePolledQuickStats(ListViewItem item, PropertyCollector.ObjectContent oc)
      {
         bool powerOn = true;
         VMItemInfo itemInfo = (VMItemInfo)item.Tag;
         if (itemInfo == null
             || itemInfo.Summary == null
             || itemInfo.Summary.Runtime == null)
            return false;

         // For VMs that are not powered on, CPU and memory are reset to 0 and polled values are
         // ignored, so the meters show empty.
         if (itemInfo.Summary.Runtime.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn)
            powerOn = false;

         // Cleared before reading, so a powered-off VM, or a property with a null value, leaves 0
         // rather than an old reading.
         itemInfo.OverallCpu = 0;
         itemInfo.OverallMem = 0;

         bool itemChanged = false;

         foreach (Vmomi.DynamicProperty dp in oc.PropSet)
         {
            // Null values are skipped, so the zero set above stays for that property.
            if (dp.Val == null)
               continue;

            if (powerOn == true)
            {
               if (dp.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage)
               {
                  // Each assignment overwrites itemChanged, so only the last CPU or memory
                  // property decides whether the cached item is refreshed.
                  itemChanged = UpdateOverallCPU(item, (int)dp.Val);
               }
               else if (dp.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage)
               {
                  itemChanged = UpdateOverallMem(item, (int)dp.Val);
               }
               else if (dp.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage)
               {

                  // Guest memory is shown as a percentage of configured memory, so nothing is
                  // drawn until the size is known.
                  if (itemInfo.Summary != null)
                  {
                     if (itemInfo.Summary.Config.MemorySizeMB != null)
                     {
                        // The memory size cast assumes Summary.Config is set whenever Summary is
                        // set.
                        int memsze = (int)itemInfo.Summary.Config.MemorySizeMB;
                        UpdateGuestMemoryUsageSubitem(item, (int)ColumnIdx.GuestMemory, (int)dp.Val, memsze);
                     }
                  }
               }
               else if (dp.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds)
               {
                  // Uptime goes straight to its text column and does not affect itemChanged.
                  UpdateUptimeSubitem(item, (int?)dp.Val);
               }
            }
         }
         return itemChanged;
      }
      /// <summary>
      /// Starts loading rows for the current object, through a server list view when possible and
      /// through the base retrieval otherwise. Any failure ends the loading state and shows the
      /// exception.
      /// </summary>
      public override void AddItems()
      {
         try
         {
            QuabeVia.ManagedObject mo = ManagedObject;
            VmomiSupport.Service service = mo.Service;
            // Meter scales restart from nothing for the new set of rows.
            mMaxCpuUsage = -1;
            mMaxMemUsage = -1;

            // The server-side list view path is used only when the server has a ViewManager and
            // the object is a managed entity other than a storage pod. Everything else falls back
            // to the base retrieval.
            if (service.ServiceInstanceContent.ViewManager != null
                && (mo as Vmomi.ManagedEntity) != null && !(mo is Vmomi.StoragePod))
            {
               // If ViewManager exists, then use the CreateListView mechanism.
               // Don't use the CreateListView mechanism for datastore cluster.
               ResetListView();
               DestroyQuickStatsPoller();
               // The counters and the poller are reset before the provider is built. Otherwise
               // polling would continue against the old set of VMs.
               InitializedItemsTotal = 0;
               // These flags prepare the base list for a fresh population that completes in
               // OnUpdate.
               RequestsPartialUpdates = true;
               EnableShowInView = true;
               EnableShowInViewColor = true;
               PopulatingListComplete = false;

               // create a filter on the selected object
               CreateLiveObjectSetProvider();

               if (InDatastoreView)
               {
                  // In the datastore view, a retrieval is also started at once.
                  RetrieveContents(false);
               }
            }
            else
            {
               // For datastore cluster, show the loading messages until datacenter property refresh finish.
               bool hideNoItemsMsg = false;
               // A storage pod lists datastore objects, so the loading message stays until
               // datastore updates arrive.
               if (mo is Vmomi.StoragePod)
               {
                  hideNoItemsMsg = true;
                  // Tells the base list that the retrieved objects are data objects rather than VM
                  // rows.
                  ListsDataObjectArray = true;
               }
               
               // Do not show the "No items in this view" message, 
               // when there is VMs under the selected inventory.
               if (!hideNoItemsMsg && Helper.HasChildrenOfType(mo, typeof(Vmomi.VirtualMachine)))
               {
                  // The loading message is shown only when VMs exist under the object; otherwise
                  // the list shows its empty-view text.
                  Loading = true;
               }
               base.AddItems();

               // For datastore cluster, hide the loading messages when there is no datastore under the cluster.
               if (hideNoItemsMsg && !Helper.HasChildrenOfType(mo, typeof(Vmomi.Datastore)))
               {
                  Loading = false;
               }
            }
         }
         catch (Exception e)
         {
             // The loading state is cleared before the dialog, so the list does not keep showing
             // the loading message.
             if (Loading)
                 Loading = false;
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Stops polling and empties the cluster list view before the base list removes the rows.
      /// </summary>
      public override void RemoveItems(bool updateCache)
      {
         // While a filter is active, the poller is kept. It is recreated when the filter gets its
         // new VMs.
         if (!Filtered)
         {
            // If filter is used, this poller will get deleted when
            // the filter is updated with new VMs
            DestroyQuickStatsPoller();
         }
         // Destroy the list view on the server side.
         if (mDatastoreVmListView != null)
         {
            // The server-side view is only reset, not destroyed, so the same view can be modified
            // again later.
            mDatastoreVmListView.Reset(null, AsyncError.SilentHandler);
         }

         base.RemoveItems(updateCache);
      }

       /// <summary>
       /// Picks the row icon from the summary and fault-tolerance role. Checks run in a fixed
       /// order: a restarting secondary, then a pending question, then a template, then power
       /// state, then role alone. A powered-on primary with a pending question therefore shows the
       /// stuck icon. Each choice has an SVA variant used when EntityHelper says the VM is one.
       /// </summary>
       private int GetImageIndex(Vmomi.Vm.Summary summary, int ftRole)
       {
            VMImageIndex imageIndex;
            // Computed once and used by every branch below.
            bool isSvaEntity = EntityHelper.IsSvaEntity(summary.Vm);
            //Secondary VM images
            if (VmHelper.IsSecondaryVm(ftRole) && summary.Runtime.FaultToleranceState == Vmomi.VirtualMachine.FaultToleranceState.starting)
            {
                imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSecondaryRestartingSVA : VMImageIndex.VirtualMachineSecondaryRestarting;
            }            
            else if (summary.Runtime.Question != null)
            {
                if (VmHelper.IsPrimaryVm(ftRole))
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachinePrimaryStuckSVA : VMImageIndex.VirtualMachinePrimaryStuck;
                }
                else
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineStuckSVA : VMImageIndex.VirtualMachineStuck;
                }
            }
            
            else if (summary.Config != null && summary.Config.Template == true)
            {
                imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineTemplateSVA : VMImageIndex.VirtualMachineTemplate;
            }
            else if (summary.Runtime.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {
                if (VmHelper.IsPrimaryVm(ftRole))
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachinePrimaryOnSVA : VMImageIndex.VirtualMachinePrimaryOn;
                }
                else if (VmHelper.IsSecondaryVm(ftRole))
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSecondaryOnSVA : VMImageIndex.VirtualMachineSecondaryOn;
                }
                else
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineOnSVA : VMImageIndex.VirtualMachineOn;
                }
            }
            else if (summary.Runtime.PowerState == Vmomi.VirtualMachine.PowerState.suspended)
            {
                if (VmHelper.IsPrimaryVm(ftRole))
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSuspendedFTSVA : VMImageIndex.VirtualMachineSuspendedFT;
                }
                else
                {
                    imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSuspendedSVA : VMImageIndex.VirtualMachineSuspended;
                }
            }
            else if (VmHelper.IsPrimaryVm(ftRole))
            {
                imageIndex = isSvaEntity ? VMImageIndex.VirtualMachinePrimarySVA : VMImageIndex.VirtualMachinePrimary;
            }
            else if (VmHelper.IsSecondaryVm(ftRole))
            {
                imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSecondarySVA : VMImageIndex.VirtualMachineSecondary;
            }
            else
            {
                imageIndex = isSvaEntity ? VMImageIndex.VirtualMachineSVA : VMImageIndex.VirtualMachine;
            }

            return (int)imageIndex;
       }

       /// <summary>
       /// Reuses the tools-version image list for HA protection: green when protected, yellow when
       /// not, red when there is no state.
       /// </summary>
       private int GetDasProtectionImageIndex(Vmomi.Vm.RuntimeInfo.DasProtectionState prState)
       {
           // A null protection state means not applicable and shows red. Any state present but not
           // protected shows yellow.
           if (prState == null)
               return (int)ToolsVersionStatusImgIndex.Red;
           if (prState.DasProtected == true)
               return (int)ToolsVersionStatusImgIndex.Green;
           else
               return (int)ToolsVersionStatusImgIndex.Yellow;
       }

       /// <summary>
       /// Text counterpart of the image choice, using the same three cases.
       /// </summary>
       private string GetDasProtectionText(Vmomi.Vm.RuntimeInfo.DasProtectionState prState)
       {
           if (prState == null)
               return Resource.GetString("Common.VmDasState.NA");
           if (prState.DasProtected == true)
               return Resource.GetString("Common.VmDasState.Protected");
           else
               return Resource.GetString("Common.VmDasState.Unprotected");
       }

       /// <summary>
       /// Text and icon come from the same state object, so they always agree.
       /// </summary>
       private void UpdateDasProtectionSubitem(ListViewItem item, Vmomi.Vm.RuntimeInfo.DasProtectionState prState)
       {
           TextObject obj = UpdateTextSubitem(item, (int)ColumnIdx.DasProtectionState,
                                              GetDasProtectionText(prState));
           obj.ImageIndex = GetDasProtectionImageIndex(prState);
       }

      /// <summary>
      /// The power state is shown through the enum translator, keyed by the PowerState type and the
      /// member name.
      /// </summary>
      private void UpdateStateSubitem(ListViewItem item, int subitemIndex, Vmomi.VirtualMachine.PowerState state)
      {
         string text = Globals.TheEnumTranslator.GetValue(typeof(Vmomi.VirtualMachine.PowerState), state.ToString());
         UpdateTextSubitem(item, subitemIndex, text);
      }

      /// <summary>
      /// The meter's range is set to 100 in AddSubItems, so Level is a whole percentage.
      /// </summary>
      private void UpdateGuestMemoryUsageSubitem(ListViewItem item, int subitemIndex, int guestMemoryUsage, int memorySizeMB)
      {
         MeterObject meter = GetObject(item.SubItems[subitemIndex]) as MeterObject;

         // Zero usage or zero size shows an empty meter. This also keeps the division below from
         // dividing by zero.
         if (guestMemoryUsage == 0 || memorySizeMB == 0)
         {
            meter.Level = 0;
         }
         else
         {
            // Integer percentage of configured memory, truncated. Example: 1500 MB used of 4096 MB
            // gives 150000 / 4096 = 36.
            meter.Level = (100 * guestMemoryUsage) / (int) memorySizeMB;
         }                  
      }

      /// <summary>
      /// Pulls reservation, memory size and lock flag from the stored summary and item info.
      /// Without a config in the summary it does nothing.
      /// </summary>
      private void UpdateMemoryReservationSubitem(ListViewItem item, VMItemInfo itemInfo)
      {
         if (itemInfo != null && itemInfo.Summary != null
             && itemInfo.Summary.Config != null )
         {
            // Missing reservation or memory size counts as 0.
            UpdateMemoryReservationSubitem(item, 
                                           (long)(itemInfo.Summary.Config.MemoryReservation ?? 0),
                                           (int)(itemInfo.Summary.Config.MemorySizeMB??0),
                                           itemInfo.MemoryReservationLockedToMax);
         }
      }

      /// <summary>
      /// Sets both the shown text and the numeric sort value of the reservation column. Example: an
      /// unlocked reservation of 2048 shows the MB text for 2048 and sorts as 2048. A locked 4096
      /// MB VM sorts as 1000004096, which places it after any smaller unlocked reservation in an
      /// ascending numeric sort.
      /// </summary>
      private void UpdateMemoryReservationSubitem(ListViewItem item, long memoryReservation, int memorySizeMB, bool memoryReservationLocked)
      {
         string resourceString = string.Empty;         

         // The subitem is read before UpdateTextSubitem, and its sort value is set afterwards.
         ListViewSubItemEx subItem = item.SubItems[(int)ColumnIdx.ReservationMB] as ListViewSubItemEx;
         long count = 0L;

         // A locked reservation with no known memory size leaves the text empty and sorts as 0.
         if (memoryReservationLocked)
         {
            if (memorySizeMB > 0)
            {
               resourceString = string.Format(Resource.GetString("vpxClient.ResourceSummary.MBVarLocked"), memorySizeMB);

               // See SharesCriteriaItem.Compare
               count = 1000000000 + memorySizeMB;
            }
         }
         else
         {
            count = memoryReservation;
            resourceString = string.Format(Resource.GetString("Common.Util.MBFormat"), count);
         }

         // update the reservation subitem.
         UpdateTextSubitem(item, (int)ColumnIdx.ReservationMB, resourceString);
         subItem.SortValue = count;
      }

      /// <summary>
      /// Applies one property change to a row. Most changes only store data in VMItemInfo and set
      /// update, and the row is redrawn from the stored summary at the end.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, PropertyCollector.Change change)
      {
         if (item == null)
            return;
         VMItemInfo itemInfo = item.Tag as VMItemInfo;
         if (itemInfo != null && itemInfo.Tag != null)
         {
            bool update = false;
            if (change.Name == Vmomi.VirtualMachine.PropertyPath.Summary)
            {
               // A full summary replaces the stored one.
               itemInfo.Summary = change.Val as Vmomi.Vm.Summary;
               update = true;
            }
            else if ((change.Name.Top == Vmomi.VirtualMachine.PropertyPath.Summary)
                     && (change.Name.Super != Vmomi.VirtualMachine.PropertyPath.Summary.CustomValue)
                     && itemInfo.Summary != null)
            {
               PropertyPath nested = change.Name.NestedProperty;
               PropertyCollectorOps.ApplyChangeToDataObject(
                  nested, change.Val, itemInfo.Summary);

               update = true;
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Guest)
            {
               // The guest info only feeds the IP column and does not trigger a full redraw.
               UpdateVmIpAddressesColumn(
                  item, change.Val as Vmomi.Vm.GuestInfo);
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled)
            {
               // Any other value type leaves the alarm actions column unchanged.
               if (change.Val is Boolean)
               {
                  UpdateTextSubitem(item, (int)ColumnIdx.AlarmActions,
                                     VpxClientCommon.Util.Helper.GetAlarmActionsColumnText((bool)change.Val));
               }
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Config.Version)
            {
               UpdateVersionColumn(item, change.Val as string);
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Storage)
            {
               // Stored for UpdateProvisioningInfo, which reads per-datastore usage from it during
               // the redraw.
               itemInfo.Storage = change.Val as Vmomi.Vm.StorageInfo;
               update = true;
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Config.FtInfo)
            {
               try
               {
                  // FtRole becomes 0 when no info is given. A failure while converting the role is
                  // traced, and the rest of the update continues.
                  Vmomi.Vm.FaultToleranceConfigInfo ftInfo = change.Val as Vmomi.Vm.FaultToleranceConfigInfo;
                  if (ftInfo != null)
                     itemInfo.FtRole = Convert.ToInt32(ftInfo.Role);
                  else //ftInfo is null when FaultTolernce configuration information cannot be retrieved.
                     itemInfo.FtRole = 0;

                  // Only a secondary's info carries the primary VM, which is kept for the row.
                  if (ftInfo is Vmomi.Vm.FaultToleranceSecondaryConfigInfo)
                     itemInfo.FtPrimaryVm = (ftInfo as Vmomi.Vm.FaultToleranceSecondaryConfigInfo).PrimaryVM;
                  update = true;
               }
               catch(Exception ex)
               {
                  Log.Trace(ex);
               }               
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax)
            {
                // A missing or non-boolean value counts as not locked.
                itemInfo.MemoryReservationLockedToMax = change.Val as bool? ?? false;
               update = true;
            }
            else if (change.Name == Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.ConsolidationNeeded)
            {
                // The column is written at once and the stored summary is updated too, so the
                // redraw below shows the same value.
                UpdateConsolidationNeeded(item, change.Val);
                update = true;
            }
            // Rows are redrawn only after a summary exists. Changes that arrive earlier are stored
            // and shown once Summary arrives.
            if (itemInfo.Summary != null)
            {
               if (update == true)
               {
                  UpdateVmSummary(item, itemInfo.Summary,itemInfo.FtRole);
               }
            }
         }

         // The base list receives every change, including changes to rows whose info is not yet
         // tagged.
         base.UpdateItem(item, change);
      }

      /// <summary>
      /// A missing or non-boolean value shows as not needed. The stored summary is updated too, so
      /// a later UpdateVmSummary writes the same value.
      /// </summary>
      private void UpdateConsolidationNeeded(ListViewItem item, object val)
      {
          bool consolidationNeeded = val as bool? ?? false;
          VMItemInfo itemInfo = (item.Tag as VMItemInfo);
          if (null != itemInfo && null !=itemInfo.Summary)
              itemInfo.Summary.Runtime.ConsolidationNeeded = consolidationNeeded;
          UpdateTextSubitem(item, (int)ColumnIdx.ConsolidationNeeded,
                                      GetConsolidationNeededColumnText(consolidationNeeded));
          return;
      }

      private string GetConsolidationNeededColumnText(bool needed)
      {
          if (!needed)
              return Resource.GetString("VMList.ConsolidationNeeded.False");
          return Resource.GetString("VMList.ConsolidationNeeded.True");
      }

      /// <summary>
      /// Computes this VM's disk shares and limit on the current datastore, adds the shares to the
      /// running total, and writes both columns.
      /// </summary>
      private void UpdateHardwareDevice(ListViewItem item, Vmomi.Vm.Device.VirtualDeviceArray vDeviceArray)
      {
         long? limitValue = null;
         long sharesValue = 0L;
         GetHardwareDeviceInfo(vDeviceArray, out limitValue, out sharesValue);

         // The running total is reset only in BeforeRetrieveContents. Each device update adds to
         // it, and percentages are recomputed in AfterRetrieveContents.
         mNeedUpdateTotalShares = true;

         VMItemInfo vmItemInfo = item.Tag as VMItemInfo;
         if (vmItemInfo != null)
         {
            vmItemInfo.Shares = sharesValue;
            mTotalShares += sharesValue;
         }
         UpdateVmLimit(item, limitValue);
         UpdateVmSharesValue(item, sharesValue);
      }

      /// <summary>
      /// Only runs for a datastore. Example: two disks with limits 100 and 200 give 300. If either
      /// is -1, the result stays -1, because later disks are skipped once the value is -1. A later
      /// disk with no limit adds nothing. Shares of all matching disks are summed.
      /// </summary>
      private void GetHardwareDeviceInfo(Vmomi.Vm.Device.VirtualDeviceArray vDeviceArray, out long? limitValue, out long sharesValue)
      {
         sharesValue = 0L;
         limitValue = null;
         
      
         if (ManagedObject is Vmomi.Datastore && vDeviceArray != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDevice device in vDeviceArray)
            {
               // Devices other than virtual disks are skipped.
               Vmomi.Vm.Device.VirtualDisk vDisk = device as Vmomi.Vm.Device.VirtualDisk;
               if (vDisk != null)
               {
                  Vmomi.Vm.Device.VirtualDevice.FileBackingInfo fbInfo = vDisk.Backing as Vmomi.Vm.Device.VirtualDevice.FileBackingInfo;
                  // Only disks backed by a file on the datastore this list shows count toward
                  // shares and limits. Disks on other datastores are ignored.
                  if (fbInfo != null && fbInfo.Datastore != null
                      && string.Equals(ManagedObject.Id, fbInfo.Datastore.Id))
                  {
                     Vmomi.StorageResourceManager.IOAllocationInfo ioInfo = vDisk.StorageIOAllocation;
                     Vmomi.SharesInfo shareInfo = null;
                     if (ioInfo == null)
                     {
                        // Without storage IO allocation, the disk's own shares are used and no
                        // limit is taken.
                        shareInfo = vDisk.Shares;
                     }
                     else
                     {
                        shareInfo = ioInfo.Shares;

                        // Calculate Vm limit.
                        if (limitValue == null || limitValue != -1 )
                        {
                           long? limit = ioInfo.Limit;                           
                           // The first disk seen or an unlimited disk replaces the running value
                           // rather than adding to it.
                           if (limitValue == null || limit == -1)
                           {
                              limitValue = limit;
                           }
                           else if (limit != null)
                           {
                              limitValue = limitValue + limit;
                           }
                        }
                     }

                     int shareValue = 0;
                     if (shareInfo == null)
                     {
                        // When a disk has no share info, the normal disk share value for one disk
                        // is used, so the disk still counts toward the total.
                        shareValue = Helper.GetShareValue(Helper.ShareType.DISK, Vmomi.SharesInfo.Level.normal, 1);
                     }
                     else
                     {
                        shareValue = shareInfo.Shares;
                     }

                     // Each matching disk adds its shares, so a VM with two normal disks counts
                     // twice.
                     sharesValue += shareValue;
                  }
               }
            }
         }
      }


      /// <summary>
      /// A null version becomes empty before description. Only the version category is shown; the
      /// compatibility text is computed but not used here.
      /// </summary>
      private void UpdateVersionColumn(ListViewItem item, String version)
      {
          version = version ?? string.Empty;
          string strVersionCategory = string.Empty;
          string strCompatCategory = string.Empty;
          ConfigHelpers.DescribeVMVersion(version, out strVersionCategory, out strCompatCategory);
          UpdateSimpleTextSubitem(item, (int)ColumnIdx.VMVersion, strVersionCategory);
      }

      /// <summary>
      /// Only the first address from Helper.GetVmIpAddresses is shown. With none, the column is
      /// cleared.
      /// </summary>
      private void UpdateVmIpAddressesColumn(ListViewItem item, Vmomi.Vm.GuestInfo guestInfo)
      {
          string guestIpAddress = "";
          List<string> ipArray = Helper.GetVmIpAddresses(guestInfo);
          if (ipArray.Count > 0)
          {
              guestIpAddress = ipArray[0];
          }
          UpdateTextSubitem(item, (int)ColumnIdx.IpAddress, guestIpAddress);
      }

      /// <summary>
      /// Redraws every summary-based column of a row: name with fault-tolerance suffixes, icon,
      /// state, status, host link, meters, guest OS, sizes, tools, EVC mode, UUID, notes, storage,
      /// HA protection and consolidation. Values missing from the summary show as empty text, or as
      /// the unknown text for the guest OS.
      /// </summary>
      private void UpdateVmSummary(ListViewItem item, Vmomi.Vm.Summary summary, int ftRole)
      {
         string vname = "";
         string vmemory = "";
         string vcpu = "";
         string vnics = "";
         string vuuid = "";
         string vnotes = "";

         // VirtualMachineConfigSummary parameters
         if (summary.Config != null)
         {
            // The stored name has special characters escaped, so it is unescaped for display.
            vname = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(summary.Config.Name);

            // A secondary VM's name gets a suffix, plus a restart or disabled note depending on
            // its fault-tolerance state.
            if (VmHelper.IsSecondaryVm(ftRole))
            {
               vname += Resource.GetString("vpxClient.VMList.Secondary");
               if (summary.Runtime.FaultToleranceState == Vmomi.VirtualMachine.FaultToleranceState.starting)
               {
                   vname += Resource.GetString("ResourceAllocationList.FaultTolerance.Restarting");
               }
               else if (summary.Runtime.FaultToleranceState == Vmomi.VirtualMachine.FaultToleranceState.notConfigured)
               {
                   vname += Resource.GetString("VpxClient.VMlist.FtDisabled");
               }
            }

            if (summary.Config.MemorySizeMB != null)
                  vmemory = summary.Config.MemorySizeMB.ToString();


            if (summary.Config.NumCpu != null)
            {
               vcpu = summary.Config.NumCpu.ToString();
            }

            if (summary.Config.NumEthernetCards != null)
            {
               vnics = summary.Config.NumEthernetCards.ToString();
            }

            // Uuid and notes are taken as they are; a null value reaches the column unchanged.
            vuuid = summary.Config.Uuid;
            vnotes = summary.Config.Annotation;
         }

         // VirtualMachineGuestSummary parameters
         string vip = "";
         string vdns = "";
         string vguestTools = "";
         string vguestToolsVersionStatus = "";
         string vguestOs = "";
         if (summary.Guest != null)
         {
             if (summary.Guest.HostName != null)
             {
                 vdns = summary.Guest.HostName;
             }

             if (summary.Guest.IpAddress != null)
             {
               vip = summary.Guest.IpAddress;
             }

             // The raw status names go to helpers that translate them for display.
             vguestTools = summary.Guest.ToolsRunningStatus;
             vguestToolsVersionStatus = summary.Guest.ToolsVersionStatus2;
         }

         if (summary.Config != null
             && summary.Config.GuestFullName != null)
         {
             vguestOs = InventoryCommon.PrettyPrintGuestOS(summary.Config.GuestFullName);
         }

         // An empty pretty-printed OS name shows the unknown text instead.
         if (vguestOs.Length == 0)
         {
            vguestOs = Resource.GetString("vpxClient.SummaryView.Unknown");
         }

         VMItemInfo info = item.Tag as VMItemInfo;
         TextObject to;
         // Orphaned, invalid and inaccessible VMs are greyed and italic once. The style flag stops
         // repeated suffixes on every update.
         if (summary.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.orphaned
                   || summary.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.invalid
                   || summary.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.inaccessible)
         {
             // The existing text object is edited directly, so the italic and grey style is
             // applied once per transition.
             to = GetObject(item.SubItems[(int)ColumnIdx.Description]) as TextObject;

             // Note: This code will be executed multiple times since this function
             //       is being called for each item
             if ((info != null) && (info.Style != ItemStyle.Inaccessible))
             {
                 to.TextList[0] = vname;
                 if (summary.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.orphaned)
                 {
                     to.TextList[0] = to.TextList[0] + " " + Resource.GetString("vpxClient.NavView.Orphaned");
                 }
                 if (summary.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.inaccessible)
                 {
                     // An inaccessible VM with no name shows the unknown text before its suffix.
                     if (vname.Length == 0)
                     {
                         to.TextList[0] = Resource.GetString("vpxClient.SummaryView.Unknown");
                     }
                     to.TextList[0] = to.TextList[0] + " " + Resource.GetString("vpxClient.NavView.Inaccessible");
                 }
                 item.SubItems[(int)ColumnIdx.Description].Text = to.TextList[0];
                 // A new Font is built from the current one with only the italic style.
                 item.Font = new Font(item.Font, FontStyle.Italic);
                 item.ForeColor = SystemColors.GrayText;
                 info.Style = ItemStyle.Inaccessible;
             }
         }
         else
         {
             // Reset the style
             if ((info != null) && (info.Style == ItemStyle.Inaccessible))
             {
                 // Clearing the flag lets the branch above restyle the row if the VM becomes
                 // unreachable again.
                 info.Style = ItemStyle.Normal;
             }
             to = UpdateTextSubitem(item, (int)ColumnIdx.Description, vname);
         }

         // Vm images
         int imageIndex = GetImageIndex(summary, ftRole);
         if (to.ImageIndex != imageIndex)
         {
             to.ImageIndex = imageIndex;
         }

         // Vm State
         UpdateStateSubitem(item, (int)ColumnIdx.State, summary.Runtime.PowerState);

         //Vm Status
         UpdateStatusSubitem(item, (int)ColumnIdx.Status, summary.OverallStatus);

         // Vm Host
         string hostName = null;
         if (summary.Runtime.Host != null)
         {
            // The host name comes from the topology rather than from the summary. A host not yet
            // in the topology leaves hostName null, and TopologyConstructed redraws such rows
            // later.
            Vmomi.HostSystem hs = (Vmomi.HostSystem)summary.Runtime.Host;

            // hide 'unknown' in case it was not present in topology
            if (!VpxClientCommon.Util.Helper.EntityStillNotInTopology(hs))
            {
               // since SummaryView is static, we have to use vCenter topology
               hostName = hs.Service.Inventory.Topology.NameOf(hs);
            }
         }

         // The unknown text is shown when no name is available, and no link is set in that case.
         to = UpdateTextSubitem(
            item, (int)ColumnIdx.Host,
            hostName ?? Resource.GetString("vpxClient.SummaryView.Unknown"));
         // No link is made to the object this list already shows.
         if (hostName != null && summary.Runtime.Host != ManagedObject)
         {
            // HostGuid
            ((LinkObject)to).LinkLabelText = summary.Runtime.Host.Guid;
            ((LinkObject)to).LinkData = summary.Runtime.Host;
         }

         // Vm Cpu(Mhz)
         if (info != null)
         {
            // A missing quick-stat counts as 0 and still updates the maximum used for scaling.
            int cpu = summary.QuickStats_.OverallCpuUsage ?? 0;
            UpdateOverallCPU(item, cpu);
         }

         // Vm Memory (MB)
         if (info != null)
         {
            int mem = summary.QuickStats_.HostMemoryUsage ?? 0;
            UpdateOverallMem(item, mem);
         }

         // Guest Mem %
         if (summary.QuickStats_.GuestMemoryUsage != null && summary.Config != null && summary.Config.MemorySizeMB != null)
         {
            // The guest memory meter is only touched when usage and configured size are both
            // present.
            UpdateGuestMemoryUsageSubitem(item, (int)ColumnIdx.GuestMemory,
                                          (int)(summary.QuickStats_.GuestMemoryUsage),
                                          (int)(summary.Config.MemorySizeMB));
         }

         // OS
         UpdateTextSubitem(item, (int)ColumnIdx.GuestOS, vguestOs);

          // Vm Memory Size (MB)
          UpdateSimpleTextSubitem(item, (int)ColumnIdx.MemorySize, string.Format(Resource.GetString("Common.Util.MBFormat"), vmemory));

         // Memory Reservation (MB)
         UpdateMemoryReservationSubitem(item, info);

         // # of vCpus
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.CpuCount, vcpu);

         // # of nics
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.NicCount, vnics);

         //Uptime
         UpdateUptimeSubitem(item, summary.QuickStats_.UptimeSeconds);

         // EvteTo Tools Status Column
         UpdateToolsRunningStatus(item, vguestTools);

         // Also sets the status icon and tooltip, as done in UpdateToolsVersionStatus.
         UpdateToolsVersionStatus(item, vguestToolsVersionStatus);

         // DNS name
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.DnsName, vdns);

         UpdateEVCMode(item, summary.Runtime.MinRequiredEVCModeKey);

         // VM Uuid
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmUUID, vuuid);

         // Notes
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.Notes, vnotes);

         // Both stay null without a storage summary, and the storage columns are then left as they
         // are.
         long? committedStorageSpace = null;
         long? uncommittedStorageSpace = null;

         if (summary.Storage != null)
         {
            committedStorageSpace = summary.Storage.Committed;
            uncommittedStorageSpace = summary.Storage.Uncommitted;
         }

         UpdateProvisioningInfo(item,
                                committedStorageSpace,
                                uncommittedStorageSpace,
                                info != null ? info.Storage : null );

         // The HA protection and consolidation columns are refreshed from the runtime part of the
         // summary.
         if (summary.Runtime != null)
             UpdateDasProtectionSubitem(item, summary.Runtime.DasVmProtection);
         if (summary.Runtime != null)
             UpdateConsolidationNeeded(item, summary.Runtime.ConsolidationNeeded);
      }

      /// <summary>
      /// The key is looked up in the EVC data manager of the service.
      /// </summary>
      private void UpdateEVCMode(ListViewItem item, String minRequiredEVCModeKey)
      {
          // The EVC mode is looked up by key. A mode with an empty label shows as not applicable.
          string evcName = ((Service2)this.mVimContext.Service).EvcDataManager.EvcModeForKey[minRequiredEVCModeKey].Label;
          if (string.IsNullOrEmpty(evcName))
              evcName = Resource.GetString("vpxClient.NA");

          UpdateSimpleTextSubitem(item, (int)ColumnIdx.EvcMode, evcName);
      }

      /// <summary>
      /// Fills the provisioned and committed storage columns. Example in a datacenter view: 5 GB
      /// committed and 2.5 GB uncommitted show 7.5 GB and 5 GB. In the datastore view, a
      /// per-datastore usage of 3 GB committed and 1 GB uncommitted is shown as 4 GB alongside the
      /// 7.5 GB total, and 3 GB alongside the 5 GB total, combined through the
      /// ProvisioningDisplayFormat resource.
      /// </summary>
      private void UpdateProvisioningInfo(
         ListViewItem item,
         long? commitedSpace, long? uncommittedSpace,
         Vmomi.Vm.StorageInfo itemStorage)
      {
          // Every text starts as not applicable, so any value not computed below shows that.
          var provisionedSpace = Resource.GetString("vpxClient.NA");
          var provisonedSpaceInDs = Resource.GetString("vpxClient.NA");
          var provisionedSpaceByte = 0L;
          var storageUsageOnDS = Resource.GetString("vpxClient.NA");
          var commitedSpaceInDs = Resource.GetString("vpxClient.NA");
          var commitedSpaceByte = 0L;
          var committedStorageForDisplayFormat = Resource.GetString("vpxClient.VMList.ProvisioningDisplayFormat");
          bool bIsDsFolder = false;

          if (commitedSpace != null)
          {
              // Byte counts are formatted with two decimals in powers of 1024.
              commitedSpaceInDs = Format.Storage((float)commitedSpace, 2, null, null, "B", 1024);
              if (uncommittedSpace != null)
              {
                  // Provisioned space is committed plus uncommitted, so it needs both values.
                  provisionedSpaceByte = (long)(commitedSpace + uncommittedSpace);
                  provisionedSpace = Format.Storage((float)provisionedSpaceByte, 2, null, null, "B", 1024); //provisionedStorageSpace =  commited + uncommitted for All datastore summary
              }
          }
          else
          {
              // No committed value means only the totals across all datastores are shown.
              bIsDsFolder = true;
          }

         // On a datastore, the per-datastore usage for this datastore replaces the byte counts. A
         // VM without usage on it keeps 0 bytes.
         if (ManagedOwnerType == VpxClientCommon.Util.Inventory.Types.Datastore)
         {
            if (itemStorage != null)
            {
               foreach (Vmomi.Vm.StorageInfo.UsageOnDatastore usage in itemStorage.PerDatastoreUsage)
               {
                  // The usage entry is matched by object reference to the datastore this list
                  // shows.
                  if ((object)usage.Datastore == ManagedObject)
                  {
                     // provisionedSpace = commited + uncommited for specific datastore summary
                     provisionedSpaceByte = usage.Committed + usage.Uncommitted;
                     commitedSpaceByte = usage.Committed;
                     break;
                  }
               }
            }
         }
         else
         {
            VpxDebug.Assert(ManagedOwnerType!= VpxClientCommon.Util.Inventory.Types.DatastoreFolder, "Provisioning info should be calculated for datastores under datastore folder");
            bIsDsFolder = true;
            // Outside the datastore view, the columns show the totals across all datastores.
            provisonedSpaceInDs = provisionedSpace;
            storageUsageOnDS = commitedSpaceInDs;
         }           

         // Only the datastore view, with storage info and a committed value, builds the combined
         // per-datastore and total texts.
         if (itemStorage != null && !bIsDsFolder)
         {
            // for specific datastore, we will show both "provisionedStorageSpace on current datastore" and "provisioned space on all datastore"
            // for datastore folder or data, we will show "provisionedStorageSpace on all datastore" only
            if (uncommittedSpace != null)
            {
               // The per-datastore provisioned text is only built when uncommitted space is known.
               var provisionedStorageSpace = Format.Storage((float)provisionedSpaceByte, 2, null, null, "B", 1024);
               provisonedSpaceInDs = string.Format(committedStorageForDisplayFormat, provisionedStorageSpace, provisionedSpace);
            }

            // In datastore view, the Storage column will display only the committed space used for this datastore. For eg, 5GB. 
            // In datacenter, datastore folder, host view, the Storage column will display both committed space used on this datastore and the total used space. For eg,7.5GB(c:5.7GB).
            var committedStorageSpace = Format.Storage((float)commitedSpaceByte, 2, null, null, "B", 1024);
            storageUsageOnDS = string.Format(committedStorageForDisplayFormat, committedStorageSpace, commitedSpaceInDs);
         }

          // Update Provisonined Space and Storage columns if values are not null at datastore level. Else leave it 
          if (commitedSpace != null && uncommittedSpace != null)
          {
              UpdateTextSubitem(item, (int)ColumnIdx.ProvisionedSpace, provisonedSpaceInDs);
          }
          if (commitedSpace != null)
          {
              UpdateTextSubitem(item, (int)ColumnIdx.CommittedSpace, storageUsageOnDS);          
          }

      }

       /// <summary>
       /// Shows the summed disk shares as a plain number.
       /// </summary>
       private void UpdateVmSharesValue(ListViewItem item, long shares)
       {
          UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmSharesValue, shares.ToString());
       }

       /// <summary>
       /// -1 means unlimited and shows the unlimited text. A missing limit shows the not-supported
       /// text. Example: 300 shows "300".
       /// </summary>
       private void UpdateVmLimit(ListViewItem item, long? limit)
       {
           string limitValue;
           if (limit != null)
           {
              if (limit == -1)
                 limitValue = Resource.GetString("VpxClient.ResourcesUnlimited");
              else
                 limitValue = ((long)limit).ToString();
           }
           else
           {
              limitValue = Resource.GetString("Storage.DiskConfiguration.LimitIopsNotSupported");
           }
           UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmLimitIops, limitValue);
       }

       /// <summary>
       /// Visible rows and cached rows are both updated, so rows scrolled out of view also get the
       /// new percentage.
       /// </summary>
       private void UpdateVmPercentageSharesForAllItems()
       {
          for (int index = 0; index < Items.Count; index++)
          {
             ListViewItem item = Items[index];
             UpdateVmPercentageSharesSubItem(item);
          }

          IEnumerable cachedItems = GetCachedItems();
          foreach (ListViewItem item in cachedItems)
          {
             UpdateVmPercentageSharesSubItem(item);
          }
       }

       /// <summary>
       /// Divides this row's shares by mTotalShares.
       /// </summary>
       private void UpdateVmPercentageSharesSubItem(ListViewItem item)
       {
          int percentageShare = 0;
          VMItemInfo vItemInfo = (VMItemInfo)item.Tag;
          // The row's Tag is cast directly, so every row must carry a VMItemInfo.
          long? fileSharesValue = new long?(vItemInfo.Shares);
          if (mTotalShares > 0L)
          {
             // The share percentage is truncated, not rounded. Example: 1000 shares out of a total
             // of 3000 gives 33.33 and shows 33. Nothing is written when the total is zero, so a
             // stale value can remain.
             percentageShare = (int)(((double)fileSharesValue.Value / (double)mTotalShares) * 100);
             UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmPercantageShare, percentageShare.ToString());
             base.UpdateCachedSubItem(item, (int)ColumnIdx.VmPercantageShare);
          }
       }

       /// <summary>
       /// Filters incoming rows by the VM or template choice before the base list creates them.
       /// </summary>
       public override ListViewItem AddItem(object tag, object obj)
       {
          // Rows are added only when they match the current VM or template filter. An existing row
          // for a VM that now falls outside the filter is removed, because it may have been
          // converted to or from a template.
          if (CanShowVMShowingOptions() && mShowing != Showing.VMsAndTemplates)
          {
             // Add the object only if it belongs to the current view.
             // This logic does not work for pooling situations. We kludge that by checking
             // for items to be removed.
             PropertyCollector.ChangeArray array = obj as PropertyCollector.ChangeArray;
             // The array is dereferenced without a null check, so every call must pass a
             // ChangeArray in obj.
             foreach (PropertyCollector.Change change in array)
             {
                if (change.Name == Vmomi.VirtualMachine.PropertyPath.Summary)
                {
                   Vmomi.Vm.Summary summary = change.Val as Vmomi.Vm.Summary;
                   // Summary is used without a null check once the change name matches, so a
                   // Summary change must carry a value.
                   if (summary.Config != null)
                   {
                      if ((mShowing == Showing.VMs && summary.Config.Template)
                          || (mShowing == Showing.Templates && !summary.Config.Template))
                      {
                         // The VM is looked up by object in m_dictionary; a row exists only when
                         // it was listed before.
                         ListViewItem item = m_dictionary[tag as Vmomi.VirtualMachine] as ListViewItem;
                         if (item != null)
                         {
                            RemoveItem(item, true);
                         }
                         // Returns null instead of a row for a VM outside the filter.
                         return null;
                      }
                   }
                }
             }
          }

          // Rows that pass the filter, or any row when no filter applies, are created by the base
          // list.
          return base.AddItem(tag, obj);
       }

       /// <summary>
       /// Creates one subitem per column at the index given by ColumnIdx, and records in each
       /// ColumnInfo the properties the column shows. The subitems start empty; UpdateItem fills
       /// them.
       /// </summary>
       public override bool AddSubItems(ListViewItem item)
       {
        base.AddTextSubItem(item, new ColumnInfo(false, Vmomi.ManagedEntity.PropertyPath.Name),
                               (int)ColumnIdx.Description, "");
        base.AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.VirtualMachine.PowerState), Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState),
                                  (int)ColumnIdx.State, "");
        base.AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.ManagedEntity.Status), Vmomi.VirtualMachine.PropertyPath.OverallStatus),
                                  (int)ColumnIdx.Status, "");
        base.AddTextSubItem(item, new ColumnInfo(false, Vmomi.ManagedEntity.PropertyPath.Name),
                                  (int)ColumnIdx.Host, "");

        base.AddTextSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Storage.PerDatastoreUsage),
                                  (int)ColumnIdx.ProvisionedSpace, "");
        base.AddTextSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Storage.PerDatastoreUsage),
                                  (int)ColumnIdx.CommittedSpace, "");

        // The below meter columns will be initialized to 0 after adding all the items 
        // and all the meters will be shown at 0 percentage
        base.AddMeterSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage, false),
                                  (int)ColumnIdx.CpuUsage, -1);
        base.AddMeterSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage, false),
                                  (int)ColumnIdx.MemoryUsage, -1);

        // Guest memory depends on both the usage and the configured memory size, so both paths are
        // listed.
        MeterObject meter = base.AddMeterSubItem(
           item, 
           new ColumnInfo(true, 
                          new PropertyPath[] {
                             Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage,
                             Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB,
                          },
                          false),
           (int)ColumnIdx.GuestMemory,
           -1);

        // The guest memory meter is a percentage, so its range is fixed at 100.
        meter.TotalRange = 100;

        base.AddTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Config.GuestFullName),
                            (int)ColumnIdx.GuestOS, "");
        // The VmVersion type lets the version column be translated through the enum translator.
        base.AddSimpleTextSubItem(item, new ColumnInfo(false, typeof(VpxClient.VMConfig.VmVersion), Vmomi.VirtualMachine.PropertyPath.Config.Version),
                            (int)ColumnIdx.VMVersion, "");
        base.AddNumericSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB),
                                  (int)ColumnIdx.MemorySize, "");

        // The reservation column depends on the lock flag, the reservation and the memory size,
        // and starts with sort value 0.
        base.AddSubItemEx(item, new ColumnInfo(true,
                                     Vmomi.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax,
                                     Vmomi.VirtualMachine.PropertyPath.Config.MemoryAllocation.Reservation,
                                     Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB),
                                     "", 0, (int)ColumnIdx.ReservationMB, -1);

        // Shares, limit and percentage are all derived from the hardware device list.
        base.AddNumericSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device),
                                  (int)ColumnIdx.VmSharesValue, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device),
                                  (int)ColumnIdx.VmLimitIops, "");
        base.AddNumericSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device),
                                  (int)ColumnIdx.VmPercantageShare, "");
        base.AddNumericSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Config.Hardware.NumCPU),
                                  (int)ColumnIdx.CpuCount, "");
        base.AddNumericSubItem (item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Summary.Config.NumEthernetCards,false),
                                  (int)ColumnIdx.NicCount, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds, false),
                                  (int)ColumnIdx.UpTime, "");
        base.AddTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Guest.IpAddress),
                                  (int)ColumnIdx.IpAddress, "");
        base.AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.Vm.GuestInfo.ToolsRunningStatus), Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_),
                                  (int)ColumnIdx.ToolsStatus, "");
        base.AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2),
                                  (int)ColumnIdx.ToolsVersionStatus, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Guest.HostName),
                                  (int)ColumnIdx.DnsName, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Runtime.MinRequiredEVCModeKey),
                                  (int)ColumnIdx.EvcMode, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Config.Uuid),
                                  (int)ColumnIdx.VmUUID, "");
        base.AddSimpleTextSubItem(item, new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Config.Annotation),
                                  (int)ColumnIdx.Notes, "");
        base.AddTextSubItem(item, 
                            new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled),
                            (int)ColumnIdx.AlarmActions, String.Empty);
        base.AddTextSubItem(item,
            new ColumnInfo(true, Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.DasVmProtection),
            (int)ColumnIdx.DasProtectionState, String.Empty);
        base.AddTextSubItem(item,
                            new ColumnInfo(false, Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.ConsolidationNeeded),
                            (int)ColumnIdx.ConsolidationNeeded, String.Empty);
        return true;
       }

       /// <summary>
       /// Creates the subitems and then applies the initial change array to the new row.
       /// </summary>
       public override bool AddSubItems(ListViewItem item, object obj)
       {
          AddSubItems(item);

          VpxDebug.Assert(obj is PropertyCollector.ChangeArray);
          UpdateItem(item, (PropertyCollector.ChangeArray) obj);
          return true;
        }

      /// <summary>
      /// A row counts as initialized only once its summary has arrived. Renaming and inline editing
      /// check this.
      /// </summary>
      protected override bool ItemInitialized(int index)
      {
         ListViewItem item = Items[index];
         VMItemInfo itemInfo = item.Tag as VMItemInfo;
         // For integral items, the parent row replaces the item, but the info from the original
         // row is still the one checked.
         VpxDebug.Assert(itemInfo != null);
         if (IsIntegralItem(item))
         {
            VpxDebug.Assert(itemInfo.IntegralItemParent != null);
            item = itemInfo.IntegralItemParent;
         }

         if (itemInfo.Summary == null)
         {
            return false;
         }

         return base.ItemInitialized(index);
      }
      /// <summary>
      /// Only links in a column showing host names navigate. Those links are set in
      /// UpdateVmSummary.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject)
      {
         if (!(linkObject.LinkData is QuabeVia.ManagedObject))
            return;

         QuabeVia.ManagedObject moLink = (QuabeVia.ManagedObject) linkObject.LinkData;

         // The link's Tag is expected to be the column header, whose own Tag is its ColumnInfo.
         ColumnInfo column = ((ColumnHeaderEx) linkObject.Tag).Tag as ColumnInfo;

         if (column != null
             && column.ContainsProperty(Vmomi.HostSystem.PropertyPath.Name))
         {
            // Navigate to the link
            Globals.TheApp.NavigateTo(moLink);
         }
      }
      /// <summary>
      /// Maps the colour names green, yellow and red to their images; any other string gets the
      /// unknown image.
      /// </summary>
      private int GetVmStatusIndex(String status)
      {
         switch (status)
         {
            case "green":
               return (int)ToolsVersionStatusImgIndex.Green;
            case "yellow":
               return (int)ToolsVersionStatusImgIndex.Yellow;
            case "red":
               return (int)ToolsVersionStatusImgIndex.Red;
            default:
               return (int)ToolsVersionStatusImgIndex.Unknown;
         }
      }

      /// <summary>
      /// The VM or template filter is offered only in a multi-host inventory, and not for datastore
      /// clusters, port groups or distributed switches.
      /// </summary>
      private bool CanShowVMShowingOptions()
      {
         if (mVimContext == null
             || mVimContext.Service.Inventory.IsSingleHost
             || ManagedOwnerType == Inventory.Types.StoragePod
             || ManagedOwnerType == Inventory.Types.DVPortGroup
             || ManagedOwnerType == Inventory.Types.DistributedVirtualSwitch)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Shows the shared VM context menu for the selection, and attaches the rename handler that
      /// matches whether the VM is a template.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         ArrayList selection = GetSelection();
         if (selection == null)
            return;

         bool editable = true;

         InventoryContextMenus im = InventoryContextMenus.Instance;
         // The handler is attached only while the menu is shown and is removed in the finally
         // block.
         InventoryContextMenus.BeforeShowingContextMenu
             += OnBeforeShowingContextMenu;
         // The menu acts on a context built from the shown object and the selection.
         im.VimContext = ConstructVimContextFrom(selection);

         // A selection index of -1 is mapped to column 0, the name column.
         if (SubitemSelectionIndex == -1)
         {
            SubitemSelectionIndex += 1;
         }

         // We don't allow multiple rename (due to accessing the keyboard events)
         if (ColumnHidden(SubitemSelectionIndex)
             || (!CanEdit(SubitemSelectionIndex))
             || selection.Count > 1)
         {
            editable = false;
         }

         // The row's notes text is passed to the menu.
         string notes = item.SubItems[(int)ColumnIdx.Notes].Text;
         try
         {
            im.ShowVmMenu(pt, editable, false, notes);
         }
         finally
         {
            // The handler is always removed, even if showing the menu throws.
            InventoryContextMenus.BeforeShowingContextMenu -= OnBeforeShowingContextMenu;
         }
         if (editable == true)
         {
                // Only the first selected item is checked, because renaming is only allowed for a
                // single selection.
                Vmomi.VirtualMachine vm = selection[0] as Vmomi.VirtualMachine;
                bool? isTemplate = this.VIService.Inventory.IsVirtualMachineTemplate(vm);
                if (isTemplate == true)
                {
                    // The rename handler is attached only after the menu has been built. A VM
                    // whose template state is unknown gets no rename handler.
                    im.TemplateRename.Click += new System.EventHandler(this.OnRename);
                }
                else if (isTemplate == false)
                {
                    im.VmRename.Click += new System.EventHandler(this.OnRename);
                }
         }

      }

      /// <summary>
      /// Builds a context whose data holds the shown object and the selection, each only when
      /// present.
      /// </summary>
      private EvteTo.Vim.Ui.Framework.VimContext ConstructVimContextFrom(ArrayList selection)
      {
         VimContextImpl context = new VimContextImpl();
         context.Service = VimContext.Service;
         DynamicPropertySetImpl data = new DynamicPropertySetImpl();
         if (ManagedObject != null)
            data.AddProperty(ManagedObject);
         if (selection != null)
            data.AddProperty(selection);
         context.Data = data;
         return context;
      }

      /// <summary>
      /// Builds the menu for empty space in the list: a New VM item enabled according to the shown
      /// object, the filter choices when offered, and the base list's default items.
      /// </summary>
      public override void DoDefaultContextMenu(Point pt)
      {
         // menu strip are not as flexible as context menu ...
         // - you can't create a dummy owner to do a
         // dummy.ContextMenu.Show (sender as Control, point);
         ContextMenuStrip menu = new ContextMenuStripEx();
         menu.ShowCheckMargin = true;
         menu.ShowImageMargin = false;

         // One handler serves every item, and MenuOnClick tells them apart by Id.
         EventHandler h = new EventHandler(MenuOnClick);
         ToolStripMenuItemEx m = new ToolStripMenuItemEx(Resource.GetString("vpxClient.VMList.NewVM"), null, h, (int)VMMenuId.VMI_NEWVM);
         if( ManagedObject is Vmomi.ClusterComputeResource)
         {
             // a cluster object
             m.Enabled = Helper.ShowNewVmCommandInCluster(ManagedObject);
         }
         else if ((ManagedObject is Vmomi.HostSystem)||(ManagedObject is Vmomi.ComputeResource))
         {
             // a host
                InventoryTreeNode node = VIService.Inventory.GetNode(ManagedObject);
                // A standalone compute resource is checked through its host node.
                if (ManagedObject is Vmomi.ComputeResource)
                    node = (node as ComputeResourceNode).HostSystemNode;

             // The host helper takes the host's tree node.
             m.Enabled = Helper.ShowNewVmCommandInHost((HostSystemNode)node);
         }
         else if (ManagedObject is Vmomi.ResourcePool)
         {
             m.Enabled = Helper.ShowNewVmCommandInResPool(ManagedObject);
         }
         else if (ManagedObject is Vmomi.Datacenter)
         {
             m.Enabled = Helper.ShowNewVmCommandInDatacenter(ManagedObject);
         }
         else if (ManagedObject is Vmomi.Datastore || ManagedObject is Vmomi.StoragePod ||
             ManagedObject is Vmomi.Network)
         {
             // For datastores, datastore clusters and networks, New VM is always enabled.
             m.Enabled = true;
         }
         else if (ManagedObject is Vmomi.Folder)
         {
             m.Enabled = Helper.ShowNewVmCommandInFolder(ManagedObject);
         }
         menu.Items.Add(m);

         // Each filter item is checked when it matches the current mShowing.
         if (CanShowVMShowingOptions())
         {
            menu.Items.Add(new ToolStripSeparator());
            m = new ToolStripMenuItemEx(
               Resource.GetString("vpxClient.Inventory.ShowVirtualMachines"),
               null, h, (int)VMMenuId.VMI_SHOWVMS);
            m.Checked = (mShowing == Showing.VMs);
            menu.Items.Add(m);

            m = new ToolStripMenuItemEx(
               Resource.GetString("vpxClient.Inventory.ShowTemplates"),
               null, h, (int)VMMenuId.VMI_SHOWTEMPLATES);
            m.Checked = (mShowing == Showing.Templates);
            menu.Items.Add(m);

            m = new ToolStripMenuItemEx(
               Resource.GetString("vpxClient.Inventory.ShowVMsAndTemplates"),
               null, h, (int)VMMenuId.VMI_SHOWVMSANDTEMPLATES);
            m.Checked = (mShowing == Showing.VMsAndTemplates);
            menu.Items.Add(m);
         }

         menu.Items.Add(new ToolStripSeparator());
         AddDefaultContextMenu(menu);
         menu.Show(this, pt);
      }

      /// <summary>
      /// Handles the default menu's items by Id: New VM starts the wizard for the shown object, and
      /// the filter items call SetShowing.
      /// </summary>
      public void MenuOnClick(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menuItem = (ToolStripMenuItemEx) sender;

         if (CanShowVMShowingOptions())
         {
            // The item's owner is expected to be the context menu built in DoDefaultContextMenu.
            ContextMenuStrip contextMenu = menuItem.Owner as ContextMenuStrip;
            // All check marks are cleared here. SetShowing refreshes the list, and the menu is
            // rebuilt with the right marks.
            foreach (ToolStripItem item in contextMenu.Items)
            {
               if (item is ToolStripMenuItemEx)
                  ((ToolStripMenuItemEx) item).Checked = false;
            }
         }

         switch (menuItem.Id)
         {
            case (int)VMMenuId.VMI_NEWVM:
               Helper.DoNewVM(ManagedObject);
               break;

            case (int)VMMenuId.VMI_SHOWVMS:
               SetShowing(Showing.VMs);
               break;

            case (int)VMMenuId.VMI_SHOWTEMPLATES:
               SetShowing(Showing.Templates);
               break;

            case (int)VMMenuId.VMI_SHOWVMSANDTEMPLATES:
               SetShowing(Showing.VMsAndTemplates);
               break;

            default:
               break;
         }
      }

      /// <summary>
      /// Drags the selected VMs as one DragEventData, allowing copy or move. Each selected row's
      /// Tag is cast to ItemInfo and its Tag to a VM.
      /// </summary>
      public override void DoItemDrag(
         object sender,
         ItemDragEventArgs e)
      {
         int count = SelectedIndices.Count;
         object[] objects = new object[count];
         for (int i = 0; i < count; i++)
         {
            ListViewItem li = Items[SelectedIndices[i]];
            ItemInfo info = (ItemInfo)li.Tag;
            Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)info.Tag;
            objects[i] = vm;
         }

         DragEventData data = new DragEventData(objects);
         DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
      }

      /// <summary>
      /// Allows inline editing only for initialized rows in the name or notes column, and only when
      /// the VM can be renamed and the operation is allowed.
      /// </summary>
      private bool CanRename(
       ListViewItem item,
       object tag)
      {
         if (!ItemInitialized(item.Index))
         {
            return false;
         }

         ColumnInfo column = tag as ColumnInfo;

         if (column != null)
         {
            // Both name and notes edits go through this check.
            if (column.ContainsProperty(Vmomi.VirtualMachine.PropertyPath.Name)
                || column.ContainsProperty(Vmomi.VirtualMachine.PropertyPath.Config.Annotation))
            {
               Vmomi.ManagedEntity mo = GetItemTag(item) as Vmomi.ManagedEntity;
               if (Helper.HasRenameEnabled(mo) &&
                  UiCommands.VerifyManagedEntityOperation(mo))
               {
                   return true;
               }
            }
         }
         return false;
      }
      /// <summary>
      /// For built-in columns, the edit hint is cancelled until the row has its summary. Custom
      /// columns use the base behaviour.
      /// </summary>
      protected override void OnBeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
         if (CustomColumn(e.Index))
         {
            base.OnBeforeInlineEditHint(sender, e);
            return;
         }
         e.Cancel = !ItemInitialized(e.Item.Index);
      }
      /// <summary>
      /// Checks a new name against the VM naming rules and shows the error text when it fails.
      /// </summary>
      public override bool DuplicateText(string name, int index)
      {
         ListViewItem item = Items[index];
         if (item == null) 
            return true;
         Vmomi.ManagedEntity me = GetItemTag(item) as Vmomi.ManagedEntity;
         if (me == null) 
            return true;
         
         String errorMsg = string.Empty;
         // errorMsg is filled by the validator when the name is refused.
         bool isValidated = VpxClientCommon.Util.Helper.ValidateEntityName(name, typeof(Vmomi.VirtualMachine), me, ref errorMsg);
         if (!isValidated)
         {
             DoDisplayMessage(errorMsg);
         }
        // Returns true when the name is not valid, which blocks the edit. A missing row or entity
        // also counts as a duplicate.
        return !isValidated;
      }

      /// <summary>
      /// Custom columns use the base rule; all others go through CanRename.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         if (CustomColumn(m_textBoxIndex))
         {
            return base.OnBeginEdit(item, subItem, tag);
         }
         return CanRename( item, tag);
      }

      /// <summary>
      /// Sends the edited text to the server: the name column renames the VM, and the notes column
      /// edits its annotation. Errors are shown as a message and end the edit.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item, String text, object tag)
      {
         if (CustomColumn(m_textBoxIndex))
         {
            return base.OnEndEdit(item, text, tag);
         }
         ColumnInfo column = tag as ColumnInfo;
         if (column == null)
         {
            return false;
         }

         bool retVal = true;
         text = text.Trim();
         // An empty name is refused with a message. Empty notes are allowed and sent as usual.
         if (text == ""
             && column.ContainsProperty(Vmomi.VirtualMachine.PropertyPath.Name ))
         {
            DoDisplayMessage(Resource.GetString("vpxClient.NameMustBeSpecified"));
            // EscapeEdit ends the edit; the return value stays true either way.
            EscapeEdit = true;
            return retVal;
         }

         try
         {
             // The row's Tag is an ItemInfo whose Tag is the VM.
             Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)((ItemInfo)item.Tag).Tag;

            if (column.ContainsProperty(Vmomi.VirtualMachine.PropertyPath.Name))
            {
               // The name is sent trimmed.
               vm.Rename(text);
            }
            else if (column.ContainsProperty(Vmomi.VirtualMachine.PropertyPath.Config.Annotation))
            {
                UiCommands.VirtualMachine.EditAnnotation(vm, text, true);
            }
         }
         catch (Exception e)
         {
            // Only the exception message is shown.
            DoDisplayMessage(e.Message);
            EscapeEdit = true;
         }

         return retVal;
      }

      /// <summary>
      /// Opens the inline editor on the first selected row, at the subitem index chosen in
      /// DoContextMenu.
      /// </summary>
      private void OnRename(object sender, EventArgs e)
      {
         int selected = SelectedIndices[0];
         CreateTextBox(Items[selected], SubitemSelectionIndex );
      }

      /// <summary>
      /// Publishes the selection to the application before the base handler runs. Both steps are
      /// skipped when the application object is not set.
      /// </summary>
      protected override void OnLostFocus(EventArgs e)
      {
         if (Globals.TheApp != null)
         {
            Globals.TheApp.CurrSelectionObject = GetSelection();
            base.OnLostFocus(e);
         }
      }

      /// <summary>
      /// Removes the selected VMs that are not powered on. Returns true only when at least one was
      /// sent for removal.
      /// </summary>
      public override bool DoDelete()
      {
         ArrayList selection = GetSelection();
         if (selection != null && selection.Count > 0)
         {
            ArrayList poweredOffVms = new ArrayList();
            // Only VMs that are not powered on are removed. Powered-on VMs in the selection are
            // skipped.
            foreach (Vmomi.VirtualMachine vm in selection)
            {
               // Each selected VM's row is found through m_dictionary.
               ListViewItem item = m_dictionary[vm] as ListViewItem;

               VMItemInfo itemInfo = GetVMItemInfo(item);
               if (itemInfo != null
                   && itemInfo.Summary.Runtime.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn)
               {
                  poweredOffVms.Add(vm);
               }
            }
            if (poweredOffVms.Count > 0)
            {
               // All eligible VMs are removed in a single call.
               UiCommands.VirtualMachine.RemoveMulti(poweredOffVms, false);
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Returns null for a missing row or tag.
      /// </summary>
      private static VMItemInfo GetVMItemInfo(ListViewItem item)
      {
         // The direct cast throws when the tag is not VMItemInfo.
         return (item != null) && (item.Tag != null) ? (VMItemInfo)item.Tag : null ;
      }

      /// <summary>
      /// Custom columns use the base rule. Otherwise editing needs a row summary with runtime info
      /// in one of the three allowed power states. Exceptions are shown and count as not editable.
      /// </summary>
      public override bool CanEdit(ListViewItem item, int index)
      {
         try
         {
            if (CustomColumn(index))
            {
               return base.CanEdit(item, index);
            }

            VMItemInfo itemInfo = GetVMItemInfo(item);

            if (itemInfo != null
                && itemInfo.Summary != null
                && itemInfo.Summary.Runtime != null )
            {
               Vmomi.VirtualMachine.PowerState state = itemInfo.Summary.Runtime.PowerState;
               // Only powered-on, powered-off and suspended VMs are editable. Any other state, or
               // a missing summary, blocks editing.
               if (state == Vmomi.VirtualMachine.PowerState.poweredOff
                   || state == Vmomi.VirtualMachine.PowerState.suspended
                   || state == Vmomi.VirtualMachine.PowerState.poweredOn)
               {
                  return true;
               }
            }
            return false;

         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
            return false;
         }
      }

      /// <summary>
      /// Every row's Tag is a VMItemInfo holding the VM and the ID from GetItemID.
      /// </summary>
      public override ItemInfo CreateItemInfo(object tag)
      {
         ItemInfo itemInfo = new VMItemInfo();
         itemInfo.Tag = tag;
         itemInfo.ID = GetItemID(tag);
         return itemInfo;
      }

      /// <summary>
      /// Reapplies the row icon from the stored summary and redraws that cell. Rows without a
      /// summary keep their icon.
      /// </summary>
      protected override void DoCustomDisplayItemBasedOnTags(ListViewItem item)
      {
         VMItemInfo itemInfo = item.Tag as VMItemInfo;
         TextObject to = GetObject(item.SubItems[(int)ColumnIdx.Description]) as TextObject;

         if (itemInfo != null && itemInfo.Summary != null)
         {
            to.ImageIndex = GetImageIndex(itemInfo.Summary, itemInfo.FtRole);
            to.Invalidate();
         }
      }

      /// <summary>
      /// Routes updates either to the datastore cluster handler or to the base list. It then
      /// creates the quick-stats poller if needed, redraws the visible meters, and finishes the
      /// first population.
      /// </summary>
      protected override void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
          // For a datastore cluster, the updates describe datastores, not VM rows, so the base
          // list does not see them.
          if (ManagedObject is Vmomi.StoragePod)
          {
              this.ProcessUpdatesForStoragePod(fUpdates);
              return;
          }

         base.OnUpdate(fUpdates);

         // The poller is created on the first update after a reset, once rows exist to poll.
         if (mQuickstatPoll == null)
         {
            // create poller
            CreateQuickStatsFilter();
         }
         // Runs on every update, so rows changed in this batch get their meters scaled to the
         // current maxima.
         UpdateCPUAndMemUsageForViewableItems();

         if (PopulatingList)
         {
            InitInViewItemsIndices();
            // Once the first population completes, the visible range counts as initialized, and
            // the host and IP columns are fitted.
            InitializedItemsTotal = InViewItemsEndIndex - InViewItemsStartIndex + 1;

            if (Items.Count > 0)
            {
               // Host and IP columns are stretched to their content once rows exist.
               StretchColumnEx((int)ColumnIdx.Host, true);
               StretchColumnEx((int)ColumnIdx.IpAddress, true);
            }
            // Cleared so the population steps run only once.
            PopulatingList = false;
         }
      }

      /// <summary>
      /// Turns datastore updates for a cluster into VM additions and removals. It keeps
      /// mDatastoreToVmsHashtable in sync and then creates or modifies the server-side list view.
      /// Example: a VM on datastores A and B stays listed when A leaves the cluster, because B's
      /// entry still holds it.
      /// </summary>
      private void ProcessUpdatesForStoragePod(PropertyCollector.FilterUpdateArray fUpdates)
      {
          ManagedObjectArray newlyAddedVms = new ManagedObjectArray();
          ManagedObjectArray deletedVms = new ManagedObjectArray(); 

          foreach (PropertyCollector.FilterUpdate filterUpdate in fUpdates)
          {
              PropertyCollector.ObjectUpdateArray objectUpdateArray = filterUpdate.ObjectSet;

              foreach (PropertyCollector.ObjectUpdate objectUpdate in objectUpdateArray)
              {
                  // Updates for objects other than datastores are ignored.
                  Vmomi.Datastore ds = objectUpdate.Obj as Vmomi.Datastore;
                  if (ds != null)
                  {
                      if (objectUpdate.Kind_ == PropertyCollector.ObjectUpdate.Kind.leave)
                      {
                         // A datastore with no stored entry has no VMs to remove.
                         Vmomi.VirtualMachineArray vms;
                         mDatastoreToVmsHashtable.TryGetValue(ds, out vms);
                         if (vms != null)
                         {
                             foreach (Vmomi.VirtualMachine vm in vms)
                             {
                                 bool vmOnOtherDs=false;
                                 // A VM whose datastore has left the cluster is removed only if no
                                 // other datastore still in the map lists it. A VM spanning
                                 // several datastores therefore stays in the list.
                                 foreach (Vmomi.Datastore otherDs in mDatastoreToVmsHashtable.Keys)
                                 {
                                     if ((otherDs != ds) && mDatastoreToVmsHashtable[otherDs].Contains(vm))
                                     {
                                         vmOnOtherDs = true;
                                         break;
                                     }
                                 }
                                 if ((!vmOnOtherDs) && (!deletedVms.Contains(vm)))
                                     deletedVms.Append(vm);
                             }
                         }
                         // The datastore's entry is dropped only after the check above. Dropping
                         // it earlier would stop the check from seeing which VMs remain on other
                         // datastores.
                         mDatastoreToVmsHashtable.Remove(ds);
                      }
                     foreach (PropertyCollector.Change change in objectUpdate.ChangeSet)
                     {
                         if (change.Name == Vmomi.Datastore.PropertyPath.Vm)
                         {
                             // The full value is taken as an array of VMs.
                             Vmomi.VirtualMachineArray vms = (Vmomi.VirtualMachineArray)change.Val;
                             foreach (Vmomi.VirtualMachine vm in vms)
                             {
                                 newlyAddedVms.Append(vm);
                             }
                             // A full Vm property value replaces the datastore's stored array, and
                             // every VM in it is handed to the list view as an addition.
                             mDatastoreToVmsHashtable[ds] = vms;
                             continue;
                         }
                         // An add change carries a single VM, which is appended to this
                         // datastore's array. It is reported as new only once per batch.
                         if (change.Op_ == PropertyCollector.Change.Op.add)
                         {
                             if (change.Val != null)
                             {
                                 Vmomi.VirtualMachine newVm = (Vmomi.VirtualMachine)change.Val;
                                 Vmomi.VirtualMachineArray vms;
                                 mDatastoreToVmsHashtable.TryGetValue(ds, out vms);
                                 if (vms == null)
                                     vms = new Vmomi.VirtualMachineArray();
                                 vms.Append(newVm);
                                 mDatastoreToVmsHashtable[ds] = vms;
                                 if (!newlyAddedVms.Contains(newVm))
                                     newlyAddedVms.Append(newVm);
                             }
                             continue;
                         }
                         if (change.Op_ == PropertyCollector.Change.Op.remove)
                         {
                             // A remove change names the VM through the array key in its path, and
                             // it is resolved through the service's managed objects.
                             if (change.Name.ArrayKey != null)
                             {
                                 string key = change.Name.ArrayKey;
                                 Vmomi.VirtualMachine removedVm = (Vmomi.VirtualMachine)mVimContext.Service.ManagedObjects[typeof(Vmomi.VirtualMachine), key];

                                 bool movedToAnotherDs = false;
                                 // A removal from one datastore is a deletion only when no other
                                 // datastore in the map still holds the VM. A storage migration
                                 // shows up here as a removal on the old datastore.
                                 foreach (Vmomi.Datastore otherDs in mDatastoreToVmsHashtable.Keys)
                                 {
                                     if ((otherDs != ds) && mDatastoreToVmsHashtable[otherDs].Contains(removedVm))
                                     {
                                         movedToAnotherDs = true;
                                         break;
                                     }
                                 }
                                 // The removal is applied to this datastore's stored array after
                                 // the check, so that array's other VMs are unaffected.
                                 mDatastoreToVmsHashtable[ds].Remove(removedVm);
                                 if (!movedToAnotherDs && (!deletedVms.Contains(removedVm)))
                                     deletedVms.Append(removedVm);
                             }
                             continue;
                         }
                         // An assign on an element of the Vm array refreshes that VM's row from
                         // its stored summary.
                         if (change.Op_ == PropertyCollector.Change.Op.assign)
                         {
                             if (change.Name.Super.ArrayKey != null)
                             {
                                 string key = change.Name.Super.ArrayKey;
                                 Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)mVimContext.Service.ManagedObjects[typeof(Vmomi.VirtualMachine), key];
                                 ListViewItem item = (ListViewItem)m_dictionary[vm];
                                 if (item != null)
                                 {
                                     VMItemInfo info = item.Tag as VMItemInfo;
                                     if (info != null)
                                     {
                                         // The row is redrawn from data it already holds; no new
                                         // summary is fetched here.
                                         UpdateVmSummary(item, info.Summary, info.FtRole);
                                         UpdateCPUAndMemUsageSubItems(item);
                                     }
                                 }
                             }
                         }
                     }
                  }
              }
          }

          // With no VMs added or removed, nothing further will arrive to end the loading state, so
          // it is cleared here.
          if (newlyAddedVms.Count == 0 && deletedVms.Count == 0)
          {
              Loading = false;
          }

          // The list view is created only once, even when this first batch holds no VMs.
          if (mDatastoreVmListView == null)
          {
              // The first batch creates the server-side list view. Later batches only modify that
              // view, adding and removing VMs.
              ManagedObject.Service.ServiceInstanceContent.ViewManager.CreateListView(newlyAddedVms, new MethodInvocationReturnHandler(this.OnListViewCreated));
          }
          else if (newlyAddedVms.Count > 0 || deletedVms.Count > 0)
          {
              // Stop updates to the VMs that will be removed
              foreach (QuabeVia.ManagedObject vm in deletedVms)
              {
                  // A VM reported as both removed and added in the same batch is kept in the list,
                  // so that it is not dropped and then added back.
                  if (!newlyAddedVms.Contains(vm))
                  {
                      RemoveItem(vm);
                  }
              }

              // The server errors of Modify go to the general async error handler.
              mDatastoreVmListView.Modify(newlyAddedVms, deletedVms, new MethodInvocationReturnHandler(AsyncError.Handler));
          }
      }

      /// <summary>
      /// Once the server list view exists, builds a filter over the VMs in its View with the same
      /// VM properties PropertySpecs lists, apart from alarm actions.
      /// </summary>
      void OnListViewCreated(MethodInvocation mi)
      {
          // When the list view cannot be created, loading stops and the error is only traced, so
          // the list stays empty.
          if (mi.Error != null)
          {
              // Loading stops, so the list does not keep showing the loading message.
              Loading = false;
              // Assume our Vc doesn't support ViewManager
              Log.Trace(mi.Error);
              return;
          }

          // Kept for later Modify and Reset calls.
          mDatastoreVmListView = (Vmomi.View.ListView)mi.ReturnValue;

          PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();

          PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
          objSpec.Obj = mDatastoreVmListView;
          PropertyCollector.TraversalSpec traversalSpec =
             PropertyCollectorOps.ToTraversalSpec(
                 Vmomi.View.ListView.PropertyPath.View);
          // The traversal from the list view to its View property is what reaches the VMs.
          objSpec.SelectSet.Append(traversalSpec);
          filterSpec.ObjectSet.Append(objSpec);

          PropertyCollector.PropertySpec propertySpec = PropertyCollector.PropertySpec.NewInstance();
          propertySpec.Type = typeof(Vmomi.VirtualMachine);
          // These paths match the names UpdateItem handles.
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Summary);
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Config.Version);
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax);
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Guest);
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Storage);
          propertySpec.PathSet.Append(Vmomi.VirtualMachine.PropertyPath.Config.FtInfo);
          filterSpec.PropSet.Append(propertySpec);

          UpdatesManager updateManager = mVimContext.Service.UpdatesManager;
          // Updates for the list view's VMs arrive through OnVmUpdate, not through the base
          // filter.
          updateManager.CreateFilter(filterSpec, RequestsPartialUpdates, 
                                     OnVmUpdate);
      }

      /// <summary>
      /// Applies VM updates from the cluster list view: known rows are updated and redrawn, and
      /// unknown VMs are added.
      /// </summary>
      void OnVmUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
          // The first VM update ends the loading state.
          if (Loading)
              Loading = false;

          // Row changes are batched between BeginUpdate and EndUpdate, and the finally block makes
          // sure drawing resumes after an exception.
          BeginUpdate();
          try
          {
              foreach (PropertyCollector.FilterUpdate filterUpdate in fUpdates)
              {
                  PropertyCollector.ObjectUpdateArray objectUpdateArray = filterUpdate.ObjectSet;
                  foreach (PropertyCollector.ObjectUpdate objectUpdate in objectUpdateArray)
                  {
                      foreach (PropertyCollector.Change change in objectUpdate.ChangeSet)
                      {
                          // Only add and assign changes update or create rows. Remove changes are
                          // ignored here, because deletions are handled in
                          // ProcessUpdatesForStoragePod.
                          bool hasChanged = change.Op_ == PropertyCollector.Change.Op.add ||
                                 change.Op_ == PropertyCollector.Change.Op.assign;
                          if (hasChanged)
                          {
                              // The row is found by the VM object in m_dictionary.
                              ListViewItem item = (ListViewItem)m_dictionary[objectUpdate.Obj];
                              if (item != null)
                              {
                                  UpdateItem(item, change);
                                  // Meters are redrawn per row with the current maxima.
                                  UpdateCPUAndMemUsageSubItems(item);
                              }
                              else
                              {
                                  // An unknown VM is added with the whole change set, so AddItem
                                  // sees the Summary change and applies the VM or template filter.
                                  AddItem(objectUpdate.Obj, objectUpdate.ChangeSet);
                              }
                          }
                      }
                  }
              }
          }
          finally
          {
              EndUpdate();
          }
      }

      /// <summary>
      /// Stops polling and unsubscribes from task completions before the base list disposes.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            DestroyQuickStatsPoller();
            TaskMonitor.OnAnyTaskCompletion -= this.OnAnyTaskCompletion;
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Handles the whole-view properties of one entity, where each property updates its own
      /// column. The memory reservation column is written after the loop, once size, reservation
      /// and lock flag have all been read.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, ObjectView<Vmomi.ManagedEntity> entityView)
      {
         int memSize = 0;
         long memoryReservation = 0;
         int cpuReservation = 0;
         // Storage info is read first, because the per-datastore usage branch needs it whatever
         // the property order.
         Vmomi.Vm.StorageInfo storageInfo = GetStorageInfo(entityView);
         bool memChanged = false;
         bool memoryReservationLockedToMax = false;
         foreach (Vmomi.DynamicProperty prop in entityView.Properties)
         {
            if(prop.Val != null)
            {
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Name)
               {
                  UpdateNameSubitem(item, prop.Val.ToString());
               }            
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.OverallStatus)
               {
                  // Status and power state arrive as values whose string form is parsed back into
                  // the enum.
                  Vmomi.ManagedEntity.Status status =
                     (Vmomi.ManagedEntity.Status)
                     Enum.Parse(
                        typeof(Vmomi.ManagedEntity.Status),
                        prop.Val.ToString());
                  UpdateStatusSubitem(item, (int)ColumnIdx.Status, status);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState)
               {
                  Vmomi.VirtualMachine.PowerState val =
                     (Vmomi.VirtualMachine.PowerState)
                     Enum.Parse(
                        typeof(Vmomi.VirtualMachine.PowerState),
                        prop.Val.ToString());
                  UpdateStateSubitem(item, (int)ColumnIdx.State, val);
               }
               // The host name reaches this row through the secondary traversal to the VM's host.
               if (prop.Name == Vmomi.HostSystem.PropertyPath.Name)
               {
                  UpdateTextSubitem(item, (int)ColumnIdx.Host, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Storage.PerDatastoreUsage)
               {
                  Vmomi.Vm.StorageInfo.UsageOnDatastoreArray usagesPerDatastore = (Vmomi.Vm.StorageInfo.UsageOnDatastoreArray)prop.Val;
                  UpdateStorageInfo(item,usagesPerDatastore,storageInfo);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.OverallCpuUsage)
               {
                  // A non-integer value counts as 0.
                  int value = (prop.Val as int?) ?? 0;
                  bool itemChanged = UpdateOverallCPU(item, value);
                  mNeedUpdateCPUOrMemCols |= itemChanged;
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.HostMemoryUsage)
               {
                  int value = (prop.Val as int?) ?? 0;
                  bool itemChanged = UpdateOverallMem(item, value);
                  mNeedUpdateCPUOrMemCols |= itemChanged;
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.GuestMemoryUsage)
               {
                  // Despite its name, this holds guest memory usage in MB. The guest meter updates
                  // only once both it and the memory size are nonzero.
                  cpuReservation = (int) prop.Val;
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB)
               {
                  memSize = (int) prop.Val;
                  string resourceString = string.Format(Resource.GetString("Common.Util.MBFormat"), memSize);
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.MemorySize, resourceString);
                  // Marks the reservation column for a rewrite after the loop.
                  memChanged = true;
               }
               // A reservation change, like a memory size change, triggers the reservation column
               // update after the loop. The lock flag alone does not trigger it.
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.MemoryAllocation.Reservation)
               {
                  memChanged = true;
                  memoryReservation = prop.Val as long? ?? 0;
               }
               else if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax)
               {
                  memoryReservationLockedToMax = prop.Val as bool? ?? false;
               }
               // Checked on every pass, so it fires once both values are known, whichever property
               // comes first.
               if (cpuReservation != 0 && memSize != 0)
               {
                  UpdateGuestMemoryUsageSubitem(item, (int)ColumnIdx.GuestMemory, cpuReservation, memSize);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.GuestFullName)
               {
                   string name = prop.Val.ToString();
                   if (string.IsNullOrEmpty(name))
                   {
                       name = Resource.GetString("vpxClient.SummaryView.Unknown");
                   }
                   UpdateTextSubitem(item, (int) ColumnIdx.GuestOS, InventoryCommon.PrettyPrintGuestOS(name));
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Version)
               {
                   // The version is translated first and then described by UpdateVersionColumn.
                   string versionvalue = Globals.TheEnumTranslator.GetValue(typeof(VmVersion), prop.Val.ToString());
                   UpdateVersionColumn(item, versionvalue);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Hardware.NumCPU)
               {
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.CpuCount, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.Config.NumEthernetCards)
               {
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.NicCount, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.QuickStats_.UptimeSeconds)
               {
                  UpdateUptimeSubitem(item, prop.Val as int?);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Guest.IpAddress)
               {
                  UpdateTextSubitem(item, (int)ColumnIdx.IpAddress, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
               {
                  UpdateToolsRunningStatus(item, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
               {
                  UpdateToolsVersionStatus(item, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Guest.HostName)
               {
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.DnsName, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Runtime.MinRequiredEVCModeKey)
               {
                  String evcModeKey = prop.Val.ToString();
                  UpdateEVCMode(item, evcModeKey);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Uuid)
               {
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.VmUUID, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Annotation)
               {
                  UpdateSimpleTextSubitem(item, (int)ColumnIdx.Notes, prop.Val.ToString());
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.AlarmActionsEnabled)
               {
                  // The value is parsed from its string form.
                  bool enabled = Boolean.Parse(prop.Val.ToString());
                  UpdateTextSubitem(item, (int)ColumnIdx.AlarmActions,
                     VpxClientCommon.Util.Helper.GetAlarmActionsColumnText(enabled));
               }
               if(prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.ConsolidationNeeded)
               {
                    UpdateConsolidationNeeded(item, prop.Val);
               }
               if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
               {
                  Vmomi.Vm.Device.VirtualDeviceArray vDeviceArray = prop.Val as Vmomi.Vm.Device.VirtualDeviceArray;
                  // Feeds the datastore share and limit columns; only the datastore view asks for
                  // this property.
                  UpdateHardwareDevice(item, vDeviceArray);
               }
                if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.DasVmProtection)
                   UpdateDasProtectionSubitem(item, prop.Val as Vmomi.Vm.RuntimeInfo.DasProtectionState);
                // Custom attribute values fill the custom columns.
                if (prop.Name.IsSubPropertyOf(Vmomi.ManagedEntity.PropertyPath.CustomValue))
               {
                  UpdateCustomSubitems(item, prop);
               }
            }
         }
         if (memChanged)
         {
            // Missing values default to 0 and not locked.
            UpdateMemoryReservationSubitem(item,
                                           memoryReservation,
                                           memSize,
                                           memoryReservationLockedToMax);
         }

         // The base list still receives the view after the columns are set.
         base.UpdateItem(item, entityView);
      }

      /// <summary>
      /// Sums committed and uncommitted space across all datastore entries and passes the totals
      /// on. Example: A with 2 GB committed and 1 GB uncommitted, plus B with 3 GB and 0, gives 5
      /// GB committed and 1 GB uncommitted.
      /// </summary>
      private void UpdateStorageInfo(ListViewItem item,Vmomi.Vm.StorageInfo.UsageOnDatastoreArray usagesPerDatastore, Vmomi.Vm.StorageInfo storageInfo)
      {
         long? commited = null;

         long? uncommitted = null;

         foreach (Vmomi.Vm.StorageInfo.UsageOnDatastore per in usagesPerDatastore)
         {
            commited = (commited ?? 0L) + per.Committed;
            uncommitted = (uncommitted ?? 0L) + per.Uncommitted;
         }

         // Any datastore entry makes these values non-null. An empty usage list leaves both null,
         // and the update is skipped.
         if (commited >= 0 || uncommitted >= 0)
         {
            // update the provisioned space
            UpdateProvisioningInfo(
               item, commited, uncommitted,storageInfo );
         }
      }

      /// <summary>
      /// Returns the first Storage property holding a StorageInfo, or null.
      /// </summary>
      private static Vmomi.Vm.StorageInfo GetStorageInfo(ObjectView<Vmomi.ManagedEntity> entityView)
      {
         foreach (Vmomi.DynamicProperty prop in entityView.Properties)
         {
            if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Storage
                && prop.Val is Vmomi.Vm.StorageInfo)
            {
               return (Vmomi.Vm.StorageInfo)prop.Val;
            }
         }

         return null;
      }

      /// <summary>
      /// A missing uptime clears the column; otherwise seconds are formatted as a duration.
      /// </summary>
      private void UpdateUptimeSubitem(ListViewItem item, int? uptimeSeconds)
      {
         String upTime = string.Empty;
         if (uptimeSeconds != null)
         {
            upTime = Format.Time((int)uptimeSeconds);
         }
         UpdateSimpleTextSubitem(item, (int)ColumnIdx.UpTime, upTime);
      }
      /// <summary>
      /// Writes the display name and gives a new row its default icon.
      /// </summary>
      private void UpdateNameSubitem(ListViewItem item, String name)
      {
         String unescapeName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(name);
         // Subitem 0 is the Description column.
         String prevName = item.SubItems[0].Text;
         // The raw name is compared with the unescaped text, so names with escaped characters are
         // rewritten on every update.
         if(prevName != name)
         {
            TextObject to = UpdateTextSubitem(item, (int)ColumnIdx.Description, unescapeName);
            if (String.IsNullOrEmpty(prevName))
            {
               // A new row gets the powered-off icon until a summary gives the real state.
               to.ImageIndex = (int)VMImageIndex.VirtualMachine;
            }
         }
      }

      /// <summary>
      /// Sets a meter's range to the current maximum and its level to the row's value. Example: a
      /// maximum of 2000 and a value of 500 fill a quarter of the meter.
      /// </summary>
      private void UpdateMeterSubitem(ListViewItem item, int columnIndex, int total, int value)
      {
         MeterObject meter = GetObject(item.SubItems[columnIndex]) as MeterObject;

         // The maximum starts at -1, so meters stay untouched until some usage value has been
         // seen.
         if (meter == null || total < 0 || value < 0)
            return;

         meter.TotalRange = total;
         int newValue = value;

         // use new value if it is different than our cached new value
         if (meter.Level != newValue)
         {
            meter.Level = newValue;
            meter.Invalidate();
         }
      }

      /// <summary>
      /// Stores the value and raises the maximum. It returns true whenever the row has info, and
      /// the meter itself is redrawn later.
      /// </summary>
      private bool UpdateOverallCPU(ListViewItem item, int value)
      {
         VMItemInfo itemInfo = GetVMItemInfo(item);
         if (itemInfo == null)
         {
            return false;
         }

         // Meters are scaled to the largest value ever seen since the last AddItems. A VM at the
         // maximum fills its meter.
         mMaxCpuUsage = Math.Max(mMaxCpuUsage, value);
         itemInfo.OverallCpu = value;
         return true;
      }

      /// <summary>
      /// Memory counterpart of UpdateOverallCPU.
      /// </summary>
      private bool UpdateOverallMem(ListViewItem item, int value)
      {
         VMItemInfo itemInfo = GetVMItemInfo(item);
         if (itemInfo == null)
         {
            return false;
         }

         mMaxMemUsage = Math.Max(mMaxMemUsage, value);
         itemInfo.OverallMem = value;
         return true;
      }

      /// <summary>
      /// Redraws meters on every row and every cached row, after a change may have raised a
      /// maximum.
      /// </summary>
      private void UpdateCPUAndMemUsageForAllItems()
      {
         if (Items.Count > 0)
         {
            UpdateCPUAndMemUsageForListItemsBetween(0, Items.Count - 1);
         }
         UpdateCPUAndMemUsageForCachedItems();
      }

      private void UpdateCPUAndMemUsageForCachedItems()
      {
         IEnumerable cachedItems = GetCachedItems();
         foreach (ListViewItem item in cachedItems)
         {
            UpdateCPUAndMemUsageSubItems(item);
         }
      }

      /// <summary>
      /// Both meters are scaled to the class-wide maxima.
      /// </summary>
      private void UpdateCPUAndMemUsageSubItems(ListViewItem item)
      {
         VMItemInfo itemInfo = GetVMItemInfo(item);

         if (itemInfo == null)
            return;

         UpdateMeterSubitem(item, (int)ColumnIdx.CpuUsage, mMaxCpuUsage, itemInfo.OverallCpu);
         UpdateMeterSubitem(item, (int)ColumnIdx.MemoryUsage, mMaxMemUsage, itemInfo.OverallMem);
      }

      /// <summary>
      /// Redraws the meters of the rows on screen, using the tracked in-view range or the rows from
      /// the top item.
      /// </summary>
      private void UpdateCPUAndMemUsageForViewableItems()
      {
         // This function should be a no-op when the list is not filled with items;
         if (Items == null || Items.Count <= 0
             || TopItem == null)
         {
            return;
         }

         // When the tracked in-view range is smaller than the screen, refresh from the top item
         // instead. Rows scrolled into view might otherwise keep stale meters.
         bool allItemsInView = (CountVisibleRows >= Items.Count);
         // Example: with 20 visible rows and a tracked range of 5 to 9, five rows are initialized,
         // so the refresh starts from the top item instead.
         int initializedItems = (InViewItemsEndIndex - InViewItemsStartIndex + 1);

         bool missedItemsAbove = !allItemsInView && (initializedItems < CountVisibleRows);
         missedItemsAbove |= (initializedItems < 0);

         int start, end;

         // refresh index in case some items are not updated
         if (allItemsInView || missedItemsAbove)
         {
            // This end can go past the last row; it is clamped below.
            start = TopItem.Index;
            end = TopItem.Index + CountVisibleRows;
         }
         else
         {
            start = InViewItemsStartIndex;
            end = InViewItemsEndIndex;
         }

         // defensive
         if (start < 0)
            start = 0;
         if (end >= Items.Count)
            end = Items.Count - 1;

         UpdateCPUAndMemUsageForListItemsBetween(start, end);
      }

      /// <summary>
      /// Redraws meters for an inclusive range of rows, clamped to the list. An empty range does
      /// nothing.
      /// </summary>
      private void UpdateCPUAndMemUsageForListItemsBetween(int startIndex, int endIndex)
      {
         if (startIndex > endIndex)
         {
            return;
         }
         if (startIndex < 0)
         {
            VpxDebug.Assert(false, "Start index must be >= 0.");
            startIndex = 0;
         }
         if (endIndex >= Items.Count)
         {
            VpxDebug.Assert(false, "End index must be < Items.Count.");
            endIndex = Items.Count - 1;
         }
         for (int i = startIndex; i <= endIndex; i++)
         {
            ListViewItem item = Items[i];
            UpdateCPUAndMemUsageSubItems(item);
         }
      }
      
      /// <summary>
      /// The raw status name is translated for display.
      /// </summary>
      private void UpdateToolsRunningStatus(ListViewItem item, string toolsRunningStatus)
      {
         string values = Helper.TranslateToolsRunningStatus(toolsRunningStatus);
         UpdateTextSubitem(item, (int)ColumnIdx.ToolsStatus, values);
      }
     
      /// <summary>
      /// Sets the translated text, the status icon and the tooltip hint from the same raw name.
      /// </summary>
      private void UpdateToolsVersionStatus(ListViewItem item, string toolsVersionStatus)
      {
         string values = Helper.TranslateToolsVersionStatus(toolsVersionStatus);
         TextObject obj = UpdateTextSubitem(item, (int)ColumnIdx.ToolsVersionStatus, values);
         obj.ImageIndex = GetImageIndexForToolsVersionStatus(toolsVersionStatus);
        
         // HelpText for 'Guest Tools'
         obj.CustomToolTipText = Helper.GetVmToolsVersionStatusHint(toolsVersionStatus);
      }

      /// <summary>
      /// Maps a raw tools version status to an image index.
      /// </summary>
      private static int GetImageIndexForToolsVersionStatus(string toolsVersionStatus)
      {
         object statusObj = TypeOps.ValueForServiceGivenEnumName(typeof (Vmomi.Vm.GuestInfo.ToolsVersionStatus), toolsVersionStatus);
         // Unknown status names get no image (-1).
         if (statusObj == null)
            return -1;
         
         Vmomi.Vm.GuestInfo.ToolsVersionStatus status = (Vmomi.Vm.GuestInfo.ToolsVersionStatus) statusObj;
         
         int imageIndex = -1;
         // Red for missing, outdated, too new or blocked tools, green for current or supported
         // new, yellow for supported old, and the unknown image for unmanaged. Values not listed
         // keep -1.
         switch (status)
         {
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
                 imageIndex = (int)ToolsVersionStatusImgIndex.Red;
                 break;
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
                 imageIndex = (int)ToolsVersionStatusImgIndex.Green;
                 break;
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
                 imageIndex = (int)ToolsVersionStatusImgIndex.Yellow;
                 break;
             case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
                 imageIndex = (int)ToolsVersionStatusImgIndex.Unknown;
                 break;
         }    
      
         return imageIndex;
      }

      /// <summary>
      /// Resets the flags and the share total before a new retrieval fills them again.
      /// </summary>
      protected override void BeforeRetrieveContents()
      {
         base.BeforeRetrieveContents();
         // The share total is rebuilt from scratch on every retrieval, so percentages never count
         // a VM twice.
         mNeedUpdateTotalShares = false;
         mNeedUpdateCPUOrMemCols = false;
         mTotalShares = 0L;
      }

      /// <summary>
      /// Applies the deferred share and meter updates collected during retrieval, before the base
      /// list finishes.
      /// </summary>
      protected override void AfterRetrieveContents()
      {
         if (mNeedUpdateTotalShares)
         {
            UpdateVmPercentageSharesForAllItems();
         }

         if (mNeedUpdateCPUOrMemCols)
         {
            UpdateCPUAndMemUsageForAllItems();
         }

         base.AfterRetrieveContents();
      }

      /// <summary>
      /// Adds the device and storage properties to the whole-view fetch only in the datastore view.
      /// Elsewhere the set is empty.
      /// </summary>
      protected override ReadOnlySet<PropertyPath> WholeViewPropertySet
      {
         get
         {
            List<PropertyPath> pathSet = new List<PropertyPath>(1);
            // Device and storage data is fetched only in the datastore view, where the share and
            // limit columns are shown.
            if (InDatastoreView)
            {
               pathSet.Add(Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device);
               pathSet.Add(Vmomi.VirtualMachine.PropertyPath.Storage);
            }
            return new ImmutableSet<PropertyPath>(pathSet);
         }
      }
   }
}
