/*
 * Modal Windows Forms dialog that lists why a server's SSL certificate failed validation and lets
 * the user cancel or continue anyway, through the Cancel and Ignore dialog results set on its
 * buttons. The certificate button opens the system certificate viewer for the stored certificate.
 * One constructor only checks whether the certificate is self-signed. The other builds the message
 * from the policy-error flags and the chain's status entries. Both must call InitializeComponent
 * before writing to mTxtErrors, which it creates.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using VpxClient.Common.Localization;
using System.Net.Security;
using System.Drawing;

namespace VpxClient.Admin
{
   /// <summary>
   /// Dialog that shows the SSL certificate validation problems.
   /// </summary>
   public class FormLoginCertificateProblem : Form
   {
      private X509Certificate mCertificate;
      private System.ComponentModel.IContainer components;
      private Panel panel1;
      private Button mBtnCertificate;
      private Button mBtnCancel;
      private Button mBtnIgnore;
      private Label label1;
      private GroupBox mGrpProblemFrame;
      private Label mTxtErrors;

      /// <summary>
      /// Initializes a new instance of the 
      /// <see cref="FormLoginCertificateProblem"/> class.
      /// </summary>
      /// <param name="certificate">The certificate.</param>
      public FormLoginCertificateProblem(
         X509Certificate certificate)
      {
         InitializeComponent();
         mCertificate = certificate;

         // A certificate whose Issuer equals its Subject is treated as self-signed; otherwise
         // mTxtErrors keeps the text applied from the form's resources.
         if (certificate.Issuer.Equals(certificate.Subject))
         {
            mTxtErrors.Text =
               Resource.GetString(
                  "FormCertificateProblem.SelfSignedCertificate");
         }
      }

      /// <summary>
      /// Initializes a new instance of the 
      /// <see cref="FormLoginCertificateProblem"/> class.
      /// </summary>
      /// <param name="certificate">The certificate.</param>
      /// <param name="chain">The certificate chain.</param>
      /// <param name="sslPolicyErrors">The SSL policy errors.</param>
      public FormLoginCertificateProblem(
         X509Certificate certificate,
         X509Chain chain,
         SslPolicyErrors sslPolicyErrors)
      {
         InitializeComponent();
         mCertificate = certificate;
         // Each flag is tested on its own, so several messages can stack, in this order: missing
         // certificate, name mismatch, chain errors; for example, a mismatch plus chain errors
         // gives two blocks.
         string txtErrors = string.Empty;

         if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) ==
             SslPolicyErrors.RemoteCertificateNotAvailable)
         {
            txtErrors +=
               Resource.GetString("Admin.NoRemoteCertificate");
            txtErrors += Environment.NewLine;
         }

         if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch)
             == SslPolicyErrors.RemoteCertificateNameMismatch)
         {
            txtErrors +=
               Resource.GetString("Admin.CertificateMismatch");
            txtErrors += Environment.NewLine;
         }

         if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) ==
             SslPolicyErrors.RemoteCertificateChainErrors)
         {
            txtErrors +=
               Resource.GetString("Admin.CertificateChainErrors");

            // chain is only read when the chain-errors flag is set; each status with non-null
            // StatusInformation goes on its own line under the chain-errors message, which has no
            // trailing newline of its own.
            if (chain.ChainStatus.Length > 0)
            {
               foreach (X509ChainStatus status in chain.ChainStatus)
               {
                  if (status.StatusInformation != null)
                  {
                     txtErrors += Environment.NewLine;
                     txtErrors += status.StatusInformation;
                  }
               }
            }
         }

         // With no flags set the label ends up empty.
         mTxtErrors.Text = txtErrors;
      }

      /// <summary>
      /// Display detailed information about the remote certificate.
      /// </summary>
      /// <param name="sender">The sender of the event.</param>
      /// <param name="e">Ignored.</param>
      private void mBtnCertificate_Click(object sender, EventArgs e)
      {
         // Only an X509Certificate2 can be shown; for a plain X509Certificate the button does
         // nothing.
         X509Certificate2 cert = mCertificate as X509Certificate2;
         if (cert != null)
         {
            X509Certificate2UI.DisplayCertificate(cert);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">True if managed resources should be disposed.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Texts, positions and sizes come from the form's resource file; a MaximumSize height of 0
      /// caps only the width (400 or 475 pixels). ControlBox is off, so the title bar has no close
      /// button.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(
               typeof(FormLoginCertificateProblem));
         panel1 = new Panel();
         mBtnCertificate = new Button();
         mBtnCancel = new Button();
         mBtnIgnore = new Button();
         label1 = new Label();
         mGrpProblemFrame = new GroupBox();
         mTxtErrors = new Label();
         panel1.SuspendLayout();
         mGrpProblemFrame.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         panel1.Controls.Add(mBtnCertificate);
         panel1.Controls.Add(mBtnCancel);
         panel1.Controls.Add(mBtnIgnore);
         resources.ApplyResources(panel1, "panel1");
         panel1.Name = "panel1";
         // 
         // mBtnCertificate
         // 
         resources.ApplyResources(mBtnCertificate, "mBtnCertificate");
         mBtnCertificate.Name = "mBtnCertificate";
         mBtnCertificate.UseVisualStyleBackColor = true;
         mBtnCertificate.Click += new EventHandler(mBtnCertificate_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(mBtnCancel, "mBtnCancel");
         mBtnCancel.DialogResult = DialogResult.Cancel;
         mBtnCancel.Name = "mBtnCancel";
         mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mBtnIgnore
         // 
         resources.ApplyResources(mBtnIgnore, "mBtnIgnore");
         mBtnIgnore.DialogResult = DialogResult.Ignore;
         mBtnIgnore.Name = "mBtnIgnore";
         mBtnIgnore.UseVisualStyleBackColor = true;
         // 
         // label1
         // 
         resources.ApplyResources(label1, "label1");
         label1.MaximumSize = new Size(400, 0);
         label1.Name = "label1";
         // 
         // mGrpProblemFrame
         // 
         resources.ApplyResources(mGrpProblemFrame, "mGrpProblemFrame");
         mGrpProblemFrame.Controls.Add(mTxtErrors);
         mGrpProblemFrame.Name = "mGrpProblemFrame";
         mGrpProblemFrame.TabStop = false;
         // 
         // mTxtErrors
         // 
         resources.ApplyResources(mTxtErrors, "mTxtErrors");
         mTxtErrors.MaximumSize = new Size(475, 0);
         mTxtErrors.Name = "mTxtErrors";
         // 
         // FormLoginCertificateProblem
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ControlBox = false;
         this.Controls.Add(panel1);
         this.Controls.Add(label1);
         this.Controls.Add(mGrpProblemFrame);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormLoginCertificateProblem";
         this.SizeGripStyle = SizeGripStyle.Hide;
         panel1.ResumeLayout(false);
         mGrpProblemFrame.ResumeLayout(false);
         mGrpProblemFrame.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
