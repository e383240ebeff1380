using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClientCommon.Util;

namespace VpxClient.VMConfig {
  public class OPNPT : GenericPage {
    protected string mSummaryAutomatic;
    protected string mSummaryEnabled;
    protected string mSummaryDisabled;
    protected string mSummaryPartial;

    // Enum values as the server speaks them (so that they can be used for comparison to InOut spec).
    protected string mEnumPTAuto;
    protected string mEnumPTOn;
    protected string mEnumPTOff;
    protected string mEnumExeAuto;
    protected string mEnumExeOn;
    protected string mEnumExeOff;

    protected bool mFullFeature;

    /// <summary>
    /// Visibility depends only on the VM config option supporting MMU usage; host support for exec
    /// usage alone never shows the page. In debug builds the assert flags a host that offers exec
    /// usage to a VM without MMU usage.
    /// </summary>
    public static bool ShouldShow(Vmomi.Vm.ConfigOption co, Vmomi.Host.Capability hc) {
      // If the host supports both, we have to offer both settings.
      if(hc.VirtualExecUsageSupported) {
        // The host supporting one setting, VM supporting one setting, and being unable to offer both
        // is not supposed to really exist.
        VpxDebug.Assert(co.Capabilities.VirtualMmuUsageSupported, "Hey, this host offers the virtual exec setting but not the virtual mmu one!");
      }

      return (co.Capabilities.VirtualMmuUsageSupported);
    }

    public OPNPT() {
      InitializeComponent();
    }

