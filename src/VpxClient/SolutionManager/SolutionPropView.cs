using System;
using System.Collections.Generic;

namespace VpxClient.SolutionManager {

   /// <summary>
   /// Property pane for one solution: three built-in tabs plus one custom web tab for each tab
   /// entry the solution declares.
   /// </summary>
   public class SolutionPropView : VpxClientCommon.PropViewBase {

      private Dictionary<EvteTo.CustomControls.ViewID, Uri> mCustomTabUrlMap = new Dictionary<EvteTo.CustomControls.ViewID, Uri>();      
      private VmomiSupport.Service mService = null;      
      private SolutionInfo mSolutionInfo = null;
      
      /// <summary>
      /// Solution Manager
      /// </summary>
      public SolutionPropView(SolutionInfo solutionInfo) {
         // The InitializeComponent() call is required for Windows Forms designer support.
         this.InitializeComponent();

         // register the show view callback
         this.OnShowView += SolutionPropView_OnShowView;

         // The label is read without a null check, so a solution must have a description.
         VpxDebug.Assert(solutionInfo != null);
         this.mSolutionInfo = solutionInfo;
         this.mSolution = solutionInfo.Solution;
         this.mService = solutionInfo.Service;

         // refresh the view with the header
         base.HeaderText = this.mSolution.Description.Label;
      }

      private Vmomi.Extension mSolution;
      
      /// <summary>
      /// Returns the plugin underlying this solution.
      /// </summary>
      public Vmomi.Extension Solution {
        get { return mSolution; }
      }

      public override EvteTo.CustomControls.ViewEx AddView(EvteTo.CustomControls.ViewID viewId,                                                                
                                                           VpxClientCommon.ViewConstructorProp vcp)
      {
         EvteTo.CustomControls.ViewEx view = base.AddView(viewId, vcp);

         // custom tabs need their url
         if (view is SolutionCustomView) {
            // Custom views must be added only for ids that AddCustomTabs registered, or this
            // lookup throws.
            VpxDebug.Assert(this.mCustomTabUrlMap.ContainsKey(viewId));
            SolutionCustomView customView = (SolutionCustomView) view;

            // apply the custom url for the tab
            customView.Url = mCustomTabUrlMap[viewId];
         }

         return view;
      }

      /// <summary>
      /// Override this to add view on first operation
      /// </summary>
      public override void OnFirstVimContext() {
         // NOTE: this needs to go first since it is the parent and all its children
         // will call back in its OnFirstVimContext!!!
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);

         // add tabs
         AddTabButtons();

         base.OnFirstVimContext();
      }

      /// <summary>
      /// Add all of the custom tabs
      /// </summary>
      private void AddCustomTabs() {
         // A solution with no manager info or no tab list gets only the built-in tabs.
         Vmomi.Ext.SolutionManagerInfo solutionManagerInfo = mSolution.SolutionManagerInfo;
         if (solutionManagerInfo == null || solutionManagerInfo.Tab == null) {
            // nothing to be done
            return;
         }
         
         // the first unused id after all the built-in tabs
         int lastUsedViewIdNum = 0;
         // Custom ids start one above the largest built-in id, so they never collide with one.
         // AddTabButtons must fill mNonCustomViewIds before calling here.
         foreach (EvteTo.CustomControls.ViewID viewId in this.mNonCustomViewIds) {
            int viewIdNum = (int) viewId;
            if (viewIdNum > lastUsedViewIdNum) {
               lastUsedViewIdNum = viewIdNum;
            }
         }
         // For example, if the largest built-in id is 40, the custom tabs get 41, 42 and so on.
         int nextViewIdNum = lastUsedViewIdNum + 1;

         foreach (Vmomi.Ext.SolutionManagerInfo.TabInfo tabInfo in (QuabeVia.ArrayObject) solutionManagerInfo.Tab) {
            string label = tabInfo.Label;

            // apply the credentials and resolve a relative url
            Uri url = SolutionUtil.BuildUrl(tabInfo.Url, mService);
            // A tab whose URL cannot be built is skipped and does not use up an id, so the ids
            // stay consecutive.
            if (url == null)
               continue;

            // generate the properly typed tab
            EvteTo.CustomControls.ViewID viewId = (EvteTo.CustomControls.ViewID) nextViewIdNum;

            // generate a view object with this info
            base.AddTabButton(label, viewId, typeof(SolutionCustomView));

            // save these associations for when the view is created
            mCustomTabUrlMap.Add(viewId, url);

            // bump the viewId for the next iteration
            ++nextViewIdNum;
         }
      }

