/*
 * Adapts a metric alarm trigger to the shared trigger editor, writing every edit straight back
 * into the MetricAlarmExpression it was given. The Init methods build the condition, value and
 * duration lists from the definition, the label table and the expression's current operator,
 * Yellow/Red values and intervals, and they set the matching indexes. Each Set method stores the
 * chosen string, refreshes its index and converts it to the API field. Validation parses warning
 * and alert as integers and requires warning below alert for an "is above" condition and above
 * alert otherwise. ValidateCondition may move the values so that a newly picked condition stays
 * consistent.
 */
using System;
using System.Collections;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Alarm;
using EvteTo.CustomControls.Util;
using VpxClient.Alarm.Configuration;
using VpxClient.Common.Localization;

namespace VpxClient.Alarm.Trigger.MetricState
{
    public class UiMetricTriggerHelper : UiTriggerHelper
    {
        /// <summary>
        /// Picks 300 seconds from DURATION_VALUES, used when the expression has no interval stored.
        /// </summary>
        private const int DEFAULT_DURATION_VALUE_INDEX = 4;
        /// <summary>
        /// Seconds for each duration choice, in the same order as mDurationList, so a list index
        /// maps directly to a value here; InitDurationList's snapping loops also rely on these
        /// staying ascending.
        /// </summary>
        private static readonly int[] DURATION_VALUES = new[] { 0, 30, 60, 120, 300, 600, 900, 1200, 1500, 1800, 2400, 3000, 3600 };

        private readonly MetricTriggerDefinition mTriggerDefinition;
        private readonly MetricAlarmExpression mAlarmExpression;
        /// <summary>
        /// Keys are server enum names of the operators and values are the UI labels; mConditionList
        /// is filled from the values in key order, so a condition index is also an index into this
        /// list.
        /// </summary>
        private readonly SortedList mAlarmMetricOperator;

        public UiMetricTriggerHelper(AlarmConfiguration alarmConfiguration,
            MetricTriggerDefinition triggerDefinition,
            MetricAlarmExpression alarmExpression,
            SortedList alarmMetricOperator)
            : base(alarmConfiguration, triggerDefinition)
        {
            mTriggerDefinition = triggerDefinition;
            mAlarmExpression = alarmExpression;
            mAlarmMetricOperator = alarmMetricOperator;
        }

        #region override property

        public override EvteTo.CustomControls.TextBoxType ValueTextBoxType
        {
            get
            {
                // A fixed value list from the definition turns the value cell into an editable
                // drop-down; without one it is free text.
                return (mValueList.Count <= 0) ? EvteTo.CustomControls.TextBoxType.Editable : EvteTo.CustomControls.TextBoxType.EditableList;
            }
        }

        public override EvteTo.CustomControls.ColumnStyle ValueColumnStyle
        {
            get
            {
                return EvteTo.CustomControls.ColumnStyle.MetricTrigger;
            }
        }

        public override EvteTo.CustomControls.TextBoxType DurationTextBoxType
        {
            get
            {
                // Without duration support InitDurationList leaves the duration list empty, so the
                // column is hidden.
                return mTriggerDefinition.SupportDuration ? EvteTo.CustomControls.TextBoxType.Selectable : EvteTo.CustomControls.TextBoxType.None;
            }
        }

        #endregion

        #region override function

