namespace VpxClient.Alarm.Configuration
{
   using QuabeVia;
   using Vmomi.Alarm;

   /// <summary>
   /// Alarm expression trigger that triggers on object states.
   /// </summary>
   public interface StateTriggerDefinition : TriggerDefinition
   {
      /// <summary>
      /// Path of the watched state property; States lists the values it can take.
      /// </summary>
      PropertyPath StatePath { get; }
      string DefaultWarningState { get; }
      string DefaultAlertState { get; }
      Vmomi.ElementDescriptionArray States { get; }
   }
}
