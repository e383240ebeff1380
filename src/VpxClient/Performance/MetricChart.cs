/*
 * Draws performance metric samples as a time-series chart inside a Windows Forms control. FeedData
 * takes a batch of entity metrics, clears earlier state and calls CalculateGraphLines. That method
 * builds one GraphLineInfo per series through CalculateSeries, groups lines that share a unit into
 * UnitLineGroup objects and converts each group's points into pixel coordinates inside mChartRect.
 * OnPaint then draws grids, axes, tick labels and either plain lines or stacked filled bands from
 * those cached points, plus a hover info box driven by two timers. Resizing and PaintOnBitmap
 * rescale the stored pixel points in place rather than rebuilding them from the samples, and Init
 * must supply counter data before FeedData is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Timers;
using System.Windows.Forms;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.Performance {
   /// <summary>
   /// Owns the cached pixel points for every series, so any code that changes mChartRect without
   /// rescaling the points will draw the lines misplaced.
   /// </summary>
   public class MetricChart : UserControl {
      public enum Axis { X, Y }
      public enum YAxisLocations { Left, Right, None }
      /// <summary>
      /// Holds one series. Its points first hold raw values (X in seconds from the range start, Y
      /// in counter units), and after TransformToScreen they hold pixels. Each key in skipLines is
      /// an index i whose segment from point i to point i+1 is not drawn, because of a gap in the
      /// samples.
      /// </summary>
      protected class GraphLineInfo {
         public MetricChart chart;
         public PointF[] graphPoints;
         public Hashtable skipLines;
         public Vmomi.PerformanceManager.IntSeries series;
         public long minValue, maxValue;
         public string units, unitLabel;
         public Color color;
         public string instance;
         public float lastEndTime;

         /// <summary>
         /// Maps each point in place to pixels. Y is shifted by seriesMin, scaled so seriesMax
         /// lands on the top row and flipped. X is scaled so lastEndTime lands on the right edge.
         /// Example: chart top 15, height 101, series 0..200 gives a scale of 0.5, so a value of 50
         /// becomes 100 - 25 = 75, plus 15 = 90. A second call would treat pixels as values, so it
         /// must run only once per line.
         /// </summary>
         public void TransformToScreen(long seriesMin, long seriesMax) {
            float heightScale = 1;
            float seriesRange = seriesMax - seriesMin;
            // With a zero range, such as all values equal, the scale stays 1, and values equal to
            // seriesMin land on the bottom row.
            if (seriesRange > 0) {
               Rectangle chartRect = chart.ChartRect;
               heightScale = (chartRect.Height - 1) / seriesRange;
            }
            Rectangle chartRect2 = chart.ChartRect;
            // lastEndTime is the X of the range end in seconds, so the whole requested time range
            // fills the width, not only the span covered by samples.
            float widthScale = (chartRect2.Width - 1) / lastEndTime;
            for (long i = 0; i < graphPoints.LongLength; ++i) {
               graphPoints[i].Y -= seriesMin;
               graphPoints[i].Y *= heightScale;
               graphPoints[i].Y = chart.ChartRect.Height - 1 - graphPoints[i].Y; // lower left has y=0
               graphPoints[i].Y += chart.ChartRect.Top;
               graphPoints[i].X *= widthScale;
               graphPoints[i].X += chart.ChartRect.Left;
            }
         }
      }

      /// <summary>
      /// Collects the lines that share one unit key so that they share one Y scale and one axis.
      /// axisLoc says whether that axis is drawn on the left, on the right or not at all.
      /// </summary>
      public class UnitLineGroup {
         public ArrayList lineInfos;
         public YAxisLocations axisLoc;
         public long minValue, maxValue, roundedMax, roundedMin;
         public string units, unitLabel;
         public UnitLineGroup() {
            this.lineInfos = new ArrayList(8);
         }
         /// <summary>
         /// Requires at least one line in lineInfos. It first finds the overall min and max of the
         /// group, then turns them into axis bounds, and finally transforms every line with those
         /// same bounds.
         /// </summary>
         public void NormalizeGraphPoints() {
            // Normalize all sets of points to the same scale, to 
            // enable the stacking of graphs of the same unit
            minValue = ((GraphLineInfo)lineInfos[0]).minValue;
            maxValue = ((GraphLineInfo)lineInfos[0]).maxValue;
            foreach (GraphLineInfo line in lineInfos) {
               minValue = Math.Min(line.minValue, minValue);
               maxValue = Math.Max(line.maxValue, maxValue);
            }
            // For units other than percent, the bounds come from Util.roundedNum. When the rounded
            // max is more than ten times the rounded min, the axis starts at zero instead.
            // Example: if min and max round to 40 and 1000, then 1000 > 400, so the axis runs from
            // 0 to 1000.
            if (units != "percent") {
               roundedMin = Util.roundedNum(minValue, false);
               roundedMax = Util.roundedNum(maxValue, true);
               if (roundedMax > 10*roundedMin) {
                  roundedMin = 0;
               }
               // Make sure that there is an even number of ticks on the y axis
               long remainder = 0;
               // Only the remainder is used. An odd span such as 0..999 gets roundedMax 1000.
               Math.DivRem(roundedMax-roundedMin, 2, out remainder);
               if (remainder != 0) {
                  roundedMax++;
               }
            } else {
               // Percent should be plotted from 0 to 100
               roundedMin = 0;
               // Percent values are handled in hundredths of a percent: CalculateSeries sets a
               // percent line's maxValue to 100 * 100 and DrawYTick divides labels by 100, so
               // 10000 is shown as 100.
               roundedMax = 10000;
            }
            // This must come after the bounds are computed, because TransformToScreen overwrites
            // the raw values it reads.
            foreach (GraphLineInfo line in lineInfos) {
               line.TransformToScreen(roundedMin, roundedMax);
            }
         }
      }

      /// <summary>
      /// Width kept off the bitmap width for the plot area in PaintOnBitmap.
      /// </summary>
      private const int RECT_SPACING = 100;
      private System.ComponentModel.Container components;
      /// <summary>
      /// Last batch given to FeedData. Its first metric supplies the tooltip timestamps, the bitmap
      /// title and the entity-level labels.
      /// </summary>
      private Vmomi.PerformanceManager.EntityMetricArray mMetrics;
      /// <summary>
      /// Cache of GraphLineInfo objects by series key. WipeData clears it, RescalePoints rescales
      /// every entry and MaxStackedPoint scans it for stacking.
      /// </summary>
      private Hashtable mGraphPointsHash;
      private Vmomi.PerformanceManager.MetricIdArray mSelectedMetrics;
      private PerfCounterData mCounterData;
      /// <summary>
      /// The control size that the stored pixel points currently match.
      /// </summary>
      private Size mLastSize;
      /// <summary>
      /// Plot area inside the control. The point transforms, hit tests and all drawing read it, and
      /// every CalculateChartRect call overwrites it.
      /// </summary>
      private Rectangle mChartRect;
      private DateTime mLastStartTime, mLastEndTime;
      /// <summary>
      /// One group per distinct unit, in the order each unit first appears.
      /// </summary>
      private ArrayList mUnitLineGroups;
      private Rectangle mInfoRect;
      private Point mMousePoint;
      /// <summary>
      /// The init timer shows the hover box once the mouse has rested. The show timer hides the box
      /// again after it has been visible for a while.
      /// </summary>
      private System.Timers.Timer mToolTipShowTimer, mToolTipInitTimer;
      /// <summary>
      /// mShowToolTip lets the next paint draw the hover box. mInitToolTip stops the init timer
      /// from showing it again until the mouse moves.
      /// </summary>
      private bool mInitToolTip, mShowToolTip;
      private PerformanceView.RangeTypes mChartType;
      private int mNumNewSamples;
      /// <summary>
      /// Lines in creation order, filled only for stacked graphs. DoPaint fills each one down to
      /// the line before it.
      /// </summary>
      private ArrayList mDrawLines;
      private ArrayList mEntityNames;
      /// <summary>
      /// When true, instance series are drawn on top of each other as filled bands instead of as
      /// separate lines.
      /// </summary>
      private bool mStackedGraph;
      private Font mLegendLargeFont;
      private InstanceNameMap mInstanceNameMap;

      /// <summary>
      /// Double buffering sends each paint to an off-screen buffer, and ResizeRedraw repaints the
      /// whole control on every resize.
      /// </summary>
      public MetricChart() {
         InitializeComponent();
         SetStyle(ControlStyles.DoubleBuffer, true);
         SetStyle(ControlStyles.ResizeRedraw, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         mLastSize = Size;
         // Sets mChartRect from the designer size, so ChartRect is valid before any data arrives.
         CalculateChartRect(Size);
         mGraphPointsHash = new Hashtable();
         mDrawLines = new ArrayList();
         mUnitLineGroups = new ArrayList(4);
         mMousePoint = new Point();
         mToolTipInitTimer = new System.Timers.Timer(Util.ToolTipInitDelay);
         mToolTipInitTimer.SynchronizingObject = this; //Needed for Invoke to work with non-WinForms timer
         mToolTipInitTimer.Elapsed += new ElapsedEventHandler(mToolTipInitTimer_Elapsed);
         mToolTipShowTimer = new System.Timers.Timer(Util.ToolTipShowDelay);
         mToolTipShowTimer.SynchronizingObject = this; //Needed for Invoke to work with non-WinForms timer
         mToolTipShowTimer.Elapsed += new ElapsedEventHandler(mToolTipShowTimer_Elapsed);
         mLegendLargeFont = new Font("Tahoma", 10, FontStyle.Bold);
      }

      public Rectangle ChartRect {
         get {
            return mChartRect;
         }
      }

      /// <summary>
      /// Matches a line by counter id and instance across all groups, and the first match wins. It
      /// returns white when nothing matches, for example after ClearChart.
      /// </summary>
      public Color GetLineColor(Vmomi.PerformanceManager.MetricId metricId) {
         foreach (UnitLineGroup group in mUnitLineGroups) {
            foreach (GraphLineInfo line in group.lineInfos) {
               if (line.series.Id.CounterId == metricId.CounterId && line.series.Id.Instance == metricId.Instance) {
                  return line.color;
               }
            }
         }
         return Color.White;
      }

      public Vmomi.PerformanceManager.MetricIdArray SelectedMetrics {
         get {
            return mSelectedMetrics;
         }
         // Setting a selection repaints, so PaintLine and PaintStackedLine thicken the selected
         // lines and fade the others. A null value means no selection.
         set {
            mSelectedMetrics = value;
            Invalidate();
         }
      }

      public void Init(PerfCounterData counterData, InstanceNameMap instanceNameMap) {
         mCounterData = counterData;
         mInstanceNameMap = instanceNameMap;
      }

      /// <summary>
      /// Replaces the chart's data. Earlier lines are wiped first so that nothing from the last
      /// batch is reused. An empty batch, or a first metric without samples, only clears the chart.
      /// Otherwise the range times, stacking mode and entity names are stored before the lines are
      /// computed and a repaint is queued.
      /// </summary>
      public void FeedData(Vmomi.PerformanceManager.EntityMetricArray metrics, PerformanceView.RangeItem item, int numNewSamples, bool stackedGraph, ArrayList entityNames) {
         VpxDebug.Assert(mCounterData != null);
         // Wipe out data
         WipeData();

         if (metrics.Count == 0 || metrics[0].SampleInfo.Count == 0) {
            ClearChart();
            return;
         }

         mLastStartTime = item.Start;
         mChartType = item.RangeType;
         mLastEndTime = item.End;
         mMetrics = metrics;
         mNumNewSamples = numNewSamples;
         mStackedGraph = stackedGraph;
         mEntityNames = entityNames;
         // For a stacked graph given no names, the first entity's name is added to the caller's
         // list object, so the entity-level series gets a label.
         if (mStackedGraph && mEntityNames.Count == 0) {
            // In case of the summary view do not pass EntityName list from the outside
            QuabeVia.ManagedObject moRef = metrics[0].Entity;
            mEntityNames.Add(moRef.Service.Inventory.GetName(moRef));
         }
         CalculateGraphLines();
         Invalidate();
      }

      private void WipeData() {
         mGraphPointsHash.Clear();
         mUnitLineGroups.Clear();
         mDrawLines.Clear();
      }

      /// <summary>
      /// Empties the chart. The paint that follows still draws the empty grid.
      /// </summary>
      public void ClearChart() {
         WipeData();
         Invalidate();
      }

      /// <summary>
      /// A managed entity gets its inventory name, plus a secondary suffix for a secondary virtual
      /// machine. The license manager gets a fixed resource string, and anything else gets an empty
      /// string.
      /// </summary>
      private static string GetMoLabel(QuabeVia.ManagedObject ob) {
         Vmomi.ManagedEntity me = ob as Vmomi.ManagedEntity;
         if (null != me) {
            string moLabel = me.Service.Inventory.GetName(me);
            Vmomi.VirtualMachine vm = me as Vmomi.VirtualMachine;
            if (null != vm && VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm)) {
               moLabel = moLabel + VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
            }
            return moLabel;
         }else if (ob is Vmomi.LicenseManager) {
            return VpxClient.Common.Localization.Resource.GetString("Performance.PerformanceView.License");
         } else {
            return "";
         }
      }

      /// <summary>
      /// offset counts every series across all metrics and becomes that line's index, used for its
      /// color and for the cache key of entity-level series. In stacked mode, moNum advances once
      /// per entity-level series, so mEntityNames needs one name for each such series.
      /// </summary>
      private void CalculateGraphLines() {
         try {
            if (mMetrics == null) {
               return;
            }
            int offset = 0;
            int moNum = 0;
            foreach (Vmomi.PerformanceManager.EntityMetric metric in mMetrics) {
               foreach (Vmomi.PerformanceManager.IntSeries series in metric.Value) {
                  GraphLineInfo line = CalculateSeries(metric, series, offset++);
                  // In stacked mode, entity-level series take their label from the supplied names,
                  // in the order they appear.
                  if (mStackedGraph && series.Id.Instance == "") {
                     line.instance = (string)mEntityNames[moNum];
                     ++moNum;
                  }
                  else {
                     line.instance = series.Id.Instance;
                     // Outside stacked mode, entity-level series are labelled with the first
                     // metric's entity, whatever entity they come from.
                     if (line.instance == "" && mMetrics.Count > 0) {
                        line.instance = GetMoLabel(mMetrics[0].Entity);
                     }
                  }
                  bool found = false;
                  // Lines join the first group whose unit key is equal. Comparing unit keys is
                  // what lets lines of one unit share a scale.
                  foreach (UnitLineGroup group in mUnitLineGroups) {
                     if (line.units == group.units) {
                        found = true;
                        group.lineInfos.Add(line);
                        break;
                     }
                  }
                  if (!found) {
                     UnitLineGroup group = new UnitLineGroup();
                     group.units = line.units;
                     group.unitLabel = line.unitLabel;
                     group.lineInfos.Add(line);
                     mUnitLineGroups.Add(group);
                     // Only the first two groups get a visible axis. Every later group keeps
                     // axisLoc None, and its lines are scaled to its own bounds with no axis line.
                     if (mUnitLineGroups.Count == 1) {
                        group.axisLoc = YAxisLocations.Left;
                     } else if (mUnitLineGroups.Count == 2) {
                        group.axisLoc = YAxisLocations.Right;
                     } else {
                        group.axisLoc = YAxisLocations.None;
                     }
                  }
               }
            } // foreach(metric);
            // Normalizing waits until every line is grouped, because a group's bounds depend on
            // all of its members.
            foreach (UnitLineGroup group in mUnitLineGroups) {
               group.NormalizeGraphPoints();
            }
         }
         catch (Exception e) {
            // Any failure is passed to the debug assert and then swallowed, keeping whatever lines
            // were already built.
            VpxDebug.Assert(false, e.Message, e.StackTrace);
         }
      }

      /// <summary>
      /// Builds or reuses the line for one series. The raw points, gap markers, min and max, unit
      /// and color are set here. Pixel conversion happens later, in NormalizeGraphPoints.
      /// </summary>
      protected GraphLineInfo CalculateSeries(Vmomi.PerformanceManager.EntityMetric metric, Vmomi.PerformanceManager.IntSeries series, int lineIndex) {
         GraphLineInfo line = null;
         // NOTE: min/max assumed type long even though series is vector<int>
         Vmomi.PerformanceManager.CounterInfo PerfCounter = mCounterData.GetCounterInfo(series.Id.CounterId);
         PointF[] graphPoints;
         // The key is the instance text followed by the counter id. Entity-level series (empty
         // instance) also carry their line index, so each entity keeps its own line. A series whose
         // key was already seen since the last WipeData reuses that earlier line object instead of
         // building a new one.
         string seriesKey = GetSeriesKey(series);
         if (series.Id.Instance == "") {
            seriesKey += "#" + lineIndex.ToString();
         }
         // A cache hit returns the existing line object unchanged and adds nothing to mDrawLines.
         if (mGraphPointsHash.Contains(seriesKey)) {
            line = (GraphLineInfo)mGraphPointsHash[seriesKey];
            graphPoints = line.graphPoints;
         } else {
            line = new GraphLineInfo();
            graphPoints = new PointF[series.Value.Count];
            Hashtable skipLines = new Hashtable();
            // Reads the first sample, so the series must not be empty. An empty series throws, and
            // CalculateGraphLines catches it. Min and max start from that value and widen with
            // each point.
            long minSeriesValue = series.Value[0], maxSeriesValue = series.Value[0];
            if (Util.IsUptimeMetric(PerfCounter)) {
               minSeriesValue /= 86400L;
               maxSeriesValue /= 86400L;
            }
            for (int i = 0; i < series.Value.Count; ++i) {
               if (Util.IsUptimeMetric(PerfCounter)) {
                  // Uptime counters are divided by the seconds in a day, which matches the days
                  // unit set below.
                  graphPoints[i].Y = series.Value[i] / 86400f;
               } else {
                  graphPoints[i].Y = series.Value[i];
               }
               // In stacked mode, each instance series is raised by the highest Y at the same
               // index among the instance lines already cached, so it sits above them.
               // Entity-level series are not raised.
               if (mStackedGraph && series.Id.Instance != "") {
                  graphPoints[i].Y += MaxStackedPoint(i);
               }
               // X holds seconds since the range start. The first sample measures from
               // mLastStartTime, and each later sample adds the gap since the previous one.
               if (i == 0) {
                  TimeSpan ts = metric.SampleInfo[i].Timestamp - mLastStartTime;
                  graphPoints[i].X = (float)ts.TotalSeconds;
               } else {
                  TimeSpan ts = metric.SampleInfo[i].Timestamp - metric.SampleInfo[i - 1].Timestamp;
                  // A gap of at least two sample intervals marks segment i-1 to i as skipped.
                  // Example: interval 20 s and samples 45 s apart gives 45 >= 40, so the line
                  // breaks there.
                  if ((int)Math.Round(ts.TotalSeconds) >= 2 * metric.SampleInfo[i].Interval) {
                     skipLines.Add(i - 1, false);
                  }
                  graphPoints[i].X = graphPoints[i - 1].X + (float)ts.TotalSeconds;
               }
               // Y is cast to int for these comparisons, so fractional day values are truncated
               // when tracking min and max.
               minSeriesValue = Math.Min((int)graphPoints[i].Y, minSeriesValue);
               maxSeriesValue = Math.Max((int)graphPoints[i].Y, maxSeriesValue);
            }
            line.graphPoints = graphPoints;
            // Extends the last point's X by the time from the last sample to the range end.
            // Example: range 10:00 to 11:00 with the last sample at 10:50 (X = 3000) gives 3000 +
            // 600 = 3600.
            TimeSpan endTimeOffset = mLastEndTime - metric.SampleInfo[graphPoints.Length - 1].Timestamp;
            line.lastEndTime = graphPoints[graphPoints.Length - 1].X + (float)endTimeOffset.TotalSeconds;
            line.skipLines = skipLines;
            line.series = series;
            if (Util.IsUptimeMetric(PerfCounter)) {
               line.units = "days";
            } else {
               line.units = PerfCounter.UnitInfo.Key;
               line.unitLabel = PerfCounter.UnitInfo.Label;
            }
            // Percent lines always span 0 to 10000, whatever their samples are.
            if (line.units == "percent") {
               line.minValue = 0;
               line.maxValue = 100 * 100;
            } else {
               line.minValue = minSeriesValue;
               line.maxValue = maxSeriesValue;
            }
            line.chart = this;
            // The color cycles through the palette by line index, so line indexes that differ by
            // the palette length share a color.
            line.color = Util.DrawingConstants.chartColors[lineIndex % Util.DrawingConstants.chartColors.Length];
            mGraphPointsHash.Add(seriesKey, line);
            // Only newly built lines join mDrawLines, so a cached line reused within one batch is
            // not stacked twice.
            if (mStackedGraph) {
               mDrawLines.Add(line);
            }
         }
         return line;
      }

      /// <summary>
      /// Returns the highest Y at index i among cached instance lines, or 0 when there are none.
      /// Lines with fewer than i+1 points are ignored. The values here are still raw because no
      /// group has been normalized yet.
      /// </summary>
      private float MaxStackedPoint(int i) {
         float maxPoint = 0;
         foreach (GraphLineInfo lineInfo in mGraphPointsHash.Values) {
            if (i < lineInfo.graphPoints.Length && lineInfo.series.Id.Instance != "") {
               maxPoint = Math.Max(maxPoint, lineInfo.graphPoints[i].Y);
            }
         }
         return maxPoint;
      }

      protected override void OnPaint(PaintEventArgs e) {
         base.OnPaint(e);
         PaintOnScreen(e.Graphics);
      }

      /// <summary>
      /// Renders the chart to an image. The points are rescaled from the control size to a plot
      /// sized for the bitmap, then the title, chart and legend are drawn. Finally, the points and
      /// mChartRect are rescaled back to the control's size. The caller owns and must dispose the
      /// returned bitmap.
      /// </summary>
      public Bitmap PaintOnBitmap(string chartTitle, string legendTitle1, string[] legendTitle2, Size bmpSize) {
         Size screenSize = Size;
         // The plot gets half the bitmap height, and the lower half is left for the legend.
         Size newSize = new Size(bmpSize.Width - 40, bmpSize.Height / 2);
         RescalePoints(screenSize, newSize);
         // Set after RescalePoints, which had reset mChartRect from newSize.
         mChartRect.Width = bmpSize.Width - RECT_SPACING;
         Bitmap bmp = new Bitmap(bmpSize.Width, bmpSize.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb555);
         Graphics g = Graphics.FromImage(bmp);
         g.Clear(Color.White);
         int locX = 10;
         int locY = 10;
         chartTitle += " - ";
         if (mMetrics != null) {
            // Only the first metric's entity appears in the title.
            chartTitle += GetMoLabel(mMetrics[0].Entity);
         }
         g.DrawString(chartTitle, mLegendLargeFont, Brushes.Black, locX, locY);
         mChartRect.Y = locY + 30;
         DoPaint(g);
         // The legend starts just below the plot area, which is half the bitmap height tall.
         int legendLocY = mChartRect.Y + bmpSize.Height / 2 + 10;
         DrawLegend(g, legendLocY, legendTitle1, legendTitle2);
         g.Dispose();
         RescalePoints(newSize, screenSize);
         // Restores mChartRect to the control's own layout after the bitmap-specific width and
         // top.
         CalculateChartRect(Size);
         return bmp;
      }

      /// <summary>
      /// legendTitle2 needs at least five entries, for the column headings at x 10, 90, 300, 600
      /// and 700. Each series row then shows a color swatch, instance name, counter label, rollup
      /// type and unit in those columns. Exceptions are logged, and the pen is disposed either way.
      /// </summary>
      private void DrawLegend(Graphics g, int locY, string legendTitle1, string[] legendTitle2) {
         int numRows = 0;
         int instanceNum = 0;
         Pen blackPen = new Pen(Brushes.Black);
         try {
            string instanceName = "";
            string label;
            string unitLabel;
            string rollupType;
            g.DrawString(legendTitle1, mLegendLargeFont, Brushes.Black, 10, locY);
            numRows++;
            Font regularLargeFont = new Font("Tahoma", (int)mLegendLargeFont.Size, FontStyle.Regular);
            int locYX = locY + (numRows + 1) * 12;
            g.DrawString(legendTitle2[0], regularLargeFont, Brushes.Black, 10, locYX);
            g.DrawString(legendTitle2[1], regularLargeFont, Brushes.Black, 90, locYX);
            g.DrawString(legendTitle2[2], regularLargeFont, Brushes.Black, 300, locYX);
            g.DrawString(legendTitle2[3], regularLargeFont, Brushes.Black, 600, locYX);
            g.DrawString(legendTitle2[4], regularLargeFont, Brushes.Black, 700, locYX);
            numRows++;
            foreach (Vmomi.PerformanceManager.EntityMetric metric in mMetrics) {
               foreach (Vmomi.PerformanceManager.IntSeries series in metric.Value) {
                  Vmomi.PerformanceManager.MetricId mId = series.Id;
                  Vmomi.PerformanceManager.CounterInfo PerformanceCounter = mCounterData.GetCounterInfo(mId.CounterId);
                  Color lineColor = GetLineColor(mId);
                  // Entity-level series use the label of their own entity here, unlike the chart
                  // lines.
                  if (mId.Instance == "") {
                     instanceName = GetMoLabel(metric.Entity);
                  } else {
                     instanceName = mId.Instance;
                  }
                  label = PerformanceCounter.NameInfo.Label;
                  unitLabel = Resource.GetString("Performance.CounterUnit." + PerformanceCounter.UnitInfo.Key);
                  rollupType = TypeOps.ServerGivenEnumName(PerformanceCounter.RollupType_);
                  // A resource string starting with "XXX" is treated as a missing unit, and the
                  // counter's own unit label is used instead.
                  if (unitLabel.StartsWith("XXX")) { //A unit we didn't anticipate
                     VpxDebug.Assert(true, "missing unit resource: Performance.CounterUnit." + PerformanceCounter.UnitInfo.Key);
                     unitLabel = PerformanceCounter.UnitInfo.Label;
                  }
                  // Series rows are spaced 18 px apart, below the heading rows.
                  locYX = locY + (numRows + 1) * 18;
                  Rectangle r = new Rectangle(15, locYX + 2, 14, 14);
                  using (SolidBrush brush = new SolidBrush(lineColor)) {
                     g.FillRectangle(brush, r);
                     g.DrawRectangle(blackPen, r);
                  }
                  g.DrawString(instanceName, Font, Brushes.Black, 90, locYX);
                  g.DrawString(label, Font, Brushes.Black, 300, locYX);
                  g.DrawString(rollupType, Font, Brushes.Black, 600, locYX);
                  g.DrawString(unitLabel, Font, Brushes.Black, 700, locYX);
                  numRows++;
               }
               instanceNum++;
            }
         }
         catch (Exception e) {
            Log.Trace(e.ToString());
         }
         finally {
            if (blackPen != null) {
               blackPen.Dispose();
            }
         }

      }

      /// <summary>
      /// Paint failures are logged, so one bad frame does not raise out of OnPaint.
      /// </summary>
      private void PaintOnScreen(Graphics g) {
         try {
            g.Clear(Color.White);
            DoPaint(g);
         }
         catch (Exception e) {
            Log.Trace(e.ToString());
         }
      }

      /// <summary>
      /// Draws in layers: grids first, then the axes and tick labels, then the data lines, and the
      /// hover box last, so each layer covers the one before.
      /// </summary>
      private void DoPaint(Graphics g) {
         try {
            // Without data, both grids are still drawn, but no axes or labels are.
            if (mUnitLineGroups.Count == 0) {
               // We want nice gridlines even if we have no data.
               DrawXGrid(g);
               DrawYGrid(g);
            }
            if (mUnitLineGroups.Count > 0) {
               DrawXAxis(g);
               DrawXUnits(g);
               // Have to draw ticks after normal axis, otherwise left axis can overshadow down to 0 (shortly)
               HorizontalTickDraw(g, null, null, GetTimeTolerance(g), Axis.X);
            }
            DrawYGrid(g);
            // Each group draws its axis, unit label and tick labels. Groups with axisLoc None draw
            // no axis line, but their unit label and ticks go on the right side.
            foreach (UnitLineGroup group in mUnitLineGroups) {
               DrawYAxis(g, group);
               DrawYUnits(g, group);
               HorizontalTickDraw(g, null, group, Util.DrawingConstants.MajorGridLineTol, Axis.Y);
            }
            // Now that we've drawn all the axes, we should draw the graph over it all
            int i = 0;
            // Plain lines are drawn group by group, in the order the lines were added.
            if (!mStackedGraph) {
               foreach (UnitLineGroup group in mUnitLineGroups) {
                  foreach (GraphLineInfo line in group.lineInfos) {
                     PaintLine(g, line, i++);
                  }
               }
            }
            else {
               // An entity-level line, and the first instance line after it, are filled down to
               // the chart bottom. Each later instance line is filled down to the line before it
               // in mDrawLines, which forms bands.
               bool first = true;
               for (i = 0; i < mDrawLines.Count; i++) {
                  GraphLineInfo line = (GraphLineInfo)mDrawLines[i];
                  if (first || line.series.Id.Instance == "") {
                     if (line.series.Id.Instance == "") {
                        first = true;
                     } else {
                        first = false;
                     }
                     PaintStackedLine(g, line, null, i);
                  }
                  else {
                     PaintStackedLine(g, (GraphLineInfo)mDrawLines[i], (GraphLineInfo)mDrawLines[i - 1], i);
                  }
               }
            }
            //The graphs need to be refreshed, calculate positions for tool tip
            mMousePoint = PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            // The box appears only while the mouse is inside the plot, data exists and the init
            // timer has set mShowToolTip. Starting the show timer leads to the box being hidden
            // again.
            if (mChartRect.Contains(mMousePoint) && mUnitLineGroups.Count > 0 && mShowToolTip) {
               DrawChartInfo(g);
               mToolTipShowTimer.Start();
            }
         }
         catch (Exception ex) {
            Log.Trace(ex);
         }
      }

      /// <summary>
      /// Finds the sample index nearest the mouse X and picks lines near the mouse. It sizes a box
      /// from their measured text and places it at the mouse, flipping it left or up when it would
      /// run past the plot. The box shows the first metric's timestamp at that index, then one row
      /// per chosen line.
      /// </summary>
      private void DrawChartInfo(Graphics g) {
         int i = 0;
         int height;
         int width = 0;
         string timeStr = "dummy";
         Point posPoint;
         posPoint = new Point();
         Pen blackPen = new Pen(Color.Black);
         try {
            ArrayList closestLines = new ArrayList();
            i = GetGraphXPosition();
            ComputeClosestInfoLines(g, i, closestLines, ref width);
            if (closestLines.Count == 0) {
               return;
            }
            height = 30 + closestLines.Count * (int)Font.GetHeight();
            // The horizontal check uses a fixed 300 px allowance, not the measured box width.
            if (mMousePoint.X + 300 <= mChartRect.Width) {
               posPoint.X = mMousePoint.X;
            } else {
               posPoint.X = mMousePoint.X - width;
            }
            if (mMousePoint.Y + height <= mChartRect.Height) {
               posPoint.Y = mMousePoint.Y;
            } else {
               posPoint.Y = mMousePoint.Y - height;
            }
            mInfoRect = new Rectangle(posPoint.X, posPoint.Y, width, height);
            Color fillColor = Color.FromArgb(100, Color.Beige);
            using (SolidBrush backgroundFillBrush = new SolidBrush(fillColor)) {
               g.FillRectangle(backgroundFillBrush, mInfoRect);
            }
            g.DrawRectangle(blackPen, mInfoRect);
            timeStr = mMetrics[0].SampleInfo[i].Timestamp.ToString();
            g.DrawString(timeStr, Font, Brushes.Black, mInfoRect.X + 10, mInfoRect.Y + 10);
            DrawClosestInfoLines(g, i, closestLines);
         }
         finally {
            if (blackPen != null) {
               blackPen.Dispose();
            }
         }
      }

      /// <summary>
      /// Uses the first line of the first group as the time reference for all lines. It scans to
      /// the first point at or right of the mouse X, then steps back one when the previous point is
      /// closer. Example: points at X 100, 130 and 160 with the mouse at 120 stop the scan at index
      /// 1, and since 10 &gt; 20 is false, index 1 is kept. Returns -1 if anything throws.
      /// </summary>
      private int GetGraphXPosition() {
         try {
            int i = 0;
            if (mUnitLineGroups != null) {
               //Note: Time only scales across one axis in the current framework.
               GraphLineInfo bestMatchLineInfo = (GraphLineInfo)((UnitLineGroup)mUnitLineGroups[0]).lineInfos[0];
               for (i = 0; i < bestMatchLineInfo.graphPoints.Length - 1; i++) {
                  if (bestMatchLineInfo.graphPoints[i].X >= mMousePoint.X) {
                     break;
                  }
               }
               // When no point reaches the mouse X, the scan ends on the last index, which is then
               // compared with the one before it.
               if (i > 0 && Math.Abs((int)bestMatchLineInfo.graphPoints[i].X - mMousePoint.X) > Math.Abs((int)bestMatchLineInfo.graphPoints[i - 1].X - mMousePoint.X)) {
                  --i;
               }
            }
            return i;
         }
         catch (Exception e) {
            VpxDebug.Assert(false, e.Message, e.StackTrace);
            Log.Trace(e.ToString());
            return -1;
         }
      }

      /// <summary>
      /// Fills closestLines and sets width to the widest label plus 15 px. It returns the distance
      /// limit it used, or -1 after an exception.
      /// </summary>
      private int ComputeClosestInfoLines(Graphics g, int i, ArrayList closestLines, ref int width) {
         int distance = 0, lineDist = 0;
         int labelWidth = 0;
         int closestLineWidth = 0;
         string minText = "";

         try {
            // For stacked graphs it keeps the one line whose point lies the smallest positive
            // distance above the mouse, which is the upper edge of the band under the cursor. On a
            // tie the line found first is kept.
            if (mStackedGraph) {
               //Graphs are stacked, so give the topmost one
               distance = 10000; //Max screensize
               foreach (UnitLineGroup group in mUnitLineGroups) {
                  foreach (GraphLineInfo lineInfo in group.lineInfos) {
                     lineDist = mMousePoint.Y - (int)lineInfo.graphPoints[i].Y;
                     if (lineDist <= distance && lineDist > 0) {
                        if (lineDist == distance) {
                           if (closestLines.Count == 0) {
                              closestLines.Add(lineInfo);
                           }
                        }
                        else {
                           distance = lineDist;
                           closestLines.Clear();
                           closestLines.Add(lineInfo);
                        }
                     }
                  }
               }
            }
            else {
               //Scale in the y-direction - scaling in 2D is not trivial
               distance = 250;
               // Outside stacked mode, each line whose point is within 250 px vertically is added,
               // up to five lines. Both breaks leave only the current group's loop.
               foreach (UnitLineGroup group in mUnitLineGroups) {
                  foreach (GraphLineInfo lineInfo in group.lineInfos) {
                     if (closestLines.Count >= 5) {
                        break;
                     }
                     if (i >= lineInfo.graphPoints.Length) {
                        break;
                     }
                     lineDist = Math.Abs((int)lineInfo.graphPoints[i].Y - mMousePoint.Y);
                     if (lineDist <= distance) {
                        closestLines.Add(lineInfo);
                     }
                  }
               }
            }
            // Each chosen line's label is measured with the same text that DrawInfoLine later
            // draws, so the box fits its rows.
            foreach (GraphLineInfo closestLine in closestLines) {
               if (closestLine.series.Value.Count > i) {
                  Vmomi.PerformanceManager.MetricId mId = closestLine.series.Id;
                  Vmomi.PerformanceManager.CounterInfo PerformanceCounter = mCounterData.GetCounterInfo(mId.CounterId);
                  minText = ComputeLineString(mId, (int)closestLine.series.Value[i], mInstanceNameMap.GetInstanceName(PerformanceCounter, mId));
               }
               labelWidth = (int)g.MeasureString(minText, Font).Width;
               if (labelWidth > closestLineWidth) {
                  closestLineWidth = labelWidth;
               }
            }
            width = closestLineWidth + 15;
            return distance;
         }
         catch (Exception e) {
            VpxDebug.Assert(false, e.Message, e.StackTrace);
            Log.Trace(e.ToString());
            return -1;
         }
      }

      /// <summary>
      /// A negative sample value gives the not-available format, with the counter label and
      /// instance. Otherwise the value goes through Util.AdjustMetricValues for its unit and is
      /// formatted with the localized unit label, and uptime counters use the days label.
      /// </summary>
      private string ComputeLineString(Vmomi.PerformanceManager.MetricId mId, int val, string instanceName) {
         Vmomi.PerformanceManager.CounterInfo PerformanceCounter = mCounterData.GetCounterInfo(mId.CounterId);
         if (val < 0) {
            return string.Format(Resource.GetString("Performance.MetricChart.LabelInstanceNameNA"), PerformanceCounter.NameInfo.Label,instanceName);
         }
         double valueAdj = val;
         string unitLabel = "";
         string units = PerformanceCounter.UnitInfo.Key;
         if (Util.IsUptimeMetric(PerformanceCounter)) {
            units = "days";
         }
         valueAdj = Util.AdjustMetricValues(valueAdj, PerformanceCounter.UnitInfo.Key, Util.IsUptimeMetric(PerformanceCounter));
         unitLabel = Resource.GetString("Performance.CounterUnit." + units);
         if (unitLabel.StartsWith("XXX")) { //A unit we didn't anticipate
            VpxDebug.Assert(true, "missing unit resource: Performance.CounterUnit." + units);
            unitLabel = PerformanceCounter.UnitInfo.Label;
         }
         return string.Format(Resource.GetString("Performance.MetricChart.LabelInstanceNameLabel"), PerformanceCounter.NameInfo.Label, instanceName, valueAdj, unitLabel);
      }

      /// <summary>
      /// Draws one row per chosen line. Outside stacked mode, a 6 px dot in the line's color also
      /// marks the sample on the line. Lines with too few samples are logged and skipped.
      /// </summary>
      private void DrawClosestInfoLines(Graphics g, int i, ArrayList closestLines) {
         int no = 0;
         using (Pen p = new Pen(Brushes.Black)) {
            foreach (GraphLineInfo closestLine in closestLines) {
               Vmomi.PerformanceManager.MetricId mId = closestLine.series.Id;
               Vmomi.PerformanceManager.CounterInfo PerformanceCounter = mCounterData.GetCounterInfo(mId.CounterId);
               Color fillColor = GetLineColor(mId);
               if (closestLine.series.Value.Count > i) {
                  string instanceName = mInstanceNameMap.GetInstanceName(PerformanceCounter, mId);
                  DrawInfoLine(g, p, closestLine.series.Id, (int)closestLine.series.Value[i], no++, instanceName, fillColor);
                  // Mark the selected point on the graph
                  if (!mStackedGraph) {
                     PointF markPt = new PointF(closestLine.graphPoints[i].X, closestLine.graphPoints[i].Y);
                     using (SolidBrush MarkPtFillBrush = new SolidBrush(fillColor)) {
                        g.FillEllipse(MarkPtFillBrush, markPt.X - 3, markPt.Y - 3, 6, 6);
                     }
                  }
               } else {
                  Log.Trace("Counter " + closestLine.series.Id.CounterId + " for " + closestLine.series.Id.Instance +
                            "has missing data points.");
               }
            }
         }
      }

      /// <summary>
      /// Row number no is placed (no + 2) * 12 px below the box top, below the timestamp. An 8 px
      /// swatch at x + 10 comes before the text at x + 20.
      /// </summary>
      private void DrawInfoLine(Graphics g, Pen p, Vmomi.PerformanceManager.MetricId mId, int val, int no, string instanceName, Color fillColor) {
         try {
            string s = ComputeLineString(mId, val, instanceName);
            g.DrawString(s, Font, Brushes.Black, mInfoRect.X + 20, mInfoRect.Y + (no + 2) * 12);
            Rectangle colorRect = new Rectangle(mInfoRect.X + 10, mInfoRect.Y + (no + 2) * 12 + 2, 8, 8);
            using (SolidBrush backgroundFillBrush = new SolidBrush(fillColor)) {
               g.FillRectangle(backgroundFillBrush, colorRect);
               g.DrawRectangle(p, colorRect);
            }

         }
         catch (Exception ex) {
            VpxDebug.Assert(false, ex.Message, ex.StackTrace);
            Log.Trace(ex.ToString());
         }
      }

      /// <summary>
      /// The minimum spacing for major time lines is the width of the start time's label plus 10
      /// px, so neighbouring labels keep a gap.
      /// </summary>
      private int GetTimeTolerance(Graphics g) {
         return (int)g.MeasureString(Util.GetTimeString(mLastStartTime, mLastEndTime, mLastStartTime), Font).Width + 10;
      }
      /// <summary>
      /// A selected series gets a 2 px pen. When any selection exists, unselected series fade to
      /// alpha 102 at 1.2 px, and with no selection every line is 1 px. Segments listed in
      /// skipLines are left out, and drawing is clipped to the plot.
      /// </summary>
      protected void PaintLine(Graphics g, GraphLineInfo line, int lineIndex) {
         g.SmoothingMode = SmoothingMode.AntiAlias;
         bool selected = false;
         if (mSelectedMetrics != null) {
            foreach (Vmomi.PerformanceManager.MetricId selectedMetric in mSelectedMetrics) {
               if (line.series.Id.CounterId == selectedMetric.CounterId && line.series.Id.Instance == selectedMetric.Instance) {
                  selected = true;
                  break;
               }
            }
         }
         Color color = line.color;
         float penWidth = 1F;
         if (selected) {
            penWidth = 2;
         }
         else if (mSelectedMetrics != null) {
            color = Color.FromArgb(102, color.R, color.G, color.B);
            penWidth = 1.2f;
         }
         using (Pen p = new Pen(color, penWidth)) {
            try {
               g.SetClip(mChartRect);
               for (int i = 0; i < line.graphPoints.Length - 1; i++) {
                  if (!line.skipLines.ContainsKey(i)) {
                     g.DrawLine(p, line.graphPoints[i], line.graphPoints[i + 1]);
                  }
               }
               g.ResetClip();
               g.SmoothingMode = SmoothingMode.None;
            } finally {
               if (p != null) {
                  p.Dispose();
               }
            }
         }
      }

      /// <summary>
      /// Draws the line and fills the area under it: down to the chart bottom when prevLine is
      /// null, or down to prevLine otherwise. Each run of unbroken segments becomes one polygon. It
      /// starts at a base point, follows this line and comes back along the base, either the bottom
      /// corner or prevLine in reverse. The fill alpha is 120 by default, 255 when selected and 70
      /// when faded.
      /// </summary>
      protected void PaintStackedLine(Graphics g, GraphLineInfo line, GraphLineInfo prevLine, int lineIndex) {
         g.SmoothingMode = SmoothingMode.AntiAlias;
         bool selected = false;
         if (mSelectedMetrics != null) {
            foreach (Vmomi.PerformanceManager.MetricId selectedMetric in mSelectedMetrics) {
               if (line.series.Id.CounterId == selectedMetric.CounterId && line.series.Id.Instance == selectedMetric.Instance) {
                  selected = true;
                  break;
               }
            }
         }
         Color color = line.color;
         float penWidth = 1F;
         int alpha = 120;
         if (selected) {
            penWidth = 2;
            alpha = 255;
         }
         else if (mSelectedMetrics != null) {
            color = Color.FromArgb(102, color.R, color.G, color.B);
            penWidth = 1.2f;
            alpha = 70;
         }
         PointF[] pts;
         if (prevLine == null) {
            // With the bottom as base, the polygon needs the line's points plus two corner points.
            // With prevLine as base, it needs the points of both lines.
            pts = new PointF[line.graphPoints.Length + 2];
         }
         else {
            pts = new PointF[2 * (line.graphPoints.Length)];
         }
         using (Pen p = new Pen(color, penWidth)) {
            try {
               g.SetClip(mChartRect);
               int count = 0;
               int jump = 0;
               int fillStart = 0;
               int i;
               for (i = 0; i < line.graphPoints.Length - 1; i++) {
                  if (!line.skipLines.ContainsKey(i)) {
                     // A new polygon begins at its base point, and fillStart records where this
                     // run starts on prevLine.
                     if (count == 0) {
                        if (prevLine == null) {
                           pts[count++] = new PointF(line.graphPoints[i].X, mChartRect.Bottom);
                        }
                        else {
                           pts[count++] = prevLine.graphPoints[i];
                        }
                        fillStart = i;
                     }
                     g.DrawLine(p, line.graphPoints[i], line.graphPoints[i + 1]);
                     pts[count++] = line.graphPoints[i];
                  }
                  else {
                     // At a skipped segment, the run closes at point i, is filled, and a fresh
                     // buffer sized for the remaining points is started.
                     pts[count++] = line.graphPoints[i];
                     if (prevLine == null) {
                        pts[count++] = new PointF(line.graphPoints[i].X, mChartRect.Bottom);
                     }
                     else {
                        // Walks prevLine back from i to just after fillStart, because the point at
                        // fillStart was already added as the polygon's first point.
                        for (jump = i; jump > fillStart; jump--) {
                           pts[count++] = prevLine.graphPoints[jump];
                        }
                     }
                     PointF[] shortPoints = new PointF[count];
                     for (int j = 0; j < count; j++) {
                        shortPoints[j] = pts[j];
                     }
                     using (SolidBrush BackgroundFillBrush = new SolidBrush(Color.FromArgb(alpha, color.R, color.G, color.B))) {
                        g.FillPolygon(BackgroundFillBrush, shortPoints);
                     }
                     count = 0;
                     if (prevLine == null) {
                        pts = new PointF[line.graphPoints.Length - i + 1];
                     }
                     else {
                        pts = new PointF[2 * (line.graphPoints.Length - i - 1)];
                     }
                  }
               }
               // After the loop, i is the last index, and the final run is closed and filled the
               // same way.
               pts[count++] = line.graphPoints[i];
               if (prevLine == null) {
                  pts[count++] = new PointF(line.graphPoints[i].X, mChartRect.Bottom);
               }
               else {
                  for (jump = i; jump > fillStart; jump--) {
                     pts[count++] = prevLine.graphPoints[jump];
                  }
               }
               using (SolidBrush BackgroundFillBrush = new SolidBrush(Color.FromArgb(alpha, color.R, color.G, color.B))) {
                  g.FillPolygon(BackgroundFillBrush, pts);
               }

               g.ResetClip();
               g.SmoothingMode = SmoothingMode.None;
            }
            catch (Exception e) {
               VpxDebug.Assert(false, e.Message, e.StackTrace);
               Log.Trace(e.ToString());
            } finally {
               if (p != null) {
                  p.Dispose();
               }
            }
         }
      }

      /// <summary>
      /// Minor vertical lines use the fixed minor spacing. Major lines use the time label width, so
      /// they are drawn over the minor ones.
      /// </summary>
      protected void DrawXGrid(Graphics g) {
         g.SmoothingMode = SmoothingMode.AntiAlias;
         using (Pen minorGridPen = new Pen(Util.DrawingConstants.MinorGridColor)) {
            HorizontalLineDraw(g, minorGridPen, Util.DrawingConstants.MinorGridLineTol, Axis.X);
         }
         using (Pen majorGridPen = new Pen(Util.DrawingConstants.MajorGridColor)) {
            HorizontalLineDraw(g, majorGridPen, GetTimeTolerance(g), Axis.X);
         }
      }
      private void DrawYGrid(Graphics g) {
         g.SmoothingMode = SmoothingMode.AntiAlias;
         using (Pen minorGridPen = new Pen(Util.DrawingConstants.MinorGridColor)) {
            HorizontalLineDraw(g, minorGridPen, Util.DrawingConstants.MinorGridLineTol, Axis.Y);
         }
         using (Pen majorGridPen = new Pen(Util.DrawingConstants.MajorGridColor)) {
            HorizontalLineDraw(g, majorGridPen, Util.DrawingConstants.MajorGridLineTol, Axis.Y);
         }
      }
      /// <summary>
      /// For Axis.Y the start segment is the left edge, which is split vertically while horizontal
      /// lines are drawn to the right edge. For Axis.X the bottom edge is split, and vertical lines
      /// are drawn to the top.
      /// </summary>
      private void HorizontalLineDraw(Graphics g, Pen pen, int tolerance, Axis axis) {
         g.SmoothingMode = SmoothingMode.AntiAlias;
         Point pt1;
         Point pt2;
         if (axis == Axis.Y) { //Draw Horizontal Lines
            pt1 = new Point(mChartRect.Left, mChartRect.Top);
            pt2 = new Point(mChartRect.Left, mChartRect.Bottom);
         } else { //Draw Vertical Lines
            pt1 = new Point(mChartRect.Left, mChartRect.Bottom);
            pt2 = new Point(mChartRect.Right, mChartRect.Bottom);
         }
         HorizDrawRecurse(g, pen, tolerance, 0, 0, null, pt1, pt2, true, false, axis);
         g.SmoothingMode = SmoothingMode.None;
      }

      /// <summary>
      /// The Y branch labels a group's axis through HorizDrawRecurse. The X branch draws time
      /// gridlines and labels directly from the interval chosen by GetXInterval.
      /// </summary>
      private void HorizontalTickDraw(Graphics g, Pen pen, UnitLineGroup group, int tolerance, Axis axis) {
         Point pt1, pt2;
         long min = 0, max = 0;
         long tick = 0;
         if (axis == Axis.Y) {
            //Draw Horizontal Lines
            pt1 = new Point(mChartRect.Left, mChartRect.Top);
            pt2 = new Point(mChartRect.Left, mChartRect.Bottom);
            min = group.minValue;
            max = group.maxValue;
            // Percent groups use minValue and maxValue, which are fixed at 0 and 10000. Other
            // groups use the rounded bounds, and nothing is drawn when the max is 0.
            if (group.units != "percent") {
               min = group.roundedMin;
               max = group.roundedMax;
            }
            if (max != 0) {
               // The segment runs top to bottom with the value range max to min, so each midpoint
               // value matches its pixel.
               HorizDrawRecurse(g, pen, tolerance, min, max, group, pt1, pt2, false, true, axis);
            }
         } else {
            //Draw Vertical Lines
            pt1 = new Point(mChartRect.Right, mChartRect.Bottom);
            pt2 = new Point(mChartRect.Left, mChartRect.Bottom);
            Point breakPt1 = new Point(pt1.X, mChartRect.Top);
            Point breakPt2 = new Point(pt2.X, mChartRect.Top);

            pen = new Pen(Util.DrawingConstants.MajorGridColor);
            Pen minorGridPen = new Pen(Util.DrawingConstants.MinorGridColor);
            int right = mChartRect.X + mChartRect.Width;
            bool dayChange = false;
            DateTime roundedTime = new DateTime();
            TimeSpan interval = new TimeSpan();
            // roughInterval is the pixel width of one interval, and roundedTime is the first major
            // line's time.
            double roughInterval = GetXInterval(ref roundedTime, ref interval);
            int half = (int)Math.Round(roughInterval / 2.0);
            min = roundedTime.Ticks;
            tick = min;
            g.DrawLine(pen, pt1, breakPt1);
            g.DrawLine(pen, pt2, breakPt2);
            double preciseX;
            double preciseXhalf;
            Point oldPt = new Point();
            Point lastMinorTick = new Point();
            oldPt = pt2;
            lastMinorTick = pt2;
            Point minorTick = new Point(oldPt.X - Util.DrawingConstants.MajorGridLineTol, oldPt.Y);
            Point lastMajorTick = new Point();
            // Positions the first major line in proportion to its time after the start. Example:
            // plot width 600 gives 50 px per interval, and with a 5-minute interval and
            // roundedTime 2 minutes after the start, offset = 50 * 2 / 5 = 20 px.
            double offset = roughInterval * (roundedTime.Subtract(mLastStartTime).Ticks) / interval.Ticks;
            preciseX = pt2.X + offset;
            oldPt.X = (int)Math.Round(preciseX);
            breakPt2.X = oldPt.X;
            // A minor line half an interval before the first major line is drawn only if there is
            // room for it.
            if ((offset > half) && (oldPt.X - half >= Util.DrawingConstants.MinorGridLineTol)) {
               g.DrawLine(minorGridPen, new Point(oldPt.X - half, oldPt.Y), new Point(breakPt2.X - half, breakPt2.Y));
               lastMajorTick.X = oldPt.X - half;
            }
            // Each pass draws one major line, labelled only when it is at least MajorGridLineTol
            // past the last labelled one. Minor lines follow at half intervals, each kept only
            // when it is at least MinorGridLineTol past the last line drawn.
            while (tick < mLastEndTime.Ticks && oldPt.X < right) {
               dayChange = false;
               if ((oldPt.X - minorTick.X) >= Util.DrawingConstants.MajorGridLineTol) {
                  DrawXTick(g, new DateTime(tick), oldPt);
                  g.DrawLine(pen, oldPt, breakPt2);
                  minorTick.X = oldPt.X;
                  dayChange = true;
                  lastMajorTick.X = oldPt.X;
               }
               preciseXhalf = preciseX + roughInterval / 2.0;
               lastMinorTick.X = oldPt.X + half;
               breakPt2.X = lastMinorTick.X;
               if (!dayChange && lastMinorTick.X - lastMajorTick.X >= Util.DrawingConstants.MinorGridLineTol && lastMinorTick.X - half > pt2.X) {
                  g.DrawLine(minorGridPen, new Point(lastMinorTick.X - half, oldPt.Y), new Point(breakPt2.X - half, breakPt2.Y));
                  lastMajorTick.X = lastMinorTick.X - half;
               }
               // Minor lines advance by half an interval from a running double, so rounding errors
               // do not build up across the plot.
               while (lastMinorTick.X <= oldPt.X + roughInterval) {
                  if (lastMinorTick.X - lastMajorTick.X >= Util.DrawingConstants.MinorGridLineTol && lastMinorTick.X < right) {
                     g.DrawLine(minorGridPen, new Point(lastMinorTick.X, lastMinorTick.Y), new Point(breakPt2.X, breakPt2.Y));
                     lastMajorTick.X = lastMinorTick.X;
                  }
                  preciseXhalf = preciseXhalf + roughInterval / 2.0;
                  lastMinorTick.X = (int)Math.Round(preciseXhalf);
                  breakPt2.X = lastMinorTick.X;
               }
               tick += interval.Ticks;
               preciseX = preciseX + roughInterval;
               oldPt.X = (int)Math.Round(preciseX);
               breakPt2.X = oldPt.X;
            }
         }
      }
      /// <summary>
      /// For Current, Historical and Custom ranges the pixel spacing is one twelfth of the plot
      /// width. Other range types get -1, and the refs are left unchanged. Current uses 5-minute
      /// steps, starting at the next 5-minute mark: 10:07 becomes 10:10, while exactly 10:05:00
      /// stays.
      /// </summary>
      private double GetXInterval(ref DateTime roundedTime, ref TimeSpan tspan) {
         DateTime roundedStart;
         double roughInterval = -1;
         switch (mChartType) {
            case PerformanceView.RangeTypes.Current:
               roughInterval = mChartRect.Width / 12.0;
               tspan = new TimeSpan(0, 0, 5, 0);
               roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day, mLastStartTime.Hour,
                                          (mLastStartTime.Minute - mLastStartTime.Minute % 5), 0 , 0);
               if (!roundedStart.Equals(mLastStartTime)) { //Round up to the nearest interval
                  roundedTime = roundedStart.AddMinutes(5);
               } else {
                  roundedTime = roundedStart;
               }
               break;
            case PerformanceView.RangeTypes.Historical:
            case PerformanceView.RangeTypes.Custom:
               roughInterval = mChartRect.Width / 12.0;
               // For Historical and Custom ranges, one step is a twelfth of the range. The size of
               // that step chooses how the start is floored and how far it is then moved forward.
               tspan = new TimeSpan((long)((mLastEndTime.Ticks - mLastStartTime.Ticks) / 12.0));
               if (tspan < new TimeSpan(0, 5, 0)) {
                  roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day, mLastStartTime.Hour,
                                              (mLastStartTime.Minute - mLastStartTime.Minute % 5), 0, 0);
                  if (!roundedStart.Equals(mLastStartTime)) { //Round up to the nearest interval
                     long numIntervals = Util.roundedNum(tspan.Ticks / TimeSpan.TicksPerMinute, true);
                     roundedTime = roundedStart.AddMinutes(numIntervals);
                  } else {
                     roundedTime = roundedStart;
                  }
               } else if (tspan < new TimeSpan(2, 0, 0)) {
                  //Between 5 minutes and 2 hours
                  roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day, mLastStartTime.Hour,
                                             0 , 0, 0);
                  if (!roundedStart.Equals(mLastStartTime)) {//Round up to the nearest interval
                     long numIntervals = Util.roundedNum(tspan.Ticks / TimeSpan.TicksPerMinute, true);
                     roundedTime = roundedStart.AddMinutes(numIntervals);
                  } else {
                     roundedTime = roundedStart;
                  }
               } else if (tspan < new TimeSpan(12, 0, 0)) {
                  //Between 2 hours and half a day
                  roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day,
                                           (mLastStartTime.Hour - mLastStartTime.Hour % 12), 0 , 0, 0);
                  if (!roundedStart.Equals(mLastStartTime)) { //Round up to the nearest interval
                     long numIntervals = Util.roundedNum(tspan.Ticks / TimeSpan.TicksPerHour, true);
                     roundedTime = roundedStart.AddHours(numIntervals);
                  } else {
                     roundedTime = roundedStart;
                  }
               } else if (tspan < new TimeSpan(2, 0, 0, 0)) {
                  //Between half a day and two days
                  roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day,
                                           0, 0 , 0, 0);
                  if (!roundedStart.Equals(mLastStartTime)) { //Round up to the nearest interval
                     long numIntervals = Util.roundedNum(tspan.Ticks / TimeSpan.TicksPerHour, true);
                     roundedTime = roundedStart.AddHours(numIntervals);
                  } else {
                     roundedTime = roundedStart;
                  }
               } else if (tspan < new TimeSpan(30, 0, 0 , 0)) {
                  //Between two and 30 days
                  roundedStart = new DateTime(mLastStartTime.Year, mLastStartTime.Month, mLastStartTime.Day,
                                           0, 0 , 0, 0);
                  if (!roundedStart.Equals(mLastStartTime)) { //Round up to the nearest interval
                     roundedTime = roundedStart.AddDays(1);
                  } else {
                     roundedTime = roundedStart;
                  }
               } else {
                  //More than 30 days
                  roundedStart = new DateTime(mLastStartTime.Year, 1 , 1, 0, 0 , 0);
                  if (!roundedStart.Equals(mLastStartTime)) {
                     roundedTime = roundedStart.AddMonths(1);
                  } else {
                     roundedTime = roundedStart;
                  }
               }
               break;
            default:
               break;
         }
         return roughInterval;
      }
      /// <summary>
      /// Subdivides a segment: it stops once the segment is shorter than tol, and otherwise draws
      /// lines from both ends across the plot if drawLines is set. If drawTicks is set, it labels
      /// the midpoint with the mean value when the midpoint is at least tol from pt1 and the mean
      /// has at most two decimals. It then recurses into each half with the matching half of the
      /// range. Example: 0..1000 over 200 px labels 500, then 750 and 250 if 50 px reaches tol.
      /// </summary>
      private void HorizDrawRecurse(Graphics g, Pen pen, int tol, double minVal, double maxVal, UnitLineGroup group, Point pt1, Point pt2, bool drawLines, bool drawTicks, Axis axis) {
         Point axisPoint1, axisPoint2;
         if (Util.Distance(pt1, pt2) < tol) {
            return;
         }
         if (axis == Axis.Y) {
            axisPoint1 = new Point(mChartRect.Right, pt1.Y);
            axisPoint2 = new Point(mChartRect.Right, pt2.Y);
         } else {
            axisPoint1 = new Point(pt1.X, mChartRect.Top);
            axisPoint2 = new Point(pt2.X, mChartRect.Top);
         }
         if (drawLines) {
            g.DrawLine(pen, pt1, axisPoint1);
            g.DrawLine(pen, pt2, axisPoint2);
         }
         Point midpoint = Util.MiddlePoint(pt1, pt2);
         double middleVal = (maxVal + minVal)/2.0;
         if (drawTicks && (Util.Distance(pt1, midpoint) >= tol && (NumDigitsAfterDecimalPoint(middleVal) <= 2))) {
            if (axis == Axis.Y) {
               if (group.axisLoc == YAxisLocations.Left){
                  DrawYTick(g, group, middleVal, midpoint);
               } else {
                  DrawYTick(g, group, middleVal, new Point(mChartRect.Right, midpoint.Y));
               }
            } else { //Draw X Tick
               DrawXTick(g, new DateTime((long)middleVal), midpoint);
            }
         }
         HorizDrawRecurse(g, pen, tol, middleVal, maxVal, group, pt1, midpoint, drawLines, drawTicks, axis);
         HorizDrawRecurse(g, pen, tol, minVal, middleVal, group, midpoint, pt2, drawLines, drawTicks, axis);
      }

      /// <summary>
      /// Counts the characters after the current culture's decimal separator in the default string
      /// form: 12.5 gives 1 and 12 gives 0.
      /// </summary>
      private int NumDigitsAfterDecimalPoint(double value) {
         int numDigits = 0;
         string valStr = value.ToString();
         int pos = valStr.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
         if (pos != -1) {
            string afterDecimal = valStr.Substring(pos + 1);
            numDigits = afterDecimal.Length;
         }
         return numDigits;
      }

      protected void DrawXAxis(Graphics g) {
         Point start = new Point(mChartRect.Left, mChartRect.Bottom); //the x axis starts at the bottom of the area
         Point end = new Point(mChartRect.Right, mChartRect.Bottom);
         g.DrawLine(System.Drawing.Pens.Black, start, end);
      }

      /// <summary>
      /// Draws a 5 px tick below the point and centres the label under it, 10 px down.
      /// </summary>
      protected void DrawXTick(Graphics g, DateTime time, Point location) {
         Point tickEnd;
         Point labelStart;
         string timestr = Util.GetTimeString(mLastStartTime, mLastEndTime, time);
         tickEnd = new Point(location.X, location.Y + 5);
         labelStart = new Point((location.X - (int)g.MeasureString(timestr, Font).Width / 2), (location.Y + 10));
         g.DrawLine(System.Drawing.Pens.Black, location, tickEnd);
         g.DrawString(timestr, Font, Brushes.Black, labelStart.X, labelStart.Y);
      }

      /// <summary>
      /// The time label is centred horizontally, 30 px below the plot.
      /// </summary>
      protected void DrawXUnits(Graphics g) {
         Font boldLegendFont = new Font(Font, FontStyle.Bold);
         string xLabel = string.Format(Resource.GetString("Performance.MetricChart.TimeParams"));
         PointF locPt = new PointF((mChartRect.Left + mChartRect.Right - g.MeasureString(xLabel, boldLegendFont).Width) / 2, mChartRect.Bottom + 30);
         g.DrawString(xLabel, boldLegendFont, Brushes.Black, locPt);
      }

      /// <summary>
      /// Groups with axisLoc None get no axis line or end labels. The bottom end is labelled with
      /// roundedMin. The top end is labelled with roundedMax only when the group's raw range is
      /// nonzero, and a flat megaHertz group on a host gets a fixed top label instead.
      /// </summary>
      protected void DrawYAxis(Graphics g, UnitLineGroup lineGroup) {
         //Drawing y axis - left axis always is drawn first
         Point start, end;
         if (lineGroup.axisLoc == YAxisLocations.Left) {
            start = new Point(mChartRect.Left, mChartRect.Bottom);//the y axis starts at the left
            end = new Point(mChartRect.Left, mChartRect.Top);
         } else if (lineGroup.axisLoc == YAxisLocations.Right) {
            start = new Point(mChartRect.Right, mChartRect.Bottom);
            end = new Point(mChartRect.Right, mChartRect.Top);
         } else {
            return;
         }
         g.DrawLine(System.Drawing.Pens.Black, start, end);
         DrawYTick(g, lineGroup, lineGroup.roundedMin, start);
         if ((lineGroup.maxValue - lineGroup.minValue) > 0) {
            DrawYTick(g, lineGroup, lineGroup.roundedMax, end);
         }
         else {
            if (lineGroup.units == "megaHertz" && (mMetrics[0].Entity as Vmomi.HostSystem) != null) {
               DrawYTick(g, lineGroup, 2800, end);
            }
         }
      }

      /// <summary>
      /// Percent labels are divided by 100, so 10000 reads as 100. Left-axis labels sit to the
      /// right of the axis line. Other labels sit left of the point, measured so the text ends 10
      /// px before it. A translucent white box is filled behind the text.
      /// </summary>
      protected void DrawYTick(Graphics g, UnitLineGroup lineGroup, double num, Point location) {
         Point tickEnd;
         Point labelStart;
         string ytick = "";
         if (lineGroup.units == "percent") {
            ytick = (num/100).ToString();
         } else {
            ytick = num.ToString();
         }
         if (lineGroup.axisLoc == YAxisLocations.Left) {
            tickEnd = new Point(location.X + 5, location.Y);
            labelStart = new Point(location.X + 10, location.Y - Font.Height / 2);
         } else {
            tickEnd = new Point(location.X - 5, location.Y);
            labelStart = new Point(location.X - 10, location.Y - Font.Height / 2);
            labelStart.X = labelStart.X - Convert.ToInt32(g.MeasureString(ytick, Font).Width);
         }
         g.DrawLine(System.Drawing.Pens.Black, location, tickEnd);
         using (Brush bkgBrush = new SolidBrush(Color.FromArgb(175, 255, 255, 255))) { //White background
            g.FillRectangle(bkgBrush, labelStart.X, labelStart.Y, g.MeasureString(ytick, Font).Width, g.MeasureString(ytick, Font).Height);
            g.DrawString(ytick, Font, Brushes.Black, labelStart.X, labelStart.Y);
         }
      }

      /// <summary>
      /// The label is drawn vertically. Centering uses the measured length of the unit key, not of
      /// the label actually drawn.
      /// </summary>
      protected void DrawYUnits(Graphics g, UnitLineGroup lineGroup) {
         StringFormat sf = new StringFormat();
         Font boldLegendFont = new Font(this.Font, FontStyle.Bold);
         sf.FormatFlags = StringFormatFlags.DirectionVertical;
         int height = (int)g.MeasureString(lineGroup.units, boldLegendFont).Width;
         string label = Resource.GetString("Performance.CounterUnit." + lineGroup.units);
         if (label.StartsWith("XXX")) { //A unit we didn't anticipate
            VpxDebug.Assert(true, "missing unit resource: Performance.CounterUnit." + lineGroup.units);
            label = lineGroup.unitLabel;
         }
		   if (lineGroup.axisLoc == YAxisLocations.Left) {
            g.DrawString(label, boldLegendFont, Brushes.Black, 2, (mChartRect.Top + mChartRect.Bottom - height) / 2, sf);
         } else {
            g.DrawString(label, boldLegendFont, Brushes.Black, mChartRect.Right + 5, (mChartRect.Top + mChartRect.Bottom - height) / 2, sf);
         }
      }

      /// <summary>
      /// Rescales only when the size really changed. mLastSize is updated inside RescalePoints.
      /// </summary>
      protected override void OnResize(EventArgs e) {
         base.OnResize(e);
         if (mLastSize != Size) {
            RescalePoints(mLastSize, Size);
            Invalidate();
         }
      }

      /// <summary>
      /// Scales the points about the plot's top-left corner by the width and height ratios. Both
      /// CalculateChartRect calls overwrite mChartRect, but Left and Top stay at the fixed margins.
      /// Example: control width 600 to 1100 changes the plot width from 540 to 1040, so X 300
      /// becomes 270 * 1040 / 540 + 30 = 550. A zero new width or height returns without updating
      /// mLastSize.
      /// </summary>
      private void RescalePoints(Size oldSize, Size newSize) {
         Rectangle oldChartRect = CalculateChartRect(oldSize);
         Rectangle newChartRect = CalculateChartRect(newSize);
         if (newChartRect.Height == 0 || newChartRect.Width == 0) {
            return;
         }
         float wratio = (float)newChartRect.Width / (float)oldChartRect.Width;
         float hratio = (float)newChartRect.Height / (float)oldChartRect.Height;
         foreach (GraphLineInfo line in mGraphPointsHash.Values) {
            for (int i = 0; i < line.graphPoints.Length; i++) {
               line.graphPoints[i].X -= mChartRect.Left;
               line.graphPoints[i].X *= wratio;
               line.graphPoints[i].X += mChartRect.Left;
               line.graphPoints[i].Y -= mChartRect.Top;
               line.graphPoints[i].Y *= hratio;
               line.graphPoints[i].Y += mChartRect.Top;
            }
         }
         mLastSize = newSize;
         mChartRect = newChartRect;
      }

      /// <summary>
      /// Leaves a 30 px margin left and right, 15 px above and 45 px below. It sets mChartRect and
      /// also returns it.
      /// </summary>
      private Rectangle CalculateChartRect(Size size) {
         const int margin = 30;
         mChartRect = new Rectangle(0, 0, size.Width, size.Height);
         mChartRect.X = mChartRect.X + margin;
         mChartRect.Y = mChartRect.Y + margin / 2;
         mChartRect.Width = mChartRect.Width - 2 * margin;
         mChartRect.Height = mChartRect.Height - 2 * margin;
         return mChartRect;
      }

      /// <summary>
      /// The instance text is followed directly by the counter id, with no separator between them.
      /// </summary>
      private string GetSeriesKey(Vmomi.PerformanceManager.IntSeries series) {
         return series.Id.Instance + series.Id.CounterId.ToString();
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Each move restarts the init timer and clears mInitToolTip, so the box shows only after the
      /// pointer rests for the init delay. The repaint draws any visible box at the new position.
      /// </summary>
      private void OnMouseMove(object sender, MouseEventArgs e) {
         mToolTipInitTimer.Stop();
         mInitToolTip = false;
         mToolTipInitTimer.Start();
         Invalidate();
      }

      /// <summary>
      /// Leaving stops both timers and clears the flag, so the next paint draws no box.
      /// </summary>
      private void OnMouseLeave(object sender, EventArgs e) {
         mToolTipInitTimer.Stop();
         mToolTipShowTimer.Stop();
         mShowToolTip = false;
      }

      /// <summary>
      /// Runs on the UI thread through SynchronizingObject. The box is shown at most once per rest,
      /// because mInitToolTip stays set until the mouse moves.
      /// </summary>
      private void mToolTipInitTimer_Elapsed(object sender, ElapsedEventArgs e) {
         if (!mInitToolTip) {
            mShowToolTip = true;
            mInitToolTip = true;
            Invalidate();
         }
      }

      /// <summary>
      /// Hides the box after its display time. It stays hidden until the next mouse move restarts
      /// the init timer.
      /// </summary>
      private void mToolTipShowTimer_Elapsed(object sender, ElapsedEventArgs e) {
         mToolTipShowTimer.Stop();
         mShowToolTip = false;
         Invalidate();
      }

      /// <summary>
      /// Loads the designer properties from the class's resource file and wires up the mouse
      /// handlers that drive the two tooltip timers.
      /// </summary>
      private void InitializeComponent() {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MetricChart));
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "MetricChart";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.MouseMove += new MouseEventHandler(OnMouseMove);
         this.MouseLeave += new EventHandler(OnMouseLeave);
      }
   }
}
