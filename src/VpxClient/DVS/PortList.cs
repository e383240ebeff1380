// vim: set noet ts=4 sw=4 ft=cs fdm=marker :

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Timers;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.NetworkPassthrough;
using VpxClient.DVS.Diagram.Popups;

using PC = Vmomi.Core.PropertyCollector;
using VI = QuabeVia;
using VimUtils = QuabeVia.Utils;
using System.ComponentModel;

namespace VpxClient.DVS
{
	/// <summary>
	/// Shows the distributed virtual ports of one switch, or of one portgroup on it, as list rows
	/// with state, VLAN and traffic statistics, and keeps them current. Setting VimContext picks
	/// the switch or portgroup. RefreshManagedObjectRelatedData then registers port event callbacks
	/// and builds the portgroup topology, and once both finish, FetchAllPorts loads every port
	/// asynchronously and PopulatePorts rebuilds the rows. Port events patch single rows found
	/// through mKeytoItemMap. A one-shot timer, re-armed by OnEndDataRefresh, either refetches all
	/// ports or refreshes statistics for the rows near the view. Each asynchronous reply is used
	/// only while its invocation is still in mPendingMethodInvocations.
	/// </summary>
	public class PortList : ListViewEx, ManagedVimComponent
	{
		#region Fields
		/**
		 * \name Constants.
		 * @{
		 */
		private const int PAGE_REFRESH_RATE = 300000;
		/// <summary>
		/// Timer intervals are in milliseconds: 300000 is five minutes between full refetches, and
		/// 20000 is twenty seconds between statistics refreshes while port monitoring is on.
		/// ReCreateTimer picks one of the two.
		/// </summary>
		private const int PORT_MONITOR_RATE = 20000;
		private const string INVALID_MAC = "00:00:00:00:00:00";
		/// <summary>
		/// PopulatePorts forces a garbage collection before filling the list when a fetch returns
		/// at least this many ports (6000).
		/// </summary>
		private const int PORT_ITEMS_GC_TRESHOLD = 6 * 1000;
		/**
		 * @}
		 */

		/**
		 * \name Managed object states.
		 * @{
		 */
		private Vmomi.DistributedVirtualSwitch mDvs = null;
		/// <summary>
		/// Set when the context holds a portgroup; this selects the portgroup-filtered fetches.
		/// mDvs is then the switch that owns it, looked up through the inventory.
		/// </summary>
		private Vmomi.Dvs.DistributedVirtualPortgroup mDVPg = null;
		/**
		 * @}
		 */

		/**
		 * \name Control state.
		 * @{
		 */
		private System.Timers.Timer mTimer = null;
		/// <summary>
		/// PVLAN entries keyed by secondary VLAN id, rebuilt as a whole by UpdatePvlanMap and read
		/// by UpdateVmwVlan.
		/// </summary>
		private Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> mPvlanMap = null;
		/// <summary>
		/// True while a full fetch is in flight, so every port event handler returns at once; the
		/// full result replaces every row anyway. PopulatePorts resets it, and OnDisableDataRefresh
		/// sets it again.
		/// </summary>
		private bool mDiscardEvents = false;
		/// <summary>
		/// Port key to list row. Event handlers and partial updates find rows only through this
		/// map, so every add and remove must keep it in step with the list and its cache.
		/// </summary>
		private Dictionary<string, ListViewItem> mKeytoItemMap = null;
		/// <summary>
		/// Time of the last successful state refresh per port key. Statistics columns are filled
		/// only for ports that have an entry here.
		/// </summary>
		private Dictionary<string, DateTime> mPortRefreshTimeMap = null;
		/// <summary>
		/// Backing field of PortMonitoringEnabled. It decides which interval ReCreateTimer uses and
		/// what the timer does when it fires.
		/// </summary>
		private bool mPortMonitoringEnabled = false;
		/// <summary>
		/// This flag and the next are both set by RefreshManagedObjectRelatedData, and each is
		/// cleared when its own setup finishes. NotifyInitializationComplete fetches ports only
		/// when both are false.
		/// </summary>
		private bool mInitializingDvsEventHandlers = false;
		private bool mInitializingPortGroupTopology = false;
		/// <summary>
		/// True between OnBeginDataRefresh and OnEndDataRefresh or OnDisableDataRefresh. DoRefresh
		/// and OnVisibleChanged skip a new fetch while it is set.
		/// </summary>
		private bool mRefreshing = false;
		/// <summary>
		/// Cache for DVportgroupKey. The VimContext setter resets it so the key is looked up again
		/// for the new context.
		/// </summary>
		private string mDVportgroupKey = string.Empty;
		/// <summary>
		/// Invocations whose replies are still wanted. Each callback first removes its invocation
		/// and ignores the reply if it was not found, so clearing or cancelling this list makes
		/// older replies stale.
		/// </summary>
		private List<VI.MethodInvocation> mPendingMethodInvocations = new List<VI.MethodInvocation>();
		/**
		 * @}
		 */

		/**
		 * \name <code>VimComponent</code> member variables.
		 */
		/** @{ */
		private VimComponent mOwner;
		/// <summary>
		/// Set only through the VimContext setter. A null assignment is ignored, so the previous
		/// context stays.
		/// </summary>
		private VimContext mVimContext;
		/// <summary>
		/// Points to whichever of mDvs or mDVPg the context supplied; it is not read elsewhere in
		/// this class.
		/// </summary>
		private VI.ManagedObject mManagedObject;
		/**
		 * @}
		 */

		/**
		 * \name VSphere portgroup topology.
		 * @{
		 */
		private PortGroupTopology mPortGroupTopology = null;
		/**
		 * @}
		 */

		/**
		 * \name Static constants.
		 * @{
		 */
		private static string sNoData = VpxClient.Common.Localization.Resource.GetString("vpxClient.NoData");
		/**
		 * @}
		 */

		private System.ComponentModel.IContainer components;
		#endregion

		#region Events
		/**
		 * \name Special initiation events.
		 * 
		 * Initiated through delegates, containing <code>EventArgs.Empty</code>
		 * as an event arg.
		 * 
		 * @{
		 */
		public event EventHandler BeginDataRefresh;
		/// <summary>
		/// Raised by OnEndDataRefresh after a refresh completes, just before the timer is re-armed.
		/// </summary>
		public event EventHandler EndDataRefresh;
		/// <summary>
		/// Raised by OnDisableDataRefresh when a fetch fails or the page is hidden; the timer is
		/// not re-armed after it.
		/// </summary>
		public event EventHandler DisableDataRefresh;
		/**
		 * @}
		 */
		#endregion

		#region Properties
		/// <summary>
		/// Toggles port monitoring; when true, data for port statistics are
		/// periodically refreshed. In any other case, port statistics are
		/// refreshed with page refresh rate.
		/// </summary>
		[Browsable(false)]
		public bool PortMonitoringEnabled
		{
			// Returns the stored flag without looking at the timer.
			get
			{
				return mPortMonitoringEnabled;
			}
			set
			{
				// The flag is stored first, because RefreshPortsStateWithDataRefreshEvents and
				// ReCreateTimer read it.
				mPortMonitoringEnabled = value;
				// Only a running timer is adjusted. With no timer, or a one-shot timer that has
				// already fired, the new flag takes effect the next time OnEndDataRefresh
				// re-creates or re-enables the timer.
				if (mTimer != null && mTimer.Enabled)
				{
					if (mPortMonitoringEnabled)
					{
						// Turning monitoring on drops the long page timer and refreshes the
						// visible ports' statistics right away. The refresh ends in
						// OnEndDataRefresh, which starts a timer at the monitoring rate.
						ClearTimer();
						RefreshPortsStateWithDataRefreshEvents();
					}
					else
					{
						// Turning monitoring off keeps the current timer but stretches its
						// interval to the page rate.
						mTimer.Interval = PAGE_REFRESH_RATE;
					}
				}
			}
		}

