/*
 * Reads a virtual machine environment's default hardware config options and caches which CD-ROM,
 * floppy, USB and disk backings it offers, so callers can pick a backing for a new device. An
 * Initialize call must run first. It walks the device options, and each private handler checks an
 * option's type and stores any backing options it finds in the fields. Until then every getter
 * returns null, false or 0. The Get methods then turn the cached options into new BackingInfo
 * objects in a fixed order of preference, and ConfigureCdBacking maps an install media type to the
 * matching client file backing.
 */
using System;
using GOSInstall = VpxClient.GOSInstall;

namespace VpxClient.Common
{
   public class DeviceBackingHelper
   {
      /// <summary>
      /// Connection and disk flags. The disk flags are only ever set to true, so they accumulate
      /// across Initialize calls on the same instance.
      /// </summary>
      private bool                                                    mAllowGuestControlCd          = false;
      private bool                                                    mAllowGuestControlFloppy      = false;
      private bool                                                    mSupportIdeDisk               = false;
      private bool                                                    mSupportSCSIDisk              = false;
      /// <summary>
      /// Backing options cached from the last parse, handed out by the Is... properties. A non-null
      /// field means the environment offers that backing kind.
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.
         RemotePassthroughBackingOption                               mCD_remotept        = null;
      private Vmomi.Vm.Device.VirtualCdromOption.
         RemoteAtapiBackingOption                                     mCD_remote          = null;
      private Vmomi.Vm.Device.VirtualCdromOption.
         PassthroughBackingOption                                     mCD_passthru        = null;
      private Vmomi.Vm.Device.VirtualCdromOption.
         AtapiBackingOption                                           mCD_atapi           = null;
      private Vmomi.Vm.Device.VirtualCdromOption.
         IsoBackingOption                                             mCD_iso             = null;
      private Vmomi.Vm.Device.VirtualFloppyOption.
         RemoteDeviceBackingOption                                    mFlop_remote        = null;
      private Vmomi.Vm.Device.VirtualFloppyOption.
         DeviceBackingOption                                          mFlop_device        = null;
      private Vmomi.Vm.Device.VirtualFloppyOption.
         ImageBackingOption                                           mFlop_image         = null;
      private Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption              mUsb_remote         = null;
      /// <summary>
      /// Device limit taken from a USB controller option. It stays 0 if no such option was seen.
      /// </summary>
      private int                                                     mUsb_MaxNumDevices = 0;

      // public interface
      public Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption IsRemotePassthrough { get { return mCD_remotept; } }
      /// <summary>
      /// Each getter here, and the one above, returns the cached option object itself rather than a
      /// BackingInfo. Callers test for null to learn whether the backing is offered.
      /// </summary>
      public Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption IsRemoteAtapi { get { return mCD_remote; } }
      public Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption IsPassthrough { get { return mCD_passthru; } }
      public Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption IsAtapi       { get { return mCD_atapi; } }
      public Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption IsDatastore     { get { return mCD_iso; } }
      public Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption IsRemoteFloppy { get { return mFlop_remote; } }
      public Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption IsFloppy    { get { return mFlop_device; } }
      public Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption IsRemoteUsb { get { return mUsb_remote; } }
      /// <summary>
      /// Zero means either no USB controller option was parsed or Initialize has not run.
      /// </summary>
      public int MaxNumUSBDevices { get { return mUsb_MaxNumDevices; } }

      /// <summary>
      /// The floppy image option is exposed here but is not consulted by GetAvailableFloppyBacking.
      /// </summary>
      public Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption IsDatastoreFloppy { get { return mFlop_image; } }

      // controls overrides
      public bool AllowGuestControlCd { get { return mAllowGuestControlCd; } }
      /// <summary>
      /// The guest control flags take the AllowGuestControl default of the last matching CD or
      /// floppy option. The disk flags record whether any disk option named an IDE or SCSI
      /// controller.
      /// </summary>
      public bool AllowGuestControlFloppy { get { return mAllowGuestControlFloppy; } }
      public bool SupportIDEDisk { get { return mSupportIdeDisk; } }
      public bool SupportSCSIDisk { get { return mSupportSCSIDisk; } }

