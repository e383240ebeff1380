/*
 * Shows a dialog where key/value options are edited as rows of a two-column grid, backed by one
 * OptionValueArray. Setting AdvancedOptions stores that array and copies its entries into the rows
 * from the top. Clicking OK writes the rows back into the same array: matching keys get the row's
 * value, new keys are appended, and keys no longer present get a null value rather than being
 * removed. The Delete key only blanks the selected rows, so a deleted key is nulled on the next
 * OK.
 */
#region Using directives

using System;
using System.Windows.Forms;

using VpxClient.Common.Util;
using QuabeVia;
using Vmomi.Option;
using VpxClient.Common;

#endregion

namespace VpxClient.Cluster.ClusterProperties.DRS {
   public class ClusterDrsAdvancedOptionsForm : Form {
      private Label staticLabelTitles;
      private Button mButtonOK;
      private Button mButtonCancel;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private EvteTo.CustomControls.ListViewEx mListViewOptions;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnOption;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnValue;
      private System.ComponentModel.IContainer components;

      static readonly int MAX_OPTIONS = 20; //more options will require scrolling the list

      /// <summary>
      /// The blank rows are built last, so a later AdvancedOptions assignment overwrites them in
      /// place instead of adding to them.
      /// </summary>
      public ClusterDrsAdvancedOptionsForm() {
         InitializeComponent();

         this.mListViewOptions.DrawGrid = true;
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         InitializeListView();
      }

      #region Members

      /// <summary>
      /// Starts as an empty array, so OK works even if AdvancedOptions was never set; the setter
      /// replaces the reference and OK edits it in place.
      /// </summary>
      OptionValueArray mOptions = new OptionValueArray();

      #region Opts List Utils

      //
      // Find option in a particular option array.
      //
      OptionValue FindOption(string key, OptionValueArray options) {
         // Linear search by exact, case-sensitive key; the first match wins and null means no
         // entry.
         foreach (OptionValue opt in options) {
            if (key == opt.Key) {
               return opt;
            }
         }
         return null;
      }

      //
      // Same as above but for mOptions array
      //
      OptionValue FindOption(string key) {
         return FindOption(key, mOptions);
      }

      #endregion

      #region ListView handlers

      //
      // Fill in the ListView based on current contents of mOptions.
      // If the number of options is less than MAX_OPTIONS then we leave the rest of the rows blank
      // to allow users to add new options.
      //
      void FillListView() {
         // Index of the next row to reuse; rows are filled from the top and extra rows are added
         // only past the existing ones.
         int i = 0;
         foreach (OptionValue opt in mOptions) {
            VpxDebug.Assert(null != opt);
            if (null != opt) {
               string key = opt.Key;
               // even null strings work to remove the option
               string val = (null == opt.Value) ? null : opt.Value.ToString();

               // Entries with an empty key or a null or empty value, such as ones already nulled
               // for removal, get no row.
               if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(val)) {
                  System.Windows.Forms.ListViewItem lvi;
                  if (i < mListViewOptions.Items.Count) {
                     lvi = mListViewOptions.Items[i];
                     ++i;
                  } else {
                     lvi = mListViewOptions.AddItem("", -1);
                     mListViewOptions.Items.Add(lvi);
                     ++i;
                  }

                  lvi.Text = key;
                  lvi.SubItems[1].Text = val;
                  mListViewOptions.SubitemSelectionIndex = 0;
               }
            }
         }
      }

      //
      // Create empty rows in ListView in order to allow users to add new configuration
      // options.  We limit the number of options to MAX_OPTIONS.
      //
      private void InitializeListView() {
         // Gives the grid MAX_OPTIONS empty two-cell rows so every row has the SubItems[1] cell
         // that later code reads and writes.
         this.mListViewOptions.RemoveItems(true);
         for (int i = 0; i < MAX_OPTIONS; i++) {
            ListViewItem lvi = new ListViewItem("");
            lvi.SubItems.Add("");
            this.mListViewOptions.Items.Add(lvi);
         }
      }

      #region Opts write-back code

