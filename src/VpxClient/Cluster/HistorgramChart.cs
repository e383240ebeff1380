/*
 * Draws a grouped bar histogram: each bucket shows one bar per series id, and the bar heights are
 * scaled to the largest single count. SetBuckets turns sorted divider values into buckets with
 * inclusive upper ends plus one open-ended last bucket. SetChartData places each value in its
 * bucket and keeps per-id counts and the running maximum, and SetChartExtents fixes the plotting
 * rectangle. Both recompute the bucket width. OnPaint draws the optional background, axis labels
 * and legend, then DrawChart, which uses that shared state. Buckets must be set before data is
 * added.
 */
namespace VpxClient.Cluster
{
   using System;
   using System.Drawing;
   using System.Collections;
   using System.ComponentModel;
   using System.Windows.Forms;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;

   public class HistorgramChart : System.Windows.Forms.UserControl
   {
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Width in pixels of one series bar; bars for the same bucket sit side by side at multiples
      /// of this.
      /// </summary>
      private float mBarWidth = 10;
      /// <summary>
      /// Pixel gap between a bucket's left edge and its first bar.
      /// </summary>
      private float mBucketBuffer = 5;
      /// <summary>
      /// Null until SetBuckets runs, so DrawChart draws nothing and SetChartData cannot place
      /// values.
      /// </summary>
      private HistogramBucketArray mBuckets = null;
      private Rectangle mChartRect;
      /// <summary>
      /// Series ids in first-seen order; an id's position picks its bar color and its horizontal
      /// slot within every bucket. ClearData does not reset it, so ids keep their slot across data
      /// sets.
      /// </summary>
      private ArrayList mUniqueIds;
      /// <summary>
      /// Pixel width given to each bucket, recomputed by CalculateDrawingConstants.
      /// </summary>
      private float mBucketWidth = 0;
      /// <summary>
      /// Largest count of any one id in any one bucket; bar heights are divided by it and it is
      /// printed as the top of the scale.
      /// </summary>
      private int mMaxCountInBucket = 0;
      /// <summary>
      /// Side length in pixels of the square legend swatches.
      /// </summary>
      private int mLegendSize = 11;
      /// <summary>
      /// Text for the horizontal axis label, filled in by subclasses.
      /// </summary>
      protected String mHorzLabel = "";

      // temporary hardcoded colors for bar chart bars
      public Color[] mBarColors = new Color[] {
                                                 Color.FromArgb(0, 162, 255),
                                                 Color.FromArgb(255, 162, 0)
                                              };
      private Font mLabelFont;
      private Font mLabelFontBold;
      /// <summary>
      /// Painting of the background, axis labels and legend only happens when this is non-null.
      /// </summary>
      protected Image
        mBackgroundImage;



      //-----------------------------------------------------------------------------
      public HistorgramChart()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // Double buffering plus all-painting-in-WM_PAINT avoids flicker, and ResizeRedraw
         // repaints the whole control on resize.
         this.SetStyle(ControlStyles.DoubleBuffer, true);
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

         mUniqueIds = new ArrayList(4);
         // Default plotting area until SetChartExtents replaces it.
         mChartRect = this.ClientRectangle;

         mLabelFont = VpxClient.Common.Util.Helper.CreateDefaultFont(FontStyle.Regular);
         mLabelFontBold = VpxClient.Common.Util.Helper.CreateDefaultFont(FontStyle.Bold);
      }


      //-----------------------------------------------------------------------------
      public void SetChartExtents(Rectangle chartRect)
      {
         // Bucket width depends on this rectangle, so it is recomputed straight away.
         mChartRect = chartRect;
         CalculateDrawingConstants();
      }


      //-----------------------------------------------------------------------------
      public void SetBuckets(QuabeVia.FloatArray bucketDividers)
      {
         // Fewer than two dividers fails the assertion but the code still builds the buckets.
         VpxDebug.Assert(bucketDividers.Count > 1, "specify at least 2 extents to the histogram");
         mBuckets = new HistogramBucketArray();
         int i;
         for (i = 0; i < bucketDividers.Count; i++)
         {
            HistogramBucket bucket = new HistogramBucket();
            // Each divider becomes an inclusive upper end; dividers must be ascending for the
            // bucket search in SetChartData to work.
            bucket.end = bucketDividers[i];
            mBuckets.Add(bucket);
         }

         // add an open-ended bucket from the last divider on
         HistogramBucket lastBucket = new HistogramBucket();
         // The last bucket is never compared by its end, since the search stops on the last index;
         // with 9 dividers this makes 10 buckets.
         lastBucket.end = -1;
         mBuckets.Add(lastBucket);

         CalculateDrawingConstants();
      }


