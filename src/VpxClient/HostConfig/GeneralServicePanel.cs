/*
 * Shows one host service's running state and startup policy, lets the user choose a policy, and
 * sends start, stop and restart requests for that service. The host form sets ServiceSystem, then
 * Service, whose setter fills in the radio buttons, status label and button states. It may also
 * attach VerifyCanStart to block starts, and it reads the chosen policy back through Policy. The
 * three policy strings cached in the constructor link the radio buttons to the service's policy
 * value.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.HostConfig
{
   public partial class GeneralServicePanel : UserControl, FormServiceOptionsHost.IServicePanel
   {

        #region Ctors and Initializers

        public GeneralServicePanel()
        {
            InitializeComponent();

            // These cached server-side names let InitFromService and Policy compare and return
            // plain strings, so they must exist before the Service setter runs.
            this.mAuto = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.Service.Policy.automatic);
            this.mManual = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.Service.Policy.off);
            this.mNormal = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.Service.Policy.on);

            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            this.buttonRestart.Click += new EventHandler(this.buttonRestart_Click);
        }

        #endregion

        #region Event Handlers

        private void buttonRestart_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The finally block restores the cursor even when the restart call throws, while
                // the exception still leaves the handler; ServiceSystem and Service must already
                // be set.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                mServiceSystem.Restart(this.mService.Key);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void buttonStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                mServiceSystem.Stop(this.mService.Key);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void buttonStart_Click(object sender, System.EventArgs e)
        {
            // If a VerifyCanStart delegate is attached and returns false, the early return skips
            // the start, and with no delegate the start goes ahead unchecked.
            try
            {
                // verify whether we can start
                if (null!=this.VerifyCanStart && !this.VerifyCanStart()) return;

                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                mServiceSystem.Start(this.mService.Key);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region IServicePanel Members

        public string Policy
        {
            get {
                if (this.radioAuto.Checked) { 
                    return this.mAuto; 
                }
                if (this.radioManual.Checked) { 
                    return this.mManual; 
                }
                // Any state where neither automatic nor manual is checked, including radioAtStart,
                // maps to the on policy.
                return this.mNormal; 
            }
        }

        public Vmomi.Host.Service Service
        {
            set { 
                this.mService = value;
                this.InitFromService();
            }
        }

        public Vmomi.Host.ServiceSystem ServiceSystem
        {
            set { this.mServiceSystem = value; }
        }

        public Vmomi.Host.FirewallSystem FirewallSystem
        {
            set { 
                this.mFirewallSystem = value;
                // Only a null firewall system changes anything here, by giving the automatic
                // option an alternate caption.
                if (null == this.mFirewallSystem)
                    this.radioAuto.Text = VpxClient.Common.Localization.Resource.GetString("GeneralPanel.NoFirewallAuto");
            }
        }

        public FormServiceOptionsHost.VerifyCanStart VerifyCanStart;

        public bool CanStartService()
        {
            // This always allows starting, so the start handler can only be blocked through
            // VerifyCanStart.
            return true;
        }

        public System.Windows.Forms.Control HostedControl
        {
            get { return this; }
        }

        #endregion

        #region private methods

        private void InitFromService()
        {
            // A policy string that matches neither the automatic nor the off name selects
            // radioAtStart.
            if (this.mService.Policy_ == this.mAuto) 
               this.radioAuto.Checked = true;
           else if (this.mService.Policy_ == this.mManual) 
              this.radioManual.Checked = true;
           else 
              this.radioAtStart.Checked = true;

           if (this.mService.Running) 
              this.labelStatus.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.FormSecurityProfile.Running");
           else 
              this.labelStatus.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.FormSecurityProfile.Stopped");

           // Restart and stop are enabled only while the service is running, and start only while
           // it is stopped; these states are set here, when Service is assigned.
           this.buttonRestart.Enabled = this.mService.Running;
           this.buttonStart.Enabled = !this.mService.Running;
           this.buttonStop.Enabled = this.mService.Running;
        }

        private Vmomi.Host.Service        mService;
        private Vmomi.Host.ServiceSystem  mServiceSystem;
        private Vmomi.Host.FirewallSystem mFirewallSystem;
        private string mAuto;
        private string mManual;
        private string mNormal;

        #endregion
   }
}
