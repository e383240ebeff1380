namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Events the query service reports to its listeners.
    /// </summary>
    public enum ServiceEventType {
        SessionRenewed,
        ServerPinged,
        QueryServiceLost
    }
}
