/*
 * Shows the details of one task or one event in a scrolling pane under a header label with a close
 * button. ShowTask and ShowEvent each start by calling RemoveDetails, then fill their header rows,
 * record the item as active and raise NavigateEvent. The related-events section loads lazily:
 * opening it for the first time places a loading placeholder and starts a RelatedEventShowProcess.
 * That process creates a server-side event collector filtered by chain id, reads one page from it
 * and hands the result to DisplayRelatedEvents. The public DisplayErrorStack fills the error stack
 * section, and clicked links are looked up by the managed object key in their LinkData before
 * navigating through Globals.TheApp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using Vmomi.Event;
using Vmomi;
using VmomiSupport;
using QuabeVia.Utils;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient
{
    using VpxClient.RAS;

    /// <summary>
    /// The pane is hosted as a framework component. The host gives it a context and an owner
    /// through the VimContext and Owner properties, and Content returns the control itself.
    /// </summary>
    public class DetailsTaskView : UserControl, ManagedVimComponent, VimComponent
    {
        #region Fields

        /// <summary>
        /// Set by the host and only stored and returned here.
        /// </summary>
        protected EvteTo.Vim.Ui.Framework.VimComponent mOwner;

        private LinkLabelEx _lnkAssistance;
        private TableLayoutPanel _pnlDescription;
        private TableLayoutPanel _pnlRelatedEvents;
        private Label _staticTaskName;
        private FlowLayoutPanel _pnlTaskHeader;
        private Label _lblTaskName;
        private Label _staticTaskTarget;
        private LinkLabelEx _lblTaskTarget;
        private Label _staticTaskInitiatedBy;
        private Label _lblTaskInitiatedBy;
        private Label _staticTaskStatus;
        private DockLabel _lblTaskStatus;
        private FlowLayoutPanel _pnlEventHeader;
        private Label _staticEventType;
        private Label _lblEventType;
        private Label _staticEventTarget;
        private LinkLabelEx _lblEventTarget;
        private Label _staticEventUser;
        private Label _lblEventUser;
        private Label _staticEventTime;
        private Label _lblEventTime;
        private Label _lblEventTask;
        private Label _staticEventTask;
        private TableLayoutPanel _staticFrame;
        private TableLayoutPanel _pnlErrorStack;
        private HeaderLabel m_headerLabel;
        private Panel _staticScroll;
        /// <summary>
        /// Its Service supplies managed objects, event descriptions, inventory checks and the event
        /// manager. RelatedEventShowProcess reads this field directly through its view reference.
        /// </summary>
        protected VimContext mVimContext;
        /// <summary>
        /// At most one of _activeEvent and _activeTask is non-null. ShowTask and ShowEvent each set
        /// one and clear the other, and RemoveDetails clears both.
        /// </summary>
        private Event _activeEvent;
        private TaskInfo _activeTask;
        /// <summary>
        /// Passed to the description formatter for each event row. It changes only through the Path
        /// property.
        /// </summary>
        private ManagedObject _activePath;
        private Label _lblErrorStack;
        private TableLayoutPanel _pnlTaskName;
        private TableLayoutPanel _pnlTaskInitiatedBy;
        private TableLayoutPanel _pnlTaskTarget;
        private TableLayoutPanel _pnlTaskStatus;
        private TableLayoutPanel _pnlEventUser;
        private TableLayoutPanel _pnlEventType;
        private TableLayoutPanel _pnlEventTime;
        private TableLayoutPanel _pnlEventTarget;
        private TableLayoutPanel _pnlEventTask;
        private TableLayoutPanel _pnlTaskDetails;
        private Label _lblRelatedEvents;
        private TableLayoutPanel _pnlDescSection;
        private Label _lblDescription;
        private TableLayoutPanel _pnlRESection;
        private LinkLabelEx _lnkREVisible;
        private TableLayoutPanel _pnlESSection;
        private LinkLabelEx _lnkESVisible;
        private Label _lnkLongDesc;
        private DetailsTaskViewController _rasController;
        /// <summary>
        /// Loaded once in the constructor and shared by the icon of every error stack row.
        /// </summary>
        private Image _errorStackIcon;
        private RelatedEventShowProcess _activeShowRelatedEvents;

        public delegate void NavigateHandler();
        /// <summary>
        /// Raised at the end of ShowTask and ShowEvent, after the new item is shown and recorded as
        /// active. It is not raised by RemoveDetails or when a null task or event is passed.
        /// </summary>
        public event NavigateHandler NavigateEvent;

        #endregion

        #region Designer

        /// <summary>
        /// Builds the control tree, reading sizes, texts and layout settings from the resource file
        /// through ApplyResources. _staticScroll holds _staticFrame, whose column 0 stacks the task
        /// details (row 0), event header (1), description (2), error stack (3) and related events
        /// (4). The assistance link sits in column 1 and spans two rows. Both headers send Resize
        /// to OnHeaderResize, and both target links send LinkClicked to OnLinkClicked. Layout is
        /// suspended on every panel while children are added and resumed at the end, with the
        /// control itself resumed last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DetailsTaskView));
            _lnkAssistance = new LinkLabelEx();
            _pnlDescription = new TableLayoutPanel();
            _pnlRelatedEvents = new TableLayoutPanel();
            _staticTaskName = new Label();
            _pnlTaskHeader = new FlowLayoutPanel();
            _pnlTaskName = new TableLayoutPanel();
            _lblTaskName = new Label();
            _pnlTaskTarget = new TableLayoutPanel();
            _staticTaskTarget = new Label();
            _lblTaskTarget = new LinkLabelEx();
            _pnlTaskInitiatedBy = new TableLayoutPanel();
            _staticTaskInitiatedBy = new Label();
            _lblTaskInitiatedBy = new Label();
            _pnlTaskStatus = new TableLayoutPanel();
            _staticTaskStatus = new Label();
            _lblTaskStatus = new DockLabel();
            _pnlEventHeader = new FlowLayoutPanel();
            _pnlEventType = new TableLayoutPanel();
            _lblEventType = new Label();
            _staticEventType = new Label();
            _pnlEventUser = new TableLayoutPanel();
            _lblEventUser = new Label();
            _staticEventUser = new Label();
            _pnlEventTime = new TableLayoutPanel();
            _lblEventTime = new Label();
            _staticEventTime = new Label();
            _pnlEventTask = new TableLayoutPanel();
            _lblEventTask = new Label();
            _staticEventTask = new Label();
            _pnlEventTarget = new TableLayoutPanel();
            _lblEventTarget = new LinkLabelEx();
            _staticEventTarget = new Label();
            _staticFrame = new TableLayoutPanel();
            _pnlESSection = new TableLayoutPanel();
            _lnkESVisible = new LinkLabelEx();
            _lblErrorStack = new Label();
            _pnlErrorStack = new TableLayoutPanel();
            _pnlRESection = new TableLayoutPanel();
            _lnkREVisible = new LinkLabelEx();
            _lblRelatedEvents = new Label();
            _pnlDescSection = new TableLayoutPanel();
            _lblDescription = new Label();
            _lnkLongDesc = new Label();
            _pnlTaskDetails = new TableLayoutPanel();
            _staticScroll = new Panel();
            m_headerLabel = new HeaderLabel();
            _pnlTaskHeader.SuspendLayout();
            _pnlTaskName.SuspendLayout();
            _pnlTaskTarget.SuspendLayout();
            _pnlTaskInitiatedBy.SuspendLayout();
            _pnlTaskStatus.SuspendLayout();
            _pnlEventHeader.SuspendLayout();
            _pnlEventType.SuspendLayout();
            _pnlEventUser.SuspendLayout();
            _pnlEventTime.SuspendLayout();
            _pnlEventTask.SuspendLayout();
            _pnlEventTarget.SuspendLayout();
            _staticFrame.SuspendLayout();
            _pnlESSection.SuspendLayout();
            _pnlRESection.SuspendLayout();
            _pnlDescSection.SuspendLayout();
            _pnlTaskDetails.SuspendLayout();
            _staticScroll.SuspendLayout();
            SuspendLayout();
            //
            // _lnkAssistance
            //
            resources.ApplyResources(_lnkAssistance, "_lnkAssistance");
            _lnkAssistance.Name = "_lnkAssistance";
            _staticFrame.SetRowSpan(_lnkAssistance, 2);
            _lnkAssistance.TabStop = true;
            _lnkAssistance.VisibleChanged += new EventHandler(_lnkAssistance_VisibleChanged);
            //
            // _pnlDescription
            //
            resources.ApplyResources(_pnlDescription, "_pnlDescription");
            _pnlDescSection.SetColumnSpan(_pnlDescription, 2);
            _pnlDescription.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            _pnlDescription.Name = "_pnlDescription";
            //
            // _pnlRelatedEvents
            //
            resources.ApplyResources(_pnlRelatedEvents, "_pnlRelatedEvents");
            _pnlRESection.SetColumnSpan(_pnlRelatedEvents, 2);
            _pnlRelatedEvents.Name = "_pnlRelatedEvents";
            //
            // _staticTaskName
            //
            resources.ApplyResources(_staticTaskName, "_staticTaskName");
            _staticTaskName.Name = "_staticTaskName";
            //
            // _pnlTaskHeader
            //
            resources.ApplyResources(_pnlTaskHeader, "_pnlTaskHeader");
            _pnlTaskHeader.Controls.Add(_pnlTaskName);
            _pnlTaskHeader.Controls.Add(_pnlTaskTarget);
            _pnlTaskHeader.Controls.Add(_pnlTaskInitiatedBy);
            _pnlTaskHeader.Name = "_pnlTaskHeader";
            _pnlTaskHeader.Resize += new EventHandler(OnHeaderResize);
            //
            // _pnlTaskName
            //
            resources.ApplyResources(_pnlTaskName, "_pnlTaskName");
            _pnlTaskName.Controls.Add(_staticTaskName, 0, 0);
            _pnlTaskName.Controls.Add(_lblTaskName, 1, 0);
            _pnlTaskName.Name = "_pnlTaskName";
            //
            // _lblTaskName
            //
            resources.ApplyResources(_lblTaskName, "_lblTaskName");
            _lblTaskName.Name = "_lblTaskName";
            //
            // _pnlTaskTarget
            //
            resources.ApplyResources(_pnlTaskTarget, "_pnlTaskTarget");
            _pnlTaskTarget.Controls.Add(_staticTaskTarget, 0, 0);
            _pnlTaskTarget.Controls.Add(_lblTaskTarget, 1, 0);
            _pnlTaskTarget.Name = "_pnlTaskTarget";
            //
            // _staticTaskTarget
            //
            resources.ApplyResources(_staticTaskTarget, "_staticTaskTarget");
            _staticTaskTarget.Name = "_staticTaskTarget";
            //
            // _lblTaskTarget
            //
            resources.ApplyResources(_lblTaskTarget, "_lblTaskTarget");
            _lblTaskTarget.Name = "_lblTaskTarget";
            _lblTaskTarget.TabStop = true;
            _lblTaskTarget.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
            //
            // _pnlTaskInitiatedBy
            //
            resources.ApplyResources(_pnlTaskInitiatedBy, "_pnlTaskInitiatedBy");
            _pnlTaskInitiatedBy.Controls.Add(_staticTaskInitiatedBy, 0, 0);
            _pnlTaskInitiatedBy.Controls.Add(_lblTaskInitiatedBy, 1, 0);
            _pnlTaskInitiatedBy.Name = "_pnlTaskInitiatedBy";
            //
            // _staticTaskInitiatedBy
            //
            resources.ApplyResources(_staticTaskInitiatedBy, "_staticTaskInitiatedBy");
            _staticTaskInitiatedBy.Name = "_staticTaskInitiatedBy";
            //
            // _lblTaskInitiatedBy
            //
            resources.ApplyResources(_lblTaskInitiatedBy, "_lblTaskInitiatedBy");
            _lblTaskInitiatedBy.Name = "_lblTaskInitiatedBy";
            //
            // _pnlTaskStatus
            //
            resources.ApplyResources(_pnlTaskStatus, "_pnlTaskStatus");
            _pnlTaskStatus.Controls.Add(_staticTaskStatus, 0, 0);
            _pnlTaskStatus.Controls.Add(_lblTaskStatus, 1, 0);
            _pnlTaskStatus.Name = "_pnlTaskStatus";
            //
            // _staticTaskStatus
            //
            resources.ApplyResources(_staticTaskStatus, "_staticTaskStatus");
            _staticTaskStatus.Name = "_staticTaskStatus";
            //
            // _lblTaskStatus
            //
            resources.ApplyResources(_lblTaskStatus, "_lblTaskStatus");
            _lblTaskStatus.Name = "_lblTaskStatus";
            //
            // _pnlEventHeader
            //
            resources.ApplyResources(_pnlEventHeader, "_pnlEventHeader");
            _pnlEventHeader.Controls.Add(_pnlEventType);
            _pnlEventHeader.Controls.Add(_pnlEventUser);
            _pnlEventHeader.Controls.Add(_pnlEventTime);
            _pnlEventHeader.Controls.Add(_pnlEventTask);
            _pnlEventHeader.Controls.Add(_pnlEventTarget);
            _pnlEventHeader.Name = "_pnlEventHeader";
            _pnlEventHeader.Resize += new EventHandler(OnHeaderResize);
            //
            // _pnlEventType
            //
            resources.ApplyResources(_pnlEventType, "_pnlEventType");
            _pnlEventType.Controls.Add(_lblEventType, 1, 0);
            _pnlEventType.Controls.Add(_staticEventType, 0, 0);
            _pnlEventType.Name = "_pnlEventType";
            //
            // _lblEventType
            //
            resources.ApplyResources(_lblEventType, "_lblEventType");
            _lblEventType.Name = "_lblEventType";
            //
            // _staticEventType
            //
            resources.ApplyResources(_staticEventType, "_staticEventType");
            _staticEventType.Name = "_staticEventType";
            //
            // _pnlEventUser
            //
            resources.ApplyResources(_pnlEventUser, "_pnlEventUser");
            _pnlEventUser.Controls.Add(_lblEventUser, 1, 0);
            _pnlEventUser.Controls.Add(_staticEventUser, 0, 0);
            _pnlEventUser.Name = "_pnlEventUser";
            //
            // _lblEventUser
            //
            resources.ApplyResources(_lblEventUser, "_lblEventUser");
            _lblEventUser.Name = "_lblEventUser";
            //
            // _staticEventUser
            //
            resources.ApplyResources(_staticEventUser, "_staticEventUser");
            _staticEventUser.Name = "_staticEventUser";
            //
            // _pnlEventTime
            //
            resources.ApplyResources(_pnlEventTime, "_pnlEventTime");
            _pnlEventTime.Controls.Add(_lblEventTime, 1, 0);
            _pnlEventTime.Controls.Add(_staticEventTime, 0, 0);
            _pnlEventTime.Name = "_pnlEventTime";
            //
            // _lblEventTime
            //
            resources.ApplyResources(_lblEventTime, "_lblEventTime");
            _lblEventTime.Name = "_lblEventTime";
            //
            // _staticEventTime
            //
            resources.ApplyResources(_staticEventTime, "_staticEventTime");
            _staticEventTime.Name = "_staticEventTime";
            //
            // _pnlEventTask
            //
            resources.ApplyResources(_pnlEventTask, "_pnlEventTask");
            _pnlEventTask.Controls.Add(_lblEventTask, 1, 0);
            _pnlEventTask.Controls.Add(_staticEventTask, 0, 0);
            _pnlEventTask.Name = "_pnlEventTask";
            //
            // _lblEventTask
            //
            resources.ApplyResources(_lblEventTask, "_lblEventTask");
            _lblEventTask.Name = "_lblEventTask";
            //
            // _staticEventTask
            //
            resources.ApplyResources(_staticEventTask, "_staticEventTask");
            _staticEventTask.Name = "_staticEventTask";
            //
            // _pnlEventTarget
            //
            resources.ApplyResources(_pnlEventTarget, "_pnlEventTarget");
            _pnlEventTarget.Controls.Add(_lblEventTarget, 1, 0);
            _pnlEventTarget.Controls.Add(_staticEventTarget, 0, 0);
            _pnlEventTarget.Name = "_pnlEventTarget";
            //
            // _lblEventTarget
            //
            resources.ApplyResources(_lblEventTarget, "_lblEventTarget");
            _lblEventTarget.Name = "_lblEventTarget";
            _lblEventTarget.TabStop = true;
            _lblEventTarget.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
            //
            // _staticEventTarget
            //
            resources.ApplyResources(_staticEventTarget, "_staticEventTarget");
            _staticEventTarget.Name = "_staticEventTarget";
            //
            // _staticFrame
            //
            resources.ApplyResources(_staticFrame, "_staticFrame");
            _staticFrame.Controls.Add(_pnlESSection, 0, 3);
            _staticFrame.Controls.Add(_pnlRESection, 0, 4);
            _staticFrame.Controls.Add(_pnlDescSection, 0, 2);
            _staticFrame.Controls.Add(_lnkAssistance, 1, 0);
            _staticFrame.Controls.Add(_pnlEventHeader, 0, 1);
            _staticFrame.Controls.Add(_pnlTaskDetails, 0, 0);
            _staticFrame.Name = "_staticFrame";
            _staticFrame.Resize += new EventHandler(OnStaticFrameResize);
            //
            // _pnlESSection
            //
            resources.ApplyResources(_pnlESSection, "_pnlESSection");
            _pnlESSection.Controls.Add(_lnkESVisible, 1, 0);
            _pnlESSection.Controls.Add(_lblErrorStack, 0, 0);
            _pnlESSection.Controls.Add(_pnlErrorStack, 0, 1);
            _pnlESSection.Name = "_pnlESSection";
            //
            // _lnkESVisible
            //
            resources.ApplyResources(_lnkESVisible, "_lnkESVisible");
            _lnkESVisible.Name = "_lnkESVisible";
            _lnkESVisible.TabStop = true;
            _lnkESVisible.LinkClicked += new LinkLabelLinkClickedEventHandler(LnkESVisible_LinkClicked);
            //
            // _lblErrorStack
            //
            resources.ApplyResources(_lblErrorStack, "_lblErrorStack");
            _lblErrorStack.Name = "_lblErrorStack";
            //
            // _pnlErrorStack
            //
            resources.ApplyResources(_pnlErrorStack, "_pnlErrorStack");
            _pnlESSection.SetColumnSpan(_pnlErrorStack, 2);
            _pnlErrorStack.Name = "_pnlErrorStack";
            //
            // _pnlRESection
            //
            resources.ApplyResources(_pnlRESection, "_pnlRESection");
            _pnlRESection.Controls.Add(_lnkREVisible, 1, 0);
            _pnlRESection.Controls.Add(_lblRelatedEvents, 0, 0);
            _pnlRESection.Controls.Add(_pnlRelatedEvents, 0, 1);
            _pnlRESection.Name = "_pnlRESection";
            //
            // _lnkREVisible
            //
            resources.ApplyResources(_lnkREVisible, "_lnkREVisible");
            _lnkREVisible.Name = "_lnkREVisible";
            _lnkREVisible.TabStop = true;
            _lnkREVisible.Click += new EventHandler(LnkRelatedVisible_Click);
            //
            // _lblRelatedEvents
            //
            resources.ApplyResources(_lblRelatedEvents, "_lblRelatedEvents");
            _lblRelatedEvents.Name = "_lblRelatedEvents";
            //
            // _pnlDescSection
            //
            resources.ApplyResources(_pnlDescSection, "_pnlDescSection");
            _pnlDescSection.Controls.Add(_lblDescription, 0, 0);
            _pnlDescSection.Controls.Add(_pnlDescription, 0, 1);
            _pnlDescSection.Controls.Add(_lnkLongDesc, 1, 0);
            _pnlDescSection.Name = "_pnlDescSection";
            //
            // _lblDescription
            //
            resources.ApplyResources(_lblDescription, "_lblDescription");
            _lblDescription.MinimumSize = new Size(0, 16);
            _lblDescription.Name = "_lblDescription";
            //
            // _lnkLongDesc
            //
            resources.ApplyResources(_lnkLongDesc, "_lnkLongDesc");
            _lnkLongDesc.MinimumSize = new Size(16, 16);
            _lnkLongDesc.Name = "_lnkLongDesc";
            //
            // _pnlTaskDetails
            //
            resources.ApplyResources(_pnlTaskDetails, "_pnlTaskDetails");
            _pnlTaskDetails.Controls.Add(_pnlTaskStatus, 0, 1);
            _pnlTaskDetails.Controls.Add(_pnlTaskHeader, 0, 0);
            _pnlTaskDetails.Name = "_pnlTaskDetails";
            //
            // _staticScroll
            //
            resources.ApplyResources(_staticScroll, "_staticScroll");
            _staticScroll.Controls.Add(_staticFrame);
            _staticScroll.Name = "_staticScroll";
            //
            // m_headerLabel
            //
            m_headerLabel.BorderStyle_ = VpxClient.HeaderLabel.Style.Box;
            resources.ApplyResources(m_headerLabel, "m_headerLabel");
            m_headerLabel.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            m_headerLabel.Closed = false;
            m_headerLabel.Name = "m_headerLabel";
            //
            // DetailsTaskView
            //
            resources.ApplyResources(this, "$this");
            Controls.Add(_staticScroll);
            Controls.Add(m_headerLabel);
            Name = "DetailsTaskView";
            _pnlTaskHeader.ResumeLayout(false);
            _pnlTaskHeader.PerformLayout();
            _pnlTaskName.ResumeLayout(false);
            _pnlTaskName.PerformLayout();
            _pnlTaskTarget.ResumeLayout(false);
            _pnlTaskTarget.PerformLayout();
            _pnlTaskInitiatedBy.ResumeLayout(false);
            _pnlTaskInitiatedBy.PerformLayout();
            _pnlTaskStatus.ResumeLayout(false);
            _pnlTaskStatus.PerformLayout();
            _pnlEventHeader.ResumeLayout(false);
            _pnlEventHeader.PerformLayout();
            _pnlEventType.ResumeLayout(false);
            _pnlEventType.PerformLayout();
            _pnlEventUser.ResumeLayout(false);
            _pnlEventUser.PerformLayout();
            _pnlEventTime.ResumeLayout(false);
            _pnlEventTime.PerformLayout();
            _pnlEventTask.ResumeLayout(false);
            _pnlEventTask.PerformLayout();
            _pnlEventTarget.ResumeLayout(false);
            _pnlEventTarget.PerformLayout();
            _staticFrame.ResumeLayout(false);
            _staticFrame.PerformLayout();
            _pnlESSection.ResumeLayout(false);
            _pnlESSection.PerformLayout();
            _pnlRESection.ResumeLayout(false);
            _pnlRESection.PerformLayout();
            _pnlDescSection.ResumeLayout(false);
            _pnlDescSection.PerformLayout();
            _pnlTaskDetails.ResumeLayout(false);
            _pnlTaskDetails.PerformLayout();
            _staticScroll.ResumeLayout(false);
            _staticScroll.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region VimComponent

        /// <summary>
        /// The setter is ignored. The content is always this control.
        /// </summary>
        public object Content
        {
            get
            {
                return this;
            }
            set
            {
            }
        }

        /// <summary>
        /// This must be set before ShowEvent or any target link is shown, because those read
        /// Service from it.
        /// </summary>
        public virtual VimContext VimContext
        {
            get
            {
                return mVimContext;
            }
            set
            {
                mVimContext = value;
            }
        }

        public void BeforeAdded(ManagedVimComponent parent)
        {
        }

        public virtual DynamicPropertySpec ExpectedChildCustomizations
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public virtual EvteTo.Vim.Ui.Framework.VimComponent Owner
        {
            get
            {
                return mOwner;
            }
            set
            {
                mOwner = value;
            }
        }

        public virtual void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual bool RemoveComponent(ManagedVimComponent child)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual DynamicPropertySpec VimContextSpec
        {
            get
            {
                return new DynamicPropertySpecImpl();
            }
        }

        public bool AdmitsSubComponents
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// The Id is the runtime type's full name, so every instance of the same type reports the
        /// same Id.
        /// </summary>
        public virtual string Id
        {
            get
            {
                return GetType().ToString();
            }
        }

        public List<EvteTo.Vim.Ui.Framework.VimComponent> SubComponents
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        /// <summary>
        /// New links take their colours from the task target link so all links look alike.
        /// </summary>
        private void SetLinkColors(LinkLabel label)
        {
            label.LinkColor = _lblTaskTarget.LinkColor;
            label.VisitedLinkColor = _lblTaskTarget.VisitedLinkColor;
            label.DisabledLinkColor = _lblTaskTarget.DisabledLinkColor;
        }

        /// <summary>
        /// The height comes from a resource string. If that string does not parse, it falls back to
        /// 150. RemoveDetails at the end leaves the pane empty and hidden until something is shown.
        /// </summary>
        public DetailsTaskView()
        {
            InitializeComponent();
            // The caption text comes from the resource table, not from the designer resources
            // applied in InitializeComponent.
            m_headerLabel.Caption = Resource.GetString("vpxClient.DetailsTaskView.TaskDetails");
            m_headerLabel.ShowCloseButton();
            // Auto-sizing lets these tables grow with the rows added later, so the scroll panel
            // can reach their full content.
            _pnlDescription.AutoSize = true;
            _pnlRelatedEvents.AutoSize = true;
            // The panels' styles come from the designer's layout settings, which Mono cannot load
            // from resources; the styles set below are made first where they are missing.
            while (_pnlErrorStack.RowStyles.Count < 1) _pnlErrorStack.RowStyles.Add(new RowStyle());
            while (_pnlRelatedEvents.RowStyles.Count < 1) _pnlRelatedEvents.RowStyles.Add(new RowStyle());
            while (_staticFrame.ColumnStyles.Count < 2) _staticFrame.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Row 0 of each table auto-sizes, so a single row of content fits its height.
            _pnlErrorStack.RowStyles[0] = new RowStyle(SizeType.AutoSize);
            _pnlRelatedEvents.RowStyles[0] = new RowStyle(SizeType.AutoSize);
            _pnlErrorStack.AutoSize = true;
            int height;
            if (!int.TryParse(Resource.GetString("DetailsTaskView.DefaultHeight"), out height))
            {
                VpxDebug.Assert(false, "Resource string for DetailsTaskView.DefaultHeight is not valid");
                height = 150;
            }
            Height = height;
            // The frame's second column, where the assistance link sits, auto-sizes to its content
            // instead of taking a fixed share.
            _staticFrame.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(SizeType.AutoSize);
            // The long-description label shows only the help icon, with a hand cursor.
            // EventLongDesc exposes it to other code in the assembly.
            _lnkLongDesc.Text = string.Empty;
            _lnkLongDesc.Image = Resource.GetImage("icons/help");
            _lnkLongDesc.Cursor = Cursors.Hand;
            _lblTaskStatus.AutoSize = true;
            _errorStackIcon = Resource.GetImage("icons/error-stack");
            RemoveDetails();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The controller is created on load rather than in the constructor, and only when
            // ReleaseFeatures.ESXRAS is set. It is handed this view.
            if (ReleaseFeatures.ESXRAS)
            {
                _rasController = new DetailsTaskViewController(this);
            }
        }

        public HeaderLabel HeaderLabel
        {
            get
            {
                return m_headerLabel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The controller exists only if OnLoad ran with the feature enabled, hence the null
            // check.
            if (disposing && _rasController != null)
            {
                _rasController.Dispose();
                _rasController = null;
            }
        }

        private static Label CreateLabel(string text, FontStyle fs)
        {
            // Labels made here size themselves to their text and use the application's default
            // font in the requested style.
            return new Label { Text = text, Font = Helper.CreateDefaultFont(fs), AutoSize = true };
        }

        private static Label CreateLabel(string text)
        {
            return CreateLabel(text, FontStyle.Regular);
        }

        public ManagedObject Path
        {
            get
            {
                return _activePath;
            }
            set
            {
                _activePath = value;
            }
        }

        /// <summary>
        /// The pane is cleared before the null check, so a null task leaves it empty. A task error
        /// replaces the status text passed in.
        /// </summary>
        public void ShowTask(TaskInfo ti, string name, string target, string targetLink, string status, string reason)
        {
            RemoveDetails();
            if (ti == null)
            {
                return;
            }

            bool hasTarget = !string.IsNullOrEmpty(target);
            // Header layout is suspended while the labels change and resumed before the pane
            // becomes visible.
            _pnlTaskHeader.SuspendLayout();
            _lblTaskName.Text = name;
            if (hasTarget)
            {
                // Without a target, the label keeps its old text, but the whole target row is
                // hidden further down.
                ShowTargetLinkLabel(_lblTaskTarget, target, targetLink);
            }
            _lblTaskInitiatedBy.Text = reason;
            _lblTaskStatus.Text = status;
            // The error message replaces the status even when GetErrorText returns an empty
            // string.
            if (ti.Error != null)
            {
                _lblTaskStatus.Text = GetErrorText(ti.Error);
            }
            _pnlTaskTarget.Visible = hasTarget;
            _pnlTaskDetails.Visible = true;
            // The event header and the description are hidden. The description section itself was
            // already hidden by RemoveDetails.
            _pnlEventHeader.Visible = false;
            _lblDescription.Visible = false;
            _pnlDescription.Visible = false;
            _pnlTaskHeader.ResumeLayout();
            _staticScroll.Visible = true;
            _activeEvent = null;
            _activeTask = ti;
            // NavigateEvent fires after the task is recorded, so handlers can read ActiveTask.
            OnNavigate();
            ShowHeader();
        }

        private static string GetErrorText(MethodFault fault)
        {
            // Any exception from the fault parser is logged and swallowed, leaving an empty
            // string. A task with such an error then shows an empty status.
            string text = string.Empty;
            try
            {
                text = FaultParser.GetMessage(fault);
            }
            catch (Exception exc)
            {
                Log.Trace(exc);
            }
            return text;
        }

        /// <summary>
        /// A null event leaves the pane cleared, as with ShowTask. User, task and target rows are
        /// hidden when their text is empty.
        /// </summary>
        public void ShowEvent(Event evt, string type, string user, string time, string task, string target, string targetLink)
        {
            RemoveDetails();
            if (evt == null)
            {
                return;
            }

            bool hasUser = !string.IsNullOrEmpty(user);
            bool hasTask = !string.IsNullOrEmpty(task);
            bool hasTarget = !string.IsNullOrEmpty(target);
            _pnlEventHeader.SuspendLayout();
            _lblEventType.Text = type;
            // As with the task target, empty user or task values leave the old label text in
            // place, and the rows are hidden below instead.
            if (hasUser)
            {
                _lblEventUser.Text = user;
            }
            _lblEventTime.Text = time;
            if (hasTask)
            {
                _lblEventTask.Text = task;
            }
            if (hasTarget)
            {
                ShowTargetLinkLabel(_lblEventTarget, target, targetLink);
            }
            _pnlEventTarget.Visible = hasTarget;
            _pnlEventTask.Visible = hasTask;
            _pnlEventUser.Visible = hasUser;
            _pnlTaskDetails.Visible = false;
            _pnlEventHeader.Visible = true;
            // Unlike ShowTask, the description section is shown for events and holds the event's
            // own formatted description.
            _pnlDescSection.Visible = true;
            _lblDescription.Visible = true;
            _pnlDescription.Visible = true;
            _pnlEventHeader.ResumeLayout();
            _staticScroll.Visible = true;
            _activeEvent = evt;
            _activeTask = null;

            // The description lists only the active event itself, forced at row 0.
            Clear(_pnlDescription);
            List<Control> controls = new List<Control>();
            ShowEvent(_pnlDescription, controls, 0, evt, true);
            // The cell positions set inside ShowEvent take effect when the gathered controls are
            // added here in one call.
            _pnlDescription.Controls.AddRange(controls.ToArray());
            OnNavigate();
            ShowHeader();
        }

        private void OnNavigate()
        {
            if (NavigateEvent != null)
            {
                NavigateEvent();
            }
        }

        public Event ActiveEvent
        {
            get
            {
                // Null after RemoveDetails, after a null event, and while a task is shown.
                return _activeEvent;
            }
        }

        public TaskInfo ActiveTask
        {
            get
            {
                // Null after RemoveDetails, after a null task, and while an event is shown.
                return _activeTask;
            }
        }

        internal Label EventLongDesc
        {
            get
            {
                return _lnkLongDesc;
            }
        }

        internal LinkLabel AssistanceLink
        {
            get
            {
                // Exposed within the assembly. Changing its visibility re-spans the sections
                // through _lnkAssistance_VisibleChanged.
                return _lnkAssistance;
            }
        }

        private void LnkESVisible_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowHideErrorStack();
        }

        private void ShowHideErrorStack()
        {
            // The section scrolls into view only when the toggle made the stack visible. Hiding it
            // leaves the scroll position unchanged.
            if (ShowHide(_lnkESVisible, _pnlErrorStack))
            {
                _staticScroll.ScrollControlIntoView(_pnlESSection);
            }
        }

        /// <summary>
        /// This flips the control's visibility, sets the link text to match, and returns the new
        /// visibility.
        /// </summary>
        private bool ShowHide(Control label, Control control)
        {
            bool visible = !control.Visible;
            control.Visible = visible;
            if (visible)
            {
                label.Text = RASStrings.DetailsTaskView_Hide;
            }
            else
            {
                label.Text = RASStrings.DetailsTaskView_Show;
            }
            return visible;
        }

        private void LnkRelatedVisible_Click(object sender, EventArgs e)
        {
            ShowHideRelatedEvents();
        }

        private void ShowHideRelatedEvents()
        {
            // Hiding the panel does nothing more. The loaded rows stay until RemoveDetails clears
            // them, so reopening shows them again without a new load.
            if (ShowHide(_lnkREVisible, _pnlRelatedEvents))
            {
                // Events are loaded only the first time the panel is opened while empty. The
                // loading placeholder fills it right away, so later toggles only scroll. If
                // neither an event nor a task is active, the placeholder stays.
                if (_pnlRelatedEvents.Controls.Count == 0)
                {
                    ShowLoading(_pnlRelatedEvents);
                    if (_activeEvent != null)
                    {
                        // The load runs through the cancelable process, and DisplayRelatedEvents
                        // later clears the placeholder and fills the panel.
                        ShowRelatedEvents(_activeEvent.ChainId);
                        return;
                    }
                    if (_activeTask != null)
                    {
                        ShowRelatedEvents(_activeTask.EventChainId);
                        return;
                    }
                }
                else
                {
                    _staticScroll.ScrollControlIntoView(_pnlRESection);
                }
            }
        }

        /// <summary>
        /// The spinner and text take cells (0,0) and (1,0). This makes the panel non-empty, which
        /// is what ShowHideRelatedEvents checks.
        /// </summary>
        private void ShowLoading(TableLayoutPanel parent)
        {
            VpxClientCommon.ImageAnimator animator = new VpxClientCommon.ImageAnimator();
            animator.Image = Resource.GetImage("misc/wait2");
            animator.DitherOffset = 1;
            animator.FrameWidth = 16;
            animator.Name = "wait";
            animator.NumFrames = 7;
            animator.TimerInterval = 100;
            animator.Width = 15;
            animator.Height = 12;
            parent.Controls.Add(animator);
            parent.SetCellPosition(animator, new TableLayoutPanelCellPosition(0, 0));
            animator.Start();

            Label loading = new Label();
            loading.Text = RASStrings.DetailsTaskView_Loading;
            loading.AutoSize = true;
            loading.MinimumSize = new Size(0, 12);
            // The loading text uses this control's font, so it matches the rest of the pane.
            loading.Font = Font;
            loading.TextAlign = ContentAlignment.MiddleLeft;
            parent.Controls.Add(loading);
            parent.SetCellPosition(loading, new TableLayoutPanelCellPosition(1, 0));
        }

        public void ShowRelatedEvents(int eventChainId)
        {
            RelatedEventShowProcess process = new RelatedEventShowProcess(this);
            process.EventChainId = eventChainId;
            // No completion callback is set. The process updates the view itself through
            // DisplayRelatedEvents.
            process.Completed = null;
            // The previous process is handed to Run together with the new one, and only then is
            // the field replaced. The field therefore always holds the most recently started load.
            CancelableProcess.Run(_activeShowRelatedEvents, process);
            _activeShowRelatedEvents = process;
        }

        /// <summary>
        /// This replaces the panel's contents with the loaded chain. Null shows the "no related
        /// events" message. An empty array leaves the panel empty, with the placeholder removed and
        /// no message. Any exception while building rows is shown in a dialog.
        /// </summary>
        private void DisplayRelatedEvents(EventArray events)
        {
            // The row count advances only for rows actually added, so at the end it equals the
            // number of related events listed.
            int row = 0;
            try
            {
                try
                {
                    Clear(_pnlRelatedEvents);
                    if (events == null)
                    {
                        DisplayNoRelatedEvents();
                        return;
                    }
                    if (events.Count > 0)
                    {
                        // A chain that holds only the event already on display has nothing else to
                        // list, so it counts as having no related events.
                        if (events.Count == 1 && _activeEvent != null && _activeEvent.Key == events[0].Key)
                        {
                            DisplayNoRelatedEvents();
                            return;
                        }

                        List<Control> controls = new List<Control>();
                        // Rows and row styles are only ever grown, never shrunk. There must be at
                        // least one auto-size row per event before cells are placed, or the panel
                        // would add rows in its own style.
                        if (_pnlRelatedEvents.RowCount < events.Count)
                        {
                            _pnlRelatedEvents.RowCount = events.Count;
                        }
                        while (_pnlRelatedEvents.RowStyles.Count < events.Count)
                        {
                            _pnlRelatedEvents.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        }
                        // Example: in a chain of three events where the second is the active one,
                        // the first goes to row 0 and the third to row 1.
                        foreach (Event evt in events)
                        {
                            // The event on display is skipped. The row number only advances when
                            // ShowEvent actually added a row, so skipped or empty events leave no
                            // gaps.
                            if (_activeEvent == null || evt.Key != _activeEvent.Key)
                            {
                                if (ShowEvent(_pnlRelatedEvents, controls, row, evt, false))
                                {
                                    row++;
                                }
                            }
                        }
                        _pnlRelatedEvents.Controls.AddRange(controls.ToArray());
                        _lblRelatedEvents.Visible = true;
                        _pnlRelatedEvents.Visible = true;
                        // The whole section is scrolled into view after the rows are added, so the
                        // newly filled list is visible.
                        _staticScroll.ScrollControlIntoView(_pnlRESection);
                    }
                }
                catch (Exception exc)
                {
                    Dialogs.ShowException(exc);
                }
            }
            finally
            {
                // This runs on every exit, including the early returns for "no related events" and
                // after an exception has been shown.
                _pnlRelatedEvents.ResumeLayout();
            }
        }

        /// <summary>
        /// The message goes in column 2, the column where descriptions appear.
        /// </summary>
        private void DisplayNoRelatedEvents()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Name = "lblNo";
            label.Text = RASStrings.DetailsTaskView_NoRelatedEvents;
            // The label is added directly, because the caller has already cleared the panel.
            _pnlRelatedEvents.Controls.Add(label);
            _pnlRelatedEvents.SetCellPosition(label, new TableLayoutPanelCellPosition(2, 0));
        }

        /// <summary>
        /// Cells are placed from row 0, so the panel is expected to be empty. RemoveDetails leaves
        /// it that way. A null or empty list changes nothing and keeps the section hidden.
        /// </summary>
        public void DisplayErrorStack(IList<string> details)
        {
            if (details == null || details.Count == 0)
            {
                return;
            }

            List<Control> controls = new List<Control>(details.Count);
            // As in DisplayRelatedEvents, rows and row styles only grow. ClearTable in
            // RemoveDetails sets RowCount back to 0 but keeps the row styles.
            if (_pnlErrorStack.RowCount < details.Count)
            {
                _pnlErrorStack.RowCount = details.Count;
            }
            while (_pnlErrorStack.RowStyles.Count < details.Count)
            {
                _pnlErrorStack.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            for (int i = 0; i < details.Count; i++)
            {
                string detail = details[i];

                PictureBox icon = new PictureBox();
                // Names carry the row index. For example, the first detail gets _errorStackIcon0
                // and _errorStack0.
                icon.Name = "_errorStackIcon" + i.ToString();
                icon.Image = _errorStackIcon;
                // The icon is scaled so its height in pixels equals the font size in points.
                // Example: a 9pt font and a 16x16 image give a scale of 0.5625, so the icon is
                // Ceiling(9) = 9 wide and 9 high.
                float scale = Font.SizeInPoints / icon.Image.Height;
                icon.Width = (int)Math.Ceiling(icon.Image.Width * scale);
                icon.Height = (int)Math.Ceiling(icon.Image.Height * scale);
                icon.SizeMode = PictureBoxSizeMode.StretchImage;
                _pnlErrorStack.SetCellPosition(icon, new TableLayoutPanelCellPosition(0, i));
                controls.Add(icon);

                DockLabel label = new DockLabel();
                label.Name = "_errorStack" + i.ToString();
                label.Dock = DockStyle.Top;
                label.Text = detail;
                label.AutoSize = true;
                label.Font = Font;
                label.Margin = new Padding(0, 0, 0, 0);
                _pnlErrorStack.SetCellPosition(label, new TableLayoutPanelCellPosition(1, i));
                controls.Add(label);
            }
            _pnlErrorStack.Controls.AddRange(controls.ToArray());
            // Only the outer section needs showing. The inner panel and its Hide link were left in
            // the expanded state by RemoveDetails.
            _pnlESSection.Visible = true;
        }

        /// <summary>
        /// This adds a time label, an icon and a description link for one event at the given row
        /// and returns true. If the formatted text is empty and force is false, nothing is added
        /// and it returns false. The description pane passes force so the active event is always
        /// shown.
        /// </summary>
        private bool ShowEvent(TableLayoutPanel panel, List<Control> controls, int row, Event e, bool force)
        {
            LinkLabel link = new LinkLabel();
            // With mnemonics off, ampersands in event text stay literal instead of becoming
            // access-key markers.
            link.UseMnemonic = false;
            SetLinkColors(link);
            link.AutoSize = true;

            // The service is cast to VcService to reach the entity descriptions. The code below
            // treats a null result as "no known description".
            EventDescription.EventDetail detail = (VimContext.Service as VcService).EntityDescriptions.GetEventDescription(e);
            string format;
            // ExtendedEvent always uses the server-formatted message. EventEx uses the description
            // format when one is known and otherwise falls back to the server message. All other
            // events are expected to have a description.
            if (e is ExtendedEvent)
            {
                format = e.FullFormattedMessage;
            }
            else if (e is EventEx)
            {
                if (detail != null)
                {
                    format = detail.FullFormat;
                }
                else
                {
                    format = e.FullFormattedMessage;
                }
            }
            else
            {
                VpxDebug.Assert(detail != null);
                format = detail.FullFormat;
            }

            // The trailing ", " separates the time from the description link in the next cell.
            string time = e.CreatedTime.ToString() + ", ";
            // The formatter fills the link's text and link areas from the format and the event,
            // using _activePath and the service. The text it leaves decides below whether a row is
            // added.
            Helper.FormatLinkLabelDescription(e, format, _activePath, link, mVimContext.Service);
            if (link.Text.Length > 0 || force)
            {
                // The icon gets its cell now but joins the panel only when the caller adds the
                // gathered list.
                PictureBox icon = new PictureBox();
                icon.Image = Resource.GetImage("buttons/events");
                icon.SizeMode = PictureBoxSizeMode.AutoSize;
                icon.Margin = new Padding(0, 0, 4, 0);
                panel.SetCellPosition(icon, new TableLayoutPanelCellPosition(0, row));

                Label timeLabel = CreateLabel(time);
                timeLabel.AutoSize = true;
                timeLabel.TextAlign = ContentAlignment.TopLeft;
                timeLabel.Margin = new Padding(0, 0, 0, 0);
                panel.SetCellPosition(timeLabel, new TableLayoutPanelCellPosition(1, row));
                controls.Add(timeLabel);

                link.Margin = new Padding(0, 0, 0, 0);
                Helper.CalcSize(link, false, true);
                // The click handler is attached only when the formatter created links, so plain
                // text never reaches OnLinkClicked.
                if (link.Links.Count > 0)
                {
                    link.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
                }
                link.Dock = DockStyle.Fill;
                link.TextAlign = ContentAlignment.TopLeft;
                // The list order is time, icon, link. Their cells, not this order, decide where
                // they appear.
                controls.Add(icon);
                controls.Add(link);
                panel.SetCellPosition(link, new TableLayoutPanelCellPosition(2, row));
                return true;
            }
            // The unused link was never added to a parent, so it is disposed here.
            link.Dispose();
            return false;
        }

        private static void Clear(Control parent)
        {
            // The children are copied out before Clear, so disposing them does not change the
            // collection being walked.
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            parent.Controls.Clear();
            foreach (Control child in children)
            {
                child.Dispose();
            }
        }

        private static void ClearTable(TableLayoutPanel panel)
        {
            // Setting the counts to 0 drops the grid, so the next fill starts from an empty table.
            // The row styles are kept.
            Clear(panel);
            panel.ColumnCount = 0;
            panel.RowCount = 0;
        }

        /// <summary>
        /// This resets the pane to empty. The error stack section is hidden but its inner panel is
        /// left visible with a "Hide" link, so DisplayErrorStack only has to show the section.
        /// Related events keep their section visible but their panel collapsed behind a "Show"
        /// link.
        /// </summary>
        public void RemoveDetails()
        {
            ClearTable(_pnlDescription);
            ClearTable(_pnlRelatedEvents);
            ClearTable(_pnlErrorStack);
            // Hiding the scroll panel hides the whole body until ShowTask or ShowEvent makes it
            // visible again.
            _staticScroll.Visible = false;
            _pnlDescSection.Visible = false;
            _lnkESVisible.Text = RASStrings.DetailsTaskView_Hide;
            _pnlESSection.Visible = false;
            _pnlErrorStack.Visible = true;
            _lnkREVisible.Text = RASStrings.DetailsTaskView_Show;
            _pnlRESection.Visible = true;
            _pnlRelatedEvents.Visible = false;
            _activeEvent = null;
            _activeTask = null;
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without the application object there is nothing to navigate with, so the click is
            // ignored.
            if (Globals.TheApp == null)
            {
                return;
            }

            // LinkData holds the managed object key as a string. If the object is gone, or is an
            // entity no longer in the inventory, the link is disabled instead of navigating.
            ManagedObject mo = mVimContext.Service.ManagedObjects[(string)e.Link.LinkData];
            if (mo == null || mo is ManagedEntity && !mo.Service.Inventory.Topology.Exists(mo as ManagedEntity))
            {
                e.Link.Enabled = false;
                return;
            }
            // A single-host inventory has no hosts-and-clusters view to go through, so it opens
            // the summary directly.
            if (mVimContext.Service.Inventory.IsSingleHost)
            {
                Globals.TheApp.NavigateTo(mo, ViewID.Summary);
                return;
            }
            Globals.TheApp.NavigateTo(mo, ViewID.HostsAndClusters, ViewID.Summary);
        }

        private void OnHeaderResize(object sender, EventArgs e)
        {
            ShowHeader();
        }

        private void ShowHeader()
        {
            // Only the event header is resized, even when this runs from ShowTask or from the task
            // header's Resize.
            ControlHelper.AutoDockResize(_pnlEventHeader);
        }

        /// <summary>
        /// While the assistance link is visible, the sections span both frame columns. Otherwise
        /// they stay in column 0 only.
        /// </summary>
        private void _lnkAssistance_VisibleChanged(object sender, EventArgs e)
        {
            if (_lnkAssistance.Visible)
            {
                _staticFrame.SetColumnSpan(_pnlDescSection, 2);
                _staticFrame.SetColumnSpan(_pnlRESection, 2);
                _staticFrame.SetColumnSpan(_pnlESSection, 2);
                return;
            }
            _staticFrame.SetColumnSpan(_pnlDescSection, 1);
            _staticFrame.SetColumnSpan(_pnlRESection, 1);
            _staticFrame.SetColumnSpan(_pnlESSection, 1);
        }

        private void ShowTargetLinkLabel(LinkLabelEx linkLabel, string target, string targetLink)
        {
            linkLabel.Text = target;
            // A non-empty target is expected to come with a non-empty link key. The whole text
            // becomes one link.
            VpxDebug.Assert(targetLink != null && targetLink.Length > 0);
            // Old link areas are cleared first. For example, target "host1" gives one link
            // starting at 0 with length 5, whose data is the key.
            linkLabel.Links.Clear();
            linkLabel.Links.Add(0, target.Length, targetLink);
            // Enabled is reset each time, because this label is reused for every task or event and
            // an earlier call may have disabled it.
            linkLabel.Enabled = true;
            ManagedObject mo = mVimContext.Service.ManagedObjects[targetLink];
            // The link is disabled up front when the target no longer exists, matching the check
            // done on click.
            if (mo == null || mo is ManagedEntity && !mo.Service.Inventory.Topology.Exists(mo as ManagedEntity))
            {
                linkLabel.Enabled = false;
            }
        }

        private void OnStaticFrameResize(object sender, EventArgs e)
        {
            // Layout of the scroll panel is put off until the message loop goes idle, so a run of
            // resizes does not lay it out again at each step. Each resize adds its own
            // subscription.
            Application.Idle += new EventHandler(OnIdleScrollLayout);
        }

        private void OnIdleScrollLayout(object sender, EventArgs e)
        {
            // The handler unsubscribes first, so each subscription runs once. If several resizes
            // came before idle, PerformLayout runs once per subscription.
            Application.Idle -= new EventHandler(OnIdleScrollLayout);
            _staticScroll.PerformLayout();
        }

        /// <summary>
        /// Loads one chain's events in steps. DoRun asks the event manager for a collector,
        /// OnCreateCollector reads a page from it, and OnReadNext hands the page to the view. Both
        /// callbacks return early when HandleCancel reports cancellation, leaving the view
        /// untouched.
        /// </summary>
        public class RelatedEventShowProcess : CancelableProcess
        {
            /// <summary>
            /// The owning view. Its mVimContext is read when the run starts, and its
            /// DisplayRelatedEvents receives the result.
            /// </summary>
            private DetailsTaskView _view;
            private int _eventChainId;
            /// <summary>
            /// Set when the server replies to CreateCollector, and removed again by DoCleanup.
            /// </summary>
            private EventHistoryCollector _historyCollector;

            public RelatedEventShowProcess(DetailsTaskView view)
            {
                _view = view;
            }

            public int EventChainId
            {
                get
                {
                    return _eventChainId;
                }
                set
                {
                    _eventChainId = value;
                }
            }

            protected override void DoRun()
            {
                // A chain id below 1 means there is no chain to query, so "no related events" is
                // shown without a server call.
                if (_eventChainId < 1)
                {
                    OnNone();
                    return;
                }

                // Only the chain id is set on the filter, so the collector returns the events of
                // that chain.
                EventFilterSpec filter = new EventFilterSpec();
                filter.EventChainId = new Nullable<int>(_eventChainId);
                EventManager eventManager = _view.mVimContext.Service.ServiceInstanceContent.EventManager;
                // The reply arrives through OnCreateCollector rather than as a return value.
                eventManager.CreateCollector(filter, new MethodInvocationReturnHandler(OnCreateCollector));
            }

            private void OnCreateCollector(MethodInvocation mi)
            {
                // The collector is stored before the cancel check, so DoCleanup can remove it even
                // when the result arrives after cancellation.
                _historyCollector = mi.ReturnValue as EventHistoryCollector;
                if (HandleCancel())
                {
                    return;
                }
                if (mi.Error != null)
                {
                    Dialogs.ShowException(mi.Error);
                    // After the error is shown, the panel switches to the "no related events"
                    // message instead of keeping the placeholder.
                    OnNone();
                    return;
                }
                if (_historyCollector == null)
                {
                    OnNone();
                    return;
                }
                // Only one page of up to 100 events is read. Any further events in the chain are
                // not shown.
                _historyCollector.ReadNext(100, new MethodInvocationReturnHandler(OnReadNext));
            }

            /// <summary>
            /// Errors are shown to the user, and the list stays as it was.
            /// </summary>
            private void OnReadNext(MethodInvocation mi)
            {
                try
                {
                    if (HandleCancel())
                    {
                        return;
                    }
                    if (mi.Error != null)
                    {
                        Dialogs.ShowException(mi.Error);
                        return;
                    }
                    // A reply that is not an EventArray becomes null, which the view shows as "no
                    // related events".
                    EventArray events = mi.ReturnValue as EventArray;
                    _view.DisplayRelatedEvents(events);
                }
                finally
                {
                    // Completion is signalled on every path: cancellation, server error, or
                    // display.
                    OnCompletion();
                }
            }

            private void OnNone()
            {
                // Shows the "no related events" message and signals completion in one step, for
                // the paths that end without reading events.
                _view.DisplayRelatedEvents(null);
                OnCompletion();
            }

            /// <summary>
            /// The server-side collector is removed without waiting for a reply, and the reference
            /// is cleared so cleanup runs only once.
            /// </summary>
            protected override void DoCleanup()
            {
                if (_historyCollector != null)
                {
                    // The null cast selects the handler overload of Remove, so no reply callback
                    // is registered.
                    _historyCollector.Remove((MethodInvocationReturnHandler)null);
                    _historyCollector = null;
                }
            }
        }
    }
}
