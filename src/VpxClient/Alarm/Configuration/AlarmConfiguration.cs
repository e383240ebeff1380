using System.Collections.Generic;

namespace VpxClient.Alarm.Configuration
{
   /// <summary>
   /// Alarm configuration holding the trigger groups and triggers.
   /// </summary>
   public interface AlarmConfiguration
   {
      /// <summary>
      /// Trigger groups are looked up by their Id.
      /// </summary>
      IDictionary<int, TriggerGroup> TriggerGroups { get; }
      TriggerList TriggerList { get; }
   }
}
