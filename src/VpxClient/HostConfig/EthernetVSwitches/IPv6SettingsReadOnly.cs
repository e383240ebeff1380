/*
 * Read-only panel listing a NIC's IPv6 addresses. When a routing table is supplied, it also offers
 * a link that opens a popup of that table's IPv6 routes. The constructors chain: the parameterless
 * one builds the controls, the list one fills the addresses and hooks expansion, and the
 * three-argument one stores the device and table. Expanding or collapsing the list resizes the
 * whole control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClient.HostConfig.EthernetVSwitches;

using EvteTo.CustomControls;
using static Vmomi.Host.IpConfig;
using static Vmomi.Host.PhysicalNic;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class IPv6SettingsReadOnly : System.Windows.Forms.UserControl
   {
      private readonly string mDeviceName;
      /// <summary>
      /// Only a non-null table makes the routing link visible, and the click handler dereferences
      /// it.
      /// </summary>
      private readonly IpRouteTableInfo mRoutingTableInfo;

      public IPv6SettingsReadOnly()
      {
         InitializeComponent();
      }

      public IPv6SettingsReadOnly(List<string> ipV6Addresses) : this()
      {
         mIPv6AddressList.NetworkAddresses = ipV6Addresses;
         mIPv6AddressList.ExpandedChanged += new EventHandler(mIPv6AddressList_ExpandedChanged);
      }

      public IPv6SettingsReadOnly(List<string> ipV6Addresses, string deviceName, IpRouteTableInfo routingTableInfo) : this(ipV6Addresses)
      {
         mDeviceName = deviceName;
         mRoutingTableInfo = routingTableInfo;
         if (mRoutingTableInfo != null)
         {
            this.mBtnRoutingInfo.Visible = true;
         }
      }

      void mIPv6AddressList_ExpandedChanged(object sender, EventArgs e)
      {
         // The group box ends just below the list plus its bottom margin, and the control ends
         // below the group box. For example, a list bottom of 80 with 3-pixel margins gives a
         // group box of 83 and a control of 86.
         this.mTitleGroupBox.Height = this.mIPv6AddressList.Bottom + this.mIPv6AddressList.Margin.Bottom;
         this.Height = this.mTitleGroupBox.Height + this.mTitleGroupBox.Margin.Bottom;
      }

      private void mBtnRoutingInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Only the table's IPv6 routes are handed on, together with the link label and device
         // name.
         FormPopupIpRoutingTable popup = new FormPopupIpRoutingTable(this.mBtnRoutingInfo, mDeviceName,
            this.mRoutingTableInfo.Ipv6Route);
         popup.Show(this);
      }
   }
}
