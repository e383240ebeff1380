using System.Collections.Generic;

using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins
{
    /// <summary>
    /// Provides data for server events
    /// </summary>
    internal class ServerEventArgsImpl : ServerEventArgs
    {
        /// <summary>
        /// Indicates whether notification is for an add event or a removal event
        /// true indicates add event
        /// false indicates removal event
        /// </summary>
        private bool _added;

        /// <summary>
        /// List of servers that got added or removed
        /// </summary>
        private List<ServerInfo> _serverList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="added"> status of the event. true if added </param>
        /// <param name="serverList"> list of servers which were added/removed </param>
        public ServerEventArgsImpl(bool added, List<ServerInfo> serverList)
        {
            // The list is stored as given and not copied, so the caller's list and the plugins'
            // view are the same object.
            _added = added;
            _serverList = serverList;
        }
        /// <summary>
        /// Indicates whether notification is for an add event or a removal event
        /// true indicates add event
        /// false indicates removal event
        /// </summary>
        public bool Added
        {
            get { return _added; }
        }

        /// <summary>
        /// List of servers that got added or removed
        /// </summary>
        public List<ServerInfo> ServerList
        {
            // Plugins get the live list; a change made by one handler is seen by the next handler.
            get { return _serverList; }
        }

    }
}
