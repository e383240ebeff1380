/*
 * Describes one alarm trigger that watches a state property: the property path, the possible
 * states and the default warning and alert states. CreateAlarmExpression copies those defaults
 * into a new state expression, and CheckAlarmMatchTrigger recognizes an existing one by object
 * type and path.
 */
using System;
using Vmomi.Alarm;
using QuabeVia;
using static Vmomi.Task;
using VpxClient.Common.Localization;

namespace VpxClient.Alarm.Configuration.Impl
{
   internal class StateTriggerDefinitionImpl : StateTriggerDefinition
   {
      private Type mMonitorObjectType;
      private string mName;
      private bool mDefault;
      private PropertyPath mStatePath;
      private string mDefaultWarningState;
      private string mDefaultAlertState;
      /// <summary>
      /// Possible states, filled through AddState or AddStates.
      /// </summary>
      private readonly Vmomi.ElementDescriptionArray mStates;
      private TriggerGroup mGroup;

      public StateTriggerDefinitionImpl()
      {
         mStates = new Vmomi.ElementDescriptionArray();
      }

      #region TriggerDefinition Properties
      public Type MonitorObjectType { get { return mMonitorObjectType; } internal set { mMonitorObjectType = value; } }
      public string Name { get { return mName; } internal set { mName = value; } }
      /// <summary>
      /// No unit or format is applied; the display name is the plain name.
      /// </summary>
      public string DisplayName { get { return Name; } }
      public bool Default { get { return mDefault; } internal set { mDefault = value; } }
      public TriggerGroup Group { get { return mGroup; } internal set { mGroup = value; } }
      #endregion

      #region StateTriggerDefinition Members
      public PropertyPath StatePath { get { return mStatePath; } internal set { mStatePath = value; } }
      public string DefaultWarningState { get { return mDefaultWarningState; } internal set { mDefaultWarningState = value; } }
      public string DefaultAlertState { get { return mDefaultAlertState; } internal set { mDefaultAlertState = value; } }
      public Vmomi.ElementDescriptionArray States { get { return mStates; } }
      #endregion

      #region TriggerDefinition Functions
      public AlarmExpression CreateAlarmExpression() 
      {
         // Warning and alert states are copied unchanged and stay null when no default was set.
         StateAlarmExpression alarmExpression = new StateAlarmExpression()
         {
            Type = this.MonitorObjectType,
            StatePath = this.StatePath,
            Yellow = this.DefaultWarningState,
            Red = this.DefaultAlertState,
         };
         return alarmExpression;
      }

      public bool CheckAlarmMatchTrigger(AlarmExpression ae)
      {
         StateAlarmExpression impl = ae as StateAlarmExpression;
         // Yellow and red states play no part in the match, so expressions that differ only in
         // their states map to the same trigger.
         return impl != null
            && impl.Type == this.MonitorObjectType
            && impl.StatePath == this.StatePath;
      }
      #endregion

      #region Internal Functions
      internal void AddStates(Vmomi.ElementDescriptionArray states)
      {
         foreach (Vmomi.ElementDescription desc in states)
         {
            AddState(desc);
         }
      }

      internal void AddState(Vmomi.ElementDescription state)
      {
         mStates.Append(state);
      }

      internal void RemoveState(string stateKey)
      {
         // Only the first entry with the matching key is removed; the break also ends enumeration
         // right after the collection changes. An unknown key leaves the list unchanged.
         foreach (Vmomi.ElementDescription desc in mStates)
         {
            if (desc.Key == stateKey)
            {
               this.mStates.Remove(desc);
               break;
            }
         }
      }
      #endregion
   }
}
