/*
 * Shows groups in a filterable list view and lets the user add, edit and remove groups and the
 * users assigned to them. The constructor builds the designer controls and hands the list view to
 * a ListViewGroupsLogic helper. It then sets up filtering over both columns and hooks the list
 * view's command events. A groups editor and a users editor must be attached before any command
 * runs, since the add, edit and remove paths call through them without null checks. Membership
 * changes made here are announced through MembershipChanged, and OnGroupChanged lets outside code
 * refresh one group's item.
 */
using System;
using VpxClientCommon;
using VpxClientCommon.Util;
using System.Collections;
using System.Collections.Generic;
using VpxClient.Common.Util;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using System.Collections.Specialized;

namespace VpxClient.Host.UsersGroups.Forms
{
   /// <summary>
   /// Derives from ViewData, whose CreateFilterControl it uses and whose GetCurrSelectionObject and
   /// DoRemove it overrides.
   /// </summary>
   public class UserControlGroups : ViewData
   {
      /// <summary>
      /// Raised by the edit and remove paths once for each user whose assign or unassign call
      /// returned without throwing.
      /// </summary>
      public event EventHandler MembershipChanged;

      /// <summary>
      /// Set once by AttachGroupsEditor and null until then; every group command calls through it.
      /// </summary>
      private IGroupsEditor mGroupsEditor;
      /// <summary>
      /// Used only by GetAllUsers to fill the edit dialog's list of users.
      /// </summary>
      private IUsersEditor mUsersEditor;
      /// <summary>
      /// Creates, updates, removes and selects list items for mListViewGroups; it is created with
      /// the field so the constructor can attach the list view to it.
      /// </summary>
      private ListViewGroupsLogic mListViewGroupsLogic = new ListViewGroupsLogic();

      /// <summary>
      /// The first column uses the header style and the second the subitem style; PrepareFilter
      /// makes both of them filter columns.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx2;
      private ListViewGroups mListViewGroups;
      /// <summary>
      /// No shown code assigns this, so Dispose only disposes it when it is non-null.
      /// </summary>
      private System.ComponentModel.Container components;

      public UserControlGroups()
      {
         // This call is required by the Windows Form Designer.
         this.InitializeComponent();
         // Single selection matches the edit and remove actions, which act on one selected group.
         mListViewGroups.MultiSelect = false;

         // Attach list view logic class
         mListViewGroupsLogic.AttachListView(this.mListViewGroups);
         // HookListViewEvents removes this subscription before adding its own, so the Populate
         // handler ends up attached once.
         this.mListViewGroups.Populate += new System.EventHandler(this.mListViewGroups_Populate);

         // The filter needs the designer columns, so it is set up after InitializeComponent.
         PrepareFilter();
         HookListViewEvents();
      }

      /// <summary>
      /// Passes straight through to the list view's Loading flag and keeps no state of its own.
      /// </summary>
      public bool Loading
      {
         get { return this.mListViewGroups.Loading; }
         set { this.mListViewGroups.Loading = value; }
      }

      private void PrepareFilter()
      {
         // A new collection is built for the filter, separate from the designer's ColumnsEx list.
         EvteTo.CustomControls.ColumnHeaderCollection columns = new ColumnHeaderCollection();

         columns.Add(this.columnHeaderEx1);
         columns.Add(this.columnHeaderEx2);

         mListViewGroups.DefaultFilterColumns = columns;
         // Filtered items are cached, and filtering covers both columns.
         mListViewGroups.CacheFilteredItems = true;

         // Runs last, once the list view's filter columns and caching are already set.
         base.CreateFilterControl(mListViewGroups);
      }

      public EvteTo.CustomControls.ListViewEx GetListViewGroups()
      {
         // Returns the list view that the constructor handed to the helper through AttachListView.
         return mListViewGroupsLogic.GetListView();
      }

