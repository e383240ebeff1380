/*
 * Lets the user choose the installation image for an easy install, either typed in or picked
 * through a file dialog. The wizard's Next button stays enabled only while the box holds non-blank
 * text. Each activation reloads the box from mNWz.EasyInstall.Config.InstallMedia. ValidateData
 * writes the trimmed path back there and also uses it as the summary value, so typed edits reach
 * the configuration only when the page is validated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.GOSInstall;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Easy-install page for the installation media: the ISO image the guest system is installed
   /// from. The path goes into the easy-install configuration when the page is validated.
   /// </summary>
   public class NWzInstallationMediaPage : TocWzPage
   {
      private NWz mNWz;
      private Label mLblImage;
      private TextBox mTxtImage;
      private Button mBtnBrowse;

      public NWzInstallationMediaPage()
      {
         InitializeComponent();
      }

      public NWzInstallationMediaPage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mNWz = (NWz)myBoss;
         mGroupDepth = 0;
         mTitle = Resource.GetString("VMConfig.NWzInstallationMediaPage.Title");
         mSubtitle = Resource.GetString("VMConfig.NWzInstallationMediaPage.Subtitle");
         mTocEntry = Resource.GetString("VMConfig.NWzInstallationMediaPage.TOCentry");
         mSummaryOption = Resource.GetString("VMConfig.NWzInstallationMediaPage.Summary");
         mPageContextID = "IDH_EZINSTALL_MEDIA";
      }

      private void InitializeComponent()
      {
         mLblImage = new Label();
         mTxtImage = new TextBox();
         mBtnBrowse = new Button();
         SuspendLayout();
         mLblImage.AutoSize = true;
         mLblImage.Location = new Point(8, 11);
         mLblImage.Text = Resource.GetString("VMConfig.NWzInstallationMediaPage.Image");
         mTxtImage.Location = new Point(120, 8);
         mTxtImage.Name = "mTxtImage";
         mTxtImage.Size = new Size(240, 20);
         mTxtImage.TextChanged += new EventHandler(OnChanged);
         mBtnBrowse.Location = new Point(366, 7);
         mBtnBrowse.Name = "mBtnBrowse";
         mBtnBrowse.Text = Resource.GetString("VMConfig.NWzInstallationMediaPage.Browse");
         mBtnBrowse.Click += new EventHandler(OnBrowse);
         Controls.Add(mLblImage);
         Controls.Add(mTxtImage);
         Controls.Add(mBtnBrowse);
         Name = "NWzInstallationMediaPage";
         ResumeLayout(false);
         PerformLayout();
      }

      public override void OnActivate()
      {
         base.OnActivate();
         // A missing location shows as an empty box, which leaves Next disabled.
         mTxtImage.Text = mNWz.EasyInstall.Config.InstallMedia.MediaLocation ?? string.Empty;
         // This is called directly because assigning the same text again raises no TextChanged,
         // and Next would otherwise keep its state from an earlier visit.
         OnChanged(this, EventArgs.Empty);
      }

      private void OnChanged(object sender, EventArgs e)
      {
         // Whitespace alone counts as empty, so a box holding only spaces disables Next.
         mWizard.NextEnabled = mTxtImage.Text.Trim().Length != 0;
      }

      private void OnBrowse(object sender, EventArgs e)
      {
         using (OpenFileDialog dlg = new OpenFileDialog())
         {
            dlg.Filter = Resource.GetString("VMConfig.NWzInstallationMediaPage.Filter");
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
               // Setting the text raises TextChanged, so Next follows the chosen file; a cancelled
               // dialog changes nothing.
               mTxtImage.Text = dlg.FileName;
            }
         }
      }

      public override PageValidationResult ValidateData()
      {
         mNWz.EasyInstall.Config.InstallMedia.MediaLocation = mTxtImage.Text.Trim();
         mSummaryValue = mTxtImage.Text.Trim();
         return PageValidationResult.Success;
      }
   }
}
