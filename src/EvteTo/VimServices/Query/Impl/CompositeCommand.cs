/*
 * Groups web commands so they run as a single command.
 */
using System.Collections.Generic;

namespace EvteTo.VimServices.Query.Impl {
    class CompositeCommand : WebCommand {
        readonly List<WebCommand> _commands = new List<WebCommand>();

        public IList<WebCommand> Commands {
            get {
                return _commands;
            }
        }
        /// <summary>
        /// Runs the commands in list order and returns only the last result; an empty list returns
        /// null, and an exception stops the remaining commands.
        /// </summary>
        public WebResult Execute() {
            WebResult webResult = null;
            foreach (var command in _commands) {
                webResult = command.Execute();
            }
            return webResult;
        }
    }
}
