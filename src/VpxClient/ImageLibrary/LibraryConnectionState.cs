/*
 * Image library connection state; Unknown is 0, so it is the default.
 */
namespace VpxClient.ImageLibrary
{
   public enum LibraryConnectionState
   {
      Unknown,
      Connected,
      Disconnected
   }	
}
