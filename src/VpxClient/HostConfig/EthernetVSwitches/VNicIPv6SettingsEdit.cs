/*
 * Lets the user edit a virtual NIC's IPv6 configuration and hands the result back to the caller,
 * which reads it through the public getters. The constructor lays out the controls first and then
 * loads the NIC's IpConfig. Loading splits the addresses into a manual list and a dynamic list and
 * sets the mode check boxes. Add, Edit, Remove, the advanced dialog and the gateway dialog each
 * change that state and end in DoChangedEvent, which refreshes which controls are enabled and
 * raises IpSettingsChanged. Callers should run ValidateData before reading NoIPv6Settings, the Use
 * flags and ModifiedNetworkAddresses.
 */
namespace VpxClient.HostConfig.EthernetVSwitches {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Vmomi.Host;
    using VpxClient.Common.Localization;
    using VpxClientCommon.Util;

    /// <summary>
    /// Edits the IPv6 settings of a service console or VMkernel virtual NIC, beside
    /// VNicIPv4SettingsEdit: no IPv6 settings (where that option is shown), or addresses obtained
    /// through DHCPv6, through router advertisement and/or set by hand, with the default gateway
    /// (edited in the DNS and routing dialog) and the dynamic addresses the advanced dialog may
    /// drop. Raises IpSettingsChanged on user edits.
    /// </summary>
    public class VNicIPv6SettingsEdit : UserControl {
        #region Interop
        /// <summary>
        /// Writes the "no IPv6" form: no addresses, no automatic configuration, no DHCPv6.
        /// </summary>
        public static void SetNoIPv6Settings(IpConfig ipConfig) {
            // A fresh configuration replaces whatever IPv6 config was there, so any earlier
            // addresses are dropped; both flags are then set to false explicitly.
            ipConfig.IpV6Config = IpConfig.IpV6AddressConfiguration.NewInstance();
            ipConfig.IpV6Config.AutoConfigurationEnabled = false;
            ipConfig.IpV6Config.DhcpV6Enabled = false;
        }
        #endregion

        #region Nonstatic Interop
        /// <summary>
        /// When the option is hidden, SetIpConfig always checks the other radio button, so this
        /// stays false.
        /// </summary>
        public bool NoIPv6Settings {
            get { return mNoIPv6SettingsRadioButton.Checked; }
        }

        /// <summary>
        /// Like UseAutoConfig, this reports false once "no IPv6" is chosen, yet the check box keeps
        /// its state, so switching back restores it.
        /// </summary>
        public bool UseDHCPv6 {
            get { return !NoIPv6Settings && mDHCPv6CheckBox.Checked; }
        }

        public bool UseAutoConfig {
            get { return !NoIPv6Settings && mAutoConfigCheckBox.Checked; }
        }

        /// <summary>
        /// A checked static box with an empty list gives false here; ValidateData rejects exactly
        /// that case.
        /// </summary>
        public bool HasManualAddress {
            get { return !NoIPv6Settings && mStaticCheckBox.Checked && mStaticAddresses.Count > 0; }
        }

        /// <summary>
        /// The addresses the NIC keeps: the static ones listed (when static addresses are chosen)
        /// and the dynamic ones it had that the advanced dialog did not remove.
        /// </summary>
        public IpConfig.IpV6AddressArray ModifiedNetworkAddresses {
            // Builds a new array on each call, with static addresses first and then dynamic ones.
            // For example, with 2 static and 1 dynamic address and the static box unchecked, only
            // the 1 dynamic address is returned.
            get {
                IpConfig.IpV6AddressArray addresses = new IpConfig.IpV6AddressArray();
                if (NoIPv6Settings)
                    return addresses;
                if (mStaticCheckBox.Checked) {
                    foreach (IpConfig.IpV6Address address in mStaticAddresses)
                        addresses.Append(address);
                }
                // Dynamic addresses are included whether or not the static box is checked.
                foreach (IpConfig.IpV6Address address in mDynamicAddresses)
                    addresses.Append(address);
                return addresses;
            }
        }

