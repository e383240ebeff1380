// Stand-in for the management server (see Program.cs): the calls of a host's configuration pages
// beside those of HostMethods.cs: PCI passthrough (a device marked for it is passed through after
// the next reboot), the IPMI settings of its management controller, its power policy (one of
// those it offers, which its CPU power management follows), its authentication stores (joining and leaving a directory domain) and where
// it deploys agent machines. The host's config and summary follow the managers' data.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineHostPages() {
         lock (mStore.Lock) {
            foreach (ManagedObject pps in mStore.Objects.OfType<Vmomi.Host.PciPassthruSystem>().ToList()) {
               HostConfig(pps, "pciPassthruSystem", "pciPassthruInfo", mStore.Get(pps, "pciPassthruInfo"));
            }
            foreach (ManagedObject am in mStore.Objects.OfType<Vmomi.Host.AuthenticationManager>().ToList()) {
               HostConfig(am, "authenticationManager", "authenticationManagerInfo", mStore.Get(am, "info"));
            }
            foreach (ManagedObject eam in mStore.Objects.OfType<Vmomi.Host.EsxAgentHostManager>().ToList()) {
               AgentVmSettings(eam);
            }
         }

         On("Host.PciPassthruSystem.UpdatePassthruConfig", c => {
            List<object> infos = Store.Items(mStore.Get(c.Target, "pciPassthruInfo")).Select(Data.Copy).ToList();
            foreach (object config in Store.Items(c["config"])) {
               object info = infos.FirstOrDefault(i => (string)Data.Get(i, "id") == (string)Data.Get(config, "id"));
               if (info == null || !true.Equals(Data.Get(info, "passthruCapable"))) {
                  throw Fault<Vmomi.Fault.InvalidArgument>("The device " + Data.Get(config, "id") + " cannot be passed through",
                     "invalidProperty", "config");
               }
               Data.Set(info, "passthruEnabled", Data.Get(config, "passthruEnabled"));
            }
            SetPassthru(c.Target, infos);
         });
         On("Host.PciPassthruSystem.Refresh", c => null);
         On("HostSystem.UpdateIpmi", c => mStore.Set(c.Target, "config.ipmi", Data.Copy(c["ipmiInfo"])));
         On("Host.PowerSystem.ConfigurePolicy", c => {
            object policy = Store.Items(mStore.Get(c.Target, "capability.availablePolicy"))
               .FirstOrDefault(p => Equals(Data.Get(p, "key"), c["key"]));
            if (policy == null) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The host offers no power policy " + c["key"], "invalidProperty", "key");
            }
            mStore.Set(c.Target, "info.currentPolicy", Data.Copy(policy));
            // The host's CPU power management names the policy by the word its catalog key holds
            // ("PowerPolicy.dynamic.name": dynamic).
            string[] name = ((string)Data.Get(policy, "name")).Split('.');
            ManagedObject host = HostOf(c.Target, "powerSystem");
            if (host != null && name.Length == 3) {
               mStore.Set(host, "hardware.cpuPowerManagementInfo.currentPolicy", name[1]);
            }
         });
         On("Host.ActiveDirectoryAuthentication.JoinDomain", c => {
            if (string.IsNullOrEmpty((string)c["userName"]) || string.IsNullOrEmpty((string)c["password"])) {
               throw Fault<Vmomi.Fault.InvalidLogin>("Cannot complete login due to an incorrect user name or password.");
            }
            JoinDomain(c.Target, (string)c["domainName"]);
         });
         On("Host.ActiveDirectoryAuthentication.JoinDomainWithCAM", c => JoinDomain(c.Target, (string)c["domainName"]));
         On("Host.ActiveDirectoryAuthentication.LeaveCurrentDomain", c => {
            if (string.IsNullOrEmpty((string)Data.Get(DirectoryInfo(c.Target), "joinedDomain"))) {
               throw Fault<Vmomi.Fault.InvalidState>("The host has not joined a domain");
            }
            ChangeDirectory(c.Target, null);
         });
         On("Host.EsxAgentHostManager.UpdateConfig", c => {
            mStore.Set(c.Target, "configInfo", Data.Copy(c["configInfo"]));
            AgentVmSettings(c.Target);
         });
      }

      /// <summary>
      /// After a reboot the devices marked for passthrough are passed through, the others not.
      /// </summary>
      private void ActivatePassthru(ManagedObject host) {
         ManagedObject pps = mStore.Get(host, "configManager.pciPassthruSystem") as ManagedObject;
         if (pps == null) {
            return;
         }
         List<object> infos = Store.Items(mStore.Get(pps, "pciPassthruInfo")).Select(Data.Copy).ToList();
         foreach (object info in infos) {
            Data.Set(info, "passthruActive", Data.Get(info, "passthruEnabled"));
         }
         SetPassthru(pps, infos);
      }

      private void SetPassthru(ManagedObject pps, List<object> infos) {
         mStore.Set(pps, "pciPassthruInfo", infos);
         HostConfig(pps, "pciPassthruSystem", "pciPassthruInfo", mStore.Get(pps, "pciPassthruInfo"));
      }

      /// <summary>
      /// The authentication manager whose supported stores hold the store.
      /// </summary>
      private ManagedObject AuthenticationManagerOf(ManagedObject store) {
         return mStore.Objects.OfType<Vmomi.Host.AuthenticationManager>()
            .FirstOrDefault(m => Store.Items(mStore.Get(m, "supportedStore")).Contains(store));
      }

      private object DirectoryInfo(ManagedObject store) {
         return Store.Items(mStore.Get(AuthenticationManagerOf(store), "info.authConfig")).OfType<Vmomi.Host.ActiveDirectoryInfo>().FirstOrDefault();
      }

      private void JoinDomain(ManagedObject store, string domain) {
         if (string.IsNullOrEmpty(domain)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("No domain is named", "invalidProperty", "domainName");
         }
         if (!string.IsNullOrEmpty((string)Data.Get(DirectoryInfo(store), "joinedDomain"))) {
            throw Fault<Vmomi.Fault.InvalidState>("The host has already joined the domain " + Data.Get(DirectoryInfo(store), "joinedDomain"));
         }
         ChangeDirectory(store, domain);
      }

      /// <summary>
      /// The directory store is enabled with the domain it joined (trusting it), or disabled.
      /// </summary>
      private void ChangeDirectory(ManagedObject store, string domain) {
         ManagedObject manager = AuthenticationManagerOf(store);
         object info = Data.Copy(mStore.Get(manager, "info"));
         object directory = Store.Items(Data.Get(info, "authConfig")).OfType<Vmomi.Host.ActiveDirectoryInfo>().First();
         Data.Set(directory, "enabled", domain != null);
         Data.Set(directory, "joinedDomain", domain);
         Data.Set(directory, "trustedDomain", domain == null ? null : new List<object> { domain });
         mStore.Set(manager, "info", info);
         HostConfig(manager, "authenticationManager", "authenticationManagerInfo", info);
      }

      /// <summary>
      /// The host's summary names the datastore and network its agent machines are deployed to.
      /// </summary>
      private void AgentVmSettings(ManagedObject eam) {
         ManagedObject host = HostOf(eam, "esxAgentHostManager");
         if (host != null) {
            mStore.Set(host, "summary.config.agentVmDatastore", mStore.Get(eam, "configInfo.agentVmDatastore"));
            mStore.Set(host, "summary.config.agentVmNetwork", mStore.Get(eam, "configInfo.agentVmNetwork"));
         }
      }
   }
}
