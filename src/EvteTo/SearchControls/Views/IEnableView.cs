namespace EvteTo.SearchControls.Views {
    /// <summary>
    /// Summary description for IEnableView.
    /// </summary>
    public interface IEnableView {
        /// <summary>
        /// The search states pass false while searching and true when stopped.
        /// </summary>
        void EnableUserInput(bool enable);
    }
}
