using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   /// <summary>
   /// Adds basic functionality to every HWz page that works with a VirtualDisk device.
   /// </summary>
   internal class VirtualDiskBasePage : HWzBasePage
   {
      public VirtualDiskBasePage() : base()
      {
         // Default help context. Subclasses replace it after this constructor runs.
         mPageContextID = "IDH_ADDHW_HARDDISK";
      }

      /// <summary>
      /// Returns the DeviceBuilder as the StorageDeviceBuilder.
      /// </summary>
      protected VirtualDiskBuilder DiskBuilder
      {
         // The page's device builder must be a VirtualDiskBuilder. Any other type makes the cast
         // throw, and a null builder yields null.
         get
         {
            VpxDebug.Assert( null != GetDeviceBuilder() );
            VpxDebug.Assert( GetDeviceBuilder() is VirtualDiskBuilder );
            return (VirtualDiskBuilder)GetDeviceBuilder();
         }
      }
   }
}
