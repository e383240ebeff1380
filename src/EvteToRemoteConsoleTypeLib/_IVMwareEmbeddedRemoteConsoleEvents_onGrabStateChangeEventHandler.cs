/*
 * Managed delegate mirroring onGrabStateChange, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    [ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onGrabStateChangeEventHandler(VMRC_GrabState grabState);
}
