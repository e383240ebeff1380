/*
 * Two lists drive the editor. The condition list is filled from the SortedList's labels, so
 * mConditionIndex doubles as a SortedList index. The value list holds "none" followed by each
 * state label in definition order. The Init methods pick the current entries from the stored
 * expression. Each Set method records the chosen label and index, then turns the label back into
 * an operator or state key on the shared StateAlarmExpression, which is edited in place. GetValue
 * links the two lists through the fixed one-place offset.
 */
using System.Collections;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Alarm;
using Vmomi.Event;
using VpxClient.Alarm.Configuration;
using VpxClient.Common.Localization;


namespace VpxClient.Alarm.Trigger.MetricState
{
    /// <summary>
    /// Edits a state trigger: warning and alert are picked from the defined states and written as
    /// state keys into the StateAlarmExpression. State triggers have no durations.
    /// </summary>
    public class UiStateTriggerHelper : UiTriggerHelper
    {
        private readonly StateTriggerDefinition mTriggerDefinition;
        private readonly StateAlarmExpression mAlarmExpression;
        /// <summary>
        /// Maps operator key names to displayed labels. The condition list copies its Values in key
        /// order, so a list position and a SortedList index refer to the same entry.
        /// </summary>
        private readonly SortedList mAlarmStateOperator;

        public UiStateTriggerHelper(AlarmConfiguration alarmConfiguration,
            StateTriggerDefinition triggerDefinition,
            StateAlarmExpression alarmExpression,
            SortedList alarmStateOperator)
            : base(alarmConfiguration, triggerDefinition)
        {
            mTriggerDefinition = triggerDefinition;
            mAlarmExpression = alarmExpression;
            mAlarmStateOperator = alarmStateOperator;
        }

        #region override property

        public override EvteTo.CustomControls.TextBoxType ValueTextBoxType
        {
            get
            {
                return EvteTo.CustomControls.TextBoxType.Selectable;
            }
        }

        public override EvteTo.CustomControls.ColumnStyle ValueColumnStyle
        {
            get
            {
                return EvteTo.CustomControls.ColumnStyle.StateTrigger;
            }
        }

        public override EvteTo.CustomControls.TextBoxType DurationTextBoxType
        {
            get
            {
                return EvteTo.CustomControls.TextBoxType.None;
            }
        }

        #endregion

        #region override function

        /// <summary>
        /// Warning and alert here are states, not an ordered range, so no condition can conflict
        /// with them and nothing needs adjusting.
        /// </summary>
        public override bool ValidateCondition(string value)
        {
            return true;
        }

        public override bool ValidateWarningValue(string value)
        {
            // The warning and alert states may not be the same label.
            return (!string.IsNullOrEmpty(value) && value != mAlertValue);
        }

        public override bool ValidateAlertValue(string value)
        {
            return (!string.IsNullOrEmpty(value) && value != mWarningValue);
        }

        /// <summary>
        /// Durations are never shown, because DurationTextBoxType is None, so any input passes.
        /// </summary>
        public override bool ValidateWarningDuration(string value)
        {
            return true;
        }

        public override bool ValidateAlertDuration(string value)
        {
            return true;
        }

        public override void SetCondition(string value)
        {
            mConditionIndex = mConditionList.IndexOf(value);
            // A label missing from the SortedList makes IndexOfValue return -1, and GetKey then
            // throws.
            string key = (string)mAlarmStateOperator.GetKey(mAlarmStateOperator.IndexOfValue(value));
            if (key == TypeOps.ServerGivenEnumName(StateAlarmExpression.StateOperator.IsEqual))
            {
                mAlarmExpression.Operator = StateAlarmExpression.StateOperator.IsEqual;
            }
            else
            {
                // Every key other than IsEqual is treated as IsUnEqual.
                mAlarmExpression.Operator = StateAlarmExpression.StateOperator.IsUnEqual;

            }
        }

        public override void SetWarningValue(string value)
        {
            mWarningValue = value;
            // The value must be a label from mValueList; "none" at index 0 is the entry that
            // clears Yellow through GetValue.
            mWarningValueIndex = mValueList.IndexOf(mWarningValue);
            mAlarmExpression.Yellow = GetValue(value);
        }

        public override void SetAlertValue(string value)
        {
            mAlertValue = value;
            mAlertValueIndex = mValueList.IndexOf(mAlertValue);
            mAlarmExpression.Red = GetValue(value);
        }

        /// <summary>
        /// State expressions carry no interval, so there is nothing to store.
        /// </summary>
        public override void SetWarningDuration(string value)
        {
        }

        public override void SetAlertDuration(string value)
        {
        }

        protected override void InitConditionList()
        {
            mConditionList.Clear();

            foreach (string condition in mAlarmStateOperator.Values)
            {
                mConditionList.Add(condition);
            }

            // An operator whose name is not a key gives IndexOfKey -1 rather than falling back to
            // 0.
            string key = TypeOps.ServerGivenEnumName(mAlarmExpression.Operator);
            mConditionIndex = (key == null) ? 0 : mAlarmStateOperator.IndexOfKey(key);
        }

        protected override void InitTriggerValues()
        {
            mValueList.Clear();
            // Index 0 is always the "none" entry, so state i is at list index i + 1; GetValue
            // relies on this offset.
            mValueList.Add(Resource.GetString("Alarm.Configuration.State.None"));

            // For example, states A (key "a") and B (key "b") with Yellow "b" give the list [none,
            // A, B], warning index 2 and warning label B. If two states share a key, the later one
            // wins because matches keep overwriting.
            for (int i = 0; i < mTriggerDefinition.States.Count; i++)
            {
                mValueList.Add(mTriggerDefinition.States[i].Label);

                if (mAlarmExpression.Yellow == mTriggerDefinition.States[i].Key)
                {
                    mWarningValueIndex = i + 1;
                    mWarningValue = mTriggerDefinition.States[i].Label;
                }

                if (mAlarmExpression.Red == mTriggerDefinition.States[i].Key)
                {
                    mAlertValueIndex = i + 1;
                    mAlertValue = mTriggerDefinition.States[i].Label;
                }
            }
            // Assumes both indexes start below zero; when no stored key matches a state, the
            // "none" entry is selected.
            if (mWarningValueIndex < 0)
            {
                mWarningValueIndex = 0;
                mWarningValue = mValueList[mWarningValueIndex] as string;
            }
            if (mAlertValueIndex < 0)
            {
                mAlertValueIndex = 0;
                mAlertValue = mValueList[mAlertValueIndex] as string;
            }
        }

        /// <summary>
        /// With an empty list and no duration column, SetWarningDuration and SetAlertDuration have
        /// nothing to act on.
        /// </summary>
        protected override void InitDurationList()
        {
            mDurationList.Clear();
        }

        #endregion

        #region helper fuction

        /// <summary>
        /// Translates a label to its state key; "none" gives null, which clears the value on the
        /// expression.
        /// </summary>
        private string GetValue(string value)
        {
            // IndexOf returns the first match. If two states share a label, the earlier state's
            // key is written. A state labelled the same as the "none" text is found at index 0, so
            // it yields null.
            int index = mValueList.IndexOf(value);
            if (index == 0)
            {
                return null;
            }

            // The index is always at least 1 here, so index - 1 addresses States in the same order
            // InitTriggerValues added them.
            VpxDebug.Assert(index - 1 < mTriggerDefinition.States.Count);
            return mTriggerDefinition.States[index - 1].Key;
        }

        #endregion
    }
}
