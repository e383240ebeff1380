/*
 * Provides a fallback hardware page that accepts any virtual device and shows only a single
 * resource-configured label. It reports a localized fixed summary and an always-OK status, offers
 * no removal, and asks not to be shown normally.
 */
namespace VpxClient.VMConfig
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;

   public class DefaultHardwarePage : HardwarePage
   {
      private Label slblNoControls;
      private Container components;
      protected string mSummary;
      /// <summary>
      /// Returns true whatever device is passed, including null, so this page accepts every device.
      /// </summary>
      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev)
      {
         return true;
      }

      /// <summary>
      /// The parameterless constructor leaves mSummary null, so SummarizeDevice returns null for
      /// pages built this way.
      /// </summary>
      public DefaultHardwarePage()
      {
         InitializeComponent();
      }

      public DefaultHardwarePage(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device)
      {
         InitializeComponent();
         mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.DefaultHardwarePage.Summary");
         mHelpID = String.Empty;
      }

      public override HardwareRemoveType RemoveType
      {
         get
         {
            return HardwareRemoveType.None;
         }
      }

      /// <summary>
      /// DeviceTagObject copies this value into its showAlways field, so devices tagged with this
      /// page start with showAlways false.
      /// </summary>
      public override bool ShowNormally
      {
         get
         {
            return false;
         }
      }

      public override string SummarizeDevice()
      {
         return mSummary;
      }

      public override void CheckDeviceStatus()
      {
         mStatus = DeviceStatus.OK;
      }

      public override void CheckPrivileges()
      {
      }

      public override bool Deactivate()
      {
         return base.Deactivate();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultHardwarePage));
         this.slblNoControls = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // slblNoControls
         resources.ApplyResources(this.slblNoControls, "slblNoControls");
         this.slblNoControls.Name = "slblNoControls";
         this.Controls.Add(this.slblNoControls);
         // DefaultHardwarePage
         resources.ApplyResources(this, "$this");
         this.Name = "DefaultHardwarePage";
         this.ResumeLayout(false);

      }
   }
}
