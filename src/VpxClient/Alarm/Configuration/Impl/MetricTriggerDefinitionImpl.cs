/*
 * Describes one performance-counter alarm trigger: its counter id and instance, threshold range,
 * allowed values and default warning and alert settings. Setters are internal, so code in this
 * assembly fills the definition in and others read it through the interface. CreateAlarmExpression
 * turns the defaults into a new metric expression, converting UI values to API values with a fixed
 * factor, and CheckAlarmMatchTrigger tells whether an existing expression belongs to this trigger.
 */
using System;
using System.Collections.Generic;
using static Vmomi.PerformanceManager;
using Vmomi.Alarm;
using VpxClient.Common.Localization;

namespace VpxClient.Alarm.Configuration.Impl
{
   internal class MetricTriggerDefinitionImpl : MetricTriggerDefinition
   {
      /// <summary>
      /// Interval used for the red threshold when durations are supported but no default alert
      /// duration is set; the next constant does the same for yellow.
      /// </summary>
      private const int DEFAULT_ALERT_INTERVAL = 300;
      private const int DEFAULT_WARNING_INTERVAL = 300;

      private Type mMonitorObjectType;
      private string mName;
      private bool mDefault;
      private string mUnit;
      private int mCounterId;
      private string mCounterInstance;
      private int? mDefaultWarningValue;
      private int? mDefaultAlertValue;
      private int mMinValue;
      private int mMaxValue;
      private int? mDefaultWarningDuration;
      private int? mDefaultAlertDuration;
      /// <summary>
      /// Multiplier between values shown in the UI and values sent to the API; both conversion
      /// methods depend on it being nonzero.
      /// </summary>
      private int mUiToApiValueFactor;
      private bool mSupportDuration;
      /// <summary>
      /// Allowed values, filled through AddValue or AddValues and exposed as the live list.
      /// </summary>
      private readonly IList<int> mValues;
      private TriggerGroup mGroup;

      public MetricTriggerDefinitionImpl()
      {
         mValues = new List<int>();
      }

      #region TriggerDefinition Properties
      public Type MonitorObjectType { get { return mMonitorObjectType; } internal set { mMonitorObjectType = value; } }
      public string Name { get { return mName; } internal set { mName = value; } }
      /// <summary>
      /// Picks one of two localized format strings depending on whether a unit is set; an empty
      /// unit counts as none.
      /// </summary>
      public string DisplayName 
      {
         get 
         {
            if (string.IsNullOrEmpty(Unit))
            {
               return string.Format(Resource.GetString("Alarm.Configuration.TriggerNameNoUnitFormat"), this.Name);
            }
            else
            {
               return string.Format(Resource.GetString("Alarm.Configuration.TriggerNameWithUnitFormat"), this.Name, this.Unit);
            }
         }
      }
      public bool Default { get { return mDefault; } internal set { mDefault = value; } }
      public TriggerGroup Group { get { return mGroup; } internal set { mGroup = value; } }
      #endregion

      #region MetricTriggerDefinition Members
      public string Unit { get { return mUnit; } internal set { mUnit = value; } }
      public int CounterId { get { return mCounterId; } internal set { mCounterId = value; } }
      public string CounterInstance { get { return mCounterInstance; } internal set { mCounterInstance = value; } }
      public int? DefaultWarningValue { get { return mDefaultWarningValue; } internal set { mDefaultWarningValue = value; } }
      public int? DefaultAlertValue { get { return mDefaultAlertValue; } internal set { mDefaultAlertValue = value; } }
      public int MinValue { get { return mMinValue; } internal set { mMinValue = value; } }
      public int MaxValue { get { return mMaxValue; } internal set { mMaxValue = value; } }
      public int? DefaultWarningDuration { get { return mDefaultWarningDuration; } internal set { mDefaultWarningDuration = value; } }
      public int? DefaultAlertDuration { get { return mDefaultAlertDuration; } internal set { mDefaultAlertDuration = value; } }
      public int UiToApiValueFactor { get { return mUiToApiValueFactor; } internal set { mUiToApiValueFactor = value; } }
      public bool SupportDuration { get { return mSupportDuration; } internal set { mSupportDuration = value; } }
      public IList<int> Values { get { return mValues; } }
      #endregion

      #region MetricTriggerDefinition Functions
      public int ConvertUiToApiValue(int value)
      {
         // With a factor of 100, a UI value of 75 becomes 7500.
         return value * mUiToApiValueFactor;
      }

      public int ConvertApiToUiValue(int value)
      {
         // Integer division truncates: with a factor of 100, 7550 gives 75, and a factor of 0
         // throws DivideByZeroException.
         return value / mUiToApiValueFactor;
      }

      public bool ValidateValue(int value) 
      {
         // Both bounds are inclusive, so with a range of 0 to 100 both 0 and 100 pass.
         return (value >= mMinValue && value <= mMaxValue);
      }
      #endregion

      #region TriggerDefinition Functions
      public AlarmExpression CreateAlarmExpression() 
      {
         // The operator is always IsAbove; a missing default value leaves that threshold null, and
         // intervals are set only when durations are supported, falling back to 300 for a missing
         // default duration.
         MetricAlarmExpression alarmExpression = new MetricAlarmExpression()
         {
            Type = this.MonitorObjectType,
            Metric = new MetricId()
            {
               CounterId = mCounterId,
               Instance = this.CounterInstance
            },
            Operator = MetricAlarmExpression.MetricOperator.IsAbove,
            Yellow = this.DefaultWarningValue == null ? (int?)null : ConvertUiToApiValue((int)this.DefaultWarningValue),
            YellowInterval = this.SupportDuration ? this.DefaultWarningDuration ?? DEFAULT_WARNING_INTERVAL : (int?)null,
            Red = this.DefaultAlertValue == null ? (int?)null : ConvertUiToApiValue((int)this.DefaultAlertValue),
            RedInterval = this.SupportDuration ? this.DefaultAlertDuration ?? DEFAULT_ALERT_INTERVAL : (int?)null,
         };
         return alarmExpression;
      }

      public bool CheckAlarmMatchTrigger(AlarmExpression ae)
      {
         MetricAlarmExpression impl = ae as MetricAlarmExpression;
         // Thresholds and operator are ignored; a match needs the same object type and counter id,
         // and instances that are both empty or equal ignoring case, so "vmnic0" matches "VMNIC0"
         // but an empty trigger instance never matches a named one.
         return impl != null && impl.Metric != null
            && impl.Type == this.MonitorObjectType
            && impl.Metric.CounterId == mCounterId
            && ((string.IsNullOrEmpty(this.CounterInstance) && string.IsNullOrEmpty(impl.Metric.Instance))
            || (!string.IsNullOrEmpty(this.CounterInstance) && (string.Compare(this.CounterInstance, impl.Metric.Instance, true) == 0)));
      }
      #endregion

      #region Internal Functions
      internal void AddValues(IList<int> values)
      {
         foreach (int v in values)
         {
            AddValue(v);
         }
      }

      internal void AddValue(int value)
      {
         mValues.Add(value);
      }
      #endregion
   }
}
