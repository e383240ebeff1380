/*
 * Wizard page that wraps a UserControlSwapFile and reports its swap file placement.
 * NewClusterWizard reads SwapPlacementType when the wizard finishes and uses it to fill the
 * cluster spec's swap placement. AddSummaryItems adds a blank separator row, then a label and
 * value row, to the summary list.
 */
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;

namespace VpxClient.Cluster.NewClusterWizard
{
    public class PageSwapFileLocation : TocWzPage
    {
        UserControlSwapFile mUserControlSwapFile;
	    System.ComponentModel.IContainer components;

	    #region public members

        /// <summary>
        /// Reads and writes the control directly, so the page keeps no copy of its own.
        /// </summary>
        public Vmomi.Vm.ConfigInfo.SwapPlacementType SwapPlacementType
        {
            get { return mUserControlSwapFile.SwapPlacementType; }
            set { mUserControlSwapFile.SwapPlacementType = value; }
        }
 
        /// <summary>
        /// Used by the designer; it leaves the title, subtitle and TOC entry unset.
        /// </summary>
        public PageSwapFileLocation()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        public PageSwapFileLocation(TocWizard parent)
            : base(parent)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            mGroupDepth = 0;
            // The title, subtitle and TOC text come from localized resources keyed under this
            // page's name.
            mTitle = Resource.GetString("NewClusterWizard.PageSwapFile.Virtualmachineswapfilelocation");
            mSubtitle = Resource.GetString("NewClusterWizard.PageSwapFile.swapfilelocationpolicy");
            mTocEntry = Resource.GetString("NewClusterWizard.PageSwapFile.VMswapfilelocation");
        }

        public override PageValidationResult ValidateData()
        {
            // Always succeeds, because the control always holds one of its placement values.
            return PageValidationResult.Success;
        }	

        public override void AddSummaryItems(ListView list)
        {
            string vmSwapFileDescriptor = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileLocationTitle");
            string vmSwapFileValue = string.Empty;

            // Only vmDirectory and hostLocal get text; any other value leaves the value column
            // empty.
            if (mUserControlSwapFile.SwapPlacementType == Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory)
            {
                vmSwapFileValue = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileVmDirectory");
            }
            else if (mUserControlSwapFile.SwapPlacementType == Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal)
            {
                vmSwapFileValue = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileHostLocal");
            }
            //this is empty line.
            ListViewItem clusterFeatures = new ListViewItem();
            // The empty item makes a blank row before this page's entry, which sets it apart from
            // the previous page's rows.
            list.Items.Add(clusterFeatures);

            ListViewItem swFile = new ListViewItem(vmSwapFileDescriptor);
            swFile.SubItems.Add(vmSwapFileValue);
            list.Items.Add(swFile);
        }
	    #endregion

	    /// <summary>
	    /// Releases the resources used by the Form.
	    /// </summary>
	    /// <param name="disposing">true if disposing; otherwise, false.</param>
	    protected override void Dispose( bool disposing )
	    {
		    if( disposing )
		    {
				if (components != null) 
					components.Dispose();
		    }
		    base.Dispose( disposing );
	    }

	    #region Windows Form Designer generated code
	    /// <summary>
	    /// This method is required for Windows Form Designer support.
	    /// Do not change the contents 
	    /// of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSwapFileLocation));
			this.mUserControlSwapFile = new VpxClient.Cluster.NewClusterWizard.UserControlSwapFile();
			this.SuspendLayout();
			// 
			// mUserControlSwapFile
			// 
			resources.ApplyResources(this.mUserControlSwapFile, "mUserControlSwapFile");
			this.mUserControlSwapFile.Name = "mUserControlSwapFile";
			this.Controls.Add(this.mUserControlSwapFile);
			// 
			// PageSwapFileLocation
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "PageSwapFileLocation";
			this.ResumeLayout(false);

	    }
	    #endregion

    }
}
