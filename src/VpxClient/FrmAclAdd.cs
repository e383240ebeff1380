/*
 * Implements a modal dialog that builds a list of users and groups, each paired with a role and a
 * propagate flag. The constructor loads the service's roles into a combo box, leaving out two role
 * ids and preselecting the read-only role. The Add button opens a nested picker, and each chosen
 * name becomes a list row whose tag wraps a UserRolePair. Selecting rows copies their shared role
 * and propagate state into the combo and checkbox, and changing those controls writes the new
 * value back to every selected row; mUpdating keeps the two directions from feeding each other.
 * After OK, callers read GetUsers and Domain.
 */
namespace VpxClient
{
   using System;
   using System.Windows.Forms;
   using Localization = VpxClient.Common.Localization.Resource;
   using VpxClient.Admin;

   public class FrmAclAdd : System.Windows.Forms.Form
   {
      /// <summary>
      /// Image indices passed to AddItem for each row; AddUser picks Group or User from the
      /// principal kind.
      /// </summary>
      private enum aclIcons
      {
         User = 0,
         Warning = 1,
         Group = 2
      }

      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonOk;
      private System.ComponentModel.Container components;

      const int ROLE_ANY = -1000;
      /// <summary>
      /// Matched against Role.RoleId: VIEW and ANON roles are kept out of the combo, and READONLY
      /// becomes the default selection.
      /// </summary>
      public const int ROLE_ADMIN_ID = -1;
      public const int ROLE_READONLY_ID = -2;
      public const int ROLE_VIEW_ID = -3;
      public const int ROLE_ANON_ID = -4;
      const int ROLE_NO_PERM_ID = -5;

      /// <summary>
      /// Roles keyed by id, taken from the service's permissions manager; AddUser uses its Count as
      /// an upper bound when it checks the combo selection.
      /// </summary>
      QuabeVia.Utils.ReadOnlyMap<int, Vmomi.AuthorizationManager.Role>  mRolesById;
      /// <summary>
      /// Maps each role's display label, which is the same string stored as the combo item, to its
      /// Role; if two roles share a label, the later one replaces the earlier in this map.
      /// </summary>
      System.Collections.Hashtable mRoleMap;

      string mDomain;
      /// <summary>
      /// True while the selection handler pushes values into the combo and checkbox, so their
      /// change handlers do not write those values back to the rows.
      /// </summary>
      bool mUpdating;

      private EvteTo.CustomControls.PanelEx panelEx1;

      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExName2;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExPropagate2;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.Button mButtonAdd;
      private EvteTo.CustomControls.ListViewEx mListAddUsers;
      private System.Windows.Forms.Label label2;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExPermission2;
      private System.Windows.Forms.GroupBox groupBox2;
      private VpxClient.Admin.RolePrivilegeControl rolePrivilegeControl;
      private System.Windows.Forms.ComboBox mRoleList;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.CheckBox mPropagate;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Button mHelpButton;
      /// <summary>
      /// Cleared when the constructor throws; OnActivated then cancels and closes the dialog.
      /// </summary>
      bool mOK = true;
      /// <summary>
      /// Combo index of the read-only role, or -1 if the service has none, in which case the combo
      /// starts with no selection.
      /// </summary>
      int mDefaultRoleIdx = -1;
      VmomiSupport.Service  mService;

      public FrmAclAdd(VmomiSupport.Service service)
      {
         mService = service;
         mUpdating = false;
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         this.Size = new System.Drawing.Size(645,512);

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
        
         try {
            rolePrivilegeControl.Init(service);
            // some roles should not be added this way
            mRoleMap = new System.Collections.Hashtable();
            mRolesById = mService.PermissionsManager.RoleById;
            foreach(Vmomi.AuthorizationManager.Role r in mRolesById.Values)
            {
               if(r.RoleId == FrmAclAdd.ROLE_VIEW_ID || r.RoleId == FrmAclAdd.ROLE_ANON_ID)
               {
                  continue;
               }

               // Items.Add returns the index of the new entry, which is recorded when this is the
               // read-only role.
               int role = mRoleList.Items.Add(r.Info.Label);
               mRoleMap[r.Info.Label] = r;

               if (r.RoleId == FrmAclAdd.ROLE_READONLY_ID)
                  mDefaultRoleIdx = role;
            }
            mRoleList.SelectedIndex = mDefaultRoleIdx;
            VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mRoleList);

            mButtonAdd.Enabled = true;
            mButtonRemove.Enabled = false;
         }
         catch(Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            mOK = false;
         }
      }

      /// <summary>
      /// The constructor cannot cancel the dialog itself, so a failed load is handled at first
      /// activation by returning Cancel and closing.
      /// </summary>
      protected override void OnActivated(EventArgs e)
      {
         if(!mOK)
         {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
         }
         else
         {
            base.OnActivated (e);
         }
      }

      /// <summary>
      /// Set from the picker dialog each time it closes with OK; null until then.
      /// </summary>
      public string Domain
      {
         get
         {
            return mDomain;
         }
      }

