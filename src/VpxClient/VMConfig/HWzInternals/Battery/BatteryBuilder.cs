/*
 * Supplies the battery entry's device builder for the add-hardware wizard, holding an auto-assign
 * switch that starts true and overriding the base builder's construction steps.
 */
namespace VpxClient.VMConfig.HWzInternals.Battery
{
   internal class BatteryBuilder
      : VirtualDeviceBuilder
   {
      #region Properties
      public global::VpxClient.Common.ControlBinding.IBoolean AutoAssignSwitch
      {
         get { return mAutoAssignSwitch; }
      }

      public bool AutoAssign
      {
         // AutoAssign reads and writes the switch AutoAssignSwitch exposes, so bindings and code
         // share one value.
         get { return mAutoAssignSwitch.State; }
         set { mAutoAssignSwitch.State = value; }
      }

      #endregion

      #region Lifecycle
      public BatteryBuilder()
      {
      }
      #endregion

      public override void Initialize()
      {
         // The base call comes first; it asserts that a context was attached beforehand.
         base.Initialize();

         ScanDeviceOptions();
      }

      /// <summary>
      /// Scans the device options for valid setup information.
      /// </summary>
      private void ScanDeviceOptions()
      {}

      protected override Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo()
      {
         return null;
      }

      protected override Vmomi.Vm.Device.VirtualDevice BuildDevice()
      {
         // A null device makes the base CreateDeviceSpec skip backing, connection and output steps
         // and return a null spec.
         return null;
      }

      protected override Vmomi.Vm.Device.VirtualDeviceSpec CreateDeviceSpec()
      {
         return base.CreateDeviceSpec();
      }

      protected override Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo()
      {
         return null;
      }

      private global::VpxClient.Common.ControlBinding.IBooleanImpl mAutoAssignSwitch
         = new global::VpxClient.Common.ControlBinding.IBooleanImpl(true);
   }
}
