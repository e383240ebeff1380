/*
 * Tracks the extensions of one plugin, wraps each one in a component, and places those components
 * into the UI component managers of the connected servers. ExtensionManager takes each extension
 * through AddExtension, builds its customizations, wires its display constraints and then hands it
 * to ComponentAddRemove. ComponentAddRemove finds and caches the component manager for each
 * service and adds or removes the component across them. When a constraint such as
 * InventoryDisplayConstraintImpl changes, it tells the extension's component, and the component's
 * own DisplayStatusChanged makes ExtensionManager add or remove it. InventoryImpl gives plugins
 * object names, the inventory view style and navigation, and resolves extension keys through the
 * ExtensionManager it was built with.
 */
namespace VpxClient.Plugins
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Windows.Forms;
   using System.Diagnostics;
   using Vmomi = VmomiSupport;
   using VI = QuabeVia;
   using VimClient = EvteTo.Vim.Ui.Framework;
   using CustomControls = EvteTo.CustomControls;
   using PluginTypes = EvteTo.VIClient.Plugins2;

   using EvteTo.Vim.Ui.Framework;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClient.Home;
   using VpxClient.Common;
   using VpxClient.Common.Controls;


   /// <summary>
   /// Manages remote plugin extensions.
   /// </summary>
   internal class ExtensionManager
   {
      /// <summary>
      /// Start value of the static _viewId counter, so the first view id handed out is 2000 and
      /// each later one is one higher.
      /// </summary>
      public const int PLUGIN_VIEWID_BASE = 2000;

      /// <summary>
      /// What RemoveExtensions did: unloaded an extension (yes), only took servers from it (no),
      /// or nothing, as it had started (alreadyDone).
      /// </summary>
      public enum wasDisabled
      {
         alreadyDone = -1,
         no = 0,
         yes = 1
      }

      /// <summary>
      /// Filled by InitDisplayConstraints through the indexer, so a constraint shared by two
      /// components maps to the last one registered. Removal walks this map to unhook the
      /// constraint events.
      /// </summary>
      Dictionary<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl> _constraintToComponent;

      /// <summary>
      /// Holds every component created by AddExtension, including EditTask and HomeView ones, which
      /// return before reaching the component managers.
      /// </summary>
      List<ExtensionVimComponentImpl> _extensions; //all extensions handled by this ExtensionManager
      List<Vmomi.Service> _services; //all services registered in this instance
      /// <summary>
      /// Static, so every ExtensionManager draws from one sequence. Both inventory-view
      /// customizations and home shortcuts take the next value with a postfix increment, so ids
      /// never repeat within a process.
      /// </summary>
      private static int _viewId = PLUGIN_VIEWID_BASE;
      /// <summary>
      /// Server plugin key, or the plugin location for other plugin kinds, or empty when no plugin
      /// information was given. It is only passed on to home shortcuts.
      /// </summary>
      string _key;
      bool _pluginSupportsMultiVC = false;
      /// <summary>
      /// Components that became home shortcuts instead of being given to component managers.
      /// RemoveComponent checks this list to choose how a component is taken down.
      /// </summary>
      List<ExtensionVimComponentImpl> _shortcutExtensions;

      public ExtensionManager(List<Vmomi.Service> services, PluginInformation info)
      {
         // Copying the list means the Clear and Remove calls made on _services later never change
         // the caller's list.
         _services = new List<Vmomi.Service>(services);

         _extensions = new List<ExtensionVimComponentImpl>();

         _constraintToComponent = new Dictionary<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl>();
         _shortcutExtensions = new List<ExtensionVimComponentImpl>();

         SetPluginSpecificData(info);
      }

      /// <summary>
      /// With null info the key is empty and multi-VC support is off. Otherwise
      /// ServerPluginInformation supplies Key, and any other PluginInformation supplies Location.
      /// </summary>
      private void SetPluginSpecificData(PluginInformation info)
      {
         if (info == null)
         {
            _key = string.Empty;
            _pluginSupportsMultiVC = false;
            return;
         }

         _pluginSupportsMultiVC = info.MultiVCSupported;

         ServerPluginInformation serverPluginInfo = info as ServerPluginInformation;
         if (serverPluginInfo != null)
         {
            _key = serverPluginInfo.Key;
         }
         else if (info != null)
         {
            _key = info.Location;
         }
      }

      /// <summary>
      /// Add an extension to the manager.  Also adds the appropriate customization
      /// based on the extension point, and the display constraints.
      /// </summary>
      /// <param name="extensionPoint"></param>
      /// <param name="extension"></param>
      public void AddExtension(string extensionPoint, ExtensionImpl extension)
      {
         // Customizations are built from the original extensionPoint string before the component
         // exists, because the component receives them at construction. For InventoryView points
         // this step also uses up one view id.
         DynamicPropertySetImpl properties = GetCustomizations(extensionPoint, extension);
         ExtensionVimComponentImpl vimComponent
             = new ExtensionVimComponentImpl(extension, extensionPoint, properties);
         // Hooked before the component is shown, so a later change in ShowExtension re-adds or
         // removes it through ExtensionVimComponent_DisplayStatusChanged.
         vimComponent.DisplayStatusChanged += new EventHandler(ExtensionVimComponent_DisplayStatusChanged);
         _extensions.Add(vimComponent);

         // Menu extensions get a component id as their extension point. The original menu path has
         // already been stored as the menuId customization, so it is not lost.
         if (extensionPoint.StartsWith("InventoryMenus"))
         {
            vimComponent.ExtensionPoint = InventoryContextMenus.ComponentId;
         }

         if (extensionPoint.StartsWith("MainMenus"))
         {
            vimComponent.ExtensionPoint = Form1.ComponentId;
         }

         if (extensionPoint.Equals(EvteTo.VIClient.Plugins2.ExtensionPoints.ScheduledTask.NewTask))
         {
            // New-task extensions are added without being activated first. They still go through
            // the full constraint and component path below.
            vimComponent.ActivateBeforeAdd = false;
         }

         // Edit-task extensions are only registered with ScheduledTaskManager. They get no
         // constraint wiring and no component manager, but stay in _extensions.
         if (extensionPoint.Equals(EvteTo.VIClient.Plugins2.ExtensionPoints.ScheduledTask.EditTask))
         {
            ScheduledTaskManager.AddScheduledTaskIdForExtension(extension);
            return;
         }
         else if (extensionPoint.StartsWith("HomeView"))
         {
            // Without a HomeShortcutMapper, a HomeView extension stays in _extensions but is never
            // displayed. With a mapper, it takes the next shared view id and is tracked in
            // _shortcutExtensions.
            if (HomeShortcutMapper.Instance != null)
            {
               HomeShortcutMapper.Instance.AddHomeShortcut(extensionPoint, extension, _services, 
                  _key, _pluginSupportsMultiVC, (CustomControls.ViewID)_viewId++);
               _shortcutExtensions.Add(vimComponent);
            }
            return;
         }

         // Constraints are wired and the typed constraints get their extension before
         // AddComponent. Inventory constraints and visibility hooks come afterwards. Setting a
         // NavView evaluates at once and can raise DisplayStatusChanged, which by then reaches a
         // component that has already been added.
         InitDisplayConstraints(vimComponent);
         InitializePrivilegeConstraints(extension);
         InitializeCustomAttributeConstraints(extension);
         InitializeServiceDisplayConstraints(extension);

         // A null service means the component goes to the managers of all services in _services.
         AddComponent(vimComponent, null);
         InitializeInventoryConstraints(extension);
         InitializeVisibilityDisplayConstraints(extension);
      }
      
      /// <summary>
      /// Builds the extension name with one " (root name)" suffix for each service constraint that
      /// names exactly one server whose service can be found. Example: "Backup" with one such
      /// constraint becomes "Backup (root name)". A non-ExtensionImpl returns an empty string.
      /// </summary>
      private string GetShortcutName(PluginTypes.Extension extension)
      {
         string name = string.Empty;

         ExtensionImpl extensionImpl = extension as ExtensionImpl;
         if (extensionImpl == null)
         {
            return name;
         }
         
         StringBuilder sb = new StringBuilder(extension.Name);
         foreach (PluginTypes.DisplayConstraint c in extensionImpl.DisplayConstraints)
         {
            ServiceDisplayConstraint serviceConstraint = c as ServiceDisplayConstraint;
            if (serviceConstraint != null && serviceConstraint.ServerInfos.Count == 1)
            {
               Vmomi.Service service = Utils.GetService(serviceConstraint.ServerInfos[0].ServiceInstance.ServerUuid);
               if (service != null)
               {
                  sb.Append(" (" + VpxClientCommon.Util.Helper.GetRootDisplayableName(service) + ")");
               }
            }
         }
         return sb.ToString();
      }

      public HomeShortcut GetHomeShortcutFor(ExtensionImpl extensionImpl)
      {
         // Returns null when there is no HomeShortcutMapper.
         return HomeShortcutMapper.Instance != null ? HomeShortcutMapper.Instance.GetHomeShortcutFor(extensionImpl) : null;
      }

      /// <summary>
      /// Every extension gets a "name" property. Menus add "menuId", toolbars add "buttonId" and,
      /// when there is a small image, a new Bitmap built from it under "image". InventoryView
      /// points add a "viewId" taken from the shared counter.
      /// </summary>
      private DynamicPropertySetImpl GetCustomizations(string extensionPoint, PluginTypes.Extension extension)
      {
         DynamicPropertySetImpl properties = new DynamicPropertySetImpl();
         properties.AddProperty(extension.Name, "name");

         if (extensionPoint.StartsWith("InventoryMenus")
             || extensionPoint.StartsWith("MainMenus"))
         {
            properties.AddProperty(extensionPoint, "menuId");
         }

         if (extensionPoint.StartsWith("Toolbars"))
         {
            properties.AddProperty(extension.Id, "buttonId");
            if (extension.SmallImage != null)
            {
               properties.AddProperty(new System.Drawing.Bitmap(extension.SmallImage), "image");
            }
         }

         if (extensionPoint.StartsWith("InventoryView"))
         {
            properties.AddProperty((CustomControls.ViewID)_viewId++, "viewId");
         }

         return properties;
      }

      /// <summary>
      /// With a service, a one-element list makes sure only that service's component manager
      /// receives the component. Without one, all of _services are used.
      /// </summary>
      private void AddComponent(ExtensionVimComponentImpl vimComponent, Vmomi.Service service)
      {
         if (service == null)
         {
            ComponentAddRemove.AddComponent(vimComponent, _services);
            return;
         }

         List<Vmomi.Service> services = new List<Vmomi.Service>(1);
         services.Add(service);
         ComponentAddRemove.AddComponent(vimComponent, services);
      }

      /// <summary>
      /// Full teardown. All unload flags are set in a separate pass before any removal, so that
      /// RemoveComponent calls Cleanup on every component.
      /// </summary>
      public void RemoveExtensions()
      {
         // Set the unload flag, so that the Unloaded event can be fired.
         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            vimComponent.UnloadExtension = true;
         }
         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            // RemoveComponent looks up managers through _services, so this loop has to run before
            // _services is cleared below.
            RemoveComponent(vimComponent);
         }

         // The component-side handler is removed once for each of its constraints. In C#, removing
         // a delegate that is no longer attached does nothing, so the repeats cause no harm.
         foreach (KeyValuePair<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl> kvp in _constraintToComponent)
         {
            kvp.Key.DisplayStatusChanged -= kvp.Value.EvaluateExtensionDisplay;
            kvp.Value.DisplayStatusChanged -= ExtensionVimComponent_DisplayStatusChanged;
            kvp.Key.CleanUp();
         }
         _constraintToComponent.Clear();
         _extensions.Clear();
         _shortcutExtensions.Clear();
         _services.Clear();
      }

      /// <summary>
      /// Takes disconnected servers out of the service constraints. Example: a constraint on VC1
      /// and VC2 losing VC1 keeps one server, which gives 0. Losing both empties it, so its
      /// component is unloaded, which gives 1. The value returned at the end is always 0 or 1.
      /// </summary>
      public int RemoveExtensions(List<PluginTypes.ServerInfo> serverList)
      {
         // Once set to 1 the flag stays 1, because a later partial removal only writes 0 while it
         // is not 1.
         int componentUnLoaded = -1; // 0 - if some serverinfo objects are removed from ServiceDisplayConstraint objects
         // 1 - if ServiceDisplayConstraint objects are removed
         List<KeyValuePair<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl>> constraintsToRemove = new List<KeyValuePair<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl>>();

         foreach (KeyValuePair<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl> kvp in _constraintToComponent)
         {
            if (kvp.Key is ServiceDisplayConstraintImpl)
            {
               ServiceDisplayConstraintImpl serviceConstraint = kvp.Key as ServiceDisplayConstraintImpl;
               if (serviceConstraint.RemoveServers(serverList))
               {
                  if (componentUnLoaded != 1)
                  {
                     componentUnLoaded = 0; // some servers are removed from the serviceConstraint's serverInfo list
                  }
                  if (serviceConstraint.ServerInfos.Count == 0)
                  {
                     kvp.Value.UnloadExtension = true;
                     // Changing _extensions inside this loop is allowed, because the loop
                     // enumerates the dictionary, not the list.
                     _extensions.Remove(kvp.Value);
                     constraintsToRemove.Add(kvp);
                     componentUnLoaded = 1; // Will not be showing this extension anymore, since it does not point to any VCs
                  }
               }
            }
         }
         foreach (KeyValuePair<PluginTypes.DisplayConstraint, ExtensionVimComponentImpl> serviceKvPair in constraintsToRemove)
         {
            PluginTypes.DisplayConstraint serviceConstraint = serviceKvPair.Key;
            if (_constraintToComponent.ContainsKey(serviceConstraint))
            {
                  serviceConstraint.DisplayStatusChanged -= _constraintToComponent[serviceConstraint].EvaluateExtensionDisplay;
                  _constraintToComponent.Remove(serviceConstraint);
            }
            // UnloadExtension is already true, so RemoveComponent also runs Cleanup on the
            // component.
            RemoveComponent(serviceKvPair.Value);
         }

         
         // When an extension has lost all its servers, every home shortcut is removed and all
         // services are dropped, not just the listed ones. The loop runs backwards because
         // RemoveComponent deletes from _shortcutExtensions, and this keeps the indexes valid.
         if (componentUnLoaded == 1)
         {
            // Remove all servers
            for (int index = _shortcutExtensions.Count - 1; index >= 0; index--)
            {
               RemoveComponent(_shortcutExtensions[index]);
            }
            _services.Clear();
         }
         else
         {
            // Only the services of listed ServerInfoImpl entries that carry a Service are dropped.
            foreach (PluginTypes.ServerInfo serverInfo in serverList)
            {
               ServerInfoImpl serverInfoImpl = serverInfo as ServerInfoImpl;
               if (serverInfoImpl != null && serverInfoImpl.Service != null)
               {
                  _services.Remove(serverInfoImpl.Service);
               }
            }
            // No service constraint was affected, so the result depends only on whether any
            // service is left. Example: a manager with only VC1, given {VC1}, ends with no
            // services and returns 1.
            if (componentUnLoaded < 0)
            {
               componentUnLoaded = _services.Count == 0 ? 1 : 0;
            }
         }

         // After a result of 1 this list is already empty, so only partial removals refresh the
         // shortcut menus.
         foreach (ExtensionVimComponentImpl shortcutExtension in _shortcutExtensions)
         {
            HomeShortcutMapper.Instance.UpdateVCMenu(shortcutExtension.Extension);
         }
         return componentUnLoaded;
      }

      /// <summary>
      /// Shortcut components are removed through HomeShortcutMapper, and all others through the
      /// managers of _services. Cleanup runs only when the unload flag is set, so a component
      /// hidden by its constraints can be added back later.
      /// </summary>
      bool RemoveComponent(ExtensionVimComponentImpl vimComponent)
      {
         bool removed = false;
         if (_shortcutExtensions.Remove(vimComponent))
         {
            removed = HomeShortcutMapper.Instance.RemoveHomeShortcutForExtension(vimComponent.Extension);
         }
         else
         {
            removed = ComponentAddRemove.RemoveComponent(vimComponent, _services);
         }

         if (vimComponent.UnloadExtension)
         {
            vimComponent.Cleanup();
         }

         return removed;
      }

      /// <summary>
      /// An extension without constraints is skipped. Otherwise each constraint notifies this
      /// component and is recorded for later unhooking.
      /// </summary>
      private void InitDisplayConstraints(ExtensionVimComponentImpl vimComponent)
      {
         if (vimComponent.Extension.DisplayConstraints == null)
         {
            return;
         }

         // For each DisplayConstraint subscribe for its event and add it to the dictionary
         foreach (PluginTypes.DisplayConstraint c in vimComponent.Extension.DisplayConstraints)
         {
            c.DisplayStatusChanged += vimComponent.EvaluateExtensionDisplay;
            _constraintToComponent[c] = vimComponent;
         }
      }

      /// <summary>
      /// The sender is expected to be the component this handler was attached to in AddExtension. A
      /// shown extension is added to all services, and a hidden one is removed.
      /// </summary>
      void ExtensionVimComponent_DisplayStatusChanged(object sender, EventArgs e)
      {
         ExtensionVimComponentImpl extensionVimComponent = sender as ExtensionVimComponentImpl;
         if (extensionVimComponent.Extension.ShowExtension == true)
         {
            AddComponent(extensionVimComponent, null);
         }
         else
         {
            RemoveComponent(extensionVimComponent);
         }
      }

      #region Context Helpful code


      /// <summary>
      /// Returns current context as a ManagedObject.  The Extension can request additional context
      /// that is not the current context the user is operating in. 
      /// </summary>
      /// <param name="extension"></param>
      /// <returns>The requested ManagedObject as a context</returns>
      /// 
      public static VI.ManagedObject GetExtensionContext(PluginTypes.Extension extension)
      {
         // Context.Object can be a list, in which case only its first element is used, or a single
         // reference. Any exception, such as an empty list or a failed cast, is logged, and the
         // method then returns null.
         VI.ManagedObject moCurrentContext = null;
         try
         {
            PluginTypes.ManagedObjectReference moRef = null;

            if (extension.Context == null)
               return null;

            Object xobj = extension.Context.Object;
            if (xobj is System.Collections.IList)
            {
               moRef = (extension.Context.Object as System.Collections.IList)[0] as PluginTypes.ManagedObjectReference;
            }
            else
            {
               moRef = (PluginTypes.ManagedObjectReference)extension.Context.Object;
            }

            moCurrentContext = Utils.ToManagedObject(moRef);
         }
         catch (Exception e)
         {
            VI.Utils.Log.Trace(e);
         }

         return moCurrentContext;
      }

      #endregion Context Helpful code

      #region Getters


      /// <summary>
      /// This function is not thread safe. 
      /// </summary>
      /// <param name="extension"></param>
      /// <returns>true if extension is present, false otherwise</returns>
      public bool HasExtension(ExtensionImpl extension)
      {
         // Matches by reference against each component's extension, so an equal but distinct
         // instance is not found.
         if (extension == null)
         {
            return false;
         }
         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            if (vimComponent.Extension == extension)
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Get an extension based on the id, and if the
      /// id isn't found then based on the name
      /// This function is not thread safe. 
      /// </summary>
      /// <param name="key"></param>
      /// <returns>ViComponent associated with the extension id, otherwise null</returns>
      public ExtensionVimComponentImpl GetExtension(String key)
      {
         // Two passes give an id match priority over a name match. Example: if component A has the
         // name "X" and a later component B has the id "X", the key "X" returns B.
         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            if (vimComponent.Id == key)
            {
               return vimComponent;
            }
         }

         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            if (vimComponent.Extension != null && vimComponent.Extension.Name == key)
            {
               return vimComponent;
            }
         }

         return null;
      }

      #endregion

      /// <summary>
      /// Runs the inventory setup again for every extension held, so inventory constraints added
      /// while there was no global NavView can receive it on a later call.
      /// </summary>
      internal void InitializeInventoryConstraints()
      {
         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            InitializeInventoryConstraints(vimComponent.Extension);
         }
      }

      private void InitializeInventoryConstraints(PluginTypes.Extension extension)
      {
         ExtensionImpl plugInExtension = extension as ExtensionImpl;
         if (plugInExtension == null)
         {
            return;
         }

         // Nothing happens without a global NavView. Setting NavView subscribes the constraint to
         // tree-style changes and evaluates it at once.
         if (Globals.TheNavView != null && plugInExtension.DisplayConstraints != null)
         {
            foreach (PluginTypes.DisplayConstraint c in plugInExtension.DisplayConstraints)
            {
               InventoryDisplayConstraintImpl inventoryConstraint = c as InventoryDisplayConstraintImpl;
               if (inventoryConstraint != null)
               {
                  inventoryConstraint.NavView = Globals.TheNavView as NavView;
               }
            }
         }
      }

      /// <summary>
      /// Gives each custom-attribute constraint of the extension a reference back to that
      /// extension.
      /// </summary>
      private void InitializeCustomAttributeConstraints(PluginTypes.Extension extension)
      {
         ExtensionImpl plugInExtension = extension as ExtensionImpl;
         if (plugInExtension == null)
         {
            return;
         }

         //  Initialize the Extension.
         if (plugInExtension.DisplayConstraints != null)
         {
            foreach (PluginTypes.DisplayConstraint c in plugInExtension.DisplayConstraints)
            {
               CustomAttributeDisplayConstraintImpl customAttributeConstraint = c as CustomAttributeDisplayConstraintImpl;
               if (customAttributeConstraint != null)
               {
                  customAttributeConstraint.Extension = extension;
               }
            }
         }
      }

      /// <summary>
      /// Gives each privilege constraint a reference back to its extension.
      /// </summary>
      private void InitializePrivilegeConstraints(PluginTypes.Extension extension)
      {
         ExtensionImpl plugInExtension = extension as ExtensionImpl;
         if (plugInExtension == null)
         {
            return;
         }

         // Initialize the Extension.
         foreach (PluginTypes.DisplayConstraint c in plugInExtension.DisplayConstraints)
         {
            PrivilegeDisplayConstraintImpl privilegeConstraint = c as PrivilegeDisplayConstraintImpl;
            if (privilegeConstraint != null)
            {
               privilegeConstraint.Extension = extension;
            }
         }
      }

      /// <summary>
      /// Gives each service constraint a reference back to its extension. UpdateServiceConstraint
      /// and the removal methods then work through these constraints.
      /// </summary>
      private void InitializeServiceDisplayConstraints(PluginTypes.Extension extension)
      {
         ExtensionImpl plugInExtension = extension as ExtensionImpl;
         if (plugInExtension == null)
         {
            return;
         }

         // Initialize the Extension.
         foreach (PluginTypes.DisplayConstraint c in plugInExtension.DisplayConstraints)
         {
            ServiceDisplayConstraintImpl serviceDisplayConstraint = c as ServiceDisplayConstraintImpl;
            if (serviceDisplayConstraint != null)
            {
               serviceDisplayConstraint.Extension = extension;
            }
         }
      }

      /// <summary>
      /// Attaches each visibility constraint to its change event. This runs after AddComponent, so
      /// any change it reports reaches a component that has already been placed.
      /// </summary>
      private void InitializeVisibilityDisplayConstraints(PluginTypes.Extension extension)
      {
         ExtensionImpl plugInExtension = extension as ExtensionImpl;
         if (plugInExtension == null)
         {
            return;
         }

         // Hook the visibility constraints into their change events.
         foreach (PluginTypes.DisplayConstraint c in plugInExtension.DisplayConstraints)
         {
            VisibilityConstraint visibilityConstraint = c as VisibilityConstraint;
            if (visibilityConstraint != null)
            {
               visibilityConstraint.HookInToVisibilityChangeEvent();
            }
         }
      }

      #region PublicMethods
      /// <summary>
      /// Records a newly available service and offers its server to every service constraint. Where
      /// a constraint accepts it, the component is added only to that service's manager, while its
      /// managers for other services stay untouched.
      /// </summary>
      internal void UpdateServiceConstraint(Vmomi.Service service)
      {
         if (!_services.Contains(service))
         {
            _services.Add(service); 
         }

         foreach (ExtensionVimComponentImpl vimComponent in _extensions)
         {
            ExtensionImpl ex = vimComponent.Extension;
            // Extensions with no constraints cannot have a service constraint, so they are
            // skipped.
            if (ex == null || ex.DisplayConstraints.Count <= 0)
            {
               continue;
            }

            foreach (PluginTypes.DisplayConstraint c in ex.DisplayConstraints)
            {
               ServiceDisplayConstraintImpl serviceConstraint = c as ServiceDisplayConstraintImpl;
               if (serviceConstraint != null)
               {
                  bool serviceAdded = serviceConstraint.AddServer(ServerInfoImpl.GetServerInfo(service));
                  if (serviceAdded)
                  {
                     //Load the extension
                     AddComponent(vimComponent, service);
                  }
               }
            }
         }
      }
      #endregion

   } //ExtensionManager

   /// <summary>
   /// Static helper that adds or removes a component across the component managers of a list of
   /// services, with a cache from manager to services.
   /// </summary>
   internal class ComponentAddRemove
   {
      /// <summary>
      /// Created lazily by GetComponentManager. This class only ever adds entries to it, and never
      /// removes any.
      /// </summary>
      private static Dictionary<VimComponentManager, List<Vmomi.Service>> _cmpMgrServiceMap;

      /// <summary>
      /// Remove a ManagedVimComponent from the component managers and associated with services
      /// </summary>
      /// <param name="vimComponent">component to remove</param>
      /// <returns>True if the component is removed, false otherwise</returns>
      internal static bool RemoveComponent(ExtensionVimComponentImpl vimComponent, List<Vmomi.Service> services)
      {
         // The result is true if at least one manager reported a removal.
         bool removed = false;
         List<VimComponentManager> compMgrs = GetComponentManagers(services);

         foreach (VimComponentManager mgr in compMgrs)
         {
            removed |= mgr.RemoveComponent(vimComponent);
         }

         return removed;
      }

      /// <summary>
      /// The manager of the currently selected object's service, if that service is in the list, is
      /// skipped in the loop and called last. Its result is not counted in the return value. An
      /// exception is shown in a dialog, and the method returns whatever was gathered before it.
      /// </summary>
      internal static bool AddComponent(ExtensionVimComponentImpl vimComponent, List<Vmomi.Service> services)
      {
         bool added = false;
         VimComponentManager cur = null;

         try
         {
            if (Globals.TheNavView != null && Globals.TheNavView.SelectedObject != null)
            {
               Vmomi.Service service = Globals.TheNavView.SelectedObject.Service;
               if (services.Contains(service))
               {
                  cur = GetComponentManager(service);
               }
            }

            // Iterate thru all the component managers, skip the selected obj's cmp mgr for now
            foreach (VimComponentManager mgr in GetComponentManagers(services))
            {
               if (mgr != cur)
               {
                  added |= mgr.AddComponent(vimComponent.ExtensionPoint, vimComponent, vimComponent.Customizations);
               }
            }

            if (cur != null)
            {
               cur.AddComponent(vimComponent.ExtensionPoint, vimComponent, vimComponent.Customizations);
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }

         return added;
      }

      // Private helper functions

      /// <summary>
      /// Returns the VimComponentManager associated with a service 
      /// </summary>
      /// <param name="service">Service</param>
      /// <returns>VimComponentManager</returns>
      private static VimComponentManager GetComponentManager(Vmomi.Service service)
      {
         // Looks up the service in the cache with a linear search. On a miss it asks
         // ComponentLoaderManager and stores the answer under that manager. A null answer is not
         // cached, so the next call asks again.
         if (_cmpMgrServiceMap == null)
         {
            _cmpMgrServiceMap = new Dictionary<VimComponentManager, List<Vmomi.Service>>();
         }

         foreach (KeyValuePair<VimComponentManager, List<Vmomi.Service>> kvp in _cmpMgrServiceMap)
         {
            if (kvp.Value.Contains(service))
            {
               return kvp.Key;
            }
         }

         // Need to find out the cmp manager for this service
         VimComponentManager mgr = Globals.ComponentLoaderManager.GetComponentManager(service);

         if (mgr != null)
         {
            if (!_cmpMgrServiceMap.ContainsKey(mgr))
            {
               _cmpMgrServiceMap.Add(mgr, new List<Vmomi.Service>());
            }
            _cmpMgrServiceMap[mgr].Add(service);
         }

         return mgr;
      }

      private static List<VimComponentManager> GetComponentManagers(List<Vmomi.Service> services)
      {
         List<VimComponentManager> mgrs = null;
         // The set removes duplicates, so a manager serving several services is called only once.
         // Example: VC1 and VC2 both served by manager M give the list [M].
         VI.Utils.Set<VimComponentManager> mgrSet = new VI.Utils.Set<VimComponentManager>();

         foreach (Vmomi.Service service in services)
         {
            VimComponentManager mgr = GetComponentManager(service);
            if (mgr != null)
            {
               mgrSet.Add(mgr);
            }
         }

         mgrs = new List<VimComponentManager>(mgrSet);

         return mgrs;
      }
   }
}
namespace VpxClient.Plugins
{
   using System;
   using EvteTo.VIClient.Plugins2;
   using VpxClientCommon;
   using System.Collections.Generic;

