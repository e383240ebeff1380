/*
 * Runs a modal picker that loads users and groups from the server's user directory, lets the
 * operator collect names into user and group text boxes, checks those names and closes with OK
 * only after the check passes. The constructor disables the controls and requests the domain list
 * asynchronously. OnInitializeDomainList then fills the domain combo, restores the last domain and
 * search text, and makes the first UpdateUserList call. That call requests matching entries, and
 * OnRetrieveUserGroups fills the list and re-enables the controls. The Add button and a
 * double-click copy selected entries into the text boxes, while Check Names, Return and OK start
 * an ActiveDirectoryValidator whose callback reports failures or closes the dialog. Pending
 * directory requests are cancelled on Dispose and a running validation is aborted on close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient
{
   public class FrmAclAddUser : System.Windows.Forms.Form
   {
      //---------------------------------------------------------------
      public string[] Users {
         // Parsed from the text box on every read, so it reflects whatever the box holds when the
         // caller reads it.
         get { return UniqueNameList.ToArray(mTxtUser.Text); }
      } // Users
      //---------------------------------------------------------------
      public string[] Groups {
         get { return UniqueNameList.ToArray(mTxtGroup.Text); }
      } // Groups
      //---------------------------------------------------------------
      public string Domain {
         // Maps the local-machine entry to an empty string and any other entry to its text, so
         // selecting "DOMAINA" yields "DOMAINA". UpdateUserList maps the same entry to null
         // instead.
         get { return (mComboboxDomain.SelectedItem.ToString() == mLocalMachine)
                    ? "" : mComboboxDomain.SelectedItem.ToString(); }
      } // Domain
      //---------------------------------------------------------------
      public FrmAclAddUser(VmomiSupport.Service service, bool disableGroups) {
         // While mInitializing is true, the two combo change handlers skip UpdateUserList, so
         // setting their indexes during setup does not fire several queries.
         mInitializing = true;
         mService = service;
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // With groups disabled, group controls stay off here and in every later SetControlState
         // call, and UpdateUserList passes !mDisableGroups to the directory query.
         if (disableGroups) {
            mDisableGroups              = true;
            mListOrderCombo.Enabled     = false;
            this.Text                   = Resource.GetString("ExportEvents.TitleText");
            label4.Enabled              = false;
            mTxtGroup.Enabled           = false;
         }

         // Everything stays disabled until the domain list callback runs UpdateUserList and its
         // result re-enables the controls.
         SetControlState(false);
         mListDomainUsers.Loading = true;
         try {
            mUserDirectory = mService.ServiceInstanceContent.UserDirectory;
            mLocalMachine = Resource.GetString("vpxClient.FrmAclAddUser.ServerB");
            // Added before any server domains, so it is index 0, the default that
            // OnInitializeDomainList selects and the value compared against in Domain,
            // UpdateUserList and mButtonAdd_Click.
            mComboboxDomain.Items.Add(mLocalMachine);
            mUserDirectory = mService.ServiceInstanceContent.UserDirectory;
            mLocalMachine = Resource.GetString("vpxClient.FrmAclAddUser.ServerB");
			QuabeVia.PropertyInvocationReturnHandler callBack = new QuabeVia.PropertyInvocationReturnHandler(OnInitializeDomainList);
			// Returns at once, and the list arrives later in OnInitializeDomainList.
			mUserDirectory.GetDomainList(callBack);
         }
         catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            // With mOK false, OnActivated cancels and closes the dialog as soon as it is shown.
            mOK = false;
            mListDomainUsers.Loading = false;
         }
      } // FrmAclAddUser
      //--------------------------------------------------------------
      private void OnInitializeDomainList(QuabeVia.PropertyInvocation method) {
         // On error only the local-machine entry remains in the combo, and the rest of setup still
         // runs so the dialog stays usable.
         QuabeVia.StringArray domainList = method.ReturnValue as QuabeVia.StringArray;
         if (method.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(method.Error);
         } else {
      	   foreach (string domain in domainList) {
               mComboboxDomain.Items.Add(domain);
            }
         }
         mComboboxDomain.SelectedIndex = 0;
         // gLastDomain is static, so it carries the domain of the last successful search across
         // dialog instances; if that domain is no longer listed, index 0 stays selected.
         if (gLastDomain != null) {
            for (int i = 0; i < mComboboxDomain.Items.Count; i++) {
               if (mComboboxDomain.Items[i].ToString() == gLastDomain) {
                  mComboboxDomain.SelectedIndex = i;
                  break;
               }
            }
         }

         if (gLastSearch != null) {
            mTxtSearch.Text = gLastSearch;
         }

         // Index 1 lists users before groups (see OnRetrieveUserGroups); because mInitializing is
         // still true, this does not start a query.
         mListOrderCombo.SelectedIndex = 1;
         mInitializing = false;
         // The single initial query, made only after both combos hold their final selections.
         UpdateUserList();
      }

      // True during initialization, false once we've finished initialization
      bool mInitializing;
      //--------------------------------------------------------------
      private void SetControlState(bool bState) {
         // Passing false disables input and shows a wait cursor. Passing true re-enables input,
         // enables Add only when list rows are selected and enables Check Names and OK only when
         // either text box has non-blank text.
         mButtonSearch.Enabled         = bState;
         mComboboxDomain.Enabled       = bState;
         mListDomainUsers.Enabled      = bState;
         mListOrderCombo.Enabled       = bState && !mDisableGroups;
         mTxtUser.Enabled              = bState;
         mTxtGroup.Enabled             = bState && !mDisableGroups;
         mTxtSearch.Enabled            = bState;

         if (bState) {
            mButtonAdd.Enabled         = mListDomainUsers.SelectedItems.Count > 0;
            mButtonCheckNames.Enabled  = ((mTxtUser.Text.Trim().Length > 0) || (mTxtGroup.Text.Trim().Length > 0));
            mButtonOk.Enabled          = mButtonCheckNames.Enabled;
            this.Cursor                = Cursors.Default;
         } else {
            mButtonAdd.Enabled         = bState;
            mButtonCheckNames.Enabled  = bState;
            mButtonOk.Enabled          = bState;
            this.Cursor                = Cursors.WaitCursor;
         }
      } // SetControlState
      //---------------------------------------------------------------
      protected override void OnActivated(System.EventArgs e) {
         // mOK is cleared only when the constructor's directory calls throw.
         if (!mOK) {
            DialogResult = DialogResult.Cancel;
            Close();
         } else {
            base.OnActivated (e);
         }
      } // form_activated
      //--------------------------------------------------
      protected override void Dispose(bool disposing) {
         if (disposing) {
            // if we have a pending request, kill it off here
            // if we don't do this we'll get update messages after the dialog is gone
            if (mPopulateListMethodInvoc != null) {
               mPopulateListMethodInvoc.ReturnNotificationEnabled = false;
               mPopulateListMethodInvoc = null;
            }
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      } // Dispose
      //---------------------------------------------------------------
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAclAddUser));
         this.mListDomainUsers = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExDescription = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mComboboxDomain = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOk = new System.Windows.Forms.Button();
         this.mTxtUser = new System.Windows.Forms.TextBox();
         this.mTxtSearch = new System.Windows.Forms.TextBox();
         this.mButtonSearch = new System.Windows.Forms.Button();
         this.label3 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.mTxtGroup = new System.Windows.Forms.TextBox();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonCheckNames = new System.Windows.Forms.Button();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mRetrievingMessage = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.mListOrderCombo = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mListDomainUsers
         // 
         this.mListDomainUsers.AntiAliasedText = false;
         this.mListDomainUsers.ApplyMultiSelectionChanges = false;
         this.mListDomainUsers.AutoResizeVertical = false;
         this.mListDomainUsers.AutoSizeColumn = false;
         this.mListDomainUsers.AutoSizeLastCol = false;
         this.mListDomainUsers.BackColor = System.Drawing.Color.White;
         this.mListDomainUsers.CacheFilteredItems = false;
         this.mListDomainUsers.CanShowHeaderContextMenu = true;
         this.mListDomainUsers.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mListDomainUsers.CenterDraw = true;
         this.mListDomainUsers.ChangeSelectionOnRightClick = true;
         this.mListDomainUsers.CollapseExpandColumn = null;
         this.mListDomainUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                            this.columnHeaderExName,
                                                                                            this.columnHeaderExDescription});
         this.mListDomainUsers.ColumnsEx.Add(this.columnHeaderExName);
         this.mListDomainUsers.ColumnsEx.Add(this.columnHeaderExDescription);
         this.mListDomainUsers.ComboBoxAutoSuggest = false;
         this.mListDomainUsers.DefaultFilterColumns = null;
         this.mListDomainUsers.DefaultImageColumn = 0;
         this.mListDomainUsers.DefaultImageColumnIndex = -1;
         this.mListDomainUsers.DefaultInlineEditColumnIndex = -1;
         this.mListDomainUsers.DefaultShowFiltering = false;
         this.mListDomainUsers.DesignProp = true;
         this.mListDomainUsers.DisplayMessage = "";
         this.mListDomainUsers.DoubleBuffer = true;
         this.mListDomainUsers.DrawGrid = false;
         this.mListDomainUsers.EnableContextMenu = true;
         this.mListDomainUsers.EnableDelete = false;
         this.mListDomainUsers.EnableDrag = true;
         this.mListDomainUsers.EnableRename = true;
         this.mListDomainUsers.EnableSetRedraw = true;
         this.mListDomainUsers.EnableShowInView = false;
         this.mListDomainUsers.EnableShowInViewColor = false;
         this.mListDomainUsers.EnableSubitemSelection = false;
         this.mListDomainUsers.EndDrag = false;
         this.mListDomainUsers.EndTrack = false;
         this.mListDomainUsers.EscapeEdit = false;
         resources.ApplyResources(this.mListDomainUsers, "mListDomainUsers");
         this.mListDomainUsers.FullRowSelect = true;
         this.mListDomainUsers.HasEmbeddedControls = false;
         this.mListDomainUsers.HasFilterControl = false;
         this.mListDomainUsers.HeaderColumnsWidthProp = "";
         this.mListDomainUsers.HeaderControlHeight = 17;
         this.mListDomainUsers.HeaderControlIntegral = 1;
         this.mListDomainUsers.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mListDomainUsers.InitialExpandState = true;
         this.mListDomainUsers.InsertItems = false;
         this.mListDomainUsers.IntegralHeight = false;
         this.mListDomainUsers.ItemHeight = 17;
         this.mListDomainUsers.Loading = false;
         this.mListDomainUsers.MatrixView = false;
         this.mListDomainUsers.MaxLengthInlineEditing = 80;
         this.mListDomainUsers.Name = "mListDomainUsers";
         this.mListDomainUsers.PropagateCheckboxStates = true;
         this.mListDomainUsers.RemoveSelectionOnClick = true;
         this.mListDomainUsers.RemovingItems = false;
         this.mListDomainUsers.SavePropWhenDestroyed = false;
         this.mListDomainUsers.SavePropWhenModified = true;
         this.mListDomainUsers.ShowLines = false;
         this.mListDomainUsers.SortedColumnProp = "";
         this.mListDomainUsers.SubitemSelectionIndex = -1;
         this.mListDomainUsers.TopLevelContextMenu = true;
         this.mListDomainUsers.UseCompatibleStateImageBehavior = false;
         this.mListDomainUsers.UseHeaderFont = true;
         this.mListDomainUsers.UseInitialExpandState = true;
         this.mListDomainUsers.View = System.Windows.Forms.View.Details;
         this.mListDomainUsers.SelectedIndexChanged += new System.EventHandler(this.mListDomainUsers_SelectedIndexChanged);
         this.mListDomainUsers.DoubleClick += new System.EventHandler(this.mListDomainUsers_DoubleClick);
         // 
         // columnHeaderExName
         // 
         this.columnHeaderExName.AllowDuplicateText = true;
         this.columnHeaderExName.AntiAliasedText = false;
         this.columnHeaderExName.CanCollapseExpand = false;
         this.columnHeaderExName.CanDrag = true;
         this.columnHeaderExName.CanEdit = false;
         this.columnHeaderExName.CanEditMultiSelect = false;
         this.columnHeaderExName.CanResize = true;
         this.columnHeaderExName.CanSort = true;
         this.columnHeaderExName.CheckBoxImage = null;
         this.columnHeaderExName.CheckBoxImageCount = 5;
         this.columnHeaderExName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.columnHeaderExName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName.CollapseExpandImage = null;
         this.columnHeaderExName.CollapseExpandImageCount = 2;
         this.columnHeaderExName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.columnHeaderExName.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderExName.ColumnImage")));
         this.columnHeaderExName.ColumnImageCount = 3;
         this.columnHeaderExName.ColumnImageCountEx = 1;
         this.columnHeaderExName.ColumnImageEx = null;
         this.columnHeaderExName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.LeftAligned;
         this.columnHeaderExName.Custom = false;
         this.columnHeaderExName.Disabled = false;
         this.columnHeaderExName.HasCheckBox = false;
         this.columnHeaderExName.HasMultiLineText = false;
         this.columnHeaderExName.HasRadioButton = false;
         this.columnHeaderExName.HdrColumnImageCount = 1;
         this.columnHeaderExName.HdrImageIndex = 0;
         this.columnHeaderExName.HeaderImage = null;
         this.columnHeaderExName.Hidden = false;
         this.columnHeaderExName.ImageOffset = 4;
         this.columnHeaderExName.IntegralHeight = false;
         this.columnHeaderExName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.columnHeaderExName.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExName.LinkLabel = false;
         this.columnHeaderExName.RadioButtonImage = null;
         this.columnHeaderExName.RadioButtonImageCount = 6;
         this.columnHeaderExName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExName.TagEx = null;
         resources.ApplyResources(this.columnHeaderExName, "columnHeaderExName");
         this.columnHeaderExName.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.columnHeaderExName.TextEx = "";
         this.columnHeaderExName.TextWrap = false;
         this.columnHeaderExName.ToolTip = null;
         this.columnHeaderExName.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExName.ValidateValue = false;
         this.columnHeaderExName.WidthEx = 200;
         // 
         // columnHeaderExDescription
         // 
         this.columnHeaderExDescription.AllowDuplicateText = true;
         this.columnHeaderExDescription.AntiAliasedText = false;
         this.columnHeaderExDescription.CanCollapseExpand = false;
         this.columnHeaderExDescription.CanDrag = true;
         this.columnHeaderExDescription.CanEdit = false;
         this.columnHeaderExDescription.CanEditMultiSelect = false;
         this.columnHeaderExDescription.CanResize = true;
         this.columnHeaderExDescription.CanSort = true;
         this.columnHeaderExDescription.CheckBoxImage = null;
         this.columnHeaderExDescription.CheckBoxImageCount = 5;
         this.columnHeaderExDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.columnHeaderExDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExDescription.CollapseExpandImage = null;
         this.columnHeaderExDescription.CollapseExpandImageCount = 2;
         this.columnHeaderExDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.columnHeaderExDescription.ColumnImage = null;
         this.columnHeaderExDescription.ColumnImageCount = 1;
         this.columnHeaderExDescription.ColumnImageCountEx = 1;
         this.columnHeaderExDescription.ColumnImageEx = null;
         this.columnHeaderExDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.LeftAligned;
         this.columnHeaderExDescription.Custom = false;
         this.columnHeaderExDescription.Disabled = false;
         this.columnHeaderExDescription.HasCheckBox = false;
         this.columnHeaderExDescription.HasMultiLineText = false;
         this.columnHeaderExDescription.HasRadioButton = false;
         this.columnHeaderExDescription.HdrColumnImageCount = 1;
         this.columnHeaderExDescription.HdrImageIndex = 0;
         this.columnHeaderExDescription.HeaderImage = null;
         this.columnHeaderExDescription.Hidden = false;
         this.columnHeaderExDescription.ImageOffset = 4;
         this.columnHeaderExDescription.IntegralHeight = false;
         this.columnHeaderExDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.columnHeaderExDescription.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExDescription.LinkLabel = false;
         this.columnHeaderExDescription.RadioButtonImage = null;
         this.columnHeaderExDescription.RadioButtonImageCount = 6;
         this.columnHeaderExDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExDescription.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExDescription.TagEx = null;
         resources.ApplyResources(this.columnHeaderExDescription, "columnHeaderExDescription");
         this.columnHeaderExDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.columnHeaderExDescription.TextEx = "";
         this.columnHeaderExDescription.TextWrap = false;
         this.columnHeaderExDescription.ToolTip = null;
         this.columnHeaderExDescription.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExDescription.ValidateValue = false;
         this.columnHeaderExDescription.WidthEx = 200;
         // 
         // mComboboxDomain
         // 
         this.mComboboxDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboboxDomain, "mComboboxDomain");
         this.mComboboxDomain.Name = "mComboboxDomain";
         this.mComboboxDomain.SelectedIndexChanged += new System.EventHandler(this.mComboboxDomain_SelectedIndexChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mButtonOk
         // 
         resources.ApplyResources(this.mButtonOk, "mButtonOk");
         this.mButtonOk.Name = "mButtonOk";
         this.mButtonOk.Click += new System.EventHandler(this.mButtonOk_Click);
         // 
         // mTxtUser
         // 
         resources.ApplyResources(this.mTxtUser, "mTxtUser");
         this.mTxtUser.Name = "mTxtUser";
         this.mTxtUser.TextChanged += new System.EventHandler(this.mTxtUserGroup_TextChanged);
         // 
         // mTxtSearch
         // 
         resources.ApplyResources(this.mTxtSearch, "mTxtSearch");
         this.mTxtSearch.Name = "mTxtSearch";
         // 
         // mButtonSearch
         // 
         resources.ApplyResources(this.mButtonSearch, "mButtonSearch");
         this.mButtonSearch.Name = "mButtonSearch";
         this.mButtonSearch.Click += new System.EventHandler(this.mButtonSearch_Click);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // mTxtGroup
         // 
         resources.ApplyResources(this.mTxtGroup, "mTxtGroup");
         this.mTxtGroup.Name = "mTxtGroup";
         this.mTxtGroup.TextChanged += new System.EventHandler(this.mTxtUserGroup_TextChanged);
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // mButtonCheckNames
         // 
         resources.ApplyResources(this.mButtonCheckNames, "mButtonCheckNames");
         this.mButtonCheckNames.Name = "mButtonCheckNames";
         this.mButtonCheckNames.Click += new System.EventHandler(this.mCheckNamesBtn_Click);
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.mRetrievingMessage);
         this.groupBox1.Controls.Add(this.label5);
         this.groupBox1.Controls.Add(this.mTxtSearch);
         this.groupBox1.Controls.Add(this.mListOrderCombo);
         this.groupBox1.Controls.Add(this.mButtonSearch);
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // mRetrievingMessage
         // 
         resources.ApplyResources(this.mRetrievingMessage, "mRetrievingMessage");
         this.mRetrievingMessage.Name = "mRetrievingMessage";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // mListOrderCombo
         // 
         this.mListOrderCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mListOrderCombo, "mListOrderCombo");
         this.mListOrderCombo.Items.AddRange(new object[] {
                                                             resources.GetString("mListOrderCombo.Items"),
                                                             resources.GetString("mListOrderCombo.Items1"),
                                                             resources.GetString("mListOrderCombo.Items2")});
         this.mListOrderCombo.Name = "mListOrderCombo";
         this.mListOrderCombo.SelectedIndexChanged += new System.EventHandler(this.mListOrderCombo_SelectedIndexChanged);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // FrmAclAddUser
         // 
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.label2);
         this.Controls.Add(this.mButtonCheckNames);
         this.Controls.Add(this.mButtonAdd);
         this.Controls.Add(this.mTxtUser);
         this.Controls.Add(this.mTxtGroup);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOk);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mComboboxDomain);
         this.Controls.Add(this.mListDomainUsers);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.groupBox1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmAclAddUser";
         this.ShowInTaskbar = false;
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
      //---------------------------------------------------------------
      private void PopulateUserGroups(Vmomi.UserSearchResultArray userGroups, bool usersFirst) {
      	// Adds only one kind per call, users when usersFirst is true and groups otherwise, so two
      	// calls with opposite flags list one kind entirely before the other. For results [g1, u1,
      	// u2] with usersFirst true, the rows are u1, u2, g1.
      	foreach (Vmomi.UserSearchResult userGroup in userGroups) {
            if ((usersFirst && !userGroup.Group) || (!usersFirst && userGroup.Group)) {            	
               ListViewItem item = new ListViewItem();
               mListDomainUsers.SetItemTag(item, null);
               TextObject textObject = mListDomainUsers.AddTextSubItem(item, "", 0, userGroup.Principal);
               // The icon index stored on column 0 is what mButtonAdd_Click reads back to decide
               // whether a row is a user or a group.
               if (usersFirst && !userGroup.Group) {
                  textObject.ImageIndex = (int) aclIcons.User;
               } else if (!usersFirst && userGroup.Group) {
                  textObject.ImageIndex = (int) aclIcons.Group;
               }
               mListDomainUsers.AddTextSubItem(item, "", 1, userGroup.FullName);
               mListDomainUsers.Items.Add(item);
            }
         }
      } // PopulateUserGroups
      //---------------------------------------------------------------
      private void UpdateUserList() {
         // Each call shows the retrieving message and locks the controls until
         // OnRetrieveUserGroups runs. The search text is trimmed back into the box before use.
         mRetrievingMessage.Text        = Resource.GetString("vpxClient.FrmAclAddUser.RetrievingUsersAndGroups");
         mRetrievingMessage.Visible     = true;
         SetControlState(false);

         String strMachineOrDomain      = mComboboxDomain.SelectedItem.ToString();
         String domain                  = (strMachineOrDomain == mLocalMachine) ? null : strMachineOrDomain;
         mTxtSearch.Text                = mTxtSearch.Text.Trim();
         String filterString 				= mTxtSearch.Text;
         
         // Turning off the old request's notification means only the newest response fills the
         // list, so a slow earlier reply cannot overwrite a later search.
         if (mPopulateListMethodInvoc != null) {
            mPopulateListMethodInvoc.ReturnNotificationEnabled = false;
            mPopulateListMethodInvoc = null;
         }
      	QuabeVia.MethodInvocationReturnHandler callBack = new QuabeVia.MethodInvocationReturnHandler(OnRetrieveUserGroups);
			mPopulateListMethodInvoc = mUserDirectory.RetrieveUserGroups(domain, //domain
																										filterString, //filter
																										null,
																										null,
																										false,
																										true,
																										!mDisableGroups,
																										callBack);
	      // Reset to Arrow in OnRetrieveUserGroups on both the error and success paths.
	      mListDomainUsers.Cursor = Cursors.WaitCursor;
      } // UpdateUserList
      //---------------------------------------------------------------
      private void OnRetrieveUserGroups(QuabeVia.MethodInvocation method) {
      	// Cleared first so Dispose and the next UpdateUserList do not try to cancel a request that
      	// has already finished.
      	mPopulateListMethodInvoc = null;
      	mRetrievingMessage.Visible = false;
      	mListDomainUsers.Items.Clear();
      	// Read again when the reply arrives, not reused from the request; these are the values
      	// saved into gLastDomain and gLastSearch below.
      	String strMachineOrDomain = mComboboxDomain.SelectedItem.ToString();
         mTxtSearch.Text = mTxtSearch.Text.Trim();
		   String filterString = mTxtSearch.Text;
         
         // On error the list is left empty and the controls are re-enabled so the user can retry.
         if (method.Error != null) {
	         VpxClientCommon.Util.Dialogs.ShowException(method.Error);
            mListDomainUsers.Cursor = Cursors.Arrow;
            SetControlState(true);
				return;
         }
         Vmomi.UserSearchResultArray userSources = method.ReturnValue as Vmomi.UserSearchResultArray;
         if (userSources == null) {
         	SetControlState(true);
         	return;
         }
		try {
			mListDomainUsers.RemoveItems(false);

			// Clearing all sort state keeps rows in the insertion order produced by the two
			// PopulateUserGroups passes.
			columnHeaderExDescription.SortOrder = SortOrder.None;
			columnHeaderExName.SortOrder = SortOrder.None;
			mListDomainUsers.ListViewItemSorter = null;
			mListDomainUsers.Sorting = SortOrder.None;
			 
			// Index 1 puts users first and indexes 0 and 2 put groups first; index 0 also sets an
			// ascending sort on column 0 after filling.
			bool usersFirst = mListOrderCombo.SelectedIndex == 1;
			PopulateUserGroups(userSources, usersFirst);
			PopulateUserGroups(userSources, !usersFirst);
			if (mListOrderCombo.SelectedIndex == 0) {
				mListDomainUsers.SortedColumnProp = ASCENDING_COLUMN_PROP;
			}
		}
		catch {}

      mListDomainUsers.Cursor = Cursors.Arrow;
      mListDomainUsers.Loading = false;

      // No-match notice appears only for a non-empty filter. In that case the last domain and
      // search are not saved, so the next dialog reopens with the previous successful search.
      if (filterString.Length > 0 && userSources.Count == 0) {
         MessageBox.Show(Resource.GetString("vpxClient.FrmAclAddUser.NoUsersOrGroups"), 
                         Resource.GetString("vpxClient.FrmAclAddUser.SelectUsersOrGroups"), 
                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
      } else {
         gLastDomain  = strMachineOrDomain;
         gLastSearch  = filterString;
      }

      SetControlState(true);
      }// OnRetrieveUserGroups
      //---------------------------------------------------------------
      private void mComboboxDomain_SelectedIndexChanged(object sender, System.EventArgs e) {
         // Guard against the index changes made by OnInitializeDomainList while setup is running.
         if (!mInitializing) {
            UpdateUserList();
         }
      } // mComboboxDomain_SelectedIndexChanged
      //---------------------------------------------------------------
      private void mListOrderCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
         if (!mInitializing) {
            UpdateUserList();
         }
      } // mListOrderCombo_SelectedIndexChanged
      //---------------------------------------------------------------
      private void mButtonSearch_Click(object sender, System.EventArgs e) {
         UpdateUserList();
      } // mButtonSearch_Click
      //---------------------------------------------------------------
      private void mListDomainUsers_SelectedIndexChanged(object sender, System.EventArgs e) {
         // While a retrieval or validation message is showing, selection changes leave Add
         // disabled.
         if (!mRetrievingMessage.Visible) {
            mButtonAdd.Enabled = (mListDomainUsers.SelectedItems.Count > 0);
         }
      } // mListDomainUsers_SelectedIndexChanged
      //---------------------------------------------------------------
      private void mListDomainUsers_DoubleClick(object sender, System.EventArgs e) {
         mButtonAdd_Click(sender, e);
      } // mListDomainUsers_DoubleClick
      //---------------------------------------------------------------
      private void mButtonAdd_Click(object sender, System.EventArgs e) {
         UniqueNameList uniqueUserNames = new UniqueNameList(mTxtUser.Text);
         UniqueNameList uniqueGroupNames = new UniqueNameList(mTxtGroup.Text);
         foreach (ListViewItem item in mListDomainUsers.SelectedItems) {
            TextObject valueObject = (mListDomainUsers.GetObject(item.SubItems[0]) as TextObject);
            String strValue = "";
            if (mComboboxDomain.Text != mLocalMachine) {
               strValue += mComboboxDomain.Text + '\\';
            }
            strValue += item.Text;
            if (valueObject.ImageIndex == (int)aclIcons.User) {
               uniqueUserNames.Add(strValue);
            } else {
               uniqueGroupNames.Add(strValue);
            }
         }
         mTxtUser.Text = uniqueUserNames.ToString();
         mTxtGroup.Text = uniqueGroupNames.ToString();
      } // mButtonAdd_Click
      //---------------------------------------------------------------
      private void BeginValidateUsers() {
         // Default completion is ValidateUsersCallback, which only reports the result and never
         // closes the dialog.
         BeginValidateUsers(new ActiveDirectoryValidator.CompletedHandler(ValidateUsersCallback));
      }

      /// <summary>
      /// Shows the validating message and locks the controls. DoEvents lets the form repaint before
      /// the validator starts.
      /// </summary>
      private void BeginValidateUsers(ActiveDirectoryValidator.CompletedHandler callback) {
         mRetrievingMessage.Text    = Resource.GetString("vpxClient.FrmAclAddUser.ValidatingUsersAndGroups");
         mRetrievingMessage.Visible = true;     
         SetControlState(false);
         Application.DoEvents();
         String strMachineOrDomain  = mComboboxDomain.SelectedItem.ToString();
         // The webservice does not accept a domain right now, so none is passed.
         String domain = (strMachineOrDomain == mLocalMachine) ? null : strMachineOrDomain;
         domain = null;
         // Stored so OnClosed can abort a validation that is still running.
         mActiveValidator = ActiveDirectoryValidator.BeginValidate (mTxtUser.Text, mTxtGroup.Text, domain, mService, callback);
      }

      void ValidateUsersCallback(ActiveDirectoryValidator val) {
         ProcessActiveDirResult(val, true);
      }

      /// <summary>
      /// Clears the validator handle, unlocks the controls and restores the retrieving text for
      /// later searches. On failure it picks the message for a name check (isVerify true) or for
      /// OK, shows it, keeps the form open with DialogResult.None and returns false.
      /// </summary>
      bool ProcessActiveDirResult(ActiveDirectoryValidator val, bool isVerify) {
         mActiveValidator = null;
         mComboboxDomain.Enabled    = true;
         mButtonOk.Enabled          = true;
         mButtonSearch.Enabled      = true;
         mButtonAdd.Enabled         = true;
         mButtonCheckNames.Enabled  = true;
         SetControlState(true);
         mRetrievingMessage.Visible = false;
         mRetrievingMessage.Text    = Resource.GetString("vpxClient.FrmAclAddUser.RetrievingUsersAndGroups");
         this.Cursor                = Cursors.Default;
         VpxDebug.Assert(val.IsDone);

         String errorMessage = null;
         if (val.ValidationFailed) {
            if (isVerify) {
               errorMessage = val.FailedVerifyString;
            } else {
               errorMessage = val.FailedAddString;
            }

            DialogResult = DialogResult.None;
            String caption = String.Empty;
            // Both kinds failed gives the combined caption, only groups gives the group caption,
            // and any other failure falls back to the username caption.
            if (val.IsFailedGroupPresented && val.IsFailedUsernamePresented) {
               caption = Resource.GetString("vpxClient.FrmAclAddUser.IncorrectGroupAndUsername");
            } else if (val.IsFailedGroupPresented) {
               caption = Resource.GetString("vpxClient.FrmAclAddUser.IncorrectGroup");
            } else {
               caption = Resource.GetString("vpxClient.FrmAclAddUser.IncorrectUsername");
            }
            Dialogs.ShowError(errorMessage, caption);
            return false;
         }

         return true;
      }

      //-------------------------------------------------------------
      private void mTxtUserGroup_TextChanged(object sender, System.EventArgs e) {
         // Uses parsed names rather than raw text, so Check Names and OK are enabled only when at
         // least one name results.
         String[] users = UniqueNameList.ToArray(mTxtUser.Text.Trim());
         String[] groups = UniqueNameList.ToArray(mTxtGroup.Text.Trim());
         mButtonCheckNames.Enabled = (users.Length > 0 || groups.Length > 0);
         mButtonOk.Enabled = mButtonCheckNames.Enabled;
      } // mTxtUserGroup_TextChanged
      //---------------------------------------------------------------
      protected override bool ProcessDialogKey(Keys keyData) {
         // Return in the search box runs a search instead of triggering a button. Elsewhere it
         // runs a name check when one is allowed, which validates without closing.
         if (keyData == Keys.Return) {
            if (mTxtSearch.Focused) {
               UpdateUserList();
               return true;
            }
            if (mButtonCheckNames.Enabled) {
               BeginValidateUsers();
               return true;
            }
         }
         return base.ProcessDialogKey (keyData);
      }
      //--------------------------------------------------------------- 
      private void mCheckNamesBtn_Click(object sender, System.EventArgs e) {
         BeginValidateUsers();
      } // mCheckNamesBtn_Click
      //---------------------------------------------------------------
      private void mButtonOk_Click(object sender, System.EventArgs e) {
         // The OK button carries no DialogResult (Mono closes a modal form as soon as one is set):
         // the dialog closes only from OkButtonValidateCallback after validation passes.
         BeginValidateUsers (new ActiveDirectoryValidator.CompletedHandler(OkButtonValidateCallback));
      } // mButtonOk_Click
      //---------------------------------------------------------------
      void OkButtonValidateCallback(ActiveDirectoryValidator val) {
         // A failed check leaves the dialog open with its error already shown; only a passing
         // check sets OK and closes.
         if (!ProcessActiveDirResult(val, false)) {
            return;
         }

         DialogResult = DialogResult.OK; 
         Close();
      }

      //--------------------------------------------------------------- 
      private void mClearBtn_Click(object sender, System.EventArgs e) {
         mTxtSearch.Text = "";
         UpdateUserList();
      } // mClearBtn_Click
      //---------------------------------------------------------------
      protected override void OnClosed(EventArgs e) {
         // Aborting here keeps a late validation callback from acting on a closed form.
         if (mActiveValidator != null) {
            mActiveValidator.Abort();
            mActiveValidator = null;
         }

         base.OnClosed (e);
      }

      //--------------------------------------------------
      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);
      } // OnLoad
      //---------------------------------------------------------------

      #region Instance variables      
      
      private enum aclIcons
      {
         /// <summary>
         /// Values double as image indexes: User is 0 and Group is 2, set in PopulateUserGroups and
         /// compared in mButtonAdd_Click.
         /// </summary>
         User,
         Warning,
         Group
      }

      /// <summary>
      /// Sort setting applied in OnRetrieveUserGroups when the order combo is at index 0.
      /// </summary>
      const string ASCENDING_COLUMN_PROP = "0-Ascending";

      /// <summary>
      /// Starts true; the constructor sets it false if the directory calls throw, and OnActivated
      /// then closes the dialog.
      /// </summary>
      private bool mOK = true;
      private bool mDisableGroups = false;
	  private EvteTo.CustomControls.ListViewEx mListDomainUsers;
	  private System.Windows.Forms.ComboBox mComboboxDomain;
	  private System.Windows.Forms.Label label1;
	  private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExName;
	  private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExDescription;
	  private System.Windows.Forms.Button mButtonCancel;
	  private System.Windows.Forms.Button mButtonOk;
	  private System.ComponentModel.IContainer components;
	  private System.Windows.Forms.TextBox mTxtUser;
	  private string mLocalMachine;
      /// <summary>
      /// Static, so they are shared by every instance, and they are updated only after a search
      /// that succeeded or had an empty filter.
      /// </summary>
      static string gLastDomain;
      static string gLastSearch;
      private System.Windows.Forms.TextBox mTxtSearch;
      private System.Windows.Forms.Button mButtonSearch;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox mTxtGroup;
	  private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.ComboBox mListOrderCombo;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label5;
      Vmomi.UserDirectory		mUserDirectory;
      System.Windows.Forms.Label	mRetrievingMessage;
		private System.Windows.Forms.Button mButtonCheckNames;

      System.Windows.Forms.GroupBox groupBox1;
		// We keep the pending request as an instance variable so that we can cancel it
      QuabeVia.MethodInvocation mPopulateListMethodInvoc;
      /// <summary>
      /// Non-null only while a validation started by BeginValidateUsers has not yet completed.
      /// </summary>
      VpxClient.Common.Util.ActiveDirectoryValidator mActiveValidator;
      VmomiSupport.Service	mService;
      #endregion
   }
}
