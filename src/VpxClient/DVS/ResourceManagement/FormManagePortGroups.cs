using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using Dvs = Vmomi.Dvs;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.DVS.DVPortGroupCommon;
using VpxClient.DVS.DVSWizard.Command;
using VpxClientCommon.Util;

namespace VpxClient.DVS.ResourceManagement
{
   public partial class FormManagePortGroups : Form
   {
      readonly DistributedVirtualSwitch mDvs;
      readonly DVPortGroupData mDvPortGroupData;
      readonly IEnumerable<Dvs.NetworkResourcePool> mResourcePools;
      readonly ResourcePoolsMapper mResourcePoolsMapper;

      List<PortGroupBindingInfo> mPortgroupBindingsList = new List<PortGroupBindingInfo>();
      readonly CompositeCommand mReconfigPortgroupsCommand = new CompositeCommand();

      // Columns indices order in listview control
      const int COL_PORTGROUP_NAME = 0;
      /// <summary>
      /// These indices must follow the column order given to Columns.AddRange in
      /// InitializeComponent.
      /// </summary>
      const int COL_RESOURCE_POOL_NAME = 1;
      const int COL_MODIFIED = 2;

      static readonly string sYes = Resource.GetString("Common.Label.Yes");
      static readonly string sNo = Resource.GetString("Common.Label.No");

      /// <summary>
      /// Empty when OK was never clicked or no row changed.
      /// </summary>
      public IDvsUpdateCommand ReconfigurePortgroupsCommand { get { return mReconfigPortgroupsCommand; } }

      // This default constructor was added exclusively to keep designer working.
      private FormManagePortGroups()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();

         mPictureBoxInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
         mPictureBoxInfo.Visible = true;

         // set icons for relevant columns
         mColumnNetwork.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
         mColumnModified.AddColumnImage(Resource.GetImage("icons/edit"));

         mListViewPortgroups.AutoSizeLastCol = true;
      }

      public FormManagePortGroups(DistributedVirtualSwitch dvs, IEnumerable<Dvs.NetworkResourcePool> resourcePools)
         : this()
      {
         mDvs = dvs;
         mDvPortGroupData = new DVPortGroupData(mDvs);

         mResourcePools = resourcePools;
         mResourcePoolsMapper = new ResourcePoolsMapper(mResourcePools);

         // Cleared only by PopulatePortgroupsListView, after the load callback has filled the
         // list.
         mListViewPortgroups.Loading = true;
         LoadPortGroups();
      }

