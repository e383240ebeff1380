/*
 * Supplies client-side behavior for the base DVS diagram adapter: edit dialogs for a switch or
 * portgroup, entity deletion, button visibility checks, MAC, PVLAN and address helpers, and a bulk
 * move of VM network devices. ApplyDVSConfiguration adds host virtual NICs to the diagram in two
 * passes. The first pass collects the port keys the vNIC configs refer to and queries those ports
 * from mDvs. The second builds key maps and adds each vNIC to its port group view, after which
 * every port group's items are sorted.
 */
namespace VpxClient.DVS.Diagram.Data {
   using System.Collections;
   using System.Collections.Generic;

   using EvteTo.Vim.Ui.Framework;


   using VmomiSupport;

   using static VpxClient.DVS.Util;

   using VpxClientGraphics.DVS.Diagram.DVSViews;

   using QuabeVia.Utils;

   using Vmomi = Vmomi;
   using Vim = QuabeVia;

   public class DVSDiagramAdapterEx
      : VpxClientGraphics.DVS.Diagram.Data.DVSDiagramAdapter {

      public DVSDiagramAdapterEx(
         VpxClientGraphics.DVS.Diagram.DVSDiagram dvsDiagram)
         : base(dvsDiagram) {
      }

      public DVSDiagramAdapterEx(
         VpxClientGraphics.DVS.Diagram.DVSDiagram dvsDiagram,
         VimContext vimContext)
         : base(dvsDiagram, vimContext) {
      }
      /// <summary>
      /// Shows the dialog modally and disposes it once it closes; the dialog result is not used.
      /// </summary>
      protected override void ShowFormEditDVS(Vmomi.DistributedVirtualSwitch distributedVirtualSwitch) {
         using (FormEditDVS form = new FormEditDVS(distributedVirtualSwitch)) {
            form.ShowDialog();
         }
      }
      protected override void ShowFormPortgroupProperties(Vmomi.Dvs.DistributedVirtualPortgroup portgroup) {
         using (FormPortgroupProperties formPortgroupProperties = new FormPortgroupProperties(portgroup)) {
            formPortgroupProperties.ShowDialog();
         }
      }

      protected override void DestroyManagedEntity(Vmomi.ManagedEntity entity) {
         VpxClient.Common.Util.Helper.DestroyManagedEntity(entity);
      }

      /// <summary>
      /// The edit button shows only when both checks pass: the helper's edit rule for this switch,
      /// and CheckDisabledMethods on the switch's DisabledMethod list for the switch Reconfigure
      /// method.
      /// </summary>
      protected override bool GetSwitchEditButtonVisibility(VpxClientGraphics.DVS.Diagram.Data.ManagedObjectProperties dvsProps) {
         return VpxClient.Common.Util.Helper.ShowEditCommandInDVS(dvsProps.ManagedObject) &&
            VpxClient.Common.Util.Helper.CheckDisabledMethods(dvsProps.DisabledMethod, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure);
      }

      /// <summary>
      /// Uplink groups use the portgroup edit rule and the portgroup Reconfigure method, the same
      /// pair as ordinary port groups below.
      /// </summary>
      protected override bool GetUplinkGroupButtonsVisibility(VpxClientGraphics.DVS.Diagram.Data.ManagedObjectProperties uplinkGroup) {
         return VpxClient.Common.Util.Helper.ShowEditCommandInDVPortGroup(uplinkGroup.ManagedObject) &&
            VpxClient.Common.Util.Helper.CheckDisabledMethods(uplinkGroup.DisabledMethod, VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure);
      }

      /// <summary>
      /// Delete visibility uses the remove rule from VpxClientCommon.Util.Helper together with the
      /// switch Destroy method.
      /// </summary>
      protected override bool GetSwitchDeleteButtonVisibility(VpxClientGraphics.DVS.Diagram.Data.ManagedObjectProperties dvsProps) {
         return VpxClientCommon.Util.Helper.ShowRemoveCommandInDVS(dvsProps.ManagedObject) &&
            VpxClient.Common.Util.Helper.CheckDisabledMethods(dvsProps.DisabledMethod, VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Destroy);
      }

      protected override bool GetDVPortGroupButtonsVisibility(VpxClientGraphics.DVS.Diagram.Data.ManagedObjectProperties dvPortGroup) {
         return VpxClient.Common.Util.Helper.ShowEditCommandInDVPortGroup(dvPortGroup.ManagedObject) &&
            VpxClient.Common.Util.Helper.CheckDisabledMethods(dvPortGroup.DisabledMethod, VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure);
      }

      /// <summary>
      /// Turns each port info into one ReconfigureVMDeviceData holding the VM, a value clone of its
      /// device and the VM's change version. The whole list is then handed to
      /// ReconfigureVmNetworking in a single call.
      /// </summary>
      protected override void MassReconfigureVmNetwokring(
                           ArrayList dvPortInfoList,
                           Vmomi.Network destinationNetwork,
                           string destinationNetworkKey,
                           string dvsUuid) {
         // A null or empty list returns before any reconfiguration object is created.
         if (dvPortInfoList == null || dvPortInfoList.Count == 0) {
            return; // Nothing to do
         }

         IList<ReconfigureVMDeviceData> vmList = new List<ReconfigureVMDeviceData>();
         foreach (object dvPortInfoObject in dvPortInfoList) {
            // Every item is expected to be a DVPortInfo with a device, and the asserts check this.
            DVPortInfo dvPortInfo = dvPortInfoObject as DVPortInfo;
            VpxDebug.Assert(dvPortInfo != null);
            VpxDebug.Assert(dvPortInfo.Device != null);

            ReconfigureVMDeviceData vm = new ReconfigureVMDeviceData();
            vm.VM = dvPortInfo.VMProps.ManagedObject as Vmomi.VirtualMachine;
            vm.Device = dvPortInfo.Device.ValueClone() as Vmomi.Vm.Device.VirtualDevice;
            vm.ChangeVersion = dvPortInfo.VMProps.ChangeVersion;
            vmList.Add(vm);
         }

         ReconfigureVmNetworking reconfigureVmNetworkong = new ReconfigureVmNetworking();

         reconfigureVmNetworkong.MassReconfigureVmNetworking(
            vmList,
            destinationNetwork,
            destinationNetworkKey,
            dvsUuid);
      }

      /// <summary>
      /// Either migrateConfig or newVnic must be given. When both are, migrateConfig wins and
      /// newVnic is ignored. A new vNIC is expected to be of the service console or vMotion type.
      /// </summary>
      public void ApplyDVSConfiguration(
         Vmomi.HostSystem host,
         Vmomi.Host.NetworkConfig migrateConfig,
         Vmomi.Host.NetworkInfo networkInfo,
         VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType vnicType,
         Vmomi.Host.VirtualNic.Config newVnic) {

         VpxDebug.Assert(migrateConfig != null || newVnic != null, "Neither migrate nor new vnic configuration is specified!");
         VpxDebug.Assert(
            newVnic == null
            || vnicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole
            || vnicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion
         );

         Vim.StringArray portsToFetch = new Vim.StringArray();
         Vmomi.Dvs.DistributedVirtualPortArray ports = null;

         // First-pass callback: records each nonempty port key so that only the referenced ports
         // are queried. A connection with no port key adds nothing.
         EnumerateVnicConfigCallback fillPortsCallback =
            delegate(
               Vmomi.Host.VirtualNic.Config config,
               Vmomi.Dvs.PortConnection portConnection,
               object[] param) {

               if (!string.IsNullOrEmpty(portConnection.PortKey)) {
                  portsToFetch.Append(portConnection.PortKey);
               }
            };

         // Console vNICs are enumerated before VMkernel vNICs, and both passes keep that order.
         if (migrateConfig != null) {
            EnumerateVnicConfig(migrateConfig.ConsoleVnic, fillPortsCallback);
            EnumerateVnicConfig(migrateConfig.Vnic, fillPortsCallback);
         } else if (newVnic.Spec != null && newVnic.Spec.DistributedVirtualPort != null) {
            fillPortsCallback(newVnic, newVnic.Spec.DistributedVirtualPort);
         }

         // With no keys, ports stays null and GetPortKeysMap receives null.
         if (portsToFetch.Count > 0) {
            ports = VpxClientGraphics.DVS.Diagram.Data.DVSDataReader.QueryPorts(mDvs, portsToFetch);
         }

         // The maps are built after the port query, so the second pass can resolve each
         // connection's portgroup and port by key.
         Dictionary<string, VpxClientGraphics.DVS.Diagram.DVSViews.DVPortGroupView> portgroupKeysMap = GetPortgroupKeysMap();
         Dictionary<string, Vmomi.Dvs.DistributedVirtualPort> portKeysMap = GetPortKeysMap(ports);

         // Second pass: the same configs go through AddVnicDvPort with the connectee kind, the
         // maps, the network info and the host.
         if (migrateConfig != null) {
            EnumerateVnicConfig(
               migrateConfig.ConsoleVnic,
               AddVnicDvPort,
               VpxClientGraphics.DVS.Diagram.Common.PortConnecteeType.ConsoleVnic,
               portgroupKeysMap,
               portKeysMap,
               networkInfo,
               host);

            EnumerateVnicConfig(
               migrateConfig.Vnic,
               AddVnicDvPort,
               VpxClientGraphics.DVS.Diagram.Common.PortConnecteeType.VMKernelVnic,
               portgroupKeysMap,
               portKeysMap,
               networkInfo,
               host);
         } else if (newVnic.Spec != null && newVnic.Spec.DistributedVirtualPort != null) {
            // The vNIC type picks the connectee kind: ServiceConsole becomes ConsoleVnic and
            // vMotion becomes VMKernelVnic. Any other type adds nothing.
            if (vnicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole) {
               AddVnicDvPort(
                  newVnic,
                  newVnic.Spec.DistributedVirtualPort,
               VpxClientGraphics.DVS.Diagram.Common.PortConnecteeType.ConsoleVnic,
                  portgroupKeysMap,
                  portKeysMap,
                  networkInfo,
                  host);
            } else if (vnicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) {
               AddVnicDvPort(
                  newVnic,
                  newVnic.Spec.DistributedVirtualPort,
               VpxClientGraphics.DVS.Diagram.Common.PortConnecteeType.VMKernelVnic,
                  portgroupKeysMap,
                  portKeysMap,
                  networkInfo,
                  host);
            }
         }

         // Sorting VM, Conlose and Vnic Items by display name!
         foreach (DVPortGroupView portGroupView in portgroupKeysMap.Values) {
            // Sorting runs only after all vNICs are added, so new items end up in display-name
            // order alongside existing VM entries.
            SortDVPortgroupSubItems(portGroupView);
         }
      }

      protected override string GetMACAddress(
         Vmomi.Dvs.DistributedVirtualPort port,
         Vmomi.Vm.Device.VirtualDevice device) {

         return VpxClient.DVS.Util.GetMACAddress(port, device);
      }

      protected override string GetFormattedPvLan(string pvLanType, int primaryVlanId, int secondaryVlanId) {
         // The PVLAN pattern receives the UI port type, then the primary id, then the secondary
         // id. For example, primary 100 and secondary 101 fill the second and third placeholders.
         return string.Format(VpxClient.DVS.Util.Pvlan, VpxClient.DVS.Util.GetPvlanPortTypeForUI(pvLanType), primaryVlanId, secondaryVlanId);
      }

      protected override bool IsLinkLocalAddress(string address) {
         // Delegates to the host configuration helper so that the diagram and host pages apply one
         // rule for link-local addresses.
         return HostConfig.EthernetVSwitches.Util.IsLinkLocalAddress(address);
      }
   }
}
