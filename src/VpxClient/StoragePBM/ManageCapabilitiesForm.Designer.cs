namespace VpxClient.StoragePBM {
   partial class ManageCapabilitiesForm {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageCapabilitiesForm));
         this.staticTopPanel = new System.Windows.Forms.Panel();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.staticBottomPanel = new System.Windows.Forms.Panel();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mCloseButton = new System.Windows.Forms.Button();
         this.staticRightSidePanel = new System.Windows.Forms.Panel();
         this.mEditButton = new System.Windows.Forms.Button();
         this.mRemoveButton = new System.Windows.Forms.Button();
         this.mAddButton = new System.Windows.Forms.Button();
         this.staticCentralPanel = new System.Windows.Forms.Panel();
         this.mCapabilitiesList = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDescriptionColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticTopPanel.SuspendLayout();
         this.staticBottomPanel.SuspendLayout();
         this.staticRightSidePanel.SuspendLayout();
         this.staticCentralPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticTopPanel
         // 
         this.staticTopPanel.Controls.Add(this.mDescriptionLabel);
         resources.ApplyResources(this.staticTopPanel, "staticTopPanel");
         this.staticTopPanel.Name = "staticTopPanel";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // staticBottomPanel
         // 
         this.staticBottomPanel.Controls.Add(this.mHelpButton);
         this.staticBottomPanel.Controls.Add(this.mCloseButton);
         resources.ApplyResources(this.staticBottomPanel, "staticBottomPanel");
         this.staticBottomPanel.Name = "staticBottomPanel";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // mCloseButton
         // 
         resources.ApplyResources(this.mCloseButton, "mCloseButton");
         this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseButton.Name = "mCloseButton";
         this.mCloseButton.UseVisualStyleBackColor = true;
         this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
         // 
         // staticRightSidePanel
         // 
         this.staticRightSidePanel.Controls.Add(this.mEditButton);
         this.staticRightSidePanel.Controls.Add(this.mRemoveButton);
         this.staticRightSidePanel.Controls.Add(this.mAddButton);
         resources.ApplyResources(this.staticRightSidePanel, "staticRightSidePanel");
         this.staticRightSidePanel.Name = "staticRightSidePanel";
         // 
         // mEditButton
         // 
         resources.ApplyResources(this.mEditButton, "mEditButton");
         this.mEditButton.Name = "mEditButton";
         this.mEditButton.UseVisualStyleBackColor = true;
         this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
         // 
         // mRemoveButton
         // 
         resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
         this.mRemoveButton.Name = "mRemoveButton";
         this.mRemoveButton.UseVisualStyleBackColor = true;
         this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
         // 
         // mAddButton
         // 
         resources.ApplyResources(this.mAddButton, "mAddButton");
         this.mAddButton.Name = "mAddButton";
         this.mAddButton.UseVisualStyleBackColor = true;
         this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
         // 
         // staticCentralPanel
         // 
         this.staticCentralPanel.Controls.Add(this.mCapabilitiesList);
         resources.ApplyResources(this.staticCentralPanel, "staticCentralPanel");
         this.staticCentralPanel.Name = "staticCentralPanel";
         // 
         // mCapabilitiesList
         // 
         this.mCapabilitiesList.AllowColumnReorder = true;
         this.mCapabilitiesList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mCapabilitiesList.AntiAliasedText = false;
         this.mCapabilitiesList.ApplyMultiSelectionChanges = false;
         this.mCapabilitiesList.AutoResizeVertical = false;
         this.mCapabilitiesList.AutoSizeColumn = false;
         this.mCapabilitiesList.AutoSizeLastCol = false;
         this.mCapabilitiesList.CacheFilteredItems = false;
         this.mCapabilitiesList.CanSelectColumn = true;
         this.mCapabilitiesList.CanSelectSubItem = true;
         this.mCapabilitiesList.CanShowHeaderContextMenu = true;
         this.mCapabilitiesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mCapabilitiesList.CenterDraw = true;
         this.mCapabilitiesList.ChangeSelectionOnRightClick = true;
         this.mCapabilitiesList.CollapseExpandColumn = null;
         this.mCapabilitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mDescriptionColumn,
            this.mTypeColumn});
         this.mCapabilitiesList.ColumnsEx.Add(this.mNameColumn);
         this.mCapabilitiesList.ColumnsEx.Add(this.mDescriptionColumn);
         this.mCapabilitiesList.ColumnsEx.Add(this.mTypeColumn);
         this.mCapabilitiesList.ComboBoxAutoSuggest = false;
         this.mCapabilitiesList.DefaultFilterColumns = null;
         this.mCapabilitiesList.DefaultImageColumn = 0;
         this.mCapabilitiesList.DefaultImageColumnIndex = -1;
         this.mCapabilitiesList.DefaultInlineEditColumnIndex = -1;
         this.mCapabilitiesList.DefaultShowFiltering = false;
         this.mCapabilitiesList.DesignProp = true;
         this.mCapabilitiesList.DisplayMessage = "";
         resources.ApplyResources(this.mCapabilitiesList, "mCapabilitiesList");
         this.mCapabilitiesList.DoubleBuffer = true;
         this.mCapabilitiesList.DrawGrid = false;
         this.mCapabilitiesList.EnableClipboardCopying = true;
         this.mCapabilitiesList.EnableContextMenu = true;
         this.mCapabilitiesList.EnableDelete = false;
         this.mCapabilitiesList.EnableDrag = true;
         this.mCapabilitiesList.EnableRename = true;
         this.mCapabilitiesList.EnableSetRedraw = true;
         this.mCapabilitiesList.EnableShowInView = false;
         this.mCapabilitiesList.EnableShowInViewColor = false;
         this.mCapabilitiesList.EnableSubitemSelection = false;
         this.mCapabilitiesList.EndDrag = false;
         this.mCapabilitiesList.EndTrack = true;
         this.mCapabilitiesList.EscapeEdit = false;
         this.mCapabilitiesList.FullRowSelect = true;
         this.mCapabilitiesList.HasEmbeddedControls = false;
         this.mCapabilitiesList.HasFilterControl = false;
         this.mCapabilitiesList.HeaderColumnsWidthProp = "";
         this.mCapabilitiesList.HeaderControlHeight = 17;
         this.mCapabilitiesList.HeaderControlIntegral = 1;
         this.mCapabilitiesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mCapabilitiesList.InitialExpandState = true;
         this.mCapabilitiesList.InsertItems = false;
         this.mCapabilitiesList.IntegralHeight = false;
         this.mCapabilitiesList.ItemHeight = 17;
         this.mCapabilitiesList.Loading = false;
         this.mCapabilitiesList.MatrixView = false;
         this.mCapabilitiesList.MaxLengthInlineEditing = 80;
         this.mCapabilitiesList.Name = "mCapabilitiesList";
         this.mCapabilitiesList.PropagateCheckboxStates = true;
         this.mCapabilitiesList.RemoveSelectionOnClick = true;
         this.mCapabilitiesList.RemovingItems = false;
         this.mCapabilitiesList.SavePropWhenDestroyed = false;
         this.mCapabilitiesList.SavePropWhenModified = true;
         this.mCapabilitiesList.ShowLines = false;
         this.mCapabilitiesList.SingleSelect = true;
         this.mCapabilitiesList.SortedColumnProp = "";
         this.mCapabilitiesList.SubitemSelectionIndex = -1;
         this.mCapabilitiesList.TopLevelContextMenu = true;
         this.mCapabilitiesList.UseCompatibleStateImageBehavior = false;
         this.mCapabilitiesList.UseDefaultLinkColor = true;
         this.mCapabilitiesList.UseHeaderFont = true;
         this.mCapabilitiesList.UseInitialExpandState = true;
         this.mCapabilitiesList.View = System.Windows.Forms.View.Details;
         this.mCapabilitiesList.SelectedIndexChanged += new System.EventHandler(this.mCapabilitiesList_SelectedIndexChanged);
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
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 149;
         // 
         // mDescriptionColumn
         // 
         this.mDescriptionColumn.AllowDuplicateText = true;
         this.mDescriptionColumn.AntiAliasedText = false;
         this.mDescriptionColumn.CanCollapseExpand = false;
         this.mDescriptionColumn.CanDisposeFont = true;
         this.mDescriptionColumn.CanDrag = true;
         this.mDescriptionColumn.CanEdit = false;
         this.mDescriptionColumn.CanEditMultiSelect = false;
         this.mDescriptionColumn.CanResize = true;
         this.mDescriptionColumn.CanShowHide = true;
         this.mDescriptionColumn.CanSort = true;
         this.mDescriptionColumn.CheckBoxImage = null;
         this.mDescriptionColumn.CheckBoxImageCount = 5;
         this.mDescriptionColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mDescriptionColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumn.CollapseExpandImage = null;
         this.mDescriptionColumn.CollapseExpandImageCount = 2;
         this.mDescriptionColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mDescriptionColumn.ColumnImage = null;
         this.mDescriptionColumn.ColumnImageCount = 1;
         this.mDescriptionColumn.ColumnImageCountEx = 1;
         this.mDescriptionColumn.ColumnImageEx = null;
         this.mDescriptionColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDescriptionColumn.Custom = false;
         this.mDescriptionColumn.Disabled = false;
         this.mDescriptionColumn.HasCheckBox = false;
         this.mDescriptionColumn.HasMultiLineText = false;
         this.mDescriptionColumn.HasRadioButton = false;
         this.mDescriptionColumn.HdrColumnImageCount = 1;
         this.mDescriptionColumn.HdrImageIndex = 0;
         this.mDescriptionColumn.HeaderImage = null;
         this.mDescriptionColumn.Hidden = false;
         this.mDescriptionColumn.ImageOffset = 4;
         this.mDescriptionColumn.IntegralHeight = false;
         this.mDescriptionColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDescriptionColumn.LinkColor = System.Drawing.Color.Blue;
         this.mDescriptionColumn.LinkLabel = false;
         this.mDescriptionColumn.RadioButtonImage = null;
         this.mDescriptionColumn.RadioButtonImageCount = 6;
         this.mDescriptionColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumn.Selected = false;
         this.mDescriptionColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDescriptionColumn.TagEx = null;
         resources.ApplyResources(this.mDescriptionColumn, "mDescriptionColumn");
         this.mDescriptionColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mDescriptionColumn.TextEx = "";
         this.mDescriptionColumn.TextWrap = false;
         this.mDescriptionColumn.ToolTip = null;
         this.mDescriptionColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumn.ValidateValue = false;
         this.mDescriptionColumn.WidthEx = 240;
         // 
         // mTypeColumn
         // 
         this.mTypeColumn.AllowDuplicateText = true;
         this.mTypeColumn.AntiAliasedText = false;
         this.mTypeColumn.CanCollapseExpand = false;
         this.mTypeColumn.CanDisposeFont = true;
         this.mTypeColumn.CanDrag = true;
         this.mTypeColumn.CanEdit = false;
         this.mTypeColumn.CanEditMultiSelect = false;
         this.mTypeColumn.CanResize = true;
         this.mTypeColumn.CanShowHide = true;
         this.mTypeColumn.CanSort = true;
         this.mTypeColumn.CheckBoxImage = null;
         this.mTypeColumn.CheckBoxImageCount = 5;
         this.mTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.CollapseExpandImage = null;
         this.mTypeColumn.CollapseExpandImageCount = 2;
         this.mTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mTypeColumn.ColumnImage = null;
         this.mTypeColumn.ColumnImageCount = 1;
         this.mTypeColumn.ColumnImageCountEx = 1;
         this.mTypeColumn.ColumnImageEx = null;
         this.mTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mTypeColumn.Custom = false;
         this.mTypeColumn.Disabled = false;
         this.mTypeColumn.HasCheckBox = false;
         this.mTypeColumn.HasMultiLineText = false;
         this.mTypeColumn.HasRadioButton = false;
         this.mTypeColumn.HdrColumnImageCount = 1;
         this.mTypeColumn.HdrImageIndex = 0;
         this.mTypeColumn.HeaderImage = null;
         this.mTypeColumn.Hidden = false;
         this.mTypeColumn.ImageOffset = 4;
         this.mTypeColumn.IntegralHeight = false;
         this.mTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTypeColumn.LinkColor = System.Drawing.Color.Blue;
         this.mTypeColumn.LinkLabel = false;
         this.mTypeColumn.RadioButtonImage = null;
         this.mTypeColumn.RadioButtonImageCount = 6;
         this.mTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.Selected = false;
         this.mTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTypeColumn.TagEx = null;
         resources.ApplyResources(this.mTypeColumn, "mTypeColumn");
         this.mTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mTypeColumn.TextEx = "";
         this.mTypeColumn.TextWrap = false;
         this.mTypeColumn.ToolTip = null;
         this.mTypeColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.ValidateValue = false;
         this.mTypeColumn.WidthEx = 90;
         // 
         // ManageCapabilitiesForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCloseButton;
         this.Controls.Add(this.staticCentralPanel);
         this.Controls.Add(this.staticRightSidePanel);
         this.Controls.Add(this.staticBottomPanel);
         this.Controls.Add(this.staticTopPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ManageCapabilitiesForm";
         this.staticTopPanel.ResumeLayout(false);
         this.staticBottomPanel.ResumeLayout(false);
         this.staticRightSidePanel.ResumeLayout(false);
         this.staticCentralPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Panel staticTopPanel;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.Panel staticBottomPanel;
      private System.Windows.Forms.Panel staticRightSidePanel;
      private System.Windows.Forms.Panel staticCentralPanel;
      private System.Windows.Forms.Button mEditButton;
      private System.Windows.Forms.Button mRemoveButton;
      private System.Windows.Forms.Button mAddButton;
      private EvteTo.CustomControls.ListViewEx mCapabilitiesList;
      private System.Windows.Forms.Button mCloseButton;
      private System.Windows.Forms.Button mHelpButton;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mDescriptionColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mTypeColumn;
   }
}
