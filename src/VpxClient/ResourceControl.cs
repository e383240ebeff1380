/*
 * Hosts two ResAlloc editors, one for CPU and one for memory, and fills them from a
 * ResPoolEditInfo in Initialize. Edit mode loads cloned allocations into them, and create mode
 * applies defaults. ValidateSettings warns about low limits relative to the state recorded at the
 * end of Initialize, so Initialize must run first. GetResourceControlValues copies the editors'
 * state back into the allocation objects that the CPUResourceAllocation and
 * MemoryResourceAllocation properties expose. CanExit combines the CanExit events raised by both
 * editors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.VMConfig;

namespace VpxClient
{
   /// <summary>
   /// Summary description for ResourceControl.
   /// </summary>
   public class ResourceControl : System.Windows.Forms.UserControl
   {
      // Global Members
      private ResAlloc mMemoryResAllocControl;
      private ResAlloc mCPUResAllocControl;
      /// <summary>
      /// In edit mode this holds a ValueClone of the incoming allocation; in create mode it stays
      /// null until GetResourceControlValues creates it.
      /// </summary>
      private Vmomi.ResourceAllocationInfo mCPUResAlloc  = null;
      private Vmomi.ResourceAllocationInfo mMemoryResAlloc  = null;
      /// <summary>
      /// Both baselines stay -1 until Initialize records them. ValidateSettings compares against
      /// them so that a warning appears only when the user has changed the limit.
      /// </summary>
      private int mPrevCPUMaxValue = -1;
      private int mPrevMemMaxValue = -1;
      private bool mPrevCPUUnlimitedMax = false;
      private bool mPrevMemUnlimitedMax = false;
      /// <summary>
      /// Starts true. Holds true only while both child controls last raised CanExit as true.
      /// </summary>
      private bool mCanExit = true;
      /// <summary>
      /// These flags hold the value each child last raised, so one child's event cannot overwrite
      /// the other's state.
      /// </summary>
      private bool mCPUCanExit = true;
      private bool mMemCanExit = true;
      private System.Windows.Forms.Label mMaxMarkLabel;
      private VpxClient.VMConfig.MemoryTriangle mMaxMarkIcon;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Default Constructor
      /// </summary>
      public ResourceControl()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // These localized strings replace the literal units and group names set in
         // InitializeComponent.
         mCPUResAllocControl.Units = Resource.GetString("vpxClient.ResPoolEditDlg.MHz");
         mMemoryResAllocControl.Units = Resource.GetString("vpxClient.ResPoolEditDlg.MB");

         mCPUResAllocControl.GroupBoxName = Resource.GetString("vpxClient.ResPoolEditDlg.CPUResources");
         mMemoryResAllocControl.GroupBoxName = Resource.GetString("vpxClient.ResPoolEditDlg.MemoryResources");

			// Each child keeps its own CanExit state, and the two are combined.
			mCPUResAllocControl.CanExit += new ResAllocCanExit(OnCPUResAllocControlCanExit);
			// Each handler stores its own flag and then recomputes the combined value.
			mMemoryResAllocControl.CanExit += new ResAllocCanExit(OnMemoryResAllocControlCanExit);
      }

      /// <summary>
      /// Helper function that initializes all the controls in this user control.
      /// </summary>
      /// <param name="info"> information necessary for all the controls
      /// to initialize.</param>
      public void Initialize(ResPoolEditInfo info)
      {
         // Edit mode needs both allocations; if only one is present, the create-mode branch runs.
         if (info.mCpuResAlloc != null && info.mMemoryResAlloc != null)
         { // Edit RP Dialog Mode
            // Later, GetResourceControlValues writes into this cloned object rather than into
            // info's.
            mCPUResAlloc = (Vmomi.ResourceAllocationInfo)info.mCpuResAlloc.ValueClone();
            Helper.SetControlsValues(mCPUResAlloc,
               mCPUResAllocControl,
               info.mReservationCpuRangeMin,
               info.mReservationCpuRangeMax,
               info.mLimitCpuRangeMin,
               info.mLimitCpuRangeMax,
               info.mCpuReservationExpandable,
               Helper.ShareType.CPU, 4);

            mMemoryResAlloc = (Vmomi.ResourceAllocationInfo)info.mMemoryResAlloc.ValueClone();
            Helper.SetControlsValues(mMemoryResAlloc,
               mMemoryResAllocControl,
               info.mReservationMemoryRangeMin,
               info.mReservationMemoryRangeMax,
               info.mLimitMemoryRangeMin,
               info.mLimitMemoryRangeMax,
               info.mMemoryReservationExpandable,
               Helper.ShareType.MEMORY, 16384);
         }
         else
         { // Create RP Dialog Mode
            // In create mode the reservation starts at its range minimum, the limit at its range
            // maximum, the limit is marked unlimited and the reservation expandable, and default
            // shares are applied.
            this.Text = Resource.GetString("vpxClient.ResPoolEditDlg.CreateResourcePool");
            mCPUResAllocControl.SetReservationAndLimitRanges(
               info.mReservationCpuRangeMin,
               info.mReservationCpuRangeMax,
               info.mLimitCpuRangeMin,
               info.mLimitCpuRangeMax);
            mCPUResAllocControl.ReservationTrackBarValue = (int) info.mReservationCpuRangeMin;
            mCPUResAllocControl.LimitTrackBarValue = (int) info.mLimitCpuRangeMax;
            mCPUResAllocControl.AllowMinimumToGrow = true;
            mCPUResAllocControl.Unlimited = true;
            Helper.SetDefaultShares(mCPUResAllocControl, Helper.ShareType.CPU, 4);
            mMemoryResAllocControl.SetReservationAndLimitRanges(
               info.mReservationMemoryRangeMin,
               info.mReservationMemoryRangeMax,
               info.mLimitMemoryRangeMin,
               info.mLimitMemoryRangeMax);
            mMemoryResAllocControl.ReservationTrackBarValue = (int) info.mReservationMemoryRangeMin;
            mMemoryResAllocControl.LimitTrackBarValue = (int) info.mLimitMemoryRangeMax;
            mMemoryResAllocControl.AllowMinimumToGrow = true;
            mMemoryResAllocControl.Unlimited = true;
            Helper.SetDefaultShares(mMemoryResAllocControl, Helper.ShareType.MEMORY, 16384);
         }
         // Display the warning icon and label to let the user know that the settings
         // they chose was below the maximum values. This could happen when editing a VM
         // whoes resource settings were below the max but the user makes changes that
         // put the VM into an unstable configuration ie: CPU < nvirtCPU*1MHz or
         // Memory < videomemory + overheadmemory.
         bool isBelowMax = ((info.GetReservationRangeMax(false) != info.GetLimitRangeMax(false)) ||
                            (info.GetReservationRangeMax(true) != info.GetLimitRangeMax(true)));
         // The icon and label show when either call pair reports different reservation and limit
         // range maxima; for example, a reservation maximum of 2000 against a limit maximum of
         // 2400 shows them.
         mMaxMarkIcon.Visible = isBelowMax;
         mMaxMarkLabel.Visible = isBelowMax;  
         // These receive info's original allocations, which are null in create mode.
         Helper.SetCustomSharesLimits(false, mCPUResAllocControl, info.mCpuResAlloc, info.mCanEditName);
         Helper.SetCustomSharesLimits(true, mMemoryResAllocControl, info.mMemoryResAlloc, info.mCanEditName);
         // The baseline is captured only after all setup, so later comparisons reflect user
         // changes alone.
         mPrevCPUUnlimitedMax = mCPUResAllocControl.Unlimited;
         mPrevCPUMaxValue = mCPUResAllocControl.LimitTrackBarValue;

         mPrevMemUnlimitedMax = mMemoryResAllocControl.Unlimited;
         mPrevMemMaxValue = mMemoryResAllocControl.LimitTrackBarValue;
      }

		#region Properties

		/// <summary>
		/// True while neither child control last raised CanExit as false.
		/// </summary>
		public  bool  CanExit 
		{
			get
			{
				return mCanExit;
			}
		}

      public ResAlloc CpuControl
      {
         get
         {
            return mCPUResAllocControl;
         }
      }

      public ResAlloc MemControl
      {
         get
         {
            return mMemoryResAllocControl;
         }
      }
      
      public Vmomi.ResourceAllocationInfo CPUResourceAllocation
      {
         get
         {
            return mCPUResAlloc;
         }
      }

      public Vmomi.ResourceAllocationInfo MemoryResourceAllocation
      {
         get
         {
            return mMemoryResAlloc;
         }
      }

		#endregion


      /// <summary>
      /// Returns false only when a warning is shown and the user picks Cancel. A CPU limit under
      /// 100 warns if it was changed while limited, or if it went from unlimited to limited. For
      /// example, a baseline of unlimited followed by unchecking Unlimited at 50 warns, while a
      /// limited value left unchanged does not. Memory uses the same rule below 32. Cancelling the
      /// CPU warning returns before memory is checked.
      /// </summary>
      public bool ValidateSettings()
      {
         // check for warning conditions for CPU
         if (mCPUResAllocControl.LimitTrackBarValue < 100)
         {
            if ((mCPUResAllocControl.LimitTrackBarValue != mPrevCPUMaxValue &&
               !mCPUResAllocControl.Unlimited) ||
               (mPrevCPUUnlimitedMax && !mCPUResAllocControl.Unlimited))
            {
               if (VpxClientCommon.Util.Dialogs.ShowWarning(
                  string.Format(Resource.GetString
                  ("VMConfig.RPCpu.CPULimitWarning"), mCPUResAllocControl.LimitTrackBarValue),
                  Resource.GetString("VMConfig.RPCpu.CPULimitWarningTitle"),
                  MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
               { // User cancelled the warning and wants to stay in the dialog.
                  return false;
               }
            }
         }
         // check for warning conditions for Memory
         if (mMemoryResAllocControl.LimitTrackBarValue < 32)
         {
            if ((mMemoryResAllocControl.LimitTrackBarValue != mPrevMemMaxValue &&
               !mMemoryResAllocControl.Unlimited) ||
               (mPrevMemUnlimitedMax && !mMemoryResAllocControl.Unlimited))
            {
               if (VpxClientCommon.Util.Dialogs.ShowWarning(
                  string.Format(Resource.GetString("VMConfig.RPCpu.MemoryLimitWarning")
                  , mMemoryResAllocControl.LimitTrackBarValue),
                  Resource.GetString("VMConfig.RPCpu.MemoryLimitWarningTitle"),
                  MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
               { // User cancelled the warning and wants to stay in the dialog.
                  return false;
               }
            }
         }

         return true;
      }

      public void GetResourceControlValues()
      {
         // Both are created only when both are null, which is the create-mode case.
         if (mCPUResAlloc == null && mMemoryResAlloc == null)
         {
            mCPUResAlloc = Vmomi.ResourceAllocationInfo.NewInstance();
            mMemoryResAlloc = Vmomi.ResourceAllocationInfo.NewInstance();
         }

         GetControlsValues(mCPUResAlloc, mCPUResAllocControl);
         GetControlsValues(mMemoryResAlloc, mMemoryResAllocControl);
      }

      /// <summary>
      /// Skips a null allocation, so an editor whose allocation is missing is left unread.
      /// </summary>
      private void GetControlsValues(Vmomi.ResourceAllocationInfo resAlloc, ResAlloc resAllocControl)
      {
         if (resAlloc != null)
         {
            // Set values
            resAlloc.Reservation = resAllocControl.ReservationTrackBarValue;
            // Unlimited is written as -1, and otherwise the track bar value is used.
            if (resAllocControl.Unlimited)
               resAlloc.Limit = -1;
            else
               resAlloc.Limit = resAllocControl.LimitTrackBarValue;
            // A new SharesInfo replaces any existing one each time. Its level comes from looking
            // up the editor's share string through SharesInfoLevelsLookup.
            resAlloc.Shares = Vmomi.SharesInfo.NewInstance();
            String value = resAllocControl.GetShares();
            resAlloc.Shares.Level_ =(Vmomi.SharesInfo.Level) SharesInfoLevelsLookup.Shares.CsKey(value);
            resAlloc.Shares.Shares = resAllocControl.GetSharesValue();
            resAlloc.ExpandableReservation = resAllocControl.AllowMinimumToGrow;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Managed components are disposed only on an explicit Dispose, not during finalization.
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceControl));
          this.mMemoryResAllocControl = new VpxClient.VMConfig.ResAlloc();
          this.mCPUResAllocControl = new VpxClient.VMConfig.ResAlloc();
          this.mMaxMarkIcon = new VpxClient.VMConfig.MemoryTriangle();
          this.mMaxMarkLabel = new System.Windows.Forms.Label();
          this.SuspendLayout();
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
          this.mMemoryResAllocControl.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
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
          this.mCPUResAllocControl.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
          this.mCPUResAllocControl.ShowAllowMinimumToGrow = true;
          this.mCPUResAllocControl.ShowUnlimitedMax = true;
          this.mCPUResAllocControl.Units = "MHz";
          this.mCPUResAllocControl.Unlimited = false;
          // 
          // mMaxMarkIcon
          // 
          this.mMaxMarkIcon.BorderColor = System.Drawing.Color.Black;
          this.mMaxMarkIcon.Color = System.Drawing.Color.Orange;
          this.mMaxMarkIcon.Cursor = System.Windows.Forms.Cursors.Default;
          resources.ApplyResources(this.mMaxMarkIcon, "mMaxMarkIcon");
          this.mMaxMarkIcon.HoverColor = System.Drawing.Color.OrangeRed;
          this.mMaxMarkIcon.Name = "mMaxMarkIcon";
          this.mMaxMarkIcon.TabStop = false;
          // 
          // mMaxMarkLabel
          // 
          resources.ApplyResources(this.mMaxMarkLabel, "mMaxMarkLabel");
          this.mMaxMarkLabel.Name = "mMaxMarkLabel";
          // 
          // ResourceControl
          // 
          this.Controls.Add(this.mMaxMarkLabel);
          this.Controls.Add(this.mMaxMarkIcon);
          this.Controls.Add(this.mMemoryResAllocControl);
          this.Controls.Add(this.mCPUResAllocControl);
          this.Name = "ResourceControl";
          resources.ApplyResources(this, "$this");
          this.ResumeLayout(false);
          this.PerformLayout();
      }

      private void OnResAllocControlCanExit(bool canExit)
      {
         // Receives the already combined value from the two handlers below.
         mCanExit = canExit;
      }

      private void OnCPUResAllocControlCanExit(bool canExit)
      {
         mCPUCanExit = canExit;
         // For example, if CPU raises false, CanExit becomes false; a later true from memory
         // leaves it false until CPU raises true again.
         OnResAllocControlCanExit(mCPUCanExit && mMemCanExit);
      }

      private void OnMemoryResAllocControlCanExit(bool canExit)
      {
         mMemCanExit = canExit;
         OnResAllocControlCanExit(mCPUCanExit && mMemCanExit);
      }
   }
}
