/*
 * Builds a PCI passthrough device for the add-hardware wizard. Initialize fills a single-selection
 * list of host PCI devices for a page to bind to. CanBuildDevice stores the PCI controller option
 * and checks the passthrough limit. The build overrides then create the device, take its connect
 * info from that stored option and fill its backing from the selected list item. BuildConnectInfo
 * reads the option that CanBuildDevice stores, so CanBuildDevice needs to run first.
 */
using System.Collections;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.Pci
{
    internal class VirtualPciDeviceBuilder : VirtualDeviceBuilder
    {
        /// <summary>
        /// Controller option last seen by CanBuildDevice; it stays null until that method finds
        /// one.
        /// </summary>
        Vmomi.Vm.Device.VirtualPCIControllerOption mPciControllerOption;
        /// <summary>
        /// Wraps each host PCI passthrough info in a PciDeviceInfoItem; its SelectedItem is what
        /// BuildBackingInfo reads.
        /// </summary>
        SimpleSingleSelection mPciDevices = new VpxClient.Common.ControlBinding.SimpleSingleSelection(typeof(PciDeviceInfoItem));

        public VirtualPciDeviceBuilder() 
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            BuildPciDevices();
        }

        public override bool CanBuildDevice()
        {
            bool canBuild = true;
            ICollection deviceList = VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualPCIControllerOption));

            // When several options come back the loop keeps the last one; when none come back the
            // field keeps its earlier value.
            foreach (Vmomi.Vm.Device.VirtualPCIControllerOption option in deviceList)
            {
                mPciControllerOption = option;
            }
            VirtualDeviceOption = mPciControllerOption;

            if (mPciControllerOption != null)
            {
                Vmomi.Option.IntOption numPciPassthrough = mPciControllerOption.NumPCIPassthroughDevices;
                // With no controller option or no passthrough limit, building is allowed. Example:
                // Max 6 with 6 existing gives false, and 5 existing gives true.
                if (numPciPassthrough != null)
                {
                    int existingFloppies = VirtualContext.GetDeviceCount(typeof(Vmomi.Vm.Device.VirtualPCIPassthrough));
                    int maxFloppies = numPciPassthrough.Max;
                    canBuild = existingFloppies < maxFloppies;
                }
            }
            return canBuild;
         }

        override protected Vmomi.Vm.Device.VirtualDevice BuildDevice()
        {
            Vmomi.Vm.Device.VirtualPCIPassthrough pciPt = Vmomi.Vm.Device.VirtualPCIPassthrough.NewInstance();
            AssignDeviceKey(pciPt);
            return pciPt;
        }

        override protected Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo()
        {
            return BuildConnectInfo(mPciControllerOption);
        }

        override protected Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo()
        {
            Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo backingInfo = new Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo();
            
            // Selected device
            PciDeviceInfoItem item = GetDevices().SelectedItem as PciDeviceInfoItem;
            // A selected item is required here, because item is dereferenced right after this
            // debug-only check.
            VpxDebug.Assert(null != item);
            Vmomi.Vm.PciPassthroughInfo info = item.PciPassthroughInfo;
            Vmomi.Host.PciDevice hostPciDevice = info.PciDevice;

            // Backing Info
            backingInfo.SystemId = info.SystemId;
            backingInfo.DeviceName = hostPciDevice.DeviceName;
            // Formats DeviceId as lowercase hex with no padding, so 4341 becomes "10f5".
            backingInfo.DeviceId = hostPciDevice.DeviceId.ToString("x");
            backingInfo.Id = hostPciDevice.Id;
            backingInfo.VendorId = hostPciDevice.VendorId;
            return backingInfo;
        }

        private void BuildPciDevices()
        {
            // Clearing first means a repeated Initialize rebuilds the list instead of appending
            // duplicates.
            mPciDevices.Clear();
            ICollection lList = GetDeviceInfos(typeof(Vmomi.Vm.PciPassthroughInfo));
            foreach (Vmomi.Vm.PciPassthroughInfo pciInfo in lList)
            {
                mPciDevices.Add(new PciDeviceInfoItem(pciInfo));
            }
        }


        public ISingleSelection GetDevices()
        {
            return mPciDevices;
        }

    }
}
