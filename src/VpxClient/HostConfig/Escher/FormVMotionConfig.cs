/*
 * Lets the user turn the host's VMotion virtual NIC on or off, choose a port group for it, and set
 * its IP address and the host's default gateway. Init gets the VMotion and network systems from
 * the host's config manager, loads their current state into the controls, and only then attaches
 * the change handlers. ValidateForm requires a port group, an IP address and a gateway while the
 * checkbox is on. ApplyChanges reads three dirty flags to decide which server calls to make: add
 * and select a new virtual NIC, update the IP config, update the default route, or deselect the
 * NIC.
 */
namespace VpxClient.HostConfig.Escher
{
	using System;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;

	using EvteTo.CustomControls;
	using Vmomi;
	using VpxClientCommon;
	using VpxClientCommon.Util;
	using VpxClient.Common;
	using Vmomi.Host;
	using static Vmomi.Host.VirtualNic;
	using VpxClient.Common.Localization;
	using VpxClient.HostConfig.EthernetVSwitches;
	using QuabeVia;

	public class FormVMotionConfig : FormPropertiesBase
	{
		private System.Windows.Forms.Label staticSubnetMask ;
		private EvteTo.CustomControls.IPAddressEdit mIPAddressEdit;
		private System.Windows.Forms.Label staticIPAddress;
		private EvteTo.CustomControls.PanelEx panelEx1;
		private System.Windows.Forms.CheckBox mCheckboxEnabled;
		private System.ComponentModel.Container components = null;

		private Vmomi.HostSystem mHostSystem;
		private System.Windows.Forms.GroupBox mIPGroupBox;
		private System.Windows.Forms.GroupBox mVnicGroupBox;
		private Vmomi.Host.VMotionSystem mVmotionSystem;
		private Vmomi.Host.NetworkSystem mNetworkSystem;
		private Vmomi.Host.VMotionSystem.NetConfig mNetConfig;
		private Vmomi.Host.IpConfig mIpConfig;
		private EvteTo.CustomControls.IPAddressEdit mGatewayEdit;
		private System.Windows.Forms.ComboBox mPortGroups;

		/// <summary>
		/// Set when the gateway text changes; ApplyChanges then sends a new route config with this
		/// gateway.
		/// </summary>
		private bool mGatewayDirty = false;
		/// <summary>
		/// Set when the IP changes; ApplyChanges uses it only if mDirty is false.
		/// </summary>
		private bool mIPDirty = false;
		/// <summary>
		/// Set when the checkbox is toggled or the port group changes; even toggling back and forth
		/// leaves it set.
		/// </summary>
		private bool mDirty = false;

		public FormVMotionConfig()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			mHelpID = "IDH_HOST_VMOTION";

		}

		/// <summary>
		/// Returns false after showing the error if the config manager lookup or PopulateUI throws;
		/// handlers may then be unattached.
		/// </summary>
		public bool Init(Vmomi.HostSystem host)
		{
			

			bool result = true;
			try
			{
				mHostSystem = host;
				Vmomi.Host.ConfigManager confMgr = host.GetConfigManager();
				mVmotionSystem = confMgr.VmotionSystem;
				mNetworkSystem = confMgr.NetworkSystem;

				PopulateUI();
				
				// Handlers are attached after PopulateUI so that its programmatic selection and
				// address filling does not raise any dirty flag.
				mCheckboxEnabled.CheckedChanged += new EventHandler(mCheckboxEnabled_CheckedChanged);
				mPortGroups.SelectedIndexChanged += new EventHandler(mPortGroups_SelectedIndexChanged);

				mIPAddressEdit.IpAddressChanged += new EventHandler(mIPAddressEdit_IPAddressChanged);
				mGatewayEdit.IpAddressChanged += new EventHandler(mGatewayEdit_IPAddressChanged);
				// Brings the controls' enabled state in line with the checkbox value PopulateUI
				// just loaded.
				EnableControls();
			}
			catch (Exception e)
			{
				result = false;
				Dialogs.ShowException(e);
			}
			return result;

		}


