// Stand-in for the management server (see Program.cs): the ports of a distributed switch. A
// switch's ports are those of its port groups, each group's number of ports, keyed in order across
// the groups (the first group's from 0); the virtual machines a group lists are connected to its
// first ports, one each, and a member host's kernel adapters to the ports their specs name (a new
// one on a group takes its first free port). Each member host also has an uplink port per uplink,
// in the uplink port group, and holds the switch's proxy switch, whose uplink adapters are on those
// ports. The switch's calls select them by the criteria the client gives; the switch manager finds
// a switch by its uuid and offers the switch versions the server makes (4.0, 4.1.0 and its own), the
// hosts whose product's version is at least a switch version (a check of a container's hosts for one
// faults the others), and a host's config target: the switches it is a member of and their port
// groups. An upgrade gives a switch the version asked for. A switch's reconfiguration also adds and
// removes its host members (on its port groups), port mirroring sessions and private VLAN entries;
// its network resource pools are kept by their keys. A port's config is its group's default port
// setting, inherited, until a reconfiguration of the port gives it its own.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// A port of a switch: its key, the port group it belongs to and the machine it connects;
      /// an uplink port's host, uplink name and the physical adapter it connects; the kernel (or
      /// service console) adapter it connects, its host and its connectee type.
      /// </summary>
      private class DvPort {
         public string Key;
         public ManagedObject Group;
         public ManagedObject Vm;
         public ManagedObject Host;
         public string Name;
         public string Pnic;
         public string Vnic;
         public ManagedObject VnicHost;
         public string VnicType;
      }

      /// <summary>
      /// The configs of the ports that a reconfiguration changed, by switch id and port key.
      /// </summary>
      private readonly Dictionary<string, object> mPortConfigs = new Dictionary<string, object>();

      /// <summary>
      /// The number of the last network resource pool added: a key is never given twice.
      /// </summary>
      private int mLastPoolKey;

      private void DefineDvs() {
         lock (mStore.Lock) {
            foreach (ManagedObject dvs in mStore.Objects.OfType<DistributedVirtualSwitch>().ToList()) {
               UplinkPortKeys(dvs);
               foreach (object m in Store.Items(mStore.Get(dvs, "config.host"))) {
                  ProxySwitch(dvs, Data.Get(m, "config.host") as ManagedObject, true, Data.Get(m, "config.backing"));
               }
            }
         }
         On("DistributedVirtualSwitch.FetchPortKeys", c => DvPorts(c.Target, c["criteria"]).Select(p => p.Key).ToList());
         On("DistributedVirtualSwitch.FetchPorts", c => DvPorts(c.Target, c["criteria"]).Select(p => DvPortData(c.Target, p)).ToList());
         // A port's state is read anew at each fetch, so there is nothing to refresh.
         On("DistributedVirtualSwitch.RefreshPortState", c => null);
         On("Dvs.DistributedVirtualSwitchManager.QuerySupportedSwitchSpec", c => SwitchSpecs());
         On("Dvs.DistributedVirtualSwitchManager.QuerySwitchByUuid", c => mStore.Objects.OfType<DistributedVirtualSwitch>()
            .FirstOrDefault(d => (string)mStore.Get(d, "uuid") == (string)c["uuid"]) ?? throw Fault<Vmomi.Fault.NotFound>("No switch has the uuid " + c["uuid"]));
         // The switches the host is a member of (any, when none is given; only the switch given,
         // when one is) and their port groups on the host, the uplink port groups marked.
         On("Dvs.DistributedVirtualSwitchManager.QueryDvsConfigTarget", c => {
            ManagedObject host = c.Arg<ManagedObject>("host");
            List<ManagedObject> switches = mStore.Objects.OfType<DistributedVirtualSwitch>().Cast<ManagedObject>()
               .Where(d => (c["dvs"] == null || d == c["dvs"]) && (host == null || Store.Items(mStore.Get(d, "summary.hostMember")).Contains(host))).ToList();
            return Data.New(typeof(Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget),
               "distributedVirtualSwitch", switches.Select(d => Data.New(typeof(Vmomi.Dvs.DistributedVirtualSwitchInfo),
                  "switchName", mStore.Get(d, "name"), "switchUuid", mStore.Get(d, "uuid"), "distributedVirtualSwitch", d)).ToList(),
               "distributedVirtualPortgroup", switches.SelectMany(d => Store.Items(mStore.Get(d, "portgroup")).Cast<ManagedObject>()
                  .Where(pg => host == null || Store.Items(mStore.Get(pg, "host")).Contains(host))
                  .Select(pg => Data.New(typeof(Vmomi.Dvs.DistributedVirtualPortgroupInfo), "switchName", mStore.Get(d, "name"),
                     "switchUuid", mStore.Get(d, "uuid"), "portgroupName", mStore.Get(pg, "name"), "portgroupKey", mStore.Get(pg, "key"),
                     "uplinkPortgroup", Store.Items(mStore.Get(d, "config.uplinkPortgroup")).Contains(pg), "portgroup", pg))).ToList());
         });
         On("Dvs.DistributedVirtualSwitchManager.QueryDvsCompatibleHostSpec", c => CompatibleHosts(null, true,
               (string)Data.Get(c["switchProductSpec"], "version"))
            .Select(h => mStore.Get(h, "config.product"))
            .GroupBy(p => Data.Get(p, "productLineId") + "/" + Data.Get(p, "version"))
            .Select(g => Data.New(typeof(Vmomi.Dvs.HostProductSpec), "productLineId", Data.Get(g.First(), "productLineId"),
               "version", Data.Get(g.First(), "version"))).ToList());
         On("Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForNewDvs", c => CompatibleHosts(c.Arg<ManagedObject>("container"),
            (bool)c["recursive"], (string)Data.Get(c["switchProductSpec"], "version")));
         // Hosts already members of the switch are not offered again.
         On("Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForExistingDvs", c => CompatibleHosts(c.Arg<ManagedObject>("container"),
            (bool)c["recursive"], (string)(mStore.Get(c.Arg<ManagedObject>("dvs"), "config.productInfo.version")
               ?? mStore.Get(mStore.Find<ServiceInstance>(), "content.about.version")))
            .Except(Store.Items(mStore.Get(c.Arg<ManagedObject>("dvs"), "config.host")).Select(m => Data.Get(m, "config.host") as ManagedObject)).ToList());
         // The hosts below the container that the filters keep, each with a fault where its product
         // does not have the switch version asked for.
         On("Dvs.DistributedVirtualSwitchManager.CheckCompatibility", c => {
            ManagedObject container = Data.Get(c["hostContainer"], "container") as ManagedObject;
            bool recursive = true.Equals(Data.Get(c["hostContainer"], "recursive"));
            string version = (string)Data.Get(c["dvsProductSpec"], "newSwitchProductSpec.version");
            List<ManagedObject> compatible = CompatibleHosts(container, recursive, version);
            IEnumerable<ManagedObject> hosts = CompatibleHosts(container, recursive, null);
            foreach (object filter in Store.Items(c["hostFilterSpec"])) {
               List<ManagedObject> kept = filter is Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter
                  ? Store.Items(mStore.Get(Data.Get(filter, "distributedVirtualSwitch") as ManagedObject, "summary.hostMember")).Cast<ManagedObject>().ToList()
                  : CompatibleHosts(Data.Get(filter, "hostContainer.container") as ManagedObject, true.Equals(Data.Get(filter, "hostContainer.recursive")), null);
               bool inclusive = true.Equals(Data.Get(filter, "inclusive"));
               hosts = hosts.Where(h => kept.Contains(h) == inclusive).ToList();
            }
            return hosts.Select(h => Data.New(typeof(Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult), "host", h,
               "error", compatible.Contains(h) ? null : new List<object> { Fault<Vmomi.Fault.NotSupported>("The host " + mStore.Get(h, "name")
                  + " of version " + mStore.Get(h, "config.product.version") + " does not support switches of version " + version) })).ToList();
         });
         // An upgrade gives the switch the version and build asked for.
         On("DistributedVirtualSwitch.PerformProductSpecOperation", c => {
            if ((string)c["operation"] != "upgrade") {
               throw Fault<Vmomi.Fault.NotSupported>("The operation " + c["operation"] + " is not supported");
            }
            foreach (string path in new[] { "config.productInfo", "summary.productInfo" }) {
               object product = mStore.Get(c.Target, path) ?? Data.New(typeof(Vmomi.Dvs.ProductSpec));
               Data.Set(product, "version", Data.Get(c["productSpec"], "version"));
               Data.Set(product, "build", Data.Get(c["productSpec"], "build"));
               mStore.Set(c.Target, path, product);
            }
         });
         On("DistributedVirtualSwitch.EnableNetworkResourceManagement", c => mStore.Set(c.Target, "config.networkResourceManagementEnabled",
            c["enable"]));
         On("DistributedVirtualSwitch.AddNetworkResourcePool", c => ChangeResourcePools(c.Target, c["configSpec"], true));
         On("DistributedVirtualSwitch.UpdateNetworkResourcePool", c => ChangeResourcePools(c.Target, c["configSpec"], false));
         On("DistributedVirtualSwitch.ReconfigurePort", c => {
            foreach (object spec in Store.Items(c["port"])) {
               ReconfigurePort(c.Target, spec);
            }
         });
         On("DistributedVirtualSwitch.RemoveNetworkResourcePool", c => {
            List<object> keys = Store.Items(c["key"]);
            mStore.Set(c.Target, "networkResourcePool", Store.Items(mStore.Get(c.Target, "networkResourcePool"))
               .Where(p => !keys.Contains(Data.Get(p, "key"))).ToList());
         });
      }

      /// <summary>
      /// The switch versions a server of this version makes, the oldest first: 4.0, 4.1.0 and its
      /// own, which has its build.
      /// </summary>
      private List<object> SwitchSpecs() {
         object about = mStore.Get(mStore.Find<ServiceInstance>(), "content.about");
         return new[] { "4.0", "4.1.0", (string)Data.Get(about, "version") }.Select(v => Data.New(typeof(Vmomi.Dvs.ProductSpec),
            "version", v, "build", v == (string)Data.Get(about, "version") ? Data.Get(about, "build") : null)).ToList();
      }

      /// <summary>
      /// The hosts below the container (all, when none is given; only its own with recursive
      /// off) whose product's version is at least the switch version, when one is given.
      /// </summary>
      private List<ManagedObject> CompatibleHosts(ManagedObject container, bool recursive, string version) {
         return mStore.Objects.OfType<HostSystem>().Cast<ManagedObject>()
            .Where(h => container == null ? mStore.Get(h, "parent") != null
               : recursive ? h != container && mStore.IsBelow(h, container) : mStore.Get(h, "parent") == container)
            .Where(h => version == null || new System.Version((string)mStore.Get(h, "config.product.version")) >= new System.Version(version)).ToList();
      }

      /// <summary>
      /// Applies a switch's config spec: its fields by name, then its host members, its port
      /// mirroring sessions and its private VLAN entries, each added, edited or removed as its
      /// operation says.
      /// </summary>
      private void ReconfigureDvs(ManagedObject dvs, object spec) {
         Reconfigure(dvs, "config", spec);
         object config = mStore.Get(dvs, "config");
         List<object> members = Store.Items(Data.Get(config, "host"));
         foreach (object m in Store.Items(Data.Get(spec, "host"))) {
            ManagedObject host = Data.Get(m, "host") as ManagedObject;
            members.RemoveAll(x => Data.Get(x, "config.host") == host);
            bool joins = System.Convert.ToString(Data.Get(m, "operation")) != "remove";
            if (joins) {
               members.Add(Data.New(typeof(Vmomi.Dvs.HostMember), "status", "up", "config", Data.New(typeof(Vmomi.Dvs.HostMember.ConfigInfo),
                  "host", host, "maxProxySwitchPorts", Data.Get(m, "maxProxySwitchPorts"), "backing", Data.Copy(Data.Get(m, "backing")))));
            }
            // As the server does, a host that joins the switch is on its port groups, and they on
            // it; one that leaves is on them no more.
            foreach (ManagedObject pg in Store.Items(mStore.Get(dvs, "portgroup")).Cast<ManagedObject>()) {
               if (!joins) {
                  mStore.RemoveItem(pg, "host", host);
                  mStore.RemoveItem(host, "network", pg);
               } else if (!Store.Items(mStore.Get(pg, "host")).Contains(host)) {
                  mStore.Append(pg, "host", host);
                  mStore.Append(host, "network", pg);
               }
            }
         }
         if (Store.Items(Data.Get(spec, "host")).Count > 0) {
            Data.Set(config, "host", members);
            mStore.Set(dvs, "summary.hostMember", members.Select(x => Data.Get(x, "config.host")).ToList());
         }
         UplinkPortKeys(dvs);
         foreach (object m in Store.Items(Data.Get(spec, "host"))) {
            ProxySwitch(dvs, Data.Get(m, "host") as ManagedObject, System.Convert.ToString(Data.Get(m, "operation")) != "remove", Data.Get(m, "backing"));
         }
         if (Data.Field(config.GetType(), "vspanSession") != null && Store.Items(Data.Get(spec, "vspanConfigSpec")).Count > 0) {
            List<object> sessions = Store.Items(Data.Get(config, "vspanSession"));
            foreach (object v in Store.Items(Data.Get(spec, "vspanConfigSpec"))) {
               object session = Data.Copy(Data.Get(v, "vspanSession"));
               string op = System.Convert.ToString(Data.Get(v, "operation"));
               if (op == "add") {
                  Data.Set(session, "key", "session-" + (sessions.Count + 1));
               }
               sessions.RemoveAll(x => (string)Data.Get(x, "key") == (string)Data.Get(session, "key"));
               if (op != "remove") {
                  sessions.Add(session);
               }
            }
            Data.Set(config, "vspanSession", sessions);
         }
         // A private VLAN entry is keyed by its secondary id (a primary's own entry has the primary's).
         if (Data.Field(config.GetType(), "pvlanConfig") != null && Store.Items(Data.Get(spec, "pvlanConfigSpec")).Count > 0) {
            List<object> entries = Store.Items(Data.Get(config, "pvlanConfig"));
            foreach (object p in Store.Items(Data.Get(spec, "pvlanConfigSpec"))) {
               object entry = Data.Copy(Data.Get(p, "pvlanEntry"));
               entries.RemoveAll(x => Equals(Data.Get(x, "secondaryVlanId"), Data.Get(entry, "secondaryVlanId")));
               if (System.Convert.ToString(Data.Get(p, "operation")) != "remove") {
                  entries.Add(entry);
               }
            }
            Data.Set(config, "pvlanConfig", entries);
         }
         mStore.Touch(dvs, "config");
      }

      /// <summary>
      /// As the server does, each member host has a port of the switch's uplink port group for
      /// each uplink name of its uplink policy; the member lists their keys.
      /// </summary>
      private void UplinkPortKeys(ManagedObject dvs) {
         int count = Store.Items(mStore.Get(dvs, "config.uplinkPortPolicy.uplinkPortName")).Count;
         foreach (object m in Store.Items(mStore.Get(dvs, "config.host"))) {
            string host = IdOf((ManagedObject)Data.Get(m, "config.host"));
            Data.Set(m, "uplinkPortKey", Enumerable.Range(1, count).Select(n => "uplink-" + host + "-" + n).ToList());
         }
      }

      /// <summary>
      /// A member host of the switch holds the switch's proxy switch, with the uplink adapters
      /// that an adapter backing names (another backing leaves those it holds); a host that
      /// leaves the switch holds it no more.
      /// </summary>
      private void ProxySwitch(ManagedObject dvs, ManagedObject host, bool member, object backing) {
         ManagedObject ns = mStore.Get(host, "configManager.networkSystem") as ManagedObject;
         string uuid = (string)mStore.Get(dvs, "uuid");
         if (mStore.Get(ns, "networkInfo") == null) {
            return;
         }
         ChangeNetwork(ns, ni => {
            object proxy = Store.Items(Data.Get(ni, "proxySwitch")).FirstOrDefault(p => (string)Data.Get(p, "dvsUuid") == uuid);
            if (!member) {
               Data.Set(ni, "proxySwitch", Store.Items(Data.Get(ni, "proxySwitch")).Where(p => p != proxy).ToList());
               return;
            }
            if (proxy == null) {
               Append(ni, "proxySwitch", proxy = Data.New(typeof(Vmomi.Host.HostProxySwitch), "dvsUuid", uuid, "dvsName", mStore.Get(dvs, "name"),
                  "spec", Data.New(typeof(Vmomi.Host.HostProxySwitch.Specification), "backing", Data.New(typeof(Vmomi.Dvs.HostMember.PnicBacking)))));
            }
            if (backing is Vmomi.Dvs.HostMember.PnicBacking) {
               Data.Set(Data.Get(proxy, "spec"), "backing", Data.Copy(backing));
            }
         });
      }

      /// <summary>
      /// Adds network resource pools (keyed anew) or replaces those of the specs' keys. A level's
      /// shares are the switch's: high its highest share value, normal half and low a quarter of it,
      /// as the built-in pools hold them.
      /// </summary>
      private void ChangeResourcePools(ManagedObject dvs, object specs, bool add) {
         List<object> pools = Store.Items(mStore.Get(dvs, "networkResourcePool"));
         foreach (object spec in Store.Items(specs)) {
            object pool = pools.FirstOrDefault(p => (string)Data.Get(p, "key") == (string)Data.Get(spec, "key"));
            if (add == (pool != null)) {
               throw add ? Fault<Vmomi.Fault.AlreadyExists>("The network resource pool " + Data.Get(spec, "key") + " already exists")
                  : Fault<Vmomi.Fault.NotFound>("The network resource pool " + Data.Get(spec, "key") + " was not found");
            }
            if (add) {
               pool = Data.New(typeof(Vmomi.Dvs.NetworkResourcePool), "key", "NRP-" + (++mLastPoolKey), "configVersion", "0");
               pools.Add(pool);
            }
            // The pool keeps its key, and its version counts up from its own, whatever the spec
            // holds there (a new pool's spec leaves both empty).
            string key = (string)Data.Get(pool, "key");
            int version = System.Convert.ToInt32(Data.Get(pool, "configVersion") ?? "0");
            Data.Merge(spec, pool);
            Data.Set(pool, "key", key);
            Data.Set(pool, "configVersion", (version + 1).ToString());
            string level = System.Convert.ToString(Data.Get(pool, "allocationInfo.shares.level"));
            int part = level == "high" ? 1 : level == "normal" ? 2 : level == "low" ? 4 : 0;
            object high = mStore.Get(dvs, "capability.featuresSupported.networkResourceManagementCapability.networkResourcePoolHighShareValue");
            if (part > 0 && high != null) {
               Data.Set(Data.Get(pool, "allocationInfo.shares"), "shares", System.Convert.ToInt32(high) / part);
            }
         }
         mStore.Set(dvs, "networkResourcePool", pools);
      }

      /// <summary>
      /// The port's config: the one a reconfiguration of the port left, else its port group's
      /// default port setting (GroupSetting).
      /// </summary>
      private object PortConfig(ManagedObject dvs, DvPort p) {
         object config;
         return mPortConfigs.TryGetValue(IdOf(dvs) + "/" + p.Key, out config) ? Data.Copy(config)
            : Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.ConfigInfo), "name", p.Name, "configVersion", "1", "setting", GroupSetting(p.Group));
      }

      /// <summary>
      /// A copy of the port group's default port setting, each of its policies inherited.
      /// </summary>
      private object GroupSetting(ManagedObject group) {
         object setting = Data.Copy(mStore.Get(group, "config.defaultPortConfig"));
         foreach (object policy in setting == null ? new object[0] : Data.Fields(setting.GetType()).Values.Select(f => f.GetValue(setting, null))) {
            if (policy is InheritablePolicy) {
               Data.Set(policy, "inherited", true);
            }
         }
         return setting;
      }

      /// <summary>
      /// Applies a port's config spec to its config: its name, description and the policies its
      /// setting gives (a policy it marks inherited is its port group's again); the version counts up.
      /// </summary>
      private void ReconfigurePort(ManagedObject dvs, object spec) {
         string key = (string)Data.Get(spec, "key");
         DvPort port = DvPorts(dvs, null).FirstOrDefault(x => x.Key == key);
         if (port == null) {
            throw Fault<Vmomi.Fault.NotFound>("The port " + key + " was not found");
         }
         object config = PortConfig(dvs, port);
         object inherited = GroupSetting(port.Group);
         foreach (string field in new[] { "name", "description" }) {
            if (Data.Get(spec, field) != null) {
               Data.Set(config, field, Data.Get(spec, field));
            }
         }
         object setting = Data.Get(config, "setting");
         if (Data.Get(spec, "setting") != null && setting != null) {
            Data.Merge(Data.Get(spec, "setting"), setting);
            foreach (KeyValuePair<string, System.Reflection.PropertyInfo> f in Data.Fields(setting.GetType())) {
               if (true.Equals(Data.Get(f.Value.GetValue(setting, null), "inherited"))) {
                  f.Value.SetValue(setting, Data.Copy(Data.Get(inherited, f.Key)), null);
               }
            }
         }
         Data.Set(config, "configVersion", (System.Convert.ToInt32(Data.Get(config, "configVersion") ?? "0") + 1).ToString());
         mPortConfigs[IdOf(dvs) + "/" + key] = config;
      }

      /// <summary>
      /// The ports of the switch that the criteria (when given) select.
      /// </summary>
      private List<DvPort> DvPorts(ManagedObject dvs, object criteria) {
         var ports = new List<DvPort>();
         foreach (ManagedObject group in Store.Items(mStore.Get(dvs, "portgroup")).Cast<ManagedObject>()) {
            List<object> vms = Store.Items(mStore.Get(group, "vm"));
            int count = System.Convert.ToInt32(mStore.Get(group, "config.numPorts") ?? 0);
            for (int i = 0; i < count; i++) {
               ports.Add(new DvPort { Key = ports.Count.ToString(), Group = group, Vm = i < vms.Count ? (ManagedObject)vms[i] : null });
            }
         }
         // A member host's kernel and service console adapters are connected to the ports their
         // specs name.
         foreach (ManagedObject host in Store.Items(mStore.Get(dvs, "config.host")).Select(m => Data.Get(m, "config.host")).OfType<ManagedObject>()) {
            object ni = mStore.Get(mStore.Get(host, "configManager.networkSystem") as ManagedObject, "networkInfo");
            foreach (string field in new[] { "vnic", "consoleVnic" }) {
               foreach (object v in Store.Items(Data.Get(ni, field))) {
                  DvPort port = ports.FirstOrDefault(p => (string)Data.Get(v, "spec.distributedVirtualPort.switchUuid") == (string)mStore.Get(dvs, "uuid")
                     && p.Key == (string)Data.Get(v, "spec.distributedVirtualPort.portKey"));
                  if (port != null) {
                     port.Vnic = (string)Data.Get(v, "device");
                     port.VnicHost = host;
                     port.VnicType = field == "vnic" ? "hostVmkVnic" : "hostConsoleVnic";
                  }
               }
            }
         }
         // The members' uplink ports, named by the uplinks in order; a physical adapter is
         // connected to the one its spec names.
         ManagedObject uplinks = Store.Items(mStore.Get(dvs, "config.uplinkPortgroup")).FirstOrDefault() as ManagedObject;
         List<object> names = Store.Items(mStore.Get(dvs, "config.uplinkPortPolicy.uplinkPortName"));
         foreach (object m in Store.Items(mStore.Get(dvs, "config.host"))) {
            List<object> uplinkKeys = Store.Items(Data.Get(m, "uplinkPortKey"));
            for (int i = 0; i < uplinkKeys.Count; i++) {
               string key = (string)uplinkKeys[i];
               ports.Add(new DvPort { Key = key, Group = uplinks, Host = Data.Get(m, "config.host") as ManagedObject,
                  Name = i < names.Count ? (string)names[i] : null, Pnic = Store.Items(Data.Get(m, "config.backing.pnicSpec"))
                     .Where(s => (string)Data.Get(s, "uplinkPortKey") == key).Select(s => (string)Data.Get(s, "pnicDevice")).FirstOrDefault() });
            }
         }
         if (criteria == null) {
            return ports;
         }
         bool? connected = (bool?)Data.Get(criteria, "connected");
         bool? uplink = (bool?)Data.Get(criteria, "uplinkPort");
         bool? inside = (bool?)Data.Get(criteria, "inside");
         ManagedObject scope = Data.Get(criteria, "scope") as ManagedObject;
         // An empty list is no list given: the binding reads an absent array as an empty one.
         List<object> groupKeys = Store.Items(Data.Get(criteria, "portgroupKey"));
         List<object> keys = Store.Items(Data.Get(criteria, "portKey"));
         List<object> hosts = Store.Items(Data.Get(criteria, "host"));
         return ports.Where(p => (connected == null || connected == (p.Vm != null || p.Pnic != null || p.Vnic != null))
            && (uplink == null || uplink == (p.Host != null))
            && (groupKeys.Count == 0 || groupKeys.Contains(mStore.Get(p.Group, "key")) == (inside ?? true))
            && (keys.Count == 0 || keys.Contains(p.Key))
            && (scope == null || new[] { p.Vm, p.Host ?? p.VnicHost }.Any(e => e != null && mStore.IsBelow(e, scope)))
            && (hosts.Count == 0 || hosts.Contains(p.Host ?? p.VnicHost ?? mStore.Get(p.Vm, "runtime.host")))).ToList();
      }

      /// <summary>
      /// As the server does, an adapter spec on a port group of a switch, with no port of its
      /// own, takes the group's first free port (a copy of the spec names it).
      /// </summary>
      private object WithFreePort(object spec) {
         object dvp = Data.Get(spec, "distributedVirtualPort");
         if (dvp == null || Data.Get(dvp, "portKey") != null) {
            return spec;
         }
         ManagedObject dvs = mStore.Objects.OfType<DistributedVirtualSwitch>().FirstOrDefault(d => (string)mStore.Get(d, "uuid") == (string)Data.Get(dvp, "switchUuid"))
            ?? throw Fault<Vmomi.Fault.NotFound>("No switch has the uuid " + Data.Get(dvp, "switchUuid"));
         DvPort free = DvPorts(dvs, null).FirstOrDefault(p => p.Host == null && p.Vm == null && p.Vnic == null
            && (string)mStore.Get(p.Group, "key") == (string)Data.Get(dvp, "portgroupKey"))
            ?? throw Fault<Vmomi.Fault.NotFound>("The port group " + Data.Get(dvp, "portgroupKey") + " has no free port");
         spec = Data.Copy(spec);
         Data.Set(Data.Get(spec, "distributedVirtualPort"), "portKey", free.Key);
         return spec;
      }

      private object DvPortData(ManagedObject dvs, DvPort p) {
         object connectee = null;
         bool linkUp = false;
         if (p.Vm != null) {
            object nic = Store.Items(mStore.Get(p.Vm, "config.hardware.device"))
               .FirstOrDefault(d => (string)Data.Get(d, "backing.port.portgroupKey") == (string)mStore.Get(p.Group, "key"));
            connectee = Data.New(typeof(Vmomi.Dvs.PortConnectee), "connectedEntity", p.Vm, "type", "vmVnic",
               "nicKey", nic == null ? null : Data.Get(nic, "key").ToString());
            linkUp = System.Convert.ToString(mStore.Get(p.Vm, "runtime.powerState")) == "poweredOn";
         } else if (p.Pnic != null) {
            connectee = Data.New(typeof(Vmomi.Dvs.PortConnectee), "connectedEntity", p.Host, "type", "pnic", "nicKey", p.Pnic);
            linkUp = true;
         } else if (p.Vnic != null) {
            connectee = Data.New(typeof(Vmomi.Dvs.PortConnectee), "connectedEntity", p.VnicHost, "type", p.VnicType, "nicKey", p.Vnic);
            linkUp = true;
         }
         return Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort), "key", p.Key, "dvsUuid", mStore.Get(dvs, "uuid"),
            "portgroupKey", mStore.Get(p.Group, "key"), "proxyHost", p.Host ?? p.VnicHost ?? mStore.Get(p.Vm, "runtime.host"),
            "connectee", connectee,
            "config", PortConfig(dvs, p),
            "state", Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.State),
               "runtimeInfo", Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo), "linkUp", linkUp, "blocked", false),
               "stats", Data.New(typeof(Vmomi.Dvs.PortStatistics))));
      }
   }
}
