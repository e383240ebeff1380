namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A labeled value a constraint token may take.
   /// </summary>
   public interface TokenValueDescriptor
   {
      string Label { get; }
   }
}
