namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The value of a property of a result, and the object it was read from.
   /// </summary>
   public interface PropertyValue
   {
      object Provider { get; }
      PropertyDescriptor Descriptor { get; }
      object Value { get; }
   }
}