   /// <summary>
   /// This helps in checking the NavView tree style filter 
   /// and show/hide menu extensions accordingly
   /// </summary>
   public class InventoryDisplayConstraintImpl : InventoryDisplayConstraint, DisplayConstraint
   {
      private NavView _navView;
      /// <summary>
      /// Starts as true, so the extension counts as shown until the first evaluation says
      /// otherwise.
      /// </summary>
      private bool _showExtension = true;

      /// <summary>
      /// Can be null until DisplayStyles is read. EvaluateInternal reads this field directly rather
      /// than through the property.
      /// </summary>
      private List<InventoryStyles> _styles;

      public NavView NavView
      {
         get { return _navView; }
         // Subscribes to tree-style changes and evaluates straight away, so the status reflects
         // the current tree as soon as the view is attached.
         set
         {
            _navView = value;
            _navView.TreeStyleChanged += NavView_TreeStyleChanged;
            EvaluateInternal();
         }
      }

      void NavView_TreeStyleChanged(object sender, EventArgs e)
      {
         EvaluateInternal();
      }

      /// <summary>
      /// Maps the tree style to an inventory style, falling back to Physical for any other style.
      /// The extension is shown if the styles list holds All or the mapped style. Example: styles
      /// [Virtual] with the Datastores tree gives Storage, so it is hidden, and the event fires
      /// only if it was shown before.
      /// </summary>
      private void EvaluateInternal()
      {
         InventoryStyles type = InventoryStyles.Physical;
         if (_navView.TreeStyle == TreeStyles.Physical)
         {
            type = InventoryStyles.Physical;
         }
         else if (_navView.TreeStyle == TreeStyles.Virtual)
         {
            type = InventoryStyles.Virtual;
         }
         else if (_navView.TreeStyle == TreeStyles.Datastores)
         {
            type = InventoryStyles.Storage;
         }
         else if (_navView.TreeStyle == TreeStyles.Networks)
         {
            type = InventoryStyles.Networking;
         }
         bool show = (_styles.Contains(InventoryStyles.All) || _styles.Contains(type));

         bool statusChanged = (show != _showExtension);
         _showExtension = show;
         
         //Kick the notification for the changed status
         if (statusChanged && DisplayStatusChanged != null)
         {
            try
            {
               // Handlers get null event args. An exception from a handler is logged instead of
               // passing up to the tree-style change that triggered it.
               DisplayStatusChanged(this, null);
            }
            catch (Exception ex)
            {
               QuabeVia.Utils.Log.Trace(ex);
            }
         }
      }

