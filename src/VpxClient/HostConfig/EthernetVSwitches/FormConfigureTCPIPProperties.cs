/*
 * A dialog for choosing between automatic addressing and a fixed IP address, subnet mask and
 * default gateway. InitializeComponent builds the controls and reads their text, layout and
 * visibility from the form's resource file. The constructor then wires the automatic-address radio
 * button, so toggling it enables or disables the fixed-address labels and editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClient.HostConfig;

namespace VpxClient.HostConfig.EthernetVSwitches
{
	public class FormConfigureTCPIPProperties : FormPropertiesBase
	{
		#region Constructor/Destructor
		public FormConfigureTCPIPProperties()
		{
			InitializeComponent();

			VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

		   // CheckedChanged fires only when the checked state actually changes, so the labels and
		   // editors keep their resource-defined Enabled state until the first toggle.
		   mAutoIPRadioButton.CheckedChanged += new EventHandler(mAutoIPRadioButton_CheckedChanged);
		}
		#endregion

		#region Public Methods and Properties
		/// <summary>
		/// Initializes the dialog.
		/// </summary>
		public void Init()
		{
			RefreshForm();
		}
		#endregion

		#region Private and Protected members and methods

		#region Protected properties and methods
		/// <summary>
		/// Refresh the form.  Called due to changes and setting changes
		/// </summary>
		protected override void RefreshForm()
		{
		}

		/// <summary>
		/// Apply the changes to local settings that the form is responsible for.
		/// </summary>
		protected override void ApplyChanges()
		{
		}
		#endregion

		#region Auto Generated Code

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so this null check stops
			// Dispose from throwing.
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{

         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormConfigureTCPIPProperties));
         this.mBackgroundPanel = new EvteTo.CustomControls.PanelEx();
         this.mAutoIPRadioButton = new System.Windows.Forms.RadioButton();
         this.mFixedIPRadioButton = new System.Windows.Forms.RadioButton();
         this.mFixedIPGroupBox = new System.Windows.Forms.GroupBox();
         this.mDefaultGatewayEdit = new EvteTo.CustomControls.IPAddressEdit();
         this.mSubnetMaskEdit = new EvteTo.CustomControls.IPAddressEdit();
         this.mStaticIPAddress = new System.Windows.Forms.Label();
         this.mStaticGateway = new System.Windows.Forms.Label();
         this.mStaticSubnet = new System.Windows.Forms.Label();
         this.mIPAddressEdit = new EvteTo.CustomControls.IPAddressEdit();
         this.mBackgroundPanel.SuspendLayout();
         this.mFixedIPGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBackgroundPanel
         // 
         this.mBackgroundPanel.AccessibleDescription = resources.GetString("mBackgroundPanel.AccessibleDescription");
         this.mBackgroundPanel.AccessibleName = resources.GetString("mBackgroundPanel.AccessibleName");
         this.mBackgroundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBackgroundPanel.Anchor")));
         this.mBackgroundPanel.AutoScroll = ((bool)(resources.GetObject("mBackgroundPanel.AutoScroll")));
         this.mBackgroundPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMargin")));
         this.mBackgroundPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMinSize")));
         this.mBackgroundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBackgroundPanel.BackgroundImage")));
         this.mBackgroundPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mBackgroundPanel.Controls.Add(this.mAutoIPRadioButton);
         this.mBackgroundPanel.Controls.Add(this.mFixedIPRadioButton);
         this.mBackgroundPanel.Controls.Add(this.mFixedIPGroupBox);
         this.mBackgroundPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBackgroundPanel.Dock")));
         this.mBackgroundPanel.Enabled = ((bool)(resources.GetObject("mBackgroundPanel.Enabled")));
         this.mBackgroundPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBackgroundPanel.Font")));
         this.mBackgroundPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBackgroundPanel.ImeMode")));
         this.mBackgroundPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBackgroundPanel.Location")));
         this.mBackgroundPanel.Name = "mBackgroundPanel";
         this.mBackgroundPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBackgroundPanel.RightToLeft")));
         this.mBackgroundPanel.Side = System.Windows.Forms.Border3DSide.All;
         this.mBackgroundPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.Size")));
         this.mBackgroundPanel.TabIndex = ((int)(resources.GetObject("mBackgroundPanel.TabIndex")));
         this.mBackgroundPanel.Text = resources.GetString("mBackgroundPanel.Text");
         this.mBackgroundPanel.Visible = ((bool)(resources.GetObject("mBackgroundPanel.Visible")));
         // 
         // mAutoIPRadioButton
         // 
         this.mAutoIPRadioButton.AccessibleDescription = resources.GetString("mAutoIPRadioButton.AccessibleDescription");
         this.mAutoIPRadioButton.AccessibleName = resources.GetString("mAutoIPRadioButton.AccessibleName");
         this.mAutoIPRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mAutoIPRadioButton.Anchor")));
         this.mAutoIPRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mAutoIPRadioButton.Appearance")));
         this.mAutoIPRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mAutoIPRadioButton.BackgroundImage")));
         this.mAutoIPRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mAutoIPRadioButton.CheckAlign")));
         this.mAutoIPRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mAutoIPRadioButton.Dock")));
         this.mAutoIPRadioButton.Enabled = ((bool)(resources.GetObject("mAutoIPRadioButton.Enabled")));
         this.mAutoIPRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mAutoIPRadioButton.FlatStyle")));
         this.mAutoIPRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("mAutoIPRadioButton.Font")));
         this.mAutoIPRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("mAutoIPRadioButton.Image")));
         this.mAutoIPRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mAutoIPRadioButton.ImageAlign")));
         this.mAutoIPRadioButton.ImageIndex = ((int)(resources.GetObject("mAutoIPRadioButton.ImageIndex")));
         this.mAutoIPRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mAutoIPRadioButton.ImeMode")));
         this.mAutoIPRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("mAutoIPRadioButton.Location")));
         this.mAutoIPRadioButton.Name = "mAutoIPRadioButton";
         this.mAutoIPRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mAutoIPRadioButton.RightToLeft")));
         this.mAutoIPRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("mAutoIPRadioButton.Size")));
         this.mAutoIPRadioButton.TabIndex = ((int)(resources.GetObject("mAutoIPRadioButton.TabIndex")));
         this.mAutoIPRadioButton.Text = resources.GetString("mAutoIPRadioButton.Text");
         this.mAutoIPRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mAutoIPRadioButton.TextAlign")));
         this.mAutoIPRadioButton.Visible = ((bool)(resources.GetObject("mAutoIPRadioButton.Visible")));
         // 
         // mFixedIPRadioButton
         // 
         this.mFixedIPRadioButton.AccessibleDescription = resources.GetString("mFixedIPRadioButton.AccessibleDescription");
         this.mFixedIPRadioButton.AccessibleName = resources.GetString("mFixedIPRadioButton.AccessibleName");
         this.mFixedIPRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFixedIPRadioButton.Anchor")));
         this.mFixedIPRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mFixedIPRadioButton.Appearance")));
         this.mFixedIPRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFixedIPRadioButton.BackgroundImage")));
         this.mFixedIPRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mFixedIPRadioButton.CheckAlign")));
         this.mFixedIPRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFixedIPRadioButton.Dock")));
         this.mFixedIPRadioButton.Enabled = ((bool)(resources.GetObject("mFixedIPRadioButton.Enabled")));
         this.mFixedIPRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mFixedIPRadioButton.FlatStyle")));
         this.mFixedIPRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("mFixedIPRadioButton.Font")));
         this.mFixedIPRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("mFixedIPRadioButton.Image")));
         this.mFixedIPRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mFixedIPRadioButton.ImageAlign")));
         this.mFixedIPRadioButton.ImageIndex = ((int)(resources.GetObject("mFixedIPRadioButton.ImageIndex")));
         this.mFixedIPRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFixedIPRadioButton.ImeMode")));
         this.mFixedIPRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("mFixedIPRadioButton.Location")));
         this.mFixedIPRadioButton.Name = "mFixedIPRadioButton";
         this.mFixedIPRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFixedIPRadioButton.RightToLeft")));
         this.mFixedIPRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("mFixedIPRadioButton.Size")));
         this.mFixedIPRadioButton.TabIndex = ((int)(resources.GetObject("mFixedIPRadioButton.TabIndex")));
         this.mFixedIPRadioButton.Text = resources.GetString("mFixedIPRadioButton.Text");
         this.mFixedIPRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mFixedIPRadioButton.TextAlign")));
         this.mFixedIPRadioButton.Visible = ((bool)(resources.GetObject("mFixedIPRadioButton.Visible")));
         // 
         // mFixedIPGroupBox
         // 
         this.mFixedIPGroupBox.AccessibleDescription = resources.GetString("mFixedIPGroupBox.AccessibleDescription");
         this.mFixedIPGroupBox.AccessibleName = resources.GetString("mFixedIPGroupBox.AccessibleName");
         this.mFixedIPGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFixedIPGroupBox.Anchor")));
         this.mFixedIPGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFixedIPGroupBox.BackgroundImage")));
         this.mFixedIPGroupBox.Controls.Add(this.mDefaultGatewayEdit);
         this.mFixedIPGroupBox.Controls.Add(this.mSubnetMaskEdit);
         this.mFixedIPGroupBox.Controls.Add(this.mStaticIPAddress);
         this.mFixedIPGroupBox.Controls.Add(this.mStaticGateway);
         this.mFixedIPGroupBox.Controls.Add(this.mStaticSubnet);
         this.mFixedIPGroupBox.Controls.Add(this.mIPAddressEdit);
         this.mFixedIPGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFixedIPGroupBox.Dock")));
         this.mFixedIPGroupBox.Enabled = ((bool)(resources.GetObject("mFixedIPGroupBox.Enabled")));
         this.mFixedIPGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("mFixedIPGroupBox.Font")));
         this.mFixedIPGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFixedIPGroupBox.ImeMode")));
         this.mFixedIPGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("mFixedIPGroupBox.Location")));
         this.mFixedIPGroupBox.Name = "mFixedIPGroupBox";
         this.mFixedIPGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFixedIPGroupBox.RightToLeft")));
         this.mFixedIPGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("mFixedIPGroupBox.Size")));
         this.mFixedIPGroupBox.TabIndex = ((int)(resources.GetObject("mFixedIPGroupBox.TabIndex")));
         this.mFixedIPGroupBox.TabStop = false;
         this.mFixedIPGroupBox.Text = resources.GetString("mFixedIPGroupBox.Text");
         this.mFixedIPGroupBox.Visible = ((bool)(resources.GetObject("mFixedIPGroupBox.Visible")));
         // 
         // mDefaultGatewayEdit
         // 
         this.mDefaultGatewayEdit.AccessibleDescription = resources.GetString("mDefaultGatewayEdit.AccessibleDescription");
         this.mDefaultGatewayEdit.AccessibleName = resources.GetString("mDefaultGatewayEdit.AccessibleName");
         this.mDefaultGatewayEdit.Address = -1;
         this.mDefaultGatewayEdit.AddressString = "";
         this.mDefaultGatewayEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDefaultGatewayEdit.Anchor")));
         this.mDefaultGatewayEdit.AutoScroll = ((bool)(resources.GetObject("mDefaultGatewayEdit.AutoScroll")));
         this.mDefaultGatewayEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mDefaultGatewayEdit.AutoScrollMargin")));
         this.mDefaultGatewayEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mDefaultGatewayEdit.AutoScrollMinSize")));
         this.mDefaultGatewayEdit.BackColor = System.Drawing.Color.White;
         this.mDefaultGatewayEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDefaultGatewayEdit.BackgroundImage")));
         this.mDefaultGatewayEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDefaultGatewayEdit.Dock")));
         this.mDefaultGatewayEdit.Enabled = ((bool)(resources.GetObject("mDefaultGatewayEdit.Enabled")));
         this.mDefaultGatewayEdit.Font = ((System.Drawing.Font)(resources.GetObject("mDefaultGatewayEdit.Font")));
         this.mDefaultGatewayEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDefaultGatewayEdit.ImeMode")));
         this.mDefaultGatewayEdit.Location = ((System.Drawing.Point)(resources.GetObject("mDefaultGatewayEdit.Location")));
         this.mDefaultGatewayEdit.Name = "mDefaultGatewayEdit";
         this.mDefaultGatewayEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDefaultGatewayEdit.RightToLeft")));
         this.mDefaultGatewayEdit.Size = ((System.Drawing.Size)(resources.GetObject("mDefaultGatewayEdit.Size")));
         this.mDefaultGatewayEdit.TabIndex = ((int)(resources.GetObject("mDefaultGatewayEdit.TabIndex")));
         this.mDefaultGatewayEdit.Visible = ((bool)(resources.GetObject("mDefaultGatewayEdit.Visible")));
         // 
         // mSubnetMaskEdit
         // 
         this.mSubnetMaskEdit.AccessibleDescription = resources.GetString("mSubnetMaskEdit.AccessibleDescription");
         this.mSubnetMaskEdit.AccessibleName = resources.GetString("mSubnetMaskEdit.AccessibleName");
         this.mSubnetMaskEdit.Address = -1;
         this.mSubnetMaskEdit.AddressString = "";
         this.mSubnetMaskEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSubnetMaskEdit.Anchor")));
         this.mSubnetMaskEdit.AutoScroll = ((bool)(resources.GetObject("mSubnetMaskEdit.AutoScroll")));
         this.mSubnetMaskEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mSubnetMaskEdit.AutoScrollMargin")));
         this.mSubnetMaskEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mSubnetMaskEdit.AutoScrollMinSize")));
         this.mSubnetMaskEdit.BackColor = System.Drawing.Color.White;
         this.mSubnetMaskEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSubnetMaskEdit.BackgroundImage")));
         this.mSubnetMaskEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSubnetMaskEdit.Dock")));
         this.mSubnetMaskEdit.Enabled = ((bool)(resources.GetObject("mSubnetMaskEdit.Enabled")));
         this.mSubnetMaskEdit.Font = ((System.Drawing.Font)(resources.GetObject("mSubnetMaskEdit.Font")));
         this.mSubnetMaskEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSubnetMaskEdit.ImeMode")));
         this.mSubnetMaskEdit.Location = ((System.Drawing.Point)(resources.GetObject("mSubnetMaskEdit.Location")));
         this.mSubnetMaskEdit.Name = "mSubnetMaskEdit";
         this.mSubnetMaskEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSubnetMaskEdit.RightToLeft")));
         this.mSubnetMaskEdit.Size = ((System.Drawing.Size)(resources.GetObject("mSubnetMaskEdit.Size")));
         this.mSubnetMaskEdit.TabIndex = ((int)(resources.GetObject("mSubnetMaskEdit.TabIndex")));
         this.mSubnetMaskEdit.Visible = ((bool)(resources.GetObject("mSubnetMaskEdit.Visible")));
         // 
         // mStaticIPAddress
         // 
         this.mStaticIPAddress.AccessibleDescription = resources.GetString("mStaticIPAddress.AccessibleDescription");
         this.mStaticIPAddress.AccessibleName = resources.GetString("mStaticIPAddress.AccessibleName");
         this.mStaticIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mStaticIPAddress.Anchor")));
         this.mStaticIPAddress.AutoSize = ((bool)(resources.GetObject("mStaticIPAddress.AutoSize")));
         this.mStaticIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mStaticIPAddress.Dock")));
         this.mStaticIPAddress.Enabled = ((bool)(resources.GetObject("mStaticIPAddress.Enabled")));
         this.mStaticIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("mStaticIPAddress.Font")));
         this.mStaticIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("mStaticIPAddress.Image")));
         this.mStaticIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticIPAddress.ImageAlign")));
         this.mStaticIPAddress.ImageIndex = ((int)(resources.GetObject("mStaticIPAddress.ImageIndex")));
         this.mStaticIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mStaticIPAddress.ImeMode")));
         this.mStaticIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("mStaticIPAddress.Location")));
         this.mStaticIPAddress.Name = "mStaticIPAddress";
         this.mStaticIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mStaticIPAddress.RightToLeft")));
         this.mStaticIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("mStaticIPAddress.Size")));
         this.mStaticIPAddress.TabIndex = ((int)(resources.GetObject("mStaticIPAddress.TabIndex")));
         this.mStaticIPAddress.Text = resources.GetString("mStaticIPAddress.Text");
         this.mStaticIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticIPAddress.TextAlign")));
         this.mStaticIPAddress.Visible = ((bool)(resources.GetObject("mStaticIPAddress.Visible")));
         // 
         // mStaticGateway
         // 
         this.mStaticGateway.AccessibleDescription = resources.GetString("mStaticGateway.AccessibleDescription");
         this.mStaticGateway.AccessibleName = resources.GetString("mStaticGateway.AccessibleName");
         this.mStaticGateway.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mStaticGateway.Anchor")));
         this.mStaticGateway.AutoSize = ((bool)(resources.GetObject("mStaticGateway.AutoSize")));
         this.mStaticGateway.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mStaticGateway.Dock")));
         this.mStaticGateway.Enabled = ((bool)(resources.GetObject("mStaticGateway.Enabled")));
         this.mStaticGateway.Font = ((System.Drawing.Font)(resources.GetObject("mStaticGateway.Font")));
         this.mStaticGateway.Image = ((System.Drawing.Image)(resources.GetObject("mStaticGateway.Image")));
         this.mStaticGateway.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticGateway.ImageAlign")));
         this.mStaticGateway.ImageIndex = ((int)(resources.GetObject("mStaticGateway.ImageIndex")));
         this.mStaticGateway.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mStaticGateway.ImeMode")));
         this.mStaticGateway.Location = ((System.Drawing.Point)(resources.GetObject("mStaticGateway.Location")));
         this.mStaticGateway.Name = "mStaticGateway";
         this.mStaticGateway.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mStaticGateway.RightToLeft")));
         this.mStaticGateway.Size = ((System.Drawing.Size)(resources.GetObject("mStaticGateway.Size")));
         this.mStaticGateway.TabIndex = ((int)(resources.GetObject("mStaticGateway.TabIndex")));
         this.mStaticGateway.Text = resources.GetString("mStaticGateway.Text");
         this.mStaticGateway.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticGateway.TextAlign")));
         this.mStaticGateway.Visible = ((bool)(resources.GetObject("mStaticGateway.Visible")));
         // 
         // mStaticSubnet
         // 
         this.mStaticSubnet.AccessibleDescription = resources.GetString("mStaticSubnet.AccessibleDescription");
         this.mStaticSubnet.AccessibleName = resources.GetString("mStaticSubnet.AccessibleName");
         this.mStaticSubnet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mStaticSubnet.Anchor")));
         this.mStaticSubnet.AutoSize = ((bool)(resources.GetObject("mStaticSubnet.AutoSize")));
         this.mStaticSubnet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mStaticSubnet.Dock")));
         this.mStaticSubnet.Enabled = ((bool)(resources.GetObject("mStaticSubnet.Enabled")));
         this.mStaticSubnet.Font = ((System.Drawing.Font)(resources.GetObject("mStaticSubnet.Font")));
         this.mStaticSubnet.Image = ((System.Drawing.Image)(resources.GetObject("mStaticSubnet.Image")));
         this.mStaticSubnet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticSubnet.ImageAlign")));
         this.mStaticSubnet.ImageIndex = ((int)(resources.GetObject("mStaticSubnet.ImageIndex")));
         this.mStaticSubnet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mStaticSubnet.ImeMode")));
         this.mStaticSubnet.Location = ((System.Drawing.Point)(resources.GetObject("mStaticSubnet.Location")));
         this.mStaticSubnet.Name = "mStaticSubnet";
         this.mStaticSubnet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mStaticSubnet.RightToLeft")));
         this.mStaticSubnet.Size = ((System.Drawing.Size)(resources.GetObject("mStaticSubnet.Size")));
         this.mStaticSubnet.TabIndex = ((int)(resources.GetObject("mStaticSubnet.TabIndex")));
         this.mStaticSubnet.Text = resources.GetString("mStaticSubnet.Text");
         this.mStaticSubnet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mStaticSubnet.TextAlign")));
         this.mStaticSubnet.Visible = ((bool)(resources.GetObject("mStaticSubnet.Visible")));
         // 
         // mIPAddressEdit
         // 
         this.mIPAddressEdit.AccessibleDescription = resources.GetString("mIPAddressEdit.AccessibleDescription");
         this.mIPAddressEdit.AccessibleName = resources.GetString("mIPAddressEdit.AccessibleName");
         this.mIPAddressEdit.Address = -1;
         this.mIPAddressEdit.AddressString = "";
         this.mIPAddressEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mIPAddressEdit.Anchor")));
         this.mIPAddressEdit.AutoScroll = ((bool)(resources.GetObject("mIPAddressEdit.AutoScroll")));
         this.mIPAddressEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mIPAddressEdit.AutoScrollMargin")));
         this.mIPAddressEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mIPAddressEdit.AutoScrollMinSize")));
         this.mIPAddressEdit.BackColor = System.Drawing.Color.White;
         this.mIPAddressEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mIPAddressEdit.BackgroundImage")));
         this.mIPAddressEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mIPAddressEdit.Dock")));
         this.mIPAddressEdit.Enabled = ((bool)(resources.GetObject("mIPAddressEdit.Enabled")));
         this.mIPAddressEdit.Font = ((System.Drawing.Font)(resources.GetObject("mIPAddressEdit.Font")));
         this.mIPAddressEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mIPAddressEdit.ImeMode")));
         this.mIPAddressEdit.Location = ((System.Drawing.Point)(resources.GetObject("mIPAddressEdit.Location")));
         this.mIPAddressEdit.Name = "mIPAddressEdit";
         this.mIPAddressEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mIPAddressEdit.RightToLeft")));
         this.mIPAddressEdit.Size = ((System.Drawing.Size)(resources.GetObject("mIPAddressEdit.Size")));
         this.mIPAddressEdit.TabIndex = ((int)(resources.GetObject("mIPAddressEdit.TabIndex")));
         this.mIPAddressEdit.Visible = ((bool)(resources.GetObject("mIPAddressEdit.Visible")));
         // 
         // FormConfigureTCPIPProperties
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mBackgroundPanel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormConfigureTCPIPProperties";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Controls.SetChildIndex(this.mBackgroundPanel, 0);
         this.mBackgroundPanel.ResumeLayout(false);
         this.mFixedIPGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);

		}

		private void mAutoIPRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons share mBackgroundPanel and so are mutually exclusive. The
			// fixed-address fields are therefore enabled exactly when the automatic option is
			// cleared.
			bool enabled = !mAutoIPRadioButton.Checked;
			mStaticIPAddress.Enabled = enabled;
			mStaticSubnet.Enabled = enabled;
			mStaticGateway.Enabled = enabled;
			mIPAddressEdit.Enabled = enabled;
			mSubnetMaskEdit.Enabled = enabled;
			mDefaultGatewayEdit.Enabled = enabled;
		}
		#endregion

      private EvteTo.CustomControls.PanelEx mBackgroundPanel;
      private RadioButton mAutoIPRadioButton;
      private RadioButton mFixedIPRadioButton;
      private GroupBox mFixedIPGroupBox;
      private Label mStaticIPAddress;
      private Label mStaticGateway;
      private Label mStaticSubnet;
      private EvteTo.CustomControls.IPAddressEdit mIPAddressEdit;
      private EvteTo.CustomControls.IPAddressEdit mDefaultGatewayEdit;
      private EvteTo.CustomControls.IPAddressEdit mSubnetMaskEdit;
      private System.ComponentModel.IContainer components;



		#endregion
	}
}
