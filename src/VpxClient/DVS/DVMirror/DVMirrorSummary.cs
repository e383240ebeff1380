using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// Provides the summary page of the dv mirror wizard, allowing to enable the new session
   /// </summary>
   public class DVMirrorSummary : TocSummaryPage
   {
      /// <summary>
      /// Owner of the shared VspanSessionConfig that this page writes to.
      /// </summary>
      private readonly DVMirrorWizard mParent;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.CheckBox mCheckBoxEnableSession;


      #region Constructors

      /// <summary>
      /// Ctor used for visual inheritance support
      /// </summary>
      public DVMirrorSummary()
      {
         InitializeComponent();
      }


      /// <summary>
      /// Creates the summary page of the dv mirror wizard.
      /// </summary>
      /// <param name="parentWizard">The DVMirroWizard having the DVMirrorSummary wizard component.</param>
      public DVMirrorSummary(DVMirrorWizard parentWizard)
         : base(parentWizard)
      {
         InitializeComponent();


         mParent = parentWizard;
         mTocEntry = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSummary.TocEntry");
         mTitle = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSummary.Title");
         mSubtitle = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSummary.Subtitle");
         mPageContextID = "IDH_DVMIRROR_RTC";
      }
      #endregion


      #region Other public methods

      /// <summary>
      /// Validates and transfers the page data in the wizard framework to the wizard
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // The checkbox is copied only on validation. Unchecked means the session is created
         // disabled.
         mParent.VspanSessionConfig.Enabled = mCheckBoxEnableSession.Checked;
         return PageValidationResult.Success;
      }
      #endregion


      #region Other implementation
      /// <summary>
      /// Cleanup routine - release external resources.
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorSummary));
         this.mCheckBoxEnableSession = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // mIntro1
         // 
         resources.ApplyResources(this.mIntro1, "mIntro1");
         // 
         // mCheckBoxEnableSession
         // 
         resources.ApplyResources(this.mCheckBoxEnableSession, "mCheckBoxEnableSession");
         this.mCheckBoxEnableSession.Name = "mCheckBoxEnableSession";
         this.mCheckBoxEnableSession.UseVisualStyleBackColor = true;
         // 
         // DVMirrorSummary
         // 
         this.Controls.Add(this.mCheckBoxEnableSession);
         this.Name = "DVMirrorSummary";
         this.Controls.SetChildIndex(this.mIntro1, 0);
         this.Controls.SetChildIndex(this.mCheckBoxEnableSession, 0);
         this.Controls.SetChildIndex(this.mSummaryList, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      #endregion
   }
}
