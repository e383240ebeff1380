/*
 * Hosts the four-page mirror session wizard for one distributed switch: properties, sources,
 * destinations and summary. Each page is given this wizard and, when validated, writes its part
 * into the single VspanSession object exposed by VspanSessionConfig. After the last page, that
 * object therefore holds the whole session. The public constructor runs the private one first, so
 * the form is built before the pages are created. AddPages then registers the pages in display
 * order.
 */
using System.Windows.Forms;
using QuabeVia.Utils;
using static Vmomi.DistributedVirtualSwitch;
using Vmomi.Dvs;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.DVS.DVMirror.DVMirrorControls;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVMirror
{
   public class DVMirrorWizard : TocWizard
   {
      #region Variables
      private readonly DVMirrorPropertiesPage mPropertiesPage;
      private readonly DVMirrorSourcePage mSourcePage;
      private readonly DVMirrorDestinationsPage mDestinationsPage;
      private readonly DVMirrorSummary mSummaryPage;
      private readonly EvtetoDistributedVirtualSwitch mDvs;
      private System.ComponentModel.IContainer components;
      #endregion

      #region private members
      /// <summary>
      /// Created once with the wizard and never replaced; every page writes into this same
      /// instance.
      /// </summary>
      private readonly EvtetoDistributedVirtualSwitch.VspanSession mVspanSessionConfig = EvtetoDistributedVirtualSwitch.VspanSession.NewInstance();
      #endregion

      #region Constructor
      /// <summary>
      /// Builds the form, applies the dialog display settings, widens the table of contents and
      /// sets the help file and default help topic. It is reachable only through the public
      /// constructor.
      /// </summary>
      private DVMirrorWizard()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         //adjust wizard's TOC width to support longer translations.
         mTocWidth = 188;

         mHelpFileName = Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_DVMIRROR_GENERAL";
      }


      /// <summary>
      /// The existing session names go to the properties page for the duplicate-name check, and the
      /// uplink port policy goes to the destinations page.
      /// </summary>
      public DVMirrorWizard(EvtetoDistributedVirtualSwitch dvs, Set<string> existingSessionNames, UplinkPortPolicy uplinkPortPolicy)
         :this()
      {
          
         mDvs = dvs;
         mPropertiesPage = new DVMirrorPropertiesPage(this, existingSessionNames);
         mSourcePage = new DVMirrorSourcePage(this);
         mDestinationsPage = new DVMirrorDestinationsPage(this, uplinkPortPolicy);
         mSummaryPage = new DVMirrorSummary(this);
      }

      #endregion
      #region Accessors
      public EvtetoDistributedVirtualSwitch Dvs
      {
         get
         {
            return mDvs;
         }
      }

      public EvtetoDistributedVirtualSwitch.VspanSession VspanSessionConfig
      {
         get
         {
            return mVspanSessionConfig;
         }
      }
      #endregion
      #region Wizard Framework Overridables

      /// <summary>
      /// The order of the AddPage calls sets the page order shown to the user. Initialize is called
      /// only after all four pages are added.
      /// </summary>
      public override void AddPages()
      {
         mPages.AddPage(mPropertiesPage);
         mPages.AddPage(mSourcePage);
         mPages.AddPage(mDestinationsPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();
      }
      #endregion

      #region Other implementation
      /// <summary>
      /// Cleanup routine - release external resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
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
         // mPnlWait
         // 
         resources.ApplyResources(this.mPnlWait, "mPnlWait");
         // 
         // DVMirrorWizard
         // 
         resources.ApplyResources(this, "$this");
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DVMirrorWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      #endregion
   }
}
