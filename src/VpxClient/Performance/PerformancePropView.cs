namespace VpxClient.Performance
{
   /// <summary>
   /// The performance tab as the property views add it: the overview and advanced charts of the
   /// entity (PerfBaseView).
   /// </summary>
   public class PerformancePropView : PerfBaseView
   {
      public PerformancePropView(bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter)
         : base(hasHeaderLabel, tabStyleButtons, hasAlarmCounter)
      {
      }

      public PerformancePropView()
      {
      }
   }
}
