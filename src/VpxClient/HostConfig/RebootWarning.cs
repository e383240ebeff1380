/*
 * A user control that shows a restart warning icon next to a black label. Its text, size and
 * placement are applied from this class's localized resources in InitializeComponent.
 */
namespace VpxClient.HostConfig
{
	public class RebootWarning : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private VpxClient.HostConfig.RestartWarningIcon restartWarningIcon1;
		private System.Windows.Forms.Label RebootLabel;

		public RebootWarning() : base() 
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RebootWarning));
			this.restartWarningIcon1 = new VpxClient.HostConfig.RestartWarningIcon();
			this.RebootLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// restartWarningIcon1
			// 
			resources.ApplyResources(this.restartWarningIcon1, "restartWarningIcon1");
			this.restartWarningIcon1.Name = "restartWarningIcon1";
			// 
			// RebootLabel
			// 
			resources.ApplyResources(this.RebootLabel, "RebootLabel");
			this.RebootLabel.ForeColor = System.Drawing.Color.Black;
			this.RebootLabel.Name = "RebootLabel";
			// 
			// RebootWarning
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RebootLabel);
			this.Controls.Add(this.restartWarningIcon1);
			this.Name = "RebootWarning";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
