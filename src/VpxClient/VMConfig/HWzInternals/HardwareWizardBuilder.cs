/*
 * Builds the add-hardware wizard from a ConfigEditor. It collects the VM's device options and
 * devices and packs them, with many editor settings, into one VirtualContext. It then creates a
 * page group for each distinct device option type. Each group's device builder receives that
 * shared context and is initialized before the group joins the wizard. HWzPageManagerFactory maps
 * a device option to the page manager for that kind of device and returns null for kinds it does
 * not handle.
 */
using System;

using EvteTo.Vim.Ui.Framework;

using VpxClient.VMConfig.HWzInternals.CdRom;
using VpxClient.VMConfig.HWzInternals.Ethernet;
using VpxClient.VMConfig.HWzInternals.FloppyDisk;
using VpxClient.VMConfig.HWzInternals.ParallelPort;
using VpxClient.VMConfig.HWzInternals.SerialPort;
using VpxClient.VMConfig.HWzInternals.HardDisk;

namespace VpxClient.VMConfig.HWzInternals {

    internal class HardwareWizardBuilder {

        public static HWz CreateHardwareWizard(ConfigEditor parent,
                                               Vmomi.Host.DatastoreBrowser datastoreBrowser) {

            // The wizard gets a VimContext bound to the editor's service before any page group is
            // added.
            HWz hWz = new HWz();

            VimContextImpl vimContext = new VimContextImpl();
            vimContext.Service = parent.VIService;
            hWz.VimContext = (VimContext)vimContext;

            Vmomi.Vm.Device.VirtualDeviceOptionArray virtualDeviceOptions;
            // Without editor options the option array is empty, so the loop below adds no page
            // groups.
            if (null != parent.Options) {
                virtualDeviceOptions = parent.Options.HardwareOptions.VirtualDeviceOption;
            }
            else {
                virtualDeviceOptions = new Vmomi.Vm.Device.VirtualDeviceOptionArray();
            }

            // Devices come from the original config when there is one, otherwise from the option
            // defaults. Without either the device list stays empty.
            int? pciControllerId = null;
            // take pciControllerId from the PCI controller among the existing (or default) devices
            // if there was no controller find, fill pciControllerId with null
            Vmomi.Vm.Device.VirtualDeviceArray devices = new Vmomi.Vm.Device.VirtualDeviceArray();
            // The original config wins over the option defaults even when both exist.
            if(null != parent.OrigConfig) {

                devices = parent.OrigConfig.Hardware.Device;
            }
            else if (null != parent.Options) {

                devices = parent.Options.DefaultDevice;
            }
            // Searches whichever list was chosen. An empty list leaves pciControllerId null.
            Vmomi.Vm.Device.VirtualPCIController pciController = FindPCIController(devices);
            if (null != pciController) {

                pciControllerId = pciController.Key;
            }

            // The power state argument is true for any state other than poweredOff, such as
            // poweredOn. The SCSI argument comes from the editor's limit checker for the SCSI
            // controller option type.
            VirtualContext virtualContext = new VirtualContext(
                                                parent.VIService,
                                                parent.VM,
                                                datastoreBrowser,
                                                parent.OutSpec,
                                                parent.mBmgrSCSI,
                                                parent.mBmgrIDE,
                                                parent.Target,
                                                virtualDeviceOptions,
                                                parent.Options,
                                                parent.Privileges,
                                                (Vmomi.VirtualMachine.PowerState.poweredOff != parent.VMPowerState),
                                                parent.LimitChecker.IsDeviceAllowed(typeof(Vmomi.Vm.Device.VirtualSCSIControllerOption)),
                                                parent.mNextNewDeviceKey,
                                                pciControllerId,
                                                parent.AssignableDvsPortGroupInfo,
                                                parent.VmxDatastore,
                                                parent.IsSdrsDisabledPerVm);

            // Only when the editor is owned by an NWz does the context receive that wizard's vmx
            // storage summary.
            if (parent.Owner is NWz) {
                NWz nWz = (NWz)parent.Owner;

                StorageSummaryInfo vmxStorageSummaryInfo = nWz.GetVmxStorageSummaryInfo();
                virtualContext.SetVmxStorage(vmxStorageSummaryInfo);
            }

            // Add one of each device option by using the type to figure out if we've already bumped in to it
            System.Collections.Hashtable existingDevices = new System.Collections.Hashtable(16);
            // The hashtable keys on exact runtime types, so two subclasses of the Ethernet or USB
            // controller options would each pass it. These flags keep each of those families to
            // one page group.
            bool hadExistingNetworkCardDevice = false;
            bool hadExistingUSBDevice = false;
            // Elements that are null or not device options fail the is test and are skipped.
            foreach (object option in (QuabeVia.ArrayObject)virtualDeviceOptions) {

                // Check to see if the device option is null
                if (option is Vmomi.Vm.Device.VirtualDeviceOption) {

                    Vmomi.Vm.Device.VirtualDeviceOption deviceOption = option as Vmomi.Vm.Device.VirtualDeviceOption;
                    // VirtualHdAudioCardOption is one of VirtualSoundCardOption's subclasse, it shouldn't be show up in HWz
                    if (deviceOption is Vmomi.Vm.Device.VirtualHdAudioCardOption) {

                        // The HD audio option is skipped before its type is recorded, so it never
                        // gets a page group.
                        continue;
                    }

                    Type deviceOptionType = option.GetType();
                    // A repeated option type is ignored. The type is recorded even when one of the
                    // family checks below then skips it.
                    if (! existingDevices.ContainsKey(deviceOptionType)) {

                        // Add the new type to our hashtable
                        existingDevices.Add(deviceOptionType, true);

                        // If we're a network card, check to see if we have the right flavor to add
                        // If we're a USB option, check to see if we've had one.  Otherwise, move on!
                        if ((option is Vmomi.Vm.Device.VirtualEthernetCardOption) && (hadExistingNetworkCardDevice)) {
                            // Do not duplicate network cards!
                            continue;
                        }
                        // The plain and XHCI USB controller options share one flag, so only the
                        // first of them met gets a page group.
                        if (((option is Vmomi.Vm.Device.VirtualUSBControllerOption)||(option is Vmomi.Vm.Device.VirtualUSBXHCIControllerOption)) && (hadExistingUSBDevice)) {
                            // Do not duplicate USB devices!
                            continue;
                        }

                        // Get back the proper container and start hooking the context up
                        DevicePageGroup deviceGroup = DevicePageGroupBuilder.CreatePageGroup(deviceOption, hWz);
                        // The family flags are set even when CreatePageGroup returns null, so a
                        // later option of the same family is still skipped.
                        if(deviceOption is Vmomi.Vm.Device.VirtualEthernetCardOption) {
                            hadExistingNetworkCardDevice = true;
                        }
                        if((deviceOption is Vmomi.Vm.Device.VirtualUSBControllerOption) || (deviceOption is Vmomi.Vm.Device.VirtualUSBXHCIControllerOption)) {
                            hadExistingUSBDevice = true;
                        }

                        // A null group, for an option no page group is built for, is left out of
                        // the wizard.
                        if (null != deviceGroup) {
                            // The context must be attached before Initialize, which runs with the
                            // shared VirtualContext in place.
                            deviceGroup.DeviceBuilder.AttachContext(virtualContext);
                            deviceGroup.DeviceBuilder.Initialize();

                            // Connnect the group to the wizard that holds it
                            hWz.AddPageGroup(deviceGroup);
                        }
                    }
                }
            }

            return hWz;
        }

