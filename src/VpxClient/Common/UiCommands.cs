/*
 * Implements user-interface commands for an inventory client: static entry points open wizards or
 * dialogs, start server operations and pass their asynchronous completions to callbacks. Creation
 * calls hand the server a lambda that captures the parent and any wizard results. On success the
 * callbacks record the parent to expand and the new object to edit in InventoryCommon. The folder,
 * datacenter and storage pod callbacks retry with a fresh reserved name after a duplicate-name
 * fault, and the callbacks finish by passing the invocation to AsyncError. Most Datacenter
 * commands find the matching typed child folder and delegate to the Folder commands. Helpers
 * confirm operations on extension-managed entities and build per-entity maps of disabled methods,
 * grouped by service.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;

using Dialogs = VpxClientCommon.Util.Dialogs;


using VpxClientCommon;
using VpxClientCommon.Util;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClient.DVS.DVSWizard;
using VpxClient.DVS.MigrateWizard;
using VpxClientGraphics;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Cluster.NewClusterWizard;
using VpxClient.Cluster.NewClusterWizardPreLogan;
using VpxClient.StoragePod.EditStoragePodWizard;
using VpxClient.StoragePod.NewStoragePodWizard;
using EvteTo.Vim.Ui.Framework;
using QuabeVia.Utils;

namespace VpxClient.Common
{
   public partial class UiCommands
   {
       /// <summary>
       /// Completion callback for calls that may return a task: a returned Vmomi.Task is registered
       /// with TaskMonitor together with its invocation, and the invocation then always goes to
       /// AsyncError.Handler, whether or not a task came back.
       /// </summary>
       public static void OnTaskCreated(QuabeVia.MethodInvocation mi)
       {
           if ((mi.ReturnValue is Vmomi.Task) == true)
           {
               Vmomi.Task task = mi.ReturnValue as Vmomi.Task;
               VpxClientCommon.TaskMonitor.Watch(task, mi);
           }
           VpxClient.Common.Util.AsyncError.Handler(mi);

       }

       /// <summary>
       /// Same as OnTaskCreated, except that errors are routed to AsyncError.SilentHandler instead
       /// of Handler.
       /// </summary>
       public static void OnTaskCreatedSilent(QuabeVia.MethodInvocation mi)
       {
           if ((mi.ReturnValue is Vmomi.Task) == true)
           {
               Vmomi.Task task = mi.ReturnValue as Vmomi.Task;
               VpxClientCommon.TaskMonitor.Watch(task, mi);
           }
           VpxClient.Common.Util.AsyncError.SilentHandler(mi);           

       }

       /// <summary>
       /// Runs when an add-host task finishes; on success it resolves the added host and, when IPMI
       /// settings were supplied and the host reports IPMI support, pushes them to it.
       /// </summary>
       public static void OnAddHostComplete(Vmomi.TaskInfo info,Vmomi.Host.IpmiInfo mIpmiInfo) {             
             // A failed task is only traced, as "Fault, " plus the fault type name, plus the
             // offending property for InvalidVmConfig, plus the fault message; no IPMI update is
             // tried.
             if (info.Error != null) {
                  string msg;
                  msg = "Fault, " + info.Error.GetType().Name;
                  if (info.Error is Vmomi.Fault.InvalidVmConfig) {
                       Vmomi.Fault.InvalidVmConfig fault = info.Error as Vmomi.Fault.InvalidVmConfig;
                       msg += ", " + fault.Property.ToString();
                  }
                  msg += info.Error.Message;
                  QuabeVia.Utils.Log.Trace(msg);
                  return;
             }
             try {
                Vmomi.HostSystem mHostSys = null;
                // The result may be a ComputeResource, which is mapped to its host through the
                // inventory, or the HostSystem itself; GetType() equality matches only these exact
                // types, not types derived from them.
                if(info.Result.GetType() == typeof(Vmomi.ComputeResource)) {                   
                   mHostSys =  info.Entity.Service.Inventory.HostFor[(Vmomi.ComputeResource)info.Result];                  
                }
                else if(info.Result.GetType() == typeof(Vmomi.HostSystem)) {
                   mHostSys = (Vmomi.HostSystem)info.Result;                    
                }
                if(mIpmiInfo != null) {                   
                   if(mHostSys.GetCapability().IpmiSupported) {
                      mHostSys.UpdateIpmi(mIpmiInfo);
                   }
                }
             }
             catch {
                  VpxClientCommon.Util.Dialogs.ShowWarning(Resource.GetString("AddHostWizard.InvalidIpmi"),
                  Resource.GetString("AddHostWizard.InvalidIpmiCaption"),
                  MessageBoxButtons.OK,
                  MessageBoxDefaultButton.Button1);             
             }     
       }

       /// <summary>
       /// Returns true without prompting when the entity carries no managing-extension key;
       /// otherwise it asks the user to confirm and returns true only if OK is chosen.
       /// </summary>
       public static bool VerifyManagedEntityOperation(Vmomi.ManagedEntity entity)
        {
            Vmomi.Ext.ManagedByInfo managedBy = null;
            // ManagedBy is read only for virtual machines and vApps, and only when the inventory
            // node has the expected node type; every other entity type is treated as unmanaged.
            if (entity is Vmomi.VirtualMachine)
            {
                VmomiSupport.VirtualMachineNode3 vmNode = entity.Service.Inventory.GetNode(entity) as VmomiSupport.VirtualMachineNode3;
                if (vmNode != null)
                {
                    managedBy = vmNode.ManagedBy;
                }
            }
            else if (entity is Vmomi.VirtualApp)
            {
                VmomiSupport.VirtualAppNode3 vappNode = entity.Service.Inventory.GetNode(entity) as VmomiSupport.VirtualAppNode3;
                if (vappNode != null)
                {
                    managedBy = vappNode.ManagedBy;
                }
            }

            if (managedBy == null || string.IsNullOrEmpty(managedBy.ExtensionKey))
                return true;

            // The raw extension key is shown unless the extension manager knows the extension, in
            // which case its description label replaces it in the prompt.
            string extKey = managedBy.ExtensionKey;
            
            VmomiSupport.VcService service = entity.Service as VmomiSupport.VcService;
            if (service != null)
            {
                VmomiSupport.VcExtensionManager extMgr = VmomiSupport.VcExtensionManager.GetExtensionManager(service);
                if (extMgr != null)
                {
                    Vmomi.Extension extension = extMgr.GetExtension(extKey);
                    if (extension != null)
                    {
                        extKey = extension.Description.Label;
                    }
                }
            }

            string caption = Resource.GetString("Common.UiCommands.ConfirmManagedEntityOperation");
            string msg = string.Format(Resource.GetString("Common.UiCommands.ManagedEntityOperation"), extKey);
            // Button2 (Cancel) is the default, so pressing Enter declines the operation and
            // returns false.
            return VpxClientCommon.Util.Dialogs.ShowWarning(msg, caption, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) == DialogResult.OK;
        }

        /// <summary>
        /// Null or empty lists pass without a prompt, and a single entity gets the named prompt
        /// from VerifyManagedEntityOperation. For two or more entities a generic prompt appears
        /// once if any of them is managed.
        /// </summary>
        private static bool VerifyManagedEntityListOperation(IList entities)
        {
            if (entities == null || entities.Count < 1)
                return true;

            if (entities.Count == 1)
                return VerifyManagedEntityOperation(entities[0] as Vmomi.ManagedEntity);

            bool hasManagedBy = false;
            // The foreach casts every element to ManagedEntity, so the list must hold only managed
            // entities. The loop stops at the first managed one, since a single match is enough to
            // require the prompt.
            foreach (Vmomi.ManagedEntity obj in entities)
            {
                Vmomi.Ext.ManagedByInfo managedBy = null;
                if (obj is Vmomi.VirtualMachine)
                {
                    Vmomi.VirtualMachine vm = obj as Vmomi.VirtualMachine;
                    VmomiSupport.VirtualMachineNode3 vmNode = vm.Service.Inventory.GetNode(vm) as VmomiSupport.VirtualMachineNode3;
                    if (vmNode != null)
                    {
                        managedBy = vmNode.ManagedBy;
                    }
                }
                else if (obj is Vmomi.VirtualApp)
                {
                    Vmomi.VirtualApp vapp = obj as Vmomi.VirtualApp;
                    VmomiSupport.VirtualAppNode3 vappNode = vapp.Service.Inventory.GetNode(vapp) as VmomiSupport.VirtualAppNode3;
                    if (vappNode != null)
                    {
                        managedBy = vappNode.ManagedBy;
                    }
                }
                if (managedBy != null && !string.IsNullOrEmpty(managedBy.ExtensionKey))
                {
                    hasManagedBy = true;
                    break;
                }
            }

            if (!hasManagedBy)
                return true;

            string caption = Resource.GetString("Common.UiCommands.ConfirmManagedEntityOperation");
            string msg = Resource.GetString("Common.UiCommands.ManagedEntityOperationMulti");
            return VpxClientCommon.Util.Dialogs.ShowWarning(msg, caption, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) == DialogResult.OK; 
        }




      /// <summary>
      /// Shows a dialog for particular power-on faults held by a monitored task; the branches are
      /// checked in order and only the first match shows a dialog.
      /// </summary>
      private static void ShowPowerOnFaults(TaskMonitor tm)
      {
         if (tm == null || tm.TaskInfo == null)
         {
            return;
         }

         Vmomi.TaskInfo info = tm.TaskInfo;

         // Fault-tolerance faults get a dedicated details dialog, OVF consumer faults show their
         // description, and missing network IP configuration formats the fault message into a
         // localized template. Errors matching none of these branches show nothing here.
         if (VmHelper.IsFtMutiFault(info.Error))
         {
            FormFtFaultDetails dlg = new FormFtFaultDetails(info.Error as Vmomi.Fault.VmFaultToleranceIssue,"IDH_FT_ERRORS");
            dlg.ShowDialog();
         }
         else if (info.Error is Vmomi.Fault.OvfConsumerPowerOnFault)
         {
            Vmomi.Fault.OvfConsumerPowerOnFault e = (Vmomi.Fault.OvfConsumerPowerOnFault)info.Error;
            string title = Resource.GetString("vpxClient.PowerOnFault.Title");
            VpxClientCommon.Util.Dialogs.ShowError(e.Description, title);
         }
         else if (info.Error is Vmomi.Fault.MissingNetworkIpConfig)
         {
            Vmomi.Fault.MissingNetworkIpConfig e = (Vmomi.Fault.MissingNetworkIpConfig)info.Error;
            string title = Resource.GetString("vpxClient.PowerOnFault.Title");
            string fmt = Resource.GetString("vpxClient.MissingNetworkIpConfig.Description");
            string message = string.Format(fmt, e.Message);
            VpxClientCommon.Util.Dialogs.ShowError(message, title);
         }
      }

      /// <summary>
      /// Groups entities by their Service, keeping the input order within each group; returns null
      /// for a null list and an empty dictionary for an empty one. Every element must be a
      /// ManagedEntity.
      /// </summary>
      private static Dictionary<VmomiSupport.Service, Vmomi.ManagedEntityArray> GetEntitiesByService( IList entities )
      {
         if ( entities == null )
            return null;

         Dictionary<VmomiSupport.Service, Vmomi.ManagedEntityArray> services = new Dictionary<VmomiSupport.Service, Vmomi.ManagedEntityArray>();
         foreach ( Vmomi.ManagedEntity entity in entities )
         {
            VmomiSupport.Service service = entity.Service;
            // The first entity from a service creates that service's array, and later ones are
            // appended to it; for example, entities A(s1), B(s2), C(s1) yield s1 → [A, C] and s2 →
            // [B].
            if ( !services.ContainsKey( entity.Service ) )
            {
               services.Add( entity.Service, new Vmomi.ManagedEntityArray() );
            }
            services[service].Append( entity);
         }

         return services;
      }


      /// <summary>
      /// Builds a map from each entity to the methods disabled on it by asking each service's
      /// PermissionsManager once, for the whole batch of that service's entities. Returns null for
      /// a null list and an empty map for an empty list.
      /// </summary>
      public static Map<Vmomi.ManagedEntity, ReadOnlySet<QuabeVia.MethodName>> CreateDisabledMethodMap(IList entities)
      {
         if (entities == null)
            return null;
         Map<Vmomi.ManagedEntity, ReadOnlySet<QuabeVia.MethodName>> disabledMethods = new Map<Vmomi.ManagedEntity, ReadOnlySet<QuabeVia.MethodName>>();
         Dictionary<VmomiSupport.Service, Vmomi.ManagedEntityArray> entityMap = GetEntitiesByService(entities);
         foreach ( VmomiSupport.Service service in entityMap.Keys )
         {
            ReadOnlyMap<Vmomi.ManagedEntity, ReadOnlySet<QuabeVia.MethodName>> tmpMap = service.PermissionsManager.MethodsDisabledOnEntities( entityMap[service] );
            foreach(Vmomi.ManagedEntity entity in tmpMap.Keys)
            {
               // Each per-service result is copied into one combined map, so callers can use a
               // single lookup for entities from several services.
               disabledMethods.Add( entity, tmpMap[entity] );
            }
         }
         return disabledMethods;
      }
   }

   public partial class UiCommands
   {
       public class Folder
       {
            /// <summary>
            /// Reserves a unique child name before the create call, so the new folder does not
            /// collide with a name the inventory already knows; a null parent does nothing.
            /// </summary>
            public static  void CreateFolder(Vmomi.Folder parent)
            {
                if (parent == null)
                    return; 
                string name = parent.Service.Inventory.ReserveUniqueNameForNewChild(parent, typeof(Vmomi.Folder));
                // The lambda captures parent so the completion callback knows where to expand and
                // where to retry.
                parent.CreateFolder(name, (QuabeVia.MethodInvocation mi) => { OnFolderObjectCreated(mi, parent); });

            }
            public static void CreateDatacenter(Vmomi.Folder parent)
            {
                if (parent == null)
                {
                   return;
                }
                string name = parent.Service.Inventory.ReserveUniqueNameForNewChild(parent, typeof(UiCommands.Datacenter));
                parent.CreateDatacenter(name, (QuabeVia.MethodInvocation mi) => { OnDatacenterObjectCreated(mi, parent); });
            }         

            /// <summary>
            /// On success the parent is queued for expansion and the new folder for editing. On
            /// DuplicateName, CreateFolder runs again and reserves a new name, so this repeats
            /// until the call succeeds or fails another way. In every case the invocation is passed
            /// on to AsyncError.Handler.
            /// </summary>
            private static void OnFolderObjectCreated(QuabeVia.MethodInvocation mi, Vmomi.Folder parent)
            {
                if (mi.Error == null)
                {
                    VpxClientCommon.Util.InventoryCommon.PendingExpandObject = parent;
                    VpxClientCommon.Util.InventoryCommon.PendingEditObject = (QuabeVia.ManagedObject)mi.ReturnValue;
                }
                else if (mi.Error is Vmomi.Fault.DuplicateName)
                {
                    CreateFolder(parent);
                }
                VpxClient.Common.Util.AsyncError.Handler(mi);
            }

            /// <summary>
            /// Same pattern as OnFolderObjectCreated, retrying through CreateDatacenter with a
            /// newly reserved name after a DuplicateName fault.
            /// </summary>
            private static void OnDatacenterObjectCreated(QuabeVia.MethodInvocation mi, Vmomi.Folder parent)
            {
                if (mi.Error == null)
                {
                    VpxClientCommon.Util.InventoryCommon.PendingExpandObject = parent;
                    VpxClientCommon.Util.InventoryCommon.PendingEditObject = (QuabeVia.ManagedObject)mi.ReturnValue;
                }
                else if (mi.Error is Vmomi.Fault.DuplicateName)
                {
                    UiCommands.Folder.CreateDatacenter(parent);
                }
                VpxClient.Common.Util.AsyncError.Handler(mi);
			}

            /// <summary>
            /// Unlike the folder and datacenter callbacks, this retry goes through
            /// CreateStoragePod(Folder), which runs the storage pod wizard again instead of only
            /// choosing a new name.
            /// </summary>
            private static void OnStoragePodObjectCreated(QuabeVia.MethodInvocation mi, Vmomi.Folder parent)
            {
                if (mi.Error == null)
                {
                    VpxClientCommon.Util.InventoryCommon.PendingExpandObject = parent;
                    VpxClientCommon.Util.InventoryCommon.PendingEditObject = (QuabeVia.ManagedObject)mi.ReturnValue;
                }
                else if (mi.Error is Vmomi.Fault.DuplicateName)
                {
                    UiCommands.Folder.CreateStoragePod(parent);
                }
                VpxClient.Common.Util.AsyncError.Handler(mi);
            }

            /// <summary>
            /// On success the parent is queued for expansion and EVC is applied to the new cluster;
            /// no edit object is set and a duplicate name is not retried.
            /// </summary>
            private static void OnClusterCreated(QuabeVia.MethodInvocation mi, QuabeVia.ManagedObject parent, EVCMode evcMode)
            {
                if (mi.Error == null)
                {
                    Vmomi.ClusterComputeResource cluster = (Vmomi.ClusterComputeResource)mi.ReturnValue;
                    VpxClientCommon.Util.InventoryCommon.PendingExpandObject = parent;

                    ConfigureCluster(cluster, evcMode);
                }
                VpxClient.Common.Util.AsyncError.Handler(mi);
            }

            /// <summary>
            /// EVC is configured only when a cluster and a mode exist and the mode is not disabled.
            /// Errors from ConfigureEVC go to the silent handler, so the user sees no error dialog
            /// for them.
            /// </summary>
            private static void ConfigureCluster(Vmomi.ClusterComputeResource cluster, EVCMode EVCMode)
            {
                if (cluster != null && EVCMode != null && EVCMode.ConfiguredMode != EVCMode.Mode.disabled)
                {
                    Vmomi.Cluster.TransitionalEVCManager evcMgr = cluster.TransitionalEVCManager();
                    evcMgr.ConfigureEVC(EVCMode.ToServerString(), ignoreReturn => VpxClient.Common.Util.AsyncError.SilentHandler(ignoreReturn));
                }
            }

            private static void OnStoragePodCreated(QuabeVia.MethodInvocation mi, QuabeVia.ManagedObject parent, Vmomi.ManagedEntityArray dsArray, Vmomi.StorageDrs.ConfigSpec spec)
            {
                if (mi.Error == null)
                {
                    Vmomi.StoragePod pod = (Vmomi.StoragePod)mi.ReturnValue;
                    VpxClientCommon.Util.InventoryCommon.PendingExpandObject = parent;

                    ConfigureStoragePod(pod, dsArray, spec);
                }
                VpxClient.Common.Util.AsyncError.Handler(mi);
            }

            /// <summary>
            /// Moves the chosen datastores into the new pod and then configures Storage DRS with
            /// the wizard's spec. The second task is started right after the first without waiting
            /// for it, and both are watched silently.
            /// </summary>
            private static void ConfigureStoragePod(Vmomi.StoragePod storagePod, Vmomi.ManagedEntityArray dsArray, Vmomi.StorageDrs.ConfigSpec spec)
            {
                if(storagePod != null)
                {
                    Vmomi.Task task = null;

                    task = storagePod.MoveInto(dsArray);
                    VpxClientCommon.TaskMonitor.Watch(task, TaskMonitor.Options.Silent);

                    Vmomi.StorageResourceManager storageResourceMgr = storagePod.Service.ServiceInstanceContent.StorageResourceManager;
                    task = storageResourceMgr.ConfigureStorageDrsForPod(storagePod, spec, true);
                    VpxClientCommon.TaskMonitor.Watch(task, TaskMonitor.Options.Silent);
                }
            }

            public static void CreateStoragePod(Vmomi.Datacenter datacenter)
            {
                try
                {
                    // Looks up the datacenter's datastore-type child folder; a failed lookup or
                    // any wizard error is reported through an exception dialog.
                    Vmomi.Folder datastoreSubFolder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.Datastore>(datacenter);
                    CreateStoragePod(datastoreSubFolder, datacenter);
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
           
            public static void CreateStoragePod(Vmomi.Folder folder)
            {
                // The datacenter is taken from the inventory's folder-to-datacenter lookup and
                // passed on with the folder to the wizard overload.
                Vmomi.Datacenter datacenter = folder.Service.Inventory.DatacenterFor[folder];
                CreateStoragePod(folder, datacenter);                
            }
            
            public static void CreateStoragePod(Vmomi.Folder folder, Vmomi.Datacenter datacenter)
            {
               QuabeVia.MethodInvocationReturnHandler cb = null;
               using (NewPodWizard wiz = new NewPodWizard(folder, datacenter))
               {
                   // Show Wizard
                   if (wiz.Run(Globals.TheApp))
                   {
                      // cb is still null at this point, so a new handler is created. The lambda
                      // reads the wizard's datastores and config spec when the completion runs,
                      // not when CreateStoragePod is called.
                      folder.CreateStoragePod(wiz.StoragePodName, cb == null ? cb = new QuabeVia.MethodInvocationReturnHandler((QuabeVia.MethodInvocation mi) => { OnStoragePodCreated(mi, folder, wiz.DatastoresArray, wiz.ConfigSpec); }) : cb);
                   }
               } // using
            }

            /// <summary>
            /// ReleaseFeatures.Drs decides which cluster wizard is shown: the one given the target
            /// folder, or the older one created without it.
            /// </summary>
            public static void CreateCluster(Vmomi.Folder folder)
            {
               try
               {
                   if (ReleaseFeatures.Drs)
                   {
                       QuabeVia.MethodInvocationReturnHandler cb = null;
                       VpxClient.Cluster.ClusterProperties.EVC.EVCMode EVCMode = null;
                       using (VpxClient.Cluster.NewClusterWizard.NewClusterWizard wiz = new VpxClient.Cluster.NewClusterWizard.NewClusterWizard(folder))
                       {
                           // Show Wizard
                           if (wiz.Run(Globals.TheApp))
                           {

                               // The lambda captures the EVCMode variable itself, so the callback
                               // sees the value assigned on the next line if it runs after that
                               // assignment.
                               folder.CreateClusterEx(wiz.ClusterName, wiz.Cluster, cb == null ? cb = new QuabeVia.MethodInvocationReturnHandler((QuabeVia.MethodInvocation mi) => { OnClusterCreated(mi, folder, EVCMode); }) : cb);
                               // EVC will be configured after cluster has been created
                               EVCMode = wiz.EVCMode;
                           }
                       } // using
                   }
                   else
                   {
                       QuabeVia.MethodInvocationReturnHandler cb = null;
                       VpxClient.Cluster.ClusterProperties.EVC.EVCMode EVCMode = null;
                       using (VpxClient.Cluster.NewClusterWizardPreLogan.NewClusterWizard wiz = new VpxClient.Cluster.NewClusterWizardPreLogan.NewClusterWizard())
                       {
                           // Show Wizard
                           if (wiz.Run(Globals.TheApp))
                           {

                               // In this branch EVCMode is never assigned and stays null, so
                               // ConfigureCluster skips EVC setup for clusters made with the older
                               // wizard.
                               folder.CreateClusterEx(wiz.ClusterName, wiz.Cluster, cb == null ? cb = new QuabeVia.MethodInvocationReturnHandler((QuabeVia.MethodInvocation mi) => { OnClusterCreated(mi, folder, EVCMode); }) : cb);
                           }
                       } // using
                   }
               }
               catch (Exception e)
               {
                  VpxClientCommon.Util.Dialogs.ShowException(e);
               }
            }
            
            public static void Remove(Vmomi.Folder folder)
            {
               // Wraps the single folder in a one-item list so it can use the multi-folder remove
               // helper.
               VpxClientCommon.Util.Helper.RemoveFolderMulti(new System.Collections.ArrayList(1) { folder});
            }

            public static void MoveInto(Vmomi.Folder folder, Vmomi.ManagedEntityArray entities)
            {
               try
               {
                  // OnTaskCreated watches the returned move task and reports async errors;
                  // exceptions thrown synchronously by the call are caught below and shown in a
                  // dialog.
                  folder.MoveInto(entities, UiCommands.OnTaskCreated);
               }
               catch (Exception e)
               {
                  VpxClientCommon.Util.Dialogs.ShowException(e);
               }
            }

            /// <summary>
            /// Runs the add-host wizard and returns the started task, or null when the wizard is
            /// cancelled or an exception is caught and shown.
            /// </summary>
            public static Vmomi.Task AddHost(Vmomi.Folder folder)
            {
                try
                {
                   using (AddHostWizard.NWz wiz = new AddHostWizard.NWz())
                    {
                        VmomiSupport.Service service = folder.Service;
                      wiz.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl() { Service = service };

                       // A folder whose node type is not ComputeResource is cleared so the wizard
                       // can offer its default. Only a real host folder pre-sets the wizard's
                       // datacenter.
                       if (folder != null)
                       {
                           VmomiSupport.FolderNode node = service.Inventory.GetNode(folder) as VmomiSupport.FolderNode;
                           if (node.FolderType != typeof(Vmomi.ComputeResource))
                           {
                              // Given folder is not a host folder, pass null to wiz so that it can show default folder.
                              folder = null;
                           }
                           else
                           {
                              wiz.Datacenter = service.Inventory.DatacenterFor[folder];
                           }

                       }

                       if (wiz.Run(Globals.TheApp))
                       {
                           if(folder == null)
                           {
                              // When the given folder was cleared, the host folder chosen in the
                              // wizard becomes the target.
                              folder = wiz.HostFolder;
                           }
                           Vmomi.Task task = null;
                           // The wizard's DisableAdmin choice decides between the plain add and
                           // the admin-disabled add; both get the same connect spec and license
                           // key.
                           if (wiz.DisableAdmin)
                           {
                              task = folder.AddStandaloneHostWithAdminDisabled(wiz.GetConnectSpec(),null, true, wiz.LicenseKey);
                           }
                           else
                           {
                              task = folder.AddStandaloneHost(wiz.GetConnectSpec(),null, true, wiz.LicenseKey);
                           }
                           VpxClientCommon.TaskMonitor.Watch(task);
                           return task; 
                           
                       }
                    }
                    return null;
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                    return null;
                }
            }

            /// <summary>
            /// Runs the distributed switch wizard targeted at the folder and its datacenter. The
            /// switch is created only through the wizard's UpdateCommand, which runs only when the
            /// wizard finishes and supplies one.
            /// </summary>
            public static void CreateDVS(Vmomi.Folder folder)
            {
                try
                {
                    using (DVSWizard wiz = new DVSWizard(OperationType.CreateDVS))
                    {
                       wiz.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl() { Service = folder.Service};
                         
                        if (folder != null)
                        {
                            wiz.ManagedEntity = folder.Service.Inventory.DatacenterFor[folder];
                            wiz.TargetFolder = folder;
                            if(wiz.Run(Globals.TheApp) && wiz.UpdateCommand != null)
                            {
                                wiz.UpdateCommand.Execute(null, VpxClient.DVS.DVSWizard.Command.DvsUpdateCommandArgs.Empty);
                            }
                        }
                    } 
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
       }

       public class StoragePod
       {
           /// <summary>
           /// Opens the edit dialog for a storage pod modally; the form is initialized with the pod
           /// before it is shown and disposed afterwards.
           /// </summary>
           public static void Edit(Vmomi.StoragePod pod)
           {
               try
               {
                   using (EditPodForm form = new EditPodForm())
                   {
                       form.Initialize(pod);
                       form.ShowDialog();
                   }
               }
               catch (Exception e)
               {
                   VpxClientCommon.Util.Dialogs.ShowException(e);
               }
           }

           /// <summary>
           /// Asks the storage resource manager to refresh recommendations for the pod; a thrown
           /// exception is shown in a dialog instead of being propagated.
           /// </summary>
           public static void RefreshRecommendations(Vmomi.StorageResourceManager srm, Vmomi.StoragePod pod)
           {
               try
               {
                   srm.RefreshRecommendation(pod);
               }
               catch (Exception ex)
               {
                   VpxClientCommon.Util.DialogBox.ShowException(ex);
               }
           }
       }

       public partial class Datacenter
       {            
            /// <summary>
            /// The folder that gets the new child is picked from the datacenter according to the
            /// navigation view's tree style.
            /// </summary>
            public static void CreateFolder(Vmomi.Datacenter datacenter)
            {
                try
                {
                    Vmomi.Folder mainFolder = VpxClientCommon.NavViewUtils.LookupChildFolderBasedOnTreeStyle(Globals.TheNavView, datacenter);
                    UiCommands.Folder.CreateFolder(mainFolder );
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// The generic parameter is named Type and hides System.Type inside this method, so
            /// typeof(Type) is the entity type argument. Returns true when any child folder's node
            /// declares exactly that folder type.
            /// </summary>
            private static bool ContainsChildFolderType<Type>(Vmomi.ManagedEntity entity) where Type : Vmomi.ManagedEntity
            {
                if (entity != null)
                {
                    VmomiSupport.Service service = entity.Service;
                    foreach (Vmomi.Folder child in VmomiSupport.Inventory.Utils.ChildrenOfType<Vmomi.Folder>(entity))
                    {
                        VmomiSupport.FolderNode foldernode = service.Inventory.GetNode(child) as VmomiSupport.FolderNode;
                        if (foldernode.FolderType == typeof(Type))
                            return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Types that are not ManagedObject subclasses are refused at once. With no navigation
            /// view or the physical tree style, permission depends only on the datacenter having a
            /// ComputeResource-type child folder.
            /// </summary>
            public static bool IsNewOfChildTypePermitted(Vmomi.Datacenter dc, Type childType)
            {
                if (!childType.IsSubclassOf(typeof(QuabeVia.ManagedObject)))
                    return false;
                if (Globals.TheNavView == null || Globals.TheNavView.TreeStyle == TreeStyles.Physical)
                {
                   if (!ContainsChildFolderType<Vmomi.ComputeResource>(dc))
                       return false;
                }
                else
                {
                   // In the other tree styles a Folder is allowed only when the style-based child
                   // folder lookup finds a folder. A VirtualMachine is allowed only when a
                   // VirtualMachine-type child folder exists, and any other type is refused.
                   if (childType == typeof(Vmomi.Folder))
                   {
                      Vmomi.Folder mainFolder = VpxClientCommon.NavViewUtils.LookupChildFolderBasedOnTreeStyle(Globals.TheNavView, dc);
                      if (mainFolder == null)
                      {
                         return false;
                      }
                      return true;
                   }
                   else if ((childType == typeof(Vmomi.Folder) || childType == typeof(Vmomi.VirtualMachine)))
                   {
                     if (!ContainsChildFolderType<Vmomi.VirtualMachine>(dc))
                         return false;
                     return true;
                   }
                   return false;
                }
                return true;
            }

            public static void CreateCluster(Vmomi.Datacenter datacenter)
            {
                try
                {
                    // New clusters go into the datacenter's ComputeResource-type child folder.
                    Vmomi.Folder folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.ComputeResource>(datacenter);
                    UiCommands.Folder.CreateCluster(folder);
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }


            public static void CreateStoragePod(Vmomi.Datacenter datacenter)
            {
                try
                {
                    // Delegates to the Datacenter overload, which already catches and shows its
                    // own exceptions.
                    UiCommands.Folder.CreateStoragePod(datacenter);
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
                
            public static Vmomi.Task AddHost(Vmomi.Datacenter datacenter)                    
            {
                try
                {
                    // Hosts are added under the datacenter's ComputeResource-type child folder,
                    // and the task or null from Folder.AddHost is passed back.
                    Vmomi.Folder folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.ComputeResource>(datacenter);
                    return UiCommands.Folder.AddHost(folder);
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                    return null;
                }
            }

            public static void CreateDVS(Vmomi.Datacenter datacenter)
            {
                try
                {
                    // Distributed switches go into the datacenter's Network-type child folder.
                    Vmomi.Folder folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.Network>(datacenter);
                    UiCommands.Folder.CreateDVS(folder);
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }           

           /// <summary>
           /// Runs the VM migration wizard for the datacenter with the given switch preselected;
           /// the wizard's result is not used and exceptions are not caught here.
           /// </summary>
           public static void MigrateVMs(Vmomi.Datacenter dc,Vmomi.DistributedVirtualSwitch dvs)
           {
              using (MigrateVMWizard wiz = new MigrateVMWizard())
              {
                  VmomiSupport.Service service = dc.Service;
                  wiz.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl() { Service = service };
                  wiz.Datacenter = dc;
                  wiz.DvsToSelect = dvs;
                  wiz.Run(Globals.TheApp);
               }
          }           
       }
    }
}
