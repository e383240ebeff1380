/*
 * Shows the wizard's closing page: an introduction label above a two-column details list. Each
 * time the page is activated, the owning wizard fills the list with its pages' summary rows, and
 * then the columns are resized to fit.
 */
using System.Windows.Forms;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// The last page of a wizard: an introduction (mIntro1) over a two-column list (mSummaryList)
   /// that the wizard fills with every page's summary rows each time the page is shown.
   /// </summary>
   public class TocSummaryPage : TocWzPage
   {
      // The client's string table, read as VpxClient.Common.Localization.Resource reads it.
      private static readonly QuabeVia.Utils.StringResourceRepository sStrings =
         new QuabeVia.Utils.StringResourceRepository("VpxClient.vpxClientStrings", typeof(TocSummaryPage).Assembly);

      protected Label mIntro1;
      protected ListView mSummaryList;
      protected ColumnHeader mOptionsColumn;
      protected ColumnHeader mValuesColumn;

      public TocSummaryPage()
      {
         InitializeComponent();
      }

      public TocSummaryPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         // The title, subtitle and table-of-contents entry come from the client's string table.
         // The three-argument constructor then overwrites the first two.
         mTitle = sStrings.GetString("TocWizard.Summary.Title");
         mSubtitle = sStrings.GetString("TocWizard.Summary.Subtitle");
         mTocEntry = sStrings.GetString("TocWizard.Summary.TOCstring");
      }

      public TocSummaryPage(TocWizard myBoss, string bigWelcome, string smallWelcome) : this(myBoss)
      {
         mTitle = bigWelcome;
         mSubtitle = smallWelcome;
      }

      public override void OnActivate()
      {
         mWizard.AccumulateSummary(mSummaryList);
         foreach (ColumnHeader column in mSummaryList.Columns)
         {
            // In WinForms, a width of -2 sizes each column to the wider of its header and its
            // longest entry, so it has to be set after the rows are added.
            column.Width = -2;
         }
      }

      private void InitializeComponent()
      {
         mIntro1 = new Label();
         mSummaryList = new ListView();
         mOptionsColumn = new ColumnHeader();
         mValuesColumn = new ColumnHeader();
         SuspendLayout();

         mIntro1.Name = "mIntro1";
         mIntro1.Dock = DockStyle.Top;
         mIntro1.Height = 32;

         mSummaryList.Name = "mSummaryList";
         mSummaryList.Dock = DockStyle.Fill;
         mSummaryList.View = View.Details;
         mSummaryList.FullRowSelect = true;
         mSummaryList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
         mSummaryList.Columns.AddRange(new ColumnHeader[] { mOptionsColumn, mValuesColumn });

         Controls.Add(mSummaryList);
         Controls.Add(mIntro1);
         Name = "TocSummaryPage";
         ResumeLayout(false);
      }
   }
}
