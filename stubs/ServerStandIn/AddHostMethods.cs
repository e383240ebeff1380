// Stand-in for the management server (see Program.cs): the query that the add-host wizard makes
// before it adds a host (Folder.AddStandaloneHost and ClusterComputeResource.AddHost are in
// Methods.cs). The hosts the server can reach are the hosts of the data file that no parent
// holds; any other name cannot be contacted. The login to the host takes any user with a
// non-empty password. The reached host has no licence (the licence manager here holds none and
// refuses every key). Adding to a cluster first asks the cluster's EVC manager (one per cluster,
// made when first asked for) to check the host: the hosts here have every CPU feature, so none is
// refused.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private readonly Dictionary<ManagedObject, ManagedObject> mEvcManagers = new Dictionary<ManagedObject, ManagedObject>();

      private void DefineAddHost() {
         On("Datacenter.QueryConnectionInfo", c => QueryConnectionInfo((string)c["hostname"], (string)c["password"]));
         On("ClusterComputeResource.TransitionalEVCManager", c => {
            ManagedObject manager;
            if (!mEvcManagers.TryGetValue(c.Target, out manager)) {
               manager = mEvcManagers[c.Target] = mStore.Create(typeof(Vmomi.Cluster.TransitionalEVCManager), "evcmanager", null, null);
               mStore.Set(manager, "evcState", EvcState(c.Target));
            }
            return manager;
         });
         On("Cluster.TransitionalEVCManager.CheckAddHost", c => null);
      }

      private object QueryConnectionInfo(string hostName, string password) {
         ManagedObject host = mStore.Objects.OfType<HostSystem>().FirstOrDefault(h => mStore.Get(h, "parent") == null
            && (string)mStore.Get(h, "name") == hostName);
         if (host == null) {
            throw Fault<Vmomi.Fault.HostCommunication>("Cannot contact the specified host (" + hostName + ").");
         }
         if (string.IsNullOrEmpty(password)) {
            throw Fault<Vmomi.Fault.InvalidLogin>("Cannot complete login due to an incorrect user name or password.");
         }
         object summary = Data.Copy(mStore.Get(host, "summary"));
         Data.Set(Data.Get(summary, "config"), "product", Data.Copy(mStore.Get(host, "config.product")));
         object notSet = Data.New(typeof(KeyAnyValue), "key", "license_not_set", "value", 1L);
         object license = Data.New(typeof(Vmomi.Host.ConnectInfo.LicenseInfo),
            "license", Data.New(typeof(LicenseManager.LicenseInfo), "licenseKey", "", "editionKey", "", "name", "",
               "total", 0, "costUnit", "", "properties", new List<object> { notSet },
               "labels", new List<object> { Data.New(typeof(KeyValue), "key", "VpxClientLicenseLabel", "value", "") }),
            "evaluation", Data.New(typeof(LicenseManager.EvaluationInfo)),
            "resource", Data.New(typeof(LicenseManager.LicensableResourceInfo), "resource", new List<object> {
               Resource("numCpuPackages", Data.Get(summary, "hardware.numCpuPkgs")),
               Resource("numCpuCores", Data.Get(summary, "hardware.numCpuCores")) }));
         return Data.New(typeof(Vmomi.Host.ConnectInfo), "host", summary,
            "vm", Summaries(host, "vm", null), "datastore", Summaries(host, "datastore", typeof(Vmomi.Host.ConnectInfo.DatastoreInfo)),
            "network", Summaries(host, "network", typeof(Vmomi.Host.ConnectInfo.NetworkInfo)), "license", license);
      }

      /// <summary>
      /// A licensable resource of the host: its count, as a long.
      /// </summary>
      private static object Resource(string key, object count) {
         return Data.New(typeof(KeyAnyValue), "key", key, "value", System.Convert.ToInt64(count ?? 0));
      }

      /// <summary>
      /// The summaries of the entities in the host's property, each in an info of the type given.
      /// </summary>
      private List<object> Summaries(ManagedObject host, string prop, System.Type info) {
         return Store.Items(mStore.Get(host, prop)).Cast<ManagedObject>().Select(mo => Data.Copy(mStore.Get(mo, "summary")))
            .Select(s => info == null ? s : Data.New(info, "summary", s)).ToList();
      }
   }
}
