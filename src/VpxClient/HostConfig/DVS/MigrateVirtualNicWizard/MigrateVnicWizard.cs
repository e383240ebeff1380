/*
 * Runs a three-page wizard that moves a host virtual NIC onto a new port group on a chosen
 * standard switch. The constructor stores the host's network system, network info, capabilities,
 * proxy switch and NIC details. The pages read these through the accessors and write results back:
 * SelectSwitchPage sets DestinationVSwitch, and ConnectionSettingsPage sets NewPG and VnicSpec.
 * DoFinish then creates the port group and points the NIC at it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vmomi.Host;
using PortGroupType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DVS.MigrateVirtualNicWizard
{
	/// <summary>
	///    Migrate Virtual Nic Wizard.
	/// </summary>
	public class MigrateVnicWizard : TocWizard
	{
		#region Member Variables
		private SelectSwitchPage mSelectSwitchPage = null;
		private ConnectionSettingsPage mConnectionSettingsPage = null;
		private SummaryPage mSummaryPage = null;
		
		//Input for the Wizard
        private NetworkSystem mNetworkSystem = null;
        private NetworkInfo mNetworkInfo = null;
        private NetCapabilities mCapabilities = null;
        private HostProxySwitch mProxySwitch = null;
		private VNicItemInfo mVnicInfo = null;
		//Output of the Wizard
        private VirtualSwitch mDestinationVSwitch = null;
        private PortGroup.Specification mNewPG = null;
        private VirtualNic.Specification mVnicSpec = null;

		/// <summary>
		/// Defaults to false. When true, SelectSwitchPage refuses a destination switch that has no
		/// physical NICs instead of only warning.
		/// </summary>
		private bool mIsTheOnlyManagementVnic = false;
		#endregion
		#region Constructors

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MigrateVnicWizard( NetworkSystem networkSystem, NetworkInfo networkInfo, NetCapabilities capabilities,
                                  HostProxySwitch proxySwitch, VNicItemInfo vnicInfo )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

			// Width of the table-of-contents pane that lists the pages.
			mTocWidth = 180;
            this.mNetworkSystem = networkSystem;
			this.mNetworkInfo = networkInfo;
			this.mCapabilities = capabilities;
			this.mProxySwitch = proxySwitch;
			this.mVnicInfo = vnicInfo;
			// Each page casts this wizard back to MigrateVnicWizard and works through the
			// accessors below.
			this.mSelectSwitchPage = new SelectSwitchPage( this );
			this.mConnectionSettingsPage = new ConnectionSettingsPage( this );
			this.mSummaryPage = new SummaryPage( this );

			mHelpFileName = Constants.HELP_FILE_NAME;
			mWzContextHelpID = "IDH_VNIC_MIGRATE";
		}

		#endregion
		#region Accessors

        public NetworkInfo NetworkInfo
		{
			get{ return mNetworkInfo; }
		}

        public NetCapabilities Capabilities
        {
            get { return mCapabilities; }
        }

		/// <summary>
		/// Read by SelectSwitchPage.ValidateData to choose between a hard error and a confirmation
		/// warning.
		/// </summary>
		public bool IsTheOnlyManagementVnic
		{
			get{ return mIsTheOnlyManagementVnic; }
			set{ mIsTheOnlyManagementVnic = value; }
		}

        public HostProxySwitch ProxySwitch
		{
			get{ return mProxySwitch; }
		}

		public VNicItemInfo VnicInfo
		{
			get{ return mVnicInfo; }
		}

        /// <summary>
        /// Null until ConnectionSettingsPage validates; DoFinish passes it to AddPortGroup.
        /// </summary>
        public PortGroup.Specification NewPG
		{
			get{ return mNewPG; }
			set{ mNewPG = value; }
		}

		/// <summary>
		/// Carries only the new port group's name; DoFinish applies it to the existing NIC device.
		/// </summary>
		public VirtualNic.Specification VnicSpec
		{
			get{ return mVnicSpec; }
			set{ mVnicSpec = value; }
		}

        /// <summary>
        /// Null until SelectSwitchPage validates; ConnectionSettingsPage and the summary read it
        /// afterwards.
        /// </summary>
        public VirtualSwitch DestinationVSwitch
		{
			get{ return mDestinationVSwitch; }
			set{ mDestinationVSwitch = value; }
		}
		#endregion
		#region Member Functions

		/// <summary>
		/// sub-classes override this function to insert the pages to the child wizard
		/// </summary>
		public override void AddPages()
		{
			// Pages are shown in the order they are added here, and Initialize runs only after all
			// three are added.
			mPages.AddPage( mSelectSwitchPage );
			mPages.AddPage( mConnectionSettingsPage );
			mPages.AddPage( mSummaryPage );
			mPages.Initialize();
		}

		/// <summary>
		/// function to be called when the Wizard is completed successfully.
		/// </summary>
		public override void DoFinish()
		{
            try
            {
                // The port group is added first because VnicSpec refers to it by name.
                mNetworkSystem.AddPortGroup(mNewPG);

                // A service console NIC goes through UpdateServiceConsoleVirtualNic and a vMotion
                // NIC through UpdateVirtualNic. For any other type, only the port group is added.
                if (mVnicInfo.Type == PortGroupType.ServiceConsole)
                {
                    // Both update calls take the NIC's device name, the new spec and a handler for
                    // the asynchronous result.
                    mNetworkSystem.UpdateServiceConsoleVirtualNic(mVnicInfo.VNic.Device, mVnicSpec,
                                                                  new QuabeVia.MethodInvocationReturnHandler(
                                                                      AsyncError.SilentHandler));
                }
                else if (mVnicInfo.Type == PortGroupType.vMotion)
                {
                    mNetworkSystem.UpdateVirtualNic(mVnicInfo.VNic.Device, mVnicSpec,
                                                    new QuabeVia.MethodInvocationReturnHandler(
                                                        AsyncError.SilentHandler));
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while adding or updating is shown in a dialog and not
                // rethrown.
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
		}
        #region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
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
            ComponentResourceManager resources = new ComponentResourceManager( typeof( MigrateVnicWizard ) );
            ( ( System.ComponentModel.ISupportInitialize )( this.picWatermark ) ).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWatermark
            // 
            resources.ApplyResources( this.picWatermark, "picWatermark" );
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            resources.ApplyResources( this.tocTOC, "tocTOC" );
            // 
            // pnlHeading
            // 
            resources.ApplyResources( this.pnlHeading, "pnlHeading" );
            // 
            // lblTitle
            //
            resources.ApplyResources( this.lblTitle, "lblTitle" );
            // 
            // lblSubtitle
            // 
            resources.ApplyResources( this.lblSubtitle, "lblSubtitle" );
            // 
            // mGrayText
            // 
            resources.ApplyResources( this.mGrayText, "mGrayText" );
            // 
            // pnlButtons
            // 
            resources.ApplyResources( this.pnlButtons, "pnlButtons" );
            // 
            // btnBack
            // 
            resources.ApplyResources( this.btnBack, "btnBack" );
            // 
            // btnNext
            // 
            resources.ApplyResources( this.btnNext, "btnNext" );
            // 
            // BtnCancel
            // 
            resources.ApplyResources( this.BtnCancel, "BtnCancel" );
            // 
            // pnlPage
            // 
            resources.ApplyResources( this.pnlPage, "pnlPage" );
            // 
            // MigrateVnicWizard
            // 
            resources.ApplyResources( this, "$this" );
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MigrateVnicWizard";
            ( ( System.ComponentModel.ISupportInitialize )( this.picWatermark ) ).EndInit();
            this.pnlHeading.ResumeLayout( false );
            this.pnlButtons.ResumeLayout( false );
            this.ResumeLayout( false );
        }
		#endregion
		#endregion
	}
}
