using System.Collections.Generic;

namespace VpxClient.Voe
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Net;
   using System.Net.Sockets;
   using Vmomi.VApp;
   using Vmomi.Fault;
   using VpxClient.Common.Localization;
   using EvteTo.CustomControls.Util;
   using EvteTo.CustomControls;

   /// <summary>
   /// Panel to view and modify IPv6 configuration settings for an <see cref="IpPool"/> .
   /// </summary>
   public partial class IpV6ConfigControl : UserControl
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public IpV6ConfigControl()
      {
         this.InitializeComponent();
      }

      /// <summary>
      /// Returns the specified gateway as an IP address, or null if none is specified or it is invalid.
      /// </summary>
      private IPAddress Gateway
      {
         get
         {
            IPAddress ip;
            // TryParse also accepts IPv4 text, so the family check below is what limits this to
            // IPv6.
            if (!IPAddress.TryParse(this.mGateway.NetworkAddress, out ip))
            {
               return null;
            }
            if (AddressFamily.InterNetworkV6 != ip.AddressFamily)
            {
               return null;
            }
            return ip;
         }
      }

      /// <summary>
      /// Returns the specified subnet as an IP address, or null if none is specified or it is invalid.
      /// </summary>
      private IPAddress Subnet
      {
         get
         {
            IPAddress ip;
            // Parsed again on every access; an IPv4 address is rejected by the family check below.
            if (!IPAddress.TryParse(this.mSubnet.NetworkAddress, out ip))
            {
               return null;
            }
            if (AddressFamily.InterNetworkV6 != ip.AddressFamily)
            {
               return null;
            }
            return ip;
         }
      }

      /// <summary>
      /// Update the panel to reflect the state of a given <see cref="IpPool"/> object.
      /// </summary>
      public void SetIpPool(IpPool ipPool)
      {
         IpPool.IpPoolConfigInfo config;
         int netmaskBits;

         if (null != ipPool && null != ipPool.Ipv6Config)
         {
            config = ipPool.Ipv6Config;

            if (null != config.SubnetAddress)
            {
               this.mSubnet.NetworkAddress = config.SubnetAddress;
            }
            else
            {
               this.mSubnet.NetworkAddress = "";
            }

            // A netmask that cannot be turned into a prefix length falls back to 96 bits.
            if (IpHelper.TryGetNetworkBits(config.Netmask, out netmaskBits))
            {
               this.mSubnetBits.Value = netmaskBits;
            }
            else
            {
               this.mSubnetBits.Value = 96;
            }
            // Must follow setting the subnet and bits, because the description reads both from the
            // controls.
            this.UpdateNetmaskDescription();

            if (null != config.Range)
            {
               this.mRange.Text = config.Range;
            }
            else
            {
               this.mRange.Text = "";
            }
            this.UpdateRangeDescription();

            if (null != config.Gateway)
            {
               this.mGateway.NetworkAddress = config.Gateway;
            }
            else
            {
               this.mGateway.NetworkAddress = "";
            }

            this.mEnableIpPoolCheckBox.Checked = config.IpPoolEnabled ?? false;
         }
         else
         {
            this.mSubnet.NetworkAddress = "";
            this.mSubnetBits.Value = 96;
            this.UpdateNetmaskDescription();
            this.mRange.Text = "";
            this.UpdateRangeDescription();
            this.mGateway.NetworkAddress = "";
         }
      }

      /// <summary>
      /// Update the given <see cref="IpPool"/> object with the
      /// current subnet, netmask, range, and gateway settings of this panel.
      /// </summary>
      public void UpdateIpPool(IpPool ipPool)
      {
         // Callers must pass a pool; the next line dereferences it.
         VpxDebug.Assert(null != ipPool, "ipPool cannot be null");

         // Make sure we're using the right objects.
         if (null == ipPool.Ipv6Config) ipPool.Ipv6Config = new IpPool.IpPoolConfigInfo();

         ipPool.Ipv6Config.SubnetAddress = this.mSubnet.NetworkAddress;
         // The netmask is stored as address text derived from the prefix length, not as the bit
         // count; SetIpPool turns it back into bits with TryGetNetworkBits.
         ipPool.Ipv6Config.Netmask = IpHelper.GetIpv6Netmask(this.mSubnetBits.Value).ToString();
         ipPool.Ipv6Config.Gateway = this.mGateway.NetworkAddress;
         // When the pool is disabled the range already in ipPool is kept as it was, not cleared;
         // only the enabled flag records the change.
         if (this.mEnableIpPoolCheckBox.Checked)
         {
            ipPool.Ipv6Config.Range = this.mRange.Text.Trim();
         }
         ipPool.Ipv6Config.IpPoolEnabled = this.mEnableIpPoolCheckBox.Checked;
      }

      /// <summary>
      /// Validates the fields on the panel.
      /// Returns true if all fields are valid,
      /// provides a message and the control that is invalid if one is invalid, and returns false.
      /// </summary>
      public bool ValidateConfig(out String message, out Control control)
      {
         // An empty subnet is accepted only while the pool is disabled; the range is never checked
         // without a subnet.
         bool subnetDefined = (this.mSubnet.NetworkAddress.Length != 0);
         if (subnetDefined)
         {
            if (null == this.Subnet)
            {
               string subnetError = Resource.GetString("Form.EditIpPoolConfig.SubnetError");
               message = string.Format(subnetError, "IPv6");
               control = this.mSubnet;
               
               return false;
            }
            if (!IpHelper.ValidateIpv6Subnet(this.Subnet, this.mSubnetBits.Value))
            {
               // If the subnet is invalid, tell them to specify it with
               // the correct personality
               string invalidSubnet = Resource.GetString("Form.EditIpPoolConfig.InvalidSubnet");
               // The argument is the number of host bits, e.g. a /64 prefix gives 64.
               message = string.Format(invalidSubnet, 128 - this.mSubnetBits.Value);
               control = this.mSubnet;
               return false;
            }
            if (this.mEnableIpPoolCheckBox.Checked && !this.ValidateAddressRange(out message))
            {
               control = this.mRange;
               return false;
            }
         }
         else
         {
            if (this.mEnableIpPoolCheckBox.Checked)
            {
               message = Resource.GetString("Form.EditIpPoolConfig.IpPoolWithoutSubnet");
               control = this.mSubnet;
               return false;
            }
         }

         bool gatewayDefined = (this.mGateway.NetworkAddress.Length != 0);
         if (gatewayDefined)
         {
            if (null == this.Gateway)
            {
               // The gateway isn't a valid IPv6 address.
               string invalidGateway = Resource.GetString("Form.EditIpPoolConfig.GatewayError1");
               message = string.Format(invalidGateway, "IPv6");
               control = this.mGateway;
               return false;
            }

            // With no subnet, any parseable IPv6 gateway is accepted without checking it against a
            // subnet.
            if (subnetDefined)
            {
               if (!IpHelper.ValidateIpv6Gateway(this.Subnet, this.Gateway, this.mSubnetBits.Value))
               {
                  message = Resource.GetString("Form.EditIpPoolConfig.GatewayError2");
                  control = this.mGateway;
                  return false;
               }

               // Only reached after the range passed ValidateAddressRange at the earlier check, so
               // ParseRanges here yields a list rather than null.
               if (this.mEnableIpPoolCheckBox.Checked && !this.ValidateGatewayOutsideRange())
               {
                  // Check that the gateway is outside the range.
                  message = Resource.GetString("Form.EditIpPoolConfig.GatewayError3");
                  control = this.mGateway;
                  return false;
               }
            }
         }

         // Both out parameters must be assigned on the success path too.
         message = null;
         control = null;
         return true;
      }

      /// <summary>
      /// Update the netmask description from the subnet bits.
      /// </summary>
      private void UpdateNetmaskDescription()
      {
         if (null == this.Subnet)
         {
            this.mNetmaskLabel.Text = String.Empty;
            return;
         }

         // Calculate the default netmask and range.
         int bits = this.mSubnetBits.Value;
         IPAddress netmask = IpHelper.GetIpv6Netmask(bits);
         IPAddress subnet = this.Subnet;
         IPAddress endAddress = IpHelper.MaxAddress(subnet, bits);

         // Resets the colour, since Subnet_Validated may have left this label red.
         this.mNetmaskLabel.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
         string desc = Resource.GetString("Form.EditIpPoolConfig.NetmaskDescription");
         this.mNetmaskLabel.Text = String.Format(desc, netmask, subnet, endAddress);
      }

      /// <summary>
      /// Update the "range includes" description from the range text box.
      /// </summary>
      private void UpdateRangeDescription()
      {
         string error;

         // With the pool disabled the range is not validated, so any earlier error is cleared.
         if (this.mEnableIpPoolCheckBox.Checked && !this.ValidateAddressRange(out error))
         {
            // Hiding the view link stops the address list from being opened for a range that
            // failed validation.
            this.llView.Visible = false;
            this.staticRangeDescription.Visible = false;
            this.mAddressRangeLabel.Visible = true;
            this.mAddressRangeLabel.Text = error;
            this.mAddressRangeLabel.ForeColor = Color.Red;
            return;
         }

         // Remove the error message.
         this.llView.Visible = true;
         this.staticRangeDescription.Visible = true;
         this.mAddressRangeLabel.Visible = false;
         this.mAddressRangeLabel.Text = "";
         this.mAddressRangeLabel.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
      }

      /// <summary>
      /// Validate the range text box.  If it is invalid, return the issue in the error parameter.
      /// </summary>
      private bool ValidateAddressRange(out string error)
      {
         if (null == this.Subnet)
         {
            error = Resource.GetString("Form.EditIpPoolConfig.IpPoolWithoutSubnet");
            return false;
         }

         // A null result means the text could not be parsed as ranges within the subnet and
         // prefix.
         if (null == AddressRange.ParseRanges(this.mRange.Text, this.Subnet, this.mSubnetBits.Value))
         {
            IPAddress maxShown = IpHelper.MaxAddress(this.Subnet, this.mSubnetBits.Value);
            string rangeError = Resource.GetString("Form.EditIpPoolConfig.Ipv6RangeError");
            // The message shows the subnet and the highest address in it as the allowed bounds.
            error = String.Format(rangeError, this.Subnet, maxShown);
            return false;
         }
         error = null;
         return true;
      }

      /// <summary>
      /// Returns true if the range specified in the ranges text box does not
      /// contain the gateway.
      /// </summary>
      private bool ValidateGatewayOutsideRange()
      {
         List<AddressRange> ranges = AddressRange.ParseRanges(this.mRange.Text, this.Subnet, this.mSubnetBits.Value);
         return !AddressRange.IsWithin(ranges, this.Gateway);
      }

      /// <summary>
      /// Update the "range includes" label when the range changes.
      /// </summary>
      private void mRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // The event is never cancelled, so focus can leave the box even when the range is
         // invalid.
         this.UpdateRangeDescription();
      }

      /// <summary>
      /// Update the "range includes" label when the range changes.
      /// </summary>
      private void Range_Validated(object sender, EventArgs e)
      {
         this.UpdateRangeDescription();
      }

      /// <summary>
      /// Update the netmask and "range includes" labels when the subnet changes.
      /// </summary>
      private void Subnet_Validated(object sender, EventArgs e)
      {
         // Check that we have a valid subnet.
         if (null == this.Subnet)
         {
            string subnetError = Resource.GetString("Form.EditIpPoolConfig.SubnetError");
            this.mNetmaskLabel.Text = String.Format(subnetError, "IPv6");
            this.mNetmaskLabel.ForeColor = Color.Red;
         }
         else
         {
            // An invalid subnet leaves the range description as it was; it is refreshed only on
            // the valid path.
            if (!IpHelper.ValidateIpv6Subnet(this.Subnet, this.mSubnetBits.Value))
            {
               // Tell them to specify the right personality.
               string invalidSubnet = Resource.GetString("Form.EditIpPoolConfig.InvalidSubnet");
               this.mNetmaskLabel.Text = String.Format(invalidSubnet, 128 - this.mSubnetBits.Value);
               this.mNetmaskLabel.ForeColor = Color.Red;
            }
            else
            {
               // Valid subnet.
               this.UpdateNetmaskDescription();
               this.UpdateRangeDescription();
            }
         }
      }

      /// <summary>
      /// Ensure that the subnet bits field is always limited to a range between 1 and 128.
      /// </summary>
      private void mSubnetBits_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Runs before Subnet_Validated on this control, so that handler sees a value within 1 to
         // 128.
         if (this.mSubnetBits.Value > 128)
         {
            this.mSubnetBits.Value = 128;
         }
         else if (this.mSubnetBits.Value < 1)
         {
            this.mSubnetBits.Value = 1;
         }
      }

      /// <summary>
      /// Disable the range text box when the ip pool checkbox is unchecked.
      /// </summary>
      private void EnableIpPoolCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // UpdateIpPool writes the range only while this box is checked.
         this.mRange.Enabled = this.mEnableIpPoolCheckBox.Checked;
      }

      /// <summary>
      /// Opens a popup window with a list of the addresses in the range.
      /// </summary>
      private void llView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (null == this.Subnet)
         {
            // this should never be null
            return;
         }

         List<AddressRange> ranges = AddressRange.ParseRanges(this.mRange.Text, this.Subnet, this.mSubnetBits.Value);
         if (null == ranges || ranges.Count == 0)
         {
            // or this, for this matter
            return;
         }

         // Only called with a non-empty list, after the checks above.
         List<IPAddress> addresses = AddressRange.GetAddressesFromRanges(ranges, 1000);

         // The link location is relative to this control, so it is converted to screen coordinates
         // to place the popup beside the link.
         Point linkPoint = this.PointToScreen(this.llView.Location);
         Form viewRanges = new ViewIPAddressRanges(linkPoint, addresses);
         // Shown modeless, so the panel stays usable while the list is open.
         viewRanges.Show();
      }
   }
}
