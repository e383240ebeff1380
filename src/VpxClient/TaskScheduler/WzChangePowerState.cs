/*
 * Builds the wizard that schedules a virtual machine power operation, with pages to pick the VM,
 * pick the operation, optionally pick a host, and review a summary. AddPages registers the four
 * pages in that order. RethreadFromMethod relinks them from the chosen method, bringing in the
 * host page only for a power-on with host selection, and records that choice in mIsSelectHost. For
 * an existing task, InitFromScheduledTaskSpec restores the VM, operation and host; when saving,
 * SetTaskManagedEntity supplies the VM and SetTaskAction builds the power-on host argument.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.UICommands;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.TaskScheduler;

namespace VpxClient.TaskScheduler
{
	/// <summary>
	/// Wizard class for the message controlling a virtual machine scheduled task's power state.
	/// </summary>

	public class WzChangePowerState : SchedulableTocWizard
	{
      WzSelectPowerState mPageSelect;
      WzTaskEntity mPageVMEntity;
      WzTaskEntity mPageHostEntity;
      TocSummaryPage mPageSummary;

      /// <summary>
      /// Set only by RethreadFromMethod; InitPowerOnAction uses the host page's selection only
      /// while this is true.
      /// </summary>
      bool mIsSelectHost;

      //--------------------------------------
      // Boilerplate wizard section

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WzChangePowerState()
		  : base()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

			// add any constructor code after InitializeComponent call
         mPageVMEntity = new WzTaskEntity(this, 0);
         mPageSelect = new WzSelectPowerState(this, 0);
         mPageHostEntity = new WzTaskEntity(this, 0); 
         // The summary page gets its help context here; the other pages get theirs in AddPages.
         mPageSummary = new TocSummaryPage(this);
         mPageSummary.SetPageHelpContext("IDH_SCHEDTASK_COMPLETE");

         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
		}

      /// <summary>
      /// Method for setting wizard flow and properties of each page.
      /// </summary>
      public override void AddPages()
      {
         mPages.Preallocate(4);

         // Adding the host page puts it in the page list, but RethreadFromMethod decides whether
         // navigation ever reaches it.
         mPages.AddPage(mPageVMEntity);
         mPages.AddPage(mPageSelect);
         mPages.AddPage(mPageHostEntity);
         mPages.AddPage(mPageSummary);

         // Variable Configurations for Pages 

         //Page 1
         mPageVMEntity.SetEntityType("vm", VimContext.Service.ServiceInstanceContent.RootFolder);
         // The VM page searches from the root folder and is marked as holding the entity that
         // performs the task, which SetTaskManagedEntity later reads.
         mPageVMEntity.EntityPerformingTask = true;
         mPageVMEntity.SetTitle(Resource.GetString("TaskScheduler.WzChangePowerState.SelectVM"));
         mPageVMEntity.SetSubtitle(Resource.GetString("TaskScheduler.WzChangePowerState.SelectVMControlled"));
         mPageVMEntity.SetTocEntry(Resource.GetString("TaskScheduler.WzChangePowerState.SelectVM"));
         mPageVMEntity.SetPageHelpContext("IDH_SCHEDTASK_SELECTVM");

         //Page3
         mPageHostEntity.SetTitle(Resource.GetString("TaskScheduler.WzChangePowerState.SelectHost"));
         // The host page has no entity type yet; RethreadFromMethod sets it when host selection is
         // on, limited to the selected VM's compute resource.
         mPageHostEntity.SetSubtitle(Resource.GetString("TaskScheduler.WzChangePowerState.VMPoweredOn"));
         mPageHostEntity.SetTocEntry(Resource.GetString("TaskScheduler.WzChangePowerState.SelectHost"));
         mPageHostEntity.SetPageHelpContext("IDH_SCHEDTASK_HOST_ON");

         mPages.Initialize();
         RepopulateToc();
      }

      /// <summary>
      /// Selectively rethreads the page of the wizard. If the method's PowerOn, the wizard is
      /// rethreaded to take an additional page. If the method's off, we can pop the additional
      /// page.
      /// </summary>
      public void RethreadFromMethod()
      {
         if (mMethodAction != null)
         {
            // Every branch ends at the page returned by GetLastPageForRethread, so only the links
            // between the VM page and that page are rewired.
            TocWzPage start = GetLastPageForRethread();
            if(mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff ||
               mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend ||
               mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ||
               mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset)
            {
               // Operations other than power-on never take a host, so the path runs VM page,
               // operation page, then the end page, skipping the host page.
               mPages.Rethread(mPageVMEntity, mPageSelect);
               mPages.Rethread(mPageSelect, start);
            }
            else if(mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn)
            {
               if (mPageSelect.GetCheckSelectHostFromMethod())
               {
                  // Looks up the compute resource of the VM currently selected on the VM page, so
                  // a VM must be chosen before this runs.
                  Vmomi.ComputeResource currentChild = mVimContext.Service.Inventory.ComputeResourceFor[mPageVMEntity.SelectedTaskEntity as Vmomi.VirtualMachine];
                  mPageHostEntity.SetEntityType("host", currentChild);

                  mPages.Rethread(mPageSelect, mPageHostEntity);
                  mPages.Rethread(mPageHostEntity, start);

                  mIsSelectHost = true;
               }
               else
               {
                  // Power-on without host selection follows the same short path as the other
                  // operations.
                  mPages.Rethread(mPageVMEntity, mPageSelect);
                  mPages.Rethread(mPageSelect, start);

                  mIsSelectHost = false;
               }
            }

            // Refreshes the table of contents; a method name matching no branch changes no links
            // but still refreshes.
            RepopulateToc();
         }

      }
      #region Task Functionality-specific code
      /// <summary>
      /// Sets the method action arguments; only a power-on task takes any.
      /// </summary>
      protected override void SetTaskAction()
      {
         // Other operations leave the arguments untouched.
         if (mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn)
         {
            InitPowerOnAction();
         }
      }

      /// <summary>
      /// Sets the target managed entity for this task
      /// </summary>
      protected override void SetTaskManagedEntity()
      {
         mManagedEntity = mPageVMEntity.SelectedTaskEntity;
      }

      /// <summary>
      /// Sets all of the pages according to the incoming scheduled task spec.
      /// </summary>
      protected override void InitFromScheduledTaskSpec()
      {
         base.InitFromScheduledTaskSpec();

         Vmomi.Scheduler.ScheduledTaskInfo i = mScheduledTaskSpec as Vmomi.Scheduler.ScheduledTaskInfo;
         if (i != null)
         {
            // Only a ScheduledTaskInfo carries an entity; a bare spec leaves the VM page unset.
            mPageVMEntity.SelectedTaskEntity = i.Entity;
         }

         mPageSelect.SetCheckStateFromMethod(mMethodAction.Name);

         // A power-on whose first argument is a managed entity has that entity restored as the
         // host, with host selection ticked.
         if (mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn && mMethodAction.Argument.Count > 0)
         {
            Vmomi.ManagedEntity me = mMethodAction.Argument[0].Value as Vmomi.ManagedEntity;
            if (me != null)
            {
               mPageHostEntity.SelectedTaskEntity = me;
               mPageSelect.SetCheckSelectHostFromMethod(true);
            }
         }
      }

      /// <summary>
      /// Builds the power-on argument holding the host to power the virtual machine on.
      /// </summary>
      private void InitPowerOnAction()
      {
         // prepare the argument array
         mMethodAction.Argument = new Vmomi.Action.MethodActionArgumentArray();
         // Exactly one argument is always appended, and its value stays null unless a host is
         // found and host selection is ticked.
         Vmomi.Action.MethodActionArgument  argument = new Vmomi.Action.MethodActionArgument();
         Vmomi.HostSystem host = null;
         argument.Value = null;

         try
         {
            // The host page is used only when the last rethread took the host path and something
            // is selected. Otherwise the VM's current host comes from the inventory through
            // mManagedEntity, so SetTaskManagedEntity must have run first.
            if (mIsSelectHost && mPageHostEntity.SelectedTaskEntity != null)
            {
               host = mPageHostEntity.SelectedTaskEntity as Vmomi.HostSystem;
            }
            else
            {
               Vmomi.VirtualMachine vm = this.mManagedEntity as Vmomi.VirtualMachine;
               host = mVimContext.Service.Inventory.HostFor[vm];
            }
         }
         catch (Exception e)
         {
            // A failed lookup is shown to the user and leaves host null, so the argument is still
            // appended with a null value.
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }

			// With host selection cleared, the value stays null even when the VM's current host
			// was found.
			if (host != null && mPageSelect.GetCheckSelectHostFromMethod()) 
				argument.Value = host;

         mMethodAction.Argument.Append(argument);
      }

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) components.Dispose();
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzChangePowerState));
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
            // WzChangePowerState
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WzChangePowerState";
            this.NextEnabled = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
