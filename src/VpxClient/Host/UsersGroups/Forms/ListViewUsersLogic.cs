/*
 * Keeps a ListViewEx of users in step with the users supplied by an IUsersEditor. Callers attach
 * the list view and the editor once each, call Populate to rebuild all rows from the editor, and
 * then use AddUserInfo, UpdateUserRecord and RemoveUserInfo for single changes. Two hashtables map
 * rows to user info and login names to rows, so a user is identified by LoginName rather than by
 * object identity. Each row also carries its user info as the item tag, which GetSelectedUserInfo
 * reads back.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using EvteTo.CustomControls;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class ListViewUsersLogic
   {
      readonly Hashtable mItemIndex     = new Hashtable();
      /// <summary>
      /// Keyed by LoginName, so there is at most one row per login name, because Hashtable.Add
      /// throws ArgumentException on a repeated key.
      /// </summary>
      readonly Hashtable mInfoIndex     = new Hashtable();
      private ListViewEx mListViewUsers = null;
      private IUsersEditor mUsersEditor = null;

      public ListViewUsersLogic()
      {
      }

      public ListViewEx GetListViewUsers()
      {
         return mListViewUsers;
      }

      public void AttachListView(ListViewEx listViewUsers)
      {
         VpxDebug.Assert(null == mListViewUsers);
         VpxDebug.Assert(!(null == listViewUsers));

         mListViewUsers = listViewUsers;
         mListViewUsers.SelectedIndexChanged += 
            new System.EventHandler(this.mListViewUsers_SelectedIndexChanged);
      }

      public void AttachUsersEditor(IUsersEditor usersEditor)
      {
         VpxDebug.Assert(null == mUsersEditor);
         VpxDebug.Assert(!(null == usersEditor));

         mUsersEditor = usersEditor;
      }

      public void Populate()
      {
         if (null != mListViewUsers && null != mUsersEditor)
         {
            PopulateListView();
         }
      }

      public IUserInfo GetSelectedUserInfo()
      {
         if (0 < mListViewUsers.SelectedItems.Count)
         {
            ListViewItem selectedItem = mListViewUsers.SelectedItems[0];
            // The item's Tag holds an ItemInfo wrapper whose own Tag is the user info; any other
            // Tag yields null.
            EvteTo.CustomControls.ItemInfo item = selectedItem.Tag as ItemInfo;
            if(item != null)
            {
               IUserInfo userInfo = item.Tag as IUserInfo;
               return userInfo;
            }
         }

         return null;
      }

      private void PopulateListView()
      {
         if (null != mListViewUsers)
         {            
            // GetUsers is called before the old rows are removed.
            ICollection userInfos = mUsersEditor.GetUsers();

            mListViewUsers.BeginUpdate();
               mListViewUsers.RemoveItems(false);

               mItemIndex.Clear();
               mInfoIndex.Clear();

               foreach (IUserInfo userInfo in userInfos)
               {
                  CreateListViewItem(userInfo);
               }
            mListViewUsers.EndUpdate();
         }   
      }

      /// <summary>
      /// DoEvents runs before each row so the window keeps handling messages during the loop. An
      /// exception for one row is shown in a dialog, and the loop moves on to the next row.
      /// </summary>
      private void PopulateGroupsColumn(int index)
      {
         foreach (ListViewItem lvi in mListViewUsers.Items)
         {            
            Application.DoEvents();
            try
            {         
               UpdateGroupList(lvi);   
            }
            catch(Exception e)
            {
               VpxClientCommon.Util.Dialogs.ShowException(e, e.Source);
            }
         }    
      }

      private void UpdateGroupList(ListViewItem lvi)
      {
         IUserInfo userInfo = mListViewUsers.GetItemTag(lvi) as IUserInfo;
      }

      public void AddUserInfo(IUserInfo userInfo)
      {
         // Users whose login name is already indexed are skipped, so adding the same user twice
         // leaves a single row.
         if (false == mInfoIndex.ContainsKey(userInfo.LoginName))
         {
            mListViewUsers.BeginUpdate();

            // The try/finally makes EndUpdate run, so drawing resumes even if building the row
            // throws.
            try
            {
               ListViewItem lvi = CreateListViewItem(userInfo);
               UpdateGroupList(lvi);
               mListViewUsers.SelectedItems.Clear();
               lvi.Selected = true;
               mListViewUsers.EnsureVisible(lvi.Index);
            }
            finally
            {
               mListViewUsers.EndUpdate();
            }
         }
      }

      public void RemoveUserInfo(IUserInfo userInfo)
      {
         if (mInfoIndex.ContainsKey(userInfo.LoginName))
         {
            ListViewItem  lvi = mInfoIndex[userInfo.LoginName] as ListViewItem;
            
            // Both indexes are cleaned up before the row is removed from the control.
            mInfoIndex.Remove(userInfo.LoginName);
            if (mItemIndex.ContainsKey(lvi))
            {
               mItemIndex.Remove(lvi);
            }
            
            if (null != lvi)
            {
               this.mListViewUsers.Items.Remove(lvi);
            }
         }
      }

      private ListViewItem CreateListViewItem(IUserInfo userInfo)
      {
         ListViewItem lvi = new ListViewItem();
         mListViewUsers.SetItemTag(lvi, userInfo);

         // A new item starts with one sub-item; two more give indices 0 to 2 for the ID, login
         // name and full name.
         lvi.SubItems.Add("");
         lvi.SubItems.Add("");
         
         // The indexes are filled before the row is added to the control, so a repeated login name
         // throws here, before any row appears.
         mItemIndex.Add(lvi, userInfo);
         mInfoIndex.Add(userInfo.LoginName, lvi);

         UpdateSubItems(lvi, userInfo);

         mListViewUsers.Items.Add(lvi);
         
         return lvi;
      }

      private void UpdateSubItems(ListViewItem lvi, IUserInfo userInfo)
      {
         // A missing UserID is shown as "0"; for example, a UserID of 42 gives the text "42".
         uint userID = 0; 
         if(userInfo.UserID != null)
            userID = (uint)userInfo.UserID;
         string id = userID.ToString();

         SetSubItemText(lvi, 0, id);
         SetSubItemText(lvi, 1, userInfo.LoginName);
         SetSubItemText(lvi, 2, userInfo.FullName);
      }

      private void SetSubItemText(ListViewItem item, int subItem, string text)
      {
         ListViewItem.ListViewSubItem lvsi = item.SubItems[subItem];
         lvsi.Text = text;
      }

      public void UpdateUserRecord(IUserInfo userInfo)
      {
         // The row is found by login name, so a user info whose LoginName differs from the indexed
         // one is not matched and nothing changes.
         if (mInfoIndex.ContainsKey(userInfo.LoginName))
         {
            ListViewItem  lvi = (ListViewItem) mInfoIndex[userInfo.LoginName];
            mItemIndex[lvi] = userInfo;
            mListViewUsers.SetItemTag(lvi, userInfo);            
            UpdateSubItems(lvi, userInfo);
            UpdateGroupList(lvi);
            // Only this row's rectangle is redrawn, not the whole list.
            mListViewUsers.Invalidate(lvi.Bounds);
         }
      }

      private void mListViewUsers_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // SelectedIndexChanged also fires when the selection is cleared, so this handler acts
         // only when a row is selected.
         if (mListViewUsers.SelectedItems.Count > 0)
         {
            ListViewItem lvi = mListViewUsers.SelectedItems[0];
            UpdateGroupList(lvi);
         }
      }
   }
}
