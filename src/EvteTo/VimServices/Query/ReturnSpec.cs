namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A field a constraint returns: the property name and the id of the entity (the target or a
    /// join) that provides it.
    /// </summary>
    public interface ReturnSpec {
        string ProviderId { get; }
        string Name { get; }
    }
}
