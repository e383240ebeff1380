/*
 * Turns performance query results in CSV form into typed sample and series objects. It also
 * collects, for one managed entity and any secondary VM it has, the metrics and counter
 * definitions the server reports as available. RetrieveCounters fetches the provider summary, and
 * QueryMetrics then starts up to three asynchronous metric queries. Each callback merges its
 * answer into shared fields and calls QueryCounters, which rebuilds counter lists, lookup tables
 * and groups, and raises OnMetricsRetrieved when every issued query has answered. Secondary VM
 * metrics get renamed instances so RetrieveData can later send each one back to the right entity.
 */
using System;
using System.Collections;
using VmomiSupport;
using QuabeVia;
using Vmomi;
using PerformanceManager = Vmomi.PerformanceManager;
using MetricIdArray = Vmomi.PerformanceManager.MetricIdArray;
using MetricId = Vmomi.PerformanceManager.MetricId;
using CounterInfoArray = Vmomi.PerformanceManager.CounterInfoArray;
using CounterInfo = Vmomi.PerformanceManager.CounterInfo;
using ProviderSummary = Vmomi.PerformanceManager.ProviderSummary;
using QuerySpec = Vmomi.PerformanceManager.QuerySpec;
using QuerySpecArray = Vmomi.PerformanceManager.QuerySpecArray;

