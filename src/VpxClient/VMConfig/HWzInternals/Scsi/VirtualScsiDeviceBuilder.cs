/*
 * Builds a SCSI passthrough device on the SCSI bus. Initialize fills a selection of host SCSI
 * devices wrapped in ScsiDeviceInfoItem, whose label comes from a localized format chosen by SCSI
 * class. CanBuildDevice stores the BusLogic controller option and compares existing passthrough
 * devices against its limit. The build overrides use that stored option and the selected item to
 * create the device, its connect info and its backing.
 */
using System;
using System.Collections;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.Scsi
{
    internal class VirtualScsiDeviceBuilder : BusDeviceBuilder
    {
        /// <summary>
        /// Set by CanBuildDevice and passed to BuildConnectInfo, so CanBuildDevice needs to run
        /// first.
        /// </summary>
        Vmomi.Vm.Device.VirtualBusLogicControllerOption mVirtualBusLogicControllerOption;

        SimpleSingleSelection mScsiDevices = new SimpleSingleSelection(typeof(ScsiDeviceInfoItem));

        public VirtualScsiDeviceBuilder() 
        {
            // Sets the bus in the constructor so the BusDeviceBuilder base treats this builder as
            // SCSI.
            Bus = BusDeviceBuilder.Buses.SCSI;
        }

        public override void Initialize()
        {
            base.Initialize();
            BuildScsiDevices();
        }

        public override bool CanBuildDevice()
        {
            ICollection deviceList = VirtualContext.GetDeviceOptions( typeof(Vmomi.Vm.Device.VirtualBusLogicControllerOption) );


            // There should be 1 SCSI device.
            // And it should support SCSI passthrough
            // But we may not have one..
            //
            VpxDebug.Assert( 1 == deviceList.Count );

            // With several options the last one wins; with none, the field keeps its earlier
            // value.
            foreach (Vmomi.Vm.Device.VirtualBusLogicControllerOption option in deviceList)
            {
                mVirtualBusLogicControllerOption = option;
            }
            VirtualDeviceOption = mVirtualBusLogicControllerOption;

            VpxDebug.Assert(null != mVirtualBusLogicControllerOption);
            // A missing option, or an option with no NumSCSIPassthrough, lets the device be built
            // with no limit check.
            if (null == mVirtualBusLogicControllerOption)
            {
                return true;
            }
            
            Vmomi.Option.IntOption numScsiPassthrough = mVirtualBusLogicControllerOption.NumSCSIPassthrough;
            if (null == numScsiPassthrough)
            {
                return true;
            }

            int existingFloppies = VirtualContext.GetDeviceCount(typeof(Vmomi.Vm.Device.VirtualSCSIPassthrough));

            int maxFloppies = numScsiPassthrough.Max;

            // Example: Max 2 with 2 existing passthrough devices gives false, and 1 existing gives
            // true.
            return (existingFloppies < maxFloppies);
        }


        public ISingleSelection GetDevices()
        {
            return mScsiDevices;
        }

        void BuildScsiDevices()
        {
            // Clearing first means a repeated Initialize rebuilds the list instead of appending
            // duplicates.
            mScsiDevices.Clear();
            ICollection lList = GetDeviceInfos  (typeof(Vmomi.Vm.ScsiPassthroughInfo));
            foreach (Vmomi.Vm.ScsiPassthroughInfo scsiInfo in lList)
            {
                mScsiDevices.Add(new ScsiDeviceInfoItem(scsiInfo));
            }
        }

        /// <summary>
        /// Returns the selected device's physical unit number, or -1 when nothing is selected.
        /// </summary>
        public int GetSelectedPhysicalUnit()
        {
            ScsiDeviceInfoItem item = GetDevices().SelectedItem as ScsiDeviceInfoItem;
            if (null != item)
            {
                return item.PhysicalUnitNumber;
            }

            return -1;
        }

        override protected Vmomi.Vm.Device.VirtualDevice BuildDevice()
        {
            int existingSCSIPassths = VirtualContext.GetDeviceCount(typeof(Vmomi.Vm.Device.VirtualSCSIPassthrough));
            Vmomi.Vm.Device.VirtualSCSIPassthrough scsiDev = Vmomi.Vm.Device.VirtualSCSIPassthrough.NewInstance();
            AssignDeviceKey(scsiDev);
            return scsiDev;
        }

        override protected Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo()
        {
            Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo backingInfo = Vmomi.Vm.Device.VirtualSCSIPassthrough.DeviceBackingInfo.NewInstance();

            ScsiDeviceInfoItem item = GetDevices().SelectedItem as ScsiDeviceInfoItem;
            VpxDebug.Assert(null != item);
            // Selected device
            if (null != item)
            {
                Vmomi.Vm.ScsiPassthroughInfo info = item.ScsiPassthroughInfo;
                // Casts the info to TargetInfo to read its Name; with no selection, the backing is
                // returned without a device name.
                backingInfo.DeviceName = ((Vmomi.Vm.TargetInfo)info).Name;
            }
            return backingInfo;
        }

        override protected Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo()
        {
            return BuildConnectInfo(mVirtualBusLogicControllerOption);
        }

        #region ScsiDeviceInfoItem

        /// <summary>
        /// Wraps a host SCSI passthrough info so the combo box and summary can show a readable
        /// label.
        /// </summary>
        private class ScsiDeviceInfoItem
        {
            Vmomi.Vm.ScsiPassthroughInfo mScsiPassthroughInfo;
            string mDisplayName = string.Empty;
            /// <summary>
            /// Returned only when the wrapped info is null.
            /// </summary>
            int mPhysicalUnitNumber = -1;

            public ScsiDeviceInfoItem(Vmomi.Vm.ScsiPassthroughInfo info)
            { 
                mScsiPassthroughInfo = info;
                BuildDisplayName();
            }

            public int PhysicalUnitNumber
            {
                get 
                { 
                    if (null != mScsiPassthroughInfo)
                    {
                        return mScsiPassthroughInfo.PhysicalUnitNumber;
                    }
                    return mPhysicalUnitNumber;
                }
            }

            void BuildDisplayName()
            {
                if (null != mScsiPassthroughInfo)
                {
                    // The resource key is the fixed prefix plus the ScsiClass_ value, and Vendor
                    // fills the format's first slot. With null info, DisplayName stays empty.
                    mDisplayName = String.Format(VpxClient.Common.Localization.Resource.GetString("hardware.passthroughSCSI.SCSIDevicevar" + mScsiPassthroughInfo.ScsiClass_), mScsiPassthroughInfo.Vendor);
                }
            }

            public Vmomi.Vm.ScsiPassthroughInfo ScsiPassthroughInfo
            {
                get { return mScsiPassthroughInfo; }
            }
            public string DisplayName
            {
                get { return mDisplayName; }
            }

            /// <summary>
            /// Lets the combo box and the summary show the display name.
            /// </summary>
            public override string ToString()
            {
                return DisplayName;
            }
        }

        #endregion ScsiDeviceInfoItem

    
    }

}
