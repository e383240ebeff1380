/*
 * A list view of the DRS groups of one type, VM or host, taken from an IClusterGroupsEditor, with
 * context menus to add, edit and remove groups. Attach supplies the editors and the type. Populate
 * clears the rows and adds one row per DrsGroup from the editor's matching collection; each row
 * shows the name and member names and carries its DrsGroup as the tag. Menu clicks go by id to
 * DoEdit, DoAdd or DoDelete. These open FormAssociateEntityWithGroup or remove through the editor,
 * then rebuild the list or add a row. DoAdd also raises GroupAdded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VpxClientCommon;
using VpxClientCommon.Util;

using VpxClient;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

using VpxClientGraphics;

using EvteTo.CustomControls;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   public class DrsGroupsList : ListViewData
   {
      /// <summary>
      /// Indexes into the list's images for the row icon: host groups use 0 and VM groups use 1.
      /// </summary>
      private enum DrsGroupImageIndex
      {
         HostDrsGroup = 0,
         VmDrsGroup = 1
      }

      /// <summary>
      /// Column keys passed to AddTextSubItem at column positions 0 and 1.
      /// </summary>
      private const string COLUMN_NAME = "name";
      private const string COLUMN_ENTITIES = "entities";

      /// <summary>
      /// Ids carried by the ToolStripMenuItemEx items; MenuOnClick switches on them.
      /// </summary>
      private const int MENU_ID_EDIT = 0;
      private const int MENU_ID_NEW = 1;
      private const int MENU_ID_REMOVE = 2;
            
      private IClusterGroupsEditor mEditor;
      VpxClient.Cluster.ClusterProperties.DRS.Rules.IClusterRulesEditor mRulesEditor;
      /// <summary>
      /// Chooses which editor collection Populate reads, and is handed to the add dialog.
      /// </summary>
      private GroupType mType;

      private System.ComponentModel.IContainer components;

      private bool mAllowRomeveItems = true;

      private DrsGroupAddedDelegate mGroupAdded;
      
      public delegate void DrsGroupAddedDelegate(Vmomi.Cluster.GroupInfo group);

      /// <summary>
      /// Add and remove lock on this list so that changes to the subscriber list are made one at a
      /// time.
      /// </summary>
      public event DrsGroupAddedDelegate GroupAdded
      {
         add
         {
            lock (this)
            {
               mGroupAdded += value;
            }
         }
         remove
         {
            lock (this)
            {
               mGroupAdded -= value;
            }
         }
      }


      public DrsGroupsList()
      {
         InitializeComponent();
      }
      
      public bool AllowRomeveItems
      {
         get { return mAllowRomeveItems; }
         set { mAllowRomeveItems = value; }
      }

      /// <summary>
      /// Uses only the first selected row; with several rows selected, only that one is returned.
      /// </summary>
      public DrsGroup GetSelectedGroupInfo()
      {
         ListViewItem item = SelectedItems[0];
         if (item != null)
         {
            return GetItemTag(item) as DrsGroup;
         }
         return null;
      }

      /// <summary>
      /// If either editor is null, the call returns and leaves the earlier state as it was. Until a
      /// full Attach succeeds, Populate does nothing.
      /// </summary>
      public void Attach(VpxClient.Cluster.ClusterProperties.DRS.Rules.IClusterRulesEditor rulesEditor, IClusterGroupsEditor editor, GroupType type)
      {
         if (rulesEditor == null || editor == null)
         {
            return;
         }
         
         mEditor = editor;
         mRulesEditor = rulesEditor;

         mType = type;
         
      }

      public void Populate()
      {
         
         if (mEditor != null)
         {
            // Clears cached and shown rows before the refill; BeginUpdate and EndUpdate hold back
            // redrawing until all rows are added.
            RemoveCachedItems();
            this.RemoveItems(false);
            BeginUpdate();

            ICollection groups = null;

            // A type other than Vm or Host leaves groups null, and the list stays empty.
            if (mType.Equals(GroupType.Vm))
            {
               groups = mEditor.VmGroupsCollection;
            }
            else if (mType.Equals(GroupType.Host))
            {
               groups = mEditor.HostGroupsCollection;
            }

            if (groups != null)
            {
               // The foreach casts each element, so the editor's collections must hold DrsGroup
               // objects.
               foreach (DrsGroup group in groups)
               {
                  CreateListViewItem(group);
               }
            }

            EndUpdate();
         }
      }

      /// <summary>
      /// A refresh rebuilds the rows from the editor's collections through ResetItems.
      /// </summary>
      public override void DoRefresh()
      {
         ResetItems();
      }

      public override void ResetItems()
      {
         DisablePaint();

         // Clears the filtered state so every group from the editor appears again.
         Filtered = false;

         Populate();

         EnablePaint();
      }

      /// <summary>
      /// Edit is enabled only when exactly one row is selected, because DoEdit handles one group.
      /// Remove follows AllowRomeveItems. Both items carry the clicked row in Tag, but MenuOnClick
      /// acts on the selection instead.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt)
      {
         string menuEditText = Resource.GetString("ClusterProperties.Drs.Groups.Edit");
         ToolStripMenuItemEx menuEdit = new ToolStripMenuItemEx(menuEditText, null, MenuOnClick, MENU_ID_EDIT);
         menuEdit.Enabled = SelectedItems.Count == 1;
         menuEdit.Tag = item;


         string menuRemoveText = Resource.GetString("ClusterProperties.Drs.Groups.Remove");
         ToolStripMenuItemEx menuRemove = new ToolStripMenuItemEx(menuRemoveText, null, MenuOnClick, MENU_ID_REMOVE);
         menuRemove.Enabled = AllowRomeveItems;
         menuRemove.Tag = item;
         
         ContextMenuStrip contextMenu = new ContextMenuStripEx();
         contextMenu.Items.Add(menuEdit);
         contextMenu.Items.Add(new ToolStripSeparator());
         contextMenu.Items.Add(menuRemove);
         AddClipboardContextMenu(contextMenu, null, true, false);

         // Converts pt to client coordinates here; DoDefaultContextMenu passes its point through
         // as given.
         contextMenu.Show(this, Common.Util.Helper.PointToClient(this, pt));
      }


      /// <summary>
      /// A menu with New, a separator and the base class's default items; nothing here depends on a
      /// selection.
      /// </summary>
      public override void DoDefaultContextMenu(System.Drawing.Point pt)
      {
         ContextMenuStrip contextMenu = new ContextMenuStripEx();

         EventHandler handler = MenuOnClick;

         string menuNewText = Resource.GetString("ClusterProperties.Drs.Groups.New");
         ToolStripMenuItemEx menuNew = new ToolStripMenuItemEx(menuNewText, null, handler, MENU_ID_NEW);
         menuNew.Enabled = true;
         
         contextMenu.Items.Add(menuNew);

         contextMenu.Items.Add(new ToolStripSeparator());
         AddDefaultContextMenu(contextMenu);
         
         contextMenu.Show(this, pt);
      }

      /// <summary>
      /// All menu actions share this handler; an exception from any of them is shown in an error
      /// dialog instead of leaving the click handler.
      /// </summary>
      public void MenuOnClick(object sender, System.EventArgs e)
      {
         try
         {
            ToolStripMenuItemEx menu = (ToolStripMenuItemEx)sender;

            switch (menu.Id)
            {
               case MENU_ID_EDIT:
                  DoEdit();
                  break;

               case MENU_ID_NEW:
                  DoAdd();
                  break;

               case MENU_ID_REMOVE:
                  DoDelete();
                  break;

               default:
                  break;
            }

         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc, Resource.GetString("Common.Util.Error"));
         }
      }


      /// <summary>
      /// The confirmation text names any selected groups used in rules, then adds the general
      /// delete warning. On Yes, each selected group is removed through the editor and the list is
      /// rebuilt. A row without a DrsGroup tag ends the loop and returns false: removals already
      /// made stay, and Populate is skipped.
      /// </summary>
      public override bool DoDelete()
      {
         if (AllowRomeveItems && SelectedItems.Count > 0)
         {
            StringBuilder builder = new StringBuilder();
            builder.Append(GroupNamesUsedInRulesWarningString());
            // Delete Groups

            builder.Append(Resource.GetString("ClusterProperties.Drs.Groups.DeleteWarningText"));

            DialogResult result = Dialogs.ShowWarning(builder.ToString(),
               Resource.GetString("ClusterProperties.Drs.Groups.DeleteWarningTitle"),
               MessageBoxButtons.YesNo,
               MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
               foreach (ListViewItem item in SelectedItems)
               {
                  DrsGroup entryTag = GetItemTag(item) as DrsGroup;
                  if (entryTag == null)
                     return false;

                  mEditor.RemoveGroup(entryTag);
               }

               Populate();

               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Returns an empty string when no selected group is used in a rule. Otherwise AppendFormat
      /// puts the comma-joined names into the single or plural resource text, followed by a blank
      /// line.
      /// </summary>
      private string GroupNamesUsedInRulesWarningString()
      {
         ArrayList groupsInUse = new ArrayList();
         foreach (ListViewItem item in SelectedItems)
         {
            DrsGroup drsGroup = GetItemTag(item) as DrsGroup;
            if (drsGroup != null)
            {
               string groupName = drsGroup.GroupName;
               if (mRulesEditor.GroupUsedInRule(groupName))
               {
                  groupsInUse.Add(groupName);
               }
            }
         }


         int count = groupsInUse.Count;

         if (count == 0)
         {
            return string.Empty;
         }

         string message = string.Empty;

         // if only one group is used in a rule, show the following:
         // "Group {grp1} is used by a rule..."
         if (count == 1)
         {
            message = Resource.GetString("ClusterProperties.Drs.Groups.Single.UsedInRuleWarningText");
         }
            // if more than one groups in use, show the following:
            // "Groups {grp1, grp2} are used by a rule..."
         else if (count > 1)
         {
            message = Resource.GetString("ClusterProperties.Drs.Groups.Multiple.UsedInRuleWarningText");
         }

         StringBuilder groupsBuilder = new StringBuilder();
         for (int index = 0; index < count; index++)
         {
            groupsBuilder.Append(groupsInUse[index]);
            // A separator goes only between names, so A, B and C give "A, B, C".
            if (index < (count - 1))
            {
               groupsBuilder.Append(", ");
            }
         }

         StringBuilder builder = new StringBuilder();
         builder.AppendFormat(message, groupsBuilder.ToString());
         builder.Append("\n\n");

         return builder.ToString();
      }

      /// <summary>
      /// On OK the dialog's group gets a new row directly, without Populate, and GroupAdded fires
      /// with a copy from GetGroupInfo.
      /// </summary>
      public void DoAdd()
      {
         
         using (FormAssociateEntityWithGroup dialog = new FormAssociateEntityWithGroup(mEditor, false, mType))
         {
            if (DialogResult.OK == dialog.ShowDialog(this))
            {
               DrsGroup group = dialog.CreateGroupInfo();
               
               CreateListViewItem(group);

               FireGroupAdded(group.GetGroupInfo());
            }
         }
      }

      
      /// <summary>
      /// Does nothing when the first selected row has no DrsGroup. On OK the whole list is rebuilt
      /// rather than one row being updated.
      /// </summary>
      public void DoEdit()
      {
         DrsGroup group = GetSelectedGroupInfo();

         if (group == null)
            return;

         using (FormAssociateEntityWithGroup dialog = new FormAssociateEntityWithGroup(group, mEditor, true))
         {
            if (DialogResult.OK == dialog.ShowDialog(this))
            {
               Populate();
            }
         }
      }

      /// <summary>
      /// When the list gains focus with rows but no selection, the first row is selected so Edit
      /// and Remove have a target.
      /// </summary>
      protected override void OnGotFocus(EventArgs e)
      {
         base.OnGotFocus(e);

         if (SelectedItems.Count == 0 && Items.Count > 0)
         {
            Items[0].Selected = true;
         }
      }

      private ListViewItem CreateListViewItem(object group)
      {
         DrsGroup drsGroup = group as DrsGroup;
         if (drsGroup != null)
         {
            // The name comes from a fresh GetGroupInfo copy, and the member text from a cloned
            // member array.
            string name = drsGroup.GetGroupInfo().Name;
            string groupEntities = GetGroupEntitiesList(drsGroup.GetGroupEntities());

            ListViewItem item = new ListViewItem();

            SetItemTag(item, drsGroup);
            
            TextObject textObject = AddTextSubItem(item, COLUMN_NAME, 0, name);

            // The VM icon is the default; only the Host type switches to the host icon.
            int imageIndexKey = (int)DrsGroupImageIndex.VmDrsGroup;
            if (drsGroup.Type == GroupType.Host)
            {
               imageIndexKey = (int)DrsGroupImageIndex.HostDrsGroup;
            }
            textObject.ImageIndex = imageIndexKey;

            AddTextSubItem(item, COLUMN_ENTITIES, 1, groupEntities);

            Items.Add(item);
            return item;
         }
         return null;
      }

      /// <summary>
      /// Looks up a display name for each member through the editor, skipping null members and
      /// those with no name. Example: three VMs where the second has no name give "vm1, vm3". No
      /// names at all gives an empty string.
      /// </summary>
      private string GetGroupEntitiesList(QuabeVia.ArrayObject entities)
      {
         if (entities == null)
            return string.Empty;

         QuabeVia.StringArray nameList = new QuabeVia.StringArray();

         foreach (Vmomi.ManagedEntity me in entities)
         {
            if (me != null)
            {
               string name = mEditor.GetGroupEntityName(me);
               if (name != null)
               {
                  nameList.Append(name);
               }
            }
         }

         if (nameList.Count == 0)
            return string.Empty;


         return string.Join(", ", (string[])nameList.ToArray());

      }

      /// <summary>
      /// Raises only when someone has subscribed; invoking a null delegate would throw.
      /// </summary>
      private void FireGroupAdded(Vmomi.Cluster.GroupInfo group)
      {
         if (mGroupAdded != null)
         {
            mGroupAdded(group);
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

      /// <summary>
      /// Only creates the container that Dispose releases.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
   }
}