        /// <summary>
        /// Checks the stored warning/alert pair against the label passed in rather than the current
        /// condition. When either value fails to parse, it returns true and changes nothing. It
        /// returns false only when the definition's range has fewer than two values.
        /// </summary>
        public override bool ValidateCondition(string value)
        {
            int warning;
            int alert;

            if (!TryConvertValueString(mWarningValue, out warning) ||
                !TryConvertValueString(mAlertValue, out alert))
            {
                return true;
            }

            if (!ValidateConditionComplete(value, warning, alert))
            {
                if (IsAboveCondition(value))
                {
                    // Alert moves one step above warning, e.g. IsAbove with warning 80 and alert
                    // 70 gives alert 81; if warning is already at MaxValue, the pair becomes
                    // MaxValue-1 and MaxValue.
                    if (warning + 1 <= mTriggerDefinition.MaxValue)
                    {
                        SetAlertValue(Convert.ToString(warning + 1));
                    }
                    else if (mTriggerDefinition.MaxValue - 1 >= mTriggerDefinition.MinValue)
                    {
                        SetWarningValue(Convert.ToString(mTriggerDefinition.MaxValue - 1));
                        SetAlertValue(Convert.ToString(mTriggerDefinition.MaxValue));
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Mirror of the above case: alert goes one below warning, or the pair is
                    // pinned at MinValue+1 and MinValue.
                    if (warning - 1 >= mTriggerDefinition.MinValue)
                    {
                        SetAlertValue(Convert.ToString(warning - 1));
                    }
                    else if (mTriggerDefinition.MinValue + 1 <= mTriggerDefinition.MaxValue)
                    {
                        SetWarningValue(Convert.ToString(mTriggerDefinition.MinValue + 1));
                        SetAlertValue(Convert.ToString(mTriggerDefinition.MinValue));
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The value must parse and pass the definition's range check; the ordering check runs only
        /// when the current alert also parses, so an empty alert does not block a warning.
        /// </summary>
        public override bool ValidateWarningValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            int warning;
            if (!TryConvertValueString(value, out warning) || !mTriggerDefinition.ValidateValue(warning))
            {
                return false;
            }

            int alert;
            if (TryConvertValueString(mAlertValue, out alert) &&
                !ValidateConditionComplete(warning, alert))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rules as ValidateWarningValue with the roles swapped.
        /// </summary>
        public override bool ValidateAlertValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            int alert;
            if (!TryConvertValueString(value, out alert) || !mTriggerDefinition.ValidateValue(alert))
            {
                return false;
            }

            int warning;
            if (TryConvertValueString(mWarningValue, out warning) &&
                !ValidateConditionComplete(warning, alert))
            {
                return false;
            }

            return true;
        }

        public override bool ValidateWarningDuration(string value)
        {
            // Durations are picked from a fixed list, so any non-empty choice is accepted.
            return !string.IsNullOrEmpty(value);
        }

        public override bool ValidateAlertDuration(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public override void SetCondition(string value)
        {
            // IndexOf gives -1 for a label not in the list; any label other than the "is above"
            // one sets IsBelow.
            mConditionIndex = mConditionList.IndexOf(value);
            if (IsAboveCondition(value))
            {
                mAlarmExpression.Operator = MetricAlarmExpression.MetricOperator.IsAbove;
            }
            else
            {
                mAlarmExpression.Operator = MetricAlarmExpression.MetricOperator.IsBelow;
            }
        }

        public override void SetWarningValue(string value)
        {
            mWarningValue = value;
            // With a value list, a value not yet listed is inserted and every index is recomputed,
            // because the insertion can shift the alert index too.
            if (mValueList.Count > 0)
            {
                mWarningValueIndex = mValueList.IndexOf(mWarningValue);
                if (mWarningValueIndex < 0)
                {
                    StringA.Insert(mValueList, mWarningValue, true);
                    UpdateValueIndexes();
                }
            }
            int? value2 = ConvertValueString(mWarningValue);
            // An empty or unparseable string clears Yellow to null; otherwise the UI number is
            // converted to API units.
            mAlarmExpression.Yellow = value2.HasValue ? mTriggerDefinition.ConvertUiToApiValue(value2.Value) : (int?)null;
        }

        public override void SetAlertValue(string value)
        {
            mAlertValue = value;
            if (mValueList.Count > 0)
            {
                mAlertValueIndex = mValueList.IndexOf(mAlertValue);
                if (mAlertValueIndex < 0)
                {
                    StringA.Insert(mValueList, mAlertValue, true);
                    UpdateValueIndexes();
                }
            }

            // Same as SetWarningValue, for Red.
            int? value2 = ConvertValueString(mAlertValue);
            mAlarmExpression.Red = value2.HasValue ? mTriggerDefinition.ConvertUiToApiValue(value2.Value) : (int?)null;

        }

        public override void SetWarningDuration(string value)
        {
            mWarningDuration = value;
            // The label must be one of mDurationList's entries, since its index selects the
            // seconds in DURATION_VALUES.
            mWarningDurationIndex = mDurationList.IndexOf(mWarningDuration);
            VpxDebug.Assert(mWarningDurationIndex >= 0);
            mAlarmExpression.YellowInterval = DURATION_VALUES[mWarningDurationIndex];
        }

        public override void SetAlertDuration(string value)
        {
            mAlertDuration = value;
            mAlertDurationIndex = mDurationList.IndexOf(mAlertDuration);
            VpxDebug.Assert(mAlertDurationIndex >= 0);
            mAlarmExpression.RedInterval = DURATION_VALUES[mAlertDurationIndex];
        }

        protected override void InitConditionList()
        {
            mConditionList.Clear();

            foreach (string condition in mAlarmMetricOperator.Values)
            {
                mConditionList.Add(condition);
            }

            string key = TypeOps.ServerGivenEnumName(mAlarmExpression.Operator);
            // A null operator name selects the first label; IndexOfKey gives -1 for a name not in
            // the table.
            mConditionIndex = (key == null) ? 0 : mAlarmMetricOperator.IndexOfKey(key);
        }

        /// <summary>
        /// Existing Yellow/Red values are converted to UI units and added to a non-empty value list
        /// if missing, so the editor can show them; indexes are computed once, after both inserts.
        /// </summary>
        protected override void InitTriggerValues()
        {
            mValueList.Clear();

            if (mTriggerDefinition.Values != null && mTriggerDefinition.Values.Count > 0)
            {
                foreach (int value in mTriggerDefinition.Values)
                {
                    mValueList.Add(value.ToString());
                }
            }

            if (mAlarmExpression.Yellow != null)
            {
                mWarningValue = mTriggerDefinition.ConvertApiToUiValue(mAlarmExpression.Yellow.Value).ToString();
                if (mValueList.Count > 0 && mValueList.IndexOf(mWarningValue) < 0)
                {
                    StringA.Insert(mValueList, mWarningValue, true);
                }
            }

            if (mAlarmExpression.Red != null)
            {
                mAlertValue = mTriggerDefinition.ConvertApiToUiValue(mAlarmExpression.Red.Value).ToString();
                if (mValueList.Count > 0 && mValueList.IndexOf(mAlertValue) < 0)
                {
                    StringA.Insert(mValueList, mAlertValue, true);
                }
            }

            UpdateValueIndexes();
        }

        protected override void InitDurationList()
        {
            mDurationList.Clear();

            if (mTriggerDefinition.SupportDuration)
            {
                string format2 = Resource.GetString("Alarm.Configuration.WarningFormatInSeconds");
                string format3 = Resource.GetString("Alarm.Configuration.WarningFormatInMinutes");

                for (int i = 0; i < DURATION_VALUES.Length; i++)
                {
                    int value1 = DURATION_VALUES[i];
                    // Durations under a minute use the seconds format; others use the minutes
                    // format with integer division, e.g. 300 becomes 5.
                    if (value1 < 60)
                    {
                        mDurationList.Add(string.Format(format2, value1));
                    }
                    else
                    {
                        value1 = value1 / 60;
                        mDurationList.Add(string.Format(format3, value1));
                    }
                }

                // A missing interval falls back to 300 seconds.
                int warningDuration = mAlarmExpression.YellowInterval ?? DURATION_VALUES[DEFAULT_DURATION_VALUE_INDEX];
                int alertDuration = mAlarmExpression.RedInterval ?? DURATION_VALUES[DEFAULT_DURATION_VALUE_INDEX];

                mWarningDurationIndex = 0;
                // Snaps a stored interval down to the largest listed duration not above it, e.g.
                // 700 seconds gives index 5 (600); anything below 30, including negatives, stays
                // at index 0.
                for (int i = 0; i < DURATION_VALUES.Length && warningDuration >= DURATION_VALUES[i]; i++)
                {
                    mWarningDurationIndex = i;
                }

                mAlertDurationIndex = 0;
                for (int i = 0; i < DURATION_VALUES.Length && alertDuration >= DURATION_VALUES[i]; i++)
                {
                    mAlertDurationIndex = i;
                }

                mWarningDuration = mDurationList[mWarningDurationIndex];
                mAlertDuration = mDurationList[mAlertDurationIndex];
            }
        }

        #endregion

        #region helper function

        /// <summary>
        /// Any conversion failure, including a value too large for an int, is reported as false. A
        /// null string is also reported as false.
        /// </summary>
        private static bool TryConvertValueString(string valueString, out int value)
        {
            try
            {
                value = Convert.ToInt32(valueString);
                // Convert.ToInt32 returns 0 for null instead of throwing, so null is rejected
                // here.
                return valueString != null;
            }
            catch (Exception)
            {
                // The out parameter must be assigned, so -1 fills it on failure.
                value = -1;
                return false;
            }
        }

        /// <summary>
        /// Null, empty or unparseable text gives null, which Set methods use to clear Yellow or
        /// Red.
        /// </summary>
        private static int? ConvertValueString(string valueString)
        {
            try
            {
                if (!string.IsNullOrEmpty(valueString))
                {
                    return Convert.ToInt32(valueString);
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        private bool IsAboveCondition(string conditionLabel)
        {
            return (GetConditionKey(conditionLabel) == TypeOps.ServerGivenEnumName(MetricAlarmExpression.MetricOperator.IsAbove));
        }

        private bool IsBelowCondition(string conditionLabel)
        {
            return (GetConditionKey(conditionLabel) == TypeOps.ServerGivenEnumName(MetricAlarmExpression.MetricOperator.IsBelow));
        }

        private string GetConditionKey(string conditionLabel)
        {
            // Maps a UI label back to its server key; with duplicate labels IndexOfValue finds the
            // first.
            return (string)mAlarmMetricOperator.GetKey(mAlarmMetricOperator.IndexOfValue(conditionLabel));
        }

        private void UpdateValueIndexes()
        {
            // Empty value strings keep their old index; non-empty values are expected to be in the
            // list already.
            if (mValueList.Count > 0)
            {
                if (!string.IsNullOrEmpty(mWarningValue))
                {
                    mWarningValueIndex = mValueList.IndexOf(mWarningValue);
                    VpxDebug.Assert(mWarningValueIndex >= 0);
                }

                if (!string.IsNullOrEmpty(mAlertValue))
                {
                    mAlertValueIndex = mValueList.IndexOf(mAlertValue);
                    VpxDebug.Assert(mAlertValueIndex >= 0);
                }
            }
        }

        private bool ValidateConditionComplete(int warning, int alert)
        {
            // Uses the currently selected condition; ValidateCondition passes the new label itself
            // because SetCondition has not run yet.
            return ValidateConditionComplete(mConditionList[mConditionIndex], warning, alert);
        }

        private bool ValidateConditionComplete(string conditionLabel, int warning, int alert)
        {
            if (IsAboveCondition(conditionLabel))
            {
                // Ordering is strict: equal warning and alert fail under either condition, e.g.
                // IsAbove with 70/80 passes, while 80/80 fails.
                if (warning >= alert)
                {
                    return false;
                }
            }
            else if (warning <= alert)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
