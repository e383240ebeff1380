/*
 * Links plugin extensions to home-screen shortcuts and shows an extension in the main chrome view
 * when its shortcut is used. AddHomeShortcut creates one PluginHomeShortcut per key, extension
 * point and extension name, registers it with the component manager, and records the extension and
 * its services in a HomeShortcutMapperStructure, so several extensions can share one shortcut.
 * Activating a shortcut runs ShowShortcutView, which picks the extension for the current service,
 * activates it and adds its control to the chrome view. RemoveHomeShortcutForExtension reverses
 * these steps.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;

using VpxClient.Common.Localization;
using VpxClient.Home;
using VpxClientCommon; using static VpxClientCommon.HomeShortcut;
using EvteTo.CustomControls;
using System.Drawing;

namespace VpxClient.Plugins
{
   /// <summary>
   /// This class maps VpxClient.Extensions to HomeShortcuts that reside
   /// inside VpxClient.ChromeView. When a HomeShortcut is clicked by the
   /// user, the mapped extension is loaded in the ChromeView.
   /// </summary>
   internal class HomeShortcutMapper
   {
      private HomeShortcutMapper()
      {
         _componentManager     = Common.VimComponentManagerImpl.Instance;
         _shortcutToExtensionMap = new HomeShortcutMapperStructure();
      }

      /// <summary>
      /// Reuses the shortcut already stored for key+extensionPoint with the extension's name, or
      /// else builds and registers a new one. In both cases the extension and its services are
      /// appended to that shortcut's list.
      /// </summary>
      public void AddHomeShortcut(string extensionPoint, Extension extension, List<VmomiSupport.Service> services, string key, bool pluginSupportsMultiVC, ViewID viewID)
      {
         HomeShortcutMapperStructure.ShortcutKeyPair sPair = _shortcutToExtensionMap.GetShortcutPair(key + extensionPoint, extension.Name);
         // The non-short-circuit & always runs the customization check, and the result is true
         // only when both the plugin flag and the extension's MULTI_VC_AWARE customization allow
         // it; for example, true & false gives false.
         bool multiVCAware = pluginSupportsMultiVC & CheckIfMultiVCAware(extension);
         if (sPair == null)
         {
            string getCategory;
            string getDescription = string.Empty;
            string getAccelerator = string.Empty;
            string getShortcutName = extension.Name;
            Image getShortCutImage = null;

            // Inventory, Administration and Management each map to their own category. Any other
            // extension point falls into the Solutions category, and only that category gets a
            // description, an accelerator and an image.
            if (extensionPoint == ExtensionPoints.Views.Home.Inventory)
            {
               getCategory = "InventoryCategory";
            }
            else if (extensionPoint == ExtensionPoints.Views.Home.Administration)
            {
               getCategory = "AdministrationCategory";
            }
            else if (extensionPoint == ExtensionPoints.Views.Home.Management)
            {
               getCategory = "ManagementCategory";
            }
            else
            {
               getCategory = "SolutionsCategory";
               getDescription = HomeView.SOLUTIONS_STRING;
               getAccelerator = HomeView.SOLUTIONS_STRING_ACCELERATOR;
               getShortCutImage = Resource.GetImage("HomeView/solutions_applications_16x");
            }

            DynamicPropertySetImpl dps = new DynamicPropertySetImpl();
            dps.AddProperty(multiVCAware, HomeView.MULTI_VC_AWARE);

            PluginHomeShortcut createdShortcut;
            // The label is the extension name prefixed with & for a keyboard mnemonic, and
            // ShowShortcutView is wired in as the shortcut's action.
            createdShortcut = new PluginHomeShortcut(getDescription, getCategory, getAccelerator, Keys.None,
                                                     getShortCutImage, getShortcutName, "&" + getShortcutName,
                                                     extension.Image, extension.SmallImage, extension.Id,
                                                     new ActionWrapper(null, ShowShortcutView), viewID, 
                                                     null, dps);
            _componentManager.AddComponent(HomeView.ComponentId, createdShortcut, createdShortcut.Customizations);
            sPair = new HomeShortcutMapperStructure.ShortcutKeyPair(createdShortcut, key + extensionPoint);
         }
         // For a new pair the structure starts a list. For an existing pair it ANDs multiVCAware
         // into the shortcut's flag, so a single non-aware extension makes the shared shortcut
         // non-aware.
         _shortcutToExtensionMap.AddorUpdateHomeShortcut(sPair, new HomeShortcutMapperStructure.ExtensionServicesPair(extension as ExtensionImpl, services), multiVCAware);
      }

      /// <summary>
      /// Removes the extension from the structure first, then detaches its control from the chrome
      /// view, switching to the Home view if that control was active. Returns true only when the
      /// shortcut itself is dropped, which happens when this was its last extension and the
      /// component manager removes it; otherwise it returns false.
      /// </summary>
      public bool RemoveHomeShortcutForExtension(Extension extension)
      {
         HomeShortcut hscut = _shortcutToExtensionMap.RemoveHomeShortcutForExtension(extension);

         Control pluginControl = extension.Content as Control;
         Control chromeView = null;
         if (Common.Globals.TheApp != null)
         {
            chromeView = Common.Globals.TheApp.MainView as Control;
         }

         if (pluginControl != null && chromeView != null && chromeView.Controls.Contains(pluginControl))
         {
            if (pluginControl == Common.Globals.TheApp.MainView.GetActiveView())
            {
               Common.Globals.TheApp.MainView.SetActiveView(ViewID.Home);
            }
            chromeView.Controls.Remove(pluginControl);
         }
         
         if (hscut != null)
         {
            PluginHomeShortcut pluginHomeShortcut = (hscut as PluginHomeShortcut);
            if (pluginHomeShortcut != null)
            {
               // The handler is unhooked so the discarded shortcut no longer re-shows views when
               // its context changes.
               pluginHomeShortcut.PluginShortcutContextChanged -= OnPluginShortcutContextChanged;
            }
            return _componentManager.RemoveComponent(hscut);
         }
         return false;
      }

      public VmomiSupport.Service[] ServicesForShortcut(PluginHomeShortcut hs)
      {
         return _shortcutToExtensionMap.GetServices(hs);
      }

      public HomeShortcut GetHomeShortcutFor(ExtensionImpl extensionImpl)
      {
         return _shortcutToExtensionMap.GetHomeShortcutFor(extensionImpl);
      }

      public string GetKeyFor(HomeShortcut homeShortcut)
      {
         return _shortcutToExtensionMap.GetKey(homeShortcut);
      }

      /// <summary>
      /// The structure may replace the service with a fallback, but the parameter is a local copy,
      /// so the caller's variable keeps its value.
      /// </summary>
      public ExtensionImpl GetExtensionFor(HomeShortcut homeShortcut, VmomiSupport.Service service)
      {
         return _shortcutToExtensionMap.GetExtension(homeShortcut, ref service);
      }

      /// <summary>
      /// Runs only when the extension's control is the chrome view's active view. If the
      /// extension's current context belongs to none of its applicable services, the navigation
      /// control is moved to the first of those services.
      /// </summary>
      internal void UpdateVCMenu(ExtensionImpl extension)
      {
         // Check if extension is active, if so then call populate on navigationControl
         Control pluginControl = extension.Content as Control;

         ChromeView chromeView = null;
         if (Common.Globals.TheApp != null)
         {
            chromeView = Common.Globals.TheApp.MainView as ChromeView;
         }
         if (pluginControl != null && chromeView != null && chromeView.Controls.Contains(pluginControl) &&
            pluginControl == Common.Globals.TheApp.MainView.GetActiveView())
         {
            NavigationControl navigationControl = chromeView.NavigationControl;
            if (navigationControl != null)
            {
               navigationControl.PopulateVCContextMenu(true, true);

               // update the selected VC only if extension not valid in the selected VC context
               VmomiSupport.Service[] services = _shortcutToExtensionMap.GetServicesApplicableToExtension(extension);
               if (services != null && services.Length > 0 &&
                   !IsExtensionContextValid(extension, services))
               {
                  navigationControl.SelectNewVC(services[0]);
               }
            }
         }
      }

      #region Private methods

      /// <summary>
      /// Re-runs ShowShortcutView when a shortcut's context changes, so the shown extension follows
      /// the new service.
      /// </summary>
      private void OnPluginShortcutContextChanged(PluginHomeShortcut sender)
      {
         ShowShortcutView(sender);
      }

      /// <summary>
      /// Returns false for a non-plugin shortcut, when no app exists, or when no extension serves
      /// the context. Returns true only once the extension's content has been added to the chrome
      /// view.
      /// </summary>
      private bool ShowShortcutView(VimComponent v)
      {
         PluginHomeShortcut plgnHomeSCut = (v as PluginHomeShortcut);
         if (plgnHomeSCut == null)
         {
            return false;
         }
         // Removing before adding keeps exactly one subscription, however many times the shortcut
         // is shown.
         plgnHomeSCut.PluginShortcutContextChanged -= OnPluginShortcutContextChanged;
         plgnHomeSCut.PluginShortcutContextChanged += OnPluginShortcutContextChanged;

         if (Common.Globals.TheApp == null)
         {
            return false;
         }

         VmomiSupport.Service effectiveService = v.VimContext.Service;
         // If no extension lists the context's service, the structure falls back to the first
         // extension's first service and writes that service into effectiveService.
         ExtensionImpl ext = _shortcutToExtensionMap.GetExtension(v as HomeShortcut, ref effectiveService);
         if (ext == null)
         {
            return false;
         }
         // Set the effective service to the vim context(useful for extension retrieving scheduled task
         // service etc.)
         if (effectiveService != v.VimContext.Service)
         {
            (v.VimContext as VimContextImpl).Service = effectiveService;
         }

         ext.Activate();

         // Ensure that the target inventory path gets populated
         ExtensionContextImpl extContext = new ExtensionContextImpl(effectiveService.Inventory.Root.ManagedObject);
         ext.Context = extContext;

         ChromeView cView = Common.Globals.TheApp.MainView as ChromeView;
         if (cView != null && ext.Content != null)
         {
            cView.AddChromeControl(ext.Content as Control, v as HomeShortcut);
            return true;
         }

         return false;
      }

      /// <summary>
      /// True when the extension's context object is a managed object reference whose ServerUuid
      /// equals the root ServerUuid of any of the given services. A missing extension, context or
      /// reference gives false.
      /// </summary>
      private bool IsExtensionContextValid(ExtensionImpl extension, VmomiSupport.Service[] services)
      {
         EvteTo.VIClient.Plugins2.ManagedObjectReference mor = null;
         if (extension != null && extension.Context != null)
         {
            mor = extension.Context.Object as EvteTo.VIClient.Plugins2.ManagedObjectReference;
         }
         if (mor != null)
         {
            foreach (VmomiSupport.Service service in services)
            {
               if (mor.ServerUuid == service.Inventory.Root.ManagedObject.ServerUuid)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Reads the MULTI_VC_AWARE customization, and only the first matching entry counts. No
      /// customizations, no matching key, or an exception (such as a non-bool value failing the
      /// cast) all give true.
      /// </summary>
      internal static bool CheckIfMultiVCAware(Extension extension)
      {
         if (extension.Customizations != null)
         {
            try
            {
               foreach (var cust in extension.Customizations)
               {
                  if (cust.Key == ExtensionPoints.Views.Home.Customization.MULTI_VC_AWARE)
                  {
                     return (bool)cust.Value;
                  }
               }
            }
            catch (Exception e)
            {
               QuabeVia.Utils.Log.Trace(e);
            }
         }

         return true;
      }

      #endregion

      #region Private variables

      private static HomeShortcutMapper _instance = null;
      /// <summary>
      /// Created on first read and reused afterwards.
      /// </summary>
      static public HomeShortcutMapper Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new HomeShortcutMapper();
            }
            return _instance;
         }
      }

      // The ComponentManager that is used to add homeShortcuts for new extensions
      private VimComponentManager _componentManager;

      // Maps extension to homeShortcuts
      private HomeShortcutMapperStructure _shortcutToExtensionMap;

      #endregion
   }
}