      //-----------------------------------------------------------------------------
      public void SetChartData(HistogramValueArray values)
      {
         // Counts from earlier data are dropped first, so each call replaces the chart rather than
         // adding to it.
         ClearData();
         
         foreach (HistogramValue val in values)
         {
            // get the bucket index number that this value falls into
            int index = 0;
            // Moves right while the value exceeds the bucket end. With dividers 10..90, 25 passes
            // 10 and 20 and stops at end 30 (index 2), 30 also stops there, and 95 runs to the
            // open-ended index 9.
            while (val.val > mBuckets[index].end && index != (mBuckets.Count - 1))
            {
               index++;
            }

            // increment the count for this id for that bucket
            if (mBuckets[index].itemsInBucket == null)
            {
               // Tables are created lazily, so a bucket that got no values keeps null and
               // DrawChart skips it.
               mBuckets[index].itemsInBucket = new Hashtable(4);
            }
            // A missing key reads as null in a Hashtable, which marks the first value of this id
            // in this bucket.
            if (mBuckets[index].itemsInBucket[val.id] == null)
            {
               mBuckets[index].itemsInBucket[val.id] = 1;
            }
            else
            {
               // Counts are stored boxed, so they are unboxed, incremented and stored back.
               mBuckets[index].itemsInBucket[val.id] = (int)mBuckets[index].itemsInBucket[val.id] + 1;
            }

            // find the bucket in our collection of buckets that has the most items
            mMaxCountInBucket = Math.Max(mMaxCountInBucket, (int)mBuckets[index].itemsInBucket[val.id]);

            // add the unique id to our collection of unique ids
            if (!mUniqueIds.Contains(val.id))
            {
               mUniqueIds.Add(val.id);
            }
         }

         // Keeps the bucket width in line with the current rectangle and bucket count.
         CalculateDrawingConstants();
      }


      //-----------------------------------------------------------------------------
      public void ClearData()
      {
         // Buckets are kept, so the dividers survive and only the counts are dropped.
         if (mBuckets != null)
         {
            foreach (HistogramBucket bucket in mBuckets)
            {
               bucket.itemsInBucket = null;
            }
         }
         // Without this reset a smaller new data set would be scaled against the old maximum.
         mMaxCountInBucket = 0;
      }


      //-----------------------------------------------------------------------------
      private void CalculateDrawingConstants()
      {
         if (mBuckets != null && mBuckets.Count > 0)
         {
            // Integer division: a width of 320 over 10 buckets gives 32 pixels, and any remainder
            // is dropped.
            mBucketWidth = mChartRect.Width / mBuckets.Count;
         }
      }


      //-----------------------------------------------------------------------------
      private void DrawXYLabels(Graphics g, Image backgroundImage)
      {
         // draw y lable
         String txt = VpxClient.Common.Localization.Resource.GetString("HistorgramChart.VertLabel");
         // The text width is needed because after rotation it spans the vertical axis.
         SizeF ext = Helper.GetTextExtent(g, mLabelFont, txt, false);
         
         // The container isolates the rotation and translation so they do not leak into later
         // drawing.
         System.Drawing.Drawing2D.GraphicsContainer yLabelContainer = g.BeginContainer();
         using (SolidBrush brush = new SolidBrush(this.ForeColor))
         {
            // After rotating by -90 degrees, rotated x maps to device -y and rotated y to device
            // x, so text runs bottom to top along the left edge.
            g.RotateTransform(-90);

            // adjust so that it's always centered on the y axis regardless of the height of this control
            int offset = (mChartRect.Height - (int) ext.Width) / 2;
            // When the text is longer than the chart is high, it starts at the chart bottom and
            // runs past the top.
            if (offset < 0) offset = 0;

            // Rotated x of -Bottom+offset lands at device y = Bottom - offset. With offset =
            // (Height - textWidth)/2 the upward text is centered on the chart's height.
            g.TranslateTransform(-mChartRect.Bottom + offset, 0);
            g.DrawString(txt, mLabelFont, brush, 0, 0);

            // reset transform of g
            g.ResetTransform();
         }
     
         // Restores the transform state that was in place before the container began.
         g.EndContainer(yLabelContainer);

         // draw x label
         using (SolidBrush brush = new SolidBrush(this.ForeColor))
         {
            ext = Helper.GetTextExtent(g, mLabelFont, mHorzLabel, false);
            // Centers the label under the chart; for a 320-wide chart at left 35 and text 100
            // wide, xPos is 110 + 35 = 145.
            int xPos = (mChartRect.Width - (int)(ext.Width)) / 2 + mChartRect.Left;
            if (xPos < 0) xPos = 0;
            // Placed 25 pixels below the chart's bottom edge.
            g.DrawString(mHorzLabel, mLabelFont, brush, xPos, mChartRect.Bottom + 25);
         }
       }

      //-----------------------------------------------------------------------------
      private void DrawLegend(Graphics g, int x, int y, Color color)
      {
         using (SolidBrush brush = new SolidBrush(color))
         {
            // Fill and outline use the same square, giving a swatch with a black border.
            g.FillRectangle(brush, x, y, mLegendSize, mLegendSize);
         }
         using (Pen pen = new Pen(Color.Black))
         {
            g.DrawRectangle(pen, x, y, mLegendSize, mLegendSize);
         }
      }

