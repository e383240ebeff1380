using System;
using System.ComponentModel;

namespace EvteTo.SearchControls.Notification {
    /// <summary>
    /// Summary description for ITokenObserver.
    /// </summary>
    public interface ITokenObserver : IComponent, IDisposable {
        /// <summary>
        /// Token value changed
        /// </summary>
        void TokenValueChanged();

        /// <summary>
        /// Token value edition complete
        /// </summary>
        void TokenEnterPressed();
    }
}
