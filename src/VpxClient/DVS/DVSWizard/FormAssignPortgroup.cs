/*
 * Shows a modal list of port group names and returns the one the user picks. Init fills the list
 * from a StringCollection. The OK button and a double-click on a row each copy the selected row's
 * name into mSelectedPortgroup and set DialogResult to OK, which closes the dialog. The Cancel
 * button closes it through its designer-set DialogResult and leaves SelectedPortgroup empty.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.DVS.Localization;

namespace VpxClient.DVS.DVSWizard {
   /// <summary>
   /// Modal, single-selection dialog that lets the user choose one distributed port group by name.
   /// </summary>
   public class FormAssignPortgroup : System.Windows.Forms.Form {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private EvteTo.CustomControls.ListViewEx mPortgroupsList;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPortgroupName;
      /// <summary>
      /// Index of the only column. Init and the click handlers use it for the name text.
      /// </summary>
      private const int COL_NAME = 0;
      /// <summary>
      /// Keeps the reference passed to Init and is read only by Init's loop.
      /// </summary>
      private StringCollection mDVPortGroups;

      /// <summary>
      /// Stays String.Empty until OK or a double-click picks an item, so a cancelled dialog leaves
      /// it empty.
      /// </summary>
      public string SelectedPortgroup { get { return mSelectedPortgroup; } }

      private string mSelectedPortgroup = String.Empty;

      public FormAssignPortgroup() {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Adds a single header image and sets the count to 1. Init gives every row ImageIndex 0.
         mColumnPortgroupName.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
         mColumnPortgroupName.ColumnImageCount = 1;
      }

      public void Init(StringCollection portgroups) {
         // The assert only reports a null. With a null, mDVPortGroups.Count throws inside the try,
         // and the finally still restores redraw.
         VpxDebug.Assert(portgroups != null);
         mDVPortGroups = portgroups;

         try {
            // Redraw and sorting are turned off during the bulk add so the list neither repaints
            // nor re-sorts for every item.
            mPortgroupsList.SetRedraw(0);
            mPortgroupsList.DisableSorting();
            // The loop starts at index 1, so the collection's first entry is never listed.
            for (int i = 1; i < mDVPortGroups.Count; i++) {
               // For a collection of "a", "b", "c", rows appear for "b" and "c" only. A collection
               // with 0 or 1 entries gives an empty list.
               string name = mDVPortGroups[i];
               ListViewItem item1 = new ListViewItem();
               TextObject t = mPortgroupsList.AddTextSubItem(item1, string.Empty, COL_NAME, name);
               t.ImageIndex = 0;

               mPortgroupsList.Items.Add(item1);
            }
            // Sorting is turned back on only after every item is present, so the list is sorted
            // once by name.
            mPortgroupsList.EnableSorting(COL_NAME);
         } finally {
            // This runs in finally so the list is repainted even if adding an item throws.
            mPortgroupsList.SetRedraw(1);
            mPortgroupsList.Invalidate();
         }
      }

      private void mButtonOK_Click(object sender, EventArgs e) {
         // ensure item is selected
         ListView.SelectedListViewItemCollection items = mPortgroupsList.SelectedItems;
         // With nothing selected, the error is shown and DialogResult stays unset. The dialog
         // remains open and SelectedPortgroup keeps its old value.
         if (items.Count == 0) {
            // no items selected
            Dialogs.ShowError(Resource.GetString("DVSWizard.AssignPortgroups.NoPortgroupSelected"));
            return;
         }

         // Taking items[0] is enough because MultiSelect is false. SubItems[0] is the name column.
         mSelectedPortgroup = items[0].SubItems[0].Text;
         // Setting DialogResult on a modal form closes it, and the caller can then read
         // SelectedPortgroup.
         this.DialogResult = DialogResult.OK;
      }

      private void mPortgroupsList_DoubleClick(object sender, EventArgs e) {
         // A double-click that leaves no row selected does nothing, so the dialog stays open.
         if (mPortgroupsList.SelectedItems.Count > 0) {
            mSelectedPortgroup = mPortgroupsList.SelectedItems[0].SubItems[0].Text;
            // Setting DialogResult closes the modal dialog the same way OK does, but skips the
            // empty-selection check because an item is already known to be selected.
            this.DialogResult = DialogResult.OK;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Only the container of designer components is released here, and only when disposing is
         // true. The base class handles the controls.
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssignPortgroup));
         this.panel1 = new System.Windows.Forms.Panel();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mPortgroupsList = new EvteTo.CustomControls.ListViewEx();
         this.mColumnPortgroupName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.BackColor = System.Drawing.SystemColors.Control;
         this.panel1.CausesValidation = false;
         this.panel1.Controls.Add(this.mButtonOK);
         this.panel1.Controls.Add(this.mButtonCancel);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.CausesValidation = false;
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mPortgroupsList
         // 
         this.mPortgroupsList.AllowColumnReorder = true;
         this.mPortgroupsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mPortgroupsList, "mPortgroupsList");
         this.mPortgroupsList.AntiAliasedText = false;
         this.mPortgroupsList.ApplyMultiSelectionChanges = false;
         this.mPortgroupsList.AutoResizeVertical = false;
         this.mPortgroupsList.AutoSizeColumn = false;
         this.mPortgroupsList.AutoSizeLastCol = true;
         this.mPortgroupsList.CacheFilteredItems = true;
         this.mPortgroupsList.CanSelectColumn = false;
         this.mPortgroupsList.CanSelectSubItem = false;
         this.mPortgroupsList.CanShowHeaderContextMenu = true;
         this.mPortgroupsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mPortgroupsList.CenterDraw = true;
         this.mPortgroupsList.ChangeSelectionOnRightClick = true;
         this.mPortgroupsList.CollapseExpandColumn = null;
         this.mPortgroupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.mColumnPortgroupName});
         this.mPortgroupsList.ColumnsEx.Add(this.mColumnPortgroupName);
         this.mPortgroupsList.ComboBoxAutoSuggest = false;
         this.mPortgroupsList.DefaultFilterColumns = null;
         this.mPortgroupsList.DefaultImageColumn = COL_NAME;
         this.mPortgroupsList.DefaultImageColumnIndex = -1;
         this.mPortgroupsList.DefaultInlineEditColumnIndex = -1;
         this.mPortgroupsList.DefaultShowFiltering = true;
         this.mPortgroupsList.DesignProp = true;
         this.mPortgroupsList.DisplayMessage = "";
         this.mPortgroupsList.DoubleBuffer = true;
         this.mPortgroupsList.DrawGrid = false;
         this.mPortgroupsList.EnableClipboardCopying = true;
         this.mPortgroupsList.EnableContextMenu = true;
         this.mPortgroupsList.EnableDelete = false;
         this.mPortgroupsList.EnableDrag = true;
         this.mPortgroupsList.EnableRename = true;
         this.mPortgroupsList.EnableSetRedraw = true;
         this.mPortgroupsList.EnableShowInView = false;
         this.mPortgroupsList.EnableShowInViewColor = false;
         this.mPortgroupsList.EnableSubitemSelection = false;
         this.mPortgroupsList.EndDrag = false;
         this.mPortgroupsList.EndTrack = false;
         this.mPortgroupsList.EscapeEdit = false;
         this.mPortgroupsList.FullRowSelect = true;
         this.mPortgroupsList.HasEmbeddedControls = false;
         this.mPortgroupsList.HasFilterControl = false;
         this.mPortgroupsList.HeaderColumnsWidthProp = "";
         this.mPortgroupsList.HeaderControlHeight = 17;
         this.mPortgroupsList.HeaderControlIntegral = 1;
         this.mPortgroupsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mPortgroupsList.InitialExpandState = true;
         this.mPortgroupsList.InsertItems = false;
         this.mPortgroupsList.IntegralHeight = false;
         this.mPortgroupsList.ItemHeight = 17;
         this.mPortgroupsList.Loading = false;
         this.mPortgroupsList.MatrixView = false;
         this.mPortgroupsList.MaxLengthInlineEditing = 80;
         this.mPortgroupsList.MultiSelect = false;
         this.mPortgroupsList.Name = "mPortgroupsList";
         this.mPortgroupsList.PropagateCheckboxStates = true;
         this.mPortgroupsList.RemoveSelectionOnClick = true;
         this.mPortgroupsList.RemovingItems = false;
         this.mPortgroupsList.SavePropWhenDestroyed = false;
         this.mPortgroupsList.SavePropWhenModified = true;
         this.mPortgroupsList.ShowLines = false;
         this.mPortgroupsList.SortedColumnProp = "";
         this.mPortgroupsList.SubitemSelectionIndex = -1;
         this.mPortgroupsList.TopLevelContextMenu = true;
         this.mPortgroupsList.UseCompatibleStateImageBehavior = false;
         this.mPortgroupsList.UseDefaultLinkColor = true;
         this.mPortgroupsList.UseHeaderFont = true;
         this.mPortgroupsList.UseInitialExpandState = true;
         this.mPortgroupsList.View = System.Windows.Forms.View.Details;
         this.mPortgroupsList.DoubleClick += new System.EventHandler(this.mPortgroupsList_DoubleClick);
         // 
         // mColumnPortgroupName
         // 
         this.mColumnPortgroupName.AllowDuplicateText = true;
         this.mColumnPortgroupName.AntiAliasedText = false;
         this.mColumnPortgroupName.CanCollapseExpand = false;
         this.mColumnPortgroupName.CanDisposeFont = true;
         this.mColumnPortgroupName.CanDrag = true;
         this.mColumnPortgroupName.CanEdit = false;
         this.mColumnPortgroupName.CanEditMultiSelect = false;
         this.mColumnPortgroupName.CanResize = true;
         this.mColumnPortgroupName.CanShowHide = false;
         this.mColumnPortgroupName.CanSort = true;
         this.mColumnPortgroupName.CheckBoxImage = null;
         this.mColumnPortgroupName.CheckBoxImageCount = 5;
         this.mColumnPortgroupName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mColumnPortgroupName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortgroupName.CollapseExpandImage = null;
         this.mColumnPortgroupName.CollapseExpandImageCount = 2;
         this.mColumnPortgroupName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortgroupName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnPortgroupName.ColumnImage = null;
         this.mColumnPortgroupName.ColumnImageCount = 1;
         this.mColumnPortgroupName.ColumnImageCountEx = 1;
         this.mColumnPortgroupName.ColumnImageEx = null;
         this.mColumnPortgroupName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnPortgroupName.Custom = false;
         this.mColumnPortgroupName.Disabled = false;
         this.mColumnPortgroupName.HasCheckBox = false;
         this.mColumnPortgroupName.HasMultiLineText = false;
         this.mColumnPortgroupName.HasRadioButton = false;
         this.mColumnPortgroupName.HdrColumnImageCount = 1;
         this.mColumnPortgroupName.HdrImageIndex = COL_NAME;
         this.mColumnPortgroupName.HeaderImage = null;
         this.mColumnPortgroupName.Hidden = false;
         this.mColumnPortgroupName.ImageOffset = 4;
         this.mColumnPortgroupName.IntegralHeight = false;
         this.mColumnPortgroupName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPortgroupName.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPortgroupName.LinkLabel = false;
         this.mColumnPortgroupName.RadioButtonImage = null;
         this.mColumnPortgroupName.RadioButtonImageCount = 6;
         this.mColumnPortgroupName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortgroupName.Selected = false;
         this.mColumnPortgroupName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPortgroupName.TagEx = null;
         resources.ApplyResources(this.mColumnPortgroupName, "mColumnPortgroupName");
         this.mColumnPortgroupName.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnPortgroupName.TextEx = "";
         this.mColumnPortgroupName.TextWrap = false;
         this.mColumnPortgroupName.ToolTip = null;
         this.mColumnPortgroupName.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortgroupName.ValidateValue = false;
         this.mColumnPortgroupName.WidthEx = 300;
         // 
         // FormAssignPortgroup
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mPortgroupsList);
         this.Controls.Add(this.panel1);
         this.MinimizeBox = false;
         this.Name = "FormAssignPortgroup";
         this.panel1.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
