namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Defines what information is required about requested properties
   /// </summary>
   /// <remarks>
   /// An instance of this type defines specification of a virtual datasource property to return in
   /// query results and how it is bound to other instances of such a type in flat linear selection
   /// list of a select SQL query.
   /// </remarks>
   internal interface ReturnPropertySpecInternal
   {
      /// <summary>
      /// Id of the entity or relation, whose property is defined with <code>PropertyDescriptor</code>.
      /// </summary>
      string ProviderId { get; set; }


      /// <summary>
      /// Searchable property instance, pertaining to some entity type, to be returned from query as results.
      /// </summary>
      PropertyDescriptorInternal PropertyDescriptor { get; set; }
   }
}
