/*
 * Relays notifications from publishing controls to registered observers, so neither side needs a
 * reference to the other. Listen attaches handlers to a publisher's events. Each handler walks the
 * matching observer dictionary and calls the same-named method on every observer held there when
 * the event fires. Observers join through Register and leave through Unregister, which Register
 * also hooks to the observer's Disposed event. Every control that calls CreateInstance gets the
 * same instance, so an observer hears every publisher of its kind that has been passed to Listen.
 */
using System.Collections.Generic;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Notification;

namespace EvteTo.SearchControls.Helpers
{
    /**
     * The event aggregator implements the Publisher-Subscriber event model. The UI Design 
     * separate the code to view and presenter parts. The presenter should not hold any reference 
     * to view implementation because it is not one of the requirement of the presenter. So the 
     * nofitication of view event need a event channel.
     */
    internal class EventAggregator :
        IRegister<ITokenObserver>, IListener<ITokenPublisher>,
        IRegister<IPropertyObserver>, IListener<IPropertyPublisher>,
        IRegister<IPropertyContainerObserver>, IListener<IPropertyContainerPublisher>
    {
        /// <summary>
        /// Holds the single shared instance. It is volatile so that a thread reading it outside the
        /// lock in CreateInstance sees a fully published reference.
        /// </summary>
        private static volatile EventAggregator _instance;

        // Subscribers of ITokenPublisher will subscribe this collection
        private readonly Dictionary<int, ITokenObserver> mTokenObservers = new Dictionary<int, ITokenObserver>();
        
        // The delegation of command
        private delegate void TokenCommand(ITokenObserver observer);

        /// <summary>
        /// Calls the command once per token observer, in dictionary order. With no observers, or
        /// with a null command, nothing is called.
        /// </summary>
        private void ForeachTokenObserver(TokenCommand tokenCommand)
        {
            foreach (var observer in mTokenObservers.Values)
            {
                if (tokenCommand != null) tokenCommand(observer);
            }
        }
        
        // Subscribers of IPropertyPublisher will subscribe this collection
        private readonly Dictionary<int, IPropertyObserver> mPropertyObservers = new Dictionary<int, IPropertyObserver>();

        private delegate void PropertyCommand(IPropertyObserver observer);

        
        /// <summary>
        /// Walks the property observers the same way as ForeachTokenObserver. The
        /// PropertyInfoChanged handler uses it to hand each observer the publisher's event data.
        /// </summary>
        private void ForeachPropertyObserver(PropertyCommand propertyCommand)
        {
            foreach (var observer in mPropertyObservers.Values)
            {
                if (propertyCommand != null) propertyCommand(observer);
            }
        }

        // Subscribers of IPropertyContainerPublisher will subscribe this collection
        private readonly Dictionary<int, IPropertyContainerObserver> mPropertyContainerObservers =
            new Dictionary<int, IPropertyContainerObserver>();

        private delegate void PropertyConatinerCommand(IPropertyContainerObserver observer);

        /// <summary>
        /// Walks the container observers the same way, for the PropertyAdded and PropertyRemoved
        /// handlers.
        /// </summary>
        private void ForeachConatinerObserver(PropertyConatinerCommand command)
        {
            foreach (var observer in mPropertyContainerObservers.Values)
            {
                if (command != null) command(observer);
            }
        }

        #region IRegister<ITokenObserver> Interface Implementation

        void IRegister<ITokenObserver>.Register(ITokenObserver observer)
        {
            // Hooking Disposed makes a disposed observer drop out of the dictionary without an
            // explicit Unregister. This handler is attached on every call, even when the observer
            // is already present.
            observer.Disposed += (sender, args) =>
            {
                // Register and Unregister are explicit interface members, so this must be cast to
                // the interface before Unregister can be called.
                IRegister<ITokenObserver> register = this;
                register.Unregister(observer);
            };

            // Observers are keyed by GetHashCode. An observer already present, or any other
            // observer with an equal hash code, is not added again.
            if (!mTokenObservers.ContainsKey(observer.GetHashCode()))
            {
                mTokenObservers.Add(observer.GetHashCode(), observer);
            }
        }

        /// <summary>
        /// Removes by hash code. An observer that was never registered leaves the dictionary
        /// unchanged.
        /// </summary>
        void IRegister<ITokenObserver>.Unregister(ITokenObserver observer)
        {
            if (mTokenObservers.ContainsKey(observer.GetHashCode()))
            {
                mTokenObservers.Remove(observer.GetHashCode());
            }
        }

        #endregion

        #region IListener<ITokenPublisher> Interface Implementation

        /// <summary>
        /// The handlers look up the observers when the event is raised, not when Listen runs, so
        /// observers registered later are still called. Listening to the same publisher twice
        /// attaches the handlers twice, and each observer is then called twice per event.
        /// </summary>
        void IListener<ITokenPublisher>.Listen(ITokenPublisher publisher)
        {
            publisher.TokenValueChanged += (e, g) => ForeachTokenObserver(observer => observer.TokenValueChanged());

            publisher.TokenEnterPressed += (e, g) => ForeachTokenObserver(observer => observer.TokenEnterPressed());
        }

        #endregion

        #region Helper Methods

        /**
         * Because this class contain some static method, allow the above class call, the class is 
         * designed to singleton to make this class only have a single object, avoid inconsistent about multi-instance.
         */
        public static EventAggregator CreateInstance()
        {
            // Double-checked creation. The outer test skips the lock once the instance exists. The
            // inner test stops a thread that waited on the lock from building a second instance
            // after another thread already did.
            if (_instance == null)
            {
                lock (typeof(EventAggregator))
                {
                    if (_instance == null)
                    {
                        _instance = new EventAggregator();
                    }
                }
            }
            return _instance;
        }
        #endregion

        #region IRegister<IPropertyObserver> Interface Implementation
        /// <summary>
        /// Follows the same rules as the token observer version: keyed by GetHashCode and removed
        /// again when the observer raises Disposed.
        /// </summary>
        void IRegister<IPropertyObserver>.Register(IPropertyObserver observer)
        {
            observer.Disposed += (sender, args) =>
            {
                IRegister<IPropertyObserver> register = this;
                register.Unregister(observer);
            };

            if (!mPropertyObservers.ContainsKey(observer.GetHashCode()))
            {
                mPropertyObservers.Add(observer.GetHashCode(), observer);
            }
        }

        void IRegister<IPropertyObserver>.Unregister(IPropertyObserver observer)
        {
            if (mPropertyObservers.ContainsKey(observer.GetHashCode()))
            {
                mPropertyObservers.Remove(observer.GetHashCode());
            }
        }
        #endregion

        #region IListener<IPropertyPublisher> Interface Implementation
        void IListener<IPropertyPublisher>.Listen(IPropertyPublisher publisher)
        {
            // The event argument e is passed unchanged to every property observer.
            publisher.PropertyInfoChanged += (sender, e) => ForeachPropertyObserver(observer => observer.PropertyInfoChanged(e));
        }
        #endregion

        #region IRegister<IPropertyContainerObserver> Interface Implementation
        /// <summary>
        /// Follows the same rules as the other Register methods: keyed by GetHashCode and removed
        /// on Disposed.
        /// </summary>
        void IRegister<IPropertyContainerObserver>.Register(IPropertyContainerObserver observer)
        {
            observer.Disposed += (sender, args) =>
            {
                IRegister<IPropertyContainerObserver> register = this;
                register.Unregister(observer);
            };

            if (!mPropertyContainerObservers.ContainsKey(observer.GetHashCode()))
            {
                mPropertyContainerObservers.Add(observer.GetHashCode(), observer);
            }
        }

        void IRegister<IPropertyContainerObserver>.Unregister(IPropertyContainerObserver observer)
        {
            if (mPropertyContainerObservers.ContainsKey(observer.GetHashCode()))
            {
                mPropertyContainerObservers.Remove(observer.GetHashCode());
            }
        }
        #endregion

        #region IListener<IPropertyContainerPublisher> Interface Implementation
        void IListener<IPropertyContainerPublisher>.Listen(IPropertyContainerPublisher publisher)
        {
            // The event arguments are dropped, so PropertyAdded and PropertyRemoved carry no data
            // to the observers.
            publisher.PropertyAdded += (e, g) => ForeachConatinerObserver(observer => observer.PropertyAdded());
            publisher.PropertyRemoved += (e, g) => ForeachConatinerObserver(observer => observer.PropertyRemoved());
        }
        #endregion
    }
}
