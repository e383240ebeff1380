namespace VpxClient.VMConfig
{
   /// <summary>
   /// Tells whether a guest system brings a driver for a SCSI controller type, so that the
   /// new-machine wizard can warn before the guest is installed on a disk it cannot see. The
   /// BusLogic adapter has no driver for the 64-bit guests; the LSI Logic adapters have drivers
   /// for all of them.
   /// </summary>
   public class CheckSupportedScsiController
   {
      public enum SCSIType
      {
         None = 0,
         BusLogic,
         LsiLogic,
         LsiSasLogic,
      }

      /// <summary>
      /// The controller types to check: one slot for each type, None for a slot not asked for.
      /// </summary>
      public struct GosSupportedScsiControllers
      {
         public SCSIType[] mSupportedControllers;

         public static SCSIType[] NewSCSITypeInstance()
         {
            return new SCSIType[3];
         }
      }

      private static bool Is64Bit(string guestId)
      {
         return guestId != null && guestId.Contains("64");
      }

      /// <summary>
      /// Whether the guest has a driver for every type asked for.
      /// </summary>
      public bool IsSupportedScsiController(string guestId, GosSupportedScsiControllers controllers)
      {
         if (controllers.mSupportedControllers == null)
         {
            return true;
         }
         foreach (SCSIType type in controllers.mSupportedControllers)
         {
            if (type == SCSIType.BusLogic && Is64Bit(guestId))
               return false;
         }
         return true;
      }
   }
}
