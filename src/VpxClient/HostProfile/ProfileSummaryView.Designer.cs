using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.HostProfile
{
   /// <summary>
   /// This form displays the summary of all the configuration options available for the
   /// given profile.
   /// </summary>
   public partial class ProfileSummaryView : VpxClientCommon.ViewData
   {
      private EvteTo.CustomControls.SlidePanel slidePanelGeneral;
      private System.Windows.Forms.Panel mPnlGeneral;
      private System.Windows.Forms.Label staticDescriptionLbl;
      private System.Windows.Forms.Label staticNameLbl;
      private System.Windows.Forms.Label mNameLbl;
      private System.Windows.Forms.Label staticComplianceLbl;
      private System.Windows.Forms.Label mComplianceLbl;
      private System.Windows.Forms.Label mDescLbl;
      private EvteTo.CustomControls.SlidePanel mCommandsPanel;
      private EvteTo.CustomControls.CommandList mCommandList;
      private EvteTo.CustomControls.SlidePanel mSummarySlidePanel;
      private System.Windows.Forms.RichTextBox mSummaryText;
      private System.Windows.Forms.Label mReferenceLbl;
      private System.Windows.Forms.Label staticReferenceHostLbl;
      
      
      private System.Windows.Forms.Label mModifiedTimeLbl;
      private System.Windows.Forms.Label staticTimeModifiedLbl;
      private System.Windows.Forms.Label mCreatedTimeLbl;
      private System.Windows.Forms.Label staticTimeCreatedLbl;

      private System.Windows.Forms.Label mProfileVersionLbl;
      private System.Windows.Forms.Label staticVersionLbl;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
            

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

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileSummaryView));
          this.mSummarySlidePanel = new EvteTo.CustomControls.SlidePanel();
          this.mSummaryText = new System.Windows.Forms.RichTextBox();
          this.mCommandsPanel = new EvteTo.CustomControls.SlidePanel();
          this.mCommandList = new EvteTo.CustomControls.CommandList();
          this.slidePanelGeneral = new EvteTo.CustomControls.SlidePanel();
          this.mPnlGeneral = new System.Windows.Forms.Panel();
          this.mProfileVersionLbl = new System.Windows.Forms.Label();
          this.staticVersionLbl = new System.Windows.Forms.Label();
          this.mReferenceLbl = new System.Windows.Forms.Label();
          this.staticReferenceHostLbl = new System.Windows.Forms.Label();
          this.mModifiedTimeLbl = new System.Windows.Forms.Label();
          this.staticTimeModifiedLbl = new System.Windows.Forms.Label();
          this.mCreatedTimeLbl = new System.Windows.Forms.Label();
          this.staticTimeCreatedLbl = new System.Windows.Forms.Label();
          this.mComplianceLbl = new System.Windows.Forms.Label();
          this.mDescLbl = new System.Windows.Forms.Label();
          this.mNameLbl = new System.Windows.Forms.Label();
          this.staticComplianceLbl = new System.Windows.Forms.Label();
          this.staticDescriptionLbl = new System.Windows.Forms.Label();
          this.staticNameLbl = new System.Windows.Forms.Label();
          this.mSummarySlidePanel.SuspendLayout();
          this.mCommandsPanel.SuspendLayout();
          this.slidePanelGeneral.SuspendLayout();
          this.mPnlGeneral.SuspendLayout();
          this.SuspendLayout();
          // 
          // mSummarySlidePanel
          // 
          this.mSummarySlidePanel.AllowDrop = true;
          this.mSummarySlidePanel.BackColor = System.Drawing.Color.White;
          this.mSummarySlidePanel.Controls.Add(this.mSummaryText);
          this.mSummarySlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
          this.mSummarySlidePanel.HeaderLink = null;
          this.mSummarySlidePanel.HeaderText = "Summary";
          this.mSummarySlidePanel.Loading = false;
          resources.ApplyResources(this.mSummarySlidePanel, "mSummarySlidePanel");
          this.mSummarySlidePanel.Name = "mSummarySlidePanel";
          this.mSummarySlidePanel.SlideDownOnCollapse = false;
          // 
          // mSummaryText
          // 
          this.mSummaryText.BackColor = System.Drawing.SystemColors.Window;
          this.mSummaryText.BorderStyle = System.Windows.Forms.BorderStyle.None;
          resources.ApplyResources(this.mSummaryText, "mSummaryText");
          this.mSummaryText.Name = "mSummaryText";
          this.mSummaryText.ReadOnly = true;
          // 
          // mCommandsPanel
          // 
          this.mCommandsPanel.AllowDrop = true;
          this.mCommandsPanel.BackColor = System.Drawing.Color.White;
          this.mCommandsPanel.Controls.Add(this.mCommandList);
          this.mCommandsPanel.Cursor = System.Windows.Forms.Cursors.Default;
          this.mCommandsPanel.HeaderLink = null;
          this.mCommandsPanel.HeaderText = "Commands";
          this.mCommandsPanel.Loading = false;
          resources.ApplyResources(this.mCommandsPanel, "mCommandsPanel");
          this.mCommandsPanel.Name = "mCommandsPanel";
          this.mCommandsPanel.SlideDownOnCollapse = false;
          // 
          // mCommandList
          // 
          this.mCommandList.BackColor = System.Drawing.Color.White;
          this.mCommandList.ImageList = null;
          resources.ApplyResources(this.mCommandList, "mCommandList");
          this.mCommandList.Name = "mCommandList";
          // 
          // slidePanelGeneral
          // 
          this.slidePanelGeneral.AllowDrop = true;
          this.slidePanelGeneral.BackColor = System.Drawing.Color.White;
          this.slidePanelGeneral.Controls.Add(this.mPnlGeneral);
          this.slidePanelGeneral.Cursor = System.Windows.Forms.Cursors.Default;
          this.slidePanelGeneral.HeaderLink = null;
          this.slidePanelGeneral.HeaderText = "General";
          this.slidePanelGeneral.Loading = false;
          resources.ApplyResources(this.slidePanelGeneral, "slidePanelGeneral");
          this.slidePanelGeneral.Name = "slidePanelGeneral";
          this.slidePanelGeneral.SlideDownOnCollapse = false;
          // 
          // mPnlGeneral
          // 
          resources.ApplyResources(this.mPnlGeneral, "mPnlGeneral");
          this.mPnlGeneral.Controls.Add(this.mProfileVersionLbl);
          this.mPnlGeneral.Controls.Add(this.staticVersionLbl);
          this.mPnlGeneral.Controls.Add(this.mReferenceLbl);
          this.mPnlGeneral.Controls.Add(this.staticReferenceHostLbl);
          this.mPnlGeneral.Controls.Add(this.mModifiedTimeLbl);
          this.mPnlGeneral.Controls.Add(this.staticTimeModifiedLbl);
          this.mPnlGeneral.Controls.Add(this.mCreatedTimeLbl);
          this.mPnlGeneral.Controls.Add(this.staticTimeCreatedLbl);
          this.mPnlGeneral.Controls.Add(this.mComplianceLbl);
          this.mPnlGeneral.Controls.Add(this.mDescLbl);
          this.mPnlGeneral.Controls.Add(this.mNameLbl);
          this.mPnlGeneral.Controls.Add(this.staticComplianceLbl);
          this.mPnlGeneral.Controls.Add(this.staticDescriptionLbl);
          this.mPnlGeneral.Controls.Add(this.staticNameLbl);
          this.mPnlGeneral.Name = "mPnlGeneral";
          // 
          // mProfileVersionLbl
          // 
          resources.ApplyResources(this.mProfileVersionLbl, "mProfileVersionLbl");
          this.mProfileVersionLbl.AutoEllipsis = true;
          this.mProfileVersionLbl.Name = "mProfileVersionLbl";
          // 
          // staticVersionLbl
          // 
          resources.ApplyResources(this.staticVersionLbl, "staticVersionLbl");
          this.staticVersionLbl.Name = "staticVersionLbl";
          // 
          // mReferenceLbl
          // 
          resources.ApplyResources(this.mReferenceLbl, "mReferenceLbl");
          this.mReferenceLbl.AutoEllipsis = true;
          this.mReferenceLbl.Name = "mReferenceLbl";
          // 
          // staticReferenceHostLbl
          // 
          resources.ApplyResources(this.staticReferenceHostLbl, "staticReferenceHostLbl");
          this.staticReferenceHostLbl.Name = "staticReferenceHostLbl";
          // 
          // mModifiedTimeLbl
          // 
          resources.ApplyResources(this.mModifiedTimeLbl, "mModifiedTimeLbl");
          this.mModifiedTimeLbl.AutoEllipsis = true;
          this.mModifiedTimeLbl.Name = "mModifiedTimeLbl";
          // 
          // staticTimeModifiedLbl
          // 
          resources.ApplyResources(this.staticTimeModifiedLbl, "staticTimeModifiedLbl");
          this.staticTimeModifiedLbl.Name = "staticTimeModifiedLbl";
          // 
          // mCreatedTimeLbl
          // 
          resources.ApplyResources(this.mCreatedTimeLbl, "mCreatedTimeLbl");
          this.mCreatedTimeLbl.AutoEllipsis = true;
          this.mCreatedTimeLbl.Name = "mCreatedTimeLbl";
          // 
          // staticTimeCreatedLbl
          // 
          resources.ApplyResources(this.staticTimeCreatedLbl, "staticTimeCreatedLbl");
          this.staticTimeCreatedLbl.Name = "staticTimeCreatedLbl";
          // 
          // mComplianceLbl
          // 
          resources.ApplyResources(this.mComplianceLbl, "mComplianceLbl");
          this.mComplianceLbl.AutoEllipsis = true;
          this.mComplianceLbl.Name = "mComplianceLbl";
          // 
          // mDescLbl
          // 
          resources.ApplyResources(this.mDescLbl, "mDescLbl");
          this.mDescLbl.AutoEllipsis = true;
          this.mDescLbl.Name = "mDescLbl";
          // 
          // mNameLbl
          // 
          resources.ApplyResources(this.mNameLbl, "mNameLbl");
          this.mNameLbl.AutoEllipsis = true;
          this.mNameLbl.Name = "mNameLbl";
          // 
          // staticComplianceLbl
          // 
          resources.ApplyResources(this.staticComplianceLbl, "staticComplianceLbl");
          this.staticComplianceLbl.Name = "staticComplianceLbl";
          // 
          // staticDescriptionLbl
          // 
          resources.ApplyResources(this.staticDescriptionLbl, "staticDescriptionLbl");
          this.staticDescriptionLbl.Name = "staticDescriptionLbl";
          // 
          // staticNameLbl
          // 
          resources.ApplyResources(this.staticNameLbl, "staticNameLbl");
          this.staticNameLbl.Name = "staticNameLbl";
          // 
          // $this
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mSummarySlidePanel);
          this.Controls.Add(this.mCommandsPanel);
          this.Controls.Add(this.slidePanelGeneral);
          this.Cursor = System.Windows.Forms.Cursors.Default;
          this.Name = "ProfileSummaryView";
          this.mSummarySlidePanel.ResumeLayout(false);
          this.mCommandsPanel.ResumeLayout(false);
          this.slidePanelGeneral.ResumeLayout(false);
          this.mPnlGeneral.ResumeLayout(false);
          this.ResumeLayout(false);
      }
      #endregion
   }
}
