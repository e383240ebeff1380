/*
 * Collects the network label and VLAN ID for the port group that the migrated virtual NIC will
 * join on the destination switch. On first activation it proposes a default label based on the NIC
 * type. That label is made unique among the destination switch's port groups, and the VLAN list is
 * filled from IDs already defined on the host. ValidateData checks the label and the VLAN, then
 * writes a port group spec and a NIC spec into the wizard for DoFinish to apply. The destination
 * switch must already have been chosen by SelectSwitchPage.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vmomi.Host;
using VpxClient.Common;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using PortGroupType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType;
using VpxClient.DVS;
using System.Collections;

namespace VpxClient.HostConfig.DVS.MigrateVirtualNicWizard
{

	/// <summary>
	///    Connection Settings page of the Migrate Virtual Nic Wizard.
	/// </summary>
	///
	public class ConnectionSettingsPage : TocWzPage
	{
		#region Member Variables
		/// <summary>
		/// Handle to the wizard.
		/// </summary>
		MigrateVnicWizard mParent = null;
		/// <summary>
		/// flag to indicate if this is the first time to run OnActive
		/// </summary>
		bool mFirstActive = true;

		#endregion
		#region Constructors

		/// <summary>
		/// Default Ctor needed by the windows forms designer.
		/// </summary>
		public ConnectionSettingsPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Used by the wizard. The cast means myBoss must be a MigrateVnicWizard, or an
		/// InvalidCastException is thrown.
		/// </summary>
		public ConnectionSettingsPage( TocWizard myBoss ) : base( myBoss )
		{
			InitializeComponent();
			mParent = ( MigrateVnicWizard )myBoss;

			mTocEntry = Resource.GetString( "MigrateVnicWizard.ConnectionSettingsPage.TOCEntry" );
			mTitle = Resource.GetString( "MigrateVnicWizard.ConnectionSettingsPage.Title" );
			mSubtitle = Resource.GetString( "MigrateVnicWizard.ConnectionSettingsPage.Subtitle" );
            mNetworkLabelTextBox.FinalFormat = "(^[A-Za-z0-9\\u0080-\\uFFFF]([_\\s\\-\\./]*[A-Za-z0-9\\u0080-\\uFFFF])*$)";
            mNetworkLabelTextBox.InputFormat = @"^([A-Za-z0-9\u0080-\uFFFF_\.\-/\s]*)$";
            // Limits characters, not bytes; ValidateData enforces the UTF-8 byte limit separately.
            mNetworkLabelTextBox.MaxLength = 127;
		}

		#endregion
		#region Member Functions

		/// <summary>
		/// function to be called when this page is brought forward.  In other words, when the each_page.Activate function is called.
		/// Will serve a purpose only if user is allowed to go back and forth between the pages in this wizard.
		/// </summary>
		public override void OnActivate()
		{
			// Defaults are filled only on the first activation, so returning to this page keeps
			// what the user entered.
			if ( mFirstActive )
			{
				string defaultLabel = string.Empty;
				// Every type other than ServiceConsole, including vMotion, gets the VMkernel
				// default label.
				if ( mParent.VnicInfo.Type == PortGroupType.ServiceConsole )
				{
					defaultLabel = Resource.GetString( "AddNetworkingWizard.AddEthernetVSwitchWizard.ServiceConsole" );
				}
				else
				{
					defaultLabel = Resource.GetString( "AddNetworkingWizard.AddEthernetVSwitchWizard.VMkernel" );
				}

                ArrayList usedNames = new ArrayList();
                // Set by SelectSwitchPage.ValidateData before this page is reached. A null
                // Portgroup array just leaves the used-name list empty.
                Vmomi.Host.VirtualSwitch vswitch = mParent.DestinationVSwitch;
                if (vswitch.Portgroup != null)
                {
                    foreach (Vmomi.Host.PortGroup pg in vswitch.Portgroup)
                    {
                        usedNames.Add(pg.Spec.Name);
                    }
                }

				// The proposed name is made unique only against port groups on the destination
				// switch. ValidateData later checks uniqueness against the host's whole network
				// info.
				mNetworkLabelTextBox.Text = VpxClient.DVS.Util.GetUniqueName( defaultLabel, usedNames );

				mVLANIDComboBox.Items.Clear();
				mVLANIDComboBox.Items.AddRange( EthernetVSwitches.Util.GetAlreadyDefinedVlanIds( mParent.NetworkInfo ) );
				// Preselects the first entry of the VLAN list.
				mVLANIDComboBox.SelectedIndex = 0;

				mFirstActive = false;
			}

			base.OnActivate();

			mParent.FocusNext();
		}
		
		public override PageValidationResult ValidateData()
		{
			// Trimming first means the format, length and uniqueness checks, and the spec built
			// afterwards, all see the same text.
			mNetworkLabelTextBox.Text = mNetworkLabelTextBox.Text.Trim();
            if (!this.mNetworkLabelTextBox.FormatValid())
			{
				Dialogs.ShowError( Resource.GetString( "AddNetworkingWizard.VMConnectionSettingsPg.InputNetworkLabel" ) );
				return InValidateData();
			}

            // Non-ASCII characters take two or three UTF-8 bytes, so a label within MaxLength can
            // still fail here. For example, 64 three-byte characters come to 192 bytes and are
            // rejected, while 60 two-byte accented letters come to 120 bytes and pass.
            if (System.Text.Encoding.UTF8.GetByteCount(mNetworkLabelTextBox.Text) > 127)
			{
				Dialogs.ShowError( Resource.GetString( "AddNetworkingWizard.VMConnectionSettingsPg.NetworkLabelTooLong" ) );
				return InValidateData();
			}

			// Checks against all port groups in the host's network info, not only those on the
			// destination switch.
			if ( !EthernetVSwitches.Util.IsPortGroupNameUnique( mNetworkLabelTextBox.Text, mParent.NetworkInfo ) )
			{
				Dialogs.ShowError( Resource.GetString( "AddNetworkingWizard.VMConnectionSettingsPg.UniqueNetworkLabel" ),
					Resource.GetString( "Common.Util.Error" ) );
				return InValidateData();
			}

			if (! EthernetVSwitches.Util.IsVlanIdValid(mVLANIDComboBox.Text.Trim()))
			{
				Dialogs.ShowError( Resource.GetString( "AddNetworkingWizard.VlanId" ),
					Resource.GetString( "Common.Util.Error" ) );
				return InValidateData();
			}

			// Runs only after every check has passed, so the wizard's NewPG and VnicSpec come only
			// from accepted input.
			ConstructPGAndVNicSpec();

			return PageValidationResult.Success;
		}

		/// <summary>
		/// Builds a new port group on the destination switch from the trimmed label and parsed VLAN
		/// ID. It also builds a NIC spec that refers to that port group only by name, which is why
		/// DoFinish must add the port group before updating the NIC.
		/// </summary>
		private void ConstructPGAndVNicSpec()
		{
			Vmomi.Host.PortGroup.Specification pGSpec = Vmomi.Host.PortGroup.Specification.NewInstance();
			pGSpec.VswitchName = mParent.DestinationVSwitch.Name;
			pGSpec.Name = mNetworkLabelTextBox.Text.Trim();
			pGSpec.VlanId = EthernetVSwitches.Util.GetVlanId( mVLANIDComboBox.Text.Trim() );
			mParent.NewPG = pGSpec;

			Vmomi.Host.VirtualNic.Specification vNicSpec = Vmomi.Host.VirtualNic.Specification.NewInstance();
			vNicSpec.Portgroup = pGSpec.Name;
			mParent.VnicSpec = vNicSpec;
		}

		public override void AddSummaryItems( ListView list )
		{
			VpxClient.DVS.Util.AddSummaryItem( list, staticNetworkLabel.Text, mNetworkLabelTextBox.Text.Trim() );
			string selectedVlanId = mVLANIDComboBox.Text.Trim();
			// An empty VLAN field appears in the summary as the no-VLAN text rather than as a
			// blank.
			string vlanName = ( selectedVlanId != string.Empty ) ? selectedVlanId : EthernetVSwitches.Util.VLAN_NONE;
			VpxClient.DVS.Util.AddSummaryItem( list, Resource.GetString( "MigrateVnicWizard.SummaryPage.VlanId" ), vlanName );
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
            ComponentResourceManager resources = new ComponentResourceManager( typeof( ConnectionSettingsPage ) );
			this.mSplitter = new System.Windows.Forms.Splitter();
			this.mTopPanel = new System.Windows.Forms.Panel();
			this.mGroupVSwitch = new System.Windows.Forms.GroupBox();
			this.mVLANIDComboBox = new System.Windows.Forms.ComboBox();
			this.staticVLANID = new System.Windows.Forms.Label();
			this.staticNetworkLabel = new System.Windows.Forms.Label();
			this.mNetworkLabelTextBox = new EvteTo.CustomControls.ValidatingTextBox();
			this.mTopPanel.SuspendLayout();
			this.mGroupVSwitch.SuspendLayout();
			this.SuspendLayout();
			// 
			// mSplitter
			// 
            resources.ApplyResources( this.mSplitter, "mSplitter" );
			this.mSplitter.Name = "mSplitter";
			this.mSplitter.TabStop = false;
			// 
			// mTopPanel
			// 
			this.mTopPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mTopPanel.Controls.Add( this.mGroupVSwitch );
            resources.ApplyResources( this.mTopPanel, "mTopPanel" );
			this.mTopPanel.Name = "mTopPanel";
			// 
			// mGroupVSwitch
			// 
			this.mGroupVSwitch.Controls.Add( this.mVLANIDComboBox );
			this.mGroupVSwitch.Controls.Add( this.staticVLANID );
			this.mGroupVSwitch.Controls.Add( this.staticNetworkLabel );
			this.mGroupVSwitch.Controls.Add( this.mNetworkLabelTextBox );
            resources.ApplyResources( this.mGroupVSwitch, "mGroupVSwitch" );
			this.mGroupVSwitch.Name = "mGroupVSwitch";
			this.mGroupVSwitch.TabStop = false;
			// 
			// mVLANIDComboBox
			// 
            resources.ApplyResources( this.mVLANIDComboBox, "mVLANIDComboBox" );
			this.mVLANIDComboBox.Name = "mVLANIDComboBox";
			// 
			// staticVLANID
			//
            resources.ApplyResources( this.staticVLANID, "staticVLANID" );
			this.staticVLANID.Name = "staticVLANID";
			// 
			// staticNetworkLabel
			// 
            resources.ApplyResources( this.staticNetworkLabel, "staticNetworkLabel" );
			this.staticNetworkLabel.Name = "staticNetworkLabel";
			// 
			// mNetworkLabelTextBox
			//
            this.mNetworkLabelTextBox.FinalFormat = "";
            resources.ApplyResources( this.mNetworkLabelTextBox, "mNetworkLabelTextBox" );
            this.mNetworkLabelTextBox.InputFormat = "";
			this.mNetworkLabelTextBox.Name = "mNetworkLabelTextBox";
			// 
			// ConnectionSettingsPage
			//
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.mSplitter );
			this.Controls.Add( this.mTopPanel );
			this.Name = "ConnectionSettingsPage";
			this.mTopPanel.ResumeLayout( false );
			this.mGroupVSwitch.ResumeLayout( false );
			this.mGroupVSwitch.PerformLayout();
			this.ResumeLayout( false );

		}
		#endregion
        private Splitter mSplitter;
        private Panel mTopPanel;
        private GroupBox mGroupVSwitch;
        private ComboBox mVLANIDComboBox;
        private Label staticVLANID;
        private Label staticNetworkLabel;
        /// <summary>
        /// FormatValid in ValidateData checks its text against the formats set in the constructor.
        /// </summary>
        private EvteTo.CustomControls.ValidatingTextBox mNetworkLabelTextBox;
        #endregion
	}
}