		/// <summary>
		/// Provides access to information associated with the current state
		/// of the user interface. This includes current managed object,
		/// selections and more.
		/// </summary>
		[Browsable(false)]
		public virtual VimContext VimContext
		{
			get
			{
				return mVimContext;
			}
			set
			{
				// The cached portgroup key is reset even when the new value is null, so the next
				// DVportgroupKey read looks the key up again.
				mDVportgroupKey = string.Empty;
				if (value == null)
				{
					return;
				}
				// mDvs and mDVPg are only overwritten here, never cleared. If the new data holds
				// neither kind, the old values stay until CleanupManagedObjectRelatedData clears
				// them.
				mVimContext = value;
				if (value.Data != null)
				{
					// The first switch or portgroup found in the data values wins, and the loop
					// stops there.
					foreach (object item in value.Data.Values)
					{
						if (item is Vmomi.DistributedVirtualSwitch)
						{
							mDvs = item as Vmomi.DistributedVirtualSwitch;
							mManagedObject = mDvs;
							break;
						}
						if (item is Vmomi.Dvs.DistributedVirtualPortgroup)
						{
							mDVPg = item as Vmomi.Dvs.DistributedVirtualPortgroup;
							// A portgroup context still needs its switch, because every fetch goes
							// through mDvs. The switch is taken from the portgroup's inventory
							// node; if that node is missing, mDvs keeps its previous value.
							VmomiSupport.DVPortgroupNode pgNode = mDVPg.Service.Inventory.GetNode<VmomiSupport.DVPortgroupNode>(mDVPg);
							if (pgNode != null)
							{
								mDvs = pgNode.Dvs as Vmomi.DistributedVirtualSwitch;
							}
							mManagedObject = mDVPg;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lazily resolves the key of mDVPg and caches it in mDVportgroupKey. It prefers the
		/// inventory node's key and falls back to mDVPg.GetKey(). It returns an empty string when
		/// there is no portgroup, and FetchAllPorts and FetchPorts then send no portgroup filter.
		/// </summary>
		private string DVportgroupKey
		{
			get
			{
				// An empty cache counts as not resolved, so the lookup below repeats on every read
				// until it yields a non-empty key.
				if (!string.IsNullOrEmpty(mDVportgroupKey))
				{
					return mDVportgroupKey;
				}
				if (mDVPg != null)
				{
					VmomiSupport.DVPortgroupNode pgNode = mDVPg.Service.Inventory.GetNode<VmomiSupport.DVPortgroupNode>(mDVPg);
					if (pgNode != null && !string.IsNullOrEmpty(pgNode.Key))
					{
						mDVportgroupKey = pgNode.Key;
					}
					else
					{
						mDVportgroupKey = mDVPg.GetKey();
					}
				}
				return mDVportgroupKey;
			}
		}
		#endregion

		#region ListViewEx Impl
		/// <summary>
		/// Both constructors create the three maps. The event handlers and PopulateDVPortInfoToItem
		/// use them without null checks.
		/// </summary>
		public PortList()
		{
			InitializeComponent();
			this.mPvlanMap = new Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
			this.mKeytoItemMap = new Dictionary<string, ListViewItem>();
			this.mPortRefreshTimeMap = new Dictionary<string, DateTime>();
		}

		/// <summary>
		/// Adds the control to the given container before initializing, for use from a designer.
		/// </summary>
		public PortList(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			this.mPvlanMap = new Dictionary<int, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
			this.mKeytoItemMap = new Dictionary<string, ListViewItem>();
			this.mPortRefreshTimeMap = new Dictionary<string, DateTime>();
		}

		public override void DoDefaultContextMenu(System.Drawing.Point pt)
		{
			// Right-click on empty space shows only the menu entries the base list adds by
			// default.
			ContextMenuStrip cms = new ContextMenuStripEx();
			this.AddDefaultContextMenu(cms);
			cms.Show(this, pt);
		}

		/// <summary>
		/// Builds the row context menu. Properties is offered only for a single selection, and
		/// Refresh Port State for one or more selected rows. The clipboard entries are always
		/// appended.
		/// </summary>
		public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt)
		{
			ContextMenuStrip cms = new ContextMenuStripEx();
			if (this.SelectedItems != null)
			{
				if (this.SelectedItems.Count == 1)
				{
					ToolStripMenuItemEx mi = new ToolStripMenuItemEx(Resource.GetString("DVPort.Properties"),
					                                                 null,
					                                                 new System.EventHandler(this.MenuOnClick),
					                                                 (int)PortMenuId.PMI_EDITPROPERTIES);
					cms.Items.Add(mi);
					// Only the Properties entry carries the row; MenuOnClick reads it back from
					// Tag to know which port to edit.
					mi.Tag = item;
					// In a portgroup view the known portgroup decides whether editing is allowed.
					// In a switch view the port's own portgroup is looked up through the topology,
					// and this can yield null when the port has no portgroup key.
					Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
					// if this is a port view from a portgroup, then we know the portgroup so
					// we do not need to fetch it
					bool portPropertiesAvailable =
					    (mDVPg != null ?
					     VpxClient.Common.Util.Helper.ShowEditCommandInDVPort(port, mDVPg) :
					     VpxClient.Common.Util.Helper.ShowEditCommandInDVPort(port, GetPortgroup(port), mDvs));
					mi.Enabled = portPropertiesAvailable;
				}
				if (this.SelectedItems.Count >= 1)
				{
					ToolStripMenuItemEx mi = new ToolStripMenuItemEx(Resource.GetString("DVPort.RefreshPortState"),
					                                                 null,
					                                                 new System.EventHandler(this.MenuOnClick),
					                                                 (int)PortMenuId.PMI_REFRESHPORTSTATE);
					cms.Items.Add(mi);
				}
			}
			this.AddClipboardContextMenu(cms, null, true, false);
			// pt is converted to control coordinates here, while DoDefaultContextMenu passes its
			// point unchanged.
			cms.Show(this, VpxClient.Common.Util.Helper.PointToClient(this, pt));
		}

		public override void DoRefresh()
		{
			// A manual refresh is ignored while another refresh is in flight, so two full fetches
			// never race to rebuild the rows.
			if (!mRefreshing)
			{
				FetchAllPorts();
			}
		}

		/// <summary>
		/// Starts the two setup steps for the current switch. Nothing happens when VimContext
		/// supplied no switch. The first port fetch runs from NotifyInitializationComplete once
		/// both steps report back.
		/// </summary>
		public void RefreshManagedObjectRelatedData()
		{
			if (this.mDvs != null)
			{
				this.Loading = true;

				// Both flags are raised before either step starts, because either step may finish
				// at once and call NotifyInitializationComplete. The fetch must wait until the
				// other step has also cleared its flag.
				mInitializingDvsEventHandlers = true;
				mInitializingPortGroupTopology = true;

				// Create topology
				InitializeEventHandlers();
				InitializePortGroupTopology();
			}
		}

		/// <summary>
		/// Tears down everything tied to the current switch: it stops the timer, removes all rows
		/// along with the key map and cache, detaches and disposes the topology, and raises
		/// DisableDataRefresh. That last call also sets mDiscardEvents and drops pending replies.
		/// It then forgets refresh times and both managed objects.
		/// </summary>
		public void CleanupManagedObjectRelatedData()
		{
			this.ClearTimer();

			RemoveItems(true);

			if (mPortGroupTopology != null)
			{
				// The handler is detached before Dispose, so a late topology update cannot reach
				// PortGroupTopologyUpdated for a topology that is gone.
				mPortGroupTopology.OnUpdate -= this.PortGroupTopologyUpdated;
				mPortGroupTopology.Dispose();
				mPortGroupTopology = null;
			}

			OnDisableDataRefresh();

			this.mPortRefreshTimeMap.Clear();

			this.mDvs = null;
			this.mDVPg = null;
		}

		/// <summary>
		/// Identifies a row by its port key. Tags that are not ports give null.
		/// </summary>
		public override object GetItemID(object tag)
		{
			if ((tag is Vmomi.Dvs.DistributedVirtualPort))
			{
				return (tag as Vmomi.Dvs.DistributedVirtualPort).Key;
			}
			return null;
		}

		public override void RemoveItems(bool updateCache)
		{
			// The key map is cleared only together with the cache. When rows are removed but the
			// cache is kept, ItemAddedFromCache restores the map entries as rows come back.
			base.RemoveItems(updateCache);
			if (updateCache)
			{
				this.mKeytoItemMap.Clear();
			}
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Becoming visible triggers a fetch only when no armed timer will do it. After a
			// one-shot timer fires, Enabled is false, so a page hidden by mTimer_Elapsed reloads
			// when it is shown again.
			if (this.Visible)
			{
				if (this.mTimer == null || !this.mTimer.Enabled)
				{
					// refresh data only if we don't already auto-refresh
					// we check also on the flag mInitializingDvsEventHandlers to make sure that VNic Management page always does refresh
					// we know data are out of date only upon event registration success
					if (!mInitializingDvsEventHandlers && !mInitializingPortGroupTopology && !mRefreshing)
					{
						this.Loading = true;
						this.FetchAllPorts();
					}
				}
			}
		}
		
		protected override void OnLinkLabelClicked(LinkObject linkObject)
		{
			// Only the NPT and State columns hold clickable links. Clicking one opens a modal
			// popup for the row's port, placed just below the clicked cell.
			if (linkObject.Col == ColumnHeaders.NPT || linkObject.Col == ColumnHeaders.State)
			{
				System.Windows.Forms.ListViewItem item = this.Items[linkObject.Row];

				Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
				// determine location to show the popup window
				Point pointToShow = PointToScreen(new Point(linkObject.Bounds.X, linkObject.Bounds.Y + linkObject.Bounds.Height));
				
				if (linkObject.Col == ColumnHeaders.NPT)
				{
					using (FormPopupNPTDVPort popup = new FormPopupNPTDVPort(pointToShow, port))
					{
						popup.ShowDialog();
					}
				}
				else
				{
					using (FormPopupDVPortState popup = new FormPopupDVPortState(pointToShow, port))
					{
						popup.ShowDialog();
					}
				}
			}
		}
		
		/// <summary>
		/// Called when the base list re-adds a row from its cache. The key map entry is restored so
		/// that events can find the row again.
		/// </summary>
		protected override void ItemAddedFromCache(System.Windows.Forms.ListViewItem item)
		{
			Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
			if (port != null)
			{
				mKeytoItemMap[port.Key] = item;
			}
		}
		
		/// <summary>
		/// Performs export on list of items from this page.
		/// </summary>
		public override void OnExportList()
		{
			// GetExportList fills preparedCount through the ref argument, and the count is then
			// passed to the exporter along with the data.
			int preparedCount = 0;
			ArrayList data = GetExportList(ref preparedCount);
			VpxClientCommon.ListViewData.ExportList(data, preparedCount, "");
		}
		
		/// <summary>
		/// Refreshes the base cache entry for a row, then sets the cached row's tag to the same
		/// port object. Later event updates that mutate that port then show up in the cached copy
		/// as well.
		/// </summary>
		protected void UpdateCachedItem(ListViewItem item)
		{
			if (item != null)
			{
				base.UpdateCachedItem(item);
				Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
				if (port != null)
				{
					ListViewItem cachedItem = this.GetCachedItem(port.Key);
					if (cachedItem != null)
					{
						this.SetItemTag(cachedItem, port);
					}
				}
			}
		}
		#endregion
		
		#region Dvs Event Handlers
		/// <summary>
		/// Subscribes the port handlers with the dispatcher for this context, then starts the
		/// dispatcher's event filter for the switch. The filter's completion callback clears
		/// mInitializingDvsEventHandlers, whether or not the filter refreshed. Without a dispatcher
		/// or switch, the flag is cleared at once so that the initial fetch is not held up.
		/// </summary>
		private void InitializeEventHandlers()
		{
			VpxClientGraphics.DVS.Diagram.Data.EventDispatcher dispatcher = VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.GetInstance(this.VimContext);
			if (dispatcher != null && mDvs != null)
			{
				// Removing first keeps repeated calls, one for each
				// RefreshManagedObjectRelatedData, from registering each handler twice.
				RemoveEventCallbacks();
				// register callbacks
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortCreatedEvent), DvsPortCreated);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortDeletedEvent), DvsPortDeleted);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortConnectedEvent), DvsPortConnected);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
				// Link up and down, blocked and unblocked, and passthrough enter and exit share
				// one handler. DvsPortLinkStateChanged tells them apart by event type.
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortLinkUpEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortLinkDownEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortBlockedEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortUnblockedEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortEnteredPassthruEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortExitedPassthruEvent), DvsPortLinkStateChanged);
				dispatcher.RegisterEventCallback(typeof(Vmomi.Event.DvsPortJoinPortgroupEvent), DvsPortJoinedPortgroup);
				dispatcher.InitializeFilterAsync(mDvs, 30000, delegate(bool isRefreshed)
				{
					mInitializingDvsEventHandlers = false;
					NotifyInitializationComplete();
				});
			}
			else
			{
				mInitializingDvsEventHandlers = false;
				NotifyInitializationComplete();
			}
		}
		
		private void InitializePortGroupTopology()
		{
			// The topology reports readiness through OnUpdate; the first update clears
			// mInitializingPortGroupTopology in PortGroupTopologyUpdated. Without a switch there
			// is nothing to build, so the flag is cleared here.
			if (mDvs != null)
			{
				mPortGroupTopology = new PortGroupTopology(mDvs.Service, mDvs);
				mPortGroupTopology.OnUpdate += new EventHandler(this.PortGroupTopologyUpdated);
			}
			else
			{
				mInitializingPortGroupTopology = false;
				this.NotifyInitializationComplete();
			}
		}
		
		/// <summary>
		/// Called by each setup step as it finishes. Only the call that finds both flags cleared
		/// starts the first full fetch, so the fetch runs once per RefreshManagedObjectRelatedData.
		/// </summary>
		private void NotifyInitializationComplete()
		{
			if (this.mInitializingDvsEventHandlers || this.mInitializingPortGroupTopology)
			{
				return;
			}

			FetchAllPorts();
		}
		
		/// <summary>
		/// Removes event callbacks
		/// </summary>
		private void RemoveEventCallbacks()
		{
			VpxClientGraphics.DVS.Diagram.Data.EventDispatcher dispatcher = VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.GetInstance(this.VimContext);
			if (dispatcher != null)
			{
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortCreatedEvent), DvsPortCreated);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortDeletedEvent), DvsPortDeleted);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortConnectedEvent), DvsPortConnected);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortJoinPortgroupEvent), DvsPortJoinedPortgroup);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortLinkUpEvent), DvsPortLinkStateChanged);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortLinkDownEvent), DvsPortLinkStateChanged);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortBlockedEvent), DvsPortLinkStateChanged);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortUnblockedEvent), DvsPortLinkStateChanged);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortEnteredPassthruEvent), DvsPortLinkStateChanged);
				dispatcher.RemoveEventCallback(typeof(Vmomi.Event.DvsPortExitedPassthruEvent), DvsPortLinkStateChanged);
			}
		}
		
		/// <summary>
		/// Newly created ports are fetched by their keys, and PartialPortsUpdate adds them as rows.
		/// The fetch goes through the same portgroup filter as the view.
		/// </summary>
		private void DvsPortCreated(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent is Vmomi.Event.DvsPortCreatedEvent)
			{
				Vmomi.Event.DvsPortCreatedEvent createdEvent = dvsEvent as Vmomi.Event.DvsPortCreatedEvent;
				if (createdEvent.PortKey != null && createdEvent.PortKey.Count > 0)
				{
					FetchPorts(createdEvent.PortKey);
				}
			}
		}

		/// <summary>
		/// Removes the row of each deleted port key. Keys without a row are skipped by
		/// RemoveItemByKey. Large deletes go through the bulk path described at
		/// IsBulkDeleteOperation.
		/// </summary>
		private void DvsPortDeleted(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent is Vmomi.Event.DvsPortDeletedEvent)
			{
				Vmomi.Event.DvsPortDeletedEvent deletedEvent = dvsEvent as Vmomi.Event.DvsPortDeletedEvent;
				if (deletedEvent.PortKey != null && deletedEvent.PortKey.Count > 0)
				{
					bool isBulkDelete = IsBulkDeleteOperation(deletedEvent);
					try
					{
						// don't update list on changes
						DisablePaint();

						if (isBulkDelete)
						{
							// filter a column that does not exist (require format %arg%)
							// to get listview into a stable state
							EvteTo.CustomControls.ColumnHeaderCollection filterCol = new EvteTo.CustomControls.ColumnHeaderCollection();
							filterCol.Add(GetColumnHeader(ColumnHeaders.Key));

							// A throwaway filter on the Key column is applied before the rows are
							// removed. The rows are then re-added from the cache and RedoFilter
							// reapplies the user's own filter once painting is back on.
							DoFilter(filterCol, "###");
						}
						
						foreach (string portKey in deletedEvent.PortKey)
						{
							RemoveItemByKey(portKey);
						}
						if (isBulkDelete)
						{
							// Brings the remaining cached rows back into the list after the
							// temporary filter and the removals.
							AddAllItemsFromCache();
						}
					}
					finally
					{
						//enable updates
						EnablePaint();

						if (isBulkDelete)
						{
							RedoFilter();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Checks whether all items in list are removed using an algorithm
		/// that complements for one by one remove.
		/// From experiments, it showed that the straightforward approach of removing
		/// one by one does not scale to large lists of items (5000 and more).
		/// In such a scenario, the filter acknowledged is that the event is triggered
		/// by clearing all the info on portgroup.
		/// </summary>
		/// <param name="deletedEvent">vCenter Deleted Event as the base for the test</param>
		/// <returns>true if the deleted event was produced by a bulk delete.</returns>
		private bool IsBulkDeleteOperation(Vmomi.Event.DvsPortDeletedEvent deletedEvent)
		{
			bool bulkRemove = false;
			if (deletedEvent != null && deletedEvent.PortKey != null)
			{
				int itemCount = this.Items.Count;
				int deletedCount = System.Math.Min(deletedEvent.PortKey.Count, itemCount);
				long itemsToVerify = (2 * itemCount - deletedCount) * (deletedCount + 1)/2;
				bulkRemove = (itemsToVerify > 1700000);
			}
			return bulkRemove;
		}
		
		/// <summary>
		/// A connected port gets its new connectee if the event names one. Its runtime state is
		/// then reset to link down with an empty status detail. The blocked and passthrough values
		/// are kept, and the event's port key is the lookup key.
		/// </summary>
		private void DvsPortConnected(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent is Vmomi.Event.DvsPortConnectedEvent)
			{
				Vmomi.Event.DvsPortConnectedEvent createdEvent = dvsEvent as Vmomi.Event.DvsPortConnectedEvent;
				if (!string.IsNullOrEmpty(createdEvent.PortKey))
				{
					if (createdEvent.Connectee != null && createdEvent.Connectee.ConnectedEntity != null)
					{
						UpdatePortConnectee(createdEvent.PortKey, createdEvent.Connectee);
					}
					// Passing false for linkUp marks the link down, and passing false for
					// disconnected keeps the runtime info; a later link-up event switches the link
					// back up.
					UpdatePortState(createdEvent.PortKey, null, false, string.Empty, false, null);
				}
			}
		}
		
		/// <summary>
		/// Clears the row's connectee, then drops its runtime info, so the State column falls back
		/// to whatever Util.GetPortState shows for a port without runtime info.
		/// </summary>
		private void DvsPortDisconnected(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent is Vmomi.Event.DvsPortDisconnectedEvent)
			{
				Vmomi.Event.DvsPortDisconnectedEvent disconnectedEvent = dvsEvent as Vmomi.Event.DvsPortDisconnectedEvent;
				if (!string.IsNullOrEmpty(disconnectedEvent.PortKey))
				{
					UpdatePortConnectee(disconnectedEvent.PortKey, null);

					UpdatePortState(disconnectedEvent.PortKey, null, null, string.Empty, true, null);
				}
			}
		}
		
		/// <summary>
		/// Maps each event type to the one field it changes and leaves the other nullable fields
		/// null. UpdatePortState keeps the current value for every null field. Blocked events also
		/// carry a status detail and unblocked events clear it. Link and passthrough events leave
		/// the detail as it is.
		/// </summary>
		private void DvsPortLinkStateChanged(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent != null)
			{
				string portKey = null;
				bool? blocked = null;
				bool? linkUp = null;
				string statusDetail = null;
				bool? passthruActive = null;
				if (dvsEvent is Vmomi.Event.DvsPortBlockedEvent)
				{
					Vmomi.Event.DvsPortBlockedEvent portEvent = dvsEvent as Vmomi.Event.DvsPortBlockedEvent;
					portKey = portEvent.PortKey;
					blocked = true;
					statusDetail = portEvent.StatusDetail;
				}
				else if (dvsEvent is Vmomi.Event.DvsPortUnblockedEvent)
				{
					Vmomi.Event.DvsPortUnblockedEvent portEvent = dvsEvent as Vmomi.Event.DvsPortUnblockedEvent;
					portKey = portEvent.PortKey;
					blocked = false;
					statusDetail = string.Empty;
				}
				else if (dvsEvent is Vmomi.Event.DvsPortLinkUpEvent)
				{
					Vmomi.Event.DvsPortLinkUpEvent portEvent = dvsEvent as Vmomi.Event.DvsPortLinkUpEvent;
					portKey = portEvent.PortKey;
					linkUp = true;
				}
				else if (dvsEvent is Vmomi.Event.DvsPortLinkDownEvent)
				{
					Vmomi.Event.DvsPortLinkDownEvent portEvent = dvsEvent as Vmomi.Event.DvsPortLinkDownEvent;
					portKey = portEvent.PortKey;
					linkUp = false;
				}
				else if (dvsEvent is Vmomi.Event.DvsPortEnteredPassthruEvent)
				{
					portKey = (dvsEvent as Vmomi.Event.DvsPortEnteredPassthruEvent).PortKey;
					passthruActive = true;
				}
				else if (dvsEvent is Vmomi.Event.DvsPortExitedPassthruEvent)
				{
					portKey = (dvsEvent as Vmomi.Event.DvsPortExitedPassthruEvent).PortKey;
					passthruActive = false;
				}

				UpdatePortState(portKey, blocked, linkUp, statusDetail, false, passthruActive);
			}
		}

		/// <summary>
		/// Records the portgroup key the port joined, and the row's Portgroup column is recomputed
		/// through the topology.
		/// </summary>
		private void DvsPortJoinedPortgroup(Vmomi.Event.Event dvsEvent)
		{
			if (mDiscardEvents)
			{
				return;
			}
			if (dvsEvent is Vmomi.Event.DvsPortJoinPortgroupEvent)
			{
				Vmomi.Event.DvsPortJoinPortgroupEvent joinPgEvent = dvsEvent as Vmomi.Event.DvsPortJoinPortgroupEvent;
				if (!string.IsNullOrEmpty(joinPgEvent.PortKey))
				{
					UpdatePortPortgroupInfo(joinPgEvent.PortKey, joinPgEvent.PortgroupKey);
				}
			}
		}
		#endregion

		#region PortGroupTopology
		/// <summary>
		/// Only the first update after setup matters here: it ends the topology step and may start
		/// the first fetch. Later updates are ignored, so the portgroup names in the rows are
		/// refreshed only when rows are repopulated.
		/// </summary>
		private void PortGroupTopologyUpdated(object sender, EventArgs e)
		{
			if (sender != mPortGroupTopology)
			{
				VpxDebug.Assert(false, "Not expected topology update.");
				return;
			}
			if (this.mInitializingPortGroupTopology)
			{
				this.mInitializingPortGroupTopology = false;
				this.NotifyInitializationComplete();
			}
		}
		#endregion

		#region Common Event Handlers
		/// <summary>
		/// Updates port groups info for a specified port.
		/// </summary>
		/// <param name="portKey">Port for which to update info</param>
		/// <param name="pgKey">
		/// Port group to which the port joins. If specified port groups is empty,
		/// then port disconnects from portgroup (port groups is none).
		/// </param>
		private void UpdatePortPortgroupInfo(string portKey, string pgKey)
		{
			ListViewItem item = null;
			mKeytoItemMap.TryGetValue(portKey, out item);
			if (item != null)
			{
				Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
				if (port != null)
				{
					port.PortgroupKey = pgKey;
					try
					{
						DisablePaint();
						// With updateCache set to true, the cached copy of the row also gets the
						// new text and port.
						PopulateDVPortInfoToItem(port, item, true);
					}
					finally
					{
						EnablePaint();
						// Only the changed row is invalidated instead of the whole list.
						this.Invalidate(item.Bounds);
					}
					RedoFilter();
				}
			}
		}

		/// <summary>
		/// Updates port connectee info for a specified port.
		/// </summary>
		/// <param name="portKey">The port for which connectee info are updated.</param>
		/// <param name="connectee">
		/// The new port connectee info. Null value means port is disconnected.
		/// </param>
		private void UpdatePortConnectee(string portKey, 
			Vmomi.Dvs.PortConnectee connectee)
		{
			ListViewItem item = null;
			mKeytoItemMap.TryGetValue(portKey, out item);
			if (item != null)
			{
				Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
				if (port != null)
				{
					port.Connectee = connectee;
					try
					{
						DisablePaint();
						PopulateDVPortInfoToItem(port, item, true);
					}
					finally
					{
						EnablePaint();
						this.Invalidate(item.Bounds);
					}
					RedoFilter();
				}
			}
		}

		/// <summary>
		/// Updates port state info of a specified port.
		/// </summary>
		/// <param name="portKey">The port for which state info is updated.</param>
		/// <param name="blocked">The new port blocked state.</param>
		/// <param name="linkUp">The new port link state.</param>
		/// <param name="passthruActive">The new port's NPT active state.</param>
		/// <param name="statusDetail">The new port status detail.</param>
		/// <param name="disconnected">
		/// Marks the port state as disconnected. If set, all rest info are discarded.
		/// </param>
		private void UpdatePortState(string portKey, bool? blocked, bool? linkUp, string statusDetail, bool disconnected, bool? passthruActive)
		{
			ListViewItem item = null;
			mKeytoItemMap.TryGetValue(portKey, out item);
			if (item != null)
			{
				Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
				if (port != null)
				{
					if (disconnected)
					{
						// Only RuntimeInfo is dropped. The statistics and the recorded refresh
						// time stay, so the statistics columns keep their last values.
						if (port.State_ != null && port.State_.RuntimeInfo != null)
						{
							port.State_.RuntimeInfo = null;
						}
					}
					else
					{
						if (port.State_ == null)
						{
							// A port seen without any state gets a new state whose counters are
							// all set to zero before the runtime info is filled in.
							port.State_ = Vmomi.Dvs.DistributedVirtualPort.State.NewInstance();
							port.State_.Stats.BytesInBroadcast = 0;
							port.State_.Stats.BytesInMulticast = 0;
							port.State_.Stats.BytesInUnicast = 0;
							port.State_.Stats.BytesOutBroadcast = 0;
							port.State_.Stats.BytesOutMulticast = 0;
							port.State_.Stats.BytesOutUnicast = 0;
							port.State_.Stats.PacketsInBroadcast = 0;
							port.State_.Stats.PacketsInDropped = 0;
							port.State_.Stats.PacketsInException = 0;
							port.State_.Stats.PacketsInMulticast = 0;
							port.State_.Stats.PacketsInUnicast = 0;
							port.State_.Stats.PacketsOutBroadcast = 0;
							port.State_.Stats.PacketsOutDropped = 0;
							port.State_.Stats.PacketsOutException = 0;
							port.State_.Stats.PacketsOutMulticast = 0;
							port.State_.Stats.PacketsOutUnicast = 0;
						}
						if (port.State_.RuntimeInfo == null)
						{
							port.State_.RuntimeInfo = Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.NewInstance();
						}

						// The ?? operator keeps the previous value when the event did not carry
						// this field.
						port.State_.RuntimeInfo.Blocked = blocked ?? port.State_.RuntimeInfo.Blocked;
						port.State_.RuntimeInfo.LinkUp = linkUp ?? port.State_.RuntimeInfo.LinkUp;
						if (statusDetail != null)
						{
							port.State_.RuntimeInfo.StatusDetail = statusDetail;
						}
						// Passthrough events set the active flag and clear all three
						// inactive-reason fields together, so no reason from an earlier state is
						// left showing.
						if (passthruActive.HasValue)
						{
							// the vSphere 4.0 and 4.1 implementations of host agent do not provide enough information to
							// be able to calculate what was the inactive reason (multiple scenarios)
							// so we just reset the content of inactive reasons
							port.State_.RuntimeInfo.VmDirectPathGen2Active = passthruActive;
							port.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork_ = null;
							port.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonOther_ = null;
							port.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonExtended = null;
						}
					}

					try
					{
						DisablePaint();
						PopulateDVPortInfoToItem(port, item, true);
					}
					finally
					{
						EnablePaint();
						this.Invalidate(item.Bounds);
					}
					RedoFilter();
				}
			}
		}
		#endregion
		
		#region Handle Timer Event
		/// <summary>
		/// Handles the Timer event. 
		/// If port monitoring is enabled, event is calling refresh data metohd
		/// with Data Refresh events (<code>RefreshPortsStateWithDataRefreshEvents()</code>).
		/// Else,refresh data method is called (<code>FetchAllPorts()</code>).
		/// </summary>
		/// <param name="sender">Object that initiated the event call.</param>
		/// <param name="e">Event argument.</param>
		private void mTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Ignores a firing from a timer that ClearTimer has already replaced, and any firing
			// after the control is disposed. SynchronizingObject is this control, so the handler
			// runs on the control's thread.
			if (mTimer != sender || this.IsDisposed)
			{
				return;
			}
			// A visible page refreshes. With monitoring on, only the statistics of rows near the
			// view are refreshed; otherwise every port is refetched.
			if (this.Visible)
			{
				if (PortMonitoringEnabled)
				{
					RefreshPortsStateWithDataRefreshEvents();
				}
				else
				{
					FetchAllPorts();
				}
			}
			else
			{
				// A hidden page drops its rows and disables refreshing, so the timer is not
				// re-armed. OnVisibleChanged starts a full fetch when the page is shown again.
				RemoveItems(true);
				OnDisableDataRefresh();
			}
		}
		#endregion
		
		#region Data Retrieval & Refresh
		//// <summary>
		/// Initiates refresh call. Retrieves all the active ports on the DVSwitch that we are
		/// dealing with with two alternatives:
		/// - with portgroup filter when this page represents the ports view within
		/// the portgroup view;
		/// - with dvswitch only when this page represents the ports view within
		/// the dvswitch view;
		/// 
		/// The call is asynchronous.
		/// </summary>
		private void FetchAllPorts()
		{
			try
			{
				this.ClearTimer();
				if (mDvs == null)
				{
					return;
				}
				// Every outstanding request is cancelled and the list is cleared. Any of their
				// replies that still arrive then fail the membership check in their callbacks and
				// are ignored.
				foreach (VI.MethodInvocation mi in this.mPendingMethodInvocations)
				{
					try
					{
						mi.Cancel();
					}
					catch (Exception e)
					{
						VimUtils.Log.Trace(e);
					}
				}
				this.mPendingMethodInvocations.Clear();

				OnBeginDataRefresh();
				Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();

				VmomiSupport.DVPortgroupNode2 pgNode;
				int numPorts = 0;

				if (mDVPg != null)
				{
					pgNode = 
						VimContext.Service.Inventory.GetNode(mDVPg) as VmomiSupport.DVPortgroupNode2;
					// The port count comes from the portgroup's inventory node and is zero when
					// that node is missing.
					numPorts = (pgNode != null) ? pgNode.NumPorts : 0;
					
					string pgKey = DVportgroupKey;
					if (!string.IsNullOrEmpty(pgKey))
					{
						criteria.PortgroupKey = new VI.StringArray();
						criteria.PortgroupKey.Append(pgKey);
						// Inside = true together with the portgroup key limits the result to ports
						// inside that portgroup.
						criteria.Inside = true;
						mPendingMethodInvocations.Add(VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs,
						                                                                           criteria,
						                                                                           numPorts,
						                                                                           PortsFetched));
						
						// Events are discarded from here on until PopulatePorts rebuilds the rows,
						// since the full result replaces any row an event could patch.
						mDiscardEvents = true;
					}
					else
					{
						// Without a portgroup key there is nothing to filter by, so the refresh is
						// disabled instead of listing the whole switch.
						OnDisableDataRefresh();
					}
				}
				else
				{
					VmomiSupport.DVSNode2 node =
						VimContext.Service.Inventory.GetNode(mDvs) as VmomiSupport.DVSNode2;
					numPorts = (node != null) ? node.NumPorts : 0;
					mPendingMethodInvocations.Add(VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs,
					                                                                           criteria,
					                                                                           numPorts,
					                                                                           PortsFetched));
					
					mDiscardEvents = true;
				}
			}
			catch (Vmomi.Fault.ManagedObjectNotFound mof)
			{
				// A switch that no longer exists is only logged. OnDisableDataRefresh is not
				// called on this path.
				VimUtils.Log.Trace(mof);
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
				OnDisableDataRefresh();
			}
		}
		
		/// <summary>
		/// Process Fetch Ports reply to clean and update list items with new data.
		/// </summary>
		/// <param name="mi"></param>
		private void PortsFetched(VI.MethodInvocation mi)
		{
			if (!mPendingMethodInvocations.Remove(mi))
			{
				return;
			}
			if (!ValidateAsyncPortsInvocation(mi))
			{
				OnDisableDataRefresh();
				return;
			}

			Vmomi.Dvs.DistributedVirtualPortArray portArr = mi.ReturnValue as Vmomi.Dvs.DistributedVirtualPortArray;
			if (mDvs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch)
			{
				mDvs.GetConfig(delegate(VI.PropertyInvocation pi)
				{
					if (pi.Error != null)
					{
						VimUtils.Log.Trace(pi.Error);
					}
					else
					{
						UpdatePvlanMap(pi.ReturnValue as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo);
					}
					PopulatePorts(portArr);
				});
			}
			else
			{
				PopulatePorts(portArr);
			}
		}

		/// <summary>
		/// Replaces every row with the fetched ports. It turns event handling back on, clears the
		/// rows with their key map and cache, and adds the ports with sorting off. It then sorts by
		/// key, reapplies the filter and ends the refresh, and ending the refresh re-arms the
		/// timer. A null array leaves the list empty but still ends the refresh.
		/// </summary>
		private void PopulatePorts(Vmomi.Dvs.DistributedVirtualPortArray portArr)
		{
			try
			{
				mDiscardEvents = false;
				this.RemoveItems(true);
				try
				{
					// don't update list on changes
					DisablePaint();

					if (portArr != null)
					{
						if (portArr.Count >= PORT_ITEMS_GC_TRESHOLD)
						{
							// For very large results (6000 ports or more), memory is collected
							// before thousands of new rows are built.
							System.GC.Collect();
						}

						// Sorting is off while rows are added one by one and is turned back on
						// once, sorting by the Key column.
						DisableSorting();
						foreach (Vmomi.Dvs.DistributedVirtualPort port in portArr)
						{
							this.AddPortItem(port);
						}
						EnableSorting(ColumnHeaders.Key);
					}
				}
				finally
				{
					//enable updates
					EnablePaint();
				}

				RedoFilter();
				OnEndDataRefresh();
				this.Loading = false;
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
				OnDisableDataRefresh();
			}
		}
		
		/// <summary>
		/// Method signaling that the page got visible and 
		/// that Port.Stats data are out-of-date and need updating.
		/// </summary>
		private void RefreshPortsStateWithDataRefreshEvents()
		{
			try
			{
				if (mDvs == null)
				{
					return;
				}

				if (mTimer != null)
				{
					ClearTimer();
				}

				OnBeginDataRefresh();

				List<Vmomi.Dvs.DistributedVirtualPort> portsToRefresh = new List<Vmomi.Dvs.DistributedVirtualPort>();

				ListViewItem topItem = this.TopItem;
				if (topItem != null)
				{
					int fromIndex = System.Math.Max(topItem.Index - 10, 0);
					int toIndex = System.Math.Min(topItem.Index + this.CountVisibleRows + 10, this.Items.Count - 1);
					
					// fromIndex can exceed toIndex only when the list is empty; the guard skips
					// the loop then.
					if (fromIndex <= toIndex)
					{
						for (int index = fromIndex; index <= toIndex; ++index)
						{
							Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(this.Items[index]) as Vmomi.Dvs.DistributedVirtualPort;
							if (port != null)
							{
								portsToRefresh.Add(port);
							}
						}
					}
				}
				
				if (portsToRefresh.Count > 0)
				{
					this.ValidateAndRefreshPortState(portsToRefresh);
				}
				else
				{
					OnEndDataRefresh();
				}
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
				OnDisableDataRefresh();
			}
		}
		
		/// <summary>
		/// Before calling refresh state on the local ports managed objects, check if
		/// host of connectee or vm of connectee are down or connected.
		/// If down, do not refresh any port.
		/// </summary>
		private void ValidateAndRefreshPortState(List<Vmomi.Dvs.DistributedVirtualPort> portsToRefresh)
		{
			VpxDebug.Assert(portsToRefresh != null);
			VpxDebug.Assert(portsToRefresh.Count > 0);
			
			PC.FilterSpecArray filterArr = GetValidateSpec(portsToRefresh);
			if (filterArr.Count > 0)
			{
				try
				{
					mPendingMethodInvocations.Add(this.VimContext.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterArr,
					    delegate(VI.MethodInvocation mi)
					    {
					        if (!mPendingMethodInvocations.Remove(mi))
					        {
					            return;
					        }
					        // mDvs may have been cleared by CleanupManagedObjectRelatedData while
					        // the query was pending; the refresh is disabled in that case.
					        if (!ValidateAsyncPortsInvocation(mi) || mDvs == null)
					        {
					            OnDisableDataRefresh();
					            return;
					        }

					        Dictionary<QuabeVia.ManagedObject, bool> entityStateMap = GetEntityStateMap(mi);
					        RefreshPortState(portsToRefresh, entityStateMap);
					    }));
				}
				catch (Exception e)
				{
					VpxClientCommon.Util.Dialogs.ShowException(e);
					OnDisableDataRefresh();
				}
			}
			else
			{
				RefreshPortState(portsToRefresh, null);
			}
		}

		/// <summary>
		/// Asks the switch to refresh the state of the given ports. A port is skipped only when its
		/// connectee is known to be disconnected. A port with no map, no connectee, or a connectee
		/// missing from the map is always included. With nothing left to refresh, the refresh ends
		/// and the timer is re-armed.
		/// </summary>
		private void RefreshPortState(List<Vmomi.Dvs.DistributedVirtualPort> portsToRefresh, Dictionary<VI.ManagedObject, bool> entityStateMap)
		{
			VI.StringArray portRefreshKeys = new QuabeVia.StringArray();
			foreach (Vmomi.Dvs.DistributedVirtualPort port in portsToRefresh)
			{
				Vmomi.ManagedEntity connectee = GetConnectedEntity(port);
				if (entityStateMap == null || connectee == null)
				{
					portRefreshKeys.Append(port.Key);
				}
				else
				{
					bool entityIsConnected;
					// TryGetValue failing means the state is unknown, and the port is refreshed
					// anyway; only an entry with the value false excludes it.
					if (!entityStateMap.TryGetValue(connectee, out entityIsConnected) || entityIsConnected)
					{
						portRefreshKeys.Append(port.Key);
					}
				}
			}
			if (portRefreshKeys.Count > 0)
			{
				try
				{
					mPendingMethodInvocations.Add(mDvs.RefreshPortState(portRefreshKeys, PortsStateRefreshedWithDataRefreshEvents));
				}
				catch (Vmomi.Fault.ManagedObjectNotFound mof)
				{
					VimUtils.Log.Trace(mof);
				}
				catch (Exception e)
				{
					VpxClientCommon.Util.Dialogs.ShowException(e);
					OnDisableDataRefresh();
				}
			}
			else
			{
				OnEndDataRefresh();
			}
		}

		/// <summary>
		/// Builds one property-collector filter that reads the connection state of each distinct
		/// host or virtual machine connected to the ports. The set skips repeated connectees, and
		/// entities of other types are left out. If no object qualifies, the returned array is
		/// empty, and ValidateAndRefreshPortState then refreshes without a state map.
		/// </summary>
		private PC.FilterSpecArray GetValidateSpec(List<Vmomi.Dvs.DistributedVirtualPort> portsToRefresh)
		{
			PC.FilterSpecArray filterArr = new PC.FilterSpecArray();
			PC.FilterSpec validateSpec = new PC.FilterSpec();
			validateSpec.ObjectSet = new PC.ObjectSpecArray();
			VimUtils.Set<Vmomi.ManagedEntity> connecteeMap = new VimUtils.Set<Vmomi.ManagedEntity>();
			// Both host and virtual machine connection-state paths are requested in one property
			// set for every object in the filter.
			validateSpec.PropSet =
				VimUtils.PropertyCollectorOps.ToPropSpecs(
					new QuabeVia.PropertyPath[]
					{
						VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState,
						VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState
					});
			
			foreach (Vmomi.Dvs.DistributedVirtualPort port in portsToRefresh)
			{
				Vmomi.ManagedEntity connectee = GetConnectedEntity(port);
				if (connectee != null && !connecteeMap.Contains(connectee))
				{
					connecteeMap.Add(connectee);
					if (connectee is Vmomi.HostSystem || connectee is Vmomi.VirtualMachine)
					{
						PC.ObjectSpec objectSpec = PC.ObjectSpec.NewInstance();
						objectSpec.Obj = connectee;
						
						validateSpec.ObjectSet.Append(objectSpec);
					}
				}
			}
			if (validateSpec.ObjectSet.Count > 0)
			{
				filterArr.Append(validateSpec);
			}
			return filterArr;
		}
		
		/// <summary>
		/// Converts the query result into entity to connected, where the value is true only for the
		/// connected state. Only the first returned property of each object is checked, and only
		/// when its name is the connection-state path for that object's type. Objects with a null
		/// value or another first property get no entry, and RefreshPortState treats them as
		/// unknown, so their ports are refreshed.
		/// </summary>
		private Dictionary<VI.ManagedObject, bool> GetEntityStateMap(VI.MethodInvocation mi)
		{
			Dictionary<VI.ManagedObject, bool> entityStateMap = new Dictionary<QuabeVia.ManagedObject,bool>();
			PC.ObjectContentArray ocArr = mi.ReturnValue as PC.ObjectContentArray;
			if (ocArr != null)
			{
				foreach (PC.ObjectContent oc in ocArr)
				{
					if (oc.Obj is Vmomi.HostSystem &&
					    oc.PropSet.Count > 0 &&
					    oc.PropSet[0].Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
					{
						if (oc.PropSet[0].Val != null)
						{
							Vmomi.HostSystem.ConnectionState hsConState = (Vmomi.HostSystem.ConnectionState)oc.PropSet[0].Val;
							entityStateMap[oc.Obj] = hsConState == Vmomi.HostSystem.ConnectionState.connected;
						}
					}
					else if (oc.Obj is Vmomi.VirtualMachine &&
					         oc.PropSet.Count > 0 &&
					         oc.PropSet[0].Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState)
					{
						if (oc.PropSet[0].Val != null)
						{
							Vmomi.VirtualMachine.ConnectionState vmConState = (Vmomi.VirtualMachine.ConnectionState)oc.PropSet[0].Val;
							entityStateMap[oc.Obj] = vmConState == Vmomi.VirtualMachine.ConnectionState.connected;
						}
					}
				}
			}
			return entityStateMap;
		}
		
		/// <summary>
		/// The port's connected entity is used when there is one; otherwise its proxy host is used,
		/// so ports without a connectee are still checked against their host.
		/// </summary>
		private Vmomi.ManagedEntity GetConnectedEntity(Vmomi.Dvs.DistributedVirtualPort port)
		{
			Vmomi.ManagedEntity connectee = null;
			if (port != null)
			{
				if (port.Connectee != null && port.Connectee.ConnectedEntity != null)
				{
					connectee = port.Connectee.ConnectedEntity;
				}
				else
				{
					connectee = port.ProxyHost;
				}
			}
			return connectee;
		}
		
		/// <summary>
		/// Reply handler for the timer-driven state refresh. It records the refresh time for the
		/// refreshed keys, which are the first argument of the invocation, and then fetches those
		/// ports so that PartialPortsUpdate can show the new statistics. A reply without keys
		/// disables refreshing.
		/// </summary>
		private void PortsStateRefreshedWithDataRefreshEvents(VI.MethodInvocation mi)
		{
			if (!mPendingMethodInvocations.Remove(mi))
			{
				return;
			}
			if (!ValidateAsyncPortsInvocation(mi) || mDvs == null)
			{
				OnDisableDataRefresh();
				return;
			}
			try
			{
				if (mi.Args != null && mi.Args.Length > 0 &&
					mi.Args[0] is VI.StringArray &&
					(mi.Args[0] as VI.StringArray).Count > 0)
				{
					UpdatePortsRefreshTime(mi.Args[0] as VI.StringArray);
					Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
					criteria.PortKey = mi.Args[0] as VI.StringArray;
					mPendingMethodInvocations.Add(VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs,
					                                                                           criteria,
					                                                                           criteria.PortKey.Count,
					                                                                           delegate(VI.MethodInvocation methodInvocation)
					                                                                           {
					                                                                           	try
					                                                                           	{
					                                                                           		// The inner invocation is still pending here unless
					                                                                           		// it was cancelled or cleared. PartialPortsUpdate
					                                                                           		// removes it, so membership must be checked
					                                                                           		// beforehand to know whether this reply is the one
					                                                                           		// that completes the refresh.
					                                                                           		bool wasComplete = this.mPendingMethodInvocations.Contains(methodInvocation);

					                                                                           		PartialPortsUpdate(methodInvocation);
					                                                                           		if (this.mRefreshing)
					                                                                           		{
					                                                                           			if (wasComplete)
					                                                                           			{
					                                                                           				// Only a reply that was still pending, while a
					                                                                           				// refresh is still marked as running, ends the
					                                                                           				// refresh and re-arms the timer.
					                                                                           				OnEndDataRefresh();
					                                                                           			}
					                                                                           		}
					                                                                           	}
					                                                                           	catch (Exception ex)
					                                                                           	{
					                                                                           		VpxClientCommon.Util.Dialogs.ShowException(ex);
					                                                                           		OnDisableDataRefresh();
					                                                                           	}
					                                                                           })
					                                                                          );
				}
				else
				{
					OnDisableDataRefresh();
				}
			}
			catch (Vmomi.Fault.ManagedObjectNotFound mof)
			{
				VimUtils.Log.Trace(mof);
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
				OnDisableDataRefresh();
			}
		}
		
		/// <summary>
		/// Every key in one refresh gets the same timestamp; PopulateDVPortInfoToItem shows it in
		/// the LastStatisticsUpdate column.
		/// </summary>
		private void UpdatePortsRefreshTime(VI.StringArray portKeys)
		{
			DateTime now = DateTime.Now;
			foreach (string portKey in portKeys)
			{
				mPortRefreshTimeMap[portKey] = now;
			}
		}
		
		/// <summary>
		/// Initiates update call for the ports identified by the given port keys.
		/// This is an asynchronous call; if it fails to make the super request
		/// or to receive any response it logs an error.
		/// </summary>
		/// <param name="portKeys">Port IDs as strings.</param>
		private void FetchPorts(VI.StringArray portKeys)
		{
			try
			{
				if (mDvs == null && mDVPg == null)
				{
					return;
				}

				Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
				criteria.PortKey = portKeys;

				if (mDVPg != null)
				{
					string pgKey = DVportgroupKey;
					if (!string.IsNullOrEmpty(pgKey))
					{
						criteria.PortgroupKey = new VI.StringArray();
						criteria.PortgroupKey.Append(pgKey);
						criteria.Inside = true;
						VI.MethodInvocation mi = 
							VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs, criteria,
							                                             criteria.PortKey.Count,
							                                             PartialPortsUpdate);
						mPendingMethodInvocations.Add(mi);
					}
				}
				else if (mDvs != null)
				{
					VI.MethodInvocation mi =
						VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs, criteria,
						                                             criteria.PortKey.Count,
						                                             PartialPortsUpdate);
					mPendingMethodInvocations.Add(mi);
				}
			}
			catch (Vmomi.Fault.ManagedObjectNotFound mof)
			{
				VimUtils.Log.Trace(mof);
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
			}
		}
		
		/// <summary>
		/// Partially updates this view. Update includes all entries from MO fetch
		/// that are either new (not currently in list) or have modified key info
		/// (name or key).
		/// </summary>
		/// <param name="mi">Retrieved method invocation object containing ports info.</param>
		private void PartialPortsUpdate(VI.MethodInvocation mi)
		{
			if (!mPendingMethodInvocations.Remove(mi))
			{
				return;
			}
			if (!ValidateAsyncPortsInvocation(mi))
			{
				OnDisableDataRefresh();
				return;
			}

			Vmomi.Dvs.DistributedVirtualPortArray portArr = mi.ReturnValue as Vmomi.Dvs.DistributedVirtualPortArray;
			VI.StringArray portKeyArr = null;

			// The requested keys are read from the criteria argument that was sent with the fetch.
			if (mi.Args != null && mi.Args.Length > 0 && mi.Args[0] is Vmomi.Dvs.PortCriteria)
			{
				portKeyArr = (mi.Args[0] as Vmomi.Dvs.PortCriteria).PortKey;
			}
			
			if (portArr != null)
			{
				try
				{
					DisablePaint();

					Dictionary<string, bool> visitedPorts = new Dictionary<string, bool>();
					if (portKeyArr != null)
					{
						foreach (string portKey in portKeyArr)
						{
							// Each requested key starts out as true, meaning it has not come back
							// yet; returned ports flip their key to false below.
							visitedPorts.Add(portKey, true);
						}
					}

					DisableSorting();
					foreach (Vmomi.Dvs.DistributedVirtualPort port in portArr)
					{
						visitedPorts[port.Key] = false;
						ListViewItem item;
						mKeytoItemMap.TryGetValue(port.Key, out item);
						if (item == null)
						{
							item = this.AddPortItem(port);
							if (item != null)
							{
								this.UpdateCachedItem(item);
							}
						}
						else
						{
							PopulateDVPortInfoToItem(port, item, true);
						}
					}

					// Keys still marked true were requested but not returned, and their rows are
					// removed.
					foreach (KeyValuePair<string, bool> item in visitedPorts)
					{
						if (item.Value)
						{
							RemoveItemByKey(item.Key);
						}
					}

					// Sorting is turned back on with -1 instead of a column index, unlike the Key
					// column used after a full populate.
					EnableSorting(-1);
					RedoFilter();
				}
				finally
				{
					EnablePaint();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Asynchronous call to update 1 specific port, specified as paramter.
		/// </summary>
		/// <param name="dvPort">Port to update.</param>
		private void RefreshPort(Vmomi.Dvs.DistributedVirtualPort dvPort)
		{
			if (dvPort == null || string.IsNullOrEmpty(dvPort.Key))
			{
				return;
			}
			VI.StringArray portKeys = new QuabeVia.StringArray(1);
			portKeys.Append(dvPort.Key);
			FetchPorts(portKeys);
		}
		
		/// <summary>
		/// Asynchronous call to RefreshPortState for a selection of ports.
		/// </summary>
		private void RefreshSelectedPorts()
		{
			if (mDvs == null)
			{
				return;
			}

			if (this.SelectedItems != null && this.SelectedItems.Count >= 1)
			{
				VI.StringArray portKeys = new QuabeVia.StringArray();
				
				foreach (ListViewItem item in this.SelectedItems)
				{
					Vmomi.Dvs.DistributedVirtualPort port = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
					if (port != null)
					{
						portKeys.Append(port.Key);
					}
				}
				if (portKeys.Count > 0)
				{
					try
					{
						// Eventhough we know that some of the ports being refreshed were suspended
						// and therefore there will be no result, there might be some that are connected
						// to VMs that are up and running.
						mPendingMethodInvocations.Add(mDvs.RefreshPortState(portKeys, PortsStateRefreshed));
					}
					catch (Vmomi.Fault.ManagedObjectNotFound mof)
					{
						VimUtils.Log.Trace(mof);
					}
					catch (Exception e)
					{
						VpxClientCommon.Util.Dialogs.ShowException(e);
					}
				}
			}
		}
		
		/// <summary>
		/// Like PortsStateRefreshedWithDataRefreshEvents, but a failure just returns without
		/// disabling refresh, and the refetch goes straight to PartialPortsUpdate without ending a
		/// refresh.
		/// </summary>
		private void PortsStateRefreshed(VI.MethodInvocation mi)
		{
			if (!mPendingMethodInvocations.Remove(mi) ||
			    !ValidateAsyncPortsInvocation(mi) ||
			    mDvs == null)
			{
				return;
			}
			try
			{
				if (mi.Args != null && mi.Args.Length > 0 &&
					mi.Args[0] is VI.StringArray &&
					(mi.Args[0] as VI.StringArray).Count > 0)
				{
					UpdatePortsRefreshTime(mi.Args[0] as VI.StringArray);

					Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
					criteria.PortKey = mi.Args[0] as VI.StringArray;
					mPendingMethodInvocations.Add(VpxClientCommon.DVSPortsRetriever.FetchPorts(mDvs,
					                                                                           criteria,
					                                                                           criteria.PortKey.Count,
					                                                                           PartialPortsUpdate));
				}
			}
			catch (Vmomi.Fault.ManagedObjectNotFound mof)
			{
				VimUtils.Log.Trace(mof);
			}
			catch (Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
			}
		}
		#endregion
		
		#region Add Port To List / Populate Port Info
		/// <summary>
		/// Adds an item to the list, updating columns that must be stripped down
		/// to avoid extra disk space and throughput performance penalty.
		/// </summary>
		/// <param name="dvp">Port to be added.</param>
		/// <returns>
		/// The added item, or null if the port has no key.
		/// </returns>
		private ListViewItem AddPortItem(Vmomi.Dvs.DistributedVirtualPort dvp)
		{
			ListViewItem li = null;
			if (!string.IsNullOrEmpty(dvp.Key))
			{
				li = new System.Windows.Forms.ListViewItem();
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.Key, sNoData);
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.Name, sNoData);
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.Connectee, sNoData);
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.MAC, sNoData);
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.Portgroup, sNoData);
				if(VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible())
				{
					base.AddTextSubItem(li, string.Empty, ColumnHeaders.NPT, sNoData);
				}
				base.AddTextSubItem(li, string.Empty, ColumnHeaders.State, sNoData);
				
				base.AddSimpleTextSubItem(li, string.Empty, ColumnHeaders.VLANId, sNoData);
				// One date subitem for LastStatisticsUpdate, followed by sixteen numeric subitems,
				// one for each statistics column from BytesInBroadcast to PacketsOutException.
				// long.MinValue is the no-data value that UpdateStatsSubitemEx also uses.
				base.AddSubItemEx(li, sNoData, DateTime.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				base.AddSubItemEx(li, sNoData, long.MinValue, -1);
				
				// The row is filled before it joins the list, so no half-built row is ever shown.
				// The cache is not updated here; callers that need it call UpdateCachedItem.
				PopulateDVPortInfoToItem(dvp, li, false);
				
				this.Items.Add(li);
				mKeytoItemMap[dvp.Key] = li;
			}
			return li;
		}

		/// <summary>
		/// Updates list item info on main thread with current port stats.
		/// </summary>
		/// <param name="dvp">Port with info to be updated.</param>
		/// <param name="item">List item to be updated with info from port.</param>
		/// <param name="updateCache">
		/// Update port new info also in cache, if true.
		/// </param>
		private void PopulateDVPortInfoToItem(Vmomi.Dvs.DistributedVirtualPort dvp, ListViewItem item, bool updateCache)
		{
			if (dvp == null || item == null)
			{
				return;
			}
			
			item.Tag = this.CreateItemInfo(dvp);
			
			UpdateSimpleTextSubitem(item, ColumnHeaders.Key, dvp.Key, false);
			UpdateSimpleTextSubitem(item, ColumnHeaders.Name, dvp.Config.Name, true);
			string niceConnectee = string.Empty;
			if (dvp.Connectee != null && dvp.Connectee.ConnectedEntity != null)
			{
				niceConnectee = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(VimContext.Service.Inventory.Topology.NameOf(dvp.Connectee.ConnectedEntity));
				// Connectees that are host virtual NICs or physical NICs get their NIC key
				// appended to the entity name, for example "hostA - key1". This happens only when
				// both the name and the key are non-empty.
				if (dvp.Connectee.Type == VI.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.hostConsoleVnic) ||
					dvp.Connectee.Type == VI.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.hostVmkVnic) ||
					dvp.Connectee.Type == VI.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.pnic))
				{
					if (!string.IsNullOrEmpty(dvp.Connectee.NicKey) &&
					    !string.IsNullOrEmpty(niceConnectee))
					{
						niceConnectee = string.Format("{0} - {1}",
						                              niceConnectee,
						                              dvp.Connectee.NicKey);
					}
				}
			}
			UpdateSimpleTextSubitem(item, ColumnHeaders.Connectee,
			                        niceConnectee, true);
			
			string niceMAC = Util.GetMACAddress(dvp, null);
			// An all-zero MAC string is shown as no data instead of the zero address.
			if (niceMAC == INVALID_MAC)
			{
				niceMAC = sNoData;
			}
			UpdateSimpleTextSubitem(item, ColumnHeaders.MAC,
			                        niceMAC, true);

			string nicePg = sNoData;
			// The portgroup name is looked up through the topology with the switch's UUID and the
			// port's portgroup key. It stays no data when the port has no key, the topology or
			// switch is missing, or the name cannot be found.
			if (dvp.PortgroupKey != null && mPortGroupTopology != null && this.mDvs != null)
			{
				VmomiSupport.DVSNode2 node  =
					this.VimContext.Service.Inventory.GetNode(this.mDvs) as VmomiSupport.DVSNode2;
				if (node != null)
				{
					string pgName = mPortGroupTopology.GetPortgroupName(node.Uuid,
					                                                    dvp.PortgroupKey);
					if (!string.IsNullOrEmpty(pgName))
					{
						nicePg = pgName;
					}
				}
			}
			UpdateSimpleTextSubitem(item, ColumnHeaders.Portgroup, nicePg, true);

			if (VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible())
			{
				if (VpxClient.NetworkPassthrough.Util.IsNPTInfoAvailable(dvp))
				{
					string niceNPT = VpxClient.NetworkPassthrough.Util.GetNPTDisplayStatus(dvp);
					LinkObject lnk = (LinkObject)UpdateTextSubitem(item, ColumnHeaders.NPT,
					                                   niceNPT);
					// The link text is empty when the status is no data, so no link appears for
					// it.
					lnk.LinkLabelText = ((niceNPT != sNoData) ? niceNPT : string.Empty);
				}
				else
				{
					LinkObject lnk = (LinkObject)UpdateTextSubitem(item, ColumnHeaders.NPT,
					                                   sNoData);
					lnk.LinkLabelText = string.Empty;
				}
			}
			
			int linkImageIndex = -1;
			if (dvp.State_ != null)
			{
				string niceLinkState = Util.GetPortState(dvp);
				LinkObject state = (LinkObject)UpdateTextSubitem(item, ColumnHeaders.State, niceLinkState, false);
				if (dvp.State_.RuntimeInfo != null)
				{
					// Image 0 is the default for a port with runtime info, 1 for link up and 2 for
					// blocked. Ports without runtime info keep -1, meaning no image.
					linkImageIndex = 0;
					if (niceLinkState == Resource.GetString("DvPort.Blocked"))
					{
						linkImageIndex = 2;
					}
					else if (niceLinkState == Resource.GetString("DvPort.LinkUp"))
					{
						linkImageIndex = 1;
					}

					// The State cell becomes a clickable link only when a status detail exists;
					// OnLinkLabelClicked then opens the state popup.
					if (!string.IsNullOrEmpty(dvp.State_.RuntimeInfo.StatusDetail))
					{
						state.LinkLabelText = niceLinkState;
					}
					else
					{
						state.LinkLabelText = string.Empty;
					}
				}
				state.ImageIndex = linkImageIndex;

				DateTime lastRefreshTime;

				// Until a port has been refreshed by a state refresh, its statistics columns keep
				// their previous values, which is the no-data value on a new row, even when the
				// port has statistics.
				if (dvp.State_.Stats != null && this.mPortRefreshTimeMap.TryGetValue(dvp.Key, out lastRefreshTime))
				{

					// The cell shows the long time string, the tooltip shows the full date and
					// time, and the sort value is the DateTime itself, so sorting follows time and
					// not text.
					TextObject refreshTime = this.UpdateTextSubitem(item, ColumnHeaders.LastStatisticsUpdate, lastRefreshTime.ToLongTimeString());
					refreshTime.CustomToolTipText = lastRefreshTime.ToString();
					(item.SubItems[ColumnHeaders.LastStatisticsUpdate] as ListViewSubItemEx).SortValue = lastRefreshTime;
					
					// Byte counters are formatted as storage sizes with base 1024, while packet
					// counters are shown as plain numbers.
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesInBroadcast,
					                     dvp.State_.Stats.BytesInBroadcast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesOutBroadcast,
					                     dvp.State_.Stats.BytesOutBroadcast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesInMulticast,
					                     dvp.State_.Stats.BytesInMulticast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesOutMulticast,
					                     dvp.State_.Stats.BytesOutMulticast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesInUnicast,
					                     dvp.State_.Stats.BytesInUnicast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.BytesOutUnicast,
					                     dvp.State_.Stats.BytesOutUnicast, true);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsInBroadcast,
					                     dvp.State_.Stats.PacketsInBroadcast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsOutBroadcast,
					                     dvp.State_.Stats.PacketsOutBroadcast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsInMulticast,
					                     dvp.State_.Stats.PacketsInMulticast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsOutMulticast,
					                     dvp.State_.Stats.PacketsOutMulticast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsInUnicast,
					                     dvp.State_.Stats.PacketsInUnicast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsOutUnicast,
					                     dvp.State_.Stats.PacketsOutUnicast, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsInDropped,
					                     dvp.State_.Stats.PacketsInDropped, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsOutDropped,
					                     dvp.State_.Stats.PacketsOutDropped, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsInException,
					                     dvp.State_.Stats.PacketsInException, false);
					UpdateStatsSubitemEx(item, ColumnHeaders.PacketsOutException,
					                     dvp.State_.Stats.PacketsOutException, false);
				}
			}
			else
			{
				UpdateSimpleTextSubitem(item, ColumnHeaders.State, null, true);
			}

			// An Evteto port setting gives the VLAN through its VLAN spec. Other settings fall
			// back to the runtime VLAN ids. When neither applies, the VLAN column is left
			// unchanged.
			if (dvp.Config.Setting is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy)
			{
				Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy setting =
					dvp.Config.Setting as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

				UpdateVmwVlan(item, setting.Vlan);
			}
			else if (dvp.State_ != null && dvp.State_.RuntimeInfo != null)
			{
				string niceVlanTrunk = Util.GetVlanTrunkString(dvp.State_.RuntimeInfo.VlanIds);
				UpdateSimpleTextSubitem(item, ColumnHeaders.VLANId, niceVlanTrunk, true);
			}
			if (updateCache)
			{
				UpdateCachedItem(item);
			}
		}
		#endregion
		
		#region List update
		/// <summary>
		/// Updates a simple text subitem of passed item. Subitem is specified by
		/// its index, and item info is modified only if new value is different
		/// than old value.
		/// </summary>
		/// <param name="item">List item to be updated.</param>
		/// <param name="subitemIndex">Index of the subitem.</param>
		/// <param name="newText">Text to override old text in list item.</param>
		/// <param name="replaceEmptyText">
		///  Replace new text if either is null or contains no
		/// chracters with the no-data text.
		/// </param>
		private void UpdateSimpleTextSubitem(ListViewItem item, int subitemIndex,
		                                     string newText, bool replaceEmptyText)
		{
			if (replaceEmptyText && string.IsNullOrEmpty(newText))
			{
				newText = sNoData;
			}
			base.UpdateSimpleTextSubitem(item, subitemIndex, newText);
		}

		/// <summary>
		/// Updates a <see cref="TextObject"/> of passed item. Subitem is
		/// specified by its index, and item info is modified only if new value
		/// is different than old value.
		/// </summary>
		/// <param name="item">List item to be updated.</param>
		/// <param name="subitemIndex">Index of the subitem.</param>
		/// <param name="newText">Text to override old text in list item.</param>
		/// <param name="replaceEmptyText">
		///  Replace new text if either is null or contains no
		/// chracters with the no-data text.
		/// </param>
		private TextObject UpdateTextSubitem(ListViewItem item, int subitemIndex,
		                                     string newText, bool replaceEmptyText)
		{
			if (replaceEmptyText && string.IsNullOrEmpty(newText))
			{
				newText = sNoData;
			}
			return base.UpdateTextSubitem(item, subitemIndex, newText);
		}

		/// <summary>
		/// Updates host stats subitem indexed by subitem using stats info argument.
		/// Data is only updated if argument is different than list item current
		/// data.
		/// </summary>
		/// <param name="item">Host item to be updated.</param>
		/// <param name="subitemIndex">Index of stats subitem.</param>
		/// <param name="newValue">Stats info.</param>
		private void UpdateStatsSubitemEx(ListViewItem item, int subitemIndex,
		                                  long newValue, bool convertToKB)
		{
			string nice = string.Empty;
			if (newValue == long.MinValue)
			{
				nice = sNoData;
			}
			else
			{
				newValue = System.Math.Max(0, newValue);
				if (convertToKB)
				{
					nice = EvteTo.CustomControls.Format.Storage(newValue, 2, "b", "k", "B", 1024);
				}
				else
				{
					nice = newValue.ToString();
				}
			}
			// This three-argument call goes to the base overload, so no no-data substitution
			// happens here; nice is never empty anyway.
			this.UpdateTextSubitem(item, subitemIndex, nice);
			if (item.SubItems[subitemIndex] is ListViewSubItemEx)
			{
				(item.SubItems[subitemIndex] as ListViewSubItemEx).SortValue = newValue;
			}
		}
		/// <summary>
		/// Updates subitem info for the specified list item using
		/// <code>EvtetoDistributedVirtualSwitch.VlanSpec</code> instance.
		/// 
		/// In the vmw distibuted portswitch case, the vlan info can be:
		/// 1- <code>VlanIdSpec</code>;
		/// 2- <code>PvlanSpec</code> - info on it needs to be retrieved from
		/// vmw portswitch Pvlan map (fetched only when this method is called);
		/// 3- <code>VlanTrunkSpec</code>;
		/// </summary>
		/// <param name="item">List item to be updated.</param>
		/// <param name="vlanSpec">
		/// Vmw vlan spec to trigger updated (only possible value here are
		/// <code>EvtetoDistributedVirtualSwitch.VlanIdSpec</code> and
		/// <code>EvtetoDistributedVirtualSwitch.PvlanSpec</code>).
		/// </param>
		private void UpdateVmwVlan(ListViewItem item,
		                           Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec vlanSpec)
		{
			Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec pvlanSpec =
				vlanSpec as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec;
			Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanEntry = null;
			if (pvlanSpec != null &&
			    !mPvlanMap.TryGetValue(pvlanSpec.PvlanId, out pvlanEntry))
			{
				FetchPvlanConfig();
				mPvlanMap.TryGetValue(pvlanSpec.PvlanId, out pvlanEntry);
			}
			string niceVlan = Util.GetVlanFromVlanSpec(vlanSpec, pvlanEntry);
			UpdateSimpleTextSubitem(item, ColumnHeaders.VLANId, niceVlan, true);
		}
		
		/// <summary>
		/// Synchronous config read, used only on a PVLAN cache miss. Errors are logged and the map
		/// keeps whatever UpdatePvlanMap left in it.
		/// </summary>
		private void FetchPvlanConfig()
		{
			if (mDvs != null)
			{
				try
				{
					Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo vmwConfig =
						mDvs.GetConfig() as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo;
					UpdatePvlanMap(vmwConfig);
				}
				catch (Exception e)
				{
					VimUtils.Log.Trace(e);
				}
			}
		}
		
		private void UpdatePvlanMap(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo vmwConfig)
		{
			// The map is cleared before the null checks, so a null or PVLAN-less config leaves it
			// empty.
			mPvlanMap.Clear();
			if (vmwConfig != null && vmwConfig.PvlanConfig != null)
			{
				foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanItem in vmwConfig.PvlanConfig)
				{
					// Entries are keyed by secondary VLAN id, which is the id UpdateVmwVlan looks
					// up from the port's PVLAN spec.
					mPvlanMap.Add(pvlanItem.SecondaryVlanId, pvlanItem);
				}
			}
		}
		#endregion
		
		#region Context Menu Handling
		/// <summary>
		/// Dispatches the row menu by item id. The Properties entry carries its row in Tag. The
		/// refresh entry has no tag and works on the current selection instead.
		/// </summary>
		private void MenuOnClick(object sender, EventArgs e)
		{
			ToolStripMenuItemEx s = sender as ToolStripMenuItemEx;
			
			Vmomi.Dvs.DistributedVirtualPort dvPort = null;
			ListViewItem item = null;
			
			if (s.Tag != null)
			{
				item = s.Tag as ListViewItem;
				dvPort = this.GetItemTag(item) as Vmomi.Dvs.DistributedVirtualPort;
			}
			
			ToolStripMenuItemEx menu = (ToolStripMenuItemEx)sender;
			switch (menu.Id)
			{
				case ((int)PortMenuId.PMI_EDITPROPERTIES):
					{
						this.EditPortProperties(dvPort);
						break;
					}
				case ((int)PortMenuId.PMI_REFRESHPORTSTATE):
					{
						RefreshSelectedPorts();
						break;
					}
			}
		}
		
		/// <summary>
		/// First fetch updated info for the specified DVPort, then start
		/// <see cref="FormPortProperties"/> modal window that allows user to
		/// modify port properties.
		/// </summary>
		/// <param name="dvPort">
		/// Port to fetch updated info (again) and then show in a modal window.
		/// </param>
		private void EditPortProperties(Vmomi.Dvs.DistributedVirtualPort dvPort)
		{
			if (dvPort == null || string.IsNullOrEmpty(dvPort.Key))
			{
				return;
			}

			Vmomi.Dvs.DistributedVirtualPortArray portArr = null;
			Vmomi.Dvs.PortCriteria criteria;
			VI.StringArray portKeys;

			using (HourglassCursor waitCursor = new VpxClient.Common.Util.HourglassCursor())
			{
				criteria = new Vmomi.Dvs.PortCriteria();
				portKeys = new VI.StringArray(1);
				portKeys.Append(dvPort.Key);
				criteria.PortKey = portKeys;
				try
				{
					portArr = mDvs.FetchPorts(criteria);
				}
				catch (Vmomi.Fault.ManagedObjectNotFound mof)
				{
					VimUtils.Log.Trace(mof);
				}
				catch (Exception e)
				{
					VpxClientCommon.Util.Dialogs.ShowException(e);
				}
				if (portArr != null)
				{
					try
					{
						// don't update list on changes
						DisablePaint();
						
						foreach (Vmomi.Dvs.DistributedVirtualPort port in portArr)
						{
							ListViewItem item;
							mKeytoItemMap.TryGetValue(port.Key, out item);
							if (item == null)
							{
								item = this.AddPortItem(port);
								if (item != null)
								{
									this.UpdateCachedItem(item);
								}
							}
							else
							{
								PopulateDVPortInfoToItem(port, item, true);
							}
							// The fresh port object replaces the argument, so the dialog and the
							// later RefreshPort work with current data.
							if (port.Key == dvPort.Key)
							{
								// set return value for below modal form
								dvPort = port;
							}
						}
						
						//redo original filter
						RedoFilter();
					}
					finally
					{
						//enable updates
						EnablePaint();
					}
				}
			}
			this.ShowPortProperties(dvPort);
		}

		/// <summary>
		/// Opens the properties dialog for the port and its portgroup, where the portgroup may be
		/// null. The dialog is initialized with the switch when known, otherwise with the
		/// portgroup, and shown only if that succeeds. When the dialog's task succeeds, the port's
		/// row is fetched again; a task error is shown.
		/// </summary>
		private void ShowPortProperties(Vmomi.Dvs.DistributedVirtualPort dvPort)
		{
			if (dvPort == null)
			{
				return;
			}

			Vmomi.Dvs.DistributedVirtualPortgroup portgroup = this.GetPortgroup(dvPort);
			// This operation can fail if the connectee vm is powered off or suspended.
			using (FormPortProperties FormPortProps = new FormPortProperties(portgroup, dvPort))
			{
				bool portPropsInitialized;
				if (mDvs != null)
				{
					portPropsInitialized = FormPortProps.Init(mDvs);
				}
				else
				{
					portPropsInitialized = FormPortProps.Init(mDVPg);
				}
				
				if (portPropsInitialized)
				{
					//even if portgroup is null, VpNIC will be shown with MAC editable;
					//for all other types, the port will be show readonly
					FormPortProps.ShowDialog(delegate(VpxClientCommon.TaskMonitor tm)
					{
						if (tm != null && tm.TaskInfo != null)
						{
							Vmomi.TaskInfo taskInfo = tm.TaskInfo;
							if (taskInfo.Error == null)
							{
								this.RefreshPort(dvPort);
							}
							else
							{
								VpxClientCommon.Util.Dialogs.ShowException(taskInfo.Error);
							}
						}
					});
				}
			}
		}
		#endregion
		
		#region Utilities
		/// <summary>
		/// Returns false when the reply carries a fault. A missing object or invalid argument means
		/// the switch is gone, so the fault is logged, the port event callbacks are removed and the
		/// timer is cleared. Any other fault is shown to the user. A null invocation counts as
		/// valid. Most callers then call OnDisableDataRefresh.
		/// </summary>
		private bool ValidateAsyncPortsInvocation(VI.MethodInvocation mi)
		{
			bool returnValue = true;
			if (mi != null && mi.Error != null)
			{
				if (mi.Error is Vmomi.Fault.ManagedObjectNotFound ||
				    mi.Error is Vmomi.Fault.InvalidArgument)
				{
					// log error
					VimUtils.Log.Trace(mi.Error);
					// stop using outdated managed object
					RemoveEventCallbacks();
					ClearTimer();
					// notify DataRefresh disable
					returnValue = false;
				}
				else
				{
					// process other faults
					VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
					returnValue = false;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Redoes column filter, if any.
		/// This not only helps towards performance, but also assures that list
		/// window keeps layout, since insert/remove subitems could reinsert rows
		/// at top of frame.
		/// </summary>
		private void RedoFilter()
		{
			// Runs only when filter text is set and filter columns exist. Rows changed or added
			// since the last filter are then matched against it again.
			if (this.FilterControl != null &&
				!string.IsNullOrEmpty(this.FilterControl.FilterTextBox.Text) &&
				this.FilterControl.FilterColumns != null)
			{
				// Redo filter after update (for multifilter support) and after removing all items.
				DoFilter(this.FilterControl.FilterColumns, this.FilterControl.FilterText);
			}
		}
		
		/// <summary>
		/// Detaches the handler before disposing, so a firing already queued cannot reach
		/// mTimer_Elapsed through this timer. The field is set to null so that OnEndDataRefresh
		/// creates a new timer.
		/// </summary>
		private void ClearTimer()
		{
			if (mTimer != null)
			{
				if (mTimer.Enabled)
				{
					mTimer.Stop();
				}
				mTimer.Elapsed -= this.mTimer_Elapsed;
				mTimer.Dispose();
				mTimer = null;
			}
		}
		
		/// <summary>
		/// Always builds a new one-shot timer, since AutoReset is false. The interval is 20 seconds
		/// while port monitoring is on and 5 minutes otherwise. OnEndDataRefresh re-arms it after
		/// each refresh, so refreshes never overlap.
		/// </summary>
		private void ReCreateTimer()
		{
			this.ClearTimer();
			int rate = (PortMonitoringEnabled) ? PORT_MONITOR_RATE : PAGE_REFRESH_RATE;
			mTimer = new System.Timers.Timer(rate);
			mTimer.AutoReset = false;
			mTimer.Elapsed += this.mTimer_Elapsed;
			// Marshals Elapsed onto the control's thread, because the handler touches the list.
			mTimer.SynchronizingObject = this;
			mTimer.Start();
		}
		
		/// <summary>
		/// Resolves the port's portgroup through the topology using the switch's UUID. It returns
		/// null when the port has no portgroup key, or when the topology, the switch or its
		/// inventory node is missing.
		/// </summary>
		private Vmomi.Dvs.DistributedVirtualPortgroup GetPortgroup(Vmomi.Dvs.DistributedVirtualPort dvPort)
		{
			if (dvPort == null || string.IsNullOrEmpty(dvPort.PortgroupKey) || mPortGroupTopology == null || mDvs == null)
			{
				return null;
			}
			Vmomi.Dvs.DistributedVirtualPortgroup portgroup = null;
			VmomiSupport.DVSNode2 node  =
				this.VimContext.Service.Inventory.GetNode(this.mDvs) as VmomiSupport.DVSNode2;
			if (node != null)
			{
				portgroup = mPortGroupTopology.GetPortgroup(node.Uuid, dvPort.PortgroupKey);
			}
			return portgroup;
		}

		/// <summary>
		/// Removes a port's row from the cache, the visible list and the key map together. An
		/// unknown key does nothing.
		/// </summary>
		private void RemoveItemByKey(string portKey)
		{
			ListViewItem item;
			mKeytoItemMap.TryGetValue(portKey, out item);
			if (item != null)
			{
				base.RemoveCachedItem(item);
				RemoveItem(item, false);
				mKeytoItemMap.Remove(portKey);
			}
		}

		/// <summary>
		/// Shows the wait cursor and stops redraw, and blocks further SetRedraw changes until
		/// EnablePaint. Callers pair the two in try/finally so the list never stays frozen.
		/// </summary>
		private void DisablePaint()
		{
			Cursor.Current = Cursors.WaitCursor;
			base.SetRedraw(0);
			base.EnableSetRedraw = false;
		}

		/// <summary>
		/// Reverses DisablePaint in the opposite order: it allows SetRedraw again, turns redraw on,
		/// and restores the arrow cursor.
		/// </summary>
		private void EnablePaint()
		{
			base.EnableSetRedraw = true;
			base.SetRedraw(1);
			Cursor.Current = Cursors.Arrow;
		}

		private void OnBeginDataRefresh()
		{
			// Marks a refresh as running before listeners hear of it, so DoRefresh and
			// OnVisibleChanged already see the flag.
			this.mRefreshing = true;
			if(this.BeginDataRefresh != null)
			{
				this.BeginDataRefresh(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Ends a refresh and re-arms the timer, creating it if ClearTimer removed it. Every
		/// completed full or statistics refresh goes through here, and this is what keeps the
		/// periodic cycle going.
		/// </summary>
		private void OnEndDataRefresh()
		{
			this.mRefreshing = false;
			if (this.EndDataRefresh != null)
			{
				this.EndDataRefresh(this, EventArgs.Empty);
			}
			if(this.mTimer == null)
			{
				ReCreateTimer();
			}
			else
			{
				this.mTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Stops the cycle: it discards events, marks no refresh running, and forgets every pending
		/// invocation so their replies are ignored. The timer is not re-armed, so only a visibility
		/// change, DoRefresh or new setup starts fetching again.
		/// </summary>
		private void OnDisableDataRefresh()
		{
			mDiscardEvents = true;
			this.mRefreshing = false;
			this.mPendingMethodInvocations.Clear();
			if (this.DisableDataRefresh != null)
			{
				this.DisableDataRefresh(this, System.EventArgs.Empty);
			}
		}
		#endregion

		#region ManagedVimComponent Members
		#region VimComponent Members

		public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void BeforeAdded(ManagedVimComponent parent)
		{
		}

		/// <summary>
		/// Returns this list as the visualization object; setting it has no effect.
		/// </summary>
		public Object Content
		{
			// The list itself is the visual content of this component.
			get
			{
				return this;
			}
			set
			{
			}
		}
		/// <summary>
		/// The dynamic properties specification related to component's child. Layouts typically update the customization in 
		/// several iterations in order to coerce the visual aspect of the components into a desired layout. The 
		/// ExpectedChildCustomizations property needs to return the customizations that a child sets on itself so that the 
		/// customizations can be stored and taken into account if such a layout coercion needs to take place at a later time.
		/// </summary>
		public DynamicPropertySpec ExpectedChildCustomizations
		{
			get
			{
				// A new, empty customization set is returned on every read.
				return new DynamicPropertySetImpl();
			}
		}

		/// <summary>
		/// The component that owns this view.
		/// </summary>
		public VimComponent Owner
		{
			get
			{
				return mOwner;
			}
			set
			{
				mOwner = value;
			}
		}

		public bool RemoveComponent(ManagedVimComponent child)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool AdmitsSubComponents
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public string Id
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public List<VimComponent> SubComponents
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public DynamicPropertySpec VimContextSpec
		{
			get
			{
				return null;
			}
		}
		#endregion
		#endregion

		#region Component Designer
		/// <summary>
		/// Disposes the designer container when disposing, then lets the base list dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region ColumnHeaders
		/// <summary>
		/// Subitem indices in the order AddPortItem creates them. They are computed once when the
		/// class is first used. When the NPT feature is hidden, NPT is -1 and each later column
		/// moves down by one, so the same feature check must hold when rows are built.
		/// </summary>
		private class ColumnHeaders
		{
			public static readonly int Key = 0;
			public static readonly int Name = 1;
			public static readonly int Connectee = 2;
			public static readonly int MAC = 3;
			public static readonly int Portgroup = 4;
			public static readonly int NPT = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 5 : -1;
			public static readonly int State = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 6 : 5;
			public static readonly int VLANId = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 7 : 6;
			public static readonly int LastStatisticsUpdate = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 8 : 7;
			public static readonly int BytesInBroadcast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 9 : 8;
			public static readonly int BytesOutBroadcast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 10 : 9;
			public static readonly int BytesInMulticast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 11 : 10;
			public static readonly int BytesOutMulticast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 12 : 11;
			public static readonly int BytesInUnicast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 13 : 12;
			public static readonly int BytesOutUnicast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 14 : 13;
			public static readonly int PacketsInBroadcast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 15 : 14;
			public static readonly int PacketsOutBroadcast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 16 : 15;
			public static readonly int PacketsInMulticast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 17 : 16;
			public static readonly int PacketsOutMulticast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 18 : 17;
			public static readonly int PacketsInUnicast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 19 : 18;
			public static readonly int PacketsOutUnicast = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 20 : 19;
			public static readonly int PacketsInDropped = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 21 : 20;
			public static readonly int PacketsOutDropped = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 22 : 21;
			public static readonly int PacketsInException = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 23 : 22;
			public static readonly int PacketsOutException = VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() ? 24 : 23;
		}
		#endregion
	}
}
