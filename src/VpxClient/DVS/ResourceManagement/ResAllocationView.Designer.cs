namespace VpxClient.DVS.ResourceManagement
{
   partial class ResAllocationView
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null))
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResAllocationView));
         this.mResourcePoolsList = new EvteTo.CustomControls.ListViewEx();
         this.mColumnResourcePool = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnLimit = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShares = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSharesValue = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPriorityTag = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mResAllocationTbl = new System.Windows.Forms.TableLayoutPanel();
         this.mSummaryPanel = new System.Windows.Forms.Panel();
         this.mButtonsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPropertiesLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mManagePortgroupsLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mNewResourcePoolLink = new EvteTo.CustomControls.LinkLabelEx();
         this.staticSummaryTitle = new System.Windows.Forms.Label();
         this.mSummaryTbl = new System.Windows.Forms.TableLayoutPanel();
         this.staticNicsCount = new System.Windows.Forms.Label();
         this.staticResManStatus = new System.Windows.Forms.Label();
         this.mNicsCountLabel = new System.Windows.Forms.Label();
         this.mNicsBandwidthLabel = new System.Windows.Forms.Label();
         this.staticNicsBandwidth = new System.Windows.Forms.Label();
         this.mResManStatusTbl = new System.Windows.Forms.TableLayoutPanel();
         this.mResManStatusPictureBox = new System.Windows.Forms.PictureBox();
         this.mResManStatusLabel = new System.Windows.Forms.Label();
         this.mResourcePoolsPanel = new System.Windows.Forms.Panel();
         this.mResourcePoolsSplitContainer = new System.Windows.Forms.SplitContainer();
         this.mResAllocationDetails = new VpxClient.DVS.ResourceManagement.ResAllocationDetailsView();
         this.mResAllocationTbl.SuspendLayout();
         this.mSummaryPanel.SuspendLayout();
         this.mButtonsFlowPanel.SuspendLayout();
         this.mSummaryTbl.SuspendLayout();
         this.mResManStatusTbl.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mResManStatusPictureBox)).BeginInit();
         this.mResourcePoolsPanel.SuspendLayout();
         this.mResourcePoolsSplitContainer.Panel1.SuspendLayout();
         this.mResourcePoolsSplitContainer.Panel2.SuspendLayout();
         this.mResourcePoolsSplitContainer.SuspendLayout();
         this.SuspendLayout();
         // 
         // mResourcePoolsList
         // 
         this.mResourcePoolsList.AllowColumnReorder = true;
         this.mResourcePoolsList.AlwaysFireBeforeAfterSelectEvent = true;
         this.mResourcePoolsList.AntiAliasedText = false;
         this.mResourcePoolsList.ApplyMultiSelectionChanges = false;
         this.mResourcePoolsList.AutoResizeVertical = false;
         this.mResourcePoolsList.AutoSizeColumn = false;
         this.mResourcePoolsList.AutoSizeLastCol = false;
         this.mResourcePoolsList.CacheFilteredItems = false;
         this.mResourcePoolsList.CanSelectColumn = true;
         this.mResourcePoolsList.CanSelectSubItem = true;
         this.mResourcePoolsList.CanShowHeaderContextMenu = true;
         this.mResourcePoolsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mResourcePoolsList.CenterDraw = true;
         this.mResourcePoolsList.ChangeSelectionOnRightClick = true;
         this.mResourcePoolsList.CollapseExpandColumn = ((EvteTo.CustomControls.ColumnHeaderEx)(null));
         this.mResourcePoolsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
               {
            this.mColumnResourcePool,
            this.mColumnLimit,
            this.mColumnShares,
            this.mColumnSharesValue,
            this.mColumnPriorityTag});
         this.mResourcePoolsList.ColumnsEx.Add(this.mColumnResourcePool);
         this.mResourcePoolsList.ColumnsEx.Add(this.mColumnLimit);
         this.mResourcePoolsList.ColumnsEx.Add(this.mColumnShares);
         this.mResourcePoolsList.ColumnsEx.Add(this.mColumnSharesValue);
         this.mResourcePoolsList.ColumnsEx.Add(this.mColumnPriorityTag);
         this.mResourcePoolsList.ComboBoxAutoSuggest = false;
         this.mResourcePoolsList.DefaultFilterColumns = ((EvteTo.CustomControls.ColumnHeaderCollection)(null));
         this.mResourcePoolsList.DefaultImageColumn = 0;
         this.mResourcePoolsList.DefaultImageColumnIndex = -1;
         this.mResourcePoolsList.DefaultInlineEditColumnIndex = -1;
         this.mResourcePoolsList.DefaultShowFiltering = false;
         this.mResourcePoolsList.DesignProp = true;
         this.mResourcePoolsList.DisplayMessage = "";
         resources.ApplyResources(this.mResourcePoolsList, "mResourcePoolsList");
         this.mResourcePoolsList.DoubleBuffer = true;
         this.mResourcePoolsList.DrawGrid = false;
         this.mResourcePoolsList.EnableClipboardCopying = true;
         this.mResourcePoolsList.EnableContextMenu = true;
         this.mResourcePoolsList.EnableDelete = false;
         this.mResourcePoolsList.EnableDrag = true;
         this.mResourcePoolsList.EnableRename = true;
         this.mResourcePoolsList.EnableSetRedraw = true;
         this.mResourcePoolsList.EnableShowInView = false;
         this.mResourcePoolsList.EnableShowInViewColor = false;
         this.mResourcePoolsList.EnableSubitemSelection = false;
         this.mResourcePoolsList.EndDrag = false;
         this.mResourcePoolsList.EndTrack = true;
         this.mResourcePoolsList.EscapeEdit = false;
         this.mResourcePoolsList.FullRowSelect = true;
         this.mResourcePoolsList.HasEmbeddedControls = false;
         this.mResourcePoolsList.HasFilterControl = false;
         this.mResourcePoolsList.HeaderColumnsWidthProp = "";
         this.mResourcePoolsList.HeaderControlHeight = 17;
         this.mResourcePoolsList.HeaderControlIntegral = 1;
         this.mResourcePoolsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mResourcePoolsList.InitialExpandState = true;
         this.mResourcePoolsList.InsertItems = false;
         this.mResourcePoolsList.IntegralHeight = false;
         this.mResourcePoolsList.ItemHeight = 17;
         this.mResourcePoolsList.Loading = false;
         this.mResourcePoolsList.MatrixView = false;
         this.mResourcePoolsList.MaxLengthInlineEditing = 80;
         this.mResourcePoolsList.MultiSelect = false;
         this.mResourcePoolsList.Name = "mResourcePoolsList";
         this.mResourcePoolsList.PropagateCheckboxStates = true;
         this.mResourcePoolsList.RemoveSelectionOnClick = false;
         this.mResourcePoolsList.RemovingItems = false;
         this.mResourcePoolsList.SavePropWhenDestroyed = false;
         this.mResourcePoolsList.SavePropWhenModified = true;
         this.mResourcePoolsList.ShowLines = false;
         this.mResourcePoolsList.SingleSelect = true;
         this.mResourcePoolsList.SortedColumnProp = "";
         this.mResourcePoolsList.SubitemSelectionIndex = -1;
         this.mResourcePoolsList.TopLevelContextMenu = true;
         this.mResourcePoolsList.UseCompatibleStateImageBehavior = false;
         this.mResourcePoolsList.UseDefaultLinkColor = true;
         this.mResourcePoolsList.UseHeaderFont = true;
         this.mResourcePoolsList.UseInitialExpandState = true;
         this.mResourcePoolsList.View = System.Windows.Forms.View.Details;
         this.mResourcePoolsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mResourcePoolsList_KeyDown);
         this.mResourcePoolsList.ItemSelectionChangedEx += new EvteTo.CustomControls.ItemSelectionChangedExEventHandler(this.mResourcePoolsList_ItemSelectionChangedEx);
         this.mResourcePoolsList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mResourcePoolsList_MouseDoubleClick);
         // 
         // mColumnResourcePool
         // 
         this.mColumnResourcePool.AllowDuplicateText = true;
         this.mColumnResourcePool.AntiAliasedText = false;
         this.mColumnResourcePool.CanCollapseExpand = false;
         this.mColumnResourcePool.CanDisposeFont = true;
         this.mColumnResourcePool.CanDrag = false;
         this.mColumnResourcePool.CanEdit = false;
         this.mColumnResourcePool.CanEditMultiSelect = false;
         this.mColumnResourcePool.CanResize = true;
         this.mColumnResourcePool.CanShowHide = true;
         this.mColumnResourcePool.CanSort = true;
         this.mColumnResourcePool.CheckBoxImage = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.CheckBoxImageCount = 5;
         this.mColumnResourcePool.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Grayed;
         this.mColumnResourcePool.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.CollapseExpandImage = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.CollapseExpandImageCount = 2;
         this.mColumnResourcePool.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnResourcePool.ColumnImage = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.ColumnImageCount = 1;
         this.mColumnResourcePool.ColumnImageCountEx = 1;
         this.mColumnResourcePool.ColumnImageEx = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Word;
         this.mColumnResourcePool.Custom = false;
         this.mColumnResourcePool.Disabled = false;
         this.mColumnResourcePool.HasCheckBox = false;
         this.mColumnResourcePool.HasMultiLineText = false;
         this.mColumnResourcePool.HasRadioButton = false;
         this.mColumnResourcePool.HdrColumnImageCount = 1;
         this.mColumnResourcePool.HdrImageIndex = 0;
         this.mColumnResourcePool.HeaderImage = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.Hidden = false;
         this.mColumnResourcePool.ImageOffset = 4;
         this.mColumnResourcePool.IntegralHeight = false;
         this.mColumnResourcePool.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnResourcePool.LinkColor = System.Drawing.Color.Blue;
         this.mColumnResourcePool.LinkLabel = false;
         this.mColumnResourcePool.RadioButtonImage = ((System.Drawing.Bitmap)(null));
         this.mColumnResourcePool.RadioButtonImageCount = 6;
         this.mColumnResourcePool.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.Selected = false;
         this.mColumnResourcePool.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.mColumnResourcePool.TagEx = ((EvteTo.CustomControls.ObjectEx)(null));
         resources.ApplyResources(this.mColumnResourcePool, "mColumnResourcePool");
         this.mColumnResourcePool.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.mColumnResourcePool.TextEx = "";
         this.mColumnResourcePool.TextWrap = false;
         this.mColumnResourcePool.ToolTip = null;
         this.mColumnResourcePool.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.ValidateValue = false;
         this.mColumnResourcePool.WidthEx = 60;
         // 
         // mColumnLimit
         // 
         this.mColumnLimit.AllowDuplicateText = true;
         this.mColumnLimit.AntiAliasedText = false;
         this.mColumnLimit.CanCollapseExpand = false;
         this.mColumnLimit.CanDisposeFont = true;
         this.mColumnLimit.CanDrag = true;
         this.mColumnLimit.CanEdit = false;
         this.mColumnLimit.CanEditMultiSelect = false;
         this.mColumnLimit.CanResize = true;
         this.mColumnLimit.CanShowHide = true;
         this.mColumnLimit.CanSort = true;
         this.mColumnLimit.CheckBoxImage = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.CheckBoxImageCount = 5;
         this.mColumnLimit.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Grayed;
         this.mColumnLimit.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnLimit.CollapseExpandImage = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.CollapseExpandImageCount = 2;
         this.mColumnLimit.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnLimit.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnLimit.ColumnImage = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.ColumnImageCount = 1;
         this.mColumnLimit.ColumnImageCountEx = 1;
         this.mColumnLimit.ColumnImageEx = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.ColumnStyle = EvteTo.CustomControls.ColumnStyle.RightCenter;
         this.mColumnLimit.Custom = false;
         this.mColumnLimit.Disabled = false;
         this.mColumnLimit.HasCheckBox = false;
         this.mColumnLimit.HasMultiLineText = false;
         this.mColumnLimit.HasRadioButton = false;
         this.mColumnLimit.HdrColumnImageCount = 1;
         this.mColumnLimit.HdrImageIndex = 0;
         this.mColumnLimit.HeaderImage = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.Hidden = false;
         this.mColumnLimit.ImageOffset = 4;
         this.mColumnLimit.IntegralHeight = false;
         this.mColumnLimit.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnLimit.LinkColor = System.Drawing.Color.Blue;
         this.mColumnLimit.LinkLabel = false;
         this.mColumnLimit.RadioButtonImage = ((System.Drawing.Bitmap)(null));
         this.mColumnLimit.RadioButtonImageCount = 6;
         this.mColumnLimit.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnLimit.Selected = false;
         this.mColumnLimit.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnLimit.TagEx = ((EvteTo.CustomControls.ObjectEx)(null));
         resources.ApplyResources(this.mColumnLimit, "mColumnLimit");
         this.mColumnLimit.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.mColumnLimit.TextEx = "";
         this.mColumnLimit.TextWrap = false;
         this.mColumnLimit.ToolTip = null;
         this.mColumnLimit.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnLimit.ValidateValue = false;
         this.mColumnLimit.WidthEx = 60;
         // 
         // mColumnShares
         // 
         this.mColumnShares.AllowDuplicateText = true;
         this.mColumnShares.AntiAliasedText = false;
         this.mColumnShares.CanCollapseExpand = false;
         this.mColumnShares.CanDisposeFont = true;
         this.mColumnShares.CanDrag = true;
         this.mColumnShares.CanEdit = false;
         this.mColumnShares.CanEditMultiSelect = false;
         this.mColumnShares.CanResize = true;
         this.mColumnShares.CanShowHide = true;
         this.mColumnShares.CanSort = true;
         this.mColumnShares.CheckBoxImage = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.CheckBoxImageCount = 5;
         this.mColumnShares.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Grayed;
         this.mColumnShares.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShares.CollapseExpandImage = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.CollapseExpandImageCount = 2;
         this.mColumnShares.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShares.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnShares.ColumnImage = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.ColumnImageCount = 1;
         this.mColumnShares.ColumnImageCountEx = 1;
         this.mColumnShares.ColumnImageEx = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Word;
         this.mColumnShares.Custom = false;
         this.mColumnShares.Disabled = false;
         this.mColumnShares.HasCheckBox = false;
         this.mColumnShares.HasMultiLineText = false;
         this.mColumnShares.HasRadioButton = false;
         this.mColumnShares.HdrColumnImageCount = 1;
         this.mColumnShares.HdrImageIndex = 0;
         this.mColumnShares.HeaderImage = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.Hidden = false;
         this.mColumnShares.ImageOffset = 4;
         this.mColumnShares.IntegralHeight = false;
         this.mColumnShares.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnShares.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShares.LinkLabel = false;
         this.mColumnShares.RadioButtonImage = ((System.Drawing.Bitmap)(null));
         this.mColumnShares.RadioButtonImageCount = 6;
         this.mColumnShares.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShares.Selected = false;
         this.mColumnShares.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShares.TagEx = ((EvteTo.CustomControls.ObjectEx)(null));
         resources.ApplyResources(this.mColumnShares, "mColumnShares");
         this.mColumnShares.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.mColumnShares.TextEx = "";
         this.mColumnShares.TextWrap = false;
         this.mColumnShares.ToolTip = null;
         this.mColumnShares.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShares.ValidateValue = false;
         this.mColumnShares.WidthEx = 60;
         // 
         // mColumnSharesValue
         // 
         this.mColumnSharesValue.AllowDuplicateText = true;
         this.mColumnSharesValue.AntiAliasedText = false;
         this.mColumnSharesValue.CanCollapseExpand = false;
         this.mColumnSharesValue.CanDisposeFont = true;
         this.mColumnSharesValue.CanDrag = true;
         this.mColumnSharesValue.CanEdit = false;
         this.mColumnSharesValue.CanEditMultiSelect = false;
         this.mColumnSharesValue.CanResize = true;
         this.mColumnSharesValue.CanShowHide = true;
         this.mColumnSharesValue.CanSort = true;
         this.mColumnSharesValue.CheckBoxImage = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.CheckBoxImageCount = 5;
         this.mColumnSharesValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Grayed;
         this.mColumnSharesValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSharesValue.CollapseExpandImage = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.CollapseExpandImageCount = 2;
         this.mColumnSharesValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSharesValue.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnSharesValue.ColumnImage = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.ColumnImageCount = 1;
         this.mColumnSharesValue.ColumnImageCountEx = 1;
         this.mColumnSharesValue.ColumnImageEx = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.RightCenter;
         this.mColumnSharesValue.Custom = false;
         this.mColumnSharesValue.Disabled = false;
         this.mColumnSharesValue.HasCheckBox = false;
         this.mColumnSharesValue.HasMultiLineText = false;
         this.mColumnSharesValue.HasRadioButton = false;
         this.mColumnSharesValue.HdrColumnImageCount = 1;
         this.mColumnSharesValue.HdrImageIndex = 0;
         this.mColumnSharesValue.HeaderImage = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.Hidden = false;
         this.mColumnSharesValue.ImageOffset = 4;
         this.mColumnSharesValue.IntegralHeight = false;
         this.mColumnSharesValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnSharesValue.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSharesValue.LinkLabel = false;
         this.mColumnSharesValue.RadioButtonImage = ((System.Drawing.Bitmap)(null));
         this.mColumnSharesValue.RadioButtonImageCount = 6;
         this.mColumnSharesValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSharesValue.Selected = false;
         this.mColumnSharesValue.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSharesValue.TagEx = ((EvteTo.CustomControls.ObjectEx)(null));
         resources.ApplyResources(this.mColumnSharesValue, "mColumnSharesValue");
         this.mColumnSharesValue.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.mColumnSharesValue.TextEx = "";
         this.mColumnSharesValue.TextWrap = false;
         this.mColumnSharesValue.ToolTip = null;
         this.mColumnSharesValue.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSharesValue.ValidateValue = false;
         this.mColumnSharesValue.WidthEx = 60;
         // 
         // mColumnPriorityTag
         // 
         this.mColumnPriorityTag.AllowDuplicateText = true;
         this.mColumnPriorityTag.AntiAliasedText = false;
         this.mColumnPriorityTag.CanCollapseExpand = false;
         this.mColumnPriorityTag.CanDisposeFont = true;
         this.mColumnPriorityTag.CanDrag = true;
         this.mColumnPriorityTag.CanEdit = false;
         this.mColumnPriorityTag.CanEditMultiSelect = false;
         this.mColumnPriorityTag.CanResize = true;
         this.mColumnPriorityTag.CanShowHide = true;
         this.mColumnPriorityTag.CanSort = true;
         this.mColumnPriorityTag.CheckBoxImage = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.CheckBoxImageCount = 5;
         this.mColumnPriorityTag.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Grayed;
         this.mColumnPriorityTag.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPriorityTag.CollapseExpandImage = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.CollapseExpandImageCount = 2;
         this.mColumnPriorityTag.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPriorityTag.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnPriorityTag.ColumnImage = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.ColumnImageCount = 1;
         this.mColumnPriorityTag.ColumnImageCountEx = 1;
         this.mColumnPriorityTag.ColumnImageEx = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Word;
         this.mColumnPriorityTag.Custom = false;
         this.mColumnPriorityTag.Disabled = false;
         this.mColumnPriorityTag.HasCheckBox = false;
         this.mColumnPriorityTag.HasMultiLineText = false;
         this.mColumnPriorityTag.HasRadioButton = false;
         this.mColumnPriorityTag.HdrColumnImageCount = 1;
         this.mColumnPriorityTag.HdrImageIndex = 0;
         this.mColumnPriorityTag.HeaderImage = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.Hidden = false;
         this.mColumnPriorityTag.ImageOffset = 4;
         this.mColumnPriorityTag.IntegralHeight = false;
         this.mColumnPriorityTag.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPriorityTag.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPriorityTag.LinkLabel = false;
         this.mColumnPriorityTag.RadioButtonImage = ((System.Drawing.Bitmap)(null));
         this.mColumnPriorityTag.RadioButtonImageCount = 6;
         this.mColumnPriorityTag.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPriorityTag.Selected = false;
         this.mColumnPriorityTag.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPriorityTag.TagEx = ((EvteTo.CustomControls.ObjectEx)(null));
         resources.ApplyResources(this.mColumnPriorityTag, "mColumnPriorityTag");
         this.mColumnPriorityTag.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.mColumnPriorityTag.TextEx = "";
         this.mColumnPriorityTag.TextWrap = false;
         this.mColumnPriorityTag.ToolTip = null;
         this.mColumnPriorityTag.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPriorityTag.ValidateValue = false;
         this.mColumnPriorityTag.WidthEx = 60;
         // 
         // mResAllocationTbl
         // 
         resources.ApplyResources(this.mResAllocationTbl, "mResAllocationTbl");
         this.mResAllocationTbl.Controls.Add(this.mSummaryPanel, 0, 0);
         this.mResAllocationTbl.Controls.Add(this.mResourcePoolsPanel, 0, 1);
         this.mResAllocationTbl.Name = "mResAllocationTbl";
         // 
         // mSummaryPanel
         // 
         this.mSummaryPanel.BackColor = System.Drawing.SystemColors.Window;
         this.mSummaryPanel.Controls.Add(this.mButtonsFlowPanel);
         this.mSummaryPanel.Controls.Add(this.staticSummaryTitle);
         this.mSummaryPanel.Controls.Add(this.mSummaryTbl);
         resources.ApplyResources(this.mSummaryPanel, "mSummaryPanel");
         this.mSummaryPanel.Name = "mSummaryPanel";
         this.mSummaryPanel.TabStop = true;
         // 
         // mButtonsFlowPanel
         // 
         resources.ApplyResources(this.mButtonsFlowPanel, "mButtonsFlowPanel");
         this.mButtonsFlowPanel.Controls.Add(this.mPropertiesLink);
         this.mButtonsFlowPanel.Controls.Add(this.mManagePortgroupsLink);
         this.mButtonsFlowPanel.Controls.Add(this.mNewResourcePoolLink);
         this.mButtonsFlowPanel.Name = "mButtonsFlowPanel";
         this.mButtonsFlowPanel.TabStop = true;
         // 
         // mPropertiesLink
         // 
         resources.ApplyResources(this.mPropertiesLink, "mPropertiesLink");
         this.mPropertiesLink.Name = "mPropertiesLink";
         this.mPropertiesLink.TabStop = true;
         this.mPropertiesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLink_LinkClicked);
         // 
         // mManagePortgroupsLink
         // 
         resources.ApplyResources(this.mManagePortgroupsLink, "mManagePortgroupsLink");
         this.mManagePortgroupsLink.Name = "mManagePortgroupsLink";
         this.mManagePortgroupsLink.TabStop = true;
         this.mManagePortgroupsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mManagePortgroupsLink_LinkClicked);
         // 
         // mNewResourcePoolLink
         // 
         resources.ApplyResources(this.mNewResourcePoolLink, "mNewResourcePoolLink");
         this.mNewResourcePoolLink.Name = "mNewResourcePoolLink";
         this.mNewResourcePoolLink.TabStop = true;
         this.mNewResourcePoolLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mNewResourcePoolLink_LinkClicked);
         // 
         // staticSummaryTitle
         // 
         resources.ApplyResources(this.staticSummaryTitle, "staticSummaryTitle");
         this.staticSummaryTitle.Name = "staticSummaryTitle";
         // 
         // mSummaryTbl
         // 
         resources.ApplyResources(this.mSummaryTbl, "mSummaryTbl");
         this.mSummaryTbl.Controls.Add(this.staticNicsCount, 0, 0);
         this.mSummaryTbl.Controls.Add(this.staticResManStatus, 0, 2);
         this.mSummaryTbl.Controls.Add(this.mNicsCountLabel, 1, 0);
         this.mSummaryTbl.Controls.Add(this.mNicsBandwidthLabel, 1, 1);
         this.mSummaryTbl.Controls.Add(this.staticNicsBandwidth, 0, 1);
         this.mSummaryTbl.Controls.Add(this.mResManStatusTbl, 1, 2);
         this.mSummaryTbl.Name = "mSummaryTbl";
         // 
         // staticNicsCount
         // 
         resources.ApplyResources(this.staticNicsCount, "staticNicsCount");
         this.staticNicsCount.MinimumSize = new System.Drawing.Size(0, 20);
         this.staticNicsCount.Name = "staticNicsCount";
         // 
         // staticResManStatus
         // 
         resources.ApplyResources(this.staticResManStatus, "staticResManStatus");
         this.staticResManStatus.MinimumSize = new System.Drawing.Size(0, 20);
         this.staticResManStatus.Name = "staticResManStatus";
         // 
         // mNicsCountLabel
         // 
         resources.ApplyResources(this.mNicsCountLabel, "mNicsCountLabel");
         this.mNicsCountLabel.Name = "mNicsCountLabel";
         // 
         // mNicsBandwidthLabel
         // 
         resources.ApplyResources(this.mNicsBandwidthLabel, "mNicsBandwidthLabel");
         this.mNicsBandwidthLabel.Name = "mNicsBandwidthLabel";
         // 
         // staticNicsBandwidth
         // 
         resources.ApplyResources(this.staticNicsBandwidth, "staticNicsBandwidth");
         this.staticNicsBandwidth.MinimumSize = new System.Drawing.Size(0, 20);
         this.staticNicsBandwidth.Name = "staticNicsBandwidth";
         // 
         // mResManStatusTbl
         // 
         resources.ApplyResources(this.mResManStatusTbl, "mResManStatusTbl");
         this.mResManStatusTbl.Controls.Add(this.mResManStatusPictureBox, 0, 0);
         this.mResManStatusTbl.Controls.Add(this.mResManStatusLabel, 1, 0);
         this.mResManStatusTbl.Name = "mResManStatusTbl";
         // 
         // mResManStatusPictureBox
         // 
         resources.ApplyResources(this.mResManStatusPictureBox, "mResManStatusPictureBox");
         this.mResManStatusPictureBox.Name = "mResManStatusPictureBox";
         this.mResManStatusPictureBox.TabStop = false;
         // 
         // mResManStatusLabel
         // 
         resources.ApplyResources(this.mResManStatusLabel, "mResManStatusLabel");
         this.mResManStatusLabel.Name = "mResManStatusLabel";
         // 
         // mResourcePoolsPanel
         // 
         this.mResourcePoolsPanel.Controls.Add(this.mResourcePoolsSplitContainer);
         resources.ApplyResources(this.mResourcePoolsPanel, "mResourcePoolsPanel");
         this.mResourcePoolsPanel.Name = "mResourcePoolsPanel";
         // 
         // mResourcePoolsSplitContainer
         // 
         resources.ApplyResources(this.mResourcePoolsSplitContainer, "mResourcePoolsSplitContainer");
         this.mResourcePoolsSplitContainer.Name = "mResourcePoolsSplitContainer";
         // 
         // mResourcePoolsSplitContainer.Panel1
         // 
         this.mResourcePoolsSplitContainer.Panel1.Controls.Add(this.mResourcePoolsList);
         // 
         // mResourcePoolsSplitContainer.Panel2
         // 
         this.mResourcePoolsSplitContainer.Panel2.Controls.Add(this.mResAllocationDetails);
         // 
         // mResAllocationDetails
         // 
         this.mResAllocationDetails.Active = false;
         this.mResAllocationDetails.AutoArrangeButtons = false;
         this.mResAllocationDetails.BackColor = System.Drawing.SystemColors.Window;
         this.mResAllocationDetails.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mResAllocationDetails.BottomSeparator = false;
         this.mResAllocationDetails.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mResAllocationDetails.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextBeside;
         this.mResAllocationDetails.CanHideToolbar = true;
         this.mResAllocationDetails.CanShowButtonsTextOptions = false;
         this.mResAllocationDetails.Content = this.mResAllocationDetails;
         this.mResAllocationDetails.ControlIndex = 0;
         this.mResAllocationDetails.DeleteEnabled = false;
         resources.ApplyResources(this.mResAllocationDetails, "mResAllocationDetails");
         this.mResAllocationDetails.DockPaddingExtend = 6;
         this.mResAllocationDetails.EditSettingsEnabled = false;
         this.mResAllocationDetails.FilterableDataList = null;
         this.mResAllocationDetails.FilterControl = null;
         this.mResAllocationDetails.GapBetweenButtons = 4;
         this.mResAllocationDetails.HasBorder = false;
         this.mResAllocationDetails.InsertControl = false;
         this.mResAllocationDetails.LeftSeparator = false;
         this.mResAllocationDetails.Name = "mResAllocationDetails";
         this.mResAllocationDetails.Owner = null;
         this.mResAllocationDetails.RightSeparator = false;
         this.mResAllocationDetails.Serializable = false;
         this.mResAllocationDetails.SlidingBtnText = "";
         this.mResAllocationDetails.StyleEx = 0L;
         this.mResAllocationDetails.TabStyleButtons = false;
         this.mResAllocationDetails.ToolbarProp = "";
         this.mResAllocationDetails.TopSeparator = false;
         this.mResAllocationDetails.ViewID = EvteTo.CustomControls.ViewID.NoView;
         this.mResAllocationDetails.ViewType = EvteTo.CustomControls.ViewType.NoView;
         this.mResAllocationDetails.VimContext = null;
         this.mResAllocationDetails.DeleteClick += new System.EventHandler(this.mResAllocationDetails_DeleteClick);
         this.mResAllocationDetails.EditSettingsClick += new System.EventHandler(this.mResAllocationDetails_EditSettingsClick);
         this.mResAllocationDetails.ShowHideDetailsList += new System.EventHandler(this.mResAllocationDetails_ShowHideDetailsList);
         // 
         // ResAllocationView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mResAllocationTbl);
         this.Name = "ResAllocationView";
         this.mResAllocationTbl.ResumeLayout(false);
         this.mSummaryPanel.ResumeLayout(false);
         this.mSummaryPanel.PerformLayout();
         this.mButtonsFlowPanel.ResumeLayout(false);
         this.mButtonsFlowPanel.PerformLayout();
         this.mSummaryTbl.ResumeLayout(false);
         this.mSummaryTbl.PerformLayout();
         this.mResManStatusTbl.ResumeLayout(false);
         this.mResManStatusTbl.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mResManStatusPictureBox)).EndInit();
         this.mResourcePoolsPanel.ResumeLayout(false);
         this.mResourcePoolsSplitContainer.Panel1.ResumeLayout(false);
         this.mResourcePoolsSplitContainer.Panel2.ResumeLayout(false);
         this.mResourcePoolsSplitContainer.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion


      private EvteTo.CustomControls.ListViewEx mResourcePoolsList;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnResourcePool;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnShares;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnLimit;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnSharesValue;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPriorityTag;

      private System.Windows.Forms.TableLayoutPanel mResAllocationTbl;
      private System.Windows.Forms.Panel mSummaryPanel;
      private System.Windows.Forms.TableLayoutPanel mSummaryTbl;
      private System.Windows.Forms.Label staticNicsCount;
      private System.Windows.Forms.Label staticNicsBandwidth;
      private System.Windows.Forms.Label staticResManStatus;
      private System.Windows.Forms.Label mNicsCountLabel;
      private System.Windows.Forms.Label mNicsBandwidthLabel;
      private System.Windows.Forms.Label mResManStatusLabel;
      private EvteTo.CustomControls.LinkLabelEx mPropertiesLink;
      private System.Windows.Forms.Label staticSummaryTitle;
      private System.Windows.Forms.TableLayoutPanel mResManStatusTbl;
      private System.Windows.Forms.PictureBox mResManStatusPictureBox;
      private System.Windows.Forms.FlowLayoutPanel mButtonsFlowPanel;
      private EvteTo.CustomControls.LinkLabelEx mNewResourcePoolLink;
      private EvteTo.CustomControls.LinkLabelEx mManagePortgroupsLink;
      private ResAllocationDetailsView mResAllocationDetails;
      private System.Windows.Forms.Panel mResourcePoolsPanel;
      private System.Windows.Forms.SplitContainer mResourcePoolsSplitContainer;
   }
}
