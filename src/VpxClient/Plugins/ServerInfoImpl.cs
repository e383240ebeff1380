using System;
using System.Collections.Generic;
using EvteTo.VIClient.Plugins2;
using ManagedObjectReference = EvteTo.VIClient.Plugins2.ManagedObjectReference;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClientCommon.Util;

namespace VpxClient.Plugins
{
    /// <summary>
    /// Represents a server in the inventory. Currently a server is same as a Service and identified by the ServiceUrl. 
    /// Currently supports only VC.
    /// </summary>
    internal class ServerInfoImpl : ServerInfo
    {
        /// <summary>
        /// Mapping of Service and ServerInfo objects
        /// </summary>
        private static Dictionary<Service, ServerInfoImpl> _serverInfoMap;

        /// <summary>
        /// The associated service
        /// </summary>
        private VcService _vcService;

        /// <summary>
        /// service instance
        /// </summary>
        private ManagedObjectReferenceImpl _serviceInstance;

        /// <summary>
        /// the service url
        /// </summary>
        private string _url;

        /// <summary>
        /// The user session
        /// </summary>
        private UserSessionImpl _userSession;

        #region Internal Static Methods

        /// <summary>
        /// Gets an instance of ServerInfoImpl associated with the Service object
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        internal static ServerInfoImpl GetServerInfo(Service service)
        {
            // The map is created lazily and shared by all callers, so one Service always yields
            // the same ServerInfoImpl and the same plugin-facing object.
            if (_serverInfoMap == null)
                _serverInfoMap = new Dictionary<Service, ServerInfoImpl>();

            // Only the first request for a service builds the wrapper, which hooks service events
            // in its constructor; later requests reuse it so no handler is added twice.
            if (!_serverInfoMap.ContainsKey(service))
                _serverInfoMap[service] = new ServerInfoImpl(service);

            return _serverInfoMap[service];
        }

        /// <summary>
        /// Gets the Service object that is associated with the ServerInfo object.
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        internal static Service GetService(ServerInfo server)
        {
            // Before any server was wrapped there is nothing to match, so the lookup returns null
            // rather than creating the map.
            if (_serverInfoMap == null)
                return null;

            // This is a linear search by reference identity on the value; a ServerInfo not made by
            // GetServerInfo is never found.
            foreach (KeyValuePair<Service, ServerInfoImpl> pair in _serverInfoMap)
            {
                if (pair.Value == server)
                {
                    return pair.Key;
                }

            }

            return null;
        }

        /// <summary>
        /// Detaches every wrapper from its service and clears the map, so a later GetServerInfo
        /// builds fresh wrappers with fresh event hooks.
        /// </summary>
        internal static void Cleanup()
        {
            if (_serverInfoMap != null)
            {
                foreach (Service s in _serverInfoMap.Keys)
                {
                    // Each wrapper must unhook before the map is cleared, otherwise the services
                    // would keep calling handlers of discarded wrappers.
                    _serverInfoMap[s].InternalCleanup();

                }
                _serverInfoMap.Clear();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Only a VcService is supported; for any other service the fields stay null and every
        /// getter falls back to null or an empty string.
        /// </summary>
        private ServerInfoImpl(Service service)
        {
            _vcService = service as VcService;
            VpxDebug.Assert(_vcService != null, "service should be a VC service");

            // The session is read before hooking events, so a plugin sees a session at once rather
            // than only after the next login event.
            SetUserSession();
            HookServiceEvents();
        }
        private void InternalCleanup()
        {
            UnHookServiceEvents();
            // Dropping the subscribers stops plugins from being held alive by a wrapper that is no
            // longer in the map.
            UserSessionEvent = null;
        }

        #endregion

        #region internal methods
        internal VcService Service
        {
            get { return _vcService; }
        }
        #endregion

        #region ServerInfo Implementation
        /// <summary>
        /// Gets the service instance managed object reference for this server
        /// </summary>
        public ManagedObjectReference ServiceInstance
        {
            get
            {
                // The reference is built on first use and then kept; it is not rebuilt if the
                // service changes its instance later.
                if (_serviceInstance == null)
                {
                    if (_vcService != null)
                        _serviceInstance = new ManagedObjectReferenceImpl(_vcService.ServiceInstance);
                }
                return _serviceInstance;
            }
        }

        /// <summary>
        /// Gets the service url of the server
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                // The URL is cached once it is non-empty; until then each read retries, so a null
                // connection URL at that moment would throw.
                if (string.IsNullOrEmpty(_url))
                {
                    if (_vcService != null )
                        _url = _vcService.ConnectionInfo.Url.ToString();
                }
                return _url;
            }
        }
        
        /// <summary>
        /// Gets the user session object that represents the details about the user associated with the server
        /// </summary>
        public UserSession UserSession
        {
            get { return _userSession; }
        }

        /// <summary>
        /// Events raised when the server user session changes.
        /// </summary>
        public event UserSessionDelegate UserSessionEvent;
        #endregion
        #region internal properties
        internal string ServerName
        {
            get { return _vcService == null ? string.Empty : Helper.GetRootDisplayableName(_vcService); }
        }
        #endregion

        #region private helper methods

        private void SetUserSession()
        {
            if (_vcService != null)
            {
                // This assumes CurrentSession is set whenever the wrapper is built or a login or
                // connect event arrives.
                Vmomi.UserSession s = _vcService.CurrentSession;
                _userSession = new UserSessionImpl(s.Key, s.UserName, s.Locale, _vcService.SessionCookie);
            }
        }

        private void HookServiceEvents()
        {
            if (_vcService != null)
                _vcService.EventListeners += OnServiceEvent;
        }

        private void UnHookServiceEvents()
        {
            if (_vcService != null)
                _vcService.EventListeners -= OnServiceEvent;
        }

        private void OnServiceEvent(ServiceEventArgs args)
        {
            // Any event that ends or restarts a session clears the cached session first, so
            // handlers called with Reset see UserSession as null.
            if (args.EventType == ServiceEventType.LoginFailed ||
                args.EventType == ServiceEventType.LogoutSucceeded ||
                args.EventType == ServiceEventType.LoggingOut ||
                args.EventType == ServiceEventType.Connecting)
            {
                _userSession = null;
                if (UserSessionEvent != null)
                {
                    // A throwing plugin handler is only logged, so it cannot break the service's
                    // own event dispatch.
                    try
                    {
                        UserSessionEvent(this, UserSessionEventType.Invalid);
                    }
                    catch (Exception e)
                    {
                        Log.Trace(e);
                    }
                }
            }

            else if (args.EventType == ServiceEventType.LoginSucceeded ||
                args.EventType == ServiceEventType.Connected)
            {
                // The session is rebuilt before handlers run, so handlers for New can read the new
                // key, locale and cookie.
                SetUserSession();
                if (UserSessionEvent != null)
                {
                    try
                    {
                        UserSessionEvent(this, UserSessionEventType.Renewed);
                    }
                    catch (Exception e)
                    {
                        Log.Trace(e);
                    }
                }
            }
        }
        #endregion 
    }
}
