/*
 * Shows a physical network adapter's name, driver, PCI location and, when a PCI device record is
 * given, a vendor and device description in read-only labels. SetPNic is the only place the value
 * labels get text; until it is called they keep their resource text, except the details label,
 * which the constructor blanks.
 */
namespace VpxClient.HostConfig.EthernetVSwitches {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Vmomi.Host;
   
    public class PNicPropertiesReadOnly : UserControl {

        #region Code
        public PNicPropertiesReadOnly() {
            this.InitializeComponent();
            mAdapterDetailsLabel.Text = String.Empty;
        }
        /// <summary>
        /// A null pnic clears every value label so the control can show an empty selection, and
        /// pciDevice is then ignored.
        /// </summary>
        public void SetPNic(PhysicalNic pnic, PciDevice pciDevice) {
            if (pnic == null) {                
                mAdapterNameLabel.Text = String.Empty;
                mAdapterDriverLabel.Text = String.Empty;
                mAdapterDetailsLabel.Text = String.Empty;
                mAdapterLocationLabel.Text = String.Empty;;
                return;
            }

            mAdapterNameLabel.Text = pnic.Device;
            mAdapterDriverLabel.Text = pnic.Driver;
            // For example, a Pci value of 0000:02:00.0 is shown as PCI 0000:02:00.0.
            mAdapterLocationLabel.Text = String.Format("PCI {0}", pnic.Pci);
            // Cleared first so that a description from an adapter shown earlier does not stay when
            // pciDevice is null.
            mAdapterDetailsLabel.Text = String.Empty;
                        
            if (pciDevice != null) {
                mAdapterDetailsLabel.Text = String.Format("{0} {1}", pciDevice.VendorName, pciDevice.DeviceName);                
            }
        }
        #endregion

        #region Code Initializion
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PNicPropertiesReadOnly));
            this.mAdapterDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mAdapterDetailsLabel = new System.Windows.Forms.Label();
            this.mAdapterDriverLabel = new System.Windows.Forms.Label();
            this.mAdapterNameLabel = new System.Windows.Forms.Label();
            this.staticDriver = new System.Windows.Forms.Label();
            this.staticName = new System.Windows.Forms.Label();
            this.mAdapterLocationLabel = new System.Windows.Forms.Label();
            this.staticLocation = new System.Windows.Forms.Label();
            this.mAdapterDetailsGroupBox.SuspendLayout();
            this.staticContentTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mAdapterDetailsGroupBox
            // 
            this.mAdapterDetailsGroupBox.Controls.Add(this.staticContentTableLayoutPanel);
            resources.ApplyResources(this.mAdapterDetailsGroupBox, "mAdapterDetailsGroupBox");
            this.mAdapterDetailsGroupBox.Name = "mAdapterDetailsGroupBox";
            this.mAdapterDetailsGroupBox.TabStop = false;
            // 
            // staticContentTableLayoutPanel
            // 
            resources.ApplyResources(this.staticContentTableLayoutPanel, "staticContentTableLayoutPanel");
            this.staticContentTableLayoutPanel.Controls.Add(this.mAdapterDetailsLabel, 0, 0);
            this.staticContentTableLayoutPanel.Controls.Add(this.mAdapterDriverLabel, 1, 3);
            this.staticContentTableLayoutPanel.Controls.Add(this.mAdapterNameLabel, 1, 1);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticDriver, 0, 3);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticName, 0, 1);
            this.staticContentTableLayoutPanel.Controls.Add(this.mAdapterLocationLabel, 1, 2);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticLocation, 0, 2);
            this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
            // 
            // mAdapterDetailsLabel
            // 
            this.mAdapterDetailsLabel.AutoEllipsis = true;
            this.staticContentTableLayoutPanel.SetColumnSpan(this.mAdapterDetailsLabel, 2);
            resources.ApplyResources(this.mAdapterDetailsLabel, "mAdapterDetailsLabel");
            this.mAdapterDetailsLabel.Name = "mAdapterDetailsLabel";
            // 
            // mAdapterDriverLabel
            // 
            resources.ApplyResources(this.mAdapterDriverLabel, "mAdapterDriverLabel");
            this.mAdapterDriverLabel.Name = "mAdapterDriverLabel";
            // 
            // mAdapterNameLabel
            // 
            this.mAdapterNameLabel.AutoEllipsis = true;
            resources.ApplyResources(this.mAdapterNameLabel, "mAdapterNameLabel");
            this.mAdapterNameLabel.Name = "mAdapterNameLabel";
            // 
            // staticDriver
            // 
            resources.ApplyResources(this.staticDriver, "staticDriver");
            this.staticDriver.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticDriver.Name = "staticDriver";
            // 
            // staticName
            // 
            resources.ApplyResources(this.staticName, "staticName");
            this.staticName.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticName.Name = "staticName";
            // 
            // mAdapterLocationLabel
            // 
            resources.ApplyResources(this.mAdapterLocationLabel, "mAdapterLocationLabel");
            this.mAdapterLocationLabel.Name = "mAdapterLocationLabel";
            // 
            // staticLocation
            // 
            resources.ApplyResources(this.staticLocation, "staticLocation");
            this.staticLocation.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticLocation.Name = "staticLocation";
            // 
            // PNicPropertiesReadOnly
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAdapterDetailsGroupBox);
            this.MinimumSize = new System.Drawing.Size(320, 110);
            this.Name = "PNicPropertiesReadOnly";
            this.mAdapterDetailsGroupBox.ResumeLayout(false);
            this.mAdapterDetailsGroupBox.PerformLayout();
            this.staticContentTableLayoutPanel.ResumeLayout(false);
            this.staticContentTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }                
        #endregion

        #region Fields
        private IContainer components;
        private System.Windows.Forms.GroupBox mAdapterDetailsGroupBox;
        private System.Windows.Forms.Label mAdapterNameLabel;
        private System.Windows.Forms.Label staticName;
        private System.Windows.Forms.Label mAdapterDriverLabel;
        private System.Windows.Forms.Label staticDriver;
        private System.Windows.Forms.Label mAdapterLocationLabel;
        private System.Windows.Forms.Label staticLocation;
        private System.Windows.Forms.Label mAdapterDetailsLabel;
        private System.Windows.Forms.TableLayoutPanel staticContentTableLayoutPanel;
        #endregion
    }
}
