/*
 * Holds the details of one physical client device as a plain object with settable properties. It
 * is either filled field by field or copied from an IPhysicalClientDeviceDetails. The copying
 * constructor also turns the device's numeric USB speed mask into speed names through ToUsbSpeeds.
 */
#region " Using Directives "

using System;
using QuabeVia;
using QuabeVia.Utils;
using EvteToRemoteConsoleTypeLib;
using VmomiSupport;
using Vmomi.Vm;
using VpxClientCommon.Util;

#endregion " Using Directives "

namespace VpxClient.Common
{
    public class VmrcClientDeviceDetails
    {
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }
        public VMRC_DeviceType Type
        {
            get { return mType; }
            set { mType = value; }
        }
        public VMRC_DeviceState State
        {
            get { return mState; }
            set {  mState = value; }
        }
        public bool ConnectedByMe
        {
            get { return mConnectedByMe; }
            set { mConnectedByMe = value; }
        }
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        public string Path
        {
            get { return mPath; }
            set { mPath = value; }
        }
        public uint UsbFamilies
        {
            get { return mUsbFamilies; }
            set { mUsbFamilies = value; }
        }
        public bool UsbSharable
        {
            get {  return mUsbSharable; }
            set { mUsbSharable = value; }
        }
        public StringArray UsbSpeeds
        {
            get { return mUsbSpeeds; }
            set { mUsbSpeeds = value; }
        }

        /// <summary>
        /// Defaults below are what a property returns if it is never set, or if the copying
        /// constructor failed before reaching that field.
        /// </summary>
        private string mKey = string.Empty;
        private VMRC_DeviceType mType = 0;
        private VMRC_DeviceState mState = 0;
        private bool mConnectedByMe = false;
        private string mName = string.Empty;
        private string mPath = string.Empty;
        private uint mUsbFamilies = 2;
        private bool mUsbSharable = false;
        /// <summary>
        /// Starts with no speed names until one is assigned or computed from a mask.
        /// </summary>
        private StringArray mUsbSpeeds = new StringArray(0);

        public VmrcClientDeviceDetails()
        {
        }

        /// <summary>
        /// Copies fields in order; if reading one throws, the exception is logged, fields already
        /// copied keep their new values and the rest keep their defaults.
        /// </summary>
        public VmrcClientDeviceDetails( IPhysicalClientDeviceDetails deviceDetails )
        {
            try
            {
                mKey = deviceDetails.key;
                mType = deviceDetails.type;
                mState = deviceDetails.state;
                mConnectedByMe = deviceDetails.connectedByMe;
                mName = deviceDetails.name;
                mPath = deviceDetails.path;
                mUsbFamilies = deviceDetails.usbFamilies;
                mUsbSharable = deviceDetails.usbSharable;
                mUsbSpeeds = ToUsbSpeeds(deviceDetails.usbSpeeds);
            }
            catch( Exception e )
            {
                Log.Trace( "VmrcClientDeviceDetails was called with invalid argument" );
                Log.Trace( e );
            }
        }

        /// <summary>
        /// Each of the low four bits adds one speed name, in order from slowest to fastest; for
        /// example, a mask of 6 (bits 2 and 4) gives full and high. Higher bits are ignored, and a
        /// mask of 0 gives an empty array.
        /// </summary>
        public static StringArray ToUsbSpeeds(uint speedMask)
        {
            StringArray speeds = new StringArray(1);
      
            // Bit 1 is low speed, bit 2 full, bit 4 high and bit 8 superSpeed.
            if ((speedMask & 1u) > 0)
            {
                speeds.Append(VpxClient.VMConfig.ConfigHelpers.StringifyEnum(Vmomi.Vm.UsbInfo.Speed.low));
            }

            if ((speedMask & 2u) > 0)
            {
                speeds.Append(VpxClient.VMConfig.ConfigHelpers.StringifyEnum(Vmomi.Vm.UsbInfo.Speed.full));   
            }

            if ((speedMask & 4u) > 0)
            {
                speeds.Append(VpxClient.VMConfig.ConfigHelpers.StringifyEnum(Vmomi.Vm.UsbInfo.Speed.high));
            }

            if ((speedMask & 8u) > 0)
            {
                speeds.Append(VpxClient.VMConfig.ConfigHelpers.StringifyEnum(Vmomi.Vm.UsbInfo.Speed.superSpeed));
            }
            return speeds;
        }
    }
}
