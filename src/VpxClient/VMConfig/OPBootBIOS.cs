/*
 * Implements a virtual machine configuration page for the firmware type (BIOS or EFI) and the boot
 * options: boot delay, entering firmware setup on next boot, and boot retry. The constructor loads
 * the localized texts and hides the groups the capabilities rule out. Activate copies mCE.OutSpec
 * into the controls with mIsActivated cleared, and settles the firmware against the guest OS
 * descriptor. After that, the change handlers write firmware, setup flag and delay straight into
 * OutSpec and refresh the summary. Deactivate writes the final control values back, including the
 * retry settings, so Activate must run before it and before the handlers do any work.
 */
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// mCE, mList, mListItem, mIsActivated, mName and mHelpID are not declared here, so they come
   /// from GenericPage.
   /// </summary>
   public class OPBootBIOS : GenericPage
   {
      /// <summary>
      /// Summary used when no firmware setup is requested and the boot delay is null or 0.
      /// </summary>
      protected string mSummaryNormal;
      /// <summary>
      /// Switched between the BIOS and EFI setup texts by the constructor and by
      /// UpdateUIAccordingToFirmware, so the summary names the firmware currently chosen.
      /// </summary>
      protected string mSummaryFirmwareSetup;
      /// <summary>
      /// Format string whose first argument receives the BootDelay value.
      /// </summary>
      protected string mSummaryDelayFormat;

      private System.Windows.Forms.Label staticDelay;

      private System.Windows.Forms.CheckBox mChkForceBIOS;
      private System.Windows.Forms.GroupBox mGrpDelay;
      private System.Windows.Forms.NumericUpDown mNudDelay;
      private System.Windows.Forms.GroupBox mGrpForceBIOS;
      private System.Windows.Forms.GroupBox groupBoxBootRecovery;
      private Label labelRetryText;
      private CheckBox checkBoxRetryAfter;
      private Label lblSeconds;
      private NumericUpDown numUpDownRetryPeriod;
      private FlowLayoutPanel flowLayoutPanel1;
      private Panel panelMain;
      private Panel panelBootDelay;
      private Panel panelForceBios;
      private Panel panelBootRecovery;
      private Panel panelFirmware;
      private GroupBox groupBoxFirmware;
      private Label staticChooseFirmware;
      private Label staticFirmwareWarning;
      private PictureBox pictureBoxFrmWarning;
      private RadioButton mRadioEFI;
      private RadioButton mRadioBIOS;
      private Panel mPanelWarning;

      /// <summary>
      /// The page is offered only when the options support boot settings or boot retry settings.
      /// </summary>
      public static bool ShouldShow(Vmomi.Vm.ConfigOption co)
      {
         return co.Capabilities.BootOptionsSupported
             || co.Capabilities.BootRetryOptionsSupported;
      }

      /// <summary>
      /// String form of the firmware enum, compared against OutSpec.Firmware and the
      /// SupportedFirmware entries. Field initializers run before any constructor body, so the
      /// constructor can already use mEfi.
      /// </summary>
      readonly string mBios = ConfigHelpers.StringifyEnum(
         Vmomi.Vm.GuestOsDescriptor.FirmwareType.bios);

      readonly string mEfi = ConfigHelpers.StringifyEnum(
         Vmomi.Vm.GuestOsDescriptor.FirmwareType.efi);

      /// <summary>
      /// Builds only the controls. No resource texts, help id, accelerations or capability-based
      /// visibility are applied, and mCE is not used.
      /// </summary>
      public OPBootBIOS()
      {
         InitializeComponent();
      }

      public OPBootBIOS(ConfigEditor ce) : base(ce)
      {
         InitializeComponent();

         mName = Resource.GetString("VMConfig.OPBootBIOS.Title");
         mSummaryNormal = Resource.GetString("CfgEdit.OPBootBIOS.SummaryNormal");
         mSummaryDelayFormat = Resource.GetString("VMConfig.OPBootBIOS.SummaryDelayFormat");
         // This is only the starting text. UpdateUIAccordingToFirmware picks it again each time
         // the firmware changes.
         if (mCE.OutSpec.Firmware != null && mCE.OutSpec.Firmware.Equals(mEfi))
         {
            mSummaryFirmwareSetup = Resource.GetString("VMConfig.OPBootBIOS.SummaryEFI");
         }
         else
         {
            mSummaryFirmwareSetup = Resource.GetString("VMConfig.OPBootBIOS.SummaryBIOS");
         }

         // Icon shown inside mPanelWarning next to the firmware change text.
         pictureBoxFrmWarning.Image = Resource.GetImage("icons/warning");

         mHelpID = "IDH_OPT_BOOTOPT";

         // Faster stepping while an arrow is held: after 2 seconds each step is 100, after 5
         // seconds 1000, and after 8 seconds 5000.
         numUpDownRetryPeriod.Accelerations.Add(new NumericUpDownAcceleration(2, 100));
         numUpDownRetryPeriod.Accelerations.Add(new NumericUpDownAcceleration(5, 1000));
         numUpDownRetryPeriod.Accelerations.Add(new NumericUpDownAcceleration(8, 5000));

         // panelFirmware is not touched here and stays visible. Because ShouldShow needs at least
         // one of the two capabilities, at least one boot group is visible as well.
         panelBootRecovery.Visible = mCE.Options.Capabilities.BootRetryOptionsSupported;
         panelBootDelay.Visible    = mCE.Options.Capabilities.BootOptionsSupported;
         panelForceBios.Visible    = mCE.Options.Capabilities.BootOptionsSupported;
      }

      public override string GetSummary()
      {
         // A firmware setup request takes priority over the delay. A delay of 0 or null gives the
         // normal summary.
         if (mCE.OutSpec.BootOptions != null)
         {
            if (mCE.OutSpec.BootOptions.EnterBIOSSetup != null && mCE.OutSpec.BootOptions.EnterBIOSSetup.Value)
            {
               return mSummaryFirmwareSetup;
            }

            // BootDelay is nullable, so the comparison is false for null. For example, a BootDelay
            // of 500 gives the format string filled with 500.
            if (mCE.OutSpec.BootOptions.BootDelay != null && mCE.OutSpec.BootOptions.BootDelay > 0)
            {
               // The delay format is given the raw BootDelay value.
               string summary = string.Format(mSummaryDelayFormat, mCE.OutSpec.BootOptions.BootDelay);
               return summary;
            }
         }

         return mSummaryNormal;
      }

      public override void Activate(
         ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         // Cleared so that the radio and control assignments below do not fire the change handlers
         // and write to OutSpec; it is set back to true only at the end of this method.
         mIsActivated = false;
         HideFirmwareChangeWarning();

         // Any power state other than poweredOff counts as changing the running guest.
         bool changingFirmwareChangesGuest =
            mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff;

         Vmomi.Vm.GuestOsDescriptor gosExt =
           ConfigHelpers.FindGOS(mCE.OutSpec.GuestId, mCE.Options, true);
         // A guest that is not listed, or a descriptor with no recommendation, falls back to BIOS,
         // and a spec with no firmware takes on that recommendation.
         string recFirmware = (gosExt != null ? gosExt.RecommendedFirmware : null) ?? mBios;
         if (mCE.OutSpec.Firmware == null)
         {
            mCE.OutSpec.Firmware = recFirmware;
         }
         // From here on curFirmware is never null, because a null spec value was replaced by
         // recFirmware above.
         string curFirmware = mCE.OutSpec.Firmware;

         // Both radios are re-enabled first because an earlier Activate may have disabled one of
         // them.
         mRadioBIOS.Enabled = true;
         mRadioEFI.Enabled = true;
         if (gosExt != null && gosExt.SupportedFirmware != null &&
            gosExt.SupportedFirmware.Count > 0)
         {
            // Example: the supported list is {efi}, the spec says bios and the recommendation is
            // bios. The warning is shown, bios is not in the list, so the first entry, efi, is
            // written to the spec.
            if (!gosExt.SupportedFirmware.Contains(curFirmware))
            {
               // The firmware panel is hidden while the modal warning is shown, then shown again
               // after the firmware is replaced.
               panelFirmware.Visible = false;
               Dialogs.ShowWarning(
                  Resource.GetString("VMConfig.OPBootBIOS.UnsupportedFirmwareWarning"),
                  Resource.GetString("VMConfig.OPBootBIOS.Title").Trim(),
                  MessageBoxButtons.OK,
                  MessageBoxDefaultButton.Button1);
               panelFirmware.Visible = true;
               // Prefers the recommended firmware when the guest supports it, and otherwise takes
               // the first supported entry.
               curFirmware = gosExt.SupportedFirmware.Contains(recFirmware) ?
                  recFirmware : gosExt.SupportedFirmware[0];
               mCE.OutSpec.Firmware = curFirmware;
            }

            // Comparison is by exact string, so any value other than the EFI string is treated as
            // BIOS.
            if (mEfi.Equals(curFirmware))
            {
               mRadioEFI.Checked = true;
               // The other choice can be picked only when the guest's supported list contains it.
               mRadioBIOS.Enabled = gosExt.SupportedFirmware.Contains(mBios);
            }
            else
            {
               mRadioBIOS.Checked = true;
               mRadioEFI.Enabled = gosExt.SupportedFirmware.Contains(mEfi);
            }

            // The change warning is shown only when there is a real choice and the machine is
            // powered off. When the machine is not powered off, the whole panel is disabled
            // further down instead.
            if (gosExt.SupportedFirmware.Count > 1 
               && !changingFirmwareChangesGuest)
            {
               ShowFirmwareChangeWarning();
            }
         }
         else
         {
            // With no supported list, the firmware is locked to whatever is current.
            if (mEfi.Equals(curFirmware))
            {
               mRadioEFI.Checked = true;
               mRadioBIOS.Enabled = false;
            }
            else
            {
               mRadioBIOS.Checked = true;
               mRadioEFI.Enabled = false;
            }
         }

         // The radio handlers are suppressed at this point, so the labels and summary text have to
         // be brought in line with the chosen firmware here.
         UpdateUIAccordingToFirmware();

         if (changingFirmwareChangesGuest)
         {
            // The radios keep their checked state for display, but the user cannot change the
            // firmware.
            panelFirmware.Enabled = false;   
         }

         if (mCE.OutSpec.BootOptions == null)
         {
            // Created here so that the handlers and Deactivate can write BootOptions fields
            // without a null check.
            mCE.OutSpec.BootOptions = Vmomi.Vm.BootOptions.NewInstance();
         }

         if (mCE.OutSpec.BootOptions.BootDelay != null)
         {
            // The delay spinner allows 0 to 10000 (Maximum set in InitializeComponent).
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside that range, and
            // unlike the retry period this value is not clamped.
            mNudDelay.Value = (decimal) mCE.OutSpec.BootOptions.BootDelay;
         }
         else
         {
            mNudDelay.Value = 0;
         }

         mChkForceBIOS.Checked = mCE.OutSpec.BootOptions.EnterBIOSSetup != null &&
            mCE.OutSpec.BootOptions.EnterBIOSSetup.Value;


         // When retry is unsupported the retry controls are left as they were, and their panel was
         // hidden in the constructor.
         if (mCE.Options.Capabilities.BootRetryOptionsSupported)
         {
            // Setting Checked raises checkBoxRetryAfter_CheckedChanged when the value changes.
            // That handler is not gated by mIsActivated, so the spinner's enabled state follows
            // here too.
            checkBoxRetryAfter.Checked = mCE.OutSpec.BootOptions.BootRetryEnabled != null &&
               mCE.OutSpec.BootOptions.BootRetryEnabled.Value;

            // The division is on a long, so fractions are dropped: 30500 becomes 30, and 5000
            // becomes 5, which is then raised to 10.
            if (mCE.OutSpec.BootOptions.BootRetryDelay != null)
            {
               // BootRetryDelay is held in milliseconds and the spinner shows seconds, so 30000
               // shows as 30. If the stored delay is below the spinner's minimum of 10 seconds, or
               // above its maximum, it is clamped into that range.
               numUpDownRetryPeriod.Value = Math.Min(numUpDownRetryPeriod.Maximum,
                  Math.Max(numUpDownRetryPeriod.Minimum,
                     (decimal)(mCE.OutSpec.BootOptions.BootRetryDelay.Value / 1000)));
            }
         }

         mIsActivated = true;
      }

      public override bool Deactivate()
      {
         // These fields are written with no null check, so this relies on Activate having run
         // first and created BootOptions.
         mCE.OutSpec.BootOptions.BootDelay = (long)mNudDelay.Value;
         // Writes the same values the handlers already wrote, so the spec matches the controls
         // even if an event was missed.
         mCE.OutSpec.BootOptions.EnterBIOSSetup = mChkForceBIOS.Checked;

         if (mCE.Options.Capabilities.BootRetryOptionsSupported)
         {
            // Retry fields are written only when the options support them, which matches when
            // Activate read them.
            mCE.OutSpec.BootOptions.BootRetryEnabled = checkBoxRetryAfter.Checked;
            
            if (checkBoxRetryAfter.Checked)
            {
               // Converts seconds back to milliseconds: 10 becomes 10000. The spinner maximum of
               // 4294967 seconds keeps the product within 4294967000. When retry is off, the
               // stored delay is left unchanged.
               mCE.OutSpec.BootOptions.BootRetryDelay = (long)numUpDownRetryPeriod.Value * 1000;
            }
         }

         // Returns true unconditionally, so leaving this page is never refused.
         return true;
      }

      /// <summary>
      /// Not gated by mIsActivated, so it also runs when Activate sets the checkbox.
      /// </summary>
      private void checkBoxRetryAfter_CheckedChanged(object sender, EventArgs e)
      {
         if (checkBoxRetryAfter.Checked)
         {
            numUpDownRetryPeriod.Enabled = true;
         }
         else
         {
            numUpDownRetryPeriod.Enabled = false;
         }
      }

      /// <summary>
      /// Any state other than BIOS checked picks the EFI texts. The final UpdateSummary makes the
      /// editor call GetSummary again with the new mSummaryFirmwareSetup.
      /// </summary>
      private void UpdateUIAccordingToFirmware()
      {
         if (mRadioBIOS.Checked)
         {
            mGrpForceBIOS.Text = Resource.GetString("VMConfig.OPBootBIOS.ForceBoot.GroupboxText.BIOS");
            mChkForceBIOS.Text = Resource.GetString("VMConfig.OPBootBIOS.ForceBoot.Checkbox.BIOS");
            mSummaryFirmwareSetup = Resource.GetString("VMConfig.OPBootBIOS.SummaryBIOS");
         }
         else
         {
            mGrpForceBIOS.Text = Resource.GetString("VMConfig.OPBootBIOS.ForceBoot.GroupboxText.EFI");
            mChkForceBIOS.Text = Resource.GetString("VMConfig.OPBootBIOS.ForceBoot.Checkbox.EFI");
            mSummaryFirmwareSetup = Resource.GetString("VMConfig.OPBootBIOS.SummaryEFI");
         }

         mCE.UpdateSummary(mList, mListItem);
      }

      private void mRadioBIOS_CheckedChanged(object sender, EventArgs e)
      {
         // Both radios raise CheckedChanged when the selection moves. Only the newly checked one
         // writes the firmware, and it does so only after Activate has finished.
         if (mIsActivated && mRadioBIOS.Checked)
         {
            mCE.OutSpec.Firmware = mBios;
            UpdateUIAccordingToFirmware();
         }
      }

      private void mRadioEFI_CheckedChanged(object sender, EventArgs e)
      {
         if (mIsActivated && mRadioEFI.Checked)
         {
            mCE.OutSpec.Firmware = mEfi;
            UpdateUIAccordingToFirmware();
         }
      }


      /// <summary>
      /// Reached only after Activate has set mIsActivated, which happens after BootOptions was
      /// created. The summary refresh lets a setup request replace the delay text at once.
      /// </summary>
      private void mChkForceBIOS_CheckedChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.OutSpec.BootOptions.EnterBIOSSetup = mChkForceBIOS.Checked;
            mCE.UpdateSummary(mList, mListItem);
         }
      }
      
      /// <summary>
      /// The cast to long drops any fractional part of the spinner value before it is stored and
      /// summarized.
      /// </summary>
      private void mNudDelay_ValueChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.OutSpec.BootOptions.BootDelay = (long)mNudDelay.Value;
            mCE.UpdateSummary(mList, mListItem);
         }
      }

      /// <summary>
      /// Activate calls this first, so a warning left from an earlier activation is removed before
      /// deciding whether to show it again.
      /// </summary>
      private void HideFirmwareChangeWarning()
      {
         // The group box grows and shrinks by the warning panel's height. The visibility check
         // keeps repeated calls from changing the height twice.
         if (mPanelWarning.Visible)
         {
            mPanelWarning.Visible = false;
            groupBoxFirmware.Height -= mPanelWarning.Height;
         }
      }
      
      /// <summary>
      /// Also adds the panel's height to the group box, which is why the visibility check is needed
      /// to keep the height from growing twice.
      /// </summary>
      private void ShowFirmwareChangeWarning()
      {
         if (!mPanelWarning.Visible)
         {
            mPanelWarning.Visible = true;
            groupBoxFirmware.Height += mPanelWarning.Height;
         }
      }

      /// <summary>
      /// Builds the designer layout and attaches the change handlers. The delay spinner steps by
      /// 100 up to 10000, and the retry spinner runs from 10 to 4294967, starting at 10. mRadioBIOS
      /// is checked before its handler is attached, so no event fires then.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(OPBootBIOS));
         this.staticDelay = new System.Windows.Forms.Label();
         this.mChkForceBIOS = new System.Windows.Forms.CheckBox();
         this.mGrpDelay = new System.Windows.Forms.GroupBox();
         this.mNudDelay = new System.Windows.Forms.NumericUpDown();
         this.mGrpForceBIOS = new System.Windows.Forms.GroupBox();
         this.groupBoxBootRecovery = new System.Windows.Forms.GroupBox();
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this.labelRetryText = new System.Windows.Forms.Label();
         this.numUpDownRetryPeriod = new System.Windows.Forms.NumericUpDown();
         this.lblSeconds = new System.Windows.Forms.Label();
         this.checkBoxRetryAfter = new System.Windows.Forms.CheckBox();
         this.panelMain = new System.Windows.Forms.Panel();
         this.panelBootRecovery = new System.Windows.Forms.Panel();
         this.panelForceBios = new System.Windows.Forms.Panel();
         this.panelBootDelay = new System.Windows.Forms.Panel();
         this.panelFirmware = new System.Windows.Forms.Panel();
         this.groupBoxFirmware = new System.Windows.Forms.GroupBox();
         this.mPanelWarning = new System.Windows.Forms.Panel();
         this.pictureBoxFrmWarning = new System.Windows.Forms.PictureBox();
         this.staticFirmwareWarning = new System.Windows.Forms.Label();
         this.mRadioEFI = new System.Windows.Forms.RadioButton();
         this.mRadioBIOS = new System.Windows.Forms.RadioButton();
         this.staticChooseFirmware = new System.Windows.Forms.Label();
         this.mGrpDelay.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNudDelay)).BeginInit();
         this.mGrpForceBIOS.SuspendLayout();
         this.groupBoxBootRecovery.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numUpDownRetryPeriod)).BeginInit();
         this.panelMain.SuspendLayout();
         this.panelBootRecovery.SuspendLayout();
         this.panelForceBios.SuspendLayout();
         this.panelBootDelay.SuspendLayout();
         this.panelFirmware.SuspendLayout();
         this.groupBoxFirmware.SuspendLayout();
         this.mPanelWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrmWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // staticDelay
         // 
         resources.ApplyResources(this.staticDelay, "staticDelay");
         this.staticDelay.Name = "staticDelay";
         // 
         // mChkForceBIOS
         // 
         resources.ApplyResources(this.mChkForceBIOS, "mChkForceBIOS");
         this.mChkForceBIOS.Name = "mChkForceBIOS";
         this.mChkForceBIOS.UseVisualStyleBackColor = true;
         this.mChkForceBIOS.CheckedChanged += new System.EventHandler(this.mChkForceBIOS_CheckedChanged);
         // 
         // mGrpDelay
         // 
         this.mGrpDelay.Controls.Add(this.mNudDelay);
         this.mGrpDelay.Controls.Add(this.staticDelay);
         resources.ApplyResources(this.mGrpDelay, "mGrpDelay");
         this.mGrpDelay.Name = "mGrpDelay";
         this.mGrpDelay.TabStop = false;
         // 
         // mNudDelay
         // 
         resources.ApplyResources(this.mNudDelay, "mNudDelay");
         this.mNudDelay.Increment = new decimal(new int[] { 100, 0, 0, 0 });
         this.mNudDelay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
         this.mNudDelay.Name = "mNudDelay";
         this.mNudDelay.ValueChanged += new System.EventHandler(this.mNudDelay_ValueChanged);
         // 
         // mGrpForceBIOS
         // 
         this.mGrpForceBIOS.Controls.Add(this.mChkForceBIOS);
         resources.ApplyResources(this.mGrpForceBIOS, "mGrpForceBIOS");
         this.mGrpForceBIOS.Name = "mGrpForceBIOS";
         this.mGrpForceBIOS.TabStop = false;
         // 
         // groupBoxBootRecovery
         // 
         this.groupBoxBootRecovery.Controls.Add(this.flowLayoutPanel1);
         this.groupBoxBootRecovery.Controls.Add(this.checkBoxRetryAfter);
         resources.ApplyResources(this.groupBoxBootRecovery, "groupBoxBootRecovery");
         this.groupBoxBootRecovery.Name = "groupBoxBootRecovery";
         this.groupBoxBootRecovery.TabStop = false;
         // 
         // flowLayoutPanel1
         // 
         resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
         this.flowLayoutPanel1.Controls.Add(this.labelRetryText);
         this.flowLayoutPanel1.Controls.Add(this.numUpDownRetryPeriod);
         this.flowLayoutPanel1.Controls.Add(this.lblSeconds);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         // 
         // labelRetryText
         // 
         resources.ApplyResources(this.labelRetryText, "labelRetryText");
         this.labelRetryText.Name = "labelRetryText";
         // 
         // numUpDownRetryPeriod
         // 
         resources.ApplyResources(this.numUpDownRetryPeriod, "numUpDownRetryPeriod");
         this.numUpDownRetryPeriod.Maximum = new decimal(new int[] { 4294967, 0, 0, 0 });
         this.numUpDownRetryPeriod.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
         this.numUpDownRetryPeriod.Name = "numUpDownRetryPeriod";
         this.numUpDownRetryPeriod.Value = new decimal(new int[] { 10, 0, 0, 0 });
         // 
         // lblSeconds
         // 
         resources.ApplyResources(this.lblSeconds, "lblSeconds");
         this.lblSeconds.Name = "lblSeconds";
         // 
         // checkBoxRetryAfter
         // 
         resources.ApplyResources(this.checkBoxRetryAfter, "checkBoxRetryAfter");
         this.checkBoxRetryAfter.Name = "checkBoxRetryAfter";
         this.checkBoxRetryAfter.UseVisualStyleBackColor = true;
         this.checkBoxRetryAfter.CheckedChanged += new System.EventHandler(this.checkBoxRetryAfter_CheckedChanged);
         // 
         // panelMain
         // 
         resources.ApplyResources(this.panelMain, "panelMain");
         this.panelMain.Controls.Add(this.panelBootRecovery);
         this.panelMain.Controls.Add(this.panelForceBios);
         this.panelMain.Controls.Add(this.panelBootDelay);
         this.panelMain.Controls.Add(this.panelFirmware);
         this.panelMain.Name = "panelMain";
         // 
         // panelBootRecovery
         // 
         resources.ApplyResources(this.panelBootRecovery, "panelBootRecovery");
         this.panelBootRecovery.Controls.Add(this.groupBoxBootRecovery);
         this.panelBootRecovery.Name = "panelBootRecovery";
         // 
         // panelForceBios
         // 
         resources.ApplyResources(this.panelForceBios, "panelForceBios");
         this.panelForceBios.Controls.Add(this.mGrpForceBIOS);
         this.panelForceBios.Name = "panelForceBios";
         // 
         // panelBootDelay
         // 
         resources.ApplyResources(this.panelBootDelay, "panelBootDelay");
         this.panelBootDelay.Controls.Add(this.mGrpDelay);
         this.panelBootDelay.Name = "panelBootDelay";
         // 
         // panelFirmware
         // 
         resources.ApplyResources(this.panelFirmware, "panelFirmware");
         this.panelFirmware.Controls.Add(this.groupBoxFirmware);
         this.panelFirmware.Name = "panelFirmware";
         // 
         // groupBoxFirmware
         // 
         this.groupBoxFirmware.Controls.Add(this.mPanelWarning);
         this.groupBoxFirmware.Controls.Add(this.mRadioEFI);
         this.groupBoxFirmware.Controls.Add(this.mRadioBIOS);
         this.groupBoxFirmware.Controls.Add(this.staticChooseFirmware);
         resources.ApplyResources(this.groupBoxFirmware, "groupBoxFirmware");
         this.groupBoxFirmware.Name = "groupBoxFirmware";
         this.groupBoxFirmware.TabStop = false;
         // 
         // mPanelWarning
         // 
         resources.ApplyResources(this.mPanelWarning, "mPanelWarning");
         this.mPanelWarning.Controls.Add(this.pictureBoxFrmWarning);
         this.mPanelWarning.Controls.Add(this.staticFirmwareWarning);
         this.mPanelWarning.Name = "mPanelWarning";
         // 
         // pictureBoxFrmWarning
         // 
         resources.ApplyResources(this.pictureBoxFrmWarning, "pictureBoxFrmWarning");
         this.pictureBoxFrmWarning.Name = "pictureBoxFrmWarning";
         this.pictureBoxFrmWarning.TabStop = false;
         // 
         // staticFirmwareWarning
         // 
         resources.ApplyResources(this.staticFirmwareWarning, "staticFirmwareWarning");
         this.staticFirmwareWarning.Name = "staticFirmwareWarning";
         // 
         // mRadioEFI
         // 
         resources.ApplyResources(this.mRadioEFI, "mRadioEFI");
         this.mRadioEFI.Name = "mRadioEFI";
         this.mRadioEFI.TabStop = true;
         this.mRadioEFI.UseVisualStyleBackColor = true;
         this.mRadioEFI.CheckedChanged += new System.EventHandler(this.mRadioEFI_CheckedChanged);
         // 
         // mRadioBIOS
         // 
         resources.ApplyResources(this.mRadioBIOS, "mRadioBIOS");
         this.mRadioBIOS.Checked = true;
         this.mRadioBIOS.Name = "mRadioBIOS";
         this.mRadioBIOS.TabStop = true;
         this.mRadioBIOS.UseVisualStyleBackColor = true;
         this.mRadioBIOS.CheckedChanged += new System.EventHandler(this.mRadioBIOS_CheckedChanged);
         // 
         // staticChooseFirmware
         // 
         resources.ApplyResources(this.staticChooseFirmware, "staticChooseFirmware");
         this.staticChooseFirmware.Name = "staticChooseFirmware";
         // 
         // OPBootBIOS
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panelMain);
         this.Name = "OPBootBIOS";
         this.mGrpDelay.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mNudDelay)).EndInit();
         this.mGrpForceBIOS.ResumeLayout(false);
         this.groupBoxBootRecovery.ResumeLayout(false);
         this.groupBoxBootRecovery.PerformLayout();
         this.flowLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numUpDownRetryPeriod)).EndInit();
         this.panelMain.ResumeLayout(false);
         this.panelMain.PerformLayout();
         this.panelBootRecovery.ResumeLayout(false);
         this.panelForceBios.ResumeLayout(false);
         this.panelBootDelay.ResumeLayout(false);
         this.panelFirmware.ResumeLayout(false);
         this.groupBoxFirmware.ResumeLayout(false);
         this.groupBoxFirmware.PerformLayout();
         this.mPanelWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrmWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