      /// <summary>
      /// A null or unknown tree-style string maps to All. The known strings map to Virtual,
      /// Storage, Networking or Physical.
      /// </summary>
      public static InventoryStyles GetInventoryStyle(string treestyle)
      {
         InventoryStyles type = InventoryStyles.All;
         if (treestyle != null)
         {
            if (treestyle == ExtensionPoints.TreeStyle.Virtual)
            {
               type = InventoryStyles.Virtual;
            }
            else if (treestyle == ExtensionPoints.TreeStyle.Datastores)
            {
               type = InventoryStyles.Storage;
            }
            else if (treestyle == ExtensionPoints.TreeStyle.Networks)
            {
               type = InventoryStyles.Networking;
            }
            else if (treestyle == ExtensionPoints.TreeStyle.Physical)
            {
               type = InventoryStyles.Physical;
            }
         }
         return type;
      }

      #region Constraint Plugin Impl
      /// <summary>
      /// The InventoryTypes this extension should be displayed on
      /// </summary>
      public List<InventoryStyles> DisplayStyles
      {
         get
         {
            // Created on first read, so callers can add styles to the returned list directly.
            if (_styles == null)
            {
               _styles = new List<InventoryStyles>();
            }
            return _styles;
         }

         internal set
         {
            this._styles = value;
         }
      }

