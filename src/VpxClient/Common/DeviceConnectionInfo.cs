/*
 * Carries what is needed to connect a virtual machine's device: the device type, connection type
 * and virtual machine are fixed at construction, while the target device and an untyped details
 * object can be replaced later. CDDVDConnectionDetails holds two support flags, both off by
 * default, and a path.
 */
using System;
using Vmomi;

namespace VpxClient.Common
{
    public class CDDVDConnectionDetails
    {
        //флаги, которые описывают поддерживаемые устройством методы соединения
        public bool SupportPassThrough = false;
        public bool SupportLegacy = false;

        /// <summary>
        /// Starts as an empty string rather than null, so readers need no null check before using
        /// it.
        /// </summary>
        public string PathToConnectTo = String.Empty;
    }

    public class DeviceConnectionInfo
    {
        private DeviceType mDeviceType;
        private DeviceConnectionType mDeviceConnectionType;
        /// <summary>
        /// Typed as Object, so callers must cast it; nothing here checks what kind of object is
        /// stored.
        /// </summary>
        private Object mConnectionDetails;
        private IConnectableDevice mVMDevice;           //Устройство которое требуется подключить
        private VirtualMachine mVirtualMachine;

        /// <summary>
        /// Arguments are stored as given, with no null checks.
        /// </summary>
        public DeviceConnectionInfo(DeviceType deviceType, DeviceConnectionType deviceConnectionType, VirtualMachine virtualMachine, IConnectableDevice VmDevice, Object connectionDetails)
        {
            mDeviceType = deviceType;
            mDeviceConnectionType = deviceConnectionType;
            mVirtualMachine = virtualMachine;
            mVMDevice = VmDevice;

            mConnectionDetails = connectionDetails;
        }

        #region Свойства

        public DeviceType TypeOfDevice
        {
            get { return mDeviceType; }
        }

        public DeviceConnectionType ConnectionTypeOfDevice
        {
            get { return mDeviceConnectionType; }
        }

        public Object ConnectionDetails
        {
            get { return mConnectionDetails; }
            set { mConnectionDetails = value; }
        }

        public IConnectableDevice VMDeviceToBeConnected
        {
            get { return mVMDevice; }
            set { mVMDevice = value; }
        }

        public VirtualMachine VirtualMachineEntity
        {
            get { return mVirtualMachine; }
        }

        #endregion
    }
}