        /// <summary>
        /// Raised with null EventArgs, and only after user actions; loading never raises it.
        /// </summary>
        public event EventHandler IpSettingsChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Only ServiceConsole and vMotion port groups are expected. The port group type selects
        /// the gateway caption and the route config role in the gateway dialog.
        /// </summary>
        public VNicIPv6SettingsEdit(Util.PortGroupType portgroupType,
            VirtualNic.Config vnicConfig,
            IpRouteConfig ipRouteConfig,
            NetworkInfo networkInfo,
            NetCapabilities netCapabilities,
            bool isEmbeddedESX,
            bool showNoIPv6SettingsOption) {
            // This is only a debug assertion; any other type takes the vMotion path for the
            // gateway caption and dialog.
            VpxDebug.Assert(portgroupType == Util.PortGroupType.ServiceConsole
                || portgroupType == Util.PortGroupType.vMotion);
            mPortgroupType = portgroupType;
            // vnicConfig and its Spec must be non-null, but Ip may be null; SetIpConfig treats a
            // null Ip as having no IPv6 settings.
            mIpConfig = vnicConfig.Spec.Ip;
            mIpRouteConfig = ipRouteConfig;
            mNetworkInfo = networkInfo;
            mNetCapabilities = netCapabilities;
            mIsEmbeddedESX = isEmbeddedESX;
            // InitializeComponent reads mPortgroupType for the gateway caption, so the fields must
            // be assigned first, and the controls must exist before SetIpConfig sets their state.
            InitializeComponent(showNoIPv6SettingsOption);
            SetIpConfig(showNoIPv6SettingsOption);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// With static addresses chosen, at least one must be listed.
        /// </summary>
        public bool ValidateData() {
            if (!NoIPv6Settings && mStaticCheckBox.Checked && mStaticAddresses.Count == 0) {
                Dialogs.ShowError(Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.NoStaticAddress"));
                return false;
            }
            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Splits the NIC's addresses into those set by hand and the dynamic ones, and shows its
        /// modes; change handlers are hooked after loading, so loading raises no event.
        /// </summary>
        private void SetIpConfig(bool showNoIPv6SettingsOption) {
            // A missing IpConfig or IPv6 part loads as no addresses with both dynamic modes off.
            IpConfig.IpV6AddressConfiguration v6 = mIpConfig == null ? null : mIpConfig.IpV6Config;
            if (v6 != null && v6.IpV6Address != null) {
                foreach (IpConfig.IpV6Address address in v6.IpV6Address) {
                    // An address with a null origin counts as manual, so it can be edited and is
                    // kept only while the static box is checked.
                    if (address.Origin == Util.ADDRESS_CONFIG_TYPE_MANUAL || address.Origin == null)
                        mStaticAddresses.Append(address);
                    else
                        mDynamicAddresses.Append(address);
                }
            }
            mDHCPv6CheckBox.Checked = v6 != null && v6.DhcpV6Enabled == true;
            mAutoConfigCheckBox.Checked = v6 != null && v6.AutoConfigurationEnabled == true;
            // The static box starts checked exactly when at least one manual address was found.
            mStaticCheckBox.Checked = mStaticAddresses.Count > 0;
            // With the option shown, "no IPv6" is preselected only when Util.AnyIPv6SettingsSet
            // finds nothing set; a null IpConfig counts as nothing set.
            bool anySet = mIpConfig != null && Util.AnyIPv6SettingsSet(mIpConfig);
            if (showNoIPv6SettingsOption && !anySet)
                mNoIPv6SettingsRadioButton.Checked = true;
            else
                mUseIPv6SettingsRadioButton.Checked = true;
            // The gateway box only displays the value; it is disabled, and it changes only after
            // the gateway dialog.
            mDefaultGatewayEdit.Text = mIpRouteConfig == null ? "" : mIpRouteConfig.IpV6DefaultGateway;
            FillAddressList();
            UpdateControlsEnablementState();

            // Handlers are hooked to Click and only after the Checked values above were set, so
            // loading does not raise IpSettingsChanged.
            mNoIPv6SettingsRadioButton.Click += OnEdited;
            mUseIPv6SettingsRadioButton.Click += OnEdited;
            mDHCPv6CheckBox.Click += OnEdited;
            mAutoConfigCheckBox.Click += OnEdited;
            mStaticCheckBox.Click += OnEdited;
        }

        private void FillAddressList() {
            // List positions must match mStaticAddresses indices, because Edit and Remove use the
            // selected index directly on that array.
            mAddressList.Items.Clear();
            foreach (IpConfig.IpV6Address address in mStaticAddresses)
                mAddressList.Items.Add(Util.IPv6AddressToString(address, true));
        }

        private void UpdateControlsEnablementState() {
            bool use = !NoIPv6Settings;
            mDHCPv6CheckBox.Enabled = use;
            mAutoConfigCheckBox.Enabled = use;
            mStaticCheckBox.Enabled = use;
            bool manual = use && mStaticCheckBox.Checked;
            mAddressList.Enabled = manual;
            mAddButton.Enabled = manual;
            // Refilling the list clears the selection, so Edit and Remove turn disabled at the
            // next update until a row is chosen again.
            mEditButton.Enabled = manual && mAddressList.SelectedIndex >= 0;
            mRemoveButton.Enabled = manual && mAddressList.SelectedIndex >= 0;
            mDefaultGatewayEditButton.Enabled = use;
            // Once the advanced dialog has removed every dynamic address, this button stays
            // disabled.
            mAdvancedButton.Enabled = use && mDynamicAddresses.Count > 0;
        }

        private void DoChangedEvent() {
            UpdateControlsEnablementState();
            if (IpSettingsChanged != null)
                IpSettingsChanged(this, null);
        }

        private void OnEdited(object sender, EventArgs e) {
            DoChangedEvent();
        }

        private void OnAddressSelected(object sender, EventArgs e) {
            UpdateControlsEnablementState();
        }

        private void OnAddClicked(object sender, EventArgs e) {
            // The dialog is given every address the NIC would keep, both static and dynamic.
            using (FormEditIPv6Address form = new FormEditIPv6Address(ModifiedNetworkAddresses)) {
                if (form.ShowDialog(FindForm()) == DialogResult.OK) {
                    // The new address is appended at the end, keeping the list and array in the
                    // same order.
                    mStaticAddresses.Append(form.IPv6Address);
                    FillAddressList();
                    DoChangedEvent();
                }
            }
        }

        private void OnEditClicked(object sender, EventArgs e) {
            int index = mAddressList.SelectedIndex;
            if (index < 0)
                return;
            using (FormEditIPv6Address form = new FormEditIPv6Address(mStaticAddresses[index])) {
                if (form.ShowDialog(FindForm()) == DialogResult.OK) {
                    // A new array is built with only the selected slot replaced, and it then takes
                    // the place of the old one.
                    IpConfig.IpV6AddressArray addresses = new IpConfig.IpV6AddressArray();
                    for (int i = 0; i < mStaticAddresses.Count; i++)
                        addresses.Append(i == index ? form.IPv6Address : mStaticAddresses[i]);
                    mStaticAddresses = addresses;
                    FillAddressList();
                    DoChangedEvent();
                }
            }
        }

        private void OnRemoveClicked(object sender, EventArgs e) {
            int index = mAddressList.SelectedIndex;
            if (index < 0)
                return;
            // For example, with 3 addresses and index 1 selected, the new array holds the old
            // entries 0 and 2.
            IpConfig.IpV6AddressArray addresses = new IpConfig.IpV6AddressArray();
            for (int i = 0; i < mStaticAddresses.Count; i++) {
                if (i != index)
                    addresses.Append(mStaticAddresses[i]);
            }
            mStaticAddresses = addresses;
            FillAddressList();
            DoChangedEvent();
        }

        /// <summary>
        /// The advanced dialog lists the dynamic addresses and returns those the user removes.
        /// </summary>
        private void OnAdvancedClicked(object sender, EventArgs e) {
            using (FormAdvancedVNicIPv6Settings form = new FormAdvancedVNicIPv6Settings(mDynamicAddresses, mPortgroupType)) {
                // Cancel or a null removal list leaves the dynamic addresses unchanged and raises
                // no event.
                if (form.ShowDialog(FindForm()) == DialogResult.OK && form.RemovedDynamicAddresses != null) {
                    IpConfig.IpV6AddressArray kept = new IpConfig.IpV6AddressArray();
                    foreach (IpConfig.IpV6Address address in mDynamicAddresses) {
                        bool removed = false;
                        foreach (IpConfig.IpV6Address gone in form.RemovedDynamicAddresses)
                            removed |= Util.EqualIPv6Addresses(gone.IpAddress, address.IpAddress);
                        if (!removed)
                            kept.Append(address);
                    }
                    mDynamicAddresses = kept;
                    DoChangedEvent();
                }
            }
        }

        /// <summary>
        /// As for IPv4: for the service console the edited route config goes in the console slot
        /// and the host's in the other, for vMotion the other way round.
        /// </summary>
        private void OnDefaultGatewayEditClicked(object sender, EventArgs e) {
            using (FormDNSConfig dns = new FormDNSConfig()) {
                // The port group decides which slot receives the edited route config; the host's
                // other route config fills the remaining slot.
                if (mPortgroupType == Util.PortGroupType.ServiceConsole)
                    dns.Init(FormDNSConfig.GatewayEditType.IPv6ServiceConsole, mNetworkInfo.DnsConfig, mIpRouteConfig,
                        mNetworkInfo.IpRouteConfig, mNetworkInfo, mNetCapabilities, mIsEmbeddedESX);
                else
                    dns.Init(FormDNSConfig.GatewayEditType.IPv6VMkernel, mNetworkInfo.DnsConfig,
                        mNetworkInfo.ConsoleIpRouteConfig, mIpRouteConfig, mNetworkInfo, mNetCapabilities, mIsEmbeddedESX);
                if (dns.ShowDialog(FindForm()) == DialogResult.OK) {
                    // The text is read again from mIpRouteConfig, which was passed to the dialog,
                    // so it shows whatever the dialog left there.
                    mDefaultGatewayEdit.Text = mIpRouteConfig.IpV6DefaultGateway;
                    DoChangedEvent();
                }
            }
        }
        #endregion

        #region Code Initialization
        /// <summary>
        /// Places controls from top to bottom using a running y offset in top. With the option
        /// shown, the modes sit at 52, 74 and 96 and the list at 118. With it hidden, both radio
        /// rows take no space: the modes sit at 4, 26 and 48 and the list at 70. The final top
        /// becomes the control's height.
        /// </summary>
        private void InitializeComponent(bool showNoIPv6SettingsOption) {
            SuspendLayout();
            int top = 4;
            mNoIPv6SettingsRadioButton.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.NoIPv6Settings");
            mNoIPv6SettingsRadioButton.Location = new Point(4, top);
            mNoIPv6SettingsRadioButton.AutoSize = true;
            mNoIPv6SettingsRadioButton.Visible = showNoIPv6SettingsOption;
            if (showNoIPv6SettingsOption)
                top += 24;
            mUseIPv6SettingsRadioButton.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.UseIPv6Settings");
            mUseIPv6SettingsRadioButton.Location = new Point(4, top);
            mUseIPv6SettingsRadioButton.AutoSize = true;
            mUseIPv6SettingsRadioButton.Visible = showNoIPv6SettingsOption;
            if (showNoIPv6SettingsOption)
                top += 24;

            CheckBox[] modes = { mDHCPv6CheckBox, mAutoConfigCheckBox, mStaticCheckBox };
            string[] modeTexts = { "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.DHCPv6",
                "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.AutoConfig",
                "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.Static" };
            for (int i = 0; i < modes.Length; i++) {
                modes[i].Text = Resource.GetString(modeTexts[i]);
                modes[i].Location = new Point(20, top);
                modes[i].AutoSize = true;
                top += 22;
            }
            mAddressList.Location = new Point(36, top);
            mAddressList.Size = new Size(260, 64);
            mAddressList.SelectedIndexChanged += OnAddressSelected;
            Button[] buttons = { mAddButton, mEditButton, mRemoveButton };
            string[] buttonTexts = { "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.Add",
                "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.Edit",
                "HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.Remove" };
            EventHandler[] handlers = { OnAddClicked, OnEditClicked, OnRemoveClicked };
            for (int i = 0; i < buttons.Length; i++) {
                buttons[i].Text = Resource.GetString(buttonTexts[i]);
                buttons[i].Location = new Point(304, top + i * 26);
                buttons[i].Size = new Size(75, 23);
                buttons[i].Click += handlers[i];
            }
            top += 80;

            staticDefaultGateway.Text = Resource.GetString(mPortgroupType == Util.PortGroupType.ServiceConsole
                ? "HostConfig.EthernetVSwitches.ServiceConsoleIPEdit.ServiceConsoleDefaultGateway"
                : "HostConfig.EthernetVSwitches.ServiceConsoleIPEdit.VMkernelDefaultGateway");
            staticDefaultGateway.Location = new Point(20, top + 3);
            staticDefaultGateway.AutoSize = true;
            mDefaultGatewayEdit.Location = new Point(140, top);
            mDefaultGatewayEdit.Width = 156;
            mDefaultGatewayEdit.Enabled = false;
            mDefaultGatewayEditButton.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.EditGateway");
            mDefaultGatewayEditButton.Location = new Point(304, top);
            mDefaultGatewayEditButton.Size = new Size(75, 23);
            mDefaultGatewayEditButton.Click += OnDefaultGatewayEditClicked;
            top += 30;
            mAdvancedButton.Text = Resource.GetString("HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit.Advanced");
            mAdvancedButton.Location = new Point(304, top);
            mAdvancedButton.Size = new Size(75, 23);
            mAdvancedButton.Click += OnAdvancedClicked;
            top += 30;

            Controls.AddRange(new Control[] { mNoIPv6SettingsRadioButton, mUseIPv6SettingsRadioButton,
                mDHCPv6CheckBox, mAutoConfigCheckBox, mStaticCheckBox, mAddressList, mAddButton, mEditButton,
                mRemoveButton, staticDefaultGateway, mDefaultGatewayEdit, mDefaultGatewayEditButton, mAdvancedButton });
            Size = new Size(388, top);
            Name = "VNicIPv6SettingsEdit";
            ResumeLayout(false);
        }
        #endregion

        #region Fields
        /// <summary>
        /// This value chooses the gateway caption, the gateway dialog mode and what is passed to
        /// the advanced dialog.
        /// </summary>
        private readonly Util.PortGroupType mPortgroupType;
        private readonly IpConfig mIpConfig;
        /// <summary>
        /// The same object is handed to the gateway dialog and read back afterwards, so its edits
        /// reach the caller's object.
        /// </summary>
        private readonly IpRouteConfig mIpRouteConfig;
        private readonly NetworkInfo mNetworkInfo;
        private readonly NetCapabilities mNetCapabilities;
        private readonly bool mIsEmbeddedESX;
        /// <summary>
        /// Add appends to this array, while Edit and Remove replace it with a rebuilt copy; its
        /// order always matches mAddressList.
        /// </summary>
        private IpConfig.IpV6AddressArray mStaticAddresses = new IpConfig.IpV6AddressArray();
        /// <summary>
        /// Filled only during loading, and afterwards only reduced by the advanced dialog.
        /// </summary>
        private IpConfig.IpV6AddressArray mDynamicAddresses = new IpConfig.IpV6AddressArray();

        private readonly RadioButton mNoIPv6SettingsRadioButton = new RadioButton();
        private readonly RadioButton mUseIPv6SettingsRadioButton = new RadioButton();
        private readonly CheckBox mDHCPv6CheckBox = new CheckBox();
        private readonly CheckBox mAutoConfigCheckBox = new CheckBox();
        private readonly CheckBox mStaticCheckBox = new CheckBox();
        private readonly ListBox mAddressList = new ListBox();
        private readonly Button mAddButton = new Button();
        private readonly Button mEditButton = new Button();
        private readonly Button mRemoveButton = new Button();
        private readonly Label staticDefaultGateway = new Label();
        private readonly TextBox mDefaultGatewayEdit = new TextBox();
        private readonly Button mDefaultGatewayEditButton = new Button();
        private readonly Button mAdvancedButton = new Button();
        #endregion
    }
}
