/*
 * Builds a virtual CD-ROM device and its backing from the options the virtual context offers, and
 * exposes three linked switches for binding: backing kind, device location and device access mode,
 * plus host and client drive selections. Initialize must run first. It picks one CD-ROM option
 * (IDE preferred over SCSI), extracts up to five backing archetypes from it and loads the host
 * drives. It then registers switch states according to which archetypes exist and presets the
 * choices. A location change re-enables the access modes, and BuildBackingInfo later reads all
 * three choices to decide which backing object to create and which drive name it carries.
 */
namespace VpxClient.VMConfig.HWzInternals.CdRom
{
   using System.Collections;
   using System.Windows.Forms;
   using VpxClientCommon;
   using VpxClient.Common.Localization;
   using VpxClient.Common.ControlBinding;
   using Vmomi.Vm;
   using Vmomi.Vm.Device;

   /// <summary>
   /// The builder for a virtual CD-ROM
   /// </summary>
   internal class VirtualCdRomBuilder : BusDeviceBuilder
   {
      /// <summary>
      /// Localized auto-detect caption. GetClientDeviceName compares the selected client drive's
      /// text to it and sends an empty device name when they match.
      /// </summary>
      private string mAutoDetectDiskDrive = Resource.GetString("CdRom.VirtualCdRomPrototype.AutoDetect");

      #region IEnum Enumerations

      // Describes the backing options for the CDRom
      public enum BackingOptions
      {
         /// <summary>
         /// The values are distinct bits (2, 4, 8) used as state keys in mBackingOptionSwitch. None
         /// is the fallback when a requested option is disabled.
         /// </summary>
         None      = 1 << 1,      // "Client Device"
         DiskDrive = 1 << 2,      // "Host Device"
         FileImage = 1 << 3,      // "Datatstore ISO File"
      }

      // Where is the media?
      public enum DeviceLocations
      {
         /// <summary>
         /// Unknown (-1) is the switch's starting choice until BuildLogicalSwitches picks Client or
         /// Host. In that state OnDeviceLocationChanged changes no access-mode enablement, and both
         /// disk backing builders return null.
         /// </summary>
         Unknown = -1,
         Client = 1 << 1,
         Host = 1 << 2,
      }

      public enum DeviceAccessModes
      {
         /// <summary>
         /// Undefined (0) is where FixDeviceAccessModeSwitch puts the choice when neither mode is
         /// enabled. BuildDiskBackingInfo then returns null.
         /// </summary>
         Undefined = 0,
         DirectAccess = 1 << 0,
         AtapiEmulation = 1 << 1,
      }

      /// <summary>
      /// A list of the logical backing options for a CDRom
      /// makes our UI tasks quick ...
      /// </summary>
      private IEnumImpl mBackingOptionSwitch = new IEnumImpl(
         (int)BackingOptions.None);

      /// <summary>
      /// A list of the logical device locations for a CDRom
      /// </summary>
      private IEnumImpl mDeviceLocationSwitch = new IEnumImpl(
         (int)DeviceLocations.Unknown);

      /// <summary>
      /// Logical modes of device access for passthrough
      /// </summary>
      private IEnumImpl mDeviceAccessModeSwitch = new IEnumImpl(
         (int)DeviceAccessModes.AtapiEmulation);

      #endregion

      /// <summary>
      /// A collection of available options
      /// for CDRom devicess
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption mVirtualCdromOption = null;

      /// <summary>
      /// A collection of available file options
      /// for CDRom devicess
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption mIsoBackingOption = null;

      /// <summary>
      /// An archetype passthrough option
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption mPassthroughBackingOption = null;

      /// <summary>
      /// An archetype remote passthrough bakcing option
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption mRemotePassthroughBackingOption = null;

      /// <summary>
      /// An archetype atapi (legacy) bakcing option
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption mLegacyBackingOption = null;


      /// <summary>
      /// An archetype Remote atapi bakcing option
      /// </summary>
      private Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption mRemoteLegacyBackingOption = null;


      #region Publication

      /// <summary>
      /// The path of the ISO file to use for a virtual cdrom.  We
      /// continue to carry the location context around as a simple
      /// string.
      /// </summary>
      private string mIsoImageFile = string.Empty;

      /// <summary>
      /// A bindable collection of host CDRom drives.
      /// </summary>
      private SimpleSingleSelection mHostCdromDrives =
         new SimpleSingleSelection(typeof(CdromDiskDrive));

