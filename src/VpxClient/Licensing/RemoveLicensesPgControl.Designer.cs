namespace VpxClient.Licensing {
   partial class RemoveLicensesPgControl {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mKeyListLabel;
      private System.Windows.Forms.Label mNoteLabel;
      private System.Windows.Forms.CheckBox mFilterKeysCheckBox;
      private EvteTo.CustomControls.ListViewEx mKeyListView;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx2;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx3;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx4;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx5;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx6;
      private System.Windows.Forms.Panel mPanelNoKeysToDelete;
      private System.Windows.Forms.Panel mPanelContent;
      private System.Windows.Forms.Label mLabelInfo;
      private System.Windows.Forms.PictureBox mPictureBoxInfo;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveLicensesPgControl));
         this.mKeyListLabel = new System.Windows.Forms.Label();
         this.mNoteLabel = new System.Windows.Forms.Label();
         this.mFilterKeysCheckBox = new System.Windows.Forms.CheckBox();
         this.mKeyListView = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderEx6 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx3 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx4 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx5 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPanelNoKeysToDelete = new System.Windows.Forms.Panel();
         this.mLabelInfo = new System.Windows.Forms.Label();
         this.mPictureBoxInfo = new System.Windows.Forms.PictureBox();
         this.mPanelContent = new System.Windows.Forms.Panel();
         this.mPanelNoKeysToDelete.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).BeginInit();
         this.mPanelContent.SuspendLayout();
         this.SuspendLayout();
         // 
         // mKeyListLabel
         // 
         resources.ApplyResources(this.mKeyListLabel, "mKeyListLabel");
         this.mKeyListLabel.Name = "mKeyListLabel";
         // 
         // mNoteLabel
         // 
         resources.ApplyResources(this.mNoteLabel, "mNoteLabel");
         this.mNoteLabel.Name = "mNoteLabel";
         // 
         // mFilterKeysCheckBox
         // 
         resources.ApplyResources(this.mFilterKeysCheckBox, "mFilterKeysCheckBox");
         this.mFilterKeysCheckBox.Checked = true;
         this.mFilterKeysCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mFilterKeysCheckBox.Name = "mFilterKeysCheckBox";
         this.mFilterKeysCheckBox.UseVisualStyleBackColor = true;
         this.mFilterKeysCheckBox.CheckedChanged += new System.EventHandler(this.mFilterKeysCheckBox_CheckedChanged);
         // 
         // mKeyListView
         // 
         this.mKeyListView.AllowColumnReorder = true;
         resources.ApplyResources(this.mKeyListView, "mKeyListView");
         this.mKeyListView.AntiAliasedText = false;
         this.mKeyListView.ApplyMultiSelectionChanges = false;
         this.mKeyListView.AutoResizeVertical = false;
         this.mKeyListView.AutoSizeColumn = false;
         this.mKeyListView.AutoSizeLastCol = false;
         this.mKeyListView.CacheFilteredItems = false;
         this.mKeyListView.CanShowHeaderContextMenu = true;
         this.mKeyListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mKeyListView.CenterDraw = true;
         this.mKeyListView.ChangeSelectionOnRightClick = true;
         this.mKeyListView.CollapseExpandColumn = this.columnHeaderEx6;
         this.mKeyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx6,
            this.columnHeaderEx2,
            this.columnHeaderEx3,
            this.columnHeaderEx4,
            this.columnHeaderEx5});
         this.mKeyListView.ColumnsEx.Add(this.columnHeaderEx6);
         this.mKeyListView.ColumnsEx.Add(this.columnHeaderEx2);
         this.mKeyListView.ColumnsEx.Add(this.columnHeaderEx3);
         this.mKeyListView.ColumnsEx.Add(this.columnHeaderEx4);
         this.mKeyListView.ColumnsEx.Add(this.columnHeaderEx5);
         this.mKeyListView.ComboBoxAutoSuggest = false;
         this.mKeyListView.DefaultFilterColumns = null;
         this.mKeyListView.DefaultImageColumn = 0;
         this.mKeyListView.DefaultImageColumnIndex = 0;
         this.mKeyListView.DefaultInlineEditColumnIndex = -1;
         this.mKeyListView.DefaultShowFiltering = false;
         this.mKeyListView.DesignProp = true;
         this.mKeyListView.DisplayMessage = "";
         this.mKeyListView.DoubleBuffer = true;
         this.mKeyListView.DrawGrid = false;
         this.mKeyListView.EnableContextMenu = true;
         this.mKeyListView.EnableDelete = false;
         this.mKeyListView.EnableDrag = true;
         this.mKeyListView.EnableRename = true;
         this.mKeyListView.EnableSetRedraw = true;
         this.mKeyListView.EnableShowInView = false;
         this.mKeyListView.EnableShowInViewColor = false;
         this.mKeyListView.EnableSubitemSelection = false;
         this.mKeyListView.EndDrag = false;
         this.mKeyListView.EndTrack = true;
         this.mKeyListView.EscapeEdit = false;
         this.mKeyListView.FullRowSelect = true;
         this.mKeyListView.HasEmbeddedControls = false;
         this.mKeyListView.HasFilterControl = false;
         this.mKeyListView.HeaderColumnsWidthProp = "";
         this.mKeyListView.HeaderControlHeight = 17;
         this.mKeyListView.HeaderControlIntegral = 1;
         this.mKeyListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mKeyListView.InitialExpandState = true;
         this.mKeyListView.InsertItems = false;
         this.mKeyListView.IntegralHeight = false;
         this.mKeyListView.ItemHeight = 17;
         this.mKeyListView.Loading = false;
         this.mKeyListView.MatrixView = false;
         this.mKeyListView.MaxLengthInlineEditing = 80;
         this.mKeyListView.Name = "mKeyListView";
         this.mKeyListView.PropagateCheckboxStates = true;
         this.mKeyListView.RemoveSelectionOnClick = true;
         this.mKeyListView.RemovingItems = false;
         this.mKeyListView.SavePropWhenDestroyed = false;
         this.mKeyListView.SavePropWhenModified = true;
         this.mKeyListView.ShowLines = false;
         this.mKeyListView.SortedColumnProp = "";
         this.mKeyListView.SubitemSelectionIndex = -1;
         this.mKeyListView.TopLevelContextMenu = true;
         this.mKeyListView.UseCompatibleStateImageBehavior = false;
         this.mKeyListView.UseHeaderFont = true;
         this.mKeyListView.UseInitialExpandState = true;
         this.mKeyListView.View = System.Windows.Forms.View.Details;
         this.mKeyListView.AfterCheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(this.mKeyListView_AfterCheckBoxStateChanged);
         // 
         // columnHeaderEx6
         // 
         this.columnHeaderEx6.AllowDuplicateText = true;
         this.columnHeaderEx6.AntiAliasedText = false;
         this.columnHeaderEx6.CanCollapseExpand = true;
         this.columnHeaderEx6.CanDrag = false;
         this.columnHeaderEx6.CanEdit = false;
         this.columnHeaderEx6.CanEditMultiSelect = false;
         this.columnHeaderEx6.CanResize = true;
         this.columnHeaderEx6.CanShowHide = true;
         this.columnHeaderEx6.CanSort = false;
         this.columnHeaderEx6.CheckBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderEx6.CheckBoxImage")));
         this.columnHeaderEx6.CheckBoxImageCount = 5;
         this.columnHeaderEx6.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx6.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.columnHeaderEx6.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderEx6.CollapseExpandImage")));
         this.columnHeaderEx6.CollapseExpandImageCount = 2;
         this.columnHeaderEx6.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnHeaderEx6.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx6.ColumnImage = null;
         this.columnHeaderEx6.ColumnImageCount = 1;
         this.columnHeaderEx6.ColumnImageCountEx = 1;
         this.columnHeaderEx6.ColumnImageEx = null;
         this.columnHeaderEx6.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx6.Custom = false;
         this.columnHeaderEx6.Disabled = false;
         this.columnHeaderEx6.HasCheckBox = true;
         this.columnHeaderEx6.HasMultiLineText = false;
         this.columnHeaderEx6.HasRadioButton = false;
         this.columnHeaderEx6.HdrColumnImageCount = 1;
         this.columnHeaderEx6.HdrImageIndex = 0;
         this.columnHeaderEx6.HeaderImage = null;
         this.columnHeaderEx6.Hidden = false;
         this.columnHeaderEx6.ImageOffset = 4;
         this.columnHeaderEx6.IntegralHeight = false;
         this.columnHeaderEx6.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx6.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx6.LinkLabel = false;
         this.columnHeaderEx6.RadioButtonImage = null;
         this.columnHeaderEx6.RadioButtonImageCount = 4;
         this.columnHeaderEx6.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx6.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx6, "columnHeaderEx6");
         this.columnHeaderEx6.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx6.TextEx = "";
         this.columnHeaderEx6.TextWrap = false;
         this.columnHeaderEx6.ToolTip = null;
         this.columnHeaderEx6.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.ValidateValue = false;
         this.columnHeaderEx6.WidthEx = 260;
         // 
         // columnHeaderEx2
         // 
         this.columnHeaderEx2.AllowDuplicateText = true;
         this.columnHeaderEx2.AntiAliasedText = false;
         this.columnHeaderEx2.CanCollapseExpand = false;
         this.columnHeaderEx2.CanDrag = true;
         this.columnHeaderEx2.CanEdit = false;
         this.columnHeaderEx2.CanEditMultiSelect = false;
         this.columnHeaderEx2.CanResize = true;
         this.columnHeaderEx2.CanShowHide = true;
         this.columnHeaderEx2.CanSort = false;
         this.columnHeaderEx2.CheckBoxImage = null;
         this.columnHeaderEx2.CheckBoxImageCount = 5;
         this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.CollapseExpandImage = null;
         this.columnHeaderEx2.CollapseExpandImageCount = 2;
         this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx2.ColumnImage = null;
         this.columnHeaderEx2.ColumnImageCount = 1;
         this.columnHeaderEx2.ColumnImageCountEx = 1;
         this.columnHeaderEx2.ColumnImageEx = null;
         this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx2.Custom = false;
         this.columnHeaderEx2.Disabled = false;
         this.columnHeaderEx2.HasCheckBox = false;
         this.columnHeaderEx2.HasMultiLineText = false;
         this.columnHeaderEx2.HasRadioButton = false;
         this.columnHeaderEx2.HdrColumnImageCount = 1;
         this.columnHeaderEx2.HdrImageIndex = 0;
         this.columnHeaderEx2.HeaderImage = null;
         this.columnHeaderEx2.Hidden = false;
         this.columnHeaderEx2.ImageOffset = 4;
         this.columnHeaderEx2.IntegralHeight = false;
         this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx2.LinkLabel = false;
         this.columnHeaderEx2.RadioButtonImage = null;
         this.columnHeaderEx2.RadioButtonImageCount = 4;
         this.columnHeaderEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx2.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx2, "columnHeaderEx2");
         this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx2.TextEx = "";
         this.columnHeaderEx2.TextWrap = false;
         this.columnHeaderEx2.ToolTip = null;
         this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ValidateValue = false;
         this.columnHeaderEx2.WidthEx = 69;
         // 
         // columnHeaderEx3
         // 
         this.columnHeaderEx3.AllowDuplicateText = true;
         this.columnHeaderEx3.AntiAliasedText = false;
         this.columnHeaderEx3.CanCollapseExpand = false;
         this.columnHeaderEx3.CanDrag = true;
         this.columnHeaderEx3.CanEdit = false;
         this.columnHeaderEx3.CanEditMultiSelect = false;
         this.columnHeaderEx3.CanResize = true;
         this.columnHeaderEx3.CanShowHide = true;
         this.columnHeaderEx3.CanSort = false;
         this.columnHeaderEx3.CheckBoxImage = null;
         this.columnHeaderEx3.CheckBoxImageCount = 5;
         this.columnHeaderEx3.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx3.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.CollapseExpandImage = null;
         this.columnHeaderEx3.CollapseExpandImageCount = 2;
         this.columnHeaderEx3.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx3.ColumnImage = null;
         this.columnHeaderEx3.ColumnImageCount = 1;
         this.columnHeaderEx3.ColumnImageCountEx = 1;
         this.columnHeaderEx3.ColumnImageEx = null;
         this.columnHeaderEx3.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx3.Custom = false;
         this.columnHeaderEx3.Disabled = false;
         this.columnHeaderEx3.HasCheckBox = false;
         this.columnHeaderEx3.HasMultiLineText = false;
         this.columnHeaderEx3.HasRadioButton = false;
         this.columnHeaderEx3.HdrColumnImageCount = 1;
         this.columnHeaderEx3.HdrImageIndex = 0;
         this.columnHeaderEx3.HeaderImage = null;
         this.columnHeaderEx3.Hidden = false;
         this.columnHeaderEx3.ImageOffset = 4;
         this.columnHeaderEx3.IntegralHeight = false;
         this.columnHeaderEx3.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx3.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx3.LinkLabel = false;
         this.columnHeaderEx3.RadioButtonImage = null;
         this.columnHeaderEx3.RadioButtonImageCount = 4;
         this.columnHeaderEx3.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx3.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx3, "columnHeaderEx3");
         this.columnHeaderEx3.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx3.TextEx = "";
         this.columnHeaderEx3.TextWrap = false;
         this.columnHeaderEx3.ToolTip = null;
         this.columnHeaderEx3.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ValidateValue = false;
         this.columnHeaderEx3.WidthEx = 74;
         // 
         // columnHeaderEx4
         // 
         this.columnHeaderEx4.AllowDuplicateText = true;
         this.columnHeaderEx4.AntiAliasedText = false;
         this.columnHeaderEx4.CanCollapseExpand = false;
         this.columnHeaderEx4.CanDrag = true;
         this.columnHeaderEx4.CanEdit = false;
         this.columnHeaderEx4.CanEditMultiSelect = false;
         this.columnHeaderEx4.CanResize = true;
         this.columnHeaderEx4.CanShowHide = true;
         this.columnHeaderEx4.CanSort = false;
         this.columnHeaderEx4.CheckBoxImage = null;
         this.columnHeaderEx4.CheckBoxImageCount = 5;
         this.columnHeaderEx4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.CollapseExpandImage = null;
         this.columnHeaderEx4.CollapseExpandImageCount = 2;
         this.columnHeaderEx4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx4.ColumnImage = null;
         this.columnHeaderEx4.ColumnImageCount = 1;
         this.columnHeaderEx4.ColumnImageCountEx = 1;
         this.columnHeaderEx4.ColumnImageEx = null;
         this.columnHeaderEx4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx4.Custom = false;
         this.columnHeaderEx4.Disabled = false;
         this.columnHeaderEx4.HasCheckBox = false;
         this.columnHeaderEx4.HasMultiLineText = false;
         this.columnHeaderEx4.HasRadioButton = false;
         this.columnHeaderEx4.HdrColumnImageCount = 1;
         this.columnHeaderEx4.HdrImageIndex = 0;
         this.columnHeaderEx4.HeaderImage = null;
         this.columnHeaderEx4.Hidden = false;
         this.columnHeaderEx4.ImageOffset = 4;
         this.columnHeaderEx4.IntegralHeight = false;
         this.columnHeaderEx4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx4.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx4.LinkLabel = false;
         this.columnHeaderEx4.RadioButtonImage = null;
         this.columnHeaderEx4.RadioButtonImageCount = 4;
         this.columnHeaderEx4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx4.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx4, "columnHeaderEx4");
         this.columnHeaderEx4.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx4.TextEx = "";
         this.columnHeaderEx4.TextWrap = false;
         this.columnHeaderEx4.ToolTip = null;
         this.columnHeaderEx4.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ValidateValue = false;
         this.columnHeaderEx4.WidthEx = 99;
         // 
         // columnHeaderEx5
         // 
         this.columnHeaderEx5.AllowDuplicateText = true;
         this.columnHeaderEx5.AntiAliasedText = false;
         this.columnHeaderEx5.CanCollapseExpand = false;
         this.columnHeaderEx5.CanDrag = true;
         this.columnHeaderEx5.CanEdit = false;
         this.columnHeaderEx5.CanEditMultiSelect = false;
         this.columnHeaderEx5.CanResize = true;
         this.columnHeaderEx5.CanShowHide = true;
         this.columnHeaderEx5.CanSort = false;
         this.columnHeaderEx5.CheckBoxImage = null;
         this.columnHeaderEx5.CheckBoxImageCount = 5;
         this.columnHeaderEx5.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx5.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.CollapseExpandImage = null;
         this.columnHeaderEx5.CollapseExpandImageCount = 2;
         this.columnHeaderEx5.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx5.ColumnImage = null;
         this.columnHeaderEx5.ColumnImageCount = 1;
         this.columnHeaderEx5.ColumnImageCountEx = 1;
         this.columnHeaderEx5.ColumnImageEx = null;
         this.columnHeaderEx5.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx5.Custom = false;
         this.columnHeaderEx5.Disabled = false;
         this.columnHeaderEx5.HasCheckBox = false;
         this.columnHeaderEx5.HasMultiLineText = false;
         this.columnHeaderEx5.HasRadioButton = false;
         this.columnHeaderEx5.HdrColumnImageCount = 1;
         this.columnHeaderEx5.HdrImageIndex = 0;
         this.columnHeaderEx5.HeaderImage = null;
         this.columnHeaderEx5.Hidden = false;
         this.columnHeaderEx5.ImageOffset = 4;
         this.columnHeaderEx5.IntegralHeight = false;
         this.columnHeaderEx5.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx5.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx5.LinkLabel = false;
         this.columnHeaderEx5.RadioButtonImage = null;
         this.columnHeaderEx5.RadioButtonImageCount = 4;
         this.columnHeaderEx5.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx5.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx5, "columnHeaderEx5");
         this.columnHeaderEx5.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx5.TextEx = "";
         this.columnHeaderEx5.TextWrap = false;
         this.columnHeaderEx5.ToolTip = null;
         this.columnHeaderEx5.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.ValidateValue = false;
         this.columnHeaderEx5.WidthEx = 60;
         // 
         // mPanelNoKeysToDelete
         // 
         this.mPanelNoKeysToDelete.Controls.Add(this.mLabelInfo);
         this.mPanelNoKeysToDelete.Controls.Add(this.mPictureBoxInfo);
         resources.ApplyResources(this.mPanelNoKeysToDelete, "mPanelNoKeysToDelete");
         this.mPanelNoKeysToDelete.Name = "mPanelNoKeysToDelete";
         // 
         // mLabelInfo
         // 
         resources.ApplyResources(this.mLabelInfo, "mLabelInfo");
         this.mLabelInfo.Name = "mLabelInfo";
         // 
         // mPictureBoxInfo
         // 
         resources.ApplyResources(this.mPictureBoxInfo, "mPictureBoxInfo");
         this.mPictureBoxInfo.Name = "mPictureBoxInfo";
         this.mPictureBoxInfo.TabStop = false;
         // 
         // mPanelContent
         // 
         this.mPanelContent.Controls.Add(this.mKeyListView);
         this.mPanelContent.Controls.Add(this.mFilterKeysCheckBox);
         this.mPanelContent.Controls.Add(this.mNoteLabel);
         this.mPanelContent.Controls.Add(this.mKeyListLabel);
         resources.ApplyResources(this.mPanelContent, "mPanelContent");
         this.mPanelContent.Name = "mPanelContent";
         // 
         // RemoveLicensesPgControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPanelContent);
         this.Controls.Add(this.mPanelNoKeysToDelete);
         this.Name = "RemoveLicensesPgControl";
         this.mPanelNoKeysToDelete.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).EndInit();
         this.mPanelContent.ResumeLayout(false);
         this.mPanelContent.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion
   }
}
