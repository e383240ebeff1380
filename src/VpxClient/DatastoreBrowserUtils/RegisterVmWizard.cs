/*
 * Drives the wizard that registers an existing virtual machine configuration file, optionally as a
 * template, reusing the deploy wizard's pages in its register submode. The constructor swaps in
 * template-specific pages when needed. Run forces the datacenter, compute resource and folder on a
 * single host before the wizard starts. AddPages, ReviseThread and AccumulateSummary agree on the
 * same page order and conditions: name/location, host/cluster and host pin on multi-host
 * inventories, resource pool unless registering a template, then summary. DoFinish starts the
 * register task through a vApp pool or the chosen folder, and task errors are reported when the
 * task completes.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient;
using VpxClient.VmTemplateOps;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using VpxClientCommon;
using VpxClientCommon.Util;

using QuabeVia;
using VmomiSupport;

using Vmodl = QuabeVia;
using Vim = Vmomi;


#endregion

namespace VpxClient.DatastoreBrowserUtils
{
    public class RegisterVmWizard : VpxClient.VMConfig.NWz
    {

        #region private members
            /// <summary>
            /// When true, the wizard registers a template: template pages replace three base pages,
            /// no resource pool page is shown and no pool is passed to the server.
            /// </summary>
            bool mAsTemplate = false;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The base wizard is built in deploy mode, then the submode is switched to register before
        /// the pages are created.
        /// </summary>
        public RegisterVmWizard(string vmxFilePath, bool asTemplate)
            :base(VpxClient.VMConfig.NWzModes.Deploy, null)
        {
            mDeploySubmode = VpxClient.VMConfig.NWzDeploySubmodes.RegisterVm;
            mAsTemplate = asTemplate;

            InitializeComponent();

            // The base pages are disposed before being replaced, and the replacements receive this
            // wizard as their owner.
            if (mAsTemplate)
            {
                // Override specific wizard pages for template creation
                this.mPageNameLoc.Dispose();
                this.mPageNameLoc = new VpxClient.VmTemplateOps.TemplateNameLocationPage(this);
                this.mPageHostCluster.Dispose();
                this.mPageHostCluster = new VpxClient.VmTemplateOps.TemplateHostClusterPage(this);
                this.mPageHostPin.Dispose();
                this.mPageHostPin = new VpxClient.VmTemplateOps.TemplateHostPinPage(this);
            }

            // Register a single vm from a given path. There is no destination folder until
            // the user selects one in the pages.
            mVmxFilePath = vmxFilePath;
            // Assertions only; an empty or null path is not rejected at run time here.
            VpxDebug.Assert(null != mVmxFilePath);
            VpxDebug.Assert(string.Empty != mVmxFilePath);

            // Summary page
            this.mPageSummary.SetTitles(Resource.GetString("DatastoreBrowserClient.RegisterVmSummaryPage.Title"),
                                        Resource.GetString("DatastoreBrowserClient.RegisterVmSummaryPage.Subtitle"));
            string desc = Resource.GetString("DatastoreBrowserClient.RegisterVmSummaryPage.OptionsLabel");
            this.mPageSummary.SetDescriptiveText(string.Empty, desc);
            // Hides the power-on option on the summary page.
            this.mPageSummary.ForceHidePowerOn();

            DialogsDisplayParams.SetDialogDisplayParams(this);
        }

        protected override void InitWizard()
        {
            base.InitWizard();
            // Titles are set after base initialization so they override whatever the base wizard
            // set on the name/location page.
            UpdatePageNameLocTitles();
        }

        private void UpdatePageNameLocTitles()
        {
            // Template mode keeps the titles of TemplateNameLocationPage; only plain registration
            // picks single-host or multi-host strings.
            if (!mAsTemplate)
            {
                if (!mVimContext.Service.Inventory.IsSingleHost)
                {
                    mPageNameLoc.Title = Resource.GetString("RegisterVmWizard.NameLocPage.Title");
                    mPageNameLoc.Subtitle = Resource.GetString("RegisterVmWizard.NameLocPage.Subtitle");
                    mPageNameLoc.TocEntry = Resource.GetString("RegisterVmWizard.NameLocPage.TOCentry");
                }
                else
                {
                    mPageNameLoc.Title = Resource.GetString("RegisterVmWizardHostClient.NameLocPage.Title");
                    mPageNameLoc.Subtitle = Resource.GetString("RegisterVmWizardHostClient.NameLocPage.Subtitle");
                    mPageNameLoc.TocEntry = Resource.GetString("RegisterVmWizardHostClient.NameLocPage.TOCentry");
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Page operations overrides

        /// <summary>
        /// The pages added here must match the order AccumulateSummary uses for the summary list;
        /// Initialize runs after all pages are in place.
        /// </summary>
        public override void AddPages()
        {
            mPages.AddPage(mPageNameLoc);

            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
                mPages.AddPage(mPageHostCluster);
                mPages.AddPage(mPageHostPin);
            }

            if (!mAsTemplate)
            {
                mPages.AddPage(mPageResGrp);
            }

            mPages.AddPage(mPageSummary);

            mPages.Initialize();
        }

        /// <summary>
        /// Rebuilds the page sequence from scratch each time, so skips depend only on the current
        /// cluster choice.
        /// </summary>
        protected override void ReviseThread()
        {
            this.mPages.ResetThread();

            // With no compute resource chosen yet, no page is skipped.
            if (mOutCluster != null)
            {
                if (!mClusterNeedsPin)
                    this.mPages.SkipPage(mPageHostPin);

                // The resource pool page is skipped when the cluster has no pools; in template
                // mode it was never added, so there is nothing to skip.
                if (!mClusterHasPools && !mAsTemplate)
                {
                    this.mPages.SkipPage(mPageResGrp);
                }                
            }

            // The table of contents is rebuilt from the revised sequence and expanded around the
            // current page.
            RepopulateToc();
            mPages.TocExpandEnclosing(tocTOC, mPages.CurrentPage);
        }

        /// <summary>
        /// On a single host the location choices are fixed: the datacenter is the parent of the
        /// root VM folder, the compute resource is the inventory root and the folder is that root
        /// VM folder. The force flags lock these values.
        /// </summary>
        private void ForceSelectionForSingleHost()
        {
            if (mVimContext.Service.Inventory.IsSingleHost)
            {
                mInDatacenter = mOutDatacenter = (Vmomi.Datacenter)mVimContext.Service.Inventory.SingleHostRootVmFolder.GetParent();
                Vmomi.ComputeResource rootRp = (Vmomi.ComputeResource)(Vmodl.ManagedObject)mVimContext.Service.Inventory.Root.ManagedObject;
                mDefaultCluster = mOutCluster = rootRp;
                
                mForceCluster = true;
                
                mDefaultFolder = mVimContext.Service.Inventory.SingleHostRootVmFolder;
                
                mForceFolder = true;
            }
        }

        /// <summary>
        /// Clears the list first so repeated visits to the summary page do not duplicate rows.
        /// </summary>
        public override void AccumulateSummary(ListView list)
        {
            list.Items.Clear();

            mPageNameLoc.AddSummaryItems(list);

            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
                mPageHostCluster.AddSummaryItems(list);
                // The pin row is added only when the selected cluster needs a pinned host,
                // matching the skip in ReviseThread.
                if (mClusterNeedsPin)
                    mPageHostPin.AddSummaryItems(list);
            }

            if (!mAsTemplate)
            {
                mPageResGrp.AddSummaryItems(list);
            }

            mPageSummary.AddSummaryItems(list);
        }

        /// <summary>
        /// Return the outmost host of the cluster/standalone
        /// </summary>
        /// <returns></returns>
        private Vmomi.HostSystem GetHostSystem()
        {
            // A pinned host wins; otherwise a standalone compute resource maps to its single host.
            // A cluster with no pinned host yields null.
            Vmomi.HostSystem hostSys = OutPinHost;
            if (hostSys == null)
            {
                Vmomi.ComputeResource computeResource = OutCluster;
                if (!(computeResource is Vmomi.ClusterComputeResource))
                {
                    hostSys = mVimContext.Service.Inventory.HostFor[computeResource];
                }
            }

            return hostSys;
        }
        
        /// <summary>
        /// Registering a template on a cluster always asks for a pinned host, and on a standalone
        /// host never does; plain registration defers to the base rule.
        /// </summary>
        public override bool ClusterNeedsPin(Vmomi.ComputeResource computeResource)
        {
            if (mAsTemplate)
            {
                if (computeResource is Vmomi.ClusterComputeResource)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return base.ClusterNeedsPin(computeResource);
        }

        /// <summary>
        /// Only starts the server task; success or failure of the registration is reported later by
        /// OnRegisterVmTaskCompletion.
        /// </summary>
        public override void DoFinish()
        {
            try
            {

                string targetVmName = this.OutTargetName;
                // An empty target name becomes null when passed to RegisterVm.
                if (String.Empty == targetVmName) targetVmName = null;

                Vim.HostSystem hostSys = GetHostSystem();

                Vim.ResourcePool resPool = this.OutResPool;
                // Templates are registered without a resource pool, so the vApp branch below is
                // never taken for them.
                if (mAsTemplate) resPool = null;

                Vim.Task task;
                // A pool that is a vApp, or sits anywhere under one, takes the pool's own
                // RegisterVm call, which takes no template flag; other cases go through the chosen
                // folder.
                if (IsVAppRelated(resPool))
                {
                    task = resPool.RegisterVm(mVmxFilePath,
                                             targetVmName,
                                             hostSys);
                }
                else
                {
                    task = this.OutFolder.RegisterVm(mVmxFilePath,
                                         targetVmName,
                                         mAsTemplate,
                                         resPool,
                                         hostSys);
                }

                // The completion callback runs when the watched task ends.
                TaskMonitor.Watch(task, OnRegisterVmTaskCompletion, VpxClientCommon.TaskMonitor.Options.None);
            }
            catch (Exception e)
            {
                // Exceptions thrown while starting the task are shown here under the same dialog
                // title used for task failures.
                string title = Resource.GetString("DatastoreBrowserClient.RegisterVmWizard.RegisterVM");
                VpxClientCommon.Util.Dialogs.ShowException(e, title);
            }
        }

        /// <summary>
        /// Walks up the inventory tree until it finds a VirtualApp or reaches a parent that is not
        /// a resource pool. For example, a pool whose parent is a vApp returns true on the second
        /// call, while a top-level pool returns false once its parent fails the ResourcePool cast
        /// and becomes null.
        /// </summary>
        private bool IsVAppRelated(Vim.ResourcePool resourcePool)
        {
            if (resourcePool == null)
            {
                return false;
            }
            if (resourcePool is Vim.VirtualApp)
            {
                return true;
            }
            VmomiSupport.ResourcePoolNode resourcePoolNode = resourcePool.Service.Inventory.GetNode<VmomiSupport.ResourcePoolNode>(resourcePool);
            return IsVAppRelated((resourcePoolNode.Parent as Vim.ResourcePool));
        }

        /// <summary>
        /// Does nothing for tasks that succeed or whose info is missing.
        /// </summary>
        private void OnRegisterVmTaskCompletion(TaskMonitor tm)
        {
            Vim.TaskInfo ti = tm.TaskInfo;
            if (ti != null && ti.State_ == Vim.TaskInfo.State.error)
            {
                string title;
                string message;

                // A name clash is shown as a plain error with the fault message placed into a
                // localized template; every other fault goes through the exception dialog.
                if (ti.Error is Vim.Fault.AlreadyExists)
                {
                    title = Resource.GetString("DatastoreBrowserClient.RegisterVmWizard.RegisterVM");
                    message = ((Vmodl.MethodFault)(ti.Error)).Message;

                    if (ti.Error is Vim.Fault.AlreadyExists )
                    {
                        message = string.Format(Resource.GetString("RegisterVmWizard.OnTaskFinish.VMWithSameNameRegistered"), ((Vmodl.MethodFault)(ti.Error)).Message);
                    }
                    Dialogs.ShowError(message, title);
                }
                else
                {
                    title = Resource.GetString(
                        "DatastoreBrowserClient.RegisterVmWizard.RegisterVM");
                    VpxClientCommon.Util.Dialogs.ShowException(ti.Error, title);
                }
            }
        }

        /// <summary>
        /// Empty; this wizard fulfills no loop requests.
        /// </summary>
        protected void FulfillLoopRequest()
        {
            // No need to fulfill anything here
        }

        /// <summary>
        /// Empty override; the base task action is not used.
        /// </summary>
        protected override void SetTaskAction()
        {
            // No need for custom task action
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code: control names, sizes and positions are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegisterVmWizard));
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // mSelectSourceVM
            //
            this.mSelectSourceVM.Name = "mSelectSourceVM";
            //
            // mPageNewType
            //
            this.mPageNewType.Name = "mPageNewType";
            //
            // mPageNameLoc
            //
            this.mPageNameLoc.Name = "mPageNameLoc";
            //
            // mPageHostCluster
            //
            this.mPageHostCluster.Name = "mPageHostCluster";
            //
            // mPageHostPin
            //
            this.mPageHostPin.Name = "mPageHostPin";
            //
            // mPageResGrp
            //
            this.mPageResGrp.Name = "mPageResGrp";
            //
            // mPageDatastore
            //
            this.mPageDatastore.Name = "mPageDatastore";
            //
            // mPageGOS
            //
            this.mPageGOS.Name = "mPageGOS";
            //
            // mPageCPUs
            //
            this.mPageCPUs.Name = "mPageCPUs";
            //
            // mPageMemory
            //
            this.mPageMemory.Name = "mPageMemory";
            //
            // mPageTypicalNIC
            //
            this.mPageTypicalNIC.Name = "mPageTypicalNIC";
            //
            // mPageSCSICtlr
            //
            this.mPageSCSICtlr.Name = "mPageSCSICtlr";
            //
            // mPageDiskCap
            //
            this.mPageDiskCap.Name = "mPageDiskCap";
            //
            // mPageCustomize
            //
            this.mPageCustomize.Name = "mPageCustomize";
            //
            // mPageCustInput
            //
            this.mPageCustInput.Name = "mPageCustInput";
            //
            // mPageSummary
            //
            this.mPageSummary.Name = "mPageSummary";
            //
            // mPageSchedule
            //
            this.mPageSchedule.Name = "mPageSchedule";
            //
            // picWatermark
            //
            ((System.Windows.Forms.Control)(this.picWatermark)).Location = ((System.Drawing.Point)(resources.GetObject("picWatermark.Location")));
            this.picWatermark.Name = "picWatermark";
            //
            // tocTOC
            //
            this.tocTOC.Name = "tocTOC";
            this.tocTOC.Size = ((System.Drawing.Size)(resources.GetObject("tocTOC.Size")));
            //
            // pnlHeading
            //
            this.pnlHeading.Name = "pnlHeading";
            ((System.Windows.Forms.Control)(this.pnlHeading)).Size = ((System.Drawing.Size)(resources.GetObject("pnlHeading.Size")));
            //
            // lblTitle
            //
            this.lblTitle.Name = "lblTitle";
            ((System.Windows.Forms.Control)(this.lblTitle)).Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
            //
            // lblSubtitle
            //
            this.lblSubtitle.Name = "lblSubtitle";
            ((System.Windows.Forms.Control)(this.lblSubtitle)).Size = ((System.Drawing.Size)(resources.GetObject("lblSubtitle.Size")));
            //
            // mGrayText
            //
            ((System.Windows.Forms.Control)(this.mGrayText)).Location = ((System.Drawing.Point)(resources.GetObject("mGrayText.Location")));
            this.mGrayText.Name = "mGrayText";
            //
            // pnlButtons
            //
            ((System.Windows.Forms.Control)(this.pnlButtons)).Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
            //
            // btnBack
            //
            ((System.Windows.Forms.Control)(this.btnBack)).Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
            this.btnBack.Name = "btnBack";
            //
            // btnNext
            //
            ((System.Windows.Forms.Control)(this.btnNext)).Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
            this.btnNext.Name = "btnNext";
            //
            // BtnCancel
            //
            ((System.Windows.Forms.Control)(this.BtnCancel)).Location = ((System.Drawing.Point)(resources.GetObject("BtnCancel.Location")));
            this.BtnCancel.Name = "BtnCancel";
            //
            // pnlPage
            //
            this.pnlPage.Name = "pnlPage";
            ((System.Windows.Forms.Control)(this.pnlPage)).Size = ((System.Drawing.Size)(resources.GetObject("pnlPage.Size")));
            //
            // RegisterVmWizard
            //
            base.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            base.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            base.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            base.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            base.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            base.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            base.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            base.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "RegisterVmWizard";
            base.NextEnabled = true;
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            base.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Forces the single host selection before running the wizard.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override bool Run(Form parent)
        {

            // Must run before base.Run so the forced single-host selections are in place when the
            // pages first read them.
            ForceSelectionForSingleHost();

            return base.Run(parent);
        }
    }
}
