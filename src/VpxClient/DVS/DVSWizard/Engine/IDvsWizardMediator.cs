/*
 * Central mediator for the switch wizard. Pages call it to load hosts, port groups, uplink ports,
 * VMs and iSCSI status, and to read the shared wizard configuration and service. Several loads
 * come in pairs: one method returns a QuabeVia.MethodInvocation, and a matching Retrieved,
 * Initialized or Complete method later takes that invocation back with its result.
 */
using System.Collections.Generic;
using Vmomi;
using VpxClient.DVS.DVSWizard.Data;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   using VMItemInfo = VpxClient.DVS.DVSWizard.Data.VMItemInfo;
   public interface IDvsWizardMediator
   {
      VmomiSupport.Service Service { get; set; }
      DvsWizardConfiguration DvsWizardConfiguration { get; set; }
      /// <summary>
      /// Both take a wizard page, so pages are reset or checked through the mediator rather than
      /// directly.
      /// </summary>
      void ResetPageConfiguration(TocWzPage page);
      bool IsActivePage(TocWzPage page);
      /// <summary>
      /// Starts a host fetch and returns its invocation; HostsRetrieved receives that invocation
      /// with the host array.
      /// </summary>
      QuabeVia.MethodInvocation GetHosts(ManagedEntity entity);
      void HostsRetrieved(QuabeVia.MethodInvocation mi, HostSystemArray hosts);
      QuabeVia.MethodInvocation CreateAddHostFilters(HostSystemArray hosts);
      QuabeVia.MethodInvocation CreateManageHostFilters(DistributedVirtualSwitch dvs);
      void AddHostsDataRetrieved(QuabeVia.MethodInvocation mi, List<HostItemInfo> hostItems);
      /// <summary>
      /// Takes only the invocation and no result list, unlike the neighbouring Retrieved methods.
      /// </summary>
      void SourcePortGroupsRerieved(QuabeVia.MethodInvocation mi);
      void ManageHostsDataRetrieved(QuabeVia.MethodInvocation mi, List<HostMemberItemInfo> hInfoItems);
      HostItemInfo GetHostItemInfo(HostSystem host);
      List<HostItemInfo> GetSelectedHostsInfo();
      Vmomi.Dvs.DistributedVirtualPortgroup GetSwitchPortgroup(string portgroupKey);
      string GetDVPortgroupName(string dvsUuid, string portgroupKey);
      void SetDvs(DistributedVirtualSwitch dvs);
      string GetDvsUuid();
      DvsInfo GetDvsInfo();
      System.Collections.ArrayList GetAllDVSNames();
      QuabeVia.MethodInvocation InitializeDestinationPortgroups();
      void DestinationPortgroupsInitialized(QuabeVia.MethodInvocation mi);
      QuabeVia.MethodInvocation QueryPortgroupSettings(string dvPortGroupName);
      void QueryPortgroupSettingsComplete(QuabeVia.MethodInvocation mi);
      System.Collections.Specialized.StringCollection GetDestinationPortgroups();
      string GetPortgroupKeyByName(string name);
      DVPortgroupInfo GetPortgroupInfo(string name);

      /// <summary>
      /// The host is passed to both the fetch and its completion method.
      /// </summary>
      QuabeVia.MethodInvocation FetchHostUplinkPorts(HostSystem host);
      void FetchHostUplinkPortsComplete(QuabeVia.MethodInvocation mi, HostSystem host);

      /// <summary>
      /// Void calls taking host lists, unlike the invocation-based pairs above.
      /// </summary>
      void CreateVMFilters(List<HostItemInfo> hosts);
      void VMsRetrieved(List<HostItemInfo> parentHosts);
      List<VMItemInfo> GetVMsForHost(HostSystem host);
      VMItemInfo GetVMItemInfo(VirtualMachine vm);
      QuabeVia.MethodInvocation LoadDetails(VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter);
      void DetailsLoaded(QuabeVia.MethodInvocation mi, VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter);
      
      QuabeVia.MethodInvocation QueryPnicIscsiStatus(HostItemInfo hostInfo, Vmomi.Host.PhysicalNic pnic);
      void QueryPnicIscsiStatusComplete(QuabeVia.MethodInvocation mi);
      /// <summary>
      /// Vnic status uses an IscsiStatusAsyncResult instead of a MethodInvocation, and its
      /// completion method takes that result.
      /// </summary>
      IscsiStatusAsyncResult QueryVnicIscsiStatus(HostItemInfo hostInfo, VnicInfo vnicInfo);
      void QueryVnicIscsiStatusComplete(IscsiStatusAsyncResult asyncResult);
      /// <summary>
      /// Two overloads start a dependency query, from a host update record or from a host and vnic
      /// names. Both return an invocation; the completion method takes it with the host info.
      /// </summary>
      QuabeVia.MethodInvocation QueryIscsiMigrationDependencies(DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo);
      QuabeVia.MethodInvocation QueryIscsiMigrationDependencies(HostSystem host, IList<string> vnics);
      QuabeVia.MethodInvocation QueryMissingIscsiMigrationDependencies(HostSystem host);
      void QueryIscsiMigrationDependenciesComplete(QuabeVia.MethodInvocation mi, HostItemInfo hostInfo);
   }
}
