/*
 * Gathers string constants in one place so callers can refer to them by field name instead of
 * typing the literal text. InventoryViewFilters holds the inventory filter names. TypeStrings
 * groups the other strings into nested classes for inventory types, context menus, main menus,
 * scheduled tasks and tree styles. Every member is a public static field that is neither const nor
 * readonly, so any code can reassign it, and later readers see the new value. Nothing in this file
 * validates or consumes these values.
 */
using System;

namespace EvteTo.VIClient.Plugins
{
   /// <summary>
   /// Simple Class for Inventory View Filter string constants.
   /// </summary>
   public class InventoryViewFilters
   {
      /// <summary>
      /// Each value in this class is exactly its field name, for example All holds "All". Keep the
      /// field name and the string identical when adding an entry.
      /// </summary>
      public static string All = "All";
      public static string Datacenters = "Datacenters";
      public static string VirtualMachineFolders = "VirtualMachineFolders";
      public static string ComputeResourceFolders = "ComputeResourceFolders";
      public static string DatastoreFolders = "DatastoreFolders";
      public static string NetworkFolders = "NetworkFolders";
      public static string HostSystems = "HostSystems";
      public static string VirtualMachines = "VirtualMachines";
      public static string ComputeResources = "ComputeResources";
      public static string ResourcePools = "ResourcePools";
      public static string VirtualApps = "VirtualApps";
      public static string Datastores = "Datastores";
      public static string Networks = "Networks";
      public static string Templates = "Templates";
      public static string DatacenterFolders = "DatacenterFolders";
   }
   /// <summary>
   /// Simple class with MOB Type strings.   That way we aren't hard coding the
   /// Strings everywhere and can use intellisense.
   /// </summary>
   public class TypeStrings
   {
      /// <summary>
      /// Each value is "Inventory." followed by the field name, except DVS. Its value spells out
      /// "Inventory.DistributedVirtualSwitch", so code matching on the string must use that full
      /// form, not the field name.
      /// </summary>
      public class Inventory
      {
         public static string Global = "Inventory.Global";
         public static string VirtualMachine = "Inventory.VirtualMachine";
         public static string Template = "Inventory.Template";
         public static string Admin = "Inventory.Admin";
         public static string ScheduledTasks = "Inventory.ScheduledTasks";
         public static string Events = "Inventory.Events";
         public static string DatacenterFolder = "Inventory.DatacenterFolder";
         public static string ComputeResourceFolder = "Inventory.ComputeResourceFolder";
         public static string VirtualMachineFolder = "Inventory.VirtualMachineFolder";
         public static string DatastoreFolder = "Inventory.DatastoreFolder";
         public static string NetworkFolder = "Inventory.NetworkFolder";
         public static string Datacenter = "Inventory.Datacenter";
         public static string Cluster = "Inventory.Cluster";
         public static string HostSystem = "Inventory.HostSystem";
         public static string ResourcePool = "Inventory.ResourcePool";
         public static string Datastore = "Inventory.Datastore";
         public static string Network = "Inventory.Network";
         public static string DVS = "Inventory.DistributedVirtualSwitch";
         public static string VirtualApp = "Inventory.VirtualApp";
      }
      /// <summary>
      /// Each value is "ContextMenus." followed by the field name, for example Alarm holds
      /// "ContextMenus.Alarm".
      /// </summary>
      public class ContextMenus
      {
         public static string Template = "ContextMenus.Template";
         public static string Alarm = "ContextMenus.Alarm";
         public static string Role = "ContextMenus.Role";
         public static string Permission = "ContextMenus.Permission";
         public static string ScheduledTasks = "ContextMenus.ScheduledTasks";
         public static string Tasks = "ContextMenus.Tasks";
      }
      /// <summary>
      /// Each value is "MainMenus." followed by the field name. The underscore in names like
      /// File_New stays in the string, so a submenu reads "MainMenus.File_New" and not a dotted
      /// path.
      /// </summary>
      public class MainMenus
      {
         public static string File = "MainMenus.File";
         public static string File_New = "MainMenus.File_New";
         public static string File_Export = "MainMenus.File_Export";
         public static string File_Report = "MainMenus.File_Report";
         public static string File_Print = "MainMenus.File_Print";
         public static string Edit = "MainMenus.Edit";
         public static string View = "MainMenus.View";
         public static string View_Inventory = "MainMenus.View_Inventory";
         public static string Inventory = "MainMenus.Inventory";
         public static string Administration = "MainMenus.Administration";
         public static string Administration_Role = "MainMenus.Administration_Role";
         public static string Administration_Session = "MainMenus.Administration_Session";
         public static string Plugins = "MainMenus.Plugins";
         public static string Help = "MainMenus.Help";
      }

      public class ScheduledTask
      {
         /// <summary>
         /// Unlike the inventory and menu groups, this value has no group prefix. It matches the
         /// class name, "ScheduledTask", not the field name Task.
         /// </summary>
         public static string Task = "ScheduledTask";
      }

      /// <summary>
      /// These values have no prefix. Datastores and Networks hold the same strings as the matching
      /// InventoryViewFilters fields, so comparing strings alone cannot tell a tree style from a
      /// filter.
      /// </summary>
      public class TreeStyle
      {
         public static string Physical = "Physical";
         public static string Virtual = "Virtual";
         public static string Datastores = "Datastores";
         public static string Networks = "Networks";
      }
   }
}
