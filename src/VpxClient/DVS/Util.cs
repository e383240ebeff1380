using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VirtualInfrastructure = QuabeVia;
using VpxClient.DVS.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.HostConfig.DVS.AddVirtualNicWizard;
using EthernetSwitchUtil = VpxClient.HostConfig.EthernetVSwitches.Util;
using EvteTo.CustomControls;


namespace VpxClient.DVS
{
   #region Util class

   /// <summary>
   /// DVS wizard util class 
   /// </summary>
   public class Util
   {
      /// <summary>
      /// Default number of ports for a port group.
      /// </summary>
      public const int DEFAULT_NUM_PORTS_PG = 128;

      /// <summary>
      /// 65536 = 2 ** 16 = 2 * 32K :)
      /// </summary>
      public const int SUGGESTED_LARGE_NUM_PORTS_PG = 65536;

      /// <summary>
      /// VLAN Trunking MinValue 
      /// </summary>
      public const int VLAN_MINTRUNKRANGE = 0;

      /// <summary>
      /// VLAN Trunking MaxValue
      /// </summary>
      public const int VLAN_MAXTRUNKRANGE = 4094;

      /// <summary>
      /// string for the third party DVS diagram as defined by the 
      /// DVS vendor.
      /// </summary>
      public const string SERVERINFO_TYPE_THIRD_PARTY_DVS_DIAGRAM = "com.dvs.diagram";

      /// <summary>
      /// Valid range of values for adding new blade of uplinks. 
      /// </summary>
      public const int MIN_NUMBER_VDS_PORTS = 8;
      /// <summary>
      /// Upper bound of the range above, inclusive as used by callers.
      /// </summary>
      public const int MAX_NUMBER_VDS_PORTS = 1024;

      /// <summary>
      /// An all-zero MAC address is treated as if the port reported none.
      /// </summary>
      private const string EMPTY_MAC_ADDRESS = "00:00:00:00:00:00";

      public static readonly string PVLAN_ISOLATED =
         Resource.GetString("Pvlan.PvlanPortType.Isolated");

      public static readonly string PVLAN_PROMISCUOUS =
         Resource.GetString("Pvlan.PvlanPortType.Promiscuous");

      public static readonly string PVLAN_COMMUNITY =
         Resource.GetString("Pvlan.PvlanPortType.Community");

      /// <summary>
      /// Allows only the characters a trunk range may contain. This pattern fits checking text
      /// while it is typed, including partial input.
      /// </summary>
      public static string VLAN_RANGE_INPUT = @"^[0-9\,\-]*$";

      /// <summary>
      /// Whole trunk range text such as "1-5,10": numbers or dashed ranges separated by commas,
      /// with no spaces and no trailing comma.
      /// </summary>
      public static string VLAN_RANGE = @"^([0-9]+(\-[0-9]+)*)(\,[0-9]+(\-[0-9]+)*)*$";

      public static string Pvlan = Resource.GetString("DVS.Pvlan");

      private static string Vlan = Resource.GetString("DVS.Vlan");


      /// <summary>
      /// Gets a name with a number appended to the basename that is 
      /// not in the given list of existing names.
      /// </summary>
      public static string GetUniqueName(string baseName, ArrayList existingNames)
      {
         return GetUniqueName(baseName, existingNames, true, false);
      }

      /// <summary>
      /// Gets a name with a number appended to the basename that is 
      /// not in the given list of existing names.
      /// </summary>
      /// <param name="baseName">The base name.</param>
      /// <param name="existingNames">The list of existing names the object can be 
      /// compared with.</param>
      ///<param name="useBaseName">whether to use the base name.</param>
      ///<param name="insertSpace">whether to insert a space in the generated name before the number.</param>
      /// <returns>
      /// The generated non-existing name. 
      /// </returns>
      public static string GetUniqueName(string baseName, ArrayList existingNames, bool useBaseName, bool insertSpace)
      {
         // Worked example with baseName "dvPortGroup": when useBaseName is true the first
         // candidate is the base name itself, so a clash yields "dvPortGroup2" next, never
         // "dvPortGroup1". When useBaseName is false the first candidate is "dvPortGroup1", or
         // "dvPortGroup 1" with insertSpace. The loop always ends because the counter keeps rising
         // until a name is not in the list.
         int i = 1;
         string uniqueName;
         do
         {
            if (useBaseName && i == 1)
            {
               uniqueName = baseName;
            }
            else
            {
               if (insertSpace)
               {
                  uniqueName = string.Format("{0} {1}", baseName, i);
               }
               else
               {
                  uniqueName = baseName + i.ToString();
               }
            }
            ++i;
         }
         while (existingNames.Contains(uniqueName));

         // add the name to the list of existing names.
         existingNames.Add(uniqueName);
         return uniqueName;
      }

      /// <summary>
      /// Returns the port state based on the link status of the
      /// port and if the port is blocked or not.
      /// </summary>
      /// <param name="dvPort"></param>
      /// <returns></returns>
      public static string GetPortState(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         string portState;
         if (dvPort != null && dvPort.State_ != null && dvPort.State_.RuntimeInfo != null)
         {
            portState = Resource.GetString("DvPort.LinkDown");
            if (dvPort.State_.RuntimeInfo.LinkUp)
            {
               portState = Resource.GetString("DvPort.LinkUp");
            }

            // A blocked port shows as blocked whatever its link state. Blocked counts if either
            // the runtime state or the configured setting says so.
            if (IsPortBlocked(dvPort))
            {
               portState = Resource.GetString("DvPort.Blocked");
            }
         }
         else
         {
            portState = Resource.GetString("vpxClient.NoData");
         }
         return portState;
      }

