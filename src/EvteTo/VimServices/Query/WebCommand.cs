namespace EvteTo.VimServices.Query {
    /// <summary>
    /// One exchange with the query web service.
    ///
    /// Not for external use.
    /// </summary>
    internal interface WebCommand {
        /// <summary>
        /// Null when the command decided not to run.
        /// </summary>
        WebResult Execute();
    }
}