      public event EventHandler DisplayStatusChanged;
      
      /// <summary>
      /// Returns the result of the last evaluation. It is not recomputed on read.
      /// </summary>
      public bool Evaluate
      {
         get
         {
            return _showExtension;
         }
      }

      /// <summary>
      /// Detaches from the NavView and drops all subscribers and styles. Evaluate still returns the
      /// last computed value afterwards.
      /// </summary>
      public void CleanUp()
      {
         if (_navView != null)
         {
            _navView.TreeStyleChanged -= NavView_TreeStyleChanged;
            _navView = null;
         }

         DisplayStatusChanged = null;
         _styles = null;
      }

      #endregion

   }
}
namespace VpxClient.Plugins
{
   using System;
   using System.Collections.Generic;

   using VI = QuabeVia;
   using CustomControls = EvteTo.CustomControls;

   using PluginTypes = EvteTo.VIClient.Plugins2;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClient.Common;
   using VpxClient.Home;
   using EvteTo.Vim.Ui.Framework;


   /// <summary>
   ///    Implementation of the plugin Inventory interface
   /// </summary>
   class InventoryImpl : EvteTo.VIClient.Plugins2.Inventory
   {
      private ExtensionManager mExtMgr;

      #region InventoryImpl

      /// <summary>
      /// the constructor that subscribes for ViewStyleChanged events
      /// </summary>
      public InventoryImpl(ExtensionManager mgr)
      {
         mExtMgr = mgr;
         // Hooks the NavView now if it exists. Otherwise it waits for the inventory view to finish
         // initializing.
         SetupNavViewHandlers();
      }