      /// <summary>
      /// Determines if the port is blocked or not.
      /// </summary>
      /// <param name="dvPort"></param>
      /// <returns></returns>
      public static bool IsPortBlocked(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         bool isBlocked = false;
         if (dvPort != null)
         {
            // The runtime flag and the configured setting are checked independently. Either one
            // set to true is enough, and a null setting counts as not blocked.
            if ((dvPort.State_ != null && dvPort.State_.RuntimeInfo != null && dvPort.State_.RuntimeInfo.Blocked) ||
                (dvPort.Config != null && dvPort.Config.Setting != null && dvPort.Config.Setting.Blocked != null && dvPort.Config.Setting.Blocked.Value == true))
            {
               isBlocked = true;
            }
         }

         return isBlocked;
      }

      /// <summary>
      /// Returns the port state based on the link status of the port.
      /// </summary>
      /// <param name="dvPort"></param>
      /// <returns></returns>
      public static string GetPortLinkState(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         string portState;
         if (dvPort != null && dvPort.State_ != null && dvPort.State_.RuntimeInfo != null)
         {
            portState = Resource.GetString("DvPort.LinkDownState");
            if (dvPort.State_.RuntimeInfo.LinkUp)
            {
               portState = Resource.GetString("DvPort.LinkUpState");
            }
         }
         else
         {
            portState = Resource.GetString("vpxClient.NoData");
         }
         return portState;
      }

      

