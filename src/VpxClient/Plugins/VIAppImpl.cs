using System;
using System.Collections.Generic;
using System.Text;
using EvteTo.VIClient.Plugins2;
using PermissionsManager = EvteTo.VIClient.Plugins2.PermissionsManager;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClient.Plugins
{
    /// <summary>
    /// Provides access to APIs for inventory navigation and data queries.
    /// </summary>
    internal class VIAppImpl : VIApp
    {
        /// <summary>
        /// Event raised when servers are added
        /// </summary>
        public event VIAppEvent ServerAddRemoveEvent;

        /// <summary>
        /// Event raised when Framework unloads the extensions
        /// </summary>
        internal event UnloadDelegate UnloadEvent;

        internal ExtensionManager _extensionManager;
        private List<Service> _serviceList;
        private InventoryImpl _inventory;
        private List<ServerInfo> _serverInfoList;
        private PermissionsManagerImpl _permissions;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        internal VIAppImpl(List<Service> services, ExtensionManager mgr)
        {
            // The service list is held by reference, so adds and removes here change the caller's
            // list too.
            _extensionManager = mgr;
            _serviceList = services;
            _inventory = new InventoryImpl(mgr);
            _permissions = new PermissionsManagerImpl();

        }

        internal void Cleanup()
        {
            _inventory.Cleanup();
            _serviceList = null;
            _extensionManager = null;
            ServerAddRemoveEvent = null;
        }
        #endregion

        /// <summary>
        /// Creates an instance of Extension class.
        /// </summary>
        /// <returns></returns>
        public Extension NewExtension()
        {
            ExtensionImpl imp = new ExtensionImpl();
            return imp;
        }

        /// <summary>
        /// Adds an extension at the specified extension point.
        /// DisplayConstraint instances created using ServerList 
        /// will be added implicitly with this call.
        /// </summary>
        /// <param name="extensionPoint"> extension point with which the new extension will register </param>
        /// <param name="extension"> instance of the new extension to be added </param>
        public void AddExtension(string extensionPoint, Extension extension)
        {
            ExtensionImpl imp = extension as ExtensionImpl;

            if (imp == null)
            {
                // Only extensions made by NewExtension are accepted, since the service constraint
                // must be added to the concrete type.
                throw new ArgumentException(Common.Localization.Resource.GetString("Plugin.AddExtension.ArgumentException"));
            }

            //The client loader always adds the service constraint
            imp.DisplayConstraints.Add(new ServiceDisplayConstraintImpl(ServerList));
            // The constraint holds the live ServerList, so servers added later are taken into
            // account without re-adding the extension.
            _extensionManager.AddExtension(extensionPoint, imp);
        }

        /// <summary>
        /// gets the internal services list
        /// </summary>
        public List<Service> Service
        {
            get { return _serviceList; }
        }

        /// <summary>
        /// Gets the inventory instance
        /// </summary>
        public Inventory Inventory
        {
            get
            {
                return _inventory;
            }
        }

        /// <summary>
        /// Gets the list of servers in the inventory.
        /// </summary>
        public List<ServerInfo> ServerList
        {
            get
            {
                // Built on first read from the service list; UpdateServices adds to it once it
                // exists.
                if (_serverInfoList == null)
                    PopulateServerInfoList();
                return _serverInfoList;
            }
        }

        /// <summary>
        /// Gets the Permissions instance that lets you create and store role based
        /// permissions for the current user session for a server.
        /// </summary>
        public PermissionsManager Permissions
        {
            get { return _permissions; }
        }

        /// <summary>
        /// This is called when a server in the inventory is disconnected.
        /// </summary>
        /// <param name="serverList"></param>
        public void Unload(List<ServerInfo> serverList)
        {
            // A null list means all servers are unloaded, which always counts as a change.
            bool hasChanged = (serverList == null);

            if (serverList != null)
            {
                foreach (ServerInfo serverInfo in serverList)
                {
                    // The service and its ServerInfo leave both lists; the ServerInfo stays in the
                    // shared map.
                    hasChanged |= _serviceList.Remove(ServerInfoImpl.GetService(serverInfo));
                    if (_serverInfoList != null)
                        _serverInfoList.Remove(serverInfo);
                }
            }

            if (hasChanged)
            {
                if (UnloadEvent != null)
                {
                    // Handlers receive the list as passed, which may be null, and their exceptions
                    // are not caught here.
                    UnloadEvent(_extensionManager, serverList);
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Populates the server info list.
        /// </summary>
        private void PopulateServerInfoList()
        {
            if (_serverInfoList == null)
                _serverInfoList = new List<ServerInfo>();

            // The list is filled only when counts differ and is not cleared first, so a partly
            // filled list would gain duplicates.
            if (_serverInfoList.Count != _serviceList.Count)
            {
                foreach (Service service in _serviceList)
                    _serverInfoList.Add(ServerInfoImpl.GetServerInfo(service));
            }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Updates the server list and notifies plugins if the servers changed
        /// </summary>
        /// <param name="services"></param>
        internal void UpdateServices(Service[] services)
        {
            List<ServerInfo> changedServers = new List<ServerInfo>(services.Length);
            ServerInfo serverInfo;

            foreach (Service service in services)
            {
                // Services already known are skipped, so repeated notifications never duplicate
                // entries or events.
                if (!_serviceList.Contains(service))
                {
                    _serviceList.Add(service);
                    serverInfo = ServerInfoImpl.GetServerInfo(service);
                    if (_serverInfoList != null)
                        _serverInfoList.Add(serverInfo);
                    changedServers.Add(serverInfo);
                }
            }

            //Send notification if servers changed
            if (changedServers.Count > 0)
            {
                if (ServerAddRemoveEvent != null)
                {
                    try
                    {
                        // One event carries all newly added servers; removals are reported through
                        // UnloadEvent instead.
                        ServerAddRemoveEvent(new ServerEventArgsImpl(true, changedServers));
                    }
                    catch (Exception e)
                    {
                        Log.Trace(e);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the server list and notifies plugins that servers changed
        /// </summary>
        /// <param name="service"></param>
        internal void UpdateService(Service service)
        {
            Service[] services = new Service[1];
            services[0] = service;

            UpdateServices(services);
        }
        #endregion
    }
}