      /// <summary>
      /// Removes both possible subscriptions. Removing one that was never added does nothing.
      /// </summary>
      public void Cleanup()
      {
         ChromeView.InventoryViewInitializedCompleted -= OnInventoryViewInitializedCompleted;
         if (Globals.TheNavView != null)
         {
            Globals.TheNavView.TreeStyleChanged -= OnNavViewTreeStyleChanged;
         }
         ViewStyleChanged = null;
      }
      #endregion

      #region Inventory Plugin Impl

      /// <summary>
      /// Gets the name of the object (generally, the name corresponding
      /// to what's seen in the inventory
      /// </summary>
      /// <param name="mor">The ManagedObject</param>
      /// <returns>Name of the object, null on failure</returns>
      public string GetName(PluginTypes.ManagedObjectReference mor)
      {
         // Returns null when the reference cannot be resolved. The inventory root uses the root
         // display-name helper instead of the plain inventory name.
         VI.ManagedObject mo = Utils.ToManagedObject(mor);
         if (mo == null)
         {
            return null;
         }
         if (mo.Service.Inventory.Root.ManagedObject == mo)
         {
            // Root is special since it's displayed as the root object name in the Inventory
            return VpxClientCommon.Util.Helper.GetRootDisplayableName(mo.Service.Inventory.Root);
         }
         else
         {
            return mo.Service.Inventory.GetName(mo);
         }
      }

