/*
 * A dialog with four labels, a details-view list and Close and Apply buttons, all built by
 * InitializeComponent from the form's resources before the constructor applies the shared dialog
 * display settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi.Fault;
namespace VpxClient.Cluster.Migration {
	/// <summary>
	/// Every control property except names and the list's details view is read from the form's
	/// resources, so layout and text changes belong there.
	/// </summary>
	public class MigRecommendDlg : Form
	{
		private System.Windows.Forms.Label staticPriority;
		private System.Windows.Forms.Label staticReason;
		private System.Windows.Forms.Label mlabelReasons;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Button mbuttonClose;
		private System.Windows.Forms.Button mbuttonApply;
		private System.Windows.Forms.Label mlabelPriority;
		private System.ComponentModel.Container components = null;

		public MigRecommendDlg()
		{
			// Display settings are applied only after the controls exist.
			InitializeComponent();
			
			// apply windows setting for this dialog
			DialogsDisplayParams.SetDialogDisplayParams(this);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates a container, so components can still be null here
			// and the check keeps Dispose from failing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each control is created first, then configured between SuspendLayout and
		/// ResumeLayout(false) so layout runs once. The form's own properties and its Controls list
		/// are set last.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MigRecommendDlg));
			this.staticPriority = new System.Windows.Forms.Label();
			this.staticReason = new System.Windows.Forms.Label();
			this.mlabelReasons = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.mbuttonClose = new System.Windows.Forms.Button();
			this.mbuttonApply = new System.Windows.Forms.Button();
			this.mlabelPriority = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// staticPriority
			// 
			this.staticPriority.AccessibleDescription = resources.GetString("staticPriority.AccessibleDescription");
			this.staticPriority.AccessibleName = resources.GetString("staticPriority.AccessibleName");
			this.staticPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticPriority.Anchor")));
			this.staticPriority.AutoSize = ((bool)(resources.GetObject("staticPriority.AutoSize")));
			this.staticPriority.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticPriority.Dock")));
			this.staticPriority.Enabled = ((bool)(resources.GetObject("staticPriority.Enabled")));
			this.staticPriority.Font = ((System.Drawing.Font)(resources.GetObject("staticPriority.Font")));
			this.staticPriority.Image = ((System.Drawing.Image)(resources.GetObject("staticPriority.Image")));
			this.staticPriority.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticPriority.ImageAlign")));
			this.staticPriority.ImageIndex = ((int)(resources.GetObject("staticPriority.ImageIndex")));
			this.staticPriority.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticPriority.ImeMode")));
			this.staticPriority.Location = ((System.Drawing.Point)(resources.GetObject("staticPriority.Location")));
			this.staticPriority.Name = "staticPriority";
			this.staticPriority.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticPriority.RightToLeft")));
			this.staticPriority.Size = ((System.Drawing.Size)(resources.GetObject("staticPriority.Size")));
			this.staticPriority.TabIndex = ((int)(resources.GetObject("staticPriority.TabIndex")));
			this.staticPriority.Text = resources.GetString("staticPriority.Text");
			this.staticPriority.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticPriority.TextAlign")));
			this.staticPriority.Visible = ((bool)(resources.GetObject("staticPriority.Visible")));
			// 
			// staticReason
			// 
			this.staticReason.AccessibleDescription = resources.GetString("staticReason.AccessibleDescription");
			this.staticReason.AccessibleName = resources.GetString("staticReason.AccessibleName");
			this.staticReason.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticReason.Anchor")));
			this.staticReason.AutoSize = ((bool)(resources.GetObject("staticReason.AutoSize")));
			this.staticReason.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticReason.Dock")));
			this.staticReason.Enabled = ((bool)(resources.GetObject("staticReason.Enabled")));
			this.staticReason.Font = ((System.Drawing.Font)(resources.GetObject("staticReason.Font")));
			this.staticReason.Image = ((System.Drawing.Image)(resources.GetObject("staticReason.Image")));
			this.staticReason.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticReason.ImageAlign")));
			this.staticReason.ImageIndex = ((int)(resources.GetObject("staticReason.ImageIndex")));
			this.staticReason.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticReason.ImeMode")));
			this.staticReason.Location = ((System.Drawing.Point)(resources.GetObject("staticReason.Location")));
			this.staticReason.Name = "staticReason";
			this.staticReason.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticReason.RightToLeft")));
			this.staticReason.Size = ((System.Drawing.Size)(resources.GetObject("staticReason.Size")));
			this.staticReason.TabIndex = ((int)(resources.GetObject("staticReason.TabIndex")));
			this.staticReason.Text = resources.GetString("staticReason.Text");
			this.staticReason.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticReason.TextAlign")));
			this.staticReason.Visible = ((bool)(resources.GetObject("staticReason.Visible")));
			// 
			// mlabelReasons
			// 
			this.mlabelReasons.AccessibleDescription = resources.GetString("mlabelReasons.AccessibleDescription");
			this.mlabelReasons.AccessibleName = resources.GetString("mlabelReasons.AccessibleName");
			this.mlabelReasons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mlabelReasons.Anchor")));
			this.mlabelReasons.AutoSize = ((bool)(resources.GetObject("mlabelReasons.AutoSize")));
			this.mlabelReasons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mlabelReasons.Dock")));
			this.mlabelReasons.Enabled = ((bool)(resources.GetObject("mlabelReasons.Enabled")));
			this.mlabelReasons.Font = ((System.Drawing.Font)(resources.GetObject("mlabelReasons.Font")));
			this.mlabelReasons.Image = ((System.Drawing.Image)(resources.GetObject("mlabelReasons.Image")));
			this.mlabelReasons.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mlabelReasons.ImageAlign")));
			this.mlabelReasons.ImageIndex = ((int)(resources.GetObject("mlabelReasons.ImageIndex")));
			this.mlabelReasons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mlabelReasons.ImeMode")));
			this.mlabelReasons.Location = ((System.Drawing.Point)(resources.GetObject("mlabelReasons.Location")));
			this.mlabelReasons.Name = "mlabelReasons";
			this.mlabelReasons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mlabelReasons.RightToLeft")));
			this.mlabelReasons.Size = ((System.Drawing.Size)(resources.GetObject("mlabelReasons.Size")));
			this.mlabelReasons.TabIndex = ((int)(resources.GetObject("mlabelReasons.TabIndex")));
			this.mlabelReasons.Text = resources.GetString("mlabelReasons.Text");
			this.mlabelReasons.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mlabelReasons.TextAlign")));
			this.mlabelReasons.Visible = ((bool)(resources.GetObject("mlabelReasons.Visible")));
			// 
			// listView1
			// 
			this.listView1.AccessibleDescription = resources.GetString("listView1.AccessibleDescription");
			this.listView1.AccessibleName = resources.GetString("listView1.AccessibleName");
			this.listView1.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView1.Alignment")));
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView1.Anchor")));
			this.listView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView1.BackgroundImage")));
			this.listView1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView1.Dock")));
			this.listView1.Enabled = ((bool)(resources.GetObject("listView1.Enabled")));
			this.listView1.Font = ((System.Drawing.Font)(resources.GetObject("listView1.Font")));
			this.listView1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView1.ImeMode")));
			this.listView1.LabelWrap = ((bool)(resources.GetObject("listView1.LabelWrap")));
			this.listView1.Location = ((System.Drawing.Point)(resources.GetObject("listView1.Location")));
			this.listView1.Name = "listView1";
			this.listView1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView1.RightToLeft")));
			this.listView1.Size = ((System.Drawing.Size)(resources.GetObject("listView1.Size")));
			this.listView1.TabIndex = ((int)(resources.GetObject("listView1.TabIndex")));
			this.listView1.Text = resources.GetString("listView1.Text");
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.Visible = ((bool)(resources.GetObject("listView1.Visible")));
			// 
			// mbuttonClose
			// 
			this.mbuttonClose.AccessibleDescription = resources.GetString("mbuttonClose.AccessibleDescription");
			this.mbuttonClose.AccessibleName = resources.GetString("mbuttonClose.AccessibleName");
			this.mbuttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mbuttonClose.Anchor")));
			this.mbuttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbuttonClose.BackgroundImage")));
			this.mbuttonClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mbuttonClose.Dock")));
			this.mbuttonClose.Enabled = ((bool)(resources.GetObject("mbuttonClose.Enabled")));
			this.mbuttonClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mbuttonClose.FlatStyle")));
			this.mbuttonClose.Font = ((System.Drawing.Font)(resources.GetObject("mbuttonClose.Font")));
			this.mbuttonClose.Image = ((System.Drawing.Image)(resources.GetObject("mbuttonClose.Image")));
			this.mbuttonClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mbuttonClose.ImageAlign")));
			this.mbuttonClose.ImageIndex = ((int)(resources.GetObject("mbuttonClose.ImageIndex")));
			this.mbuttonClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mbuttonClose.ImeMode")));
			this.mbuttonClose.Location = ((System.Drawing.Point)(resources.GetObject("mbuttonClose.Location")));
			this.mbuttonClose.Name = "mbuttonClose";
			this.mbuttonClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mbuttonClose.RightToLeft")));
			this.mbuttonClose.Size = ((System.Drawing.Size)(resources.GetObject("mbuttonClose.Size")));
			this.mbuttonClose.TabIndex = ((int)(resources.GetObject("mbuttonClose.TabIndex")));
			this.mbuttonClose.Text = resources.GetString("mbuttonClose.Text");
			this.mbuttonClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mbuttonClose.TextAlign")));
			this.mbuttonClose.Visible = ((bool)(resources.GetObject("mbuttonClose.Visible")));
			// 
			// mbuttonApply
			// 
			this.mbuttonApply.AccessibleDescription = resources.GetString("mbuttonApply.AccessibleDescription");
			this.mbuttonApply.AccessibleName = resources.GetString("mbuttonApply.AccessibleName");
			this.mbuttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mbuttonApply.Anchor")));
			this.mbuttonApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mbuttonApply.BackgroundImage")));
			this.mbuttonApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mbuttonApply.Dock")));
			this.mbuttonApply.Enabled = ((bool)(resources.GetObject("mbuttonApply.Enabled")));
			this.mbuttonApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mbuttonApply.FlatStyle")));
			this.mbuttonApply.Font = ((System.Drawing.Font)(resources.GetObject("mbuttonApply.Font")));
			this.mbuttonApply.Image = ((System.Drawing.Image)(resources.GetObject("mbuttonApply.Image")));
			this.mbuttonApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mbuttonApply.ImageAlign")));
			this.mbuttonApply.ImageIndex = ((int)(resources.GetObject("mbuttonApply.ImageIndex")));
			this.mbuttonApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mbuttonApply.ImeMode")));
			this.mbuttonApply.Location = ((System.Drawing.Point)(resources.GetObject("mbuttonApply.Location")));
			this.mbuttonApply.Name = "mbuttonApply";
			this.mbuttonApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mbuttonApply.RightToLeft")));
			this.mbuttonApply.Size = ((System.Drawing.Size)(resources.GetObject("mbuttonApply.Size")));
			this.mbuttonApply.TabIndex = ((int)(resources.GetObject("mbuttonApply.TabIndex")));
			this.mbuttonApply.Text = resources.GetString("mbuttonApply.Text");
			this.mbuttonApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mbuttonApply.TextAlign")));
			this.mbuttonApply.Visible = ((bool)(resources.GetObject("mbuttonApply.Visible")));
			// 
			// mlabelPriority
			// 
			this.mlabelPriority.AccessibleDescription = resources.GetString("mlabelPriority.AccessibleDescription");
			this.mlabelPriority.AccessibleName = resources.GetString("mlabelPriority.AccessibleName");
			this.mlabelPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mlabelPriority.Anchor")));
			this.mlabelPriority.AutoSize = ((bool)(resources.GetObject("mlabelPriority.AutoSize")));
			this.mlabelPriority.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mlabelPriority.Dock")));
			this.mlabelPriority.Enabled = ((bool)(resources.GetObject("mlabelPriority.Enabled")));
			this.mlabelPriority.Font = ((System.Drawing.Font)(resources.GetObject("mlabelPriority.Font")));
			this.mlabelPriority.Image = ((System.Drawing.Image)(resources.GetObject("mlabelPriority.Image")));
			this.mlabelPriority.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mlabelPriority.ImageAlign")));
			this.mlabelPriority.ImageIndex = ((int)(resources.GetObject("mlabelPriority.ImageIndex")));
			this.mlabelPriority.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mlabelPriority.ImeMode")));
			this.mlabelPriority.Location = ((System.Drawing.Point)(resources.GetObject("mlabelPriority.Location")));
			this.mlabelPriority.Name = "mlabelPriority";
			this.mlabelPriority.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mlabelPriority.RightToLeft")));
			this.mlabelPriority.Size = ((System.Drawing.Size)(resources.GetObject("mlabelPriority.Size")));
			this.mlabelPriority.TabIndex = ((int)(resources.GetObject("mlabelPriority.TabIndex")));
			this.mlabelPriority.Text = resources.GetString("mlabelPriority.Text");
			this.mlabelPriority.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mlabelPriority.TextAlign")));
			this.mlabelPriority.Visible = ((bool)(resources.GetObject("mlabelPriority.Visible")));
			// 
			// MigRecommendDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.mlabelPriority);
			this.Controls.Add(this.mbuttonApply);
			this.Controls.Add(this.mbuttonClose);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.mlabelReasons);
			this.Controls.Add(this.staticReason);
			this.Controls.Add(this.staticPriority);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MigRecommendDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
	}
}
