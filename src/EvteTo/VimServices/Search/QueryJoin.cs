using System;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Defines naming and join expression items of query factories, comprising casting and joins.
   /// </summary>
   internal interface QueryJoin
   {
      /// <summary>
      /// Retrieves the <code>ConstraintDescriptorInternal</code> instance, that this structure is associated with.
      /// </summary>
      ConstraintDescriptorInternal ConstraintDescriptor { get; set; }


      /// <summary>
      /// Assigned name to this join otherwise known as its variable in query parlance.
      /// </summary>
      string Id { get; set; }


      /// <summary>
      /// Id of the relation between instances of <code>EntityType</code> between domain objects, that this
      /// instance represent and domain object this query compoennt in context of.
      /// </summary>
      string RelationshipId { get; set; }


      /// <summary>
      /// Relation that this query component represents in query and query language.
      /// </summary>
      TypeRelationDescriptorInternal Relationship { get; }


      /// <summary>
      /// Type of the domain objects that this query component represents in query and query language.
      /// </summary>
      Type EntityType { get; set; }


      /// <summary>
      /// Expression of this instance in the context of the overall query and
      /// underlying query language.
      /// </summary>
      [Optional]
      string Expression { get; set; }
   }
}
