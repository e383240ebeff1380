using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Reflection;

namespace EvteTo.VIClient.Plugins
{
   /// <summary>
   /// Inventory View Filter Explanation:
   /// 
   /// Lists what to show in the inventory tree.
   /// 
   /// 
   /// All                         - The entire tree structure is show with all folders and containers, etc.
   /// Datacenters                 - shows only the Datacenters
   /// VirtualMachineFolders       - shows only the folders which are directly under Datacenter containers.
   /// ComputeResourceFolders      - shows only the folders which are directly under Datacenter containers.
   /// HostSystems                 - shows only the HostSystems
   /// VirtualMachines             - shows only the VirtualMachines
   /// ComputeResources            - shows only the ComputeResources
   /// ResourcePools               - shows only the ResourcePools
   /// VirtualApps                 - shows only the vApps
   /// Datastores                  - shows only Datastores
   /// Networks                    - shows only networks
   /// Templates                   - shows the Templates.
   /// DatacenterFolders            - shows any folders which are directly under Datacenters.
   /// </summary>

   #region Plugin Attributes
   /// <summary>
   /// This attribute must be set on the plugin to inform the PSC that this plugin will 
   /// only work with a VirtualCenter server, not an ESX server.
   /// </summary>
   [AttributeUsage (AttributeTargets.Assembly)]
   public class VCOnlyPluginAttribute : System.Attribute
   {
      /// <summary>
      /// The flag keeps whatever value the constructor was given, and the setter can change it
      /// later.
      /// </summary>
      private bool mVCOnlySupported;

