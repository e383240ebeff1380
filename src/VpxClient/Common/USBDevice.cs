/*
 * Presents a USB device as IConnectableDevice from one of two sources: client-side device details,
 * or a VirtualUSB taken from the virtual machine's hardware. Both constructors fill the label, key
 * and speed fields, which are readonly and do not change afterwards. Fields that the chosen source
 * does not supply stay null.
 */
namespace VpxClient.Common
{
   using System;
   using QuabeVia;
   using Vmomi.Vm.Device;

   public class USBDevice : IConnectableDevice
   {
      public Vmomi.Vm.Device.VirtualUSB Device
      {
         get
         {
            return mUSB;
         }
      }

      public QuabeVia.StringArray Speed
      {
         get
         {
            return mSpeed;
         }
      }

      public string InfoLabel
      {
         get
         {
            return mInfoLabel;
         }
      }

      public string Key
      {
         get
         {
            return mKey;
         }
      }

      public bool Connected
      {
         get
         {
            // A device built from client details has no VirtualUSB, so it counts as disconnected.
            if (null == mUSB)
            {
               return false;
            }

            return mUSB.Connected;
         }
      }

      public Vmomi.Vm.Device.VirtualDevice.BackingInfo Backing
      {
         get
         {
            // Without a remote-client backing, a fresh empty one is returned on each read instead
            // of null.
            return mBacking ?? Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo.NewInstance();
         }
      }

      public string UnitNumber
      {
         get
         {
            // Both identity properties return the key, which for a VirtualUSB is its backing's
            // device name.
            return mKey;
         }
      }

      public VmrcClientDeviceDetails ClientDeviceDetails
      {
         get
         {
            return mClientDeviceDetails;
         }
      }

      public USBDevice(VmrcClientDeviceDetails usbDetails)
      {
         if (null == usbDetails)
         {
            throw new ArgumentNullException("usbDetails");
         }

         mClientDeviceDetails = usbDetails;
         mKey = mClientDeviceDetails.Key;
         mInfoLabel = mClientDeviceDetails.Name;
         mSpeed = mClientDeviceDetails.UsbSpeeds;
      }

      public USBDevice(VirtualUSB vUsb)
      {
         if (null == vUsb)
         {
            throw new ArgumentNullException("vUsb");
         }

         mUSB = vUsb;
         mInfoLabel = mUSB.DeviceInfo.Summary;
         mSpeed = mUSB.Speed;

         // Only a remote-client backing supplies the key. For any other backing, mKey and mBacking
         // stay null and a debug assert fires.
         if (mUSB.Backing is VirtualUSB.RemoteClientBackingInfo)
         {
            mBacking = mUSB.Backing as VirtualUSB.RemoteClientBackingInfo;
            mKey = mBacking.DeviceName;
         }
         else
         {
            VpxDebug.Assert(false, "It is expected a client USB device with valid backing.");
         }
      }

      /// <summary>
      /// Returns the label, which is the details' Name or the device's summary.
      /// </summary>
      public override string ToString()
      {
         return mInfoLabel;
      }

      private readonly VirtualUSB mUSB;
      private readonly StringArray mSpeed;
      private readonly string mInfoLabel;
      private readonly string mKey;
      private readonly VirtualUSB.RemoteClientBackingInfo mBacking;
      private readonly VmrcClientDeviceDetails mClientDeviceDetails;
   }
}
