using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon;
using VpxClientCommon.Util;
using static Vmomi.Alarm.EventAlarmExpression;

namespace VpxClient.Alarm.Trigger.Event {

   /// <summary>
   /// Each row's tag holds an ItemInfo whose own tag is the Comparison being edited; edits write
   /// straight into that object.
   /// </summary>
   public class TriggerConditionList : ListViewData {
      private const int ARGUMENT_COLUMN_INDEX = 0;
      private const int OPERATOR_COLUMN_INDEX = 1;
      private const int VALUE_COLUMN_INDEX = 2;
      private const string ARGUMENT_KEY = "argument";
      private const string OPERATOR_KEY = "operator";
      private const string VALUE_KEY = "value";

      /// <summary>
      /// Set argument list used.
      /// </summary>
      /// <param name="argumentList">argument list.</param>
      public void SetArgumenList(SortedList<string, string> argumentList) {
         // A null list is rejected here so that list-mode rows never fail later on a missing
         // lookup table.
         if (argumentList == null) {
            throw new ArgumentException("Parameter argumentList cannot be null.");
         }

         mArgumentList = argumentList;
      }

      /// <summary>
      /// Gets/sets value indicating if Custom Defined Event is triggered.
      /// </summary>
      public bool CustomDefinedEvent {
         get {
            return mCustomDefinedEvent;
         }
         
         set {
            mCustomDefinedEvent = value;
         }
      }

      public ToolStripMenuItemEx MenuItemAddCondition {
         get {
            return mMenuItemAddCondition;
         }
      }

      public ToolStripMenuItemEx MenuItemRemove {
         get {
            return mMenuItemRemove;
         }
      }

      public TriggerConditionList() {
         InitializeMenuItems();
      }

      #region Public methods

      /// <summary>
      /// Add default item in TriggerConditionList control.
      /// </summary>
      public void AddDefaultItem() {
         Comparison comparison = CreateDefaultComparison();
         AddItem(comparison, null);
      }

      #endregion

      #region Super class overrides

      /// <summary>
      /// Add subitems that comprise a single row in TriggerConditionList control.
      /// </summary>
      /// <param name="item">row of the list.</param>
      /// <param name="obj">object of the row.</param>
      /// <returns>true if subitems are added, otherwise false.</returns>
      public override bool AddSubItems(ListViewItem item, object obj) {
         Comparison comparison = (Comparison)((ItemInfo)item.Tag).Tag;

         if (mCustomDefinedEvent) {
            AddTextSubItem(item, ARGUMENT_KEY, ARGUMENT_COLUMN_INDEX, comparison.AttributeName);
         } else {
            // In list mode the row's argument key must be a key of the argument list; an unknown
            // key is rejected rather than shown as a blank choice.
            int index = mArgumentList.IndexOfKey(comparison.AttributeName);

            if (index == -1) {
               throw new ArgumentException("The provided comparison does not refer to a valid event argument name.");
            }

            // The dropdown shows the display values in key order, so the key's index in the sorted
            // list is also the index of its text in this collection.
            StringCollection listText = new StringCollection();

            foreach (string text in mArgumentList.Values) {
               listText.Add(text);
            }

            AddTextSubItem(item,
               listText,
               index,
               ARGUMENT_KEY,
               ARGUMENT_COLUMN_INDEX);
         }

         int operatorTextIndex = AlarmHelper.GetComparisonOperatorIndex(comparison.Operator);

         AddTextSubItem(item,
            AlarmHelper.ComparisonOperatorList,
            operatorTextIndex,
            OPERATOR_KEY,
            OPERATOR_COLUMN_INDEX);
            
         AddTextSubItem(item,
            VALUE_KEY,
            VALUE_COLUMN_INDEX,
            comparison.Value);

         return true;
      }

      /// <summary>
      /// When editing has ended, verify and save changes to TriggerConditionList control
      /// </summary>
      /// <param name="item">ListView item row.</param>
      /// <param name="text">New value entered by the user.</param>
      /// <param name="tag">Determine which column to verify and save.</param>
      /// <returns>true if text is successfully verified, otherwise false.</returns>
      public override bool OnEndEdit(ListViewItem item, string text, object tag) {
         Comparison comparison = (Comparison)((ItemInfo)item.Tag).Tag;

         if ((string)tag == ARGUMENT_KEY) {
            // Custom events take the typed text as the attribute name unchanged, including an
            // empty string.
            if (CustomDefinedEvent) {
               comparison.AttributeName = text;
            } else {
               // The editor returns the display text, not the key; the key is recovered by
               // position, which relies on the dropdown having been filled from the same sorted
               // values.
               int index = mArgumentList.Values.IndexOf(text);
               comparison.AttributeName = mArgumentList.Keys[index];
            }
         } else if ((string)tag == OPERATOR_KEY) {
            comparison.Operator = AlarmHelper.GetComparisonOperator(text);
         } else if ((string)tag == VALUE_KEY) {
            comparison.Value = text;
         }

         return true;
      }

      #endregion
      
