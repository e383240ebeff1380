namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal type implementing <code>TypeRelationDescriptor</code> interface.
   /// </summary>
   internal interface TypeRelationDescriptorInternal
      : TypeRelationDescriptor
   {
      /// <summary>
      /// <code>ConstraintSpaceInternal</code> instance that defines this relation.
      /// </summary>
      ConstraintSpaceInternal ConstraintSpace { get; set; }


      /// <summary>
      /// A unique identifier of this relation descriptor instance.
      /// </summary>
      string Id { get; set;}


      /// <summary>
      /// A property descriptor.
      /// </summary>
      PropertyDescriptorInternal Relationship { get; set; }


      /// <summary>
      /// Whether this relation describes a singular or multivalued relation.
      /// </summary>
      bool IsCardinalityMultiple { get; }


      /// <summary>
      /// Name of inverse relation.
      /// </summary>
      string InverseRelationshipId { get; set; }


      /// <summary>
      /// Inverse relation definition per se.
      /// </summary>
      TypeRelationDescriptorInternal InverseRelationship { get; }
   }
}
