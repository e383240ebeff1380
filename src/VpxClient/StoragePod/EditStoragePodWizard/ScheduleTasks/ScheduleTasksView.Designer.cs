namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   partial class ScheduleTasksView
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
         if (disposing && (components != null)) {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleTasksView));
         this.mTaksGroupBox = new System.Windows.Forms.GroupBox();
         this.mScheduleTaskDetailsList = new VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTaskDetailsListViewEx();
         this.mEditButton = new System.Windows.Forms.Button();
         this.mRemoveButton = new System.Windows.Forms.Button();
         this.mAddButton = new System.Windows.Forms.Button();
         this.mScheduledTaskListViewEx = new EvteTo.CustomControls.ListViewEx();
         this.mTimeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mFrequencyColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDescriptionColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTaksGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTaksGroupBox
         // 
         resources.ApplyResources(this.mTaksGroupBox, "mTaksGroupBox");
         this.mTaksGroupBox.Controls.Add(this.mScheduleTaskDetailsList);
         this.mTaksGroupBox.Controls.Add(this.mEditButton);
         this.mTaksGroupBox.Controls.Add(this.mRemoveButton);
         this.mTaksGroupBox.Controls.Add(this.mAddButton);
         this.mTaksGroupBox.Controls.Add(this.mScheduledTaskListViewEx);
         this.mTaksGroupBox.Name = "mTaksGroupBox";
         this.mTaksGroupBox.TabStop = false;
         // 
         // mScheduleTaskDetailsList
         // 
         this.mScheduleTaskDetailsList.AllowColumnReorder = true;
         this.mScheduleTaskDetailsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mScheduleTaskDetailsList, "mScheduleTaskDetailsList");
         this.mScheduleTaskDetailsList.AntiAliasedText = false;
         this.mScheduleTaskDetailsList.ApplyMultiSelectionChanges = false;
         this.mScheduleTaskDetailsList.AutoResizeVertical = false;
         this.mScheduleTaskDetailsList.AutoSizeColumn = false;
         this.mScheduleTaskDetailsList.AutoSizeLastCol = false;
         this.mScheduleTaskDetailsList.CacheFilteredItems = false;
         this.mScheduleTaskDetailsList.CanSelectColumn = false;
         this.mScheduleTaskDetailsList.CanSelectSubItem = false;
         this.mScheduleTaskDetailsList.CanShowHeaderContextMenu = false;
         this.mScheduleTaskDetailsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mScheduleTaskDetailsList.CenterDraw = true;
         this.mScheduleTaskDetailsList.ChangeSelectionOnRightClick = false;
         this.mScheduleTaskDetailsList.CollapseExpandColumn = null;
         this.mScheduleTaskDetailsList.ComboBoxAutoSuggest = false;
         this.mScheduleTaskDetailsList.DefaultFilterColumns = null;
         this.mScheduleTaskDetailsList.DefaultImageColumn = 0;
         this.mScheduleTaskDetailsList.DefaultImageColumnIndex = -1;
         this.mScheduleTaskDetailsList.DefaultInlineEditColumnIndex = -1;
         this.mScheduleTaskDetailsList.DefaultShowFiltering = false;
         this.mScheduleTaskDetailsList.DesignProp = true;
         this.mScheduleTaskDetailsList.DisplayMessage = "";
         this.mScheduleTaskDetailsList.DoubleBuffer = true;
         this.mScheduleTaskDetailsList.DrawGrid = false;
         this.mScheduleTaskDetailsList.EnableClipboardCopying = true;
         this.mScheduleTaskDetailsList.EnableContextMenu = true;
         this.mScheduleTaskDetailsList.EnableDelete = false;
         this.mScheduleTaskDetailsList.EnableDrag = false;
         this.mScheduleTaskDetailsList.EnableRename = false;
         this.mScheduleTaskDetailsList.EnableSetRedraw = true;
         this.mScheduleTaskDetailsList.EnableShowInView = false;
         this.mScheduleTaskDetailsList.EnableShowInViewColor = false;
         this.mScheduleTaskDetailsList.EnableSubitemSelection = false;
         this.mScheduleTaskDetailsList.EndDrag = false;
         this.mScheduleTaskDetailsList.EndTrack = false;
         this.mScheduleTaskDetailsList.EscapeEdit = false;
         this.mScheduleTaskDetailsList.FullRowSelect = true;
         this.mScheduleTaskDetailsList.HasEmbeddedControls = false;
         this.mScheduleTaskDetailsList.HasFilterControl = false;
         this.mScheduleTaskDetailsList.HeaderColumnsWidthProp = "";
         this.mScheduleTaskDetailsList.HeaderControlHeight = 0;
         this.mScheduleTaskDetailsList.HeaderControlIntegral = -2;
         this.mScheduleTaskDetailsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Encompassed;
         this.mScheduleTaskDetailsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mScheduleTaskDetailsList.InitialExpandState = false;
         this.mScheduleTaskDetailsList.InsertItems = false;
         this.mScheduleTaskDetailsList.IntegralHeight = false;
         this.mScheduleTaskDetailsList.ItemHeight = 17;
         this.mScheduleTaskDetailsList.Loading = false;
         this.mScheduleTaskDetailsList.MatrixView = false;
         this.mScheduleTaskDetailsList.MaxLengthInlineEditing = 80;
         this.mScheduleTaskDetailsList.Name = "mScheduleTaskDetailsList";
         this.mScheduleTaskDetailsList.PropagateCheckboxStates = true;
         this.mScheduleTaskDetailsList.RemoveSelectionOnClick = true;
         this.mScheduleTaskDetailsList.RemovingItems = false;
         this.mScheduleTaskDetailsList.SavePropWhenDestroyed = false;
         this.mScheduleTaskDetailsList.SavePropWhenModified = true;
         this.mScheduleTaskDetailsList.ShowLines = false;
         this.mScheduleTaskDetailsList.SortedColumnProp = "";
         this.mScheduleTaskDetailsList.SubitemSelectionIndex = -1;
         this.mScheduleTaskDetailsList.TopLevelContextMenu = false;
         this.mScheduleTaskDetailsList.UseCompatibleStateImageBehavior = false;
         this.mScheduleTaskDetailsList.UseDefaultLinkColor = true;
         this.mScheduleTaskDetailsList.UseHeaderFont = true;
         this.mScheduleTaskDetailsList.UseInitialExpandState = true;
         this.mScheduleTaskDetailsList.View = System.Windows.Forms.View.Details;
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
         // mScheduledTaskListViewEx
         // 
         this.mScheduledTaskListViewEx.AllowColumnReorder = true;
         this.mScheduledTaskListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mScheduledTaskListViewEx, "mScheduledTaskListViewEx");
         this.mScheduledTaskListViewEx.AntiAliasedText = false;
         this.mScheduledTaskListViewEx.ApplyMultiSelectionChanges = false;
         this.mScheduledTaskListViewEx.AutoResizeVertical = false;
         this.mScheduledTaskListViewEx.AutoSizeColumn = false;
         this.mScheduledTaskListViewEx.AutoSizeLastCol = false;
         this.mScheduledTaskListViewEx.CacheFilteredItems = true;
         this.mScheduledTaskListViewEx.CanSelectColumn = true;
         this.mScheduledTaskListViewEx.CanSelectSubItem = false;
         this.mScheduledTaskListViewEx.CanShowHeaderContextMenu = true;
         this.mScheduledTaskListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mScheduledTaskListViewEx.CenterDraw = true;
         this.mScheduledTaskListViewEx.ChangeSelectionOnRightClick = true;
         this.mScheduledTaskListViewEx.CollapseExpandColumn = null;
         this.mScheduledTaskListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mTimeColumnHeaderEx,
            this.mFrequencyColumnHeaderEx,
            this.mDescriptionColumnHeaderEx});
         this.mScheduledTaskListViewEx.ColumnsEx.Add(this.mTimeColumnHeaderEx);
         this.mScheduledTaskListViewEx.ColumnsEx.Add(this.mFrequencyColumnHeaderEx);
         this.mScheduledTaskListViewEx.ColumnsEx.Add(this.mDescriptionColumnHeaderEx);
         this.mScheduledTaskListViewEx.ComboBoxAutoSuggest = false;
         this.mScheduledTaskListViewEx.DefaultFilterColumns = null;
         this.mScheduledTaskListViewEx.DefaultImageColumn = 0;
         this.mScheduledTaskListViewEx.DefaultImageColumnIndex = -1;
         this.mScheduledTaskListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mScheduledTaskListViewEx.DefaultShowFiltering = true;
         this.mScheduledTaskListViewEx.DesignProp = true;
         this.mScheduledTaskListViewEx.DisplayMessage = "";
         this.mScheduledTaskListViewEx.DoubleBuffer = true;
         this.mScheduledTaskListViewEx.DrawGrid = false;
         this.mScheduledTaskListViewEx.EnableClipboardCopying = true;
         this.mScheduledTaskListViewEx.EnableContextMenu = true;
         this.mScheduledTaskListViewEx.EnableDelete = false;
         this.mScheduledTaskListViewEx.EnableDrag = false;
         this.mScheduledTaskListViewEx.EnableRename = true;
         this.mScheduledTaskListViewEx.EnableSetRedraw = true;
         this.mScheduledTaskListViewEx.EnableShowInView = false;
         this.mScheduledTaskListViewEx.EnableShowInViewColor = false;
         this.mScheduledTaskListViewEx.EnableSubitemSelection = false;
         this.mScheduledTaskListViewEx.EndDrag = false;
         this.mScheduledTaskListViewEx.EndTrack = true;
         this.mScheduledTaskListViewEx.EscapeEdit = false;
         this.mScheduledTaskListViewEx.FullRowSelect = true;
         this.mScheduledTaskListViewEx.HasEmbeddedControls = false;
         this.mScheduledTaskListViewEx.HasFilterControl = false;
         this.mScheduledTaskListViewEx.HeaderColumnsWidthProp = "";
         this.mScheduledTaskListViewEx.HeaderControlHeight = 17;
         this.mScheduledTaskListViewEx.HeaderControlIntegral = 1;
         this.mScheduledTaskListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Encompassed;
         this.mScheduledTaskListViewEx.InitialExpandState = true;
         this.mScheduledTaskListViewEx.InsertItems = false;
         this.mScheduledTaskListViewEx.IntegralHeight = false;
         this.mScheduledTaskListViewEx.ItemHeight = 17;
         this.mScheduledTaskListViewEx.Loading = false;
         this.mScheduledTaskListViewEx.MatrixView = false;
         this.mScheduledTaskListViewEx.MaxLengthInlineEditing = 80;
         this.mScheduledTaskListViewEx.Name = "mScheduledTaskListViewEx";
         this.mScheduledTaskListViewEx.PropagateCheckboxStates = true;
         this.mScheduledTaskListViewEx.RemoveSelectionOnClick = true;
         this.mScheduledTaskListViewEx.RemovingItems = false;
         this.mScheduledTaskListViewEx.SavePropWhenDestroyed = false;
         this.mScheduledTaskListViewEx.SavePropWhenModified = true;
         this.mScheduledTaskListViewEx.ShowLines = false;
         this.mScheduledTaskListViewEx.SingleSelect = true;
         this.mScheduledTaskListViewEx.SortedColumnProp = "";
         this.mScheduledTaskListViewEx.SubitemSelectionIndex = -1;
         this.mScheduledTaskListViewEx.TopLevelContextMenu = true;
         this.mScheduledTaskListViewEx.UseCompatibleStateImageBehavior = false;
         this.mScheduledTaskListViewEx.UseDefaultLinkColor = true;
         this.mScheduledTaskListViewEx.UseHeaderFont = true;
         this.mScheduledTaskListViewEx.UseInitialExpandState = true;
         this.mScheduledTaskListViewEx.View = System.Windows.Forms.View.Details;
         this.mScheduledTaskListViewEx.SelectedIndexChanged += new System.EventHandler(this.mScheduledTaskListViewEx_SelectedIndexChanged);
         // 
         // mTimeColumnHeaderEx
         // 
         this.mTimeColumnHeaderEx.AllowDuplicateText = true;
         this.mTimeColumnHeaderEx.AntiAliasedText = false;
         this.mTimeColumnHeaderEx.CanCollapseExpand = false;
         this.mTimeColumnHeaderEx.CanDisposeFont = true;
         this.mTimeColumnHeaderEx.CanDrag = true;
         this.mTimeColumnHeaderEx.CanEdit = false;
         this.mTimeColumnHeaderEx.CanEditMultiSelect = false;
         this.mTimeColumnHeaderEx.CanResize = true;
         this.mTimeColumnHeaderEx.CanShowHide = true;
         this.mTimeColumnHeaderEx.CanSort = true;
         this.mTimeColumnHeaderEx.CheckBoxImage = null;
         this.mTimeColumnHeaderEx.CheckBoxImageCount = 5;
         this.mTimeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mTimeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnHeaderEx.CollapseExpandImage = null;
         this.mTimeColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mTimeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Encompassed;
         this.mTimeColumnHeaderEx.ColumnImage = null;
         this.mTimeColumnHeaderEx.ColumnImageCount = 1;
         this.mTimeColumnHeaderEx.ColumnImageCountEx = 1;
         this.mTimeColumnHeaderEx.ColumnImageEx = null;
         this.mTimeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mTimeColumnHeaderEx.Custom = false;
         this.mTimeColumnHeaderEx.Disabled = false;
         this.mTimeColumnHeaderEx.HasCheckBox = false;
         this.mTimeColumnHeaderEx.HasMultiLineText = false;
         this.mTimeColumnHeaderEx.HasRadioButton = false;
         this.mTimeColumnHeaderEx.HdrColumnImageCount = 1;
         this.mTimeColumnHeaderEx.HdrImageIndex = 0;
         this.mTimeColumnHeaderEx.HeaderImage = null;
         this.mTimeColumnHeaderEx.Hidden = false;
         this.mTimeColumnHeaderEx.ImageOffset = 4;
         this.mTimeColumnHeaderEx.IntegralHeight = false;
         this.mTimeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mTimeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mTimeColumnHeaderEx.LinkLabel = false;
         this.mTimeColumnHeaderEx.RadioButtonImage = null;
         this.mTimeColumnHeaderEx.RadioButtonImageCount = 6;
         this.mTimeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnHeaderEx.Selected = false;
         this.mTimeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTimeColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mTimeColumnHeaderEx, "mTimeColumnHeaderEx");
         this.mTimeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mTimeColumnHeaderEx.TextEx = "";
         this.mTimeColumnHeaderEx.TextWrap = false;
         this.mTimeColumnHeaderEx.ToolTip = null;
         this.mTimeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnHeaderEx.ValidateValue = false;
         this.mTimeColumnHeaderEx.WidthEx = 60;
         // 
         // mFrequencyColumnHeaderEx
         // 
         this.mFrequencyColumnHeaderEx.AllowDuplicateText = true;
         this.mFrequencyColumnHeaderEx.AntiAliasedText = false;
         this.mFrequencyColumnHeaderEx.CanCollapseExpand = false;
         this.mFrequencyColumnHeaderEx.CanDisposeFont = true;
         this.mFrequencyColumnHeaderEx.CanDrag = true;
         this.mFrequencyColumnHeaderEx.CanEdit = false;
         this.mFrequencyColumnHeaderEx.CanEditMultiSelect = false;
         this.mFrequencyColumnHeaderEx.CanResize = true;
         this.mFrequencyColumnHeaderEx.CanShowHide = true;
         this.mFrequencyColumnHeaderEx.CanSort = true;
         this.mFrequencyColumnHeaderEx.CheckBoxImage = null;
         this.mFrequencyColumnHeaderEx.CheckBoxImageCount = 5;
         this.mFrequencyColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mFrequencyColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mFrequencyColumnHeaderEx.CollapseExpandImage = null;
         this.mFrequencyColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mFrequencyColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mFrequencyColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Encompassed;
         this.mFrequencyColumnHeaderEx.ColumnImage = null;
         this.mFrequencyColumnHeaderEx.ColumnImageCount = 1;
         this.mFrequencyColumnHeaderEx.ColumnImageCountEx = 1;
         this.mFrequencyColumnHeaderEx.ColumnImageEx = null;
         this.mFrequencyColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mFrequencyColumnHeaderEx.Custom = false;
         this.mFrequencyColumnHeaderEx.Disabled = false;
         this.mFrequencyColumnHeaderEx.HasCheckBox = false;
         this.mFrequencyColumnHeaderEx.HasMultiLineText = false;
         this.mFrequencyColumnHeaderEx.HasRadioButton = false;
         this.mFrequencyColumnHeaderEx.HdrColumnImageCount = 1;
         this.mFrequencyColumnHeaderEx.HdrImageIndex = 0;
         this.mFrequencyColumnHeaderEx.HeaderImage = null;
         this.mFrequencyColumnHeaderEx.Hidden = false;
         this.mFrequencyColumnHeaderEx.ImageOffset = 4;
         this.mFrequencyColumnHeaderEx.IntegralHeight = false;
         this.mFrequencyColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mFrequencyColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mFrequencyColumnHeaderEx.LinkLabel = false;
         this.mFrequencyColumnHeaderEx.RadioButtonImage = null;
         this.mFrequencyColumnHeaderEx.RadioButtonImageCount = 6;
         this.mFrequencyColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mFrequencyColumnHeaderEx.Selected = false;
         this.mFrequencyColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mFrequencyColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mFrequencyColumnHeaderEx, "mFrequencyColumnHeaderEx");
         this.mFrequencyColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mFrequencyColumnHeaderEx.TextEx = "";
         this.mFrequencyColumnHeaderEx.TextWrap = false;
         this.mFrequencyColumnHeaderEx.ToolTip = null;
         this.mFrequencyColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mFrequencyColumnHeaderEx.ValidateValue = false;
         this.mFrequencyColumnHeaderEx.WidthEx = 150;
         // 
         // mDescriptionColumnHeaderEx
         // 
         this.mDescriptionColumnHeaderEx.AllowDuplicateText = true;
         this.mDescriptionColumnHeaderEx.AntiAliasedText = false;
         this.mDescriptionColumnHeaderEx.CanCollapseExpand = false;
         this.mDescriptionColumnHeaderEx.CanDisposeFont = true;
         this.mDescriptionColumnHeaderEx.CanDrag = true;
         this.mDescriptionColumnHeaderEx.CanEdit = false;
         this.mDescriptionColumnHeaderEx.CanEditMultiSelect = false;
         this.mDescriptionColumnHeaderEx.CanResize = true;
         this.mDescriptionColumnHeaderEx.CanShowHide = true;
         this.mDescriptionColumnHeaderEx.CanSort = true;
         this.mDescriptionColumnHeaderEx.CheckBoxImage = null;
         this.mDescriptionColumnHeaderEx.CheckBoxImageCount = 5;
         this.mDescriptionColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mDescriptionColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumnHeaderEx.CollapseExpandImage = null;
         this.mDescriptionColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mDescriptionColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Encompassed;
         this.mDescriptionColumnHeaderEx.ColumnImage = null;
         this.mDescriptionColumnHeaderEx.ColumnImageCount = 1;
         this.mDescriptionColumnHeaderEx.ColumnImageCountEx = 1;
         this.mDescriptionColumnHeaderEx.ColumnImageEx = null;
         this.mDescriptionColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDescriptionColumnHeaderEx.Custom = false;
         this.mDescriptionColumnHeaderEx.Disabled = false;
         this.mDescriptionColumnHeaderEx.HasCheckBox = false;
         this.mDescriptionColumnHeaderEx.HasMultiLineText = false;
         this.mDescriptionColumnHeaderEx.HasRadioButton = false;
         this.mDescriptionColumnHeaderEx.HdrColumnImageCount = 1;
         this.mDescriptionColumnHeaderEx.HdrImageIndex = 0;
         this.mDescriptionColumnHeaderEx.HeaderImage = null;
         this.mDescriptionColumnHeaderEx.Hidden = false;
         this.mDescriptionColumnHeaderEx.ImageOffset = 4;
         this.mDescriptionColumnHeaderEx.IntegralHeight = false;
         this.mDescriptionColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mDescriptionColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mDescriptionColumnHeaderEx.LinkLabel = false;
         this.mDescriptionColumnHeaderEx.RadioButtonImage = null;
         this.mDescriptionColumnHeaderEx.RadioButtonImageCount = 6;
         this.mDescriptionColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumnHeaderEx.Selected = false;
         this.mDescriptionColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDescriptionColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mDescriptionColumnHeaderEx, "mDescriptionColumnHeaderEx");
         this.mDescriptionColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mDescriptionColumnHeaderEx.TextEx = "";
         this.mDescriptionColumnHeaderEx.TextWrap = false;
         this.mDescriptionColumnHeaderEx.ToolTip = null;
         this.mDescriptionColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mDescriptionColumnHeaderEx.ValidateValue = false;
         this.mDescriptionColumnHeaderEx.WidthEx = 208;
         // 
         // ScheduleTasksView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mTaksGroupBox);
         this.Name = "ScheduleTasksView";
         this.mTaksGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox mTaksGroupBox;
      private EvteTo.CustomControls.ListViewEx mScheduledTaskListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTimeColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mFrequencyColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mDescriptionColumnHeaderEx;
      private System.Windows.Forms.Button mRemoveButton;
      private System.Windows.Forms.Button mAddButton;
      private System.Windows.Forms.Button mEditButton;
      private ScheduleTaskDetailsListViewEx mScheduleTaskDetailsList;

   }

}
