// Stand-in for the management server (see Program.cs): the vService manager, an extension of the
// server (com.evteto.vim.vsm in the data file's extension list) that the stand-in serves itself at
// /vsm/sdk, on the session of the client's login. It keeps the vService dependencies of virtual
// machines and vApps (keyed by the entity's type:id, each with an id of its own and its
// configuration text). Providers are registered by the solutions that offer vServices, and the
// stand-in runs none: no provider is offered, and so none can be bound.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      private readonly List<object> mDependencies = new List<object>();
      private readonly Dictionary<object, string> mDependencyConfigs = new Dictionary<object, string>();
      private readonly List<object> mProviders = new List<object>();
      private int mDependencyIds;

      private void DefineVsm() {
         On("Vsm.VServiceManager.QueryDependencies", c => Dependencies((string)c["entityKey"]).Select(Data.Copy).ToList());
         On("Vsm.VServiceManager.QueryProviders", c => mProviders.Where(p => c["entityKey"] == null
            || (string)Data.Get(p, "entityKey") == (string)c["entityKey"]).Select(Data.Copy).ToList());
         On("Vsm.VServiceManager.QueryBoundDependencies", c => Dependencies((string)c["entityKey"])
            .Where(d => (string)Data.Get(d, "boundProvider.id") == (string)c["providerId"]).Select(Data.Copy).ToList());
         On("Vsm.VServiceManager.QueryCompatibleProviders", c => {
            object dependency = Dependency((string)c["entityKey"], (string)c["dependencyId"]);
            return mProviders.Where(p => (string)Data.Get(p, "vServiceType") == (string)Data.Get(dependency, "vServiceType"))
               .Select(p => Data.New(typeof(Vsm.VServiceManager.QueryProvidersResult), "providerInfo", Data.Copy(p))).ToList();
         });
         On("Vsm.VServiceManager.QueryDependencyConfiguration", c => {
            string config;
            mDependencyConfigs.TryGetValue(Dependency((string)c["entityKey"], (string)c["dependencyId"]), out config);
            return config;
         });
         On("Vsm.VServiceManager.CreateDependency", c => {
            object dependency = Data.Copy(c["dependencyInfo"]);
            string key = (string)Data.Get(dependency, "entityKey");
            if (key == null || mStore.ById(key.Substring(key.IndexOf(':') + 1)) == null) {
               throw Fault<Vmomi.Fault.InvalidArgument>("No virtual machine or vApp has the key " + key, "invalidProperty", "entityKey");
            }
            Data.Set(dependency, "id", "dependency-" + (++mDependencyIds));
            Data.Set(dependency, "boundProvider", null);
            mDependencies.Add(dependency);
            return Data.Get(dependency, "id");
         });
         On("Vsm.VServiceManager.UpdateDependency", c => {
            object dependency = Dependency((string)Data.Get(c["dependencyInfo"], "entityKey"), (string)Data.Get(c["dependencyInfo"], "id"));
            // A field the update leaves unset keeps its value.
            foreach (string field in new[] { "vServiceType", "name", "description", "required" }) {
               if (Data.Get(c["dependencyInfo"], field) != null) {
                  Data.Set(dependency, field, Data.Get(c["dependencyInfo"], field));
               }
            }
         });
         On("Vsm.VServiceManager.ReconfigureDependency", c =>
            mDependencyConfigs[Dependency((string)c["entityKey"], (string)c["dependencyId"])] = (string)c["configuration"]);
         On("Vsm.VServiceManager.DestroyDependency", c => {
            object dependency = Dependency((string)c["entityKey"], (string)c["dependencyId"]);
            mDependencies.Remove(dependency);
            mDependencyConfigs.Remove(dependency);
         });
         On("Vsm.VServiceManager.Bind", c => {
            Dependency((string)c["dependencyEntityKey"], (string)c["dependencyId"]);
            throw Fault<Vmomi.Fault.NotFound>("No provider " + c["providerId"] + " is registered");
         });
         On("Vsm.VServiceManager.ValidateBinding", c => {
            throw Fault<Vmomi.Fault.NotFound>("No provider " + c["providerId"] + " is registered");
         });
         On("Vsm.VServiceManager.Unbind", c => {
            Dependency((string)c["entityKey"], (string)c["dependencyId"]);
            throw Fault<Vsm.Fault.DependencyNotBoundToProvider>("The dependency is bound to no provider");
         });
      }

      private IEnumerable<object> Dependencies(string entityKey) {
         return mDependencies.Where(d => (string)Data.Get(d, "entityKey") == entityKey);
      }

      private object Dependency(string entityKey, string id) {
         object dependency = Dependencies(entityKey).FirstOrDefault(d => (string)Data.Get(d, "id") == id);
         if (dependency == null) {
            throw Fault<Vmomi.Fault.NotFound>("The dependency " + id + " of " + entityKey + " was not found");
         }
         return dependency;
      }
   }
}
