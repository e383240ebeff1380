namespace VpxClient.Cluster
{
   /// <summary>
   /// Defines the bar groups of the DRS histogram.
   /// </summary>
   public enum DrsHistogramBarGroup
   {
      /// <summary>
      /// Four fixed bar groups of the histogram.
      /// </summary>
      Group1,
      Group2,
      Group3,
      Group4
   }
}
