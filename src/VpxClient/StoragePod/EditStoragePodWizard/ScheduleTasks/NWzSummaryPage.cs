/*
 * Final page of the schedule task wizard. When activated, it asks the parent wizard to fill its
 * details list view and then moves focus to Next.
 */
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public partial class NWzSummaryPage : TocWzPage {
      private NewScheduleTaskWizard mParent;

      public NWzSummaryPage() {
         InitializeComponent();
      }

      public NWzSummaryPage(TocWizard parent) : base(parent) {
         InitializeComponent();
         mParent = (NewScheduleTaskWizard)parent;

         mGroupDepth = 0;
         mTitle = Resource.GetString("NewScheduleTaskWizard.Summary.Title");
         mSubtitle = Resource.GetString("NewScheduleTaskWizard.Summary.SubTitle");
         mTocEntry = Resource.GetString("NewScheduleTaskWizard.Summary.TOCentry");

         mPageContextID = "IDH_POD_TASK";
      }

      public override void OnActivate() {
         mParent.AccumulateSummary(mSummaryList);
         mParent.FocusNext();
      }

      /// <summary>
      /// Left empty so that this page adds no rows of its own to the summary it displays.
      /// </summary>
      public override void AddSummaryItems(ListView listView) {
      }
   }
}
