namespace VpxClient.HostProfile
{
   partial class EditPolicyOptionUserControl
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPolicyOptionUserControl));
         this.mPanel = new System.Windows.Forms.Panel();
         this.mSavePolicyBtn = new System.Windows.Forms.Button();
         this.mPolicyOptionsComboBox = new System.Windows.Forms.ComboBox();
         this.mControlPanel = new System.Windows.Forms.Panel();
         this.mCompositePanel = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.mCompositeControlPanel = new System.Windows.Forms.Panel();
         this.mCompositeSave = new System.Windows.Forms.Button();
         this.mCompositePolicyList = new EvteTo.CustomControls.ListViewEx();
         this.mCheckColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPolicyColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPanel.SuspendLayout();
         this.mCompositePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanel
         // 
         this.mPanel.Controls.Add(this.mSavePolicyBtn);
         this.mPanel.Controls.Add(this.mPolicyOptionsComboBox);
         this.mPanel.Controls.Add(this.mControlPanel);
         this.mPanel.Controls.Add(this.mCompositePanel);
         resources.ApplyResources(this.mPanel, "mPanel");
         this.mPanel.Name = "mPanel";
         // 
         // mSavePolicyBtn
         // 
         this.mSavePolicyBtn.BackColor = System.Drawing.SystemColors.Control;
         resources.ApplyResources(this.mSavePolicyBtn, "mSavePolicyBtn");
         this.mSavePolicyBtn.Name = "mSavePolicyBtn";
         this.mSavePolicyBtn.UseVisualStyleBackColor = false;
         this.mSavePolicyBtn.Click += new System.EventHandler(this.mPolicyOptionSaveBtn_Click);
         // 
         // mPolicyOptionsComboBox
         // 
         resources.ApplyResources(this.mPolicyOptionsComboBox, "mPolicyOptionsComboBox");
         this.mPolicyOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mPolicyOptionsComboBox.FormattingEnabled = true;
         this.mPolicyOptionsComboBox.Name = "mPolicyOptionsComboBox";
         // 
         // mControlPanel
         // 
         resources.ApplyResources(this.mControlPanel, "mControlPanel");
         this.mControlPanel.BackColor = System.Drawing.SystemColors.Window;
         this.mControlPanel.Name = "mControlPanel";
         // 
         // mCompositePanel
         // 
         this.mCompositePanel.BackColor = System.Drawing.SystemColors.Window;
         this.mCompositePanel.Controls.Add(this.label1);
         this.mCompositePanel.Controls.Add(this.mCompositeControlPanel);
         this.mCompositePanel.Controls.Add(this.mCompositeSave);
         this.mCompositePanel.Controls.Add(this.mCompositePolicyList);
         resources.ApplyResources(this.mCompositePanel, "mCompositePanel");
         this.mCompositePanel.Name = "mCompositePanel";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mCompositeControlPanel
         // 
         resources.ApplyResources(this.mCompositeControlPanel, "mCompositeControlPanel");
         this.mCompositeControlPanel.BackColor = System.Drawing.SystemColors.Window;
         this.mCompositeControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mCompositeControlPanel.Name = "mCompositeControlPanel";
         // 
         // mCompositeSave
         // 
         this.mCompositeSave.BackColor = System.Drawing.SystemColors.Control;
         resources.ApplyResources(this.mCompositeSave, "mCompositeSave");
         this.mCompositeSave.Name = "mCompositeSave";
         this.mCompositeSave.UseVisualStyleBackColor = false;
         // 
         // mCompositePolicyList
         // 
         this.mCompositePolicyList.AllowColumnReorder = true;
         this.mCompositePolicyList.AntiAliasedText = false;
         this.mCompositePolicyList.ApplyMultiSelectionChanges = false;
         this.mCompositePolicyList.AutoResizeVertical = false;
         this.mCompositePolicyList.AutoSizeColumn = false;
         this.mCompositePolicyList.AutoSizeLastCol = false;
         this.mCompositePolicyList.CacheFilteredItems = false;
         this.mCompositePolicyList.CanShowHeaderContextMenu = true;
         this.mCompositePolicyList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mCompositePolicyList.CenterDraw = true;
         this.mCompositePolicyList.ChangeSelectionOnRightClick = true;
         this.mCompositePolicyList.CollapseExpandColumn = null;
         this.mCompositePolicyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mCheckColumn,
            this.mPolicyColumn});
         this.mCompositePolicyList.ColumnsEx.Add(this.mCheckColumn);
         this.mCompositePolicyList.ColumnsEx.Add(this.mPolicyColumn);
         this.mCompositePolicyList.ComboBoxAutoSuggest = false;
         this.mCompositePolicyList.DefaultFilterColumns = null;
         this.mCompositePolicyList.DefaultImageColumn = 0;
         this.mCompositePolicyList.DefaultImageColumnIndex = -1;
         this.mCompositePolicyList.DefaultInlineEditColumnIndex = -1;
         this.mCompositePolicyList.DefaultShowFiltering = false;
         this.mCompositePolicyList.DesignProp = true;
         this.mCompositePolicyList.DisplayMessage = "";
         this.mCompositePolicyList.DoubleBuffer = true;
         this.mCompositePolicyList.DrawGrid = false;
         this.mCompositePolicyList.EnableContextMenu = true;
         this.mCompositePolicyList.EnableDelete = false;
         this.mCompositePolicyList.EnableDrag = true;
         this.mCompositePolicyList.EnableRename = true;
         this.mCompositePolicyList.EnableSetRedraw = true;
         this.mCompositePolicyList.EnableShowInView = false;
         this.mCompositePolicyList.EnableShowInViewColor = false;
         this.mCompositePolicyList.EnableSubitemSelection = false;
         this.mCompositePolicyList.EndDrag = false;
         this.mCompositePolicyList.EndTrack = false;
         this.mCompositePolicyList.EscapeEdit = false;
         this.mCompositePolicyList.FullRowSelect = true;
         this.mCompositePolicyList.HasEmbeddedControls = false;
         this.mCompositePolicyList.HasFilterControl = false;
         this.mCompositePolicyList.HeaderColumnsWidthProp = "";
         this.mCompositePolicyList.HeaderControlHeight = 17;
         this.mCompositePolicyList.HeaderControlIntegral = 1;
         this.mCompositePolicyList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mCompositePolicyList.InitialExpandState = true;
         this.mCompositePolicyList.InsertItems = false;
         this.mCompositePolicyList.IntegralHeight = false;
         this.mCompositePolicyList.ItemHeight = 17;
         this.mCompositePolicyList.Loading = false;
         resources.ApplyResources(this.mCompositePolicyList, "mCompositePolicyList");
         this.mCompositePolicyList.MatrixView = false;
         this.mCompositePolicyList.MaxLengthInlineEditing = 80;
         this.mCompositePolicyList.Name = "mCompositePolicyList";
         this.mCompositePolicyList.PropagateCheckboxStates = true;
         this.mCompositePolicyList.RemoveSelectionOnClick = true;
         this.mCompositePolicyList.RemovingItems = false;
         this.mCompositePolicyList.SavePropWhenDestroyed = false;
         this.mCompositePolicyList.SavePropWhenModified = true;
         this.mCompositePolicyList.ShowLines = false;
         this.mCompositePolicyList.SortedColumnProp = "";
         this.mCompositePolicyList.SubitemSelectionIndex = -1;
         this.mCompositePolicyList.TopLevelContextMenu = true;
         this.mCompositePolicyList.UseCompatibleStateImageBehavior = false;
         this.mCompositePolicyList.UseHeaderFont = true;
         this.mCompositePolicyList.UseInitialExpandState = true;
         this.mCompositePolicyList.View = System.Windows.Forms.View.Details;
         // 
         // mCheckColumn
         // 
         this.mCheckColumn.AllowDuplicateText = true;
         this.mCheckColumn.AntiAliasedText = false;
         this.mCheckColumn.CanCollapseExpand = false;
         this.mCheckColumn.CanDrag = true;
         this.mCheckColumn.CanEdit = false;
         this.mCheckColumn.CanEditMultiSelect = false;
         this.mCheckColumn.CanResize = true;
         this.mCheckColumn.CanShowHide = true;
         this.mCheckColumn.CanSort = true;
         this.mCheckColumn.CheckBoxImage = null;
         this.mCheckColumn.CheckBoxImageCount = 5;
         this.mCheckColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mCheckColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCheckColumn.CollapseExpandImage = null;
         this.mCheckColumn.CollapseExpandImageCount = 1;
         this.mCheckColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCheckColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mCheckColumn.ColumnImage = null;
         this.mCheckColumn.ColumnImageCount = 1;
         this.mCheckColumn.ColumnImageCountEx = 1;
         this.mCheckColumn.ColumnImageEx = null;
         this.mCheckColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mCheckColumn.Custom = false;
         this.mCheckColumn.Disabled = false;
         this.mCheckColumn.HasCheckBox = false;
         this.mCheckColumn.HasMultiLineText = false;
         this.mCheckColumn.HasRadioButton = false;
         this.mCheckColumn.HdrColumnImageCount = 1;
         this.mCheckColumn.HdrImageIndex = 0;
         this.mCheckColumn.HeaderImage = null;
         this.mCheckColumn.Hidden = false;
         this.mCheckColumn.ImageOffset = 4;
         this.mCheckColumn.IntegralHeight = false;
         this.mCheckColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mCheckColumn.LinkColor = System.Drawing.Color.Blue;
         this.mCheckColumn.LinkLabel = false;
         this.mCheckColumn.RadioButtonImage = null;
         this.mCheckColumn.RadioButtonImageCount = 4;
         this.mCheckColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCheckColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCheckColumn.TagEx = null;
         resources.ApplyResources(this.mCheckColumn, "mCheckColumn");
         this.mCheckColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mCheckColumn.TextEx = "";
         this.mCheckColumn.TextWrap = false;
         this.mCheckColumn.ToolTip = null;
         this.mCheckColumn.TransparentColor = System.Drawing.Color.White;
         this.mCheckColumn.ValidateValue = false;
         this.mCheckColumn.WidthEx = 24;
         // 
         // mPolicyColumn
         // 
         this.mPolicyColumn.AllowDuplicateText = true;
         this.mPolicyColumn.AntiAliasedText = false;
         this.mPolicyColumn.CanCollapseExpand = false;
         this.mPolicyColumn.CanDrag = true;
         this.mPolicyColumn.CanEdit = false;
         this.mPolicyColumn.CanEditMultiSelect = false;
         this.mPolicyColumn.CanResize = true;
         this.mPolicyColumn.CanShowHide = true;
         this.mPolicyColumn.CanSort = false;
         this.mPolicyColumn.CheckBoxImage = null;
         this.mPolicyColumn.CheckBoxImageCount = 5;
         this.mPolicyColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mPolicyColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPolicyColumn.CollapseExpandImage = null;
         this.mPolicyColumn.CollapseExpandImageCount = 1;
         this.mPolicyColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPolicyColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPolicyColumn.ColumnImage = null;
         this.mPolicyColumn.ColumnImageCount = 1;
         this.mPolicyColumn.ColumnImageCountEx = 1;
         this.mPolicyColumn.ColumnImageEx = null;
         this.mPolicyColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPolicyColumn.Custom = false;
         this.mPolicyColumn.Disabled = false;
         this.mPolicyColumn.HasCheckBox = false;
         this.mPolicyColumn.HasMultiLineText = false;
         this.mPolicyColumn.HasRadioButton = false;
         this.mPolicyColumn.HdrColumnImageCount = 1;
         this.mPolicyColumn.HdrImageIndex = 0;
         this.mPolicyColumn.HeaderImage = null;
         this.mPolicyColumn.Hidden = false;
         this.mPolicyColumn.ImageOffset = 4;
         this.mPolicyColumn.IntegralHeight = false;
         this.mPolicyColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPolicyColumn.LinkColor = System.Drawing.Color.Blue;
         this.mPolicyColumn.LinkLabel = false;
         this.mPolicyColumn.RadioButtonImage = null;
         this.mPolicyColumn.RadioButtonImageCount = 4;
         this.mPolicyColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPolicyColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPolicyColumn.TagEx = null;
         resources.ApplyResources(this.mPolicyColumn, "mPolicyColumn");
         this.mPolicyColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mPolicyColumn.TextEx = "";
         this.mPolicyColumn.TextWrap = false;
         this.mPolicyColumn.ToolTip = null;
         this.mPolicyColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mPolicyColumn.ValidateValue = false;
         this.mPolicyColumn.WidthEx = 551;
         // 
         // EditPolicyOptionUserControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPanel);
         this.Name = "EditPolicyOptionUserControl";
         this.mPanel.ResumeLayout(false);
         this.mCompositePanel.ResumeLayout(false);
         this.mCompositePanel.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Panel mPanel;
      private System.Windows.Forms.Panel mCompositePanel;
      private System.Windows.Forms.Panel mCompositeControlPanel;
      private System.Windows.Forms.Button mCompositeSave;
      private EvteTo.CustomControls.ListViewEx mCompositePolicyList;
      private EvteTo.CustomControls.ColumnHeaderEx mCheckColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mPolicyColumn;
      private System.Windows.Forms.ComboBox mPolicyOptionsComboBox;
      private System.Windows.Forms.Panel mControlPanel;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button mSavePolicyBtn;
   }
}
