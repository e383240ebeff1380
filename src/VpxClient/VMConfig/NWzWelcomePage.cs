using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The first page of the new-machine wizard: it tells the user that the wizard is getting
   /// ready and checks that it is connected to a server. Once the page has been shown, the
   /// result of the check is raised as ChecksCompleted, on which the wizard drops the page and
   /// goes on; a failed check leaves the wizard here.
   /// </summary>
   public class NWzWelcomePage : TocWzPage
   {
      public delegate void ChecksCompletedDelegate(bool result);

      public event ChecksCompletedDelegate ChecksCompleted;

      private Label mLblStatus;

      public NWzWelcomePage()
      {
         InitializeComponent();
      }

      public NWzWelcomePage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mGroupDepth = 0;
         mTitle = Resource.GetString("VMConfig.NWzWelcomePage.Title");
         mSubtitle = Resource.GetString("VMConfig.NWzWelcomePage.Subtitle");
         mTocEntry = Resource.GetString("VMConfig.NWzWelcomePage.TOCentry");
         mPageContextID = "IDH_NEW_VM_WELCOME";
      }

      private void InitializeComponent()
      {
         mLblStatus = new Label();
         SuspendLayout();
         mLblStatus.AutoSize = true;
         mLblStatus.Location = new Point(8, 8);
         mLblStatus.Name = "mLblStatus";
         Controls.Add(mLblStatus);
         Name = "NWzWelcomePage";
         ResumeLayout(false);
         PerformLayout();
      }

      public override void OnActivate()
      {
         base.OnActivate();
         mWizard.NextEnabled = false;
         mLblStatus.Text = Resource.GetString("VMConfig.NWzWelcomePage.Checking");
         if (IsHandleCreated)
         {
            BeginInvoke(new MethodInvoker(RunChecks));
         }
         else
         {
            RunChecks();
         }
      }

      private void RunChecks()
      {
         bool result = Service != null;
         if (!result)
         {
            mLblStatus.Text = Resource.GetString("VMConfig.NWzWelcomePage.NotConnected");
         }
         if (ChecksCompleted != null)
         {
            ChecksCompleted(result);
         }
      }
   }
}
