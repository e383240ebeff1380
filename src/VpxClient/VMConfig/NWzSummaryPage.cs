/*
 * Drives the last page of a virtual machine wizard: it shows the accumulated summary, offers
 * checkboxes for what follows Finish, and fetches datastore recommendations from the server for
 * storage pod placements. The constructors pick texts, the help ID and checkbox visibility by
 * wizard mode or PageMode. OnActivate clears earlier storage outputs, starts RecommendDatastores
 * when a pod is involved, settles the checkboxes and sets the Finish caption.
 * OnRecommendDatastoresCompleted writes the placement outputs to the wizard and rebuilds the
 * summary. The checkbox handlers share DetermineNextState and
 * DetermineRecommendationsCheckBoxState, and mRecommendationsResult with mCancelRecommendations
 * links storage changes to cancelling the next request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common;
using static VpxClient.GOSInstall.EasyInstall;
using VpxClient.VMMigration;
using VpxClient.ImageCustomization;
using VpxClientCommon.SchedulableWizardFramework;
using Vim = QuabeVia;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.VMConfig {

   /// <summary>
   /// All wizard outputs, such as recommended datastores, placement spec and result, and the
   /// rules-only flag, are written to the owning NWz wizard held in mNWz, not kept on the page.
   /// </summary>
   public class NWzSummaryPage : TocWzPage {
      /// <summary>
      /// Unknown is the enum default, so the single-argument constructor leaves mPageMode as
      /// Unknown and ValidateData then skips its install check.
      /// </summary>
      public enum PageMode {
         Unknown,
         VMSummary,
         EasyInstallSummary,
      }
      private IContainer components;
      /// <summary>
      /// Two columns, option and value, with no visible header. Its Loading flag is true only while
      /// a placement request is pending.
      /// </summary>
      EvteTo.CustomControls.ListViewEx mSummaryList;
      /// <summary>
      /// The role depends on the wizard mode. In Normal mode EditAfter reads it as the edit-after
      /// choice. In clone and deploy modes OnExtraCheckedChanged copies it into
      /// OutCloneSpec.PowerOn.
      /// </summary>
      protected System.Windows.Forms.CheckBox mExtraCheckbox;
      protected System.Windows.Forms.CheckBox mEditVMSettingsCheckbox;
      private System.Windows.Forms.PictureBox icnWarning;
      protected System.Windows.Forms.Label mWhenFinishLabel;
      protected System.Windows.Forms.Label mSummaryLabel;
      protected System.Windows.Forms.Label mWarningLabel;
      /// <summary>
      /// Stays true until the first StoreInitialSettings call captures the checkbox defaults.
      /// RestoreInitialSettings does nothing while it is true.
      /// </summary>
      protected bool mFirstActivation = true;
      protected bool mExtraDefault;
      protected bool mEditVMSettingsDefault;
      protected System.Windows.Forms.CheckBox mShowRecommendationsCheckBox;
      private PageMode mPageMode;
      EvteTo.CustomControls.ColumnHeaderEx mOptionsColumn;
      EvteTo.CustomControls.ColumnHeaderEx mValueColumn;
      /// <summary>
      /// The last placement result from the server. While it is non-null, a storage change marks it
      /// for cancellation before the next request.
      /// </summary>
      Vmomi.StorageDrs.StoragePlacementResult mRecommendationsResult;
      protected System.Windows.Forms.CheckBox mPowerOnCheckBox;
      /// <summary>
      /// Written in OnActivate for OVF import from the power-on privilege check.
      /// </summary>
      bool? mHadPowerOnPrivilege;
      /// <summary>
      /// Set by OnStorageChanged, then read and always cleared by RecommendDatastores.
      /// </summary>
      bool mCancelRecommendations;
      /// <summary>
      /// Defaults to true, so with the privilege the OVF power-on box stays user-editable unless a
      /// caller turns this off.
      /// </summary>
      bool mModifyAutoPowerOnEnabled = true;
      /// <summary>
      /// Null means no recommendation, and the power-on box keeps its current check state.
      /// </summary>
      bool? mAutoPowerOnRecommendation;
      protected System.Windows.Forms.CheckBox mEditSDRSRulesOnly;
      private System.Windows.Forms.Panel mBottomWarningPanel;
      private System.Windows.Forms.Panel mLeftCheckboxPanel;
      private System.Windows.Forms.Panel mRightCheckboxPanel;
      private System.Windows.Forms.TableLayoutPanel mCheckboxesTable;
      protected NWz mNWz;

      /// <summary>
      /// Reads the box directly, whether or not it is visible or enabled.
      /// </summary>
      public bool EditSDRSRulesOnly {
         get {
            return this.mEditSDRSRulesOnly.Checked;
         }
      }

      /// <summary>
      /// Applied only in OVF import mode, on activation, and only when the user holds the power-on
      /// privilege.
      /// </summary>
      public bool? AutoPowerOnRecommendation {
         get {
            return this.mAutoPowerOnRecommendation;
         }
         set {
            this.mAutoPowerOnRecommendation = value;
         }
      }

      /// <summary>
      /// Takes effect only in OVF import mode with the power-on privilege, where it becomes the
      /// power-on box's Enabled state.
      /// </summary>
      public bool ModifyAutoPowerOnEnabled {
         set {
            this.mModifyAutoPowerOnEnabled = value;
         }
         get {
            return this.mModifyAutoPowerOnEnabled;
         }
      }

      /// <summary>
      /// A scheduled task never edits afterwards. New mode reads the extra checkbox, clone and
      /// deploy read the edit-settings checkbox, and every other mode returns false.
      /// </summary>
      public bool EditAfter {
         get {
            if (this.mNWz.IsScheduling) {
               return false;
            }
            if (this.mNWz.Mode == NWzModes.Normal) {
               return this.mExtraCheckbox.Checked;
            }
            return (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) && this.mEditVMSettingsCheckbox.Checked;
         }
         set {
            // In OvfImport and any other mode besides Normal, Clone and Deploy, the assigned value
            // is dropped.
            VpxDebug.Assert(!this.mNWz.IsScheduling, "EditAfter misused!");
            if (this.mNWz.Mode == NWzModes.Normal) {
               this.mExtraCheckbox.Checked = value;
               return;
            }
            if (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) {
               this.mEditVMSettingsCheckbox.Checked = value;
            }
         }
      }

      /// <summary>
      /// A null argument leaves the current value, so the title and subtitle can be changed
      /// separately.
      /// </summary>
      public void SetTitles(string title, string subtitle) {
         if (title != null)
            this.mTitle = title;
         if (subtitle != null)
            this.mSubtitle = subtitle;
      }

      /// <summary>
      /// PolishPageLook runs again because the finish label's visibility depends on whether its
      /// text is empty.
      /// </summary>
      public void SetDescriptiveText(string label1, string label2) {
         if (label1 != null) {
            this.mWhenFinishLabel.Text = label1;
         }
         if (label2 != null) {
            this.mSummaryLabel.Text = label2;
         }
         this.PolishPageLook();
      }

      /// <summary>
      /// GetPageHelpContext replaces this ID once the wizard is scheduling.
      /// </summary>
      public void SetHelpID(string id) {
         this.mPageContextID = id;
      }

      /// <summary>
      /// Hides the extra and edit-settings checkboxes and leaves the power-on box alone. In Normal
      /// mode a later OnActivate sets the extra checkbox visible again.
      /// </summary>
      public void ForceHidePowerOn() {
         this.mExtraCheckbox.Hide();
         this.mEditVMSettingsCheckbox.Hide();
      }

      public bool PopUpRecommendationsAfter() {
         return this.mShowRecommendationsCheckBox.Checked;
      }

      /// <summary>
      /// Builds the controls only. No wizard is attached, so mNWz stays null.
      /// </summary>
      public NWzSummaryPage() {
         this.InitializeComponent();
      }

      /// <summary>
      /// Both storage events feed OnStorageChanged, so a change to the pod or a disk's storage
      /// marks a pending result for cancellation.
      /// </summary>
      public NWzSummaryPage(TocWizard myBoss)
         : base(myBoss) {
         // Controls must exist before the icon, labels and handlers below touch them.
         this.InitializeComponent();
         this.icnWarning.Image = Localization.Resource.GetImage("icons/warning"); 

         // The cast throws InvalidCastException when myBoss is not an NWz.
         this.mNWz = (NWz) myBoss;
         this.mNWz.OutStoragePodChanged += new System.EventHandler(OnStorageChanged);
         this.mNWz.DiskBuilder.StorageChanged += new EventHandler(OnStorageChanged);

         // OVF import gets its own texts and help ID. Every other mode shares the generic title,
         // with a deploy-specific help ID.
         if (this.mNWz.Mode == NWzModes.OvfImport) {
            this.mTitle = Localization.Resource.GetString("NWz.SummaryPage.ImportTitle");
            this.mSubtitle = Localization.Resource.GetString("NWz.SummaryPage.ImportSubtitle");
            this.mWhenFinishLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.ImportFinishLabel");
            this.mSummaryLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.ImportSummaryLabel");
            this.mPageContextID = "IDH_IMPORTVM_COMPLETE";
         } else {
            this.mTitle = Localization.Resource.GetString("NWz.SummaryPage.Title");
            this.mSubtitle = Localization.Resource.GetString("NWz.SummaryPage.Subtitle");
            // An empty label is hidden by PolishPageLook.
            this.mWhenFinishLabel.Text = "";
            this.mSummaryLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.SummaryLabel");
            if (this.mNWz.Mode == NWzModes.Deploy) {
               this.mPageContextID = "IDH_DEPLOY_COMPLETE";
            } else {
               this.mPageContextID = "IDH_NEW_VM_COMPLETE";
            }
         }
         this.mGroupDepth = 0;
         this.mSummaryOption = string.Empty;

         // Clone and deploy are tested before scheduling, so a scheduled clone still has its
         // edit-settings box here. OnActivate hides both boxes later whenever the wizard is
         // scheduling.
         if (this.mNWz.Mode == NWzModes.Clone
               || this.mNWz.Mode == NWzModes.Deploy) {
            this.mExtraCheckbox.Hide();
         } else if (this.mNWz.IsScheduling) {
            this.mExtraCheckbox.Hide();
            this.mEditVMSettingsCheckbox.Hide();
         } else {
            this.mEditVMSettingsCheckbox.Hide();
         }
         this.mTocEntry = Localization.Resource.GetString("TocWizard.Summary.TOCstring");
      }

      /// <summary>
      /// Used for the guest easy-install pages. Unlike the other constructor, it subscribes to no
      /// storage events and sets no warning icon image.
      /// </summary>
      public NWzSummaryPage(TocWizard myBoss, PageMode mode)
         : base(myBoss) {
         this.InitializeComponent();

         this.mNWz = (NWz) myBoss;
         this.mPageMode = mode;

         if (mode == PageMode.VMSummary) {
            this.mTitle = Localization.Resource.GetString("NWz.SummaryPage.EasyInstall.Title");
            this.mSubtitle = Localization.Resource.GetString("NWz.SummaryPage.Subtitle");
            this.mTocEntry = Localization.Resource.GetString("NWz.SummaryPage.EasyInstall.TOCEntry");
            this.mWhenFinishLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.EasyInstall.NextLabel");
            this.mSummaryLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.SummaryLabel");
            this.mPageContextID = "IDH_EZINSTALL_CONFIRM_VM_SETTINGS";
         }

         if (mode == PageMode.EasyInstallSummary) {
            this.mTitle = Localization.Resource.GetString("NWz.SummaryPage.RTC.Title");
            this.mSubtitle = Localization.Resource.GetString("NWz.SummaryPage.RTC.Subtitle");
            this.mTocEntry = Localization.Resource.GetString("NWz.SummaryPage.RTC.TOCEntry");
            this.mWhenFinishLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.RTC.NextLabel");
            this.mSummaryLabel.Text = Localization.Resource.GetString("NWz.SummaryPage.RTC.SummaryLabel");
            // The extra box is hidden only for the ready-to-complete page. The VM summary page
            // keeps the designer state.
            this.mExtraCheckbox.Visible = false;
            this.mPageContextID = "IDH_EZINSTALL_READY_TO_COMPLETE";
         }

         this.mGroupDepth = 0;
         this.mSummaryOption = string.Empty;

         if (this.mNWz.IsScheduling) {
            this.mExtraCheckbox.Hide();
            this.mEditVMSettingsCheckbox.Hide();
         } else {
            this.mEditVMSettingsCheckbox.Hide();
         }

         this.mEditVMSettingsCheckbox.Visible = false;
         this.mWarningLabel.Visible = false;
         this.icnWarning.Visible = false;

         this.mPageContextID = "IDH_NEW_VM_COMPLETE";
      }

      /// <summary>
      /// When a guest install is chosen and the install config check fails, the user must answer
      /// Yes to proceed. The default button is No, and any other answer keeps the wizard on this
      /// page.
      /// </summary>
      public override PageValidationResult ValidateData() {
         if (this.mPageMode == PageMode.VMSummary && this.mNWz.EasyInstall.InstallMode != EasyInstallMode.NoInstall) {
            ((TocWizard) this.mNWz).OKToFinish();
            // CheckInstallConfig fills this through ref with the text shown in the warning dialog.
            string block = string.Empty;
            if (!this.mNWz.EasyInstall.CheckInstallConfig(this.mNWz.OutConfig, ref block)) {
               if (Dialogs.ShowWarning(block, Localization.Resource.GetString("NWz.SummaryPage.EasyInstall.WarningBox.Caption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                  return PageValidationResult.Failure;
               }
               // InstallConfigResult becomes true on both paths: when the check passed, and when
               // the user accepted the warning.
               this.mNWz.EasyInstall.InstallConfigResult = true;
            } else {
               this.mNWz.EasyInstall.InstallConfigResult = true;
            }
         }

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Releases the designer component container along with the base page resources.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && this.components != null) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates and lays out every control. Text, sizes and positions come from the page's
      /// resources. The checkbox handlers are attached here, so any Checked change made later in
      /// the constructors fires them.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzSummaryPage));
         this.mWhenFinishLabel = new System.Windows.Forms.Label();
         this.mSummaryLabel = new System.Windows.Forms.Label();
         this.mSummaryList = new EvteTo.CustomControls.ListViewEx();
         this.mOptionsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mValueColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.icnWarning = new System.Windows.Forms.PictureBox();
         this.mWarningLabel = new System.Windows.Forms.Label();
         this.mExtraCheckbox = new System.Windows.Forms.CheckBox();
         this.mEditVMSettingsCheckbox = new System.Windows.Forms.CheckBox();
         this.mShowRecommendationsCheckBox = new System.Windows.Forms.CheckBox();
         this.mPowerOnCheckBox = new System.Windows.Forms.CheckBox();
         this.mEditSDRSRulesOnly = new System.Windows.Forms.CheckBox();
         this.mBottomWarningPanel = new System.Windows.Forms.Panel();
         this.mLeftCheckboxPanel = new System.Windows.Forms.Panel();
         this.mRightCheckboxPanel = new System.Windows.Forms.Panel();
         this.mCheckboxesTable = new System.Windows.Forms.TableLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.icnWarning)).BeginInit();
         this.mBottomWarningPanel.SuspendLayout();
         this.mLeftCheckboxPanel.SuspendLayout();
         this.mRightCheckboxPanel.SuspendLayout();
         this.mCheckboxesTable.SuspendLayout();
         this.SuspendLayout();
         // 
         // mWhenFinishLabel
         // 
         resources.ApplyResources(this.mWhenFinishLabel, "mWhenFinishLabel");
         this.mWhenFinishLabel.Name = "mWhenFinishLabel";
         // 
         // mSummaryLabel
         // 
         resources.ApplyResources(this.mSummaryLabel, "mSummaryLabel");
         this.mSummaryLabel.Name = "mSummaryLabel";
         // 
         // mSummaryList
         // 
         this.mSummaryList.AllowColumnReorder = true;
         this.mSummaryList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mSummaryList.AntiAliasedText = false;
         this.mSummaryList.ApplyMultiSelectionChanges = false;
         this.mSummaryList.AutoArrange = false;
         this.mSummaryList.AutoResizeVertical = false;
         this.mSummaryList.AutoSizeColumn = true;
         this.mSummaryList.AutoSizeLastCol = false;
         this.mSummaryList.CacheFilteredItems = false;
         this.mSummaryList.CanSelectColumn = false;
         this.mSummaryList.CanSelectSubItem = false;
         this.mSummaryList.CanShowHeaderContextMenu = true;
         this.mSummaryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mSummaryList.CenterDraw = true;
         this.mSummaryList.ChangeSelectionOnRightClick = true;
         this.mSummaryList.CollapseExpandColumn = null;
         this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOptionsColumn,
            this.mValueColumn});
         this.mSummaryList.ColumnsEx.Add(this.mOptionsColumn);
         this.mSummaryList.ColumnsEx.Add(this.mValueColumn);
         this.mSummaryList.ComboBoxAutoSuggest = false;
         this.mSummaryList.DefaultFilterColumns = null;
         this.mSummaryList.DefaultImageColumn = 0;
         this.mSummaryList.DefaultImageColumnIndex = -1;
         this.mSummaryList.DefaultInlineEditColumnIndex = -1;
         this.mSummaryList.DefaultShowFiltering = false;
         this.mSummaryList.DesignProp = true;
         this.mSummaryList.DisplayMessage = "";
         resources.ApplyResources(this.mSummaryList, "mSummaryList");
         this.mSummaryList.DoubleBuffer = true;
         this.mSummaryList.DrawGrid = false;
         this.mSummaryList.EnableClipboardCopying = true;
         this.mSummaryList.EnableContextMenu = true;
         this.mSummaryList.EnableDelete = false;
         this.mSummaryList.EnableDrag = true;
         this.mSummaryList.EnableRename = true;
         this.mSummaryList.EnableSetRedraw = true;
         this.mSummaryList.EnableShowInView = false;
         this.mSummaryList.EnableShowInViewColor = false;
         this.mSummaryList.EnableSubitemSelection = false;
         this.mSummaryList.EndDrag = false;
         this.mSummaryList.EndTrack = false;
         this.mSummaryList.EscapeEdit = false;
         this.mSummaryList.FullRowSelect = true;
         this.mSummaryList.HasEmbeddedControls = false;
         this.mSummaryList.HasFilterControl = false;
         this.mSummaryList.HeaderColumnsWidthProp = "";
         this.mSummaryList.HeaderControlHeight = 0;
         this.mSummaryList.HeaderControlIntegral = 1;
         this.mSummaryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mSummaryList.InitialExpandState = true;
         this.mSummaryList.InsertItems = false;
         this.mSummaryList.IntegralHeight = false;
         this.mSummaryList.ItemHeight = 17;
         this.mSummaryList.Loading = false;
         this.mSummaryList.MatrixView = false;
         this.mSummaryList.MaxLengthInlineEditing = 80;
         this.mSummaryList.MultiSelect = false;
         this.mSummaryList.Name = "mSummaryList";
         this.mSummaryList.PropagateCheckboxStates = true;
         this.mSummaryList.RemoveSelectionOnClick = true;
         this.mSummaryList.RemovingItems = false;
         this.mSummaryList.SavePropWhenDestroyed = false;
         this.mSummaryList.SavePropWhenModified = true;
         this.mSummaryList.ShowLines = false;
         this.mSummaryList.SortedColumnProp = "";
         this.mSummaryList.SubitemSelectionIndex = -1;
         this.mSummaryList.TopLevelContextMenu = true;
         this.mSummaryList.UseCompatibleStateImageBehavior = false;
         this.mSummaryList.UseDefaultLinkColor = true;
         this.mSummaryList.UseHeaderFont = true;
         this.mSummaryList.UseInitialExpandState = true;
         this.mSummaryList.View = System.Windows.Forms.View.Details;
         // 
         // mOptionsColumn
         // 
         this.mOptionsColumn.AllowDuplicateText = true;
         this.mOptionsColumn.AntiAliasedText = false;
         this.mOptionsColumn.CanCollapseExpand = false;
         this.mOptionsColumn.CanDisposeFont = true;
         this.mOptionsColumn.CanDrag = false;
         this.mOptionsColumn.CanEdit = false;
         this.mOptionsColumn.CanEditMultiSelect = false;
         this.mOptionsColumn.CanResize = false;
         this.mOptionsColumn.CanShowHide = false;
         this.mOptionsColumn.CanSort = false;
         this.mOptionsColumn.CheckBoxImage = null;
         this.mOptionsColumn.CheckBoxImageCount = 5;
         this.mOptionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
         this.mOptionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mOptionsColumn.CollapseExpandImage = null;
         this.mOptionsColumn.CollapseExpandImageCount = 2;
         this.mOptionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mOptionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mOptionsColumn.ColumnImage = null;
         this.mOptionsColumn.ColumnImageCount = 1;
         this.mOptionsColumn.ColumnImageCountEx = 1;
         this.mOptionsColumn.ColumnImageEx = null;
         this.mOptionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mOptionsColumn.Custom = false;
         this.mOptionsColumn.Disabled = false;
         this.mOptionsColumn.HasCheckBox = false;
         this.mOptionsColumn.HasMultiLineText = false;
         this.mOptionsColumn.HasRadioButton = false;
         this.mOptionsColumn.HdrColumnImageCount = 1;
         this.mOptionsColumn.HdrImageIndex = 0;
         this.mOptionsColumn.HeaderImage = null;
         this.mOptionsColumn.Hidden = false;
         this.mOptionsColumn.ImageOffset = 4;
         this.mOptionsColumn.IntegralHeight = false;
         this.mOptionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mOptionsColumn.LinkColor = System.Drawing.Color.Blue;
         this.mOptionsColumn.LinkLabel = false;
         this.mOptionsColumn.RadioButtonImage = null;
         this.mOptionsColumn.RadioButtonImageCount = 6;
         this.mOptionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mOptionsColumn.Selected = false;
         this.mOptionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mOptionsColumn.TagEx = null;
         resources.ApplyResources(this.mOptionsColumn, "mOptionsColumn");
         this.mOptionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.SingleLine;
         this.mOptionsColumn.TextEx = "";
         this.mOptionsColumn.TextWrap = false;
         this.mOptionsColumn.ToolTip = null;
         this.mOptionsColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mOptionsColumn.ValidateValue = false;
         this.mOptionsColumn.WidthEx = 210;
         // 
         // mValueColumn
         // 
         this.mValueColumn.AllowDuplicateText = true;
         this.mValueColumn.AntiAliasedText = false;
         this.mValueColumn.CanCollapseExpand = false;
         this.mValueColumn.CanDisposeFont = true;
         this.mValueColumn.CanDrag = true;
         this.mValueColumn.CanEdit = false;
         this.mValueColumn.CanEditMultiSelect = false;
         this.mValueColumn.CanResize = true;
         this.mValueColumn.CanShowHide = false;
         this.mValueColumn.CanSort = true;
         this.mValueColumn.CheckBoxImage = null;
         this.mValueColumn.CheckBoxImageCount = 5;
         this.mValueColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
         this.mValueColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.CollapseExpandImage = null;
         this.mValueColumn.CollapseExpandImageCount = 2;
         this.mValueColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mValueColumn.ColumnImage = null;
         this.mValueColumn.ColumnImageCount = 1;
         this.mValueColumn.ColumnImageCountEx = 1;
         this.mValueColumn.ColumnImageEx = null;
         this.mValueColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mValueColumn.Custom = false;
         this.mValueColumn.Disabled = false;
         this.mValueColumn.HasCheckBox = false;
         this.mValueColumn.HasMultiLineText = false;
         this.mValueColumn.HasRadioButton = false;
         this.mValueColumn.HdrColumnImageCount = 1;
         this.mValueColumn.HdrImageIndex = 0;
         this.mValueColumn.HeaderImage = null;
         this.mValueColumn.Hidden = false;
         this.mValueColumn.ImageOffset = 4;
         this.mValueColumn.IntegralHeight = false;
         this.mValueColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mValueColumn.LinkColor = System.Drawing.Color.Blue;
         this.mValueColumn.LinkLabel = false;
         this.mValueColumn.RadioButtonImage = null;
         this.mValueColumn.RadioButtonImageCount = 6;
         this.mValueColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.Selected = false;
         this.mValueColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mValueColumn.TagEx = null;
         this.mValueColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.SingleLine;
         this.mValueColumn.TextEx = "";
         this.mValueColumn.TextWrap = true;
         this.mValueColumn.ToolTip = null;
         this.mValueColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.ValidateValue = false;
         resources.ApplyResources(this.mValueColumn, "mValueColumn");
         this.mValueColumn.WidthEx = 190;
         // 
         // icnWarning
         // 
         resources.ApplyResources(this.icnWarning, "icnWarning");
         this.icnWarning.Name = "icnWarning";
         this.icnWarning.TabStop = false;
         // 
         // mWarningLabel
         // 
         resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
         this.mWarningLabel.Name = "mWarningLabel";
         // 
         // mExtraCheckbox
         // 
         resources.ApplyResources(this.mExtraCheckbox, "mExtraCheckbox");
         this.mExtraCheckbox.Name = "mExtraCheckbox";
         this.mExtraCheckbox.CheckedChanged += new System.EventHandler(this.OnExtraCheckedChanged);
         // 
         // mEditVMSettingsCheckbox
         // 
         resources.ApplyResources(this.mEditVMSettingsCheckbox, "mEditVMSettingsCheckbox");
         this.mEditVMSettingsCheckbox.Name = "mEditVMSettingsCheckbox";
         this.mEditVMSettingsCheckbox.CheckedChanged += new System.EventHandler(this.mEditVMSettingsCheckbox_CheckedChanged);
         // 
         // mShowRecommendationsCheckBox
         // 
         resources.ApplyResources(this.mShowRecommendationsCheckBox, "mShowRecommendationsCheckBox");
         this.mShowRecommendationsCheckBox.Name = "mShowRecommendationsCheckBox";
         this.mShowRecommendationsCheckBox.CheckedChanged += new System.EventHandler(this.mShowRecommendationsCheckBox_CheckedChanged);
         // 
         // mPowerOnCheckBox
         // 
         resources.ApplyResources(this.mPowerOnCheckBox, "mPowerOnCheckBox");
         this.mPowerOnCheckBox.Name = "mPowerOnCheckBox";
         this.mPowerOnCheckBox.CheckedChanged += new System.EventHandler(this.mPowerOnCheckBox_CheckedChanged);
         // 
         // mEditSDRSRulesOnly
         // 
         resources.ApplyResources(this.mEditSDRSRulesOnly, "mEditSDRSRulesOnly");
         this.mEditSDRSRulesOnly.Name = "mEditSDRSRulesOnly";
         this.mEditSDRSRulesOnly.CheckedChanged += new System.EventHandler(this.mEditSDRSRulesOnly_CheckedChanged);
         // 
         // mBottomWarningPanel
         // 
         this.mBottomWarningPanel.Controls.Add(this.mWarningLabel);
         this.mBottomWarningPanel.Controls.Add(this.icnWarning);
         resources.ApplyResources(this.mBottomWarningPanel, "mBottomWarningPanel");
         this.mBottomWarningPanel.Name = "mBottomWarningPanel";
         // 
         // mLeftCheckboxPanel
         // 
         resources.ApplyResources(this.mLeftCheckboxPanel, "mLeftCheckboxPanel");
         this.mLeftCheckboxPanel.Controls.Add(this.mPowerOnCheckBox);
         this.mLeftCheckboxPanel.Controls.Add(this.mShowRecommendationsCheckBox);
         this.mLeftCheckboxPanel.Controls.Add(this.mExtraCheckbox);
         this.mLeftCheckboxPanel.Name = "mLeftCheckboxPanel";
         // 
         // mRightCheckboxPanel
         // 
         resources.ApplyResources(this.mRightCheckboxPanel, "mRightCheckboxPanel");
         this.mRightCheckboxPanel.Controls.Add(this.mEditVMSettingsCheckbox);
         this.mRightCheckboxPanel.Controls.Add(this.mEditSDRSRulesOnly);
         this.mRightCheckboxPanel.Name = "mRightCheckboxPanel";
         // 
         // mCheckboxesTable
         // 
         resources.ApplyResources(this.mCheckboxesTable, "mCheckboxesTable");
         this.mCheckboxesTable.Controls.Add(this.mLeftCheckboxPanel, 0, 0);
         this.mCheckboxesTable.Controls.Add(this.mRightCheckboxPanel, 1, 0);
         this.mCheckboxesTable.Name = "mCheckboxesTable";
         // 
         // NWzSummaryPage
         // 
         this.Controls.Add(this.mSummaryList);
         this.Controls.Add(this.mCheckboxesTable);
         this.Controls.Add(this.mBottomWarningPanel);
         this.Controls.Add(this.mSummaryLabel);
         this.Controls.Add(this.mWhenFinishLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzSummaryPage";
         ((System.ComponentModel.ISupportInitialize)(this.icnWarning)).EndInit();
         this.mBottomWarningPanel.ResumeLayout(false);
         this.mBottomWarningPanel.PerformLayout();
         this.mLeftCheckboxPanel.ResumeLayout(false);
         this.mLeftCheckboxPanel.PerformLayout();
         this.mRightCheckboxPanel.ResumeLayout(false);
         this.mRightCheckboxPanel.PerformLayout();
         this.mCheckboxesTable.ResumeLayout(false);
         this.mCheckboxesTable.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      /// <summary>
      /// Each activation clears the storage outputs left by an earlier visit. Without this, a stale
      /// datastore recommendation could be applied when no new request is made or when the new one
      /// fails.
      /// </summary>
      public override void OnActivate() {
         // Both SDRS boxes start hidden on every visit. RecommendDatastores shows them again only
         // when a placement request is made.
         this.mShowRecommendationsCheckBox.Visible = false;
         this.mEditSDRSRulesOnly.Visible = false;
         this.mNWz.OutRecommendedDatastore = null;
         this.mNWz.OutRecommendedDatastoreName = string.Empty;
         this.mNWz.OutRecommendationsToApply = null;
         this.mNWz.OutStoragePlacementResult = null;
         // A placement request is sent only for a non-scheduled task that involves a storage pod
         // or per-VM SDRS settings. Scheduled tasks skip it and leave the outputs above cleared.
         if (!this.mNWz.IsScheduling
               && (this.mNWz.IsVmLocatedOnSdrsEnabledStoragePod() 
                   || this.mNWz.IsVirtualDiskLocatedOnStoragePod()
                   || this.mNWz.IsSdrsDisabledForVirtualDiskStoragePodPerVm()
                   || this.mNWz.IsSdrsDisabledForStoragePodPerVm())) {
            this.RecommendDatastores();
         }

         if (this.mNWz.Mode == NWzModes.Normal) {
            // The extra checkbox is hidden only when no guest install is chosen and the wizard
            // is not in typical mode. Otherwise it is shown.
            if (!this.mNWz.IsTypical && this.mNWz.EasyInstall.InstallMode == EasyInstallMode.NoInstall) {
               this.mExtraCheckbox.Visible = false;
            } else {
               this.mExtraCheckbox.Visible = true;
            }
         }

         // OVF import always hides the extra box and the warning, whatever the mode logic above
         // decided.
         if (this.mNWz.Mode == NWzModes.OvfImport) {
            this.mExtraCheckbox.Visible = false;
            this.mWarningLabel.Visible = false;
            this.icnWarning.Visible = false;
            // An OVF that describes a vApp needs the vApp power-on privilege on the resource pool.
            // A single VM needs the VM interact power-on privilege.
            bool wizardHasPowerOnPrivilege = false;
            // A resource pool must already have been chosen, because the privilege check runs
            // against it.
            VpxDebug.Assert(this.mNWz.OutResPool != null);
            if (this.mNWz.OvfImporter.ParseInfo.IsVirtualApp) {
               wizardHasPowerOnPrivilege = Helper.CheckPrivilegeOnEntity(this.mNWz.OutResPool, VmomiSupport.PrivilegeIds.VApp.PowerOn);
            } else {
               wizardHasPowerOnPrivilege = Helper.CheckPrivilegeOnEntity(this.mNWz.OutResPool, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn);
            }
            this.mHadPowerOnPrivilege = wizardHasPowerOnPrivilege;
            this.mPowerOnCheckBox.Visible = true;
            // Without the privilege, the box is forced unchecked and locked. The recommendation
            // and ModifyAutoPowerOnEnabled are then ignored.
            if (!wizardHasPowerOnPrivilege) {
               this.mPowerOnCheckBox.Checked = false;
               this.mPowerOnCheckBox.Enabled = false;
            } else {
               // A null recommendation keeps whatever check state the box already had.
               if (this.AutoPowerOnRecommendation != null) {
                  this.mPowerOnCheckBox.Checked = this.AutoPowerOnRecommendation.Value;
               }
               this.mPowerOnCheckBox.Enabled = this.ModifyAutoPowerOnEnabled;
            }
         }

         // From the ready-to-complete install page the user cannot go back.
         if (this.mPageMode == PageMode.EasyInstallSummary) {
            ((TocWizard) this.mNWz).BackEnabled = false;
         }

         // Hiding is repeated here because the Normal-mode branch above may have made the extra
         // checkbox visible again.
         if (this.mNWz.IsScheduling) {
            this.mExtraCheckbox.Hide();
            this.mEditVMSettingsCheckbox.Hide();
         }

         // The list is filled now. When placement results arrive, OnRecommendDatastoresCompleted
         // fills it again.
         this.mWizard.AccumulateSummary(this.mSummaryList);

         // In clone and deploy modes the extra checkbox drives OutCloneSpec.PowerOn (see
         // OnExtraCheckedChanged). Without the power-on privilege it is cleared and locked.
         if (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) {
            if (!this.mNWz.Privileges.PowerOn) {
               this.mExtraCheckbox.Checked = false;
               this.mExtraCheckbox.Enabled = false;
            }
         }

         // This must run after the checkbox visibility and enabled states above are final, because
         // the Finish caption is computed from them.
         DetermineNextState();
         // Runs after every visibility change above, so the left column width matches the boxes
         // that are now visible.
         PolishPageLook();

         this.mWizard.FocusNext();

         base.OnActivate();
      }

      /// <summary>
      /// Once scheduling is seen, the help ID is overwritten and stays the scheduled-task ID.
      /// </summary>
      public override string GetPageHelpContext() {
         // The as-cast yields null for a wizard that cannot schedule, and the stored ID is then
         // returned unchanged.
         SchedulableTocWizard wizard = this.mWizard as SchedulableTocWizard;
         if (wizard != null && wizard.IsScheduling) {
            this.mPageContextID = "IDH_SCHEDTASK_COMPLETE";
         }
         return this.mPageContextID;
      }

      /// <summary>
      /// Before the first StoreInitialSettings there are no saved defaults, so nothing is restored.
      /// </summary>
      public override void RestoreInitialSettings() {
         if (this.mFirstActivation) {
            return;
         }
         this.mExtraCheckbox.Checked = this.mExtraDefault;
         this.mEditVMSettingsCheckbox.Checked = this.mEditVMSettingsDefault;
      }

      /// <summary>
      /// Only the first call records defaults. Later calls keep the values captured on the first
      /// activation.
      /// </summary>
      protected override void StoreInitialSettings() {
         if (this.mFirstActivation) {
            this.mFirstActivation = false;

            this.mExtraDefault = this.mExtraCheckbox.Checked;
            this.mEditVMSettingsDefault = this.mEditVMSettingsCheckbox.Checked;
         }
      }

      /// <summary>
      /// The cancel flag is set only when a previous result exists, so a storage change before any
      /// result arrives triggers no cancel call.
      /// </summary>
      void OnStorageChanged(object ob, EventArgs args) {
         if (this.mRecommendationsResult != null) {
            this.mCancelRecommendations = true;
            return;
         }
         this.mCancelRecommendations = false;
      }

      /// <summary>
      /// The request is asynchronous. The checkbox table stays disabled and Next stays off until
      /// OnRecommendDatastoresCompleted re-enables them.
      /// </summary>
      private void RecommendDatastores() {
         // The table is disabled here and re-enabled only by a successful completion.
         this.mCheckboxesTable.Enabled = false;
         if (this.mNWz.Mode == NWzModes.Normal) {
            // The device specs or disk locators must be filled before BuildRecommendationSpec,
            // which reads them.
            this.mNWz.PopulateVirtualDeviceSpec();
         } else if (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) {
            // OVF import and any other mode prepare neither device specs nor disk locators here.
            Utilities.InitializeDiskLocators(this.mNWz);
         }
         Vmomi.StorageDrs.StoragePlacementSpec recommendationSpec = this.mNWz.BuildRecommendationSpec(null);
         // Stored on the wizard because the completion handler reads its PodSelectionSpec to pick
         // the top recommendation.
         this.mNWz.OutStoragePlacementSpec = recommendationSpec;

         // Shown at once but disabled. Its enabled state is decided only when the result arrives.
         this.mShowRecommendationsCheckBox.Visible = true;
         this.mShowRecommendationsCheckBox.Enabled = false;

         if (this.mNWz.Mode == NWzModes.Clone
            || this.mNWz.Mode == NWzModes.Deploy) {

            // The rules-only option is offered only in clone and deploy modes when a disk sits on
            // a storage pod or has per-VM SDRS disabled.
            if (this.mNWz.IsVirtualDiskLocatedOnStoragePod() 
                  || this.mNWz.IsSdrsDisabledForVirtualDiskStoragePodPerVm()) {
               this.mEditSDRSRulesOnly.Visible = true;
               this.mEditSDRSRulesOnly.Enabled = true;
            }
         }

         try {
            try {
               // Cancel only if we are about to start a new async recom.
               if (this.mCancelRecommendations) {
                  // The previous result is cancelled before the new request replaces it.
                  VpxClient.Common.UiCommands.StorageDrs.CancelAllStorageDrsRecommendations(this.mRecommendationsResult, base.Service);
               }
               // A null spec sends no request, so Next and the loading state are left unchanged.
               if (recommendationSpec != null) {
                  this.mSummaryList.Loading = true;
                  ((TocWizard) this.mNWz).NextEnabled = false;
                  // OnRecommendDatastoresCompleted is called with the outcome.
                  base.Service.ServiceInstanceContent.StorageResourceManager.RecommendDatastores(recommendationSpec, this.OnRecommendDatastoresCompleted);
               }
            } catch (Exception e) {
               // When the call throws, only the loading state is undone. Next and the checkbox
               // table keep the values set above.
               this.mSummaryList.Loading = false;
               Dialogs.ShowException(e);
            }
         } finally {
            // The flag is reset whether or not a request was sent or an exception was thrown. Only
            // a later storage change sets it again.
            this.mCancelRecommendations = false;
         }
      }

      /// <summary>
      /// Completion handler for the placement request. On error it returns early, so Next stays
      /// disabled and the checkbox table is not re-enabled.
      /// </summary>
      private void OnRecommendDatastoresCompleted(Vim.MethodInvocation mi) {
         // Loading is cleared first, so the list leaves its loading state on both the error path
         // and the success path.
         this.mSummaryList.Loading = false;
         if (mi.Error != null) {
            Dialogs.ShowException(mi.Error);
            ((TocWizard) this.mNWz).NextEnabled = false;
            return;
         }
         this.mRecommendationsResult = mi.ReturnValue as Vmomi.StorageDrs.StoragePlacementResult;

         // When full VM editing is chosen, "edit SDRS rules only" is checked whenever it is shown
         // and is then locked.
         if (this.mEditVMSettingsCheckbox.Visible && this.mEditVMSettingsCheckbox.Checked) {
            this.mEditSDRSRulesOnly.Checked = this.mEditSDRSRulesOnly.Visible;
            this.mEditSDRSRulesOnly.Enabled = false;
         }

         // No recommendations means Next is allowed only if the server returned per-VM faults.
         // With neither recommendations nor faults, Next is disabled and an error is shown. In
         // both cases the show-recommendations box is forced on and locked.
         if (!this.HasRecommendations()) {
            ((TocWizard) this.mNWz).NextEnabled = true;
            if (this.mRecommendationsResult.DrsFault == null 
                  || this.mRecommendationsResult.DrsFault.FaultsByVm_ == null 
                  || this.mRecommendationsResult.DrsFault.FaultsByVm_.Count == 0) {
               ((TocWizard) this.mNWz).NextEnabled = false;
               Dialogs.ShowError(Localization.Resource.GetString("SDRS.NoRecommendationsAndFaultsGenerated"));
            }
            this.mShowRecommendationsCheckBox.Visible = true;
            this.mShowRecommendationsCheckBox.Checked = true;
            this.mShowRecommendationsCheckBox.Enabled = false;
         } else {
            ((TocWizard) this.mNWz).NextEnabled = true;
            this.mShowRecommendationsCheckBox.Visible = true;
            bool canModify = true;
            // Editing only SDRS rules forces the recommendations to be shown and locks that
            // choice.
            if (this.mEditSDRSRulesOnly.Visible && this.mEditSDRSRulesOnly.Checked) {
               this.mShowRecommendationsCheckBox.Checked = true;
               canModify = false;
            } else {
               // Keeps whatever the user had chosen.
               this.mShowRecommendationsCheckBox.Checked = this.mShowRecommendationsCheckBox.Checked;
            }
            this.mShowRecommendationsCheckBox.Enabled = canModify;
         }

         // Only the top recommendation for the pod selection spec is applied.
         this.mNWz.OutRecommendationsToApply = VpxClient.Common.UiCommands.StorageDrs.GetTopStorageRecommendation(this.mNWz.OutStoragePlacementSpec.PodSelectionSpec, this.mRecommendationsResult.Recommendations);

         // One result per virtual device may exist
         Dictionary<int, Vmomi.Datastore> results = new Dictionary<int, Vmomi.Datastore>();
         // Results map a disk id to its destination datastore. Key -1 stands for an action with no
         // disk locators, which is taken as the VM configuration files. For example, actions for
         // disks 2000 and 2001 plus one action without disks give keys 2000, 2001 and -1. A later
         // action for the same key overwrites an earlier one.
         foreach (Vmomi.Cluster.Recommendation recommendation in this.mNWz.OutRecommendationsToApply) {
            // Actions that are not storage placement actions are skipped.
            foreach (Vmomi.Cluster.Action action in recommendation.Action) {
               if (action is Vmomi.StorageDrs.StoragePlacementAction) {
                  Vmomi.StorageDrs.StoragePlacementAction spa = (Vmomi.StorageDrs.StoragePlacementAction) action;
                  Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocatorArray = spa.RelocateSpec.Disk;
                  if (diskLocatorArray != null && diskLocatorArray.Count > 0) {
                     foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in diskLocatorArray) {
                        results[diskLocator.DiskId] = spa.Destination;
                     }
                  } else {
                     results[-1] = spa.Destination;
                  }

               }
            }
         }

         // With no -1 entry, OutRecommendedDatastore becomes null and the name keeps the empty
         // value set in OnActivate.
         Vmomi.Datastore vmCfgFileDatastore = null;
         // TryGetValue leaves the out value null when the key is missing.
         results.TryGetValue(-1, out vmCfgFileDatastore);
         this.mNWz.OutRecommendedDatastore = vmCfgFileDatastore;
         if (vmCfgFileDatastore != null) {
            // The display name comes from the datastore's own service inventory.
            this.mNWz.OutRecommendedDatastoreName = vmCfgFileDatastore.Service.Inventory.GetName(vmCfgFileDatastore);
         }

         if (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) {
            // Clone and deploy disks with no matching result keep no recommended datastore entry.
            foreach (DiskFileLocator locator in this.mNWz.CloneDeployDiskLocatorArray) {
               Vmomi.Datastore diskDatastore = null;
               results.TryGetValue(locator.DiskId, out diskDatastore);
               if (diskDatastore != null) {
                  this.mNWz.RecommendedCloneDiskLocatorDatastores[locator] = diskDatastore;
               }
            }
         } else if (this.mNWz.Mode == NWzModes.Normal) {
            // For a new VM only one disk datastore is kept: the first non-config key in dictionary
            // enumeration order.
            foreach (int id in results.Keys) {
               if (id != -1) {
                  this.mNWz.DiskBuilder.RecommendedDatastore = results[id];
                  break;
               }
            }
         }

         // The summary is rebuilt after the outputs are set, so the list shows the recommended
         // datastores.
         this.mNWz.OutStoragePlacementResult = this.mRecommendationsResult;
         this.mWizard.AccumulateSummary(this.mSummaryList);
         // The caption is recomputed because the show-recommendations box may have changed state
         // above.
         this.mCheckboxesTable.Enabled = true;
         DetermineNextState();
      }

      private bool HasRecommendations() {
         // A null result, a null list or an empty list all count as no recommendations.
         return this.mRecommendationsResult != null && this.mRecommendationsResult.Recommendations != null && this.mRecommendationsResult.Recommendations.Count > 0;
      }

      private void mShowRecommendationsCheckBox_CheckedChanged(object sender, System.EventArgs e) {
         // Acts only while the user can change the box. Checked changes made while it is locked
         // leave the caption alone.
         if (this.mShowRecommendationsCheckBox.Visible && this.mShowRecommendationsCheckBox.Enabled) {
            this.mNWz.SpecifyFinishCaption(this.mShowRecommendationsCheckBox.Checked);
         }
      }

      /// <summary>
      /// In clone and deploy modes this box is the power-on option. In other modes it affects the
      /// Finish caption and the recommendations box.
      /// </summary>
      private void OnExtraCheckedChanged(object sender, System.EventArgs e) {
         if (this.mNWz.Mode == NWzModes.Clone || this.mNWz.Mode == NWzModes.Deploy) {
            // A null clone spec leaves the power-on choice unrecorded.
            if (this.mNWz.OutCloneSpec != null) {
               this.mNWz.OutCloneSpec.PowerOn = this.mExtraCheckbox.Checked;
            }
         } else {
            // The Finish caption is set before the recommendations box is adjusted. That
            // adjustment may fire the recommendations handler, which sets the caption again.
            DetermineNextState();
            DetermineRecommendationsCheckBoxState(this.mExtraCheckbox);
         }
      }


      /// <summary>
      /// The order matters. EditOnlySdrsRules is computed before the rules-only box changes.
      /// Setting Checked below fires mEditSDRSRulesOnly_CheckedChanged, which acts only while that
      /// box is enabled. So the handler runs when editing is cleared, but not when editing is
      /// checked.
      /// </summary>
      private void mEditVMSettingsCheckbox_CheckedChanged(object sender, System.EventArgs e) {
         DetermineNextState();
         // When a checked, visible extra checkbox already governs the recommendations box, this
         // box does not override it.
         if (!this.mExtraCheckbox.Visible || !this.mExtraCheckbox.Checked) {
            DetermineRecommendationsCheckBoxState(this.mEditVMSettingsCheckbox);
         }
         this.mNWz.EditOnlySdrsRules = this.mEditSDRSRulesOnly.Checked && !this.mEditVMSettingsCheckbox.Checked;
         this.mEditSDRSRulesOnly.Enabled = !this.mEditVMSettingsCheckbox.Checked;
         this.mEditSDRSRulesOnly.Checked = this.mEditVMSettingsCheckbox.Checked;
      }

      private void mEditSDRSRulesOnly_CheckedChanged(object sender, EventArgs e) {
         // Acts only while the user can change the box. The edit-settings handler relies on this
         // to skip it while the box is locked.
         if (this.mEditSDRSRulesOnly.Visible && this.mEditSDRSRulesOnly.Enabled) {
            this.mNWz.EditOnlySdrsRules = this.mEditSDRSRulesOnly.Checked && !this.mEditVMSettingsCheckbox.Checked;
            // The caption follows this box directly rather than through DetermineNextState.
            this.mNWz.SpecifyFinishCaption(this.mEditSDRSRulesOnly.Checked);
            DetermineRecommendationsCheckBoxState(this.mEditSDRSRulesOnly);
         }
      }

      private void mPowerOnCheckBox_CheckedChanged(object sender, EventArgs e) {
         // Asserts OVF import mode, the only mode in which OnActivate makes this box visible.
         VpxDebug.Assert(this.mNWz.Mode == NWzModes.OvfImport);
         this.mNWz.OvfImporter.AutomaticPowerOn = this.mPowerOnCheckBox.Checked;
      }

      /// <summary>
      /// The Finish caption reflects whether a further dialog follows, such as editing settings or
      /// reviewing recommendations. In clone and deploy modes the extra checkbox is the power-on
      /// choice and is not counted.
      /// </summary>
      private void DetermineNextState() {
         // The result is passed as the caption flag. Example: in Normal mode with the extra box
         // hidden and the show-recommendations box visible, enabled and checked, the second branch
         // yields true.
         bool finishEnabled = false;
         if (this.mEditVMSettingsCheckbox.Enabled && this.mEditVMSettingsCheckbox.Visible && this.mEditVMSettingsCheckbox.Checked) {
            finishEnabled = true;
         } else if (this.mNWz.Mode != NWzModes.Clone && this.mNWz.Mode != NWzModes.Deploy) {
            finishEnabled = this.mExtraCheckbox.Enabled && this.mExtraCheckbox.Visible && this.mExtraCheckbox.Checked || this.mShowRecommendationsCheckBox.Visible && this.mShowRecommendationsCheckBox.Enabled && this.mShowRecommendationsCheckBox.Checked;
         } else {
            finishEnabled = this.mEditSDRSRulesOnly.Visible && this.mEditSDRSRulesOnly.Enabled && this.mEditSDRSRulesOnly.Checked || this.mShowRecommendationsCheckBox.Visible && this.mShowRecommendationsCheckBox.Enabled && this.mShowRecommendationsCheckBox.Checked;
         }
         this.mNWz.SpecifyFinishCaption(finishEnabled);
      }

      /// <summary>
      /// While the given box is checked, showing recommendations is forced on and locked.
      /// Unchecking it clears the box and unlocks it. This has no effect when there are no
      /// recommendations.
      /// </summary>
      private void DetermineRecommendationsCheckBoxState(CheckBox cb) {
         if (this.mShowRecommendationsCheckBox.Visible && this.HasRecommendations()) {
            // Enabled is set before Checked. When cb is checked, the box is disabled first, so its
            // handler skips the caption. When cb is cleared, the box is enabled first, so its
            // handler passes false to SpecifyFinishCaption.
            this.mShowRecommendationsCheckBox.Enabled = !cb.Checked;
            this.mShowRecommendationsCheckBox.Checked = cb.Checked;
         }
      }

      /// <summary>
      /// The left column is sized to the widest left-panel checkbox plus 5 pixels, for example 180
      /// becomes 185. When no left checkbox is visible, the width is 0 and the column collapses.
      /// </summary>
      private void PolishPageLook() {
         // The finish label shows only when it has text. The generic non-import constructor sets
         // it empty.
         this.mWhenFinishLabel.Visible = this.mWhenFinishLabel.Text != string.Empty;
         if (mExtraCheckbox.Visible || mPowerOnCheckBox.Visible || mShowRecommendationsCheckBox.Visible) {
            int maxWidth = 0;
            // Every left-panel control counts toward the width, hidden ones included.
            foreach (System.Windows.Forms.Control c in mLeftCheckboxPanel.Controls)  {
               if (c.Width > maxWidth) {
                  maxWidth = c.Width;
               }
            }
            this.mCheckboxesTable.ColumnStyles[0].Width = maxWidth + 5;
         } else {
            // No left-panel checkbox is visible, so the first column collapses.
            mCheckboxesTable.ColumnStyles[0].Width = 0;
         }
      }
   }
}
