/*
 * Holds the alarm trigger catalog: a trigger list and a map of trigger groups keyed by integer id,
 * both created empty and returned by reference so callers fill them in place.
 */
using System.Collections.Generic;

namespace VpxClient.Alarm.Configuration.Impl
{
   internal class AlarmConfigurationImpl : AlarmConfiguration
   {
      private readonly TriggerList mTriggerList;
      private readonly IDictionary<int, TriggerGroup> mTriggerGroups;

      public AlarmConfigurationImpl()
      {
         mTriggerList = new TriggerListImpl();
         mTriggerGroups = new Dictionary<int, TriggerGroup>();
      }

      public TriggerList TriggerList { get { return mTriggerList; } }
      public IDictionary<int, TriggerGroup> TriggerGroups { get { return mTriggerGroups; } }
   }
}
