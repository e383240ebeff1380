using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.SolutionManager {
    /**
     * Solution Manager enclosing view that allows both the normal
     * solution manager view and the new solution appliance view
     * to home in the same view, which is the prop view because the
     * embedded normal view uses the prop view. 
     */
   public class SolutionManagerPropViewContainer : ViewData, VimPropView {
      /** Normal solution manager view. */
      private SolutionManagerPropView mSolutionManagerPropView;
      /** Map from solution key + vCenter instance UUID -> appliance prop view. */
      private Dictionary<String, SolutionPropView> mSolutionPropViews;
      /** Active view presently shown. */
      private VimPropViewBase mView = null;
      private System.ComponentModel.IContainer components;

      public SolutionManagerPropViewContainer() {
         InitializeComponent();
         mSolutionPropViews = new Dictionary<String, SolutionPropView>();
      }

      /// <summary>
      /// The overview view is created lazily on first use and reused afterwards; only its data is
      /// replaced.
      /// </summary>
      public void VcSelected(VcData data) {
         if (mSolutionManagerPropView == null) {
            mSolutionManagerPropView = new SolutionManagerPropView();
            mSolutionManagerPropView.Init(null, this, 0);
         }
         mSolutionManagerPropView.Data = data;
         SwitchViews(mSolutionManagerPropView);
      }

      public void SolutionSelected(SolutionInfo solutionInfo) {
         SolutionPropView newView = null;
         bool createNewView = false;
         Vmomi.Extension solution = solutionInfo.Solution;
         VmomiSupport.Service vcService = solutionInfo.Service;
         // The key joins the extension key with the vCenter instance UUID, so the same solution on
         // two vCenters gets two separate cached views.
         String key = solution.Key + vcService.ServiceInstanceContent.About.InstanceUuid;
         if (mSolutionPropViews.ContainsKey(key)) {
            newView = mSolutionPropViews[key];
            // A cached view is reused only while its extension is still equivalent. Otherwise it
            // is dropped from the map, and a new one is built under the same key.
            if (!solution.IsEquivalent(newView.Solution)) {
               // Solution changed.  Recreate the view.
               mSolutionPropViews.Remove(key);
               createNewView = true;
            }
         } else {
            createNewView = true;
         }
         if (createNewView) {
            newView = new SolutionPropView(solutionInfo);
            newView.Init(null, this, 0);
            // Only newly built views are added here, so Add never meets a duplicate key. The stale
            // entry was removed above.
            mSolutionPropViews.Add(key, newView);
         }
         SwitchViews(newView);
      }

      /// <summary>
      /// Order matters here. The old view is hidden, told it is hidden, and detached before the new
      /// one is docked, added, shown and told it is shown. Switching to the view that is already
      /// active does nothing.
      /// </summary>
      private void SwitchViews(VimPropViewBase newView) {
         if (mView == newView) {
            return;
         }
         Control viewAsControl = mView as Control;
         if (viewAsControl != null) {
            viewAsControl.Hide();
            mView.DoViewHidden();
            Controls.Remove(viewAsControl);
            mView = null;
         }
         // If newView is null or not a Control, the container is left showing nothing and mView
         // stays null.
         viewAsControl = newView as Control;
         if (viewAsControl != null) {
            viewAsControl.Dock = DockStyle.Fill;
            Controls.Add(viewAsControl);
            mView = newView;
            mView.ShowView(true);
            mView.DoViewShown();
            // The new view is repainted right away, so it does not wait for the next paint cycle.
            viewAsControl.Invalidate(true);
            viewAsControl.Update();
         }
      }

      /** The view id of the visible view. */ 
      public ViewID ActiveViewID {
         get {
            if (mView != null) {
               VimView childView = mView.GetActiveVimView();
               if (childView != null) {
                  return childView.ViewID;
               }
            }
            // Reported when no view is shown or the shown view has no active child.
            return ViewID.DEFAULT;
         }
      }

      /** The view that is visible. */
      public VimPropViewBase ContainedView {
         get {
            return mView;
         }
      }

      /** List of the views handled by this container. */
      public List<VimPropViewBase> PropViewBases {
         // A fresh list is returned on each call. The overview view comes first when it exists,
         // then every cached solution view, including ones not currently shown.
         get {
            List<VimPropViewBase> result = new List<VimPropViewBase>();
            if (mSolutionManagerPropView != null) {
               result.Add(mSolutionManagerPropView);
            }
            foreach (SolutionPropView view in mSolutionPropViews.Values) {
               result.Add(view);
            }
            return result;
         }
      }

      protected override void Dispose( bool disposing ) {
         if( disposing && components != null ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionManagerPropViewContainer));
         this.SuspendLayout();
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "SolutionManagerPropViewContainer";
         this.ResumeLayout(false);}
   }
}
