namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Receives the service events the web commands raise.
    ///
    /// Not for external use.
    /// </summary>
    internal interface ServiceNotifier {
        void Notify(ServiceEventType eventType);
    }
}
