//-----------------------------------------------------------------------------
namespace VpxClient.Cluster {
using VpxClient.Common.Localization;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

//-----------------------------------------------------------------------------
public class DrsFairnessChart : HistorgramChart 
{
   /// <summary>
   /// Container for designer components; disposed in Dispose if set.
   /// </summary>
   private System.ComponentModel.Container components = null;

   //-----------------------------------------------------------------------------
   public DrsFairnessChart()
   {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
   }


   //-----------------------------------------------------------------------------
   public void Init()
   {
      // Axis text read by the base class when it paints the horizontal label.
      mHorzLabel = VpxClient.Common.Localization.Resource.GetString("DrsFairnessChart.HorzLabel");
      // A non-null image is what lets the base class paint the background, axis labels and scale.
      mBackgroundImage = VpxClient.Common.Localization.Resource.GetImage("charts/drs-fairness-bg");
      // The plotting area is 320 by 77 pixels at (35, 21), which with ten buckets gives each a
      // 32-pixel column.
      SetChartExtents(new Rectangle(new Point(35, 21), new Size(320, 77)));

      // Nine dividers from 10 to 90 make nine bounded buckets plus one open-ended bucket for
      // values above 90.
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
      // SetChartData indexes the buckets, so Init must run before any data is set.
      SetBuckets(array);
   }


   //-----------------------------------------------------------------------------
   public void DoDummyData() 
   {
      // Both series use the ids "cpu" and "mem". "cpu" is added first, so it takes color slot 0.
      HistogramValueArray values = new HistogramValueArray();
      // do some random ones first...
      Random rand = new Random();
      for (int i = 0; i < 20; i++)
      {
         // A numerator below 5000 over a denominator below 50000 mostly gives small ratios in the
         // first bucket. A zero denominator yields Infinity, which lands in the open-ended bucket,
         // or NaN for 0/0, which fails every comparison and stays in bucket 0.
         float cpu = (float) ((float)rand.Next(5000) / (float)rand.Next(50000));
         float mem = (float) ((float)rand.Next(5000) / (float)rand.Next(50000));
         values.AddValue("cpu", cpu);
         values.AddValue("mem", mem);
      }

      // make a big hump at 1%
      for (int i = 0; i < 30; i++) 
      {
         // A value of 1 is not above 10, so all of these fall in bucket 0.
         values.AddValue("cpu", 1);
         values.AddValue("mem", 1);
      }

      // some at 5%
      for (int i = 0; i < 10; i++)
      {
         // Five is also at most 10, so these add to bucket 0 as well.
         values.AddValue("cpu", 5);
         values.AddValue("mem", 5);
      }

      // and some more at 0.1%
      for (int i = 0; i < 10; i++)
      {
         // Like the rest, 0.1 goes to bucket 0, so each series has up to 70 values there.
         values.AddValue("cpu", (float)0.1);
         values.AddValue("mem", (float)0.1);
      }

      // Replaces any earlier counts and sets the scale maximum.
      SetChartData(values);
   }


   //-----------------------------------------------------------------------------
   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose( bool disposing )
   {
      // Managed components are released only on explicit disposal, not on finalization.
      if( disposing )
      {
         if(components != null)
         {
            components.Dispose();
         }
      }
      // Passes on to the histogram's own cleanup.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsFairnessChart));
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
      this.Name = "DrsFairnessChart";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
   }
   #endregion
}
}
