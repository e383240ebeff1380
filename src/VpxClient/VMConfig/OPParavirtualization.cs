/*
 * Turns the VMI ROM device of a machine on or off by editing the device changes in mCE.OutSpec.
 * The device counts as present when a spec for it exists there and is not marked for removal.
 * Checking the box adds a new device spec, or undoes a pending removal. Clearing it drops a spec
 * that was only added, or marks an existing device for removal. A new spec is added only when
 * FindSpec finds none. ShouldShow decides from the same spec, the guest support and the config
 * options whether the page appears at all.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page for paravirtualization: a checkbox that adds the VMI ROM device to the machine, or
   /// removes it. The device is added (or its removal undone) in mCE.OutSpec as the box changes.
   /// </summary>
   public class OPParavirtualization : GenericPage
   {
      private CheckBox mChkVMI;

      /// <summary>
      /// The page shows when the guest supports VMI and the options offer the VMI ROM, or when
      /// the machine already has one.
      /// </summary>
      public static bool ShouldShow(bool supportsVMI, Vmomi.Vm.ConfigSpec spec, Vmomi.Vm.ConfigOption options)
      {
         // A machine that already has the device keeps the page even when the guest lacks VMI
         // support, so the device can still be removed.
         if (FindSpec(spec) != null)
         {
            return true;
         }
         if (!supportsVMI || options == null || options.HardwareOptions == null ||
             options.HardwareOptions.VirtualDeviceOption == null)
         {
            return false;
         }
         // Any VMI ROM option in the device list is enough for the page to show.
         foreach (VirtualDeviceOption option in options.HardwareOptions.VirtualDeviceOption)
         {
            if (option is VirtualVMIROMOption)
               return true;
         }
         return false;
      }

      private static VirtualDeviceSpec FindSpec(Vmomi.Vm.ConfigSpec spec)
      {
         if (spec != null && spec.DeviceChange != null)
         {
            foreach (VirtualDeviceSpec devSpec in spec.DeviceChange)
            {
               // The first spec holding a VMI ROM is used whatever its operation, so a spec marked
               // for removal is returned too.
               if (devSpec.Device is VirtualVMIROM)
                  return devSpec;
            }
         }
         return null;
      }

      private static bool IsPresent(VirtualDeviceSpec devSpec)
      {
         // Any operation other than remove counts as present, including add.
         return devSpec != null && devSpec.Operation_ != VirtualDeviceSpec.Operation.remove;
      }

      public OPParavirtualization()
      {
         InitializeComponent();
      }

      public OPParavirtualization(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPParavirtualization.Title");
         mHelpID = "IDH_OPT_PARAVIRTUALIZATION";
      }

      private void InitializeComponent()
      {
         mChkVMI = new CheckBox();
         SuspendLayout();
         mChkVMI.AutoSize = true;
         mChkVMI.Location = new System.Drawing.Point(8, 8);
         mChkVMI.Name = "mChkVMI";
         mChkVMI.Text = Resource.GetString("CfgEdit.OPParavirtualization.Support");
         mChkVMI.CheckedChanged += new EventHandler(OnCheckedChanged);
         Controls.Add(mChkVMI);
         Name = "OPParavirtualization";
         ResumeLayout(false);
         PerformLayout();
      }

      public override string GetSummary()
      {
         return Resource.GetString(IsPresent(FindSpec(mCE.OutSpec)) ?
            "CfgEdit.OPParavirtualization.SummaryEnabled" : "CfgEdit.OPParavirtualization.SummaryDisabled");
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         mIsActivated = false;
         mChkVMI.Checked = IsPresent(FindSpec(mCE.OutSpec));
         // A checked box stays enabled for a guest without VMI support so the device can be taken
         // off, but adding one needs that support. Either change also needs a powered-off machine
         // and the add-remove-device privilege.
         mChkVMI.Enabled = mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff &&
                           mCE.Privileges.AddRemoveDevice &&
                           (mCE.GOSDescriptor.SupportsVMI || mChkVMI.Checked);
         mIsActivated = true;
      }

      private void OnCheckedChanged(object sender, EventArgs e)
      {
         // Ignores the change Activate makes while loading the state.
         if (!mIsActivated)
         {
            return;
         }
         VirtualDeviceSpec devSpec = FindSpec(mCE.OutSpec);
         if (mChkVMI.Checked)
         {
            if (devSpec == null)
            {
               VirtualVMIROM rom = VirtualVMIROM.NewInstance();
               // The post-decrement hands out the current key and moves the counter on, so each
               // new device from this editor gets its own key.
               rom.Key = mCE.mNextNewDeviceKey--;
               devSpec = VirtualDeviceSpec.NewInstance();
               devSpec.Device = rom;
               devSpec.Operation_ = VirtualDeviceSpec.Operation.add;
               mCE.AddDeviceSpec(devSpec);
            }
            else if (devSpec.Operation_ == VirtualDeviceSpec.Operation.remove)
            {
               // A spec marked for removal is set back to no change rather than adding a second
               // device.
               mCE.ChangeDeviceOperation(devSpec, DeviceOp.Nop);
            }
         }
         else if (devSpec != null)
         {
            // A device added in this session is simply dropped from the spec; a device that
            // already exists is marked for removal instead.
            if (devSpec.Operation_ == VirtualDeviceSpec.Operation.add)
               mCE.RemoveDeviceSpec(devSpec);
            else
               mCE.ChangeDeviceOperation(devSpec, DeviceOp.Removed);
         }
         mCE.UpdateOptionPageSummary(this);
      }
   }
}
