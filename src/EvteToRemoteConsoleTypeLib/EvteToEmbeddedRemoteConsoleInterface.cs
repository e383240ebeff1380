using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    /// <summary>
    /// The console as callers create it: the control's interface with its events. new on this
    /// interface creates EvteToEmbeddedRemoteConsoleClass.
    /// </summary>
    [ComImport]
    [Guid("65D79166-1EB0-438B-820F-38D8D7D8ED83")]
    [CoClass(typeof(EvteToEmbeddedRemoteConsoleClass))]
    public interface EvteToEmbeddedRemoteConsole : IVMwareEmbeddedRemoteConsole, _IVMwareEmbeddedRemoteConsoleEvents_Event
    {
    }
}