      /// <summary>
      /// Gets or sets if it is VC only supported
      /// </summary>
      public bool VCOnlySupported
      {
         get { return mVCOnlySupported; }
         set { mVCOnlySupported = value; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="vcOnlySupported">value to set in mVCOnlySupported</param>
      public VCOnlyPluginAttribute (bool vcOnlySupported)
      {
         // The argument is stored without any check; the attribute only records true or false.
         mVCOnlySupported = vcOnlySupported;
      }
   }

   /// <summary>
   /// This attribute has been added to make it easier to submit a PIN request for a plugin.
   /// In the plugin solution find the AssemblyInfo.cs file and insert the the following:
   /// [assembly: ExtensionKeyAttribute("")]   You may also use the provided constructor.
   /// </summary>
   [AttributeUsage(AttributeTargets.Assembly)]
   public class ExtensionKeyAttribute : System.Attribute
   {
      /// <summary>
      /// Stored as given; no check is made on the key text, including empty or null.
      /// </summary>
      private string mExtensionKey;

      /// <summary>
      /// Gets or sets the extension key
      /// </summary>
      public string ExtensionKey
      {
         get { return mExtensionKey; }
         set { mExtensionKey = value; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="extensionKey">value to set in mExtensionKey</param>
      public ExtensionKeyAttribute(string extensionKey)
      {
         mExtensionKey = extensionKey;
      }
   }

   /// <summary>
   /// Any plugin that will be interacting with a VirtualCenter Server Instance, must have this attribute. 
   /// This enables the PSC to check servers for compatible plugins at connection/login time so that nothing weird happens.
   /// In the plugin solution find the AssemblyInfo.cs file and insert the the following:
   /// [assembly: SupportedServerInterfacesAttribute("v2.0, v2.1")]   You may also use the provided constructor.
   /// </summary>
   [AttributeUsage(AttributeTargets.Assembly)]
   public class SupportedServerInterfacesAttribute : System.Attribute
   {
      /// <summary>
      /// A comma-separated list of interface names, for example "v2.0,v2.1"; nothing here splits or
      /// validates it.
      /// </summary>
      private string mSupportedServerInterfaces;

      /// <summary>
      /// Gets or sets the supported server interfaces.
      /// Comma-Sep list of v2.0,v2.1 etc.
      /// </summary>
      public string SupportedServerInterfaces
      {
         get { return mSupportedServerInterfaces; }
         set { mSupportedServerInterfaces = value; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="supportedServerInterfacesAttribute">value to set in mSupportedServerInterfaces</param>
      public SupportedServerInterfacesAttribute(string supportedServerInterfacesAttribute)
      {
         // Stored as a single raw string; any splitting into versions happens in the code that
         // reads the attribute.
         mSupportedServerInterfaces = supportedServerInterfacesAttribute;
      }
   }

   /// <summary>
   /// This attribute has been added to make it easier to submit a PIN request for a plugin.
   /// In the plugin solution find the AssemblyInfo.cs file and insert the the following:
   /// [assembly: ClientVersionAttribute("1.5.0")]   You may also use the provided constructor.
   /// </summary>
   [AttributeUsage(AttributeTargets.Assembly)]
   public class ClientVersionAttribute : System.Attribute
   {
      /// <summary>
      /// Kept as text, for example "1.5.0", and never parsed into a Version here.
      /// </summary>
      private string mClientVersion;

      /// <summary>
      /// Gets or sets the client version
      /// </summary>
      public string ClientVersion
      {
         get { return mClientVersion; }
         set { mClientVersion = value; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="clientVersion">value to set in mClientVersion</param>
      public ClientVersionAttribute(string clientVersion)
      {
         mClientVersion = clientVersion;
      }
   }
   #endregion


   #region Plugin Subscribable Event Args
   /// <summary>
   /// Subscribable Event Handler for MethodInvocabilityUpdateArgs and PrivilegeUpdateArgs.
   /// </summary>
   /// <typeparam name="TEventArg"></typeparam>
   /// <param name="args"></param>
   public delegate void EventListener<TEventArg>(TEventArg args);

   /// <summary>
   /// The update event args for a certain entity's MethodInfo changes
   /// </summary>
   public interface MethodInvocabilityUpdateArgs
   {
      /// <summary>
      /// Gets the entity with the change
      /// </summary>
      ManagedObjectReference Entity { get; }

      /// <summary>
      /// Gets the method that the change pertains to
      /// </summary>
      MethodInfo Method { get; }

      /// <summary>
      /// Gets if the method is enabled or not
      /// </summary>
      bool Enabled { get; }
   }

   /// <summary>
   /// The update event args for a certain entity's Privilege changes
   /// </summary>
   public interface PrivilegeUpdateArgs
   {
      /// <summary>
      /// Gets the entity with the change
      /// </summary>
      ManagedObjectReference Entity { get; }

      /// <summary>
      /// Gets the privilege id that the change pertains to
      /// </summary>
      PrivilegeId PrivilegeId { get; }

      /// <summary>
      /// Gets if the id is granted or not
      /// </summary>
      bool Granted { get; }
   }

   /// <summary>
   /// The update event args for any of an entity's disabled methods changes
   /// </summary>
   public interface EntityDisabilityUpdateArgs
   {
      /// <summary>
      /// Gets the entity with the change
      /// </summary>
      ManagedObjectReference Entity { get; }

      /// <summary>
      /// All methods disabled on the entity, given together rather than one method per event.
      /// </summary>
      List<MethodInfo> DisabledMethods { get; }
   }
   #endregion


   #region Plugin Extension Context
   /// <summary>
   /// A name/value pair that can be attached to an extension
   /// </summary>
   public interface CustomAttributeInfo
   {
      /// <summary>
      /// Gets or sets the name of the custom attribute
      /// </summary>
      string Name { get; set;}

      /// <summary>
      /// Gets or sets the value of the custom attribute
      /// </summary>
      string Value { get; set;}
   }

   /// <summary>
   /// Base Interface to differentiate an object as an extension
   /// </summary>
   public interface Extension
   {
      /// <summary>
      /// Gets a plugin context that this extension is in
      /// </summary>
      PluginContext Context { get;}

      /// <summary>
      /// Gets or sets the custom attributes for this extension
      /// </summary>
      CustomAttributeInfo CustomAttribute { get; set;}

      /// <summary>
      /// Gets or sets the privilege id for this extension
      /// </summary>
      string PrivilegeId { get; set;}

      /// <summary>
      /// Event: This occurs when the Gets or sets the plugin context has changed
      /// </summary>
      event PluginEvent ContextChanged;

      /// <summary>
      /// Event: This occurs when the VI Client is making this plugin the active plugin
      /// </summary>
      event PluginEvent Activated;
   }

   /// <summary>
   /// An event object sent from a plugin when an action occurs
   /// </summary>
   /// <param name="sender">this object that sends an event</param>
   public delegate void PluginEvent(Object sender);
   #endregion Plugin Extension Context


   /// <summary>
   ///  Minimal interface for retrieving common fields from a ServerConnection object
   /// </summary>
   public interface UserSession
   {
      /// <summary>
      /// Gets the login session Key
      /// </summary>
      String Key { get; }

      /// <summary>
      /// Gets the userName associated with this login session
      /// </summary>
      String UserName { get; }

      /// <summary>
      /// Gets the locale for the current login session
      /// </summary>
      String Locale { get; }
   }

   /// <summary>
   /// The plugin context that gives access to session and plugin host information.
   /// </summary>
   public interface PluginContext
   {
      /// <summary>
      /// Gets the compact representation of the plugin context object
      ///  <list type="bullet">
      ///  <item><description> For InventoryView, this returns the selected VI Object</description> </item>
      ///  <item><description> For PluginPanel, this may return null if no objects are Selected </description> </item>
      ///  <item><description> For Menus, this may return null if no objects are Selected</description> </item>
      ///  <item><description> For Toolbars, returns the active VI Object, null if not available</description></item>
      ///  </list>
      /// </summary>
      Object Object { get;}
   }

   /// <summary>
   /// Interface for access to applications methods, VI Object selection, relationships, login, etc.
   /// </summary>
   public interface VIApp
   {
      /// <summary>
      /// Gets a list of types available for plug-ins to extent
      /// </summary>
      ArrayList ExtendibleTypes { get;}

      /// <summary>
      /// Keyed by string; a dictionary lets each key appear only once.
      /// </summary>
      Dictionary<string, View> Views { get; }
      Dictionary<string, Menu> Menus { get; }
      /// <summary>
      /// The value type is the plugin interface ScheduledTask, not the TypeStrings.ScheduledTask
      /// constants class.
      /// </summary>
      Dictionary<string, ScheduledTask> ScheduledTasks { get; }
      
      /// <summary>
      /// Provides access to new inventory view
      /// </summary>
      /// <returns>newly created view instance</returns>
      InventoryView NewInventoryViewInstance();

      /// <summary>
      /// Gives name lookup, navigation and tree style events for the inventory tree.
      /// </summary>
      Inventory Inventory { get; }
      /// <summary>
      /// Reference to the server's root managed object.
      /// </summary>
      ManagedObjectReference ServiceInstance { get; } // the VI jsdk ServiceInstance
      String ServiceUrl { get; }      // The service url of the VI WebService Server
      UserSession UserSession { get; } // Session information
      /// <summary>
      /// Cookie for this connection, for plugins that make their own requests to ServiceUrl.
      /// </summary>
      Cookie SessionCookie { get; }   // The Cookie representing a Connection to this AppInstance

      /// <summary>
      /// Entry point for privilege and method-enabled checks and their change subscriptions.
      /// </summary>
      PermissionsManager PermissionsManager { get; }

      /// <summary>
      /// Reads properties through the client's cache instead of asking the server directly.
      /// </summary>
      PropertyCache PropertyCache { get; }

      //getter and setter for the plugin key 
      string Key { get; set;}

      /// <summary>
      /// Unload this plugin
      /// </summary>
      void UnloadThis();
   }


   /// <summary>
   /// The base interface for the view extensions, via PluginContext.
   /// </summary>
   public interface View : Extension
   {
      /// <summary>
      /// Get or Set the name shown on the view tab
      /// </summary>
      string Name { get; set;}

      /// <summary>
      /// Gets or sets the TreeStyle associated with the view
      /// </summary>
      string TreeStyle { get; set;}

      /// <summary>
      /// Gets or sets if this view should be visible on the VI Client UI
      /// </summary>
      bool Visible { get; set;}

      /// <summary>
      /// Gets the associated Toolbar with this view (if any)
      /// </summary>
      Toolbar Toolbar { get;}
      /// <summary>
      /// Get the type of view this is.
      /// </summary>
      string Type { get; }

      /// <summary>
      /// Gets or sets the associated .Net UI Control tree with this view
      /// </summary>
      UserControl Control { get; set;}

      /// <summary>
      /// Gets or sets the image to be placed in the tab when the VI Client is running in single view mode
      /// </summary>
      Image Image { get; set;}

      /// <summary>
      /// Gets the subviews associated to this view
      /// </summary>
      IList<View> SubViews { get; }

      /// <summary>
      /// Create a sub Plugin View
      /// </summary> 
     View Add(string name);
   }

   /// <summary>
   /// The interface methods for a toolbar extension
   /// </summary>
   public interface Toolbar : Extension
   {
      /// <summary>
      /// Gets the View (tab) within which this plugin toolbar resides
      /// </summary>
      View View { get;}

      /// <summary>
      /// Gets the Buttons for this toolbar plugin
      /// </summary>
      ToolbarButtonArray Buttons { get;}
   }

   /// <summary>
   /// The interface for a toolbar bar extension
   /// </summary>
   public interface ToolbarButton : Extension
   {
      /// <summary>
      /// Gets the button object for this extension
      /// </summary>
      Button Button { get;}
   }

   /// <summary>
   /// An array of buttons for a toolbar extension
   /// </summary>
   public interface ToolbarButtonArray : IList
   {
      /// <summary>
      /// Add a toolbar button to the toolbar extension
      /// </summary>
      /// <param name="bmp">The bitmap that will appear on the button</param>
      /// <param name="text">The text on the button</param>
      /// <returns>The button that has been created</returns>
      ToolbarButton Add(Bitmap bmp, String text);
   }

   /// <summary>
   /// An interface for a Menu extension
   /// </summary>
   public interface Menu : Extension
   {
      /// <summary>
      /// Event: Occurs when the MenuItem is created for this Plugin.
      /// This event is only fired once.
      /// </summary>
      event PluginEvent MenuItemCreated;

      /// <summary>
      /// Gets the type of Menu extension this is
      /// </summary>
      String Type { get;}

      /// <summary>
      /// Gets the native MenuItem
      /// </summary>
      MenuItem MenuItem { get;}

      /// <summary>
      /// Gets the sub menus for this Menu
      /// </summary>
      IList<Menu> SubMenus { get;}

      /// <summary>
      /// Add a submenu
      /// </summary>
      /// <param name="name">The name of the submenu</param>
      /// <returns>The menu object that has been created for this submenu</returns>
      Menu Add(String name);
   }

   /// <summary>
   /// Represents an object's ManagedObjectReference in .Net
   /// </summary>
   public interface ManagedObjectReference
   {
      /// <summary>
      /// Gets the wsdl type name in the Server
      /// </summary>
      string WsdlTypeName { get; }

      /// <summary>
      /// Gets the id of this managed object
      /// </summary>
      String Id { get; }
   }

   /// <summary>
   /// The Privilege Id that is associated with a menu item
   /// </summary>
   public interface PrivilegeId
   {
      /// <summary>
      /// Gets the value of the privilege id
      /// </summary>
      string Value { get; }
   }
   /// <summary>
   /// Permission manager interface that provides enough functionality for plugins to subscribe for permissions on certain entities and permissions
   /// </summary>
   public interface PermissionsManager
   {
      /// <summary>
      /// The handler runs when the given privilege changes on the entity. Keep the returned handle
      /// and call Unsubscribe to stop the updates.
      /// </summary>
      SubscriptionHandle AddHandler(ManagedObjectReference entity, PrivilegeId id, EventListener<PrivilegeUpdateArgs> h);

      /// <summary>
      /// Reports the current grant state at the time of the call; use AddHandler to follow later
      /// changes.
      /// </summary>
      bool IsPrivilegeGrantedOnEntity(ManagedObjectReference entity, PrivilegeId id);

      /// <summary>
      /// The same overload name, told apart by MethodInfo and the listener's argument type; it
      /// follows whether one method can be called on the entity.
      /// </summary>
      SubscriptionHandle AddHandler(ManagedObjectReference entity, MethodInfo method, EventListener<MethodInvocabilityUpdateArgs> h);

      /// <summary>
      /// The current state only; it does not subscribe to changes.
      /// </summary>
      bool IsMethodEnabledOnEntity(ManagedObjectReference entity, MethodInfo method);

      /// <summary>
      /// Covers every method on the entity, and each update carries the full disabled list.
      /// </summary>
      SubscriptionHandle AddHandler(ManagedObjectReference entity, EventListener<EntityDisabilityUpdateArgs> h);

      /// <summary>
      /// The entity's currently disabled methods, the same list shape as
      /// EntityDisabilityUpdateArgs.DisabledMethods.
      /// </summary>
      List<MethodInfo> MethodsDisabledOnEntity(ManagedObjectReference entity);

      /*Expose a method to get a privilege id from a id of the privilege, used to check whether plugin permissions are assigned*/
      PrivilegeId GetPrivilegeId(string id);
   }

   /// <summary>
   /// The Subscription handle returned from calling Permissions Manager subscribe methods.
   /// When Unsubscribe is called, the plugin will no longer receive updates.
   /// </summary>
   public interface SubscriptionHandle
   {
      /// <summary>
      /// Unsubscribe from the event that was originally subscribed to.
      /// </summary>
      void Unsubscribe();
   }

   /// <summary>
   /// The interface for retrieving Property and Attibute values from the VI Client's Property cache.
   /// If a value is not in the cache, a GET call will get it from the VI Server.
   /// </summary>
   public interface PropertyCache
   {
      /// <summary>
      /// Retrieve a property value from the ESX Server's host agent (hostd)
      /// </summary>
      /// <param name="propertyOwner">The Managed Object's Id you would like to look it up by.</param>
      /// <param name="propertyPath">The path to the property you are looking for.  For example, if you want the Virtual Float Switch's Manually Assigned Max
      /// you would perform a GetValue with the dvsMoRef and the following propertyPath: "capability.dvsCapability.userManualConnecteeLimitMax"
      /// </param>
      /// <returns></returns>
      string GetValue(ManagedObjectReference propertyOwner, string propertyPath);
   }

   /// <summary>
   /// Contract each add-on module implements: the host passes in its VIApp on Load and calls Unload
   /// when the module is removed.
   /// </summary>
   public interface Plugin
   {
      /// <summary>
      /// The viApp passed here is the plugin's way into views, menus, inventory and permissions.
      /// </summary>
      void Load(VIApp viApp);
      /// <summary>
      /// Handlers added during Load can be removed here through their SubscriptionHandle objects.
      /// </summary>
      void Unload();
   }
   /// <summary>
   /// Inventory tree services shared by plugins, reached through VIApp.Inventory.
   /// </summary>
   public interface Inventory
   {
      /// <summary>
      /// Get an inventory element's name via its Moref
      /// </summary>
      string GetName(ManagedObjectReference obj);

      /// <summary>
      /// Navigate to the selected MoRef in the current View Tree
      /// </summary>
     void NavigateTo(ManagedObjectReference obj);

      /// <summary>
      /// Navigate to the selected MoRef in the passed in View Tree
      /// </summary>
      void NavigateTo(ManagedObjectReference obj, String viewName);

      /// <summary>
      /// Get the current Tree style in the active view.
      /// </summary>
      string ViewStyle { get; }

      /// <summary>
      /// Event that triggers when the Tree Style has changed in the active view
      /// </summary>
      event EventHandler TreeStyleChanged;
   }

   /// <summary>
   /// Interface for an InventoryView with which the InventoryView plugin can use standard functionality
   /// for the client Inventory TreeView such as listing, removing element, filtering the treeview, etc.
   /// </summary>
   public interface InventoryView
   {
      /// <summary>
      /// The .Net Winform TreeView UserControl used by the VIClient
      /// </summary>
      UserControl TreeControl { get;}

      /// <summary>
      /// Gets or sets the selected Entity
      /// </summary>

      ManagedObjectReference SelectedEntity { get; set;}

      /// <summary>
      /// Gets or sets TreeStyle of this view
      /// </summary>
      string TreeStyle { get; set;}

      /// <summary>
      /// Gets or sets what is shown in the VI Client inventory tree, a list of string filters.
      /// </summary>
      string[] TreeFilter { get; set;}
   }

   /// <summary>
   /// A scheduled task extension. Add creates child entries, and RegisterTaskIDs links a taskTypeId
   /// to the task.
   /// </summary>
   public interface ScheduledTask : Extension
   {
      /// <summary>
      /// The scheduled task selected event.
      /// </summary>
      event PluginEvent ScheduledTaskSelected;

      /// <summary>
      /// Gets the name of scheduled task that is to be show in PSC
      /// </summary>
      string Name { get; }

      /// <summary>
      /// Gets the taskTypeId of the scheduled task
      /// </summary>
      string TaskTypeId { get;}

      /// <summary>
      /// Add a task to the scheduled task collection
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      ScheduledTask Add(String name);

      /// <summary>
      /// Register the Task IDs for user to select.
      /// </summary>
      /// <param name="taskTypeId"></param>
      /// <returns></returns>
      ScheduledTask RegisterTaskIDs(string taskTypeId);
   }

}
