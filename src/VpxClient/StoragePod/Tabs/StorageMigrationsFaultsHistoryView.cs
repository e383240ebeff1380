/*
 * Specializes the recommendations, faults and history view for storage pods. It supplies
 * storage-specific child views, watches the pod's storage DRS recommendation property, and sends
 * the run-now link to the storage resource manager. Init relabels the link once, AddTabs places a
 * bold title before the tab buttons, and the inherited view drives the rest.
 */
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VmomiSupport;
using VpxClientCommon;
using QuabeVia;

using VpxClient;
using VpxClient.Cluster;
using VpxClient.Common;
using VpxClient.Performance;
using VpxClient.StoragePod.Tabs.Migration;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using static VpxClient.Common.UiCommands;
using VmomiSupport.MetaTypes;

namespace VpxClient.StoragePod.Tabs
{
   public class StorageMigrationsFaultsHistoryView : VpxClient.Cluster.Migration.RecommendationsFaultsHistoryView
   {
      public StorageMigrationsFaultsHistoryView() {
      }     

      /// <summary>
      /// Limits the property filter to the pod's storage DRS recommendation entry, so only changes
      /// there reach this view.
      /// </summary>
      protected override QuabeVia.PropertyPathArray CreateFilterProps() {
         PropertyPathArray propertyPathArray = new PropertyPathArray();
         propertyPathArray.Append(Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.Recommendation);
         return propertyPathArray;
      }

      /// <summary>
      /// Repeated calls return early, so base setup runs once. The storage wording replaces the
      /// link text only after base.Init has run.
      /// </summary>
      public override void Init(Form main, Control parent, long styleEx) {
         if (Initialized == true) {
            return;
         }
         base.Init(main, parent, styleEx);
         mRunDRSNowLinkLabel.Text = VpxClient.Common.Localization.Resource.GetString("StorageMigrationsFaultsHistoryView.RunDRSNowLinkLabel");
      }
        
      /// <summary>
      /// Fills the base class's view fields with storage versions before adding them as tabs. The
      /// title label goes at the old button start, and the buttons then start 10 pixels past its
      /// right edge: a label at X 5 with width 120 moves them to X 135.
      /// </summary>
      protected override void AddTabs() {
         CanShowButtonsTextOptions = false;

         mDrsRecommendationsView = new StorageMigrationView();
         mMigrationFaultsView = new StorageMigrationFaultsView();
         mHistoryView = new StorageMigrationHistoryView();

         SuspendLayout();

         LabelEx titleLabel = VpxClient.Common.Util.Helper.AddLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y, VpxClient.Common.Localization.Resource.GetString("vpxClient.RecommendationsFaultsHistoryView"), System.Drawing.FontStyle.Bold, true);
         ButtonsStartPosition = new System.Drawing.Point(titleLabel.Location.X + titleLabel.Size.Width + 10, ButtonsStartPosition.Y);

         this.AddTab(VpxClient.Common.Localization.Resource.GetString("vpxClient.RecommendationsFaultsHistory.RecommendationsView"), mDrsRecommendationsView, ViewID.DrsMigrations);
         this.AddTab(VpxClient.Common.Localization.Resource.GetString("vpxClient.RecommendationsFaultsHistory.MigrationFaultsView"), mMigrationFaultsView, ViewID.DrsMigrationFaults);
         this.AddTab(VpxClient.Common.Localization.Resource.GetString("vpxClient.RecommendationsFaultsHistory.HistoryView"), mHistoryView, ViewID.DrsMigrationHistory);

         ResumeLayout(false);
      }

      /// <summary>
      /// Does nothing when no object is shown. The object is passed with as, so a non-pod object
      /// reaches the refresh call as null.
      /// </summary>
      protected override void mRunDRSNowLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (ManagedObject != null) {
            VpxClient.Common.UiCommands.StoragePod.RefreshRecommendations(VimContext.Service.ServiceInstanceContent.StorageResourceManager, ManagedObject as Vmomi.StoragePod);
         }
      }


      #region Component Designer generated code        

      private IContainer components = null;

      /// <summary>
      /// Disposes the designer container only on explicit disposal, then lets the base release its
      /// own resources.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         // 
         // StorageMigrationsFaultsHistoryView
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }

      #endregion Component Designer generated code

   }
}