      /// <summary>
      /// True when GetCorrectCdBacking can build a backing for the media type. HostISO is answered
      /// without looking at any cached option, so for that type this always returns true.
      /// </summary>
      public bool IsSupportedBacking(GOSInstall.EasyInstallMedia.MediaType type)
      {
         return GetCorrectCdBacking(type) != null;
      }

      /// <summary>
      /// Builds a fresh BackingInfo for the media type from the cached CD options, preferring
      /// passthrough over ATAPI in both the client and host cases. Example: for ClientISO with only
      /// the remote ATAPI option cached, the first test fails and a new RemoteAtapiBackingInfo is
      /// returned. With neither remote option cached, the case breaks out and the method returns
      /// null.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDevice.BackingInfo GetCorrectCdBacking(GOSInstall.EasyInstallMedia.MediaType type)
      {
         switch (type)
         {
            case GOSInstall.EasyInstallMedia.MediaType.ClientCD:
            case GOSInstall.EasyInstallMedia.MediaType.ClientISO:
               if (mCD_remotept != null)
                  return Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo.NewInstance();
               if (mCD_remote != null)
                  return Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo.NewInstance();
               // Leaving the switch here means no suitable option was cached, which ends in the
               // null return below.
               break;
            case GOSInstall.EasyInstallMedia.MediaType.HostCD:
               if (mCD_passthru != null)
                  return Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo.NewInstance();
               if (mCD_atapi != null)
                  return Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo.NewInstance();
               break;
            case GOSInstall.EasyInstallMedia.MediaType.HostISO:
               // Returned unconditionally, whether or not an ISO backing option was parsed.
               return Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo.NewInstance();
            default:
               // An unknown media type trips the debug assert, then falls through to the null
               // return.
               VpxDebug.Assert(false);
               break;
         }
         return null;
      }

      // Returns a backing for any device type that the user has access to, null if no such device backing is
      // available at all.
      public Vmomi.Vm.Device.VirtualDevice.BackingInfo GetAvailableCdBacking()
      {
         // Remote has the highest precedence since it caters to the need of 
         // ClientApp
         if (mCD_remotept != null)
            return Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo.NewInstance();
         // The order of these tests sets the precedence: remote passthrough, remote ATAPI, host
         // passthrough, then host ATAPI. An ISO backing is never returned here.
         if (mCD_remote != null)
            return Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo.NewInstance();
         if (mCD_passthru != null)
            return Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo.NewInstance();
         if (mCD_atapi != null)
            return Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo.NewInstance();
         return null;
      }

      /// <summary>
      /// Follows the same pattern as the CD version: the remote device first, then the host device,
      /// and null if neither is cached. The image option is not considered.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDevice.BackingInfo GetAvailableFloppyBacking()
      {
         if (mFlop_remote != null)
            return Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo.NewInstance();
         if (mFlop_device != null)
            return Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo.NewInstance();
         return null;
      }

      // Allow the test of whether media that is being created is matching backing for this cd device backing.
      public static bool ConfigureCdBacking(Vmomi.Vm.Device.VirtualCdrom cd, GOSInstall.EasyInstallMedia.MediaType type, ref ClientDeviceManager.FileBacking backing)
      {
         // Assert that whatever media type is requested is supported by the device otherwise we
         // would have never got the backing.
         if (cd != null)
         {
            // The four tests are independent, but type holds one value, so at most one of them
            // assigns backing. A type outside these four leaves backing unchanged and still
            // returns true. Each assert pairs the media type with the BackingInfo classes that
            // GetCorrectCdBacking builds for it.
            if (type == GOSInstall.EasyInstallMedia.MediaType.ClientISO)
            {
               VpxDebug.Assert(cd.Backing is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo || cd.Backing is Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo);
               // Both ISO types map to Image and both CD types map to ClientDrive. For example,
               // ClientISO and HostISO give the same result and differ only in the asserted
               // backing class.
               backing = ClientDeviceManager.FileBacking.Image;
            }
            if (type == GOSInstall.EasyInstallMedia.MediaType.ClientCD)
            {
               VpxDebug.Assert(cd.Backing is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo || cd.Backing is Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo);
               backing = ClientDeviceManager.FileBacking.ClientDrive;
            }
            if (type == GOSInstall.EasyInstallMedia.MediaType.HostISO)
            {
               VpxDebug.Assert(cd.Backing is Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo);
               backing = ClientDeviceManager.FileBacking.Image;
            }
            if (type == GOSInstall.EasyInstallMedia.MediaType.HostCD)
            {
               VpxDebug.Assert(cd.Backing is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo || cd.Backing is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo);
               backing = ClientDeviceManager.FileBacking.ClientDrive;
            }
            return true;
         }
         // A null cd leaves backing untouched and reports false.
         return false;
      }

