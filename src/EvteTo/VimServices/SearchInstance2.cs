namespace EvteTo.VimServices
{
   /// <summary>
   /// A search whose running query can be cancelled.
   /// </summary>
   public interface SearchInstance2 : SearchInstance
   {
      void Cancel();
   }
}
