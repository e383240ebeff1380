namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    using VpxClient.Common.Localization;
    using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS;
    using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Views;
    using VpxClientCommon.WizardFramework;
    using QuabeVia;

    public class HAPg : TocWzPage
    {
        private IContainer components;
        private ClusterDasPropertiesControl mClusterDasPropertiesControl;
        private NewClusterWizard mParent;


        public HAPg()
            : base()
        {
            InitializeComponent();
            InitializeDasConfigSpec();
        }

        public HAPg(TocWizard parent)
            : base(parent)
        {
            InitializeComponent();

            mParent = (NewClusterWizard)parent;
            InitializeDasConfigSpec();

            mGroupDepth = 0;

            mTitle = Resource.GetString("NewClusterWizard.DAS.Title");
            mSubtitle = Resource.GetString("NewClusterWizard.DAS.SubTitle");
            mTocEntry = Resource.GetString("NewClusterWizard.DAS.TOCentry");
        }

        #region Page Overrides
        public override void OnActivate()
        {
            base.OnActivate();
            mClusterDasPropertiesControl.Initialize(mParent.Cluster.DasConfig);
        }

        public override void AddSummaryItems(ListView listView)
        {
            Vmomi.Cluster.DasConfigInfo configInfo = mParent.Cluster.DasConfig;

            if (configInfo != null)
            {
                if (configInfo.Enabled == true)
                {
                    AddSummaryItem(listView, String.Empty, String.Empty);
                    AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.DAS"), Resource.GetString("NewClusterWizard.HAPg.Enabled"));

                    if (configInfo.FailoverLevel != null)
                    {
                        int failoverLevel = configInfo.FailoverLevel.Value;
                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.HostFailuresAllowed"), failoverLevel.ToString());
                    }

                    if (configInfo.DefaultVmSettings != null)
                    {
                        string restartPriority = DasPrioritiesLookup.Priorities.VcVal(configInfo.DefaultVmSettings.RestartPriority_);
                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.RestartPrioity"), restartPriority);

                        string isolationResponse = DasResponseLookup.Response.VcVal(configInfo.DefaultVmSettings.IsolationResponse_);
                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.IsolationResponse"), isolationResponse);
                    }
                    
                    if (configInfo.AdmissionControlEnabled.HasValue)
                    {
                        string admissionControl = String.Empty;

                        if ((bool)configInfo.AdmissionControlEnabled && configInfo.AdmissionControlEnabled.HasValue)
                        {
                            admissionControl = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.On");
                        }
                        else
                        {
                            admissionControl = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.Off");
                        }

                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.AdmissionControl"), admissionControl);
                    }

                    AdvancedVMHmSettings healthMonitoringSettings = mClusterDasPropertiesControl.HealthMonitoringSettings;

                    if (healthMonitoringSettings.FailoverEnabled)
                    {
                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.HM"), Resource.GetString("NewClusterWizard.HAPg.HM.Enabled"));

                        string hmSensitivity = Resource.GetString(healthMonitoringSettings.AdvancedDasSettingsType.ToString());
                        AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.HM.Sensitivity"), hmSensitivity);
                    }
                }
            }
        }

        public override PageValidationResult ValidateData()
        {
            SetDasConfigSpec();

            return base.ValidateData();
        }
        #endregion Page Overrides

        #region Component Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HAPg));
            this.mClusterDasPropertiesControl = new VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.ClusterDasPropertiesControl();
            this.SuspendLayout();
            // 
            // mClusterDasPropertiesControl
            // 
            resources.ApplyResources(this.mClusterDasPropertiesControl, "mClusterDasPropertiesControl");
            this.mClusterDasPropertiesControl.EnableAdvancedOptions = false;
            this.mClusterDasPropertiesControl.MaximumSize = new System.Drawing.Size(580, 497);
            this.mClusterDasPropertiesControl.MinimumSize = new System.Drawing.Size(442, 465);
            this.mClusterDasPropertiesControl.Name = "mClusterDasPropertiesControl";
            // 
            // HAPg
            // 
            this.Controls.Add(this.mClusterDasPropertiesControl);
            this.MaximumSize = new System.Drawing.Size(580, 465);
            this.MinimumSize = new System.Drawing.Size(442, 465);
            this.Name = "HAPg";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Private methods
        public IHaSettingsView HaView
        {
            get
            {
                return this.mClusterDasPropertiesControl;
            }
        }

        private void AddSummaryItem(ListView listView, string text1, string text2)
        {
            ListViewItem item = new ListViewItem(text1);
            item.SubItems.Add(text2);
            listView.Items.Add(item);
        }

        private void InitializeDasConfigSpec()
        {
            if (mParent == null)
            {
                return;
            }

            mParent.Cluster.DasConfig.DefaultVmSettings.RestartPriority_ = 
                GetServerFormatValue(((Vmomi.Cluster.DasVmSettings.RestartPriority)(Vmomi.Cluster.DasVmSettings.RestartPriority.medium)).ToString());
            mParent.Cluster.DasConfig.DefaultVmSettings.IsolationResponse_ = 
                GetServerFormatValue(((Vmomi.Cluster.DasVmSettings.IsolationResponse)(Vmomi.Cluster.DasVmSettings.IsolationResponse.powerOff)).ToString());
        }

        private void SetDasConfigSpec()
        {
            mParent.Cluster.DasConfig.Enabled = mClusterDasPropertiesControl.EnableService;
            mParent.Cluster.DasConfig.AdmissionControlEnabled = mClusterDasPropertiesControl.AdmissionControlEnabled;
            mParent.Cluster.DasConfig.FailoverLevel = mClusterDasPropertiesControl.FailoverLevel;
            mParent.Cluster.DasConfig.DefaultVmSettings.RestartPriority_ = GetServerFormatValue(mClusterDasPropertiesControl.RestartPriority.ToString());
            mParent.Cluster.DasConfig.DefaultVmSettings.IsolationResponse_ = GetServerFormatValue(mClusterDasPropertiesControl.IsolationResponse.ToString());

            SetAdvancedOptions();
        }

        private string GetServerFormatValue(string value)
        {          
            string serverFormatValue = value;

            if (!String.IsNullOrEmpty(value) && Char.IsLetter(value[0]))
            {
                char ch = Char.ToLower(value[0]);
                serverFormatValue = String.Format("{0}{1}", ch, value.Substring(1));
            }

            return serverFormatValue;
        }

        private void SetAdvancedOptions()
        {
            mParent.Cluster.DasConfig.Option.Clear();

            foreach (Vmomi.Option.OptionValue opt in mClusterDasPropertiesControl.HealthMonitoringSettings.AdvancedOptions)
            {
                Vmomi.Option.OptionValue optValue = Vmomi.Option.OptionValue.NewInstance();

                optValue.Key = opt.Key;
                optValue.Value = opt.Value.ToString();
                
                mParent.Cluster.DasConfig.Option.Append(optValue);
            }
        }
        #endregion Private methods
    }
}
