namespace EvteToRemoteConsoleTypeLib {

    /// <summary>
    /// The provider's cleanup, which Dispose calls: every sink still advised is unadvised and the
    /// connection point is released.
    /// </summary>
    internal sealed partial class _IVMwareEmbeddedRemoteConsoleEvents_EventProvider {
#pragma warning disable 465
        void Finalize() {
#pragma warning restore 465
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_IVMwareEmbeddedRemoteConsoleEvents_SinkHelper sink in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
