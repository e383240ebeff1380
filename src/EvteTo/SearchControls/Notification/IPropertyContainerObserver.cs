using System;
using System.ComponentModel;

namespace EvteTo.SearchControls.Notification {
    /// <summary>
    /// Summary description for IPropertyContainerObserver.
    /// </summary>
    public interface IPropertyContainerObserver : IComponent, IDisposable
    {
        /// <summary>
        /// Property added notification
        /// </summary>
        void PropertyAdded();

        /// <summary>
        /// Property removed notification
        /// </summary>
        void PropertyRemoved();

        /// <summary>
        /// Properties have been cleared
        /// </summary>
        void PropertiesCleared();
   }
}
