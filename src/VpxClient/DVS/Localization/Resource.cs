/*
 * Gives static access to this assembly's localized strings and images. Both repositories are built
 * once per type from the executing assembly's resources. GetString forwards to the string
 * repository, while GetImage and GetIcon use the image repository.
 */
using System.Reflection;
using System.Resources;
using System.Drawing;

using QuabeVia.Utils;

namespace VpxClient.DVS.Localization {
   public class Resource {

      private static StringResourceRepository sStringResources =
         new StringResourceRepository(
                        "VpxClient.vpxClientStrings",
                        System.Reflection.Assembly.GetExecutingAssembly());

      private static ImageResourceRepository sImageResources =
         new ImageResourceRepository(
                        "VpxClient.images",
                        System.Reflection.Assembly.GetExecutingAssembly());

      public static string GetString(string name) {
         return sStringResources.GetString(name);
      }

      public static Image GetImage(string name) {
         return sImageResources.GetImage(name);
      }

      public static Icon GetIcon(string name) {
         return sImageResources.GetIcon(name);
      }
   }
}
