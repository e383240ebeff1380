namespace VpxClient.Cluster.ClusterProperties.DRS.Groups {
    partial class FormAssociateEntityWithGroup {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssociateEntityWithGroup));
            this.mNameTextBox = new System.Windows.Forms.TextBox();
            this.staticTagNameLabel = new System.Windows.Forms.Label();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mAssociatedEntitiesList = new EvteTo.CustomControls.ListViewEx();
            this.mRightColumnNameHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mAllEntitiesList = new EvteTo.CustomControls.ListViewEx();
            this.mLeftColumnNameHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mAllEntitiesLabel = new System.Windows.Forms.Label();
            this.mAssociatedEntitiesLabel = new System.Windows.Forms.Label();
            this.mButtonOk = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mNameTextBox
            // 
            resources.ApplyResources(this.mNameTextBox, "mNameTextBox");
            this.mNameTextBox.Name = "mNameTextBox";
            // 
            // staticTagNameLabel
            // 
            resources.ApplyResources(this.staticTagNameLabel, "staticTagNameLabel");
            this.staticTagNameLabel.Name = "staticTagNameLabel";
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
            // mAssociatedEntitiesList
            // 
            this.mAssociatedEntitiesList.AllowColumnReorder = true;
            this.mAssociatedEntitiesList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mAssociatedEntitiesList, "mAssociatedEntitiesList");
            this.mAssociatedEntitiesList.AntiAliasedText = false;
            this.mAssociatedEntitiesList.ApplyMultiSelectionChanges = false;
            this.mAssociatedEntitiesList.AutoResizeVertical = false;
            this.mAssociatedEntitiesList.AutoSizeColumn = false;
            this.mAssociatedEntitiesList.AutoSizeLastCol = false;
            this.mAssociatedEntitiesList.CacheFilteredItems = true;
            this.mAssociatedEntitiesList.CanSelectColumn = false;
            this.mAssociatedEntitiesList.CanSelectSubItem = false;
            this.mAssociatedEntitiesList.CanShowHeaderContextMenu = false;
            this.mAssociatedEntitiesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAssociatedEntitiesList.CenterDraw = true;
            this.mAssociatedEntitiesList.ChangeSelectionOnRightClick = true;
            this.mAssociatedEntitiesList.CollapseExpandColumn = null;
            this.mAssociatedEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mRightColumnNameHeaderEx});
            this.mAssociatedEntitiesList.ColumnsEx.Add(this.mRightColumnNameHeaderEx);
            this.mAssociatedEntitiesList.ComboBoxAutoSuggest = false;
            this.mAssociatedEntitiesList.DefaultFilterColumns = null;
            this.mAssociatedEntitiesList.DefaultImageColumn = 0;
            this.mAssociatedEntitiesList.DefaultImageColumnIndex = -1;
            this.mAssociatedEntitiesList.DefaultInlineEditColumnIndex = -1;
            this.mAssociatedEntitiesList.DefaultShowFiltering = true;
            this.mAssociatedEntitiesList.DesignProp = true;
            this.mAssociatedEntitiesList.DisplayMessage = "";
            this.mAssociatedEntitiesList.DoubleBuffer = true;
            this.mAssociatedEntitiesList.DrawGrid = false;
            this.mAssociatedEntitiesList.EnableClipboardCopying = true;
            this.mAssociatedEntitiesList.EnableContextMenu = false;
            this.mAssociatedEntitiesList.EnableDelete = false;
            this.mAssociatedEntitiesList.EnableDrag = true;
            this.mAssociatedEntitiesList.EnableRename = false;
            this.mAssociatedEntitiesList.EnableSetRedraw = true;
            this.mAssociatedEntitiesList.EnableShowInView = false;
            this.mAssociatedEntitiesList.EnableShowInViewColor = false;
            this.mAssociatedEntitiesList.EnableSubitemSelection = false;
            this.mAssociatedEntitiesList.EndDrag = false;
            this.mAssociatedEntitiesList.EndTrack = true;
            this.mAssociatedEntitiesList.EscapeEdit = false;
            this.mAssociatedEntitiesList.FullRowSelect = true;
            this.mAssociatedEntitiesList.HasEmbeddedControls = false;
            this.mAssociatedEntitiesList.HasFilterControl = true;
            this.mAssociatedEntitiesList.HeaderColumnsWidthProp = "";
            this.mAssociatedEntitiesList.HeaderControlHeight = 47;
            this.mAssociatedEntitiesList.HeaderControlIntegral = 1;
            this.mAssociatedEntitiesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mAssociatedEntitiesList.InitialExpandState = true;
            this.mAssociatedEntitiesList.InsertItems = false;
            this.mAssociatedEntitiesList.IntegralHeight = false;
            this.mAssociatedEntitiesList.ItemHeight = 17;
            this.mAssociatedEntitiesList.Loading = false;
            this.mAssociatedEntitiesList.MatrixView = false;
            this.mAssociatedEntitiesList.MaxLengthInlineEditing = 80;
            this.mAssociatedEntitiesList.Name = "mAssociatedEntitiesList";
            this.mAssociatedEntitiesList.PropagateCheckboxStates = true;
            this.mAssociatedEntitiesList.RemoveSelectionOnClick = true;
            this.mAssociatedEntitiesList.RemovingItems = false;
            this.mAssociatedEntitiesList.SavePropWhenDestroyed = false;
            this.mAssociatedEntitiesList.SavePropWhenModified = true;
            this.mAssociatedEntitiesList.ShowLines = false;
            this.mAssociatedEntitiesList.SortedColumnProp = "";
            this.mAssociatedEntitiesList.SubitemSelectionIndex = -1;
            this.mAssociatedEntitiesList.TopLevelContextMenu = true;
            this.mAssociatedEntitiesList.UseCompatibleStateImageBehavior = false;
            this.mAssociatedEntitiesList.UseDefaultLinkColor = true;
            this.mAssociatedEntitiesList.UseHeaderFont = true;
            this.mAssociatedEntitiesList.UseInitialExpandState = true;
            this.mAssociatedEntitiesList.View = System.Windows.Forms.View.Details;
            this.mAssociatedEntitiesList.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mAssociatedEntitiesList_FilterControlCreated);
            this.mAssociatedEntitiesList.SelectedIndexChanged += new System.EventHandler(this.mAssociatedEntitiesList_SelectedIndexChanged);
            this.mAssociatedEntitiesList.DoubleClick += new System.EventHandler(this.mAssociatedEntitiesList_DoubleClicked);
            // 
            // mRightColumnNameHeaderEx
            // 
            this.mRightColumnNameHeaderEx.AllowDuplicateText = true;
            this.mRightColumnNameHeaderEx.AntiAliasedText = false;
            this.mRightColumnNameHeaderEx.CanCollapseExpand = false;
            this.mRightColumnNameHeaderEx.CanDisposeFont = true;
            this.mRightColumnNameHeaderEx.CanDrag = true;
            this.mRightColumnNameHeaderEx.CanEdit = false;
            this.mRightColumnNameHeaderEx.CanEditMultiSelect = false;
            this.mRightColumnNameHeaderEx.CanResize = true;
            this.mRightColumnNameHeaderEx.CanShowHide = true;
            this.mRightColumnNameHeaderEx.CanSort = true;
            this.mRightColumnNameHeaderEx.CheckBoxImage = null;
            this.mRightColumnNameHeaderEx.CheckBoxImageCount = 5;
            this.mRightColumnNameHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedNormal;
            this.mRightColumnNameHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mRightColumnNameHeaderEx.CollapseExpandImage = null;
            this.mRightColumnNameHeaderEx.CollapseExpandImageCount = 2;
            this.mRightColumnNameHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mRightColumnNameHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mRightColumnNameHeaderEx.ColumnImage = null;
            this.mRightColumnNameHeaderEx.ColumnImageCount = 1;
            this.mRightColumnNameHeaderEx.ColumnImageCountEx = 1;
            this.mRightColumnNameHeaderEx.ColumnImageEx = null;
            this.mRightColumnNameHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mRightColumnNameHeaderEx.Custom = false;
            this.mRightColumnNameHeaderEx.Disabled = false;
            this.mRightColumnNameHeaderEx.HasCheckBox = false;
            this.mRightColumnNameHeaderEx.HasMultiLineText = false;
            this.mRightColumnNameHeaderEx.HasRadioButton = false;
            this.mRightColumnNameHeaderEx.HdrColumnImageCount = 1;
            this.mRightColumnNameHeaderEx.HdrImageIndex = 0;
            this.mRightColumnNameHeaderEx.HeaderImage = null;
            this.mRightColumnNameHeaderEx.Hidden = false;
            this.mRightColumnNameHeaderEx.ImageOffset = 4;
            this.mRightColumnNameHeaderEx.IntegralHeight = false;
            this.mRightColumnNameHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mRightColumnNameHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.mRightColumnNameHeaderEx.LinkLabel = false;
            this.mRightColumnNameHeaderEx.RadioButtonImage = null;
            this.mRightColumnNameHeaderEx.RadioButtonImageCount = 6;
            this.mRightColumnNameHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mRightColumnNameHeaderEx.Selected = false;
            this.mRightColumnNameHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mRightColumnNameHeaderEx.TagEx = null;
            resources.ApplyResources(this.mRightColumnNameHeaderEx, "mRightColumnNameHeaderEx");
            this.mRightColumnNameHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalTextBox;
            this.mRightColumnNameHeaderEx.TextEx = "";
            this.mRightColumnNameHeaderEx.TextWrap = false;
            this.mRightColumnNameHeaderEx.ToolTip = null;
            this.mRightColumnNameHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.mRightColumnNameHeaderEx.ValidateValue = false;
            this.mRightColumnNameHeaderEx.WidthEx = 230;
            // 
            // mAllEntitiesList
            // 
            this.mAllEntitiesList.AllowColumnReorder = true;
            this.mAllEntitiesList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mAllEntitiesList, "mAllEntitiesList");
            this.mAllEntitiesList.AntiAliasedText = false;
            this.mAllEntitiesList.ApplyMultiSelectionChanges = false;
            this.mAllEntitiesList.AutoResizeVertical = false;
            this.mAllEntitiesList.AutoSizeColumn = false;
            this.mAllEntitiesList.AutoSizeLastCol = false;
            this.mAllEntitiesList.BackColor = System.Drawing.SystemColors.Window;
            this.mAllEntitiesList.CacheFilteredItems = true;
            this.mAllEntitiesList.CanSelectColumn = false;
            this.mAllEntitiesList.CanSelectSubItem = false;
            this.mAllEntitiesList.CanShowHeaderContextMenu = false;
            this.mAllEntitiesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAllEntitiesList.CenterDraw = true;
            this.mAllEntitiesList.ChangeSelectionOnRightClick = true;
            this.mAllEntitiesList.CollapseExpandColumn = null;
            this.mAllEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mLeftColumnNameHeaderEx});
            this.mAllEntitiesList.ColumnsEx.Add(this.mLeftColumnNameHeaderEx);
            this.mAllEntitiesList.ComboBoxAutoSuggest = false;
            this.mAllEntitiesList.DefaultFilterColumns = null;
            this.mAllEntitiesList.DefaultImageColumn = 0;
            this.mAllEntitiesList.DefaultImageColumnIndex = -1;
            this.mAllEntitiesList.DefaultInlineEditColumnIndex = -1;
            this.mAllEntitiesList.DefaultShowFiltering = true;
            this.mAllEntitiesList.DesignProp = true;
            this.mAllEntitiesList.DisplayMessage = "";
            this.mAllEntitiesList.DoubleBuffer = true;
            this.mAllEntitiesList.DrawGrid = false;
            this.mAllEntitiesList.EnableClipboardCopying = true;
            this.mAllEntitiesList.EnableContextMenu = false;
            this.mAllEntitiesList.EnableDelete = false;
            this.mAllEntitiesList.EnableDrag = false;
            this.mAllEntitiesList.EnableRename = false;
            this.mAllEntitiesList.EnableSetRedraw = true;
            this.mAllEntitiesList.EnableShowInView = false;
            this.mAllEntitiesList.EnableShowInViewColor = false;
            this.mAllEntitiesList.EnableSubitemSelection = false;
            this.mAllEntitiesList.EndDrag = false;
            this.mAllEntitiesList.EndTrack = true;
            this.mAllEntitiesList.EscapeEdit = false;
            this.mAllEntitiesList.FullRowSelect = true;
            this.mAllEntitiesList.HasEmbeddedControls = false;
            this.mAllEntitiesList.HasFilterControl = true;
            this.mAllEntitiesList.HeaderColumnsWidthProp = "";
            this.mAllEntitiesList.HeaderControlHeight = 47;
            this.mAllEntitiesList.HeaderControlIntegral = 1;
            this.mAllEntitiesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mAllEntitiesList.InitialExpandState = true;
            this.mAllEntitiesList.InsertItems = false;
            this.mAllEntitiesList.IntegralHeight = false;
            this.mAllEntitiesList.ItemHeight = 17;
            this.mAllEntitiesList.Loading = false;
            this.mAllEntitiesList.MatrixView = false;
            this.mAllEntitiesList.MaxLengthInlineEditing = 80;
            this.mAllEntitiesList.Name = "mAllEntitiesList";
            this.mAllEntitiesList.PropagateCheckboxStates = true;
            this.mAllEntitiesList.RemoveSelectionOnClick = true;
            this.mAllEntitiesList.RemovingItems = false;
            this.mAllEntitiesList.SavePropWhenDestroyed = false;
            this.mAllEntitiesList.SavePropWhenModified = true;
            this.mAllEntitiesList.ShowLines = false;
            this.mAllEntitiesList.SortedColumnProp = "";
            this.mAllEntitiesList.SubitemSelectionIndex = -1;
            this.mAllEntitiesList.TopLevelContextMenu = true;
            this.mAllEntitiesList.UseCompatibleStateImageBehavior = false;
            this.mAllEntitiesList.UseDefaultLinkColor = true;
            this.mAllEntitiesList.UseHeaderFont = true;
            this.mAllEntitiesList.UseInitialExpandState = true;
            this.mAllEntitiesList.View = System.Windows.Forms.View.Details;
            this.mAllEntitiesList.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mAllEntitiesList_FilterControlCreated);
            this.mAllEntitiesList.SelectedIndexChanged += new System.EventHandler(this.mNotAssociatedEntitiesList_SelectedIndexChanged);
            this.mAllEntitiesList.DoubleClick += new System.EventHandler(this.mNotAssociatedEntitiesList_DoubleClicked);
            // 
            // mLeftColumnNameHeaderEx
            // 
            this.mLeftColumnNameHeaderEx.AllowDuplicateText = true;
            this.mLeftColumnNameHeaderEx.AntiAliasedText = false;
            this.mLeftColumnNameHeaderEx.CanCollapseExpand = false;
            this.mLeftColumnNameHeaderEx.CanDisposeFont = true;
            this.mLeftColumnNameHeaderEx.CanDrag = true;
            this.mLeftColumnNameHeaderEx.CanEdit = false;
            this.mLeftColumnNameHeaderEx.CanEditMultiSelect = false;
            this.mLeftColumnNameHeaderEx.CanResize = true;
            this.mLeftColumnNameHeaderEx.CanShowHide = true;
            this.mLeftColumnNameHeaderEx.CanSort = true;
            this.mLeftColumnNameHeaderEx.CheckBoxImage = null;
            this.mLeftColumnNameHeaderEx.CheckBoxImageCount = 5;
            this.mLeftColumnNameHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedNormal;
            this.mLeftColumnNameHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mLeftColumnNameHeaderEx.CollapseExpandImage = null;
            this.mLeftColumnNameHeaderEx.CollapseExpandImageCount = 2;
            this.mLeftColumnNameHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mLeftColumnNameHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mLeftColumnNameHeaderEx.ColumnImage = null;
            this.mLeftColumnNameHeaderEx.ColumnImageCount = 1;
            this.mLeftColumnNameHeaderEx.ColumnImageCountEx = 1;
            this.mLeftColumnNameHeaderEx.ColumnImageEx = null;
            this.mLeftColumnNameHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mLeftColumnNameHeaderEx.Custom = false;
            this.mLeftColumnNameHeaderEx.Disabled = false;
            this.mLeftColumnNameHeaderEx.HasCheckBox = false;
            this.mLeftColumnNameHeaderEx.HasMultiLineText = false;
            this.mLeftColumnNameHeaderEx.HasRadioButton = false;
            this.mLeftColumnNameHeaderEx.HdrColumnImageCount = 1;
            this.mLeftColumnNameHeaderEx.HdrImageIndex = 0;
            this.mLeftColumnNameHeaderEx.HeaderImage = null;
            this.mLeftColumnNameHeaderEx.Hidden = false;
            this.mLeftColumnNameHeaderEx.ImageOffset = 4;
            this.mLeftColumnNameHeaderEx.IntegralHeight = false;
            this.mLeftColumnNameHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mLeftColumnNameHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.mLeftColumnNameHeaderEx.LinkLabel = false;
            this.mLeftColumnNameHeaderEx.RadioButtonImage = null;
            this.mLeftColumnNameHeaderEx.RadioButtonImageCount = 6;
            this.mLeftColumnNameHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mLeftColumnNameHeaderEx.Selected = false;
            this.mLeftColumnNameHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mLeftColumnNameHeaderEx.TagEx = null;
            resources.ApplyResources(this.mLeftColumnNameHeaderEx, "mLeftColumnNameHeaderEx");
            this.mLeftColumnNameHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalTextBox;
            this.mLeftColumnNameHeaderEx.TextEx = "";
            this.mLeftColumnNameHeaderEx.TextWrap = false;
            this.mLeftColumnNameHeaderEx.ToolTip = null;
            this.mLeftColumnNameHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.mLeftColumnNameHeaderEx.ValidateValue = false;
            this.mLeftColumnNameHeaderEx.WidthEx = 230;
            // 
            // mAllEntitiesLabel
            // 
            resources.ApplyResources(this.mAllEntitiesLabel, "mAllEntitiesLabel");
            this.mAllEntitiesLabel.Name = "mAllEntitiesLabel";
            // 
            // mAssociatedEntitiesLabel
            // 
            resources.ApplyResources(this.mAssociatedEntitiesLabel, "mAssociatedEntitiesLabel");
            this.mAssociatedEntitiesLabel.Name = "mAssociatedEntitiesLabel";
            // 
            // mButtonOk
            // 
            resources.ApplyResources(this.mButtonOk, "mButtonOk");
            this.mButtonOk.Name = "mButtonOk";
            this.mButtonOk.Click += new System.EventHandler(this.mButtonOk_Click);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
            // 
            // mButtonHelp
            // 
            resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
            this.mButtonHelp.Name = "mButtonHelp";
            this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
            // 
            // FormAssociateEntityWithGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mButtonOk);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonHelp);
            this.Controls.Add(this.mAssociatedEntitiesLabel);
            this.Controls.Add(this.mAllEntitiesLabel);
            this.Controls.Add(this.mRemoveButton);
            this.Controls.Add(this.mAddButton);
            this.Controls.Add(this.mAssociatedEntitiesList);
            this.Controls.Add(this.mAllEntitiesList);
            this.Controls.Add(this.staticTagNameLabel);
            this.Controls.Add(this.mNameTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAssociateEntityWithGroup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox mNameTextBox;
        private System.Windows.Forms.Label staticTagNameLabel;
        private System.Windows.Forms.Button mRemoveButton;
        private System.Windows.Forms.Button mAddButton;
        private EvteTo.CustomControls.ListViewEx mAssociatedEntitiesList;
        private EvteTo.CustomControls.ListViewEx mAllEntitiesList;
        private EvteTo.CustomControls.ColumnHeaderEx mLeftColumnNameHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx mRightColumnNameHeaderEx;
        private System.Windows.Forms.Label mAllEntitiesLabel;
        private System.Windows.Forms.Label mAssociatedEntitiesLabel;
        private System.Windows.Forms.Button mButtonOk;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.Button mButtonHelp;
    }
} 
