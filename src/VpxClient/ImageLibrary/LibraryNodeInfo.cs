namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// What the client has learnt of a library: the library and whether it answered the last
   /// time it was asked.
   /// </summary>
   public class LibraryNodeInfo
   {
      private readonly ViLibrary mLibrary;
      private LibraryConnectionState mConnectionState = LibraryConnectionState.Unknown;

      public LibraryNodeInfo(ViLibrary library)
      {
         mLibrary = library;
      }

      public ViLibrary Library
      {
         get { return mLibrary; }
      }

      public LibraryConnectionState ConnectionState
      {
         get { return mConnectionState; }
         set { mConnectionState = value; }
      }
   }
}
