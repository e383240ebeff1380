using VpxClient.DVS.DVSWizard;
namespace VpxClient.HostConfig.iSCSIInitiators {
    partial class FormAddVMkernelAdapter {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button mHelpButton;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.Button mOKButton;
        private System.Windows.Forms.TableLayoutPanel mHeadingsLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBoxHeading;
        private System.Windows.Forms.Label staticHeading1;
        private System.Windows.Forms.Label staticHeading2;
        private System.Windows.Forms.Label staticAdapterListHeading;
        private EvteTo.CustomControls.ListViewEx mCandidateNicsList;
        private EvteTo.CustomControls.ColumnHeaderEx columnHeaderNetwork;
        private EvteTo.CustomControls.ColumnHeaderEx columnHeaderVMkernel;
        private EvteTo.CustomControls.ColumnHeaderEx columnHeaderPhysicalAdapter;
        private System.Windows.Forms.Label mLabelDetails;
        private DetailsControl mPortBindingDetails;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddVMkernelAdapter));
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mHeadingsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxHeading = new System.Windows.Forms.PictureBox();
            this.staticHeading1 = new System.Windows.Forms.Label();
            this.staticHeading2 = new System.Windows.Forms.Label();
            this.staticAdapterListHeading = new System.Windows.Forms.Label();
            this.mCandidateNicsList = new EvteTo.CustomControls.ListViewEx();
            this.columnHeaderNetwork = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderVMkernel = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderPhysicalAdapter = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mLabelDetails = new System.Windows.Forms.Label();
            this.mPortBindingDetails = new VpxClient.DVS.DVSWizard.DetailsControl();
            this.mHeadingsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeading)).BeginInit();
            this.SuspendLayout();
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.UseVisualStyleBackColor = true;
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mOKButton
            // 
            resources.ApplyResources(this.mOKButton, "mOKButton");
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mHeadingsLayoutPanel
            // 
            resources.ApplyResources(this.mHeadingsLayoutPanel, "mHeadingsLayoutPanel");
            this.mHeadingsLayoutPanel.Controls.Add(this.pictureBoxHeading, 0, 0);
            this.mHeadingsLayoutPanel.Controls.Add(this.staticHeading1, 1, 0);
            this.mHeadingsLayoutPanel.Controls.Add(this.staticHeading2, 1, 1);
            this.mHeadingsLayoutPanel.Name = "mHeadingsLayoutPanel";
            // 
            // pictureBoxHeading
            // 
            resources.ApplyResources(this.pictureBoxHeading, "pictureBoxHeading");
            this.pictureBoxHeading.MinimumSize = new System.Drawing.Size(18, 18);
            this.pictureBoxHeading.Name = "pictureBoxHeading";
            this.pictureBoxHeading.TabStop = false;
            // 
            // staticHeading1
            // 
            resources.ApplyResources(this.staticHeading1, "staticHeading1");
            this.staticHeading1.Name = "staticHeading1";
            // 
            // staticHeading2
            // 
            resources.ApplyResources(this.staticHeading2, "staticHeading2");
            this.staticHeading2.Name = "staticHeading2";
            // 
            // staticAdapterListHeading
            // 
            resources.ApplyResources(this.staticAdapterListHeading, "staticAdapterListHeading");
            this.staticAdapterListHeading.Name = "staticAdapterListHeading";
            // 
            // mCandidateNicsList
            // 
            this.mCandidateNicsList.AllowColumnReorder = true;
            this.mCandidateNicsList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mCandidateNicsList, "mCandidateNicsList");
            this.mCandidateNicsList.AntiAliasedText = false;
            this.mCandidateNicsList.ApplyMultiSelectionChanges = false;
            this.mCandidateNicsList.AutoResizeVertical = false;
            this.mCandidateNicsList.AutoSizeColumn = false;
            this.mCandidateNicsList.AutoSizeLastCol = false;
            this.mCandidateNicsList.BackColor = System.Drawing.Color.White;
            this.mCandidateNicsList.CacheFilteredItems = false;
            this.mCandidateNicsList.CanSelectColumn = true;
            this.mCandidateNicsList.CanSelectSubItem = true;
            this.mCandidateNicsList.CanShowHeaderContextMenu = true;
            this.mCandidateNicsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mCandidateNicsList.CenterDraw = true;
            this.mCandidateNicsList.ChangeSelectionOnRightClick = true;
            this.mCandidateNicsList.CollapseExpandColumn = null;
            this.mCandidateNicsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNetwork,
            this.columnHeaderVMkernel,
            this.columnHeaderPhysicalAdapter});
            this.mCandidateNicsList.ColumnsEx.Add(this.columnHeaderNetwork);
            this.mCandidateNicsList.ColumnsEx.Add(this.columnHeaderVMkernel);
            this.mCandidateNicsList.ColumnsEx.Add(this.columnHeaderPhysicalAdapter);
            this.mCandidateNicsList.ComboBoxAutoSuggest = false;
            this.mCandidateNicsList.DefaultFilterColumns = null;
            this.mCandidateNicsList.DefaultImageColumn = 0;
            this.mCandidateNicsList.DefaultImageColumnIndex = -1;
            this.mCandidateNicsList.DefaultInlineEditColumnIndex = -1;
            this.mCandidateNicsList.DefaultShowFiltering = false;
            this.mCandidateNicsList.DesignProp = true;
            this.mCandidateNicsList.DisplayMessage = "";
            this.mCandidateNicsList.DoubleBuffer = true;
            this.mCandidateNicsList.DrawGrid = false;
            this.mCandidateNicsList.EnableClipboardCopying = true;
            this.mCandidateNicsList.EnableContextMenu = true;
            this.mCandidateNicsList.EnableDelete = false;
            this.mCandidateNicsList.EnableDrag = true;
            this.mCandidateNicsList.EnableRename = true;
            this.mCandidateNicsList.EnableSetRedraw = true;
            this.mCandidateNicsList.EnableShowInView = false;
            this.mCandidateNicsList.EnableShowInViewColor = false;
            this.mCandidateNicsList.EnableSubitemSelection = false;
            this.mCandidateNicsList.EndDrag = false;
            this.mCandidateNicsList.EndTrack = true;
            this.mCandidateNicsList.EscapeEdit = false;
            this.mCandidateNicsList.FullRowSelect = true;
            this.mCandidateNicsList.HasEmbeddedControls = false;
            this.mCandidateNicsList.HasFilterControl = false;
            this.mCandidateNicsList.HeaderColumnsWidthProp = "";
            this.mCandidateNicsList.HeaderControlHeight = 17;
            this.mCandidateNicsList.HeaderControlIntegral = 1;
            this.mCandidateNicsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mCandidateNicsList.InitialExpandState = true;
            this.mCandidateNicsList.InsertItems = false;
            this.mCandidateNicsList.IntegralHeight = false;
            this.mCandidateNicsList.ItemHeight = 17;
            this.mCandidateNicsList.Loading = false;
            this.mCandidateNicsList.MatrixView = false;
            this.mCandidateNicsList.MaxLengthInlineEditing = 80;
            this.mCandidateNicsList.MultiSelect = false;
            this.mCandidateNicsList.Name = "mCandidateNicsList";
            this.mCandidateNicsList.PropagateCheckboxStates = true;
            this.mCandidateNicsList.RemoveSelectionOnClick = true;
            this.mCandidateNicsList.RemovingItems = false;
            this.mCandidateNicsList.SavePropWhenDestroyed = false;
            this.mCandidateNicsList.SavePropWhenModified = true;
            this.mCandidateNicsList.ShowLines = false;
            this.mCandidateNicsList.SortedColumnProp = "";
            this.mCandidateNicsList.SubitemSelectionIndex = -1;
            this.mCandidateNicsList.TopLevelContextMenu = true;
            this.mCandidateNicsList.UseCompatibleStateImageBehavior = false;
            this.mCandidateNicsList.UseDefaultLinkColor = true;
            this.mCandidateNicsList.UseHeaderFont = true;
            this.mCandidateNicsList.UseInitialExpandState = true;
            this.mCandidateNicsList.View = System.Windows.Forms.View.Details;
            this.mCandidateNicsList.SelectedIndexChanged += new System.EventHandler(this.mCandidateNicsList_SelectedIndexChanged);
            // 
            // columnHeaderNetwork
            // 
            this.columnHeaderNetwork.AllowDuplicateText = true;
            this.columnHeaderNetwork.AntiAliasedText = false;
            this.columnHeaderNetwork.CanCollapseExpand = false;
            this.columnHeaderNetwork.CanDisposeFont = true;
            this.columnHeaderNetwork.CanDrag = true;
            this.columnHeaderNetwork.CanEdit = false;
            this.columnHeaderNetwork.CanEditMultiSelect = false;
            this.columnHeaderNetwork.CanResize = true;
            this.columnHeaderNetwork.CanShowHide = true;
            this.columnHeaderNetwork.CanSort = true;
            this.columnHeaderNetwork.CheckBoxImage = null;
            this.columnHeaderNetwork.CheckBoxImageCount = 5;
            this.columnHeaderNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.columnHeaderNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderNetwork.CollapseExpandImage = null;
            this.columnHeaderNetwork.CollapseExpandImageCount = 2;
            this.columnHeaderNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderNetwork.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.columnHeaderNetwork.ColumnImage = null;
            this.columnHeaderNetwork.ColumnImageCount = 1;
            this.columnHeaderNetwork.ColumnImageCountEx = 1;
            this.columnHeaderNetwork.ColumnImageEx = null;
            this.columnHeaderNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.columnHeaderNetwork.Custom = false;
            this.columnHeaderNetwork.Disabled = false;
            this.columnHeaderNetwork.HasCheckBox = false;
            this.columnHeaderNetwork.HasMultiLineText = false;
            this.columnHeaderNetwork.HasRadioButton = false;
            this.columnHeaderNetwork.HdrColumnImageCount = 1;
            this.columnHeaderNetwork.HdrImageIndex = 0;
            this.columnHeaderNetwork.HeaderImage = null;
            this.columnHeaderNetwork.Hidden = false;
            this.columnHeaderNetwork.ImageOffset = 4;
            this.columnHeaderNetwork.IntegralHeight = false;
            this.columnHeaderNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.LinkButton;
            this.columnHeaderNetwork.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderNetwork.LinkLabel = false;
            this.columnHeaderNetwork.RadioButtonImage = null;
            this.columnHeaderNetwork.RadioButtonImageCount = 6;
            this.columnHeaderNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderNetwork.Selected = false;
            this.columnHeaderNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderNetwork.TagEx = null;
            resources.ApplyResources(this.columnHeaderNetwork, "columnHeaderNetwork");
            this.columnHeaderNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.columnHeaderNetwork.TextEx = "";
            this.columnHeaderNetwork.TextWrap = false;
            this.columnHeaderNetwork.ToolTip = null;
            this.columnHeaderNetwork.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderNetwork.ValidateValue = false;
            this.columnHeaderNetwork.WidthEx = 210;
            // 
            // columnHeaderVMkernel
            // 
            this.columnHeaderVMkernel.AllowDuplicateText = true;
            this.columnHeaderVMkernel.AntiAliasedText = false;
            this.columnHeaderVMkernel.CanCollapseExpand = false;
            this.columnHeaderVMkernel.CanDisposeFont = true;
            this.columnHeaderVMkernel.CanDrag = true;
            this.columnHeaderVMkernel.CanEdit = false;
            this.columnHeaderVMkernel.CanEditMultiSelect = false;
            this.columnHeaderVMkernel.CanResize = true;
            this.columnHeaderVMkernel.CanShowHide = true;
            this.columnHeaderVMkernel.CanSort = true;
            this.columnHeaderVMkernel.CheckBoxImage = null;
            this.columnHeaderVMkernel.CheckBoxImageCount = 5;
            this.columnHeaderVMkernel.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.columnHeaderVMkernel.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderVMkernel.CollapseExpandImage = null;
            this.columnHeaderVMkernel.CollapseExpandImageCount = 2;
            this.columnHeaderVMkernel.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderVMkernel.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.columnHeaderVMkernel.ColumnImage = null;
            this.columnHeaderVMkernel.ColumnImageCount = 1;
            this.columnHeaderVMkernel.ColumnImageCountEx = 1;
            this.columnHeaderVMkernel.ColumnImageEx = null;
            this.columnHeaderVMkernel.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.columnHeaderVMkernel.Custom = false;
            this.columnHeaderVMkernel.Disabled = false;
            this.columnHeaderVMkernel.HasCheckBox = false;
            this.columnHeaderVMkernel.HasMultiLineText = false;
            this.columnHeaderVMkernel.HasRadioButton = false;
            this.columnHeaderVMkernel.HdrColumnImageCount = 1;
            this.columnHeaderVMkernel.HdrImageIndex = 0;
            this.columnHeaderVMkernel.HeaderImage = null;
            this.columnHeaderVMkernel.Hidden = false;
            this.columnHeaderVMkernel.ImageOffset = 4;
            this.columnHeaderVMkernel.IntegralHeight = false;
            this.columnHeaderVMkernel.LinkBehavior = EvteTo.CustomControls.LinkBehavior.LinkButton;
            this.columnHeaderVMkernel.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderVMkernel.LinkLabel = false;
            this.columnHeaderVMkernel.RadioButtonImage = null;
            this.columnHeaderVMkernel.RadioButtonImageCount = 6;
            this.columnHeaderVMkernel.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderVMkernel.Selected = false;
            this.columnHeaderVMkernel.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderVMkernel.TagEx = null;
            resources.ApplyResources(this.columnHeaderVMkernel, "columnHeaderVMkernel");
            this.columnHeaderVMkernel.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.columnHeaderVMkernel.TextEx = "";
            this.columnHeaderVMkernel.TextWrap = false;
            this.columnHeaderVMkernel.ToolTip = null;
            this.columnHeaderVMkernel.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderVMkernel.ValidateValue = false;
            this.columnHeaderVMkernel.WidthEx = 140;
            // 
            // columnHeaderPhysicalAdapter
            // 
            this.columnHeaderPhysicalAdapter.AllowDuplicateText = true;
            this.columnHeaderPhysicalAdapter.AntiAliasedText = false;
            this.columnHeaderPhysicalAdapter.CanCollapseExpand = false;
            this.columnHeaderPhysicalAdapter.CanDisposeFont = true;
            this.columnHeaderPhysicalAdapter.CanDrag = true;
            this.columnHeaderPhysicalAdapter.CanEdit = false;
            this.columnHeaderPhysicalAdapter.CanEditMultiSelect = false;
            this.columnHeaderPhysicalAdapter.CanResize = true;
            this.columnHeaderPhysicalAdapter.CanShowHide = true;
            this.columnHeaderPhysicalAdapter.CanSort = true;
            this.columnHeaderPhysicalAdapter.CheckBoxImage = null;
            this.columnHeaderPhysicalAdapter.CheckBoxImageCount = 5;
            this.columnHeaderPhysicalAdapter.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.columnHeaderPhysicalAdapter.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderPhysicalAdapter.CollapseExpandImage = null;
            this.columnHeaderPhysicalAdapter.CollapseExpandImageCount = 2;
            this.columnHeaderPhysicalAdapter.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderPhysicalAdapter.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.columnHeaderPhysicalAdapter.ColumnImage = null;
            this.columnHeaderPhysicalAdapter.ColumnImageCount = 1;
            this.columnHeaderPhysicalAdapter.ColumnImageCountEx = 1;
            this.columnHeaderPhysicalAdapter.ColumnImageEx = null;
            this.columnHeaderPhysicalAdapter.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.columnHeaderPhysicalAdapter.Custom = false;
            this.columnHeaderPhysicalAdapter.Disabled = false;
            this.columnHeaderPhysicalAdapter.HasCheckBox = false;
            this.columnHeaderPhysicalAdapter.HasMultiLineText = false;
            this.columnHeaderPhysicalAdapter.HasRadioButton = false;
            this.columnHeaderPhysicalAdapter.HdrColumnImageCount = 1;
            this.columnHeaderPhysicalAdapter.HdrImageIndex = 0;
            this.columnHeaderPhysicalAdapter.HeaderImage = null;
            this.columnHeaderPhysicalAdapter.Hidden = false;
            this.columnHeaderPhysicalAdapter.ImageOffset = 4;
            this.columnHeaderPhysicalAdapter.IntegralHeight = false;
            this.columnHeaderPhysicalAdapter.LinkBehavior = EvteTo.CustomControls.LinkBehavior.LinkButton;
            this.columnHeaderPhysicalAdapter.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderPhysicalAdapter.LinkLabel = false;
            this.columnHeaderPhysicalAdapter.RadioButtonImage = null;
            this.columnHeaderPhysicalAdapter.RadioButtonImageCount = 6;
            this.columnHeaderPhysicalAdapter.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderPhysicalAdapter.Selected = false;
            this.columnHeaderPhysicalAdapter.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderPhysicalAdapter.TagEx = null;
            resources.ApplyResources(this.columnHeaderPhysicalAdapter, "columnHeaderPhysicalAdapter");
            this.columnHeaderPhysicalAdapter.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.columnHeaderPhysicalAdapter.TextEx = "";
            this.columnHeaderPhysicalAdapter.TextWrap = false;
            this.columnHeaderPhysicalAdapter.ToolTip = null;
            this.columnHeaderPhysicalAdapter.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderPhysicalAdapter.ValidateValue = false;
            this.columnHeaderPhysicalAdapter.WidthEx = 155;
            // 
            // mLabelDetails
            // 
            resources.ApplyResources(this.mLabelDetails, "mLabelDetails");
            this.mLabelDetails.Name = "mLabelDetails";
            // 
            // mPortBindingDetails
            // 
            resources.ApplyResources(this.mPortBindingDetails, "mPortBindingDetails");
            this.mPortBindingDetails.Name = "mPortBindingDetails";
            // 
            // FormAddVMkernelAdapter
            // 
            this.AcceptButton = this.mOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.mPortBindingDetails);
            this.Controls.Add(this.mLabelDetails);
            this.Controls.Add(this.mCandidateNicsList);
            this.Controls.Add(this.staticAdapterListHeading);
            this.Controls.Add(this.mHeadingsLayoutPanel);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mHelpButton);
            this.MinimizeBox = false;
            this.Name = "FormAddVMkernelAdapter";
            this.mHeadingsLayoutPanel.ResumeLayout(false);
            this.mHeadingsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
