/*
 * Builds the confirmation page of a license wizard from the pending changes held by a
 * LicenseEditor. Init must run before Activate, because Activate reads the editor and sets the
 * wizard's NextEnabled. Activate fills two lists. The first holds added and removed keys, grouped
 * by edition, with old and new capacity totals for each group. The second holds license assignment
 * updates, grouped by the product transition from the old license to the new one. Info panels
 * replace whichever list is empty, and a single panel replaces both when neither has rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.Licensing
{
   public class LicenseManagerConfirmPgControl : UserControl
   {
      /// <summary>
      /// Supplies the added keys, removed keys and assignment updates; it stays null until Init
      /// runs, so Activate fails before then.
      /// </summary>
      private LicenseEditor mLicenseEditor;
      /// <summary>
      /// Wizard whose NextEnabled flag Activate sets.
      /// </summary>
      private LicenseManagerWizard mLicenseManagerWizard;
      private IContainer components;

      /// <summary>
      /// Disposes the components container created in InitializeComponent, then lets the base class
      /// release the child controls.
      /// </summary>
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseManagerConfirmPgControl));
         this.mAddRemoveLabel = new System.Windows.Forms.Label();
         this.mAddRemoveListView = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx3 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx4 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx5 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx6 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAssignmentLabel = new System.Windows.Forms.Label();
         this.mAssignmentListView = new EvteTo.CustomControls.ListViewEx();
         this.mChAsset = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx8 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx9 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx10 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPanelNoLicenseUpdates = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.mPictureBoxInfo = new System.Windows.Forms.PictureBox();
         this.mPanelNoLicenseChanges = new System.Windows.Forms.Panel();
         this.label2 = new System.Windows.Forms.Label();
         this.mPictureBoxInfo2 = new System.Windows.Forms.PictureBox();
         this.mPanelNoChanges = new System.Windows.Forms.Panel();
         this.label3 = new System.Windows.Forms.Label();
         this.mPictureBoxInfo3 = new System.Windows.Forms.PictureBox();
         this.mPanelNoLicenseUpdates.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).BeginInit();
         this.mPanelNoLicenseChanges.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo2)).BeginInit();
         this.mPanelNoChanges.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo3)).BeginInit();
         this.SuspendLayout();
         // 
         // mAddRemoveLabel
         // 
         resources.ApplyResources(this.mAddRemoveLabel, "mAddRemoveLabel");
         this.mAddRemoveLabel.Name = "mAddRemoveLabel";
         // 
         // mAddRemoveListView
         // 
         this.mAddRemoveListView.AllowColumnReorder = true;
         this.mAddRemoveListView.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mAddRemoveListView, "mAddRemoveListView");
         this.mAddRemoveListView.AntiAliasedText = false;
         this.mAddRemoveListView.ApplyMultiSelectionChanges = false;
         this.mAddRemoveListView.AutoResizeVertical = false;
         this.mAddRemoveListView.AutoSizeColumn = false;
         this.mAddRemoveListView.AutoSizeLastCol = false;
         this.mAddRemoveListView.CacheFilteredItems = false;
         this.mAddRemoveListView.CanSelectColumn = true;
         this.mAddRemoveListView.CanSelectSubItem = true;
         this.mAddRemoveListView.CanShowHeaderContextMenu = true;
         this.mAddRemoveListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mAddRemoveListView.CenterDraw = true;
         this.mAddRemoveListView.ChangeSelectionOnRightClick = true;
         this.mAddRemoveListView.CollapseExpandColumn = this.columnHeaderEx1;
         this.mAddRemoveListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1,
            this.columnHeaderEx2,
            this.columnHeaderEx3,
            this.columnHeaderEx4,
            this.columnHeaderEx5,
            this.columnHeaderEx6});
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx1);
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx2);
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx3);
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx4);
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx5);
         this.mAddRemoveListView.ColumnsEx.Add(this.columnHeaderEx6);
         this.mAddRemoveListView.ComboBoxAutoSuggest = false;
         this.mAddRemoveListView.DefaultFilterColumns = null;
         this.mAddRemoveListView.DefaultImageColumn = 0;
         this.mAddRemoveListView.DefaultImageColumnIndex = -1;
         this.mAddRemoveListView.DefaultInlineEditColumnIndex = -1;
         this.mAddRemoveListView.DefaultShowFiltering = false;
         this.mAddRemoveListView.DesignProp = true;
         this.mAddRemoveListView.DisplayMessage = "";
         this.mAddRemoveListView.DoubleBuffer = true;
         this.mAddRemoveListView.DrawGrid = false;
         this.mAddRemoveListView.EnableClipboardCopying = true;
         this.mAddRemoveListView.EnableContextMenu = true;
         this.mAddRemoveListView.EnableDelete = false;
         this.mAddRemoveListView.EnableDrag = true;
         this.mAddRemoveListView.EnableRename = true;
         this.mAddRemoveListView.EnableSetRedraw = true;
         this.mAddRemoveListView.EnableShowInView = false;
         this.mAddRemoveListView.EnableShowInViewColor = false;
         this.mAddRemoveListView.EnableSubitemSelection = false;
         this.mAddRemoveListView.EndDrag = false;
         this.mAddRemoveListView.EndTrack = true;
         this.mAddRemoveListView.EscapeEdit = false;
         this.mAddRemoveListView.FullRowSelect = true;
         this.mAddRemoveListView.HasEmbeddedControls = false;
         this.mAddRemoveListView.HasFilterControl = false;
         this.mAddRemoveListView.HeaderColumnsWidthProp = "";
         this.mAddRemoveListView.HeaderControlHeight = 17;
         this.mAddRemoveListView.HeaderControlIntegral = 1;
         this.mAddRemoveListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mAddRemoveListView.InitialExpandState = true;
         this.mAddRemoveListView.InsertItems = false;
         this.mAddRemoveListView.IntegralHeight = false;
         this.mAddRemoveListView.ItemHeight = 17;
         this.mAddRemoveListView.Loading = false;
         this.mAddRemoveListView.MatrixView = false;
         this.mAddRemoveListView.MaxLengthInlineEditing = 80;
         this.mAddRemoveListView.Name = "mAddRemoveListView";
         this.mAddRemoveListView.PropagateCheckboxStates = true;
         this.mAddRemoveListView.RemoveSelectionOnClick = true;
         this.mAddRemoveListView.RemovingItems = false;
         this.mAddRemoveListView.SavePropWhenDestroyed = false;
         this.mAddRemoveListView.SavePropWhenModified = true;
         this.mAddRemoveListView.ShowLines = false;
         this.mAddRemoveListView.SortedColumnProp = "";
         this.mAddRemoveListView.SubitemSelectionIndex = -1;
         this.mAddRemoveListView.TopLevelContextMenu = true;
         this.mAddRemoveListView.UseCompatibleStateImageBehavior = false;
         this.mAddRemoveListView.UseHeaderFont = true;
         this.mAddRemoveListView.UseInitialExpandState = true;
         this.mAddRemoveListView.View = System.Windows.Forms.View.Details;
         // 
         // columnHeaderEx1
         // 
         this.columnHeaderEx1.AllowDuplicateText = true;
         this.columnHeaderEx1.AntiAliasedText = false;
         this.columnHeaderEx1.CanCollapseExpand = true;
         this.columnHeaderEx1.CanDrag = false;
         this.columnHeaderEx1.CanEdit = false;
         this.columnHeaderEx1.CanEditMultiSelect = false;
         this.columnHeaderEx1.CanResize = true;
         this.columnHeaderEx1.CanShowHide = true;
         this.columnHeaderEx1.CanSort = false;
         this.columnHeaderEx1.CheckBoxImage = null;
         this.columnHeaderEx1.CheckBoxImageCount = 5;
         this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderEx1.CollapseExpandImage")));
         this.columnHeaderEx1.CollapseExpandImageCount = 2;
         this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx1.ColumnImage = null;
         this.columnHeaderEx1.ColumnImageCount = 1;
         this.columnHeaderEx1.ColumnImageCountEx = 1;
         this.columnHeaderEx1.ColumnImageEx = null;
         this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx1.Custom = false;
         this.columnHeaderEx1.Disabled = false;
         this.columnHeaderEx1.HasCheckBox = false;
         this.columnHeaderEx1.HasMultiLineText = false;
         this.columnHeaderEx1.HasRadioButton = false;
         this.columnHeaderEx1.HdrColumnImageCount = 1;
         this.columnHeaderEx1.HdrImageIndex = 0;
         this.columnHeaderEx1.HeaderImage = null;
         this.columnHeaderEx1.Hidden = false;
         this.columnHeaderEx1.ImageOffset = 4;
         this.columnHeaderEx1.IntegralHeight = false;
         this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx1.LinkLabel = false;
         this.columnHeaderEx1.RadioButtonImage = null;
         this.columnHeaderEx1.RadioButtonImageCount = 4;
         this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.Selected = false;
         this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx1.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
         this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx1.TextEx = "";
         this.columnHeaderEx1.TextWrap = false;
         this.columnHeaderEx1.ToolTip = null;
         this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ValidateValue = false;
         this.columnHeaderEx1.WidthEx = 242;
         // 
         // columnHeaderEx2
         // 
         this.columnHeaderEx2.AllowDuplicateText = true;
         this.columnHeaderEx2.AntiAliasedText = false;
         this.columnHeaderEx2.CanCollapseExpand = false;
         this.columnHeaderEx2.CanDrag = true;
         this.columnHeaderEx2.CanEdit = false;
         this.columnHeaderEx2.CanEditMultiSelect = false;
         this.columnHeaderEx2.CanResize = true;
         this.columnHeaderEx2.CanShowHide = true;
         this.columnHeaderEx2.CanSort = false;
         this.columnHeaderEx2.CheckBoxImage = null;
         this.columnHeaderEx2.CheckBoxImageCount = 5;
         this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.CollapseExpandImage = null;
         this.columnHeaderEx2.CollapseExpandImageCount = 2;
         this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx2.ColumnImage = null;
         this.columnHeaderEx2.ColumnImageCount = 1;
         this.columnHeaderEx2.ColumnImageCountEx = 1;
         this.columnHeaderEx2.ColumnImageEx = null;
         this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx2.Custom = false;
         this.columnHeaderEx2.Disabled = false;
         this.columnHeaderEx2.HasCheckBox = false;
         this.columnHeaderEx2.HasMultiLineText = false;
         this.columnHeaderEx2.HasRadioButton = false;
         this.columnHeaderEx2.HdrColumnImageCount = 1;
         this.columnHeaderEx2.HdrImageIndex = 0;
         this.columnHeaderEx2.HeaderImage = null;
         this.columnHeaderEx2.Hidden = false;
         this.columnHeaderEx2.ImageOffset = 4;
         this.columnHeaderEx2.IntegralHeight = false;
         this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx2.LinkLabel = false;
         this.columnHeaderEx2.RadioButtonImage = null;
         this.columnHeaderEx2.RadioButtonImageCount = 4;
         this.columnHeaderEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.Selected = false;
         this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx2.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx2, "columnHeaderEx2");
         this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx2.TextEx = "";
         this.columnHeaderEx2.TextWrap = false;
         this.columnHeaderEx2.ToolTip = null;
         this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ValidateValue = false;
         this.columnHeaderEx2.WidthEx = 57;
         // 
         // columnHeaderEx3
         // 
         this.columnHeaderEx3.AllowDuplicateText = true;
         this.columnHeaderEx3.AntiAliasedText = false;
         this.columnHeaderEx3.CanCollapseExpand = false;
         this.columnHeaderEx3.CanDrag = true;
         this.columnHeaderEx3.CanEdit = false;
         this.columnHeaderEx3.CanEditMultiSelect = false;
         this.columnHeaderEx3.CanResize = true;
         this.columnHeaderEx3.CanShowHide = true;
         this.columnHeaderEx3.CanSort = false;
         this.columnHeaderEx3.CheckBoxImage = null;
         this.columnHeaderEx3.CheckBoxImageCount = 5;
         this.columnHeaderEx3.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx3.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.CollapseExpandImage = null;
         this.columnHeaderEx3.CollapseExpandImageCount = 2;
         this.columnHeaderEx3.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx3.ColumnImage = null;
         this.columnHeaderEx3.ColumnImageCount = 1;
         this.columnHeaderEx3.ColumnImageCountEx = 1;
         this.columnHeaderEx3.ColumnImageEx = null;
         this.columnHeaderEx3.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx3.Custom = false;
         this.columnHeaderEx3.Disabled = false;
         this.columnHeaderEx3.HasCheckBox = false;
         this.columnHeaderEx3.HasMultiLineText = false;
         this.columnHeaderEx3.HasRadioButton = false;
         this.columnHeaderEx3.HdrColumnImageCount = 1;
         this.columnHeaderEx3.HdrImageIndex = 0;
         this.columnHeaderEx3.HeaderImage = null;
         this.columnHeaderEx3.Hidden = false;
         this.columnHeaderEx3.ImageOffset = 4;
         this.columnHeaderEx3.IntegralHeight = false;
         this.columnHeaderEx3.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx3.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx3.LinkLabel = false;
         this.columnHeaderEx3.RadioButtonImage = null;
         this.columnHeaderEx3.RadioButtonImageCount = 4;
         this.columnHeaderEx3.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.Selected = false;
         this.columnHeaderEx3.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx3.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx3, "columnHeaderEx3");
         this.columnHeaderEx3.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx3.TextEx = "";
         this.columnHeaderEx3.TextWrap = false;
         this.columnHeaderEx3.ToolTip = null;
         this.columnHeaderEx3.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ValidateValue = false;
         this.columnHeaderEx3.WidthEx = 77;
         // 
         // columnHeaderEx4
         // 
         this.columnHeaderEx4.AllowDuplicateText = true;
         this.columnHeaderEx4.AntiAliasedText = false;
         this.columnHeaderEx4.CanCollapseExpand = false;
         this.columnHeaderEx4.CanDrag = true;
         this.columnHeaderEx4.CanEdit = false;
         this.columnHeaderEx4.CanEditMultiSelect = false;
         this.columnHeaderEx4.CanResize = true;
         this.columnHeaderEx4.CanShowHide = true;
         this.columnHeaderEx4.CanSort = false;
         this.columnHeaderEx4.CheckBoxImage = null;
         this.columnHeaderEx4.CheckBoxImageCount = 5;
         this.columnHeaderEx4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.CollapseExpandImage = null;
         this.columnHeaderEx4.CollapseExpandImageCount = 2;
         this.columnHeaderEx4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx4.ColumnImage = null;
         this.columnHeaderEx4.ColumnImageCount = 1;
         this.columnHeaderEx4.ColumnImageCountEx = 1;
         this.columnHeaderEx4.ColumnImageEx = null;
         this.columnHeaderEx4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx4.Custom = false;
         this.columnHeaderEx4.Disabled = false;
         this.columnHeaderEx4.HasCheckBox = false;
         this.columnHeaderEx4.HasMultiLineText = false;
         this.columnHeaderEx4.HasRadioButton = false;
         this.columnHeaderEx4.HdrColumnImageCount = 1;
         this.columnHeaderEx4.HdrImageIndex = 0;
         this.columnHeaderEx4.HeaderImage = null;
         this.columnHeaderEx4.Hidden = false;
         this.columnHeaderEx4.ImageOffset = 4;
         this.columnHeaderEx4.IntegralHeight = false;
         this.columnHeaderEx4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx4.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx4.LinkLabel = false;
         this.columnHeaderEx4.RadioButtonImage = null;
         this.columnHeaderEx4.RadioButtonImageCount = 4;
         this.columnHeaderEx4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.Selected = false;
         this.columnHeaderEx4.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx4.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx4, "columnHeaderEx4");
         this.columnHeaderEx4.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx4.TextEx = "";
         this.columnHeaderEx4.TextWrap = false;
         this.columnHeaderEx4.ToolTip = null;
         this.columnHeaderEx4.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ValidateValue = false;
         this.columnHeaderEx4.WidthEx = 81;
         // 
         // columnHeaderEx5
         // 
         this.columnHeaderEx5.AllowDuplicateText = true;
         this.columnHeaderEx5.AntiAliasedText = false;
         this.columnHeaderEx5.CanCollapseExpand = false;
         this.columnHeaderEx5.CanDrag = true;
         this.columnHeaderEx5.CanEdit = false;
         this.columnHeaderEx5.CanEditMultiSelect = false;
         this.columnHeaderEx5.CanResize = true;
         this.columnHeaderEx5.CanShowHide = true;
         this.columnHeaderEx5.CanSort = false;
         this.columnHeaderEx5.CheckBoxImage = null;
         this.columnHeaderEx5.CheckBoxImageCount = 5;
         this.columnHeaderEx5.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx5.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.CollapseExpandImage = null;
         this.columnHeaderEx5.CollapseExpandImageCount = 2;
         this.columnHeaderEx5.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx5.ColumnImage = null;
         this.columnHeaderEx5.ColumnImageCount = 1;
         this.columnHeaderEx5.ColumnImageCountEx = 1;
         this.columnHeaderEx5.ColumnImageEx = null;
         this.columnHeaderEx5.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx5.Custom = false;
         this.columnHeaderEx5.Disabled = false;
         this.columnHeaderEx5.HasCheckBox = false;
         this.columnHeaderEx5.HasMultiLineText = false;
         this.columnHeaderEx5.HasRadioButton = false;
         this.columnHeaderEx5.HdrColumnImageCount = 1;
         this.columnHeaderEx5.HdrImageIndex = 0;
         this.columnHeaderEx5.HeaderImage = null;
         this.columnHeaderEx5.Hidden = false;
         this.columnHeaderEx5.ImageOffset = 4;
         this.columnHeaderEx5.IntegralHeight = false;
         this.columnHeaderEx5.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx5.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx5.LinkLabel = false;
         this.columnHeaderEx5.RadioButtonImage = null;
         this.columnHeaderEx5.RadioButtonImageCount = 4;
         this.columnHeaderEx5.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.Selected = false;
         this.columnHeaderEx5.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx5.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx5, "columnHeaderEx5");
         this.columnHeaderEx5.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx5.TextEx = "";
         this.columnHeaderEx5.TextWrap = false;
         this.columnHeaderEx5.ToolTip = null;
         this.columnHeaderEx5.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx5.ValidateValue = false;
         this.columnHeaderEx5.WidthEx = 60;
         // 
         // columnHeaderEx6
         // 
         this.columnHeaderEx6.AllowDuplicateText = true;
         this.columnHeaderEx6.AntiAliasedText = false;
         this.columnHeaderEx6.CanCollapseExpand = false;
         this.columnHeaderEx6.CanDrag = true;
         this.columnHeaderEx6.CanEdit = false;
         this.columnHeaderEx6.CanEditMultiSelect = false;
         this.columnHeaderEx6.CanResize = true;
         this.columnHeaderEx6.CanShowHide = true;
         this.columnHeaderEx6.CanSort = false;
         this.columnHeaderEx6.CheckBoxImage = null;
         this.columnHeaderEx6.CheckBoxImageCount = 5;
         this.columnHeaderEx6.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx6.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.CollapseExpandImage = null;
         this.columnHeaderEx6.CollapseExpandImageCount = 2;
         this.columnHeaderEx6.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx6.ColumnImage = null;
         this.columnHeaderEx6.ColumnImageCount = 1;
         this.columnHeaderEx6.ColumnImageCountEx = 1;
         this.columnHeaderEx6.ColumnImageEx = null;
         this.columnHeaderEx6.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx6.Custom = false;
         this.columnHeaderEx6.Disabled = false;
         this.columnHeaderEx6.HasCheckBox = false;
         this.columnHeaderEx6.HasMultiLineText = false;
         this.columnHeaderEx6.HasRadioButton = false;
         this.columnHeaderEx6.HdrColumnImageCount = 1;
         this.columnHeaderEx6.HdrImageIndex = 0;
         this.columnHeaderEx6.HeaderImage = null;
         this.columnHeaderEx6.Hidden = false;
         this.columnHeaderEx6.ImageOffset = 4;
         this.columnHeaderEx6.IntegralHeight = false;
         this.columnHeaderEx6.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx6.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx6.LinkLabel = false;
         this.columnHeaderEx6.RadioButtonImage = null;
         this.columnHeaderEx6.RadioButtonImageCount = 4;
         this.columnHeaderEx6.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.Selected = false;
         this.columnHeaderEx6.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx6.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx6, "columnHeaderEx6");
         this.columnHeaderEx6.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx6.TextEx = "";
         this.columnHeaderEx6.TextWrap = false;
         this.columnHeaderEx6.ToolTip = null;
         this.columnHeaderEx6.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx6.ValidateValue = false;
         this.columnHeaderEx6.WidthEx = 60;
         // 
         // mAssignmentLabel
         // 
         resources.ApplyResources(this.mAssignmentLabel, "mAssignmentLabel");
         this.mAssignmentLabel.Name = "mAssignmentLabel";
         // 
         // mAssignmentListView
         // 
         this.mAssignmentListView.AllowColumnReorder = true;
         this.mAssignmentListView.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mAssignmentListView, "mAssignmentListView");
         this.mAssignmentListView.AntiAliasedText = false;
         this.mAssignmentListView.ApplyMultiSelectionChanges = false;
         this.mAssignmentListView.AutoResizeVertical = false;
         this.mAssignmentListView.AutoSizeColumn = false;
         this.mAssignmentListView.AutoSizeLastCol = false;
         this.mAssignmentListView.CacheFilteredItems = false;
         this.mAssignmentListView.CanSelectColumn = true;
         this.mAssignmentListView.CanSelectSubItem = true;
         this.mAssignmentListView.CanShowHeaderContextMenu = true;
         this.mAssignmentListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mAssignmentListView.CenterDraw = true;
         this.mAssignmentListView.ChangeSelectionOnRightClick = true;
         this.mAssignmentListView.CollapseExpandColumn = null;
         this.mAssignmentListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mChAsset,
            this.columnHeaderEx8,
            this.columnHeaderEx9,
            this.columnHeaderEx10});
         this.mAssignmentListView.ColumnsEx.Add(this.mChAsset);
         this.mAssignmentListView.ColumnsEx.Add(this.columnHeaderEx8);
         this.mAssignmentListView.ColumnsEx.Add(this.columnHeaderEx9);
         this.mAssignmentListView.ColumnsEx.Add(this.columnHeaderEx10);
         this.mAssignmentListView.ComboBoxAutoSuggest = false;
         this.mAssignmentListView.DefaultFilterColumns = null;
         this.mAssignmentListView.DefaultImageColumn = 0;
         this.mAssignmentListView.DefaultImageColumnIndex = -1;
         this.mAssignmentListView.DefaultInlineEditColumnIndex = -1;
         this.mAssignmentListView.DefaultShowFiltering = false;
         this.mAssignmentListView.DesignProp = true;
         this.mAssignmentListView.DisplayMessage = "";
         this.mAssignmentListView.DoubleBuffer = true;
         this.mAssignmentListView.DrawGrid = false;
         this.mAssignmentListView.EnableClipboardCopying = true;
         this.mAssignmentListView.EnableContextMenu = true;
         this.mAssignmentListView.EnableDelete = false;
         this.mAssignmentListView.EnableDrag = true;
         this.mAssignmentListView.EnableRename = true;
         this.mAssignmentListView.EnableSetRedraw = true;
         this.mAssignmentListView.EnableShowInView = false;
         this.mAssignmentListView.EnableShowInViewColor = false;
         this.mAssignmentListView.EnableSubitemSelection = false;
         this.mAssignmentListView.EndDrag = false;
         this.mAssignmentListView.EndTrack = true;
         this.mAssignmentListView.EscapeEdit = false;
         this.mAssignmentListView.FullRowSelect = true;
         this.mAssignmentListView.HasEmbeddedControls = false;
         this.mAssignmentListView.HasFilterControl = false;
         this.mAssignmentListView.HeaderColumnsWidthProp = "";
         this.mAssignmentListView.HeaderControlHeight = 17;
         this.mAssignmentListView.HeaderControlIntegral = 1;
         this.mAssignmentListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mAssignmentListView.InitialExpandState = true;
         this.mAssignmentListView.InsertItems = false;
         this.mAssignmentListView.IntegralHeight = false;
         this.mAssignmentListView.ItemHeight = 17;
         this.mAssignmentListView.Loading = false;
         this.mAssignmentListView.MatrixView = false;
         this.mAssignmentListView.MaxLengthInlineEditing = 80;
         this.mAssignmentListView.Name = "mAssignmentListView";
         this.mAssignmentListView.PropagateCheckboxStates = true;
         this.mAssignmentListView.RemoveSelectionOnClick = true;
         this.mAssignmentListView.RemovingItems = false;
         this.mAssignmentListView.SavePropWhenDestroyed = false;
         this.mAssignmentListView.SavePropWhenModified = true;
         this.mAssignmentListView.ShowLines = false;
         this.mAssignmentListView.SortedColumnProp = "";
         this.mAssignmentListView.SubitemSelectionIndex = -1;
         this.mAssignmentListView.TopLevelContextMenu = true;
         this.mAssignmentListView.UseCompatibleStateImageBehavior = false;
         this.mAssignmentListView.UseHeaderFont = true;
         this.mAssignmentListView.UseInitialExpandState = true;
         this.mAssignmentListView.View = System.Windows.Forms.View.Details;
         // 
         // mChAsset
         // 
         this.mChAsset.AllowDuplicateText = true;
         this.mChAsset.AntiAliasedText = false;
         this.mChAsset.CanCollapseExpand = false;
         this.mChAsset.CanDrag = true;
         this.mChAsset.CanEdit = false;
         this.mChAsset.CanEditMultiSelect = false;
         this.mChAsset.CanResize = true;
         this.mChAsset.CanShowHide = true;
         this.mChAsset.CanSort = true;
         this.mChAsset.CheckBoxImage = null;
         this.mChAsset.CheckBoxImageCount = 5;
         this.mChAsset.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mChAsset.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mChAsset.CollapseExpandImage = null;
         this.mChAsset.CollapseExpandImageCount = 2;
         this.mChAsset.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mChAsset.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mChAsset.ColumnImage = null;
         this.mChAsset.ColumnImageCount = 1;
         this.mChAsset.ColumnImageCountEx = 1;
         this.mChAsset.ColumnImageEx = null;
         this.mChAsset.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mChAsset.Custom = false;
         this.mChAsset.Disabled = false;
         this.mChAsset.HasCheckBox = false;
         this.mChAsset.HasMultiLineText = false;
         this.mChAsset.HasRadioButton = false;
         this.mChAsset.HdrColumnImageCount = 1;
         this.mChAsset.HdrImageIndex = 0;
         this.mChAsset.HeaderImage = null;
         this.mChAsset.Hidden = false;
         this.mChAsset.ImageOffset = 4;
         this.mChAsset.IntegralHeight = false;
         this.mChAsset.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mChAsset.LinkColor = System.Drawing.Color.Blue;
         this.mChAsset.LinkLabel = false;
         this.mChAsset.RadioButtonImage = null;
         this.mChAsset.RadioButtonImageCount = 4;
         this.mChAsset.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mChAsset.Selected = false;
         this.mChAsset.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mChAsset.TagEx = null;
         resources.ApplyResources(this.mChAsset, "mChAsset");
         this.mChAsset.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mChAsset.TextEx = "";
         this.mChAsset.TextWrap = false;
         this.mChAsset.ToolTip = null;
         this.mChAsset.TransparentColor = System.Drawing.Color.Empty;
         this.mChAsset.ValidateValue = false;
         this.mChAsset.WidthEx = 150;
         // 
         // columnHeaderEx8
         // 
         this.columnHeaderEx8.AllowDuplicateText = true;
         this.columnHeaderEx8.AntiAliasedText = false;
         this.columnHeaderEx8.CanCollapseExpand = false;
         this.columnHeaderEx8.CanDrag = true;
         this.columnHeaderEx8.CanEdit = false;
         this.columnHeaderEx8.CanEditMultiSelect = false;
         this.columnHeaderEx8.CanResize = true;
         this.columnHeaderEx8.CanShowHide = true;
         this.columnHeaderEx8.CanSort = true;
         this.columnHeaderEx8.CheckBoxImage = null;
         this.columnHeaderEx8.CheckBoxImageCount = 5;
         this.columnHeaderEx8.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx8.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx8.CollapseExpandImage = null;
         this.columnHeaderEx8.CollapseExpandImageCount = 2;
         this.columnHeaderEx8.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx8.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx8.ColumnImage = null;
         this.columnHeaderEx8.ColumnImageCount = 1;
         this.columnHeaderEx8.ColumnImageCountEx = 1;
         this.columnHeaderEx8.ColumnImageEx = null;
         this.columnHeaderEx8.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx8.Custom = false;
         this.columnHeaderEx8.Disabled = false;
         this.columnHeaderEx8.HasCheckBox = false;
         this.columnHeaderEx8.HasMultiLineText = false;
         this.columnHeaderEx8.HasRadioButton = false;
         this.columnHeaderEx8.HdrColumnImageCount = 1;
         this.columnHeaderEx8.HdrImageIndex = 0;
         this.columnHeaderEx8.HeaderImage = null;
         this.columnHeaderEx8.Hidden = false;
         this.columnHeaderEx8.ImageOffset = 4;
         this.columnHeaderEx8.IntegralHeight = false;
         this.columnHeaderEx8.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx8.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx8.LinkLabel = false;
         this.columnHeaderEx8.RadioButtonImage = null;
         this.columnHeaderEx8.RadioButtonImageCount = 4;
         this.columnHeaderEx8.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx8.Selected = false;
         this.columnHeaderEx8.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx8.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx8, "columnHeaderEx8");
         this.columnHeaderEx8.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx8.TextEx = "";
         this.columnHeaderEx8.TextWrap = false;
         this.columnHeaderEx8.ToolTip = null;
         this.columnHeaderEx8.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx8.ValidateValue = false;
         this.columnHeaderEx8.WidthEx = 200;
         // 
         // columnHeaderEx9
         // 
         this.columnHeaderEx9.AllowDuplicateText = true;
         this.columnHeaderEx9.AntiAliasedText = false;
         this.columnHeaderEx9.CanCollapseExpand = false;
         this.columnHeaderEx9.CanDrag = true;
         this.columnHeaderEx9.CanEdit = false;
         this.columnHeaderEx9.CanEditMultiSelect = false;
         this.columnHeaderEx9.CanResize = true;
         this.columnHeaderEx9.CanShowHide = true;
         this.columnHeaderEx9.CanSort = true;
         this.columnHeaderEx9.CheckBoxImage = null;
         this.columnHeaderEx9.CheckBoxImageCount = 5;
         this.columnHeaderEx9.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx9.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx9.CollapseExpandImage = null;
         this.columnHeaderEx9.CollapseExpandImageCount = 2;
         this.columnHeaderEx9.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx9.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx9.ColumnImage = null;
         this.columnHeaderEx9.ColumnImageCount = 1;
         this.columnHeaderEx9.ColumnImageCountEx = 1;
         this.columnHeaderEx9.ColumnImageEx = null;
         this.columnHeaderEx9.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx9.Custom = false;
         this.columnHeaderEx9.Disabled = false;
         this.columnHeaderEx9.HasCheckBox = false;
         this.columnHeaderEx9.HasMultiLineText = false;
         this.columnHeaderEx9.HasRadioButton = false;
         this.columnHeaderEx9.HdrColumnImageCount = 1;
         this.columnHeaderEx9.HdrImageIndex = 0;
         this.columnHeaderEx9.HeaderImage = null;
         this.columnHeaderEx9.Hidden = false;
         this.columnHeaderEx9.ImageOffset = 4;
         this.columnHeaderEx9.IntegralHeight = false;
         this.columnHeaderEx9.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx9.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx9.LinkLabel = false;
         this.columnHeaderEx9.RadioButtonImage = null;
         this.columnHeaderEx9.RadioButtonImageCount = 4;
         this.columnHeaderEx9.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx9.Selected = false;
         this.columnHeaderEx9.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx9.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx9, "columnHeaderEx9");
         this.columnHeaderEx9.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx9.TextEx = "";
         this.columnHeaderEx9.TextWrap = false;
         this.columnHeaderEx9.ToolTip = null;
         this.columnHeaderEx9.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx9.ValidateValue = false;
         this.columnHeaderEx9.WidthEx = 200;
         // 
         // columnHeaderEx10
         // 
         this.columnHeaderEx10.AllowDuplicateText = true;
         this.columnHeaderEx10.AntiAliasedText = false;
         this.columnHeaderEx10.CanCollapseExpand = false;
         this.columnHeaderEx10.CanDrag = true;
         this.columnHeaderEx10.CanEdit = false;
         this.columnHeaderEx10.CanEditMultiSelect = false;
         this.columnHeaderEx10.CanResize = true;
         this.columnHeaderEx10.CanShowHide = true;
         this.columnHeaderEx10.CanSort = true;
         this.columnHeaderEx10.CheckBoxImage = null;
         this.columnHeaderEx10.CheckBoxImageCount = 5;
         this.columnHeaderEx10.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx10.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx10.CollapseExpandImage = null;
         this.columnHeaderEx10.CollapseExpandImageCount = 2;
         this.columnHeaderEx10.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx10.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.columnHeaderEx10.ColumnImage = null;
         this.columnHeaderEx10.ColumnImageCount = 1;
         this.columnHeaderEx10.ColumnImageCountEx = 1;
         this.columnHeaderEx10.ColumnImageEx = null;
         this.columnHeaderEx10.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx10.Custom = false;
         this.columnHeaderEx10.Disabled = false;
         this.columnHeaderEx10.HasCheckBox = false;
         this.columnHeaderEx10.HasMultiLineText = false;
         this.columnHeaderEx10.HasRadioButton = false;
         this.columnHeaderEx10.HdrColumnImageCount = 1;
         this.columnHeaderEx10.HdrImageIndex = 0;
         this.columnHeaderEx10.HeaderImage = null;
         this.columnHeaderEx10.Hidden = false;
         this.columnHeaderEx10.ImageOffset = 4;
         this.columnHeaderEx10.IntegralHeight = false;
         this.columnHeaderEx10.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx10.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx10.LinkLabel = false;
         this.columnHeaderEx10.RadioButtonImage = null;
         this.columnHeaderEx10.RadioButtonImageCount = 4;
         this.columnHeaderEx10.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx10.Selected = false;
         this.columnHeaderEx10.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx10.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx10, "columnHeaderEx10");
         this.columnHeaderEx10.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderEx10.TextEx = "";
         this.columnHeaderEx10.TextWrap = false;
         this.columnHeaderEx10.ToolTip = null;
         this.columnHeaderEx10.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx10.ValidateValue = false;
         this.columnHeaderEx10.WidthEx = 60;
         // 
         // mPanelNoLicenseUpdates
         // 
         resources.ApplyResources(this.mPanelNoLicenseUpdates, "mPanelNoLicenseUpdates");
         this.mPanelNoLicenseUpdates.Controls.Add(this.label1);
         this.mPanelNoLicenseUpdates.Controls.Add(this.mPictureBoxInfo);
         this.mPanelNoLicenseUpdates.Name = "mPanelNoLicenseUpdates";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mPictureBoxInfo
         // 
         resources.ApplyResources(this.mPictureBoxInfo, "mPictureBoxInfo");
         this.mPictureBoxInfo.Name = "mPictureBoxInfo";
         this.mPictureBoxInfo.TabStop = false;
         // 
         // mPanelNoLicenseChanges
         // 
         resources.ApplyResources(this.mPanelNoLicenseChanges, "mPanelNoLicenseChanges");
         this.mPanelNoLicenseChanges.Controls.Add(this.label2);
         this.mPanelNoLicenseChanges.Controls.Add(this.mPictureBoxInfo2);
         this.mPanelNoLicenseChanges.Name = "mPanelNoLicenseChanges";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mPictureBoxInfo2
         // 
         resources.ApplyResources(this.mPictureBoxInfo2, "mPictureBoxInfo2");
         this.mPictureBoxInfo2.Name = "mPictureBoxInfo2";
         this.mPictureBoxInfo2.TabStop = false;
         // 
         // mPanelNoChanges
         // 
         resources.ApplyResources(this.mPanelNoChanges, "mPanelNoChanges");
         this.mPanelNoChanges.Controls.Add(this.label3);
         this.mPanelNoChanges.Controls.Add(this.mPictureBoxInfo3);
         this.mPanelNoChanges.Name = "mPanelNoChanges";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mPictureBoxInfo3
         // 
         resources.ApplyResources(this.mPictureBoxInfo3, "mPictureBoxInfo3");
         this.mPictureBoxInfo3.Name = "mPictureBoxInfo3";
         this.mPictureBoxInfo3.TabStop = false;
         // 
         // LicenseManagerConfirmPgControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mAssignmentListView);
         this.Controls.Add(this.mAddRemoveListView);
         this.Controls.Add(this.mAssignmentLabel);
         this.Controls.Add(this.mAddRemoveLabel);
         this.Controls.Add(this.mPanelNoLicenseChanges);
         this.Controls.Add(this.mPanelNoLicenseUpdates);
         this.Controls.Add(this.mPanelNoChanges);
         this.Name = "LicenseManagerConfirmPgControl";
         this.mPanelNoLicenseUpdates.ResumeLayout(false);
         this.mPanelNoLicenseUpdates.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).EndInit();
         this.mPanelNoLicenseChanges.ResumeLayout(false);
         this.mPanelNoLicenseChanges.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo2)).EndInit();
         this.mPanelNoChanges.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo3)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      
      #endregion

      private Label mAddRemoveLabel;
      private ListViewEx mAddRemoveListView;
      private ColumnHeaderEx columnHeaderEx1;
      private ColumnHeaderEx columnHeaderEx2;
      private ColumnHeaderEx columnHeaderEx3;
      private ColumnHeaderEx columnHeaderEx4;
      private ColumnHeaderEx columnHeaderEx5;
      private ColumnHeaderEx columnHeaderEx6;
      private Label mAssignmentLabel;
      private ListViewEx mAssignmentListView;
      private ColumnHeaderEx mChAsset;
      private ColumnHeaderEx columnHeaderEx8;
      private ColumnHeaderEx columnHeaderEx9;
      private ColumnHeaderEx columnHeaderEx10;
      private Panel mPanelNoLicenseUpdates;
      private Label label1;
      private PictureBox mPictureBoxInfo;
      private Panel mPanelNoLicenseChanges;
      private Label label2;
      private PictureBox mPictureBoxInfo2;
      private Panel mPanelNoChanges;
      private Label label3;
      private PictureBox mPictureBoxInfo3;

      /// <summary>
      /// The column images are added in a set order, host first and VirtualCenter second, because
      /// UpdateNewAssignmentList selects them by index 0 and 1.
      /// </summary>
      public LicenseManagerConfirmPgControl() 
      {
         InitializeComponent();
         mChAsset.AddColumnImage(Resource.GetImage("icons/host"));
         mChAsset.AddColumnImage(Resource.GetImage("inventory/VirtualCenter"));
         // The three info panels share one image.
         mPictureBoxInfo.Image = mPictureBoxInfo2.Image = mPictureBoxInfo3.Image = Resource.GetImage("icons/dialogBulletInfo");
      }

      /// <summary>
      /// Stores the collaborators; it must be called before Activate.
      /// </summary>
      public void Init(LicenseEditor licenseEditor,
         LicenseManagerWizard licenseManagerWizard) 
      {
         mLicenseEditor = licenseEditor;
         mLicenseManagerWizard = licenseManagerWizard;
      }

      /// <summary>
      /// Rebuilds both lists from the editor's current state, so calling it again after edits
      /// reflects the new changes.
      /// </summary>
      public void Activate() 
      {
         UpdateAddRemoveKeyList();
         UpdateNewAssignmentList();
         // Next stays disabled when there are no key changes and no assignment updates. For
         // example, both lists ending with zero rows gives false.
         mLicenseManagerWizard.NextEnabled =
            mAddRemoveListView.Items.Count > 0 ||
            mAssignmentListView.Items.Count > 0;
      }

      /// <summary>
      /// Clears the key list, then adds one parent row for each edition group and one child row for
      /// each license in that group.
      /// </summary>
      private void UpdateAddRemoveKeyList() 
      {
         mAddRemoveListView.BeginUpdate();
         mAddRemoveListView.RemoveItems(true);
         var licenses = GetLicensesToShow();
         var licensesGroupedByGroup =
            Util.GroupLicensesByEdition(licenses);

         // Group them into a tree structure by license group
         foreach (var group in licensesGroupedByGroup.Keys)
         {
            var licensesInGroup = licensesGroupedByGroup[group];
            VpxDebug.Assert(licensesInGroup != null);
            int oldCapacity;
            int newCapacity;
            // Group totals come from the licenses in that group only. A -1 result is clamped to 0
            // for display and passed to FormatLicenseCapacity as its flag.
            CalculateGroupCapacity(@group, licensesInGroup, out oldCapacity,
               out newCapacity);
            var groupItem = mAddRemoveListView.AddItem(@group.ToString());
            mAddRemoveListView.SetItemTag(groupItem, @group);
            mAddRemoveListView.AddSubItem(groupItem,"");
            mAddRemoveListView.AddSubItem(groupItem, Util.FormatLicenseCapacity(Math.Max(oldCapacity, 0), @group.CostUnit, oldCapacity < 0));
            mAddRemoveListView.AddSubItem(groupItem,Util.FormatLicenseCapacity(Math.Max(newCapacity, 0), @group.CostUnit, newCapacity < 0));
            mAddRemoveListView.AddSubItem(groupItem, "");
            mAddRemoveListView.AddSubItem(groupItem, "");
            mAddRemoveListView.Items.Add(groupItem);

            foreach (var licenseData in licensesInGroup)
            {
               var licenseItem = mAddRemoveListView.AddItem(licenseData.LicenseKey, 0);
               mAddRemoveListView.SetItemTag(licenseItem, licenseData);

               // A license is classed by key match. If a key is in both the added and removed
               // lists, it counts as added.
               bool added = IsAddedLicense(licenseData);
               VpxDebug.Assert(added || IsRemovedLicense(licenseData));
               // A Total of 0 is carried as -1. An added license puts its capacity in the new
               // column and 0 in the old one; a removed one does the reverse. For example, a
               // removed key with Total 8 shows old 8 and new 0.
               int capacity = licenseData.Total == 0 ? -1 :licenseData.Total;

               int licenseOldCapacity = added ? 0 : capacity;
               int licenseNewCapacity = added ? capacity: 0;
               mAddRemoveListView.AddSubItem(licenseItem,added ? Resource.GetString("Licensing.SummaryPg.AddedKeyLabel"):Resource.GetString("Licensing.SummaryPg.RemovedKeyLabel"));
               mAddRemoveListView.AddSubItem(licenseItem, Util.FormatLicenseCapacity(Math.Max(licenseOldCapacity, 0),
                  licenseData.CostUnit,licenseOldCapacity < 0));
               mAddRemoveListView.AddSubItem(licenseItem, Util.FormatLicenseCapacity(Math.Max(licenseNewCapacity, 0),
                  licenseData.CostUnit, licenseNewCapacity < 0)); 
               mAddRemoveListView.AddSubItem(licenseItem, licenseData.Label);               
               mAddRemoveListView.AddSubItem(licenseItem, Util.FormatLicenseExpirationDate(licenseData, false));
               // Nests the license row under its group row.
               mAddRemoveListView.AddChildItem(licenseItem, groupItem);
            }
         }
         mAddRemoveListView.EndUpdate();
         // Group rows count toward Items, so any license present makes this true.
         var hasLicenses = mAddRemoveListView.Items.Count > 0;
         mPanelNoLicenseChanges.Visible = !hasLicenses;
         mAddRemoveListView.Visible =
         mAddRemoveLabel.Visible = hasLicenses;
         // This runs while the assignment list may still hold the previous Activate's rows. The
         // call at the end of UpdateNewAssignmentList settles the final panel state, so keep that
         // order.
         SetNoChangesAtAllPanelVisible();
      }

      /// <summary>
      /// Clears the assignment list, then adds one category for each product transition, with one
      /// row per entity update beneath it.
      /// </summary>
      private void UpdateNewAssignmentList() 
      {
         mAssignmentListView.BeginUpdate();
         mAssignmentListView.RemoveItems(true);
         var licenseTransitions =
            GetLicenseTransitions(mLicenseEditor.LicenseAssignmentEditor.GetUpdates());

         // Generate the item and subitems for each license assignment update
         foreach (var transition in licenseTransitions.Keys)
         {
            var group = mAssignmentListView.AddCategory(transition.ToString());
            foreach (var assignmentUpdate in licenseTransitions[transition])
            {
               string entityName = assignmentUpdate.Entity.Name;
               var item = mAssignmentListView.AddItem(entityName);
               mAssignmentListView.SetItemTag(item, assignmentUpdate);
               // Index 0 is the host image and index 1 is the VirtualCenter image, matching the
               // order used in the constructor.
               var textObject = mAssignmentListView.GetObject(item.SubItems[0]) as TextObject;
               if (assignmentUpdate.Entity is HostLicenseEntity) {
                  textObject.ImageIndex = 0;
               }
               else
               {
                  textObject.ImageIndex = 1;
               }

               // Old and new key cells are left blank when the license is null or equals
               // Util.EVALUATION_LICENSE.
               mAssignmentListView.AddSubItem(item,
                  assignmentUpdate.OldLicense == null || assignmentUpdate.OldLicense.LicenseKey == Util.EVALUATION_LICENSE
                     ? ""
                     : assignmentUpdate.OldLicense.LicenseKey);
               mAssignmentListView.AddSubItem(item,
                  assignmentUpdate.NewLicense == null || assignmentUpdate.NewLicense.LicenseKey == Util.EVALUATION_LICENSE
                     ? ""
                     : assignmentUpdate.NewLicense.LicenseKey);
               // The expiry cell is blank only when there is no new license. An evaluation license
               // still shows its date.
               mAssignmentListView.AddSubItem(item,
                  assignmentUpdate.NewLicense == null
                     ? ""
                     : Util.FormatLicenseExpirationDate(assignmentUpdate.NewLicense, false));
               mAssignmentListView.Items.Add(item);

               // Places the row under its transition category.
               mAssignmentListView.SetParentItem(item, group);
            }
         }
         mAssignmentListView.EndUpdate();
         var hasAssignmentUpdates = mAssignmentListView.Items.Count > 0;
         mPanelNoLicenseUpdates.Visible= !hasAssignmentUpdates;
         mAssignmentLabel.Visible = mAssignmentListView.Visible = hasAssignmentUpdates;
         SetNoChangesAtAllPanelVisible();
      }

      /// <summary>
      /// When both lists are empty, only the combined panel shows. Otherwise it shows the panel for
      /// each empty list. It never hides those panels itself; the callers do that for lists that
      /// have rows.
      /// </summary>
      private void SetNoChangesAtAllPanelVisible()
      {
         if (mAssignmentListView.Items.Count == 0 &&
             mAddRemoveListView.Items.Count == 0)
         {
            mPanelNoLicenseChanges.Visible = mPanelNoLicenseUpdates.Visible = false;
            mPanelNoChanges.Visible = true;
            return;
         }
         mPanelNoChanges.Visible = false;
         if (mAssignmentListView.Items.Count == 0) mPanelNoLicenseUpdates.Visible = true;
         if (mAddRemoveListView.Items.Count == 0) mPanelNoLicenseChanges.Visible = true;
      }

      /// <summary>
      /// Concatenates added keys, then removed keys, into a new array. Duplicates are not removed.
      /// </summary>
      private LicenseData[] GetLicensesToShow()
      {
         var licenses = new List<LicenseData>();
         licenses.AddRange(mLicenseEditor.AddedLicenses);
         licenses.AddRange(mLicenseEditor.RemovedLicenses);
         return licenses.ToArray();
      }

      private bool IsAddedLicense(LicenseData license)
      {
         return IsLicenseInList(license, mLicenseEditor.AddedLicenses);
      }

      private bool IsRemovedLicense(LicenseData license)
      {
         return IsLicenseInList(license, mLicenseEditor.RemovedLicenses);
      }

      /// <summary>
      /// Linear search that compares LicenseKey strings only, not object identity.
      /// </summary>
      private static bool IsLicenseInList(LicenseData license, LicenseData[] list)
      {
         foreach (var l in list)
         {
            if (l.LicenseKey == license.LicenseKey)
            {
               return true;
            }
         }
         return false;
      }
      /// <summary>
      /// Sums the Total of added licenses into newCapacity and of removed licenses into
      /// oldCapacity. Once a license with Total 0 appears on a side, that side becomes -1 and stays
      /// -1, because the &gt;= 0 guard blocks further sums. For example, added Totals 2, 0, 3 give
      /// 2, then -1, then -1.
      /// </summary>
      private void CalculateGroupCapacity(Util.LicenseGroup group, IList<LicenseData> licenses, out int oldCapacity, out int newCapacity)
      {
         oldCapacity = 0;
         newCapacity = 0;
         foreach (var license in licenses)
         {
            VpxDebug.Assert(group.CostUnit == license.CostUnit);
            if (IsAddedLicense(license))
            {
               if (license.Total == 0)
               {
                  newCapacity = -1;
               }
               else if (newCapacity >= 0)
               {
                  newCapacity += license.Total;
               }
            }
            else
            {
               VpxDebug.Assert(IsRemovedLicense(license));
               if (license.Total == 0)
               {
                  oldCapacity = -1;
               }
               else if (oldCapacity >= 0)
               {
                  oldCapacity += license.Total;
               }
            }
         }
      }

      /**
       * Groups license assignment updates that share the same
       * LicenseProductTransition. For example, all updates which
       * change from standard to enterprise go together.
       */
      private static IDictionary<LicenseProductTransition, IList<LicenseAssignmentUpdate>>
         GetLicenseTransitions(LicenseAssignmentUpdate[] assignmentUpdates)
      {
         // Updates share a list only when their transitions compare equal as dictionary keys. Each
         // list keeps the updates in input order.
         var transitions =
            new Dictionary<LicenseProductTransition, IList<LicenseAssignmentUpdate>>();
         foreach (var assignmentUpdate in assignmentUpdates)
         {
            var transition = new LicenseProductTransition(
               assignmentUpdate.OldLicense, assignmentUpdate.NewLicense);
            if (!transitions.ContainsKey(transition))
            {
               transitions.Add(transition, new List<LicenseAssignmentUpdate>());
            }
            VpxDebug.Assert(transitions[transition] != null);
            transitions[transition].Add(assignmentUpdate);
         }

         return transitions;
      }
   }
}
