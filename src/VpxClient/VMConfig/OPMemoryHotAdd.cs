/*
 * Editor page for memory hot-add and for CPU hot-add and hot-remove, writing the user's choices
 * straight into the editor's OutSpec. Activate copies the three OutSpec flags into two radio
 * groups. A button is enabled only when the VM is powered off, the user holds the matching
 * privilege, and the guest OS descriptor supports the option. The CheckedChanged handlers write
 * the flags back and refresh the summary. They are gated by mIsActivated so that Activate's own
 * radio changes are not written back. GetSummary joins a memory part and a CPU part with a format
 * string.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;

namespace VpxClient.VMConfig
{
   public class OPMemoryHotAdd : GenericPage
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.RadioButton mRadBtnMemDisable;
      private System.Windows.Forms.RadioButton mRadBtnMemEnable;
      private System.Windows.Forms.GroupBox mGrpBoxMemoryHotAdd;
      private System.Windows.Forms.GroupBox mGrpBoxCPUHotPlug;
      private System.Windows.Forms.RadioButton mRadBtnCPUAddOnly;
      private System.Windows.Forms.RadioButton mRadBtnCpuDisable;
      private System.Windows.Forms.RadioButton mRadBtnCpuHotAddRemove;
      private System.Windows.Forms.Label mLblMemory;
      private System.Windows.Forms.Label mLblCPU;

      /// <summary>
      /// Only the guest OS descriptor's two hot-add flags decide this; the options argument does
      /// not enter the result.
      /// </summary>
      public static bool ShouldShow(Vmomi.Vm.ConfigOption options,
                                    Vmomi.Vm.GuestOsDescriptor gos)
      {
         return gos.SupportsMemoryHotAdd ||
                gos.SupportsCpuHotAdd;
      }

      /// <summary>
      /// Field initialisers run for both constructors, unlike the name and help ID, which only the
      /// editor constructor sets.
      /// </summary>
      private string mSummaryFormat = Resource.GetString("CfgEdit.OPMemoryHotAdd.SummaryFormat");
      private string mSummaryEnabled = Resource.GetString("CfgEdit.OPMemoryHotAdd.SummaryEnabled");
      private string mSummaryDisabled = Resource.GetString("CfgEdit.OPMemoryHotAdd.SummaryDisabled");
      private string mSummaryAddOnly = Resource.GetString("CfgEdit.OPMemoryHotAdd.SummaryAddOnly");

      public OPMemoryHotAdd()
      {
         InitializeComponent();
      }

      public OPMemoryHotAdd(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPMemoryHotAdd.Title");
         mHelpID = "IDH_OPT_HOTADD";
      }

      /// <summary>
      /// A flag reads as on only when it equals true. Example: memory on, CPU add on and CPU remove
      /// off gives Format(fmt, Enabled, AddOnly). Remove on with add off gives Disabled for the CPU
      /// part.
      /// </summary>
      public override string GetSummary()
      {
         string memSummary = mSummaryDisabled;
         if (mCE.OutSpec.MemoryHotAddEnabled == true)
         {
            memSummary = mSummaryEnabled;
         }

         string cpuSummary = mSummaryDisabled;
         if (mCE.OutSpec.CpuHotAddEnabled == true)
         {
            if (mCE.OutSpec.CpuHotRemoveEnabled == true)
            {
               cpuSummary = mSummaryEnabled;
            }
            else
            {
               cpuSummary = mSummaryAddOnly;
            }
         }
         
         return string.Format(mSummaryFormat, memSummary, cpuSummary);
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, System.Windows.Forms.ListViewItem item)
      {
         base.Activate(list, item);
         // Setting Checked below fires CheckedChanged; clearing the flag keeps those events from
         // writing into OutSpec until the page is set up again at the end.
         mIsActivated = false;

         Vmomi.Vm.GuestOsDescriptor gos = mCE.GOSDescriptor;
         bool memoryHotAddEnabled = mCE.OutSpec.MemoryHotAddEnabled == true;
         bool cpuAddEnabled = mCE.OutSpec.CpuHotAddEnabled == true;
         bool cpuRemoveEnabled = mCE.OutSpec.CpuHotRemoveEnabled == true;
         
         bool memoryAdd = gos.SupportsMemoryHotAdd;
         bool cpuAdd = gos.SupportsCpuHotAdd;
         bool cpuRemove = gos.SupportsCpuHotRemove;
         
         bool editMemory = mCE.Privileges.Memory;
         bool editCPU = mCE.Privileges.CPUCount;
         bool isPoweredOff = mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;

         if (memoryHotAddEnabled)
         {
            mRadBtnMemEnable.Checked = true;
         }
         else
         {
            mRadBtnMemDisable.Checked = true;
         }

         // This only asserts. If remove is on without add, the chain below falls through to
         // Disable.
         VpxDebug.Assert(cpuAddEnabled || !cpuRemoveEnabled, "OPMemoryHotAdd: CPU hot remove enabled but hot add not?!!");
         if (cpuAddEnabled && cpuRemoveEnabled)
         {
            mRadBtnCpuHotAddRemove.Checked = true;
         }
         else if (cpuAddEnabled)
         {
            mRadBtnCPUAddOnly.Checked = true;
         }
         else
         {
            mRadBtnCpuDisable.Checked = true;
         }

         // The labels follow guest support alone. The buttons also need power-off and the
         // privilege, so a powered-on VM shows its state read-only.
         mLblMemory.Enabled = memoryAdd;

         // Disable needs no guest support, so an option the guest lacks can still be switched off.
         mRadBtnMemDisable.Enabled = isPoweredOff && editMemory;
         mRadBtnMemEnable.Enabled = isPoweredOff && editMemory && memoryAdd;

         mLblCPU.Enabled = cpuAdd;

         mRadBtnCpuDisable.Enabled = isPoweredOff && editCPU;
         mRadBtnCPUAddOnly.Enabled = isPoweredOff && editCPU && cpuAdd;
         // Add-and-remove needs both CPU add and CPU remove support from the guest.
         mRadBtnCpuHotAddRemove.Enabled = isPoweredOff && editCPU && cpuAdd && cpuRemove;
         
         mIsActivated = true;
      }

      public override bool Deactivate()
      {
         return base.Deactivate();
      }

      /// <summary>
      /// Both memory buttons share this handler. CheckedChanged fires for the button losing its
      /// check as well as the one gaining it, and the Checked test makes the write happen once per
      /// switch.
      /// </summary>
      private void OnMemoryChanged(object sender, System.EventArgs e)
      {
         if (mIsActivated)
         {
            if (((RadioButton)sender).Checked)
            {
               mCE.OutSpec.MemoryHotAddEnabled = mRadBtnMemEnable.Checked;
               mCE.UpdateSummary(mList, mListItem);
            }
         }
      }

      private void OnCPUChanged(object sender, System.EventArgs e)
      {
         if (mIsActivated)
         {
            if (((RadioButton)sender).Checked)
            {
               // Mapping: AddOnly sets add on and remove off, AddRemove sets both on, Disable sets
               // both off. This page therefore never writes remove on without add.
               mCE.OutSpec.CpuHotAddEnabled = (mRadBtnCPUAddOnly.Checked ||
                                               mRadBtnCpuHotAddRemove.Checked);
               mCE.OutSpec.CpuHotRemoveEnabled = mRadBtnCpuHotAddRemove.Checked;
               mCE.UpdateSummary(mList, mListItem);
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPMemoryHotAdd));
         this.mLblMemory = new System.Windows.Forms.Label();
         this.mLblCPU = new System.Windows.Forms.Label();
         this.mGrpBoxMemoryHotAdd = new System.Windows.Forms.GroupBox();
         this.mRadBtnMemEnable = new System.Windows.Forms.RadioButton();
         this.mRadBtnMemDisable = new System.Windows.Forms.RadioButton();
         this.mGrpBoxCPUHotPlug = new System.Windows.Forms.GroupBox();
         this.mRadBtnCpuHotAddRemove = new System.Windows.Forms.RadioButton();
         this.mRadBtnCPUAddOnly = new System.Windows.Forms.RadioButton();
         this.mRadBtnCpuDisable = new System.Windows.Forms.RadioButton();
         this.mGrpBoxMemoryHotAdd.SuspendLayout();
         this.mGrpBoxCPUHotPlug.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLblMemory
         // 
         resources.ApplyResources(this.mLblMemory, "mLblMemory");
         this.mLblMemory.Name = "mLblMemory";
         // 
         // mLblCPU
         // 
         resources.ApplyResources(this.mLblCPU, "mLblCPU");
         this.mLblCPU.Name = "mLblCPU";
         // 
         // mGrpBoxMemoryHotAdd
         // 
         resources.ApplyResources(this.mGrpBoxMemoryHotAdd, "mGrpBoxMemoryHotAdd");
         this.mGrpBoxMemoryHotAdd.Controls.Add(this.mLblMemory);
         this.mGrpBoxMemoryHotAdd.Controls.Add(this.mRadBtnMemEnable);
         this.mGrpBoxMemoryHotAdd.Controls.Add(this.mRadBtnMemDisable);
         this.mGrpBoxMemoryHotAdd.Name = "mGrpBoxMemoryHotAdd";
         this.mGrpBoxMemoryHotAdd.TabStop = false;
         // 
         // mRadBtnMemEnable
         // 
         resources.ApplyResources(this.mRadBtnMemEnable, "mRadBtnMemEnable");
         this.mRadBtnMemEnable.Name = "mRadBtnMemEnable";
         this.mRadBtnMemEnable.TabStop = true;
         this.mRadBtnMemEnable.UseVisualStyleBackColor = true;
         this.mRadBtnMemEnable.CheckedChanged += new System.EventHandler(this.OnMemoryChanged);
         // 
         // mRadBtnMemDisable
         // 
         resources.ApplyResources(this.mRadBtnMemDisable, "mRadBtnMemDisable");
         this.mRadBtnMemDisable.Name = "mRadBtnMemDisable";
         this.mRadBtnMemDisable.TabStop = true;
         this.mRadBtnMemDisable.UseVisualStyleBackColor = true;
         this.mRadBtnMemDisable.CheckedChanged += new System.EventHandler(this.OnMemoryChanged);
         // 
         // mGrpBoxCPUHotPlug
         // 
         resources.ApplyResources(this.mGrpBoxCPUHotPlug, "mGrpBoxCPUHotPlug");
         this.mGrpBoxCPUHotPlug.Controls.Add(this.mRadBtnCpuHotAddRemove);
         this.mGrpBoxCPUHotPlug.Controls.Add(this.mLblCPU);
         this.mGrpBoxCPUHotPlug.Controls.Add(this.mRadBtnCPUAddOnly);
         this.mGrpBoxCPUHotPlug.Controls.Add(this.mRadBtnCpuDisable);
         this.mGrpBoxCPUHotPlug.Name = "mGrpBoxCPUHotPlug";
         this.mGrpBoxCPUHotPlug.TabStop = false;
         // 
         // mRadBtnCpuHotAddRemove
         // 
         resources.ApplyResources(this.mRadBtnCpuHotAddRemove, "mRadBtnCpuHotAddRemove");
         this.mRadBtnCpuHotAddRemove.Name = "mRadBtnCpuHotAddRemove";
         this.mRadBtnCpuHotAddRemove.TabStop = true;
         this.mRadBtnCpuHotAddRemove.UseVisualStyleBackColor = true;
         this.mRadBtnCpuHotAddRemove.CheckedChanged += new System.EventHandler(this.OnCPUChanged);
         // 
         // mRadBtnCPUAddOnly
         // 
         resources.ApplyResources(this.mRadBtnCPUAddOnly, "mRadBtnCPUAddOnly");
         this.mRadBtnCPUAddOnly.Name = "mRadBtnCPUAddOnly";
         this.mRadBtnCPUAddOnly.TabStop = true;
         this.mRadBtnCPUAddOnly.UseVisualStyleBackColor = true;
         this.mRadBtnCPUAddOnly.CheckedChanged += new System.EventHandler(this.OnCPUChanged);
         // 
         // mRadBtnCpuDisable
         // 
         resources.ApplyResources(this.mRadBtnCpuDisable, "mRadBtnCpuDisable");
         this.mRadBtnCpuDisable.Name = "mRadBtnCpuDisable";
         this.mRadBtnCpuDisable.TabStop = true;
         this.mRadBtnCpuDisable.UseVisualStyleBackColor = true;
         this.mRadBtnCpuDisable.CheckedChanged += new System.EventHandler(this.OnCPUChanged);
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGrpBoxCPUHotPlug);
         this.Controls.Add(this.mGrpBoxMemoryHotAdd);
         this.Name = "OPMemoryHotAdd";
         this.mGrpBoxMemoryHotAdd.ResumeLayout(false);
         this.mGrpBoxCPUHotPlug.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