      public void AttachGroupsEditor(IGroupsEditor groupsEditor)
      {
         // Each editor may be attached only once and must not be null.
         VpxDebug.Assert(null == mGroupsEditor);
         VpxDebug.Assert(null != groupsEditor);
         mGroupsEditor = groupsEditor;
         // The list helper gets the same editor, so both act on one source of groups.
         mListViewGroupsLogic.AttachGroupsEditor(groupsEditor);
         // The privilege is read once, at attach time, for the list view.
         mListViewGroups.ManagePrivilege = groupsEditor.CheckManageGroupsPrivilege();
      }

      public void AttachUsersEditor(IUsersEditor usersEditor)
      {
         VpxDebug.Assert(null == mUsersEditor);
         VpxDebug.Assert(null != usersEditor);
         mUsersEditor = usersEditor;
      }

      /// <summary>
      /// Delegates entirely to the helper; the list view's Populate event also ends up here.
      /// </summary>
      public void Populate()
      {
         mListViewGroupsLogic.Populate();
      }

      public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // Returns null while the list lacks focus, unless the caller passes ignoreFocus.
         if (ignoreFocus || mListViewGroups.Focused)
         {
            // Returns whatever the list view reports as selected.
            return mListViewGroups.GetSelection();
         }
         return null;
      }

      public override bool DoRemove()
      {
         try
         {
            RemoveSelectedGroup();
         }
         catch (Exception exc)
         {
            // Unlike the command handlers, this shows the exception without a command-specific
            // caption.
            Dialogs.ShowException(exc);
            // False is returned only when an exception escapes. A cancelled or refused removal
            // still returns true.
            return false;
         }
         return true;
      }

      public IGroupInfo GetSelectedGroup()
      {
         // RemoveSelectedGroup treats a null result as nothing selected.
         return mListViewGroupsLogic.GetSelectedGroup();
      }

      private List<IUserInfo> GetAllUsers()
      {
         // Copies the editor's users into a new list for the dialog; an empty source gives an
         // empty list.
         List<IUserInfo> users = new List<IUserInfo>();
         foreach (IUserInfo userInfo in mUsersEditor.GetUsers())
         {
            users.Add(userInfo);
         }
         return users;
      }

      public void EditSelectedGroup()
      {
         IGroupInfo info = GetSelectedGroup();
         // The third argument is true here and false in AddNewGroup.
         using (FormEditGroup formEditGroup = new FormEditGroup(info, GetAllUsers(), true))
         {
            // The privilege is read again each time the dialog opens, so it reflects the current
            // state.
            formEditGroup.ManagePrivilege = mGroupsEditor.CheckManageGroupsPrivilege();
            formEditGroup.ShowDialog();
            // The form's own DialogResult is checked after ShowDialog returns.
            if (DialogResult.OK == formEditGroup.DialogResult)
            {
               // Removals are applied before additions. Each change is sent and announced on its
               // own, so if one call throws, earlier changes stay applied and announced, later
               // ones are skipped, and the command handler shows the exception.
               foreach (string removedUser in formEditGroup.UsersToRemove)
               {
                  // Example: if the dialog removed user a and added user b, the order is unassign
                  // a, event for a, assign b, event for b.
                  mGroupsEditor.UnassignUserFromGroup(removedUser, info.GroupName);
                  FireMembershipChanged(info, removedUser);
               }

               foreach (string addedUser in formEditGroup.UsersToAdd)
               {
                  mGroupsEditor.AssignUserToGroup(addedUser, info.GroupName);
                  FireMembershipChanged(info, addedUser);
               }

               // Avoid cache optimization when getting list of users
               info.IsDirty = true;
            }
         }
         // The list item is refreshed even when the dialog was cancelled.
         mListViewGroupsLogic.UpdateGroupItem(info);
      }

