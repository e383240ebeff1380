/*
 * Edits the IPv4 settings of a host virtual NIC for a service console or vMotion port group, with
 * a choice of no IPv4 settings, DHCP, or a static address, mask and default gateway. The
 * constructors store the starting IpConfig and route config, trim the layout to the options the
 * caller allows, and then SetIpConfig fills the edits and selects a radio button. Radio clicks and
 * address edits all lead to DoChangedEvent, which raises IpSettingsChanged. Callers read the
 * result through NoIPv4Settings, Dhcp, IpAddress and SubnetMask once ValidateData returns true.
 * The starting IpConfig is only read, but the route config passed in is changed in place.
 */
namespace VpxClient.HostConfig.EthernetVSwitches {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Vmomi.Host;
    using VpxClient.Common.Localization;
    using EvteTo.CustomControls.Util;
    using VpxClientCommon.Util;

    public class VNicIPv4SettingsEdit : UserControl {  
        #region Interop
        /// <summary>
        /// Puts a config into the no-IPv4 state: DHCP off and an empty address and mask, which
        /// matches what IpAddress and SubnetMask report for that choice. Nothing else on the config
        /// is touched here.
        /// </summary>
        public static void SetNoIPv4Settings(IpConfig ipConfig) {
            ipConfig.Dhcp = false;
            ipConfig.IpAddress = String.Empty;
            ipConfig.SubnetMask = String.Empty;
        }
        #endregion

        #region Nonstatic Interop
        public bool NoIPv4Settings {
            get { return mNoIPv4SettingsRadioButton.Checked; }
        }

        public bool Dhcp {
            get { return mDHCPRadioButton.Checked; }
        }

        /// <summary>
        /// Gets IP address if NoIPv4Settings is set to false and Dhcp is set to false.        
        /// Gets an empty string if NoIPv4Settings is set and null if Dhcp is set.
        /// </summary>
        public string IpAddress {
            get {
                if (NoIPv4Settings)
                    return String.Empty;

                if (Dhcp)
                    return null;

                return mIPAddressEdit.AddressString;
            }            
        }        

        /// <summary>
        /// Gets SubnetMask if NoIPv4Settings is set to false and Dhcp is set to false.        
        /// Gets an empty string if NoIPv4Settings is set and null if Dhcp is set.
        /// </summary>
        public string SubnetMask {
            get { 
                if (NoIPv4Settings)
                    return String.Empty;

                if (Dhcp)
                    return null;

                return mSubnetMaskEdit.AddressString;
            }
        }

        /// <summary>
        /// Gets or sets a value that determines whether the data on the control is editable. 
        /// </summary>
        /// <returns>True if the data on the control is editable, false otherwise.</returns>
        public bool Editable {
            get { return mEditable; }
            // Reapplies enablement at once, so a change to Editable after construction takes
            // effect without waiting for a radio click.
            set { 
                mEditable = value;
                UpdateControlsEnablementState();
            }
        }
        #endregion

        #region Interop Changed Event
        /// <summary>
        /// Raised with null event args after every radio click and whenever one of the three
        /// address edits reports IpAddressChanged.
        /// </summary>
        public event EventHandler IpSettingsChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the IP config and device name from an existing NIC's Spec; both vnic and its Spec
        /// are dereferenced before the shared constructor runs.
        /// </summary>
        public VNicIPv4SettingsEdit(Util.PortGroupType portgroupType,
            VirtualNic vnic,
            IpRouteConfig ipRouteConfig, 
            NetworkInfo networkInfo,
            NetCapabilities netCapabilities,            
            bool isEmbeddedESX,
            bool showDHCPOption,
            bool showNoIPv4SettingsOption)
            : this(portgroupType,
                vnic.Spec.Ip,
                vnic.Device, 
                ipRouteConfig, 
                networkInfo, 
                netCapabilities, 
                isEmbeddedESX,
                showDHCPOption,
                showNoIPv4SettingsOption) {
        }

        /// <summary>
        /// Same as the NIC overload, but starts from a VirtualNic.Config and reads its Spec.Ip and
        /// Device.
        /// </summary>
        public VNicIPv4SettingsEdit(Util.PortGroupType portgroupType,
            VirtualNic.Config vnicConfig,
            IpRouteConfig ipRouteConfig, 
            NetworkInfo networkInfo,
            NetCapabilities netCapabilities,            
            bool isEmbeddedESX,
            bool showDHCPOption,
            bool showNoIPv4SettingsOption)
            : this(portgroupType,
                vnicConfig.Spec.Ip,
                vnicConfig.Device,
                ipRouteConfig, 
                networkInfo, 
                netCapabilities, 
                isEmbeddedESX,                
                showDHCPOption,
                showNoIPv4SettingsOption) {
        }

