/*
 * A window whose whole client area is filled by a new HostConfig control, with size, icon, font
 * and other appearance settings read from the form's resource file.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig {
    public class FormTempHostConfigPopup : System.Windows.Forms.Form {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormTempHostConfigPopup()  {
            InitializeComponent();
            HostConfig mHostConfig = new HostConfig();
            mHostConfig.Location = new System.Drawing.Point(0, 0);
            // Fill docking sizes the control to the form and keeps it sized as the form resizes.
            mHostConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(mHostConfig);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { 
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        /// <summary>
        /// Casts to bool, Size and other value types throw if a resource entry is missing.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTempHostConfigPopup));
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormTempHostConfigPopup";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
        }
    }
}
