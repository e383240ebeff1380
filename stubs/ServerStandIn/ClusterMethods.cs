// Stand-in for the management server (see Program.cs): what a cluster's configuration calls add
// to the plain merge of a spec into the configuration (Methods.Reconfigure): an admission control
// policy of another kind replaces the one there; the spec's changes to the configuration's lists
// (the machines' HA and DRS settings, the rules, the groups, the hosts' power settings) add, edit
// and remove their entries by key; the spec's power management settings (dpmConfig) go where the
// configuration keeps them (dpmConfigInfo). DRS, when it is not fully automated, recommends a
// migration that evens the hosts' loads, which applying carries out. With HA on, each host has the
// state its HA agent reports (reconfiguring a host for HA sets it anew), and the cluster answers
// HA's runtime information (its heartbeat datastores and slots) and keeps its summary's admission
// control figures current. A resource pool's unreserved CPU and memory follow its reservation and
// what is reserved below it; a root pool's reservation is its cluster's or host's effective
// capacity. A compute resource's summary totals, datastores and networks are its hosts'. The
// cluster's EVC calls are in EvcMethods.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The number of the last DRS recommendation made: a key is never given twice.
      /// </summary>
      private int mLastDrsKey;

      private void DefineCluster() {
         lock (mStore.Lock) {
            foreach (ManagedObject cluster in mStore.Objects.OfType<Vmomi.ClusterComputeResource>().ToList()) {
               DasHostStates(cluster);
            }
         }
         On("ClusterComputeResource.RefreshRecommendation", c => mStore.Set(c.Target, "recommendation", DrsRecommendations(c.Target)));
         On("ClusterComputeResource.ApplyRecommendation", c => ApplyDrsRecommendation(c, (string)c["key"]));
         On("HostSystem.ReconfigureDAS", c => DasHostStates(mStore.Get(c.Target, "parent") as ManagedObject));
         On("ClusterComputeResource.RetrieveDasAdvancedRuntimeInfo", c => DasRuntimeInfo(c.Target));
         DefineEvc();
      }

      /// <summary>
      /// Applies a compute resource's (or cluster's) spec to its configuration.
      /// </summary>
      private void ReconfigureComputeResource(ManagedObject cr, object spec) {
         Reconfigure(cr, "configurationEx", spec);
         object info = mStore.Get(cr, "configurationEx");
         if (spec == null || info == null) {
            return;
         }
         object policy = Data.Get(spec, "dasConfig.admissionControlPolicy");
         if (policy != null && Data.Get(info, "dasConfig") != null) {
            Data.Set(Data.Get(info, "dasConfig"), "admissionControlPolicy", Data.Copy(policy));
         }
         UpdateList(info, "dasVmConfig", Data.Get(spec, "dasVmConfigSpec"), "key");
         UpdateList(info, "drsVmConfig", Data.Get(spec, "drsVmConfigSpec"), "key");
         UpdateList(info, "rule", Data.Get(spec, "rulesSpec"), "key");
         UpdateList(info, "group", Data.Get(spec, "groupSpec"), "name");
         UpdateList(info, "dpmHostConfig", Data.Get(spec, "dpmHostConfigSpec"), "key");
         object dpm = Data.Get(spec, "dpmConfig");
         if (dpm != null && Data.Field(info.GetType(), "dpmConfigInfo") != null) {
            if (Data.Get(info, "dpmConfigInfo") == null) {
               Data.Set(info, "dpmConfigInfo", Data.Copy(dpm));
            } else {
               Data.Merge(dpm, Data.Get(info, "dpmConfigInfo"));
            }
         }
         mStore.Touch(cr, "configurationEx");
         DasHostStates(cr);
      }

      /// <summary>
      /// The HA state of each host of a cluster, as its agent reports it: with HA on, the first
      /// host that is up (connected, powered on, out of maintenance mode) is the master and the
      /// other hosts that are up are connected to it; a host in maintenance mode has its agent
      /// uninitialized, one powered off or in standby is down, one not connected unreachable. With
      /// HA off a host has no state.
      /// </summary>
      private void DasHostStates(ManagedObject cluster) {
         if (!(cluster is Vmomi.ClusterComputeResource)) {
            return;
         }
         bool on = true.Equals(mStore.Get(cluster, "configurationEx.dasConfig.enabled"));
         bool master = false;
         foreach (ManagedObject host in Store.Items(mStore.Get(cluster, "host")).Cast<ManagedObject>()) {
            string state = !on ? null : Convert.ToString(mStore.Get(host, "runtime.connectionState")) != "connected" ? "fdmUnreachable"
               : Convert.ToString(mStore.Get(host, "runtime.powerState")) != "poweredOn" ? "hostDown"
               : true.Equals(mStore.Get(host, "runtime.inMaintenanceMode")) ? "uninitialized" : master ? "connectedToMaster" : "master";
            master |= state == "master";
            foreach (string path in new[] { "runtime.dasHostState", "summary.runtime.dasHostState" }) {
               if ((string)mStore.Get(host, path + ".state") != state) {
                  mStore.Set(host, path, state == null ? null : Data.New(typeof(Vmomi.Cluster.DasFdmHostState), "state", state));
               }
            }
         }
      }

      /// <summary>
      /// HA's runtime information of a cluster with HA on (none with it off): its heartbeat
      /// datastores, those every host of the cluster mounts; with the failover level policy also its
      /// slots (DasSlots), those of the failover level's largest good hosts kept for failover.
      /// </summary>
      private object DasRuntimeInfo(ManagedObject cluster) {
         object das = mStore.Get(cluster, "configurationEx.dasConfig");
         if (!true.Equals(Data.Get(das, "enabled"))) {
            return null;
         }
         List<ManagedObject> hosts = Store.Items(mStore.Get(cluster, "host")).Cast<ManagedObject>().ToList();
         List<object> heartbeat = hosts.Select(h => Store.Items(mStore.Get(h, "datastore"))).DefaultIfEmpty(new List<object>())
            .Aggregate((a, b) => a.Intersect(b).ToList())
            .Select(ds => Data.New(typeof(Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo), "datastore", ds)).ToList();
         object policy = Data.Get(das, "admissionControlPolicy");
         if (policy != null && !(policy is Vmomi.Cluster.FailoverLevelAdmissionControlPolicy)) {
            return Data.New(typeof(Vmomi.Cluster.DasAdvancedRuntimeInfo), "heartbeatDatastoreInfo", heartbeat);
         }
         List<ManagedObject> vms = DasPoweredOnVms(cluster);
         object slotInfo;
         List<int> slots = DasSlots(cluster, vms, out slotInfo);
         int failoverLevel = Convert.ToInt32(Data.Get(policy, "failoverLevel") ?? Data.Get(das, "failoverLevel") ?? 1);
         int total = slots.Sum();
         return Data.New(typeof(Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo), "heartbeatDatastoreInfo", heartbeat,
            "slotInfo", slotInfo,
            "totalSlots", total, "usedSlots", vms.Count, "unreservedSlots", Math.Max(0, total - vms.Count - slots.Take(failoverLevel).Sum()),
            "totalVms", vms.Count, "totalHosts", hosts.Count, "totalGoodHosts", slots.Count);
      }

      /// <summary>
      /// The powered-on machines of a cluster's hosts.
      /// </summary>
      private List<ManagedObject> DasPoweredOnVms(ManagedObject cluster) {
         return Store.Items(mStore.Get(cluster, "host")).Cast<ManagedObject>().SelectMany(h => Store.Items(mStore.Get(h, "vm")).Cast<ManagedObject>())
            .Where(vm => Convert.ToString(mStore.Get(vm, "runtime.powerState")) == "poweredOn").ToList();
      }

      /// <summary>
      /// A cluster's good hosts: those up, as DasHostStates has them.
      /// </summary>
      private List<ManagedObject> DasGoodHosts(ManagedObject cluster) {
         return Store.Items(mStore.Get(cluster, "host")).Cast<ManagedObject>().Where(h => (string)mStore.Get(h, "runtime.dasHostState.state") == "master"
            || (string)mStore.Get(h, "runtime.dasHostState.state") == "connectedToMaster").ToList();
      }

      /// <summary>
      /// HA's slots in a cluster, the good hosts' the largest first. A slot (slotInfo) holds the
      /// most CPU (32 MHz at least) and memory that one of the powered-on machines reserves and the
      /// most virtual CPUs one has; each of them takes a slot. A good host holds as many slots as
      /// its CPU and memory fit.
      /// </summary>
      private List<int> DasSlots(ManagedObject cluster, List<ManagedObject> vms, out object slotInfo) {
         long cpu = Math.Max(32, vms.Select(vm => Convert.ToInt64(mStore.Get(vm, "config.cpuAllocation.reservation") ?? 0L)).DefaultIfEmpty(0).Max());
         long memory = vms.Select(vm => Convert.ToInt64(mStore.Get(vm, "config.memoryAllocation.reservation") ?? 0L)).DefaultIfEmpty(0).Max();
         int vcpus = Math.Max(1, vms.Select(vm => Convert.ToInt32(mStore.Get(vm, "config.hardware.numCPU") ?? 1)).DefaultIfEmpty(1).Max());
         slotInfo = Data.New(typeof(Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo), "numVcpus", vcpus, "cpuMHz", (int)cpu,
            "memoryMB", (int)memory);
         return DasGoodHosts(cluster)
            .Select(h => (int)Math.Min(HostCapacity(h, "cpu") / cpu, memory == 0 ? int.MaxValue : HostCapacity(h, "memory") / 1048576 / memory))
            .OrderByDescending(n => n).ToList();
      }

      /// <summary>
      /// Each cluster's HA admission control figures for its policy (summary.admissionControlInfo),
      /// with HA on (none, and a failover level of 0, with it off): with the failover level policy,
      /// the most of its largest good hosts that can fail with the powered-on machines' slots still
      /// held on the others (summary.currentFailoverLevel too); with the percentage policy, the
      /// share of the good hosts' CPU and memory that the powered-on machines do not reserve; with
      /// failover hosts, each failover host's status: red where it cannot take failover (not
      /// connected or in maintenance mode), yellow where machines run on it, else green. A value
      /// is set only where it changed.
      /// </summary>
      private void SumAdmissionControl() {
         foreach (ManagedObject cluster in mStore.Objects.OfType<Vmomi.ClusterComputeResource>().ToList()) {
            object das = mStore.Get(cluster, "configurationEx.dasConfig");
            object policy = Data.Get(das, "admissionControlPolicy");
            List<ManagedObject> vms = DasPoweredOnVms(cluster);
            bool on = true.Equals(Data.Get(das, "enabled"));
            int level = 0;
            object info = null;
            if (on && (policy == null || policy is Vmomi.Cluster.FailoverLevelAdmissionControlPolicy)) {
               object slotInfo;
               List<int> slots = DasSlots(cluster, vms, out slotInfo);
               level = Enumerable.Range(0, slots.Count).LastOrDefault(n => slots.Skip(n).Sum() >= vms.Count);
               info = Data.New(typeof(Vmomi.Cluster.FailoverLevelAdmissionControlInfo), "currentFailoverLevel", level);
            } else if (on && policy is Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy) {
               List<ManagedObject> hosts = DasGoodHosts(cluster);
               Func<string, int> free = kind => {
                  long capacity = hosts.Sum(h => HostCapacity(h, kind));
                  return capacity == 0 ? 0 : (int)(Math.Max(0, capacity - vms.Sum(vm => Reserved(vm, kind))) * 100 / capacity);
               };
               info = Data.New(typeof(Vmomi.Cluster.FailoverResourcesAdmissionControlInfo), "currentCpuFailoverResourcesPercent", free("cpu"),
                  "currentMemoryFailoverResourcesPercent", free("memory"));
            } else if (on && policy is Vmomi.Cluster.FailoverHostAdmissionControlPolicy) {
               info = Data.New(typeof(Vmomi.Cluster.FailoverHostAdmissionControlInfo), "hostStatus", Store.Items(Data.Get(policy, "failoverHosts"))
                  .Cast<ManagedObject>().Select(h => Data.New(typeof(Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus), "host", h, "status",
                     Convert.ToString(mStore.Get(h, "runtime.connectionState")) != "connected" || true.Equals(mStore.Get(h, "runtime.inMaintenanceMode")) ? "red"
                     : Store.Items(mStore.Get(h, "vm")).Any(vm => Convert.ToString(mStore.Get((ManagedObject)vm, "runtime.powerState")) == "poweredOn") ? "yellow"
                     : "green")).ToList());
            }
            object old = mStore.Get(cluster, "summary.admissionControlInfo");
            if (info == null ? old != null : !((DataObject)info).IsEquivalent(old as DataObject)) {
               mStore.Set(cluster, "summary.admissionControlInfo", info);
            }
            if (Convert.ToInt32(mStore.Get(cluster, "summary.currentFailoverLevel") ?? 0) != level) {
               mStore.Set(cluster, "summary.currentFailoverLevel", level);
            }
         }
      }

      /// <summary>
      /// DRS's recommendations for a cluster with DRS on and not fully automated: a host's load is
      /// the CPU its powered-on machines use. Of the hosts that are up, the most loaded one's machine
      /// whose move leaves the loads nearest even (the smaller one of two) is recommended to move to
      /// the least loaded one; there is none when no move makes them more even.
      /// </summary>
      private List<object> DrsRecommendations(ManagedObject cluster) {
         List<object> recommendations = new List<object>();
         object drs = mStore.Get(cluster, "configurationEx.drsConfig");
         if (!true.Equals(Data.Get(drs, "enabled")) || Convert.ToString(Data.Get(drs, "defaultVmBehavior")) == "fullyAutomated") {
            return recommendations;
         }
         Func<ManagedObject, long> usage = vm => Convert.ToInt64(mStore.Get(vm, "summary.quickStats.overallCpuUsage") ?? 0L);
         var hosts = Store.Items(mStore.Get(cluster, "host")).Cast<ManagedObject>()
            .Where(h => Convert.ToString(mStore.Get(h, "runtime.connectionState")) == "connected"
               && Convert.ToString(mStore.Get(h, "runtime.powerState")) == "poweredOn" && !true.Equals(mStore.Get(h, "runtime.inMaintenanceMode")))
            .Select(h => new { Host = h, Vms = Store.Items(mStore.Get(h, "vm")).Cast<ManagedObject>()
               .Where(vm => Convert.ToString(mStore.Get(vm, "runtime.powerState")) == "poweredOn").ToList() })
            .OrderBy(h => h.Vms.Sum(usage)).ToList();
         long gap = hosts.Count < 2 ? 0 : hosts.Last().Vms.Sum(usage) - hosts.First().Vms.Sum(usage);
         ManagedObject move = hosts.Count < 2 ? null : hosts.Last().Vms.Where(vm => usage(vm) > 0 && usage(vm) < gap)
            .OrderBy(vm => Math.Abs(gap - 2 * usage(vm))).ThenBy(usage).FirstOrDefault();
         if (move != null) {
            recommendations.Add(Data.New(typeof(Vmomi.Cluster.Recommendation), "key", (++mLastDrsKey).ToString(), "rating", 3,
               "reasonText", "Even the hosts' CPU loads", "target", cluster, "action", new List<object> {
                  Data.New(typeof(Vmomi.Cluster.MigrationAction), "type", "MigrationV1", "target", move, "drsMigration",
                     Data.New(typeof(Vmomi.Cluster.DrsMigration), "source", hosts.Last().Host, "destination", hosts.First().Host)) }));
         }
         return recommendations;
      }

      /// <summary>
      /// Carries out a current recommendation of the cluster: each machine is migrated by a task of
      /// its own, and the migration goes in the cluster's DRS history.
      /// </summary>
      private void ApplyDrsRecommendation(Call c, string key) {
         object recommendation = Store.Items(mStore.Get(c.Target, "recommendation")).FirstOrDefault(r => (string)Data.Get(r, "key") == key);
         if (recommendation == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The recommendation " + key + " is not current", "invalidProperty", "key");
         }
         foreach (object action in Store.Items(Data.Get(recommendation, "action")).OfType<Vmomi.Cluster.MigrationAction>()) {
            ManagedObject vm = (ManagedObject)Data.Get(action, "target");
            RunTask(new Call { Session = c.Session, Target = vm, Operation = "Migrate" }, x => {
               SetHost(vm, (ManagedObject)Data.Get(action, "drsMigration.destination"));
               return null;
            });
            mStore.Append(c.Target, "actionHistory", Data.New(typeof(Vmomi.Cluster.ActionHistory), "action", action, "time", DateTime.UtcNow));
         }
         mStore.RemoveItem(c.Target, "recommendation", recommendation);
      }

      /// <summary>
      /// A compute resource's (or cluster's) datastores and networks, as its hosts join and leave:
      /// those of its hosts.
      /// </summary>
      private void HostLists(ManagedObject cr) {
         foreach (string field in new[] { "datastore", "network" }) {
            mStore.Set(cr, field, Store.Items(mStore.Get(cr, "host")).SelectMany(h => Store.Items(mStore.Get((ManagedObject)h, field))).Distinct().ToList());
         }
      }

      /// <summary>
      /// Each compute resource's (and cluster's) summary totals are its hosts': their CPU (cores at
      /// their clock), memory and cores. A value is set only where it changed.
      /// </summary>
      private void SumComputeResources() {
         foreach (ManagedObject cr in mStore.Objects.OfType<Vmomi.ComputeResource>().ToList()) {
            List<ManagedObject> hosts = Store.Items(mStore.Get(cr, "host")).Cast<ManagedObject>().ToList();
            Func<ManagedObject, string, long> hardware = (h, f) => Convert.ToInt64(mStore.Get(h, "summary.hardware." + f) ?? 0L);
            foreach (KeyValuePair<string, long> f in new Dictionary<string, long> {
                  { "totalCpu", hosts.Sum(h => hardware(h, "cpuMhz") * hardware(h, "numCpuCores")) },
                  { "totalMemory", hosts.Sum(h => hardware(h, "memorySize")) }, { "numCpuCores", hosts.Sum(h => hardware(h, "numCpuCores")) } }) {
               if (mStore.Get(cr, "summary") != null && Convert.ToInt64(mStore.Get(cr, "summary." + f.Key) ?? 0L) != f.Value) {
                  mStore.Set(cr, "summary." + f.Key, f.Value);
               }
            }
         }
      }

      /// <summary>
      /// Each resource pool's CPU and memory use (summary.runtime, and runtime, which the server
      /// keeps alike): reserved is what its child pools (an expandable one at least what is reserved
      /// below it) and its powered-on machines reserve; unreserved, for a pool or a machine, is its
      /// reservation less that, and with an expandable reservation what its parent has unreserved
      /// too. A root pool's reservation (config and summary.config) is its compute resource's
      /// effective capacity. A value is set only where it changed.
      /// </summary>
      private void SumPools() {
         foreach (ManagedObject pool in mStore.Objects.OfType<Vmomi.ResourcePool>().Where(p => mStore.Get(p, "summary.runtime") != null).ToList()) {
            if (mStore.Get(pool, "runtime") == null) {
               mStore.Set(pool, "runtime", Data.Copy(mStore.Get(pool, "summary.runtime")));
            }
            foreach (string kind in new[] { "cpu", "memory" }) {
               long used = PoolReservationUsed(pool, kind), free = PoolUnreserved(pool, kind);
               if (!(mStore.Get(pool, "parent") is Vmomi.ResourcePool)) {
                  long capacity = PoolReservation(pool, kind) / (kind == "memory" ? 1048576 : 1);
                  foreach (string path in new[] { "config.", "summary.config." }) {
                     if (!Equals(mStore.Get(pool, path + kind + "Allocation.reservation"), capacity)) {
                        mStore.Set(pool, path + kind + "Allocation.reservation", capacity);
                     }
                  }
               }
               foreach (string path in new[] { "summary.runtime.", "runtime." }) {
                  foreach (KeyValuePair<string, long> f in new Dictionary<string, long> {
                        { "reservationUsed", used }, { "unreservedForPool", free }, { "unreservedForVm", free } }) {
                     if (!Equals(mStore.Get(pool, path + kind + "." + f.Key), f.Value)) {
                        mStore.Set(pool, path + kind + "." + f.Key, f.Value);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// A pool's reservation; a root pool's is its compute resource's effective capacity, what its
      /// connected hosts out of maintenance mode give: their cores at their clock, their memory.
      /// </summary>
      private long PoolReservation(ManagedObject pool, string kind) {
         return mStore.Get(pool, "parent") is Vmomi.ResourcePool ? Reserved(pool, kind)
            : Store.Items(mStore.Get(mStore.Get(pool, "parent") as ManagedObject, "host")).Cast<ManagedObject>()
               .Where(h => Convert.ToString(mStore.Get(h, "runtime.connectionState")) == "connected"
                  && !true.Equals(mStore.Get(h, "runtime.inMaintenanceMode")))
               .Sum(h => HostCapacity(h, kind));
      }

      /// <summary>
      /// A host's capacity in the unit of the pools' usage: its cores at their clock (MHz), its
      /// memory (bytes).
      /// </summary>
      private long HostCapacity(ManagedObject host, string kind) {
         return kind == "memory" ? Convert.ToInt64(mStore.Get(host, "summary.hardware.memorySize") ?? 0L)
            : Convert.ToInt64(mStore.Get(host, "summary.hardware.cpuMhz") ?? 0) * Convert.ToInt64(mStore.Get(host, "summary.hardware.numCpuCores") ?? 0);
      }

      /// <summary>
      /// A pool's or machine's reservation in the unit of the pools' usage: memory in bytes (it is
      /// set in MB), CPU in MHz.
      /// </summary>
      private long Reserved(ManagedObject entity, string kind) {
         return Convert.ToInt64(mStore.Get(entity, "config." + kind + "Allocation.reservation") ?? 0L) * (kind == "memory" ? 1048576 : 1);
      }

      private bool Expandable(ManagedObject pool, string kind) {
         return true.Equals(mStore.Get(pool, "config." + kind + "Allocation.expandableReservation"));
      }

      private long PoolReservationUsed(ManagedObject pool, string kind) {
         return Store.Items(mStore.Get(pool, "resourcePool")).Cast<ManagedObject>()
               .Sum(p => Expandable(p, kind) ? Math.Max(PoolReservation(p, kind), PoolReservationUsed(p, kind)) : PoolReservation(p, kind))
            + Store.Items(mStore.Get(pool, "vm")).Cast<ManagedObject>()
               .Where(vm => Convert.ToString(mStore.Get(vm, "runtime.powerState")) == "poweredOn").Sum(vm => Reserved(vm, kind));
      }

      private long PoolUnreserved(ManagedObject pool, string kind) {
         ManagedObject parent = mStore.Get(pool, "parent") as ManagedObject;
         return Math.Max(0, PoolReservation(pool, kind) - PoolReservationUsed(pool, kind))
            + (parent is Vmomi.ResourcePool && Expandable(pool, kind) ? PoolUnreserved(parent, kind) : 0);
      }

      /// <summary>
      /// Applies array update specs to the list in the info's field: an entry added (a new rule
      /// gets the next free key), edited (the spec's info, or its field named, merged into it) or
      /// removed, by key.
      /// </summary>
      private static void UpdateList(object info, string field, object changes, string key, string infoField = "info") {
         if (changes == null || Data.Field(info.GetType(), field) == null) {
            return;
         }
         List<object> items = Store.Items(Data.Get(info, field));
         foreach (object change in Store.Items(changes)) {
            string operation = Convert.ToString(Data.Get(change, "operation"));
            object entry = Data.Copy(Data.Get(change, infoField));
            object id = operation == "remove" ? Data.Get(change, "removeKey") : Data.Get(entry, key);
            object old = items.FirstOrDefault(i => Equals(Data.Get(i, key), id));
            items.Remove(old);
            if (operation == "edit" && old != null) {
               Data.Merge(entry, old);
               entry = old;
            } else if (operation == "add" && field == "rule") {
               Data.Set(entry, key, items.Select(i => Convert.ToInt32(Data.Get(i, key))).DefaultIfEmpty(0).Max() + 1);
            }
            if (operation != "remove") {
               items.Add(entry);
            }
         }
         Data.Set(info, field, items);
      }
   }
}
