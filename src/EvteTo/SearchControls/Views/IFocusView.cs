namespace EvteTo.SearchControls.Views {
    /// <summary>
    /// Summary description for IFocusView.
    /// </summary>
    public interface IFocusView {
        /// <summary>
        /// This is read-only; use SetFocus to move focus to the view.
        /// </summary>
        bool HasFocus {
            get;
        }

        void SetFocus();
    }
}
