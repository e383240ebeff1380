/*
 * Shows the wizard's last page. Each time it is entered, the parent wizard fills its two-column
 * list with the collected settings, the columns are resized and focus moves to the Next button.
 * The page adds no rows of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVPortGroupWizard
{
   public class SummaryPage : TocWzPage
   {
      private CreateDVPortGroup mParent;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mLabelDescription;
      private System.Windows.Forms.ListView mSummaryList;
      private System.Windows.Forms.ColumnHeader mOptionsColumn;
      private System.Windows.Forms.ColumnHeader mValueColumn;

      public SummaryPage()
      {
         InitializeComponent();
      }

      public SummaryPage(TocWizard myBoss)
      : base(myBoss)
      {
         InitializeComponent();
         // The `as` cast leaves mParent null when the wizard is not a CreateDVPortGroup, and
         // OnActivate would then fail.
         mParent = myBoss as CreateDVPortGroup;
         mTocEntry = Localization.Resource.GetString ("CreateDVPortGroup.SummaryPage.TOCEntry");
         mTitle = Localization.Resource.GetString ("CreateDVPortGroup.SummaryPage.Title");
         mSubtitle = Localization.Resource.GetString ("CreateDVPortGroup.SummaryPage.Subtitle");
      }

      public override void OnActivate()
      {
         mParent.AccumulateSummary(mSummaryList);
         foreach (ColumnHeader ch in mSummaryList.Columns)
         {
            // A width of -2 tells the Windows list view to size the column automatically after it
            // has been filled.
            ch.Width = -2;
         }
         mParent.FocusNext();
      }

      /// <summary>
      /// Left empty so this page adds no rows of its own to the summary.
      /// </summary>
      public override void AddSummaryItems(System.Windows.Forms.ListView list)
      {
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryPage));
         this.mLabelDescription = new System.Windows.Forms.Label();
         this.mSummaryList = new System.Windows.Forms.ListView();
         this.mOptionsColumn = new System.Windows.Forms.ColumnHeader();
         this.mValueColumn = new System.Windows.Forms.ColumnHeader();
         this.SuspendLayout();

         resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
         this.mLabelDescription.Name = "mLabelDescription";

         this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOptionsColumn,
            this.mValueColumn});
         resources.ApplyResources(this.mSummaryList, "mSummaryList");
         this.mSummaryList.FullRowSelect = true;
         this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mSummaryList.Name = "mSummaryList";
         this.mSummaryList.UseCompatibleStateImageBehavior = false;
         this.mSummaryList.View = System.Windows.Forms.View.Details;

         resources.ApplyResources(this.mOptionsColumn, "mOptionsColumn");
         resources.ApplyResources(this.mValueColumn, "mValueColumn");

         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mSummaryList);
         this.Controls.Add(this.mLabelDescription);
         this.Name = "SummaryPage";
         this.ResumeLayout(false);
      }
   }
}
