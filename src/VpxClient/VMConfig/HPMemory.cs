/*
 * Memory size page of the VM configuration editor, not bound to any virtual device. Activate loads
 * the memory control with guest OS limits, or the backup constants when no guest OS is selected,
 * plus the host option range and the current spec value. For a powered-on VM with hot add enabled
 * it also sets hot-add limits and the increment, and it shows a rounded performance
 * recommendation. Edits flow back through OnMemoryValueChanged into mCE.OutSpec.MemoryMB, which
 * SummarizeDevice formats. Deactivate rejects values outside the host range and changed values
 * that are not a multiple of the increment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using Vmomi.Option;
using Vmomi.Vm;
using Vmomi.Vm.Device;

using VpxClientCommon.Util;

using Res = VpxClient.Common.Localization.Resource;

namespace VpxClient.VMConfig
{
   /////////////////////////////////////////////////////////////////
   /// class HPMemory
   /////////////////////////////////////////////////////////////////
   public class HPMemory : HardwarePage
   {
      /// <summary>
      /// Values in MB that Activate uses only when mCE.GOSDescriptor is null.
      /// </summary>
      const int  GOS_MIN = 128;      // These aren't really important,only backup defaults
      const int  GOS_REC = 256;      // when there's no selected OS
      const int  GOS_MAX = 3600;

      /// <summary>
      /// Default step for the control; it is replaced by the hot-plug increment size when hot add
      /// is allowed and that size is set.
      /// </summary>
      private const int MB_DELTA = 4;//This granularity of adjustment of memory

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.MemoryControl mMemoryControl;
      private bool mHotAddAllowed;//whether memory can be hot added for this VM
      /// <summary>
      /// Memory value seen on the first Activate, and while it is zero the next Activate captures
      /// it again. It becomes the hot-add minimum and exempts an unchanged value from the increment
      /// check.
      /// </summary>
      private ulong mOriginalValueMB;

      public static bool HandlesDevice(VirtualDevice dev)
      {
         // Never selected for a device; the constructor asserts that device is null.
         return false;
      }

      ////////////////////////////////////////////////////////////////
      /// class INSTANCE variables
      ////////////////////////////////////////////////////////////////
      private string mSummary = Res.GetString("CfgEdit.HPMemory.SummaryFormat");

      public HPMemory()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
      }

      public HPMemory(ConfigEditor ce, VirtualDevice device) : base(ce, device)
      {
         InitializeComponent();
         mHelpID = "IDH_CFG_MEMORY";
         VpxDebug.Assert(device == null, "HPMemory: should never be passed a VirtualDevice");
      }

      public override HardwareRemoveType RemoveType
      {
         get { return HardwareRemoveType.None; }
      }

      public override bool HotEditable
      {
         // Reflects the last CheckHotAddAllowed result, which is refreshed at the start of each
         // Activate.
         get { return mHotAddAllowed; }
      }

      public override string NewDeviceName()
      {
         return Res.GetString("CfgEdit.HPMemory.Title");
      }

      public override string SummarizeDevice()
      {
         return String.Format(mSummary, mCE.OutSpec.MemoryMB);
      }

      override public void CheckPrivileges()
      {
         if(mStatus != DeviceStatus.OK) return;

         // The Memory privilege matters only when mCE.VM is set; a read-only MemoryMB option
         // blocks editing either way.
         if((!mCE.Privileges.Memory && mCE.VM != null) || ((OptionType)mCE.Options.HardwareOptions.MemoryMB).ValueIsReadonly == true)
            mStatus = DeviceStatus.Underprivileged;
      }

      public override void Activate(object token)
      {
         // Runs before base.Activate so that HotEditable and the hot-add branch below see the
         // current power state and settings.
         CheckHotAddAllowed();
         base.Activate(token);

         // Kept false while the control's properties are set so that OnMemoryValueChanged does not
         // write back into the spec during setup.
         mIsActivated = false;

         mMemoryControl.ShowLinuxText = mCE.GOSFamily == GuestOsDescriptor.GuestOsFamily.linuxGuest;
         if(mCE.GOSDescriptor == null)
         {
            VpxClientCommon.Util.Dialogs.ShowError(Res.GetString("CfgEdit.HPMemory.NoGOS"), Res.GetString("CfgEdit.HPMemory.Title"));
            mMemoryControl.GosMinMB = GOS_MIN;
            mMemoryControl.GosRecMB = GOS_REC;
            mMemoryControl.GosMaxMB = GOS_MAX;
         }
         else
         {
            mMemoryControl.GosMinMB = (ulong)mCE.GOSDescriptor.SupportedMinMemMB;
            mMemoryControl.GosRecMB = (ulong)mCE.GOSDescriptor.RecommendedMemMB;
            mMemoryControl.GosMaxMB = (ulong)mCE.GOSDescriptor.SupportedMaxMemMB;
         }

         // The host's option range bounds the control and is what Deactivate checks against.
         mMemoryControl.MinMB = (ulong) mCE.Options.HardwareOptions.MemoryMB.Min;
         mMemoryControl.MaxMB = (ulong) mCE.Options.HardwareOptions.MemoryMB.Max;
         mMemoryControl.Increment = MB_DELTA; //fixed incremental change for ESX server 1.5

         mMemoryControl.ValueMB = (ulong)(int) mCE.OutSpec.MemoryMB.Value;

         if(mOriginalValueMB == 0)
            mOriginalValueMB = mMemoryControl.ValueMB;

         // Uses slider mode with HotMinMB at the original value; HotMaxMB and Increment come from
         // the original config only when those values are set.
         if (mHotAddAllowed)
         {
            mMemoryControl.DisplayMode = MemoryControl.DisplayModes.Slider;
            mMemoryControl.HotMinMB = mOriginalValueMB;
            if (mCE.OrigConfig.HotPlugMemoryLimit != null)
               mMemoryControl.HotMaxMB = (ulong)mCE.OrigConfig.HotPlugMemoryLimit;//Max that has been set through Config
            mMemoryControl.HotCurrentMB = (ulong)(int)mCE.OutSpec.MemoryMB.Value;
            if(mCE.OrigConfig.HotPlugMemoryIncrementSize != null)
               mMemoryControl.Increment = (ulong)mCE.OrigConfig.HotPlugMemoryIncrementSize;
         }

         // PR 134426: User asks for a rounding off of the numbers
         ulong perfRecMB = RoundOff((ulong)mCE.Target.MaxMemMBOptimalPerf, mMemoryControl.Increment);
         // The rounded recommendation is shown only if it is no more than MaxMB; otherwise
         // PerfRecMB keeps its earlier value.
         if (perfRecMB <= mMemoryControl.MaxMB)
         {
            mMemoryControl.PerfRecMB = perfRecMB;
         }
         mIsActivated = true;
      }

      public override bool Deactivate()
      {
         // The checks run in order, and each failure shows an error and keeps the page open: above
         // MaxMB, below MinMB, then a changed value off the increment. Example: with increment 4
         // and original value 510, leaving 510 passes, but 514 fails since 514 % 4 = 2.
         if (mMemoryControl.MaxMB < mMemoryControl.ValueMB)
         {
            string vmText = string.Format(Res.GetString("CfgEdit.HPMemory.GuestMemorySize"), mMemoryControl.MaxMB);
            string prefix = Res.GetString("CfgEdit.HPMemory.SetMemorySize");
            VpxClientCommon.Util.Dialogs.ShowError(vmText, prefix);
            return false;
         }
         else if (mMemoryControl.MinMB > mMemoryControl.ValueMB)
         {
            string vmText = string.Format(Res.GetString("CfgEdit.HPMemory.MinimumMemorySize"), mMemoryControl.MinMB);
            string prefix = Res.GetString("CfgEdit.HPMemory.SetMemorySize");
            VpxClientCommon.Util.Dialogs.ShowError(vmText, prefix);
            return false;
         }
         else if(mOriginalValueMB != mMemoryControl.ValueMB && (mMemoryControl.ValueMB % mMemoryControl.Increment != 0))
         {
            string vmText = string.Format(Res.GetString("CfgEdit.HPMemory.AllocatedMemoryValues"),
                                          mMemoryControl.Increment, mMemoryControl.ValueMB);
            string defaultText = Res.GetString("CfgEdit.HPMemory.MemoryAllocationError");
            VpxClientCommon.Util.Dialogs.ShowError(vmText, defaultText);
            return false;
         }
         return base.Deactivate();
      }

      #region Dispose method
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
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
		#endregion

		#region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPMemory));
         this.mMemoryControl = new EvteTo.CustomControls.MemoryControl();
         this.SuspendLayout();
         //
         // mMemoryControl
         //
         resources.ApplyResources(this.mMemoryControl, "mMemoryControl");
         this.mMemoryControl.GosMaxMB = ((ulong)(4096));
         this.mMemoryControl.GosMinMB = ((ulong)(128));
         this.mMemoryControl.GosRecMB = ((ulong)(256));
         this.mMemoryControl.MaxMB = 1048576;
         this.mMemoryControl.MinMB = ((ulong)(4));
         this.mMemoryControl.Name = "mMemoryControl";
         this.mMemoryControl.PerfRecMB = new System.Nullable<ulong>(((ulong)(2048)));
         this.mMemoryControl.ShowLinuxText = true;
         this.mMemoryControl.ValueMB = 512;
         this.mMemoryControl.ValueChanged += new EvteTo.CustomControls.MemoryControl.ValueChangedEventHandler(this.OnMemoryValueChanged);
         //
         // HPMemory
         //
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.mMemoryControl);
         resources.ApplyResources(this, "$this");
         this.Name = "HPMemory";
         this.ResumeLayout(false);
      }
		#endregion

      #region Helpers
      /// <summary>
      /// Rounds the value to the nearest multiple of the increment.
      /// </summary>
      /// <param name="value">Value to be arranged for getting nearest increment</param>
      /// <param name="increment">Increment factor</param>
      /// <returns>Result after round off</returns>
      private ulong RoundOff(ulong value, ulong increment)
      {
         // With an increment of zero the value is returned unchanged, and an exact multiple is
         // also returned as is.
         ulong outValue = value;
         if (increment != 0)
         {
            // Despite its name, remainder holds the quotient. Example with increment 4: 1029 gives
            // 257 and diff 1, with neighbours 1028 and 1032 at distances 1 and 3, so the result is
            // 1028. For 1030 both distances are 2, and a tie goes up to 1032.
            ulong remainder = value / increment;
            ulong diff = value % increment;
            if(diff != 0)
            {
               ulong minNextIncrement = (ulong) ((remainder + 1) * increment);
               ulong maxPrevIncrement = (ulong) (remainder * increment);

               if ( (minNextIncrement - value) > (value-maxPrevIncrement))
               {
                  outValue = maxPrevIncrement;
               }
               else
               {
                  outValue = minNextIncrement;
               }
            }
         }
         return outValue;
      }
      #endregion


      /// <summary>
      /// Check and set mHotAddAllowed accordingly. It might vary for host versions
      /// </summary>
      private void CheckHotAddAllowed()
      {
         // Hot add needs all of these: the VM is powered on, a guest OS descriptor supports memory
         // hot add, and MemoryHotAddEnabled is true in the output spec. A null MemoryHotAddEnabled
         // counts as disabled.
         mHotAddAllowed = false;
         // Allow hot add only to powered on VMs and if OS and VMOptions allows
         if (mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOn && mCE.GOSDescriptor != null && mCE.GOSDescriptor.SupportsMemoryHotAdd &&
            mCE.OutSpec.MemoryHotAddEnabled != null && (bool)mCE.OutSpec.MemoryHotAddEnabled)
            mHotAddAllowed = true;
      }

      private void OnMemoryValueChanged(System.EventArgs e)
      {  
         // Ignored during Activate setup; afterwards each change is written to OutSpec, marks the
         // page dirty and refreshes the summary text.
         if (mIsActivated)
         {
           mCE.OutSpec.MemoryMB = (long)mMemoryControl.ValueMB;
           mCE.MarkDirty(mToken);
           mCE.UpdateSummary(mToken);
        }
      }
   }
}
