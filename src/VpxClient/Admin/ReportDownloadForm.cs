using System;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using System.Net;
using System.IO;
using System.Diagnostics;
using VpxClientCommon;

namespace VpxClient.Admin
{
   /// <summary>
   /// This class creates a dialog which shall download internal reports and 
   /// save it in target location. As soon as it saves the file, it shall try to 
   /// open it with the associated app (typically Internet explorer)
   /// </summary>
   public class ReportDownloadForm : Form
   {
      private string mReportUrl;
      private string mDestinationFile;
      private string mTempFile;

      private bool mCanceled;

      private System.ComponentModel.IContainer components;
      private Button mButtonCancel;
      private Label mLabelLoading;
      private ImageAnimator mIALoading;
      private Label mLabelDownloaded;
      private Button mButtonOpenFile;

      /// <summary>
      /// create an instance of this class
      /// </summary>
      /// <param name="reportUrl">url for the report to be downloaded</param>
      /// <param name="destinationFile">file where the report shall be saved</param>
      public ReportDownloadForm(string reportUrl, string destinationFile)
      {
         mReportUrl = reportUrl;
         mDestinationFile = destinationFile;
         InitializeComponent();
      }

      private void ReportDownloadForm_Load(object sender, EventArgs e)
      {
         this.mIALoading.Image = Resource.GetImage("misc/login-wait");
         mIALoading.Visible = true;
         mIALoading.Start();

         WebClient webClient = new WebClient();

         webClient.DownloadFileCompleted += new
                  System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);

         // download the reports in Temp folder
         mTempFile = Path.GetTempFileName();
         // The WebClient is created on the UI thread, so its completion event is raised back on
         // that thread and can update controls directly.
         webClient.DownloadFileAsync(new Uri(mReportUrl), mTempFile);
      }

      private void mButtonCancel_Click(object sender, EventArgs e)
      {
         // The flag makes the completion handler skip the copy and the UI update if the download
         // finishes after the form was closed.
         mCanceled = true;
         Close();
      }

      /// <summary>
      /// This function is called when we are done with downloading the report. It makes 
      /// some UI elements of the form visible which shall allow users to see or close the report
      /// </summary>
      private void SetFinished()
      {
         mIALoading.Stop();
         mIALoading.Visible = false; 
         mLabelLoading.Visible = false;
         mButtonOpenFile.Visible = true;
         mLabelDownloaded.Visible = true;
         // The cancel button becomes the close button once finished; its click handler still just
         // closes the form.
         mButtonCancel.Text = Resource.GetString("Admin.LicenseTabView.Close");

         this.Text = Resource.GetString("Admin.LicenseTabView.ReportFormDownloadFinishedTitle");
      }

      /// <summary>
      /// on this button press, the saved report file shall be opened using an associated
      /// program (usually Internet Explorer)
      /// </summary>
      private void mButtonOpenFile_Click(object sender, EventArgs e)
      {
         Process process = new Process();
         process.StartInfo.FileName = mDestinationFile;
         // Shell execute opens the report with the program associated with its file type instead
         // of running it directly.
         process.StartInfo.UseShellExecute = true;
         process.Start();

         Close();
      }

      /// <summary>
      /// This function is called when webClient has finished downloading the file
      /// </summary>
      private void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
      {
         // The handler may run after the form has been closed or cancelled; in that case nothing
         // is copied and no control is touched.
         if (Visible && !mCanceled)
         {
            if (e.Error != null)
            {
               MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               Close();
               return;
            }

            // Overwrites any existing file at the destination.
            File.Copy(mTempFile, mDestinationFile, true);
            SetFinished();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDownloadForm));
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mLabelLoading = new System.Windows.Forms.Label();
         this.mIALoading = new VpxClientCommon.ImageAnimator();
         this.mLabelDownloaded = new System.Windows.Forms.Label();
         this.mButtonOpenFile = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
         // 
         // mLabelLoading
         // 
         resources.ApplyResources(this.mLabelLoading, "mLabelLoading");
         this.mLabelLoading.Name = "mLabelLoading";
         // 
         // mIALoading
         // 
         this.mIALoading.DitherOffset = 1;
         this.mIALoading.FrameWidth = 16;
         this.mIALoading.Image = null;
         resources.ApplyResources(this.mIALoading, "mIALoading");
         this.mIALoading.Name = "mIALoading";
         this.mIALoading.NumFrames = 7;
         this.mIALoading.TimerInterval = 100;
         // 
         // mLabelDownloaded
         // 
         resources.ApplyResources(this.mLabelDownloaded, "mLabelDownloaded");
         this.mLabelDownloaded.Name = "mLabelDownloaded";
         // 
         // mButtonOpenFile
         // 
         resources.ApplyResources(this.mButtonOpenFile, "mButtonOpenFile");
         this.mButtonOpenFile.Name = "mButtonOpenFile";
         this.mButtonOpenFile.UseVisualStyleBackColor = true;
         this.mButtonOpenFile.Click += new System.EventHandler(this.mButtonOpenFile_Click);
         // 
         // ReportDownloadForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mButtonOpenFile);
         this.Controls.Add(this.mLabelDownloaded);
         this.Controls.Add(this.mIALoading);
         this.Controls.Add(this.mLabelLoading);
         this.Controls.Add(this.mButtonCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ReportDownloadForm";
         this.Load += new System.EventHandler(this.ReportDownloadForm_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
