/*
 * A closing wizard page, built on the welcome-page layout, that asks the user to commit the
 * scheduled task. The constructor lays out the inherited labels from resources and then fills the
 * title, subtitle, table-of-contents entry and both text labels with localized strings. The page
 * holds no input, so validation always succeeds and never blocks the wizard.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;


namespace VpxClient.TaskScheduler
{
	public class WzTaskNotification : TocWelcomePage
	{
        public WzTaskNotification(TocWizard myBoss)
            : base(myBoss)
        {
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			mTitle			= Resource.GetString("TaskScheduler.WzTaskNotification.CommitTheTask");
			mSubtitle		= Resource.GetString("TaskScheduler.WzTaskNotification.RequestEmailNotification");
			mTocEntry		= Resource.GetString("TaskScheduler.WzTaskNotification.CommitTheTask");

			// mBigWelcome and mFriendlyDescription come from the base page; their text is set only
			// after InitializeComponent has applied their size and position.
			mBigWelcome.Text				= Resource.GetString("TaskScheduler.WzTaskNotification.ClickFinish");
            mFriendlyDescription.Text = Resource.GetString("TaskScheduler.WzTaskNotification.EnteringInformation");
		}


        // Notifies derived class to perform validation.
        public override PageValidationResult ValidateData()
        {
            // this page has no data to validate
            // so the validation is always result in continue processing
            return PageValidationResult.Success;
        } 



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WzTaskNotification));
			this.SuspendLayout();
			// 
			// mBigWelcome
			// 
			this.mBigWelcome.Name = "mBigWelcome";
			this.mBigWelcome.Size = ((System.Drawing.Size)(resources.GetObject("mBigWelcome.Size")));
			// 
			// mFriendlyDescription
			// 
			this.mFriendlyDescription.Location = ((System.Drawing.Point)(resources.GetObject("mFriendlyDescription.Location")));
			this.mFriendlyDescription.Name = "mFriendlyDescription";
			this.mFriendlyDescription.Size = ((System.Drawing.Size)(resources.GetObject("mFriendlyDescription.Size")));
			// 
			// WzTaskNotification
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WzTaskNotification";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
