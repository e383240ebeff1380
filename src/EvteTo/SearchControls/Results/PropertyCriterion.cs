/*
 * Describes one advanced search criterion: an object type, one of its properties, and the token
 * values given for that property.
 */
using System.Collections.ObjectModel;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Resources;

namespace EvteTo.SearchControls.Results
{
    /// <summary>
    /// Summary description for PropertySearchCriteria.
    /// </summary>
    public interface PropertyCriterion {
        SearchObjectType ObjectType {
            get;
        }

        SearchPropertyInfo Property {
            get;
        }

        /// <summary>
        /// Read-only, so callers cannot add or remove token criteria here.
        /// </summary>
        ReadOnlyCollection<TokenCriterion> TokenCriteria {
            get;
        }

        string PropertyPath {
            get;
        }
    }
}
