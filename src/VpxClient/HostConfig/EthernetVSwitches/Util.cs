using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using System.Drawing;

using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Host;
using EvteTo.CustomControls.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClients = VpxClient;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class Util
   {
      public class VNicConfig
      {
         private bool mVMotionEnabled;
         private bool mFTLoggingEnabled;
         private bool mHAEnabled;
         public bool VMotionEnabled
         {
            get
            {
               return mVMotionEnabled;
            }
            set
            {
               mVMotionEnabled = value;
            }
         }
         public bool FTLoggingEnabled
         {
            get
            {
               return mFTLoggingEnabled;
            }
            set
            {
               mFTLoggingEnabled = value;
            }
         }
         public bool HAEnabled
         {
            get
            {
               return mHAEnabled;
            }
            set
            {
               mHAEnabled = value;
            }
         }
      }

      public const int     NUMBER_RESERVED_VSWITCH_PORTS = 8;
      public const int     MIN_NUMBER_VSWITCH_PORTS = NUMBER_RESERVED_VSWITCH_PORTS + 8;
      public const int     MAX_NUMBER_VSWITCH_PORTS = 4096;
      public const int     ETHERNET_DEFAULT_MTU = 1500;

      public const int     VLAN_NUM_NONE = 0;
      public const int     VLAN_NUM_ALL =  4095;

      //input network label has more relaxed conditions. we restrict on lesser side and return to UI beyond limits.
      public const string NETWORK_LABEL_INPUT = @"^([A-Za-z0-9\u0080-\uFFFF_\.\-/\s]*)$";
      //legal label according to the various conditions
      public const string NETWORK_LABEL = @"(^[A-Za-z0-9\u0080-\uFFFF]([_\s\-\./]*[A-Za-z0-9\u0080-\uFFFF])*$)";
      //based on Productspec.NetworkLabelMaxLength
      public const int NETWORK_LABEL_MAX_LENGTH  = 127;

      public const string PRODUCT_ID_ESX =            "esx";
      public const string PRODUCT_ID_EMBEDDED_ESX =   "embeddedEsx";
      public const string PRODUCT_ID_GSX =            "gsx";

      public static string VLAN_NONE =       VpxClient.Common.Localization.Resource.GetString("Common.Util.NoneVLANs");
      public static string VLAN_ALL =        VpxClient.Common.Localization.Resource.GetString("Common.Util.VLANAll");

      public const decimal MAX_SHAPING_VALUE = 9223372036854775; // Bits per second * 1000
      public const decimal DEFAULT_SHAPING_VALUE = 100000; // Bits per second * 1000 = 100000

      public const decimal MAX_BURST_VALUE = 9007199254740991; // bytes * 1024 = 9007199254740991
      public const decimal DEFAULT_BURST_VALUE = 102400; // bytes * 1024 = 102400

      // IPv6 address config type constants
      public static readonly string ADDRESS_CONFIG_TYPE_DHCP = TypeOps.ServerGivenEnumName(IpConfig.IpV6AddressConfigType.dhcp);
      public static readonly string ADDRESS_CONFIG_TYPE_LINK_LAYER = TypeOps.ServerGivenEnumName(IpConfig.IpV6AddressConfigType.linklayer);
      public static readonly string ADDRESS_CONFIG_TYPE_MANUAL = TypeOps.ServerGivenEnumName(IpConfig.IpV6AddressConfigType.manual);
      public static readonly string ADDRESS_CONFIG_TYPE_OTHER = TypeOps.ServerGivenEnumName(IpConfig.IpV6AddressConfigType.other);

      // Config change operation constants
      public static readonly string OPERATION_ADD = TypeOps.ServerGivenEnumName(ConfigChange.Operation.add);
      public static readonly string OPERATION_REMOVE = TypeOps.ServerGivenEnumName(ConfigChange.Operation.remove);
      public static readonly string MODE_MODIFY = TypeOps.ServerGivenEnumName(ConfigChange.Mode.modify);


      /// <summary>
      /// Network address type
      /// </summary>
      [FlagsAttribute]
      public enum NetworkAddressType
      {
         None  = 0,
         IPv4  = 1,
         IPv6  = 2,
         Mixed = IPv4 | IPv6
      }
      public enum PortGroupType
      {
         VirtualMachine = 0x0000,
         vMotion        = 0x0001,
         ServiceConsole = 0x0002,
         None           = 0x0003
      }
      /// <summary>
      /// Classifies a port group by which virtual NIC list names it, and returns the matching vNic
      /// through the ref parameter. The order matters: the VMkernel list (Vnic) is searched before
      /// the console list, so a name found in both is reported as vMotion. The gsx product returns
      /// VirtualMachine at once and leaves vNic as the caller passed it. When no match is found
      /// vNic is set to null.
      /// </summary>
      public static PortGroupType GetPortGroupVnic( PortGroup portGroup, NetworkInfo networkInfo, ref VirtualNic vNic, string productId )
      {
         string portGroupName = portGroup.Spec.Name;
         if (PRODUCT_ID_GSX.Equals(productId))
         {
            return PortGroupType.VirtualMachine;
         }
         foreach (VirtualNic virtualNic in networkInfo.Vnic)
         {
            if (portGroupName == virtualNic.Portgroup)
            {
               vNic = virtualNic;
               return PortGroupType.vMotion;
            }
         }
         foreach (VirtualNic virtualNic in networkInfo.ConsoleVnic)
         { 
            if (portGroupName == virtualNic.Portgroup)
            {
               vNic = virtualNic;
               return PortGroupType.ServiceConsole;		
            }
         }      
         vNic = null;
         return PortGroupType.VirtualMachine;
      }
      public static VirtualSwitch GetVirtualSwitch( string portGroupName, NetworkInfo networkInfo )
      {
         // The first port group with an exactly matching name, compared case-sensitively, wins;
         // null is returned when none matches. The lookup throws if a port group spec has a null
         // name.
         foreach( PortGroup pg in networkInfo.Portgroup )
         {
            if( pg.Spec.Name.Equals(portGroupName) )
               return pg.Vswitch;
         }
			return null;
      }
      public static int GetVlanId( string vlanId )
      {
         if( String.IsNullOrEmpty( vlanId ) )
         {
            return VLAN_NUM_NONE;
         }

         // Compares against the localized "None" label by ordinal equality, so the text must match
         // the resource string exactly; a differently cased or translated label falls through to
         // Convert.ToInt32 and throws.
         if( vlanId == VLAN_NONE )
         {
            return VLAN_NUM_NONE;
         }

         if( vlanId == VLAN_ALL )
         {
            return VLAN_NUM_ALL; 
         }

         // Any other text is parsed as a plain integer with no range check, so a non-numeric
         // string throws FormatException and an out-of-range number comes back unchecked;
         // IsVlanIdValid is the range check (0 to 4095).
         return Convert.ToInt32( vlanId );
      }
      public static string GetVlanIdDisplayString( int vlanId )
      {
         if( vlanId == Util.VLAN_NUM_NONE )
         {
            // 0 and 4095 are shown as the localized "None" and "All" labels so that GetVlanId can
            // map them back; any other id is shown as its decimal digits, e.g. 12 becomes "12".
            return VLAN_NONE;
         }

         if( vlanId == Util.VLAN_NUM_ALL )
         {
            return VLAN_ALL; 
         }

         return Convert.ToString( vlanId );
      }
      /// <summary>
      /// Retrieves the list of alreay defined Vlan IDs from the network configuration
      /// 
      /// The returned list is a list of Strings in the order expected to appear in the UI.
      /// 1   None (all the time)
      /// 1-4094 Vlan ids (sorted alphabetically)
      /// 1   All (all the time)
      /// 
      /// 
      /// Vlan Ids will be skipped so long as the their PortGroup Spec Vlan Id is 0 or 4095.
      /// </summary>
      /// <param name="networkInfo"></param>
      /// <returns></returns>
      public static string[] GetAlreadyDefinedVlanIds(NetworkInfo networkInfo)
      {
         List<String> vlanIdList = new List<String>();
         // "None" is always the first entry and "All" always the last, even when networkInfo is
         // null; in that case the result is just those two labels.
         vlanIdList.Add( VLAN_NONE );
         List<String> definedVlanIdsFromNetworkConfig = new List<String>();
         if( networkInfo != null )
         {
            foreach( VirtualSwitch vSwitch in networkInfo.Vswitch )
            {
               // Go through the list of Port Group spec for the vswitch
               foreach( PortGroup pg in vSwitch.Portgroup )
               {
                  int vlanId = pg.Spec.VlanId;

                  // Reserved vlan ids are being handled seperately
                  switch (vlanId)
                  {
                     // Port groups on 0 or 4095 are skipped because "None" and "All" are always
                     // added at the two ends of the list, which keeps them from showing twice.
                     case Util.VLAN_NUM_NONE:
                     case Util.VLAN_NUM_ALL:
                        continue;

                     default:
                        break;
                  }

                  // query to see that the vlanId isn't already in the currentlist
                  String sId = Convert.ToString( vlanId );
                  if( !definedVlanIdsFromNetworkConfig.Contains( sId ) )
                  {
                     definedVlanIdsFromNetworkConfig.Add( sId );
                  }
               }
            }

            // sort the actual Ids
            definedVlanIdsFromNetworkConfig.Sort();
         }

         vlanIdList.AddRange( definedVlanIdsFromNetworkConfig );
         vlanIdList.Add( VLAN_ALL );

         return vlanIdList.ToArray();
      }
      /// <summary>
      /// Helper function - doesn't validate that the ip is valid for a particular subnet
      /// </summary>
      /// <param name="ipAddr"></param>
      /// <returns></returns>
      public static bool IsIpAddressValid( string ipAddr )
      {
         IPAddress unused;
         bool ret = false;
         if( String.IsNullOrEmpty( ipAddr ) )
         {
            ret = false;
         }
         else
         {
            ret = IPAddress.TryParse( ipAddr, out unused );
         }
         return ret;
      }
      /// <summary>
      /// Checks whether the given VLAN Id is a valid value
      /// </summary>
      /// <param name="vlanId"></param>
      /// <returns></returns>
      public static bool IsVlanIdValid( string vlanId )
      {
         if( String.IsNullOrEmpty( vlanId ) )
         {
            return true;
         }

         if( vlanId == Util.VLAN_NONE )
         {
            return true;
         }
         if( vlanId == Util.VLAN_ALL )
         {
            return true;
         }

         int intVlanId;
         // A blank string and the "None" and "All" labels are accepted above; a numeric value is
         // valid only from 0 to 4095 inclusive, and text that does not parse as Int32 is invalid.
         if( Int32.TryParse( vlanId, out intVlanId ) )
         {
            if( 0 <= intVlanId && intVlanId <= VLAN_NUM_ALL )
            {
               return true;
            }
            return false;
         }

         return false;
      }

      /// <summary>
      ///Checks if DHCP can be supported on the vmknic
      /// </summary>
      /// <param name="portGroupType">PortGroup type from host UI's perspective - VirtualMachine, vMotion, 
      ///                            ServiceConsole</param>
      /// <param name="netCapabilities">NetCapabilities object from the host</param>
      /// <returns></returns>
      public static bool IsDHCPSupported(PortGroupType portGroupType, NetCapabilities netCapabilities)
      {
         // For esx 351, dhcp is always supported for ServiceConsole
         if (portGroupType == PortGroupType.ServiceConsole)
         {
            return true;
         }

         // DhcpOnVnicSupported is already checked by the filterPortGroupTypes
         // method, but we could get here without calling that first (if we're
         // editing a physical switch on a standalone host for instance)
         return portGroupType == PortGroupType.vMotion && netCapabilities.DhcpOnVnicSupported;
      }

      /// <summary>
      /// Updates the vmknic router configuration based on the destination portgroup type. 
      /// </summary>
      /// <param name="networkSystem"> NetworkSystem managed object on the host (connected to host)</param>
      /// <param name="editedIpRouteConfig"> Edited IpRouteConfig object</param>
      /// <param name="portGroupType">PortGroup type from hose UI's perspective - VirtualMachine, vMotion, 
      ///                            ServiceConsole</param>
      /// <param name="networkInfo">Host network info data object</param>
      public static void UpdateIpRouteConfig(NetworkSystem networkSystem, IpRouteConfig editedIpRouteConfig, 
                                             PortGroupType portGroupType, NetworkInfo networkInfo)
      {
         // VirtualMachine and None port groups have no route config of their own, so they fall
         // through without any update. The host is only called when the edited config really
         // differs from the current one, which avoids a needless update call.
         if (portGroupType == PortGroupType.ServiceConsole)
         {
            if (!editedIpRouteConfig.IsEquivalent(networkInfo.ConsoleIpRouteConfig))
            {
               networkSystem.UpdateConsoleIpRouteConfig(editedIpRouteConfig);
            }
         }
         else if (portGroupType == PortGroupType.vMotion)
         {
            if (!editedIpRouteConfig.IsEquivalent(networkInfo.IpRouteConfig))
            {
               networkSystem.UpdateIpRouteConfig(editedIpRouteConfig);
            }
         }
      }

      /// <summary>
      /// Updates the vmknic router configuration based on the destination portgroup type and returns a 
      /// MethodInvocationReturnHandler in case the client wishes to handle any errors.
      /// </summary>
      /// <param name="networkSystem"> NetworkSystem managed object on the host (connected to host)</param>
      /// <param name="editedIpRouteConfig"> Edited IpRouteConfig object</param>
      /// <param name="portGroupType">PortGroup type from hose UI's perspective - VirtualMachine, vMotion, 
      ///                            ServiceConsole</param>
      /// <param name="networkInfo">Host network info data object</param>
      /// <param name="handler">MethodInvocationReturnHandler with error handling on return</param>
      public static void UpdateIpRouteConfig(NetworkSystem networkSystem, IpRouteConfig editedIpRouteConfig, 
                                             PortGroupType portGroupType, NetworkInfo networkInfo, MethodInvocationReturnHandler handler)
      {
         // Same choice as the overload without a handler, but the handler is passed on for the
         // asynchronous update; when nothing changes, no call is made and the handler is never
         // invoked.
         if (portGroupType == PortGroupType.ServiceConsole)
         {
            if (!editedIpRouteConfig.IsEquivalent(networkInfo.ConsoleIpRouteConfig))
            {
               networkSystem.UpdateConsoleIpRouteConfig(editedIpRouteConfig, handler);
            }
         }
         else if (portGroupType == PortGroupType.vMotion)
         {
            if (!editedIpRouteConfig.IsEquivalent(networkInfo.IpRouteConfig))
            {
               networkSystem.UpdateIpRouteConfig(editedIpRouteConfig, handler);
            }
         }
      }

      /// <summary>
      /// Copies Default Gateway configuration for an IP Protocol from data already queried from
      /// the host to the config being modified in the UI.
      /// networkInfo should have just been queried for refreshed values before calling this method.
      /// </summary>
      /// <param name="editedIpRouteConfig"></param>
      /// <param name="portGroupType"></param>
      /// <param name="networkInfo"></param>
      public static void ResetIpRouteConfig(IpRouteConfig editedIpRouteConfig,
                                            PortGroupType portGroupType, 
                                            NetworkInfo networkInfo,
                                            NetworkAddressType addressType)
      {
         IpRouteConfig ipRouteConfig = null;

         if (portGroupType == PortGroupType.ServiceConsole)
         {
            ipRouteConfig = networkInfo.ConsoleIpRouteConfig;
         }
         else if (portGroupType == PortGroupType.vMotion)
         {
            ipRouteConfig = networkInfo.IpRouteConfig;
         }

         // With the VirtualMachine or None types, ipRouteConfig stays null and the edited config
         // is left untouched. Each address family is copied only when its flag is set in
         // addressType, so Mixed copies the IPv4 and the IPv6 gateways.
         if (ipRouteConfig != null)
         {
            if ((addressType & NetworkAddressType.IPv4) != 0)
            {
               editedIpRouteConfig.DefaultGateway = ipRouteConfig.DefaultGateway;
               editedIpRouteConfig.GatewayDevice = ipRouteConfig.GatewayDevice;
            }

            if ((addressType & NetworkAddressType.IPv6) != 0)
            {
               editedIpRouteConfig.IpV6DefaultGateway = ipRouteConfig.IpV6DefaultGateway;
               editedIpRouteConfig.IpV6GatewayDevice = ipRouteConfig.IpV6GatewayDevice;
            }
         }
      }

      /// <summary>
      /// Gets the address type for a host by checking which protocols (IPv6 and/or IPv4) are 
      /// enabled and supported
      /// </summary>
      /// <param name="networkInfo"></param>
      /// <returns></returns>
      public static NetworkAddressType GetNetworkAddressType(NetworkInfo networkInfo, NetCapabilities netCapabilities)
      {
         // IpV6Enabled is nullable; an unset value counts as disabled. Mixed is returned only when
         // the host has IPv6 turned on and also reports that it supports it.
         if (networkInfo.IpV6Enabled != null)
         {
            if (networkInfo.IpV6Enabled == true && netCapabilities.IpV6Supported)
            {
               return NetworkAddressType.Mixed;
            }
         }

         // IPv4 only is the default
         return NetworkAddressType.IPv4;
      }

      /// <summary>
      /// Gets the address type for a host by checking which protocols (IPv6 and/or IPv4) are 
      /// enabled and supported
      /// </summary>
      /// <param name="networkConfig"></param>
      /// <returns></returns>
      public static NetworkAddressType GetNetworkAddressType(NetworkConfig networkConfig, NetCapabilities netCapabilities)
      {
         if (networkConfig.IpV6Enabled != null)
         {
            if (networkConfig.IpV6Enabled == true && netCapabilities.IpV6Supported)
            {
               return NetworkAddressType.Mixed;
            }
         }

         // IPv4 only is the default
         return NetworkAddressType.IPv4;
      }

      /// <summary>
      /// Gets whether the IPv4 settings determine the use of DHCP.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns>
      /// TRUE, if the DHCP setting has been turned on.<br/>
      /// FALSE, otherwise
      /// </returns>
      public static bool DynamicIPv4SettingsSet(IpConfig ipConfig)
      {
         // Dhcp is compared with true, so a null value counts as not set.
         return ipConfig.Dhcp == true;
      }

      /// <summary>
      /// Gets whether the IPv4 settings determine the use of a static address.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns>
      /// TRUE, if a static address has been set.<br/>
      /// FALSE, otherwise
      /// </returns>
      public static bool StaticIPv4SettingsSet(IpConfig ipConfig)
      {
         return !String.IsNullOrEmpty(ipConfig.IpAddress);
      }

      /// <summary>
      /// Gets whether the IPv6 settings determine the use of a dynamic address.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns>
      /// TRUE, if auto configuration is selected or dhcpv6 or both are enabled.<br/>
      /// FALSE, otherwise
      /// </returns>
      public static bool DynamicIPv6SettingsSet(IpConfig ipConfig)
      {
         IpConfig.IpV6AddressConfiguration ipv6Configuration = ipConfig.IpV6Config;
         if (ipv6Configuration == null)
         {
            return false;
         }

         return ipv6Configuration.AutoConfigurationEnabled == true ||
                ipv6Configuration.DhcpV6Enabled == true;
      }

      /// <summary>
      /// Gets whether the IPv6 settings determine the use of a static address.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns>
      /// TRUE, if a static address has been set.<br/>
      /// FALSE, otherwise
      /// </returns>
      public static bool StaticIPv6SettingsSet(IpConfig ipConfig)
      {
         IpConfig.IpV6AddressConfiguration ipv6Configuration = ipConfig.IpV6Config;
         if ((ipv6Configuration == null) || (ipv6Configuration.IpV6Address == null))
         {
            return false;
         }

         bool manualAddressSet = false;
         foreach (IpConfig.IpV6Address addr in ipv6Configuration.IpV6Address)
         {
            // Only addresses whose origin is the server's "manual" enum name count as static;
            // addresses from DHCP or link-layer configuration do not.
            if (addr.Origin == ADDRESS_CONFIG_TYPE_MANUAL)
            {
               manualAddressSet = true;
               break;
            }
         }

         return manualAddressSet;
      }

      /// <summary>
      /// Gets whether the IPv4 settings are dynamic or static.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns>TRUE, if a setting is detected.<br/>FALSE, otherwise</returns>
      public static bool AnyIPv4SettingsSet(IpConfig ipConfig)
      {
         return (DynamicIPv4SettingsSet(ipConfig) ||
                 StaticIPv4SettingsSet(ipConfig));
      }

      public static bool AnyIPv6SettingsSet(IpConfig ipConfig, bool? hasStaticIPv6Address)
      {
         // A caller-supplied value in hasStaticIPv6Address overrides the check of the stored
         // manual addresses; passing null means the addresses in ipConfig are examined instead.
         return (DynamicIPv6SettingsSet(ipConfig) ||
                 (hasStaticIPv6Address ?? StaticIPv6SettingsSet(ipConfig)));
      }

      public static bool AnyIPv6SettingsSet(IpConfig ipConfig)
      {
         return AnyIPv6SettingsSet(ipConfig, null);
      }

      /// <summary>
      /// Validate the presence of IPConfig information and inform upon its absence.
      /// </summary>
      /// <param name="ipConfig">IPConfig object of query for IPv4 and IPv6.</param>
      /// <param name="hasStaticIPv6Address">Whether an Address was included in the Static IPv6 query operation.</param>
      /// <returns>TRUE if IPConfig is present, FALSE if not.</returns>
      public static bool ValidateAnyIPSettingsPresence(IpConfig ipConfig, bool hasStaticIPv6Address)
      {
         // When neither an IPv4 nor an IPv6 setting is present, an error dialog is shown here
         // before false is returned, so callers must not show their own message as well.
         bool hasValidSetting = (AnyIPv4SettingsSet(ipConfig) ||
                    AnyIPv6SettingsSet(ipConfig, hasStaticIPv6Address));

         if (!hasValidSetting)
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.Util.NoIPv4AndIPv6SettingsSpecified"));
         }

         return hasValidSetting;
      }

      /// <summary>
      /// Determines whether any IP settings have been changed.
      /// </summary>
      /// <param name="originalConfig"></param>
      /// <param name="addressType"></param>
      /// <param name="vnicIPv4SettingsEdit"></param>
      /// <param name="vnicIPv6SettingsEdit"></param>
      /// <returns></returns>
      public static bool AreVNicIPSettingsChanged(IpConfig originalConfig, NetworkAddressType addressType,
                                                  VNicIPv4SettingsEdit vnicIPv4SettingsEdit, VNicIPv6SettingsEdit vnicIPv6SettingsEdit)
      {
         bool valuesChanged = false;

         bool checkIPv4 = ((addressType & NetworkAddressType.IPv4) != 0);
         bool checkIPv6 = ((addressType & NetworkAddressType.IPv6) != 0); ;

         if (checkIPv4)
         {
            if (originalConfig.Dhcp != vnicIPv4SettingsEdit.Dhcp)
            {
               valuesChanged = true;
            }
            else if (!vnicIPv4SettingsEdit.Dhcp &&
                     ((originalConfig.IpAddress != vnicIPv4SettingsEdit.IpAddress) ||
                      (originalConfig.SubnetMask != vnicIPv4SettingsEdit.SubnetMask)))
            {
               valuesChanged = true;
            }
         }

         if (checkIPv6)
         {
            // With no IPv6 config on the host, there is a change only if the editor holds any IPv6
            // settings.
            if (originalConfig.IpV6Config == null)
            {
               // This is no different from the original config only if ip v6 stuff is not set
               if (!vnicIPv6SettingsEdit.NoIPv6Settings)
               {
                  // There is a difference
                  valuesChanged = true;
               }
            }
            else
            {
               // Just as the host may contain no ipv6 addresses, it may lack auto configuration
               // and dhcpv6 entirely... need to account for that and convert to false in the absence of
               // a value, if that is the only thing that would make this test fail.
               bool autoConfigEnabledDifferent = originalConfig.IpV6Config.AutoConfigurationEnabled != vnicIPv6SettingsEdit.UseAutoConfig || originalConfig.IpV6Config.AutoConfigurationEnabled == null;
               bool dhcpv6Differs = originalConfig.IpV6Config.DhcpV6Enabled != vnicIPv6SettingsEdit.UseDHCPv6 || originalConfig.IpV6Config.DhcpV6Enabled == null;
               if (autoConfigEnabledDifferent || dhcpv6Differs ||
                   vnicIPv6SettingsEdit.ModifiedNetworkAddresses.Count > 0)
               {
                  valuesChanged = true;
               }
            }
         }

         return valuesChanged;
      }

      /// <summary>
      /// Convert values from bytes to KB
      /// </summary>
      /// <param name="bytes"></param>
      /// <returns></returns>
      public static long ConvertBytestoKB(long bytes)
      {
         // Integer division truncates, so 1500 bytes become 1 KB; the check for zero does not
         // change the result.
         if (bytes == 0)
            return 0;

         else
            return (bytes / 1024);
      }

      /// <summary>
      /// Convert values from KB to Bytes
      /// </summary>
      /// <param name="val"></param>
      /// <returns></returns>
      public static long ConvertToBytes(long val)
      {
         if (val == 0)
            return 0;

         else
            return (val * 1024);
      }

      /// <summary>
      /// Convert kbps to bps
      /// </summary>
      /// <param name="val"></param>
      /// <returns></returns>
      public static long ConvertKbpsToBps(long val)
      {
         if (val == 0)
            return 0;

         else
            return (val * 1000);
      }

      /// <summary>
      /// Convert bps to kbps
      /// </summary>
      /// <param name="bps"></param>
      /// <returns></returns>
      public static long ConvertBpsToKbps(long bps)
      {
         if (bps == 0)
            return 0;

         else
            return (bps / 1000);
      }

      /// <summary>
      /// Returns a comma-separated list of NIC Names.
      /// </summary>
      /// <param name="nics"></param>
      /// <returns></returns>
      public static string ParseAdapters(StringArray nics)
      {
         // An empty list shows the localized "none" text instead of an empty string.
         if (nics.Count <= 0)
         {
            return VpxClients.Common.Localization.Resource.GetString("NWz.Summary.NoneNetworks");
         }

         return ParseStringArray(nics, ',');
      }

      /// <summary>
      /// Returns a concatenated delimited string of nics.
      /// </summary>
      /// <param name="array"></param>
      /// <param name="delimiter"></param>
      /// <returns></returns>
      public static string ParseStringArray(StringArray array, char delimiter)
      {
         string ret = "";
         // Builds a string like "a, b, c", with the delimiter plus a space between items and
         // nothing after the last one.
         for (int index = 0; index < array.Count; index++)
         {
            ret += array[index];
            if (index < array.Count - 1)
            {
               ret += delimiter + " ";
            }
         }
         return ret;
      }

      // <summary>
      // Returns whether the host is an ESXi host or not
      // </summary>
      /// <param name="aboutInfo"></param>
      /// <returns></returns>
      public static bool IsEmbeddedESXHost(AboutInfo aboutInfo)
      {
         return aboutInfo != null && aboutInfo.ProductLineId == PRODUCT_ID_EMBEDDED_ESX;
      }

      /// <summary>
      /// Checks if the current host is running standard ESX Server
      /// </summary>
      /// <returns></returns>
      public static bool IsESXHost(AboutInfo aboutInfo)
      {
         return aboutInfo != null && aboutInfo.ProductLineId == PRODUCT_ID_ESX;
      }

      /// <summary>
      /// Checks if the current host is running GSX server
      /// </summary>
      /// <returns></returns>
      public static bool IsGSXHost(AboutInfo aboutInfo)
      {
         return aboutInfo != null && aboutInfo.ProductLineId == PRODUCT_ID_GSX;
      }

      /// <summary>
      /// Returns a comma separated string representing the list of subnets ( IPv4, IPv6 or both, named networks) for which this
      /// pNic is a gateway device.
      /// </summary>
      /// <param name="pnicDevice"></param>
      /// <param name="nHints"></param>
      /// <returns></returns>
      public static string GetNetworkHints(string pnicDevice, PhysicalNic.NetworkHintArray nHints, NetworkAddressType type)
      {
         List<string> result = new List <string>();

         if (null != nHints)
         {
            // IPv4 and IPv6 subnets are added only when their flag is in type; named networks are
            // always added. The device is matched by exact string equality.
            if (((int)NetworkAddressType.IPv4 & (int)type) != 0)
            {
               result.AddRange(GetIPv4NetworkHints(pnicDevice, nHints));
            }
            if (((int)NetworkAddressType.IPv6 & (int)type) != 0)
            {
               result.AddRange(GetIPv6NetworkHints(pnicDevice, nHints));
            }
            result.AddRange(GetNamedNetworkHints(pnicDevice, nHints));
         }

         return NetworksListToString(result);
      }

      public static string NetworksListToString(List<string> networksList)
      {
         StringBuilder result = new StringBuilder();
         if (null != networksList)
         {
            foreach (string subnet in networksList)
            {
               result.Append(subnet + ",\n");
            }
         }
         if (result.Length == 0)
         {
           return VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.Util.NoneNetworks");           
         }
         else
         {
            // Each entry ends in ",\n"; Trim removes the final newline before TrimEnd drops the
            // last comma. Entries ending in a comma of their own would also lose it.
            return result.ToString().Trim().TrimEnd(new char[] { ',' });
         }
      }

      public static List<string> GetIPv4NetworkHints(string pnicDevice, PhysicalNic.NetworkHintArray nHints)
      {
         List<string> result = new List<string>();
         if (null != nHints)
         {
            foreach (PhysicalNic.NetworkHint hint in nHints)
            {
               if (pnicDevice == hint.Device)
               {
                  // process the ip hints
                  foreach (PhysicalNic.NetworkHint.IpNetwork subnet in hint.Subnet)
                  {
                     // A subnet counts as IPv4 when it contains a dot. An IPv6 subnet with an
                     // embedded IPv4 part also contains a colon, so it is listed by both methods.
                     if (subnet.IpSubnet.IndexOf(".") != -1)
                     {
                        // VLAN 0 and 4095 and a missing VLAN are left unlabelled, since they are
                        // not a specific VLAN; any other id is appended as " ( VLAN n )".
                        result.Add((subnet.VlanId == null || subnet.VlanId == VLAN_NUM_NONE || subnet.VlanId == VLAN_NUM_ALL) ?
                                  subnet.IpSubnet :
                                  subnet.IpSubnet + " ( VLAN " + subnet.VlanId.ToString() + " )");
                     }
                  }
               }
            }
         }
         return result;
      }

      public static List<string> GetNamedNetworkHints(string pnicDevice, PhysicalNic.NetworkHintArray nHints)
      {
         List<string> result = new List<string>();
         if (null != nHints)
         {
            foreach (PhysicalNic.NetworkHint hint in nHints)
            {
               if (pnicDevice == hint.Device)
               {
                  // process the named network hints
                  foreach (PhysicalNic.NetworkHint.NamedNetwork namedNetwork in hint.Network)
                  {
                     result.Add(namedNetwork.Network);
                  }
               }
            }
         }
         return result;
      }

      public static List<string> GetIPv6NetworkHints(string pnicDevice, PhysicalNic.NetworkHintArray nHints)
      {
         List<string> result = new List<string>();
         if (null != nHints)
         {
            foreach (PhysicalNic.NetworkHint hint in nHints)
            {
               if (pnicDevice == hint.Device)
               {
                  // process the ip hints
                  foreach (PhysicalNic.NetworkHint.IpNetwork subnet in hint.Subnet)
                  {
                     // A subnet counts as IPv6 when it contains a colon.
                     if (subnet.IpSubnet.IndexOf(":") != -1)
                     {
                        result.Add((subnet.VlanId == null || subnet.VlanId == VLAN_NUM_NONE || subnet.VlanId == VLAN_NUM_ALL) ?
                                  subnet.IpSubnet :
                                  subnet.IpSubnet + " ( VLAN " + subnet.VlanId.ToString() + " )");
                     }
                  }
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Constructs a string representation of a list of IPv6 addresses
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns></returns>
      public static List<string> IPv6AddressToString(IpConfig ipConfig, bool includeSubnetMask)
      {
         IpConfig.IpV6AddressArray ipv6Array = (ipConfig.IpV6Config == null) ? null : ipConfig.IpV6Config.IpV6Address;
         return IPv6AddressToString( ipv6Array, includeSubnetMask );
      }

      public static List<string> IPv6AddressToString( IpConfig.IpV6AddressArray ipv6Array, bool includeSubnetMask)
      {
         List<string> result = new List<string>();

         if (ipv6Array != null)
         {
            for (int i = 0; i < ipv6Array.Count; i++)
            {
               result.Add(IPv6AddressToString(ipv6Array[i], includeSubnetMask));
            }
         }
         return result;
      }

      /// <summary>
      /// Converts an IPv6 IP address to an address/prefixLen string.
      /// </summary>
      /// <param name="ipv6address">IPv6 address</param>
      /// <param name="includeSubnetMask">Include the address prefix length if true</param>
      public static string IPv6AddressToString(IpConfig.IpV6Address ipv6address, bool includeSubnetMask)
      {
         if (false == includeSubnetMask)
         {
            return ipv6address.IpAddress;
         }

         // The prefix length is formatted with the invariant culture, so the text is always plain
         // digits, e.g. "2001:db8::1/64".
         return ipv6address.IpAddress + "/" +
               ipv6address.PrefixLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Reorders a host's IPv6 addresses into a displayable order.  Link local addresses are placed after global
      /// addresses in the list.
      /// </summary>
      /// <param name="ipConfig"></param>
      /// <returns></returns>
      public static IpConfig.IpV6AddressArray ReorderIPv6Addresses(IpConfig ipConfig)
      {
         if (ipConfig.IpV6Config == null)
         {
            return null;
         }

         return ReorderIPv6Addresses(ipConfig.IpV6Config.IpV6Address);
      }

      public static IpConfig.IpV6AddressArray ReorderIPv6Addresses(IpConfig.IpV6AddressArray ipv6Addresses)
      {
         if (ipv6Addresses == null)
         {
            return null;
         }

         IpConfig.IpV6AddressArray globalAddresses = new IpConfig.IpV6AddressArray();
         IpConfig.IpV6AddressArray linkLocalAddresses = new IpConfig.IpV6AddressArray();
         // Keeps the relative order within each group while moving link-local addresses after all
         // the others. Entries are appended to new arrays, so the input array is not changed.
         for (int i = 0; i < ipv6Addresses.Count; i++)
         {
            if (!IsLinkLocalAddress(ipv6Addresses[i].IpAddress))
            {
               globalAddresses.Append(ipv6Addresses[i]);
            }
            else
            {
               linkLocalAddresses.Append(ipv6Addresses[i]);
            }
         }

         foreach (IpConfig.IpV6Address address in linkLocalAddresses)
         {
            globalAddresses.Append(address);
         }

         return globalAddresses;
      }

      public static List<string> ReorderIPv6Addresses(List<string> ipv6Addresses)
      {
         if (ipv6Addresses == null)
         {
            return null;
         }

         List<string> globalAddresses = new List<string>();
         List<string> linkLocalAddresses = new List<string>();
         foreach (string address in ipv6Addresses)
         {
            if (!IsLinkLocalAddress(address))
            {
               globalAddresses.Add(address);
            }
            else
            {
               linkLocalAddresses.Add(address);
            }
         }

         globalAddresses.AddRange(linkLocalAddresses);
         return globalAddresses;
      }

      public static bool IsLinkLocalAddress(string address)
      {
         // Treats any address starting with "fe80", compared case-insensitively, as link-local.
         // This is a text prefix test, so it only matches the usual written form of the address.
         return address != null &&
                address.ToUpper(System.Globalization.CultureInfo.InvariantCulture).StartsWith("FE80");
      }

      public static bool EqualIPv6Addresses(string ipv6Address1, string ipv6Address2)
      {
         // Validate both address and prefix length
         VpxDebug.Assert(NetworkAddress.ValidateIPv6Address(ipv6Address1, true) &&
                         NetworkAddress.ValidateIPv6Address(ipv6Address2, true));

         string address1, prefixLength1;
         NetworkAddress.ExtractAddressPrefix(ipv6Address1, out address1, out prefixLength1);

         string address2, prefixLength2;
         NetworkAddress.ExtractAddressPrefix(ipv6Address2, out address2, out prefixLength2);

         // Addresses are compared after parsing, so different spellings match, e.g. "2001:db8::1"
         // and "2001:0db8:0:0::1". Prefix lengths are compared as text, so "64" and "064" count as
         // different.
         System.Net.IPAddress address = System.Net.IPAddress.Parse(address1);
         System.Net.IPAddress address_b = System.Net.IPAddress.Parse(address2);

         if (!address.Equals(address_b))
         {
            return false;
         }

         return string.Compare(prefixLength1, prefixLength2) == 0;
      }

      //// <summary>
      // Gets the VNic config (specifically - vmotion, FT and HA if it's being used for) for a particular vnicdevice id (vmk0 etc.).
      // </sumamry>
      public static VNicConfig GetVNicConfig(string vnicDevice, VirtualNicManager vnicManager, VMotionSystem vmotionSystem)
      {
         VNicConfig vNicConfig = new VNicConfig();
         // When a VirtualNicManager is present it is the only source, and vmotionSystem is
         // ignored. Otherwise only the vMotion flag can be filled in. Errors are traced and leave
         // every flag false.
         if (null != vnicManager)
         {
            vNicConfig = GetVNicConfig(vnicDevice, vnicManager);
         }
         else if (null != vmotionSystem)
         {
            try
            {
               VMotionSystem.NetConfig vmotionSystemNetConfig = vmotionSystem.GetNetConfig();
               vNicConfig.VMotionEnabled = (null != vmotionSystemNetConfig) && (null != vmotionSystemNetConfig.SelectedVnic) && (vmotionSystemNetConfig.SelectedVnic.Device == vnicDevice);                                 
            }
            catch (Exception exPointer)
            {
               Log.Trace( exPointer );
            }
         }
         return vNicConfig;
      }

      //// <summary>
      // Gets the VNic config (specifically - vmotion, FT and HA if it's being used for) for a particular vnicdevice id (vmk0 etc.).
      // </sumamry>
      public static VNicConfig GetVNicConfig(string vnicDevice, VirtualNicManager vnicManager)
      {
         VNicConfig vNicConfig = new VNicConfig();
         if (null != vnicManager)
         {
            try
            {
               VirtualNicManagerInfo info = vnicManager.GetInfo();

               vNicConfig = GetVNicConfig(vnicDevice, info);
            }
            catch (Exception exPointer)
            {
               Log.Trace( exPointer );
            }
         }
         return vNicConfig;
      }

      /// <summary>
      /// Gets the VNic config (specifically - vmotion, FT and HA if it's being used for) for a particular vnicdevice
      /// id (vmk0 etc.).
      /// </summary>
      /// <param name="vnicDevice"></param>
      /// <param name="vnicManagerInfo"></param>
      /// <returns></returns>
      public static VNicConfig GetVNicConfig(string vnicDevice, VirtualNicManagerInfo vnicManagerInfo)
      {
         VNicConfig vNicConfig = new VNicConfig();
         if ((null == vnicManagerInfo) || (null == vnicManagerInfo.NetConfig))
         {
            return vNicConfig;
         }

         try
         {
            foreach (VirtualNicManager.NetConfig netConfig in vnicManagerInfo.NetConfig)
            {
               // NicType holds the server's enum name. The management type is what sets HAEnabled.
               // A vnic can be selected for several types, so several flags may be true at once.
               if (netConfig.NicType == TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.faultToleranceLogging))
               {
                  foreach (VirtualNic hostVirtualNic in netConfig.SelectedVnic)
                  {
                     if (hostVirtualNic.Device == vnicDevice)
                     {
                        vNicConfig.FTLoggingEnabled = true;
                        break;
                     }
                  }
               }
               else if (netConfig.NicType == TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.management))
               {
                  foreach (VirtualNic hostVirtualNic in netConfig.SelectedVnic)
                  {
                     if (hostVirtualNic.Device == vnicDevice)
                     {
                        vNicConfig.HAEnabled = true;
                        break;
                     }
                  }
               }
               else if (netConfig.NicType == TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.vmotion))
               {
                  foreach (VirtualNic hostVirtualNic in netConfig.SelectedVnic)
                  {
                     if (hostVirtualNic.Device == vnicDevice)
                     {
                        vNicConfig.VMotionEnabled = true;
                        break;
                     }
                  }
               }                            
            }
         }
         catch (Exception exPointer)
         {
            // A failure partway through keeps the flags already set and returns a partly filled
            // config.
            Log.Trace( exPointer );
         }
         return vNicConfig;
      }

      /// <summary>
      /// Constructs a string to inform user that current vnic is used for FT and/or VMotion and if a change
      /// in ip address would disable it
      /// </summary>
      /// <param name="currentVNicConfig">config for the vnic currently at host, might not be completely filled.</param>
      /// <param name="newVNicConfig">new config for the vnic</param>
      /// <param name="isVNicIPChanged">true if IP is changed</param>
      /// <returns></returns>
      public static string ConstructVNicConfigChangeWarning( VNicConfig currentVNicConfig,
                                                             VNicConfig newVNicConfig,
                                                             HostSystem host,
                                                             bool isVNicIPChanged,
                                                             bool isDVS)
      {
         string warning = string.Empty;
         // first check to see if VNIC's functionality is being changed to disable FT or VMotion.
         string strVmotionFTInUseWarning = string.Empty;
         // Changing the IP address counts as disabling fault-tolerance logging and vMotion, even
         // when the new config keeps them on.
         bool isVNicFTLoggingDisabled = currentVNicConfig.FTLoggingEnabled &&
                                      (isVNicIPChanged || !newVNicConfig.FTLoggingEnabled);
         bool isVNicVmotionDisabled = currentVNicConfig.VMotionEnabled &&
                                      (isVNicIPChanged || !newVNicConfig.VMotionEnabled);
         if (isVNicFTLoggingDisabled ||
             isVNicVmotionDisabled)
         {
            // The disable warning is shown only when the host has fault-tolerance VMs. The
            // template differs for one VM and for several, and for a standard or a distributed
            // switch. Its {0} receives the name of the feature being lost.
            int ftvmCount = Helper.CheckIfHostHasFTVms(host);
            if (ftvmCount > 0)
            {
               string ftVmotionStr = string.Empty;
               if (isVNicFTLoggingDisabled && isVNicVmotionDisabled)
               {
                  ftVmotionStr = VpxClient.Common.Localization.Resource.GetString("vpxClient.FTAndVMotion");
               }
               else if (isVNicFTLoggingDisabled)
               {
                  ftVmotionStr = VpxClient.Common.Localization.Resource.GetString("vpxClient.FT");
               }
               else if (isVNicVmotionDisabled)
               {
                  ftVmotionStr = VpxClient.Common.Localization.Resource.GetString("vpxClient.VMotion");
               }
               string FTLoggingNicWarning = string.Empty;
               if (1 == ftvmCount)
               {
                  if (!isDVS)
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormEditVSwitch.FTLoggingNicConfigured.Warning");
                  }
                  else
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormEditVnic.FTLoggingNicConfigured.Warning");
                  }
               }
               else
               {
                  if (!isDVS)
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormEditVSwitch.FTLoggingNicInUse.Warning");
                  }
                  else
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormEditVnic.FTLoggingNicInUse.Warning");
                  }
               }
               strVmotionFTInUseWarning = string.Format(FTLoggingNicWarning, ftVmotionStr);
            }
         }
         warning = strVmotionFTInUseWarning;

         //now check to see if functionality is being added to one of the vnic's
         string strFTAndOtherFunctionalityEnabled = string.Empty;
         // Warns when fault-tolerance logging is combined with vMotion, HA or both, but only when
         // that combination is new compared with the current config.
         bool isVnicFTEnabled = newVNicConfig.FTLoggingEnabled &&
                                newVNicConfig.VMotionEnabled &&
                                (!currentVNicConfig.FTLoggingEnabled || !currentVNicConfig.VMotionEnabled);
         bool isVnicHAEnabled = newVNicConfig.FTLoggingEnabled &&
                                newVNicConfig.HAEnabled &&
                                (!currentVNicConfig.FTLoggingEnabled || !currentVNicConfig.HAEnabled);
         if (isVnicHAEnabled && isVnicFTEnabled)
         {
            if (!isDVS)
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVSwitch.FTVmotionAndHAEnabled.Warning");
            }
            else
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVnic.FTVmotionAndHAEnabled.Warning");
            }
         }
         else if (isVnicHAEnabled)
         {
            if (!isDVS)
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVSwitch.FTAndHAEnabled.Warning");
            }
            else
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVnic.FTAndHAEnabled.Warning");
            }
         }
         else if (isVnicFTEnabled)
         {
            if (!isDVS)
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVSwitch.FTAndVmotionEnabled.Warning");
            }
            else
            {
               strFTAndOtherFunctionalityEnabled = VpxClient.Common.Localization.Resource.GetString("FormEditVnic.FTAndVmotionEnabled.Warning");
            }
         }
         warning += strFTAndOtherFunctionalityEnabled;

         // there is something to txt, append query msg
         if (!string.IsNullOrEmpty(warning))
         {
            warning += VpxClient.Common.Localization.Resource.GetString("vpxClient.ContinueWarning");
         }
         return warning;
      }

      /// <summary>
      /// Constructs a string to inform user that FT/VM functionality turning off for this vmknic
      /// </summary>
      /// <param name="deviceId">vmk0/vmk1 etc id of the device being removed</param>
      /// <param name="pgName">in case of a ESX351 host, the pgname can be specified if this pg is getting removed. For other cases, can be empty.</param>
      /// <param name="host">Host object</param>
      /// <returns></returns>
      public static string ConstructVNicRemoveWarning(string deviceId, string pgName, VirtualNicManager vnicManager,
                                                      VMotionSystem vmotionSystem, HostSystem host)
      {
         VNicConfig vnicConfig = GetVNicConfig(deviceId, vnicManager, vmotionSystem);

         return ConstructVNicRemoveWarning(deviceId, pgName, vnicConfig, host);
      }

      public static string ConstructVNicRemoveWarning(string deviceId,
                                                      string pgName,
                                                      VirtualNicManagerInfo vnicManagerInfo,
                                                      HostSystem host)
      {
         VNicConfig vnicConfig = GetVNicConfig(deviceId, vnicManagerInfo);

         return ConstructVNicRemoveWarning(deviceId, pgName, vnicConfig, host);
      }

      private static string ConstructVNicRemoveWarning(string deviceId,
                                                       string pgName,
                                                       VNicConfig vnicConfig,
                                                       HostSystem host)
      {
         string strFTVMWarning = string.Empty;
         // incase where an existing connection is getting removed - pgname would be empty.
         bool removVnicConnection = string.IsNullOrEmpty(pgName);

         string strToRemove = string.Empty;
         if (removVnicConnection)
         {
            strToRemove = deviceId;
         }
         else
         {
            strToRemove = pgName;
         }

         if (vnicConfig.FTLoggingEnabled ||
             vnicConfig.VMotionEnabled)
         {
            int ftvmCount = Helper.CheckIfHostHasFTVms(host);
            if (ftvmCount > 0)
            {
               string strFTVMotion = string.Empty;
               if (vnicConfig.FTLoggingEnabled &&
                   vnicConfig.VMotionEnabled)
               {
                  strFTVMotion = VpxClient.Common.Localization.Resource.GetString("vpxClient.FTAndVMotion");
               }
               else if (vnicConfig.FTLoggingEnabled)
               {
                  strFTVMotion = VpxClient.Common.Localization.Resource.GetString("vpxClient.FT");
               }
               else if (vnicConfig.VMotionEnabled)
               {
                  strFTVMotion = VpxClient.Common.Localization.Resource.GetString("vpxClient.VMotion");
               }               
               string FTLoggingNicWarning = string.Empty;
               if (1 == ftvmCount)
               {
                  if (removVnicConnection)
                  {                     
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormManageVnics.FTLoggingNicConfigured.RemoveWarning");
                  }
                  else
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.FTLoggingNicConfigured.RemoveWarning");
                  }
               }
               else
               {
                  if (removVnicConnection)
                  {                     
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("FormManageVnics.FTLoggingNicInUse.RemoveWarning");
                  }
                  else
                  {
                     FTLoggingNicWarning = VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.FTLoggingNicInUse.RemoveWarning");
                  }
               }
               strFTVMWarning = string.Format(FTLoggingNicWarning, strFTVMotion);
            }
         }
         // The "are you sure" text is always appended, so the result is never empty, unlike
         // ConstructVNicConfigChangeWarning.
         if (removVnicConnection)
         {
            strFTVMWarning += string.Format(VpxClient.Common.Localization.Resource.GetString("FormManageVnics.SureToRemove"), strToRemove);
         }
         else
         {
            strFTVMWarning += string.Format(VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.SureToRemove"), strToRemove);
         }
         return strFTVMWarning;
      }
      /// <summary>
      /// Checks if existing pg name is unique (case-insensitive) on this host.
      /// </summary>
      /// <param name="pgName"></param>
      /// <param name="networkInfo"></param>
      /// <returns></returns>
      public static bool IsPortGroupNameUnique(string pgName, NetworkInfo networkInfo)
      {
         foreach ( VirtualSwitch vs in networkInfo.Vswitch )
         {
            foreach ( PortGroup pg in vs.Portgroup )
            {
					// Only compare the locally defined name
               if (String.Compare(pgName, pg.Spec.Name, true, System.Globalization.CultureInfo.CurrentCulture) == 0 )
               {
                  return false;				// Found a match
               }
            }
         }
         return true;			// No match was found
      }

      public static void MoveRadioButtonFromGroupBoxToParentRadioButtonsGroup(
         RadioButton radioButton, GroupBox groupBox)
      {
         // Adding the button to the group box's parent moves it out of the group box, so it joins
         // the parent's radio button group. Its location was relative to the group box, so the
         // box's offset is added to keep it in the same place on screen.
         groupBox.Parent.Controls.Add(radioButton);
         radioButton.Location = new Point(groupBox.Location.X + radioButton.Location.X,
                                          groupBox.Location.Y + radioButton.Location.Y);
         radioButton.BringToFront();
      }

      public static VirtualNic GetTheOnlyHostManagementVnic(NetworkInfo networkInfo,
                                                            NetCapabilities capabilities)
      {
         if (networkInfo == null || capabilities == null)
         {
            return null;
         }

         // Picks the console list or the VMkernel list according to the host capability. Null is
         // returned unless that list holds exactly one vnic, so a caller cannot tell "none" from
         // "several".
         if (capabilities.UsesServiceConsoleNic)
         {
            if (networkInfo.ConsoleVnic.Count == 1)
            {
               return networkInfo.ConsoleVnic[0];
            }
         }
         else
         {
            if (networkInfo.Vnic.Count == 1)
            {
               return networkInfo.Vnic[0];
            }
         }

         return null;
      }

      /// <summary>
      /// Turns the spec's SimpleBridge, if it has one, into a BondBridge of the same device, so
      /// that adapters can be taken off the bridge's device list.
      /// </summary>
      public static void ToBondBridge(VirtualSwitch.Specification spec)
      {
         if (spec.Bridge is VirtualSwitch.SimpleBridge)
         {
            VirtualSwitch.BondBridge bond = VirtualSwitch.BondBridge.NewInstance();
            bond.NicDevice.Append(((VirtualSwitch.SimpleBridge)spec.Bridge).NicDevice);
            spec.Bridge = bond;
         }
      }

      public static bool IsVSwitchBackingVnic(VirtualSwitch vSwitch, VirtualNic vNic)
      {
         if (vNic != null && vSwitch != null)
         {
            foreach (PortGroup portGroup in vSwitch.Portgroup)
            {
               if (portGroup.Spec.Name == vNic.Portgroup)
               {
                  return true;
               }
            }
         }

         return false;
      }

      public static string GetHostManagementVnicTypeString(NetCapabilities capabilities)
      {
         if (capabilities.UsesServiceConsoleNic)
         {
            return VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.Util.ServiceConsole");
         }
         else
         {
            return VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.Util.VMkernel");
         }
      }

      /// <summary>
      /// Creates a warning dialog about removing management traffic from the VMkernel IPv4 Gateway and asks the user
      /// if they wish to proceed
      /// </summary>
      /// <returns></returns>
      public static bool WarnAboutVMkernelGateway()
      {
         DialogResult result = Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.Util.NoVMkernelGatewayDevices"),
            VpxClient.Common.Localization.Resource.GetString("Common.Util.Warning"),
            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

         return (result == DialogResult.Yes);
      }

      /// <summary>
      /// Compares a VMkernel vnic ipconfig to the original and updates the hosts ip route config
      /// if its value has changed
      /// </summary>
      /// <param name="networkSystem"></param>
      /// <param name="originalIpRouteConfig"></param>
      /// <param name="needToSetIPv4DefaultGateway"></param>
      /// <param name="needToSetIPv6DefaultGateway"></param>
      /// <param name="networkInfo"></param>
      /// <param name="netCapabilities"></param>
      /// <param name="isEmbeddedESX"></param>
      public static void QueryAndUpdateVMkernelIpRouteConfig(  NetworkSystem networkSystem,
                                                               IpRouteConfig originalIpRouteConfig,
                                                               bool needToSetIPv4DefaultGateway,
                                                               bool needToSetIPv6DefaultGateway,
                                                               NetworkInfo networkInfo,
                                                               NetCapabilities netCapabilities,
                                                               bool isEmbeddedESX)
      {
         FormDNSConfig.GatewayEditType gatewayEditType = FormDNSConfig.GatewayEditType.IPv4VMkernel;

         // IPv4 is the default edit type. Setting only IPv6 replaces it, and setting both combines
         // the flags.
         if (needToSetIPv6DefaultGateway)
         {
            if (!needToSetIPv4DefaultGateway)
            {
               gatewayEditType = FormDNSConfig.GatewayEditType.IPv6VMkernel;
            }
            else
            {
               gatewayEditType |= FormDNSConfig.GatewayEditType.IPv6VMkernel;
            }
         }

         using (FormDNSConfig dnsConfigForm = new FormDNSConfig())
         {
            // The form edits a clone, so cancelling leaves the original untouched, and the
            // comparison below can still see the original values.
            IpRouteConfig modifiableRouteConfig = (IpRouteConfig)originalIpRouteConfig.ValueClone();

            dnsConfigForm.Init(gatewayEditType, networkInfo.DnsConfig, networkInfo.ConsoleIpRouteConfig, 
                               modifiableRouteConfig, networkInfo, netCapabilities, isEmbeddedESX);

            if (DialogResult.OK == dnsConfigForm.ShowDialog())
            {
               if (!modifiableRouteConfig.IsEquivalent(originalIpRouteConfig))
               {
                  networkSystem.UpdateIpRouteConfig(modifiableRouteConfig);
               }
            }
         }
      }

      public static void ClearControlsCollection(Control control)
      {
         control.SuspendLayout();

         // Iterates backwards because disposing a control removes it from Controls, which would
         // shift the indexes in a forward loop.
         for (int i = control.Controls.Count-1; i >=0 ; i--)
         {
            control.Controls[i].Dispose();
         }

         control.ResumeLayout();
      }


      public static bool IsAutoLinkSpeedConfigured(PhysicalNic.LinkSpeedDuplex linkSpeed)
      {
         // linkSpeed is null or ( linkSpeed.mode == Duplex and linkspeed.SpeedMb == 0 )  
         // mode is read only can't be assigned here.
         // speedMb is 0 then auto-negotiate is being used
         return ( linkSpeed == null || linkSpeed.SpeedMb == 0 );
      }

      /// <summary>
      /// Add pNic to a dictionary mapping vendor and model names to a list of pNics
      /// </summary>
      /// <param name="pNic">PNic to add to dictionary</param>
      /// <param name="pciDevices">Map between PCI identifier and PCI object</param>
      /// <param name="pnicMap">Map of vendor and model names to associated list of pNic objects</param>
      /// <remarks>
      /// Must be made public for use by other tabs
      /// </remarks>
      public static void AddPnicToVendorModelMap(PhysicalNic pNic, IDictionary pciDevices,
         IDictionary<string, List<PhysicalNic>> pnicMap)
      {
         // Some pNics (e.g. eNic10G ones) don't have corresponding items in self-configured
         // device list...so can only access nic list for those that are identified in PCI list
         if (pciDevices.Contains(pNic.Pci))
         {
            PciDevice pciDevice = pciDevices[pNic.Pci] as PciDevice;
            string vendorModel     = string.Format("{0} {1}", pciDevice.VendorName, pciDevice.DeviceName);
            List<PhysicalNic> pNicsToVendorModelMap;
            if (!pnicMap.TryGetValue(vendorModel, out pNicsToVendorModelMap))
            {
               pNicsToVendorModelMap = new List<PhysicalNic>();
               pnicMap.Add(vendorModel, pNicsToVendorModelMap);
            }
            pNicsToVendorModelMap.Add(pNic);
         }
      }
   } //class
} //namespace