    public OPNPT(ConfigEditor ce) : base(ce) {
      InitializeComponent();
      mName = Resource.GetString("VMConfig.OPNPT.Title");

      mSummaryAutomatic = Resource.GetString("CfgEdit.OPNPT.SummaryAutomatic");
      mSummaryEnabled = Resource.GetString("CfgEdit.OPNPT.SummaryEnabled");
      mSummaryDisabled = Resource.GetString("CfgEdit.OPNPT.SummaryDisabled");
      mSummaryPartial = Resource.GetString("CfgEdit.OPNPT.SummaryPartial");

      mEnumPTAuto = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic);
      mEnumPTOn = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualMmuUsage.on);
      mEnumPTOff = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualMmuUsage.off);
      mEnumExeAuto = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic);
      mEnumExeOn = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualExecUsage.on);
      mEnumExeOff = TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualExecUsage.off);

      mHelpID = "IDH_OPT_MMU";
    }

    // Helper to turn strings into Vmomi.Vm.FlagInfo.VEU values, yech
    private Vmomi.Vm.FlagInfo.VirtualExecUsage ParseExec(string s) {
      // The comparison ignores case. Null or empty reads as automatic. Any other unrecognized
      // value asserts in debug builds and also falls back to automatic.
      if(string.IsNullOrEmpty(s)) {
        // vSphere 4.0 or earlier VM/server.
        return Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic;
      } else if(string.Compare(s, mEnumExeAuto, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic;
      } else if(string.Compare(s, mEnumExeOn, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualExecUsage.on;
      } else if(string.Compare(s, mEnumExeOff, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualExecUsage.off;
      }

      VpxDebug.Assert(false, "OPNPT: Unrecognized value '" + s + "' for exe usage");
      return Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic;
    }

    // Helper to turn strings into Vmomi.Vm.FlagInfo.VMU values, yech
    private Vmomi.Vm.FlagInfo.VirtualMmuUsage ParseMMU(string s) {
      // Same rules as ParseExec: case is ignored, and empty or unknown values become automatic.
      if(string.IsNullOrEmpty(s)) {
        // vSphere 4.0 or earlier VM/server.
        return Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic;
      } else if(string.Compare(s, mEnumPTAuto, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic;
      } else if(string.Compare(s, mEnumPTOn, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualMmuUsage.on;
      } else if(string.Compare(s, mEnumPTOff, true) == 0) {
        return Vmomi.Vm.FlagInfo.VirtualMmuUsage.off;
      }

      VpxDebug.Assert(false, "OPNPT: Unrecognized value '" + s + "' for mmu usage");
      return Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic;
    }

    /// <summary>
    /// With exec usage supported, only the four pairs the radios can produce get a label. Any other
    /// pair, including one automatic and one not, yields an empty summary.
    /// </summary>
    public override string GetSummary() {
      VpxDebug.Assert(mCE.Options.Capabilities.VirtualMmuUsageSupported, "Hey, OPNPT asked for summary when it shouldn't be shown!");

      bool hostSupportsVEU = mCE.HostCapability.VirtualExecUsageSupported;

      if(hostSupportsVEU) {
        // Host supports VEU setting; must parse out all of both settings.
        Vmomi.Vm.FlagInfo.VirtualExecUsage veu = ParseExec(mCE.OutSpec.Flags.VirtualExecUsage_);
        Vmomi.Vm.FlagInfo.VirtualMmuUsage vmu = ParseMMU(mCE.OutSpec.Flags.VirtualMmuUsage_);
        if(veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic &&
           vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic) {
          return mSummaryAutomatic;
        } else if(veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.off &&
                 vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.off) {
          return mSummaryDisabled;
        } else if(veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.on &&
                 vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.on) {
          return mSummaryEnabled;
        } else if(veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.on &&
                 vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.off) {
          return mSummaryPartial;
        } else {
          return string.Empty;
        }
      } else {
        // Host doesn't support VEU setting.  Use just MMU setting.
        Vmomi.Vm.FlagInfo.VirtualMmuUsage vmu = ParseMMU(mCE.OutSpec.Flags.VirtualMmuUsage_);
        if(vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic) {
          return mSummaryAutomatic;
        } else if(vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.on) {
          return mSummaryEnabled;
        } else {
          return mSummaryDisabled;
        }
      }
    }

    public override void Activate(ListViewEx list, ListViewItem item) {
      base.Activate(list, item);

      VpxDebug.Assert(mCE.Options.Capabilities.VirtualMmuUsageSupported, "Hey, OPNPT shown when not supported!");
      // Cached so that InterpretButtons writes the same set of flags that Activate read.
      mFullFeature = mCE.HostCapability.VirtualExecUsageSupported;

      if(mFullFeature) {
        // Pick the correct radio.  We pick this ourselves rather than letting the user pick it
        // so that we can be absolutely sure they don't write nonsense.

        Vmomi.Vm.FlagInfo.VirtualExecUsage veu = ParseExec(mCE.OutSpec.Flags.VirtualExecUsage_);
        Vmomi.Vm.FlagInfo.VirtualMmuUsage vmu = ParseMMU(mCE.OutSpec.Flags.VirtualMmuUsage_);

        // A pair that matches none of these branches, such as exec off with MMU on, leaves every
        // radio unchecked. InterpretButtons then restores the original values.
        if((veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.automatic) && 
           (vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic)) {
          mRadAuto.Checked = true;
        } else if((veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.off) &&
                  (vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.off)) {
          mRadNone.Checked = true;
        } else if((veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.on) &&
                  (vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.on)) {
          mRadBoth.Checked = true;
        } else if((veu == Vmomi.Vm.FlagInfo.VirtualExecUsage.on) &&
                  (vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.off)) {
          mRadVTOnly.Checked = true;
        }
      } else {
        // Pick the correct radio.  As in above case, we do this ourselves rather than
        // letting the user pick since the VERW setting may get into the VMX file despite the
        // host version.

        mRadVTOnly.Enabled = false;
        // Without exec usage, the "both" radio stands for MMU on alone, and the VT-only radio
        // stays disabled because it needs the exec flag.
        Vmomi.Vm.FlagInfo.VirtualMmuUsage vmu = ParseMMU(mCE.OutSpec.Flags.VirtualMmuUsage_);
        if(vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.automatic) {
          mRadAuto.Checked = true;
        } else if(vmu == Vmomi.Vm.FlagInfo.VirtualMmuUsage.on) {
          mRadBoth.Checked = true;
        } else {
          mRadNone.Checked = true;
        }
      }

      // This is set after the radios so that, while it is still false, the CheckedChanged events
      // raised above do not write back into OutSpec.
      mIsActivated = true;
    }

    // Helper function to pick back correct OutSpec values from the user making
    // selection in UI.
    protected void InterpretButtons() {
      // The full feature writes both flags. Otherwise only the MMU flag is written and the exec
      // flag is left as it was.
      if(mFullFeature) {
        // Host supports both exec and paging settings.
        if(mRadAuto.Checked) {
          mCE.OutSpec.Flags.VirtualExecUsage_ = mEnumExeAuto;
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTAuto;
        } else if(mRadNone.Checked) {
          mCE.OutSpec.Flags.VirtualExecUsage_ = mEnumExeOff;
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTOff;
        } else if(mRadBoth.Checked) {
          mCE.OutSpec.Flags.VirtualExecUsage_ = mEnumExeOn;
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTOn;
        } else if(mRadVTOnly.Checked) {
          mCE.OutSpec.Flags.VirtualExecUsage_ = mEnumExeOn;
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTOff;
        } else {
          // No radio selected; keep the original values.
          if(mCE.OrigConfig != null) {
            mCE.OutSpec.Flags.VirtualExecUsage_ = mCE.OrigConfig.Flags.VirtualExecUsage_;
            mCE.OutSpec.Flags.VirtualMmuUsage_ = mCE.OrigConfig.Flags.VirtualMmuUsage_;
          } else {
            // With no original config to restore, both flags fall back to automatic.
            mCE.OutSpec.Flags.VirtualExecUsage_ = mEnumExeAuto;
            mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTAuto;
          }
        }
      } else {
        // Host doesn't support VERW setting at all; choose only on paging setting.
        // We know server must at least support MMU setting or this page wouldn't be seen.
        if(mRadAuto.Checked) {
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTAuto;
        } else if(mRadBoth.Checked) {
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTOn;
        } else if(mRadNone.Checked) {
          mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTOff;
        } else {
          // No radio selected; keep the original value.
          if(mCE.OrigConfig != null) {
            mCE.OutSpec.Flags.VirtualMmuUsage_ = mCE.OrigConfig.Flags.VirtualMmuUsage_;
          } else {
            // With no original config, the MMU flag falls back to automatic.
            mCE.OutSpec.Flags.VirtualMmuUsage_ = mEnumPTAuto;
          }
        }
      }
    }

    public override bool Deactivate() {
      // Leaving the page commits the radios into OutSpec; this always returns true.
      InterpretButtons();
      return true;
    }

    private void OnChange(object sender, EventArgs e) {
      // CheckedChanged fires for the radio losing the check and for the one gaining it. Acting
      // only on the checked one writes OutSpec once per switch, and the summary is refreshed right
      // after.
      if (mIsActivated && sender is RadioButton && ((RadioButton)sender).Checked) {
        InterpretButtons();
        mCE.UpdateSummary(mList, mListItem);
      }
    }

    #region Windows Form Designer generated code

    /**
    Required designer variable.
    */
    private System.ComponentModel.IContainer components = null;

    /**
    Clean up any resources being used.
    */
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /**
    Required method for Designer support - do not modify
    the contents of this method with the code editor.
    */
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(OPNPT));
      this.mRadAuto = new System.Windows.Forms.RadioButton();
      this.staticInfo2 = new System.Windows.Forms.Label();
      this.mRadNone = new System.Windows.Forms.RadioButton();
      this.mRadVTOnly = new System.Windows.Forms.RadioButton();
      this.mRadBoth = new System.Windows.Forms.RadioButton();
      this.staticInfo3 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // mRadAuto
      // 
      resources.ApplyResources(this.mRadAuto, "mRadAuto");
      this.mRadAuto.Name = "mRadAuto";
      this.mRadAuto.TabStop = true;
      this.mRadAuto.UseVisualStyleBackColor = true;
      this.mRadAuto.CheckedChanged += new System.EventHandler(this.OnChange);
      // 
      // staticInfo2
      // 
      resources.ApplyResources(this.staticInfo2, "staticInfo2");
      this.staticInfo2.Name = "staticInfo2";
      // 
      // mRadNone
      // 
      resources.ApplyResources(this.mRadNone, "mRadNone");
      this.mRadNone.Name = "mRadNone";
      this.mRadNone.TabStop = true;
      this.mRadNone.UseVisualStyleBackColor = true;
      this.mRadNone.CheckedChanged += new System.EventHandler(this.OnChange);
      // 
      // mRadVTOnly
      // 
      resources.ApplyResources(this.mRadVTOnly, "mRadVTOnly");
      this.mRadVTOnly.Name = "mRadVTOnly";
      this.mRadVTOnly.TabStop = true;
      this.mRadVTOnly.UseVisualStyleBackColor = true;
      this.mRadVTOnly.CheckedChanged += new System.EventHandler(this.OnChange);
      // 
      // mRadBoth
      // 
      resources.ApplyResources(this.mRadBoth, "mRadBoth");
      this.mRadBoth.Name = "mRadBoth";
      this.mRadBoth.TabStop = true;
      this.mRadBoth.UseVisualStyleBackColor = true;
      this.mRadBoth.CheckedChanged += new System.EventHandler(this.OnChange);
      // 
      // staticInfo3
      // 
      resources.ApplyResources(this.staticInfo3, "staticInfo3");
      this.staticInfo3.Name = "staticInfo3";
      // 
      // OPNPT
      // 
      this.Controls.Add(this.staticInfo3);
      this.Controls.Add(this.mRadBoth);
      this.Controls.Add(this.mRadVTOnly);
      this.Controls.Add(this.mRadNone);
      this.Controls.Add(this.staticInfo2);
      this.Controls.Add(this.mRadAuto);
      this.Name = "OPNPT";
      this.ResumeLayout(false);
    }

    private Label staticInfo2;
    private RadioButton mRadAuto;
    private RadioButton mRadNone;
    private System.Windows.Forms.RadioButton mRadVTOnly;
    private System.Windows.Forms.RadioButton mRadBoth;
    private Label staticInfo3;
    #endregion
  }
}
