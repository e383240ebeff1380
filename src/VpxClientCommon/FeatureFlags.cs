namespace VpxClientCommon
{
   /// <summary>
   /// Switches of client features that the command line may change (-alarms).
   /// </summary>
   public static class FeatureFlags
   {
      /// <summary>
      /// The alarms are shown; on unless the command line turns them off.
      /// </summary>
      public static bool Alarms = true;
   }
}