        /// <summary>
        /// Shared constructor. Only ServiceConsole and vMotion are expected; for any other type
        /// neither branch below matches, so the gateway label keeps its resource text.
        /// </summary>
        VNicIPv4SettingsEdit(Util.PortGroupType portgroupType,
            IpConfig ipConfig,
            string device,
            IpRouteConfig ipRouteConfig,
            NetworkInfo networkInfo, 
            NetCapabilities netCapabilities,            
            bool isEmbeddedESX,
            bool showDHCPOption,
            bool showNoIPv4SettingsOption) {            
            VpxDebug.Assert(portgroupType == Util.PortGroupType.ServiceConsole   
                || portgroupType == Util.PortGroupType.vMotion);
            InitializeComponent();
            mPortgroupType = portgroupType;
            mIpConfig = ipConfig;
            mDevice = device;
            mIpRouteConfig = ipRouteConfig;
            mNetworkInfo = networkInfo;
            mNetCapabilities = netCapabilities;                        
            mIsEmbeddedESX = isEmbeddedESX;
            mShowDHCPOption = showDHCPOption;
            mShowNoIPv4SettingsOption = showNoIPv4SettingsOption;

            if (mPortgroupType == Util.PortGroupType.ServiceConsole) {
                staticDefaultGateway.Text = Resource.GetString(@"HostConfig.EthernetVSwitches.ServiceConsoleIPEdit.ServiceConsoleDefaultGateway");
            }
            else if (mPortgroupType == Util.PortGroupType.vMotion) {
                staticDefaultGateway.Text = Resource.GetString(@"HostConfig.EthernetVSwitches.ServiceConsoleIPEdit.VMkernelDefaultGateway");
            }            

            // Hides and moves the radio buttons the caller disallowed. SetIpConfig checks the same
            // flags, so it never selects a hidden button.
            HideNotAvailableOptions();
                        
            Util.MoveRadioButtonFromGroupBoxToParentRadioButtonsGroup(mStaticRadioButton, mStaticIPv4SettingsGroupBox);
                                                                
            // The gateway edit stays disabled, because UpdateControlsEnablementState toggles only
            // its button. The gateway changes only through that button's dialog or through
            // ClearStaticSettings.
            mDefaultGatewayEdit.Enabled = false;
            mNoIPv4SettingsRadioButton.Click += new EventHandler(this.RadioClick);
            mStaticRadioButton.Click += new EventHandler(this.RadioClick);
            mDHCPRadioButton.Click += new EventHandler(this.RadioClick);
            // Runs after the fields above are set, because it reads mIpConfig, mIpRouteConfig and
            // both show flags.
            SetIpConfig();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true at once for no-settings or DHCP. In static mode it checks, in order, for a
        /// non-empty address, a valid IPv4 format, no other host NIC using the address, a non-empty
        /// mask and a valid mask. The first failure shows a single error dialog and returns false,
        /// so the user sees one problem per call.
        /// </summary>
        public bool ValidateData() {
            if (NoIPv4Settings || Dhcp)
                return true;

            if (String.IsNullOrEmpty(IpAddress)) {
                Dialogs.ShowError(Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.EmptyIP"));
                return false;
            }

            if (!NetworkAddress.ValidateIPv4Address(IpAddress, false)) {
                string msg = String.Format(
                    Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.InvalidIP"),
                    IpAddress);

                Dialogs.ShowError(msg);
                return false;
            }

            if (!ValidateIpAddressUniqueness())
                return false;

            // Trim makes a mask of only spaces count as empty.
            if (String.IsNullOrEmpty(SubnetMask.Trim())) {
                Dialogs.ShowError(Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.EmptySubnet"));
                return false;
            }

            if (!NetworkAddress.ValidateSubnetMask(SubnetMask)) {
                string msg = String.Format(
                    Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.InvalidSubnet"),
                    SubnetMask);

                Dialogs.ShowError(msg);
                return false;
            }

            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Merges the Vnic and ConsoleVnic lists into one array and looks for another NIC whose
        /// spec address equals the entered text. The NIC being edited is skipped by matching its
        /// device name, so saving an unchanged address passes. The check uses plain string
        /// equality.
        /// </summary>
        bool ValidateIpAddressUniqueness() {            
            VirtualNicArray vnicArray = new VirtualNicArray();     
                     
            foreach(VirtualNic vNic in mNetworkInfo.Vnic)
                vnicArray.Append(vNic);

            foreach (VirtualNic consoleVNic in mNetworkInfo.ConsoleVnic)
                vnicArray.Append(consoleVNic);

            foreach (VirtualNic vNic in vnicArray) {
                if (!vNic.Device.Equals(mDevice) && vNic.Spec.Ip.IpAddress.Equals(IpAddress)) {
                    string msg = String.Empty;
                    // A NIC with a port group is reported with that group and the name of the
                    // switch that Util.GetVirtualSwitch returns for it. A NIC without a port group
                    // gets a message that names only its device.
                    if (!String.IsNullOrEmpty(vNic.Portgroup)) {

                        VirtualSwitch oldVswitch = Util.GetVirtualSwitch(vNic.Portgroup,
                                                        mNetworkInfo);

                        msg = String.Format(
                                Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.AlreadyUsedIP"),
                                IpAddress, vNic.Portgroup, oldVswitch.Name);
                    }
                    else {
                        msg = String.Format(
                                Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit.Dvs.AlreadyUsedIP"),
                                IpAddress, vNic.Device);
                    }

                    Dialogs.ShowError(msg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gives back the vertical space of each hidden option by moving the controls below it up.
        /// Example: with no-settings at Y 10, DHCP at Y 35 and the group box at Y 60, hiding
        /// no-settings gives a difference of 25, which moves DHCP to 10 and the box to 35. If DHCP
        /// is also hidden, the box then takes DHCP's new Y of 10.
        /// </summary>
        private void HideNotAvailableOptions() {
            if (!mShowNoIPv4SettingsOption) {
                mNoIPv4SettingsRadioButton.Visible = false;

                int manualDHCPOptionDifference =
                    mDHCPRadioButton.Location.Y - mNoIPv4SettingsRadioButton.Location.Y;

                mDHCPRadioButton.Location = new Point(mDHCPRadioButton.Location.X,
                    mDHCPRadioButton.Location.Y - manualDHCPOptionDifference);

                mStaticIPv4SettingsGroupBox.Location = new Point(mStaticIPv4SettingsGroupBox.Location.X,
                    mStaticIPv4SettingsGroupBox.Location.Y - manualDHCPOptionDifference);
            }

            // Uses DHCP's current Y, which already includes any shift made by the block above.
            if (!mShowDHCPOption) {
                mDHCPRadioButton.Visible = false;

                mStaticIPv4SettingsGroupBox.Location = new Point(mStaticIPv4SettingsGroupBox.Location.X,
                    mDHCPRadioButton.Location.Y);
            }

            // When at least one alternative is shown, the group box title is cleared. When neither
            // is shown, the static radio button is hidden and the box keeps its title, leaving
            // static as the only mode.
            if (mShowNoIPv4SettingsOption || mShowDHCPOption)
                mStaticIPv4SettingsGroupBox.Text = String.Empty;
            else
                mStaticRadioButton.Visible = false;
        }

        /// <summary>
        /// Copies the starting address, mask and gateway into the edits, then selects a radio
        /// button. A DHCP config falls back to static when the DHCP option is hidden. A non-DHCP
        /// config with an empty address selects no-settings only when that option is shown, and
        /// static otherwise.
        /// </summary>
        private void SetIpConfig() {
            mIPAddressEdit.AddressString = mIpConfig.IpAddress;
            mSubnetMaskEdit.AddressString = mIpConfig.SubnetMask;
            mDefaultGatewayEdit.AddressString = mIpRouteConfig.DefaultGateway;

            if (mIpConfig.Dhcp)
                if (mShowDHCPOption)
                    mDHCPRadioButton.Checked = true;
                else
                    mStaticRadioButton.Checked = true;
            else {
                if (String.IsNullOrEmpty(mIpConfig.IpAddress) && mShowNoIPv4SettingsOption)
                    mNoIPv4SettingsRadioButton.Checked = true;
                else
                    mStaticRadioButton.Checked = true;
            }

            // mEditable starts true, so during construction this always sets enablement to match
            // the selected button.
            if (mEditable)
                UpdateControlsEnablementState();

            // Subscribed only after the starting values are written, so filling the edits above
            // cannot raise IpSettingsChanged through these handlers.
            mIPAddressEdit.IpAddressChanged += new EventHandler(IpAddressChanged);
            mSubnetMaskEdit.IpAddressChanged += new EventHandler(IpAddressChanged);
            mDefaultGatewayEdit.IpAddressChanged += new EventHandler(IpAddressChanged);
        }

        private void RadioClick(object sender, EventArgs e) {
            OnRadioClicked(sender);
        }
        #endregion

        #region Private Event Handlers
        #region Radio buttons    
        /// <summary>
        /// The sender decides whether static values are cleared. Choosing no-settings or DHCP wipes
        /// the address and mask and resets the gateway, while choosing static keeps what is in the
        /// edits. The changed event is raised on every click, even if the button was already
        /// selected.
        /// </summary>
        void OnRadioClicked(object sender) {
            bool noIPv4Settings = false;
            if (sender.Equals(mNoIPv4SettingsRadioButton))
                noIPv4Settings = true;

            bool dhcp = false;
            if (sender.Equals(mDHCPRadioButton))
                dhcp = true;

            UpdateControlsEnablementState();

            if(noIPv4Settings || dhcp)
                ClearStaticSettings();

            DoChangedEvent();
        }

        /// <summary>
        /// When the control is not editable, every radio button and static control is disabled
        /// whatever the mode. When it is editable, all three radio buttons are enabled, and the
        /// static labels, the address and mask edits and the gateway button are enabled only in
        /// static mode.
        /// </summary>
        void UpdateControlsEnablementState() {
            if (!this.mEditable) {
                mNoIPv4SettingsRadioButton.Enabled = false;
                mDHCPRadioButton.Enabled = false;
                mStaticRadioButton.Enabled = false;

                staticIPAddress.Enabled = false;
                staticSubnetMask.Enabled = false;
                staticDefaultGateway.Enabled = false;
                mIPAddressEdit.Enabled = false;
                mSubnetMaskEdit.Enabled = false;
                mDefaultGatewayEditButton.Enabled = false;
                return;
            }

            bool noIPv4Settings = NoIPv4Settings;
            bool dhcp = Dhcp;

            mNoIPv4SettingsRadioButton.Enabled = true;
            mDHCPRadioButton.Enabled = true;
            mStaticRadioButton.Enabled = true;
            staticIPAddress.Enabled = !noIPv4Settings && !dhcp;
            staticSubnetMask.Enabled = !noIPv4Settings && !dhcp;
            staticDefaultGateway.Enabled = !noIPv4Settings && !dhcp;
            mIPAddressEdit.Enabled = !noIPv4Settings && !dhcp;
            mSubnetMaskEdit.Enabled = !noIPv4Settings && !dhcp;
            mDefaultGatewayEditButton.Enabled = !noIPv4Settings && !dhcp;
        }

        /// <summary>
        /// Util.ResetIpRouteConfig changes mIpRouteConfig in place, so the caller's route config
        /// object changes too. The edit then shows the gateway that the reset left.
        /// </summary>
        void ClearStaticSettings() {
            mIPAddressEdit.AddressString = String.Empty;
            mSubnetMaskEdit.AddressString = String.Empty;
            Util.ResetIpRouteConfig(mIpRouteConfig, mPortgroupType, mNetworkInfo, Util.NetworkAddressType.IPv4);
            mDefaultGatewayEdit.AddressString = mIpRouteConfig.DefaultGateway;
        }
        #endregion

        #region IP Address Edit
        void IpAddressChanged(object sender, EventArgs e) {
            DoChangedEvent();
        }
        #endregion

        #region IpSettingsChanged event
        /// <summary>
        /// Passes null rather than EventArgs.Empty, so handlers must not use the event args.
        /// </summary>
        void DoChangedEvent() {
            if (this.IpSettingsChanged != null)
                this.IpSettingsChanged(this, null);
        }
        #endregion

        #region Buttons
        /// <summary>
        /// For ServiceConsole it passes mIpRouteConfig third and the network's IpRouteConfig
        /// fourth. For other types it passes the network's ConsoleIpRouteConfig third and
        /// mIpRouteConfig fourth. On OK the shown gateway is read back from mIpRouteConfig; on
        /// cancel the edit is left as it was. The using block disposes the dialog either way.
        /// </summary>
        private void mDefaultGatewayEditButton_Click(object sender, EventArgs e) {
            using (FormDNSConfig dns = new FormDNSConfig()) {
                if (mPortgroupType == Util.PortGroupType.ServiceConsole)
                    dns.Init(
                        FormDNSConfig.GatewayEditType.IPv4ServiceConsole,
                        mNetworkInfo.DnsConfig,
                        mIpRouteConfig,
                        mNetworkInfo.IpRouteConfig,
                        mNetworkInfo,
                        mNetCapabilities,
                        mIsEmbeddedESX);
                else
                    dns.Init(
                        FormDNSConfig.GatewayEditType.IPv4VMkernel,
                        mNetworkInfo.DnsConfig,
                        mNetworkInfo.ConsoleIpRouteConfig,
                        mIpRouteConfig,
                        mNetworkInfo,
                        mNetCapabilities,
                        mIsEmbeddedESX);

                if (dns.ShowDialog() == DialogResult.OK)
                    mDefaultGatewayEdit.AddressString = mIpRouteConfig.DefaultGateway;
            }
        }
        #endregion
        #endregion

        #region Code Initialization
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Sizes, positions and texts come from the resource file through ApplyResources. These are
        /// the Y positions that HideNotAvailableOptions shifts.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VNicIPv4SettingsEdit));
            this.mNoIPv4SettingsRadioButton = new System.Windows.Forms.RadioButton();
            this.mDHCPRadioButton = new System.Windows.Forms.RadioButton();
            this.mStaticIPv4SettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.mStaticIPv4SettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.staticIPAddress = new System.Windows.Forms.Label();
            this.mIPAddressEdit = new EvteTo.CustomControls.IPAddressEdit();
            this.staticSubnetMask = new System.Windows.Forms.Label();
            this.staticDefaultGateway = new System.Windows.Forms.Label();
            this.mSubnetMaskEdit = new EvteTo.CustomControls.IPAddressEdit();
            this.mDefaultGatewayEdit = new EvteTo.CustomControls.IPAddressEdit();
            this.mDefaultGatewayEditButton = new System.Windows.Forms.Button();
            this.mStaticRadioButton = new System.Windows.Forms.RadioButton();
            this.mStaticIPv4SettingsGroupBox.SuspendLayout();
            this.mStaticIPv4SettingsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNoIPv4SettingsRadioButton
            // 
            resources.ApplyResources(this.mNoIPv4SettingsRadioButton, "mNoIPv4SettingsRadioButton");
            this.mNoIPv4SettingsRadioButton.Name = "mNoIPv4SettingsRadioButton";
            this.mNoIPv4SettingsRadioButton.UseVisualStyleBackColor = true;
            // 
            // mDHCPRadioButton
            // 
            resources.ApplyResources(this.mDHCPRadioButton, "mDHCPRadioButton");
            this.mDHCPRadioButton.Name = "mDHCPRadioButton";
            this.mDHCPRadioButton.UseVisualStyleBackColor = true;
            // 
            // mStaticIPv4SettingsGroupBox
            // 
            this.mStaticIPv4SettingsGroupBox.Controls.Add(this.mStaticIPv4SettingsTableLayoutPanel);
            this.mStaticIPv4SettingsGroupBox.Controls.Add(this.mStaticRadioButton);
            resources.ApplyResources(this.mStaticIPv4SettingsGroupBox, "mStaticIPv4SettingsGroupBox");
            this.mStaticIPv4SettingsGroupBox.Name = "mStaticIPv4SettingsGroupBox";
            this.mStaticIPv4SettingsGroupBox.TabStop = false;
            // 
            // mStaticIPv4SettingsTableLayoutPanel
            // 
            resources.ApplyResources(this.mStaticIPv4SettingsTableLayoutPanel, "mStaticIPv4SettingsTableLayoutPanel");
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.staticIPAddress, 0, 0);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.mIPAddressEdit, 1, 0);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.staticSubnetMask, 0, 1);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.staticDefaultGateway, 0, 2);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.mSubnetMaskEdit, 1, 1);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.mDefaultGatewayEdit, 1, 2);
            this.mStaticIPv4SettingsTableLayoutPanel.Controls.Add(this.mDefaultGatewayEditButton, 2, 2);
            this.mStaticIPv4SettingsTableLayoutPanel.Name = "mStaticIPv4SettingsTableLayoutPanel";
            // 
            // staticIPAddress
            // 
            resources.ApplyResources(this.staticIPAddress, "staticIPAddress");
            this.staticIPAddress.Name = "staticIPAddress";
            // 
            // mIPAddressEdit
            // 
            this.mIPAddressEdit.Address = 0;
            this.mIPAddressEdit.AddressString = "";
            resources.ApplyResources(this.mIPAddressEdit, "mIPAddressEdit");
            this.mIPAddressEdit.Name = "mIPAddressEdit";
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
            // mSubnetMaskEdit
            // 
            this.mSubnetMaskEdit.Address = 0;
            this.mSubnetMaskEdit.AddressString = "";
            resources.ApplyResources(this.mSubnetMaskEdit, "mSubnetMaskEdit");
            this.mSubnetMaskEdit.Name = "mSubnetMaskEdit";
            // 
            // mDefaultGatewayEdit
            // 
            this.mDefaultGatewayEdit.Address = 0;
            this.mDefaultGatewayEdit.AddressString = "";
            resources.ApplyResources(this.mDefaultGatewayEdit, "mDefaultGatewayEdit");
            this.mDefaultGatewayEdit.Name = "mDefaultGatewayEdit";
            // 
            // mDefaultGatewayEditButton
            // 
            resources.ApplyResources(this.mDefaultGatewayEditButton, "mDefaultGatewayEditButton");
            this.mDefaultGatewayEditButton.Name = "mDefaultGatewayEditButton";
            this.mDefaultGatewayEditButton.Click += new System.EventHandler(this.mDefaultGatewayEditButton_Click);
            // 
            // mStaticRadioButton
            // 
            resources.ApplyResources(this.mStaticRadioButton, "mStaticRadioButton");
            this.mStaticRadioButton.Name = "mStaticRadioButton";
            // 
            // VNicIPv4SettingsEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mNoIPv4SettingsRadioButton);
            this.Controls.Add(this.mDHCPRadioButton);
            this.Controls.Add(this.mStaticIPv4SettingsGroupBox);
            this.Name = "VNicIPv4SettingsEdit";
            resources.ApplyResources(this, "$this");
            this.mStaticIPv4SettingsGroupBox.ResumeLayout(false);
            this.mStaticIPv4SettingsGroupBox.PerformLayout();
            this.mStaticIPv4SettingsTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields        
        private Util.PortGroupType mPortgroupType;        
        /// <summary>
        /// Starting IP settings; only SetIpConfig reads them, and nothing here writes to them.
        /// </summary>
        private IpConfig mIpConfig;
        private string mDevice;
        /// <summary>
        /// Shared with the caller. ClearStaticSettings changes it in place, and it is read back
        /// after the gateway dialog closes.
        /// </summary>
        private IpRouteConfig mIpRouteConfig;
        private NetworkInfo mNetworkInfo;                
        private NetCapabilities mNetCapabilities;        
        private bool mIsEmbeddedESX;
        private bool mShowDHCPOption;
        private bool mShowNoIPv4SettingsOption;
        private IContainer components;        
        private System.Windows.Forms.RadioButton mNoIPv4SettingsRadioButton;
        private System.Windows.Forms.RadioButton mDHCPRadioButton;
        private System.Windows.Forms.GroupBox mStaticIPv4SettingsGroupBox;
        private System.Windows.Forms.Button mDefaultGatewayEditButton;        
        private EvteTo.CustomControls.IPAddressEdit mDefaultGatewayEdit;
        private System.Windows.Forms.Label staticDefaultGateway;
        private EvteTo.CustomControls.IPAddressEdit mSubnetMaskEdit;
        private System.Windows.Forms.Label staticSubnetMask;
        private EvteTo.CustomControls.IPAddressEdit mIPAddressEdit;
        private System.Windows.Forms.Label staticIPAddress;
        private System.Windows.Forms.RadioButton mStaticRadioButton;
        private System.Windows.Forms.TableLayoutPanel mStaticIPv4SettingsTableLayoutPanel;
        /// <summary>
        /// Defaults to true, so a new control starts out editable.
        /// </summary>
        bool mEditable = true;
        #endregion
    }
}
