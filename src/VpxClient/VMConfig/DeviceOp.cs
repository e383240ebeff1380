namespace VpxClient.VMConfig
{
   /// <summary>
   /// Device operation against a device card/node.
   /// </summary>
   public enum DeviceOp
   {
      /// <summary>
      /// Nop marks a device with no pending change, so it should produce no device spec entry.
      /// </summary>
      Nop,
      Edited,
      Added,
      Removed,
      /// <summary>
      /// This value is being used in the device tag item of a new device to replace so the original.
      /// </summary>
      Replaced,
      /// <summary>
      /// This value is being used in the device tag item of a original device to be replaced.
      /// </summary>
      Replacement
   }

}
