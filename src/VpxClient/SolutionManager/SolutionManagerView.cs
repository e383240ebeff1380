using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.SolutionManager {

   public class SolutionManagerView : VpxClientCommon.ViewData {

      private SolutionManagerPropViewContainer mPropViewContainer;
      private SolutionTreeView mTreeView;

      public NavigationRequest NavigationRequest {
         set {
            mTreeView.NavigationRequest = value;
         }
      }
      
      public SolutionManagerView() {
         this.InitializeComponent();
      }
            
      /// <summary>
      /// Builds the tree and property panes on the first context, and only once, because the
      /// mTreeView null check guards against repeat calls.
      /// </summary>
      public override void OnFirstVimContext() {
         base.OnFirstVimContext();
         if (this.mTreeView == null) {
            // NOTE: This "Init" call is required since the splash screen is showing
            // after the plugin view is constructed and we need to shift its calling
            // position.
            Init(base.TopLevelControl as Form, base.Parent, 0);
         }
      }

      public override void Init(Form main, Control parent, long styleEx) {
         mTreeView = new SolutionTreeView();
         mTreeView.AfterUpdate += Tree_AfterUpdate;
         mTreeView.Tree.AfterSelect += Tree_AfterSelect;
         mTreeView.Tree.KeyDown += Tree_KeyDown;
         mTreeView.HasBorder = true;
         // The tree is given this view as its parent, and its splitter is added between the
         // property container and the tree.
         mTreeView.Init(main, this, (long)(ViewID.VC_VIEW | ViewID.VIEWTYPE_TASK | ViewID.VIEW_STYLE_WITH_SPLITTER));

         mPropViewContainer = new SolutionManagerPropViewContainer();
         mPropViewContainer.Init(main, this, (long)(ViewID.Solution_PropVIEW | ViewID.VIEW_STYLE_NO_BORDER));

         // add controls
         Controls.AddRange(new Control[] { mPropViewContainer, mTreeView.m_splitter, mTreeView });

         // add to active views
         Views.Add(mTreeView);
         Views.Add(mPropViewContainer);
      }

      /// <summary>
      /// A node tagged with server data shows the server summary, and a node tagged with
      /// SolutionInfo shows that solution's tabs. Other tags are ignored.
      /// </summary>
      private void RefreshViewForNode(TreeNode node) {
         if (node.Tag is VcData) {
            VcData vc = (VcData)node.Tag;
            mPropViewContainer.VcSelected(vc);
         } else if (node.Tag is SolutionInfo) {
            SolutionInfo solutionInfo = (SolutionInfo)node.Tag;
            mPropViewContainer.SolutionSelected(solutionInfo);
         }
      }
      private void mRefreshTimer_Tick(object sender, EventArgs e) {
         // Refresh solutions if the user has this tab
         // selected for more than 1 minute.
         if (mTreeView != null) {
            mTreeView.Populate();
         }
      }

      /// <summary>
      /// This Event is fired when the tab becomes visible to the user.
      /// Refresh the view, and then update it every minute after that.
      /// </summary>
      private void SolutionManagerView_ViewShown(ViewEx sender) {
         // If the timer is already running, the view is already live, so showing it again neither
         // repopulates nor resets the interval.
         if (mRefreshTimer.Enabled) {
            return;
         }
         // The tree can still be null if the tab is shown before the first context has arrived,
         // and the timer then starts anyway.
         if (mTreeView != null) {
            mTreeView.Populate();
         }
         // Repopulates every 60,000 ms, that is one minute, while the tab stays visible.
         this.mRefreshTimer.Interval = 60 * 1000;
         this.mRefreshTimer.Enabled = true;
      }

      /// <summary>
      /// This event is fired when the user navigates away from this tab.
      /// </summary>
      private void SolutionManagerView_ViewHidden(ViewEx sender) {
         // Stops the periodic refresh when the tab is hidden, so the next show repopulates
         // immediately.
         this.mRefreshTimer.Enabled = false;
      }

      private void Tree_AfterSelect(object sender, TreeViewEventArgs e) {
         TreeNode node = e.Node;
         RefreshViewForNode(node);
      }

      /// <summary>
      /// Called after a repopulate. A null node means nothing was selected, so there is nothing to
      /// refresh.
      /// </summary>
      private void Tree_AfterUpdate(TreeNode selectedNode) {
         // if a tree node is selected, this means that the update was a refresh (vs. a full refresh for new VC)
         if (selectedNode != null) {
            RefreshViewForNode(selectedNode);
         }
      }

      /// <summary>
      /// allow F5 to force refresh
      /// </summary>
      private void Tree_KeyDown(object sender, KeyEventArgs e) {
         if (e.KeyData == Keys.F5) {
            mTreeView.Populate();
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionManagerView));
         this.mRefreshTimer = new System.Windows.Forms.Timer(this.components);
         this.SuspendLayout();
         // 
         // mRefreshTimer
         // 
         this.mRefreshTimer.Tick += new System.EventHandler(this.mRefreshTimer_Tick);
         // 
         // SolutionManagerView
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "SolutionManagerView";
         this.ViewShown += new EvteTo.CustomControls.ViewShownEventHandler(this.SolutionManagerView_ViewShown);
         this.ViewHidden += new EvteTo.CustomControls.ViewHiddenEventHandler(this.SolutionManagerView_ViewHidden);
         this.ResumeLayout(false);
      }

      #endregion

      #region UI properties

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Timer mRefreshTimer;

      #endregion
   }

}
