using System;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClient.Voe.NewVApp;
using VpxClient.Voe.CloneVApp;

namespace VpxClient.Voe
{
   public partial class SummaryPg : TocWzPage
   {

      public SummaryPg()
      {
         InitializeComponent();
      }

      public SummaryPg(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();

         mTitle = Common.Localization.Resource.GetString("NVW.SummaryPage.Title");
         mSubtitle = Common.Localization.Resource.GetString("NVW.SummaryPage.Subtitle");
         mTocEntry = Common.Localization.Resource.GetString("TocWizard.Summary.TOCstring");

         mGroupDepth = 0;
         // The help context depends on the wizard type. Other wizards keep the base default.
         if (myBoss is NewVAppWizard)
         {
            mPageContextID = "IDH_VSERVICE_NEW_COMPLETE";
         }
         else if (myBoss is CloneVAppWizard)
         {
            mPageContextID = "IDH_VSERVICE_CLONE_COMPLETE";
         }
         mSummaryOption = String.Empty;
      }

      ///<summary>
      /// Tests whether the data on this page is correct
      ///</summary>
      ///<remarks>This page has no user input, so this function always returns true.</remarks>
      public override PageValidationResult ValidateData()
      {
         return PageValidationResult.Success;
      }

      ///<summary>
      /// Displays the summary of the configuration collected in the wizard for user acceptance
      ///</summary>
      ///<remarks> Generates the summary list with the collected selections made by the user.
      ///          Since this is a generic interface, it calls the AccumulateSummary method defined
      ///          in the derived class</remarks>
      public override void OnActivate()
      {
         // AccumulateSummary of derived wizard
         mWizard.AccumulateSummary(mSummaryList);
         // This runs after the summary rows are filled in. A width of -2 sizes each column to its
         // header, and the last column fills the rest of the list.
         foreach (ColumnHeader header in mSummaryList.Columns)
         {
            header.Width = -2;
         }

         // Let the WizardForm know that we want the focus
         mWizard.FocusNext();
      }
   }
}
