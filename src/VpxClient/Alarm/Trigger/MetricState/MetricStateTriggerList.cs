/*
 * Shows an alarm's metric and state triggers as a list with one row per alarm expression and six
 * cells per row: trigger type, condition, warning value, warning duration, alert value and alert
 * duration. AddTrigger stores the trigger definition in mTriggerBeingAdded before calling AddItem,
 * and AddSubItems expects that field to be set, builds the row's UiTriggerHelper from it and
 * clears it. Cell edits pass through ValidateValue and OnEndEdit into that helper, and a change of
 * trigger type rebuilds the helper and the cells through ReplaceSubItems. AlarmConfiguration must
 * be set before rows are added, because rows look up their trigger definitions and groups there.
 * Setting Service loads the operator label tables that every helper receives.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Alarm.Configuration;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

using EvteTo.CustomControls;
using VpxClient;
using VpxClient.Common;


namespace VpxClient.Alarm.Trigger.MetricState {
   /// <summary>
   /// Each row's Tag is a MonitorItemInfo holding the alarm expression and, once AddSubItems or
   /// ReplaceSubItems has run, the helper that parses and stores that row's edits.
   /// </summary>
   public class MetricStateTriggerList : VpxClientCommon.ListViewData {

      #region Member Variable
      /// <summary>
      /// Sub-item positions of the six cells; AddSubItems adds the cells in exactly this order, so
      /// these indices must keep matching that order.
      /// </summary>
      private const int                      TRIGGER_TYPE_COLUMN_INDEX    = 0;
      private const int                      CONDITION_COLUMN_INDEX       = 1;
      private const int                      WARNING_COLUMN_INDEX         = 2;
      private const int                      WARNING_DURATION_COLUMN_INDEX= 3;
      private const int                      ALERT_COLUMN_INDEX           = 4;
      private const int                      ALERT_DURATION_COLUMN_INDEX  = 5;
      /// <summary>
      /// Column tags that the edit callbacks receive and switch on to tell the columns apart.
      /// </summary>
      private const string                   TRIGGER_TYPE_COLUMN_TAG      = "type";
      private const string                   CONDITION_COLUMN_TAG         = "condition";
      private const string                   WARNING_COLUMN_TAG           = "warning";
      private const string                   WARNING_DURATION_COLUMN_TAG  = "warning duration";
      private const string                   ALERT_COLUMN_TAG             = "alert";
      private const string                   ALERT_DURATION_COLUMN_TAG    = "alert duration";
      /// <summary>
      /// Longest text allowed in a free-text warning or alert editor; choice editors use the
      /// trigger's maximum value instead.
      /// </summary>
      private const int                      EDITBOX_TEXT_DEFAULT_MAX_LENGTH = 9;

      /// <summary>
      /// Set only by SetReadOnly and never cleared; it blocks deletes and both context menus.
      /// </summary>
      bool                                   mReadOnly;
      Type                                   mMonitorObjectType;
      
      ToolStripMenuItemEx                    mMenuItemNewTrigger;
      ToolStripMenuItemEx                    mMenuItemRemoveTrigger;

      /// <summary>
      /// Operator key to display label tables, filled once by CreateAlarmDescriptions; they stay
      /// null on a single-host inventory or when the description fetch fails, and are passed as
      /// they are to each helper.
      /// </summary>
      SortedList                             mAlarmMetricOperator;
      SortedList                             mAlarmStateOperator;

      VmomiSupport.Service                   mService;
      AlarmConfiguration                     mAlarmConfiguration;
      /// <summary>
      /// Hand-off from AddTrigger to AddSubItems; the asserts allow only one add to be in progress
      /// at a time.
      /// </summary>
      TriggerDefinition                      mTriggerBeingAdded;
      #endregion


      #region Properties
      public VmomiSupport.Service Service {
         set {
            mService = value;
            // On a single-host inventory no descriptions are fetched, so the operator tables keep
            // whatever they held before, null at first.
            if (!mService.Inventory.IsSingleHost) {
               CreateAlarmDescriptions();
            }
         }
      }
      public ToolStripMenuItemEx MenuItemNewTrigger {
         get {
            return mMenuItemNewTrigger;
         }
      }
      public ToolStripMenuItemEx MenuItemRemoveTrigger {
         get {
            return mMenuItemRemoveTrigger;
         }
      }
      public Type MonitorObjectType {
         get {
            return mMonitorObjectType;
         }
         set {
            this.mMonitorObjectType = value;
         }
      }
      public AlarmConfiguration AlarmConfiguration {
         set {
            this.mAlarmConfiguration = value;
         }
      }
      #endregion
      
      
      public MetricStateTriggerList() {
         InitializeContextMenuItems();
      }

      /// <summary>
      /// Builds a fresh alarm expression from the definition and adds it as a new row.
      /// </summary>
      public void AddTrigger(TriggerDefinition triggerDefinition) {
         VpxDebug.Assert(mTriggerBeingAdded == null);
         mTriggerBeingAdded = triggerDefinition;
         ListViewItem item = AddItem(triggerDefinition.CreateAlarmExpression(), null);
         // When no row was created, AddSubItems did not consume the hand-off, so it is cleared
         // here to keep the next add's assert true.
         if (item == null) {
            mTriggerBeingAdded = null;
         }
      }

      /// <summary>
      /// Adds a row for an existing expression; its definition is looked up in the configuration's
      /// trigger list, and that lookup must succeed.
      /// </summary>
      public void AddTrigger(Vmomi.Alarm.AlarmExpression alarmExpression) {
         VpxDebug.Assert(mTriggerBeingAdded == null);
         mTriggerBeingAdded = mAlarmConfiguration.TriggerList.GetTriggerByAlarmExpression(alarmExpression);
         VpxDebug.Assert(mTriggerBeingAdded != null);
         ListViewItem item = AddItem(alarmExpression, null);
         if (item == null) {
            mTriggerBeingAdded = null;
         }
      }

      /// <summary>
      /// One-way switch: it turns off sub-item selection and editing of every column; nothing turns
      /// them back on.
      /// </summary>
      public void SetReadOnly() {
         mReadOnly = true;
         this.EnableSubitemSelection = false;
         foreach(ColumnHeaderEx column in Columns) {
            column.CanEdit = false;
         }
      }

      /// <summary>
      /// Checks that every row belongs to the same trigger group. An empty list passes and reports
      /// TriggerGroups[1]. For rows in groups A, A, B the loop takes A from row 0, matches row 1
      /// and stops at row 2, returning false with A, or with B when A's Id is 1.
      /// </summary>
      public bool ValidateTriggerGroups(out TriggerGroup group) {

         if (Items == null || Items.Count == 0) {
            group = mAlarmConfiguration.TriggerGroups[1];
            return true;
         }
         // Assigned before the loop to satisfy the out parameter; row 0 overwrites it on the first
         // pass.
         group = mAlarmConfiguration.TriggerGroups[1];
         for (int i = 0; i < Items.Count; i ++) {
            UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) Items[i].Tag).UiTriggerHelper;
            if (i == 0) {
               group = uiTriggerHelper.TriggerDefinition.Group;
            } else if (uiTriggerHelper.TriggerDefinition.Group != group) {
               if (group.Id == 1) {
                  group = uiTriggerHelper.TriggerDefinition.Group;
               }
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// The first row's group decides the default; with no rows it falls back to TriggerGroups[1].
      /// </summary>
      public TriggerGroup GetDefaultTriggerGroup() {
         TriggerGroup group = mAlarmConfiguration.TriggerGroups[1];
         if (Items != null && Items.Count > 0) {
            UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) Items[0].Tag).UiTriggerHelper;
            group = uiTriggerHelper.TriggerDefinition.Group;
         }
         return group;
      }

      /// <summary>
      /// Focuses the list, selects the row and opens the editor in its warning or alert cell.
      /// </summary>
      public void SelectWarningAlertItem(ListViewItem item, bool warning) {
         Focus();
         item.Selected = true;
         int colIndex;
         if (warning) {
            colIndex = WARNING_COLUMN_INDEX;
         } else {
            colIndex = ALERT_COLUMN_INDEX;
         }
         CreateTextBox(item, colIndex);
      }

      public override bool DoDelete() {
         if (mReadOnly) {
            return false;
         }
         // Short-circuit order matters: with nothing selected no dialog appears, and the base
         // delete runs only after the user answers Yes.
         return (SelectedItems.Count > 0 &&
                 Dialogs.ShowWarning(Resource.GetString("Alarm.MetricStateTriggerList.RmSelectedTrigger"), Resource.GetString("Alarm.MetricStateTriggerList.RmTrigger"),
                                     MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes &&
                 base.DoDelete());
      }

      public override void DoContextMenu(ListViewItem item, Point pt) {
            if (mReadOnly) {
               return;
            }
            // This menu is built only when something is selected; the same two menu item instances
            // are reused in every new menu.
            ArrayList items = GetSelection();
            if (items != null) {
                  ContextMenuStripEx ctxMenu = new ContextMenuStripEx();
                  ctxMenu.Items.AddRange(new ToolStripMenuItemEx[]{mMenuItemNewTrigger, mMenuItemRemoveTrigger});
                  AddClipboardContextMenu(ctxMenu, null, true, false);
                  // The screen point is converted to client coordinates before showing.
                  ctxMenu.Show(this, Helper.PointToClient(this, pt));
            }
      }

      public override void DoDefaultContextMenu(Point pt) {
            if (mReadOnly) {
               return;
            }
            // With nothing selected, only the new-trigger item is offered, and the menu is shown
            // at pt as given.
            ArrayList items = GetSelection();
            if (items == null) {
                  ContextMenuStripEx ctxMenu = new ContextMenuStripEx();
                  ctxMenu.Items.AddRange(new ToolStripMenuItemEx[]{mMenuItemNewTrigger});
                  ctxMenu.Show(this, pt);
            }
      }

      public override ItemInfo CreateItemInfo(object tag) {
         // Only the expression and its ID are set here; UiTriggerHelper is filled in later by
         // AddSubItems.
         return new MonitorItemInfo() { Tag=tag, ID=GetItemID(tag) };
      }

      public override int GetCBEditTextMaxLength(object tag) {
         // For choice editors on the value cells, the limit comes from the first selected row's
         // metric trigger; for example, a MaxValue of 100 gives "100".Length, which is 3. State
         // triggers and empty selections fall through to the base limit.
         if ((string) tag == WARNING_COLUMN_TAG || (string) tag == ALERT_COLUMN_TAG) {
            if (SelectedItems != null && SelectedItems.Count > 0) {
               UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) SelectedItems[0].Tag).UiTriggerHelper;
               MetricTriggerDefinition triggerDefinition = uiTriggerHelper.TriggerDefinition as MetricTriggerDefinition;
               if (triggerDefinition != null) {
                  // Use the length of the max value as the maximum text length.
                  return triggerDefinition.MaxValue.ToString().Length;
               }
            }
         }
         return base.GetCBEditTextMaxLength(tag);
      }

      public override int GetEditTextMaxLength(object tag) {
         // Free-text warning and alert editors are capped at EDITBOX_TEXT_DEFAULT_MAX_LENGTH
         // characters; the other columns keep the base limit.
         if ((string) tag == WARNING_COLUMN_TAG || (string) tag == ALERT_COLUMN_TAG) {
            return EDITBOX_TEXT_DEFAULT_MAX_LENGTH;
         }
         return base.GetEditTextMaxLength(tag);
      }

      public override bool ValidateValue(ListViewItem item, object tag, ref string text) {
         UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) item.Tag).UiTriggerHelper;
         switch ((string) tag) {
            // After the condition is validated, the warning and alert cells are synced with the
            // helper's values; ResetObject rewrites a cell only when its text differs. The
            // validation result is returned only after that sync.
            case CONDITION_COLUMN_TAG:
               bool result = uiTriggerHelper.ValidateCondition(text);
               ResetObject(item, uiTriggerHelper.WarningValue, WARNING_COLUMN_INDEX);
               ResetObject(item, uiTriggerHelper.AlertValue, ALERT_COLUMN_INDEX);
               return result;
            case WARNING_COLUMN_TAG:
               return uiTriggerHelper.ValidateWarningValue(text);
            case ALERT_COLUMN_TAG:
               return uiTriggerHelper.ValidateAlertValue(text);
            case WARNING_DURATION_COLUMN_TAG:
               return uiTriggerHelper.ValidateWarningDuration(text);
            case ALERT_DURATION_COLUMN_TAG:
               return uiTriggerHelper.ValidateAlertDuration(text);
         }
         // Tags with no case here, such as the trigger type, accept any text.
         return true;
      }
      
      public override bool AddSubItems(ListViewItem item, object obj) {
         // Builds the row's helper from the pending definition and the expression stored by
         // CreateItemInfo, then clears the hand-off so the next AddTrigger's assert holds.
         VpxDebug.Assert(mTriggerBeingAdded != null);
         Vmomi.Alarm.AlarmExpression expression = ((MonitorItemInfo) item.Tag).Tag as Vmomi.Alarm.AlarmExpression;
         UiTriggerHelper uiTriggerHelper = AlarmHelper.CreateUiTriggerHelper(mAlarmConfiguration, mTriggerBeingAdded,
                                                                  expression, mAlarmMetricOperator, mAlarmStateOperator);
         ((MonitorItemInfo) item.Tag).UiTriggerHelper = uiTriggerHelper;
         mTriggerBeingAdded = null;
         AddTextSubItem(item, uiTriggerHelper.TriggerList, uiTriggerHelper.TriggerIndex, TRIGGER_TYPE_COLUMN_TAG, TRIGGER_TYPE_COLUMN_INDEX);
         AddTextSubItem(item, uiTriggerHelper.ConditionList, uiTriggerHelper.ConditionIndex, CONDITION_COLUMN_TAG, CONDITION_COLUMN_INDEX);

         // For each value or duration cell: when the helper offers a list of choices, the cell
         // becomes a choice cell preselected at the helper's index; otherwise it is a numeric cell
         // with the helper's value. Warning and alert share the same ValueList and DurationList,
         // so both cells of a pair always take the same kind.
         if (uiTriggerHelper.ValueList.Count > 0) {
            AddTextSubItem(item, uiTriggerHelper.ValueList, uiTriggerHelper.WarningValueIndex, WARNING_COLUMN_TAG, WARNING_COLUMN_INDEX);
         } else {
            AddNumericSubItem(item, WARNING_COLUMN_TAG, WARNING_COLUMN_INDEX, uiTriggerHelper.WarningValue);
         }
         if (uiTriggerHelper.DurationList.Count > 0) {
            AddTextSubItem(item, uiTriggerHelper.DurationList, uiTriggerHelper.WarningDurationIndex, WARNING_DURATION_COLUMN_TAG, WARNING_DURATION_COLUMN_INDEX);
         } else {
            AddNumericSubItem(item, WARNING_DURATION_COLUMN_TAG, WARNING_DURATION_COLUMN_INDEX, uiTriggerHelper.WarningDuration);
         }

         if (uiTriggerHelper.ValueList.Count > 0) {
            AddTextSubItem(item, uiTriggerHelper.ValueList, uiTriggerHelper.AlertValueIndex, ALERT_COLUMN_TAG, ALERT_COLUMN_INDEX);
         } else {
            AddNumericSubItem(item, ALERT_COLUMN_TAG, ALERT_COLUMN_INDEX, uiTriggerHelper.AlertValue);
         }
         if (uiTriggerHelper.DurationList.Count > 0) {
            AddTextSubItem(item, uiTriggerHelper.DurationList, uiTriggerHelper.AlertDurationIndex, ALERT_DURATION_COLUMN_TAG, ALERT_DURATION_COLUMN_INDEX);
         } else {
            AddNumericSubItem(item, ALERT_DURATION_COLUMN_TAG, ALERT_DURATION_COLUMN_INDEX, uiTriggerHelper.AlertDuration);
         }

         return true;
      }

      /// <summary>
      /// A duration cell of a trigger without durations (its helper's DurationTextBoxType is None)
      /// opens no editor.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag) {
         if (((string) tag == WARNING_DURATION_COLUMN_TAG || (string) tag == ALERT_DURATION_COLUMN_TAG)
             && ((MonitorItemInfo) item.Tag).UiTriggerHelper.DurationTextBoxType == TextBoxType.None) {
            return false;
         }
         return base.OnBeginEdit(item, subItem, tag);
      }

      /// <summary>
      /// Accepts every edit. A type change can rebuild the whole row, and value edits go through
      /// SetTriggersWarningAlert so the cell's choice list follows the helper.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item, string text, object tag) {
         UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) item.Tag).UiTriggerHelper;
         switch ((string) tag) {
            case TRIGGER_TYPE_COLUMN_TAG:
               SetTriggerType(item, text);
               break;
            case CONDITION_COLUMN_TAG:
               uiTriggerHelper.SetCondition(text);
               break;
            case WARNING_COLUMN_TAG:
               SetTriggersWarningAlert(item, text, true);
               break;
            case WARNING_DURATION_COLUMN_TAG:
               uiTriggerHelper.SetWarningDuration(text);
               break;
            case ALERT_COLUMN_TAG:
               SetTriggersWarningAlert(item, text, false);
               break;
            case ALERT_DURATION_COLUMN_TAG:
               uiTriggerHelper.SetAlertDuration(text);
               break;
         }
         return true;
      }
      
      public override void DoRefresh() {
      }

      /// <summary>
      /// Editor settings belong to columns rather than rows, so they are retargeted to the helper
      /// of the one selected row; with none or several rows selected, they keep their last
      /// settings.
      /// </summary>
      protected override void OnSelectedIndexChanged(EventArgs e) {
         base.OnSelectedIndexChanged(e);
         if (this.SelectedIndices.Count == 1) {
            ListViewItem item = this.Items[SelectedIndices[0]];
            UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) item.Tag).UiTriggerHelper;
            SetWarningAlertTextBoxType(uiTriggerHelper);
            SetWarningAlertDurationTextBoxType(uiTriggerHelper);
         }
      }

      /// <summary>
      /// The hint type for the value cells is taken from the hovered row's helper, whatever the
      /// selection is.
      /// </summary>
      protected override void OnBeforeInlineEditHintType(object sender, EvteTo.CustomControls.BeforeInlineEditHintTypeEventArgs e) {
         base.OnBeforeInlineEditHintType(sender, e);
         object colTag = GetColumnHeaderTag(e.Col);
         if ((string) colTag == WARNING_COLUMN_TAG || (string) colTag == ALERT_COLUMN_TAG) {
            UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) e.Item.Tag).UiTriggerHelper;
            e.HintType = uiTriggerHelper.ValueTextBoxType;
         }
      }

      private void SetWarningAlertTextBoxType(UiTriggerHelper uiTriggerHelper) {
         ColumnsEx[WARNING_COLUMN_INDEX].TextBoxType = uiTriggerHelper.ValueTextBoxType;
         ColumnsEx[ALERT_COLUMN_INDEX].TextBoxType = uiTriggerHelper.ValueTextBoxType;
         ColumnsEx[WARNING_COLUMN_INDEX].ColumnStyle = uiTriggerHelper.ValueColumnStyle;
         ColumnsEx[ALERT_COLUMN_INDEX].ColumnStyle = uiTriggerHelper.ValueColumnStyle;
      }

      private void SetWarningAlertDurationTextBoxType(UiTriggerHelper uiTriggerHelper) {
         ColumnsEx[WARNING_DURATION_COLUMN_INDEX].TextBoxType = uiTriggerHelper.DurationTextBoxType;
         ColumnsEx[ALERT_DURATION_COLUMN_INDEX].TextBoxType = uiTriggerHelper.DurationTextBoxType;
      }

      /// <summary>
      /// Looks up the definition by display name for the monitored object type. If the same
      /// definition is chosen again, nothing happens; if no expression can be created, the row is
      /// left unchanged.
      /// </summary>
      private void SetTriggerType(ListViewItem item, string metricStateTriggerTypeName) {
         TriggerDefinition newTrigger = mAlarmConfiguration.TriggerList.GetTriggerByDisplayName(mMonitorObjectType, metricStateTriggerTypeName);
         TriggerDefinition uiTrigger = ((MonitorItemInfo) item.Tag).UiTriggerHelper.TriggerDefinition;
         VpxDebug.Assert(newTrigger != null && uiTrigger != null);
         if (newTrigger != uiTrigger) {
            Vmomi.Alarm.AlarmExpression expNew = newTrigger.CreateAlarmExpression();
            if (expNew != null) {
               ReplaceSubItems(item, expNew, newTrigger);
            }
         }
      }

      /// <summary>
      /// Replaces the row's expression and helper, then rebuilds the condition and the four value
      /// and duration cells. The type cell is not rewritten here.
      /// </summary>
      private void ReplaceSubItems(ListViewItem item, Vmomi.Alarm.AlarmExpression expNew, TriggerDefinition newTrigger) {
         UiTriggerHelper uiTriggerHelper = AlarmHelper.CreateUiTriggerHelper(mAlarmConfiguration, newTrigger, expNew,
                                                                  mAlarmMetricOperator, mAlarmStateOperator);
         ((MonitorItemInfo) item.Tag).Tag = expNew;
         ((MonitorItemInfo) item.Tag).UiTriggerHelper = uiTriggerHelper;

         ReplaceTextSubItemList(item, uiTriggerHelper.ConditionList, uiTriggerHelper.ConditionIndex, CONDITION_COLUMN_INDEX);

         // Choice lists get a text object attached and filled at the helper's index. Without
         // choices, any text object is removed and the cell becomes plain text with the helper's
         // value.
         if (uiTriggerHelper.ValueList.Count > 0) {
            AddTextObject(item, WARNING_COLUMN_TAG, WARNING_COLUMN_INDEX);
            ReplaceTextSubItemList(item, uiTriggerHelper.ValueList, uiTriggerHelper.WarningValueIndex, WARNING_COLUMN_INDEX);
            AddTextObject(item, ALERT_COLUMN_TAG, ALERT_COLUMN_INDEX);
            ReplaceTextSubItemList(item, uiTriggerHelper.ValueList, uiTriggerHelper.AlertValueIndex, ALERT_COLUMN_INDEX);
         } else {
            RemoveObject(item.SubItems[WARNING_COLUMN_INDEX]);
            UpdateSimpleTextSubitem(item, WARNING_COLUMN_INDEX, uiTriggerHelper.WarningValue);
            RemoveObject(item.SubItems[ALERT_COLUMN_INDEX]);
            UpdateSimpleTextSubitem(item, ALERT_COLUMN_INDEX, uiTriggerHelper.AlertValue);
         }
         if (uiTriggerHelper.DurationList.Count > 0) {
            AddTextObject(item, WARNING_DURATION_COLUMN_TAG, WARNING_DURATION_COLUMN_INDEX);
            ReplaceTextSubItemList(item, uiTriggerHelper.DurationList, uiTriggerHelper.WarningDurationIndex, WARNING_DURATION_COLUMN_INDEX);
            AddTextObject(item, ALERT_DURATION_COLUMN_TAG, ALERT_DURATION_COLUMN_INDEX);
            ReplaceTextSubItemList(item, uiTriggerHelper.DurationList, uiTriggerHelper.AlertDurationIndex, ALERT_DURATION_COLUMN_INDEX);
         } else {
            RemoveObject(item.SubItems[WARNING_DURATION_COLUMN_INDEX]);
            UpdateSimpleTextSubitem(item, WARNING_DURATION_COLUMN_INDEX, uiTriggerHelper.WarningDuration);
            RemoveObject(item.SubItems[ALERT_DURATION_COLUMN_INDEX]);
            UpdateSimpleTextSubitem(item, ALERT_DURATION_COLUMN_INDEX, uiTriggerHelper.AlertDuration);
         }

         // The column editors are retargeted to the new helper so the next edit uses the new
         // trigger's editor kinds.
         SetWarningAlertTextBoxType(uiTriggerHelper);
         SetWarningAlertDurationTextBoxType(uiTriggerHelper);
      }

      private void ResetObject(ListViewItem item, string text, int colIndex) {
         // Only a changed value is pushed on to SetTriggersWarningAlert, so unchanged cells keep
         // their state.
         if (item.SubItems[colIndex].Text != text) {
            item.SubItems[colIndex].Text = text;
            SetTriggersWarningAlert(item, text, colIndex == WARNING_COLUMN_INDEX);
         }
      }

      private void SetTriggersWarningAlert(ListViewItem item, string text, bool warning) {
         UiTriggerHelper uiTriggerHelper = ((MonitorItemInfo) item.Tag).UiTriggerHelper;
         int colIndex = warning ? WARNING_COLUMN_INDEX : ALERT_COLUMN_INDEX;
         // The cell's text object is read only when the helper offers choices, and it is captured
         // before the helper is updated.
         TextObject textObject = uiTriggerHelper.ValueList.Count > 0 ?  GetObject(item.SubItems[colIndex]) as TextObject : null;
         if (warning) {
            uiTriggerHelper.SetWarningValue(text);
         } else {
            uiTriggerHelper.SetAlertValue(text);
         }
         if (textObject != null) {
            // Refills the choice list only when its length no longer matches the helper's list;
            // for example, a cell holding two choices against a three-value list is cleared and
            // refilled with all three. The selected index is then set to the position of the new
            // text.
            if (textObject.TextList.Count != uiTriggerHelper.ValueList.Count) {
               textObject.TextList.Clear();
               foreach (string value in uiTriggerHelper.ValueList) {
                  textObject.TextList.Add(value);
               }
            }
            textObject.MultiLineIndex = Helper.IndexOf(textObject.TextList, text);
         }
      }

      private void CreateAlarmDescriptions() {
         Vmomi.Alarm.AlarmDescription alarmDesc = null;
         try {
            // Both tables are built only while null, so setting Service again does not rebuild
            // them. A duplicate key makes SortedList.Add throw ArgumentException, which lands in
            // the general catch below.
            alarmDesc = mService.ServiceInstanceContent.AlarmManager.GetDescription();
            if (mAlarmMetricOperator == null) {
               // 10 is only the initial capacity; the list grows as needed.
               mAlarmMetricOperator = new SortedList(10);
               foreach (Vmomi.ElementDescription elementDescription in alarmDesc.MetricOperator) {
                  mAlarmMetricOperator.Add(elementDescription.Key, elementDescription.Label);
               }
            }
            if (mAlarmStateOperator == null) {
               mAlarmStateOperator = new SortedList(10);
               foreach (Vmomi.ElementDescription elementDescription in alarmDesc.StateOperator) {
                  mAlarmStateOperator.Add(elementDescription.Key, elementDescription.Label);
               }
            }
         } catch (QuabeVia.Exceptions.ConnectionError) {
            // Propagate the exception to reconnect.
            throw;
         } catch (QuabeVia.Exceptions.SilentException silentException) {
            // Just trace out the exception.
            string str = Resource.GetString("Common.Globals.ErrReadingAlarmDetails");
            Log.Trace(str, silentException);
         } catch (System.Exception exception) {
            // Any other failure is traced and also reported to the user in an error dialog; the
            // tables keep whatever was filled before the failure.
            string str = Resource.GetString("Common.Globals.ErrReadingAlarmDetails");
            Log.Trace(str, exception);
            Dialogs.ShowError(str, Resource.GetString("Common.Util.Error"));
         }
      }
      
      /// <summary>
      /// Called from the constructor, so both items exist before any menu is built. Only their
      /// localized text is set here; they are exposed through MenuItemNewTrigger and
      /// MenuItemRemoveTrigger.
      /// </summary>
      private void InitializeContextMenuItems() {
         mMenuItemNewTrigger = new ToolStripMenuItemEx();
         mMenuItemNewTrigger.Text   = Resource.GetString("Alarm.MetricStateTriggerList.ContextMenu.AddTrigger");
         mMenuItemRemoveTrigger= new ToolStripMenuItemEx();
         mMenuItemRemoveTrigger.Text   = Resource.GetString("Alarm.MetricStateTriggerList.ContextMenu.RemoveTrigger");
      }
   }
}
