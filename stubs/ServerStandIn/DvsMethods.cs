// Stand-in for the management server (see Program.cs): the ports of a distributed switch. A
// switch's ports are those of its port groups, each group's number of ports, keyed in order across
// the groups (the first group's from 0); the virtual machines a group lists are connected to its
// first ports, one each. The switch's calls select them by the criteria the client gives; the
// switch manager offers the switch version of the server's own product.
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
         List<object> groupKeys = Store.Items(Data.Get(criteria, "portgroupKey"));
         List<object> keys = Store.Items(Data.Get(criteria, "portKey"));
         List<object> hosts = Store.Items(Data.Get(criteria, "host"));
         return ports.Where(p => (connected == null || connected == (p.Vm != null))
            && uplink != true
            && (Data.Get(criteria, "portgroupKey") == null || groupKeys.Contains(mStore.Get(p.Group, "key")) == (inside ?? true))
            && (Data.Get(criteria, "portKey") == null || keys.Contains(p.Key))
            && (scope == null || (p.Vm != null && (p.Vm == scope || mStore.IsBelow(p.Vm, scope))))
            && (Data.Get(criteria, "host") == null || (p.Vm != null && hosts.Contains(mStore.Get(p.Vm, "runtime.host"))))).ToList();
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
