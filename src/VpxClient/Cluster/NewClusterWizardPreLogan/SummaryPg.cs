/*
 * Final page of this cluster wizard, made of a label and a two-column, headerless details list.
 * The wizard fills the list when the page becomes active. OnActivate asks the parent
 * NewClusterWizard to write its summary into the list, then sizes the columns to fit and calls
 * FocusNext on the wizard.
 */
using System;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
   /// <summary>
   /// Summary description for SummaryPg.
   /// </summary>
   public class SummaryPg : TocWzPage
   {
      private System.Windows.Forms.Label staticSummary;
      private System.Windows.Forms.ListView mSummaryList;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ColumnHeader mOptionsColumn;
      private System.Windows.Forms.ColumnHeader mValueColumn;
      private NewClusterWizard mParent = null;

      public SummaryPg()
      {
         InitializeComponent();
      }
      
      public SummaryPg( TocWizard parent ) : base( parent )
      {
         InitializeComponent();

         mParent = (NewClusterWizard) parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString( "NewClusterWizard.Summary.Title" );
         mSubtitle = Resource.GetString( "NewClusterWizard.Summary.SubTitle" );
         mTocEntry = Resource.GetString( "NewClusterWizard.Summary.TOCentry" );
         mSummaryOption = String.Empty;
      }

      public override void OnActivate()
      {
         // The rows must be in the list before the column widths below are computed, since the
         // sizing depends on their content.
         mParent.AccumulateSummary( mSummaryList );

         foreach ( ColumnHeader columnHeader in mSummaryList.Columns )
         {
            // A width of -2 tells the list view to size each column to fit its contents and header
            // text.
            columnHeader.Width = -2;
         }         
         mParent.FocusNext();
      }
      
      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
		
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ResourceManager resources = new System.Resources.ResourceManager( typeof(SummaryPg) );
         this.staticSummary = new System.Windows.Forms.Label();
         this.mSummaryList = new System.Windows.Forms.ListView();
         this.mOptionsColumn = new System.Windows.Forms.ColumnHeader();
         this.mValueColumn = new System.Windows.Forms.ColumnHeader();
         this.SuspendLayout();
         // 
         // staticSummary
         // 
         this.staticSummary.AccessibleDescription = resources.GetString( "staticSummary.AccessibleDescription" );
         this.staticSummary.AccessibleName = resources.GetString( "staticSummary.AccessibleName" );
         this.staticSummary.Anchor = ( (System.Windows.Forms.AnchorStyles) ( resources.GetObject( "staticSummary.Anchor" ) ) );
         this.staticSummary.AutoSize = ( (bool) ( resources.GetObject( "staticSummary.AutoSize" ) ) );
         this.staticSummary.Dock = ( (System.Windows.Forms.DockStyle) ( resources.GetObject( "staticSummary.Dock" ) ) );
         this.staticSummary.Enabled = ( (bool) ( resources.GetObject( "staticSummary.Enabled" ) ) );
         this.staticSummary.Font = ( (System.Drawing.Font) ( resources.GetObject( "staticSummary.Font" ) ) );
         this.staticSummary.Image = ( (System.Drawing.Image) ( resources.GetObject( "staticSummary.Image" ) ) );
         this.staticSummary.ImageAlign = ( (System.Drawing.ContentAlignment) ( resources.GetObject( "staticSummary.ImageAlign" ) ) );
         this.staticSummary.ImageIndex = ( (int) ( resources.GetObject( "staticSummary.ImageIndex" ) ) );
         this.staticSummary.ImeMode = ( (System.Windows.Forms.ImeMode) ( resources.GetObject( "staticSummary.ImeMode" ) ) );
         this.staticSummary.Location = ( (System.Drawing.Point) ( resources.GetObject( "staticSummary.Location" ) ) );
         this.staticSummary.Name = "staticSummary";
         this.staticSummary.RightToLeft = ( (System.Windows.Forms.RightToLeft) ( resources.GetObject( "staticSummary.RightToLeft" ) ) );
         this.staticSummary.Size = ( (System.Drawing.Size) ( resources.GetObject( "staticSummary.Size" ) ) );
         this.staticSummary.TabIndex = ( (int) ( resources.GetObject( "staticSummary.TabIndex" ) ) );
         this.staticSummary.Text = resources.GetString( "staticSummary.Text" );
         this.staticSummary.TextAlign = ( (System.Drawing.ContentAlignment) ( resources.GetObject( "staticSummary.TextAlign" ) ) );
         this.staticSummary.Visible = ( (bool) ( resources.GetObject( "staticSummary.Visible" ) ) );
         // 
         // mSummaryList
         // 
         this.mSummaryList.AccessibleDescription = resources.GetString( "mSummaryList.AccessibleDescription" );
         this.mSummaryList.AccessibleName = resources.GetString( "mSummaryList.AccessibleName" );
         this.mSummaryList.Alignment = ( (System.Windows.Forms.ListViewAlignment) ( resources.GetObject( "mSummaryList.Alignment" ) ) );
         this.mSummaryList.Anchor = ( (System.Windows.Forms.AnchorStyles) ( resources.GetObject( "mSummaryList.Anchor" ) ) );
         this.mSummaryList.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject( "mSummaryList.BackgroundImage" ) ) );
         this.mSummaryList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] 
                                             {
                                                this.mOptionsColumn,
                                                this.mValueColumn
                                             } );
         this.mSummaryList.Dock = ( (System.Windows.Forms.DockStyle) ( resources.GetObject( "mSummaryList.Dock" ) ) );
         this.mSummaryList.Enabled = ( (bool) ( resources.GetObject( "mSummaryList.Enabled" ) ) );
         this.mSummaryList.Font = ( (System.Drawing.Font) ( resources.GetObject( "mSummaryList.Font" ) ) );
         this.mSummaryList.FullRowSelect = true;
         this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mSummaryList.ImeMode = ( (System.Windows.Forms.ImeMode) ( resources.GetObject( "mSummaryList.ImeMode" ) ) );
         this.mSummaryList.LabelWrap = ( (bool) ( resources.GetObject( "mSummaryList.LabelWrap" ) ) );
         this.mSummaryList.Location = ( (System.Drawing.Point) ( resources.GetObject( "mSummaryList.Location" ) ) );
         this.mSummaryList.Name = "mSummaryList";
         this.mSummaryList.RightToLeft = ( (System.Windows.Forms.RightToLeft) ( resources.GetObject( "mSummaryList.RightToLeft" ) ) );
         this.mSummaryList.Size = ( (System.Drawing.Size) ( resources.GetObject( "mSummaryList.Size" ) ) );
         this.mSummaryList.TabIndex = ( (int) ( resources.GetObject( "mSummaryList.TabIndex" ) ) );
         this.mSummaryList.Text = resources.GetString( "mSummaryList.Text" );
         this.mSummaryList.View = System.Windows.Forms.View.Details;
         this.mSummaryList.Visible = ( (bool) ( resources.GetObject( "mSummaryList.Visible" ) ) );
         // 
         // mOptionsColumn
         // 
         this.mOptionsColumn.Text = resources.GetString( "mOptionsColumn.Text" );
         this.mOptionsColumn.TextAlign = ( (System.Windows.Forms.HorizontalAlignment) ( resources.GetObject( "mOptionsColumn.TextAlign" ) ) );
         this.mOptionsColumn.Width = ( (int) ( resources.GetObject( "mOptionsColumn.Width" ) ) );
         // 
         // mValueColumn
         // 
         this.mValueColumn.Text = resources.GetString( "mValueColumn.Text" );
         this.mValueColumn.TextAlign = ( (System.Windows.Forms.HorizontalAlignment) ( resources.GetObject( "mValueColumn.TextAlign" ) ) );
         this.mValueColumn.Width = ( (int) ( resources.GetObject( "mValueColumn.Width" ) ) );
         // 
         // SummaryPg
         // 
         this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
         this.AccessibleName = resources.GetString( "$this.AccessibleName" );
         this.AutoScroll = ( (bool) ( resources.GetObject( "$this.AutoScroll" ) ) );
         this.AutoScrollMargin = ( (System.Drawing.Size) ( resources.GetObject( "$this.AutoScrollMargin" ) ) );
         this.AutoScrollMinSize = ( (System.Drawing.Size) ( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
         this.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject( "$this.BackgroundImage" ) ) );
         this.Controls.Add( this.mSummaryList );
         this.Controls.Add( this.staticSummary );
         this.Enabled = ( (bool) ( resources.GetObject( "$this.Enabled" ) ) );
         this.Font = ( (System.Drawing.Font) ( resources.GetObject( "$this.Font" ) ) );
         this.ImeMode = ( (System.Windows.Forms.ImeMode) ( resources.GetObject( "$this.ImeMode" ) ) );
         this.Location = ( (System.Drawing.Point) ( resources.GetObject( "$this.Location" ) ) );
         this.Name = "SummaryPg";
         this.RightToLeft = ( (System.Windows.Forms.RightToLeft) ( resources.GetObject( "$this.RightToLeft" ) ) );
         this.Size = ( (System.Drawing.Size) ( resources.GetObject( "$this.Size" ) ) );
         this.ResumeLayout( false );
      }
      #endregion
   }
}
