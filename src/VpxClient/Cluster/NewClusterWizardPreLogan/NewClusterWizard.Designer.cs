namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    using VpxClientCommon.WizardFramework;
    using VpxClient.Common.Localization;
    using VpxClient.Common;
    using QuabeVia;
    using QuabeVia.Utils;
    using VpxClient.Common.Util;

    /// <summary>
    /// Add Cluster Wizard
    /// </summary>
    public class NewClusterWizard : TocWizard
    {
        private IContainer components;
        private Vmomi.Cluster.ConfigSpecEx mClusterSpec;

        protected ClusterFeaturesPg mClusterFeaturesPage;
        protected DRSPg mDRSPage;
        protected HAPg mDASPage;
        protected PageSwapFileLocation mPageSwapFileLocation;
        protected SummaryPg mSummaryPage;

        public Vmomi.Cluster.ConfigSpecEx Cluster
        {
            get { return mClusterSpec; }
        }

        public string ClusterName
        {
            get { return mClusterFeaturesPage.ClusterName.Trim(); }
        }

        #region Constructor
        public NewClusterWizard()
        {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            mGrayText.Text = String.Empty;

            InitializeConfigSpec();

            mTocWidth = 220;
            mClusterFeaturesPage = new ClusterFeaturesPg(this);
            mDRSPage = new DRSPg(this);
            mDASPage = new HAPg(this);
            mPageSwapFileLocation = new PageSwapFileLocation(this);
            mSummaryPage = new SummaryPg(this);

            mHelpFileName = Constants.HELP_FILE_NAME;
            this.mWzContextHelpID = "IDH_NEW_CLUSTER";
        }

        private void InitializeConfigSpec()
        {
            mClusterSpec = Vmomi.Cluster.ConfigSpecEx.NewInstance();

            mClusterSpec.DrsConfig = Vmomi.Cluster.DrsConfigInfo.NewInstance();

            mClusterSpec.DasConfig = Vmomi.Cluster.DasConfigInfo.NewInstance();
            mClusterSpec.DasConfig.AdmissionControlEnabled = true;
            mClusterSpec.DasConfig.FailoverLevel = 1;
            mClusterSpec.DasConfig.DefaultVmSettings = Vmomi.Cluster.DasVmSettings.NewInstance();
        }

        #endregion Constructor

        #region Overrides
        public override void AddPages()
        {
            mPages.AddPage(mClusterFeaturesPage);
            mPages.AddPage(mDRSPage);
            mPages.AddPage(mDASPage);
            mPages.AddPage(mPageSwapFileLocation);
            mPages.AddPage(mSummaryPage);
            mPages.Initialize();
        }

        /// <summary>
        /// accumulate the contents of the summary list from across all the pages
        /// </summary>
        public override void AccumulateSummary(ListView list)
        {
            list.BeginUpdate();
            list.Items.Clear();

            PageList.PageListDelegate d = new PageList.PageListDelegate(Summarizer);

            // basic settings comes before summary page and after location, so restart content there.
            this.mPages.ForAllFrom(mClusterFeaturesPage, d, list);

            list.EndUpdate();
        }

        /// <summary>
        /// when the cluster features go from on to off or the otherway around inserted or
        /// remove the extra pages for DRS and DAS
        /// </summary>
        public void ChangeClusterFeatures(bool drsEnabled, bool dasEnabled)
        {
            VpxDebug.Assert(this.mPages.CurrentPage == mClusterFeaturesPage || mPages.CurrentlyBefore(mClusterFeaturesPage),
                "Changing features from strange location");

            if (drsEnabled && dasEnabled)
            {
                // enable both so splice in both pages
                this.mPages.Rethread(mClusterFeaturesPage, mDRSPage);
                this.mPages.Rethread(mDRSPage, mDASPage);
                this.mPages.Rethread(mDASPage, mPageSwapFileLocation);
            }
            else if (drsEnabled && dasEnabled == false)
            {
                // just drs on so splice in just drs page
                this.mPages.Rethread(mClusterFeaturesPage, mDRSPage);
                this.mPages.Rethread(mDRSPage, mPageSwapFileLocation);
            }
            else if (drsEnabled == false && dasEnabled)
            {
                // just das on so splice in just das page
                this.mPages.Rethread(mClusterFeaturesPage, mDASPage);
                this.mPages.Rethread(mDASPage, mPageSwapFileLocation);
            }
            else
            {
                // no das, no drs so section out the pages completely
                this.mPages.Rethread(mClusterFeaturesPage, mPageSwapFileLocation);
            }

            this.mPages.Rethread(mPageSwapFileLocation, mSummaryPage);

            this.mPages.RepopulateToc(tocTOC);
        }


        /// <summary>
        /// apply the settings to the server
        /// </summary>
        public override void DoFinish()
        {
            base.DoFinish();
            UpdateVmSwapPlacement();
        }

        #endregion Overrides

        private void UpdateVmSwapPlacement()
        {
            string swapPlacementType = TypeOps.ServerGivenEnumName(mPageSwapFileLocation.SwapPlacementType);
            mClusterSpec.VmSwapPlacement = swapPlacementType; 
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewClusterWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWatermark
            // 
            resources.ApplyResources(this.picWatermark, "picWatermark");
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tocTOC, "tocTOC");
            // 
            // pnlHeading
            // 
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            // 
            // mGrayText
            // 
            resources.ApplyResources(this.mGrayText, "mGrayText");
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            // 
            // NewClusterWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NewClusterWizard";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
