namespace EvteTo.SearchControls.Views {
    /// <summary>
    /// Summary description for ICompositeView.
    /// </summary>
    public interface ICompositeView : IControlView {
        /// <summary>
        /// This adds a child control view to the composite.
        /// </summary>
        void AddChild(IControlView control);
        void ClearChildren();
        void RemoveChild(IControlView control);
    }
}
