/*
 * Holds the known trigger definitions and looks them up by display name, by monitored object type
 * with or without a group, as a default, or by a matching AlarmExpression.
 */
namespace VpxClient.Alarm.Configuration
{
   using System;
   using System.Collections.Generic;

   using Vmomi.Alarm;

   /// <summary>
   /// List of the known alarm expression triggers.
   /// </summary>
   public interface TriggerList
   {
      IList<TriggerDefinition> Triggers { get; }
      TriggerDefinition GetTriggerByDisplayName(Type monitorObjectType, string triggerName);
      IList<TriggerDefinition> GetTriggersByObjectType(Type monitorObjectType);
      /// <summary>
      /// This overload narrows the object-type lookup to one TriggerGroup.
      /// </summary>
      IList<TriggerDefinition> GetTriggersByObjectType(Type monitorObjectType, TriggerGroup group);
      TriggerDefinition GetDefaultTrigger(Type monitorObjectType, TriggerGroup group);
      TriggerDefinition GetTriggerByAlarmExpression(AlarmExpression ae);
      bool IsAlarmExpressionSupported(AlarmExpression ae);
   }
}
