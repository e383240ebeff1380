namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A helper function that queries may call, with the functions its definition calls in turn.
    /// </summary>
    public interface XQueryFunction {
        string Name { get; }
        string Definition { get; }
        string[] IncludeFunctionNames { get; }
    }
}
