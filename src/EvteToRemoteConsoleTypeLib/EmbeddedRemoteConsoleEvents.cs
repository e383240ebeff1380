/*
 * Exposes the embedded remote console's COM events as .NET events. ComEventInterface ties this
 * interface to the source interface and to the provider class that carries out each add and
 * remove. FHidden and ComVisible(false) keep the interface out of type browsing and out of COM.
 */
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    /// <summary>
    /// The console's outgoing events as .NET events. The event provider turns each subscription
    /// into an advise on the console's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IVMwareEmbeddedRemoteConsoleEvents), typeof(_IVMwareEmbeddedRemoteConsoleEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IVMwareEmbeddedRemoteConsoleEvents_Event
    {
        /// <summary>
        /// Each event has its own delegate type, whose signature follows the matching method of the
        /// source interface.
        /// </summary>
        event _IVMwareEmbeddedRemoteConsoleEvents_onMessageEventHandler onMessage;
        event _IVMwareEmbeddedRemoteConsoleEvents_onConnectionStateChangeEventHandler onConnectionStateChange;
        event _IVMwareEmbeddedRemoteConsoleEvents_onGrabStateChangeEventHandler onGrabStateChange;
        event _IVMwareEmbeddedRemoteConsoleEvents_onScreenSizeChangeEventHandler onScreenSizeChange;
        event _IVMwareEmbeddedRemoteConsoleEvents_onFullscreenChangeEventHandler onFullscreenChange;
        event _IVMwareEmbeddedRemoteConsoleEvents_onDeviceStateChangeEventHandler onDeviceStateChange;
        event _IVMwareEmbeddedRemoteConsoleEvents_onVirtualDevicesChangeEventHandler onVirtualDevicesChange;
        /// <summary>
        /// Subscribing to any one event goes through the same provider as all the others.
        /// </summary>
        event _IVMwareEmbeddedRemoteConsoleEvents_onPhysicalClientDevicesChangeEventHandler onPhysicalClientDevicesChange;
    }
}
