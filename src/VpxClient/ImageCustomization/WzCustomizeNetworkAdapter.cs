/*
 * A modal Windows Forms dialog that edits one network adapter's IPv4 customization: the address
 * mode, subnet mask, two gateways, two DNS servers, an ordered list of DNS suffixes and two WINS
 * servers. The constructor copies a WzCustomizeIPAdapterData into the controls through the public
 * properties, and the same properties return the edited values. Radio-button change handlers keep
 * which fields are enabled, and the DNS mode, consistent with the chosen IP mode.
 * ValidateIPSettingsInput must pass before the OK button closes the dialog. When SetGuestOS is
 * given Linux, it drops the DNS and WINS tabs and the DNS group box, and the tab control's layout
 * handler resizes the form to fit what remains.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VpxClientCommon.Util;
using Vmomi.Option;
using Vmomi.Vm.Customization;
using System.Drawing;
using VpxClient.Common.Localization;

namespace VpxClient.ImageCustomization
{
   /// <summary>
   /// Network Adapter class
   /// </summary>
   public class WzCustomizeNetworkAdapter : System.Windows.Forms.Form
   {
      
      #region Constants
      /// <summary>
      /// The constructor applies this as the form width right after it shows the IPv4 panel.
      /// </summary>
      private const int IPV4_CONTROL_WIDTH = 419;
      private const int IPV6_CONTROL_WIDTH = 498;
      #endregion

      #region Private Member Variables
      /// <summary>
      /// Set by SetGuestOS. When true, validation skips the DNS and WINS checks and the layout
      /// handler keeps the DNS group box at zero height.
      /// </summary>
      private bool mIsLinux;
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel mPagePanel;
      private System.Windows.Forms.TabControl mTabControl;
      private System.Windows.Forms.TabPage mPageGeneral;
      private System.Windows.Forms.GroupBox mDNSGroupBox;
      private NetworkAddressInput mTxtDNS2;
      private NetworkAddressInput mTxtDNS1;
      private System.Windows.Forms.Label mLabelAlternateDNS;
      private System.Windows.Forms.Label mLabelPrimaryDNS;
      private System.Windows.Forms.RadioButton mRadioDNSManual;
      private System.Windows.Forms.RadioButton mRadioDNSDhcp;
      private System.Windows.Forms.GroupBox mIPv6GroupBox;
      private LinkLabelEx mRemoveLinkLabel;
      private LinkLabelEx mEditLinkLabel;
      private LinkLabelEx mAddLinkLabel;
      private NetworkAddressInput mDefGateway2;
      private NetworkAddressInput mDefGateway1;
      private System.Windows.Forms.Label mLabelGateway2;
      private ListViewEx mIPv6AddressesList;
      private System.Windows.Forms.Label mLabelGateway1;
      private System.Windows.Forms.Label mLableSingleIPv6Address;
      private System.Windows.Forms.Label mLabelIPv6PrefixLength;
      private NumericTextBox mSinglePrefixLength;
      private NetworkAddressInput mSingleIPv6AddressCtrl;
      private System.Windows.Forms.Label mLabelArgument;
      private System.Windows.Forms.TextBox mCustomArg;
      private System.Windows.Forms.RadioButton mRadioGenerate;
      private System.Windows.Forms.RadioButton mRadioIPrompt;
      private System.Windows.Forms.RadioButton mRadioIPDhcp;
      private System.Windows.Forms.CheckBox mMultipleCheckBox;
      private System.Windows.Forms.RadioButton mRadioIPManual;
      private TabPage mPageDNS;
      private System.Windows.Forms.TextBox mDNSSuffix;
      private System.Windows.Forms.Button mBtnUp;
      private System.Windows.Forms.ListBox mDNSSuffixes;
      private System.Windows.Forms.Label mLabelDnsText;
      private System.Windows.Forms.Button mBtnDown;
      private System.Windows.Forms.Button mBtnAdd;
      private System.Windows.Forms.Button mBtnRemove;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Panel mSingleIPv6Panel;
      private System.Windows.Forms.Panel mMultipleIPv6Panel;
      private System.Windows.Forms.Panel mIPv4Panel;
      private IPAddressEdit mIpCtrl;
      private System.Windows.Forms.Label mLabelIPAddress;
      private System.Windows.Forms.Label mLabelSubnetMask;
      private IPAddressEdit mSubnetMask;
      private System.Windows.Forms.Panel mOKCancelPanel;
      private Panel mMultipleCheckboxPanel;
      private TabPage mPageWins;
      private GroupBox mWinsGroupBox;
      private Label mLabelWINSPrimary;
      private Label mLabelWINSSecondary;
      private IPAddressEdit mPrimaryWINS;
      private IPAddressEdit mSecondaryWINS;
      private bool mAllowPrompt = true;
      private OptionManager mOptionManager;
      private Panel mPanelGateways;
      private Panel mRadioButtonsPanel;
      /// <summary>
      /// Vertical space the tab control uses beyond its two group boxes, measured once right after
      /// InitializeComponent. For example, a 360-pixel tab control holding 220- and 110-pixel group
      /// boxes gives 30. mTabControl_Layout adds it back when it sizes the form.
      /// </summary>
      private int tabOffset;
      /// <summary>
      /// Holds the last generator assigned through the IPv4Address setter. The getter does not read
      /// it and instead builds a new generator from the radio buttons.
      /// </summary>
      private IpGenerator mIpAddress;
      private ColumnHeaderEx mAddressHeader;
      #endregion

      #region Public properties
      public OptionManager OptionManager
      {
         set
         {
            mOptionManager = value;
            // The Generate radio and its label are enabled only when
            // Utilities.IsNameIPGeneratorTagPresent reports true for the new manager.
            UpdateCustomIPControls(Utilities.IsNameIPGeneratorTagPresent(mOptionManager));
         }
      }
      /// <summary>
      ///  Gets or sets the inet adress
      /// </summary>
      public IpGenerator IPv4Address
      {
         // Maps the checked IP radio button to a new generator object: DHCP, a FixedIp carrying
         // the address text, an UnknownIpGenerator for prompt, or a CustomIpGenerator carrying the
         // argument text. Buttons are tested in that order, and null is returned if none is
         // checked.
         get
         {
            if (mRadioIPDhcp.Checked == true)
            {
               return new DhcpIpGenerator();
            }
            if (mRadioIPManual.Checked == true)
            {
               FixedIp fixedIp = new FixedIp();
               fixedIp.IpAddress = mIpCtrl.AddressString;
               return fixedIp;
            }
            if (mRadioIPrompt.Checked)
            {
               return new UnknownIpGenerator();
            }
            if (mRadioGenerate.Checked == true)
            {
               CustomIpGenerator customnAdapterIpGenerator = new CustomIpGenerator();
               customnAdapterIpGenerator.Argument = mCustomArg.Text;
               return customnAdapterIpGenerator;
            }
            return null;
         }
         set
         {
            mIpAddress = value;
            // Only three buttons are cleared here and DHCP is left as it was, so a null value
            // keeps whatever DHCP state the form already had. Checking one button below unchecks
            // the others in the same panel automatically.
            mRadioIPManual.Checked = false;
            mRadioIPrompt.Checked = false;
            mRadioGenerate.Checked = false;
            if (mIpAddress == null)
               return;

            if (mIpAddress is DhcpIpGenerator)
            {
               mRadioIPDhcp.Checked = true;
            }
            else if (mIpAddress is FixedIp)
            {
               mRadioIPManual.Checked = true;
               mIpCtrl.AddressString = ((FixedIp)mIpAddress).IpAddress;
            }
            else if (mIpAddress is UnknownIpGenerator)
            {
               // Prompt is selected only when its radio is enabled. Otherwise the prompt setting
               // falls back to Manual, with whatever address the IP control already holds.
               if (mRadioIPrompt.Enabled == true)
               {
                  mRadioIPrompt.Checked = true;
               }
               else
               {
                  mRadioIPManual.Checked = true;
               }
            }
            else if (mIpAddress is CustomIpGenerator)
            {
               // The argument text is restored so that the getter returns the same argument while
               // Generate stays chosen.
               mRadioGenerate.Checked = true;
               mCustomArg.Text = ((CustomIpGenerator)mIpAddress).Argument;
            }
         }
      }

      /// <summary>
      /// Gets or sets the subnet mask
      /// </summary>
      public string SubnetMask
      {
         // The subnet mask and WINS properties use IPAddressEdit.AddressString, while the gateway
         // and DNS properties below go through NetworkAddressInput.NetworkAddress.
         get{return mSubnetMask.AddressString;}
         set{ mSubnetMask.AddressString = value;}
      }
      /// <summary>
      ///  Gets or sets mDefaultGateway1
      /// </summary>
      public string Gateway1
      {
         get { return mDefGateway1.NetworkAddress; }
         set { mDefGateway1.NetworkAddress = value; }
      }
      public string Gateway2
      {
         get { return mDefGateway2.NetworkAddress; }
         set { mDefGateway2.NetworkAddress = value; }
      }
      /// <summary>
      ///  Gets or sets the dns
      /// </summary>
      public string DNSServer1
      { 
         get { return mTxtDNS1.NetworkAddress; }
         set { mTxtDNS1.NetworkAddress = value; }
      }
      /// <summary>
      ///  Gets or sets the dns
      /// </summary>
      public string DNSServer2
      {
         get { return mTxtDNS2.NetworkAddress; }
         set { mTxtDNS2.NetworkAddress = value; }
      }

      /// <summary>
      /// Gets or sets the primary WINS server
      /// </summary>
      public string WINSServer1
      {
         get{return mPrimaryWINS.AddressString;}
         set{ mPrimaryWINS.AddressString = value;}
      }

      /// <summary>
      /// Gets or sets the secondary WINS server
      /// </summary>
      public string WINSServer2
      {
         get{return mSecondaryWINS.AddressString;}
         set{ mSecondaryWINS.AddressString = value;}
      }

      /// <summary>
      /// Gets or sets the DNS suffixes
      /// </summary>
      public StringCollection DNSSuffixes
      {
         get
         {
            // Returns a fresh copy of the list items as strings, in display order, so edits to the
            // returned collection do not touch the list box.
            StringCollection temp = new StringCollection();
            for (int i =0; i<mDNSSuffixes.Items.Count; i++)
               temp.Add(mDNSSuffixes.Items[i].ToString());
            return temp;
         }
         set
         {
            // Replaces the whole list. A null collection throws on value.Count after the list has
            // already been cleared.
            mDNSSuffixes.Items.Clear();
            if (value.Count > 0)
               for (int i =0; i<value.Count; i++)
                  mDNSSuffixes.Items.Add(value[i]);
         }
      }

      public bool AllowPrompt
      {
         get { return mAllowPrompt; }
         set { mAllowPrompt = value; }
      }
      #endregion  

      #region Constructor
      /// <summary>
      /// Creates the dialog from the adapter data
      /// </summary>
      public WzCustomizeNetworkAdapter(WzCustomizeIPAdapterData data)
      {
         InitializeComponent();
         // Must run after InitializeComponent has applied the resource sizes, and before
         // SetGuestOS can zero the DNS group box height.
         tabOffset = mTabControl.Height - mIPv6GroupBox.Height - mDNSGroupBox.Height;
         // Every IP and DNS radio refreshes enablement through ToggleControls.
         // Radio_CheckedChanged is attached to the IP radios before mRadioIP_CheckedChanged. The
         // forced switch to DNS Manual raises its own CheckedChanged, so ToggleControls runs again
         // with the final state.
         mRadioIPDhcp.CheckedChanged += new EventHandler(Radio_CheckedChanged);
         mRadioIPManual.CheckedChanged += new EventHandler(Radio_CheckedChanged);
         mRadioIPrompt.CheckedChanged += new EventHandler(Radio_CheckedChanged);
         mRadioGenerate.CheckedChanged += new EventHandler(Radio_CheckedChanged);

         // Ties the IP dependent radio buttons to the IP buttons selection. Default is Dhcp
         mRadioIPManual.CheckedChanged += new EventHandler(mRadioIP_CheckedChanged);
         mRadioIPrompt.CheckedChanged += new EventHandler(mRadioIP_CheckedChanged);
         mRadioGenerate.CheckedChanged += new EventHandler(mRadioIP_CheckedChanged);
         mRadioIPDhcp.CheckedChanged += new EventHandler(mRadioIP_CheckedChanged);

         mRadioDNSDhcp.CheckedChanged += new EventHandler(Radio_CheckedChanged);
         mRadioDNSManual.CheckedChanged += new EventHandler(Radio_CheckedChanged);
         // The suffix buttons start disabled. DNSSuffixesList_SelectedIndexChanged and
         // DNSTextBox_TextChanged enable them once there is a selection or typed text.
         mBtnRemove.Enabled = false;
         mBtnUp.Enabled = false;
         mBtnDown.Enabled = false;
         mBtnAdd.Enabled = false;
         mDNSSuffix.TextChanged += new EventHandler(DNSTextBox_TextChanged);
         mDNSSuffix.Enter += new EventHandler(DNSTextBox_Enter);

         // do data init
         DNSSuffixes = data.dnsSuffixes;
         // Overrides the designer's ipv46host type on the gateway and DNS inputs with ipv46.
         mDefGateway1.Type = NetworkAddressType.ipv46;
         mDefGateway2.Type = NetworkAddressType.ipv46;
         mTxtDNS1.Type = NetworkAddressType.ipv46;
         mTxtDNS2.Type = NetworkAddressType.ipv46;

         // The IPv6 panels stay hidden, only the IPv4 panel is used, and the form width is set to
         // match.
         ShowIPv4Controls();
         this.Width = IPV4_CONTROL_WIDTH;
         this.Text = Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.NetProperties");
         //IP
         IPv4Address = data.ipAddress;
         // The IPv4Address assignment just above runs before the DNS mode choice at the end. Its
         // change handlers have therefore already set mRadioDNSDhcp.Enabled for the chosen IP
         // mode.
         SubnetMask = data.subnetMask;
         Gateway1 = data.gateway1;
         Gateway2 = data.gateway2;

         // DNS
         DNSServer1 = data.dns1;
         DNSServer2 = data.dns2;

         WINSServer1 = data.wins1;
         WINSServer2 = data.wins2;

         // DNS mode comes from the supplied data, not the controls. An empty dns1 and dns2 selects
         // DHCP when DHCP DNS is available for the address mode. Null values throw here.
         if((data.dns1.Length == 0) && (data.dns2.Length == 0) && mRadioDNSDhcp.Enabled)
            mRadioDNSDhcp.Checked = true;
         else
            mRadioDNSManual.Checked = true;
      }

      #endregion
      #region Public Methods
      /// <summary>
      /// Sets the GuestOS type
      /// </summary>
      public void SetGuestOS(GuestOSType type)
      {
         // Only Linux changes anything; other types keep all three tabs. Pages are removed from
         // the highest index down, because removing index 1 first would shift WINS to index 1 and
         // leave no index 2. The method expects all three pages to be present, so a second Linux
         // call would throw on RemoveAt(2).
         mIsLinux = (type == GuestOSType.Linux);
         if (mIsLinux)
         {
            mTabControl.TabPages.RemoveAt(2); // remove the WINS page
            mTabControl.TabPages.RemoveAt(1); // remove the DNS page

            //make dialog smaller
            this.Height -= mDNSGroupBox.Height;
            // The height is zeroed before removal so that mTabControl_Layout, which adds this
            // height back when sizing the form, counts nothing for the removed box.
            mDNSGroupBox.Height = 0;
            mPageGeneral.Controls.Remove(mDNSGroupBox);
         }
      }

      /// <summary>
      /// Called from the OptionManager setter. The enable flag gates the whole Generate option, and
      /// the argument box also needs Generate to be checked.
      /// </summary>
      private void UpdateCustomIPControls(bool enable)
      {
         mRadioGenerate.Enabled = enable;
         mCustomArg.Enabled = enable && mRadioGenerate.Checked;
         mLabelArgument.Enabled = enable;
      }

      /// <summary>
      /// Recomputes enablement from the current radios. The address box is enabled only for Manual,
      /// and the mask and gateways for every non-DHCP mode (Manual, Prompt and Generate). The DNS
      /// boxes are enabled only for DNS Manual, and the argument box only for Generate.
      /// </summary>
      private void ToggleControls()
      {
         bool manualChecked = mRadioIPManual.Checked;
         bool dhcpChecked = mRadioIPDhcp.Checked;
         bool customChecked = mRadioDNSManual.Checked;

         mIpCtrl.Enabled = manualChecked;
         mSubnetMask.Enabled = !dhcpChecked;
         mDefGateway1.Enabled = !dhcpChecked;
         mDefGateway2.Enabled = !dhcpChecked;
         mTxtDNS1.Enabled = customChecked;
         mTxtDNS2.Enabled = customChecked;

         mCustomArg.Enabled = mRadioGenerate.Checked;
      }
      void Radio_CheckedChanged(object sender, EventArgs e)
      {
         ToggleControls();
      }

      /// <summary>
      /// This method sets the DNS controls to Manual if the IP controls are set to Manual (Specify an IPAddress)
      /// <para> If the adapter is setup with a Static IP, then the DNS server settings only support Manual Entry not DHCP</para>
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void mRadioIP_CheckedChanged(object sender, EventArgs e)
      {
         // Runs for both the button that unchecks and the one that checks. Any non-DHCP IP mode
         // forces DNS to Manual and disables the DNS DHCP radio. Choosing DHCP again only
         // re-enables that radio and leaves DNS on Manual.
         if (mRadioIPDhcp.Checked == false)
            mRadioDNSManual.Checked = true;
         mRadioDNSDhcp.Enabled = mRadioIPDhcp.Checked;
      }

      /// <summary>
      /// Determines whether there are checks on IP Settings that need to be verified/changed before closing the Dialog.
      /// <para>1. User has entered in a Valid IP Address only if 'Use the following IP input is Checked.</para>
      /// <para>2. User has entered in a Valid Subnet Mask if 'Use the following IP input is Checked.</para>
      /// </summary>
      /// <returns></returns>
      public bool ValidateIPSettingsInput()
      {
         // Make sure there is a subnet mask and that it is a valid ipv4 netmask format 
         // Do not need to validate the subnet mask if Getting an automatic IP address.
         if (mRadioIPDhcp.Checked == false)
         {
            // Prompt falls through with no address check, and Generate only trims its argument in
            // place. Both still need a valid mask and valid gateways.
            if (mRadioIPManual.Checked)
            {
               if (ValidateIPv4AddressInput() == false)
                  return false;
            }
            else if (mRadioGenerate.Checked)
            {
               mCustomArg.Text = mCustomArg.Text.Trim();
            }
            if (ValidateIPv4SubnetMask() == false)
               return false;

            if (ValidateGatewaysInput() == false)
               return false;
         }

         // On Linux the DNS and WINS tabs have been removed, so nothing on them is checked or
         // cleared.
         if (!mIsLinux)
         {
            if (mRadioDNSManual.Checked)
            {
               if (ValidateDNSServersInput() == false)
                  return false;
            }
            else if (mRadioDNSDhcp.Checked)
            {
               // With DNS from DHCP, the disabled server boxes are emptied so they hold no
               // leftover entries.
               mTxtDNS1.Text = string.Empty;
               mTxtDNS2.Text = string.Empty;
            }

            // WINS works for both Manual or DHCP IP Settings - otherwise we would need to gray out control when DHCP Specified
            if (ValidateWINSServersInput() == false)
               return false;
         }
         // Reached only when every applicable check has passed. Each failing check has already
         // shown its error and focused the control at fault.
         return true;
      }
      #endregion
      
      #region Validation methods
      /// <summary>
      /// Empty or whitespace-only text gets the no-subnet message. Anything else must pass
      /// IPAddressEdit.CheckIp, the same test used for addresses.
      /// </summary>
      public bool ValidateIPv4SubnetMask()
      {
         if (String.IsNullOrEmpty(mSubnetMask.AddressString.Trim()))
         {
            Dialogs.ShowError(
               Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.NoSubnetError"),
               Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mSubnetMask.Focus();
            return false;
         }
         if (!IPAddressEdit.CheckIp(mSubnetMask.AddressString))
         {
            Dialogs.ShowError(
               String.Format(Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.BadSubnetError"), 
                  mSubnetMask.AddressString),
               Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mSubnetMask.Focus();
            return false;
         }
         return true;
      }
      /// <summary>
      /// The emptiness test does not trim. Whitespace-only input is therefore handed to CheckIp and
      /// reported with the invalid-address message.
      /// </summary>
      public bool ValidateIPv4AddressInput()
      {
         if (mIpCtrl.AddressString.Length == 0)
         {
            Dialogs.ShowError(
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.EnterIPAddress"),
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mIpCtrl.Focus();
            return false;
         }
         else if (!IPAddressEdit.CheckIp(mIpCtrl.AddressString))
         {
            Dialogs.ShowError(
               String.Format(Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.EnterValidIPAddress"),mIpCtrl.AddressString),
               Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mIpCtrl.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// &amp;&amp; binds tighter than ||, so each gateway is validated only when it is non-empty,
      /// and two blank gateways pass. Either failure shows one shared message and focuses the first
      /// gateway.
      /// </summary>
      public bool ValidateGatewaysInput()
      {
         if ((mDefGateway1.NetworkAddress.Length != 0) && !mDefGateway1.ValidateNetworkAddress() || 
             (mDefGateway2.NetworkAddress.Length != 0) && !mDefGateway2.ValidateNetworkAddress())
         {
            Dialogs.ShowError(Resource.GetString("GatewayIpError"),
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mDefGateway1.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// The preferred server is required, while the alternate is validated only when it is filled
      /// in.
      /// </summary>
      public bool ValidateDNSServersInput()
      {
         if (String.IsNullOrEmpty(mTxtDNS1.NetworkAddress))
         {
            Dialogs.ShowError(
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.NoPreferredDNSError"),
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mTxtDNS1.Focus();
            return false;
         }
         //Validate Primary Dns IP Address
         else if (!String.IsNullOrEmpty(mTxtDNS1.NetworkAddress) && !mTxtDNS1.ValidateNetworkAddress())
         {
            Dialogs.ShowError(Resource.GetString("DnsIpError"),
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mTxtDNS1.Focus();
            return false;
         }
         //Validate Alternate DNS Server
         else if (!String.IsNullOrEmpty(mTxtDNS2.NetworkAddress) && !mTxtDNS2.ValidateNetworkAddress())
         {
            Dialogs.ShowError(Resource.GetString("DnsIpError"),
                Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
            mTxtDNS2.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// Both WINS servers are optional. Whitespace-only text counts as empty, and only non-blank
      /// entries must pass CheckIp.
      /// </summary>
      private bool ValidateWINSServersInput()
      {
         if (!String.IsNullOrEmpty(mPrimaryWINS.AddressString.Trim()))
         {
            if (!IPAddressEdit.CheckIp(mPrimaryWINS.AddressString))
            {
               Dialogs.ShowError(
                  String.Format(Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.PrimaryWINSError"), mPrimaryWINS.AddressString), 
                  Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
               mPrimaryWINS.Focus();
               return false;
            }
         }
         if (!String.IsNullOrEmpty(mSecondaryWINS.AddressString.Trim()))
         {
            if (!IPAddressEdit.CheckIp(mSecondaryWINS.AddressString))
            {
               Dialogs.ShowError(
                  String.Format(Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.SecondaryWINSError"), mSecondaryWINS.AddressString),
                  Resource.GetString("ImageCustomization.WzCustomizeNetworkAdapter.Title"));
               mSecondaryWINS.Focus();
               return false;
            }
         }
         return true;
      }
      #endregion

      #region Event handlers
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         if ( ValidateIPSettingsInput())
         {
            // Assigning DialogResult closes the modal form. When validation fails, the form stays
            // open with focus on the field in error.
            this.DialogResult = DialogResult.OK;
         }
      }
      #region DNS Events

      /// <summary>
      /// These methods handle the up/down movement of a dns suffix in the list, the 
      /// add and remove DNS suffix buttons and the DNS suffix textbox and listboxes.
      /// </summary>

      private void UpButton_Click( object sender, System.EventArgs e )
      {
         // get the index, the text in the list at that index
         int index = mDNSSuffixes.SelectedIndex;
         // Relies on mBtnUp being enabled only when SelectedIndex is above 0. Example: the item at
         // index 2 is removed and reinserted at 1. Reselecting index 1 fires SelectedIndexChanged,
         // so the arrow buttons are updated.
         object temp = mDNSSuffixes.SelectedItem;
         // remove it and insert it back in the list were you want it
         mDNSSuffixes.Items.RemoveAt(index);
         mDNSSuffixes.Items.Insert(index-1, temp);
         // make sure you have the right item selected
         mDNSSuffixes.SelectedIndex = index - 1;
      }

      /// <summary>
      /// Mirrors UpButton_Click and relies on mBtnDown being enabled only when the selection is not
      /// the last item. For example, index 1 of four items moves to index 2.
      /// </summary>
      private void DownButton_Click( object sender, System.EventArgs e )
      {
         int index = mDNSSuffixes.SelectedIndex;
         object temp = mDNSSuffixes.SelectedItem;
         mDNSSuffixes.Items.RemoveAt(index);
         mDNSSuffixes.Items.Insert(index+1, temp);
         mDNSSuffixes.SelectedIndex = index + 1;
      }

      private void AddButton_Click( object sender, System.EventArgs e )
      {
         // Whitespace-only text is not added, but the box is still cleared. Text is stored
         // untrimmed and duplicates are accepted. With an empty list, the final selection becomes
         // -1, which clears it.
         string suffix = mDNSSuffix.Text;
         // check for blank input
         if (suffix.Trim().Length > 0)
            mDNSSuffixes.Items.Add(suffix);
         //clear textbox
         mDNSSuffix.Text = String.Empty;
         // set default selection to the newly added suffix
         mDNSSuffixes.SelectedIndex = mDNSSuffixes.Items.Count - 1;
      }

      private void RemoveButton_Click( object sender, System.EventArgs e )
      {
         // After removal, the old index is clamped to the new last item. Removing index 2 from
         // three items selects index 1. Removing the only item gives -1, which disables the
         // buttons through SelectedIndexChanged.
         int index = mDNSSuffixes.SelectedIndex;
         // remove the suffix
         mDNSSuffixes.Items.Remove(mDNSSuffixes.SelectedItem);
         // setting the right index
         index = index < mDNSSuffixes.Items.Count ? index : mDNSSuffixes.Items.Count - 1;
         mDNSSuffixes.SelectedIndex = index;
      }

      // update the buttons when the user types in new text
      private void DNSTextBox_TextChanged( object sender, System.EventArgs e )
      {
         // Any character, including spaces, enables Add; AddButton_Click then ignores blank text.
         mBtnAdd.Enabled = mDNSSuffix.Text.Length > 0;
      }

      // clears the default text upon entry
      private void DNSTextBox_Enter( object sender, System.EventArgs e )
      {
         // Compares against the control's resource text for mDNSSuffix, so only that default text
         // is cleared and typed text survives refocusing.
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeNetworkAdapter));
         if (mDNSSuffix.Text.Equals(resources.GetString("mDNSSuffix.Text")))
            mDNSSuffix.Text = String.Empty;
      }

      // disable controls as necessary and set mUp and mDown to the right states
      private void DNSSuffixesList_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         // Example with three items: index 0 enables only Down, index 2 enables only Up, and index
         // 1 enables both. Remove is enabled whenever anything is selected.
         if (mDNSSuffixes.SelectedIndex == -1)
         {
            mBtnRemove.Enabled = false;
            mBtnUp.Enabled = false;
            mBtnDown.Enabled = false;
         }
         else
         {
            mBtnRemove.Enabled = true;
            mBtnUp.Enabled = mDNSSuffixes.SelectedIndex > 0;
            mBtnDown.Enabled = 
               mDNSSuffixes.SelectedIndex < (mDNSSuffixes.Items.Count - 1);
         }
      }
      #endregion

      /// <summary>
      /// Enter in the suffix box or on Add adds the suffix, and Delete in the suffix list removes
      /// the selection. Each runs only when the matching button is enabled, so that handler's
      /// preconditions hold. Returning true marks the key as handled, and other keys get the
      /// default dialog handling. The handlers ignore sender and event args, so null is passed.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData)
      {
         // if the user hits the enter key while typing a dns suffix
         // or if the user hits the delete key while the suffixes
         // list box is selected 
         if ((keyData ==  Keys.Enter) &&  
            (mDNSSuffix.Focused || mBtnAdd.Focused) &&
            mBtnAdd.Enabled)
         {
            AddButton_Click(null, null);
            return true;
         }                
         else if ((keyData == Keys.Delete) &&
            (mBtnRemove.Enabled) &&
            (mDNSSuffixes.Focused))
         {
            RemoveButton_Click(null, null);
            return true;
         }
         return base.ProcessDialogKey(keyData);
      }
      #endregion

      private void ShowIPv4Controls()
      {
         // Hides all three IPv6-related panels and leaves only the IPv4 address and mask panel
         // visible.
         mSingleIPv6Panel.Visible = false;
         mMultipleIPv6Panel.Visible = false;
         mMultipleCheckboxPanel.Visible = false;
         mIPv4Panel.Visible = true;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }


      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeNetworkAdapter));
         this.mPagePanel = new System.Windows.Forms.Panel();
         this.mOKCancelPanel = new System.Windows.Forms.Panel();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mPageGeneral = new System.Windows.Forms.TabPage();
         this.mDNSGroupBox = new System.Windows.Forms.GroupBox();
         this.mTxtDNS2 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mTxtDNS1 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mLabelAlternateDNS = new System.Windows.Forms.Label();
         this.mLabelPrimaryDNS = new System.Windows.Forms.Label();
         this.mRadioDNSManual = new System.Windows.Forms.RadioButton();
         this.mRadioDNSDhcp = new System.Windows.Forms.RadioButton();
         this.mIPv6GroupBox = new System.Windows.Forms.GroupBox();
         this.mPanelGateways = new System.Windows.Forms.Panel();
         this.mLabelGateway1 = new System.Windows.Forms.Label();
         this.mLabelGateway2 = new System.Windows.Forms.Label();
         this.mDefGateway1 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mDefGateway2 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mMultipleIPv6Panel = new System.Windows.Forms.Panel();
         this.mIPv6AddressesList = new EvteTo.CustomControls.ListViewEx();
         this.mAddressHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mRemoveLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mAddLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mEditLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mSingleIPv6Panel = new System.Windows.Forms.Panel();
         this.mLableSingleIPv6Address = new System.Windows.Forms.Label();
         this.mSingleIPv6AddressCtrl = new EvteTo.CustomControls.NetworkAddressInput();
         this.mSinglePrefixLength = new EvteTo.CustomControls.NumericTextBox();
         this.mLabelIPv6PrefixLength = new System.Windows.Forms.Label();
         this.mMultipleCheckboxPanel = new System.Windows.Forms.Panel();
         this.mMultipleCheckBox = new System.Windows.Forms.CheckBox();
         this.mIPv4Panel = new System.Windows.Forms.Panel();
         this.mIpCtrl = new EvteTo.CustomControls.IPAddressEdit();
         this.mLabelIPAddress = new System.Windows.Forms.Label();
         this.mLabelSubnetMask = new System.Windows.Forms.Label();
         this.mSubnetMask = new EvteTo.CustomControls.IPAddressEdit();
         this.mRadioButtonsPanel = new System.Windows.Forms.Panel();
         this.mRadioIPDhcp = new System.Windows.Forms.RadioButton();
         this.mRadioIPManual = new System.Windows.Forms.RadioButton();
         this.mRadioIPrompt = new System.Windows.Forms.RadioButton();
         this.mRadioGenerate = new System.Windows.Forms.RadioButton();
         this.mCustomArg = new System.Windows.Forms.TextBox();
         this.mLabelArgument = new System.Windows.Forms.Label();
         this.mPageDNS = new System.Windows.Forms.TabPage();
         this.mDNSSuffix = new System.Windows.Forms.TextBox();
         this.mBtnUp = new System.Windows.Forms.Button();
         this.mDNSSuffixes = new System.Windows.Forms.ListBox();
         this.mLabelDnsText = new System.Windows.Forms.Label();
         this.mBtnDown = new System.Windows.Forms.Button();
         this.mBtnAdd = new System.Windows.Forms.Button();
         this.mBtnRemove = new System.Windows.Forms.Button();
         this.mPageWins = new System.Windows.Forms.TabPage();
         this.mWinsGroupBox = new System.Windows.Forms.GroupBox();
         this.mLabelWINSPrimary = new System.Windows.Forms.Label();
         this.mLabelWINSSecondary = new System.Windows.Forms.Label();
         this.mPrimaryWINS = new EvteTo.CustomControls.IPAddressEdit();
         this.mSecondaryWINS = new EvteTo.CustomControls.IPAddressEdit();
         this.mPagePanel.SuspendLayout();
         this.mOKCancelPanel.SuspendLayout();
         this.mTabControl.SuspendLayout();
         this.mPageGeneral.SuspendLayout();
         this.mDNSGroupBox.SuspendLayout();
         this.mIPv6GroupBox.SuspendLayout();
         this.mPanelGateways.SuspendLayout();
         this.mMultipleIPv6Panel.SuspendLayout();
         this.mSingleIPv6Panel.SuspendLayout();
         this.mMultipleCheckboxPanel.SuspendLayout();
         this.mIPv4Panel.SuspendLayout();
         this.mRadioButtonsPanel.SuspendLayout();
         this.mPageDNS.SuspendLayout();
         this.mPageWins.SuspendLayout();
         this.mWinsGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPagePanel
         // 
         resources.ApplyResources(this.mPagePanel, "mPagePanel");
         this.mPagePanel.Controls.Add(this.mOKCancelPanel);
         this.mPagePanel.Controls.Add(this.mTabControl);
         this.mPagePanel.Name = "mPagePanel";
         // 
         // mOKCancelPanel
         // 
         this.mOKCancelPanel.Controls.Add(this.mButtonOK);
         this.mOKCancelPanel.Controls.Add(this.mButtonCancel);
         resources.ApplyResources(this.mOKCancelPanel, "mOKCancelPanel");
         this.mOKCancelPanel.Name = "mOKCancelPanel";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.CausesValidation = false;
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mTabControl
         // 
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Controls.Add(this.mPageGeneral);
         this.mTabControl.Controls.Add(this.mPageDNS);
         this.mTabControl.Controls.Add(this.mPageWins);
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         this.mTabControl.TabStop = false;
         this.mTabControl.Layout += new System.Windows.Forms.LayoutEventHandler(this.mTabControl_Layout);
         // 
         // mPageGeneral
         // 
         this.mPageGeneral.Controls.Add(this.mDNSGroupBox);
         this.mPageGeneral.Controls.Add(this.mIPv6GroupBox);
         resources.ApplyResources(this.mPageGeneral, "mPageGeneral");
         this.mPageGeneral.Name = "mPageGeneral";
         this.mPageGeneral.UseVisualStyleBackColor = true;
         // 
         // mDNSGroupBox
         // 
         this.mDNSGroupBox.Controls.Add(this.mTxtDNS2);
         this.mDNSGroupBox.Controls.Add(this.mTxtDNS1);
         this.mDNSGroupBox.Controls.Add(this.mLabelAlternateDNS);
         this.mDNSGroupBox.Controls.Add(this.mLabelPrimaryDNS);
         this.mDNSGroupBox.Controls.Add(this.mRadioDNSManual);
         this.mDNSGroupBox.Controls.Add(this.mRadioDNSDhcp);
         resources.ApplyResources(this.mDNSGroupBox, "mDNSGroupBox");
         this.mDNSGroupBox.Name = "mDNSGroupBox";
         this.mDNSGroupBox.TabStop = false;
         // 
         // mTxtDNS2
         // 
         resources.ApplyResources(this.mTxtDNS2, "mTxtDNS2");
         this.mTxtDNS2.Name = "mTxtDNS2";
         this.mTxtDNS2.NetworkAddress = "";
         this.mTxtDNS2.Type = EvteTo.CustomControls.Util.NetworkAddressType.ipv46host;
         // 
         // mTxtDNS1
         // 
         resources.ApplyResources(this.mTxtDNS1, "mTxtDNS1");
         this.mTxtDNS1.Name = "mTxtDNS1";
         this.mTxtDNS1.NetworkAddress = "";
         this.mTxtDNS1.Type = EvteTo.CustomControls.Util.NetworkAddressType.ipv46host;
         // 
         // mLabelAlternateDNS
         // 
         resources.ApplyResources(this.mLabelAlternateDNS, "mLabelAlternateDNS");
         this.mLabelAlternateDNS.Name = "mLabelAlternateDNS";
         // 
         // mLabelPrimaryDNS
         // 
         resources.ApplyResources(this.mLabelPrimaryDNS, "mLabelPrimaryDNS");
         this.mLabelPrimaryDNS.Name = "mLabelPrimaryDNS";
         // 
         // mRadioDNSManual
         // 
         resources.ApplyResources(this.mRadioDNSManual, "mRadioDNSManual");
         this.mRadioDNSManual.Name = "mRadioDNSManual";
         // 
         // mRadioDNSDhcp
         // 
         resources.ApplyResources(this.mRadioDNSDhcp, "mRadioDNSDhcp");
         this.mRadioDNSDhcp.Name = "mRadioDNSDhcp";
         // 
         // mIPv6GroupBox
         // 
         resources.ApplyResources(this.mIPv6GroupBox, "mIPv6GroupBox");
         this.mIPv6GroupBox.Controls.Add(this.mPanelGateways);
         this.mIPv6GroupBox.Controls.Add(this.mMultipleIPv6Panel);
         this.mIPv6GroupBox.Controls.Add(this.mSingleIPv6Panel);
         this.mIPv6GroupBox.Controls.Add(this.mMultipleCheckboxPanel);
         this.mIPv6GroupBox.Controls.Add(this.mIPv4Panel);
         this.mIPv6GroupBox.Controls.Add(this.mRadioButtonsPanel);
         this.mIPv6GroupBox.Name = "mIPv6GroupBox";
         this.mIPv6GroupBox.TabStop = false;
         // 
         // mPanelGateways
         // 
         this.mPanelGateways.Controls.Add(this.mLabelGateway1);
         this.mPanelGateways.Controls.Add(this.mLabelGateway2);
         this.mPanelGateways.Controls.Add(this.mDefGateway1);
         this.mPanelGateways.Controls.Add(this.mDefGateway2);
         resources.ApplyResources(this.mPanelGateways, "mPanelGateways");
         this.mPanelGateways.Name = "mPanelGateways";
         // 
         // mLabelGateway1
         // 
         resources.ApplyResources(this.mLabelGateway1, "mLabelGateway1");
         this.mLabelGateway1.Name = "mLabelGateway1";
         // 
         // mLabelGateway2
         // 
         resources.ApplyResources(this.mLabelGateway2, "mLabelGateway2");
         this.mLabelGateway2.Name = "mLabelGateway2";
         // 
         // mDefGateway1
         // 
         resources.ApplyResources(this.mDefGateway1, "mDefGateway1");
         this.mDefGateway1.Name = "mDefGateway1";
         this.mDefGateway1.NetworkAddress = "";
         this.mDefGateway1.Type = EvteTo.CustomControls.Util.NetworkAddressType.ipv46host;
         // 
         // mDefGateway2
         // 
         resources.ApplyResources(this.mDefGateway2, "mDefGateway2");
         this.mDefGateway2.Name = "mDefGateway2";
         this.mDefGateway2.NetworkAddress = "";
         this.mDefGateway2.Type = EvteTo.CustomControls.Util.NetworkAddressType.ipv46host;
         // 
         // mMultipleIPv6Panel
         // 
         this.mMultipleIPv6Panel.Controls.Add(this.mIPv6AddressesList);
         this.mMultipleIPv6Panel.Controls.Add(this.mRemoveLinkLabel);
         this.mMultipleIPv6Panel.Controls.Add(this.mAddLinkLabel);
         this.mMultipleIPv6Panel.Controls.Add(this.mEditLinkLabel);
         resources.ApplyResources(this.mMultipleIPv6Panel, "mMultipleIPv6Panel");
         this.mMultipleIPv6Panel.Name = "mMultipleIPv6Panel";
         // 
         // mIPv6AddressesList
         // 
         this.mIPv6AddressesList.AllowColumnReorder = true;
         this.mIPv6AddressesList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mIPv6AddressesList, "mIPv6AddressesList");
         this.mIPv6AddressesList.AntiAliasedText = false;
         this.mIPv6AddressesList.ApplyMultiSelectionChanges = false;
         this.mIPv6AddressesList.AutoResizeVertical = false;
         this.mIPv6AddressesList.AutoSizeColumn = false;
         this.mIPv6AddressesList.AutoSizeLastCol = false;
         this.mIPv6AddressesList.CacheFilteredItems = false;
         this.mIPv6AddressesList.CanSelectColumn = true;
         this.mIPv6AddressesList.CanSelectSubItem = true;
         this.mIPv6AddressesList.CanShowHeaderContextMenu = true;
         this.mIPv6AddressesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mIPv6AddressesList.CenterDraw = true;
         this.mIPv6AddressesList.ChangeSelectionOnRightClick = true;
         this.mIPv6AddressesList.CollapseExpandColumn = null;
         this.mIPv6AddressesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mAddressHeader});
         this.mIPv6AddressesList.ColumnsEx.Add(this.mAddressHeader);
         this.mIPv6AddressesList.ComboBoxAutoSuggest = false;
         this.mIPv6AddressesList.DefaultFilterColumns = null;
         this.mIPv6AddressesList.DefaultImageColumn = 0;
         this.mIPv6AddressesList.DefaultImageColumnIndex = -1;
         this.mIPv6AddressesList.DefaultInlineEditColumnIndex = -1;
         this.mIPv6AddressesList.DefaultShowFiltering = false;
         this.mIPv6AddressesList.DesignProp = true;
         this.mIPv6AddressesList.DisplayMessage = "";
         this.mIPv6AddressesList.DoubleBuffer = true;
         this.mIPv6AddressesList.DrawGrid = false;
         this.mIPv6AddressesList.EnableClipboardCopying = true;
         this.mIPv6AddressesList.EnableContextMenu = true;
         this.mIPv6AddressesList.EnableDelete = false;
         this.mIPv6AddressesList.EnableDrag = true;
         this.mIPv6AddressesList.EnableRename = true;
         this.mIPv6AddressesList.EnableSetRedraw = true;
         this.mIPv6AddressesList.EnableShowInView = false;
         this.mIPv6AddressesList.EnableShowInViewColor = false;
         this.mIPv6AddressesList.EnableSubitemSelection = false;
         this.mIPv6AddressesList.EndDrag = false;
         this.mIPv6AddressesList.EndTrack = true;
         this.mIPv6AddressesList.EscapeEdit = false;
         this.mIPv6AddressesList.FullRowSelect = true;
         this.mIPv6AddressesList.HasEmbeddedControls = false;
         this.mIPv6AddressesList.HasFilterControl = false;
         this.mIPv6AddressesList.HeaderColumnsWidthProp = "";
         this.mIPv6AddressesList.HeaderControlHeight = 17;
         this.mIPv6AddressesList.HeaderControlIntegral = 1;
         this.mIPv6AddressesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mIPv6AddressesList.InitialExpandState = true;
         this.mIPv6AddressesList.InsertItems = false;
         this.mIPv6AddressesList.IntegralHeight = false;
         this.mIPv6AddressesList.ItemHeight = 17;
         this.mIPv6AddressesList.Loading = false;
         this.mIPv6AddressesList.MatrixView = false;
         this.mIPv6AddressesList.MaxLengthInlineEditing = 80;
         this.mIPv6AddressesList.Name = "mIPv6AddressesList";
         this.mIPv6AddressesList.PropagateCheckboxStates = true;
         this.mIPv6AddressesList.RemoveSelectionOnClick = true;
         this.mIPv6AddressesList.RemovingItems = false;
         this.mIPv6AddressesList.SavePropWhenDestroyed = false;
         this.mIPv6AddressesList.SavePropWhenModified = true;
         this.mIPv6AddressesList.ShowLines = false;
         this.mIPv6AddressesList.SortedColumnProp = "";
         this.mIPv6AddressesList.SubitemSelectionIndex = -1;
         this.mIPv6AddressesList.TopLevelContextMenu = true;
         this.mIPv6AddressesList.UseCompatibleStateImageBehavior = false;
         this.mIPv6AddressesList.UseHeaderFont = true;
         this.mIPv6AddressesList.UseInitialExpandState = true;
         this.mIPv6AddressesList.View = System.Windows.Forms.View.Details;
         // 
         // mAddressHeader
         // 
         this.mAddressHeader.AllowDuplicateText = true;
         this.mAddressHeader.AntiAliasedText = false;
         this.mAddressHeader.CanCollapseExpand = false;
         this.mAddressHeader.CanDrag = true;
         this.mAddressHeader.CanEdit = false;
         this.mAddressHeader.CanEditMultiSelect = false;
         this.mAddressHeader.CanResize = true;
         this.mAddressHeader.CanShowHide = true;
         this.mAddressHeader.CanSort = true;
         this.mAddressHeader.CheckBoxImage = null;
         this.mAddressHeader.CheckBoxImageCount = 5;
         this.mAddressHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Clear;
         this.mAddressHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.CollapseExpandImage = null;
         this.mAddressHeader.CollapseExpandImageCount = 2;
         this.mAddressHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mAddressHeader.ColumnImage = null;
         this.mAddressHeader.ColumnImageCount = 1;
         this.mAddressHeader.ColumnImageCountEx = 1;
         this.mAddressHeader.ColumnImageEx = null;
         this.mAddressHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.RegularText;
         this.mAddressHeader.Custom = false;
         this.mAddressHeader.Disabled = false;
         this.mAddressHeader.HasCheckBox = false;
         this.mAddressHeader.HasMultiLineText = false;
         this.mAddressHeader.HasRadioButton = false;
         this.mAddressHeader.HdrColumnImageCount = 1;
         this.mAddressHeader.HdrImageIndex = 0;
         this.mAddressHeader.HeaderImage = null;
         this.mAddressHeader.Hidden = false;
         this.mAddressHeader.ImageOffset = 4;
         this.mAddressHeader.IntegralHeight = false;
         this.mAddressHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAddressHeader.LinkColor = System.Drawing.Color.Blue;
         this.mAddressHeader.LinkLabel = false;
         this.mAddressHeader.RadioButtonImage = null;
         this.mAddressHeader.RadioButtonImageCount = 6;
         this.mAddressHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.Selected = false;
         this.mAddressHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAddressHeader.TagEx = null;
         resources.ApplyResources(this.mAddressHeader, "mAddressHeader");
         this.mAddressHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mAddressHeader.TextEx = "";
         this.mAddressHeader.TextWrap = false;
         this.mAddressHeader.ToolTip = null;
         this.mAddressHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mAddressHeader.ValidateValue = false;
         this.mAddressHeader.WidthEx = 248;
         // 
         // mRemoveLinkLabel
         // 
         resources.ApplyResources(this.mRemoveLinkLabel, "mRemoveLinkLabel");
         this.mRemoveLinkLabel.Name = "mRemoveLinkLabel";
         this.mRemoveLinkLabel.TabStop = true;
         // 
         // mAddLinkLabel
         // 
         resources.ApplyResources(this.mAddLinkLabel, "mAddLinkLabel");
         this.mAddLinkLabel.Name = "mAddLinkLabel";
         this.mAddLinkLabel.TabStop = true;
         // 
         // mEditLinkLabel
         // 
         resources.ApplyResources(this.mEditLinkLabel, "mEditLinkLabel");
         this.mEditLinkLabel.Name = "mEditLinkLabel";
         this.mEditLinkLabel.TabStop = true;
         // 
         // mSingleIPv6Panel
         // 
         this.mSingleIPv6Panel.Controls.Add(this.mLableSingleIPv6Address);
         this.mSingleIPv6Panel.Controls.Add(this.mSingleIPv6AddressCtrl);
         this.mSingleIPv6Panel.Controls.Add(this.mSinglePrefixLength);
         this.mSingleIPv6Panel.Controls.Add(this.mLabelIPv6PrefixLength);
         resources.ApplyResources(this.mSingleIPv6Panel, "mSingleIPv6Panel");
         this.mSingleIPv6Panel.Name = "mSingleIPv6Panel";
         // 
         // mLableSingleIPv6Address
         // 
         resources.ApplyResources(this.mLableSingleIPv6Address, "mLableSingleIPv6Address");
         this.mLableSingleIPv6Address.Name = "mLableSingleIPv6Address";
         // 
         // mSingleIPv6AddressCtrl
         // 
         resources.ApplyResources(this.mSingleIPv6AddressCtrl, "mSingleIPv6AddressCtrl");
         this.mSingleIPv6AddressCtrl.Name = "mSingleIPv6AddressCtrl";
         this.mSingleIPv6AddressCtrl.NetworkAddress = "";
         this.mSingleIPv6AddressCtrl.Type = EvteTo.CustomControls.Util.NetworkAddressType.ipv46host;
         // 
         // mSinglePrefixLength
         // 
         this.mSinglePrefixLength.Default = 128;
         this.mSinglePrefixLength.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mSinglePrefixLength, "mSinglePrefixLength");
         this.mSinglePrefixLength.Max = 128;
         this.mSinglePrefixLength.Min = 0;
         this.mSinglePrefixLength.Name = "mSinglePrefixLength";
         this.mSinglePrefixLength.Value = 128;
         // 
         // mLabelIPv6PrefixLength
         // 
         resources.ApplyResources(this.mLabelIPv6PrefixLength, "mLabelIPv6PrefixLength");
         this.mLabelIPv6PrefixLength.Name = "mLabelIPv6PrefixLength";
         // 
         // mMultipleCheckboxPanel
         // 
         this.mMultipleCheckboxPanel.Controls.Add(this.mMultipleCheckBox);
         resources.ApplyResources(this.mMultipleCheckboxPanel, "mMultipleCheckboxPanel");
         this.mMultipleCheckboxPanel.Name = "mMultipleCheckboxPanel";
         // 
         // mMultipleCheckBox
         // 
         resources.ApplyResources(this.mMultipleCheckBox, "mMultipleCheckBox");
         this.mMultipleCheckBox.Name = "mMultipleCheckBox";
         this.mMultipleCheckBox.UseVisualStyleBackColor = true;
         // 
         // mIPv4Panel
         // 
         this.mIPv4Panel.Controls.Add(this.mIpCtrl);
         this.mIPv4Panel.Controls.Add(this.mLabelIPAddress);
         this.mIPv4Panel.Controls.Add(this.mLabelSubnetMask);
         this.mIPv4Panel.Controls.Add(this.mSubnetMask);
         resources.ApplyResources(this.mIPv4Panel, "mIPv4Panel");
         this.mIPv4Panel.Name = "mIPv4Panel";
         // 
         // mIpCtrl
         // 
         this.mIpCtrl.Address = ((long)(0));
         this.mIpCtrl.AddressString = "";
         resources.ApplyResources(this.mIpCtrl, "mIpCtrl");
         this.mIpCtrl.Name = "mIpCtrl";
         // 
         // mLabelIPAddress
         // 
         resources.ApplyResources(this.mLabelIPAddress, "mLabelIPAddress");
         this.mLabelIPAddress.Name = "mLabelIPAddress";
         // 
         // mLabelSubnetMask
         // 
         resources.ApplyResources(this.mLabelSubnetMask, "mLabelSubnetMask");
         this.mLabelSubnetMask.Name = "mLabelSubnetMask";
         // 
         // mSubnetMask
         // 
         this.mSubnetMask.Address = ((long)(0));
         this.mSubnetMask.AddressString = "";
         resources.ApplyResources(this.mSubnetMask, "mSubnetMask");
         this.mSubnetMask.Name = "mSubnetMask";
         // 
         // mRadioButtonsPanel
         // 
         this.mRadioButtonsPanel.Controls.Add(this.mRadioIPDhcp);
         this.mRadioButtonsPanel.Controls.Add(this.mRadioIPManual);
         this.mRadioButtonsPanel.Controls.Add(this.mRadioIPrompt);
         this.mRadioButtonsPanel.Controls.Add(this.mRadioGenerate);
         this.mRadioButtonsPanel.Controls.Add(this.mCustomArg);
         this.mRadioButtonsPanel.Controls.Add(this.mLabelArgument);
         resources.ApplyResources(this.mRadioButtonsPanel, "mRadioButtonsPanel");
         this.mRadioButtonsPanel.Name = "mRadioButtonsPanel";
         // 
         // mRadioIPDhcp
         // 
         resources.ApplyResources(this.mRadioIPDhcp, "mRadioIPDhcp");
         this.mRadioIPDhcp.Name = "mRadioIPDhcp";
         // 
         // mRadioIPManual
         // 
         resources.ApplyResources(this.mRadioIPManual, "mRadioIPManual");
         this.mRadioIPManual.Name = "mRadioIPManual";
         // 
         // mRadioIPrompt
         // 
         resources.ApplyResources(this.mRadioIPrompt, "mRadioIPrompt");
         this.mRadioIPrompt.Name = "mRadioIPrompt";
         // 
         // mRadioGenerate
         // 
         resources.ApplyResources(this.mRadioGenerate, "mRadioGenerate");
         this.mRadioGenerate.Name = "mRadioGenerate";
         // 
         // mCustomArg
         // 
         resources.ApplyResources(this.mCustomArg, "mCustomArg");
         this.mCustomArg.Name = "mCustomArg";
         // 
         // mLabelArgument
         // 
         resources.ApplyResources(this.mLabelArgument, "mLabelArgument");
         this.mLabelArgument.Name = "mLabelArgument";
         // 
         // mPageDNS
         // 
         this.mPageDNS.Controls.Add(this.mDNSSuffix);
         this.mPageDNS.Controls.Add(this.mBtnUp);
         this.mPageDNS.Controls.Add(this.mDNSSuffixes);
         this.mPageDNS.Controls.Add(this.mLabelDnsText);
         this.mPageDNS.Controls.Add(this.mBtnDown);
         this.mPageDNS.Controls.Add(this.mBtnAdd);
         this.mPageDNS.Controls.Add(this.mBtnRemove);
         resources.ApplyResources(this.mPageDNS, "mPageDNS");
         this.mPageDNS.Name = "mPageDNS";
         this.mPageDNS.UseVisualStyleBackColor = true;
         // 
         // mDNSSuffix
         // 
         resources.ApplyResources(this.mDNSSuffix, "mDNSSuffix");
         this.mDNSSuffix.Name = "mDNSSuffix";
         // 
         // mBtnUp
         // 
         resources.ApplyResources(this.mBtnUp, "mBtnUp");
         this.mBtnUp.Name = "mBtnUp";
         this.mBtnUp.Click += new System.EventHandler(this.UpButton_Click);
         // 
         // mDNSSuffixes
         // 
         resources.ApplyResources(this.mDNSSuffixes, "mDNSSuffixes");
         this.mDNSSuffixes.Name = "mDNSSuffixes";
         this.mDNSSuffixes.SelectedIndexChanged += new System.EventHandler(this.DNSSuffixesList_SelectedIndexChanged);
         // 
         // mLabelDnsText
         // 
         resources.ApplyResources(this.mLabelDnsText, "mLabelDnsText");
         this.mLabelDnsText.Name = "mLabelDnsText";
         // 
         // mBtnDown
         // 
         resources.ApplyResources(this.mBtnDown, "mBtnDown");
         this.mBtnDown.Name = "mBtnDown";
         this.mBtnDown.Click += new System.EventHandler(this.DownButton_Click);
         // 
         // mBtnAdd
         // 
         resources.ApplyResources(this.mBtnAdd, "mBtnAdd");
         this.mBtnAdd.Name = "mBtnAdd";
         this.mBtnAdd.Click += new System.EventHandler(this.AddButton_Click);
         // 
         // mBtnRemove
         // 
         resources.ApplyResources(this.mBtnRemove, "mBtnRemove");
         this.mBtnRemove.Name = "mBtnRemove";
         this.mBtnRemove.Click += new System.EventHandler(this.RemoveButton_Click);
         // 
         // mPageWins
         // 
         this.mPageWins.Controls.Add(this.mWinsGroupBox);
         resources.ApplyResources(this.mPageWins, "mPageWins");
         this.mPageWins.Name = "mPageWins";
         this.mPageWins.UseVisualStyleBackColor = true;
         // 
         // mWinsGroupBox
         // 
         resources.ApplyResources(this.mWinsGroupBox, "mWinsGroupBox");
         this.mWinsGroupBox.Controls.Add(this.mLabelWINSPrimary);
         this.mWinsGroupBox.Controls.Add(this.mLabelWINSSecondary);
         this.mWinsGroupBox.Controls.Add(this.mPrimaryWINS);
         this.mWinsGroupBox.Controls.Add(this.mSecondaryWINS);
         this.mWinsGroupBox.Name = "mWinsGroupBox";
         this.mWinsGroupBox.TabStop = false;
         // 
         // mLabelWINSPrimary
         // 
         resources.ApplyResources(this.mLabelWINSPrimary, "mLabelWINSPrimary");
         this.mLabelWINSPrimary.Name = "mLabelWINSPrimary";
         // 
         // mLabelWINSSecondary
         // 
         resources.ApplyResources(this.mLabelWINSSecondary, "mLabelWINSSecondary");
         this.mLabelWINSSecondary.Name = "mLabelWINSSecondary";
         // 
         // mPrimaryWINS
         // 
         this.mPrimaryWINS.Address = ((long)(0));
         this.mPrimaryWINS.AddressString = "";
         resources.ApplyResources(this.mPrimaryWINS, "mPrimaryWINS");
         this.mPrimaryWINS.Name = "mPrimaryWINS";
         // 
         // mSecondaryWINS
         // 
         this.mSecondaryWINS.Address = ((long)(0));
         this.mSecondaryWINS.AddressString = "";
         resources.ApplyResources(this.mSecondaryWINS, "mSecondaryWINS");
         this.mSecondaryWINS.Name = "mSecondaryWINS";
         // 
         // WzCustomizeNetworkAdapter
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mPagePanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "WzCustomizeNetworkAdapter";
         this.ShowInTaskbar = false;
         this.mPagePanel.ResumeLayout(false);
         this.mOKCancelPanel.ResumeLayout(false);
         this.mTabControl.ResumeLayout(false);
         this.mPageGeneral.ResumeLayout(false);
         this.mPageGeneral.PerformLayout();
         this.mDNSGroupBox.ResumeLayout(false);
         this.mIPv6GroupBox.ResumeLayout(false);
         this.mPanelGateways.ResumeLayout(false);
         this.mMultipleIPv6Panel.ResumeLayout(false);
         this.mMultipleIPv6Panel.PerformLayout();
         this.mSingleIPv6Panel.ResumeLayout(false);
         this.mSingleIPv6Panel.PerformLayout();
         this.mMultipleCheckboxPanel.ResumeLayout(false);
         this.mMultipleCheckboxPanel.PerformLayout();
         this.mIPv4Panel.ResumeLayout(false);
         this.mRadioButtonsPanel.ResumeLayout(false);
         this.mRadioButtonsPanel.PerformLayout();
         this.mPageDNS.ResumeLayout(false);
         this.mPageDNS.PerformLayout();
         this.mPageWins.ResumeLayout(false);
         this.mPageWins.PerformLayout();
         this.mWinsGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Runs on each layout of the tab control and changes the form height by the gap between the
      /// height needed and the current page panel height. Example: group boxes of 220 and 110, an
      /// OK panel of 40, a tabOffset of 30 and a page panel of 380 give Height += 20. On Linux the
      /// DNS box is first forced to zero, so it contributes nothing.
      /// </summary>
      private void mTabControl_Layout(object sender, LayoutEventArgs e)
      {
         if (mIsLinux)
         {
            mDNSGroupBox.Height = 0;
         }
         this.Height += (mIPv6GroupBox.Height + mDNSGroupBox.Height) +
            mOKCancelPanel.Height + tabOffset - mPagePanel.Height;
      }
   }
}
