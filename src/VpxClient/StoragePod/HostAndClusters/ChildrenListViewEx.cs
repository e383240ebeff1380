/*
 * Shows one row for each HostData in a three-column list: the host name with the host icon, the
 * datastore connection count, and the connection details text. PopulateListViewEx replaces the
 * rows inside one BeginUpdate/EndUpdate pair. It then clears the Loading flag that
 * InitializeComponent sets. Once the filter control is created, it filters on the name column
 * only.
 */
using System.Windows.Forms;
using VpxClient.Common.Localization;
using System.Collections.Generic;

namespace VpxClient.StoragePod.HostAndClusters
{
   public class ChildrenListViewEx : EvteTo.CustomControls.ListViewEx
   {
      public ChildrenListViewEx()
      {
         InitializeComponent();
         InitializeImages();
      }

      private void InitializeImages()
      {
         mNameColumn.AddColumnImage(Resource.GetImage("icons/host"));
      }

      #region Designer Provided Code

      private System.ComponentModel.IContainer components;

      /// <summary>
      /// These values are used as sub item column indexes, so their order must match the order in
      /// which InitializeComponent adds the columns.
      /// </summary>
      public enum ColumnsId 
      {
         Name,
         DatastoreConnections,
         ConectionDetails
      }
      
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mDatastoreConnectionsColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mConectionDetails;

      #endregion

      #region Populate list

