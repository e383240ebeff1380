namespace VpxClient.Cluster
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.Windows.Forms;

   /// <summary>
   /// The DRS resource distribution chart: one row (HistogramBlock) per host, holding the bars
   /// (HistogramBar) of the virtual machines running on it side by side. With the Percentage unit
   /// each row spans the full width (the host's capacity) and a bar is the VM's share of it; with
   /// MHz or MB a row is as wide as the host's capacity against the largest host (or
   /// SeparatorMaxValue when set) and a bar as wide as the VM's value on that same scale. With
   /// EnableColorBar the bars are coloured by the percent of the VM's entitled resources delivered
   /// (CurrentValue against MaxValue), in the four DrsHistogramBarGroup bands.
   /// </summary>
   public class DrsResourceDistributionChart : UserControl
   {
      public enum DrsResourceChartType
      {
         CPU,
         Memory
      }

      public enum DrsResourceChartUnit
      {
         Percentage,
         MHz,
         MB
      }

      private const int ROW_SPACING = 6;
      private const int MARGIN = 8;
      private const int SEPARATOR_COUNT = 4;
      private const int COLOR_BAR_WIDTH = 30;

      // One colour a band; Group1 holds the lowest percent delivered.
      private static readonly Color[] sGroupColors = new Color[] {
         Color.FromArgb(255, 204, 102),
         Color.FromArgb(204, 230, 153),
         Color.FromArgb(122, 199, 102),
         Color.FromArgb(51, 153, 51)
      };
      private static readonly Color sPlainBarColor = Color.FromArgb(0, 162, 255);

      private DrsResourceChartType mType = DrsResourceChartType.CPU;
      private DrsResourceChartUnit mDrsChartUnit = DrsResourceChartUnit.Percentage;
      private bool mEnableColorBar;
      private string mHorizontalLabel = "";
      private string mLagendLabel = "";
      private string mVerticalLabel = "";
      private string mUnit = "";
      private bool mLoading;
      private int mMaximumPrefferedHeight;
      private bool mScaleToParentSize;
      private double mSeparatorMaxValue;

      private List<HistogramBlock> mBlocks;
      private List<HistogramSeparator> mSeparators = new List<HistogramSeparator>();
      private List<KeyValuePair<RectangleF, HistogramBar>> mBarRects =
         new List<KeyValuePair<RectangleF, HistogramBar>>();
      private double mScaleMaxValue;
      private Rectangle mChartRect;
      private ToolTip mToolTip;
      private HistogramBar mToolTipBar;

      public DrsResourceDistributionChart()
      {
         this.SetStyle(ControlStyles.DoubleBuffer, true);
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         this.SetStyle(ControlStyles.UserPaint, true);
         this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         mToolTip = new ToolTip();
      }

      #region Properties
      public DrsResourceChartType Type
      {
         get { return mType; }
         set { mType = value; }
      }

      public DrsResourceChartUnit DrsChartUnit
      {
         get { return mDrsChartUnit; }
         set { mDrsChartUnit = value; }
      }

      public bool EnableColorBar
      {
         get { return mEnableColorBar; }
         set { mEnableColorBar = value; Invalidate(); }
      }

      public string HorizontalLabel
      {
         get { return mHorizontalLabel; }
         set { mHorizontalLabel = value ?? ""; Invalidate(); }
      }

      public string LagendLabel
      {
         get { return mLagendLabel; }
         set { mLagendLabel = value ?? ""; Invalidate(); }
      }

      public string VerticalLabel
      {
         get { return mVerticalLabel; }
         set { mVerticalLabel = value ?? ""; Invalidate(); }
      }

      /// <summary>
      /// Written after every value on the scale and in the tooltips.
      /// </summary>
      public string Unit
      {
         get { return mUnit; }
         set { mUnit = value ?? ""; Invalidate(); }
      }

      /// <summary>
      /// While loading, the wait cursor shows and no data is drawn.
      /// </summary>
      public bool Loading
      {
         get { return mLoading; }
         set
         {
            mLoading = value;
            this.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
            Invalidate();
            Update();
         }
      }

      /// <summary>
      /// Caps the preferred height of the chart; 0 leaves it uncapped.
      /// </summary>
      public int MaximumPrefferedHeight
      {
         get { return mMaximumPrefferedHeight; }
         set { mMaximumPrefferedHeight = value; }
      }

      /// <summary>
      /// When set, Redraw sizes the chart to its parent's client area.
      /// </summary>
      public bool ScaleToParentSize
      {
         get { return mScaleToParentSize; }
         set { mScaleToParentSize = value; }
      }

      /// <summary>
      /// The value at the right end of the MHz/MB scale; 0 takes the largest host value.
      /// </summary>
      public double SeparatorMaxValue
      {
         get { return mSeparatorMaxValue; }
         set { mSeparatorMaxValue = value; }
      }
      #endregion

      #region Chart data
      /// <summary>
      /// Starts the chart afresh: no data, so IsChartInitialized is false until RefreshChart.
      /// </summary>
      public void InitChart()
      {
         ClearChartData();
      }

      /// <summary>
      /// True once the chart has been given its data.
      /// </summary>
      public bool IsChartInitialized()
      {
         return mBlocks != null;
      }

      public void ClearChartData()
      {
         mBlocks = null;
         mBarRects.Clear();
         mSeparators.Clear();
         mToolTipBar = null;
         mToolTip.SetToolTip(this, null);
         Invalidate();
      }

      /// <summary>
      /// Shows the given blocks (null shows an empty chart).
      /// </summary>
      public void RefreshChart(List<HistogramBlock> blocks)
      {
         mBlocks = blocks ?? new List<HistogramBlock>();
         Redraw();
      }

      public void Redraw()
      {
         if (mScaleToParentSize && Parent != null)
         {
            this.Size = Parent.ClientSize;
         }
         LayoutChart(CreateGraphics());
         Invalidate();
      }
      #endregion

      #region Layout
      private int RowHeight
      {
         get { return new HistogramBlock().Height; }
      }

      private void LayoutChart(Graphics g)
      {
         mBarRects.Clear();
         mSeparators.Clear();
         using (g)
         {
            if (mBlocks == null)
            {
               return;
            }
            int labelWidth = 0;
            foreach (HistogramBlock block in mBlocks)
            {
               labelWidth = Math.Max(labelWidth, (int)Math.Ceiling(g.MeasureString(block.Label, this.Font).Width));
            }
            int left = MARGIN + FontHeight + MARGIN + labelWidth + MARGIN;
            int top = MARGIN + FontHeight + MARGIN;
            int bottom = MARGIN + FontHeight + MARGIN + (mEnableColorBar ? FontHeight + MARGIN : 0);
            int width = Math.Max(1, ClientSize.Width - left - MARGIN);
            int height = mBlocks.Count * (RowHeight + ROW_SPACING);
            mChartRect = new Rectangle(left, top, width, height);
            AutoScrollMinSize = new Size(0, top + height + bottom);

            mScaleMaxValue = 100;
            if (mDrsChartUnit != DrsResourceChartUnit.Percentage)
            {
               mScaleMaxValue = mSeparatorMaxValue;
               if (mScaleMaxValue <= 0)
               {
                  foreach (HistogramBlock block in mBlocks)
                  {
                     mScaleMaxValue = Math.Max(mScaleMaxValue, block.Value);
                  }
               }
            }
            for (int i = 0; i <= SEPARATOR_COUNT; i++)
            {
               double value = mScaleMaxValue * i / SEPARATOR_COUNT;
               mSeparators.Add(new HistogramSeparator(Math.Round(value).ToString(), mUnit));
            }

            int y = top;
            foreach (HistogramBlock block in mBlocks)
            {
               block.XLocation = left;
               block.YLocation = y;
               block.Height = RowHeight;
               double blockMax = block.Value;
               if (mDrsChartUnit == DrsResourceChartUnit.Percentage)
               {
                  block.Width = width;
               }
               else
               {
                  block.Width = mScaleMaxValue > 0 ? (int)(width * Math.Min(1, block.Value / mScaleMaxValue)) : 0;
                  blockMax = Math.Max(block.Value, mScaleMaxValue);
               }

               // The bars lie side by side from the block's left edge; what passes its right edge
               // is cut off.
               float x = block.XLocation;
               float right = block.XLocation + block.Width;
               if (blockMax > 0)
               {
                  foreach (HistogramBar bar in block.Bars)
                  {
                     float w = (float)(width * bar.CurrentValue / blockMax);
                     if (x >= right || w <= 0)
                     {
                        continue;
                     }
                     w = Math.Min(w, right - x);
                     mBarRects.Add(new KeyValuePair<RectangleF, HistogramBar>(
                        new RectangleF(x, y, w, block.Height), bar));
                     x += w;
                  }
               }
               y += RowHeight + ROW_SPACING;
            }
         }
      }

      public override Size GetPreferredSize(Size proposedSize)
      {
         Size size = base.GetPreferredSize(proposedSize);
         size.Height = AutoScrollMinSize.Height;
         if (mMaximumPrefferedHeight > 0 && size.Height > mMaximumPrefferedHeight)
         {
            size.Height = mMaximumPrefferedHeight;
         }
         return size;
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);
         if (mBlocks != null)
         {
            LayoutChart(CreateGraphics());
         }
      }

      /// <summary>
      /// The band of the percent of entitled resources delivered: below 25 % Group1, below 50 %
      /// Group2, below 75 % Group3, else Group4. A bar without a maximum counts as fully delivered.
      /// </summary>
      private static DrsHistogramBarGroup GetBarGroup(HistogramBar bar)
      {
         double percent = bar.MaxValue > 0 ? 100.0 * bar.CurrentValue / bar.MaxValue : 100;
         if (percent < 25) return DrsHistogramBarGroup.Group1;
         if (percent < 50) return DrsHistogramBarGroup.Group2;
         if (percent < 75) return DrsHistogramBarGroup.Group3;
         return DrsHistogramBarGroup.Group4;
      }

      private Color GetBarColor(HistogramBar bar)
      {
         return mEnableColorBar ? sGroupColors[(int)GetBarGroup(bar)] : sPlainBarColor;
      }
      #endregion

      #region Painting
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Graphics g = e.Graphics;
         g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

         using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
         {
            g.DrawString(mHorizontalLabel, this.Font, textBrush, mChartRect.Left, MARGIN);

            // The vertical label reads upward along the left edge.
            GraphicsContainer container = g.BeginContainer();
            g.TranslateTransform(MARGIN, mChartRect.Top + Math.Max(mChartRect.Height, FontHeight));
            g.RotateTransform(-90);
            g.DrawString(mVerticalLabel, this.Font, textBrush, 0, 0);
            g.EndContainer(container);

            if (mLoading || mBlocks == null)
            {
               return;
            }

            foreach (HistogramBlock block in mBlocks)
            {
               SizeF ext = g.MeasureString(block.Label, this.Font);
               g.DrawString(block.Label, this.Font, textBrush, block.XLocation - MARGIN - ext.Width,
                            block.YLocation + (block.Height - ext.Height) / 2);
               using (SolidBrush back = new SolidBrush(block.BackgroundColor))
               {
                  g.FillRectangle(back, block.XLocation, block.YLocation, block.Width, block.Height);
               }
               g.DrawRectangle(Pens.Gray, block.XLocation, block.YLocation, block.Width, block.Height);
            }

            foreach (KeyValuePair<RectangleF, HistogramBar> pair in mBarRects)
            {
               RectangleF r = pair.Key;
               using (SolidBrush brush = new SolidBrush(GetBarColor(pair.Value)))
               {
                  g.FillRectangle(brush, r);
               }
               g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            }

            // The scale: a faint line and a value at each separator.
            int scaleY = mChartRect.Bottom + MARGIN / 2;
            for (int i = 0; i < mSeparators.Count; i++)
            {
               HistogramSeparator separator = mSeparators[i];
               float x = mChartRect.Left + (float)mChartRect.Width * i / SEPARATOR_COUNT;
               using (Pen pen = new Pen(separator.BackgroundColor))
               {
                  g.DrawLine(pen, x, mChartRect.Top, x, mChartRect.Bottom);
               }
               string text = separator.Label + separator.Unit;
               SizeF ext = g.MeasureString(text, this.Font);
               float textX = Math.Max(0, Math.Min(x - ext.Width / 2, ClientSize.Width - ext.Width));
               g.DrawString(text, this.Font, textBrush, textX, scaleY);
            }

            if (mEnableColorBar)
            {
               // The legend: its label, then one swatch a band, lowest band first.
               int legendY = scaleY + FontHeight + MARGIN;
               SizeF ext = g.MeasureString(mLagendLabel, this.Font);
               g.DrawString(mLagendLabel, this.Font, textBrush, mChartRect.Left, legendY);
               float x = mChartRect.Left + ext.Width + MARGIN;
               foreach (Color color in sGroupColors)
               {
                  using (SolidBrush brush = new SolidBrush(color))
                  {
                     g.FillRectangle(brush, x, legendY, COLOR_BAR_WIDTH, FontHeight);
                  }
                  g.DrawRectangle(Pens.Black, x, legendY, COLOR_BAR_WIDTH, FontHeight);
                  x += COLOR_BAR_WIDTH;
               }
            }
         }
      }
      #endregion

      #region Tooltip
      /// <summary>
      /// The tooltip of the bar under the mouse: its label, then its value against its maximum,
      /// then its active value when it has one.
      /// </summary>
      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         PointF p = new PointF(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
         HistogramBar found = null;
         foreach (KeyValuePair<RectangleF, HistogramBar> pair in mBarRects)
         {
            if (pair.Key.Contains(p))
            {
               found = pair.Value;
               break;
            }
         }
         if (found == mToolTipBar)
         {
            return;
         }
         mToolTipBar = found;
         mToolTip.SetToolTip(this, found == null ? null : GetToolTipText(found));
      }

      private string GetToolTipText(HistogramBar bar)
      {
         string unit = mDrsChartUnit == DrsResourceChartUnit.Percentage ? "" : mUnit;
         string text = bar.Label + Environment.NewLine + bar.CurrentValue + " / " + bar.MaxValue + unit;
         HistogramBarTooltipData data = bar.TooltipData;
         if (data != null && data.ActiveValue.HasValue)
         {
            text += Environment.NewLine + data.ActiveValue.Value + (data.Unit ?? unit);
         }
         return text;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mToolTip.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
   }
}