      /// <summary>
      ///    Navigates to the MOR within the Inventory, ambiguous-free only using the MOR
      /// </summary>
      /// <param name="mor">The ManagedObject to navigate to</param>
      public void NavigateTo(PluginTypes.ManagedObjectReference mor)
      {
         // The converted object is passed on even when the conversion gives null.
         VI.ManagedObject mo = Utils.ToManagedObject(mor);
         Globals.TheApp.NavigateTo(mo);
      }

      /// <summary>
      ///    Navigates to the MOR within the Inventory , ambiguous-free only using the MOR
      ///    and the context,(this can be used for HomeViewShortcuts e.g ServiceDisks)
      /// </summary>
      /// <param name="mor">The ManagedObject to navigate to</param>
      /// <param name="key">At present this is an Id which Uniquely identifies 
      /// a desired composite within the chromeview Currently using for navigating to 
      /// HomeViewComposites</param>
      public void NavigateTo(PluginTypes.ManagedObjectReference mor, string key)
      {
         NavigateToImpl(mor, key);
      }

      internal void NavigateTo(VI.ManagedObject mo, string key)
      {
         NavigateToImpl(mo, key);
      }

      /// <summary>
      /// Accepts either a reference or a ManagedObject. A reference that cannot be converted stays
      /// as it is, so the later "as ManagedObject" casts give null. An empty key does plain
      /// navigation. A key that parses as a ViewID opens that view. Any other key is looked up as
      /// an extension id or name.
      /// </summary>
      private void NavigateToImpl(object obj, string key)
      {
         PluginTypes.ManagedObjectReference mor = obj as PluginTypes.ManagedObjectReference;
         if (mor != null)
         {
            VI.ManagedObject mo = Utils.ToManagedObject(mor);
            if (mo != null)
            {
               obj = mo;
            }
         }

         if (String.IsNullOrEmpty(key))
         {
            Globals.TheApp.NavigateTo(obj as VI.ManagedObject);
            return;
         }

         int id = GetViClientViewId(key);
         // A host is first passed through the helper that returns its contained host, and that
         // result is used as the navigation target.
         if (obj is Vmomi.HostSystem)
         {
            obj = VpxClientCommon.Util.NavHelper.ContainedHostIfNonClusterCompRes(obj as Vmomi.HostSystem);
         }
         if (id != -1)
         {
            Globals.TheApp.NavigateTo(obj as VI.ManagedObject, (CustomControls.ViewID)id);
         }
         else
         {
            // May be navigating to the HomeView shortcuts??
            ExtensionVimComponentImpl vimComponent = mExtMgr.GetExtension(key);
            // An unknown key falls back to plain navigation to the object.
            if (vimComponent == null)
            {
               Globals.TheApp.NavigateTo(obj as VI.ManagedObject);
            }
            else if (vimComponent.ExtensionPoint.StartsWith("HomeView"))
            {
               VpxClientCommon.HomeShortcut vimViewInfo = mExtMgr.GetHomeShortcutFor(vimComponent.Extension);
               ChromeView mainView = Globals.TheApp.MainView as ChromeView;
               if (vimViewInfo != null && mainView != null)
               {
                  if (obj != null)
                  {
                     // Builds a context from the shortcut's context and the target. When one is
                     // built, it is stored on the shortcut object before that view is activated.
                     VimContext vimContext =  VpxClientCommon.Util.NavHelper.ConstructNewVimContext(vimViewInfo.VimContext, obj, null);
                     if (vimContext != null)
                     {
                        vimViewInfo.VimContext = vimContext;
                     }
                  }

                  mainView.SetActiveView(vimViewInfo);
               }
            }
            else
            {
               try
               {
                  // Any exception while reading the ViewID customization or navigating is
                  // swallowed, so the call returns without error.
                  DynamicPropertySet props = vimComponent.Customizations;
                  CustomControls.ViewID viewID = props.Properties<CustomControls.ViewID>();
                  Globals.TheApp.NavigateTo(obj as VI.ManagedObject, viewID);
               }
               catch
               {
                  //Do nothing
               }
            }
         }
      }
      #endregion

