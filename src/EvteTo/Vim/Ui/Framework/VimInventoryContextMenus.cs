/*
 * Declares the inventory context menus: one ContextMenuStrip per kind of object plus the current
 * one, individually exposed menu items, and a Show, Compute and Disable method for each kind. Show
 * methods take a Point position. Where a Show method has extra arguments, its Compute method takes
 * the same ones in the same order. Listeners subscribe to InventoryContextMenuShown, and two
 * properties are write-only flags.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimInventoryContextMenus : ManagedVimComponent {
      /// <summary>
      /// Subscribers receive the menus object itself and a type string, following
      /// InventoryContextMenuListener.
      /// </summary>
      event InventoryContextMenuListener InventoryContextMenuShown;

      // Properties
      ContextMenuStrip CurrentContextMenuStrip { get; }
      /// <summary>
      /// This is an untyped ArrayList, so callers cast each element to the type they expect.
      /// </summary>
      ArrayList SelectedObjects { get; }
      ContextMenuStrip DatacenterMenuStrip { get; }
      ContextMenuStrip DVSMenuStrip { get; }
      ContextMenuStrip FolderMenuStrip { get; }
      ContextMenuStrip ClusterMenuStrip { get; }
      ContextMenuStrip HostMenuStrip { get; }
      ContextMenuStrip ResourceGroupMenuStrip { get; }
      ContextMenuStrip VAppMenuStrip { get; }
      ContextMenuStrip VmMenuStrip { get; }
      ContextMenuStrip ScheduledTaskMenuStrip { get; }
      ContextMenuStrip TemplateMenuStrip { get; }
      ContextMenuStrip PermissionMenuStrip { get; }
      ContextMenuStrip RoleMenuStrip { get; }
      ContextMenuStrip DatastoreMenuStrip { get; }
      ContextMenuStrip NetworkMenuStrip { get; }
      ContextMenuStrip AlarmMenuStrip { get; }

      // Special individual menu items to accommodate rename
      
      ToolStripMenuItem GroupRename { get; }
      
      ToolStripMenuItem ClusterRename { get; }

      // Rest of the special rename menuitems for inventory
      ToolStripMenuItem ResourceGroupRename { get; }
      ToolStripMenuItem VAppRename { get; }
      ToolStripMenuItem VmRename { get; }
      ToolStripMenuItem RoleRename { get; }
      ToolStripMenuItem TemplateRename { get; }
      ToolStripMenuItem DatastoreRename { get; }
      ToolStripMenuItem AlarmRename { get; }

      /// <summary>
      /// GroupRemove is the only remove item exposed; the other items are rename items plus
      /// SendCADToConsole.
      /// </summary>
      ToolStripMenuItem GroupRemove { get; }

      ToolStripMenuItem DatacenterRename { get; }
      ToolStripMenuItem DVSRename { get; }

      /// <summary>
      /// Write-only: callers can set this flag but cannot read it back through this interface.
      /// </summary>
      bool ShowDvsRectifyHostOption { set; }

      ToolStripMenuItem SendCADToConsole { get; }

      /// <summary>
      /// Also write-only, with no getter declared here.
      /// </summary>
      bool ActivateExtendedMenus { set; }

      // Show Inventory context menu

      void ShowFolderMenu(Point pt);
      /// <summary>
      /// Search-result folders have their own Show method but no Compute or Disable method of their
      /// own in this interface.
      /// </summary>
      void ShowSearchResultFolderMenu(Point pt);
      void ComputeFolderMenu();
      void DisableFolderMenu();

      void ShowDatacenterMenu(Point pt);
      void ComputeDatacenterMenu();
      void DisableDatacenterMenu();

      void ShowResourceGroupMenu(Point pt);
      void ComputeResourceGroupMenu ();
      void DisableResourceGroupMenu();

      void ShowVAppMenu(Point pt);
      void ComputeVAppMenu();
      void DisableVAppMenu();

      /// <summary>
      /// ComputeVmMenu takes the same three trailing arguments, renameEnabled, isHostedInConsole
      /// and notesText, in the same order.
      /// </summary>
      void ShowVmMenu(Point pt, bool renameEnabled, bool isHostedInConsole,
         String notesText);
      void ComputeVmMenu(bool renameEnabled, bool isHostedInConsole, String notesText);
      void DisableVMMenu();

      void ShowTemplateMenu(Point pt, bool renameEnabled, string notesText);
      void ComputeTemplateMenu(bool renameEnabled, string notesText);
      void DisableTemplateMenu();

      void ShowHostMenu(Point pt);
      void ComputeHostMenu();
      void DisableHostMenu();

      void ShowClusterMenu(Point pt);
      void ComputeClusterMenu();
      void DisableClusterMenu();

      void ShowPermissionMenu(Point pt);
      void ComputePermissionMenu();
      void DisablePermissionMenu();

      void ShowScheduledTasksMenu (Point pt);
      void ComputeScheduledTaskMenu ();
      void DisableScheduledTasksMenu ();
      
      void ShowRoleMenu(Point pt);
      void ComputeRoleMenu();
      void DisableRoleMenu();

      /// <summary>
      /// The accessible flag is the only input besides the position, and ComputeDatastoreMenu takes
      /// it as well.
      /// </summary>
      void ShowDatastoreMenu(Point pt, Boolean accessible);
      void ComputeDatastoreMenu(Boolean accessible);
      void DisableDatastoreMenu();

      void ShowDVSMenu(Point pt);
      void ComputeDVSMenu();
      void DisableDVSMenu();

      /// <summary>
      /// The network name is the one extra input, and ComputeNetworkMenu takes it as well.
      /// </summary>
      void ShowNetworkMenu(Point pt, String networkName);
      void ComputeNetworkMenu(String networkName);
      void DisableNetworkMenu();

      /// <summary>
      /// Alarms take a renameEnabled flag, as VMs and templates do.
      /// </summary>
      void ShowAlarmMenu(Point pt, bool renameEnabled);
      void ComputeAlarmMenu(bool renameEnabled);
      void DisableAlarmMenu();
   }
}
