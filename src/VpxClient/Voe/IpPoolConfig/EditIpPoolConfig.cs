/*
 * Loads an IP pool into a tabbed dialog through the IpPool setter, lets the user edit IPv4, IPv6,
 * DHCP, DNS, proxy and network association settings, and writes them back only when OK succeeds.
 * mOk_Click runs its checks in a fixed order: name present, name unique among existing pools, the
 * IPv4 and IPv6 sub-controls, DNS domain, host prefix, search path, then both DNS server lists.
 * After all of these pass, it asks about networks that are already associated with another pool.
 * Each validation failure goes through ValidationError, which selects the tab, focuses the field
 * and shows a message. mIpPool is shared state: the setter reads it, the uniqueness and
 * association checks compare against it by reference, and OK creates or mutates it before setting
 * DialogResult.
 */
namespace VpxClient.Voe.IpPoolConfig
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Text.RegularExpressions;
   using System.Windows.Forms;
   using QuabeVia;

   using VpxClientCommon.Util;

   using Vmomi;
   using Vmomi.VApp;

   /// <summary>
   /// Dialog that edits an IP pool in place or creates one when given null. IpPool holds the result
   /// only after OK passes every check.
   /// </summary>
   public class EditIpPoolConfig : Form
   {
      #region UI
      private IContainer components;
      private Button mOk;
      private Button mCancel;
      private TabControl mTabControl;
      private TabPage mIpV4TabPage;
      private TabPage mDhcpTabPage;
      private TabPage mDnsTabPage;
      private TabPage mProxyTabPage;

      /// <summary>
      /// Owns the IPv4 fields. It is filled by SetIpPool, checked by ValidateConfig and written
      /// back by UpdateIpPool, and mIpV6Config follows the same three steps.
      /// </summary>
      private IpV4ConfigControl mIpV4Config;

      private IpV6ConfigControl mIpV6Config;

      private CheckBox mDhcpIpv4CheckBox;
      private TextBox mHttpProxyTextBox;
      private Label mHttpProxyLabel;
      private TextBox mDnsSearchPath;
      private Label staticDnsSearchPath;
      private Label mDnsServerIpv4Label;
      private TextBox mHostPrefix;
      private Label mHostPrefixLabel;
      private TextBox mDnsDomain;
      private Label mDnsDomainLabel;
      private Label mDhcpDescriptionLabel;
      private TextBox mDnsServerIpv4;
      private Button mHelpButton;
      private Label mHttpDescriptionLabel;
      private TabPage mIpV6TabPage;
      private CheckBox mDhcpIpv6CheckBox;
      private TextBox mDnsServerIpv6;
      private Label mDnsServerIpv6Label;
      private Label mDnsServersDescription;
      private Label mNameLabel;
      private TextBox mNameTextBox;
      private TabPage mAssociationPage;
      /// <summary>
      /// Holds the association list shown on the last tab. The constructor initializes it, the
      /// override prompt scans its NetworkAssociations, and OK stores that same list into the pool.
      /// </summary>
      private EditNetworkAssociationControl mAssociations;
      #endregion

      /// <summary>
      /// Must not be null: both the name check and the override check iterate it. The edited pool
      /// is matched by reference, not by name.
      /// </summary>
      Vmomi.VApp.IpPoolArray mExistingPools;
      Vmomi.NetworkArray mDatacenterNetworks;
      /// <summary>
      /// Null for a new pool until OK passes every check. It is used by reference identity, so the
      /// pool being edited is skipped in both the name and the association checks.
      /// </summary>
      Vmomi.VApp.IpPool mIpPool;

      /// <summary>
      /// Asserts in debug builds. Leaves mExistingPools null, so pressing OK would throw when the
      /// name check iterates it.
      /// </summary>
      public EditIpPoolConfig()
      {
         VpxDebug.Assert(false, "Wrong ctor called for EditIpPoolConfig");
         this.InitializeComponent();
         this.IpPool = null;
      }

      /// <summary>
      /// ipPool may be null to create a pool. The caption, the field values and the association
      /// control all follow from that choice.
      /// </summary>
      public EditIpPoolConfig(Vmomi.VApp.IpPool ipPool, Vmomi.VApp.IpPoolArray existingPools, Vmomi.NetworkArray datacenterNetworks)
      {
         this.InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         // The setter fills the controls, so it must run after InitializeComponent.
         this.IpPool = ipPool;
         // The IpPool setter does not read these two fields, so assigning them after it does not
         // affect the loaded values.
         mExistingPools = existingPools;
         mDatacenterNetworks = datacenterNetworks;

         if (ipPool == null)
         {
            Text = VpxClient.Common.Localization.Resource.GetString(
               "Form.EditIpPoolConfig.CaptionNew");
         }
         else
         {
            // The caption shows the pool name after UnescapeSpecialCharacters, the same form that
            // the name box displays.
            Text = string.Format(
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.Caption"),
         VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(ipPool.Name));
         }

         mDhcpDescriptionLabel.Text = VpxClient.Common.Localization.Resource.GetString(
            "Form.EditIpPoolConfig.DhcpDescription");

         mHttpDescriptionLabel.Text = VpxClient.Common.Localization.Resource.GetString(
            "Form.EditIpPoolConfig.HttpDescription");

         // Receives the original ipPool, which is null for a new pool, together with the
         // datacenter networks to choose from.
         mAssociations.Initialize(ipPool, datacenterNetworks);
      }

      /// <summary>
      /// The getter returns the object that OK mutates, so a caller that passed in an existing pool
      /// sees the edits on that same object after OK.
      /// </summary>
      public Vmomi.VApp.IpPool IpPool
      {
         get { return mIpPool;  }
         // A null pool clears every field, and a missing IPv4 or IPv6 config clears its DHCP box.
         set
         {
            mIpPool = value;

            // Both sub-controls receive the pool, null included, so they clear or fill their own
            // fields before the DHCP boxes are set.
            mIpV4Config.SetIpPool(mIpPool);
            mIpV6Config.SetIpPool(mIpPool);

            if (mIpPool != null &&
                mIpPool.Ipv4Config != null)
            {
               // DhcpServerAvailable is nullable; unset shows as unchecked.
               mDhcpIpv4CheckBox.Checked =
                  mIpPool.Ipv4Config.DhcpServerAvailable ?? false;
            }
            else
            {
               mDhcpIpv4CheckBox.Checked = false;
            }

            if (mIpPool != null &&
                mIpPool.Ipv6Config != null)
            {
               mDhcpIpv6CheckBox.Checked =
                  mIpPool.Ipv6Config.DhcpServerAvailable ?? false;
            }
            else
            {
               mDhcpIpv6CheckBox.Checked = false;
            }

            if (mIpPool != null)
            {
               // On OK, the trimmed text from this box is assigned back to Name directly.
               mNameTextBox.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mIpPool.Name);

               if (mIpPool.DnsDomain != null)
               {
                  mDnsDomain.Text = mIpPool.DnsDomain;
               }
               else
               {
                  mDnsDomain.Text = "";
               }

               if (mIpPool.HostPrefix != null)
               {
                  mHostPrefix.Text = mIpPool.HostPrefix;
               }
               else
               {
                  mHostPrefix.Text = "";
               }

               if (mIpPool.DnsSearchPath != null)
               {
                  mDnsSearchPath.Text = mIpPool.DnsSearchPath;
               }
               else
               {
                  mDnsSearchPath.Text = "";
               }

               mDnsServerIpv4.Text = GetDnsServerString(mIpPool.Ipv4Config);
               mDnsServerIpv6.Text = GetDnsServerString(mIpPool.Ipv6Config);

               if (mIpPool.HttpProxy != null)
               {
                  mHttpProxyTextBox.Text = mIpPool.HttpProxy;
               }
               else
               {
                  mHttpProxyTextBox.Text = "";
               }
            }
            else
            {
               mNameTextBox.Text = "";
               mDnsDomain.Text = "";
               mHostPrefix.Text = "";
               mDnsSearchPath.Text = "";
               mDnsServerIpv4.Text = "";
               mDnsServerIpv6.Text = "";
               mHttpProxyTextBox.Text = "";
            }
         }
      }

      /// <summary>
      /// Returns "" for a null config or an empty list. A list holding one empty string, as
      /// ValidateDnsServers produces for a blank box, also joins to "", so a cleared box reloads
      /// blank.
      /// </summary>
      private string GetDnsServerString(Vmomi.VApp.IpPool.IpPoolConfigInfo ipPoolConfig)
      {
         // A non-null config is assumed to have a non-null Dns list.
         if (ipPoolConfig == null ||
             ipPoolConfig.Dns.Count == 0)
         {
            return string.Empty;
         }

         // Copies the entries into a plain string[] so that string.Join can concatenate them.
         string[] text = new string[ipPoolConfig.Dns.Count];
         for (int i = 0; i < ipPoolConfig.Dns.Count; i++)
         {
            text[i] = ipPoolConfig.Dns[i];
         }

         return string.Join(", ", text);
      }

      /// <summary>
      /// Stops at the first bad token. On false, dnsAddresses may hold the entries accepted before
      /// it, and callers drop it.
      /// </summary>
      private bool ValidateDnsServers(
            string text, bool ipv4, out StringArray dnsAddresses)
      {
         // A fresh list is made on every call, so a failed earlier attempt leaves nothing behind.
         dnsAddresses = new StringArray();
         // Trim makes a whitespace-only box count as empty. The result is then a list with one
         // empty-string entry, not a list with zero entries.
         if (text.Trim().Length == 0)
         {
            // Empty textbox is ok and means "unset DnsServers".
            dnsAddresses.Append(string.Empty);
            return true;
         }

         string[] tokens = text.Split(new char[]{ ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
         foreach (string t in tokens)
         {
            string address = t.Trim();
            System.Net.IPAddress ip;
            if (!System.Net.IPAddress.TryParse(address, out ip))
            {
               return false;
            }

            var family = ip.AddressFamily;
            // Each box accepts only its own family, so an IPv6 address in the IPv4 box fails.
            if ((ipv4 && family != System.Net.Sockets.AddressFamily.InterNetwork) ||
                (!ipv4 && family != System.Net.Sockets.AddressFamily.InterNetworkV6))
            {
               return false;
            }

            // Stores the trimmed text as typed, not a normalized form of the parsed address.
            dnsAddresses.Append(address);
         }

         return true;
      }

      // Label must be 1-63 octets consisting of hyphens, upper and
      // lowercase letters, and digits "0" through "9". Labels must be separated
      // by ".".
      // Along with adhering to the syntax above, the following restrictions are 
      // placed on labels:
      //
      //    *  The first character of a label _must_ be a letter or a digit. 
      //    *  The last character of a label cannot be a hyphen (but can be a digit). 
      //    *  Punctuation other than "-" and "." is not allowed.
      private bool ValidateLabel(string label, bool isPrefix)
      {
         // Length is counted in chars. The regex admits only ASCII letters, digits and hyphens, so
         // for any label that passes, chars equal octets.
         if (label.Length > 63)
         {
            return false;
         }

         // An empty label passes the checks up to here and is then rejected by the regex.
         if (label.StartsWith("-"))
         {
            return false;
         }

         // Only a host prefix may end with a hyphen.
         if (!isPrefix && label.EndsWith("-"))
         {
            return false;
         }

         // The "+" rejects an empty label, so a doubled or trailing dot fails.
         Regex r = new Regex("^[-a-zA-Z0-9]+$");

         // A new Regex is built on every call. For example, "web-01" matches, while "web_01" fails
         // on the underscore.
         return r.IsMatch(label);
      }

      /// <summary>
      /// Every dot-separated label is checked with isPrefix false, so no label of a DNS name may
      /// end with a hyphen.
      /// </summary>
      private bool ValidateDnsName(string dns)
      {
         // "example.com." splits into "example", "com" and "", and the empty label fails the
         // check.
         string[] labels = dns.Split(new char[]{ '.' });
         foreach (string label in labels)
         {
            if (!ValidateLabel(label, false /* isPrefix */))
            {
               return false;
            }
         }

         return true;
      }

      private bool ValidateDnsDomain()
      {
         // Reads the text box directly rather than the pool, so it checks what the user typed.
         string domain = mDnsDomain.Text.Trim();
         if (domain.Length == 0)
         {
            // ok - this means unset
            return true;
         }

         // The limit applies to the trimmed text, dots included.
         if (domain.Length > 255)
         {
            // violates DNS spec
            return false;
         }

         // For example, "corp.example.com" passes, while "corp-.example.com" fails because the
         // label "corp-" ends with a hyphen.
         return ValidateDnsName(domain);
      }

      private bool ValidateDnsSearchPath()
      {
         string dnsSearchPath = mDnsSearchPath.Text.Trim();
         if (dnsSearchPath == string.Empty)
         {
            // ok - this means unset
            return true;
         }

         // Uses the same separators as the DNS server boxes, so "a.com b.com;c.com" yields three
         // names, each checked as a full DNS name.
         string[] names = dnsSearchPath.Split(new char[]{ ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
         foreach (string name in names)
         {
            if (!ValidateDnsName(name))
            {
               return false;
            }
         }

         return true;
      }

      private bool ValidateHostPrefix()
      {
         string label = mHostPrefix.Text.Trim();
         if (string.Empty == label)
         {
            // ok - this means unset
            return true;
         }

         // Checked as one label with isPrefix true, so "vm-" passes, "-vm" fails on the leading
         // hyphen and "vm.x" fails the regex on the dot.
         return ValidateLabel(label, true /* isPrefix */);
      }

      /// <summary>
      /// Sets name to the matching association's NetworkName from the other pool when true, and to
      /// null when false.
      /// </summary>
      private bool IsNetworkAssociatedWithOtherPool(Vmomi.Network network, out string name)
      {
         foreach (Vmomi.VApp.IpPool pool in mExistingPools)
         {
            // Skips the pool being edited. For a new pool mIpPool is null, so every existing pool
            // is checked.
            if (mIpPool != pool)
            {
               // Each other pool's NetworkAssociation must be non-null, since it is iterated
               // without a check.
               foreach (Vmomi.VApp.IpPool.Association assoc in pool.NetworkAssociation)
               {
                  // Returns the first match only; the caller needs just one name per network.
                  if (network == assoc.Network)
                  {
                     name = assoc.NetworkName;
                     return true;
                  }
               }
            }
         }

         name = null;
         return false;
      }

      /// <summary>
      /// Returns true without prompting when no chosen network belongs to another pool. Otherwise
      /// it returns true only if the user confirms the warning.
      /// </summary>
      private bool ConfirmNetworkAssociationOverrides()
      {
         var names = new List<string>();
         string name;
         foreach (Vmomi.VApp.IpPool.Association assoc in mAssociations.NetworkAssociations)
         {
            VpxDebug.Assert(assoc.Network != null);
            if (IsNetworkAssociatedWithOtherPool(assoc.Network, out name))
            {
               // One name is added per association in this dialog that another pool also holds.
               names.Add(name);
            }
         }

         if (names.Count == 0)
         {
            return true;
         }

         string msg;
         if (names.Count == 1)
         {
            msg = string.Format(
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.OverrideMessageSingular"), names[0]);
         }
         else
         {
            // Lists one network per line in the plural message.
            string networks = string.Join("\r\n", names.ToArray());
            msg = string.Format(
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.OverrideMessagePlural"), networks);
         }

         string caption = VpxClient.Common.Localization.Resource.GetString(
         "Form.EditIpPoolConfig.OverrideCaption");

         // Cancel is the default button, so pressing Enter declines the takeover. Only OK returns
         // true.
         return System.Windows.Forms.DialogResult.OK == Dialogs.ShowWarning(
            msg, 
            caption,
            MessageBoxButtons.OKCancel, 
            MessageBoxDefaultButton.Button2);
      }

      /// <summary>
      /// control must be non-null, since it is focused unconditionally. tabPage may be null for
      /// controls that sit outside the tabs.
      /// </summary>
      private void ValidationError(System.Windows.Forms.TabPage tabPage,
         System.Windows.Forms.Control control,
         string message)
      {
         // Switches tabs so the focused control is visible. The name box sits outside the tabs, so
         // it passes null.
         if (tabPage != null && this.mTabControl.SelectedTab != tabPage)
         {
            this.mTabControl.SelectTab(tabPage);
         }

         control.Focus();
         // Callers return right after this call without setting DialogResult, so the dialog stays
         // open for correction.
         Dialogs.ShowError(message);
      }

      /// <summary>
      /// mOk has no DialogResult of its own, so the form closes only when DialogResult is set at
      /// the end of this method. Every early return keeps the dialog open with the user's edits
      /// intact.
      /// </summary>
      private void mOk_Click(object sender, EventArgs e)
      {
         // Trimming makes a whitespace-only name count as empty.
         if (this.mNameTextBox.Text.Trim() == string.Empty)
         {
            this.ValidationError(null, this.mNameTextBox,
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditNetworkConfig.NameEmptyError"));
            return;
         }

         foreach (Vmomi.VApp.IpPool ipPool in mExistingPools)
         {
            // Case-sensitive, so "Pool" and "pool" count as different names.
            if (this.mIpPool != ipPool &&
               this.mNameTextBox.Text.Trim() == ipPool.Name)
            {
               this.ValidationError(null, this.mNameTextBox,
                  VpxClient.Common.Localization.Resource.GetString(
                     "Form.EditNetworkConfig.NameNotUniqueError"));
               return;
            }
         }

         string error;
         System.Windows.Forms.Control focusControl;
         // Checks run tab by tab and stop at the first failure, so only one error is shown at a
         // time.
         if (!mIpV4Config.ValidateConfig(out error, out focusControl))
         {
            // The sub-control chooses which of its fields gets focus and supplies the error text.
            ValidationError(mIpV4TabPage, focusControl, error);
            return;
         }

         if (!mIpV6Config.ValidateConfig(out error, out focusControl))
         {
            ValidationError(mIpV6TabPage, focusControl, error);
            return;
         }

         // DNS tab checks run in this order: domain, prefix, search path, then the two server
         // lists. The first failure is the one reported.
         if (!ValidateDnsDomain())
         {
            this.ValidationError(this.mDnsTabPage, this.mDnsDomain,
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.DnsDomainError"));
            return;
         }

         if (!ValidateHostPrefix())
         {
            this.ValidationError(this.mDnsTabPage, this.mHostPrefix,
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.HostPrefixError"));
            return;
         }

         if (!ValidateDnsSearchPath())
         {
            this.ValidationError(this.mDnsTabPage, this.mDnsSearchPath,
               VpxClient.Common.Localization.Resource.GetString(
                  "Form.EditIpPoolConfig.DnsSearchPathError"));
            return;
         }

         StringArray nativeDnsV4;
         // The parsed list is kept in nativeDnsV4 and written to the pool later, so the box is
         // parsed only once.
         if (!ValidateDnsServers(mDnsServerIpv4.Text, true, out nativeDnsV4))
         {
            ValidationError(mDnsTabPage, mDnsServerIpv4,
               VpxClient.Common.Localization.Resource.GetString(
               "Form.EditIpPoolConfig.DnsServerIpv4Error"));
            return;
         }

         StringArray nativeDnsV6;
         if (!ValidateDnsServers(mDnsServerIpv6.Text, false, out nativeDnsV6))
         {
            ValidationError(mDnsTabPage, mDnsServerIpv6, 
               VpxClient.Common.Localization.Resource.GetString(
               "Form.EditIpPoolConfig.DnsServerIpv6Error"));
            return;
         }

         // Asked only after every field is valid, so the user is not asked to confirm and then
         // shown an error.
         if(!ConfirmNetworkAssociationOverrides())
         {
            // Declining leaves the dialog open. The pool is not yet touched, and the fields keep
            // the user's input.
            return;
         }

         // Created only after validation and confirmation, so Cancel or a failed check leaves a
         // new dialog's IpPool null. An existing pool is changed directly from here on.
         if (mIpPool == null)
         {
            mIpPool = new Vmomi.VApp.IpPool();
         }

         // Assigns the trimmed name, the same text that passed the emptiness and uniqueness
         // checks.
         mIpPool.Name = this.mNameTextBox.Text.Trim();
         mIpV4Config.UpdateIpPool(mIpPool);
         // UpdateIpPool must leave Ipv4Config non-null, since it is dereferenced here. Setting
         // DHCP and DNS after that call keeps these values even if it replaces the config.
         mIpPool.Ipv4Config.DhcpServerAvailable = mDhcpIpv4CheckBox.Checked;
         // A blank box stores the one-entry list holding "" that ValidateDnsServers returns for
         // empty input.
         mIpPool.Ipv4Config.Dns = nativeDnsV4;
         mIpV6Config.UpdateIpPool(mIpPool);
         // Same rule as IPv4: Ipv6Config must be non-null after UpdateIpPool.
         mIpPool.Ipv6Config.DhcpServerAvailable = mDhcpIpv6CheckBox.Checked;
         mIpPool.Ipv6Config.Dns = nativeDnsV6;
         // Blank fields are stored as empty strings, not null. The setter shows null and empty the
         // same way.
         mIpPool.DnsDomain = this.mDnsDomain.Text.Trim();
         mIpPool.HostPrefix = this.mHostPrefix.Text.Trim();
         mIpPool.DnsSearchPath = this.mDnsSearchPath.Text.Trim();
         mIpPool.HttpProxy = this.mHttpProxyTextBox.Text.Trim();
         // Stores the control's list as it stands after the override prompt, including networks
         // that other pools also list.
         mIpPool.NetworkAssociation = mAssociations.NetworkAssociations;
         // Setting DialogResult closes a modal form. This line is the only path in this code that
         // yields OK.
         this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         string helpTag;
         TabPage page = mTabControl.SelectedTab;
         // The IPv4 and IPv6 tabs share one help topic, and every other listed tab has its own.
         if (page == mIpV4TabPage || page == mIpV6TabPage)
         {
            helpTag = "IDH_VSERVICE_NETWORK_IP";
         }
         else if (page == mDhcpTabPage)
         {
            helpTag = "IDH_VSERVICE_NETWORK_DHCP";
         }
         else if (page == mDnsTabPage)
         {
            helpTag = "IDH_VSERVICE_NETWORK_DNS";
         }
         else if (page == mProxyTabPage)
         {
            helpTag = "IDH_VSERVICE_NETWORK_PROXY";
         }
         else if (page == mAssociationPage)
         {
            helpTag = "IDH_VSERVICE_NETWORK_ASSOC";
         }
         else
         {
            // A tab not listed here shows no help.
            VpxDebug.Assert(false, "Unknown tab page selected.");
            return;
         }

         // The tag is set on every path that reaches this call, because the unknown-tab branch
         // returns first.
         VmHelp.ShowHTMLHelp(helpTag);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            // Releases the components container when disposing is true, before the base Form
            // disposes the controls.
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Text, sizes and positions come from the form's resources through ApplyResources, so few
      /// visible properties are set here. AcceptButton is mOk, so Enter runs the full OK
      /// validation. CancelButton is mCancel, whose DialogResult Cancel closes the form with no
      /// handler, so Esc or Cancel leave a new dialog's IpPool null.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditIpPoolConfig));
         this.mOk = new System.Windows.Forms.Button();
         this.mCancel = new System.Windows.Forms.Button();
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mIpV4TabPage = new System.Windows.Forms.TabPage();
         this.mIpV4Config = new VpxClient.Voe.IpV4ConfigControl();
         this.mIpV6TabPage = new System.Windows.Forms.TabPage();
         this.mIpV6Config = new VpxClient.Voe.IpV6ConfigControl();
         this.mDhcpTabPage = new System.Windows.Forms.TabPage();
         this.mDhcpIpv6CheckBox = new System.Windows.Forms.CheckBox();
         this.mDhcpDescriptionLabel = new System.Windows.Forms.Label();
         this.mDhcpIpv4CheckBox = new System.Windows.Forms.CheckBox();
         this.mDnsTabPage = new System.Windows.Forms.TabPage();
         this.mDnsServersDescription = new System.Windows.Forms.Label();
         this.mDnsServerIpv6 = new System.Windows.Forms.TextBox();
         this.mDnsServerIpv6Label = new System.Windows.Forms.Label();
         this.mDnsServerIpv4 = new System.Windows.Forms.TextBox();
         this.mDnsSearchPath = new System.Windows.Forms.TextBox();
         this.staticDnsSearchPath = new System.Windows.Forms.Label();
         this.mDnsServerIpv4Label = new System.Windows.Forms.Label();
         this.mHostPrefix = new System.Windows.Forms.TextBox();
         this.mHostPrefixLabel = new System.Windows.Forms.Label();
         this.mDnsDomain = new System.Windows.Forms.TextBox();
         this.mDnsDomainLabel = new System.Windows.Forms.Label();
         this.mProxyTabPage = new System.Windows.Forms.TabPage();
         this.mHttpDescriptionLabel = new System.Windows.Forms.Label();
         this.mHttpProxyTextBox = new System.Windows.Forms.TextBox();
         this.mHttpProxyLabel = new System.Windows.Forms.Label();
         this.mAssociationPage = new System.Windows.Forms.TabPage();
         this.mAssociations = new VpxClient.Voe.IpPoolConfig.EditNetworkAssociationControl();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mNameLabel = new System.Windows.Forms.Label();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.mTabControl.SuspendLayout();
         this.mIpV4TabPage.SuspendLayout();
         this.mIpV6TabPage.SuspendLayout();
         this.mDhcpTabPage.SuspendLayout();
         this.mDnsTabPage.SuspendLayout();
         this.mProxyTabPage.SuspendLayout();
         this.mAssociationPage.SuspendLayout();
         this.SuspendLayout();
         // 
         // mOk
         // 
         resources.ApplyResources(this.mOk, "mOk");
         this.mOk.Name = "mOk";
         this.mOk.UseVisualStyleBackColor = true;
         this.mOk.Click += new System.EventHandler(this.mOk_Click);
         // 
         // mCancel
         // 
         resources.ApplyResources(this.mCancel, "mCancel");
         this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancel.Name = "mCancel";
         this.mCancel.UseVisualStyleBackColor = true;
         // 
         // mTabControl
         // 
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Controls.Add(this.mIpV4TabPage);
         this.mTabControl.Controls.Add(this.mIpV6TabPage);
         this.mTabControl.Controls.Add(this.mDhcpTabPage);
         this.mTabControl.Controls.Add(this.mDnsTabPage);
         this.mTabControl.Controls.Add(this.mProxyTabPage);
         this.mTabControl.Controls.Add(this.mAssociationPage);
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         // 
         // mIpV4TabPage
         // 
         this.mIpV4TabPage.Controls.Add(this.mIpV4Config);
         resources.ApplyResources(this.mIpV4TabPage, "mIpV4TabPage");
         this.mIpV4TabPage.Name = "mIpV4TabPage";
         this.mIpV4TabPage.UseVisualStyleBackColor = true;
         // 
         // mIpV4Config
         // 
         resources.ApplyResources(this.mIpV4Config, "mIpV4Config");
         this.mIpV4Config.Name = "mIpV4Config";
         // 
         // mIpV6TabPage
         // 
         this.mIpV6TabPage.Controls.Add(this.mIpV6Config);
         resources.ApplyResources(this.mIpV6TabPage, "mIpV6TabPage");
         this.mIpV6TabPage.Name = "mIpV6TabPage";
         this.mIpV6TabPage.UseVisualStyleBackColor = true;
         // 
         // mIpV6Config
         // 
         resources.ApplyResources(this.mIpV6Config, "mIpV6Config");
         this.mIpV6Config.Name = "mIpV6Config";
         // 
         // mDhcpTabPage
         // 
         this.mDhcpTabPage.Controls.Add(this.mDhcpIpv6CheckBox);
         this.mDhcpTabPage.Controls.Add(this.mDhcpDescriptionLabel);
         this.mDhcpTabPage.Controls.Add(this.mDhcpIpv4CheckBox);
         resources.ApplyResources(this.mDhcpTabPage, "mDhcpTabPage");
         this.mDhcpTabPage.Name = "mDhcpTabPage";
         this.mDhcpTabPage.UseVisualStyleBackColor = true;
         // 
         // mDhcpIpv6CheckBox
         // 
         resources.ApplyResources(this.mDhcpIpv6CheckBox, "mDhcpIpv6CheckBox");
         this.mDhcpIpv6CheckBox.Name = "mDhcpIpv6CheckBox";
         this.mDhcpIpv6CheckBox.UseVisualStyleBackColor = true;
         // 
         // mDhcpDescriptionLabel
         // 
         resources.ApplyResources(this.mDhcpDescriptionLabel, "mDhcpDescriptionLabel");
         this.mDhcpDescriptionLabel.Name = "mDhcpDescriptionLabel";
         // 
         // mDhcpIpv4CheckBox
         // 
         resources.ApplyResources(this.mDhcpIpv4CheckBox, "mDhcpIpv4CheckBox");
         this.mDhcpIpv4CheckBox.Name = "mDhcpIpv4CheckBox";
         this.mDhcpIpv4CheckBox.UseVisualStyleBackColor = true;
         // 
         // mDnsTabPage
         // 
         this.mDnsTabPage.Controls.Add(this.mDnsServersDescription);
         this.mDnsTabPage.Controls.Add(this.mDnsServerIpv6);
         this.mDnsTabPage.Controls.Add(this.mDnsServerIpv6Label);
         this.mDnsTabPage.Controls.Add(this.mDnsServerIpv4);
         this.mDnsTabPage.Controls.Add(this.mDnsSearchPath);
         this.mDnsTabPage.Controls.Add(this.staticDnsSearchPath);
         this.mDnsTabPage.Controls.Add(this.mDnsServerIpv4Label);
         this.mDnsTabPage.Controls.Add(this.mHostPrefix);
         this.mDnsTabPage.Controls.Add(this.mHostPrefixLabel);
         this.mDnsTabPage.Controls.Add(this.mDnsDomain);
         this.mDnsTabPage.Controls.Add(this.mDnsDomainLabel);
         resources.ApplyResources(this.mDnsTabPage, "mDnsTabPage");
         this.mDnsTabPage.Name = "mDnsTabPage";
         this.mDnsTabPage.UseVisualStyleBackColor = true;
         // 
         // mDnsServersDescription
         // 
         resources.ApplyResources(this.mDnsServersDescription, "mDnsServersDescription");
         this.mDnsServersDescription.Name = "mDnsServersDescription";
         // 
         // mDnsServerIpv6
         // 
         resources.ApplyResources(this.mDnsServerIpv6, "mDnsServerIpv6");
         this.mDnsServerIpv6.Name = "mDnsServerIpv6";
         // 
         // mDnsServerIpv6Label
         // 
         resources.ApplyResources(this.mDnsServerIpv6Label, "mDnsServerIpv6Label");
         this.mDnsServerIpv6Label.Name = "mDnsServerIpv6Label";
         // 
         // mDnsServerIpv4
         // 
         resources.ApplyResources(this.mDnsServerIpv4, "mDnsServerIpv4");
         this.mDnsServerIpv4.Name = "mDnsServerIpv4";
         // 
         // mDnsSearchPath
         // 
         resources.ApplyResources(this.mDnsSearchPath, "mDnsSearchPath");
         this.mDnsSearchPath.Name = "mDnsSearchPath";
         // 
         // staticDnsSearchPath
         // 
         resources.ApplyResources(this.staticDnsSearchPath, "staticDnsSearchPath");
         this.staticDnsSearchPath.Name = "staticDnsSearchPath";
         // 
         // mDnsServerIpv4Label
         // 
         resources.ApplyResources(this.mDnsServerIpv4Label, "mDnsServerIpv4Label");
         this.mDnsServerIpv4Label.Name = "mDnsServerIpv4Label";
         // 
         // mHostPrefix
         // 
         resources.ApplyResources(this.mHostPrefix, "mHostPrefix");
         this.mHostPrefix.Name = "mHostPrefix";
         // 
         // mHostPrefixLabel
         // 
         resources.ApplyResources(this.mHostPrefixLabel, "mHostPrefixLabel");
         this.mHostPrefixLabel.Name = "mHostPrefixLabel";
         // 
         // mDnsDomain
         // 
         resources.ApplyResources(this.mDnsDomain, "mDnsDomain");
         this.mDnsDomain.Name = "mDnsDomain";
         // 
         // mDnsDomainLabel
         // 
         resources.ApplyResources(this.mDnsDomainLabel, "mDnsDomainLabel");
         this.mDnsDomainLabel.Name = "mDnsDomainLabel";
         // 
         // mProxyTabPage
         // 
         this.mProxyTabPage.Controls.Add(this.mHttpDescriptionLabel);
         this.mProxyTabPage.Controls.Add(this.mHttpProxyTextBox);
         this.mProxyTabPage.Controls.Add(this.mHttpProxyLabel);
         resources.ApplyResources(this.mProxyTabPage, "mProxyTabPage");
         this.mProxyTabPage.Name = "mProxyTabPage";
         this.mProxyTabPage.UseVisualStyleBackColor = true;
         // 
         // mHttpDescriptionLabel
         // 
         resources.ApplyResources(this.mHttpDescriptionLabel, "mHttpDescriptionLabel");
         this.mHttpDescriptionLabel.Name = "mHttpDescriptionLabel";
         // 
         // mHttpProxyTextBox
         // 
         resources.ApplyResources(this.mHttpProxyTextBox, "mHttpProxyTextBox");
         this.mHttpProxyTextBox.Name = "mHttpProxyTextBox";
         // 
         // mHttpProxyLabel
         // 
         resources.ApplyResources(this.mHttpProxyLabel, "mHttpProxyLabel");
         this.mHttpProxyLabel.Name = "mHttpProxyLabel";
         // 
         // mAssociationPage
         // 
         this.mAssociationPage.Controls.Add(this.mAssociations);
         resources.ApplyResources(this.mAssociationPage, "mAssociationPage");
         this.mAssociationPage.Name = "mAssociationPage";
         this.mAssociationPage.UseVisualStyleBackColor = true;
         // 
         // mAssociations
         // 
         resources.ApplyResources(this.mAssociations, "mAssociations");
         this.mAssociations.Name = "mAssociations";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // mNameLabel
         resources.ApplyResources(this.mNameLabel, "mNameLabel");
         this.mNameLabel.Name = "mNameLabel";

         // mNameTextBox
         resources.ApplyResources(this.mNameTextBox, "mNameTextBox");
         this.mNameTextBox.Name = "mNameTextBox";

         // 
         // EditIpPoolConfig
         // 
         this.AcceptButton = this.mOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancel;
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.mNameLabel);
         this.Controls.Add(this.mTabControl);
         this.Controls.Add(this.mCancel);
         this.Controls.Add(this.mOk);
         this.Controls.Add(this.mHelpButton);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditIpPoolConfig";
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.mTabControl.ResumeLayout(false);
         this.mIpV4TabPage.ResumeLayout(false);
         this.mIpV6TabPage.ResumeLayout(false);
         this.mDhcpTabPage.ResumeLayout(false);
         this.mDhcpTabPage.PerformLayout();
         this.mDnsTabPage.ResumeLayout(false);
         this.mDnsTabPage.PerformLayout();
         this.mProxyTabPage.ResumeLayout(false);
         this.mProxyTabPage.PerformLayout();
         this.mAssociationPage.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