using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.Performance {
   /// <summary>
   /// Builds the typed entity metric from a CSV answer: the entity is copied, sample info is parsed
   /// into PerfSampleInfo objects, and each value series into a PerfMetricSeries.
   /// </summary>
   public class PerfEntityMetric : Vmomi.PerformanceManager.EntityMetric {
      private const int MAXSAMPLES = 1000;

      public PerfEntityMetric(Vmomi.PerformanceManager.EntityMetricCSV csvData)
         : base() {
         this.mEntity = csvData.Entity;
         // SampleInfoCSV is read as alternating interval and timestamp fields; for example
         // "20,t1,20,t2" yields two samples. The loop needs a full pair, so a trailing odd field
         // is dropped.
         string[] sampleInfo = csvData.SampleInfoCSV.Split(new char[] { ',' });
         int index = 0;

         this.mSampleInfo = new Vmomi.PerformanceManager.SampleInfoArray();
         while (index < (sampleInfo.Length - 1)) {
            // A pair that fails conversion is logged and skipped, and the index still advances by
            // two so that later pairs stay aligned.
            try {
               PerfSampleInfo sample = new PerfSampleInfo(Convert.ToInt32(sampleInfo[index]), sampleInfo[index + 1]);
               this.mSampleInfo.Append(sample);
               index += 2;
            } catch (Exception e) {
               QuabeVia.Utils.Log.Trace(e, "Converting: " + sampleInfo[index] + "," + sampleInfo[index + 1]);
               index += 2;
            }
         }

         this.mValue = new Vmomi.PerformanceManager.MetricSeriesArray();
         // An empty series string is logged and skipped, so mValue can hold fewer series than
         // csvData.Value.
         foreach (Vmomi.PerformanceManager.MetricSeriesCSV mseries in csvData.Value) {
            if (!string.IsNullOrEmpty(mseries.Value)) {
               string[] series = mseries.Value.Split(new char[] { ',' });
               PerfMetricSeries iseries = new PerfMetricSeries(mseries.Id, series);
               this.mValue.Append(iseries);
            } else {
               VpxDebug.Log.Trace("CSV series is empty!");
            }
         }
      }
   };

   public class PerfSampleInfo : Vmomi.PerformanceManager.SampleInfo {
      /// <summary>
      /// The interval is stored as given, and the timestamp string is parsed with
      /// DateTimeOps.FromString.
      /// </summary>
      public PerfSampleInfo(int interval, string dateTime) {
         this.mInterval = interval;
         this.mTimestamp = QuabeVia.Utils.DateTimeOps.FromString(dateTime);
      }
   };

   public class PerfMetricSeries : Vmomi.PerformanceManager.IntSeries {
      /// <summary>
      /// Each comma-separated entry becomes one Int64 value in order. Convert.ToInt64 throws on a
      /// non-numeric entry, and neither this constructor nor the loop that calls it catches that.
      /// </summary>
      public PerfMetricSeries(Vmomi.PerformanceManager.MetricId id, string[] series) {
         this.mId = id;
         this.mValue = new QuabeVia.LongArray();
         foreach (string ts in series) {
            this.mValue.Append(Convert.ToInt64(ts));
         }
      }
   };

   /// <summary>
   /// Class for PerformanceManager data.
   /// </summary>
   public class PerfCounterData {
      // Created from passed in arg.
      private PerformanceManager mPerfManager;
      private ManagedObject mManagedEntity;

      /// <summary>
      /// The secondary VM of the entity, or null. It is reset to null when the secondary reports no
      /// real-time metrics, and every secondary branch in this class then stops running.
      /// </summary>
      private ManagedObject mSecondaryVM;

      // From QueryCounters
      private PerfCounterGroupCollection mGroups;
      /// <summary>
      /// The real-time sets come from the real-time callback plus merged secondary metrics, and the
      /// summarized sets come from the summarized callback. The unprefixed fields hold results for
      /// the merged mMetrics.
      /// </summary>
      private PerfCounterGroupCollection mRealTimeGroups;
      private PerfCounterGroupCollection mSummarizedGroups;
      private MetricIdArray mMetrics;
      private MetricIdArray mRealTimeMetrics;
      private MetricIdArray mSummarizedMetrics;
      /// <summary>
      /// Secondary VM metrics after their instances are renamed, plus one combined entry per
      /// empty-instance counter.
      /// </summary>
      private MetricIdArray mRealTimeSecondaryMetrics;
      private CounterInfoArray mCounters;
      private CounterInfoArray mRealTimeCounters;
      private CounterInfoArray mSummarizedCounters;
      /// <summary>
      /// The counter tables are keyed by CounterInfo.Key and leave out the counters that
      /// ComputeCountersAndGroups skips.
      /// </summary>
      private Hashtable mCountersHash;
      private Hashtable mRealTimeCountersHash;
      private Hashtable mSummarizedCountersHash;

      // State flags
      private ProviderSummary mProviderSummary = null;
      /// <summary>
      /// QueryMetrics resets these flags, and each callback sets its own. They decide whether a
      /// callback merges into mMetrics or replaces it, and whether all issued queries have
      /// answered.
      /// </summary>
      private bool mQueryRealTimeMetricsReturned = false;
      private bool mQueryRealTimeSecondaryMetricsReturned = false;
      private bool mQuerySummarizedMetricsReturned = false;
      private bool mMetricsPresent = false;

      public delegate void PerfMetricsRetrievedEvent();
      /// <summary>
      /// Raised from QueryCounters when AreAllQueriedMetricsReturned is true, including when no
      /// metrics were found.
      /// </summary>
      public event PerfMetricsRetrievedEvent OnMetricsRetrieved;

      /// <summary>
      /// The secondary label, suffix and combine name are filled only when a secondary VM exists;
      /// otherwise they stay String.Empty.
      /// </summary>
      private string mEmptyInstance = String.Empty;
      private string mSecondaryInstance = String.Empty;
      private string mCombineInstance = String.Empty;
      private string mSecondaryAdditionalText = String.Empty;


      /// <summary>
      /// The secondary instance label is the secondary VM's inventory name followed by a localized
      /// suffix. The combine name is another localized string that marks aggregated metrics for
      /// both VMs.
      /// </summary>
      public PerfCounterData(PerformanceManager perfManager, ManagedObject entity) {
         this.mPerfManager = perfManager;
         this.mManagedEntity = entity;
         this.mSecondaryVM = VmHelper.GetSecondaryVm(this.mManagedEntity as VirtualMachine);
         if (this.mSecondaryVM != null) {
            this.mSecondaryAdditionalText = VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
            this.mSecondaryInstance = this.mSecondaryVM.Service.Inventory.GetName(this.mSecondaryVM) + this.mSecondaryAdditionalText;
            this.mCombineInstance = Resource.GetString("Performance.PerformanceCountersData.Combine");
         }
      }

      /// <summary>
      /// Returns a zero span when the performance manager's service is not a VcService, so the
      /// query windows are then not shifted.
      /// </summary>
      private TimeSpan ServerTimeSkew {
         get {
            VcService service = this.mPerfManager.Service as VcService;
            if (service == null) {
               return new TimeSpan();
            }
            return service.ServerTimeSkew;
         }
      }

      public PerfCounterGroupCollection CounterGroups {
         get {
            return mGroups;
         }
      }

      public PerfCounterGroupCollection RealTimeCounterGroups {
         get {
            return mRealTimeGroups;
         }
      }

      public PerfCounterGroupCollection SummarizedCounterGroups {
         get {
            return mSummarizedGroups;
         }
      }

      public MetricIdArray Metrics {
         get {
            return mMetrics;
         }
      }

      public MetricIdArray RealTimeMetrics {
         get {
            return mRealTimeMetrics;
         }
      }

      public MetricIdArray SummarizedMetrics {
         get {
            return mSummarizedMetrics;
         }
      }

      public bool MetricsPresent {
         get {
            return mMetricsPresent;
         }
      }

      public ProviderSummary ProviderSummary {
         get {
            return mProviderSummary;
         }
      }

      /// <summary>
      /// Reads the definition from the service's counter cache. It returns null when the entity's
      /// service is not a VcService and asserts that the id is cached.
      /// </summary>
      public CounterInfo GetCounterInfo(int id) {
         VcService service = this.mManagedEntity.Service as VcService;
         if (service == null) {
            return null;
         }
         VpxDebug.Assert(service.PerformanceCounters.ContainsKey(id));
         return service.PerformanceCounters[id];
      }

      // The ProviderSummary has to be queried explicitly; it is not
      // prepopulated in the managed entity.
      public void RetrieveCounters(InvocationType iType) {
         // The blocking path fetches the summary on this thread and goes straight on. Either way,
         // the metric queries started by QueryMetrics always answer through callbacks.
         if (iType == InvocationType.Blocking) {
            this.mProviderSummary = this.mPerfManager.QueryProviderSummary(this.mManagedEntity);
            QueryMetrics();
         } else {
            this.mPerfManager.QueryProviderSummary(this.mManagedEntity, new MethodInvocationReturnHandler(OnProviderSummaryReturn));
         }
      }

      /// <summary>
      /// On error the failure is only logged, so no metric query is issued and OnMetricsRetrieved
      /// is not raised for this call.
      /// </summary>
      private void OnProviderSummaryReturn(MethodInvocation mi) {
         if (mi.Error != null) {
            QuabeVia.Utils.Log.Trace(mi.Error);
            return;
         }

         mProviderSummary = mi.ReturnValue as ProviderSummary;
         QueryMetrics();
      }

      private void QueryMetrics() {
         int? refreshRate = null;

         // A refresh rate is passed only when current stats are supported and the rate is
         // positive. UpdateFrequency is in milliseconds, so a RefreshRate of 20 gives 20000.
         if (mProviderSummary != null && mProviderSummary.CurrentSupported &&
            ((int)mProviderSummary.RefreshRate > 0)) {
            Util.UpdateFrequency = (int)mProviderSummary.RefreshRate * 1000;
            refreshRate = mProviderSummary.RefreshRate;
         }

         // The flags are cleared before any query is issued, so AreAllQueriedMetricsReturned waits
         // for the new answers and not for earlier ones.
         mQueryRealTimeMetricsReturned = false;
         mQueryRealTimeSecondaryMetricsReturned = false;
         mQuerySummarizedMetricsReturned = false;

         // The real-time window is the last hour on the server clock. With a 5-minute skew, it
         // starts 65 minutes before local now and ends 5 minutes before it.
         if (mProviderSummary.CurrentSupported) {
            mPerfManager.QueryAvailableMetric(mManagedEntity, DateTime.Now.Subtract(TimeSpan.FromHours(1.0).Add(ServerTimeSkew)),
               DateTime.Now.Subtract(ServerTimeSkew), refreshRate, OnRealTimeMetricsReturn);
            if (mSecondaryVM != null) {
               mPerfManager.QueryAvailableMetric(mSecondaryVM, DateTime.Now.Subtract(TimeSpan.FromHours(1.0).Add(ServerTimeSkew)),
               DateTime.Now.Subtract(ServerTimeSkew), refreshRate, OnRealTimeSecondaryMetricsReturn);
            }
         }

         if (mProviderSummary.SummarySupported) {
            // The summarized query passes no times and no interval.
            this.mPerfManager.QueryAvailableMetric(this.mManagedEntity, null, null,null, this.OnSummarizedMetricsReturn);
         }
      }

      /// <summary>
      /// An error is turned into an empty array, so the merge and QueryCounters still run and the
      /// completion check can still succeed.
      /// </summary>
      private void OnRealTimeMetricsReturn(MethodInvocation method) {
         mQueryRealTimeMetricsReturned = true;
         if (method.Error == null) {
            mRealTimeMetrics = method.ReturnValue as MetricIdArray;
         } else {
            mRealTimeMetrics = new MetricIdArray();
         }

         // The answer merges into mMetrics only if another callback has already filled it;
         // otherwise it replaces mMetrics. Secondary metrics join mRealTimeMetrics only after
         // mMetrics is updated, because the secondary callback has already merged them into
         // mMetrics itself.
         if (mQuerySummarizedMetricsReturned || mQueryRealTimeSecondaryMetricsReturned) {
            mMetrics = Util.MergeMetricIdArrays(mRealTimeMetrics, mMetrics);
         } else {
            mMetrics = mRealTimeMetrics;
         }

         if (mQueryRealTimeSecondaryMetricsReturned) {
            mRealTimeMetrics = Util.MergeMetricIdArrays(mRealTimeMetrics, mRealTimeSecondaryMetrics);
         }
         QueryCounters();
      }

      /// <summary>
      /// Process query metrics call for secondary VM.
      /// </summary>
      private void OnRealTimeSecondaryMetricsReturn(MethodInvocation method) {
         // Mirrors the real-time callback for the secondary VM, whose metrics are renamed before
         // they are merged into the real-time and overall sets.
         mQueryRealTimeSecondaryMetricsReturned = true;
         if (method.Error == null) {
            mRealTimeSecondaryMetrics = method.ReturnValue as MetricIdArray;
            if ((mRealTimeSecondaryMetrics == null) || (mRealTimeSecondaryMetrics.Count == 0)) {
               //it could happen if we query metrics before data was collected, in this case
               //we should disable comparison for secondary vm to prevent any exceptions later
               mSecondaryVM = null;
            } else {
               //create aggregated counters for VMs
               MetricIdArray aggrMetrics = CreateCombinedMetrics(mRealTimeSecondaryMetrics, mEmptyInstance, mCombineInstance);
               // Combined metrics must be built before the renaming, because they match the empty
               // instance that the renaming replaces. Example: {(cpu,""),(cpu,"0")} gives combined
               // {(cpu,combine)}, and the renaming gives {(cpu,secondary label),(cpu,"0"+suffix)}.
               // Merged, that makes three entries.
               ChangeMetricInstance(mRealTimeSecondaryMetrics, mEmptyInstance, mSecondaryInstance, mSecondaryAdditionalText);
               mRealTimeSecondaryMetrics = Util.MergeMetricIdArrays(mRealTimeSecondaryMetrics, aggrMetrics);
            }
         } else {
            mRealTimeSecondaryMetrics = new MetricIdArray();
         }

         // If the real-time query answered first, the secondary metrics are added to its set here.
         // Otherwise the real-time callback adds them when it runs.
         if (mQueryRealTimeMetricsReturned) {
            mRealTimeMetrics = Util.MergeMetricIdArrays(mRealTimeMetrics, mRealTimeSecondaryMetrics);
         }

         if (mQuerySummarizedMetricsReturned || mQueryRealTimeMetricsReturned) {
            mMetrics = Util.MergeMetricIdArrays(mMetrics, mRealTimeSecondaryMetrics);
         } else {
            mMetrics = mRealTimeSecondaryMetrics;
         }

         QueryCounters();
      }

      /// <summary>
      /// Returns true once every query that QueryMetrics issued has answered. The secondary query
      /// counts only while mSecondaryVM is non-null, so clearing it ends the wait for that query.
      /// </summary>
      private bool AreAllQueriedMetricsReturned() {
         if ((mProviderSummary.CurrentSupported && (!mQueryRealTimeMetricsReturned || ((mSecondaryVM != null) && !mQueryRealTimeSecondaryMetricsReturned))) ||
           (mProviderSummary.SummarySupported) && !mQuerySummarizedMetricsReturned) {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Changes instance for specified metrics.     
      /// </summary>
      /// <param name="metricIdArray">array with metrics</param>
      /// <param name="currentInstance">instance which should be changed</param>
      /// <param name="newInstance">new instance</param>
      private void ChangeMetricInstance(MetricIdArray metricIdArray, string currentInstance, string newInstance, string additionalText) {
         // Changes the MetricId objects in place. The matching instance is replaced, and every
         // other instance gets the suffix appended; for example "0" becomes "0" followed by the
         // suffix.
         foreach (MetricId metricId in metricIdArray) {
            if (metricId.Instance.Equals(currentInstance)) {
               metricId.Instance = newInstance;
            } else {
               metricId.Instance += additionalText;
            }
         }
      }

      /// <summary>
      /// Makes an new MetricIdArray which contains collective counters based on specified array. The counters are calculated 
      /// for instance with name equal to specified currentInstance
      /// </summary>
      /// <param name="metricIdArray">array with metrics</param>
      /// <param name="currentInstance">instance name</param>
      /// <param name="combineInstance">instance name which should be combined</param>
      /// <returns></returns>
      private MetricIdArray CreateCombinedMetrics(MetricIdArray metricIdArray, string currentInstance, string combineInstance) {
         // Creates one new MetricId with the combine instance for each entry whose instance
         // matches. The input array is left unchanged.
         MetricIdArray combinedMetricIdArray = new MetricIdArray();

         foreach (MetricId metricId in metricIdArray) {
            if (metricId.Instance.Equals(currentInstance)) {
               combinedMetricIdArray.Append(Util.CreateMetricId(metricId.CounterId, combineInstance));
            }
         }

         return combinedMetricIdArray;
      }

      /// <summary>
      /// Mirrors the real-time callback for historical stats: an error becomes an empty array, and
      /// the result merges into or replaces mMetrics.
      /// </summary>
      private void OnSummarizedMetricsReturn(MethodInvocation method) {
         mQuerySummarizedMetricsReturned = true;
         if (method.Error == null) {
            mSummarizedMetrics = method.ReturnValue as MetricIdArray;
         } else {
            mSummarizedMetrics = new MetricIdArray();
         }

         if (mQueryRealTimeMetricsReturned || mQueryRealTimeSecondaryMetricsReturned) {
            mMetrics = Util.MergeMetricIdArrays(mMetrics, mSummarizedMetrics);
         } else {
            mMetrics = mSummarizedMetrics;
         }

         QueryCounters();
      }

      /// <summary>
      /// Runs after every callback and rebuilds its results from the data gathered so far. With no
      /// merged metrics it only clears mMetricsPresent and, if all queries have answered, raises
      /// the event.
      /// </summary>
      private void  QueryCounters() {
         if (this.Metrics.Count == 0) {
            this.mMetricsPresent = false;
            if (AreAllQueriedMetricsReturned() && (this.OnMetricsRetrieved != null)) {
               this.OnMetricsRetrieved();
            }
            return;
         }

         // The merged set is recomputed on every call. The real-time and summarized sets are
         // recomputed only after their own query has answered.
         this.ComputeCountersAndGroups(this.Metrics, out this.mCounters, out this.mCountersHash, out this.mGroups);
         if (mQueryRealTimeMetricsReturned) {
            this.ComputeCountersAndGroups(this.mRealTimeMetrics, out this.mRealTimeCounters, out this.mRealTimeCountersHash, out this.mRealTimeGroups);
         }

         if (mQuerySummarizedMetricsReturned) {
            this.ComputeCountersAndGroups(this.mSummarizedMetrics, out this.mSummarizedCounters, out this.mSummarizedCountersHash, out this.mSummarizedGroups);
         }

         if (this.Metrics.Count > 0) {
            this.mMetricsPresent = true;
         }

         if (AreAllQueriedMetricsReturned() && (this.OnMetricsRetrieved != null)) {
            this.OnMetricsRetrieved();
         }
      }

      private void ComputeCountersAndGroups(MetricIdArray metrics, out CounterInfoArray counters, out Hashtable countersHash, out PerfCounterGroupCollection groups) {

         // Gathers distinct counter ids in first-seen order; for example (6,""),(6,"0"),(2,"")
         // gives [6,2].
         IntArray addCounters = new IntArray();
         foreach (MetricId mid in metrics) {
            if (!addCounters.Contains(mid.CounterId)) {
               addCounters.Append(mid.CounterId);
            }
         }

         // If we have no counters return empty stuff.

         if (addCounters.Count == 0) {
            // With no ids, counters and countersHash are null while groups is an empty collection.
            counters = null;
            countersHash = null;
            groups = new PerfCounterGroupCollection();
            return;
         }

         // Counter definitions come from Util.GetCounters for the collected ids.
         counters = Util.GetCounters(this.mManagedEntity.Service, addCounters, this.mPerfManager);

         countersHash = new Hashtable(counters.Count);
         groups = new PerfCounterGroupCollection();

         if (counters.Count == 0) {
            return;
         }

         // First group by counter group.
         foreach (CounterInfo counterInfo in counters) {
            // Counters in the rescpu group are left out of the groups and the table, but their
            // metrics stay in the array.
            if (counterInfo.GroupInfo.Key == "rescpu") {
               continue;
            }

            if (counterInfo.GroupInfo.Key == "disk") {

               //hide Disk.used and Disk.provioned and Disk.unshared counters ... they are average for all datastores, 
               //so they have no any meanings for host/vm/cluster.

               if (counterInfo.NameInfo.Key == "used" || counterInfo.NameInfo.Key == "provisioned" || counterInfo.NameInfo.Key == "unshared") {
                  // These disk counters are also removed from the metrics array passed in, which
                  // is one of this class's fields, so they vanish from it too. The backward loop
                  // keeps removals from skipping entries, and fields that share one array object
                  // both lose them.
                  for (int j = metrics.Count - 1; j >= 0; --j) {
                     MetricId mId = metrics[j];
                     if (mId.CounterId == counterInfo.Key) {
                        metrics.Remove(mId);
                     }
                  }

                  continue;
               }
            }

            // Group by group.
            PerfCounterGroup group = groups.GetGroupForCounter(counterInfo);
            if (group==null) {
               group = new PerfCounterGroup();
               group.GroupInfo = counterInfo.GroupInfo;
               groups.Add(group);
            }
            group.Add(counterInfo);
            countersHash[counterInfo.Key] = counterInfo;
         }
      }

      /// <summary>
      /// Verifies that specified group is present in the realTime group list
      /// </summary>   
      public bool ContainsRealTimeGroup(PerfCounterGroup group) {
         // Compares groups by key, not by reference, so a group from the summarized or merged
         // collection can be matched.
         if (mRealTimeGroups == null) {
            return false;
         }

         foreach (PerfCounterGroup realtimeGroup in mRealTimeGroups) {
            if (realtimeGroup.GroupInfo.Key == group.GroupInfo.Key) {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Maximum number of samples returned is 1000 according to API.
      /// </summary>
      /// <param name="metrics">Metrics for the client side graphs.</param>
      /// <param name="item">Start and end.</param>
      /// <param name="h">Return handler.</param>
      public void RetrieveData(MetricIdArray metrics, PerformanceView.RangeItem item, MethodInvocationReturnHandler h) {
         // Splits the requested metrics between the main entity and the secondary VM and sends one
         // CSV-format QueryStats for them.
         DateTime end = item.End;
         DateTime start = item.Start;

         // Create new stuff.
         MetricIdArray mainInstanceMetrics = new MetricIdArray();
         MetricIdArray secondInstanceMetrics = new MetricIdArray();

         // With no metrics it returns before any query, so the handler is never called.
         if (metrics.Count == 0) {
            return;
         }

         if (mSecondaryVM != null) {
            MetricIdArray aggreggates = new MetricIdArray();
            bool hasEmpty = false;
            bool hasSecondary = false;
            bool hasAggraggate = false;
            // This undoes the renaming done when secondary metrics arrived. The secondary label
            // maps to the secondary VM's empty instance, and a suffixed instance maps to the
            // secondary VM with the suffix removed. The combine name becomes an empty-instance
            // aggregate, and all other metrics go to the main entity.
            foreach (MetricId metric in metrics) {
               if (metric.Instance.Equals(mSecondaryInstance)) {
                  secondInstanceMetrics.Append(Util.CreateMetricId(metric.CounterId, mEmptyInstance));
                  hasSecondary = true;
               } else if (metric.Instance.Contains(mSecondaryAdditionalText)) {
                  string instance = metric.Instance.Replace(mSecondaryAdditionalText, String.Empty);
                  secondInstanceMetrics.Append(Util.CreateMetricId(metric.CounterId, instance));
               } else if (metric.Instance.Equals(mCombineInstance)) {
                  aggreggates.Append(Util.CreateMetricId(metric.CounterId, mEmptyInstance));
                  hasAggraggate = true;
               } else {
                  if (metric.Instance.Equals(mEmptyInstance)) {
                     hasEmpty = true;
                  }
                  mainInstanceMetrics.Append(metric);
               }
            }

            // Combined metrics need both VMs queried. If only the combined instance was asked for,
            // both entities get the empty-instance metrics. If the main entity's empty instance
            // was asked for without the secondary label, the main list is copied to the secondary,
            // and in the reverse case the secondary list is copied to the main.
            if (hasAggraggate) {
               if (!hasEmpty && !hasSecondary) {
                  mainInstanceMetrics = Util.MergeMetricIdArrays(mainInstanceMetrics, aggreggates);
                  secondInstanceMetrics = Util.MergeMetricIdArrays(secondInstanceMetrics, aggreggates);
               } else if (hasEmpty && !hasSecondary) {
                  secondInstanceMetrics = Util.MergeMetricIdArrays(secondInstanceMetrics, mainInstanceMetrics);
               } else if (!hasEmpty) {
                  if (hasSecondary) {
                     mainInstanceMetrics = Util.MergeMetricIdArrays(mainInstanceMetrics, secondInstanceMetrics);
                  }
               }
            }
         } else {
            mainInstanceMetrics = metrics;
         }

         // Only entities with at least one metric get a query spec.
         ManagedObjectArray managedObjects = new ManagedObjectArray();
         if (mainInstanceMetrics.Count > 0) {
            managedObjects.Append(this.mManagedEntity);
         }
         if (secondInstanceMetrics.Count > 0) {
            managedObjects.Append(this.mSecondaryVM);
         }

         // Prepare a query.
         QuerySpecArray querySpecs = new QuerySpecArray();
         foreach (ManagedObject entity in managedObjects) {
            QuerySpec qs = new QuerySpec();
            qs.EndTime = end;
            qs.Entity = entity;
            qs.Format = QuabeVia.Utils.TypeOps.ServerGivenEnumName(PerformanceManager.Format.csv);
            // Real-time ranges use the provider's refresh rate as the interval, or 0 when current
            // stats are not supported. Resource pools, clusters and other ranges send a null
            // interval, so the server picks one.
            if ((item.RangeType == PerformanceView.RangeTypes.Realtime) && !(entity is ResourcePool) && !(entity is Vmomi.ClusterComputeResource)) {
               int interval = 0;
               if (mProviderSummary != null && mProviderSummary.CurrentSupported) {
                  interval = (int)this.mProviderSummary.RefreshRate;
               }
               qs.IntervalId = interval;
            } else {
               qs.IntervalId = null;
            }
            qs.MaxSample = null;
            // The reference check decides which metric list goes into each spec.
            if (entity == this.mManagedEntity) {
               qs.MetricId = mainInstanceMetrics;
            } else {
               qs.MetricId = secondInstanceMetrics;
            }
            qs.StartTime = start;
            querySpecs.Append(qs);
         }
         // Now query
         this.mPerfManager.QueryStats(querySpecs, h);
      }

      /// <summary>
      /// Sends one composite query for the main entity, using only its empty-instance metrics, and
      /// does nothing when no metrics are given.
      /// </summary>
      public void RetrieveCompositeData(MetricIdArray metrics, PerformanceView.RangeItem item, MethodInvocationReturnHandler h) {
         DateTime end = item.End;
         DateTime start = item.Start;

         if (metrics.Count == 0) {
            return;
         }


         MetricIdArray emptyInstanceIdArray = new MetricIdArray();
         foreach (MetricId metricId in metrics) {
            if (metricId.Instance == String.Empty) {
               emptyInstanceIdArray.Append(metricId);
            }
         }

         // If no empty-instance metric was given, one is made from the first metric's counter; for
         // example [(5,"0"),(7,"1")] becomes [(5,"")].
         if (emptyInstanceIdArray.Count < 1) {
            MetricId metric = MetricId.NewInstance();
            metric.Instance = String.Empty;
            metric.CounterId = metrics[0].CounterId;
            emptyInstanceIdArray.Append(metric);
         }

         // Prepare a query.
         QuerySpec qs = new QuerySpec();
         qs.EndTime = end;
         qs.Entity = this.mManagedEntity;
         qs.Format = QuabeVia.Utils.TypeOps.ServerGivenEnumName(PerformanceManager.Format.csv);
         if ((item.RangeType == PerformanceView.RangeTypes.Realtime) && !(this.mManagedEntity is ResourcePool) && !(this.mManagedEntity is Vmomi.ClusterComputeResource)) {
            int interval = 0;
            if (this.mProviderSummary != null && mProviderSummary.CurrentSupported) {
               interval = (int)this.mProviderSummary.RefreshRate;
            }
            qs.IntervalId = interval;
         } else {
            qs.IntervalId = null;
         }
         qs.MaxSample = null;
         qs.MetricId = emptyInstanceIdArray;
         qs.StartTime = start;

         this.mPerfManager.QueryCompositeStats(qs, h);
      }

      /// <summary>
      /// Finds realtime group for specified summarized group.
      /// </summary>
      /// <param name="group">group to find corresponding group</param>
      /// <returns>realtime group for specified group</returns>
      public PerfCounterGroup GetRealTimeGroupFor(PerfCounterGroup group) {
         // Matches by group key and returns null when no real-time groups have been computed yet
         // or none matches.
         if (this.mRealTimeGroups != null) {
            foreach (PerfCounterGroup rtGroup in this.mRealTimeGroups) {
               if (group.GroupInfo.Key == rtGroup.GroupInfo.Key) {
                  return rtGroup;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Finds summarized group for specified real-time group.
      /// </summary>
      /// <param name="group">group to find corresponding group</param>
      /// <returns>summarized group for specified group</returns>
      public PerfCounterGroup GetSummarizedGroupFor(PerfCounterGroup group) {
         // Matches by group key and returns null when no summarized groups have been computed yet
         // or none matches.
         if (this.mSummarizedGroups != null) {
            foreach (PerfCounterGroup sGroup in this.mSummarizedGroups) {
               if (group.GroupInfo.Key == sGroup.GroupInfo.Key) {
                  return sGroup;
               }
            }
         }
         return null;
      }


      private void DumpCounters() {
         foreach (PerfCounterGroup group in this.mGroups) {
            foreach (CounterInfo info in group) {
            }
         }
      }
   }

   /// <summary>
   /// Holds the counters of one group. Its integer indexer looks up a counter key by linear scan,
   /// not a list position, and returns null when no counter matches.
   /// </summary>
   public class PerfCounterGroup : System.Collections.CollectionBase {

      private ElementDescription mGroupInfo;
      public ElementDescription GroupInfo {
         get {
            return this.mGroupInfo;
         }
         set {
            this.mGroupInfo = value;
         }
      }

      public CounterInfo this[int key] {
         get {
            foreach (CounterInfo current in List) {
               if (current.Key == key) {
                  return current;
               }
            }

            return null;
         }
      }

      public int Add(CounterInfo counter) {
         return this.List.Add(counter);
      }
   }

   public class PerfCounterGroupCollection : System.Collections.CollectionBase {

      /// <summary>
      /// The integer indexer here is positional, unlike the counter-key lookup in PerfCounterGroup.
      /// </summary>
      public PerfCounterGroup this[int index] {
         get {
            return List[index] as PerfCounterGroup;
         }
      }

      /// <summary>
      /// Returns the first group whose key matches, or null.
      /// </summary>
      public PerfCounterGroup this[string groupKey] {
         get {
            foreach (PerfCounterGroup current in List) {
               if (current.GroupInfo.Key == groupKey) {
                  return current;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Finds the group whose key matches the counter's group key, or null when none matches.
      /// </summary>
      public PerfCounterGroup GetGroupForCounter(CounterInfo counter) {
         return (PerfCounterGroup)this[counter.GroupInfo.Key];
      }

      public int Add(PerfCounterGroup counters) {
         return this.List.Add(counters);
      }
   }
}