      /// <summary>
      /// A bindable collection of available resources
      /// for connection attempts.  These CD-ROM drives
      /// are client resident.
      /// </summary>
      private SimpleSingleSelection mClientCdromDrives =
         new SimpleSingleSelection(typeof(object));

      #region CdromDiskDrive

      // CdromDiskDrive is an adaptation of the bindablel CdromInfo types
      // required in connect mode, basically a flattening of storage for
      // a bindable context.

      // provides a drive fascade for the core elements encapsulated
      // in Cdrom.
      private class CdromDiskDrive
      {
         /// <summary>
         /// BuildDiskDrives creates one of these for each host CD-ROM info, and only the drive's
         /// name is kept.
         /// </summary>
         public CdromDiskDrive(Vmomi.Vm.CdromInfo cdromInfo)
         {
            VpxDebug.Assert(null != cdromInfo);
            this.mDeviceName = cdromInfo.Name;
         }

         /// <summary>
         /// Wraps a bare device name. A null name is allowed and shows as an empty string.
         /// </summary>
         public CdromDiskDrive(string deviceName)
         {
            mDeviceName = deviceName;
         }

         /// <summary>
         /// DriveName sends this text as the host device name, so it must stay the bare device
         /// name.
         /// </summary>
         public override string ToString()
         {
            if (null != this.mDeviceName)
               return this.mDeviceName;
            return string.Empty;
         }

         private string mDeviceName;
      }

      #endregion // CdromDiskDrive

      #endregion // publication


      #region Initialization

      /// <summary>
      /// Constructor.
      /// </summary>
      public VirtualCdRomBuilder()
      {
         // Backing changes are announced again through FireBackingOptionChanged, and location
         // changes re-enable the access modes. The access-mode switch has no handler of its own.
         mBackingOptionSwitch.ChoiceChanged += new System.EventHandler(OnBackingChoiceChanged);
         DeviceLocationSwitch.ChoiceChanged += new System.EventHandler(OnDeviceLocationChanged);
      }


      /// <summary>
      /// Order matters here. The backing archetypes must be scanned before the switches are built,
      /// because every availability test here and in OnDeviceLocationChanged reads those fields.
      /// </summary>
      public override void Initialize()
      {
         base.Initialize();

         ScanDeviceOptions();
         ScanBackingOptions();

         // Host drives must be loaded before BuildLogicalSwitches, which makes the Host location
         // available only when this list is not empty.
         BuildDiskDrives();
         BuildLogicalSwitches();

         // preset
         if (null != mVirtualCdromOption)
         {
            // Example: if DefaultBackingOptionIndex is 0 and BackingOption_[0] is an ISO option,
            // the file image is preset. Any other backing type presets the disk drive, which the
            // setter turns into None when that option is disabled.
            if (mVirtualCdromOption.DefaultBackingOptionIndex.HasValue)
            {
               int choice = mVirtualCdromOption.DefaultBackingOptionIndex.Value;

               if (mVirtualCdromOption.BackingOption_[choice] is VirtualCdromOption.IsoBackingOption)
                  this.BackingOption = BackingOptions.FileImage;
               else
                  this.BackingOption = BackingOptions.DiskDrive;
            }
         }

         // IDE wins when both buses are supported, matching ScanDeviceOptions, which prefers the IDE
         // option as the device option.
         if (IdeSupported)
            Bus = Buses.IDE;
         else if (ScsiSupported)
            Bus = Buses.SCSI;

         // Client availability again follows the remote archetypes, and direct access follows
         // whether any passthrough archetype, local or remote, exists.
         mDeviceLocationSwitch.AddState((
            int)DeviceLocations.Client, RemoteBackingAvailable());

         mDeviceAccessModeSwitch.AddState(
            (int)DeviceAccessModes.DirectAccess, PassthroughBackingAvailable());
         // Called directly, not through the event, so the access-mode enablement matches the
         // current location even if no location change happened during setup.
         OnDeviceLocationChanged(this, System.EventArgs.Empty);
      }


