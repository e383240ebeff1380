namespace VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab
{
   partial class VServiceDependencyManager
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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VServiceDependencyManager));
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mLeftPanel = new System.Windows.Forms.Panel();
         this.mAddButton = new System.Windows.Forms.Button();
         this.mRemoveButton = new System.Windows.Forms.Button();
         this.mDependencyList = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderDependency = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderState = new EvteTo.CustomControls.ColumnHeaderEx();
         this.cmDependenciesList = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
         this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mEditButton = new System.Windows.Forms.Button();
         this.mRightPanel = new System.Windows.Forms.Panel();
         this.mDependencyDetails = new VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab.DependencyDetails();
         this.mVsmNotAvailable = new VpxClient.Ovf.OvfConsumer.vService.UI.VsmNotAvailable();
         this.mLeftPanel.SuspendLayout();
         this.cmDependenciesList.SuspendLayout();
         this.mRightPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mSplitter
         // 
         resources.ApplyResources(this.mSplitter, "mSplitter");
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         // 
         // mLeftPanel
         // 
         this.mLeftPanel.Controls.Add(this.mAddButton);
         this.mLeftPanel.Controls.Add(this.mRemoveButton);
         this.mLeftPanel.Controls.Add(this.mDependencyList);
         resources.ApplyResources(this.mLeftPanel, "mLeftPanel");
         this.mLeftPanel.MinimumSize = new System.Drawing.Size(160, 100);
         this.mLeftPanel.Name = "mLeftPanel";
         // 
         // mAddButton
         // 
         resources.ApplyResources(this.mAddButton, "mAddButton");
         this.mAddButton.Name = "mAddButton";
         this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
         // 
         // mRemoveButton
         // 
         resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
         this.mRemoveButton.Name = "mRemoveButton";
         this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
         // 
         // mDependencyList
         // 
         this.mDependencyList.AllowColumnReorder = true;
         this.mDependencyList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mDependencyList, "mDependencyList");
         this.mDependencyList.AntiAliasedText = false;
         this.mDependencyList.ApplyMultiSelectionChanges = false;
         this.mDependencyList.AutoResizeVertical = false;
         this.mDependencyList.AutoSizeColumn = false;
         this.mDependencyList.AutoSizeLastCol = false;
         this.mDependencyList.CacheFilteredItems = false;
         this.mDependencyList.CanSelectColumn = true;
         this.mDependencyList.CanSelectSubItem = true;
         this.mDependencyList.CanShowHeaderContextMenu = true;
         this.mDependencyList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mDependencyList.CenterDraw = true;
         this.mDependencyList.ChangeSelectionOnRightClick = true;
         this.mDependencyList.CollapseExpandColumn = null;
         this.mDependencyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderDependency,
            this.mColumnHeaderState});
         this.mDependencyList.ColumnsEx.Add(this.mColumnHeaderDependency);
         this.mDependencyList.ColumnsEx.Add(this.mColumnHeaderState);
         this.mDependencyList.ComboBoxAutoSuggest = false;
         this.mDependencyList.ContextMenuStrip = this.cmDependenciesList;
         this.mDependencyList.DefaultFilterColumns = null;
         this.mDependencyList.DefaultImageColumn = 0;
         this.mDependencyList.DefaultImageColumnIndex = -1;
         this.mDependencyList.DefaultInlineEditColumnIndex = -1;
         this.mDependencyList.DefaultShowFiltering = false;
         this.mDependencyList.DesignProp = true;
         this.mDependencyList.DisplayMessage = "";
         this.mDependencyList.DoubleBuffer = true;
         this.mDependencyList.DrawGrid = false;
         this.mDependencyList.EnableClipboardCopying = true;
         this.mDependencyList.EnableContextMenu = true;
         this.mDependencyList.EnableDelete = false;
         this.mDependencyList.EnableDrag = true;
         this.mDependencyList.EnableRename = true;
         this.mDependencyList.EnableSetRedraw = true;
         this.mDependencyList.EnableShowInView = false;
         this.mDependencyList.EnableShowInViewColor = false;
         this.mDependencyList.EnableSubitemSelection = false;
         this.mDependencyList.EndDrag = false;
         this.mDependencyList.EndTrack = true;
         this.mDependencyList.EscapeEdit = false;
         this.mDependencyList.FullRowSelect = true;
         this.mDependencyList.HasEmbeddedControls = false;
         this.mDependencyList.HasFilterControl = false;
         this.mDependencyList.HeaderColumnsWidthProp = "";
         this.mDependencyList.HeaderControlHeight = 17;
         this.mDependencyList.HeaderControlIntegral = 1;
         this.mDependencyList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal3d;
         this.mDependencyList.InitialExpandState = true;
         this.mDependencyList.InsertItems = false;
         this.mDependencyList.IntegralHeight = false;
         this.mDependencyList.ItemHeight = 17;
         this.mDependencyList.Loading = false;
         this.mDependencyList.MatrixView = false;
         this.mDependencyList.MaxLengthInlineEditing = 80;
         this.mDependencyList.Name = "mDependencyList";
         this.mDependencyList.PropagateCheckboxStates = true;
         this.mDependencyList.RemoveSelectionOnClick = true;
         this.mDependencyList.RemovingItems = false;
         this.mDependencyList.SavePropWhenDestroyed = false;
         this.mDependencyList.SavePropWhenModified = true;
         this.mDependencyList.ShowLines = false;
         this.mDependencyList.SortedColumnProp = "";
         this.mDependencyList.SubitemSelectionIndex = -1;
         this.mDependencyList.TopLevelContextMenu = true;
         this.mDependencyList.UseCompatibleStateImageBehavior = false;
         this.mDependencyList.UseDefaultLinkColor = true;
         this.mDependencyList.UseHeaderFont = true;
         this.mDependencyList.UseInitialExpandState = true;
         this.mDependencyList.View = System.Windows.Forms.View.Details;
         this.mDependencyList.SelectedIndexChanged += new System.EventHandler(this.mDependencyList_SelectedIndexChanged);
         // 
         // mColumnHeaderDependency
         // 
         this.mColumnHeaderDependency.AllowDuplicateText = true;
         this.mColumnHeaderDependency.AntiAliasedText = false;
         this.mColumnHeaderDependency.CanCollapseExpand = false;
         this.mColumnHeaderDependency.CanDisposeFont = true;
         this.mColumnHeaderDependency.CanDrag = true;
         this.mColumnHeaderDependency.CanEdit = false;
         this.mColumnHeaderDependency.CanEditMultiSelect = false;
         this.mColumnHeaderDependency.CanResize = true;
         this.mColumnHeaderDependency.CanShowHide = true;
         this.mColumnHeaderDependency.CanSort = true;
         this.mColumnHeaderDependency.CheckBoxImage = null;
         this.mColumnHeaderDependency.CheckBoxImageCount = 5;
         this.mColumnHeaderDependency.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxUncheck;
         this.mColumnHeaderDependency.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderDependency.CollapseExpandImage = null;
         this.mColumnHeaderDependency.CollapseExpandImageCount = 2;
         this.mColumnHeaderDependency.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderDependency.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal3d;
         this.mColumnHeaderDependency.ColumnImage = null;
         this.mColumnHeaderDependency.ColumnImageCount = 1;
         this.mColumnHeaderDependency.ColumnImageCountEx = 1;
         this.mColumnHeaderDependency.ColumnImageEx = null;
         this.mColumnHeaderDependency.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mColumnHeaderDependency.Custom = false;
         this.mColumnHeaderDependency.Disabled = false;
         this.mColumnHeaderDependency.HasCheckBox = false;
         this.mColumnHeaderDependency.HasMultiLineText = false;
         this.mColumnHeaderDependency.HasRadioButton = false;
         this.mColumnHeaderDependency.HdrColumnImageCount = 1;
         this.mColumnHeaderDependency.HdrImageIndex = 0;
         this.mColumnHeaderDependency.HeaderImage = null;
         this.mColumnHeaderDependency.Hidden = false;
         this.mColumnHeaderDependency.ImageOffset = 4;
         this.mColumnHeaderDependency.IntegralHeight = false;
         this.mColumnHeaderDependency.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderDependency.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderDependency.LinkLabel = false;
         this.mColumnHeaderDependency.RadioButtonImage = null;
         this.mColumnHeaderDependency.RadioButtonImageCount = 6;
         this.mColumnHeaderDependency.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderDependency.Selected = false;
         this.mColumnHeaderDependency.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderDependency.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderDependency, "mColumnHeaderDependency");
         this.mColumnHeaderDependency.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnHeaderDependency.TextEx = "";
         this.mColumnHeaderDependency.TextWrap = false;
         this.mColumnHeaderDependency.ToolTip = null;
         this.mColumnHeaderDependency.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderDependency.ValidateValue = false;
         this.mColumnHeaderDependency.WidthEx = 213;
         // 
         // mColumnHeaderState
         // 
         this.mColumnHeaderState.AllowDuplicateText = true;
         this.mColumnHeaderState.AntiAliasedText = false;
         this.mColumnHeaderState.CanCollapseExpand = false;
         this.mColumnHeaderState.CanDisposeFont = true;
         this.mColumnHeaderState.CanDrag = true;
         this.mColumnHeaderState.CanEdit = false;
         this.mColumnHeaderState.CanEditMultiSelect = false;
         this.mColumnHeaderState.CanResize = true;
         this.mColumnHeaderState.CanShowHide = true;
         this.mColumnHeaderState.CanSort = true;
         this.mColumnHeaderState.CheckBoxImage = null;
         this.mColumnHeaderState.CheckBoxImageCount = 5;
         this.mColumnHeaderState.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxUncheck;
         this.mColumnHeaderState.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderState.CollapseExpandImage = null;
         this.mColumnHeaderState.CollapseExpandImageCount = 2;
         this.mColumnHeaderState.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderState.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal3d;
         this.mColumnHeaderState.ColumnImage = null;
         this.mColumnHeaderState.ColumnImageCount = 1;
         this.mColumnHeaderState.ColumnImageCountEx = 1;
         this.mColumnHeaderState.ColumnImageEx = null;
         this.mColumnHeaderState.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mColumnHeaderState.Custom = false;
         this.mColumnHeaderState.Disabled = false;
         this.mColumnHeaderState.HasCheckBox = false;
         this.mColumnHeaderState.HasMultiLineText = false;
         this.mColumnHeaderState.HasRadioButton = false;
         this.mColumnHeaderState.HdrColumnImageCount = 1;
         this.mColumnHeaderState.HdrImageIndex = 0;
         this.mColumnHeaderState.HeaderImage = null;
         this.mColumnHeaderState.Hidden = false;
         this.mColumnHeaderState.ImageOffset = 4;
         this.mColumnHeaderState.IntegralHeight = false;
         this.mColumnHeaderState.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderState.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderState.LinkLabel = false;
         this.mColumnHeaderState.RadioButtonImage = null;
         this.mColumnHeaderState.RadioButtonImageCount = 6;
         this.mColumnHeaderState.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderState.Selected = false;
         this.mColumnHeaderState.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderState.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderState, "mColumnHeaderState");
         this.mColumnHeaderState.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnHeaderState.TextEx = "";
         this.mColumnHeaderState.TextWrap = false;
         this.mColumnHeaderState.ToolTip = null;
         this.mColumnHeaderState.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderState.ValidateValue = false;
         this.mColumnHeaderState.WidthEx = 80;
         // 
         // cmDependenciesList
         // 
         this.cmDependenciesList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAdd,
            this.miRemove,
            this.miEdit});
         this.cmDependenciesList.Name = "contextMenuStrip1";
         resources.ApplyResources(this.cmDependenciesList, "cmDependenciesList");
         // 
         // miAdd
         // 
         this.miAdd.Name = "miAdd";
         resources.ApplyResources(this.miAdd, "miAdd");
         this.miAdd.Click += new System.EventHandler(this.miAdd_Click);
         // 
         // miRemove
         // 
         this.miRemove.Name = "miRemove";
         resources.ApplyResources(this.miRemove, "miRemove");
         this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
         // 
         // miEdit
         // 
         this.miEdit.Name = "miEdit";
         resources.ApplyResources(this.miEdit, "miEdit");
         this.miEdit.Click += new System.EventHandler(this.miEdit_Click);
         // 
         // mEditButton
         // 
         resources.ApplyResources(this.mEditButton, "mEditButton");
         this.mEditButton.Name = "mEditButton";
         this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
         // 
         // mRightPanel
         // 
         resources.ApplyResources(this.mRightPanel, "mRightPanel");
         this.mRightPanel.Controls.Add(this.mDependencyDetails);
         this.mRightPanel.Controls.Add(this.mEditButton);
         this.mRightPanel.MinimumSize = new System.Drawing.Size(150, 100);
         this.mRightPanel.Name = "mRightPanel";
         // 
         // mDependencyDetails
         // 
         resources.ApplyResources(this.mDependencyDetails, "mDependencyDetails");
         this.mDependencyDetails.BackColor = System.Drawing.SystemColors.Control;
         this.mDependencyDetails.MinimumSize = new System.Drawing.Size(245, 335);
         this.mDependencyDetails.Name = "mDependencyDetails";
         this.mDependencyDetails.TabStop = false;
         // 
         // mVsmNotAvailable
         // 
         resources.ApplyResources(this.mVsmNotAvailable, "mVsmNotAvailable");
         this.mVsmNotAvailable.Name = "mVsmNotAvailable";
         this.mVsmNotAvailable.Service = null;
         // 
         // VServiceDependencyManager
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mRightPanel);
         this.Controls.Add(this.mSplitter);
         this.Controls.Add(this.mLeftPanel);
         this.Controls.Add(this.mVsmNotAvailable);
         this.Name = "VServiceDependencyManager";
         this.mLeftPanel.ResumeLayout(false);
         this.cmDependenciesList.ResumeLayout(false);
         this.mRightPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mLeftPanel;
      private EvteTo.CustomControls.ListViewEx mDependencyList;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderDependency;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderState;
      private System.Windows.Forms.Panel mRightPanel;
      private DependencyDetails mDependencyDetails;
      private System.Windows.Forms.ToolStripMenuItem miAdd;
      private System.Windows.Forms.ToolStripMenuItem miRemove;
      private System.Windows.Forms.ToolStripMenuItem miEdit;
      private System.Windows.Forms.ContextMenuStrip cmDependenciesList;
      private VsmNotAvailable mVsmNotAvailable;
      private System.Windows.Forms.Button mAddButton;
      private System.Windows.Forms.Button mRemoveButton;
      private System.Windows.Forms.Button mEditButton;
   }
}
