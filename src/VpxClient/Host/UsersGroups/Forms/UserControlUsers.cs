/*
 * Shows a single-selection, filterable list of users and turns its add, edit and remove commands
 * into calls on an attached users editor. Each change is then mirrored in the list through the
 * list logic object. The users editor must be attached before any command runs, and the groups
 * editor before add or edit, because the edit dialog is given the group list. After a create or
 * update, the group changes picked in the dialog are committed one group at a time, and each
 * change raises MembershipChanged with the group name as sender. Errors from the command handlers
 * are shown in dialogs rather than passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using VpxClient.Common.Localization;
using Dialogs = VpxClientCommon.Util.Dialogs;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class UserControlUsers : VpxClientCommon.ViewData
   {
      /// <summary>
      /// When a user is added to a group, the event is contained within the UserControlUsers object.
      /// However, the removal of a user is handled in the UserControlGroups object.
      /// This event then becomes the conduit between the two objects in hooking up the membership changed event
      /// in both directions.
      /// </summary>
      public event EventHandler MembershipChanged;

      /// <summary>
      /// Every row change in this control (populate, add, update, remove) goes through this object
      /// rather than through the list view itself.
      /// </summary>
      private ListViewUsersLogic mListViewUsersLogic = new ListViewUsersLogic();

      public UserControlUsers()
      {
         // Required for Windows.Forms Class Composition Designer support
         InitializeComponent();

         // Users list supports only single selection
         mListViewUsers.MultiSelect = false;

         // The logic object must be bound to the list before any Populate or command handler can
         // run, since each of them works through it.
         mListViewUsersLogic.AttachListView(this.mListViewUsers);

         PrepareFilter();
         HookListViewEvents();
      }

      public bool Loading
      {
         set { this.mListViewUsers.Loading = value; }
         get { return this.mListViewUsers.Loading; }
      }

      /// <summary>
      /// Limits filtering to the UID and login columns, leaving the full-name column out. This
      /// overrides the null DefaultFilterColumns set in InitializeComponent, and it turns on
      /// caching of filtered items before the filter control is created.
      /// </summary>
      private void PrepareFilter()
      {
         EvteTo.CustomControls.ColumnHeaderCollection columns = new EvteTo.CustomControls.ColumnHeaderCollection();
         
         columns.Add(this.columnHeaderExUID);
         columns.Add(this.columnHeaderExUser);
         this.mListViewUsers.DefaultFilterColumns = columns;

         this.mListViewUsers.CacheFilteredItems = true;

         this.CreateFilterControl(this.mListViewUsers);
      }

      /// <summary>
      /// Exposes the inner list typed as its base list class.
      /// </summary>
      public VpxClientCommon.ListViewData GetListViewUsers()
      {
         return mListViewUsers;
      }

      void HookListViewEvents()
      {
         // Unhooking first means repeated calls leave one subscription per handler, because
         // removing a new delegate for the same method removes the earlier one.
         UnhookListViewEvents();

         this.mListViewUsers.Populate += new EventHandler(mListViewUsers_Populate);
         this.mListViewUsers.CommandAdd += new EventHandler(mListViewUsers_CommandAdd);
         this.mListViewUsers.CommandEdit += new EventHandler(mListViewUsers_CommandEdit);
         this.mListViewUsers.CommandRemove += new EventHandler(mListViewUsers_CommandRemove);
      }

      void UnhookListViewEvents()
      {
         this.mListViewUsers.Populate -= new EventHandler(mListViewUsers_Populate);
         this.mListViewUsers.CommandAdd -= new EventHandler(mListViewUsers_CommandAdd);
         this.mListViewUsers.CommandEdit -= new EventHandler(mListViewUsers_CommandEdit);
         this.mListViewUsers.CommandRemove -= new EventHandler(mListViewUsers_CommandRemove);
      }      

      /// <summary>
      /// Must be called once with a non-null editor before any command or OnUserChanged runs, since
      /// those use mUsersEditor directly. The assertions catch a second call or a null editor only
      /// in debug builds. The editor also decides whether the list offers its manage commands.
      /// </summary>
      public void AttachUsersEditor(IUsersEditor usersEditor)
      {
         VpxDebug.Assert(null == mUsersEditor);
         VpxDebug.Assert(false == (null == usersEditor));
         mListViewUsersLogic.AttachUsersEditor(usersEditor);

         this.mListViewUsers.ManagePrivilege = usersEditor.CheckManageUsersPrivilege();

         mUsersEditor = usersEditor;
      }

      /// <summary>
      /// Supplies the groups shown in the user dialog; without it GroupList asserts in debug and
      /// yields an empty list.
      /// </summary>
      public void AttachGroupsEditor(IGroupsEditor groupsEditor)
      {
         VpxDebug.Assert(null == mGroupsEditor);
         VpxDebug.Assert(false == (null == groupsEditor));
         mGroupsEditor = groupsEditor;
      }

      public void Populate()
      {
         mListViewUsersLogic.Populate();
      }

      /// <summary>
      /// Returns the list's selection when the caller ignores focus or the list has focus;
      /// otherwise returns null, meaning nothing here is selected for the caller.
      /// </summary>
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         if (ignoreFocus || this.mListViewUsers.Focused)
         {
            return this.mListViewUsers.GetSelection();
         }

         return null;
      }

      /// <summary>
      /// Runs the same path as the list's remove command, which asks for confirmation and shows its
      /// own errors. False comes back only if an exception reaches this catch.
      /// </summary>
      public override bool DoRemove()
      {
         try
         {
            mListViewUsers_CommandRemove(null, null);
         }
         catch (System.Exception exception)
         {
            Dialogs.ShowException(exception);
            return false;
         }

         return true;
      }

      #region Handlers

      private void mListViewUsers_Populate(object sender, EventArgs e)
      {
         Populate();
      }

      private void mListViewUsers_CommandAdd(object sender, EventArgs e)
      {
         try
         {
            CreateUser();
         }
         catch (System.Exception exception)
         {
            Dialogs.ShowException(exception, Resource.GetString("Forms.UserControlUsers.AddUser"));
         }
      }

      private void mListViewUsers_CommandEdit(object sender, EventArgs e)
      {
         try
         {
            EditSelectedUser();
         }
         catch (System.Exception exception)
         {
            Dialogs.ShowException(exception, Resource.GetString("Forms.UserControlUsers.RemoveUser"));
         }
      }

      /// <summary>
      /// Asks for confirmation naming the login, plus the full name when one is set. On Yes the
      /// user is removed through the editor first and only then dropped from the list, so a failed
      /// removal leaves the row in place and shows the error.
      /// </summary>
      private void mListViewUsers_CommandRemove(object sender, EventArgs e)
      {
         try
         {
            IUserInfo selectedUserInfo = GetSelectedUser();
            // With no selection the command does nothing.
            if (selectedUserInfo != null)
            {
               string message = String.Empty;
               if (string.IsNullOrEmpty(selectedUserInfo.FullName))
               {
                  message = String.Format(Resource.GetString("Forms.UserControlUsers.WantToRemoveUser"), selectedUserInfo.LoginName);
               }
               else
               {
                  message = String.Format(Resource.GetString("Forms.UserControlUsers.WantToRemoveUserFullName"), selectedUserInfo.LoginName, selectedUserInfo.FullName);
               }
               if (DialogResult.Yes == Dialogs.ShowYesNoQs(message, Resource.GetString("Forms.UserControlUsers.RemoveUser")))
               {
                  mUsersEditor.RemoveUser(selectedUserInfo);
                  mListViewUsersLogic.RemoveUserInfo(selectedUserInfo);
               }
            }
         }
         catch (System.Exception exception)
         {
            Dialogs.ShowException(exception, Resource.GetString("Forms.UserControlUsers.RemoveUser"));
         }
      }
      #endregion      

      #region Implementation

      /// <summary>
      /// Null when nothing is selected or the logic object is absent.
      /// </summary>
      public IUserInfo GetSelectedUser()
      {
         return mListViewUsersLogic != null ? mListViewUsersLogic.GetSelectedUserInfo() : null;
      }

      /// <summary>
      /// Opens the edit dialog on a blank user (ID 0, empty names, no groups) with false as the
      /// third argument, where EditSelectedUser passes true. Only on OK is the user created with
      /// the dialog's password, membership committed and the row added. Invalid-argument and
      /// system-error faults both show the same username/password message.
      /// </summary>
      public void CreateUser()
      {
         IUserInfo newUserInfo = new UserInfo(0, string.Empty, string.Empty, null);

         using (FormEditUser dialogEditUser = new FormEditUser(newUserInfo, this.GroupList, false, this.mVimContext.Service))
         {
            dialogEditUser.AttachUsersEditor(mUsersEditor);
            DialogResult dr = dialogEditUser.ShowDialog();
            if (DialogResult.OK == dr)
            {
               // Commit
               try
               {
                  // The object returned by the editor replaces the blank one, so membership and
                  // the new row use what the editor created.
                  newUserInfo = mUsersEditor.CreateUser(newUserInfo, dialogEditUser.Password);
                  // Membership failures are shown per group inside CommitGroupMembership, so the
                  // new user is still added to the list after one of them.
                  CommitGroupMembership(newUserInfo, dialogEditUser.GroupsToRemove, dialogEditUser.GroupsToAdd);
                  mListViewUsersLogic.AddUserInfo(newUserInfo);
               }
               catch (Vmomi.Fault.InvalidArgument)
               {
                  Dialogs.ShowError(Resource.GetString("Forms.UserControlUsers.UsernamePassword"), Resource.GetString("Forms.UserControlUsers.CreateUser"));
               }
               catch (Vmomi.Fault.SystemError)
               {
                  Dialogs.ShowError(Resource.GetString("Forms.UserControlUsers.UsernamePassword"),
                       Resource.GetString("Forms.UserControlUsers.CreateUser"));
               }
               catch (Exception exception)
               {
                  Dialogs.ShowException(exception, Resource.GetString("Forms.UserControlUsers.CreateUser"));
               }
            }
         }
      }

      /// <summary>
      /// Refetches the selected user before editing. If the editor returns null, the row is dropped
      /// and an error shown instead of opening the dialog. The row is updated with the refetched
      /// data even when the dialog is cancelled.
      /// </summary>
      public void EditSelectedUser()
      {
         try
         {
            IUserInfo userInfo = GetSelectedUser();
            if (userInfo != null)
            {
               // Refresh the user info
               IUserInfo newUserInfo = mUsersEditor.RefetchUser(userInfo);
               if (newUserInfo == null)
               {
                  mListViewUsersLogic.RemoveUserInfo(userInfo);
                  Dialogs.ShowError(Resource.GetString("Forms.UserControlUsers.RecordDoesNotExist" ));
                  return;
               }

               // Display the edit dialog
               using (FormEditUser dialogEditUser = new FormEditUser(newUserInfo, this.GroupList, true, this.mVimContext.Service))
               {
                  dialogEditUser.AttachUsersEditor(mUsersEditor);
                  DialogResult dr = dialogEditUser.ShowDialog();
                  if (DialogResult.OK == dr)
                  {
                     // Commit
                     newUserInfo = mUsersEditor.UpdateUser(newUserInfo, dialogEditUser.Password);
                     CommitGroupMembership(newUserInfo, dialogEditUser.GroupsToRemove, dialogEditUser.GroupsToAdd);
                  }
               }
               // Update
               mListViewUsersLogic.UpdateUserRecord(newUserInfo);
            }
         }
         catch (Exception exception)
         {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// The sender must be a login name. An unknown login is ignored, and a known one has its row
      /// refreshed from the editor's data.
      /// </summary>
      public void OnUserChanged(object user, EventArgs agrs)
      {
         VpxDebug.Assert(user is String);

         string loginName = user as string;
         IUserInfo userInfo = mUsersEditor.FindUserInfo(loginName);

         if (userInfo != null)
         {
            mListViewUsersLogic.UpdateUserRecord(userInfo);
         }
      }

      private static void ShowAddOrRemoveError(Exception ex)
      {
         Dialogs.ShowException(ex, Resource.GetString("Forms.UserControlUsers.AddOrRemove"));
      }

      /// <summary>
      /// Takes a snapshot of the user's current groups, then detaches from each listed group the
      /// user is in and attaches to each listed group the user is not in. Each group is tried on
      /// its own, and a failure shows an error before moving on. Example: current {a, b}, remove
      /// {b, c}, add {a, d} gives one detach (b) and one attach (d).
      /// </summary>
      private void CommitGroupMembership(IUserInfo userInfo, IEnumerable<string> groupsToRemove, IEnumerable<string> groupsToAdd)
      {
         ICollection groupNames = userInfo.GroupNames;

         QuabeVia.Utils.Set<string> groupNamesSet = new QuabeVia.Utils.Set<string>(groupNames.Count);
         foreach (Object o in userInfo.GroupNames)
         {
            groupNamesSet.Add(o.ToString());
         }

         //
         // remove the user from any groups marked for removal
         //
         foreach (string g in groupsToRemove)
         {
            try
            {
               if (groupNamesSet.Contains(g))
               {
                  mUsersEditor.DetachGroup(userInfo, g);
                  FireMembershipChanged(userInfo, g);
               }
            }
            catch (Exception ex)
            {
               ShowAddOrRemoveError(ex);
            }
         }

         //
         // add the user to any groups to which they have been added
         // do not attempt to add the user to any group they already belong to
         // this can happen if the userInfo for the user is out of date
         //
         foreach (string g in groupsToAdd)
         {
            try
            {
               if (false == groupNamesSet.Contains(g))
               {
                  mUsersEditor.AttachGroup(userInfo, g);
                  FireMembershipChanged(userInfo, g);
               }
            }
            catch (Exception ex)
            {
               ShowAddOrRemoveError(ex);
            }
         }
      }

      /// <summary>
      /// Builds a new typed list from the groups editor on every read. Each element must be an
      /// IGroupInfo or the loop's cast throws.
      /// </summary>
      private List<IGroupInfo> GroupList
      {
         get
         {
            ICollection groups = GetGroups();
            List<IGroupInfo> list = new List<IGroupInfo>(groups.Count);

            foreach (IGroupInfo gi in groups)
            {
               list.Add(gi);
            }

            return list;
         }

      }

      /// <summary>
      /// Falls back to an empty list when no groups editor is attached, so the dialogs still open.
      /// </summary>
      private ICollection GetGroups()
      {
         if (null != this.mGroupsEditor)
         {
            return this.mGroupsEditor.GetGroups();
         }

         VpxDebug.Assert(false);
         return new ArrayList();
      }

      #endregion Implementation

      #region Deisgner
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlUsers));
         this.mListViewUsers = new VpxClient.Host.UsersGroups.Forms.ListViewUsers();
         this.columnHeaderExUID = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExUser = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewUsers
         // 
         this.mListViewUsers.AccessibleDescription = resources.GetString("mListViewUsers.AccessibleDescription");
         this.mListViewUsers.AccessibleName = resources.GetString("mListViewUsers.AccessibleName");
         this.mListViewUsers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListViewUsers.Alignment")));
         this.mListViewUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListViewUsers.Anchor")));
         this.mListViewUsers.AntiAliasedText = false;
         this.mListViewUsers.AutoResizeVertical = false;
         this.mListViewUsers.AutoSize = false;
         this.mListViewUsers.BackColor = System.Drawing.Color.White;
         this.mListViewUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListViewUsers.BackgroundImage")));
         this.mListViewUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewUsers.CacheFilteredItems = true;
         this.mListViewUsers.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewUsers.CenterDraw = true;
         this.mListViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderExUID,
            this.columnHeaderExUser,
            this.columnHeaderExName});
         this.mListViewUsers.ColumnsEx.Add(this.columnHeaderExUID);
         this.mListViewUsers.ColumnsEx.Add(this.columnHeaderExUser);
         this.mListViewUsers.ColumnsEx.Add(this.columnHeaderExName);
         this.mListViewUsers.DefaultFilterColumns = null;
         this.mListViewUsers.DefaultShowFiltering = false;
         this.mListViewUsers.DesignProp = true;
         this.mListViewUsers.DisplayMessage = "";
         this.mListViewUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListViewUsers.Dock")));
         this.mListViewUsers.DoubleBuffer = true;
         this.mListViewUsers.DrawGrid = false;
         this.mListViewUsers.EnableContextMenu = true;
         this.mListViewUsers.Enabled = ((bool)(resources.GetObject("mListViewUsers.Enabled")));
         this.mListViewUsers.EnableDelete = false;
         this.mListViewUsers.EnableDrag = true;
         this.mListViewUsers.EnableRename = true;
         this.mListViewUsers.EnableSetRedraw = true;
         this.mListViewUsers.EnableSubitemSelection = false;
         this.mListViewUsers.EndDrag = false;
         this.mListViewUsers.EndTrack = false;
         this.mListViewUsers.EscapeEdit = false;
         this.mListViewUsers.Filtered = false;
         this.mListViewUsers.Font = ((System.Drawing.Font)(resources.GetObject("mListViewUsers.Font")));
         this.mListViewUsers.FullRowSelect = true;
         this.mListViewUsers.HeaderColumnsWidthProp = "";
         this.mListViewUsers.HeaderControlHeight = 17;
         this.mListViewUsers.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.CurrentTheme;
         this.mListViewUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewUsers.ImeMode")));
         this.mListViewUsers.InsertItems = false;
         this.mListViewUsers.IntegralHeight = false;
         this.mListViewUsers.ItemHeight = 17;
         this.mListViewUsers.LabelWrap = ((bool)(resources.GetObject("mListViewUsers.LabelWrap")));
         this.mListViewUsers.Loading = false;
         this.mListViewUsers.Location = ((System.Drawing.Point)(resources.GetObject("mListViewUsers.Location")));
         this.mListViewUsers.Name = "mListViewUsers";
         this.mListViewUsers.OwnerDraw = false;
         this.mListViewUsers.Path = "";
         this.mListViewUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListViewUsers.RightToLeft")));
         this.mListViewUsers.SavePropWhenDestroyed = false;
         this.mListViewUsers.SavePropWhenModified = true;
         this.mListViewUsers.Size = ((System.Drawing.Size)(resources.GetObject("mListViewUsers.Size")));
         this.mListViewUsers.SortedColumnProp = "";
         this.mListViewUsers.SubitemSelectionIndex = -1;
         this.mListViewUsers.TabIndex = ((int)(resources.GetObject("mListViewUsers.TabIndex")));
         this.mListViewUsers.Text = resources.GetString("mListViewUsers.Text");
         this.mListViewUsers.UseHeaderFont = true;
         this.mListViewUsers.View = System.Windows.Forms.View.Details;
         this.mListViewUsers.Visible = ((bool)(resources.GetObject("mListViewUsers.Visible")));
         this.mListViewUsers.DoubleClick += new System.EventHandler(this.mListViewUsers_DoubleClick);
         // 
         // columnHeaderExUID
         // 
         this.columnHeaderExUID.AllowDuplicateText = true;
         this.columnHeaderExUID.AntiAliasedText = false;
         this.columnHeaderExUID.CanDrag = true;
         this.columnHeaderExUID.CanEdit = false;
         this.columnHeaderExUID.CanResize = true;
         this.columnHeaderExUID.CanSort = true;
         this.columnHeaderExUID.ColumnImage = null;
         this.columnHeaderExUID.ColumnImageCount = 1;
         this.columnHeaderExUID.ColumnImageCountEx = 1;
         this.columnHeaderExUID.ColumnImageEx = null;
         this.columnHeaderExUID.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.columnHeaderExUID.Custom = false;
         this.columnHeaderExUID.Disabled = false;
         this.columnHeaderExUID.HeaderImage = null;
         this.columnHeaderExUID.Hidden = false;
         this.columnHeaderExUID.ImageOffset = 4;
         this.columnHeaderExUID.IntegralHeight = false;
         this.columnHeaderExUID.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExUID.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExUID.LinkLabel = false;
         this.columnHeaderExUID.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExUID.Tag = null;
         this.columnHeaderExUID.Text = resources.GetString("columnHeaderExUID.Text");
         this.columnHeaderExUID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExUID.TextAlign")));
         this.columnHeaderExUID.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExUID.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExUID.ValidateValue = false;
         this.columnHeaderExUID.Width = ((int)(resources.GetObject("columnHeaderExUID.Width")));
         this.columnHeaderExUID.WidthEx = 60;
         // 
         // columnHeaderExUser
         // 
         this.columnHeaderExUser.AllowDuplicateText = true;
         this.columnHeaderExUser.AntiAliasedText = false;
         this.columnHeaderExUser.CanDrag = true;
         this.columnHeaderExUser.CanEdit = false;
         this.columnHeaderExUser.CanResize = true;
         this.columnHeaderExUser.CanSort = true;
         this.columnHeaderExUser.ColumnImage = null;
         this.columnHeaderExUser.ColumnImageCount = 1;
         this.columnHeaderExUser.ColumnImageCountEx = 1;
         this.columnHeaderExUser.ColumnImageEx = null;
         this.columnHeaderExUser.ColumnStyle = EvteTo.CustomControls.ColumnStyle.GreaterThanFlag;
         this.columnHeaderExUser.Custom = false;
         this.columnHeaderExUser.Disabled = false;
         this.columnHeaderExUser.HeaderImage = null;
         this.columnHeaderExUser.Hidden = false;
         this.columnHeaderExUser.ImageOffset = 4;
         this.columnHeaderExUser.IntegralHeight = false;
         this.columnHeaderExUser.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExUser.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExUser.LinkLabel = false;
         this.columnHeaderExUser.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExUser.Tag = null;
         this.columnHeaderExUser.Text = resources.GetString("columnHeaderExUser.Text");
         this.columnHeaderExUser.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExUser.TextAlign")));
         this.columnHeaderExUser.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExUser.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExUser.ValidateValue = false;
         this.columnHeaderExUser.Width = ((int)(resources.GetObject("columnHeaderExUser.Width")));
         this.columnHeaderExUser.WidthEx = 107;
         // 
         // columnHeaderExName
         // 
         this.columnHeaderExName.AllowDuplicateText = true;
         this.columnHeaderExName.AntiAliasedText = false;
         this.columnHeaderExName.CanDrag = true;
         this.columnHeaderExName.CanEdit = false;
         this.columnHeaderExName.CanResize = true;
         this.columnHeaderExName.CanSort = true;
         this.columnHeaderExName.ColumnImage = null;
         this.columnHeaderExName.ColumnImageCount = 1;
         this.columnHeaderExName.ColumnImageCountEx = 1;
         this.columnHeaderExName.ColumnImageEx = null;
         this.columnHeaderExName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.GreaterThanFlag;
         this.columnHeaderExName.Custom = false;
         this.columnHeaderExName.Disabled = false;
         this.columnHeaderExName.HeaderImage = null;
         this.columnHeaderExName.Hidden = false;
         this.columnHeaderExName.ImageOffset = 4;
         this.columnHeaderExName.IntegralHeight = false;
         this.columnHeaderExName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExName.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExName.LinkLabel = false;
         this.columnHeaderExName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExName.Tag = null;
         this.columnHeaderExName.Text = resources.GetString("columnHeaderExName.Text");
         this.columnHeaderExName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExName.TextAlign")));
         this.columnHeaderExName.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExName.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName.ValidateValue = false;
         this.columnHeaderExName.Width = ((int)(resources.GetObject("columnHeaderExName.Width")));
         this.columnHeaderExName.WidthEx = 249;
         // 
         // UserControlUsers
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mListViewUsers);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "UserControlUsers";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion Deisgner
      
      #region VariableDeclarations
      /// <summary>
      /// Created in InitializeComponent, which also wires its DoubleClick; the other handlers are
      /// hooked in the constructor.
      /// </summary>
      private ListViewUsers mListViewUsers;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExUser;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExUID;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExName;
      #endregion VariableDeclarations

      /// <summary>
      /// Raises MembershipChanged with the group name as sender and without the user. Nothing is
      /// raised once the control is disposed or when there are no subscribers.
      /// </summary>
      private void FireMembershipChanged(IUserInfo user, string group)
      {
         if (IsDisposed) return;

         if (MembershipChanged != null)
         {
            MembershipChanged(group, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Double-click takes the same path as the edit command, and EditSelectedUser shows its own
      /// errors.
      /// </summary>
      private void mListViewUsers_DoubleClick(object sender, EventArgs e)
      {
         EditSelectedUser();
      }

      /// <summary>
      /// Set once by AttachUsersEditor and null until then.
      /// </summary>
      private IUsersEditor mUsersEditor;
      private IGroupsEditor mGroupsEditor;
   }
}
