/*
 * Provides the hardware-page entry for a USB xHCI controller in the VM configuration editor. The
 * constructor accepts only a VirtualUSBXHCIController. ScanOptions then looks up the host's
 * matching controller option, and CheckDeviceStatus turns that result into a device status.
 * CheckRemove decides removal from the VM's power state, the limit checker and the pending device
 * changes. It refuses while any USB device in those changes is still attached to this controller.
 * The page itself shows three fixed labels loaded from resources.
 */
namespace VpxClient.VMConfig {
   using System;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Windows.Forms;
   using VpxClient.Common.Localization;

   using Vim = QuabeVia;
   using Vmodl = Vmomi;

   public class HPUSBXHCI : HardwarePage {
      /////////////////////////////////////////////////////////////////////////
      ///
      ///                          INITIALIZATION
      ///
      ///
      public HPUSBXHCI() {
         // Required for Win Form Designer support
         InitializeComponent();
      }

      public HPUSBXHCI(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
            : base(ce, device) {
         // IsAssignableFrom also accepts subclasses of the xHCI controller type. Any other device
         // fails here, before the designer controls are built.
         if (!typeof(Vmomi.Vm.Device.VirtualUSBXHCIController).IsAssignableFrom(device.GetType())) {
            throw new ArgumentException("Only USB xHCI controller device is supported.", "device");
         }
         // Required for Win Form Designer support
         InitializeComponent();
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                              QUERIES
      ///
      ///
      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev) {
         // Uses a type test, so a null device yields false rather than throwing.
         return dev is Vmomi.Vm.Device.VirtualUSBXHCIController;
      }

      public override HardwareRemoveType RemoveType {
         get { return HardwareRemoveType.RuntimeCheck; }
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                           SCAN OPTIONS
      ///
      ///
      public override void ScanOptions() {
         // Is this option supported by the current host?
         mOption = null;
         // Takes the first xHCI option the host reports. mOption stays null when there is none,
         // which CheckDeviceStatus later reports as an unsupported device.
         foreach (Vmomi.Vm.Device.VirtualDeviceOption vo in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if (vo is Vmomi.Vm.Device.VirtualUSBXHCIControllerOption) {
               mOption = (vo as Vmomi.Vm.Device.VirtualUSBXHCIControllerOption);
               break;
            }
         }
         if (mOption == null) {
            QuabeVia.Utils.Log.Trace("HPUSBXHCI: no USB xHCI Controller Option found");
         }

         // The page is marked scanned even when no option was found; a missing option is reported
         // through mOption, not through the scan status.
         mOptionsStatus = OptionsStatus.Scanned;
      }

      public override void CheckDeviceStatus() {
         // Invalid options take priority over a missing option, so a page whose options are
         // invalid reports InvalidOptions even if mOption is also null.
         if (mOptionsStatus == OptionsStatus.Invalid) {
            mStatus = DeviceStatus.InvalidOptions;
            return;
         }
         
         if (mOption == null) {
            mStatus = DeviceStatus.UnsupportedDevice;
            return;
         }

         mStatus = DeviceStatus.OK;
      }

      public override bool CheckRemove() {
         // Don't remove xHCI if
         // a) Can't remove at this time because it's being upgraded, etc
         // b) VM is suspended.
         if (!mCE.LimitChecker.IsColdRemoveAllowed(mDevice) ||
                  mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.suspended) {
            return false;
         }
         // c) Can remove only if Off, unless supports hot remove
         if (mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOn &&
                  !mCE.LimitChecker.IsHotRemoveAllowed(mDevice)) {
            return false;
         }
         
         // d) Can remove only if empty
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec devSpec in mCE.OutSpec.DeviceChange) {
            Vmomi.Vm.Device.VirtualUSB usb = devSpec.Device as Vmomi.Vm.Device.VirtualUSB;
            if (usb != null && usb.ControllerKey == mDevice.Key) {
               return false;  // controller's not empty
            }
         }
         return true;
      }

      public override String NewDeviceName() {
         return Resource.GetString("CfgEdit.HPUSBXHCI.NewLabel");
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            SUMMARIZE
      ///
      ///
      public override String SummarizeDevice() {
         return Resource.GetString("CfgEdit.HPUSBXHCI.Summary");
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                       CONTROL GENERATOR CODE
      ///
      ///
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPUSBXHCI));
         this.staticClientInstructions = new System.Windows.Forms.Label();
         this.staticHostInstructions = new System.Windows.Forms.Label();
         this.staticDescription = new System.Windows.Forms.Label();
         this.SuspendLayout();
			resources.ApplyResources(this.staticClientInstructions, "staticClientInstructions");
         this.staticClientInstructions.Name = "staticClientInstructions";
			resources.ApplyResources(this.staticHostInstructions, "staticHostInstructions");
         this.staticHostInstructions.Name = "staticHostInstructions";
			resources.ApplyResources(this.staticDescription, "staticDescription");
         this.staticDescription.Name = "staticDescription";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.staticClientInstructions);
         this.Controls.Add(this.staticHostInstructions);
         this.Controls.Add(this.staticDescription);
			resources.ApplyResources(this, "$this");
         this.Name = "HPUSBXHCI";
         this.ResumeLayout(false);

      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                           INSTANCE DATA
      ///
      ///
      System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticClientInstructions;
      private System.Windows.Forms.Label staticHostInstructions;
      private System.Windows.Forms.Label staticDescription;
      /// <summary>
      /// The host option found by ScanOptions; it is null until a scan finds one.
      /// </summary>
      private Vmomi.Vm.Device.VirtualUSBXHCIControllerOption mOption;
   }
}
