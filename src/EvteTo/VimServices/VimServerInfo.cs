namespace EvteTo.VimServices
{
   /// <summary>
   /// What is known of a server.
   /// </summary>
   public interface VimServerInfo
   {
   }
}
