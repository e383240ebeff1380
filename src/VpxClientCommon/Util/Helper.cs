using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What the screens share about the inventory and its names: the names as the server escapes
   /// them, the root's name, name checks, privileges on entities, the distributed switch's port
   /// groups, removing entities, and the list settings of the user.
   /// </summary>
   public class Helper
   {
      /// <summary>
      /// Called for each entity removed, before its removal is asked of the server.
      /// </summary>
      public delegate void CleanUpEntityResourcesDelegate(Vmomi.ManagedEntity obj);

      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(Helper).Assembly);

      /// <summary>
      /// The custom fields of the lab manager's own use start with this.
      /// </summary>
      public const string LAB_MANAGER_CUSTOM_FIELDS_SPACE = "com.evteto.labmanager";

      public const string TasksEventsPageSizeKey = "TasksEventsPageSize";
      public const string RetrieveContentsKey = "RetrieveContents";
      public const string MapsMaxObjectsKey = "MapsMaxObjects";
      public const int TasksEventsPageSizeDefault = 100;
      public const int MapsMaxObjectsMin = 100;
      public const int MapsMaxObjectsMax = 2000;
      public const int MapsMaxObjectsDefault = 300;

      #region Names

      /// <summary>
      /// A name as the server gives it, with its escaped characters ('%', '/', '\' as %25, %2f,
      /// %5c) back as they are.
      /// </summary>
      public static string UnescapeSpecialCharacters(string name)
      {
         if (string.IsNullOrEmpty(name) || name.IndexOf('%') < 0)
         {
            return name;
         }
         StringBuilder sb = new StringBuilder(name.Length);
         for (int i = 0; i < name.Length; i++)
         {
            if (name[i] == '%' && i + 2 < name.Length)
            {
               string code = name.Substring(i + 1, 2).ToLowerInvariant();
               if (code == "25")
               {
                  sb.Append('%');
                  i += 2;
                  continue;
               }
               if (code == "2f")
               {
                  sb.Append('/');
                  i += 2;
                  continue;
               }
               if (code == "5c")
               {
                  sb.Append('\\');
                  i += 2;
                  continue;
               }
            }
            sb.Append(name[i]);
         }
         return sb.ToString();
      }

      /// <summary>
      /// A name as the server takes it: '%', '/' and '\' escaped.
      /// </summary>
      public static string EscapeSpecialCharacters(string name)
      {
         if (string.IsNullOrEmpty(name))
         {
            return name;
         }
         return name.Replace("%", "%25").Replace("/", "%2f").Replace("\\", "%5c");
      }

      /// <summary>
      /// Text with the %xx codes of a web address decoded.
      /// </summary>
      public static string ReformatWebCode(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return text;
         }
         try
         {
            return Uri.UnescapeDataString(text);
         }
         catch (UriFormatException)
         {
            return text;
         }
      }

      /// <summary>
      /// A host name or address as shown: an IPv6 address in its short form, anything else as it
      /// is.
      /// </summary>
      public static string GetIpOrDnsDisplayableString(string name)
      {
         IPAddress address;
         if (!string.IsNullOrEmpty(name) && name.IndexOf(':') >= 0 && IPAddress.TryParse(name, out address))
         {
            return address.ToString();
         }
         return name;
      }

      /// <summary>
      /// The name of the entity the event argument named name stands for: the name the event gives
      /// of its own entity of that kind (vm, host, compute resource, datacenter, datastore, network,
      /// switch), else name itself.
      /// </summary>
      public static string ExtractEntityName(string name, Vmomi.Event.Event e)
      {
         if (e == null || string.IsNullOrEmpty(name))
         {
            return name;
         }
         string[] candidates =
         {
            e.Vm != null ? e.Vm.Name : null,
            e.Host != null ? e.Host.Name : null,
            e.ComputeResource != null ? e.ComputeResource.Name : null,
            e.Datacenter != null ? e.Datacenter.Name : null,
            e.Ds != null ? e.Ds.Name : null,
            e.Net != null ? e.Net.Name : null,
            e.Dvs != null ? e.Dvs.Name : null,
         };
         foreach (string candidate in candidates)
         {
            if (candidate != null && string.Equals(candidate, name, StringComparison.OrdinalIgnoreCase))
            {
               return candidate;
            }
         }
         return name;
      }

      /// <summary>
      /// The name of the server a connection is to, as the user named it.
      /// </summary>
      public static string GetRootDisplayableName(Service service)
      {
         if (service == null)
         {
            return string.Empty;
         }
         if (service.ConnectionInfo != null && service.ConnectionInfo.Url != null)
         {
            return service.ConnectionInfo.Url.Host;
         }
         return service.ToString();
      }

      /// <summary>
      /// The name of an entity, the inventory's root named by its server.
      /// </summary>
      public static string GetRootDisplayableName(ManagedObject mo)
      {
         if (mo == null)
         {
            return string.Empty;
         }
         Service service = mo.Service;
         if (service != null && service.Inventory != null)
         {
            if (service.Inventory.RootFolder == mo)
            {
               return GetRootDisplayableName(service);
            }
            string name = service.Inventory.Topology.NameOf(mo);
            if (name != null)
            {
               return UnescapeSpecialCharacters(name);
            }
         }
         return mo.ToString();
      }

      /// <summary>
      /// Whether mo is the inventory's root (the root folder) of service.
      /// </summary>
      public static bool IsRootNode(Service service, ManagedObject mo)
      {
         return service != null && service.Inventory != null && mo != null &&
            service.Inventory.RootFolder == mo;
      }

      public static string GetRootDisplayableName(Vmomi.ManagedEntity entity)
      {
         return GetRootDisplayableName((ManagedObject)entity);
      }

      public static string GetRootDisplayableName(InventoryTreeNode node)
      {
         return node == null ? string.Empty : GetRootDisplayableName(node.ManagedObject);
      }

      /// <summary>
      /// The header of the inventory's root: the server's name and its product.
      /// </summary>
      public static string GetVirtualCenterSummary(Service service)
      {
         string name = GetRootDisplayableName(service);
         Vmomi.ServiceInstanceContent content = service != null ? service.ServiceInstanceContent : null;
         if (content != null && content.About != null && !string.IsNullOrEmpty(content.About.FullName))
         {
            return name + ", " + content.About.FullName;
         }
         return name;
      }

      /// <summary>
      /// Whether name is a valid name of a new entity of type in parent, or of entity renamed
      /// (its parent when parent is null): not empty, not too long, and no other entity of the
      /// type in the parent bears it. message tells why not.
      /// </summary>
      public static bool ValidateEntityName(string name, Type type, Vmomi.ManagedEntity entity, Vmomi.ManagedEntity parent,
                                            ref string message)
      {
         string trimmed = name == null ? string.Empty : name.Trim();
         if (trimmed.Length == 0)
         {
            message = sStrings.GetString("vpxClient.NameMustBeSpecified");
            return false;
         }
         Service service = parent != null ? parent.Service : entity != null ? entity.Service : null;
         if (service == null || service.Inventory == null)
         {
            return true;
         }
         if (parent == null && entity != null)
         {
            parent = service.Inventory.Topology.ParentOf(entity);
         }
         if (parent == null)
         {
            return true;
         }
         foreach (Vmomi.ManagedEntity sibling in service.Inventory.Topology.ChildrenOf(parent))
         {
            if (sibling == entity || !type.IsInstanceOfType(sibling))
            {
               continue;
            }
            string siblingName = UnescapeSpecialCharacters(service.Inventory.Topology.NameOf(sibling));
            if (string.Equals(siblingName, trimmed, StringComparison.OrdinalIgnoreCase))
            {
               message = string.Format(sStrings.GetString("Common.Util.AlreadyExists"), trimmed);
               return false;
            }
         }
         return true;
      }

      public static bool ValidateEntityName(string name, Type type, Vmomi.ManagedEntity entity, ref string message)
      {
         return ValidateEntityName(name, type, entity, null, ref message);
      }

      #endregion

      #region Columns and controls

      /// <summary>
      /// The alarm-actions cell of an entity: empty while its actions are on.
      /// </summary>
      public static string GetAlarmActionsColumnText(bool enabled)
      {
         return enabled ? string.Empty : sStrings.GetString("vpxClient.HostSummaryFile.AlarmActions.Disabled");
      }

      /// <summary>
      /// The text of an entity's overall status.
      /// </summary>
      public static string GetStatusText(Vmomi.ManagedEntity.Status status)
      {
         switch (status)
         {
            case Vmomi.ManagedEntity.Status.green:
               return sStrings.GetString("vpxClient.Status.Green");
            case Vmomi.ManagedEntity.Status.yellow:
               return sStrings.GetString("vpxClient.Status.Yellow");
            case Vmomi.ManagedEntity.Status.red:
               return sStrings.GetString("vpxClient.Status.Red");
            default:
               return sStrings.GetString("vpxClient.Status.Unknown");
         }
      }

      /// <summary>
      /// Whether the storage offloads its work (the server's status of it).
      /// </summary>
      /// <summary>
      /// The VMFS volume with the given uuid among the host's mounted file systems, or null.
      /// </summary>
      public static Vmomi.Host.VmfsVolume FindVmfsVolume(string uuid, Vmomi.Host.FileSystemVolumeInfo volumeInfo)
      {
         if (volumeInfo == null || volumeInfo.MountInfo == null)
         {
            return null;
         }
         foreach (Vmomi.Host.FileSystemMountInfo mountInfo in volumeInfo.MountInfo)
         {
            Vmomi.Host.VmfsVolume volume = mountInfo.Volume as Vmomi.Host.VmfsVolume;
            if (volume != null && volume.Uuid == uuid)
            {
               return volume;
            }
         }
         return null;
      }

      public static string GetHardwareAccelerationStatus(Vmomi.Host.FileSystemMountInfo mountInfo)
      {
         return mountInfo != null ? mountInfo.VStorageSupport ?? string.Empty : string.Empty;
      }

      public static string GetHardwareAccelerationStatus(Vmomi.Host.ScsiLun disk)
      {
         return disk != null ? disk.VStorageSupport ?? string.Empty : string.Empty;
      }

      /// <summary>
      /// The list of a drop-down box is as wide as its widest entry.
      /// </summary>
      public static void ShrinkwrapDropdown(ComboBox comboBox)
      {
         int width = comboBox.Width;
         using (Graphics g = comboBox.CreateGraphics())
         {
            foreach (object item in comboBox.Items)
            {
               string text = comboBox.GetItemText(item);
               int itemWidth = (int)Math.Ceiling(g.MeasureString(text, comboBox.Font).Width);
               width = Math.Max(width, itemWidth + SystemInformation.VerticalScrollBarWidth);
            }
         }
         comboBox.DropDownWidth = width;
      }

      /// <summary>
      /// The size text takes in label, wrapped at width.
      /// </summary>
      public static SizeF GetTextExtent(Label label, string text, bool antiAliasedText, int width)
      {
         using (Graphics g = label.CreateGraphics())
         {
            if (antiAliasedText)
            {
               g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
            return g.MeasureString(text ?? string.Empty, label.Font, width);
         }
      }

      /// <summary>
      /// Whether two arrays hold the same elements in the same order.
      /// </summary>
      public static bool CompareArrays(ArrayObject a, ArrayObject b)
      {
         int countA = a == null ? 0 : a.Count;
         int countB = b == null ? 0 : b.Count;
         if (countA != countB)
         {
            return false;
         }
         for (int i = 0; i < countA; i++)
         {
            if (!Equals(a[i], b[i]))
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Whether two contexts are of the same connection and hold the same data.
      /// </summary>
      public static bool AreEquivalent(VimContext a, VimContext b)
      {
         if (a == b)
         {
            return true;
         }
         if (a == null || b == null || a.Service != b.Service)
         {
            return false;
         }
         object[] valuesA = a.Data != null ? a.Data.Values : new object[0];
         object[] valuesB = b.Data != null ? b.Data.Values : new object[0];
         if (valuesA.Length != valuesB.Length)
         {
            return false;
         }
         for (int i = 0; i < valuesA.Length; i++)
         {
            if (!Equals(valuesA[i], valuesB[i]))
            {
               return false;
            }
         }
         return true;
      }

      #endregion

      #region Inventory

      public static bool IsServiceTopologyConstructed(Service service)
      {
         return service != null && service.Inventory != null && service.Inventory.Topology.Constructed;
      }

      /// <summary>
      /// Whether the entity is not (yet) in the inventory the client holds.
      /// </summary>
      public static bool EntityStillNotInTopology(Vmomi.ManagedEntity entity)
      {
         return entity == null || entity.Service == null || entity.Service.Inventory == null
                || !entity.Service.Inventory.Topology.Exists(entity);
      }

      /// <summary>
      /// Whether the inventory the client holds knows the entity's name.
      /// </summary>
      public static bool EntityNameCachedInTopology(Vmomi.ManagedEntity entity)
      {
         return !EntityStillNotInTopology(entity) && entity.Service.Inventory.Topology.NameOf(entity) != null;
      }

      /// <summary>
      /// A resource pool below pool, or null when it has none.
      /// </summary>
      public static Vmomi.ResourcePool GetAnyChildResourcePoolFor(Vmomi.ResourcePool pool)
      {
         if (pool == null || pool.Service == null || pool.Service.Inventory == null)
         {
            return null;
         }
         foreach (Vmomi.ManagedEntity child in pool.Service.Inventory.Topology.ChildrenOf(pool))
         {
            Vmomi.ResourcePool childPool = child as Vmomi.ResourcePool;
            if (childPool != null && !(childPool is Vmomi.VirtualApp))
            {
               return childPool;
            }
         }
         return null;
      }

      #endregion

      /// <summary>
      /// How many servers of the connection's group are connected.
      /// </summary>
      public static int GetNumberOfConnectedServices(Service service)
      {
         MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);
         if (group == null)
         {
            return service != null && service.Connected ? 1 : 0;
         }
         return group.ConnectedServices.Length;
      }

      /// <summary>
      /// How many servers of the connection's group are not connected.
      /// </summary>
      public static int GetNumberOfDisconnectedServices(Service service)
      {
         MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);
         if (group == null)
         {
            return service != null && !service.Connected ? 1 : 0;
         }
         return group.DisconnectedServices.Length;
      }

      #region Privileges

      /// <summary>
      /// Whether the user holds privId on entity.
      /// </summary>
      public static bool CheckPrivilegeOnEntity(Vmomi.ManagedEntity entity, PrivilegeId privId)
      {
         if (entity == null || entity.Service == null || entity.Service.PermissionsManager == null)
         {
            return false;
         }
         return entity.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(entity, privId);
      }

      /// <summary>
      /// Whether the user holds privId on entity and method is not disabled on it.
      /// </summary>
      public static bool HasPrivilege(Vmomi.ManagedEntity entity, ReadOnlySet<MethodName> disabledMethods, MethodName method,
                                      PrivilegeId privId)
      {
         if (method != null && disabledMethods != null && disabledMethods.Contains(method))
         {
            return false;
         }
         return CheckPrivilegeOnEntity(entity, privId);
      }

      #endregion

      #region Distributed switches

      /// <summary>
      /// Whether the port group is one of its switch's uplink port groups.
      /// </summary>
      public static bool IsUplinkPortGroup(Vmomi.Dvs.DistributedVirtualPortgroup portgroup)
      {
         if (portgroup == null || portgroup.Service == null || portgroup.Service.Inventory == null)
         {
            return false;
         }
         VmomiSupport.Inventory.Topology topology = portgroup.Service.Inventory.Topology;
         Vmomi.DistributedVirtualSwitch dvs = topology.DvsOf(portgroup);
         Vmomi.Dvs.DistributedVirtualPortgroupArray uplinks = dvs != null ? topology.UplinkPortgroupsOf(dvs) : null;
         if (uplinks == null)
         {
            return false;
         }
         foreach (Vmomi.Dvs.DistributedVirtualPortgroup uplink in uplinks)
         {
            if (uplink == portgroup)
            {
               return true;
            }
         }
         return false;
      }

      public static bool IsUplinkPort(Vmomi.Dvs.DistributedVirtualPortgroup portgroup)
      {
         return IsUplinkPortGroup(portgroup);
      }

      private static Vmomi.DistributedVirtualSwitch.Capability CapabilityOf(Vmomi.DistributedVirtualSwitch dvs)
      {
         if (dvs == null || dvs.Service == null || dvs.Service.Inventory == null)
         {
            return null;
         }
         DVSNode node = dvs.Service.Inventory.GetNode(dvs) as DVSNode;
         return node != null ? node.Capability : null;
      }

      /// <summary>
      /// Whether the switch lets its own configuration be changed.
      /// </summary>
      public static bool IsDvsOperationsSupported(Vmomi.DistributedVirtualSwitch dvs)
      {
         Vmomi.DistributedVirtualSwitch.Capability capability = CapabilityOf(dvs);
         return capability != null && capability.DvsOperationSupported != false;
      }

      /// <summary>
      /// Whether the switch lets port groups be made and changed.
      /// </summary>
      public static bool IsDvPgOperationsSupported(Vmomi.DistributedVirtualSwitch dvs)
      {
         Vmomi.DistributedVirtualSwitch.Capability capability = CapabilityOf(dvs);
         return capability != null && capability.DvPortGroupOperationSupported != false;
      }

      /// <summary>
      /// Whether the switch lets its ports be changed.
      /// </summary>
      public static bool IsDvPortOperationsSupported(Vmomi.DistributedVirtualSwitch dvs)
      {
         Vmomi.DistributedVirtualSwitch.Capability capability = CapabilityOf(dvs);
         return capability != null && capability.DvPortOperationSupported != false;
      }

      public static bool ShowRemoveCommandInDVS(Vmomi.ManagedEntity mo)
      {
         Vmomi.DistributedVirtualSwitch dvs = mo as Vmomi.DistributedVirtualSwitch;
         return dvs != null && IsDvsOperationsSupported(dvs) && CheckPrivilegeOnEntity(dvs, VmomiSupport.PrivilegeIds.DVSwitch.Delete);
      }

      public static bool ShowRenameCommandInDVS(Vmomi.ManagedEntity mo)
      {
         Vmomi.DistributedVirtualSwitch dvs = mo as Vmomi.DistributedVirtualSwitch;
         return dvs != null && IsDvsOperationsSupported(dvs) && CheckPrivilegeOnEntity(dvs, VmomiSupport.PrivilegeIds.DVSwitch.Modify);
      }

      /// <summary>
      /// A port group may be removed when it is no uplink, its switch allows it and the user may
      /// delete it.
      /// </summary>
      public static bool ShowRemoveCommandInDVPortGroup(Vmomi.ManagedEntity mo)
      {
         Vmomi.Dvs.DistributedVirtualPortgroup portgroup = mo as Vmomi.Dvs.DistributedVirtualPortgroup;
         if (portgroup == null || IsUplinkPortGroup(portgroup))
         {
            return false;
         }
         Vmomi.DistributedVirtualSwitch dvs = portgroup.Service.Inventory.Topology.DvsOf(portgroup);
         return IsDvPgOperationsSupported(dvs) && CheckPrivilegeOnEntity(portgroup, new PrivilegeId("DVPortgroup.Delete"));
      }

      /// <summary>
      /// Asks the user, then removes the port groups.
      /// </summary>
      public static void DestroyDvPortGroups(List<Vmomi.Dvs.DistributedVirtualPortgroup> portgroups)
      {
         if (portgroups == null || portgroups.Count == 0)
         {
            return;
         }
         DestroyManagedEntity(new ArrayList(portgroups), null);
      }

      #endregion

      #region Removing entities

      /// <summary>
      /// Asks the user, then asks the server to remove each entity of list (cleanup first lets go of
      /// what the client holds for it). False when the user declined.
      /// </summary>
      public static bool DestroyManagedEntity(ArrayList list, CleanUpEntityResourcesDelegate cleanup)
      {
         if (list == null || list.Count == 0)
         {
            return false;
         }
         if (Dialogs.ShowYesNoQs(sStrings.GetString("Common.UiCommands.ConfirmRemove"),
                                 sStrings.GetString("Common.Util.ConfirmRemoval")) != DialogResult.Yes)
         {
            return false;
         }
         foreach (object item in list)
         {
            Vmomi.ManagedEntity entity = item as Vmomi.ManagedEntity;
            if (entity == null)
            {
               continue;
            }
            try
            {
               if (cleanup != null)
               {
                  cleanup(entity);
               }
               TaskMonitor.Watch(entity.Destroy());
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }
         return true;
      }

      /// <summary>
      /// Removes folders, after asking the user.
      /// </summary>
      public static void RemoveFolderMulti(ArrayList folders)
      {
         DestroyManagedEntity(folders, null);
      }

      #endregion

      #region Settings of the lists

      /// <summary>
      /// How many tasks and events the lists show (the user's setting).
      /// </summary>
      public static int GetTasksEventsPageSize()
      {
         int? size = RegKey.GetPreferencesIntProp(TasksEventsPageSizeKey);
         return size.HasValue && size.Value > 0 ? size.Value : TasksEventsPageSizeDefault;
      }

      /// <summary>
      /// How many objects a map shows at most (the user's setting, within its bounds).
      /// </summary>
      public static int GetMapsMaxDiplayedObjects()
      {
         int? max = RegKey.GetPreferencesIntProp(MapsMaxObjectsKey);
         if (!max.HasValue)
         {
            return MapsMaxObjectsDefault;
         }
         return Math.Min(MapsMaxObjectsMax, Math.Max(MapsMaxObjectsMin, max.Value));
      }

      /// <summary>
      /// Whether the lists read their contents at once ("yes") or as they are shown.
      /// </summary>
      public static string GetRetrieveContents()
      {
         string value = "yes";
         RegKey.GetPreferencesProp(RetrieveContentsKey, ref value);
         return value;
      }

      #endregion

      #region Server

      /// <summary>
      /// Whether the service is a management server licensed with a small-business (essentials)
      /// edition: its own licence assignment names such an edition. A single host, a server whose
      /// licences cannot be read, or one without such a licence is not.
      /// </summary>
      public static bool IsSmbInstaceService(Service service)
      {
         if (service == null || service.ServiceInstanceContent == null || service.ServiceInstanceContent.LicenseManager == null
             || service.ServiceInstanceContent.About == null || service.Inventory == null || service.Inventory.IsSingleHost)
         {
            return false;
         }
         try
         {
            Vmomi.LicenseAssignmentManager manager = service.ServiceInstanceContent.LicenseManager.GetLicenseAssignmentManager();
            if (manager == null)
            {
               return false;
            }
            Vmomi.LicenseAssignmentManager.LicenseAssignmentArray assigned =
               manager.QueryAssignedLicenses(service.ServiceInstanceContent.About.InstanceUuid);
            if (assigned == null)
            {
               return false;
            }
            foreach (Vmomi.LicenseAssignmentManager.LicenseAssignment a in assigned)
            {
               string edition = a.AssignedLicense == null ? null : a.AssignedLicense.EditionKey;
               if (edition != null && edition.IndexOf("essentials", StringComparison.OrdinalIgnoreCase) >= 0)
               {
                  return true;
               }
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }
         return false;
      }

      #endregion

      #region Views

      /// <summary>
      /// How a tab of a view with tabs of its own is made: without a header, opening on its tab
      /// view when it has one of that id.
      /// </summary>
      public static ViewConstructorProp InitMultiViewConstructorArgs(Type viewType, int view)
      {
         ViewConstructorProp vcp = viewType.GetConstructor(new Type[] { typeof(bool), typeof(bool), typeof(bool) }) != null
            ? new ViewConstructorProp(viewType, false, false, false)
            : new ViewConstructorProp(viewType);
         vcp.InitialViewID = (ViewID)view;
         return vcp;
      }

      #endregion
   }
}
