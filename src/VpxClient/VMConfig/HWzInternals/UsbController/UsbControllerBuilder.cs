/*
 * Builds a USB controller device for the hardware wizard, choosing between EHCI/UHCI and xHCI.
 * Initialize scans the host options for both types. The page then calls SetupUSBControllerCombo,
 * which offers only types not already changed in the pending device spec, preselects the guest
 * OS's recommended type and binds the combo. ControllerType reflects the combo selection, and the
 * base class BuildDevice hook reads it to set auto-assign from the matching option and create the
 * device. The controller has no backing, and its connect info always comes from the EHCI/UHCI
 * option.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VpxClient.VMConfig;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using QuabeVia;
using Vmomi.Vm;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals.UsbController
{
   internal class UsbControllerBuilder : VirtualDeviceBuilder
   {
      /// <summary>
      /// Pairs the display text with a controller type; ToString supplies the combo text.
      /// </summary>
      private class ComboBoxItem
      {
         private readonly string mDisplayText;
         private readonly USBControllerTypeEnum mUSBControllerType;

         public USBControllerTypeEnum ControllerType {
            get {
               return mUSBControllerType;
            }
         }

         public ComboBoxItem(string displayText, USBControllerTypeEnum usbControllerType) {
            mDisplayText = displayText;
            mUSBControllerType = usbControllerType;
         }

         public override string ToString() {
            return mDisplayText;
         }
      }

      /// <summary>
      /// Holds the items added by SetupUSBControllerCombo; its selection is the only source of
      /// ControllerType.
      /// </summary>
      private readonly ISingleSelection mUSBControllerTypeSelectionOptions =
         new SimpleSingleSelection(typeof(ComboBoxItem));

      /// <summary>
      /// Starts true, but InitAutoAssignSwitch resets both its enabled flag and its state at build
      /// time.
      /// </summary>
      private readonly IBooleanImpl mAutoAssignSwitch = new IBooleanImpl(true);
      public IBoolean AutoAssignSwitch
      {
         get {
            return mAutoAssignSwitch;
         }
      }

      public bool AutoAssign {
         get {
            return mAutoAssignSwitch.State;
         }
         set {
            mAutoAssignSwitch.State = value;
         }
      }

      /// <summary>
      /// Returns UNKNOWN when nothing is selected, for example when the combo is empty because both
      /// types were excluded.
      /// </summary>
      public USBControllerTypeEnum ControllerType {
         get {
            ComboBoxItem item = mUSBControllerTypeSelectionOptions.SelectedItem as ComboBoxItem;
            if (null == item) {
               return USBControllerTypeEnum.UNKNOWN;
            } else {
               return item.ControllerType;
            }
         }
      }

      /// <summary>
      /// Any type other than xHCI, UNKNOWN included, is checked as the EHCI/UHCI device class
      /// against the guest OS's supported list.
      /// </summary>
      public bool IsSupportedByGOS {
         get {
            Type ctrtype;
            if (ControllerType == USBControllerTypeEnum.xHCI) {
               ctrtype = typeof(VirtualUSBXHCIController);
            } else {
               ctrtype = typeof(VirtualUSBController);
            }
            GuestOsDescriptor gos = VirtualContext.GetGuestOsDescriptor();

            return ((ArrayObject)gos.SupportedUSBControllerList).Contains(ctrtype);
         }
      }

      private VirtualUSBControllerOption mVirtualUSBControllerOption;
      private VirtualUSBXHCIControllerOption mVirtualUSBXHCIControllerOption;

      public UsbControllerBuilder() {
      }

      override public void Initialize() {
         base.Initialize();

         ScanDeviceOptions();

         // A missing option only triggers the assert; initialization carries on with null options.
         if ((null == mVirtualUSBControllerOption) &&
             (null == mVirtualUSBXHCIControllerOption)) {
            VpxDebug.Assert(false, "Expected at least one USB controller option.");
         }
      }

      public void SetupUSBControllerCombo(ComboBox comboBox, ControlBinder binder) {
         GuestOsDescriptor gos = VirtualContext.GetGuestOsDescriptor();
         Type recUSBCtr = gos.RecommendedUSBController;
         Type ehciNuchi = typeof(VirtualUSBController);
         Type xhciType = typeof(VirtualUSBXHCIController);

         ComboBoxItem item;
         // A true flag means the type may still be offered. A pending device change of that type
         // clears it, except a remove outside hot-add.
         bool controllerExists = true;
         bool xControllerExists = true;
         foreach (VirtualDeviceSpec spec in VirtualContext.OutputDeviceSpecs.DeviceChange) {
            // IsAssignableFrom matches the device class and any subclass of it.
            if (ehciNuchi.IsAssignableFrom(spec.Device.GetType())) {
               if (VirtualContext.IsHotAdd ||
                   VirtualDeviceSpec.Operation.remove != spec.Operation_) {
                  controllerExists = false;
               }
            }
            if (xhciType.IsAssignableFrom(spec.Device.GetType())) {
               if (!VirtualContext.IsHotAdd &&
                   VirtualDeviceSpec.Operation.remove == spec.Operation_) {
                  continue;
               }
               xControllerExists = false;
            }
         }
         // A type is offered only when it was not excluded and the host has an option for it. It
         // is preselected only if it is the recommended type, so with no match nothing is selected
         // and ControllerType stays UNKNOWN until the user picks.
         if (controllerExists &&
             null != mVirtualUSBControllerOption) {
            item = new ComboBoxItem(Resource.GetString("UsbControllerBuilder.ControllerType.EHCI_UHCI"),
                                    USBControllerTypeEnum.EHCI_UHCI);
            mUSBControllerTypeSelectionOptions.Add(item);
            if (recUSBCtr == ehciNuchi) {
               mUSBControllerTypeSelectionOptions.SelectedItem = item;
            }
         }
         if (xControllerExists &&
             null != mVirtualUSBXHCIControllerOption) {
            item = new ComboBoxItem(Resource.GetString("UsbControllerBuilder.ControllerType.xHCI"),
                                    USBControllerTypeEnum.xHCI);
            mUSBControllerTypeSelectionOptions.Add(item);
            if (recUSBCtr == xhciType) {
               mUSBControllerTypeSelectionOptions.SelectedItem = item;
            }
         }

         // Binding happens after the items are added, so the combo shows the final list and
         // selection.
         binder.Bind(mUSBControllerTypeSelectionOptions, comboBox);
      }

      private void ScanDeviceOptions() {
         ICollection options = VirtualContext.GetDeviceOptions(typeof(VirtualUSBControllerOption));
         // Exactly one EHCI/UHCI option is expected, while xHCI may be absent. VirtualDeviceOption
         // is always the EHCI/UHCI option, even when xHCI is chosen.
         VpxDebug.Assert(1 == options.Count, "Expected VirtualUSBControllerOption");

         foreach (VirtualUSBControllerOption option in options) {
            mVirtualUSBControllerOption = option;
         }

         options = VirtualContext.GetDeviceOptions(typeof(VirtualUSBXHCIControllerOption));
         foreach (VirtualUSBXHCIControllerOption option in options) {
            mVirtualUSBXHCIControllerOption = option;
         }

         VirtualDeviceOption = mVirtualUSBControllerOption;
      }

      /// <summary>
      /// Picks the option by the current ControllerType; UNKNOWN falls into the xHCI branch. A
      /// supported AutoAssignController enables the switch with the host default, and otherwise the
      /// switch is disabled and false.
      /// </summary>
      private void InitAutoAssignSwitch() {
         VirtualControllerOption option = null;
         if (ControllerType == USBControllerTypeEnum.EHCI_UHCI) {
            option = mVirtualUSBControllerOption;
         } else {
            option = mVirtualUSBXHCIControllerOption;
         }
         VpxDebug.Assert(null != option, "USB controller option for " + ControllerType + " is expected");

         if (null != option) {
            Vmomi.Option.BoolOption autoAssignOpt = option.AutoAssignController;
            if (null != autoAssignOpt && autoAssignOpt.Supported) {
               mAutoAssignSwitch.Enabled = true;
               mAutoAssignSwitch.State = autoAssignOpt.DefaultValue;
            } else {
               mAutoAssignSwitch.Enabled = false;
               mAutoAssignSwitch.State = false;
            }
         }
      }

      /// <summary>
      /// USB Controller does not have a backing
      /// </summary>
      /// <returns>Null Backing Info</returns>
      override protected VirtualDevice.BackingInfo BuildBackingInfo() {
         return null;
      }

      override protected VirtualDevice BuildDevice() {
         // Runs at build time, so the switch's enabled flag and state are reset from the selected
         // type's option just before the device is created.
         InitAutoAssignSwitch();
         if (ControllerType == USBControllerTypeEnum.xHCI) {
            VirtualUSBXHCIController xhci_dev = new VirtualUSBXHCIController();
            // The device gets its key from the context before it is returned.
            VirtualContext.AssignDeviceKey(xhci_dev);
            // AutoConnectDevices is set only when the switch is enabled; otherwise the device
            // leaves it unset.
            if (mAutoAssignSwitch.Enabled) {
               xhci_dev.AutoConnectDevices = mAutoAssignSwitch.State;
            }
            return xhci_dev;
         } else {
            VpxDebug.Assert(ControllerType == USBControllerTypeEnum.EHCI_UHCI,
               "Unexpected USB controller type: " + ControllerType);
            VirtualUSBController euhci_dev = new VirtualUSBController();
            VirtualContext.AssignDeviceKey(euhci_dev);
            if (mAutoAssignSwitch.Enabled) {
               euhci_dev.AutoConnectDevices = mAutoAssignSwitch.State;
            }
            return euhci_dev;
         }
      }

      override protected VirtualDeviceSpec CreateDeviceSpec() {
         return base.CreateDeviceSpec();
      }

      override protected VirtualDevice.ConnectInfo BuildConnectInfo() {
         // Uses the EHCI/UHCI option whichever controller type is built.
         return BuildConnectInfo(mVirtualUSBControllerOption);
      }
   }
}
