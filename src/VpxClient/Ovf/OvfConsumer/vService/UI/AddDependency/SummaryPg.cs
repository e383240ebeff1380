/*
 * Supplies a wizard's summary step. The constructor that takes the wizard sets the page's
 * localized title, subtitle and table-of-contents entry, its depth and help context, and an empty
 * summary option. Each activation has the wizard fill the list view, then resizes the columns and
 * moves focus on. Validation never blocks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency
{
	/// <summary>
	/// Summary description for SummaryPg.
	/// </summary>
	public class SummaryPg : TocWzPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView mSummaryList;
		private System.Windows.Forms.Label staticDescriptionLabel;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;

		/// <summary>
		/// Only builds the controls; it sets no wizard, titles or help context.
		/// </summary>
		public SummaryPg()
		{
			// For designer only.
			InitializeComponent();
		}

		public SummaryPg(TocWizard myBoss) : base(myBoss)
		{
			InitializeComponent();

			mTitle = Resource.GetString("ADW.SummaryPage.Title");
			mSubtitle = Resource.GetString("ADW.SummaryPage.Subtitle");
			mTocEntry = Resource.GetString("TocWizard.Summary.TOCstring");
			mGroupDepth = 0;
			mPageContextID = "IDH_VSERVICE_NEW_COMPLETE";

			mSummaryOption = String.Empty;
		}

        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            return PageValidationResult.Success;
        }

		public override void OnActivate()
		{
			mWizard.AccumulateSummary(mSummaryList);

			// The wizard fills this list on every activation, so the columns are resized only
			// after it is filled.
			foreach (ColumnHeader column in mSummaryList.Columns)
				column.Width = -2;

			mWizard.FocusNext();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SummaryPg));
            this.mSummaryList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.staticDescriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mSummaryList
            // 
            resources.ApplyResources(this.mSummaryList, "mSummaryList");
            this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mSummaryList.Name = "mSummaryList";
            this.mSummaryList.UseCompatibleStateImageBehavior = false;
            this.mSummaryList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // staticDescriptionLabel
            // 
            resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
            this.staticDescriptionLabel.Name = "staticDescriptionLabel";
            // 
            // SummaryPg
            // 
            this.Controls.Add(this.staticDescriptionLabel);
            this.Controls.Add(this.mSummaryList);
            resources.ApplyResources(this, "$this");
            this.Name = "SummaryPg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
