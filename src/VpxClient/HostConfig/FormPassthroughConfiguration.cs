/*
 * Lets a host's PCI devices be set or cleared for passthrough by wrapping a
 * PassthroughConfigControl in a dialog. The constructor builds the layout and then places the
 * configurator in mPanelConfig. The caller passes the host's device, network, storage and
 * passthrough data through Init, may select a device with MarkDevice, and reads EditedDevices once
 * the dialog closes. A link toggles the configurator's details pane and relabels itself to match.
 */
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Vim = Vmomi;
using VmomiSupport;
using Vmomi;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClientGraphics;
using VpxClientCommon.Util;
using System.Drawing;
using VpxClient.HostConfig;
//
// Provide GUI for PCI-Passthrough configuration (provides user interface for configuring
// or dis-configuring PCI and SRI-OV devices on a host for passthrough)
//
namespace VpxClient.HostConfig {
    /// <summary>
    /// Dialog around a PassthroughConfigControl. The caller calls Init, optionally MarkDevice, and
    /// reads EditedDevices after the dialog closes.
    /// </summary>
    public class FormPassthroughConfiguration : FormPropertiesBase {
        private PassthroughConfigControl mConfigurator;
        /// <summary>
        /// Whether the configurator's details are shown. UpdateDetailsLinkText labels the link from
        /// this flag, so it must change together with the configurator's ShowDetails.
        /// </summary>
        private bool mDetailsVisible;
        private System.ComponentModel.IContainer components;
        private Panel mPanelConfig;
        private Label lblMarkDevices;
        private LinkButton mLnkBtnDetails;
        //
        // Expose the edited passthru devices to the caller
        //
        public Vim.Host.PciPassthruConfigArray EditedDevices {
            get {
                // The configurator is created in the constructor, so it exists for the whole life
                // of the form.
                return mConfigurator.DeviceTree.EditedDevices;
            }
        }

        public FormPassthroughConfiguration() {
            InitializeComponent();
            // Must follow InitializeComponent, because it adds the configurator to mPanelConfig.
            CreateConfigurator();
            mDetailsVisible = true;
            // This text is overwritten by UpdateDetailsLinkText below. Details start out shown, so
            // the link first reads as Hide.
            mLnkBtnDetails.Text = Resource.GetString("HostConfig.PCIPassthru.ShowDetails");
            // Matches mDetailsVisible being true, so the flag, the pane and the link text agree
            // from the start.
            mConfigurator.ShowDetails(true);
            UpdateDetailsLinkText();
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
            mHelpID = "IDH_HOST_PASSTHROUGH";
        }

        /// <summary>
        /// Forwards the host data to the configurator, which builds the device tree from it.
        /// </summary>
        public void Init(Vim.Host.PciDeviceArray devices, Vim.Host.NetworkInfo networkInfo, Vim.Host.StorageDeviceInfo storageInfo, Vim.Host.PciPassthruInfoArray passthruInfo) {
            mConfigurator.Init(devices, networkInfo, storageInfo, passthruInfo);
        }

        /// <summary>
        /// Selects the node for this device in the configurator's device tree.
        /// </summary>
        public void MarkDevice(Vim.Host.PciDevice device) {
            mConfigurator.SelectDeviceNode(device);
        }

        private void CreateConfigurator() {
            mConfigurator = new PassthroughConfigControl(true);
            // Copies the form's background so the configurator blends in.
            mConfigurator.BackColor = BackColor;
            mConfigurator.Dock = DockStyle.Fill;
            mPanelConfig.Controls.Add(mConfigurator);
        }

        private void UpdateDetailsLinkText() {
            mLnkBtnDetails.Text = mDetailsVisible ? Resource.GetString("HostConfig.PCIPassthru.HideDetails") :
                                              Resource.GetString("HostConfig.PCIPassthru.ShowDetails");
        }

        /// <summary>
        /// Wired to the link's LinkClicked in InitializeComponent. Starting from true, a click
        /// hides the details and sets the link text to ShowDetails.
        /// </summary>
        private void OnShowDetails(object sender, LinkLabelLinkClickedEventArgs e) {
            mDetailsVisible = !mDetailsVisible;
            mConfigurator.ShowDetails(mDetailsVisible);
            UpdateDetailsLinkText();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions come from the form's resources. The SetChildIndex calls leave mPanelConfig at
        /// index 0, then lblMarkDevices, then mLnkBtnDetails.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassthroughConfiguration));
            this.mPanelConfig = new System.Windows.Forms.Panel();
            this.lblMarkDevices = new System.Windows.Forms.Label();
            this.mLnkBtnDetails = new VpxClient.HostConfig.LinkButton();
            this.SuspendLayout();
            // 
            // mPanelConfig
            // 
            resources.ApplyResources(this.mPanelConfig, "mPanelConfig");
            this.mPanelConfig.Name = "mPanelConfig";
            // 
            // lblMarkDevices
            // 
            resources.ApplyResources(this.lblMarkDevices, "lblMarkDevices");
            this.lblMarkDevices.Name = "lblMarkDevices";
            // 
            // mLnkBtnDetails
            // 
            resources.ApplyResources(this.mLnkBtnDetails, "mLnkBtnDetails");
            this.mLnkBtnDetails.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mLnkBtnDetails.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mLnkBtnDetails.Name = "mLnkBtnDetails";
            this.mLnkBtnDetails.TabStop = true;
            this.mLnkBtnDetails.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mLnkBtnDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnShowDetails);
            // 
            // FormPassthroughConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelConfig);
            this.Controls.Add(this.lblMarkDevices);
            this.Controls.Add(this.mLnkBtnDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormPassthroughConfiguration";
            this.Controls.SetChildIndex(this.mLnkBtnDetails, 0);
            this.Controls.SetChildIndex(this.lblMarkDevices, 0);
            this.Controls.SetChildIndex(this.mPanelConfig, 0);
            this.ResumeLayout(false);

        }
    }
}