      /// <summary>
      /// This function shows context menu when a row in the TriggerConditionList control is right-clicked.
      /// </summary>
      /// <param name="item">ListViewItem.</param>
      /// <param name="pt">point.</param>
      public override void DoContextMenu(ListViewItem item, Point pt) {
         // Without a selection no menu is shown here; a right-click on empty space is handled by
         // the default context menu instead.
         ArrayList selectedItems = GetSelection();
         if (selectedItems == null) {
            return;
         }
         ContextMenuStripEx menu = new ContextMenuStripEx();
         menu.Items.AddRange(new ToolStripMenuItemEx[] { mMenuItemAddCondition, mMenuItemRemove });
         AddClipboardContextMenu(menu, null, true, false);
         // The point is converted to client coordinates before showing, unlike the default menu,
         // which uses the point as given.
         menu.Show(this, Helper.PointToClient(this, pt));
      }

      /// <summary>
      /// This function shows context menu when right-clicked on an empty area of the TriggerConditionList control.
      /// </summary>
      /// <param name="pt">point.</param>
      public override void DoDefaultContextMenu(Point pt) {
         ArrayList selectedItems = GetSelection();
         if (selectedItems == null) {
            // Only Add is offered when nothing is selected, since Remove would have no target.
            ContextMenuStripEx menu = new ContextMenuStripEx();
            menu.Items.AddRange(new ToolStripMenuItemEx[] { mMenuItemAddCondition });
            menu.Show(this, pt);
         }
      }

      /// <summary>
      /// Remove TriggerCondition(s) in TriggerConditionList control.
      /// </summary>
      /// <returns>if removal was successful then true else false.</returns>
      public override bool DoDelete() {
         // Short-circuit order matters: with nothing selected no warning is shown, and the base
         // removal runs only after the user answers Yes.
         return SelectedItems.Count > 0
         && Dialogs.ShowWarning(Resource.GetString("Alarm.TriggerConditionList.RmSelectedTriggerCondition"), Resource.GetString("Alarm.TriggerConditionList.RmTriggerCondition"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes
         && base.DoDelete();
      }

      /// <summary>
      /// Rows come only from the comparisons added, so there is nothing to reload.
      /// </summary>
      public override void DoRefresh() {
      }

      /// <summary>
      /// Handles when selection of the TriggerConditionList control item changes, take specific actions.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnSelectedIndexChanged(EventArgs e) {
         base.OnSelectedIndexChanged(e);

         // The argument editor type is refreshed on single selection so that a change to the
         // custom-event mode takes effect for the next in-place edit.
         if (SelectedIndices.Count == 1) {
            if (mCustomDefinedEvent) {
               ColumnsEx[ARGUMENT_COLUMN_INDEX].TextBoxType = TextBoxType.Normal;
            } else {
               ColumnsEx[ARGUMENT_COLUMN_INDEX].TextBoxType = TextBoxType.List;
            }
         }
      }

      protected override void OnBeforeInlineEditHintType(object sender, BeforeInlineEditHintTypeEventArgs e) {
         base.OnBeforeInlineEditHintType(sender, e);
         // Only the argument column changes hint type; operator and value keep the base behaviour.
         if (e.Col == ARGUMENT_COLUMN_INDEX) {
            if (mCustomDefinedEvent) {
               e.HintType = TextBoxType.Normal;
            } else {
               e.HintType = TextBoxType.List;
            }
         }
      }

      #region helpers methods

      /// <summary>
      /// Create a new Comparison.
      /// </summary>
      /// <returns>Comparison object.</returns>
      private Comparison CreateDefaultComparison() {
         Comparison comparison = new Comparison();

         if (mCustomDefinedEvent) {
            // Custom events have no known arguments, so the row starts with an empty name for the
            // user to type in.
            comparison.AttributeName = string.Empty;
         } else {
            // Picks the first key in sort order, so the argument list must hold at least one entry
            // before a default row is added in list mode.
            comparison.AttributeName = mArgumentList.Keys[0];
         }

         // The default operator is whichever entry comes first in the shared operator list,
         // converted back to an operator value.
         comparison.Operator = AlarmHelper.GetComparisonOperator(AlarmHelper.ComparisonOperatorList[0]);

         return comparison;        
      }

      private void InitializeMenuItems() {
         #region AddTriggerConditionsMenu

         mMenuItemAddCondition = new ToolStripMenuItemEx();
         mMenuItemAddCondition.Text = Resource.GetString("Alarm.TriggerConditionList.ContextMenu.AddCondition");

         #endregion

         #region RemoveSelectedTriggerConditionsMenu

         mMenuItemRemove = new ToolStripMenuItemEx();
         mMenuItemRemove.Text = Resource.GetString("Alarm.TriggerConditionList.ContextMenu.Remove");
         
         #endregion
      }

      #endregion

      #region Private Variables

      private SortedList<string, string> mArgumentList = null;
      private bool mCustomDefinedEvent;
      private ToolStripMenuItemEx mMenuItemAddCondition;
      private ToolStripMenuItemEx mMenuItemRemove;

      #endregion
   }
}
