// Stand-in for the management server (see Program.cs): the provisioning and compatibility
// checkers. A check runs as a task whose result holds, for each host the machine would run on
// (the host given, else the hosts of the pool's compute resource, else the machine's own host),
// what stops it there on the stand-in's data: a host that is not connected or is in maintenance
// mode, a datastore of the machine that the host does not mount, more virtual CPUs than the host
// has threads. The stand-in's hosts have every CPU feature, so nothing else is found.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineChecker() {
         On("Vm.Check.ProvisioningChecker.CheckMigrate", c => Check(c.Arg<ManagedObject>("vm"), c.Arg<ManagedObject>("host"),
            c.Arg<ManagedObject>("pool"), null));
         On("Vm.Check.ProvisioningChecker.CheckRelocate", c => Check(c.Arg<ManagedObject>("vm"), Data.Get(c["spec"], "host") as ManagedObject,
            Data.Get(c["spec"], "pool") as ManagedObject, Data.Get(c["spec"], "datastore") as ManagedObject));
         On("Vm.Check.ProvisioningChecker.CheckClone", c => Check(c.Arg<ManagedObject>("vm"), Data.Get(c["spec"], "location.host") as ManagedObject,
            Data.Get(c["spec"], "location.pool") as ManagedObject, Data.Get(c["spec"], "location.datastore") as ManagedObject));
         On("Vm.Check.CompatibilityChecker.CheckCompatibility", c => Check(c.Arg<ManagedObject>("vm"), c.Arg<ManagedObject>("host"),
            c.Arg<ManagedObject>("pool"), null));
      }

      /// <summary>
      /// The check's results, one a host; the datastore is the one the machine would move to, or
      /// else those it is on.
      /// </summary>
      private ArrayObject Check(ManagedObject vm, ManagedObject host, ManagedObject pool, ManagedObject ds) {
         List<ManagedObject> hosts = host != null ? new List<ManagedObject> { host }
            : pool != null ? Store.Items(mStore.Get(mStore.Above<ComputeResource>(pool), "host")).Cast<ManagedObject>().ToList()
            : new List<ManagedObject> { mStore.Get(vm, "runtime.host") as ManagedObject };
         List<object> datastores = ds != null ? new List<object> { ds } : Store.Items(mStore.Get(vm, "datastore"));
         return Data.ToArray(typeof(Vmomi.Vm.Check.ResultArray), hosts.Where(h => h != null).Select(h => {
            List<object> errors = new List<object>();
            if (System.Convert.ToString(mStore.Get(h, "runtime.connectionState")) != "connected") {
               errors.Add(Fault<Vmomi.Fault.HostNotConnected>("The host " + mStore.Get(h, "name") + " is not connected"));
            } else if (true.Equals(mStore.Get(h, "runtime.inMaintenanceMode"))) {
               errors.Add(Fault<Vmomi.Fault.InvalidHostState>("The host " + mStore.Get(h, "name") + " is in maintenance mode"));
            }
            foreach (ManagedObject d in datastores.Cast<ManagedObject>().Where(d => !Store.Items(mStore.Get(h, "datastore")).Contains(d))) {
               errors.Add(Fault<Vmomi.Fault.InvalidDatastore>("The datastore " + mStore.Get(d, "name") + " is not mounted on the host "
                  + mStore.Get(h, "name")));
            }
            if (System.Convert.ToInt32(mStore.Get(vm, "config.hardware.numCPU") ?? 0)
                  > System.Convert.ToInt32(mStore.Get(h, "summary.hardware.numCpuThreads") ?? 0)) {
               errors.Add(Fault<Vmomi.Fault.NotEnoughLogicalCpus>("The host " + mStore.Get(h, "name") + " has fewer logical CPUs than the machine"));
            }
            return Data.New(typeof(Vmomi.Vm.Check.Result), "vm", vm, "host", h, "error", errors);
         }));
      }
   }
}
