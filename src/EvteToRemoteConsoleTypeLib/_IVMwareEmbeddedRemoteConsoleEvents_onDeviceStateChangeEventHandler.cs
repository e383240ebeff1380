/*
 * Managed delegate with the same eight parameters as onDeviceStateChange, so a handler receives
 * the device keys, location and reason unchanged; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    [ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onDeviceStateChangeEventHandler(VMRC_DeviceState deviceState, [MarshalAs(UnmanagedType.BStr)] string hostname, [MarshalAs(UnmanagedType.BStr)] string datacenter, [MarshalAs(UnmanagedType.BStr)] string vmId, [MarshalAs(UnmanagedType.BStr)] string virtualDeviceKey, [MarshalAs(UnmanagedType.BStr)] string physicalClientDeviceKey, bool userRequested, [MarshalAs(UnmanagedType.BStr)] string reason);
}
