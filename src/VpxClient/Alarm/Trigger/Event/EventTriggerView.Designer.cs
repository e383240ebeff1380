namespace VpxClient.Alarm.Trigger.Event {
   partial class EventTriggerView {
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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventTriggerView));
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mLabelEventTrigger = new System.Windows.Forms.Label();
         this.staticContent = new System.Windows.Forms.TableLayoutPanel();
         this.mEventTriggerList = new VpxClient.Alarm.Trigger.Event.EventTriggerList();
         this.mEventColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mConditionColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mLblAdvancedSettings = new System.Windows.Forms.Label();
         this.mInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.staticContent.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.UseVisualStyleBackColor = true;
         this.mButtonAdd.Click += new System.EventHandler(this.OnEventTriggerAdd);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.UseVisualStyleBackColor = true;
         this.mButtonRemove.Click += new System.EventHandler(this.OnEventTriggerRemove);
         // 
         // mLabelEventTrigger
         // 
         resources.ApplyResources(this.mLabelEventTrigger, "mLabelEventTrigger");
         this.staticContent.SetColumnSpan(this.mLabelEventTrigger, 3);
         this.mLabelEventTrigger.Name = "mLabelEventTrigger";
         // 
         // staticContent
         // 
         resources.ApplyResources(this.staticContent, "staticContent");
         this.staticContent.Controls.Add(this.mLabelEventTrigger, 0, 0);
         this.staticContent.Controls.Add(this.mButtonRemove, 2, 2);
         this.staticContent.Controls.Add(this.mEventTriggerList, 0, 1);
         this.staticContent.Controls.Add(this.mButtonAdd, 1, 2);
         this.staticContent.Controls.Add(this.panel1, 0, 2);
         this.staticContent.Name = "staticContent";
         // 
         // mEventTriggerList
         // 
         this.mEventTriggerList.AntiAliasedText = false;
         this.mEventTriggerList.ApplyMultiSelectionChanges = false;
         this.mEventTriggerList.AutoResizeVertical = false;
         this.mEventTriggerList.AutoSizeColumn = false;
         this.mEventTriggerList.AutoSizeLastCol = false;
         this.mEventTriggerList.CacheFilteredItems = false;
         this.mEventTriggerList.CanShowHeaderContextMenu = true;
         this.mEventTriggerList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mEventTriggerList.CenterDraw = true;
         this.mEventTriggerList.ChangeSelectionOnRightClick = true;
         this.mEventTriggerList.CollapseExpandColumn = null;
         this.mEventTriggerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mEventColumn,
            this.mStatusColumn,
            this.mConditionColumn});
         this.mEventTriggerList.ColumnsEx.Add(this.mEventColumn);
         this.mEventTriggerList.ColumnsEx.Add(this.mStatusColumn);
         this.mEventTriggerList.ColumnsEx.Add(this.mConditionColumn);
         this.staticContent.SetColumnSpan(this.mEventTriggerList, 3);
         this.mEventTriggerList.ComboBoxAutoSuggest = false;
         this.mEventTriggerList.Content = this.mEventTriggerList;
         this.mEventTriggerList.DefaultFilterColumns = null;
         this.mEventTriggerList.DefaultImageColumn = 0;
         this.mEventTriggerList.DefaultImageColumnIndex = -1;
         this.mEventTriggerList.DefaultInlineEditColumnIndex = -1;
         this.mEventTriggerList.DefaultShowFiltering = false;
         this.mEventTriggerList.DesignProp = true;
         this.mEventTriggerList.DisplayMessage = "";
         resources.ApplyResources(this.mEventTriggerList, "mEventTriggerList");
         this.mEventTriggerList.DoubleBuffer = true;
         this.mEventTriggerList.DrawGrid = false;
         this.mEventTriggerList.EnableContextMenu = true;
         this.mEventTriggerList.EnableDelete = true;
         this.mEventTriggerList.EnableDrag = true;
         this.mEventTriggerList.EnableRename = true;
         this.mEventTriggerList.EnableSetRedraw = true;
         this.mEventTriggerList.EnableShowInView = false;
         this.mEventTriggerList.EnableShowInViewColor = false;
         this.mEventTriggerList.EnableSubitemSelection = true;
         this.mEventTriggerList.EndDrag = false;
         this.mEventTriggerList.EndTrack = true;
         this.mEventTriggerList.EscapeEdit = false;
         this.mEventTriggerList.Filtered = false;
         this.mEventTriggerList.FullRowSelect = true;
         this.mEventTriggerList.HasEmbeddedControls = false;
         this.mEventTriggerList.HasFilterControl = false;
         this.mEventTriggerList.HeaderColumnsWidthProp = "";
         this.mEventTriggerList.HeaderControlHeight = 17;
         this.mEventTriggerList.HeaderControlIntegral = 1;
         this.mEventTriggerList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mEventTriggerList.InitialExpandState = true;
         this.mEventTriggerList.InsertItems = false;
         this.mEventTriggerList.IntegralHeight = false;
         this.mEventTriggerList.ItemHeight = 17;
         this.mEventTriggerList.Loading = false;
         this.mEventTriggerList.MatrixView = false;
         this.mEventTriggerList.MaxLengthInlineEditing = 80;
         this.mEventTriggerList.MultiServerEnabled = false;
         this.mEventTriggerList.Name = "mEventTriggerList";
         this.mEventTriggerList.Owner = null;
         this.mEventTriggerList.Path = "";
         this.mEventTriggerList.PropagateCheckboxStates = true;
         this.mEventTriggerList.RawUpdatesListeners = null;
         this.mEventTriggerList.RemoveSelectionOnClick = true;
         this.mEventTriggerList.RemovingItems = false;
         this.mEventTriggerList.SavePropWhenDestroyed = false;
         this.mEventTriggerList.SavePropWhenModified = true;
         this.mEventTriggerList.ShowLines = false;
         this.mEventTriggerList.SortedColumnProp = "";
         this.mEventTriggerList.SubitemSelectionIndex = -1;
         this.mEventTriggerList.TopLevelContextMenu = true;
         this.mEventTriggerList.UseCompatibleStateImageBehavior = false;
         this.mEventTriggerList.UseHeaderFont = true;
         this.mEventTriggerList.UseInitialExpandState = true;
         this.mEventTriggerList.View = System.Windows.Forms.View.Details;
         this.mEventTriggerList.VimContext = null;
         // 
         // mEventColumn
         // 
         this.mEventColumn.AllowDuplicateText = true;
         this.mEventColumn.AntiAliasedText = false;
         this.mEventColumn.CanCollapseExpand = false;
         this.mEventColumn.CanDrag = true;
         this.mEventColumn.CanEdit = true;
         this.mEventColumn.CanEditMultiSelect = false;
         this.mEventColumn.CanResize = true;
         this.mEventColumn.CanSort = true;
         this.mEventColumn.CheckBoxImage = null;
         this.mEventColumn.CheckBoxImageCount = 5;
         this.mEventColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mEventColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mEventColumn.CollapseExpandImage = null;
         this.mEventColumn.CollapseExpandImageCount = 2;
         this.mEventColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mEventColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mEventColumn.ColumnImage = null;
         this.mEventColumn.ColumnImageCount = 1;
         this.mEventColumn.ColumnImageCountEx = 1;
         this.mEventColumn.ColumnImageEx = null;
         this.mEventColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mEventColumn.Custom = false;
         this.mEventColumn.Disabled = false;
         this.mEventColumn.HasCheckBox = false;
         this.mEventColumn.HasMultiLineText = false;
         this.mEventColumn.HasRadioButton = false;
         this.mEventColumn.HdrColumnImageCount = 1;
         this.mEventColumn.HdrImageIndex = 0;
         this.mEventColumn.HeaderImage = null;
         this.mEventColumn.Hidden = false;
         this.mEventColumn.ImageOffset = 4;
         this.mEventColumn.IntegralHeight = false;
         this.mEventColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mEventColumn.LinkColor = System.Drawing.Color.Blue;
         this.mEventColumn.LinkLabel = false;
         this.mEventColumn.RadioButtonImage = null;
         this.mEventColumn.RadioButtonImageCount = 4;
         this.mEventColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mEventColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mEventColumn.TagEx = null;
         resources.ApplyResources(this.mEventColumn, "mEventColumn");
         this.mEventColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NoChange;
         this.mEventColumn.TextEx = "";
         this.mEventColumn.TextWrap = false;
         this.mEventColumn.ToolTip = null;
         this.mEventColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mEventColumn.ValidateValue = true;
         this.mEventColumn.WidthEx = 501;
         // 
         // mStatusColumn
         // 
         this.mStatusColumn.AllowDuplicateText = true;
         this.mStatusColumn.AntiAliasedText = false;
         this.mStatusColumn.CanCollapseExpand = false;
         this.mStatusColumn.CanDrag = true;
         this.mStatusColumn.CanEdit = true;
         this.mStatusColumn.CanEditMultiSelect = false;
         this.mStatusColumn.CanResize = true;
         this.mStatusColumn.CanSort = true;
         this.mStatusColumn.CheckBoxImage = null;
         this.mStatusColumn.CheckBoxImageCount = 5;
         this.mStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.CollapseExpandImage = null;
         this.mStatusColumn.CollapseExpandImageCount = 2;
         this.mStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStatusColumn.ColumnImage = null;
         this.mStatusColumn.ColumnImageCount = 1;
         this.mStatusColumn.ColumnImageCountEx = 1;
         this.mStatusColumn.ColumnImageEx = null;
         this.mStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mStatusColumn.Custom = false;
         this.mStatusColumn.Disabled = false;
         this.mStatusColumn.HasCheckBox = false;
         this.mStatusColumn.HasMultiLineText = false;
         this.mStatusColumn.HasRadioButton = false;
         this.mStatusColumn.HdrColumnImageCount = 1;
         this.mStatusColumn.HdrImageIndex = 0;
         this.mStatusColumn.HeaderImage = null;
         this.mStatusColumn.Hidden = false;
         this.mStatusColumn.ImageOffset = 4;
         this.mStatusColumn.IntegralHeight = false;
         this.mStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatusColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStatusColumn.LinkLabel = false;
         this.mStatusColumn.RadioButtonImage = null;
         this.mStatusColumn.RadioButtonImageCount = 4;
         this.mStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatusColumn.TagEx = null;
         resources.ApplyResources(this.mStatusColumn, "mStatusColumn");
         this.mStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mStatusColumn.TextEx = "";
         this.mStatusColumn.TextWrap = false;
         this.mStatusColumn.ToolTip = null;
         this.mStatusColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumn.ValidateValue = false;
         this.mStatusColumn.WidthEx = 93;
         // 
         // mConditionColumn
         // 
         this.mConditionColumn.AllowDuplicateText = true;
         this.mConditionColumn.AntiAliasedText = false;
         this.mConditionColumn.CanCollapseExpand = false;
         this.mConditionColumn.CanDrag = true;
         this.mConditionColumn.CanEdit = false;
         this.mConditionColumn.CanEditMultiSelect = false;
         this.mConditionColumn.CanResize = true;
         this.mConditionColumn.CanSort = true;
         this.mConditionColumn.CheckBoxImage = null;
         this.mConditionColumn.CheckBoxImageCount = 5;
         this.mConditionColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mConditionColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mConditionColumn.CollapseExpandImage = null;
         this.mConditionColumn.CollapseExpandImageCount = 2;
         this.mConditionColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mConditionColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mConditionColumn.ColumnImage = null;
         this.mConditionColumn.ColumnImageCount = 1;
         this.mConditionColumn.ColumnImageCountEx = 1;
         this.mConditionColumn.ColumnImageEx = null;
         this.mConditionColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mConditionColumn.Custom = false;
         this.mConditionColumn.Disabled = false;
         this.mConditionColumn.HasCheckBox = false;
         this.mConditionColumn.HasMultiLineText = false;
         this.mConditionColumn.HasRadioButton = false;
         this.mConditionColumn.HdrColumnImageCount = 1;
         this.mConditionColumn.HdrImageIndex = 0;
         this.mConditionColumn.HeaderImage = null;
         this.mConditionColumn.Hidden = false;
         this.mConditionColumn.ImageOffset = 4;
         this.mConditionColumn.IntegralHeight = false;
         this.mConditionColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mConditionColumn.LinkColor = System.Drawing.Color.Blue;
         this.mConditionColumn.LinkLabel = false;
         this.mConditionColumn.RadioButtonImage = null;
         this.mConditionColumn.RadioButtonImageCount = 6;
         this.mConditionColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mConditionColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mConditionColumn.TagEx = null;
         resources.ApplyResources(this.mConditionColumn, "mConditionColumn");
         this.mConditionColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mConditionColumn.TextEx = "";
         this.mConditionColumn.TextWrap = false;
         this.mConditionColumn.ToolTip = null;
         this.mConditionColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mConditionColumn.ValidateValue = false;
         this.mConditionColumn.WidthEx = 100;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.mLblAdvancedSettings);
         this.panel1.Controls.Add(this.mInfoPictureBox);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // mLblAdvancedSettings
         // 
         resources.ApplyResources(this.mLblAdvancedSettings, "mLblAdvancedSettings");
         this.mLblAdvancedSettings.Name = "mLblAdvancedSettings";
         // 
         // mInfoPictureBox
         // 
         resources.ApplyResources(this.mInfoPictureBox, "mInfoPictureBox");
         this.mInfoPictureBox.Name = "mInfoPictureBox";
         this.mInfoPictureBox.TabStop = false;
         // 
         // EventTriggerView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticContent);
         this.Name = "EventTriggerView";
         this.staticContent.ResumeLayout(false);
         this.staticContent.PerformLayout();
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      private EventTriggerList mEventTriggerList;
      private EvteTo.CustomControls.ColumnHeaderEx mEventColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mStatusColumn;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.Label mLabelEventTrigger;
      private System.Windows.Forms.TableLayoutPanel staticContent;
      private EvteTo.CustomControls.ColumnHeaderEx mConditionColumn;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label mLblAdvancedSettings;
      private System.Windows.Forms.PictureBox mInfoPictureBox;
   }
}