		public void PopulateUI()
		{
			mNetConfig = mVmotionSystem.GetNetConfig();
			mIpConfig = mVmotionSystem.GetIpConfig();
			Vmomi.Host.IpRouteConfig route = mNetworkSystem.GetIpRouteConfig();

			// VMotion counts as enabled only when a virtual NIC is selected and its key is neither
			// null nor empty.
			mCheckboxEnabled.Checked = (mNetConfig != null && mNetConfig.SelectedVnic != null
				&& mNetConfig.SelectedVnic.Key != null && mNetConfig.SelectedVnic.Key != "");

			VmomiSupport.HostSystemNode hostSystemNode = (VmomiSupport.HostSystemNode) mHostSystem.Service.Inventory.GetNode(mHostSystem);


			try
			{
				Vmomi.Host.NetworkInfo info = mNetworkSystem.GetNetworkInfo();
				// Only port groups whose vSwitch has at least one physical NIC are offered; a port
				// group on a switch with no uplinks is skipped.
				for (int i = 0; i < info.Portgroup.Count; i++)
				{
					Vmomi.Host.PhysicalNicArray pnicArr = info.Portgroup[i].Vswitch.Pnic;
					if (pnicArr.Count > 0)
					{
						mPortGroups.Items.Add (info.Portgroup[i].Spec.Name);
					}
				}

				if (mPortGroups.Items.Count > 0)
				{
					// The first entry is the default, and it is replaced below when a VMotion NIC
					// is already selected.
					mPortGroups.SelectedIndex = 0;
				}
			}
			catch (Exception e)
			{
				// A failure while listing port groups is shown, but the IP and gateway fields are
				// still filled in.
				Dialogs.ShowException(e);
			}
			if (mNetConfig != null && mNetConfig.SelectedVnic != null)
			{
				string portGroup = mNetConfig.SelectedVnic.Portgroup;

				mPortGroups.SelectedItem = portGroup;

				mIPAddressEdit.AddressString = mNetConfig.SelectedVnic.Spec.Ip.IpAddress;
			}
			if (route != null && route.DefaultGateway != null)
			{
				mGatewayEdit.AddressString = route.DefaultGateway;
			}
		}

		protected override bool ValidateForm()
		{

			// When VMotion is disabled nothing is checked. Otherwise the port group, IP and
			// gateway are tested in that order, and only the first empty one is reported.
			if (mCheckboxEnabled.Checked)
			{
				mPortGroups.Text = mPortGroups.Text.Trim();
				if (mPortGroups.Text.Length == 0)
				{
					Dialogs.ShowError(Resource.GetString("HostConfig.Escher.FormVMotionConfigPortError"), Text);
					return false;
				}

				if (mIPAddressEdit.AddressString.Length == 0)
				{
					Dialogs.ShowError(Resource.GetString("HostConfig.Escher.FormVMotionConfigIPError"), Text);
					return false;
				}
				
				if (mGatewayEdit.AddressString.Length == 0)
				{
					Dialogs.ShowError(Resource.GetString("HostConfig.Escher.FormVMotionConfigGetewayError"), Text);
					return false;
				}
			}

			return true;
		}

