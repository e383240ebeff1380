/*
 * Wizard page where the user picks what a new port group carries: virtual machines, vMotion or the
 * service console. OnActivate hides the choices the host cannot offer, based on the parent
 * wizard's Capabilities and AboutInfo, and shrinks the group box to match. It then checks the
 * button matching the parent's current Type. ValidateData maps the checked button back to a port
 * group type. It rebuilds the parent's new port group only when needed, refreshes the parent's
 * Preview and updates the page list.
 */
using System;
using System.Windows.Forms;
using Vmomi.Host;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
	/// <summary>
	/// Note that TocWizardPages are defined to support hierarchical elements
	/// in their own constructors.  The default value is 0.
	/// </summary>
	public class EnableNetworkConnectionsPg : VpxClientCommon.WizardFramework.TocWzPage
	{
		/// <summary>
		/// Set only by the TocWizard constructor; the parameterless constructor leaves it null, so
		/// OnActivate and ValidateData need a page built with a parent.
		/// </summary>
		private AddEthernetVSwitchWizard mParent;

        private System.Windows.Forms.GroupBox mNetworkConnectionsGroupBox;
        private System.Windows.Forms.Label staticEnableVirtualMachines;
        private System.Windows.Forms.Label staticEnableServiceConsole;
        private System.Windows.Forms.Label staticEnableTCPIPServices;
        private System.Windows.Forms.RadioButton mVirtualMachinesRadioButton;
        private System.Windows.Forms.RadioButton mVMotionRadioButton;
        private System.Windows.Forms.RadioButton mServiceConsoleRadioButton;
        private System.Windows.Forms.Label staticVmotionlbl;
		private System.ComponentModel.IContainer components;

        public EnableNetworkConnectionsPg()
		{
			InitializeComponent();
		}

        public EnableNetworkConnectionsPg(TocWizard parent)
            : base(parent)
		{
			InitializeComponent();
			mParent = (AddEthernetVSwitchWizard)parent;
			mGroupDepth = 0;
			mTitle = Resource.GetString("AddEthernetVSwitch.EnableNetworkConnectionsPg.Title");
			mSubtitle = Resource.GetString("AddEthernetVSwitch.EnableNetworkConnectionsPg.SubTitle");
			mTocEntry = Resource.GetString("AddEthernetVSwitch.EnableNetworkConnectionsPg.TOCentry");
		}

		public override void OnActivate() 
		{
			if (!mParent.Capabilities.UsesServiceConsoleNic) 
			{
                mServiceConsoleRadioButton.Visible = false;
				staticEnableTCPIPServices.Visible = false;
				// The height drops by Bottom minus the label's Y minus 50; for example, Bottom 300
				// and label Y 200 remove 50 pixels.
				mNetworkConnectionsGroupBox.Height -= mNetworkConnectionsGroupBox.Bottom - staticEnableServiceConsole.Location.Y - 50;
			}

			// Embedded ESX hosts keep the vMotion choice under a relabelled caption; other non-ESX
			// hosts lose it and the box shrinks again.
			if (!Util.IsESXHost(mParent.AboutInfo))
			{
				if (Util.IsEmbeddedESXHost(mParent.AboutInfo))
				{
					// For EmbeddedESX we want to say "VMkernel" instead of
					// "Service Console"
					staticEnableServiceConsole.Text = Resource.GetString("EnableNetworkConnectionsPage.VMKernelLabel");
				}
				else
				{
                    mVMotionRadioButton.Visible = false;
					staticEnableServiceConsole.Visible = false;
					mNetworkConnectionsGroupBox.Height -= mNetworkConnectionsGroupBox.Bottom - staticEnableVirtualMachines.Location.Y - 40;
				}
			}

			// A Type whose button is hidden falls back to virtual machines, so a hidden button is
			// never the checked one.
			switch (mParent.Type)
			{
				case Util.PortGroupType.ServiceConsole:
					if (mServiceConsoleRadioButton.Visible)
					{
						mServiceConsoleRadioButton.Checked = true;
					}
					else
					{
						mVirtualMachinesRadioButton.Checked = true;
					}
					break;
				case Util.PortGroupType.vMotion:
					if (mVMotionRadioButton.Visible)
					{
						mVMotionRadioButton.Checked = true;
					}
					else
					{
						mVirtualMachinesRadioButton.Checked = true;
					}
					break;
				default:
					mVirtualMachinesRadioButton.Checked = true;
					break;
			}

			base.OnActivate();
		}

		public override PageValidationResult ValidateData()
		{
			// Look at the three radio buttons, and set the proper port group
			Util.PortGroupType type;
			// Buttons are tested in this order; if none is checked, the else branch yields
			// ServiceConsole.
			if (mVirtualMachinesRadioButton.Checked)
			{
				type = Util.PortGroupType.VirtualMachine;
			}
			else if (mVMotionRadioButton.Checked)
			{
				type = Util.PortGroupType.vMotion;
			}
			else
			{
				type = Util.PortGroupType.ServiceConsole;
			}

			// The port group is rebuilt only on a changed type or when none exists yet, so
			// revisiting the page unchanged keeps the accumulated information; Type is assigned
			// before InitNewPortGroup runs.
			if (type != mParent.Type || mParent.NewPortGroup == null)
			{
				mParent.InvalidateAccumulatedInformation();
				mParent.Type = type;
				mParent.InitNewPortGroup();
			}

			// With an empty VSwitchId the spec and Preview are left as they are.
			if (!"".Equals(mParent.VSwitchId))
			{
				mParent.NewPortGroup.Spec.VswitchName = mParent.VSwitchId;
				mParent.Preview.ClearAll();
				mParent.AddSwitchToPreviewControl();
			}

			mParent.UpdatePagesList();
			// The choice itself never fails validation.
			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(ListView list)
		{
			// Summary option text is set just before the base class adds the items.
			mSummaryOption = Resource.GetString("AddEthernetVSwitch.Summary.EnableNetworkConnections");
			base.AddSummaryItems(list);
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

        private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnableNetworkConnectionsPg));
            this.mNetworkConnectionsGroupBox = new System.Windows.Forms.GroupBox();
            this.mServiceConsoleRadioButton = new System.Windows.Forms.RadioButton();
            this.mVMotionRadioButton = new System.Windows.Forms.RadioButton();
            this.mVirtualMachinesRadioButton = new System.Windows.Forms.RadioButton();
            this.staticEnableTCPIPServices = new System.Windows.Forms.Label();
            this.staticEnableServiceConsole = new System.Windows.Forms.Label();
            this.staticEnableVirtualMachines = new System.Windows.Forms.Label();
            this.staticVmotionlbl = new System.Windows.Forms.Label();
            this.mNetworkConnectionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNetworkConnectionsGroupBox
            // 
            this.mNetworkConnectionsGroupBox.Controls.Add(this.mServiceConsoleRadioButton);
            this.mNetworkConnectionsGroupBox.Controls.Add(this.mVMotionRadioButton);
            this.mNetworkConnectionsGroupBox.Controls.Add(this.mVirtualMachinesRadioButton);
            this.mNetworkConnectionsGroupBox.Controls.Add(this.staticEnableTCPIPServices);
            this.mNetworkConnectionsGroupBox.Controls.Add(this.staticEnableServiceConsole);
            this.mNetworkConnectionsGroupBox.Controls.Add(this.staticEnableVirtualMachines);
            resources.ApplyResources(this.mNetworkConnectionsGroupBox, "mNetworkConnectionsGroupBox");
            this.mNetworkConnectionsGroupBox.Name = "mNetworkConnectionsGroupBox";
            this.mNetworkConnectionsGroupBox.TabStop = false;
            // 
            // mServiceConsoleRadioButton
            // 
            resources.ApplyResources(this.mServiceConsoleRadioButton, "mServiceConsoleRadioButton");
            this.mServiceConsoleRadioButton.Name = "mServiceConsoleRadioButton";
            // 
            // mVMotionRadioButton
            // 
            resources.ApplyResources(this.mVMotionRadioButton, "mVMotionRadioButton");
            this.mVMotionRadioButton.Name = "mVMotionRadioButton";
            // 
            // mVirtualMachinesRadioButton
            // 
            resources.ApplyResources(this.mVirtualMachinesRadioButton, "mVirtualMachinesRadioButton");
            this.mVirtualMachinesRadioButton.Name = "mVirtualMachinesRadioButton";
            // 
            // staticEnableTCPIPServices
            // 
            resources.ApplyResources(this.staticEnableTCPIPServices, "staticEnableTCPIPServices");
            this.staticEnableTCPIPServices.Name = "staticEnableTCPIPServices";
            // 
            // staticEnableServiceConsole
            // 
            resources.ApplyResources(this.staticEnableServiceConsole, "staticEnableServiceConsole");
            this.staticEnableServiceConsole.Name = "staticEnableServiceConsole";
            // 
            // staticEnableVirtualMachines
            // 
            resources.ApplyResources(this.staticEnableVirtualMachines, "staticEnableVirtualMachines");
            this.staticEnableVirtualMachines.Name = "staticEnableVirtualMachines";
            // 
            // staticVmotionlbl
            // 
            resources.ApplyResources(this.staticVmotionlbl, "staticVmotionlbl");
            this.staticVmotionlbl.Name = "staticVmotionlbl";
            // 
            // EnableNetworkConnectionsPg
            // 
            this.Controls.Add(this.mNetworkConnectionsGroupBox);
            resources.ApplyResources(this, "$this");
            this.Name = "EnableNetworkConnectionsPg";
            this.mNetworkConnectionsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
