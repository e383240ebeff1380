using System;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// One chunk of a streamed query's results, with the state the query was started with.
    /// </summary>
    public class ChunkResultArgs : EventArgs {
        readonly object _state;
        readonly ResultSet _resultSet;
        readonly bool _isLast;
        readonly Exception _error;

        public ChunkResultArgs(object state, ResultSet resultSet, bool isLast, Exception error) {
            _state = state;
            _resultSet = resultSet;
            _isLast = isLast;
            _error = error;
        }

        public object State {
            get { return _state; }
        }

        public ResultSet ResultSet {
            get { return _resultSet; }
        }

        public bool IsLast {
            get { return _isLast; }
        }

        public Exception Error {
            get { return _error; }
        }
    }
}
