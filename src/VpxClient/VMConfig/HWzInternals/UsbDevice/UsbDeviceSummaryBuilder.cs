/*
 * Writes USB summary rows from the attached UsbDeviceBuilder: the selected device's description,
 * then a remoting yes or no row only when remote backing is supported.
 */
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.UsbDevice
{
   /// <summary>
   /// @brief: build VM summary for USB controller.
   /// </summary>
   internal class UsbDeviceSummaryBuilder : DeviceSummaryBuilder
   {
      #region Constructors
      public UsbDeviceSummaryBuilder() { }
      #endregion

      #region Public methods
      public override void BuildDeviceSummary()
      {
         // Nothing is written when CheckValid fails.
         if (!CheckValid())
         {
            return;
         }

         // A builder of another type produces no rows.
         var builder = DeviceBuilder as UsbDeviceBuilder;
         if (builder != null)
         {
            // No row for the device when nothing is selected.
            var usbInfo = builder.UsbDeviceList.SelectedItem as Vmomi.Vm.UsbInfo;
            if (usbInfo != null)
            {
               SummaryWriter.AddSummaryItem(Resource.GetString("UsbDevice.UsbDeviceSummaryBuilder.USBdevice"), usbInfo.Description);
            }

            // When remoting is unsupported the row is omitted rather than shown as "No".
            if (builder.IsRemotingSupported)
            {
               if (builder.IsRemotingEnabled)
               {
                  SummaryWriter.AddLocalizedItem2("HWz.USBDevice.SummarySupportVMotion", "HWz.USBDevice.SummarySupportVMotionYes");
               }
               else
               {
                  SummaryWriter.AddLocalizedItem2("HWz.USBDevice.SummarySupportVMotion", "HWz.USBDevice.SummarySupportVMotionNo");
               }
            }
         }
      }
      #endregion
   }
}