      /// <summary>
      /// This is the ids for built-in tabs (not custom) that will be used.  Custom tabs
      /// should not use these ids.
      /// </summary>
      private List<EvteTo.CustomControls.ViewID> mNonCustomViewIds = new List<EvteTo.CustomControls.ViewID>();

      /// <summary>
      /// Create the built-in tab buttons, then one per SolutionManager.TabInfo
      /// </summary>
      private void AddTabButtons() {
         // The built-in tabs reuse existing ids that have other names. Each one must be recorded
         // in mNonCustomViewIds so custom ids stay above it.
         EvteTo.CustomControls.ViewID viewId = EvteTo.CustomControls.ViewID.VmListView;
         base.AddTabButton(VpxClient.Common.Localization.Resource.GetString("SolutionPropView.Summary"), viewId, typeof(SolutionSummaryView));
         mNonCustomViewIds.Add(viewId);

         viewId = EvteTo.CustomControls.ViewID.AlarmListView;
         base.AddTabButton(VpxClient.Common.Localization.Resource.GetString("SolutionPropView.VirtualMachines"), viewId, typeof(VpxClient.SolutionManager.VmList.SolutionVmView));
         mNonCustomViewIds.Add(viewId);

         viewId = EvteTo.CustomControls.ViewID.Provider_propertyView;
         base.AddTabButton(VpxClient.Common.Localization.Resource.GetString("SolutionPropView.VServiceProviders"), viewId, typeof(VpxClient.Ovf.OvfConsumer.vService.Ui.ProviderTab.vServiceProviderTab));
         mNonCustomViewIds.Add(viewId);
         
         // add all the remaining custom tabs
         AddCustomTabs();
      }
      
      /// <summary>
      /// Refresh the view
      /// </summary>
      /// <param name="activeView"></param>
      private void RefreshView(EvteTo.CustomControls.ViewEx activeView) {
         // Each tab receives its data when it is shown. Custom tabs already have their URL, so
         // they only reload.
         if (activeView is SolutionSummaryView) {
            SolutionSummaryView solutionManagerSummaryView = (SolutionSummaryView) activeView;
            solutionManagerSummaryView.SetSolution(this.mSolutionInfo);
         } else if (activeView is VpxClient.SolutionManager.VmList.SolutionVmView) {
            VpxClient.SolutionManager.VmList.SolutionVmView solutionManagerVmView = (VpxClient.SolutionManager.VmList.SolutionVmView) activeView;
            solutionManagerVmView.SetSolution(this.mSolution, this.mService);
         } else if (activeView is VpxClient.Ovf.OvfConsumer.vService.Ui.ProviderTab.vServiceProviderTab) {
            VpxClient.Ovf.OvfConsumer.vService.Ui.ProviderTab.vServiceProviderTab vServicePropView = (VpxClient.Ovf.OvfConsumer.vService.Ui.ProviderTab.vServiceProviderTab)activeView;
            vServicePropView.SetSolution(this.mSolution, this.mService);
         } else if (activeView is SolutionCustomView) {
            SolutionCustomView customView = (SolutionCustomView) activeView;
            customView.RefreshData();
         }
      }

      private void SolutionPropView_OnShowView(EvteTo.CustomControls.ViewEx parent, int viewId) {
         this.RefreshView(parent);         
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (this.components != null)) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private System.ComponentModel.IContainer components;     

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionPropView));
         this.SuspendLayout();
         // 
         // SolutionPropView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "SolutionPropView";
         this.ResumeLayout(false);
      }

      #endregion Component Designer generated code
   }

}
