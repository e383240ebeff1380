namespace VpxClient.DVS
{
   partial class NetworkAdapters
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkAdapters));
         this.statisHostLabel = new System.Windows.Forms.Label();
         this.staticAdapter = new System.Windows.Forms.Label();
         this.mLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPanelNoHostsInfo = new System.Windows.Forms.Panel();
         this.mLabelNoHosts = new System.Windows.Forms.Label();
         this.mPictureBoxWarn = new System.Windows.Forms.PictureBox();
         this.mPanelEditUplinkInfo = new System.Windows.Forms.Panel();
         this.mPictureBoxEdit = new System.Windows.Forms.PictureBox();
         this.staticNote = new System.Windows.Forms.Label();
         this.mListPnics = new EvteTo.CustomControls.ListViewEx();
         this.mColumnPnic = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnUplink = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mListHosts = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHost = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLayoutPanel.SuspendLayout();
         this.mPanelNoHostsInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).BeginInit();
         this.mPanelEditUplinkInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).BeginInit();
         this.SuspendLayout();
         // 
         // statisHostLabel
         // 
         resources.ApplyResources(this.statisHostLabel, "statisHostLabel");
         this.statisHostLabel.Name = "statisHostLabel";
         // 
         // staticAdapter
         // 
         resources.ApplyResources(this.staticAdapter, "staticAdapter");
         this.staticAdapter.Name = "staticAdapter";
         // 
         // mLayoutPanel
         // 
         resources.ApplyResources(this.mLayoutPanel, "mLayoutPanel");
         this.mLayoutPanel.Controls.Add(this.mPanelNoHostsInfo);
         this.mLayoutPanel.Controls.Add(this.mPanelEditUplinkInfo);
         this.mLayoutPanel.MaximumSize = new System.Drawing.Size(600, 0);
         this.mLayoutPanel.Name = "mLayoutPanel";
         // 
         // mPanelNoHostsInfo
         // 
         resources.ApplyResources(this.mPanelNoHostsInfo, "mPanelNoHostsInfo");
         this.mPanelNoHostsInfo.Controls.Add(this.mLabelNoHosts);
         this.mPanelNoHostsInfo.Controls.Add(this.mPictureBoxWarn);
         this.mPanelNoHostsInfo.Name = "mPanelNoHostsInfo";
         // 
         // mLabelNoHosts
         // 
         resources.ApplyResources(this.mLabelNoHosts, "mLabelNoHosts");
         this.mLabelNoHosts.MaximumSize = new System.Drawing.Size(550, 0);
         this.mLabelNoHosts.Name = "mLabelNoHosts";
         // 
         // mPictureBoxWarn
         // 
         resources.ApplyResources(this.mPictureBoxWarn, "mPictureBoxWarn");
         this.mPictureBoxWarn.Name = "mPictureBoxWarn";
         this.mPictureBoxWarn.TabStop = false;
         // 
         // mPanelEditUplinkInfo
         // 
         resources.ApplyResources(this.mPanelEditUplinkInfo, "mPanelEditUplinkInfo");
         this.mPanelEditUplinkInfo.Controls.Add(this.mPictureBoxEdit);
         this.mPanelEditUplinkInfo.Controls.Add(this.staticNote);
         this.mPanelEditUplinkInfo.Name = "mPanelEditUplinkInfo";
         // 
         // mPictureBoxEdit
         // 
         resources.ApplyResources(this.mPictureBoxEdit, "mPictureBoxEdit");
         this.mPictureBoxEdit.Name = "mPictureBoxEdit";
         this.mPictureBoxEdit.TabStop = false;
         // 
         // staticNote
         // 
         resources.ApplyResources(this.staticNote, "staticNote");
         this.staticNote.MaximumSize = new System.Drawing.Size(550, 0);
         this.staticNote.Name = "staticNote";
         // 
         // mListPnics
         // 
         this.mListPnics.AllowColumnReorder = true;
         this.mListPnics.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListPnics.AntiAliasedText = false;
         this.mListPnics.ApplyMultiSelectionChanges = false;
         this.mListPnics.AutoResizeVertical = false;
         this.mListPnics.AutoSizeColumn = false;
         this.mListPnics.AutoSizeLastCol = false;
         this.mListPnics.CacheFilteredItems = false;
         this.mListPnics.CanSelectColumn = true;
         this.mListPnics.CanSelectSubItem = true;
         this.mListPnics.CanShowHeaderContextMenu = true;
         this.mListPnics.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListPnics.CenterDraw = true;
         this.mListPnics.ChangeSelectionOnRightClick = true;
         this.mListPnics.CollapseExpandColumn = null;
         this.mListPnics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnPnic,
            this.mColumnUplink});
         this.mListPnics.ColumnsEx.Add(this.mColumnPnic);
         this.mListPnics.ColumnsEx.Add(this.mColumnUplink);
         this.mListPnics.ComboBoxAutoSuggest = false;
         this.mListPnics.DefaultFilterColumns = null;
         this.mListPnics.DefaultImageColumn = 0;
         this.mListPnics.DefaultImageColumnIndex = -1;
         this.mListPnics.DefaultInlineEditColumnIndex = -1;
         this.mListPnics.DefaultShowFiltering = false;
         this.mListPnics.DesignProp = true;
         this.mListPnics.DisplayMessage = "";
         this.mListPnics.DoubleBuffer = true;
         this.mListPnics.DrawGrid = false;
         this.mListPnics.EnableClipboardCopying = true;
         this.mListPnics.EnableContextMenu = true;
         this.mListPnics.EnableDelete = false;
         this.mListPnics.EnableDrag = true;
         this.mListPnics.EnableRename = true;
         this.mListPnics.EnableSetRedraw = true;
         this.mListPnics.EnableShowInView = false;
         this.mListPnics.EnableShowInViewColor = false;
         this.mListPnics.EnableSubitemSelection = false;
         this.mListPnics.EndDrag = false;
         this.mListPnics.EndTrack = false;
         this.mListPnics.EscapeEdit = false;
         this.mListPnics.FullRowSelect = true;
         this.mListPnics.HasEmbeddedControls = false;
         this.mListPnics.HasFilterControl = false;
         this.mListPnics.HeaderColumnsWidthProp = "";
         this.mListPnics.HeaderControlHeight = 17;
         this.mListPnics.HeaderControlIntegral = 1;
         this.mListPnics.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListPnics.InitialExpandState = true;
         this.mListPnics.InsertItems = false;
         this.mListPnics.IntegralHeight = false;
         this.mListPnics.ItemHeight = 17;
         this.mListPnics.Loading = false;
         resources.ApplyResources(this.mListPnics, "mListPnics");
         this.mListPnics.MatrixView = false;
         this.mListPnics.MaxLengthInlineEditing = 80;
         this.mListPnics.Name = "mListPnics";
         this.mListPnics.PropagateCheckboxStates = true;
         this.mListPnics.RemoveSelectionOnClick = true;
         this.mListPnics.RemovingItems = false;
         this.mListPnics.SavePropWhenDestroyed = false;
         this.mListPnics.SavePropWhenModified = true;
         this.mListPnics.ShowLines = false;
         this.mListPnics.SortedColumnProp = "";
         this.mListPnics.SubitemSelectionIndex = -1;
         this.mListPnics.TopLevelContextMenu = true;
         this.mListPnics.UseCompatibleStateImageBehavior = false;
         this.mListPnics.UseDefaultLinkColor = true;
         this.mListPnics.UseHeaderFont = true;
         this.mListPnics.UseInitialExpandState = true;
         this.mListPnics.View = System.Windows.Forms.View.Details;
         // 
         // mColumnPnic
         // 
         this.mColumnPnic.AllowDuplicateText = true;
         this.mColumnPnic.AntiAliasedText = false;
         this.mColumnPnic.CanCollapseExpand = false;
         this.mColumnPnic.CanDrag = true;
         this.mColumnPnic.CanEdit = false;
         this.mColumnPnic.CanEditMultiSelect = false;
         this.mColumnPnic.CanResize = true;
         this.mColumnPnic.CanShowHide = true;
         this.mColumnPnic.CanSort = true;
         this.mColumnPnic.CheckBoxImage = null;
         this.mColumnPnic.CheckBoxImageCount = 5;
         this.mColumnPnic.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnPnic.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnic.CollapseExpandImage = null;
         this.mColumnPnic.CollapseExpandImageCount = 2;
         this.mColumnPnic.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnic.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnPnic.ColumnImage = null;
         this.mColumnPnic.ColumnImageCount = 1;
         this.mColumnPnic.ColumnImageCountEx = 1;
         this.mColumnPnic.ColumnImageEx = null;
         this.mColumnPnic.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnPnic.Custom = false;
         this.mColumnPnic.Disabled = false;
         this.mColumnPnic.HasCheckBox = false;
         this.mColumnPnic.HasMultiLineText = false;
         this.mColumnPnic.HasRadioButton = false;
         this.mColumnPnic.HdrColumnImageCount = 1;
         this.mColumnPnic.HdrImageIndex = 0;
         this.mColumnPnic.HeaderImage = null;
         this.mColumnPnic.Hidden = false;
         this.mColumnPnic.ImageOffset = 4;
         this.mColumnPnic.IntegralHeight = false;
         this.mColumnPnic.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPnic.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPnic.LinkLabel = false;
         this.mColumnPnic.RadioButtonImage = null;
         this.mColumnPnic.RadioButtonImageCount = 4;
         this.mColumnPnic.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnic.Selected = false;
         this.mColumnPnic.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPnic.TagEx = null;
         resources.ApplyResources(this.mColumnPnic, "mColumnPnic");
         this.mColumnPnic.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnPnic.TextEx = "";
         this.mColumnPnic.TextWrap = false;
         this.mColumnPnic.ToolTip = null;
         this.mColumnPnic.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnic.ValidateValue = false;
         this.mColumnPnic.WidthEx = 120;
         // 
         // mColumnUplink
         // 
         this.mColumnUplink.AllowDuplicateText = true;
         this.mColumnUplink.AntiAliasedText = false;
         this.mColumnUplink.CanCollapseExpand = false;
         this.mColumnUplink.CanDrag = true;
         this.mColumnUplink.CanEdit = false;
         this.mColumnUplink.CanEditMultiSelect = false;
         this.mColumnUplink.CanResize = true;
         this.mColumnUplink.CanShowHide = true;
         this.mColumnUplink.CanSort = true;
         this.mColumnUplink.CheckBoxImage = null;
         this.mColumnUplink.CheckBoxImageCount = 5;
         this.mColumnUplink.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnUplink.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplink.CollapseExpandImage = null;
         this.mColumnUplink.CollapseExpandImageCount = 2;
         this.mColumnUplink.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplink.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnUplink.ColumnImage = null;
         this.mColumnUplink.ColumnImageCount = 1;
         this.mColumnUplink.ColumnImageCountEx = 1;
         this.mColumnUplink.ColumnImageEx = null;
         this.mColumnUplink.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnUplink.Custom = false;
         this.mColumnUplink.Disabled = false;
         this.mColumnUplink.HasCheckBox = false;
         this.mColumnUplink.HasMultiLineText = false;
         this.mColumnUplink.HasRadioButton = false;
         this.mColumnUplink.HdrColumnImageCount = 1;
         this.mColumnUplink.HdrImageIndex = 0;
         this.mColumnUplink.HeaderImage = null;
         this.mColumnUplink.Hidden = false;
         this.mColumnUplink.ImageOffset = 4;
         this.mColumnUplink.IntegralHeight = false;
         this.mColumnUplink.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnUplink.LinkColor = System.Drawing.Color.Blue;
         this.mColumnUplink.LinkLabel = false;
         this.mColumnUplink.RadioButtonImage = null;
         this.mColumnUplink.RadioButtonImageCount = 4;
         this.mColumnUplink.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplink.Selected = false;
         this.mColumnUplink.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnUplink.TagEx = null;
         resources.ApplyResources(this.mColumnUplink, "mColumnUplink");
         this.mColumnUplink.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnUplink.TextEx = "";
         this.mColumnUplink.TextWrap = false;
         this.mColumnUplink.ToolTip = null;
         this.mColumnUplink.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplink.ValidateValue = false;
         this.mColumnUplink.WidthEx = 180;
         // 
         // mListHosts
         // 
         this.mListHosts.AllowColumnReorder = true;
         this.mListHosts.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListHosts.AntiAliasedText = false;
         this.mListHosts.ApplyMultiSelectionChanges = false;
         this.mListHosts.AutoResizeVertical = false;
         this.mListHosts.AutoSizeColumn = false;
         this.mListHosts.AutoSizeLastCol = false;
         this.mListHosts.CacheFilteredItems = false;
         this.mListHosts.CanSelectColumn = true;
         this.mListHosts.CanSelectSubItem = true;
         this.mListHosts.CanShowHeaderContextMenu = true;
         this.mListHosts.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListHosts.CenterDraw = true;
         this.mListHosts.ChangeSelectionOnRightClick = true;
         this.mListHosts.CollapseExpandColumn = null;
         this.mListHosts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHost});
         this.mListHosts.ColumnsEx.Add(this.mColumnHost);
         this.mListHosts.ComboBoxAutoSuggest = false;
         this.mListHosts.DefaultFilterColumns = null;
         this.mListHosts.DefaultImageColumn = 0;
         this.mListHosts.DefaultImageColumnIndex = -1;
         this.mListHosts.DefaultInlineEditColumnIndex = -1;
         this.mListHosts.DefaultShowFiltering = false;
         this.mListHosts.DesignProp = true;
         this.mListHosts.DisplayMessage = "";
         this.mListHosts.DoubleBuffer = true;
         this.mListHosts.DrawGrid = false;
         this.mListHosts.EnableClipboardCopying = true;
         this.mListHosts.EnableContextMenu = true;
         this.mListHosts.EnableDelete = false;
         this.mListHosts.EnableDrag = true;
         this.mListHosts.EnableRename = true;
         this.mListHosts.EnableSetRedraw = true;
         this.mListHosts.EnableShowInView = false;
         this.mListHosts.EnableShowInViewColor = false;
         this.mListHosts.EnableSubitemSelection = false;
         this.mListHosts.EndDrag = false;
         this.mListHosts.EndTrack = false;
         this.mListHosts.EscapeEdit = false;
         this.mListHosts.FullRowSelect = true;
         this.mListHosts.HasEmbeddedControls = false;
         this.mListHosts.HasFilterControl = false;
         this.mListHosts.HeaderColumnsWidthProp = "";
         this.mListHosts.HeaderControlHeight = 17;
         this.mListHosts.HeaderControlIntegral = 1;
         this.mListHosts.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListHosts.InitialExpandState = true;
         this.mListHosts.InsertItems = false;
         this.mListHosts.IntegralHeight = false;
         this.mListHosts.ItemHeight = 17;
         this.mListHosts.Loading = false;
         resources.ApplyResources(this.mListHosts, "mListHosts");
         this.mListHosts.MatrixView = false;
         this.mListHosts.MaxLengthInlineEditing = 80;
         this.mListHosts.MultiSelect = false;
         this.mListHosts.Name = "mListHosts";
         this.mListHosts.PropagateCheckboxStates = true;
         this.mListHosts.RemoveSelectionOnClick = true;
         this.mListHosts.RemovingItems = false;
         this.mListHosts.SavePropWhenDestroyed = false;
         this.mListHosts.SavePropWhenModified = true;
         this.mListHosts.ShowLines = false;
         this.mListHosts.SortedColumnProp = "";
         this.mListHosts.SubitemSelectionIndex = -1;
         this.mListHosts.TopLevelContextMenu = true;
         this.mListHosts.UseCompatibleStateImageBehavior = false;
         this.mListHosts.UseDefaultLinkColor = true;
         this.mListHosts.UseHeaderFont = true;
         this.mListHosts.UseInitialExpandState = true;
         this.mListHosts.View = System.Windows.Forms.View.Details;
         this.mListHosts.SelectedIndexChanged += new System.EventHandler(this.mListHosts_SelectedIndexChanged);
         // 
         // mColumnHost
         // 
         this.mColumnHost.AllowDuplicateText = true;
         this.mColumnHost.AntiAliasedText = false;
         this.mColumnHost.CanCollapseExpand = false;
         this.mColumnHost.CanDrag = true;
         this.mColumnHost.CanEdit = false;
         this.mColumnHost.CanEditMultiSelect = false;
         this.mColumnHost.CanResize = true;
         this.mColumnHost.CanShowHide = true;
         this.mColumnHost.CanSort = true;
         this.mColumnHost.CheckBoxImage = null;
         this.mColumnHost.CheckBoxImageCount = 5;
         this.mColumnHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHost.CollapseExpandImage = null;
         this.mColumnHost.CollapseExpandImageCount = 2;
         this.mColumnHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHost.ColumnImage = null;
         this.mColumnHost.ColumnImageCount = 1;
         this.mColumnHost.ColumnImageCountEx = 1;
         this.mColumnHost.ColumnImageEx = null;
         this.mColumnHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnHost.Custom = false;
         this.mColumnHost.Disabled = false;
         this.mColumnHost.HasCheckBox = false;
         this.mColumnHost.HasMultiLineText = false;
         this.mColumnHost.HasRadioButton = false;
         this.mColumnHost.HdrColumnImageCount = 1;
         this.mColumnHost.HdrImageIndex = 0;
         this.mColumnHost.HeaderImage = null;
         this.mColumnHost.Hidden = false;
         this.mColumnHost.ImageOffset = 4;
         this.mColumnHost.IntegralHeight = false;
         this.mColumnHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHost.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHost.LinkLabel = false;
         this.mColumnHost.RadioButtonImage = null;
         this.mColumnHost.RadioButtonImageCount = 4;
         this.mColumnHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHost.Selected = false;
         this.mColumnHost.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHost.TagEx = null;
         resources.ApplyResources(this.mColumnHost, "mColumnHost");
         this.mColumnHost.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnHost.TextEx = "";
         this.mColumnHost.TextWrap = false;
         this.mColumnHost.ToolTip = null;
         this.mColumnHost.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHost.ValidateValue = false;
         this.mColumnHost.WidthEx = 300;
         // 
         // NetworkAdapters
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLayoutPanel);
         this.Controls.Add(this.staticAdapter);
         this.Controls.Add(this.statisHostLabel);
         this.Controls.Add(this.mListPnics);
         this.Controls.Add(this.mListHosts);
         this.Name = "NetworkAdapters";
         this.mLayoutPanel.ResumeLayout(false);
         this.mLayoutPanel.PerformLayout();
         this.mPanelNoHostsInfo.ResumeLayout(false);
         this.mPanelNoHostsInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).EndInit();
         this.mPanelEditUplinkInfo.ResumeLayout(false);
         this.mPanelEditUplinkInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private EvteTo.CustomControls.ListViewEx mListHosts;
      private EvteTo.CustomControls.ListViewEx mListPnics;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHost;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPnic;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnUplink;
      private System.Windows.Forms.Label statisHostLabel;
      private System.Windows.Forms.Label staticAdapter;
      private System.Windows.Forms.FlowLayoutPanel mLayoutPanel;
      private System.Windows.Forms.Panel mPanelNoHostsInfo;
      private System.Windows.Forms.PictureBox mPictureBoxWarn;
      private System.Windows.Forms.Label mLabelNoHosts;
      private System.Windows.Forms.Panel mPanelEditUplinkInfo;
      private System.Windows.Forms.PictureBox mPictureBoxEdit;
      private System.Windows.Forms.Label staticNote;
   }
}
