/*
 * A list view of users that raises Add, Edit and Remove commands and its refill request as events
 * instead of acting itself. Right-click menus are rebuilt each time they are shown.
 * InitializeContextMenus recreates the command items and disables add and remove when
 * ManagePrivilege is false, and the caller then appends a separator plus column and clipboard
 * items from the base class. AddItems clears the rows and raises Populate so that a subscriber
 * supplies the new rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClientCommon;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class ListViewUsers : ListViewData
   {      
      public event EventHandler Populate;
      public event EventHandler CommandAdd;
      public event EventHandler CommandEdit;
      public event EventHandler CommandRemove;

      private ContextMenuStrip mContextMenuList = new EvteTo.CustomControls.ContextMenuStripEx();
      private ContextMenuStrip mContextMenuItem = new EvteTo.CustomControls.ContextMenuStripEx();
      /// <summary>
      /// Defaults to true. It is read only when menus are built and in DoDelete, so a change takes
      /// effect at the next menu or delete.
      /// </summary>
      private bool bManagePrivilege = true;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public bool ManagePrivilege 
      {
         get
         {
            return bManagePrivilege;
         }
         set
         {
            bManagePrivilege = value;
         }
      }
      public ListViewUsers()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      private void InitializeContextMenus()
      {
         #region Item List
         // Clearing on each call stops items from the previous show from piling up, because
         // separators and base-class entries are appended after this method runs.
         mContextMenuItem.Items.Clear();
         EvteTo.CustomControls.ToolStripMenuItemEx menuAdd = new EvteTo.CustomControls.ToolStripMenuItemEx(Resource.GetString("Forms.ListViewUsers.Add"), new EventHandler(OnMenuItemAdd));
         EvteTo.CustomControls.ToolStripMenuItemEx menuRemove = new EvteTo.CustomControls.ToolStripMenuItemEx(Resource.GetString("Forms.ListViewUsers.Remove"), new EventHandler(OnMenuItemRemove));
         EvteTo.CustomControls.ToolStripMenuItemEx menuEdit = new EvteTo.CustomControls.ToolStripMenuItemEx(Resource.GetString("Forms.ListViewUsers.Edit"), new EventHandler(OnMenuItemEdit));

         mContextMenuItem.Items.Add(menuAdd);
         mContextMenuItem.Items.Add(menuRemove);
         mContextMenuItem.Items.Add(menuEdit);
         #endregion

         #region Empty List
         mContextMenuList.Items.Clear();
         EvteTo.CustomControls.ToolStripMenuItemEx menuListAdd = new EvteTo.CustomControls.ToolStripMenuItemEx(Resource.GetString("Forms.ListViewUsers.Add"), new EventHandler(OnMenuItemAdd));

         mContextMenuList.Items.Add(menuListAdd);
         #endregion

         // Without the privilege, Add and Remove stay visible but are disabled; Edit stays
         // enabled.
         if (!ManagePrivilege)
         {
            menuAdd.Enabled = false;
            menuRemove.Enabled = false;
            menuListAdd.Enabled = false;
         }        
      }

      private void OnMenuItemAdd(object source, EventArgs agrs)
      {
         // The event is null when nobody has subscribed. It is raised with this control as the
         // sender, not the menu item.
         if (null != CommandAdd)
         {
            CommandAdd(this, EventArgs.Empty);
         }
      }

      private void OnMenuItemRemove(object source, EventArgs agrs)
      {
         if (null != CommandRemove)
         {
            CommandRemove(this, EventArgs.Empty);
         }
      }

      private void OnMenuItemEdit(object source, EventArgs agrs)
      {
         if (null != CommandEdit)
         {
            CommandEdit(this, EventArgs.Empty);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion


      public override void AddItems()
      {
         // Rows are removed before Populate is raised, so with no subscriber the list is left
         // empty.
         RemoveItems(true);
         if (null != Populate)
         {
            Populate(this, EventArgs.Empty);
         }
      }

      public override void DoContextMenu(System.Windows.Forms.ListViewItem item, Point pt)
      {
         // The item and pt arguments are not used; the menu opens at the current cursor position,
         // converted to client coordinates.
         InitializeContextMenus();

         this.mContextMenuItem.Items.Add(new ToolStripSeparator());

         AddColumnContextMenu(mContextMenuItem);
         AddClipboardContextMenu(mContextMenuItem, null, true, false);

         mContextMenuItem.Show(this, this.PointToClient(Cursor.Position));         
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         InitializeContextMenus();
         mContextMenuList.Items.Add(new ToolStripSeparator());

         AddColumnContextMenu(mContextMenuList);

         // Unlike the item menu, the empty-list menu opens at the point supplied by the caller.
         mContextMenuList.Show(this, pt);
      }

      /// <summary>
      /// Returns true only when a remove handler is subscribed and the manage privilege is held,
      /// which tells the caller whether the delete was handled.
      /// </summary>
      public override bool DoDelete()
      {
         if (null != CommandRemove && ManagePrivilege)
         {
            CommandRemove(this, EventArgs.Empty);
            return true;
         }
         return false;
      }
   }
}
