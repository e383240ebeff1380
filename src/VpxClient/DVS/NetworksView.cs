/*
 * Shows a switch's port groups in a NetworkList and keeps that list in step with the inventory.
 * The constructor sets the default filter columns, creates the filter control and adds two images
 * to the name column. When the managed object is a distributed virtual switch,
 * RefreshManagedObjectRelatedData subscribes to its inventory node and stores the uplink port
 * groups. Each node change compares the stored uplinks with the new ones and refreshes the list
 * items only when they differ. CleanupManagedObjectRelatedData and Dispose remove that
 * subscription again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VmomiSupport;
using Vmomi;
using Vmomi.Dvs;

using VpxClient.Common;
using VpxClient.DVS.Localization;

namespace VpxClient.DVS {
   public partial class NetworksView : VpxClientCommon.ViewData {

      /// <summary>
      /// Last seen uplink port groups, or null when there are none; DvsInventoryTreeNodeChanged
      /// compares against it to decide whether the list must be refreshed.
      /// </summary>
      private ArrayObject mUplinkPGs = null;

      #region Filter by Network Resource Pool

      private bool mNetworkResourcePoolFilteringEnabled = false;
      /// <summary>
      /// Enable filtering on the network resource pool key.
      /// Only the port group that has the network resource
      /// pool key specified will be shown in list.
      /// </summary>
      [Description("Enable the filtering by network resource pool key in the list.")]
      [Category("Extended Properties")]
      public bool NetworkResourcePoolFilteringEnabled {
         get { return mNetworkResourcePoolFilteringEnabled; }
         set { mNetworkResourcePoolFilteringEnabled = value; }
      }

      private string mNetworkResourcePoolKey = null;
      /// <summary>
      /// The key for the network pool.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string NetworkResourcePoolKey {
         get { return mNetworkResourcePoolKey; }
         set {
            mNetworkResourcePoolKey = value;
            // The list is rebuilt here only while the view is visible and filtering is on;
            // otherwise setting the key just stores it.
            if (Visible && NetworkResourcePoolFilteringEnabled)
               mNetworksList.RefreshList();
         }
      }

      #endregion

      #region Filter/Group control

      private bool mFilterControlVisible = true;
      [Category("Extended Properties")]
      [Description("Show or hide the filter control by default.")]
      public bool FilterControlVisible {
         get { return mFilterControlVisible; }
         set {
            mFilterControlVisible = value;
            // FilterControl is null until the constructor calls CreateFilterControl, so the stored
            // field is what the constructor copies into DefaultShowFiltering.
            if (FilterControl != null)
               FilterControl.Visible = value;
         }
      }

      #endregion

      #region List border style

      /// <summary>
      /// Gets or sets the border style for the networks list control.
      /// </summary>
      [Category("Appearance")]
      [Description("Get/set the border style of the networks listview control.")]
      public System.Windows.Forms.BorderStyle ListViewBorderStyle {
         get { return mNetworksList.BorderStyle; }
         set { mNetworksList.BorderStyle = value; }
      }

      #endregion

      #region Events
      /// <summary>
      /// With filtering off, e.Filtered is left alone. With it on, a port group stays visible only
      /// if its default port config carries a pool key equal to NetworkResourcePoolKey; for
      /// example, key "a" hides a group whose key is "b" or null, and an empty view key hides every
      /// group.
      /// </summary>
      void mNetworksList_FilterPortgroup (object sender, FilterPortgroupEventArgs e) {
         if (NetworkResourcePoolFilteringEnabled) {
            if (string.IsNullOrEmpty (NetworkResourcePoolKey)
               || e.PortGroupInfo == null
               || e.PortGroupInfo.ConfigInfo == null
               || e.PortGroupInfo.ConfigInfo.DefaultPortConfig == null
               || e.PortGroupInfo.ConfigInfo.DefaultPortConfig.NetworkResourcePoolKey == null
               || e.PortGroupInfo.ConfigInfo.DefaultPortConfig.NetworkResourcePoolKey.Value != NetworkResourcePoolKey)
               e.Filtered = true;
         }
      }
      #endregion

      #region ctor

      public NetworksView () {

         InitializeComponent ();

         // The same six columns, in display order, become the columns the list filters on by
         // default.
         var columns = new ColumnHeaderCollection ();
         columns.Add (mNameColumn);
         columns.Add (mNetworkTypeColumn);
         columns.Add (mVlanIdColumn);
         columns.Add (mVMColumn);
         columns.Add (mPortsColumn);
         columns.Add (mAlarmActionsColumn);

         mNetworksList.DefaultFilterColumns = columns;
         mNetworksList.DefaultShowFiltering = mFilterControlVisible;
         mNetworksList.CacheFilteredItems = true;

         CreateFilterControl (mNetworksList);

         mNameColumn.AddColumnImage (Resource.GetImage ("icons/DVPortGroup"));
         mNameColumn.AddColumnImage (Resource.GetImage ("icons/UplinkPortGroup"));
         // Matches the image count to the two images just added.
         mNameColumn.ColumnImageCount = 2;
      }
      #endregion

      #region VimContextListener overrides
      /// <summary>
      /// After we have a valid VimContext add the alarm actions column for a single host.
      /// </summary>
      public override void OnFirstVimContext () {
         base.OnFirstVimContext ();

         if (mVimContext.Service.Inventory.IsSingleHost) {
            mNetworksList.ColumnsEx.Add (mAlarmActionsColumn);
         }
      }
      #endregion

      /// <summary>
      /// Returns the selected port groups only when the caller ignores focus or the list has focus;
      /// otherwise null.
      /// </summary>
      public override ArrayList GetCurrSelectionObject (bool ignoreFocus) {
         if (ignoreFocus || mNetworksList.Focused) {
            return mNetworksList.GetSelectedPGs ();
         }
         return null;
      }

      public void CleanupView () {
         CleanupManagedObjectRelatedData ();
         mNetworksList.CleanupList ();
         // Flags the view so its data is loaded again before the next display.
         DataNeedsRefresh = true;
      }

      protected override void RefreshManagedObjectRelatedData () {
         base.RefreshManagedObjectRelatedData ();

         if (ManagedObject is DistributedVirtualSwitch && VimContext != null) {
            DVSNode node = VimContext.Service.Inventory.GetNode (ManagedObject) as DVSNode;
            if (node != null) {
               // Subscribing here must be paired with RemoveChangeHandlers, or the node keeps a
               // reference to this view.
               node.DataChangeListeners += new InventoryNodeChangeHandler (DvsInventoryTreeNodeChanged);
               UpdateUplinksArray (node.UplinkPGs);
            }
         }
      }

      protected override void CleanupManagedObjectRelatedData () {
         // Runs before the base cleanup because it finds the node through ManagedObject and
         // VimContext.
         RemoveChangeHandlers ();
         base.CleanupManagedObjectRelatedData ();
      }

      protected override void Dispose (bool disposing) {
         if (disposing) {
            RemoveChangeHandlers ();

            if (components != null) {
               components.Dispose ();
            }

         }
         base.Dispose (disposing);
      }

      private void RemoveChangeHandlers () {
         if (ManagedObject is DistributedVirtualSwitch && VimContext != null) {
            DVSNode node = VimContext.Service.Inventory.GetNode (ManagedObject) as DVSNode;
            if (node != null) {
               // A fresh delegate removes the earlier one because delegates compare equal by
               // target and method.
               node.DataChangeListeners -= new InventoryNodeChangeHandler (DvsInventoryTreeNodeChanged);
            }
         }
      }
      private void DvsInventoryTreeNodeChanged (InventoryTreeNode node) {
         if (node is DVSNode) {
            Vmomi.Dvs.DistributedVirtualPortgroupArray uplinkPGs = ((DVSNode)node).UplinkPGs;
            // Refreshes only when the uplink set changed, so other node changes do not rebuild the
            // list items.
            if (!VpxClientCommon.Util.Helper.CompareArrays (mUplinkPGs, uplinkPGs)) {
               UpdateUplinksArray (uplinkPGs);
               mNetworksList.RefreshNetworkListItems ();
            }
         }
      }

      private void UpdateUplinksArray (Vmomi.Dvs.DistributedVirtualPortgroupArray uplinkPGs) {
         // Null and empty arrays both become null, so the stored value and a later empty array
         // compare consistently.
         if (!ArrayObject.IsNullOrEmpty (uplinkPGs))
            mUplinkPGs = ArrayObject.CreateInstance (uplinkPGs.List);
         else
            mUplinkPGs = null;
      }

      private void mNetworksList_DoubleClick (object sender, EventArgs e) {
         // Navigation happens only for a single selected item whose tag is a DVPortgroupItemInfo;
         // anything else does nothing.
         if (mNetworksList.SelectedItems.Count == 1) {
            var tag = mNetworksList.GetItemTag (mNetworksList.SelectedItems [0]);

            DVPortgroupItemInfo itemInfo = tag as DVPortgroupItemInfo;
            if (itemInfo != null)
               Common.Globals.TheApp.NavigateTo (itemInfo.DVpg);
         }
      }
   }
}
