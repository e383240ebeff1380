namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Holds the matched results of one query.
    ///
    /// Not for external use.
    /// </summary>
    internal class ResultSetImpl : ResultSet {
        readonly MatchedResults _results;

        internal ResultSetImpl(MatchedResults results) {
            _results = results;
        }

        public MatchedResults Results {
            get { return _results; }
        }
    }
}