      /// <summary>
      /// Registers each switch state with its availability and picks a starting location: Client
      /// when a remote archetype exists, otherwise Host when host drives were found. With neither,
      /// disk-drive backing is disabled, a DiskDrive choice falls back to None, and the location
      /// stays Unknown.
      /// </summary>
      private void BuildLogicalSwitches()
      {
         mBackingOptionSwitch.AddState((int)BackingOptions.FileImage,
            HasFileBackingOption());

         mBackingOptionSwitch.AddState((int)BackingOptions.DiskDrive,
            HasDeviceBackingOption());

         // Both access modes start out available. OnDeviceLocationChanged later narrows them to
         // the archetypes of the chosen location.
         mDeviceAccessModeSwitch.AddState(
            (int)DeviceAccessModes.DirectAccess, true);

         mDeviceAccessModeSwitch.AddState(
            (int)DeviceAccessModes.AtapiEmulation, true);



         bool localDevices = !mHostCdromDrives.IsEmptySet;
         bool remoteDevices = RemoteBackingAvailable();

         mDeviceLocationSwitch.AddState((
            int)DeviceLocations.Client, remoteDevices);

         mDeviceLocationSwitch.AddState((
            int)DeviceLocations.Host, localDevices);

         if (remoteDevices)
            this.DeviceLocation = DeviceLocations.Client;
         else if (localDevices)
            this.DeviceLocation = DeviceLocations.Host;
         else
         {
            mBackingOptionSwitch.SetEnabled(
              (int)BackingOptions.DiskDrive, false);

            if ((int)BackingOptions.DiskDrive == mBackingOptionSwitch.GetChoice())
               mBackingOptionSwitch.SetChoice((int)BackingOptions.None);
         }
      }

      /// <summary>
      /// Scans available device options for a cdrom building
      /// appropriate collections and logic switches.
      /// </summary>
      private void ScanDeviceOptions()
      {
         // An option counts for a bus when its controller type is that controller class or one of
         // its bases, so a single option can count for both buses.
         ICollection list = VirtualContext.GetDeviceOptions(typeof(VirtualCdromOption));

         mScsiSupported = false;
         mIdeSupported = false;

         VirtualCdromOption optionScsi = null;
         VirtualCdromOption optionIde = null;

         foreach (VirtualCdromOption option in list)
         {
            if (option.ControllerType.IsAssignableFrom(
               typeof(VirtualSCSIController)))
            {
               // During hot add only plug-and-play options qualify, while otherwise any matching
               // option does. A later match overwrites an earlier one for the same bus.
               if (option.PlugAndPlay || !VirtualContext.IsHotAdd)
               {
                  optionScsi = option;
                  mScsiSupported = true;
               }
            }

            if (option.ControllerType.IsAssignableFrom(
               typeof(VirtualIDEController)))
            {
               if (option.PlugAndPlay || !VirtualContext.IsHotAdd)
               {
                  optionIde = option;
                  mIdeSupported = true;
               }
            }
         }

         // IDE is preferred. With neither bus supported this stores null, which is tolerated
         // during hot add and asserted against otherwise.
         if (mIdeSupported)
            mVirtualCdromOption = optionIde;
         else
            mVirtualCdromOption = optionScsi;

         // The chosen option is also handed to the base builder.
         VirtualDeviceOption = mVirtualCdromOption;

         if (!VirtualContext.IsHotAdd)
         {
            VpxDebug.Assert(mIdeSupported || mScsiSupported,
               "No supported recognized bus type for cdrom");

            VpxDebug.Assert(null != mVirtualCdromOption,
               "No option found for cdrom");
         }
      }

      /// <summary>
      /// Scans the current cdrom option instance an builds the iso and passthrough
      /// archetypes.
      /// </summary>
      private void ScanBackingOptions()
      {
         // With no CD-ROM option none of the archetypes is set, so the four availability helpers
         // below report nothing available.
         if (null != mVirtualCdromOption)
         {
            // Each lookup yields null when the option has no backing of that type, because the as
            // cast discards anything else.
            mIsoBackingOption = FindBackingOption(mVirtualCdromOption,
               typeof(VirtualCdromOption.IsoBackingOption)) as VirtualCdromOption.IsoBackingOption;

            mPassthroughBackingOption = FindBackingOption(mVirtualCdromOption,
               typeof(VirtualCdromOption.PassthroughBackingOption)) as VirtualCdromOption.PassthroughBackingOption;

            mLegacyBackingOption = FindBackingOption(mVirtualCdromOption,
               typeof(VirtualCdromOption.AtapiBackingOption)) as VirtualCdromOption.AtapiBackingOption;


            mRemoteLegacyBackingOption = FindBackingOption(mVirtualCdromOption,
               typeof(VirtualCdromOption.RemoteAtapiBackingOption)) as VirtualCdromOption.RemoteAtapiBackingOption;

            mRemotePassthroughBackingOption = FindBackingOption(mVirtualCdromOption,
               typeof(VirtualCdromOption.RemotePassthroughBackingOption)) as VirtualCdromOption.RemotePassthroughBackingOption;
         }
      }

