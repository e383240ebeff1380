using System;
using System.Text;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using System.Windows.Forms;
using VpxClient.Admin.Controls;   // For SSPI, UsersEditor, GroupsEditor
using QuabeVia;                // Note that we need this over UserGroupView Constructor
using System.Drawing;

namespace VpxClient.Host.UsersGroups.Forms
{
    internal class UserGroupsView : PropViewBase
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private EvteTo.CustomControls.LinkLabelEx mLinkLabelRefresh;

        private IGroupsEditor mGroupsEditor;               // To pull groups 
        private IUsersEditor mUsersEditor;                 // To pull users

        // Tab from the Admin Users & Groups node
        private UserControlGroups mUserControlGroups;      // User control to display groups for this host         
        private UserControlUsers mUserControlUsers;        // User control to display users for this host 

        // When the users and groups are populated, then we need to update the controls to reflect the change in membership.
        // For example: Users in group should change, when group membership changes and vice versa.
        // To achieve this initially, we need to wait till both users and groups are populated, then we will hook the
        // OnChangeEvents to update the respective controls.This is the counter to track that both users and groups are populated. 
        private int mInitMembershipCount;        // Controls the number of times OnInitMembershipChanged is invoked.

        private readonly Color LINK_COLOR = Color.FromArgb(0, 102, 255);
        #endregion Fields

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupsView));
            this.mLinkLabelRefresh = new EvteTo.CustomControls.LinkLabelEx();
            this.SuspendLayout();
            // 
            // mLinkLabelRefresh
            // 
            resources.ApplyResources(this.mLinkLabelRefresh, "mLinkLabelRefresh");            
            this.mLinkLabelRefresh.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mLinkLabelRefresh.Name = "mLinkLabelRefresh";
            this.mLinkLabelRefresh.TabStop = true;
            this.mLinkLabelRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelRefresh_LinkClicked);     
            // 
            // UserGroupsView
            // 
            this.Controls.Add(this.mLinkLabelRefresh);
            resources.ApplyResources(this, "$this");
            this.Name = "UserGroupsView";
            this.Controls.SetChildIndex(this.mLinkLabelRefresh, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Public methods
        public UserGroupsView(bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter)
          : base(hasHeaderLabel, tabStyleButtons, hasAlarmCounter)
        {
            // Create the UI elements
            mUserControlGroups = new UserControlGroups();
            mUserControlUsers = new UserControlUsers();
        
            InitializeComponent();

            ((ViewEx)this).CanShowButtonsTextOptions = false;

            LabelEx label = Common.Util.Helper.AddLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y,
               Resource.GetString("Forms.UserGroupsView.ViewColon"), FontStyle.Bold, true);

             ButtonsStartPosition = new Point(label.Location.X + label.Size.Width + 10, ButtonsStartPosition.Y);

            // Add Tabs
            AddTab(Resource.GetString("UserGroupsView.AddTab.Users"),
                (ViewEx)mUserControlUsers, (ViewID)ViewID.UsersView);

            AddTab(Resource.GetString("UserGroupsView.AddTab.Groups"),
                (ViewEx)mUserControlGroups, (ViewID)ViewID.GroupsView);

        }
        #endregion Public methods

        #region Protected/Private Methods and Event Handlers

        /// <summary>
        /// Initializes the view and hooks the filter controls of both tabs. 
        /// </summary> 
        public override void Init(Form main, Control parent, long styleEx)
        {
            base.Init(main, parent, styleEx);

            // Clear search control when user hides it.
            mUserControlUsers.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
            mUserControlGroups.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
        }

        
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // Did not call the create link label in oninit method because it was not getting called when host
                // was disconnected and then reconnected.
                CreateLinkLabelRefresh();
                CreateDataObjects();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// Create the refresh button. 
        /// </summary>
        private void CreateLinkLabelRefresh()
        {
            LinkLabelEx linkLabel = mLinkLabelRefresh;
            Point refreshLocation = new Point();
            refreshLocation.X = linkLabel.Location.X;
            refreshLocation.Y = Buttons[0].Location.Y;
            linkLabel.Location = refreshLocation;
            linkLabel.LinkColor = LINK_COLOR;
            linkLabel.VisitedLinkColor = LINK_COLOR;
        }

        /// <summary>
        /// Performs the first activation processing for this view. 
        /// </summary>     
        public override void OnFirstActive()
        {           
            try
            {
                base.OnFirstActive();
                BeginPopulate();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        private void CreateDataObjects()
        {
            Vmomi.ServiceInstanceContent content = mVimContext.Service.ServiceInstanceContent;
            Vmomi.UserDirectory userDirectory = content.UserDirectory;
            Vmomi.Host.LocalAccountManager  hostAccountMgr = content.AccountManager;

            mGroupsEditor = new GroupsEditor(userDirectory, hostAccountMgr);
            mUsersEditor = new UsersEditor(userDirectory, hostAccountMgr);

            mUserControlGroups.AttachGroupsEditor(mGroupsEditor);
            mUserControlGroups.AttachUsersEditor(mUsersEditor);
            
            mUserControlUsers.AttachUsersEditor(mUsersEditor);
            mUserControlUsers.AttachGroupsEditor(mGroupsEditor);
        }
        
        private void ShowException(Exception exception)
        {
            Dialogs.ShowException(exception);
        }

        /// <summary>
        /// When the refresh link is clicked the ItemChange events of the grid should be removed
        /// so that selection changed events are not fired for each row. Otherwise it takes a lot of time.
        /// When the host is connected the first time this is called as soon as the user selects this node.
        /// </summary>
        private void BeginPopulate()
        {
            // Remove both the event handlers
            mUserControlUsers.MembershipChanged -= this.mUserControlGroups.OnGroupChanged;
            mUserControlGroups.MembershipChanged -= this.mUserControlUsers.OnUserChanged;

            // Reset the counter
            mInitMembershipCount = 0;

            // Clear the groups and populate from server. 
            // Do not clear isChecked flag since that is used to populate group's users.
            mGroupsEditor.QueryGroups(GroupsEditor_FetchFromServerCompleted);
            mUserControlGroups.Loading = true;

            // Clear the users and populate from server
            // Do not clear the isChecked flag since that is used to populate user's groups.
            mUsersEditor.QueryUsers(UsersEditor_QueryUsersCompleted);
            mUserControlUsers.Loading = true;
        }


        private void UsersEditor_QueryUsersCompleted(IUsersEditor editor)
        {
            // Re-Populate mUserControlUsers
            this.mUserControlUsers.Populate();
            mUserControlUsers.Loading = false;

            // Initialize the membership change handlers
            InitMembershipChangedHandlers();
        }

        private void GroupsEditor_FetchFromServerCompleted(IGroupsEditor editor)
        {
            // Re-Populate mUserControlGroups
            this.mUserControlGroups.Populate();
            mUserControlGroups.Loading = false;

            // Initialize the membership change handlers
            InitMembershipChangedHandlers();
        }

        /// <summary>
        /// At this point both users and groups are populated. 
        /// Now we will  add handlers for 
        ///   1) Group memberships update when user checkbox is changed
        ///   2) Users memberships update when group checkboxes are changed.
        /// </summary>
        private void InitMembershipChangedHandlers()
        {
            mInitMembershipCount++;
            if (mInitMembershipCount == 2)
            {
                mUserControlUsers.MembershipChanged += new EventHandler(this.mUserControlGroups.OnGroupChanged);
                mUserControlGroups.MembershipChanged += new EventHandler(this.mUserControlUsers.OnUserChanged);
            }
            else if (mInitMembershipCount > 2)
            {
                VpxDebug.Assert(false, "Why am I being called more then two times?");
            }                                  
        }

        /// <summary>
        /// return the 'selectable' control for this view (or null if none)
        /// </summary>
        public override Control Selectable(bool ignoreCount)
        {
            ListViewEx selectableListView = null;
            if (GetActiveView().ViewID == (ViewID)ViewID.UsersView)
                selectableListView = mUserControlUsers.GetListViewUsers();
            else
                selectableListView = mUserControlGroups.GetListViewGroups();

            if (selectableListView != null)
            {
                if (ignoreCount || selectableListView.Items.Count > 0)
                {
                    return selectableListView;
                }
            }

            return null;
        }

        private void OnHideFilterControl()
        {
            BottomSeparator = false;
            this.Invalidate(false);
        }
        
        /// <summary>
        /// Called when a button on the NavBar is clicked
        /// </summary>
        public override void OnButtonClicked(ButtonEx b)
        {          
            base.OnButtonClicked(b);
            if (b.ViewIDs[0].ViewID == (ViewID)ViewID.UsersView)
            {
                base.ShowFilteringSeparator(mUserControlUsers);
            }

            else if (b.ViewIDs[0].ViewID == (ViewID)ViewID.GroupsView)
            {
                base.ShowFilteringSeparator(mUserControlGroups);
            }
        }

        /// <summary>
        /// Capture the Ctrl+F key combination to toggle the filter status view
        /// Called by VpxApp.ApplicationImpl.OnFilter
        /// </summary>        
        public override void ShowFiltering()
        {
            base.ShowFiltering();
            ViewData vd = (ViewData)GetActiveView();
            base.ShowFilteringSeparator(vd);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Delegate
        private void mLinkLabelRefresh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                BeginPopulate();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }
        #endregion Protected/Private Methods and Event Handlers
    }
}
