/*
 * Caches one host's networking data for the DVS wizard and works out lookups from it on first use.
 * Callers set the Vmomi properties. NetworkHints, HasConfigNetworkPrivilege and GetSwitchOfPnic
 * then query or compute on first access and keep the result. VnicMap stays empty until
 * CreateVnicMap fills it with one VnicInfo per device name, taken from NetworkInfo's NICs and then
 * its standard switch portgroups. The HostIscsiDependency made in the constructor gets this
 * object, so it reads the same cached state.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using VpxClient.DVS.Localization;
using VpxClient.HostConfig.EthernetVSwitches;

namespace VpxClient.DVS.DVSWizard.Data
{
   public class HostItemInfo
   {
      /// <summary>
      /// Filled by Util.BuildPnicToSwitchMap from NetworkInfo. An empty map is what triggers a
      /// build, so the build is retried on each lookup while it stays empty.
      /// </summary>
      private readonly Dictionary<string, object> mPnicToSwitchMap = new Dictionary<string, object>();
      private readonly Dictionary<string, VnicInfo> mVnicMap = new Dictionary<string, VnicInfo>();
      private readonly Dictionary<string, object> mPnicIscsiStatusMap = new Dictionary<string, object>();
      private bool? mHasConfigNetworkPrivilege;
      private Vmomi.Host.PhysicalNic.NetworkHintArray mNetworkHints;
      private readonly HostIscsiDependency mIscsiDependency;
      /// <summary>
      /// Set at the end of every CreateVnicMap call, even when NetworkInfo or Host was null, so
      /// later calls leave VnicMap unchanged.
      /// </summary>
      private bool mVnicMapCreated;

      #region Properties

      public Vmomi.HostSystem Host { get; set; }
      public string HostName { get; set; }
      public Vmomi.Host.IscsiManager IscsiManager { get; set; }
      public Vmomi.Host.NetworkSystem NetworkSystem { get; set; }
      public Vmomi.Host.NetworkInfo NetworkInfo { get; set; }
      public Vmomi.Host.NetCapabilities NetCapabilities { get; set; }
      public IntArray EffectiveRole { get; set; }
      public Vmomi.Host.VirtualNicManagerInfo VnicManagerInfo { get; set; }
      public Vmomi.Host.PhysicalNic.NetworkHintArray NetworkHints {
         get {
            // The query runs only when no hints are cached and the host reports support. A failure
            // is logged and leaves the field null, so the next access tries again.
            if (mNetworkHints == null && NetworkSystem != null && NetCapabilities != null && NetCapabilities.SupportsNetworkHints) {
               try {
                  mNetworkHints = NetworkSystem.QueryNetworkHint(null);
               }
               catch (Exception e) {
                  QuabeVia.Utils.Log.Trace(e);
               }
            }
            return mNetworkHints;
         }
      }
      public Dictionary<string, Vmomi.Host.PciDevice> PciDeviceMap { get; set; }
      public Dictionary<string, VnicInfo> VnicMap { get { return mVnicMap; } }
      public Dictionary<string, object> PnicIscsiStatusMap { get { return mPnicIscsiStatusMap; } }
      public HostIscsiDependency IscsiDependency { get { return mIscsiDependency; } }

      public bool HasConfigNetworkPrivilege {
         get {
            // The result is cached once the check gives a value. While it gives null, the getter
            // returns true and repeats the check on the next access.
            if (!mHasConfigNetworkPrivilege.HasValue) {
               mHasConfigNetworkPrivilege = Util.CheckPrivilegeOnEntity(Host, EffectiveRole, VmomiSupport.PrivilegeIds.Host.Config.Network);
            }
            return mHasConfigNetworkPrivilege ?? true;//If we don't know then optimistically assume we do have the privilege
         }
      }

      public bool PortgroupsCached { get; set; }
      #endregion

      public HostItemInfo() {
         mIscsiDependency = new HostIscsiDependency(this);
      }
      #region Public/internal functions

      public object GetSwitchOfPnic(string pnicDevice) {
         // Null or empty device names return null without building the map, and unknown names also
         // return null through TryGetValue.
         if (string.IsNullOrEmpty(pnicDevice)) return null;
         if (mPnicToSwitchMap.Count == 0) {
            Util.BuildPnicToSwitchMap(NetworkInfo, mPnicToSwitchMap);
         }
         object switchOfPnic;
         mPnicToSwitchMap.TryGetValue(pnicDevice, out switchOfPnic);
         return switchOfPnic;
      }

      public void CreateVnicMap() {
         if (!mVnicMapCreated && NetworkInfo != null && Host != null) {
            // Keyed by DvsUuid so a NIC on a distributed port can find its proxy switch through
            // the port's SwitchUuid. With duplicate UUIDs, the last switch wins.
            Dictionary<string, Vmomi.Host.HostProxySwitch> proxySwitchMap = new Dictionary<string, Vmomi.Host.HostProxySwitch>();
            if (NetworkInfo.ProxySwitch != null) {
               foreach (Vmomi.Host.HostProxySwitch proxySwitch in NetworkInfo.ProxySwitch) {
                  proxySwitchMap[proxySwitch.DvsUuid] = proxySwitch;
               }
            }
            // Console NICs are added first as ServiceConsole, then the other NICs as vMotion.
            // Entries are keyed by device name, so a device in both lists keeps the later vMotion
            // entry.
            if (NetworkInfo.ConsoleVnic != null) {
               foreach (Vmomi.Host.VirtualNic vNic in NetworkInfo.ConsoleVnic) {
                  CreateVnicEntry(vNic, proxySwitchMap, VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole);
               }
            }
            if (NetworkInfo.Vnic != null) {
               foreach (Vmomi.Host.VirtualNic vNic in NetworkInfo.Vnic) {
                  CreateVnicEntry(vNic, proxySwitchMap, VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion);
               }
            }

            // Portgroups are scanned last so they can overwrite Switch and Type on NICs already in
            // the map. A NIC that was not added above is ignored, and portgroups of other types
            // change nothing.
            if (NetworkInfo.Vswitch != null) {
               foreach (Vmomi.Host.VirtualSwitch vSwitch in NetworkInfo.Vswitch) {
                  if (vSwitch.Portgroup == null) continue;
                  foreach (Vmomi.Host.PortGroup pg in vSwitch.Portgroup) {
                     Vmomi.Host.VirtualNic vNic = null;
                     VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType pgType = VpxClient.HostConfig.EthernetVSwitches.Util.GetPortGroupVnic(pg, NetworkInfo, ref vNic, null);
                     if ((pgType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole || pgType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) &&
                         vNic != null && !string.IsNullOrEmpty(vNic.Device)) {
                        VnicInfo vnicInfo;
                        if (mVnicMap.TryGetValue(vNic.Device, out vnicInfo)) {
                           vnicInfo.Switch = vSwitch;
                           vnicInfo.Type = pgType;
                        }
                     }
                  }
               }
            }
         }
         mVnicMapCreated = true;
      }

      private void CreateVnicEntry(Vmomi.Host.VirtualNic vNic, Dictionary<string, Vmomi.Host.HostProxySwitch> proxySwitchMap, VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType portgroupType) {
         if (string.IsNullOrEmpty(vNic.Device)) return;
         VnicInfo vnicInfo = new VnicInfo {
            Host = Host,
            VNic = vNic,
            VnicName = vNic.Device,
            Portgroup = vNic.Portgroup,
            Type = portgroupType,
         };
         // For a NIC on a distributed port: a portgroup key stores SwitchUuid and DVPortgroupKey
         // and clears Portgroup. Failing that, a port key sets Portgroup to that key, formatted by
         // the DVSWizard.PortIDFormat resource. Otherwise Portgroup keeps the NIC's own value.
         if (vNic.Spec != null && vNic.Spec.DistributedVirtualPort != null) {
            Vmomi.Host.HostProxySwitch proxySwitch;
            if (proxySwitchMap.TryGetValue(vNic.Spec.DistributedVirtualPort.SwitchUuid, out proxySwitch)) {
               vnicInfo.Switch = proxySwitch;
            }
            if (!String.IsNullOrEmpty(vNic.Spec.DistributedVirtualPort.PortgroupKey)) {
               vnicInfo.SwitchUuid = vNic.Spec.DistributedVirtualPort.SwitchUuid;
               vnicInfo.DVPortgroupKey = vNic.Spec.DistributedVirtualPort.PortgroupKey;
               vnicInfo.Portgroup = string.Empty;
            } else if (!String.IsNullOrEmpty(vNic.Spec.DistributedVirtualPort.PortKey)) {
               vnicInfo.Portgroup = string.Format(Resource.GetString("DVSWizard.PortIDFormat"), vNic.Spec.DistributedVirtualPort.PortKey);
            }
         }
         mVnicMap[vNic.Device] = vnicInfo;
      }
      #endregion
   }
}