      #endregion // initialization



      #region publication

      /// <summary>
      /// Choice binding for file and device backing options
      /// </summary>
      public IEnum BackingOptionSwitch
      {
         get { return mBackingOptionSwitch; }
      }

      /// <summary>
      /// Backing choice get/set
      /// </summary>
      public BackingOptions BackingOption
      {
         // we need numeric conversion
         get { return (BackingOptions)mBackingOptionSwitch.GetChoice(); }

         set
         {
            // Setting the current choice again does nothing and sends no notification. Example:
            // with DiskDrive disabled and None current, setting DiskDrive stores None again but
            // still fires the change notification.
            if ((int)value != mBackingOptionSwitch.GetChoice())
            {
               if (mBackingOptionSwitch.IsEnabled((int)value))
                  mBackingOptionSwitch.SetChoice((int)value);
               else
                  mBackingOptionSwitch.SetChoice((int)BackingOptions.None);

               FireBackingOptionChanged();
            }
         }
      }

      public DeviceLocations DeviceLocation
      {
         // Casts the switch's raw integer back to the enum. Unknown (-1) comes back until a
         // location has been chosen.
         get { return (DeviceLocations)DeviceLocationSwitch.GetChoice(); }
         set
         {
            // Unlike BackingOption, this setter makes no enabled check.
            DeviceLocationSwitch.SetChoice((int)value);
         }
      }

      /// <summary>
      /// Choice Interface for device location options
      /// </summary>
      public IEnum DeviceLocationSwitch
      {
         get { return mDeviceLocationSwitch; }
      }

      public DeviceAccessModes DeviceAccess
      {
         get { return (DeviceAccessModes)DeviceAccessModeSwitch.GetChoice(); }
         set
         {
            // No enabled check is made here. FixDeviceAccessModeSwitch corrects the choice only
            // after a location change.
            DeviceAccessModeSwitch.SetChoice((int)value);
         }
      }

      public IEnum DeviceAccessModeSwitch
      {
         get { return mDeviceAccessModeSwitch; }
      }

      /// <summary>
      /// Gets/sets the pool image location of the ISO
      /// </summary>
      public string IsoImageFile
      {
         get { return mIsoImageFile; }
         set { mIsoImageFile = value; }
      }


      /// <summary>
      /// Builds and populates a pool of disk drives consumed
      /// by the CD-ROM pre-flight.
      /// </summary>
      private void BuildDiskDrives()
      {
         // Each host CD-ROM info becomes one CdromDiskDrive entry. An empty result leaves the Host
         // location unavailable in BuildLogicalSwitches.
         ICollection list = VirtualContext.GetDeviceInfos(typeof(Vmomi.Vm.CdromInfo));
         foreach (object target in list)
            mHostCdromDrives.Add(new CdromDiskDrive(target as Vmomi.Vm.CdromInfo));
      }

      /// <summary>
      /// Gets a collection of host CDRom drives
      /// </summary>
      public ISingleSelection HostCdromDrives
      {
         get { return mHostCdromDrives; }
      }

      /// <summary>
      /// Gets a collection of client-cd rom drives
      /// </summary>
      public ISingleSelection ClientCdromDrives
      {
         get { return mClientCdromDrives; }
      }

      /// <summary>
      /// Gets the selected drive.   This method looks
      /// in the local hosted pool for drives and returns an empty
      /// string if not valid.   If successful, it returns a non-null
      /// device name string.
      /// </summary>
      public string DriveName
      {
         get
         {
            // Only the host selection is read here. Client drives go through GetClientDeviceName
            // instead.
            if (null != this.HostCdromDrives.SelectedItem)
               return this.HostCdromDrives.SelectedItem.ToString();
            return string.Empty;
         }
      }

      #endregion // publication

      #region Internal Helpers

      /// <summary>
      /// Helpers required for staging some initialization information
      /// </summary>
      private bool HasDeviceBackingOption()
      {
         // Any of the four drive archetypes, local or remote, passthrough or emulated, makes
         // disk-drive backing available.
         bool hasDevice = null != mPassthroughBackingOption ||
                          null != mRemotePassthroughBackingOption ||
                          null != mLegacyBackingOption ||
                          null != mRemoteLegacyBackingOption;
         return hasDevice;
      }

