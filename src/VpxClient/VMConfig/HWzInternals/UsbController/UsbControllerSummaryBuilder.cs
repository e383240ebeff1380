/*
 * Writes the USB controller's wizard summary: a type line, then an auto-connect Yes/No line when
 * auto-assign applies. It returns without writing anything if CheckValid fails.
 */
using System;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.UsbController
{
   internal class UsbControllerSummaryBuilder : DeviceSummaryBuilder
   {
      public UsbControllerSummaryBuilder() {
      }

      public override void BuildDeviceSummary() {
         if (!CheckValid()) {
            return;
         }

         UsbControllerBuilder deviceBuilder =
            DeviceBuilder as UsbControllerBuilder;

         string controllerType;
         // Falls back to the EHCI/UHCI text when the builder is missing or the type is anything
         // but xHCI, UNKNOWN included.
         if (null != deviceBuilder && USBControllerTypeEnum.xHCI == deviceBuilder.ControllerType) {
            controllerType = Resource.GetString("UsbControllerBuilder.ControllerType.xHCI");
         } else {
            controllerType = Resource.GetString("UsbControllerBuilder.ControllerType.EHCI_UHCI");
         }

         SummaryWriter.AddSummaryItem(
            Resource.GetString("UsbController.UsbControllerSummaryBuilder.Type"),
            controllerType);
         // The line appears only when the switch is enabled, matching BuildDevice, which sets
         // AutoConnectDevices only then.
         if (null != deviceBuilder && deviceBuilder.AutoAssignSwitch.Enabled) {
            string autoAssign;
            if (deviceBuilder.AutoAssign) {
               autoAssign = Resource.GetString("Common.Label.Yes");
            } else {
               autoAssign = Resource.GetString("Common.Label.No");
            }
            SummaryWriter.AddSummaryItem(
               Resource.GetString("UsbController.UsbControllerSummaryBuilder.AutomaticallyConnectDevices"),
               autoAssign);
         }
      }
   }
}
