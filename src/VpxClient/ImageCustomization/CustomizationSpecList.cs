/*
 * Builds the right-click menus for a list of customization specifications and hands each chosen
 * command to a CustomizationSpecificationManager set through SetParent. DoContextMenu serves a
 * click on an item and DoDefaultContextMenu a click on empty space. Both enable their items from a
 * privilege check on the inventory root and route clicks to MenuOnClick, which switches on the
 * item's menu id. Export and import become submenus with separate local and image-library entries
 * when the image library is available. Renames and refreshes also go to the parent, so SetParent
 * must be called before any of these run, or the calls on the still-null mParent throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.ImageLibrary;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.ImageCustomization {
   public class CustomizationSpecList : ListViewData {
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Receives every command from the menus, renames and refreshes; it stays null until
      /// SetParent is called.
      /// </summary>
      private CustomizationSpecificationManager mParent;

      public CustomizationSpecList() {
      }

      #region Public Methods
      public void SetParent(CustomizationSpecificationManager parent) {
         mParent = parent;
      }
      #endregion Public Methods

      #region Private Methods
      /// <summary>
      /// Checks the ModifyCustSpecs privilege on the inventory root, not on any single
      /// specification, so only a grant at the root enables the gated items.
      /// </summary>
      private bool CheckPrivilege() {
         var root = (Vmomi.ManagedEntity) mVimContext.Service.Inventory.Root.ManagedObject;
         bool returnVal = Common.Util.Helper.CheckPrivilegeOnEntity(root, PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs);
         return returnVal;
      }
      #endregion Private Methods

      #region ListView event Handlers
      /// <summary>
      /// Menu for a click on an item: copy, edit and properties need exactly one selected item plus
      /// the privilege, export needs only the single selection, and remove needs only the
      /// privilege.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt) {
         ContextMenuStrip menu = new ContextMenuStripEx();

         EventHandler MenuHandler = new EventHandler(this.MenuOnClick);
         bool privilege = CheckPrivilege();
         bool bOneItemSelected = SelectedItems.Count == 1;

         ToolStripMenuItemEx copy = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.CopyName"), null, MenuHandler, (int)MenuId.CMI_COPY);
         copy.Enabled = bOneItemSelected && privilege;

         ToolStripMenuItemEx edit = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.EditName"), null, MenuHandler, (int)MenuId.CMI_EDIT);
         edit.Enabled = bOneItemSelected && privilege;

         ToolStripMenuItemEx properties = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.PropertiesName"), null, MenuHandler, (int)MenuId.CMI_PROP);
         properties.Enabled = bOneItemSelected && privilege;

         ToolStripMenuItemEx export = GetExportMenuItem(MenuHandler);
         export.Enabled = bOneItemSelected;

         ToolStripMenuItemEx remove = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.RemoveName"), null, MenuHandler, (int)MenuId.CMI_REMOVE);
         // Remove ignores the selection count, so it stays enabled with several items selected,
         // and the parent decides what gets deleted.
         remove.Enabled = privilege;

         menu.Items.Add(copy);
         menu.Items.Add(edit);
         menu.Items.Add(properties);
         menu.Items.Add(new ToolStripSeparator());
         menu.Items.Add(export);
         menu.Items.Add(new ToolStripSeparator());
         menu.Items.Add(remove);

         // Clipboard entries are appended after the specification commands, below the last
         // separator.
         AddClipboardContextMenu(menu, null, true, false);
         // The point is converted to client coordinates here, while DoDefaultContextMenu passes
         // its point to Show unchanged.
         menu.Show(this, Common.Util.Helper.PointToClient(this, pt));
      }

      /// <summary>
      /// With the image library available, returns a parent item whose dropdown offers the local
      /// and library exports. Otherwise it returns one item carrying the local-export id, so a
      /// click still reaches ExportSpecificationToLocalMachine.
      /// </summary>
      private ToolStripMenuItemEx GetExportMenuItem(EventHandler eh) {
         ToolStripMenuItemEx rv;
         if (LibraryManager.Instance.LibraryAvailable) {
            // add submenu
            ContextMenuStrip submenu = new ContextMenuStrip();
            ToolStripMenuItemEx local =
                new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.Export.LocalMachine"),
                                        null, eh, (int)MenuId.CMI_EXPORT_LOCAL);
            submenu.Items.Add(local);
            ToolStripMenuItemEx lib =
                new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.Export.ImageLibrary"),
                                        null, eh, (int)MenuId.CMI_EXPORT_IL);
            submenu.Items.Add(lib);

            rv = new ToolStripMenuItemEx();
            rv.Text = Resource.GetString("ImageCustomization.Manager.Export");
            ((ToolStripDropDownItem)rv).DropDown = submenu;
         } else {
            rv = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.ExportName"),
                                          null, eh, (int)MenuId.CMI_EXPORT_LOCAL);
         }
         return rv;
      }

      /// <summary>
      /// Menu for a click on empty space in the list, where no item is involved: new and import
      /// depend on the privilege, and refresh is always enabled.
      /// </summary>
      public override void DoDefaultContextMenu(System.Drawing.Point pt) {
         ContextMenuStrip menu = new ContextMenuStripEx();
         EventHandler MenuHandler = new EventHandler(this.MenuOnClick);
         bool privilege = CheckPrivilege();
         ToolStripMenuItemEx newItem = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.NewName"),
                                                               null, MenuHandler, (int)MenuId.CMI_NEW);
         newItem.Enabled = privilege;
         ToolStripMenuItemEx import = GetImportMenuItem(privilege, MenuHandler);
         import.Enabled = privilege;

         ToolStripMenuItemEx refresh = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.RefreshName"),
                                                               null, MenuHandler, (int)MenuId.CMI_REFRESH);
         menu.Items.Add(newItem);
         menu.Items.Add(new ToolStripSeparator());
         menu.Items.Add(import);
         menu.Items.Add(new ToolStripSeparator());
         menu.Items.Add(refresh);
         menu.Show(this, pt);
      }

      /// <summary>
      /// Mirrors GetExportMenuItem, but each submenu entry and the parent item also take the
      /// privilege flag, so both import routes are disabled without it.
      /// </summary>
      private ToolStripMenuItemEx GetImportMenuItem(bool privilege, EventHandler eh) {
         ToolStripMenuItemEx rv;
         if (LibraryManager.Instance.LibraryAvailable) {
            // add submenu
            ContextMenuStrip submenu = new ContextMenuStrip();
            ToolStripMenuItemEx local =
                new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.CustomizationSpecificationManager.Import.LocalMachine"),
                                        null, eh, (int)MenuId.CMI_IMPORT_LOCAL);
            local.Enabled = privilege;
            submenu.Items.Add(local);
            ToolStripMenuItemEx lib =
                new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.CustomizationSpecificationManager.Import.ImageLibrary"),
                                        null, eh, (int)MenuId.CMI_IMPORT_IL);
            lib.Enabled = privilege;
            submenu.Items.Add(lib);
            rv = new ToolStripMenuItemEx();
            rv.Text = Resource.GetString("ImageCustomization.Manager.Import");
            ((ToolStripDropDownItem)rv).DropDown = submenu;
            rv.Enabled = privilege;
         } else { // no image library
            rv = new ToolStripMenuItemEx(Resource.GetString("ImageCustomization.Manager.ImportName"),
                                         null, eh, (int)MenuId.CMI_IMPORT_LOCAL);
            rv.Enabled = privilege;
         }
         return rv;
      }
      /// <summary>
      /// Trims the typed name and asks the parent to rename. When the rename fails, EscapeEdit is
      /// set so the edit is treated as cancelled. The method returns true whatever the outcome.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item, string text, object tag) {
         EscapeEdit = !mParent.RenameSpecification(text.Trim());
         return true;
      }

      /// <summary>
      /// Maps a clicked item's Id to one parent action. An Id with no matching case does nothing,
      /// and a sender that is not a ToolStripMenuItemEx makes the cast throw.
      /// </summary>
      public void MenuOnClick(System.Object sender, System.EventArgs e) {
         ToolStripMenuItemEx menu = (ToolStripMenuItemEx)sender;
         switch (menu.Id) {
            case (int)MenuId.CMI_REFRESH:
               DoRefresh();
               break;

            case (int)MenuId.CMI_PROP:
               mParent.Properties();
               break;

            case (int)MenuId.CMI_EDIT:
               mParent.EditSpecification();
               break;

            case (int)MenuId.CMI_COPY:
               mParent.CopySpecification();
               break;

            case (int)MenuId.CMI_REMOVE:
               mParent.DeleteSpecification();
               break;

            // Both the plain Export item and the local submenu entry use this id, so they run the
            // same export.
            case (int)MenuId.CMI_EXPORT_LOCAL:
               mParent.ExportSpecificationToLocalMachine();
               break;
            case (int)MenuId.CMI_EXPORT_IL:
               mParent.ExportSpecificationToImageLibrary();
               break;

            case (int)MenuId.CMI_NEW:
               mParent.NewSpecification();
               break;

            case (int)MenuId.CMI_IMPORT_LOCAL:
               mParent.ImportSpecificationFromLocalMachine();
               break;

            case (int)MenuId.CMI_IMPORT_IL:
               mParent.ImportSpecificationFromImageLibrary();
               break;
         }
      }

      /// <summary>
      /// Refreshing rebuilds the list through the parent rather than reloading it here.
      /// </summary>
      public override void DoRefresh() {
         mParent.FillInList();
      }
      #endregion ListView event Handlers

      /// <summary>
      /// Overridden with an empty body, so nothing is shown when this hook is called.
      /// </summary>
      public override void OnDisplayMessage() { }
      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizationSpecList));
         this.SuspendLayout();
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
      #endregion
   }
}
