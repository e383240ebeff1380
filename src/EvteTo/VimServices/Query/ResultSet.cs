namespace EvteTo.VimServices.Query {
    /// <summary>
    /// The answer of the query service to one query.
    /// </summary>
    public interface ResultSet {
        MatchedResults Results { get; }
    }
}
