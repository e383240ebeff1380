/*
 * Provides a WinForms panel for editing the IPv4 part of an IP pool: a subnet address, a prefix
 * length, a gateway, an address range and an enable checkbox. SetIpPool copies a pool's IPv4
 * settings into the fields, and UpdateIpPool writes the fields back into a pool. Callers should
 * run ValidateConfig before UpdateIpPool, because UpdateIpPool writes whatever the fields hold.
 * Validation event handlers recompute the netmask and range labels as the user leaves a field. The
 * Subnet and Gateway properties parse the text again on every read and return null when it does
 * not parse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;

using VpxClient.Common.Localization;

namespace VpxClient.Voe {
   using Vmomi = Vmomi.VApp;
   public class IpV4ConfigControl : UserControl {
      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.LinkLabelEx llView;
      private System.Windows.Forms.Label staticRangeDescription;
      private System.Windows.Forms.TextBox mRange;
      private System.Windows.Forms.Label mAddressRangeLabel;
      private System.Windows.Forms.Label staticSlash;
      private EvteTo.CustomControls.NumericTextBox mSubnetBits;
      private EvteTo.CustomControls.IPAddressEdit mGateway;
      private System.Windows.Forms.Label mGatewayLabel;
      private System.Windows.Forms.Label mStartRangeLabel;
      private System.Windows.Forms.Label mNetmaskLabel;
      private System.Windows.Forms.Label mSubnetLabel;
      private EvteTo.CustomControls.IPAddressEdit mSubnet;
      private System.Windows.Forms.CheckBox mEnableIpPoolCheckBox;

      public IpV4ConfigControl() {
         InitializeComponent();
      }

      /// <summary>
      /// A null pool or a pool without an IPv4 config resets the subnet, range and gateway to blank
      /// and the prefix to 24. A netmask that IpHelper cannot turn into a bit count also falls back
      /// to 24.
      /// </summary>
      public void SetIpPool(Vmomi.IpPool ipPool) {
         if (ipPool != null && ipPool.Ipv4Config != null) {
            Vmomi.IpPool.IpPoolConfigInfo pool = ipPool.Ipv4Config;
            if (pool.SubnetAddress != null) {
               mSubnet.AddressString = pool.SubnetAddress;
            } else {
               mSubnet.AddressString = "";
            }
            int networkBits;
            if (IpHelper.TryGetNetworkBits(pool.Netmask, out networkBits)) {
               mSubnetBits.Value = networkBits;
            } else {
               mSubnetBits.Value = 24;
            }
            UpdateNetmaskDescription();

            if (pool.Range != null) {
               mRange.Text = pool.Range;
            } else {
               mRange.Text = "";
            }
            UpdateRangeDescription();

            if (pool.Gateway != null) {
               mGateway.AddressString = pool.Gateway;
            } else {
               mGateway.AddressString = "";
            }
            // A null IpPoolEnabled value leaves the checkbox cleared.
            mEnableIpPoolCheckBox.Checked = pool.IpPoolEnabled ?? false;
         } else {
            mSubnet.AddressString = "";
            mSubnetBits.Value = 24;
            UpdateNetmaskDescription();

            mRange.Text = "";
            UpdateRangeDescription();
            
            mGateway.AddressString = "";
         }
      }

      /// <summary>
      /// Creates Ipv4Config when it is missing, so the caller only has to supply the IpPool object
      /// itself.
      /// </summary>
      public void UpdateIpPool(Vmomi.IpPool ipPool) {
         VpxDebug.Assert(ipPool != null, "ipPool cannot be null");
         if (ipPool.Ipv4Config == null) 
            ipPool.Ipv4Config = new Vmomi.IpPool.IpPoolConfigInfo();

         ipPool.Ipv4Config.SubnetAddress = mSubnet.AddressString;
         // The netmask is always rebuilt from the prefix length, so the prefix field is the only
         // source of the stored mask.
         ipPool.Ipv4Config.Netmask = IpHelper.GetIpv4Netmask(mSubnetBits.Value).ToString();
         ipPool.Ipv4Config.Gateway = mGateway.AddressString;
         
         // The range is stored only while the pool is enabled, so a disabled pool keeps whatever
         // range it already had.
         if (mEnableIpPoolCheckBox.Checked) {
            ipPool.Ipv4Config.Range = mRange.Text.Trim();
         }
         ipPool.Ipv4Config.IpPoolEnabled = mEnableIpPoolCheckBox.Checked;
      }

      /// <summary>
      /// Runs the checks in a fixed order: subnet syntax, subnet against prefix, range, subnet
      /// required when enabled, gateway syntax, gateway inside subnet, gateway outside range. It
      /// returns the first failure's message and the control to focus. On success both out values
      /// are null.
      /// </summary>
      public bool ValidateConfig(out string message, out Control control) {
         bool haveSubnet = mSubnet.AddressString.Length != 0;
         if (haveSubnet) {
            // Subnet must be valid
            if (Subnet == null) {
               string m = Resource.GetString("Form.EditIpPoolConfig.SubnetError");
               message = string.Format(m, "IPv4");
               control = mSubnet;
               return false;
            }

            // Check and see if subnet matches with network bits
            if (!IpHelper.ValidateIpv4Subnet(Subnet, mSubnetBits.Value)) {
               // it doesn't
               string m = Resource.GetString("Form.EditIpPoolConfig.InvalidSubnet");
               // The format argument is the number of host bits, for example 8 for a /24.
               message = string.Format(m, 32 - mSubnetBits.Value);
               control = mSubnet;
               return false;
            }

            // if ip pool is enabled but range is not configured correctly
            if (mEnableIpPoolCheckBox.Checked && !ValidateAddressRange(out message)) {
               control = mRange;
               return false;
            }

         } else {
            // if there is no subnet, but ip pool is enabled
            if (mEnableIpPoolCheckBox.Checked) {
               message = Resource.GetString("Form.EditIpPoolConfig.IpPoolWithoutSubnet");
               control = mSubnet;
               return false;
            }
         }

         // If gateway is specified
         bool haveGateway = mGateway.AddressString.Length != 0;
         if (haveGateway) {
            // gateway must be valid
            if (Gateway == null) {
               string m = Resource.GetString("Form.EditIpPoolConfig.GatewayError1");
               message = string.Format(m, "IPv4");
               control = mGateway;
               return false;
            }

            // Without a subnet, a gateway only has to parse; the two containment checks need a
            // subnet to compare against.
            if (haveSubnet) {
               // gateway must be within subnet
               if (!IpHelper.ValidateIpv4Gateway(Subnet, Gateway, mSubnetBits.Value)) {
                  message = Resource.GetString("Form.EditIpPoolConfig.GatewayError2");
                  control = mGateway;
                  return false;
               }

               // gateway must not be contained within the allocation range
               if (mEnableIpPoolCheckBox.Checked && !ValidateGatewayOutsideRange()) {
                  message = Resource.GetString("Form.EditIpPoolConfig.GatewayError3");
                  control = mGateway;
                  return false;
               }
            }
         }

         message = null;
         control = null;
         return true;
      }

      /// <summary>
      /// Builds the label text from the mask, the address one past Subnet and the last host
      /// address. For example, at /24 GetMaxLength gives 254, so lastIp is firstIp plus 253.
      /// </summary>
      private void UpdateNetmaskDescription() {
         if (Subnet == null) {
            mNetmaskLabel.Text = string.Empty;
            return;
         }

         int networkBits = mSubnetBits.Value;
         IPAddress firstIp = IpHelper.Add(Subnet, 1);
         IPAddress netmaskIp = IpHelper.GetIpv4Netmask(networkBits);
         uint maxAllowed = GetMaxLength(networkBits);

         IPAddress lastIp = IpHelper.Add(firstIp, maxAllowed - 1);

         // Resets the colour because Subnet_Validated may have left this label red after an error.
         mNetmaskLabel.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

         string m = Resource.GetString("Form.EditIpPoolConfig.NetmaskDescription");
         mNetmaskLabel.Text = string.Format(m, netmaskIp, firstIp, lastIp);

      }

      /// <summary>
      /// When the pool is enabled and the range fails, the error replaces the link and the static
      /// description in red. Otherwise the normal pair is shown and the error label is cleared.
      /// </summary>
      private void UpdateRangeDescription() {
         string error;
         if (mEnableIpPoolCheckBox.Checked && !ValidateAddressRange(out error)) {
            llView.Visible = false;
            staticRangeDescription.Visible = false;

            mAddressRangeLabel.Visible = true;
            mAddressRangeLabel.Text = error;
            mAddressRangeLabel.ForeColor = Color.Red;
         } else {
            llView.Visible = true;
            staticRangeDescription.Visible = true;

            mAddressRangeLabel.Visible = false;
            mAddressRangeLabel.Text = "";
            mAddressRangeLabel.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
         }
      }

      // Given the number of network bits, the returned number indicates the number of hosts the 
      // network bit can support
      private uint GetMaxLength(int networkBits) {
         // For example, 24 network bits leaves 8 host bits: 1 << 8 is 256, and minus 2 gives 254.
         int hostBits = 32 - networkBits;
         int hosts = (1 << hostBits);
         return (uint)(hosts - 2);
      }

      /// <summary>
      /// Returns null when the text does not parse. Every check above relies on this null instead
      /// of on an exception.
      /// </summary>
      private IPAddress Subnet {
         get {
            try {
               IPAddress subnet = IPAddress.Parse(mSubnet.AddressString);
               return subnet;
            } catch {
               return null;
            }
         }
      }

      private IPAddress Gateway {
         get {
            try {
               IPAddress gateway = IPAddress.Parse(mGateway.AddressString);
               return gateway;
            } catch {
               return null;
            }
         }
      }

      /// <summary>
      /// ValidateConfig calls this only after Subnet and Gateway have both parsed.
      /// </summary>
      private bool ValidateGatewayOutsideRange() {
         IPAddress start = IpHelper.Add(Subnet, 1);
         // Ranges are parsed relative to the first address after the subnet and the current prefix
         // length.
         List<AddressRange> ranges = AddressRange.ParseRanges(mRange.Text, start, mSubnetBits.Value);
         return !AddressRange.IsWithin(ranges, Gateway);
      }

      private bool ValidateAddressRange(out string error) {
         if (Subnet == null) {
            error = Resource.GetString("Form.EditIpPoolConfig.IpPoolWithoutSubnet");
            return false;
         }
         IPAddress start = IpHelper.Add(Subnet, 1);
         // A null result from ParseRanges means the text was rejected. The message then shows the
         // allowed span, from start to start plus GetMaxLength minus 1.
         if (AddressRange.ParseRanges(mRange.Text, start, mSubnetBits.Value) == null) {
            uint maxAllowed = GetMaxLength(mSubnetBits.Value);
            IPAddress end = IpHelper.Add(start, maxAllowed - 1);

            string m = Resource.GetString("Form.EditIpPoolConfig.Ipv4RangeError");
            error = string.Format(m, start, end);
            return false;
         }
         error = null;
         return true;
      }

      /// <summary>
      /// The range label is refreshed both while the range field is validating and after it has
      /// validated.
      /// </summary>
      private void mRange_Validating(object sender, CancelEventArgs e) {
         UpdateRangeDescription();
      }

      private void Range_Validated(object sender, EventArgs e) {
         UpdateRangeDescription();
      }

      /// <summary>
      /// Handles the Validated events of both the subnet box and the prefix box, so editing either
      /// one rechecks the pair. The range is refreshed only when they match, because range parsing
      /// depends on both.
      /// </summary>
      private void Subnet_Validated(object sender, EventArgs e) {
         if (Subnet == null) {
            string m = Resource.GetString("Form.EditIpPoolConfig.SubnetError");
            mNetmaskLabel.Text = string.Format(m, "IPv4");
            mNetmaskLabel.ForeColor = Color.Red;
            return;
         }

         if (!IpHelper.ValidateIpv4Subnet(Subnet, mSubnetBits.Value)) {
            // it doesn't
            string m = Resource.GetString("Form.EditIpPoolConfig.InvalidSubnet");
            mNetmaskLabel.Text = string.Format(m, 32 - mSubnetBits.Value);
            mNetmaskLabel.ForeColor = Color.Red;
         } else {
            UpdateNetmaskDescription();
            UpdateRangeDescription();
         }
      }

      /// <summary>
      /// Clamps the prefix to 2..30 even though the box itself allows 1..31. At 30, GetMaxLength
      /// gives 2 hosts, and at 2, 1 &lt;&lt; 30 still fits in an int.
      /// </summary>
      private void mSubnetBits_Validating(object sender, CancelEventArgs e) {
         if (mSubnetBits.Value > 30)
            mSubnetBits.Value = 30;
         if (mSubnetBits.Value < 2)
            mSubnetBits.Value = 2;
      }

      /// <summary>
      /// The range box is editable only while the pool is enabled.
      /// </summary>
      private void EnableIpPoolCheckBox_CheckedChanged(object sender, EventArgs e) {
         mRange.Enabled = mEnableIpPoolCheckBox.Checked;
      }

      private void llView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (Subnet == null) {
            return;
         }
         IPAddress start = IpHelper.Add(Subnet, 1);
         List<AddressRange> ranges = AddressRange.ParseRanges(mRange.Text, start, mSubnetBits.Value);
         // Shows no list when the subnet does not parse or the range text yields nothing.
         if (ranges == null || ranges.Count == 0) {
            return;
         }
         List<IPAddress> addresses = AddressRange.GetAddressesFromRanges(ranges, 1000);
         // Places the new ViewIPAddressRanges window at the link's location in screen coordinates.
         Point p = this.PointToScreen(llView.Location);
         Form f = new ViewIPAddressRanges(p, addresses);
         f.Show();
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout: control positions and text come from the resource file. The mSubnet box
      /// and the mSubnetBits box share the Subnet_Validated handler.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpV4ConfigControl));
         this.llView = new EvteTo.CustomControls.LinkLabelEx();
         this.staticRangeDescription = new System.Windows.Forms.Label();
         this.mRange = new System.Windows.Forms.TextBox();
         this.mAddressRangeLabel = new System.Windows.Forms.Label();
         this.staticSlash = new System.Windows.Forms.Label();
         this.mSubnetBits = new EvteTo.CustomControls.NumericTextBox();
         this.mGateway = new EvteTo.CustomControls.IPAddressEdit();
         this.mGatewayLabel = new System.Windows.Forms.Label();
         this.mStartRangeLabel = new System.Windows.Forms.Label();
         this.mNetmaskLabel = new System.Windows.Forms.Label();
         this.mSubnetLabel = new System.Windows.Forms.Label();
         this.mSubnet = new EvteTo.CustomControls.IPAddressEdit();
         this.mEnableIpPoolCheckBox = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // llView
         // 
         resources.ApplyResources(this.llView, "llView");
         this.llView.Name = "llView";
         this.llView.TabStop = true;
         this.llView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llView_LinkClicked);
         // 
         // staticRangeDescription
         // 
         resources.ApplyResources(this.staticRangeDescription, "staticRangeDescription");
         this.staticRangeDescription.Name = "staticRangeDescription";
         // 
         // mRange
         // 
         resources.ApplyResources(this.mRange, "mRange");
         this.mRange.Name = "mRange";
         this.mRange.Validated += new System.EventHandler(this.Range_Validated);
         this.mRange.Validating += new System.ComponentModel.CancelEventHandler(this.mRange_Validating);
         // 
         // mAddressRangeLabel
         // 
         resources.ApplyResources(this.mAddressRangeLabel, "mAddressRangeLabel");
         this.mAddressRangeLabel.Name = "mAddressRangeLabel";
         // 
         // staticSlash
         // 
         resources.ApplyResources(this.staticSlash, "staticSlash");
         this.staticSlash.Name = "staticSlash";
         // 
         // mSubnetBits
         // 
         this.mSubnetBits.Default = 24;
         this.mSubnetBits.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mSubnetBits, "mSubnetBits");
         this.mSubnetBits.Max = 31;
         this.mSubnetBits.Min = 1;
         this.mSubnetBits.Name = "mSubnetBits";
         this.mSubnetBits.Value = 24;
         this.mSubnetBits.Validated += new System.EventHandler(this.Subnet_Validated);
         this.mSubnetBits.Validating += new System.ComponentModel.CancelEventHandler(this.mSubnetBits_Validating);
         // 
         // mGateway
         // 
         this.mGateway.Address = 0;
         this.mGateway.AddressString = "";
         resources.ApplyResources(this.mGateway, "mGateway");
         this.mGateway.Name = "mGateway";
         // 
         // mGatewayLabel
         // 
         resources.ApplyResources(this.mGatewayLabel, "mGatewayLabel");
         this.mGatewayLabel.Name = "mGatewayLabel";
         // 
         // mStartRangeLabel
         // 
         resources.ApplyResources(this.mStartRangeLabel, "mStartRangeLabel");
         this.mStartRangeLabel.Name = "mStartRangeLabel";
         // 
         // mNetmaskLabel
         // 
         resources.ApplyResources(this.mNetmaskLabel, "mNetmaskLabel");
         this.mNetmaskLabel.Name = "mNetmaskLabel";
         // 
         // mSubnetLabel
         // 
         resources.ApplyResources(this.mSubnetLabel, "mSubnetLabel");
         this.mSubnetLabel.Name = "mSubnetLabel";
         // 
         // mSubnet
         // 
         this.mSubnet.Address = 0;
         this.mSubnet.AddressString = "";
         resources.ApplyResources(this.mSubnet, "mSubnet");
         this.mSubnet.Name = "mSubnet";
         this.mSubnet.Validated += new System.EventHandler(this.Subnet_Validated);
         // 
         // mEnableIpPoolCheckBox
         // 
         resources.ApplyResources(this.mEnableIpPoolCheckBox, "mEnableIpPoolCheckBox");
         this.mEnableIpPoolCheckBox.Name = "mEnableIpPoolCheckBox";
         this.mEnableIpPoolCheckBox.UseVisualStyleBackColor = true;
         this.mEnableIpPoolCheckBox.CheckedChanged += new System.EventHandler(this.EnableIpPoolCheckBox_CheckedChanged);
         // 
         // IpV4ConfigControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.llView);
         this.Controls.Add(this.staticRangeDescription);
         this.Controls.Add(this.mRange);
         this.Controls.Add(this.mAddressRangeLabel);
         this.Controls.Add(this.staticSlash);
         this.Controls.Add(this.mSubnetBits);
         this.Controls.Add(this.mGateway);
         this.Controls.Add(this.mGatewayLabel);
         this.Controls.Add(this.mStartRangeLabel);
         this.Controls.Add(this.mNetmaskLabel);
         this.Controls.Add(this.mSubnetLabel);
         this.Controls.Add(this.mSubnet);
         this.Controls.Add(this.mEnableIpPoolCheckBox);
         this.Name = "IpV4ConfigControl";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
