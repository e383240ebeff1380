/*
 * Shows the details of an OVF package being imported on one wizard page: product, version and
 * vendor (as links when URLs are given), download and on-disk sizes, the description, parse
 * warnings and the package certificate status. OnActivate reads the parse results held on the
 * shared NWz wizard and fills the labels. It then starts a background certificate check that keeps
 * Next disabled until the result is shown. AddSummaryItems later reuses the download-size text
 * that OnActivate set, and picks the sparse or flat disk size according to the provisioning type
 * held by the wizard. Link handlers open URLs, the full description, the warning list or the
 * certificate dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vmomi;
using VpxClient.Common.Localization;
using static Vmomi.OvfManager.CreateImportSpecParams;
using VpxClient.Ovf;
using VpxClient.Ovf.Import;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Format = EvteTo.CustomControls.Format;
using VpxClient.Voe;

namespace VpxClient.VMConfig
{
	public class NWzImportDetailsPage : VpxClientCommon.WizardFramework.TocWzPage
	{
      #region Constructor

      /// <summary>
      /// Only usable with an NWz wizard, because the cast below throws InvalidCastException for any
      /// other TocWizard. Page texts, status images and status strings are loaded once here and
      /// reused on every activation.
      /// </summary>
      public NWzImportDetailsPage(VpxClientCommon.WizardFramework.TocWizard myBoss)
         : base(myBoss)
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         mNWz = (NWz) myBoss;

         mTitle = Resource.GetString("NWz.ImportDetailsPage.Title");
         mSubtitle = Resource.GetString("NWz.ImportDetailsPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportDetailsPage.TOCentry");
         mPageContextID = "IDH_IMPORTVM_DETAILS";

         // Load up images to be used for the certificate status icons
         mStatusUnknownImage  = Resource.GetImage("icons/status-unknown");
         mStatusGreenImage    = Resource.GetImage("icons/status-green");
         mStatusYellowImage   = Resource.GetImage("icons/status-yellow");
         mStatusRedImage      = Resource.GetImage("icons/status-red");

         // Localize the certificate status string.
         mStatusValidating  = Resource.GetString("vpxClient.OvfCertificate.Validating");
         mStatusTrusted     = Resource.GetString("vpxClient.OvfCertificate.Trusted");
         mStatusUntrusted   = Resource.GetString("vpxClient.OvfCertificate.Untrusted");
         mStatusInvalid     = Resource.GetString("vpxClient.OvfCertificate.Invalid");
         mStatusUnknown     = Resource.GetString("vpxClient.OvfCertificate.Unknown");
      }

      #endregion Constructor

      #region Private methods
      /// <summary>
      /// Starts certificate validation on a BackgroundWorker and shows the result when it finishes.
      /// Next is disabled and the wait cursor is set first, and both are undone only in the
      /// completion handler, so the user cannot leave the page before the status is known. The two
      /// locals below are written by DoWork and read by RunWorkerCompleted, which runs only after
      /// DoWork has ended.
      /// </summary>
      private void SetCertificateInformation()
      {
         mNWz.NextEnabled = false;

         VpxDebug.Assert(mNWz.OvfImporter != null);

         // Until we know what we have, don't display the certificate link.
         mCertificateLinkLabel.Visible = false;

         // Set default status values.
         mCertificateLabel.Text = mStatusValidating;
         // While validating there is no subject link to sit beside, so the status text goes to the
         // fixed column CERT_STATUS_X.
         mCertificateLabel.Location = new System.Drawing.Point(CERT_STATUS_X, mCertificateLabel.Location.Y);
         mCertificateImage.Image = mStatusUnknownImage;

         CertificateStatus certStatus = CertificateStatus.Unknown;
         string certSubjectName = string.Empty;

         Cursor previousCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;

         System.ComponentModel.BackgroundWorker workerThread = new BackgroundWorker();
         workerThread.DoWork += delegate(object sender, DoWorkEventArgs e)
         {
            // Check the certificate status.
            CertificateChecker checker = mNWz.OvfImporter.CertificateChecker;
            // Runs off the UI thread, so it touches no controls and only fills the captured locals
            // for the completion handler.
            checker.ValidateX509(out certStatus, out certSubjectName);
         };
         workerThread.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
         {
            // If we got a result, display it.
            if (certStatus == CertificateStatus.Trusted ||
               certStatus == CertificateStatus.Untrusted ||
               certStatus == CertificateStatus.Invalid)
            {
               // These three statuses carry a subject name, which becomes the clickable link that
               // opens the certificate dialog.
               mCertificateLinkLabel.Text = certSubjectName;
               mCertificateLinkLabel.Visible = true;

               // Set location according to location of Link Label.
               int certStatusLabelX = mCertificateLinkLabel.Location.X + mCertificateLinkLabel.Width + 6;
               // The status text starts 6 pixels to the right of the link's end, so its X depends
               // on the width of the subject name.
               mCertificateLabel.Location = new System.Drawing.Point(certStatusLabelX, mCertificateLabel.Location.Y);

               if (certStatus == CertificateStatus.Trusted)
               {
                  // Trusted shows only the green icon, with no status text.
                  mCertificateImage.Image = mStatusGreenImage;
                  mCertificateLabel.Text = string.Empty;
               }
               else
               {
                  // Untrusted and Invalid share the red icon and differ only in their text.
                  mCertificateImage.Image = mStatusRedImage;
                  if (certStatus == CertificateStatus.Untrusted)
                  {
                     mCertificateLabel.Text = mStatusUntrusted;
                  }
                  else
                  {
                     mCertificateLabel.Text = mStatusInvalid;
                  }
               }

               mCertificateImage.Visible = true;
               staticCertificateLabel.Enabled = true;
               mCertificateLabel.Enabled = true;
            }
            else
            {
               // There is no certificate to display.
               mCertificateLabel.Location = new System.Drawing.Point(mDescriptionLabel.Location.X, mCertificateLabel.Location.Y);
               // Any other status, including Unknown, keeps the subject link hidden, moves the
               // text to the description column and greys out the certificate row.
               mCertificateLabel.Text = mStatusUnknown;
               mCertificateImage.Visible = false;
               staticCertificateLabel.Enabled = false;
               mCertificateLabel.Enabled = false;
            }

            Cursor.Current = previousCursor;

            // Re-enable the Next button and give it the focus.
            mNWz.NextEnabled = true;
            // Next is re-enabled here and not after RunWorkerAsync, because RunWorkerAsync returns
            // at once.
            mNWz.FocusNext();
         };
         workerThread.RunWorkerAsync();
      }

      /// <summary>
      /// Fills the product, version and vendor rows, each with its own fallback chain. A non-blank
      /// URL turns the name into a link whose LinkData is that URL; otherwise a non-blank name is
      /// shown as plain text; otherwise a default applies. For the product the default is the
      /// package name from parseInfo; for the vendor the row is hidden and its caption greyed.
      /// Blank means null or whitespace only, so a URL of "  " counts as missing.
      /// </summary>
      private void SetProductInformation( OvfParseInfo parseInfo )
      {
         Vmomi.VApp.ProductInfo productInfo = parseInfo.ProductInfo;
         if ((productInfo != null) && (productInfo.ProductUrl != null) && (productInfo.ProductUrl.Trim() != string.Empty))
         {
            mProductUrl.Text = productInfo.Name;
            // Clearing first means a second activation replaces the link rather than adding
            // another one.
            mProductUrl.Links.Clear();
            // One link spans the whole text, and Url_LinkClicked reads the URL back from its
            // LinkData.
            LinkLabel.Link productLink = new LinkLabel.Link(0, mProductUrl.Text.Length, productInfo.ProductUrl);
            mProductUrl.Links.Add(productLink);
            mProductUrl.Visible = true;
            mProductName.Visible = false;
         }
         else if ((productInfo != null) && (productInfo.Name != null) && (productInfo.Name.Trim() != string.Empty))
         {
            mProductName.Text = productInfo.Name;
            mProductName.Visible = true;
            mProductUrl.Visible = false;
         }
         else
         {
            mProductName.Text = parseInfo.Name;
            mProductName.Visible = true;
            mProductUrl.Visible = false;
         }

         // A blank version empties and greys out the value and its caption rather than hiding
         // them.
         if ((productInfo != null) && (productInfo.Version != null) && (productInfo.Version.Trim() != string.Empty))
         {
            mVersion.Text = productInfo.Version;
            mVersion.Enabled = true;
            staticVersionLabel.Enabled = true;
         }
         else
         {
            mVersion.Text = string.Empty;
            mVersion.Enabled = false;
            staticVersionLabel.Enabled = false;
         }

         if ((productInfo != null) && (productInfo.VendorUrl != null) && (productInfo.VendorUrl.Trim() != string.Empty))
         {
            mVendorUrl.Text = productInfo.Vendor;
            mVendorUrl.Links.Clear();
            LinkLabel.Link vendorLink = new LinkLabel.Link(0, mVendorUrl.Text.Length, productInfo.VendorUrl);
            mVendorUrl.Links.Add(vendorLink);
            mVendorUrl.Visible = true;
            mVendor.Visible = false;
            staticVendorLabel.Enabled = true;
         }
         else if ((productInfo != null) && (productInfo.Vendor != null) && (productInfo.Vendor.Trim() != string.Empty))
         {
            mVendor.Text = productInfo.Vendor;
            mVendor.Visible = true;
            mVendorUrl.Visible = false;
            staticVendorLabel.Enabled = true;
         }
         else
         {
            mVendor.Text = string.Empty;
            mVendor.Visible = false;
            mVendorUrl.Visible = false;
            staticVendorLabel.Enabled = false;
         }
      }

      #endregion Private methods

      #region Public methods

      /// <summary>
      /// Treats 0 the same as null and returns the localized unknown-size text for both. Any other
      /// value goes to Format.Storage with the given number of decimal places. AddSummaryItems
      /// calls this too.
      /// </summary>
      public static string FormatSize(long? size, int precision)
      {
         return (!size.HasValue || size.Value == 0)
                   ? Resource.GetString("NWz.ImportDetailsPage.ByteSizeUnknown")
                   : Format.Storage(size.Value, precision);
      }

      /// <summary>
      /// Rebuilds every field each time the page is shown, so it reflects whatever parse info the
      /// wizard holds at that moment. The wizard's OvfParseInfo must be set before this runs,
      /// unless the import comes from the library, where it is taken from the importer below.
      /// </summary>
      public override void OnActivate()
      {
         // When importing from the library, take the parse results from the importer.
         if (mNWz.ImportingFromLibrary)
         {
            // Copies the importer's results onto the wizard so that this page and AddSummaryItems
            // read the same object.
            mNWz.OvfParseInfo = mNWz.OvfImporter.ParseInfo;
         }

         VpxDebug.Assert(mNWz.OvfParseInfo != null);
         OvfParseInfo parseInfo = mNWz.OvfParseInfo;
         Vmomi.VApp.ProductInfo info = parseInfo.ProductInfo;

         SetProductInformation(parseInfo);

         // Download size
         if (!parseInfo.ApproximateDownloadSize.HasValue)
         {
            mDownloadSizeLabel.Text = Resource.GetString("NWz.ImportDetailsPage.UnknownSize");
         }
         else if (parseInfo.ApproximateDownloadSize < 1 )
         {
            // Values below 1, including 0, get the small-size text, so the download row shows the
            // unknown-size text only for null.
            mDownloadSizeLabel.Text = Resource.GetString("NWz.ImportDetailsPage.SmallDownloadSize");
         }
         else
         {
            mDownloadSizeLabel.Text = string.Format(Resource.GetString("NWz.ImportDetailsPage.DownloadSize"),
               FormatSize(parseInfo.ApproximateDownloadSize, 1));
         }

         // Size on disk
         string sparseSize = FormatSize(parseInfo.ApproximateSparseDeploymentSize, 1);
         string flatSize = FormatSize(parseInfo.ApproximateFlatDeploymentSize, 1);
         // Both sparse and flat sizes are shown here; AddSummaryItems later picks one of them by
         // provisioning type.
         mSizeOndiskLabel.Text = String.Format(Resource.GetString("NWz.ImportDetailsPage.SizeOnDisk"), sparseSize, flatSize);

         // Set the description.
         string description = parseInfo.Annotation;
         description = Format.UnixToWindowsCR(description);
         description = description.Replace("\t", "   ");
         // Trailing newlines and spaces are dropped so they do not add to the measured height
         // below and show the 'more' link with nothing more to read.
         description = description.TrimEnd(new char[] { '\r', '\n', ' ' });
         mDescriptionLabel.Text = description;

         // Show the 'more' link only if there is more text than we can display in our area.
         Graphics gdi = mDescriptionLabel.CreateGraphics();
         // The label's client width is used as the wrap width, so Height is the height of the
         // wrapped text. If it exceeds the visible area, the AutoEllipsis label cuts the text and
         // the 'more' link opens it in full.
         System.Drawing.Size sizeDescription = gdi.MeasureString(
            mDescriptionLabel.Text,
            mDescriptionLabel.Font,
            mDescriptionLabel.ClientSize.Width).ToSize();
         staticMore.Visible = sizeDescription.Height > mDescriptionLabel.ClientSize.Height ||
                              sizeDescription.Width > mDescriptionLabel.ClientSize.Width;

         // Show warnings if we have them.
         if (parseInfo.Warnings.Count > 0)
         {
            mWarningImage.Image = Resource.GetImage("icons/status-yellow");
            mWarningImage.Visible = true;

            // Exactly one warning uses fixed text; more than one passes the count into the format
            // string, e.g. 3 warnings formats it with 3.
            if (parseInfo.Warnings.Count == 1)
            {
               mWarningLinkLabel.Text = Resource.GetString("NWz.ImportDetailsPage.WarningText");
            }
            else
            {
               string format = Resource.GetString("NWz.ImportDetailsPage.WarningFormat");
               mWarningLinkLabel.Text = string.Format(format, parseInfo.Warnings.Count);
            }
            mWarningLinkLabel.Visible = true;
         }
         else
         {
            mWarningImage.Visible = false;
            mWarningLinkLabel.Visible = false;
         }

         // Kept last because it returns before the check finishes, and by then the rest of the
         // page is already filled.
         SetCertificateInformation();
      }

      /// <summary>
      /// Adds two caption/value rows. The download value is copied from the label text OnActivate
      /// set, so the page must have been activated first.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem itemRow;

         itemRow = new ListViewItem(staticDownloadSizeLabel.Text);
         itemRow.SubItems.Add(mDownloadSizeLabel.Text);
         list.Items.Add(itemRow);

         itemRow = new ListViewItem(staticSizeOnDiskLabel.Text);

         OvfParseInfo parseInfo = mNWz.OvfParseInfo;
         // Thin and the three sparse types report the sparse deployment size; every other type,
         // such as flat or eagerZeroedThick, reports the flat size.
         if (mNWz.DiskProvisioning == DiskProvisioningType.monolithicSparse ||
             mNWz.DiskProvisioning == DiskProvisioningType.sparse ||
             mNWz.DiskProvisioning == DiskProvisioningType.thin ||
             mNWz.DiskProvisioning == DiskProvisioningType.twoGbMaxExtentSparse)
         {
            itemRow.SubItems.Add(FormatSize(parseInfo.ApproximateSparseDeploymentSize, 1));
         }
         else
         {
            itemRow.SubItems.Add(FormatSize(parseInfo.ApproximateFlatDeploymentSize, 1));
         }
         list.Items.Add(itemRow);
      }

      #endregion Public methods

      #region Private events

      /// <summary>
      /// Opens the standard Windows certificate dialog for the package certificate. The link is
      /// visible only after validation returned Trusted, Untrusted or Invalid.
      /// </summary>
      private void mSignature_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         VpxDebug.Assert(mNWz.OvfImporter != null);
         System.Security.Cryptography.X509Certificates.X509Certificate2 x509 =
            mNWz.OvfImporter.CertificateChecker.Certificate.X509;
         System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(x509);
      }

      /// <summary>
      /// Shared by the product and vendor links. LinkData holds the URL string set in
      /// SetProductInformation. Any exception from launching it is turned into an error dialog
      /// naming the URL in quotes, so it does not propagate.
      /// </summary>
      private void Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            OvfUtils.LaunchUrl(e.Link.LinkData.ToString());
         }
         catch (Exception)
         {
            string message = Resource.GetString("NWz.ImportDetailsPage.UnableToOpenUrl");
            string s = string.Format(
               message,
               "\"" + e.Link.LinkData.ToString() + "\"");
            Dialogs.ShowError(s);
         }
      }

      private void staticMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Shows the cleaned-up full description in a modal form, which is disposed when it
         // closes.
         using (ViewDescriptionForm vdf = new ViewDescriptionForm(mDescriptionLabel.Text))
         {
            vdf.ShowDialog();
         }
      }

      private void mWarningLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Lists the warnings from the importer's ParseInfo, with the page's parent form as the
         // dialog owner.
         using (ShowMultipleMessages msgd = new ShowMultipleMessages(
           Resource.GetString("NWz.ImportDetailsPage.WarningTitle"),
           Resource.GetString("NWz.ImportDetailsPage.WarningDescription"),
           mNWz.OvfImporter.ParseInfo.Warnings,
           null,
           mNWz.OvfImporter.OvfDescriptor,
           ButtonStyle.OK))
         {
            msgd.ShowDialog(this.ParentForm);
         }
      }

      #endregion Private events

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Positions and texts come from the resource file. Both URL links share Url_LinkClicked, and
      /// the certificate subject link is wired to mSignature_LinkClicked.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzImportDetailsPage));
         this.staticProductLabel = new System.Windows.Forms.Label();
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.staticDownloadSizeLabel = new System.Windows.Forms.Label();
         this.staticSizeOnDiskLabel = new System.Windows.Forms.Label();
         this.mProductName = new System.Windows.Forms.Label();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mDownloadSizeLabel = new System.Windows.Forms.Label();
         this.mSizeOndiskLabel = new System.Windows.Forms.Label();
         this.staticVendorLabel = new System.Windows.Forms.Label();
         this.mVendor = new System.Windows.Forms.Label();
         this.mProductUrl = new EvteTo.CustomControls.LinkLabelEx();
         this.staticVersionLabel = new System.Windows.Forms.Label();
         this.mVendorUrl = new EvteTo.CustomControls.LinkLabelEx();
         this.mVersion = new System.Windows.Forms.Label();
         this.staticMore = new EvteTo.CustomControls.LinkLabelEx();
         this.staticCertificateLabel = new System.Windows.Forms.Label();
         this.mCertificateLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mCertificateImage = new System.Windows.Forms.PictureBox();
         this.mCertificateLabel = new System.Windows.Forms.Label();
         this.mWarningLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mWarningImage = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.mCertificateImage)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mWarningImage)).BeginInit();
         this.SuspendLayout();
         // 
         // staticProductLabel
         // 
         resources.ApplyResources(this.staticProductLabel, "staticProductLabel");
         this.staticProductLabel.Name = "staticProductLabel";
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // staticDownloadSizeLabel
         // 
         resources.ApplyResources(this.staticDownloadSizeLabel, "staticDownloadSizeLabel");
         this.staticDownloadSizeLabel.Name = "staticDownloadSizeLabel";
         // 
         // staticSizeOnDiskLabel
         // 
         resources.ApplyResources(this.staticSizeOnDiskLabel, "staticSizeOnDiskLabel");
         this.staticSizeOnDiskLabel.Name = "staticSizeOnDiskLabel";
         // 
         // mProductName
         // 
         resources.ApplyResources(this.mProductName, "mProductName");
         this.mProductName.Name = "mProductName";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.AutoEllipsis = true;
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mDownloadSizeLabel
         // 
         resources.ApplyResources(this.mDownloadSizeLabel, "mDownloadSizeLabel");
         this.mDownloadSizeLabel.Name = "mDownloadSizeLabel";
         // 
         // mSizeOndiskLabel
         // 
         resources.ApplyResources(this.mSizeOndiskLabel, "mSizeOndiskLabel");
         this.mSizeOndiskLabel.Name = "mSizeOndiskLabel";
         // 
         // staticVendorLabel
         // 
         resources.ApplyResources(this.staticVendorLabel, "staticVendorLabel");
         this.staticVendorLabel.Name = "staticVendorLabel";
         // 
         // mVendor
         // 
         resources.ApplyResources(this.mVendor, "mVendor");
         this.mVendor.Name = "mVendor";
         // 
         // mProductUrl
         // 
         resources.ApplyResources(this.mProductUrl, "mProductUrl");
         this.mProductUrl.Name = "mProductUrl";
         this.mProductUrl.TabStop = true;
         this.mProductUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Url_LinkClicked);
         // 
         // staticVersionLabel
         // 
         resources.ApplyResources(this.staticVersionLabel, "staticVersionLabel");
         this.staticVersionLabel.Name = "staticVersionLabel";
         // 
         // mVendorUrl
         // 
         resources.ApplyResources(this.mVendorUrl, "mVendorUrl");
         this.mVendorUrl.Name = "mVendorUrl";
         this.mVendorUrl.TabStop = true;
         this.mVendorUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Url_LinkClicked);
         // 
         // mVersion
         // 
         resources.ApplyResources(this.mVersion, "mVersion");
         this.mVersion.Name = "mVersion";
         // 
         // staticMore
         // 
         resources.ApplyResources(this.staticMore, "staticMore");
         this.staticMore.Name = "staticMore";
         this.staticMore.TabStop = true;
         this.staticMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.staticMore_LinkClicked);
         // 
         // staticCertificateLabel
         // 
         resources.ApplyResources(this.staticCertificateLabel, "staticCertificateLabel");
         this.staticCertificateLabel.Name = "staticCertificateLabel";
         // 
         // mCertificateLinkLabel
         // 
         resources.ApplyResources(this.mCertificateLinkLabel, "mCertificateLinkLabel");
         this.mCertificateLinkLabel.Name = "mCertificateLinkLabel";
         this.mCertificateLinkLabel.TabStop = true;
         this.mCertificateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSignature_LinkClicked);
         // 
         // mCertificateImage
         // 
         resources.ApplyResources(this.mCertificateImage, "mCertificateImage");
         this.mCertificateImage.Name = "mCertificateImage";
         this.mCertificateImage.TabStop = false;
         // 
         // mCertificateLabel
         // 
         this.mCertificateLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mCertificateLabel, "mCertificateLabel");
         this.mCertificateLabel.Name = "mCertificateLabel";
         // 
         // mWarningLinkLabel
         // 
         resources.ApplyResources(this.mWarningLinkLabel, "mWarningLinkLabel");
         this.mWarningLinkLabel.Name = "mWarningLinkLabel";
         this.mWarningLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mWarningLinkLabel_LinkClicked);
         // 
         // mWarningImage
         // 
         resources.ApplyResources(this.mWarningImage, "mWarningImage");
         this.mWarningImage.Name = "mWarningImage";
         this.mWarningImage.TabStop = false;
         // 
         // NWzImportDetailsPage
         // 
         this.Controls.Add(this.mWarningImage);
         this.Controls.Add(this.mWarningLinkLabel);
         this.Controls.Add(this.mCertificateLabel);
         this.Controls.Add(this.mCertificateImage);
         this.Controls.Add(this.mCertificateLinkLabel);
         this.Controls.Add(this.staticCertificateLabel);
         this.Controls.Add(this.staticMore);
         this.Controls.Add(this.mVersion);
         this.Controls.Add(this.mVendorUrl);
         this.Controls.Add(this.staticVersionLabel);
         this.Controls.Add(this.mProductUrl);
         this.Controls.Add(this.mVendor);
         this.Controls.Add(this.staticVendorLabel);
         this.Controls.Add(this.mSizeOndiskLabel);
         this.Controls.Add(this.mDownloadSizeLabel);
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mProductName);
         this.Controls.Add(this.staticSizeOnDiskLabel);
         this.Controls.Add(this.staticDownloadSizeLabel);
         this.Controls.Add(this.staticDescriptionLabel);
         this.Controls.Add(this.staticProductLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzImportDetailsPage";
         ((System.ComponentModel.ISupportInitialize)(this.mCertificateImage)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mWarningImage)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      #region Private members

      private const int CERT_STATUS_X = 141;    // This is when there isn't a link label for "Certificate" field

      /// <summary>
      /// The owning wizard. It holds the importer, the parse info and the provisioning type that
      /// this page reads and the disk provisioning page writes.
      /// </summary>
      private NWz mNWz;

      // Images to be used by the certificate verification status icons (as opposed to
      //    the caution alert icons).
      private readonly Image mStatusUnknownImage;
      private readonly Image mStatusGreenImage;
      private readonly Image mStatusYellowImage;
      private readonly Image mStatusRedImage;

      // Localized certificate status strings.
      private readonly string mStatusValidating;
      private readonly string mStatusTrusted;
      private readonly string mStatusUntrusted;
      private readonly string mStatusInvalid;
      private readonly string mStatusUnknown;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticProductLabel;
      private System.Windows.Forms.Label staticDescriptionLabel;
      private System.Windows.Forms.Label staticDownloadSizeLabel;
      private System.Windows.Forms.Label staticSizeOnDiskLabel;
      private System.Windows.Forms.Label mProductName;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.Label mDownloadSizeLabel;
      private System.Windows.Forms.Label mSizeOndiskLabel;
      private System.Windows.Forms.Label staticVendorLabel;
      private System.Windows.Forms.Label mVendor;
      private EvteTo.CustomControls.LinkLabelEx mProductUrl;
      private System.Windows.Forms.Label staticVersionLabel;
      private EvteTo.CustomControls.LinkLabelEx mVendorUrl;
      private System.Windows.Forms.Label mVersion;
      private EvteTo.CustomControls.LinkLabelEx staticMore;
      private System.Windows.Forms.Label staticCertificateLabel;
      private EvteTo.CustomControls.LinkLabelEx mCertificateLinkLabel;
      private System.Windows.Forms.PictureBox mCertificateImage;
      private System.Windows.Forms.Label mCertificateLabel;
      private EvteTo.CustomControls.LinkLabelEx mWarningLinkLabel;
      private System.Windows.Forms.PictureBox mWarningImage;
      #endregion Private members
   }
}
