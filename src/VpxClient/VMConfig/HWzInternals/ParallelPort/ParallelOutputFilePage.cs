/*
 * Lets the user choose the output file that backs a virtual parallel port in the add-hardware
 * wizard. Every edit of the text box stores the trimmed path in the port builder's BackingFile and
 * enables Next only while the builder reports a valid backing file. The browse button fills that
 * same text box, so picked files take the same path. OnLoad binds the connect-at-power-on checkbox
 * to the builder's switch once, and ValidateData repeats the file check when the page is left.
 */
namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using VpxClient.Common;
	using VpxClient.Common.ControlBinding;
	using VpxClient.Common.Localization;
	using VpxClientCommon.WizardFramework;


	internal class ParallelOutputFilePage : VpxClient.VMConfig.HWzInternals.HWzBasePage
	{
		/// <summary>
		/// Bound once in BindControls; OnDevalidate asserts the binding already exists.
		/// </summary>
		private CheckBoxBinder mConnectOnPowerBinder                        = new CheckBoxBinder();
		#region UI Variables
		private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
		private System.Windows.Forms.GroupBox staticGroupBoxDeviceStatus;
		private System.Windows.Forms.GroupBox staticGroupBoxOutputFile;
		private System.Windows.Forms.Button mButtonBrowse;
		private System.Windows.Forms.TextBox mTextBoxOutputFile;
		private System.Windows.Forms.Label staticLabelPageTitle;
		#endregion
		/// <summary>
		/// The cast assumes the wizard's device builder is a parallel-port builder; any other type
		/// throws InvalidCastException.
		/// </summary>
		private VirtualParallelPortBuilder PortBuilder { get { return (VirtualParallelPortBuilder)GetDeviceBuilder(); } }

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Sets no title, subtitle or help context, unlike the wizard constructor.
		/// </summary>
		public ParallelOutputFilePage()
		{
			InitializeComponent();
		}

		public ParallelOutputFilePage(VpxClientCommon.WizardFramework.TocWizard myBoss) : base (myBoss)
		{
			InitializeComponent();
			mPageContextID = "IDH_ADDHW_PARALLEL";
			LoadStrings();
		}

		void LoadStrings()
		{
			mTitle   = VpxClient.Common.Localization.Resource.GetString("HWz.ParallelOutputFilePage.Title");
			mSubtitle= VpxClient.Common.Localization.Resource.GetString("HWz.ParallelOutputFilePage.SubTitle");
			mTocEntry= VpxClient.Common.Localization.Resource.GetString("HWz.ParallelOutputFilePage.TocEntry");
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParallelOutputFilePage));
			this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
			this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
			this.staticGroupBoxOutputFile = new System.Windows.Forms.GroupBox();
			this.mButtonBrowse = new System.Windows.Forms.Button();
			this.mTextBoxOutputFile = new System.Windows.Forms.TextBox();
			this.staticLabelPageTitle = new System.Windows.Forms.Label();
			this.staticGroupBoxDeviceStatus.SuspendLayout();
			this.staticGroupBoxOutputFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticGroupBoxDeviceStatus
			// 
			resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
			this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
			this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
			this.staticGroupBoxDeviceStatus.TabStop = false;
			// 
			// mCheckBoxConnectAtPowerOn
			// 
			resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
			this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
			// 
			// staticGroupBoxOutputFile
			// 
			resources.ApplyResources(this.staticGroupBoxOutputFile, "staticGroupBoxOutputFile");
			this.staticGroupBoxOutputFile.Controls.Add(this.mButtonBrowse);
			this.staticGroupBoxOutputFile.Controls.Add(this.mTextBoxOutputFile);
			this.staticGroupBoxOutputFile.Name = "staticGroupBoxOutputFile";
			this.staticGroupBoxOutputFile.TabStop = false;
			// 
			// mButtonBrowse
			// 
			resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
			this.mButtonBrowse.Name = "mButtonBrowse";
			this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
			// 
			// mTextBoxOutputFile
			// 
			resources.ApplyResources(this.mTextBoxOutputFile, "mTextBoxOutputFile");
			this.mTextBoxOutputFile.Name = "mTextBoxOutputFile";
			this.mTextBoxOutputFile.TextChanged += new System.EventHandler(this.mTextBoxOutputFile_TextChanged);
			// 
			// staticLabelPageTitle
			// 
			resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
			this.staticLabelPageTitle.Name = "staticLabelPageTitle";
			// 
			// Page
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.staticGroupBoxDeviceStatus);
			this.Controls.Add(this.staticGroupBoxOutputFile);
			this.Controls.Add(this.staticLabelPageTitle);
			this.Name = "ParallelOutputFilePage";
			this.staticGroupBoxDeviceStatus.ResumeLayout(false);
			this.staticGroupBoxOutputFile.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Designer Code

		public override PageValidationResult ValidateData()
		{
			if( PortBuilder.HasValidBackingFile() )
				return PageValidationResult.Success;
			// else
			
			return PageValidationResult.Failure;						
		}

		public override void OnBack()
		{
			base.OnBack();
		}
		
		public override void OnDevalidate() 
		{
			VpxDebug.Assert(this.mConnectOnPowerBinder.Binded);
			base.OnDevalidate();
		}
		
		public override void OnActivate()
		{
			base.OnActivate();

			// Re-checks on each activation, so returning to a page whose file is already valid
			// keeps Next usable.
			EnableNextPageButton( PortBuilder.HasValidBackingFile() );
			mButtonBrowse.Focus();
		}

		public override void AddSummaryItems(System.Windows.Forms.ListView list)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			BindControls();
			
			// Browsing is offered only when a datastore browser exists and grants the browse
			// privilege.
			mButtonBrowse.Enabled = GetBrowseDatastorePrivilege();
		}

		private void BindControls()
		{
			// Catches a second bind if OnLoad ever runs twice.
			VpxDebug.Assert(!mConnectOnPowerBinder.Binded);
			mConnectOnPowerBinder.Bind(GetDeviceBuilder().ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);
		}

		private void mButtonBrowse_Click(object sender, System.EventArgs e)
		{
			if ( GetDeviceBuilder() == null
				|| GetDeviceBuilder().DatastoreBrowserUI == null ) 
				return;

			string fileName = string.Empty;
			// The current text is the starting point; true means the user confirmed a file name.
			bool crtFile = GetDeviceBuilder().DatastoreBrowserUI.BrowseForExistingOrNewFile( mTextBoxOutputFile.Text, out fileName );
			if ( crtFile ) {
				// Setting Text raises TextChanged, which stores the path in the builder.
				mTextBoxOutputFile.Text = fileName;
			}
			
		}

		private void mTextBoxOutputFile_TextChanged(object sender, System.EventArgs e)
		{
			VpxDebug.Assert(null != PortBuilder);
			VpxDebug.Assert(null != mTextBoxOutputFile);
			if ( PortBuilder == null || mTextBoxOutputFile == null )
			{
				return;
			}

			// Trimmed, so "  out.txt " is stored as "out.txt".
			PortBuilder.BackingFile = mTextBoxOutputFile.Text.Trim();
			EnableNextPageButton( PortBuilder.HasValidBackingFile() );
		}

		private bool GetBrowseDatastorePrivilege()
		{
			return (PortBuilder != null 
				&& PortBuilder.DatastoreBrowserUI != null 
				&& PortBuilder.DatastoreBrowserUI.BrowsePrivilege
				);
		}

	}
}
