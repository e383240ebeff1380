/*
 * Defines a two-page wizard, properties then summary, for creating a portgroup on a distributed
 * virtual switch. The constructor creates an empty portgroup ConfigSpec and passes the wizard
 * itself to both pages. The caller sets DVS, and the pages can reach the spec and switch through
 * the public properties. AddPages fixes the page order and initializes the page list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using VpxClient.Common.Util;
using VpxClient.DVS;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVPortGroupWizard
{
   public class CreateDVPortGroup : TocWizard
   {
      private Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec mConfigSpec;
      private Vmomi.DistributedVirtualSwitch mDVS;

      private PropertiesPage mPageProperties;
      private SummaryPage mPageSummary;
      private System.ComponentModel.IContainer components;

      #region WizardProperties

      public Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec ConfigSpec
      {
         get { return mConfigSpec; }
         set { mConfigSpec = value; }
      }

      public Vmomi.DistributedVirtualSwitch DVS
      {
         get { return mDVS; }
         set { mDVS = value; }
      }
      #endregion



      public CreateDVPortGroup()
      {
         InitializeComponent();
         Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mTocWidth = 180;

         mPageProperties = new PropertiesPage(this);
         mPageSummary  = new SummaryPage(this);

         mConfigSpec = Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec.NewInstance();
                  
         mHelpFileName = Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_DVS_PORTGROUP";
      }

      /// <summary>
      /// Page order follows the AddPage calls, and Initialize runs only after both pages are added.
      /// </summary>
      public override void AddPages()
      {
         mPages.AddPage(mPageProperties);
         mPages.AddPage(mPageSummary);
         mPages.Initialize();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDVPortGroup));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.SuspendLayout();
         // 
         // picWatermark
         // 
         resources.ApplyResources(this.picWatermark, "picWatermark");
         // 
         // tocTOC
         // 
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.tocTOC, "tocTOC");
         // 
         // pnlHeading
         // 
         resources.ApplyResources(this.pnlHeading, "pnlHeading");
         // 
         // lblTitle
         // 
         resources.ApplyResources(this.lblTitle, "lblTitle");
         // 
         // lblSubtitle
         // 
         resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
         // 
         // mGrayText
         // 
         resources.ApplyResources(this.mGrayText, "mGrayText");
         // 
         // pnlButtons
         // 
         resources.ApplyResources(this.pnlButtons, "pnlButtons");
         // 
         // btnBack
         // 
         resources.ApplyResources(this.btnBack, "btnBack");
         // 
         // btnNext
         // 
         resources.ApplyResources(this.btnNext, "btnNext");
         // 
         // BtnCancel
         // 
         resources.ApplyResources(this.BtnCancel, "BtnCancel");
         // 
         // pnlPage
         // 
         resources.ApplyResources(this.pnlPage, "pnlPage");
         // 
         // CreateDVPortGroup
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "CreateDVPortGroup";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
