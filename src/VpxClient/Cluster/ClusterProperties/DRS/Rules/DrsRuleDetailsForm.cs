/*
 * Modal dialog that shows one DRS rule's type, either its VM count or its host details, and, for
 * affinity or anti-affinity rules, its conflicting rules. OnLoad fills the list once. Rows that
 * carry a rule as tag enable Go To Rule when selected. Both the selection handler and the Go To
 * click write mGoToRule, which GetDestinationRule returns after the dialog closes. The
 * DialogResult, OK from Go To Rule and Cancel from Close, tells the two exits apart.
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
   /// Form to display the details corresponding to a particular Drs Rule
   /// </summary>
   internal class DrsRuleDetailsForm : Form
   {
      private DrsRule mDrsRule;
      /// <summary>
      /// Tracks the current selection, not only the Go To click, so it can still hold a rule after
      /// the user closes with Close.
      /// </summary>
      private DrsRule mGoToRule;

      private Button mButtonGoToRule;
      private Button mButtonClose;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
      private EvteTo.CustomControls.ListViewEx mListViewEx;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Function returns the destination rule selected
      /// </summary>
      /// <returns></returns>
      public DrsRule GetDestinationRule()
      {
         return mGoToRule;
      }

      /// <summary>
      /// Constructor to take the respective rule and displays the details
      /// </summary>
      /// <param name="drsRule"></param>
      public DrsRuleDetailsForm(
         DrsRule drsRule)
      {
         InitializeComponent();

         mDrsRule = drsRule;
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Designer code: wires the button and selection handlers and sets DialogResult OK on both
      /// buttons. Close is the cancel button, and there is no accept button.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Cluster.ClusterProperties.DRS.Rules.DrsRuleDetailsForm));
         this.mButtonGoToRule = new System.Windows.Forms.Button();
         this.mButtonClose = new System.Windows.Forms.Button();
         this.mListViewEx = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         //
         // mButtonGoToRule
         //
         this.mButtonGoToRule.DialogResult = System.Windows.Forms.DialogResult.OK;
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
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.ApplyMultiSelectionChanges = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSizeColumn = false;
         this.mListViewEx.AutoSizeLastCol = false;
         this.mListViewEx.BackColor = System.Drawing.Color.White;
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
         resources.ApplyResources(this.mListViewEx, "mListViewEx");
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
         this.mListViewEx.HeaderControlHeight = 17;
         this.mListViewEx.HeaderControlIntegral = 1;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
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
         this.columnHeaderEx1.CanSort = false;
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
         this.columnHeaderEx1.WidthEx = 411;
         //
         // DrsRuleDetailsForm
         //
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonClose;
         this.Controls.Add(this.mListViewEx);
         this.Controls.Add(this.mButtonClose);
         this.Controls.Add(this.mButtonGoToRule);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DrsRuleDetailsForm";
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Triggers when the Form is opened
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLoad(
         EventArgs e)
      {
         base.OnLoad(e);

         ShowDetails();
      }

      /// <summary>
      /// Displays the Drs Details in the list view
      /// </summary>
      private void ShowDetails()
      {
         // A null rule leaves the list without any rows.
         if(null == mDrsRule)
         {
            return;
         }

         ListViewItem parentItemType = mListViewEx.AddCategory(Resource.GetString("Common.Util.Type"));

         // Neither the type row nor the VM count row below gets a tag, so selecting either one
         // disables Go To Rule and clears mGoToRule.
         AddListViewItem(mDrsRule.GetRuleTypeName(), parentItemType);

         if(mDrsRule is DrsRuleVm)
         {
            ListViewItem parentItemTotalVM = mListViewEx.AddCategory(
               Resource.GetString("Rules.DrsRuleDetailsForm.TotalVM"));

            DrsRuleVm aDrsRuleVm = (DrsRuleVm)mDrsRule;

            AddListViewItem(aDrsRuleVm.GetVirtualMachinesCount().ToString(), parentItemTotalVM);
         }
         else if(mDrsRule is DrsRuleVmHost)
         {
            ListViewItem parentItemTargetHost = mListViewEx.AddCategory(
               Resource.GetString("Rules.DrsRuleDetailsForm.Details"));

            DrsRuleVmHost aDrsRuleVmHost = (DrsRuleVmHost)mDrsRule;

            ListViewItem item = AddListViewItem(aDrsRuleVmHost.GetRuleInfoDetailedInfo(),
               parentItemTargetHost);

            // The details row is tagged with the rule itself, so Go To Rule from this row returns
            // the rule the form was opened for.
            mListViewEx.SetItemTag(item, mDrsRule);
         }

         // Conflicts are listed only for rules whose affinity or anti-affinity flag is set; other
         // rules get no conflicting-rules category.
         if (mDrsRule.GetAffinity() || mDrsRule.GetAntiAffinity())
         {
            ListViewItem parentItemConf = mListViewEx.AddCategory(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRules"));

            ICollection conflictingRules = mDrsRule.GetConflictingRules();

            if (0 == conflictingRules.Count)
            {
               AddListViewItem(Resource.GetString("Rules.DrsRuleDetailsForm.ConflictingRulesNA"),
                  parentItemConf);
            }
            else
            {
               foreach (DrsRule aRule in conflictingRules)
               {
                  ListViewItem item = AddListViewItem(aRule.GetRuleName(), parentItemConf);
                  mListViewEx.SetItemTag(item, aRule);
               }
            }
         }
      }

      /// <summary>
      /// Adds an item to the list view
      /// </summary>
      /// <param name="text"></param>
      /// <param name="parentItem"></param>
      /// <returns></returns>
      private ListViewItem AddListViewItem(
         string text,
         ListViewItem parentItem)
      {
         // Image index -1 is passed, and the parent is set before the item joins Items. The
         // returned item is used without a null check.
         ListViewItem item = mListViewEx.AddItem(text, -1);

         mListViewEx.SetParentItem(item, parentItem);
         mListViewEx.Items.Add(item);

         return item;
      }

      /// <summary>
      /// Gets the DrsRule selected from the list view
      /// </summary>
      /// <returns></returns>
      private DrsRule GetSelectedRule()
      {
         DrsRule aDrsRule = null;

         if (mListViewEx.SelectedItems.Count > 0)
         {
            ListViewItem item = mListViewEx.SelectedItems[0];

            Object tag = mListViewEx.GetItemTag(item);

            // Untagged rows, such as the type and count rows, give null. Any non-null tag is
            // expected to be a DrsRule, which the assert checks.
            if (tag != null)
            {
               VpxDebug.Assert(tag is DrsRule);
               aDrsRule = tag as DrsRule;
            }
         }

         return aDrsRule;
      }

      /// <summary>
      /// Updates the GoToRule Button to make it Enbled or Not based on whether a Drs rule is selected or not
      /// </summary>
      private void mButtonGoToRule_UpdateEnabled()
      {
         mButtonGoToRule.Enabled = !(null == GetSelectedRule());
      }

      /// <summary>
      /// Triggers whenever a different rule is selected in the List view
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mListViewEx_SelectedIndexChanged(
         object sender,
         EventArgs e)
      {
         mButtonGoToRule_UpdateEnabled();

         // Runs after the button update, so one selection drives both the enabled state and the
         // stored rule.
         mGoToRule = GetSelectedRule();
      }

      /// <summary>
      /// Triggers when the GotoRule button is clicked 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonGoToRule_Click(
         object sender,
         EventArgs e)
      {
         // The button's designer DialogResult of OK is applied by the click before this handler
         // runs, so Close() ends the dialog with OK.
         mGoToRule = GetSelectedRule();

         Close();
      }

      /// <summary>
      /// Close button is clicked
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonClose_Click(
         object sender,
         EventArgs e)
      {
         // Cancel here replaces the OK set on this button in the designer, which lets the caller
         // ignore the selection still held in mGoToRule.
         DialogResult = DialogResult.Cancel;
         Close();
      }
   }
}
