/*
 * Shows a fixed-size dialog for naming a resource pool and setting its CPU and memory reservation,
 * limit and shares, either for an existing pool or for a new one. The caller fills a
 * ResPoolEditInfo with current allocations and slider ranges. The constructor copies those
 * allocations into two ResAlloc controls, or falls back to create-mode defaults when either
 * allocation is missing. On OK, ValidateSettings checks the name and confirms low limits, then
 * GetControlsValues writes the control state into the dialog's own allocation objects. The caller
 * reads those through ResourceName, CPUResourceAllocation and MemoryResourceAllocation, while
 * CanExit events from both controls decide whether OK may close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VirtualInfrastructure = global::QuabeVia;
using VpxClient.VMConfig;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient
{
    /// <summary>
    /// Carries everything the dialog needs from the caller. Each getter takes forCpu and returns
    /// the CPU field when it is true and the memory field when it is false.
    /// </summary>
    public struct ResPoolEditInfo
    {
        public bool mCpuReservationExpandable;
        public bool mMemoryReservationExpandable;
        public bool mMemoryReservationLockedToMax;
        /// <summary>
        /// Range bounds handed to Helper.SetControlsValues in edit mode or to
        /// SetReservationAndLimitRanges in create mode; create mode also starts the reservation
        /// slider at its range min and the limit slider at its range max.
        /// </summary>
        public long mReservationCpuRangeMin;
        public long mReservationCpuRangeMax;
        public long mLimitCpuRangeMin;
        public long mLimitCpuRangeMax;
        public long mReservationMemoryRangeMin;
        public long mReservationMemoryRangeMax;
        public long mLimitMemoryRangeMin;
        public long mLimitMemoryRangeMax;
        /// <summary>
        /// Multipliers passed unchanged to Helper.SetControlsValues or Helper.SetDefaultShares for
        /// the matching resource.
        /// </summary>
        public int mShareCpuMultiplier;
        public int mShareMemoryMultiplier;

        public string mName;
        /// <summary>
        /// If either allocation is null the constructor takes the create path and ignores both.
        /// </summary>
        public Vmomi.ResourceAllocationInfo mCpuResAlloc;
        public Vmomi.ResourceAllocationInfo mMemoryResAlloc;
        public Vmomi.ResourcePool.RuntimeInfo mRuntimeInfo;
        public bool mCanEditName;

        public long GetReservationRangeMin(bool forCpu)
        {
            return forCpu ? mReservationCpuRangeMin : mReservationMemoryRangeMin;
        }

        public long GetReservationRangeMax(bool forCpu)
        {
            return forCpu ? mReservationCpuRangeMax : mReservationMemoryRangeMax;
        }

        public long GetLimitRangeMin(bool forCpu)
        {
            return forCpu ? mLimitCpuRangeMin : mLimitMemoryRangeMin;
        }

        public long GetLimitRangeMax(bool forCpu)
        {
            return forCpu ? mLimitCpuRangeMax : mLimitMemoryRangeMax;
        }

        public bool GetReservationExpandable(bool forCpu)
        {
            return forCpu ? mCpuReservationExpandable : mMemoryReservationExpandable;
        }

        public Vmomi.ResourceAllocationInfo GetResAllocInfo(bool forCpu)
        {
            return forCpu ? mCpuResAlloc : mMemoryResAlloc;
        }
    }

    /// <summary>
    /// Summary description for ResPoolEditDlg.
    /// </summary>
    public class ResPoolEditDlg : Form
    {
        /// <summary>
        /// Copies of the caller's allocations in edit mode; both stay null in create mode until
        /// OnOk creates them.
        /// </summary>
        private Vmomi.ResourceAllocationInfo mCPUResAlloc;
        private Vmomi.ResourceAllocationInfo mMemoryResAlloc;
        private Label label1;
        private TextBox mTxtName;
        private System.Windows.Forms.Button mBtnOk;
        private ResAlloc mCPUResAllocControl;
        private ResAlloc mMemoryResAllocControl;
        private System.Windows.Forms.Button mBtnCancel;
        /// <summary>
        /// Created at most once by MinBarMaxMark; null means the marker and its label are not
        /// shown.
        /// </summary>
        private MemoryTriangle mMinBarMaxMark;
        /// <summary>
        /// The mPrev fields are snapshots of the limit controls taken at the end of the
        /// constructor, so ValidateSettings warns only when the user changed a limit. The -1 values
        /// are replaced before any check reads them.
        /// </summary>
        private bool mPrevCPUUnlimitedMax;
        private string mName = "";
        private int mPrevCPUMaxValue = -1;
        private int mPrevMemMaxValue = -1;
        private bool mPrevMemUnlimitedMax;
        private bool mCanRename = true;
        private readonly Vmomi.ResourcePool mResourcePool;
        private readonly Vmomi.ResourcePool mParentPool;
        /// <summary>
        /// Combined exit flag fed by both CanExit handlers; OnOk refuses to close while it is
        /// false.
        /// </summary>
        private bool mCanExit = true;
        /// <summary>
        /// Per-control flags, so a later event from one control cannot hide an earlier false from
        /// the other.
        /// </summary>
        private bool mCPUCanExit = true;
        private bool mMemCanExit = true;
        private System.Windows.Forms.Button mHelpButton;

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The constructor later replaces the literal Units and GroupBoxName
        /// values with localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResPoolEditDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.mTxtName = new System.Windows.Forms.TextBox();
            this.mBtnOk = new System.Windows.Forms.Button();
            this.mBtnCancel = new System.Windows.Forms.Button();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mMemoryResAllocControl = new ResAlloc();
            this.mCPUResAllocControl = new ResAlloc();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mTxtName
            // 
            resources.ApplyResources(this.mTxtName, "mTxtName");
            this.mTxtName.Name = "mTxtName";
            // 
            // mBtnOk
            // 
            resources.ApplyResources(this.mBtnOk, "mBtnOk");
            this.mBtnOk.Name = "mBtnOk";
            this.mBtnOk.Click += new System.EventHandler(this.OnOk);
            // 
            // mBtnCancel
            // 
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.Name = "mBtnCancel";
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // mMemoryResAllocControl
            // 
            this.mMemoryResAllocControl.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mMemoryResAllocControl, "mMemoryResAllocControl");
            this.mMemoryResAllocControl.GroupBoxName = "Memory Resources";
            this.mMemoryResAllocControl.LimitTrackBarRangeMin = 0;
            this.mMemoryResAllocControl.LimitTrackBarRangeMax = 0;
            this.mMemoryResAllocControl.LimitTrackBarValue = 0;
            this.mMemoryResAllocControl.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mMemoryResAllocControl.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mMemoryResAllocControl.ReservationTrackBarRangeMin = 0;
            this.mMemoryResAllocControl.ReservationTrackBarRangeMax = 0;
            this.mMemoryResAllocControl.ReservationTrackBarValue = 0;
            this.mMemoryResAllocControl.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mMemoryResAllocControl.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mMemoryResAllocControl.Multiplier = 1;
            this.mMemoryResAllocControl.Name = "mMemoryResAllocControl";
            this.mMemoryResAllocControl.SharesIndex = 0;
            this.mMemoryResAllocControl.SharesValue = 0;
            this.mMemoryResAllocControl.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mMemoryResAllocControl.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mMemoryResAllocControl.ShareType = Helper.ShareType.CPU;
            this.mMemoryResAllocControl.ShowAllowMinimumToGrow = true;
            this.mMemoryResAllocControl.ShowUnlimitedMax = true;
            this.mMemoryResAllocControl.Units = "MB";
            this.mMemoryResAllocControl.Unlimited = false;
            // 
            // mCPUResAllocControl
            // 
            this.mCPUResAllocControl.AllowMinimumToGrow = false;
            resources.ApplyResources(this.mCPUResAllocControl, "mCPUResAllocControl");
            this.mCPUResAllocControl.GroupBoxName = "CPU Resources";
            this.mCPUResAllocControl.LimitTrackBarRangeMin = 0;
            this.mCPUResAllocControl.LimitTrackBarRangeMax = 0;
            this.mCPUResAllocControl.LimitTrackBarValue = 0;
            this.mCPUResAllocControl.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mCPUResAllocControl.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mCPUResAllocControl.ReservationTrackBarRangeMin = 0;
            this.mCPUResAllocControl.ReservationTrackBarRangeMax = 0;
            this.mCPUResAllocControl.ReservationTrackBarValue = 0;
            this.mCPUResAllocControl.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mCPUResAllocControl.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mCPUResAllocControl.Multiplier = 1;
            this.mCPUResAllocControl.Name = "mCPUResAllocControl";
            this.mCPUResAllocControl.SharesIndex = 0;
            this.mCPUResAllocControl.SharesValue = 0;
            this.mCPUResAllocControl.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mCPUResAllocControl.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.mCPUResAllocControl.ShareType = Helper.ShareType.CPU;
            this.mCPUResAllocControl.ShowAllowMinimumToGrow = true;
            this.mCPUResAllocControl.ShowUnlimitedMax = true;
            this.mCPUResAllocControl.Units = "MHz";
            this.mCPUResAllocControl.Unlimited = false;
            // 
            // ResPoolEditDlg
            // 
            this.AcceptButton = this.mBtnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mBtnCancel;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mMemoryResAllocControl);
            this.Controls.Add(this.mCPUResAllocControl);
            this.Controls.Add(this.mBtnCancel);
            this.Controls.Add(this.mBtnOk);
            this.Controls.Add(this.mTxtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResPoolEditDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the controls and hooks their events; the parameterized constructor chains here so
        /// every control exists before values are loaded.
        /// </summary>
        public ResPoolEditDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            DialogsDisplayParams.SetDialogDisplayParams(this);

            //Limit text to 80 characters
            Helper.SetMaxLength(mTxtName);

            // Overrides the designer's fixed unit and group box texts with localized resources.
            mCPUResAllocControl.Units = Resource.GetString("vpxClient.ResPoolEditDlg.MHz");
            mMemoryResAllocControl.Units = Resource.GetString("vpxClient.ResPoolEditDlg.MB");
            
            mCPUResAllocControl.GroupBoxName = Resource.GetString("vpxClient.ResPoolEditDlg.CPUResources");
            mMemoryResAllocControl.GroupBoxName = Resource.GetString("vpxClient.ResPoolEditDlg.MemoryResources");

            // Each handler stores its own control's flag and recomputes mCanExit.
            mCPUResAllocControl.CanExit += new ResAllocCanExit(OnCPUResAllocControlCanExit);
            mMemoryResAllocControl.CanExit += new ResAllocCanExit(OnMemoryResAllocControlCanExit);
        }

        /// <summary>
        /// Fills the dialog from rpei: existing allocations are copied into the controls; otherwise
        /// defaults are set up for a new pool.
        /// </summary>
        public ResPoolEditDlg(Vmomi.ResourcePool rp, Vmomi.ResourcePool parent, ResPoolEditInfo rpei) : this()
        {
            mResourcePool = rp;
            mParentPool = parent;

            mName = rpei.mName;
            mTxtName.Text = mName;
            mTxtName.Enabled = rpei.mCanEditName;
            // A locked name is moved into the title bar, and the name row is hidden and its space
            // reclaimed.
            if (!mTxtName.Enabled)
            {
                Text += " - " + mName;
                mTxtName.Hide();
                label1.Hide();
                ResizeAllComponents();
            }

            // Edit mode requires both allocations.
            if (rpei.mCpuResAlloc != null && rpei.mMemoryResAlloc != null)
            {
                // Works on a clone, so the dialog writes its results into this copy rather than
                // into the object held by rpei.
                mCPUResAlloc = (Vmomi.ResourceAllocationInfo)((VirtualInfrastructure.DataObject)rpei.mCpuResAlloc).ValueClone();
                Helper.SetControlsValues(mCPUResAlloc, mCPUResAllocControl, rpei.mReservationCpuRangeMin,
                    rpei.mReservationCpuRangeMax, rpei.mLimitCpuRangeMin, rpei.mLimitCpuRangeMax, rpei.mCpuReservationExpandable,
                    Helper.ShareType.CPU, rpei.mShareCpuMultiplier);

                mMemoryResAlloc = (Vmomi.ResourceAllocationInfo)((VirtualInfrastructure.DataObject)rpei.mMemoryResAlloc).ValueClone();
                Helper.SetControlsValues(mMemoryResAlloc, mMemoryResAllocControl, rpei.mReservationMemoryRangeMin,
                    rpei.mReservationMemoryRangeMax, rpei.mLimitMemoryRangeMin, rpei.mLimitMemoryRangeMax, rpei.mMemoryReservationExpandable,
                    Helper.ShareType.MEMORY, rpei.mShareMemoryMultiplier);

                // A memory reservation locked to its maximum disables the whole memory control;
                // passing null keeps the group box title.
                if (rpei.mMemoryReservationLockedToMax)
                {
                    DisableMemoryEdit(null);
                }
            }
            else
            {
                // Create mode: reservation at range min, limit at range max and marked unlimited,
                // expandable reservation on, default shares.
                Text = Resource.GetString("vpxClient.ResPoolEditDlg.CreateResourcePool");
                mCPUResAllocControl.SetReservationAndLimitRanges(rpei.mReservationCpuRangeMin, rpei.mReservationCpuRangeMax, rpei.mLimitCpuRangeMin, rpei.mLimitCpuRangeMax);
                mCPUResAllocControl.ReservationTrackBarValue = (int)rpei.mReservationCpuRangeMin;
                mCPUResAllocControl.LimitTrackBarValue = (int)rpei.mLimitCpuRangeMax;
                mCPUResAllocControl.AllowMinimumToGrow = true;
                mCPUResAllocControl.Unlimited = true;
                Helper.SetDefaultShares(mCPUResAllocControl, Helper.ShareType.CPU, rpei.mShareCpuMultiplier);

                mMemoryResAllocControl.SetReservationAndLimitRanges(rpei.mReservationMemoryRangeMin, rpei.mReservationMemoryRangeMax, rpei.mLimitMemoryRangeMin, rpei.mLimitMemoryRangeMax);
                mMemoryResAllocControl.ReservationTrackBarValue = (int)rpei.mReservationMemoryRangeMin;
                mMemoryResAllocControl.LimitTrackBarValue = (int)rpei.mLimitMemoryRangeMax;
                mMemoryResAllocControl.AllowMinimumToGrow = true;
                mMemoryResAllocControl.Unlimited = true;
                Helper.SetDefaultShares(mMemoryResAllocControl, Helper.ShareType.MEMORY, rpei.mShareMemoryMultiplier);
            }

            // We cannot support custom share configurations for the options we save in child resource pools, as such we hide .
            if ((parent != null) && !Helper.IsRpInCluster(parent))
            {
                // Shares for default levels are hidden only when a parent is given and it is not
                // in a cluster.
                mMemoryResAllocControl.HideSharesForDefaultLevels = true;
            }

            // Shows the marker whenever memory reservation max and memory limit max differ, for
            // example 4096 against 8192.
            if (rpei.GetReservationRangeMax(false) != rpei.GetLimitRangeMax(false))
            {
                MinBarMaxMark();
            }

            // Check entity capabilities and initial values, based on old share count option to display entire list supporting
            // common configurations. Note the original options will be saved.
            Helper.SetCustomSharesLimits(false, mCPUResAllocControl, rpei.mCpuResAlloc, rpei.mCanEditName);
            // The first argument is false for the CPU control and true for the memory control.
            Helper.SetCustomSharesLimits(true, mMemoryResAllocControl, rpei.mMemoryResAlloc, rpei.mCanEditName);

            // Taken after all initialization, so the snapshots hold the starting state the user
            // sees.
            mPrevCPUUnlimitedMax = mCPUResAllocControl.Unlimited;
            mPrevCPUMaxValue = mCPUResAllocControl.LimitTrackBarValue;
            mPrevMemUnlimitedMax = mMemoryResAllocControl.Unlimited;
            mPrevMemMaxValue = mMemoryResAllocControl.LimitTrackBarValue;
        }

        /// <summary>
        /// Puts an orange triangle 10 px below the memory control at x = 8, with a label 4 px to
        /// its right. The dialog grows by the label height plus 4. The null guard keeps repeat
        /// calls from adding a second marker.
        /// </summary>
        private void MinBarMaxMark()
        {
            if (mMinBarMaxMark == null)
            {
                int memBarbottom = mMemoryResAllocControl.Bottom + 10;

                mMinBarMaxMark = new MemoryTriangle(8, memBarbottom, Color.Orange, Color.OrangeRed);
                mMinBarMaxMark.Enabled = false;
                Controls.Add(mMinBarMaxMark);
                mMinBarMaxMark.TabStop = false;

                LabelEx lbl = Helper.AddLabel(this, mMinBarMaxMark.Location.X + mMinBarMaxMark.Width + 4,
                                       memBarbottom, Resource.GetString("vpxClient.ResPoolEditDlg.MaximumofParent"),
                                       System.Drawing.FontStyle.Regular, true);
                Height += lbl.Height + 4;
            }
        }

        /// <summary>
        /// Public so callers can lock memory editing; a non-empty message replaces the memory group
        /// box title.
        /// </summary>
        public void DisableMemoryEdit(string message)
        {
            mMemoryResAllocControl.Enabled = false;
            if(!string.IsNullOrEmpty(message))
            {
                mMemoryResAllocControl.GroupBoxName = message;
            }
        }

        public string ResourceName
        {
            get { return mName; }
        }

        public Vmomi.ResourceAllocationInfo CPUResourceAllocation
        {
            get { return mCPUResAlloc; }
        }

        public Vmomi.ResourceAllocationInfo MemoryResourceAllocation
        {
            get { return mMemoryResAlloc; }
        }

        /// <summary>
        /// The setter can only disable the name box; setting true does not re-enable it.
        /// ValidateSettings checks the name according to this flag, not the box's Enabled state.
        /// </summary>
        public bool CanRename
        {
            set
            {
                mCanRename = value;

                if (!mCanRename)
                {
                    mTxtName.Enabled = false;
                }
            }
            get { return mCanRename; }
        }

        /// <summary>
        /// Reclaims the hidden name row: label height plus 8 is removed from the form height, and
        /// both allocation controls move up by the same amount. For a 13 px label, that is 21 px.
        /// </summary>
        private void ResizeAllComponents()
        {
            int labelHeight = label1.Height + 8;

            Height -= labelHeight;

            Point cpuAllocLoc = mCPUResAllocControl.Location;
            cpuAllocLoc.Y -= labelHeight;
            mCPUResAllocControl.Location = cpuAllocLoc;

            Point memAllocLoc = mMemoryResAllocControl.Location;
            memAllocLoc.Y -= labelHeight;
            mMemoryResAllocControl.Location = memAllocLoc;
        }

        /// <summary>
        /// Copies one control's state into resAlloc and does nothing if resAlloc is null. Unlimited
        /// is stored as a limit of -1. Shares get a fresh SharesInfo whose level is mapped through
        /// SharesInfoLevelsLookup. OverheadLimit is cleared.
        /// </summary>
        private void GetControlsValues(Vmomi.ResourceAllocationInfo resAlloc, ResAlloc resAllocControl)
        {
            if (resAlloc != null)
            {
                resAlloc.Reservation = resAllocControl.ReservationTrackBarValue;

                if (resAllocControl.Unlimited)
                {
                    resAlloc.Limit = new System.Nullable<long> (-1);
                }
                else
                {
                    resAlloc.Limit = resAllocControl.LimitTrackBarValue;
                }

                resAlloc.Shares = Vmomi.SharesInfo.NewInstance();
                resAlloc.Shares.Level_ = (Vmomi.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(resAllocControl.GetShares());
                resAlloc.Shares.Shares = resAllocControl.GetSharesValue();

                resAlloc.ExpandableReservation = resAllocControl.AllowMinimumToGrow;

                //overheadLimit gets initiated by platform and not shwon on client.
                resAlloc.OverheadLimit = null;
            }
        }

        /// <summary>
        /// Returns false to keep the dialog open. A rejected name shows the error and focuses the
        /// name box. A CPU limit below 100 or a memory limit below 32 needs confirmation, and
        /// Cancel aborts. Since &amp;&amp; binds tighter than ||, the warning appears if the limit
        /// changed while limited, or if the pool was unlimited and is now limited. For example, a
        /// CPU limit of 50 after starting unlimited warns, while an unchanged 50 that was already
        /// limited does not.
        /// </summary>
        private bool ValidateSettings()
        {
            // validate the name of the Resource Pool
            string errMsg = string.Empty;
            if(mCanRename && !VpxClientCommon.Util.Helper.ValidateEntityName(mTxtName.Text, typeof(Vmomi.ResourcePool), mResourcePool, mParentPool, ref errMsg))
            {
                Dialogs.ShowError(errMsg);
                mTxtName.Select();
                return false;
            }

            if (mCPUResAllocControl.LimitTrackBarValue < 100)
            {
                if (mCPUResAllocControl.LimitTrackBarValue != mPrevCPUMaxValue &&
                    !mCPUResAllocControl.Unlimited ||
                    mPrevCPUUnlimitedMax &&
                    !mCPUResAllocControl.Unlimited)
                {
                    if (Dialogs.ShowWarning(
                        string.Format(Resource.GetString("VMConfig.RPCpu.CPULimitWarning"),
                        mCPUResAllocControl.LimitTrackBarValue),
                        Resource.GetString("VMConfig.RPCpu.CPULimitWarningTitle"),
                        MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        return false;

                    mCanExit = true;
                }
            }

            if (mMemoryResAllocControl.LimitTrackBarValue < 32)
            {
                if (mMemoryResAllocControl.LimitTrackBarValue != mPrevMemMaxValue &&
                    !mMemoryResAllocControl.Unlimited ||
                    mPrevMemUnlimitedMax &&
                    !mMemoryResAllocControl.Unlimited)
                {
                    if (Dialogs.ShowWarning(
                        string.Format(Resource.GetString("VMConfig.RPCpu.MemoryLimitWarning"),
                        mMemoryResAllocControl.LimitTrackBarValue),
                        Resource.GetString("VMConfig.RPCpu.MemoryLimitWarningTitle"),
                        MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        return false;

                    mCanExit = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Closes with OK once the settings are valid; otherwise the dialog stays open.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            // Moving focus to the button first lets the control being edited receive its Leave and
            // Validating events before values are read.
            mBtnOk.Focus();

            if (!ValidateSettings() || !mCanExit)
            {
                return;
            }

            // The stored name is trimmed of surrounding whitespace.
            mName = mTxtName.Text.Trim();

            // Create mode: fresh allocation objects receive the control values below.
            if (mCPUResAlloc == null && mMemoryResAlloc == null)
            {
                mCPUResAlloc = Vmomi.ResourceAllocationInfo.NewInstance();
                mMemoryResAlloc = Vmomi.ResourceAllocationInfo.NewInstance();
            }

            GetControlsValues(mCPUResAlloc, mCPUResAllocControl);
            GetControlsValues(mMemoryResAlloc, mMemoryResAllocControl);

            // Setting DialogResult before Close is what the caller sees as OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mHelpButton_Click(object sender, EventArgs e)
        {
            VmHelp.ShowHTMLHelp( "IDH_NEW_RP" );
        }

        private void OnResAllocControlCanExit(bool canExit)
        {
            mCanExit = canExit;
        }

        /// <summary>
        /// A false from either control blocks OK. For example, CPU false with memory true gives
        /// mCanExit false.
        /// </summary>
        private void OnCPUResAllocControlCanExit(bool canExit)
        {
            mCPUCanExit = canExit;
            OnResAllocControlCanExit(mCPUCanExit && mMemCanExit);
        }

        private void OnMemoryResAllocControlCanExit(bool canExit)
        {
            mMemCanExit = canExit;
            OnResAllocControlCanExit(mCPUCanExit && mMemCanExit);
        }
    }
}
