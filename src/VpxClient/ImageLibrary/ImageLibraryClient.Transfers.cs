using System.Collections.Generic;
using VpxClient.Ovf;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The transfers of the library client that report their progress (see ImageLibraryClient.cs:
   /// the library cannot be reached, so they throw ILException).
   /// </summary>
   public partial class ImageLibraryClient
   {
      /// <summary>
      /// Uploads the files (the first one the item's own, the others the files of its package)
      /// as a new item; archiveSize is the total of a package's files for the progress, or -1.
      /// Returns whether the item landed in the library open in the client.
      /// </summary>
      public bool UploadMedia(List<string> files, Media media, long archiveSize, ProgressData progressData)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// Downloads the files at the hrefs into the folder.
      /// </summary>
      public void DownloadMedia(string[] hrefs, string folderPath, ProgressData progressData)
      {
         throw NotAccessible();
      }
   }
}
