/*
 * Declares managed delegate types matching the events of a COM event interface, one per event,
 * none of them exposed back to COM.
 */
namespace EvteToRemoteConsoleTypeLib {
    
    
    /// <summary>
    /// The message arrives as a COM BSTR and is marshaled into a managed string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onMessageEventHandler(EvteToRemoteConsoleTypeLib.VMRC_MessageType msgType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onScreenSizeChangeEventHandler(int width, int height);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onVirtualDevicesChangeEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onPhysicalClientDevicesChangeEventHandler();
}
