// Stand-in for the management server (see Program.cs): the calls the client's views make to show
// an entity: its permissions (the authorization manager), its alarms (the alarm manager, and the
// alarm states of the entities), and its performance counters (the performance manager). The
// counters' values are plain numbers read from the entity's own quick statistics in the store,
// the same at every sample; a call not defined here gets the NotSupported fault (Methods.Dispatch).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// A performance counter of the stand-in: its group, name, unit, rollup, and where its value
      /// is read for an entity (a property path and a scale, per entity type).
      /// </summary>
      private class Counter {
         public int Key;
         public string Group, Name, Unit, Rollup;
         public Func<ManagedObject, long> Value;
      }

      /// <summary>
      /// The sampling period of the real-time statistics, in seconds.
      /// </summary>
      private const int RealTimeInterval = 20;

      private readonly List<Counter> mCounters = new List<Counter>();
      private readonly List<object> mPermissions = new List<object>();

      private void DefineViews() {
         lock (mStore.Lock) {
            DefineCounters();
            ManagedObject perfManager = mStore.Find<PerformanceManager>();
            if (perfManager != null) {
               mStore.Set(perfManager, "perfCounter", mCounters.Select(CounterInfo).ToList());
               mStore.Set(perfManager, "historicalInterval", new List<object> {
                  Interval(1, 300, "Past day", 86400), Interval(2, 1800, "Past week", 604800),
                  Interval(3, 7200, "Past month", 2592000), Interval(4, 86400, "Past year", 31536000) });
            }
            DeclareAlarm(RootFolder, "Host connection state", typeof(HostSystem), "runtime.connectionState");
            DeclareAlarm(RootFolder, "Virtual machine power state", typeof(VirtualMachine), "runtime.powerState");
         }

         // ---- permissions: the entity's own, and with inherited those that propagate from above.
         // The user logged in holds the administrator role on the root folder.
         On("AuthorizationManager.RetrieveEntityPermissions", c => Permissions(c.Session).Where(p => {
            ManagedObject on = (ManagedObject)Data.Get(p, "entity");
            return on == c["entity"] || ((bool)c["inherited"] && (bool)Data.Get(p, "propagate") && mStore.IsBelow(c.Arg<ManagedObject>("entity"), on));
         }).ToList());
         On("AuthorizationManager.SetEntityPermissions", c => {
            foreach (object p in Store.Items(c["permission"])) {
               object copy = Data.Copy(p);
               Data.Set(copy, "entity", c["entity"]);
               ChangePermission(c, c.Arg<ManagedObject>("entity"), (string)Data.Get(p, "principal"), copy);
            }
         });
         On("AuthorizationManager.RemoveEntityPermission", c => {
            if (!mPermissions.Any(q => Data.Get(q, "entity") == c["entity"] && (string)Data.Get(q, "principal") == (string)c["user"])) {
               throw Fault<Vmomi.Fault.NotFound>("The permission does not exist");
            }
            ChangePermission(c, c.Arg<ManagedObject>("entity"), (string)c["user"], null);
         });

         // ---- alarms
         // The states of the alarms on the entities follow after each call (AlarmMethods.cs).
         On("Alarm.AlarmManager.Create", c => NewAlarm(c.Arg<ManagedObject>("entity"), c["spec"]));
         On("Alarm.Alarm.Remove", c => mStore.Remove(new[] { c.Target }));
         On("Alarm.Alarm.Reconfigure", c => {
            object info = Data.Copy(mStore.Get(c.Target, "info"));
            Data.Merge(c["spec"], info);
            mStore.Set(c.Target, "info", info);
         });
         On("Alarm.AlarmManager.GetAlarmActionsEnabled", c => !(mStore.Get(c.Target, "actionsDisabled:" + IdOf(c.Arg<ManagedObject>("entity"))) is bool));
         On("Alarm.AlarmManager.SetAlarmActionsEnabled", c => {
            ManagedObject entity = c.Arg<ManagedObject>("entity");
            if (Data.PropType(entity.GetType(), "alarmActionsEnabled") != null) {
               mStore.Set(entity, "alarmActionsEnabled", c["enabled"]);
            }
         });

         // ---- performance counters
         On("PerformanceManager.QueryProviderSummary", c => Data.New(typeof(PerformanceManager.ProviderSummary),
            "currentSupported", c["entity"] is HostSystem || c["entity"] is VirtualMachine,
            "summarySupported", true, "refreshRate", c["entity"] is HostSystem || c["entity"] is VirtualMachine ? RealTimeInterval : -1));
         On("PerformanceManager.QueryAvailableMetric", c => mCounters.Where(k => HasCounter(c.Arg<ManagedObject>("entity"), k))
            .Select(k => Data.New(typeof(PerformanceManager.MetricId), "counterId", k.Key, "instance", "")).ToList());
         On("PerformanceManager.QueryStats", c => Store.Items(c["querySpec"]).Select(Stats).ToList());
         On("PerformanceManager.QueryCompositeStats", c => {
            object spec = c["querySpec"];
            ManagedObject entity = (ManagedObject)Data.Get(spec, "entity");
            List<object> children = Store.Items(mStore.Get(entity, "host")).Concat(Store.Items(mStore.Get(entity, "vm"))).ToList();
            return Data.New(typeof(PerformanceManager.CompositeEntityMetric), "entity", Stats(spec),
               "childEntity", children.Select(child => {
                  object childSpec = Data.Copy(spec);
                  Data.Set(childSpec, "entity", child);
                  return Stats(childSpec);
               }).ToList());
         });

         // ---- list views: a set of objects the client names, kept as their view property (a
         // filter traverses it); an object that does not exist is left out and returned.
         On("View.ViewManager.CreateListView", c => {
            ManagedObject view = mStore.Create(typeof(Vmomi.View.ListView), "session[" + c.Session.Key + "]", null, null);
            return ResetListView(view, Store.Items(c["obj"]));
         });
         On("View.ListView.Modify", c => {
            List<object> objects = Store.Items(mStore.Get(c.Target, "view"));
            List<object> add = Store.Items(c["add"]);
            List<object> remove = Store.Items(c["remove"]);
            ResetListView(c.Target, objects.Where(o => !remove.Contains(o)).Concat(add.Where(a => !objects.Contains(a))).ToList());
            return add.Cast<ManagedObject>().Where(o => !mStore.Exists(o)).ToList();
         });
         On("View.ListView.Reset", c => {
            ResetListView(c.Target, Store.Items(c["obj"]));
            return Store.Items(c["obj"]).Cast<ManagedObject>().Where(o => !mStore.Exists(o)).ToList();
         });
         On("View.View.Destroy", c => mStore.Remove(new[] { c.Target }));

         // ---- container views: the objects of some types a container holds, read anew each
         // time (Collector.ContainerViewObjects); a container of another kind is refused.
         On("View.ViewManager.CreateContainerView", c => {
            ManagedObject container = c.Arg<ManagedObject>("container");
            if (!(container is Folder || container is Datacenter || container is ComputeResource
                  || container is ResourcePool || container is HostSystem)) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The container cannot hold a view", "invalidProperty", "container");
            }
            ManagedObject view = mStore.Create(typeof(Vmomi.View.ContainerView), "session[" + c.Session.Key + "]", null, null);
            mStore.Set(view, "container", container);
            mStore.Set(view, "type", c["type"]);
            mStore.Set(view, "recursive", c["recursive"]);
            return view;
         });
      }

      private ManagedObject ResetListView(ManagedObject view, List<object> objects) {
         mStore.Set(view, "view", objects.Cast<ManagedObject>().Where(mStore.Exists).Distinct().ToList());
         return view;
      }

      private ManagedObject RootFolder {
         get { return (ManagedObject)mStore.Get(mStore.Find<ServiceInstance>(), "content.rootFolder"); }
      }

      // ---- permissions

      private IEnumerable<object> Permissions(Session session) {
         string user = UserOf(session);
         if (!mPermissions.Any(p => Data.Get(p, "entity") == RootFolder && (string)Data.Get(p, "principal") == user)) {
            yield return Data.New(typeof(AuthorizationManager.Permission), "entity", RootFolder, "principal", user,
               "group", false, "roleId", -1, "propagate", true);
         }
         foreach (object p in mPermissions) {
            yield return p;
         }
      }

      // ---- alarms

      /// <summary>
      /// An alarm on the entity that watches statePath of the entities of the type below it.
      /// </summary>
      private void DeclareAlarm(ManagedObject entity, string name, Type type, string statePath) {
         object expression = Data.New(typeof(Vmomi.Alarm.StateAlarmExpression), "operator", Vmomi.Alarm.StateAlarmExpression.StateOperator.IsEqual, "type", type,
            "statePath", statePath);
         object spec = Data.New(typeof(Vmomi.Alarm.AlarmSpec), "name", name, "description", name, "enabled", true,
            "expression", expression, "setting", Data.New(typeof(Vmomi.Alarm.AlarmSetting), "toleranceRange", 0, "reportingFrequency", 300));
         NewAlarm(entity, spec);
      }

      private ManagedObject NewAlarm(ManagedObject entity, object spec) {
         ManagedObject alarm = mStore.Create(typeof(Vmomi.Alarm.Alarm), "alarm", null, null);
         object info = Data.New(typeof(Vmomi.Alarm.AlarmInfo), "key", IdOf(alarm), "alarm", alarm, "entity", entity);
         Data.Merge(spec, info);
         mStore.Set(alarm, "info", info);
         return alarm;
      }

      // ---- performance counters

      private void DefineCounters() {
         AddCounter("cpu", "usage", "percent", "average", mo => Percent(Stat(mo, "overallCpuUsage"), CpuCapacity(mo)));
         AddCounter("cpu", "usagemhz", "megaHertz", "average", mo => Stat(mo, "overallCpuUsage"));
         AddCounter("mem", "usage", "percent", "average", mo => Percent(MemoryUsedMB(mo), MemoryMB(mo)));
         AddCounter("mem", "consumed", "kiloBytes", "average", mo => MemoryUsedMB(mo) * 1024);
         AddCounter("mem", "active", "kiloBytes", "average", mo => MemoryUsedMB(mo) * 1024);
         AddCounter("mem", "granted", "kiloBytes", "average", mo => MemoryMB(mo) * 1024);
         AddCounter("sys", "uptime", "second", "latest", mo => Stat(mo, mo is VirtualMachine ? "uptimeSeconds" : "uptime"));
      }

      private void AddCounter(string group, string name, string unit, string rollup, Func<ManagedObject, long> value) {
         mCounters.Add(new Counter { Key = mCounters.Count + 1, Group = group, Name = name, Unit = unit, Rollup = rollup, Value = value });
      }

      private static object CounterInfo(Counter k) {
         return Data.New(typeof(PerformanceManager.CounterInfo), "key", k.Key,
            "nameInfo", Data.New(typeof(ElementDescription), "key", k.Name, "label", k.Name, "summary", k.Name),
            "groupInfo", Data.New(typeof(ElementDescription), "key", k.Group, "label", k.Group, "summary", k.Group),
            "unitInfo", Data.New(typeof(ElementDescription), "key", k.Unit, "label", k.Unit, "summary", k.Unit),
            "rollupType", k.Rollup, "level", 1);
      }

      private static object Interval(int key, int samplingPeriod, string name, int length) {
         return Data.New(typeof(HistoricalInterval), "key", key, "samplingPeriod", samplingPeriod, "name", name,
            "length", length, "level", 1, "enabled", true);
      }

      private bool HasCounter(ManagedObject entity, Counter k) {
         return entity is HostSystem || entity is VirtualMachine || entity is ComputeResource || entity is ResourcePool
            ? k.Group != "sys" || entity is HostSystem || entity is VirtualMachine
            : false;
      }

      /// <summary>
      /// The samples the query spec asks for, in the comma-separated form: one every sampling
      /// period (the real-time one, else the past period's that covers the range) from its start
      /// to its end, each with the entity's value of the counter.
      /// </summary>
      private object Stats(object spec) {
         ManagedObject entity = (ManagedObject)Data.Get(spec, "entity");
         DateTime end = ((DateTime?)Data.Get(spec, "endTime") ?? DateTime.Now).ToUniversalTime();
         DateTime start = ((DateTime?)Data.Get(spec, "startTime") ?? end.AddHours(-1)).ToUniversalTime();
         int interval = (int?)Data.Get(spec, "intervalId") ?? 0;
         if (interval <= 0) {
            double hours = (end - start).TotalHours;
            interval = hours <= 24 ? 300 : hours <= 24 * 7 ? 1800 : hours <= 24 * 30 ? 7200 : 86400;
         }
         int count = Math.Max(1, Math.Min(180, (int)((end - start).TotalSeconds / interval)));
         List<string> samples = new List<string>();
         for (int i = count - 1; i >= 0; i--) {
            samples.Add(interval.ToString(CultureInfo.InvariantCulture));
            samples.Add(end.AddSeconds(-i * interval).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
         }
         List<object> metrics = Store.Items(Data.Get(spec, "metricId"));
         if (metrics.Count == 0) {
            metrics = mCounters.Where(k => HasCounter(entity, k))
               .Select(k => Data.New(typeof(PerformanceManager.MetricId), "counterId", k.Key, "instance", "")).ToList<object>();
         }
         List<object> series = new List<object>();
         foreach (object metric in metrics) {
            Counter k = mCounters.FirstOrDefault(x => x.Key == (int)Data.Get(metric, "counterId"));
            if (k == null || !HasCounter(entity, k) || !string.IsNullOrEmpty((string)Data.Get(metric, "instance"))) {
               continue;
            }
            string value = k.Value(entity).ToString(CultureInfo.InvariantCulture);
            series.Add(Data.New(typeof(PerformanceManager.MetricSeriesCSV), "id", Data.Copy(metric),
               "value", string.Join(",", Enumerable.Repeat(value, count))));
         }
         return Data.New(typeof(PerformanceManager.EntityMetricCSV), "entity", entity,
            "sampleInfoCSV", string.Join(",", samples), "value", series);
      }

      /// <summary>
      /// The entities whose figures add up to the entity's: the hosts of a compute resource, the
      /// machines of a pool; none for any other.
      /// </summary>
      private IEnumerable<ManagedObject> PartsOf(ManagedObject mo) {
         IEnumerable<object> parts = mo is ComputeResource ? Store.Items(mStore.Get(mo, "host"))
            : mo is ResourcePool ? Store.Items(mStore.Get(mo, "vm")) : Enumerable.Empty<object>();
         return parts.Cast<ManagedObject>();
      }

      /// <summary>
      /// A quick statistic of the entity (summed over the hosts of a compute resource, the
      /// machines of a pool).
      /// </summary>
      private long Stat(ManagedObject mo, string name) {
         if (mo is HostSystem || mo is VirtualMachine) {
            return Convert.ToInt64(mStore.Get(mo, "summary.quickStats." + name) ?? 0L);
         }
         return name.StartsWith("uptime") ? 0 : PartsOf(mo).Sum(p => Stat(p, name));
      }

      private long MemoryUsedMB(ManagedObject mo) {
         return Stat(mo, mo is HostSystem || mo is ComputeResource ? "overallMemoryUsage" : "guestMemoryUsage");
      }

      private long MemoryMB(ManagedObject mo) {
         if (mo is VirtualMachine) {
            return Convert.ToInt64(mStore.Get(mo, "config.hardware.memoryMB") ?? 0);
         }
         if (mo is HostSystem) {
            return Convert.ToInt64(mStore.Get(mo, "summary.hardware.memorySize") ?? 0L) / (1024 * 1024);
         }
         return PartsOf(mo).Sum(p => MemoryMB(p));
      }

      private long CpuCapacity(ManagedObject mo) {
         if (mo is VirtualMachine) {
            ManagedObject host = mStore.Get(mo, "runtime.host") as ManagedObject;
            long mhz = host != null ? Convert.ToInt64(mStore.Get(host, "summary.hardware.cpuMhz") ?? 0) : 0;
            return mhz * Convert.ToInt64(mStore.Get(mo, "config.hardware.numCPU") ?? 1);
         }
         if (mo is HostSystem) {
            return Convert.ToInt64(mStore.Get(mo, "summary.hardware.cpuMhz") ?? 0)
               * Convert.ToInt64(mStore.Get(mo, "summary.hardware.numCpuCores") ?? 1);
         }
         return PartsOf(mo).Sum(p => CpuCapacity(p));
      }

      /// <summary>
      /// used of total in hundredths of a percent, as the percent counters give it.
      /// </summary>
      private static long Percent(long used, long total) {
         return total <= 0 ? 0 : Math.Min(10000, used * 10000 / total);
      }
   }
}
