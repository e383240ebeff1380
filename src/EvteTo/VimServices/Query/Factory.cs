/*
 * Static entry points that create the query services for a server URL and the constraint source,
 * returning the concrete Impl classes through the public return types.
 */
using EvteTo.VimServices.Query.Impl;

namespace EvteTo.VimServices.Query {
    public class Factory {
        public static QueryService NewQueryService(string url) {
            return new QueryServiceImpl(url);
        }

        public static StreamingQueryService NewStreamingQueryService(string url) {
            return new StreamingQueryServiceImpl(url);
        }

        public static ConstraintSource NewConstraintSource(string filename) {
            return new ConstraintSource_EmbeddedResourceImpl();
        }

        public static ConstraintSource NewConstraintSource() {
            return NewConstraintSource(null);
        }
    }
}
