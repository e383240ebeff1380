/*
 * Edits DNS and default-gateway settings in one of two modes, chosen by which Init is called. The
 * page-mode Init works out the gateways from the host capabilities and then goes through the
 * gateways-only Init, which stores the configs. ShowValues copies the configs into the text boxes
 * and enables a gateway box only when that gateway is edited and has a route config. ValidateForm
 * checks only enabled boxes. ApplyChanges writes the enabled gateways into the stored route config
 * objects, and in page mode it also builds a new DNS config and sends it, plus any changed route
 * config, through the network system.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vmomi.Host;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using NetworkAddress = EvteTo.CustomControls.Util.NetworkAddress;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The DNS and routing dialog. Opened from the DNS and routing page with the host's network
   /// system, it edits the host name, domain, DNS servers and search domains and the default
   /// gateways of the service console and the VMkernel, and applies what changed on OK. Opened
   /// from an adapter's IP settings with the gateways to edit (GatewayEditType), it edits only
   /// those gateways in the route configs it is given, which the caller then applies.
   /// </summary>
   public class FormDNSConfig : FormPropertiesBase
   {
      /// <summary>
      /// The gateways the dialog edits when it is opened for gateways only.
      /// </summary>
      [Flags]
      public enum GatewayEditType
      {
         /// <summary>
         /// Each value is its own bit, so a set of gateways can be combined and tested with Edits;
         /// for example, IPv4VMkernel | IPv6VMkernel is 10.
         /// </summary>
         None = 0,
         IPv4ServiceConsole = 1,
         IPv4VMkernel = 2,
         IPv6ServiceConsole = 4,
         IPv6VMkernel = 8,
      }

      /// <summary>
      /// Set only by the page-mode Init; while it is null, ApplyChanges sends nothing to the host.
      /// </summary>
      private NetworkSystem mNetworkSystem;
      private DnsConfig mDnsConfig;
      /// <summary>
      /// ApplyChanges edits the route configs in place, so in gateways-only mode the caller finds
      /// the new gateways in the objects it passed in.
      /// </summary>
      private IpRouteConfig mConsoleRouteConfig;
      private IpRouteConfig mHostRouteConfig;
      private GatewayEditType mGateways;
      /// <summary>
      /// When true, the identity and DNS groups are hidden, and their validation and sending are
      /// skipped.
      /// </summary>
      private bool mGatewaysOnly;

      private readonly GroupBox mIdentityGroup = new GroupBox();
      private readonly TextBox mHostNameText = new TextBox();
      private readonly TextBox mDomainText = new TextBox();
      private readonly GroupBox mDnsGroup = new GroupBox();
      private readonly RadioButton mDhcpRadio = new RadioButton();
      private readonly RadioButton mStaticRadio = new RadioButton();
      private readonly TextBox mPreferredDnsText = new TextBox();
      private readonly TextBox mAlternateDnsText = new TextBox();
      private readonly TextBox mSearchDomainsText = new TextBox();
      private readonly GroupBox mGatewaysGroup = new GroupBox();
      private readonly TextBox mConsoleIPv4Text = new TextBox();
      private readonly TextBox mVmkIPv4Text = new TextBox();
      private readonly TextBox mConsoleIPv6Text = new TextBox();
      private readonly TextBox mVmkIPv6Text = new TextBox();

      public FormDNSConfig()
      {
         Text = Resource.GetString("HostConfig.FormDNSConfig.Title");
         mHelpID = "IDH_HOST_DNS_ROUTING";
         BuildControls();
      }

      /// <summary>
      /// For the DNS and routing page: everything it shows is edited, and OK applies the changes
      /// through the network system.
      /// </summary>
      public void Init(NetworkSystem networkSystem, DnsConfig dnsConfig, IpRouteConfig consoleRouteConfig,
         IpRouteConfig hostRouteConfig, NetworkInfo networkInfo, NetCapabilities capabilities, bool isEmbeddedESX)
      {
         mNetworkSystem = networkSystem;
         // The VMkernel IPv4 gateway is always edited; the others depend on the host. Example: a
         // host with a service console NIC and IPv6 supported and enabled gets 2|1|8|4, which is
         // 15, meaning all four gateways.
         GatewayEditType gateways = GatewayEditType.IPv4VMkernel;
         if (capabilities.UsesServiceConsoleNic)
         {
            gateways |= GatewayEditType.IPv4ServiceConsole;
         }
         // IpV6Enabled is compared with true, so a null value counts as disabled.
         if (capabilities.IpV6Supported && networkInfo.IpV6Enabled == true)
         {
            gateways |= GatewayEditType.IPv6VMkernel;
            if (capabilities.UsesServiceConsoleNic)
            {
               gateways |= GatewayEditType.IPv6ServiceConsole;
            }
         }
         // The other Init marks the dialog gateways-only and shows the values, so the flag is
         // reset afterwards and the values are shown again to make the identity and DNS groups
         // visible.
         Init(gateways, dnsConfig, consoleRouteConfig, hostRouteConfig, networkInfo, capabilities, isEmbeddedESX);
         mGatewaysOnly = false;
         ShowValues();
      }

      /// <summary>
      /// For an adapter's IP settings: only the given gateways, edited in the given route
      /// configs on OK.
      /// </summary>
      public void Init(GatewayEditType gateways, DnsConfig dnsConfig, IpRouteConfig consoleRouteConfig,
         IpRouteConfig hostRouteConfig, NetworkInfo networkInfo, NetCapabilities capabilities, bool isEmbeddedESX)
      {
         mGateways = gateways;
         mDnsConfig = dnsConfig;
         mConsoleRouteConfig = consoleRouteConfig;
         mHostRouteConfig = hostRouteConfig;
         mGatewaysOnly = true;
         ShowValues();
      }

      /// <summary>
      /// Example: with mGateways 3 (both IPv4 gateways), Edits(IPv6VMkernel) tests 3 &amp; 8, which
      /// is 0, so it returns false.
      /// </summary>
      private bool Edits(GatewayEditType gateway)
      {
         return (mGateways & gateway) != 0;
      }

      private void ShowValues()
      {
         mIdentityGroup.Visible = !mGatewaysOnly;
         mDnsGroup.Visible = !mGatewaysOnly;
         // With no DNS config, the identity and DNS fields are not filled and the radios keep
         // their state; on a new dialog neither radio is checked, so the server boxes stay
         // disabled.
         if (mDnsConfig != null)
         {
            mHostNameText.Text = mDnsConfig.HostName;
            mDomainText.Text = mDnsConfig.DomainName;
            mDhcpRadio.Checked = mDnsConfig.Dhcp;
            mStaticRadio.Checked = !mDnsConfig.Dhcp;
            // Only the first two server addresses are shown, and the DNS config built on OK holds
            // just what these two boxes contain.
            string[] addresses = Strings(mDnsConfig.Address);
            mPreferredDnsText.Text = addresses.Length > 0 ? addresses[0] : "";
            mAlternateDnsText.Text = addresses.Length > 1 ? addresses[1] : "";
            // Search domains are shown separated by spaces; ApplyChanges also accepts commas and
            // semicolons when splitting them back.
            mSearchDomainsText.Text = string.Join(" ", Strings(mDnsConfig.SearchDomain));
         }
         mConsoleIPv4Text.Text = mConsoleRouteConfig == null ? "" : mConsoleRouteConfig.DefaultGateway;
         mConsoleIPv6Text.Text = mConsoleRouteConfig == null ? "" : mConsoleRouteConfig.IpV6DefaultGateway;
         mVmkIPv4Text.Text = mHostRouteConfig == null ? "" : mHostRouteConfig.DefaultGateway;
         mVmkIPv6Text.Text = mHostRouteConfig == null ? "" : mHostRouteConfig.IpV6DefaultGateway;
         // A box is enabled only when its gateway is edited and its route config exists, which
         // lets ApplyChanges write to the config without a null check.
         mConsoleIPv4Text.Enabled = Edits(GatewayEditType.IPv4ServiceConsole) && mConsoleRouteConfig != null;
         mConsoleIPv6Text.Enabled = Edits(GatewayEditType.IPv6ServiceConsole) && mConsoleRouteConfig != null;
         mVmkIPv4Text.Enabled = Edits(GatewayEditType.IPv4VMkernel) && mHostRouteConfig != null;
         mVmkIPv6Text.Enabled = Edits(GatewayEditType.IPv6VMkernel) && mHostRouteConfig != null;
         UpdateDnsEnablement();
      }

      /// <summary>
      /// Turns a server string array that may be null into a plain array, empty for null, so
      /// callers can test Length before indexing.
      /// </summary>
      private static string[] Strings(QuabeVia.StringArray array)
      {
         System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>();
         if (array != null)
         {
            foreach (string s in array)
            {
               strings.Add(s);
            }
         }
         return strings.ToArray();
      }

      private void UpdateDnsEnablement()
      {
         // The search domains box stays enabled in both states; only the server addresses depend
         // on the static choice.
         mPreferredDnsText.Enabled = mStaticRadio.Checked;
         mAlternateDnsText.Enabled = mStaticRadio.Checked;
      }

      protected override bool ValidateForm()
      {
         // Gateways are checked first, IPv4 boxes against the IPv4 rule and IPv6 boxes against the
         // IPv6 rule. A disabled or blank box passes, so clearing a gateway is allowed. The first
         // failure shows its message and ends the check.
         TextBox[] v4 = { mConsoleIPv4Text, mVmkIPv4Text };
         TextBox[] v6 = { mConsoleIPv6Text, mVmkIPv6Text };
         foreach (TextBox box in v4)
         {
            if (box.Enabled && box.Text.Trim().Length > 0 && !NetworkAddress.ValidateIPv4Address(box.Text.Trim(), false))
            {
               return Invalid("HostConfig.FormDNSConfig.InvalidGateway", box);
            }
         }
         foreach (TextBox box in v6)
         {
            if (box.Enabled && box.Text.Trim().Length > 0 && !NetworkAddress.ValidateIPv6Address(box.Text.Trim(), false))
            {
               return Invalid("HostConfig.FormDNSConfig.InvalidGateway", box);
            }
         }
         if (!mGatewaysOnly)
         {
            // The host name is required only when the identity group is shown; the domain may be
            // empty.
            if (mHostNameText.Text.Trim().Length == 0)
            {
               return Invalid("HostConfig.FormDNSConfig.EmptyHostName", mHostNameText);
            }
            foreach (TextBox box in new[] { mPreferredDnsText, mAlternateDnsText })
            {
               string text = box.Text.Trim();
               // A DNS server may be either address family, so it fails only when it is neither a
               // valid IPv4 nor a valid IPv6 address.
               if (box.Enabled && text.Length > 0 && !NetworkAddress.ValidateIPv4Address(text, false)
                     && !NetworkAddress.ValidateIPv6Address(text, false))
               {
                  return Invalid("HostConfig.FormDNSConfig.InvalidDnsServer", box);
               }
            }
         }
         return true;
      }

      private bool Invalid(string messageId, TextBox box)
      {
         // The message resource is a format string whose first argument is the trimmed text that
         // failed; focus then moves to that box.
         Dialogs.ShowError(this, string.Format(Resource.GetString(messageId), box.Text.Trim()));
         box.Focus();
         return false;
      }

      /// <summary>
      /// The edited gateways go into the route configs. Opened from the page, the DNS settings
      /// and the route configs that changed are then sent to the host.
      /// </summary>
      protected override void ApplyChanges()
      {
         // Snapshots are taken before the gateways are written so that IsEquivalent can detect
         // changes later, because the edits below change these same objects.
         IpRouteConfig consoleBefore = mConsoleRouteConfig == null ? null : (IpRouteConfig)mConsoleRouteConfig.ValueClone();
         IpRouteConfig hostBefore = mHostRouteConfig == null ? null : (IpRouteConfig)mHostRouteConfig.ValueClone();
         if (mConsoleIPv4Text.Enabled)
         {
            mConsoleRouteConfig.DefaultGateway = mConsoleIPv4Text.Text.Trim();
         }
         if (mConsoleIPv6Text.Enabled)
         {
            mConsoleRouteConfig.IpV6DefaultGateway = mConsoleIPv6Text.Text.Trim();
         }
         if (mVmkIPv4Text.Enabled)
         {
            mHostRouteConfig.DefaultGateway = mVmkIPv4Text.Text.Trim();
         }
         if (mVmkIPv6Text.Enabled)
         {
            mHostRouteConfig.IpV6DefaultGateway = mVmkIPv6Text.Text.Trim();
         }
         // Gateways-only mode ends here, leaving the caller to send the edited route configs.
         if (mGatewaysOnly || mNetworkSystem == null)
         {
            return;
         }

         // A new DNS config is built from the boxes instead of editing mDnsConfig, so the stored
         // one remains the before-state for the comparison below.
         DnsConfig dns = DnsConfig.NewInstance();
         dns.HostName = mHostNameText.Text.Trim();
         dns.DomainName = mDomainText.Text.Trim();
         dns.Dhcp = mDhcpRadio.Checked;
         // With DHCP, the address list stays empty even if the server boxes hold text.
         if (!dns.Dhcp)
         {
            foreach (TextBox box in new[] { mPreferredDnsText, mAlternateDnsText })
            {
               if (box.Text.Trim().Length > 0)
               {
                  dns.Address.Append(box.Text.Trim());
               }
            }
         }
         // Example: "a.com, b.com;c.com" gives a.com, b.com and c.com; RemoveEmptyEntries drops
         // the empty piece between the comma and the space.
         foreach (string domain in mSearchDomainsText.Text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
         {
            dns.SearchDomain.Append(domain);
         }
         // Each of the three updates is sent only when its value differs from the before-state,
         // and a missing DNS config always counts as changed.
         if (mDnsConfig == null || !dns.IsEquivalent(mDnsConfig))
         {
            mNetworkSystem.UpdateDnsConfig(dns);
         }
         // A null snapshot means there was no route config, so nothing is sent for it.
         if (hostBefore != null && !mHostRouteConfig.IsEquivalent(hostBefore))
         {
            mNetworkSystem.UpdateIpRouteConfig(mHostRouteConfig);
         }
         if (consoleBefore != null && !mConsoleRouteConfig.IsEquivalent(consoleBefore))
         {
            mNetworkSystem.UpdateConsoleIpRouteConfig(mConsoleRouteConfig);
         }
      }

      private void BuildControls()
      {
         SuspendLayout();
         const int labelWidth = 150;
         int y = 8;
         mIdentityGroup.Text = Resource.GetString("HostConfig.DNSConfig.HostIdentification");
         mIdentityGroup.Location = new Point(8, y);
         mIdentityGroup.Size = new Size(420, 78);
         AddRow(mIdentityGroup, "HostConfig.DNSConfig.DNSName", mHostNameText, 20, labelWidth);
         AddRow(mIdentityGroup, "HostConfig.DNSConfig.Domain", mDomainText, 46, labelWidth);
         // Groups are stacked 6 pixels apart: identity starts at 8 and ends at 86, DNS starts at
         // 92 and ends at 248, and gateways start at 254 and end at 384.
         y = mIdentityGroup.Bottom + 6;

         mDnsGroup.Text = Resource.GetString("HostConfig.DNSConfig.DNSServers");
         mDnsGroup.Location = new Point(8, y);
         mDnsGroup.Size = new Size(420, 156);
         mDhcpRadio.Text = Resource.GetString("HostConfig.FormDNSConfig.ObtainDnsAutomatically");
         mDhcpRadio.Location = new Point(10, 18);
         mDhcpRadio.AutoSize = true;
         mStaticRadio.Text = Resource.GetString("HostConfig.FormDNSConfig.UseDnsAddresses");
         mStaticRadio.Location = new Point(10, 40);
         mStaticRadio.AutoSize = true;
         mDhcpRadio.CheckedChanged += delegate { UpdateDnsEnablement(); };
         mStaticRadio.CheckedChanged += delegate { UpdateDnsEnablement(); };
         mDnsGroup.Controls.Add(mDhcpRadio);
         mDnsGroup.Controls.Add(mStaticRadio);
         AddRow(mDnsGroup, "HostConfig.DNSConfig.PrefDNSServer", mPreferredDnsText, 64, labelWidth);
         AddRow(mDnsGroup, "HostConfig.DNSConfig.AltDNSServer", mAlternateDnsText, 90, labelWidth);
         AddRow(mDnsGroup, "HostConfig.DNSConfig.SearchDomains", mSearchDomainsText, 122, labelWidth);
         y = mDnsGroup.Bottom + 6;

         mGatewaysGroup.Text = Resource.GetString("HostConfig.DNSConfig.DefaultGateways");
         mGatewaysGroup.Location = new Point(8, y);
         mGatewaysGroup.Size = new Size(420, 130);
         AddRow(mGatewaysGroup, "HostConfig.DNSConfig.ServiceConsoleIPv4", mConsoleIPv4Text, 20, labelWidth);
         AddRow(mGatewaysGroup, "HostConfig.DNSConfig.VMkernelIPv4", mVmkIPv4Text, 46, labelWidth);
         AddRow(mGatewaysGroup, "HostConfig.DNSConfig.ServiceConsoleIPv6", mConsoleIPv6Text, 72, labelWidth);
         AddRow(mGatewaysGroup, "HostConfig.DNSConfig.VMkernelIPv6", mVmkIPv6Text, 98, labelWidth);

         Controls.Add(mIdentityGroup);
         Controls.Add(mDnsGroup);
         Controls.Add(mGatewaysGroup);
         // Example: the gateways group bottom of 384 gives a client height of 432, leaving 48
         // pixels below the last group.
         ClientSize = new Size(436, mGatewaysGroup.Bottom + 48);
         ResumeLayout(false);
      }

      /// <summary>
      /// The parent's width must be set before this is called, because the box width is derived
      /// from it: a 420-wide group gives a box 258 wide at x 150, after a label 136 wide.
      /// </summary>
      private static void AddRow(Control parent, string labelId, TextBox box, int top, int labelWidth)
      {
         Label label = new Label();
         label.Text = Resource.GetString(labelId);
         label.Location = new Point(10, top + 3);
         label.Size = new Size(labelWidth - 14, 16);
         box.Location = new Point(labelWidth, top);
         box.Width = parent.Width - labelWidth - 12;
         parent.Controls.Add(label);
         parent.Controls.Add(box);
      }
   }
}
