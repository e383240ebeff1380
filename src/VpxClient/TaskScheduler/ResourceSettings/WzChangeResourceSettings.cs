/*
 * A wizard that builds a scheduled task changing the CPU and memory resource settings of a
 * resource pool or a virtual machine. Its four pages run in order: entity selection, CPU settings,
 * memory settings, summary. When the entity page is left, DoOldPage reloads the settings pages
 * with live values if the entity changed. When an existing task is edited, it also fills those
 * pages with the saved values on the first pass. SetTaskManagedEntity and SetTaskAction turn the
 * selection and page values into a method action, and InitFromScheduledTaskSpec reads that action
 * back. The nested ScheduledTaskInfo is the state these steps share.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Vmomi;
using QuabeVia.Utils;
using Vmomi.Action;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;
using Vm = Vmomi.Vm;
using VmPropertyPath = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;


namespace VpxClient.TaskScheduler.ResourceSettings
{
    #region WzChangeResourceSettings

    /// <summary>
    /// Builds a Reconfigure action for virtual machines or an UpdateConfig action for resource
    /// pools. Inside this class, an unqualified ScheduledTaskInfo means the nested tracker class,
    /// not the scheduler type.
    /// </summary>
    internal class WzChangeResourceSettings : SchedulableTocWizard
    {
        /* Required designer variable. */
        private System.ComponentModel.Container components;

        /// <summary>
        /// The entity page. Its SelectedTaskEntity decides which settings pages get loaded and
        /// which action gets built.
        /// </summary>
        private WzTaskEntity mPageSelectEntity;

        /// <summary>
        /// The CPU and memory pages share one page class, and only the third constructor argument
        /// differs between them.
        /// </summary>
        private WzResourceSettings mPageCPUSettings;

        private WzResourceSettings mPageMemorySettings;

        private TocSummaryPage mPageSummary;

        // Property of scheduled task used to keep track of changes in resource settings when
        // the user selects a different resource pool or virtual machine.
        private ScheduledTaskInfo mScheduledTaskInfo;

        /*==========================================================================*/
        /// <summary>
        /// WzChangeResourceSettings
        /// </summary>
        /*==========================================================================*/
        public WzChangeResourceSettings()
        {
            // Designer layout and display parameters are applied before the pages are created.
            InitializeComponent();

            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

            // Starts with no entity and no saved values, so ShouldApplySettings returns false
            // unless InitFromScheduledTaskSpec replaces this instance.
            mScheduledTaskInfo = new ScheduledTaskInfo();

            mPageSelectEntity = new WzTaskEntity(this, 0);

            mPageCPUSettings = new WzResourceSettings(this, 0, true);

            mPageMemorySettings = new WzResourceSettings(this, 0, false);

            mPageSummary = new TocSummaryPage(this);

            mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;

            // The fixed height and the 180-pixel table of contents are set after designer
            // initialization, so they override any size the designer resources applied.
            base.Height = 550;

            mTocWidth = 180;
            tocTOC.BackColor = System.Drawing.Color.White;
        }


        #region AddPages

        /*==========================================================================*/
        /// <summary>
        /// AddPages
        /// </summary>
        /*==========================================================================*/
        public override void AddPages()
        {
            // Pages are added in wizard order. The entity page comes first, so DoOldPage has fixed
            // the entity before either settings page is shown.
            mPages.Preallocate(4);

            mPages.AddPage(mPageSelectEntity);

            mPages.AddPage(mPageCPUSettings);

            mPages.AddPage(mPageMemorySettings);

            mPages.AddPage(mPageSummary);

            // Titles, TOC entries and entity options are set before mPages.Initialize runs.
            // RepopulateToc comes last, so it sees the TOC texts already set.
            InitPages();

            mPages.Initialize();

            RepopulateToc();
        }

        #endregion


        #region InitPages

        /*==========================================================================*/
        /// <summary>
        /// InitPages
        /// </summary>
        /*==========================================================================*/
        private void InitPages()
        {
            // Each string comes from getResourceString, which adds this wizard's key prefix.
            Text = getResourceString("Title");

			mPageSelectEntity.SetTitle( getResourceString( "SelectRPorVM" ) );
			mPageSelectEntity.SetSubtitle( getResourceString( "SelectRPorVMDescr" ) );
			mPageSelectEntity.SetTocEntry( getResourceString( "SelectRPorVM" ) );

            // Lets the entity page offer both resource pools and virtual machines.
            mPageSelectEntity.SetEntityType(WzTaskEntity.EntityType.RPOOL_AND_VM, null);
            mPageSelectEntity.EntityPerformingTask = true;
            mPageSelectEntity.SelectionRequired = true;


            mPageCPUSettings.SetTitle(getResourceString("SelectCPUSettings"));
            mPageCPUSettings.SetSubtitle(getResourceString("SelectCPUSettingsDescr"));
            mPageCPUSettings.SetTocEntry(getResourceString("SelectCPUSettings"));

            mPageMemorySettings.SetTitle(getResourceString("SelectMemorySettings"));
            mPageMemorySettings.SetSubtitle(getResourceString("SelectMemorySettingsDescr"));
            mPageMemorySettings.SetTocEntry(getResourceString("SelectMemorySettings"));

            // One help context per page, including the summary page.
            mPageSelectEntity.SetPageHelpContext("IDH_SCHEDTASK_SELECT_ENTITY");
            mPageCPUSettings.SetPageHelpContext("IDH_SCHEDTASK_SELECT_CPU");
            mPageMemorySettings.SetPageHelpContext("IDH_SCHEDTASK_SELECT_MEM");
            mPageSummary.SetPageHelpContext("IDH_SCHEDTASK_COMPLETE");
        }

        #endregion


        #region DoOldPage

        /*==========================================================================*/
        /// <summary>
        /// DoOldPage
        /// </summary>
        /*==========================================================================*/
        protected override void DoOldPage(MoveType mt)
        {
            // The base handling runs before the entity check below, for every page change.
            base.DoOldPage(mt);

            // Runs whenever the entity page is the page being left, whatever the move type.
            if (mPageLeaving == mPageSelectEntity)
            {
                // The selection must be non-null here, because its Id is read directly.
                ManagedEntity newSelVimEntity = mPageSelectEntity.SelectedTaskEntity;
                // Example: editing a saved task on a VM. On the first leave, the flag is true, the
                // Ids match and CPU info was saved, so showSettings and initPages are both true.
                // On a later leave with the same VM, both are false and the user's edits stay.
                // Picking another entity sets only initPages.
                bool showSettings = mScheduledTaskInfo.ShouldApplySettings(newSelVimEntity.Id);
                bool initPages = (mScheduledTaskInfo.Entity == null || newSelVimEntity.Id != mScheduledTaskInfo.Entity.Id) || showSettings;

                // Called on every leave, so the saved values are applied at most once, on the
                // first pass.
                mScheduledTaskInfo.FirstDisplayDone();
                if (initPages)
                {
                    // Entity must be updated before InitResourceSettingsPages, which reads it from
                    // the tracker.
                    mScheduledTaskInfo.Entity = mPageSelectEntity.SelectedTaskEntity;
                    // For We need to get new PropertyCollector stuff since newSelVimEntity is different
                    InitResourceSettingsPages();
                }

                if (showSettings)
                {
                    // SetValues runs after the pages were reloaded with live values, so the saved
                    // values win. The CPU page gets null for the reserve-all-memory flag.
                    mPageCPUSettings.SetValues(mScheduledTaskInfo.CPUInfo, null);
                    mPageMemorySettings.SetValues(mScheduledTaskInfo.MemoryInfo, mScheduledTaskInfo.ReserveAllMemory);
                }
            }
        }

        #endregion


        #region LoadVMProperties

        /*==========================================================================*/
        /// <summary>
        /// LoadVMProperties
        /// </summary>
        /*==========================================================================*/
        private void LoadVMProperties( VirtualMachine virtualMachine, out EnvironmentBrowser environmentBrowser,
            out Vm.ConfigInfo vmConfig, out Vm.Capability vmCapability, out VirtualMachine.PowerState powerState )
        {
            // The defaults are null outputs and poweredOff. Any property that is missing, is null,
            // or was not reached before an exception keeps its default.
            environmentBrowser = null;
            vmConfig = null;
            vmCapability = null;

            powerState = VirtualMachine.PowerState.poweredOff;

            ManagedEntity[] vms = new ManagedEntity[] { virtualMachine };
            QuabeVia.PropertyPath[] paths =
                new QuabeVia.PropertyPath[]
					{
						VmPropertyPath.PropertyPath.EnvironmentBrowser,
						VmPropertyPath.PropertyPath.Config,
						VmPropertyPath.PropertyPath.Capability,
						VmPropertyPath.PropertyPath.Runtime.PowerState
					} ;
            // One filter spec covers this single VM and the four property paths.
            PropertyCollector.FilterSpecArray vmSpecs = PropertyCollectorOps.ToFilterSpecArray( vms, paths );

            try
            {
                // A single synchronous retrieval through the collector of the VM's own service.
                PropertyCollector.ObjectContentArray vms2Update = virtualMachine.Service.UpdatesManager.PropertyCollector.RetrieveContents( vmSpecs );
                if ( vms2Update != null )
                {
                    foreach ( PropertyCollector.ObjectContent objectContent in vms2Update )
                    {
                        if ( objectContent.Obj is VirtualMachine )
                        {
                            foreach (DynamicProperty dpc in objectContent.PropSet)
                            {
                                // A null property value is skipped, so the output keeps its
                                // default.
                                if (dpc.Val != null)
                                {
                                    // Each returned property is matched to its out parameter by
                                    // comparing its name with the property path.
                                    if (dpc.Name == VmPropertyPath.PropertyPath.EnvironmentBrowser)
                                    {
                                        environmentBrowser = (EnvironmentBrowser)dpc.Val;
                                    }
                                    else if (dpc.Name == VmPropertyPath.PropertyPath.Config)
                                    {
                                        vmConfig = (Vm.ConfigInfo)dpc.Val;
                                    }
                                    else if (dpc.Name == VmPropertyPath.PropertyPath.Capability)
                                    {
                                        vmCapability = (Vm.Capability)dpc.Val;
                                    }
                                    else if (dpc.Name == VmPropertyPath.PropertyPath.Runtime.PowerState)
                                    {
                                        powerState = (VirtualMachine.PowerState)dpc.Val;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception exception )
            {
                // The exception is only traced, so callers see default or partial outputs and must
                // check for nulls.
                Log.Trace( exception );
            }
        }

        #endregion


        #region InitResourceSettingsPages

        /*==========================================================================*/
        /// <summary>
        /// InitResourceSettingsPages
        /// </summary>
        /*==========================================================================*/
        private void InitResourceSettingsPages()
        {
            // Selects the load path by entity type. A null entity, or one that is neither type,
            // leaves both pages unchanged.
            ManagedEntity selectedEntity = mScheduledTaskInfo.Entity;

            if (selectedEntity is VirtualMachine)
            {
                VirtualMachine virtualMachine = selectedEntity as VirtualMachine;

                // get environmentBrowser, the vm config info, the vm powerState and the vm capability
                EnvironmentBrowser environmentBrowser;
                Vm.ConfigInfo vmConfig;
                VirtualMachine.PowerState powerState;
                Vm.Capability vmCap;
                // If the environment browser, config or capability stays null, the method returns
                // early and the pages keep their previous state. Power state is not checked
                // because it always has a default.
                LoadVMProperties(virtualMachine, out environmentBrowser, out vmConfig,
                                 out vmCap, out powerState);

                // return if one of the properties or vmcapability is null
                if (environmentBrowser == null || vmConfig == null || vmCap == null)
                    return;

                // The config target supplies the pool CPU and memory values passed to each page,
                // together with a config spec built from the VM's current config.
                Vm.ConfigTarget vmConfigTarget = environmentBrowser.QueryConfigTarget(null);
                Vm.ConfigSpec vmConfigSpec = VpxClient.VMConfig.ConfigHelpers.CreateSpec(vmConfig, null);
                mPageCPUSettings.Init(vmConfigSpec, vmCap, powerState, vmConfigTarget.ResourcePool.Cpu,
                                      virtualMachine, vmConfigTarget);
                mPageMemorySettings.Init(vmConfigSpec, vmCap, powerState, vmConfigTarget.ResourcePool.Memory,
                                         virtualMachine, vmConfigTarget);
            }
            else if (selectedEntity is ResourcePool)
            {
                ResPoolEditInfo ResEditInfo;
                // The helper fills one edit-info structure from the pool, and both pages receive
                // it by reference.
                VpxClient.Common.Util.Helper.InitResPoolEditInfo(selectedEntity as ResourcePool, out ResEditInfo);

                // A pool that is not in a cluster counts as a standalone host. This flag only goes
                // to the memory page, and the CPU page always gets false.
                bool isStandAloneHost = false;
                if (VpxClient.Common.Util.Helper.IsRpInCluster(selectedEntity as ResourcePool) == false)
                    isStandAloneHost = true;

                mPageCPUSettings.Init(ref ResEditInfo, false);
                mPageMemorySettings.Init(ref ResEditInfo, isStandAloneHost);
            }
        }

        #endregion


        #region Suffix Resource String 

        /*==========================================================================*/
        /// <summary>
        /// getResourceString
        /// </summary>
        /*==========================================================================*/
        private String getResourceString(String suffix)
        {
            // For example, the suffix "Title" looks up
            // "TaskScheduler.WzChangeResourceSettings.Title".
            return VpxClient.Common.Localization.Resource.GetString("TaskScheduler.WzChangeResourceSettings." + suffix);
        }

        #endregion


        #region SetTaskManagedEntity

        /*==========================================================================*/
        /// <summary>
        /// SetTaskManagedEntity
        /// </summary>
        /*==========================================================================*/
        protected override void SetTaskManagedEntity()
        {
            // Uses the entity the tracker last accepted, from the entity page or from a loaded
            // task spec.
            mManagedEntity = mScheduledTaskInfo.Entity;
        }

        #endregion


        #region SetTaskAction

        /*==========================================================================*/
        /// <summary>
        /// SetTaskAction
        /// </summary>
        /*==========================================================================*/
        protected override void SetTaskAction()
        {
            // If the entity is neither a VM nor a resource pool, mMethodAction is left as it was.
            if (mScheduledTaskInfo.Entity is VirtualMachine)
                SetVmTaskAction();
            else if (mScheduledTaskInfo.Entity is ResourcePool)
                SetResPoolTaskAction();
        }

        /*==========================================================================*/
        /// <summary>
        /// SetResPoolTaskAction
        /// </summary>
        /*==========================================================================*/
        private void SetResPoolTaskAction()
        {
            // UpdateConfig gets two arguments: a first one with no value, then the config spec.
            // InitFromScheduledTaskSpec reads index 1 for pools, so this order must be kept.
            mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig;
            
            var rsrcConfigSpec = new ResourceConfigSpec
            {
                CpuAllocation = mPageCPUSettings.ResAllocInfoUpdates,
                MemoryAllocation = mPageMemorySettings.ResAllocInfoUpdates
            };

            var arg0 = new MethodActionArgument();
            var arg1 = new MethodActionArgument {Value = rsrcConfigSpec};

            mMethodAction.Argument = new MethodActionArgumentArray();
            mMethodAction.Argument.Append(arg0);
            mMethodAction.Argument.Append(arg1);
        }

        /*==========================================================================*/
        /// <summary>
        /// SetVmTaskAction
        /// </summary>
        /*==========================================================================*/
        private void SetVmTaskAction()
        {
            // Reconfigure gets a single argument, the VM config spec, which
            // InitFromScheduledTaskSpec reads at index 0.
            mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure;

            // set the MethodActionArgument
            var vmConfigSpec = new Vm.ConfigSpec
            {
                CpuAllocation = mPageCPUSettings.ResAllocInfoUpdates,
                MemoryReservationLockedToMax = mPageMemorySettings.ReserveAllMemoryUpdates
            };

            // The memory allocation is added only when the lock-to-max flag is unset or false. If
            // ReserveAllMemoryUpdates is true, both tests are false and the allocation is left
            // out. If it is null, GetValueOrDefault gives false and the allocation is included.
            if (!vmConfigSpec.MemoryReservationLockedToMax.GetValueOrDefault() ||
                !vmConfigSpec.MemoryReservationLockedToMax.HasValue)
            {
                vmConfigSpec.MemoryAllocation = mPageMemorySettings.ResAllocInfoUpdates;
            }
            var arg = new MethodActionArgument {Value = vmConfigSpec};
            
            mMethodAction.Argument = new MethodActionArgumentArray();
            mMethodAction.Argument.Append(arg);
        }
        #endregion


        #region InitFromScheduledTaskSpec

        /*==========================================================================*/
        /// <summary>
        /// InitFromScheduledTaskSpec
        /// </summary>
        /*==========================================================================*/
        protected override void InitFromScheduledTaskSpec()
        {
            // mScheduledTaskSpec and mMethodAction are read only after the base initialization has
            // run.
            base.InitFromScheduledTaskSpec();

            // Check if ScheduledTaskSpec parameter is valid
            Vmomi.Scheduler.ScheduledTaskInfo taskInfo = mScheduledTaskSpec as Vmomi.Scheduler.ScheduledTaskInfo;
            // A spec of any other type leaves the empty tracker from the constructor, so no saved
            // values are applied.
            if (taskInfo != null)
            {
                mManagedEntity = taskInfo.Entity;
                // Preselects the saved entity on the entity page.
                mPageSelectEntity.SelectedTaskEntity = mManagedEntity;

                ResourceAllocationInfo cpuResAllocInfo = null;
                ResourceAllocationInfo memoryResAllocInfo = null;
                bool? reserveAllMemory = null;

                if (taskInfo.Entity is VirtualMachine)
                {
                    // The argument positions mirror SetVmTaskAction and SetResPoolTaskAction. Only
                    // VMs carry the reserve-all-memory flag.
                    Vm.ConfigSpec vmConfigSpec = (Vm.ConfigSpec)mMethodAction.Argument[0].Value;
                    cpuResAllocInfo = vmConfigSpec.CpuAllocation;
                    memoryResAllocInfo = vmConfigSpec.MemoryAllocation;
                    reserveAllMemory = vmConfigSpec.MemoryReservationLockedToMax;
                }
                else if (taskInfo.Entity is ResourcePool)
                {
                    ResourceConfigSpec rsrcConfigSpec = (ResourceConfigSpec)mMethodAction.Argument[1].Value;
                    cpuResAllocInfo = rsrcConfigSpec.CpuAllocation;
                    memoryResAllocInfo = rsrcConfigSpec.MemoryAllocation;
                }

                // The new tracker has its first-display flag set, so the first leave from the
                // entity page fills in these saved values.
                mScheduledTaskInfo = new ScheduledTaskInfo(mManagedEntity, cpuResAllocInfo, memoryResAllocInfo, reserveAllMemory);
            }
        }

        #endregion


        #region Dispose

        /*==========================================================================*/
        /// <summary>
        /// Dispose
        /// </summary>
        /*==========================================================================*/
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Designer generated code

        /*==========================================================================*/
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /*==========================================================================*/
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzChangeResourceSettings));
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
            // mPnlWait
            // 
            resources.ApplyResources(this.mPnlWait, "mPnlWait");
            // 
            // WzChangeResourceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "WzChangeResourceSettings";
            this.NextEnabled = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region ScheduledTaskInfo

        /// <summary>
        /// Holds the task's entity and its saved CPU, memory and reserve-all values. Only the
        /// entity can change after construction.
        /// </summary>
        private class ScheduledTaskInfo
        {
            #region Members

            private ManagedEntity               mManagedEntity = null;
            private ResourceAllocationInfo mCPUResAllocInfo = null;
            private ResourceAllocationInfo mMemoryResAllocInfo = null;
            private bool? mReserveAllMemory = null;

            /// <summary>
            /// Stays true until FirstDisplayDone, and nothing sets it back.
            /// </summary>
            private bool mFirstDisplay = true;

            #endregion Members


            #region Properties

            public ManagedEntity Entity
            {
                get { return mManagedEntity; }
                set { mManagedEntity = value; }
            }

            public ResourceAllocationInfo CPUInfo
            {
                get { return mCPUResAllocInfo; }
            }

            public ResourceAllocationInfo MemoryInfo
            {
                get { return mMemoryResAllocInfo; }
            }

            public bool? ReserveAllMemory
            {
                get { return mReserveAllMemory; }
            }
            #endregion Properties


            #region Constructors

            /*==========================================================================*/
            /// <summary>
            /// ScheduledTaskInfo 
            /// </summary>
            /*==========================================================================*/
            public ScheduledTaskInfo()
            {
            }

            /*==========================================================================*/
            /// <summary>
            /// ScheduledTaskInfo
            /// </summary>
            /*==========================================================================*/
            public ScheduledTaskInfo(ManagedEntity entity, 
                                     ResourceAllocationInfo cpuInfo, 
                                     ResourceAllocationInfo memoryInfo, 
                                     bool? reserveAllMemory)
            {
                mManagedEntity = entity;
                mCPUResAllocInfo = cpuInfo;
                mMemoryResAllocInfo = memoryInfo;
                mReserveAllMemory = reserveAllMemory;
            }
            #endregion Constructors


            #region Public methods

            // Invoked by WzChangeResourceSettings once first display  taken 
            public void FirstDisplayDone()
            {
                // A one-way switch: once called, ShouldApplySettings always returns false.
                mFirstDisplay = false;
            }

            public bool ShouldApplySettings(string currentSelectedEntityId)
            {
                // Needs all of these: the first pass, a stored entity, a matching Id, and at least
                // one saved value. For example, a stored entity whose three values are all null
                // gives false, and the pages keep their live values.
                return mFirstDisplay && (mManagedEntity != null) &&
                       mManagedEntity.Id == currentSelectedEntityId &&
                       ((mCPUResAllocInfo != null) || (mMemoryResAllocInfo != null) || 
                         mReserveAllMemory.HasValue);
            }

            #endregion Public methods

        }
        #endregion ScheduledTaskInfo
    }

    #endregion WzChangeResourceSettings
}
