/*
 * Shared static helpers for the performance charts, plus a few timing and drawing constants. The
 * helpers format time labels for chart axes, collect and de-duplicate metric ids, and turn
 * performance manager query results into the EntityMetricArray data that charts and statistics
 * read. ProcessData sends plain entity arrays through MergeEntries, AppendMetrics and
 * CombineAndFilterMetrics, and sends composite results to ProcessCompositeData, which lines each
 * child series up with the parent's timestamps. MergeData and MergeSeries splice a newer refresh
 * onto older data and pad with -1 gap markers. The GetSeries statistics skip or clamp those
 * markers before AdjustMetricValues scales the result. The public static fields are shared by
 * every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;

using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common;
using VmomiSupport;
using Vmomi;

using VpxClientCommon;

namespace VpxClient.Performance
{
    public class Util
    {
        /// <summary>
        /// Read by MergeData and MergeSeries, which derive the hourly sample count from it: 3600 *
        /// 1000 / 20000 = 180 samples. Changing this value changes how many samples those merges
        /// keep.
        /// </summary>
        public static int UpdateFrequency = 20000;

        public static int QuickSwitchDelay = 333;

        public static int ToolTipInitDelay = 200;
        public static int ToolTipShowDelay = 5000;

        /// <summary>
        /// Built with DateTimeKind.Unspecified, so it carries no UTC marker of its own.
        /// </summary>
        public static DateTime UnixEpochTime = new DateTime(1970, 1, 1);

        /// <summary>
        ///  Array of reserved counter metric names
        /// </summary>
        public static string[] ReservedMetricNames = new string[] {
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.CpuReservedName"), 
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.MemoryReservedName"), 
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.DiskReservedName"), 
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.NetworkReservedName"),
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.ClusterServicesReservedName"),
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.MgmtAgentReservedName"),
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.ResourcesReservedName"),
            VpxClient.Common.Localization.Resource.GetString("Performance.Util.SystemReservedName")
        };

        /// <summary>
        /// Colours and grid settings for chart drawing, held in public static fields that any
        /// caller can change for the whole process.
        /// </summary>
        public class DrawingConstants
        {
            /// <summary>
            /// The array holds twelve entries, so only indexes 0 to 11 are valid. A caller that
            /// picks a colour by series number has to keep the index inside that range.
            /// </summary>
            public static Color[] chartColors = {
                Color.FromArgb(85, 92, 116), // blue
                Color.FromArgb(197, 85, 93), // red
                Color.FromArgb(213, 150, 74), // orange
                Color.FromArgb(114, 123, 127), // gray
                Color.FromArgb(124, 171, 82), // green
                Color.FromArgb(134, 99, 166),
                Color.FromArgb(99, 147, 198),
                Color.FromArgb(239, 207, 90), //yellow
                Color.FromArgb(176, 177, 178), //silver
                Color.FromArgb(116, 79, 59), //brown
                Color.FromArgb(45, 36, 23), //Black
                Color.FromArgb(160, 156, 146) //Gray2
  
            };

            /// <summary>
            /// The major grid uses the darker grey (181) and the minor grid the lighter one (216),
            /// so major lines stand out over minor ones.
            /// </summary>
            public static Color MajorGridColor = Color.FromArgb(181, 181, 181);
            public static Color MinorGridColor = Color.FromArgb(216, 216, 216);
            
            public static int MajorGridLineTol = 75;
            public static int MinorGridLineTol = 25;
        }


        /// <summary>
        /// A plain holder for the settings of one chart view: category, time range, metric ids,
        /// chart type, default chart settings and an optional custom name. All its fields are
        /// public and can be changed after construction.
        /// </summary>
        public class PerfViewInfo
        {
            public string mMetricCategory;
            public PerformanceView.RangeItem mRange;
            public PerformanceManager.MetricIdArray mMetrics;
            public PerformanceView.PerfChartTypes mChartType;
            public List<ChartSettings> mDefaultChartSettings;
            /// <summary>
            /// The constructor always overwrites this initializer, so passing null as customName
            /// leaves the field null, not "".
            /// </summary>
            public string mCustomChartName = "";

            /// <summary>
            /// Stores the arguments as given. The list and the metric array are kept by reference,
            /// so later changes the caller makes to them show through this object.
            /// </summary>
            public PerfViewInfo(string category, List<ChartSettings> defaultChartSettings, PerformanceView.RangeItem range, PerformanceManager.MetricIdArray metrics, PerformanceView.PerfChartTypes type, string customName)
            {
                this.mMetricCategory = category;
                this.mDefaultChartSettings = defaultChartSettings;
                this.mCustomChartName = customName;
                this.mRange = range;
                this.mMetrics = metrics;
                this.mChartType = type;
            }
        }


        /// <summary>
        /// Uses integer division on each coordinate, so halves are truncated toward zero. For
        /// example, (1,1) and (2,4) give (1,2).
        /// </summary>
        public static Point MiddlePoint(Point pt1, Point pt2)
        {
            return new Point((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
        }

        /// <summary>
        /// Works in double so the squared differences cannot overflow int, then truncates the root.
        /// (0,0) to (3,4) gives 5, and (0,0) to (1,1) gives 1, not 1.41.
        /// </summary>
        public static int Distance(Point pt1, Point pt2)
        {
            return (int)Math.Sqrt((double)(pt2.X - pt1.X) * (pt2.X - pt1.X) + (double)(pt2.Y - pt1.Y) * (pt2.Y - pt1.Y));
        }


        /// <summary>
        /// Picks a label granularity from the length of start..end. The result is one of five fixed
        /// strings, and GetTimeString switches on these exact strings, so renaming any of them
        /// means changing both methods.
        /// </summary>
        public static string GetTimeUnits(DateTime start, DateTime end)
        {

            TimeSpan dur = end.Subtract(start);

            // Thresholds are checked from widest to narrowest. For example, 400 days gives "month
            // year", 60 days gives "month day", 10 days gives "day, time", and 3 hours gives
            // "hours".
            if (dur.Days < 365)
            {
                if (dur.Days < 30)
                {
                    // Only the Hours component of the span is tested, not its total length. A span
                    // of 0 days 45 minutes gives "min", while 0 days 3 hours gives "hours".
                    if (dur.Days <= 1)
                    {
                        if (dur.Hours == 0)
                        {
                            return "min";
                        }
                        else
                        {
                            return "hours";
                        }
                    }
                    else
                    {
                        return "day, time";
                    }
                }
                else
                {
                    return "month day";
                }
            }
            else
            {
                return "month year";
            }

        }

        /// <summary>
        /// Formats val at the granularity GetTimeUnits chooses for the whole start..end span. All
        /// labels on one axis therefore share a format, whatever val itself is.
        /// </summary>
        public static string GetTimeString(DateTime start, DateTime end, DateTime val)
        {
            string time = GetTimeUnits(start, end);

            switch (time)
            {
                case "min":
                    // The "min" and "hours" cases use the current culture's short time pattern.
                    // The longer ranges use fixed patterns with the invariant culture, so their
                    // day and month abbreviations are English on every culture.
                    return val.ToShortTimeString();
                case "hours":
                    return val.ToShortTimeString();
                case "day, time":
                    return val.ToString("ddd, HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo);    //customize day time 
                case "month day":
                    return val.ToString("MMM d", System.Globalization.DateTimeFormatInfo.InvariantInfo);  //customize month day
                case "month year":
                    return val.ToString("MMM yy", System.Globalization.DateTimeFormatInfo.InvariantInfo);   //customize year day
                default:
                    return "";
            }
        }

        /// <summary>
        /// Exports the shown series to a spreadsheet. It groups every series of every entity by its
        /// counter group label, then hands those groups and a chart settings dictionary to
        /// ExcelPopulate, which writes Filename.
        /// </summary>
        public static void CreateExcel(PerformanceView.PerfChartTypes ChartType, Size ChartSize, PerformanceManager.EntityMetricArray metrics, PerfCounterData CounterData, string Filename)
        {
            ListDictionary list = new ListDictionary();

            // Counter info is looked up by counter id for each series. The unit key and label, the
            // group label and the counter name label all come from CounterData.
            foreach (PerformanceManager.EntityMetric metric in metrics)
            {
                foreach (PerformanceManager.IntSeries item in metric.Value)
                {
                    string keyInfo_unitInfoKey = CounterData.GetCounterInfo(item.Id.CounterId).UnitInfo.Key;
                    string label_unitInfoLabel = CounterData.GetCounterInfo(item.Id.CounterId).UnitInfo.Label;
                    string label_groupInfoLabel = CounterData.GetCounterInfo(item.Id.CounterId).GroupInfo.Label;
                    string label_nameInfoLabel = CounterData.GetCounterInfo(item.Id.CounterId).NameInfo.Label;

                    // The first series of a group creates its PerfGroup with that entity's
                    // SampleInfo. Later series with the same group label are added to it, so one
                    // group may hold series of several entities. ListDictionary keeps the groups
                    // in first-seen order.
                    if (list.Contains(label_groupInfoLabel))
                    {
                        ((VpxClientCommon.Util.PerfGroup)list[label_groupInfoLabel]).Add(item, label_nameInfoLabel, keyInfo_unitInfoKey, label_unitInfoLabel);
                    }
                    else
                    {
                        list.Add(label_groupInfoLabel, new VpxClientCommon.Util.PerfGroup(label_groupInfoLabel, keyInfo_unitInfoKey, label_unitInfoLabel, label_nameInfoLabel, item, metric.SampleInfo));
                    }
                }

            }

            ListDictionary settings = new ListDictionary();
            settings.Add("FontName", "Arial");
            settings.Add("FontSize", "8");
            // The sample count is taken from the first entity only. An empty metrics array makes
            // this line throw before any file is written.
            settings.Add("NumSamples", metrics[0].SampleInfo.Count);
            settings.Add("GraphWidth", ChartSize.Width);
            settings.Add("GraphHeight", ChartSize.Height);

            // The two stacked chart types export as a stacked area chart, and every other type
            // exports as a standard line chart.
            bool area = ChartType == PerformanceView.PerfChartTypes.Stacked
                    || ChartType == PerformanceView.PerfChartTypes.StackedPerVm;
            if (area)
            {
                settings.Add("Type", "Area");
                settings.Add("SubType", "Stacked");
            }
            else
            {
                settings.Add("Type", "Line");
                settings.Add("SubType", "Standard");
            }

            settings.Add("XAxis", "Time");

            VpxClientCommon.ExcelPopulate excel = new ExcelPopulate(Filename, settings);

            // The output file is written only here, after both the groups and the settings are
            // complete.
            excel.Generate(list);
        }



        /// <summary>
        /// Concatenates every MetricIdArray held as a value in the dictionary, in the dictionary's
        /// order. Duplicates are kept. Any value that is not a MetricIdArray throws
        /// InvalidCastException in the foreach.
        /// </summary>
        public static PerformanceManager.MetricIdArray MergeMetrics(ListDictionary metrics)
        {
            PerformanceManager.MetricIdArray mergedMetrics = new PerformanceManager.MetricIdArray();
            foreach (PerformanceManager.MetricIdArray arr in metrics.Values)
            {
                foreach (PerformanceManager.MetricId met in arr)
                {
                    mergedMetrics.Append(met);
                }
            }
            return mergedMetrics;
        }

        /// <summary>
        /// Unions two metric id arrays, keeping one MetricId per counter id and instance pair.
        /// Either argument may be null; if both are null, the result is an empty array.
        /// </summary>
        public static PerformanceManager.MetricIdArray MergeMetricIdArrays(PerformanceManager.MetricIdArray array1, PerformanceManager.MetricIdArray array2)
        {
            Hashtable hash = new Hashtable();

            if (array1 != null)
            {
                foreach (PerformanceManager.MetricId metric in array1)
                {
                    // The key is "counterId,instance". The counter id is an int and contains no
                    // comma, so the first comma always separates the two parts. For example, (12,
                    // "vmnic0") gives "12,vmnic0". The first array wins on duplicates, because its
                    // entries are added first.
                    if (!hash.ContainsKey(metric.CounterId + "," + metric.Instance))
                    {
                        hash.Add(metric.CounterId + "," + metric.Instance, metric);
                    }
                }
            }
            if (array2 != null)
            {

                foreach (PerformanceManager.MetricId metric in array2)
                {
                    if (!hash.ContainsKey(metric.CounterId + "," + metric.Instance))
                    {
                        hash.Add(metric.CounterId + "," + metric.Instance, metric);
                    }
                }
            }


            // The result's order follows the Hashtable's enumeration, not the input order, so
            // callers cannot rely on array1's ordering surviving the merge.
            PerformanceManager.MetricIdArray merged = new PerformanceManager.MetricIdArray();
            foreach (PerformanceManager.MetricId metricId in hash.Values)
            {
                merged.Append(metricId);
            }

            return merged;
        }

        /// <summary>
        /// Callback that receives each metric id chosen by PopulateMetricsDefault or
        /// PopulateMetricsCustom.
        /// </summary>
        public delegate void AddMetricsDelegate(PerformanceManager.MetricId metric);

        /// <summary>
        /// Builds one MetricGroupItem per counter group, pairing each group with its real-time and
        /// summarized counterparts, and sorts the items by label. It then appends them to
        /// mMetricGroups and binds them to the list box; either target may be null and is then
        /// skipped.
        /// </summary>
        public static void PopulateMetricGroups(ArrayList mMetricGroups, CheckedListBox list,
            PerfCounterData counterData)
        {
            ArrayList items = new ArrayList();
            foreach (PerfCounterGroup group in counterData.CounterGroups)
            {
                        PerformanceView.MetricGroupItem item = new PerformanceView.MetricGroupItem(group, counterData.GetRealTimeGroupFor(group), counterData.GetSummarizedGroupFor(group));                
                        items.Add(item);
                }
            

            // ArrayList.Sort is not stable, so two groups with labels that differ only in case may
            // come out in either order.
            IComparer sorter = new MetricGroupItemComparer();
            items.Sort(sorter);
            if (mMetricGroups != null)
            {
                // AddRange copies the item references, so mMetricGroups and the list box's data
                // source are separate lists holding the same items.
                mMetricGroups.AddRange(items);
            }
            if (list != null)
            {
                // Binding the ArrayList directly gives a read-only list of the sorted items, and
                // each item is shown through its Description property.
                list.DataSource = items;
                list.DisplayMember = "Description";
            }
        }

        /// <summary>
        /// Helper method to find the maximum string length in all counter groups,
        /// will be used in performance chart views to determine the maximum minimum distance
        /// for individual chart views (label name, value of CPU/memory usage)
        /// </summary>
        public static int MetricGroupStrLen(PerfCounterData counterData) 
        {
            // Counts characters of each group's ToString(), not rendered pixels. The result is 0
            // when there are no counter groups.
            int maxGroupNameLen = 0;
            foreach (PerfCounterGroup group in counterData.CounterGroups)
            {
                maxGroupNameLen = Math.Max(group.ToString().Length, maxGroupNameLen);
            }
            return maxGroupNameLen;
        }


        /// <summary>
        /// Orders MetricGroupItems by the label of their group, ignoring case under the current
        /// culture.
        /// </summary>
        public class MetricGroupItemComparer : IComparer
        {
            #region IComparer Members

            int IComparer.Compare(object x, object y)
            {
                if (x is PerformanceView.MetricGroupItem && y is PerformanceView.MetricGroupItem)
                {
                    return new CaseInsensitiveComparer().Compare(
                        ((PerformanceView.MetricGroupItem)x).Group.GroupInfo.Label,
                        ((PerformanceView.MetricGroupItem)y).Group.GroupInfo.Label);
                }
                else
                {
                    // Mixed or other objects are compared directly by the case-insensitive
                    // comparer. That works for strings and IComparable values only.
                    return new CaseInsensitiveComparer().Compare(x, y);
                }
            }

            #endregion
        }

        /// <summary>
        /// Walks metricsArray and passes to addMetric each metric whose counter belongs to item's
        /// group and counts as a default counter for the chart type. It accepts at most two
        /// distinct unit labels, so one chart never needs more than two value axes.
        /// </summary>
        public static void PopulateMetricsDefault(AddMetricsDelegate addMetric,
            PerformanceView.MetricGroupItem item, PerformanceManager.MetricIdArray metricsArray,
            PerformanceView.PerfChartTypes type, ArrayList vms)
        {
            if (item == null)
            {
                return;
            }
            ArrayList unitNameList = new ArrayList();
            string unitName = "";
            PerfCounterGroup group = item.Group;
            // The Line flag passed to IsDefaultCounter lets the default set differ between line
            // charts and stacked charts.
            DefaultCounters defaultCounters = DefaultCounters.GetDefaultCounters();
            foreach (PerformanceManager.MetricId metric in metricsArray)
            {
                // The group's indexer gives null for counters outside this group. Such metrics are
                // skipped before any unit is recorded.
                PerformanceManager.CounterInfo counter = group[metric.CounterId];
                if (counter == null) continue;
                if (defaultCounters.IsDefaultCounter(counter, type == PerformanceView.PerfChartTypes.Line, false))
                {            
                    unitName = counter.UnitInfo.Label;

                    // The unit rule applies across the whole call. For example, with units "%",
                    // "MHz", then "KB", the "KB" metric is skipped because two units are already
                    // held, while a later "%" or "MHz" metric is still added.
                    while (unitNameList.Count <= 2)
                    {
                        if (!unitNameList.Contains(unitName) && unitNameList.Count == 2)
                        {
                            break;
                        }

                        if (!unitNameList.Contains(unitName))
                        {
                            unitNameList.Add(unitName);
                        }

                        // The final break leaves this loop after one pass, whether or not
                        // addMetric is set.
                        if (addMetric != null)
                        {
                            addMetric(metric);
                            // For per-VM stacked charts, each accepted counter is also added once
                            // per name in vms, as a new MetricId with that VM name as its
                            // instance.
                            if (type == PerformanceView.PerfChartTypes.StackedPerVm
                                && vms != null)
                            {
                                foreach (string vm in vms)
                                {
                                    PerformanceManager.MetricId vmMetric = PerformanceManager.MetricId.NewInstance();
                                    vmMetric.Instance = vm;
                                    vmMetric.CounterId = metric.CounterId;
                                    addMetric(vmMetric);
                                }
                            }
                        }
                        // This exits the while loop after a single pass. The while therefore
                        // acts as a guarded if, not as a repeat.
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Like PopulateMetricsDefault, but the default set comes from the saved ChartSettings. A
        /// metric is kept only if its instance appears in cs.Instances, and no unit limit applies.
        /// Any exception is logged and swallowed, so metrics added before the failure stay added.
        /// </summary>
        public static void PopulateMetricsCustom(AddMetricsDelegate addMetric,
            PerformanceView.MetricGroupItem item, PerformanceManager.MetricIdArray metricsArray,
            PerformanceView.PerfChartTypes type, ArrayList vms, ChartSettings cs)
        {
            try
            {
                DefaultCounters defaultCounters = new DefaultCounters(cs);
                PerfCounterGroup group = item.Group;
                // When no VM list is supplied for a per-VM stacked chart, the list is rebuilt from
                // the saved instances. Empty names are dropped, and each name appears once in
                // saved order.
                if (type == PerformanceView.PerfChartTypes.StackedPerVm
                    && vms == null)
                {
                    vms = new ArrayList();
                    foreach (string instance in cs.Instances)
                    {
                        if (!string.IsNullOrEmpty(instance))
                        {
                            if (!vms.Contains(instance))
                            {
                                vms.Add(instance);
                            }
                        }
                    }
                }
                foreach (PerformanceManager.MetricId metric in metricsArray)
                {
                    string metricInstance = metric.Instance;
                    PerformanceManager.CounterInfo counter = group[metric.CounterId];
                    if (counter == null) continue;
                    // Both flags are always true here, unlike the default path, which passes the
                    // chart type and false.
                    if (defaultCounters.IsDefaultCounter(counter, true, true))
                    {
                        if (cs.Instances != null)
                        {
                            
                                // A metric is added once for each matching entry. If cs.Instances
                                // lists the same instance twice, the metric and its per-VM copies
                                // are added twice.
                                foreach (string customInstance in cs.Instances)
                                {
                                    if (metricInstance == customInstance)
                                    {
                                        if (addMetric != null)
                                        {
                                            addMetric(metric);
                                        }
                                        if (type == PerformanceView.PerfChartTypes.StackedPerVm
                                            && vms != null)
                                        {
                                            foreach (string vm in vms)
                                            {
                                                PerformanceManager.MetricId vmMetric = PerformanceManager.MetricId.NewInstance();
                                                vmMetric.Instance = vm;
                                                vmMetric.CounterId = metric.CounterId;
                                                addMetric(vmMetric);
                                            }
                                        }
                                        
                                    }
                                }
                            
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors end the method quietly after tracing. Callers get no signal that
                // population stopped early.
                Log.Trace(e);
                return;
            }
        }

        /// <summary>
        /// Rounds num outward to one significant digit. 347 gives digits 3 and leading digit 3, so
        /// isMax yields 100 * 4 = 400 and otherwise 100 * 2 = 200. For 0, Math.Pow(10, -1) casts to
        /// 0, so the result is 0. For -347, the leading digit is -3, giving -200 as max and -400 as
        /// min.
        /// </summary>
        public static long roundedNum(long num, bool isMax)
        {
            int digits = 0;
            long temp = 1;
            while (num != 0)
            {
                temp = num;
                num = num / 10;
                digits++;
            }
            if (isMax)
                return (long)Math.Pow(10, digits - 1) * (temp + 1);
            return (long)Math.Pow(10, digits - 1) * (temp - 1);
        }

        /// <summary>
        /// Helper method to combine old perf data with new perf data in the case of a gap
        /// between refresh/updates. This will not exceed any normal time ranges, nor will
        /// it display any data previous to when the user started the chart.
        /// </summary>
        /// <param name="oldData">Perform data retrieved in the last refresh</param>
        /// <param name="newData">Performation data retrieved from new refresh</param>
        /// <param name="metrics">metrics being used for refresh</param>
        public static PerformanceManager.EntityMetricArray MergeData(PerformanceManager.EntityMetricArray oldData, PerformanceManager.EntityMetricArray newData, PerformanceManager.MetricIdArray metrics)
        {
            // metrics is only tested for being empty; which ids it holds does not affect the
            // merge.
            if (metrics.Count == 0)
            {
                return null;
            }
            // Only the first entity of each array is merged, and both arrays must hold at least
            // one entity. The old and new arrays are changed in place, and newData itself is
            // returned.
            PerformanceManager.SampleInfoArray oldSampleInfoArray = oldData[0].SampleInfo;
            PerformanceManager.SampleInfoArray newSampleInfoArray = newData[0].SampleInfo;
            PerformanceManager.MetricSeriesArray oldValueSeriesArray = oldData[0].Value;
            PerformanceManager.MetricSeriesArray newValueSeriesArray = newData[0].Value;
            // The loop moves samples from the tail of the old list to the front of the new one,
            // keeping their order, until the new list is as long as the old list was. With 100 old
            // and 3 new samples, 97 move, then the step below moves one more, so the new list has
            // 101 samples and the old one keeps 2.
            int oldLength = newSampleInfoArray.Count;
            int newLength = newSampleInfoArray.Count;
            int oldDataLenght = oldSampleInfoArray.Count;
            // 3600000 / 20000 = 180 samples, the number of updates in one hour at the current
            // UpdateFrequency.
            int perfSamplePeriod = (3600 * 1000) / (Util.UpdateFrequency);


            //Keep attaching old perf data until we have an amount that is appropriate for our range

            while (oldLength < oldDataLenght)
            {
                //newSampleInfoArray list will automatically grow when calls to Insert are made
                newSampleInfoArray.Insert(0, oldSampleInfoArray[(oldSampleInfoArray.Count - 1)]);
                oldSampleInfoArray.RemoveAt(oldSampleInfoArray.Count - 1);
                oldLength++;
            }

            // One more old sample is moved whenever the new list is still shorter than an hour of
            // samples. This needs at least one old sample to be left, because RemoveAt(Count - 1)
            // on an empty list throws.
            if (newSampleInfoArray.Count < perfSamplePeriod)
            {
                newSampleInfoArray.Insert(0, oldSampleInfoArray[(oldSampleInfoArray.Count - 1)]);
                oldSampleInfoArray.RemoveAt(oldSampleInfoArray.Count - 1);
            }

            //iterate through all oldValueSeriesArray values, and if the counterId and instances are the same
            //as a ValueSeriesArrays in newValueSeriesArrays
            //then merge them together inside newValueSeriesArrays.
            //array lists of ValueSeriesArrays that are not shared between oldValueSeriesArray and newValueSeriesArray
            //
            bool foundSame = false;

            //go through the oldValueSeriesArray and find out which of the ValueSeriesArrays are shared then merge them together
            //once merged, finish the insertion of those ValueSeriesArrays
            for (int i = 0; i < oldValueSeriesArray.Count; i++)
            {
                // Old series are matched to new ones by both instance and counter id. A matched
                // pair is merged in place through MergeSeries, so the new series gains the old
                // values at its front.
                PerformanceManager.IntSeries oldValueSeries = (PerformanceManager.IntSeries)oldValueSeriesArray[i];
                foundSame = false;
                for (int j = 0; j < newValueSeriesArray.Count; j++)
                {
                    PerformanceManager.IntSeries newValueSeries = (PerformanceManager.IntSeries)newValueSeriesArray[j];
                    {
                        if (oldValueSeries.Id.Instance == newValueSeries.Id.Instance
                            && oldValueSeries.Id.CounterId == newValueSeries.Id.CounterId)
                        {
                            Util.MergeSeries(oldValueSeries.Value, newValueSeries.Value);
                            foundSame = true;
                            break;
                        }
                    }
                }

                //insert not shared PerformanceManager.IntSeries at the beginning the new PerformanceManager.IntSeriess
                if (!foundSame)
                {
                    // An old series with no counterpart in the new data gets a new-length run of
                    // -1 gap markers. Its old values are moved in front of these markers, and it
                    // is then inserted into the new array at its old index.
                    LongArray fillData = new LongArray(newLength);
                    for (int count = 0; count < newLength; count++)
                    {
                        fillData.Append(-1);
                    }
                    Util.MergeSeries(oldValueSeries.Value, fillData);
                    oldValueSeries.Value = fillData;
                    newValueSeriesArray.Insert(i, oldValueSeries);
                }
            }

            //for the ValueSeriesArrays in newValueSeriesArray where oldValueSeriesArray did not have this
            //fill  the data to make them inline with time.
            for (int i = 0; i < newValueSeriesArray.Count; i++)
            {

                PerformanceManager.IntSeries newValueSeries = (PerformanceManager.IntSeries)newValueSeriesArray[i];
                // Any new series shorter than the merged sample list is padded with -1 at the
                // front, so the values of every series line up with the same timestamps.
                while (newValueSeries.Value.Count < newData[0].SampleInfo.Count)
                {
                    newValueSeries.Value.Insert(0, -1);
                }
            }
            return newData;
        }

        /// <summary>
        /// Merges the old series data (counter and samples) into the new series data
        /// </summary>
        /// 
        /// <param name="oldSeries">Old data to merge</param>
        /// <param name="newSeries">New data to merge</param>
        public static void MergeSeries(LongArray oldSeries, LongArray newSeries)
        {
            //Add from old to new until new is the appropriate size

            for (int count = newSeries.Count, oldDataCount = oldSeries.Count; count < oldDataCount; count++)
            {
                // Works like the sample merge in MergeData. For example, old {1,2,3,4} and new
                // {9}: the loop moves 4, 3 and 2, giving {2,3,4,9}; then the next step moves 1,
                // giving {1,2,3,4,9} and leaving old empty.
                newSeries.Insert(0, oldSeries[(oldSeries.Count - 1)]);
                oldSeries.RemoveAt(oldSeries.Count - 1);
            }

            // 180 at the current UpdateFrequency. If oldSeries is already empty here, the RemoveAt
            // call throws.
            if (newSeries.Count < (((3600 * 1000) / (Util.UpdateFrequency))))
            {
                //could be other paritals to come later so dont insert -1 and move on
                newSeries.Insert(0, oldSeries[oldSeries.Count - 1]);
                oldSeries.RemoveAt(oldSeries.Count - 1);
            }
        }

        /// <summary>
        /// Linear search of the first entity's series for one with the same instance and counter
        /// id. Any exception, including an empty or null data array or a series that is not an
        /// IntSeries, is reported through VpxDebug.Assert, and null is returned.
        /// </summary>
        public static PerformanceManager.IntSeries GetSeries(PerformanceManager.MetricId metric, PerformanceManager.EntityMetricArray mCurrentData)
        {
            try
            {
                PerformanceManager.MetricSeriesArray metricSeriesArray = mCurrentData[0].Value;

                // Returns the first match, so if two series share an id, the later one is never
                // seen.
                foreach (PerformanceManager.IntSeries metricSeries in metricSeriesArray)
                {
                    if (metric.Instance == metricSeries.Id.Instance &&
                        metric.CounterId == metricSeries.Id.CounterId)
                    {
                        return metricSeries;
                    }
                }
            }
            catch (Exception e)
            {
                VpxDebug.Assert(false, e.Message, e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Returns the last value as a string, after adjustment. A missing series or any exception
        /// gives "".
        /// </summary>
        public static string GetSeriesLatest(PerformanceManager.MetricId metric, PerformanceManager.EntityMetricArray mCurrentData, string units, bool uptime)
        {
            try
            {
                PerformanceManager.IntSeries series = GetSeries(metric, mCurrentData);
                if (series != null)
                {
                    // A trailing -1 gap marker is clamped to 0, so a missed last sample shows as
                    // 0. An empty series throws and gives "".
                    double val = series.Value[series.Value.Count - 1];
                    val = Math.Max(val, 0);
                    val = AdjustMetricValues(val, units, uptime);
                    return val.ToString();
                }
            }
            catch (Exception e)
            {
                VpxDebug.Assert(false, e.Message, e.StackTrace);
                Log.Trace(e.ToString());
            }
            return "";
        }

        public static string GetSeriesMin(PerformanceManager.MetricId metric, PerformanceManager.EntityMetricArray mCurrentData, string units, bool uptime)
        {
            try
            {
                PerformanceManager.IntSeries series = GetSeries(metric, mCurrentData);
                if (series != null)
                {
                    // Starts from the first value, so an empty series throws and "" is returned.
                    // Gap markers of -1 are skipped; a series of only gaps yields 0.
                    double val = series.Value[0];
                    for (int i = 0; i < series.Value.Count; i++)
                    {
                        // For example, {-1, 5, 3}: val starts at -1, becomes 5 because val is
                        // negative, then becomes 3, so "3" is returned before scaling.
                        if (series.Value[i] >= 0 && (val < 0 || series.Value[i] < val))
                        {
                            val = series.Value[i];
                        }
                    }
                    val = Math.Max(val, 0);
                    val = AdjustMetricValues(val, units, uptime);
                    return val.ToString();
                }
            }
            catch (Exception e)
            {
                VpxDebug.Assert(false, e.Message, e.StackTrace);
                Log.Trace(e.ToString());
            }
            return "";
        }

        /// <summary>
        /// The maximum needs no gap handling. A -1 marker can only win when every value is a
        /// marker, and then it is clamped to 0.
        /// </summary>
        public static string GetSeriesMax(PerformanceManager.MetricId metric, PerformanceManager.EntityMetricArray mCurrentData, string units, bool uptime)
        {
            try
            {
                PerformanceManager.IntSeries series = GetSeries(metric, mCurrentData);
                if (series != null)
                {
                    double val = series.Value[0];
                    for (int i = 0; i < series.Value.Count; i++)
                    {
                        // Plain comparison starting from the first value; an empty series throws
                        // and gives "".
                        if (series.Value[i] > val)
                        {
                            val = series.Value[i];
                        }
                    }
                    val = Math.Max(val, 0);
                    val = AdjustMetricValues(val, units, uptime);
                    return val.ToString();
                }
            }
            catch (Exception e)
            {
                VpxDebug.Assert(false, e.Message, e.StackTrace);
                Log.Trace(e.ToString());
            }
            return "";
        }

        /// <summary>
        /// Averages only the non-negative values, so gap markers neither count nor drag the mean
        /// down. For example, {10, -1, 20} gives 15.
        /// </summary>
        public static string GetSeriesAverage(PerformanceManager.MetricId metric, PerformanceManager.EntityMetricArray mCurrentData, string units, bool uptime)
        {

            try
            {
                PerformanceManager.IntSeries series = GetSeries(metric, mCurrentData);
                if (series != null)
                {
                    double val = 0;
                    int numVals = 0;
                    for (int i = 0; i < series.Value.Count; i++)
                    {
                        if (series.Value[i] >= 0)
                        {
                            val += series.Value[i];
                            numVals++;
                        }
                    }
                    if (numVals > 0)
                    {
                        val /= numVals;
                    }
                    else
                    {
                        // A series of nothing but gap markers shows "-", unlike the minimum and
                        // maximum, which show 0.
                        return "-";
                    }

                    val = AdjustMetricValues(val, units, uptime);
                    return val.ToString();
                }
            }
            catch (Exception e)
            {
                VpxDebug.Assert(false, e.Message, e.StackTrace);
                Log.Trace(e.ToString());
            }
            return "";
        }

        /// <summary>
        /// Scales a raw counter value for display. Percent values are divided by 100, so 4567
        /// becomes 45.67. The uptime flag converts seconds to days, so 172800 becomes 2. Both
        /// scalings apply if both are set.
        /// </summary>
        public static double AdjustMetricValues(double val, string units, bool uptime)
        {
            if (units == "percent")
            {
                val /= 100.0;    // Divide by 100 so it's 0-1.
            }

            // Do conversion from seconds to days.
            if (uptime)
            {
                val /= 60.0;
                val /= 60.0;
                val /= 24.0;
            }
            // Math.Round with its default to-even rule keeps three decimals. For example, 90000
            // seconds is 1.041666... days and rounds to 1.042.
            val = Math.Round(val, 3);
            return val;
        }

        /// <summary>
        /// Dispatches on the runtime type of the query result. Types other than the two handled
        /// ones give null.
        /// </summary>
        public static PerformanceManager.EntityMetricArray ProcessData(
            object perfData, PerformanceManager.MetricIdArray metrics, ArrayList childNames, ManagedObject managedObject)
        {
            if (perfData is PerformanceManager.EntityMetricBaseArray)
            {
                return ProcessSimpleData(perfData as PerformanceManager.EntityMetricBaseArray, metrics, managedObject);
            }
            else if (perfData is PerformanceManager.CompositeEntityMetric)
            {
                return ProcessCompositeData(perfData as PerformanceManager.CompositeEntityMetric, childNames, metrics);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Converts a plain query result into EntityMetrics. The managed object's entries and those
        /// of its secondary VM, if any, are first merged into one entry. For those two entities, a
        /// combined series is added when the caller requested it.
        /// </summary>
        public static PerformanceManager.EntityMetricArray ProcessSimpleData(
            PerformanceManager.EntityMetricBaseArray entMetBaseArr, 
            PerformanceManager.MetricIdArray metrics, ManagedObject managedObject)
        {
            PerformanceManager.EntityMetricArray entMetArr = 
                new PerformanceManager.EntityMetricArray();

            // The VM's own series are the ones with an empty instance. AppendMetrics renames such
            // series from the secondary VM to secondaryInstance, so the two VMs stay apart.
            string primaryInstance = "";
            string secondaryInstance = "";
            string combineInstance = VpxClient.Common.Localization.Resource.GetString(
                                            "Performance.PerformanceCountersData.Combine");
            string additionalText = VpxClient.Common.Localization.Resource.GetString(
                                            "vpxClient.VMList.Secondary");
            // managedObject is passed with an as-cast, so a non-VM object reaches GetSecondaryVm
            // as null. If no secondary is found, secondaryInstance stays "".
            ManagedObject secondaryVm = VpxClientCommon.Util.VmHelper.GetSecondaryVm(managedObject as VirtualMachine);
            if (secondaryVm != null)
            {
                secondaryInstance = secondaryVm.Service.Inventory.GetName(secondaryVm) + additionalText;
            }

            // This must run before the conversion loop, because CombineAndFilterMetrics expects
            // the primary and secondary series in the same entry.
            entMetBaseArr = Util.MergeEntries(entMetBaseArr, managedObject, secondaryVm,
                primaryInstance, secondaryInstance, additionalText);

            foreach (PerformanceManager.EntityMetricBase item in entMetBaseArr)
            {
                if (item is PerformanceManager.EntityMetric)
                {
                    entMetArr.Append(item as PerformanceManager.EntityMetric);
                }
                else if (item is PerformanceManager.EntityMetricCSV)
                {
                    PerfEntityMetric perfEntMet = new PerfEntityMetric(item as PerformanceManager.EntityMetricCSV);
                    // CSV entries for other entities are converted but not combined or filtered.
                    if (item.Entity.Equals(managedObject) || item.Entity.Equals(secondaryVm))
                    {
                        CombineAndFilterMetrics(ref perfEntMet, metrics, primaryInstance, secondaryInstance, combineInstance);
                    }
                    entMetArr.Append(perfEntMet);
                }
            }

            return entMetArr;
        }

        /// <summary>
        /// Merges any entities into one, specifically for dual nic vm case.
        /// </summary>
        private static PerformanceManager.EntityMetricBaseArray MergeEntries(
            PerformanceManager.EntityMetricBaseArray entMetArr, object primary, object secondary,
            string currentInstance, string newInstance, string additionalText)
        {
            // Collects all CSV entries of the primary and secondary entities into one entry,
            // appended after every other entry. Entries that are not CSV, and CSV entries of other
            // entities, pass through in their original order.
            PerformanceManager.EntityMetricBaseArray mergedArr =
                 new PerformanceManager.EntityMetricBaseArray();

            // If no primary or secondary CSV entry appears, this empty placeholder, with a null
            // Entity, is what ends up at the end of the array.
            PerformanceManager.EntityMetricBase combined =
                PerformanceManager.EntityMetricBase.NewInstance();

            foreach (PerformanceManager.EntityMetricBase entString in entMetArr)
            {
                if (!(entString is PerformanceManager.EntityMetricCSV))
                {
                    mergedArr.Append(entString);
                    continue;
                }

                // The first primary entry becomes the combined entry itself, not a copy. Later
                // series are appended into that same object.
                if (entString.Entity.Equals(primary))
                {
                    if (combined.Entity == null)
                    {
                        combined = entString;
                    }
                    else
                    {
                        Util.AppendMetrics(entString as PerformanceManager.EntityMetricCSV,
                            combined as PerformanceManager.EntityMetricCSV, false,
                            currentInstance, newInstance, additionalText);
                    }
                }
                else if (entString.Entity.Equals(secondary))
                {
                    // When a secondary entry arrives first, a value clone keeps its entity and
                    // sample info but empties its series. Its own series are then appended with
                    // renamed instances, so the clone holds only renamed copies.
                    if (combined.Entity == null)
                    {
                        // clone just the first time
                        combined =
                            ((PerformanceManager.EntityMetricCSV)entString).ValueClone() as PerformanceManager.EntityMetricCSV;
                        PerformanceManager.EntityMetricCSV combinedCsv =
                            combined as PerformanceManager.EntityMetricCSV;
                        combinedCsv.Value.Clear();
                    }
                    Util.AppendMetrics(entString as PerformanceManager.EntityMetricCSV,
                        combined as PerformanceManager.EntityMetricCSV, true,
                        currentInstance, newInstance, additionalText);
                    
                }
                else
                {
                    mergedArr.Append(entString);
                }
            }

            // Appended unconditionally, so the combined entry is always the last element of the
            // result.
            mergedArr.Append(combined);

            return mergedArr;
        }

        /// <summary>
        /// Appends every series of source to target and adopts source's sample info when source has
        /// more samples. With changeInstance, source series are renamed in place: the one whose
        /// instance equals currentInstance takes newInstance, and every other one gets
        /// additionalText appended.
        /// </summary>
        private static void AppendMetrics(PerformanceManager.EntityMetricCSV source, PerformanceManager.EntityMetricCSV target, 
            bool changeInstance, 
            string currentInstance, string newInstance, string additionalText)
        {
            PerformanceManager.MetricSeriesCSVArray sourceArr = source.Value;
            PerformanceManager.MetricSeriesCSVArray targetArr = target.Value;

            PerfEntityMetric sourceEMet = new PerfEntityMetric(source);
            PerfEntityMetric targetEMet = new PerfEntityMetric(target);
            // Both entries are wrapped only to count their parsed samples. The longer timeline
            // wins, so the combined entry covers the longer of the two ranges.
            if (sourceEMet.SampleInfo.Count > targetEMet.SampleInfo.Count)
            {
                target.SampleInfoCSV = source.SampleInfoCSV;
            }

            for (int i = 0; i < sourceArr.Count; i++)
            {
                if (changeInstance)
                {
                    // For example, with currentInstance "" and newInstance "vm2" plus the suffix,
                    // the secondary's aggregate "" series becomes "vm2" plus the suffix, and a
                    // device series "4000" becomes "4000" plus the suffix.
                    if (((PerformanceManager.MetricSeries)sourceArr[i]).Id.Instance.Equals(currentInstance))
                    {
                        ((PerformanceManager.MetricSeries)sourceArr[i]).Id.Instance = newInstance;
                    }
                    else
                    {
                        ((PerformanceManager.MetricSeries)sourceArr[i]).Id.Instance += additionalText;
                    }
                }
                // The series object itself is appended, not copied, so source and target share it
                // afterwards.
                targetArr.Append(sourceArr[i]);
            }   
        }

        /// <summary>
        /// Looks at which of the primary, secondary and combined instances the caller requested.
        /// Only when the combined one is requested does it add summed series and then remove the
        /// instances that were not asked for. Without that request the entry is left unchanged.
        /// </summary>
        private static void CombineAndFilterMetrics(ref PerfEntityMetric perfEntityMetric, 
            PerformanceManager.MetricIdArray metrics,
            string primaryInstance, string secondaryInstance, string combineInstance)
        {
            bool isPrimaryRequested = false;
            bool isSecondaryRequested = false;
            bool isCombineRequested = false;

            // Each requested metric sets at most one flag, tested in order. When there is no
            // secondary VM, both names are "", so an empty instance counts only as primary.
            foreach (PerformanceManager.MetricId currMetric in metrics)
            {
                if (currMetric.Instance.Equals(primaryInstance))
                {
                    isPrimaryRequested = true;
                }
                else if (currMetric.Instance.Equals(secondaryInstance))
                {
                    isSecondaryRequested = true;
                }
                else if (currMetric.Instance.Equals(combineInstance))
                {
                    isCombineRequested = true;
                }
            }

            // Combining has to come before filtering, because the sums are built from the primary
            // and secondary series that filtering may remove.
            if (isCombineRequested)
            {
                // Combine stats first
                CombineMetrics(ref perfEntityMetric, primaryInstance, secondaryInstance, combineInstance);

                PerformanceManager.MetricSeriesArray instances = perfEntityMetric.Value;

                // Then filter
                FilterMetrics(isPrimaryRequested, isSecondaryRequested, primaryInstance, secondaryInstance, ref instances);
            }

        }

        /// <summary>
        /// For each counter present on both the first and second instance, it appends a series
        /// under combineInstance holding their element-wise sum. The count is captured before any
        /// series is appended, so the new sums are never rescanned as inputs.
        /// </summary>
        private static void CombineMetrics(ref PerfEntityMetric perfEntityMetric, string firstInstance,
            string secondInstance, string combineInstance)
        {
            PerformanceManager.MetricSeriesArray metricSeriesPerfArray = perfEntityMetric.Value;
            PerformanceManager.MetricSeriesArray combinedArrayForms = new PerformanceManager.MetricSeriesArray();

            PerfMetricSeries firstMetricSeries = null;
            PerfMetricSeries secondMetricSeries = null;

            long metricSeriesCount = metricSeriesPerfArray.Count;

            for (int baseCounter = 0; baseCounter < metricSeriesCount; baseCounter++)
            {
                if (metricSeriesPerfArray[baseCounter].Id.Instance == firstInstance
                    || metricSeriesPerfArray[baseCounter].Id.Instance == secondInstance)
                {
                    for (int comparisonCounter = baseCounter + 1; comparisonCounter < metricSeriesCount; comparisonCounter++)
                    {
                        if (metricSeriesPerfArray[comparisonCounter].Id.Instance == firstInstance
                            || metricSeriesPerfArray[comparisonCounter].Id.Instance == secondInstance)
                        {
                            // A pair qualifies only if the two series have different instances and
                            // the same counter id, so a series is never summed with itself or with
                            // another counter.
                            if (metricSeriesPerfArray[baseCounter].Id.Instance
                                != metricSeriesPerfArray[comparisonCounter].Id.Instance
                                && metricSeriesPerfArray[baseCounter].Id.CounterId
                                == metricSeriesPerfArray[comparisonCounter].Id.CounterId)
                            {
                                firstMetricSeries = (PerfMetricSeries)metricSeriesPerfArray[baseCounter];
                                secondMetricSeries = (PerfMetricSeries)metricSeriesPerfArray[comparisonCounter];

                                long length;
                                if (firstMetricSeries.Value.Count > secondMetricSeries.Value.Count)
                                {
                                    length = firstMetricSeries.Value.Count;
                                }
                                else
                                {
                                    length = secondMetricSeries.Value.Count;
                                }

                                // The sum takes the longer length, and the shorter series counts
                                // as 0 beyond its end. For example, {10,20,30} and {1,2} give
                                // {11,22,30}.
                                string[] combinedValues = new string[length];

                                for (int memberCounter = 0; memberCounter < length; memberCounter++)
                                {
                                    long secondCompareValue;
                                    if (memberCounter < secondMetricSeries.Value.Count)
                                    {
                                        secondCompareValue = secondMetricSeries.Value[memberCounter];
                                    }
                                    else
                                    {
                                        secondCompareValue = 0;
                                    }

                                    long firstCompareValue;
                                    if (memberCounter < firstMetricSeries.Value.Count)
                                    {
                                        firstCompareValue = firstMetricSeries.Value[memberCounter];
                                    }
                                    else
                                    {
                                        firstCompareValue = 0;                                        
                                    }

                                    // -1 gap markers are summed like any other value, so -1 plus 5
                                    // gives 4.
                                    long combinedValue = firstCompareValue + secondCompareValue;
                                    combinedValues[memberCounter] = combinedValue.ToString();
                                }

                                // Both source series must be PerfMetricSeries for the casts above.
                                // The result is stored as strings, because PerfMetricSeries is
                                // built from string values.
                                metricSeriesPerfArray.Append(new PerfMetricSeries(CreateMetricId(
                                    metricSeriesPerfArray[baseCounter].Id.CounterId, combineInstance), combinedValues));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the series of whichever of the two instances was not requested. If both were
        /// requested, nothing is removed. If neither was, both are removed and only other
        /// instances, such as the combined series, remain.
        /// </summary>
        private static void FilterMetrics(bool firstEntityRequested, bool secondEntityRequested, string firstEntityName, string secondEntityName, ref PerformanceManager.MetricSeriesArray metricSeriesArray)
        {
            bool unrequestedWasFound = false;

            for (int i = 0; i < metricSeriesArray.Count; i++)
            {
                // Tested on each pass but returns on the first one, so an empty array or a
                // both-requested call changes nothing.
                if (firstEntityRequested && secondEntityRequested)
                {
                    return;
                }
                else if (!firstEntityRequested && secondEntityRequested)
                {
                    if (metricSeriesArray[i].Id.Instance.Equals(firstEntityName))
                    {
                        unrequestedWasFound = true;
                    }
                }
                else if (firstEntityRequested && !secondEntityRequested)
                {
                    if (metricSeriesArray[i].Id.Instance.Equals(secondEntityName))
                    {
                        unrequestedWasFound = true;
                    }
                }
                else
                {
                    if (metricSeriesArray[i].Id.Instance.Equals(secondEntityName) || metricSeriesArray[i].Id.Instance.Equals(firstEntityName))
                    {
                        unrequestedWasFound = true;
                    }
                }

                // After a removal, the next element shifts into slot i, so i is stepped back to
                // examine that slot again.
                if (unrequestedWasFound)
                {
                    metricSeriesArray.Remove(metricSeriesArray[i]);
                    i--;
                    unrequestedWasFound = false;
                }
            }
        }

        /// <summary>
        /// Builds a fresh MetricId from the given counter id and instance. CombineMetrics uses it
        /// to label summed series.
        /// </summary>
        public static PerformanceManager.MetricId CreateMetricId(int counterId, string instance)
        {
            PerformanceManager.MetricId metricId = PerformanceManager.MetricId.NewInstance();
            metricId.CounterId = counterId;
            metricId.Instance = instance;
            return metricId;
        }

        /// <summary>
        /// Flattens a parent-and-children result into one EntityMetric. The parent's timestamps
        /// form the timeline, and each requested child series is appended under the child's display
        /// name, padded with -1 where the child missed a timestamp. It returns null when the parent
        /// entity is missing, has an unknown type, or any step throws.
        /// </summary>
        public static PerformanceManager.EntityMetricArray ProcessCompositeData(PerformanceManager.CompositeEntityMetric compositeData, ArrayList childNames, PerformanceManager.MetricIdArray metrics)
        {
            try
            {
                PerformanceManager.EntityMetricArray entMetArr = null;

                entMetArr = new PerformanceManager.EntityMetricArray();
                if (compositeData.Entity != null)
                {
                    PerformanceManager.EntityMetric combinedEntMet = null;
                    if (compositeData.Entity is PerformanceManager.EntityMetric)
                    {
                        combinedEntMet = (PerformanceManager.EntityMetric)compositeData.Entity;
                    }
                    else if (compositeData.Entity is PerformanceManager.EntityMetricCSV)
                    {
                        combinedEntMet = new PerfEntityMetric(compositeData.Entity as PerformanceManager.EntityMetricCSV);
                    }
                    else
                    {
                        VpxDebug.Assert(false, "CompositeEntityMetric.Entity is not of type entityMetric");
                        return null;
                    }

                    // An empty instance in the request means the parent's own series are wanted.
                    bool hasEmptyInstanceId = false;
                    foreach (PerformanceManager.MetricId met in metrics)
                    {
                        if (met.Instance == "")
                        {
                            hasEmptyInstanceId = true;
                            break;
                        }
                    }

                    // When the parent's own series are wanted, its name is added to childNames and
                    // its series are kept. Otherwise its series are cleared, but its sample info
                    // stays as the timeline for the children.
                    if (hasEmptyInstanceId && combinedEntMet.Entity != null)
                    {
                        String str = combinedEntMet.Entity.Service.Inventory.GetName(combinedEntMet.Entity);
                        childNames.Add(str);
                    }
                    else
                    {
                        ((PerformanceManager.MetricSeriesArray)combinedEntMet.Value).Clear();
                    }

                    foreach (PerformanceManager.EntityMetricBase childBasePerfEntMet 
                        in compositeData.ChildEntity)
                    {
                        PerformanceManager.EntityMetric childPerEntMet = null;
                        if (childBasePerfEntMet is PerformanceManager.EntityMetric)
                        {
                            childPerEntMet = (PerformanceManager.EntityMetric)childBasePerfEntMet;
                        }
                        else if (childBasePerfEntMet is PerformanceManager.EntityMetricCSV)
                        {
                            childPerEntMet = new PerfEntityMetric(childBasePerfEntMet as PerformanceManager.EntityMetricCSV);

                        }
                        else
                        {
                            // Children of any other entity type are skipped without notice.
                            continue;
                        }

                        string entityName = null;
                        if (childPerEntMet.Entity != null)
                        {
                            entityName = childPerEntMet.Entity.Service.Inventory.GetName(childPerEntMet.Entity);
                        }

                        //if there is no entity for this childPerEntMet, then there is nothing more we can do
                        //so no reason to check all the metrics we're looking for.
                        if (entityName != null && entityName != string.Empty)
                        {
                            // Only metrics whose instance equals the child's display name are
                            // taken, so a child is matched by name. A counter requested twice for
                            // the child is taken once.
                            List<int> takenCounters = new List<int>();
                            foreach (PerformanceManager.MetricId childMetric in metrics)
                            {
                                // takenCounters stops a counter requested twice for the same child
                                // from appending the same series twice.
                                if (childMetric.Instance == entityName && !takenCounters.Contains(childMetric.CounterId))
                                {
                                    takenCounters.Add(childMetric.CounterId);
                                    //if we found the child metric we're looking for, add it to the region
                                    //(which is simply a PerformanceManager.EntityMetricBaseArray with an entity.
                                    //PerformanceManager.EntityMetricBaseArray has a list of PerformanceManager.IntSeries's
                                    //So we just add which ever PerformanceManager.IntSeries has the counter Id
                                    //that we're looking for into the region.
                                    if (childPerEntMet.Value.Count > 0)
                                    {
                                        foreach (PerformanceManager.IntSeries container in childPerEntMet.Value)
                                        {
                                            if (childMetric.CounterId == ((PerformanceManager.MetricSeries)container).Id.CounterId)
                                            {
                                                PerformanceManager.SampleInfoArray childPerfSampleInfo = childPerEntMet.SampleInfo;
                                                int i = 0;
                                                int j = 0;
                                                // Walks the parent timeline with i as the write
                                                // position in the child series and j as the read
                                                // position in the child's timestamps. For example,
                                                // parent t0,t1,t2 and child t0,t2 with values {5,7}
                                                // give {5,-1,7}.
                                                foreach (PerformanceManager.SampleInfo regionSampleInfo in combinedEntMet.SampleInfo)
                                                {
                                                    //capture the case where a child reports no metric for a specific timestamp;
                                                    //otherwise we will end up with misaligned metrics
                                                    if (j < childPerfSampleInfo.Count)
                                                    {
                                                        // Timestamps count as equal when their difference
                                                        // rounds to 0 seconds, which means within about half
                                                        // a second.
                                                        if (Math.Round(childPerfSampleInfo[j].Timestamp.Subtract(
                                                                regionSampleInfo.Timestamp).TotalSeconds) == 0)
                                                        {
                                                            i++;
                                                            j++;
                                                            continue;
                                                        }
                                                    }
                                                    //ok, the child missed that one, so insert a hole
                                                    //in child metric series
                                                    container.Value.Insert(i, -1);
                                                    i++;
                                                }

                                                ((PerformanceManager.MetricSeries)container).Id.Instance = entityName;
                                                // The child's series object itself is renamed and
                                                // moved into the combined entry, so the child data
                                                // is changed in place.
                                                combinedEntMet.Value.Append(((PerformanceManager.MetricSeries)container));

                                                // The name is added once for each matching series,
                                                // so a child with several requested counters appears
                                                // several times in childNames.
                                                childNames.Add(entityName);
                                            }
                                        }
                                        // The remaining requested metrics are still checked for
                                        // this child.
                                    }


                                }
                            }

                        }
                    }
                    // The result always holds exactly one entity, the parent, carrying every
                    // collected series.
                    entMetArr.Append(combinedEntMet);
                    return entMetArr;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null childNames or a child without a Service, is
                // asserted, traced and turned into null.
                VpxDebug.Assert(false, e.Message, e.StackTrace);
                Log.Trace(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Matches on the fixed keys, not the localized labels, so the test holds in every UI
        /// language.
        /// </summary>
        public static bool IsUptimeMetric(PerformanceManager.CounterInfo ctr)
        {
            return ctr.GroupInfo.Key == "sys" && ctr.NameInfo.Key == "uptime";
        }

        /// <summary>
        /// Resolves counter ids to CounterInfo through the per-service cache, which is assumed to
        /// be a VcService. Ids that are still unknown after a refresh are asserted and left out, so
        /// the result can be shorter than counterIds.
        /// </summary>
        public static PerformanceManager.CounterInfoArray GetCounters(VmomiSupport.Service service, IntArray counterIds, PerformanceManager perfMgr)
        {
            PerformanceManager.CounterInfoArray cia = new PerformanceManager.CounterInfoArray(counterIds.Count);
            foreach (int counterId in counterIds)
            {
                // Any cache miss refetches the full counter list from the server. An id the server
                // does not know triggers a new refetch each time it is seen.
                if (!(service as VcService).PerformanceCounters.ContainsKey(counterId))
                {
                    Log.Trace("Refreshing counter cache from server");
                    PerformanceManager.CounterInfoArray tempCIA = perfMgr.GetPerfCounter();

                    // The new map replaces the whole cache, so counters that the server no longer
                    // reports disappear from it.
                    Map<int, PerformanceManager.CounterInfo> map = new Map<int, PerformanceManager.CounterInfo>(tempCIA.Count);
                    foreach (PerformanceManager.CounterInfo counter in tempCIA)
                    {
                        map[counter.Key] = counter;
                    }
                    (service as VcService).PerformanceCounters = map;
                }

                PerformanceManager.CounterInfo ci = null;
                if ((service as VcService).PerformanceCounters.TryGetValue(counterId, out ci))
                {
                    cia.Append(ci);
                }
                else
                {
                    // This error should never happen, log it if it happens for debugging purpose.
                    VpxDebug.Assert((service as VcService).PerformanceCounters.ContainsKey(counterId),
                        "Requested performance counters not returned from the server " + counterId);
                }
            }
            // Order follows counterIds, minus any ids that could not be resolved.
            return cia;
        }
    }
}
