using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Factory for the device builders used by the hardware wizard.
   /// </summary>
   internal class VirtualDeviceBuilders
   {
      /// <summary>
      /// Create an appropriate device builder as required,
      /// based on the option device type supplied to us.
      /// </summary>
      public static VirtualDeviceBuilder CreateBuilder (VirtualDeviceOption option)
      {
         // Null comes back for deprecated options and for option types with no branch, so callers
         // must check the result.
         VirtualDeviceBuilder builder = null;

         // If a device has been tagged as deprecated, we don't permit
         // it to be re-added (since it is no longer supported by the host.)
         if (option.Deprecated == false) {
            // `is` also matches derived option types, so any option derived from a listed type
            // takes that branch. The first matching branch wins, so keep more specific types above
            // their bases.
            if (option is VirtualCdromOption) {
               builder = new VpxClient.VMConfig.HWzInternals.CdRom.VirtualCdRomBuilder ();
            } else if (option is VirtualEthernetCardOption) {
               builder = new VpxClient.VMConfig.HWzInternals.Ethernet.VirtualEthernetBuilder ();
            } else if (option is VirtualFloppyOption) {
               builder = new VpxClient.VMConfig.HWzInternals.FloppyDisk.VirtualFloppyBuilder ();
            } else if (option is VirtualParallelPortOption) {
               builder = new VpxClient.VMConfig.HWzInternals.ParallelPort.VirtualParallelPortBuilder ();
            } else if (option is VirtualSerialPortOption) {
               builder = new VpxClient.VMConfig.HWzInternals.SerialPort.VirtualSerialPortBuilder ();
            } else if (option is VirtualSCSIPassthroughOption) {
               builder = new VpxClient.VMConfig.HWzInternals.Scsi.VirtualScsiDeviceBuilder ();
            } else if (option is VirtualPCIPassthroughOption) {
               builder = new VpxClient.VMConfig.HWzInternals.Pci.VirtualPciDeviceBuilder ();
            } else if (option is VirtualDiskOption) {
               builder = new VpxClient.VMConfig.HWzInternals.HardDisk.VirtualDiskBuilder ();
            } else if (option is VirtualSoundCardOption) {
               builder = new VpxClient.VMConfig.HWzInternals.SoundCard.SoundCardBuilder();
            } else if (option is VirtualUSBControllerOption
                || option is VirtualUSBXHCIControllerOption) {
               builder = new VpxClient.VMConfig.HWzInternals.UsbController.UsbControllerBuilder ();
            } else if (option is VirtualUSBOption) {
               builder = new VpxClient.VMConfig.HWzInternals.UsbDevice.UsbDeviceBuilder ();
            }
         }

         return builder;
      }
   }

}