      //
      // Update our mOptions member to reflect what user sees in the ListView.
      // That makes it update-able via the "OptionValueArray AdvancedOptions" property.
      //
      // Normally we could just create a new OptionValueArray based on content of
      // the ListView and assign it to mOptions.  However we found that clients
      // that make modifications to mOptions explicitly depend on a peculiar
      // behavior whereby removals are done by setting the value in mOptions to null.
      // Creating a new array from what's in the ListView would wipe out this
      // information.
      // 
      private void UpdateOptions() {
         // We go through the ListView, find all defined options, build array from
         // these and then go through original set of options, deleting the ones that
         // we already have and updating the ones with the same key with a new value.
         OptionValueArray optArray
            = (OptionValueArray)((ArrayObject)mOptions).ValueClone();

         // Rows whose trimmed key is empty, including rows cleared with Delete, are skipped, so
         // their keys end up nulled below.
         foreach (System.Windows.Forms.ListViewItem lvi in this.mListViewOptions.Items) {
            string optKey = lvi.Text.Trim();

            if (!string.IsNullOrEmpty(optKey)) {
               OptionValue opt = new OptionValue();
               opt.Key = optKey;

               string val = lvi.SubItems[1].Text;
               // An empty value cell becomes null, which nulls an existing key the same way a
               // removal does.
               opt.Value = string.IsNullOrEmpty(val) ? null : val.Trim();

               // Keys found in the array are dropped from the working copy; new keys are appended
               // and were never in it. Example: options {a=1, b=2} and rows a=5, c=3 give a=5 and
               // c=3 appended, leaving b in the copy.
               if (UpdateOption(opt)) {
                  optArray.Remove(FindOption(opt.Key, optArray));
               }
            }
         }

         // Now all ListView options so anything left in the array needs to be wiped out
         foreach (OptionValue opt in optArray) {
            // Continuing the example, b is looked up in mOptions by key and its value there set to
            // null, giving {a=5, b=null, c=3}.
            opt.Value = null;
            UpdateOption(opt);
         }
      }

      //
      // Returns true if the option existed previously, that is the update was performed
      // on a previously known option.  Returns false if this is a new configuration option.
      //
      bool UpdateOption(OptionValue ov) {
         // Edits the matching entry in mOptions in place, so callers holding this array see the
         // change.
         OptionValue opt = FindOption(ov.Key);
         if (null != opt) {
            opt.Value = ov.Value;
            return true;
         }

         // The passed object itself is appended, not a copy.
         mOptions.Append(ov);
         return false;
      }
      #endregion
      #endregion
      #region UI Utils
      #endregion
      #endregion
      #region Properties

      public OptionValueArray AdvancedOptions {
         get { return mOptions; }
         // Rows below the last filled entry keep their text, blank after construction.
         set { mOptions = value; FillListView(); }
      }
      #endregion
      #region Windows Form Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (this.components != null) {
               this.components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion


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
         this.mListViewOptions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.XP;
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
         this.mColumnOption.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Undefined;
         this.mColumnOption.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.CollapseExpandImage = null;
         this.mColumnOption.CollapseExpandImageCount = 2;
         this.mColumnOption.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.ColumnImage = null;
         this.mColumnOption.ColumnImageCount = 1;
         this.mColumnOption.ColumnImageCountEx = 1;
         this.mColumnOption.ColumnImageEx = null;
         this.mColumnOption.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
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
         this.mColumnOption.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnOption.LinkColor = System.Drawing.Color.Blue;
         this.mColumnOption.LinkLabel = false;
         this.mColumnOption.RadioButtonImage = null;
         this.mColumnOption.RadioButtonImageCount = 4;
         this.mColumnOption.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnOption.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnOption, "mColumnOption");
         this.mColumnOption.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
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
         this.mColumnValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Undefined;
         this.mColumnValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.CollapseExpandImage = null;
         this.mColumnValue.CollapseExpandImageCount = 2;
         this.mColumnValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.ColumnImage = null;
         this.mColumnValue.ColumnImageCount = 1;
         this.mColumnValue.ColumnImageCountEx = 1;
         this.mColumnValue.ColumnImageEx = null;
         this.mColumnValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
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
         this.mColumnValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnValue.LinkColor = System.Drawing.Color.Blue;
         this.mColumnValue.LinkLabel = false;
         this.mColumnValue.RadioButtonImage = null;
         this.mColumnValue.RadioButtonImageCount = 4;
         this.mColumnValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnValue.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.mColumnValue, "mColumnValue");
         this.mColumnValue.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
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

      private void mButtonOK_Click(object sender, EventArgs e) {
         // Runs before the dialog closes with OK, because the button's DialogResult is OK; Cancel
         // skips this, leaving the array unchanged.
         UpdateOptions();
      }

      private void mListViewOptions_KeyUp(object sender, KeyEventArgs e) {
         // Only clears the text; the rows stay, so the grid keeps its row count.
         if (e.KeyCode == Keys.Delete) {
            if (this.mListViewOptions.SelectedItems.Count > 0) {
               this.mListViewOptions.BeginUpdate();
               foreach (ListViewItem item in mListViewOptions.SelectedItems) {
                  item.Text = "";
                  item.SubItems[1].Text = "";
               }
               this.mListViewOptions.EndUpdate();
            }
         } else if (e.KeyCode == Keys.F2 && this.mListViewOptions.SelectedItems.Count > 0) {
            // Focuses the first selected row, presumably for inline editing.
            this.mListViewOptions.SelectedItems[0].Focused = true;
         }
      }
   }
}
