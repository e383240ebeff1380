using System.Drawing;
using EvteTo.CustomControls;
using VpxClientCommon;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.Performance
{
   /// <summary>
   /// The performance tab of an entity: an Overview tab (the charts the server's statistics
   /// service draws, PerformanceContainer) and an Advanced tab (the client's own chart,
   /// PerformanceView).
   /// </summary>
   public class PerfBaseView : PropViewBase
   {
      /// <summary>
      /// The tabs, by the view ids they are added under (the tab a performance tab opens on).
      /// </summary>
      public enum Tabs
      {
         OVERVIEW = ViewID.Performance,
         ADVANCED = ViewID.PerformanceView,
      }

      private PerformanceContainer mOverview;
      private PerformanceView mAdvanced;

      public PerfBaseView(bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter)
         : base(hasHeaderLabel, tabStyleButtons, hasAlarmCounter)
      {
         AddTabs();
      }

      public PerfBaseView()
         : base(false, false, false)
      {
         BackColor = Color.White;
         AddTabs();
      }

      private void AddTabs()
      {
         mOverview = new PerformanceContainer();
         mAdvanced = new PerformanceView();
         SuspendLayout();
         AddTab(Resource.GetString("Performance.PerfBaseView.Overview"), mOverview, (ViewID)Tabs.OVERVIEW);
         AddTab(Resource.GetString("Performance.PerfBaseView.Advanced"), mAdvanced, (ViewID)Tabs.ADVANCED);
         ResumeLayout(false);
      }

      public override void OnFirstVimContext()
      {
         Init(null, Parent, 0);
         base.OnFirstVimContext();
      }
   }
}
