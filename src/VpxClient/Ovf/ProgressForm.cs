/*
 * Shows a dialog that tracks an import or export task by polling a shared ProgressData object. The
 * constructor fills in the labels and reads the auto-close preference. After that, Load and every
 * 300 ms timer tick call PopulateUI, which switches between a tall working layout and a short
 * completed layout and refreshes the bar, title, status text and time estimate. A Failed state
 * stops the timer, closes the form and shows an error. Closing while Running asks for confirmation
 * and calls ProgressData.Cancel, which raises OnCancel; ProgressData locks on itself in every
 * property so the UI and the task can share it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using VpxClientCommon;
using VpxClient.Common.Localization;
using static VpxClient.Common.Util.Helper;
using EvteTo.CustomControls.Util;

namespace VpxClient.Ovf
{    
    public class ProgressForm : Form
    {
        /// <summary>
        /// Registry value under Preferences that holds the auto-close checkbox; the constructor
        /// reads it and every CheckedChanged writes it.
        /// </summary>
        private const string AUTO_CLOSE_REGKEY = "AutomaticallyCloseImportExportDialog";
        /// <summary>
        /// Running is the state a new ProgressData starts in. PopulateUI treats both Finished and
        /// Failed as complete and uses the short layout for them.
        /// </summary>
        public enum State
        {
            Running,
            Finished,
            Failed
        };

        public enum Mode
        {
            Import,
            Export
        };

        private ProgressData mProgress;
        private string mName;
        private Mode mMode;
        /// <summary>
        /// Starts at MinValue so the first PopulateUI fills in the time estimate at once; after
        /// that it limits refreshes to one every three seconds.
        /// </summary>
        private DateTime mLastTimeEstimate;
        /// <summary>
        /// Stays true while the button reads Cancel; it is cleared when the button switches to
        /// Close, so that switch and its Focus call run only once.
        /// </summary>
        private bool mIsCancelButton;

        /// <summary>
        /// Format strings for GetTimeString; each one receives minutes and seconds as its two
        /// format arguments, so a string may use either or both.
        /// </summary>
        private readonly string SECONDS_FORMAT = Resource.GetString("vpxClient.ProgressForm.SecondsFormat");
        private readonly string MINUTE_SECOND_FORMAT = Resource.GetString("vpxClient.ProgressForm.MinuteSecondFormat");
        private readonly string MINUTE_SECONDS_FORMAT = Resource.GetString("vpxClient.ProgressForm.MinuteSecondsFormat");
        private readonly string MINUTES_SECOND_FORMAT = Resource.GetString("vpxClient.ProgressForm.MinutesSecondFormat");
        private readonly string MINUTES_SECONDS_FORMAT = Resource.GetString("vpxClient.ProgressForm.MinutesSecondsFormat");
        private readonly string MINUTES_FORMAT = Resource.GetString("vpxClient.ProgressForm.MinutesFormat");

        /// <summary>
        /// The completed layout is 62 pixels shorter (155 to 93) and the button moves up by the
        /// same 62 (126 to 64) so it stays at the bottom; the status label narrows from 353 to 271.
        /// </summary>
        private readonly Size WORKING_CLIENT_SIZE = new Size(377, 155);
        private readonly Size COMPLETE_CLIENT_SIZE = new Size(377, 93);
        private readonly Size WORKING_STATUS_SIZE = new Size(353, 45);
        private readonly Size COMPLETE_STATUS_SIZE = new Size(271, 45);
        private readonly Point WORKING_BUTTON_LOCATION = new Point(290, 126);
        private readonly Point COMPLETE_BUTTON_LOCATION = new Point(290, 64);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mStatusLabel;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label mDescriptionLabel;
        private System.Windows.Forms.Label mTimeRemainingLabel;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.Button mButton;
        private System.Windows.Forms.CheckBox mCloseCheckBox;
        private VpxClientCommon.ImageAnimator mWait;

        /// <summary>
        /// The wait animation starts here and stays visible until progress rises above zero or the
        /// task finishes; mName fills the description format's first argument.
        /// </summary>
        public ProgressForm( ProgressData progress, string name, Mode mode)
        {
            mProgress = progress;
            mName = name;
            mMode = mode;
            mLastTimeEstimate = DateTime.MinValue;
            mIsCancelButton = true;

            InitializeComponent();

            mWait.Image = VpxClient.Common.Localization.Resource.GetImage("misc/wait2");
            mWait.Start();

            mButton.Text = Resource.GetString( "vpxClient.ProgressForm.Cancel");

            String description;
            if (mMode == Mode.Export)
            {
                description = VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ExportDescription");
            }
            else
            {
                description = VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ImportDescription");
            }
            mDescriptionLabel.Text = String.Format(description, mName);
            mCloseCheckBox.Checked = VpxClientCommon.Util.RegKey.GetBool( VpxClientKey.Preferences, AUTO_CLOSE_REGKEY, false );            
        }

        /// <summary>
        /// Every control change is guarded by a comparison so that the 300 ms ticks don't keep
        /// setting properties to the same values. When the task has finished and auto-close is
        /// checked, the form closes and nothing else is updated.
        /// </summary>
        private void PopulateUI()
        {
            if (mProgress.State == State.Finished && mCloseCheckBox.Checked)
            {
                this.Close();
                return;
            }

            // Any state other than Running, including Failed, takes the completed layout, which
            // hides the bar, the time label and the checkbox.
            if (mProgress.State == State.Running)
            {
                if (mStatusLabel.Size != WORKING_STATUS_SIZE)
                {
                    mStatusLabel.Size = WORKING_STATUS_SIZE;
                }
                SetFormSize(WORKING_CLIENT_SIZE);
                if (mTimeRemainingLabel.Visible == false)
                {
                    mTimeRemainingLabel.Visible = true;
                }
                if (mCloseCheckBox.Visible == false)
                {
                    mCloseCheckBox.Visible = true;
                }
                if (mButton.Location != WORKING_BUTTON_LOCATION)
                {
                    mButton.Location = WORKING_BUTTON_LOCATION;
                }
            }
            else
            {
                if (mStatusLabel.Size != COMPLETE_STATUS_SIZE)
                {
                    mStatusLabel.Size = COMPLETE_STATUS_SIZE;
                }
                SetFormSize(COMPLETE_CLIENT_SIZE);
                if (mProgressBar.Visible)
                {
                    mProgressBar.Visible = false;
                }
                if (mTimeRemainingLabel.Visible)
                {
                    mTimeRemainingLabel.Visible = false;
                }
                if (mCloseCheckBox.Visible)
                {
                    mCloseCheckBox.Visible = false;
                }
                if (mButton.Location != COMPLETE_BUTTON_LOCATION)
                {
                    mButton.Location = COMPLETE_BUTTON_LOCATION;
                }
            }

            // At zero percent while running, the wait animation stays in place of the bar. The
            // cast truncates, so 42.7 percent shows as 42. When the state is Failed, the value is
            // still set, but the bar has already been hidden above.
            if (mProgress.State == State.Finished)
            {
                if (mWait.Visible)
                {
                    mWait.Visible = false;
                }
                mProgressBar.Value = mProgressBar.Maximum;
            }
            else if (mProgress.Percent > 0)
            {
                if (mProgress.State == State.Running)
                {
                    if (mWait.Visible)
                    {
                        mWait.Visible = false;
                    }
                    if (mProgressBar.Visible == false)
                    {
                        mProgressBar.Visible = true;
                    }
                }
                if (mProgressBar.Value != (int)mProgress.Percent)
                {
                    mProgressBar.Value = (int)mProgress.Percent;
                }
            }

            String title = GetTitle(mMode, mProgress);            
            if (this.Text != title)
            {
                this.Text = title;
            }

            String desc = mProgress.Description;
            if (mStatusLabel.Text != desc)
            {
                mStatusLabel.Text = desc;
            }

            // While running, the estimate refreshes at most once every three seconds: with the
            // last refresh at 10:00:00, a tick at 10:00:02.7 is skipped and one at 10:00:03.3
            // refreshes. Finished always passes this test so the label is blanked.
            if (mLastTimeEstimate.AddSeconds(3.0) < DateTime.Now || mProgress.State == State.Finished)
            {
                mLastTimeEstimate = DateTime.Now;
                String timeRemaining;
                TimeSpan remaining = mProgress.TimeRemaining;
                // MinValue is the value TimeRemaining returns below three percent, so it is shown
                // here as an empty label.
                if (remaining == TimeSpan.MinValue
                    || mProgress.State == State.Finished)
                {
                    timeRemaining = String.Empty;
                }
                else
                {
                    // Whole minutes come from TotalMinutes truncated, and seconds from the 0 to 59
                    // component; 125 seconds gives minutes 2 and seconds 5.
                    timeRemaining = GetTimeString((int)remaining.TotalMinutes, remaining.Seconds);
                }
                if (mTimeRemainingLabel.Text != timeRemaining)
                {
                    mTimeRemainingLabel.Text = timeRemaining;
                }
            }

            // Runs once on finishing: the button text changes to Close and the form takes focus.
            if (mIsCancelButton && mProgress.State == State.Finished)
            {
                mIsCancelButton = false;
                mButton.Text = Resource.GetString( "vpxClient.ProgressForm.Close");
                Focus();
            }
        }

        /// <summary>
        /// Converts the client size to a window size and pins both MinimumSize and MaximumSize to
        /// it, which keeps the form from being resized. The chained assignment sets MaximumSize
        /// first, so an older, larger minimum is cleared beforehand; this happens when shrinking
        /// from the working height to the completed one.
        /// </summary>
        private void SetFormSize(Size clientSize)
        {
            Size size = SizeFromClientSize(clientSize);
            if (this.Size != size)
            {
                Size min = this.MinimumSize;
                bool minSmallerThanNewSize = min.Width <= size.Width && this.MinimumSize.Height <= size.Height;
                if (minSmallerThanNewSize == false)
                {
                    this.MinimumSize = new Size(0, 0);
                }
                this.MinimumSize = this.MaximumSize = size;
            }
        }

        /// <summary>
        /// For Running, a plain title is used while Percent is zero or less, and a percent title
        /// otherwise; both get (int)Percent and mName as arguments. An unexpected state asserts and
        /// falls through to an empty title.
        /// </summary>
        private String GetTitle(Mode mode, ProgressData progress)
        {
            if (mode == Mode.Export)
            {
                switch (progress.State)
                {
                    case State.Running:
                        String runningTitle = (progress.Percent <= 0
                            ? VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ExportTitle")
                            : VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ExportPercentTitle"));
                        return String.Format(runningTitle, (int)progress.Percent, mName);
                    case State.Finished:
                        return VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ExportCompleteTitle");
                    case State.Failed:
                        return VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ExportFailedTitle");
                    default:
                        VpxDebug.Assert( false, "Unexpected progress state");
                        break;
                }
            }
            else
            {
                switch (progress.State)
                {
                    case State.Running:
                        String runningTitle = (progress.Percent <= 0
                            ? VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ImportTitle")
                            : VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ImportPercentTitle"));
                        return String.Format(runningTitle, (int)progress.Percent, mName);
                    case State.Finished:
                        return VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ImportCompleteTitle");
                    case State.Failed:
                        return VpxClient.Common.Localization.Resource.GetString("vpxClient.ProgressForm.ImportFailedTitle");
                    default:
                        VpxDebug.Assert(false, "Unexpected progress state");
                        break;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Chooses a format by count so singular and plural forms match. Under one minute, up to
        /// three seconds gives an empty string; from five minutes on, only MINUTES_FORMAT is used.
        /// For example, minutes 1 and seconds 1 pick MINUTE_SECOND_FORMAT, and minutes 3 and
        /// seconds 0 pick MINUTES_SECONDS_FORMAT.
        /// </summary>
        private String GetTimeString(int minutes, int seconds)
        {
            String format;
            if (minutes == 0)
            {
                if (seconds <= 3)
                {
                    format = String.Empty;
                }
                else
                {
                    format = SECONDS_FORMAT;
                }
            }
            else if (minutes == 1)
            {
                if (seconds == 1)
                {
                    format = MINUTE_SECOND_FORMAT;
                }
                else
                {
                    format = MINUTE_SECONDS_FORMAT;
                }
            }
            else if (minutes < 5)
            {
                if (seconds == 1)
                {
                    format = MINUTES_SECOND_FORMAT;
                }
                else
                {
                    format = MINUTES_SECONDS_FORMAT;
                }
            }
            else
            {
                format = MINUTES_FORMAT;
            }

            return String.Format(format, minutes, seconds);
        }

        /// <summary>
        /// On failure the timer is disabled first so that no later tick repeats the close and the
        /// error. Close raises FormClosing, which asks nothing because the state is not Running.
        /// The error then shows the task's description as its message, with the failed title as its
        /// caption.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (mProgress.State == State.Failed)
            {
                timer.Enabled = false;
                Close();
                string title = GetTitle(mMode, mProgress);
                VpxClientCommon.Util.Dialogs.ShowError( mProgress.Description , title );
            }
            else
            {
                PopulateUI();
            }
        }

        /// <summary>
        /// Also reached through Escape, because the button is the form's CancelButton; while the
        /// task runs, FormClosing turns this into a confirmation prompt.
        /// </summary>
        private void mButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            PopulateUI();
        }

        /// <summary>
        /// Only a running task needs confirmation. Answering No sets e.Cancel so the form stays
        /// open; answering Yes signals cancellation through ProgressData and lets the close go
        /// ahead.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mProgress.State == State.Running)
            {
                if (ConfirmCancelTask())
                {
                    mProgress.Cancel();
                }
                else
                {
                    e.Cancel = true;
                }                
            }
        }

        /// <summary>
        /// Only a Yes answer counts as confirmation; mName fills the message format's first
        /// argument.
        /// </summary>
        private bool ConfirmCancelTask()
        {
            String msgFormat = (mMode == Mode.Export ? Resource.GetString("vpxClient.ProgressForm.CancelExportMessage") : Resource.GetString("vpxClient.ProgressForm.CancelImportMessage"));
            String message = String.Format(msgFormat, mName);
            String caption = (mMode == Mode.Export ? Resource.GetString("vpxClient.ProgressForm.CancelExportCaption") : Resource.GetString("vpxClient.ProgressForm.CancelImportCaption"));
            return DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowYesNoQs( message , caption );            
        }

        /// <summary>
        /// Saves the preference on every toggle, so it holds for later dialogs even if this one is
        /// closed while running.
        /// </summary>
        private void mCloseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            VpxClientCommon.Util.RegKey.SetBool( VpxClientKey.Preferences , AUTO_CLOSE_REGKEY , mCloseCheckBox.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled at a 300 ms interval here, so ticks begin as soon as the form runs
        /// its message loop. Load then calls PopulateUI once before the first tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ProgressForm));
            this.mStatusLabel = new System.Windows.Forms.Label ();
            this.timer = new System.Windows.Forms.Timer (this.components);
            this.mDescriptionLabel = new System.Windows.Forms.Label ();
            this.mTimeRemainingLabel = new System.Windows.Forms.Label ();
            this.mProgressBar = new System.Windows.Forms.ProgressBar ();
            this.mButton = new System.Windows.Forms.Button ();
            this.mCloseCheckBox = new System.Windows.Forms.CheckBox ();
            this.mWait = new VpxClientCommon.ImageAnimator ();
            this.SuspendLayout ();
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.AutoEllipsis = true;
            resources.ApplyResources (this.mStatusLabel, "mStatusLabel");
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.UseMnemonic = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 300;
            this.timer.Tick += new System.EventHandler (this.timer_Tick);
            // 
            // mDescriptionLabel
            // 
            resources.ApplyResources (this.mDescriptionLabel, "mDescriptionLabel");
            this.mDescriptionLabel.AutoEllipsis = true;
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.UseMnemonic = false;
            // 
            // mTimeRemainingLabel
            // 
            resources.ApplyResources (this.mTimeRemainingLabel, "mTimeRemainingLabel");
            this.mTimeRemainingLabel.Name = "mTimeRemainingLabel";
            // 
            // mProgressBar
            // 
            resources.ApplyResources (this.mProgressBar, "mProgressBar");
            this.mProgressBar.Name = "mProgressBar";
            // 
            // mButton
            // 
            resources.ApplyResources (this.mButton, "mButton");
            this.mButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButton.Name = "mButton";
            this.mButton.UseVisualStyleBackColor = true;
            this.mButton.Click += new System.EventHandler (this.mButton_Click);
            // 
            // mCloseCheckBox
            // 
            resources.ApplyResources (this.mCloseCheckBox, "mCloseCheckBox");
            this.mCloseCheckBox.Name = "mCloseCheckBox";
            this.mCloseCheckBox.UseVisualStyleBackColor = true;
            this.mCloseCheckBox.CheckedChanged += new System.EventHandler (this.mCloseCheckBox_CheckedChanged);
            // 
            // mWait
            // 
            this.mWait.DitherOffset = 0;
            this.mWait.FrameWidth = 16;
            this.mWait.Image = null;
            resources.ApplyResources (this.mWait, "mWait");
            this.mWait.Name = "mWait";
            this.mWait.NumFrames = 7;
            this.mWait.TimerInterval = 100;
            // 
            // ProgressForm
            // 
            resources.ApplyResources (this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButton;
            this.Controls.Add (this.mWait);
            this.Controls.Add (this.mCloseCheckBox);
            this.Controls.Add (this.mButton);
            this.Controls.Add (this.mStatusLabel);
            this.Controls.Add (this.mDescriptionLabel);
            this.Controls.Add (this.mTimeRemainingLabel);
            this.Controls.Add (this.mProgressBar);
            this.MaximizeBox = false;
            this.Name = "ProgressForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler (this.ProgressForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.ProgressForm_FormClosing);
            this.ResumeLayout (false);
            this.PerformLayout ();

        }
    }

    /// <summary>
    /// Progress state shared between the form and the task. Each property locks on the instance,
    /// and Monitor locks are reentrant, so TimeRemaining can read Percent and StartTime while it
    /// already holds the lock.
    /// </summary>
    public class ProgressData
    {
        private ProgressForm.State mState;
        private float mPercent;
        private String mDescription;
        private EventHandler mOnCancel;
        private bool mCancelled;
        private DateTime mStartTime;
        
        /// <summary>
        /// A new instance starts Running at zero percent, and its clock starts at construction
        /// unless StartTime is set later.
        /// </summary>
        public ProgressData()
        {
            mPercent = 0;
            mDescription = "";
            mCancelled = false;
            mStartTime = DateTime.Now;
            mState = ProgressForm.State.Running;
        }

        public ProgressForm.State State
        {
            get
            {
                lock(this)
                {
                    return mState;
                }
            }
            set
            {
                lock(this)
                {
                    mState = value;
                }
            }
        }

        /// <summary>
        /// Clamps to 0 through 100; setting 120 stores 100 and setting minus 5 stores 0.
        /// </summary>
        public float Percent
        {
            get
            {
                lock(this)
                {
                    return mPercent;
                }
            }
            set
            {
                lock(this)
                {
                    mPercent = Math.Min(value, 100);
                    mPercent = Math.Max(mPercent, 0);
                }
            }
        }

        public String Description
        {
            get
            {
                lock(this)
                {
                    return mDescription;
                }
            }
            set
            {
                lock(this)
                {
                    mDescription = value;
                }
            }
        }

        /// <summary>
        /// A null handler is ignored. Adding a handler after Cancel has run invokes the whole
        /// combined delegate right away, so handlers added earlier are called again as well.
        /// </summary>
        public event EventHandler OnCancel
        {
            add
            {
                if (value != null)
                {
                    lock (this)
                    {
                        mOnCancel += value;
                    }
                    if (mCancelled)
                    {
                        mOnCancel(this, EventArgs.Empty);
                    }
                }
            }
            remove
            {
                lock(this)
                {
                    mOnCancel -= value;
                }
            }
        }

        /// <summary>
        /// Sets the flag that late subscribers check, then raises OnCancel; each call raises the
        /// event again.
        /// </summary>
        public void Cancel()
        {
            mCancelled = true;
            if (mOnCancel != null)
            {
                mOnCancel(this,EventArgs.Empty);
            }
        }

        /// <summary>
        /// Read-only; only Cancel sets it.
        /// </summary>
        public bool Cancelled
        {
            get
            {
                lock(this)
                {
                    return mCancelled;
                }
            }
        }

        /// <summary>
        /// Settable so a caller can restart the clock that TimeRemaining measures from.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                lock(this)
                {
                    return mStartTime;
                }
            }
            set
            {
                lock(this)
                {
                    mStartTime = value;
                }
            }
        }
        
        /// <summary>
        /// Below three percent it returns MinValue, which the form shows as an empty label.
        /// Otherwise it extrapolates linearly and truncates to whole seconds: 60 seconds elapsed at
        /// 20 percent gives 60 / 20 * 80 = 240 seconds.
        /// </summary>
        public TimeSpan TimeRemaining
        {
            get
            {
                lock(this)
                {
                    if (Percent < 3)
                    {
                        return TimeSpan.MinValue;
                    }
                    else
                    {
                        TimeSpan elapsed = DateTime.Now - StartTime;
                        TimeSpan remaining = TimeSpan.FromSeconds((int)(elapsed.TotalSeconds / Percent * (100 - Percent)));
                        return remaining;
                    }
                }
            }
        }
    }
}
