// Stand-in for the management server (see Program.cs): the extension manager and the agent
// manager service (the agent manager of the Eam binding). The extensions are the data file's; an
// extension's server that the data names at host "*" without a port is served by the stand-in
// itself, at its own port: the agent manager's requests come there and are answered here from the
// data file's agent manager, agencies and agents. The stand-in keeps no data for extensions, so
// their data usage is none. Each change logs its event; a call not defined here gets the
// NotSupported fault (Methods.Dispatch).
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineExtensions() {
         On("ExtensionManager.RegisterExtension", c => {
            string key = (string)Data.Get(c["extension"], "key");
            if (Extensions(c.Target).Any(e => (string)Data.Get(e, "key") == key)) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The extension " + key + " is already registered", "invalidProperty", "extension");
            }
            mStore.Append(c.Target, "extensionList", Data.Copy(c["extension"]));
            Log(c, null, "Extension " + key + " registered");
         });
         On("ExtensionManager.UnregisterExtension", c => {
            object extension = Extensions(c.Target).FirstOrDefault(e => (string)Data.Get(e, "key") == (string)c["extensionKey"]);
            if (extension == null) {
               throw Fault<Vmomi.Fault.NotFound>("The extension " + c["extensionKey"] + " is not registered");
            }
            mStore.RemoveItem(c.Target, "extensionList", extension);
            Log(c, null, "Extension " + c["extensionKey"] + " unregistered");
         });
         On("ExtensionManager.QueryManagedBy", c => mStore.Objects.OfType<ManagedEntity>().Where(mo =>
            (string)(mStore.Get(mo, "config.managedBy.extensionKey") ?? mStore.Get(mo, "vAppConfig.managedBy.extensionKey"))
               == (string)c["extensionKey"]).ToList());
         On("ExtensionManager.QueryExtensionDataUsage", c => null);

         // ---- the agent manager: its agencies, their solution, agents and issues, as the data holds them.
         On("Eam.EsxAgentManager.QueryAgency", c => mStore.Get(c.Target, "agency"));
         On("Eam.Agency.QuerySolutionId", c => mStore.Get(c.Target, "solutionId"));
         On("Eam.Agency.QueryAgent", c => mStore.Get(c.Target, "agent"));
         On("Eam.Agency.QueryConfig", c => mStore.Get(c.Target, "config"));
         On("Eam.Agency.QueryRuntime", c => mStore.Get(c.Target, "runtime"));
         On("Eam.Agent.QueryConfig", c => mStore.Get(c.Target, "config"));
         On("Eam.Agent.QueryRuntime", c => mStore.Get(c.Target, "runtime"));
         On("Eam.EamObject.QueryIssue", c => Store.Items(mStore.Get(c.Target, "issue") ?? mStore.Get(c.Target, "runtime.issue"))
            .Where(i => c["issueKey"] == null || Store.Items(c["issueKey"]).Contains(Data.Get(i, "key"))).ToList());
      }

      private List<object> Extensions(ManagedObject manager) {
         return Store.Items(mStore.Get(manager, "extensionList"));
      }

      /// <summary>
      /// Gives the extensions' servers that the data names at host "*" without a port
      /// (http://*/...) the stand-in's own port, once it listens.
      /// </summary>
      public void SetExtensionPorts() {
         lock (mStore.Lock) {
            ManagedObject manager = mStore.Find<ExtensionManager>();
            List<object> extensions = Extensions(manager);
            foreach (object server in extensions.SelectMany(e => Store.Items(Data.Get(e, "server")))) {
               string url = (string)Data.Get(server, "url");
               if (url != null && url.StartsWith("http://*/")) {
                  Data.Set(server, "url", "http://*:" + Port + url.Substring("http://*".Length));
               }
            }
            mStore.Set(manager, "extensionList", extensions);
         }
      }
   }
}
