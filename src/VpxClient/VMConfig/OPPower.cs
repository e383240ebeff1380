/*
 * Edits how the power off, suspend and reset buttons behave, and which tools scripts run around
 * power changes, by reading and writing mCE.OutSpec. Activate makes sure PowerOpInfo and Tools
 * exist, and fills each combo from a ConfigHelpers range for its operation with the current choice
 * selected. It also sets the checkboxes from the tools flags. Every later change to any control
 * rewrites all seven settings at once through OnChanged, which turns combo positions back into
 * operation names through sOps. Activate must run before any change is handled, because OnChanged
 * relies on the objects it creates and on mSuspendIsNone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page for the power controls and the tools scripts: what the power off, suspend and reset
   /// buttons do (the system default, the hard operation or the soft one through the guest
   /// tools), and which scripts the tools run around power changes. It writes into
   /// mCE.OutSpec.PowerOpInfo and mCE.OutSpec.Tools as the controls change.
   /// </summary>
   public class OPPower : GenericPage
   {
      private Label mLblPowerOff;
      private Label mLblSuspend;
      private Label mLblReset;
      private ComboBox mCmbPowerOff;
      private ComboBox mCmbSuspend;
      private ComboBox mCmbReset;
      private CheckBox mChkAfterPowerOn;
      private CheckBox mChkAfterResume;
      private CheckBox mChkBeforeStandby;
      private CheckBox mChkBeforeShutdown;
      /// <summary>
      /// Set by GetSuspendRange on each activation; when true, the suspend combo's positions are
      /// read back one place later in sOps.
      /// </summary>
      private bool mSuspendIsNone;

      /// <summary>
      /// Combo positions map to these entries in order: 0 is the default, 1 the hard operation and
      /// 2 the soft one.
      /// </summary>
      private static readonly Vmomi.Vm.DefaultPowerOpInfo.PowerOpType[] sOps = new Vmomi.Vm.DefaultPowerOpInfo.PowerOpType[] {
         Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.preset,
         Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.hard,
         Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.soft };

      public OPPower()
      {
         InitializeComponent();
      }

      public OPPower(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPPower.Title");
         mHelpID = "IDH_OPT_POWER";
      }

      private Label AddLabel(string key, int y)
      {
         Label label = new Label();
         label.AutoSize = true;
         // The label sits three pixels lower than the combo at the same y so that their texts line
         // up.
         label.Location = new Point(8, y + 3);
         label.Text = Resource.GetString(key);
         Controls.Add(label);
         return label;
      }

      private ComboBox AddCombo(string name, int y)
      {
         ComboBox cmb = new ComboBox();
         // The list-only style means only entries from the filled range can be chosen.
         cmb.DropDownStyle = ComboBoxStyle.DropDownList;
         cmb.Location = new Point(140, y);
         cmb.Name = name;
         cmb.Size = new Size(220, 21);
         cmb.SelectedIndexChanged += new EventHandler(OnChanged);
         Controls.Add(cmb);
         return cmb;
      }

      private CheckBox AddCheck(string name, string key, int y)
      {
         CheckBox chk = new CheckBox();
         chk.AutoSize = true;
         chk.Location = new Point(8, y);
         chk.Name = name;
         chk.Text = Resource.GetString(key);
         chk.CheckedChanged += new EventHandler(OnChanged);
         Controls.Add(chk);
         return chk;
      }

      private void InitializeComponent()
      {
         SuspendLayout();
         mLblPowerOff = AddLabel("CfgEdit.OPPower.PowerOff", 8);
         mCmbPowerOff = AddCombo("mCmbPowerOff", 8);
         mLblSuspend = AddLabel("CfgEdit.OPPower.Suspend", 36);
         mCmbSuspend = AddCombo("mCmbSuspend", 36);
         mLblReset = AddLabel("CfgEdit.OPPower.Reset", 64);
         mCmbReset = AddCombo("mCmbReset", 64);
         mChkAfterPowerOn = AddCheck("mChkAfterPowerOn", "CfgEdit.OPPower.AfterPowerOn", 100);
         mChkAfterResume = AddCheck("mChkAfterResume", "CfgEdit.OPPower.AfterResume", 124);
         mChkBeforeStandby = AddCheck("mChkBeforeStandby", "CfgEdit.OPPower.BeforeStandby", 148);
         mChkBeforeShutdown = AddCheck("mChkBeforeShutdown", "CfgEdit.OPPower.BeforeShutdown", 172);
         Name = "OPPower";
         ResumeLayout(false);
         PerformLayout();
      }

      public override string GetSummary()
      {
         Vmomi.Vm.DefaultPowerOpInfo ops = mCE.OutSpec.PowerOpInfo;
         // Before the first activation there may be no power settings, and the summary is then
         // empty.
         if (ops == null)
         {
            return string.Empty;
         }
         string[] range = ConfigHelpers.GetShutdownRange(ops.DefaultPowerOffType);
         // The summary shows the power off choice, taken as the entry at the combo position its
         // operation maps to.
         return range[ConfigHelpers.ComboFromPowerOp(ConfigHelpers.PowerOpFromString(ops.PowerOffType))];
      }

      private static void Fill(ComboBox cmb, string[] range, int index)
      {
         cmb.Items.Clear();
         cmb.Items.AddRange(range);
         // The index is clamped into the list: 5 with three entries selects 2, and -1 selects 0.
         cmb.SelectedIndex = Math.Max(0, Math.Min(index, range.Length - 1));
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         mIsActivated = false;
         Vmomi.Vm.ConfigSpec spec = mCE.OutSpec;
         // These objects are created here so that OnChanged can write into PowerOpInfo and Tools
         // without null checks.
         if (spec.PowerOpInfo == null)
         {
            spec.PowerOpInfo = Vmomi.Vm.DefaultPowerOpInfo.NewInstance();
         }
         if (spec.Tools == null)
         {
            spec.Tools = Vmomi.Vm.ToolsConfigInfo.NewInstance();
         }
         Vmomi.Vm.DefaultPowerOpInfo ops = spec.PowerOpInfo;
         Fill(mCmbPowerOff, ConfigHelpers.GetShutdownRange(ops.DefaultPowerOffType),
              ConfigHelpers.ComboFromPowerOp(ConfigHelpers.PowerOpFromString(ops.PowerOffType)));
         Fill(mCmbReset, ConfigHelpers.GetRestartRange(ops.DefaultResetType),
              ConfigHelpers.ComboFromPowerOp(ConfigHelpers.PowerOpFromString(ops.ResetType)));
         // Reset before the call so a value from the last activation does not carry over if the
         // helper leaves it unchanged.
         mSuspendIsNone = false;
         string[] suspendRange = ConfigHelpers.GetSuspendRange(ops.DefaultSuspendType, ops.SuspendType, ref mSuspendIsNone);
         Fill(mCmbSuspend, suspendRange,
              ConfigHelpers.ComboFromPowerOpHack(ConfigHelpers.PowerOpFromString(ops.SuspendType), mSuspendIsNone));

         // The flags may be unset, and an unset flag shows unchecked.
         mChkAfterPowerOn.Checked = spec.Tools.AfterPowerOn == true;
         mChkAfterResume.Checked = spec.Tools.AfterResume == true;
         mChkBeforeStandby.Checked = spec.Tools.BeforeGuestStandby == true;
         mChkBeforeShutdown.Checked = spec.Tools.BeforeGuestShutdown == true;

         // The power controls can change only while the machine is off; the scripts need the
         // settings privilege.
         bool poweredOff = mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;
         bool settings = mCE.Privileges.Settings;
         mCmbPowerOff.Enabled = mCmbSuspend.Enabled = mCmbReset.Enabled = poweredOff && settings;
         mChkAfterPowerOn.Enabled = mChkAfterResume.Enabled = settings;
         mChkBeforeStandby.Enabled = mChkBeforeShutdown.Enabled = settings;
         mIsActivated = true;
      }

      private static string OpOf(ComboBox cmb, bool isNone)
      {
         // With mSuspendIsNone the suspend list is read one place later in sOps, so position 0
         // becomes index 1 (hard) and position 1 becomes index 2 (soft).
         int index = cmb.SelectedIndex + (isNone ? 1 : 0);
         // Index 0, and anything past the table such as a shifted position 2 giving 3, falls back
         // to the default operation.
         if (index <= 0 || index >= sOps.Length)
         {
            return ConfigHelpers.StringifyEnum(Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.preset);
         }
         return ConfigHelpers.StringifyEnum(sOps[index]);
      }

      private void OnChanged(object sender, EventArgs e)
      {
         if (!mIsActivated)
         {
            return;
         }
         Vmomi.Vm.ConfigSpec spec = mCE.OutSpec;
         // Every setting is written on each change, so the spec mirrors the whole page, and an
         // unset tools flag becomes an explicit false.
         spec.PowerOpInfo.PowerOffType = OpOf(mCmbPowerOff, false);
         spec.PowerOpInfo.ResetType = OpOf(mCmbReset, false);
         spec.PowerOpInfo.SuspendType = OpOf(mCmbSuspend, mSuspendIsNone);
         spec.Tools.AfterPowerOn = mChkAfterPowerOn.Checked;
         spec.Tools.AfterResume = mChkAfterResume.Checked;
         spec.Tools.BeforeGuestStandby = mChkBeforeStandby.Checked;
         spec.Tools.BeforeGuestShutdown = mChkBeforeShutdown.Checked;
         // Called after the writes so that a summary read from the spec sees the new power off
         // type.
         mCE.UpdateOptionPageSummary(this);
      }
   }
}