      #region HelperFunctions

      private void SetupNavViewHandlers()
      {
         if (Globals.TheNavView != null)
         {
            AddTreeStyleChangedHandler(Globals.TheNavView);
         }
         else
         {
            // The static event fires once the inventory view is ready, and the handler then
            // attaches to the NavView.
            ChromeView.InventoryViewInitializedCompleted += OnInventoryViewInitializedCompleted;
         }
      }
      private void OnInventoryViewInitializedCompleted(object sender, EventArgs e)
      {
         // Unsubscribes first, so this one-time hookup runs only once.
         ChromeView.InventoryViewInitializedCompleted -= OnInventoryViewInitializedCompleted;
         VpxDebug.Assert(Globals.TheNavView != null, "NavView is null!");
         AddTreeStyleChangedHandler(Globals.TheNavView);
      }

      private void AddTreeStyleChangedHandler(VimNavView navView)
      {
         if (navView != null)
         {
            navView.TreeStyleChanged += OnNavViewTreeStyleChanged;
         }
      }

      /// <summary>
      /// Passes tree-style changes on to plugin subscribers with null args, and logs any exception
      /// a subscriber throws.
      /// </summary>
      private void OnNavViewTreeStyleChanged(object sender, EventArgs e)
      {
         if (ViewStyleChanged != null)
         {
            try
            {
               ViewStyleChanged(this, null);
            }
            catch (Exception ex)
            {
               VI.Utils.Log.Trace(ex);
            }
         }
      }