		protected override void ApplyChanges()
		{
			// The catch does not rethrow, so the cursor reset at the end runs whether or not a
			// server call fails.
			Cursor = Cursors.WaitCursor;
			try
			{
				if (mCheckboxEnabled.Checked)
				{
					// A new or changed port group, or re-enabling, creates a new virtual NIC on
					// the chosen port group and selects it for VMotion. An IP-only edit changes
					// the existing IP config in place. Example: only the IP is edited, so mDirty
					// is false and mIPDirty is true, which leads to UpdateIpConfig.
					if (mDirty)
					{
						Vmomi.Host.VirtualNic.Specification spec = Vmomi.Host.VirtualNic.Specification.NewInstance();

						spec.Ip = new Vmomi.Host.IpConfig();
						spec.Ip.IpAddress = mIPAddressEdit.AddressString;

						string key = mNetworkSystem.AddVirtualNic(mPortGroups.Text, spec);
						mVmotionSystem.SelectVnic(key);
					}
					else if (mIPDirty)
					{
						mIpConfig.IpAddress = mIPAddressEdit.AddressString;
						mVmotionSystem.UpdateIpConfig(mIpConfig);
					}

					if (mGatewayDirty)
					{
						// The route config is built fresh and carries only the default gateway.
						Vmomi.Host.IpRouteConfig route = Vmomi.Host.IpRouteConfig.NewInstance();
						route.DefaultGateway = mGatewayEdit.AddressString;
						this.mNetworkSystem.UpdateIpRouteConfig(route);
					}

				}
				else
				{
					// Deselects only after the user has changed something; a form that was already
					// disabled and left untouched makes no call.
					if (mDirty)
						mVmotionSystem.DeselectVnic();
				}

				// Reached only when every server call above succeeded; after an exception the base
				// apply step is skipped.
				base.ApplyChanges();
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}

			Cursor = Cursors.Default;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVMotionConfig));
			this.mIPGroupBox = new System.Windows.Forms.GroupBox();
			this.mGatewayEdit = new EvteTo.CustomControls.IPAddressEdit();
			this.staticSubnetMask = new System.Windows.Forms.Label();
			this.mIPAddressEdit = new EvteTo.CustomControls.IPAddressEdit();
			this.staticIPAddress = new System.Windows.Forms.Label();
			this.panelEx1 = new EvteTo.CustomControls.PanelEx();
			this.mCheckboxEnabled = new System.Windows.Forms.CheckBox();
			this.mVnicGroupBox = new System.Windows.Forms.GroupBox();
			this.mPortGroups = new System.Windows.Forms.ComboBox();
			this.mIPGroupBox.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.mVnicGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mIPGroupBox
			// 
			this.mIPGroupBox.Controls.Add(this.mGatewayEdit);
			this.mIPGroupBox.Controls.Add(this.staticSubnetMask);
			this.mIPGroupBox.Controls.Add(this.mIPAddressEdit);
			this.mIPGroupBox.Controls.Add(this.staticIPAddress);
			resources.ApplyResources(this.mIPGroupBox, "mIPGroupBox");
			this.mIPGroupBox.Name = "mIPGroupBox";
			this.mIPGroupBox.TabStop = false;
			// 
			// mGatewayEdit
			// 
			this.mGatewayEdit.Address = 0;
			this.mGatewayEdit.AddressString = "";
			resources.ApplyResources(this.mGatewayEdit, "mGatewayEdit");
			this.mGatewayEdit.Name = "mGatewayEdit";
			// 
			// staticSubnetMask
			// 
			resources.ApplyResources(this.staticSubnetMask, "staticSubnetMask");
			this.staticSubnetMask.Name = "staticSubnetMask";
			// 
			// mIPAddressEdit
			// 
			this.mIPAddressEdit.Address = 0;
			this.mIPAddressEdit.AddressString = "";
			resources.ApplyResources(this.mIPAddressEdit, "mIPAddressEdit");
			this.mIPAddressEdit.Name = "mIPAddressEdit";
			// 
			// staticIPAddress
			// 
			resources.ApplyResources(this.staticIPAddress, "staticIPAddress");
			this.staticIPAddress.Name = "staticIPAddress";
			// 
			// panelEx1
			// 
			this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.panelEx1.Controls.Add(this.mCheckboxEnabled);
			this.panelEx1.Controls.Add(this.mVnicGroupBox);
			this.panelEx1.Controls.Add(this.mIPGroupBox);
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mCheckboxEnabled
			// 
			resources.ApplyResources(this.mCheckboxEnabled, "mCheckboxEnabled");
			this.mCheckboxEnabled.Name = "mCheckboxEnabled";
			// 
			// mVnicGroupBox
			// 
			this.mVnicGroupBox.Controls.Add(this.mPortGroups);
			resources.ApplyResources(this.mVnicGroupBox, "mVnicGroupBox");
			this.mVnicGroupBox.Name = "mVnicGroupBox";
			this.mVnicGroupBox.TabStop = false;
			// 
			// mPortGroups
			// 
			this.mPortGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.mPortGroups, "mPortGroups");
			this.mPortGroups.Name = "mPortGroups";
			// 
			// FormVMotionConfig
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelEx1);
			this.Name = "FormVMotionConfig";
			this.Controls.SetChildIndex(this.panelEx1, 0);
			this.mIPGroupBox.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.mVnicGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void mCheckboxEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
			mDirty = true;
		}

		/// <summary>
		/// Every dependent control follows the checkbox, so fields cannot be edited while VMotion
		/// is off.
		/// </summary>
		private void EnableControls()
		{
			staticSubnetMask.Enabled = mCheckboxEnabled.Checked;
			staticIPAddress.Enabled = mCheckboxEnabled.Checked;
			mIPGroupBox.Enabled = mCheckboxEnabled.Checked;
			mVnicGroupBox.Enabled = mCheckboxEnabled.Checked;
			mPortGroups.Enabled = mCheckboxEnabled.Checked;
			mIPAddressEdit.Enabled = mCheckboxEnabled.Checked;
			mGatewayEdit.Enabled = mCheckboxEnabled.Checked;


		}

		private void mGatewayEdit_IPAddressChanged(object sender, System.EventArgs e)
		{
			mGatewayDirty = true;
		}

		private void mIPAddressEdit_IPAddressChanged(object sender, System.EventArgs e)
		{
			mIPDirty = true;
		}

		private void mPortGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			mDirty = true;
		}
	}
}