      //-----------------------------------------------------------------------------
      private void DrawLegend(Graphics g, Image backgroundImage)
      {
         int xPos;
         // memory
         using (SolidBrush brush = new SolidBrush(this.ForeColor))
         {
            string txt = VpxClient.Common.Localization.Resource.GetString("HistorgramChart.MemoryLabel");
            SizeF ext = Helper.GetTextExtent(g, mLabelFontBold, txt, false);
            // The legend is laid out right to left, starting with the memory label flush with the
            // chart's right edge.
            xPos = mChartRect.Right - (int)ext.Width;
            g.DrawString(txt, mLabelFontBold, brush, xPos, 0);
         }
         // The swatch sits 2 pixels left of its label and 2 pixels down, at y = 2.
         xPos = xPos - mLegendSize - 2;
         // The memory swatch uses color index 1 and the cpu swatch index 0. They match the bars
         // only when "cpu" is the first id seen in the data.
         DrawLegend(g, xPos, 2, mBarColors[1]);

         // cpu
         using (SolidBrush brush = new SolidBrush(this.ForeColor))
         {
            string txt = VpxClient.Common.Localization.Resource.GetString("HistorgramChart.CpuLabel");
            SizeF ext = Helper.GetTextExtent(g, mLabelFontBold, txt, false);
            // Four pixels separate the cpu label from the memory swatch.
            xPos = xPos - (int)ext.Width - 4;
            g.DrawString(txt, mLabelFontBold, brush, xPos, 0);
         }
         xPos = xPos - mLegendSize - 2;
         // The cpu swatch goes to the left of its label, completing the legend.
         DrawLegend(g, xPos, 2, mBarColors[0]);
         
      }

      //-----------------------------------------------------------------------------
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         Graphics g = e.Graphics;
         
         // Without a background image the labels and legend are skipped, but the bars still draw.
         if (mBackgroundImage != null)
         {            
            g.DrawImage(mBackgroundImage, 0, 0);
            DrawXYLabels(g, mBackgroundImage);
            // Only the utilization subclass gets the cpu/memory legend.
            if (this is DrsUtilizationChart)
            {
               DrawLegend(g, mBackgroundImage);
            }
         }
         // Bars and the scale are drawn last, on top of the background and labels.
         DrawChart(g);
      }
      
      //-----------------------------------------------------------------------------
      public void DrawChart(Graphics g)
      {
         // Nothing can be placed before SetBuckets, so there is nothing to draw.
         if (mBuckets == null) return;

         float x = mChartRect.Left;
         float y = mChartRect.Bottom;

         // for each bucket...
         for (int i = 0; i < mBuckets.Count; i++)
         {
            // The bucket's left edge is at x, and its bars start 5 pixels in.
            float xPos = x + mBucketBuffer;

            if (mBuckets[i].itemsInBucket != null) // if there's actually something to draw...
            {
               // loop through each of the ids in the bucket
               foreach (string id in mBuckets[i].itemsInBucket.Keys)
               {
                  // get which "index" contains that id
                  int uniqueItemIndex = 0;
                  // Finds the id's slot in first-seen order, which keeps each series at a fixed
                  // offset and color whatever order the Hashtable returns its keys in.
                  for (; uniqueItemIndex < mUniqueIds.Count; uniqueItemIndex++)
                  {
                     if (id == (string)mUniqueIds[uniqueItemIndex])
                     {
                        break;
                     }
                  }

                  // draw the bar
                  float height = mChartRect.Height * (int)mBuckets[i].itemsInBucket[id] / mMaxCountInBucket;
                  SolidBrush _barColor = new SolidBrush(mBarColors[uniqueItemIndex]);
                  try
                  {
                     // Bars grow up from the chart bottom. The height math is integer-only: with a
                     // height of 77, a count of 4 and a maximum of 6, 308/6 gives 51 pixels, and
                     // the id in slot 1 starts 10 pixels right of slot 0.
                     g.FillRectangle(_barColor, (xPos + (uniqueItemIndex * mBarWidth)), y - height, mBarWidth, height);
                     g.DrawRectangle(Pens.Black, (xPos + (uniqueItemIndex * mBarWidth)), y - height, mBarWidth, height);
                  }
                  finally
                  {
                     if (_barColor != null)
                        _barColor.Dispose();
                  }
               }
            }

            // Moves to the next bucket's left edge, including buckets that had no values.
            x += mBucketWidth;
         }


         // draw the scale on the left
         float width = g.MeasureString(mMaxCountInBucket.ToString(), this.Font).Width;
         // The maximum count is right-aligned 4 pixels left of the chart, as the top of the
         // vertical scale.
         float xpos = mChartRect.Left - (width + 4);
         // Centers the number vertically on the chart's top edge, where a full-height bar ends.
         int ypos = mChartRect.Top - (this.Font.Height / 2);
         g.DrawString(mMaxCountInBucket.ToString(), this.Font, Brushes.Black, xpos, ypos);



      }


      //-----------------------------------------------------------------------------
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         // Chains to UserControl cleanup after this control's components are released.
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
         components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
