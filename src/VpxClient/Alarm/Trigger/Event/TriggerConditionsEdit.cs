/*
 * Lets the user edit an event alarm trigger's conditions in a modal dialog. The constructor loads
 * the event's argument names, sorted by name, and any existing comparisons into a
 * TriggerConditionList. The Add and Remove buttons and the list's own menu items share handlers
 * that forward to the list, and list events keep Remove enabled only while a row is selected. On
 * OK, every row is checked for an argument name; if all pass, Comparisons is rebuilt from the row
 * tags and the form closes with DialogResult.OK, while Cancel closes through the button's
 * designer-set DialogResult.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi;
using Vmomi.Alarm; 

using EvteTo.CustomControls;
using VpxClient.Alarm.Trigger.Event;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.Alarm.Trigger.Event
{
	/// <summary>
	/// Callers show the form modally and read Comparisons only after an OK result.
	/// </summary>
	public class TriggerConditionsEdit : System.Windows.Forms.Form
	{
      private Vmomi.Alarm.EventAlarmExpression.ComparisonArray mComparisons;
      private System.ComponentModel.IContainer components;
      private VpxClient.Alarm.Trigger.Event.TriggerConditionList mTriggerConditionList;
      private System.Windows.Forms.Button mButtonOk;
      private System.Windows.Forms.Button mButtonCancel;
      private EvteTo.CustomControls.ColumnHeaderEx mArgumentColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mOperatorColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mValueColumn;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.GroupBox mGrbEventArguments;
      private System.Windows.Forms.Label staticLblDescription;

      /// <summary>
      /// Null until OK is clicked with every condition valid; Cancel leaves it unchanged.
      /// </summary>
      public Vmomi.Alarm.EventAlarmExpression.ComparisonArray Comparisons {
         get { return mComparisons; }
      }
      /// <summary>
      /// InitializeComponent must run before any handler is attached, because the list field is
      /// created there. The list's Add and Remove menu items are bound to the same handlers as the
      /// buttons, so both paths behave alike.
      /// </summary>
      public TriggerConditionsEdit() {
         InitializeComponent();
         mTriggerConditionList.SelectedIndexChanged += new EventHandler(OnTriggerConditionListSelectedIndexChanged);
         mTriggerConditionList.MenuItemAddCondition.Click += new EventHandler(OnConditionAdd);
         mTriggerConditionList.MenuItemRemove.Click += new EventHandler(OnConditionRemove);
         mTriggerConditionList.AfterItemRemoved += new ItemRemovedEventHandler(OnTriggerConditionListAfterItemRemoved);
         mTriggerConditionList.AllItemsRemoved += new AllItemsRemovedEventHandler(OnTriggerConditionListAllItemsRemoved);
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }
      /// <summary>
      /// With customDefinedEvent true the arguments parameter is never read and may be null. For
      /// example, arguments named vm and host reach SetArgumenList in the order host, vm.
      /// </summary>
      public TriggerConditionsEdit(Vmomi.Event.EventDescription.EventArgDescArray arguments, Vmomi.Alarm.EventAlarmExpression.ComparisonArray comparisons, bool customDefinedEvent)
         : this() {
         // The flag is set before the argument list and the rows are loaded into the list.
         mTriggerConditionList.CustomDefinedEvent = customDefinedEvent;
         // Arguments are required only for events that are not custom defined.
         if (customDefinedEvent==false) {
            if (arguments==null) {
               throw new ArgumentException("Parameter arguments cannot be null.");
            }
            SortedList<string, string> sortedargslist = new SortedList<string, string>();
            foreach (Vmomi.Event.EventDescription.EventArgDesc argdesc in arguments) {
               // Keys are argument names, so the list comes out sorted by name; a duplicate name
               // makes Add throw.
               sortedargslist.Add(argdesc.Name, argdesc.Description.Label);
            }
            mTriggerConditionList.SetArgumenList(sortedargslist);
         }
         // A null comparisons array leaves the list empty; otherwise each comparison becomes one
         // row, in array order.
         if (comparisons!=null) {
            foreach (Vmomi.Alarm.EventAlarmExpression.Comparison comparison in comparisons) {
               mTriggerConditionList.AddItem(comparison, null);
            }
         }
      }

		/// <summary>
		/// Returning false when the list handles the key skips the base handling, so that key does
		/// not also fire the accept or cancel button.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) {
			if ( mTriggerConditionList.DoProcessKey(keyData) ) {
				return false;
			}
			return base.ProcessDialogKey(keyData);
		}

      /// <summary>
      /// Validation covers every row before anything is built, so a failed check leaves Comparisons
      /// as it was.
      /// </summary>
      void OnButtonOkClick(object sender, EventArgs e) {
         if (ValidateArgumenColumn()) {
            // Rebuilt from the list rows in display order, and only after validation passes.
            mComparisons = new Vmomi.Alarm.EventAlarmExpression.ComparisonArray();
            Vmomi.Alarm.EventAlarmExpression.Comparison comparison;
            foreach (ListViewItem item in mTriggerConditionList.Items) {
               // Each row's Tag must be an ItemInfo whose own Tag is the Comparison; any other row
               // makes the cast throw.
               comparison = (Vmomi.Alarm.EventAlarmExpression.Comparison)((ItemInfo)item.Tag).Tag;
               mComparisons.Append(comparison);
            }
            // Setting DialogResult before Close is what lets the caller see OK.
            DialogResult = DialogResult.OK;
            Close();
         }
         else {
            // The dialog stays open after a failed check; the OK button carries no DialogResult,
            // as under Mono it would close the modal form before this handler runs.
            DialogResult = DialogResult.None;
         }
      }
      /// <summary>
      /// Reached from both the Add button and the list's Add menu item; the list supplies the new
      /// row's defaults.
      /// </summary>
      void OnConditionAdd(object sender, System.EventArgs e) {
         mTriggerConditionList.AddDefaultItem();
      }
      /// <summary>
      /// Shared by the Remove button and the list's Remove menu item; the Remove button state is
      /// then updated by the list's removal events.
      /// </summary>
      void OnConditionRemove(object sender, System.EventArgs e) {
         mTriggerConditionList.DoDelete();
      }

      void OnTriggerConditionListAfterItemRemoved(object Sender, ItemRemovedEventArgs e) {
         // Remove stays enabled only while a row remains selected.
         mButtonRemove.Enabled = mTriggerConditionList.SelectedItems.Count > 0;
      }
      /// <summary>
      /// With no rows left nothing can be selected, so Remove is disabled without checking the
      /// selection.
      /// </summary>
      void OnTriggerConditionListAllItemsRemoved(object Sender) {
         mButtonRemove.Enabled = false;
      }
      void OnTriggerConditionListSelectedIndexChanged(object sender, System.EventArgs e) {
         mButtonRemove.Enabled = mTriggerConditionList.SelectedItems.Count > 0;
      }

      /// <summary>
      /// Stops at the first condition with an empty argument name and shows a single error; an
      /// empty list passes.
      /// </summary>
      bool ValidateArgumenColumn() {
         bool valid = true;
         Vmomi.Alarm.EventAlarmExpression.Comparison comparison;
         foreach (ListViewItem item in mTriggerConditionList.Items) {
            comparison = (Vmomi.Alarm.EventAlarmExpression.Comparison)((ItemInfo)item.Tag).Tag;
            // A null name is not equal to String.Empty, so only an empty string stops the check
            // here.
            if (comparison.AttributeName == String.Empty) {
               // The error is shown here, so the OK handler adds no message of its own when
               // validation fails.
               Dialogs.ShowError(Resource.GetString("Alarm.TriggerConditionEdit.MissingArgumentName"), Resource.GetString("Common.Util.Error"));
               valid = false;
               break;
            }
         }
         return valid;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // When disposing is false, the components container is not touched and only the base
         // class cleans up.
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerConditionsEdit));
         this.mButtonOk = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mGrbEventArguments = new System.Windows.Forms.GroupBox();
         this.staticLblDescription = new System.Windows.Forms.Label();
         this.mTriggerConditionList = new VpxClient.Alarm.Trigger.Event.TriggerConditionList();
         this.mArgumentColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mOperatorColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mValueColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mGrbEventArguments.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonOk
         // 
         resources.ApplyResources(this.mButtonOk, "mButtonOk");
         this.mButtonOk.Name = "mButtonOk";
         this.mButtonOk.UseVisualStyleBackColor = true;
         this.mButtonOk.Click += new System.EventHandler(this.OnButtonOkClick);
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.UseVisualStyleBackColor = true;
         this.mButtonAdd.Click += new System.EventHandler(this.OnConditionAdd);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.UseVisualStyleBackColor = true;
         this.mButtonRemove.Click += new System.EventHandler(this.OnConditionRemove);
         // 
         // mGrbEventArguments
         // 
         this.mGrbEventArguments.Controls.Add(this.staticLblDescription);
         this.mGrbEventArguments.Controls.Add(this.mButtonAdd);
         resources.ApplyResources(this.mGrbEventArguments, "mGrbEventArguments");
         this.mGrbEventArguments.Name = "mGrbEventArguments";
         this.mGrbEventArguments.TabStop = false;
         // 
         // staticLblDescription
         // 
         resources.ApplyResources(this.staticLblDescription, "staticLblDescription");
         this.staticLblDescription.Name = "staticLblDescription";
         // 
         // mTriggerConditionList
         // 
         this.mTriggerConditionList.AllowColumnReorder = true;
         this.mTriggerConditionList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mTriggerConditionList.AntiAliasedText = false;
         this.mTriggerConditionList.ApplyMultiSelectionChanges = false;
         this.mTriggerConditionList.AutoResizeVertical = false;
         this.mTriggerConditionList.AutoSizeColumn = false;
         this.mTriggerConditionList.AutoSizeLastCol = false;
         this.mTriggerConditionList.CacheFilteredItems = false;
         this.mTriggerConditionList.CanSelectColumn = true;
         this.mTriggerConditionList.CanSelectSubItem = true;
         this.mTriggerConditionList.CanShowHeaderContextMenu = true;
         this.mTriggerConditionList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mTriggerConditionList.CenterDraw = true;
         this.mTriggerConditionList.ChangeSelectionOnRightClick = true;
         this.mTriggerConditionList.CollapseExpandColumn = null;
         this.mTriggerConditionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mArgumentColumn,
            this.mOperatorColumn,
            this.mValueColumn});
         this.mTriggerConditionList.ColumnsEx.Add(this.mArgumentColumn);
         this.mTriggerConditionList.ColumnsEx.Add(this.mOperatorColumn);
         this.mTriggerConditionList.ColumnsEx.Add(this.mValueColumn);
         this.mTriggerConditionList.ComboBoxAutoSuggest = false;
         this.mTriggerConditionList.Content = this.mTriggerConditionList;
         this.mTriggerConditionList.CustomDefinedEvent = false;
         this.mTriggerConditionList.DefaultFilterColumns = null;
         this.mTriggerConditionList.DefaultImageColumn = 0;
         this.mTriggerConditionList.DefaultImageColumnIndex = -1;
         this.mTriggerConditionList.DefaultInlineEditColumnIndex = -1;
         this.mTriggerConditionList.DefaultShowFiltering = false;
         this.mTriggerConditionList.DesignProp = true;
         this.mTriggerConditionList.DisplayMessage = "";
         this.mTriggerConditionList.DoubleBuffer = true;
         this.mTriggerConditionList.DrawGrid = false;
         this.mTriggerConditionList.EnableClipboardCopying = true;
         this.mTriggerConditionList.EnableContextMenu = true;
         this.mTriggerConditionList.EnableDelete = true;
         this.mTriggerConditionList.EnableDrag = true;
         this.mTriggerConditionList.EnableRename = true;
         this.mTriggerConditionList.EnableSetRedraw = true;
         this.mTriggerConditionList.EnableShowInView = false;
         this.mTriggerConditionList.EnableShowInViewColor = false;
         this.mTriggerConditionList.EnableSubitemSelection = false;
         this.mTriggerConditionList.EndDrag = false;
         this.mTriggerConditionList.EndTrack = true;
         this.mTriggerConditionList.EscapeEdit = false;
         this.mTriggerConditionList.Filtered = false;
         this.mTriggerConditionList.FullRowSelect = true;
         this.mTriggerConditionList.HasEmbeddedControls = false;
         this.mTriggerConditionList.HasFilterControl = false;
         this.mTriggerConditionList.HeaderColumnsWidthProp = "";
         this.mTriggerConditionList.HeaderControlHeight = 17;
         this.mTriggerConditionList.HeaderControlIntegral = 1;
         this.mTriggerConditionList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mTriggerConditionList.InitialExpandState = true;
         this.mTriggerConditionList.InsertItems = false;
         this.mTriggerConditionList.IntegralHeight = false;
         this.mTriggerConditionList.ItemHeight = 17;
         this.mTriggerConditionList.Loading = false;
         resources.ApplyResources(this.mTriggerConditionList, "mTriggerConditionList");
         this.mTriggerConditionList.MatrixView = false;
         this.mTriggerConditionList.MaxLengthInlineEditing = 80;
         this.mTriggerConditionList.MultiServerEnabled = false;
         this.mTriggerConditionList.Name = "mTriggerConditionList";
         this.mTriggerConditionList.Owner = null;
         this.mTriggerConditionList.Path = "";
         this.mTriggerConditionList.PropagateCheckboxStates = true;
         this.mTriggerConditionList.RawUpdatesListeners = null;
         this.mTriggerConditionList.RemoveSelectionOnClick = true;
         this.mTriggerConditionList.RemovingItems = false;
         this.mTriggerConditionList.SavePropWhenDestroyed = false;
         this.mTriggerConditionList.SavePropWhenModified = true;
         this.mTriggerConditionList.ShowLines = false;
         this.mTriggerConditionList.SortedColumnProp = "";
         this.mTriggerConditionList.SubitemSelectionIndex = -1;
         this.mTriggerConditionList.TopLevelContextMenu = true;
         this.mTriggerConditionList.UseCompatibleStateImageBehavior = false;
         this.mTriggerConditionList.UseDefaultLinkColor = true;
         this.mTriggerConditionList.UseHeaderFont = true;
         this.mTriggerConditionList.UseInitialExpandState = true;
         this.mTriggerConditionList.View = System.Windows.Forms.View.Details;
         this.mTriggerConditionList.VimContext = null;
         // 
         // mArgumentColumn
         // 
         this.mArgumentColumn.AllowDuplicateText = true;
         this.mArgumentColumn.AntiAliasedText = false;
         this.mArgumentColumn.CanCollapseExpand = false;
         this.mArgumentColumn.CanDrag = true;
         this.mArgumentColumn.CanEdit = true;
         this.mArgumentColumn.CanEditMultiSelect = false;
         this.mArgumentColumn.CanResize = true;
         this.mArgumentColumn.CanShowHide = true;
         this.mArgumentColumn.CanSort = true;
         this.mArgumentColumn.CheckBoxImage = null;
         this.mArgumentColumn.CheckBoxImageCount = 5;
         this.mArgumentColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mArgumentColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mArgumentColumn.CollapseExpandImage = null;
         this.mArgumentColumn.CollapseExpandImageCount = 2;
         this.mArgumentColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mArgumentColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mArgumentColumn.ColumnImage = null;
         this.mArgumentColumn.ColumnImageCount = 1;
         this.mArgumentColumn.ColumnImageCountEx = 1;
         this.mArgumentColumn.ColumnImageEx = null;
         this.mArgumentColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mArgumentColumn.Custom = false;
         this.mArgumentColumn.Disabled = false;
         this.mArgumentColumn.HasCheckBox = false;
         this.mArgumentColumn.HasMultiLineText = false;
         this.mArgumentColumn.HasRadioButton = false;
         this.mArgumentColumn.HdrColumnImageCount = 1;
         this.mArgumentColumn.HdrImageIndex = 0;
         this.mArgumentColumn.HeaderImage = null;
         this.mArgumentColumn.Hidden = false;
         this.mArgumentColumn.ImageOffset = 4;
         this.mArgumentColumn.IntegralHeight = false;
         this.mArgumentColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mArgumentColumn.LinkColor = System.Drawing.Color.Blue;
         this.mArgumentColumn.LinkLabel = false;
         this.mArgumentColumn.RadioButtonImage = null;
         this.mArgumentColumn.RadioButtonImageCount = 4;
         this.mArgumentColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mArgumentColumn.Selected = false;
         this.mArgumentColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mArgumentColumn.TagEx = null;
         resources.ApplyResources(this.mArgumentColumn, "mArgumentColumn");
         this.mArgumentColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mArgumentColumn.TextEx = "";
         this.mArgumentColumn.TextWrap = false;
         this.mArgumentColumn.ToolTip = null;
         this.mArgumentColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mArgumentColumn.ValidateValue = false;
         this.mArgumentColumn.WidthEx = 141;
         // 
         // mOperatorColumn
         // 
         this.mOperatorColumn.AllowDuplicateText = true;
         this.mOperatorColumn.AntiAliasedText = false;
         this.mOperatorColumn.CanCollapseExpand = false;
         this.mOperatorColumn.CanDrag = true;
         this.mOperatorColumn.CanEdit = true;
         this.mOperatorColumn.CanEditMultiSelect = false;
         this.mOperatorColumn.CanResize = true;
         this.mOperatorColumn.CanShowHide = true;
         this.mOperatorColumn.CanSort = true;
         this.mOperatorColumn.CheckBoxImage = null;
         this.mOperatorColumn.CheckBoxImageCount = 5;
         this.mOperatorColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mOperatorColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mOperatorColumn.CollapseExpandImage = null;
         this.mOperatorColumn.CollapseExpandImageCount = 2;
         this.mOperatorColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mOperatorColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mOperatorColumn.ColumnImage = null;
         this.mOperatorColumn.ColumnImageCount = 1;
         this.mOperatorColumn.ColumnImageCountEx = 1;
         this.mOperatorColumn.ColumnImageEx = null;
         this.mOperatorColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mOperatorColumn.Custom = false;
         this.mOperatorColumn.Disabled = false;
         this.mOperatorColumn.HasCheckBox = false;
         this.mOperatorColumn.HasMultiLineText = false;
         this.mOperatorColumn.HasRadioButton = false;
         this.mOperatorColumn.HdrColumnImageCount = 1;
         this.mOperatorColumn.HdrImageIndex = 0;
         this.mOperatorColumn.HeaderImage = null;
         this.mOperatorColumn.Hidden = false;
         this.mOperatorColumn.ImageOffset = 4;
         this.mOperatorColumn.IntegralHeight = false;
         this.mOperatorColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mOperatorColumn.LinkColor = System.Drawing.Color.Blue;
         this.mOperatorColumn.LinkLabel = false;
         this.mOperatorColumn.RadioButtonImage = null;
         this.mOperatorColumn.RadioButtonImageCount = 4;
         this.mOperatorColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mOperatorColumn.Selected = false;
         this.mOperatorColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mOperatorColumn.TagEx = null;
         resources.ApplyResources(this.mOperatorColumn, "mOperatorColumn");
         this.mOperatorColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mOperatorColumn.TextEx = "";
         this.mOperatorColumn.TextWrap = false;
         this.mOperatorColumn.ToolTip = null;
         this.mOperatorColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mOperatorColumn.ValidateValue = false;
         this.mOperatorColumn.WidthEx = 109;
         // 
         // mValueColumn
         // 
         this.mValueColumn.AllowDuplicateText = true;
         this.mValueColumn.AntiAliasedText = false;
         this.mValueColumn.CanCollapseExpand = false;
         this.mValueColumn.CanDrag = true;
         this.mValueColumn.CanEdit = true;
         this.mValueColumn.CanEditMultiSelect = false;
         this.mValueColumn.CanResize = true;
         this.mValueColumn.CanShowHide = true;
         this.mValueColumn.CanSort = true;
         this.mValueColumn.CheckBoxImage = null;
         this.mValueColumn.CheckBoxImageCount = 5;
         this.mValueColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mValueColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.CollapseExpandImage = null;
         this.mValueColumn.CollapseExpandImageCount = 2;
         this.mValueColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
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
         this.mValueColumn.RadioButtonImageCount = 4;
         this.mValueColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.Selected = false;
         this.mValueColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mValueColumn.TagEx = null;
         resources.ApplyResources(this.mValueColumn, "mValueColumn");
         this.mValueColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ExpandableEditBox;
         this.mValueColumn.TextEx = "";
         this.mValueColumn.TextWrap = false;
         this.mValueColumn.ToolTip = null;
         this.mValueColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mValueColumn.ValidateValue = false;
         this.mValueColumn.WidthEx = 181;
         // 
         // TriggerConditionsEdit
         // 
         this.AcceptButton = this.mButtonOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mButtonRemove);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOk);
         this.Controls.Add(this.mTriggerConditionList);
         this.Controls.Add(this.mGrbEventArguments);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "TriggerConditionsEdit";
         this.mGrbEventArguments.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

	}
}
