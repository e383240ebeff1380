/*
 * Dialog for adding a new group or editing an existing one. It shows the group's ID and name
 * beside a membership list. The list is built from every known login name and seeded with the
 * group's current members. The constructor fills the controls, and OnLoad switches between the add
 * and edit layouts. On OK, the typed name and ID are written back onto the group object, which is
 * then marked dirty. Callers read Group, UsersToAdd and UsersToRemove afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.Host.UsersGroups.Forms {
   /// <summary>
   /// Summary description for FormEditGroup.
   /// </summary>
   public class FormEditGroup : System.Windows.Forms.Form {
      #region Fields

      /// <summary>
      /// Never null after construction. For an add operation it is a fresh group with ID 0 and an
      /// empty name, and OK writes the results into it.
      /// </summary>
      private IGroupInfo mGroupInfo;
      private IMembershipList<string> mMembershipList;

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox mTextBoxGroupName;
      private System.Windows.Forms.TextBox mTextBoxGroupID;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private PanelEx panelEx1;
      private System.Windows.Forms.GroupBox staticGroupBoxUsers;
      private System.Windows.Forms.Label mLabelGroupID;
      private System.Windows.Forms.Label mLabelOptional;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      #endregion

      #region Properties
      // Defines the display behaviors of this dialog box (Edit or Add new user).
      // Often determined by the mode of parent tab page.
      private bool mEditMode = true;
      /// <summary>
      /// Only stores the flag. OnLoad reads it, so it must be set before the form is shown.
      /// </summary>
      public bool EditMode {
         get { return mEditMode; }
         set { mEditMode = value; }
      }

      // if permission is legit for managing users
      private bool bManagePrivilege = true;
      /// <summary>
      /// The setter pushes the value to the membership list. It relies on the list that the
      /// constructor creates, so it can only be set after construction. The default of true is not
      /// applied to the list until the setter runs.
      /// </summary>
      public bool ManagePrivilege {
        get { return bManagePrivilege; }
        set { bManagePrivilege = value; OnManagePrivilegeChanged(); }
      }

      /// <summary>
      /// Holds the changes relative to the members passed to SetMembers, not the full membership.
      /// </summary>
      public IEnumerable<string> UsersToAdd {
         get { return mMembershipList.Added; }
      }

      public IEnumerable<string> UsersToRemove {
         get { return mMembershipList.Removed; }
      }

      public IGroupInfo Group
      {
        get { return mGroupInfo; }
      }

      /// <summary>
      /// Parsed anew from the ID box on every read rather than cached.
      /// </summary>
      private uint GroupID
      {
        get { return ParseGroupID(); }
      }

      private string GroupName
      {
         get { return mTextBoxGroupName.Text; }
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Passing null for groupInfo selects the add case. The ID box then starts as "0" until
      /// OnLoad clears it in add mode.
      /// </summary>
      public FormEditGroup(IGroupInfo groupInfo, ICollection<IUserInfo> users, bool editMode) {
         InitializeComponent();
         mGroupInfo = groupInfo;
         
         if (mGroupInfo == null) {
            // Add operation.
            mGroupInfo = new GroupInfo(0, string.Empty, String.Empty, null);
         }
         mTextBoxGroupID.Text = mGroupInfo.GroupID.ToString();
         mTextBoxGroupName.Text = mGroupInfo.GroupName;

        mEditMode = editMode;
         
        CreateMembershipList(mGroupInfo, users);
      }

      #endregion

      #region Private Methods
      /// <summary>
      /// The user control is created here rather than in the designer code. It is docked to fill
      /// the users group box.
      /// </summary>
      private void CreateMembershipList(IGroupInfo userInfo, ICollection<IUserInfo> users)
      {
         this.mMembershipList = MembershipList.Create<string>("mMembershipList");
         this.mMembershipList.Prompt = HostStrings.FormEditGroup_PromptUser;
         this.mMembershipList.SelectPrompt = HostStrings.FormEditGroup_PromptSelectUser;
         this.mMembershipList.Control.Dock = DockStyle.Fill;

         staticGroupBoxUsers.Controls.Add(mMembershipList.Control);

         List<string> tempList = new List<string>(users.Count);

         foreach (IUserInfo info in users)
         {
            tempList.Add(info.LoginName);
         }

         // The candidate login names are sorted so the list shows them alphabetically, whatever
         // order the users collection had.
         tempList.Sort();

         string[] users2 = new string[userInfo.Users.Count];
         userInfo.Users.CopyTo(users2, 0);
         // Passes all candidates plus the group's current members. Later additions and removals
         // are reported against this starting set.
         this.mMembershipList.SetMembers(tempList, users2);
      }

      private void OnManagePrivilegeChanged() {
        // use readonly so the listbox can be enabled rather than greyed out
        mMembershipList.ReadOnly = !ManagePrivilege;
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }


      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditGroup));
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mLabelOptional = new System.Windows.Forms.Label();
         this.mLabelGroupID = new System.Windows.Forms.Label();
         this.mTextBoxGroupID = new System.Windows.Forms.TextBox();
         this.mTextBoxGroupName = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.staticGroupBoxUsers = new System.Windows.Forms.GroupBox();
         this.groupBox1.SuspendLayout();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Controls.Add(this.mLabelOptional);
         this.groupBox1.Controls.Add(this.mLabelGroupID);
         this.groupBox1.Controls.Add(this.mTextBoxGroupID);
         this.groupBox1.Controls.Add(this.mTextBoxGroupName);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // mLabelOptional
         // 
         resources.ApplyResources(this.mLabelOptional, "mLabelOptional");
         this.mLabelOptional.Name = "mLabelOptional";
         // 
         // mLabelGroupID
         // 
         resources.ApplyResources(this.mLabelGroupID, "mLabelGroupID");
         this.mLabelGroupID.Name = "mLabelGroupID";
         // 
         // mTextBoxGroupID
         // 
         resources.ApplyResources(this.mTextBoxGroupID, "mTextBoxGroupID");
         this.mTextBoxGroupID.Name = "mTextBoxGroupID";
         this.mTextBoxGroupID.TextChanged += new System.EventHandler(this.mTextBoxGroupID_TextChanged);
         this.mTextBoxGroupID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mTextBoxGroupID_KeyPress);
         // 
         // mTextBoxGroupName
         // 
         resources.ApplyResources(this.mTextBoxGroupName, "mTextBoxGroupName");
         this.mTextBoxGroupName.Name = "mTextBoxGroupName";
         this.mTextBoxGroupName.ReadOnly = true;
         this.mTextBoxGroupName.TextChanged += new System.EventHandler(this.mTextBoxGroupName_TextChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.groupBox1);
         this.panelEx1.Controls.Add(this.staticGroupBoxUsers);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // staticGroupBoxUsers
         // 
         resources.ApplyResources(this.staticGroupBoxUsers, "staticGroupBoxUsers");
         this.staticGroupBoxUsers.Name = "staticGroupBoxUsers";
         this.staticGroupBoxUsers.TabStop = false;
         // 
         // FormEditGroup
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.panelEx1);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormEditGroup";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers
      /// <summary>
      /// The edit-mode branch also hides the optional hint and widens the ID box to match the name
      /// box.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
          DialogsDisplayParams.SetDialogDisplayParams(this);

          // In edit mode mTextBoxGroupName and mTextBoxGroupID are read-only, 
          // but they need to have a black forecolor in edit mode.
          // We don't need to do anything in add mode
         if (!EditMode)
         {
            mTextBoxGroupName.ReadOnly = false;
            mTextBoxGroupID.ReadOnly = false;
            this.Text = Resource.GetString("Forms.FormEditGroup.NewGroup");
         }
         else
         {
            mTextBoxGroupName.ReadOnly = true;
            mTextBoxGroupID.ReadOnly = true;
            this.Text = (mGroupInfo.IsPreconfigured) ? String.Format(Resource.GetString("Forms.FormEditGroup.EditGroupPreconfigured"), mGroupInfo.GroupName) : String.Format(Resource.GetString("Forms.FormEditGroup.EditGroup"), mGroupInfo.GroupName);
            mLabelOptional.Visible = false;
            mTextBoxGroupID.Width = mTextBoxGroupName.Width ;
         } 

         // In add mode the ID box is emptied and focused, so the user starts by typing an ID.
         if (mEditMode)
         {
            mTextBoxGroupID.Text = GroupID.ToString();
         }
         else
         {
            mTextBoxGroupID.Text = string.Empty;
            mTextBoxGroupID.Focus();
         }
         UpdateButtonOKEnabled();
      }

      /// <summary>
      /// The button already carries DialogResult.OK, so the form would close on click. Resetting
      /// the result to None keeps the dialog open after a rejected ID.
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
        if (!ValidateGroupIDRange(GroupID)) {
           DialogResult = DialogResult.None;
           return;
        }

         // These writes happen only after the ID check passes, so a rejected ID leaves the group
         // object untouched.
         mGroupInfo.GroupName = GroupName;
         mGroupInfo.GroupID = GroupID;
         mGroupInfo.IsDirty = true;
         DialogResult = DialogResult.OK;
      }

        /// <summary>
        /// The group's current ID is the fallback passed to ParseId. A null result from ParseId
        /// becomes 0.
        /// </summary>
        private uint ParseGroupID()
        {
            uint gid = 0;
            if (mGroupInfo != null)
            {
                gid = mGroupInfo.GroupID;
            }

            return FormEditUser.ParseId(mTextBoxGroupID, gid) ?? 0;
        }

      private bool ValidateGroupName() {
         return mTextBoxGroupName.Text.Length > 0;
      }

      /// <summary>
      /// Rejects only a new group with a non-empty ID that falls in the preconfigured range. Edit
      /// mode, or an empty ID box, always passes.
      /// </summary>
      private bool ValidateGroupIDRange(uint gid) {
         if (!EditMode && mTextBoxGroupID.Text.Length > 0 && GroupInfo.IsGroupPreconfigured(gid)) {
            string message = String.Format(Resource.GetString("Forms.FormEditGroup.GroupIdIsReserved"), 0, GroupInfo.LAST_PRECONFIGURED_POSIX_GROUP_ID);
            VpxClientCommon.Util.Dialogs.ShowError(message, Resource.GetString("Forms.FormEditGroup.NewGroup"));
            return false;
         }
         return true;
      }

      /// <summary>
      /// Only a non-empty name enables OK. The ID is checked later, when OK is clicked.
      /// </summary>
      private void UpdateButtonOKEnabled()
      {
         bool isValid = ValidateGroupName();
         mButtonOK.Enabled = isValid;
      }

      private void mTextBoxGroupName_TextChanged(object sender, System.EventArgs e)
      {
         UpdateButtonOKEnabled();
      }

      private void mTextBoxGroupID_TextChanged(object sender, System.EventArgs e)
      {
         // The parsed value is discarded; any effect comes from ParseId acting on the text box.
         ParseGroupID();  // For range checking
         UpdateButtonOKEnabled();
      }

      /// <summary>
      /// Swallows typed characters that are neither digits nor control keys. Backspace still works,
      /// while letters and minus signs are dropped.
      /// </summary>
      private void mTextBoxGroupID_KeyPress(object sender, KeyPressEventArgs e)
      {
         if ( !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) )
         {
            e.Handled = true;
         }
      }
      #endregion
   }
}
