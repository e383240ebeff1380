/*
 * Acts as the per-connection application object given to plugins. The constructor wires an
 * InventoryImpl, a permissions manager and a property cache to one VcService, and collects every
 * string constant from the nested types of TypeStrings, except TreeStyle, as the list of
 * extendible types. Plugins register views, menus and scheduled tasks into the exposed
 * dictionaries. Navigate maps a view name either to a client ViewID or to a plugin sub-view
 * registered under the entity's inventory type, and otherwise falls back to default navigation.
 * The user session is built lazily from the service's current session, and Unload tells listeners
 * the app is going away.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using EvteTo.VIClient.Plugins;
using VpxClient.Common;
using ManagedObject = QuabeVia.ManagedObject;
using Service = VmomiSupport.Service;
using VpxClientCommon.Util;
using VpxClientCommon;

namespace VpxClient.PluginManager
{
    using System.Collections;
    using System.Net;

    #region VIAppImpl

    class VIAppImpl : VIApp
    {

        #region Variables declaration
        Dictionary<string, View> _views;
        Dictionary<string, Menu> _menus;
        Dictionary<string, ScheduledTask> _scheduledTasks;
        InventoryImpl _inventory;
        ArrayList _extendibleTypes;
        PermissionsManagerImpl _permissionsManager;
        /// <summary>
        /// Static, so the counter is shared by every app instance and each tree gets a distinct
        /// name within the process.
        /// </summary>
        private static int _intNavViewsCreated = 0;
        private EvteTo.VIClient.Plugins.UserSession _userSession;
        private string _serviceUrl = "";
        private string _key = "";
        PropertyCacheImpl _propertyCache;
        VmomiSupport.VcService _service;
        #endregion

        public delegate void Unloading(VIAppImpl viApp);
        public event Unloading Unload;

        internal Service Service
        {
            get
            {
                return _service;
            }
        }

        #region Variable Declaration

        public Dictionary<string, View> Views
        {
            get
            {
                return _views;
            }
        }
        public Dictionary<string, Menu> Menus
        {
            get
            {
                return _menus;
            }
        }
        public Dictionary<string, ScheduledTask> ScheduledTasks
        {
            get
            {
                return _scheduledTasks;
            }
        }
        public EvteTo.VIClient.Plugins.Inventory Inventory
        {
            get
            {
                return _inventory;
            }
        }
        internal InventoryImpl InventoryImpl
        {
            get
            {
                return _inventory;
            }
        }
        public EvteTo.VIClient.Plugins.InventoryView NewInventoryViewInstance()
        {
            InventoryViewImpl view = new InventoryViewImpl();
            NavView treeControl = new NavView();
            // Post-increment means the first tree is named "Plugins.NavView.0", the next
            // "Plugins.NavView.1", and so on.
            treeControl.Name = "Plugins.NavView." + _intNavViewsCreated++;
            treeControl.ShowDomainSelector = false;
            treeControl.InitTree((Vmomi.ManagedEntity)_service.ServiceInstanceContent.RootFolder);
            view.Service = _service;
            view.TreeControl = treeControl;
            return view;
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through a VIApp reference; it converts
        /// the service instance into a plugin-facing reference on each read.
        /// </summary>
        EvteTo.VIClient.Plugins.ManagedObjectReference VIApp.ServiceInstance
        {
            get
            {
                return Utils.ToManagedObjectReference( _service.ServiceInstance );
            }
        }
        public PermissionsManager PermissionsManager
        {
            get
            {
                return _permissionsManager;
            }
        }
        public PropertyCache PropertyCache
        {
            get
            {
                return _propertyCache;
            }
        }
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public ArrayList ExtendibleTypes
        {
            get
            {
                return _extendibleTypes;
            }
        }

        public string ServiceUrl
        {
            get
            {
                return _serviceUrl;
            }
        }


        #endregion

        #region Constructors
        public VIAppImpl(VmomiSupport.VcService service)
        {
            _service = service;
            _extendibleTypes = new ArrayList();
            _views = new Dictionary<string, View>();
            _menus = new Dictionary<string, Menu>();

            _inventory = new InventoryImpl(_service);
            // Gives the inventory the back link it needs for navigation with a view name.
            _inventory.ViApp = this;

            this._scheduledTasks = new Dictionary<string, ScheduledTask>();

            _permissionsManager = new PermissionsManagerImpl();
            _permissionsManager.PermissionsManager = _service.PermissionsManager;

            _propertyCache = new PropertyCacheImpl();
            _propertyCache.Service = _service;

            Type type = typeof(TypeStrings);
            foreach (Type t in type.GetNestedTypes())
            {
                // The TreeStyle nested type is skipped, so its constants never appear among the
                // extendible types.
                if (t.FullName == "EvteTo.VIClient.Plugins.TypeStrings+TreeStyle")
                    continue;

                foreach (System.Reflection.FieldInfo field in t.GetFields())
                {
                    // A field value that is not a string is added as null because of the as cast.
                    _extendibleTypes.Add(field.GetValue(null) as string);
                }
            }
            _serviceUrl = _service.ConnectionInfo.Url.ToString();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Raises Unload with this app; nothing happens when no listener is attached.
        /// </summary>
        public void UnloadThis()
        {
            if (null != Unload)
            {
                Unload(this);
            }
        }

        public EvteTo.VIClient.Plugins.UserSession UserSession
        {
            get
            {
                // On failure the exception is only traced and the field stays null, so the next
                // read tries again and callers can receive null.
                if (_userSession == null)
                {
                    // Create the plugin user session from the VI client
                    // user session
                    try
                    {
                        Vmomi.UserSession vcUserSession = _service.CurrentSession;
                        _userSession = new UserSessionImpl(vcUserSession.Key, vcUserSession.UserName, vcUserSession.Locale);
                    }
                    catch (Exception ex)
                    {
                        QuabeVia.Utils.Log.Trace(ex);
                    }
                }

                return _userSession;
            }
        }
       
        public Cookie SessionCookie
        {
            get
            {
                return _service.SessionCookie;
            }
        }

        /// <summary>
        /// Navigate to the provided entity.  First check to see if the view name
        /// is one of the client's own views, then whether a plugin provided view
        /// matches the specified entity type. If no match is found, 
        /// go ahead and use default navigation
        /// </summary>
        /// <param name="moref"></param>
        public void Navigate(string moref, string viewName, string additionalContext)
        {
            // Resolves the string moref through the inventory's service, then continues with the
            // ManagedObject overload.
            VpxDebug.Assert( moref != string.Empty, "empty moref returned");

            ManagedObject managedObject = _inventory.Service.ManagedObjects[moref];
            Navigate( managedObject, viewName, additionalContext );
        }

        public void Navigate(ManagedObject entity, string viewName, string additionalContext)
        {
            if (null == entity)
            {
                return;
            }
            
            int id = -1;

            // First see if the view name is one of the client's own views
            try
            {
                // Matches case-insensitively against the client's ViewID names. An unknown or null
                // name throws, the empty catch swallows the exception, and id stays -1.
                id = (int)Enum.Parse(typeof(EvteTo.CustomControls.ViewID), viewName, true);
            }
            catch{}

            if (-1 == id)
            {
                // Falls back to a plugin sub-view registered for this entity's type.
                ViewImpl view = GetView( viewName, entity );
                if (null != view)
                {
                    // A view whose Id was never assigned keeps ViewImpl's default of -1, so it
                    // still leads to default navigation below.
                    id = view.Id;
                    if (null != additionalContext && additionalContext.Length != 0)
                    {
                        // A null or empty context leaves any value from an earlier navigation on
                        // the view unchanged.
                        view.AdditionalContext = additionalContext;
                    }
                }
            }
            
            if (-1 == id)
            {
                // If no view is found for the specified navigation, go ahead and 
                // use default navigation
                Globals.TheApp.NavigateTo(entity);
            }
            else
            {
                Globals.TheApp.NavigateTo(entity, (EvteTo.CustomControls.ViewID)id );
            }
        }

        /// <summary>
        /// Searches top-level views whose type string contains "Inventory", compares the remainder
        /// with the entity's type, and returns the first sub-view whose Name equals viewName
        /// exactly, or null.
        /// </summary>
        ViewImpl GetView( string viewName, ManagedObject mo )
        {
            string itemType = GetMOType(mo);
            // The foreach casts each registered View to ViewImpl.
            foreach (ViewImpl topLevelView in _views.Values)
            {
                string viewType = topLevelView.Type.ToString();

                // see if view type is inventory type
                if (viewType.Contains("Inventory"))
                {
                    // strip "Inventory." type-string
                    viewType = viewType.Remove(0, "Inventory.".Length);
                    // The first ten characters have been removed, which assumes the type string
                    // starts with "Inventory."; for example, "Inventory.VirtualMachine" becomes
                    // "VirtualMachine", which matches GetMOType for a virtual machine.
                    if (viewType == itemType)
                    {
                        foreach (ViewImpl subView in topLevelView.SubViews)
                        {
                            if (subView.Name == viewName)
                            {
                                return subView;
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the inventory type name, reporting templates as Template instead of
        /// VirtualMachine.
        /// </summary>
        string GetMOType( ManagedObject mo )
        {
          VpxClientCommon.Util.Inventory.Types type = VpxClientCommon.Util.Inventory.GetType(mo);
          if (type == VpxClientCommon.Util.Inventory.Types.VirtualMachine)
          {
            try
            {
              VmomiSupport.VirtualMachineNode vmNode = (VmomiSupport.VirtualMachineNode)mo.Service.Inventory.GetNode(mo);
              if (vmNode.IsTemplate)
              {
                type = VpxClientCommon.Util.Inventory.Types.Template;
              }
            }
            catch (Exception ex)
            {
              // If the node lookup or the cast fails, the error is traced and the type stays
              // VirtualMachine.
              QuabeVia.Utils.Log.Trace(ex);
            }
          }

          return type.ToString();
        }
        #endregion
    }

    #endregion
}
