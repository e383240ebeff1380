namespace VpxClient.Alarm
{
   /// <summary>
   /// Defines the kinds of alarms.
   /// </summary>
   public enum AlarmType
   {
      /// <summary>
      /// Unspecified is 0, the default for any unset alarm kind.
      /// </summary>
      Unspecified,
      Event,
      MetricState
   }

   /// <summary>
   /// Defines the kinds of objects an alarm can monitor.
   /// </summary>
   public enum MonitorObjectType
   {
      Unspecified,
      Host,
      VM,
      Network,
      Cluster,
      Datacenter,
      Datastore,
      DistributedVirtualSwitch,
      DistributedVirtualPortGroup,
      StoragePod,
      VCenterServer
   }

   /// <summary>
   /// Defines on which state transitions an action is taken.
   /// </summary>
   public struct TransitionAction
   {
      /// <summary>
      /// Each flag marks a colour change, green, yellow or red, that fires the action; Y2G means
      /// yellow to green.
      /// </summary>
      public bool Y2G;
      public bool R2Y;
      public bool Y2R;
      public bool G2Y;
   }
}
