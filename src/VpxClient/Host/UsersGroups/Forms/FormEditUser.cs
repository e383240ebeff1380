/*
 * Runs a dialog that adds a new user or edits an existing one, and copies the entered values back
 * onto the supplied user object when OK is accepted. The constructor loads login, full name and ID
 * from that object into the public properties, then sets the controls for add or edit mode, then
 * builds the group membership picker. OnLoad fills the text boxes from those properties in edit
 * mode and decides whether the shell access option is shown. The OK handler validates first and,
 * only on success, writes the trimmed input into the properties and the user object. The caller
 * then reads the group changes and password from the public properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using EvteTo.CustomControls;

using VpxClientCommon.Util;
using VpxClient.Common.Util;

namespace VpxClient.Host.UsersGroups.Forms
{
   public class FormEditUser : Form
   {
      /// <summary>
      /// Upper clamp bound used by ParseId.
      /// </summary>
      private const UInt32 MAX_ID = UInt32.MaxValue;

      private IUsersEditor mUserEditor;
      private IUserInfo mUserInfo;

      private UInt32? mUserID;
      private Boolean mEditMode = true;
      private Boolean mSetShellAccess = true;
      private String mUserLogin = String.Empty;
      private String mUserName = String.Empty;
      private String mPassword = String.Empty;
      /// <summary>
      /// Group picker built in CreateMembershipList; it stays null until the constructor's last
      /// step, so mode and privilege code checks it before use.
      /// </summary>
      private IMembershipList<String> mMembershipList;

      private Button mButtonOK;
      private Button mButtonCancel;
      private TextBox mTextBoxConfirm;
      private TextBox mTextBoxPassword;
      private TextBox mTextBoxUserID;
      private TextBox mTextBoxUserName;
      private TextBox mTextBoxLogin;
      private GroupBox staticMembership;
      private CheckBox mCheckBoxChangePassword;
      private PanelEx panelEx1;
      private Label mLabelUserID;
      private GroupBox mGroupBoxPassword;
      private Label mLabelConfirm;
      private Label mLabelPassword;
      private GroupBox mGroupBoxUserInfo;
      private Label mLabelLogin;
      private Label mLabelUserName;
      private Label label1;
      private CheckBox mCheckBoxAllowShellAccess;
      private GroupBox groupBox1;
      private VmomiSupport.Service mService;

      private System.ComponentModel.Container components = null;

      public Boolean EditMode
      {
         get { return mEditMode; }
         set { mEditMode = value; }
      }

      /// <summary>
      /// Yields the group names unticked in the picker, or nothing when no picker exists.
      /// </summary>
      public IEnumerable<String> GroupsToRemove
      {
         get
         {
            if (mMembershipList != null)
            {
               foreach (Object obj in mMembershipList.Removed)
               {
                  yield return obj.ToString();
               }
            }
         }
      }

      /// <summary>
      /// Yields the group names newly ticked in the picker, or nothing when no picker exists.
      /// </summary>
      public IEnumerable<String> GroupsToAdd
      {
         get
         {
            if (mMembershipList != null)
            {
               foreach (Object obj in mMembershipList.Added)
               {
                  yield return obj.ToString();
               }
            }
         }
      }

      public UInt32? UserID
      {
         get { return mUserID; }
         set { mUserID = value; }
      }

      public String UserLogin
      {
         get { return mUserLogin; }
         set { mUserLogin = value; }
      }

      public String UserName
      {
         get { return mUserName; }
         set { mUserName = value; }
      }

      public String Password
      {
         get { return mPassword; }
         set { mPassword = value; }
      }

      public FormEditUser(IUserInfo userInfo, ICollection<IGroupInfo> groups,
      Boolean editMode, VmomiSupport.Service service)
      {
         InitializeComponent();

         mService = service;

         EditMode = editMode;
         mUserInfo = userInfo;

         AttachUserInfo(mUserInfo);
         if (EditMode)
         {
            SwitchToEditMode();
         }
         else
         {
            SwitchToAddMode();
         }

         CreateMembershipList(userInfo, groups);
      }

      private void CreateMembershipList(IUserInfo userInfo,
      ICollection<IGroupInfo> groups)
      {
         // Fills the picker with every known group name sorted alphabetically, and marks as
         // members the names in the user's GroupNames.
         mMembershipList = MembershipList.Create<String>("staticMembershipList");
         mMembershipList.Prompt = HostStrings.FormEditUser_PromptGroup;
         mMembershipList.SelectPrompt = HostStrings.FormEditUser_PromptSelectGroup;
         mMembershipList.Control.Dock = DockStyle.Fill;
         this.staticMembership.Controls.Add(mMembershipList.Control);

         List<String> allGroups = new List<String>(groups.Count);
         foreach (IGroupInfo info in groups)
         {
            allGroups.Add(info.GroupName);
         }
         allGroups.Sort();

         String[] memberOf = new String[userInfo.GroupNames.Count];
         userInfo.GroupNames.CopyTo(memberOf, 0);

         mMembershipList.SetMembers(allGroups, memberOf);
      }

      private void SwitchToAddMode()
      {
         this.Text = VpxClient.Common.Localization.Resource.GetString("Forms.FormEditUser.AddNewUser");
         mTextBoxUserID.Visible = true;
         mLabelUserID.Visible = true;

         mCheckBoxChangePassword.Visible = false;
         mTextBoxPassword.Enabled = true;
         mTextBoxConfirm.Enabled = true;
         mTextBoxLogin.ReadOnly = false;
         if (mMembershipList != null)
         {
            mMembershipList.ReadOnly = false;
         }
      }

      private void SwitchToEditMode()
      {
         // Edit mode leaves the password boxes disabled until the change password box is ticked,
         // and locks the login name.
         this.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Forms.FormEditUser.EditUser"), mUserInfo.LoginName);
         mCheckBoxChangePassword.Checked = false;
         mTextBoxPassword.Enabled = false;
         mTextBoxConfirm.Enabled = false;
         mTextBoxLogin.ReadOnly = true;
         if (mMembershipList != null)
         {
            mMembershipList.ReadOnly = false;
         }
      }

      /// <summary>
      /// Checks the manage users privilege once, at attach time; without it every input and the OK
      /// button are turned off.
      /// </summary>
      public void AttachUsersEditor(IUsersEditor usersEditor)
      {
         mUserEditor = usersEditor;
         if (mUserEditor != null)
         {
            if (!mUserEditor.CheckManageUsersPrivilege())
            {
               OnPrivilegeDisabled();
            }
         }
      }

      private void OnPrivilegeDisabled()
      {
         mButtonOK.Enabled = false;
         mTextBoxConfirm.Enabled = false;
         mTextBoxLogin.ReadOnly = true;
         mTextBoxPassword.Enabled = false;
         mTextBoxUserID.ReadOnly = true;
         mTextBoxUserName.ReadOnly = true;
         mCheckBoxChangePassword.Enabled = false;
         mCheckBoxAllowShellAccess.Enabled = false;
         if (mMembershipList != null)
         {
            mMembershipList.ReadOnly = true;
         }
      }

      private void AttachUserInfo(IUserInfo info)
      {
         UserLogin = info.LoginName;
         UserName = info.FullName;
         // A user with no ID gets 0 here, which ParseId later treats as "no ID": it blanks the box
         // and returns null.
         UserID = info.UserID ?? 0;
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

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditUser));
         this.mGroupBoxUserInfo = new System.Windows.Forms.GroupBox();
         this.mTextBoxLogin = new System.Windows.Forms.TextBox();
         this.mLabelLogin = new System.Windows.Forms.Label();
         this.mTextBoxUserID = new System.Windows.Forms.TextBox();
         this.mLabelUserID = new System.Windows.Forms.Label();
         this.mTextBoxUserName = new System.Windows.Forms.TextBox();
         this.mLabelUserName = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.mTextBoxConfirm = new System.Windows.Forms.TextBox();
         this.mLabelConfirm = new System.Windows.Forms.Label();
         this.mTextBoxPassword = new System.Windows.Forms.TextBox();
         this.mLabelPassword = new System.Windows.Forms.Label();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mCheckBoxChangePassword = new System.Windows.Forms.CheckBox();
         this.mGroupBoxPassword = new System.Windows.Forms.GroupBox();
         this.staticMembership = new System.Windows.Forms.GroupBox();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mCheckBoxAllowShellAccess = new System.Windows.Forms.CheckBox();
         this.mGroupBoxUserInfo.SuspendLayout();
         this.mGroupBoxPassword.SuspendLayout();
         this.panelEx1.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxUserInfo
         // 
         this.mGroupBoxUserInfo.Controls.Add(this.mTextBoxLogin);
         this.mGroupBoxUserInfo.Controls.Add(this.mLabelLogin);
         this.mGroupBoxUserInfo.Controls.Add(this.mTextBoxUserID);
         this.mGroupBoxUserInfo.Controls.Add(this.mLabelUserID);
         this.mGroupBoxUserInfo.Controls.Add(this.mTextBoxUserName);
         this.mGroupBoxUserInfo.Controls.Add(this.mLabelUserName);
         this.mGroupBoxUserInfo.Controls.Add(this.label1);
         resources.ApplyResources(this.mGroupBoxUserInfo, "mGroupBoxUserInfo");
         this.mGroupBoxUserInfo.Name = "mGroupBoxUserInfo";
         this.mGroupBoxUserInfo.TabStop = false;
         // 
         // mTextBoxLogin
         // 
         resources.ApplyResources(this.mTextBoxLogin, "mTextBoxLogin");
         this.mTextBoxLogin.Name = "mTextBoxLogin";
         this.mTextBoxLogin.TextChanged += new System.EventHandler(this.mTextBoxes_TextChanged);
         // 
         // mLabelLogin
         // 
         resources.ApplyResources(this.mLabelLogin, "mLabelLogin");
         this.mLabelLogin.Name = "mLabelLogin";
         // 
         // mTextBoxUserID
         // 
         resources.ApplyResources(this.mTextBoxUserID, "mTextBoxUserID");
         this.mTextBoxUserID.Name = "mTextBoxUserID";
         this.mTextBoxUserID.TextChanged += new System.EventHandler(this.mTextBoxes_TextChanged);
         this.mTextBoxUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mTextBoxUserID_KeyPress);
         // 
         // mLabelUserID
         // 
         resources.ApplyResources(this.mLabelUserID, "mLabelUserID");
         this.mLabelUserID.Name = "mLabelUserID";
         // 
         // mTextBoxUserName
         // 
         resources.ApplyResources(this.mTextBoxUserName, "mTextBoxUserName");
         this.mTextBoxUserName.Name = "mTextBoxUserName";
         this.mTextBoxUserName.TextChanged += new System.EventHandler(this.mTextBoxes_TextChanged);
         // 
         // mLabelUserName
         // 
         resources.ApplyResources(this.mLabelUserName, "mLabelUserName");
         this.mLabelUserName.Name = "mLabelUserName";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mTextBoxConfirm
         // 
         resources.ApplyResources(this.mTextBoxConfirm, "mTextBoxConfirm");
         this.mTextBoxConfirm.Name = "mTextBoxConfirm";
         this.mTextBoxConfirm.TextChanged += new System.EventHandler(this.mTextBoxes_TextChanged);
         // 
         // mLabelConfirm
         // 
         resources.ApplyResources(this.mLabelConfirm, "mLabelConfirm");
         this.mLabelConfirm.Name = "mLabelConfirm";
         // 
         // mTextBoxPassword
         // 
         resources.ApplyResources(this.mTextBoxPassword, "mTextBoxPassword");
         this.mTextBoxPassword.Name = "mTextBoxPassword";
         this.mTextBoxPassword.TextChanged += new System.EventHandler(this.mTextBoxes_TextChanged);
         // 
         // mLabelPassword
         // 
         resources.ApplyResources(this.mLabelPassword, "mLabelPassword");
         this.mLabelPassword.Name = "mLabelPassword";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mCheckBoxChangePassword
         // 
         resources.ApplyResources(this.mCheckBoxChangePassword, "mCheckBoxChangePassword");
         this.mCheckBoxChangePassword.Name = "mCheckBoxChangePassword";
         this.mCheckBoxChangePassword.CheckedChanged += new System.EventHandler(this.mCheckBoxChangePassword_CheckedChanged);
         // 
         // mGroupBoxPassword
         // 
         this.mGroupBoxPassword.Controls.Add(this.mTextBoxConfirm);
         this.mGroupBoxPassword.Controls.Add(this.mLabelConfirm);
         this.mGroupBoxPassword.Controls.Add(this.mTextBoxPassword);
         this.mGroupBoxPassword.Controls.Add(this.mLabelPassword);
         resources.ApplyResources(this.mGroupBoxPassword, "mGroupBoxPassword");
         this.mGroupBoxPassword.Name = "mGroupBoxPassword";
         this.mGroupBoxPassword.TabStop = false;
         // 
         // staticMembership
         // 
         resources.ApplyResources(this.staticMembership, "staticMembership");
         this.staticMembership.Name = "staticMembership";
         this.staticMembership.TabStop = false;
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.groupBox1);
         this.panelEx1.Controls.Add(this.mCheckBoxChangePassword);
         this.panelEx1.Controls.Add(this.staticMembership);
         this.panelEx1.Controls.Add(this.mGroupBoxUserInfo);
         this.panelEx1.Controls.Add(this.mGroupBoxPassword);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.mCheckBoxAllowShellAccess);
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // mCheckBoxAllowShellAccess
         // 
         resources.ApplyResources(this.mCheckBoxAllowShellAccess, "mCheckBoxAllowShellAccess");
         this.mCheckBoxAllowShellAccess.Name = "mCheckBoxAllowShellAccess";
         // 
         // FormEditUser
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
         this.Name = "FormEditUser";
         this.mGroupBoxUserInfo.ResumeLayout(false);
         this.mGroupBoxUserInfo.PerformLayout();
         this.mGroupBoxPassword.ResumeLayout(false);
         this.mGroupBoxPassword.PerformLayout();
         this.panelEx1.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // In edit mode the text boxes are filled only here, after the constructor has set the
         // properties, so values set by the caller before showing the dialog are what appear.
         DialogsDisplayParams.SetDialogDisplayParams(this);

         if (EditMode)
         {
            TransferData();
         }

         // Shell access stays enabled unless a single host reports that it does not support it;
         // when it is off, the group box is hidden and the dialog shrinks by the box height plus a
         // 4 pixel gap.
         if (mService.Inventory.IsSingleHost)
         {
            mSetShellAccess = (mService as VmomiSupport.VcService)
            .ServiceInstance.GetCapability().UserShellAccessSupported;
         }

         if (!mSetShellAccess)
         {
            groupBox1.Visible = false;
            this.Height -= groupBox1.Height + 4;
         }
      }

      private void mButtonOK_Click(object sender, EventArgs e)
      {
         if (!ValidateUserInput())
         {
            //Form shouldn't close
            DialogResult = DialogResult.None;
            return;
         }

         TransferUserInput();

         DialogResult = DialogResult.OK;
      }

      private Boolean ValidateUserInput()
      {
         Boolean isValid = true;

         if (!ValidateLogin())
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Forms.FormEditUser.InvalidLogin"), this.Text);
            return false;
         }

         if (!ValidatePassword())
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Forms.FormEditUser.InvalidPassword"), this.Text);
            return false;
         }
         return isValid;
      }

      private UInt32? ParseUserID()
      {
         return ParseId(mTextBoxUserID, mUserID);
      }

      /// <summary>
      /// Turns a control's text into an ID, falling back to defaultValue when the text is empty or
      /// does not parse, and rewrites the control to the canonical number. For example, with
      /// default 500, "abc" becomes "500" and "007" becomes "7". A result of 0 blanks the control
      /// and returns null. Each rewrite raises TextChanged, which calls this again; the second pass
      /// finds the text already canonical and stops.
      /// </summary>
      public static UInt32? ParseId(Control ctrl, UInt32? defaultValue)
      {
         UInt32? id = defaultValue;
         String text = ctrl.Text.Trim();

         if (!String.IsNullOrEmpty(text))
         {
            UInt32 tmp;
            if (UInt32.TryParse(text, out tmp))
            {
               id = tmp;
            }

            if (id == null)
            {
               ctrl.Text = String.Empty;
            }
         }

         //Note: null means no value passed so it'll be generated either by ESX host or VC server
         if (id == null)
         {
            return null;
         }

         if (id > MAX_ID && id != null)
         {
            id = MAX_ID;
         }
         else if (id <= 0)
         {
            ctrl.Text = String.Empty;

            return null;
         }

         text = id.ToString();
         if (text != ctrl.Text)
         {
            ctrl.Text = text;
         }

         return id;
      }

      private Boolean ValidateLogin()
      {
         if (mTextBoxLogin.Text.Trim().Length == 0)
         {
            return false;
         }
         return true;
      }

      private Boolean ValidatePassword()
      {
         // The password is skipped only when editing without the change password box ticked;
         // otherwise both boxes must match and not be empty.
         if (EditMode && !mCheckBoxChangePassword.Checked)
         {
            return true;
         }

         return mTextBoxPassword.Text == mTextBoxConfirm.Text && String.Empty != mTextBoxPassword.Text;
      }

      private void TransferUserInput()
      {
         // Properties are set from the trimmed text before being copied onto the user object; the
         // password is kept untrimmed.
         this.UserID = ParseUserID();
         this.UserName = mTextBoxUserName.Text.Trim();
         this.UserLogin = mTextBoxLogin.Text.Trim();
         this.Password = mTextBoxPassword.Text;

         mUserInfo.FullName = this.UserName;
         mUserInfo.LoginName = this.UserLogin;

         //NOTE: by default UserID is null so it'll be generated either by ESX host or VC server
         mUserInfo.UserID = (this.UserID == null || this.UserID == mUserInfo.UserID) ? null : this.UserID;

         if (mSetShellAccess)
         {
            mUserInfo.ShellAccess = mCheckBoxAllowShellAccess.Checked;
         }
         else
         {
            // When shell access cannot be set, false is always written, whatever the hidden check
            // box holds.
            mUserInfo.ShellAccess = false;
         }

         mUserInfo.ChangePassword = mCheckBoxChangePassword.Checked;
      }

      private void TransferData()
      {
         mTextBoxUserID.Text = this.UserID.ToString();
         mTextBoxUserName.Text = this.UserName;
         mTextBoxLogin.Text = this.UserLogin;
         mTextBoxPassword.Text = this.Password;
         mCheckBoxAllowShellAccess.Checked = mUserInfo.ShellAccess;
      }

      private void mTextBoxes_TextChanged(object sender, EventArgs e)
      {
         // Any text box edit normalises the ID box through ParseId.
         ParseUserID();
      }

      private void mCheckBoxChangePassword_CheckedChanged(object sender, EventArgs e)
      {
         // Ticking the change password box enables both password boxes together, and unticking
         // disables them together.
         this.mTextBoxPassword.Enabled = this.mTextBoxConfirm.Enabled = this.mCheckBoxChangePassword.Checked;
      }

      private void mTextBoxUserID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         // Blocks non-digit keystrokes but lets control keys such as Backspace through; pasted
         // text is not filtered here, and ParseId handles it.
         if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
         {
            e.Handled = true;
         }
      }
   }
}
