/*
 * Runs the wizard step that creates the virtual machine. On its first activation it starts a
 * creation task through either a virtual app or a folder, locks the Next and Back buttons, and
 * registers progress and completion handlers with TaskMonitor. The progress handler drives the
 * progress bar. The completion handler shows success or error text with an icon, and either
 * records the new machine or marks the install as unable to proceed. It re-enables only Next, and
 * only on success. ValidateData lets the wizard move on once the task is no longer running and has
 * not failed.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Vmomi;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.GOSInstall;

namespace VpxClient.VMConfig {
   public class NWzCreateVmPage : TocWzPage {
      protected NWz mNWz;
      private bool mInitialized;
      private Task mCreateVmTask;
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.ProgressBar mProgress;
      private System.Windows.Forms.Label mLabel;
      private System.Windows.Forms.PictureBox mIcon;
      private System.Windows.Forms.Label mExtraLabel;

      public NWzCreateVmPage() {
         InitializeComponent();
      }

      public NWzCreateVmPage(TocWizard myBoss)
         : base(myBoss) {
         InitializeComponent();

         mNWz = (NWz)myBoss;
         mGroupDepth = 0;
         mTitle = Resource.GetString("NWz.CreateVmPage.Title");
         mSubtitle = Resource.GetString("NWz.CreateVmPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.CreateVmPage.TOCEntry");
         mSummaryOption = Resource.GetString("NWz.CreateVmPage.SummaryPage");
         mPageContextID = "IDH_EZINSTALL_CREATE_NEW_VM";
      }

      public override void OnActivate() {
         base.OnActivate();

         // mInitialized keeps the task from being started a second time when the user comes back
         // to this page.
         if (!mInitialized)
         {
            mProgress.Visible = true;
            mLabel.Text = Resource.GetString("NWz.CreateVmPage.Task.Running");
            // Refresh repaints at once, so the running text and the progress bar appear before the
            // task is started.
            this.Refresh();

            // Disable Next and Back buttons during task
            mNWz.NextEnabled = false;
            mNWz.BackEnabled = false;
            CreateVm();
            mNWz.SpecifyFinishCaption(false);
            mInitialized = true;
         }
      }

      public override PageValidationResult ValidateData() {
         // Allow user to proceed only if Task is no longer running and did not fail
         TaskInfo info = mCreateVmTask.GetInfo();
         // Any state other than running or error counts as success here.
         if (info.State_ == TaskInfo.State.running || info.State_ == TaskInfo.State.error) {
            return PageValidationResult.Failure;
         }
         else {
            return PageValidationResult.Success;
         }
      }

      private void CreateVm() {
         // When the chosen resource pool is a VirtualApp, the app creates the VM itself; otherwise
         // the chosen folder creates it in that pool. Both paths pass OutConfig and OutPinHost.
         if (mNWz.OutResPool is VirtualApp)
            mCreateVmTask = ((VirtualApp)mNWz.OutResPool).CreateVm(mNWz.OutConfig, mNWz.OutPinHost);
         else
            mCreateVmTask = mNWz.OutFolder.CreateVm(mNWz.OutConfig, mNWz.OutResPool, mNWz.OutPinHost);

         // Cancel follows whether the task reports itself cancelable when it starts;
         // OnTaskComplete turns Cancel back on.
         mNWz.CancelEnabled = mCreateVmTask.GetInfo().Cancelable;
         // Two separate Watch calls register the progress handler and the completion handler for
         // the same task.
         TaskMonitor.Watch(mCreateVmTask,
            new TaskMonitor.TaskProgressHandler(OnTaskProgress));
         TaskMonitor.Watch(mCreateVmTask,
            new TaskMonitor.TaskCompletionHandler(OnTaskComplete));
         VpxClient.StoragePBM.StoragePbmUtil.HandleStoragePbmConfiguration(mCreateVmTask, mNWz.VirtualDiskTaskTrackerSpec);
      }

      public void CancelCreateVmTask() {
         TaskInfo info = mCreateVmTask.GetInfo();
         // Cancel is sent only while the task is both cancelable and still running; a finished
         // task is left alone.
         if ((info.Cancelable) && (info.State_ == TaskInfo.State.running)) {
            mCreateVmTask.Cancel();
         }
      }

      private void OnTaskProgress(TaskMonitor tm) {
         TaskInfo info = tm.TaskInfo;
         // When the task reports a percentage, the bar shows it. Otherwise each callback advances
         // the bar by 20, capped at Maximum: with Maximum 100, a value of 90 becomes 100.
         if (info.Progress != null) {
            mProgress.Value = info.Progress.Value;
         }
         else {
            mProgress.Value = Math.Min(mProgress.Value + 20, mProgress.Maximum);
         }
      }

      private void OnTaskComplete(TaskMonitor tm) {
         TaskInfo info = tm.TaskInfo;
         // Cancel is enabled again once the task ends, whatever the outcome.
         mNWz.CancelEnabled = true;
         mProgress.Visible = false;
         mExtraLabel.Visible = true;

         if (info.State_ == TaskInfo.State.success) {
            mLabel.Text = Resource.GetString("NWz.CreateVmPage.Task.Success");
            // If InstallMode is neither EasyInstall nor ManualInstall, mExtraLabel is made visible
            // with whatever text it already had.
            if (mNWz.EasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall) {
               mExtraLabel.Text = Resource.GetString("NWz.CreateVmPage.Task.Success.EasyInstall");
            }
            else if (mNWz.EasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall) {
               mExtraLabel.Text = Resource.GetString("NWz.CreateVmPage.Task.Success.ManualInstall");
            }
            mIcon.Image = Resource.GetImage("easyInstallWizard/create_vm_success");
            mSummaryValue = Resource.GetString("NWz.CreateVmPage.SummaryValue.Yes");
            // The "as" cast leaves Vm null if the task result is not a VirtualMachine.
            mNWz.EasyInstall.Vm = info.Result as VirtualMachine;
            // Enable Next and Back buttons only on task success
            mNWz.NextEnabled = true;
            mNWz.FocusNext();
         }

         if (info.State_ == TaskInfo.State.error) {
            mLabel.Text = Resource.GetString("NWz.CreateVmPage.Task.Error");
            mIcon.Image = Resource.GetImage("easyInstallWizard/create_vm_error");
            mExtraLabel.Text = string.Format(Resource.GetString("NWz.CreateVmPage.Task.Error.Info"), ((System.Exception)info.Error).Message);
            // Next stays disabled after an error, because only the success branch enables it.
            mNWz.EasyInstall.InstallMode = EasyInstall.EasyInstallMode.UnableToProceed;
            mSummaryValue = Resource.GetString("NWz.CreateVmPage.SummaryValue.No");
         }

         this.Refresh();
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzCreateVmPage));
         this.mProgress = new System.Windows.Forms.ProgressBar();
         this.mLabel = new System.Windows.Forms.Label();
         this.mIcon = new System.Windows.Forms.PictureBox();
         this.mExtraLabel = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.mIcon)).BeginInit();
         this.SuspendLayout();
         // 
         // mProgress
         // 
         resources.ApplyResources(this.mProgress, "mProgress");
         this.mProgress.Name = "mProgress";
         // 
         // mLabel
         // 
         resources.ApplyResources(this.mLabel, "mLabel");
         this.mLabel.Name = "mLabel";
         // 
         // mIcon
         // 
         resources.ApplyResources(this.mIcon, "mIcon");
         this.mIcon.Name = "mIcon";
         this.mIcon.TabStop = false;
         // 
         // mExtraLabel
         // 
         resources.ApplyResources(this.mExtraLabel, "mExtraLabel");
         this.mExtraLabel.Name = "mExtraLabel";
         // 
         // NWzCreateVmPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mIcon);
         this.Controls.Add(this.mExtraLabel);
         this.Controls.Add(this.mLabel);
         this.Controls.Add(this.mProgress);
         this.Name = "NWzCreateVmPage";
         ((System.ComponentModel.ISupportInitialize)(this.mIcon)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
