namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint descriptor.
   /// </summary>
   /// <remarks>
   /// An instance of this type represents an specific value, that a parameter of a contraint
   /// descriptor may take. For example, constraint token descriptor for a property value
   /// in virtual machine power state constraint may have as permitted values power
   /// states constants defined in an enumeration.
   /// </remarks>
   internal interface TokenValueDescriptorInternal 
      : TokenValueDescriptor
   {
      /// <summary>
      /// A token descriptor.
      /// </summary>
      string Label { get; set; }
   }
}
