/*
 * Lets a wizard page choose which power state a virtual machine must be in before migration. The
 * constructor sets the page's localized title and depth, builds four radio buttons from the type's
 * resources and selects "any state". OnDevalidate returns to that choice, and PowerState turns the
 * checked button into a nullable power state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using QuabeVia;
using VpxClientCommon.WizardFramework;

namespace VpxClient.TaskScheduler
{
	/// <summary>
	/// Wizard page that sets the power state a machine must be in before it is migrated.
	/// </summary>
	public class WzMigratePowerState : TocWzPage
	{
		/// <summary>
		/// All four buttons are added straight to the page's own controls, so they form one group
		/// and checking one unchecks the others.
		/// </summary>
		private System.Windows.Forms.RadioButton mRadioAcceptAny;
		private System.Windows.Forms.RadioButton mRadioAcceptPoweredOff;
		private System.Windows.Forms.RadioButton mRadioAcceptPoweredOn;
		private System.Windows.Forms.RadioButton mRadioAcceptSuspended;

		public WzMigratePowerState(TocWizard myBoss, int depth) : base(myBoss)
		{
			// The title and the table-of-contents entry share one resource key.
			mTitle = Common.Localization.Resource.GetString("TaskScheduler.WzMigratePowerState.MigrationPowerState");
			mSubtitle = Common.Localization.Resource.GetString("TaskScheduler.WzMigratePowerState.PowerStateForVM");
			mTocEntry = Common.Localization.Resource.GetString("TaskScheduler.WzMigratePowerState.MigrationPowerState");

			mGroupDepth = depth;

			InitializeComponent();
			// This must come after InitializeComponent, because the radio buttons do not exist
			// before it. The page therefore starts with "any state" selected.
			mRadioAcceptAny.Checked = true;
		} // constructor

		public override void OnDevalidate()
		{
			// Leaving the page's validated state resets it to "any state".
			mRadioAcceptAny.Checked = true;
		}

		public override void OnActivate()
		{
			// Focus goes to the "any state" button even when another button is checked.
			mRadioAcceptAny.Focus();
		}

		/// <summary>
		/// Returns null when "any state" is chosen, meaning no power state is required. Each other
		/// button maps to exactly one state.
		/// </summary>
		public Vmomi.VirtualMachine.PowerState? PowerState
		{
			get
			{
				// Because the buttons are exclusive, at most one branch matches, so the order of
				// these checks does not change the result.
				if (mRadioAcceptPoweredOff.Checked)
				{
					return Vmomi.VirtualMachine.PowerState.poweredOff;
				}
				else if (mRadioAcceptPoweredOn.Checked)
				{
					return Vmomi.VirtualMachine.PowerState.poweredOn;
				}
				else if (mRadioAcceptSuspended.Checked)
				{
					return Vmomi.VirtualMachine.PowerState.suspended;
				}
				else
				{
					return null;
				}
			}
		} // property PowerState

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The page keeps no components container, so only the base class disposes.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(WzMigratePowerState));
			this.mRadioAcceptAny = new System.Windows.Forms.RadioButton();
			this.mRadioAcceptPoweredOff = new System.Windows.Forms.RadioButton();
			this.mRadioAcceptPoweredOn = new System.Windows.Forms.RadioButton();
			this.mRadioAcceptSuspended = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// mRadioAcceptAny
			// 
            mRadioAcceptAny.AccessibleDescription = resources.GetString("mRadioAcceptAny.AccessibleDescription");
            mRadioAcceptAny.AccessibleName = resources.GetString("mRadioAcceptAny.AccessibleName");
            mRadioAcceptAny.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioAcceptAny.Anchor")));
            mRadioAcceptAny.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioAcceptAny.Appearance")));
            mRadioAcceptAny.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptAny.BackgroundImage")));
            mRadioAcceptAny.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptAny.CheckAlign")));
            mRadioAcceptAny.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioAcceptAny.Dock")));
            mRadioAcceptAny.Enabled = ((bool)(resources.GetObject("mRadioAcceptAny.Enabled")));
            mRadioAcceptAny.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioAcceptAny.FlatStyle")));
            mRadioAcceptAny.Font = ((System.Drawing.Font)(resources.GetObject("mRadioAcceptAny.Font")));
            mRadioAcceptAny.Image = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptAny.Image")));
            mRadioAcceptAny.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptAny.ImageAlign")));
            mRadioAcceptAny.ImageIndex = ((int)(resources.GetObject("mRadioAcceptAny.ImageIndex")));
            mRadioAcceptAny.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioAcceptAny.ImeMode")));
            mRadioAcceptAny.Location = ((System.Drawing.Point)(resources.GetObject("mRadioAcceptAny.Location")));
            mRadioAcceptAny.Name = "mRadioAcceptAny";
            mRadioAcceptAny.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioAcceptAny.RightToLeft")));
            mRadioAcceptAny.Size = ((System.Drawing.Size)(resources.GetObject("mRadioAcceptAny.Size")));
            mRadioAcceptAny.TabIndex = ((int)(resources.GetObject("mRadioAcceptAny.TabIndex")));
            mRadioAcceptAny.Text = resources.GetString("mRadioAcceptAny.Text");
            mRadioAcceptAny.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptAny.TextAlign")));
            mRadioAcceptAny.Visible = ((bool)(resources.GetObject("mRadioAcceptAny.Visible")));
			// 
			// mRadioAcceptPoweredOff
			// 
            this.mRadioAcceptPoweredOff.AccessibleDescription = resources.GetString("mRadioAcceptPoweredOff.AccessibleDescription");
            this.mRadioAcceptPoweredOff.AccessibleName = resources.GetString("mRadioAcceptPoweredOff.AccessibleName");
            this.mRadioAcceptPoweredOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioAcceptPoweredOff.Anchor")));
            this.mRadioAcceptPoweredOff.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioAcceptPoweredOff.Appearance")));
            this.mRadioAcceptPoweredOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptPoweredOff.BackgroundImage")));
            this.mRadioAcceptPoweredOff.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOff.CheckAlign")));
            this.mRadioAcceptPoweredOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioAcceptPoweredOff.Dock")));
            this.mRadioAcceptPoweredOff.Enabled = ((bool)(resources.GetObject("mRadioAcceptPoweredOff.Enabled")));
            this.mRadioAcceptPoweredOff.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioAcceptPoweredOff.FlatStyle")));
            this.mRadioAcceptPoweredOff.Font = ((System.Drawing.Font)(resources.GetObject("mRadioAcceptPoweredOff.Font")));
            this.mRadioAcceptPoweredOff.Image = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptPoweredOff.Image")));
            this.mRadioAcceptPoweredOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOff.ImageAlign")));
            this.mRadioAcceptPoweredOff.ImageIndex = ((int)(resources.GetObject("mRadioAcceptPoweredOff.ImageIndex")));
            this.mRadioAcceptPoweredOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioAcceptPoweredOff.ImeMode")));
            this.mRadioAcceptPoweredOff.Location = ((System.Drawing.Point)(resources.GetObject("mRadioAcceptPoweredOff.Location")));
            this.mRadioAcceptPoweredOff.Name = "mRadioAcceptPoweredOff";
            this.mRadioAcceptPoweredOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioAcceptPoweredOff.RightToLeft")));
            this.mRadioAcceptPoweredOff.Size = ((System.Drawing.Size)(resources.GetObject("mRadioAcceptPoweredOff.Size")));
            this.mRadioAcceptPoweredOff.TabIndex = ((int)(resources.GetObject("mRadioAcceptPoweredOff.TabIndex")));
            this.mRadioAcceptPoweredOff.Text = resources.GetString("mRadioAcceptPoweredOff.Text");
            this.mRadioAcceptPoweredOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOff.TextAlign")));
            this.mRadioAcceptPoweredOff.Visible = ((bool)(resources.GetObject("mRadioAcceptPoweredOff.Visible")));
			// 
			// mRadioAcceptPoweredOn
			// 
            this.mRadioAcceptPoweredOn.AccessibleDescription = resources.GetString("mRadioAcceptPoweredOn.AccessibleDescription");
            this.mRadioAcceptPoweredOn.AccessibleName = resources.GetString("mRadioAcceptPoweredOn.AccessibleName");
            this.mRadioAcceptPoweredOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioAcceptPoweredOn.Anchor")));
            this.mRadioAcceptPoweredOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioAcceptPoweredOn.Appearance")));
            this.mRadioAcceptPoweredOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptPoweredOn.BackgroundImage")));
            this.mRadioAcceptPoweredOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOn.CheckAlign")));
            this.mRadioAcceptPoweredOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioAcceptPoweredOn.Dock")));
            this.mRadioAcceptPoweredOn.Enabled = ((bool)(resources.GetObject("mRadioAcceptPoweredOn.Enabled")));
            this.mRadioAcceptPoweredOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioAcceptPoweredOn.FlatStyle")));
            this.mRadioAcceptPoweredOn.Font = ((System.Drawing.Font)(resources.GetObject("mRadioAcceptPoweredOn.Font")));
            this.mRadioAcceptPoweredOn.Image = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptPoweredOn.Image")));
            this.mRadioAcceptPoweredOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOn.ImageAlign")));
            this.mRadioAcceptPoweredOn.ImageIndex = ((int)(resources.GetObject("mRadioAcceptPoweredOn.ImageIndex")));
            this.mRadioAcceptPoweredOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioAcceptPoweredOn.ImeMode")));
            this.mRadioAcceptPoweredOn.Location = ((System.Drawing.Point)(resources.GetObject("mRadioAcceptPoweredOn.Location")));
            this.mRadioAcceptPoweredOn.Name = "mRadioAcceptPoweredOn";
            this.mRadioAcceptPoweredOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioAcceptPoweredOn.RightToLeft")));
            this.mRadioAcceptPoweredOn.Size = ((System.Drawing.Size)(resources.GetObject("mRadioAcceptPoweredOn.Size")));
            this.mRadioAcceptPoweredOn.TabIndex = ((int)(resources.GetObject("mRadioAcceptPoweredOn.TabIndex")));
            this.mRadioAcceptPoweredOn.Text = resources.GetString("mRadioAcceptPoweredOn.Text");
            this.mRadioAcceptPoweredOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptPoweredOn.TextAlign")));
            this.mRadioAcceptPoweredOn.Visible = ((bool)(resources.GetObject("mRadioAcceptPoweredOn.Visible")));
			// 
			// mRadioAcceptSuspended
			// 
            this.mRadioAcceptSuspended.AccessibleDescription = resources.GetString("mRadioAcceptSuspended.AccessibleDescription");
            this.mRadioAcceptSuspended.AccessibleName = resources.GetString("mRadioAcceptSuspended.AccessibleName");
            this.mRadioAcceptSuspended.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioAcceptSuspended.Anchor")));
            this.mRadioAcceptSuspended.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioAcceptSuspended.Appearance")));
            this.mRadioAcceptSuspended.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptSuspended.BackgroundImage")));
            this.mRadioAcceptSuspended.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptSuspended.CheckAlign")));
            this.mRadioAcceptSuspended.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioAcceptSuspended.Dock")));
            this.mRadioAcceptSuspended.Enabled = ((bool)(resources.GetObject("mRadioAcceptSuspended.Enabled")));
            this.mRadioAcceptSuspended.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioAcceptSuspended.FlatStyle")));
            this.mRadioAcceptSuspended.Font = ((System.Drawing.Font)(resources.GetObject("mRadioAcceptSuspended.Font")));
            this.mRadioAcceptSuspended.Image = ((System.Drawing.Image)(resources.GetObject("mRadioAcceptSuspended.Image")));
            this.mRadioAcceptSuspended.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptSuspended.ImageAlign")));
            this.mRadioAcceptSuspended.ImageIndex = ((int)(resources.GetObject("mRadioAcceptSuspended.ImageIndex")));
            this.mRadioAcceptSuspended.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioAcceptSuspended.ImeMode")));
            this.mRadioAcceptSuspended.Location = ((System.Drawing.Point)(resources.GetObject("mRadioAcceptSuspended.Location")));
            this.mRadioAcceptSuspended.Name = "mRadioAcceptSuspended";
            this.mRadioAcceptSuspended.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioAcceptSuspended.RightToLeft")));
            this.mRadioAcceptSuspended.Size = ((System.Drawing.Size)(resources.GetObject("mRadioAcceptSuspended.Size")));
            this.mRadioAcceptSuspended.TabIndex = ((int)(resources.GetObject("mRadioAcceptSuspended.TabIndex")));
            this.mRadioAcceptSuspended.Text = resources.GetString("mRadioAcceptSuspended.Text");
            this.mRadioAcceptSuspended.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioAcceptSuspended.TextAlign")));
            this.mRadioAcceptSuspended.Visible = ((bool)(resources.GetObject("mRadioAcceptSuspended.Visible")));
			// 
			// WzMigratePowerState
			// 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.mRadioAcceptSuspended);
			this.Controls.Add(this.mRadioAcceptPoweredOn);
			this.Controls.Add(this.mRadioAcceptPoweredOff);
			this.Controls.Add(this.mRadioAcceptAny);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WzMigratePowerState";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
	
		}
		#endregion
	}	// class WzMigratePowerState
}
