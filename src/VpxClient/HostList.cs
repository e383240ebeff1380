namespace VpxClient {
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Runtime.CompilerServices;
   using System.Windows.Forms;
   using QuabeVia;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Cluster;
   using static Vmomi.Core.PropertyCollector;
   using Vmomi;
   using VpxClient.Common.Util;
   using VpxClient.DVS;
   using VpxClientCommon;
   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;
   using QuabeVia.Utils;
   using VmomiSupport;
   using MetaTypes = VmomiSupport.MetaTypes;

   /// <summary>
   /// Represents a list of HostSystem managed entities owned by some ManagedEntity, which is probably a folder.
   /// Manages the presentation and behavior of ListViewItem objects that correspond to HostSystem items
   /// in the a VirtualCenter inventory with a given parent.
   /// </summary>
   public class HostList : ListViewData {

      // Column indices
      private const int NAME_COLUMN_INDEX                = 0;
      /// <summary>
      /// Column positions must match the order in which AddSubItems creates subitems, because every
      /// update method addresses subitems by these indices.
      /// </summary>
      private const int DATASTORE_COLUMN_INDEX           = 1;
      private const int DATASTORE_CONNECTION_INDEX       = 2;
      private const int STATE_COLUMN_INDEX               = 3;
      private const int DVSSTATUS_COLUMN_INDEX           = 4;
      private const int STATUS_COLUMN_INDEX              = 5;
      private const int CPU_USAGE_COLUMN_INDEX           = 6;
      private const int MEMORY_USAGE_COLUMN_INDEX        = 7;
      private const int MEMORY_SIZE_COLUMN_INDEX         = 8;
      private const int CPU_COUNT_COLUMN_INDEX           = 9;
      private const int NIC_COUNT_COLUMN_INDEX           = 10;
      private const int UP_TIME_COLUMN_INDEX             = 11;
      private const int EXIT_STAND_BY_COLUMN_INDEX       = 12;
      private const int ALARM_ACTIONS_COLUMN_INDEX       = 13;
      /// <summary>
      /// Column that shows Summary.Runtime.DasHostState as text and an icon, written by
      /// UpdateDasStateSubitem.
      /// </summary>
      private const int DAS_STATE                        = 14;
      
      /// <summary>
      /// 60 × 1000 = 60000, the interval passed to PropertyPoller_PCImpl in CreateQuickStatsFilter.
      /// </summary>
      private const int QUICKSTAT_POLL_INTERVAL          = 60 * 1000;

      /// <summary>
      /// Gets a ListView that will update the performance info columns of this list.
      /// This list defers its access to the PropertyPoller until its "PollingInfo" property is set.
      /// </summary>
      public VpxClient.Common.PropertyPoller<ObjectContentArray> QuickstatPoller {
         // Null until CreateQuickStatsFilter runs with at least one row, and null again after
         // DestroyQuickStatsPoller.
         get {
            return mQuickstatPoll;
         }
      }

      /// <summary>
      /// Created only in SetManagedObject when the object is a distributed switch, so it is null
      /// for every other object; OnDvsHostMemberUpdate fills it and AddSubItems reads it under the
      /// same DVS check, for rows created after the member data arrived.
      /// </summary>
      Dictionary<HostSystem, Vmomi.Dvs.HostMember> mHostToHostmemberMap;
      /// <summary>
      /// Maps a datastore to the hosts listed in its host property. SetManagedObject creates it
      /// only for a storage pod or a datastore whose parent is a storage pod, and
      /// CalculateDatastoreConnectionStatus reads it.
      /// </summary>
      Dictionary<Vmomi.Datastore, QuabeVia.ManagedObjectArray> mDatastoreToHostsMap;
      /// <summary>
      /// The most recent host member array received from the DVS config.host filter.
      /// </summary>
      Vmomi.Dvs.HostMemberArray mHostMemberArray;
      /// <summary>
      /// Server-side list view that holds the hosts mounting the shown datastore; the filter made
      /// in OnListViewCreated watches the hosts in it and reports them to OnHostUpdate.
      /// </summary>
      Vmomi.View.ListView mDatastoreHostListView;
      /// <summary>
      /// Set when a datastore is shown and cleared only when the managed object becomes null, so
      /// the storage pod branches that test it can still read the last datastore shown.
      /// </summary>
      Vmomi.Datastore mDatastore;
      /// <summary>
      /// Decides which property specs are requested, whether OnUpdate takes the datastore path and
      /// whether rows get grayed by mount state.
      /// </summary>
      bool mIsDatastoreOrStoragePod;
      /// <summary>
      /// Host to mount info, filled from the datastore's host property changes and cleared in
      /// SetManagedObject; it drives the Datastore column and the gray, italic styling.
      /// </summary>
      QuabeVia.Utils.Map<HostSystem, Vmomi.Host.MountInfo> mHostMountHashtable;
      /// <summary>
      /// Derived from the control's font in the constructor and assigned to rows that
      /// UpdateItemFontAndColor marks semi-disabled.
      /// </summary>
      System.Drawing.Font mItalicFont;
      VpxClient.Common.PropertyPoller<ObjectContentArray> mQuickstatPoll;
 /// <summary>
 /// Backing delegate for HostContentsUpdated, invoked from OnHostUpdate.
 /// </summary>
 private HostContentsUpdateHandler mHostContentsUpdated;
 /// <summary>
 /// Raised once for each qualifying change in OnHostUpdate, whether or not a row for the host
 /// exists.
 /// </summary>
 public event HostContentsUpdateHandler HostContentsUpdated {
  // MethodImplOptions.Synchronized on an instance member locks on the instance, so adding and
  // removing handlers cannot interleave.
  [MethodImpl(MethodImplOptions.Synchronized)] add {
   mHostContentsUpdated += value;
  }
  [MethodImpl(MethodImplOptions.Synchronized)] remove {
   mHostContentsUpdated -= value;
  }
 }

      /// <summary>
      /// The italic font and the mount map are created here because column and update code reads
      /// them before any object is set.
      /// </summary>
      public HostList() : base() {
         // Limits the base list to HostSystem entries.
         ListedTypes = new System.Type[] {typeof(HostSystem)};
            
         // This is the font for the Datastore-state of the host item, which we gray
         // out and display in italics if the host is not connected to the datastore.
         mItalicFont = new System.Drawing.Font(this.Font, FontStyle.Italic);
         // Must exist before SetManagedObject, which clears it unconditionally.
         mHostMountHashtable = new QuabeVia.Utils.Map<HostSystem, Vmomi.Host.MountInfo>();
      }

      /// <summary>
      /// Custom columns are turned off when the inventory is a single host, and this must be set
      /// before the base handler runs.
      /// </summary>
      public override void OnFirstVimContext() {
         CanHaveCustomColumns = !mVimContext.Service.Inventory.IsSingleHost;
         base.OnFirstVimContext();
      }

      // Saving per user preferences.
      public override void SaveHeaderProp() {
         // Stores the column layout under the "UI" preferences key with the name
         // "HostHeaderColumnsProp"; GetHeaderProp reads the same name back.
         base.SaveHeaderProp(Helper.VpxClientKey.Preferences, "UI", "HostHeaderColumnsProp");
      }
      // Loading per user preferences.
      public override void GetHeaderProp() {
         // Restores the saved layout first, so the visibility settings below override whatever was
         // saved.
         base.GetHeaderProp(Helper.VpxClientKey.Preferences, "UI", "HostHeaderColumnsProp");

         // Host header menu will always show the "Status" column.
         // Only shows the DVS connection status when the container is a DVS.
         if (ManagedObject != null) {
            // The DVS status column is only meaningful under a distributed switch, so anywhere
            // else it is hidden and removed from the header menu.
            if (!(ManagedObject is Vmomi.DistributedVirtualSwitch)) {
               SetCanShowHide(DVSSTATUS_COLUMN_INDEX, false);
               HideColumn(DVSSTATUS_COLUMN_INDEX, true);
            }
            else {
               // Under a DVS the column is shown and the user may hide it again.
               SetCanShowHide(DVSSTATUS_COLUMN_INDEX, true);
               HideColumn(DVSSTATUS_COLUMN_INDEX, false);
            }

            // The Datastore column follows the current object, not the saved layout.
            ShowDatastoreColumn(mIsDatastoreOrStoragePod);
         }
      }

      /// <summary>
      /// This is the handler for the ContextMenu event that gets raised right
      /// before the ListView's ContextMenu is dispayed.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt) {
         // Nothing is shown when GetSelection returns null.
         ArrayList selection = GetSelection();
         if (selection != null) {
            InventoryContextMenus cm = InventoryContextMenus.Instance;
            // The handler is attached to the static event just for this menu and detached after
            // ShowHostMenu returns.
            InventoryContextMenus.BeforeShowingContextMenu += new InventoryContextMenus.BeforeShowingContextMenuDelegate(OnBeforeShowingContextMenu);
            // The menu acts on a context that carries both the list's object and the selected
            // hosts.
            cm.VimContext = ConstructVimContextFrom(selection);
            
            // Check if all selected hosts are disconnected and then show "Reconnect" only.
            if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
               // Starts true so that the DVS rectify option appears only when no checked row is
               // found in a state other than disconnected. Rows missing from m_dictionary are
               // skipped, so an empty selection leaves it true. Example: two hosts, one
               // "connected": the loop stops at that host and the option is hidden.
               bool showDisconnected = true;
               ListViewItem li = null;
               foreach (HostSystem host in selection) {
                  li = m_dictionary[host] as ListViewItem;
                  if (li != null) {
                     // This assumes every row's Tag is a HostItemInfo. A null here would throw; a
                     // status not yet set counts as not disconnected.
                     HostItemInfo hi = li.Tag as HostItemInfo;
                     
                     // The server enum name for disconnected is compared case-insensitively with
                     // the status stored by OnDvsHostMemberUpdate or AddSubItems.
                     if (!String.Equals(hi.DvsConnectionStatus, TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.disconnected), StringComparison.InvariantCultureIgnoreCase)) {                        
                        showDisconnected = false;
                        break;
                     }
                  }
               }

               // Read by ShowHostMenu when it builds the DVS part of the menu.
               cm.ShowDvsRectifyHostOption = showDisconnected;
            }
            // The BeforeShowingContextMenu handler attached above can run during this call.
            cm.ShowHostMenu(pt);
            // A new delegate instance removes the earlier one because delegate equality compares
            // target and method.
            InventoryContextMenus.BeforeShowingContextMenu -= new InventoryContextMenus.BeforeShowingContextMenuDelegate(OnBeforeShowingContextMenu);
         }
      }

      // Create new VIM context based on our managed object and service, and include any selected items
      private VimContext ConstructVimContextFrom(ArrayList selection) {
         // Builds a fresh context each time so the shared menu instance never keeps an old
         // selection.
         VimContextImpl vimContext = new VimContextImpl();

         // Shares the list's service so commands run against the same server connection.
         vimContext.Service = VimContext.Service;
         DynamicPropertySetImpl propSet = new DynamicPropertySetImpl();

         if (ManagedObject != null) {
            // The container is added first, then the selected hosts as one property, when each is
            // present.
            propSet.AddProperty(ManagedObject);
         }

         if (selection != null) {
            propSet.AddProperty(selection);
         }

         // The property set becomes the context's data, from which the menu reads the container
         // and selection.
         vimContext.Data = propSet;
         return vimContext;
      }

      /// <summary>
      /// Order matters: column choice and per-object maps come first, then old filters and the
      /// poller are dropped while ManagedObject still names the old object, then the base switches
      /// the object and GetProp reloads the header layout.
      /// </summary>
      protected override void SetManagedObject(ManagedObject mo) {
         // Setting the same object again would tear down live filters and the poller for nothing,
         // so it is ignored.
         if (mo == ManagedObject) {
            return;
         }

         // Only a null object clears mDatastore; other objects leave it for the storage pod
         // branches.
         if (mo == null) {
            mDatastore = null;
         }

         // The Datastore column is shown only for a datastore here; GetHeaderProp later shows it
         // for a storage pod as well through mIsDatastoreOrStoragePod.
         ShowDatastoreColumn(mo is Vmomi.Datastore);
         // Hidden by default and shown again below only for a datastore inside a storage pod.
         ShowDatastoreConnectionColumn(false);
         if (mo is Vmomi.Datastore) {
            mDatastore = (Vmomi.Datastore)mo;
            
            // Display Datastore Connection column only when the inventory item is within a StoragePod.
            Vmomi.StoragePod sp = mo.Service.Inventory.GetParent(mDatastore) as Vmomi.StoragePod;
            // GetParent returned a storage pod, so connection status per host is computed and
            // needs a fresh map.
            if (sp != null) {
               ShowDatastoreConnectionColumn(true);
               // A fresh map so entries for the previous datastore do not leak into the new view.
               mDatastoreToHostsMap = new Dictionary<Vmomi.Datastore, QuabeVia.ManagedObjectArray>();
            }
         }

         if (mo is Vmomi.StoragePod) {
            // A storage pod gets the same map, filled from its child datastores' host properties.
            mDatastoreToHostsMap = new Dictionary<Vmomi.Datastore, QuabeVia.ManagedObjectArray>();
         }

         // Must be set before GetProp, because PropertySpecs, OnUpdate and the header code branch
         // on it.
         mIsDatastoreOrStoragePod = mo is Vmomi.Datastore || mo is Vmomi.StoragePod;

         // Runs before base.SetManagedObject because DestroyFilters finds the update manager
         // through the old ManagedObject.
         DestroyFilters();
         if (mo is Vmomi.DistributedVirtualSwitch) {
            // Fresh map for this switch, filled asynchronously by OnDvsHostMemberUpdate.
            mHostToHostmemberMap = new Dictionary<HostSystem, Vmomi.Dvs.HostMember>();
            // This filter is separate from the base list filter and is removed by DestroyFilters.
            CreateDvsHostMemberFilter(mo as Vmomi.DistributedVirtualSwitch);
            
            // Delete is enabled only if Helper.CanRemoveHostsFromDVS allows it for this switch.
            EnableDelete = Helper.CanRemoveHostsFromDVS(mo as Vmomi.DistributedVirtualSwitch);
         }

         // The poller's filter was built for the old object, so it is dropped and OnUpdate creates
         // a new one.
         DestroyQuickStatsPoller();

         // Only checked when the new object is a datastore or pod;
         // ProcessUpdatesForDatastoreOrStoragePod creates a new view when this field is null.
         if (mIsDatastoreOrStoragePod && mDatastoreHostListView != null) {
            // this datastore's list view is no longer valid
            mDatastoreHostListView.Destroy(AsyncError.SilentHandler);
            // Cleared so the next host property change calls CreateListView instead of Reset on a
            // destroyed view.
            mDatastoreHostListView = null;
         }

         // empty mapping of host to mount info
         mHostMountHashtable.Clear();
         
         // Must precede GetProp, which reads ManagedObject to decide column visibility.
         base.SetManagedObject(mo);

         // Reloads the saved header layout and reapplies the DVS and datastore column rules for
         // the new object.
         GetProp();
      }

      /// <summary>
      /// Menu shown when the click hits no row: "Add Host" (id 1), "Manage hosts" (id 2, DVS only),
      /// then the default items.
      /// </summary>
      public override void DoDefaultContextMenu(Point pt) {
         ContextMenuStrip menuStrip = new ContextMenuStripEx();
         EventHandler mnuHandler = new EventHandler(MenuOnClick);

         ManagedObject mo = ManagedObject;
         ToolStripMenuItemEx mnuItem;
         string s = string.Empty;

         if (mo is Vmomi.DistributedVirtualSwitch) {
            // A DVS gets its own wording for the add command.
            s = Resource.GetString("vpxClient.HostList.AddHostToDvs");
         }
         else {
            s = Resource.GetString("vpxClient.HostList.AddHost");
         }
    
         // Id 1 is the value MenuOnClick switches on for the add command.
         mnuItem = new ToolStripMenuItemEx(s, null, mnuHandler, 1);

         // Filled only in the DVS branch, and the second item below is added only for a DVS, so it
         // is not null when that item reads it.
         ReadOnlySet<MethodName> disabledMethodList = null;
         if (mo is Vmomi.Folder || mo is Vmomi.Datacenter) {
            // Folders and datacenters need the add standalone host privilege on the object itself.
            mnuItem.Enabled = Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mo, VmomiSupport.PrivilegeIds.Host.Inventory.AddStandaloneHost);
         }
         else if (ManagedObject is Vmomi.ClusterComputeResource) {
            // Clusters need the add-to-cluster privilege instead.
            mnuItem.Enabled = Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mo, VmomiSupport.PrivilegeIds.Host.Inventory.AddHostToCluster);
         }
         else if (mo is Vmomi.Datastore || mo is Vmomi.Network) {
            // A datastore or network cannot hold hosts, so the privilege is checked on its parent
            // in the inventory tree.
            ManagedObject parent = mo.Service.Inventory.GetNode(mo).ParentNode.ManagedObject;
            mnuItem.Enabled = Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)parent, VmomiSupport.PrivilegeIds.Host.Inventory.AddStandaloneHost);
         }
         else if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
            // For a DVS the item depends on Reconfigure not being disabled on the switch and on
            // Helper.ShowAddHostCommandInDVS.
            disabledMethodList = mo.Service.PermissionsManager.MethodsDisabledOnEntity((Vmomi.ManagedEntity)mo);
            mnuItem.Enabled = Helper.CheckDisabledMethods(disabledMethodList,MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
                              && Helper.ShowAddHostCommandInDVS((Vmomi.ManagedEntity) ManagedObject);
         }
         else if (mo is Vmomi.StoragePod && mDatastore != null) {
            // For a storage pod the inventory is reached through mDatastore, and the privilege is
            // checked on the pod's parent; the branch is skipped when no datastore was shown
            // before.
            ManagedObject parent =mDatastore.Service.Inventory.GetNode(mo).ParentNode.ManagedObject;
            mnuItem.Enabled = Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)parent, VmomiSupport.PrivilegeIds.Host.Inventory.AddStandaloneHost);
         }

         // When no branch matched, the item keeps the enabled state it was created with.
         menuStrip.Items.Add(mnuItem);

         // Uses the disabled method list fetched in the DVS branch above.
         if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
            s = Resource.GetString("vpxClient.HostList.ManageDvsHosts");
            // Id 2 maps to ManageHosts in MenuOnClick.
            mnuItem = new ToolStripMenuItemEx(s, null, mnuHandler, 2);
            mnuItem.Enabled = Helper.CheckDisabledMethods(disabledMethodList,MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
                              && Helper.ShowManageHostCommandInDVS((Vmomi.ManagedEntity) ManagedObject);
            menuStrip.Items.Add(mnuItem);
         }

         // Separates the host commands from the base class's items added next.
         menuStrip.Items.Add(new ToolStripSeparator());
         AddDefaultContextMenu(menuStrip);

         // Shown at the click point in this control's coordinates.
         menuStrip.Show(this, pt);
      }

      /// <summary>
      /// Reads the mount info recorded for the host from the datastore's host property; the map is
      /// filled only when a datastore or storage pod is shown.
      /// </summary>
      public Vmomi.Host.MountInfo GetHostInfo(HostSystem host) {
         return mHostMountHashtable[host];
      }

      /// <summary>
      /// Returns null when the host has no row or the row's tag is not a HostItemInfo.
      /// </summary>
      public HostItemInfo GetHostItemInfo(HostSystem host) {
         HostItemInfo hostItem = null;
         ListViewItem item = (ListViewItem)m_dictionary[host];
         if (item != null) {
            hostItem = item.Tag as HostItemInfo;
         }
         return hostItem;
      }

      /// <summary>
      /// A host without a row or without a received summary counts as not connected.
      /// </summary>
      public bool IsHostConnected(HostSystem host) {
         bool isHostConnected = false;
         HostItemInfo hostItemInfo = GetHostItemInfo(host);
         if (hostItemInfo != null && hostItemInfo.Summary != null) {
            isHostConnected = hostItemInfo.Summary.Runtime.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;
         }

         return isHostConnected;
      }

      /// <summary>
      /// Dispatches on the Id given to each item in DoDefaultContextMenu.
      /// </summary>
      public void MenuOnClick(object sender, EventArgs e) {
         ToolStripMenuItemEx item = (ToolStripMenuItemEx)sender;

         switch (item.Id) {
            // The add command depends on the container type; the first matching branch wins.
            case 1: // "Add Host"
               if (ManagedObject is Vmomi.Folder) {
                  UiCommands.Folder.AddHost((Vmomi.Folder)ManagedObject);
               }
               else if (ManagedObject is Vmomi.ClusterComputeResource) {
                  UiCommands.Cluster.AddHost((Vmomi.ClusterComputeResource)ManagedObject, null);
               }
               else if (ManagedObject is Vmomi.Datacenter) {
                  UiCommands.Datacenter.AddHost((Vmomi.Datacenter)ManagedObject);
               }
               else if (ManagedObject is Vmomi.Datastore || ManagedObject is Vmomi.Network) {
                  // A datastore or network adds the host to the datacenter that contains it.
                  Vmomi.Datacenter dc = ManagedObject.Service.Inventory.DatacenterFor[ManagedObject as Vmomi.ManagedEntity];
                  UiCommands.Datacenter.AddHost(dc);
               }
               else if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
                  UiCommands.DistributedVirtualSwitch.AddHost((Vmomi.DistributedVirtualSwitch)ManagedObject);
               }
               else if ((ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) && mDatastore != null) {
                  // Uses the datacenter of the last datastore shown, which is why mDatastore must
                  // be set.
                  Vmomi.Datacenter dc = mDatastore.Service.Inventory.DatacenterFor[(Vmomi.ManagedEntity)mDatastore] as Vmomi.Datacenter;
                  UiCommands.Datacenter.AddHost(dc);
               }
               break;
            case 2: // "Manage hosts" for DVS
               if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
                  // Manage hosts exists only for a distributed switch.
                  UiCommands.DistributedVirtualSwitch.ManageHosts((Vmomi.DistributedVirtualSwitch)ManagedObject);
               }
               break;
         }
      }

      /// <summary>
      /// Property collector roots used by the base filter and by CreateQuickStatsFilter.
      /// </summary>
      protected override Vmomi.Core.PropertyCollector.ObjectSpecArray ObjectSpecs {
         get {
            // Override behavior of base class when dealing with a StoragePod or
            // with a Datastore within a StoragePod.
            if (ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) {
               // A single root spec, so the pod's child datastores are reached through the
               // StoragePod traversal below.
               ObjectSpecArray specs = new ObjectSpecArray();
               ObjectSpec objSpec = ObjectSpec.NewInstance();
               objSpec.Obj = ManagedObject;
               objSpec.SelectSet = TraversalSpecs;
               specs.Append(objSpec);
               return specs;
            }
            else {
               // Every other object uses the base class's roots.
               return base.ObjectSpecs;
            }
         }
      }

      /// <summary>
      /// Builds the path from the current object down to its hosts; a new array is built on each
      /// read.
      /// </summary>
      protected override Vmomi.Core.PropertyCollector.SelectionSpecArray TraversalSpecs {
         get {
            SelectionSpecArray specs = new SelectionSpecArray();
            TraversalSpec traversalSpec = TraversalSpec.NewInstance();
            SelectionSpec selectionSpec = SelectionSpec.NewInstance();
            TraversalSpec dataCenterTrav = TraversalSpec.NewInstance();

            ManagedObject mo = ManagedObject;
            Type moType = mo.GetType();

            // The outer traversal starts at the object's concrete runtime type.
            traversalSpec.Type = moType;

            if (moType == typeof(Vmomi.Datastore)) {
               // A datastore lists hosts through its own host property, so no traversal is needed.
               return specs;
            }

            // Handle ordinary containers
            else if (moType == typeof(Vmomi.StoragePod)) {
               // A storage pod's child entities are its datastores, whose host property
               // PropertySpecs requests.
               traversalSpec.Path = MetaTypes.Vmomi.StoragePod.PropertyPath.ChildEntity;
            }
            else if (moType == typeof(Vmomi.Folder)) {
               // Recursive folder walk: the selection spec named "subfolders" refers back to this
               // traversal by name, so each child folder is walked again.
               traversalSpec.Path = MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
               traversalSpec.Name = "subfolders";
               selectionSpec.Name = traversalSpec.Name;
               traversalSpec.SelectSet.Append(selectionSpec);

               // Traverse through hostFolders
               dataCenterTrav.Type = typeof(Vmomi.Datacenter);
               dataCenterTrav.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.HostFolder;
               dataCenterTrav.SelectSet.Append(selectionSpec);
               traversalSpec.SelectSet.Append(dataCenterTrav);

               // Traverse Hosts
               TraversalSpec tSpec = TraversalSpec.NewInstance();
               // Compute resources found while walking lead to their hosts, the objects this list
               // shows.
               tSpec.Type = typeof(Vmomi.ComputeResource);
               tSpec.Path = MetaTypes.Vmomi.ComputeResource.PropertyPath.Host;
               traversalSpec.SelectSet.Append(tSpec);
            }

            // Handle compute resources and its subtypes
            else if (typeof(Vmomi.ComputeResource).IsAssignableFrom(moType)) {
               // Covers ComputeResource and any subclass such as ClusterComputeResource through
               // IsAssignableFrom.
               traversalSpec.Path = MetaTypes.Vmomi.ComputeResource.PropertyPath.Host;
            }
            // Handle networks and DVPortgroups
            else if (moType == typeof(Vmomi.Network)) {
               // Networks and distributed portgroups each expose their hosts directly.
               traversalSpec.Path = MetaTypes.Vmomi.Network.PropertyPath.Host;
            }
            else if (moType == typeof(Vmomi.Dvs.DistributedVirtualPortgroup)) {
               traversalSpec.Path = MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Host;
            }
            else if (moType == typeof(Vmomi.DistributedVirtualSwitch) || moType.IsSubclassOf(typeof(Vmomi.DistributedVirtualSwitch))) {
               // A distributed switch, or any subclass, reaches hosts through summary.hostMember.
               traversalSpec.Path = MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.HostMember;
            }

            // Handle datacenters
            else if (moType == typeof(Vmomi.Datacenter)) {
               // A datacenter starts at its host folder, then walks nested folders by the name
               // "folder-kids".
               traversalSpec.Path = MetaTypes.Vmomi.Datacenter.PropertyPath.HostFolder;

               // Traverse Folders
               dataCenterTrav.Type = typeof(Vmomi.Folder);
               dataCenterTrav.Path = MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
               dataCenterTrav.Name = "folder-kids";
               selectionSpec.Name = dataCenterTrav.Name;
               dataCenterTrav.SelectSet.Append(selectionSpec);
               traversalSpec.SelectSet.Append(dataCenterTrav);

               // Traverse Hosts
               TraversalSpec tSpec = TraversalSpec.NewInstance();
               // The compute resource to host step hangs under the folder traversal, so it applies
               // at every folder depth.
               tSpec.Type = typeof(Vmomi.ComputeResource);
               tSpec.Path = MetaTypes.Vmomi.ComputeResource.PropertyPath.Host;
               dataCenterTrav.SelectSet.Append(tSpec);
            }

            // Every branch except the datastore branch reaches this and returns a single top-level
            // traversal.
            specs.Append(traversalSpec);

            return specs;
         }
      }

      /// <summary>
      /// Watches the switch's config.host on a filter separate from the base list filter, so member
      /// status can be joined to rows by host.
      /// </summary>
      private void CreateDvsHostMemberFilter(Vmomi.DistributedVirtualSwitch distributedVirtualSwitch) {
         // Create an ObjectSpec with the DistributedVirtualSwitch as the root object.
         FilterSpec filter = FilterSpec.NewInstance();
         ObjectSpec objectSpec = ObjectSpec.NewInstance();
         objectSpec.Obj = distributedVirtualSwitch;

         // Create a PropertySpec for the HostMember.
         filter.ObjectSet.Append(objectSpec);
         PropertySpec propertySpec = PropertySpec.NewInstance();
         propertySpec.Type = typeof(Vmomi.DistributedVirtualSwitch);
         propertySpec.PathSet.Append(MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host);

         // Only the switch object and the one property are watched.
         filter.PropSet.Append(propertySpec);

         // Create the filter with this DistributedVirtualSwitch object.
         distributedVirtualSwitch.Service.UpdatesManager.CreateFilter(null, filter, false, OnDvsHostMemberUpdate);
      }

      /// <summary>
      /// For each change to config.host the whole member array is replaced and each member is
      /// stored in mHostToHostmemberMap under its host, overwriting older entries.
      /// </summary>
      private void OnDvsHostMemberUpdate(FilterUpdateArray fUpdates) {
         // Process the update for the HostMember property.
         foreach (FilterUpdate fUpdate in fUpdates) {
            foreach (ObjectUpdate ou in fUpdate.ObjectSet) {
               foreach (Change change in ou.ChangeSet) {
                  if (change.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host) {
                     // Any value that is not a HostMemberArray, null included, skips the loop
                     // below.
                     mHostMemberArray = change.Val as Vmomi.Dvs.HostMemberArray;

                     if (mHostMemberArray != null) {
                        foreach (Vmomi.Dvs.HostMember hostMemberObject in mHostMemberArray) {
                           mHostToHostmemberMap[hostMemberObject.Config.Host] = hostMemberObject;

                           // Update the DVS status in the ListViewItem.
                           if (m_dictionary.Contains(hostMemberObject.Config.Host)) {
                              ListViewItem lvItem = (ListViewItem)m_dictionary[hostMemberObject.Config.Host];
                              HostItemInfo hostItemInfo = lvItem.Tag as HostItemInfo;
                              if (hostItemInfo != null) {
                                 hostItemInfo.DvsConnectionStatus = hostMemberObject.Status;
                                 hostItemInfo.DvsConnectionStatusReason = hostMemberObject.StatusDetail;
                                 // Redraws only the DVS status cell, not the whole row.
                                 UpdateDvsConnectionStatus(lvItem, hostItemInfo);
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Turns the selected rows into hosts and asks the UI command to remove them from this
      /// switch.
      /// </summary>
      private void RemoveHostsFromDVS() {
         if (this.SelectedItems != null && this.SelectedItems.Count > 0) {
            List<Vmomi.HostSystem> hosts = new List<Vmomi.HostSystem>();

            foreach (ListViewItem lvItem in this.SelectedItems) {
               HostItemInfo hostItemInfo = lvItem.Tag as HostItemInfo;
               if (hostItemInfo != null) {
                  // HostItemInfo.Tag carries the managed object the row stands for, set in
                  // CreateItemInfo.
                  Vmomi.HostSystem hostSystem = hostItemInfo.Tag as Vmomi.HostSystem;
                  if (hostSystem != null) {
                     hosts.Add(hostSystem);
                  }
               }
            }

            // The command is not invoked when no selected row holds a host.
            if (hosts.Count > 0) {
               UiCommands.DistributedVirtualSwitch.RemoveHost(this.ManagedObject as Vmomi.DistributedVirtualSwitch, hosts);
            }
         }
      }

      /// <summary>
      /// The getter also sets RequestsPartialUpdates and can drop the poller, so reading it changes
      /// state.
      /// </summary>
      protected override PropertySpecArray PropertySpecs {
         get {
            PropertySpecArray specs;

            // Partial updates will be handled by OnHostUpdate() for a datastore's list view
            // now that each item has its own key (i.e., the host that's mounting this datastore)
            if (mIsDatastoreOrStoragePod) {
               // Only the datastore's host property is requested; host summaries come through the
               // list view filter built in OnListViewCreated.
               specs = PropertyCollectorOps.ToPropSpecs(
                  new PropertyPath[] {
                     MetaTypes.Vmomi.Datastore.PropertyPath.Host,
                  });
               // OnListViewCreated passes this flag when it creates the host filter.
               RequestsPartialUpdates = true;
            }
            else {
               // Note that there are no disabled methods currently for HostSystem
               specs = PropertyCollectorOps.ToPropSpecs(
                  new PropertyPath[] {
                     MetaTypes.Vmomi.HostSystem.PropertyPath.Summary,
                     MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled
                  });
               RequestsPartialUpdates = false;
            }

            // After the first population a new spec means a new filter, so the poller is dropped;
            // OnUpdate creates a new one while the field is null.
            if (PopulatingListComplete) {
               DestroyQuickStatsPoller();
            }

            return specs;
         }
      }

      /// <summary>
      /// Two loading paths: managed entities other than datastores, switches and pods use the
      /// ViewManager-backed live object set provider when ViewManager is present; everything else
      /// goes through the base property collector path.
      /// </summary>
      public override void AddItems() {
         try {
            ManagedObject mo = ManagedObject;
            Service service = mo.Service;

            if (service.ServiceInstanceContent.ViewManager != null
               && mo is Vmomi.ManagedEntity
               && !(mo is Vmomi.Datastore)
               && !(mo is Vmomi.DistributedVirtualSwitch)
               && !(mo is Vmomi.StoragePod)) {
                  // Reset the list view.            
                  ResetListView();
                  // The poller is dropped because the provider path replaces the rows it watched.
                  DestroyQuickStatsPoller();
                  // Counters and flags are reset before CreateLiveObjectSetProvider starts
                  // delivering rows.
                  InitializedItemsTotal = 0;
                  RequestsPartialUpdates = true;
                  EnableShowInView = true;
                  EnableShowInViewColor = true;
                  PopulatingListComplete = false;
                  CreateLiveObjectSetProvider();
            }
            else {
               // Datastores and pods list hosts from a data object array, the HostMount entries,
               // rather than from child entities.
               ListsDataObjectArray = mIsDatastoreOrStoragePod;
               // Loading is raised only when Helper.HasChildrenOfType reports host children or a
               // host array is expected, so it is not set when no rows are expected.
               if (Helper.HasChildrenOfType(mo, typeof(Vmomi.HostSystem)) || ListsDataObjectArray) {
                  Loading = true;
               }

               base.AddItems();
            }
         }
         catch (Exception e) {
            // Loading is cleared on failure so the list does not stay in a loading state behind
            // the error dialog.
            if (Loading) {
               Loading = false;
            }
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// When Filtered is true the rows go but the poller stays; otherwise the poller is destroyed
      /// with them.
      /// </summary>
      public override void RemoveItems(bool updateCache) {
         if (!Filtered) {
            DestroyQuickStatsPoller();
         }

         base.RemoveItems(updateCache);
      }

      /// <summary>
      /// Returns the localized Connected text only when a datastore is shown and the map lists the
      /// host for the given datastore, and NotConnected otherwise. Example: map {ds1: [h1, h2]},
      /// (ds1, h2) gives Connected and (ds1, h3) gives NotConnected.
      /// </summary>
      private string CalculateDatastoreConnectionStatus(Vmomi.Datastore datastore, Vmomi.HostSystem host) {
         string status = Resource.GetString("vpxClient.HostList.DatastoreConnection.NotConnected");
         
         if (mDatastore != null) {
            QuabeVia.ManagedObjectArray hostsMounting;
            // TryGetValue leaves hostsMounting null for a datastore without an entry, which falls
            // to NotConnected.
            mDatastoreToHostsMap.TryGetValue(datastore, out hostsMounting);
            if (hostsMounting != null && hostsMounting.Contains(host)) {
               status = Resource.GetString("vpxClient.HostList.DatastoreConnection.Connected");
            }
         }

         return status;
      }

      /// <summary>
      /// The meter level is the percentage of total host capacity in use.
      /// </summary>
      private void UpdateCpuUsageSubitem(ListViewItem item, int subitemIndex, int cpuUsage, int numCpuCores, int cpuMhz) {
         MeterObject meter = GetObject(item.SubItems[subitemIndex]) as MeterObject;
         int level = 0;

         // A zero in any input leaves the level at 0, which also keeps the divisor from being
         // zero.
         if (cpuUsage != 0 && numCpuCores != 0 && cpuMhz != 0) {
            // CpuMhz is hertz divided by 1000000 or 1048576 so this is percent of usage
            // the host has.
            level = cpuUsage * 100 / (numCpuCores * cpuMhz);
         }

         // The meter is repainted only when the level changes, so repeated polls with the same
         // value cause no redraw.
         if (meter.Level != level) {
            meter.Level = level;
            meter.Invalidate(false);
         }
      }

      /// <summary>
      /// The meter level is the share of physical memory in use, with usage compared against size
      /// turned into megabytes.
      /// </summary>
      private void UpdateMemoryUsageSubitem(ListViewItem item, int subitemIndex, int memoryUsage, long memorySize) {
         MeterObject meter = GetObject(item.SubItems[subitemIndex]) as MeterObject;
         int level = 0;

         // Either input at zero leaves the level at 0.
         if (memoryUsage != 0 && memorySize != 0) {
            // Calculate level by percent. Memory size is number of bytes, so convert to
            // percent used.
            level = Convert.ToInt32((memoryUsage * 100) / (memorySize / 1048576));
         }
         
         // Repaints only on a change of level, as in the CPU meter.
         if (meter.Level != level) {
            meter.Level = level;
            meter.Invalidate(false);
         }
      }

      /// <summary>
      /// Also controls whether the user can toggle the column from the header menu.
      /// </summary>
      private void ShowDatastoreColumn(bool visible) {
         SetCanShowHide(DATASTORE_COLUMN_INDEX, visible);
         HideColumn(DATASTORE_COLUMN_INDEX, !visible);   
      }

      /// <summary>
      /// Shown only for a datastore whose parent is a storage pod.
      /// </summary>
      private void ShowDatastoreConnectionColumn(bool show) {
         SetCanShowHide(DATASTORE_CONNECTION_INDEX, show);
         HideColumn(DATASTORE_CONNECTION_INDEX, !show);
      }
      /// <summary>
      /// Asynchronous query; OnLastTimExitStandbyEvents writes the result into the row later.
      /// </summary>
      private void UpdateLastExitStandbySubitem(ListViewItem item, HostSystem host) {
         HostSystem[] hostsArr = new HostSystem[] { host };
         Common.Util.Events.GetLastTimeExitStandbyEvents(new HostSystemArray(hostsArr), OnLastTimExitStandbyEvents);
      }

      /// <summary>
      /// Same as above for several hosts at once, used when OnUpdate sees hosts enter the filter.
      /// </summary>
      private void UpdateLastExitStandbyColumn(HostSystemArray hosts) {
         Common.Util.Events.GetLastTimeExitStandbyEvents(hosts, OnLastTimExitStandbyEvents);
      }

      /// <summary>
      /// Keeps the most recent event per host and writes its text; hosts whose row is gone by the
      /// time events arrive are skipped.
      /// </summary>
      private void OnLastTimExitStandbyEvents(Vmomi.Event.EventArray eventArray) {
         Dictionary<HostSystem, Vmomi.Event.Event> hostLastEvents = Common.Util.Events.GetMostRecentEventPerHost(eventArray);
         foreach (HostSystem host in hostLastEvents.Keys) {
            Vmomi.Event.Event ev = hostLastEvents[host];
            ListViewItem item = m_dictionary[host] as ListViewItem;
            if (item != null) {
               string lastExitStandbyStr = GetLastExitStandbyStringFor(ev);
               UpdateSimpleTextSubitem(item, EXIT_STAND_BY_COLUMN_INDEX, lastExitStandbyStr);
            }
         }
      }

      /// <summary>
      /// Success and failure events show their creation time in a localized format; null and any
      /// other event type show the "never" text.
      /// </summary>
      private string GetLastExitStandbyStringFor(Vmomi.Event.Event ev) {
         if (ev != null) {
            if (ev is Vmomi.Event.ExitedStandbyModeEvent || ev is Vmomi.Event.DrsExitedStandbyModeEvent) {
               return String.Format(Resource.GetString("Cluster.DPM.StandbySucceeded"), ev.CreatedTime.ToString());
            }
            else if (ev is Vmomi.Event.ExitStandbyModeFailedEvent ||  ev is Vmomi.Event.DrsExitStandbyModeFailedEvent) {
               return String.Format(Resource.GetString("Cluster.DPM.StandbyFailed"), ev.CreatedTime.ToString());
            }
         }
         return Resource.GetString("Cluster.DPM.StandbyNever");                
      }

      /// <summary>
      /// The link exists only when UpdateDvsConnectionStatus found a non-empty status reason and
      /// set LinkData to the row's HostItemInfo.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject) {
         HostItemInfo hi = linkObject.LinkData as HostItemInfo;

         if (hi != null) {
            // Converts the link's bottom-left corner to screen coordinates so the popup opens just
            // under the link.
            Point point = PointToScreen(new Point(linkObject.Bounds.Location.X, linkObject.Bounds.Location.Y + linkObject.Bounds.Height));
            FormPopupHostDVSStatus form = new FormPopupHostDVSStatus(point, hi);
            // Modal, so the list waits until the popup closes.
            form.ShowDialog();
         }
      }

      /// <summary>
      /// Under a distributed switch, Delete removes the selected hosts from the switch when the
      /// helper allows it.
      /// </summary>
      protected override void OnKeyDown(KeyEventArgs e) {
         if (e.KeyData == Keys.Delete && ManagedObject is Vmomi.DistributedVirtualSwitch) {
            if (Helper.CanRemoveHostsFromDVS(this.ManagedObject as Vmomi.DistributedVirtualSwitch)) {
               RemoveHostsFromDVS();
            }
            // Marked handled even when removal is not allowed; the base handler is still called
            // below.
            e.Handled = true;
         }

         base.OnKeyDown(e);
      }

      /// <summary>
      /// Applies one property collector change to the row's cached summary and redraws from it;
      /// rows without a HostItemInfo tag or with a null Tag only reach the base call.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, Vmomi.Core.PropertyCollector.Change change) {
         if (item == null) {
            return;
         }

         HostItemInfo infoObject = item.Tag as HostItemInfo;
         if (infoObject != null && infoObject.Tag != null) {
            bool needFullUpdate = false;
            // A full summary replaces the cached one.
            if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary) {
               infoObject.Summary = change.Val as Vmomi.Host.Summary;
               needFullUpdate = true;
            }
            else if (change.Name.Top == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary
                  && change.Name.Super != MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.CustomValue
                  && infoObject.Summary != null) {
               // A nested summary change, other than summary.customValue, is applied to the cached
               // summary through the path below summary, so the row always redraws from a complete
               // object.
               PropertyPath propPath = change.Name.NestedProperty;
               PropertyCollectorOps.ApplyChangeToDataObject(propPath, change.Val, infoObject.Summary);
               needFullUpdate = true;
            } 
            else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled) {
               // Alarm actions touch only their own column and need no full redraw.
               UpdateTextSubitem(item, ALARM_ACTIONS_COLUMN_INDEX, VpxClientCommon.Util.Helper.GetAlarmActionsColumnText((bool)change.Val));
            }

            // A partial change that arrives before any summary is dropped, because the check above
            // needs a cached summary.
            if (infoObject.Summary != null) {
               if (needFullUpdate) {
                  UpdateItemInfoUsingData(item, infoObject.Summary);
                  // Connection status depends on the mount map, so it is recomputed on each full
                  // redraw under a storage pod.
                  if (ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) {
                     infoObject.DatastoreConnection = CalculateDatastoreConnectionStatus(mDatastore, infoObject.Summary.Host);
                     UpdateDatastoreConnectionStatus(item);
                  }
               }
            }
         }

         // The base class handles the remaining bookkeeping for the change.
         base.UpdateItem(item, change);
      }

      /// <summary>
      /// Writes the translated DVS state and icon; a null status leaves the cell untouched.
      /// </summary>
      private void UpdateDvsConnectionStatus(ListViewItem item, HostItemInfo hi) {
         if (hi.DvsConnectionStatus == null) return;

         string status = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof(Vmomi.Dvs.HostMember.HostComponentState), hi.DvsConnectionStatus);
         // The icon is chosen from the translated text, so GetDvsConnectionStatusImageIndex must
         // expect translated values.
         int imageIndex = (int)DVS.Util.GetDvsConnectionStatusImageIndex(status);
         TextObject obj = UpdateTextSubitem(item, DVSSTATUS_COLUMN_INDEX, status);
         obj.ImageIndex = imageIndex;
         // The cell becomes a clickable link only when the server gave a reason, which
         // OnLinkLabelClicked then shows.
         if (!String.IsNullOrEmpty(hi.DvsConnectionStatusReason)) {
            obj.LinkLabelText = status;
            obj.LinkData = hi;
         }
      }

      /// <summary>
      /// The status is the localized string from CalculateDatastoreConnectionStatus, so it is
      /// compared with the same resource; anything else gets the not-connected icon.
      /// </summary>
      private int GetDatastoreConnectionImageIndex(string status)
      {
          int imageIndex;
          if (status.Equals(Resource.GetString("vpxClient.HostList.DatastoreConnection.Connected")))
          {
              imageIndex = (int)DatastoreImageIndex.HostDatastoreConnected;
          }
          else
          {
              imageIndex = (int)DatastoreImageIndex.HostDatastoreNotConnected;
          }
          return imageIndex;
      }

      /// <summary>
      /// Redraws the connection cell from the cached status and then restyles the row, since
      /// NotConnected rows are grayed.
      /// </summary>
      private void UpdateDatastoreConnectionStatus(ListViewItem item) {
         HostItemInfo hostItemInfo = item.Tag as HostItemInfo;
         // Rows whose status has not been computed are left alone.
         if (hostItemInfo == null || hostItemInfo.DatastoreConnection == null) {
            return;
         }

         string status = hostItemInfo.DatastoreConnection;
         int imageIndex = GetDatastoreConnectionImageIndex(status);
         TextObject obj = UpdateTextSubitem(item, DATASTORE_CONNECTION_INDEX, status);
         obj.ImageIndex = imageIndex;

         UpdateItemFontAndColor(item);
      }

      /// <summary>
      /// Recomputes connection status for every host in the mount map that still has a row.
      /// </summary>
      private void UpdateAllDatastoreConnections(Vmomi.Datastore datastore) {
         // Loop thru the entire map in order to update only the list view rows that needs updating
         ListViewItem li;
         HostItemInfo hostItemInfo;
         foreach(Vmomi.HostSystem host in mHostMountHashtable.Keys) {
            if (m_dictionary.Contains(host)) {
               li = (ListViewItem)m_dictionary[host];
               hostItemInfo = li.Tag as HostItemInfo;
               if (hostItemInfo != null) {
                  hostItemInfo.DatastoreConnection = CalculateDatastoreConnectionStatus(datastore, host);
                  UpdateDatastoreConnectionStatus(li);
               }
            }
         }
      }

      /// <summary>
      /// Redraws all built-in columns from one summary; the later subitem writes overwrite state
      /// text written earlier.
      /// </summary>
      private void UpdateItemInfoUsingData(ListViewItem item, Vmomi.Host.Summary summary) {
         if (item == null || summary == null) {
            return;
         }

         // Update the item, which gets its "Text" from the HostSystem name.
         // Is the currently selected object the Name of a HostSystem?
         TextObject tObj = UpdateTextSubitem(item, NAME_COLUMN_INDEX, summary.Config.Name);
         // Get the image index and reset it
         int imageIndex = GetImageIndex(summary);
         // The icon is set only when it differs, avoiding extra invalidation.
         if (tObj.ImageIndex != imageIndex) {
            tObj.ImageIndex = imageIndex;
         }

         // The Datastore column is filled only for hosts that have mount info.
         if (mIsDatastoreOrStoragePod && mHostMountHashtable.ContainsKey(summary.Host)) {
            Vmomi.Host.MountInfo mountInfo = mHostMountHashtable[summary.Host];
            // A null Mounted value is treated as mounted.
            UpdateDatastoreSubitem(item, mountInfo.Mounted ?? true);
         }

         // Gray out (and italicize) any host item that is not connected to that datastore.
         UpdateItemFontAndColor(item);
         // Runtime state, uptime, status, then CPU and memory, which also caches hardware figures
         // for the poller.
         UpdateRuntimeInfo(item, summary);
         UpdateUptimeSubitem(item, summary.QuickStats_.Uptime);
         UpdateStatusSubitem(item, STATUS_COLUMN_INDEX, summary.OverallStatus);
         UpdateCpuAndMemoryInfo(item, summary);
      }

      /// <summary>
      /// Localized mounted or unmounted text for the Datastore column.
      /// </summary>
      private void UpdateDatastoreSubitem(ListViewItem item, bool isDatastoreMounted) {
         UpdateTextSubitem(item, DATASTORE_COLUMN_INDEX, 
            isDatastoreMounted ? 
               Resource.GetString("HostList.DatastoreState.Mounted") :
               Resource.GetString("HostList.DatastoreState.Unmounted"));
      }

      /// <summary>
      /// The State column is written in up to three steps and the last write wins. Example:
      /// connected, in maintenance and in standby ends with the standby text.
      /// </summary>
      private void UpdateRuntimeInfo(ListViewItem item, Vmomi.Host.Summary summary) {
         Vmomi.HostSystem.ConnectionState connState = summary.Runtime.ConnectionState;

         string connectionState = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof (Vmomi.HostSystem.ConnectionState), connState.ToString());
         UpdateTextSubitem(item, STATE_COLUMN_INDEX, connectionState);

         // Maintenance is shown only for a connected host.
         if (connState == Vmomi.HostSystem.ConnectionState.connected && summary.Runtime.InMaintenanceMode) {
            string maintenanceMode = Resource.GetString("HostList.HostState.MaintenanceMode");
            UpdateTextSubitem(item, STATE_COLUMN_INDEX, maintenanceMode);
         }

         // Standby overrides any state except disconnected.
         if ((connState != Vmomi.HostSystem.ConnectionState.disconnected) && (summary.Runtime.PowerState == Vmomi.HostSystem.PowerState.standBy)) {
            UpdateTextSubitem(item, STATE_COLUMN_INDEX, Resource.GetString("vpxClient.HostSummary.Standby"));
         }

         UpdateDasStateSubitem(item, summary.Runtime.DasHostState);
      }

      /// <summary>
      /// A null uptime clears the column rather than leaving an old value.
      /// </summary>
      private void UpdateUptimeSubitem(ListViewItem item, int? uptimeSeconds) {
         string uptimeString = string.Empty;        
         if (uptimeSeconds != null)
         {
             uptimeString = Format.Time((int)uptimeSeconds);
         }

         UpdateSimpleTextSubitem(item, UP_TIME_COLUMN_INDEX, uptimeString);
      }

      private void UpdateCpuAndMemoryInfo(ListViewItem item, Vmomi.Host.Summary summary) {
         // Hardware values are kept on the row so OnQuickstatPoll can compute meters from usage
         // alone.
         HostItemInfo hostItemInfo = (HostItemInfo)item.Tag;
         int? overallCpu = summary.QuickStats_.OverallCpuUsage;
         // Without hardware data the CPU meter is not touched and keeps its previous level.
         if (overallCpu != null && summary.Hardware != null) {
            short numCpuCores = summary.Hardware.NumCpuCores;
            int cpuMhz = summary.Hardware.CpuMhz;
            hostItemInfo.NumCpuCores = numCpuCores;
            hostItemInfo.CpuMhz = cpuMhz;
            UpdateCpuUsageSubitem(item, CPU_USAGE_COLUMN_INDEX, (int)summary.QuickStats_.OverallCpuUsage, numCpuCores, cpuMhz);
         }

         int? overallMem = summary.QuickStats_.OverallMemoryUsage;
         // Same rule for memory: usage and hardware data must both be present.
         if (overallMem != null && summary.Hardware != null) {
            long memorySize = summary.Hardware.MemorySize;
            hostItemInfo.MemorySize = memorySize;
            UpdateMemoryUsageSubitem(item, MEMORY_USAGE_COLUMN_INDEX, (int)(summary.QuickStats_.OverallMemoryUsage)
                                                                      , memorySize);
         }

         if (summary.Hardware != null) {
            // Size, CPU package count and NIC count come from the hardware summary.
            UpdateSimpleTextSubitem(item, MEMORY_SIZE_COLUMN_INDEX, Helper.ByteToMByte(summary.Hardware.MemorySize, true));
            UpdateSimpleTextSubitem(item, CPU_COUNT_COLUMN_INDEX, Convert.ToString(summary.Hardware.NumCpuPkgs));
            UpdateSimpleTextSubitem(item, NIC_COUNT_COLUMN_INDEX, Convert.ToString(summary.Hardware.NumNics));
         }
      }

      /// <summary>
      /// Text and icon come from the same state so they always agree.
      /// </summary>
      private void UpdateDasStateSubitem(ListViewItem item, Vmomi.Cluster.DasFdmHostState hostState) {
         TextObject tObj = UpdateTextSubitem(item, DAS_STATE, GetDasText(hostState));
         tObj.ImageIndex = GetDasImageIndex(hostState);
      }

      /// <summary>
      /// Maps the state string to its localized text; null and any state not listed give "N/A".
      /// </summary>
      private string GetDasText(Vmomi.Cluster.DasFdmHostState fdmHostState) {
         if (fdmHostState == null) {
            return Resource.GetString("vpxClient.HostList.NA");
         }

         string stateStr = Resource.GetString("vpxClient.HostList.NA");
         if (fdmHostState.State == DasFdmAvailabilityStateLookup.MASTER_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.master);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.CONNECTED_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.connectedToMaster);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.PARTITIONED_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.networkPartitionedFromMaster);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.ISOLATED_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.networkIsolated);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.AGENT_UNREACHABE_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.fdmUnreachable);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.HOST_UNREACHABLE_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.hostDown);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.UNINIT_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.uninitialized);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.ELECTION_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.election);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.INIT_ERROR_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.initializationError);
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.UNINIT_ERROR_STATE) {
            stateStr = DasFdmAvailabilityStateLookup.States.Val(Vmomi.Cluster.DasFdmAvailabilityState.uninitializationError);
         }
         return stateStr;
      }

      /// <summary>
      /// Master and connected-to-master are green; uninitialized and election are warnings; the
      /// partitioned, isolated, unreachable and error states are alerts; null and anything else get
      /// the N/A icon.
      /// </summary>
      private int GetDasImageIndex(Vmomi.Cluster.DasFdmHostState fdmHostState) {
         if (fdmHostState == null) {
            return (int)DasImageIndex.NA;
         }

         int imageIndex = (int)DasImageIndex.NA;
         if (fdmHostState.State == DasFdmAvailabilityStateLookup.MASTER_STATE 
            || fdmHostState.State == DasFdmAvailabilityStateLookup.CONNECTED_STATE) {
            imageIndex = (int)DasImageIndex.Green;
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.UNINIT_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.ELECTION_STATE) {
            imageIndex = (int)DasImageIndex.Warning;
         }
         else if (fdmHostState.State == DasFdmAvailabilityStateLookup.PARTITIONED_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.ISOLATED_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.AGENT_UNREACHABE_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.HOST_UNREACHABLE_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.INIT_ERROR_STATE
            || fdmHostState.State == DasFdmAvailabilityStateLookup.UNINIT_ERROR_STATE) {
            imageIndex = (int)DasImageIndex.Alert;
         }
         return imageIndex;
      }

      /// <summary>
      /// Connected and not-responding hosts share the host icon, which maintenance (only when
      /// connected) and standby then replace; any other state is drawn as disconnected. Example:
      /// not responding and in standby gives HostStandby.
      /// </summary>
      private int GetImageIndex(Vmomi.Host.Summary summary) {
         HostImageIndex imageIndex;
         if (summary.Runtime.ConnectionState == Vmomi.HostSystem.ConnectionState.connected
            || summary.Runtime.ConnectionState == Vmomi.HostSystem.ConnectionState.notResponding) {
            imageIndex = HostImageIndex.Host;

            if (summary.Runtime.ConnectionState == Vmomi.HostSystem.ConnectionState.connected && summary.Runtime.InMaintenanceMode) {
               imageIndex = HostImageIndex.HostMaintanenceMode;
            }
            if (summary.Runtime.PowerState == Vmomi.HostSystem.PowerState.standBy) {
               imageIndex = HostImageIndex.HostStandby;
            }
         }
         else {
            imageIndex = HostImageIndex.HostDisconnected;
         }

         return (int)imageIndex;
      }

      /// <summary>
      /// Handles changes to each datastore's host property: a whole-array change rebuilds the mount
      /// map, the datastore-to-hosts map and the server-side host view, while single-element add,
      /// remove and assign changes update the map and are sent to the view in one Modify call at
      /// the end.
      /// </summary>
      private void ProcessUpdatesForDatastoreOrStoragePod(FilterUpdateArray fUpdates) {
         // Live updates
         QuabeVia.ManagedObjectArray addedHosts = new QuabeVia.ManagedObjectArray();
         QuabeVia.ManagedObjectArray removedHosts = new QuabeVia.ManagedObjectArray();
         foreach (FilterUpdate fu in fUpdates) {
            ObjectUpdateArray objectSet = fu.ObjectSet;
            foreach (ObjectUpdate ou in objectSet) {
               // we should get a datastore as the updated ManagedObject
               Vmomi.Datastore datastore = ou.Obj as Vmomi.Datastore;
               // Updates for objects that are not datastores are ignored.
               if (datastore == null) {
                  continue;
               }

               // Created at most once per datastore update and shared by the whole-array changes
               // in it.
               MethodInvocationReturnHandler removalHandler = null;

               foreach (Change change in ou.ChangeSet) {
                  // Add more functionality here in order to handle other types of property changes
                  if (change.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Host) {
                     // Collects every host in the new array so the list view and datastore map get
                     // the full set.
                     QuabeVia.ManagedObjectArray hosts = new QuabeVia.ManagedObjectArray();
                     
                     foreach(Vmomi.Datastore.HostMount hostMount in (Vmomi.Datastore.HostMountArray)change.Val) {
                        Vmomi.HostSystem host = hostMount.Key;

                        // update our mapping of host to mountinfo
                        mHostMountHashtable[host] = hostMount.MountInfo;

                        hosts.Append(host);
                        // Connection status is computed only under a storage pod, where the column
                        // is shown.
                        if (ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) {
                           if (m_dictionary.Contains(host)) {
                              ListViewItem li = (ListViewItem)m_dictionary[host];
                              HostItemInfo hostItemInfo = li.Tag as HostItemInfo;
                              if (hostItemInfo != null) {
                                 hostItemInfo.DatastoreConnection = CalculateDatastoreConnectionStatus(mDatastore, host);
                                 UpdateDatastoreConnectionStatus(li);
                              }
                           }
                        }
                     }

                     // update the mapping of hosts to our datastore
                     if (ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) {
                        // This map is created only in SetManagedObject for a storage pod or a
                        // datastore that sits in one, so it is written only under the same
                        // storage-pod condition.
                        mDatastoreToHostsMap[datastore] = hosts;
                     }

                     // recreate our view
                     if (mDatastoreHostListView != null) {
                        // The live view is kept and refilled instead of being recreated.
                        Vmomi.View.ListView datastoreHostListView = mDatastoreHostListView;
                        if (removalHandler == null) {
                           // Runs when the first Reset returns and refills the view with the new
                           // hosts, so the refill never overlaps the clear.
                           removalHandler = delegate(QuabeVia.MethodInvocation mi) {
                              mDatastoreHostListView.Reset(hosts, AsyncError.SilentHandler);
                           };
                        }
                        // Clears the view first; the handler above then loads the hosts.
                        datastoreHostListView.Reset(null, removalHandler);
                     }
                     else {
                        // The first time hosts are known the view is created; OnListViewCreated
                        // then attaches the host filter.
                        ManagedObject.Service.ServiceInstanceContent.ViewManager.CreateListView(hosts, OnListViewCreated);
                     }
                  }
                  // add a host
                  else if (change.Op_ == Change.Op.add) {
                     // An add change carries one HostMount element.
                     Vmomi.Datastore.HostMount hostMount = ((Vmomi.Datastore.HostMount)change.Val);

                     // update mount hash table
                     mHostMountHashtable[hostMount.Key] = hostMount.MountInfo;

                     // Added hosts are batched and sent to the view after the loop.
                     addedHosts.Append(hostMount.Key);
                  }
                  // remove a host
                  else if (change.Op_ == Change.Op.remove) {
                     // For a remove change the array key in the change name names the host, which
                     // is looked up in the service's managed object cache.
                     string hostFromFilter = change.Name.ArrayKey;
                     Vmomi.HostSystem removedHost = (Vmomi.HostSystem)mVimContext.Service.ManagedObjects[typeof(Vmomi.HostSystem), hostFromFilter];

                     // remove from our mount hash table
                     mHostMountHashtable.Remove(removedHost);

                     removedHosts.Append(removedHost);  
                     // The row is removed at once and the view is updated in the batch below.
                     RemoveItem(removedHost);
                  }
                  // update a host
                  else if (change.Op_ == Change.Op.assign) {
                     // An assign changes a field inside a host mount element, so the host key sits
                     // on the parent path.
                     string hostFromFilter = change.Name.Super.ArrayKey;
                     // The new value is the host's mount info, which replaces the map entry.
                     Vmomi.HostSystem updatedHost = (Vmomi.HostSystem)mVimContext.Service.ManagedObjects[typeof(Vmomi.HostSystem), hostFromFilter];

                     // update mount hash table
                     mHostMountHashtable[updatedHost] = (Vmomi.Host.MountInfo)change.Val;

                     ListViewItem updatedItem = (ListViewItem)m_dictionary[updatedHost];
                     if (updatedItem != null) {
                        HostItemInfo updatedItemInfo = updatedItem.Tag as HostItemInfo;
                        // The row is redrawn from its cached summary so the Datastore column and
                        // styling follow the new mount info.
                        UpdateItemInfoUsingData(updatedItem, updatedItemInfo.Summary);
                     }
                  }
               }
            }
         }

         // One Modify call covers every added and removed host, and only when a view exists.
         if ((addedHosts.Count > 0 || removedHosts.Count > 0) && mDatastoreHostListView != null) {
            // At this point, the changes to the mount hashtable have already been processed
            mDatastoreHostListView.Modify(addedHosts, removedHosts, AsyncError.Handler);
         }
      }

      /// <summary>
      /// Attaches a filter to the new server-side view so each host in it reports summary, alarm
      /// flag and custom values to OnHostUpdate.
      /// </summary>
      private void OnListViewCreated(QuabeVia.MethodInvocation mi) {
         // On failure the loading state is cleared and the error is only traced.
         if (mi.Error != null) {
            Loading = false;
            Log.Trace(mi.Error);
            return;
         }

         mDatastoreHostListView = (Vmomi.View.ListView)mi.ReturnValue;

         FilterSpec filter = FilterSpec.NewInstance(); 
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = mDatastoreHostListView;

         // The traversal follows the view's view property to the host objects it lists.
         TraversalSpec viewTraversal = PropertyCollectorOps.ToTraversalSpec(MetaTypes.Vmomi.View.ListView.PropertyPath.View);
         objSpec.SelectSet.Append(viewTraversal);
         filter.ObjectSet.Append(objSpec);

         PropertySpec propSpec = PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.HostSystem);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Summary);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled);
         propSpec.PathSet.Append(MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue);
         filter.PropSet.Append(propSpec);

         UpdatesHandler fUpdateHandler = new UpdatesHandler(this.OnHostUpdate);
         UpdatesManager um = mVimContext.Service.UpdatesManager;

         // RequestsPartialUpdates is true on this path, set in PropertySpecs.
         um.CreateFilter(filter, RequestsPartialUpdates, fUpdateHandler);
      }

      /// <summary>
      /// Safe to call repeatedly; the field is nulled so OnUpdate knows to create a new poller.
      /// </summary>
      private void DestroyQuickStatsPoller() {
         if (mQuickstatPoll != null) {
            mQuickstatPoll.Destroy();
            mQuickstatPoll = null;
         }
      }

      /// <summary>
      /// Polls only the two quick stats so usage meters refresh without refetching whole summaries.
      /// </summary>
      private void CreateQuickStatsFilter() {
         ObjectSpecArray specs = ObjectSpecs;

         // No poller is made for an object with no roots or a list with no rows.
         if (specs.Count > 0 && Items.Count > 0) {
            FilterSpec filter = FilterSpec.NewInstance();

            // Containers poll only the objects given by ListViewOnlyObjectSpec instead of walking
            // the full tree.
            if (VmomiSupport.Inventory.Utils.IsContainer(ManagedObject as Vmomi.ManagedEntity)) {
               filter.ObjectSet.Append(ListViewOnlyObjectSpec);
            }
            else {
               filter.ObjectSet = specs;
            }

            // only support CPU and memory usage at the moment.
            filter.PropSet = PropertyCollectorOps.ToPropSpecs(
               new PropertyPath[] {
                  MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallCpuUsage,
                  MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallMemoryUsage
               });

            // The last argument is passed as false to the poller; polling starts when Enabled is
            // set on the next line.
            mQuickstatPoll = new PropertyPoller_PCImpl(QUICKSTAT_POLL_INTERVAL, filter, OnQuickstatPoll, false);
            mQuickstatPoll.Enabled = true;
         }
      }

      /// <summary>
      /// Writes the polled usage into each listed host's HostItemInfo and redraws its two meters.
      /// </summary>
      private void OnQuickstatPoll(ObjectContentArray ocArr) {
         if (Items.Count == 0 || ocArr.Count == 0) {
            return;
         }

         foreach (ObjectContent oc in ocArr) {
            if (m_dictionary.Contains(oc.Obj)) {
               ListViewItem lvItem = m_dictionary[oc.Obj] as ListViewItem;
               HostItemInfo hostInfo = (HostItemInfo)lvItem.Tag;

               // Updating info in the HostItemInfo. Note that we always
               // get both metrics, if we're polling.
               hostInfo.OverallCpu = 0;
               hostInfo.OverallMem = 0;
               bool needFullUpdate = false;
               foreach (DynamicProperty dp in oc.PropSet) {
                  if (dp.Val != null) {
                     long val = Convert.ToInt64(dp.Val);

                     if (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallCpuUsage) {
                        hostInfo.OverallCpu = (int)dp.Val;
                        needFullUpdate = true;
                     }
                     else if (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallMemoryUsage) {
                        hostInfo.OverallMem = (int)dp.Val;
                        needFullUpdate = true;
                     }
                  }
               }

               if (needFullUpdate) {
                  // Called only when a value was received.
                  UpdateCachedItem(lvItem);
               }

               // The meters use hardware values cached by UpdateCpuAndMemoryInfo; until those
               // exist the inputs are zero and the level stays 0.
               UpdateCpuUsageSubitem(lvItem, CPU_USAGE_COLUMN_INDEX, hostInfo.OverallCpu, hostInfo.NumCpuCores, hostInfo.CpuMhz);
               UpdateMemoryUsageSubitem(lvItem, MEMORY_USAGE_COLUMN_INDEX, hostInfo.OverallMem, hostInfo.MemorySize);
            }
         }
      }

      /// <summary>
      /// Handles updates from the datastore host view filter; the first batch ends the loading
      /// state.
      /// </summary>
      private void OnHostUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
         if (Loading) {
            Loading = false;
         }
         // BeginUpdate and EndUpdate in finally group all row changes into one repaint, even if a
         // change throws.
         BeginUpdate();
         try {
            MetaTypes.Vmomi.Host.Summary propPath = MetaTypes.Vmomi.HostSystem.PropertyPath.Summary;
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates) {
               Vmomi.Core.PropertyCollector.ObjectUpdateArray objectSet = update.ObjectSet;
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in objectSet) {
                  foreach (Vmomi.Core.PropertyCollector.Change change in ou.ChangeSet) {
                     // Counts only add or assign changes to summary or anything below it, to
                     // custom values or to the alarm flag, excluding summary.customValue.
                     bool isSummaryChange = (
                           change.Op_ == Vmomi.Core.PropertyCollector.Change.Op.add
                           || change.Op_ == Vmomi.Core.PropertyCollector.Change.Op.assign
                        )
                        && (change.Name.Top == propPath
                           || change.Name.IsSubPropertyOf(MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue)
                           || change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled)
                        && change.Name.Super != propPath.CustomValue;

                     if (isSummaryChange) {
                        // Rows are found by the host object.
                        ListViewItem li = (ListViewItem)m_dictionary[ou.Obj];
                        if (li != null) {
                           UpdateItem(li, change);
                        }
                        // appears to be a new item, add it
                        else if (change.Name == propPath) {
                           ListViewItem newItem = AddItem(ou.Obj, ou.ChangeSet);
                           // New rows then ask for the host's last exit-standby event.
                           UpdateLastExitStandbySubitem(newItem, ou.Obj as Vmomi.HostSystem);
                        }

                        // The delegate is copied to a local so a handler removed between the check
                        // and the call cannot make it null.
                        HostContentsUpdateHandler contentsUpdated = mHostContentsUpdated;
                        if (contentsUpdated != null) {
                           contentsUpdated(this, new HostContentsUpdateEventArgs(ou.Obj as Vmomi.HostSystem, change));
                        }
                     }
                  }
               }
            }
         }
         finally {
            EndUpdate();
         }
      }

      /// <summary>
      /// Creates every subitem in column index order; the update methods address columns by these
      /// indices, so the order must match the constants.
      /// </summary>
      public override bool AddSubItems(ListViewItem item) {
         try {
            AddTextSubItem(item, new ColumnInfo(false, MetaTypes.Vmomi.HostSystem.PropertyPath.Name), NAME_COLUMN_INDEX, "");
            AddTextSubItem(item, null, DATASTORE_COLUMN_INDEX, "");
            AddTextSubItem(item, null, DATASTORE_CONNECTION_INDEX, "");
            AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.HostSystem.ConnectionState), MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState), STATE_COLUMN_INDEX, "");
            AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.Dvs.HostMember.HostComponentState), MetaTypes.Vmomi.Dvs.HostMember.PropertyPath.Status), DVSSTATUS_COLUMN_INDEX, "");
            AddTextSubItem(item, new ColumnInfo(false, typeof(Vmomi.ManagedEntity.Status), MetaTypes.Vmomi.HostSystem.PropertyPath.OverallStatus), STATUS_COLUMN_INDEX, "");

            PropertyPath[] props = new PropertyPath[] { 
               MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallCpuUsage,
                     MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuCores,
                     MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.CpuMhz
            };
            AddMeterSubItem(item, new ColumnInfo(true, props, false), CPU_USAGE_COLUMN_INDEX, -1);
            props = new PropertyPath[] { 
               MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallMemoryUsage,
                     MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.MemorySize
            };
            AddMeterSubItem(item, new ColumnInfo(true, props, false), MEMORY_USAGE_COLUMN_INDEX, -1);
            AddNumericSubItem(item, new ColumnInfo(true, MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.MemorySize), MEMORY_SIZE_COLUMN_INDEX, "");
            AddNumericSubItem(item, new ColumnInfo(true, MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuPkgs), CPU_COUNT_COLUMN_INDEX, "");
            AddNumericSubItem(item, new ColumnInfo(true, MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumNics), NIC_COUNT_COLUMN_INDEX, "");   //NICs

            AddSimpleTextSubItem(item, new ColumnInfo(true, MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.Uptime), UP_TIME_COLUMN_INDEX, "");
            // The exit-standby column starts with the "never" text until an event query answers.
            AddSimpleTextSubItem(item, new ColumnInfo(false, MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState), EXIT_STAND_BY_COLUMN_INDEX, Resource.GetString("Cluster.DPM.StandbyNever"));
            AddTextSubItem(item, new ColumnInfo(false, MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled), ALARM_ACTIONS_COLUMN_INDEX, String.Empty);

            // Under a switch, a member status that arrived before the row existed is copied into
            // the row.
            if (ManagedObject is Vmomi.DistributedVirtualSwitch) {
               HostItemInfo hi = item.Tag as HostItemInfo;
               Vmomi.HostSystem host = GetItemTag(item) as Vmomi.HostSystem;
               if (mHostToHostmemberMap.ContainsKey(host) && hi != null) {
                  hi.DvsConnectionStatus = mHostToHostmemberMap[host].Status;
                  hi.DvsConnectionStatusReason = mHostToHostmemberMap[host].StatusDetail;
               }
               UpdateDvsConnectionStatus(item, hi);
            }

            AddTextSubItem(item, new ColumnInfo(true, MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.DasHostState), DAS_STATE, string.Empty);

            //Display Datastore Connection column only when the inventory item is within a storagepod. So update  it accordingly.
            if (ManagedObject is Vmomi.StoragePod || ManagedObject.Service.Inventory.GetParent(ManagedObject) is Vmomi.StoragePod) {
               UpdateDatastoreConnectionStatus(item);
            }
            return true;
         }
         catch (Exception e) {
            // A failure is traced and reported as false instead of being thrown.
            Log.Trace(e, "listerror");
         }
         return false;
      }

      /// <summary>
      /// Builds the subitems, then fills them from either a full summary or a change set.
      /// </summary>
      public override bool AddSubItems(ListViewItem item, object obj) {
         try {
            AddSubItems(item);
            // A summary is cached on the row and drawn directly.
            if (obj is Vmomi.Host.Summary) {
               // Get the custom subitem info from the host item info.
               HostItemInfo infoObject = item.Tag as HostItemInfo;
               if (infoObject != null && infoObject.Tag != null) {
                  infoObject.Summary = obj as Vmomi.Host.Summary;
                  UpdateItemInfoUsingData(item, infoObject.Summary);
               }
            }
            else if (obj is Vmomi.Core.PropertyCollector.ChangeArray) {
               // A change set goes through the change-based update path.
               UpdateItem(item, obj as Vmomi.Core.PropertyCollector.ChangeArray);
            }

            return true;
         }
         catch (Exception e) {
            Log.Trace(e, "listerror");
         }

         return false;
      }

      /// <summary>
      /// A row counts as initialized only once it has a summary, and only then is the base check
      /// used.
      /// </summary>
      protected override bool ItemInitialized(int index) {
         ListViewItem item = Items[index];

         HostItemInfo hostItemInfo = item.Tag as HostItemInfo;
         VpxDebug.Assert(hostItemInfo != null);

         if (IsIntegralItem(item)) {
            VpxDebug.Assert(hostItemInfo.IntegralItemParent != null);
            item = hostItemInfo.IntegralItemParent;
         }

         if (hostItemInfo.Summary == null) {
            return false;
         }

         return base.ItemInitialized(index);
      }

      /// <summary>
      /// Each row's tag wraps the host in a HostItemInfo that carries the cached data used
      /// throughout this list.
      /// </summary>
      public override EvteTo.CustomControls.ItemInfo CreateItemInfo(object tag) {
         HostItemInfo hostItemInfo = new HostItemInfo();
         hostItemInfo.Tag = tag;
         hostItemInfo.ID = GetItemID(tag);
         return hostItemInfo;
      }

      /// <summary>
      /// Removes the selected hosts from the inventory, when delete is enabled.
      /// </summary>
      public override bool DoDelete() {
         if (EnableDelete) {
            ArrayList selection = GetSelection();
            if (selection != null && selection.Count > 0) {
               ArrayList modSelection = new ArrayList();
               foreach (HostSystem h in selection) {
                  VmomiSupport.HostSystemNode node = (VmomiSupport.HostSystemNode)h.Service.Inventory.GetNode(h);
                  // A host in a cluster is removed only when it is in maintenance mode or not
                  // connected; any other clustered host is skipped.
                  if (node.ParentNode is VmomiSupport.ClusterNode) {
                     if (node.InMaintenanceMode || node.ConnectionState != Vmomi.HostSystem.ConnectionState.connected) {
                        modSelection.Add(h);
                     }
                  }
                  else {
                     // A host outside a cluster is removed through its parent node. Example: a
                     // connected clustered host plus a standalone host sends only the standalone
                     // host's parent.
                     modSelection.Add(node.Parent);
                  }
               }

               if (modSelection.Count > 0) {
                  // Nothing is sent when every selected host was skipped.
                  return Common.UiCommands.HostSystem.Remove(modSelection);
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Adding a custom column turns on subitem selection.
      /// </summary>
      protected override EvteTo.CustomControls.ColumnHeaderEx AddCustomColumn(object tag) {
         ColumnHeaderEx ch = base.AddCustomColumn(tag);

         if (ch != null) {
               EnableSubitemSelection = true;
         }

         return ch;
      }

      /// <summary>
      /// Subitem selection stays on while any custom column remains; it is turned off and cleared
      /// only when none is left.
      /// </summary>
      protected override void DisableSubitemSelection() {
         bool custom = false;
         for (int i = 0; i < ColumnsEx.Count; i++) {
            ColumnHeaderEx column = ColumnsEx[i];
            if (column.Custom) {
               custom = true;
               break;
            }
         }

         if (!custom) {
            SubitemSelectionIndex = -1;
            EnableSubitemSelection = false;
         }
      }

      /// <summary>
      /// Datastores and pods bypass the base handler completely, including quick stats and
      /// exit-standby queries.
      /// </summary>
      protected override void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
         if (mIsDatastoreOrStoragePod) {
            ProcessUpdatesForDatastoreOrStoragePod(fUpdates);
            return;
         }

         // The base adds, removes and updates rows before the extra work below.
         base.OnUpdate(fUpdates);

         HostSystemArray hosts = new HostSystemArray();
         foreach (FilterUpdate fUpdate in fUpdates) {
            foreach (ObjectUpdate notification in fUpdate.ObjectSet) {
               // Only hosts entering the filter in this batch need their exit-standby event.
               if (notification.Kind_ == ObjectUpdate.Kind.enter && notification.Obj is Vmomi.HostSystem) {
                  hosts.Append(notification.Obj as Vmomi.HostSystem);
               }
            }
         }
         // Update the date of last exit standby events for the host
         if (hosts.Count > 0 && ReleaseFeatures.Drs) {
            UpdateLastExitStandbyColumn(hosts);
         }

         // Start live stats filtering...
         if (mQuickstatPoll == null) {
            CreateQuickStatsFilter();
         }

         if (PopulatingList) {
            InitInViewItemsIndices();

            // Only 4 items are initalized in OnUpdate when it is already in the OnUpdate for ListViewData and
            // hence we count up the items and set the property here.
            InitializedItemsTotal = InViewItemsEndIndex - InViewItemsStartIndex + 1;
            PopulatingList = false;           
         }
      }


      /// <summary>
      /// Hosts in a cluster are dragged as themselves; other hosts are dragged as their compute
      /// resource; non-host tags are dragged unchanged.
      /// </summary>
      public override void DoItemDrag(object sender, ItemDragEventArgs e) {
         int selCnt = SelectedIndices.Count;

         object[] dragItems = new object[selCnt];
         for (int i = 0; i < selCnt; i++) {
            ListViewItem si = Items[SelectedIndices[i]];
            ItemInfo itemInfo = (ItemInfo)si.Tag;
            ManagedObject selObject = (ManagedObject)itemInfo.Tag;
            HostSystem host = selObject as HostSystem;
            if (host != null) {
               Vmomi.ComputeResource computeResource = host.Service.Inventory.ComputeResourceFor[host];
               if (computeResource is Vmomi.ClusterComputeResource) {
                  dragItems[i] = host;
               }
               else {
                  dragItems[i] = computeResource;
               }
            }
            else {
               dragItems[i] = selObject;
            }
         }

         DragEventData dzData = new DragEventData(dragItems);

         // The drop target may treat the data as a move or a copy.
         DoDragDrop(dzData, DragDropEffects.Move | DragDropEffects.Copy);
      }

      /// <summary>
      /// Releases the update filters and the poller before the base disposes the control.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            DestroyFilters();
            DestroyQuickStatsPoller();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Filters are removed by their callback, which removes both the DVS member filter and the
      /// datastore host view filter; needs a managed object to reach the update manager.
      /// </summary>
      private void DestroyFilters() {
         if (ManagedObject != null) {
            ManagedObject.Service.UpdatesManager.RemoveAssociatedFilters(OnDvsHostMemberUpdate);
            ManagedObject.Service.UpdatesManager.RemoveAssociatedFilters(OnHostUpdate);
         }
      }

      /// <summary>
      /// Handles the live object set provider path: properties arrive one by one, so CPU and memory
      /// inputs are gathered in locals while each column is redrawn as its property appears.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, VmomiSupport.Providers.ObjectView<Vmomi.ManagedEntity> entityView) {
         int cpuMhz = 0;
         int overalCpu = 0;
         int overallMem = 0;
         long memorySize = 0;
         short numCpuCores = 0;

         foreach (DynamicProperty prop in entityView.Properties) {
            if (prop.Val != null) {
               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Name) {
                  UpdateNameSubitem(item, prop.Val.ToString());
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState) {
                  string value = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof(Vmomi.HostSystem.ConnectionState), prop.Val.ToString());
                  UpdateTextSubitem(item, STATE_COLUMN_INDEX, value);
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.OverallStatus) {
                  // The overall status arrives as text and is parsed into the enum.
                  ManagedEntity.Status status = (ManagedEntity.Status)
                                                   Enum.Parse(typeof(ManagedEntity.Status), prop.Val.ToString());
                  UpdateStatusSubitem(item, STATUS_COLUMN_INDEX, status);
               }

               if (prop.Name == MetaTypes.Vmomi.Dvs.HostMember.PropertyPath.Status) {
                  string value = VpxClient.Common.Globals.TheEnumTranslator.GetValue(typeof(Vmomi.Dvs.HostMember.HostComponentState), prop.Val.ToString());
                  UpdateTextSubitem(item, DVSSTATUS_COLUMN_INDEX, value);
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallCpuUsage) {
                  overalCpu = (int)prop.Val;
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuCores) {
                  numCpuCores = (short)prop.Val;
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.CpuMhz) {
                  cpuMhz = (int)prop.Val;
               }

               // The CPU meter is redrawn once usage, cores and MHz have all been seen, and again
               // after each later property.
               if (overalCpu != 0 && numCpuCores != 0 && cpuMhz != 0) {
                  UpdateCpuUsageSubitem(item, CPU_USAGE_COLUMN_INDEX, overalCpu, numCpuCores, cpuMhz);
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.OverallMemoryUsage) {
                  overallMem = (int)prop.Val;
               }
               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.MemorySize) {
                  memorySize = (long)prop.Val;
                  UpdateSimpleTextSubitem(item, MEMORY_SIZE_COLUMN_INDEX, Helper.ByteToMByte(memorySize, true));
               }
               // The memory meter is redrawn whenever usage is known; before the size arrives it
               // computes a level of 0, and a later size corrects it.
               if (overallMem != 0) {
                  UpdateMemoryUsageSubitem(item, MEMORY_USAGE_COLUMN_INDEX, overallMem, memorySize);
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuPkgs) {
                  UpdateSimpleTextSubitem(item, CPU_COUNT_COLUMN_INDEX, prop.Val.ToString());
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumNics) {
                  UpdateSimpleTextSubitem(item, NIC_COUNT_COLUMN_INDEX, prop.Val.ToString());
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.Uptime) {
                  UpdateUptimeSubitem(item, (int?)prop.Val);
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState) {
                  // A power state change triggers a fresh query of the host's last exit-standby
                  // event.
                  if (entityView.Entity is Vmomi.HostSystem) {
                     UpdateLastExitStandbySubitem(item, entityView.Entity as Vmomi.HostSystem);
                  }
                  else {
                     VpxDebug.Assert(false, "ManagedEntity must be of type 'HostSystem'");
                     UpdateSimpleTextSubitem(item, EXIT_STAND_BY_COLUMN_INDEX, Resource.GetString("Cluster.DPM.StandbyNever"));
                  }
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.AlarmActionsEnabled) {
                  bool value;
                  // The flag is parsed from its text form, and a value that fails to parse is
                  // treated as false.
                  bool isBool = bool.TryParse(prop.Val.ToString(), out value);
                  VpxDebug.Assert(isBool, "AlarmActionsEnabled must be boolean.");
                  UpdateTextSubitem(item, ALARM_ACTIONS_COLUMN_INDEX, VpxClientCommon.Util.Helper.GetAlarmActionsColumnText(value));
               }

               if (prop.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.DasHostState) {
                  UpdateDasStateSubitem(item, prop.Val as Vmomi.Cluster.DasFdmHostState);
               }

               // Custom values
               if (prop.Name.IsSubPropertyOf(MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue)) {
                  UpdateCustomSubitems(item, prop);
               }
            }
         }

         base.UpdateItem(item, entityView);
      }

      /// <summary>
      /// On datastore and pod views, rows for hosts that cannot reach the datastore or are not
      /// connected are grayed, italicized and marked semi-disabled; other rows get the control's
      /// defaults.
      /// </summary>
      private void UpdateItemFontAndColor(ListViewItem item) {
         // Only gray out and italicize when the Datastore matches...
         if (mIsDatastoreOrStoragePod) {
            HostItemInfo hostItemInfo = item.Tag as HostItemInfo;
            if (hostItemInfo != null) {
               // Every row on this path is expected to have mount info and a summary.
               Vmomi.Host.MountInfo mountInfo = mHostMountHashtable[hostItemInfo.Summary.Host];
               VpxDebug.Assert(mountInfo != null);
               bool accessible = mountInfo.Accessible.Value;

               TextObject textObj = GetObject(item.SubItems[NAME_COLUMN_INDEX]) as TextObject;
               if (textObj != null) {
                  // Graying applies when the host is NotConnected or the datastore is not
                  // accessible, but the inactive name format applies only when not accessible.
                  if (hostItemInfo.DatastoreConnection == Resource.GetString("vpxClient.HostList.DatastoreConnection.NotConnected")
                     || accessible == false) {
                     // Mark the host's name as inactive when the Datastore is not accessible
                     if (accessible == false)
                        textObj.TextList[NAME_COLUMN_INDEX] = String.Format(Resource.GetString("vpxClient.DatastoreList.Inactive"), textObj.TextList[NAME_COLUMN_INDEX]);
                     
                     item.ForeColor = System.Drawing.SystemColors.GrayText;
                     item.Font = mItalicFont;
                     hostItemInfo.Style = ItemStyle.SemiDisabled;
                  }
                  else {
                     // Reset the color and font to default.
                     item.ForeColor = this.ForeColor;
                     item.Font = this.Font;
                     hostItemInfo.Style = ItemStyle.Default;
                  }
                  // Repaints the name cell so the style change shows at once.
                  textObj.Invalidate();
               }
            }
         }
      }

      /// <summary>
      /// Rewrites the name only when it changed, avoiding needless invalidation.
      /// </summary>
      private void UpdateNameSubitem(ListViewItem item, string name) {
         string oldName = item.SubItems[NAME_COLUMN_INDEX].Text;
         if (oldName != name) {
            TextObject tObj = UpdateTextSubitem(item, NAME_COLUMN_INDEX, name);
            // if it wasn't previously named, we need to update the image
            // since it has no name the first time we see it
            if (String.IsNullOrEmpty(oldName))
            {
                // A row seen for the first time gets the connecting icon until a summary sets the
                // real one.
                tObj.ImageIndex = (int)HostImageIndex.HostConnecting;
            }
         }
      }

      /// <summary>
      /// Event data for HostContentsUpdated: the host and the property collector change that
      /// triggered it.
      /// </summary>
      public class HostContentsUpdateEventArgs : EventArgs {

         private HostSystem mHost;
         public HostSystem Host {
            get {
               return mHost;
            }
         }

         private Vmomi.Core.PropertyCollector.Change mChange;
         public Vmomi.Core.PropertyCollector.Change Change {
            get {
               return mChange;
            }
         }

         public HostContentsUpdateEventArgs(HostSystem host, Vmomi.Core.PropertyCollector.Change change) {
            mHost = host;
            mChange = change;
         }
      }
      /// <summary>
      /// Signature of HostContentsUpdated handlers; sender is the list that raised it.
      /// </summary>
      public delegate void HostContentsUpdateHandler(HostList sender, HostContentsUpdateEventArgs e);
   }
}
