/*
 * Builds a scheduled-task wizard that takes a snapshot of a chosen virtual machine, made of a VM
 * selection page, a snapshot settings page and a summary page. The constructor creates the pages
 * once and AddPages pushes those same instances, configures the VM page and only then initializes
 * the page stack and table of contents. When the task is saved, the selected entity becomes the
 * managed entity and the snapshot page's four values become a CreateSnapshot method action. When
 * an existing task is edited, the same four arguments are read back by position into the snapshot
 * page, so both directions must keep one argument order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.SchedulableWizardFramework;
using Vmomi.Action;
using Vmomi.Scheduler;

namespace VpxClient.TaskScheduler
{
	public class WzMakeSnapshot : SchedulableTocWizard
	{
		// page stack elements
		private WzTaskEntity mPageVMEntity;
		private WzSnapshot mPageSnapshot;
		private TocSummaryPage mPageSummary;
		private System.ComponentModel.Container components;

		public WzMakeSnapshot()
		{
			InitializeComponent();

			Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

			// The pages are created here but stay off the page stack until AddPages pushes them.
			mPageVMEntity = new WzTaskEntity(this, 0);
			mPageSnapshot = new WzSnapshot(this, 0);
			mPageSummary = new TocSummaryPage(this);
			mPageSummary.SetPageHelpContext("IDH_SCHEDTASK_COMPLETE");

			// set fixed parameters
			mTocWidth = 180;
			mHelpFileName = Common.Constants.HELP_FILE_NAME;
		} // constructor

		/// <summary>
		/// Pages are pushed first and the VM page configured next, and only after that is the stack
		/// initialized and the table of contents rebuilt, so the table picks up the entry text set
		/// below.
		/// </summary>
		public override void AddPages()
		{
			mPages.Preallocate(4);

			// push stack pages
			mPages.AddPage(mPageVMEntity);
			mPages.AddPage(mPageSnapshot);
			mPages.AddPage(mPageSummary);

			// set page titles
			mPageVMEntity.SetEntityType("vm",
										this.VimContext.Service.ServiceInstanceContent.RootFolder);
			mPageVMEntity.EntityPerformingTask = true;
			mPageVMEntity.SetTitle(Common.Localization.Resource.GetString("TaskScheduler.WzMakeSnapshot.SelectVM"));
			mPageVMEntity.SetSubtitle(Common.Localization.Resource.GetString("TaskScheduler.WzMakeSnapshot.SelectTheVM"));
			mPageVMEntity.SetTocEntry(Common.Localization.Resource.GetString("TaskScheduler.WzMakeSnapshot.SelectVM"));
			mPageVMEntity.SetPageHelpContext("IDH_SCHEDTASK_SELECTVM");

			// init pagestack
			mPages.Initialize();

			// initialize the Toc
			RepopulateToc();
		}

		protected override void SetTaskManagedEntity()
		{
			// Whatever entity the VM page holds at save time becomes the target of the scheduled
			// task.
			mManagedEntity = mPageVMEntity.SelectedTaskEntity;
		}

		protected override void SetTaskAction()
		{
			MethodActionArgument arg1 = new MethodActionArgument();
			MethodActionArgument arg2 = new MethodActionArgument();
			MethodActionArgument arg3 = new MethodActionArgument();
			MethodActionArgument arg4 = new MethodActionArgument();

			// The arguments are appended as name, description, memory and quiesce, and
			// InitFromScheduledTaskSpec reads them back at indexes 0 to 3, so changing this order
			// means changing both methods.
			mMethodAction = new MethodAction();
			mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot;
			mMethodAction.Argument = new MethodActionArgumentArray();

			arg1.Value = mPageSnapshot.SnapshotName;
			arg2.Value = mPageSnapshot.SnapshotDesc;
			arg3.Value = mPageSnapshot.Memory;
			arg4.Value = mPageSnapshot.Quiesce;

			mMethodAction.Argument.Append(arg1);
			mMethodAction.Argument.Append(arg2);
			mMethodAction.Argument.Append(arg3);
			mMethodAction.Argument.Append(arg4);
		}

		protected override void InitFromScheduledTaskSpec()
		{
			try
			{
				// update the members from the task spec
				base.InitFromScheduledTaskSpec();

				// The entity is restored only when the spec is a ScheduledTaskInfo; otherwise the
				// cast yields null and the VM page keeps its current selection.
				ScheduledTaskInfo STInfo = mScheduledTaskSpec as ScheduledTaskInfo;
				if (STInfo != null)
				{
					mPageVMEntity.SelectedTaskEntity = STInfo.Entity;
				}

				// These indexes and the String and Boolean casts assume the layout SetTaskAction
				// writes; fewer arguments or other value types throw, and the remaining page
				// fields stay unset.
				MethodActionArgument arg1 = mMethodAction.Argument[0];
				MethodActionArgument arg2 = mMethodAction.Argument[1];
				MethodActionArgument arg3 = mMethodAction.Argument[2];
				MethodActionArgument arg4 = mMethodAction.Argument[3];

				mPageSnapshot.SnapshotName = (String) arg1.Value;
				mPageSnapshot.SnapshotDesc = (String) arg2.Value;
				mPageSnapshot.Memory = (Boolean) arg3.Value;
				mPageSnapshot.Quiesce = (Boolean) arg4.Value;
			}
			catch (Exception e)
			{
				// The error is shown to the user and not rethrown, so the wizard opens with
				// whatever fields were filled before the failure.
				VpxClientCommon.Util.Dialogs.ShowException(e);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskScheduler.WzMakeSnapshot));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// picWatermark
			// 
			resources.ApplyResources(this.picWatermark, "picWatermark");
			// 
			// tocTOC
			// 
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
			// WzMakeSnapshot
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "WzMakeSnapshot";
			this.NextEnabled = true;
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	} // public class WzMakeSnapshot
}
