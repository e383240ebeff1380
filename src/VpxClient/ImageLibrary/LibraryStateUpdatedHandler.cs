namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A library's connection state changed (a reconnect succeeded).
   /// </summary>
   public delegate void LibraryStateUpdatedHandler(ViLibrary library, LibraryConnectionState state);
}
