/*
 * Shows the ports of a distributed virtual switch in a sortable, filterable list, with a header
 * strip that reports how long ago the list last refreshed and a link that turns port monitoring on
 * and off. The constructor builds the list and its columns through InitializeComponent, then adds
 * a one-pixel splitter, the header panel, the label, the link and a one-second timer. The list's
 * begin, end and disable refresh events drive the label and the timer. While refreshing, the label
 * reads "Refreshing" and the timer is stopped. After a refresh completes, the time is stamped and
 * counting resumes. When refresh is disabled, the label is blank. Dispose stops and detaches the
 * timer before the designer components go.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using VpxClient.HostConfig;
using EvteTo.CustomControls;

namespace VpxClient.DVS
{
   /// <summary>
   /// PortsView.
   /// </summary>
   public class PortsView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// LABEL_REFRESH_RATE.(In milliseconds)
      /// </summary>
      private const int LABEL_REFRESH_RATE = 1000;

      public Vmomi.DistributedVirtualSwitch mDvs = null;
      public Vmomi.Dvs.DistributedVirtualPortArray mDvPortArr = null;

      /// <summary>
      /// Holds one of three states: the refreshing text, the resource prefix followed by the
      /// elapsed mm:ss, or an empty string while refresh is disabled.
      /// </summary>
      private readonly LabelEx mLblTimeLeft = null;
      private readonly SplitterEx mSpltHeader = null;
      private readonly string mRefreshLabelText = null;
      /// <summary>
      /// Only PortListRefreshed writes this value, and the tick handler measures elapsed time from
      /// it.
      /// </summary>
      private DateTime mLastRefreshedTime = DateTime.MinValue;
      /// <summary>
      /// Created and started in the constructor. BeforePortListRefresh, PortListDisableRefresh and
      /// CleanTimer stop it, and PortListRefreshed restarts it.
      /// </summary>
      private System.Timers.Timer mRefreshLabelTimer;
      private LinkButton mLnkStartPortMonitoring;
      Panel mPanel = null;

      private System.ComponentModel.IContainer components;
      private PortList mPortListViewex;
      private ColumnHeaderEx mPortKeyColumnHeader;
      private ColumnHeaderEx mPortNameColumnHeader;
      private ColumnHeaderEx mPortConnecteeColumnHeader;
      private ColumnHeaderEx mPortMACColumnHeader;
      private ColumnHeaderEx mPortgroupColumnHeader;
      private ColumnHeaderEx mPortStateColumnHeader;
      private ColumnHeaderEx mPortVLANIdColumnHeader;
      private ColumnHeaderEx mStatsBytesInBroadcast;
      private ColumnHeaderEx mStatsBytesOutBroadcast;
      private ColumnHeaderEx mStatsBytesInMulticast;
      private ColumnHeaderEx mStatsBytesOutMulticast;
      private ColumnHeaderEx mStatsBytesInUnicast;
      private ColumnHeaderEx mStatsBytesOutUnicast;
      private ColumnHeaderEx mStatsPacketsInBroadcast;
      private ColumnHeaderEx mStatsPacketsOutBroadcast;
      private ColumnHeaderEx mStatsPacketsInMulticast;
      private ColumnHeaderEx mStatsPacketsOutMulticast;
      private ColumnHeaderEx mStatsPacketsInUnicast;
      private ColumnHeaderEx mStatsPacketsOutUnicast;
      private ColumnHeaderEx mStatsPacketsInDropped;
      private ColumnHeaderEx mStatsPacketsOutDropped;
      private ColumnHeaderEx mStatsPacketsInException;
      private ColumnHeaderEx mStatsPacketsOutException;
      private ColumnHeaderEx mNPTColumnHeader;
      private ColumnHeaderEx mLastUpdateTime;

      /// <summary>
      /// Create the instance of PortsView.
      /// </summary>
      public PortsView()
      {
         // This must run first, because every statement below uses the list and column fields that
         // InitializeComponent creates.
         InitializeComponent();
         // The NPT column is in the designer list and is removed here when the feature is not
         // visible.
         if (!VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible())
         {
            mPortListViewex.RemoveColumn(mNPTColumnHeader);
         }
         AddDvPortStateColumnImages();

         // These three handlers are the only code that changes the label and timer in response to
         // the list: begin stops the timer, end stamps the time and restarts it, disable blanks
         // the label.
         this.mPortListViewex.BeginDataRefresh += new EventHandler(BeforePortListRefresh);
         this.mPortListViewex.EndDataRefresh += new EventHandler(PortListRefreshed);
         this.mPortListViewex.DisableDataRefresh += new EventHandler(PortListDisableRefresh);
         // The filter control is created later, so its settings are applied when it appears.
         // Filtering uses the port key column.
         mPortListViewex.FilterControlCreated += 
            delegate(object sender)
            {
               mPortListViewex.FilterControl.CanHide = true;
               mPortListViewex.FilterControl.FilterColumns.Add(mPortKeyColumnHeader);
            };

         // The splitter is disabled so it takes no input and acts only as a divider line.
         // ShowFiltering later ties its visibility to the filter control.
         mSpltHeader = new SplitterEx();
         mSpltHeader.Dock = DockStyle.Top;
         mSpltHeader.BackColor = Color.FromArgb(132, 130, 132);
         mSpltHeader.Enabled = false;
         mSpltHeader.Height = 1;

         Controls.Add(mSpltHeader);

         mPanel = new Panel();
         mPanel.Height = 25;
         mPanel.BorderStyle = BorderStyle.None;
         mPanel.BackColor = Color.White;
         mPanel.Dock = DockStyle.Top;
         Controls.Add(mPanel);
         mRefreshLabelText = Resource.GetString("DVS.PortsView.RefreshLabelText");
         mLblTimeLeft = Helper.AddLabel(this, 4, 6, mRefreshLabelText, FontStyle.Regular, true);
         // AutoSize is off and the width is fixed at 200, so switching between the refreshing
         // text, the elapsed time and blank does not resize the label.
         mLblTimeLeft.AutoSize = false;
         mLblTimeLeft.Size = new Size(200, 13);
         // The panel is sent to the back of the z-order so it docks first and sits at the very
         // top, above the one-pixel splitter.
         mPanel.SendToBack();

         mLnkStartPortMonitoring = new LinkButton();
         // With mnemonics off, an ampersand in the localized link text is drawn literally instead
         // of marking an access key.
         mLnkStartPortMonitoring.UseMnemonic = false;
         mLnkStartPortMonitoring.TabStop = true;
         mLnkStartPortMonitoring.UseCompatibleTextRendering = true;
         mLnkStartPortMonitoring.AutoSize = true;
         mLnkStartPortMonitoring.Text = Resource.GetString("PortList.StartMonitor");
         // Right anchoring keeps the link at the same distance from the panel's right edge when
         // the panel is resized after this placement.
         mLnkStartPortMonitoring.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mLnkStartPortMonitoring.LinkClicked += new LinkLabelLinkClickedEventHandler(StartStopPortMonitoringClicked);
         mPanel.Controls.Add(mLnkStartPortMonitoring);
         // The link is AutoSize, so its width is known only after its text is set. It is
         // right-aligned against the panel's right edge.
         mLnkStartPortMonitoring.Location = new Point(mPanel.Width - mLnkStartPortMonitoring.Width, 6);

         // The interval is LABEL_REFRESH_RATE, 1000 ms, so the mm:ss text advances once per
         // second.
         mRefreshLabelTimer = new System.Timers.Timer(LABEL_REFRESH_RATE);
         // Elapsed is raised on this control's thread, which lets the handler set the label text
         // directly.
         mRefreshLabelTimer.SynchronizingObject = this;
         mRefreshLabelTimer.Elapsed += new System.Timers.ElapsedEventHandler(mRefreshLabelTimer_Elapsed);
         // The timer runs from construction, but ticks change nothing until the first refresh
         // completes and sets mLastRefreshedTime.
         mRefreshLabelTimer.Start();
      }

      /// <summary>
      /// Three images are added to the state column, in the order link down, link up, blocked.
      /// </summary>
      public void AddDvPortStateColumnImages()
      {
         // The images are added in this order, so each one's position in the column follows the
         // order of these calls.
         mPortStateColumnHeader.AddColumnImage(Resource.GetImage("dvs/port_linkdown"));
         mPortStateColumnHeader.AddColumnImage(Resource.GetImage("dvs/port_linkup"));
         mPortStateColumnHeader.AddColumnImage(Resource.GetImage("dvs/port_blocked"));
      }

      public override bool CanFilter()
      {
         // Filtering is offered only after the list has created its filter control.
         return mPortListViewex.FilterControl != null;
      }

      /// <summary>
      /// determining if the filter control is visible.
      /// </summary>
      /// <returns>Returning true if the filter control is visible.</returns>
      public override bool FilteringVisible()
      {
         // Returns false while no filter control exists.
         return (mPortListViewex.FilterControl != null) && (mPortListViewex.FilterControl.Visible);
      }

      /// <summary>
      /// toggeling the filter control.
      /// </summary>
      public override void ShowFiltering()
      {
         if (mPortListViewex.FilterControl != null)
         {
            // The new visibility is read back through FilteringVisible instead of being assumed
            // from the call.
            mPortListViewex.OnHideFilterControl();
            // The splitter line is shown only while the filter control is visible after the
            // toggle.
            mSpltHeader.Visible = FilteringVisible();
         }
      }

      /// <summary>
      /// refreshing the managed object related data.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // Base data is refreshed before the list's. A failure in the list refresh does not undo
         // the base refresh.
         base.RefreshManagedObjectRelatedData();

         // A refresh failure is shown to the user and not rethrown, so the view stays open.
         try
         {
            this.mPortListViewex.RefreshManagedObjectRelatedData();
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
            return;
         }
      }

      /// <summary>
      /// cleaning up the managed object related data.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         base.CleanupManagedObjectRelatedData();

         // Cleanup follows the same order as refresh: base first, then the list.
         this.mPortListViewex.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // When components is null, neither the timer cleanup nor the component disposal runs;
         // only base.Dispose is called.
         if (disposing && components != null)
         {
            // The timer is stopped and detached before the components are disposed, so no tick
            // reaches a disposed label.
            CleanTimer();

            components.Dispose();
         }
         // This runs on every path, including a call with disposing false.
         base.Dispose(disposing);
      }

      /// <summary>
      /// Calling this twice changes nothing further: Stop is skipped for a timer that is already
      /// off, and removing a handler that is no longer attached has no effect.
      /// </summary>
      private void CleanTimer()
      {
         if (mRefreshLabelTimer != null)
         {
            if (mRefreshLabelTimer.Enabled)
            {
               mRefreshLabelTimer.Stop();
            }
            // A new delegate removes the one added in the constructor, because delegates for the
            // same target and method compare equal.
            mRefreshLabelTimer.Elapsed -= new System.Timers.ElapsedEventHandler(mRefreshLabelTimer_Elapsed);
         } 
      }

      /// <summary>
      /// Because SynchronizingObject is set, this handler runs on the control's UI thread.
      /// </summary>
      private void mRefreshLabelTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
         // A tick queued before Stop can still arrive, even after disposal. Both checks keep it
         // from writing to the label then.
         if (!this.IsDisposed && mRefreshLabelTimer.Enabled)
         {
            FormatRefreshLabel();   
         }
      }

      private void FormatRefreshLabel()
      {
         // DateTime.MinValue means no refresh has finished yet. The label keeps its initial text
         // until the first EndDataRefresh.
         if (mLastRefreshedTime != DateTime.MinValue)
         {
            // The elapsed time is measured from the local clock at each tick, not counted from the
            // ticks, so a late tick still shows the true time.
            TimeSpan timeSpan = DateTime.Now.Subtract(mLastRefreshedTime);
            // Only the Minutes and Seconds parts are shown, so hours are dropped. For example,
            // 1:02:05 elapsed shows "02:05".
            mLblTimeLeft.Text = mRefreshLabelText + " " +
               timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00");
         }
      }

      /// <summary>
      /// This handles BeginDataRefresh.
      /// </summary>
      private void BeforePortListRefresh(object sender, EventArgs e)
      {
         // The timer is stopped first so a tick cannot overwrite the "Refreshing" text while the
         // list reloads.
         mRefreshLabelTimer.Stop();
         mLblTimeLeft.Text = Resource.GetString("PortList.Refreshing");
      }
      
      /// <summary>
      /// This handles EndDataRefresh. For example, a tick 95 seconds after this stamp shows the
      /// prefix followed by "01:35".
      /// </summary>
      private void PortListRefreshed(object sender, EventArgs e)
      {
         // The time is stamped before formatting, so the label shows 00:00 right away instead of
         // waiting for the next tick.
         mLastRefreshedTime = DateTime.Now;
         FormatRefreshLabel();
         // Counting resumes only after a refresh completes.
         mRefreshLabelTimer.Start();
      }

      private void PortListDisableRefresh(object sender, EventArgs e)
      {
         // When refresh is disabled, the elapsed count stops and the label goes blank until a
         // refresh completes again.
         mRefreshLabelTimer.Stop();
         // Because the label is blank and the timer is stopped, nothing writes to the label again
         // until the next completed refresh.
         mLblTimeLeft.Text = String.Empty;
      }

      /// <summary>
      /// Start/Stop port monitoring action hander.
      /// </summary>
      private void StartStopPortMonitoringClicked(object sender, EventArgs e)
      {
         mPortListViewex.PortMonitoringEnabled = !(mPortListViewex.PortMonitoringEnabled);
         // The property is read back after it is set, so the link text matches whatever value the
         // list actually kept.
         if (mPortListViewex.PortMonitoringEnabled)
         {
            mLnkStartPortMonitoring.Text = Resource.GetString("PortList.StopMonitor");
         }
         else
         {
            mLnkStartPortMonitoring.Text = Resource.GetString("PortList.StartMonitor");
         }
         // The text changes length between Start and Stop, so the link is placed again to stay
         // flush with the right edge.
         mLnkStartPortMonitoring.Location = new Point(mPanel.Width - mLnkStartPortMonitoring.Width, 6);
      }

      /// <summary>
      /// This creates the list and 25 column headers and adds each header to both Columns and
      /// ColumnsEx in the same order. Then it sets each header's style, width and resources. Only
      /// the port key column starts sorted, in ascending order. The sixteen statistics columns use
      /// the Integer style.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortsView));
         this.mPortListViewex = new VpxClient.DVS.PortList(this.components);
         this.mPortKeyColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortNameColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortConnecteeColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortMACColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortgroupColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNPTColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortStateColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPortVLANIdColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLastUpdateTime = new EvteTo.CustomControls.ColumnHeaderEx();
         //mStatsIn
         this.mStatsBytesInBroadcast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsBytesOutBroadcast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsBytesInMulticast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsBytesOutMulticast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsBytesInUnicast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsBytesOutUnicast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsInBroadcast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsOutBroadcast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsInMulticast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsOutMulticast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsInUnicast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsOutUnicast = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsInDropped = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsOutDropped = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsInException = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatsPacketsOutException = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mPortListViewex
         // 
         this.mPortListViewex.AllowColumnReorder = true;
         this.mPortListViewex.AlwaysFireBeforeAfterSelectEvent = false;
         this.mPortListViewex.AntiAliasedText = false;
         this.mPortListViewex.ApplyMultiSelectionChanges = false;
         this.mPortListViewex.AutoResizeVertical = false;
         this.mPortListViewex.AutoSizeColumn = false;
         this.mPortListViewex.AutoSizeLastCol = false;
         this.mPortListViewex.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mPortListViewex.CacheFilteredItems = true;
         this.mPortListViewex.CanSelectColumn = true;
         this.mPortListViewex.CanSelectSubItem = true;
         this.mPortListViewex.CanShowHeaderContextMenu = true;
         this.mPortListViewex.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mPortListViewex.CenterDraw = true;
         this.mPortListViewex.ChangeSelectionOnRightClick = true;
         this.mPortListViewex.CollapseExpandColumn = null;
         this.mPortListViewex.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mPortKeyColumnHeader,
            this.mPortNameColumnHeader,
            this.mPortConnecteeColumnHeader,
            this.mPortMACColumnHeader,
            this.mPortgroupColumnHeader,
            this.mNPTColumnHeader,
            this.mPortStateColumnHeader,
            this.mPortVLANIdColumnHeader,
            this.mLastUpdateTime,
            this.mStatsBytesInBroadcast,
            this.mStatsBytesOutBroadcast,
            this.mStatsBytesInMulticast,
            this.mStatsBytesOutMulticast,
            this.mStatsBytesInUnicast,
            this.mStatsBytesOutUnicast,
            this.mStatsPacketsInBroadcast,
            this.mStatsPacketsOutBroadcast,
            this.mStatsPacketsInMulticast,
            this.mStatsPacketsOutMulticast,
            this.mStatsPacketsInUnicast,
            this.mStatsPacketsOutUnicast,
            this.mStatsPacketsInDropped,
            this.mStatsPacketsOutDropped,
            this.mStatsPacketsInException,
            this.mStatsPacketsOutException});
         this.mPortListViewex.ColumnsEx.Add(this.mPortKeyColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortNameColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortConnecteeColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortMACColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortgroupColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mNPTColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortStateColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mPortVLANIdColumnHeader);
         this.mPortListViewex.ColumnsEx.Add(this.mLastUpdateTime);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesInBroadcast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesOutBroadcast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesInMulticast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesOutMulticast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesInUnicast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsBytesOutUnicast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsInBroadcast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsOutBroadcast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsInMulticast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsOutMulticast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsInUnicast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsOutUnicast);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsInDropped);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsOutDropped);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsInException);
         this.mPortListViewex.ColumnsEx.Add(this.mStatsPacketsOutException);
         this.mPortListViewex.ComboBoxAutoSuggest = false;
         this.mPortListViewex.Content = this.mPortListViewex;
         this.mPortListViewex.DefaultFilterColumns = null;
         this.mPortListViewex.DefaultImageColumn = 0;
         this.mPortListViewex.DefaultImageColumnIndex = -1;
         this.mPortListViewex.DefaultInlineEditColumnIndex = -1;
         this.mPortListViewex.DefaultShowFiltering = true;
         this.mPortListViewex.DesignProp = true;
         this.mPortListViewex.DisplayMessage = "";
         resources.ApplyResources(this.mPortListViewex, "mPortListViewex");
         this.mPortListViewex.DoubleBuffer = true;
         this.mPortListViewex.DrawGrid = false;
         this.mPortListViewex.EnableClipboardCopying = true;
         this.mPortListViewex.EnableContextMenu = true;
         this.mPortListViewex.EnableDelete = false;
         this.mPortListViewex.EnableDrag = true;
         this.mPortListViewex.EnableRename = true;
         this.mPortListViewex.EnableSetRedraw = true;
         this.mPortListViewex.EnableShowInView = false;
         this.mPortListViewex.EnableShowInViewColor = false;
         this.mPortListViewex.EnableSubitemSelection = false;
         this.mPortListViewex.EndDrag = false;
         this.mPortListViewex.EndTrack = false;
         this.mPortListViewex.EscapeEdit = false;
         this.mPortListViewex.FullRowSelect = true;
         this.mPortListViewex.HasEmbeddedControls = false;
         this.mPortListViewex.HasFilterControl = true;
         this.mPortListViewex.HeaderColumnsWidthProp = "";
         this.mPortListViewex.HeaderControlHeight = 47;
         this.mPortListViewex.HeaderControlIntegral = 1;
         this.mPortListViewex.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortListViewex.InitialExpandState = true;
         this.mPortListViewex.InsertItems = false;
         this.mPortListViewex.IntegralHeight = false;
         this.mPortListViewex.ItemHeight = 17;
         this.mPortListViewex.Loading = true;
         this.mPortListViewex.MatrixView = false;
         this.mPortListViewex.MaxLengthInlineEditing = 80;
         this.mPortListViewex.Name = "mPortListViewex";
         this.mPortListViewex.Owner = null;
         this.mPortListViewex.PortMonitoringEnabled = false;
         this.mPortListViewex.PropagateCheckboxStates = true;
         this.mPortListViewex.RemoveSelectionOnClick = true;
         this.mPortListViewex.RemovingItems = false;
         this.mPortListViewex.SavePropWhenDestroyed = false;
         this.mPortListViewex.SavePropWhenModified = true;
         this.mPortListViewex.ShowLines = false;
         this.mPortListViewex.SortedColumnProp = "";
         this.mPortListViewex.SubitemSelectionIndex = -1;
         this.mPortListViewex.TopLevelContextMenu = true;
         this.mPortListViewex.UseCompatibleStateImageBehavior = false;
         this.mPortListViewex.UseDefaultLinkColor = true;
         this.mPortListViewex.UseHeaderFont = true;
         this.mPortListViewex.UseInitialExpandState = true;
         this.mPortListViewex.View = System.Windows.Forms.View.Details;
         this.mPortListViewex.VimContext = null;
         // 
         // mPortKeyColumnHeader
         // 
         this.mPortKeyColumnHeader.AllowDuplicateText = true;
         this.mPortKeyColumnHeader.AntiAliasedText = false;
         this.mPortKeyColumnHeader.CanCollapseExpand = false;
         this.mPortKeyColumnHeader.CanDisposeFont = true;
         this.mPortKeyColumnHeader.CanDrag = true;
         this.mPortKeyColumnHeader.CanEdit = false;
         this.mPortKeyColumnHeader.CanEditMultiSelect = false;
         this.mPortKeyColumnHeader.CanResize = true;
         this.mPortKeyColumnHeader.CanShowHide = true;
         this.mPortKeyColumnHeader.CanSort = true;
         this.mPortKeyColumnHeader.CheckBoxImage = null;
         this.mPortKeyColumnHeader.CheckBoxImageCount = 5;
         this.mPortKeyColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortKeyColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortKeyColumnHeader.CollapseExpandImage = null;
         this.mPortKeyColumnHeader.CollapseExpandImageCount = 2;
         this.mPortKeyColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortKeyColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortKeyColumnHeader.ColumnImage = null;
         this.mPortKeyColumnHeader.ColumnImageCount = 1;
         this.mPortKeyColumnHeader.ColumnImageCountEx = 1;
         this.mPortKeyColumnHeader.ColumnImageEx = null;
         this.mPortKeyColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.PortKey;
         this.mPortKeyColumnHeader.Custom = false;
         this.mPortKeyColumnHeader.Disabled = false;
         this.mPortKeyColumnHeader.HasCheckBox = false;
         this.mPortKeyColumnHeader.HasMultiLineText = false;
         this.mPortKeyColumnHeader.HasRadioButton = false;
         this.mPortKeyColumnHeader.HdrColumnImageCount = 1;
         this.mPortKeyColumnHeader.HdrImageIndex = 0;
         this.mPortKeyColumnHeader.HeaderImage = null;
         this.mPortKeyColumnHeader.Hidden = false;
         this.mPortKeyColumnHeader.ImageOffset = 4;
         this.mPortKeyColumnHeader.IntegralHeight = false;
         this.mPortKeyColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortKeyColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortKeyColumnHeader.LinkLabel = false;
         this.mPortKeyColumnHeader.RadioButtonImage = null;
         this.mPortKeyColumnHeader.RadioButtonImageCount = 4;
         this.mPortKeyColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortKeyColumnHeader.Selected = false;
         this.mPortKeyColumnHeader.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.mPortKeyColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortKeyColumnHeader, "mPortKeyColumnHeader");
         this.mPortKeyColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortKeyColumnHeader.TextEx = "";
         this.mPortKeyColumnHeader.TextWrap = false;
         this.mPortKeyColumnHeader.ToolTip = null;
         this.mPortKeyColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortKeyColumnHeader.ValidateValue = false;
         this.mPortKeyColumnHeader.WidthEx = 120;
         // 
         // mPortNameColumnHeader
         // 
         this.mPortNameColumnHeader.AllowDuplicateText = true;
         this.mPortNameColumnHeader.AntiAliasedText = false;
         this.mPortNameColumnHeader.CanCollapseExpand = false;
         this.mPortNameColumnHeader.CanDisposeFont = true;
         this.mPortNameColumnHeader.CanDrag = true;
         this.mPortNameColumnHeader.CanEdit = false;
         this.mPortNameColumnHeader.CanEditMultiSelect = false;
         this.mPortNameColumnHeader.CanResize = true;
         this.mPortNameColumnHeader.CanShowHide = true;
         this.mPortNameColumnHeader.CanSort = true;
         this.mPortNameColumnHeader.CheckBoxImage = null;
         this.mPortNameColumnHeader.CheckBoxImageCount = 5;
         this.mPortNameColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortNameColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortNameColumnHeader.CollapseExpandImage = null;
         this.mPortNameColumnHeader.CollapseExpandImageCount = 2;
         this.mPortNameColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortNameColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortNameColumnHeader.ColumnImage = null;
         this.mPortNameColumnHeader.ColumnImageCount = 1;
         this.mPortNameColumnHeader.ColumnImageCountEx = 1;
         this.mPortNameColumnHeader.ColumnImageEx = null;
         this.mPortNameColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortNameColumnHeader.Custom = false;
         this.mPortNameColumnHeader.Disabled = false;
         this.mPortNameColumnHeader.HasCheckBox = false;
         this.mPortNameColumnHeader.HasMultiLineText = false;
         this.mPortNameColumnHeader.HasRadioButton = false;
         this.mPortNameColumnHeader.HdrColumnImageCount = 1;
         this.mPortNameColumnHeader.HdrImageIndex = 0;
         this.mPortNameColumnHeader.HeaderImage = null;
         this.mPortNameColumnHeader.Hidden = false;
         this.mPortNameColumnHeader.ImageOffset = 4;
         this.mPortNameColumnHeader.IntegralHeight = false;
         this.mPortNameColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortNameColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortNameColumnHeader.LinkLabel = false;
         this.mPortNameColumnHeader.RadioButtonImage = null;
         this.mPortNameColumnHeader.RadioButtonImageCount = 4;
         this.mPortNameColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortNameColumnHeader.Selected = false;
         this.mPortNameColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortNameColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortNameColumnHeader, "mPortNameColumnHeader");
         this.mPortNameColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortNameColumnHeader.TextEx = "";
         this.mPortNameColumnHeader.TextWrap = false;
         this.mPortNameColumnHeader.ToolTip = null;
         this.mPortNameColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortNameColumnHeader.ValidateValue = false;
         this.mPortNameColumnHeader.WidthEx = 60;
         // 
         // mPortConnecteeColumnHeader
         // 
         this.mPortConnecteeColumnHeader.AllowDuplicateText = true;
         this.mPortConnecteeColumnHeader.AntiAliasedText = false;
         this.mPortConnecteeColumnHeader.CanCollapseExpand = false;
         this.mPortConnecteeColumnHeader.CanDisposeFont = true;
         this.mPortConnecteeColumnHeader.CanDrag = true;
         this.mPortConnecteeColumnHeader.CanEdit = false;
         this.mPortConnecteeColumnHeader.CanEditMultiSelect = false;
         this.mPortConnecteeColumnHeader.CanResize = true;
         this.mPortConnecteeColumnHeader.CanShowHide = true;
         this.mPortConnecteeColumnHeader.CanSort = true;
         this.mPortConnecteeColumnHeader.CheckBoxImage = null;
         this.mPortConnecteeColumnHeader.CheckBoxImageCount = 5;
         this.mPortConnecteeColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortConnecteeColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortConnecteeColumnHeader.CollapseExpandImage = null;
         this.mPortConnecteeColumnHeader.CollapseExpandImageCount = 2;
         this.mPortConnecteeColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortConnecteeColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortConnecteeColumnHeader.ColumnImage = null;
         this.mPortConnecteeColumnHeader.ColumnImageCount = 1;
         this.mPortConnecteeColumnHeader.ColumnImageCountEx = 1;
         this.mPortConnecteeColumnHeader.ColumnImageEx = null;
         this.mPortConnecteeColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortConnecteeColumnHeader.Custom = false;
         this.mPortConnecteeColumnHeader.Disabled = false;
         this.mPortConnecteeColumnHeader.HasCheckBox = false;
         this.mPortConnecteeColumnHeader.HasMultiLineText = false;
         this.mPortConnecteeColumnHeader.HasRadioButton = false;
         this.mPortConnecteeColumnHeader.HdrColumnImageCount = 1;
         this.mPortConnecteeColumnHeader.HdrImageIndex = 0;
         this.mPortConnecteeColumnHeader.HeaderImage = null;
         this.mPortConnecteeColumnHeader.Hidden = false;
         this.mPortConnecteeColumnHeader.ImageOffset = 4;
         this.mPortConnecteeColumnHeader.IntegralHeight = false;
         this.mPortConnecteeColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortConnecteeColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortConnecteeColumnHeader.LinkLabel = false;
         this.mPortConnecteeColumnHeader.RadioButtonImage = null;
         this.mPortConnecteeColumnHeader.RadioButtonImageCount = 4;
         this.mPortConnecteeColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortConnecteeColumnHeader.Selected = false;
         this.mPortConnecteeColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortConnecteeColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortConnecteeColumnHeader, "mPortConnecteeColumnHeader");
         this.mPortConnecteeColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortConnecteeColumnHeader.TextEx = "";
         this.mPortConnecteeColumnHeader.TextWrap = false;
         this.mPortConnecteeColumnHeader.ToolTip = null;
         this.mPortConnecteeColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortConnecteeColumnHeader.ValidateValue = false;
         this.mPortConnecteeColumnHeader.WidthEx = 120;
         // 
         // mPortMACColumnHeader
         // 
         this.mPortMACColumnHeader.AllowDuplicateText = true;
         this.mPortMACColumnHeader.AntiAliasedText = false;
         this.mPortMACColumnHeader.CanCollapseExpand = false;
         this.mPortMACColumnHeader.CanDisposeFont = true;
         this.mPortMACColumnHeader.CanDrag = true;
         this.mPortMACColumnHeader.CanEdit = false;
         this.mPortMACColumnHeader.CanEditMultiSelect = false;
         this.mPortMACColumnHeader.CanResize = true;
         this.mPortMACColumnHeader.CanShowHide = true;
         this.mPortMACColumnHeader.CanSort = true;
         this.mPortMACColumnHeader.CheckBoxImage = null;
         this.mPortMACColumnHeader.CheckBoxImageCount = 5;
         this.mPortMACColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortMACColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortMACColumnHeader.CollapseExpandImage = null;
         this.mPortMACColumnHeader.CollapseExpandImageCount = 2;
         this.mPortMACColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortMACColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortMACColumnHeader.ColumnImage = null;
         this.mPortMACColumnHeader.ColumnImageCount = 1;
         this.mPortMACColumnHeader.ColumnImageCountEx = 1;
         this.mPortMACColumnHeader.ColumnImageEx = null;
         this.mPortMACColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortMACColumnHeader.Custom = false;
         this.mPortMACColumnHeader.Disabled = false;
         this.mPortMACColumnHeader.HasCheckBox = false;
         this.mPortMACColumnHeader.HasMultiLineText = false;
         this.mPortMACColumnHeader.HasRadioButton = false;
         this.mPortMACColumnHeader.HdrColumnImageCount = 1;
         this.mPortMACColumnHeader.HdrImageIndex = 0;
         this.mPortMACColumnHeader.HeaderImage = null;
         this.mPortMACColumnHeader.Hidden = false;
         this.mPortMACColumnHeader.ImageOffset = 4;
         this.mPortMACColumnHeader.IntegralHeight = false;
         this.mPortMACColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortMACColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortMACColumnHeader.LinkLabel = false;
         this.mPortMACColumnHeader.RadioButtonImage = null;
         this.mPortMACColumnHeader.RadioButtonImageCount = 4;
         this.mPortMACColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortMACColumnHeader.Selected = false;
         this.mPortMACColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortMACColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortMACColumnHeader, "mPortMACColumnHeader");
         this.mPortMACColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortMACColumnHeader.TextEx = "";
         this.mPortMACColumnHeader.TextWrap = false;
         this.mPortMACColumnHeader.ToolTip = null;
         this.mPortMACColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortMACColumnHeader.ValidateValue = false;
         this.mPortMACColumnHeader.WidthEx = 120;
         // 
         // mPortgroupColumnHeader
         // 
         this.mPortgroupColumnHeader.AllowDuplicateText = true;
         this.mPortgroupColumnHeader.AntiAliasedText = false;
         this.mPortgroupColumnHeader.CanCollapseExpand = false;
         this.mPortgroupColumnHeader.CanDisposeFont = true;
         this.mPortgroupColumnHeader.CanDrag = true;
         this.mPortgroupColumnHeader.CanEdit = false;
         this.mPortgroupColumnHeader.CanEditMultiSelect = false;
         this.mPortgroupColumnHeader.CanResize = true;
         this.mPortgroupColumnHeader.CanShowHide = true;
         this.mPortgroupColumnHeader.CanSort = true;
         this.mPortgroupColumnHeader.CheckBoxImage = null;
         this.mPortgroupColumnHeader.CheckBoxImageCount = 5;
         this.mPortgroupColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortgroupColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortgroupColumnHeader.CollapseExpandImage = null;
         this.mPortgroupColumnHeader.CollapseExpandImageCount = 2;
         this.mPortgroupColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortgroupColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortgroupColumnHeader.ColumnImage = null;
         this.mPortgroupColumnHeader.ColumnImageCount = 1;
         this.mPortgroupColumnHeader.ColumnImageCountEx = 1;
         this.mPortgroupColumnHeader.ColumnImageEx = null;
         this.mPortgroupColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortgroupColumnHeader.Custom = false;
         this.mPortgroupColumnHeader.Disabled = false;
         this.mPortgroupColumnHeader.HasCheckBox = false;
         this.mPortgroupColumnHeader.HasMultiLineText = false;
         this.mPortgroupColumnHeader.HasRadioButton = false;
         this.mPortgroupColumnHeader.HdrColumnImageCount = 1;
         this.mPortgroupColumnHeader.HdrImageIndex = 0;
         this.mPortgroupColumnHeader.HeaderImage = null;
         this.mPortgroupColumnHeader.Hidden = false;
         this.mPortgroupColumnHeader.ImageOffset = 4;
         this.mPortgroupColumnHeader.IntegralHeight = false;
         this.mPortgroupColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortgroupColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortgroupColumnHeader.LinkLabel = false;
         this.mPortgroupColumnHeader.RadioButtonImage = null;
         this.mPortgroupColumnHeader.RadioButtonImageCount = 4;
         this.mPortgroupColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortgroupColumnHeader.Selected = false;
         this.mPortgroupColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortgroupColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortgroupColumnHeader, "mPortgroupColumnHeader");
         this.mPortgroupColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortgroupColumnHeader.TextEx = "";
         this.mPortgroupColumnHeader.TextWrap = false;
         this.mPortgroupColumnHeader.ToolTip = null;
         this.mPortgroupColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortgroupColumnHeader.ValidateValue = false;
         this.mPortgroupColumnHeader.WidthEx = 60;
         // 
         // mNPTColumnHeader
         // 
         this.mNPTColumnHeader.AllowDuplicateText = true;
         this.mNPTColumnHeader.AntiAliasedText = false;
         this.mNPTColumnHeader.CanCollapseExpand = false;
         this.mNPTColumnHeader.CanDisposeFont = true;
         this.mNPTColumnHeader.CanDrag = true;
         this.mNPTColumnHeader.CanEdit = false;
         this.mNPTColumnHeader.CanEditMultiSelect = false;
         this.mNPTColumnHeader.CanResize = true;
         this.mNPTColumnHeader.CanShowHide = true;
         this.mNPTColumnHeader.CanSort = true;
         this.mNPTColumnHeader.CheckBoxImage = null;
         this.mNPTColumnHeader.CheckBoxImageCount = 5;
         this.mNPTColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mNPTColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNPTColumnHeader.CollapseExpandImage = null;
         this.mNPTColumnHeader.CollapseExpandImageCount = 2;
         this.mNPTColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNPTColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNPTColumnHeader.ColumnImage = null;
         this.mNPTColumnHeader.ColumnImageCount = 1;
         this.mNPTColumnHeader.ColumnImageCountEx = 1;
         this.mNPTColumnHeader.ColumnImageEx = null;
         this.mNPTColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Name;
         this.mNPTColumnHeader.Custom = false;
         this.mNPTColumnHeader.Disabled = false;
         this.mNPTColumnHeader.HasCheckBox = false;
         this.mNPTColumnHeader.HasMultiLineText = false;
         this.mNPTColumnHeader.HasRadioButton = false;
         this.mNPTColumnHeader.HdrColumnImageCount = 1;
         this.mNPTColumnHeader.HdrImageIndex = 0;
         this.mNPTColumnHeader.HeaderImage = null;
         this.mNPTColumnHeader.Hidden = false;
         this.mNPTColumnHeader.ImageOffset = 4;
         this.mNPTColumnHeader.IntegralHeight = false;
         this.mNPTColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNPTColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mNPTColumnHeader.LinkLabel = false;
         this.mNPTColumnHeader.RadioButtonImage = null;
         this.mNPTColumnHeader.RadioButtonImageCount = 6;
         this.mNPTColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNPTColumnHeader.Selected = false;
         this.mNPTColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNPTColumnHeader.TagEx = null;
         resources.ApplyResources(this.mNPTColumnHeader, "mNPTColumnHeader");
         this.mNPTColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mNPTColumnHeader.TextEx = "";
         this.mNPTColumnHeader.TextWrap = false;
         this.mNPTColumnHeader.ToolTip = null;
         this.mNPTColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mNPTColumnHeader.ValidateValue = false;
         this.mNPTColumnHeader.WidthEx = 60;
         // 
         // mPortStateColumnHeader
         // 
         this.mPortStateColumnHeader.AllowDuplicateText = true;
         this.mPortStateColumnHeader.AntiAliasedText = false;
         this.mPortStateColumnHeader.CanCollapseExpand = false;
         this.mPortStateColumnHeader.CanDisposeFont = true;
         this.mPortStateColumnHeader.CanDrag = true;
         this.mPortStateColumnHeader.CanEdit = false;
         this.mPortStateColumnHeader.CanEditMultiSelect = false;
         this.mPortStateColumnHeader.CanResize = true;
         this.mPortStateColumnHeader.CanShowHide = true;
         this.mPortStateColumnHeader.CanSort = true;
         this.mPortStateColumnHeader.CheckBoxImage = null;
         this.mPortStateColumnHeader.CheckBoxImageCount = 5;
         this.mPortStateColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortStateColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortStateColumnHeader.CollapseExpandImage = null;
         this.mPortStateColumnHeader.CollapseExpandImageCount = 2;
         this.mPortStateColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortStateColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortStateColumnHeader.ColumnImage = null;
         this.mPortStateColumnHeader.ColumnImageCount = 1;
         this.mPortStateColumnHeader.ColumnImageCountEx = 1;
         this.mPortStateColumnHeader.ColumnImageEx = null;
         this.mPortStateColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortStateColumnHeader.Custom = false;
         this.mPortStateColumnHeader.Disabled = false;
         this.mPortStateColumnHeader.HasCheckBox = false;
         this.mPortStateColumnHeader.HasMultiLineText = false;
         this.mPortStateColumnHeader.HasRadioButton = false;
         this.mPortStateColumnHeader.HdrColumnImageCount = 1;
         this.mPortStateColumnHeader.HdrImageIndex = 0;
         this.mPortStateColumnHeader.HeaderImage = null;
         this.mPortStateColumnHeader.Hidden = false;
         this.mPortStateColumnHeader.ImageOffset = 4;
         this.mPortStateColumnHeader.IntegralHeight = false;
         this.mPortStateColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortStateColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortStateColumnHeader.LinkLabel = false;
         this.mPortStateColumnHeader.RadioButtonImage = null;
         this.mPortStateColumnHeader.RadioButtonImageCount = 4;
         this.mPortStateColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortStateColumnHeader.Selected = false;
         this.mPortStateColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortStateColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortStateColumnHeader, "mPortStateColumnHeader");
         this.mPortStateColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortStateColumnHeader.TextEx = "";
         this.mPortStateColumnHeader.TextWrap = false;
         this.mPortStateColumnHeader.ToolTip = null;
         this.mPortStateColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortStateColumnHeader.ValidateValue = false;
         this.mPortStateColumnHeader.WidthEx = 60;
         // 
         // mPortVLANIdColumnHeader
         // 
         this.mPortVLANIdColumnHeader.AllowDuplicateText = true;
         this.mPortVLANIdColumnHeader.AntiAliasedText = false;
         this.mPortVLANIdColumnHeader.CanCollapseExpand = false;
         this.mPortVLANIdColumnHeader.CanDisposeFont = true;
         this.mPortVLANIdColumnHeader.CanDrag = true;
         this.mPortVLANIdColumnHeader.CanEdit = false;
         this.mPortVLANIdColumnHeader.CanEditMultiSelect = false;
         this.mPortVLANIdColumnHeader.CanResize = true;
         this.mPortVLANIdColumnHeader.CanShowHide = true;
         this.mPortVLANIdColumnHeader.CanSort = true;
         this.mPortVLANIdColumnHeader.CheckBoxImage = null;
         this.mPortVLANIdColumnHeader.CheckBoxImageCount = 5;
         this.mPortVLANIdColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mPortVLANIdColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortVLANIdColumnHeader.CollapseExpandImage = null;
         this.mPortVLANIdColumnHeader.CollapseExpandImageCount = 2;
         this.mPortVLANIdColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortVLANIdColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortVLANIdColumnHeader.ColumnImage = null;
         this.mPortVLANIdColumnHeader.ColumnImageCount = 1;
         this.mPortVLANIdColumnHeader.ColumnImageCountEx = 1;
         this.mPortVLANIdColumnHeader.ColumnImageEx = null;
         this.mPortVLANIdColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPortVLANIdColumnHeader.Custom = false;
         this.mPortVLANIdColumnHeader.Disabled = false;
         this.mPortVLANIdColumnHeader.HasCheckBox = false;
         this.mPortVLANIdColumnHeader.HasMultiLineText = false;
         this.mPortVLANIdColumnHeader.HasRadioButton = false;
         this.mPortVLANIdColumnHeader.HdrColumnImageCount = 1;
         this.mPortVLANIdColumnHeader.HdrImageIndex = 0;
         this.mPortVLANIdColumnHeader.HeaderImage = null;
         this.mPortVLANIdColumnHeader.Hidden = false;
         this.mPortVLANIdColumnHeader.ImageOffset = 4;
         this.mPortVLANIdColumnHeader.IntegralHeight = false;
         this.mPortVLANIdColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPortVLANIdColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mPortVLANIdColumnHeader.LinkLabel = false;
         this.mPortVLANIdColumnHeader.RadioButtonImage = null;
         this.mPortVLANIdColumnHeader.RadioButtonImageCount = 4;
         this.mPortVLANIdColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortVLANIdColumnHeader.Selected = false;
         this.mPortVLANIdColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortVLANIdColumnHeader.TagEx = null;
         resources.ApplyResources(this.mPortVLANIdColumnHeader, "mPortVLANIdColumnHeader");
         this.mPortVLANIdColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mPortVLANIdColumnHeader.TextEx = "";
         this.mPortVLANIdColumnHeader.TextWrap = false;
         this.mPortVLANIdColumnHeader.ToolTip = null;
         this.mPortVLANIdColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mPortVLANIdColumnHeader.ValidateValue = false;
         this.mPortVLANIdColumnHeader.WidthEx = 120;
         // 
         // mLastUpdateTime
         // 
         this.mLastUpdateTime.AllowDuplicateText = true;
         this.mLastUpdateTime.AntiAliasedText = false;
         this.mLastUpdateTime.CanCollapseExpand = false;
         this.mLastUpdateTime.CanDisposeFont = true;
         this.mLastUpdateTime.CanDrag = true;
         this.mLastUpdateTime.CanEdit = false;
         this.mLastUpdateTime.CanEditMultiSelect = false;
         this.mLastUpdateTime.CanResize = true;
         this.mLastUpdateTime.CanShowHide = true;
         this.mLastUpdateTime.CanSort = true;
         this.mLastUpdateTime.CheckBoxImage = null;
         this.mLastUpdateTime.CheckBoxImageCount = 5;
         this.mLastUpdateTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mLastUpdateTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mLastUpdateTime.CollapseExpandImage = null;
         this.mLastUpdateTime.CollapseExpandImageCount = 2;
         this.mLastUpdateTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mLastUpdateTime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mLastUpdateTime.ColumnImage = null;
         this.mLastUpdateTime.ColumnImageCount = 1;
         this.mLastUpdateTime.ColumnImageCountEx = 1;
         this.mLastUpdateTime.ColumnImageEx = null;
         this.mLastUpdateTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Name;
         this.mLastUpdateTime.Custom = false;
         this.mLastUpdateTime.Disabled = false;
         this.mLastUpdateTime.HasCheckBox = false;
         this.mLastUpdateTime.HasMultiLineText = false;
         this.mLastUpdateTime.HasRadioButton = false;
         this.mLastUpdateTime.HdrColumnImageCount = 1;
         this.mLastUpdateTime.HdrImageIndex = 0;
         this.mLastUpdateTime.HeaderImage = null;
         this.mLastUpdateTime.Hidden = false;
         this.mLastUpdateTime.ImageOffset = 4;
         this.mLastUpdateTime.IntegralHeight = false;
         this.mLastUpdateTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mLastUpdateTime.LinkColor = System.Drawing.Color.Blue;
         this.mLastUpdateTime.LinkLabel = false;
         this.mLastUpdateTime.RadioButtonImage = null;
         this.mLastUpdateTime.RadioButtonImageCount = 6;
         this.mLastUpdateTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mLastUpdateTime.Selected = false;
         this.mLastUpdateTime.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mLastUpdateTime.TagEx = null;
         resources.ApplyResources(this.mLastUpdateTime, "mLastUpdateTime");
         this.mLastUpdateTime.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mLastUpdateTime.TextEx = "";
         this.mLastUpdateTime.TextWrap = false;
         this.mLastUpdateTime.ToolTip = null;
         this.mLastUpdateTime.TransparentColor = System.Drawing.Color.Empty;
         this.mLastUpdateTime.ValidateValue = false;
         this.mLastUpdateTime.WidthEx = 130;
         // 
         // mStatsBytesInBroadcast
         // 
         this.mStatsBytesInBroadcast.AllowDuplicateText = true;
         this.mStatsBytesInBroadcast.AntiAliasedText = false;
         this.mStatsBytesInBroadcast.CanCollapseExpand = false;
         this.mStatsBytesInBroadcast.CanDisposeFont = true;
         this.mStatsBytesInBroadcast.CanDrag = true;
         this.mStatsBytesInBroadcast.CanEdit = false;
         this.mStatsBytesInBroadcast.CanEditMultiSelect = false;
         this.mStatsBytesInBroadcast.CanResize = true;
         this.mStatsBytesInBroadcast.CanShowHide = true;
         this.mStatsBytesInBroadcast.CanSort = true;
         this.mStatsBytesInBroadcast.CheckBoxImage = null;
         this.mStatsBytesInBroadcast.CheckBoxImageCount = 5;
         this.mStatsBytesInBroadcast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesInBroadcast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInBroadcast.CollapseExpandImage = null;
         this.mStatsBytesInBroadcast.CollapseExpandImageCount = 2;
         this.mStatsBytesInBroadcast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInBroadcast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesInBroadcast.ColumnImage = null;
         this.mStatsBytesInBroadcast.ColumnImageCount = 1;
         this.mStatsBytesInBroadcast.ColumnImageCountEx = 1;
         this.mStatsBytesInBroadcast.ColumnImageEx = null;
         this.mStatsBytesInBroadcast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesInBroadcast.Custom = false;
         this.mStatsBytesInBroadcast.Disabled = false;
         this.mStatsBytesInBroadcast.HasCheckBox = false;
         this.mStatsBytesInBroadcast.HasMultiLineText = false;
         this.mStatsBytesInBroadcast.HasRadioButton = false;
         this.mStatsBytesInBroadcast.HdrColumnImageCount = 1;
         this.mStatsBytesInBroadcast.HdrImageIndex = 0;
         this.mStatsBytesInBroadcast.HeaderImage = null;
         this.mStatsBytesInBroadcast.Hidden = false;
         this.mStatsBytesInBroadcast.ImageOffset = 4;
         this.mStatsBytesInBroadcast.IntegralHeight = false;
         this.mStatsBytesInBroadcast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesInBroadcast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesInBroadcast.LinkLabel = false;
         this.mStatsBytesInBroadcast.RadioButtonImage = null;
         this.mStatsBytesInBroadcast.RadioButtonImageCount = 4;
         this.mStatsBytesInBroadcast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInBroadcast.Selected = false;
         this.mStatsBytesInBroadcast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesInBroadcast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesInBroadcast, "mStatsBytesInBroadcast");
         this.mStatsBytesInBroadcast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesInBroadcast.TextEx = "";
         this.mStatsBytesInBroadcast.TextWrap = false;
         this.mStatsBytesInBroadcast.ToolTip = null;
         this.mStatsBytesInBroadcast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInBroadcast.ValidateValue = false;
         this.mStatsBytesInBroadcast.WidthEx = 60;
         // 
         // mStatsBytesOutBroadcast
         // 
         this.mStatsBytesOutBroadcast.AllowDuplicateText = true;
         this.mStatsBytesOutBroadcast.AntiAliasedText = false;
         this.mStatsBytesOutBroadcast.CanCollapseExpand = false;
         this.mStatsBytesOutBroadcast.CanDisposeFont = true;
         this.mStatsBytesOutBroadcast.CanDrag = true;
         this.mStatsBytesOutBroadcast.CanEdit = false;
         this.mStatsBytesOutBroadcast.CanEditMultiSelect = false;
         this.mStatsBytesOutBroadcast.CanResize = true;
         this.mStatsBytesOutBroadcast.CanShowHide = true;
         this.mStatsBytesOutBroadcast.CanSort = true;
         this.mStatsBytesOutBroadcast.CheckBoxImage = null;
         this.mStatsBytesOutBroadcast.CheckBoxImageCount = 5;
         this.mStatsBytesOutBroadcast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesOutBroadcast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutBroadcast.CollapseExpandImage = null;
         this.mStatsBytesOutBroadcast.CollapseExpandImageCount = 2;
         this.mStatsBytesOutBroadcast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutBroadcast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesOutBroadcast.ColumnImage = null;
         this.mStatsBytesOutBroadcast.ColumnImageCount = 1;
         this.mStatsBytesOutBroadcast.ColumnImageCountEx = 1;
         this.mStatsBytesOutBroadcast.ColumnImageEx = null;
         this.mStatsBytesOutBroadcast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesOutBroadcast.Custom = false;
         this.mStatsBytesOutBroadcast.Disabled = false;
         this.mStatsBytesOutBroadcast.HasCheckBox = false;
         this.mStatsBytesOutBroadcast.HasMultiLineText = false;
         this.mStatsBytesOutBroadcast.HasRadioButton = false;
         this.mStatsBytesOutBroadcast.HdrColumnImageCount = 1;
         this.mStatsBytesOutBroadcast.HdrImageIndex = 0;
         this.mStatsBytesOutBroadcast.HeaderImage = null;
         this.mStatsBytesOutBroadcast.Hidden = false;
         this.mStatsBytesOutBroadcast.ImageOffset = 4;
         this.mStatsBytesOutBroadcast.IntegralHeight = false;
         this.mStatsBytesOutBroadcast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesOutBroadcast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesOutBroadcast.LinkLabel = false;
         this.mStatsBytesOutBroadcast.RadioButtonImage = null;
         this.mStatsBytesOutBroadcast.RadioButtonImageCount = 4;
         this.mStatsBytesOutBroadcast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutBroadcast.Selected = false;
         this.mStatsBytesOutBroadcast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesOutBroadcast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesOutBroadcast, "mStatsBytesOutBroadcast");
         this.mStatsBytesOutBroadcast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesOutBroadcast.TextEx = "";
         this.mStatsBytesOutBroadcast.TextWrap = false;
         this.mStatsBytesOutBroadcast.ToolTip = null;
         this.mStatsBytesOutBroadcast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutBroadcast.ValidateValue = false;
         this.mStatsBytesOutBroadcast.WidthEx = 60;
         // 
         // mStatsBytesInMulticast
         // 
         this.mStatsBytesInMulticast.AllowDuplicateText = true;
         this.mStatsBytesInMulticast.AntiAliasedText = false;
         this.mStatsBytesInMulticast.CanCollapseExpand = false;
         this.mStatsBytesInMulticast.CanDisposeFont = true;
         this.mStatsBytesInMulticast.CanDrag = true;
         this.mStatsBytesInMulticast.CanEdit = false;
         this.mStatsBytesInMulticast.CanEditMultiSelect = false;
         this.mStatsBytesInMulticast.CanResize = true;
         this.mStatsBytesInMulticast.CanShowHide = true;
         this.mStatsBytesInMulticast.CanSort = true;
         this.mStatsBytesInMulticast.CheckBoxImage = null;
         this.mStatsBytesInMulticast.CheckBoxImageCount = 5;
         this.mStatsBytesInMulticast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesInMulticast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInMulticast.CollapseExpandImage = null;
         this.mStatsBytesInMulticast.CollapseExpandImageCount = 2;
         this.mStatsBytesInMulticast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInMulticast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesInMulticast.ColumnImage = null;
         this.mStatsBytesInMulticast.ColumnImageCount = 1;
         this.mStatsBytesInMulticast.ColumnImageCountEx = 1;
         this.mStatsBytesInMulticast.ColumnImageEx = null;
         this.mStatsBytesInMulticast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesInMulticast.Custom = false;
         this.mStatsBytesInMulticast.Disabled = false;
         this.mStatsBytesInMulticast.HasCheckBox = false;
         this.mStatsBytesInMulticast.HasMultiLineText = false;
         this.mStatsBytesInMulticast.HasRadioButton = false;
         this.mStatsBytesInMulticast.HdrColumnImageCount = 1;
         this.mStatsBytesInMulticast.HdrImageIndex = 0;
         this.mStatsBytesInMulticast.HeaderImage = null;
         this.mStatsBytesInMulticast.Hidden = false;
         this.mStatsBytesInMulticast.ImageOffset = 4;
         this.mStatsBytesInMulticast.IntegralHeight = false;
         this.mStatsBytesInMulticast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesInMulticast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesInMulticast.LinkLabel = false;
         this.mStatsBytesInMulticast.RadioButtonImage = null;
         this.mStatsBytesInMulticast.RadioButtonImageCount = 4;
         this.mStatsBytesInMulticast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInMulticast.Selected = false;
         this.mStatsBytesInMulticast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesInMulticast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesInMulticast, "mStatsBytesInMulticast");
         this.mStatsBytesInMulticast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesInMulticast.TextEx = "";
         this.mStatsBytesInMulticast.TextWrap = false;
         this.mStatsBytesInMulticast.ToolTip = null;
         this.mStatsBytesInMulticast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInMulticast.ValidateValue = false;
         this.mStatsBytesInMulticast.WidthEx = 60;
         // 
         // mStatsBytesOutMulticast
         // 
         this.mStatsBytesOutMulticast.AllowDuplicateText = true;
         this.mStatsBytesOutMulticast.AntiAliasedText = false;
         this.mStatsBytesOutMulticast.CanCollapseExpand = false;
         this.mStatsBytesOutMulticast.CanDisposeFont = true;
         this.mStatsBytesOutMulticast.CanDrag = true;
         this.mStatsBytesOutMulticast.CanEdit = false;
         this.mStatsBytesOutMulticast.CanEditMultiSelect = false;
         this.mStatsBytesOutMulticast.CanResize = true;
         this.mStatsBytesOutMulticast.CanShowHide = true;
         this.mStatsBytesOutMulticast.CanSort = true;
         this.mStatsBytesOutMulticast.CheckBoxImage = null;
         this.mStatsBytesOutMulticast.CheckBoxImageCount = 5;
         this.mStatsBytesOutMulticast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesOutMulticast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutMulticast.CollapseExpandImage = null;
         this.mStatsBytesOutMulticast.CollapseExpandImageCount = 2;
         this.mStatsBytesOutMulticast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutMulticast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesOutMulticast.ColumnImage = null;
         this.mStatsBytesOutMulticast.ColumnImageCount = 1;
         this.mStatsBytesOutMulticast.ColumnImageCountEx = 1;
         this.mStatsBytesOutMulticast.ColumnImageEx = null;
         this.mStatsBytesOutMulticast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesOutMulticast.Custom = false;
         this.mStatsBytesOutMulticast.Disabled = false;
         this.mStatsBytesOutMulticast.HasCheckBox = false;
         this.mStatsBytesOutMulticast.HasMultiLineText = false;
         this.mStatsBytesOutMulticast.HasRadioButton = false;
         this.mStatsBytesOutMulticast.HdrColumnImageCount = 1;
         this.mStatsBytesOutMulticast.HdrImageIndex = 0;
         this.mStatsBytesOutMulticast.HeaderImage = null;
         this.mStatsBytesOutMulticast.Hidden = false;
         this.mStatsBytesOutMulticast.ImageOffset = 4;
         this.mStatsBytesOutMulticast.IntegralHeight = false;
         this.mStatsBytesOutMulticast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesOutMulticast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesOutMulticast.LinkLabel = false;
         this.mStatsBytesOutMulticast.RadioButtonImage = null;
         this.mStatsBytesOutMulticast.RadioButtonImageCount = 4;
         this.mStatsBytesOutMulticast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutMulticast.Selected = false;
         this.mStatsBytesOutMulticast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesOutMulticast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesOutMulticast, "mStatsBytesOutMulticast");
         this.mStatsBytesOutMulticast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesOutMulticast.TextEx = "";
         this.mStatsBytesOutMulticast.TextWrap = false;
         this.mStatsBytesOutMulticast.ToolTip = null;
         this.mStatsBytesOutMulticast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutMulticast.ValidateValue = false;
         this.mStatsBytesOutMulticast.WidthEx = 60;
         // 
         // mStatsBytesInUnicast
         // 
         this.mStatsBytesInUnicast.AllowDuplicateText = true;
         this.mStatsBytesInUnicast.AntiAliasedText = false;
         this.mStatsBytesInUnicast.CanCollapseExpand = false;
         this.mStatsBytesInUnicast.CanDisposeFont = true;
         this.mStatsBytesInUnicast.CanDrag = true;
         this.mStatsBytesInUnicast.CanEdit = false;
         this.mStatsBytesInUnicast.CanEditMultiSelect = false;
         this.mStatsBytesInUnicast.CanResize = true;
         this.mStatsBytesInUnicast.CanShowHide = true;
         this.mStatsBytesInUnicast.CanSort = true;
         this.mStatsBytesInUnicast.CheckBoxImage = null;
         this.mStatsBytesInUnicast.CheckBoxImageCount = 5;
         this.mStatsBytesInUnicast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesInUnicast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInUnicast.CollapseExpandImage = null;
         this.mStatsBytesInUnicast.CollapseExpandImageCount = 2;
         this.mStatsBytesInUnicast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInUnicast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesInUnicast.ColumnImage = null;
         this.mStatsBytesInUnicast.ColumnImageCount = 1;
         this.mStatsBytesInUnicast.ColumnImageCountEx = 1;
         this.mStatsBytesInUnicast.ColumnImageEx = null;
         this.mStatsBytesInUnicast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesInUnicast.Custom = false;
         this.mStatsBytesInUnicast.Disabled = false;
         this.mStatsBytesInUnicast.HasCheckBox = false;
         this.mStatsBytesInUnicast.HasMultiLineText = false;
         this.mStatsBytesInUnicast.HasRadioButton = false;
         this.mStatsBytesInUnicast.HdrColumnImageCount = 1;
         this.mStatsBytesInUnicast.HdrImageIndex = 0;
         this.mStatsBytesInUnicast.HeaderImage = null;
         this.mStatsBytesInUnicast.Hidden = false;
         this.mStatsBytesInUnicast.ImageOffset = 4;
         this.mStatsBytesInUnicast.IntegralHeight = false;
         this.mStatsBytesInUnicast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesInUnicast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesInUnicast.LinkLabel = false;
         this.mStatsBytesInUnicast.RadioButtonImage = null;
         this.mStatsBytesInUnicast.RadioButtonImageCount = 4;
         this.mStatsBytesInUnicast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInUnicast.Selected = false;
         this.mStatsBytesInUnicast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesInUnicast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesInUnicast, "mStatsBytesInUnicast");
         this.mStatsBytesInUnicast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesInUnicast.TextEx = "";
         this.mStatsBytesInUnicast.TextWrap = false;
         this.mStatsBytesInUnicast.ToolTip = null;
         this.mStatsBytesInUnicast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesInUnicast.ValidateValue = false;
         this.mStatsBytesInUnicast.WidthEx = 60;
         // 
         // mStatsBytesOutUnicast
         // 
         this.mStatsBytesOutUnicast.AllowDuplicateText = true;
         this.mStatsBytesOutUnicast.AntiAliasedText = false;
         this.mStatsBytesOutUnicast.CanCollapseExpand = false;
         this.mStatsBytesOutUnicast.CanDisposeFont = true;
         this.mStatsBytesOutUnicast.CanDrag = true;
         this.mStatsBytesOutUnicast.CanEdit = false;
         this.mStatsBytesOutUnicast.CanEditMultiSelect = false;
         this.mStatsBytesOutUnicast.CanResize = true;
         this.mStatsBytesOutUnicast.CanShowHide = true;
         this.mStatsBytesOutUnicast.CanSort = true;
         this.mStatsBytesOutUnicast.CheckBoxImage = null;
         this.mStatsBytesOutUnicast.CheckBoxImageCount = 5;
         this.mStatsBytesOutUnicast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsBytesOutUnicast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutUnicast.CollapseExpandImage = null;
         this.mStatsBytesOutUnicast.CollapseExpandImageCount = 2;
         this.mStatsBytesOutUnicast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutUnicast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsBytesOutUnicast.ColumnImage = null;
         this.mStatsBytesOutUnicast.ColumnImageCount = 1;
         this.mStatsBytesOutUnicast.ColumnImageCountEx = 1;
         this.mStatsBytesOutUnicast.ColumnImageEx = null;
         this.mStatsBytesOutUnicast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsBytesOutUnicast.Custom = false;
         this.mStatsBytesOutUnicast.Disabled = false;
         this.mStatsBytesOutUnicast.HasCheckBox = false;
         this.mStatsBytesOutUnicast.HasMultiLineText = false;
         this.mStatsBytesOutUnicast.HasRadioButton = false;
         this.mStatsBytesOutUnicast.HdrColumnImageCount = 1;
         this.mStatsBytesOutUnicast.HdrImageIndex = 0;
         this.mStatsBytesOutUnicast.HeaderImage = null;
         this.mStatsBytesOutUnicast.Hidden = false;
         this.mStatsBytesOutUnicast.ImageOffset = 4;
         this.mStatsBytesOutUnicast.IntegralHeight = false;
         this.mStatsBytesOutUnicast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsBytesOutUnicast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsBytesOutUnicast.LinkLabel = false;
         this.mStatsBytesOutUnicast.RadioButtonImage = null;
         this.mStatsBytesOutUnicast.RadioButtonImageCount = 4;
         this.mStatsBytesOutUnicast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutUnicast.Selected = false;
         this.mStatsBytesOutUnicast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsBytesOutUnicast.TagEx = null;
         resources.ApplyResources(this.mStatsBytesOutUnicast, "mStatsBytesOutUnicast");
         this.mStatsBytesOutUnicast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsBytesOutUnicast.TextEx = "";
         this.mStatsBytesOutUnicast.TextWrap = false;
         this.mStatsBytesOutUnicast.ToolTip = null;
         this.mStatsBytesOutUnicast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsBytesOutUnicast.ValidateValue = false;
         this.mStatsBytesOutUnicast.WidthEx = 60;
         // 
         // mStatsPacketsInBroadcast
         // 
         this.mStatsPacketsInBroadcast.AllowDuplicateText = true;
         this.mStatsPacketsInBroadcast.AntiAliasedText = false;
         this.mStatsPacketsInBroadcast.CanCollapseExpand = false;
         this.mStatsPacketsInBroadcast.CanDisposeFont = true;
         this.mStatsPacketsInBroadcast.CanDrag = true;
         this.mStatsPacketsInBroadcast.CanEdit = false;
         this.mStatsPacketsInBroadcast.CanEditMultiSelect = false;
         this.mStatsPacketsInBroadcast.CanResize = true;
         this.mStatsPacketsInBroadcast.CanShowHide = true;
         this.mStatsPacketsInBroadcast.CanSort = true;
         this.mStatsPacketsInBroadcast.CheckBoxImage = null;
         this.mStatsPacketsInBroadcast.CheckBoxImageCount = 5;
         this.mStatsPacketsInBroadcast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsInBroadcast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInBroadcast.CollapseExpandImage = null;
         this.mStatsPacketsInBroadcast.CollapseExpandImageCount = 2;
         this.mStatsPacketsInBroadcast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInBroadcast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsInBroadcast.ColumnImage = null;
         this.mStatsPacketsInBroadcast.ColumnImageCount = 1;
         this.mStatsPacketsInBroadcast.ColumnImageCountEx = 1;
         this.mStatsPacketsInBroadcast.ColumnImageEx = null;
         this.mStatsPacketsInBroadcast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsInBroadcast.Custom = false;
         this.mStatsPacketsInBroadcast.Disabled = false;
         this.mStatsPacketsInBroadcast.HasCheckBox = false;
         this.mStatsPacketsInBroadcast.HasMultiLineText = false;
         this.mStatsPacketsInBroadcast.HasRadioButton = false;
         this.mStatsPacketsInBroadcast.HdrColumnImageCount = 1;
         this.mStatsPacketsInBroadcast.HdrImageIndex = 0;
         this.mStatsPacketsInBroadcast.HeaderImage = null;
         this.mStatsPacketsInBroadcast.Hidden = false;
         this.mStatsPacketsInBroadcast.ImageOffset = 4;
         this.mStatsPacketsInBroadcast.IntegralHeight = false;
         this.mStatsPacketsInBroadcast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsInBroadcast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsInBroadcast.LinkLabel = false;
         this.mStatsPacketsInBroadcast.RadioButtonImage = null;
         this.mStatsPacketsInBroadcast.RadioButtonImageCount = 4;
         this.mStatsPacketsInBroadcast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInBroadcast.Selected = false;
         this.mStatsPacketsInBroadcast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsInBroadcast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsInBroadcast, "mStatsPacketsInBroadcast");
         this.mStatsPacketsInBroadcast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsInBroadcast.TextEx = "";
         this.mStatsPacketsInBroadcast.TextWrap = false;
         this.mStatsPacketsInBroadcast.ToolTip = null;
         this.mStatsPacketsInBroadcast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInBroadcast.ValidateValue = false;
         this.mStatsPacketsInBroadcast.WidthEx = 60;
         // 
         // mStatsPacketsOutBroadcast
         // 
         this.mStatsPacketsOutBroadcast.AllowDuplicateText = true;
         this.mStatsPacketsOutBroadcast.AntiAliasedText = false;
         this.mStatsPacketsOutBroadcast.CanCollapseExpand = false;
         this.mStatsPacketsOutBroadcast.CanDisposeFont = true;
         this.mStatsPacketsOutBroadcast.CanDrag = true;
         this.mStatsPacketsOutBroadcast.CanEdit = false;
         this.mStatsPacketsOutBroadcast.CanEditMultiSelect = false;
         this.mStatsPacketsOutBroadcast.CanResize = true;
         this.mStatsPacketsOutBroadcast.CanShowHide = true;
         this.mStatsPacketsOutBroadcast.CanSort = true;
         this.mStatsPacketsOutBroadcast.CheckBoxImage = null;
         this.mStatsPacketsOutBroadcast.CheckBoxImageCount = 5;
         this.mStatsPacketsOutBroadcast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsOutBroadcast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutBroadcast.CollapseExpandImage = null;
         this.mStatsPacketsOutBroadcast.CollapseExpandImageCount = 2;
         this.mStatsPacketsOutBroadcast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutBroadcast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsOutBroadcast.ColumnImage = null;
         this.mStatsPacketsOutBroadcast.ColumnImageCount = 1;
         this.mStatsPacketsOutBroadcast.ColumnImageCountEx = 1;
         this.mStatsPacketsOutBroadcast.ColumnImageEx = null;
         this.mStatsPacketsOutBroadcast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsOutBroadcast.Custom = false;
         this.mStatsPacketsOutBroadcast.Disabled = false;
         this.mStatsPacketsOutBroadcast.HasCheckBox = false;
         this.mStatsPacketsOutBroadcast.HasMultiLineText = false;
         this.mStatsPacketsOutBroadcast.HasRadioButton = false;
         this.mStatsPacketsOutBroadcast.HdrColumnImageCount = 1;
         this.mStatsPacketsOutBroadcast.HdrImageIndex = 0;
         this.mStatsPacketsOutBroadcast.HeaderImage = null;
         this.mStatsPacketsOutBroadcast.Hidden = false;
         this.mStatsPacketsOutBroadcast.ImageOffset = 4;
         this.mStatsPacketsOutBroadcast.IntegralHeight = false;
         this.mStatsPacketsOutBroadcast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsOutBroadcast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsOutBroadcast.LinkLabel = false;
         this.mStatsPacketsOutBroadcast.RadioButtonImage = null;
         this.mStatsPacketsOutBroadcast.RadioButtonImageCount = 4;
         this.mStatsPacketsOutBroadcast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutBroadcast.Selected = false;
         this.mStatsPacketsOutBroadcast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsOutBroadcast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsOutBroadcast, "mStatsPacketsOutBroadcast");
         this.mStatsPacketsOutBroadcast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsOutBroadcast.TextEx = "";
         this.mStatsPacketsOutBroadcast.TextWrap = false;
         this.mStatsPacketsOutBroadcast.ToolTip = null;
         this.mStatsPacketsOutBroadcast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutBroadcast.ValidateValue = false;
         this.mStatsPacketsOutBroadcast.WidthEx = 60;
         // 
         // mStatsPacketsInMulticast
         // 
         this.mStatsPacketsInMulticast.AllowDuplicateText = true;
         this.mStatsPacketsInMulticast.AntiAliasedText = false;
         this.mStatsPacketsInMulticast.CanCollapseExpand = false;
         this.mStatsPacketsInMulticast.CanDisposeFont = true;
         this.mStatsPacketsInMulticast.CanDrag = true;
         this.mStatsPacketsInMulticast.CanEdit = false;
         this.mStatsPacketsInMulticast.CanEditMultiSelect = false;
         this.mStatsPacketsInMulticast.CanResize = true;
         this.mStatsPacketsInMulticast.CanShowHide = true;
         this.mStatsPacketsInMulticast.CanSort = true;
         this.mStatsPacketsInMulticast.CheckBoxImage = null;
         this.mStatsPacketsInMulticast.CheckBoxImageCount = 5;
         this.mStatsPacketsInMulticast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsInMulticast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInMulticast.CollapseExpandImage = null;
         this.mStatsPacketsInMulticast.CollapseExpandImageCount = 2;
         this.mStatsPacketsInMulticast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInMulticast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsInMulticast.ColumnImage = null;
         this.mStatsPacketsInMulticast.ColumnImageCount = 1;
         this.mStatsPacketsInMulticast.ColumnImageCountEx = 1;
         this.mStatsPacketsInMulticast.ColumnImageEx = null;
         this.mStatsPacketsInMulticast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsInMulticast.Custom = false;
         this.mStatsPacketsInMulticast.Disabled = false;
         this.mStatsPacketsInMulticast.HasCheckBox = false;
         this.mStatsPacketsInMulticast.HasMultiLineText = false;
         this.mStatsPacketsInMulticast.HasRadioButton = false;
         this.mStatsPacketsInMulticast.HdrColumnImageCount = 1;
         this.mStatsPacketsInMulticast.HdrImageIndex = 0;
         this.mStatsPacketsInMulticast.HeaderImage = null;
         this.mStatsPacketsInMulticast.Hidden = false;
         this.mStatsPacketsInMulticast.ImageOffset = 4;
         this.mStatsPacketsInMulticast.IntegralHeight = false;
         this.mStatsPacketsInMulticast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsInMulticast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsInMulticast.LinkLabel = false;
         this.mStatsPacketsInMulticast.RadioButtonImage = null;
         this.mStatsPacketsInMulticast.RadioButtonImageCount = 4;
         this.mStatsPacketsInMulticast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInMulticast.Selected = false;
         this.mStatsPacketsInMulticast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsInMulticast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsInMulticast, "mStatsPacketsInMulticast");
         this.mStatsPacketsInMulticast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsInMulticast.TextEx = "";
         this.mStatsPacketsInMulticast.TextWrap = false;
         this.mStatsPacketsInMulticast.ToolTip = null;
         this.mStatsPacketsInMulticast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInMulticast.ValidateValue = false;
         this.mStatsPacketsInMulticast.WidthEx = 60;
         // 
         // mStatsPacketsOutMulticast
         // 
         this.mStatsPacketsOutMulticast.AllowDuplicateText = true;
         this.mStatsPacketsOutMulticast.AntiAliasedText = false;
         this.mStatsPacketsOutMulticast.CanCollapseExpand = false;
         this.mStatsPacketsOutMulticast.CanDisposeFont = true;
         this.mStatsPacketsOutMulticast.CanDrag = true;
         this.mStatsPacketsOutMulticast.CanEdit = false;
         this.mStatsPacketsOutMulticast.CanEditMultiSelect = false;
         this.mStatsPacketsOutMulticast.CanResize = true;
         this.mStatsPacketsOutMulticast.CanShowHide = true;
         this.mStatsPacketsOutMulticast.CanSort = true;
         this.mStatsPacketsOutMulticast.CheckBoxImage = null;
         this.mStatsPacketsOutMulticast.CheckBoxImageCount = 5;
         this.mStatsPacketsOutMulticast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsOutMulticast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutMulticast.CollapseExpandImage = null;
         this.mStatsPacketsOutMulticast.CollapseExpandImageCount = 2;
         this.mStatsPacketsOutMulticast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutMulticast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsOutMulticast.ColumnImage = null;
         this.mStatsPacketsOutMulticast.ColumnImageCount = 1;
         this.mStatsPacketsOutMulticast.ColumnImageCountEx = 1;
         this.mStatsPacketsOutMulticast.ColumnImageEx = null;
         this.mStatsPacketsOutMulticast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsOutMulticast.Custom = false;
         this.mStatsPacketsOutMulticast.Disabled = false;
         this.mStatsPacketsOutMulticast.HasCheckBox = false;
         this.mStatsPacketsOutMulticast.HasMultiLineText = false;
         this.mStatsPacketsOutMulticast.HasRadioButton = false;
         this.mStatsPacketsOutMulticast.HdrColumnImageCount = 1;
         this.mStatsPacketsOutMulticast.HdrImageIndex = 0;
         this.mStatsPacketsOutMulticast.HeaderImage = null;
         this.mStatsPacketsOutMulticast.Hidden = false;
         this.mStatsPacketsOutMulticast.ImageOffset = 4;
         this.mStatsPacketsOutMulticast.IntegralHeight = false;
         this.mStatsPacketsOutMulticast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsOutMulticast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsOutMulticast.LinkLabel = false;
         this.mStatsPacketsOutMulticast.RadioButtonImage = null;
         this.mStatsPacketsOutMulticast.RadioButtonImageCount = 4;
         this.mStatsPacketsOutMulticast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutMulticast.Selected = false;
         this.mStatsPacketsOutMulticast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsOutMulticast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsOutMulticast, "mStatsPacketsOutMulticast");
         this.mStatsPacketsOutMulticast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsOutMulticast.TextEx = "";
         this.mStatsPacketsOutMulticast.TextWrap = false;
         this.mStatsPacketsOutMulticast.ToolTip = null;
         this.mStatsPacketsOutMulticast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutMulticast.ValidateValue = false;
         this.mStatsPacketsOutMulticast.WidthEx = 60;
         // 
         // mStatsPacketsInUnicast
         // 
         this.mStatsPacketsInUnicast.AllowDuplicateText = true;
         this.mStatsPacketsInUnicast.AntiAliasedText = false;
         this.mStatsPacketsInUnicast.CanCollapseExpand = false;
         this.mStatsPacketsInUnicast.CanDisposeFont = true;
         this.mStatsPacketsInUnicast.CanDrag = true;
         this.mStatsPacketsInUnicast.CanEdit = false;
         this.mStatsPacketsInUnicast.CanEditMultiSelect = false;
         this.mStatsPacketsInUnicast.CanResize = true;
         this.mStatsPacketsInUnicast.CanShowHide = true;
         this.mStatsPacketsInUnicast.CanSort = true;
         this.mStatsPacketsInUnicast.CheckBoxImage = null;
         this.mStatsPacketsInUnicast.CheckBoxImageCount = 5;
         this.mStatsPacketsInUnicast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsInUnicast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInUnicast.CollapseExpandImage = null;
         this.mStatsPacketsInUnicast.CollapseExpandImageCount = 2;
         this.mStatsPacketsInUnicast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInUnicast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsInUnicast.ColumnImage = null;
         this.mStatsPacketsInUnicast.ColumnImageCount = 1;
         this.mStatsPacketsInUnicast.ColumnImageCountEx = 1;
         this.mStatsPacketsInUnicast.ColumnImageEx = null;
         this.mStatsPacketsInUnicast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsInUnicast.Custom = false;
         this.mStatsPacketsInUnicast.Disabled = false;
         this.mStatsPacketsInUnicast.HasCheckBox = false;
         this.mStatsPacketsInUnicast.HasMultiLineText = false;
         this.mStatsPacketsInUnicast.HasRadioButton = false;
         this.mStatsPacketsInUnicast.HdrColumnImageCount = 1;
         this.mStatsPacketsInUnicast.HdrImageIndex = 0;
         this.mStatsPacketsInUnicast.HeaderImage = null;
         this.mStatsPacketsInUnicast.Hidden = false;
         this.mStatsPacketsInUnicast.ImageOffset = 4;
         this.mStatsPacketsInUnicast.IntegralHeight = false;
         this.mStatsPacketsInUnicast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsInUnicast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsInUnicast.LinkLabel = false;
         this.mStatsPacketsInUnicast.RadioButtonImage = null;
         this.mStatsPacketsInUnicast.RadioButtonImageCount = 4;
         this.mStatsPacketsInUnicast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInUnicast.Selected = false;
         this.mStatsPacketsInUnicast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsInUnicast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsInUnicast, "mStatsPacketsInUnicast");
         this.mStatsPacketsInUnicast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsInUnicast.TextEx = "";
         this.mStatsPacketsInUnicast.TextWrap = false;
         this.mStatsPacketsInUnicast.ToolTip = null;
         this.mStatsPacketsInUnicast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInUnicast.ValidateValue = false;
         this.mStatsPacketsInUnicast.WidthEx = 60;
         // 
         // mStatsPacketsOutUnicast
         // 
         this.mStatsPacketsOutUnicast.AllowDuplicateText = true;
         this.mStatsPacketsOutUnicast.AntiAliasedText = false;
         this.mStatsPacketsOutUnicast.CanCollapseExpand = false;
         this.mStatsPacketsOutUnicast.CanDisposeFont = true;
         this.mStatsPacketsOutUnicast.CanDrag = true;
         this.mStatsPacketsOutUnicast.CanEdit = false;
         this.mStatsPacketsOutUnicast.CanEditMultiSelect = false;
         this.mStatsPacketsOutUnicast.CanResize = true;
         this.mStatsPacketsOutUnicast.CanShowHide = true;
         this.mStatsPacketsOutUnicast.CanSort = true;
         this.mStatsPacketsOutUnicast.CheckBoxImage = null;
         this.mStatsPacketsOutUnicast.CheckBoxImageCount = 5;
         this.mStatsPacketsOutUnicast.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsOutUnicast.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutUnicast.CollapseExpandImage = null;
         this.mStatsPacketsOutUnicast.CollapseExpandImageCount = 2;
         this.mStatsPacketsOutUnicast.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutUnicast.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsOutUnicast.ColumnImage = null;
         this.mStatsPacketsOutUnicast.ColumnImageCount = 1;
         this.mStatsPacketsOutUnicast.ColumnImageCountEx = 1;
         this.mStatsPacketsOutUnicast.ColumnImageEx = null;
         this.mStatsPacketsOutUnicast.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsOutUnicast.Custom = false;
         this.mStatsPacketsOutUnicast.Disabled = false;
         this.mStatsPacketsOutUnicast.HasCheckBox = false;
         this.mStatsPacketsOutUnicast.HasMultiLineText = false;
         this.mStatsPacketsOutUnicast.HasRadioButton = false;
         this.mStatsPacketsOutUnicast.HdrColumnImageCount = 1;
         this.mStatsPacketsOutUnicast.HdrImageIndex = 0;
         this.mStatsPacketsOutUnicast.HeaderImage = null;
         this.mStatsPacketsOutUnicast.Hidden = false;
         this.mStatsPacketsOutUnicast.ImageOffset = 4;
         this.mStatsPacketsOutUnicast.IntegralHeight = false;
         this.mStatsPacketsOutUnicast.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsOutUnicast.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsOutUnicast.LinkLabel = false;
         this.mStatsPacketsOutUnicast.RadioButtonImage = null;
         this.mStatsPacketsOutUnicast.RadioButtonImageCount = 4;
         this.mStatsPacketsOutUnicast.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutUnicast.Selected = false;
         this.mStatsPacketsOutUnicast.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsOutUnicast.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsOutUnicast, "mStatsPacketsOutUnicast");
         this.mStatsPacketsOutUnicast.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsOutUnicast.TextEx = "";
         this.mStatsPacketsOutUnicast.TextWrap = false;
         this.mStatsPacketsOutUnicast.ToolTip = null;
         this.mStatsPacketsOutUnicast.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutUnicast.ValidateValue = false;
         this.mStatsPacketsOutUnicast.WidthEx = 60;
         // 
         // mStatsPacketsInDropped
         // 
         this.mStatsPacketsInDropped.AllowDuplicateText = true;
         this.mStatsPacketsInDropped.AntiAliasedText = false;
         this.mStatsPacketsInDropped.CanCollapseExpand = false;
         this.mStatsPacketsInDropped.CanDisposeFont = true;
         this.mStatsPacketsInDropped.CanDrag = true;
         this.mStatsPacketsInDropped.CanEdit = false;
         this.mStatsPacketsInDropped.CanEditMultiSelect = false;
         this.mStatsPacketsInDropped.CanResize = true;
         this.mStatsPacketsInDropped.CanShowHide = true;
         this.mStatsPacketsInDropped.CanSort = true;
         this.mStatsPacketsInDropped.CheckBoxImage = null;
         this.mStatsPacketsInDropped.CheckBoxImageCount = 5;
         this.mStatsPacketsInDropped.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsInDropped.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInDropped.CollapseExpandImage = null;
         this.mStatsPacketsInDropped.CollapseExpandImageCount = 2;
         this.mStatsPacketsInDropped.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInDropped.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsInDropped.ColumnImage = null;
         this.mStatsPacketsInDropped.ColumnImageCount = 1;
         this.mStatsPacketsInDropped.ColumnImageCountEx = 1;
         this.mStatsPacketsInDropped.ColumnImageEx = null;
         this.mStatsPacketsInDropped.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsInDropped.Custom = false;
         this.mStatsPacketsInDropped.Disabled = false;
         this.mStatsPacketsInDropped.HasCheckBox = false;
         this.mStatsPacketsInDropped.HasMultiLineText = false;
         this.mStatsPacketsInDropped.HasRadioButton = false;
         this.mStatsPacketsInDropped.HdrColumnImageCount = 1;
         this.mStatsPacketsInDropped.HdrImageIndex = 0;
         this.mStatsPacketsInDropped.HeaderImage = null;
         this.mStatsPacketsInDropped.Hidden = false;
         this.mStatsPacketsInDropped.ImageOffset = 4;
         this.mStatsPacketsInDropped.IntegralHeight = false;
         this.mStatsPacketsInDropped.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsInDropped.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsInDropped.LinkLabel = false;
         this.mStatsPacketsInDropped.RadioButtonImage = null;
         this.mStatsPacketsInDropped.RadioButtonImageCount = 4;
         this.mStatsPacketsInDropped.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInDropped.Selected = false;
         this.mStatsPacketsInDropped.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsInDropped.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsInDropped, "mStatsPacketsInDropped");
         this.mStatsPacketsInDropped.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsInDropped.TextEx = "";
         this.mStatsPacketsInDropped.TextWrap = false;
         this.mStatsPacketsInDropped.ToolTip = null;
         this.mStatsPacketsInDropped.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInDropped.ValidateValue = false;
         this.mStatsPacketsInDropped.WidthEx = 60;
         // 
         // mStatsPacketsOutDropped
         // 
         this.mStatsPacketsOutDropped.AllowDuplicateText = true;
         this.mStatsPacketsOutDropped.AntiAliasedText = false;
         this.mStatsPacketsOutDropped.CanCollapseExpand = false;
         this.mStatsPacketsOutDropped.CanDisposeFont = true;
         this.mStatsPacketsOutDropped.CanDrag = true;
         this.mStatsPacketsOutDropped.CanEdit = false;
         this.mStatsPacketsOutDropped.CanEditMultiSelect = false;
         this.mStatsPacketsOutDropped.CanResize = true;
         this.mStatsPacketsOutDropped.CanShowHide = true;
         this.mStatsPacketsOutDropped.CanSort = true;
         this.mStatsPacketsOutDropped.CheckBoxImage = null;
         this.mStatsPacketsOutDropped.CheckBoxImageCount = 5;
         this.mStatsPacketsOutDropped.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsOutDropped.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutDropped.CollapseExpandImage = null;
         this.mStatsPacketsOutDropped.CollapseExpandImageCount = 2;
         this.mStatsPacketsOutDropped.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutDropped.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsOutDropped.ColumnImage = null;
         this.mStatsPacketsOutDropped.ColumnImageCount = 1;
         this.mStatsPacketsOutDropped.ColumnImageCountEx = 1;
         this.mStatsPacketsOutDropped.ColumnImageEx = null;
         this.mStatsPacketsOutDropped.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsOutDropped.Custom = false;
         this.mStatsPacketsOutDropped.Disabled = false;
         this.mStatsPacketsOutDropped.HasCheckBox = false;
         this.mStatsPacketsOutDropped.HasMultiLineText = false;
         this.mStatsPacketsOutDropped.HasRadioButton = false;
         this.mStatsPacketsOutDropped.HdrColumnImageCount = 1;
         this.mStatsPacketsOutDropped.HdrImageIndex = 0;
         this.mStatsPacketsOutDropped.HeaderImage = null;
         this.mStatsPacketsOutDropped.Hidden = false;
         this.mStatsPacketsOutDropped.ImageOffset = 4;
         this.mStatsPacketsOutDropped.IntegralHeight = false;
         this.mStatsPacketsOutDropped.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsOutDropped.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsOutDropped.LinkLabel = false;
         this.mStatsPacketsOutDropped.RadioButtonImage = null;
         this.mStatsPacketsOutDropped.RadioButtonImageCount = 4;
         this.mStatsPacketsOutDropped.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutDropped.Selected = false;
         this.mStatsPacketsOutDropped.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsOutDropped.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsOutDropped, "mStatsPacketsOutDropped");
         this.mStatsPacketsOutDropped.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsOutDropped.TextEx = "";
         this.mStatsPacketsOutDropped.TextWrap = false;
         this.mStatsPacketsOutDropped.ToolTip = null;
         this.mStatsPacketsOutDropped.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutDropped.ValidateValue = false;
         this.mStatsPacketsOutDropped.WidthEx = 60;
         // 
         // mStatsPacketsInException
         // 
         this.mStatsPacketsInException.AllowDuplicateText = true;
         this.mStatsPacketsInException.AntiAliasedText = false;
         this.mStatsPacketsInException.CanCollapseExpand = false;
         this.mStatsPacketsInException.CanDisposeFont = true;
         this.mStatsPacketsInException.CanDrag = true;
         this.mStatsPacketsInException.CanEdit = false;
         this.mStatsPacketsInException.CanEditMultiSelect = false;
         this.mStatsPacketsInException.CanResize = true;
         this.mStatsPacketsInException.CanShowHide = true;
         this.mStatsPacketsInException.CanSort = true;
         this.mStatsPacketsInException.CheckBoxImage = null;
         this.mStatsPacketsInException.CheckBoxImageCount = 5;
         this.mStatsPacketsInException.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsInException.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInException.CollapseExpandImage = null;
         this.mStatsPacketsInException.CollapseExpandImageCount = 2;
         this.mStatsPacketsInException.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInException.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsInException.ColumnImage = null;
         this.mStatsPacketsInException.ColumnImageCount = 1;
         this.mStatsPacketsInException.ColumnImageCountEx = 1;
         this.mStatsPacketsInException.ColumnImageEx = null;
         this.mStatsPacketsInException.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsInException.Custom = false;
         this.mStatsPacketsInException.Disabled = false;
         this.mStatsPacketsInException.HasCheckBox = false;
         this.mStatsPacketsInException.HasMultiLineText = false;
         this.mStatsPacketsInException.HasRadioButton = false;
         this.mStatsPacketsInException.HdrColumnImageCount = 1;
         this.mStatsPacketsInException.HdrImageIndex = 0;
         this.mStatsPacketsInException.HeaderImage = null;
         this.mStatsPacketsInException.Hidden = false;
         this.mStatsPacketsInException.ImageOffset = 4;
         this.mStatsPacketsInException.IntegralHeight = false;
         this.mStatsPacketsInException.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsInException.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsInException.LinkLabel = false;
         this.mStatsPacketsInException.RadioButtonImage = null;
         this.mStatsPacketsInException.RadioButtonImageCount = 4;
         this.mStatsPacketsInException.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInException.Selected = false;
         this.mStatsPacketsInException.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsInException.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsInException, "mStatsPacketsInException");
         this.mStatsPacketsInException.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsInException.TextEx = "";
         this.mStatsPacketsInException.TextWrap = false;
         this.mStatsPacketsInException.ToolTip = null;
         this.mStatsPacketsInException.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsInException.ValidateValue = false;
         this.mStatsPacketsInException.WidthEx = 60;
         // 
         // mStatsPacketsOutException
         // 
         this.mStatsPacketsOutException.AllowDuplicateText = true;
         this.mStatsPacketsOutException.AntiAliasedText = false;
         this.mStatsPacketsOutException.CanCollapseExpand = false;
         this.mStatsPacketsOutException.CanDisposeFont = true;
         this.mStatsPacketsOutException.CanDrag = true;
         this.mStatsPacketsOutException.CanEdit = false;
         this.mStatsPacketsOutException.CanEditMultiSelect = false;
         this.mStatsPacketsOutException.CanResize = true;
         this.mStatsPacketsOutException.CanShowHide = true;
         this.mStatsPacketsOutException.CanSort = true;
         this.mStatsPacketsOutException.CheckBoxImage = null;
         this.mStatsPacketsOutException.CheckBoxImageCount = 5;
         this.mStatsPacketsOutException.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.mStatsPacketsOutException.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutException.CollapseExpandImage = null;
         this.mStatsPacketsOutException.CollapseExpandImageCount = 2;
         this.mStatsPacketsOutException.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutException.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatsPacketsOutException.ColumnImage = null;
         this.mStatsPacketsOutException.ColumnImageCount = 1;
         this.mStatsPacketsOutException.ColumnImageCountEx = 1;
         this.mStatsPacketsOutException.ColumnImageEx = null;
         this.mStatsPacketsOutException.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mStatsPacketsOutException.Custom = false;
         this.mStatsPacketsOutException.Disabled = false;
         this.mStatsPacketsOutException.HasCheckBox = false;
         this.mStatsPacketsOutException.HasMultiLineText = false;
         this.mStatsPacketsOutException.HasRadioButton = false;
         this.mStatsPacketsOutException.HdrColumnImageCount = 1;
         this.mStatsPacketsOutException.HdrImageIndex = 0;
         this.mStatsPacketsOutException.HeaderImage = null;
         this.mStatsPacketsOutException.Hidden = false;
         this.mStatsPacketsOutException.ImageOffset = 4;
         this.mStatsPacketsOutException.IntegralHeight = false;
         this.mStatsPacketsOutException.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatsPacketsOutException.LinkColor = System.Drawing.Color.Blue;
         this.mStatsPacketsOutException.LinkLabel = false;
         this.mStatsPacketsOutException.RadioButtonImage = null;
         this.mStatsPacketsOutException.RadioButtonImageCount = 4;
         this.mStatsPacketsOutException.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutException.Selected = false;
         this.mStatsPacketsOutException.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatsPacketsOutException.TagEx = null;
         resources.ApplyResources(this.mStatsPacketsOutException, "mStatsPacketsOutException");
         this.mStatsPacketsOutException.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStatsPacketsOutException.TextEx = "";
         this.mStatsPacketsOutException.TextWrap = false;
         this.mStatsPacketsOutException.ToolTip = null;
         this.mStatsPacketsOutException.TransparentColor = System.Drawing.Color.Empty;
         this.mStatsPacketsOutException.ValidateValue = false;
         this.mStatsPacketsOutException.WidthEx = 60;
         // 
         // PortsView
         // 
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mPortListViewex);
         resources.ApplyResources(this, "$this");
         this.Name = "PortsView";
         this.ResumeLayout(false);
      }
   }
}
