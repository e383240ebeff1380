/*
 * Modal dialog that lists, for one virtual machine seen within one VM rule, the conflicts
 * involving that rule and the other rules the machine belongs to. The constructor takes the
 * machine and the rule, and OnLoad fills the list. A selection change enables Go To Rule only when
 * the selected row's tag is a DrsRuleVm. Go To Rule stores that rule and closes with OK, while
 * Close closes with Cancel. Callers read GetGotoDrsRule after the dialog returns; it is null
 * unless Go To Rule was used.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   /// <summary>
   /// Form to display details corresponding to a Drs Virtual Machine
   /// </summary>
   internal class DrsMachineDetailsForm : Form
   {
      private DrsMachine mDrsMachine;
      private DrsRuleVm mDrsRule;
      private DrsRuleVm mGotoDrsRule;

      private Button mButtonGoToRule;
      private Button mButtonClose;
      private EvteTo.CustomControls.ListViewEx mListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Function to get Goto Drs Rule selected
      /// </summary>
      /// <returns></returns>
      public DrsRule GetGotoDrsRule()
      {
         return mGotoDrsRule;
      }

      /// <summary>
      /// Constructor for displaying Drs Machine Details
      /// </summary>
      /// <param name="drsMachine"></param>
      /// <param name="drsRule"></param>
      public DrsMachineDetailsForm(
         DrsMachine drsMachine,
         DrsRuleVm drsRule)
      {
         InitializeComponent();

         mDrsMachine = drsMachine;
         mDrsRule = drsRule;

         VpxDebug.Assert(!(null == mDrsMachine));
         VpxDebug.Assert(!(null == mDrsRule));
      }

      /// <summary>
      /// Some cleanup stuff
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(
         bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Triggers when the form gets open up
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLoad(
         EventArgs e)
      {
         base.OnLoad(e);

         // Adds another ColumnHeaderEx to ColumnsEx before any rows are added; the designer has
         // already added columnHeaderEx1.
         mListViewEx.ColumnsEx.Add(new EvteTo.CustomControls.ColumnHeaderEx());

         mListViewEx_Populate();
      }

      /// <summary>
      /// Populates the Drs Machine specific info in the Target Machine details Form
      /// </summary>
      private void mListViewEx_Populate()
      {
         if ((mDrsMachine != null) &&
             (mDrsRule != null))
         {
            mListViewEx.Items.Clear();

            ListViewItem parentItemConf = mListViewEx.AddCategory(
               Resource.GetString("DrsMachineDetailsForm.Conflicts"));

            ICollection conflictInfos = mDrsMachine.GetConflictInfos();

            // An empty collection gives a single not-applicable row under Conflicts. If the
            // collection is non-empty but every description is null, empty or repeated, the
            // category is left with no rows.
            if (conflictInfos.Count != 0)
            {
               // Keys are the description texts, so two ConflictInfo objects that yield the same
               // sentence produce one row.
               Hashtable descAdded = new Hashtable();

               foreach (ConflictInfo conflictInfo in conflictInfos)
               {
                  string description = conflictInfo.GetDescription(mDrsRule);

                  if (!String.IsNullOrEmpty(description) && !descAdded.ContainsKey(description))
                  {
                     descAdded.Add(description, true);
                     ListViewItem item = AddListViewItem(description, parentItemConf);
                     // Conflict rows are tagged with the rule this form was opened for, so
                     // choosing one and pressing Go To Rule returns that same rule.
                     mListViewEx.SetItemTag(item, mDrsRule);
                  }
               }
            }
            else
            {
               AddListViewItem(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"),
                  parentItemConf);
            }

            ListViewItem parentItemMem = mListViewEx.AddCategory(
               Resource.GetString("DrsMachineDetailsForm.Member"));

            bool hasMemberships = false;

            foreach (DrsRule aDrsRule in mDrsMachine.GetDrsRules())
            {
               // Rules are compared by Key, so the rule the form was opened for is left out of the
               // membership list.
               if (aDrsRule.Key != mDrsRule.Key)
               {
                  ListViewItem item = AddListViewItem(aDrsRule.GetRuleName(), parentItemMem);
                  mListViewEx.SetItemTag(item, aDrsRule);
                  hasMemberships = true;
               }
            }

            if (!hasMemberships)
            {
               // The empty-membership row reuses the same resource text as the empty conflicts
               // row.
               AddListViewItem(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"),
                  parentItemMem);
            }
         }
      }

      /// <summary>
      /// Triggers when Close button is clicked on the machine details
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonClose_Click(object sender, EventArgs e)
      {
         // The designer gives this button DialogResult OK, and setting Cancel here overrides it.
         // Closing through this button, through Enter (AcceptButton) or through Escape
         // (CancelButton) therefore reports Cancel.
         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// Adds the item to the list view
      /// </summary>
      /// <param name="text"></param>
      /// <param name="parentItem"></param>
      /// <returns></returns>
      private ListViewItem AddListViewItem(
         string text,
         ListViewItem parentItem)
      {
         // Image index 0 is passed for each row. A null item is neither added nor parented, and is
         // returned as null.
         ListViewItem item = mListViewEx.AddItem(text, 0);

         if (null != item)
         {
            mListViewEx.Items.Add(item);

            mListViewEx.SetParentItem(item, parentItem);
         }

         return item;
      }

      /// <summary>
      /// Returns the selected DrsRule from the list view
      /// </summary>
      /// <returns></returns>
      private DrsRuleVm GetSelectedRule()
      {
         DrsRuleVm aDrsRule = null;

         if (mListViewEx.SelectedItems.Count > 0)
         {
            ListViewItem item = mListViewEx.SelectedItems[0];

            if (null != item)
            {
               Object tag = mListViewEx.GetItemTag(item);

               // A missing tag, or a tag of any type other than DrsRuleVm, gives null, which keeps
               // Go To Rule disabled.
               aDrsRule = tag as DrsRuleVm;
            }
         }

         return aDrsRule;
      }

      /// <summary>
      /// Triggers when different rule is selected in the list view
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mListViewEx_SelectedIndexChanged(
         object sender,
         EventArgs e)
      {
         if(null != GetSelectedRule())
         {
            mButtonGoToRule.Enabled = true;
         }
         else
         {
            mButtonGoToRule.Enabled = false;
         }
      }

      /// <summary>
      /// Triggers when Go To Rule button is clicked on the Machine details
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonGoToRule_Click(
         object sender,
         EventArgs e)
      {
         // No DialogResult is set on this button in the designer, so OK is assigned here before
         // closing.
         mGotoDrsRule = GetSelectedRule();

         DialogResult = DialogResult.OK;
         Close();
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Designer code: wires the Go To Rule, Close and selection-changed handlers, makes Close
      /// both the accept and the cancel button, and shows a single details column with no header.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Cluster.ClusterProperties.DRS.Rules.DrsMachineDetailsForm));
         this.mButtonGoToRule = new System.Windows.Forms.Button();
         this.mButtonClose = new System.Windows.Forms.Button();
         this.mListViewEx = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         //
         // mButtonGoToRule
         //
         resources.ApplyResources(this.mButtonGoToRule, "mButtonGoToRule");
         this.mButtonGoToRule.Name = "mButtonGoToRule";
         this.mButtonGoToRule.Click += new System.EventHandler(this.mButtonGoToRule_Click);
         //
         // mButtonClose
         //
         this.mButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mButtonClose, "mButtonClose");
         this.mButtonClose.Name = "mButtonClose";
         this.mButtonClose.Click += new System.EventHandler(this.mButtonClose_Click);
         //
         // mListViewEx
         //
         this.mListViewEx.AllowColumnReorder = true;
         this.mListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewEx, "mListViewEx");
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.ApplyMultiSelectionChanges = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSizeColumn = false;
         this.mListViewEx.AutoSizeLastCol = false;
         this.mListViewEx.BackColor = System.Drawing.Color.White;
         this.mListViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewEx.CacheFilteredItems = false;
         this.mListViewEx.CanSelectColumn = true;
         this.mListViewEx.CanSelectSubItem = true;
         this.mListViewEx.CanShowHeaderContextMenu = true;
         this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewEx.CenterDraw = true;
         this.mListViewEx.ChangeSelectionOnRightClick = true;
         this.mListViewEx.CollapseExpandColumn = null;
         this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1});
         this.mListViewEx.ColumnsEx.Add(this.columnHeaderEx1);
         this.mListViewEx.ComboBoxAutoSuggest = false;
         this.mListViewEx.DefaultFilterColumns = null;
         this.mListViewEx.DefaultImageColumn = 0;
         this.mListViewEx.DefaultImageColumnIndex = -1;
         this.mListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mListViewEx.DefaultShowFiltering = false;
         this.mListViewEx.DesignProp = true;
         this.mListViewEx.DisplayMessage = "";
         this.mListViewEx.DoubleBuffer = true;
         this.mListViewEx.DrawGrid = false;
         this.mListViewEx.EnableClipboardCopying = true;
         this.mListViewEx.EnableContextMenu = true;
         this.mListViewEx.EnableDelete = false;
         this.mListViewEx.EnableDrag = true;
         this.mListViewEx.EnableRename = true;
         this.mListViewEx.EnableSetRedraw = true;
         this.mListViewEx.EnableShowInView = false;
         this.mListViewEx.EnableShowInViewColor = false;
         this.mListViewEx.EnableSubitemSelection = false;
         this.mListViewEx.EndDrag = false;
         this.mListViewEx.EndTrack = false;
         this.mListViewEx.EscapeEdit = false;
         this.mListViewEx.FullRowSelect = true;
         this.mListViewEx.HasEmbeddedControls = false;
         this.mListViewEx.HasFilterControl = false;
         this.mListViewEx.HeaderColumnsWidthProp = "";
         this.mListViewEx.HeaderControlHeight = 0;
         this.mListViewEx.HeaderControlIntegral = 0;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mListViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mListViewEx.InitialExpandState = true;
         this.mListViewEx.InsertItems = false;
         this.mListViewEx.IntegralHeight = false;
         this.mListViewEx.ItemHeight = 17;
         this.mListViewEx.Loading = false;
         this.mListViewEx.MatrixView = false;
         this.mListViewEx.MaxLengthInlineEditing = 80;
         this.mListViewEx.Name = "mListViewEx";
         this.mListViewEx.PropagateCheckboxStates = true;
         this.mListViewEx.RemoveSelectionOnClick = true;
         this.mListViewEx.RemovingItems = false;
         this.mListViewEx.SavePropWhenDestroyed = false;
         this.mListViewEx.SavePropWhenModified = true;
         this.mListViewEx.ShowLines = false;
         this.mListViewEx.SortedColumnProp = "";
         this.mListViewEx.SubitemSelectionIndex = -1;
         this.mListViewEx.TopLevelContextMenu = true;
         this.mListViewEx.UseCompatibleStateImageBehavior = false;
         this.mListViewEx.UseDefaultLinkColor = true;
         this.mListViewEx.UseHeaderFont = true;
         this.mListViewEx.UseInitialExpandState = true;
         this.mListViewEx.View = System.Windows.Forms.View.Details;
         this.mListViewEx.SelectedIndexChanged += new System.EventHandler(this.mListViewEx_SelectedIndexChanged);
         //
         // columnHeaderEx1
         //
         this.columnHeaderEx1.AllowDuplicateText = true;
         this.columnHeaderEx1.AntiAliasedText = false;
         this.columnHeaderEx1.CanCollapseExpand = false;
         this.columnHeaderEx1.CanDisposeFont = true;
         this.columnHeaderEx1.CanDrag = true;
         this.columnHeaderEx1.CanEdit = false;
         this.columnHeaderEx1.CanEditMultiSelect = false;
         this.columnHeaderEx1.CanResize = true;
         this.columnHeaderEx1.CanShowHide = true;
         this.columnHeaderEx1.CanSort = true;
         this.columnHeaderEx1.CheckBoxImage = null;
         this.columnHeaderEx1.CheckBoxImageCount = 5;
         this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
         this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.CollapseExpandImage = null;
         this.columnHeaderEx1.CollapseExpandImageCount = 2;
         this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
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
         this.columnHeaderEx1.RadioButtonImageCount = 6;
         this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.Selected = false;
         this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx1.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
         this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.AllTypes;
         this.columnHeaderEx1.TextEx = "";
         this.columnHeaderEx1.TextWrap = true;
         this.columnHeaderEx1.ToolTip = null;
         this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ValidateValue = false;
         this.columnHeaderEx1.WidthEx = 413;
         //
         // DrsMachineDetailsForm
         //
         this.AcceptButton = this.mButtonClose;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonClose;
         this.Controls.Add(this.mListViewEx);
         this.Controls.Add(this.mButtonClose);
         this.Controls.Add(this.mButtonGoToRule);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DrsMachineDetailsForm";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
