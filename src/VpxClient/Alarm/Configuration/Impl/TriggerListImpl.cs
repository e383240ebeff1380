/*
 * Stores trigger definitions in insertion order and answers lookups over them by monitored object
 * type, display name, group or alarm expression. IsAlarmExpressionSupported decides whether an
 * expression, either simple or a flat And/Or of simple ones, can be represented by these triggers.
 */
using System;
using System.Collections.Generic;
using Vmomi.Alarm;
using static Vmomi.PerformanceManager;

namespace VpxClient.Alarm.Configuration.Impl
{
   internal class TriggerListImpl : TriggerList
   {
      private readonly IList<TriggerDefinition> mTriggers;
      public TriggerListImpl()
      {
         mTriggers = new List<TriggerDefinition>();
      }

      public IList<TriggerDefinition> Triggers { get { return mTriggers; } }

      public TriggerDefinition GetTriggerByDisplayName(Type monitorObjectType, String triggerName)
      {
         // Returns the first trigger whose type and display name both match exactly, or null.
         foreach (TriggerDefinition trigger in this.Triggers)
         {
            if (trigger.MonitorObjectType == monitorObjectType
               && trigger.DisplayName == triggerName)
            {
               return trigger;
            }
         }
         return null;
      }

      public IList<TriggerDefinition> GetTriggersByObjectType(Type monitorObjectType)
      {
         // A new list is built on each call, so callers may change it without touching the stored
         // triggers.
         var results = new List<TriggerDefinition>();
         foreach (TriggerDefinition t in this.Triggers)
         {
            if (t.MonitorObjectType == monitorObjectType)
            {
               results.Add(t);
            }
         }
         return results;
      }

      public IList<TriggerDefinition> GetTriggersByObjectType(Type monitorObjectType, TriggerGroup group)
      {
         var results = new List<TriggerDefinition>();
         foreach (TriggerDefinition t in this.Triggers)
         {
            if (t.MonitorObjectType == monitorObjectType
               && t.Group == group)
            {
               results.Add(t);
            }
         }
         return results;
      }

      public TriggerDefinition GetDefaultTrigger(Type monitorObjectType, TriggerGroup group)
      {
         // A trigger flagged Default wins; otherwise the first match in list order is used, and no
         // match at all throws ArgumentException.
         IList<TriggerDefinition> triggers = GetTriggersByObjectType(monitorObjectType, group);
         foreach (TriggerDefinition t in triggers)
         {
            if (t.Default)
            {
               return t;
            }
         }

         if (triggers.Count > 0)
         {
            return triggers[0];
         }

         throw new ArgumentException("There are no triggers defined for the specified object type.");
      }

      public TriggerDefinition GetTriggerByAlarmExpression(AlarmExpression ae)
      {
         // Triggers are tried in insertion order, so when several match, the earliest added is
         // returned.
         foreach (TriggerDefinition trigger in this.mTriggers)
         {
            if (trigger.CheckAlarmMatchTrigger(ae))
            {
               return trigger;
            }
         }
         return null;
      }

      public bool IsAlarmExpressionSupported(AlarmExpression ae)
      {
         // A simple metric or state expression is supported only if some trigger matches it.
         if ((ae is MetricAlarmExpression) || (ae is StateAlarmExpression))
         {
            return this.GetTriggerByAlarmExpression(ae) != null;
         }
         else
         {
            AlarmExpressionArray expressions = null;
            if (ae is OrAlarmExpression)
            {
               OrAlarmExpression composite = ae as OrAlarmExpression;
               expressions = composite.Expression;
            }
            else if (ae is AndAlarmExpression)
            {
               AndAlarmExpression composite = ae as AndAlarmExpression;
               expressions = composite.Expression;
            }

            // Any other expression type, or a composite with no sub-expressions, is unsupported.
            if (expressions == null || expressions.Count == 0)
            {
               return false;
            }

            // Holds the object type of the first matched sub-expression; every later one must
            // resolve to that same type.
            Type prevHostSystem = null;
            foreach (AlarmExpression expr in expressions)
            {
               // Nested composites are rejected, so support covers one level only. For example, an
               // Or of two expressions whose triggers both monitor type A passes, while one whose
               // second trigger monitors type B fails.
               if (expr is MetricAlarmExpression || expr is StateAlarmExpression)
               {
                  TriggerDefinition t = this.GetTriggerByAlarmExpression(expr);
                  if (t == null || t.MonitorObjectType == null)
                  {
                     return false;
                  }
                  else if (prevHostSystem != null && prevHostSystem != t.MonitorObjectType)
                  {
                     return false;
                  }
                  prevHostSystem = prevHostSystem ?? t.MonitorObjectType;
               }
               else
               {
                  return false;
               }
            }
         }
         return true;
      }

      #region Internal Functions
      internal void AddTrigger(TriggerDefinition trigger)
      {
         mTriggers.Add(trigger);
      }
      #endregion
   }
}