      /// <summary>
      /// Format DVS component state for gui.
      /// </summary>
      /// <param name="status"></param>
      /// <returns></returns>
      public static string FormatHostDvsConnectionStatus(string status)
      {
         string displayStatus = string.Empty;
         // The comparison ignores case against the server's enum names. Any unmatched status
         // returns an empty string, and a null status throws.
         if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.down),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.Down");
         }
         else if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.up),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.Up");
         }
         else if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.pending),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.Pending");
         }
         else if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.outOfSync),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.OutOfSync");
         }
         else if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.disconnected),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.Disconnected");
         }
         else if (status.Equals(VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.warning),
            StringComparison.InvariantCultureIgnoreCase))
         {
            displayStatus = Resource.GetString("Dvs.Hostmember.Status.Warning");
         }

         return displayStatus;
      }

      /// <summary>
      /// The numeric values are image list indexes, so they must stay in step with the image list
      /// order. NotSet (-1) selects no image.
      /// </summary>
      public enum DvsStatusImageIndex : int
      {
         NotSet = -1,
         Up = 2,
         Down = 0,
         Warning = 1,
         Unknown = 3
      }

      /// <summary>
      /// This function returns the image index based on the input text
      /// </summary>
      /// <param name="status"></param>
      /// <returns></returns>
      public static DvsStatusImageIndex GetDvsConnectionStatusImageIndex(string status)
      {
         DvsStatusImageIndex imageIndex;
         // Input must be the localized text returned by FormatHostDvsConnectionStatus, not the raw
         // server enum name. Pending and disconnected both map to Unknown, while out-of-sync and
         // warning both map to Warning. Empty or unrecognised text gives NotSet.
         if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.Down")))
         {
            imageIndex = DvsStatusImageIndex.Down;
         }
         else if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.Up")))
         {
            imageIndex = DvsStatusImageIndex.Up;
         }
         else if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.Pending")))
         {
            imageIndex = DvsStatusImageIndex.Unknown;
         }
         else if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.OutOfSync")))
         {
            imageIndex = DvsStatusImageIndex.Warning;
         }
         else if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.Disconnected")))
         {
            imageIndex = DvsStatusImageIndex.Unknown;
         }
         else if (status.Equals(Resource.GetString("Dvs.Hostmember.Status.Warning")))
         {
            imageIndex = DvsStatusImageIndex.Warning;
         }
         else
         {
            imageIndex = DvsStatusImageIndex.NotSet;
         }

         return imageIndex;
      }

      /// <summary>
      /// Gets adapter type at offline configuration time.
      /// </summary>
      /// <param name="vmConfigOption"></param>
      /// <param name="adapter"></param>
      /// <returns></returns>
      public static string GetAdapterTypeString(Vmomi.Vm.ConfigOption vmConfigOption, Vmomi.Vm.Device.VirtualEthernetCard adapter)
      {
         string displayString;

         if (adapter is Vmomi.Vm.Device.VirtualVmxnet3)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.Vmxnet3");
         }
         else if (adapter is Vmomi.Vm.Device.VirtualVmxnet2)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.Vmxnet2");
         }
         else if (adapter is Vmomi.Vm.Device.VirtualE1000)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.E1000");
         }
         else if (adapter is Vmomi.Vm.Device.VirtualVmxnet)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.Vmxnet");
         }
         else if (adapter is Vmomi.Vm.Device.VirtualPCNet32)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.PCNet32");
            // PCNet32 shows the morphing label only when the first PCNet32 option in the config
            // options allows morphing. Without config options it stays plain PCNet32.
            if (vmConfigOption != null && vmConfigOption.HardwareOptions != null &&
               vmConfigOption.HardwareOptions.VirtualDeviceOption != null)
            {
               foreach (Vmomi.Vm.Device.VirtualDeviceOption deviceOption in vmConfigOption.HardwareOptions.VirtualDeviceOption)
               {
                  if (deviceOption is Vmomi.Vm.Device.VirtualPCNet32Option)
                  {
                     Vmomi.Vm.Device.VirtualPCNet32Option pcNetOption = (Vmomi.Vm.Device.VirtualPCNet32Option) deviceOption;
                     if (pcNetOption.SupportsMorphing == false)
                     {
                        break;
                     }

                     // PCNet morphs directly to Vmxnet.
                     displayString = Resource.GetString("CfgEdit.HPNic.Morphing");
                     break;
                  }
               }
            }
         }
         else if (adapter is Vmomi.Vm.Device.VirtualE1000e)
         {
            displayString = Resource.GetString("CfgEdit.HPNic.E1000e");
         }
         else
         {
            VpxDebug.Assert(false, "Unrecognized adapter type!");
            displayString = Resource.GetString("CfgEdit.HPNic.UnrecognizedAdapter");
         }

         return displayString;
      }

      /// <summary>
      /// Determines whether the given Vnic is the only management Vnic on a host.
      /// </summary>
      /// <param name="vNic">Vnic to be tested.</param>
      /// <returns>True if Vnic is supporting management traffic</returns>
      public static bool IsVnicTheOnlyManagementVnicOnHost(Vmomi.Host.VirtualNic vNic, Vmomi.Host.NetworkInfo networkInfo,
          Vmomi.Host.NetCapabilities capabilities)
      {
         Vmomi.Host.VirtualNic mgmtVnic = EthernetSwitchUtil.GetTheOnlyHostManagementVnic(networkInfo, capabilities);

         // False when either vnic is null or the host has no single management vnic. Matching is
         // by device name.
         return ((mgmtVnic != null && vNic != null) && (mgmtVnic.Device == vNic.Device));
      }

      /// <summary>
      /// Determines whether the given Vnic is backed by a DVSwitch.
      /// </summary>
      /// <param name="dvsUuid">The uuid of the DVSwitch</param>
      /// <param name="vNic">The Vnic to be tested.</param>
      /// <returns>True if the Vnic is backed by the specified DVSwitch.</returns>
      public static bool IsDvSwitchBackingVnic(string dvsUuid, Vmomi.Host.VirtualNic vNic)
      {
         // Only an exact, case-sensitive uuid match counts. An empty uuid never matches.
         if (!String.IsNullOrEmpty(dvsUuid) && vNic != null
            && vNic.Spec != null && vNic.Spec.DistributedVirtualPort != null
            && vNic.Spec.DistributedVirtualPort.SwitchUuid == dvsUuid)
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Remmoves the specified pnicDevice from the VirtualSwitch (VSS/VDS).
      /// </summary>
      /// <param name="pNicDevice"></param>
      /// <param name="vSwitch"></param>
      /// <param name="spec"></param>
      public static void RemovePnicFromVSwitch(string pNicDevice, Vmomi.Host.VirtualSwitch vSwitch,
         Vmomi.Host.VirtualSwitch.Specification spec)
      {
         foreach (Vmomi.Host.PhysicalNic pnic in vSwitch.Pnic)
         {
            if (pnic.Device == pNicDevice)
            {
               // A SimpleBridge is turned into a BondBridge first, and spec.Policy.NicTeaming is
               // used without a null check, so the spec must already carry it. Only the first
               // matching pnic is handled.
               EthernetSwitchUtil.ToBondBridge(spec);
               Vmomi.Host.VirtualSwitch.BondBridge vSwitchSpecBridge = (Vmomi.Host.VirtualSwitch.BondBridge) spec.Bridge;
               vSwitchSpecBridge.NicDevice.Remove(pnic.Device);
               // An emptied bridge becomes null rather than an empty device list.
               if (vSwitchSpecBridge.NicDevice.Count == 0)
               {
                  spec.Bridge = null;
               }

               // A device is removed from the active list if it is there, and otherwise from the
               // standby list, so only one of the two is touched.
               if (spec.Policy.NicTeaming.NicOrder != null &&
                  spec.Policy.NicTeaming.NicOrder.ActiveNic != null &&
                  spec.Policy.NicTeaming.NicOrder.ActiveNic.Contains(pnic.Device))
               {
                  spec.Policy.NicTeaming.NicOrder.ActiveNic.Remove(pnic.Device);
               }
               else if (spec.Policy.NicTeaming.NicOrder != null &&
                  spec.Policy.NicTeaming.NicOrder.StandbyNic != null &&
                  spec.Policy.NicTeaming.NicOrder.StandbyNic.Contains(pnic.Device))
               {
                  spec.Policy.NicTeaming.NicOrder.StandbyNic.Remove(pnic.Device);
               }

               // Emptied active and standby lists become null. When both are null, the whole
               // NicOrder is cleared in the next step, so the order of these three checks matters.
               if (spec.Policy.NicTeaming.NicOrder != null &&
                  spec.Policy.NicTeaming.NicOrder.ActiveNic != null &&
                  spec.Policy.NicTeaming.NicOrder.ActiveNic.Count == 0)
               {
                  spec.Policy.NicTeaming.NicOrder.ActiveNic = null;
               }

               if (spec.Policy.NicTeaming.NicOrder != null &&
                  spec.Policy.NicTeaming.NicOrder.StandbyNic != null &&
                  spec.Policy.NicTeaming.NicOrder.StandbyNic.Count == 0)
               {
                  spec.Policy.NicTeaming.NicOrder.StandbyNic = null;
               }

               if (spec.Policy.NicTeaming.NicOrder != null &&
                  spec.Policy.NicTeaming.NicOrder.ActiveNic == null &&
                  spec.Policy.NicTeaming.NicOrder.StandbyNic == null)
               {
                  spec.Policy.NicTeaming.NicOrder = null;
               }
               break;
            }
         }
      }

      /// <summary>
      /// Remmoves the specified pnicDevice from the HostProxySwitch (DVS).
      /// </summary>
      /// <param name="pNicDevice"></param>
      /// <param name="spec"></param>
      public static void RemovePnicFromProxySwitch(string pNicDevice,
         Vmomi.Host.HostProxySwitch.Specification spec)
      {
         // Specs whose backing is not a PnicBacking are left unchanged.
         Vmomi.Dvs.HostMember.PnicBacking pnicBacking = spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
         if (pnicBacking != null)
         {
            foreach (Vmomi.Dvs.HostMember.PnicSpec pnicSpec in pnicBacking.PnicSpec)
            {
               if (pnicSpec.PnicDevice == pNicDevice)
               {
                  // The break right after Remove is required. Continuing the foreach over a
                  // collection just changed could throw or skip entries.
                  pnicBacking.PnicSpec.Remove(pnicSpec);
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Add pnicDevice using the given params to the given DVS spec. 
      /// </summary>
      /// <param name="pNicDevice"></param>
      /// <param name="uplinkPortgroupKey"></param>
      /// <param name="uplinkPortKey"></param>
      /// <param name="spec"></param>
      public static Vmomi.Dvs.HostMember.PnicSpec AddPnicToProxySwitch(string pNicDevice, 
         string uplinkPortgroupKey, string uplinkPortKey, Vmomi.Host.HostProxySwitch.Specification spec)
      {
         // Returns null and adds nothing when the backing is not a PnicBacking. No check is made
         // for a device that is already present, so calling this twice appends two entries.
         Vmomi.Dvs.HostMember.PnicBacking pnicBacking = spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
         Vmomi.Dvs.HostMember.PnicSpec pnicSpec = null;
         if (pnicBacking != null)
         {
            pnicSpec = Vmomi.Dvs.HostMember.PnicSpec.NewInstance();
            pnicSpec.PnicDevice = pNicDevice;
            pnicSpec.UplinkPortgroupKey = uplinkPortgroupKey;
            pnicSpec.UplinkPortKey = uplinkPortKey;
            pnicBacking.PnicSpec.Append(pnicSpec);
         }

         return pnicSpec;
      }

      /// <summary>
      /// Update the given pnic device's dv uplink portgroup key and uplink port key 
      /// to the values provided. 
      /// </summary>
      /// <param name="pNicDevice"></param>
      /// <param name="uplinkPortgroupKey"></param>
      /// <param name="uplinkPortKey"></param>
      /// <param name="spec"></param>
      public static Vmomi.Dvs.HostMember.PnicSpec UpdateProxySwitchPnic(string pNicDevice, 
         string uplinkPortgroupKey, string uplinkPortKey, Vmomi.Host.HostProxySwitch.Specification spec)
      {
         // Returns null when the device is not found or the backing is not a PnicBacking. Only the
         // first entry with that device name is updated.
         Vmomi.Dvs.HostMember.PnicBacking pnicBacking = spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
         Vmomi.Dvs.HostMember.PnicSpec pnicSpec = null;

         if (pnicBacking != null)
         {
            foreach (Vmomi.Dvs.HostMember.PnicSpec item in pnicBacking.PnicSpec)
            {
               if (item.PnicDevice == pNicDevice)
               {
                  pnicSpec = item;

                  // Set new uplink portgroup and port keys.
                  item.UplinkPortgroupKey = uplinkPortgroupKey;
                  item.UplinkPortKey = uplinkPortKey;
                  break;
               }
            }
         }

         return pnicSpec;
      }

      /// <summary>
      /// Get string to show in grid for VlanSpec
      /// </summary>
      /// <param name="vs"></param>
      /// <param name="pvlan"></param>
      /// <returns></returns>
      public static string GetVlanFromVlanSpec(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec vs,
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlan)
      {
         // Handle groups with null config spec
         string displayVlan = String.Empty;
         // Spec types other than the three handled, including a PVLAN spec with no map entry, show
         // the no-VLAN label with an empty value.
         string displayVlanValue = Resource.GetString("DvPort.NoVLAN");

         if (vs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec)
         {
            displayVlanValue = Resource.GetString("DvPort.VLANAccess");
            displayVlan = ((Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec) vs).VlanId.ToString();
         }
         else if (vs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec)
         {
            displayVlanValue = Resource.GetString("DvPort.VLANTrunk");
            displayVlan = FormatVlanTrunkRange(((Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec) vs).VlanId);
         }
         else if (vs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec && pvlan != null) 
         {
            displayVlanValue = Resource.GetString("DvPort.PVLAN");
            // The localized Pvlan format takes the port type, the primary id and the secondary id
            // as {0}, {1} and {2}.
            displayVlan = System.String.Format(Pvlan, 
               GetPvlanPortTypeForUI(pvlan.PvlanType), 
               pvlan.PrimaryVlanId,
               pvlan.SecondaryVlanId);
         }
         return System.String.Format(Vlan, displayVlanValue, displayVlan);
      }

      public static string GetVlanTrunkString(Vmomi.NumericRangeArray vlanTrunkRange) 
      {
         if (vlanTrunkRange != null && vlanTrunkRange.Count > 0) 
         {
            string displayVlanValue = Resource.GetString("DvPort.VLANTrunk");
            string displayVlan = FormatVlanTrunkRange(vlanTrunkRange);
            return System.String.Format(Vlan, displayVlanValue, displayVlan);
         }
         return String.Empty;
      }

      private static string FormatVlanTrunkRange(Vmomi.NumericRangeArray vlanTrunkRange)
      {
         // Worked example: ranges 0-10 and 20 become "0-10, 20". A range whose start equals its
         // end is printed as a single number, and the trailing ", " is removed at the end. No
         // ranges gives an empty string.
         string trunkRange = string.Empty;
         foreach (Vmomi.NumericRange range in vlanTrunkRange)
         {
            if (range.Start == range.End)
            {
               trunkRange += range.Start;
            }
            else
            {
               trunkRange += range.Start.ToString();
               trunkRange += "-" + range.End.ToString();
            }
            trunkRange += ", ";
         }

         if (trunkRange.Length > 0)
         {
            trunkRange = trunkRange.Remove(trunkRange.LastIndexOf(", "));
         }

         return trunkRange;
      }

      public static string GetPvlanPortTypeForUI(string pvlanPortType)
      {
         if (pvlanPortType == 
             VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.promiscuous)) 
         {
            return Util.PVLAN_PROMISCUOUS;
         }
         else if (pvlanPortType ==
                  VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.isolated))
         {
            return Util.PVLAN_ISOLATED;
         }
         else if (pvlanPortType ==
                  VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.community))
         {
            return Util.PVLAN_COMMUNITY;
         }
         // An unknown or null PVLAN type gives an empty string.
         return string.Empty;
      }

      /// <summary>
      /// Get all the port group names in the parent (DVS or Datacenter).
      /// </summary>
      /// <param name="me">The ManagedEntity.</param>
      /// <returns>List of all DVPortgroup names.</returns>
      public static ArrayList GetAllDVPgNames(Vmomi.ManagedEntity me)
      {
         ArrayList retList = new ArrayList();
         // For a switch, the names come from the switch's parent; for a datacenter, they come from
         // its root network folder. Any other entity, or a missing parent or folder, gives an
         // empty list.
         if (me is Vmomi.DistributedVirtualSwitch)
         {
            VmomiSupport.DVSNode dvsNode = me.Service.Inventory.GetNode<VmomiSupport.DVSNode>(me);
            me = dvsNode.Parent as Vmomi.ManagedEntity;
         }
         else if (me is Vmomi.Datacenter)
         {
            VmomiSupport.DatacenterNode dcNode = me.Service.Inventory.GetNode<VmomiSupport.DatacenterNode>(me);
            me = dcNode.RootNetworkFolder.ManagedObject as Vmomi.ManagedEntity;
         }
         else
         {
            return retList;
         }

         if (me == null)
         {
            return retList;
         }

         ICollection<Vmomi.Dvs.DistributedVirtualPortgroup> existingDvPgs = VmomiSupport.Inventory.Utils.AllDescendentsOfType<Vmomi.Dvs.DistributedVirtualPortgroup>(me);
         foreach (Vmomi.Dvs.DistributedVirtualPortgroup dvPg in existingDvPgs)
         {
            string dvPgName = dvPg.Service.Inventory.Topology.NameOf(dvPg);
            retList.Add(dvPgName);
         }
         return retList;
      }

      /// <summary>
      /// Get the config spec for the given me. 
      /// </summary>
      /// <param name="me">Root placed used to determined other existing dv port group names.</param>
      /// <returns>The dv port group config spec to use while creating the port group.</returns>
      public static Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec GetDvPgConfigSpec(Vmomi.ManagedEntity me)
      {
         Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec configSpec =
            Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec.NewInstance();

         configSpec.Name = GetUniqueName(Resource.GetString("DVPortGroupWizard.DVPortGroupName"),
            GetAllDVPgNames(me));
         // New port groups start with 128 ports, early binding, and VLAN id 0. The name is made
         // unique among the port groups found under the entity's parent or network folder.
         configSpec.NumPorts = DEFAULT_NUM_PORTS_PG;
         configSpec.Type = VirtualInfrastructure.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupType.earlyBinding);

         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy policySpec =
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy.NewInstance();

         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec vlanSpec =
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec.NewInstance();

         vlanSpec.VlanId = 0;
         policySpec.Vlan = vlanSpec;

         configSpec.DefaultPortConfig = policySpec;
         return configSpec;
      }

      /// <summary>
      /// Get dv ports based on the given port keys. 
      /// </summary>
      /// <param name="dvs">The DistributedVirtualSwitch.</param>
      /// <param name="portKeys">The list of requested port keys.</param>
      /// <param name="handler">A return handler to use instead of the synchronous call.</param>
      /// <returns></returns>
      public static Vmomi.Dvs.DistributedVirtualPortArray GetDvPortsUsingPortKeys(
         Vmomi.DistributedVirtualSwitch dvs, 
         VirtualInfrastructure.StringArray portKeys,
         VirtualInfrastructure.MethodInvocationReturnHandler handler)
      {
         // Results arrive through the handler, so this method always returns null.
         // ManagedObjectNotFound is rethrown for the caller to handle, while any other failure is
         // shown in a dialog and swallowed.
         try
         {
            Vmomi.Dvs.PortCriteria portCriteria = Vmomi.Dvs.PortCriteria.NewInstance();
            portCriteria.PortKey = portKeys;
            if (dvs != null) 
            {
               dvs.FetchPorts(portCriteria, handler);
            }
            return null;
         }
         catch (Vmomi.Fault.ManagedObjectNotFound)
         {
            // Port no-longer exists...
            throw;
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }

         return null;  // async...
      }

      /// <summary>
      /// Fetch the service console and vMotion VNics which are in use by other VSwitches or IPSwitches.
      /// </summary>
      /// <param name="switchId">Switch name for VSwitch, switch uuid for DVS</param>
      /// <param name="networkInfo">Host network info</param>
      /// <param name="hostAboutInfo">Host about info</param>
      /// <returns>Return list of VnicItemInfos contains all VNics which are in use.</returns>
      public static List<VnicItemInfo> FetchAllVnicsInUse(string switchId,
         Vmomi.Host.NetworkInfo networkInfo, Vmomi.AboutInfo hostAboutInfo)
      {
         List<VnicItemInfo> vnicInfoList = new List<VnicItemInfo>();
         if (networkInfo != null)
         {
            string productId = hostAboutInfo != null ? hostAboutInfo.ProductLineId : string.Empty;

            foreach (Vmomi.Host.VirtualSwitch vswitch in networkInfo.Vswitch)
            {
               // Switches whose name or uuid equals switchId are skipped, so only vnics in use
               // elsewhere are listed.
               if (vswitch.Name != switchId && vswitch.Portgroup != null)
               {
                  foreach (Vmomi.Host.PortGroup pg in vswitch.Portgroup)
                  {
                     Vmomi.Host.VirtualNic vnic = null;
                     EthernetSwitchUtil.PortGroupType type = EthernetSwitchUtil.GetPortGroupVnic(pg, networkInfo, ref vnic, productId);

                     // Only check service console, and vMotion
                     if (type == EthernetSwitchUtil.PortGroupType.ServiceConsole ||
                         type == EthernetSwitchUtil.PortGroupType.vMotion)
                     {
                        vnicInfoList.Add(CreateVnicInfo(vnic, vnic.Portgroup, type, vswitch));
                     }
                  }
               }
            }

            foreach (Vmomi.Host.HostProxySwitch hps in networkInfo.ProxySwitch)
            { 
               if (hps.DvsUuid != switchId)
               {
                  foreach (Vmomi.Host.VirtualNic vnic in networkInfo.Vnic)
                  {
                     // Every vnic attached to another distributed switch is listed as vMotion, and
                     // console vnics as service console. No further type check is made here.
                     if (vnic.Spec.DistributedVirtualPort != null && vnic.Spec.DistributedVirtualPort.SwitchUuid == hps.DvsUuid)
                     {
                        vnicInfoList.Add(CreateVnicInfo(vnic, vnic.Device, EthernetSwitchUtil.PortGroupType.vMotion, hps));
                     }
                  }

                  foreach (Vmomi.Host.VirtualNic vnic in networkInfo.ConsoleVnic)
                  {
                     if (vnic.Spec.DistributedVirtualPort != null && vnic.Spec.DistributedVirtualPort.SwitchUuid == hps.DvsUuid)
                     {
                        vnicInfoList.Add(CreateVnicInfo(vnic, vnic.Device, EthernetSwitchUtil.PortGroupType.ServiceConsole, hps));
                     }
                  }
               }
            }
         }

         return vnicInfoList;
      }

      /// <summary>
      /// Build the host connections to switch map from all vs and ps of the host.
      /// </summary>
      /// <param name="networkInfo"></param>
      /// <param name="pnicToSwitchMap"></param>
      public static void BuildPnicToSwitchMap(Vmomi.Host.NetworkInfo networkInfo,
         Dictionary<string, object> pnicToSwitchMap)
      {
         VpxDebug.Assert(networkInfo != null);
         VpxDebug.Assert(pnicToSwitchMap != null);
         // The map is cleared first, so it reflects only this host. Proxy switches are walked
         // after standard switches, so a device listed on both ends up mapped to the proxy switch.
         pnicToSwitchMap.Clear();

         if (networkInfo != null && networkInfo.Vswitch != null)
         {
            foreach (Vmomi.Host.VirtualSwitch vswitch in networkInfo.Vswitch)
            {
               foreach (Vmomi.Host.PhysicalNic pnic in vswitch.Pnic)
               {
                  if (pnic != null && !String.IsNullOrEmpty(pnic.Device))
                  {
                     pnicToSwitchMap[pnic.Device] = vswitch;
                  }
               }
            }
         }

         if (networkInfo != null && networkInfo.ProxySwitch != null)
         {
            foreach (Vmomi.Host.HostProxySwitch proxyswitch in networkInfo.ProxySwitch)
            {
               foreach (Vmomi.Host.PhysicalNic pnic in proxyswitch.Pnic)
               {
                  if (pnic != null && !String.IsNullOrEmpty(pnic.Device))
                  {
                     pnicToSwitchMap[pnic.Device] = proxyswitch;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Gets MAC address for the given port. If the port does not report the
      /// MAC address, gets it from the device.
      /// </summary>
      /// <param name="port">Port.</param>
      /// <param name="device">Device.</param>
      /// <returns>The MAC address.</returns>
      public static string GetMACAddress(Vmomi.Dvs.DistributedVirtualPort port,
         Vmomi.Vm.Device.VirtualDevice device)
      {
         string portMACAddress = string.Empty;
         // The port's runtime MAC address wins unless it is empty or all zeros. Only then is the
         // ethernet card's own address used, and otherwise the result is an empty string.
         if (port != null && port.State_ != null
            && port.State_.RuntimeInfo != null
            && !string.IsNullOrEmpty(port.State_.RuntimeInfo.MacAddress)
            && port.State_.RuntimeInfo.MacAddress != EMPTY_MAC_ADDRESS)
         {
            portMACAddress = port.State_.RuntimeInfo.MacAddress;
         }
         else if (device is Vmomi.Vm.Device.VirtualEthernetCard
            && !string.IsNullOrEmpty((device as Vmomi.Vm.Device.VirtualEthernetCard).MacAddress))
         {
            portMACAddress = (device as Vmomi.Vm.Device.VirtualEthernetCard).MacAddress;
         }

         return portMACAddress;
      }

      private static VnicItemInfo CreateVnicInfo(Vmomi.Host.VirtualNic vnic, string vnicName, 
         EthernetSwitchUtil.PortGroupType type, object parentSwitch)
      {
         VnicItemInfo vnicInfo = new VnicItemInfo();
         vnicInfo.VNic = vnic;
         vnicInfo.VnicName = vnicName;
         vnicInfo.Switch = parentSwitch;
         vnicInfo.Type = type;

         return vnicInfo;
      }

      public static void AddSummaryItem(ListView listView, string text1, string text2)
      {
         ListViewItem item = new ListViewItem(text1);
         item.SubItems.Add(text2);
         // The second text becomes the first sub-item, that is, the second column.
         listView.Items.Add(item);
      }

      /// <summary>
      /// Determines if dvs is supported for given host.
      /// </summary>
      /// <param name="hNode"></param>
      /// <returns></returns>
      public static bool IsDvsSupportedForHost(VmomiSupport.HostSystemNode hNode)
      {
         bool dvsSupported = true;
         if (hNode == null || hNode.AboutInfo == null)
         {
            return dvsSupported;
         }

         VmomiSupport.VcService vcService = hNode.ManagedObject.Service as VmomiSupport.VcService;
         Vmomi.Dvs.HostProductSpecArray productSpecs = vcService != null ? vcService.HostProductSpecsForDvs : null;
         // A missing host or about info, or an empty or missing spec list, means supported. The
         // answer becomes false only once there are specs to check against.
         if (productSpecs != null && productSpecs.Count > 0)
         {
            dvsSupported = false;
            Vmomi.AboutInfo hostInfo = hNode.AboutInfo;
            foreach (Vmomi.Dvs.HostProductSpec productSpec in productSpecs)
            {
               // Compare produt line and the major/minor version.
               try
               {
                  if (productSpec.ProductLineId == hostInfo.ProductLineId)
                  { 
                     // Exact match, bless it.
                     if (productSpec.Version == hostInfo.Version)
                     {
                        dvsSupported = true;
                        break;
                     }

                     // Keeps everything up to one character after the last dot. "4.1.0-123" gives
                     // "4.1.0" and "4.0" stays "4.0". This relies on the last dot sitting before
                     // the '-' build suffix, or the Version parse below throws.
                     string majorMinorVersion = productSpec.Version.Substring(0,
                        productSpec.Version.LastIndexOf('.') + 2);
                     Version allowableVersion = new Version(majorMinorVersion);
                     Version hostVersion = new Version(hostInfo.Version);

                     // Check if build id is present.
                     string build = null;
                     // Everything after the first '-' is taken as the build id, with '+'
                     // characters removed. So "4.1.0-123+Update1" yields the build "123Update1".
                     if (productSpec.Version.Contains("-"))
                     {
                        // The build number appears right after '-'
                        build = productSpec.Version.Substring(
                           productSpec.Version.IndexOf('-') + 1);

                        // Remove patch info (+Update1 and so on...)
                        build = build.Replace("+", string.Empty);
                     }

                     // A host passes when its version is at least the spec's major.minor version.
                     // When the spec carries a build id, the host build must also compare at least
                     // equal to it. String.Compare is a text comparison, not a numeric one.
                     if (hostVersion.CompareTo(allowableVersion) >= 0)
                     {
                        // If dvSpec build number is null then host version is higher
                        // than minimum supported version.
                        if (build == null || 
                            String.Compare(hostInfo.Build, build) >= 0)
                        {
                           dvsSupported = true;
                           break;
                        }
                     }                        
                  }
               }
               catch
               {
                  // Ignore any parsing or string lookup errors.
               }               
            }
         }

         return dvsSupported;
      }

      public static IEnumerable<ListViewItem> EnumerateListViewItems(ItemInfo rootItemInfo)
      {
         if (rootItemInfo != null && rootItemInfo.ChildItems != null)
         {
            // The walk is depth-first: each item comes before its child items, found through the
            // ItemInfo in its Tag.
            foreach (ListViewItem item in rootItemInfo.ChildItems)
            {
               yield return item;

               ItemInfo itemInfo = item.Tag as ItemInfo;
               if (itemInfo != null && itemInfo.ChildItems != null && itemInfo.ChildItems.Count > 0)
               {
                  foreach (ListViewItem child in Util.EnumerateListViewItems(itemInfo))
                  {
                     yield return child;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Set NoPrivilege content for item.
      /// </summary>
      /// <param name="item"></param>
      public static void SetNoPrivilegeStatus(ListViewItem item)
      {
         if (item != null && item.SubItems != null)
         {
            // Only sub-items whose Tag is a TextObject are disabled and given the no-privilege
            // tooltip.
            foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
            {
               TextObject textObj = subItem.Tag as TextObject;
               if (textObj != null)
               {
                  textObj.Disabled = true;
                  textObj.CustomToolTipText = Resource.GetString("DVSWizard.Common.NoPrivilegeTooltip");
               }
            }
         }
      }

      /// <summary>
      /// Checking whether effective role has the privilege or not on the entity.
      /// </summary>
      /// <param name="entity">Entity.</param>
      /// <param name="effectiveRole">Effective role of entity.</param>
      /// <param name="privilegeId">Privilege Id.</param>
      /// <returns>True if effective role has privilege otherwise false.</returns>
      public static bool CheckPrivilegeOnEntity(Vmomi.ManagedEntity entity,
         VirtualInfrastructure.IntArray effectiveRole, VmomiSupport.PrivilegeId privilegeId)
      {
         if (entity == null || privilegeId == null)
         {
            return false;
         }

         // A null effective role list grants the privilege. A null entity or privilege id always
         // denies it.
         if (effectiveRole == null)
         {
            return true;
         }

         foreach (int roleId in effectiveRole)
         {
            // Any one role in the list that holds the privilege is enough.
            Vmomi.AuthorizationManager.Role role = entity.Service.PermissionsManager.GetRole(roleId);
            if (role != null && role.Privilege != null && role.Privilege.Contains(privilegeId.Value))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Get Dvs version with build number
      /// </summary>
      /// <param name="productInfo"></param>
      /// <returns></returns>
      public static string GetDVSVersionDisplayString(Vmomi.Dvs.ProductSpec productInfo)
      {
         if (productInfo != null)
         {
            // Version and build are joined with a single space. A null product spec gives an empty
            // string.
            return productInfo.Version + " " + productInfo.Build;
         }
         return string.Empty;
      }

      /// <summary>
      /// Util method to check whether LLDP is supported by the DVS or not.
      /// </summary>
      /// <param name="capability">DVS capability.</param>
      /// <returns>True if supported otherwise false.</returns>
      public static bool IsLldpSupported(Vmomi.DistributedVirtualSwitch.Capability capability)
      {
         bool lldpSupported = false;
         if (capability != null && capability.FeaturesSupported is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability)
         {
            // A null feature flag counts as not supported. The same rule holds for the NetFlow
            // (Ipfix) and mirror (Vspan) checks below.
            lldpSupported = (capability.FeaturesSupported as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability).LldpSupported ?? false;
         }

         return lldpSupported;
      }

      /// <summary>
      /// Util method to check whether NetFlow is supported by the DVS or not.
      /// </summary>
      /// <param name="capability">DVS capability.</param>
      /// <returns>True if supported otherwise false.</returns>
      public static bool IsNetFlowSupported(Vmomi.DistributedVirtualSwitch.Capability capability)
      {
         bool netFlowSupported = false;
         if (capability != null && capability.FeaturesSupported is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability)
         {
            netFlowSupported = (capability.FeaturesSupported as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability).IpfixSupported ?? false;
         }

         return netFlowSupported;
      }

      /// <summary>
      /// Util method to check whether DV Mirror is supported by the DVS or not.
      /// </summary>
      /// <param name="capability">DVS capability.</param>
      /// <returns>True if supported otherwise false.</returns>
      public static bool IsDVMirrorSupported(Vmomi.DistributedVirtualSwitch.Capability capability)
      {
         bool dvMirrorSupported = false;
         if (capability != null && capability.FeaturesSupported is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability)
         {
            dvMirrorSupported = (capability.FeaturesSupported as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability).VspanSupported ?? false;
         }

         return dvMirrorSupported;
      }

      /// <summary>
      /// Compare function for sorting an element of type
      /// Vmomi.Dvs.DistributedVirtualPortgroupInfo
      /// </summary>
      /// <param name="objLeft">Parameter 1 for comparison</param>
      /// <param name="objRight">Parameter 2 for comparison</param>
      /// <returns>Return value of delegate object of type VirtualInfrastructure.Containers.QsortComparerFunction
      /// </returns>
      public static int PortgroupInfoComparer(object objLeft, object objRight)
      {
         Vmomi.Dvs.DistributedVirtualPortgroupInfo portgroupInfoLeft =
           objLeft as Vmomi.Dvs.DistributedVirtualPortgroupInfo;

         Vmomi.Dvs.DistributedVirtualPortgroupInfo portgroupInfoRight =
             objRight as Vmomi.Dvs.DistributedVirtualPortgroupInfo;

         // Identical reference comparison
         if (portgroupInfoLeft == portgroupInfoRight)
         {
            return 0;
         }

         // Nulls sort before real entries. Switch names are compared after unescaping, and port
         // group names only break ties.
         if (portgroupInfoLeft == null)
         {
            return -1;
         }
         if (portgroupInfoRight == null)
         {
            return 1;
         }

         string leftName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(portgroupInfoLeft.SwitchName ?? string.Empty);
         string rightName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(portgroupInfoRight.SwitchName ?? string.Empty);
         int result = String.Compare(leftName, rightName);

         if (result == 0)
         {
            leftName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(portgroupInfoLeft.PortgroupName ?? string.Empty);
            rightName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(portgroupInfoRight.PortgroupName ?? string.Empty);
            result = String.Compare(leftName, rightName);
         }

         return result;
      }

      /// <summary>
      /// Compare function for sorting an element of type
      /// Vmomi.Dvs.DistributedVirtualSwitchInfo
      /// </summary>
      /// <param name="objLeft">Parameter 1 for comparison</param>
      /// <param name="objRight">Parameter 2 for comparison</param>
      /// <returns>Return value of delegate object of type 
      /// VirtualInfrastructure.Containers.QsortComparerFunction
      /// </returns>
      public static int DvsInfoComparer(object objLeft, object objRight)
      {
         Vmomi.Dvs.DistributedVirtualSwitchInfo dvsInfoLeft =
           objLeft as Vmomi.Dvs.DistributedVirtualSwitchInfo;

         Vmomi.Dvs.DistributedVirtualSwitchInfo dvsInfoRight =
             objRight as Vmomi.Dvs.DistributedVirtualSwitchInfo;

         // Identical reference comparison
         if (dvsInfoLeft == dvsInfoRight)
         {
            return 0;
         }

         // Nulls sort first, and entries are ordered by unescaped switch name only.
         if (dvsInfoLeft == null)
         {
            return -1;
         }
         if (dvsInfoRight == null)
         {
            return 1;
         }

         string leftName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(dvsInfoLeft.SwitchName ?? string.Empty);
         string rightName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(dvsInfoRight.SwitchName ?? string.Empty);
         int result = String.Compare(leftName, rightName);

         return result;
      }

   }

   #endregion
}
