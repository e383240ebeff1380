namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A web command that runs a query.
    ///
    /// Not for external use.
    /// </summary>
    internal interface QueryWebCommand : WebCommand {
        string Query { get; }
    }
}
