/*
 * A Windows Forms user control that lists server user sessions, one row per session, with columns
 * for user name, full name, login time and status. Init must run before any row is built, because
 * every SessionItemInfo reads the caller's own session key and the server-to-client clock offset
 * that Init stores. FillSessionList, AddSession, UpdateSession, UpdateAll and RemoveSession change
 * rows between StopDraw and ResumeDraw, and they resort only when a sorter is set. Each row's Tag
 * holds its SessionItemInfo, which lookups, selection, counting and the context menu read back.
 * The terminate menu item passes the selected session keys to SessionManagement, and it is
 * disabled whenever the selection includes the caller's own session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using VpxClient.Common.Localization ;
using VpxClient.Common.Util.Formatting;

using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.UICommands;

namespace  VpxClient.Admin
{
	/// <summary>
	/// Lists the user sessions open on the server.
	/// </summary>
	public class SessionsListControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Shared by every row; the static constructor turns seconds off, so idle text is shown
        /// only down to minutes.
        /// </summary>
        private static TimeSpanFormatter gTimeSpanFormatter = new TimeSpanFormatter();

        private VmomiSupport.Service _service = null;
        private SessionsListView listViewEx;
        private EvteTo.CustomControls.ColumnHeaderEx userNameColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx fullNameColumnHeaderEx ;
        private EvteTo.CustomControls.ColumnHeaderEx onlineTimeColumnHeaderEx ;
        private EvteTo.CustomControls.ColumnHeaderEx statusColumnHeaderEx;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private EvteTo.CustomControls.ToolStripMenuItemEx terminateSessionMenuItem;
        /// <summary>
        /// Threshold in minutes for counting a session as active, inclusive: 5 minutes 0 seconds
        /// idle is active, but 5 minutes 1 second (TotalMinutes about 5.017) is idle.
        /// </summary>
        private static int IDLETIME = 5 ; // minutes
        private Vmomi.UserSession mCurrentSession;
        /// <summary>
        /// Server clock minus client clock, set once in Init and zero until then; it is passed into
        /// each SessionItemInfo.
        /// </summary>
        private TimeSpan mServerToClientTimeDiff = new TimeSpan(0,0,0);

        /// <summary>
        /// Per-row data stored in the ListViewItem Tag; it derives idle time and status text from
        /// the session and the clock offset.
        /// </summary>
        class SessionItemInfo : EvteTo.CustomControls.ItemInfo
        {
            private Vmomi.UserSession mSession;
            private bool mIsCurrent;
            private static readonly TimeSpan ZERO_TS = new TimeSpan(0,0,0);
            private TimeSpan mServerToClientTimeDiff;

            public SessionItemInfo(Vmomi.UserSession s, Vmomi.UserSession currentSession,
                TimeSpan serverToClientTimeDiff)
            {
                VpxDebug.Assert(s != null);
                mSession = s;
                // currentSession must be non-null, since its Key is read here; sessions are
                // matched by key, not by reference.
                mIsCurrent = s.Key == currentSession.Key;
                mServerToClientTimeDiff = serverToClientTimeDiff;
            }

            public Vmomi.UserSession Session
            {
                get
                {
                    VpxDebug.Assert(mSession != null);
                    return mSession;
                }
            }
            public TimeSpan IdleTime
            {
                get
                {
                    // The caller's own session always reports zero idle time, so it always counts
                    // as active.
                    if (mIsCurrent)
                        return ZERO_TS;
                    // Treats LastActiveTime as a server timestamp: client elapsed time plus the
                    // offset. Example: server 2 minutes ahead, last active 10:00 server time,
                    // client now 10:01 gives 1 + 2 = 3 minutes.
                    return DateTime.Now - mSession.LastActiveTime + mServerToClientTimeDiff;
                }
            }
            public static bool TimeSpanToActive(TimeSpan idleTime)
            {
                return idleTime.TotalMinutes <= IDLETIME;
            }

            public bool IsActive
            {
                get { return TimeSpanToActive(IdleTime); }
            }

            public bool IsCurrentSession
            {
                get { return mIsCurrent; }
            }

            public string SessionStatus
            {
                get 
                {
                    // The checks run in order: the own session first, then active within IDLETIME,
                    // otherwise idle with the formatted duration.
                    if (IsCurrentSession)
                        return Resource.GetString("Admin.SessionListControl.Session");

                    TimeSpan idleTime = IdleTime;
                    if (TimeSpanToActive(idleTime))
                        return Resource.GetString("Admin.SessionListControl.Active");

                    // The localized idle format takes the formatted idle span as its {0} argument.
                    return String.Format(Resource.GetString("Admin.SessionsListControl.Idle"), gTimeSpanFormatter.Format(idleTime));
                }
            }
        }

		#region UI Stuff

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing ) if( components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionsListControl));
            this.listViewEx = new VpxClient.Admin.SessionsListView();
            this.userNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.fullNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.onlineTimeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.statusColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
            this.contextMenuStrip = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.terminateSessionMenuItem = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEx
            // 
            this.listViewEx.AntiAliasedText = false;
            this.listViewEx.ApplyMultiSelectionChanges = false;
            this.listViewEx.AutoResizeVertical = false;
            this.listViewEx.AutoSizeLastCol = false;
            this.listViewEx.BackColor = System.Drawing.Color.White;
            this.listViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewEx.CacheFilteredItems = false;
            this.listViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewEx.CenterDraw = true;
            this.listViewEx.ChangeSelectionOnRightClick = true;
            this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userNameColumnHeaderEx,
            this.fullNameColumnHeaderEx,
            this.onlineTimeColumnHeaderEx,
            this.statusColumnHeaderEx});
            this.listViewEx.ColumnsEx.Add(this.userNameColumnHeaderEx);
            this.listViewEx.ColumnsEx.Add(this.fullNameColumnHeaderEx);
            this.listViewEx.ColumnsEx.Add(this.onlineTimeColumnHeaderEx);
            this.listViewEx.ColumnsEx.Add(this.statusColumnHeaderEx);
            this.listViewEx.DefaultFilterColumns = null;
            this.listViewEx.DefaultImageColumn = 0;
            this.listViewEx.DefaultImageColumnIndex = -1;
            this.listViewEx.DefaultInlineEditColumnIndex = -1;
            this.listViewEx.DefaultShowFiltering = false;
            this.listViewEx.DesignProp = true;
            this.listViewEx.DisplayMessage = "";
            resources.ApplyResources(this.listViewEx, "listViewEx");
            this.listViewEx.DoubleBuffer = true;
            this.listViewEx.DrawGrid = false;
            this.listViewEx.EnableContextMenu = true;
            this.listViewEx.EnableDelete = false;
            this.listViewEx.EnableDrag = true;
            this.listViewEx.EnableRename = true;
            this.listViewEx.EnableSetRedraw = true;
            this.listViewEx.EnableShowInView = false;
            this.listViewEx.EnableShowInViewColor = false;
            this.listViewEx.EnableSubitemSelection = false;
            this.listViewEx.EndDrag = false;
            this.listViewEx.EndTrack = false;
            this.listViewEx.EscapeEdit = false;
            this.listViewEx.FullRowSelect = true;
            this.listViewEx.HasEmbeddedControls = false;
            this.listViewEx.HeaderColumnsWidthProp = "";
            this.listViewEx.HeaderControlHeight = 17;
            this.listViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.All;
            this.listViewEx.InitialExpandState = true;
            this.listViewEx.InsertItems = false;
            this.listViewEx.IntegralHeight = false;
            this.listViewEx.ItemHeight = 17;
            this.listViewEx.Loading = false;
            this.listViewEx.MaxLengthInlineEditing = 80;
            this.listViewEx.Name = "listViewEx";
            this.listViewEx.PropagateCheckboxStates = true;
            this.listViewEx.RemovingItems = false;
            this.listViewEx.SavePropWhenDestroyed = false;
            this.listViewEx.SavePropWhenModified = true;
            this.listViewEx.ShowLines = false;
            this.listViewEx.SortedColumnProp = "";
            this.listViewEx.SubitemSelectionIndex = -1;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.UseHeaderFont = false;
            this.listViewEx.UseInitialExpandState = true;
            this.listViewEx.View = System.Windows.Forms.View.Details;
            this.listViewEx.SelectedIndexChanged += new System.EventHandler(this.listViewEx_SelectedIndexChanged);
            // 
            // userNameColumnHeaderEx
            // 
            this.userNameColumnHeaderEx.AllowDuplicateText = true;
            this.userNameColumnHeaderEx.AntiAliasedText = false;
            this.userNameColumnHeaderEx.CanCollapseExpand = false;
            this.userNameColumnHeaderEx.CanDrag = true;
            this.userNameColumnHeaderEx.CanEdit = false;
            this.userNameColumnHeaderEx.CanResize = true;
            this.userNameColumnHeaderEx.CanSort = true;
            this.userNameColumnHeaderEx.CheckBoxImage = null;
            this.userNameColumnHeaderEx.CheckBoxImageCount = 5;
            this.userNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.userNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.userNameColumnHeaderEx.CollapseExpandImage = null;
            this.userNameColumnHeaderEx.CollapseExpandImageCount = 2;
            this.userNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.userNameColumnHeaderEx.ColumnImage = null;
            this.userNameColumnHeaderEx.ColumnImageCount = 1;
            this.userNameColumnHeaderEx.ColumnImageCountEx = 1;
            this.userNameColumnHeaderEx.ColumnImageEx = null;
            this.userNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.userNameColumnHeaderEx.Custom = false;
            this.userNameColumnHeaderEx.Disabled = false;
            this.userNameColumnHeaderEx.HasCheckBox = false;
            this.userNameColumnHeaderEx.HasMultiLineText = false;
            this.userNameColumnHeaderEx.HasRadioButton = false;
            this.userNameColumnHeaderEx.HdrColumnImageCount = 1;
            this.userNameColumnHeaderEx.HdrImageIndex = 0;
            this.userNameColumnHeaderEx.HeaderImage = null;
            this.userNameColumnHeaderEx.Hidden = false;
            this.userNameColumnHeaderEx.ImageOffset = 4;
            this.userNameColumnHeaderEx.IntegralHeight = false;
            this.userNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.userNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.userNameColumnHeaderEx.LinkLabel = false;
            this.userNameColumnHeaderEx.RadioButtonImage = null;
            this.userNameColumnHeaderEx.RadioButtonImageCount = 4;
            this.userNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.userNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.userNameColumnHeaderEx, "userNameColumnHeaderEx");
            this.userNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.userNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.userNameColumnHeaderEx.ValidateValue = false;
            this.userNameColumnHeaderEx.WidthEx = 170;
            // 
            // fullNameColumnHeaderEx
            // 
            this.fullNameColumnHeaderEx.AllowDuplicateText = true;
            this.fullNameColumnHeaderEx.AntiAliasedText = false;
            this.fullNameColumnHeaderEx.CanCollapseExpand = false;
            this.fullNameColumnHeaderEx.CanDrag = true;
            this.fullNameColumnHeaderEx.CanEdit = false;
            this.fullNameColumnHeaderEx.CanResize = true;
            this.fullNameColumnHeaderEx.CanSort = true;
            this.fullNameColumnHeaderEx.CheckBoxImage = null;
            this.fullNameColumnHeaderEx.CheckBoxImageCount = 5;
            this.fullNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.fullNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.fullNameColumnHeaderEx.CollapseExpandImage = null;
            this.fullNameColumnHeaderEx.CollapseExpandImageCount = 2;
            this.fullNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.fullNameColumnHeaderEx.ColumnImage = null;
            this.fullNameColumnHeaderEx.ColumnImageCount = 1;
            this.fullNameColumnHeaderEx.ColumnImageCountEx = 1;
            this.fullNameColumnHeaderEx.ColumnImageEx = null;
            this.fullNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.fullNameColumnHeaderEx.Custom = false;
            this.fullNameColumnHeaderEx.Disabled = false;
            this.fullNameColumnHeaderEx.HasCheckBox = false;
            this.fullNameColumnHeaderEx.HasMultiLineText = false;
            this.fullNameColumnHeaderEx.HasRadioButton = false;
            this.fullNameColumnHeaderEx.HdrColumnImageCount = 1;
            this.fullNameColumnHeaderEx.HdrImageIndex = 0;
            this.fullNameColumnHeaderEx.HeaderImage = null;
            this.fullNameColumnHeaderEx.Hidden = false;
            this.fullNameColumnHeaderEx.ImageOffset = 4;
            this.fullNameColumnHeaderEx.IntegralHeight = false;
            this.fullNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.fullNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.fullNameColumnHeaderEx.LinkLabel = false;
            this.fullNameColumnHeaderEx.RadioButtonImage = null;
            this.fullNameColumnHeaderEx.RadioButtonImageCount = 4;
            this.fullNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.fullNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.fullNameColumnHeaderEx, "fullNameColumnHeaderEx");
            this.fullNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.fullNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.fullNameColumnHeaderEx.ValidateValue = false;
            this.fullNameColumnHeaderEx.WidthEx = 150;
            // 
            // onlineTimeColumnHeaderEx
            // 
            this.onlineTimeColumnHeaderEx.AllowDuplicateText = true;
            this.onlineTimeColumnHeaderEx.AntiAliasedText = false;
            this.onlineTimeColumnHeaderEx.CanCollapseExpand = false;
            this.onlineTimeColumnHeaderEx.CanDrag = true;
            this.onlineTimeColumnHeaderEx.CanEdit = false;
            this.onlineTimeColumnHeaderEx.CanResize = true;
            this.onlineTimeColumnHeaderEx.CanSort = true;
            this.onlineTimeColumnHeaderEx.CheckBoxImage = null;
            this.onlineTimeColumnHeaderEx.CheckBoxImageCount = 5;
            this.onlineTimeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.onlineTimeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.onlineTimeColumnHeaderEx.CollapseExpandImage = null;
            this.onlineTimeColumnHeaderEx.CollapseExpandImageCount = 2;
            this.onlineTimeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.onlineTimeColumnHeaderEx.ColumnImage = null;
            this.onlineTimeColumnHeaderEx.ColumnImageCount = 1;
            this.onlineTimeColumnHeaderEx.ColumnImageCountEx = 1;
            this.onlineTimeColumnHeaderEx.ColumnImageEx = null;
            this.onlineTimeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Status;
            this.onlineTimeColumnHeaderEx.Custom = false;
            this.onlineTimeColumnHeaderEx.Disabled = false;
            this.onlineTimeColumnHeaderEx.HasCheckBox = false;
            this.onlineTimeColumnHeaderEx.HasMultiLineText = false;
            this.onlineTimeColumnHeaderEx.HasRadioButton = false;
            this.onlineTimeColumnHeaderEx.HdrColumnImageCount = 1;
            this.onlineTimeColumnHeaderEx.HdrImageIndex = 0;
            this.onlineTimeColumnHeaderEx.HeaderImage = null;
            this.onlineTimeColumnHeaderEx.Hidden = false;
            this.onlineTimeColumnHeaderEx.ImageOffset = 4;
            this.onlineTimeColumnHeaderEx.IntegralHeight = false;
            this.onlineTimeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.onlineTimeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.onlineTimeColumnHeaderEx.LinkLabel = false;
            this.onlineTimeColumnHeaderEx.RadioButtonImage = null;
            this.onlineTimeColumnHeaderEx.RadioButtonImageCount = 4;
            this.onlineTimeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.onlineTimeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.onlineTimeColumnHeaderEx, "onlineTimeColumnHeaderEx");
            this.onlineTimeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.onlineTimeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.onlineTimeColumnHeaderEx.ValidateValue = false;
            this.onlineTimeColumnHeaderEx.WidthEx = 120;
            // 
            // statusColumnHeaderEx
            // 
            this.statusColumnHeaderEx.AllowDuplicateText = true;
            this.statusColumnHeaderEx.AntiAliasedText = false;
            this.statusColumnHeaderEx.CanCollapseExpand = false;
            this.statusColumnHeaderEx.CanDrag = true;
            this.statusColumnHeaderEx.CanEdit = false;
            this.statusColumnHeaderEx.CanResize = true;
            this.statusColumnHeaderEx.CanSort = true;
            this.statusColumnHeaderEx.CheckBoxImage = null;
            this.statusColumnHeaderEx.CheckBoxImageCount = 5;
            this.statusColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.statusColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.statusColumnHeaderEx.CollapseExpandImage = null;
            this.statusColumnHeaderEx.CollapseExpandImageCount = 2;
            this.statusColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.statusColumnHeaderEx.ColumnImage = null;
            this.statusColumnHeaderEx.ColumnImageCount = 1;
            this.statusColumnHeaderEx.ColumnImageCountEx = 1;
            this.statusColumnHeaderEx.ColumnImageEx = null;
            this.statusColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.statusColumnHeaderEx.Custom = false;
            this.statusColumnHeaderEx.Disabled = false;
            this.statusColumnHeaderEx.HasCheckBox = false;
            this.statusColumnHeaderEx.HasMultiLineText = false;
            this.statusColumnHeaderEx.HasRadioButton = false;
            this.statusColumnHeaderEx.HdrColumnImageCount = 1;
            this.statusColumnHeaderEx.HdrImageIndex = 0;
            this.statusColumnHeaderEx.HeaderImage = null;
            this.statusColumnHeaderEx.Hidden = false;
            this.statusColumnHeaderEx.ImageOffset = 4;
            this.statusColumnHeaderEx.IntegralHeight = false;
            this.statusColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.statusColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
            this.statusColumnHeaderEx.LinkLabel = false;
            this.statusColumnHeaderEx.RadioButtonImage = null;
            this.statusColumnHeaderEx.RadioButtonImageCount = 4;
            this.statusColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.statusColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.statusColumnHeaderEx, "statusColumnHeaderEx");
            this.statusColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.statusColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
            this.statusColumnHeaderEx.ValidateValue = false;
            this.statusColumnHeaderEx.WidthEx = 110;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.terminateSessionMenuItem});
            this.contextMenuStrip.Name = "contextMenu";
            resources.ApplyResources(this.contextMenuStrip, "contextMenu");
            // 
            // terminateSessionMenuItem
            // 
            this.terminateSessionMenuItem.Id = -1;
            this.terminateSessionMenuItem.Name = "terminateSessionMenuItem";
            this.terminateSessionMenuItem.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.terminateSessionMenuItem, "terminateSessionMenuItem");
            this.terminateSessionMenuItem.Click += new System.EventHandler(this.terminateSessionMenuItem_Click);
            // 
            // SessionsListControl
            // 
            this.Controls.Add(this.listViewEx);
            resources.ApplyResources(this, "$this");
            this.Name = "SessionsListControl";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#endregion

		public SessionsListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // These handlers are attached after InitializeComponent because listViewEx exists only
            // from that call on.
            this.listViewEx.SizeChanged += new EventHandler(listViewEx_SizeChanged);
            this.listViewEx.ShowingContextMenu += new EvteTo.CustomControls.ContextMenuEventHandler(listViewEx_ShowingContextMenu);
        }

        static SessionsListControl()
        {
            gTimeSpanFormatter.ShowSeconds = false;
        }

        public void Init(VmomiSupport.Service service)
        {
            this._service = service;
            mCurrentSession = (service as VmomiSupport.VcService).CurrentSession;
            // The offset is sampled once; for example, server 10:05 and client 10:00 give +5
            // minutes for all later idle computations.
            mServerToClientTimeDiff = (service as VmomiSupport.VcService).ServiceInstance.CurrentTime() - DateTime.Now;
        }

        public void FillSessionList(Vmomi.UserSessionArray sessions)
        {
            // All rows are replaced; selecting the first row raises SelectedIndexChanged, so
            // SelectedSessionsChanged listeners see the new list.
            this.listViewEx.Items.Clear();
            foreach (Vmomi.UserSession s in sessions)
            {
                AddSession(s);
            }
            if (this.listViewEx.Items.Count > 0)
                this.listViewEx.Items[0].Selected = true;
        }

        public void AddSession(Vmomi.UserSession session)
        {
            try
            {
                // ResumeDraw sits in finally so drawing restarts even if building or adding the
                // row throws.
                listViewEx.StopDraw();
                ListViewItem item = ItemFromSession(session);
                this.listViewEx.Items.Add(item);
                // The new row is appended at the end, so a resort is needed to place it when a
                // sort column is active.
                if (this.listViewEx.ListViewItemSorter != null)
                    this.listViewEx.Sort();
            }
            finally
            {
                listViewEx.ResumeDraw();
            }
        }

        private ListViewItem ItemFromSession(Vmomi.UserSession session)
        {
            SessionItemInfo info = new SessionItemInfo(session, mCurrentSession,
                mServerToClientTimeDiff);
            // Subitems are added in column order: user name, full name, login time, then status.
            // The status subitem sorts by the idle TimeSpan rather than by its text.
            ListViewItem item = this.listViewEx.AddItem(info.Session.UserName, 0);

            listViewEx.AddSubItem(item, session.FullName);
            listViewEx.AddSubItem(item, session.LoginTime.ToString());
            listViewEx.AddSubItemEx(item, info.SessionStatus, (IComparable)info.IdleTime, 0);
            item.Tag = info;
            return item;
        }

        /// <summary>
        /// Rewrites every column from itemInfo; status and idle sort value are recomputed from the
        /// current clock on each call.
        /// </summary>
        private void UpdateItemData(ListViewItem item, SessionItemInfo itemInfo)
        {
            Vmomi.UserSession session = itemInfo.Session;
            item.Text = itemInfo.Session.UserName;
            EvteTo.CustomControls.ListViewEx lv = (EvteTo.CustomControls.ListViewEx)item.ListView;
            lv.UpdateTextSubitem(item, 0, itemInfo.Session.UserName);
            lv.UpdateTextSubitem(item, 1, itemInfo.Session.FullName);

            lv.UpdateTextSubitem(item, 2, itemInfo.Session.LoginTime.ToString());
            lv.UpdateTextSubitem(item, 3, itemInfo.SessionStatus);
            // The cast relies on subitem 3 having been created by AddSubItemEx in ItemFromSession.
            EvteTo.CustomControls.ListViewSubItemEx sub = (EvteTo.CustomControls.ListViewSubItemEx)
                item.SubItems[3];
            sub.SortValue = (IComparable)itemInfo.IdleTime;
            item.Tag = itemInfo;
        }

        /// <summary>
        /// Linear scan by session key; rows whose Tag is not a SessionItemInfo are skipped, and
        /// null is returned when nothing matches.
        /// </summary>
        private ListViewItem FindListViewItem(string sessionKey)
        {
            foreach (ListViewItem item in this.listViewEx.Items)
            {
                SessionItemInfo info = item.Tag as SessionItemInfo;
                if (info != null && info.Session.Key == sessionKey)
                    return item;
            }
            return null;
        }

        public Vmomi.UserSession GetSession(string key)
        {
            ListViewItem item = FindListViewItem(key);
            if (item == null)
                return null;

            SessionItemInfo info = item.Tag as SessionItemInfo;
            return info.Session;
        }

        /// <summary>
        /// Acts as an upsert: a null session is ignored, a known key gets its row rewritten with
        /// fresh info, and an unknown key is added as a new row.
        /// </summary>
        public void UpdateSession(Vmomi.UserSession session)
        {
            if (session == null) return;

            ListViewItem item = FindListViewItem(session.Key);
            if (item != null)
            {
                try
                {
                    listViewEx.StopDraw();
                    UpdateItemData(item, new SessionItemInfo(session, mCurrentSession, 
                        mServerToClientTimeDiff));
                    if (this.listViewEx.ListViewItemSorter != null)
                        this.listViewEx.Sort();
                }
                finally
                {
                    listViewEx.ResumeDraw();
                }
            }
            else
            {
                AddSession(session);
            }
        }

        /// <summary>
        /// Reuses each row's stored info, so only the clock-dependent status text and idle sort
        /// value change; the cast throws if any Tag is not a SessionItemInfo.
        /// </summary>
        public void UpdateAll()
        {
            try
            {
                listViewEx.StopDraw();
                foreach (ListViewItem item in this.listViewEx.Items)
                {
                    SessionItemInfo itemInfo = (SessionItemInfo)item.Tag;
                    UpdateItemData(item, itemInfo);
                }
                if (this.listViewEx.ListViewItemSorter != null)
                    this.listViewEx.Sort();
            }
            finally
            {
                listViewEx.ResumeDraw();
            }
        }

        /// <summary>
        /// A missing key removes nothing, but the list is still resorted.
        /// </summary>
        public void RemoveSession(string sessionId)
        {
            try
            {
                listViewEx.StopDraw();
                ListViewItem item = FindListViewItem(sessionId);
                if (item != null)
                    listViewEx.RemoveItem(item, false);
                if (this.listViewEx.ListViewItemSorter != null)
                    this.listViewEx.Sort();
            }
            finally
            {
                listViewEx.ResumeDraw();
            }
        }

        /// <summary>
        /// The last column takes the remaining width of the control, less 4 and the other columns,
        /// and never gets narrower than 10. Example: width 600 with columns 170, 150 and 120 gives
        /// 600 - 4 - 440 = 156.
        /// </summary>
        private void listViewEx_SizeChanged(object sender, System.EventArgs e)
        {
            int count = listViewEx.ColumnsEx.Count;
            int width = this.Width - 4;
            for (int i=0; i<count-1; i++)
            {
                width -= listViewEx.ColumnsEx[i].Width;
            }
            if (width < 10) width = 10;
            listViewEx.ColumnsEx[count-1].Width = width;
        }

        /// <summary>
        /// Builds a new ArrayList of UserSession objects on each read, in the list view's selection
        /// order.
        /// </summary>
        public System.Collections.ArrayList SelectedSessions
        {
            get
            {
                ArrayList alist = new ArrayList();

                foreach (ListViewItem item in this.listViewEx.SelectedItems)
                {
                    SessionItemInfo info = item.Tag as SessionItemInfo;
                    VpxDebug.Assert(info != null);
                    if (info != null)
                    {
                        Vmomi.UserSession session = info.Session;
                        VpxDebug.Assert(session != null);
                        alist.Add(session);
                    }
                }

                return alist;
            }
        }

        /// <summary>
        /// Idle is derived as Total minus Active. Each access recomputes activity from the current
        /// clock, and the own session always counts as active.
        /// </summary>
        public SessionCount SessionCount
        {
            get
            {
                SessionCount count = new SessionCount();
                int active = 0;

                foreach (ListViewItem item in this.listViewEx.Items)
                {
                    SessionItemInfo itemInfo = (SessionItemInfo)item.Tag;
                    if (itemInfo.IsActive)
                        active++;
                }
                count.Total = this.listViewEx.Items.Count;
                count.Active = active;
                count.Idle = count.Total - count.Active;
                return count;
            }
        }


        public event System.EventHandler SelectedSessionsChanged;

        /// <summary>
        /// Forwards the list view event with this control as sender.
        /// </summary>
        private void listViewEx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SelectedSessionsChanged != null)
                SelectedSessionsChanged(this, e);
        }

        private void terminateSessionMenuItem_Click(object sender, System.EventArgs e)
        {
            // Collects the keys of every selected row, and the whole batch goes to the server in
            // one call.
            StringArray keys = new StringArray();
            foreach (ListViewItem item in this.listViewEx.SelectedItems)
            {
                SessionItemInfo info = item.Tag as SessionItemInfo;
                VpxDebug.Assert(info != null);
                if (info != null)
                {
                    Vmomi.UserSession session = info.Session;
                    VpxDebug.Assert(session != null);
                    if (session != null)
                        keys.Append(session.Key);
                }
            }

            SessionManagement.TerminateSessions(_service, keys);
        }

        private void listViewEx_ShowingContextMenu(object sender, EvteTo.CustomControls.ContextMenuEventArgs e)
        {
            // No menu is shown when the right-click hits no item.
            if (e.Item == null)
                return;
            PrepareContextMenu();

            // The cursor's screen position is converted to this control's coordinates, because
            // Show is given this control as the anchor.
            Point pos = Cursor.Position;
            Point btnPoint = this.PointToClient(pos);
            contextMenuStrip.Show(this, btnPoint);
        }

        private void PrepareContextMenu()
        {
            // Starts enabled and is switched off if any selected row is the caller's own session,
            // so that session cannot be terminated from the menu.
            terminateSessionMenuItem.Enabled = true;
            foreach (ListViewItem item in listViewEx.SelectedItems)
            {
                SessionItemInfo itemInfo = (SessionItemInfo)item.Tag;
                if (itemInfo.IsCurrentSession)
                    terminateSessionMenuItem.Enabled = false;
            }

        }
    }
}
