/*
 * A wizard page for a virtual floppy device: the user picks its location (client or host), the
 * drive and whether it connects at power-on. OnLoad binds the drive combo box, the power-on check
 * box and the two location radio buttons to the VirtualFloppyBuilder through GuiMediator. When a
 * radio button changes, ReBindDiskDrivesComboBox switches the combo box between the client and
 * host drive lists. Each change of the builder's location switch resets the power-on box. Text
 * typed for a client drive is added to the client list when the combo box validates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.ControlBinding;


namespace VpxClient.VMConfig.HWzInternals.FloppyDisk
{
    /// <summary>
    /// Wizard page for a floppy drive's location, drive and power-on setting. Its device builder
    /// must be a VirtualFloppyBuilder, or the casts below throw InvalidCastException.
    /// </summary>
    internal class FloppyDiskDrivePage : HWzBasePage
      {
        #region Fields
        /// <summary>
        /// Set in OnLoad and reused by ReBindDiskDrivesComboBox. It is null before OnLoad, so a
        /// rebind that runs earlier would throw.
        /// </summary>
        private IComboBoxBinder mDiskDrivesBinder;
        private System.Windows.Forms.GroupBox staticGroupBoxDeviceStatus;
        private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
        private System.Windows.Forms.GroupBox staticGroupBoxDiskDrives;
        private System.Windows.Forms.Label staticLabelTitle;
        private System.Windows.Forms.GroupBox staticGroupBoxDeviceLocation;
        private System.Windows.Forms.RadioButton mRadioButtonHost;
        private System.Windows.Forms.RadioButton mRadioButtonClient;
        private System.Windows.Forms.Label staticLabelLocation;
        private System.Windows.Forms.ComboBox mComboBoxDrives;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors & Destructor (public, protected, internal)
        /// <summary>
        /// Parameterless form for the designer. Strings, help context and boss are left unset.
        /// </summary>
        public FloppyDiskDrivePage()
          {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
          }


        /// <summary>
        /// Disposes the designer's component container before the base control, and only when
        /// called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
          {
            if (disposing)
              {
                if (components != null)
                  {
                    components.Dispose();
                  }
              }
            base.Dispose(disposing);
          }


        /// <summary>
        /// Strings are loaded after InitializeComponent, and the help key is set last; both are
        /// fields the base page reads.
        /// </summary>
        public FloppyDiskDrivePage(TocWizard myBoss)
          : base(myBoss)
          {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            LoadStrings();
            // Help context key for this page.
            mPageContextID = "IDH_ADDHW_FLOPPY";
          }
        #endregion

        #region Methods (private, public, protected, internal)

        /// <summary>
        /// Fills the title, subtitle and table-of-contents text the base page shows, using keys in
        /// the localized resources.
        /// </summary>
        private void LoadStrings()
          {
            this.mTitle = Resource.GetString("HWz.FloppyDiskDrivePage.Title");
            this.mSubtitle = Resource.GetString("HWz.FloppyDiskDrivePage.SubTitle");
            this.mTocEntry = Resource.GetString("HWz.FloppyDiskDrivePage.TocEntry");
          }
        #endregion
        #region Methods (private, public, protected, internal)
        /// <summary>
        /// Every layout, text and accessibility value is read by name from the page's resources, so
        /// a localized resource set can change any of them. Layout stays suspended until all
        /// controls are added. Three handlers are wired here: power-on CheckedChanged, drives
        /// Validating and both radio buttons' CheckedChanged.
        /// </summary>
        private void InitializeComponent()
          {
                  System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FloppyDiskDrivePage));
            this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
            this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
            this.staticGroupBoxDiskDrives = new System.Windows.Forms.GroupBox();
            this.mComboBoxDrives = new System.Windows.Forms.ComboBox();
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.staticGroupBoxDeviceLocation = new System.Windows.Forms.GroupBox();
            this.mRadioButtonHost = new System.Windows.Forms.RadioButton();
            this.mRadioButtonClient = new System.Windows.Forms.RadioButton();
            this.staticLabelLocation = new System.Windows.Forms.Label();
            this.staticGroupBoxDeviceStatus.SuspendLayout();
            this.staticGroupBoxDiskDrives.SuspendLayout();
            this.staticGroupBoxDeviceLocation.SuspendLayout();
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
            this.mCheckBoxConnectAtPowerOn.CheckedChanged += new System.EventHandler(this.mCheckBoxConnectAtPowerOn_CheckedChanged);
            // 
            // staticGroupBoxDiskDrives
            // 
            this.staticGroupBoxDiskDrives.AccessibleDescription = resources.GetString("staticGroupBoxDiskDrives.AccessibleDescription");
            this.staticGroupBoxDiskDrives.AccessibleName = resources.GetString("staticGroupBoxDiskDrives.AccessibleName");
            this.staticGroupBoxDiskDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxDiskDrives.Anchor")));
            this.staticGroupBoxDiskDrives.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxDiskDrives.BackgroundImage")));
            this.staticGroupBoxDiskDrives.Controls.Add(this.mComboBoxDrives);
            this.staticGroupBoxDiskDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxDiskDrives.Dock")));
            this.staticGroupBoxDiskDrives.Enabled = ((bool)(resources.GetObject("staticGroupBoxDiskDrives.Enabled")));
            this.staticGroupBoxDiskDrives.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxDiskDrives.Font")));
            this.staticGroupBoxDiskDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxDiskDrives.ImeMode")));
            this.staticGroupBoxDiskDrives.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxDiskDrives.Location")));
            this.staticGroupBoxDiskDrives.Name = "staticGroupBoxDiskDrives";
            this.staticGroupBoxDiskDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxDiskDrives.RightToLeft")));
            this.staticGroupBoxDiskDrives.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxDiskDrives.Size")));
            this.staticGroupBoxDiskDrives.TabIndex = ((int)(resources.GetObject("staticGroupBoxDiskDrives.TabIndex")));
            this.staticGroupBoxDiskDrives.TabStop = false;
            this.staticGroupBoxDiskDrives.Text = resources.GetString("staticGroupBoxDiskDrives.Text");
            this.staticGroupBoxDiskDrives.Visible = ((bool)(resources.GetObject("staticGroupBoxDiskDrives.Visible")));
            // 
            // mComboBoxDrives
            // 
            this.mComboBoxDrives.AccessibleDescription = resources.GetString("mComboBoxDrives.AccessibleDescription");
            this.mComboBoxDrives.AccessibleName = resources.GetString("mComboBoxDrives.AccessibleName");
            this.mComboBoxDrives.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mComboBoxDrives.Anchor")));
            this.mComboBoxDrives.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mComboBoxDrives.BackgroundImage")));
            this.mComboBoxDrives.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mComboBoxDrives.Dock")));
            this.mComboBoxDrives.Enabled = ((bool)(resources.GetObject("mComboBoxDrives.Enabled")));
            this.mComboBoxDrives.Font = ((System.Drawing.Font)(resources.GetObject("mComboBoxDrives.Font")));
            this.mComboBoxDrives.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mComboBoxDrives.ImeMode")));
            this.mComboBoxDrives.IntegralHeight = ((bool)(resources.GetObject("mComboBoxDrives.IntegralHeight")));
            this.mComboBoxDrives.ItemHeight = ((int)(resources.GetObject("mComboBoxDrives.ItemHeight")));
            this.mComboBoxDrives.Location = ((System.Drawing.Point)(resources.GetObject("mComboBoxDrives.Location")));
            this.mComboBoxDrives.MaxDropDownItems = ((int)(resources.GetObject("mComboBoxDrives.MaxDropDownItems")));
            this.mComboBoxDrives.MaxLength = ((int)(resources.GetObject("mComboBoxDrives.MaxLength")));
            this.mComboBoxDrives.Name = "mComboBoxDrives";
            this.mComboBoxDrives.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mComboBoxDrives.RightToLeft")));
            this.mComboBoxDrives.Size = ((System.Drawing.Size)(resources.GetObject("mComboBoxDrives.Size")));
            this.mComboBoxDrives.TabIndex = ((int)(resources.GetObject("mComboBoxDrives.TabIndex")));
            this.mComboBoxDrives.Text = resources.GetString("mComboBoxDrives.Text");
            this.mComboBoxDrives.Visible = ((bool)(resources.GetObject("mComboBoxDrives.Visible")));
            this.mComboBoxDrives.Validating += new System.ComponentModel.CancelEventHandler(this.mComboBoxDrives_Validating);
            // 
            // staticLabelTitle
            // 
            this.staticLabelTitle.AccessibleDescription = resources.GetString("staticLabelTitle.AccessibleDescription");
            this.staticLabelTitle.AccessibleName = resources.GetString("staticLabelTitle.AccessibleName");
            this.staticLabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelTitle.Anchor")));
            this.staticLabelTitle.AutoSize = ((bool)(resources.GetObject("staticLabelTitle.AutoSize")));
            this.staticLabelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelTitle.Dock")));
            this.staticLabelTitle.Enabled = ((bool)(resources.GetObject("staticLabelTitle.Enabled")));
            this.staticLabelTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelTitle.Font")));
            this.staticLabelTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelTitle.Image")));
            this.staticLabelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.ImageAlign")));
            this.staticLabelTitle.ImageIndex = ((int)(resources.GetObject("staticLabelTitle.ImageIndex")));
            this.staticLabelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelTitle.ImeMode")));
            this.staticLabelTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelTitle.Location")));
            this.staticLabelTitle.Name = "staticLabelTitle";
            this.staticLabelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelTitle.RightToLeft")));
            this.staticLabelTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelTitle.Size")));
            this.staticLabelTitle.TabIndex = ((int)(resources.GetObject("staticLabelTitle.TabIndex")));
            this.staticLabelTitle.Text = resources.GetString("staticLabelTitle.Text");
            this.staticLabelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.TextAlign")));
            this.staticLabelTitle.Visible = ((bool)(resources.GetObject("staticLabelTitle.Visible")));
            // 
            // staticGroupBoxDeviceLocation
            // 
            this.staticGroupBoxDeviceLocation.AccessibleDescription = resources.GetString("staticGroupBoxDeviceLocation.AccessibleDescription");
            this.staticGroupBoxDeviceLocation.AccessibleName = resources.GetString("staticGroupBoxDeviceLocation.AccessibleName");
            this.staticGroupBoxDeviceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxDeviceLocation.Anchor")));
            this.staticGroupBoxDeviceLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxDeviceLocation.BackgroundImage")));
            this.staticGroupBoxDeviceLocation.Controls.Add(this.mRadioButtonHost);
            this.staticGroupBoxDeviceLocation.Controls.Add(this.mRadioButtonClient);
            this.staticGroupBoxDeviceLocation.Controls.Add(this.staticLabelLocation);
            this.staticGroupBoxDeviceLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxDeviceLocation.Dock")));
            this.staticGroupBoxDeviceLocation.Enabled = ((bool)(resources.GetObject("staticGroupBoxDeviceLocation.Enabled")));
            this.staticGroupBoxDeviceLocation.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxDeviceLocation.Font")));
            this.staticGroupBoxDeviceLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxDeviceLocation.ImeMode")));
            this.staticGroupBoxDeviceLocation.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxDeviceLocation.Location")));
            this.staticGroupBoxDeviceLocation.Name = "staticGroupBoxDeviceLocation";
            this.staticGroupBoxDeviceLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxDeviceLocation.RightToLeft")));
            this.staticGroupBoxDeviceLocation.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxDeviceLocation.Size")));
            this.staticGroupBoxDeviceLocation.TabIndex = ((int)(resources.GetObject("staticGroupBoxDeviceLocation.TabIndex")));
            this.staticGroupBoxDeviceLocation.TabStop = false;
            this.staticGroupBoxDeviceLocation.Text = resources.GetString("staticGroupBoxDeviceLocation.Text");
            this.staticGroupBoxDeviceLocation.Visible = ((bool)(resources.GetObject("staticGroupBoxDeviceLocation.Visible")));
            // 
            // mRadioButtonHost
            // 
            this.mRadioButtonHost.AccessibleDescription = resources.GetString("mRadioButtonHost.AccessibleDescription");
            this.mRadioButtonHost.AccessibleName = resources.GetString("mRadioButtonHost.AccessibleName");
            this.mRadioButtonHost.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonHost.Anchor")));
            this.mRadioButtonHost.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonHost.Appearance")));
            this.mRadioButtonHost.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonHost.BackgroundImage")));
            this.mRadioButtonHost.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonHost.CheckAlign")));
            this.mRadioButtonHost.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonHost.Dock")));
            this.mRadioButtonHost.Enabled = ((bool)(resources.GetObject("mRadioButtonHost.Enabled")));
            this.mRadioButtonHost.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonHost.FlatStyle")));
            this.mRadioButtonHost.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonHost.Font")));
            this.mRadioButtonHost.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonHost.Image")));
            this.mRadioButtonHost.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonHost.ImageAlign")));
            this.mRadioButtonHost.ImageIndex = ((int)(resources.GetObject("mRadioButtonHost.ImageIndex")));
            this.mRadioButtonHost.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonHost.ImeMode")));
            this.mRadioButtonHost.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonHost.Location")));
            this.mRadioButtonHost.Name = "mRadioButtonHost";
            this.mRadioButtonHost.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonHost.RightToLeft")));
            this.mRadioButtonHost.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonHost.Size")));
            this.mRadioButtonHost.TabIndex = ((int)(resources.GetObject("mRadioButtonHost.TabIndex")));
            this.mRadioButtonHost.Text = resources.GetString("mRadioButtonHost.Text");
            this.mRadioButtonHost.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonHost.TextAlign")));
            this.mRadioButtonHost.Visible = ((bool)(resources.GetObject("mRadioButtonHost.Visible")));
            this.mRadioButtonHost.CheckedChanged += new System.EventHandler(this.mRadioButtonHost_CheckedChanged);
            // 
            // mRadioButtonClient
            // 
            this.mRadioButtonClient.AccessibleDescription = resources.GetString("mRadioButtonClient.AccessibleDescription");
            this.mRadioButtonClient.AccessibleName = resources.GetString("mRadioButtonClient.AccessibleName");
            this.mRadioButtonClient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonClient.Anchor")));
            this.mRadioButtonClient.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonClient.Appearance")));
            this.mRadioButtonClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonClient.BackgroundImage")));
            this.mRadioButtonClient.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonClient.CheckAlign")));
            this.mRadioButtonClient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonClient.Dock")));
            this.mRadioButtonClient.Enabled = ((bool)(resources.GetObject("mRadioButtonClient.Enabled")));
            this.mRadioButtonClient.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonClient.FlatStyle")));
            this.mRadioButtonClient.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonClient.Font")));
            this.mRadioButtonClient.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonClient.Image")));
            this.mRadioButtonClient.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonClient.ImageAlign")));
            this.mRadioButtonClient.ImageIndex = ((int)(resources.GetObject("mRadioButtonClient.ImageIndex")));
            this.mRadioButtonClient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonClient.ImeMode")));
            this.mRadioButtonClient.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonClient.Location")));
            this.mRadioButtonClient.Name = "mRadioButtonClient";
            this.mRadioButtonClient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonClient.RightToLeft")));
            this.mRadioButtonClient.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonClient.Size")));
            this.mRadioButtonClient.TabIndex = ((int)(resources.GetObject("mRadioButtonClient.TabIndex")));
            this.mRadioButtonClient.Text = resources.GetString("mRadioButtonClient.Text");
            this.mRadioButtonClient.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonClient.TextAlign")));
            this.mRadioButtonClient.Visible = ((bool)(resources.GetObject("mRadioButtonClient.Visible")));
            this.mRadioButtonClient.CheckedChanged += new System.EventHandler(this.mRadioButtonClient_CheckedChanged);
            // 
            // staticLabelLocation
            // 
            this.staticLabelLocation.AccessibleDescription = resources.GetString("staticLabelLocation.AccessibleDescription");
            this.staticLabelLocation.AccessibleName = resources.GetString("staticLabelLocation.AccessibleName");
            this.staticLabelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelLocation.Anchor")));
            this.staticLabelLocation.AutoSize = ((bool)(resources.GetObject("staticLabelLocation.AutoSize")));
            this.staticLabelLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelLocation.Dock")));
            this.staticLabelLocation.Enabled = ((bool)(resources.GetObject("staticLabelLocation.Enabled")));
            this.staticLabelLocation.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelLocation.Font")));
            this.staticLabelLocation.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelLocation.Image")));
            this.staticLabelLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelLocation.ImageAlign")));
            this.staticLabelLocation.ImageIndex = ((int)(resources.GetObject("staticLabelLocation.ImageIndex")));
            this.staticLabelLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelLocation.ImeMode")));
            this.staticLabelLocation.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelLocation.Location")));
            this.staticLabelLocation.Name = "staticLabelLocation";
            this.staticLabelLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelLocation.RightToLeft")));
            this.staticLabelLocation.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelLocation.Size")));
            this.staticLabelLocation.TabIndex = ((int)(resources.GetObject("staticLabelLocation.TabIndex")));
            this.staticLabelLocation.Text = resources.GetString("staticLabelLocation.Text");
            this.staticLabelLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelLocation.TextAlign")));
            this.staticLabelLocation.Visible = ((bool)(resources.GetObject("staticLabelLocation.Visible")));
            // 
            // FloppyDiskDrivePage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.staticGroupBoxDeviceLocation);
            this.Controls.Add(this.staticGroupBoxDeviceStatus);
            this.Controls.Add(this.staticGroupBoxDiskDrives);
            this.Controls.Add(this.staticLabelTitle);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "FloppyDiskDrivePage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.staticGroupBoxDeviceStatus.ResumeLayout(false);
            this.staticGroupBoxDiskDrives.ResumeLayout(false);
            this.staticGroupBoxDeviceLocation.ResumeLayout(false);
            this.ResumeLayout(false);

          }
        #endregion

        #region Methods (public, virtual)
        protected override void OnLoad(EventArgs e)
          {
            base.OnLoad(e);
            // The combo box starts bound to the host drives, whatever location is selected. The
            // binder kept here is what ReBindDiskDrivesComboBox later unbinds and rebinds.
            mDiskDrivesBinder = GuiMediator.Bind(
              GetDeviceBuilder().GetHostFloppyDrives(), mComboBoxDrives
              );
            GuiMediator.Bind(GetDeviceBuilder().ConnectAtPowerOnSwitch,
                             mCheckBoxConnectAtPowerOn);
            // The tags carry the location value each radio button stands for, and must be set
            // before the switch is bound to the buttons.
            mRadioButtonClient.Tag = VirtualFloppyBuilder.DeviceLocations.Client;
            mRadioButtonHost.Tag = VirtualFloppyBuilder.DeviceLocations.Host;
            
            // The drives binder is assigned above. If this binding checks a radio button, its
            // CheckedChanged handler calls ReBindDiskDrivesComboBox, which needs that binder to be
            // set already.
            GuiMediator.Bind(GetDeviceBuilder().DeviceLocationSwitch,
                            new RadioButton[] { mRadioButtonClient, mRadioButtonHost }
                            );
            // Subscribed after the bindings so later location changes keep the power-on box in
            // step. The direct call below sets its first state.
            FloppyEditor.DeviceLocationSwitch.ChoiceChanged += 
              new EventHandler(DeviceLocationSwitch_ChoiceChanged);
            UpdatemCheckBoxConnectAtPowerOn();
          }


        /// <summary>
        /// Gives the same cast builder as GetDeviceBuilder. It is used by the handlers that run
        /// after load.
        /// </summary>
        private VirtualFloppyBuilder FloppyEditor
          {
            get
              {
                return (VirtualFloppyBuilder) GetDeviceBuilder();
              }
          }



        /// <summary>
        /// Narrows the base page's builder to VirtualFloppyBuilder. Any other builder type makes
        /// the cast throw.
        /// </summary>
        private VirtualFloppyBuilder GetDeviceBuilder()
          {
            return (VirtualFloppyBuilder) base.GetDeviceBuilder();
          }        
        

        /// <summary>
        /// The check box's state reaches the builder through the binding made in OnLoad, not
        /// through this handler.
        /// </summary>
        private void mCheckBoxConnectAtPowerOn_CheckedChanged(object sender, System.EventArgs e)
          {
          }


        /// <summary>
        /// Always valid; nothing on this page blocks moving on.
        /// </summary>
        public override PageValidationResult ValidateData()
          {
            return PageValidationResult.Success;
          }


        /// <summary>
        /// These three overrides only defer to the base page.
        /// </summary>
        public override void OnBack()
          {
            base.OnBack();            
          }
        public override void OnDevalidate()
          {
            base.OnDevalidate();
          }


        public override void OnActivate()
          {
            base.OnActivate();            
          }


        /// <summary>
        /// Adds no summary entries.
        /// </summary>
        public override void AddSummaryItems(ListView list)
          {
          }

        #endregion        

    
        /// <summary>
        /// Unbinds first so the combo box is never fed by two drive lists at once. If neither radio
        /// button is checked, the box stays unbound.
        /// </summary>
        private void ReBindDiskDrivesComboBox()
          {
            // Checking Binded first means the binder is only asked to unbind when it is bound, for
            // example on the first rebind after a binder was created unbound.
            if (mDiskDrivesBinder.Binded)
              {
                mDiskDrivesBinder.Unbind();
              }

            if (mRadioButtonClient.Checked)
              {
                mDiskDrivesBinder.Bind(mComboBoxDrives,
                    FloppyEditor.GetClientFloppyDrives()
                    );
                // The client drive box uses the editable DropDown style so a drive name not in the
                // list can be typed; the Validating handler then adds it. Host drives use
                // DropDownList, which allows only listed entries.
                mComboBoxDrives.DropDownStyle = ComboBoxStyle.DropDown;
                mComboBoxDrives.Enabled = true;
              }
            else if (mRadioButtonHost.Checked)
              {
                // For host drives the style is set before binding; for client drives it is set
                // after. Keep this order if the binder reads the style when it binds.
                mComboBoxDrives.DropDownStyle = ComboBoxStyle.DropDownList;
                mDiskDrivesBinder.Bind(mComboBoxDrives,
                    FloppyEditor.GetHostFloppyDrives()
                    );
                mComboBoxDrives.Enabled = true;

              }
          }

        /// <summary>
        /// Switching location changes both buttons' Checked state, so both handlers can run for one
        /// switch. Each call binds the list of whichever button is checked at that moment.
        /// </summary>
        private void mRadioButtonClient_CheckedChanged(object sender, EventArgs e)
          {
            ReBindDiskDrivesComboBox();
          }

        private void mRadioButtonHost_CheckedChanged(object sender, EventArgs e)
          {
            ReBindDiskDrivesComboBox();
          }

        /// <summary>
        /// Only client-located drives add the typed text to the client drive list and select it.
        /// Host drives are kept to the bound list. The event is never cancelled, so focus always
        /// moves on.
        /// </summary>
        private void mComboBoxDrives_Validating(object sender, System.ComponentModel.CancelEventArgs e)
          {
            // The text goes to Add unchanged, even when it is empty or already in the list. How
            // duplicates are handled is up to the client drive list.
            if (mRadioButtonClient.Checked)
              {
                string driveName = mComboBoxDrives.Text;
                FloppyEditor.GetClientFloppyDrives().Add(driveName);
                FloppyEditor.GetClientFloppyDrives().SelectedItem = driveName;
              }
          }

        private void DeviceLocationSwitch_ChoiceChanged(object sender, 
                                                        EventArgs e)
          {
            UpdatemCheckBoxConnectAtPowerOn();
          }
        /// <summary>
        /// Client location forces the power-on box off and disabled; any other location enables it
        /// and checks it. Each location change overwrites a choice the user made by hand, so a host
        /// drive always starts out connected at power-on.
        /// </summary>
        private void UpdatemCheckBoxConnectAtPowerOn()
          {
            // Reads the builder's DeviceLocation rather than the radio buttons, so the box follows
            // the builder even when the location changes outside this page's controls.
            if (VirtualFloppyBuilder.DeviceLocations.Client ==
                FloppyEditor.DeviceLocation)
              {
                mCheckBoxConnectAtPowerOn.Enabled = false;
                mCheckBoxConnectAtPowerOn.Checked = false;
              }
            else
              {
                mCheckBoxConnectAtPowerOn.Enabled = true;
                mCheckBoxConnectAtPowerOn.Checked = true;
              }
          }

      }
}
