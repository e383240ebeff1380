/*
 * Supplies the string ids that name places in the client UI, grouped by nested classes for
 * toolbars, inventory and main menus, home and inventory views, scheduled-task places and tree
 * styles. Each group prefixes its ids with its own tag, so one object kind gets a distinct id per
 * place: a virtual machine is Toolbars.VirtualMachine, InventoryMenus.VirtualMachine or
 * InventoryView.VirtualMachine. The ids are public static fields rather than constants, so their
 * values are read from the fields at run time.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   public class ExtensionPoints 
   {
      /// <summary>
      /// Toolbar ids, one per inventory object kind; HostProfile appears here but has no
      /// counterpart among the inventory menu or inventory view ids.
      /// </summary>
      public class Toolbars
      {
         public static String DatacenterFolder = "Toolbars.DatacenterFolder";
         public static String Datacenter = "Toolbars.Datacenter";
         /// <summary>
         /// Field name and id differ here: HostFolder maps to the ComputeResourceFolder suffix,
         /// just as Host maps to HostSystem and DVS to DistributedVirtualSwitch, in every group
         /// that has them.
         /// </summary>
         public static String HostFolder = "Toolbars.ComputeResourceFolder";
         public static String HostProfile = "Toolbars.HostProfile";
         public static String Cluster = "Toolbars.Cluster";
         public static String Host = "Toolbars.HostSystem";
         public static String ResourcePool = "Toolbars.ResourcePool";
         public static String VirtualMachineFolder = "Toolbars.VirtualMachineFolder";
         public static String VirtualMachine = "Toolbars.VirtualMachine";
         public static String Template = "Toolbars.Template";
         public static String DatastoreFolder = "Toolbars.DatastoreFolder";
         public static String Datastore = "Toolbars.Datastore";
         public static String NetworkFolder = "Toolbars.NetworkFolder";
         public static String Network = "Toolbars.Network";
         public static String DVS = "Toolbars.DistributedVirtualSwitch";
		 public static String VirtualApp = "Toolbars.VirtualApp";
      }
      public class Menus
      {
         /// <summary>
         /// Menu ids per inventory kind under the InventoryMenus prefix; this group also covers
         /// Role, ScheduledTasks, Tasks, DVPortGroup and StoragePod, which have no toolbar id.
         /// </summary>
         public class Inventory
         {
            public static String DatacenterFolder = "InventoryMenus.DatacenterFolder";
            public static String Datacenter = "InventoryMenus.Datacenter";
            public static String HostFolder = "InventoryMenus.ComputeResourceFolder";
            public static String Cluster = "InventoryMenus.Cluster";
            public static String Host = "InventoryMenus.HostSystem";
            public static String ResourcePool = "InventoryMenus.ResourcePool";
            public static String VirtualMachineFolder = "InventoryMenus.VirtualMachineFolder";
            public static String VirtualMachine = "InventoryMenus.VirtualMachine";
            public static String Template = "InventoryMenus.Template";
            public static String DatastoreFolder = "InventoryMenus.DatastoreFolder";
            public static String Datastore = "InventoryMenus.Datastore";
            public static String NetworkFolder = "InventoryMenus.NetworkFolder";
            public static String Network = "InventoryMenus.Network";
            public static String DVS = "InventoryMenus.DistributedVirtualSwitch";
            public static String Role = "InventoryMenus.Role";
            public static String ScheduledTasks = "InventoryMenus.ScheduledTasks";
            public static String Tasks = "InventoryMenus.Tasks";
			   public static String VirtualApp = "InventoryMenus.VirtualApp";
            public static String DVPortGroup = "InventoryMenus.DVPortGroup";
            public static String StoragePod = "InventoryMenus.StoragePod";
         }

         /// <summary>
         /// Main menu ids under the MainMenus prefix; File_New, File_Export, File_Report and
         /// View_Inventory extend an existing entry's name (File, View) with an underscore suffix.
         /// </summary>
         public class Main
         {
            public static String File = "MainMenus.File";
            public static String File_New = "MainMenus.File_New";
            public static String File_Export = "MainMenus.File_Export";
            public static String File_Report = "MainMenus.File_Report";
            public static String Edit = "MainMenus.Edit";
            public static String View = "MainMenus.View";
            public static String View_Inventory = "MainMenus.View_Inventory";
            public static String Inventory = "MainMenus.Inventory";
            public static String Administration = "MainMenus.Administration";
            public static String Plugins = "MainMenus.Plugins";
            public static String Help = "MainMenus.Help";
         }
      }
      public class Views
      {
         /// <summary>
         /// Home view ids; the Administration field's id uses the shorter tag Admin, giving
         /// HomeView.Admin.
         /// </summary>
         public class Home
         {
            public static String Administration = "HomeView.Admin"; 
            public static String Inventory = "HomeView.Inventory";
            public static String Management = "HomeView.Management";
            public static String Applications = "HomeView.Applications";

            /// <summary>
            /// Unlike the other ids, MULTI_VC_AWARE carries no group prefix, and it sits in its own
            /// nested class under Home.
            /// </summary>
            public class Customization
            {
               public static String MULTI_VC_AWARE = "MultiVCAware";
            }
         }

         public class Inventory
         {
            /// <summary>
            /// RootFolder exists only among the inventory view ids; the toolbar and inventory menu
            /// groups start at DatacenterFolder.
            /// </summary>
            public static String RootFolder = "InventoryView.RootFolder";
            public static String DatacenterFolder = "InventoryView.DatacenterFolder";
            public static String Datacenter = "InventoryView.Datacenter";
            public static String HostFolder = "InventoryView.ComputeResourceFolder";
            public static String Cluster = "InventoryView.Cluster";
            public static String Host = "InventoryView.HostSystem";
            public static String ResourcePool = "InventoryView.ResourcePool";
            public static String VirtualMachineFolder = "InventoryView.VirtualMachineFolder";
            public static String VirtualMachine = "InventoryView.VirtualMachine";
            public static String Template = "InventoryView.Template";
            public static String DatastoreFolder = "InventoryView.DatastoreFolder";
            public static String Datastore = "InventoryView.Datastore";
            public static String NetworkFolder = "InventoryView.NetworkFolder";
            public static String Network = "InventoryView.Network";
            public static String DVS = "InventoryView.DistributedVirtualSwitch";
            public static String VirtualApp = "InventoryView.VirtualApp";
            public static String DVPortGroup = "InventoryView.DVPortGroup";
			   public static String StoragePod = "InventoryView.StoragePod";
         }
      }
      /// <summary>
      /// Ids for the new-task and edit-task places, under the ScheduledTask prefix.
      /// </summary>
      public class ScheduledTask
      {
         public static String NewTask = "ScheduledTask.NewTask";
         public static String EditTask = "ScheduledTask.EditTask";
      }

      /// <summary>
      /// Tree style names carry no prefix; Physical and Virtual match InventoryStyles member names,
      /// while Datastores and Networks differ from its Storage and Networking.
      /// </summary>
      public class TreeStyle
      {
         public static String Physical = "Physical";
         public static String Virtual = "Virtual";
         public static String Datastores = "Datastores";
         public static String Networks = "Networks";
      }
   }
}
