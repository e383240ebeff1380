/*
 * Shows a legend beside a performance chart, one row per metric, with each row's tag holding that
 * row's MetricId. Init must be given the PerformanceView before any row is drawn or updated,
 * because both the Key-column drawing and UpdateMetricList read the chart and counter data through
 * it. When the Key column is drawn, a small swatch in the row's chart line color is painted over
 * the base output. UpdateMetricList matches rows to incoming metrics by instance and counter id,
 * then refreshes the Latest, Maximum, Minimum and Average cells.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using EvteTo.CustomControls;
using VIExt = QuabeVia;


namespace VpxClient.Performance
{
   public class LegendList : ListViewEx
   {
      private Container components = null;
      /// <summary>
      /// Stays null until Init runs.
      /// </summary>
      private PerformanceView mPerfView = null;

      public LegendList()
      {
         InitializeComponent();

         // Lets the user drag column headers into a new order.
         AllowColumnReorder = true;
      }

      public void Init(PerformanceView perfView)
      {
          mPerfView = perfView;
      }

      protected override void
      DoDrawSubItem(Graphics g, ListViewItem item, Rectangle rcItem,
                    ListViewItem.ListViewSubItem subItem, Rectangle rcSubItem, int col, int offsetItem)
      {
          // The base call runs first so the swatch is painted on top of whatever the base class
          // drew.
          base.DoDrawSubItem(g, item, rcItem, subItem, rcSubItem, col, offsetItem);

         // Draw the color only.  Text drawn by the base class
         if (col == (int)ColumnIds.Key)
         {
            // Each row's tag must be a MetricId; a tag of another type makes this cast throw.
            Vmomi.PerformanceManager.MetricId metricId = (Vmomi.PerformanceManager.MetricId)GetItemTag(item);
            Color lineColor = mPerfView.Chart.GetLineColor(metricId);
            using (SolidBrush b = new SolidBrush(lineColor))
            {
                // The swatch is a 10 by 10 square placed 7 pixels right of and 2 pixels below the
                // cell corner; for a cell at (100, 20) it fills from (107, 22).
                g.FillRectangle(b, rcSubItem.Left + 7, rcSubItem.Top + 2, 10, 10);
                // Drawn after the fill so the black border stays visible on top of the color.
                g.DrawRectangle(Pens.Black, rcSubItem.Left + 7, rcSubItem.Top + 2, 10, 10);
            }
         }
      }

      public void UpdateMetricList(Vmomi.PerformanceManager.MetricIdArray metrics,
                                   Vmomi.PerformanceManager.EntityMetricArray mCurrentData)
      {
         // Walk the list, set and update the values
         ListView.ListViewItemCollection LVItems = Items;

         // Every row is compared with every metric; rows with no matching metric keep their old
         // values.
         foreach (ListViewItem LVItem in LVItems)
         {
            Vmomi.PerformanceManager.MetricId metricId = (Vmomi.PerformanceManager.MetricId) GetItemTag(LVItem);

            foreach (Vmomi.PerformanceManager.MetricId m in metrics)
            {
               // Rows match on instance and counter id values, not on object identity.
               if (m.Instance == metricId.Instance &&
                   m.CounterId == metricId.CounterId)
               {
                  Vmomi.PerformanceManager.CounterInfo ci = mPerfView.CounterData.GetCounterInfo(m.CounterId);
                  bool isDelta = false;
                  // Uptime counters are formatted with isDelta set, and that flag is passed to
                  // each of the four formatters below.
                  if (Util.IsUptimeMetric(ci))
                  {
                     isDelta = true;
                  }

                  // Latest
                  TextObject Text = GetObject(LVItem.SubItems[(int) ColumnIds.Latest]) as TextObject;
                  String strLatest = Util.GetSeriesLatest(m, mCurrentData, ci.UnitInfo.Key, isDelta);
                  // The cached TextObject and the cell text are only written when the new string
                  // differs, which keeps the two equal and skips unchanged cells.
                  if (Text.TextList[0] != strLatest)
                  {
                     Text.TextList[0] = strLatest;
                     LVItem.SubItems[(int) ColumnIds.Latest].Text = strLatest;
                  }

                  // Max
                  Text = GetObject(LVItem.SubItems[(int) ColumnIds.Maximum]) as TextObject;
                  String strMax = Util.GetSeriesMax(m, mCurrentData, ci.UnitInfo.Key, isDelta);
                  if (Text.TextList[0] != strMax)
                  {
                     Text.TextList[0] = strMax;
                     LVItem.SubItems[(int) ColumnIds.Maximum].Text = strMax;
                  }

                  // Min
                  Text = GetObject(LVItem.SubItems[(int) ColumnIds.Minimum]) as TextObject;
                  String strMin = Util.GetSeriesMin(m, mCurrentData, ci.UnitInfo.Key, isDelta);
                  if (Text.TextList[0] != strMin)
                  {
                     Text.TextList[0] = strMin;
                     LVItem.SubItems[(int) ColumnIds.Minimum].Text = strMin;
                  }

                  // Average
                  Text = GetObject(LVItem.SubItems[(int) ColumnIds.Average]) as TextObject;
                  String strAvg = Util.GetSeriesAverage(m, mCurrentData, ci.UnitInfo.Key, isDelta);
                  if (Text.TextList[0] != strAvg)
                  {
                     Text.TextList[0] = strAvg;
                     LVItem.SubItems[(int) ColumnIds.Average].Text = strAvg;
                  }
               }
            }
         }
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion

      /// <summary>
      /// Member order gives the subitem indices, Key 0 through Average 8, so reordering these
      /// members changes which cell each update reads and writes.
      /// </summary>
      private enum ColumnIds
      {
         Key,
         Object,
         Measurement,
         Rollup,
         Units,
         Latest,
         Maximum,
         Minimum,
         Average
      };
   }
}
