/*
 * Gathers what the add-hardware wizard needs to create a USB device for a VM and turns the user's
 * choice into a device spec. Initialize must run first. It resolves the VM host's DNS name, then
 * picks the USB device option that matches the controller already in the pending configuration.
 * After that it fills the selectable device list and records the host-qualified paths of USB
 * devices already attached. The page reads UsbDeviceList, NeedsXHCIController and
 * IsLocalUSBAttached to validate a selection. The Build overrides supply the device, backing and
 * connect info, with the backing type following the remoting switch.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using VpxClient.Common.ControlBinding;
using Vmomi;
using Vmomi.Host;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using ConfigSpec = Vmomi.Vm.ConfigSpec;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.VMConfig.HWzInternals.UsbDevice
{
   /// <summary>
   /// ChangeDevice Builder of USB Device.
   /// </summary>
   internal class UsbDeviceBuilder : VirtualDeviceBuilder
   {
      /// <summary>
      /// Chosen in ScanDeviceOptions from the VirtualUSBOption entries of the context; null until
      /// Initialize runs.
      /// </summary>
      private VirtualUSBOption mVirtualUSBOption = null;
      /// <summary>
      /// Local USB backing offered by the chosen option, or null when it offers none;
      /// BuildBackingInfo asserts on it when remoting is not used.
      /// </summary>
      private VirtualUSBOption.USBBackingOption mHostBackingOption = null;
      /// <summary>
      /// Non-null only when the chosen option offers remote host backing; IsRemotingSupported
      /// reports exactly that.
      /// </summary>
      private VirtualUSBOption.RemoteHostBackingOption mRemoteHostBackingOption = null;
      /// <summary>
      /// True when any device spec in the pending configuration is an xHCI controller, which makes
      /// NeedsXHCIController return false.
      /// </summary>
      private bool mVmHasXHCIController = false;
      /// <summary>
      /// Qualifies paths in mAttachedHostUSBDevices: "localhost" without a VM, otherwise
      /// hostname.domainname; stays null if no DnsConfig comes back, and ToFullUsbPath then uses an
      /// empty host part.
      /// </summary>
      private string mVmHostName = null;

      #region tabbed dialog requirments
      /// <summary>
      /// Replaced by a new instance in BuildUsbDeviceList, so SelectionChanged handlers must be
      /// attached after Initialize.
      /// </summary>
      private ISingleSelection mUsbDeviceList =
         new SimpleSingleSelection(typeof(UsbInfo));

      /// <summary>
      /// @return: collection of available usb devices
      /// </summary>
      public ISingleSelection UsbDeviceList
      {
         get { return mUsbDeviceList; }
      }

      /// <summary>
      /// Whether the selected USB device requires an xhci controller.
      /// </summary>
      public bool NeedsXHCIController
      {
         get
         {
            // A VM that already has an xHCI controller never needs another one, whatever is
            // selected.
            if (mVmHasXHCIController)
            {
               return false;
            }
            UsbInfo currentSelection = mUsbDeviceList.SelectedItem as UsbInfo;
            string speedString = ConfigHelpers.StringifyEnum(UsbInfo.Speed.superSpeed);
            // The selected device needs xHCI when its Speed_ array contains the stringified
            // superSpeed value; with no selection the result is false.
            return (currentSelection != null && 
                    ((ArrayObject)currentSelection.Speed_).Contains(speedString)); 
         }
      }

      public bool IsRemotingSupported
      {
         get { return (null != mRemoteHostBackingOption); }
      }

      public bool IsRemotingEnabled
      {
         get { return mIsRemotingEnabled.State; }
         set { mIsRemotingEnabled.State = value; }
      }

      /// <summary>
      /// Shared by IsRemotingEnabled and the switch the page binds to its checkbox, so both see one
      /// state; starts off.
      /// </summary>
      private IBooleanImpl mIsRemotingEnabled = new IBooleanImpl(false);
      public IBoolean IsRemotingEnabledSwitch
      {
         get { return mIsRemotingEnabled; }
      }
      #endregion

      #region Member variables

      /// <summary>
      /// Lowercased "host:device" keys of USB devices in the pending configuration, excluding those
      /// being removed.
      /// </summary>
      readonly List<string> mAttachedHostUSBDevices = new List<string>();

      #endregion

      #region Constructors

      public UsbDeviceBuilder()
      {
      }

      #endregion

      #region Public methods

      /// <summary>
      /// @store the initial values from the VM devicespec. Called by
      /// UsbDevicePageManager
      /// </summary>
      public override void Initialize()
      {
         base.Initialize();

         // Must precede CollectAttachedHostUSBDevices, which builds its keys from mVmHostName.
         InitVmHostName();
         // Sets VirtualDeviceOption and the backing options that BuildBackingInfo and
         // BuildConnectInfo depend on.
         ScanDeviceOptions();
         VpxDebug.Assert(null != mVirtualUSBOption);

         // Populate the discovered device options
         BuildUsbDeviceList();

         // Populate local attached USB devices
         CollectAttachedHostUSBDevices();
      }
      #endregion

      #region Overrides

      protected override VirtualDevice.BackingInfo BuildBackingInfo()
      {
         VirtualDevice.DeviceBackingInfo backingInfo = null;

         // Remote backing requires both support and the switch being on; otherwise local backing
         // is built.
         if (IsRemotingSupported && IsRemotingEnabled)
         {
            backingInfo = new VirtualUSB.RemoteHostBackingInfo();
         }
         else
         {
            VpxDebug.Assert(null != mHostBackingOption);
            backingInfo = new VirtualUSB.USBBackingInfo();
         }

         // With no selected device, DeviceName is left unset.
         UsbInfo device = UsbDeviceList.SelectedItem as UsbInfo;
         if (device != null)
         {
            backingInfo.DeviceName = device.Name;
         }

         return backingInfo;
      }

      protected override VirtualDevice BuildDevice()
      {
         VirtualUSB device = new VirtualUSB();
         VirtualContext.AssignDeviceKey(device);
         return device;
      }

      protected override VirtualDeviceSpec CreateDeviceSpec()
      {
         return base.CreateDeviceSpec();
      }

      protected override VirtualDevice.ConnectInfo BuildConnectInfo()
      {
         // Uses the option picked in ScanDeviceOptions, so Initialize must have run.
         return BuildConnectInfo(mVirtualUSBOption); 
      }

      #endregion

      #region Local methods

      private void InitVmHostName()
      {
         var vm = VirtualContext.GetVirtualMachine();
         if (vm == null)
         {
            mVmHostName = "localhost";
            return;
         }

         // Looks up the VM's host and fetches only its DNS configuration through the property
         // collector.
         var host = vm.Service.Inventory.HostFor[vm];
         var hosts = new List<HostSystem>();
         hosts.Add(host);

         var filterSpecs = PropertyCollectorOps.ToFilterSpecArray(
            hosts,
            new[] { (PropertyPath)MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Network.DnsConfig });

         var objContents = vm.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs);
         foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in objContents)
         {
            foreach (DynamicProperty dynProp in objContent.PropSet)
            {
               if (dynProp.Val is DnsConfig)
               {
                  var dnsConfig = dynProp.Val as DnsConfig;
                  // For example HostName "h1" and DomainName "lab" give "h1.lab".
                  mVmHostName = string.Format("{0}.{1}", dnsConfig.HostName, dnsConfig.DomainName);
                  // Leaves only the property loop; the outer loop still visits any further object
                  // contents.
                  break;
               }
            }
         }
      }

      private void ScanDeviceOptions()
      {
         // Construct the condition precedents of the backing option
         mVmHasXHCIController = false;
         // No break, so every spec is checked and any xHCI controller sets the flag.
         foreach (VirtualDeviceSpec deviceSpec in VirtualContext.OutputDeviceSpecs.DeviceChange)
         {
            if (typeof(VirtualUSBXHCIController).IsAssignableFrom(deviceSpec.Device.GetType()))
            {
               mVmHasXHCIController = true;
            }
         }

         // USB backing depends on whether a virtual machine has a USB XHCI controller.
         {
            var options = VirtualContext.GetDeviceOptions(typeof(VirtualUSBOption));
            VpxDebug.Assert(1 == options.Count || 2 == options.Count, "Unexpected number of USB device options: " + options.Count);
            // Takes the first option whose controller type matches the VM's controller kind. For
            // example, with an xHCI controller present and options [plain USB, xHCI], the second
            // one breaks the loop. If none matches, the last option seen is kept.
            foreach (VirtualUSBOption option in options)
            {
               mVirtualUSBOption = option;
               if (mVmHasXHCIController && typeof(VirtualUSBXHCIController).IsAssignableFrom(mVirtualUSBOption.ControllerType)
                   || !mVmHasXHCIController && typeof(VirtualUSBController).IsAssignableFrom(mVirtualUSBOption.ControllerType))
               {
                  break; // found it
               }
            }

            // Hands the chosen option to the base builder.
            VirtualDeviceOption = mVirtualUSBOption;
            mHostBackingOption = FindBackingOption(mVirtualUSBOption, typeof(VirtualUSBOption.USBBackingOption)) as VirtualUSBOption.USBBackingOption;
            mRemoteHostBackingOption = FindBackingOption(mVirtualUSBOption, typeof(VirtualUSBOption.RemoteHostBackingOption)) as VirtualUSBOption.RemoteHostBackingOption;
         }
      }

      private void BuildUsbDeviceList()
      {
         ICollection deviceOpts = VirtualContext.GetDeviceInfos(typeof(UsbInfo));
         // Rebuilt from scratch so a repeated Initialize does not duplicate entries.
         mUsbDeviceList = new SimpleSingleSelection(typeof(UsbInfo));
         foreach (UsbInfo info in deviceOpts)
         {
            mUsbDeviceList.Add(info);
         }
      }

      /// <summary>
      /// @brief: Collect attached USB devices on local host system.
      /// </summary>
      private void CollectAttachedHostUSBDevices()
      {
         // Cleared so the list reflects only the current pending configuration.
         mAttachedHostUSBDevices.Clear();

         ConfigSpec spec = VirtualContext.OutputDeviceSpecs;
         if (spec != null && spec.DeviceChange != null)
         {
            foreach (VirtualDeviceSpec deviceChange in spec.DeviceChange)
            {
               VirtualDevice device = deviceChange.Device;
               // Exact type VirtualUSB only, not subclasses, and the backing must derive from
               // DeviceBackingInfo for the DeviceName cast below.
               if ((device != null) && (device.Backing != null)
                   && ((Object)device).GetType() == typeof(VirtualUSB)
                   && (((Object)device.Backing).GetType().IsSubclassOf(typeof(VirtualDevice.DeviceBackingInfo))))
               {
                  // Devices being removed no longer count as attached.
                  if (VirtualDeviceSpec.Operation.remove != deviceChange.Operation_)
                  {
                     // Local backings are keyed by the VM's own host; a remote backing with a
                     // non-empty Hostname replaces it.
                     string hostName = mVmHostName;

                     // DNS Name of the host hosting this device.
                     // If this property is not set, the host is same as 
                     // the host containing this device, i.e. Host property of VirtualMachine.
                     if (device.Backing is VirtualUSB.RemoteHostBackingInfo)
                     {
                        VirtualUSB.RemoteHostBackingInfo backingInfo = device.Backing as VirtualUSB.RemoteHostBackingInfo;
                        if (!string.IsNullOrEmpty(backingInfo.Hostname))
                        {
                           hostName = backingInfo.Hostname;
                        }
                     }
                     
                     // For example host "H1.Lab" and device "Port/2" yield "h1.lab:port/2".
                     string usbPath = ToFullUsbPath(hostName, ((VirtualDevice.DeviceBackingInfo)device.Backing).DeviceName);
                     mAttachedHostUSBDevices.Add(usbPath);
                  }
               }
            }
         }
      }

      /// <summary>
      /// @brief: returns whether USB device has been attached in VM summary page.
      /// Note: it has known issue in checking whether usb device name has been attached.
      ///       Since USB device's name can be modified, usb device name can't be used
      ///       as an unique key.
      /// </summary>
      public bool IsLocalUSBAttached(string deviceName)
      {
         // Only keys built with the VM's host can match, so remote-backed devices on another host
         // are never reported here.
         string usDeviceName = ToFullUsbPath(mVmHostName, deviceName);
         return mAttachedHostUSBDevices.Contains(usDeviceName);
      }

      /// <summary>
      /// @brief: Returns full usb device path, which is useful in checking whether one usb device is
      /// attched to host.
      /// </summary>
      private static string ToFullUsbPath(string hostName, string usbPath)
      {
         // Lowercasing makes lookups case-insensitive; a null host or path becomes an empty part.
         hostName = hostName != null ? hostName.ToLower() : string.Empty;
         usbPath = usbPath != null ? usbPath.ToLower() : string.Empty;
         return string.Format("{0}:{1}", hostName, usbPath);
      }
      #endregion
   }
}
