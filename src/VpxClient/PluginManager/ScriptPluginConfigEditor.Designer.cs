using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.PluginManager {
   partial class ScriptPluginConfigEditor {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptPluginConfigEditor));
         this.mBrowserXmlReadOnly = new System.Windows.Forms.WebBrowser();
         this.mTextKey = new System.Windows.Forms.TextBox();
         this.mLabelKey = new System.Windows.Forms.Label();
         this.mTextDescription = new System.Windows.Forms.TextBox();
         this.mLabelDescription = new System.Windows.Forms.Label();
         this.mTextVersion = new System.Windows.Forms.TextBox();
         this.mLabelVersion = new System.Windows.Forms.Label();
         this.mLabelMenuAndViewList = new System.Windows.Forms.Label();
         this.staticViewXmlLabel = new System.Windows.Forms.Label();
         this.mButtonAddMenu = new System.Windows.Forms.Button();
         this.mButtonAddView = new System.Windows.Forms.Button();
         this.mButtonEdit = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonSaveXml = new System.Windows.Forms.Button();
         this.mListPluginElements = new VpxClient.PluginManager.ScriptPluginExtensionsList();
         this.columnTitle = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnType = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnParent = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnLocale = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnUrl = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnCustomAttribute = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnTreestyle = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnDisplay = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnIcon = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnPrivilege = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mBrowserXmlReadOnly
         // 
         resources.ApplyResources(this.mBrowserXmlReadOnly, "mBrowserXmlReadOnly");
         this.mBrowserXmlReadOnly.MinimumSize = new System.Drawing.Size(20, 20);
         this.mBrowserXmlReadOnly.Name = "mBrowserXmlReadOnly";
         // 
         // mTextKey
         // 
         resources.ApplyResources(this.mTextKey, "mTextKey");
         this.mTextKey.Name = "mTextKey";
         // 
         // mLabelKey
         // 
         resources.ApplyResources(this.mLabelKey, "mLabelKey");
         this.mLabelKey.Name = "mLabelKey";
         // 
         // mTextDescription
         // 
         resources.ApplyResources(this.mTextDescription, "mTextDescription");
         this.mTextDescription.Name = "mTextDescription";
         // 
         // mLabelDescription
         // 
         resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
         this.mLabelDescription.Name = "mLabelDescription";
         // 
         // mTextVersion
         // 
         resources.ApplyResources(this.mTextVersion, "mTextVersion");
         this.mTextVersion.Name = "mTextVersion";
         // 
         // mLabelVersion
         // 
         resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
         this.mLabelVersion.Name = "mLabelVersion";
         // 
         // mLabelMenuAndViewList
         // 
         resources.ApplyResources(this.mLabelMenuAndViewList, "mLabelMenuAndViewList");
         this.mLabelMenuAndViewList.Name = "mLabelMenuAndViewList";
         // 
         // staticViewXmlLabel
         // 
         resources.ApplyResources(this.staticViewXmlLabel, "staticViewXmlLabel");
         this.staticViewXmlLabel.Name = "staticViewXmlLabel";
         // 
         // mButtonAddMenu
         // 
         resources.ApplyResources(this.mButtonAddMenu, "mButtonAddMenu");
         this.mButtonAddMenu.Name = "mButtonAddMenu";
         this.mButtonAddMenu.UseVisualStyleBackColor = true;
         this.mButtonAddMenu.Click += new System.EventHandler(this.mButtonAddMenu_Click);
         // 
         // mButtonAddView
         // 
         resources.ApplyResources(this.mButtonAddView, "mButtonAddView");
         this.mButtonAddView.Name = "mButtonAddView";
         this.mButtonAddView.UseVisualStyleBackColor = true;
         this.mButtonAddView.Click += new System.EventHandler(this.mButtonAddView_Click);
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.UseVisualStyleBackColor = true;
         this.mButtonEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.UseVisualStyleBackColor = true;
         this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mButtonSaveXml
         // 
         resources.ApplyResources(this.mButtonSaveXml, "mButtonSaveXml");
         this.mButtonSaveXml.Name = "mButtonSaveXml";
         this.mButtonSaveXml.UseVisualStyleBackColor = true;
         this.mButtonSaveXml.Click += new System.EventHandler(this.mButtonSaveXml_Click);
         // 
         // mListPluginElements
         // 
         this.mListPluginElements.AntiAliasedText = false;
         this.mListPluginElements.ApplyMultiSelectionChanges = false;
         this.mListPluginElements.AutoResizeVertical = false;
         this.mListPluginElements.AutoSizeLastCol = false;
         this.mListPluginElements.CacheFilteredItems = false;
         this.mListPluginElements.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListPluginElements.CenterDraw = true;
         this.mListPluginElements.ChangeSelectionOnRightClick = true;
         this.mListPluginElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTitle,
            this.columnType,
            this.columnParent,
            this.columnLocale,
            this.columnUrl,
            this.columnCustomAttribute,
            this.columnTreestyle,
            this.columnDisplay,
            this.columnIcon,
            this.columnPrivilege});
         this.mListPluginElements.ColumnsEx.Add(this.columnTitle);
         this.mListPluginElements.ColumnsEx.Add(this.columnType);
         this.mListPluginElements.ColumnsEx.Add(this.columnParent);
         this.mListPluginElements.ColumnsEx.Add(this.columnLocale);
         this.mListPluginElements.ColumnsEx.Add(this.columnUrl);
         this.mListPluginElements.ColumnsEx.Add(this.columnCustomAttribute);
         this.mListPluginElements.ColumnsEx.Add(this.columnTreestyle);
         this.mListPluginElements.ColumnsEx.Add(this.columnDisplay);
         this.mListPluginElements.ColumnsEx.Add(this.columnIcon);
         this.mListPluginElements.ColumnsEx.Add(this.columnPrivilege);
         this.mListPluginElements.ConfigXmlDoc = null;
         this.mListPluginElements.DefaultFilterColumns = null;
         this.mListPluginElements.DefaultImageColumn = 0;
         this.mListPluginElements.DefaultImageColumnIndex = -1;
         this.mListPluginElements.DefaultInlineEditColumnIndex = -1;
         this.mListPluginElements.DefaultShowFiltering = false;
         this.mListPluginElements.DesignProp = true;
         this.mListPluginElements.DisplayMessage = "";
         this.mListPluginElements.DoubleBuffer = true;
         this.mListPluginElements.DrawGrid = false;
         this.mListPluginElements.EnableContextMenu = true;
         this.mListPluginElements.EnableDelete = false;
         this.mListPluginElements.EnableDrag = true;
         this.mListPluginElements.EnableRename = true;
         this.mListPluginElements.EnableSetRedraw = true;
         this.mListPluginElements.EnableShowInView = false;
         this.mListPluginElements.EnableShowInViewColor = false;
         this.mListPluginElements.EnableSubitemSelection = false;
         this.mListPluginElements.EndDrag = false;
         this.mListPluginElements.EndTrack = false;
         this.mListPluginElements.EscapeEdit = false;
         this.mListPluginElements.FullRowSelect = true;
         this.mListPluginElements.HasEmbeddedControls = false;
         this.mListPluginElements.HeaderColumnsWidthProp = "";
         this.mListPluginElements.HeaderControlHeight = 17;
         this.mListPluginElements.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListPluginElements.InitialExpandState = true;
         this.mListPluginElements.InsertItems = false;
         this.mListPluginElements.IntegralHeight = false;
         this.mListPluginElements.ItemHeight = 17;
         this.mListPluginElements.Loading = false;
         resources.ApplyResources(this.mListPluginElements, "mListPluginElements");
         this.mListPluginElements.MaxLengthInlineEditing = 80;
         this.mListPluginElements.Name = "mListPluginElements";
         this.mListPluginElements.RemovingItems = false;
         this.mListPluginElements.SavePropWhenDestroyed = false;
         this.mListPluginElements.SavePropWhenModified = true;
         this.mListPluginElements.ShowLines = false;
         this.mListPluginElements.SortedColumnProp = "";
         this.mListPluginElements.SubitemSelectionIndex = -1;
         this.mListPluginElements.UseCompatibleStateImageBehavior = false;
         this.mListPluginElements.UseHeaderFont = true;
         this.mListPluginElements.UseInitialExpandState = true;
         this.mListPluginElements.View = System.Windows.Forms.View.Details;
         // 
         // columnTitle
         // 
         this.columnTitle.AllowDuplicateText = true;
         this.columnTitle.AntiAliasedText = false;
         this.columnTitle.CanCollapseExpand = true;
         this.columnTitle.CanDrag = false;
         this.columnTitle.CanEdit = false;
         this.columnTitle.CanResize = true;
         this.columnTitle.CanSort = false;
         this.columnTitle.CheckBoxImage = null;
         this.columnTitle.CheckBoxImageCount = 5;
         this.columnTitle.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnTitle.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnTitle.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnTitle.CollapseExpandImage")));
         this.columnTitle.CollapseExpandImageCount = 2;
         this.columnTitle.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnTitle.ColumnImage = null;
         this.columnTitle.ColumnImageCount = 1;
         this.columnTitle.ColumnImageCountEx = 1;
         this.columnTitle.ColumnImageEx = null;
         this.columnTitle.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnTitle.Custom = false;
         this.columnTitle.Disabled = false;
         this.columnTitle.HasCheckBox = false;
         this.columnTitle.HasMultiLineText = false;
         this.columnTitle.HasRadioButton = false;
         this.columnTitle.HdrColumnImageCount = 1;
         this.columnTitle.HdrImageIndex = 0;
         this.columnTitle.HeaderImage = null;
         this.columnTitle.Hidden = false;
         this.columnTitle.ImageOffset = 4;
         this.columnTitle.IntegralHeight = false;
         this.columnTitle.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnTitle.LinkColor = System.Drawing.Color.Blue;
         this.columnTitle.LinkLabel = false;
         this.columnTitle.RadioButtonImage = null;
         this.columnTitle.RadioButtonImageCount = 4;
         this.columnTitle.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnTitle.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnTitle, "columnTitle");
         this.columnTitle.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnTitle.TransparentColor = System.Drawing.Color.Empty;
         this.columnTitle.ValidateValue = false;
         this.columnTitle.WidthEx = 60;
         // 
         // columnType
         // 
         this.columnType.AllowDuplicateText = true;
         this.columnType.AntiAliasedText = false;
         this.columnType.CanCollapseExpand = false;
         this.columnType.CanDrag = true;
         this.columnType.CanEdit = false;
         this.columnType.CanResize = true;
         this.columnType.CanSort = false;
         this.columnType.CheckBoxImage = null;
         this.columnType.CheckBoxImageCount = 5;
         this.columnType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnType.CollapseExpandImage = null;
         this.columnType.CollapseExpandImageCount = 2;
         this.columnType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnType.ColumnImage = null;
         this.columnType.ColumnImageCount = 1;
         this.columnType.ColumnImageCountEx = 1;
         this.columnType.ColumnImageEx = null;
         this.columnType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnType.Custom = false;
         this.columnType.Disabled = false;
         this.columnType.HasCheckBox = false;
         this.columnType.HasMultiLineText = false;
         this.columnType.HasRadioButton = false;
         this.columnType.HdrColumnImageCount = 1;
         this.columnType.HdrImageIndex = 0;
         this.columnType.HeaderImage = null;
         this.columnType.Hidden = false;
         this.columnType.ImageOffset = 4;
         this.columnType.IntegralHeight = false;
         this.columnType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnType.LinkColor = System.Drawing.Color.Blue;
         this.columnType.LinkLabel = false;
         this.columnType.RadioButtonImage = null;
         this.columnType.RadioButtonImageCount = 4;
         this.columnType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnType.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnType, "columnType");
         this.columnType.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnType.TransparentColor = System.Drawing.Color.Empty;
         this.columnType.ValidateValue = false;
         this.columnType.WidthEx = 60;
         // 
         // columnParent
         // 
         this.columnParent.AllowDuplicateText = true;
         this.columnParent.AntiAliasedText = false;
         this.columnParent.CanCollapseExpand = false;
         this.columnParent.CanDrag = true;
         this.columnParent.CanEdit = false;
         this.columnParent.CanResize = true;
         this.columnParent.CanSort = false;
         this.columnParent.CheckBoxImage = null;
         this.columnParent.CheckBoxImageCount = 5;
         this.columnParent.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnParent.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnParent.CollapseExpandImage = null;
         this.columnParent.CollapseExpandImageCount = 2;
         this.columnParent.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnParent.ColumnImage = null;
         this.columnParent.ColumnImageCount = 1;
         this.columnParent.ColumnImageCountEx = 1;
         this.columnParent.ColumnImageEx = null;
         this.columnParent.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnParent.Custom = false;
         this.columnParent.Disabled = false;
         this.columnParent.HasCheckBox = false;
         this.columnParent.HasMultiLineText = false;
         this.columnParent.HasRadioButton = false;
         this.columnParent.HdrColumnImageCount = 1;
         this.columnParent.HdrImageIndex = 0;
         this.columnParent.HeaderImage = null;
         this.columnParent.Hidden = false;
         this.columnParent.ImageOffset = 4;
         this.columnParent.IntegralHeight = false;
         this.columnParent.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnParent.LinkColor = System.Drawing.Color.Blue;
         this.columnParent.LinkLabel = false;
         this.columnParent.RadioButtonImage = null;
         this.columnParent.RadioButtonImageCount = 4;
         this.columnParent.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnParent.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnParent, "columnParent");
         this.columnParent.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnParent.TransparentColor = System.Drawing.Color.Empty;
         this.columnParent.ValidateValue = false;
         this.columnParent.WidthEx = 60;
         // 
         // columnLocale
         // 
         this.columnLocale.AllowDuplicateText = true;
         this.columnLocale.AntiAliasedText = false;
         this.columnLocale.CanCollapseExpand = false;
         this.columnLocale.CanDrag = true;
         this.columnLocale.CanEdit = false;
         this.columnLocale.CanResize = true;
         this.columnLocale.CanSort = false;
         this.columnLocale.CheckBoxImage = null;
         this.columnLocale.CheckBoxImageCount = 5;
         this.columnLocale.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnLocale.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnLocale.CollapseExpandImage = null;
         this.columnLocale.CollapseExpandImageCount = 2;
         this.columnLocale.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnLocale.ColumnImage = null;
         this.columnLocale.ColumnImageCount = 1;
         this.columnLocale.ColumnImageCountEx = 1;
         this.columnLocale.ColumnImageEx = null;
         this.columnLocale.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnLocale.Custom = false;
         this.columnLocale.Disabled = false;
         this.columnLocale.HasCheckBox = false;
         this.columnLocale.HasMultiLineText = false;
         this.columnLocale.HasRadioButton = false;
         this.columnLocale.HdrColumnImageCount = 1;
         this.columnLocale.HdrImageIndex = 0;
         this.columnLocale.HeaderImage = null;
         this.columnLocale.Hidden = false;
         this.columnLocale.ImageOffset = 4;
         this.columnLocale.IntegralHeight = false;
         this.columnLocale.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnLocale.LinkColor = System.Drawing.Color.Blue;
         this.columnLocale.LinkLabel = false;
         this.columnLocale.RadioButtonImage = null;
         this.columnLocale.RadioButtonImageCount = 4;
         this.columnLocale.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnLocale.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnLocale, "columnLocale");
         this.columnLocale.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnLocale.TransparentColor = System.Drawing.Color.Empty;
         this.columnLocale.ValidateValue = false;
         this.columnLocale.WidthEx = 60;
         // 
         // columnUrl
         // 
         this.columnUrl.AllowDuplicateText = true;
         this.columnUrl.AntiAliasedText = false;
         this.columnUrl.CanCollapseExpand = false;
         this.columnUrl.CanDrag = true;
         this.columnUrl.CanEdit = false;
         this.columnUrl.CanResize = true;
         this.columnUrl.CanSort = false;
         this.columnUrl.CheckBoxImage = null;
         this.columnUrl.CheckBoxImageCount = 5;
         this.columnUrl.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnUrl.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnUrl.CollapseExpandImage = null;
         this.columnUrl.CollapseExpandImageCount = 2;
         this.columnUrl.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnUrl.ColumnImage = null;
         this.columnUrl.ColumnImageCount = 1;
         this.columnUrl.ColumnImageCountEx = 1;
         this.columnUrl.ColumnImageEx = null;
         this.columnUrl.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnUrl.Custom = false;
         this.columnUrl.Disabled = false;
         this.columnUrl.HasCheckBox = false;
         this.columnUrl.HasMultiLineText = false;
         this.columnUrl.HasRadioButton = false;
         this.columnUrl.HdrColumnImageCount = 1;
         this.columnUrl.HdrImageIndex = 0;
         this.columnUrl.HeaderImage = null;
         this.columnUrl.Hidden = false;
         this.columnUrl.ImageOffset = 4;
         this.columnUrl.IntegralHeight = false;
         this.columnUrl.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnUrl.LinkColor = System.Drawing.Color.Blue;
         this.columnUrl.LinkLabel = false;
         this.columnUrl.RadioButtonImage = null;
         this.columnUrl.RadioButtonImageCount = 4;
         this.columnUrl.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnUrl.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnUrl, "columnUrl");
         this.columnUrl.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnUrl.TransparentColor = System.Drawing.Color.Empty;
         this.columnUrl.ValidateValue = false;
         this.columnUrl.WidthEx = 60;
         // 
         // columnCustomAttribute
         // 
         this.columnCustomAttribute.AllowDuplicateText = true;
         this.columnCustomAttribute.AntiAliasedText = false;
         this.columnCustomAttribute.CanCollapseExpand = false;
         this.columnCustomAttribute.CanDrag = true;
         this.columnCustomAttribute.CanEdit = false;
         this.columnCustomAttribute.CanResize = true;
         this.columnCustomAttribute.CanSort = false;
         this.columnCustomAttribute.CheckBoxImage = null;
         this.columnCustomAttribute.CheckBoxImageCount = 5;
         this.columnCustomAttribute.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnCustomAttribute.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnCustomAttribute.CollapseExpandImage = null;
         this.columnCustomAttribute.CollapseExpandImageCount = 2;
         this.columnCustomAttribute.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnCustomAttribute.ColumnImage = null;
         this.columnCustomAttribute.ColumnImageCount = 1;
         this.columnCustomAttribute.ColumnImageCountEx = 1;
         this.columnCustomAttribute.ColumnImageEx = null;
         this.columnCustomAttribute.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnCustomAttribute.Custom = false;
         this.columnCustomAttribute.Disabled = false;
         this.columnCustomAttribute.HasCheckBox = false;
         this.columnCustomAttribute.HasMultiLineText = false;
         this.columnCustomAttribute.HasRadioButton = false;
         this.columnCustomAttribute.HdrColumnImageCount = 1;
         this.columnCustomAttribute.HdrImageIndex = 0;
         this.columnCustomAttribute.HeaderImage = null;
         this.columnCustomAttribute.Hidden = false;
         this.columnCustomAttribute.ImageOffset = 4;
         this.columnCustomAttribute.IntegralHeight = false;
         this.columnCustomAttribute.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnCustomAttribute.LinkColor = System.Drawing.Color.Blue;
         this.columnCustomAttribute.LinkLabel = false;
         this.columnCustomAttribute.RadioButtonImage = null;
         this.columnCustomAttribute.RadioButtonImageCount = 4;
         this.columnCustomAttribute.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnCustomAttribute.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnCustomAttribute, "columnCustomAttribute");
         this.columnCustomAttribute.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnCustomAttribute.TransparentColor = System.Drawing.Color.Empty;
         this.columnCustomAttribute.ValidateValue = false;
         this.columnCustomAttribute.WidthEx = 60;
         // 
         // columnTreestyle
         // 
         this.columnTreestyle.AllowDuplicateText = true;
         this.columnTreestyle.AntiAliasedText = false;
         this.columnTreestyle.CanCollapseExpand = false;
         this.columnTreestyle.CanDrag = true;
         this.columnTreestyle.CanEdit = false;
         this.columnTreestyle.CanResize = true;
         this.columnTreestyle.CanSort = false;
         this.columnTreestyle.CheckBoxImage = null;
         this.columnTreestyle.CheckBoxImageCount = 5;
         this.columnTreestyle.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnTreestyle.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnTreestyle.CollapseExpandImage = null;
         this.columnTreestyle.CollapseExpandImageCount = 2;
         this.columnTreestyle.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnTreestyle.ColumnImage = null;
         this.columnTreestyle.ColumnImageCount = 1;
         this.columnTreestyle.ColumnImageCountEx = 1;
         this.columnTreestyle.ColumnImageEx = null;
         this.columnTreestyle.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnTreestyle.Custom = false;
         this.columnTreestyle.Disabled = false;
         this.columnTreestyle.HasCheckBox = false;
         this.columnTreestyle.HasMultiLineText = false;
         this.columnTreestyle.HasRadioButton = false;
         this.columnTreestyle.HdrColumnImageCount = 1;
         this.columnTreestyle.HdrImageIndex = 0;
         this.columnTreestyle.HeaderImage = null;
         this.columnTreestyle.Hidden = false;
         this.columnTreestyle.ImageOffset = 4;
         this.columnTreestyle.IntegralHeight = false;
         this.columnTreestyle.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnTreestyle.LinkColor = System.Drawing.Color.Blue;
         this.columnTreestyle.LinkLabel = false;
         this.columnTreestyle.RadioButtonImage = null;
         this.columnTreestyle.RadioButtonImageCount = 4;
         this.columnTreestyle.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnTreestyle.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnTreestyle, "columnTreestyle");
         this.columnTreestyle.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnTreestyle.TransparentColor = System.Drawing.Color.Empty;
         this.columnTreestyle.ValidateValue = false;
         this.columnTreestyle.WidthEx = 60;
         // 
         // columnDisplay
         // 
         this.columnDisplay.AllowDuplicateText = true;
         this.columnDisplay.AntiAliasedText = false;
         this.columnDisplay.CanCollapseExpand = false;
         this.columnDisplay.CanDrag = true;
         this.columnDisplay.CanEdit = false;
         this.columnDisplay.CanResize = true;
         this.columnDisplay.CanSort = false;
         this.columnDisplay.CheckBoxImage = null;
         this.columnDisplay.CheckBoxImageCount = 5;
         this.columnDisplay.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnDisplay.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnDisplay.CollapseExpandImage = null;
         this.columnDisplay.CollapseExpandImageCount = 2;
         this.columnDisplay.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnDisplay.ColumnImage = null;
         this.columnDisplay.ColumnImageCount = 1;
         this.columnDisplay.ColumnImageCountEx = 1;
         this.columnDisplay.ColumnImageEx = null;
         this.columnDisplay.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnDisplay.Custom = false;
         this.columnDisplay.Disabled = false;
         this.columnDisplay.HasCheckBox = false;
         this.columnDisplay.HasMultiLineText = false;
         this.columnDisplay.HasRadioButton = false;
         this.columnDisplay.HdrColumnImageCount = 1;
         this.columnDisplay.HdrImageIndex = 0;
         this.columnDisplay.HeaderImage = null;
         this.columnDisplay.Hidden = false;
         this.columnDisplay.ImageOffset = 4;
         this.columnDisplay.IntegralHeight = false;
         this.columnDisplay.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnDisplay.LinkColor = System.Drawing.Color.Blue;
         this.columnDisplay.LinkLabel = false;
         this.columnDisplay.RadioButtonImage = null;
         this.columnDisplay.RadioButtonImageCount = 4;
         this.columnDisplay.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnDisplay.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnDisplay, "columnDisplay");
         this.columnDisplay.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnDisplay.TransparentColor = System.Drawing.Color.Empty;
         this.columnDisplay.ValidateValue = false;
         this.columnDisplay.WidthEx = 60;
         // 
         // columnIcon
         // 
         this.columnIcon.AllowDuplicateText = true;
         this.columnIcon.AntiAliasedText = false;
         this.columnIcon.CanCollapseExpand = false;
         this.columnIcon.CanDrag = true;
         this.columnIcon.CanEdit = false;
         this.columnIcon.CanResize = true;
         this.columnIcon.CanSort = false;
         this.columnIcon.CheckBoxImage = null;
         this.columnIcon.CheckBoxImageCount = 5;
         this.columnIcon.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnIcon.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnIcon.CollapseExpandImage = null;
         this.columnIcon.CollapseExpandImageCount = 2;
         this.columnIcon.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnIcon.ColumnImage = null;
         this.columnIcon.ColumnImageCount = 1;
         this.columnIcon.ColumnImageCountEx = 1;
         this.columnIcon.ColumnImageEx = null;
         this.columnIcon.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnIcon.Custom = false;
         this.columnIcon.Disabled = false;
         this.columnIcon.HasCheckBox = false;
         this.columnIcon.HasMultiLineText = false;
         this.columnIcon.HasRadioButton = false;
         this.columnIcon.HdrColumnImageCount = 1;
         this.columnIcon.HdrImageIndex = 0;
         this.columnIcon.HeaderImage = null;
         this.columnIcon.Hidden = false;
         this.columnIcon.ImageOffset = 4;
         this.columnIcon.IntegralHeight = false;
         this.columnIcon.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnIcon.LinkColor = System.Drawing.Color.Blue;
         this.columnIcon.LinkLabel = false;
         this.columnIcon.RadioButtonImage = null;
         this.columnIcon.RadioButtonImageCount = 4;
         this.columnIcon.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnIcon.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnIcon, "columnIcon");
         this.columnIcon.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnIcon.TransparentColor = System.Drawing.Color.Empty;
         this.columnIcon.ValidateValue = false;
         this.columnIcon.WidthEx = 60;
         // 
         // columnPrivilege
         // 
         this.columnPrivilege.AllowDuplicateText = true;
         this.columnPrivilege.AntiAliasedText = false;
         this.columnPrivilege.CanCollapseExpand = false;
         this.columnPrivilege.CanDrag = true;
         this.columnPrivilege.CanEdit = false;
         this.columnPrivilege.CanResize = true;
         this.columnPrivilege.CanSort = true;
         this.columnPrivilege.CheckBoxImage = null;
         this.columnPrivilege.CheckBoxImageCount = 5;
         this.columnPrivilege.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.columnPrivilege.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnPrivilege.CollapseExpandImage = null;
         this.columnPrivilege.CollapseExpandImageCount = 2;
         this.columnPrivilege.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnPrivilege.ColumnImage = null;
         this.columnPrivilege.ColumnImageCount = 1;
         this.columnPrivilege.ColumnImageCountEx = 1;
         this.columnPrivilege.ColumnImageEx = null;
         this.columnPrivilege.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HeaderImage;
         this.columnPrivilege.Custom = false;
         this.columnPrivilege.Disabled = false;
         this.columnPrivilege.HasCheckBox = false;
         this.columnPrivilege.HasMultiLineText = false;
         this.columnPrivilege.HasRadioButton = false;
         this.columnPrivilege.HdrColumnImageCount = 1;
         this.columnPrivilege.HdrImageIndex = 0;
         this.columnPrivilege.HeaderImage = null;
         this.columnPrivilege.Hidden = false;
         this.columnPrivilege.ImageOffset = 4;
         this.columnPrivilege.IntegralHeight = false;
         this.columnPrivilege.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnPrivilege.LinkColor = System.Drawing.Color.Blue;
         this.columnPrivilege.LinkLabel = false;
         this.columnPrivilege.RadioButtonImage = null;
         this.columnPrivilege.RadioButtonImageCount = 4;
         this.columnPrivilege.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnPrivilege.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnPrivilege, "columnPrivilege");
         this.columnPrivilege.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnPrivilege.TransparentColor = System.Drawing.Color.Empty;
         this.columnPrivilege.ValidateValue = false;
         this.columnPrivilege.WidthEx = 60;
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // ScriptPluginConfigEditor
         // 
         this.AcceptButton = this.mButtonSaveXml;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mListPluginElements);
         this.Controls.Add(this.mButtonSaveXml);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonRemove);
         this.Controls.Add(this.mButtonEdit);
         this.Controls.Add(this.mButtonAddView);
         this.Controls.Add(this.mButtonAddMenu);
         this.Controls.Add(this.staticViewXmlLabel);
         this.Controls.Add(this.mLabelMenuAndViewList);
         this.Controls.Add(this.mTextVersion);
         this.Controls.Add(this.mLabelVersion);
         this.Controls.Add(this.mTextDescription);
         this.Controls.Add(this.mLabelDescription);
         this.Controls.Add(this.mTextKey);
         this.Controls.Add(this.mLabelKey);
         this.Controls.Add(this.mBrowserXmlReadOnly);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ScriptPluginConfigEditor";
         this.Load += new System.EventHandler(this.ScriptPluginConfigEditor_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
	   
	  private System.Windows.Forms.WebBrowser mBrowserXmlReadOnly;
      private System.Windows.Forms.TextBox mTextKey;
      private System.Windows.Forms.Label mLabelKey;
      private System.Windows.Forms.TextBox mTextDescription;
      private System.Windows.Forms.Label mLabelDescription;
      private System.Windows.Forms.TextBox mTextVersion;
      private System.Windows.Forms.Label mLabelVersion;
      private System.Windows.Forms.Label mLabelMenuAndViewList;
      private System.Windows.Forms.Label staticViewXmlLabel;
      private System.Windows.Forms.Button mButtonAddMenu;
      private System.Windows.Forms.Button mButtonAddView;
      private System.Windows.Forms.Button mButtonEdit;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonSaveXml;
      private ScriptPluginExtensionsList mListPluginElements;
      private ColumnHeaderEx columnTitle;
      private ColumnHeaderEx columnType;
      private ColumnHeaderEx columnParent;
      private ColumnHeaderEx columnLocale;
      private ColumnHeaderEx columnUrl;
      private ColumnHeaderEx columnCustomAttribute;
      private ColumnHeaderEx columnTreestyle;
      private ColumnHeaderEx columnDisplay;
      private ColumnHeaderEx columnIcon;
      private System.Windows.Forms.Button mButtonHelp;
      private ColumnHeaderEx columnPrivilege;

   }
}
