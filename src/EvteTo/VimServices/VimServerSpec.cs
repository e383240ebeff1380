namespace EvteTo.VimServices
{
   /// <summary>
   /// Connection details of a server.
   /// </summary>
   public interface VimServerSpec
   {
   }
}
