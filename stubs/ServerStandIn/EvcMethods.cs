// Stand-in for the management server (see Program.cs): a cluster's EVC, through its EVC manager
// (made in AddHostMethods.cs). The modes are the server capability's supported EVC modes; a host's
// CPU vendor is in the data file (cpuVendor: the host's id and its vendor). A mode suits a host of
// its vendor, so a check lists the cluster's hosts of another vendor, and configuring a mode they
// do not suit fails. The cluster's mode is its summary's currentEVCModeKey, which the manager's
// state shows.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineEvc() {
         On("Cluster.TransitionalEVCManager.CheckConfigureEVC", c => Data.ToArray(typeof(Vmomi.Cluster.TransitionalEVCManager.CheckResultArray),
            EvcCheck(EvcCluster(c.Target), (string)c["evcModeKey"])));
         On("Cluster.TransitionalEVCManager.ConfigureEVC", c => {
            object refused = EvcCheck(EvcCluster(c.Target), (string)c["evcModeKey"]).FirstOrDefault();
            if (refused != null) {
               throw (MethodFault)Data.Get(refused, "error");
            }
            SetEvcMode(c.Target, (string)c["evcModeKey"]);
         });
         On("Cluster.TransitionalEVCManager.DisableEVC", c => SetEvcMode(c.Target, null));
      }

      private ManagedObject EvcCluster(ManagedObject manager) {
         return mEvcManagers.First(m => m.Value == manager).Key;
      }

      /// <summary>
      /// The EVC state of a cluster: the server's modes and the cluster's own.
      /// </summary>
      private object EvcState(ManagedObject cluster) {
         return Data.New(typeof(Vmomi.Cluster.TransitionalEVCManager.EVCState),
            "supportedEVCMode", Data.Copy(mStore.Get(mStore.Find<ServiceInstance>(), "capability.supportedEVCMode")),
            "currentEVCModeKey", mStore.Get(cluster, "summary.currentEVCModeKey"));
      }

      /// <summary>
      /// What keeps the mode from the cluster: a result for the hosts of another CPU vendor (an
      /// unknown mode: for all of them).
      /// </summary>
      private List<object> EvcCheck(ManagedObject cluster, string key) {
         object mode = Store.Items(mStore.Get(mStore.Find<ServiceInstance>(), "capability.supportedEVCMode"))
            .FirstOrDefault(m => (string)Data.Get(m, "key") == key);
         string vendor = (string)Data.Get(mode, "vendor");
         List<object> vendors = Store.Items(mStore.ReadData("cpuVendor", typeof(KeyValueArray)));
         List<object> hosts = Store.Items(mStore.Get(cluster, "host")).Where(h => mode == null || vendor != (string)Data.Get(
            vendors.FirstOrDefault(v => (string)Data.Get(v, "key") == IdOf((ManagedObject)h)), "value")).ToList();
         if (hosts.Count == 0) {
            return new List<object>();
         }
         string message = mode == null ? "The server has no EVC mode " + key : "The host's CPU is not of the mode's vendor (" + vendor + ")";
         return new List<object> { Data.New(typeof(Vmomi.Cluster.TransitionalEVCManager.CheckResult), "evcModeKey", key,
            "error", Fault<Vmomi.Fault.NotSupported>(message), "host", hosts) };
      }

      private void SetEvcMode(ManagedObject manager, string key) {
         ManagedObject cluster = EvcCluster(manager);
         mStore.Set(cluster, "summary.currentEVCModeKey", key);
         mStore.Set(manager, "evcState", EvcState(cluster));
      }
   }
}
