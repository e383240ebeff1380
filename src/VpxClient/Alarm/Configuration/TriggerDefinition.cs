/*
 * Describes one alarm expression trigger: the object type it monitors, its names and group, and
 * how to build or recognize a matching AlarmExpression.
 */
namespace VpxClient.Alarm.Configuration
{
   using System;

   using Vmomi.Alarm;

   /// <summary>
   /// Alarm expression trigger definition.
   /// </summary>
   public interface TriggerDefinition
   {
      Type MonitorObjectType { get; }
      string Name { get; }
      string DisplayName { get; }
      bool Default { get; }
      TriggerGroup Group { get; }
      AlarmExpression CreateAlarmExpression();
      bool CheckAlarmMatchTrigger(AlarmExpression ae);
   }
}
