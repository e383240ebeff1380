/*
 * Edits either the CPU or the memory resource allocation of a virtual machine on one configuration
 * page, with a single ResAlloc control, chosen by the constructor's isMemory flag. Activate points
 * the page at the matching allocation info and usage in the shared ConfigEditor's output spec,
 * loads them into the control and records the control's previous limit state. Deactivate reads the
 * control back, warns about low limits and writes reservation, limit and shares into that same
 * allocation object, then refreshes the list summary. GetSummary formats the reservation, or the
 * full memory size when the reservation is locked to it. Deactivate writes nothing until Activate
 * has set mResInfo and mResUsage, and it refuses to leave while the control's CanExit event last
 * reported false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using Helper = VpxClient.Common.Util.Helper;


namespace VpxClient.VMConfig
{
   public class RPCpu : GenericPage
   {
      #region C'tor, Init

      /// <summary>
      /// Only builds the controls; names, summary formats, help ID and the CanExit handler stay
      /// unset.
      /// </summary>
      public RPCpu() 
      {
         InitializeComponent();         
      }

      /// <summary>
      /// Constructor for the 2 modules 
      /// </summary>
      public RPCpu(ConfigEditor ce, Boolean isMemory)
         : base(ce)
      {
         InitializeComponent();

         mResAlloc.Units = Resource.GetString("VMConfig.RPCpu.MHz");
         mResAlloc.GroupBoxName = Resource.GetString("VMConfig.RPCpu.ResourceAllocation");
         mIsMemory = isMemory;
        
        if (isMemory)
        {
            mName = Resource.GetString("CfgEdit.RPCpu.NameMemory");
            mResAlloc.ShareType = Helper.ShareType.MEMORY;

            // When the capabilities allow locking the memory reservation to its maximum, the
            // control gets the reserve-all text and rearranges its controls; CPU pages never get
            // this.
            if (Helper.IsMemoryReservationLockSupported(mCE.Options.Capabilities)) {
                mResAlloc.ReserveAllText = Resource.GetString("VMConfig.RPCpu.ReserveAllMemory");
                mResAlloc.ArrangeControls(false, true, true, true, true);
            }
        }
        
        else
        {
            mName = Resource.GetString("CfgEdit.RPCpu.NameCPU");
            mResAlloc.ShareType = Helper.ShareType.CPU;
        }

            // Format strings are loaded once here and only read by GetSummary.
            mSummaryNull = Resource.GetString("CfgEdit.RPCpu.SummaryNull");
        mSummaryMB = Resource.GetString("vpxClient.ResourceSummary.MBVar");
        mSummaryMBLocked = Resource.GetString("vpxClient.ResourceSummary.MBVarLocked");
        mSummaryMHz = Resource.GetString("vpxClient.ResourceSummary.MHzVar");

       mHelpID = "IDH_RSRC_CPU";

       // Lets the control report invalid typed text, which Deactivate then uses to refuse leaving
       // the page.
       mResAlloc.CanExit += new ResAllocCanExit(OnResAllocCanExit);
      }

      #endregion

      #region overrides

      /// <summary>
      /// Return MHzRes or MBRes 
      /// </summary>
      public override string GetSummary()
      {
          Vmomi.ResourceAllocationInfo resInfo;
          string summaryText;
          bool memoryReservationLocked = false;

         // Picks the allocation and format string by mode; only memory can be locked, and a locked
         // reservation takes precedence over the stored reservation value.
         if (mIsMemory)
         {
             resInfo = mCE.OutSpec.MemoryAllocation;
             summaryText = mSummaryMB;
             if (Helper.IsMemoryReservationLockSupported(mCE.Options.Capabilities))
                 memoryReservationLocked = mCE.OutSpec.MemoryReservationLockedToMax ?? false;
         }
         else
         {
             resInfo = mCE.OutSpec.CpuAllocation;
             summaryText = mSummaryMHz;
         }

         // Locked memory formats the VM's memory size, with a null MemoryMB shown as 0; otherwise
         // a missing allocation or a null reservation gives the null summary, and a 512
         // reservation gives the MB or MHz format filled with 512.
         if (memoryReservationLocked)
             return String.Format(mSummaryMBLocked, mCE.OutSpec.MemoryMB ?? 0);
         else
             return (null == resInfo || null == resInfo.Reservation) ? mSummaryNull : String.Format(summaryText, resInfo.Reservation.Value);
      }

      /// <summary>
      /// Sets up triangle indicator
      /// </summary>
      private void MinBarMaxMark()
      {
          // The null check keeps repeated activations from adding a second triangle and label.
          if (null == mMinBarMaxMark)
          {
              int left = 8;
              int top = mResAlloc.Bottom;

              // The triangle sits at x 8, 16 pixels below the control; its label starts 2 pixels
              // to its right and is widened by 2 pixels.
              top += 16;

              mMinBarMaxMark = new MemoryTriangle(left, top, System.Drawing.Color.Orange, System.Drawing.Color.OrangeRed);
              Controls.Add(mMinBarMaxMark);
              mMinBarMaxMark.TabStop = false;

              LabelEx label = Helper.AddLabel(this, mMinBarMaxMark.Location.X + mMinBarMaxMark.Width + 2, top,
                                              Resource.GetString("VMConfig.RPCpu.MaximumOfParent"));
              label.Size = new System.Drawing.Size(label.Width + 2, label.Height);
          }
      }

      /// <summary>
      /// base.Activate runs first; the privilege check at the end runs whether or not the control
      /// was loaded.
      /// </summary>
      public override void Activate(ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         string unit;
         if (mIsMemory)
         {
             mResInfo = mCE.OutSpec.MemoryAllocation;
             mResUsage = mCE.MemoryResUsage;
             unit = Resource.GetString("VMConfig.RPCpu.MB");
         }
         else
         {
             mResInfo = mCE.OutSpec.CpuAllocation;
             mResUsage = mCE.CPUResUsage;
             unit = Resource.GetString("VMConfig.RPCpu.MHz");
         }

         // Without allocation info or usage the control is disabled and neither the previous-limit
         // fields nor the triangle are touched.
         if (null == mResInfo || null == mResUsage)
         {
            mResAlloc.Enabled = false; 

         }
         else
         {
            // Captured before InitResAllocControl reloads the control, so they hold what the
            // control last showed (designer defaults 0 and false on the first activation);
            // Deactivate compares against them to decide whether to warn.
            mPrevMaxValue = mResAlloc.LimitTrackBarValue;
            mPrevUnlimitedMax = mResAlloc.Unlimited;


            Helper.InitResAllocControl(mResAlloc, mIsMemory, mResInfo, unit, mCE.VMPowerState, mResUsage, mCE.OutSpec, mCE.VM, mCE.Target, mCE.Options.Capabilities);


            if (mResAlloc.ReservationTriangleEnabled)
               MinBarMaxMark();
        }

         // Every child control is disabled when the Resource privilege is missing, or on a
         // single-host inventory whose host is managed by vCenter.
         bool ishostsystemmanagedbyvc = (mCE.VIService.Inventory.IsSingleHost && mCE.IsOutHostSystemManagedByVC == true) ? true : false;
        if (!mCE.Privileges.Resource || ishostsystemmanagedbyvc)
        {
           foreach (Control c in Controls)
           {
              c.Enabled = false;
            }
        }
      }

      public override bool Deactivate()
      {
          // Synchronizes the control's spin and bar values before any of them is read below.
          mResAlloc.SynrchronizeSpinBarValues();

		  //do not update value if there is invalid string text
          if (!mCanExit) return false;

          // With no allocation loaded the page leaves without writing or refreshing the summary.
          if (null != mResInfo && null != mResUsage)
          {

              bool lockToMax = Helper.IsMemoryReservationLockSupported(mCE.Options.Capabilities);
              bool commitSettings = true;
            // With the reserve-all box visible its state is stored in the spec; when checked,
            // reservation, limit and shares are not written at all.
            if (lockToMax && mResAlloc.ReserveAllVisible)
            {
                mCE.OutSpec.MemoryReservationLockedToMax = mResAlloc.ReserveAllChecked;
                commitSettings = !mResAlloc.ReserveAllChecked;
            }

                
                if (commitSettings)
                {
                   // Warns only on a changed finite limit or a switch from unlimited to finite;
                   // for example a previous limit of 500 changed to 50 on a memory page warns
                   // because 50 is below 100.
                   if (((mResAlloc.LimitTrackBarValue != mPrevMaxValue) && !mResAlloc.Unlimited) || (mPrevUnlimitedMax && !mResAlloc.Unlimited))
                        //                Problem example: previous was unlimited and value of 0 as the mPrevMax value. Then 
                        //                                 declaring it ok results int: (new value 0 != mPrevMaxVal 0) -> FALSE
                        //                                                              but yet it was previously unlimited so we 
                        //                                                              should issue the warning
                    {
                        if (mIsMemory)
                        {
                            // The warning only informs; the low limit is still written below.
                            if (mResAlloc.LimitTrackBarValue < 100)
                            {
                                String sCaption = Resource.GetString("VMConfig.RPCpu.MemoryLimitWarningTitle");
                                String sMessage = String.Format(Resource.GetString("VMConfig.RPCpu.MemoryLimitWarning"),
                                                                mResAlloc.LimitTrackBarValue);
                                VpxClientCommon.Util.Dialogs.ShowWarning(sMessage, sCaption, MessageBoxButtons.OK,
                                                             MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            if (mResAlloc.LimitTrackBarValue < 32) // Min allowed CPU is 32 mhz.
                            {
                                String sCaption = Resource.GetString("VMConfig.RPCpu.CPULimitWarningTitle");
                                String sMessage = String.Format(Resource.GetString("VMConfig.RPCpu.CPULimitWarning"),
                                                                mResAlloc.LimitTrackBarValue);
                                VpxClientCommon.Util.Dialogs.ShowWarning(sMessage, sCaption, MessageBoxButtons.OK,
                                                             MessageBoxDefaultButton.Button1);
                            }
                        }
                    }

                    mResInfo.Reservation = mResAlloc.ReservationTrackBarValue;

                    // Unlimited is stored as a limit of -1.
                    if (mResAlloc.Unlimited)
                        mResInfo.Limit = -1;
                    else
                        mResInfo.Limit = mResAlloc.LimitTrackBarValue;

                    // The control's shares level is mapped through the lookup table to the spec's
                    // enum, and the numeric shares value is stored alongside.
                    mResInfo.Shares.Level_ = (Vmomi.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(mResAlloc.GetShares());
                    mResInfo.Shares.Shares = mResAlloc.GetSharesValue();
                }

             // Runs even when the reserve-all box skipped the commit, so the locked summary
             // appears.
             mCE.UpdateSummary(mList, mListItem);
          }

         return true;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Disables the whole page and reuses the group box title to show the message.
      /// </summary>
      public void Disable(string message)
      {
         Enabled = false;
         mResAlloc.GroupBoxName = message;
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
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
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPCpu));
           this.mResAlloc = new VpxClient.VMConfig.ResAlloc();
           this.SuspendLayout();
           // 
           // mResAlloc
           // 
           this.mResAlloc.AllowMinimumToGrow = false;
           resources.ApplyResources(this.mResAlloc, "mResAlloc");
           this.mResAlloc.GroupBoxName = "Resource Allocation";
           this.mResAlloc.LimitTrackBarRangeMin = 0;
           this.mResAlloc.LimitTrackBarRangeMax = 10;
           this.mResAlloc.LimitTrackBarValue = 0;
           this.mResAlloc.LimitSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.mResAlloc.LimitSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
           this.mResAlloc.ReservationTrackBarRangeMin = 0;
           this.mResAlloc.ReservationTrackBarRangeMax = 10;
           this.mResAlloc.ReservationTrackBarValue = 0;
           this.mResAlloc.ReservationSpinRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.mResAlloc.ReservationSpinRangeMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
           this.mResAlloc.Multiplier = 0;
           this.mResAlloc.Name = "mResAlloc";
           this.mResAlloc.SharesIndex = -1;
           this.mResAlloc.SharesValue = 0;
           this.mResAlloc.SharesValueRangeMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.mResAlloc.SharesValueRangeMax = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
           this.mResAlloc.ShareType = VpxClient.Common.Util.Helper.ShareType.CPU;
           this.mResAlloc.ShowAllowMinimumToGrow = false;
           this.mResAlloc.ShowUnlimitedMax = true;
           this.mResAlloc.Units = "Mhz";
           this.mResAlloc.Unlimited = false;
           this.mResAlloc.Click += new System.EventHandler(this.OnResAllocClicked);
           // 
           // RPCpu
           // 
           this.Controls.Add(this.mResAlloc);
           this.Name = "RPCpu";
           resources.ApplyResources(this, "$this");
           this.Click += new System.EventHandler(this.OnResAllocClicked);
           this.ResumeLayout(false);

       }
      #endregion

       /// <summary>
       /// Clicks on the control or the page refresh this page's summary in the list.
       /// </summary>
       private void OnResAllocClicked(object sender, EventArgs e)
       {
           mCE.UpdateSummary(mList, mListItem);
       }

       /// <summary>
       /// Recomputed from the mode on every call, replacing the CPU help ID the constructor sets
       /// for both modes.
       /// </summary>
       public override string GetHelpID()
       {
           if (mIsMemory)
           {
               mHelpID = "IDH_RSRC_MEMORY";
           }
           else
           {
               mHelpID = "IDH_RSRC_CPU";
           }
           return mHelpID;
       }

       private void OnResAllocCanExit(bool canExit)
       {
           mCanExit = canExit;
       }

       private System.ComponentModel.IContainer components;
       private ResAlloc mResAlloc;
       private MemoryTriangle mMinBarMaxMark;
       /// <summary>
       /// Limit and unlimited flag as the control showed them just before the last Activate
       /// reloaded it.
       /// </summary>
       private int mPrevMaxValue;
       private bool mPrevUnlimitedMax;
       private bool mIsMemory;
       private Vmomi.ResourceAllocationInfo mResInfo;
       private Vmomi.ResourcePool.ResourceUsage mResUsage;
       private string mSummaryNull;
       private string mSummaryMB;
       private string mSummaryMBLocked;
       private string mSummaryMHz;
       /// <summary>
       /// True until the control reports otherwise, so Deactivate allows leaving by default.
       /// </summary>
       private bool mCanExit = true;
   }
}
