/*
 * Guest OS kinds with none first, and context menu ids numbered 1 to 10.
 */
namespace VpxClient.ImageCustomization
{
   public enum GuestOSType
   {
      none,
      UnsupportedWindows,
      Windows,
      Linux
   }

   public enum MenuId
   {
      CMI_COPY = 1,
      CMI_EDIT,
      CMI_PROP,
      CMI_EXPORT_LOCAL,
      CMI_EXPORT_IL,
      CMI_REMOVE,
      CMI_NEW,
      CMI_IMPORT_LOCAL,
      CMI_IMPORT_IL,
      CMI_REFRESH
   }

}
