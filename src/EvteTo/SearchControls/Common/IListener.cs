namespace EvteTo.SearchControls.Common {
    /// <summary>
    /// Represents a listener
    /// <param name="T">The event source type</param>
    /// </summary>
    public interface IListener<T> {
        /// <summary>
        /// Listen to a publisher
        /// </summary>
        /// <param name="publisher">The publisher to listen to</param>
        void Listen(T publisher);
    }
}
