/*
 * Base for helpers that present one alarm trigger for editing: each field has a list of string
 * choices and a selected index, and warning and alert values and durations also keep their text.
 * Init fills the lists in a fixed order, trigger names first, then conditions, values and
 * durations. Subclasses supply those last three steps, along with the validate and set methods and
 * the text box and column styles.
 */
using System.Collections;
using System.Collections.Specialized;
using QuabeVia;
using VpxClient.Alarm.Configuration;
using EvteTo.CustomControls;

namespace VpxClient.Alarm.Trigger.MetricState
{
   public abstract class UiTriggerHelper
   {
      protected readonly AlarmConfiguration mAlarmConfiguration;
      private readonly TriggerDefinition mTriggerDefinition;

      protected readonly StringCollection mTriggerList;
      /// <summary>
      /// Indexes start at -1, meaning nothing is selected, and the matching value strings start
      /// empty.
      /// </summary>
      protected int mTriggerIndex;

      protected readonly StringCollection mConditionList;
      protected int mConditionIndex;

      protected readonly StringCollection mValueList;
      protected int mWarningValueIndex;
      protected string mWarningValue;
      protected int mAlertValueIndex;
      protected string mAlertValue;

      protected readonly StringCollection mDurationList;
      protected int mWarningDurationIndex;
      protected string mWarningDuration;
      protected int mAlertDurationIndex;
      protected string mAlertDuration;

      public UiTriggerHelper(AlarmConfiguration alarmConfiguration, TriggerDefinition triggerDefinition)
      {
         // Only the configuration and the definition are stored here; the lists stay empty until
         // Init runs.
         mAlarmConfiguration = alarmConfiguration;
         mTriggerDefinition = triggerDefinition;

         mTriggerList = new StringCollection();
         mTriggerIndex = -1;

         mConditionList = new StringCollection();
         mConditionIndex = -1;

         mValueList = new StringCollection();
         mWarningValueIndex = -1;
         mWarningValue = string.Empty;
         mAlertValueIndex = -1;
         mAlertValue = string.Empty;

         mDurationList = new StringCollection();
         mWarningDurationIndex = -1;
         mWarningDuration = string.Empty;
         mAlertDurationIndex = -1;
         mAlertDuration = string.Empty;
      }

      public TriggerDefinition TriggerDefinition { get { return mTriggerDefinition; } }
      public StringCollection TriggerList { get { return mTriggerList; } }
      public int TriggerIndex { get { return mTriggerIndex; } }
      public StringCollection ConditionList { get { return mConditionList; } }
      public int ConditionIndex { get { return mConditionIndex; } }
      public StringCollection ValueList { get { return mValueList; } }
      public int WarningValueIndex { get { return mWarningValueIndex; } }
      public string WarningValue { get { return mWarningValue; } }
      public int AlertValueIndex { get { return mAlertValueIndex; } }
      public string AlertValue { get { return mAlertValue; } }
      public StringCollection DurationList { get { return mDurationList; } }
      public int WarningDurationIndex { get { return mWarningDurationIndex; } }
      public string WarningDuration { get { return mWarningDuration; } }
      public int AlertDurationIndex { get { return mAlertDurationIndex; } }
      public string AlertDuration { get { return mAlertDuration; } }
      public abstract TextBoxType ValueTextBoxType { get; }
      public abstract ColumnStyle ValueColumnStyle { get; }
      public abstract TextBoxType DurationTextBoxType { get; }

      public void Init()
      {
         // The trigger list is built first, so the subclass steps that follow already see
         // TriggerIndex set.
         InitTriggerList();
         InitConditionList();
         InitTriggerValues();
         InitDurationList();
      }

      private void InitTriggerList()
      {
         // Clearing first lets Init run again without duplicating names.
         mTriggerList.Clear();
         // Lists every trigger that has the same monitored object type as this definition, across
         // all groups.
         foreach (TriggerDefinition trigger in mAlarmConfiguration.TriggerList.GetTriggersByObjectType(this.mTriggerDefinition.MonitorObjectType))
         {
            mTriggerList.Add(trigger.DisplayName);
         }
         // The adapter wraps the collection without copying it, so the sort orders the names in
         // place with the default string comparer.
         ArrayList.Adapter(mTriggerList).Sort();
         // Index into the sorted list, or -1 if the name is absent; with duplicate display names
         // the first one is chosen.
         mTriggerIndex = mTriggerList.IndexOf(this.mTriggerDefinition.DisplayName);
      }

      public abstract bool ValidateCondition(string value);
      public abstract bool ValidateWarningValue(string value);
      public abstract bool ValidateAlertValue(string value);
      public abstract bool ValidateWarningDuration(string value);
      public abstract bool ValidateAlertDuration(string value);
      public abstract void SetCondition(string value);
      public abstract void SetWarningValue(string value);
      public abstract void SetAlertValue(string value);
      public abstract void SetWarningDuration(string value);
      public abstract void SetAlertDuration(string value);
      protected abstract void InitConditionList();
      protected abstract void InitTriggerValues();
      protected abstract void InitDurationList();
   }
}
