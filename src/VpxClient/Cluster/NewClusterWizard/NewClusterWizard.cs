/*
 * Runs a table-of-contents wizard that builds a new cluster configuration spec for a target
 * folder. The constructor builds a default spec, creates the pages, and hands the DAS, DPM and EVC
 * editors to the pages that edit them. The spec must exist before the DAS and DPM editors are set
 * up, because they are given its DasConfig and DpmConfig. The features page calls
 * ChangeClusterFeatures to relink which pages follow it, and the summary page calls
 * AccumulateSummary. DoFinish copies the swap placement and the rebuilt DAS and DPM configs back
 * into the spec that Cluster returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;

namespace VpxClient.Cluster.NewClusterWizard
{
	public class NewClusterWizard : TocWizard
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Built by InitializeConfigSpec; DoFinish replaces its DasConfig and DpmConfig with the
		/// editors' output, so read Cluster only after finishing to get the final values.
		/// </summary>
		Vmomi.Cluster.ConfigSpecEx mClusterSpec;
		IClusterDasEditorImpl mDasEditor;
		IClusterDPMEditorImpl mDPMEditor;
		IClusterEVCEditorImplTrans mEVCEditor;
		protected ClusterFeaturesPg mClusterFeaturesPage;
		protected DRSPg mDRSPage;
		protected DPMPg mDPMPg;
		protected HAHostMonitoringPg mDASHostMonitoringPage;
		protected HAVMMonitoringPg mDASVMMonitoringPage;
		protected HAVMOptionsPg mDASVMOptionsPage;
		protected PageSwapFileLocation mPageSwapFileLocation;
		protected EVCPg mEVCpg;
		protected SummaryPg mSummaryPage;
        private readonly Vmomi.Folder mTargetFolder;

        public Vmomi.Folder TargetFolder
        {
            get { return mTargetFolder; }
        }

        public Vmomi.Cluster.ConfigSpecEx Cluster
        {
            get { return mClusterSpec; }
        }

        public IClusterDasEditor ClusterDasEditor
        {
            get { return mDasEditor; }
        }

        public string ClusterName
        {
            // Drops surrounding whitespace from the name on the features page, so "  Prod "
            // becomes "Prod".
            get {return mClusterFeaturesPage.ClusterName.Trim();}
        }

        public EVCMode EVCMode
        {
            get
            {
                // Any exception from reading the EVC editor's selection or from the cast, such as
                // a selected item of another type, yields null; a null selection also casts to
                // null.
                try 
                {
                    return (EVCMode) mEVCEditor.ConfigToEVCMode.SelectedItem;
                }
                catch(Exception)
                {
                    return null;
                }
            }
        }

		public NewClusterWizard(Vmomi.Folder folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            mTargetFolder = folder;
            DialogsDisplayParams.SetDialogDisplayParams(this);
			mGrayText.Text = string.Empty;
			// Must run before the DAS and DPM editors are initialized below, because they are
			// handed this spec's DasConfig and DpmConfig.
			InitializeConfigSpec();
			
			mTocWidth = 220;
			// Each page is given this wizard as its parent; SummaryPg casts it back to
			// NewClusterWizard.
			mClusterFeaturesPage = new ClusterFeaturesPg(this);
			mDRSPage = new DRSPg(this);
			mDPMPg = new DPMPg(this);
			mDASHostMonitoringPage = new HAHostMonitoringPg(this);
			mDASVMMonitoringPage = new HAVMMonitoringPg(this);
			mDASVMOptionsPage = new HAVMOptionsPg(this);
			mPageSwapFileLocation = new PageSwapFileLocation(this);
			mEVCpg = new EVCPg(this);
			mSummaryPage = new SummaryPg(this);

			mHelpFileName = Constants.HELP_FILE_NAME;
			mWzContextHelpID = "IDH_NEW_CLUSTER";


            mDasEditor = new IClusterDasEditorImpl();
            mDasEditor.Initialize(mClusterSpec.DasConfig);

			mClusterFeaturesPage.Attach(mDasEditor);
			mDASHostMonitoringPage.Initialize(mDasEditor);
			mDASVMMonitoringPage.Initialize(mDasEditor);

			mDPMEditor = new IClusterDPMEditorImpl();
            mDPMEditor.Initialize(mClusterSpec.DpmConfig);
			mDPMPg.Initialize(mDPMEditor);

			mEVCEditor = new IClusterEVCEditorImplTrans();
			Vmomi.Capability capability = null;
			try
			{
				// Any failure while fetching the capability is swallowed and leaves capability
				// null.
				capability = ((VcService)Globals.TheApp.VimContext.Service).ServiceInstance.GetCapability();
			}
			catch (Exception)
			{
				// intentionally ignored.
			}
			// Without a capability, the EVC editor is never given supported modes, but it is still
			// attached to the EVC page.
			if (capability != null)
			{
				mEVCEditor.Initialize(capability.SupportedEVCMode);
			}
			mEVCpg.Initialize(mEVCEditor);


		}

		void InitializeConfigSpec()
		{
			mClusterSpec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
			mClusterSpec.DrsConfig = Vmomi.Cluster.DrsConfigInfo.NewInstance();
			mClusterSpec.DpmConfig = Vmomi.Cluster.DpmConfigInfo.NewInstance();
			mClusterSpec.DasConfig = Vmomi.Cluster.DasConfigInfo.NewInstance();
			
            // disable all features
			mClusterSpec.DpmConfig.Enabled = false;
			
			mClusterSpec.DasConfig.Enabled = false;
			mClusterSpec.DasConfig.AdmissionControlEnabled = true;
			// DAS starts disabled but with admission control on and a failover level of 1, which
			// the DAS editor takes as its starting point.
			mClusterSpec.DasConfig.FailoverLevel = 1;
			
			mClusterSpec.DasConfig.DefaultVmSettings = Vmomi.Cluster.DasVmSettings.NewInstance();
            // Each enum name is passed through Helper.GetServerFormatValue to get the string form
            // stored in the spec.
            mClusterSpec.DasConfig.DefaultVmSettings.RestartPriority_ = Helper.GetServerFormatValue(Vmomi.Cluster.DasVmSettings.RestartPriority.medium.ToString());
		    mClusterSpec.DasConfig.DefaultVmSettings.IsolationResponse_ = Helper.GetServerFormatValue(Vmomi.Cluster.DasVmSettings.IsolationResponse.none.ToString());

			mClusterSpec.DasConfig.HostMonitoring = "enabled";
			// With the release flag set, the monitoring state is the converted enum name;
			// otherwise the literal string "disabled" is stored.
			if (ReleaseFeatures.VmMonitoringImprovements)
			{
				mClusterSpec.DasConfig.VmMonitoring = Helper.GetServerFormatValue(Vmomi.Cluster.DasConfigInfo.VmMonitoringState.vmMonitoringDisabled.ToString());
			}
			else
			{
				mClusterSpec.DasConfig.VmMonitoring = "disabled";
			}			
		}

		/// <summary>
		/// This order is only the initial chain; ChangeClusterFeatures later relinks it, for
		/// example putting the EVC page before the swap file page, the reverse of the order here.
		/// </summary>
		public override void AddPages()
		{
			mPages.AddPage(mClusterFeaturesPage);
			mPages.AddPage(mDRSPage);
			mPages.AddPage(mDPMPg);
			mPages.AddPage(mDASHostMonitoringPage);
			mPages.AddPage(mDASVMOptionsPage);
			mPages.AddPage(mDASVMMonitoringPage);
			mPages.AddPage(mPageSwapFileLocation);
			mPages.AddPage(mEVCpg);
			mPages.AddPage(mSummaryPage);
			mPages.Initialize();
		}


		public override void AccumulateSummary(ListView list)
		{
			// BeginUpdate and EndUpdate suppress redrawing while the rows are rebuilt.
			list.BeginUpdate();
			list.Items.Clear(); // In case we've been here before, got fooled, and are starting again
			PageList.PageListDelegate MySummarizer = new PageList.PageListDelegate(Summarizer);
			// Starts at the features page and passes Summarizer and the list to ForAllFrom for the
			// pages from there on.
			mPages.ForAllFrom(mClusterFeaturesPage, MySummarizer, list);
			list.EndUpdate();
		}

		// This is called from the first page when the user changes anything
		// Pages are removed and re-connected accordingly.
		// We only allow changing from clusterFeaturesPage; after that, it's frozen.
		public void ChangeClusterFeatures(bool drsEnabled, bool dasEnabled)
		{
			VpxDebug.Assert(mPages.CurrentPage == mClusterFeaturesPage || 
				mPages.CurrentlyBefore(mClusterFeaturesPage), "Changing features from strange location");

			// Each branch relinks a chain starting at the features page; e.g. DRS on and DAS off
			// gives features, DRS, DPM, EVC, swap file, then summary, so the DPM page appears only
			// with DRS and the three HA pages only with DAS.
			if (drsEnabled && dasEnabled)
			{
				mPages.Rethread(mClusterFeaturesPage,mDRSPage);
				mPages.Rethread(mDRSPage,mDPMPg);
				mPages.Rethread(mDPMPg,mDASHostMonitoringPage);
				mPages.Rethread(mDASHostMonitoringPage,mDASVMOptionsPage);
				mPages.Rethread(mDASVMOptionsPage, mDASVMMonitoringPage);
				mPages.Rethread(mDASVMMonitoringPage,mEVCpg);
				mPages.Rethread(mEVCpg,mPageSwapFileLocation);
			}
			else if(drsEnabled && !dasEnabled)
			{
				mPages.Rethread(mClusterFeaturesPage,mDRSPage);
				mPages.Rethread(mDRSPage,mDPMPg);
				mPages.Rethread(mDPMPg,mEVCpg);
				mPages.Rethread(mEVCpg,mPageSwapFileLocation);
			}
			else if(!drsEnabled && dasEnabled)
			{
				mPages.Rethread(mClusterFeaturesPage,mDASHostMonitoringPage);
				mPages.Rethread(mDASHostMonitoringPage, mDASVMOptionsPage);
				mPages.Rethread(mDASVMOptionsPage, mDASVMMonitoringPage);
				mPages.Rethread(mDASVMMonitoringPage,mEVCpg);
				mPages.Rethread(mEVCpg,mPageSwapFileLocation);
			}
			else
			{
				mPages.Rethread(mClusterFeaturesPage,mEVCpg);
				mPages.Rethread(mEVCpg,mPageSwapFileLocation);
			}
			//Always rethread
			mPages.Rethread(mPageSwapFileLocation,mSummaryPage);
			// The table of contents is rebuilt from the new chain, then shown fully expanded with
			// no expand buttons.
			mPages.RepopulateToc(tocTOC);
			tocTOC.ShowPlusMinus = false;
			tocTOC.ExpandAll();
		}

		public override void DoFinish()
		{
			// The base finish runs first; the spec is then updated in place from the swap page and
			// the DAS and DPM editors.
			base.DoFinish();
			UpdateVmSwapPlacement();
			// Replaces the DasConfig object created in InitializeConfigSpec with the one the DAS
			// editor builds; the next line does the same for DpmConfig.
			mClusterSpec.DasConfig = mDasEditor.BuildConfigureSpec();
            mClusterSpec.DpmConfig = mDPMEditor.BuildReconfigureSpec();
		}

	    private void UpdateVmSwapPlacement( )
	    {
	        var swapPlacementType = mPageSwapFileLocation.SwapPlacementType;

            // The spec stores the server's name for the enum value rather than the enum itself.
            string serverSwappingTypeStr = TypeOps.ServerGivenEnumName(swapPlacementType);
            mClusterSpec.VmSwapPlacement = serverSwappingTypeStr;
	    }

		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
		/// <param name="disposing">true if disposing; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer-created components are disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code editor.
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
			this.tocTOC.ShowPlusMinus = false;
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
		#endregion
	}
}
