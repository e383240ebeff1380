/*
 * Shows a page with one combo box of logging choices in a group box, with layout, labels and item
 * texts read from resources. The constructor builds the controls and sets the page's title,
 * subtitle, contents entry and help context. Settings must be passed to AttachSettings before the
 * page loads, because OnLoad binds their logging options to the combo box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VCConfig
{
	//VCLoggingOptionsPage
	internal class VCLoggingOptionsPage : VCConfig.VCBasePage
	{
		//GroupBox for Logging data
		private System.Windows.Forms.GroupBox		staticGroupBoxLoggingOptions;
		private System.Windows.Forms.Label			staticLabelTip;
		private System.Windows.Forms.Label			staticLabelOptions;

		/// <summary>
		/// Holds five resource-supplied choices, and OnLoad binds it to mSettings.LoggingOptions.
		/// </summary>
		private System.Windows.Forms.ComboBox		mComboBoxOptions;

		private System.ComponentModel.IContainer components = null;
		private ILoggingSettings					mSettings;

		#region constructors

		/// <summary>
		/// Lods strings in the ctor() to make sure strings are loaded before the OnLoad()
		/// </summary>
		public VCLoggingOptionsPage()
		{
			InitializeComponent();
			LoadStrings();
			mPageContextID = "IDH_PREF_VC_LOGGING";
		}

		public void AttachSettings(ILoggingSettings settings)
		{
			// A null here is checked again in OnLoad, which then leaves the combo box unbound.
			VpxDebug.Assert(null != settings);
			mSettings = settings;
		}

		/// <summary>
		/// Binds the controls with their appropriate data
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			VpxDebug.Assert(null != mSettings);
			// Without settings the combo box keeps only its resource-loaded items and text.
			if(null != mSettings)
			{
				ControlBinder.Bind(mSettings.LoggingOptions, mComboBoxOptions);
			}
		}

		private void LoadStrings()
		{
			mTitle = Resource.GetString("VCWz.LoggingOptionsPage.Title");
			mSubtitle = Resource.GetString("VCWz.LoggingOptionsPage.SubTitle");
			mTocEntry = Resource.GetString("VCWz.LoggingOptionsPage.TocEntry");
			// This page supplies no summary text, unlike the title fields above.
			mSummaryOption = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs whether or not disposing is true; only releasing the container
			// depends on it.
			base.Dispose(disposing);
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VCLoggingOptionsPage));
			this.staticGroupBoxLoggingOptions = new System.Windows.Forms.GroupBox();
			this.mComboBoxOptions = new System.Windows.Forms.ComboBox();
			this.staticLabelOptions = new System.Windows.Forms.Label();
			this.staticLabelTip = new System.Windows.Forms.Label();
			this.staticGroupBoxLoggingOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticGroupBoxLoggingOptions
			// 
			this.staticGroupBoxLoggingOptions.AccessibleDescription = ((string)(resources.GetObject("staticGroupBoxLoggingOptions.AccessibleDescription")));
			this.staticGroupBoxLoggingOptions.AccessibleName = ((string)(resources.GetObject("staticGroupBoxLoggingOptions.AccessibleName")));
			this.staticGroupBoxLoggingOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxLoggingOptions.Anchor")));
			this.staticGroupBoxLoggingOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxLoggingOptions.BackgroundImage")));
			this.staticGroupBoxLoggingOptions.Controls.Add(this.mComboBoxOptions);
			this.staticGroupBoxLoggingOptions.Controls.Add(this.staticLabelOptions);
			this.staticGroupBoxLoggingOptions.Controls.Add(this.staticLabelTip);
			this.staticGroupBoxLoggingOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxLoggingOptions.Dock")));
			this.staticGroupBoxLoggingOptions.Enabled = ((bool)(resources.GetObject("staticGroupBoxLoggingOptions.Enabled")));
			this.staticGroupBoxLoggingOptions.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxLoggingOptions.Font")));
			this.staticGroupBoxLoggingOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxLoggingOptions.ImeMode")));
			this.staticGroupBoxLoggingOptions.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxLoggingOptions.Location")));
			this.staticGroupBoxLoggingOptions.Name = "staticGroupBoxLoggingOptions";
			this.staticGroupBoxLoggingOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxLoggingOptions.RightToLeft")));
			this.staticGroupBoxLoggingOptions.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxLoggingOptions.Size")));
			this.staticGroupBoxLoggingOptions.TabIndex = ((int)(resources.GetObject("staticGroupBoxLoggingOptions.TabIndex")));
			this.staticGroupBoxLoggingOptions.TabStop = false;
			this.staticGroupBoxLoggingOptions.Text = resources.GetString("staticGroupBoxLoggingOptions.Text");
			this.staticGroupBoxLoggingOptions.Visible = ((bool)(resources.GetObject("staticGroupBoxLoggingOptions.Visible")));
			// 
			// mComboBoxOptions
			// 
			this.mComboBoxOptions.AccessibleDescription = ((string)(resources.GetObject("mComboBoxOptions.AccessibleDescription")));
			this.mComboBoxOptions.AccessibleName = ((string)(resources.GetObject("mComboBoxOptions.AccessibleName")));
			this.mComboBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mComboBoxOptions.Anchor")));
			this.mComboBoxOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mComboBoxOptions.BackgroundImage")));
			this.mComboBoxOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mComboBoxOptions.Dock")));
			this.mComboBoxOptions.Enabled = ((bool)(resources.GetObject("mComboBoxOptions.Enabled")));
			this.mComboBoxOptions.Font = ((System.Drawing.Font)(resources.GetObject("mComboBoxOptions.Font")));
			this.mComboBoxOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mComboBoxOptions.ImeMode")));
			this.mComboBoxOptions.IntegralHeight = ((bool)(resources.GetObject("mComboBoxOptions.IntegralHeight")));
			this.mComboBoxOptions.ItemHeight = ((int)(resources.GetObject("mComboBoxOptions.ItemHeight")));
			this.mComboBoxOptions.Items.AddRange(new object[] {
				resources.GetString("mComboBoxOptions.Items"),
				resources.GetString("mComboBoxOptions.Items1"),
				resources.GetString("mComboBoxOptions.Items2"),
				resources.GetString("mComboBoxOptions.Items3"),
				resources.GetString("mComboBoxOptions.Items4")});
			this.mComboBoxOptions.Location = ((System.Drawing.Point)(resources.GetObject("mComboBoxOptions.Location")));
			this.mComboBoxOptions.MaxDropDownItems = ((int)(resources.GetObject("mComboBoxOptions.MaxDropDownItems")));
			this.mComboBoxOptions.MaxLength = ((int)(resources.GetObject("mComboBoxOptions.MaxLength")));
			this.mComboBoxOptions.Name = "mComboBoxOptions";
			this.mComboBoxOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mComboBoxOptions.RightToLeft")));
			this.mComboBoxOptions.Size = ((System.Drawing.Size)(resources.GetObject("mComboBoxOptions.Size")));
			this.mComboBoxOptions.TabIndex = ((int)(resources.GetObject("mComboBoxOptions.TabIndex")));
			this.mComboBoxOptions.Text = resources.GetString("mComboBoxOptions.Text");
			this.mComboBoxOptions.Visible = ((bool)(resources.GetObject("mComboBoxOptions.Visible")));
			// 
			// staticLabelOptions
			// 
			this.staticLabelOptions.AccessibleDescription = ((string)(resources.GetObject("staticLabelOptions.AccessibleDescription")));
			this.staticLabelOptions.AccessibleName = ((string)(resources.GetObject("staticLabelOptions.AccessibleName")));
			this.staticLabelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelOptions.Anchor")));
			this.staticLabelOptions.AutoSize = ((bool)(resources.GetObject("staticLabelOptions.AutoSize")));
			this.staticLabelOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelOptions.Dock")));
			this.staticLabelOptions.Enabled = ((bool)(resources.GetObject("staticLabelOptions.Enabled")));
			this.staticLabelOptions.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelOptions.Font")));
			this.staticLabelOptions.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelOptions.Image")));
			this.staticLabelOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelOptions.ImageAlign")));
			this.staticLabelOptions.ImageIndex = ((int)(resources.GetObject("staticLabelOptions.ImageIndex")));
			this.staticLabelOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelOptions.ImeMode")));
			this.staticLabelOptions.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelOptions.Location")));
			this.staticLabelOptions.Name = "staticLabelOptions";
			this.staticLabelOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelOptions.RightToLeft")));
			this.staticLabelOptions.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelOptions.Size")));
			this.staticLabelOptions.TabIndex = ((int)(resources.GetObject("staticLabelOptions.TabIndex")));
			this.staticLabelOptions.Text = resources.GetString("staticLabelOptions.Text");
			this.staticLabelOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelOptions.TextAlign")));
			this.staticLabelOptions.Visible = ((bool)(resources.GetObject("staticLabelOptions.Visible")));
			// 
			// staticLabelTip
			// 
			this.staticLabelTip.AccessibleDescription = ((string)(resources.GetObject("staticLabelTip.AccessibleDescription")));
			this.staticLabelTip.AccessibleName = ((string)(resources.GetObject("staticLabelTip.AccessibleName")));
			this.staticLabelTip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelTip.Anchor")));
			this.staticLabelTip.AutoSize = ((bool)(resources.GetObject("staticLabelTip.AutoSize")));
			this.staticLabelTip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelTip.Dock")));
			this.staticLabelTip.Enabled = ((bool)(resources.GetObject("staticLabelTip.Enabled")));
			this.staticLabelTip.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelTip.Font")));
			this.staticLabelTip.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelTip.Image")));
			this.staticLabelTip.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTip.ImageAlign")));
			this.staticLabelTip.ImageIndex = ((int)(resources.GetObject("staticLabelTip.ImageIndex")));
			this.staticLabelTip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelTip.ImeMode")));
			this.staticLabelTip.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelTip.Location")));
			this.staticLabelTip.Name = "staticLabelTip";
			this.staticLabelTip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelTip.RightToLeft")));
			this.staticLabelTip.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelTip.Size")));
			this.staticLabelTip.TabIndex = ((int)(resources.GetObject("staticLabelTip.TabIndex")));
			this.staticLabelTip.Text = resources.GetString("staticLabelTip.Text");
			this.staticLabelTip.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTip.TextAlign")));
			this.staticLabelTip.Visible = ((bool)(resources.GetObject("staticLabelTip.Visible")));
			// 
			// VCLoggingOptionsPage
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.staticGroupBoxLoggingOptions);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "VCLoggingOptionsPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.staticGroupBoxLoggingOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
