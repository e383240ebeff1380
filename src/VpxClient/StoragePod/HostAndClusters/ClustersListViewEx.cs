/*
 * Shows hosts and clusters as rows in a four-column list: name, datastore connection status,
 * allocated space and used space. InitializeComponent builds the columns, and then the constructor
 * adds icons. The order in which icons are added fixes the image indexes that the row builders
 * pick. PopulateListViewEx drops the current rows and adds one row per data object through
 * CreateListViewItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.HostAndClusters
{
   public class ClustersListViewEx : ListViewEx
   {
      private IContainer components = null;
      private ColumnHeaderEx mNameColumnHeaderEx;
      private ColumnHeaderEx mConnectionStatus;
      private ColumnHeaderEx mAllocatedSpace;
      private ColumnHeaderEx mUsedSpace;

      /// <summary>
      /// Values follow the order of Columns.AddRange in InitializeComponent, so Name is column 0
      /// and UsedSpace is column 3.
      /// </summary>
      public enum ColumnsId
      {
         Name = 0,
         DatastoreConnections,
         AllocatedSpace,
         UsedSpace
      }

      public ClustersListViewEx()
      {
         // Must run first, because it creates the column headers that InitializeImages adds icons
         // to.
         InitializeComponent();
         InitializeImages();
      }

      /// <summary>
      /// Each column numbers its icons in the order they are added: the status column has green 0,
      /// yellow 1 and red 2, and the name column has host 0 and compute-resource 1.
      /// </summary>
      private void InitializeImages()
      {
         mConnectionStatus.AddColumnImage(Resource.GetImage("icons/status-green"));
         mConnectionStatus.AddColumnImage(Resource.GetImage("icons/status-yellow"));
         mConnectionStatus.AddColumnImage(Resource.GetImage("icons/status-red"));

         mNameColumnHeaderEx.AddColumnImage(Resource.GetImage("icons/host"));
         mNameColumnHeaderEx.AddColumnImage(Resource.GetImage("icons/compute-resource"));
      }

      public void PopulateListViewEx(List<HostsAndClustersData> dataList)
      {
         // A null list leaves the current rows untouched.
         if (dataList == null)
            return;
         RemoveItems(true);
         BeginUpdate();
         foreach (HostsAndClustersData data in dataList)
         {
            CreateListViewItem(data);
         }
         // InitializeComponent sets Loading to true, and it is cleared once the rows are added.
         Loading = false;
         EndUpdate();
      }

      public void ClearList()
      {
         BeginUpdate();
         try
         {
            Items.Clear();
         }
         finally
         {
            EndUpdate();
         }
      }

      private void CreateListViewItem(HostsAndClustersData dataObject)
      {
         ListViewItem lvItem = AddItem(dataObject.Name, 
            GetHostOrClusterImageIndex(dataObject.IsCluster));
         SetItemTag(lvItem, dataObject);
         AddSubItem(lvItem, dataObject.ConnectionStatus, GetDatastoreConnectionStatusImageIndex(dataObject.ConnectionStatus));
         // Sizes use a 1024 step and the unit B, and the sub-item indexes 2 and 3 match
         // ColumnsId.AllocatedSpace and ColumnsId.UsedSpace.
         string allocatedSpaceStr = Format.Storage(dataObject.AllocatedSpace, 1, null, null, "B", 1024);
         AddSimpleTextSubItem(lvItem, String.Empty, 2, allocatedSpaceStr);
         string usedSpaceStr = Format.Storage(dataObject.UsedSpace, 1, null, null, "B", 1024);
         AddSimpleTextSubItem(lvItem, String.Empty, 3, usedSpaceStr);

         Items.Add(lvItem);
      }

      private int GetHostOrClusterImageIndex(bool isCluster)
      {
         if (isCluster)
            return 1;
         return 0;
      }

      private int GetDatastoreConnectionStatusImageIndex(string text)
      {
         // Partially connected maps to the yellow icon (1) and fully connected to the green icon
         // (0). Any other text gives -1, which is not an index added in InitializeImages.
         if (text == Util.HOST_PARTIALLY_CONNECTED)
            return 1;
         else if (text == Util.HOST_FULLY_CONNECTED)
            return 0;
         else
            return -1;
      }

      private void mListViewEx_FilterControlCreated(Object sender)
      {
         // The filter box searches only the name column and cannot be hidden.
         FilterControl.CanHide = false;
         FilterControl.FilterColumns.Add(mNameColumnHeaderEx);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      #region Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClustersListViewEx));
         this.mNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mConnectionStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAllocatedSpace = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mUsedSpace = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mNameColumnHeaderEx
         // 
         this.mNameColumnHeaderEx.AllowDuplicateText = true;
         this.mNameColumnHeaderEx.AntiAliasedText = false;
         this.mNameColumnHeaderEx.CanCollapseExpand = false;
         this.mNameColumnHeaderEx.CanDisposeFont = true;
         this.mNameColumnHeaderEx.CanDrag = true;
         this.mNameColumnHeaderEx.CanEdit = false;
         this.mNameColumnHeaderEx.CanEditMultiSelect = false;
         this.mNameColumnHeaderEx.CanResize = true;
         this.mNameColumnHeaderEx.CanShowHide = true;
         this.mNameColumnHeaderEx.CanSort = true;
         this.mNameColumnHeaderEx.CheckBoxImage = null;
         this.mNameColumnHeaderEx.CheckBoxImageCount = 5;
         this.mNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.CollapseExpandImage = null;
         this.mNameColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNameColumnHeaderEx.ColumnImage = null;
         this.mNameColumnHeaderEx.ColumnImageCount = 1;
         this.mNameColumnHeaderEx.ColumnImageCountEx = 1;
         this.mNameColumnHeaderEx.ColumnImageEx = null;
         this.mNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mNameColumnHeaderEx.Custom = false;
         this.mNameColumnHeaderEx.Disabled = false;
         this.mNameColumnHeaderEx.HasCheckBox = false;
         this.mNameColumnHeaderEx.HasMultiLineText = false;
         this.mNameColumnHeaderEx.HasRadioButton = false;
         this.mNameColumnHeaderEx.HdrColumnImageCount = 1;
         this.mNameColumnHeaderEx.HdrImageIndex = 0;
         this.mNameColumnHeaderEx.HeaderImage = null;
         this.mNameColumnHeaderEx.Hidden = false;
         this.mNameColumnHeaderEx.ImageOffset = 4;
         this.mNameColumnHeaderEx.IntegralHeight = false;
         this.mNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumnHeaderEx.LinkLabel = false;
         this.mNameColumnHeaderEx.RadioButtonImage = null;
         this.mNameColumnHeaderEx.RadioButtonImageCount = 6;
         this.mNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.Selected = false;
         this.mNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mNameColumnHeaderEx, "mNameColumnHeaderEx");
         this.mNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mNameColumnHeaderEx.TextEx = "";
         this.mNameColumnHeaderEx.TextWrap = false;
         this.mNameColumnHeaderEx.ToolTip = null;
         this.mNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ValidateValue = false;
         this.mNameColumnHeaderEx.WidthEx = 250;
         // 
         // mConnectionStatus
         // 
         this.mConnectionStatus.AllowDuplicateText = true;
         this.mConnectionStatus.AntiAliasedText = false;
         this.mConnectionStatus.CanCollapseExpand = false;
         this.mConnectionStatus.CanDisposeFont = true;
         this.mConnectionStatus.CanDrag = true;
         this.mConnectionStatus.CanEdit = false;
         this.mConnectionStatus.CanEditMultiSelect = false;
         this.mConnectionStatus.CanResize = true;
         this.mConnectionStatus.CanShowHide = true;
         this.mConnectionStatus.CanSort = true;
         this.mConnectionStatus.CheckBoxImage = null;
         this.mConnectionStatus.CheckBoxImageCount = 5;
         this.mConnectionStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mConnectionStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatus.CollapseExpandImage = null;
         this.mConnectionStatus.CollapseExpandImageCount = 2;
         this.mConnectionStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mConnectionStatus.ColumnImage = null;
         this.mConnectionStatus.ColumnImageCount = 1;
         this.mConnectionStatus.ColumnImageCountEx = 1;
         this.mConnectionStatus.ColumnImageEx = null;
         this.mConnectionStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mConnectionStatus.Custom = false;
         this.mConnectionStatus.Disabled = false;
         this.mConnectionStatus.HasCheckBox = false;
         this.mConnectionStatus.HasMultiLineText = false;
         this.mConnectionStatus.HasRadioButton = false;
         this.mConnectionStatus.HdrColumnImageCount = 1;
         this.mConnectionStatus.HdrImageIndex = 0;
         this.mConnectionStatus.HeaderImage = null;
         this.mConnectionStatus.Hidden = false;
         this.mConnectionStatus.ImageOffset = 4;
         this.mConnectionStatus.IntegralHeight = false;
         this.mConnectionStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mConnectionStatus.LinkColor = System.Drawing.Color.Blue;
         this.mConnectionStatus.LinkLabel = false;
         this.mConnectionStatus.RadioButtonImage = null;
         this.mConnectionStatus.RadioButtonImageCount = 6;
         this.mConnectionStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatus.Selected = false;
         this.mConnectionStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mConnectionStatus.TagEx = null;
         resources.ApplyResources(this.mConnectionStatus, "mConnectionStatus");
         this.mConnectionStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mConnectionStatus.TextEx = "";
         this.mConnectionStatus.TextWrap = false;
         this.mConnectionStatus.ToolTip = null;
         this.mConnectionStatus.TransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatus.ValidateValue = false;
         this.mConnectionStatus.WidthEx = 200;
         // 
         // mAllocatedSpace
         // 
         this.mAllocatedSpace.AllowDuplicateText = true;
         this.mAllocatedSpace.AntiAliasedText = false;
         this.mAllocatedSpace.CanCollapseExpand = false;
         this.mAllocatedSpace.CanDisposeFont = true;
         this.mAllocatedSpace.CanDrag = true;
         this.mAllocatedSpace.CanEdit = false;
         this.mAllocatedSpace.CanEditMultiSelect = false;
         this.mAllocatedSpace.CanResize = true;
         this.mAllocatedSpace.CanShowHide = true;
         this.mAllocatedSpace.CanSort = true;
         this.mAllocatedSpace.CheckBoxImage = null;
         this.mAllocatedSpace.CheckBoxImageCount = 5;
         this.mAllocatedSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mAllocatedSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAllocatedSpace.CollapseExpandImage = null;
         this.mAllocatedSpace.CollapseExpandImageCount = 2;
         this.mAllocatedSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAllocatedSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mAllocatedSpace.ColumnImage = null;
         this.mAllocatedSpace.ColumnImageCount = 1;
         this.mAllocatedSpace.ColumnImageCountEx = 1;
         this.mAllocatedSpace.ColumnImageEx = null;
         this.mAllocatedSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mAllocatedSpace.Custom = false;
         this.mAllocatedSpace.Disabled = false;
         this.mAllocatedSpace.HasCheckBox = false;
         this.mAllocatedSpace.HasMultiLineText = false;
         this.mAllocatedSpace.HasRadioButton = false;
         this.mAllocatedSpace.HdrColumnImageCount = 1;
         this.mAllocatedSpace.HdrImageIndex = 0;
         this.mAllocatedSpace.HeaderImage = null;
         this.mAllocatedSpace.Hidden = false;
         this.mAllocatedSpace.ImageOffset = 4;
         this.mAllocatedSpace.IntegralHeight = false;
         this.mAllocatedSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAllocatedSpace.LinkColor = System.Drawing.Color.Blue;
         this.mAllocatedSpace.LinkLabel = false;
         this.mAllocatedSpace.RadioButtonImage = null;
         this.mAllocatedSpace.RadioButtonImageCount = 6;
         this.mAllocatedSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAllocatedSpace.Selected = false;
         this.mAllocatedSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAllocatedSpace.TagEx = null;
         resources.ApplyResources(this.mAllocatedSpace, "mAllocatedSpace");
         this.mAllocatedSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mAllocatedSpace.TextEx = "";
         this.mAllocatedSpace.TextWrap = false;
         this.mAllocatedSpace.ToolTip = null;
         this.mAllocatedSpace.TransparentColor = System.Drawing.Color.Empty;
         this.mAllocatedSpace.ValidateValue = false;
         this.mAllocatedSpace.WidthEx = 200;
         // 
         // mUsedSpace
         // 
         this.mUsedSpace.AllowDuplicateText = true;
         this.mUsedSpace.AntiAliasedText = false;
         this.mUsedSpace.CanCollapseExpand = false;
         this.mUsedSpace.CanDisposeFont = true;
         this.mUsedSpace.CanDrag = true;
         this.mUsedSpace.CanEdit = false;
         this.mUsedSpace.CanEditMultiSelect = false;
         this.mUsedSpace.CanResize = true;
         this.mUsedSpace.CanShowHide = true;
         this.mUsedSpace.CanSort = true;
         this.mUsedSpace.CheckBoxImage = null;
         this.mUsedSpace.CheckBoxImageCount = 5;
         this.mUsedSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mUsedSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mUsedSpace.CollapseExpandImage = null;
         this.mUsedSpace.CollapseExpandImageCount = 2;
         this.mUsedSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mUsedSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mUsedSpace.ColumnImage = null;
         this.mUsedSpace.ColumnImageCount = 1;
         this.mUsedSpace.ColumnImageCountEx = 1;
         this.mUsedSpace.ColumnImageEx = null;
         this.mUsedSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mUsedSpace.Custom = false;
         this.mUsedSpace.Disabled = false;
         this.mUsedSpace.HasCheckBox = false;
         this.mUsedSpace.HasMultiLineText = false;
         this.mUsedSpace.HasRadioButton = false;
         this.mUsedSpace.HdrColumnImageCount = 1;
         this.mUsedSpace.HdrImageIndex = 0;
         this.mUsedSpace.HeaderImage = null;
         this.mUsedSpace.Hidden = false;
         this.mUsedSpace.ImageOffset = 4;
         this.mUsedSpace.IntegralHeight = false;
         this.mUsedSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mUsedSpace.LinkColor = System.Drawing.Color.Blue;
         this.mUsedSpace.LinkLabel = false;
         this.mUsedSpace.RadioButtonImage = null;
         this.mUsedSpace.RadioButtonImageCount = 6;
         this.mUsedSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mUsedSpace.Selected = false;
         this.mUsedSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mUsedSpace.TagEx = null;
         resources.ApplyResources(this.mUsedSpace, "mUsedSpace");
         this.mUsedSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mUsedSpace.TextEx = "";
         this.mUsedSpace.TextWrap = false;
         this.mUsedSpace.ToolTip = null;
         this.mUsedSpace.TransparentColor = System.Drawing.Color.Empty;
         this.mUsedSpace.ValidateValue = false;
         this.mUsedSpace.WidthEx = 200;
         // 
         // ClustersListViewEx
         // 
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeaderEx,
            this.mConnectionStatus,
            this.mAllocatedSpace,
            this.mUsedSpace});
         this.ColumnsEx.Add(this.mNameColumnHeaderEx);
         this.ColumnsEx.Add(this.mConnectionStatus);
         this.ColumnsEx.Add(this.mAllocatedSpace);
         this.ColumnsEx.Add(this.mUsedSpace);
         this.DefaultShowFiltering = true;
         this.HasFilterControl = true;
         this.HeaderControlHeight = 47;
         this.Loading = true;
         this.SingleSelect = true;
         this.UseCompatibleStateImageBehavior = false;
         this.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mListViewEx_FilterControlCreated);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
