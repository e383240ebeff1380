namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Hands out authentication tickets for logging in to the query service; each login takes a
    /// new one.
    /// </summary>
    public interface TicketSource {
        string Next();
    }
}
