/*
 * Edits a host's IPMI settings through username, password, BMC IP address and BMC MAC address
 * fields. The text properties return trimmed values, while the IP address comes as the IP edit
 * control's own string. ValidateControls checks the fields in order and stops at the first bad
 * one, showing an error and moving focus there. Dirty compares the fields with the values the
 * server returned, and CheckForIPMISettingsReset reports whether the user has cleared all four
 * fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using VpxClientCommon.WizardFramework;
using QuabeVia;

namespace VpxClient.HostConfig {
    /// <summary>
    /// Control for editing the IPMI settings of a host.
    /// </summary>
    public class IPMISettingsControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox mTextPassword;
        private System.Windows.Forms.TextBox mTextUsername;
        private System.Windows.Forms.Label mLabelPassword;
        private System.Windows.Forms.Label mLabelUsername;
        private EvteTo.CustomControls.IPAddressEdit    mIPAddress;
        private System.Windows.Forms.TextBox mTextMACAddress;
        private System.Windows.Forms.GroupBox groupBoxIPMI;
        private System.Windows.Forms.Label mLabelMACAddress;
        private System.Windows.Forms.Label mLabelIPAddress;

        public IPMISettingsControl() {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Username
        /// </summary>
        public string Username
        {
            // Leading and trailing spaces are dropped on read, but the setter stores the value as
            // given.
            get{ return mTextUsername.Text.Trim(); }
            set{ mTextUsername.Text = value; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Trimmed like the other text fields, so surrounding spaces in a password are not
            // kept.
            get{ return mTextPassword.Text.Trim(); }
            set{ mTextPassword.Text = value; }
        }

        /// <summary>
        /// IP Address
        /// </summary>
        public string IPAddress
        {
            // Unlike the text fields, the IP string is passed through untrimmed.
            get{ return mIPAddress.AddressString; }
            set{ mIPAddress.AddressString = value; }
        }

        /// <summary>
        /// MAC Address
        /// </summary>
        public string MACAddress
        {
            get{ return mTextMACAddress.Text.Trim(); }
            set{ mTextMACAddress.Text = value; }
        }

        /// <summary>
        /// True only when all four fields are empty or whitespace; a single filled field makes it
        /// false.
        /// </summary>
        public bool CheckForIPMISettingsReset()
        {
            if (mTextUsername.Text.Trim().Length == 0 && mTextPassword.Text.Trim().Length == 0 && mIPAddress.AddressString.Trim().Length == 0 && mTextMACAddress.Text.Trim().Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates the entered settings and shows an error for the first invalid field.
        /// </summary>
        /// <returns>bool - True if everything is valid.</returns>
        public bool ValidateControls()
        {
            //Check to see if Username is blank
            if (mTextUsername.Text.Trim().Length==0)
            {
                Dialogs.ShowError(Resource.GetString("IPMISettings.InvalidUsername"), Resource.GetString("IPMISettings.General")); // [STR]
                mTextUsername.Focus();
                return false;
            }

            //Check to see if Password is blank
            if (mTextPassword.Text.Trim().Length==0)
            {
                Dialogs.ShowError(Resource.GetString("IPMISettings.InvalidPassword"), Resource.GetString("IPMISettings.General")); // [STR]
                mTextPassword.Focus();
                return false;
            }

            // Checked after username and password, so the IP error shows only once both of those
            // are filled.
            if (CheckIp(mIPAddress.AddressString) == false)
            {
                Dialogs.ShowError(Resource.GetString("IPMISettings.InvalidIP"), Resource.GetString("IPMISettings.General")); // [STR]
                mIPAddress.Focus();
                return false;
            }

            // The MAC check receives the raw text, not the trimmed value that the MACAddress
            // property returns.
            if (ConfigHelpers.IsValidMACAddress(mTextMACAddress.Text) == false)
            {
                Dialogs.ShowError(Resource.GetString("IPMISettings.BadMac"), Resource.GetString("IPMISettings.General")); // [STR]
                mTextMACAddress.Focus();
                // Selecting the whole text lets the user type over the bad MAC in one go.
                mTextMACAddress.SelectAll();
                return false;
            }
            return true;
        }

        private bool CheckIp(string ip)
        {
            if (ip.Length == 0)
            {
                return false;
            }

            string[]ipElements = ip.Split(new char[] { '.' });

            foreach (string ipElement in ipElements)
            {
                if (ipElement == "")
                    return false;
            }

            return true;
        }

        
        #region Validation
        //
        // Check to see if the current values are differnet from the ones returned by the server.
        //
        public bool Dirty(Vmomi.Host.IpmiInfo mIpmiInfo)
        {
            if (mIpmiInfo == null)
            {
                // With no server values to compare against, the settings always count as changed.
                return true;
            }

            // Trimmed text is compared with the server's login, password and MAC, and the IP
            // string is compared as is; any single difference marks the control dirty.
            if ( (mTextUsername.Text.Trim() != mIpmiInfo.Login ) ||
                ( mTextPassword.Text.Trim() != mIpmiInfo.Password ) ||
                ( mIPAddress.AddressString != mIpmiInfo.BmcIpAddress ) ||
                ( mTextMACAddress.Text.Trim() != mIpmiInfo.BmcMacAddress ) )
                return true;

            return false;
        }
        #endregion Validation


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPMISettingsControl));
            this.mTextPassword = new System.Windows.Forms.TextBox();
            this.mTextUsername = new System.Windows.Forms.TextBox();
            this.mLabelPassword = new System.Windows.Forms.Label();
            this.mLabelUsername = new System.Windows.Forms.Label();
            this.mIPAddress = new EvteTo.CustomControls.IPAddressEdit();
            this.mTextMACAddress = new System.Windows.Forms.TextBox();
            this.groupBoxIPMI = new System.Windows.Forms.GroupBox();
            this.mLabelMACAddress = new System.Windows.Forms.Label();
            this.mLabelIPAddress = new System.Windows.Forms.Label();
            this.groupBoxIPMI.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTextPassword
            // 
            resources.ApplyResources(this.mTextPassword, "mTextPassword");
            this.mTextPassword.Name = "mTextPassword";
            this.mTextPassword.UseSystemPasswordChar = true;
            // 
            // mTextUsername
            // 
            resources.ApplyResources(this.mTextUsername, "mTextUsername");
            this.mTextUsername.Name = "mTextUsername";
            // 
            // mLabelPassword
            // 
            resources.ApplyResources(this.mLabelPassword, "mLabelPassword");
            this.mLabelPassword.Name = "mLabelPassword";
            // 
            // mLabelUsername
            // 
            resources.ApplyResources(this.mLabelUsername, "mLabelUsername");
            this.mLabelUsername.Name = "mLabelUsername";
            // 
            // mIPAddress
            // 
            this.mIPAddress.Address = 0;
            this.mIPAddress.AddressString = "";
            this.mIPAddress.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mIPAddress, "mIPAddress");
            this.mIPAddress.Name = "mIPAddress";
            // 
            // mTextMACAddress
            // 
            resources.ApplyResources(this.mTextMACAddress, "mTextMACAddress");
            this.mTextMACAddress.Name = "mTextMACAddress";
            // 
            // groupBoxIPMI
            // 
            this.groupBoxIPMI.Controls.Add(this.mIPAddress);
            this.groupBoxIPMI.Controls.Add(this.mTextMACAddress);
            this.groupBoxIPMI.Controls.Add(this.mLabelMACAddress);
            this.groupBoxIPMI.Controls.Add(this.mLabelIPAddress);
            this.groupBoxIPMI.Controls.Add(this.mTextPassword);
            this.groupBoxIPMI.Controls.Add(this.mTextUsername);
            this.groupBoxIPMI.Controls.Add(this.mLabelPassword);
            this.groupBoxIPMI.Controls.Add(this.mLabelUsername);
            resources.ApplyResources(this.groupBoxIPMI, "groupBoxIPMI");
            this.groupBoxIPMI.Name = "groupBoxIPMI";
            this.groupBoxIPMI.TabStop = false;
            // 
            // mLabelMACAddress
            // 
            resources.ApplyResources(this.mLabelMACAddress, "mLabelMACAddress");
            this.mLabelMACAddress.Name = "mLabelMACAddress";
            // 
            // mLabelIPAddress
            // 
            resources.ApplyResources(this.mLabelIPAddress, "mLabelIPAddress");
            this.mLabelIPAddress.Name = "mLabelIPAddress";
            // 
            // IPMISettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxIPMI);
            this.Name = "IPMISettingsControl";
            this.groupBoxIPMI.ResumeLayout(false);
            this.groupBoxIPMI.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
   
   
    }
}
