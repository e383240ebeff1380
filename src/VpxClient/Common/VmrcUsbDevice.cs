namespace VpxClient.Common
{
   /// <summary>
   /// Index corresponding to the device information items returned by Console IUSBDevice.Details
   /// </summary>
   public enum VmrcDeviceDetailsIndex
   {
      /// <summary>
      /// Order matters: each member's implicit value, from Type = 0 to UsbFlags = 9, is that item's
      /// position in Details.
      /// </summary>
      Type,
      Name,
      Path,
      UsbKey,
      UsbId,
      UsbFamily,
      UsbSharable,
      UsbSpeed,
      UsbState,
      UsbFlags
   };

   /// <summary>
   /// Values of the UsbState field from recieved from Console IUSBDevice.Details
   /// </summary>
   public enum VmrcDeviceState
   {
      /// <summary>
      /// Each value is a separate bit, so states combine, e.g. 1 | 2 = 3.
      /// </summary>
      DsConnected = 1,
      DsConnectedByMe = 2,
      DsClientSide = 4,
      DsPhysicalBacking = 8
   };

   /// <summary>
   /// Values of the UsbSpeed field recieved from Console IUSBDevice.Details
   /// </summary>
   public enum VmrcUsbSpeeds
   {
      Low = 1,
      Full = 2,
      High = 4,
      SuperSpeed = 8,
      /// <summary>
      /// Only the sign bit is set; unchecked is required because 0x80000000 exceeds int.MaxValue.
      /// </summary>
      Unknwon = unchecked ((int)0x80000000)
   };
}
