/*
 * Adapts a VirtualDevice to IConnectableDevice. It reads the label, key, backing and unit number
 * from the wrapped device on every access, and an explicit cast returns the wrapped device.
 */
namespace VpxClient.Common {
   using Vmomi.Vm.Device;

   public class ConnectableVirtualDevice : IConnectableDevice {
      public string InfoLabel {
         get { return mDevice.DeviceInfo.Label; }
      }

      public string Key {
         get { return mDevice.Key.ToString(); }
      }

      /// <summary>
      /// A device with no Connectable info is reported as not connected.
      /// </summary>
      public bool Connected {
         get { return (mDevice.Connectable != null) && mDevice.Connectable.Connected; }
      }

      public VirtualDevice.BackingInfo Backing {
         get { return mDevice.Backing; }
      }

      public string UnitNumber {
         get { return mDevice.UnitNumber.ToString(); }
      }

      public ConnectableVirtualDevice(VirtualDevice device) {
         VpxDebug.Assert(null != device);

         mDevice = device;
      }

      public static explicit operator VirtualDevice(ConnectableVirtualDevice device) {
         return device.mDevice;
      }

      private VirtualDevice mDevice;
   }
}
