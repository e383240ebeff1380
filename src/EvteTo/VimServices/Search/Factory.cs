using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Creates the constraints, specifications and searches of a search service.
   /// </summary>
   public interface Factory
   {
      SearchInstance NewSearch(QuerySpec querySpec, ResponseSpec responseSpec);
      QuerySpec NewQuerySpec();
      ResponseSpec NewResponseSpec();

      /// <summary>
      /// A constraint of the described kind; its parameters are set through ParamValues.
      /// </summary>
      Constraint NewConstraint(ConstraintDescriptor descriptor);

      /// <summary>
      /// A keyword search over the text-searchable properties of the target type.
      /// </summary>
      Constraint NewConstraint(Type searchTarget, string searchText);

      CompositeConstraint NewCompositeConstraint();
      SimplePropertyConstraint NewSimplePropertyConstraint();
      ObjectIdentityConstraint NewObjectIdentityConstraint();
      RelationalConstraint NewRelationalConstraint();
   }
}
