/*
 * Edits the trigger part of an alarm: a list of metric and state triggers, add and remove buttons
 * that share handlers with the list's context menu, and a pair of radio buttons choosing whether
 * triggers are joined by Or or by And. SetAlarmExpression unpacks an expression into the list and
 * radio buttons, GetAlarmExpression packs them back, and ValidateSettings checks the list before
 * saving. Adding needs AlarmConfiguration and MonitorObjectType set first, since the default
 * trigger comes from them. SetReadOnly turns all editing off for good.
 */
using System;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClient.Alarm.Configuration;
using VpxClient.Common.Localization;

using EvteTo.CustomControls;

namespace VpxClient.Alarm.Trigger.MetricState {
   /// <summary>
   /// The "Trigger View" of metric and state triggers: the trigger list with its add and remove
   /// buttons, and whether the alarm fires when any of the triggers holds (an Or expression) or
   /// only when all hold (an And expression).
   /// </summary>
   public class MetricStateTriggerView : UserControl {
      private MetricStateTriggerList mTriggerList;
      private Button mButtonAdd;
      private Button mButtonRemove;
      private RadioButton mRadAny;
      private RadioButton mRadAll;
      private FlowLayoutPanel mPnlButtons;

      private AlarmConfiguration mAlarmConfiguration;
      private Type mMonitorType;
      private bool mReadOnly;

      public MetricStateTriggerView() {
         mTriggerList = new MetricStateTriggerList();
         mTriggerList.Dock = DockStyle.Fill;
         mTriggerList.EnableSubitemSelection = true;
         // Trigger type, condition, warning, its duration, alert, its duration: each editable in place,
         // its value checked by the list; the caption is the list's tag of the column.
         foreach (string caption in new string[] { "type", "condition", "warning", "warning duration", "alert", "alert duration" }) {
            ColumnHeaderEx column = new ColumnHeaderEx();
            column.Text = caption;
            column.Tag = caption;
            column.CanEdit = true;
            column.ValidateValue = true;
            mTriggerList.Columns.Add(column);
            mTriggerList.ColumnsEx.Add(column);
         }

         mButtonAdd = new Button();
         mButtonAdd.Text = Resource.GetString("Alarm.MetricStateTriggerList.ContextMenu.AddTrigger");
         mButtonAdd.AutoSize = true;
         mButtonRemove = new Button();
         mButtonRemove.Text = Resource.GetString("Alarm.MetricStateTriggerList.ContextMenu.RemoveTrigger");
         mButtonRemove.AutoSize = true;
         // Stays disabled until something is selected; OnSelectionChanged keeps it in step.
         mButtonRemove.Enabled = false;
         mRadAny = new RadioButton();
         mRadAny.AutoSize = true;
         // Any is the default, so an untouched view yields an Or expression.
         mRadAny.Checked = true;
         mRadAny.Text = Resource.GetString("Alarm.MetricStateTriggerView.TriggerIfAny");
         mRadAll = new RadioButton();
         mRadAll.AutoSize = true;
         mRadAll.Text = Resource.GetString("Alarm.MetricStateTriggerView.TriggerIfAll");

         mPnlButtons = new FlowLayoutPanel();
         mPnlButtons.Dock = DockStyle.Bottom;
         mPnlButtons.AutoSize = true;
         mPnlButtons.Controls.AddRange(new Control[] { mRadAny, mRadAll, mButtonAdd, mButtonRemove });

         // The panel, added last, is docked first at the bottom, and the Fill list takes the space
         // above it. Adding them in the other order would let the list cover the panel.
         Controls.Add(mTriggerList);
         Controls.Add(mPnlButtons);

         mButtonAdd.Click += new EventHandler(OnTriggerAdd);
         mButtonRemove.Click += new EventHandler(OnTriggerRemove);
         mTriggerList.MenuItemNewTrigger.Click += new EventHandler(OnTriggerAdd);
         mTriggerList.MenuItemRemoveTrigger.Click += new EventHandler(OnTriggerRemove);
         mTriggerList.SelectedIndexChanged += new EventHandler(OnSelectionChanged);
         // A removal may not raise SelectedIndexChanged, so both removal events also refresh the
         // remove button.
         mTriggerList.AfterItemRemoved += delegate { OnSelectionChanged(this, EventArgs.Empty); };
         mTriggerList.AllItemsRemoved += delegate { OnSelectionChanged(this, EventArgs.Empty); };
      }

      public AlarmConfiguration AlarmConfiguration {
         set {
            mAlarmConfiguration = value;
            // Kept here as well because OnTriggerAdd needs the configuration's trigger list.
            mTriggerList.AlarmConfiguration = value;
         }
      }

      public VmomiSupport.Service Service {
         set { mTriggerList.Service = value; }
      }

      public MonitorObjectType MonitorObjectType {
         set {
            // The converted type is kept for picking default triggers and is also handed to the
            // list.
            mMonitorType = AlarmHelper.GetTypeOfMonitorObject(value);
            mTriggerList.MonitorObjectType = mMonitorType;
         }
      }