        /// <summary>
        /// Returns the first PCI controller found in the list, or null when there is none.
        /// </summary>
        private static Vmomi.Vm.Device.VirtualPCIController FindPCIController(
                            Vmomi.Vm.Device.VirtualDeviceArray array) {

            Vmomi.Vm.Device.VirtualPCIController ret = null;

            ret = (Vmomi.Vm.Device.VirtualPCIController) FindDeviceByType(array,
                typeof(Vmomi.Vm.Device.VirtualPCIController));

            return ret;
        }

        /// <summary>
        /// Returns the first device whose type is deviceType or derives from it, and null for a
        /// null array or no match.
        /// </summary>
        private static Vmomi.Vm.Device.VirtualDevice FindDeviceByType(Vmomi.Vm.Device.VirtualDeviceArray array,
                                                          Type deviceType) {
            Vmomi.Vm.Device.VirtualDevice ret = null;
            // deviceType must be VirtualDevice or a subclass of it; debug builds assert this.
            VpxDebug.Assert(typeof(Vmomi.Vm.Device.VirtualDevice).IsAssignableFrom(deviceType));
            if (null != array) {
                foreach (Vmomi.Vm.Device.VirtualDevice virtualDevice in array) {
                    Type thisDeviceType = virtualDevice.GetType();
                    if (deviceType.IsAssignableFrom(thisDeviceType)) {
                        ret = virtualDevice;
                        break;
                    }
                }
            }
            return ret;
        }
    }

    internal class HWzPageManagerFactory {

        /// <summary>
        /// Branches are tested in order, so an option matching several type tests gets the first
        /// matching manager. Both USB controller option types share one manager.
        /// </summary>
        public static HWzPageManager CreatePageManager(
                                        VpxClientCommon.WizardFramework.TocWizard myboss,
                                        Vmomi.Vm.Device.VirtualDeviceOption option) {

            HWzPageManager pageManager;

            if (option is Vmomi.Vm.Device.VirtualCdromOption) {
                pageManager = new CdRom.CdRomWizadPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualEthernetCardOption) {
                pageManager = new Ethernet.EthernetWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualFloppyOption) {
                pageManager = new FloppyDisk.FloppyDiskWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualParallelPortOption) {
                pageManager = new ParallelPort.ParallelPortWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualSerialPortOption) {
                pageManager = new SerialPort.SerialPortWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualSCSIPassthroughOption) {
                pageManager = new Scsi.ScsiDeviceWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualPCIPassthroughOption) {
                pageManager = new Pci.PciDeviceWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualDiskOption) {
                pageManager = new HardDisk.VirtualDiskWizardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualSoundCardOption) {
                pageManager = new SoundCard.SoundCardPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualUSBControllerOption || option is Vmomi.Vm.Device.VirtualUSBXHCIControllerOption) {
                pageManager = new UsbController.UsbControllerPageManager(myboss);
            }
            else if (option is Vmomi.Vm.Device.VirtualUSBOption) {
                pageManager = new UsbDevice.UsbDevicePageManager(myboss);
            }
            else {
                pageManager = null;
                VpxDebug.Assert(false, "Not implemented",
                        "Page manager not implemented");
            }

            return pageManager;
        }

    }
}