      /// <summary>
      /// Returns one pair per row in list order. Each pair is the object stored in the row tag, so
      /// edits made by the role and propagate handlers show up here.
      /// </summary>
      public UserRolePair[] GetUsers()
      {
         UserRolePair[] roles = new UserRolePair[mListAddUsers.Items.Count];
         for(int i = 0; i < mListAddUsers.Items.Count; ++i)
         {
            EvteTo.CustomControls.ItemInfo item = (EvteTo.CustomControls.ItemInfo)mListAddUsers.Items[i].Tag;
            roles[i] = (UserRolePair)item.Tag;
         }
         return roles;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmAclAdd));
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOk = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mListAddUsers = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderExName2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExPermission2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExPropagate2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.label2 = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.rolePrivilegeControl = new VpxClient.Admin.RolePrivilegeControl();
         this.mRoleList = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mPropagate = new System.Windows.Forms.CheckBox();
         this.label3 = new System.Windows.Forms.Label();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.panelEx1.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.AccessibleDescription = ((string)(resources.GetObject("mButtonCancel.AccessibleDescription")));
         this.mButtonCancel.AccessibleName = ((string)(resources.GetObject("mButtonCancel.AccessibleName")));
         this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
         this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
         this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
         this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
         this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
         this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
         this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
         this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
         this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
         this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
         this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
         this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
         this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
         this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
         this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
         // 
         // mButtonOk
         // 
         this.mButtonOk.AccessibleDescription = ((string)(resources.GetObject("mButtonOk.AccessibleDescription")));
         this.mButtonOk.AccessibleName = ((string)(resources.GetObject("mButtonOk.AccessibleName")));
         this.mButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonOk.Anchor")));
         this.mButtonOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonOk.BackgroundImage")));
         this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonOk.Dock")));
         this.mButtonOk.Enabled = ((bool)(resources.GetObject("mButtonOk.Enabled")));
         this.mButtonOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonOk.FlatStyle")));
         this.mButtonOk.Font = ((System.Drawing.Font)(resources.GetObject("mButtonOk.Font")));
         this.mButtonOk.Image = ((System.Drawing.Image)(resources.GetObject("mButtonOk.Image")));
         this.mButtonOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOk.ImageAlign")));
         this.mButtonOk.ImageIndex = ((int)(resources.GetObject("mButtonOk.ImageIndex")));
         this.mButtonOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonOk.ImeMode")));
         this.mButtonOk.Location = ((System.Drawing.Point)(resources.GetObject("mButtonOk.Location")));
         this.mButtonOk.Name = "mButtonOk";
         this.mButtonOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonOk.RightToLeft")));
         this.mButtonOk.Size = ((System.Drawing.Size)(resources.GetObject("mButtonOk.Size")));
         this.mButtonOk.TabIndex = ((int)(resources.GetObject("mButtonOk.TabIndex")));
         this.mButtonOk.Text = resources.GetString("mButtonOk.Text");
         this.mButtonOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOk.TextAlign")));
         this.mButtonOk.Visible = ((bool)(resources.GetObject("mButtonOk.Visible")));
         // 
         // panelEx1
         // 
         this.panelEx1.AccessibleDescription = ((string)(resources.GetObject("panelEx1.AccessibleDescription")));
         this.panelEx1.AccessibleName = ((string)(resources.GetObject("panelEx1.AccessibleName")));
         this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelEx1.Anchor")));
         this.panelEx1.AutoScroll = ((bool)(resources.GetObject("panelEx1.AutoScroll")));
         this.panelEx1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMargin")));
         this.panelEx1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMinSize")));
         this.panelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx1.BackgroundImage")));
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.groupBox1);
         this.panelEx1.Controls.Add(this.groupBox2);
         this.panelEx1.Controls.Add(this.label3);
         this.panelEx1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelEx1.Dock")));
         this.panelEx1.Enabled = ((bool)(resources.GetObject("panelEx1.Enabled")));
         this.panelEx1.Font = ((System.Drawing.Font)(resources.GetObject("panelEx1.Font")));
         this.panelEx1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelEx1.ImeMode")));
         this.panelEx1.Location = ((System.Drawing.Point)(resources.GetObject("panelEx1.Location")));
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelEx1.RightToLeft")));
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         this.panelEx1.Size = ((System.Drawing.Size)(resources.GetObject("panelEx1.Size")));
         this.panelEx1.TabIndex = ((int)(resources.GetObject("panelEx1.TabIndex")));
         this.panelEx1.Text = resources.GetString("panelEx1.Text");
         this.panelEx1.Visible = ((bool)(resources.GetObject("panelEx1.Visible")));
         // 
         // groupBox1
         // 
         this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
         this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
         this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
         this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
         this.groupBox1.Controls.Add(this.mButtonRemove);
         this.groupBox1.Controls.Add(this.mButtonAdd);
         this.groupBox1.Controls.Add(this.mListAddUsers);
         this.groupBox1.Controls.Add(this.label2);
         this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
         this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
         this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
         this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
         this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
         this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
         this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = resources.GetString("groupBox1.Text");
         this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
         // 
         // mButtonRemove
         // 
         this.mButtonRemove.AccessibleDescription = ((string)(resources.GetObject("mButtonRemove.AccessibleDescription")));
         this.mButtonRemove.AccessibleName = ((string)(resources.GetObject("mButtonRemove.AccessibleName")));
         this.mButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonRemove.Anchor")));
         this.mButtonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.BackgroundImage")));
         this.mButtonRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonRemove.Dock")));
         this.mButtonRemove.Enabled = ((bool)(resources.GetObject("mButtonRemove.Enabled")));
         this.mButtonRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonRemove.FlatStyle")));
         this.mButtonRemove.Font = ((System.Drawing.Font)(resources.GetObject("mButtonRemove.Font")));
         this.mButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.Image")));
         this.mButtonRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.ImageAlign")));
         this.mButtonRemove.ImageIndex = ((int)(resources.GetObject("mButtonRemove.ImageIndex")));
         this.mButtonRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonRemove.ImeMode")));
         this.mButtonRemove.Location = ((System.Drawing.Point)(resources.GetObject("mButtonRemove.Location")));
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonRemove.RightToLeft")));
         this.mButtonRemove.Size = ((System.Drawing.Size)(resources.GetObject("mButtonRemove.Size")));
         this.mButtonRemove.TabIndex = ((int)(resources.GetObject("mButtonRemove.TabIndex")));
         this.mButtonRemove.Text = resources.GetString("mButtonRemove.Text");
         this.mButtonRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.TextAlign")));
         this.mButtonRemove.Visible = ((bool)(resources.GetObject("mButtonRemove.Visible")));
         this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
         // 
         // mButtonAdd
         // 
         this.mButtonAdd.AccessibleDescription = ((string)(resources.GetObject("mButtonAdd.AccessibleDescription")));
         this.mButtonAdd.AccessibleName = ((string)(resources.GetObject("mButtonAdd.AccessibleName")));
         this.mButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonAdd.Anchor")));
         this.mButtonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.BackgroundImage")));
         this.mButtonAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonAdd.Dock")));
         this.mButtonAdd.Enabled = ((bool)(resources.GetObject("mButtonAdd.Enabled")));
         this.mButtonAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonAdd.FlatStyle")));
         this.mButtonAdd.Font = ((System.Drawing.Font)(resources.GetObject("mButtonAdd.Font")));
         this.mButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.Image")));
         this.mButtonAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.ImageAlign")));
         this.mButtonAdd.ImageIndex = ((int)(resources.GetObject("mButtonAdd.ImageIndex")));
         this.mButtonAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonAdd.ImeMode")));
         this.mButtonAdd.Location = ((System.Drawing.Point)(resources.GetObject("mButtonAdd.Location")));
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonAdd.RightToLeft")));
         this.mButtonAdd.Size = ((System.Drawing.Size)(resources.GetObject("mButtonAdd.Size")));
         this.mButtonAdd.TabIndex = ((int)(resources.GetObject("mButtonAdd.TabIndex")));
         this.mButtonAdd.Text = resources.GetString("mButtonAdd.Text");
         this.mButtonAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.TextAlign")));
         this.mButtonAdd.Visible = ((bool)(resources.GetObject("mButtonAdd.Visible")));
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // mListAddUsers
         // 
         this.mListAddUsers.AccessibleDescription = ((string)(resources.GetObject("mListAddUsers.AccessibleDescription")));
         this.mListAddUsers.AccessibleName = ((string)(resources.GetObject("mListAddUsers.AccessibleName")));
         this.mListAddUsers.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListAddUsers.Alignment")));
         this.mListAddUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListAddUsers.Anchor")));
         this.mListAddUsers.AntiAliasedText = false;
         this.mListAddUsers.AutoResizeVertical = false;
         this.mListAddUsers.AutoSize = false;
         this.mListAddUsers.BackColor = System.Drawing.Color.White;
         this.mListAddUsers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListAddUsers.BackgroundImage")));
         this.mListAddUsers.CacheFilteredItems = false;
         this.mListAddUsers.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mListAddUsers.CenterDraw = true;
         this.mListAddUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                         this.columnHeaderExName2,
                                                                                         this.columnHeaderExPermission2,
                                                                                         this.columnHeaderExPropagate2});
         this.mListAddUsers.ColumnsEx.Add(this.columnHeaderExName2);
         this.mListAddUsers.ColumnsEx.Add(this.columnHeaderExPermission2);
         this.mListAddUsers.ColumnsEx.Add(this.columnHeaderExPropagate2);
         this.mListAddUsers.DefaultFilterColumns = null;
         this.mListAddUsers.DefaultShowFiltering = false;
         this.mListAddUsers.DesignProp = true;
         this.mListAddUsers.DisplayMessage = "";
         this.mListAddUsers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListAddUsers.Dock")));
         this.mListAddUsers.DoubleBuffer = true;
         this.mListAddUsers.DrawGrid = false;
         this.mListAddUsers.EnableContextMenu = true;
         this.mListAddUsers.Enabled = ((bool)(resources.GetObject("mListAddUsers.Enabled")));
         this.mListAddUsers.EnableDelete = false;
         this.mListAddUsers.EnableDrag = true;
         this.mListAddUsers.EnableRename = true;
         this.mListAddUsers.EnableSetRedraw = true;
         this.mListAddUsers.EnableSubitemSelection = false;
         this.mListAddUsers.EndDrag = false;
         this.mListAddUsers.EndTrack = false;
         this.mListAddUsers.EscapeEdit = false;
         this.mListAddUsers.Font = ((System.Drawing.Font)(resources.GetObject("mListAddUsers.Font")));
         this.mListAddUsers.FullRowSelect = true;
         this.mListAddUsers.HeaderColumnsWidthProp = "";
         this.mListAddUsers.HeaderControlHeight = 17;
         this.mListAddUsers.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Sort3;
         this.mListAddUsers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListAddUsers.ImeMode")));
         this.mListAddUsers.InsertItems = false;
         this.mListAddUsers.IntegralHeight = false;
         this.mListAddUsers.ItemHeight = 17;
         this.mListAddUsers.LabelWrap = ((bool)(resources.GetObject("mListAddUsers.LabelWrap")));
         this.mListAddUsers.Loading = false;
         this.mListAddUsers.Location = ((System.Drawing.Point)(resources.GetObject("mListAddUsers.Location")));
         this.mListAddUsers.MaxLengthInlineEditing = 80;
         this.mListAddUsers.Name = "mListAddUsers";
         this.mListAddUsers.OwnerDraw = false;
         this.mListAddUsers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListAddUsers.RightToLeft")));
         this.mListAddUsers.SavePropWhenDestroyed = false;
         this.mListAddUsers.SavePropWhenModified = true;
         this.mListAddUsers.Size = ((System.Drawing.Size)(resources.GetObject("mListAddUsers.Size")));
         this.mListAddUsers.SortedColumnProp = "";
         this.mListAddUsers.SubitemSelectionIndex = -1;
         this.mListAddUsers.TabIndex = ((int)(resources.GetObject("mListAddUsers.TabIndex")));
         this.mListAddUsers.Text = resources.GetString("mListAddUsers.Text");
         this.mListAddUsers.UseHeaderFont = true;
         this.mListAddUsers.View = System.Windows.Forms.View.Details;
         this.mListAddUsers.Visible = ((bool)(resources.GetObject("mListAddUsers.Visible")));
         this.mListAddUsers.SelectedIndexChanged += new System.EventHandler(this.mListAddUsers_SelectedIndexChanged);
         // 
         // columnHeaderExName2
         // 
         this.columnHeaderExName2.AllowDuplicateText = true;
         this.columnHeaderExName2.AntiAliasedText = false;
         this.columnHeaderExName2.CanDrag = true;
         this.columnHeaderExName2.CanEdit = false;
         this.columnHeaderExName2.CanResize = true;
         this.columnHeaderExName2.CanSort = true;
         this.columnHeaderExName2.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderExName2.ColumnImage")));
         this.columnHeaderExName2.ColumnImageCount = 3;
         this.columnHeaderExName2.ColumnImageCountEx = 1;
         this.columnHeaderExName2.ColumnImageEx = null;
         this.columnHeaderExName2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageAndText;
         this.columnHeaderExName2.Custom = false;
         this.columnHeaderExName2.Disabled = false;
         this.columnHeaderExName2.HeaderImage = null;
         this.columnHeaderExName2.Hidden = false;
         this.columnHeaderExName2.ImageOffset = 4;
         this.columnHeaderExName2.IntegralHeight = false;
         this.columnHeaderExName2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExName2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExName2.LinkLabel = false;
         this.columnHeaderExName2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExName2.Tag = null;
         this.columnHeaderExName2.Text = resources.GetString("columnHeaderExName2.Text");
         this.columnHeaderExName2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExName2.TextAlign")));
         this.columnHeaderExName2.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnHeaderExName2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName2.ValidateValue = false;
         this.columnHeaderExName2.Width = ((int)(resources.GetObject("columnHeaderExName2.Width")));
         this.columnHeaderExName2.WidthEx = 109;
         // 
         // columnHeaderExPermission2
         // 
         this.columnHeaderExPermission2.AllowDuplicateText = true;
         this.columnHeaderExPermission2.AntiAliasedText = false;
         this.columnHeaderExPermission2.CanDrag = true;
         this.columnHeaderExPermission2.CanEdit = false;
         this.columnHeaderExPermission2.CanResize = true;
         this.columnHeaderExPermission2.CanSort = true;
         this.columnHeaderExPermission2.ColumnImage = null;
         this.columnHeaderExPermission2.ColumnImageCount = 1;
         this.columnHeaderExPermission2.ColumnImageCountEx = 1;
         this.columnHeaderExPermission2.ColumnImageEx = null;
         this.columnHeaderExPermission2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageAndText;
         this.columnHeaderExPermission2.Custom = false;
         this.columnHeaderExPermission2.Disabled = false;
         this.columnHeaderExPermission2.HeaderImage = null;
         this.columnHeaderExPermission2.Hidden = false;
         this.columnHeaderExPermission2.ImageOffset = 4;
         this.columnHeaderExPermission2.IntegralHeight = false;
         this.columnHeaderExPermission2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExPermission2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExPermission2.LinkLabel = false;
         this.columnHeaderExPermission2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExPermission2.Tag = null;
         this.columnHeaderExPermission2.Text = resources.GetString("columnHeaderExPermission2.Text");
         this.columnHeaderExPermission2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExPermission2.TextAlign")));
         this.columnHeaderExPermission2.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnHeaderExPermission2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExPermission2.ValidateValue = false;
         this.columnHeaderExPermission2.Width = ((int)(resources.GetObject("columnHeaderExPermission2.Width")));
         this.columnHeaderExPermission2.WidthEx = 94;
         // 
         // columnHeaderExPropagate2
         // 
         this.columnHeaderExPropagate2.AllowDuplicateText = true;
         this.columnHeaderExPropagate2.AntiAliasedText = false;
         this.columnHeaderExPropagate2.CanDrag = true;
         this.columnHeaderExPropagate2.CanEdit = false;
         this.columnHeaderExPropagate2.CanResize = true;
         this.columnHeaderExPropagate2.CanSort = true;
         this.columnHeaderExPropagate2.ColumnImage = null;
         this.columnHeaderExPropagate2.ColumnImageCount = 1;
         this.columnHeaderExPropagate2.ColumnImageCountEx = 1;
         this.columnHeaderExPropagate2.ColumnImageEx = null;
         this.columnHeaderExPropagate2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageAndText;
         this.columnHeaderExPropagate2.Custom = false;
         this.columnHeaderExPropagate2.Disabled = false;
         this.columnHeaderExPropagate2.HeaderImage = null;
         this.columnHeaderExPropagate2.Hidden = false;
         this.columnHeaderExPropagate2.ImageOffset = 4;
         this.columnHeaderExPropagate2.IntegralHeight = false;
         this.columnHeaderExPropagate2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExPropagate2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExPropagate2.LinkLabel = false;
         this.columnHeaderExPropagate2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExPropagate2.Tag = null;
         this.columnHeaderExPropagate2.Text = resources.GetString("columnHeaderExPropagate2.Text");
         this.columnHeaderExPropagate2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderExPropagate2.TextAlign")));
         this.columnHeaderExPropagate2.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.columnHeaderExPropagate2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExPropagate2.ValidateValue = false;
         this.columnHeaderExPropagate2.Width = ((int)(resources.GetObject("columnHeaderExPropagate2.Width")));
         this.columnHeaderExPropagate2.WidthEx = 64;
         // 
         // label2
         // 
         this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
         this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
         this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
         this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
         this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
         this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
         this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
         this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
         this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
         this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
         this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
         this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
         this.label2.Name = "label2";
         this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
         this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
         this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
         this.label2.Text = resources.GetString("label2.Text");
         this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
         this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
         // 
         // groupBox2
         // 
         this.groupBox2.AccessibleDescription = ((string)(resources.GetObject("groupBox2.AccessibleDescription")));
         this.groupBox2.AccessibleName = ((string)(resources.GetObject("groupBox2.AccessibleName")));
         this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
         this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
         this.groupBox2.Controls.Add(this.rolePrivilegeControl);
         this.groupBox2.Controls.Add(this.mRoleList);
         this.groupBox2.Controls.Add(this.label1);
         this.groupBox2.Controls.Add(this.mPropagate);
         this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
         this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
         this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
         this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
         this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
         this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
         this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = resources.GetString("groupBox2.Text");
         this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
         // 
         // rolePrivilegeControl
         // 
         this.rolePrivilegeControl.AccessibleDescription = ((string)(resources.GetObject("rolePrivilegeControl.AccessibleDescription")));
         this.rolePrivilegeControl.AccessibleName = ((string)(resources.GetObject("rolePrivilegeControl.AccessibleName")));
         this.rolePrivilegeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rolePrivilegeControl.Anchor")));
         this.rolePrivilegeControl.AutoScroll = ((bool)(resources.GetObject("rolePrivilegeControl.AutoScroll")));
         this.rolePrivilegeControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("rolePrivilegeControl.AutoScrollMargin")));
         this.rolePrivilegeControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("rolePrivilegeControl.AutoScrollMinSize")));
         this.rolePrivilegeControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rolePrivilegeControl.BackgroundImage")));
         this.rolePrivilegeControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rolePrivilegeControl.Dock")));
         this.rolePrivilegeControl.Editable = false;
         this.rolePrivilegeControl.Enabled = ((bool)(resources.GetObject("rolePrivilegeControl.Enabled")));
         this.rolePrivilegeControl.Font = ((System.Drawing.Font)(resources.GetObject("rolePrivilegeControl.Font")));
         this.rolePrivilegeControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rolePrivilegeControl.ImeMode")));
         this.rolePrivilegeControl.Location = ((System.Drawing.Point)(resources.GetObject("rolePrivilegeControl.Location")));
         this.rolePrivilegeControl.Name = "rolePrivilegeControl";
         this.rolePrivilegeControl.ReadOnly = true;
         this.rolePrivilegeControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rolePrivilegeControl.RightToLeft")));
         this.rolePrivilegeControl.Size = ((System.Drawing.Size)(resources.GetObject("rolePrivilegeControl.Size")));
         this.rolePrivilegeControl.TabIndex = ((int)(resources.GetObject("rolePrivilegeControl.TabIndex")));
         this.rolePrivilegeControl.Visible = ((bool)(resources.GetObject("rolePrivilegeControl.Visible")));
         // 
         // mRoleList
         // 
         this.mRoleList.AccessibleDescription = ((string)(resources.GetObject("mRoleList.AccessibleDescription")));
         this.mRoleList.AccessibleName = ((string)(resources.GetObject("mRoleList.AccessibleName")));
         this.mRoleList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRoleList.Anchor")));
         this.mRoleList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRoleList.BackgroundImage")));
         this.mRoleList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRoleList.Dock")));
         this.mRoleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mRoleList.Enabled = ((bool)(resources.GetObject("mRoleList.Enabled")));
         this.mRoleList.Font = ((System.Drawing.Font)(resources.GetObject("mRoleList.Font")));
         this.mRoleList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRoleList.ImeMode")));
         this.mRoleList.IntegralHeight = ((bool)(resources.GetObject("mRoleList.IntegralHeight")));
         this.mRoleList.ItemHeight = ((int)(resources.GetObject("mRoleList.ItemHeight")));
         this.mRoleList.Location = ((System.Drawing.Point)(resources.GetObject("mRoleList.Location")));
         this.mRoleList.MaxDropDownItems = ((int)(resources.GetObject("mRoleList.MaxDropDownItems")));
         this.mRoleList.MaxLength = ((int)(resources.GetObject("mRoleList.MaxLength")));
         this.mRoleList.Name = "mRoleList";
         this.mRoleList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRoleList.RightToLeft")));
         this.mRoleList.Size = ((System.Drawing.Size)(resources.GetObject("mRoleList.Size")));
         this.mRoleList.TabIndex = ((int)(resources.GetObject("mRoleList.TabIndex")));
         this.mRoleList.Text = resources.GetString("mRoleList.Text");
         this.mRoleList.Visible = ((bool)(resources.GetObject("mRoleList.Visible")));
         this.mRoleList.SelectedIndexChanged += new System.EventHandler(this.mRoleList_SelectedIndexChanged);
         // 
         // label1
         // 
         this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
         this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
         this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
         this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
         this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
         this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
         this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
         this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
         this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
         this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
         this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
         this.label1.Name = "label1";
         this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
         this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
         this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
         this.label1.Text = resources.GetString("label1.Text");
         this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
         this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
         // 
         // mPropagate
         // 
         this.mPropagate.AccessibleDescription = ((string)(resources.GetObject("mPropagate.AccessibleDescription")));
         this.mPropagate.AccessibleName = ((string)(resources.GetObject("mPropagate.AccessibleName")));
         this.mPropagate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPropagate.Anchor")));
         this.mPropagate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mPropagate.Appearance")));
         this.mPropagate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mPropagate.BackgroundImage")));
         this.mPropagate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPropagate.CheckAlign")));
         this.mPropagate.Checked = true;
         this.mPropagate.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mPropagate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPropagate.Dock")));
         this.mPropagate.Enabled = ((bool)(resources.GetObject("mPropagate.Enabled")));
         this.mPropagate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mPropagate.FlatStyle")));
         this.mPropagate.Font = ((System.Drawing.Font)(resources.GetObject("mPropagate.Font")));
         this.mPropagate.Image = ((System.Drawing.Image)(resources.GetObject("mPropagate.Image")));
         this.mPropagate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPropagate.ImageAlign")));
         this.mPropagate.ImageIndex = ((int)(resources.GetObject("mPropagate.ImageIndex")));
         this.mPropagate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPropagate.ImeMode")));
         this.mPropagate.Location = ((System.Drawing.Point)(resources.GetObject("mPropagate.Location")));
         this.mPropagate.Name = "mPropagate";
         this.mPropagate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPropagate.RightToLeft")));
         this.mPropagate.Size = ((System.Drawing.Size)(resources.GetObject("mPropagate.Size")));
         this.mPropagate.TabIndex = ((int)(resources.GetObject("mPropagate.TabIndex")));
         this.mPropagate.Text = resources.GetString("mPropagate.Text");
         this.mPropagate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPropagate.TextAlign")));
         this.mPropagate.Visible = ((bool)(resources.GetObject("mPropagate.Visible")));
         this.mPropagate.CheckedChanged += new System.EventHandler(this.mPropagate_CheckStateChanged);
         // 
         // label3
         // 
         this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
         this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
         this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
         this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
         this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
         this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
         this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
         this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
         this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
         this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
         this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
         this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
         this.label3.Name = "label3";
         this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
         this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
         this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
         this.label3.Text = resources.GetString("label3.Text");
         this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
         this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
         // 
         // mHelpButton
         // 
         this.mHelpButton.AccessibleDescription = ((string)(resources.GetObject("mHelpButton.AccessibleDescription")));
         this.mHelpButton.AccessibleName = ((string)(resources.GetObject("mHelpButton.AccessibleName")));
         this.mHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mHelpButton.Anchor")));
         this.mHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mHelpButton.BackgroundImage")));
         this.mHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mHelpButton.Dock")));
         this.mHelpButton.Enabled = ((bool)(resources.GetObject("mHelpButton.Enabled")));
         this.mHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mHelpButton.FlatStyle")));
         this.mHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("mHelpButton.Font")));
         this.mHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("mHelpButton.Image")));
         this.mHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mHelpButton.ImageAlign")));
         this.mHelpButton.ImageIndex = ((int)(resources.GetObject("mHelpButton.ImageIndex")));
         this.mHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mHelpButton.ImeMode")));
         this.mHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("mHelpButton.Location")));
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mHelpButton.RightToLeft")));
         this.mHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("mHelpButton.Size")));
         this.mHelpButton.TabIndex = ((int)(resources.GetObject("mHelpButton.TabIndex")));
         this.mHelpButton.Text = resources.GetString("mHelpButton.Text");
         this.mHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mHelpButton.TextAlign")));
         this.mHelpButton.Visible = ((bool)(resources.GetObject("mHelpButton.Visible")));
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // FrmAclAdd
         // 
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.panelEx1);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOk);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FrmAclAdd";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.ShowInTaskbar = false;
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.panelEx1.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      /// <summary>
      /// On OK, the picked names are added and the last row in the list is selected.
      /// </summary>
      private void mButtonAdd_Click(object sender, System.EventArgs e)
      {
         using (FrmAclAddUser dlg = new FrmAclAddUser (mService, false))
         {
            DialogResult ret = dlg.ShowDialog(this);

            if (ret == DialogResult.OK)
            {
               mDomain = dlg.Domain;
               OnAddUsers(dlg.Users, dlg.Groups);
               int cnt = mListAddUsers.Items.Count;
               if (cnt > 0)
               {
                  this.mListAddUsers.SelectItem(
                     (mListAddUsers.Items[cnt - 1].Tag as EvteTo.CustomControls.ItemInfo).Tag);
               }
            }
         }
      }

      /// <summary>
      /// Users are added before groups; empty strings are skipped and the rest are trimmed before
      /// AddUser.
      /// </summary>
      private void OnAddUsers(string[] users, string[] groups)
      {
         foreach (string user in users)
         {
            if (user != string.Empty) 
               AddUser(user.Trim(), false);
         }
         foreach (string group in groups)
         {
            if (group != string.Empty) 
               AddUser(group.Trim(), true);
         }
      }

      /// <summary>
      /// A name already listed with the same user/group kind is matched case-insensitively, and the
      /// existing row is selected instead of adding a new one. A user and a group with the same
      /// name get separate rows. A new row takes the combo's role and the checkbox state;
      /// Indeterminate counts as not propagating.
      /// </summary>
      private void AddUser(string user, bool isGroup)
      {
         foreach (System.Windows.Forms.ListViewItem item in mListAddUsers.Items)
         {
            // User already added
            if (string.Compare(user, item.Text, true)==0)
            {
               // In case this is a group and the principal is user
               UserRolePair pair = mListAddUsers.GetItemTag(item) as UserRolePair;
               VpxDebug.Assert(pair != null);
               if (pair.Group==isGroup)
               {
                  mListAddUsers.SelectedItems.Clear();
                  item.Selected = true;
                  return;
               }
            }
         } // end foreach
  
         UserRolePair newItem = new UserRolePair();        
         {
            int roleIdx = mDefaultRoleIdx; 
            // When the combo has no selection (-1), the row falls back to the default read-only
            // index.
            if (mRoleList.SelectedIndex>=0 && mRoleList.SelectedIndex < mRolesById.Count)
               roleIdx = mRoleList.SelectedIndex;
            newItem.User = user;
            newItem.Group = isGroup;
            newItem.Role = (Vmomi.AuthorizationManager.Role) mRoleMap[mRoleList.Items[roleIdx]];
            newItem.Propagate = mPropagate.CheckState==CheckState.Checked;
            // Sub-item 1 holds the role label and sub-item 2 holds Yes/No; the role and propagate
            // handlers later rewrite these same columns.
            System.Windows.Forms.ListViewItem item = mListAddUsers.AddItem(user, isGroup ? (int)aclIcons.Group : (int)aclIcons.User);
            item.Tag = new EvteTo.CustomControls.ItemInfo(newItem);
            mListAddUsers.AddTextSubItem(item, "", 1, newItem.Role.Info.Label);
            mListAddUsers.AddTextSubItem(item, "", 2, newItem.Propagate ? Localization.GetString("Common.Label.Yes") : Localization.GetString("Common.Label.No"));
            mListAddUsers.Items.Add(item);
         }
      }

      /// <summary>
      /// Removes every selected row, together with the pair stored in its tag.
      /// </summary>
      private void OnRemove()
      {
         foreach (System.Windows.Forms.ListViewItem item in mListAddUsers.SelectedItems)
         {
            item.Remove();
         }
      }

      private void mButtonRemove_Click(object sender, System.EventArgs e)
      {
         OnRemove();
      }

      /// <summary>
      /// With nothing selected, Remove is disabled. Otherwise the first selected row is the
      /// reference, and later rows are compared with it. For example, rows with propagate Yes, No,
      /// Yes make the checkbox Indeterminate; if all share one role, the combo shows it, and if not
      /// it is cleared.
      /// </summary>
      private void mListAddUsers_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (mListAddUsers.SelectedItems.Count <= 0)
         {
            mButtonRemove.Enabled = false;
            return;
         }
         mButtonRemove.Enabled = true;
         UserRolePair l_role = (UserRolePair) ((EvteTo.CustomControls.ItemInfo) mListAddUsers.SelectedItems[0].Tag).Tag;
         bool l_state = l_role.Propagate;
         bool state_unified = true;
         Vmomi.AuthorizationManager.Role role = l_role.Role;

         if (mListAddUsers.SelectedItems.Count > 1)
         {
            for (int i = 1; i < mListAddUsers.SelectedItems.Count; ++i)
            {
               l_role = (UserRolePair) ((EvteTo.CustomControls.ItemInfo) mListAddUsers.SelectedItems[i].Tag).Tag;
               if(l_state ^ l_role.Propagate)
               {
                  state_unified=false;
               }
               // Once a mismatch has set role to null, the null check stops later rows from
               // comparing against it.
               if(role!=null && role.RoleId != l_role.Role.RoleId)
               {
                  role = null;
               }
            }
         }
         // Suppresses the role and propagate handlers while the controls are being set from the
         // selection.
         mUpdating = true;
         if(!state_unified)
         {
            mPropagate.CheckState = CheckState.Indeterminate;
         }
         else if(l_state)
         {
            mPropagate.CheckState = CheckState.Checked;
         }
         else
         {
            mPropagate.CheckState = CheckState.Unchecked;
         }

         rolePrivilegeControl.SetRole(role);

         if(role==null)
         {
            mRoleList.SelectedIndex = -1;
         }
         else if((string)mRoleList.SelectedItem != role.Info.Label)
         {
            mRoleList.SelectedItem = role.Info.Label;
         }

         mUpdating = false;
      }

      /// <summary>
      /// Ignored during a sync or when the combo was cleared. Otherwise the role is looked up by
      /// label, its privileges are shown, and it is written into each selected pair and into both
      /// the row's text object and its sub-item text before the list redraws.
      /// </summary>
      private void mRoleList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if(mUpdating || mRoleList.SelectedItem==null )
         {
            return;
         }

         Vmomi.AuthorizationManager.Role role = (Vmomi.AuthorizationManager.Role)mRoleMap[mRoleList.SelectedItem.ToString()];
         rolePrivilegeControl.SetRole(role);

         if (mListAddUsers.SelectedItems.Count > 0)
         {
            foreach (System.Windows.Forms.ListViewItem item in mListAddUsers.SelectedItems)
            {
               UserRolePair l_role = (UserRolePair)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
               l_role.Role = role;     
               EvteTo.CustomControls.TextObject to = mListAddUsers.GetObject(item.SubItems[1]) as EvteTo.CustomControls.TextObject;
               to.TextList[0] = l_role.Role.Info.Label;
               item.SubItems[1].Text = l_role.Role.Info.Label;
            }
            mListAddUsers.Refresh();
         }
      }

      /// <summary>
      /// Ignored during a sync. An Indeterminate state left by a mixed selection is forced to
      /// Unchecked; that changes Checked, which raises this handler again, and that second pass
      /// writes No to the selected rows.
      /// </summary>
      private void mPropagate_CheckStateChanged(object sender, System.EventArgs e)
      {
         if (mUpdating)
         {
            return;
         }
         if(mPropagate.CheckState == CheckState.Indeterminate)
         {
            mPropagate.CheckState = CheckState.Unchecked;
            return;
         }

         if (mListAddUsers.SelectedItems.Count > 0)
         {
            foreach (System.Windows.Forms.ListViewItem item in mListAddUsers.SelectedItems)
            {
               UserRolePair l_role = (UserRolePair)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
               // Each selected pair and its column 2 text object and sub-item are updated together
               // so the display matches the pair.
               l_role.Propagate = mPropagate.CheckState==CheckState.Checked;     
               EvteTo.CustomControls.TextObject to = mListAddUsers.GetObject(item.SubItems[2]) as EvteTo.CustomControls.TextObject;
               to.TextList[0] = l_role.Propagate ? Localization.GetString("Common.Label.Yes") : Localization.GetString("Common.Label.No");
               item.SubItems[2].Text = to.TextList[0];
            }
            mListAddUsers.Refresh();
         }
      }

      private void mHelpButton_Click(object sender, System.EventArgs e)
      {
         // Opens the help topic for assigning permissions.
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_PERMISSIONS_ASSIGN");
      }
   }
}
