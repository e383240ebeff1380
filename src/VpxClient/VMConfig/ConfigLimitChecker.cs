using System;
using VpxClient.Common.Localization;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// What the settings editor lets the user do to the devices: add a kind of device (the
   /// options offer it, the user may add devices, the list is not read-only, a running machine
   /// takes it hot, and the limit of SCSI controllers is not reached), remove a device cold or
   /// hot, and update devices.
   /// </summary>
   public class ConfigLimitChecker
   {
      private const int cDefaultSCSIControllers = 4;

      private readonly ConfigEditor mCE;

      public ConfigLimitChecker(ConfigEditor ce)
      {
         mCE = ce;
      }

      private bool PoweredOff
      {
         get { return mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff; }
      }

      private bool ListReadonly
      {
         get
         {
            return mCE.Options != null && mCE.Options.HardwareOptions != null &&
                   mCE.Options.HardwareOptions.DeviceListReadonly;
         }
      }

      /// <summary>
      /// The number of SCSI controllers the machine can have, as its PCI controller's options
      /// give it.
      /// </summary>
      public int MaximumSCSIControllers
      {
         get
         {
            VirtualPCIControllerOption pci = FindOption(typeof(VirtualPCIControllerOption)) as VirtualPCIControllerOption;
            if (pci != null && pci.NumSCSIControllers != null)
            {
               return pci.NumSCSIControllers.Max;
            }
            return cDefaultSCSIControllers;
         }
      }

      public bool AllowAdd
      {
         get { return mCE.Privileges.AddRemoveDevice && !ListReadonly; }
      }

      public bool AllowRemove
      {
         get { return mCE.Privileges.AddRemoveDevice && !ListReadonly; }
      }

      public bool AllowUpdate
      {
         get { return !ListReadonly; }
      }

      private VirtualDeviceOption FindOption(Type optionType)
      {
         if (mCE.Options == null || mCE.Options.HardwareOptions == null ||
             mCE.Options.HardwareOptions.VirtualDeviceOption == null)
         {
            return null;
         }
         foreach (VirtualDeviceOption option in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (optionType.IsInstanceOfType(option))
               return option;
         }
         return null;
      }

      private VirtualDeviceOption OptionOfDevice(VirtualDevice device)
      {
         if (device == null || mCE.Options == null || mCE.Options.HardwareOptions == null ||
             mCE.Options.HardwareOptions.VirtualDeviceOption == null)
         {
            return null;
         }
         foreach (VirtualDeviceOption option in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (option.Type != null && option.Type == device.GetType())
               return option;
         }
         return null;
      }

      private int CountDevices(Type deviceType)
      {
         int count = 0;
         if (deviceType != null && mCE.OutSpec != null && mCE.OutSpec.DeviceChange != null)
         {
            foreach (VirtualDeviceSpec spec in mCE.OutSpec.DeviceChange)
            {
               if (spec.Operation_ != VirtualDeviceSpec.Operation.remove && deviceType.IsInstanceOfType(spec.Device))
                  count++;
            }
         }
         return count;
      }

      public bool IsDeviceAllowed(Type optionType)
      {
         string msg = string.Empty;
         return IsDeviceAllowed(optionType, ref msg);
      }

      /// <summary>
      /// Whether a device of the option type can be added; msg tells why not.
      /// </summary>
      public bool IsDeviceAllowed(Type optionType, ref string msg)
      {
         msg = string.Empty;
         if (!AllowAdd)
         {
            msg = Resource.GetString("CfgEdit.LimitChecker.NoAddPrivilege");
            return false;
         }
         VirtualDeviceOption option = FindOption(optionType);
         if (option == null)
         {
            msg = Resource.GetString("CfgEdit.LimitChecker.NotSupported");
            return false;
         }
         if (!PoweredOff && !option.PlugAndPlay)
         {
            msg = Resource.GetString("CfgEdit.LimitChecker.NoHotAdd");
            return false;
         }
         if (typeof(VirtualSCSIControllerOption).IsAssignableFrom(optionType) &&
             CountDevices(typeof(VirtualSCSIController)) >= MaximumSCSIControllers)
         {
            msg = Resource.GetString("CfgEdit.LimitChecker.MaximumReached");
            return false;
         }
         return true;
      }

      public bool IsColdRemoveAllowed(VirtualDevice device)
      {
         return AllowRemove;
      }

      /// <summary>
      /// Whether the device can be removed now: always from a machine that is off, else only
      /// when its kind is hot-pluggable.
      /// </summary>
      public bool IsHotRemoveAllowed(VirtualDevice device)
      {
         if (PoweredOff)
         {
            return true;
         }
         VirtualDeviceOption option = OptionOfDevice(device);
         return option != null && option.PlugAndPlay;
      }
   }
}