      private bool HasFileBackingOption()
      {
         bool hasFile = (null != mIsoBackingOption);
         return hasFile;
      }

      private bool RemoteBackingAvailable()
      {
         // The remote archetypes are what make the Client location possible.
         bool remote = null != mRemotePassthroughBackingOption
                     || null != mRemoteLegacyBackingOption;
         return remote;
      }

      private bool PassthroughBackingAvailable()
      {
         // Direct access needs a passthrough archetype, local or remote. Emulation is checked per
         // location in OnDeviceLocationChanged.
         bool enabled = null != mPassthroughBackingOption
                     || null != mRemotePassthroughBackingOption;

         return enabled;
      }

      protected override VirtualDevice BuildDevice()
      {
         VirtualCdrom device = VirtualCdrom.NewInstance();
         // Each new device gets its key from the virtual context right after creation.
         VirtualContext.AssignDeviceKey(device);
         return device;
      }

      protected override VirtualDevice.BackingInfo BuildBackingInfo()
      {
         // The backing choice selects the branch, and None leads to the assertion and a null
         // backing.
         if (BackingOptions.FileImage == BackingOption)
            return BuildIsoBackingInfo();

         if (BackingOptions.DiskDrive == BackingOption)
            return BuildDiskBackingInfo();

         VpxDebug.Assert(false);
         return null;
      }

      private VirtualCdrom.IsoBackingInfo BuildIsoBackingInfo()
      {
         // Needs the ISO archetype. The file name is whatever IsoImageFile holds, which is empty
         // until a path is set.
         if (null != this.mIsoBackingOption)
         {
            VirtualCdrom.IsoBackingInfo backingInfo = VirtualCdrom.IsoBackingInfo.NewInstance();
            backingInfo.FileName = IsoImageFile;
            return backingInfo;
         }
         VpxDebug.Assert(false);
         return null;
      }


      private VirtualDevice.BackingInfo BuildDiskBackingInfo()
      {
         // Undefined, which FixDeviceAccessModeSwitch sets when neither mode is enabled, falls
         // through to the assertion and null.
         if (DeviceAccessModes.DirectAccess == DeviceAccess)
            return BuildPassthroughBackingInfo();

         if (DeviceAccessModes.AtapiEmulation == DeviceAccess)
            return BuildLegacyBackingInfo();

         VpxDebug.Assert(false);
         return null;
      }

      private string GetClientDeviceName()
      {
         object choice = ClientCdromDrives.SelectedItem;
         string clientDevice = string.Empty;
         
         if (null != choice)
            clientDevice = choice.ToString();
         // The auto-detect entry maps to an empty device name, the same result as no selection at
         // all.
         if (clientDevice == mAutoDetectDiskDrive)
            clientDevice = string.Empty;
         return clientDevice;
      }

      private VirtualDevice.BackingInfo BuildPassthroughBackingInfo()
      {
         VirtualDevice.BackingInfo backingInfo = null;

         // Host uses the selected host drive name and Client the client selection. An Unknown
         // location or a missing archetype yields null.
         if (DeviceLocations.Host == DeviceLocation)
         {

            VpxDebug.Assert(null != mPassthroughBackingOption);
            if (null != mPassthroughBackingOption)
            {
               VirtualCdrom.PassthroughBackingInfo pbs =
                  VirtualCdrom.PassthroughBackingInfo.NewInstance();

               pbs.DeviceName = this.DriveName;
               backingInfo = pbs;
            }
         }
         else if (DeviceLocations.Client == DeviceLocation)
         {
            VpxDebug.Assert(null != mRemotePassthroughBackingOption);
            if (null != mRemotePassthroughBackingOption)
            {
               VirtualCdrom.RemotePassthroughBackingInfo rpbsx =
                  VirtualCdrom.RemotePassthroughBackingInfo.NewInstance();

               rpbsx.DeviceName = GetClientDeviceName();
               backingInfo = rpbsx;
            }
         }
         else
         {
            VpxDebug.Assert(false);
            backingInfo = null;
         }

         VpxDebug.Assert(null != backingInfo);
         return backingInfo;
      }

