namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Turns a value into another of the same type; null means it has no form.
   /// </summary>
   internal delegate T Transformation<T>(T value);
}
