/*
 * Provides the configuration-editor page for a VM's USB controller, a device that has no settings
 * of its own to edit. ScanOptions looks for the first VirtualUSBControllerOption among the
 * editor's device options, and CheckDeviceStatus turns that result into the page status.
 * CheckRemove decides at runtime whether the controller may be removed. It weighs the VM power
 * state, the editor's limit checker and any pending USB device changes that still point at this
 * controller's key. The page itself shows three static labels whose text and layout come from
 * resources.
 */
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
	using Vmomi;
	using Vmomi.Vm.Device;

	public class HPUSB : HardwarePage
	{
      private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label		staticDescription;
      private System.Windows.Forms.Label staticHostInstructions;
      private System.Windows.Forms.Label staticClientInstructions;

		#region Fields

		private VirtualUSBControllerOption mOption;

      private readonly VirtualUSBController mUSB;

		/// <summary>
		/// Resolved once per instance; SummarizeDevice returns this same text whatever the
		/// controller's state.
		/// </summary>
		private readonly string mSummary = Resource.GetString("CfgEdit.HPUSB.Summary");

		#endregion

		#region Static Methods

		public static bool HandlesDevice( VirtualDevice dev )
		{
			return dev is VirtualUSBController;
		}

		#endregion

		#region Public Methods

      public HPUSB() : base()
		{
         InitializeComponent();      
		}

      public HPUSB(ConfigEditor ce, VirtualDevice device)
         : base(ce, device)
		{
         InitializeComponent();
			mHelpID = "IDH_CFG_USB";

         // Held so CheckRemove can query the limit checker and compare pending devices against
         // this controller's Key.
         mUSB = (VirtualUSBController)device;
		}

		#endregion

		#region HardwarePage Methods

		public override HardwareRemoveType RemoveType
		{
			get { return HardwareRemoveType.RuntimeCheck; }
		}

		public override bool CheckRemove()
		{
         // The cold-remove check is applied in every power state, so a powered-on VM must pass
         // both this check and the hot-remove check below. A suspended VM never allows removal.
         if (!mCE.LimitChecker.IsColdRemoveAllowed(mUSB) ||
             mCE.VMPowerState == VirtualMachine.PowerState.suspended)
         {
            return false;
         }

         if (mCE.VMPowerState == VirtualMachine.PowerState.poweredOn &&
             !mCE.LimitChecker.IsHotRemoveAllowed(mUSB))
         {
            return false;
         }

         // Don't allow removal of a USB controller if this controller still has some devices 
         // attached (e.g. USB Wacom tablet is a device that is attached to USB controller).
         foreach (VirtualDeviceSpec spec in mCE.OutSpec.DeviceChange){
             VirtualDevice tmpDevice = spec.Device;
             if (tmpDevice is VirtualUSB){
                 int? controllerKey = tmpDevice.ControllerKey;
                 // Only VirtualUSB devices in the pending change list are compared; one whose
                 // ControllerKey equals this controller's Key blocks removal.
                 if (controllerKey == mUSB.Key){
                     return false;
                 }
             }
         }
         return true;
		}

		public override string NewDeviceName()
		{
			return Resource.GetString("CfgEdit.HPUSB.NewLabel");
		}

		public override void ScanOptions()
		{
			// Cleared first so a rescan that finds no option leaves null rather than a stale
			// option.
			mOption = null;
			foreach (VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption)
			{
				if (opt is VirtualUSBControllerOption)
				{
					mOption = opt as VirtualUSBControllerOption;
					break;
				}
			}
			if (mOption == null)
			{
				Log.Trace("HPUSB: no USB Controller Option found");
			}
			// Marked scanned even when no option was found; CheckDeviceStatus then reports
			// UnsupportedDevice rather than InvalidOptions.
			mOptionsStatus = OptionsStatus.Scanned;
		}

		public override void CheckDeviceStatus()
		{
			// Invalid options take precedence over a missing controller option.
			if (mOptionsStatus == OptionsStatus.Invalid)
			{
				mStatus = DeviceStatus.InvalidOptions;
				return;
			}

			if (mOption == null)
			{
				mStatus = DeviceStatus.UnsupportedDevice;
				return;
			}

			mStatus = DeviceStatus.OK;
		}

		public override string SummarizeDevice()
		{
			return mSummary;
		}

      public override void Activate(object token)
      {
         base.Activate(token);
      }

      protected override void Dispose(bool disposing) {
         if (disposing) { 
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPUSB));
          this.staticDescription = new System.Windows.Forms.Label();
          this.staticHostInstructions = new System.Windows.Forms.Label();
          this.staticClientInstructions = new System.Windows.Forms.Label();
          this.SuspendLayout();
          // 
          // staticDescription
          // 
          resources.ApplyResources(this.staticDescription, "staticDescription");
          this.staticDescription.Name = "staticDescription";
          // 
          // staticHostInstructions
          // 
          resources.ApplyResources(this.staticHostInstructions, "staticHostInstructions");
          this.staticHostInstructions.Name = "staticHostInstructions";
          // 
          // staticClientInstructions
          // 
          resources.ApplyResources(this.staticClientInstructions, "staticClientInstructions");
          this.staticClientInstructions.Name = "staticClientInstructions";
          // 
          // HPUSB
          // 
          this.Controls.Add(this.staticClientInstructions);
          this.Controls.Add(this.staticHostInstructions);
          this.Controls.Add(this.staticDescription);
          resources.ApplyResources(this, "$this");
          this.Name = "HPUSB";
          this.ResumeLayout(false);

      }
      #endregion
   }
}
	#endregion
