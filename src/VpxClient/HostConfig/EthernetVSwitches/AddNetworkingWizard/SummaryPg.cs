/*
 * Wizard page that shows the parent wizard's shared Preview control inside a background panel.
 * Each time the page activates, that control is placed into mBackgroundPanel. The control is the
 * one the connection-type page clears and refills.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
	/// <summary>
	/// Note that TocWizardPages are defined to support hierarchical elements
	/// in their own constructors.  The default value is 0.
	/// </summary>
	public class SummaryPg : VpxClientCommon.WizardFramework.TocWzPage
	{
        private System.Windows.Forms.Label staticSummary1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel mBackgroundPanel;

		/// <summary>
		/// Null when built with the parameterless constructor, which OnActivate would then
		/// dereference.
		/// </summary>
		private AddEthernetVSwitchWizard mParent;

        public SummaryPg()
		{
			InitializeComponent();
		}

        public SummaryPg(TocWizard parent)
            : base(parent)
		{
			InitializeComponent();
			mParent = (AddEthernetVSwitchWizard)parent;
			mGroupDepth = 0;
			mTitle = Resource.GetString("AddEthernetVSwitch.Summary.Title");
			mSubtitle = Resource.GetString("AddEthernetVSwitch.Summary.SubTitle");
			mTocEntry = Resource.GetString("AddEthernetVSwitch.Summary.TOCentry");
			// Empty summary option text.
			mSummaryOption = string.Empty;
		}

		public override void OnActivate() 
		{
			// Adds the wizard-owned Preview on every activation rather than in the constructor.
			mBackgroundPanel.Controls.Add(mParent.Preview);
			base.OnActivate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryPg));
            this.staticSummary1 = new System.Windows.Forms.Label();
            this.mBackgroundPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // staticSummary1
            // 
            this.staticSummary1.AccessibleDescription = resources.GetString("staticSummary1.AccessibleDescription");
            this.staticSummary1.AccessibleName = resources.GetString("staticSummary1.AccessibleName");
            this.staticSummary1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticSummary1.Anchor")));
            this.staticSummary1.AutoSize = ((bool)(resources.GetObject("staticSummary1.AutoSize")));
            this.staticSummary1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticSummary1.Dock")));
            this.staticSummary1.Enabled = ((bool)(resources.GetObject("staticSummary1.Enabled")));
            this.staticSummary1.Font = ((System.Drawing.Font)(resources.GetObject("staticSummary1.Font")));
            this.staticSummary1.Image = ((System.Drawing.Image)(resources.GetObject("staticSummary1.Image")));
            this.staticSummary1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticSummary1.ImageAlign")));
            this.staticSummary1.ImageIndex = ((int)(resources.GetObject("staticSummary1.ImageIndex")));
            this.staticSummary1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticSummary1.ImeMode")));
            this.staticSummary1.Location = ((System.Drawing.Point)(resources.GetObject("staticSummary1.Location")));
            this.staticSummary1.Name = "staticSummary1";
            this.staticSummary1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticSummary1.RightToLeft")));
            this.staticSummary1.Size = ((System.Drawing.Size)(resources.GetObject("staticSummary1.Size")));
            this.staticSummary1.TabIndex = ((int)(resources.GetObject("staticSummary1.TabIndex")));
            this.staticSummary1.Text = resources.GetString("staticSummary1.Text");
            this.staticSummary1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticSummary1.TextAlign")));
            this.staticSummary1.Visible = ((bool)(resources.GetObject("staticSummary1.Visible")));
            // 
            // mBackgroundPanel
            // 
            this.mBackgroundPanel.AccessibleDescription = resources.GetString("mBackgroundPanel.AccessibleDescription");
            this.mBackgroundPanel.AccessibleName = resources.GetString("mBackgroundPanel.AccessibleName");
            this.mBackgroundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBackgroundPanel.Anchor")));
            this.mBackgroundPanel.AutoScroll = ((bool)(resources.GetObject("mBackgroundPanel.AutoScroll")));
            this.mBackgroundPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMargin")));
            this.mBackgroundPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMinSize")));
            this.mBackgroundPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mBackgroundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBackgroundPanel.BackgroundImage")));
            this.mBackgroundPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBackgroundPanel.Dock")));
            this.mBackgroundPanel.Enabled = ((bool)(resources.GetObject("mBackgroundPanel.Enabled")));
            this.mBackgroundPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBackgroundPanel.Font")));
            this.mBackgroundPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBackgroundPanel.ImeMode")));
            this.mBackgroundPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBackgroundPanel.Location")));
            this.mBackgroundPanel.Name = "mBackgroundPanel";
            this.mBackgroundPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBackgroundPanel.RightToLeft")));
            this.mBackgroundPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.Size")));
            this.mBackgroundPanel.TabIndex = ((int)(resources.GetObject("mBackgroundPanel.TabIndex")));
            this.mBackgroundPanel.Text = resources.GetString("mBackgroundPanel.Text");
            this.mBackgroundPanel.Visible = ((bool)(resources.GetObject("mBackgroundPanel.Visible")));
            // 
            // SummaryPg
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mBackgroundPanel);
            this.Controls.Add(this.staticSummary1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SummaryPg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
    }
}
