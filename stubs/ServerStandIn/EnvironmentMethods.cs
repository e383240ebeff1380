// Stand-in for the management server (see Program.cs): the environment browsers. Each compute
// resource has one, and each virtual machine names its host's. A browser answers the virtual
// hardware a machine may have (the data file's configOption, for each version its configOptionDescriptors name), what its compute resource offers
// a machine (its hosts' datastores and networks, their processors and memory, its root pool's
// runtime), and its hosts' capabilities; its datastore browser looks at those datastores.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private readonly Dictionary<ManagedObject, ManagedObject> mBrowserOwners = new Dictionary<ManagedObject, ManagedObject>();

      private void DefineEnvironment() {
         lock (mStore.Lock) {
            foreach (ManagedObject cr in mStore.Objects.OfType<ComputeResource>().ToList()) {
               EnvironmentBrowserOf(cr);
            }
            foreach (ManagedObject vm in mStore.Objects.OfType<VirtualMachine>().ToList()) {
               SetEnvironmentBrowser(vm, mStore.Get(vm, "runtime.host") as ManagedObject);
            }
         }
         // The option of a version the descriptors name is the data file's one as that version.
         On("EnvironmentBrowser.QueryConfigOption", c => {
            object option = mStore.ReadData("configOption", typeof(Vmomi.Vm.ConfigOption));
            Data.Set(option, "version", c["key"] ?? Data.Get(option, "version"));
            return option;
         });
         On("EnvironmentBrowser.QueryConfigOptionDescriptor", c => ConfigOptionDescriptors(c.Target));
         On("EnvironmentBrowser.QueryConfigTarget", c => ConfigTarget(c.Target, c.Arg<ManagedObject>("host")));
         On("EnvironmentBrowser.QueryTargetCapabilities", c =>
            Data.Copy(mStore.Get(c.Arg<ManagedObject>("host") ?? HostsOf(c.Target).FirstOrDefault(), "capability")));
      }

      /// <summary>
      /// The compute resource's environment browser, made on first use.
      /// </summary>
      private ManagedObject EnvironmentBrowserOf(ManagedObject cr) {
         ManagedObject browser = mStore.Get(cr, "environmentBrowser") as ManagedObject;
         if (browser == null && cr != null) {
            browser = mStore.Create(typeof(EnvironmentBrowser), "envbrowser", null, null);
            mBrowserOwners[browser] = cr;
            mStore.Set(cr, "environmentBrowser", browser);
            mStore.Set(browser, "datastoreBrowser", NewBrowser(Store.Items(mStore.Get(cr, "datastore")).Cast<ManagedObject>()));
         }
         return browser;
      }

      private void SetEnvironmentBrowser(ManagedObject vm, ManagedObject host) {
         if (host != null) {
            mStore.Set(vm, "environmentBrowser", EnvironmentBrowserOf(mStore.Get(host, "parent") as ManagedObject));
         }
      }

      /// <summary>
      /// The configuration options the browser offers, for its compute resource's hosts: those of
      /// the data file's versions, the data file's option's (the newest) the default.
      /// </summary>
      private List<object> ConfigOptionDescriptors(ManagedObject browser) {
         object newest = Data.Get(mStore.ReadData("configOption", typeof(Vmomi.Vm.ConfigOption)), "version");
         List<object> descriptors = Store.Items(mStore.ReadData("configOptionDescriptor", typeof(Vmomi.Vm.ConfigOptionDescriptorArray)));
         foreach (object d in descriptors) {
            Data.Set(d, "host", HostsOf(browser));
            Data.Set(d, "defaultConfigOption", Equals(Data.Get(d, "key"), newest));
         }
         return descriptors;
      }

      private List<ManagedObject> HostsOf(ManagedObject browser) {
         ManagedObject cr;
         mBrowserOwners.TryGetValue(browser, out cr);
         return Store.Items(mStore.Get(cr, "host")).Cast<ManagedObject>().ToList();
      }

      private object ConfigTarget(ManagedObject browser, ManagedObject host) {
         List<ManagedObject> hosts = host != null ? new List<ManagedObject> { host } : HostsOf(browser);
         List<object> datastores = hosts.SelectMany(h => Store.Items(mStore.Get(h, "datastore"))).Distinct().Cast<ManagedObject>()
            .Select(ds => Data.New(typeof(Vmomi.Vm.DatastoreInfo), "name", mStore.Get(ds, "name"),
               "datastore", Data.Copy(mStore.Get(ds, "summary")), "capability", Data.Copy(mStore.Get(ds, "capability")),
               "mode", "readWrite")).ToList();
         List<object> networks = hosts.SelectMany(h => Store.Items(mStore.Get(h, "network"))).Distinct().Cast<ManagedObject>()
            .Where(n => !(n is Vmomi.Dvs.DistributedVirtualPortgroup))
            .Select(n => Data.New(typeof(Vmomi.Vm.NetworkInfo), "name", mStore.Get(n, "name"),
               "network", Data.Copy(mStore.Get(n, "summary")))).ToList();
         ManagedObject cr;
         mBrowserOwners.TryGetValue(browser, out cr);
         ManagedObject pool = mStore.Get(cr, "resourcePool") as ManagedObject;
         return Data.New(typeof(Vmomi.Vm.ConfigTarget),
            "numCpus", hosts.Select(h => System.Convert.ToInt32(mStore.Get(h, "summary.hardware.numCpuThreads") ?? 0)).DefaultIfEmpty().Max(),
            "numCpuCores", hosts.Select(h => System.Convert.ToInt32(mStore.Get(h, "summary.hardware.numCpuCores") ?? 0)).DefaultIfEmpty().Max(),
            "numNumaNodes", 1,
            "maxMemMBOptimalPerf", hosts.Select(h => System.Convert.ToInt64(mStore.Get(h, "summary.hardware.memorySize") ?? 0L)).DefaultIfEmpty().Max() / (1024 * 1024),
            "datastore", datastores, "network", networks,
            "resourcePool", Data.Copy(mStore.Get(pool, "runtime") ?? mStore.Get(pool, "summary.runtime")));
      }
   }
}