      /// <summary>
      /// Selects which device kinds the envBrowser overload of InitializeDeviceConfigOptions
      /// parses. Only All also sets the disk flags.
      /// </summary>
      public enum InitType
      {
         All,
         CdRom,
         Floppy,
         Usb
      };

      /// <summary>
      /// Queries the environment's default config option, passing null for both arguments, then
      /// dispatches on type. The CdRom case, like All, only looks at CD options attached to an IDE
      /// controller.
      /// </summary>
      public void InitializeDeviceConfigOptions(Vmomi.EnvironmentBrowser envBrowser, InitType type)
      {
         VpxDebug.Assert(envBrowser != null);
         // Get the default configoptions for the environment
         Vmomi.Vm.ConfigOption defaultOpts = envBrowser.QueryConfigOption(null, null);

         switch(type)
         {
            case InitType.All:
               InitializeDeviceConfigOptions(defaultOpts);
               break;
            case InitType.CdRom:
               InitializeCdRomConfigOptions(defaultOpts, typeof(Vmomi.Vm.Device.VirtualIDEController));
               break;
            case InitType.Floppy:
               InitializeFloppyConfigOptions(defaultOpts);
               break;
            case InitType.Usb:
               InitializeUsbConfigOptions(defaultOpts);
               break;
            default:
               VpxDebug.Assert(false);
               break;
         }
      }

      private void InitializeUsbConfigOptions(Vmomi.Vm.ConfigOption options)
      {
         VpxDebug.Assert(options != null);
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in options.HardwareOptions.VirtualDeviceOption)
         {
            InitializeUsbConfigOptions(opt);
         }
      }

      /// <summary>
      /// Handles two kinds of option. For a USB device option, its last RemoteClientBackingOption
      /// becomes mUsb_remote. For a USB or XHCI controller option, its Devices.Max becomes the
      /// device limit. When both controller kinds are listed, the one met later wins.
      /// </summary>
      private void InitializeUsbConfigOptions(Vmomi.Vm.Device.VirtualDeviceOption opt)
      {
         VpxDebug.Assert(opt != null);
         if (opt is Vmomi.Vm.Device.VirtualUSBOption)
         {
           // Cleared first so that a USB option without a remote client backing leaves the field
           // null.
           mUsb_remote = null;
           foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backing in ((Vmomi.Vm.Device.VirtualUSBOption)opt).BackingOption_)
           {
              // get Remote Client Backing device
              if (backing is Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption)
              {
                 mUsb_remote = backing as Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption;
              }
           }
         }

