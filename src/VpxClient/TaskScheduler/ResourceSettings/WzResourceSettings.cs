/*
 * A scheduled-task wizard page that lets the user pick which CPU or memory allocation settings a
 * task will change (memory reservation lock, shares, reservation and limit) and what values they
 * get. The constructor fixes CPU or memory for the page's lifetime and lays out four ResAlloc
 * controls, each showing one section. One of two Init overloads then fills them from a VM config
 * spec or from resource pool edit info, and clears every selection. SetValues can restore saved
 * selections after that. ResAllocInfoUpdates, ReserveAllMemoryUpdates and AddSummaryItems read the
 * result, where an unselected setting stays null. A checked Reserve All disables the other three
 * controls.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vim = Vmomi;
using System.ComponentModel;
using VpxClient.Common.Util;
using VpxClient.VMConfig;

namespace VpxClient.TaskScheduler.ResourceSettings
{
    public class WzResourceSettings : TocWzPage
    {
        /// <summary>
        /// Assigned only by the VM Init overload; the pool overload leaves it as it was.
        /// UpdateResourceAllocationControlsState and the summary's locked-memory figure read it.
        /// </summary>
        private Vim.Vm.ConfigSpec mVmConfigSpec = null;

        private System.ComponentModel.IContainer components; // for the Dispose method
        private ResAlloc mResAllocShares;
        private ResAlloc mResAllocReservation;
        private ResAlloc mResAllocLimit;
        private System.Windows.Forms.TableLayoutPanel mTableLayout;
        private ResAlloc mResAllocReserveAll;
        /// <summary>
        /// Fixed at construction. Every control setup, Init path and summary heading branches on
        /// it.
        /// </summary>
        private readonly bool mIsCPUConfigPage = true;
        /// <summary>
        /// True after the VM Init overload and false after the pool overload. SetValues and
        /// ResAllocInfoUpdates read and write ExpandableReservation only when it is false.
        /// </summary>
        private bool mResourcesForVM = true;

        /// <summary>
        /// mIsCPUConfigPage must be set before InitResAllocControls picks the units, and
        /// InitializeComponent must run first because it creates the four ResAlloc controls that
        /// InitResAllocControls configures.
        /// </summary>
        public WzResourceSettings(
            VpxClientCommon.WizardFramework.TocWizard myBoss
            , int depth
            , bool isCPUPage
        )
            : base(myBoss)
        {
            mGroupDepth = depth;
            mIsCPUConfigPage = isCPUPage;
            mPageContextID = "IDH_SCHEDTASK_SELECTVM";
            InitializeComponent();
            InitResAllocControls();
        }

        /// <summary>
        /// These three setters overwrite the inherited title, subtitle and table-of-contents
        /// fields, so the wizard can reuse one page class under different headings.
        /// </summary>
        public void SetSubtitle(string sNewSubtitle)
        {
            mSubtitle = sNewSubtitle;
        }

        public void SetTitle(string sNewTitle)
        {
            mTitle = sNewTitle;
        }

        public void SetTocEntry(string sTocEntry)
        {
            mTocEntry = sTocEntry;
        }

        private void InitResAllocControls()
        {
            // One page instance serves either CPU or memory, and the unit text follows that
            // choice.
            String units = mIsCPUConfigPage ? GetResourceString("MHz") : GetResourceString("MB");

            // Each control passes a different set of ArrangeControls flags, so each one shows only
            // its own section. Reserve All alone has its second flag set.
            mResAllocReserveAll.ArrangeControls(true, true, false, false, false);
            // Unlike the other labels here, this key is read whole rather than through
            // GetResourceString, so it does not get the page's key prefix.
            mResAllocReserveAll.ReserveAllText = VpxClient.Common.Localization.Resource.GetString("VMConfig.RPCpu.ReserveAllMemory");
            mResAllocReserveAll.HideLabels();
            mResAllocReserveAll.Units = units;
            mResAllocReserveAll.GroupBoxName = GetResourceString("MemoryReservationLock");

            mResAllocShares.ArrangeControls(true, false, true, false, false);
            mResAllocShares.HideLabels();
            mResAllocShares.Units = units;
            mResAllocShares.GroupBoxName = GetResourceString("Shares");

            mResAllocReservation.ArrangeControls(true, false, false, true, false);
            mResAllocReservation.HideLabels();
            mResAllocReservation.Units = units;
            mResAllocReservation.GroupBoxName = GetResourceString("Reservation");

            mResAllocLimit.ArrangeControls(true, false, false, false, true);
            mResAllocLimit.HideLabels();
            mResAllocLimit.Units = units;
            mResAllocLimit.GroupBoxName = GetResourceString("Limit");
        }

        #region Init-Related Methods

        public void Init(
            Vim.Vm.ConfigSpec vmCfgSpec
            , Vim.Vm.Capability vmCapability
            , Vim.VirtualMachine.PowerState powerState
            , Vim.ResourcePool.ResourceUsage resUsage
            , Vim.VirtualMachine vm
            , Vim.Vm.ConfigTarget target
        )
        {
            // Marks VM mode, so ExpandableReservation is neither read in SetValues nor written in
            // ResAllocInfoUpdates.
            mResourcesForVM = true;
            mVmConfigSpec = vmCfgSpec;
            // VM mode always clears the hide flag, while the pool overload takes it from its
            // caller.
            mResAllocShares.HideSharesForDefaultLevels = false;
            // All controls are filled from this one object. A CPU page reads CpuAllocation and a
            // memory page reads MemoryAllocation.
            Vim.ResourceAllocationInfo resAllocInfo = mIsCPUConfigPage
                ? vmCfgSpec.CpuAllocation : vmCfgSpec.MemoryAllocation;

            // Memory reservation locking applies only to memory pages, and only when the VM
            // capability supports it.
            if (!mIsCPUConfigPage && Helper.IsMemoryReservationLockSupported(vmCapability))
            {
                mResAllocReserveAll.Visible = true;
                // Reserve All is filled only when shown, so on a CPU page or an unsupported
                // capability it keeps whatever it held.
                InitResAlloc(mResAllocReserveAll, resAllocInfo,
                             powerState, resUsage, vmCfgSpec, vmCapability, vm, target);
            }
            
            // Shares, reservation and limit are each loaded with the whole allocation object, and
            // each control displays only the section ArrangeControls gave it.
            InitResAlloc(mResAllocShares, resAllocInfo,
                         powerState, resUsage, vmCfgSpec, vmCapability, vm, target);
            InitResAlloc(mResAllocReservation, resAllocInfo,
                         powerState, resUsage, vmCfgSpec, vmCapability, vm, target);
            InitResAlloc(mResAllocLimit, resAllocInfo,
                         powerState, resUsage, vmCfgSpec, vmCapability, vm, target);
            // Runs after the controls are filled, so every setting starts unselected. A new task
            // changes nothing until the user ticks a setting.
            ResetControlSelections();
        }

        /// <summary>
        /// ResetControls runs first so values from an earlier Init don't survive into this one.
        /// Helper gets true as its second argument on memory pages and false on CPU pages.
        /// </summary>
        private void InitResAlloc(
            ResAlloc resAlloc
            , Vim.ResourceAllocationInfo resAllocInfo
            , Vim.VirtualMachine.PowerState powerState
            , Vim.ResourcePool.ResourceUsage resUsage
            , Vim.Vm.ConfigSpec vmCfgSpec
            , Vim.Vm.Capability vmCapability
            , Vim.VirtualMachine vm
            , Vim.Vm.ConfigTarget target
        )
        {
            resAlloc.ResetControls();
            Helper.InitResAllocControl(
                resAlloc
                , !mIsCPUConfigPage
                , resAllocInfo
                , null
                , powerState
                , resUsage
                , vmCfgSpec
                , vm
                , target
                , vmCapability
            );
        }

        /// <summary>
        /// resPoolEditInfo is passed on by reference to each InitResAlloc call but is not
        /// reassigned here. needToHideDefaultLevels only affects the shares control.
        /// </summary>
        public void Init(
            ref ResPoolEditInfo resPoolEditInfo
            , bool needToHideDefaultLevels
        )
        {
            // The control is filled from the object returned by ValueClone, not the one held in
            // resPoolEditInfo.
            Vim.ResourceAllocationInfo resAllocInfo = (Vim.ResourceAllocationInfo)resPoolEditInfo.GetResAllocInfo(mIsCPUConfigPage).ValueClone();
            // Pool mode: ExpandableReservation is read and written together with the reservation.
            mResourcesForVM = false;
            // Only this overload hides Reserve All. The VM overload only ever sets it visible, so
            // its visibility carries over from earlier calls when the capability check fails.
            mResAllocReserveAll.Visible = false;
            mResAllocShares.HideSharesForDefaultLevels = needToHideDefaultLevels;
            InitResAlloc(mResAllocShares, resAllocInfo, ref resPoolEditInfo);
            InitResAlloc(mResAllocReservation, resAllocInfo, ref resPoolEditInfo);
            InitResAlloc(mResAllocLimit, resAllocInfo, ref resPoolEditInfo);
            // Same rule as the VM overload: values are loaded, then all selections are cleared.
            ResetControlSelections();
        }

        /// <summary>
        /// The reservation and limit ranges and the expandable flag all come from resPoolEditInfo
        /// for the page's resource type. The final argument is 4 on CPU pages and 16384 on memory
        /// pages.
        /// </summary>
        private void InitResAlloc(ResAlloc resAllocControl, Vim.ResourceAllocationInfo resAllocInfo, ref ResPoolEditInfo resPoolEditInfo)
        {
            resAllocControl.ResetControls();
            Helper.SetControlsValues(
                resAllocInfo
                , resAllocControl
                , resPoolEditInfo.GetReservationRangeMin(mIsCPUConfigPage)
                , resPoolEditInfo.GetReservationRangeMax(mIsCPUConfigPage)
                , resPoolEditInfo.GetLimitRangeMin(mIsCPUConfigPage)
                , resPoolEditInfo.GetLimitRangeMax(mIsCPUConfigPage)
                , resPoolEditInfo.GetReservationExpandable(mIsCPUConfigPage)
                , mIsCPUConfigPage ? Helper.ShareType.CPU : Helper.ShareType.MEMORY
                , mIsCPUConfigPage ? 4 : 16384
            );
            // Runs after SetControlsValues, so the custom share limits it sets are not overwritten
            // by that call.
            Helper.SetCustomSharesLimits(mIsCPUConfigPage, resAllocControl, resAllocInfo, resPoolEditInfo.mCanEditName);
        }

        /// <summary>
        /// Meant to run after Init, which has cleared every selection. Each non-null part of
        /// resAllocInfo selects its setting and loads its value. A null resAllocInfo leaves shares,
        /// reservation and limit unselected. Reserve All is handled only while visible, so a
        /// reserveAll value is ignored on pages that hide it.
        /// </summary>
        public void SetValues(Vim.ResourceAllocationInfo resAllocInfo, bool? reserveAll)
        {
            if (mResAllocReserveAll.Visible)
            {
                // A null reserveAll leaves the lock unselected and keeps the checkbox value as it
                // was.
                mResAllocReserveAll.AllowReserveAllModification(reserveAll.HasValue);
                if (reserveAll.HasValue)
                {
                    mResAllocReserveAll.ReserveAllChecked = reserveAll.Value;
                }
            }
            if (resAllocInfo != null)
            {
                // A null Shares, Reservation or Limit means that setting is left unselected. Its
                // control keeps the value it got at Init.
                bool bAllow = resAllocInfo.Shares != null;

                mResAllocShares.AllowSharesModification(bAllow);
                if (bAllow)
                    mResAllocShares.SetShares(resAllocInfo.Shares.Level_, resAllocInfo.Shares.Shares);

                bool b, b1;
                b = resAllocInfo.Reservation != null;
                mResAllocReservation.AllowReservationModification(b);
                if (b)
                {
                    // The long reservation is narrowed to int for the track bar.
                    mResAllocReservation.ReservationTrackBarValue = (int)resAllocInfo.Reservation.Value;
                    if (!mResourcesForVM)
                    {
                        // In pool mode, ExpandableReservation must carry a value whenever
                        // Reservation does, because .Value is read without a check.
                        mResAllocReservation.AllowMinimumToGrow = resAllocInfo.ExpandableReservation.Value;
                    }
                }

                b1 = resAllocInfo.Limit != null;
                mResAllocLimit.AllowLimitModification(b1);
                if (b1)
                {
                    // A Limit of -1 ticks Unlimited and leaves the track bar as it was. Any other
                    // value clears Unlimited and moves the track bar; for example, 2048 sets it to
                    // 2048.
                    if ((resAllocInfo.Limit == -1) && (resAllocInfo.Limit != null))  // -1 is no limit
                    {
                        mResAllocLimit.Unlimited = true;
                    }
                    else
                    {
                        mResAllocLimit.Unlimited = false;
                        mResAllocLimit.LimitTrackBarValue = (int)resAllocInfo.Limit.Value;
                    }
                }
            }
            // Re-evaluated last, because the Reserve All selection and check state set above
            // decide which controls are enabled.
            UpdateResourceAllocationControlsState();
        }

        /// <summary>
        /// Only the selection flags are cleared; the values loaded into the controls stay, so
        /// ticking a setting later starts from the current value.
        /// </summary>
        private void ResetControlSelections()
        {
            mResAllocReserveAll.AllowReserveAllModification(false);
            mResAllocShares.AllowSharesModification(false);
            mResAllocReservation.AllowReservationModification(false);
            mResAllocLimit.AllowLimitModification(false);
            // Clearing the Reserve All selection can re-enable the other controls, so the enabled
            // state is recomputed here.
            UpdateResourceAllocationControlsState();
        }

        /// <summary>
        /// The three dependent controls share one flag. For example, a hidden Reserve All gives
        /// true; a visible one that is selected and checked gives false; a visible, unselected one
        /// on a VM whose spec says locked to max gives false.
        /// </summary>
        private void UpdateResourceAllocationControlsState()
        {
            // Starts true, so the controls stay enabled unless Reserve All is shown and something
            // locks the memory.
            bool enable = true;

            if (mResAllocReserveAll.Visible)
            {
                if (mResAllocReserveAll.ReserveAllModificationAllowed())
                {
                    // A selected and checked Reserve All disables shares, reservation and limit,
                    // whatever their own selections are.
                    enable = !mResAllocReserveAll.ReserveAllChecked;
                }
                else if (mVmConfigSpec != null)
                {
                    // When Reserve All is shown but not selected for change, the VM's current lock
                    // state decides instead. A null MemoryReservationLockedToMax counts as
                    // unlocked, and with no config spec (resource pool init) the controls stay
                    // enabled.
                    enable = !(mVmConfigSpec.MemoryReservationLockedToMax ?? false);
                }
            }

            mResAllocShares.Enabled = enable;
            mResAllocReservation.Enabled = enable;
            mResAllocLimit.Enabled = enable;
        }

        /// <summary>
        /// Checking or unchecking Reserve All immediately enables or disables the other three
        /// controls.
        /// </summary>
        private void mResAllocReserveAll_ReserveAllChanged(object sender, EventArgs e)
        {
            UpdateResourceAllocationControlsState();
        }

        #endregion
        #region Change Properties
        /// <summary>
        /// Whether the memory lock is selected to be changed by the task, as opposed to its checked
        /// value.
        /// </summary>
        public bool ChangeReserveAll
        {
            get
            {
                return mResAllocReserveAll.ReserveAllModificationAllowed();
            }

            set
            {
                mResAllocReserveAll.AllowReserveAllModification(value);
            }
        }

        /// <summary>
        /// Like ChangeReserveAll, these three properties read and set only the selection flag, not
        /// the value. ResAllocInfoUpdates fills a field only when its flag is set.
        /// </summary>
        public bool ChangeShares
        {
            get
            {
                return mResAllocShares.SharesModificationAllowed();
            }

            set
            {
                mResAllocShares.AllowSharesModification(value);
            }
        }

        public bool ChangeReservation
        {
            get
            {
                return mResAllocReservation.ReservationModificationAllowed();
            }

            set
            {
                mResAllocReservation.AllowReservationModification(value);
            }
        }

        public bool ChangeLimit
        {
            get
            {
                return mResAllocLimit.LimitModificationAllowed();
            }

            set
            {
                mResAllocLimit.AllowLimitModification(value);
            }
        }
        #endregion
        #region Results
        /// <summary>
        /// The lock is reported apart from ResAllocInfoUpdates, because the ResourceAllocationInfo
        /// it builds has no field for it.
        /// </summary>
        public bool? ReserveAllMemoryUpdates
        {
            get
            {
                // Null means leave the memory lock as it is. It is returned when the control is
                // hidden or not selected for change.
                bool? reserveAll = default(bool?);
                if (mResAllocReserveAll.Visible && ChangeReserveAll)
                {
                    reserveAll = mResAllocReserveAll.ReserveAllChecked;
                }
                return reserveAll;
            }
        }

        /// <summary>
        /// A new object is built on each read. For example, if only Limit is selected and Unlimited
        /// is ticked, the result has Limit -1 and null Shares and Reservation. Enabled is not
        /// checked, so a setting that Reserve All has disabled is still included when it is
        /// selected.
        /// </summary>
        public Vim.ResourceAllocationInfo ResAllocInfoUpdates
        {
            get
            {
                // Every field left null means that setting is not changed by the task. An object
                // with no selections therefore carries no updates.
                Vim.ResourceAllocationInfo resAllocInfo = new Vim.ResourceAllocationInfo();

                if (ChangeShares)
                {
                    resAllocInfo.Shares = Vim.SharesInfo.NewInstance();
                    // The level picked in the control is mapped through SharesInfoLevelsLookup to
                    // the Vim level enum. GetSharesValue supplies the numeric share count
                    // alongside it.
                    resAllocInfo.Shares.Level_ = (Vim.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(mResAllocShares.GetShares());
                    resAllocInfo.Shares.Shares = mResAllocShares.GetSharesValue();
                }

                if (ChangeReservation)
                {
                    // The int track bar value is widened to the long that ResourceAllocationInfo
                    // uses.
                    resAllocInfo.Reservation = (long)mResAllocReservation.ReservationTrackBarValue;
                    if (!mResourcesForVM)
                    {
                        // Only pool mode sets the expandable flag, so a VM task leaves
                        // ExpandableReservation null.
                        resAllocInfo.ExpandableReservation = mResAllocReservation.AllowMinimumToGrow;
                    }
                }

                if (ChangeLimit)
                {
                    if (mResAllocLimit.Unlimited)
                    {
                        // -1 is the value used for no limit; SetValues and AddSummaryItems read -1
                        // back as Unlimited.
                        resAllocInfo.Limit = -1L;
                    }
                    else
                    {
                        resAllocInfo.Limit = (long)mResAllocLimit.LimitTrackBarValue;
                    }
                }

                return resAllocInfo;
            }
        }
        #endregion

        /// <summary>
        /// Adds a heading row for CPU or memory, then one row per setting. Each row shows the new
        /// value, or NotAffectedLabel when the setting is not selected or is disabled. The lock row
        /// is added only when Reserve All is visible on a memory page.
        /// </summary>
        public override void AddSummaryItems(System.Windows.Forms.ListView list)
        {
            System.Windows.Forms.ListViewItem item;

			if (mIsCPUConfigPage)
            {
				item = new System.Windows.Forms.ListViewItem(GetSummaryResourceString("CPUHeading"));
			}
			else
            {
				item = new System.Windows.Forms.ListViewItem(GetSummaryResourceString("MemoryHeading"));
			}

			// The heading row has no sub-items and only labels the rows that follow.
			list.Items.Add(item);

            // Built once here and reused for the reservation and limit lines below.
            Vim.ResourceAllocationInfo resAllocInfo = ResAllocInfoUpdates;
            // The chosen format takes the reservation or limit number as its only argument, with
            // MHz units on CPU pages and MB units on memory pages.
            String formatString = GetSummaryResourceString(mIsCPUConfigPage ? "MHzVar" : "MBVar");

            if (!mIsCPUConfigPage && mResAllocReserveAll.Visible)
            {
                System.Windows.Forms.ListViewItem reserveAllItem = new System.Windows.Forms.ListViewItem(GetResourceString("MemoryReservationLock") + ":");
                if (ChangeReserveAll)
                {
                    if (mResAllocReserveAll.ReserveAllChecked)
                    {
                        // Shown as 0 MB when there is no VM config spec or it carries no MemoryMB.
                        long memoryMB = 0;
                        if (mVmConfigSpec != null && mVmConfigSpec.MemoryMB != null)
                        {
                            memoryMB = mVmConfigSpec.MemoryMB.Value;
                        }
                        // For example, a spec with MemoryMB 4096 gives AllMemoryLocked formatted
                        // with 4096.
                        reserveAllItem.SubItems.Add(string.Format(GetSummaryResourceString("AllMemoryLocked"), memoryMB));
                    }
                    else
                    {
                        reserveAllItem.SubItems.Add(GetSummaryResourceString("ReleaseMemoryLock"));
                    }
                }
                else
                {
                    reserveAllItem.SubItems.Add(GetSummaryResourceString("NotAffectedLabel"));
                }
                list.Items.Add(reserveAllItem);
            }

            System.Windows.Forms.ListViewItem sharesItem = new System.Windows.Forms.ListViewItem(GetResourceString("Shares") + ":");
            // Enabled is checked as well as ChangeShares, so a setting that is selected but
            // disabled by Reserve All is listed as not affected. ResAllocInfoUpdates itself checks
            // only the Change flags.
            if (mResAllocShares.Enabled && ChangeShares)
            {
                // The level is mapped back to its display text, then the share count is added in
                // parentheses; for example, a count of 2000 adds " (2000)".
                String myShares = (string)SharesInfoLevelsLookup.Shares.Val(resAllocInfo.Shares.Level_);
                myShares += " (" + resAllocInfo.Shares.Shares + ")";    // Display custom sharesValue even if level is "custom"
                sharesItem.SubItems.Add(myShares);
            }
            else
            {
                sharesItem.SubItems.Add(GetSummaryResourceString("NotAffectedLabel"));
            }
            list.Items.Add(sharesItem);

            System.Windows.Forms.ListViewItem reservationItem = new System.Windows.Forms.ListViewItem(GetResourceString("Reservation") + ":");
            if (mResAllocReservation.Enabled && ChangeReservation)
            {
                // The reservation gets two sub-items, the formatted amount and then Expandable or
                // Fixed. Other rows have one.
                reservationItem.SubItems.Add(String.Format(formatString, resAllocInfo.Reservation));
                // In VM mode ExpandableReservation is never set, so the reservation always reads
                // as Fixed.
                reservationItem.SubItems.Add((resAllocInfo.ExpandableReservation ?? false)
                    ? GetSummaryResourceString("Expandable") : GetSummaryResourceString("Fixed"));
            }
            else
            {
                reservationItem.SubItems.Add(GetSummaryResourceString("NotAffectedLabel"));
            }
            list.Items.Add(reservationItem);

            System.Windows.Forms.ListViewItem limitItem = new System.Windows.Forms.ListViewItem(GetResourceString("Limit") + ":");
            if (mResAllocLimit.Enabled && ChangeLimit)
            {
                if ((resAllocInfo.Limit == -1) && (resAllocInfo.Limit != null))  // -1 is no limit
                {
                    limitItem.SubItems.Add(GetSummaryResourceString("Unlimited"));
                }
                else
                {
                    // Any limit other than -1 is formatted with the same unit string as the
                    // reservation.
                    limitItem.SubItems.Add(String.Format(formatString, resAllocInfo.Limit));
                }
            }
            else
            {
                limitItem.SubItems.Add(GetSummaryResourceString("NotAffectedLabel"));
            }
            list.Items.Add(limitItem);
        }

        /// <summary>
        /// For example, "Shares" becomes the key
        /// "TaskScheduler.WzChangeResourceSettings.Summary.Shares".
        /// </summary>
        static private String GetSummaryResourceString(String resKeySuffix)
        {
            return GetResourceString("Summary." + resKeySuffix);
        }

        /// <summary>
        /// Every key on this page is prefixed with "TaskScheduler.WzChangeResourceSettings.".
        /// </summary>
        static private String GetResourceString(String resKeySuffix)
        {
            return VpxClient.Common.Localization.Resource.GetString(
                "TaskScheduler.WzChangeResourceSettings." + resKeySuffix
            );
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only when it exists.
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzResourceSettings));
            mTableLayout = new System.Windows.Forms.TableLayoutPanel();
            mResAllocReserveAll = new ResAlloc();
            mResAllocShares = new ResAlloc();
            mResAllocLimit = new ResAlloc();
            mResAllocReservation = new ResAlloc();
            mTableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // mTableLayout
            // 
            resources.ApplyResources(this.mTableLayout, "mTableLayout");
            this.mTableLayout.Controls.Add(this.mResAllocReserveAll, 0, 0);
            this.mTableLayout.Controls.Add(this.mResAllocShares, 0, 1);
            this.mTableLayout.Controls.Add(this.mResAllocLimit, 0, 3);
            this.mTableLayout.Controls.Add(this.mResAllocReservation, 0, 2);
            this.mTableLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.mTableLayout.Name = "mTableLayout";
            // 
            // mResAllocReserveAll
            // 
            this.mResAllocReserveAll.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mResAllocReserveAll, "mResAllocReserveAll");
            this.mResAllocReserveAll.GroupBoxName = "Resource Allocation";
            this.mResAllocReserveAll.HideSharesForDefaultLevels = false;
            this.mResAllocReserveAll.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocReserveAll.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReserveAll.LimitTrackBarRangeMax = 10;
            this.mResAllocReserveAll.LimitTrackBarRangeMin = 0;
            this.mResAllocReserveAll.LimitTrackBarValue = 0;
            this.mResAllocReserveAll.Multiplier = 0;
            this.mResAllocReserveAll.Name = "mResAllocReserveAll";
            this.mResAllocReserveAll.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocReserveAll.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReserveAll.ReservationTrackBarRangeMax = 10;
            this.mResAllocReserveAll.ReservationTrackBarRangeMin = 0;
            this.mResAllocReserveAll.ReservationTrackBarValue = 0;
            this.mResAllocReserveAll.ReserveAllChecked = false;
            this.mResAllocReserveAll.ReserveAllText = "Reserve all";
            this.mResAllocReserveAll.SharesIndex = -1;
            this.mResAllocReserveAll.SharesValue = 0;
            this.mResAllocReserveAll.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mResAllocReserveAll.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReserveAll.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
            this.mResAllocReserveAll.ShowAllowMinimumToGrow = true;
            this.mResAllocReserveAll.ShowUnlimitedMax = true;
            this.mResAllocReserveAll.Units = "MHz";
            this.mResAllocReserveAll.Unlimited = false;
            this.mResAllocReserveAll.ReserveAllChanged += new System.EventHandler(this.mResAllocReserveAll_ReserveAllChanged);
            // 
            // mResAllocShares
            // 
            this.mResAllocShares.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mResAllocShares, "mResAllocShares");
            this.mResAllocShares.GroupBoxName = "Resource Allocation";
            this.mResAllocShares.HideSharesForDefaultLevels = false;
            this.mResAllocShares.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocShares.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocShares.LimitTrackBarRangeMax = 10;
            this.mResAllocShares.LimitTrackBarRangeMin = 0;
            this.mResAllocShares.LimitTrackBarValue = 0;
            this.mResAllocShares.Multiplier = 0;
            this.mResAllocShares.Name = "mResAllocShares";
            this.mResAllocShares.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocShares.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocShares.ReservationTrackBarRangeMax = 10;
            this.mResAllocShares.ReservationTrackBarRangeMin = 0;
            this.mResAllocShares.ReservationTrackBarValue = 0;
            this.mResAllocShares.ReserveAllChecked = false;
            this.mResAllocShares.ReserveAllText = "Reserve all";
            this.mResAllocShares.SharesIndex = -1;
            this.mResAllocShares.SharesValue = 0;
            this.mResAllocShares.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mResAllocShares.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocShares.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
            this.mResAllocShares.ShowAllowMinimumToGrow = true;
            this.mResAllocShares.ShowUnlimitedMax = true;
            this.mResAllocShares.Units = "MHz";
            this.mResAllocShares.Unlimited = false;
            // 
            // mResAllocLimit
            // 
            this.mResAllocLimit.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mResAllocLimit, "mResAllocLimit");
            this.mResAllocLimit.GroupBoxName = "Resource Allocation";
            this.mResAllocLimit.HideSharesForDefaultLevels = false;
            this.mResAllocLimit.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocLimit.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocLimit.LimitTrackBarRangeMax = 10;
            this.mResAllocLimit.LimitTrackBarRangeMin = 0;
            this.mResAllocLimit.LimitTrackBarValue = 0;
            this.mResAllocLimit.Multiplier = 0;
            this.mResAllocLimit.Name = "mResAllocLimit";
            this.mResAllocLimit.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocLimit.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocLimit.ReservationTrackBarRangeMax = 10;
            this.mResAllocLimit.ReservationTrackBarRangeMin = 0;
            this.mResAllocLimit.ReservationTrackBarValue = 0;
            this.mResAllocLimit.ReserveAllChecked = false;
            this.mResAllocLimit.ReserveAllText = "Reserve all";
            this.mResAllocLimit.SharesIndex = -1;
            this.mResAllocLimit.SharesValue = 0;
            this.mResAllocLimit.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mResAllocLimit.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocLimit.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
            this.mResAllocLimit.ShowAllowMinimumToGrow = true;
            this.mResAllocLimit.ShowUnlimitedMax = true;
            this.mResAllocLimit.Units = "MHz";
            this.mResAllocLimit.Unlimited = false;
            // 
            // mResAllocReservation
            // 
            this.mResAllocReservation.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mResAllocReservation, "mResAllocReservation");
            this.mResAllocReservation.GroupBoxName = "Resource Allocation";
            this.mResAllocReservation.HideSharesForDefaultLevels = false;
            this.mResAllocReservation.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocReservation.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReservation.LimitTrackBarRangeMax = 10;
            this.mResAllocReservation.LimitTrackBarRangeMin = 0;
            this.mResAllocReservation.LimitTrackBarValue = 0;
            this.mResAllocReservation.Multiplier = 0;
            this.mResAllocReservation.Name = "mResAllocReservation";
            this.mResAllocReservation.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mResAllocReservation.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReservation.ReservationTrackBarRangeMax = 10;
            this.mResAllocReservation.ReservationTrackBarRangeMin = 0;
            this.mResAllocReservation.ReservationTrackBarValue = 0;
            this.mResAllocReservation.ReserveAllChecked = false;
            this.mResAllocReservation.ReserveAllText = "Reserve all";
            this.mResAllocReservation.SharesIndex = -1;
            this.mResAllocReservation.SharesValue = 0;
            this.mResAllocReservation.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mResAllocReservation.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mResAllocReservation.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
            this.mResAllocReservation.ShowAllowMinimumToGrow = true;
            this.mResAllocReservation.ShowUnlimitedMax = true;
            this.mResAllocReservation.Units = "MHz";
            this.mResAllocReservation.Unlimited = false;
            // 
            // WzResourceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mTableLayout);
            this.Name = "WzResourceSettings";
            this.mTableLayout.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
