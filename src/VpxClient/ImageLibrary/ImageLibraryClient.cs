using System.Collections.Generic;
using System.IO;
using VpxClient.Common.Localization;
using VpxClient.ImageLibrary.Permissions;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The client of a media library's own service (its items, labels, media types, roles, the
   /// images it attaches to a virtual machine's devices, and the session headers the server
   /// passes on when it copies files to or from it).
   ///
   /// The library service is outside code and nothing here serves one, so this is the plainest
   /// working form: a library that cannot be reached. PingLibrary answers false and every other
   /// call throws ILException with the "library not accessible" message, which each caller
   /// already handles (it shows the message, marks the library disconnected, or gives up). The
   /// transfers that report progress are in ImageLibraryClient.Transfers.cs.
   /// </summary>
   public partial class ImageLibraryClient
   {
      private readonly ViLibrary mLibrary;

      public ImageLibraryClient(ViLibrary library)
      {
         mLibrary = library;
      }

      /// <summary>
      /// Whether the library answers.
      /// </summary>
      public bool PingLibrary()
      {
         return false;
      }

      /// <summary>
      /// The headers (the library session) the server sends with its requests to the library.
      /// </summary>
      public Vmomi.KeyValueArray GetRequestHeaders()
      {
         throw NotAccessible();
      }

      /// <summary>
      /// The URL the server uploads an exported package to.
      /// </summary>
      public string GetUploadUrl()
      {
         throw NotAccessible();
      }

      public MediaTypeSet GetMediaTypes()
      {
         throw NotAccessible();
      }

      public string[] GetLabels()
      {
         throw NotAccessible();
      }

      public RoleSet GetRoles()
      {
         throw NotAccessible();
      }

      public SessionInfo GetSessionInfo()
      {
         throw NotAccessible();
      }

      /// <summary>
      /// The items of the library whose type is one of the given urns (all items for null).
      /// </summary>
      public Media[] GetMedia(string[] typeUrns)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// The item as the library holds it at the given URL.
      /// </summary>
      public Media GetItemInfo(string url)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// Adds a custom attribute of the given name to the library's items.
      /// </summary>
      public void AddCustomAttr(string name)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// Adds an item whose files are already at its hrefs.
      /// </summary>
      public void PublishMedia(Media media)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// Uploads the given XML text as a new item under the file name.
      /// </summary>
      public void UploadXml(Media media, string xml, string fileName)
      {
         throw NotAccessible();
      }

      public void UpdateMedia(Media media)
      {
         throw NotAccessible();
      }

      public void DeleteMedia(Media media)
      {
         throw NotAccessible();
      }

      public string DownloadXml(string href)
      {
         throw NotAccessible();
      }

      public Stream DownloadToStream(string href)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// Has the library attach the image to the device of the virtual machine whose console the
      /// ticket opens; returns the urn that names the attachment.
      /// </summary>
      public string ConnectImage(Media media, string deviceKey, bool isFloppy, string host, int port,
                                 string ticket, string cfgFile, string sslThumbprint)
      {
         throw NotAccessible();
      }

      /// <summary>
      /// The places (datastore folders, shares) the library keeps its items in.
      /// </summary>
      public string[] GetStorageLocations()
      {
         throw NotAccessible();
      }

      public void SetStorageLocations(string[] locations)
      {
         throw NotAccessible();
      }

      public void DisconnectImage(string urn)
      {
         throw NotAccessible();
      }

      internal static ILException NotAccessible()
      {
         return new ILException(Resource.GetString("vpxClient.ImageLibrary.Exceptions.ILNotAccessibleException"));
      }
   }
}