         if(opt is Vmomi.Vm.Device.VirtualUSBControllerOption || opt is Vmomi.Vm.Device.VirtualUSBXHCIControllerOption)
         {
            // Both controller option types are read through the VirtualControllerOption base
            // class.
            mUsb_MaxNumDevices = ((Vmomi.Vm.Device.VirtualControllerOption)opt).Devices.Max;
         }
      }

      /// <summary>
      /// Makes a single pass over the device options. Each handler tests the option type itself, so
      /// an option none of them recognises is ignored. CD options are again limited to IDE
      /// controllers.
      /// </summary>
      public void InitializeDeviceConfigOptions(Vmomi.Vm.ConfigOption options)
      {
         VpxDebug.Assert(options != null);
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in options.HardwareOptions.VirtualDeviceOption)
         {
            // CDROM
            InitializeCdRomConfigOptions(opt, typeof(Vmomi.Vm.Device.VirtualIDEController));
            // Floppy
            InitializeFloppyConfigOptions(opt);
            // Disk
            InitializeDiskConfigOptions(opt);
            // Usb
            InitializeUsbConfigOptions(opt);
         }
      }

      /// <summary>
      /// Public entry point that lets the caller choose the controller type; a CD option on any
      /// other controller is skipped. Example: passing the SCSI controller type caches only
      /// SCSI-attached CD backings.
      /// </summary>
      public void InitializeCdRomConfigOptions(Vmomi.Vm.ConfigOption options, Type controllerTypeCd)
      {
         VpxDebug.Assert(options != null);
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in options.HardwareOptions.VirtualDeviceOption)
         {
            InitializeCdRomConfigOptions(opt, controllerTypeCd);
         }
      }

      public void InitializeFloppyConfigOptions(Vmomi.Vm.ConfigOption options)
      {
         VpxDebug.Assert(options != null);
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in options.HardwareOptions.VirtualDeviceOption)
         {
            InitializeFloppyConfigOptions(opt);
         }
      }

      /// <summary>
      /// Only an exact match of ControllerType counts. Every matching CD option clears and refills
      /// the remote and local drive fields, so with several matches the last one decides them.
      /// </summary>
      private void InitializeCdRomConfigOptions(Vmomi.Vm.Device.VirtualDeviceOption opt, Type controllerTypeCd)
      {
         VpxDebug.Assert(opt != null);
         // Look for virtual CD rom
         if (opt is Vmomi.Vm.Device.VirtualCdromOption && opt.ControllerType == controllerTypeCd)
         {
            // Reset
            mCD_remotept = null;
            mCD_remote = null;
            mCD_passthru = null;
            mCD_atapi = null;

            // Get the allow guest control flag
            mAllowGuestControlCd = opt.ConnectOption_.AllowGuestControl.DefaultValue;

            // Parse the backing options
            foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backing in ((Vmomi.Vm.Device.VirtualCdromOption)opt).BackingOption_)
            {
               // Remote Device
               if (backing is Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption)
               {
                  // Each backing fills at most one field. Within one option, a later backing of
                  // the same kind overwrites an earlier one.
                  mCD_remotept = backing as Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption;
               }
               else if (backing is Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption)
               {
                  mCD_remote = backing as Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption;
               }
               // Local Device
               else if (backing is Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption)
               {
                  mCD_passthru = backing as Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption;
               }
               else if (backing is Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption)
               {
                  mCD_atapi = backing as Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption;
               }
               // Datastore ISO
               else if (backing is Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption)
               {
                  mCD_iso = backing as Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption;
               }
            }
         }
      }

      /// <summary>
      /// Floppy options are taken regardless of controller type. The last floppy option listed
      /// decides the remote and device fields and the guest control flag.
      /// </summary>
      private void InitializeFloppyConfigOptions(Vmomi.Vm.Device.VirtualDeviceOption opt)
      {
         VpxDebug.Assert(opt != null);
         // Look for virtual floppy
         if (opt is Vmomi.Vm.Device.VirtualFloppyOption)
         {
            // Reset
            mFlop_remote = null;
            mFlop_device = null;

            // Get the allow guest control flag
            mAllowGuestControlFloppy = opt.ConnectOption_.AllowGuestControl.DefaultValue;

            // Parse the backing options
            foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backing in ((Vmomi.Vm.Device.VirtualFloppyOption)opt).BackingOption_)
            {
               // Remote Device
               if (backing is Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption)
               {
                  mFlop_remote = backing as Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption;
               }
               else if (backing is Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption)
               {
                  mFlop_device= backing as Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption;
               }
               // Datastore IMG
               else if (backing is Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption)
               {
                  mFlop_image = backing as Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption;
               }
            }
         }
      }

      /// <summary>
      /// Sets a flag for each controller type a disk option names, IDE or SCSI. Any other
      /// controller type leaves both flags as they were.
      /// </summary>
      private void InitializeDiskConfigOptions(Vmomi.Vm.Device.VirtualDeviceOption opt)
      {
         VpxDebug.Assert(opt != null);
         // Look for virtual disk
         if(opt is Vmomi.Vm.Device.VirtualDiskOption)
         {
            if (opt.ControllerType == typeof(Vmomi.Vm.Device.VirtualIDEController))
            {
               mSupportIdeDisk = true;
            }

            if (opt.ControllerType == typeof(Vmomi.Vm.Device.VirtualSCSIController))
            {
               mSupportSCSIDisk = true;
            }
         }
      }
   }
}
