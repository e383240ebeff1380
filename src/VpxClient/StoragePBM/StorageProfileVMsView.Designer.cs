namespace VpxClient.StoragePBM {
   partial class StorageProfileVMsView {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if (disposing && (components != null)) {
            components.Dispose( );
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent( ) {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StorageProfileVMsView ) );
         this.mHeaderPanel = new System.Windows.Forms.Panel();
         this.mCommandsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mRefreshLink = new VpxClient.HostConfig.LinkButton();
         this.mCheckComplianceLink = new VpxClient.HostConfig.LinkButton();
         this.mComplianceListPanel = new System.Windows.Forms.Panel();
         this.mComplianceList = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mComplianceStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLastCheckedColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mComplianceFailureColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mHeaderPanel.SuspendLayout();
         this.mCommandsFlowLayoutPanel.SuspendLayout();
         this.mComplianceListPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHeaderPanel
         // 
         this.mHeaderPanel.Controls.Add(this.mCommandsFlowLayoutPanel);
         resources.ApplyResources(this.mHeaderPanel, "mHeaderPanel");
         this.mHeaderPanel.Name = "mHeaderPanel";
         // 
         // mCommandsFlowLayoutPanel
         // 
         resources.ApplyResources(this.mCommandsFlowLayoutPanel, "mCommandsFlowLayoutPanel");
         this.mCommandsFlowLayoutPanel.Controls.Add(this.mRefreshLink);
         this.mCommandsFlowLayoutPanel.Controls.Add(this.mCheckComplianceLink);
         this.mCommandsFlowLayoutPanel.Name = "mCommandsFlowLayoutPanel";
         // 
         // mRefreshLink
         // 
         resources.ApplyResources(this.mRefreshLink, "mRefreshLink");
         this.mRefreshLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRefreshLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLink.Name = "mRefreshLink";
         this.mRefreshLink.TabStop = true;
         this.mRefreshLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshLink_LinkClicked);
         // 
         // mCheckComplianceLink
         // 
         resources.ApplyResources(this.mCheckComplianceLink, "mCheckComplianceLink");
         this.mCheckComplianceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mCheckComplianceLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mCheckComplianceLink.Name = "mCheckComplianceLink";
         this.mCheckComplianceLink.TabStop = true;
         this.mCheckComplianceLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mCheckComplianceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCheckComplianceLink_LinkClicked);
         // 
         // mComplianceListPanel
         // 
         this.mComplianceListPanel.Controls.Add(this.mComplianceList);
         resources.ApplyResources(this.mComplianceListPanel, "mComplianceListPanel");
         this.mComplianceListPanel.Name = "mComplianceListPanel";
         // 
         // mComplianceList
         // 
         this.mComplianceList.AllowColumnReorder = true;
         this.mComplianceList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mComplianceList.AntiAliasedText = false;
         this.mComplianceList.ApplyMultiSelectionChanges = false;
         this.mComplianceList.AutoResizeVertical = false;
         this.mComplianceList.AutoSizeColumn = false;
         this.mComplianceList.AutoSizeLastCol = true;
         this.mComplianceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mComplianceList.CacheFilteredItems = true;
         this.mComplianceList.CanSelectColumn = true;
         this.mComplianceList.CanSelectSubItem = true;
         this.mComplianceList.CanShowHeaderContextMenu = true;
         this.mComplianceList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mComplianceList.CenterDraw = true;
         this.mComplianceList.ChangeSelectionOnRightClick = true;
         this.mComplianceList.CollapseExpandColumn = null;
         this.mComplianceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mComplianceStatusColumn,
            this.mLastCheckedColumn,
            this.mComplianceFailureColumn});
         this.mComplianceList.ColumnsEx.Add(this.mNameColumn);
         this.mComplianceList.ColumnsEx.Add(this.mComplianceStatusColumn);
         this.mComplianceList.ColumnsEx.Add(this.mLastCheckedColumn);
         this.mComplianceList.ColumnsEx.Add(this.mComplianceFailureColumn);
         this.mComplianceList.ComboBoxAutoSuggest = false;
         this.mComplianceList.DefaultFilterColumns = null;
         this.mComplianceList.DefaultImageColumn = 0;
         this.mComplianceList.DefaultImageColumnIndex = -1;
         this.mComplianceList.DefaultInlineEditColumnIndex = -1;
         this.mComplianceList.DefaultShowFiltering = true;
         this.mComplianceList.DesignProp = true;
         this.mComplianceList.DisplayMessage = "";
         resources.ApplyResources(this.mComplianceList, "mComplianceList");
         this.mComplianceList.DoubleBuffer = true;
         this.mComplianceList.DrawGrid = false;
         this.mComplianceList.EnableClipboardCopying = true;
         this.mComplianceList.EnableContextMenu = true;
         this.mComplianceList.EnableDelete = false;
         this.mComplianceList.EnableDrag = true;
         this.mComplianceList.EnableRename = true;
         this.mComplianceList.EnableSetRedraw = true;
         this.mComplianceList.EnableShowInView = false;
         this.mComplianceList.EnableShowInViewColor = false;
         this.mComplianceList.EnableSubitemSelection = false;
         this.mComplianceList.EndDrag = false;
         this.mComplianceList.EndTrack = false;
         this.mComplianceList.EscapeEdit = false;
         this.mComplianceList.FullRowSelect = true;
         this.mComplianceList.HasEmbeddedControls = false;
         this.mComplianceList.HasFilterControl = true;
         this.mComplianceList.HeaderColumnsWidthProp = "";
         this.mComplianceList.HeaderControlHeight = 47;
         this.mComplianceList.HeaderControlIntegral = 1;
         this.mComplianceList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mComplianceList.InitialExpandState = true;
         this.mComplianceList.InsertItems = false;
         this.mComplianceList.IntegralHeight = false;
         this.mComplianceList.ItemHeight = 17;
         this.mComplianceList.Loading = false;
         this.mComplianceList.MatrixView = false;
         this.mComplianceList.MaxLengthInlineEditing = 80;
         this.mComplianceList.Name = "mComplianceList";
         this.mComplianceList.PropagateCheckboxStates = true;
         this.mComplianceList.RemoveSelectionOnClick = true;
         this.mComplianceList.RemovingItems = false;
         this.mComplianceList.SavePropWhenDestroyed = false;
         this.mComplianceList.SavePropWhenModified = true;
         this.mComplianceList.ShowLines = false;
         this.mComplianceList.SingleSelect = true;
         this.mComplianceList.SortedColumnProp = "";
         this.mComplianceList.SubitemSelectionIndex = -1;
         this.mComplianceList.TopLevelContextMenu = true;
         this.mComplianceList.UseCompatibleStateImageBehavior = false;
         this.mComplianceList.UseDefaultLinkColor = true;
         this.mComplianceList.UseHeaderFont = true;
         this.mComplianceList.UseInitialExpandState = true;
         this.mComplianceList.View = System.Windows.Forms.View.Details;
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
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Hyperlink;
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
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 220;
         // 
         // mComplianceStatusColumn
         // 
         this.mComplianceStatusColumn.AllowDuplicateText = true;
         this.mComplianceStatusColumn.AntiAliasedText = false;
         this.mComplianceStatusColumn.CanCollapseExpand = false;
         this.mComplianceStatusColumn.CanDisposeFont = true;
         this.mComplianceStatusColumn.CanDrag = true;
         this.mComplianceStatusColumn.CanEdit = false;
         this.mComplianceStatusColumn.CanEditMultiSelect = false;
         this.mComplianceStatusColumn.CanResize = true;
         this.mComplianceStatusColumn.CanShowHide = true;
         this.mComplianceStatusColumn.CanSort = true;
         this.mComplianceStatusColumn.CheckBoxImage = null;
         this.mComplianceStatusColumn.CheckBoxImageCount = 5;
         this.mComplianceStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mComplianceStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatusColumn.CollapseExpandImage = null;
         this.mComplianceStatusColumn.CollapseExpandImageCount = 2;
         this.mComplianceStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mComplianceStatusColumn.ColumnImage = null;
         this.mComplianceStatusColumn.ColumnImageCount = 1;
         this.mComplianceStatusColumn.ColumnImageCountEx = 1;
         this.mComplianceStatusColumn.ColumnImageEx = null;
         this.mComplianceStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Hyperlink;
         this.mComplianceStatusColumn.Custom = false;
         this.mComplianceStatusColumn.Disabled = false;
         this.mComplianceStatusColumn.HasCheckBox = false;
         this.mComplianceStatusColumn.HasMultiLineText = false;
         this.mComplianceStatusColumn.HasRadioButton = false;
         this.mComplianceStatusColumn.HdrColumnImageCount = 1;
         this.mComplianceStatusColumn.HdrImageIndex = 0;
         this.mComplianceStatusColumn.HeaderImage = null;
         this.mComplianceStatusColumn.Hidden = false;
         this.mComplianceStatusColumn.ImageOffset = 4;
         this.mComplianceStatusColumn.IntegralHeight = false;
         this.mComplianceStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mComplianceStatusColumn.LinkColor = System.Drawing.Color.Blue;
         this.mComplianceStatusColumn.LinkLabel = false;
         this.mComplianceStatusColumn.RadioButtonImage = null;
         this.mComplianceStatusColumn.RadioButtonImageCount = 6;
         this.mComplianceStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatusColumn.Selected = false;
         this.mComplianceStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mComplianceStatusColumn.TagEx = null;
         resources.ApplyResources(this.mComplianceStatusColumn, "mComplianceStatusColumn");
         this.mComplianceStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mComplianceStatusColumn.TextEx = "";
         this.mComplianceStatusColumn.TextWrap = false;
         this.mComplianceStatusColumn.ToolTip = null;
         this.mComplianceStatusColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatusColumn.ValidateValue = false;
         this.mComplianceStatusColumn.WidthEx = 150;
         // 
         // mLastCheckedColumn
         // 
         this.mLastCheckedColumn.AllowDuplicateText = true;
         this.mLastCheckedColumn.AntiAliasedText = false;
         this.mLastCheckedColumn.CanCollapseExpand = false;
         this.mLastCheckedColumn.CanDisposeFont = true;
         this.mLastCheckedColumn.CanDrag = true;
         this.mLastCheckedColumn.CanEdit = false;
         this.mLastCheckedColumn.CanEditMultiSelect = false;
         this.mLastCheckedColumn.CanResize = true;
         this.mLastCheckedColumn.CanShowHide = true;
         this.mLastCheckedColumn.CanSort = true;
         this.mLastCheckedColumn.CheckBoxImage = null;
         this.mLastCheckedColumn.CheckBoxImageCount = 5;
         this.mLastCheckedColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mLastCheckedColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mLastCheckedColumn.CollapseExpandImage = null;
         this.mLastCheckedColumn.CollapseExpandImageCount = 2;
         this.mLastCheckedColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mLastCheckedColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mLastCheckedColumn.ColumnImage = null;
         this.mLastCheckedColumn.ColumnImageCount = 1;
         this.mLastCheckedColumn.ColumnImageCountEx = 1;
         this.mLastCheckedColumn.ColumnImageEx = null;
         this.mLastCheckedColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Hyperlink;
         this.mLastCheckedColumn.Custom = false;
         this.mLastCheckedColumn.Disabled = false;
         this.mLastCheckedColumn.HasCheckBox = false;
         this.mLastCheckedColumn.HasMultiLineText = false;
         this.mLastCheckedColumn.HasRadioButton = false;
         this.mLastCheckedColumn.HdrColumnImageCount = 1;
         this.mLastCheckedColumn.HdrImageIndex = 0;
         this.mLastCheckedColumn.HeaderImage = null;
         this.mLastCheckedColumn.Hidden = false;
         this.mLastCheckedColumn.ImageOffset = 4;
         this.mLastCheckedColumn.IntegralHeight = false;
         this.mLastCheckedColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mLastCheckedColumn.LinkColor = System.Drawing.Color.Blue;
         this.mLastCheckedColumn.LinkLabel = false;
         this.mLastCheckedColumn.RadioButtonImage = null;
         this.mLastCheckedColumn.RadioButtonImageCount = 6;
         this.mLastCheckedColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mLastCheckedColumn.Selected = false;
         this.mLastCheckedColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mLastCheckedColumn.TagEx = null;
         resources.ApplyResources(this.mLastCheckedColumn, "mLastCheckedColumn");
         this.mLastCheckedColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mLastCheckedColumn.TextEx = "";
         this.mLastCheckedColumn.TextWrap = false;
         this.mLastCheckedColumn.ToolTip = null;
         this.mLastCheckedColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mLastCheckedColumn.ValidateValue = false;
         this.mLastCheckedColumn.WidthEx = 155;
         // 
         // mComplianceFailureColumn
         // 
         this.mComplianceFailureColumn.AllowDuplicateText = true;
         this.mComplianceFailureColumn.AntiAliasedText = false;
         this.mComplianceFailureColumn.CanCollapseExpand = false;
         this.mComplianceFailureColumn.CanDisposeFont = true;
         this.mComplianceFailureColumn.CanDrag = true;
         this.mComplianceFailureColumn.CanEdit = false;
         this.mComplianceFailureColumn.CanEditMultiSelect = false;
         this.mComplianceFailureColumn.CanResize = true;
         this.mComplianceFailureColumn.CanShowHide = true;
         this.mComplianceFailureColumn.CanSort = true;
         this.mComplianceFailureColumn.CheckBoxImage = null;
         this.mComplianceFailureColumn.CheckBoxImageCount = 5;
         this.mComplianceFailureColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mComplianceFailureColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceFailureColumn.CollapseExpandImage = null;
         this.mComplianceFailureColumn.CollapseExpandImageCount = 2;
         this.mComplianceFailureColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceFailureColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mComplianceFailureColumn.ColumnImage = null;
         this.mComplianceFailureColumn.ColumnImageCount = 1;
         this.mComplianceFailureColumn.ColumnImageCountEx = 1;
         this.mComplianceFailureColumn.ColumnImageEx = null;
         this.mComplianceFailureColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Hyperlink;
         this.mComplianceFailureColumn.Custom = false;
         this.mComplianceFailureColumn.Disabled = false;
         this.mComplianceFailureColumn.HasCheckBox = false;
         this.mComplianceFailureColumn.HasMultiLineText = true;
         this.mComplianceFailureColumn.HasRadioButton = false;
         this.mComplianceFailureColumn.HdrColumnImageCount = 1;
         this.mComplianceFailureColumn.HdrImageIndex = 0;
         this.mComplianceFailureColumn.HeaderImage = null;
         this.mComplianceFailureColumn.Hidden = false;
         this.mComplianceFailureColumn.ImageOffset = 4;
         this.mComplianceFailureColumn.IntegralHeight = false;
         this.mComplianceFailureColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mComplianceFailureColumn.LinkColor = System.Drawing.Color.Blue;
         this.mComplianceFailureColumn.LinkLabel = false;
         this.mComplianceFailureColumn.RadioButtonImage = null;
         this.mComplianceFailureColumn.RadioButtonImageCount = 6;
         this.mComplianceFailureColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceFailureColumn.Selected = false;
         this.mComplianceFailureColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mComplianceFailureColumn.TagEx = null;
         resources.ApplyResources(this.mComplianceFailureColumn, "mComplianceFailureColumn");
         this.mComplianceFailureColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mComplianceFailureColumn.TextEx = "";
         this.mComplianceFailureColumn.TextWrap = true;
         this.mComplianceFailureColumn.ToolTip = null;
         this.mComplianceFailureColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mComplianceFailureColumn.ValidateValue = false;
         this.mComplianceFailureColumn.WidthEx = 100;
         // 
         // StorageProfileVMsView
         // 
         this.Controls.Add(this.mComplianceListPanel);
         this.Controls.Add(this.mHeaderPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "StorageProfileVMsView";
         this.mHeaderPanel.ResumeLayout(false);
         this.mHeaderPanel.PerformLayout();
         this.mCommandsFlowLayoutPanel.ResumeLayout(false);
         this.mCommandsFlowLayoutPanel.PerformLayout();
         this.mComplianceListPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
      private System.Windows.Forms.Panel mHeaderPanel;
      private System.Windows.Forms.Panel mComplianceListPanel;
      private EvteTo.CustomControls.ListViewEx mComplianceList;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mComplianceStatusColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mLastCheckedColumn;
      private System.Windows.Forms.FlowLayoutPanel mCommandsFlowLayoutPanel;
      private VpxClient.HostConfig.LinkButton mRefreshLink;
      private VpxClient.HostConfig.LinkButton mCheckComplianceLink;
      private EvteTo.CustomControls.ColumnHeaderEx mComplianceFailureColumn;
   }
}
