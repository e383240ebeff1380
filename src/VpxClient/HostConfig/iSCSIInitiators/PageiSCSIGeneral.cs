/*
 * Shows the general properties of one iSCSI adapter and opens dialogs that change them on the
 * host. Setting Host fills the networking values that decide which address panels appear. Setting
 * StorageSystem starts an asynchronous chain: storage device info, then the config manager, then
 * firewall info, ending with the swISCSIClient ruleset being switched to match the software
 * initiator state. Setting iSCSIHba picks the software or hardware view and fills the fields.
 * After a dialog closes with OK, one update call is issued per changed value, each with its own
 * pending flag; the last completion to clear its flag ends wait mode through WaitHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;

namespace VpxClient.HostConfig.iSCSIInitiators {
   /// <summary>
   /// Holds one adapter plus the storage and firewall objects fetched for its host; mHost must
   /// already be set when storage info returns, because OnStorageDeviceInfoRetrieved uses it to
   /// continue the chain.
   /// </summary>
   public class PageiScsiGeneral : UserControl {
      Vmomi.Host.InternetScsiHba miScsiHba;
      /// <summary>
      /// Matched against each Ruleset.Key in ChangeFirewallswiScsiPort; only the ruleset with this
      /// key is ever enabled or disabled.
      /// </summary>
      const string mSwiscsiRuleKey = "swISCSIClient";
      Vmomi.Host.StorageSystem mStorageSystem;
      /// <summary>
      /// Filled from the storage info result; its SoftwareInternetScsiEnabled value is copied into
      /// SoftwareiSCSIEnabled.
      /// </summary>
      Vmomi.Host.StorageDeviceInfo mStorageCfg;
      Vmomi.Host.FirewallSystem mFirewallSystem;
      Vmomi.Host.FirewallInfo mFirewallInfo;
      /// <summary>
      /// Host-level software initiator state. It drives the status text, the enabling of the CHAP
      /// and Advanced buttons, the direction of the firewall change, and the comparison made after
      /// the software dialog closes.
      /// </summary>
      bool mSoftwareiScsiEnabled;
      /// <summary>
      /// Each of these four is set after its update call is issued and cleared in its completion
      /// handler. IsConfigInProgress ORs them, so wait mode ends only after the last pending update
      /// returns.
      /// </summary>
      bool mEnabledChanging;
      bool mNameChanging;
      bool mAliasChanging;
      bool mIPChanging;

      System.ComponentModel.Container components;
      System.Windows.Forms.GroupBox miScsiPropertiesGroup;
      System.Windows.Forms.Label staticiScsiName;
      System.Windows.Forms.Label staticiScsiAlias;
      System.Windows.Forms.TextBox miScsiName;
      System.Windows.Forms.TextBox miScsiAlias;
      System.Windows.Forms.TextBox mTargetDiscoveryMethods;
      System.Windows.Forms.GroupBox miScsiSoftwareGroup;
      System.Windows.Forms.Label staticSoftwareStatus;
      System.Windows.Forms.TextBox mSoftwareStatus;
      System.Windows.Forms.GroupBox miScsiHardwareGroup;
      System.Windows.Forms.FlowLayoutPanel staticiScsiHardwarePanel;
      System.Windows.Forms.Panel staticNetworkInterfacePanel;
      System.Windows.Forms.Panel staticIPPanel;
      System.Windows.Forms.Panel staticIPv6Panel;
      System.Windows.Forms.Panel staticDNSPanel;
      System.Windows.Forms.Label staticNetworkInterfaceProps;
      System.Windows.Forms.Label staticSpeeds;
      System.Windows.Forms.Label staticMACAddress;
      System.Windows.Forms.Label staticIPSettings;
      System.Windows.Forms.Label staticIPAddress;
      System.Windows.Forms.Label staticDiscoveryMethods;
      System.Windows.Forms.Label staticSubnetMask;
      System.Windows.Forms.Label staticDefaultGateway;
      System.Windows.Forms.Label staticDNSServers;
      System.Windows.Forms.Label staticDNSServer1;
      System.Windows.Forms.Label staticDNSServer2;
      System.Windows.Forms.Label staticIPv6Settings;
      System.Windows.Forms.Label staticIPv6Address;
      System.Windows.Forms.Label staticIPv6SubnetPrefix;
      System.Windows.Forms.Label staticIPv6DefaultGateway;
      System.Windows.Forms.TextBox mSpeeds;
      System.Windows.Forms.TextBox mMACAddress;
      System.Windows.Forms.TextBox mIPAddress;
      System.Windows.Forms.TextBox mSubnetMask;
      System.Windows.Forms.TextBox mDefaultGateway;
      EvteTo.CustomControls.NetworkAddressLabel mDNSServer1;
      EvteTo.CustomControls.NetworkAddressLabel mDNSServer2;
      EvteTo.CustomControls.NetworkAddressLabel mIPv6Address;
      System.Windows.Forms.TextBox mIPv6SubnetPrefix;
      EvteTo.CustomControls.NetworkAddressLabel mIPv6DefaultGateway;
      System.Windows.Forms.Button mConfigButton;
      System.Windows.Forms.Button mCHAPBtn;
      System.Windows.Forms.Button mAdvancedBtn;
      System.Windows.Forms.Panel staticButtonsPanel;
      System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;

      /// <summary>
      /// Write-only; besides storing the host, fills mNetworkInfo and mNetCapabilities, which
      /// NetworkAddressType reads when the hardware view is built.
      /// </summary>
      public Vmomi.HostSystem Host {
         set {
            mHost = value;
            Util.InitNetworkingInfo(mHost, out mNetworkInfo, out mNetCapabilities);
         }
      }
      /// <summary>
      /// Assigning a non-null system immediately starts the asynchronous storage info request;
      /// assigning null stores it and starts nothing.
      /// </summary>
      public Vmomi.Host.StorageSystem StorageSystem {
         get { return mStorageSystem; }
         set {
            mStorageSystem = value;
            RetrieveStorageDeviceInfo();
         }
      }
      /// <summary>
      /// Every assignment rebuilds the page, including resetting the pending-update flags.
      /// </summary>
      public Vmomi.Host.InternetScsiHba iSCSIHba {
         get { return miScsiHba; }
         set {
            miScsiHba = value;
            InitializePage();
         }
      }
      /// <summary>
      /// Flag value; SetHardwareView tests the IPv4 and IPv6 bits separately, so both, one or
      /// neither address panel can appear.
      /// </summary>
      EthernetVSwitches.Util.NetworkAddressType NetworkAddressType {
         get { return Util.GetNetworkAddressType(miScsiHba, mNetworkInfo, mNetCapabilities); }
      }
      /// <summary>
      /// Refreshes only the status text; callers such as OnStorageDeviceInfoRetrieved call
      /// SetButtonStates themselves afterwards.
      /// </summary>
      public bool SoftwareiSCSIEnabled {
         get { return mSoftwareiScsiEnabled; }
         set {
            mSoftwareiScsiEnabled = value;
            SetSoftwareStatusText();
         }
      }
      /// <summary>
      /// Called with (true, false) when updates start and (false, false) when the last tracked
      /// update ends; the CHAP completion passes its success as the second argument.
      /// </summary>
      public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler;

      /// <summary>
      /// Reads the parent's cursor, which the click handlers compare with Cursors.WaitCursor to
      /// ignore clicks while work is pending.
      /// </summary>
      public override Cursor Cursor {
         get {
            return Parent.Cursor;
         }
      }

      public PageiScsiGeneral() {
         InitializeComponent();

         // The Config button is wired here, while the CHAP and Advanced buttons are wired inside
         // InitializeComponent.
         mConfigButton.Click += new EventHandler(mConfigButton_Click);
      }

      /// <summary>
      /// Shows the status group instead of the address panels; mConfigButton_Click later uses this
      /// group's visibility to choose the software dialog.
      /// </summary>
      public void SetSoftwareView() {
         miScsiSoftwareGroup.Visible = true;
         miScsiHardwareGroup.Visible = false;
         SetSoftwareStatusText();
         SetData();
      }

      void SetSoftwareStatusText() {
         // Shows Disabled only when the initiator is off and the adapter is not one that cannot be
         // disabled. Example: enabled false with a null adapter gives Disabled; enabled false with
         // CanBeDisabled false gives Enabled.
         if (!mSoftwareiScsiEnabled && !(miScsiHba != null && miScsiHba.CanBeDisabled == false)) {
            mSoftwareStatus.Text = Resource.GetString("HostConfig.iSCSIInitiators.Disabled");
         } else {
            mSoftwareStatus.Text = Resource.GetString("EthernetVSwitches.VMotionPortPropertiesReadOnly.Enabled");
         }
      }

      void SetData() {
         if (miScsiHba != null) {
            miScsiName.Text = miScsiHba.IScsiName;
            miScsiAlias.Text = miScsiHba.IScsiAlias;
            // Example: CurrentSpeedMb 100 and MaxSpeedMb 1000 display as "100Mb/1000Mb".
            mSpeeds.Text = miScsiHba.CurrentSpeedMb + "Mb/" + miScsiHba.MaxSpeedMb + "Mb";
            mMACAddress.Text = miScsiHba.IpProperties.Mac;
            mIPAddress.Text = miScsiHba.IpProperties.Address;
            mSubnetMask.Text = miScsiHba.IpProperties.SubnetMask;
            mDefaultGateway.Text = miScsiHba.IpProperties.DefaultGateway;
            mIPv6Address.Text = miScsiHba.IpProperties.Ipv6Address;
            mIPv6SubnetPrefix.Text = miScsiHba.IpProperties.Ipv6SubnetMask;
            mIPv6DefaultGateway.Text = miScsiHba.IpProperties.Ipv6DefaultGateway;

            // When the capability says the primary server address is not settable, a localized Not
            // Supported text replaces the address.
            if (miScsiHba.IpCapabilities.PrimaryDnsServerAddressSettable) {
               mDNSServer1.Text = miScsiHba.IpProperties.PrimaryDnsServerAddress;
            } else {
               mDNSServer1.Text = Resource.GetString("HostConfig.iSCSIInitiators.NotSupported");
            }

            if (miScsiHba.IpCapabilities.AlternateDnsServerAddressSettable) {
               mDNSServer2.Text = miScsiHba.IpProperties.AlternateDnsServerAddress;
            } else {
               mDNSServer2.Text = Resource.GetString("HostConfig.iSCSIInitiators.NotSupported");
            }

            // The discovery properties are turned into one display string by
            // Util.GetDiscPropString.
            mTargetDiscoveryMethods.Text = Util.GetDiscPropString(miScsiHba.DiscoveryProperties_);
         } else {
            // A null adapter blanks every field, so nothing from a previously shown adapter is
            // left on screen.
            miScsiName.Text = "";
            miScsiAlias.Text = "";
            mSpeeds.Text = "";
            mMACAddress.Text = "";
            mIPAddress.Text = "";
            mSubnetMask.Text = "";
            mDefaultGateway.Text = "";
            mDNSServer1.Text = "";
            mDNSServer2.Text = "";
            mIPv6Address.Text = "";
            mIPv6SubnetPrefix.Text = "";
            mIPv6DefaultGateway.Text = "";
            mTargetDiscoveryMethods.Text = "";
         }
      }

      public void SetHardwareView() {
         miScsiSoftwareGroup.Visible = false;
         miScsiHardwareGroup.Visible = true;

         // The designer adds all four panels; clearing and re-adding in a fixed order drops the
         // address panels this adapter lacks. Example: an IPv4-only adapter ends with interface,
         // IPv4 and DNS panels.
         staticiScsiHardwarePanel.Controls.Clear();

         staticiScsiHardwarePanel.Controls.Add(staticNetworkInterfacePanel);

         EthernetVSwitches.Util.NetworkAddressType net = NetworkAddressType;
         if ((net & EthernetVSwitches.Util.NetworkAddressType.IPv4) != 0) {
            staticiScsiHardwarePanel.Controls.Add(staticIPPanel);
         }
         if ((net & EthernetVSwitches.Util.NetworkAddressType.IPv6) != 0) {
            staticiScsiHardwarePanel.Controls.Add(staticIPv6Panel);
         }
         
         staticiScsiHardwarePanel.Controls.Add(staticDNSPanel);


         // Fields are filled after the panel set is rebuilt, including fields on panels that were
         // not re-added.
         SetData();
      }

      void InitializePage() {
         // Clearing the flags here means a new adapter starts with no pending updates counted.
         mEnabledChanging = false;
         mNameChanging = false;
         mAliasChanging = false;
         mIPChanging = false;
         // With no adapter the software view is shown, and SetData leaves all fields empty.
         if (miScsiHba != null) {
            if (miScsiHba.IsSoftwareBased) {
               SetSoftwareView();
            } else {
               SetHardwareView();
            }
         } else {
            SetSoftwareView();
         }
         // Runs after the view is chosen, so the buttons reflect the adapter that was just
         // assigned.
         SetButtonStates();
      }
      #region Component Designer generated code

      /// <summary>
      /// Disposes the designer component container when disposing is true, then lets the base class
      /// release the control and its children.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Compares the dialog's IP properties with the adapter's current ones field by field and
      /// returns true at the first difference; string == compares values, so equal text in
      /// different instances counts as unchanged.
      /// </summary>
      bool AreIPPropsChanged(Vmomi.Host.InternetScsiHba.IPProperties ipProps) {
         VpxDebug.Assert(ipProps != null && null != iSCSIHba, "Null IPProperties occurred");

         if (iSCSIHba.IpProperties.DhcpConfigurationEnabled != ipProps.DhcpConfigurationEnabled) {
            return true;
         }
         if (iSCSIHba.IpProperties.Address != ipProps.Address) {
            return true;
         }
         if (iSCSIHba.IpProperties.SubnetMask != ipProps.SubnetMask) {
            return true;
         }
         if (iSCSIHba.IpProperties.DefaultGateway != ipProps.DefaultGateway) {
            return true;
         }
         String tempStr = null;
         tempStr = iSCSIHba.IpProperties.PrimaryDnsServerAddress == "0.0.0.0" ? null : iSCSIHba.IpProperties.PrimaryDnsServerAddress;
         if (tempStr != ipProps.PrimaryDnsServerAddress) {
            return true;
         }
         tempStr = iSCSIHba.IpProperties.AlternateDnsServerAddress == "0.0.0.0" ? null : iSCSIHba.IpProperties.AlternateDnsServerAddress;
         if (tempStr != ipProps.AlternateDnsServerAddress) {
            return true;
         }
         if (iSCSIHba.IpProperties.Ipv6Address != ipProps.Ipv6Address) {
            return true;
         }
         if (iSCSIHba.IpProperties.Ipv6SubnetMask != ipProps.Ipv6SubnetMask) {
            return true;
         }
         if (iSCSIHba.IpProperties.Ipv6DefaultGateway != ipProps.Ipv6DefaultGateway) {
            return true;
         }

         return false;
      }

      /// <summary>
      /// True while any name, alias, enable or IP update is still awaiting its completion handler.
      /// </summary>
      bool IsConfigInProgress() {
         return mEnabledChanging || mNameChanging || mAliasChanging || mIPChanging;
      }

      /// <summary>
      /// Both buttons need an adapter and either the initiator enabled or an adapter that cannot be
      /// disabled. CHAP also needs one-way or mutual CHAP to be settable; Advanced needs at least
      /// one advanced option. Example: a null AdvancedOptions disables Advanced.
      /// </summary>
      void SetButtonStates() {
         bool mutualChapSupported = (iSCSIHba != null) && (iSCSIHba.AuthenticationCapabilities_.MutualChapSettable == true) && (iSCSIHba.AuthenticationCapabilities_.MutualChapSettable == true);

         this.mCHAPBtn.Enabled = (iSCSIHba != null) && (mSoftwareiScsiEnabled || iSCSIHba.CanBeDisabled == false) && (iSCSIHba.AuthenticationCapabilities_.ChapAuthSettable || mutualChapSupported);
         this.mAdvancedBtn.Enabled = (iSCSIHba != null) && (mSoftwareiScsiEnabled || iSCSIHba.CanBeDisabled == false) && (iSCSIHba.AdvancedOptions != null && iSCSIHba.AdvancedOptions.Count > 0);
      }

      /// <summary>
      /// Builds the controls, applying layout and text from resources. All four hardware panels are
      /// added here, and SetHardwareView later rearranges them.
      /// </summary>
      void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageiScsiGeneral));
         this.miScsiPropertiesGroup = new System.Windows.Forms.GroupBox();
         this.mTargetDiscoveryMethods = new System.Windows.Forms.TextBox();
         this.miScsiAlias = new System.Windows.Forms.TextBox();
         this.miScsiName = new System.Windows.Forms.TextBox();
         this.staticDiscoveryMethods = new System.Windows.Forms.Label();
         this.staticiScsiAlias = new System.Windows.Forms.Label();
         this.staticiScsiName = new System.Windows.Forms.Label();
         this.miScsiSoftwareGroup = new System.Windows.Forms.GroupBox();
         this.mSoftwareStatus = new System.Windows.Forms.TextBox();
         this.staticSoftwareStatus = new System.Windows.Forms.Label();
         this.miScsiHardwareGroup = new System.Windows.Forms.GroupBox();
         this.staticiScsiHardwarePanel = new System.Windows.Forms.FlowLayoutPanel();
         this.staticNetworkInterfacePanel = new System.Windows.Forms.Panel();
         this.staticMACAddress = new System.Windows.Forms.Label();
         this.staticSpeeds = new System.Windows.Forms.Label();
         this.staticNetworkInterfaceProps = new System.Windows.Forms.Label();
         this.mMACAddress = new System.Windows.Forms.TextBox();
         this.mSpeeds = new System.Windows.Forms.TextBox();
         this.staticIPPanel = new System.Windows.Forms.Panel();
         this.staticIPSettings = new System.Windows.Forms.Label();
         this.staticIPAddress = new System.Windows.Forms.Label();
         this.staticSubnetMask = new System.Windows.Forms.Label();
         this.staticDefaultGateway = new System.Windows.Forms.Label();
         this.mIPAddress = new System.Windows.Forms.TextBox();
         this.mSubnetMask = new System.Windows.Forms.TextBox();
         this.mDefaultGateway = new System.Windows.Forms.TextBox();
         this.staticIPv6Panel = new System.Windows.Forms.Panel();
         this.staticIPv6Settings = new System.Windows.Forms.Label();
         this.staticIPv6Address = new System.Windows.Forms.Label();
         this.staticIPv6SubnetPrefix = new System.Windows.Forms.Label();
         this.staticIPv6DefaultGateway = new System.Windows.Forms.Label();
         this.mIPv6Address = new EvteTo.CustomControls.NetworkAddressLabel();
         this.mIPv6SubnetPrefix = new System.Windows.Forms.TextBox();
         this.mIPv6DefaultGateway = new EvteTo.CustomControls.NetworkAddressLabel();
         this.staticDNSPanel = new System.Windows.Forms.Panel();
         this.mDNSServer2 = new EvteTo.CustomControls.NetworkAddressLabel();
         this.mDNSServer1 = new EvteTo.CustomControls.NetworkAddressLabel();
         this.staticDNSServer2 = new System.Windows.Forms.Label();
         this.staticDNSServer1 = new System.Windows.Forms.Label();
         this.staticDNSServers = new System.Windows.Forms.Label();
         this.mConfigButton = new System.Windows.Forms.Button();
         this.mCHAPBtn = new System.Windows.Forms.Button();
         this.mAdvancedBtn = new System.Windows.Forms.Button();
         this.staticButtonsPanel = new System.Windows.Forms.Panel();
         this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.miScsiPropertiesGroup.SuspendLayout();
         this.miScsiSoftwareGroup.SuspendLayout();
         this.miScsiHardwareGroup.SuspendLayout();
         this.staticiScsiHardwarePanel.SuspendLayout();
         this.staticNetworkInterfacePanel.SuspendLayout();
         this.staticIPPanel.SuspendLayout();
         this.staticIPv6Panel.SuspendLayout();
         this.staticDNSPanel.SuspendLayout();
         this.staticButtonsPanel.SuspendLayout();
         this.mTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // miScsiPropertiesGroup
         // 
         resources.ApplyResources(this.miScsiPropertiesGroup, "miScsiPropertiesGroup");
         this.miScsiPropertiesGroup.Controls.Add(this.mTargetDiscoveryMethods);
         this.miScsiPropertiesGroup.Controls.Add(this.miScsiAlias);
         this.miScsiPropertiesGroup.Controls.Add(this.miScsiName);
         this.miScsiPropertiesGroup.Controls.Add(this.staticDiscoveryMethods);
         this.miScsiPropertiesGroup.Controls.Add(this.staticiScsiAlias);
         this.miScsiPropertiesGroup.Controls.Add(this.staticiScsiName);
         this.miScsiPropertiesGroup.Name = "miScsiPropertiesGroup";
         this.miScsiPropertiesGroup.TabStop = false;
         // 
         // mTargetDiscoveryMethods
         // 
         resources.ApplyResources(this.mTargetDiscoveryMethods, "mTargetDiscoveryMethods");
         this.mTargetDiscoveryMethods.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mTargetDiscoveryMethods.Name = "mTargetDiscoveryMethods";
         this.mTargetDiscoveryMethods.ReadOnly = true;
         this.mTargetDiscoveryMethods.TabStop = false;
         // 
         // miScsiAlias
         // 
         resources.ApplyResources(this.miScsiAlias, "miScsiAlias");
         this.miScsiAlias.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.miScsiAlias.Name = "miScsiAlias";
         this.miScsiAlias.ReadOnly = true;
         this.miScsiAlias.TabStop = false;
         // 
         // miScsiName
         // 
         resources.ApplyResources(this.miScsiName, "miScsiName");
         this.miScsiName.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.miScsiName.Name = "miScsiName";
         this.miScsiName.ReadOnly = true;
         this.miScsiName.TabStop = false;
         // 
         // staticDiscoveryMethods
         // 
         resources.ApplyResources(this.staticDiscoveryMethods, "staticDiscoveryMethods");
         this.staticDiscoveryMethods.Name = "staticDiscoveryMethods";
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
         // miScsiSoftwareGroup
         // 
         resources.ApplyResources(this.miScsiSoftwareGroup, "miScsiSoftwareGroup");
         this.miScsiSoftwareGroup.Controls.Add(this.mSoftwareStatus);
         this.miScsiSoftwareGroup.Controls.Add(this.staticSoftwareStatus);
         this.miScsiSoftwareGroup.Name = "miScsiSoftwareGroup";
         this.miScsiSoftwareGroup.TabStop = false;
         // 
         // mSoftwareStatus
         // 
         resources.ApplyResources(this.mSoftwareStatus, "mSoftwareStatus");
         this.mSoftwareStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mSoftwareStatus.Name = "mSoftwareStatus";
         this.mSoftwareStatus.ReadOnly = true;
         this.mSoftwareStatus.TabStop = false;
         // 
         // staticSoftwareStatus
         // 
         resources.ApplyResources(this.staticSoftwareStatus, "staticSoftwareStatus");
         this.staticSoftwareStatus.Name = "staticSoftwareStatus";
         // 
         // miScsiHardwareGroup
         // 
         resources.ApplyResources(this.miScsiHardwareGroup, "miScsiHardwareGroup");
         this.miScsiHardwareGroup.Controls.Add(this.staticiScsiHardwarePanel);
         this.miScsiHardwareGroup.Name = "miScsiHardwareGroup";
         this.miScsiHardwareGroup.TabStop = false;
         // 
         // staticiScsiHardwarePanel
         // 
         resources.ApplyResources(this.staticiScsiHardwarePanel, "staticiScsiHardwarePanel");
         this.staticiScsiHardwarePanel.Controls.Add(this.staticNetworkInterfacePanel);
         this.staticiScsiHardwarePanel.Controls.Add(this.staticIPPanel);
         this.staticiScsiHardwarePanel.Controls.Add(this.staticIPv6Panel);
         this.staticiScsiHardwarePanel.Controls.Add(this.staticDNSPanel);
         this.staticiScsiHardwarePanel.Name = "staticiScsiHardwarePanel";
         // 
         // staticNetworkInterfacePanel
         // 
         this.staticNetworkInterfacePanel.Controls.Add(this.staticMACAddress);
         this.staticNetworkInterfacePanel.Controls.Add(this.staticSpeeds);
         this.staticNetworkInterfacePanel.Controls.Add(this.staticNetworkInterfaceProps);
         this.staticNetworkInterfacePanel.Controls.Add(this.mMACAddress);
         this.staticNetworkInterfacePanel.Controls.Add(this.mSpeeds);
         resources.ApplyResources(this.staticNetworkInterfacePanel, "staticNetworkInterfacePanel");
         this.staticNetworkInterfacePanel.Name = "staticNetworkInterfacePanel";
         // 
         // staticMACAddress
         // 
         resources.ApplyResources(this.staticMACAddress, "staticMACAddress");
         this.staticMACAddress.Name = "staticMACAddress";
         // 
         // staticSpeeds
         // 
         resources.ApplyResources(this.staticSpeeds, "staticSpeeds");
         this.staticSpeeds.Name = "staticSpeeds";
         // 
         // staticNetworkInterfaceProps
         // 
         resources.ApplyResources(this.staticNetworkInterfaceProps, "staticNetworkInterfaceProps");
         this.staticNetworkInterfaceProps.Name = "staticNetworkInterfaceProps";
         // 
         // mMACAddress
         // 
         this.mMACAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mMACAddress, "mMACAddress");
         this.mMACAddress.Name = "mMACAddress";
         this.mMACAddress.ReadOnly = true;
         this.mMACAddress.TabStop = false;
         // 
         // mSpeeds
         // 
         this.mSpeeds.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mSpeeds, "mSpeeds");
         this.mSpeeds.Name = "mSpeeds";
         this.mSpeeds.ReadOnly = true;
         this.mSpeeds.TabStop = false;
         // 
         // staticIPPanel
         // 
         this.staticIPPanel.Controls.Add(this.staticIPSettings);
         this.staticIPPanel.Controls.Add(this.staticIPAddress);
         this.staticIPPanel.Controls.Add(this.staticSubnetMask);
         this.staticIPPanel.Controls.Add(this.staticDefaultGateway);
         this.staticIPPanel.Controls.Add(this.mIPAddress);
         this.staticIPPanel.Controls.Add(this.mSubnetMask);
         this.staticIPPanel.Controls.Add(this.mDefaultGateway);
         resources.ApplyResources(this.staticIPPanel, "staticIPPanel");
         this.staticIPPanel.Name = "staticIPPanel";
         // 
         // staticIPSettings
         // 
         resources.ApplyResources(this.staticIPSettings, "staticIPSettings");
         this.staticIPSettings.Name = "staticIPSettings";
         // 
         // staticIPAddress
         // 
         resources.ApplyResources(this.staticIPAddress, "staticIPAddress");
         this.staticIPAddress.Name = "staticIPAddress";
         // 
         // staticSubnetMask
         // 
         resources.ApplyResources(this.staticSubnetMask, "staticSubnetMask");
         this.staticSubnetMask.Name = "staticSubnetMask";
         // 
         // staticDefaultGateway
         // 
         resources.ApplyResources(this.staticDefaultGateway, "staticDefaultGateway");
         this.staticDefaultGateway.Name = "staticDefaultGateway";
         // 
         // mIPAddress
         // 
         this.mIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mIPAddress, "mIPAddress");
         this.mIPAddress.Name = "mIPAddress";
         this.mIPAddress.ReadOnly = true;
         this.mIPAddress.TabStop = false;
         // 
         // mSubnetMask
         // 
         this.mSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mSubnetMask, "mSubnetMask");
         this.mSubnetMask.Name = "mSubnetMask";
         this.mSubnetMask.ReadOnly = true;
         this.mSubnetMask.TabStop = false;
         // 
         // mDefaultGateway
         // 
         this.mDefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mDefaultGateway, "mDefaultGateway");
         this.mDefaultGateway.Name = "mDefaultGateway";
         this.mDefaultGateway.ReadOnly = true;
         this.mDefaultGateway.TabStop = false;
         // 
         // staticIPv6Panel
         // 
         this.staticIPv6Panel.Controls.Add(this.staticIPv6Settings);
         this.staticIPv6Panel.Controls.Add(this.staticIPv6Address);
         this.staticIPv6Panel.Controls.Add(this.staticIPv6SubnetPrefix);
         this.staticIPv6Panel.Controls.Add(this.staticIPv6DefaultGateway);
         this.staticIPv6Panel.Controls.Add(this.mIPv6Address);
         this.staticIPv6Panel.Controls.Add(this.mIPv6SubnetPrefix);
         this.staticIPv6Panel.Controls.Add(this.mIPv6DefaultGateway);
         resources.ApplyResources(this.staticIPv6Panel, "staticIPv6Panel");
         this.staticIPv6Panel.Name = "staticIPv6Panel";
         // 
         // staticIPv6Settings
         // 
         resources.ApplyResources(this.staticIPv6Settings, "staticIPv6Settings");
         this.staticIPv6Settings.Name = "staticIPv6Settings";
         // 
         // staticIPv6Address
         // 
         resources.ApplyResources(this.staticIPv6Address, "staticIPv6Address");
         this.staticIPv6Address.Name = "staticIPv6Address";
         // 
         // staticIPv6SubnetPrefix
         // 
         resources.ApplyResources(this.staticIPv6SubnetPrefix, "staticIPv6SubnetPrefix");
         this.staticIPv6SubnetPrefix.Name = "staticIPv6SubnetPrefix";
         // 
         // staticIPv6DefaultGateway
         // 
         resources.ApplyResources(this.staticIPv6DefaultGateway, "staticIPv6DefaultGateway");
         this.staticIPv6DefaultGateway.Name = "staticIPv6DefaultGateway";
         // 
         // mIPv6Address
         // 
         this.mIPv6Address.BackColor = System.Drawing.SystemColors.Control;
         this.mIPv6Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mIPv6Address.CompressIPv6Addresses = false;
         resources.ApplyResources(this.mIPv6Address, "mIPv6Address");
         this.mIPv6Address.Name = "mIPv6Address";
         this.mIPv6Address.ReadOnly = true;
         this.mIPv6Address.TabStop = false;
         // 
         // mIPv6SubnetPrefix
         // 
         this.mIPv6SubnetPrefix.BackColor = System.Drawing.SystemColors.Control;
         resources.ApplyResources(this.mIPv6SubnetPrefix, "mIPv6SubnetPrefix");
         this.mIPv6SubnetPrefix.Name = "mIPv6SubnetPrefix";
         this.mIPv6SubnetPrefix.ReadOnly = true;
         this.mIPv6SubnetPrefix.TabStop = false;
         // 
         // mIPv6DefaultGateway
         // 
         this.mIPv6DefaultGateway.BackColor = System.Drawing.SystemColors.Control;
         this.mIPv6DefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mIPv6DefaultGateway.CompressIPv6Addresses = false;
         resources.ApplyResources(this.mIPv6DefaultGateway, "mIPv6DefaultGateway");
         this.mIPv6DefaultGateway.Name = "mIPv6DefaultGateway";
         this.mIPv6DefaultGateway.ReadOnly = true;
         this.mIPv6DefaultGateway.TabStop = false;
         // 
         // staticDNSPanel
         // 
         this.staticDNSPanel.Controls.Add(this.mDNSServer2);
         this.staticDNSPanel.Controls.Add(this.mDNSServer1);
         this.staticDNSPanel.Controls.Add(this.staticDNSServer2);
         this.staticDNSPanel.Controls.Add(this.staticDNSServer1);
         this.staticDNSPanel.Controls.Add(this.staticDNSServers);
         resources.ApplyResources(this.staticDNSPanel, "staticDNSPanel");
         this.staticDNSPanel.Name = "staticDNSPanel";
         // 
         // mDNSServer2
         // 
         this.mDNSServer2.BackColor = System.Drawing.SystemColors.Control;
         this.mDNSServer2.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mDNSServer2.CompressIPv6Addresses = false;
         resources.ApplyResources(this.mDNSServer2, "mDNSServer2");
         this.mDNSServer2.Name = "mDNSServer2";
         this.mDNSServer2.ReadOnly = true;
         this.mDNSServer2.TabStop = false;
         // 
         // mDNSServer1
         // 
         this.mDNSServer1.BackColor = System.Drawing.SystemColors.Control;
         this.mDNSServer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mDNSServer1.CompressIPv6Addresses = false;
         resources.ApplyResources(this.mDNSServer1, "mDNSServer1");
         this.mDNSServer1.Name = "mDNSServer1";
         this.mDNSServer1.ReadOnly = true;
         this.mDNSServer1.TabStop = false;
         // 
         // staticDNSServer2
         // 
         resources.ApplyResources(this.staticDNSServer2, "staticDNSServer2");
         this.staticDNSServer2.Name = "staticDNSServer2";
         // 
         // staticDNSServer1
         // 
         resources.ApplyResources(this.staticDNSServer1, "staticDNSServer1");
         this.staticDNSServer1.Name = "staticDNSServer1";
         // 
         // staticDNSServers
         // 
         resources.ApplyResources(this.staticDNSServers, "staticDNSServers");
         this.staticDNSServers.Name = "staticDNSServers";
         // 
         // mConfigButton
         // 
         resources.ApplyResources(this.mConfigButton, "mConfigButton");
         this.mConfigButton.Name = "mConfigButton";
         // 
         // mCHAPBtn
         // 
         resources.ApplyResources(this.mCHAPBtn, "mCHAPBtn");
         this.mCHAPBtn.Name = "mCHAPBtn";
         this.mCHAPBtn.Click += new System.EventHandler(this.mCHAPBtn_Click);
         // 
         // mAdvancedBtn
         // 
         resources.ApplyResources(this.mAdvancedBtn, "mAdvancedBtn");
         this.mAdvancedBtn.Name = "mAdvancedBtn";
         this.mAdvancedBtn.Click += new System.EventHandler(this.mAdvancedBtn_Click);
         // 
         // staticButtonsPanel
         // 
         resources.ApplyResources(this.staticButtonsPanel, "staticButtonsPanel");
         this.staticButtonsPanel.Controls.Add(this.mAdvancedBtn);
         this.staticButtonsPanel.Controls.Add(this.mCHAPBtn);
         this.staticButtonsPanel.Controls.Add(this.mConfigButton);
         this.staticButtonsPanel.Name = "staticButtonsPanel";
         // 
         // mTableLayoutPanel
         // 
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Controls.Add(this.miScsiPropertiesGroup, 0, 0);
         this.mTableLayoutPanel.Controls.Add(this.miScsiSoftwareGroup, 0, 1);
         this.mTableLayoutPanel.Controls.Add(this.miScsiHardwareGroup, 0, 2);
         this.mTableLayoutPanel.Controls.Add(this.staticButtonsPanel, 0, 4);
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         // 
         // PageiScsiGeneral
         // 
         this.Controls.Add(this.mTableLayoutPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "PageiScsiGeneral";
         this.miScsiPropertiesGroup.ResumeLayout(false);
         this.miScsiPropertiesGroup.PerformLayout();
         this.miScsiSoftwareGroup.ResumeLayout(false);
         this.miScsiSoftwareGroup.PerformLayout();
         this.miScsiHardwareGroup.ResumeLayout(false);
         this.staticiScsiHardwarePanel.ResumeLayout(false);
         this.staticNetworkInterfacePanel.ResumeLayout(false);
         this.staticNetworkInterfacePanel.PerformLayout();
         this.staticIPPanel.ResumeLayout(false);
         this.staticIPPanel.PerformLayout();
         this.staticIPv6Panel.ResumeLayout(false);
         this.staticIPv6Panel.PerformLayout();
         this.staticDNSPanel.ResumeLayout(false);
         this.staticDNSPanel.PerformLayout();
         this.staticButtonsPanel.ResumeLayout(false);
         this.mTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Asynchronous; the result arrives in OnStorageDeviceInfoRetrieved, which then continues the
      /// firewall chain.
      /// </summary>
      void RetrieveStorageDeviceInfo() {
         if (mStorageSystem != null) {
            mStorageSystem.GetStorageDeviceInfo(new QuabeVia.PropertyInvocationReturnHandler(OnStorageDeviceInfoRetrieved));
         }
      }
      /// <summary>
      /// On success, and if the page is still alive, storage info is read again, so the enabled
      /// state and firewall ruleset follow the new setting. The flag is cleared whether or not the
      /// call failed.
      /// </summary>
      void OnEnableCompleted(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
         } else if (!IsDisposed) {
            RetrieveStorageDeviceInfo();
         }
         mEnabledChanging = false;
         if (!IsConfigInProgress()) {
            if (WaitHandler != null) {
               WaitHandler(false, false);
            }
         }
      }

      /// <summary>
      /// Reports any error and clears its flag; the displayed name is not re-read here.
      /// </summary>
      void OnNameChangeCompleted(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
         }
         mNameChanging = false;
         if (!IsConfigInProgress()) {
            if (WaitHandler != null) {
               WaitHandler(false, false);
            }
         }
      }

      /// <summary>
      /// Like the name handler: reports an error, clears the alias flag and ends wait mode if
      /// nothing else is pending.
      /// </summary>
      void OnAliasChangeCompleted(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
         }
         mAliasChanging = false;
         if (!IsConfigInProgress()) {
            if (WaitHandler != null) {
               WaitHandler(false, false);
            }
         }
      }

      /// <summary>
      /// Clears the IP flag even on failure, so a failed update does not keep the page in wait
      /// mode.
      /// </summary>
      void OnIPConfigCompleted(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
         }
         mIPChanging = false;
         if (!IsConfigInProgress()) {
            if (WaitHandler != null) {
               WaitHandler(false, false);
            }
         }
      }

      /// <summary>
      /// The visible group decides the path: the software dialog can toggle the initiator, while
      /// the hardware dialog can change IP properties.
      /// </summary>
      void mConfigButton_Click(object sender, EventArgs e) {
         try {
            if (Cursors.WaitCursor == Cursor) {
               return;
            }
            if (miScsiSoftwareGroup.Visible == true) {
               DialogResult r;
               bool InitiatorEnabled;
               string iSCSIName;
               string iSCSIAlias;
               // The dialog's results are read inside the using block, before it is disposed.
               using (FormiScsiGenSoftwareCfg iScsiGeneral = new FormiScsiGenSoftwareCfg()) {
                  iScsiGeneral.iScsiName = this.miScsiName.Text;
                  iScsiGeneral.iScsiAlias = this.miScsiAlias.Text;
                  iScsiGeneral.iSCSIHba = iSCSIHba;
                  iScsiGeneral.InitiatorEnabled = mSoftwareiScsiEnabled;
                  r = iScsiGeneral.ShowDialog(this);

                  InitiatorEnabled = iScsiGeneral.InitiatorEnabled;
                  iSCSIName = iScsiGeneral.iScsiName;
                  iSCSIAlias = iScsiGeneral.iScsiAlias;
               }
               if (DialogResult.OK == r) {
                  // Pending window messages are processed before the wait cursor is set and the
                  // update calls start.
                  Application.DoEvents();
                  Cursor.Current = Cursors.WaitCursor;
                  bool waitModeEnabled = false;
                  // The enable state is only sent when there is no adapter or the adapter can be
                  // disabled.
                  if (iSCSIHba == null || iSCSIHba.CanBeDisabled != false) {
                     if (mSoftwareiScsiEnabled != InitiatorEnabled) {
                        // When enabling, the service console wizard runs first if the host needs a
                        // common NIC and lacks one; the enable call is issued afterwards either
                        // way.
                        if (InitiatorEnabled) {
                           bool commonNicRequired;
                           bool commonNicForConsoleAndStorage;
                           commonNicRequired = Util.IsCommonNicRequired(mHost);
                           commonNicForConsoleAndStorage = Util.HasCommonNicForConsoleAndStorage(mHost);
                           if (commonNicRequired && !commonNicForConsoleAndStorage) {
                              Util.ShowAddServiceConsoleWizard(mHost);
                           }
                        }
                        
                        mStorageSystem.UpdateSoftwareInternetScsiEnabled(InitiatorEnabled, new QuabeVia.MethodInvocationReturnHandler(OnEnableCompleted));
                        mEnabledChanging = true;
                        waitModeEnabled = true;
                     }
                  }
                  // Compares the dialog's result with the text currently shown, not with the
                  // adapter's fields.
                  if (iSCSIName != miScsiName.Text) {
                     mStorageSystem.UpdateInternetScsiName(miScsiHba.Device, iSCSIName, new QuabeVia.MethodInvocationReturnHandler(OnNameChangeCompleted));
                     mNameChanging = true;
                     waitModeEnabled = true;
                  }
                  if (iSCSIAlias != miScsiAlias.Text) {
                     mStorageSystem.UpdateInternetScsiAlias(miScsiHba.Device, iSCSIAlias, new QuabeVia.MethodInvocationReturnHandler(OnAliasChangeCompleted));
                     mAliasChanging = true;
                     waitModeEnabled = true;
                  }
                  // Wait mode starts only if at least one update call was issued.
                  if (waitModeEnabled && WaitHandler != null) {
                     WaitHandler(true, false);
                  }
               }
            } else {
               // Hardware path: there is no enable toggle, and IP properties are sent only when
               // AreIPPropsChanged finds a difference.
               DialogResult r;
               Vmomi.Host.InternetScsiHba.IPProperties hbaIPProps = null;
               string iSCSIName;
               string iSCSIAlias;
               using (FormiScsiGenHardwareCfg iScsiGeneral = new FormiScsiGenHardwareCfg()) {
                  iScsiGeneral.iScsiName = this.miScsiName.Text;
                  iScsiGeneral.iScsiAlias = this.miScsiAlias.Text;
                  iScsiGeneral.Host = mHost;
                  iScsiGeneral.iSCSIHba = iSCSIHba;
                  r = iScsiGeneral.ShowDialog(this);
                  iSCSIName = iScsiGeneral.iScsiName;
                  iSCSIAlias = iScsiGeneral.iScsiAlias;
                  hbaIPProps = iScsiGeneral.IPProperties;
               }
               if (DialogResult.OK == r) {
                  Application.DoEvents();
                  bool waitModeEnabled = false;
                  if (iSCSIName != miScsiName.Text) {
                     mStorageSystem.UpdateInternetScsiName(miScsiHba.Device, iSCSIName, new QuabeVia.MethodInvocationReturnHandler(OnNameChangeCompleted));
                     mNameChanging = true;
                     waitModeEnabled = true;
                  }
                  if (iSCSIAlias != miScsiAlias.Text) {
                     mStorageSystem.UpdateInternetScsiAlias(miScsiHba.Device, iSCSIAlias, new QuabeVia.MethodInvocationReturnHandler(OnAliasChangeCompleted));
                     mAliasChanging = true;
                     waitModeEnabled = true;
                  }
                  // The dialog's IP properties go to AreIPPropsChanged, which uses the current
                  // adapter as the baseline.
                  if (AreIPPropsChanged(hbaIPProps)) {
                     mStorageSystem.UpdateInternetScsiIPProperties(miScsiHba.Device, hbaIPProps, new QuabeVia.MethodInvocationReturnHandler(OnIPConfigCompleted));
                     mIPChanging = true;
                     waitModeEnabled = true;
                  }

                  if (waitModeEnabled && WaitHandler != null) {
                     WaitHandler(true, false);
                  }
               }
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// mHost is set by the Host setter; the two networking values are derived from it and read by
      /// NetworkAddressType.
      /// </summary>
      Vmomi.HostSystem mHost;
      Vmomi.Host.NetworkInfo mNetworkInfo;
      Vmomi.Host.NetCapabilities mNetCapabilities;

      /// <summary>
      /// First step of the chain: an error is reported and ends the chain, and a disposed page also
      /// stops it.
      /// </summary>
      void OnStorageDeviceInfoRetrieved(QuabeVia.PropertyInvocation pi) {
         if (pi.Error != null) {
            Dialogs.ShowException(pi.Error);
            return;
         }
         if (this.IsDisposed) {
            return;
         }

         mStorageCfg = pi.ReturnValue as Vmomi.Host.StorageDeviceInfo;
         // Assigned through the property so the status text updates before the button states are
         // recomputed.
         SoftwareiSCSIEnabled = mStorageCfg.SoftwareInternetScsiEnabled;
         SetButtonStates();

         // Next step: fetch the host's config manager to reach its firewall system.
         mHost.GetConfigManager(new QuabeVia.PropertyInvocationReturnHandler(OnGetConfigManager));
      }

      /// <summary>
      /// Without a config manager or firewall system the chain ends and no ruleset is changed.
      /// </summary>
      void OnGetConfigManager(QuabeVia.PropertyInvocation pi) {
         if (pi.Error != null) {
            Dialogs.ShowException(pi.Error);
            return;
         }
         if (this.IsDisposed) {
            return;
         }

         Vmomi.Host.ConfigManager cfgManager = pi.ReturnValue as Vmomi.Host.ConfigManager;
         if (cfgManager != null && cfgManager.FirewallSystem != null) {
            mFirewallSystem = cfgManager.FirewallSystem;
            mFirewallSystem.GetFirewallInfo(new QuabeVia.PropertyInvocationReturnHandler(OnFirewallInfoRetrieved));
         }
      }

      /// <summary>
      /// The returned firewall info is stored so ChangeFirewallswiScsiPort can scan its rulesets.
      /// </summary>
      void OnFirewallInfoRetrieved(QuabeVia.PropertyInvocation pi) {
         if (pi.Error != null) {
            Dialogs.ShowException(pi.Error);
            return;
         }
         if (this.IsDisposed) {
            return;
         }

         mFirewallInfo = pi.ReturnValue as Vmomi.Host.FirewallInfo;
         ChangeFirewallswiScsiPort();
      }

      /// <summary>
      /// Brings the swISCSIClient ruleset in line with the initiator state. Example: ruleset
      /// disabled and initiator enabled gives EnableRuleset; ruleset enabled and initiator disabled
      /// gives DisableRuleset; matching states issue no call.
      /// </summary>
      void ChangeFirewallswiScsiPort() {
         VpxDebug.Assert(null != mFirewallSystem, "This host does not support firewall!");

         if (mFirewallInfo != null) {
            foreach (Vmomi.Host.Ruleset rule in mFirewallInfo.Ruleset) {
               if (rule.Key != null && rule.Key == mSwiscsiRuleKey) {
                  if (!rule.Enabled && mSoftwareiScsiEnabled) {
                     mFirewallSystem.EnableRuleset(mSwiscsiRuleKey, new QuabeVia.MethodInvocationReturnHandler(OnRulesetChanged));
                  } else if (rule.Enabled && !mSoftwareiScsiEnabled) {
                     mFirewallSystem.DisableRuleset(mSwiscsiRuleKey, new QuabeVia.MethodInvocationReturnHandler(OnRulesetChanged));
                  }               
               }            
            }
         }
      }

      /// <summary>
      /// Only reports an error; ruleset changes are not counted as pending updates.
      /// </summary>
      void OnRulesetChanged(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
         }
      }

      /// <summary>
      /// Not tracked by a pending flag: wait mode ends directly, and the outcome is passed as the
      /// second argument.
      /// </summary>
      void OnAuthPropsChangeCompleted(QuabeVia.MethodInvocation method) {
         bool isSucceeded = true;

         if (method.Error != null) {
            isSucceeded = false;
            Dialogs.ShowException(method.Error);
         }
         if (WaitHandler != null) {
            WaitHandler(false, isSucceeded);
         }
      }

      /// <summary>
      /// Opens the CHAP dialog and sends new authentication properties only when the user confirms
      /// and something differs.
      /// </summary>
      void mCHAPBtn_Click(object sender, EventArgs e) {
         try {
            if (Cursors.WaitCursor == Cursor) {
               return;
            }
            DialogResult r;
            Vmomi.Host.InternetScsiHba.AuthenticationProperties launchAuthProps = null;
            Vmomi.Host.InternetScsiHba.AuthenticationProperties resultAuthProps = null;
            using (FormCHAPAuthentication authDlg = new FormCHAPAuthentication(true, miScsiHba.IsSoftwareBased, "IDH_ISCSI_CHAP")) {
               authDlg.InitiatorName = miScsiHba.IScsiName;
               // Cloned so the dialog never edits the adapter's own object; this clone is the
               // baseline compared later.
               launchAuthProps = (Vmomi.Host.InternetScsiHba.AuthenticationProperties)miScsiHba.AuthenticationProperties_.ValueClone();

               // If ChapAuth type is null, we're talking to an old server.
               // Old server uses ChapAuthEnabled instead of ChapAuthenticationType.
               if (null == launchAuthProps.ChapAuthenticationType) {
                  // Maps the old boolean: ChapAuthEnabled true gives chapRequired, false gives
                  // chapProhibited, stored as the server's enum name.
                  Vmomi.Host.InternetScsiHba.ChapAuthenticationType t = (launchAuthProps.ChapAuthEnabled) ? Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapRequired : Vmomi.Host.InternetScsiHba.ChapAuthenticationType.chapProhibited;
                  launchAuthProps.ChapAuthenticationType = QuabeVia.Utils.TypeOps.ServerGivenEnumName(t);

                  // Not good enough to just set ChapAuthenticationType.
                  // When ChapAuthenticationType is set, server backend code
                  // will check if ChapSecret field contains a non-empty string.
                  // If it does, server backend code will assume that the client
                  // is trying to change the ChapSecret; otherwise, it is assumed
                  // that the client is not changing the ChapSecret.
                  // This is confusing in the event ChapSecret has always been an empty string.
                  // So, in order to notify backend code that is it intended to change
                  // the ChapSecret, set the ChapSecret to a dummy string.
                  launchAuthProps.ChapSecret = Util.GetServerDummyChapSecret();

                  // Notify the dialog that this is an old server.
                  authDlg.LegacyChap = true;
               }

               // The dialog gets a second clone, so launchAuthProps stays unedited for the
               // comparison after the dialog closes.
               authDlg.AuthProps = (Vmomi.Host.InternetScsiHba.AuthenticationProperties)launchAuthProps.ValueClone();
               authDlg.AuthCaps = miScsiHba.AuthenticationCapabilities_;

               r = authDlg.ShowDialog(this);

               resultAuthProps = authDlg.AuthProps;
            }
            // Both OK and a real difference are required; otherwise no call is issued and wait
            // mode is never entered.
            if (DialogResult.OK == r && Util.AreAuthPropsDifferent(launchAuthProps, resultAuthProps)) {
               Application.DoEvents();
               Cursor.Current = Cursors.WaitCursor;
               mStorageSystem.UpdateInternetScsiAuthenticationProperties(miScsiHba.Device, resultAuthProps, null, new QuabeVia.MethodInvocationReturnHandler(OnAuthPropsChangeCompleted));
               if (WaitHandler != null) {
                  WaitHandler(true, false);
               }
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// No wait-cursor check here. On OK with changes, the dialog's adapter is assigned to the
      /// field, not the property, so InitializePage does not run.
      /// </summary>
      void mAdvancedBtn_Click(object sender, EventArgs e) {
         using (FormiScsiAdvancedSettings dlg = new FormiScsiAdvancedSettings(mStorageSystem, miScsiHba)) {
            dlg.LoadSettings();
            DialogResult r = dlg.ShowDialog();
            if (r == DialogResult.OK && dlg.PropChanged) {
               this.miScsiHba = dlg.iScsiHba;
            }
         }
      }
   }
}
