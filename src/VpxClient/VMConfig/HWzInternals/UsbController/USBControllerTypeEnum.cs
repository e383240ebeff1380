namespace VpxClient.VMConfig.HWzInternals.UsbController
{
   /// <summary>
   /// Define the type of USB controllers that can be added to a guest OS
   /// </summary>
   public enum USBControllerTypeEnum {
      /// <summary>
      /// UNKNOWN is 0 so an uninitialized value never reads as a real controller type.
      /// </summary>
      UNKNOWN = 0,
      EHCI_UHCI,
      xHCI
   }
}
