// Stand-in for the management server (see Program.cs): the ports of a distributed switch. A
// switch's ports are those of its port groups, each group's number of ports, keyed in order across
// the groups (the first group's from 0); the virtual machines a group lists are connected to its
// first ports, one each. The switch's calls select them by the criteria the client gives; the
// switch manager offers the switch version of the server's own product, and the hosts whose
// product has that version. A switch's reconfiguration also adds and removes its host members
// and port mirroring sessions; its network resource pools are kept by their keys.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// A port of a switch: its key, the port group it belongs to and the machine it connects.
      /// </summary>
      private class DvPort {
         public string Key;
         public ManagedObject Group;
         public ManagedObject Vm;
      }

      private void DefineDvs() {
         On("DistributedVirtualSwitch.FetchPortKeys", c => DvPorts(c.Target, c["criteria"]).Select(p => p.Key).ToList());
         On("DistributedVirtualSwitch.FetchPorts", c => DvPorts(c.Target, c["criteria"]).Select(p => DvPortData(c.Target, p)).ToList());
         // A port's state is read anew at each fetch, so there is nothing to refresh.
         On("DistributedVirtualSwitch.RefreshPortState", c => null);
         On("Dvs.DistributedVirtualSwitchManager.QuerySupportedSwitchSpec", c => {
            object about = mStore.Get(mStore.Find<ServiceInstance>(), "content.about");
            return new List<object> { Data.New(typeof(Vmomi.Dvs.ProductSpec),
               "version", Data.Get(about, "version"), "build", Data.Get(about, "build")) };
         });
         On("Dvs.DistributedVirtualSwitchManager.QueryDvsCompatibleHostSpec", c => CompatibleHosts(null, true,
               (string)Data.Get(c["switchProductSpec"], "version"))
            .Select(h => mStore.Get(h, "config.product"))
            .GroupBy(p => Data.Get(p, "productLineId") + "/" + Data.Get(p, "version"))
            .Select(g => Data.New(typeof(Vmomi.Dvs.HostProductSpec), "productLineId", Data.Get(g.First(), "productLineId"),
               "version", Data.Get(g.First(), "version"))).ToList());
         On("Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForNewDvs", c => CompatibleHosts(c.Arg<ManagedObject>("container"),
            (bool)c["recursive"], (string)Data.Get(c["switchProductSpec"], "version")));
         On("Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForExistingDvs", c => CompatibleHosts(c.Arg<ManagedObject>("container"),
            (bool)c["recursive"], (string)(mStore.Get(c.Arg<ManagedObject>("dvs"), "config.productInfo.version")
               ?? mStore.Get(mStore.Find<ServiceInstance>(), "content.about.version"))));
         On("DistributedVirtualSwitch.EnableNetworkResourceManagement", c => mStore.Set(c.Target, "config.networkResourceManagementEnabled",
            c["enable"]));
         On("DistributedVirtualSwitch.AddNetworkResourcePool", c => ChangeResourcePools(c.Target, c["configSpec"], true));
         On("DistributedVirtualSwitch.UpdateNetworkResourcePool", c => ChangeResourcePools(c.Target, c["configSpec"], false));
         On("DistributedVirtualSwitch.RemoveNetworkResourcePool", c => {
            List<object> keys = Store.Items(c["key"]);
            mStore.Set(c.Target, "networkResourcePool", Store.Items(mStore.Get(c.Target, "networkResourcePool"))
               .Where(p => !keys.Contains(Data.Get(p, "key"))).ToList());
         });
      }

      /// <summary>
      /// The hosts below the container (all, when none is given; only its own with recursive
      /// off) whose product has the version, when one is given.
      /// </summary>
      private List<ManagedObject> CompatibleHosts(ManagedObject container, bool recursive, string version) {
         return mStore.Objects.OfType<HostSystem>().Cast<ManagedObject>()
            .Where(h => container == null ? mStore.Get(h, "parent") != null
               : recursive ? h != container && mStore.IsBelow(h, container) : mStore.Get(h, "parent") == container)
            .Where(h => version == null || (string)mStore.Get(h, "config.product.version") == version).ToList();
      }

      /// <summary>
      /// Applies a switch's config spec: its fields by name, then its host members and its port
      /// mirroring sessions, each added, edited or removed as its operation says.
      /// </summary>
      private void ReconfigureDvs(ManagedObject dvs, object spec) {
         Reconfigure(dvs, "config", spec);
         object config = mStore.Get(dvs, "config");
         List<object> members = Store.Items(Data.Get(config, "host"));
         foreach (object m in Store.Items(Data.Get(spec, "host"))) {
            ManagedObject host = Data.Get(m, "host") as ManagedObject;
            members.RemoveAll(x => Data.Get(x, "config.host") == host);
            if (System.Convert.ToString(Data.Get(m, "operation")) != "remove") {
               members.Add(Data.New(typeof(Vmomi.Dvs.HostMember), "status", "up", "config", Data.New(typeof(Vmomi.Dvs.HostMember.ConfigInfo),
                  "host", host, "maxProxySwitchPorts", Data.Get(m, "maxProxySwitchPorts"), "backing", Data.Copy(Data.Get(m, "backing")))));
            }
         }
         if (Store.Items(Data.Get(spec, "host")).Count > 0) {
            Data.Set(config, "host", members);
            mStore.Set(dvs, "summary.hostMember", members.Select(x => Data.Get(x, "config.host")).ToList());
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
         mStore.Touch(dvs, "config");
      }

      /// <summary>
      /// Adds network resource pools (keyed anew) or replaces those of the specs' keys.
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
               pool = Data.New(typeof(Vmomi.Dvs.NetworkResourcePool), "key", "NRP-" + (pools.Count + 1));
               pools.Add(pool);
            }
            Data.Merge(spec, pool);
            Data.Set(pool, "configVersion", (System.Convert.ToInt32(Data.Get(pool, "configVersion") ?? "0") + 1).ToString());
         }
         mStore.Set(dvs, "networkResourcePool", pools);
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
         return ports.Where(p => (connected == null || connected == (p.Vm != null))
            && uplink != true
            && (groupKeys.Count == 0 || groupKeys.Contains(mStore.Get(p.Group, "key")) == (inside ?? true))
            && (keys.Count == 0 || keys.Contains(p.Key))
            && (scope == null || (p.Vm != null && (p.Vm == scope || mStore.IsBelow(p.Vm, scope))))
            && (hosts.Count == 0 || (p.Vm != null && hosts.Contains(mStore.Get(p.Vm, "runtime.host"))))).ToList();
      }

      private object DvPortData(ManagedObject dvs, DvPort p) {
         object connectee = null;
         bool linkUp = false;
         if (p.Vm != null) {
            object nic = Store.Items(mStore.Get(p.Vm, "config.hardware.device"))
               .FirstOrDefault(d => (string)Data.Get(d, "backing.port.portgroupKey") == (string)mStore.Get(p.Group, "key"));
            connectee = Data.New(typeof(Vmomi.Dvs.PortConnectee), "connectedEntity", p.Vm, "type", "vmVnic",
               "nicKey", nic == null ? null : Data.Get(nic, "key").ToString());
            linkUp = (string)System.Convert.ToString(mStore.Get(p.Vm, "runtime.powerState")) == "poweredOn";
         }
         return Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort), "key", p.Key, "dvsUuid", mStore.Get(dvs, "uuid"),
            "portgroupKey", mStore.Get(p.Group, "key"), "proxyHost", p.Vm == null ? null : mStore.Get(p.Vm, "runtime.host"),
            "connectee", connectee,
            "config", Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.ConfigInfo), "configVersion", "1"),
            "state", Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.State),
               "runtimeInfo", Data.New(typeof(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo), "linkUp", linkUp, "blocked", false),
               "stats", Data.New(typeof(Vmomi.Dvs.PortStatistics))));
      }
   }
}
