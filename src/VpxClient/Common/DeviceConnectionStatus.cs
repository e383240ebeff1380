/*
 * Declares device connection types: a change callback, the lifecycle status, the connection source
 * and device kind enums, and a read-only view of a connectable device.
 */
namespace VpxClient.Common
{
   /// <summary>
   /// Carries the new connected flag with the VM and the device key.
   /// </summary>
   public delegate void ClientDeviceConnectionStateChangedHandler(bool connected, Vmomi.VirtualMachine vm, string key);

   public enum DeviceConnectionStatus
   {
      /// <summary>
      /// UNKNOWN is 0, so it is the default value.
      /// </summary>
      UNKNOWN,
      CONNECTING,
      CONNECTED,
      DISCONNECTING,
      DISCONNECTED
   }

   public enum DeviceConnectionType
   {
      CLIENT_DRIVE,
      CLIENT_AUTO_DETECT,
      CLIENT_IMAGE,
      HOST_DEVICE,
      DATASTORE_IMAGE,
      LIBRARY_IMAGE,
      CLIENT_USB
   }

   public enum DeviceType
   {
      FLOPPY,
      CDDVD,
      USB
   }

   public interface IConnectableDevice
   {
      string InfoLabel { get; }
      string Key { get; }
      bool Connected { get; }
      Vmomi.Vm.Device.VirtualDevice.BackingInfo Backing { get; }
      string UnitNumber { get; }
   }
}
