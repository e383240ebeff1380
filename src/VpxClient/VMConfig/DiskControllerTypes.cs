namespace VpxClient.VMConfig
{
   using System;
   using Vmomi;
   using Vmomi.Vm;
   using Vmomi.Vm.Device;
   using HWzInternals;

   public enum HardwareImages
   {
      Memory = 0,
      CPU,
      USB,
      Audio,
      Floppy,
      CDROM,
      NIC,
      SCSICtlr,
      GenSCSI,
      Parallel,
      Serial,
      Disk,
      Display,
      PCI,
      /// <summary>
      /// USBDev is the last image index; any value added after it would fall outside the image
      /// strip this enum indexes.
      /// </summary>
      USBDev, // Not retrieved from vimWizardImages.bmp. Don't add index beyond USBDev.

      /// <summary>
      /// Default shares Disk's value, so it is an alias rather than a new index and needs no image
      /// of its own.
      /// </summary>
      Default = Disk
   }

   /// <summary>
   /// Removal type for a virtual device card/node.
   /// </summary>
   public enum HardwareRemoveType
   {
      None,
      Remove,
      RemoveDelete,
      RuntimeCheck
   }

   public enum DiskModeSet
   {
      /// <summary>
      /// NoModes is 0 so an unset mode set means no disk modes are offered.
      /// </summary>
      NoModes = 0,
      Modern,
      OldGSX,
      OldESX,
   }
}
