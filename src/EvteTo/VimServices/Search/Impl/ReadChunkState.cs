/*
 * Read-only pairing of a results object and the chunk listener to notify, carried as the state
 * argument of a streaming query; the proxy's batch callback unpacks it to learn where results go.
 */
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search.Impl
{
    internal class ReadChunkState
    {
        private readonly ChunkResultListener _notifee;
        private readonly ResultsInternal     _results;

        public ChunkResultListener Notifee
        {
            get { return _notifee; }
        }

        public ResultsInternal Results
        {
            get { return _results; }
        }

        public ReadChunkState(ResultsInternal results, ChunkResultListener notifee)
        {
            _notifee = notifee;
            _results = results;
        }
    }
}
