//-----------------------------------------------------------------------------
namespace VpxClient.Cluster {
using VpxClient.Common.Localization;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

//-----------------------------------------------------------------------------
public class DrsUtilizationChart : HistorgramChart 
{
   /// <summary>
   /// Container for designer components; disposed in Dispose if set.
   /// </summary>
   private System.ComponentModel.Container components = null;

   //-----------------------------------------------------------------------------
   public DrsUtilizationChart()
   {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
   }


   //-----------------------------------------------------------------------------
   public void Init()
   {
      // Horizontal axis text drawn by the base class under the chart.
      mHorzLabel = VpxClient.Common.Localization.Resource.GetString("DrsUtilizationChart.HorzLabel");
      // Setting this image turns on the background, axis labels and, for this class only, the
      // cpu/memory legend.
      mBackgroundImage = VpxClient.Common.Localization.Resource.GetImage("charts/drs-load-bg");
      // The same 320 by 77 plotting area at (35, 21) as the fairness chart, giving ten 32-pixel
      // bucket columns.
      SetChartExtents(new Rectangle(new Point(35, 21), new Size(320, 77)));

      // Dividers 10 to 90 split the range into tens, and the last bucket takes anything above 90.
      QuabeVia.FloatArray array = new QuabeVia.FloatArray();
      array.Append(10);
      array.Append(20);
      array.Append(30);
      array.Append(40);
      array.Append(50);
      array.Append(60);
      array.Append(70);
      array.Append(80);
      array.Append(90);
      // The buckets must exist before DoDummyData or any other SetChartData call.
      SetBuckets(array);
   }


   //-----------------------------------------------------------------------------
   public void DoDummyData() 
   {
      // "cpu" is added before "mem", so cpu gets color slot 0, which matches the legend, which
      // paints cpu with color 0.
      HistogramValueArray values = new HistogramValueArray();

      // CPU values
      values.AddValue("cpu", 5);
      // Each value x5 sits just below a divider, so 15 falls in bucket 1 (end 20), 25 in bucket 2
      // and so on.
      values.AddValue("cpu", 15);
      values.AddValue("cpu", 25);
      values.AddValue("cpu", 35);
      values.AddValue("cpu", 45);
      values.AddValue("cpu", 55);
      values.AddValue("cpu", 65);
      values.AddValue("cpu", 75);
      values.AddValue("cpu", 85);
      // Ninety-five exceeds every divider and lands in the open-ended last bucket.
      values.AddValue("cpu", 95);
      values.AddValue("cpu", 35);
      values.AddValue("cpu", 45);
      // Three more 45s plus the first one give cpu a count of 4 in the bucket ending at 50.
      values.AddValue("cpu", 45);
      values.AddValue("cpu", 45);
   
      // MEM values
      values.AddValue("mem", 5);
      // Memory values rise to a peak of six 55s, which become the chart's maximum count.
      values.AddValue("mem", 15);
      values.AddValue("mem", 15);
      values.AddValue("mem", 25);
      values.AddValue("mem", 25);
      values.AddValue("mem", 25);
      values.AddValue("mem", 35);
      values.AddValue("mem", 35);
      values.AddValue("mem", 35);
      values.AddValue("mem", 35);
      values.AddValue("mem", 45);
      values.AddValue("mem", 45);
      values.AddValue("mem", 45);
      values.AddValue("mem", 45);
      values.AddValue("mem", 45);
      // Six 55s make the largest count of any id in any bucket, so this bar fills the full 77
      // pixels and the scale reads 6.
      values.AddValue("mem", 55);
      values.AddValue("mem", 55);
      values.AddValue("mem", 55);
      values.AddValue("mem", 55);
      values.AddValue("mem", 55);
      values.AddValue("mem", 55);
      values.AddValue("mem", 65);
      values.AddValue("mem", 65);
      values.AddValue("mem", 65);
      values.AddValue("mem", 65);
      values.AddValue("mem", 65);
      values.AddValue("mem", 75);
      values.AddValue("mem", 75);
      values.AddValue("mem", 75);
      values.AddValue("mem", 75);
      values.AddValue("mem", 85);
      values.AddValue("mem", 85);
      values.AddValue("mem", 85);
      // Two values above 90 both go to the open-ended bucket.
      values.AddValue("mem", 95);
      values.AddValue("mem", 95);

      // After this, the cpu bar at 45 is 77*4/6 = 51 pixels tall against the memory peak of 6.
      SetChartData(values);
   }


   //-----------------------------------------------------------------------------
   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose( bool disposing )
   {
      // Components are released only on explicit disposal.
      if( disposing )
      {
         if(components != null)
         {
            components.Dispose();
         }
      }
      // Continues into the histogram base cleanup.
      base.Dispose( disposing );
   }


   #region Component Designer generated code
   //-------------------------------------------------------------------
   /// <summary>
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent()
   {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsUtilizationChart));
      this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
      this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "DrsUtilizationChart";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
   }
   #endregion
}
}
