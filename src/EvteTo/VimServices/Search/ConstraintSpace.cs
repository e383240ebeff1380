using System;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Registry of what can be searched: constraints, properties and relationships by type.
   /// </summary>
   public interface ConstraintSpace
   {
      SearchService Owner { get; }

      /// <summary>
      /// Constraints whose target is the given type, one of its ancestors or descendants.
      /// </summary>
      ReadOnlyList<ConstraintDescriptor> ConstraintsFor(Type searchTarget);

      /// <summary>
      /// Relationships that start at the given type or a subtype of it.
      /// </summary>
      ReadOnlyList<TypeRelationDescriptor> RelationshipsFor(Type relationshipSource);

      PropertyDescriptor PropertyDescriptorFor(PropertyPath propPath);
      PropertyDescriptor PropertyDescriptorFor(Type providerType, string propName);
      TypeRelationDescriptor RelationshipDescriptorFor(PropertyDescriptor prop);
   }
}
