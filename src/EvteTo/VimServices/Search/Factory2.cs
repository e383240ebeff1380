namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The second version of the factory interface.
   /// </summary>
   public interface Factory2 : Factory
   {
   }
}
