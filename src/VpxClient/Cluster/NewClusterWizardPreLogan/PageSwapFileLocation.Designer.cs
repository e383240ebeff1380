namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
    using System.Windows.Forms;
    using System.ComponentModel;

    using VpxClientCommon.WizardFramework;
    using VpxClient.Common.Localization;
    using QuabeVia;

    public class PageSwapFileLocation : TocWzPage
    {
        private UserControlSwapFile mUserControlSwapFile;
        private System.ComponentModel.IContainer components;

        public Vmomi.Vm.ConfigInfo.SwapPlacementType SwapPlacementType
        {
            get { return mUserControlSwapFile.SwapPlacementType; }
            set { mUserControlSwapFile.SwapPlacementType = value; }
        }

        public PageSwapFileLocation()
            : base()
        {
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
        }

        public PageSwapFileLocation(TocWizard parent)
            : base(parent)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            mGroupDepth = 0;

            mTitle = Resource.GetString("NewClusterWizard.PageSwapFile.Virtualmachineswapfilelocation");
            mSubtitle = Resource.GetString("NewClusterWizard.PageSwapFile.swapfilelocationpolicy");
            mTocEntry = Resource.GetString("NewClusterWizard.PageSwapFile.VMswapfilelocation");
        }

        /// <summary>
        /// validate our data is good
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            return PageValidationResult.Success;
        }

        /// <summary>
        /// put an item into the summary list for this page
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            string swapFileLocationTitle = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileLocationTitle");

            string swapFileLocationType = string.Empty;
            if (mUserControlSwapFile.SwapPlacementType == Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory)
            {
                swapFileLocationType = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileVmDirectory");
            }
            else if(mUserControlSwapFile.SwapPlacementType == Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal)
            {
                swapFileLocationType = Resource.GetString("NewClusterWizard.PageSwapFile.SwapfileHostLocal");
            }

            ListViewItem item = new ListViewItem(swapFileLocationTitle);
            item.SubItems.Add(swapFileLocationType);

            list.Items.Add(item);
        }


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSwapFileLocation));
            this.mUserControlSwapFile = new UserControlSwapFile();
            this.SuspendLayout();
            // 
            // mUserControlSwapFile
            // 
            resources.ApplyResources(this.mUserControlSwapFile, "mUserControlSwapFile");
            this.mUserControlSwapFile.Name = "mUserControlSwapFile";
            // 
            // PageSwapFileLocation
            // 
            this.Controls.Add(this.mUserControlSwapFile);
            resources.ApplyResources(this, "$this");
            this.Name = "PageSwapFileLocation";
            this.ResumeLayout(false);

        }

		#endregion Component Designer generated code




	}
}
