/*
 * Shows and edits one bit of the machine's CPU identification mask as a pair of radio buttons.
 * NXEntry finds the vendor-less entry for level 0x80000001 in mCE.CPUID, and appends a new one
 * only when asked to. BitOf reads one character of that entry's EDX string and WithBit rewrites
 * it. The page reads the current state on Activate, and each change writes straight into the entry
 * and refreshes the summary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page for the CPU identification mask: whether the guest sees the no-execute (NX) flag of
   /// the processor. The flag is bit 20 of EDX at level 0x80000001; hiding it puts a "0" in that
   /// place of the machine's mask (mCE.CPUID), exposing it puts back the pass-through "-".
   /// </summary>
   public class OPAdvancedCPUID : GenericPage
   {
      private const int cNXLevel = unchecked((int)0x80000001);
      private const int cNXBit = 20;

      private RadioButton mRadExpose;
      private RadioButton mRadHide;

      public OPAdvancedCPUID()
      {
         InitializeComponent();
      }

      public OPAdvancedCPUID(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPAdvancedCPUID.Title");
         mHelpID = "IDH_OPT_CPUID";
      }

      private void InitializeComponent()
      {
         mRadExpose = new RadioButton();
         mRadHide = new RadioButton();
         SuspendLayout();
         mRadExpose.AutoSize = true;
         mRadExpose.Location = new Point(8, 8);
         mRadExpose.Name = "mRadExpose";
         mRadExpose.Text = Resource.GetString("CfgEdit.OPAdvancedCPUID.ExposeNX");
         mRadExpose.CheckedChanged += new EventHandler(OnChanged);
         mRadHide.AutoSize = true;
         mRadHide.Location = new Point(8, 32);
         mRadHide.Name = "mRadHide";
         mRadHide.Text = Resource.GetString("CfgEdit.OPAdvancedCPUID.HideNX");
         mRadHide.CheckedChanged += new EventHandler(OnChanged);
         Controls.Add(mRadExpose);
         Controls.Add(mRadHide);
         Name = "OPAdvancedCPUID";
         ResumeLayout(false);
         PerformLayout();
      }

      /// <summary>
      /// Returns the first entry at the NX level with no vendor, so vendor-specific entries at the
      /// same level are never touched. With create set and no match, a new entry holding only the
      /// level is appended. When there is no mask at all, it returns null in both cases.
      /// </summary>
      private Vmomi.Host.CpuIdInfo NXEntry(bool create)
      {
         Vmomi.Host.CpuIdInfoArray mask = mCE.CPUID;
         if (mask == null)
         {
            return null;
         }
         foreach (Vmomi.Host.CpuIdInfo info in mask)
         {
            if (info.Level == cNXLevel && string.IsNullOrEmpty(info.Vendor))
               return info;
         }
         if (!create)
         {
            return null;
         }
         Vmomi.Host.CpuIdInfo entry = Vmomi.Host.CpuIdInfo.NewInstance();
         entry.Level = cNXLevel;
         mask.Append(entry);
         return entry;
      }

      /// <summary>
      /// A register's mask is 32 characters, bit 31 first; a missing one passes every bit.
      /// </summary>
      private static char BitOf(string register, int bit)
      {
         if (string.IsNullOrEmpty(register) || register.Length < 32)
         {
            return '-';
         }
         // Bit 20 sits at index 11, so the twelfth character of the mask string decides the NX
         // state.
         return register[31 - bit];
      }

      private static string WithBit(string register, int bit, char value)
      {
         // A missing or short register starts as 32 pass-through characters, so only the chosen
         // bit differs; a new entry's EDX becomes '-' everywhere except a '0' at index 11.
         char[] chars = (string.IsNullOrEmpty(register) || register.Length < 32 ? new string('-', 32) : register).ToCharArray();
         chars[31 - bit] = value;
         return new string(chars);
      }

      private bool NXHidden
      {
         get
         {
            Vmomi.Host.CpuIdInfo entry = NXEntry(false);
            // Only an explicit '0' counts as hidden; no entry, no mask or a short EDX all read as
            // exposed.
            return entry != null && BitOf(entry.Edx, cNXBit) == '0';
         }
      }

      public override string GetSummary()
      {
         return Resource.GetString(NXHidden ? "CfgEdit.OPAdvancedCPUID.SummaryHidden" : "CfgEdit.OPAdvancedCPUID.SummaryExposed");
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         // The flag is cleared while the radios are set, so their CheckedChanged handlers do not
         // write the loaded state back as a change.
         mIsActivated = false;
         bool hidden = NXHidden;
         mRadHide.Checked = hidden;
         mRadExpose.Checked = !hidden;
         // Editing needs an existing mask, the settings privilege and a powered-off machine.
         bool editable = mCE.CPUID != null && mCE.Privileges.Settings &&
                         mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;
         mRadHide.Enabled = mRadExpose.Enabled = editable;
         mIsActivated = true;
      }

      private void OnChanged(object sender, EventArgs e)
      {
         // One click raises CheckedChanged on both radios; only the newly checked one goes on, so
         // the mask is written once.
         if (!mIsActivated || !((RadioButton)sender).Checked)
         {
            return;
         }
         Vmomi.Host.CpuIdInfo entry = NXEntry(true);
         if (entry == null)
         {
            return;
         }
         entry.Edx = WithBit(entry.Edx, cNXBit, mRadHide.Checked ? '0' : '-');
         mCE.UpdateOptionPageSummary(this);
      }
   }
}
