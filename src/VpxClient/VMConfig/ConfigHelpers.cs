using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// What the settings editor, the wizards and the views share on a machine's configuration:
   /// the config spec built from a config and cut down to the changes, the server's names of the
   /// enum values and back, the lookups of devices, guest systems and datastores, and the texts
   /// of versions, disk modes and power operations.
   /// </summary>
   public class ConfigHelpers
   {
      /// <summary>
      /// Called once for each device spec that CreateSpec makes, before the spec is returned.
      /// </summary>
      public delegate void DeviceSpecRegistrar(Vmomi.Vm.Device.VirtualDeviceSpec spec);

      /// <summary>
      /// Whether the editor traces what it drops from the spec as unchanged.
      /// </summary>
      public static bool DebugSpew = false;

      /// <summary>
      /// The smallest maximum file size (in KB) of a datastore on which a disk can be placed.
      /// </summary>
      public const long SmallestValidMaxFileSize = 1024;

      #region Enum names

      /// <summary>
      /// The server's name of an enum value, such as "persistent".
      /// </summary>
      public static string StringifyEnum(Enum value)
      {
         return TypeOps.ServerGivenEnumName(value);
      }

      private static T EnumFromString<T>(string name, T fallback)
      {
         object value = TypeOps.ValueForServiceGivenEnumName(typeof(T), name);
         return value == null ? fallback : (T)value;
      }

      public static Vmomi.Vm.GuestOsDescriptor.GuestOsFamily FamilyFromString(string family)
      {
         return EnumFromString(family, Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherGuest);
      }

      public static string DiskModeToString(Vmomi.Vm.Device.VirtualDiskOption.DiskMode mode)
      {
         return StringifyEnum(mode);
      }

      public static Vmomi.Vm.Device.VirtualDiskOption.DiskMode DiskModeFromString(string mode)
      {
         return EnumFromString(mode, Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent);
      }

      public static Vmomi.Vm.Device.VirtualDiskOption.CompatibilityMode RDMModeFromString(string mode)
      {
         return EnumFromString(mode, Vmomi.Vm.Device.VirtualDiskOption.CompatibilityMode.virtualMode);
      }

      public static string NpivWwnOpToString(Vmomi.Vm.ConfigSpec.NpivWwnOp op)
      {
         return StringifyEnum(op);
      }

      public static Vmomi.Vm.ConfigSpec.NpivWwnOp NpivWwnOpFromString(string op)
      {
         return EnumFromString(op, Vmomi.Vm.ConfigSpec.NpivWwnOp.set);
      }

      public static Vmomi.Vm.ConfigInfo.NpivWwnType NpivWwnTypeFromString(string type)
      {
         return EnumFromString(type, Vmomi.Vm.ConfigInfo.NpivWwnType.external);
      }

      public static string HtSharingToString(Vmomi.Vm.FlagInfo.HtSharing sharing)
      {
         return StringifyEnum(sharing);
      }

      public static Vmomi.Vm.FlagInfo.HtSharing HtSharingFromString(string sharing)
      {
         return EnumFromString(sharing, Vmomi.Vm.FlagInfo.HtSharing.any);
      }

      public static string StandbyActionToString(Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType action)
      {
         return StringifyEnum(action);
      }

      public static Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType StandbyActionFromString(string action)
      {
         return EnumFromString(action, Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType.checkpoint);
      }

      /// <summary>
      /// The power operation type the server names; preset (the system default) for none.
      /// </summary>
      public static Vmomi.Vm.DefaultPowerOpInfo.PowerOpType PowerOpFromString(string op)
      {
         return EnumFromString(op, Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.preset);
      }

      #endregion

      #region Power operations

      /// <summary>
      /// The index of a power operation in the ranges below: the system default, then the hard
      /// operation, then the soft one.
      /// </summary>
      public static int ComboFromPowerOp(Vmomi.Vm.DefaultPowerOpInfo.PowerOpType op)
      {
         switch (op)
         {
            case Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.hard:
               return 1;
            case Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.soft:
               return 2;
            default:
               return 0;
         }
      }

      /// <summary>
      /// As ComboFromPowerOp, for the suspend range, which has no system default entry when the
      /// machine gives no default suspend type (isNone).
      /// </summary>
      public static int ComboFromPowerOpHack(Vmomi.Vm.DefaultPowerOpInfo.PowerOpType op, bool isNone)
      {
         int index = ComboFromPowerOp(op);
         if (isNone && index > 0)
         {
            index--;
         }
         return index;
      }

      private static string[] PowerOpRange(string kind, string defaultType)
      {
         string hard = Resource.GetString("CfgEdit.PowerOp." + kind + ".hard");
         string soft = Resource.GetString("CfgEdit.PowerOp." + kind + ".soft");
         string current = PowerOpFromString(defaultType) == Vmomi.Vm.DefaultPowerOpInfo.PowerOpType.soft ? soft : hard;
         string system = string.Format(Resource.GetString("CfgEdit.PowerOp.SystemDefault"), current);
         return new string[] { system, hard, soft };
      }

      public static string[] GetShutdownRange(string defaultType)
      {
         return PowerOpRange("PowerOff", defaultType);
      }

      public static string[] GetRestartRange(string defaultType)
      {
         return PowerOpRange("Reset", defaultType);
      }

      /// <summary>
      /// The suspend range. Without a default suspend type the system default entry is left out
      /// and isNone is set, so that ComboFromPowerOpHack indexes the shorter range.
      /// </summary>
      public static string[] GetSuspendRange(string defaultType, string type, ref bool isNone)
      {
         string[] range = PowerOpRange("Suspend", defaultType);
         isNone = string.IsNullOrEmpty(defaultType);
         if (isNone)
         {
            return new string[] { range[1], range[2] };
         }
         return range;
      }

      /// <summary>
      /// Leaves in the spec's power operations only what differs from the machine's: the
      /// defaults are the server's to give, and an unchanged type is not sent.
      /// </summary>
      public static void CleanUpPowerOps(Vmomi.Vm.ConfigSpec spec, Vmomi.Vm.ConfigInfo config)
      {
         Vmomi.Vm.DefaultPowerOpInfo ops = spec.PowerOpInfo;
         if (ops == null)
         {
            return;
         }
         Vmomi.Vm.DefaultPowerOpInfo orig = config == null ? null : config.DefaultPowerOps;
         ops.DefaultPowerOffType = null;
         ops.DefaultResetType = null;
         ops.DefaultSuspendType = null;
         if (orig != null)
         {
            if (ops.PowerOffType == orig.PowerOffType)
               ops.PowerOffType = null;
            if (ops.ResetType == orig.ResetType)
               ops.ResetType = null;
            if (ops.SuspendType == orig.SuspendType)
               ops.SuspendType = null;
            if (ops.StandbyAction == orig.StandbyAction)
               ops.StandbyAction = null;
         }
         if (ops.PowerOffType == null && ops.ResetType == null && ops.SuspendType == null && ops.StandbyAction == null)
         {
            spec.PowerOpInfo = null;
         }
      }

      #endregion

      #region Specs

      /// <summary>
      /// A spec that, sent unchanged, would leave the machine as config describes it: the
      /// config's settings copied, and one device spec with no operation for each device.
      /// </summary>
      public static Vmomi.Vm.ConfigSpec CreateSpec(Vmomi.Vm.ConfigInfo config, DeviceSpecRegistrar registrar)
      {
         Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
         spec.ChangeVersion = config.ChangeVersion;
         spec.Name = config.Name;
         spec.Version = config.Version;
         spec.GuestId = config.GuestId;
         spec.AlternateGuestName = config.AlternateGuestName;
         spec.Annotation = config.Annotation;
         spec.Firmware = config.Firmware;
         spec.SwapPlacement = config.SwapPlacement;
         spec.Files = Clone(config.Files);
         spec.Tools = Clone(config.Tools);
         spec.Flags = Clone(config.Flags);
         spec.PowerOpInfo = Clone(config.DefaultPowerOps);
         spec.BootOptions = Clone(config.BootOptions);
         spec.CpuAllocation = Clone(config.CpuAllocation);
         spec.MemoryAllocation = Clone(config.MemoryAllocation);
         spec.CpuAffinity = Clone(config.CpuAffinity);
         spec.MemoryAffinity = Clone(config.MemoryAffinity);
         spec.NetworkShaper = Clone(config.NetworkShaper);
         spec.CpuHotAddEnabled = config.CpuHotAddEnabled;
         spec.CpuHotRemoveEnabled = config.CpuHotRemoveEnabled;
         spec.MemoryHotAddEnabled = config.MemoryHotAddEnabled;
         spec.MemoryReservationLockedToMax = config.MemoryReservationLockedToMax;
         spec.NpivTemporaryDisabled = config.NpivTemporaryDisabled;
         if (config.ExtraConfig != null)
         {
            spec.ExtraConfig = (Vmomi.Option.OptionValueArray)config.ExtraConfig.ValueClone();
         }
         if (config.VAppConfig != null)
         {
            spec.VAppConfig = Vmomi.VApp.VmConfigSpec.NewInstance();
         }
         if (config.Hardware != null)
         {
            spec.NumCPUs = config.Hardware.NumCPU;
            spec.NumCoresPerSocket = config.Hardware.NumCoresPerSocket;
            spec.MemoryMB = config.Hardware.MemoryMB;
            if (config.Hardware.Device != null)
            {
               foreach (Vmomi.Vm.Device.VirtualDevice device in config.Hardware.Device)
               {
                  AddDeviceSpec(spec, Clone(device), null, registrar);
               }
            }
         }
         return spec;
      }

      /// <summary>
      /// A copy of a spec for a machine not yet created, with the devices that the options
      /// give every machine added as specs with no operation (they come with the machine).
      /// </summary>
      public static Vmomi.Vm.ConfigSpec CreateSpec(Vmomi.Vm.ConfigSpec origSpec, Vmomi.Vm.ConfigOption options,
                                                   DeviceSpecRegistrar registrar)
      {
         Vmomi.Vm.ConfigSpec spec = (Vmomi.Vm.ConfigSpec)origSpec.ValueClone();
         Vmomi.Vm.Device.VirtualDeviceSpecArray changes = spec.DeviceChange;
         spec.DeviceChange = new Vmomi.Vm.Device.VirtualDeviceSpecArray();
         if (options != null && options.DefaultDevice != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDevice device in options.DefaultDevice)
            {
               AddDeviceSpec(spec, Clone(device), null, registrar);
            }
         }
         if (changes != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec change in changes)
            {
               spec.DeviceChange.Append(change);
               if (registrar != null)
               {
                  registrar(change);
               }
            }
         }
         return spec;
      }

      private static void AddDeviceSpec(Vmomi.Vm.ConfigSpec spec, Vmomi.Vm.Device.VirtualDevice device,
                                        Vmomi.Vm.Device.VirtualDeviceSpec.Operation? op, DeviceSpecRegistrar registrar)
      {
         Vmomi.Vm.Device.VirtualDeviceSpec devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         devSpec.Device = device;
         devSpec.Operation_ = op;
         if (spec.DeviceChange == null)
         {
            spec.DeviceChange = new Vmomi.Vm.Device.VirtualDeviceSpecArray();
         }
         spec.DeviceChange.Append(devSpec);
         if (registrar != null)
         {
            registrar(devSpec);
         }
      }

      private static T Clone<T>(T value) where T : DataObject
      {
         return value == null ? null : (T)value.ValueClone();
      }

      /// <summary>
      /// Drops from the spec what is the same as in the machine's config, so that a
      /// reconfigure touches only what was changed.
      /// </summary>
      public static void NullifyUnchangedOptionals(Vmomi.Vm.ConfigSpec spec, Vmomi.Vm.ConfigInfo config)
      {
         if (spec == null || config == null)
         {
            return;
         }
         if (spec.Name == config.Name)
            spec.Name = null;
         if (spec.Version == config.Version)
            spec.Version = null;
         if (spec.GuestId == config.GuestId)
            spec.GuestId = null;
         if (spec.AlternateGuestName == config.AlternateGuestName)
            spec.AlternateGuestName = null;
         if (spec.Annotation == config.Annotation || (spec.Annotation == string.Empty && config.Annotation == null))
            spec.Annotation = null;
         if (spec.Firmware == config.Firmware)
            spec.Firmware = null;
         if (spec.SwapPlacement == config.SwapPlacement)
            spec.SwapPlacement = null;
         if (spec.CpuHotAddEnabled == config.CpuHotAddEnabled)
            spec.CpuHotAddEnabled = null;
         if (spec.CpuHotRemoveEnabled == config.CpuHotRemoveEnabled)
            spec.CpuHotRemoveEnabled = null;
         if (spec.MemoryHotAddEnabled == config.MemoryHotAddEnabled)
            spec.MemoryHotAddEnabled = null;
         if (spec.MemoryReservationLockedToMax == config.MemoryReservationLockedToMax)
            spec.MemoryReservationLockedToMax = null;
         if (spec.NpivTemporaryDisabled == config.NpivTemporaryDisabled)
            spec.NpivTemporaryDisabled = null;
         if (Same(spec.Files, config.Files))
            spec.Files = null;
         if (Same(spec.Tools, config.Tools))
            spec.Tools = null;
         if (Same(spec.Flags, config.Flags))
            spec.Flags = null;
         if (Same(spec.BootOptions, config.BootOptions))
            spec.BootOptions = null;
         if (Same(spec.CpuAllocation, config.CpuAllocation))
            spec.CpuAllocation = null;
         if (Same(spec.MemoryAllocation, config.MemoryAllocation))
            spec.MemoryAllocation = null;
         if (Same(spec.CpuAffinity, config.CpuAffinity))
            spec.CpuAffinity = null;
         if (Same(spec.MemoryAffinity, config.MemoryAffinity))
            spec.MemoryAffinity = null;
         if (Same(spec.NetworkShaper, config.NetworkShaper))
            spec.NetworkShaper = null;
         spec.ExtraConfig = ChangedOptions(spec.ExtraConfig, config.ExtraConfig);
         if (spec.VAppConfig != null && config.VAppConfig != null &&
             Same(spec.VAppConfig, Vmomi.VApp.VmConfigSpec.NewInstance()))
            spec.VAppConfig = null;
      }

      private static bool Same(DataObject a, DataObject b)
      {
         if (a == null || b == null)
         {
            return a == b;
         }
         return a.IsEquivalent(b);
      }

      /// <summary>
      /// The options of spec that are new or hold another value than in orig; null for none.
      /// </summary>
      private static Vmomi.Option.OptionValueArray ChangedOptions(Vmomi.Option.OptionValueArray spec,
                                                                  Vmomi.Option.OptionValueArray orig)
      {
         if (spec == null)
         {
            return null;
         }
         Dictionary<string, object> origValues = new Dictionary<string, object>();
         if (orig != null)
         {
            foreach (Vmomi.Option.OptionValue option in orig)
            {
               origValues[option.Key] = option.Value;
            }
         }
         Vmomi.Option.OptionValueArray changed = new Vmomi.Option.OptionValueArray();
         foreach (Vmomi.Option.OptionValue option in spec)
         {
            object value;
            if (!origValues.TryGetValue(option.Key, out value) || !Equals(value, option.Value))
            {
               changed.Append(option);
            }
         }
         return changed.Count == 0 ? null : changed;
      }

      /// <summary>
      /// Nulls the optional strings that the pages leave empty in the backings of the device
      /// changes, so that the server takes its own value for them.
      /// </summary>
      public static void NullifyUnusedOptionalsForDeviceBackings(Vmomi.Vm.ConfigSpec spec)
      {
         if (spec == null || spec.DeviceChange == null)
         {
            return;
         }
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec devSpec in spec.DeviceChange)
         {
            if (devSpec.Operation_ == null || devSpec.Device == null || devSpec.Device.Backing == null)
            {
               continue;
            }
            object backing = devSpec.Device.Backing;
            foreach (PropertyInfo p in backing.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
               if (p.PropertyType == typeof(string) && p.CanWrite && p.GetIndexParameters().Length == 0 &&
                   p.IsDefined(typeof(OptionalAttribute), true) && string.Empty.Equals(p.GetValue(backing, null)))
               {
                  p.SetValue(backing, null, null);
               }
            }
         }
      }

      /// <summary>
      /// The CPU identification masks of current that differ from orig, as the spec sends them;
      /// null when none differs.
      /// </summary>
      public static Vmomi.Host.CpuIdInfoArray CreateCpuFeatureDelta(Vmomi.Host.CpuIdInfoArray orig,
                                                                   Vmomi.Host.CpuIdInfoArray current)
      {
         if (current == null)
         {
            return null;
         }
         Vmomi.Host.CpuIdInfoArray delta = new Vmomi.Host.CpuIdInfoArray();
         foreach (Vmomi.Host.CpuIdInfo info in current)
         {
            Vmomi.Host.CpuIdInfo match = null;
            if (orig != null)
            {
               foreach (Vmomi.Host.CpuIdInfo o in orig)
               {
                  if (o.Level == info.Level && o.Vendor == info.Vendor)
                  {
                     match = o;
                     break;
                  }
               }
            }
            if (match == null || !match.IsEquivalent(info))
            {
               delta.Append(info);
            }
         }
         return delta.Count == 0 ? null : delta;
      }

      #endregion

      #region Lookups

      public static Vmomi.Vm.Device.VirtualDeviceSpec FindDevice(Vmomi.Vm.Device.VirtualDeviceSpecArray specs, int key)
      {
         if (specs != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec spec in specs)
            {
               if (spec.Device != null && spec.Device.Key == key)
                  return spec;
            }
         }
         return null;
      }

      public static Vmomi.Vm.Device.VirtualDevice FindDevice(Vmomi.Vm.Device.VirtualDeviceArray devices, int key)
      {
         if (devices != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDevice device in devices)
            {
               if (device.Key == key)
                  return device;
            }
         }
         return null;
      }

      public static Vmomi.Vm.GuestOsDescriptor FindGOS(string guestId, Vmomi.Vm.ConfigOption options)
      {
         return FindGOS(guestId, options, false);
      }

      /// <summary>
      /// The descriptor of the guest system guestId among the options. One not found gives null
      /// with returnNull set, else the options' default guest system.
      /// </summary>
      public static Vmomi.Vm.GuestOsDescriptor FindGOS(string guestId, Vmomi.Vm.ConfigOption options, bool returnNull)
      {
         if (options == null || options.GuestOSDescriptor == null)
         {
            return null;
         }
         foreach (Vmomi.Vm.GuestOsDescriptor gos in options.GuestOSDescriptor)
         {
            if (gos.Id == guestId)
               return gos;
         }
         if (returnNull || options.GuestOSDescriptor.Count == 0)
         {
            return null;
         }
         int index = options.GuestOSDefaultIndex;
         if (index < 0 || index >= options.GuestOSDescriptor.Count)
         {
            index = 0;
         }
         return options.GuestOSDescriptor[index];
      }

      public static Vmomi.Vm.DatastoreInfo FindDatastoreInfo(Vmomi.Vm.ConfigTarget target, string name)
      {
         if (target != null && target.Datastore != null)
         {
            foreach (Vmomi.Vm.DatastoreInfo info in target.Datastore)
            {
               if (info.Name == name || (info.Datastore != null && info.Datastore.Name == name))
                  return info;
            }
         }
         return null;
      }

      /// <summary>
      /// Of the descriptors, the one of the newest hardware version ("vmx-NN").
      /// </summary>
      public static Vmomi.Vm.ConfigOptionDescriptor GetMaxHwVersionOptionDescriptor(Vmomi.Vm.ConfigOptionDescriptorArray descriptors)
      {
         Vmomi.Vm.ConfigOptionDescriptor max = null;
         int maxVersion = -1;
         if (descriptors != null)
         {
            foreach (Vmomi.Vm.ConfigOptionDescriptor cod in descriptors)
            {
               int version = VersionNumber(cod.Key);
               if (version > maxVersion)
               {
                  maxVersion = version;
                  max = cod;
               }
            }
         }
         return max;
      }

      private static int VersionNumber(string key)
      {
         int version;
         if (key != null && key.StartsWith("vmx-") && int.TryParse(key.Substring(4), out version))
         {
            return version;
         }
         return -1;
      }

      public static bool HasRDMs(Vmomi.Vm.ConfigSpec spec)
      {
         if (spec != null && spec.DeviceChange != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec devSpec in spec.DeviceChange)
            {
               if (devSpec.Operation_ == Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove)
                  continue;
               if (devSpec.Device is Vmomi.Vm.Device.VirtualDisk &&
                   devSpec.Device.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo)
                  return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Whether the backing is a delta disk: one that has a parent disk (the machine has
      /// snapshots).
      /// </summary>
      public static bool IsDeltaDiskBacking(Vmomi.Vm.Device.VirtualDevice.BackingInfo backing)
      {
         if (backing == null)
         {
            return false;
         }
         PropertyInfo parent = backing.GetType().GetProperty("Parent");
         return parent != null && parent.GetValue(backing, null) != null;
      }

      public static bool IsDeltaDisk(Vmomi.Vm.Device.VirtualDisk disk)
      {
         return disk != null && IsDeltaDiskBacking(disk.Backing);
      }

      /// <summary>
      /// Whether removing the device can delete its backing: a file the machine holds.
      /// </summary>
      public static bool BackingIsDeletable(Vmomi.Vm.Device.VirtualDevice.BackingInfo backing)
      {
         return backing is Vmomi.Vm.Device.VirtualDevice.FileBackingInfo;
      }

      #endregion

      #region Disk modes

      /// <summary>
      /// Which disk modes a backing option offers: the independent ones make the modern set,
      /// undoable the old one of a server host, else the old one of a hosted product.
      /// </summary>
      public static DiskModeSet GetDiskModeSet(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption option)
      {
         if (option == null)
         {
            return DiskModeSet.NoModes;
         }
         PropertyInfo p = option.GetType().GetProperty("DiskMode");
         Vmomi.Option.ChoiceOption choice = p == null ? null : p.GetValue(option, null) as Vmomi.Option.ChoiceOption;
         if (choice == null || choice.ChoiceInfo == null || choice.ChoiceInfo.Count == 0)
         {
            return DiskModeSet.NoModes;
         }
         bool undoable = false;
         foreach (Vmomi.ElementDescription desc in choice.ChoiceInfo)
         {
            Vmomi.Vm.Device.VirtualDiskOption.DiskMode mode = DiskModeFromString(desc.Key);
            if (mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_persistent ||
                mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_nonpersistent)
               return DiskModeSet.Modern;
            if (mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.undoable)
               undoable = true;
         }
         return undoable ? DiskModeSet.OldESX : DiskModeSet.OldGSX;
      }

      public static bool DiskModeAllowed(DiskModeSet set, Vmomi.Vm.Device.VirtualDiskOption.DiskMode mode)
      {
         switch (set)
         {
            case DiskModeSet.Modern:
               return mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_persistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.independent_nonpersistent;
            case DiskModeSet.OldESX:
               return mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.nonpersistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.undoable ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.append;
            case DiskModeSet.OldGSX:
               return mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.nonpersistent ||
                      mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.undoable;
            default:
               return false;
         }
      }

      /// <summary>
      /// The text of a disk mode for summaries; empty for the plain persistent mode.
      /// </summary>
      public static string GetDiskModeString(Vmomi.Vm.Device.VirtualDiskOption.DiskMode mode)
      {
         if (mode == Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent)
         {
            return string.Empty;
         }
         return Resource.GetString("CfgEdit.DiskMode." + DiskModeToString(mode));
      }

      #endregion

      #region Texts

      /// <summary>
      /// The hardware version of a key such as "vmx-07" as shown ("7"), and the text of the hosts
      /// it runs on.
      /// </summary>
      public static void DescribeVMVersion(string key, out string version, out string description)
      {
         int number = VersionNumber(key);
         version = number < 0 ? key : number.ToString();
         description = Resource.GetString("CfgEdit.VMVersion.Compatibility." + key);
      }

      public static void DescribeVMVersion(Vmomi.Vm.ConfigOption options, out string version, out string description)
      {
         DescribeVMVersion(options == null ? null : options.Version, out version, out description);
      }

      /// <summary>
      /// A short text of what backs a device: its file or its device name.
      /// </summary>
      public static string SummarizeDeviceBacking(Vmomi.Vm.Device.VirtualDevice.BackingInfo backing)
      {
         if (backing is Vmomi.Vm.Device.VirtualDevice.FileBackingInfo)
            return ((Vmomi.Vm.Device.VirtualDevice.FileBackingInfo)backing).FileName;
         if (backing is Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)
            return ((Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)backing).DeviceName;
         if (backing is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)
            return ((Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)backing).DeviceName;
         return backing == null ? string.Empty : backing.GetType().Name;
      }

      /// <summary>
      /// The file name with the extension added when it has none.
      /// </summary>
      public static string EnsureHasExtension(string fileName, string extension)
      {
         if (string.IsNullOrEmpty(fileName) || fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
         {
            return fileName;
         }
         return fileName + extension;
      }

      #endregion

      #region Addresses

      /// <summary>
      /// Whether the text is a MAC address: six pairs of hex digits apart by colons or dashes.
      /// </summary>
      public static bool IsValidMACAddress(string text)
      {
         ulong value;
         return TryParseMACAddress(text, out value);
      }

      /// <summary>
      /// The MAC address as a number; throws FormatException for text that is not one.
      /// </summary>
      public static ulong ParseMACAddress(string text)
      {
         ulong value;
         if (!TryParseMACAddress(text, out value))
         {
            throw new FormatException("Not a MAC address: " + text);
         }
         return value;
      }

      private static bool TryParseMACAddress(string text, out ulong value)
      {
         value = 0;
         if (text == null)
         {
            return false;
         }
         string[] parts = text.Trim().Split(':', '-');
         if (parts.Length != 6)
         {
            return false;
         }
         foreach (string part in parts)
         {
            byte b;
            if (part.Length != 2 || !byte.TryParse(part, System.Globalization.NumberStyles.HexNumber, null, out b))
            {
               return false;
            }
            value = (value << 8) | b;
         }
         return true;
      }

      #endregion

      #region Creation

      /// <summary>
      /// A new data object of the type, its arrays empty.
      /// </summary>
      public static object NewInstanceOf(Type type)
      {
         return DataObject.New(type);
      }

      #endregion

      #region Dumps

      private static string Indent(int indent)
      {
         return new string(' ', indent);
      }

      public static void DumpOptions(Vmomi.Vm.ConfigOption options, int indent)
      {
         if (options == null)
         {
            Log.Trace(Indent(indent) + "ConfigOption: null");
            return;
         }
         Log.Trace(Indent(indent) + "ConfigOption version " + options.Version);
         if (options.GuestOSDescriptor != null)
            Log.Trace(Indent(indent) + "   " + options.GuestOSDescriptor.Count + " guest systems, default " + options.GuestOSDefaultIndex);
         if (options.DefaultDevice != null)
            foreach (Vmomi.Vm.Device.VirtualDevice device in options.DefaultDevice)
               Log.Trace(Indent(indent) + "   default device " + device.Key + ": " + device.GetType().Name);
      }

      public static void DumpTargets(Vmomi.Vm.ConfigTarget target, int indent)
      {
         if (target == null)
         {
            Log.Trace(Indent(indent) + "ConfigTarget: null");
            return;
         }
         Log.Trace(Indent(indent) + "cpus " + target.NumCpus + ", cores " + target.NumCpuCores);
         if (target.Datastore != null)
            foreach (Vmomi.Vm.DatastoreInfo ds in target.Datastore)
               Log.Trace(Indent(indent) + "datastore " + ds.Name + " (" + ds.Mode + ")");
         if (target.Network != null)
            foreach (Vmomi.Vm.NetworkInfo net in target.Network)
               Log.Trace(Indent(indent) + "network " + net.Name);
      }

      public static void DumpGOSList(Vmomi.Vm.GuestOsDescriptorArray list, int indent, bool full)
      {
         if (list == null)
         {
            return;
         }
         foreach (Vmomi.Vm.GuestOsDescriptor gos in list)
         {
            Log.Trace(Indent(indent) + gos.Id + " (" + gos.Family + "): " + gos.FullName);
            if (full)
            {
               Log.Trace(Indent(indent + 3) + "memory " + gos.SupportedMinMemMB + "-" + gos.SupportedMaxMemMB +
                         " MB, recommended " + gos.RecommendedMemMB + " MB, support level " + gos.SupportLevel_);
            }
         }
      }

      #endregion
   }
}
