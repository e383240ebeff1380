/*
 * Lets a plugin written for the older EvteTo.VIClient.Plugins interface run under the Plugins2
 * host. Load keeps the caller's synchronization context and the single service, then creates the
 * legacy plugin type by reflection, either on the thread pool or inline. PostCreateProcess runs on
 * the kept context. It gives the legacy plugin a legacy VIAppImpl seeded with placeholder views,
 * menus and scheduled tasks, calls its Load, and turns the non-null children it finds under mapped
 * extension points into host extensions. Four dictionaries map each host extension back to its
 * legacy object, so handlers can build WinForms content lazily and pass context across.
 * _lockObject and _unloaded stop creation and Unload from overlapping, and creation failures
 * unload the host plugin and record an error string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using EvteTo.CustomControls;

using EvteTo.VIClient.Plugins;

using VpxClient.PluginManager;

using Plugins2 = EvteTo.VIClient.Plugins2;

using QuabeVia.Utils;

using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.Plugins
{
   /// <summary>
   /// Host-side plugin that owns one legacy plugin instance and the legacy VIAppImpl it was loaded
   /// with; the legacy objects exist only between a successful PostCreateProcess and Unload.
   /// </summary>
   public class ProxyPlugin : Plugins2.Plugin
   {
      /// <summary>
      /// Context captured in Load; creation work started on a pool thread is posted back to it, and
      /// so are errors raised there.
      /// </summary>
      SynchronizationContext _syncContext = null;
      VIAppImpl _viApp = null;
      VmomiSupport.VcService _service;
      AssemblyPlugin _pluginInfo = null;

      /// <summary>
      /// Overwritten by the constructor; true queues creation on the thread pool, false creates
      /// inline and lets errors propagate to the caller of Load.
      /// </summary>
      bool _asyncObjectCreation = true;
      EvteTo.VIClient.Plugins.Plugin _oldPlugin = null;
      VpxClient.PluginManager.VIAppImpl _oldViApp = null;

      /// <summary>
      /// Keyed by the host extension objects created in this class, so event handlers can find the
      /// legacy object for the sender; cleared in Unload after handlers are detached.
      /// </summary>
      Dictionary<Plugins2.Extension, ViewImpl> _viewsMap = new Dictionary<Plugins2.Extension, ViewImpl>();
      Dictionary<Plugins2.Extension, MenuImpl> _menusMap = new Dictionary<Plugins2.Extension, MenuImpl>();
      Dictionary<Plugins2.Extension, ToolbarButtonImpl> _toolbarButtonsMap = new Dictionary<Plugins2.Extension, ToolbarButtonImpl>();
      Dictionary<Plugins2.Extension, ScheduledTaskImpl> _scheduledTasksMap = new Dictionary<Plugins2.Extension, ScheduledTaskImpl>();

      /// <summary>
      /// Guards creation, post-create processing and Unload against each other; Monitor is
      /// reentrant, so the inline path can call PostCreateProcess while CreatePluginObject still
      /// holds it.
      /// </summary>
      object _lockObject = new object();
      /// <summary>
      /// Set once by Unload and never reset, so a creation queued before unload finds it true and
      /// drops the legacy plugin.
      /// </summary>
      bool _unloaded = false;

      internal ProxyPlugin(bool createAsync)
      {
         _asyncObjectCreation = createAsync;
      }

      /// <summary>
      /// Must be set before Load, since CreatePluginObject reads the assembly and type from it.
      /// </summary>
      internal AssemblyPlugin PluginInfo
      {
         set { _pluginInfo = value; }
      }

      #region Plugin

      public void Load(Plugins2.VIApp viApp)
      {
         // Captured before any queuing so it refers to the thread calling Load, normally the UI
         // thread.
         _syncContext = SynchronizationContext.Current;

         _viApp = viApp as VIAppImpl;
         // Anything other than exactly one service (zero or two, say) returns early, leaving no
         // legacy plugin created.
         if (_viApp.Service.Count == 0 || _viApp.Service.Count > 1)
         {
            return;
         }

         _service = _viApp.Service[0] as VmomiSupport.VcService;

         // Either path ends in CreatePluginObject; the pool path passes through WaitCallback, the
         // inline path passes null for the unused state.
         if (_asyncObjectCreation == true)
         {
            ThreadPool.QueueUserWorkItem(new WaitCallback(CreatePluginObject));
         }
         else
         {
            CreatePluginObject(null);
         }
      }

      private void CreatePluginObject(object obj)
      {
         Exception error = null;

         try
         {
            lock (_lockObject)
            {
               // A creation queued on the pool can start after Unload has run; in that case
               // nothing is created. The check only applies when a context was captured.
               if (_syncContext != null && _unloaded == true)
               {
                  return;
               }

               string className = _pluginInfo.PluginType.FullName;
               _oldPlugin = _pluginInfo.PluginAssembly.CreateInstance(className) as EvteTo.VIClient.Plugins.Plugin;

               // On a pool thread the current context differs from the captured one, so the rest
               // is posted; on the inline path it matches and PostCreateProcess runs now, still
               // under the lock.
               if (SynchronizationContext.Current != _syncContext)
               {
                  _syncContext.Post(PostCreateProcess, null);
               }
               else
               {
                  PostCreateProcess(null);
               }
            }
         }
         catch (Exception exp)
         {
            error = exp;
         }

         // Errors are handled outside the lock so the unload they trigger does not run while the
         // lock is held.
         if (error != null)
         {
            // Only the synchronous call on the original context rethrows, so Load's caller sees
            // the failure. Every other case posts UnloadDuetoException to the captured context.
            if (SynchronizationContext.Current == _syncContext && _asyncObjectCreation == false)
            {
               throw error;
            }
            else
            {
               _syncContext.Post(
                           exceptionObj =>
                           {
                              Exception exp = exceptionObj as Exception;
                              UnloadDuetoException(exp);
                           }
                           , error);
            }
         }
      }

      /// <summary>
      /// Runs on the captured context. The order matters: placeholders must exist before the legacy
      /// Load so it can fill them, and Process* read what it added.
      /// </summary>
      private void PostCreateProcess(object obj)
      {
         lock (_lockObject)
         {
            Exception error = null;
            try
            {
               // Unload may have run between the Post and this call; the created legacy plugin is
               // dropped without being loaded.
               if (_unloaded == true)
               {
                  _oldPlugin = null;
                  return;
               }

               // The legacy app wraps the single service kept in Load; its Unload event is routed
               // to oldViApp_Unload so a legacy-side unload also unloads the host plugin.
               _oldViApp = new VpxClient.PluginManager.VIAppImpl(_service);
               _oldViApp.Unload += new VpxClient.PluginManager.VIAppImpl.Unloading(oldViApp_Unload);

               InitializeWithPropViews();
               InitializeWithMenus();
               InitializeWithScheduledTasks();

               _oldPlugin.Load(_oldViApp);

               ProcessViews();
               ProcessMenus();
               ProcessScheduledTasks();
               // Called after all extensions are registered, so the legacy inventory is told the
               // current tree style once everything is in place.
               _oldViApp.InventoryImpl.OnTreeStyleChanged(this, null);
            }
            catch (Exception exp)
            {
               error = exp;
            }

            if (error != null)
            {
               // In the synchronous case the rethrow is caught again by CreatePluginObject, whose
               // check at the same context rethrows it to Load's caller.
               if (_asyncObjectCreation == false)
               {
                  throw error;
               }
               else
               {
                  UnloadDuetoException(error);
               }
            }
         }
      }

      /// <summary>
      /// Logs the exception, asks the host to unload this plugin and stores a user-facing error on
      /// the plugin info; exp may be null.
      /// </summary>
      private void UnloadDuetoException(Exception exp)
      {
         if (exp != null)
         {
            Log.Trace(exp);
         }

         if (_viApp != null)
         {
            _viApp.Unload(null);
         }

         SetErrorMessageOnPluginInfo(exp);
      }

      /// <summary>
      /// Finds the connection the plugin belongs to: the service of the first server extension for
      /// server plugins, or the first listed service for client-only plugins. Without one, no error
      /// string is set.
      /// </summary>
      private void SetErrorMessageOnPluginInfo(Exception exp)
      {
         AssemblyServerPluginInformation serverPlugin = _pluginInfo as AssemblyServerPluginInformation;
         ClientOnlyPlugin clientPlugin = _pluginInfo as ClientOnlyPlugin;

         VmomiSupport.Service service = null;

         if (serverPlugin != null)
         {
            if (serverPlugin.ServerExtensions.Count > 0)
            {
               Vmomi.Extension firstServerExtension = serverPlugin.ServerExtensions[0];

               if (firstServerExtension != null)
               {
                  service = ServerExtensionLookup.Instance.ServiceofExtension(firstServerExtension);
               }
            }
         }
         else if (clientPlugin != null && clientPlugin.Services.Count > 0)
         {
            service = clientPlugin.Services[0];
         }

         // The localized format gets the service host as its first argument and the exception
         // message, or an empty string, as the second.
         if (service != null)
         {
            (_pluginInfo as PluginInformation).ErrorString
               = string.Format(Resource.GetString("Plugin.LoadError.VC"),
                              service.ConnectionInfo.Url.Host, 
                              (exp != null) ? exp.Message : string.Empty);
         }
      }

      /// <summary>
      /// Under the lock it marks the plugin unloaded, detaches every handler added in the Process
      /// methods, empties the maps, unloads the legacy plugin and tears down the legacy app.
      /// </summary>
      public void Unload()
      {
         lock (_lockObject)
         {
            _unloaded = true;

            foreach (Plugins2.Extension ext in _viewsMap.Keys)
            {
               ext.Activated -= new Plugins2.ExtensionEvent(view_Activated);
               ext.ContextChanged -= new Plugins2.ExtensionEvent(view_ContextChanged);
            }

            foreach (Plugins2.Extension ext in _menusMap.Keys)
            {
               ext.Activated -= new Plugins2.ExtensionEvent(menu_Activated);
               ext.ContextChanged -= new Plugins2.ExtensionEvent(menu_ContextChanged);
            }

            foreach (Plugins2.Extension ext in _toolbarButtonsMap.Keys)
            {
               ext.Activated -= new Plugins2.ExtensionEvent(toolbarbutton_Activated);
               ext.ContextChanged -= new Plugins2.ExtensionEvent(toolbarbutton_ContextChanged);
            }

            // Scheduled-task entries come from both the new-task and edit-task lists, so both
            // Activated handlers are removed from every key.
            foreach (Plugins2.Extension ext in _scheduledTasksMap.Keys)
            {
               ext.Activated -= new Plugins2.ExtensionEvent(editScheduledTask_Activated);
               ext.Activated -= new Plugins2.ExtensionEvent(newScheduledTask_Activated);
               ext.ContextChanged -= new Plugins2.ExtensionEvent(editScheduledTask_ContextChanged);
            }

            _viewsMap.Clear();
            _menusMap.Clear();
            _toolbarButtonsMap.Clear();
            _scheduledTasksMap.Clear();

            if (_oldPlugin != null)
            {
               // A failing legacy Unload is only logged; finally still clears the reference so
               // later calls do not unload it again.
               try
               {
                  Log.Trace("Unload plugin: " + _oldPlugin.GetType().FullName);
                  _oldPlugin.Unload();
               }
               catch (Exception exp)
               {
                  Log.Trace(exp);
               }
               finally
               {
                  _oldPlugin = null;
               }
            }

            if (_oldViApp != null)
            {
               _oldViApp.Views.Clear();
               _oldViApp.Menus.Clear();
               _oldViApp.ScheduledTasks.Clear();
               // Detached before cleanup so tearing down the legacy app does not call back into
               // oldViApp_Unload.
               _oldViApp.Unload -= new VpxClient.PluginManager.VIAppImpl.Unloading(oldViApp_Unload);

               _oldViApp.InventoryImpl.CleanUp();
               _oldViApp = null;
            }

            _viApp = null;
         }
      }
      #endregion Plugin

      // Convert property tabs to views
      private void InitializeWithPropViews()
      {
         // Only types containing "Inventory." get a view placeholder. For example,
         // "Inventory.VirtualMachine" gets one keyed by the type, with
         // "Inventory.VirtualMachineprop" as its second argument.
         foreach (string type in _oldViApp.ExtendibleTypes)
         {
            if (type.Contains("Inventory."))
            {
               ViewImpl extension = new ViewImpl(type, type + "prop");
               _oldViApp.Views[type] = extension;
            }
         }
      }

      /// <summary>
      /// Unlike views, every extendible type gets a menu placeholder; its second argument is the
      /// type followed by "parent".
      /// </summary>
      private void InitializeWithMenus()
      {
         foreach (string type in _oldViApp.ExtendibleTypes)
         {
            MenuImpl extension = new MenuImpl(type, type + "parent");
            _oldViApp.Menus[type] = extension;
         }
      }

      /// <summary>
      /// A single container under the fixed key "ScheduledTask"; ProcessScheduledTasks later reads
      /// its two task lists.
      /// </summary>
      private void InitializeWithScheduledTasks()
      {
         ScheduledTaskImpl scheduledTask = new ScheduledTaskImpl("ScheduledTask");
         _oldViApp.ScheduledTasks["ScheduledTask"] = scheduledTask;
      }

      /// <summary>
      /// A legacy view type with no mapped extension point, or without sub-views, produces no
      /// extensions.
      /// </summary>
      private void ProcessViews()
      {
         foreach (ViewImpl view in _oldViApp.Views.Values)
         {
            if (view != null)
            {
               // Get the extension point for this view
               string parentType = ScriptPluginAdapter.FetchParent(view.Type, PluginElementType.View);

               if (!String.IsNullOrEmpty(parentType) && view.SubViews != null)
               {
                  // Toolbar buttons use their own extension point for the same legacy type;
                  // ProcessToolbar skips them when this lookup gives nothing.
                  string tbType = ScriptPluginAdapter.FetchParent(view.Type, PluginElementType.ToolbarButton);
                  foreach (ViewImpl v in view.SubViews)
                  {
                     if (v != null)
                     {
                        AddViewExtention(v, parentType);
                        // Home-view sub-views are registered as views but get no toolbar buttons.
                        if (!Utils.IsHomeViewExtension(parentType))
                        {
                           ProcessToolbar(v, tbType);
                        }
                     }
                  }

                  // Sub-views of the datacenter folder are also registered a second time under the
                  // root folder. Each gets a second host extension pointing at the same ViewImpl,
                  // without toolbar buttons.
                  if (parentType == Plugins2.ExtensionPoints.Views.Inventory.DatacenterFolder)
                  {
                     parentType = Plugins2.ExtensionPoints.Views.Inventory.RootFolder;
                     foreach (ViewImpl v in view.SubViews)
                     {
                        if (v != null)
                        {
                           AddViewExtention(v, parentType);
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Each button becomes a host extension that shares the owning view's tree style, custom
      /// attribute, privilege and visibility constraints, so it is shown under the same conditions
      /// as the view.
      /// </summary>
      private void ProcessToolbar(ViewImpl view, string extensionPoint)
      {
         if (String.IsNullOrEmpty(extensionPoint) || view.Toolbar == null || view.Toolbar.Buttons == null)
         {
            return;
         }

         foreach (ToolbarButtonImpl button in view.Toolbar.Buttons)
         {
            if (button != null)
            {
               ExtensionImpl extenstion = _viApp.NewExtension() as ExtensionImpl;
               extenstion.SmallImage = button.Image;
               extenstion.Name = button.Text;
               extenstion.Activated += new Plugins2.ExtensionEvent(toolbarbutton_Activated);
               extenstion.ContextChanged += new Plugins2.ExtensionEvent(toolbarbutton_ContextChanged);
               _toolbarButtonsMap.Add(extenstion, button);

               AddDisplayConstraints(extenstion, view.TreeStyle, view.CustomAttribute, view.PrivilegeId);

               VisibilityConstraint constraint = new VisibilityConstraint(view);
               extenstion.AddCustomDisplayConstraint(constraint);

               _viApp.AddExtension(extensionPoint, extenstion);
            }
         }
      }

      /// <summary>
      /// Content is not created here; view_Activated builds it on first activation.
      /// </summary>
      private ExtensionImpl AddViewExtention(ViewImpl subView, string extensionPoint)
      {
         ExtensionImpl extension = _viApp.NewExtension() as ExtensionImpl;
         extension.Name = subView.Name;
         extension.Image = subView.Image;
         extension.Activated += new Plugins2.ExtensionEvent(view_Activated);
         extension.ContextChanged += new Plugins2.ExtensionEvent(view_ContextChanged);
         _viewsMap.Add(extension, subView);

         AddDisplayConstraints(extension, subView.TreeStyle, subView.CustomAttribute, subView.PrivilegeId);

         VisibilityConstraint constraint = new VisibilityConstraint(subView);
         extension.AddCustomDisplayConstraint(constraint);

         _viApp.AddExtension(extensionPoint, extension);

         return extension;
      }

      void toolbarbutton_ContextChanged(Plugins2.Extension sender)
      {

      }

      /// <summary>
      /// Builds a plain WinForms Button once, on first activation, and gives it to both the
      /// extension and the legacy toolbar button; later activations find Content set and do
      /// nothing.
      /// </summary>
      private void toolbarbutton_Activated(Plugins2.Extension sender)
      {
         if (sender.Content == null)
         {
            if (_toolbarButtonsMap.ContainsKey(sender) == true)
            {
               ToolbarButtonImpl toolbarButton = _toolbarButtonsMap[sender];
               Button button = new Button();
               button.Text = toolbarButton.Text;
               sender.Content = button;
               toolbarButton.Button = button;
            }
         }
      }

      void view_ContextChanged(Plugins2.Extension sender)
      {
         if (!_viewsMap.ContainsKey(sender))
         {
            return;
         }

         ViewImpl view = _viewsMap[sender];

         // Only datacenter-folder views are reparented, onto the control of the component that
         // shows the extension, when that view is a Control.
         if (view.Type == TypeStrings.Inventory.DatacenterFolder)
         {
            ExtensionImpl extension = sender as ExtensionImpl;
            Control control = extension.Component.View as Control;
            if (control != null)
            {
               view.Control.Parent = control;
            }
         }

         ConvertPluginContext(sender, view);
      }

      void view_Activated(Plugins2.Extension sender)
      {
         // The legacy view is notified before its control is handed over, and only the first time,
         // since Content is then non-null.
         if (sender.Content == null && _viewsMap.ContainsKey(sender))
         {
            ViewImpl view = _viewsMap[sender];
            view.NotifyActivation();
            sender.Content = view.Control;
         }
      }

      private void ProcessMenus()
      {
         foreach (MenuImpl menu in _oldViApp.Menus.Values)
         {
            if (menu != null)
            {
               // Get the extension point for this menu
               string parentType = ScriptPluginAdapter.FetchParent(menu.Type, PluginElementType.Menu);

               // Same mapping as views, but menus get no toolbar buttons and no root-folder
               // duplicate.
               if (!String.IsNullOrEmpty(parentType) && menu.SubMenus != null)
               {
                  foreach (MenuImpl subView in menu.SubMenus)
                  {
                     if (subView != null)
                     {
                        AddMenuExtension(subView, parentType);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Passes an empty tree style, so menu extensions get no inventory-style constraint, and no
      /// VisibilityConstraint is attached.
      /// </summary>
      private void AddMenuExtension(MenuImpl m, string extensionPoint)
      {
         Plugins2.Extension extension = _viApp.NewExtension();
         extension.Name = m.Name;
         extension.Activated += new Plugins2.ExtensionEvent(menu_Activated);
         extension.ContextChanged += new Plugins2.ExtensionEvent(menu_ContextChanged);
         _menusMap.Add(extension, m);

         AddDisplayConstraints(extension, string.Empty, m.CustomAttribute, m.PrivilegeId);

         _viApp.AddExtension(extensionPoint, extension);
      }

      void menu_ContextChanged(Plugins2.Extension sender)
      {
         if (!_menusMap.ContainsKey(sender))
         {
            return;
         }

         MenuImpl menu = _menusMap[sender];

         // Context is converted before ActivateMenu so the legacy menu works against the new
         // selection.
         ConvertPluginContext(sender, menu);

         menu.ActivateMenu();
      }

      private void menu_Activated(Plugins2.Extension sender)
      {
         // The ToolStrip tree is built once per extension and stored on both sides.
         if (_menusMap.ContainsKey(sender) && sender.Content == null)
         {
            MenuImpl extension = _menusMap[sender];
            ToolStripItem menu = ProcessMenuImpl(extension);
            sender.Content = menu;
            extension.ToolStripMenuItem = menu;
         }
      }

      /// <summary>
      /// Recursive. A separator produced for a "-" name is not a ToolStripMenuItem, so any
      /// sub-menus under it are ignored.
      /// </summary>
      private ToolStripItem ProcessMenuImpl(MenuImpl m)
      {
         ToolStripItem menu = CreateToolStripItem(m.Name);

         if (menu is ToolStripMenuItem)
         {
            ToolStripMenuItem topMenu = menu as ToolStripMenuItem;
            if (m.SubMenus != null)
            {
               foreach (MenuImpl subMenu in m.SubMenus)
               {
                  if (subMenu != null)
                  {
                     ToolStripItem item = ProcessMenuImpl(subMenu);
                     topMenu.DropDownItems.Add(item);
                  }
               }
            }
         }

         return menu;
      }

      private ToolStripItem CreateToolStripItem(string name)
      {
         ToolStripItem item = null;

         if (name == "-")
         {
            item = new ToolStripSeparator();
         }
         else
         {
            item = new ToolStripMenuItemEx(name);
         }

         return item;
      }

      private void ProcessScheduledTasks()
      {
         foreach (ScheduledTaskImpl scheduledTask in _oldViApp.ScheduledTasks.Values)
         {
            // New-task entries go under NewTask and only react to activation; registered tasks go
            // under EditTask below.
            string parentType = Plugins2.ExtensionPoints.ScheduledTask.NewTask;

            if (scheduledTask.ScheduledTaskList != null)
            {
               foreach (ScheduledTaskImpl task in scheduledTask.ScheduledTaskList)
               {
                  if (task != null)
                  {
                     Plugins2.Extension extension = _viApp.NewExtension() as Plugins2.Extension;
                     extension.Name = task.Name;
                     extension.Activated += new Plugins2.ExtensionEvent(newScheduledTask_Activated);
                     _scheduledTasksMap.Add(extension, task);

                     _viApp.AddExtension(parentType, extension);
                  }
               }
            }

            parentType = Plugins2.ExtensionPoints.ScheduledTask.EditTask;
            if (scheduledTask.RegisteredTaskList != null)
            {
               foreach (ScheduledTaskImpl registeredTask in scheduledTask.RegisteredTaskList)
               {
                  if (registeredTask != null)
                  {
                     Plugins2.Extension extension = _viApp.NewExtension() as Plugins2.Extension;
                     extension.Name = registeredTask.Name;
                     // Content is set to the task type id up front, unlike views and menus whose
                     // content is built on activation.
                     extension.Content = registeredTask.TaskTypeId;
                     extension.Activated += new Plugins2.ExtensionEvent(editScheduledTask_Activated);
                     extension.ContextChanged += new Plugins2.ExtensionEvent(editScheduledTask_ContextChanged);
                     _scheduledTasksMap.Add(extension, registeredTask);

                     _viApp.AddExtension(parentType, extension);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Context is converted first so the invoked task sees the current selection.
      /// </summary>
      private void editScheduledTask_Activated(Plugins2.Extension sender)
      {
         if (!_scheduledTasksMap.ContainsKey(sender))
         {
            return;
         }

         ScheduledTaskImpl task = _scheduledTasksMap[sender];

         ConvertPluginContext(sender, task);

         task.InvokeTask();
      }

      void editScheduledTask_ContextChanged(Plugins2.Extension sender)
      {
         if (!_scheduledTasksMap.ContainsKey(sender))
         {
            return;
         }

         ScheduledTaskImpl task = _scheduledTasksMap[sender];

         ConvertPluginContext(sender, task);
      }

      private void newScheduledTask_Activated(Plugins2.Extension sender)
      {
         if (!_scheduledTasksMap.ContainsKey(sender))
         {
            return;
         }

         ScheduledTaskImpl task = _scheduledTasksMap[sender];
         // The extension name, which was copied from the task name, is passed to NewTask.
         task.NewTask(sender.Name);
      }

      /// <summary>
      /// Each constraint is added only when its input is present. A custom attribute needs both a
      /// non-empty name and value; for example, a name with an empty value adds nothing.
      /// </summary>
      private void AddDisplayConstraints(Plugins2.Extension extension, string treeStyle,
         CustomAttributeInfo ca, string privilegeId)
      {
         if (ca != null && !string.IsNullOrEmpty(ca.Name) && !string.IsNullOrEmpty(ca.Value))
         {
            Plugins2.CustomAttributeDisplayConstraint constraint
                = extension.AddNewDisplayConstraint<Plugins2.CustomAttributeDisplayConstraint>();

            KeyValuePair<string, string> pair = new KeyValuePair<string, string>(ca.Name, ca.Value);
            constraint.Attributes.Add(pair);
         }

         if (!string.IsNullOrEmpty(treeStyle))
         {
            InventoryDisplayConstraintImpl constraint
                = extension.AddNewDisplayConstraint<Plugins2.InventoryDisplayConstraint>() as InventoryDisplayConstraintImpl;
            Plugins2.InventoryStyles style = InventoryDisplayConstraintImpl.GetInventoryStyle(treeStyle);
            constraint.DisplayStyles.Add(style);
         }

         if (!string.IsNullOrEmpty(privilegeId))
         {
            Plugins2.PrivilegeDisplayConstraint constraint
                = extension.AddNewDisplayConstraint<Plugins2.PrivilegeDisplayConstraint>();
            constraint.PrivilegeId.Add(privilegeId);
         }
      }

      /// <summary>
      /// Wraps the host context's OriginalObject in a legacy PluginContextImpl for the legacy
      /// object; a host context that is not an ExtensionContextImpl leaves the legacy context
      /// unchanged.
      /// </summary>
      private void ConvertPluginContext(Plugins2.Extension extension, ExtensionInternalImpl oldPMExtension)
      {
         if (extension == null || oldPMExtension == null)
         {
            return;
         }

         ExtensionContextImpl context = extension.Context as ExtensionContextImpl;
         if (context != null)
         {
            object originalObject = context.OriginalObject;
            oldPMExtension.Context = new PluginContextImpl(oldPMExtension, originalObject);
         }
      }

      // when we unload the old VIApp, then we need unload the entire plugin itself.
      private void oldViApp_Unload(VpxClient.PluginManager.VIAppImpl viApp)
      {
         _viApp.Unload(null);
      }
   }

   /// <summary>
   /// Display constraint that mirrors a legacy view's Visible flag and raises DisplayStatusChanged
   /// when that flag changes.
   /// </summary>
   class VisibilityConstraint : Plugins2.DisplayConstraint
   {
      ViewImpl _view = null;
      EventHandler _displayStatusChanged;
      /// <summary>
      /// Starts true, so Evaluate reports visible until HookInToVisibilityChangeEvent has read the
      /// view.
      /// </summary>
      bool _showExtension = true;

      public VisibilityConstraint(ViewImpl v)
      {
         _view = v;
      }

      public void HookInToVisibilityChangeEvent()
      {
         _view.VisibilityChanged += new ViewImpl.ViewInternalEventHandler(view_VisibilityChanged);

         // Evaluated right away, so a view that is already hidden raises DisplayStatusChanged on
         // hooking.
         EvaluateInternal();
      }

      void view_VisibilityChanged(ViewImpl view)
      {
         EvaluateInternal();
      }

      private void EvaluateInternal()
      {
         bool newStatus = _view.Visible;
         // Only a real change is reported. Starting from true, Visible false fires the event once;
         // a second false reading fires nothing.
         bool changed = (newStatus != _showExtension);
         _showExtension = newStatus;

         if (changed == true && _displayStatusChanged != null)
         {
            _displayStatusChanged(this, null);
         }

      }

      public event EventHandler DisplayStatusChanged
      {
         // Synchronized accessors lock on this instance while the delegate is combined or removed.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            _displayStatusChanged += value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            _displayStatusChanged -= value;
         }
      }


      public bool Evaluate
      {
         get { return _showExtension; }
      }

      /// <summary>
      /// Detaches from the view and drops it. Calling it twice does nothing the second time.
      /// </summary>
      public void CleanUp()
      {
         if (_view != null)
         {
            _view.VisibilityChanged -= new ViewImpl.ViewInternalEventHandler(view_VisibilityChanged);
            _view = null;
         }
      }
   }
}
