namespace VpxClient.Statistics
{
   public static class FloatUtils
   {
      /// <summary>
      /// The value the views put in place of a statistic the server does not give
      /// (long.MinValue, as a float).
      /// </summary>
      public const float INVALID = long.MinValue;
   }
}
