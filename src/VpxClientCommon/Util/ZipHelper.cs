using System.IO;
using System.IO.Compression;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Packs a folder into a zip file.
   /// </summary>
   public static class ZipHelper
   {
      /// <summary>
      /// Writes zipFile holding every file below folder, with paths relative to folder; an
      /// existing zipFile is replaced.
      /// </summary>
      public static void CreateZip(string zipFile, string folder)
      {
         if (File.Exists(zipFile))
         {
            File.Delete(zipFile);
         }
         ZipFile.CreateFromDirectory(folder, zipFile, CompressionLevel.Optimal, false);
      }
   }
}
