/*
 * Shows network hints for a physical NIC in three lists: IPv4, IPv6 and named networks. The device
 * overload fetches IPv4 and IPv6 hints only for the flags set in the address type, always fetches
 * named hints, and then delegates to the list overload. That overload hides each empty list and
 * narrows the left padding of any list holding exactly one entry. When all three lists are empty,
 * it adds one placeholder to the named list so the control is never blank. ClearHints empties and
 * hides all three.
 */
using System.Collections.Generic;

using VpxClient.Common.Util;

using EvteTo.CustomControls;
using static Vmomi.Host.PhysicalNic;
using Vmomi.Host;
using System.Windows.Forms;
using Util = VpxClient.HostConfig.EthernetVSwitches.Util;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class NetworkHintsControl : UserControl
   {
      public NetworkHintsControl()
      {
         InitializeComponent();
      }

      public void ClearHints()
      {
         mIPv4NetworksList.NetworkAddresses = null;
         mIPv4NetworksList.Visible = false;
         
         mIPv6NetworksList.NetworkAddresses = null;
         mIPv6NetworksList.Visible = false;
         
         mNamedNetworksList.NetworkAddresses = null;
         mNamedNetworksList.Visible = false;
      }

      public void SetNetworkHints(string pnicDevice, NetworkHintArray networkHints, Util.NetworkAddressType addressType)
      {
         List<string> ipv4Networks = null;
         // The address type is a flag set. For example, passing IPv4 alone leaves ipv6Networks
         // null, so the IPv6 list ends up hidden.
         if ((addressType & VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4) != 0)
         {
             ipv4Networks = Util.GetIPv4NetworkHints(pnicDevice, networkHints);
         }

         List<string> ipv6Networks = null;
         if ((addressType & VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6) != 0)
         {
             ipv6Networks = Util.GetIPv6NetworkHints(pnicDevice, networkHints);
         }

         List<string> namedNetworks = Util.GetNamedNetworkHints(pnicDevice, networkHints);
         SetNetworkHints(ipv4Networks, ipv6Networks, namedNetworks);
      }

      public void SetNetworkHints(List<string> ipv4Networks, List<string> ipv6Networks, List<string> namedNetworks)
      {
         mIPv4NetworksList.NetworkAddresses = ipv4Networks;
         mIPv4NetworksList.Visible = !IsEmptyNetworksList(ipv4Networks);
         // The count is read back from the control after assignment; the short-circuit keeps a
         // null list from being dereferenced.
         if (!IsEmptyNetworksList(ipv4Networks) &&
               mIPv4NetworksList.NetworkAddresses.Count == 1)
         {
            DecreaseNetworkAddressListPadding(mIPv4NetworksList);
         }
         
         mIPv6NetworksList.NetworkAddresses = ipv6Networks;
         mIPv6NetworksList.Visible = !IsEmptyNetworksList(ipv6Networks);
         if (!IsEmptyNetworksList(ipv6Networks) &&
               mIPv6NetworksList.NetworkAddresses.Count == 1)
         {
            DecreaseNetworkAddressListPadding(mIPv6NetworksList);
         }
         
         mNamedNetworksList.NetworkAddresses = namedNetworks;
         // The placeholder is whatever Util produces for a null list, and it is added only when
         // none of the three sources has entries.
         if (IsEmptyNetworksList(namedNetworks) && IsEmptyNetworksList(ipv4Networks) && IsEmptyNetworksList(ipv6Networks))
         {
            mNamedNetworksList.AddNetworkAddress(Util.NetworksListToString(null));
         }
         // Visibility is taken from the control's own list after any placeholder was added, so it
         // shows even when namedNetworks was null.
         mNamedNetworksList.Visible = !IsEmptyNetworksList(mNamedNetworksList.NetworkAddresses);
         if (!IsEmptyNetworksList(mNamedNetworksList.NetworkAddresses) &&
               mNamedNetworksList.NetworkAddresses.Count == 1)
         {
            DecreaseNetworkAddressListPadding(mNamedNetworksList);
         }
      }
   
      private bool IsEmptyNetworksList(List<string> networks)
      {
          // Null and zero-count lists are treated alike throughout.
          return (networks == null || networks.Count == 0);
      }

      private void DecreaseNetworkAddressListPadding(NetworkAddressList networksList)
      {
          // Only the left padding changes, to 3; the top, right and bottom values are kept.
          networksList.Padding = new System.Windows.Forms.Padding(3, networksList.Padding.Top, networksList.Padding.Right, networksList.Padding.Bottom);
      }
   }
}
