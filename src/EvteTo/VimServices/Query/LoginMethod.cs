namespace EvteTo.VimServices.Query {
    /// <summary>
    /// How the query service session is authenticated when no ticket source is given.
    /// </summary>
    public enum LoginMethod {
        Basic,
        Sspi,
        SspiKerberos
    }
}
