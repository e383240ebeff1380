/*
 * Shows storage pod rules in a list view with Add, Remove and Edit buttons that hand the actual
 * work to the list view. A caller attaches either one pod editor with a view type, or several
 * editors with a virtual machine, and each attach populates the list at once. Selection changes
 * and button clicks both call UpdateButtons, which recomputes the three buttons' Enabled states
 * from the selected rule and the selected row. The list view's DisplayedRulesChanged is re-raised
 * as this control's own event, and the list is repopulated each time the control becomes visible.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Vmomi;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.StoragePod.EditStoragePodWizard;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
#endregion

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules {
   internal class StoragePodRulesControl : UserControl {
      #region EventHandlers

      /// <summary>
      /// Raised with this control as sender and empty args whenever the embedded list view raises
      /// its own DisplayedRulesChanged.
      /// </summary>
      public event EventHandler DisplayedRulesChanged;

      #endregion

      #region Member Variables

      private System.Windows.Forms.Label staticLabelTitle;
      private StoragePodRuleListView mRulesListView;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTypeColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mDefinedByColumnHeaderEx;
      private Button mButtonAdd;
      private Button mButtonRemove;
      private Button mButtonEdit;
      private TableLayoutPanel mPnlTableLayout;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private IContainer components;

      #endregion

      #region Constructors and Destructors

      /// <summary>
      /// InitializeComponent must run before InitializeSelf, because InitializeSelf uses the list
      /// view and name column that it creates.
      /// </summary>
      public StoragePodRulesControl() {
         InitializeComponent();
         InitializeSelf();
         this.VisibleChanged += OnVisibleChanged;
      }

      #endregion

      #region Public

      /// <summary>
      /// Wraps the single editor in a one-element list so that both overloads go through the list
      /// view's list-based Attach, then populates.
      /// </summary>
      public void Attach(IStoragePodConfigImpl podEditor, ViewType viewType) {
         List<IStoragePodConfigImpl> podEditors = new List<IStoragePodConfigImpl>();

         podEditors.Add(podEditor);
         mRulesListView.Attach(podEditors, viewType);
         mRulesListView.Populate();
      }

      public void Attach(List<IStoragePodConfigImpl> podEditors, Vmomi.VirtualMachine vm) {
         mRulesListView.Attach(podEditors, vm);
         mRulesListView.Populate();
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Sets the buttons once on load so their first state matches the current selection, before
      /// any selection event fires.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);
         UpdateButtons();
      }

      #endregion

      #region Private and Protected

      private void InitializeSelf() {
         InitializeIcons();
         mRulesListView.DisplayedRulesChanged += OnRulesListViewDisplayedRulesChanged;
      }

      /// <summary>
      /// Adds three images in order, then raises ColumnImageCount from its designer value of 1 to 3
      /// to match; change both together.
      /// </summary>
      private void InitializeIcons() {
         mNameColumnHeaderEx.AddColumnImage(Resource.GetImage("icons/DrsRuleKeepVms"));
         mNameColumnHeaderEx.AddColumnImage(Resource.GetImage("icons/DrsRuleSplitVms"));
         mNameColumnHeaderEx.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mNameColumnHeaderEx.ColumnImageCount = 3;
      }

      /// <summary>
      /// All three buttons start disabled, and each branch below only enables the ones it allows.
      /// </summary>
      private void UpdateButtons() {
         bool addEnabled = false;
         bool removeEnabled = false;
         bool editEnabled = false;
         StorageRule rule = mRulesListView.GetSelectedRule();
         if(rule == null) {
            // Nothing is selected, can always add
            addEnabled = true;
         }
         else {
            // A rule can be selected while the selected row is not the rule itself, for example
            // one of its virtual disks, so the row object decides the case.
            object selectedObj = mRulesListView.GetSelectedItemObject();
            if(selectedObj is StorageRule) {
               addEnabled = true;
               removeEnabled = true;
               editEnabled = true;
            }
            else if(selectedObj is Vmomi.Vm.Device.VirtualDiskId && rule.RuleType != PodRuleType.IntraVMAffinity && rule.VirtualDisks.Count > 2) {
               removeEnabled = true;
            }
            // Rules not created by the user override the result above, so Remove and Edit are
            // disabled whatever row is selected, while Add keeps its value.
            bool isUserCreated = rule.IsUserCreated();
            if(!isUserCreated) {
               removeEnabled = false;
               editEnabled = false;
            }   
         }

         mButtonAdd.Enabled = addEnabled;
         mButtonRemove.Enabled = removeEnabled;
         mButtonEdit.Enabled = editEnabled;
      }

      private void RaiseDisplayedRulesChanged() {
         // The null check covers the case where nobody has subscribed.
         if(DisplayedRulesChanged != null) {
            DisplayedRulesChanged(this, EventArgs.Empty);
         }
      }

      private void OnButtonAddClick(object sender, EventArgs e) {
         // Let the rules list view init and pop the dialog based on the current rule type
         mRulesListView.OnAddRule();
         UpdateButtons();
      }

      private void OnButtonRemoveClick(object sender, EventArgs e) {
         // Let the rules control remove the rule or virtual disk
         object toBedeleted = mRulesListView.GetSelectedItemObject();
         // Dispatches on the selected row's type; if the row is neither a rule nor a disk, nothing
         // is removed and only the buttons are refreshed.
         if(toBedeleted is StorageRule) {
            mRulesListView.OnDeleteRule();
         }

         if(toBedeleted is Vmomi.Vm.Device.VirtualDiskId) {
            mRulesListView.OnDeleteVirtualDisk();
         }
         
         UpdateButtons();
      }

      private void OnButtonEditClick(object sender, EventArgs e) {
         // Let the rules list view init and pop the dialog based on the current rule type
         mRulesListView.OnEdit();
      }

      private void OnRulesListViewSelectedIndexChanged(object sender, EventArgs e) {
         UpdateButtons();
      }

      private void OnRulesListViewDisplayedRulesChanged(object sender, EventArgs e) {
         RaiseDisplayedRulesChanged();
      }

      /// <summary>
      /// Handle Visible Changed event
      /// </summary>
      private void OnVisibleChanged(object sender, EventArgs e) {
         // Repopulates only when the control becomes visible, not when it is hidden.
         if(this.Visible) {
            mRulesListView.Populate();
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         // Managed components are disposed only on an explicit Dispose, not from the finalizer
         // path.
         if(disposing && (components != null)) {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePodRulesControl));
         this.staticLabelTitle = new System.Windows.Forms.Label();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mButtonEdit = new System.Windows.Forms.Button();
         this.mPnlTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mRulesListView = new VpxClient.StoragePod.EditStoragePodWizard.Rules.StoragePodRuleListView();
         this.mNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTypeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDefinedByColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPnlTableLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticLabelTitle
         // 
         resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
         this.staticLabelTitle.Name = "staticLabelTitle";
         this.staticLabelTitle.Tag = "";
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Tag = "";
         this.mButtonAdd.Click += new System.EventHandler(this.OnButtonAddClick);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.Tag = "";
         this.mButtonRemove.Click += new System.EventHandler(this.OnButtonRemoveClick);
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.Tag = "";
         this.mButtonEdit.Click += new System.EventHandler(this.OnButtonEditClick);
         // 
         // mPnlTableLayout
         // 
         resources.ApplyResources(this.mPnlTableLayout, "mPnlTableLayout");
         this.mPnlTableLayout.Controls.Add(this.staticLabelTitle, 0, 0);
         this.mPnlTableLayout.Controls.Add(this.mRulesListView, 0, 1);
         this.mPnlTableLayout.Name = "mPnlTableLayout";
         // 
         // mRulesListView
         // 
         this.mRulesListView.AllowColumnReorder = true;
         this.mRulesListView.AlwaysFireBeforeAfterSelectEvent = false;
         this.mRulesListView.AntiAliasedText = false;
         this.mRulesListView.ApplyMultiSelectionChanges = false;
         this.mRulesListView.AutoResizeVertical = false;
         this.mRulesListView.AutoSizeColumn = false;
         this.mRulesListView.AutoSizeLastCol = false;
         this.mRulesListView.CacheFilteredItems = false;
         this.mRulesListView.CanSelectColumn = true;
         this.mRulesListView.CanSelectSubItem = true;
         this.mRulesListView.CanShowHeaderContextMenu = true;
         this.mRulesListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mRulesListView.CenterDraw = true;
         this.mRulesListView.ChangeSelectionOnRightClick = true;
         this.mRulesListView.CollapseExpandColumn = this.mNameColumnHeaderEx;
         this.mRulesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeaderEx,
            this.mTypeColumnHeaderEx,
            this.mDefinedByColumnHeaderEx});
         this.mRulesListView.ColumnsEx.Add(this.mNameColumnHeaderEx);
         this.mRulesListView.ColumnsEx.Add(this.mTypeColumnHeaderEx);
         this.mRulesListView.ColumnsEx.Add(this.mDefinedByColumnHeaderEx);
         this.mRulesListView.ComboBoxAutoSuggest = false;
         this.mRulesListView.Cursor = System.Windows.Forms.Cursors.Default;
         this.mRulesListView.DefaultFilterColumns = null;
         this.mRulesListView.DefaultImageColumn = 0;
         this.mRulesListView.DefaultImageColumnIndex = 0;
         this.mRulesListView.DefaultInlineEditColumnIndex = 0;
         this.mRulesListView.DefaultShowFiltering = false;
         this.mRulesListView.DesignProp = true;
         this.mRulesListView.DisplayMessage = "";
         resources.ApplyResources(this.mRulesListView, "mRulesListView");
         this.mRulesListView.DoubleBuffer = true;
         this.mRulesListView.DrawGrid = false;
         this.mRulesListView.EnableClipboardCopying = true;
         this.mRulesListView.EnableContextMenu = true;
         this.mRulesListView.EnableDelete = false;
         this.mRulesListView.EnableDrag = false;
         this.mRulesListView.EnableRename = false;
         this.mRulesListView.EnableSetRedraw = true;
         this.mRulesListView.EnableShowInView = false;
         this.mRulesListView.EnableShowInViewColor = false;
         this.mRulesListView.EnableSubitemSelection = false;
         this.mRulesListView.EndDrag = false;
         this.mRulesListView.EndTrack = true;
         this.mRulesListView.EscapeEdit = false;
         this.mRulesListView.FullRowSelect = true;
         this.mRulesListView.HasEmbeddedControls = false;
         this.mRulesListView.HasFilterControl = false;
         this.mRulesListView.HeaderColumnsWidthProp = "";
         this.mRulesListView.HeaderControlHeight = 17;
         this.mRulesListView.HeaderControlIntegral = 1;
         this.mRulesListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.VS2005;
         this.mRulesListView.InitialExpandState = false;
         this.mRulesListView.InsertItems = false;
         this.mRulesListView.IntegralHeight = false;
         this.mRulesListView.ItemHeight = 17;
         this.mRulesListView.Loading = false;
         this.mRulesListView.MatrixView = false;
         this.mRulesListView.MaxLengthInlineEditing = 80;
         this.mRulesListView.MultiSelect = false;
         this.mRulesListView.Name = "mRulesListView";
         this.mRulesListView.PropagateCheckboxStates = true;
         this.mRulesListView.RemoveSelectionOnClick = true;
         this.mRulesListView.RemovingItems = false;
         this.mRulesListView.SavePropWhenDestroyed = false;
         this.mRulesListView.SavePropWhenModified = true;
         this.mRulesListView.ShowLines = false;
         this.mRulesListView.SortedColumnProp = "";
         this.mRulesListView.SubitemSelectionIndex = -1;
         this.mRulesListView.Tag = "";
         this.mRulesListView.TopLevelContextMenu = true;
         this.mRulesListView.UseCompatibleStateImageBehavior = false;
         this.mRulesListView.UseDefaultLinkColor = true;
         this.mRulesListView.UseHeaderFont = true;
         this.mRulesListView.UseInitialExpandState = true;
         this.mRulesListView.View = System.Windows.Forms.View.Details;
         this.mRulesListView.SelectedIndexChanged += new System.EventHandler(this.OnRulesListViewSelectedIndexChanged);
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
         this.mNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.mNameColumnHeaderEx.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnHeaderEx.CollapseExpandImage")));
         this.mNameColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.VS2005;
         this.mNameColumnHeaderEx.ColumnImage = null;
         this.mNameColumnHeaderEx.ColumnImageCount = 1;
         this.mNameColumnHeaderEx.ColumnImageCountEx = 1;
         this.mNameColumnHeaderEx.ColumnImageEx = null;
         this.mNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextWithImageCollection;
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
         this.mNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.NoTextBox;
         this.mNameColumnHeaderEx.TextEx = "";
         this.mNameColumnHeaderEx.TextWrap = false;
         this.mNameColumnHeaderEx.ToolTip = null;
         this.mNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ValidateValue = false;
         this.mNameColumnHeaderEx.WidthEx = 240;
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
         this.mTypeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTypeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.CollapseExpandImage = null;
         this.mTypeColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mTypeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mTypeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.VS2005;
         this.mTypeColumnHeaderEx.ColumnImage = null;
         this.mTypeColumnHeaderEx.ColumnImageCount = 1;
         this.mTypeColumnHeaderEx.ColumnImageCountEx = 1;
         this.mTypeColumnHeaderEx.ColumnImageEx = null;
         this.mTypeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextWithImageCollection;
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
         this.mTypeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.NoTextBox;
         this.mTypeColumnHeaderEx.TextEx = "";
         this.mTypeColumnHeaderEx.TextWrap = false;
         this.mTypeColumnHeaderEx.ToolTip = null;
         this.mTypeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.ValidateValue = false;
         this.mTypeColumnHeaderEx.WidthEx = 91;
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
         this.mDefinedByColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mDefinedByColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDefinedByColumnHeaderEx.CollapseExpandImage = null;
         this.mDefinedByColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mDefinedByColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mDefinedByColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.VS2005;
         this.mDefinedByColumnHeaderEx.ColumnImage = null;
         this.mDefinedByColumnHeaderEx.ColumnImageCount = 1;
         this.mDefinedByColumnHeaderEx.ColumnImageCountEx = 1;
         this.mDefinedByColumnHeaderEx.ColumnImageEx = null;
         this.mDefinedByColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextWithImageCollection;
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
         this.mDefinedByColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.NoTextBox;
         this.mDefinedByColumnHeaderEx.TextEx = "";
         this.mDefinedByColumnHeaderEx.TextWrap = false;
         this.mDefinedByColumnHeaderEx.ToolTip = null;
         this.mDefinedByColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mDefinedByColumnHeaderEx.ValidateValue = false;
         this.mDefinedByColumnHeaderEx.WidthEx = 80;
         // 
         // StoragePodRulesControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPnlTableLayout);
         this.Controls.Add(this.mButtonAdd);
         this.Controls.Add(this.mButtonRemove);
         this.Controls.Add(this.mButtonEdit);
         this.Name = "StoragePodRulesControl";
         this.mPnlTableLayout.ResumeLayout(false);
         this.mPnlTableLayout.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      #endregion

   // End of class
   }

// End of namespace
}
