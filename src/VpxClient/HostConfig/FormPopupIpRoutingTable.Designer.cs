namespace VpxClient.HostConfig
{
   partial class FormPopupIpRoutingTable
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupIpRoutingTable));
         this.mRoutingTableListView = new EvteTo.CustomControls.ListViewEx();
         this.mColumnNetwork = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPrefix = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnGateway = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mRoutingTableListView
         // 
         this.mRoutingTableListView.AllowColumnReorder = true;
         this.mRoutingTableListView.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mRoutingTableListView, "mRoutingTableListView");
         this.mRoutingTableListView.AntiAliasedText = false;
         this.mRoutingTableListView.ApplyMultiSelectionChanges = false;
         this.mRoutingTableListView.AutoResizeVertical = false;
         this.mRoutingTableListView.AutoSizeColumn = false;
         this.mRoutingTableListView.AutoSizeLastCol = false;
         this.mRoutingTableListView.CacheFilteredItems = false;
         this.mRoutingTableListView.CanSelectColumn = true;
         this.mRoutingTableListView.CanSelectSubItem = true;
         this.mRoutingTableListView.CanShowHeaderContextMenu = true;
         this.mRoutingTableListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mRoutingTableListView.CenterDraw = true;
         this.mRoutingTableListView.ChangeSelectionOnRightClick = true;
         this.mRoutingTableListView.CollapseExpandColumn = null;
         this.mRoutingTableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnNetwork,
            this.mColumnPrefix,
            this.mColumnGateway});
         this.mRoutingTableListView.ColumnsEx.Add(this.mColumnNetwork);
         this.mRoutingTableListView.ColumnsEx.Add(this.mColumnPrefix);
         this.mRoutingTableListView.ColumnsEx.Add(this.mColumnGateway);
         this.mRoutingTableListView.ComboBoxAutoSuggest = false;
         this.mRoutingTableListView.DefaultFilterColumns = null;
         this.mRoutingTableListView.DefaultImageColumn = 0;
         this.mRoutingTableListView.DefaultImageColumnIndex = -1;
         this.mRoutingTableListView.DefaultInlineEditColumnIndex = -1;
         this.mRoutingTableListView.DefaultShowFiltering = false;
         this.mRoutingTableListView.DesignProp = true;
         this.mRoutingTableListView.DisplayMessage = "";
         this.mRoutingTableListView.DoubleBuffer = true;
         this.mRoutingTableListView.DrawGrid = false;
         this.mRoutingTableListView.EnableClipboardCopying = true;
         this.mRoutingTableListView.EnableContextMenu = true;
         this.mRoutingTableListView.EnableDelete = false;
         this.mRoutingTableListView.EnableDrag = true;
         this.mRoutingTableListView.EnableRename = true;
         this.mRoutingTableListView.EnableSetRedraw = true;
         this.mRoutingTableListView.EnableShowInView = false;
         this.mRoutingTableListView.EnableShowInViewColor = false;
         this.mRoutingTableListView.EnableSubitemSelection = false;
         this.mRoutingTableListView.EndDrag = false;
         this.mRoutingTableListView.EndTrack = true;
         this.mRoutingTableListView.EscapeEdit = false;
         this.mRoutingTableListView.FullRowSelect = true;
         this.mRoutingTableListView.HasEmbeddedControls = false;
         this.mRoutingTableListView.HasFilterControl = false;
         this.mRoutingTableListView.HeaderColumnsWidthProp = "";
         this.mRoutingTableListView.HeaderControlHeight = 17;
         this.mRoutingTableListView.HeaderControlIntegral = 1;
         this.mRoutingTableListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mRoutingTableListView.InitialExpandState = true;
         this.mRoutingTableListView.InsertItems = false;
         this.mRoutingTableListView.IntegralHeight = false;
         this.mRoutingTableListView.ItemHeight = 17;
         this.mRoutingTableListView.Loading = false;
         this.mRoutingTableListView.MatrixView = false;
         this.mRoutingTableListView.MaxLengthInlineEditing = 80;
         this.mRoutingTableListView.Name = "mRoutingTableListView";
         this.mRoutingTableListView.PropagateCheckboxStates = true;
         this.mRoutingTableListView.RemoveSelectionOnClick = true;
         this.mRoutingTableListView.RemovingItems = false;
         this.mRoutingTableListView.SavePropWhenDestroyed = false;
         this.mRoutingTableListView.SavePropWhenModified = true;
         this.mRoutingTableListView.ShowLines = false;
         this.mRoutingTableListView.SortedColumnProp = "";
         this.mRoutingTableListView.SubitemSelectionIndex = -1;
         this.mRoutingTableListView.TopLevelContextMenu = true;
         this.mRoutingTableListView.UseCompatibleStateImageBehavior = false;
         this.mRoutingTableListView.UseDefaultLinkColor = true;
         this.mRoutingTableListView.UseHeaderFont = true;
         this.mRoutingTableListView.UseInitialExpandState = true;
         this.mRoutingTableListView.View = System.Windows.Forms.View.Details;
         this.mRoutingTableListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mRoutingTableListView_MouseClick);
         // 
         // mColumnNetwork
         // 
         this.mColumnNetwork.AllowDuplicateText = true;
         this.mColumnNetwork.AntiAliasedText = false;
         this.mColumnNetwork.CanCollapseExpand = false;
         this.mColumnNetwork.CanDisposeFont = true;
         this.mColumnNetwork.CanDrag = true;
         this.mColumnNetwork.CanEdit = false;
         this.mColumnNetwork.CanEditMultiSelect = false;
         this.mColumnNetwork.CanResize = true;
         this.mColumnNetwork.CanShowHide = true;
         this.mColumnNetwork.CanSort = true;
         this.mColumnNetwork.CheckBoxImage = null;
         this.mColumnNetwork.CheckBoxImageCount = 5;
         this.mColumnNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.CollapseExpandImage = null;
         this.mColumnNetwork.CollapseExpandImageCount = 2;
         this.mColumnNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnNetwork.ColumnImage = null;
         this.mColumnNetwork.ColumnImageCount = 1;
         this.mColumnNetwork.ColumnImageCountEx = 1;
         this.mColumnNetwork.ColumnImageEx = null;
         this.mColumnNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnNetwork.Custom = false;
         this.mColumnNetwork.Disabled = false;
         this.mColumnNetwork.HasCheckBox = false;
         this.mColumnNetwork.HasMultiLineText = false;
         this.mColumnNetwork.HasRadioButton = false;
         this.mColumnNetwork.HdrColumnImageCount = 1;
         this.mColumnNetwork.HdrImageIndex = 0;
         this.mColumnNetwork.HeaderImage = null;
         this.mColumnNetwork.Hidden = false;
         this.mColumnNetwork.ImageOffset = 4;
         this.mColumnNetwork.IntegralHeight = false;
         this.mColumnNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnNetwork.LinkColor = System.Drawing.Color.Blue;
         this.mColumnNetwork.LinkLabel = false;
         this.mColumnNetwork.RadioButtonImage = null;
         this.mColumnNetwork.RadioButtonImageCount = 6;
         this.mColumnNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.Selected = false;
         this.mColumnNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnNetwork.TagEx = null;
         resources.ApplyResources(this.mColumnNetwork, "mColumnNetwork");
         this.mColumnNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnNetwork.TextEx = "";
         this.mColumnNetwork.TextWrap = false;
         this.mColumnNetwork.ToolTip = null;
         this.mColumnNetwork.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.ValidateValue = false;
         this.mColumnNetwork.WidthEx = 135;
         // 
         // mColumnPrefix
         // 
         this.mColumnPrefix.AllowDuplicateText = true;
         this.mColumnPrefix.AntiAliasedText = false;
         this.mColumnPrefix.CanCollapseExpand = false;
         this.mColumnPrefix.CanDisposeFont = true;
         this.mColumnPrefix.CanDrag = true;
         this.mColumnPrefix.CanEdit = false;
         this.mColumnPrefix.CanEditMultiSelect = false;
         this.mColumnPrefix.CanResize = true;
         this.mColumnPrefix.CanShowHide = true;
         this.mColumnPrefix.CanSort = true;
         this.mColumnPrefix.CheckBoxImage = null;
         this.mColumnPrefix.CheckBoxImageCount = 5;
         this.mColumnPrefix.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnPrefix.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPrefix.CollapseExpandImage = null;
         this.mColumnPrefix.CollapseExpandImageCount = 2;
         this.mColumnPrefix.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPrefix.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnPrefix.ColumnImage = null;
         this.mColumnPrefix.ColumnImageCount = 1;
         this.mColumnPrefix.ColumnImageCountEx = 1;
         this.mColumnPrefix.ColumnImageEx = null;
         this.mColumnPrefix.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnPrefix.Custom = false;
         this.mColumnPrefix.Disabled = false;
         this.mColumnPrefix.HasCheckBox = false;
         this.mColumnPrefix.HasMultiLineText = false;
         this.mColumnPrefix.HasRadioButton = false;
         this.mColumnPrefix.HdrColumnImageCount = 1;
         this.mColumnPrefix.HdrImageIndex = 0;
         this.mColumnPrefix.HeaderImage = null;
         this.mColumnPrefix.Hidden = false;
         this.mColumnPrefix.ImageOffset = 4;
         this.mColumnPrefix.IntegralHeight = false;
         this.mColumnPrefix.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPrefix.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPrefix.LinkLabel = false;
         this.mColumnPrefix.RadioButtonImage = null;
         this.mColumnPrefix.RadioButtonImageCount = 6;
         this.mColumnPrefix.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPrefix.Selected = false;
         this.mColumnPrefix.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPrefix.TagEx = null;
         resources.ApplyResources(this.mColumnPrefix, "mColumnPrefix");
         this.mColumnPrefix.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnPrefix.TextEx = "";
         this.mColumnPrefix.TextWrap = false;
         this.mColumnPrefix.ToolTip = null;
         this.mColumnPrefix.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPrefix.ValidateValue = false;
         this.mColumnPrefix.WidthEx = 60;
         // 
         // mColumnGateway
         // 
         this.mColumnGateway.AllowDuplicateText = true;
         this.mColumnGateway.AntiAliasedText = false;
         this.mColumnGateway.CanCollapseExpand = false;
         this.mColumnGateway.CanDisposeFont = true;
         this.mColumnGateway.CanDrag = true;
         this.mColumnGateway.CanEdit = false;
         this.mColumnGateway.CanEditMultiSelect = false;
         this.mColumnGateway.CanResize = true;
         this.mColumnGateway.CanShowHide = true;
         this.mColumnGateway.CanSort = true;
         this.mColumnGateway.CheckBoxImage = null;
         this.mColumnGateway.CheckBoxImageCount = 5;
         this.mColumnGateway.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnGateway.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnGateway.CollapseExpandImage = null;
         this.mColumnGateway.CollapseExpandImageCount = 2;
         this.mColumnGateway.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnGateway.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnGateway.ColumnImage = null;
         this.mColumnGateway.ColumnImageCount = 1;
         this.mColumnGateway.ColumnImageCountEx = 1;
         this.mColumnGateway.ColumnImageEx = null;
         this.mColumnGateway.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnGateway.Custom = false;
         this.mColumnGateway.Disabled = false;
         this.mColumnGateway.HasCheckBox = false;
         this.mColumnGateway.HasMultiLineText = false;
         this.mColumnGateway.HasRadioButton = false;
         this.mColumnGateway.HdrColumnImageCount = 1;
         this.mColumnGateway.HdrImageIndex = 0;
         this.mColumnGateway.HeaderImage = null;
         this.mColumnGateway.Hidden = false;
         this.mColumnGateway.ImageOffset = 4;
         this.mColumnGateway.IntegralHeight = false;
         this.mColumnGateway.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnGateway.LinkColor = System.Drawing.Color.Blue;
         this.mColumnGateway.LinkLabel = false;
         this.mColumnGateway.RadioButtonImage = null;
         this.mColumnGateway.RadioButtonImageCount = 6;
         this.mColumnGateway.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnGateway.Selected = false;
         this.mColumnGateway.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnGateway.TagEx = null;
         resources.ApplyResources(this.mColumnGateway, "mColumnGateway");
         this.mColumnGateway.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnGateway.TextEx = "";
         this.mColumnGateway.TextWrap = false;
         this.mColumnGateway.ToolTip = null;
         this.mColumnGateway.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnGateway.ValidateValue = false;
         this.mColumnGateway.WidthEx = 193;
         // 
         // FormPopupIpRoutingTable
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mRoutingTableListView);
         this.Name = "FormPopupIpRoutingTable";
         this.ResumeLayout(false);
      }

      #endregion

      private EvteTo.CustomControls.ListViewEx mRoutingTableListView;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnNetwork;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPrefix;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnGateway;
   }
}
