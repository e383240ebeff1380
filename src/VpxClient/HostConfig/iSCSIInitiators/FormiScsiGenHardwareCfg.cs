/*
 * Edits an iSCSI adapter's name, alias and static IPv4, IPv6 and DNS settings in a single dialog.
 * The caller sets Host first, which fills the network info and capabilities. It then sets
 * iSCSIHba, which loads the adapter's values into the controls, picks which address panels to
 * show, sets the DNS box types and widths, and enables each field from the adapter's capabilities.
 * ValidateForm stops at the first bad entry with an error dialog and focus on that field. The
 * caller then reads iScsiName, iScsiAlias and IPProperties, the last rebuilt from the controls by
 * MakeIPProps. The adapter, network info and capabilities are shared by all of these methods.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using i18n = VpxClient.Common.Localization;

using VpxClient.Common.Util;

using VpxClientCommon.Util;

using Vmomi.Host;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public class FormiScsiGenHardwareCfg : VpxClient.HostConfig.FormPropertiesBase
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      private System.Windows.Forms.GroupBox mPropertiesGroup;
      private System.Windows.Forms.TextBox miScsiAlias;
      private EvteTo.CustomControls.ValidatingTextBox miScsiName;
      private System.Windows.Forms.Label staticiScsiAlias;
      private System.Windows.Forms.Label staticiScsiName;
      private System.Windows.Forms.GroupBox groupBox1;
      /// <summary>
      /// These section panels are detached from and re-added to staticSettingsPanel by
      /// InitializeForm. The designer adds all three, so with no adapter assigned every section
      /// stays visible.
      /// </summary>
      private System.Windows.Forms.Panel staticIPSettingsPanel;
      private System.Windows.Forms.Panel staticIPv6SettingsPanel;
      private System.Windows.Forms.Panel staticDNSServersPanel;
      private System.Windows.Forms.FlowLayoutPanel staticSettingsPanel;
      private System.Windows.Forms.Label staticIPSettingsHeader;
      private System.Windows.Forms.Label staticIPAddress;
      private System.Windows.Forms.Label staticSubnetMask;
      private System.Windows.Forms.Label staticDefaultGateway;
      /// <summary>
      /// IPv4 fields are read and written as dotted strings through AddressString, and ValidateForm
      /// checks them with IPAddressEdit.CheckIp.
      /// </summary>
      private EvteTo.CustomControls.IPAddressEdit mIPAddress;
      private EvteTo.CustomControls.IPAddressEdit mSubnetMask;
      private EvteTo.CustomControls.IPAddressEdit mDefaultGateway;
      private System.Windows.Forms.Label staticIPv6SettingsHeader;
      private System.Windows.Forms.Label staticIPv6Address;
      private System.Windows.Forms.Label staticIPv6SubnetPrefix;
      private System.Windows.Forms.Label staticIPv6DefaultGateway;
      private EvteTo.CustomControls.NetworkAddressInput mIPv6Address;
      /// <summary>
      /// The designer sets Value to 64, but InitializeForm overwrites Text with the adapter's
      /// prefix, so 64 only shows when no adapter has been assigned.
      /// </summary>
      private EvteTo.CustomControls.NumericTextBox mIPv6SubnetPrefix;
      private EvteTo.CustomControls.NetworkAddressInput mIPv6DefaultGateway;
      /// <summary>
      /// The designer makes both DNS boxes IPv4And6; InitializeForm resets their Type and Width for
      /// each adapter according to the families it supports.
      /// </summary>
      private EvteTo.CustomControls.NetworkAddressInput mDNSServer2;
      private EvteTo.CustomControls.NetworkAddressInput mDNSServer1;
      private System.Windows.Forms.Label staticAlternateDNSServer;
      private System.Windows.Forms.Label staticPreferredDNSServer;
      private System.Windows.Forms.Label staticDNSServersHeader;
      private EvteTo.CustomControls.PanelEx panelEx1;

      /// <summary>
      /// The adapter being edited, null until iSCSIHba is set. SetIPEnabled and MakeIPProps
      /// dereference it without a check, so IPProperties must not be read before an adapter is
      /// assigned.
      /// </summary>
      private InternetScsiHba miScsiHba;

      public String iScsiName
      {
         // Returned trimmed, so spaces at either end never reach the caller even if focus was
         // never left.
         get { return miScsiName.Text.Trim(); }
         // The setter stores the text untrimmed; trimming happens on the getter and when the box
         // loses focus.
         set { miScsiName.Text = value; }
      }
      /// <summary>
      /// Handled like the name, except that ValidateForm never requires the alias, so an empty
      /// alias is accepted.
      /// </summary>
      public String iScsiAlias
      {
         get { return miScsiAlias.Text.Trim(); }
         set { miScsiAlias.Text = value; }
      }
      private Vmomi.HostSystem mHost;
      /// <summary>
      /// Host must be assigned before iSCSIHba: InitializeForm reads the network info and
      /// capabilities filled in here to work out which panels to show.
      /// </summary>
      public Vmomi.HostSystem Host
      {
         set
         {
            mHost = value;
            // Both fields are out parameters filled here, and they are read only through the
            // NetworkAddressType property. Replacing the host therefore changes which panels a
            // later iSCSIHba assignment will show.
            Util.InitNetworkingInfo( mHost, out mNetworkInfo, out mNetCapabilities );
         }
      }
      /// <summary>
      /// Assigning the adapter loads every field and rebuilds the layout at once.
      /// </summary>
      public InternetScsiHba iSCSIHba
      {
         set
         {
            miScsiHba = value;
            InitializeForm();
         }
      }
      /// <summary>
      /// Rebuilt from the controls on each read; it does not check the entries, so read it after
      /// ValidateForm has passed.
      /// </summary>
      public InternetScsiHba.IPProperties IPProperties
      {
         // Each read builds a new object, so changes made to a returned value are not seen by
         // later reads.
         get { return MakeIPProps(); }
      }
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      private Vmomi.Host.NetCapabilities mNetCapabilities;
      /// <summary>
      /// Recomputed on every read rather than cached, so InitializeForm, ValidateForm and
      /// MakeIPProps each ask Util with the current adapter, network info and capabilities. Callers
      /// then test the IPv4 and IPv6 bits of the result.
      /// </summary>
      private VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType NetworkAddressType
      {
         get
         {
            return Util.GetNetworkAddressType( miScsiHba, mNetworkInfo, mNetCapabilities );
         }
      }

      public FormiScsiGenHardwareCfg()
      {
         // Must run before the handlers below are attached, because the text boxes are created
         // inside it.
         InitializeComponent();

         // Trimming when focus leaves keeps the shown text equal to what the getters return.
         miScsiAlias.LostFocus += TextScsiField_LostFocus;
         // The same handler serves both boxes; the sender tells it which box to trim.
         miScsiName.LostFocus += TextScsiField_LostFocus;

         DialogsDisplayParams.SetDialogDisplayParams( this );

         mHelpID = "IDH_ISCSI_HWGENCFG";
      }

      /// <summary>
      /// Runs each time iSCSIHba is assigned; with a null adapter the controls keep their previous
      /// or designer values.
      /// </summary>
      private void InitializeForm()
      {
         if( miScsiHba != null )
         {
            miScsiName.Text = miScsiHba.IScsiName;
            miScsiAlias.Text = miScsiHba.IScsiAlias;
            // IPv4 values go in as strings through AddressString, while IPv6 and DNS values go
            // through NetworkAddress. The prefix is put into Text, so a blank prefix from the
            // adapter stays blank instead of showing 64.
            mIPAddress.AddressString = miScsiHba.IpProperties.Address;
            mSubnetMask.AddressString = miScsiHba.IpProperties.SubnetMask;
            mDefaultGateway.AddressString = miScsiHba.IpProperties.DefaultGateway;
            mIPv6Address.NetworkAddress = miScsiHba.IpProperties.Ipv6Address;
            mIPv6SubnetPrefix.Text = miScsiHba.IpProperties.Ipv6SubnetMask;
            mIPv6DefaultGateway.NetworkAddress = miScsiHba.IpProperties.Ipv6DefaultGateway;
            mDNSServer1.NetworkAddress = miScsiHba.IpProperties.PrimaryDnsServerAddress;
            mDNSServer2.NetworkAddress = miScsiHba.IpProperties.AlternateDnsServerAddress;

            // The flow panel is emptied and refilled so only the supported families appear, IPv4
            // before IPv6, with DNS always last; the order the panels are added is the order they
            // show in.
            staticSettingsPanel.Controls.Clear();

            // Read once here so that both flags come from the same answer.
            VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType adapterNetworkAddressType = NetworkAddressType;
            // The address type is used as a bit set: an adapter supporting both families sets both
            // bits, so both panels are shown.
            Boolean mbIPv4Panel = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4 & (int)adapterNetworkAddressType) != 0;
            Boolean mbIPv6Panel = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6 & (int)adapterNetworkAddressType) != 0;

            // For an IPv4-only result the flags are true and false, so the panel ends up holding
            // the IPv4 panel and then DNS. An adapter with both bits gets IPv4, IPv6 and DNS.
            if( mbIPv4Panel )
            {
               staticSettingsPanel.Controls.Add( staticIPSettingsPanel );
            }
            if( mbIPv6Panel )
            {
               staticSettingsPanel.Controls.Add( staticIPv6SettingsPanel );
            }

            //initialize the DNS address controls' supported address types
            //DNS server addresses are always visible
            if( mbIPv6Panel )
            {
               // Both families allowed means each DNS box accepts either kind of address. An
               // IPv6-only adapter falls to the else branch and accepts IPv6 only.
               if( mbIPv4Panel )
               {
                  mDNSServer1.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4And6;
                  mDNSServer2.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4And6;
               }
               else
               {
                  mDNSServer1.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
                  mDNSServer2.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
               }

               // Wider boxes are used whenever IPv6 is allowed, 265 against 144 for IPv4 only.
               mDNSServer1.Width = 265;
               mDNSServer2.Width = 265;
            }
            else
            {
               // Without IPv6 the boxes are narrowed to 144 and limited to IPv4, matching the IPv4
               // panel being the only address section shown.
               mDNSServer1.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
               mDNSServer1.Width = 144;
               mDNSServer2.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
               mDNSServer2.Width = 144;
            }
            staticSettingsPanel.Controls.Add( staticDNSServersPanel );

            // Called last so that enabling works on controls that are already filled. The guard
            // above ensures the adapter it reads is not null.
            SetIPEnabled();
         }
      }

      /// <summary>
      /// IPv4 and IPv6 fields share one set of capability flags, so the address, mask or prefix,
      /// and gateway are enabled or disabled for both families together.
      /// </summary>
      private void SetIPEnabled()
      {
         // Capabilities are read fresh from the adapter each time, so a newly assigned adapter
         // sets its own enabled states.
         InternetScsiHba.IPCapabilities ipCapabilities = miScsiHba.IpCapabilities;

         mIPAddress.Enabled = ipCapabilities.AddressSettable;
         mSubnetMask.Enabled = ipCapabilities.SubnetMaskSettable;
         mDefaultGateway.Enabled = ipCapabilities.DefaultGatewaySettable;
         mIPv6Address.Enabled = ipCapabilities.AddressSettable;
         mIPv6SubnetPrefix.Enabled = ipCapabilities.SubnetMaskSettable;
         mIPv6DefaultGateway.Enabled = ipCapabilities.DefaultGatewaySettable;
         // Unlike the address fields, each DNS box has its own capability flag.
         mDNSServer1.Enabled = ipCapabilities.PrimaryDnsServerAddressSettable;
         mDNSServer2.Enabled = ipCapabilities.AlternateDnsServerAddressSettable;
      }

      /// <summary>
      /// The checks run in a fixed order: name, IPv4 fields, IPv6 fields, at least one family, then
      /// each DNS server. The first failure shows one error, selects its field and returns false,
      /// and true is returned only when every check passes.
      /// </summary>
      protected override bool ValidateForm()
      {
         // A name is required only once an adapter is set; with no adapter the name check is
         // skipped and the IP checks below still run.
         if( miScsiHba != null && miScsiName.Text.Trim().Length == 0 )
         {
            Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyName" ) );
            miScsiName.Focus();
            return false;
         }

         // Computed the same way as in InitializeForm, so validation covers exactly the sections
         // that are shown.
         VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType adapterNetworkAddressType = NetworkAddressType;
         Boolean mbIPv4Settings = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4 & (int)adapterNetworkAddressType) != 0;
         Boolean mbIPv6Settings = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6 & (int)adapterNetworkAddressType) != 0;

         // Becomes true only after all three IPv4 checks pass, so any adapter with the IPv4 bit
         // that gets this far counts as specified.
         Boolean settingsSpecified = false;
         if( mbIPv4Settings )
         {
            // A bad value is reported only when its control is enabled; disabled fields (not
            // settable on the adapter) are let through, and MakeIPProps leaves them out of the
            // result.
            if( !EvteTo.CustomControls.IPAddressEdit.CheckIp( mIPAddress.AddressString ) && mIPAddress.Enabled )
            {
               Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyIP" ) );
               mIPAddress.Select();
               return false;
            }

            // The mask is tested with the same CheckIp call as the address; no separate mask rule
            // is applied here.
            if( !EvteTo.CustomControls.IPAddressEdit.CheckIp( mSubnetMask.AddressString ) && mSubnetMask.Enabled )
            {
               Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifySubnet" ) );
               mSubnetMask.Select();
               return false;
            }

            if( !EvteTo.CustomControls.IPAddressEdit.CheckIp( mDefaultGateway.AddressString ) && mDefaultGateway.Enabled )
            {
               Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyGateway" ) );
               mDefaultGateway.Select();
               return false;
            }

            settingsSpecified = true;
         }

         // Stays false when the IPv6 section is blank or the adapter lacks IPv6.
         Boolean bAtLeastOneIPv6SettingIsSpecified = false;
         if( mbIPv6Settings )
         {
            // IPv6 is optional: its fields are checked only when at least one of address, prefix
            // or gateway holds text, so an all-blank IPv6 section passes without error.
            if( !String.IsNullOrEmpty( mIPv6Address.NetworkAddress.Trim() ) ||
                !String.IsNullOrEmpty( mIPv6SubnetPrefix.Text.Trim() ) ||
                !String.IsNullOrEmpty( mIPv6DefaultGateway.NetworkAddress.Trim() ) )
            {
               // Whether the address is valid is decided by the control for its own Type, which
               // the designer set to IPv6.
               if( !mIPv6Address.ValidateNetworkAddress() && mIPv6Address.Enabled )
               {
                  Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyIPv6" ) );
                  mIPv6Address.Select();
                  return false;
               }

               // Only emptiness is checked here. The range comes from the control's Min of 0 and
               // Max of 128 set in the designer.
               if( String.IsNullOrEmpty( mIPv6SubnetPrefix.Text.Trim() ) && mIPv6SubnetPrefix.Enabled )
               {
                  Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyAddressPrefix" ) );
                  mIPv6SubnetPrefix.Select();
                  return false;
               }

               // Once any IPv6 field has text, all three are checked. Filling only the address
               // still requires an enabled gateway box to pass ValidateNetworkAddress.
               if( !mIPv6DefaultGateway.ValidateNetworkAddress() && mIPv6DefaultGateway.Enabled )
               {
                  Dialogs.ShowError( i18n.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyIPv6Gateway" ) );
                  mIPv6DefaultGateway.Select();
                  return false;
               }

               // Set only after every enabled IPv6 field has passed, so a blank IPv6 section never
               // counts toward the requirement below.
               bAtLeastOneIPv6SettingIsSpecified = true;
            }
         }

         // At least one address family must pass its checks. The IPv4 flag is set whenever the
         // adapter supports IPv4, so an IPv6-only adapter with blank IPv6 fields is the case that
         // reaches this error.
         if( !( settingsSpecified || bAtLeastOneIPv6SettingIsSpecified ) )
         {
            Dialogs.ShowError( VpxClient.Common.Localization.Resource.GetString( "HostConfig.iSCSIInitiators.NoIPv4AndIPv6SettingsSpecified" ) );
            return false;
         }

         // DNS is checked for every adapter, as the DNS panel is always shown; the message names
         // the address types this box accepts.
         if( !mDNSServer1.ValidateNetworkAddress() && mDNSServer1.Enabled )
         {
            Dialogs.ShowError( String.Format( VpxClient.Common.Localization.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyDNS1" ), Util.GetSupportedAddressTypesForInputControl( mDNSServer1 ) ) );
            mDNSServer1.Select();
            return false;
         }

         // Checked after the primary server, so when both boxes are bad only the primary error is
         // shown.
         if( !mDNSServer2.ValidateNetworkAddress() && mDNSServer2.Enabled )
         {
            Dialogs.ShowError( String.Format( VpxClient.Common.Localization.Resource.GetString( "HostConfig.iSCSIInitiators.SpecifyDNS2" ), Util.GetSupportedAddressTypesForInputControl( mDNSServer2 ) ) );
            mDNSServer2.Select();
            return false;
         }

         return true;
      }

      /// <summary>
      /// Builds a fresh property set rather than editing the adapter's own, copying a field only
      /// when the capabilities say it is settable and its family is supported; every other field is
      /// left at its default. Reads miScsiHba directly, so it needs an adapter to be set first.
      /// </summary>
      private InternetScsiHba.IPProperties MakeIPProps()
      {
         // The same flags that SetIPEnabled used decide which values are copied, so a disabled
         // field's text is never sent.
         InternetScsiHba.IPCapabilities ipCapabilities = miScsiHba.IpCapabilities;
         var ipProps = new InternetScsiHba.IPProperties();

         // The MAC is carried over unchanged from the adapter, since the form has no control for
         // it.
         ipProps.Mac = miScsiHba.IpProperties.Mac;

         // Matches ValidateForm and InitializeForm, so only values from sections that were shown
         // and validated are copied.
         VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType adapterNetworkAddressType = NetworkAddressType;
         Boolean mbIPv4Settings = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4 & (int)adapterNetworkAddressType) != 0;
         Boolean mbIPv6Settings = ((int)VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6 & (int)adapterNetworkAddressType) != 0;
         if( mbIPv4Settings )
         {
            // On an IPv4-only adapter with AddressSettable true, Address is copied from the
            // control while Ipv6Address keeps the default of the new object.
            if( ipCapabilities.AddressSettable )
               ipProps.Address = mIPAddress.AddressString;
            if( ipCapabilities.SubnetMaskSettable )
               ipProps.SubnetMask = mSubnetMask.AddressString;
            if( ipCapabilities.DefaultGatewaySettable )
               ipProps.DefaultGateway = mDefaultGateway.AddressString;
         }

         if( mbIPv6Settings )
         {
            // IPv6 uses the same capability flags as IPv4, so one flag governs both families'
            // address, mask or prefix, and gateway.
            if( ipCapabilities.AddressSettable )
               ipProps.Ipv6Address = mIPv6Address.NetworkAddress;
            // The prefix goes out as raw text; the box is limited to 0 to 128 and shows blank
            // instead of its default when empty, so a blank prefix is returned as blank text.
            if( ipCapabilities.SubnetMaskSettable )
               ipProps.Ipv6SubnetMask = mIPv6SubnetPrefix.Text;
            if( ipCapabilities.DefaultGatewaySettable )
               ipProps.Ipv6DefaultGateway = mIPv6DefaultGateway.NetworkAddress;
         }

         // The DNS servers are copied whatever families the adapter supports, as long as their own
         // capability flag allows it.
         if( ipCapabilities.PrimaryDnsServerAddressSettable )
            ipProps.PrimaryDnsServerAddress = mDNSServer1.NetworkAddress;

         if( ipCapabilities.AlternateDnsServerAddressSettable )
            ipProps.AlternateDnsServerAddress = mDNSServer2.NetworkAddress;

         return ipProps;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Components are disposed only on an explicit dispose. The base call always runs and
         // releases the form's controls.
         if( disposing )
         {
            if( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormiScsiGenHardwareCfg));
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.staticSettingsPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.staticIPSettingsPanel = new System.Windows.Forms.Panel();
         this.mDefaultGateway = new EvteTo.CustomControls.IPAddressEdit();
         this.mSubnetMask = new EvteTo.CustomControls.IPAddressEdit();
         this.mIPAddress = new EvteTo.CustomControls.IPAddressEdit();
         this.staticDefaultGateway = new System.Windows.Forms.Label();
         this.staticSubnetMask = new System.Windows.Forms.Label();
         this.staticIPAddress = new System.Windows.Forms.Label();
         this.staticIPSettingsHeader = new System.Windows.Forms.Label();
         this.staticIPv6SettingsPanel = new System.Windows.Forms.Panel();
         this.mIPv6DefaultGateway = new EvteTo.CustomControls.NetworkAddressInput();
         this.mIPv6SubnetPrefix = new EvteTo.CustomControls.NumericTextBox();
         this.mIPv6Address = new EvteTo.CustomControls.NetworkAddressInput();
         this.staticIPv6DefaultGateway = new System.Windows.Forms.Label();
         this.staticIPv6SubnetPrefix = new System.Windows.Forms.Label();
         this.staticIPv6Address = new System.Windows.Forms.Label();
         this.staticIPv6SettingsHeader = new System.Windows.Forms.Label();
         this.staticDNSServersPanel = new System.Windows.Forms.Panel();
         this.mDNSServer2 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mDNSServer1 = new EvteTo.CustomControls.NetworkAddressInput();
         this.staticAlternateDNSServer = new System.Windows.Forms.Label();
         this.staticPreferredDNSServer = new System.Windows.Forms.Label();
         this.staticDNSServersHeader = new System.Windows.Forms.Label();
         this.mPropertiesGroup = new System.Windows.Forms.GroupBox();
         this.miScsiAlias = new System.Windows.Forms.TextBox();
         this.miScsiName = new EvteTo.CustomControls.ValidatingTextBox();
         this.staticiScsiAlias = new System.Windows.Forms.Label();
         this.staticiScsiName = new System.Windows.Forms.Label();
         this.panelEx1.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.staticSettingsPanel.SuspendLayout();
         this.staticIPSettingsPanel.SuspendLayout();
         this.staticIPv6SettingsPanel.SuspendLayout();
         this.staticDNSServersPanel.SuspendLayout();
         this.mPropertiesGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.groupBox1);
         this.panelEx1.Controls.Add(this.mPropertiesGroup);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Controls.Add(this.staticSettingsPanel);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // staticSettingsPanel
         // 
         this.staticSettingsPanel.Controls.Add(this.staticIPSettingsPanel);
         this.staticSettingsPanel.Controls.Add(this.staticIPv6SettingsPanel);
         this.staticSettingsPanel.Controls.Add(this.staticDNSServersPanel);
         resources.ApplyResources(this.staticSettingsPanel, "staticSettingsPanel");
         this.staticSettingsPanel.Name = "staticSettingsPanel";
         // 
         // staticIPSettingsPanel
         // 
         this.staticIPSettingsPanel.Controls.Add(this.mDefaultGateway);
         this.staticIPSettingsPanel.Controls.Add(this.mSubnetMask);
         this.staticIPSettingsPanel.Controls.Add(this.mIPAddress);
         this.staticIPSettingsPanel.Controls.Add(this.staticDefaultGateway);
         this.staticIPSettingsPanel.Controls.Add(this.staticSubnetMask);
         this.staticIPSettingsPanel.Controls.Add(this.staticIPAddress);
         this.staticIPSettingsPanel.Controls.Add(this.staticIPSettingsHeader);
         resources.ApplyResources(this.staticIPSettingsPanel, "staticIPSettingsPanel");
         this.staticIPSettingsPanel.Name = "staticIPSettingsPanel";
         // 
         // mDefaultGateway
         // 
         this.mDefaultGateway.Address = ((uint)(0u));
         this.mDefaultGateway.AddressString = "";
         resources.ApplyResources(this.mDefaultGateway, "mDefaultGateway");
         this.mDefaultGateway.Name = "mDefaultGateway";
         // 
         // mSubnetMask
         // 
         this.mSubnetMask.Address = ((uint)(0u));
         this.mSubnetMask.AddressString = "";
         resources.ApplyResources(this.mSubnetMask, "mSubnetMask");
         this.mSubnetMask.Name = "mSubnetMask";
         // 
         // mIPAddress
         // 
         this.mIPAddress.Address = ((uint)(0u));
         this.mIPAddress.AddressString = "";
         resources.ApplyResources(this.mIPAddress, "mIPAddress");
         this.mIPAddress.Name = "mIPAddress";
         // 
         // staticDefaultGateway
         // 
         resources.ApplyResources(this.staticDefaultGateway, "staticDefaultGateway");
         this.staticDefaultGateway.Name = "staticDefaultGateway";
         // 
         // staticSubnetMask
         // 
         resources.ApplyResources(this.staticSubnetMask, "staticSubnetMask");
         this.staticSubnetMask.Name = "staticSubnetMask";
         // 
         // staticIPAddress
         // 
         resources.ApplyResources(this.staticIPAddress, "staticIPAddress");
         this.staticIPAddress.Name = "staticIPAddress";
         // 
         // staticIPSettingsHeader
         // 
         resources.ApplyResources(this.staticIPSettingsHeader, "staticIPSettingsHeader");
         this.staticIPSettingsHeader.Name = "staticIPSettingsHeader";
         // 
         // staticIPv6SettingsPanel
         // 
         this.staticIPv6SettingsPanel.Controls.Add(this.mIPv6DefaultGateway);
         this.staticIPv6SettingsPanel.Controls.Add(this.mIPv6SubnetPrefix);
         this.staticIPv6SettingsPanel.Controls.Add(this.mIPv6Address);
         this.staticIPv6SettingsPanel.Controls.Add(this.staticIPv6DefaultGateway);
         this.staticIPv6SettingsPanel.Controls.Add(this.staticIPv6SubnetPrefix);
         this.staticIPv6SettingsPanel.Controls.Add(this.staticIPv6Address);
         this.staticIPv6SettingsPanel.Controls.Add(this.staticIPv6SettingsHeader);
         resources.ApplyResources(this.staticIPv6SettingsPanel, "staticIPv6SettingsPanel");
         this.staticIPv6SettingsPanel.Name = "staticIPv6SettingsPanel";
         // 
         // mIPv6DefaultGateway
         // 
         resources.ApplyResources(this.mIPv6DefaultGateway, "mIPv6DefaultGateway");
         this.mIPv6DefaultGateway.Name = "mIPv6DefaultGateway";
         this.mIPv6DefaultGateway.NetworkAddress = "";
         this.mIPv6DefaultGateway.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
         // 
         // mIPv6SubnetPrefix
         // 
         this.mIPv6SubnetPrefix.Default = 0;
         this.mIPv6SubnetPrefix.DontShowDefaultIfBlankText = true;
         resources.ApplyResources(this.mIPv6SubnetPrefix, "mIPv6SubnetPrefix");
         this.mIPv6SubnetPrefix.Max = 128;
         this.mIPv6SubnetPrefix.Min = 0;
         this.mIPv6SubnetPrefix.Name = "mIPv6SubnetPrefix";
         this.mIPv6SubnetPrefix.Value = 64;
         // 
         // mIPv6Address
         // 
         resources.ApplyResources(this.mIPv6Address, "mIPv6Address");
         this.mIPv6Address.Name = "mIPv6Address";
         this.mIPv6Address.NetworkAddress = "";
         this.mIPv6Address.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
         // 
         // staticIPv6DefaultGateway
         // 
         resources.ApplyResources(this.staticIPv6DefaultGateway, "staticIPv6DefaultGateway");
         this.staticIPv6DefaultGateway.Name = "staticIPv6DefaultGateway";
         // 
         // staticIPv6SubnetPrefix
         // 
         resources.ApplyResources(this.staticIPv6SubnetPrefix, "staticIPv6SubnetPrefix");
         this.staticIPv6SubnetPrefix.Name = "staticIPv6SubnetPrefix";
         // 
         // staticIPv6Address
         // 
         resources.ApplyResources(this.staticIPv6Address, "staticIPv6Address");
         this.staticIPv6Address.Name = "staticIPv6Address";
         // 
         // staticIPv6SettingsHeader
         // 
         resources.ApplyResources(this.staticIPv6SettingsHeader, "staticIPv6SettingsHeader");
         this.staticIPv6SettingsHeader.Name = "staticIPv6SettingsHeader";
         // 
         // staticDNSServersPanel
         // 
         this.staticDNSServersPanel.Controls.Add(this.mDNSServer2);
         this.staticDNSServersPanel.Controls.Add(this.mDNSServer1);
         this.staticDNSServersPanel.Controls.Add(this.staticAlternateDNSServer);
         this.staticDNSServersPanel.Controls.Add(this.staticPreferredDNSServer);
         this.staticDNSServersPanel.Controls.Add(this.staticDNSServersHeader);
         resources.ApplyResources(this.staticDNSServersPanel, "staticDNSServersPanel");
         this.staticDNSServersPanel.Name = "staticDNSServersPanel";
         // 
         // mDNSServer2
         // 
         resources.ApplyResources(this.mDNSServer2, "mDNSServer2");
         this.mDNSServer2.Name = "mDNSServer2";
         this.mDNSServer2.NetworkAddress = "";
         this.mDNSServer2.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4And6;
         // 
         // mDNSServer1
         // 
         resources.ApplyResources(this.mDNSServer1, "mDNSServer1");
         this.mDNSServer1.Name = "mDNSServer1";
         this.mDNSServer1.NetworkAddress = "";
         this.mDNSServer1.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4And6;
         // 
         // staticAlternateDNSServer
         // 
         resources.ApplyResources(this.staticAlternateDNSServer, "staticAlternateDNSServer");
         this.staticAlternateDNSServer.Name = "staticAlternateDNSServer";
         // 
         // staticPreferredDNSServer
         // 
         resources.ApplyResources(this.staticPreferredDNSServer, "staticPreferredDNSServer");
         this.staticPreferredDNSServer.Name = "staticPreferredDNSServer";
         // 
         // staticDNSServersHeader
         // 
         resources.ApplyResources(this.staticDNSServersHeader, "staticDNSServersHeader");
         this.staticDNSServersHeader.Name = "staticDNSServersHeader";
         // 
         // mPropertiesGroup
         // 
         resources.ApplyResources(this.mPropertiesGroup, "mPropertiesGroup");
         this.mPropertiesGroup.Controls.Add(this.miScsiAlias);
         this.mPropertiesGroup.Controls.Add(this.miScsiName);
         this.mPropertiesGroup.Controls.Add(this.staticiScsiAlias);
         this.mPropertiesGroup.Controls.Add(this.staticiScsiName);
         this.mPropertiesGroup.Name = "mPropertiesGroup";
         this.mPropertiesGroup.TabStop = false;
         // 
         // miScsiAlias
         // 
         resources.ApplyResources(this.miScsiAlias, "miScsiAlias");
         this.miScsiAlias.Name = "miScsiAlias";
         // 
         // miScsiName
         // 
         resources.ApplyResources(this.miScsiName, "miScsiName");
         this.miScsiName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
         this.miScsiName.FinalFormat = "";
         this.miScsiName.InputFormat = "[A-Za-z0-9_\\u0080-\\uFFFF\\.\\-\\:]$";
         this.miScsiName.Name = "miScsiName";
         // 
         // staticiScsiAlias
         // 
         resources.ApplyResources(this.staticiScsiAlias, "staticiScsiAlias");
         this.staticiScsiAlias.Name = "staticiScsiAlias";
         // 
         // staticiScsiName
         // 
         resources.ApplyResources(this.staticiScsiName, "staticiScsiName");
         this.staticiScsiName.Name = "staticiScsiName";
         // 
         // FormiScsiGenHardwareCfg
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelEx1);
         this.Name = "FormiScsiGenHardwareCfg";
         this.Controls.SetChildIndex(this.panelEx1, 0);
         this.panelEx1.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.staticSettingsPanel.ResumeLayout(false);
         this.staticIPSettingsPanel.ResumeLayout(false);
         this.staticIPv6SettingsPanel.ResumeLayout(false);
         this.staticIPv6SettingsPanel.PerformLayout();
         this.staticDNSServersPanel.ResumeLayout(false);
         this.mPropertiesGroup.ResumeLayout(false);
         this.mPropertiesGroup.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Only TextBox senders are trimmed; any other sender is ignored.
      /// </summary>
      private void TextScsiField_LostFocus( object sender, System.EventArgs e )
      {
         // A sender that is not a TextBox makes this null, so the check below skips it.
         var text = sender as TextBox;
         if( text != null )
            text.Text = text.Text.Trim();
      }
   }
}
