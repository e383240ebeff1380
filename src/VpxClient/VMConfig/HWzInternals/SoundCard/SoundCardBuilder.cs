/*
 * Builds the device spec for a virtual sound card added through the hardware wizard. Initialize
 * picks one sound card option, preferring Ensoniq1371, then SoundBlaster16, then HD audio. It then
 * finds that option's device backing option, fills the adapter list from the host's sound infos,
 * and sets the default/specific switch from the backing's auto-detect setting. The base class
 * BuildSpec later calls the BuildDevice, BuildBackingInfo and BuildConnectInfo hooks, which read
 * these fields. Initialize must therefore run first, because BuildBackingInfo dereferences the
 * backing option when no adapter is selected.
 */
using System;
using System.Collections;
using System.Diagnostics;
using VpxClient.Common.ControlBinding;
using VpxClient.VMConfig;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Vm;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals.SoundCard
{
   internal class SoundCardBuilder : VirtualDeviceBuilder
   {
      /// <summary>
      /// Values stored by the adapter switch; GetChoice returns them as ints, and both
      /// BuildBackingInfo and the summary builder compare against them.
      /// </summary>
      public enum EnumSoundAdapter {
         Default = 0,
         Specific = 1
      }

      /// <summary>
      /// The one option chosen by ScanDeviceOptions; it is published as VirtualDeviceOption and is
      /// the source of the backing and connect info.
      /// </summary>
      private VirtualSoundCardOption mVirtualSoundCardOption;
      private VirtualEnsoniq1371Option mVirtualEnsoniq1371Option;
      private VirtualSoundBlaster16Option mVirtualSoundBlaster16Option;
      private VirtualHdAudioCardOption mVirtualHdAudioCardOption;
      /// <summary>
      /// Device backing option found under the chosen sound card option, or null when none matches.
      /// Its AutoDetectAvailable setting drives the switch and the auto-detect path in
      /// BuildBackingInfo.
      /// </summary>
      private VirtualSoundCardOption.DeviceBackingOption mDeviceBackingOption;

      /// <summary>
      /// Host sound adapters, each wrapped in SoundInfoItem so the list shows its name. The
      /// selected item is read only when the switch is on Specific.
      /// </summary>
      private SimpleSingleSelection mSoundAdapters =
         new SimpleSingleSelection(typeof(SoundInfoItem));
      public ISingleSelection SoundAdapters {
         get {
            return mSoundAdapters;
         }
      }

      // On Deployment center UI.
      //
      // SoundAdapter
      // radioDefaultSoundCard - on, radioSpecificSoundCard - off
      //
      // Device|New|Vmomi.Vm.Hardware.VirtualSoundCard|SoundAdapter|DeviceBacking|UseAutoDetect - true
      //                                                                          |DeviceName - string.Empty
      //
      //
      // When user selects radioSpecificSoundCard, and one "pick an adapter" from soundAdapterComboBox
      //
      // radioDefaultSoundCard - off, radioSpecificSoundCard - on
      //
      // Device|New|Vmomi.Vm.Hardware.VirtualSoundCard|SoundAdapter|DeviceBacking|UseAutoDetect - false
      //                                                                          |DeviceName= selected item from soundAdapterComboBox
      //
      private IEnumImpl mEnumSoundAdapterSwitch =
         new IEnumImpl((int)EnumSoundAdapter.Default);
      /// <summary>
      /// Exposed as IEnum so the page can bind the two radio buttons and the summary builder can
      /// read the choice.
      /// </summary>
      public IEnum EnumSoundAdapterSwitch {
         get {
            return mEnumSoundAdapterSwitch;
         }
      }


      /// <summary>
      /// Override the base class' method, and call ScanDeviceOptions and ScanBackingOptions to
      /// discover supported SoundCard options and suupported backing options
      /// </summary>
      public override void Initialize() {
         base.Initialize();

         // Order matters: the backing lookup needs the option chosen here, and
         // InitializeEnumSwitch needs the backing option.
         ScanDeviceOptions();
         ScanBackingOptions();
         
         // Populate SoundCard info in the DataModel
         InitializeBackingInfos();

         // Runs last because it reads mDeviceBackingOption, which ScanBackingOptions set.
         InitializeEnumSwitch();
      }

      /// <summary>
      /// Discover available SoundCard device options among Ensoniq1371, SblBlaster16, 
      /// VirtualHdAudioCard, and set the selected one in VirtualDeviceOption.
      /// </summary>
      private void ScanDeviceOptions() {

         // The fields are cleared so that a repeated scan does not keep an earlier choice.
         mVirtualEnsoniq1371Option = null;
         mVirtualSoundBlaster16Option = null;
         mVirtualSoundCardOption = null;

         Debug.Assert(null == mVirtualSoundCardOption);

         // Only enable Ensoniq1371 and SoundBlaster16 sound cards,
         // so they have higher priority.
         // the base class VirtualDevice has DeviceOption field.
         ICollection options =
           VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualEnsoniq1371Option));
         // At most one option per type is expected; if several come back, the loop keeps the last
         // one.
         if (options.Count > 0) {
            VpxDebug.Assert(options.Count == 1);
            foreach (Vmomi.Vm.Device.VirtualEnsoniq1371Option option in options) {
               mVirtualEnsoniq1371Option = option;
            }
         }
         
         options = VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualSoundBlaster16Option));
         if (options.Count > 0) {
            VpxDebug.Assert(options.Count == 1);
            foreach (Vmomi.Vm.Device.VirtualSoundBlaster16Option option in options) {
               mVirtualSoundBlaster16Option = option;
            }
         }

         options = VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualHdAudioCardOption));
         if (options.Count > 0) {
            VpxDebug.Assert(options.Count == 1);
            foreach (Vmomi.Vm.Device.VirtualHdAudioCardOption option in options) {
               mVirtualHdAudioCardOption = option;
            }
         }

         // Priority order, the same one BuildDevice uses. For example, a host offering
         // SoundBlaster16 and HD audio gets SoundBlaster16. When no option exists, null passes
         // through to VirtualDeviceOption.
         if (null != mVirtualEnsoniq1371Option) {
            mVirtualSoundCardOption = mVirtualEnsoniq1371Option;
         } else if (null != mVirtualSoundBlaster16Option) {
            mVirtualSoundCardOption = mVirtualSoundBlaster16Option;
         } else {
            mVirtualSoundCardOption = mVirtualHdAudioCardOption;
         }

         VpxDebug.Assert(null != mVirtualSoundCardOption, "SoundCard option not found");

         // Guards the deprecation check, so that a missing option does not cause a null
         // dereference after the assert.
         if (mVirtualSoundCardOption != null) {
            VpxDebug.Assert(!mVirtualSoundCardOption.Deprecated,
                         "SoundCard option is deprecated");
         }
         VirtualDeviceOption = mVirtualSoundCardOption;
      }

      /// <summary>
      /// Initializes the default/specific sound adapter switch.
      /// </summary>
      private void InitializeEnumSwitch() {
         // Without a backing option nothing changes, and the switch keeps its initial Default
         // choice.
         if ((null != mDeviceBackingOption) && (null != mEnumSoundAdapterSwitch)) {
            Vmomi.Option.BoolOption autoDetect = 
                  mDeviceBackingOption.AutoDetectAvailable;
            bool supported = autoDetect.Supported;
            bool @default = autoDetect.DefaultValue;

            // The Default radio is enabled only when the host supports auto-detect, while the
            // initial choice follows the host's default. For example, supported=true and
            // default=false leaves Default enabled but selects Specific.
            mEnumSoundAdapterSwitch.SetEnabled((int)EnumSoundAdapter.Default, supported);

            if (@default) {
               EnumSoundAdapterSwitch.SetChoice((int)EnumSoundAdapter.Default);
            } else {
               EnumSoundAdapterSwitch.SetChoice((int)EnumSoundAdapter.Specific);
            }
         }// if
      }

      /// <summary>
      /// Initializes the available list of sound adapters.
      /// </summary>
      private void InitializeBackingInfos() {
         ICollection infos = VirtualContext.GetDeviceInfos(typeof(Vmomi.Vm.SoundInfo));

         VpxDebug.Assert(null != mSoundAdapters);

         // Get the information from the target host
         ICollection soundInfos = 
            base.GetDeviceInfos(typeof(SoundInfo));

         // Adapters are added in the order the host returns them; this runs once per Initialize.
         foreach (SoundInfo soundInfo in soundInfos) {
            mSoundAdapters.Add(new SoundInfoItem(soundInfo));
         }
      }

      /// <summary>
      /// Discover available SoundAdapter options from the target host
      /// </summary>
      private void ScanBackingOptions() {
         // The `as` cast yields null when no DeviceBackingOption is found under the chosen option.
         mDeviceBackingOption = FindBackingOption(mVirtualSoundCardOption,
                  typeof(VirtualSoundCardOption.DeviceBackingOption))
                     as VirtualSoundCardOption.DeviceBackingOption;
      }

      /// <summary>
      /// A hook method called by the base class BuildSpec method.
      /// 
      /// Build a Ensoniq1371/SblBlaster16/VirtualHdAudioCard device.
      /// </summary>
      /// <returns>Ensoniq1371 or SblBlaster16 or Vmomi.Vm.Hardware.VirtualSoundCard</returns>
      override protected VirtualDevice BuildDevice() {
         // All three devices are created, but only the one matching the priority used in
         // ScanDeviceOptions is returned. Its backing is cleared here because BuildBackingInfo
         // supplies it.
         VirtualSoundBlaster16 sbl16_dev = new VirtualSoundBlaster16();
         VirtualEnsoniq1371 ensonic1371_dev = new VirtualEnsoniq1371();
         VirtualHdAudioCard hdAudio_dev = new VirtualHdAudioCard();

         VirtualSoundCard sound_dev = null;
         if (null != mVirtualEnsoniq1371Option) {
            sound_dev = ensonic1371_dev;
         } else if (null != mVirtualSoundBlaster16Option) {
            sound_dev = sbl16_dev;
         } else if (null != mVirtualHdAudioCardOption) {
            sound_dev = hdAudio_dev;
         } else {
            VpxDebug.Assert(false, "No sound card options");
         }
         if (null != sound_dev) {
            sound_dev.Backing = null;
         }

         return (sound_dev);
      }

      /// <summary>
      /// Hook method called by the base class BuildSpec method
      /// 
      /// Build the backing information for an Sound card device.
      /// </summary>
      /// <returns>VirtualSoundCardDeviceBackingInfo</returns>
      override protected VirtualDevice.BackingInfo BuildBackingInfo() {
         VirtualSoundCard.DeviceBackingInfo deviceBacking =
            new VirtualSoundCard.DeviceBackingInfo();

         // Set backing device
         object soundAdapter = null;

         // The adapter is read only on Specific. On Default, soundAdapter stays null and the
         // auto-detect path below runs.
         if ((int)EnumSoundAdapter.Specific ==
             EnumSoundAdapterSwitch.GetChoice()) {
            soundAdapter = SoundAdapters.SelectedItem;
         }

         // PR 273800
         // Vim.Option.OptionValue.Value is type of string, so using string.Empty and 
         // BoolOption instead of setting a null value.
         deviceBacking.UseAutoDetect = new Nullable<Boolean>(false);
         deviceBacking.DeviceName = string.Empty;

         // PR 70864 - could only set either UseAutoDetect or DeviceName, but not both
         if (null != soundAdapter) {
            // The device name is the selected item's SoundInfoItem.ToString text, that is, the
            // host SoundInfo name. Auto-detect stays false, so only one of the two fields is set.
            deviceBacking.DeviceName = soundAdapter.ToString();
            deviceBacking.UseAutoDetect = new Nullable<Boolean>(false);
         } else {
            deviceBacking.DeviceName = string.Empty; 
            // With no adapter, the device name stays empty. Auto-detect is turned on only when the
            // host supports it; otherwise the backing keeps the empty name with auto-detect false.
            if (mDeviceBackingOption.AutoDetectAvailable.Supported) {
               // pick UseAutoDetect over DeviceName
               deviceBacking.UseAutoDetect = new Nullable<Boolean>(true);
            } else {
               VpxDebug.Assert(false, "soundAdapter is null and AutoDetectAvailabl is false");
            }
         }

         return deviceBacking;
      }

      /// <summary>
      /// Hook method called by the base class BuildSpec.
      /// 
      /// Build the connect info for a SoundCard device.
      /// </summary>
      /// <returns>VirtualDeviceConnectInfo</returns>
      override protected VirtualDevice.ConnectInfo BuildConnectInfo() {
         // Connect info comes from the chosen sound card option.
         return BuildConnectInfo(mVirtualSoundCardOption);
      }

      /// <summary>
      /// The base class method overriden.
      /// </summary>
      /// <returns>The result of the base class check</returns>
      override public bool CanBuildDevice() {
         return base.CanBuildDevice();
      }

      /// <summary>
      /// The base class method overriden.
      /// </summary>
      override protected VirtualDeviceSpec CreateDeviceSpec() {
         return base.CreateDeviceSpec();
      }

      /// <summary>
      /// Wraps a host SoundInfo so that list controls and the backing both use its name as text.
      /// </summary>
      class SoundInfoItem
      {
         private SoundInfo mSoundInfo; 

         public SoundInfoItem(SoundInfo soundInfo) {
            mSoundInfo = soundInfo;
         }

         /// <summary>
         /// A null SoundInfo or a null Name yields an empty string, which then becomes the backing
         /// device name or the summary text.
         /// </summary>
         public override string ToString() {
            // Soundinfo should not be null but just in case an empty text is returned.
            string itemText = string.Empty;
            if (null != mSoundInfo)
            {
               if (null != mSoundInfo.Name)
               {
                  itemText = mSoundInfo.Name;
               }
            }

            return itemText;
         }
      }
   }
}
