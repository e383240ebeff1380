/*
 * Wizard page that sets up the connection settings of a new virtual NIC. Each time the page is
 * activated, it loads the wizard's current NIC type, config and switch data into an embedded
 * settings control, and it shows an address type selector only on hosts that support both address
 * families. Validation checks the control, asks for confirmation of some combinations of traffic
 * types, and copies the traffic flags back to the wizard. When the chosen address type changes,
 * the wizard clears the settings for the family no longer used and rebuilds the IP pages. The
 * control's validity event switches the wizard's Next button on and off.
 */
using System.Windows.Forms;
using System;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
    public class ConnectionSettingsPage : VpxClientCommon.WizardFramework.TocWzPage {
        
        /// <summary>
        /// Passed straight to the settings control. The wizard sets it to true when it clears the
        /// information collected for the new NIC.
        /// </summary>
        public bool IsFirstActive {
            set {
                mVirtualNicSettings.IsFirstActive = value;
            }
        }
       
        #region Div
        private AddVirtualNicWizard mParent;
        private System.ComponentModel.IContainer components;
        private VirtualNicSettings mVirtualNicSettings;
        private VpxClient.HostConfig.EthernetVSwitches.NetworkAddressTypeSelectionControl mNetworkAddressTypeSelectionControl;
        #endregion
       
        /// <summary>
        /// The table of contents entry comes from a localized resource string.
        /// </summary>
        public ConnectionSettingsPage(AddVirtualNicWizard owner) : base(owner) {
            mParent = owner;
            InitializeComponent();
            mTocEntry = Resource.GetString("AddVirtualNicWizard.ConnectionSettingsPage.TOCEntry");
        }

        /// <summary>
        /// Every wizard value is assigned before Init, so the control initializes from the wizard's
        /// current type and config rather than from values left over from an earlier visit.
        /// </summary>
        public override void OnActivate() {
            mVirtualNicSettings.Type = mParent.Type;
            mVirtualNicSettings.VnicConfig = mParent.NewVnic;
            mVirtualNicSettings.DvsUuid = mParent.DvsUuid;
            mVirtualNicSettings.Host = mParent.Host;
            mVirtualNicSettings.DvsConfigTarget = mParent.DvsConfigTarget;
            mVirtualNicSettings.VnicIscsiStatusCache = mParent.VnicIscsiStatusCache;
            mVirtualNicSettings.IsMtuPanelVisible = false;

            // Initialize the VnicSettings control
            mVirtualNicSettings.Init(false);

            SetTitle();

            // The selector is placed just below the settings control and shown only when the host
            // supports both address families. It starts from the wizard's current selection.
            if(mParent.HostSupportedNetworkAddressType == Util.NetworkAddressType.Mixed) {
                mNetworkAddressTypeSelectionControl.Top = mVirtualNicSettings.Top + mVirtualNicSettings.Height;
                mNetworkAddressTypeSelectionControl.Visible = true;
                mNetworkAddressTypeSelectionControl.Init(mParent.SelectedNetworkAddressType, mParent.HostSupportedNetworkAddressType);
            }
            else
                mNetworkAddressTypeSelectionControl.Visible = false;

            // Focus is set after the base activation, so the settings control receives keyboard
            // input when the page appears.
            base.OnActivate();
            mVirtualNicSettings.Focus();
        }

        /// <summary>
        /// Fails without changing the wizard when the control rejects its data.
        /// </summary>
        public override PageValidationResult ValidateData() {
            if (!mVirtualNicSettings.ValidateData()) {
                return PageValidationResult.Failure;
            }
            // The checks run from most to least specific, so all three flags give the three-way
            // warning rather than a pairwise one. vMotion with HA but without FT logging gives no
            // warning. No is the default button, and answering No keeps the user on the page.
            if ( mParent.Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) {
                string message = string.Empty;
                if ( mVirtualNicSettings.EnableVmotion &&
                     mVirtualNicSettings.EnableFTLogging &&
                     mVirtualNicSettings.EnableHA ) {
                    message = Resource.GetString("AddVirtualNicWizard.FTVmotionAndHAEnabled.Warning");
                }
                else if (mVirtualNicSettings.EnableVmotion && 
                     mVirtualNicSettings.EnableFTLogging ) {
                    message = Resource.GetString("AddVirtualNicWizard.FTAndVmotionEnabled.Warning");
                } else if (mVirtualNicSettings.EnableHA && 
                     mVirtualNicSettings.EnableFTLogging ) {
                    message = Resource.GetString("AddVirtualNicWizard.FTAndHAEnabled.Warning");
                }
           
                if ( !string.IsNullOrEmpty(message) && 
                     ( DialogResult.No == Dialogs.ShowWarning( message,
                                         Resource.GetString("Common.Util.Warning"),
                                         MessageBoxButtons.YesNo,
                                         MessageBoxDefaultButton.Button2)) ) {
                    return PageValidationResult.Failure;
                }
            }
            // The flags are copied only after the checks pass. DoFinish reads these copies, not
            // the control.
            mParent.EnableVmotion = mVirtualNicSettings.EnableVmotion;
            mParent.EnableFTLogging = mVirtualNicSettings.EnableFTLogging;
            mParent.EnableHA = mVirtualNicSettings.EnableHA;
            // The new selection is stored before the two calls that follow, because both of them
            // read SelectedNetworkAddressType. The settings are cleared and the pages rebuilt only
            // when the hidden-or-unchanged case does not apply.
            if(mNetworkAddressTypeSelectionControl.Visible && mParent.SelectedNetworkAddressType != mNetworkAddressTypeSelectionControl.NetworkAddressType) {
                mParent.SelectedNetworkAddressType = mNetworkAddressTypeSelectionControl.NetworkAddressType;
                mParent.ClearSkippedVnicIPSettings();
                mParent.ReorderIPSettingsPages();
            }

            return PageValidationResult.Success;
        }

        /// <summary>
        /// Sets the page title and subtitle for the selected connection type
        /// and refreshes the wizard heading.
        /// </summary>
        private void SetTitle() {
            // Any type other than vMotion gets the service console title.
            if ( mParent.Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) {
                mTitle = Resource.GetString("AddVirtualNicWizard.VMKernelConnectionPage.Title");
                mSubtitle = Resource.GetString("AddVirtualNicWizard.VMKernelConnectionPage.SubTitle");
            } else {
                mTitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleConnectionPage.Title");
                mSubtitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleConnectionPage.SubTitle");
            }
            mParent.RefreshHeading();
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingsPage));
            VpxClient.HostConfig.EthernetVSwitches.Util.VNicConfig vNicConfig2 = new VpxClient.HostConfig.EthernetVSwitches.Util.VNicConfig();
            this.mVirtualNicSettings = new VirtualNicSettings();
            this.mNetworkAddressTypeSelectionControl = new VpxClient.HostConfig.EthernetVSwitches.NetworkAddressTypeSelectionControl();
            this.SuspendLayout();
            // 
            // mVirtualNicSettings
            // 
            resources.ApplyResources(this.mVirtualNicSettings, "mVirtualNicSettings");
            this.mVirtualNicSettings.EnableFTLogging = false;
            this.mVirtualNicSettings.EnableHA = false;
            this.mVirtualNicSettings.EnableVmotion = false;
            this.mVirtualNicSettings.EnableiSCSI = false;
            this.mVirtualNicSettings.IsFirstActive = true;
            this.mVirtualNicSettings.Name = "mVirtualNicSettings";
            this.mVirtualNicSettings.VnicConfig = null;
            vNicConfig2.FTLoggingEnabled = false;
            vNicConfig2.HAEnabled = false;
            vNicConfig2.VMotionEnabled = false;
            this.mVirtualNicSettings.VNicTrafficConfig = vNicConfig2;
            this.mVirtualNicSettings.SettingsValidityChanged += new System.EventHandler(this.mVirtualNicSettings_SettingsValidityChanged);
            // 
            // mNetworkAddressTypeSelectionControl
            // 
            resources.ApplyResources(this.mNetworkAddressTypeSelectionControl, "mNetworkAddressTypeSelectionControl");
            this.mNetworkAddressTypeSelectionControl.Name = "mNetworkAddressTypeSelectionControl";
            this.mNetworkAddressTypeSelectionControl.TypeComboBoxLeftIndent = 184;
            this.mNetworkAddressTypeSelectionControl.TypeLabelLeftIndent = 8;
            // 
            // ConnectionSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mVirtualNicSettings);
            this.Controls.Add(this.mNetworkAddressTypeSelectionControl);
            this.Name = "ConnectionSettingsPage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Runs each time the control's validity changes, so Next is enabled exactly while the
        /// settings are valid.
        /// </summary>
        private void mVirtualNicSettings_SettingsValidityChanged(object sender, EventArgs e) {
            mWizard.NextEnabled = mVirtualNicSettings.SettingsValid;
        }

        /// <summary>
        /// The summary rows come entirely from the settings control.
        /// </summary>
        public override void AddSummaryItems(ListView listView) {
            mVirtualNicSettings.AddSummaryItems(listView);
        }
    }
}
