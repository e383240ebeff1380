using System;
using VmomiSupport;
using VpxClient.Common;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// Whether the media library can be used with the server the client is logged in to: the
   /// server's internal content holds an image library manager.
   /// </summary>
   public class LibraryManager
   {
      private static readonly LibraryManager sInstance = new LibraryManager();

      public static LibraryManager Instance
      {
         get { return sInstance; }
      }

      /// <summary>
      /// The server offers the image library manager (libraries can be added).
      /// </summary>
      public bool ILServiceAvailable
      {
         get
         {
            VcService service = Globals.TheApp == null || Globals.TheApp.VimContext == null ? null
               : Globals.TheApp.VimContext.Service as VcService;
            if (service == null)
            {
               return false;
            }
            try
            {
               return service.InternalContent != null && service.InternalContent.IlManager != null;
            }
            catch (Exception e)
            {
               QuabeVia.Utils.Log.Trace(e);
               return false;
            }
         }
      }

      /// <summary>
      /// The library commands (upload, export, connect to library media) can be offered.
      /// </summary>
      public bool LibraryAvailable
      {
         get { return ILServiceAvailable; }
      }
   }
}
