/*
 * Describes a metric-based alarm trigger: the counter and instance it watches, default warning and
 * alert thresholds and durations, the allowed value range or list, and conversion between UI
 * values and API values.
 */
namespace VpxClient.Alarm.Configuration
{
   using System;
   using System.Collections.Generic;

   using QuabeVia;

   /// <summary>
   /// Alarm expression trigger that triggers on object metric states.
   /// </summary>
   public interface MetricTriggerDefinition : TriggerDefinition
   {
      string Unit { get; }
      int CounterId { get; }
      string CounterInstance { get; }
      /// <summary>
      /// Nullable, so a trigger may carry no default threshold, whereas MinValue and MaxValue below
      /// are plain ints that always hold a value.
      /// </summary>
      System.Nullable<int> DefaultWarningValue { get; }
      System.Nullable<int> DefaultAlertValue { get; }
      int MinValue { get; }
      int MaxValue { get; }
      System.Nullable<int> DefaultWarningDuration { get; }
      System.Nullable<int> DefaultAlertDuration { get; }
      int UiToApiValueFactor { get; }
      bool SupportDuration { get; }
      IList<int> Values { get; }
      int ConvertUiToApiValue(int value);
      int ConvertApiToUiValue(int value);
      bool ValidateValue(int value);
   }
}
