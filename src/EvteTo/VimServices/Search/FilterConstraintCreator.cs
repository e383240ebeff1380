/*
 * Combines a list of search constraints into one constraint that requires all of them to hold. The
 * criteria are copied into a private list when the creator is built, so later changes to the
 * caller's sequence do not affect it. CreateConstraint then adds each criterion to a new AND
 * composite in the original order.
 */
#region

using System.Collections;
using System.Collections.Generic;
using EvteTo.VimServices.Search;

#endregion

namespace EvteTo.VimServices.Search
{
    public sealed class FilterConstraintCreator : ConstraintCreatorBase, ConstraintCreator
    {
        #region Construction

        public FilterConstraintCreator(SearchService searchService, IEnumerable<Constraint> filteringCriteria)
            : base(searchService)
        {
            _filteringCriteria = new List<Constraint>(filteringCriteria);
        }

        #endregion

        #region Implementation of ConstraintCreator

        /// <summary>
        /// With no criteria this returns null rather than an empty composite, so callers must treat
        /// null as meaning no filter.
        /// </summary>
        public Constraint CreateConstraint()
        {
            CompositeConstraint result = null;

            if (_filteringCriteria.Count > 0)
            {
                result = SearchService.Factory.NewCompositeConstraint();
                result.Conjoiner = ConstraintConjoiner.And;

                foreach (Constraint constraint in _filteringCriteria)
                {
                    result.Add(constraint);
                }
            }

            return result;
        }

        #endregion

        #region Instance state

        private readonly IList<Constraint> _filteringCriteria;

        #endregion
    }
}
