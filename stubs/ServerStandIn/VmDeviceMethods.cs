// Stand-in for the management server (see Program.cs): what follows from a virtual machine's
// network adapters. A reconfiguration that moves an adapter to another network (a network by its
// name, or a distributed port group by its key) moves the machine in the networks' lists: it joins the
// networks its adapters now use and leaves those no adapter uses any longer. Networks the machine
// lists without an adapter on them stay.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;
using Vmomi.Vm.Device;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The networks the machine's adapters are on.
      /// </summary>
      private List<ManagedObject> AdapterNetworks(ManagedObject vm) {
         List<ManagedObject> networks = new List<ManagedObject>();
         foreach (object backing in Store.Items(mStore.Get(vm, "config.hardware.device")).OfType<VirtualEthernetCard>()
               .Select(nic => Data.Get(nic, "backing"))) {
            string group = Data.Get(backing, "port.portgroupKey") as string;
            ManagedObject network = backing is VirtualEthernetCard.DistributedVirtualPortBackingInfo
               ? mStore.Objects.OfType<Vmomi.Dvs.DistributedVirtualPortgroup>().FirstOrDefault(pg => (string)mStore.Get(pg, "key") == group)
               : Data.Get(backing, "network") as ManagedObject;
            if (network != null && !networks.Contains(network)) {
               networks.Add(network);
            }
         }
         return networks;
      }

      /// <summary>
      /// Moves the machine between the networks' lists as its adapters moved from the networks
      /// they were on before. An adapter on a network is on the one its backing's device name
      /// names, of those its host sees, and its summary names that network.
      /// </summary>
      private void FollowAdapters(ManagedObject vm, List<ManagedObject> before) {
         ManagedObject host = mStore.Get(vm, "runtime.host") as ManagedObject;
         foreach (object nic in Store.Items(mStore.Get(vm, "config.hardware.device")).OfType<VirtualEthernetCard>()
               .Where(n => Data.Get(n, "backing") is VirtualEthernetCard.NetworkBackingInfo)) {
            string name = (string)Data.Get(nic, "backing.deviceName");
            ManagedObject named = Store.Items(mStore.Get(host, "network")).Cast<ManagedObject>()
               .FirstOrDefault(n => !(n is Vmomi.Dvs.DistributedVirtualPortgroup) && (string)mStore.Get(n, "name") == name);
            if (named != null) {
               Data.Set(Data.Get(nic, "backing"), "network", named);
               if (Data.Get(nic, "deviceInfo") != null) {
                  Data.Set(Data.Get(nic, "deviceInfo"), "summary", name);
               }
            }
         }
         List<ManagedObject> now = AdapterNetworks(vm);
         foreach (ManagedObject network in before.Except(now).Where(mStore.Exists)) {
            mStore.RemoveItem(vm, "network", network);
            mStore.RemoveItem(network, "vm", vm);
         }
         foreach (ManagedObject network in now.Except(before).Where(mStore.Exists)) {
            if (!Store.Items(mStore.Get(vm, "network")).Contains(network)) {
               mStore.Append(vm, "network", network);
            }
            if (!Store.Items(mStore.Get(network, "vm")).Contains(vm)) {
               mStore.Append(network, "vm", vm);
            }
         }
      }
   }
}
