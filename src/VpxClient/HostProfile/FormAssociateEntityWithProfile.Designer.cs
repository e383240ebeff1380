using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon;
using EvteTo.CustomControls;

namespace VpxClient.HostProfile {
   partial class FormAssociateEntityWithProfile {
      private IContainer components;
      private Button mOkBtn;
      private Button mCancelBtn;
      private Button mHelpBtn;
      private Button mRemoveRefBtn;
      private Button mUpdateRefBtn;
      private LabelEx mReferenceHostLbl;
      private Label mRefLabel;
      private Button mRemoveBtn;
      private Button mAssociateBtn;
      private ListViewEx mAssociatedEntitiesList;
      private ColumnHeaderEx mEntitiesColumn;
      private NavView mNavView;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAssociateEntityWithProfile));
         this.mOkBtn = new Button();
         this.mCancelBtn = new Button();
         this.mHelpBtn = new Button();
         this.mRemoveRefBtn = new Button();
         this.mUpdateRefBtn = new Button();
         this.mReferenceHostLbl = new LabelEx();
         this.mRefLabel = new Label();
         this.mRemoveBtn = new Button();
         this.mAssociateBtn = new Button();
         this.mAssociatedEntitiesList = new ListViewEx();
         this.mEntitiesColumn = new ColumnHeaderEx();
         this.mNavView = new NavView();
         this.SuspendLayout();
         // 
         // mOkBtn
         // 
         resources.ApplyResources(this.mOkBtn, "mOkBtn");
         this.mOkBtn.Name = "mOkBtn";
         this.mOkBtn.UseVisualStyleBackColor = true;
         this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
         // 
         // mCancelBtn
         // 
         resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
         this.mCancelBtn.DialogResult = DialogResult.Cancel;
         this.mCancelBtn.Name = "mCancelBtn";
         this.mCancelBtn.UseVisualStyleBackColor = true;
         this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
         // 
         // mHelpBtn
         // 
         resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
         this.mHelpBtn.Name = "mHelpBtn";
         this.mHelpBtn.UseVisualStyleBackColor = true;
         this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
         // 
         // mRemoveRefBtn
         // 
         resources.ApplyResources(this.mRemoveRefBtn, "mRemoveRefBtn");
         this.mRemoveRefBtn.Name = "mRemoveRefBtn";
         this.mRemoveRefBtn.UseVisualStyleBackColor = true;
         this.mRemoveRefBtn.Click += new System.EventHandler(this.mRemoveRefBtn_Click);
         // 
         // mUpdateRefBtn
         // 
         resources.ApplyResources(this.mUpdateRefBtn, "mUpdateRefBtn");
         this.mUpdateRefBtn.Name = "mUpdateRefBtn";
         this.mUpdateRefBtn.UseVisualStyleBackColor = true;
         this.mUpdateRefBtn.Click += new System.EventHandler(this.mUpdateRefBtn_Click);
         // 
         // mReferenceHostLbl
         // 
         this.mReferenceHostLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mReferenceHostLbl, "mReferenceHostLbl");
         this.mReferenceHostLbl.Name = "mReferenceHostLbl";
         // 
         // mRefLabel
         // 
         resources.ApplyResources(this.mRefLabel, "mRefLabel");
         this.mRefLabel.Name = "mRefLabel";
         // 
         // mRemoveBtn
         // 
         resources.ApplyResources(this.mRemoveBtn, "mRemoveBtn");
         this.mRemoveBtn.Name = "mRemoveBtn";
         this.mRemoveBtn.UseVisualStyleBackColor = true;
         this.mRemoveBtn.Click += new System.EventHandler(this.mRemoveBtn_Click);
         // 
         // mAssociateBtn
         // 
         resources.ApplyResources(this.mAssociateBtn, "mAssociateBtn");
         this.mAssociateBtn.Name = "mAssociateBtn";
         this.mAssociateBtn.UseVisualStyleBackColor = true;
         this.mAssociateBtn.Click += new System.EventHandler(this.mAssociateBtn_Click);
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
         this.mAssociatedEntitiesList.CacheFilteredItems = false;
         this.mAssociatedEntitiesList.CanSelectColumn = true;
         this.mAssociatedEntitiesList.CanSelectSubItem = true;
         this.mAssociatedEntitiesList.CanShowHeaderContextMenu = true;
         this.mAssociatedEntitiesList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
         this.mAssociatedEntitiesList.CenterDraw = true;
         this.mAssociatedEntitiesList.ChangeSelectionOnRightClick = true;
         this.mAssociatedEntitiesList.CollapseExpandColumn = null;
         this.mAssociatedEntitiesList.Columns.AddRange(new ColumnHeader[] {
            this.mEntitiesColumn});
         this.mAssociatedEntitiesList.ColumnsEx.Add(this.mEntitiesColumn);
         this.mAssociatedEntitiesList.ComboBoxAutoSuggest = false;
         this.mAssociatedEntitiesList.DefaultFilterColumns = null;
         this.mAssociatedEntitiesList.DefaultImageColumn = 0;
         this.mAssociatedEntitiesList.DefaultImageColumnIndex = -1;
         this.mAssociatedEntitiesList.DefaultInlineEditColumnIndex = -1;
         this.mAssociatedEntitiesList.DefaultShowFiltering = false;
         this.mAssociatedEntitiesList.DesignProp = true;
         this.mAssociatedEntitiesList.DisplayMessage = "";
         this.mAssociatedEntitiesList.DoubleBuffer = true;
         this.mAssociatedEntitiesList.DrawGrid = false;
         this.mAssociatedEntitiesList.EnableClipboardCopying = true;
         this.mAssociatedEntitiesList.EnableContextMenu = true;
         this.mAssociatedEntitiesList.EnableDelete = false;
         this.mAssociatedEntitiesList.EnableDrag = true;
         this.mAssociatedEntitiesList.EnableRename = true;
         this.mAssociatedEntitiesList.EnableSetRedraw = true;
         this.mAssociatedEntitiesList.EnableShowInView = false;
         this.mAssociatedEntitiesList.EnableShowInViewColor = false;
         this.mAssociatedEntitiesList.EnableSubitemSelection = false;
         this.mAssociatedEntitiesList.EndDrag = false;
         this.mAssociatedEntitiesList.EndTrack = false;
         this.mAssociatedEntitiesList.EscapeEdit = false;
         this.mAssociatedEntitiesList.FullRowSelect = true;
         this.mAssociatedEntitiesList.HasEmbeddedControls = false;
         this.mAssociatedEntitiesList.HasFilterControl = false;
         this.mAssociatedEntitiesList.HeaderColumnsWidthProp = "";
         this.mAssociatedEntitiesList.HeaderControlHeight = 17;
         this.mAssociatedEntitiesList.HeaderControlIntegral = 1;
         this.mAssociatedEntitiesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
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
         // 
         // mEntitiesColumn
         // 
         this.mEntitiesColumn.AllowDuplicateText = true;
         this.mEntitiesColumn.AntiAliasedText = false;
         this.mEntitiesColumn.CanCollapseExpand = false;
         this.mEntitiesColumn.CanDrag = true;
         this.mEntitiesColumn.CanEdit = false;
         this.mEntitiesColumn.CanEditMultiSelect = false;
         this.mEntitiesColumn.CanResize = true;
         this.mEntitiesColumn.CanShowHide = true;
         this.mEntitiesColumn.CanSort = true;
         this.mEntitiesColumn.CheckBoxImage = null;
         this.mEntitiesColumn.CheckBoxImageCount = 5;
         this.mEntitiesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mEntitiesColumn.CheckBoxTransparentColor = Color.Empty;
         this.mEntitiesColumn.CollapseExpandImage = null;
         this.mEntitiesColumn.CollapseExpandImageCount = 2;
         this.mEntitiesColumn.CollapseExpandTransparentColor = Color.Empty;
         this.mEntitiesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mEntitiesColumn.ColumnImage = null;
         this.mEntitiesColumn.ColumnImageCount = 1;
         this.mEntitiesColumn.ColumnImageCountEx = 1;
         this.mEntitiesColumn.ColumnImageEx = null;
         this.mEntitiesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mEntitiesColumn.Custom = false;
         this.mEntitiesColumn.Disabled = false;
         this.mEntitiesColumn.HasCheckBox = false;
         this.mEntitiesColumn.HasMultiLineText = false;
         this.mEntitiesColumn.HasRadioButton = false;
         this.mEntitiesColumn.HdrColumnImageCount = 1;
         this.mEntitiesColumn.HdrImageIndex = 0;
         this.mEntitiesColumn.HeaderImage = null;
         this.mEntitiesColumn.Hidden = false;
         this.mEntitiesColumn.ImageOffset = 4;
         this.mEntitiesColumn.IntegralHeight = false;
         this.mEntitiesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mEntitiesColumn.LinkColor = Color.Blue;
         this.mEntitiesColumn.LinkLabel = false;
         this.mEntitiesColumn.RadioButtonImage = null;
         this.mEntitiesColumn.RadioButtonImageCount = 4;
         this.mEntitiesColumn.RadioButtonTransparentColor = Color.Empty;
         this.mEntitiesColumn.Selected = false;
         this.mEntitiesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mEntitiesColumn.TagEx = null;
         resources.ApplyResources(this.mEntitiesColumn, "mEntitiesColumn");
         this.mEntitiesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mEntitiesColumn.TextEx = "";
         this.mEntitiesColumn.TextWrap = false;
         this.mEntitiesColumn.ToolTip = null;
         this.mEntitiesColumn.TransparentColor = Color.Empty;
         this.mEntitiesColumn.ValidateValue = false;
         this.mEntitiesColumn.WidthEx = 60;
         // 
         // mNavView
         // 
         this.mNavView.Active = false;
         resources.ApplyResources(this.mNavView, "mNavView");
         this.mNavView.AutoArrangeButtons = false;
         this.mNavView.BackColor = SystemColors.Control;
         this.mNavView.Behavior = VpxClientCommon.Options.None;
         this.mNavView.BorderColor = SystemColors.ControlDark;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new Point(4, 6);
         this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.CanShowVMs = true;
         this.mNavView.Content = this.mNavView;
         this.mNavView.ControlIndex = 0;
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.FilterableDataList = null;
         this.mNavView.FilterControl = null;
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         this.mNavView.Name = "mNavView";
         this.mNavView.Owner = null;
         this.mNavView.RightSeparator = false;
         this.mNavView.SelectedObject = null;
         this.mNavView.SelectionOnlyMode = true;
         this.mNavView.Serializable = false;
         this.mNavView.ShowDomainSelector = false;
         this.mNavView.SlidingBtnText = "";
         this.mNavView.StyleEx = 0L;
         this.mNavView.TabStyleButtons = false;
         this.mNavView.ToolbarProp = "";
         this.mNavView.TopSeparator = false;
         this.mNavView.TreeFilter = TreeFilters.Default;
         this.mNavView.TreeStyle = TreeStyles.Inventory;
         this.mNavView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mNavView.ViewType = EvteTo.CustomControls.ViewType.None;
         this.mNavView.VimContext = null;
         // 
         // FormAssociateEntityWithProfile
         // 
         this.AcceptButton = this.mOkBtn;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add(this.mRemoveRefBtn);
         this.Controls.Add(this.mUpdateRefBtn);
         this.Controls.Add(this.mReferenceHostLbl);
         this.Controls.Add(this.mRefLabel);
         this.Controls.Add(this.mRemoveBtn);
         this.Controls.Add(this.mAssociateBtn);
         this.Controls.Add(this.mAssociatedEntitiesList);
         this.Controls.Add(this.mHelpBtn);
         this.Controls.Add(this.mCancelBtn);
         this.Controls.Add(this.mOkBtn);
         this.Controls.Add(this.mNavView);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Name = "FormAssociateEntityWithProfile";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
