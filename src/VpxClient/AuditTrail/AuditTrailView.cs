/*
 * Builds a container view from a tag view and a search view, with a splitter between them, and
 * wires the tag view's SearchStarted and SizeChanged events in InitializeComponent. It also
 * defines the header name and message name that AuditTrailTagList uses when it sets or clears the
 * active label. The tag view is initialized only after the designer code has created it, and
 * activating this view moves focus to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;

using VpxClient.Common.Localization;

namespace VpxClient.AuditTrail
{
    /// <summary>
    /// Hosts the tag list view above a search view. Choosing "show tasks" on selected tags runs a
    /// search for them.
    /// </summary>
    public class AuditTrailView : ViewData
    {
        /// <summary>
        /// Header name that carries the active label with server requests. AuditTrailTagList sets
        /// and removes it.
        /// </summary>
        public const String KEY_AUDIT_TRAIL_TAG = "changeContext";
		/// <summary>
		/// Message published whenever the active label is set or cleared.
		/// </summary>
		public const String AUDIT_TRAIL_TAG_CHANGED = "AuditTrailTagChanged";

        // Required designer variable.
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created in InitializeComponent. Its SearchStarted event starts searches in the search
		/// pane.
		/// </summary>
		private AuditTrailTagView mAuditTrailTagView;
		private AuditTrailSearchView mAuditTrailSearchView;
        /// <summary>
        /// Sits between the two views. Its layout values come from the resource file through
        /// ApplyResources.
        /// </summary>
        private System.Windows.Forms.Splitter mSplitter;
        
        public AuditTrailView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Init runs after InitializeComponent, because mAuditTrailTagView is created there.
            mAuditTrailTagView.Init(null, this, ViewEx.STYLE_VIEW_FRAME);
        }

        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                // A new empty spec is returned on every read.
                return new DynamicPropertySpecImpl();
            }
        }

        /// <summary>
        /// Both panes are repainted when the splitter resizes the tag view.
        /// </summary>
        private void mAuditTrailTagView_SizeChanged(object sender, EventArgs e)
        {
            mAuditTrailTagView.Invalidate();
            // The search pane is invalidated too, because resizing the tag view also changes the
            // space the search pane gets.
            mAuditTrailSearchView.Invalidate();
        }

        public override void ViewActivated()
        {
            base.ViewActivated ();
            // Focus goes to the tag view each time this view is activated.
            mAuditTrailTagView.Select();
        }

        /// <summary>
        /// A null result (no usable selection) is passed straight on to SearchByTags.
        /// </summary>
        private void mAuditTrailTagView_SearchStarted(object sender, EventArgs e)
        {
            // The selection is read when the event fires, so the search uses whatever rows are
            // selected at that moment.
            StringArray tags = mAuditTrailTagView.GetSelectedTags();
            mAuditTrailSearchView.SearchByTags(tags);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditTrailView));
            this.mSplitter = new System.Windows.Forms.Splitter();
            this.mAuditTrailSearchView = new VpxClient.AuditTrail.AuditTrailSearchView();
            this.mAuditTrailTagView = new VpxClient.AuditTrail.AuditTrailTagView();
            this.SuspendLayout();
            // 
            // mSplitter
            // 
            this.mSplitter.BackColor = System.Drawing.SystemColors.Control;
            this.mSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.mSplitter, "mSplitter");
            this.mSplitter.Name = "mSplitter";
            this.mSplitter.TabStop = false;
            // 
            // mAuditTrailSearchView
            // 
            this.mAuditTrailSearchView.Active = false;
            this.mAuditTrailSearchView.AutoArrangeButtons = true;
            this.mAuditTrailSearchView.BackColor = System.Drawing.Color.White;
            this.mAuditTrailSearchView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mAuditTrailSearchView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mAuditTrailSearchView.BottomSeparator = false;
            this.mAuditTrailSearchView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mAuditTrailSearchView.ButtonTextOptions = default(EvteTo.CustomControls.ButtonTextOptions);
            this.mAuditTrailSearchView.CanHideToolbar = true;
            this.mAuditTrailSearchView.CanShowButtonsTextOptions = true;
            this.mAuditTrailSearchView.Content = this.mAuditTrailSearchView;
            this.mAuditTrailSearchView.ControlIndex = 0;
            resources.ApplyResources(this.mAuditTrailSearchView, "mAuditTrailSearchView");
            this.mAuditTrailSearchView.DockPaddingExtend = 6;
            this.mAuditTrailSearchView.GapBetweenButtons = 4;
            this.mAuditTrailSearchView.HasBorder = true;
            this.mAuditTrailSearchView.InsertControl = false;
            this.mAuditTrailSearchView.LeftSeparator = false;
            this.mAuditTrailSearchView.Name = "mAuditTrailSearchView";
            this.mAuditTrailSearchView.Owner = null;
            this.mAuditTrailSearchView.RightSeparator = false;
            this.mAuditTrailSearchView.Serializable = false;
            this.mAuditTrailSearchView.SlidingBtnText = "";
            this.mAuditTrailSearchView.StyleEx = ((long)(0));
            this.mAuditTrailSearchView.TabStyleButtons = false;
            this.mAuditTrailSearchView.ToolbarProp = "";
            this.mAuditTrailSearchView.TopSeparator = true;
            this.mAuditTrailSearchView.ViewID = default(EvteTo.CustomControls.ViewID);
            this.mAuditTrailSearchView.ViewType = EvteTo.CustomControls.ViewType.BasicView;
            this.mAuditTrailSearchView.VimContext = null;
            // 
            // mAuditTrailTagView
            // 
            this.mAuditTrailTagView.Active = false;
            this.mAuditTrailTagView.AutoArrangeButtons = true;
            this.mAuditTrailTagView.BackColor = System.Drawing.Color.White;
            this.mAuditTrailTagView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mAuditTrailTagView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mAuditTrailTagView.BottomSeparator = false;
            this.mAuditTrailTagView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mAuditTrailTagView.ButtonTextOptions = default(EvteTo.CustomControls.ButtonTextOptions);
            this.mAuditTrailTagView.CanHideToolbar = true;
            this.mAuditTrailTagView.CanShowButtonsTextOptions = true;
            this.mAuditTrailTagView.Content = this.mAuditTrailTagView;
            this.mAuditTrailTagView.ControlIndex = 0;
            resources.ApplyResources(this.mAuditTrailTagView, "mAuditTrailTagView");
            this.mAuditTrailTagView.DockPaddingExtend = 6;
            this.mAuditTrailTagView.GapBetweenButtons = 4;
            this.mAuditTrailTagView.HasBorder = true;
            this.mAuditTrailTagView.InsertControl = false;
            this.mAuditTrailTagView.LeftSeparator = false;
            this.mAuditTrailTagView.MinimumSize = new System.Drawing.Size(0, 100);
            this.mAuditTrailTagView.Name = "mAuditTrailTagView";
            this.mAuditTrailTagView.Owner = null;
            this.mAuditTrailTagView.RightSeparator = false;
            this.mAuditTrailTagView.Serializable = false;
            this.mAuditTrailTagView.SlidingBtnText = "";
            this.mAuditTrailTagView.StyleEx = ((long)(0));
            this.mAuditTrailTagView.TabStyleButtons = false;
            this.mAuditTrailTagView.ToolbarProp = "";
            this.mAuditTrailTagView.TopSeparator = false;
            this.mAuditTrailTagView.ViewID = default(EvteTo.CustomControls.ViewID);
            this.mAuditTrailTagView.ViewType = EvteTo.CustomControls.ViewType.BasicView;
            this.mAuditTrailTagView.VimContext = null;
            this.mAuditTrailTagView.SearchStarted += new System.EventHandler(this.mAuditTrailTagView_SearchStarted);
            this.mAuditTrailTagView.SizeChanged += new System.EventHandler(this.mAuditTrailTagView_SizeChanged);
            // 
            // AuditTrailView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mAuditTrailSearchView);
            this.Controls.Add(this.mSplitter);
            this.Controls.Add(this.mAuditTrailTagView);
            this.Name = "AuditTrailView";
            resources.ApplyResources(this, "$this");
            this.ViewID = EvteTo.CustomControls.ViewID.AuditTrailListPanel;
            this.Views.Add(this.mAuditTrailSearchView);
            this.Views.Add(this.mAuditTrailTagView);
            this.ViewType = EvteTo.CustomControls.ViewType.BasicView;
            this.ResumeLayout(false);
        }
        #endregion
    };
};
