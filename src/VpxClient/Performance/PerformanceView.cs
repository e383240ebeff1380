using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClientCommon;
using Vmomi;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.Performance
{
   /// <summary>
   /// The advanced performance chart of an entity: the counters of one metric group over one time
   /// range, drawn by a MetricChart, with a legend list of their latest, highest, lowest and
   /// average values. The entity's counters are read from the server's performance manager
   /// (PerfCounterData); the chart options dialog (FormSelectMetrics) chooses the group, the range,
   /// the counters and the chart type. A real-time range is read again every Util.UpdateFrequency
   /// while the view is shown.
   /// </summary>
   public class PerformanceView : ViewData, PerfExportData
   {
      /// <summary>
      /// How the counters are drawn: as lines, stacked, or stacked per virtual machine.
      /// </summary>
      public enum PerfChartTypes
      {
         Line,
         Stacked,
         StackedPerVm,
      }

      /// <summary>
      /// The kinds of time range: the latest hour in real time (Current, Realtime), a past period
      /// the server keeps (Historical), or a period the user gives (Custom).
      /// </summary>
      public enum RangeTypes
      {
         Current,
         Historical,
         Custom,
         Realtime = Current,
      }

      /// <summary>
      /// A time range of the chart. A real-time or historical range ends at the server's present
      /// time when read (its length going back from there); a range whose Start or End was set
      /// keeps them.
      /// </summary>
      public class RangeItem
      {
         private readonly RangeTypes mRangeType;
         private readonly TimeSpan mServerTimeSkew;
         private readonly TimeSpan mLength;
         private string mDescription;
         private DateTime? mStart;
         private DateTime? mEnd;

         /// <summary>
         /// The latest hour (Current) or the latest day (Historical).
         /// </summary>
         public RangeItem(RangeTypes rangeType, TimeSpan serverTimeSkew)
            : this(rangeType, serverTimeSkew, rangeType == RangeTypes.Current ? TimeSpan.FromHours(1) : TimeSpan.FromDays(1), null)
         {
         }

         /// <summary>
         /// The period from start to end, as the user gave it.
         /// </summary>
         public RangeItem(DateTime start, DateTime end, TimeSpan serverTimeSkew)
            : this(RangeTypes.Custom, serverTimeSkew, end - start, Resource.GetString("Performance.PerformanceView.Custom"))
         {
            mStart = start;
            mEnd = end;
         }

         /// <summary>
         /// The latest length of time, named description.
         /// </summary>
         public RangeItem(RangeTypes rangeType, TimeSpan serverTimeSkew, TimeSpan length, string description)
         {
            mRangeType = rangeType;
            mServerTimeSkew = serverTimeSkew;
            mLength = length;
            mDescription = description;
         }

         public RangeTypes RangeType
         {
            get { return mRangeType; }
         }

         public string Description
         {
            get { return mDescription; }
            set { mDescription = value; }
         }

         public DateTime End
         {
            get { return mEnd ?? DateTime.Now.Subtract(mServerTimeSkew); }
            set { mEnd = value; }
         }

         public DateTime Start
         {
            get { return mStart ?? End.Subtract(mLength); }
            set { mStart = value; }
         }

         public override string ToString()
         {
            return mDescription;
         }
      }

      /// <summary>
      /// A metric group of the chart: its counters, and those of it that the entity has in real
      /// time and in the past periods (null where it has none).
      /// </summary>
      public class MetricGroupItem
      {
         private PerfCounterGroup mGroup;
         private readonly PerfCounterGroup mRealTimeGroup;
         private readonly PerfCounterGroup mSummarizedGroup;

         public MetricGroupItem(PerfCounterGroup group, PerfCounterGroup realTimeGroup, PerfCounterGroup summarizedGroup)
         {
            mGroup = group;
            mRealTimeGroup = realTimeGroup;
            mSummarizedGroup = summarizedGroup;
         }

         /// <summary>
         /// The counters of the group the chart options show (its real-time or its past ones).
         /// </summary>
         public PerfCounterGroup Group
         {
            get { return mGroup; }
            set { mGroup = value; }
         }

         public PerfCounterGroup RealTimeGroup
         {
            get { return mRealTimeGroup; }
         }

         public PerfCounterGroup SummarizedGroup
         {
            get { return mSummarizedGroup; }
         }

         public string Description
         {
            get { return mGroup.GroupInfo.Label; }
         }

         public override string ToString()
         {
            return Description;
         }
      }

      private const string DEFAULT_GROUP = "cpu";

      private readonly Panel mHeader;
      private readonly Label mTitle;
      private readonly LinkLabel mChartOptions;
      private readonly MetricChart mChart;
      private readonly LegendList mLegend;
      private readonly Timer mRefreshTimer;

      private PerfCounterData mCounterData;
      private InstanceNameMap mInstanceNameMap;
      private readonly ArrayList mTimeRanges = new ArrayList();
      private readonly ArrayList mMetricGroups = new ArrayList();
      private MetricGroupItem mSelectedGroup;
      private RangeItem mSelectedRange;
      private PerformanceManager.MetricIdArray mDisplayedMetrics = new PerformanceManager.MetricIdArray();
      private PerfChartTypes mChartType = PerfChartTypes.Line;
      private FormSelectMetrics mCustomizeForm;
      private string mPopUpCategory;
      private bool mPopUp;

      public PerformanceView()
      {
         mHeader = new Panel();
         mHeader.Dock = DockStyle.Top;
         mHeader.Height = 24;
         mTitle = new Label();
         mTitle.AutoSize = true;
         mTitle.Font = new Font(Font, FontStyle.Bold);
         mTitle.Location = new Point(4, 5);
         mChartOptions = new LinkLabel();
         mChartOptions.AutoSize = true;
         mChartOptions.Text = Resource.GetString("Performance.PerformanceView.ChartOptions");
         mChartOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mChartOptions.LinkClicked += delegate { ShowChartOptions(); };
         mHeader.Controls.Add(mTitle);
         mHeader.Controls.Add(mChartOptions);
         mHeader.Resize += delegate { mChartOptions.Location = new Point(mHeader.Width - mChartOptions.Width - 6, 5); };

         mChart = new MetricChart();
         mChart.Dock = DockStyle.Fill;
         mLegend = new LegendList();
         mLegend.Dock = DockStyle.Bottom;
         mLegend.Height = 120;
         mLegend.View = View.Details;
         mLegend.FullRowSelect = true;
         foreach (string column in new string[] { "Key", "Object", "Measurement", "Rollup", "Units", "Latest", "Maximum", "Minimum", "Average" })
         {
            ColumnHeaderEx header = new ColumnHeaderEx();
            header.Text = Resource.GetString("Performance.PerformanceView.Column." + column);
            header.Width = column == "Measurement" ? 160 : 80;
            mLegend.Columns.Add(header);
         }
         mLegend.Init(this);

         Controls.Add(mChart);
         Controls.Add(mLegend);
         Controls.Add(mHeader);

         mRefreshTimer = new Timer();
         mRefreshTimer.Tick += delegate { RefreshData(); };
      }

      #region PerfExportData

      public PerformanceManager.MetricIdArray DisplayedMetrics
      {
         get { return mDisplayedMetrics; }
         set
         {
            mDisplayedMetrics = value ?? new PerformanceManager.MetricIdArray();
            FillLegend();
            RefreshData();
         }
      }

      /// <summary>
      /// The chart shows group over range from now on.
      /// </summary>
      public void SetSelections(RangeItem range, MetricGroupItem group)
      {
         mSelectedRange = range;
         mSelectedGroup = group;
         UpdateTitle();
      }

      public MetricGroupItem SelectedGroup
      {
         get { return mSelectedGroup; }
      }

      public RangeItem SelectedRange
      {
         get { return mSelectedRange; }
      }

      public ArrayList TimeRanges
      {
         get { return mTimeRanges; }
      }

      public ArrayList MetricGroups
      {
         get { return mMetricGroups; }
      }

      public PerfCounterData CounterData
      {
         get { return mCounterData; }
      }

      public FormSelectMetrics CustomizeForm
      {
         get { return mCustomizeForm; }
         set { mCustomizeForm = value; }
      }

      public bool ShowApply()
      {
         return true;
      }

      public bool EnableMetricSelect()
      {
         return mCounterData != null && mCounterData.MetricsPresent;
      }

      public PerfChartTypes ChartType
      {
         get { return mChartType; }
         set { mChartType = value; }
      }

      #endregion

      /// <summary>
      /// The chart that draws the counters.
      /// </summary>
      public MetricChart Chart
      {
         get { return mChart; }
      }

      #region The entity's counters

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();
         if (mPopUp || ManagedObject == null || VIService == null || VIService.ServiceInstanceContent == null)
         {
            return;
         }
         StartCounters(new PerfCounterData(VIService.ServiceInstanceContent.PerfManager, ManagedObject), null);
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         mRefreshTimer.Stop();
         if (mInstanceNameMap != null)
         {
            mInstanceNameMap.Destroy();
            mInstanceNameMap = null;
         }
         mCounterData = null;
         mMetricGroups.Clear();
         mTimeRanges.Clear();
         mSelectedGroup = null;
         mSelectedRange = null;
         mDisplayedMetrics = new PerformanceManager.MetricIdArray();
         mChart.ClearChart();
         mLegend.Items.Clear();
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Shows the counters of counterData (its groups read already when category is given, the
      /// group then shown first).
      /// </summary>
      private void StartCounters(PerfCounterData counterData, string category)
      {
         mCounterData = counterData;
         mInstanceNameMap = new InstanceNameMap(ManagedObject);
         mChart.Init(mCounterData, mInstanceNameMap);
         UpdateTitle();
         if (category != null)
         {
            OnCountersRetrieved(category);
            return;
         }
         mCounterData.OnMetricsRetrieved += delegate
         {
            if (!IsDisposed && mCounterData == counterData)
            {
               OnCountersRetrieved(DEFAULT_GROUP);
            }
         };
         mCounterData.RetrieveCounters(InvocationType.NonBlocking);
      }

      /// <summary>
      /// The entity's counters are known: the groups and ranges are listed, and the group named
      /// category (else the first) is shown over the first range with its default counters.
      /// </summary>
      private void OnCountersRetrieved(string category)
      {
         mMetricGroups.Clear();
         mTimeRanges.Clear();
         if (!mCounterData.MetricsPresent)
         {
            UpdateTitle();
            return;
         }
         Util.PopulateMetricGroups(mMetricGroups, null, mCounterData);
         PopulateTimeRanges();
         MetricGroupItem group = null;
         foreach (MetricGroupItem item in mMetricGroups)
         {
            if (group == null || item.Group.GroupInfo.Key == category)
            {
               group = item;
            }
            if (item.Group.GroupInfo.Key == category)
            {
               break;
            }
         }
         RangeItem range = null;
         foreach (RangeItem item in mTimeRanges)
         {
            bool available = item.RangeType == RangeTypes.Realtime ? group != null && group.RealTimeGroup != null
                                                                   : group != null && group.SummarizedGroup != null;
            if (available)
            {
               range = item;
               break;
            }
         }
         SetSelections(range, group);
         PerformanceManager.MetricIdArray metrics = new PerformanceManager.MetricIdArray();
         if (group != null && range != null)
         {
            Util.PopulateMetricsDefault(delegate(PerformanceManager.MetricId metric) { metrics.Append(metric); }, group,
               range.RangeType == RangeTypes.Realtime ? mCounterData.RealTimeMetrics : mCounterData.SummarizedMetrics,
               mChartType, null);
         }
         DisplayedMetrics = metrics;
      }

      /// <summary>
      /// The ranges the entity's provider offers: real time, the past periods the server keeps,
      /// and a custom one.
      /// </summary>
      private void PopulateTimeRanges()
      {
         PerformanceManager.ProviderSummary summary = mCounterData.ProviderSummary;
         TimeSpan skew = ServerTimeSkew;
         if (summary != null && summary.CurrentSupported)
         {
            mTimeRanges.Add(new RangeItem(RangeTypes.Realtime, skew, TimeSpan.FromHours(1),
               Resource.GetString("Performance.PerformanceView.RealTime")));
         }
         if (summary != null && summary.SummarySupported)
         {
            HistoricalIntervalArray intervals = null;
            try
            {
               intervals = VIService.ServiceInstanceContent.PerfManager.GetHistoricalInterval();
            }
            catch (Exception e)
            {
               Log.Trace(e);
            }
            if (intervals != null)
            {
               foreach (HistoricalInterval interval in intervals)
               {
                  if (interval.Enabled)
                  {
                     mTimeRanges.Add(new RangeItem(RangeTypes.Historical, skew, TimeSpan.FromSeconds(interval.Length), interval.Name));
                  }
               }
            }
            RangeItem custom = new RangeItem(DateTime.Now.Subtract(skew).AddHours(-1), DateTime.Now.Subtract(skew), skew);
            mTimeRanges.Add(custom);
         }
      }

      private TimeSpan ServerTimeSkew
      {
         get
         {
            VcService service = VIService as VcService;
            return service != null ? service.ServerTimeSkew : new TimeSpan();
         }
      }

      #endregion

      #region The chart's data

      /// <summary>
      /// Reads the displayed counters over the selected range and draws them; a real-time range is
      /// read again after Util.UpdateFrequency.
      /// </summary>
      private void RefreshData()
      {
         mRefreshTimer.Stop();
         if (mCounterData == null || mSelectedRange == null || mDisplayedMetrics.Count == 0)
         {
            mChart.ClearChart();
            return;
         }
         PerformanceManager.MetricIdArray metrics = mDisplayedMetrics;
         RangeItem range = mSelectedRange;
         PerfCounterData counterData = mCounterData;
         counterData.RetrieveData(metrics, range, delegate(MethodInvocation mi)
         {
            if (IsDisposed || counterData != mCounterData)
            {
               return;
            }
            if (mi.Error != null)
            {
               Log.Trace(mi.Error);
               mChart.ClearChart();
            }
            else
            {
               ArrayList names = new ArrayList();
               PerformanceManager.EntityMetricArray data = Util.ProcessData(mi.ReturnValue, metrics, names, ManagedObject);
               if (data != null && data.Count > 0)
               {
                  mChart.SelectedMetrics = metrics;
                  mChart.FeedData(data, range, data[0].SampleInfo.Count, mChartType != PerfChartTypes.Line, names);
                  mLegend.UpdateMetricList(metrics, data);
                  mLegend.Invalidate();
               }
               else
               {
                  mChart.ClearChart();
               }
            }
            if (range.RangeType == RangeTypes.Realtime && Visible)
            {
               mRefreshTimer.Interval = Math.Max(1000, Util.UpdateFrequency);
               mRefreshTimer.Start();
            }
         });
      }

      /// <summary>
      /// A legend row for each displayed counter: its key, object, name, rollup and units; its
      /// values follow with the data.
      /// </summary>
      private void FillLegend()
      {
         mLegend.BeginUpdate();
         try
         {
            mLegend.Items.Clear();
            if (mCounterData == null)
            {
               return;
            }
            foreach (PerformanceManager.MetricId metric in mDisplayedMetrics)
            {
               PerformanceManager.CounterInfo counter = mCounterData.GetCounterInfo(metric.CounterId);
               if (counter == null)
               {
                  continue;
               }
               ListViewItem item = mLegend.AddItem();
               mLegend.SetItemTag(item, metric);
               string instance = mInstanceNameMap != null ? mInstanceNameMap.GetInstanceName(counter, metric) : metric.Instance;
               string[] texts = { string.Empty, instance, counter.NameInfo.Label, TypeOps.ServerGivenEnumName(counter.RollupType_),
                                  counter.UnitInfo.Label, string.Empty, string.Empty, string.Empty, string.Empty };
               for (int col = 0; col < texts.Length; col++)
               {
                  mLegend.AddTextSubItem(item, null, col, texts[col]);
               }
               mLegend.Items.Add(item);
            }
         }
         finally
         {
            mLegend.EndUpdate();
         }
      }

      private void UpdateTitle()
      {
         if (ManagedObject == null || ManagedObject.Service == null || ManagedObject.Service.Inventory == null)
         {
            mTitle.Text = string.Empty;
            return;
         }
         string name = ManagedObject.Service.Inventory.GetName(ManagedObject);
         mTitle.Text = mSelectedGroup == null || mSelectedRange == null ? name
            : string.Format("{0}, {1} - {2}", mSelectedGroup.Description, name, mSelectedRange.Description);
      }

      #endregion

      #region Chart options

      /// <summary>
      /// The chart options dialog: its choices (group, range, counters, chart type) apply to the
      /// chart when it is closed with OK or Apply.
      /// </summary>
      private void ShowChartOptions()
      {
         if (mCounterData == null || !mCounterData.MetricsPresent || mCustomizeForm != null)
         {
            return;
         }
         using (FormSelectMetrics form = new FormSelectMetrics())
         {
            mCustomizeForm = form;
            try
            {
               form.Init(this, new SettingsFile(VIService.ConnectionInfo.Url.Host), mInstanceNameMap);
               form.ShowDialog(FindForm());
            }
            finally
            {
               mCustomizeForm = null;
            }
         }
         UpdateTitle();
      }

      #endregion

      #region Pop-up charts

      /// <summary>
      /// Readies the view to show the counters of counterData, read already, in a window of its
      /// own, the group named category first.
      /// </summary>
      public void InitPopUp(PerfCounterData counterData, string category)
      {
         mPopUp = true;
         mPopUpCategory = category;
         mCounterData = counterData;
      }

      /// <summary>
      /// Shows the counters InitPopUp gave.
      /// </summary>
      public void ShowPopUp()
      {
         if (mCounterData != null && ManagedObject != null)
         {
            StartCounters(mCounterData, mPopUpCategory ?? DEFAULT_GROUP);
         }
      }

      #endregion

      public override void OnViewShown()
      {
         base.OnViewShown();
         if (mSelectedRange != null && mSelectedRange.RangeType == RangeTypes.Realtime)
         {
            RefreshData();
         }
      }

      public override void OnViewHidden()
      {
         mRefreshTimer.Stop();
         base.OnViewHidden();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mRefreshTimer.Stop();
            mRefreshTimer.Dispose();
            if (mInstanceNameMap != null)
            {
               mInstanceNameMap.Destroy();
               mInstanceNameMap = null;
            }
         }
         base.Dispose(disposing);
      }
   }
}
