using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls.Util;


namespace VpxClient.TaskScheduler
{
	/// <summary>
	/// Wizard page that names and describes the snapshot and sets its memory and quiesce options. A
	/// non-empty name is the only thing needed to move on.
	/// </summary>
	public class WzSnapshot : TocWzPage
	{
		private System.Windows.Forms.Label staticSnapshotName;
		private System.Windows.Forms.TextBox mSnapshotName;
		private System.Windows.Forms.TextBox mSnapshotDesc;
		private System.Windows.Forms.Label staticSnapshotDesc;
		private System.Windows.Forms.CheckBox mMemory;
		private System.Windows.Forms.CheckBox mQuiesce;
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Standard constructor with a couple of specifications used
		/// to display this page in a position within the wizard.
		/// </summary>
		/// <param name="myBoss"></param>
		/// <param name="depth">The level of indenting within the Table Of Contents
		/// display as provided by the boss.</param>
		public WzSnapshot( TocWizard myBoss, int depth ) : base( myBoss )
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// This is hooked after InitializeComponent because the text box does not exist before
			// it. It keeps Next in step with the name as the user types.
			mSnapshotName.TextChanged += new System.EventHandler(mSnapshotName_TextChanged);

			mTitle = VpxClient.Common.Localization.Resource.GetString(@"TaskScheduler.WzSnapshot.DescribeTheSnapshot");
			mSubtitle = VpxClient.Common.Localization.Resource.GetString(@"TaskScheduler.WzSnapshot.SpecifyNameDetailsSnapshot");
			mTocEntry = VpxClient.Common.Localization.Resource.GetString(@"TaskScheduler.WzSnapshot.DescribeTheSnapshot");
			mPageContextID = "IDH_SCHEDTASK_SNAPSHOT";
		}

		/// <summary>
		/// The name of the snapshot that will be made of the virtual machine.
		/// </summary>
		public string SnapshotName
		{
			get{return mSnapshotName.Text;}
			set{mSnapshotName.Text = value;}
		}

		/// <summary>
		/// The desc of the snapshot that will be made of the virtual machine.
		/// </summary>
		public string SnapshotDesc
		{
			get{return mSnapshotDesc.Text;}
			// Only the setter passes through StringA.EnforceCRLF. The getter returns whatever the
			// box holds.
			set{mSnapshotDesc.Text = StringA.EnforceCRLF(value);}
		}

		/// <summary>The memory option.</summary>
		public bool Memory
		{
			get{return mMemory.Checked;}
			set{mMemory.Checked = value;}
		}

		/// <summary>The quiesce option.</summary>
		public bool Quiesce
		{
			get{return mQuiesce.Checked;}
			set{mQuiesce.Checked = value;}
		}

		/// <summary>Appends items that reflect the choices on this page.</summary>
		public override void AddSummaryItems(ListView list)
		{
			// A row is added only when a name is set, so an empty name adds nothing. The
			// description and both options never appear in the summary.
			if(mSnapshotName.Text != string.Empty)
			{
				// Summary a new snapshot operation
				ListViewItem item;
				item = new ListViewItem( VpxClient.Common.Localization.Resource.GetString(@"TaskScheduler.WzSnapshot.New") );
				item.SubItems.Add(mSnapshotName.Text);
				list.Items.Add(item);
			}
		}

		// Notifies derived class to perform validation.
		public override PageValidationResult ValidateData()
		{
			// Only an empty name fails here, so a name of just spaces passes.
			if(mSnapshotName.Text.Length > 0)
				return PageValidationResult.Success;
			return PageValidationResult.Failure;
		}

		// Notifies derived class when it becomes the active page.
		public override void OnActivate()
		{
			// Update the next btn status.
			mWizard.NextEnabled = (
				PageValidationResult.Success == ValidateData());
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzSnapshot));
			this.staticSnapshotName = new System.Windows.Forms.Label();
			this.mSnapshotName = new System.Windows.Forms.TextBox();
			this.mSnapshotDesc = new System.Windows.Forms.TextBox();
			this.staticSnapshotDesc = new System.Windows.Forms.Label();
			this.mMemory = new System.Windows.Forms.CheckBox();
			this.mQuiesce = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// staticSnapshotName
			// 
			resources.ApplyResources(this.staticSnapshotName, "staticSnapshotName");
			this.staticSnapshotName.Name = "staticSnapshotName";
			// 
			// mSnapshotName
			// 
			resources.ApplyResources(this.mSnapshotName, "mSnapshotName");
			this.mSnapshotName.Name = "mSnapshotName";
			// 
			// mSnapshotDesc
			// 
			resources.ApplyResources(this.mSnapshotDesc, "mSnapshotDesc");
			this.mSnapshotDesc.Name = "mSnapshotDesc";
			// 
			// staticSnapshotDesc
			// 
			resources.ApplyResources(this.staticSnapshotDesc, "staticSnapshotDesc");
			this.staticSnapshotDesc.Name = "staticSnapshotDesc";
			// 
			// mMemory
			// 
			resources.ApplyResources(this.mMemory, "mMemory");
			this.mMemory.Name = "mMemory";
			// 
			// mQuiesce
			// 
			resources.ApplyResources(this.mQuiesce, "mQuiesce");
			this.mQuiesce.Name = "mQuiesce";
			// 
			// WzSnapshot
			// 
			this.Controls.Add(this.mQuiesce);
			this.Controls.Add(this.mMemory);
			this.Controls.Add(this.mSnapshotDesc);
			this.Controls.Add(this.staticSnapshotDesc);
			this.Controls.Add(this.mSnapshotName);
			this.Controls.Add(this.staticSnapshotName);
			resources.ApplyResources(this, "$this");
			this.Name = "WzSnapshot";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void mSnapshotName_TextChanged(object sender, System.EventArgs e)
		{
			// This must stay the same rule as ValidateData, since OnActivate uses that method for
			// the same Next button.
			mWizard.NextEnabled =  0 < mSnapshotName.Text.Length;
		}
	}
}
