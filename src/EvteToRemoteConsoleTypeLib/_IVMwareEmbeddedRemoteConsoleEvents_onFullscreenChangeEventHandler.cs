/*
 * Managed delegate mirroring onFullscreenChange, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    [ComVisible(false)]
    public delegate void _IVMwareEmbeddedRemoteConsoleEvents_onFullscreenChangeEventHandler(bool fullscreen);
}
