using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Matches the objects related, through a chain of relationships, to objects that match the
   /// nested constraint.
   /// </summary>
   public interface RelationalConstraint : Constraint
   {
      IList<TypeRelationDescriptor> TypeRelationSpec { get; }
      Constraint NestedConstraint { get; set; }
   }
}
