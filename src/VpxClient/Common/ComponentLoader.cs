/*
 * Maps string component ids, and for some ids an inventory managed object, to UI components or to
 * their types. GetComponent and GetComponentType dispatch on the id. Property views and toolbars
 * are chosen by the object's inventory type and built through their parameterless constructors.
 * Home views are matched by full type-name strings, and the remaining ids return shared singletons
 * or a cached help service. Each non-null result is traced through AssemblySpecficUtils.Log, and
 * menu calls are passed on to MenuHandler.
 */
namespace VpxClient.Common {
   using System;
   using System.Reflection;
   using System.Text;
   using System.Windows.Forms;
   using System.Resources;

   using QuabeVia;

   using EvteTo.Vim.Ui.Framework;
   using VpxClientCommon.Util;

   public class ComponentLoader : VimComponentLoader {
      /// <summary>
      /// Backing field for Instance: null until the first read, then the same loader is returned
      /// every time.
      /// </summary>
      private static ComponentLoader _instance;

      public static ComponentLoader Instance {
         get{
            if(null == _instance) {
               _instance = new ComponentLoader();
            }
            return _instance;
         }
      }

      #region VimComponentLoader Members

      /// <summary>
      /// Ids are compared with string ==, so matching is exact and case-sensitive, and the managed
      /// object is only consulted for PropView and Toolbar. PropView, Toolbar, VimVcConfig and the
      /// home views give a new object on every call, while InventoryContextMenu and
      /// ComponentManager give shared instances. An unknown id reaches GetHomeView and comes back
      /// null. For example, "PropView" with a virtual machine builds a new VMPropView and logs
      /// "PropView -&gt; " followed by that type's full name.
      /// </summary>
      public T GetComponent<T>(string componentId, QuabeVia.ManagedObject mo) {
         object result = null;
         if(componentId == "PropView") {
            result = GetPropView(mo);
         } else if(componentId == "Toolbar") {
            result = GetToolBar(mo);
         } else if(componentId == "InventoryContextMenu") {
            result = InventoryContextMenus.Instance;
         } else if (componentId == "VimVcConfig") {
            result = new VpxClient.VCConfig.UserControlSettings();
         } else if (componentId == "VpxClientCommon.Utils.HelpServiceImpl") {
            result = GetHelpService();
         } else if (componentId == "ComponentManager") {
            result = VimComponentManagerImpl.Instance;
         } else {
            result = GetHomeView(componentId);
         }

         // Null results, from an unknown id or an inventory type with no view, are not logged.
         if(null != result) {
            AssemblySpecficUtils.Log(componentId + " -> " + result.GetType().FullName);
         }
         return (T)result;
      }