      private VirtualDevice.BackingInfo BuildLegacyBackingInfo()
      {
         VirtualDevice.BackingInfo backingInfo = null;

         // Mirrors the passthrough builder with the emulation archetypes, but returns null for an
         // Unknown location or a missing archetype without the final assertion.
         if (DeviceLocations.Host == DeviceLocation)
         {
            VpxDebug.Assert(null != mLegacyBackingOption);
            if (null != mLegacyBackingOption)
            {
               VirtualCdrom.AtapiBackingInfo pbs = VirtualCdrom.AtapiBackingInfo.NewInstance();

               pbs.DeviceName = this.DriveName;
               backingInfo = pbs;
            }
         }
         else if (DeviceLocations.Client == DeviceLocation)
         {
            VpxDebug.Assert(null != mRemoteLegacyBackingOption);
            if (null != mRemoteLegacyBackingOption)
            {
               VirtualCdrom.RemoteAtapiBackingInfo rpbsx = VirtualCdrom.RemoteAtapiBackingInfo.NewInstance();

               rpbsx.DeviceName = GetClientDeviceName();

               backingInfo = rpbsx;
            }
         }
         else
         {
            VpxDebug.Assert(false);
            backingInfo = null;
         }

         return backingInfo;
      }


      protected override VirtualDevice.ConnectInfo BuildConnectInfo()
      {
         // Connection settings come from the CD-ROM option chosen in ScanDeviceOptions, which may
         // be null during hot add.
         return BuildConnectInfo(mVirtualCdromOption);
      }

      #endregion


      #region Logic

      private void OnBackingChoiceChanged(object sender, System.EventArgs e)
      {
         FireBackingOptionChanged();
      }

      /// <summary>
      /// Example: on Client with only a remote emulation archetype, direct access is disabled and
      /// emulation enabled. A direct-access choice is then moved to emulation by
      /// FixDeviceAccessModeSwitch.
      /// </summary>
      private void OnDeviceLocationChanged(object sender, System.EventArgs e)
      {
         if (DeviceLocations.Client == DeviceLocation)
         {
            VpxDebug.Assert(RemoteBackingAvailable());

            mDeviceAccessModeSwitch.SetEnabled((int)DeviceAccessModes.AtapiEmulation,
                                               (null != mRemoteLegacyBackingOption));
            mDeviceAccessModeSwitch.SetEnabled((int)DeviceAccessModes.DirectAccess,
                                               (null != mRemotePassthroughBackingOption));

            // On Client, direct access is chosen whenever it is available. On Host the current
            // choice is kept if it is still enabled.
            if (mDeviceAccessModeSwitch.IsEnabled((int)DeviceAccessModes.DirectAccess))
               mDeviceAccessModeSwitch.SetChoice((int)DeviceAccessModes.DirectAccess);
         }
         else if (DeviceLocations.Host == DeviceLocation)
         {
            mDeviceAccessModeSwitch.SetEnabled((int)DeviceAccessModes.AtapiEmulation,
                                               (null != mLegacyBackingOption));

            mDeviceAccessModeSwitch.SetEnabled((int)DeviceAccessModes.DirectAccess,
                                               (null != mPassthroughBackingOption));
         }

         FixDeviceAccessModeSwitch();
      }

      /// <summary>
      /// Moves a choice whose mode has been disabled to the other mode when that one is enabled,
      /// otherwise to Undefined. An enabled choice is left alone.
      /// </summary>
      private void FixDeviceAccessModeSwitch()
      {
         if (DeviceAccessModes.DirectAccess == DeviceAccess && !mDeviceAccessModeSwitch.IsEnabled((int)DeviceAccessModes.DirectAccess))
         {
            if (mDeviceAccessModeSwitch.IsEnabled((int)DeviceAccessModes.AtapiEmulation))
               mDeviceAccessModeSwitch.SetChoice((int)DeviceAccessModes.AtapiEmulation);
            else
               mDeviceAccessModeSwitch.SetChoice((int)DeviceAccessModes.Undefined);
         }

         if (DeviceAccessModes.AtapiEmulation == DeviceAccess && !mDeviceAccessModeSwitch.IsEnabled((int)DeviceAccessModes.AtapiEmulation))
         {
            if (mDeviceAccessModeSwitch.IsEnabled((int)DeviceAccessModes.DirectAccess))
               mDeviceAccessModeSwitch.SetChoice((int)DeviceAccessModes.DirectAccess);
            else
               mDeviceAccessModeSwitch.SetChoice((int)DeviceAccessModes.Undefined);
         }
      }
      #endregion // logic
   }
}
