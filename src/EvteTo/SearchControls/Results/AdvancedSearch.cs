using System.Collections;
using System.Collections.Generic;

namespace EvteTo.SearchControls.Results {
    /// <summary>
    /// Represents an advanced search expression on a certain type
    /// </summary>
    public interface AdvancedSearch
    {
        /// <summary>
        /// Gets the criteria operator
        /// </summary>
        PropertyCriteriaExpression Expression
        {
            // This tells whether the property criteria are combined with And or with Or.
            get;
        }

        /// <summary>
        /// Gets the property search criteria list
        /// </summary>
        IList<PropertyCriterion> PropertyCriteria
        {
            // This list holds the criteria that the expression combines.
            get;
        }
    }
}