      public bool IsPortgroupEdittingEnabled(string portgroupName)
      {
         bool ret = false;
         foreach (ListViewItem item in mListViewPortgroups.Items)
         {
            // Matches on the name in the first column and stops at the first hit; a row with no
            // TextObject tag counts as not editable.
            if (item.SubItems.Count > 0 && item.SubItems[0].Text == portgroupName)
            {
               var textObject = item.SubItems[0].Tag as EvteTo.CustomControls.TextObject;
               if (textObject == null || textObject.Disabled)
               {
                  break;
               }
               else
               {
                  ret = true;
                  break;
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// Loads portgroup data (no UI interaction)
      /// </summary>
      void LoadPortGroups()
      {
         mDvPortGroupData.LoadPortGroupData(delegate(List<PortGroupBindingInfo> portGroupBindingInfos)
         {
            // The load completes through a callback that can run after the dialog has closed, so
            // disposed controls must not be touched.
            if (IsDisposed)
            {
               return;
            }
            try
            {
               mPortgroupBindingsList = portGroupBindingInfos;
               // Rows are added in this order, so the list and the commands built on OK follow
               // name order.
               mPortgroupBindingsList.Sort((PortGroupBindingInfo pgLeft, PortGroupBindingInfo pgRight) => string.Compare(pgLeft.Name, pgRight.Name));
               PopulatePortgroupsListView();
            }
            catch (Exception ex)
            {
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }, true);
      }

      /// <summary>
      /// Fills listview with portgroup data loaded by LoadPortGroups()
      /// </summary>
      void PopulatePortgroupsListView()
      {
         try
         {
            mListViewPortgroups.SetRedraw(0u);
            foreach (var pgInfo in mPortgroupBindingsList)
            {
               string resPool = GetResourcePoolName(pgInfo);
               AddNetworkListItem(pgInfo, resPool);
            }
         }
         finally
         {
            // Runs in finally so redraw is restored and Loading is cleared even if adding a row
            // throws; otherwise the list would stay frozen.
            mListViewPortgroups.SetRedraw(1u);
            mListViewPortgroups.Loading = false;
            mListViewPortgroups.DoAutoSizeLastCol();
            mListViewPortgroups.Invalidate(false);
         }
      }

      /// <summary>
      /// Obtains a resource pool name based on portgroup binding
      /// </summary>
      /// <param name="pgInfo">Target portgroup binding</param>
      /// <returns>Resource pool name</returns>
      string GetResourcePoolName(PortGroupBindingInfo pgInfo)
      {
         // assigned resource pool name
         string resPool = null;
         // A missing key, or a key the mapper cannot name, both show as UnassignedName.
         if (pgInfo != null && pgInfo.NetworkResourcePoolKey != null)
         {
            resPool = mResourcePoolsMapper.GetNetworkResourcePoolName(pgInfo.NetworkResourcePoolKey.Value);
         }

         // unassigned?
         if (string.IsNullOrEmpty(resPool))
         {
            resPool = mResourcePoolsMapper.UnassignedName;
         }

         return resPool;
      }

      /// <summary>
      /// Adds listview item (listview row) with portgroup info
      /// </summary>
      /// <param name="pgInfo">Portgroup information</param>
      /// <param name="resPool">Resource pool name</param>
      void AddNetworkListItem(PortGroupBindingInfo pgInfo, string resPool)
      {
         var newItem = new ListViewItem();
         // add Portgroup name. The value per se cannot be changed but we create
         // the dummy subitem to have uniform way of retriving data from the listview
         var textObject = mListViewPortgroups.AddTextSubItem(newItem, string.Empty, COL_PORTGROUP_NAME, pgInfo.Name);
         textObject.ImageIndex = 0;

         // Add resource pool name 
         mListViewPortgroups.AddTextSubItem(newItem, mResourcePoolsMapper.UserDefinedResourcePools, mResourcePoolsMapper.UserDefinedResourcePools.IndexOf(resPool), string.Empty, COL_RESOURCE_POOL_NAME);

         // the Modified column contains the modified flag, just "No" by default
         mListViewPortgroups.AddTextSubItem(newItem, "", COL_MODIFIED, sNo);

         // Store portgroup information in the item tag.
         mListViewPortgroups.SetItemTag(newItem, pgInfo);

         // Userr doesn't have edit priviledge. Disbale the item
         if (!pgInfo.HasEditPortgroupPrivilege)
         {
            // Disable and show privilege message.
            DVS.Util.SetNoPrivilegeStatus(newItem);
         }

         mListViewPortgroups.Items.Add(newItem);
      }

      /// <summary>
      /// Assign resource pool to selected portgroups
      /// </summary>
      /// <param name="resourcePool">name of the resource pool</param>
      void UpdateNRPToPortgroupAssignment(string resourcePool)
      {
         VpxDebug.Assert(!string.IsNullOrEmpty(resourcePool));
         // A name not among UserDefinedResourcePools gives -1, and then no row changes.
         int resPoolIndex = mResourcePoolsMapper.UserDefinedResourcePools.IndexOf(resourcePool);
         if (resPoolIndex > -1)
         {
            foreach (ListViewItem item in mListViewPortgroups.SelectedItems)
            {
               // only selected items are changed, readonly items are skipped.
               var subitem = mListViewPortgroups.GetObject(item.SubItems[COL_RESOURCE_POOL_NAME]);
               // Rows disabled for lack of privilege keep their pool even when selected.
               if (!subitem.Disabled)
               {
                  subitem.MultiLineIndex = resPoolIndex;
                  item.SubItems[COL_RESOURCE_POOL_NAME].Text = resourcePool;
                  // Only marks the row; a row set back to its original pool keeps "Yes" until OK
                  // rechecks it.
                  if (IsItemModified(item))
                  {
                     MarkItemDirty(item);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Determines whether user has modified resource pool name of given portgroup list view item
      /// </summary>
      /// <param name="selectedItem">Portgroup listview item</param>
      /// <returns>True if user changed resource pool name</returns>
      bool IsItemModified(ListViewItem selectedItem)
      {
         var currentResPool = selectedItem.SubItems[COL_RESOURCE_POOL_NAME].Text;
         var originalResPool = mResourcePoolsMapper.UnassignedName; // if resource pool cannot be determined, Unassigned is used
         var pgInfo = mListViewPortgroups.GetItemTag(selectedItem) as PortGroupBindingInfo;
         if (pgInfo != null && pgInfo.NetworkResourcePoolKey != null)
         {
            originalResPool = GetResourcePoolName(pgInfo);
         }

         // If name of current resource pool differs from original resource pool,
         // list view item has been altered
         return currentResPool != originalResPool;
      }

      void MarkItemDirty(ListViewItem selectedItem)
      {
         mListViewPortgroups.UpdateTextSubitem(selectedItem, COL_MODIFIED, sYes);
         var pgInfo = mListViewPortgroups.GetItemTag(selectedItem) as PortGroupBindingInfo;
         if (pgInfo != null)
         {
            // Sets the flag on the same object held in mPortgroupBindingsList, which mBtnOK_Click
            // later reads through the item tag.
            pgInfo.Modified = true;
         }
      }

      /// <summary>
      /// Determines currently selected resource pool in portgroup listview.
      /// </summary>
      string GetCommonResourcePool()
      {
         string commonResPool = null;
         if (mListViewPortgroups.SelectedItems != null)
         {
            foreach (ListViewItem item in mListViewPortgroups.SelectedItems)
            {
               var itemResPool = item.SubItems[COL_RESOURCE_POOL_NAME].Text;
               // The first selected row sets the candidate, and any differing row turns the result
               // into UnassignedName.
               if (commonResPool == null)
               {
                  commonResPool = itemResPool;
               }
               else if (itemResPool != commonResPool)
               {
                  commonResPool = mResourcePoolsMapper.UnassignedName;
                  break;
               }
            }
         }
         // An empty selection also preselects UnassignedName.
         return commonResPool ?? mResourcePoolsMapper.UnassignedName;
      }

      private void mButtonAssignMultiple_Click(object sender, EventArgs e)
      {
         using (FormSelectResPool dlg = new FormSelectResPool(mResourcePoolsMapper.UserDefinedResourcePools, GetCommonResourcePool()))
         {
            if (dlg.ShowDialog() == DialogResult.OK)
            {
               UpdateNRPToPortgroupAssignment(dlg.SelectedResourcePool);
            }
         }
      }

      private void mListViewPortgroups_ItemSelectionChangedEx(EvteTo.CustomControls.ItemSelectionChangedEventArgs e)
      {
         // Assigning to several rows needs at least one selected row.
         mButtonAssignMultiple.Enabled = mListViewPortgroups.SelectedItems != null && mListViewPortgroups.SelectedItems.Count > 0;
      }

      private void mListViewPortgroups_EndEdit(object sender, EvteTo.CustomControls.LabelEditEventArgsEx e)
      {
         // Compares against the cell text before this edit, not the loaded pool.
         if (e.Label != e.SubItem.Text)
         {
            MarkItemDirty(e.Item);
         }
      }

      private void mBtnOK_Click(object sender, EventArgs e)
      {
         // Commits any open inline edit first, so EndEdit can mark its row dirty before rows are
         // scanned; otherwise the last typed change would produce no command.
         mListViewPortgroups.FinishPendingInlineEditing();
         foreach (ListViewItem item in mListViewPortgroups.Items)
         {
            var pgInfo = mListViewPortgroups.GetItemTag(item) as PortGroupBindingInfo;
            // Both checks are needed: Modified is set once and never cleared, so a row switched
            // away and back again is still flagged, and IsItemModified drops it because its text
            // matches the loaded pool again.
            if (pgInfo != null && pgInfo.Modified && IsItemModified(item))
            {
               var config = Dvs.DistributedVirtualPortgroup.ConfigSpec.NewInstance();
               // Carries the version read at load time, so the change applies to the configuration
               // the user saw.
               config.ConfigVersion = pgInfo.ConfigVersion;
               config.DefaultPortConfig = Dvs.DistributedVirtualPort.Setting.NewInstance();
               config.DefaultPortConfig.NetworkResourcePoolKey = StringPolicy.NewInstance();
               // Inherited is false so the port group gets this pool key explicitly instead of
               // taking it from the switch.
               config.DefaultPortConfig.NetworkResourcePoolKey.Inherited = false;
               var resourcePool = item.SubItems[COL_RESOURCE_POOL_NAME].Text;
               config.DefaultPortConfig.NetworkResourcePoolKey.Value = mResourcePoolsMapper.GetNetworkResourcePoolKeyByName(resourcePool);

               DvpgReconfigureCommand dvpgReconfig = new DvpgReconfigureCommand(pgInfo.PortGroup, config);
               // Each changed port group gets its own command, added in list order.
               mReconfigPortgroupsCommand.AddCommand(dvpgReconfig, null);
            }
         }
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_VDSRESOURCE_PORTGROUP");
      }
   }
}
