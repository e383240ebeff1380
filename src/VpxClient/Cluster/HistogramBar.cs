namespace VpxClient.Cluster
{
   /// <summary>
   /// One bar of a histogram block: a virtual machine's current value against its maximum
   /// (entitled) value. ParentId names the block (host) the bar belongs to.
   /// </summary>
   public class HistogramBar
   {
      private string label = "";
      private object tag;
      private int currentValue;
      private int maxValue;
      private string parentId;
      private HistogramBarTooltipData tooltipData;

      public string Label
      {
         get { return label; }
         set { label = value; }
      }

      public object Tag
      {
         get { return tag; }
         set { tag = value; }
      }

      public int CurrentValue
      {
         get { return currentValue; }
         set { currentValue = value; }
      }

      public int MaxValue
      {
         get { return maxValue; }
         set { maxValue = value; }
      }

      public string ParentId
      {
         get { return parentId; }
         set { parentId = value; }
      }

      public HistogramBarTooltipData TooltipData
      {
         get { return tooltipData; }
         set { tooltipData = value; }
      }
   }
}
