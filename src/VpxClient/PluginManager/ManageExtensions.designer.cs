namespace VpxClient.PluginManager
{
   partial class ManageExtensions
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
      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageExtensions));
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mListExtensions = new VpxClient.PluginManager.ExtensionsList();
         this.columnExtensionName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnVendor = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnVersion = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnDescription = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnProgress = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnErrors = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mListExtensions
         // 
         this.mListExtensions.AllowColumnReorder = true;
         resources.ApplyResources(this.mListExtensions, "mListExtensions");
         this.mListExtensions.AntiAliasedText = false;
         this.mListExtensions.ApplyMultiSelectionChanges = false;
         this.mListExtensions.AutoResizeVertical = false;
         this.mListExtensions.AutoSizeColumn = false;
         this.mListExtensions.AutoSizeLastCol = false;
         this.mListExtensions.CacheFilteredItems = false;
         this.mListExtensions.CanShowHeaderContextMenu = true;
         this.mListExtensions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListExtensions.CenterDraw = true;
         this.mListExtensions.ChangeSelectionOnRightClick = true;
         this.mListExtensions.CollapseExpandColumn = this.columnExtensionName;
         this.mListExtensions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
           this.columnExtensionName,
           this.columnVendor,
           this.columnVersion,
           this.columnStatus,
           this.columnDescription,
           this.columnProgress,
           this.columnErrors});
         this.mListExtensions.ColumnsEx.Add(this.columnExtensionName);
         this.mListExtensions.ColumnsEx.Add(this.columnVendor);
         this.mListExtensions.ColumnsEx.Add(this.columnVersion);
         this.mListExtensions.ColumnsEx.Add(this.columnStatus);
         this.mListExtensions.ColumnsEx.Add(this.columnDescription);
         this.mListExtensions.ColumnsEx.Add(this.columnProgress);
         this.mListExtensions.ColumnsEx.Add(this.columnErrors);
         this.mListExtensions.ComboBoxAutoSuggest = false;
         this.mListExtensions.DefaultFilterColumns = null;
         this.mListExtensions.DefaultImageColumn = 0;
         this.mListExtensions.DefaultImageColumnIndex = -1;
         this.mListExtensions.DefaultInlineEditColumnIndex = -1;
         this.mListExtensions.DefaultShowFiltering = false;
         this.mListExtensions.DesignProp = true;
         this.mListExtensions.DisplayMessage = "";
         this.mListExtensions.DoubleBuffer = true;
         this.mListExtensions.DrawGrid = false;
         this.mListExtensions.EnableContextMenu = true;
         this.mListExtensions.EnableDelete = false;
         this.mListExtensions.EnableDrag = true;
         this.mListExtensions.EnableRename = true;
         this.mListExtensions.EnableSetRedraw = true;
         this.mListExtensions.EnableShowInView = false;
         this.mListExtensions.EnableShowInViewColor = false;
         this.mListExtensions.EnableSubitemSelection = false;
         this.mListExtensions.EndDrag = false;
         this.mListExtensions.EndTrack = true;
         this.mListExtensions.EscapeEdit = false;
         this.mListExtensions.FullRowSelect = true;
         this.mListExtensions.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
           ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mListExtensions.Groups"))),
           ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mListExtensions.Groups1")))});
         this.mListExtensions.HasEmbeddedControls = false;
         this.mListExtensions.HasFilterControl = false;
         this.mListExtensions.HeaderColumnsWidthProp = "";
         this.mListExtensions.HeaderControlHeight = 17;
         this.mListExtensions.HeaderControlIntegral = 1;
         this.mListExtensions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.mListExtensions.InitialExpandState = true;
         this.mListExtensions.InsertItems = false;
         this.mListExtensions.IntegralHeight = false;
         this.mListExtensions.ItemHeight = 17;
         this.mListExtensions.Loading = false;
         this.mListExtensions.MatrixView = false;
         this.mListExtensions.MaxLengthInlineEditing = 80;
         this.mListExtensions.Name = "mListExtensions";
         this.mListExtensions.PropagateCheckboxStates = true;
         this.mListExtensions.RemoveSelectionOnClick = true;
         this.mListExtensions.RemovingItems = false;
         this.mListExtensions.SavePropWhenDestroyed = false;
         this.mListExtensions.SavePropWhenModified = true;
         this.mListExtensions.ShowLines = false;
         this.mListExtensions.SortedColumnProp = "";
         this.mListExtensions.SubitemSelectionIndex = -1;
         this.mListExtensions.TopLevelContextMenu = true;
         this.mListExtensions.UseCompatibleStateImageBehavior = false;
         this.mListExtensions.UseHeaderFont = true;
         this.mListExtensions.UseInitialExpandState = true;
         this.mListExtensions.View = System.Windows.Forms.View.Details;
         // 
         // columnExtensionName
         // 
         this.columnExtensionName.AllowDuplicateText = true;
         this.columnExtensionName.AntiAliasedText = false;
         this.columnExtensionName.CanCollapseExpand = true;
         this.columnExtensionName.CanDrag = false;
         this.columnExtensionName.CanEdit = false;
         this.columnExtensionName.CanEditMultiSelect = false;
         this.columnExtensionName.CanResize = true;
         this.columnExtensionName.CanShowHide = true;
         this.columnExtensionName.CanSort = false;
         this.columnExtensionName.CheckBoxImage = null;
         this.columnExtensionName.CheckBoxImageCount = 5;
         this.columnExtensionName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnExtensionName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnExtensionName.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnExtensionName.CollapseExpandImage")));
         this.columnExtensionName.CollapseExpandImageCount = 2;
         this.columnExtensionName.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnExtensionName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnExtensionName.ColumnImage = null;
         this.columnExtensionName.ColumnImageCount = 1;
         this.columnExtensionName.ColumnImageCountEx = 1;
         this.columnExtensionName.ColumnImageEx = null;
         this.columnExtensionName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnExtensionName.Custom = false;
         this.columnExtensionName.Disabled = false;
         this.columnExtensionName.HasCheckBox = false;
         this.columnExtensionName.HasMultiLineText = false;
         this.columnExtensionName.HasRadioButton = false;
         this.columnExtensionName.HdrColumnImageCount = 1;
         this.columnExtensionName.HdrImageIndex = 0;
         this.columnExtensionName.HeaderImage = null;
         this.columnExtensionName.Hidden = false;
         this.columnExtensionName.ImageOffset = 4;
         this.columnExtensionName.IntegralHeight = false;
         this.columnExtensionName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnExtensionName.LinkColor = System.Drawing.Color.Blue;
         this.columnExtensionName.LinkLabel = false;
         this.columnExtensionName.RadioButtonImage = null;
         this.columnExtensionName.RadioButtonImageCount = 4;
         this.columnExtensionName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnExtensionName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnExtensionName.TagEx = null;
         resources.ApplyResources(this.columnExtensionName, "columnExtensionName");
         this.columnExtensionName.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnExtensionName.TextEx = "";
         this.columnExtensionName.TextWrap = false;
         this.columnExtensionName.ToolTip = null;
         this.columnExtensionName.TransparentColor = System.Drawing.Color.Empty;
         this.columnExtensionName.ValidateValue = false;
         this.columnExtensionName.WidthEx = 200;
         // 
         // columnVendor
         // 
         this.columnVendor.AllowDuplicateText = true;
         this.columnVendor.AntiAliasedText = false;
         this.columnVendor.CanCollapseExpand = false;
         this.columnVendor.CanDrag = true;
         this.columnVendor.CanEdit = false;
         this.columnVendor.CanEditMultiSelect = false;
         this.columnVendor.CanResize = true;
         this.columnVendor.CanShowHide = true;
         this.columnVendor.CanSort = false;
         this.columnVendor.CheckBoxImage = null;
         this.columnVendor.CheckBoxImageCount = 5;
         this.columnVendor.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnVendor.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnVendor.CollapseExpandImage = null;
         this.columnVendor.CollapseExpandImageCount = 2;
         this.columnVendor.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnVendor.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnVendor.ColumnImage = null;
         this.columnVendor.ColumnImageCount = 1;
         this.columnVendor.ColumnImageCountEx = 1;
         this.columnVendor.ColumnImageEx = null;
         this.columnVendor.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnVendor.Custom = false;
         this.columnVendor.Disabled = false;
         this.columnVendor.HasCheckBox = false;
         this.columnVendor.HasMultiLineText = false;
         this.columnVendor.HasRadioButton = false;
         this.columnVendor.HdrColumnImageCount = 1;
         this.columnVendor.HdrImageIndex = 0;
         this.columnVendor.HeaderImage = null;
         this.columnVendor.Hidden = false;
         this.columnVendor.ImageOffset = 4;
         this.columnVendor.IntegralHeight = false;
         this.columnVendor.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnVendor.LinkColor = System.Drawing.Color.Blue;
         this.columnVendor.LinkLabel = false;
         this.columnVendor.RadioButtonImage = null;
         this.columnVendor.RadioButtonImageCount = 4;
         this.columnVendor.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnVendor.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnVendor.TagEx = null;
         resources.ApplyResources(this.columnVendor, "columnVendor");
         this.columnVendor.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnVendor.TextEx = "";
         this.columnVendor.TextWrap = false;
         this.columnVendor.ToolTip = null;
         this.columnVendor.TransparentColor = System.Drawing.Color.Empty;
         this.columnVendor.ValidateValue = false;
         this.columnVendor.WidthEx = 100;
         // 
         // columnVersion
         // 
         this.columnVersion.AllowDuplicateText = true;
         this.columnVersion.AntiAliasedText = false;
         this.columnVersion.CanCollapseExpand = false;
         this.columnVersion.CanDrag = true;
         this.columnVersion.CanEdit = false;
         this.columnVersion.CanEditMultiSelect = false;
         this.columnVersion.CanResize = true;
         this.columnVersion.CanShowHide = true;
         this.columnVersion.CanSort = false;
         this.columnVersion.CheckBoxImage = null;
         this.columnVersion.CheckBoxImageCount = 5;
         this.columnVersion.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnVersion.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnVersion.CollapseExpandImage = null;
         this.columnVersion.CollapseExpandImageCount = 2;
         this.columnVersion.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnVersion.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnVersion.ColumnImage = null;
         this.columnVersion.ColumnImageCount = 1;
         this.columnVersion.ColumnImageCountEx = 1;
         this.columnVersion.ColumnImageEx = null;
         this.columnVersion.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnVersion.Custom = false;
         this.columnVersion.Disabled = false;
         this.columnVersion.HasCheckBox = false;
         this.columnVersion.HasMultiLineText = false;
         this.columnVersion.HasRadioButton = false;
         this.columnVersion.HdrColumnImageCount = 1;
         this.columnVersion.HdrImageIndex = 0;
         this.columnVersion.HeaderImage = null;
         this.columnVersion.Hidden = false;
         this.columnVersion.ImageOffset = 4;
         this.columnVersion.IntegralHeight = false;
         this.columnVersion.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnVersion.LinkColor = System.Drawing.Color.Blue;
         this.columnVersion.LinkLabel = false;
         this.columnVersion.RadioButtonImage = null;
         this.columnVersion.RadioButtonImageCount = 4;
         this.columnVersion.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnVersion.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnVersion.TagEx = null;
         resources.ApplyResources(this.columnVersion, "columnVersion");
         this.columnVersion.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnVersion.TextEx = "";
         this.columnVersion.TextWrap = false;
         this.columnVersion.ToolTip = null;
         this.columnVersion.TransparentColor = System.Drawing.Color.Empty;
         this.columnVersion.ValidateValue = false;
         this.columnVersion.WidthEx = 50;
         // 
         // columnStatus
         // 
         this.columnStatus.AllowDuplicateText = true;
         this.columnStatus.AntiAliasedText = false;
         this.columnStatus.CanCollapseExpand = false;
         this.columnStatus.CanDrag = true;
         this.columnStatus.CanEdit = false;
         this.columnStatus.CanEditMultiSelect = false;
         this.columnStatus.CanResize = true;
         this.columnStatus.CanShowHide = true;
         this.columnStatus.CanSort = false;
         this.columnStatus.CheckBoxImage = null;
         this.columnStatus.CheckBoxImageCount = 5;
         this.columnStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnStatus.CollapseExpandImage = null;
         this.columnStatus.CollapseExpandImageCount = 2;
         this.columnStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnStatus.ColumnImage = null;
         this.columnStatus.ColumnImageCount = 1;
         this.columnStatus.ColumnImageCountEx = 1;
         this.columnStatus.ColumnImageEx = null;
         this.columnStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnStatus.Custom = false;
         this.columnStatus.Disabled = false;
         this.columnStatus.HasCheckBox = false;
         this.columnStatus.HasMultiLineText = false;
         this.columnStatus.HasRadioButton = false;
         this.columnStatus.HdrColumnImageCount = 1;
         this.columnStatus.HdrImageIndex = 0;
         this.columnStatus.HeaderImage = null;
         this.columnStatus.Hidden = false;
         this.columnStatus.ImageOffset = 4;
         this.columnStatus.IntegralHeight = false;
         this.columnStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnStatus.LinkColor = System.Drawing.Color.Blue;
         this.columnStatus.LinkLabel = false;
         this.columnStatus.RadioButtonImage = null;
         this.columnStatus.RadioButtonImageCount = 4;
         this.columnStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnStatus.TagEx = null;
         resources.ApplyResources(this.columnStatus, "columnStatus");
         this.columnStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnStatus.TextEx = "";
         this.columnStatus.TextWrap = false;
         this.columnStatus.ToolTip = null;
         this.columnStatus.TransparentColor = System.Drawing.Color.Empty;
         this.columnStatus.ValidateValue = false;
         this.columnStatus.WidthEx = 100;
         // 
         // columnDescription
         // 
         this.columnDescription.AllowDuplicateText = true;
         this.columnDescription.AntiAliasedText = false;
         this.columnDescription.CanCollapseExpand = false;
         this.columnDescription.CanDrag = true;
         this.columnDescription.CanEdit = false;
         this.columnDescription.CanEditMultiSelect = false;
         this.columnDescription.CanResize = true;
         this.columnDescription.CanShowHide = true;
         this.columnDescription.CanSort = false;
         this.columnDescription.CheckBoxImage = null;
         this.columnDescription.CheckBoxImageCount = 5;
         this.columnDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnDescription.CollapseExpandImage = null;
         this.columnDescription.CollapseExpandImageCount = 2;
         this.columnDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnDescription.ColumnImage = null;
         this.columnDescription.ColumnImageCount = 1;
         this.columnDescription.ColumnImageCountEx = 1;
         this.columnDescription.ColumnImageEx = null;
         this.columnDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnDescription.Custom = false;
         this.columnDescription.Disabled = false;
         this.columnDescription.HasCheckBox = false;
         this.columnDescription.HasMultiLineText = false;
         this.columnDescription.HasRadioButton = false;
         this.columnDescription.HdrColumnImageCount = 1;
         this.columnDescription.HdrImageIndex = 0;
         this.columnDescription.HeaderImage = null;
         this.columnDescription.Hidden = false;
         this.columnDescription.ImageOffset = 4;
         this.columnDescription.IntegralHeight = false;
         this.columnDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnDescription.LinkColor = System.Drawing.Color.Blue;
         this.columnDescription.LinkLabel = false;
         this.columnDescription.RadioButtonImage = null;
         this.columnDescription.RadioButtonImageCount = 4;
         this.columnDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnDescription.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnDescription.TagEx = null;
         resources.ApplyResources(this.columnDescription, "columnDescription");
         this.columnDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnDescription.TextEx = "";
         this.columnDescription.TextWrap = true;
         this.columnDescription.ToolTip = null;
         this.columnDescription.TransparentColor = System.Drawing.Color.Empty;
         this.columnDescription.ValidateValue = false;
         this.columnDescription.WidthEx = 200;
         // 
         // columnProgress
         // 
         this.columnProgress.AllowDuplicateText = true;
         this.columnProgress.AntiAliasedText = false;
         this.columnProgress.CanCollapseExpand = false;
         this.columnProgress.CanDrag = true;
         this.columnProgress.CanEdit = false;
         this.columnProgress.CanEditMultiSelect = false;
         this.columnProgress.CanResize = true;
         this.columnProgress.CanShowHide = true;
         this.columnProgress.CanSort = false;
         this.columnProgress.CheckBoxImage = null;
         this.columnProgress.CheckBoxImageCount = 5;
         this.columnProgress.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnProgress.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnProgress.CollapseExpandImage = null;
         this.columnProgress.CollapseExpandImageCount = 2;
         this.columnProgress.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnProgress.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnProgress.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnProgress.ColumnImage")));
         this.columnProgress.ColumnImageCount = 2;
         this.columnProgress.ColumnImageCountEx = 4;
         this.columnProgress.ColumnImageEx = ((System.Drawing.Bitmap)(resources.GetObject("columnProgress.ColumnImageEx")));
         this.columnProgress.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ProgressBar;
         this.columnProgress.Custom = false;
         this.columnProgress.Disabled = false;
         this.columnProgress.HasCheckBox = false;
         this.columnProgress.HasMultiLineText = false;
         this.columnProgress.HasRadioButton = false;
         this.columnProgress.HdrColumnImageCount = 1;
         this.columnProgress.HdrImageIndex = 0;
         this.columnProgress.HeaderImage = null;
         this.columnProgress.Hidden = false;
         this.columnProgress.ImageOffset = 4;
         this.columnProgress.IntegralHeight = false;
         this.columnProgress.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnProgress.LinkColor = System.Drawing.Color.Blue;
         this.columnProgress.LinkLabel = false;
         this.columnProgress.RadioButtonImage = null;
         this.columnProgress.RadioButtonImageCount = 4;
         this.columnProgress.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnProgress.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnProgress.TagEx = null;
         resources.ApplyResources(this.columnProgress, "columnProgress");
         this.columnProgress.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnProgress.TextEx = "";
         this.columnProgress.TextWrap = false;
         this.columnProgress.ToolTip = null;
         this.columnProgress.TransparentColor = System.Drawing.Color.Empty;
         this.columnProgress.ValidateValue = false;
         this.columnProgress.WidthEx = 150;
         // 
         // columnErrors
         // 
         this.columnErrors.AllowDuplicateText = true;
         this.columnErrors.AntiAliasedText = false;
         this.columnErrors.CanCollapseExpand = false;
         this.columnErrors.CanDrag = true;
         this.columnErrors.CanEdit = false;
         this.columnErrors.CanEditMultiSelect = false;
         this.columnErrors.CanResize = true;
         this.columnErrors.CanShowHide = true;
         this.columnErrors.CanSort = false;
         this.columnErrors.CheckBoxImage = null;
         this.columnErrors.CheckBoxImageCount = 5;
         this.columnErrors.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnErrors.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnErrors.CollapseExpandImage = null;
         this.columnErrors.CollapseExpandImageCount = 2;
         this.columnErrors.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnErrors.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
         this.columnErrors.ColumnImage = null;
         this.columnErrors.ColumnImageCount = 1;
         this.columnErrors.ColumnImageCountEx = 1;
         this.columnErrors.ColumnImageEx = null;
         this.columnErrors.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnErrors.Custom = false;
         this.columnErrors.Disabled = false;
         this.columnErrors.HasCheckBox = false;
         this.columnErrors.HasMultiLineText = false;
         this.columnErrors.HasRadioButton = false;
         this.columnErrors.HdrColumnImageCount = 1;
         this.columnErrors.HdrImageIndex = 0;
         this.columnErrors.HeaderImage = null;
         this.columnErrors.Hidden = false;
         this.columnErrors.ImageOffset = 4;
         this.columnErrors.IntegralHeight = false;
         this.columnErrors.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.columnErrors.LinkColor = System.Drawing.Color.Blue;
         this.columnErrors.LinkLabel = false;
         this.columnErrors.RadioButtonImage = null;
         this.columnErrors.RadioButtonImageCount = 6;
         this.columnErrors.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnErrors.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnErrors.TagEx = null;
         resources.ApplyResources(this.columnErrors, "columnErrors");
         this.columnErrors.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnErrors.TextEx = "";
         this.columnErrors.TextWrap = true;
         this.columnErrors.ToolTip = null;
         this.columnErrors.TransparentColor = System.Drawing.Color.Empty;
         this.columnErrors.ValidateValue = false;
         this.columnErrors.WidthEx = 100;
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mListExtensions);
         this.Name = "ManageExtensions";
         this.Load += new System.EventHandler(this.ManageExtensions_Load);
         this.ResumeLayout(false);

      }

      #endregion

      private EvteTo.CustomControls.ColumnHeaderEx columnExtensionName;
      private EvteTo.CustomControls.ColumnHeaderEx columnVendor;
      private EvteTo.CustomControls.ColumnHeaderEx columnVersion;
      private EvteTo.CustomControls.ColumnHeaderEx columnStatus;
      private ExtensionsList mListExtensions;
      private EvteTo.CustomControls.ColumnHeaderEx columnProgress;
      private EvteTo.CustomControls.ColumnHeaderEx columnDescription;
      private System.Windows.Forms.Button mButtonHelp;
      private System.Windows.Forms.Button mButtonCancel;
      private EvteTo.CustomControls.ColumnHeaderEx columnErrors;
   }
}
