/*
 * Shows a list of groups whose context menus and Delete key raise Add, Edit and Remove events for
 * an owner to handle. The list fills nothing on its own: AddItems clears it and raises Populate so
 * a subscriber can add the rows. Both menus are rebuilt each time they open. The ManagePrivilege
 * value is therefore read at display time, so a later change to it takes effect the next time a
 * menu opens.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class ListViewGroups : VpxClientCommon.ListViewData
   {
      public Boolean ManagePrivilege
      {
         get { return bManagePrivilege; }
         set { bManagePrivilege = value; }
      }

      /// <summary>
      /// Menu for a click on empty space; it offers only Add.
      /// </summary>
      private ContextMenuStrip mContextMenuList = new EvteTo.CustomControls.ContextMenuStripEx();
      /// <summary>
      /// Menu for a click on an item; it offers Add, Remove and Properties.
      /// </summary>
      private ContextMenuStrip mContextMenuItem = new EvteTo.CustomControls.ContextMenuStripEx();
      private Boolean bManagePrivilege = true;

      #region Component Designer generated code

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public event EventHandler Populate;
      public event EventHandler CommandAdd;
      public event EventHandler CommandEdit;
      public event EventHandler CommandRemove;

      #endregion

      public ListViewGroups()
      {
         InitializeComponent();
         InitializeContextMenus();
      }

      /// <summary>
      /// Clears and refills both menus so that repeated calls do not stack duplicate items. Without
      /// the privilege, the Add and Remove entries are disabled, but Properties stays enabled.
      /// </summary>
      private void InitializeContextMenus()
      {
         mContextMenuList.Items.Clear();
         ToolStripMenuItemEx mMenuItemAdd = new ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString("Forms.ListViewGroups.Add"), OnMenuItemAdd);
         mContextMenuList.Items.Add(mMenuItemAdd);

         mContextMenuItem.Items.Clear();
         ToolStripMenuItemEx mMenuItemAdd2 = new ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString("Forms.ListViewGroups.Add"), OnMenuItemAdd);
         ToolStripMenuItemEx mMenuItemRemove = new ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString("Forms.ListViewGroups.Remove"), OnMenuItemRemove);
         ToolStripMenuItemEx mMenuItemEdit = new ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString("Forms.ListViewGroups.Properties"), OnMenuItemEdit);

         mContextMenuItem.Items.Add(mMenuItemAdd2);
         mContextMenuItem.Items.Add(mMenuItemRemove);
         mContextMenuItem.Items.Add(mMenuItemEdit);

         if (!ManagePrivilege)
         {
            mMenuItemAdd2.Enabled = mMenuItemRemove.Enabled = mMenuItemAdd.Enabled = false;
         }
      }

      /// <summary>
      /// Each menu handler forwards to its public event with the list as sender, and does nothing
      /// if no one has subscribed.
      /// </summary>
      private void OnMenuItemAdd(System.Object source, System.EventArgs agrs)
      {
         if (CommandAdd != null)
            CommandAdd(this, EventArgs.Empty);
      }

      private void OnMenuItemRemove(System.Object source, System.EventArgs agrs)
      {
         if (CommandRemove != null)
            CommandRemove(this, EventArgs.Empty);
      }

      private void OnMenuItemEdit(System.Object source, System.EventArgs agrs)
      {
         if (CommandEdit != null)
            CommandEdit(this, EventArgs.Empty);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      public override void AddItems()
      {
         // Old rows are removed first, so the Populate handlers always start from an empty list.
         this.RemoveItems(true);
         if (Populate != null)
            Populate(this, EventArgs.Empty);
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         // The items are rebuilt first, so the separator always follows the three command entries
         // before the column and clipboard entries. The menu opens at the cursor position; the pt
         // argument is not used.
         InitializeContextMenus();
         if (mContextMenuItem.Items.Count > 0)
         {
            mContextMenuItem.Items.Add(new ToolStripSeparator());
         }
         AddColumnContextMenu(mContextMenuItem);
         AddClipboardContextMenu(mContextMenuItem, null, true, false);
         mContextMenuItem.Show(this, this.PointToClient(Cursor.Position));
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         // A separator is added after Add, then the column entries, and the menu opens at the
         // given point.
         InitializeContextMenus();
         mContextMenuList.Items.Add(new ToolStripSeparator());

         AddColumnContextMenu(mContextMenuList);

         mContextMenuList.Show(this, pt);
      }

      public override Boolean DoDelete()
      {
         // Returns true only when a handler exists and the manage privilege is held; otherwise
         // the delete is reported as not handled.
         if (CommandRemove != null && ManagePrivilege)
         {
            CommandRemove(this, EventArgs.Empty);
            return true;
         }
         return false;
      }

      #region Private Methods

      private void InitializeComponent()
      {
      }

      #endregion
   }
}
