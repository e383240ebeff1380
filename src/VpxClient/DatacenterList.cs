using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using VmomiSupport.Inventory;
using VpxClient.Common.Localization;
using VpxClientCommon;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClient.Common;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient
{
   /// <summary>
   /// Represents a list of datacenter in the inventory.
   /// </summary>
   public class DatacenterList : ListViewData
   {
      /// <summary>
      /// The images of the name column: its one image is the datacenter's.
      /// </summary>
      private enum IconOrdinal {
         DATACENTER = 0,
      }

      // Names of the tags of the columns of list view.
      const string NAME_COLUMN_TAG = "name";
      const string HOSTS_COLUMN_TAG = "hosts";
      const string VIRTUAL_MACHINES_COLUMN_TAG = "vms";
      const string ALARM_ACTIONS_COLUMN_TAG = "actions";

      // The indices to the columns in the list view.
      const int NAME_COLUMN_INDEX = 0;
      const int HOSTS_COLUMN_INDEX = 1;
      const int VIRTUAL_MACHINES_COLUMN_INDEX = 2;
      const int ALARM_ACTIONS_COLUMN_INDEX = 3;

      // Name of the traversal spec over the sub folders.
      const string TRAVERSAL_SPEC_NAME = "subfolders";

      #region TargetList overrides.

      /// <summary>
      /// Only datacenters are listed, even though the traversal walks through folders to reach
      /// them.
      /// </summary>
      public DatacenterList()
      {
         ListedTypes = new Type[] { typeof(Datacenter) };
      }

      public override void OnFirstVimContext()
      {
         // Custom columns are turned off when the inventory is a single host.
         CanHaveCustomColumns = !VimContext.Service.Inventory.IsSingleHost;
         // The subscription keeps the host and VM counts current when the inventory topology
         // changes. Every path that drops or replaces the service must remove this handler again,
         // as the VimContext setter and Dispose do.
         VimContext.Service.Inventory.Topology.ChangeListeners += OnInventoryTopologyChange;
         base.OnFirstVimContext();
      }

      public override VimContext VimContext
      {
         // The listener is moved before base.VimContext is assigned, because the checks below
         // compare the incoming value with the current VimContext.
         set
         {
            //
            // Invalid proposed value. Unsubcribe event of current inventory.
            //
            if ((value == null) || (value.Service == null))
            {
               if ((VimContext != null) && (VimContext.Service != null))
               {
                  VimContext.Service.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
               }
            }
            //
            // SERVICE WAS NULL.  Subscribe event for new inventory.
            //
            else if ((VimContext == null) || (VimContext.Service == null))
            {
               // The first valid service subscribes here. OnFirstVimContext also subscribes, so
               // the same service can be registered twice.
               value.Service.Inventory.Topology.ChangeListeners += OnInventoryTopologyChange;
            }
            //
            // SERVICE WAS CHANGED.  Move subscriptions.
            //
            else if ((value != VimContext) && (value.Service != VimContext.Service))
            {
               // The handler moves only when both the context and the service differ. Replacing
               // the context while keeping the same service leaves the subscription as it is.
               VimContext.Service.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
               value.Service.Inventory.Topology.ChangeListeners += OnInventoryTopologyChange;
            }
            //
            // Execute reall VimContext replace
            //
            base.VimContext = value;
         }
      }

      #endregion

      #region ListViewData overrides.

      protected override Vmomi.Core.PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get
         {
            // The spec has a single recursive step named "subfolders". Its select set points back
            // to its own name, so the collector descends Folder.childEntity to any depth.
            Vmomi.Core.PropertyCollector.TraversalSpec subFolders = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            Vmomi.Core.PropertyCollector.SelectionSpec subFoldersBody = Vmomi.Core.PropertyCollector.SelectionSpec.NewInstance();

            subFolders.Type = typeof(Folder);
            subFolders.Path = MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
            subFolders.Name = TRAVERSAL_SPEC_NAME;

            // The selection spec refers to the traversal by name, so both names must stay
            // identical for the recursion to resolve.
            subFoldersBody.Name = subFolders.Name;

            subFolders.SelectSet.Append(subFoldersBody);

            Vmomi.Core.PropertyCollector.SelectionSpecArray specs = new Vmomi.Core.PropertyCollector.SelectionSpecArray();
            specs.Append(subFolders);

            return specs;
         }
      }

      protected override Vmomi.Core.PropertyCollector.PropertySpecArray PropertySpecs
      {
         get
         {
            PropertyPath[] paths =
               {
                  MetaTypes.Vmomi.Datacenter.PropertyPath.Name,
                  MetaTypes.Vmomi.Datacenter.PropertyPath.AlarmActionsEnabled
               };

            return QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(paths);
         }
      }

      protected override void UpdateItem(ListViewItem item, Vmomi.Core.PropertyCollector.Change change)
      {
         // Only the name and alarm-actions properties from PropertySpecs are handled here. Every
         // change, known or not, is still passed to the base class.
         if (change.Name == MetaTypes.Vmomi.Datacenter.PropertyPath.Name)
         {
            VpxDebug.Assert(change.Val is string);

            // Names come from the server with special characters escaped, so they are unescaped
            // before display.
            string name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(change.Val as string);
            TextObject subItem = UpdateTextSubitem(item, NAME_COLUMN_INDEX, name);
            // The datacenter icon is set again on every name update, because refreshing the text
            // can replace the subitem.
            subItem.ImageIndex = (int)IconOrdinal.DATACENTER;
         }
         else
         if (change.Name == MetaTypes.Vmomi.Datacenter.PropertyPath.AlarmActionsEnabled)
         {
            VpxDebug.Assert(change.Val is bool);
            UpdateTextSubitem(
               item,
               ALARM_ACTIONS_COLUMN_INDEX,
               VpxClientCommon.Util.Helper.GetAlarmActionsColumnText((bool)change.Val));
         }
         base.UpdateItem(item, change);
      }

      #endregion

      #region Subclass overrides.

      /// <summary>
      /// Adds the sub items to the list view item.
      /// </summary>
      /// <param name="item">The list view item to add the sub items.</param>
      /// <param name="obj">The datacenter managed object.</param>
      /// <returns>true if the sub item was added successfully; false otherwise.</returns>
      public override bool AddSubItems(ListViewItem item, object obj)
      {
         try
         {
            // All four columns are created empty first. The host/VM counts and the property values
            // then fill them in place, in the order of the column indices.
            TextObject subItem = AddTextSubItem(item, NAME_COLUMN_TAG, NAME_COLUMN_INDEX, "");
            subItem.ImageIndex = (int)IconOrdinal.DATACENTER;

            AddNumericSubItem(item, HOSTS_COLUMN_TAG, HOSTS_COLUMN_INDEX, "");
            AddNumericSubItem(item, VIRTUAL_MACHINES_COLUMN_TAG, VIRTUAL_MACHINES_COLUMN_INDEX, "");
            AddTextSubItem(item, ALARM_ACTIONS_COLUMN_TAG, ALARM_ACTIONS_COLUMN_INDEX, "");

            // The counts come from the local topology rather than the property collector, so they
            // are filled in separately.
            UpdateListViewItemHostsAndVMs(item);

            // Here obj is expected to be the initial ChangeArray for the item. The cast throws
            // otherwise, which the catch logs and reports as false.
            UpdateItem(item, (Vmomi.Core.PropertyCollector.ChangeArray)obj);
            return true;
         }
         catch (Exception e)
         {
            Log.Trace(e, "listerror");
         }

         return false;
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         ArrayList selection = GetSelection();
         if (selection != null)
         {
            InventoryContextMenus dcMenus = InventoryContextMenus.Instance;
            // The handler is attached only while the datacenter menu is shown, so other lists that
            // use the shared menu instance are unaffected.
            InventoryContextMenus.BeforeShowingContextMenu += OnBeforeShowingContextMenu;
            // The context must be set before ShowDatacenterMenu so the command states reflect this
            // selection.
            dcMenus.VimContext = ConstructVimContextFrom(selection);    // Update available commands before showing the menu.
            dcMenus.ShowDatacenterMenu(pt);
            InventoryContextMenus.BeforeShowingContextMenu -= OnBeforeShowingContextMenu;
            dcMenus.DatacenterRename.Click -= OnRename;

            // Rename is wired only for a single selection on a visible, editable column. The
            // handler from an earlier menu display is removed first.
            if (SubitemSelectionIndex != -1 && !ColumnHidden(SubitemSelectionIndex) && CanEdit(SubitemSelectionIndex) && selection.Count == 1)
            {
               dcMenus.DatacenterRename.Click += OnRename;
            }
         }
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         //
         // Prepare list-specific menus items.
         //
         ContextMenuStrip newDatacenterMenu = new ContextMenuStripEx();
         EventHandler menuClickHanlder = new EventHandler(MenuOnClick);
         ToolStripMenuItemEx newDatacenterItem = new ToolStripMenuItemEx(
            Resource.GetString("vpxClient.DatacenterList.NewDatacenter"),
            null,
            menuClickHanlder,
            (int)DCMenuId.DCI_NEWDC);
         // The New Datacenter item stays visible and is only disabled when the current folder does
         // not allow creating a datacenter.
         newDatacenterItem.Enabled = Common.Util.Helper.ShowNewDatacenterCommandInFolder(ManagedObject);
         newDatacenterMenu.Items.Add(newDatacenterItem);
         newDatacenterMenu.Items.Add(new ToolStripSeparator());
         //
         // Check if we have to also add external items.
         //
         AddDefaultContextMenu(newDatacenterMenu);
         //
         // Show complete menu.
         //
         newDatacenterMenu.Show(this, pt);
      }

      #endregion

      #region Auxiliary methods.

      /// <summary>
      /// Constructs a VimContext object from the given selection.
      /// </summary>
      /// <param name="selection">An array list of ManagedObjects representing the selection.</param>
      /// <returns>A VimContext object.</returns>
      private EvteTo.Vim.Ui.Framework.VimContext ConstructVimContextFrom(ArrayList selection)
      {
         EvteTo.Vim.Ui.Framework.VimContextImpl context = new EvteTo.Vim.Ui.Framework.VimContextImpl();
         context.Service = this.VimContext.Service;

         EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl data = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
         // The container object goes in ahead of the selection when there is one. Actions can then
         // resolve the parent as well as the selected items.
         if (ManagedObject != null)
         {
            data.AddProperty(ManagedObject);
         }
         data.AddProperty(selection);

         context.Data = data;
         return context;
      }

      /// <summary>
      /// Handles the MenuOnClick event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The event arguments.</param>
      public void MenuOnClick(object sender, EventArgs e)
      {
         ToolStripMenuItemEx ownerDrawMenuItem = (ToolStripMenuItemEx)sender;

         switch ((DCMenuId)ownerDrawMenuItem.Id)
         {
            case DCMenuId.DCI_NEWDC:
               // The default menu is built only for the list's container, which is assumed here to
               // be a Folder. Any other type makes the cast throw.
               Folder folder = (Folder)ManagedObject;
               Common.UiCommands.Folder.CreateDatacenter(folder);
               break;
         }
      }

      /// <summary>
      /// Determines wether the given item can be renamed.
      /// </summary>
      /// <param name="item">The list view item.</param>
      /// <param name="tag">The tag of the sub item.</param>
      /// <returns>true if the item can be renamed; false otherwise.</returns>
      private bool CanRename(ListViewItem item, object tag)
      {
         if ((string)tag == NAME_COLUMN_TAG &&
             Helper.HasRenameEnabled(GetItemTag(item) as ManagedEntity))
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Determines wether the given name is not valid for the datacenter.
      /// </summary>
      /// <param name="name">The new name.</param>
      /// <param name="index">The row index of the item.</param>
      /// <returns>true if the new name is not valid; false otherwise.</returns>
      public override bool DuplicateText(string name, int index)
      {
         // The return value is inverted: true means the name is rejected. A missing row or entity
         // also counts as rejected.
         ListViewItem item = Items[index];
         if (item == null)
            return true;

         ManagedEntity me = GetItemTag(item) as ManagedEntity;
         if (me == null)
            return true;

         string msg = String.Empty;
         bool result = VpxClientCommon.Util.Helper.ValidateEntityName(name, typeof(Vmomi.Datacenter), me, ref msg);
         if (!result)
            this.DoDisplayMessage(msg);
         return !result;
      }

      #endregion

      #region Events/delegates handling.

      /// <summary>
      /// Determines wether the given sub item can be renamed.
      /// </summary>
      /// <param name="item">The list view item.</param>
      /// <param name="subItem">The sub item.</param>
      /// <param name="tag">The tag of the sub item.</param>
      /// <returns>true if the sub item can be renamed; false otherwise.</returns>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         // Custom columns keep the base editing behaviour. Only built-in columns are limited to
         // renaming the name column.
         if (CustomColumn(m_textBoxIndex))
            return base.OnBeginEdit(item, subItem, tag);

         return CanRename(item, tag);
      }


      /// <summary>
      /// Handles the OnEndEdit event.
      /// </summary>
      /// <param name="item">The list view item.</param>
      /// <param name="text">The new name.</param>
      /// <param name="tag">The tag of the sub item.</param>
      /// <returns>Always true which allows to rename the item.</returns>
      public override bool OnEndEdit(ListViewItem item, string text, object tag)
      {
         // Edits always return true. A rejected or failed rename sets EscapeEdit instead, which
         // cancels the edit.
         if (CustomColumn(m_textBoxIndex))
            return base.OnEndEdit(item, text, tag);
         bool result = true;
         // The name is trimmed first, so a name made only of spaces counts as empty and is
         // rejected.
         text = text.Trim();
         if (text == "")
         {
            // Do not allow empty names
            DoDisplayMessage(Resource.GetString("vpxClient.NameMustBeSpecified"));
            EscapeEdit = true;
            return result;
         }

         try
         {
            ManagedEntity me = (ManagedEntity)((ItemInfo)item.Tag).Tag;
            // The rename is sent to the server. Any server error is shown to the user rather than
            // passed on.
            me.Rename(text);
         }
         catch (Exception e)
         {
            DoDisplayMessage(e.Message);
            EscapeEdit = true;
         }
         return result;
      }

      /// <summary>
      /// Handles the OnRename event.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The event arguments.</param>
      private void OnRename(object sender, System.EventArgs e)
      {
         CreateTextBox(SelectedItems[0], SubitemSelectionIndex);
      }

      /// <summary>
      /// Deletes the managed entities represented by the selected list view items.
      /// </summary>
      /// <returns>true if the managed entities are deleted; false otherwise.</returns>
      public override bool DoDelete()
      {
         return Helper.DestroyManagedEntity(GetSelection());
      }

      /// <summary>
      /// Handles the OnDoubleClick event.
      /// </summary>
      /// <param name="e">The event arguments.</param>
      protected override void OnDoubleClick(EventArgs e)
      {
         base.OnDoubleClick(e);

         if (SelectedItems.Count == 1)
         {
            Common.Globals.TheApp.NavigateTo((ManagedObject)((ItemInfo)SelectedItems[0].Tag).Tag);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (VimContext != null) && (VimContext.Service != null))
         {
            VimContext.Service.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
         }
         base.Dispose(disposing);
      }


      #endregion

      #region Private auxiliary methods

      /// <summary>
      /// Sets the count of the hosts and the VMs in the sub items.
      /// </summary>
      /// <param name="item">The item.</param>
      private void UpdateListViewItemHostsAndVMs(ListViewItem item)
      {
         Datacenter dc = GetItemTag(item) as Datacenter;
         if (dc == null)
            return;
         // A count of -1 means the topology is not yet built. The cell then shows blank rather
         // than zero.
         int hostCount = -1;
         int VMCount = -1;
         if (VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(dc.Service))
         {
            // Counts are recursive, so hosts inside clusters and VMs inside nested folders are
            // included.
            hostCount = dc.ChildCountOfType<Vmomi.HostSystem>(VmomiSupport.Inventory.ContainmentType.Recursive);
            VMCount = dc.ChildCountOfType<Vmomi.VirtualMachine>(VmomiSupport.Inventory.ContainmentType.Recursive);
            // The busy cursor is shown until the topology is built, and reset on the next update
            // after that.
            this.Cursor = Cursors.Arrow;
         }
         else
         {
            this.Cursor = Cursors.AppStarting;
         }

         UpdateSimpleTextSubitem(item, HOSTS_COLUMN_INDEX, hostCount >= 0 ? hostCount.ToString() : string.Empty);
         UpdateSimpleTextSubitem(item, VIRTUAL_MACHINES_COLUMN_INDEX, VMCount >= 0 ? VMCount.ToString() : string.Empty);
      }

      /// <summary>
      /// Called when inventory topeology change.
      /// </summary>
      /// <param name="args">The <see cref="VmomiSupport.Inventory.TopologyChangeEventArgs"/> instance containing the event data.</param>
      private void OnInventoryTopologyChange(VmomiSupport.Inventory.TopologyChangeEventArgs args)
      {
         // A single topology change recalculates the counts of every row, not only the affected
         // datacenter.
         foreach (ListViewItem item in Items)
         {
            UpdateListViewItemHostsAndVMs(item);
         }
      }
      #endregion
   }
}
