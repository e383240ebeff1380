/*
 * Provides static helpers for an iSCSI initiator configuration UI. They validate ports and host
 * addresses, build display strings from HBA discovery and address-type flags, compare CHAP
 * settings, read host networking state, decide whether console and storage traffic need a shared
 * NIC, and fill a details panel for VMkernel and physical adapters. InitNetworkingInfo produces
 * the networkInfo and netCapabilities that GetNetworkAddressType and IsDNSSpecified consume. In
 * the methods that catch their own host-query failures, the exception is shown through
 * Dialogs.ShowException and the method returns a fallback value instead of throwing. The only
 * shared state is the lazily built dummy CHAP secret.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.DVS.DVSWizard;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClientCommon.Util;
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators
{
    #region Util class
   /// <summary>
   /// Holds stateless static members apart from the cached dummy secret; it is never instantiated
   /// by its own code.
   /// </summary>
   public class Util
    {
       /// <summary>
       /// Length of the dummy secret string built by GetServerDummyChapSecret.
       /// </summary>
       private const int SERVER_SECRET_LEN = 255;
       /// <summary>
       /// Builds the string of SERVER_SECRET_LEN 'X' characters on the first call and caches it in
       /// sServerChapSecret, so later calls return the same instance instead of allocating again.
       /// </summary>
       public static string GetServerDummyChapSecret()
       {
           if (sServerChapSecret == null)
           {
               sServerChapSecret = new string('X', SERVER_SECRET_LEN);
           }
           return sServerChapSecret;
       }

       /// <summary>
       /// The port range is inclusive at both ends; IsValidPort accepts 1 and 65535 and rejects 0
       /// and 65536.
       /// </summary>
       public static readonly int MINIMUM_PORT_NUMBER = 1;
       public static readonly int MAXIMUM_PORT_NUMBER = 65535;

       /// <summary>
       /// 3260 is the standard iSCSI target port.
       /// </summary>
       public static readonly int DEFAULT_TARGET_PORT = 3260;

       /// <summary>
       /// Plugin name compared against PluginArray entries in GetFilteredNumberOfPaths; paths
       /// claimed by a plugin with this name are excluded from the count.
       /// </summary>
       private static readonly string MASK_PATH_PLUGIN = "MASK_PATH";

       /// <summary>
       /// Stays null until the first GetServerDummyChapSecret call.
       /// </summary>
       private static string sServerChapSecret = null;

        #region methods
        /// <summary>
        /// Any parse failure counts as invalid: "abc" throws FormatException and "99999999999"
        /// throws OverflowException, both caught to return false. A null string converts to 0,
        /// which fails the lower bound, and "70000" parses but fails the upper bound.
        /// </summary>
        public static bool IsValidPort(string sPort)
        {
            try
            {
                int port = System.Convert.ToInt32(sPort);
                return port >= MINIMUM_PORT_NUMBER && port <= MAXIMUM_PORT_NUMBER;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists enabled discovery methods in fixed order (iSNS, SendTargets, SLP, static) joined
        /// by ", "; with iSNS and static enabled the result is "iSNS, " followed by the localized
        /// static-target text.
        /// </summary>
        public static string GetDiscPropString(Vmomi.Host.InternetScsiHba.DiscoveryProperties discProps)
        {
            string str = "";
            ArrayList strs = new ArrayList();

            if (discProps.ISnsDiscoveryEnabled)
            {
                strs.Add("iSNS");
            }

            if (discProps.SendTargetsDiscoveryEnabled)
            {
                strs.Add(Resource.GetString("iSCSIInitiators.Util.SendTargets"));
            }

            if (discProps.SlpDiscoveryEnabled)
            {
                strs.Add("SLP");
            }

            if (discProps.StaticTargetDiscoveryEnabled)
            {
                strs.Add(Resource.GetString("iSCSIInitiators.Util.StaticTarget"));
            }
            // When no flag is set, a localized "none" text is returned instead of an empty string.
            int c = strs.Count;
            if (c == 0)
            {
                return Resource.GetString("iSCSIInitiators.Util.NoneEnabled");
            }
            else
            {
                for (int i = 0; i < c; i++)
                {
                    str += strs[i] as string;
                    // The separator is appended after every item except the last, so three items
                    // give "a, b, c" with no trailing comma.
                    if (i < c - 1)
                    {
                        str += ", ";
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Returns true at the first field that differs, so field order affects only speed, not the
        /// result. A null argument is replaced by a fresh instance, so null compared with a default
        /// instance counts as unchanged.
        /// </summary>
        public static bool AreAuthPropsDifferent(
            Vmomi.Host.InternetScsiHba.AuthenticationProperties origProps,
            Vmomi.Host.InternetScsiHba.AuthenticationProperties newProps)
        {
            if (origProps == null)
            {
                origProps = Vmomi.Host.InternetScsiHba.AuthenticationProperties.NewInstance();
            }

            if (newProps == null)
            {
                newProps = Vmomi.Host.InternetScsiHba.AuthenticationProperties.NewInstance();
            }

            if (origProps.ChapAuthenticationType != newProps.ChapAuthenticationType)
            {
                return true;
            }

            if (origProps.ChapName != newProps.ChapName)
            {
                return true;
            }

            if (origProps.ChapSecret != newProps.ChapSecret)
            {
                return true;
            }

            // The == true test folds every value other than true, including an unset one, into
            // false, so unset versus false is not reported as a change.
            Boolean origPropChapInherited = (origProps.ChapInherited == true);
            Boolean newPropChapInherited = (newProps.ChapInherited == true);

            if (origPropChapInherited != newPropChapInherited)
            {
                return true;
            }

            if (origProps.MutualChapAuthenticationType != newProps.MutualChapAuthenticationType)
            {
                return true;
            }

            if (origProps.MutualChapName != newProps.MutualChapName)
            {
                return true;
            }

            if (origProps.MutualChapSecret != newProps.MutualChapSecret)
            {
                return true;
            }

            Boolean origPropMutualChapInherited = (origProps.MutualChapInherited == true);
            Boolean newPropMutualChapInherited = (newProps.MutualChapInherited == true);

            if (origPropMutualChapInherited != newPropMutualChapInherited)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both out parameters are assigned on every path. If either call fails, both become null
        /// even when GetNetworkInfo already succeeded, and the exception is shown to the user.
        /// Callers must check for null before passing them on.
        /// </summary>
        public static void InitNetworkingInfo(Vmomi.HostSystem hostSystem,
            out Vmomi.Host.NetworkInfo networkInfo,
            out Vmomi.Host.NetCapabilities netCapabilities)
        {
            try
            {
                Vmomi.Host.NetworkSystem networkSystem = hostSystem.GetConfigManager().NetworkSystem;

                networkInfo = networkSystem.GetNetworkInfo();
                netCapabilities = networkSystem.GetCapabilities();
            }
            catch (Exception e)
            {
                networkInfo = null;
                netCapabilities = null;
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Never returns pure IPv6: every branch yields Mixed or IPv4. A hardware HBA is judged
        /// only by its own Ipv6Supported flag, so networkInfo and netCapabilities are not read for
        /// it.
        /// </summary>
        public static EthernetVSwitches.Util.NetworkAddressType GetNetworkAddressType(
            Vmomi.Host.InternetScsiHba iScsiHba,
            Vmomi.Host.NetworkInfo networkInfo,
            Vmomi.Host.NetCapabilities netCapabilities)
        {
            if (!iScsiHba.IsSoftwareBased)
            {
                // An Ipv6Supported value that is not true (false or unset) falls back to IPv4.
                if (iScsiHba.IpCapabilities.Ipv6Supported == true)
                {
                    return EthernetVSwitches.Util.NetworkAddressType.Mixed;
                }
                else
                {
                    return EthernetVSwitches.Util.NetworkAddressType.IPv4;
                }
            }

            // For a software HBA, the host's network address type decides: if it includes the IPv6
            // bit, the HBA's own IPv6 support chooses between Mixed and IPv4.
            EthernetVSwitches.Util.NetworkAddressType type = EthernetVSwitches.Util.GetNetworkAddressType(networkInfo, netCapabilities);

            if ((type & EthernetVSwitches.Util.NetworkAddressType.IPv6) != 0)
            {
                if (iScsiHba.IpCapabilities.Ipv6Supported == true)
                {
                    return EthernetVSwitches.Util.NetworkAddressType.Mixed;
                }
                else
                {
                    return EthernetVSwitches.Util.NetworkAddressType.IPv4;
                }
            }

            // A host network without the IPv6 bit gives IPv4 regardless of the HBA's capability.
            return EthernetVSwitches.Util.NetworkAddressType.IPv4;
        }

        /// <summary>
        /// A software HBA uses the host's DNS configuration, so networkInfo must be non-null in
        /// that case. A hardware HBA carries its own DNS servers, and either one being set is
        /// enough.
        /// </summary>
        public static bool IsDNSSpecified(Vmomi.Host.InternetScsiHba iScsiHba,
            Vmomi.Host.NetworkInfo networkInfo)
        {
            if (iScsiHba.IsSoftwareBased)
            {
                // Both a null address list and an empty one mean no DNS server is configured.
                return networkInfo.DnsConfig.Address != null
                    && ((ArrayObject)networkInfo.DnsConfig.Address).Count > 0;
            }
            else
            {
                return !string.IsNullOrEmpty(iScsiHba.IpProperties.PrimaryDnsServerAddress)
                    || !string.IsNullOrEmpty(iScsiHba.IpProperties.AlternateDnsServerAddress);
            }
        }

        public static bool IsHostAddressEntered(NetworkAddressInput networkAddressInput)
        {
            string networkAddress = networkAddressInput.NetworkAddress;
            return (!NetworkAddress.ValidateIPv4Address(networkAddress, true)
                && !NetworkAddress.ValidateIPv6Address(networkAddress, true)
                && NetworkAddress.ValidateHostAddress(networkAddress, networkAddressInput.Type));
        }

        /// <summary>
        /// Shows a Yes/No warning with No as the default button, so pressing Enter cancels. Returns
        /// true only when the user explicitly chooses Yes.
        /// </summary>
        public static bool ShowTargetRemoveWarning()
        {
            // The same resource key is passed to the hint dialog as its identifier as well as
            // being used to look up the message.
            string strId = "HostConfig.iSCSIInitiators.RemoveTarget.Warning";
            string strMessage = Resource.GetString(strId);
            string strCaption = Resource.GetString("HostConfig.iSCSIInitiators.RemoveTarget.Caption");

            DialogResult result = DialogBox.ShowHintDialog(
                                    MessageBoxIcon.Warning,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxDefaultButton.Button2,
                                    strMessage,
                                    strCaption,
                                    strId,
                                    DialogResult.Yes);

            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// A null control yields an empty string instead of throwing.
        /// </summary>
        public static string GetSupportedAddressTypesForInputControl(NetworkAddressInput input)
        {
            if (input == null)
            {
                return string.Empty;
            }

            return GetSupportedAddressTypes(input.Type);
        }

        /// <summary>
        /// Builds a comma-separated list of localized names for each flag set in type, in the order
        /// IPv4, IPv6, host. IPv6 plus Host gives "IPv6, Host", and a value with none of these bits
        /// gives an empty string.
        /// </summary>
        public static string GetSupportedAddressTypes(NetworkAddressType type)
        {
            StringBuilder typesBuilder = new StringBuilder();

            string typeSeparator = ", ";

            if ((type & NetworkAddressType.IPv4) != 0)
            {
                typesBuilder.Append(Resource.GetString("iSCSIInitiators.Util.TargetAddressTypeIPv4"));
            }

            if ((type & NetworkAddressType.IPv6) != 0)
            {
                // The separator is added only when something is already appended, so a list
                // starting at IPv6 or Host has no leading comma.
                if (typesBuilder.Length != 0)
                {
                    typesBuilder.Append(typeSeparator);
                }

                typesBuilder.Append(Resource.GetString("iSCSIInitiators.Util.TargetAddressTypeIPv6"));
            }

            if ((type & NetworkAddressType.Host) != 0)
            {
                if (typesBuilder.Length != 0)
                {
                    typesBuilder.Append(typeSeparator);
                }

                typesBuilder.Append(Resource.GetString("iSCSIInitiators.Util.TargetAddressTypeHost"));
            }

            return typesBuilder.ToString();
        }

        /// <summary>
        /// Counts paths, then subtracts each path whose name matches a path claimed by a MASK_PATH
        /// plugin. With 4 paths and 1 of them claimed, the result is 3. Null paths give 0, and null
        /// pluginArray leaves the full count.
        /// </summary>
        public static int GetFilteredNumberOfPaths(Vmomi.Host.PlugStoreTopology.PluginArray pluginArray,
                                                   Vmomi.Host.PlugStoreTopology.PathArray paths)
        {
            if (paths == null)
            {
                return 0;
            }
            int numberOfPaths = ((ArrayObject)paths).Count;
            //subtract all paths from maskPath plugin from the result.
            if (pluginArray != null)
            {
                foreach (Vmomi.Host.PlugStoreTopology.Plugin currentPlugin in pluginArray)
                {
                    if (currentPlugin.Name == MASK_PATH_PLUGIN)
                    {
                        foreach (Vmomi.Host.PlugStoreTopology.Path path in paths)
                        {
                            foreach (Vmomi.Host.PlugStoreTopology.Path cPath in currentPlugin.ClaimedPath)
                            {
                                if (path.Name == cPath.Name)
                                {
                                    numberOfPaths--;
                                    // The break stops after the first matching claimed path, so
                                    // one path is subtracted at most once per plugin even if the
                                    // plugin lists its name twice.
                                    break;
                                }
                            }
                        }

                    }
                }
            }
            return numberOfPaths;
        }
       
        /// <summary>
        /// Defaults to true. It becomes false when the API version parses as 4 or higher, or when
        /// the host is embedded.
        /// </summary>
        public static bool IsCommonNicRequired(Vmomi.HostSystem host)
        {
            bool bIsCommonNicRequired = true;
            // This lookup is outside the try, so failures in GetSummary propagate to the caller.
            Vmomi.AboutInfo aboutInfo = host.GetSummary().Config.Product;
            try
            {
                // Invariant culture makes "4.1" parse as 4.1 on any locale. A version such as
                // "4.0.1" fails to parse and throws before IsEmbeddedESXHost is evaluated, so the
                // result stays true even for an embedded host.
                if (Convert.ToDouble(aboutInfo.ApiVersion, System.Globalization.CultureInfo.InvariantCulture) >= 4 || VpxClient.Common.Util.Helper.IsEmbeddedESXHost(host))
                {
                    bIsCommonNicRequired = false;
                }
            }
            catch
            {
            }

            return bIsCommonNicRequired;
        }

        /// <summary>
        /// Returns true when the host reports that it does not use a service console NIC, or when a
        /// single virtual switch carries both a vMotion and a service console port group. A null
        /// host gives false, and any exception is shown and treated as true.
        /// </summary>
        public static bool HasCommonNicForConsoleAndStorage(Vmomi.HostSystem host)
        {
            try
            {
                Vmomi.Host.VirtualNic vnic = null;
                bool hasvMotionPG;
                bool hasSCPG;
                if (host != null)
                {
                    Vmomi.Host.NetworkSystem networkSystem = host.GetConfigManager().NetworkSystem;
                    Vmomi.Host.NetCapabilities networkManagerCaps = networkSystem.GetCapabilities();
                    if (networkManagerCaps != null && !networkManagerCaps.UsesServiceConsoleNic)
                    {
                        return true;
                    }

                    if (networkSystem != null)
                    {
                        Vmomi.Host.NetworkInfo networkInfo = networkSystem.GetNetworkInfo();
                        foreach (Vmomi.Host.VirtualSwitch vswitch in networkInfo.Vswitch)
                        {
                            // The flags are reset for each switch, so the two port group types
                            // must be found on the same switch; one on each of two switches does
                            // not count.
                            hasvMotionPG = false;
                            hasSCPG = false;
                            foreach (Vmomi.Host.PortGroup portgroup in vswitch.Portgroup)
                            {
                                // The same vnic variable is passed by reference on every call; its
                                // value is not read here, and only the returned port group type
                                // matters.
                                EthernetVSwitches.Util.PortGroupType type = EthernetVSwitches.Util.GetPortGroupVnic(portgroup, networkInfo, ref vnic, "");
                                if (EthernetVSwitches.Util.PortGroupType.vMotion == type)
                                {
                                    hasvMotionPG = true;
                                }
                                else if (EthernetVSwitches.Util.PortGroupType.ServiceConsole == type)
                                {
                                    hasSCPG = true;
                                }
                            }
                            if (hasvMotionPG && hasSCPG)
                            {
                                return true;
                            }
                        }
                    }               
                }
            }
            catch (Exception e)
            {
                Dialogs.ShowException(e);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the user first and does nothing unless they answer Yes. On Yes, it opens the
        /// add-networking wizard preset to the service console port group type.
        /// </summary>
        public static void ShowAddServiceConsoleWizard(Vmomi.HostSystem host)
        {
            string strMessage = Resource.GetString("HostConfig.SCSIAdapters.AddServiceConsole");
            string strCaption = Resource.GetString("HostConfig.SCSIAdapters.AddServiceConsoleCaption");
            DialogResult selection = Dialogs.ShowYesNoQs(strMessage, strCaption);

            if (DialogResult.Yes == selection)
            {
                Vmomi.Host.ConfigManager hostConfigManager = host.GetConfigManager();
                // The using block disposes the wizard after Run returns, whether the wizard
                // completed or was cancelled.
                using (EthernetVSwitches.AddNetworkingWizard.AddEthernetVSwitchWizard wizard =
                              new EthernetVSwitches.AddNetworkingWizard.AddEthernetVSwitchWizard(
                              host, hostConfigManager.NetworkSystem,
                              hostConfigManager.VmotionSystem,
                              hostConfigManager.VirtualNicManager))
                  {
                    wizard.Type = EthernetVSwitches.Util.PortGroupType.ServiceConsole;
                      VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)host.Service.Inventory.GetNode(host);

                      // AboutInfo is set only when the inventory lookup returns a node; otherwise
                      // the wizard runs without it.
                      if (hostNode != null)
                      {
                          wizard.AboutInfo = hostNode.AboutInfo;
                      }
                      wizard.Run(Globals.TheApp);
                }
            }
        }

        /// <summary>
        /// Adds nothing unless the tag names a VMkernel adapter. Otherwise it adds one section with
        /// the switch, port group or DV port, optional policy compliance, and IPv4/IPv6 details.
        /// Empty optional fields are skipped.
        /// </summary>
        public static void AddVMkernelAdapterDetails(DetailsControl detailsControl, IscsiPortInfoList.Tag tag, bool showPortGroupPolicyCompliance)
        {
            if (detailsControl == null || tag == null)
                return;

            if (!string.IsNullOrEmpty(tag.VMKernelAdapter))
            {
                detailsControl.AddSection();
                detailsControl.AddHeading(Resource.GetString("HostConfig.iSCSIInitiators.VirtualAdapter"));
                detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.VMkernel"), tag.VMKernelAdapter);

                if (!string.IsNullOrEmpty(tag.VirtualSwitch))
                {
                    detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.Switch"), tag.VirtualSwitch);
                }

                // A port group name takes precedence; the DV port key is shown only when there is
                // no port group name, never both.
                if (!string.IsNullOrEmpty(tag.PortGroup))
                {
                    detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.PortGroup"), tag.PortGroup);
                }
                else if (!string.IsNullOrEmpty(tag.PortKey))
                {
                    detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.DVPortID"), tag.PortKey);
                }

                if (showPortGroupPolicyCompliance)
                {
                    detailsControl.AddNameValue(
                               Resource.GetString("HostConfig.iSCSIInitiators.PortGroupPolicy"),
                               tag.NetworkPolicy,
                               "PolicyCompliance",
                               tag.NetworkPolicyPicture,
                               tag,
                               tag.NetworkPolicyCursor);
                }

                // The subnet mask row is tied to the IPv4 address and is shown even if the mask
                // itself is empty.
                if (!string.IsNullOrEmpty(tag.IPAddress))
                {
                    detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.IPAddress"), tag.IPAddress);
                    detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.SubnetMask"), tag.SubnetMask);
                }

                // IPv6Address is read without a null check, so the tag must carry a non-null list.
                if (tag.IPv6Address.Count > 0)
                {
                    detailsControl.AddIPv6Details(Resource.GetString("HostConfig.iSCSIInitiators.IPv6Address"), "VnicIPv6Addresses", tag.IPv6Address);
                }
            }
        }

        /// <summary>
        /// Adds a physical adapter section only when the tag names an adapter. The device row may
        /// be empty when GetPciDeviceName cannot resolve the id.
        /// </summary>
        public static void AddPhysicalAdapterDetails(DetailsControl detailsControl, IscsiPortInfoList.Tag tag, Hashtable pciDevices)
        {
            if (detailsControl == null || tag == null)
                return;

            // By this point tag is already known to be non-null, so only the PhysicalAdapter check
            // decides.
            if (tag != null && !string.IsNullOrEmpty(tag.PhysicalAdapter))
            {
                detailsControl.AddSection();
                detailsControl.AddHeading(Resource.GetString("HostConfig.iSCSIInitiators.PhysicalAdapter"));

                detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.PhysicalAdapterName"), tag.PhysicalAdapter);
                detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.Device"), GetPciDeviceName(tag.DeviceId, pciDevices));
                detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.LinkStatus"), tag.LinkStatus);
                detailsControl.AddNameValue(Resource.GetString("HostConfig.iSCSIInitiators.ConfiguredSpeed"), tag.ConfiguredSpeed);
            }
        }

        /// <summary>
        /// Looks up id in pciDevices and returns "vendor device", or just the device name when
        /// there is no vendor. Returns empty when id is empty, the table is null, the entry is
        /// missing, or both names are empty.
        /// </summary>
        private static string GetPciDeviceName(string id, Hashtable pciDevices)
        {
            if (string.IsNullOrEmpty(id))
            {
                VpxDebug.Log.Trace("GetPciDeviceName: id is null/empty");
                return string.Empty;
            }

            if (pciDevices == null)
            {
                VpxDebug.Log.Trace("GetPciDeviceName: Hashtable pciDevices is null");
                return string.Empty;
            }

            Vmomi.Host.PciDevice pciDevice = pciDevices[id] as Vmomi.Host.PciDevice;

            // On a failed lookup, every table entry is traced before returning empty, which helps
            // show why the id was not found.
            if (pciDevice == null || (string.IsNullOrEmpty(pciDevice.DeviceName) && string.IsNullOrEmpty(pciDevice.VendorName)))
            {
                VpxDebug.Log.Trace("GetPciDeviceName: id = " + id);

                foreach (DictionaryEntry item in pciDevices)
                {
                    string currentId = item.Key as string;
                    Vmomi.Host.PciDevice currentDev = item.Value as Vmomi.Host.PciDevice;
                    VpxDebug.Log.Trace("GetPciDeviceName: currentId = " + currentId);
                    if (currentDev == null)
                    {
                        VpxDebug.Log.Trace("GetPciDeviceName: currentDev is null");
                    }
                    else if (string.IsNullOrEmpty(currentDev.DeviceName))
                    {
                        VpxDebug.Log.Trace("GetPciDeviceName: current DeviceName is null/empty");
                    }
                    else
                    {
                        VpxDebug.Log.Trace("GetPciDeviceName: current DeviceName = " + currentDev.DeviceName);
                    }
                }
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(pciDevice.VendorName))
            {
                // With vendor "V" and device "D" this gives "V D"; with an empty device name it
                // gives "V " with a trailing space.
                return string.Format("{0} {1}", pciDevice.VendorName, pciDevice.DeviceName);
            }
            else
            {
                return pciDevice.DeviceName;
            }
        }

        #endregion
    }
    #endregion
}
