/*
 * Shows one vCenter's solution data in a tabbed view. A VcData set through Data becomes the header
 * text and is pushed into whichever tab is active, and the same push runs again each time the base
 * class reports a tab being shown. Tabs are registered once, on the first context, before the base
 * handler runs.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using QuabeVia;
using VpxClientCommon;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.GettingStarted;

namespace VpxClient.SolutionManager {
    /**
     * Solution Manager to the normal HybridPropView.
     */
   public class SolutionManagerPropView : VpxClientCommon.PropViewBase {
      private VcData mData;

      private System.ComponentModel.IContainer components;

      public SolutionManagerPropView() {
         InitializeComponent();
         // Hooked here so that every tab switch refreshes the newly shown view from the current
         // mData.
         base.OnShowView += SolutionManagerPropView_OnShowView;
      }

      public VcData Data {
         // A null value is stored but leaves the header and the visible tab as they were, and
         // later tab switches then do nothing.
         set {
            mData = value;
            if (mData != null) {
               HeaderText = mData.Name;
               ViewEx activeView = GetActiveView();
               RefreshView(activeView);
            }
         }
      }

      public override void OnFirstVimContext() {
         Common.Util.Helper.AddPropViewToComponentManager(this ); 
         AddTabButtons();
         base.OnFirstVimContext();
      }

      private void AddTabButtons() {
         AddTabButton(Resource.GetString("SolutionManagerPropView.GettingStarted"), ViewID.GETTING_STARTED_SOLUTIONMANAGER, typeof(SolutionManagerHtmlView));
         AddTabButton(Resource.GetString("SolutionManagerPropView.Summary"), ViewID.SUMMARY, typeof(SolutionManagerSummaryView));
         AddTabButton(Resource.GetString("SolutionManagerPropView.Solutions"), ViewID.SOLUTIONMANAGERSOLUTIONS, typeof(SolutionManagerSolutionsView));
         AddTabButton(Resource.GetString("SolutionManagerPropView.Health"), ViewID.VCENTERSERVICE, typeof(VCenterServiceView));
      }

      /// <summary>
      /// Pushes only the part of mData each tab type needs: both list views get the solution list
      /// and the service view gets the health extension and service, while any other view, such as
      /// the getting-started page, is left alone.
      /// </summary>
      private void RefreshView(ViewEx activeView) {
         if (mData == null) {
            return;
         }
         if (activeView is SolutionManagerSummaryView) {
            ((SolutionManagerSummaryView) activeView).Solutions = mData.Solutions;
         } else if (activeView is SolutionManagerSolutionsView) {
            ((SolutionManagerSolutionsView) activeView).Solutions = mData.Solutions;
         } else if (activeView is VCenterServiceView) {
            ((VCenterServiceView) activeView).SetSolution(mData.HealthUiExtension, mData.Service);
         };
      }

      private void SolutionManagerPropView_OnShowView(ViewEx parent, int viewId) {
         RefreshView(parent);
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionManagerPropView));
         this.SuspendLayout();
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "SolutionManagerPropView";
         this.ResumeLayout(false);

      }
   }
}
