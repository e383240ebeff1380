namespace VpxClient.VCConfig
{
   /// <summary>
   /// The server's historical statistics intervals, by their key in the server list.
   /// </summary>
   public class PerfInterval
   {
      /// <summary>
      /// Interval keys: the first (past day) keeps the finest, editable samples; the past week,
      /// past month and past year intervals follow.
      /// </summary>
      public enum IntervalVals
      {
         realtime = 1,
         day = 2,
         month = 3,
         year = 4
      }
   }
}
