namespace VpxClient.Alarm.Configuration
{
   using Vmomi.Alarm;

   /// <summary>
   /// Provides access to the alarm configuration.
   /// </summary>
   public interface Factory
   {
      /// <summary>
      /// Entry point that hands out the shared alarm configuration.
      /// </summary>
      AlarmConfiguration AlarmConfiguration { get; }
   }

   /// <summary>
   /// Expression trigger group for UI display.
   /// </summary>
   public interface TriggerGroup
   {
      /// <summary>
      /// Key used in the TriggerGroups dictionary.
      /// </summary>
      int Id { get; }
      string Note { get; }
      string ErrorMessage { get; }
   }
}
