/*
 * Wizard that creates a pair of Storage DRS schedule tasks, a start task and an end task, for a
 * pod being edited. Both tasks are seeded from the pod editor's current settings, then the pages
 * run in order: general, start settings, end settings, summary. On finish both tasks are handed to
 * the editor's schedule task editor, which stages them until its changes are applied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VirtualInfrastructure = global::QuabeVia;
using VpxClient.Common.Util;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks 
{
   public class NewScheduleTaskWizard : VpxClientCommon.WizardFramework.TocWizard
   {
      public static Font FontBold = new Font("Tahoma", 8.5f, FontStyle.Bold);
      /// <summary>
      /// Width given to the table of contents panel through mTocWidth.
      /// </summary>
      private const int RIGHT_PANEL_WIDTH = 140;

      private NWzGeneralPage mGeneralPage;
      private NWzSettingsPage mStartSettingsPage;
      private NWzSettingsPage mEndSettingsPage;
      private NWzSummaryPage mSummaryPage;
      private StorageDrsScheduleTask mStartScheduleTask;
      private StorageDrsScheduleTask mEndScheduleTask;
      private IStoragePodConfigImpl mPodEditor;
      
      // Requried for the designer
      private System.ComponentModel.IContainer components;


      public NewScheduleTaskWizard(IStoragePodConfigImpl editor)
      {
         // You must call InitializeComponent early in the process
         InitializeComponent();
         mPodEditor = editor;
         // Must follow the assignment of mPodEditor, since seeding reads every setting from it.
         InitStartAndEndScheduleTasks();
         // set the standard dialog box options
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         // Set the toc width depending on the controls in the page
         mTocWidth = RIGHT_PANEL_WIDTH;
         // Create the pages for the Storage Pod wizard
         mGeneralPage = new NWzGeneralPage(this);
         mStartSettingsPage = new NWzSettingsPage(this, true);
         mEndSettingsPage = new NWzSettingsPage(this, false);
         mSummaryPage = new NWzSummaryPage(this);
         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_POD_SCHED";
      }

         /// <summary>
         /// Lets a page pick its task by flag: true gives the start task, false the end task.
         /// </summary>
         public StorageDrsScheduleTask GetScheduleTask(Boolean startSettings)
         {
            if (startSettings)
            {
               return mStartScheduleTask;
            }
            return mEndScheduleTask;
         }

      /// <summary>
      /// Copies the pod editor's current Storage DRS settings so each task starts from the pod's
      /// present configuration, with IO statistics collection not disabled.
      /// </summary>
      private void InitScheduleTaskWithPodSettings(StorageDrsScheduleTask task)
      {
         task.EnableIoMetrics = mPodEditor.EnableIoMetrics;
         task.DisableIoStatsCollection = false;
         task.SpaceUtilization = mPodEditor.SpaceUtilizationThreshold.Value;
         task.IoLatency = mPodEditor.IoLatencyThreshold.Value;
         task.ImbalanceLatency = mPodEditor.IoLoadImbalanceThreshold.Value;
         task.StorageDrsEnabled = mPodEditor.EnableStorageDrsService.State;
         task.AutomationLevel = StoragePodAutomationLevel.GetStoragePodBehaviour(mPodEditor.Automation.GetChoice());
      }

      private void InitStartAndEndScheduleTasks()
      {
         mStartScheduleTask = new StorageDrsScheduleTask();
         mEndScheduleTask = new StorageDrsScheduleTask();
         InitScheduleTaskWithPodSettings(mStartScheduleTask);
         InitScheduleTaskWithPodSettings(mEndScheduleTask);
      }
      /// <summary>
      /// StartScheduleTask property
      /// </summary>
      public StorageDrsScheduleTask StartScheduleTask
      {
         get
         {
            return mStartScheduleTask;
         }
         set
         {
            mStartScheduleTask = value;
         }
      }

      /// <summary>
      /// EndScheduleTask property
      /// </summary>
      public StorageDrsScheduleTask EndScheduleTask
      {
         get
         {
            return mEndScheduleTask;
         }
         set
         {
            mEndScheduleTask = value;
         }
      }

      public IScheduleTaskEditor ScheduleTaskEditor
      {
         get { return mPodEditor.ScheduleTasksEditor;}
      }

      /// <summary>
      /// Adds the start task, then the end task, before the base finish; an add replaces any entry
      /// of the same name, so equal names would leave only the end task.
      /// </summary>
      public override Boolean OKToFinish()
      {
         ScheduleTaskEditor.AddStorageDrsScheduleTask(mStartScheduleTask);
         ScheduleTaskEditor.AddStorageDrsScheduleTask(mEndScheduleTask);         
         return base.OKToFinish();
      }
      /// <summary>
      /// AddPages override
      /// </summary>
      public override void AddPages()
      {
         // Add the pages
         mPages.AddPage(mGeneralPage);
         mPages.AddPage(mStartSettingsPage);
         mPages.AddPage(mEndSettingsPage);
         mPages.AddPage(mSummaryPage);
         // Pages are added in wizard order before Initialize runs on the list.
         mPages.Initialize();
      }

      /// <summary>
      /// AccumulateSummary override
      /// </summary>
      /// <param name="list">ListView to add the summary items to</param>
      public override void AccumulateSummary(ListView list)
      {
         // Ask all the pages to add their summaries
         VpxClientCommon.WizardFramework.PageList.PageListDelegate d = new VpxClientCommon.WizardFramework.PageList.PageListDelegate(Summarizer);
         // Starts at the general page so every page adds its summary entries, then EndUpdate lets
         // the ListView redraw.
         mPages.ForAllFrom(mGeneralPage, d, list);
         list.EndUpdate();
      }
      #region Windows Designer generated code

      /// <summary>
      /// Dispose
      /// </summary>
      protected override void Dispose( Boolean disposing )
      {
         if (disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// InitializeComponent
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NewScheduleTaskWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // picWatermark
         // 
         resources.ApplyResources(this.picWatermark, "picWatermark");
         // 
         // tocTOC
         // 
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.tocTOC, "tocTOC");
         // 
         // pnlHeading
         // 
         resources.ApplyResources(this.pnlHeading, "pnlHeading");
         // 
         // lblTitle
         // 
         resources.ApplyResources(this.lblTitle, "lblTitle");
         // 
         // lblSubtitle
         // 
         resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
         // 
         // mGrayText
         // 
         resources.ApplyResources(this.mGrayText, "mGrayText");
         // 
         // pnlButtons
         // 
         resources.ApplyResources(this.pnlButtons, "pnlButtons");
         // 
         // btnBack
         // 
         resources.ApplyResources(this.btnBack, "btnBack");
         // 
         // btnNext
         // 
         resources.ApplyResources(this.btnNext, "btnNext");
         // 
         // BtnCancel
         // 
         resources.ApplyResources(this.BtnCancel, "BtnCancel");
         // 
         // pnlPage
         // 
         resources.ApplyResources(this.pnlPage, "pnlPage");
         // 
         // mPnlWait
         // 
         resources.ApplyResources(this.mPnlWait, "mPnlWait");
         // 
         // mWait
         // 
         resources.ApplyResources(this.mWait, "mWait");
         // 
         // NewScheduleTaskWizard
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "NewScheduleTaskWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
