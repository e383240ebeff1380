/*
 * A wizard page that lays out a ready label, a two-column list with hidden headers, and a warning
 * picture beside a warning label, with sizes and text applied from the form's resources. Each
 * activation passes the list to the wizard's AccumulateSummary before the base activation runs.
 * The constructor that takes the wizard hands it to the base page and reads the table-of-contents
 * entry, title and subtitle from localized strings.
 */
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVSUpgradeWizard
{
   /// <summary>
   /// Last page of the upgrade wizard. It shows the accumulated summary list and a warning icon
   /// beside the upgrade warning text.
   /// </summary>
   public class SummaryPage : TocWzPage
   {
      /// <summary>
      /// Sets only the warning icon. The TOC entry, title and subtitle are set only by the wizard
      /// constructor.
      /// </summary>
      public SummaryPage()
      {
         this.InitializeComponent();

         mUpgradeWarningPicture.Image = Resource.GetImage("icons/warning");
      }

      public SummaryPage(TocWizard myBoss)
         : base (myBoss)
      {
         // InitializeComponent has to run first, because it creates mUpgradeWarningPicture;
         // setting the image before it would dereference null.
         this.InitializeComponent();

         mUpgradeWarningPicture.Image = Resource.GetImage("icons/warning");

         this.mTocEntry = Resource.GetString("DVSUpgradeWizard.SummaryPage.TOCEntry");
         this.mTitle = Resource.GetString("DVSUpgradeWizard.SummaryPage.Title");
         this.mSubtitle = Resource.GetString("DVSUpgradeWizard.SummaryPage.Subtitle");
      }

      public override void OnActivate()
      {
         // This runs on every activation, not once, so the list follows changes made on earlier
         // pages after the user goes back.
         mWizard.AccumulateSummary(mSummaryList);
         // The list is filled before the base activation runs, so the base page sees the current
         // summary.
         base.OnActivate();
      }

      public override PageValidationResult ValidateData()
      {
         // There is nothing to check on this page, so it never blocks the wizard.
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Owned components are released only on an explicit Dispose, not from a finalizer,
         // following the standard dispose pattern.
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Designer generated code
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary> 
      /// Required method for Designer support
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryPage));
         this.staticReadyForUpgrade = new System.Windows.Forms.Label();
         this.mSummaryList = new System.Windows.Forms.ListView();
         this.mOptionColumn = new System.Windows.Forms.ColumnHeader();
         this.mValueColumn = new System.Windows.Forms.ColumnHeader();
         this.mUpgradeWarningTable = new System.Windows.Forms.TableLayoutPanel();
         this.mUpgradeWarningPicture = new System.Windows.Forms.PictureBox();
         this.mUpgradeWarningLabel = new System.Windows.Forms.Label();
         this.mSummaryPageTable = new System.Windows.Forms.TableLayoutPanel();
         this.mUpgradeWarningTable.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpgradeWarningPicture)).BeginInit();
         this.mSummaryPageTable.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticReadyForUpgrade
         // 
         resources.ApplyResources(this.staticReadyForUpgrade, "staticReadyForUpgrade");
         this.staticReadyForUpgrade.Name = "staticReadyForUpgrade";
         // 
         // mSummaryList
         // 
         this.mSummaryList.AutoArrange = false;
         this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOptionColumn,
            this.mValueColumn});
         resources.ApplyResources(this.mSummaryList, "mSummaryList");
         this.mSummaryList.FullRowSelect = true;
         this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mSummaryList.MultiSelect = false;
         this.mSummaryList.Name = "mSummaryList";
         this.mSummaryList.UseCompatibleStateImageBehavior = false;
         this.mSummaryList.View = System.Windows.Forms.View.Details;
         // 
         // mOptionColumn
         // 
         resources.ApplyResources(this.mOptionColumn, "mOptionColumn");
         // 
         // mValueColumn
         // 
         resources.ApplyResources(this.mValueColumn, "mValueColumn");
         // 
         // mUpgradeWarningTable
         // 
         resources.ApplyResources(this.mUpgradeWarningTable, "mUpgradeWarningTable");
         this.mUpgradeWarningTable.Controls.Add(this.mUpgradeWarningPicture, 0, 0);
         this.mUpgradeWarningTable.Controls.Add(this.mUpgradeWarningLabel, 1, 0);
         this.mUpgradeWarningTable.Name = "mUpgradeWarningTable";
         // 
         // mUpgradeWarningPicture
         // 
         resources.ApplyResources(this.mUpgradeWarningPicture, "mUpgradeWarningPicture");
         this.mUpgradeWarningPicture.Name = "mUpgradeWarningPicture";
         this.mUpgradeWarningPicture.TabStop = false;
         // 
         // mUpgradeWarningLabel
         // 
         resources.ApplyResources(this.mUpgradeWarningLabel, "mUpgradeWarningLabel");
         this.mUpgradeWarningLabel.Name = "mUpgradeWarningLabel";
         // 
         // mSummaryPageTable
         // 
         resources.ApplyResources(this.mSummaryPageTable, "mSummaryPageTable");
         this.mSummaryPageTable.Controls.Add(this.staticReadyForUpgrade, 0, 0);
         this.mSummaryPageTable.Controls.Add(this.mUpgradeWarningTable, 0, 2);
         this.mSummaryPageTable.Controls.Add(this.mSummaryList, 0, 1);
         this.mSummaryPageTable.Name = "mSummaryPageTable";
         // 
         // SummaryPage
         // 
         this.Controls.Add(this.mSummaryPageTable);
         resources.ApplyResources(this, "$this");
         this.Name = "SummaryPage";
         this.mUpgradeWarningTable.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mUpgradeWarningPicture)).EndInit();
         this.mSummaryPageTable.ResumeLayout(false);
         this.mSummaryPageTable.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.Label staticReadyForUpgrade;
      private System.Windows.Forms.ListView mSummaryList;
      private System.Windows.Forms.ColumnHeader mOptionColumn;
      private System.Windows.Forms.ColumnHeader mValueColumn;
      private System.Windows.Forms.TableLayoutPanel mUpgradeWarningTable;
      private System.Windows.Forms.PictureBox mUpgradeWarningPicture;
      private System.Windows.Forms.Label mUpgradeWarningLabel;
      /// <summary>
      /// Holds the ready label in row 0, the summary list in row 1 and the warning table in row 2.
      /// </summary>
      private System.Windows.Forms.TableLayoutPanel mSummaryPageTable;
   }
}
