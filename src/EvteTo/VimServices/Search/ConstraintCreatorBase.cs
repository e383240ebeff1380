/*
 * Abstract base that keeps the SearchService handed in at construction and exposes it read-only to
 * derived classes; nothing here checks or replaces it.
 */
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
    public abstract class ConstraintCreatorBase
    {
        private readonly SearchService _searchService;
        protected SearchService SearchService
        {
            get { return _searchService; }
        }

        protected ConstraintCreatorBase(SearchService searchService)
        {
            _searchService = searchService;
        }
    }
}