      /// <summary>
      /// Mirrors GetComponent but creates nothing. Only PropView, Toolbar, InventoryContextMenu and
      /// the home-view ids have branches here, so VimVcConfig, the help service id and
      /// ComponentManager reach GetHomeViewType and give null.
      /// </summary>
      public Type GetComponentType(string componentId, QuabeVia.ManagedObject mo) {
         Type result = null;
         if(componentId == "PropView") {
            result = GetPropViewType(mo);
         } else if(componentId == "Toolbar") {
            result = GetToolBarType(mo);
         } else if(componentId == "InventoryContextMenu") {
            result = typeof(InventoryContextMenus);
         } else {
            result = GetHomeViewType(componentId);
         }

         if(null != result) {
            AssemblySpecficUtils.Log(componentId + " -> " + result.FullName);
         }
         return result;

      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Both public methods hand the id straight to the MenuHandler singleton, and this class
      /// keeps no menu state of its own.
      /// </summary>
      public void InvokeMethod(string componentId, VimContext vimContext) {
         MenuHandler.Instance.Invoke(componentId, vimContext);
      }

      public bool VerifyIfMethodExists(string componentId) {
         return MenuHandler.Instance.VerifyIfMethodExists(componentId);
      }
      #endregion
      
      /// <summary>
      /// Returns null when the object's inventory type has no property view. Otherwise the type
      /// from GetPropViewType is built through its public parameterless constructor and cast to
      /// VimPropViewBase, so every type listed there relies on having such a constructor.
      /// </summary>
      private VimPropViewBase GetPropView(QuabeVia.ManagedObject mo) {
         
         Type propViewType = GetPropViewType(mo);

         if(null == propViewType) {
            return null;
         }
         
         ConstructorInfo constructorInfo = propViewType.GetConstructor(Type.EmptyTypes);
         return (VimPropViewBase)constructorInfo.Invoke(null);         
      }

      #region Get PropView Type
      /// <summary>
      /// Classifies the object with Inventory.GetTypeUsingLocalInfo and maps that kind to a view
      /// type. Any kind without a case here gives null.
      /// </summary>
      private Type GetPropViewType(QuabeVia.ManagedObject mo) {
         switch( Inventory.GetTypeUsingLocalInfo(mo)) {
            case Inventory.Types.DatacenterFolder: 
               // Only the inventory's root folder gets GroupPropView; any other datacenter folder,
               // such as one nested below the root, gets FolderGroupPropView.
               if (mo.Service.Inventory.RootFolder == mo) {
                  return typeof(GroupPropView);
               } else {
                  return typeof(FolderGroupPropView);
               }
            case Inventory.Types.ComputeResourceFolder:
               return typeof(FarmPropView);
            case Inventory.Types.DatastoreFolder: 
               return typeof(DSGroupPropView);
            case Inventory.Types.NetworkFolder: 
               return typeof(NWGroupPropView);
            case Inventory.Types.VirtualMachineFolder: 
               return typeof(VmGroupPropView);
            case Inventory.Types.Datacenter: 
               return typeof(DatacenterPropView);
            case Inventory.Types.Cluster: 
               return typeof(Cluster.ClusterPropView);
            case Inventory.Types.StoragePod:
               return typeof(StoragePod.StoragePodPropView);
            case Inventory.Types.Template: 
               return typeof(TemplatePropView);
            case Inventory.Types.VirtualMachine: 
               return typeof(VMPropView);
            // Hosts and standalone compute resources share one property view.
            case Inventory.Types.HostSystem: 
            case Inventory.Types.StandAloneComputeResource: 
               return typeof(HostPropView);
            case Inventory.Types.ResourcePool: 
               return typeof(ResourceGroupPropView);
            case Inventory.Types.VirtualApp: 
               return typeof(Voe.VAppPropView);
            case Inventory.Types.DistributedVirtualSwitch: 
               return typeof(DVS.DVSPropView);
            case Inventory.Types.DVPortGroup: 
               return typeof(DVS.DVPortgroupPropView);
            case Inventory.Types.Network: 
               return typeof(NetworkPropView);
            case Inventory.Types.Datastore: 
               return typeof(DatastorePropView);
            default: 
               return null;
         }
      }
      #endregion

      #region Get Tool Bar
      /// <summary>
      /// Uses the same reflective construction as GetPropView and returns null when GetToolBarType
      /// has no toolbar for the object.
      /// </summary>
      private VimToolBar GetToolBar(QuabeVia.ManagedObject mo) {

         Type toolBarType = GetToolBarType(mo);

         if(null == toolBarType) {
            return null;
         }

         ConstructorInfo constructorInfo = toolBarType.GetConstructor(Type.EmptyTypes);
         return (VimToolBar)constructorInfo.Invoke(null);         
      }
      #endregion

      #region Get ToolBar Type

      /// <summary>
      /// Templates share the virtual machine toolbar and standalone compute resources share the
      /// host toolbar. Storage pods, port groups, networks and datastores have property views but
      /// no case here, so they get null.
      /// </summary>
      private Type GetToolBarType(QuabeVia.ManagedObject mo) {
         switch( Inventory.GetTypeUsingLocalInfo(mo)) {
            case Inventory.Types.DatacenterFolder: 
               return typeof(Toolbars.DatacenterFolderToolbar);
            case Inventory.Types.DatastoreFolder: 
               return typeof(Toolbars.DatastoreFolderToolbar);
            case Inventory.Types.NetworkFolder: 
               return typeof(Toolbars.NetworkFolderToolbar);
            case Inventory.Types.VirtualMachineFolder: 
               return typeof(Toolbars.VirtualMachineFolderToolbar);
            case Inventory.Types.Datacenter: 
               return typeof(Toolbars.DatacenterToolbar);
            case Inventory.Types.Cluster: 
               return typeof(Toolbars.ClusterToolbar);
            case Inventory.Types.ComputeResourceFolder:
               return typeof(Toolbars.ComputeResourceFolderToolbar);
            case Inventory.Types.VirtualMachine: 
            case Inventory.Types.Template: 
               return typeof(Toolbars.VirtualMachineToolbar);
            case Inventory.Types.StandAloneComputeResource: 
            case Inventory.Types.HostSystem: 
               return typeof(Toolbars.HostSystemToolbar);
            case Inventory.Types.ResourcePool: 
               return typeof(Toolbars.ResourcePoolToolbar);
            case Inventory.Types.VirtualApp: 
               return typeof(Toolbars.VirtualAppToolbar);
            case Inventory.Types.DistributedVirtualSwitch: 
               return typeof(Toolbars.DVSToolbar);
            default: 
               return null;
         }
      }

      #endregion

      /// <summary>
      /// The help root is a Help folder beside the DLL, e.g. C:\App\Client.dll gives C:\App\Help.
      /// With no DllPath this returns null and retries on the next call. A DllPath without a
      /// path separator makes Substring throw.
      /// </summary>
      private HelpService GetHelpService() {
         if(null == _helpService && !string.IsNullOrEmpty(Globals.DllPath)){
            _helpService = new VpxClientCommon.Util.HelpServiceImpl(
               Globals.DllPath.Substring(0,Globals.DllPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + System.IO.Path.DirectorySeparatorChar + "Help"
               );
         }
         return _helpService;
      }
      /// <summary>
      /// Set by GetHelpService the first time a DllPath is available, then handed unchanged to
      /// every later call on this loader.
      /// </summary>
      HelpService _helpService;

      #region Get HomeView
      /// <summary>
      /// Creates a new control on every call. GetHomeViewType lists the same ids in the same order,
      /// so GetComponent and GetComponentType agree on home views.
      /// </summary>
      private Control GetHomeView(string componentId) {
         if(componentId == "VpxClient.Admin.AdminView") {
            return new VpxClient.Admin.AdminView();
         } else if(componentId == "VpxClient.TasksView") {
            return new VpxClient.TasksView();
         } else if(componentId == "VpxClient.EventPropView") {
            return new VpxClient.EventPropView();
         } else if(componentId == "VpxClient.Maps.MapsPropView") {
            return new VpxClient.Maps.MapsPropView();
         } else if(componentId ==  "VpxClient.HostProfile.HostProfileView") {
            return new VpxClient.HostProfile.HostProfileView();
         } else if(componentId ==  "VpxClient.StoragePBM.StoragePBMView") {
             return new VpxClient.StoragePBM.StoragePBMView();
         } else if (componentId == "VpxClient.ImageCustomization.CustomizationSpecificationManager") {
             return new VpxClient.ImageCustomization.CustomizationSpecificationManager();
         } else {
            return null;
         }
      }
      
      private Type GetHomeViewType(string componentId) {
         if(componentId == "VpxClient.Admin.AdminView") {
            return typeof(VpxClient.Admin.AdminView);
         } else if(componentId == "VpxClient.TasksView") {
            return typeof(VpxClient.TasksView);
         } else if(componentId == "VpxClient.EventPropView") {
            return typeof(VpxClient.EventPropView);
         } else if(componentId == "VpxClient.Maps.MapsPropView") {
            return typeof(VpxClient.Maps.MapsPropView);
         } else if(componentId ==  "VpxClient.HostProfile.HostProfileView") {
            return typeof(VpxClient.HostProfile.HostProfileView);
         } else if(componentId ==  "VpxClient.StoragePBM.StoragePBMView") {
             return typeof(VpxClient.StoragePBM.StoragePBMView);
         } else if (componentId == "VpxClient.ImageCustomization.CustomizationSpecificationManager") {
             return typeof(VpxClient.ImageCustomization.CustomizationSpecificationManager);
         } else {
            return null;
         }
      }
      #endregion
   }

   internal class AssemblySpecficUtils {
      /// <summary>
      /// Prefixes the message with the executing assembly's full display name in parentheses, for
      /// example "(&lt;assembly full name&gt;) Toolbar -&gt; &lt;type name&gt;", and writes the
      /// result as a trace entry.
      /// </summary>
      internal static void Log(string message) {
         // Assembly name e.g. VimClient
         StringBuilder stringBuilder = new StringBuilder();
         stringBuilder.Append("(");
         stringBuilder.Append(Assembly.GetExecutingAssembly().FullName);
         stringBuilder.Append(") ");
         
         stringBuilder.Append(message);
         QuabeVia.Utils.Log.Trace(stringBuilder.ToString());
      }
   }
}