      /// <summary>
      /// Subscribes the four list view commands; the constructor calls it once after PrepareFilter.
      /// </summary>
      private void HookListViewEvents()
      {
         // Detaching first keeps repeated calls from adding duplicate handlers, because removing a
         // handler that is not attached does nothing.
         UnhookListViewEvents();
         mListViewGroups.Populate += new EventHandler(mListViewGroups_Populate);
         mListViewGroups.CommandAdd += new EventHandler(mListViewGroups_CommandAdd);
         mListViewGroups.CommandEdit += new EventHandler(mListViewGroups_CommandEdit);
         mListViewGroups.CommandRemove += new EventHandler(mListViewGroups_CommandRemove);
      }

      private void UnhookListViewEvents()
      {
         // Removal matches delegates by target and method, so these fresh delegates detach the
         // ones added earlier.
         mListViewGroups.Populate -= new EventHandler(mListViewGroups_Populate);
         mListViewGroups.CommandAdd -= new EventHandler(mListViewGroups_CommandAdd);
         mListViewGroups.CommandEdit -= new EventHandler(mListViewGroups_CommandEdit);
         mListViewGroups.CommandRemove -= new EventHandler(mListViewGroups_CommandRemove);
      }

      /// <summary>
      /// A missing selection returns silently. A built-in group is refused. The group is then
      /// confirmed, emptied of members, removed on the server and finally removed from the list.
      /// </summary>
      public void RemoveSelectedGroup()
      {
         IGroupInfo info = GetSelectedGroup();
         if (null == info)
         {
            return;
         }
         // Built-in groups are refused before any confirmation prompt, so no server call is made
         // for them.
         if (info.IsPreconfigured)
         {
            Dialogs.ShowWarning(Resource.GetString("Forms.UserControlGroups.CannotRemovePreConfigured"),
                                Resource.GetString("Forms.UserControlGroups.RemoveGroupSmall"),
                                MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            return;
         }
         string text = String.Format(Resource.GetString("Forms.UserControlGroups.DoRemoveGroup"), info.GroupName);
         if (DialogResult.Yes == Dialogs.ShowYesNoQs(text, Resource.GetString("Forms.UserControlGroups.RemoveGroupSmall")))
         {
            // The group is removed only if emptying its members reported success; otherwise the
            // group stays in place and the error message names it.
            if (PrepareGroupForRemove(info))
            {
               mGroupsEditor.RemoveGroup(info);
               // The list item goes only after RemoveGroup returns; if it throws, the item stays
               // and the exception reaches the caller.
               mListViewGroupsLogic.RemoveGroupItem(info);
            }
            else
            {
               Dialogs.ShowError(String.Format(Resource.GetString("Forms.UserControlGroups.NonEmptyGroup"), info.GroupName),
                                       Resource.GetString("Forms.UserControlGroups.RemoveGroup"));
            }
         }
      }

      /// <summary>
      /// A group with no users returns true without any prompt. Example: with three members where
      /// the second unassign throws, the first and third are unassigned, two events fire, and the
      /// result is false.
      /// </summary>
      private bool PrepareGroupForRemove(IGroupInfo info)
      {
         // Members are unassigned one at a time. A failure for one user is swallowed and the loop
         // goes on, so the remaining users are still tried and the method returns false.
         StringCollection users = info.Users;
         bool result = true;
         // The count is checked first, so the question is asked only for groups that have members.
         if (users.Count > 0 && DialogResult.Yes ==
             Dialogs.ShowYesNoQs(Resource.GetString("Forms.UserControlGroups.GroupIncludesUsers"),
                                  Resource.GetString("Forms.UserControlGroups.RemoveGroupSmall")))
         {
            foreach (string user in users)
            {
               try
               {
                  mGroupsEditor.UnassignUserFromGroup(user, info.GroupName);
                  // The membership event fires only after the server call for that user succeeded.
                  FireMembershipChanged(info, user);
               }
               catch (Exception e)
               {
                  VpxClient.Common.Util.Helper.ConsumeException(e);
                  result = false;
               }
            }
         }
         else if (users.Count > 0)
         {
            // The user declined to unassign the members, so the group is reported as non-empty and
            // kept.
            result = false;
         }
         return result;
      }

      public void AddNewGroup()
      {
         // Id zero and empty names form a blank group for the dialog to fill in. CreateGroup
         // returns the group as created, and that replaces this object.
         IGroupInfo info = new GroupInfo(0, String.Empty, String.Empty, null);
         using (FormEditGroup formEditGroup = new FormEditGroup(info, GetAllUsers(), false))
         {
            formEditGroup.ShowDialog();
            if (DialogResult.OK == formEditGroup.DialogResult)
            {
               // The second argument is passed as null, and the returned object replaces the blank
               // group for the rest of the method.
               info = mGroupsEditor.CreateGroup(info, null);
               // A null result means no group was created, and returning here also skips the
               // refresh at the end.
               if (null == info)
               {
                  return;
               }
               // The item is created and selected before members are assigned, so the group
               // appears even if every assignment fails.
               mListViewGroupsLogic.CreateGroupItem(info);
               mListViewGroupsLogic.SetSelectedGroup(info);
               // Each failed assignment is reported on its own and does not stop the others. No
               // membership events are raised for a new group.
               foreach (string addedUser in formEditGroup.UsersToAdd)
               {
                  try
                  {
                     // The group name used here comes from the object that CreateGroup returned.
                     mGroupsEditor.AssignUserToGroup(addedUser, info.GroupName);
                  }
                  catch (Exception exc)
                  {
                     Dialogs.ShowException(exc, Resource.GetString("Forms.UserControlGroups.AssignUserGroup"));
                  }
               }
            }
         }
         // The refresh runs after the assignments so the new item shows its members.
         mListViewGroupsLogic.UpdateGroupItem(info);
         mListViewGroupsLogic.SetSelectedGroup(info);
      }
      protected override void Dispose(bool disposing)
      {
         // Disposes the component container only on an explicit dispose, then lets the base class
         // release the rest.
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
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlGroups));
         this.mListViewGroups = new VpxClient.Host.UsersGroups.Forms.ListViewGroups();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewGroups
         // 
         this.mListViewGroups.AccessibleDescription = resources.GetString("mListViewGroups.AccessibleDescription");
         this.mListViewGroups.AccessibleName = resources.GetString("mListViewGroups.AccessibleName");
         this.mListViewGroups.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListViewGroups.Alignment")));
         this.mListViewGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListViewGroups.Anchor")));
         this.mListViewGroups.AntiAliasedText = false;
         this.mListViewGroups.AutoResizeVertical = false;
         this.mListViewGroups.AutoSize = false;
         this.mListViewGroups.BackColor = System.Drawing.Color.White;
         this.mListViewGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListViewGroups.BackgroundImage")));
         this.mListViewGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewGroups.CacheFilteredItems = false;
         this.mListViewGroups.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mListViewGroups.CenterDraw = true;
         this.mListViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.columnHeaderEx1,
                                                                                          this.columnHeaderEx2});
         this.mListViewGroups.ColumnsEx.Add(this.columnHeaderEx1);
         this.mListViewGroups.ColumnsEx.Add(this.columnHeaderEx2);
         this.mListViewGroups.DefaultFilterColumns = null;
         this.mListViewGroups.DefaultShowFiltering = false;
         this.mListViewGroups.DesignProp = true;
         this.mListViewGroups.DisplayMessage = "";
         this.mListViewGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListViewGroups.Dock")));
         this.mListViewGroups.DoubleBuffer = true;
         this.mListViewGroups.DrawGrid = false;
         this.mListViewGroups.EnableContextMenu = true;
         this.mListViewGroups.Enabled = ((bool)(resources.GetObject("mListViewGroups.Enabled")));
         this.mListViewGroups.EnableDelete = false;
         this.mListViewGroups.EnableDrag = true;
         this.mListViewGroups.EnableRename = true;
         this.mListViewGroups.EnableSetRedraw = true;
         this.mListViewGroups.EnableSubitemSelection = false;
         this.mListViewGroups.EndDrag = false;
         this.mListViewGroups.EndTrack = false;
         this.mListViewGroups.EscapeEdit = false;
         this.mListViewGroups.Filtered = false;
         this.mListViewGroups.Font = ((System.Drawing.Font)(resources.GetObject("mListViewGroups.Font")));
         this.mListViewGroups.FullRowSelect = true;
         this.mListViewGroups.HeaderColumnsWidthProp = "";
         this.mListViewGroups.HeaderControlHeight = 17;
         this.mListViewGroups.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.VS2005;
         this.mListViewGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewGroups.ImeMode")));
         this.mListViewGroups.InsertItems = false;
         this.mListViewGroups.IntegralHeight = false;
         this.mListViewGroups.ItemHeight = 17;
         this.mListViewGroups.LabelWrap = ((bool)(resources.GetObject("mListViewGroups.LabelWrap")));
         this.mListViewGroups.Loading = false;
         this.mListViewGroups.Location = ((System.Drawing.Point)(resources.GetObject("mListViewGroups.Location")));
         this.mListViewGroups.Name = "mListViewGroups";
         this.mListViewGroups.OwnerDraw = false;
         this.mListViewGroups.Path = "";
         this.mListViewGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListViewGroups.RightToLeft")));
         this.mListViewGroups.SavePropWhenDestroyed = false;
         this.mListViewGroups.SavePropWhenModified = true;
         this.mListViewGroups.Size = ((System.Drawing.Size)(resources.GetObject("mListViewGroups.Size")));
         this.mListViewGroups.SortedColumnProp = "";
         this.mListViewGroups.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mListViewGroups.SubitemSelectionIndex = -1;
         this.mListViewGroups.TabIndex = ((int)(resources.GetObject("mListViewGroups.TabIndex")));
         this.mListViewGroups.Text = resources.GetString("mListViewGroups.Text");
         this.mListViewGroups.UseHeaderFont = true;
         this.mListViewGroups.View = System.Windows.Forms.View.Details;
         this.mListViewGroups.Visible = ((bool)(resources.GetObject("mListViewGroups.Visible")));
         this.mListViewGroups.DoubleClick += new System.EventHandler(this.mListViewGroups_DoubleClick);
         this.mListViewGroups.SelectedIndexChanged += new System.EventHandler(this.mListViewGroups_SelectedIndexChanged);
         // 
         // columnHeaderEx1
         // 
         this.columnHeaderEx1.AllowDuplicateText = true;
         this.columnHeaderEx1.AntiAliasedText = false;
         this.columnHeaderEx1.CanDrag = true;
         this.columnHeaderEx1.CanEdit = false;
         this.columnHeaderEx1.CanResize = true;
         this.columnHeaderEx1.CanSort = true;
         this.columnHeaderEx1.ColumnImage = null;
         this.columnHeaderEx1.ColumnImageCount = 1;
         this.columnHeaderEx1.ColumnImageCountEx = 1;
         this.columnHeaderEx1.ColumnImageEx = null;
         this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Header;
         this.columnHeaderEx1.Custom = false;
         this.columnHeaderEx1.Disabled = false;
         this.columnHeaderEx1.HeaderImage = null;
         this.columnHeaderEx1.Hidden = false;
         this.columnHeaderEx1.ImageOffset = 4;
         this.columnHeaderEx1.IntegralHeight = false;
         this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx1.LinkLabel = false;
         this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx1.Tag = null;
         this.columnHeaderEx1.Text = resources.GetString("columnHeaderEx1.Text");
         this.columnHeaderEx1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderEx1.TextAlign")));
         this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.RW;
         this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ValidateValue = false;
         this.columnHeaderEx1.Width = ((int)(resources.GetObject("columnHeaderEx1.Width")));
         this.columnHeaderEx1.WidthEx = 81;
         // 
         // columnHeaderEx2
         // 
         this.columnHeaderEx2.AllowDuplicateText = true;
         this.columnHeaderEx2.AntiAliasedText = false;
         this.columnHeaderEx2.CanDrag = true;
         this.columnHeaderEx2.CanEdit = false;
         this.columnHeaderEx2.CanResize = true;
         this.columnHeaderEx2.CanSort = true;
         this.columnHeaderEx2.ColumnImage = null;
         this.columnHeaderEx2.ColumnImageCount = 1;
         this.columnHeaderEx2.ColumnImageCountEx = 1;
         this.columnHeaderEx2.ColumnImageEx = null;
         this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SubItem;
         this.columnHeaderEx2.Custom = false;
         this.columnHeaderEx2.Disabled = false;
         this.columnHeaderEx2.HeaderImage = null;
         this.columnHeaderEx2.Hidden = false;
         this.columnHeaderEx2.ImageOffset = 4;
         this.columnHeaderEx2.IntegralHeight = false;
         this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx2.LinkLabel = false;
         this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx2.Tag = null;
         this.columnHeaderEx2.Text = resources.GetString("columnHeaderEx2.Text");
         this.columnHeaderEx2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderEx2.TextAlign")));
         this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.RW;
         this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ValidateValue = false;
         this.columnHeaderEx2.Width = ((int)(resources.GetObject("columnHeaderEx2.Width")));
         this.columnHeaderEx2.WidthEx = 60;
         // 
         // UserControlGroups
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mListViewGroups);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "UserControlGroups";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);
      }
      #endregion

      private void mListViewGroups_Populate(object sender, EventArgs e)
      {
         // Reloads the list through the helper whenever the list view asks for a repopulate.
         this.Populate();
      }

      private void mListViewGroups_CommandAdd(object sender, EventArgs e)
      {
         // Each command handler keeps exceptions from reaching the list view and shows them with a
         // caption specific to the command.
         try
         {
            AddNewGroup();
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc, Resource.GetString("UsersGroups.GroupsEditor.CreateGroupError"));
         }
      }

      private void mListViewGroups_CommandEdit(object sender, EventArgs e)
      {
         try
         {
            EditSelectedGroup();
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc, Resource.GetString("UsersGroups.GroupsEditor.EditGroupError"));
         }
      }

      private void mListViewGroups_CommandRemove(object sender, EventArgs e)
      {
         try
         {
            RemoveSelectedGroup();
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc, Resource.GetString("UsersGroups.GroupsEditor.RemoveGroupError"));
         }
      }

      private void FireMembershipChanged(IGroupInfo info, string user)
      {
         // Invoked only when at least one listener is attached, so raising the event with none
         // attached does nothing.
         if (MembershipChanged != null)
         {
            // Listeners receive the user name as the sender, not this control, and the group info
            // is not passed on.
            MembershipChanged(user, EventArgs.Empty);
         }
      }

      /// <summary>
      /// The signature matches EventHandler, so this method can be subscribed directly to another
      /// component's group-changed event.
      /// </summary>
      public void OnGroupChanged(object group, EventArgs args)
      {
         // The sender is expected to be a group name. Names the editor does not find are ignored.
         VpxDebug.Assert(group is string);

         // The string is looked up in the groups editor rather than in the list items.
         IGroupInfo info = mGroupsEditor.FindGroupInfo(group as string);
         if (null != info)
         {
            // Marking the group dirty makes the next read fetch its users again instead of using
            // cached data.
            info.IsDirty = true;
            mListViewGroupsLogic.UpdateGroupItem(info);
         }
      }

      /// <summary>
      /// Wired in InitializeComponent, but its body is empty.
      /// </summary>
      private void mListViewGroups_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void mListViewGroups_DoubleClick(object sender, EventArgs e)
      {
         // Called directly, so exceptions here do not pass through the try block in
         // mListViewGroups_CommandEdit.
         EditSelectedGroup();
      }
   }
}
