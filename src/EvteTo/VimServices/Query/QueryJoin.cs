namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A join a constraint's query needs, along a relationship to another entity type.
    /// </summary>
    public interface QueryJoin {
        string Id { get; }
        string Type { get; }
        string RelationshipKey { get; }
        string Expression { get; }
    }
}
