/*
 * Keeps a ListViewEx of groups in step with the groups supplied by an IGroupsEditor. Callers
 * attach the editor and the list view once each, then call Populate to rebuild every row. After
 * that, CreateGroupItem, UpdateGroupItem and RemoveGroupItem apply single changes. Two hashtables
 * map each row to its IGroupInfo and back, and every row creation and removal updates both so
 * lookups stay consistent. Each row also carries its group as the item tag, which is how the
 * current selection is turned back into an IGroupInfo.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using EvteTo.CustomControls;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class ListViewGroupsLogic
   {
      /// <summary>
      /// Maps each row to its group; it is always written together with mInfoIndex in
      /// CreateIndexRecord.
      /// </summary>
      readonly Hashtable mItemIndex  = new Hashtable();
      /// <summary>
      /// Maps each group to its row, keyed by the IGroupInfo instance itself, so lookups depend on
      /// that type's equality. It is used to find a group's row and to skip groups already shown.
      /// </summary>
      readonly Hashtable mInfoIndex  = new Hashtable();   
      private IGroupsEditor mGroupsEditor;
      private ListViewEx mListViewGroups;
      private readonly int USERS_COLUMN_INDEX = 2;

      public ListViewGroupsLogic()
      {
      }

      public ListViewEx GetListView()
      {
         return mListViewGroups;
      }

      public void AttachGroupsEditor(IGroupsEditor groupsEditor)
      {
         VpxDebug.Assert(null == mGroupsEditor);
         VpxDebug.Assert(!(null == groupsEditor));

         mGroupsEditor = groupsEditor;
      }
      
      public void AttachListView(ListViewEx listViewGroups)
      {
         VpxDebug.Assert(null == mListViewGroups);
         VpxDebug.Assert(!(null == listViewGroups));

         // If a list view was attached earlier, its handler is removed first so the old control no
         // longer calls back into this object.
         if (null != mListViewGroups)
         {
            mListViewGroups.SelectedIndexChanged -= 
               new System.EventHandler(this.mListViewGroups_SelectedIndexChanged);
         }

         mListViewGroups = listViewGroups;
         mListViewGroups.SelectedIndexChanged += 
            new System.EventHandler(this.mListViewGroups_SelectedIndexChanged);
      }

      public void Populate()
      {
         PopulateListView();
      }

      public IGroupInfo GetSelectedGroup()
      {
         // With several rows selected only the first counts; with no selection the result is null.
         if (mListViewGroups.SelectedItems.Count > 0)
         {
            ListViewItem       lvi       = mListViewGroups.SelectedItems[0];
            return mListViewGroups.GetItemTag(lvi) as IGroupInfo;
         }

         return null;
      }

      public void SetSelectedGroup(IGroupInfo info)
      {
         if (info != null && mInfoIndex.ContainsKey(info))
         {
            ListViewItem lvi = mInfoIndex[info] as ListViewItem;
            if (lvi != null)
            {
               // Clearing the selection first makes the given group the only selected row, and
               // EnsureVisible scrolls it into view.
               mListViewGroups.SelectedItems.Clear();
               lvi.Selected = true;
               lvi.EnsureVisible();
            }
         }
      }
      
      public void UpdateGroupItem(IGroupInfo info)
      {
         if (info != null)
         {
            ListViewItem item = GetListViewItem(info);
            if (item != null)
            {
               UpdateSubItems(item, info);
            }
         }
      }

      public void RemoveGroupItem(IGroupInfo info)
      {
         if (info != null)
         {
            ListViewItem item = GetListViewItem(info);
            if (item != null)
            {
               mListViewGroups.Items.Remove(item);
               mItemIndex.Remove(item);
            }
            // This runs even when no row was found, so a stale index entry for the group is still
            // dropped.
            mInfoIndex.Remove(info);
         }
      }

      public void CreateGroupItem(IGroupInfo info)
      {
         // Groups that are already indexed are ignored, which keeps one row per group.
         if (info != null && !mInfoIndex.ContainsKey(info))
         {
            ListViewItem item = CreateListViewItem(info);
         }
      }

      private void PopulateListView()
      {
         // Does nothing until both the list view and the editor are attached.
         if (null != mListViewGroups && null != mGroupsEditor)
         {
            // Both indexes are cleared before the rows are rebuilt, so afterwards they describe
            // exactly the new rows.
            mItemIndex.Clear();
            mInfoIndex.Clear();
            
            // BeginUpdate and EndUpdate suppress redraws while every row is recreated.
            mListViewGroups.BeginUpdate();
            ICollection groups = mGroupsEditor.GetGroups();
            
            mListViewGroups.RemoveItems(false);

            foreach (IGroupInfo info in groups)
            {
               ListViewItem item = CreateListViewItem(info);
            }
            mListViewGroups.EndUpdate();
         }
      }

      private void CreateIndexRecord(IGroupInfo info, ListViewItem item)
      {
         mItemIndex[item] = info;
         mInfoIndex[info] = item;
      }

      private ListViewItem CreateListViewItem(IGroupInfo info)
      {
         // A new ListViewItem has one sub-item (index 0, the item text). Adding one more makes
         // index 1 available, so UpdateSubItems can write both the ID and the name by index.
         ListViewItem item = new ListViewItem();
         mListViewGroups.SetItemTag(item, info);
         item.SubItems.Add("");
         UpdateSubItems(item, info);
         CreateIndexRecord(info, item);
         mListViewGroups.Items.Add(item);
         return item;
      }

      private void SetSubItemText(ListViewItem item, int subItem, string text)
      {
         // The index must already exist in SubItems, or the indexer throws.
         ListViewItem.ListViewSubItem lvsi = item.SubItems[subItem];
         lvsi.Text = text;
      }

      private void UpdateSubItems(ListViewItem lvi, IGroupInfo groupInfo)
      {
         // Column 0 shows the group ID as text and column 1 shows the group name.
         string id = groupInfo.GroupID.ToString();
         SetSubItemText(lvi, 0, id);
         SetSubItemText(lvi, 1, groupInfo.GroupName);
      }
      
      private void PopulateUsersColumn()
      {
      }

      private ListViewItem GetListViewItem(IGroupInfo info)
      {
         ListViewItem item = (ListViewItem) mInfoIndex[info];
         return item;
      }

      private void PopulateUsersSubitem(ListViewItem lvi)
      {
         IGroupInfo info    = mListViewGroups.GetItemTag(lvi) as IGroupInfo;
         System.Collections.Specialized.StringCollection sc = info.Users;
         StringBuilder     sb      = new StringBuilder();
         int count = 0;
         string delimiter =  ", ";   
         foreach(string str in sc)
         { 
            if (count > 0)
            {
               sb.Append(delimiter);
            }            
            sb.Append(str);
            count++;            
         }            
         SetSubItemText(lvi, USERS_COLUMN_INDEX, sb.ToString());
      }

      private void mListViewGroups_SelectedIndexChanged(object sender, System.EventArgs e)
      {
      }
   }
}
