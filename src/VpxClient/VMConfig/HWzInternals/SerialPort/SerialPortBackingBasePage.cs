/*
 * Supplies the shared part of each serial port backing page: a device status group with a
 * connect-at-power-on check box, and an I/O mode group with a label and a yield-CPU check box, all
 * laid out from this class's resources. On load, both check boxes are bound through the wizard's
 * GUI mediator to the matching switches on the port being edited, so derived pages add only their
 * own backing controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.SerialPort {
   /// <summary>
   /// This is the base for all serial port backings.  It contains the
   /// common controls for connect at power on and yielding the CPU on poll.
   /// </summary>
   internal class SerialPortBackingBasePage : SerialPortPageBase {
      /// <summary>
      /// Protected so that derived pages can reposition these controls and re-apply their own
      /// resources to them.
      /// </summary>
      protected System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
   	protected System.Windows.Forms.Label staticLabelIoMode;
      protected System.Windows.Forms.CheckBox mCheckBoxYieldCpu;
   	protected System.Windows.Forms.GroupBox staticGroupBoxDeviceStatus;
   	protected System.Windows.Forms.GroupBox staticGroupBoxIoMode;
   
       private System.ComponentModel.IContainer components = null;
    
       public SerialPortBackingBasePage() {
          InitializeComponent();
       }
       
       public SerialPortBackingBasePage(TocWizard myBoss) :
         base(myBoss) {
            InitializeComponent();
       }

      protected override void OnLoad(System.EventArgs e) {
         base.OnLoad (e);     
         // Binding is skipped if either the mediator or the port is missing, leaving both check
         // boxes at their designer state.
         if (GuiMediator != null && Port != null) {
            GuiMediator.Bind(Port.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);
            GuiMediator.Bind(Port.YieldCpuOnPollSwitch, mCheckBoxYieldCpu);
         }
      }
    
       protected override void Dispose(bool disposing) {
          if(disposing) {
             if(components != null) {
                components.Dispose();
             }
          }
          base.Dispose(disposing);
       }
    
       #region Windows Form Designer generated code
       private void InitializeComponent() {
      	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialPortBackingBasePage));
      	this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
      	this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
      	this.staticGroupBoxIoMode = new System.Windows.Forms.GroupBox();
      	this.staticLabelIoMode = new System.Windows.Forms.Label();
      	this.mCheckBoxYieldCpu = new System.Windows.Forms.CheckBox();
      	this.staticGroupBoxDeviceStatus.SuspendLayout();
      	this.staticGroupBoxIoMode.SuspendLayout();
      	this.SuspendLayout();
      	// 
      	// staticGroupBoxDeviceStatus
      	// 
      	this.staticGroupBoxDeviceStatus.AccessibleDescription = resources.GetString("staticGroupBoxDeviceStatus.AccessibleDescription");
      	this.staticGroupBoxDeviceStatus.AccessibleName = resources.GetString("staticGroupBoxDeviceStatus.AccessibleName");
      	this.staticGroupBoxDeviceStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxDeviceStatus.Anchor")));
      	this.staticGroupBoxDeviceStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxDeviceStatus.BackgroundImage")));
      	this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
      	this.staticGroupBoxDeviceStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxDeviceStatus.Dock")));
      	this.staticGroupBoxDeviceStatus.Enabled = ((bool)(resources.GetObject("staticGroupBoxDeviceStatus.Enabled")));
      	this.staticGroupBoxDeviceStatus.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxDeviceStatus.Font")));
      	this.staticGroupBoxDeviceStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxDeviceStatus.ImeMode")));
      	this.staticGroupBoxDeviceStatus.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxDeviceStatus.Location")));
      	this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
      	this.staticGroupBoxDeviceStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxDeviceStatus.RightToLeft")));
      	this.staticGroupBoxDeviceStatus.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxDeviceStatus.Size")));
      	this.staticGroupBoxDeviceStatus.TabIndex = ((int)(resources.GetObject("staticGroupBoxDeviceStatus.TabIndex")));
      	this.staticGroupBoxDeviceStatus.TabStop = false;
      	this.staticGroupBoxDeviceStatus.Text = resources.GetString("staticGroupBoxDeviceStatus.Text");
      	this.staticGroupBoxDeviceStatus.Visible = ((bool)(resources.GetObject("staticGroupBoxDeviceStatus.Visible")));
      	// 
      	// mCheckBoxConnectAtPowerOn
      	// 
      	this.mCheckBoxConnectAtPowerOn.AccessibleDescription = resources.GetString("mCheckBoxConnectAtPowerOn.AccessibleDescription");
      	this.mCheckBoxConnectAtPowerOn.AccessibleName = resources.GetString("mCheckBoxConnectAtPowerOn.AccessibleName");
      	this.mCheckBoxConnectAtPowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxConnectAtPowerOn.Anchor")));
      	this.mCheckBoxConnectAtPowerOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxConnectAtPowerOn.Appearance")));
      	this.mCheckBoxConnectAtPowerOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.BackgroundImage")));
      	this.mCheckBoxConnectAtPowerOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.CheckAlign")));
      	this.mCheckBoxConnectAtPowerOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.Dock")));
      	this.mCheckBoxConnectAtPowerOn.Enabled = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Enabled")));
      	this.mCheckBoxConnectAtPowerOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.FlatStyle")));
      	this.mCheckBoxConnectAtPowerOn.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxConnectAtPowerOn.Font")));
      	this.mCheckBoxConnectAtPowerOn.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.Image")));
      	this.mCheckBoxConnectAtPowerOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageAlign")));
      	this.mCheckBoxConnectAtPowerOn.ImageIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageIndex")));
      	this.mCheckBoxConnectAtPowerOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImeMode")));
      	this.mCheckBoxConnectAtPowerOn.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxConnectAtPowerOn.Location")));
      	this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
      	this.mCheckBoxConnectAtPowerOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxConnectAtPowerOn.RightToLeft")));
      	this.mCheckBoxConnectAtPowerOn.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxConnectAtPowerOn.Size")));
      	this.mCheckBoxConnectAtPowerOn.TabIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.TabIndex")));
      	this.mCheckBoxConnectAtPowerOn.Text = resources.GetString("mCheckBoxConnectAtPowerOn.Text");
      	this.mCheckBoxConnectAtPowerOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.TextAlign")));
      	this.mCheckBoxConnectAtPowerOn.Visible = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Visible")));
      	// 
      	// staticGroupBoxIoMode
      	// 
      	this.staticGroupBoxIoMode.AccessibleDescription = resources.GetString("staticGroupBoxIoMode.AccessibleDescription");
      	this.staticGroupBoxIoMode.AccessibleName = resources.GetString("staticGroupBoxIoMode.AccessibleName");
      	this.staticGroupBoxIoMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxIoMode.Anchor")));
      	this.staticGroupBoxIoMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxIoMode.BackgroundImage")));
      	this.staticGroupBoxIoMode.Controls.Add(this.staticLabelIoMode);
      	this.staticGroupBoxIoMode.Controls.Add(this.mCheckBoxYieldCpu);
      	this.staticGroupBoxIoMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxIoMode.Dock")));
      	this.staticGroupBoxIoMode.Enabled = ((bool)(resources.GetObject("staticGroupBoxIoMode.Enabled")));
      	this.staticGroupBoxIoMode.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxIoMode.Font")));
      	this.staticGroupBoxIoMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxIoMode.ImeMode")));
      	this.staticGroupBoxIoMode.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxIoMode.Location")));
      	this.staticGroupBoxIoMode.Name = "staticGroupBoxIoMode";
      	this.staticGroupBoxIoMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxIoMode.RightToLeft")));
      	this.staticGroupBoxIoMode.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxIoMode.Size")));
      	this.staticGroupBoxIoMode.TabIndex = ((int)(resources.GetObject("staticGroupBoxIoMode.TabIndex")));
      	this.staticGroupBoxIoMode.TabStop = false;
      	this.staticGroupBoxIoMode.Text = resources.GetString("staticGroupBoxIoMode.Text");
      	this.staticGroupBoxIoMode.Visible = ((bool)(resources.GetObject("staticGroupBoxIoMode.Visible")));
      	// 
      	// staticLabelIoMode
      	// 
      	this.staticLabelIoMode.AccessibleDescription = resources.GetString("staticLabelIoMode.AccessibleDescription");
      	this.staticLabelIoMode.AccessibleName = resources.GetString("staticLabelIoMode.AccessibleName");
      	this.staticLabelIoMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelIoMode.Anchor")));
      	this.staticLabelIoMode.AutoSize = ((bool)(resources.GetObject("staticLabelIoMode.AutoSize")));
      	this.staticLabelIoMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelIoMode.Dock")));
      	this.staticLabelIoMode.Enabled = ((bool)(resources.GetObject("staticLabelIoMode.Enabled")));
      	this.staticLabelIoMode.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelIoMode.Font")));
      	this.staticLabelIoMode.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelIoMode.Image")));
      	this.staticLabelIoMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelIoMode.ImageAlign")));
      	this.staticLabelIoMode.ImageIndex = ((int)(resources.GetObject("staticLabelIoMode.ImageIndex")));
      	this.staticLabelIoMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelIoMode.ImeMode")));
      	this.staticLabelIoMode.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelIoMode.Location")));
      	this.staticLabelIoMode.Name = "staticLabelIoMode";
      	this.staticLabelIoMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelIoMode.RightToLeft")));
      	this.staticLabelIoMode.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelIoMode.Size")));
      	this.staticLabelIoMode.TabIndex = ((int)(resources.GetObject("staticLabelIoMode.TabIndex")));
      	this.staticLabelIoMode.Text = resources.GetString("staticLabelIoMode.Text");
      	this.staticLabelIoMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelIoMode.TextAlign")));
      	this.staticLabelIoMode.Visible = ((bool)(resources.GetObject("staticLabelIoMode.Visible")));
      	// 
      	// mCheckBoxYieldCpu
      	// 
      	this.mCheckBoxYieldCpu.AccessibleDescription = resources.GetString("mCheckBoxYieldCpu.AccessibleDescription");
      	this.mCheckBoxYieldCpu.AccessibleName = resources.GetString("mCheckBoxYieldCpu.AccessibleName");
      	this.mCheckBoxYieldCpu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxYieldCpu.Anchor")));
      	this.mCheckBoxYieldCpu.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxYieldCpu.Appearance")));
      	this.mCheckBoxYieldCpu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxYieldCpu.BackgroundImage")));
      	this.mCheckBoxYieldCpu.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxYieldCpu.CheckAlign")));
      	this.mCheckBoxYieldCpu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxYieldCpu.Dock")));
      	this.mCheckBoxYieldCpu.Enabled = ((bool)(resources.GetObject("mCheckBoxYieldCpu.Enabled")));
      	this.mCheckBoxYieldCpu.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxYieldCpu.FlatStyle")));
      	this.mCheckBoxYieldCpu.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxYieldCpu.Font")));
      	this.mCheckBoxYieldCpu.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxYieldCpu.Image")));
      	this.mCheckBoxYieldCpu.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxYieldCpu.ImageAlign")));
      	this.mCheckBoxYieldCpu.ImageIndex = ((int)(resources.GetObject("mCheckBoxYieldCpu.ImageIndex")));
      	this.mCheckBoxYieldCpu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxYieldCpu.ImeMode")));
      	this.mCheckBoxYieldCpu.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxYieldCpu.Location")));
      	this.mCheckBoxYieldCpu.Name = "mCheckBoxYieldCpu";
      	this.mCheckBoxYieldCpu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxYieldCpu.RightToLeft")));
      	this.mCheckBoxYieldCpu.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxYieldCpu.Size")));
      	this.mCheckBoxYieldCpu.TabIndex = ((int)(resources.GetObject("mCheckBoxYieldCpu.TabIndex")));
      	this.mCheckBoxYieldCpu.Text = resources.GetString("mCheckBoxYieldCpu.Text");
      	this.mCheckBoxYieldCpu.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxYieldCpu.TextAlign")));
      	this.mCheckBoxYieldCpu.Visible = ((bool)(resources.GetObject("mCheckBoxYieldCpu.Visible")));
      	// 
      	// SerialPortBackingBasePage
      	// 
      	this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      	this.AccessibleName = resources.GetString("$this.AccessibleName");
      	this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      	this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      	this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      	this.Controls.Add(this.staticGroupBoxDeviceStatus);
      	this.Controls.Add(this.staticGroupBoxIoMode);
      	this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      	this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      	this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      	this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      	this.Name = "SerialPortBackingBasePage";
      	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      	this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      	this.staticGroupBoxDeviceStatus.ResumeLayout(false);
      	this.staticGroupBoxIoMode.ResumeLayout(false);
      	this.ResumeLayout(false);
      
      }
      #endregion
      
    }
}
