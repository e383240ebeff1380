using EvteTo.SearchControls.Results;
using EvteTo.VimServices.Search;

namespace VimSearchUI.Services
{
   /// <summary>
   /// Turns the criteria of the search controls into the constraint of a query; null when they
   /// ask for nothing.
   /// </summary>
   internal interface IConstraintFactory
   {
      Constraint CreateSimpleConstraint(SimpleSearchCriteria criteria);

      Constraint CreateAdvancedConstraint(AdvancedSearchCriteria criteria);
   }
}
