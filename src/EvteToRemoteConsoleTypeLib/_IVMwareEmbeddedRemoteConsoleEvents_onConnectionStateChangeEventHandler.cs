/*
 * Managed delegate whose signature mirrors the onConnectionStateChange callback; ComVisible(false)
 * keeps it out of exported COM type information.
 */
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    [ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onConnectionStateChangeEventHandler(VMRC_ConnectionState cs, [MarshalAs(UnmanagedType.BStr)] string host, [MarshalAs(UnmanagedType.BStr)] string datacenter, [MarshalAs(UnmanagedType.BStr)] string vmId, bool userRequested, [MarshalAs(UnmanagedType.BStr)] string reason);
}
