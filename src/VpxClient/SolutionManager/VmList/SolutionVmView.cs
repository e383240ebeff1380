/*
 * A view that lists virtual machines for one solution in a VmList control, with three check boxes
 * above it that choose which groups the list shows. The constructor builds the designer layout,
 * hooks double-click navigation and copies the initial check state into the list. Init must run
 * later: it sets the default filter columns, loads the row and status images, and creates the
 * filter control. Rename, remove, selection, hit-test sizing and SetSolution are all passed to
 * mVmList. Each check box change rebuilds the Showing flags from all three boxes, not only from
 * the box that changed.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VpxClientCommon;

using static VpxClient.Common.Constants;
namespace VpxClient.SolutionManager.VmList {
   /// <summary>
   /// Every ViewData override here works on the same mVmList field, so that list is the only state
   /// the view's members share.
   /// </summary>
   public class SolutionVmView : ViewData {
      public SolutionVmView() {
         InitializeComponent();
         // The list, which fills the view, is docked last, below the check boxes docked at the top.
         mVmList.BringToFront();

         // mVmList exists only after InitializeComponent, so this subscription has to come after
         // it.
         mVmList.DoubleClick += new EventHandler(mVmList_DoubleClick);

         // The designer sets mServerCheckBox.Checked before its CheckedChanged handler is
         // attached, so no event fires for that default. This call pushes the initial check state
         // into the list.
         SetShowing();
      }

      /// <summary>
      /// The list's bool result is returned to the caller unchanged.
      /// </summary>
      override public bool DoRename() {
         return mVmList.DoRename();
      }
      /// <summary>
      /// Remove maps to the list's DoDelete, even though the designer sets EnableDelete to false on
      /// that list.
      /// </summary>
      override public bool DoRemove() {
         return mVmList.DoDelete();
      }
      override public ArrayList GetCurrSelectionObject(bool ignoreFocus) {
         // Without ignoreFocus, an unfocused list reports no selection, so callers get null rather
         // than an empty list.
         if (ignoreFocus || mVmList.Focused) {
            return mVmList.GetSelection();
         } else {
            return null;
         }
      }
      override public void Init(Form main, Control parent, long styleEx) {
         base.Init(main, parent, styleEx);
         // These values replace the designer's null DefaultFilterColumns and false
         // DefaultShowFiltering, because Init runs after the constructor.
         ColumnHeaderCollection defFilterColumn = new ColumnHeaderCollection();
         // Four columns are offered to the filter. mGuestOs is one of them although the designer
         // starts that column hidden.
         defFilterColumn.Add(mName);
         defFilterColumn.Add(mType);
         defFilterColumn.Add(mState);
         defFilterColumn.Add(mGuestOs);
         mVmList.DefaultFilterColumns = defFilterColumn;
         mVmList.DefaultShowFiltering = true;
         mVmList.CacheFilteredItems = true;                   
         // Column images are loaded here and not in the constructor, so they exist only once Init
         // has run.
         InitImages();
         // The filter control is created after the default filter columns and filtering flags are
         // set on the list.
         CreateFilterControl(mVmList);
         // FilterControl is read only after CreateFilterControl has run, so this line has to stay
         // below that call.
         FilterControl.CanHide = false; 
      }
      override public Control Selectable(bool ignoreCount) {
         // An empty list is not offered as a selectable control unless ignoreCount is set.
         if (ignoreCount || mVmList.Items.Count > 0) {
            return mVmList;
         }

         return null;
      }
      /// <summary>
      /// Hit-test sizing applies to the list alone, not to the check box panel.
      /// </summary>
      override public void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest) {
         mVmList.SetHitTestSizing(hitTest);
      }

      override public void ViewActivated() {
         base.ViewActivated();
         // Focus moves to the list after base activation. While it keeps focus,
         // GetCurrSelectionObject reports the selection even without ignoreFocus.
         mVmList.Select();
      }

      public void SetSolution(Vmomi.Extension solution, VmomiSupport.Service service) {
         // Both arguments go to the list without any check in this class, so null handling is up
         // to VmList.
         mVmList.SetSolution(solution, service);
      }
      
      /// <summary>
      /// Fills the image strips that Init needs for two columns: 25 images for mName and 4 for
      /// mToolsVersionStatus.
      /// </summary>
      private void InitImages() {
         string[] vmImageKeys = new string[] { 
            "icons/virtualMachine",
            "icons/virtualMachine-poweredOn",
            "icons/virtualMachine-stuck",
            "icons/virtualMachine-template",
            "icons/virtualMachine-suspended",
            "inventory/VirtualMachinePrimaryFT",
            "inventory/VirtualMachineOnPrimaryFT",
            "inventory/VirtualMachineStuckPrimaryFT",
            "inventory/VirtualMachineSecondaryFT",
            "inventory/VirtualMachineOnSecondaryFT",
            "inventory/VirtualMachineRestartSecondaryFT",
            "inventory/VirtualMachineSuspendedPrimaryFT",
            "inventory/VirtualMachineSVA",
            "inventory/VirtualMachineOnSVA",
            "inventory/VirtualMachineStuckSVA",
            "inventory/VirtualMachineTemplateSVA",
            "inventory/VirtualMachineSuspendedSVA",
            "inventory/VirtualMachinePrimaryFTSVA",
            "inventory/VirtualMachineOnPrimaryFTSVA",
            "inventory/VirtualMachineStuckPrimaryFTSVA",
            "inventory/VirtualMachineSecondaryFTSVA",
            "inventory/VirtualMachineOnSecondaryFTSVA",
            "inventory/VirtualMachineRestartSecondaryFTSVA",
            "inventory/VirtualMachineSuspendedPrimaryFTSVA",
            "inventory/VirtualMachineTransparent"
         };

         // Images are added in array order, so a row's image index refers to a position in
         // vmImageKeys. Reordering or inserting keys shifts every later index.
         foreach(string imageKey in vmImageKeys) {
            // Each image is looked up by its resource key at this point.
            mName.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage(imageKey));
         }
         // The count is kept equal to the number of images added. With 25 keys, the count is 25.
         mName.ColumnImageCount = vmImageKeys.Length;

         // The four status images go in at indexes 0 to 3, in the order green, yellow, red,
         // unknown.
         mToolsVersionStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-green"));
         mToolsVersionStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-yellow"));
         mToolsVersionStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-red"));
         mToolsVersionStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/status-unknown"));
         // Four status images are added above, and this count must stay equal to them.
         mToolsVersionStatus.ColumnImageCount = 4;
      }

      /// <summary>
      /// The flags are rebuilt from scratch on each call, so a box that has been unchecked drops
      /// out. For example, with Server and ManagedBy checked and Agents unchecked, the list
      /// receives Showing.Server | Showing.ManagedBy.
      /// </summary>
      private void SetShowing() {
         // If all three boxes are unchecked, Showing.Nothing is passed on unchanged.
         Showing showing = Showing.Nothing;

         if (mServerCheckBox.Checked) {
            showing |= Showing.Server;
         }
         if (mAgentsCheckBox.Checked) {
            showing |= Showing.Agents;
         }
         if (mManagedByCheckBox.Checked) {
            showing |= Showing.ManagedBy;
         }
         // The assignment happens once, after all three flags are combined, so the list never sees
         // a partial set.
         mVmList.Showing = showing;
      }

      private void mVmList_DoubleClick(object sender, EventArgs e) {
         // Navigation needs exactly one target, so double-clicks with no selection or a
         // multi-selection do nothing. The casts assume each row's Tag is an ItemInfo whose Tag is
         // a ManagedObject; any other tag throws InvalidCastException.
         if (mVmList.SelectedItems.Count == 1) {
            ItemInfo itemInfo = (ItemInfo) mVmList.SelectedItems[0].Tag;
            ManagedObject mo = (ManagedObject) itemInfo.Tag;
            
            // Control passes to the application's navigation with the managed object behind the
            // clicked row.
            Common.Globals.TheApp.NavigateTo(mo);
         }
      }
      /// <summary>
      /// One handler serves all three check boxes. The sender is ignored because SetShowing reads
      /// every box again.
      /// </summary>
      private void CheckBox_CheckedChanged(object sender, EventArgs e) {
         SetShowing();
      }


      /// <summary> 
      /// Required designer variable.
      /// </summary>
   
      private System.ComponentModel.IContainer components;
   
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Owned components are released only on the explicit Dispose path, never from a
         // finalizer.
         if (disposing) {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         // The base class is disposed on both paths, whether or not disposing is true.
         base.Dispose(disposing);
      }
   
      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {       
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionVmView));
          this.mServerCheckBox = new System.Windows.Forms.CheckBox();
          this.mVmList = new VpxClient.SolutionManager.VmList.VmList();
          this.mName = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mType = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mState = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mStatus = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mHost = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mGuestMemory = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mGuestOs = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mVmVersion = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mMemorySize = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mUptime = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mIpAddress = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mToolsStatus = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mAlarmActions = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mCheckBoxPanel = new System.Windows.Forms.Panel();
          this.mManagedByCheckBox = new System.Windows.Forms.CheckBox();
          this.mAgentsCheckBox = new System.Windows.Forms.CheckBox();
          this.mToolsVersionStatus = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mCheckBoxPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mCheckBoxPanel
          // 
          this.mCheckBoxPanel.Controls.Add(this.mManagedByCheckBox);
          this.mCheckBoxPanel.Controls.Add(this.mAgentsCheckBox);
          this.mCheckBoxPanel.Controls.Add(this.mServerCheckBox);
          resources.ApplyResources(this.mCheckBoxPanel, "mCheckBoxPanel");
          this.mCheckBoxPanel.Name = "mCheckBoxPanel";
          // 
          // mManagedByCheckBox
          // 
          resources.ApplyResources(this.mManagedByCheckBox, "mManagedByCheckBox");
          this.mManagedByCheckBox.Name = "mManagedByCheckBox";
          this.mManagedByCheckBox.UseVisualStyleBackColor = true;
          this.mManagedByCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
          // 
          // mAgentsCheckBox
          // 
          resources.ApplyResources(this.mAgentsCheckBox, "mAgentsCheckBox");
          this.mAgentsCheckBox.Name = "mAgentsCheckBox";
          this.mAgentsCheckBox.UseVisualStyleBackColor = true;
          this.mAgentsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
          // 
          // mServerCheckBox
          // 
          resources.ApplyResources(this.mServerCheckBox, "mServerCheckBox");
          this.mServerCheckBox.Checked = true;
          this.mServerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mServerCheckBox.Name = "mServerCheckBox";
          this.mServerCheckBox.UseVisualStyleBackColor = true;
          this.mServerCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
          // 
          // mVmList
          // 
          this.mVmList.AllowColumnReorder = true;
          this.mVmList.AlwaysFireBeforeAfterSelectEvent = false;
          this.mVmList.AntiAliasedText = false;
          this.mVmList.ApplyMultiSelectionChanges = false;
          this.mVmList.AutoResizeVertical = false;
          this.mVmList.AutoSizeColumn = false;
          this.mVmList.AutoSizeLastCol = false;
          this.mVmList.BackColor = System.Drawing.Color.White;
          this.mVmList.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.mVmList.CacheFilteredItems = false;
          this.mVmList.CanSelectColumn = true;
          this.mVmList.CanSelectSubItem = true;
          this.mVmList.CanShowHeaderContextMenu = true;
          this.mVmList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mVmList.CenterDraw = true;
          this.mVmList.ChangeSelectionOnRightClick = true;
          this.mVmList.CollapseExpandColumn = null;
          this.mVmList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mName,
            this.mType,
            this.mState,
            this.mStatus,
            this.mHost,
            this.mGuestMemory,
            this.mGuestOs,
            this.mVmVersion,
            this.mMemorySize,
            this.mUptime,
            this.mIpAddress,
            this.mToolsStatus,
            this.mToolsVersionStatus,
            this.mAlarmActions});
          this.mVmList.ColumnsEx.Add(this.mName);
          this.mVmList.ColumnsEx.Add(this.mType);
          this.mVmList.ColumnsEx.Add(this.mState);
          this.mVmList.ColumnsEx.Add(this.mStatus);
          this.mVmList.ColumnsEx.Add(this.mHost);
          this.mVmList.ColumnsEx.Add(this.mGuestMemory);
          this.mVmList.ColumnsEx.Add(this.mGuestOs);
          this.mVmList.ColumnsEx.Add(this.mVmVersion);
          this.mVmList.ColumnsEx.Add(this.mMemorySize);
          this.mVmList.ColumnsEx.Add(this.mUptime);
          this.mVmList.ColumnsEx.Add(this.mIpAddress);
          this.mVmList.ColumnsEx.Add(this.mToolsStatus);
          this.mVmList.ColumnsEx.Add(this.mToolsVersionStatus);
          this.mVmList.ColumnsEx.Add(this.mAlarmActions);
          this.mVmList.ComboBoxAutoSuggest = false;
          this.mVmList.Content = this.mVmList;
          this.mVmList.DefaultFilterColumns = null;
          this.mVmList.DefaultImageColumn = 0;
          this.mVmList.DefaultImageColumnIndex = -1;
          this.mVmList.DefaultInlineEditColumnIndex = -1;
          this.mVmList.DefaultShowFiltering = false;
          this.mVmList.DesignProp = false;
          this.mVmList.DisplayMessage = "";
          resources.ApplyResources(this.mVmList, "mVmList");
          this.mVmList.DoubleBuffer = true;
          this.mVmList.DrawGrid = false;
          this.mVmList.EnableClipboardCopying = true;
          this.mVmList.EnableContextMenu = true;
          this.mVmList.EnableDelete = false;
          this.mVmList.EnableDrag = true;
          this.mVmList.EnableRename = true;
          this.mVmList.EnableSetRedraw = true;
          this.mVmList.EnableShowInView = false;
          this.mVmList.EnableShowInViewColor = false;
          this.mVmList.EnableSubitemSelection = true;
          this.mVmList.EndDrag = false;
          this.mVmList.EndTrack = true;
          this.mVmList.EscapeEdit = false;
          this.mVmList.Filtered = false;
          this.mVmList.FullRowSelect = true;
          this.mVmList.HasEmbeddedControls = false;
          this.mVmList.HasFilterControl = false;
          this.mVmList.HeaderColumnsWidthProp = "";
          this.mVmList.HeaderControlHeight = 17;
          this.mVmList.HeaderControlIntegral = 1;
          this.mVmList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mVmList.InitialExpandState = true;
          this.mVmList.InsertItems = false;
          this.mVmList.IntegralHeight = false;
          this.mVmList.ItemHeight = 17;
          this.mVmList.Loading = false;
          this.mVmList.MatrixView = false;
          this.mVmList.MaxLengthInlineEditing = 80;
          this.mVmList.MultiServerEnabled = false;
          this.mVmList.Name = "mVmList";
          this.mVmList.Owner = null;
          this.mVmList.Path = "";
          this.mVmList.PropagateCheckboxStates = true;
          this.mVmList.RawUpdatesListeners = null;
          this.mVmList.RemoveSelectionOnClick = true;
          this.mVmList.RemovingItems = false;
          this.mVmList.SavePropWhenDestroyed = false;
          this.mVmList.SavePropWhenModified = true;
          this.mVmList.ShowLines = false;
          this.mVmList.SortedColumnProp = "";
          this.mVmList.SubitemSelectionIndex = -1;
          this.mVmList.TopLevelContextMenu = true;
          this.mVmList.UseCompatibleStateImageBehavior = false;
          this.mVmList.UseDefaultLinkColor = true;
          this.mVmList.UseHeaderFont = true;
          this.mVmList.UseInitialExpandState = true;
          this.mVmList.View = System.Windows.Forms.View.Details;
          this.mVmList.VimContext = null;
          // 
          // mName
          // 
          this.mName.AllowDuplicateText = false;
          this.mName.AntiAliasedText = false;
          this.mName.CanCollapseExpand = false;
          this.mName.CanDisposeFont = true;
          this.mName.CanDrag = true;
          this.mName.CanEdit = true;
          this.mName.CanEditMultiSelect = false;
          this.mName.CanResize = true;
          this.mName.CanShowHide = true;
          this.mName.CanSort = true;
          this.mName.CheckBoxImage = null;
          this.mName.CheckBoxImageCount = 5;
          this.mName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mName.CollapseExpandImage = null;
          this.mName.CollapseExpandImageCount = 2;
          this.mName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mName.ColumnImage = null;
          this.mName.ColumnImageCount = 1;
          this.mName.ColumnImageCountEx = 1;
          this.mName.ColumnImageEx = null;
          this.mName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mName.Custom = false;
          this.mName.Disabled = false;
          this.mName.HasCheckBox = false;
          this.mName.HasMultiLineText = false;
          this.mName.HasRadioButton = false;
          this.mName.HdrColumnImageCount = 1;
          this.mName.HdrImageIndex = 0;
          this.mName.HeaderImage = null;
          this.mName.Hidden = false;
          this.mName.ImageOffset = 4;
          this.mName.IntegralHeight = false;
          this.mName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mName.LinkColor = System.Drawing.Color.Blue;
          this.mName.LinkLabel = false;
          this.mName.RadioButtonImage = null;
          this.mName.RadioButtonImageCount = 4;
          this.mName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mName.Selected = false;
          this.mName.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mName.TagEx = null;
          resources.ApplyResources(this.mName, "mName");
          this.mName.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mName.TextEx = "";
          this.mName.TextWrap = false;
          this.mName.ToolTip = null;
          this.mName.TransparentColor = System.Drawing.Color.White;
          this.mName.ValidateValue = false;
          this.mName.WidthEx = 200;
          // 
          // mType
          // 
          this.mType.AllowDuplicateText = true;
          this.mType.AntiAliasedText = false;
          this.mType.CanCollapseExpand = false;
          this.mType.CanDisposeFont = true;
          this.mType.CanDrag = true;
          this.mType.CanEdit = false;
          this.mType.CanEditMultiSelect = false;
          this.mType.CanResize = true;
          this.mType.CanShowHide = true;
          this.mType.CanSort = true;
          this.mType.CheckBoxImage = null;
          this.mType.CheckBoxImageCount = 5;
          this.mType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mType.CollapseExpandImage = null;
          this.mType.CollapseExpandImageCount = 2;
          this.mType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mType.ColumnImage = null;
          this.mType.ColumnImageCount = 1;
          this.mType.ColumnImageCountEx = 1;
          this.mType.ColumnImageEx = null;
          this.mType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mType.Custom = false;
          this.mType.Disabled = false;
          this.mType.HasCheckBox = false;
          this.mType.HasMultiLineText = false;
          this.mType.HasRadioButton = false;
          this.mType.HdrColumnImageCount = 1;
          this.mType.HdrImageIndex = 0;
          this.mType.HeaderImage = null;
          this.mType.Hidden = false;
          this.mType.ImageOffset = 4;
          this.mType.IntegralHeight = false;
          this.mType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mType.LinkColor = System.Drawing.Color.Blue;
          this.mType.LinkLabel = false;
          this.mType.RadioButtonImage = null;
          this.mType.RadioButtonImageCount = 4;
          this.mType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mType.Selected = false;
          this.mType.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mType.TagEx = null;
          resources.ApplyResources(this.mType, "mType");
          this.mType.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mType.TextEx = "";
          this.mType.TextWrap = false;
          this.mType.ToolTip = null;
          this.mType.TransparentColor = System.Drawing.Color.Aqua;
          this.mType.ValidateValue = false;
          this.mType.WidthEx = 120;
          // 
          // mState
          // 
          this.mState.AllowDuplicateText = true;
          this.mState.AntiAliasedText = false;
          this.mState.CanCollapseExpand = false;
          this.mState.CanDisposeFont = true;
          this.mState.CanDrag = true;
          this.mState.CanEdit = false;
          this.mState.CanEditMultiSelect = false;
          this.mState.CanResize = true;
          this.mState.CanShowHide = true;
          this.mState.CanSort = true;
          this.mState.CheckBoxImage = null;
          this.mState.CheckBoxImageCount = 5;
          this.mState.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mState.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mState.CollapseExpandImage = null;
          this.mState.CollapseExpandImageCount = 2;
          this.mState.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mState.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mState.ColumnImage = null;
          this.mState.ColumnImageCount = 1;
          this.mState.ColumnImageCountEx = 1;
          this.mState.ColumnImageEx = null;
          this.mState.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mState.Custom = false;
          this.mState.Disabled = false;
          this.mState.HasCheckBox = false;
          this.mState.HasMultiLineText = false;
          this.mState.HasRadioButton = false;
          this.mState.HdrColumnImageCount = 1;
          this.mState.HdrImageIndex = 0;
          this.mState.HeaderImage = null;
          this.mState.Hidden = false;
          this.mState.ImageOffset = 4;
          this.mState.IntegralHeight = false;
          this.mState.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mState.LinkColor = System.Drawing.Color.Blue;
          this.mState.LinkLabel = false;
          this.mState.RadioButtonImage = null;
          this.mState.RadioButtonImageCount = 4;
          this.mState.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mState.Selected = false;
          this.mState.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mState.TagEx = null;
          resources.ApplyResources(this.mState, "mState");
          this.mState.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mState.TextEx = "";
          this.mState.TextWrap = false;
          this.mState.ToolTip = null;
          this.mState.TransparentColor = System.Drawing.Color.Aqua;
          this.mState.ValidateValue = false;
          this.mState.WidthEx = 120;
          // 
          // mStatus
          // 
          this.mStatus.AllowDuplicateText = true;
          this.mStatus.AntiAliasedText = false;
          this.mStatus.CanCollapseExpand = false;
          this.mStatus.CanDisposeFont = true;
          this.mStatus.CanDrag = true;
          this.mStatus.CanEdit = false;
          this.mStatus.CanEditMultiSelect = false;
          this.mStatus.CanResize = true;
          this.mStatus.CanShowHide = true;
          this.mStatus.CanSort = true;
          this.mStatus.CheckBoxImage = null;
          this.mStatus.CheckBoxImageCount = 5;
          this.mStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mStatus.CollapseExpandImage = null;
          this.mStatus.CollapseExpandImageCount = 2;
          this.mStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mStatus.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mStatus.ColumnImage")));
          this.mStatus.ColumnImageCount = 4;
          this.mStatus.ColumnImageCountEx = 1;
          this.mStatus.ColumnImageEx = null;
          this.mStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mStatus.Custom = false;
          this.mStatus.Disabled = false;
          this.mStatus.HasCheckBox = false;
          this.mStatus.HasMultiLineText = false;
          this.mStatus.HasRadioButton = false;
          this.mStatus.HdrColumnImageCount = 1;
          this.mStatus.HdrImageIndex = 0;
          this.mStatus.HeaderImage = null;
          this.mStatus.Hidden = false;
          this.mStatus.ImageOffset = 4;
          this.mStatus.IntegralHeight = false;
          this.mStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mStatus.LinkColor = System.Drawing.Color.Blue;
          this.mStatus.LinkLabel = false;
          this.mStatus.RadioButtonImage = null;
          this.mStatus.RadioButtonImageCount = 4;
          this.mStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mStatus.Selected = false;
          this.mStatus.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mStatus.TagEx = null;
          resources.ApplyResources(this.mStatus, "mStatus");
          this.mStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mStatus.TextEx = "";
          this.mStatus.TextWrap = false;
          this.mStatus.ToolTip = null;
          this.mStatus.TransparentColor = System.Drawing.Color.White;
          this.mStatus.ValidateValue = false;
          this.mStatus.WidthEx = 120;
          // 
          // mHost
          // 
          this.mHost.AllowDuplicateText = true;
          this.mHost.AntiAliasedText = false;
          this.mHost.CanCollapseExpand = false;
          this.mHost.CanDisposeFont = true;
          this.mHost.CanDrag = true;
          this.mHost.CanEdit = false;
          this.mHost.CanEditMultiSelect = false;
          this.mHost.CanResize = true;
          this.mHost.CanShowHide = true;
          this.mHost.CanSort = true;
          this.mHost.CheckBoxImage = null;
          this.mHost.CheckBoxImageCount = 5;
          this.mHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mHost.CollapseExpandImage = null;
          this.mHost.CollapseExpandImageCount = 2;
          this.mHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mHost.ColumnImage = null;
          this.mHost.ColumnImageCount = 1;
          this.mHost.ColumnImageCountEx = 1;
          this.mHost.ColumnImageEx = null;
          this.mHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mHost.Custom = false;
          this.mHost.Disabled = false;
          this.mHost.HasCheckBox = false;
          this.mHost.HasMultiLineText = false;
          this.mHost.HasRadioButton = false;
          this.mHost.HdrColumnImageCount = 1;
          this.mHost.HdrImageIndex = 0;
          this.mHost.HeaderImage = null;
          this.mHost.Hidden = false;
          this.mHost.ImageOffset = 4;
          this.mHost.IntegralHeight = false;
          this.mHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mHost.LinkColor = System.Drawing.Color.Blue;
          this.mHost.LinkLabel = false;
          this.mHost.RadioButtonImage = null;
          this.mHost.RadioButtonImageCount = 4;
          this.mHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mHost.Selected = false;
          this.mHost.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mHost.TagEx = null;
          resources.ApplyResources(this.mHost, "mHost");
          this.mHost.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mHost.TextEx = "";
          this.mHost.TextWrap = false;
          this.mHost.ToolTip = null;
          this.mHost.TransparentColor = System.Drawing.Color.Empty;
          this.mHost.ValidateValue = false;
          this.mHost.WidthEx = 80;
          // 
          // mGuestMemory
          // 
          this.mGuestMemory.AllowDuplicateText = true;
          this.mGuestMemory.AntiAliasedText = false;
          this.mGuestMemory.CanCollapseExpand = false;
          this.mGuestMemory.CanDisposeFont = true;
          this.mGuestMemory.CanDrag = true;
          this.mGuestMemory.CanEdit = false;
          this.mGuestMemory.CanEditMultiSelect = false;
          this.mGuestMemory.CanResize = true;
          this.mGuestMemory.CanShowHide = true;
          this.mGuestMemory.CanSort = true;
          this.mGuestMemory.CheckBoxImage = null;
          this.mGuestMemory.CheckBoxImageCount = 5;
          this.mGuestMemory.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mGuestMemory.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mGuestMemory.CollapseExpandImage = null;
          this.mGuestMemory.CollapseExpandImageCount = 2;
          this.mGuestMemory.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mGuestMemory.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mGuestMemory.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mGuestMemory.ColumnImage")));
          this.mGuestMemory.ColumnImageCount = 2;
          this.mGuestMemory.ColumnImageCountEx = 1;
          this.mGuestMemory.ColumnImageEx = null;
          this.mGuestMemory.ColumnStyle = EvteTo.CustomControls.ColumnStyle.IMAGE_AND_STRING;
          this.mGuestMemory.Custom = false;
          this.mGuestMemory.Disabled = false;
          this.mGuestMemory.HasCheckBox = false;
          this.mGuestMemory.HasMultiLineText = false;
          this.mGuestMemory.HasRadioButton = false;
          this.mGuestMemory.HdrColumnImageCount = 1;
          this.mGuestMemory.HdrImageIndex = 0;
          this.mGuestMemory.HeaderImage = null;
          this.mGuestMemory.Hidden = false;
          this.mGuestMemory.ImageOffset = 4;
          this.mGuestMemory.IntegralHeight = false;
          this.mGuestMemory.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mGuestMemory.LinkColor = System.Drawing.Color.Blue;
          this.mGuestMemory.LinkLabel = false;
          this.mGuestMemory.RadioButtonImage = null;
          this.mGuestMemory.RadioButtonImageCount = 4;
          this.mGuestMemory.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mGuestMemory.Selected = false;
          this.mGuestMemory.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mGuestMemory.TagEx = null;
          resources.ApplyResources(this.mGuestMemory, "mGuestMemory");
          this.mGuestMemory.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mGuestMemory.TextEx = "";
          this.mGuestMemory.TextWrap = false;
          this.mGuestMemory.ToolTip = null;
          this.mGuestMemory.TransparentColor = System.Drawing.Color.Empty;
          this.mGuestMemory.ValidateValue = false;
          this.mGuestMemory.WidthEx = 85;
          // 
          // mGuestOs
          // 
          this.mGuestOs.AllowDuplicateText = true;
          this.mGuestOs.AntiAliasedText = false;
          this.mGuestOs.CanCollapseExpand = false;
          this.mGuestOs.CanDisposeFont = true;
          this.mGuestOs.CanDrag = true;
          this.mGuestOs.CanEdit = false;
          this.mGuestOs.CanEditMultiSelect = false;
          this.mGuestOs.CanResize = true;
          this.mGuestOs.CanShowHide = true;
          this.mGuestOs.CanSort = true;
          this.mGuestOs.CheckBoxImage = null;
          this.mGuestOs.CheckBoxImageCount = 5;
          this.mGuestOs.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mGuestOs.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mGuestOs.CollapseExpandImage = null;
          this.mGuestOs.CollapseExpandImageCount = 2;
          this.mGuestOs.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mGuestOs.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mGuestOs.ColumnImage = null;
          this.mGuestOs.ColumnImageCount = 1;
          this.mGuestOs.ColumnImageCountEx = 1;
          this.mGuestOs.ColumnImageEx = null;
          this.mGuestOs.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mGuestOs.Custom = false;
          this.mGuestOs.Disabled = false;
          this.mGuestOs.HasCheckBox = false;
          this.mGuestOs.HasMultiLineText = false;
          this.mGuestOs.HasRadioButton = false;
          this.mGuestOs.HdrColumnImageCount = 1;
          this.mGuestOs.HdrImageIndex = 0;
          this.mGuestOs.HeaderImage = null;
          this.mGuestOs.Hidden = true;
          this.mGuestOs.ImageOffset = 4;
          this.mGuestOs.IntegralHeight = false;
          this.mGuestOs.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mGuestOs.LinkColor = System.Drawing.Color.Blue;
          this.mGuestOs.LinkLabel = false;
          this.mGuestOs.RadioButtonImage = null;
          this.mGuestOs.RadioButtonImageCount = 4;
          this.mGuestOs.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mGuestOs.Selected = false;
          this.mGuestOs.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mGuestOs.TagEx = null;
          resources.ApplyResources(this.mGuestOs, "mGuestOs");
          this.mGuestOs.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mGuestOs.TextEx = "";
          this.mGuestOs.TextWrap = false;
          this.mGuestOs.ToolTip = null;
          this.mGuestOs.TransparentColor = System.Drawing.Color.Empty;
          this.mGuestOs.ValidateValue = false;
          this.mGuestOs.WidthEx = 85;
          // 
          // mVmVersion
          // 
          this.mVmVersion.AllowDuplicateText = true;
          this.mVmVersion.AntiAliasedText = false;
          this.mVmVersion.CanCollapseExpand = false;
          this.mVmVersion.CanDisposeFont = true;
          this.mVmVersion.CanDrag = true;
          this.mVmVersion.CanEdit = false;
          this.mVmVersion.CanEditMultiSelect = false;
          this.mVmVersion.CanResize = true;
          this.mVmVersion.CanShowHide = true;
          this.mVmVersion.CanSort = true;
          this.mVmVersion.CheckBoxImage = null;
          this.mVmVersion.CheckBoxImageCount = 5;
          this.mVmVersion.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mVmVersion.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mVmVersion.CollapseExpandImage = null;
          this.mVmVersion.CollapseExpandImageCount = 2;
          this.mVmVersion.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mVmVersion.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mVmVersion.ColumnImage = null;
          this.mVmVersion.ColumnImageCount = 1;
          this.mVmVersion.ColumnImageCountEx = 1;
          this.mVmVersion.ColumnImageEx = null;
          this.mVmVersion.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING_RIGHTJUSTIFY;
          this.mVmVersion.Custom = false;
          this.mVmVersion.Disabled = false;
          this.mVmVersion.HasCheckBox = false;
          this.mVmVersion.HasMultiLineText = false;
          this.mVmVersion.HasRadioButton = false;
          this.mVmVersion.HdrColumnImageCount = 1;
          this.mVmVersion.HdrImageIndex = 0;
          this.mVmVersion.HeaderImage = null;
          this.mVmVersion.Hidden = true;
          this.mVmVersion.ImageOffset = 4;
          this.mVmVersion.IntegralHeight = false;
          this.mVmVersion.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mVmVersion.LinkColor = System.Drawing.Color.Blue;
          this.mVmVersion.LinkLabel = false;
          this.mVmVersion.RadioButtonImage = null;
          this.mVmVersion.RadioButtonImageCount = 6;
          this.mVmVersion.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mVmVersion.Selected = false;
          this.mVmVersion.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mVmVersion.TagEx = null;
          resources.ApplyResources(this.mVmVersion, "mVmVersion");
          this.mVmVersion.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mVmVersion.TextEx = "";
          this.mVmVersion.TextWrap = false;
          this.mVmVersion.ToolTip = null;
          this.mVmVersion.TransparentColor = System.Drawing.Color.Empty;
          this.mVmVersion.ValidateValue = false;
          this.mVmVersion.WidthEx = 85;
          // 
          // mMemorySize
          // 
          this.mMemorySize.AllowDuplicateText = true;
          this.mMemorySize.AntiAliasedText = false;
          this.mMemorySize.CanCollapseExpand = false;
          this.mMemorySize.CanDisposeFont = true;
          this.mMemorySize.CanDrag = true;
          this.mMemorySize.CanEdit = false;
          this.mMemorySize.CanEditMultiSelect = false;
          this.mMemorySize.CanResize = true;
          this.mMemorySize.CanShowHide = true;
          this.mMemorySize.CanSort = true;
          this.mMemorySize.CheckBoxImage = null;
          this.mMemorySize.CheckBoxImageCount = 5;
          this.mMemorySize.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mMemorySize.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mMemorySize.CollapseExpandImage = null;
          this.mMemorySize.CollapseExpandImageCount = 2;
          this.mMemorySize.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mMemorySize.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mMemorySize.ColumnImage = null;
          this.mMemorySize.ColumnImageCount = 1;
          this.mMemorySize.ColumnImageCountEx = 1;
          this.mMemorySize.ColumnImageEx = null;
          this.mMemorySize.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DATE_TIME;
          this.mMemorySize.Custom = false;
          this.mMemorySize.Disabled = false;
          this.mMemorySize.HasCheckBox = false;
          this.mMemorySize.HasMultiLineText = false;
          this.mMemorySize.HasRadioButton = false;
          this.mMemorySize.HdrColumnImageCount = 1;
          this.mMemorySize.HdrImageIndex = 0;
          this.mMemorySize.HeaderImage = null;
          this.mMemorySize.Hidden = true;
          this.mMemorySize.ImageOffset = 4;
          this.mMemorySize.IntegralHeight = false;
          this.mMemorySize.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mMemorySize.LinkColor = System.Drawing.Color.Blue;
          this.mMemorySize.LinkLabel = false;
          this.mMemorySize.RadioButtonImage = null;
          this.mMemorySize.RadioButtonImageCount = 4;
          this.mMemorySize.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mMemorySize.Selected = false;
          this.mMemorySize.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mMemorySize.TagEx = null;
          resources.ApplyResources(this.mMemorySize, "mMemorySize");
          this.mMemorySize.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mMemorySize.TextEx = "";
          this.mMemorySize.TextWrap = false;
          this.mMemorySize.ToolTip = null;
          this.mMemorySize.TransparentColor = System.Drawing.Color.Empty;
          this.mMemorySize.ValidateValue = false;
          this.mMemorySize.WidthEx = 130;
          // 
          // mUptime
          // 
          this.mUptime.AllowDuplicateText = true;
          this.mUptime.AntiAliasedText = false;
          this.mUptime.CanCollapseExpand = false;
          this.mUptime.CanDisposeFont = true;
          this.mUptime.CanDrag = true;
          this.mUptime.CanEdit = false;
          this.mUptime.CanEditMultiSelect = false;
          this.mUptime.CanResize = true;
          this.mUptime.CanShowHide = true;
          this.mUptime.CanSort = true;
          this.mUptime.CheckBoxImage = null;
          this.mUptime.CheckBoxImageCount = 5;
          this.mUptime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mUptime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mUptime.CollapseExpandImage = null;
          this.mUptime.CollapseExpandImageCount = 2;
          this.mUptime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mUptime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mUptime.ColumnImage = null;
          this.mUptime.ColumnImageCount = 1;
          this.mUptime.ColumnImageCountEx = 1;
          this.mUptime.ColumnImageEx = null;
          this.mUptime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NUMBER;
          this.mUptime.Custom = false;
          this.mUptime.Disabled = false;
          this.mUptime.HasCheckBox = false;
          this.mUptime.HasMultiLineText = false;
          this.mUptime.HasRadioButton = false;
          this.mUptime.HdrColumnImageCount = 1;
          this.mUptime.HdrImageIndex = 0;
          this.mUptime.HeaderImage = null;
          this.mUptime.Hidden = true;
          this.mUptime.ImageOffset = 4;
          this.mUptime.IntegralHeight = false;
          this.mUptime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mUptime.LinkColor = System.Drawing.Color.Blue;
          this.mUptime.LinkLabel = false;
          this.mUptime.RadioButtonImage = null;
          this.mUptime.RadioButtonImageCount = 4;
          this.mUptime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mUptime.Selected = false;
          this.mUptime.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mUptime.TagEx = null;
          resources.ApplyResources(this.mUptime, "mUptime");
          this.mUptime.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mUptime.TextEx = "";
          this.mUptime.TextWrap = false;
          this.mUptime.ToolTip = null;
          this.mUptime.TransparentColor = System.Drawing.Color.Empty;
          this.mUptime.ValidateValue = false;
          this.mUptime.WidthEx = 120;
          // 
          // mIpAddress
          // 
          this.mIpAddress.AllowDuplicateText = true;
          this.mIpAddress.AntiAliasedText = false;
          this.mIpAddress.CanCollapseExpand = false;
          this.mIpAddress.CanDisposeFont = true;
          this.mIpAddress.CanDrag = true;
          this.mIpAddress.CanEdit = false;
          this.mIpAddress.CanEditMultiSelect = false;
          this.mIpAddress.CanResize = true;
          this.mIpAddress.CanShowHide = true;
          this.mIpAddress.CanSort = true;
          this.mIpAddress.CheckBoxImage = null;
          this.mIpAddress.CheckBoxImageCount = 5;
          this.mIpAddress.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mIpAddress.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mIpAddress.CollapseExpandImage = null;
          this.mIpAddress.CollapseExpandImageCount = 2;
          this.mIpAddress.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mIpAddress.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mIpAddress.ColumnImage = null;
          this.mIpAddress.ColumnImageCount = 1;
          this.mIpAddress.ColumnImageCountEx = 1;
          this.mIpAddress.ColumnImageEx = null;
          this.mIpAddress.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mIpAddress.Custom = false;
          this.mIpAddress.Disabled = false;
          this.mIpAddress.HasCheckBox = false;
          this.mIpAddress.HasMultiLineText = false;
          this.mIpAddress.HasRadioButton = false;
          this.mIpAddress.HdrColumnImageCount = 1;
          this.mIpAddress.HdrImageIndex = 0;
          this.mIpAddress.HeaderImage = null;
          this.mIpAddress.Hidden = true;
          this.mIpAddress.ImageOffset = 4;
          this.mIpAddress.IntegralHeight = false;
          this.mIpAddress.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mIpAddress.LinkColor = System.Drawing.Color.Blue;
          this.mIpAddress.LinkLabel = false;
          this.mIpAddress.RadioButtonImage = null;
          this.mIpAddress.RadioButtonImageCount = 4;
          this.mIpAddress.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mIpAddress.Selected = false;
          this.mIpAddress.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mIpAddress.TagEx = null;
          resources.ApplyResources(this.mIpAddress, "mIpAddress");
          this.mIpAddress.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mIpAddress.TextEx = "";
          this.mIpAddress.TextWrap = false;
          this.mIpAddress.ToolTip = null;
          this.mIpAddress.TransparentColor = System.Drawing.Color.Empty;
          this.mIpAddress.ValidateValue = false;
          this.mIpAddress.WidthEx = 100;
          // 
          // mToolsStatus
          // 
          this.mToolsStatus.AllowDuplicateText = true;
          this.mToolsStatus.AntiAliasedText = false;
          this.mToolsStatus.CanCollapseExpand = false;
          this.mToolsStatus.CanDisposeFont = true;
          this.mToolsStatus.CanDrag = true;
          this.mToolsStatus.CanEdit = false;
          this.mToolsStatus.CanEditMultiSelect = false;
          this.mToolsStatus.CanResize = true;
          this.mToolsStatus.CanShowHide = true;
          this.mToolsStatus.CanSort = true;
          this.mToolsStatus.CheckBoxImage = null;
          this.mToolsStatus.CheckBoxImageCount = 5;
          this.mToolsStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mToolsStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mToolsStatus.CollapseExpandImage = null;
          this.mToolsStatus.CollapseExpandImageCount = 2;
          this.mToolsStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mToolsStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mToolsStatus.ColumnImage = null;
          this.mToolsStatus.ColumnImageCount = 1;
          this.mToolsStatus.ColumnImageCountEx = 1;
          this.mToolsStatus.ColumnImageEx = null;
          this.mToolsStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mToolsStatus.Custom = false;
          this.mToolsStatus.Disabled = false;
          this.mToolsStatus.HasCheckBox = false;
          this.mToolsStatus.HasMultiLineText = false;
          this.mToolsStatus.HasRadioButton = false;
          this.mToolsStatus.HdrColumnImageCount = 1;
          this.mToolsStatus.HdrImageIndex = 0;
          this.mToolsStatus.HeaderImage = null;
          this.mToolsStatus.Hidden = true;
          this.mToolsStatus.ImageOffset = 4;
          this.mToolsStatus.IntegralHeight = false;
          this.mToolsStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mToolsStatus.LinkColor = System.Drawing.Color.Blue;
          this.mToolsStatus.LinkLabel = false;
          this.mToolsStatus.RadioButtonImage = null;
          this.mToolsStatus.RadioButtonImageCount = 4;
          this.mToolsStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mToolsStatus.Selected = false;
          this.mToolsStatus.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mToolsStatus.TagEx = null;
          resources.ApplyResources(this.mToolsStatus, "mToolsStatus");
          this.mToolsStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mToolsStatus.TextEx = "";
          this.mToolsStatus.TextWrap = false;
          this.mToolsStatus.ToolTip = null;
          this.mToolsStatus.TransparentColor = System.Drawing.Color.Empty;
          this.mToolsStatus.ValidateValue = false;
          this.mToolsStatus.WidthEx = 110;
          // 
          // mAlarmActions
          // 
          this.mAlarmActions.AllowDuplicateText = true;
          this.mAlarmActions.AntiAliasedText = false;
          this.mAlarmActions.CanCollapseExpand = false;
          this.mAlarmActions.CanDisposeFont = true;
          this.mAlarmActions.CanDrag = true;
          this.mAlarmActions.CanEdit = false;
          this.mAlarmActions.CanEditMultiSelect = false;
          this.mAlarmActions.CanResize = true;
          this.mAlarmActions.CanShowHide = true;
          this.mAlarmActions.CanSort = true;
          this.mAlarmActions.CheckBoxImage = null;
          this.mAlarmActions.CheckBoxImageCount = 5;
          this.mAlarmActions.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mAlarmActions.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mAlarmActions.CollapseExpandImage = null;
          this.mAlarmActions.CollapseExpandImageCount = 2;
          this.mAlarmActions.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mAlarmActions.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mAlarmActions.ColumnImage = null;
          this.mAlarmActions.ColumnImageCount = 1;
          this.mAlarmActions.ColumnImageCountEx = 1;
          this.mAlarmActions.ColumnImageEx = null;
          this.mAlarmActions.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mAlarmActions.Custom = false;
          this.mAlarmActions.Disabled = false;
          this.mAlarmActions.HasCheckBox = false;
          this.mAlarmActions.HasMultiLineText = false;
          this.mAlarmActions.HasRadioButton = false;
          this.mAlarmActions.HdrColumnImageCount = 1;
          this.mAlarmActions.HdrImageIndex = 0;
          this.mAlarmActions.HeaderImage = null;
          this.mAlarmActions.Hidden = false;
          this.mAlarmActions.ImageOffset = 4;
          this.mAlarmActions.IntegralHeight = false;
          this.mAlarmActions.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mAlarmActions.LinkColor = System.Drawing.Color.Blue;
          this.mAlarmActions.LinkLabel = false;
          this.mAlarmActions.RadioButtonImage = null;
          this.mAlarmActions.RadioButtonImageCount = 4;
          this.mAlarmActions.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mAlarmActions.Selected = false;
          this.mAlarmActions.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mAlarmActions.TagEx = null;
          resources.ApplyResources(this.mAlarmActions, "mAlarmActions");
          this.mAlarmActions.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mAlarmActions.TextEx = "";
          this.mAlarmActions.TextWrap = false;
          this.mAlarmActions.ToolTip = null;
          this.mAlarmActions.TransparentColor = System.Drawing.Color.Empty;
          this.mAlarmActions.ValidateValue = false;
          this.mAlarmActions.WidthEx = 110;
          // 
          // mToolsVersionStatus
          // 
          this.mToolsVersionStatus.AllowDuplicateText = true;
          this.mToolsVersionStatus.AntiAliasedText = false;
          this.mToolsVersionStatus.CanCollapseExpand = false;
          this.mToolsVersionStatus.CanDisposeFont = true;
          this.mToolsVersionStatus.CanDrag = true;
          this.mToolsVersionStatus.CanEdit = false;
          this.mToolsVersionStatus.CanEditMultiSelect = false;
          this.mToolsVersionStatus.CanResize = true;
          this.mToolsVersionStatus.CanShowHide = true;
          this.mToolsVersionStatus.CanSort = true;
          this.mToolsVersionStatus.CheckBoxImage = null;
          this.mToolsVersionStatus.CheckBoxImageCount = 5;
          this.mToolsVersionStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UNCHECKED;
          this.mToolsVersionStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mToolsVersionStatus.CollapseExpandImage = null;
          this.mToolsVersionStatus.CollapseExpandImageCount = 2;
          this.mToolsVersionStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mToolsVersionStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WINDOWS;
          this.mToolsVersionStatus.ColumnImage = null;
          this.mToolsVersionStatus.ColumnImageCount = 1;
          this.mToolsVersionStatus.ColumnImageCountEx = 1;
          this.mToolsVersionStatus.ColumnImageEx = null;
          this.mToolsVersionStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.STRING;
          this.mToolsVersionStatus.Custom = false;
          this.mToolsVersionStatus.Disabled = false;
          this.mToolsVersionStatus.HasCheckBox = false;
          this.mToolsVersionStatus.HasMultiLineText = false;
          this.mToolsVersionStatus.HasRadioButton = false;
          this.mToolsVersionStatus.HdrColumnImageCount = 1;
          this.mToolsVersionStatus.HdrImageIndex = 0;
          this.mToolsVersionStatus.HeaderImage = null;
          this.mToolsVersionStatus.Hidden = true;
          this.mToolsVersionStatus.ImageOffset = 4;
          this.mToolsVersionStatus.IntegralHeight = false;
          this.mToolsVersionStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HOVER;
          this.mToolsVersionStatus.LinkColor = System.Drawing.Color.Blue;
          this.mToolsVersionStatus.LinkLabel = false;
          this.mToolsVersionStatus.RadioButtonImage = null;
          this.mToolsVersionStatus.RadioButtonImageCount = 4;
          this.mToolsVersionStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mToolsVersionStatus.Selected = false;
          this.mToolsVersionStatus.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mToolsVersionStatus.TagEx = null;
          resources.ApplyResources(this.mToolsVersionStatus, "mToolsVersionStatus");
          this.mToolsVersionStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
          this.mToolsVersionStatus.TextEx = "";
          this.mToolsVersionStatus.TextWrap = false;
          this.mToolsVersionStatus.ToolTip = null;
          this.mToolsVersionStatus.TransparentColor = System.Drawing.Color.Empty;
          this.mToolsVersionStatus.ValidateValue = false;
          this.mToolsVersionStatus.WidthEx = 110;
          // 
          // SolutionVmView
          // 
          this.AutoArrangeButtons = false;
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.White;
          this.Controls.Add(this.mCheckBoxPanel);
          this.Controls.Add(this.mVmList);
          this.Name = "SolutionVmView";
          this.ViewID = EvteTo.CustomControls.ViewID.VIRTUAL_MACHINES;
          this.ViewType = EvteTo.CustomControls.ViewType.VIRTUALMACHINE;
          this.mCheckBoxPanel.ResumeLayout(false);
          this.mCheckBoxPanel.PerformLayout();
          this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// The VM list that fills the view and receives every delegated call.
      /// </summary>
      private VmList mVmList;
      /// <summary>
      /// The first column. It holds the 25 row images from InitImages and is one of the default
      /// filter columns.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mName;
      private EvteTo.CustomControls.ColumnHeaderEx mType;
      private EvteTo.CustomControls.ColumnHeaderEx mState;
      private EvteTo.CustomControls.ColumnHeaderEx mStatus;
      private EvteTo.CustomControls.ColumnHeaderEx mHost;
      private EvteTo.CustomControls.ColumnHeaderEx mGuestOs;
      private EvteTo.CustomControls.ColumnHeaderEx mVmVersion;
      private EvteTo.CustomControls.ColumnHeaderEx mMemorySize;
      private EvteTo.CustomControls.ColumnHeaderEx mUptime;
      private EvteTo.CustomControls.ColumnHeaderEx mIpAddress;
      private EvteTo.CustomControls.ColumnHeaderEx mToolsStatus;
      private EvteTo.CustomControls.ColumnHeaderEx mGuestMemory;
      private EvteTo.CustomControls.ColumnHeaderEx mAlarmActions;
      private System.Windows.Forms.Panel mCheckBoxPanel;
      /// <summary>
      /// The only box the designer checks at start, so the first SetShowing call yields
      /// Showing.Server.
      /// </summary>
      private System.Windows.Forms.CheckBox mServerCheckBox;
      private System.Windows.Forms.CheckBox mAgentsCheckBox;
      private System.Windows.Forms.CheckBox mManagedByCheckBox;
      /// <summary>
      /// Its four status images are added in InitImages, which replaces the designer's count of 1.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mToolsVersionStatus;
   }
}
