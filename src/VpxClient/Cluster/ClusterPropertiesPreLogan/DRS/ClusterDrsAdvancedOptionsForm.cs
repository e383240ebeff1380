/*
 * A modal dialog edits a set of key/value options in a fixed grid of blank rows. The constructor
 * builds the rows first, and the caller then assigns AdvancedOptions, which writes each entry's
 * key and value into the row of the same index. When OK is clicked, the rows are trimmed and
 * merged back into that same array, with one entry kept per key. Cancel swaps the field for a
 * fresh empty array. While the dialog is open, Delete blanks the selected rows and F2 focuses the
 * first selected one.
 */
namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS {
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;

   using EvteTo.CustomControls;

   using Option = Vmomi.Option;

   using VpxClient.Common;
   using VpxClient.Common.Util;

   /// <summary>
   /// DRS Advanced Options dialog.
   /// </summary>
   public class ClusterDrsAdvancedOptionsForm : System.Windows.Forms.Form {
      public ClusterDrsAdvancedOptionsForm() {
         //
         // Required for Windows Form Designer support.
         //
         InitializeComponent();
         // Set after InitializeComponent so it overrides the designer's DrawGrid = false.
         mListViewOptions.DrawGrid = true;
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Creates the fixed MAX_OPTIONS blank rows. FillListView writes into them by index, so
         // this must run before AdvancedOptions is set.
         InitializeListView();
      }

      /// <summary>
      /// Scans linearly with exact string equality and returns the first match, or null when no
      /// entry has the key. UpdateOption treats null as the signal to append.
      /// </summary>
      private Option.OptionValue FindOption(String key) {
         foreach (Option.OptionValue option in mOptions) {
            if (key == option.Key) {
               return option;
            }
         }
         return null;
      }

      //
      // Fill the ListView w intial data rows (options)
      //
      private void FillListView() {
         int size = mOptions.Count;
         // Entry idx goes into row idx, so the array must hold no more than MAX_OPTIONS entries.
         // An entry with an empty key or a null value leaves its row blank.
         for (int idx = 0; idx < size; idx++) {
            Option.OptionValue optionInfo = mOptions[idx];
            VpxDebug.Assert(null != optionInfo);
            if (null != optionInfo) {
               string key = optionInfo.Key;
               object value = optionInfo.Value;
               if (!string.IsNullOrEmpty(key) && null != value) {
                  mListViewOptions.Items[idx].Text = key;
                  // The value is an object, so a non-string value shows as its ToString text.
                  // After OK it comes back as a string, so an int 5 returns as "5".
                  mListViewOptions.Items[idx].SubItems[1].Text = value.ToString();
                  mListViewOptions.SubitemSelectionIndex = 0;
               }
            }
         }
      }

      //
      // ListView initialization w/ empty rows
      //
      private void InitializeListView() {
         mListViewOptions.RemoveItems(true);
         for (int idx = 0; idx < MAX_OPTIONS; idx++) {
            // Each row needs its second cell, because FillListView, UpdateOptions and the Delete
            // handler all address the value as SubItems[1].
            ListViewItem item = new ListViewItem("");
            item.SubItems.Add("");
            mListViewOptions.Items.Add(item);
         }
      }

      //
      // Reconcile options value array & list view options
      //
      private void UpdateOptions() {
         // Rebuilds the array from the rows, in row order. Rows whose trimmed key or value is
         // empty are dropped. A repeated key keeps the last value: rows "a"="1" and "a"="2" give
         // one entry, a=2.
         mOptions.Clear();
         foreach (ListViewItem item in mListViewOptions.Items) {
            // Surrounding spaces are dropped, so "  a " is stored as "a" and a key of only spaces
            // counts as empty.
            string key = item.Text.Trim();
            if (!string.IsNullOrEmpty(key)) {
               string value = item.SubItems[1].Text.Trim();
               if (!string.IsNullOrEmpty(value)) {
                  UpdateOption(key, value);
               }
            }
         }
      }

      //
      // Update options local array w/ Option key & value
      //
      private void UpdateOption(String key, String val) {
         // Exact, case-sensitive key match. An existing entry is updated in place rather than
         // appended again.
         Option.OptionValue optionInfo = FindOption(key);
         // The array was cleared at the start of UpdateOptions, so a match here can only come from
         // an earlier row in the same pass.
         if (null != optionInfo) {
            optionInfo.Value = val;
            return;
         }
         // New keys are appended, so the array follows first appearance across the rows: rows b,
         // a, b give the order b, a.
         Option.OptionValue newOption = Option.OptionValue.NewInstance();
         newOption.Key = key;
         newOption.Value = val;
         mOptions.Append(newOption);
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsAdvancedOptionsForm));
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mListViewOptions = new EvteTo.CustomControls.ListViewEx();
         this.mColumnOption = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnValue = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticLabelTitles = new System.Windows.Forms.Label();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonOK
         // 
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
         // 
         // panelEx1
         // 
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mListViewOptions);
         this.panelEx1.Controls.Add(this.staticLabelTitles);
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mListViewOptions
         // 
         this.mListViewOptions.AntiAliasedText = false;
         this.mListViewOptions.ApplyMultiSelectionChanges = false;
         this.mListViewOptions.AutoResizeVertical = false;
         this.mListViewOptions.AutoSizeLastCol = true;
         this.mListViewOptions.CacheFilteredItems = false;
         this.mListViewOptions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewOptions.CenterDraw = true;
         this.mListViewOptions.ChangeSelectionOnRightClick = true;
         this.mListViewOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                            this.mColumnOption,
                                                                                            this.mColumnValue});
         this.mListViewOptions.ColumnsEx.Add(this.mColumnOption);
         this.mListViewOptions.ColumnsEx.Add(this.mColumnValue);
         this.mListViewOptions.DefaultFilterColumns = null;
         this.mListViewOptions.DefaultImageColumn = 0;
         this.mListViewOptions.DefaultImageColumnIndex = -1;
         this.mListViewOptions.DefaultInlineEditColumnIndex = -1;
         this.mListViewOptions.DefaultShowFiltering = false;
         this.mListViewOptions.DesignProp = true;
         this.mListViewOptions.DisplayMessage = "";
         this.mListViewOptions.DoubleBuffer = true;
         this.mListViewOptions.DrawGrid = false;
         this.mListViewOptions.EnableContextMenu = true;
         this.mListViewOptions.EnableDelete = false;
         this.mListViewOptions.EnableDrag = true;
         this.mListViewOptions.EnableRename = true;
         this.mListViewOptions.EnableSetRedraw = true;
         this.mListViewOptions.EnableShowInView = false;
         this.mListViewOptions.EnableShowInViewColor = false;
         this.mListViewOptions.EnableSubitemSelection = false;
         this.mListViewOptions.EndDrag = false;
         this.mListViewOptions.EndTrack = false;
         this.mListViewOptions.EscapeEdit = false;
         this.mListViewOptions.FullRowSelect = true;
         this.mListViewOptions.GridLines = true;
         this.mListViewOptions.HasEmbeddedControls = false;
         this.mListViewOptions.HeaderColumnsWidthProp = "";
         this.mListViewOptions.HeaderControlHeight = 17;
         this.mListViewOptions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office;
         this.mListViewOptions.InitialExpandState = true;
         this.mListViewOptions.InsertItems = false;
         this.mListViewOptions.IntegralHeight = false;
         this.mListViewOptions.ItemHeight = 17;
         this.mListViewOptions.Loading = false;
         resources.ApplyResources(this.mListViewOptions, "mListViewOptions");
         this.mListViewOptions.MaxLengthInlineEditing = 80;
         this.mListViewOptions.Name = "mListViewOptions";
         this.mListViewOptions.RemovingItems = false;
         this.mListViewOptions.SavePropWhenDestroyed = false;
         this.mListViewOptions.SavePropWhenModified = true;
         this.mListViewOptions.ShowLines = false;
         this.mListViewOptions.SortedColumnProp = "";
         this.mListViewOptions.SubitemSelectionIndex = -1;
         this.mListViewOptions.UseCompatibleStateImageBehavior = false;
         this.mListViewOptions.UseHeaderFont = true;
         this.mListViewOptions.UseInitialExpandState = true;
         this.mListViewOptions.View = System.Windows.Forms.View.Details;
         this.mListViewOptions.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mListViewOptions_KeyUp);
         // 
         // mColumnOption
         // 
         this.mColumnOption.AllowDuplicateText = true;
         this.mColumnOption.AntiAliasedText = false;
         this.mColumnOption.CanCollapseExpand = false;
         this.mColumnOption.CanDrag = false;
         this.mColumnOption.CanEdit = true;
         this.mColumnOption.CanResize = true;
         this.mColumnOption.CanSort = true;
         this.mColumnOption.CheckBoxImage = null;
         this.mColumnOption.CheckBoxImageCount = 5;
         this.mColumnOption.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.mColumnOption.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.CollapseExpandImage = null;
         this.mColumnOption.CollapseExpandImageCount = 2;
         this.mColumnOption.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.ColumnImage = null;
         this.mColumnOption.ColumnImageCount = 1;
         this.mColumnOption.ColumnImageCountEx = 1;
         this.mColumnOption.ColumnImageEx = null;
         this.mColumnOption.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnOption.Custom = false;
         this.mColumnOption.Disabled = false;
         this.mColumnOption.HasCheckBox = false;
         this.mColumnOption.HasMultiLineText = false;
         this.mColumnOption.HasRadioButton = false;
         this.mColumnOption.HdrColumnImageCount = 1;
         this.mColumnOption.HdrImageIndex = 0;
         this.mColumnOption.HeaderImage = null;
         this.mColumnOption.Hidden = false;
         this.mColumnOption.ImageOffset = 4;
         this.mColumnOption.IntegralHeight = false;
         this.mColumnOption.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnOption.LinkColor = System.Drawing.Color.Blue;
         this.mColumnOption.LinkLabel = false;
         this.mColumnOption.RadioButtonImage = null;
         this.mColumnOption.RadioButtonImageCount = 4;
         this.mColumnOption.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnOption, "mColumnOption");
         this.mColumnOption.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mColumnOption.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.ValidateValue = false;
         this.mColumnOption.WidthEx = 180;
         // 
         // mColumnValue
         // 
         this.mColumnValue.AllowDuplicateText = true;
         this.mColumnValue.AntiAliasedText = false;
         this.mColumnValue.CanCollapseExpand = false;
         this.mColumnValue.CanDrag = false;
         this.mColumnValue.CanEdit = true;
         this.mColumnValue.CanResize = true;
         this.mColumnValue.CanSort = true;
         this.mColumnValue.CheckBoxImage = null;
         this.mColumnValue.CheckBoxImageCount = 5;
         this.mColumnValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.mColumnValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.CollapseExpandImage = null;
         this.mColumnValue.CollapseExpandImageCount = 2;
         this.mColumnValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.ColumnImage = null;
         this.mColumnValue.ColumnImageCount = 1;
         this.mColumnValue.ColumnImageCountEx = 1;
         this.mColumnValue.ColumnImageEx = null;
         this.mColumnValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnValue.Custom = false;
         this.mColumnValue.Disabled = false;
         this.mColumnValue.HasCheckBox = false;
         this.mColumnValue.HasMultiLineText = false;
         this.mColumnValue.HasRadioButton = false;
         this.mColumnValue.HdrColumnImageCount = 1;
         this.mColumnValue.HdrImageIndex = 0;
         this.mColumnValue.HeaderImage = null;
         this.mColumnValue.Hidden = false;
         this.mColumnValue.ImageOffset = 4;
         this.mColumnValue.IntegralHeight = false;
         this.mColumnValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnValue.LinkColor = System.Drawing.Color.Blue;
         this.mColumnValue.LinkLabel = false;
         this.mColumnValue.RadioButtonImage = null;
         this.mColumnValue.RadioButtonImageCount = 4;
         this.mColumnValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnValue, "mColumnValue");
         this.mColumnValue.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mColumnValue.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.ValidateValue = false;
         this.mColumnValue.WidthEx = 192;
         // 
         // staticLabelTitles
         // 
         this.staticLabelTitles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         resources.ApplyResources(this.staticLabelTitles, "staticLabelTitles");
         this.staticLabelTitles.Name = "staticLabelTitles";
         // 
         // ClusterDrsAdvancedOptionsForm
         // 
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.panelEx1);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ClusterDrsAdvancedOptionsForm";
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Runs before the dialog closes with OK, so afterwards AdvancedOptions reflects the edited
      /// rows.
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e) {
         // The caller's array is cleared and refilled, so any entry that no longer has a filled
         // row is gone from it after OK.
         UpdateOptions();
      }

      private void mButtonCancel_Click(object sender, System.EventArgs e) {
         // Detaches from the array the setter received, so the caller's original set is kept and
         // AdvancedOptions holds no entries after Cancel.
         mOptions = new Option.OptionValueArray();
      }

      //
      // Delete key handling cleanup option strings if "Delete" pressed.
      //
      private void mListViewOptions_KeyUp(object sender, KeyEventArgs e) {
         // Rows are blanked, not removed, so the list keeps MAX_OPTIONS rows. UpdateOptions later
         // skips the blanked rows.
         if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
            if (mListViewOptions.SelectedItems.Count>0) {
               // The loop is bracketed by BeginUpdate and EndUpdate, so the list redraws once
               // after all selected rows are blanked.
               mListViewOptions.BeginUpdate();
               foreach (ListViewItem item in mListViewOptions.SelectedItems) {
                  item.Text = "";
                  item.SubItems[1].Text = "";
               }
               mListViewOptions.EndUpdate();
            }
         }
         else if (e.KeyCode == System.Windows.Forms.Keys.F2) {
            // When several rows are selected, only the first of them receives focus.
            if (mListViewOptions.SelectedItems.Count>0)
               mListViewOptions.SelectedItems[0].Focused = true;
         }
         
      }
      #endregion

      #region Properties
      public Option.OptionValueArray AdvancedOptions {
         get {
            // Returns the live field: after OK it is the caller's refilled array, and after Cancel
            // it is the new empty one.
            return mOptions;
         }
         set {
            // Stores the caller's array itself, so OK changes that same object.
            mOptions = value;
            FillListView();
         }
      }
      #endregion

      #region Instances
      /// <summary>
      /// Sets both how many rows the grid has and how many entries FillListView can place by index.
      /// </summary>
      static readonly int MAX_OPTIONS = 20; // total options we are allowed to specify
      /// <summary>
      /// Starts empty, so reading AdvancedOptions before it is ever assigned returns an empty
      /// array.
      /// </summary>
      Option.OptionValueArray mOptions = new Option.OptionValueArray();

      #endregion

      #region Variables
      private System.Windows.Forms.Label staticLabelTitles;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private EvteTo.CustomControls.ListViewEx mListViewOptions;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnOption;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnValue;
      private System.ComponentModel.IContainer components;
      #endregion

   }
}