      public int TriggerCount {
         get { return mTriggerList.Items.Count; }
      }

      public void Clear() {
         mTriggerList.RemoveItems(false);
      }

      public void SetReadOnly() {
         // There is no way back: the flag also stops OnTriggerAdd and OnSelectionChanged from
         // enabling anything again.
         mReadOnly = true;
         mButtonAdd.Enabled = false;
         mButtonRemove.Enabled = false;
         mRadAny.Enabled = false;
         mRadAll.Enabled = false;
         mTriggerList.SetReadOnly();
      }

      /// <summary>
      /// The dialog hands an Or of the alarm's expression: an And of triggers (all must hold), an
      /// Or of triggers (any may hold), or one trigger.
      /// </summary>
      public void SetAlarmExpression(Vmomi.Alarm.AlarmExpression expression) {
         Vmomi.Alarm.AlarmExpression inner = expression;
         Vmomi.Alarm.OrAlarmExpression outer = expression as Vmomi.Alarm.OrAlarmExpression;
         // Examples: Or[And[t1, t2]] unwraps to the And, checks All and lists t1 and t2. Or[t1,
         // t2] is not unwrapped and checks Any. Or[t1], with t1 a single trigger, leaves the radio
         // buttons as they were and lists t1 alone.
         if (outer != null && outer.Expression != null && outer.Expression.Count == 1) {
            inner = outer.Expression[0];
         }
         Vmomi.Alarm.AlarmExpressionArray triggers = null;
         if (inner is Vmomi.Alarm.AndAlarmExpression) {
            mRadAll.Checked = true;
            triggers = ((Vmomi.Alarm.AndAlarmExpression)inner).Expression;
         } else if (inner is Vmomi.Alarm.OrAlarmExpression) {
            mRadAny.Checked = true;
            triggers = ((Vmomi.Alarm.OrAlarmExpression)inner).Expression;
         }
         // The list is emptied after the radio buttons are set and before it is refilled; a null
         // expression only empties it.
         Clear();
         if (triggers != null) {
            foreach (Vmomi.Alarm.AlarmExpression trigger in triggers) {
               mTriggerList.AddTrigger(trigger);
            }
         } else if (inner != null) {
            mTriggerList.AddTrigger(inner);
         }
      }

      public Vmomi.Alarm.AlarmExpression GetAlarmExpression() {
         // Each row's ItemInfo tag holds its trigger expression. The result is always a bare And
         // or Or, even for one trigger or none, so Or[And[t1, t2]] given to SetAlarmExpression
         // comes back as And[t1, t2].
         Vmomi.Alarm.AlarmExpressionArray triggers = new Vmomi.Alarm.AlarmExpressionArray();
         foreach (ListViewItem item in mTriggerList.Items) {
            triggers.Append((Vmomi.Alarm.AlarmExpression)((ItemInfo)item.Tag).Tag);
         }
         if (mRadAll.Checked) {
            Vmomi.Alarm.AndAlarmExpression all = new Vmomi.Alarm.AndAlarmExpression();
            all.Expression = triggers;
            return all;
         }
         Vmomi.Alarm.OrAlarmExpression any = new Vmomi.Alarm.OrAlarmExpression();
         any.Expression = triggers;
         return any;
      }

      /// <summary>
      /// At least one trigger, and all of one trigger group.
      /// </summary>
      public bool ValidateSettings() {
         // An empty list is refused first. The group returned by ValidateTriggerGroups is read
         // only when it reports a failure.
         if (mTriggerList.Items.Count == 0) {
            Dialogs.ShowError(Resource.GetString("Alarm.NoAlarmTrigger"), Resource.GetString("Common.Util.Error"));
            return false;
         }
         TriggerGroup group;
         if (!mTriggerList.ValidateTriggerGroups(out group)) {
            Dialogs.ShowError(group.ErrorMessage, Resource.GetString("Common.Util.Error"));
            return false;
         }
         return true;
      }

      private void OnTriggerAdd(object sender, EventArgs e) {
         // Ignored when read-only or before AlarmConfiguration is set. A null default trigger adds
         // nothing.
         if (mReadOnly || mAlarmConfiguration == null) {
            return;
         }
         TriggerDefinition trigger = mAlarmConfiguration.TriggerList.GetDefaultTrigger(mMonitorType, mTriggerList.GetDefaultTriggerGroup());
         if (trigger != null) {
            mTriggerList.AddTrigger(trigger);
         }
      }

      private void OnTriggerRemove(object sender, EventArgs e) {
         // The remove button is refreshed afterwards through the list's removal events.
         mTriggerList.DoDelete();
      }

      private void OnSelectionChanged(object sender, EventArgs e) {
         // In read-only mode the button stays disabled whatever is selected.
         if (!mReadOnly) {
            mButtonRemove.Enabled = mTriggerList.SelectedItems.Count > 0;
         }
      }
   }
}
