/*
 * Connects the remote console control's COM connection-point events to .NET delegates. A caller
 * wraps the COM object in the event provider, and that object must implement
 * IConnectionPointContainer. The first handler added to any of the provider's eight events looks
 * up the connection point and starts a list of sink helpers. Each add advises a new helper, which
 * holds one delegate and forwards the source's callbacks only to it; removing the last helper
 * releases the connection point, so the next add starts again. A COM-imported read-only interface
 * for physical client device details is also declared.
 */
namespace EvteToRemoteConsoleTypeLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// FHidden hides the sink in the type library. ClassInterfaceType.None stops the runtime from
    /// generating a class interface, so COM sees the sink only through the events interface it
    /// implements.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper : _IVMwareEmbeddedRemoteConsoleEvents {
        
        /// <summary>
        /// Each of these eight delegate fields stays null unless the provider's add accessor for
        /// the matching event sets it. An add sets exactly one, so a helper forwards one kind of
        /// callback and ignores the other seven.
        /// </summary>
        public _IVMwareEmbeddedRemoteConsoleEvents_onMessageEventHandler m_onMessageDelegate;
        
        /// <summary>
        /// Set only by the onConnectionStateChange add accessor; the other event accessors leave it
        /// null on their helpers.
        /// </summary>
        public _IVMwareEmbeddedRemoteConsoleEvents_onConnectionStateChangeEventHandler m_onConnectionStateChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onGrabStateChangeEventHandler m_onGrabStateChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onScreenSizeChangeEventHandler m_onScreenSizeChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onFullscreenChangeEventHandler m_onFullscreenChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onDeviceStateChangeEventHandler m_onDeviceStateChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onVirtualDevicesChangeEventHandler m_onVirtualDevicesChangeDelegate;
        
        public _IVMwareEmbeddedRemoteConsoleEvents_onPhysicalClientDevicesChangeEventHandler m_onPhysicalClientDevicesChangeDelegate;
        
        /// <summary>
        /// Advise returns this cookie for the helper. It is zero until the add accessor stores it,
        /// and the remove accessor passes it to Unadvise to detach this one helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The COM source calls this on every advised helper. A helper built for another event has
        /// this field null and returns without doing anything, so each subscriber hears only its
        /// own event.
        /// </summary>
        public void onMessage(VMRC_MessageType type, string msg) {
            if ((this.m_onMessageDelegate != null)) {
                // The handler runs synchronously inside the COM callback, so the source does not
                // continue until it returns.
                this.m_onMessageDelegate(type, msg);
            }
        }
        
        /// <summary>
        /// The six arguments, including the trailing extra string, are forwarded unchanged and in
        /// the order the source supplied them.
        /// </summary>
        public void onConnectionStateChange(VMRC_ConnectionState state, string msg, string manamePort, string portgroup, bool guestCanStart, string extra) {
            if ((this.m_onConnectionStateChangeDelegate != null)) {
                this.m_onConnectionStateChangeDelegate(state, msg, manamePort, portgroup, guestCanStart, extra);
            }
        }
        
        public void onGrabStateChange(VMRC_GrabState state) {
            if ((this.m_onGrabStateChangeDelegate != null)) {
                this.m_onGrabStateChangeDelegate(state);
            }
        }
        
        /// <summary>
        /// Width and height are forwarded as given; nothing here checks their sign or range.
        /// </summary>
        public void onScreenSizeChange(int width, int height) {
            if ((this.m_onScreenSizeChangeDelegate != null)) {
                this.m_onScreenSizeChangeDelegate(width, height);
            }
        }
        
        /// <summary>
        /// Only helpers created by the onFullscreenChange add accessor have this delegate, so
        /// others drop the call.
        /// </summary>
        public void onFullscreenChange(bool fullscreen) {
            if ((this.m_onFullscreenChangeDelegate != null)) {
                this.m_onFullscreenChangeDelegate(fullscreen);
            }
        }
        
        /// <summary>
        /// The eight device-state arguments pass straight through; null strings from the source
        /// reach the handler as null.
        /// </summary>
        public void onDeviceStateChange(VMRC_DeviceState state, string key, string name, string fileName, string connectMsg, string disconnectMsg, bool connectedByMe, string extra) {
            if ((this.m_onDeviceStateChangeDelegate != null)) {
                this.m_onDeviceStateChangeDelegate(state, key, name, fileName, connectMsg, disconnectMsg, connectedByMe, extra);
            }
        }
        
        /// <summary>
        /// This callback has no arguments, so the handler learns only that the set changed and must
        /// query for details itself.
        /// </summary>
        public void onVirtualDevicesChange() {
            if ((this.m_onVirtualDevicesChangeDelegate != null)) {
                this.m_onVirtualDevicesChangeDelegate();
            }
        }
        
        /// <summary>
        /// Forwards with no arguments, like onVirtualDevicesChange, and only on helpers created for
        /// this event.
        /// </summary>
        public void onPhysicalClientDevicesChange() {
            if ((this.m_onPhysicalClientDevicesChangeDelegate != null)) {
                this.m_onPhysicalClientDevicesChangeDelegate();
            }
        }
        
        /// <summary>
        /// Only code in this assembly can create a helper. Every delegate starts null and the
        /// cookie starts at zero until the add accessor fills in the cookie from Advise and sets
        /// one delegate.
        /// </summary>
        internal _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_onMessageDelegate = null;
            this.m_onConnectionStateChangeDelegate = null;
            this.m_onGrabStateChangeDelegate = null;
            this.m_onScreenSizeChangeDelegate = null;
            this.m_onFullscreenChangeDelegate = null;
            this.m_onDeviceStateChangeDelegate = null;
            this.m_onVirtualDevicesChangeDelegate = null;
            this.m_onPhysicalClientDevicesChangeDelegate = null;
        }
    }
    
    internal sealed partial class _IVMwareEmbeddedRemoteConsoleEvents_EventProvider : _IVMwareEmbeddedRemoteConsoleEvents_Event, IDisposable {
        
        /// <summary>
        /// Holds the COM object passed to the constructor, seen through its connection-point
        /// container interface. It is kept for the provider's lifetime so Init can look up the
        /// connection point again after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// The sink helpers currently advised, in subscription order. It is null before the first
        /// add and again after the last remove, and the remove accessors treat null as nothing to
        /// detach.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means the connection point has not been looked up yet or has been released. Every
        /// add checks it to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init looks up the connection point by interface identifier and starts an empty helper
        /// list. Add calls it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint;
            System.Guid tempGUID;
            // These 16 bytes form the interface identifier passed to FindConnectionPoint. Changing
            // any byte makes the lookup ask for a different outgoing interface.
            byte[] tempBytes = new byte[16]{203, 139, 192, 114, 6, 196, 213, 75, 157, 212, 25, 209, 95, 151, 175, 31};
            tempGUID = new System.Guid(tempBytes);
            // Init runs from the first add, not from the constructor, so creating the provider
            // alone never requests a connection point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // Init makes a fresh list each time it looks up the connection point, so helpers
            // advised on a released connection point never sit beside new ones.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every add and remove accessor in this class locks the provider itself, so subscriptions
        /// to any of the eight events are serialized against one another.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onMessageEventHandler onMessage {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    // Setup is lazy: the first subscription, or the first after every handler was
                    // removed, looks up the connection point.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // Every subscription gets a new helper, even for the same delegate. Adding a
                    // delegate twice gives two advised helpers with separate cookies, and it then
                    // runs twice per callback.
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    // Advise runs before the delegate is stored, so a callback in between finds
                    // the field null and is dropped. If Advise throws, the helper never joins the
                    // list, and finally still releases the lock.
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onMessageDelegate = value;
                    // The helper must be listed so that remove can find it by delegate and recover
                    // its cookie.
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes only the first helper whose onMessage delegate equals value. If none
            // matches, or the list is null, nothing changes and no exception is raised.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        // cnt is the count before removal and covers helpers for all eight events.
                        // The connection point is released only when no subscription of any kind
                        // remains.
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate.Equals compares target and method, so a separate delegate
                            // instance that wraps the same method on the same object still
                            // matches.
                            if (((tempSinkHelper.m_onMessageDelegate != null) 
                                        && ((tempSinkHelper.m_onMessageDelegate.Equals(value) != false)))) {
                                // The loop breaks right after RemoveAt on both paths, so shifted
                                // indices are never read.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // With three helpers, cnt is 3 and removal ends here, keeping the
                                // connection point. With one helper, cnt is 1 and control falls
                                // through to tear everything down.
                                if ((cnt > 1)) {
                                    break;
                                }
                                // Releasing the connection point's runtime wrapper and nulling
                                // both fields restores the state before any subscription, so the
                                // next add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription pattern as onMessage; this helper carries only the connection-state
        /// delegate.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onConnectionStateChangeEventHandler onConnectionStateChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    // The cookie is per helper, not per event, so two handlers on this event hold
                    // two different cookies.
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onConnectionStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Only helpers that carry a connection-state delegate are candidates,
                            // so a handler that is equal but was added to another event is not
                            // removed here.
                            if (((tempSinkHelper.m_onConnectionStateChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onConnectionStateChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // The helper leaves the list before Unadvise runs, so even if
                                // Unadvise throws the list no longer refers to it, and finally
                                // still releases the lock.
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Once the list is null, a later remove on any event finds nothing
                                // and returns at once.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same lazy-setup and per-subscription helper pattern, for grab-state changes.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onGrabStateChangeEventHandler onGrabStateChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    // Storing the grab-state delegate only after Advise succeeds means a failed
                    // Advise leaves no half-registered helper behind.
                    tempSinkHelper.m_onGrabStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tempSinkHelper.m_onGrabStateChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onGrabStateChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Because cnt counts every event's helpers, removing the last grab
                                // handler keeps the connection point while handlers for other
                                // events remain.
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the screen-size delegate.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onScreenSizeChangeEventHandler onScreenSizeChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    // Subscribing to this event after every other handler was removed runs Init
                    // again and builds a new list.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onScreenSizeChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tempSinkHelper.m_onScreenSizeChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onScreenSizeChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Example: one screen-size helper plus one message helper gives
                                // cnt 2, so removing the screen-size handler breaks here and the
                                // message handler keeps receiving callbacks.
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the fullscreen delegate.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onFullscreenChangeEventHandler onFullscreenChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onFullscreenChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // If the same delegate was added twice, this removes one helper per
                            // call, so a second remove is needed to stop the remaining callbacks.
                            if (((tempSinkHelper.m_onFullscreenChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onFullscreenChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the device-state delegate with its eight arguments.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onDeviceStateChangeEventHandler onDeviceStateChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    // If Advise fails, the exception leaves this accessor after the lock is
                    // released, and the provider stays as it was apart from any Init already done.
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onDeviceStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tempSinkHelper.m_onDeviceStateChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onDeviceStateChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                // Release runs only after the last helper's Unadvise, so no
                                // advised sink still depends on this connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the argument-less virtual-devices delegate.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onVirtualDevicesChangeEventHandler onVirtualDevicesChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onVirtualDevicesChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Equality here is on the delegate, not on the helper, so callers must
                            // pass an equal delegate to unsubscribe.
                            if (((tempSinkHelper.m_onVirtualDevicesChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onVirtualDevicesChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern, carrying the argument-less physical-client-devices delegate, and the last
        /// event accessor in the provider.
        /// </summary>
        public event _IVMwareEmbeddedRemoteConsoleEvents_onPhysicalClientDevicesChangeEventHandler onPhysicalClientDevicesChange {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    int mToken;
                    _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tempSinkHelper = new _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(tempSinkHelper, out mToken);
                    tempSinkHelper.m_dwCookie = mToken;
                    tempSinkHelper.m_onPhysicalClientDevicesChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    int i;
                    int cnt;
                    if ((this.m_aEventSinkHelpers != null)) {
                        cnt = this.m_aEventSinkHelpers.Count;
                        for (i = 0; (i < cnt); i = (i + 1)) {
                            _IVMwareEmbeddedRemoteConsoleEvents_SinkHelper tempSinkHelper;
                            tempSinkHelper = ((_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tempSinkHelper.m_onPhysicalClientDevicesChangeDelegate != null) 
                                        && ((tempSinkHelper.m_onPhysicalClientDevicesChangeDelegate.Equals(value) != false)))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                // Reached only when this was the sole helper of any event; the
                                // provider then behaves as if newly constructed.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer, so an unusable container fails here. No connection point is
        /// requested yet.
        /// </summary>
        public _IVMwareEmbeddedRemoteConsoleEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Finalize directly and then suppresses finalization, so the garbage collector does
        /// not run the finalizer again for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// COM-imported interface bound to an existing COM object. The Guid must match the interface
    /// the object implements for a cast to it to succeed, and every member is a read-only property.
    /// </summary>
    [TypeLibType(4288)]
    [Guid("D722D58C-25D1-4B4A-A0BA-5AC5777038BF")]
    [ComImport()]
    public interface IPhysicalClientDeviceDetails {
        
        /// <summary>
        /// The DispIds rise by one per property in declaration order, and each getter repeats its
        /// property's DispId. Reordering or inserting members must keep each property's number.
        /// </summary>
        [DispId(1610743808)]
        string key {
            // BStr marshalling turns the returned COM string into a managed string.
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as the VMRC_DeviceType enumeration; a value with no named member still arrives
        /// as its underlying integer.
        /// </summary>
        [DispId(1610743809)]
        VMRC_DeviceType type {
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        VMRC_DeviceState state {
            [DispId(1610743810)]
            get;
        }
        
        [DispId(1610743811)]
        bool connectedByMe {
            [DispId(1610743811)]
            get;
        }
        
        [DispId(1610743812)]
        string name {
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610743813)]
        string path {
            [DispId(1610743813)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Kept as the unsigned 32-bit value the object returns; this interface does not interpret
        /// its bits.
        /// </summary>
        [DispId(1610743814)]
        uint usbFamilies {
            [DispId(1610743814)]
            get;
        }
        
        [DispId(1610743815)]
        bool usbSharable {
            [DispId(1610743815)]
            get;
        }
        
        [DispId(1610743816)]
        uint usbSpeeds {
            // Like usbFamilies, returned unchanged as an unsigned 32-bit value.
            [DispId(1610743816)]
            get;
        }
    }
}
