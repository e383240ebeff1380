using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint descriptor of a virtual constraint.
   /// </summary>
   internal interface RelationalConstraintDescriptorInternal
      : RelationalConstraintDescriptor,
        ConstraintDescriptorInternal
   {
      /// <summary>
      /// Relation over two objects that defines relational constraint.
      /// </summary>
      ReadOnlyList<TypeRelationDescriptor> Relationship { get; set; }


      /// <summary>
      /// Constraint descriptor narrowing down the choice of domain objects match the relationship
      /// constraint.
      /// </summary>
      ConstraintDescriptor ConstraintOnRelationshipTarget { get; set; }
   }
}