      /// <summary>
      /// Enum.Parse ignores case here and also accepts numeric strings. For example, "2001" returns
      /// 2001 even though it is not a named value. Any parse failure returns -1.
      /// </summary>
      private int GetViClientViewId(string key)
      {
         try
         {
            return (int)Enum.Parse(typeof(CustomControls.ViewID), key, true);
         }
         catch
         {
            //Do Nothing
         }
         return -1;
      }

      /// <summary>
      /// Gets the current inventory view style
      /// </summary>
      public PluginTypes.InventoryStyles ViewStyle
      {
         // Returns All when there is no NavView, when reading it throws, or when the tree style
         // matches none of the four known styles.
         get
         {
            PluginTypes.InventoryStyles style = PluginTypes.InventoryStyles.All;

            try
            {
               VimNavView navView = Globals.TheNavView;
               if (navView == null)
               {
                  return style;
               }

               if (navView.TreeStyle == TreeStyles.Physical)
               {
                  style = PluginTypes.InventoryStyles.Physical;
               }
               else if (navView.TreeStyle == TreeStyles.Virtual)
               {
                  style = PluginTypes.InventoryStyles.Virtual;
               }
               else if (navView.TreeStyle == TreeStyles.Datastores)
               {
                  style = PluginTypes.InventoryStyles.Storage;
               }
               else if (navView.TreeStyle == TreeStyles.Networks)
               {
                  style = PluginTypes.InventoryStyles.Networking;
               }
            }
            catch (Exception e)
            {
               VI.Utils.Log.Trace(e);
            }

            return style;
         }
      }

      /// <summary>
      /// Raised from OnNavViewTreeStyleChanged whenever the NavView's tree style changes.
      /// </summary>
      public event EventHandler ViewStyleChanged;

      #endregion
   }
}
