/*
 * Provides a wizard page that runs unmount prerequisite checks for a datastore and blocks the
 * wizard until they pass. It works only inside a RemoveDatastoreWizard, from which it reads the
 * datastore and the HostsToRemove list. Each activation disables Next, loads the datastore and
 * hosts into the embedded checker control, shows the checker's task description and starts the
 * checks. When the checker raises ChecksFinished, Next is enabled only if the checks succeeded.
 */
using System.Drawing;
using System.Windows.Forms;

using VimClient = Vmomi;

using QuabeVia.Utils;



using VpxClient.Common;

using VpxClient.HostConfig.DatastoresAndVolumes.Common;
using VpxClient.Common.Localization;
using VmomiStorageClient = VpxClient.AllPathsDown;

using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public class UnmountPrerequisiteChecksPage : TocWzPage
   {
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.PictureBox mPicMainWarning;

      private System.Windows.Forms.Label mLblDescription;

      private System.Windows.Forms.Panel mPnlMain;

      private VmomiStorageClient.UnmountCheckerGUI mCheckerGUI;

      public UnmountPrerequisiteChecksPage
         (
         TocWizard myBoss
         ) : base(myBoss)
      {
         InitializeComponent();

         // The handler is attached once, in the constructor, so each later run of the checks
         // reports back through OnChecksFinished.
         mCheckerGUI.ChecksFinished += new VmomiStorageClient.UnmountCheckerGUI.ChecksFinishedHandler(OnChecksFinished);

         Initialize();
      }

      public override void OnActivate
         (
         )
      {
         // Next stays disabled until OnChecksFinished reports success, so the user cannot move on
         // while checks are pending or after they have failed.
         mWizard.NextEnabled = false;

         // The cast throws if the page is hosted by any wizard other than RemoveDatastoreWizard.
         VimClient.Datastore lunToDetach = ((RemoveDatastoreWizard)mWizard).Datastore;

         QuabeVia.Utils.Set<VimClient.HostSystem> hosts = GetSelectedHosts();

         mCheckerGUI.InitializeChecker(lunToDetach, hosts); 

         // The checker must be initialized first, because the description comes from the checker
         // it creates.
         mLblDescription.Text = mCheckerGUI.Checker.TaskDescription;

         mCheckerGUI.RunChecks();
      }

      /// <summary>
      /// Adds nothing, so this page contributes no lines to the wizard summary.
      /// </summary>
      public override void AddSummaryItems
         (
         System.Windows.Forms.ListView list
         )
      {
      }

      private void Initialize
        (
        )
      {
         mTitle = Resource.GetString("RemoveDatastoreWizard.PrerequisiteChecksPage.Title");
         mSubtitle = Resource.GetString("RemoveDatastoreWizard.PrerequisiteChecksPage.SubTitle");
         mTocEntry = Resource.GetString("RemoveDatastoreWizard.PrerequisiteChecksPage.TOCEntry");

         mPicMainWarning.Image = Resource.GetImage("icons/warning_32x");
      }

      private void RunChecks
         (
         )
      {
         mWizard.NextEnabled = false;

         mCheckerGUI.InitializeChecker(((RemoveDatastoreWizard)mWizard).Datastore, GetSelectedHosts());

         mLblDescription.Text = mCheckerGUI.Checker.TaskDescription;

         mCheckerGUI.RunChecks();
      }

      /// <summary>
      /// Copies HostsToRemove into a new Set on each call, because the checker takes a Set rather
      /// than the wizard's list.
      /// </summary>
      private QuabeVia.Utils.Set<VimClient.HostSystem> GetSelectedHosts
         (
         )
      {
         QuabeVia.Utils.Set<VimClient.HostSystem> hostSet = new QuabeVia.Utils.Set<VimClient.HostSystem>();

         foreach (VimClient.HostSystem hostToRemove in ((RemoveDatastoreWizard)mWizard).HostsToRemove)
         {
            hostSet.Add(hostToRemove);
         }

         return hostSet;
      }

      private void OnChecksFinished
         (
         bool success
         )
      {
         // A failed run leaves Next disabled; activating the page again starts a fresh run.
         mWizard.NextEnabled = success;
      }

      #region UI Init

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose
         (
         bool disposing
         )
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnmountPrerequisiteChecksPage));
         this.mPicMainWarning = new System.Windows.Forms.PictureBox();
         this.mLblDescription = new System.Windows.Forms.Label();
         this.mPnlMain = new System.Windows.Forms.Panel();
         this.mCheckerGUI = new VmomiStorageClient.UnmountCheckerGUI();
         ((System.ComponentModel.ISupportInitialize)(this.mPicMainWarning)).BeginInit();
         this.mPnlMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPicMainWarning
         // 
         resources.ApplyResources(this.mPicMainWarning, "mPicMainWarning");
         this.mPicMainWarning.Name = "mPicMainWarning";
         this.mPicMainWarning.TabStop = false;
         // 
         // mLblDescription
         // 
         resources.ApplyResources(this.mLblDescription, "mLblDescription");
         this.mLblDescription.Name = "mLblDescription";
         // 
         // mPnlMain
         // 
         resources.ApplyResources(this.mPnlMain, "mPnlMain");
         this.mPnlMain.Controls.Add(this.mCheckerGUI);
         this.mPnlMain.Name = "mPnlMain";
         // 
         // mCheckerGUI
         // 
         resources.ApplyResources(this.mCheckerGUI, "mCheckerGUI");
         this.mCheckerGUI.Name = "mCheckerGUI";
         // 
         // UnmountPrerequisiteChecksPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPnlMain);
         this.Controls.Add(this.mLblDescription);
         this.Controls.Add(this.mPicMainWarning);
         this.Name = "UnmountPrerequisiteChecksPage";
         ((System.ComponentModel.ISupportInitialize)(this.mPicMainWarning)).EndInit();
         this.mPnlMain.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #endregion
   }
}
