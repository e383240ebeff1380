/*
 * Sets the new machine's memory size in MB with a spin box whose range and starting value are
 * worked out on every activation. The range starts from the hardware options in mNWz.Options and
 * is then narrowed by the guest descriptor in mNWz.mHardware.GOS. The starting value is a size
 * already in mNWz.OutConfig, else the guest's recommended size, clamped into that range.
 * ValidateData writes the spin value into OutConfig.MemoryMB. StoreInitialSettings keeps the value
 * found on its first call so that RestoreInitialSettings can put it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// New-machine page for the memory size: a size in MB between what the options and the guest
   /// system allow, first the guest's recommended size. The size goes into the wizard's spec when
   /// the page is validated.
   /// </summary>
   public class NWzMemoryPage : TocWzPage
   {
      private NWz mNWz;
      private Label mLblSize;
      private NumericUpDown mSpinMB;
      private Label mLblRange;
      /// <summary>
      /// Holds OutConfig.MemoryMB as found on the first StoreInitialSettings call; it may be null.
      /// </summary>
      private long? mInitialMemoryMB;
      /// <summary>
      /// Cleared by the first StoreInitialSettings call, so later calls keep the first snapshot,
      /// and RestoreInitialSettings acts only once a snapshot exists.
      /// </summary>
      private bool mFirstActivation = true;

      public NWzMemoryPage()
      {
         InitializeComponent();
      }

      public NWzMemoryPage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mNWz = (NWz)myBoss;
         mGroupDepth = 0;
         mTitle = Resource.GetString("VMConfig.NWzMemoryPage.Title");
         mSubtitle = Resource.GetString("VMConfig.NWzMemoryPage.Subtitle");
         mTocEntry = Resource.GetString("VMConfig.NWzMemoryPage.TOCentry");
         mSummaryOption = Resource.GetString("VMConfig.NWzMemoryPage.SummaryPage");
         mPageContextID = "IDH_NEW_VM_MEMORY";
      }

      private void InitializeComponent()
      {
         mLblSize = new Label();
         mSpinMB = new NumericUpDown();
         mLblRange = new Label();
         SuspendLayout();
         mLblSize.AutoSize = true;
         mLblSize.Location = new Point(8, 11);
         mLblSize.Text = Resource.GetString("VMConfig.NWzMemoryPage.MemorySize");
         mSpinMB.Location = new Point(140, 8);
         mSpinMB.Name = "mSpinMB";
         mSpinMB.Size = new Size(90, 20);
         mLblRange.AutoSize = true;
         mLblRange.Location = new Point(8, 40);
         Controls.Add(mLblSize);
         Controls.Add(mSpinMB);
         Controls.Add(mLblRange);
         Name = "NWzMemoryPage";
         ResumeLayout(false);
         PerformLayout();
      }

      public override void OnActivate()
      {
         base.OnActivate();
         Vmomi.Vm.GuestOsDescriptor gos = mNWz.mHardware.GOS;
         // This is the fallback range used when the options give no memory limits.
         long min = 4;
         long max = 65536;
         Vmomi.Option.LongOption option = mNWz.Options == null || mNWz.Options.HardwareOptions == null ?
            null : mNWz.Options.HardwareOptions.MemoryMB;
         if (option != null)
         {
            min = option.Min;
            max = option.Max;
         }
         if (gos != null)
         {
            min = Math.Max(min, gos.SupportedMinMemMB);
            // A guest maximum of 0 or less is not applied as a limit: options of 4 to 65536 with a
            // guest minimum of 256 and maximum of 0 give a range of 256 to 65536.
            if (gos.SupportedMaxMemMB > 0)
               max = Math.Min(max, gos.SupportedMaxMemMB);
         }
         // Raising the minimum to the guest's value can push it past the maximum; the range then
         // collapses to the single value min.
         if (max < min)
         {
            max = min;
         }
         mSpinMB.Minimum = min;
         mSpinMB.Maximum = max;
         long value = mNWz.OutConfig != null && mNWz.OutConfig.MemoryMB != null ? (long)mNWz.OutConfig.MemoryMB :
            (gos != null ? gos.RecommendedMemMB : min);
         // The value is clamped because NumericUpDown rejects a Value outside Minimum and Maximum;
         // for example, a recommended 128 with a minimum of 256 shows 256.
         mSpinMB.Value = Math.Max(min, Math.Min(max, value));
         mLblRange.Text = string.Format(Resource.GetString("VMConfig.NWzMemoryPage.Range"), min, max);
         mWizard.NextEnabled = true;
      }

      public override PageValidationResult ValidateData()
      {
         int memoryMB = (int)mSpinMB.Value;
         mNWz.OutConfig.MemoryMB = memoryMB;
         // The formatted size also becomes this page's summary value.
         mSummaryValue = string.Format(Resource.GetString("Common.Util.MBFormat"), memoryMB);
         return PageValidationResult.Success;
      }

      public override void RestoreInitialSettings()
      {
         if (!mFirstActivation && mNWz.OutConfig != null)
         {
            mNWz.OutConfig.MemoryMB = mInitialMemoryMB;
         }
      }

      protected override void StoreInitialSettings()
      {
         if (mFirstActivation)
         {
            if (mNWz.OutConfig != null)
            {
               mInitialMemoryMB = mNWz.OutConfig.MemoryMB;
            }
            mFirstActivation = false;
         }
      }
   }
}
