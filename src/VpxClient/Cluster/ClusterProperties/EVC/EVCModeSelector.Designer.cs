namespace VpxClient.Cluster.ClusterProperties.EVC
{
    partial class EVCModeSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCModeSelector));
            this.mListViewExDescription = new VpxClientCommon.CopyToClipboardList();
            this.mColumnHeaderExDescription = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mRadioButtonDisableEVC = new System.Windows.Forms.RadioButton();
            this.mRadioButtonEnableIntel = new System.Windows.Forms.RadioButton();
            this.mRadioButtonEnableAMD = new System.Windows.Forms.RadioButton();
            this.staticPanelRadio = new System.Windows.Forms.Panel();
            this.staticLabelEVCMode = new System.Windows.Forms.Label();
            this.mComboBoxEVCMode = new System.Windows.Forms.ComboBox();
            this.staticPanelRadio.SuspendLayout();
            this.SuspendLayout();
            // 
            // mListViewExDescription
            // 
            resources.ApplyResources(this.mListViewExDescription, "mListViewExDescription");
            this.mListViewExDescription.AntiAliasedText = false;
            this.mListViewExDescription.ApplyMultiSelectionChanges = false;
            this.mListViewExDescription.AutoResizeVertical = false;
            this.mListViewExDescription.AutoSizeColumn = false;
            this.mListViewExDescription.AutoSizeLastCol = false;
            this.mListViewExDescription.CacheFilteredItems = false;
            this.mListViewExDescription.CanShowHeaderContextMenu = false;
            this.mListViewExDescription.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListViewExDescription.CenterDraw = true;
            this.mListViewExDescription.ChangeSelectionOnRightClick = true;
            this.mListViewExDescription.CollapseExpandColumn = null;
            this.mListViewExDescription.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExDescription});
            this.mListViewExDescription.ColumnsEx.Add(this.mColumnHeaderExDescription);
            this.mListViewExDescription.ComboBoxAutoSuggest = false;
            this.mListViewExDescription.DefaultFilterColumns = null;
            this.mListViewExDescription.DefaultImageColumn = 0;
            this.mListViewExDescription.DefaultImageColumnIndex = -1;
            this.mListViewExDescription.DefaultInlineEditColumnIndex = -1;
            this.mListViewExDescription.DefaultShowFiltering = false;
            this.mListViewExDescription.DesignProp = true;
            this.mListViewExDescription.DisplayMessage = "";
            this.mListViewExDescription.DoubleBuffer = true;
            this.mListViewExDescription.DrawGrid = false;
            this.mListViewExDescription.EnableContextMenu = true;
            this.mListViewExDescription.EnableDelete = false;
            this.mListViewExDescription.EnableDrag = false;
            this.mListViewExDescription.EnableRename = false;
            this.mListViewExDescription.EnableSetRedraw = true;
            this.mListViewExDescription.EnableShowInView = false;
            this.mListViewExDescription.EnableShowInViewColor = false;
            this.mListViewExDescription.EnableSubitemSelection = false;
            this.mListViewExDescription.EndDrag = false;
            this.mListViewExDescription.EndTrack = false;
            this.mListViewExDescription.EscapeEdit = false;
            this.mListViewExDescription.FullRowSelect = true;
            this.mListViewExDescription.HasEmbeddedControls = false;
            this.mListViewExDescription.HasFilterControl = false;
            this.mListViewExDescription.HeaderColumnsWidthProp = "";
            this.mListViewExDescription.HeaderControlHeight = 17;
            this.mListViewExDescription.HeaderControlIntegral = 1;
            this.mListViewExDescription.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ByColumnStyle;
            this.mListViewExDescription.InitialExpandState = true;
            this.mListViewExDescription.InsertItems = false;
            this.mListViewExDescription.IntegralHeight = false;
            this.mListViewExDescription.ItemHeight = 17;
            this.mListViewExDescription.Loading = false;
            this.mListViewExDescription.MatrixView = false;
            this.mListViewExDescription.MaxLengthInlineEditing = 80;
            this.mListViewExDescription.Name = "mListViewExDescription";
            this.mListViewExDescription.PropagateCheckboxStates = true;
            this.mListViewExDescription.RemoveSelectionOnClick = true;
            this.mListViewExDescription.RemovingItems = false;
            this.mListViewExDescription.SavePropWhenDestroyed = false;
            this.mListViewExDescription.SavePropWhenModified = true;
            this.mListViewExDescription.ShowLines = false;
            this.mListViewExDescription.SortedColumnProp = "";
            this.mListViewExDescription.SubitemSelectionIndex = -1;
            this.mListViewExDescription.TabStop = false;
            this.mListViewExDescription.TopLevelContextMenu = true;
            this.mListViewExDescription.UseCompatibleStateImageBehavior = false;
            this.mListViewExDescription.UseHeaderFont = true;
            this.mListViewExDescription.UseInitialExpandState = true;
            this.mListViewExDescription.View = System.Windows.Forms.View.Details;
            // 
            // mColumnHeaderExDescription
            // 
            this.mColumnHeaderExDescription.AllowDuplicateText = true;
            this.mColumnHeaderExDescription.AntiAliasedText = false;
            this.mColumnHeaderExDescription.CanCollapseExpand = false;
            this.mColumnHeaderExDescription.CanDrag = false;
            this.mColumnHeaderExDescription.CanEdit = false;
            this.mColumnHeaderExDescription.CanEditMultiSelect = false;
            this.mColumnHeaderExDescription.CanResize = false;
            this.mColumnHeaderExDescription.CanShowHide = false;
            this.mColumnHeaderExDescription.CanSort = false;
            this.mColumnHeaderExDescription.CheckBoxImage = null;
            this.mColumnHeaderExDescription.CheckBoxImageCount = 5;
            this.mColumnHeaderExDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotTriState;
            this.mColumnHeaderExDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExDescription.CollapseExpandImage = null;
            this.mColumnHeaderExDescription.CollapseExpandImageCount = 2;
            this.mColumnHeaderExDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ByColumnStyle;
            this.mColumnHeaderExDescription.ColumnImage = null;
            this.mColumnHeaderExDescription.ColumnImageCount = 1;
            this.mColumnHeaderExDescription.ColumnImageCountEx = 1;
            this.mColumnHeaderExDescription.ColumnImageEx = null;
            this.mColumnHeaderExDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mColumnHeaderExDescription.Custom = false;
            this.mColumnHeaderExDescription.Disabled = false;
            this.mColumnHeaderExDescription.HasCheckBox = false;
            this.mColumnHeaderExDescription.HasMultiLineText = false;
            this.mColumnHeaderExDescription.HasRadioButton = false;
            this.mColumnHeaderExDescription.HdrColumnImageCount = 1;
            this.mColumnHeaderExDescription.HdrImageIndex = 0;
            this.mColumnHeaderExDescription.HeaderImage = null;
            this.mColumnHeaderExDescription.Hidden = false;
            this.mColumnHeaderExDescription.ImageOffset = 4;
            this.mColumnHeaderExDescription.IntegralHeight = false;
            this.mColumnHeaderExDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderExDescription.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderExDescription.LinkLabel = false;
            this.mColumnHeaderExDescription.RadioButtonImage = null;
            this.mColumnHeaderExDescription.RadioButtonImageCount = 4;
            this.mColumnHeaderExDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExDescription.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderExDescription.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderExDescription, "mColumnHeaderExDescription");
            this.mColumnHeaderExDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mColumnHeaderExDescription.TextEx = "";
            this.mColumnHeaderExDescription.TextWrap = true;
            this.mColumnHeaderExDescription.ToolTip = null;
            this.mColumnHeaderExDescription.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExDescription.ValidateValue = false;
            this.mColumnHeaderExDescription.WidthEx = 458;
            // 
            // mRadioButtonDisableEVC
            // 
            resources.ApplyResources(this.mRadioButtonDisableEVC, "mRadioButtonDisableEVC");
            this.mRadioButtonDisableEVC.Name = "mRadioButtonDisableEVC";
            this.mRadioButtonDisableEVC.UseVisualStyleBackColor = true;
            this.mRadioButtonDisableEVC.CheckedChanged += new System.EventHandler(this.mRadioButtonDisableEVC_CheckedChanged);
            // 
            // mRadioButtonEnableIntel
            // 
            resources.ApplyResources(this.mRadioButtonEnableIntel, "mRadioButtonEnableIntel");
            this.mRadioButtonEnableIntel.Name = "mRadioButtonEnableIntel";
            this.mRadioButtonEnableIntel.UseVisualStyleBackColor = true;
            this.mRadioButtonEnableIntel.CheckedChanged += new System.EventHandler(this.mRadioButtonEnableIntel_CheckedChanged);
            // 
            // mRadioButtonEnableAMD
            // 
            resources.ApplyResources(this.mRadioButtonEnableAMD, "mRadioButtonEnableAMD");
            this.mRadioButtonEnableAMD.Name = "mRadioButtonEnableAMD";
            this.mRadioButtonEnableAMD.UseVisualStyleBackColor = true;
            this.mRadioButtonEnableAMD.CheckedChanged += new System.EventHandler(this.mRadioButtonEnableAMD_CheckedChanged);
            // 
            // staticPanelRadio
            // 
            this.staticPanelRadio.Controls.Add(this.mRadioButtonEnableAMD);
            this.staticPanelRadio.Controls.Add(this.mRadioButtonDisableEVC);
            this.staticPanelRadio.Controls.Add(this.mRadioButtonEnableIntel);
            resources.ApplyResources(this.staticPanelRadio, "staticPanelRadio");
            this.staticPanelRadio.Name = "staticPanelRadio";
            // 
            // staticLabelEVCMode
            // 
            resources.ApplyResources(this.staticLabelEVCMode, "staticLabelEVCMode");
            this.staticLabelEVCMode.Name = "staticLabelEVCMode";
            // 
            // mComboBoxEVCMode
            // 
            this.mComboBoxEVCMode.FormattingEnabled = true;
            resources.ApplyResources(this.mComboBoxEVCMode, "mComboBoxEVCMode");
            this.mComboBoxEVCMode.Name = "mComboBoxEVCMode";
            this.mComboBoxEVCMode.SelectedValueChanged += new System.EventHandler(this.mComboBoxEVCMode_SelectedValueChanged);
            // 
            // EVCModeSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mListViewExDescription);
            this.Controls.Add(this.mComboBoxEVCMode);
            this.Controls.Add(this.staticLabelEVCMode);
            this.Controls.Add(this.staticPanelRadio);
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(470, 119);
            this.Name = "EVCModeSelector";
            this.staticPanelRadio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VpxClientCommon.CopyToClipboardList mListViewExDescription;
        private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExDescription;
        private System.Windows.Forms.RadioButton mRadioButtonDisableEVC;
        private System.Windows.Forms.RadioButton mRadioButtonEnableIntel;
        private System.Windows.Forms.RadioButton mRadioButtonEnableAMD;
        private System.Windows.Forms.Panel staticPanelRadio;
        private System.Windows.Forms.Label staticLabelEVCMode;
        private System.Windows.Forms.ComboBox mComboBoxEVCMode;
    }
}
