/*
 * Builds a cluster property view with tabs for recommendations, migration faults and history. It
 * also shows a panel holding a last-updated label, a link that asks the server to refresh
 * recommendations, and a log link. The constructor runs AddTabs before InitializeComponent. On the
 * first context, Init is called, and RefreshManagedObjectRelatedData sets a property filter on the
 * cluster's Recommendation property. OnUpdates then stamps the label with the local time whenever
 * a recommendation array arrives. Tab clicks and ShowFiltering both route to
 * ShowFilteringSeparator for whichever sub-view matches.
 */
using System;
using System.Windows.Forms;
using VpxClient.Cluster.Migration;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.Migration
{
   public partial class RecommendationsFaultsHistoryView : PropViewBase
   {
      protected ViewData mDrsRecommendationsView;
      protected ViewData mMigrationFaultsView;
      protected ViewData mHistoryView;
      protected EvteTo.CustomControls.LinkLabelEx mViewDRSLogLinkLabel;
      protected EvteTo.CustomControls.LinkLabelEx mRunDRSNowLinkLabel;
      protected EvteTo.CustomControls.LabelEx mLastUpdatedLabel;
      protected FlowLayoutPanel mRunDRSPanel;

      public RecommendationsFaultsHistoryView(bool hasHeaderLabel,
                                              bool tabStyleButtons,
                                              bool hasAlarmCounter)
         : base(hasHeaderLabel, tabStyleButtons, hasAlarmCounter)
      {
         // Order matters: the header label and tab sub-views are created first, then the designer
         // code adds mRunDRSPanel and places it at child index 0.
         FinalizeStuff();
         InitializeComponent();
      }

      private void FinalizeStuff()
      {
         AddTabs();
      }

      /// <summary>
      /// Passes false for the header label, tab-style buttons and alarm counter flags, then sets a
      /// white background.
      /// </summary>
      public RecommendationsFaultsHistoryView()
         : this(false, false, false)
      {
         BackColor = System.Drawing.Color.White;
      }

      /// <summary>
      /// Creates all three sub-views every time, even when the faults tab is not added. Init
      /// depends on mHistoryView being set here.
      /// </summary>
      protected virtual void AddTabs()
      {
         CanShowButtonsTextOptions = false;
         mDrsRecommendationsView = new MigrationView();
         mMigrationFaultsView = new MigrationFaultsView();
         mHistoryView = new MigrationHistoryView();

         SuspendLayout();

         var header = Helper.AddLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y,
            Resource.GetString("vpxClient.RecommendationsFaultsHistoryView"),
         System.Drawing.FontStyle.Bold, true);

         // Moves the tab buttons to the right of the header, 10 pixels past it. For example, a
         // header at X=5 that is 120 wide puts the buttons at X=135.
         ButtonsStartPosition = new System.Drawing.Point(header.Location.X + header.Size.Width + 10, ButtonsStartPosition.Y);

         AddTab(Resource.GetString("vpxClient.RecommendationsFaultsHistory.RecommendationsView"),
            (ViewEx)mDrsRecommendationsView, (ViewID)ViewIDs.VIEW_CLUSTER_DRS_MIGRATION);
         // The faults tab appears only when this release feature is on. mMigrationFaultsView is
         // still non-null either way.
         if (VpxClient.Common.ReleaseFeatures.DrsFaults)
         {
            AddTab(Resource.GetString("vpxClient.RecommendationsFaultsHistory.MigrationFaultsView"),
                  (ViewEx)mMigrationFaultsView, (ViewID)ViewIDs.VIEW_CLUSTER_DRS_FAULTS);
         }
         AddTab(Resource.GetString("vpxClient.RecommendationsFaultsHistory.HistoryView"),
            (ViewEx)mHistoryView, (ViewID)ViewIDs.VIEW_CLUSTER_DRS_HISTORY);
         ResumeLayout(false);
      }

      public override void OnFirstVimContext()
      {
         // Uses no main form, the current Parent and styleEx 0. Init returns early once
         // Initialized is set, so calling it again is harmless.
         Init(null, Parent, 0);
         base.OnFirstVimContext();
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            var spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return spec;
         }
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // The filter is built before the base refresh runs. Subclasses can override
         // CreateFilterProps to watch other cluster properties.
         CreateFilter(ManagedObject, CreateFilterProps());
         base.RefreshManagedObjectRelatedData();
      }

      protected virtual QuabeVia.PropertyPathArray CreateFilterProps()
      {
         QuabeVia.PropertyPathArray props = new QuabeVia.PropertyPathArray();
         props.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Recommendation);
         return props;
      }

      /// <summary>
      /// Walks every filter update, object update and change. Each change whose value is a
      /// RecommendationArray overwrites the label, so several matches in one batch leave the last
      /// timestamp. A null value never matches.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate u in fUpdates)
         {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in u.ObjectSet)
            {
               foreach (Vmomi.Core.PropertyCollector.Change c in ou.ChangeSet)
               {
                  if (c.Val is Vmomi.Cluster.RecommendationArray)
                  {
                     mLastUpdatedLabel.Text = string.Format(Resource.GetString("Cluster.RecommendationsFaultsHistoryView.DRSLastUpdated"),
                                                                         DateTime.Now.ToString());
                  }
               }
            }
         }
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         if (Initialized)
         {
            return;
         }
         base.Init(main, parent, styleEx);
         BottomSeparator = true;
         // Subscribes only after base.Init. Hiding the history view's filter control then clears
         // the bottom separator and repaints.
         mHistoryView.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
      }

      public override void PostInit()
      {
         PostInitEx();
      }

      private void OnHideFilterControl()
      {
         BottomSeparator = false;
         Invalidate();
      }

      public override void OnButtonClicked(EvteTo.CustomControls.ButtonEx b)
      {
         base.OnButtonClicked(b);
         // Only the first ViewID of the clicked button is compared. Buttons for other views get
         // base handling only.
         if (b.ViewIDs[0].ViewID == (EvteTo.CustomControls.ViewID)ViewIDs.VIEW_CLUSTER_DRS_MIGRATION)
         {
            ShowFilteringSeparator(mDrsRecommendationsView);
         }
         else if (b.ViewIDs[0].ViewID == (EvteTo.CustomControls.ViewID)ViewIDs.VIEW_CLUSTER_DRS_HISTORY)
         {
            ShowFilteringSeparator(mHistoryView);
         }
         else if (b.ViewIDs[0].ViewID == (EvteTo.CustomControls.ViewID)ViewIDs.VIEW_CLUSTER_DRS_FAULTS)
         {
            ShowFilteringSeparator(mMigrationFaultsView);
         }
      }

      public override void ShowFiltering()
      {
         base.ShowFiltering();
         ViewData currview = (ViewData)GetActiveView();
         ShowFilteringSeparator(currview);
      }

      protected virtual void mRunDRSNowLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The `as` cast gives null when the managed object is not a ClusterComputeResource.
         if (ManagedObject != null)
         {
            VpxClient.Common.UiCommands.Cluster.RefreshRecommendations(ManagedObject as Vmomi.ClusterComputeResource);
         }
      }

   }
}
