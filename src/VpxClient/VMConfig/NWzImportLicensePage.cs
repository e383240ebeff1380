/*
 * Shows one or more license texts in turn and enables the wizard's Next button only after the last
 * one is accepted. Setting LicenseAgreements fills a queue and displays the first text. Each
 * Accept click marks the text accepted and calls ShowNextLicense, which dequeues the next text and
 * clears the flag again until the queue is empty. The total count and the queue length together
 * drive the progress label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VMConfig
{
   public class NWzImportLicensePage : TocWzPage
   {
      /// <summary>
      /// True only after Accept is clicked with no texts left in the queue.
      /// </summary>
      private bool mCurrentLicenseAccepted;
      private int mNumLicenses;
      private Queue<string> mLicencesToAgree;
      private NWz mNWz;
      private IContainer components;
      private TextBox mEulaTextBox;
      private Button mAcceptButton;
      private Label mDescriptionLabel;

      public List<string> LicenseAgreements
      {
         set
         {
            // Replaces any earlier queue. With an empty list nothing is dequeued and the accepted
            // flag keeps its current value.
            mLicencesToAgree = new Queue<string>(value);
            mNumLicenses = mLicencesToAgree.Count;
            ShowNextLicense();
         }
      }

      public NWzImportLicensePage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         mNWz = (NWz)myBoss;

         // Set the captions and help file context
         mTitle = Resource.GetString("NWz.ImportLicensePage.Title");
         mSubtitle = Resource.GetString("NWz.ImportLicensePage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportLicensePage.TOCentry");

         mPageContextID = "IDH_IMPORTVM_LICENSE";

         mCurrentLicenseAccepted = false;
         mNumLicenses = 0;
         mLicencesToAgree = new Queue<string>();
      }

      public override void OnActivate()
      {
         // When the page is revisited after all licenses were accepted, Next stays enabled and
         // gets focus.
         mWizard.NextEnabled = mCurrentLicenseAccepted;
         if (mWizard.NextEnabled)
         {
            mWizard.FocusNext();
         }
         else
         {
            mAcceptButton.Focus();
         }
      }

      public override void AddSummaryItems(ListView list)
      {
      }

      private void ShowNextLicense()
      {
         if (mLicencesToAgree.Count > 0)
         {
            // Replace the display string with one that the winform control will recognize as having CRLF breaks
            string licenseText = mLicencesToAgree.Dequeue();
            // Converting CRLF to LF first keeps existing CRLF pairs from being doubled. For
            // example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
            mEulaTextBox.Text = licenseText.Replace("\r\n", "\n").Replace("\n", "\r\n");
            mCurrentLicenseAccepted = false;
         }

         if (!mCurrentLicenseAccepted && mNumLicenses > 1)
         {
            string progress = Resource.GetString("NWz.ImportLicensePage.AcceptLicense");
            // With 3 licenses, after the first dequeue 2 remain, so current is 1 and the label
            // reads as license 1 of 3.
            int current = mNumLicenses - mLicencesToAgree.Count;
            mDescriptionLabel.Text = String.Format(progress, current, mNumLicenses);
         }
         else
         {
            mDescriptionLabel.Text = "";
         }

         // Accept stays enabled and Next disabled until the final text is accepted.
         mAcceptButton.Enabled = !mCurrentLicenseAccepted;
         mWizard.NextEnabled = mCurrentLicenseAccepted;

         if (mCurrentLicenseAccepted)
         {
            // Show the next page automatically.
            mWizard.FocusNext();
         }
      }

      private void mAcceptButton_Click(object sender, EventArgs e)
      {
         // Marks the shown text accepted. ShowNextLicense clears the flag again if another text is
         // waiting.
         mCurrentLicenseAccepted = true;
         ShowNextLicense();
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzImportLicensePage));
         this.mEulaTextBox = new TextBox();
         this.mAcceptButton = new Button();
         this.mDescriptionLabel = new Label();
         this.SuspendLayout();
         // 
         // mEulaTextBox
         // 
         resources.ApplyResources(this.mEulaTextBox, "mEulaTextBox");
         this.mEulaTextBox.Name = "mEulaTextBox";
         this.mEulaTextBox.ReadOnly = true;
         // 
         // mAcceptButton
         // 
         resources.ApplyResources(this.mAcceptButton, "mAcceptButton");
         this.mAcceptButton.Name = "mAcceptButton";
         this.mAcceptButton.UseVisualStyleBackColor = true;
         this.mAcceptButton.Click += new EventHandler(this.mAcceptButton_Click);
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // NWzImportLicensePage
         // 
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mAcceptButton);
         this.Controls.Add(this.mEulaTextBox);
         this.Name = "NWzImportLicensePage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
