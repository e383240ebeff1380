/*
 * Final page of the virtual NIC migration wizard, showing a two-column summary list. On activation
 * it asks the owning wizard to fill the list, sizes the columns, then moves focus on through the
 * wizard. It adds no summary rows of its own.
 */
using System.Collections.Generic;
using System.Text;
using VpxClientCommon.WizardFramework;
using System.Windows.Forms;


namespace VpxClient.HostConfig.DVS.MigrateVirtualNicWizard
{
   public class SummaryPage : TocWzPage
   {
      private MigrateVnicWizard mParent;
      private System.ComponentModel.IContainer components;
      private Label staticSummary;
      private ListView mSummaryList;
      private ColumnHeader mOptionsColumn;
      private ColumnHeader mValueColumn;

      /// <summary>
      /// Leaves mParent null, so OnActivate would throw unless the page was built with a parent.
      /// </summary>
      public SummaryPage()
      {
         InitializeComponent();
      }
      public SummaryPage(TocWizard parent)
         : base(parent)
      {
         InitializeComponent();

         // Throws InvalidCastException if the parent is any other TocWizard type.
         mParent = (MigrateVnicWizard)parent;
         mTitle = VpxClient.Common.Localization.Resource.GetString("MigrateVnicWizard.Summary.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("MigrateVnicWizard.Summary.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("MigrateVnicWizard.Summary.TOCEntry");
      }

      public override void OnActivate()
      {
         mParent.AccumulateSummary(mSummaryList);
         foreach (ColumnHeader column in mSummaryList.Columns)
         {
            // In Windows Forms, -2 sizes the column to its header, and the last column fills the
            // remaining width.
            column.Width = -2;
         }
         mParent.FocusNext();
      }

      public override void AddSummaryItems(ListView list)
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
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(SummaryPage));
         staticSummary = new Label();
         mSummaryList = new ListView();
         mOptionsColumn = new ColumnHeader();
         mValueColumn = new ColumnHeader();
         SuspendLayout();

         resources.ApplyResources(staticSummary, "staticSummary");
         staticSummary.Name = "staticSummary";

         mSummaryList.Columns.AddRange(new ColumnHeader[] { mOptionsColumn, mValueColumn });
         resources.ApplyResources(mSummaryList, "mSummaryList");
         mSummaryList.FullRowSelect = true;
         mSummaryList.HeaderStyle = ColumnHeaderStyle.None;
         mSummaryList.Name = "mSummaryList";
         mSummaryList.UseCompatibleStateImageBehavior = false;
         mSummaryList.View = View.Details;

         resources.ApplyResources(mOptionsColumn, "mOptionsColumn");
         resources.ApplyResources(mValueColumn, "mValueColumn");

         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mSummaryList);
         Controls.Add(staticSummary);
         Name = "SummaryPage";
         ResumeLayout(false);
      }
   }
}