      /// <summary>
      /// A null list leaves the existing rows in place. An empty list clears them and still ends
      /// the loading state.
      /// </summary>
      public void PopulateListViewEx(IList<HostData> dataList)
      {
         if (dataList == null)
            return;
         
         RemoveItems(true);

         BeginUpdate();
         foreach (HostData data in dataList)
            CreateListViewItem(data);

         // InitializeComponent sets Loading to true; it is cleared here only after the rows are
         // filled.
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

      private void CreateListViewItem(HostData dataObject)
      {
         ListViewItem item = AddItem(dataObject.Name, 0);
         SetItemTag(item, dataObject);
         // The connection count is an int, so it is turned into text for the sub item.
         AddSimpleTextSubItem(item, string.Empty, (int)ColumnsId.DatastoreConnections, dataObject.DatastoreConnections.ToString());
         AddSimpleTextSubItem(item, string.Empty, (int)ColumnsId.ConectionDetails, dataObject.ConectionDetails);
         Items.Add(item);
      }

      #endregion

      #region Filter Control

      /// <summary>
      /// Makes the name column the only column the filter searches.
      /// </summary>
      private void mListViewEx_FilterControlCreated(object sender)
      {
         FilterControl.CanHide = false;
         FilterControl.FilterColumns.Add(mNameColumn);
      }
      #endregion

      #region Dispose

      protected override void Dispose( bool disposing )
      {
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      #endregion

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildrenListViewEx));
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDatastoreConnectionsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mConectionDetails = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mNameColumn
         // 
         this.mNameColumn.AllowDuplicateText = true;
         this.mNameColumn.AntiAliasedText = false;
         this.mNameColumn.CanCollapseExpand = false;
         this.mNameColumn.CanDisposeFont = true;
         this.mNameColumn.CanDrag = true;
         this.mNameColumn.CanEdit = false;
         this.mNameColumn.CanEditMultiSelect = false;
         this.mNameColumn.CanResize = true;
         this.mNameColumn.CanShowHide = true;
         this.mNameColumn.CanSort = true;
         this.mNameColumn.CheckBoxImage = null;
         this.mNameColumn.CheckBoxImageCount = 5;
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mNameColumn.Custom = false;
         this.mNameColumn.Disabled = false;
         this.mNameColumn.HasCheckBox = false;
         this.mNameColumn.HasMultiLineText = false;
         this.mNameColumn.HasRadioButton = false;
         this.mNameColumn.HdrColumnImageCount = 1;
         this.mNameColumn.HdrImageIndex = 0;
         this.mNameColumn.HeaderImage = null;
         this.mNameColumn.Hidden = false;
         this.mNameColumn.ImageOffset = 4;
         this.mNameColumn.IntegralHeight = false;
         this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumn.LinkLabel = false;
         this.mNameColumn.RadioButtonImage = null;
         this.mNameColumn.RadioButtonImageCount = 6;
         this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.Selected = false;
         this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumn.TagEx = null;
         resources.ApplyResources(this.mNameColumn, "mNameColumn");
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 250;
         // 
         // mDatastoreConnectionsColumn
         // 
         this.mDatastoreConnectionsColumn.AllowDuplicateText = true;
         this.mDatastoreConnectionsColumn.AntiAliasedText = false;
         this.mDatastoreConnectionsColumn.CanCollapseExpand = false;
         this.mDatastoreConnectionsColumn.CanDisposeFont = true;
         this.mDatastoreConnectionsColumn.CanDrag = true;
         this.mDatastoreConnectionsColumn.CanEdit = false;
         this.mDatastoreConnectionsColumn.CanEditMultiSelect = false;
         this.mDatastoreConnectionsColumn.CanResize = true;
         this.mDatastoreConnectionsColumn.CanShowHide = true;
         this.mDatastoreConnectionsColumn.CanSort = true;
         this.mDatastoreConnectionsColumn.CheckBoxImage = null;
         this.mDatastoreConnectionsColumn.CheckBoxImageCount = 5;
         this.mDatastoreConnectionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mDatastoreConnectionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreConnectionsColumn.CollapseExpandImage = null;
         this.mDatastoreConnectionsColumn.CollapseExpandImageCount = 2;
         this.mDatastoreConnectionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreConnectionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mDatastoreConnectionsColumn.ColumnImage = null;
         this.mDatastoreConnectionsColumn.ColumnImageCount = 1;
         this.mDatastoreConnectionsColumn.ColumnImageCountEx = 1;
         this.mDatastoreConnectionsColumn.ColumnImageEx = null;
         this.mDatastoreConnectionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDatastoreConnectionsColumn.Custom = false;
         this.mDatastoreConnectionsColumn.Disabled = false;
         this.mDatastoreConnectionsColumn.HasCheckBox = false;
         this.mDatastoreConnectionsColumn.HasMultiLineText = false;
         this.mDatastoreConnectionsColumn.HasRadioButton = false;
         this.mDatastoreConnectionsColumn.HdrColumnImageCount = 1;
         this.mDatastoreConnectionsColumn.HdrImageIndex = 0;
         this.mDatastoreConnectionsColumn.HeaderImage = null;
         this.mDatastoreConnectionsColumn.Hidden = false;
         this.mDatastoreConnectionsColumn.ImageOffset = 4;
         this.mDatastoreConnectionsColumn.IntegralHeight = false;
         this.mDatastoreConnectionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDatastoreConnectionsColumn.LinkColor = System.Drawing.Color.Blue;
         this.mDatastoreConnectionsColumn.LinkLabel = false;
         this.mDatastoreConnectionsColumn.RadioButtonImage = null;
         this.mDatastoreConnectionsColumn.RadioButtonImageCount = 6;
         this.mDatastoreConnectionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreConnectionsColumn.Selected = false;
         this.mDatastoreConnectionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDatastoreConnectionsColumn.TagEx = null;
         resources.ApplyResources(this.mDatastoreConnectionsColumn, "mDatastoreConnectionsColumn");
         this.mDatastoreConnectionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mDatastoreConnectionsColumn.TextEx = "";
         this.mDatastoreConnectionsColumn.TextWrap = false;
         this.mDatastoreConnectionsColumn.ToolTip = null;
         this.mDatastoreConnectionsColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreConnectionsColumn.ValidateValue = false;
         this.mDatastoreConnectionsColumn.WidthEx = 200;
         // 
         // mConectionDetails
         // 
         this.mConectionDetails.AllowDuplicateText = true;
         this.mConectionDetails.AntiAliasedText = false;
         this.mConectionDetails.CanCollapseExpand = false;
         this.mConectionDetails.CanDisposeFont = true;
         this.mConectionDetails.CanDrag = true;
         this.mConectionDetails.CanEdit = false;
         this.mConectionDetails.CanEditMultiSelect = false;
         this.mConectionDetails.CanResize = true;
         this.mConectionDetails.CanShowHide = true;
         this.mConectionDetails.CanSort = true;
         this.mConectionDetails.CheckBoxImage = null;
         this.mConectionDetails.CheckBoxImageCount = 5;
         this.mConectionDetails.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mConectionDetails.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mConectionDetails.CollapseExpandImage = null;
         this.mConectionDetails.CollapseExpandImageCount = 2;
         this.mConectionDetails.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mConectionDetails.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mConectionDetails.ColumnImage = null;
         this.mConectionDetails.ColumnImageCount = 1;
         this.mConectionDetails.ColumnImageCountEx = 1;
         this.mConectionDetails.ColumnImageEx = null;
         this.mConectionDetails.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mConectionDetails.Custom = false;
         this.mConectionDetails.Disabled = false;
         this.mConectionDetails.HasCheckBox = false;
         this.mConectionDetails.HasMultiLineText = false;
         this.mConectionDetails.HasRadioButton = false;
         this.mConectionDetails.HdrColumnImageCount = 1;
         this.mConectionDetails.HdrImageIndex = 0;
         this.mConectionDetails.HeaderImage = null;
         this.mConectionDetails.Hidden = false;
         this.mConectionDetails.ImageOffset = 4;
         this.mConectionDetails.IntegralHeight = false;
         this.mConectionDetails.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mConectionDetails.LinkColor = System.Drawing.Color.Blue;
         this.mConectionDetails.LinkLabel = false;
         this.mConectionDetails.RadioButtonImage = null;
         this.mConectionDetails.RadioButtonImageCount = 6;
         this.mConectionDetails.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mConectionDetails.Selected = false;
         this.mConectionDetails.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mConectionDetails.TagEx = null;
         resources.ApplyResources(this.mConectionDetails, "mConectionDetails");
         this.mConectionDetails.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mConectionDetails.TextEx = "";
         this.mConectionDetails.TextWrap = false;
         this.mConectionDetails.ToolTip = null;
         this.mConectionDetails.TransparentColor = System.Drawing.Color.Empty;
         this.mConectionDetails.ValidateValue = false;
         this.mConectionDetails.WidthEx = 200;
         // 
         // ChildrenListViewEx
         // 
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mDatastoreConnectionsColumn,
            this.mConectionDetails});
         this.ColumnsEx.Add(this.mNameColumn);
         this.ColumnsEx.Add(this.mDatastoreConnectionsColumn);
         this.ColumnsEx.Add(this.mConectionDetails);
         this.HeaderControlHeight = 47;
         this.Loading = true;
         this.SingleSelect = true;
         this.DefaultShowFiltering = true;
         this.HasFilterControl = true;
         this.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mListViewEx_FilterControlCreated);
         resources.ApplyResources(this, "$this");
         this.UseCompatibleStateImageBehavior = false;
         this.ResumeLayout(false);
      }
      #endregion
   }
}
