/*
 * Shows a cluster's DRS rules in a list view and keeps the Add, Edit, Remove and Details buttons
 * enabled to match the selected row. Attach passes the rules and groups editors to the list view,
 * and OnLoad then fills the list and sets the first button state. Every button forwards to an
 * action on the list view. Selection changes, Add and Remove re-run UpdateButtons so the enabled
 * states follow the new selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules {
    internal class ClusterDrsRulesControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Holds the rule, machine and group rows; each button action and each selection lookup in
        /// this control goes through it.
        /// </summary>
        private DrsRulesListView mDrsRulesListView;

        private EvteTo.CustomControls.ColumnHeaderEx mTypeColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx mDefinedByColumnHeaderEx;
        private Label staticLabelTitle;
        private Button mButtonAdd;
        private Button mButtonEdit;
        private Button mButtonRemove;
        private Button mButtonDetails;
        private EvteTo.CustomControls.ColumnHeaderEx mNameColumnHeaderEx;

        #region

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first because InitializeSelf adds images to
        /// mNameColumnHeaderEx, which InitializeComponent creates.
        /// </summary>
        public ClusterDrsRulesControl() {
            InitializeComponent();
            InitializeSelf();
        }

        #endregion

        private void InitializeSelf() {
            InitializeIcons();
        }

        private void InitializeIcons()
        {
            // Twelve images are appended in a fixed order, and each keeps its position in that
            // order, so inserting or reordering one shifts every image after it.
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DrsRuleKeepVms"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DrsRuleSplitVms"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DrsRuleConflict"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DrsRuleConflict"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRed"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRedPrimaryFT"));

            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DRSGroups/VmDrsGroup"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DRSGroups/HostDrsGroup"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DRSGroups/VmDrsGroupRed"));
            mNameColumnHeaderEx.AddColumnImage(Common.Localization.Resource.GetImage("icons/DRSGroups/HostDrsGroupRed"));
            // Set after the adds so the count matches the twelve images appended above; the
            // designer code leaves it at 1.
            mNameColumnHeaderEx.ColumnImageCount = 12;
        }

        public void Attach(IClusterRulesEditor rulesEditor, IClusterGroupsEditor groupsEditor) {
            mDrsRulesListView.Attach(rulesEditor, groupsEditor);
        }

        /// <summary>
        /// Filling the list at load time means the designer layout and any earlier Attach call are
        /// already in place; UpdateButtons then sets the states for the initial selection.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad (e);
            mDrsRulesListView.Populate();
            UpdateButtons();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsRulesControl));
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.mButtonAdd = new System.Windows.Forms.Button();
            this.mButtonEdit = new System.Windows.Forms.Button();
            this.mButtonRemove = new System.Windows.Forms.Button();
            this.mButtonDetails = new System.Windows.Forms.Button();
            this.mDrsRulesListView = new VpxClient.Cluster.ClusterProperties.DRS.Rules.DrsRulesListView();
            this.mNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mTypeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mDefinedByColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // staticLabelTitle
            // 
            resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
            this.staticLabelTitle.Name = "staticLabelTitle";
            // 
            // mButtonAdd
            // 
            resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
            // 
            // mButtonEdit
            // 
            resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
            this.mButtonEdit.Name = "mButtonEdit";
            this.mButtonEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
            // 
            // mButtonRemove
            // 
            resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
            // 
            // mButtonDetails
            // 
            resources.ApplyResources(this.mButtonDetails, "mButtonDetails");
            this.mButtonDetails.Name = "mButtonDetails";
            this.mButtonDetails.Click += new System.EventHandler(this.mButtonDetails_Click);
            // 
            // mDrsRulesListView
            // 
            this.mDrsRulesListView.AlwaysFireBeforeAfterSelectEvent = false;
            this.mDrsRulesListView.AllowColumnReorder = true;
            resources.ApplyResources(this.mDrsRulesListView, "mDrsRulesListView");
            this.mDrsRulesListView.AntiAliasedText = false;
            this.mDrsRulesListView.ApplyMultiSelectionChanges = false;
            this.mDrsRulesListView.AutoResizeVertical = false;
            this.mDrsRulesListView.AutoSizeColumn = false;
            this.mDrsRulesListView.AutoSizeLastCol = false;
            this.mDrsRulesListView.CacheFilteredItems = false;
            this.mDrsRulesListView.CanSelectColumn = true;
            this.mDrsRulesListView.CanSelectSubItem = true;
            this.mDrsRulesListView.CanShowHeaderContextMenu = true;
            this.mDrsRulesListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mDrsRulesListView.CenterDraw = true;
            this.mDrsRulesListView.ChangeSelectionOnRightClick = true;
            this.mDrsRulesListView.CollapseExpandColumn = this.mNameColumnHeaderEx;
            this.mDrsRulesListView.Columns.AddRange(new ColumnHeader[] {
                                                                this.mNameColumnHeaderEx,
                                                                this.mTypeColumnHeaderEx,
                                                                this.mDefinedByColumnHeaderEx});
            this.mDrsRulesListView.ColumnsEx.Add(this.mNameColumnHeaderEx);
            this.mDrsRulesListView.ColumnsEx.Add(this.mTypeColumnHeaderEx);
            this.mDrsRulesListView.ColumnsEx.Add(this.mDefinedByColumnHeaderEx);
            this.mDrsRulesListView.ComboBoxAutoSuggest = false;
            this.mDrsRulesListView.DefaultFilterColumns = null;
            this.mDrsRulesListView.DefaultImageColumn = 0;
            this.mDrsRulesListView.DefaultImageColumnIndex = 0;
            this.mDrsRulesListView.DefaultInlineEditColumnIndex = 0;
            this.mDrsRulesListView.DefaultShowFiltering = false;
            this.mDrsRulesListView.DesignProp = true;
            this.mDrsRulesListView.DisplayMessage = "";
            this.mDrsRulesListView.DoubleBuffer = true;
            this.mDrsRulesListView.DrawGrid = false;
            this.mDrsRulesListView.EnableClipboardCopying = true;
            this.mDrsRulesListView.EnableContextMenu = true;
            this.mDrsRulesListView.EnableDelete = false;
            this.mDrsRulesListView.EnableDrag = false;
            this.mDrsRulesListView.EnableRename = false;
            this.mDrsRulesListView.EnableSetRedraw = true;
            this.mDrsRulesListView.EnableShowInView = false;
            this.mDrsRulesListView.EnableShowInViewColor = false;
            this.mDrsRulesListView.EnableSubitemSelection = false;
            this.mDrsRulesListView.EndDrag = false;
            this.mDrsRulesListView.EndTrack = false;
            this.mDrsRulesListView.EscapeEdit = false;
            this.mDrsRulesListView.FullRowSelect = true;
            this.mDrsRulesListView.HasEmbeddedControls = false;
            this.mDrsRulesListView.HasFilterControl = false;
            this.mDrsRulesListView.HeaderColumnsWidthProp = "";
            this.mDrsRulesListView.HeaderControlHeight = 17;
            this.mDrsRulesListView.HeaderControlIntegral = 1;
            this.mDrsRulesListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MappedBitmap;
            this.mDrsRulesListView.InitialExpandState = false;
            this.mDrsRulesListView.InsertItems = false;
            this.mDrsRulesListView.IntegralHeight = false;
            this.mDrsRulesListView.ItemHeight = 17;
            this.mDrsRulesListView.Loading = false;
            this.mDrsRulesListView.MatrixView = false;
            this.mDrsRulesListView.MaxLengthInlineEditing = 80;
            this.mDrsRulesListView.MultiSelect = false;
            this.mDrsRulesListView.Name = "mDrsRulesListView";
            this.mDrsRulesListView.PropagateCheckboxStates = true;
            this.mDrsRulesListView.RemoveSelectionOnClick = true;
            this.mDrsRulesListView.RemovingItems = false;
            this.mDrsRulesListView.SavePropWhenDestroyed = false;
            this.mDrsRulesListView.SavePropWhenModified = true;
            this.mDrsRulesListView.ShowLines = false;
            this.mDrsRulesListView.SortedColumnProp = "";
            this.mDrsRulesListView.SubitemSelectionIndex = -1;
            this.mDrsRulesListView.TopLevelContextMenu = true;
            this.mDrsRulesListView.UseCompatibleStateImageBehavior = false;
            this.mDrsRulesListView.UseDefaultLinkColor = true;
            this.mDrsRulesListView.UseHeaderFont = true;
            this.mDrsRulesListView.UseInitialExpandState = true;
            this.mDrsRulesListView.View = System.Windows.Forms.View.Details;
            this.mDrsRulesListView.SelectedIndexChanged += new System.EventHandler(this.mDrsRulesListView_SelectedIndexChanged);
            // 
            // mNameColumnHeaderEx
            // 
            this.mNameColumnHeaderEx.AllowDuplicateText = true;
            this.mNameColumnHeaderEx.AntiAliasedText = false;
            this.mNameColumnHeaderEx.CanCollapseExpand = true;
            this.mNameColumnHeaderEx.CanDisposeFont = true;
            this.mNameColumnHeaderEx.CanDrag = false;
            this.mNameColumnHeaderEx.CanEdit = false;
            this.mNameColumnHeaderEx.CanEditMultiSelect = false;
            this.mNameColumnHeaderEx.CanResize = true;
            this.mNameColumnHeaderEx.CanShowHide = true;
            this.mNameColumnHeaderEx.CanSort = false;
            this.mNameColumnHeaderEx.CheckBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnHeaderEx.CheckBoxImage")));
            this.mNameColumnHeaderEx.CheckBoxImageCount = 5;
            this.mNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Enabled;
            this.mNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.White;
            this.mNameColumnHeaderEx.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnHeaderEx.CollapseExpandImage")));
            this.mNameColumnHeaderEx.CollapseExpandImageCount = 2;
            this.mNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MappedBitmap;
            this.mNameColumnHeaderEx.ColumnImage = null;
            this.mNameColumnHeaderEx.ColumnImageCount = 1;
            this.mNameColumnHeaderEx.ColumnImageCountEx = 1;
            this.mNameColumnHeaderEx.ColumnImageEx = null;
            this.mNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mNameColumnHeaderEx.Custom = false;
            this.mNameColumnHeaderEx.Disabled = false;
            this.mNameColumnHeaderEx.HasCheckBox = true;
            this.mNameColumnHeaderEx.HasMultiLineText = false;
            this.mNameColumnHeaderEx.HasRadioButton = false;
            this.mNameColumnHeaderEx.HdrColumnImageCount = 1;
            this.mNameColumnHeaderEx.HdrImageIndex = 0;
            this.mNameColumnHeaderEx.HeaderImage = null;
            this.mNameColumnHeaderEx.Hidden = false;
            this.mNameColumnHeaderEx.ImageOffset = 0;
            this.mNameColumnHeaderEx.IntegralHeight = false;
            this.mNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.mNameColumnHeaderEx.LinkLabel = false;
            this.mNameColumnHeaderEx.RadioButtonImage = null;
            this.mNameColumnHeaderEx.RadioButtonImageCount = 6;
            this.mNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mNameColumnHeaderEx.Selected = false;
            this.mNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mNameColumnHeaderEx.TagEx = null;
            resources.ApplyResources(this.mNameColumnHeaderEx, "mNameColumnHeaderEx");
            this.mNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mNameColumnHeaderEx.TextEx = "";
            this.mNameColumnHeaderEx.TextWrap = false;
            this.mNameColumnHeaderEx.ToolTip = null;
            this.mNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.mNameColumnHeaderEx.ValidateValue = false;
            this.mNameColumnHeaderEx.WidthEx = 180;
            // 
            // mTypeColumnHeaderEx
            // 
            this.mTypeColumnHeaderEx.AllowDuplicateText = true;
            this.mTypeColumnHeaderEx.AntiAliasedText = false;
            this.mTypeColumnHeaderEx.CanCollapseExpand = false;
            this.mTypeColumnHeaderEx.CanDisposeFont = true;
            this.mTypeColumnHeaderEx.CanDrag = false;
            this.mTypeColumnHeaderEx.CanEdit = false;
            this.mTypeColumnHeaderEx.CanEditMultiSelect = false;
            this.mTypeColumnHeaderEx.CanResize = true;
            this.mTypeColumnHeaderEx.CanShowHide = true;
            this.mTypeColumnHeaderEx.CanSort = false;
            this.mTypeColumnHeaderEx.CheckBoxImage = null;
            this.mTypeColumnHeaderEx.CheckBoxImageCount = 5;
            this.mTypeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Enabled;
            this.mTypeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mTypeColumnHeaderEx.CollapseExpandImage = null;
            this.mTypeColumnHeaderEx.CollapseExpandImageCount = 2;
            this.mTypeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mTypeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MappedBitmap;
            this.mTypeColumnHeaderEx.ColumnImage = null;
            this.mTypeColumnHeaderEx.ColumnImageCount = 1;
            this.mTypeColumnHeaderEx.ColumnImageCountEx = 1;
            this.mTypeColumnHeaderEx.ColumnImageEx = null;
            this.mTypeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mTypeColumnHeaderEx.Custom = false;
            this.mTypeColumnHeaderEx.Disabled = false;
            this.mTypeColumnHeaderEx.HasCheckBox = false;
            this.mTypeColumnHeaderEx.HasMultiLineText = false;
            this.mTypeColumnHeaderEx.HasRadioButton = false;
            this.mTypeColumnHeaderEx.HdrColumnImageCount = 1;
            this.mTypeColumnHeaderEx.HdrImageIndex = 0;
            this.mTypeColumnHeaderEx.HeaderImage = null;
            this.mTypeColumnHeaderEx.Hidden = false;
            this.mTypeColumnHeaderEx.ImageOffset = 0;
            this.mTypeColumnHeaderEx.IntegralHeight = false;
            this.mTypeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mTypeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.mTypeColumnHeaderEx.LinkLabel = false;
            this.mTypeColumnHeaderEx.RadioButtonImage = null;
            this.mTypeColumnHeaderEx.RadioButtonImageCount = 6;
            this.mTypeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mTypeColumnHeaderEx.Selected = false;
            this.mTypeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mTypeColumnHeaderEx.TagEx = null;
            resources.ApplyResources(this.mTypeColumnHeaderEx, "mTypeColumnHeaderEx");
            this.mTypeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mTypeColumnHeaderEx.TextEx = "";
            this.mTypeColumnHeaderEx.TextWrap = false;
            this.mTypeColumnHeaderEx.ToolTip = null;
            this.mTypeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.mTypeColumnHeaderEx.ValidateValue = false;
            this.mTypeColumnHeaderEx.WidthEx = 136;
            // 
            // mDefinedByColumnHeaderEx
            // 
            this.mDefinedByColumnHeaderEx.AllowDuplicateText = true;
            this.mDefinedByColumnHeaderEx.AntiAliasedText = false;
            this.mDefinedByColumnHeaderEx.CanCollapseExpand = false;
            this.mDefinedByColumnHeaderEx.CanDisposeFont = true;
            this.mDefinedByColumnHeaderEx.CanDrag = false;
            this.mDefinedByColumnHeaderEx.CanEdit = false;
            this.mDefinedByColumnHeaderEx.CanEditMultiSelect = false;
            this.mDefinedByColumnHeaderEx.CanResize = true;
            this.mDefinedByColumnHeaderEx.CanShowHide = true;
            this.mDefinedByColumnHeaderEx.CanSort = false;
            this.mDefinedByColumnHeaderEx.CheckBoxImage = null;
            this.mDefinedByColumnHeaderEx.CheckBoxImageCount = 5;
            this.mDefinedByColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Enabled;
            this.mDefinedByColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mDefinedByColumnHeaderEx.CollapseExpandImage = null;
            this.mDefinedByColumnHeaderEx.CollapseExpandImageCount = 2;
            this.mDefinedByColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mDefinedByColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.MappedBitmap;
            this.mDefinedByColumnHeaderEx.ColumnImage = null;
            this.mDefinedByColumnHeaderEx.ColumnImageCount = 1;
            this.mDefinedByColumnHeaderEx.ColumnImageCountEx = 1;
            this.mDefinedByColumnHeaderEx.ColumnImageEx = null;
            this.mDefinedByColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mDefinedByColumnHeaderEx.Custom = false;
            this.mDefinedByColumnHeaderEx.Disabled = false;
            this.mDefinedByColumnHeaderEx.HasCheckBox = false;
            this.mDefinedByColumnHeaderEx.HasMultiLineText = false;
            this.mDefinedByColumnHeaderEx.HasRadioButton = false;
            this.mDefinedByColumnHeaderEx.HdrColumnImageCount = 1;
            this.mDefinedByColumnHeaderEx.HdrImageIndex = 0;
            this.mDefinedByColumnHeaderEx.HeaderImage = null;
            this.mDefinedByColumnHeaderEx.Hidden = false;
            this.mDefinedByColumnHeaderEx.ImageOffset = 0;
            this.mDefinedByColumnHeaderEx.IntegralHeight = false;
            this.mDefinedByColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mDefinedByColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.mDefinedByColumnHeaderEx.LinkLabel = false;
            this.mDefinedByColumnHeaderEx.RadioButtonImage = null;
            this.mDefinedByColumnHeaderEx.RadioButtonImageCount = 6;
            this.mDefinedByColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mDefinedByColumnHeaderEx.Selected = false;
            this.mDefinedByColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mDefinedByColumnHeaderEx.TagEx = null;
            resources.ApplyResources(this.mDefinedByColumnHeaderEx, "mDefinedByColumnHeaderEx");
            this.mDefinedByColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mDefinedByColumnHeaderEx.TextEx = "";
            this.mDefinedByColumnHeaderEx.TextWrap = false;
            this.mDefinedByColumnHeaderEx.ToolTip = null;
            this.mDefinedByColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.mDefinedByColumnHeaderEx.ValidateValue = false;
            this.mDefinedByColumnHeaderEx.WidthEx = 140;
            // 
            // ClusterDrsRulesControl
            // 
            this.Controls.Add(this.staticLabelTitle);
            this.Controls.Add(this.mDrsRulesListView);
            this.Controls.Add(this.mButtonAdd);
            this.Controls.Add(this.mButtonRemove);
            this.Controls.Add(this.mButtonEdit);
            this.Controls.Add(this.mButtonDetails);
            this.Name = "ClusterDrsRulesControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion

        #region Message handler
        /// <summary>
        /// Each flag starts false and is switched on by the kind of the selected row, and then
        /// switched off for rules that were not user-created; the four buttons are written once at
        /// the end.
        /// </summary>
        private void UpdateButtons() {
            bool enableAdd = false;
            bool enableRemove = false;
            bool enableEdit = false;
            bool enableDetails = false;

            DrsRule drsRule = mDrsRulesListView.GetSelectedRule();
            // With no rule selected, only Add is enabled.
            if (drsRule == null) {
                enableAdd = true;
            }
            else {
                Object item = mDrsRulesListView.GetSelectedItemObject();
                // A rule row gets all four buttons, subject to the user-created check below.
                if (item is DrsRuleVm || item is DrsRuleVmHost) {
                    enableAdd = true;
                    enableDetails = true;
                    enableRemove = true;
                    enableEdit = true;
                }
                else if (item is DrsMachine) {
                    // A machine row can always show details; Remove depends on the owning rule.
                    enableDetails = true;
                    DrsRuleVm drsRuleVm = drsRule as DrsRuleVm;
                    // Example: a machine under an affinity or anti-affinity rule with 3 attached
                    // machines can be removed, leaving 2; with exactly 2 attached, Remove stays
                    // off.
                    if (drsRuleVm != null
                        && (drsRuleVm.GetAffinity() || drsRuleVm.GetAntiAffinity())
                        && (drsRuleVm.GetAttachedMachines().Count > 2)) {

                        enableRemove = true;
                    }
                }
                else if (item is DrsGroup) {
                    // A group row can be edited or inspected, but not added to or removed here.
                    enableEdit = true;
                    enableDetails = true;
                }

                // Automatically generated rules cannot be changed
                bool ruleIsUserCreated = drsRule.IsUserCreated();
                if (!ruleIsUserCreated) {
                    enableRemove = false;
                    enableEdit = false;
                }
            }
            
            mButtonAdd.Enabled = enableAdd;
            mButtonRemove.Enabled = enableRemove;
            mButtonEdit.Enabled = enableEdit;
            mButtonDetails.Enabled = enableDetails;
        }

        private void mButtonAdd_Click(object sender, EventArgs e)
        {
            mDrsRulesListView.OnAddRule();
            UpdateButtons();
        }

        private void mButtonEdit_Click(object sender, EventArgs e)
        {
            mDrsRulesListView.OnEdit();
        }

        private void mButtonRemove_Click(object sender, EventArgs e)
        {
            // The selected object decides whether the whole rule or only the machine is deleted;
            // any other row type deletes nothing.
            Object itemObject = mDrsRulesListView.GetSelectedItemObject();
            if (itemObject is DrsRule) {
                mDrsRulesListView.OnDeleteRule();
            }
            if (itemObject is DrsMachine) {
                mDrsRulesListView.OnDeleteVm();
            }
            UpdateButtons();
        }

        private void mButtonDetails_Click(object sender, EventArgs e)
        {
            mDrsRulesListView.ShowDialog_Details();
        }

        /// <summary>
        /// Every selection change recomputes the buttons.
        /// </summary>
        private void mDrsRulesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }
        #endregion
    }
}
