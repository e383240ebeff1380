namespace VpxClient.HostProfile {
    partial class FormApplyProfileEditor {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplyProfileEditor));
            this.mProfileEditorControlPanel = new System.Windows.Forms.Panel();
            this.mTabControl = new System.Windows.Forms.TabControl();
            this.mApplyTab = new System.Windows.Forms.TabPage();
            this.mControlPanel = new System.Windows.Forms.Panel();
            this.mComplyTab = new System.Windows.Forms.TabPage();
            this.mComplianceControlPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.mProfileList = new EvteTo.CustomControls.ListViewEx();
            this.mProfileColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mNameLbl = new System.Windows.Forms.Label();
            this.mProfileNameTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mProfileDescriptionTxt = new System.Windows.Forms.TextBox();
            this.mProgress = new System.Windows.Forms.ProgressBar();
            this.mUserInputStatusLbl = new System.Windows.Forms.Label();
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mPrevBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.mProfileContextMenu = new EvteTo.CustomControls.ContextMenuEx();
            this.miAddProfile = new System.Windows.Forms.MenuItem();
            this.miRemoveProfile = new System.Windows.Forms.MenuItem();
            this.miRename = new System.Windows.Forms.MenuItem();
            this.mUserInputLbl = new System.Windows.Forms.Label();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mTaskList = new EvteTo.CustomControls.ListViewEx();
            this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mTaskLbl = new System.Windows.Forms.Label();
            this.mProfileEditorControlPanel.SuspendLayout();
            this.mTabControl.SuspendLayout();
            this.mApplyTab.SuspendLayout();
            this.mComplyTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // mProfileEditorControlPanel
            // 
            resources.ApplyResources(this.mProfileEditorControlPanel, "mProfileEditorControlPanel");
            this.mProfileEditorControlPanel.Controls.Add(this.mTabControl);
            this.mProfileEditorControlPanel.Controls.Add(this.splitter1);
            this.mProfileEditorControlPanel.Controls.Add(this.mProfileList);
            this.mProfileEditorControlPanel.Name = "mProfileEditorControlPanel";
            // 
            // mTabControl
            // 
            this.mTabControl.Controls.Add(this.mApplyTab);
            this.mTabControl.Controls.Add(this.mComplyTab);
            resources.ApplyResources(this.mTabControl, "mTabControl");
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            // 
            // mApplyTab
            // 
            this.mApplyTab.Controls.Add(this.mControlPanel);
            resources.ApplyResources(this.mApplyTab, "mApplyTab");
            this.mApplyTab.Name = "mApplyTab";
            this.mApplyTab.UseVisualStyleBackColor = true;
            // 
            // mControlPanel
            // 
            resources.ApplyResources(this.mControlPanel, "mControlPanel");
            this.mControlPanel.BackColor = System.Drawing.SystemColors.Window;
            this.mControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mControlPanel.Name = "mControlPanel";
            // 
            // mComplyTab
            // 
            this.mComplyTab.Controls.Add(this.mComplianceControlPanel);
            resources.ApplyResources(this.mComplyTab, "mComplyTab");
            this.mComplyTab.Name = "mComplyTab";
            this.mComplyTab.UseVisualStyleBackColor = true;
            // 
            // mComplianceControlPanel
            // 
            resources.ApplyResources(this.mComplianceControlPanel, "mComplianceControlPanel");
            this.mComplianceControlPanel.BackColor = System.Drawing.SystemColors.Window;
            this.mComplianceControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mComplianceControlPanel.Name = "mComplianceControlPanel";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // mProfileList
            // 
            this.mProfileList.AllowColumnReorder = true;
            this.mProfileList.AlwaysFireBeforeAfterSelectEvent = false;
            this.mProfileList.AntiAliasedText = false;
            this.mProfileList.ApplyMultiSelectionChanges = false;
            this.mProfileList.AutoResizeVertical = false;
            this.mProfileList.AutoSizeColumn = false;
            this.mProfileList.AutoSizeLastCol = false;
            this.mProfileList.CacheFilteredItems = false;
            this.mProfileList.CanSelectColumn = true;
            this.mProfileList.CanSelectSubItem = true;
            this.mProfileList.CanShowHeaderContextMenu = true;
            this.mProfileList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mProfileList.CenterDraw = true;
            this.mProfileList.ChangeSelectionOnRightClick = false;
            this.mProfileList.CollapseExpandColumn = this.mProfileColumn;
            this.mProfileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mProfileColumn});
            this.mProfileList.ColumnsEx.Add(this.mProfileColumn);
            this.mProfileList.ComboBoxAutoSuggest = false;
            this.mProfileList.DefaultFilterColumns = null;
            this.mProfileList.DefaultImageColumn = 0;
            this.mProfileList.DefaultImageColumnIndex = -1;
            this.mProfileList.DefaultInlineEditColumnIndex = -1;
            this.mProfileList.DefaultShowFiltering = false;
            this.mProfileList.DesignProp = true;
            this.mProfileList.DisplayMessage = "";
            resources.ApplyResources(this.mProfileList, "mProfileList");
            this.mProfileList.DoubleBuffer = true;
            this.mProfileList.DrawGrid = false;
            this.mProfileList.EnableClipboardCopying = true;
            this.mProfileList.EnableContextMenu = true;
            this.mProfileList.EnableDelete = false;
            this.mProfileList.EnableDrag = true;
            this.mProfileList.EnableRename = false;
            this.mProfileList.EnableSetRedraw = true;
            this.mProfileList.EnableShowInView = false;
            this.mProfileList.EnableShowInViewColor = false;
            this.mProfileList.EnableSubitemSelection = false;
            this.mProfileList.EndDrag = false;
            this.mProfileList.EndTrack = false;
            this.mProfileList.EscapeEdit = false;
            this.mProfileList.FullRowSelect = true;
            this.mProfileList.HasEmbeddedControls = false;
            this.mProfileList.HasFilterControl = false;
            this.mProfileList.HeaderColumnsWidthProp = "";
            this.mProfileList.HeaderControlHeight = 17;
            this.mProfileList.HeaderControlIntegral = 1;
            this.mProfileList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mProfileList.InitialExpandState = true;
            this.mProfileList.InsertItems = false;
            this.mProfileList.IntegralHeight = false;
            this.mProfileList.ItemHeight = 17;
            this.mProfileList.Loading = false;
            this.mProfileList.MatrixView = false;
            this.mProfileList.MaxLengthInlineEditing = 80;
            this.mProfileList.Name = "mProfileList";
            this.mProfileList.PropagateCheckboxStates = true;
            this.mProfileList.RemoveSelectionOnClick = true;
            this.mProfileList.RemovingItems = false;
            this.mProfileList.SavePropWhenDestroyed = false;
            this.mProfileList.SavePropWhenModified = true;
            this.mProfileList.ShowLines = false;
            this.mProfileList.SortedColumnProp = "";
            this.mProfileList.SubitemSelectionIndex = -1;
            this.mProfileList.TopLevelContextMenu = false;
            this.mProfileList.UseCompatibleStateImageBehavior = false;
            this.mProfileList.UseDefaultLinkColor = true;
            this.mProfileList.UseHeaderFont = true;
            this.mProfileList.UseInitialExpandState = true;
            this.mProfileList.View = System.Windows.Forms.View.Details;
            // 
            // mProfileColumn
            // 
            this.mProfileColumn.AllowDuplicateText = true;
            this.mProfileColumn.AntiAliasedText = false;
            this.mProfileColumn.CanCollapseExpand = true;
            this.mProfileColumn.CanDisposeFont = true;
            this.mProfileColumn.CanDrag = false;
            this.mProfileColumn.CanEdit = false;
            this.mProfileColumn.CanEditMultiSelect = false;
            this.mProfileColumn.CanResize = true;
            this.mProfileColumn.CanShowHide = true;
            this.mProfileColumn.CanSort = false;
            this.mProfileColumn.CheckBoxImage = null;
            this.mProfileColumn.CheckBoxImageCount = 5;
            this.mProfileColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheck;
            this.mProfileColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mProfileColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mProfileColumn.CollapseExpandImage")));
            this.mProfileColumn.CollapseExpandImageCount = 2;
            this.mProfileColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mProfileColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mProfileColumn.ColumnImage = null;
            this.mProfileColumn.ColumnImageCount = 1;
            this.mProfileColumn.ColumnImageCountEx = 1;
            this.mProfileColumn.ColumnImageEx = null;
            this.mProfileColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Both;
            this.mProfileColumn.Custom = false;
            this.mProfileColumn.Disabled = false;
            this.mProfileColumn.HasCheckBox = false;
            this.mProfileColumn.HasMultiLineText = false;
            this.mProfileColumn.HasRadioButton = false;
            this.mProfileColumn.HdrColumnImageCount = 1;
            this.mProfileColumn.HdrImageIndex = 0;
            this.mProfileColumn.HeaderImage = null;
            this.mProfileColumn.Hidden = false;
            this.mProfileColumn.ImageOffset = 4;
            this.mProfileColumn.IntegralHeight = false;
            this.mProfileColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mProfileColumn.LinkColor = System.Drawing.Color.Blue;
            this.mProfileColumn.LinkLabel = false;
            this.mProfileColumn.RadioButtonImage = null;
            this.mProfileColumn.RadioButtonImageCount = 4;
            this.mProfileColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mProfileColumn.Selected = false;
            this.mProfileColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mProfileColumn.TagEx = null;
            resources.ApplyResources(this.mProfileColumn, "mProfileColumn");
            this.mProfileColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mProfileColumn.TextEx = "";
            this.mProfileColumn.TextWrap = false;
            this.mProfileColumn.ToolTip = null;
            this.mProfileColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mProfileColumn.ValidateValue = false;
            this.mProfileColumn.WidthEx = 322;
            // 
            // mNameLbl
            // 
            resources.ApplyResources(this.mNameLbl, "mNameLbl");
            this.mNameLbl.Name = "mNameLbl";
            // 
            // mProfileNameTxt
            // 
            resources.ApplyResources(this.mProfileNameTxt, "mProfileNameTxt");
            this.mProfileNameTxt.Name = "mProfileNameTxt";
            this.mProfileNameTxt.Leave += new System.EventHandler(this.mProfileNameTxt_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mProfileDescriptionTxt
            // 
            resources.ApplyResources(this.mProfileDescriptionTxt, "mProfileDescriptionTxt");
            this.mProfileDescriptionTxt.Name = "mProfileDescriptionTxt";
            this.mProfileDescriptionTxt.Leave += new System.EventHandler(this.mProfileDescriptionTxt_Leave);
            // 
            // mProgress
            // 
            resources.ApplyResources(this.mProgress, "mProgress");
            this.mProgress.BackColor = System.Drawing.SystemColors.Window;
            this.mProgress.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.mProgress.Name = "mProgress";
            this.mProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // mUserInputStatusLbl
            // 
            resources.ApplyResources(this.mUserInputStatusLbl, "mUserInputStatusLbl");
            this.mUserInputStatusLbl.Name = "mUserInputStatusLbl";
            // 
            // mNextBtn
            // 
            resources.ApplyResources(this.mNextBtn, "mNextBtn");
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mPrevBtn
            // 
            resources.ApplyResources(this.mPrevBtn, "mPrevBtn");
            this.mPrevBtn.Name = "mPrevBtn";
            this.mPrevBtn.UseVisualStyleBackColor = true;
            this.mPrevBtn.Click += new System.EventHandler(this.mPrevBtn_Click);
            // 
            // mCancelBtn
            // 
            resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // mOkBtn
            // 
            resources.ApplyResources(this.mOkBtn, "mOkBtn");
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // mProfileContextMenu
            // 
            this.mProfileContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miAddProfile,
            this.miRemoveProfile,
            this.miRename});
            // 
            // miAddProfile
            // 
            this.miAddProfile.Index = 0;
            resources.ApplyResources(this.miAddProfile, "miAddProfile");
            this.miAddProfile.Click += new System.EventHandler(this.miAddProfile_Click);
            // 
            // miRemoveProfile
            // 
            this.miRemoveProfile.Index = 1;
            resources.ApplyResources(this.miRemoveProfile, "miRemoveProfile");
            this.miRemoveProfile.Click += new System.EventHandler(this.miRemoveProfile_Click);
            // 
            // miRename
            // 
            this.miRename.Index = 2;
            resources.ApplyResources(this.miRename, "miRename");
            // 
            // mUserInputLbl
            // 
            resources.ApplyResources(this.mUserInputLbl, "mUserInputLbl");
            this.mUserInputLbl.Name = "mUserInputLbl";
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.UseVisualStyleBackColor = true;
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // mTaskList
            // 
            this.mTaskList.AllowColumnReorder = true;
            this.mTaskList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mTaskList, "mTaskList");
            this.mTaskList.AntiAliasedText = false;
            this.mTaskList.ApplyMultiSelectionChanges = false;
            this.mTaskList.AutoResizeVertical = false;
            this.mTaskList.AutoSizeColumn = false;
            this.mTaskList.AutoSizeLastCol = false;
            this.mTaskList.CacheFilteredItems = false;
            this.mTaskList.CanSelectColumn = true;
            this.mTaskList.CanSelectSubItem = true;
            this.mTaskList.CanShowHeaderContextMenu = true;
            this.mTaskList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mTaskList.CenterDraw = true;
            this.mTaskList.ChangeSelectionOnRightClick = true;
            this.mTaskList.CollapseExpandColumn = null;
            this.mTaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1});
            this.mTaskList.ColumnsEx.Add(this.columnHeaderEx1);
            this.mTaskList.ComboBoxAutoSuggest = false;
            this.mTaskList.DefaultFilterColumns = null;
            this.mTaskList.DefaultImageColumn = 0;
            this.mTaskList.DefaultImageColumnIndex = -1;
            this.mTaskList.DefaultInlineEditColumnIndex = -1;
            this.mTaskList.DefaultShowFiltering = false;
            this.mTaskList.DesignProp = true;
            this.mTaskList.DisplayMessage = "";
            this.mTaskList.DoubleBuffer = true;
            this.mTaskList.DrawGrid = false;
            this.mTaskList.EnableClipboardCopying = true;
            this.mTaskList.EnableContextMenu = true;
            this.mTaskList.EnableDelete = false;
            this.mTaskList.EnableDrag = true;
            this.mTaskList.EnableRename = true;
            this.mTaskList.EnableSetRedraw = true;
            this.mTaskList.EnableShowInView = false;
            this.mTaskList.EnableShowInViewColor = false;
            this.mTaskList.EnableSubitemSelection = false;
            this.mTaskList.EndDrag = false;
            this.mTaskList.EndTrack = true;
            this.mTaskList.EscapeEdit = false;
            this.mTaskList.FullRowSelect = true;
            this.mTaskList.HasEmbeddedControls = false;
            this.mTaskList.HasFilterControl = false;
            this.mTaskList.HeaderColumnsWidthProp = "";
            this.mTaskList.HeaderControlHeight = 17;
            this.mTaskList.HeaderControlIntegral = 1;
            this.mTaskList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mTaskList.InitialExpandState = true;
            this.mTaskList.InsertItems = false;
            this.mTaskList.IntegralHeight = false;
            this.mTaskList.ItemHeight = 17;
            this.mTaskList.Loading = false;
            this.mTaskList.MatrixView = false;
            this.mTaskList.MaxLengthInlineEditing = 80;
            this.mTaskList.Name = "mTaskList";
            this.mTaskList.PropagateCheckboxStates = true;
            this.mTaskList.RemoveSelectionOnClick = true;
            this.mTaskList.RemovingItems = false;
            this.mTaskList.SavePropWhenDestroyed = false;
            this.mTaskList.SavePropWhenModified = true;
            this.mTaskList.ShowLines = false;
            this.mTaskList.SortedColumnProp = "";
            this.mTaskList.SubitemSelectionIndex = -1;
            this.mTaskList.TopLevelContextMenu = true;
            this.mTaskList.UseCompatibleStateImageBehavior = false;
            this.mTaskList.UseDefaultLinkColor = true;
            this.mTaskList.UseHeaderFont = true;
            this.mTaskList.UseInitialExpandState = true;
            this.mTaskList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderEx1
            // 
            this.columnHeaderEx1.AllowDuplicateText = true;
            this.columnHeaderEx1.AntiAliasedText = false;
            this.columnHeaderEx1.CanCollapseExpand = false;
            this.columnHeaderEx1.CanDisposeFont = true;
            this.columnHeaderEx1.CanDrag = true;
            this.columnHeaderEx1.CanEdit = false;
            this.columnHeaderEx1.CanEditMultiSelect = false;
            this.columnHeaderEx1.CanResize = true;
            this.columnHeaderEx1.CanShowHide = true;
            this.columnHeaderEx1.CanSort = true;
            this.columnHeaderEx1.CheckBoxImage = null;
            this.columnHeaderEx1.CheckBoxImageCount = 5;
            this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheck;
            this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.CollapseExpandImage = null;
            this.columnHeaderEx1.CollapseExpandImageCount = 2;
            this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.columnHeaderEx1.ColumnImage = null;
            this.columnHeaderEx1.ColumnImageCount = 1;
            this.columnHeaderEx1.ColumnImageCountEx = 1;
            this.columnHeaderEx1.ColumnImageEx = null;
            this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Both;
            this.columnHeaderEx1.Custom = false;
            this.columnHeaderEx1.Disabled = false;
            this.columnHeaderEx1.HasCheckBox = false;
            this.columnHeaderEx1.HasMultiLineText = false;
            this.columnHeaderEx1.HasRadioButton = false;
            this.columnHeaderEx1.HdrColumnImageCount = 1;
            this.columnHeaderEx1.HdrImageIndex = 0;
            this.columnHeaderEx1.HeaderImage = null;
            this.columnHeaderEx1.Hidden = false;
            this.columnHeaderEx1.ImageOffset = 4;
            this.columnHeaderEx1.IntegralHeight = false;
            this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx1.LinkLabel = false;
            this.columnHeaderEx1.RadioButtonImage = null;
            this.columnHeaderEx1.RadioButtonImageCount = 6;
            this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.Selected = false;
            this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx1.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
            this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.columnHeaderEx1.TextEx = "";
            this.columnHeaderEx1.TextWrap = false;
            this.columnHeaderEx1.ToolTip = null;
            this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ValidateValue = false;
            this.columnHeaderEx1.WidthEx = 975;
            // 
            // mTaskLbl
            // 
            resources.ApplyResources(this.mTaskLbl, "mTaskLbl");
            this.mTaskLbl.Name = "mTaskLbl";
            // 
            // FormApplyProfileEditor
            // 
            this.AcceptButton = this.mOkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.Controls.Add(this.mTaskLbl);
            this.Controls.Add(this.mTaskList);
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mUserInputLbl);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.mProgress);
            this.Controls.Add(this.mUserInputStatusLbl);
            this.Controls.Add(this.mPrevBtn);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mProfileDescriptionTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mProfileNameTxt);
            this.Controls.Add(this.mNameLbl);
            this.Controls.Add(this.mProfileEditorControlPanel);
            this.Controls.Add(this.mNextBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormApplyProfileEditor";
            this.mProfileEditorControlPanel.ResumeLayout(false);
            this.mTabControl.ResumeLayout(false);
            this.mApplyTab.ResumeLayout(false);
            this.mComplyTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel mProfileEditorControlPanel;
        private EvteTo.CustomControls.ListViewEx mProfileList;
        private EvteTo.CustomControls.ColumnHeaderEx mProfileColumn;
        private System.Windows.Forms.Label mNameLbl;
        private System.Windows.Forms.TextBox mProfileNameTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mProfileDescriptionTxt;
        private System.Windows.Forms.ProgressBar mProgress;
        private System.Windows.Forms.Label mUserInputStatusLbl;
        private System.Windows.Forms.Button mNextBtn;
        private System.Windows.Forms.Button mPrevBtn;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Button mOkBtn;
        private EvteTo.CustomControls.ContextMenuEx mProfileContextMenu;
        private System.Windows.Forms.MenuItem miAddProfile;
        private System.Windows.Forms.MenuItem miRemoveProfile;
        private System.Windows.Forms.MenuItem miRename;
        private System.Windows.Forms.Label mUserInputLbl;
        private System.Windows.Forms.TabControl mTabControl;
        private System.Windows.Forms.TabPage mApplyTab;
        private System.Windows.Forms.Panel mControlPanel;
        private System.Windows.Forms.TabPage mComplyTab;
        private System.Windows.Forms.Panel mComplianceControlPanel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button mHelpButton;
        private EvteTo.CustomControls.ListViewEx mTaskList;
        private System.Windows.Forms.Label mTaskLbl;
        private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
    }
}
