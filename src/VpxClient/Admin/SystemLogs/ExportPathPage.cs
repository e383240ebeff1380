/*
 * Wizard page where the user types or browses to the folder the logs are saved in. The last path
 * is kept as a UI property: OnActivate restores it only while the field is empty, and ValidateData
 * saves it when the page is validated. Each text change trims the input into mSelectedPath and
 * enables Next only for a rooted path. The summary page lists that path first.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.ComponentModel;
   using System.IO;
   using System.Windows.Forms;

   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClientCommon.WizardFramework;
   using VpxClientCommon.Util;

   // Optional page allowing users to select which export path to dowload the system logs to.
   public class ExportPathPage : TocWzPage
   {
      /// <summary>
      /// UI property name that holds the last export path between wizard runs.
      /// </summary>
      const string LAST_EXPORT_PATH_REG_KEY = "LastSystemLogsExportPath";

      #region Member variables
      private GroupBox groupExportPath;

      private IContainer components;
      private Label lblExportPath;
      private Button btnBrowse;
      private TextBox txtExportPath;
      private string mSelectedPath = string.Empty;
      #endregion Member variables

      #region Class Construction
      /// <summary>
      /// Builds only the controls; the titles and mWizard are set by the constructor that takes the
      /// wizard.
      /// </summary>
      public ExportPathPage()
      {
         InitializeComponent();
      }

      public string SelectedPath { get { return mSelectedPath; } }

      public override void OnActivate()
      {
         // Restoring only when the path is empty keeps whatever the user typed on an earlier visit
         // to this page.
         if (string.IsNullOrEmpty(mSelectedPath))
         {
            RegKey.GetUIProp(LAST_EXPORT_PATH_REG_KEY, ref mSelectedPath);
         }

         txtExportPath.Text = mSelectedPath;
         txtExportPath.Focus();
         txtExportPath.SelectAll();

         // Checked here as well as in TextChanged, so Next matches the restored path as soon as
         // the page opens.
         mWizard.NextEnabled = CheckExportPath();
      }

      public override PageValidationResult ValidateData()
      {
         RegKey.SaveUIProp(LAST_EXPORT_PATH_REG_KEY, mSelectedPath);
         return PageValidationResult.Success;
      }

      public ExportPathPage(TocWizard parent)
         : base(parent)
      {
         InitializeComponent();
         mTocEntry = mTitle = Resource.GetString("Admin.ExportSystemLogs.ExportPathPage.Title");
         mSubtitle = Resource.GetString("Admin.ExportSystemLogs.ExportPathPage.SubTitle");
         mWizard = parent;
      }
      #endregion Class Construction

      #region Events
      private void txtExportPath_TextChanged(object sender, EventArgs e)
      {
         // The text is trimmed, so a path with leading or trailing blanks is stored and validated
         // without them.
         mSelectedPath = txtExportPath.Text.Trim();
         mWizard.NextEnabled = CheckExportPath();
      }

      #endregion Events

      #region Class Methods
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Resource.GetString("Admin.ExportSystemLogs.ExportPathPage.Summary.DownloadPath"));
         item.SubItems.Add(mSelectedPath);
         // Inserted at index 0 so the download path heads the summary list.
         list.Items.Insert(0, item);
      }

      // New logic to check to see if the supplied download path is valid.
      private bool CheckExportPath()
      {
         bool valid = false;
         try
         {
            // Rooted only means absolute: C:\logs or \\server\share pass, while logs\x fails.
            // Existence and write access are not checked here, and any exception, such as one for
            // illegal characters, counts as invalid.
            valid = Path.IsPathRooted(mSelectedPath);
         }
         catch
         {
            valid = false;
         }
         return valid;
      }
      private void btnBrowse_Click(object sender, EventArgs e)
      {
         FolderBrowserDialog dialog = new FolderBrowserDialog();
         // sharing the description text with the page subtitle is intentionally done.
         dialog.Description = Resource.GetString("Admin.ExportSystemLogs.ExportPathPage.SubTitle");
         if (DialogResult.OK == dialog.ShowDialog())
         {
            // Setting the text raises TextChanged, which updates mSelectedPath and the Next
            // button.
            txtExportPath.Text = dialog.SelectedPath;
         }
      }
      #endregion Class Methods

      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion Dispose

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportPathPage));
         this.groupExportPath = new System.Windows.Forms.GroupBox();
         this.lblExportPath = new System.Windows.Forms.Label();
         this.btnBrowse = new System.Windows.Forms.Button();
         this.txtExportPath = new System.Windows.Forms.TextBox();
         this.groupExportPath.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupExportPath
         // 
         resources.ApplyResources(this.groupExportPath, "groupExportPath");
         this.groupExportPath.Controls.Add(this.lblExportPath);
         this.groupExportPath.Controls.Add(this.btnBrowse);
         this.groupExportPath.Controls.Add(this.txtExportPath);
         this.groupExportPath.Name = "groupExportPath";
         this.groupExportPath.TabStop = false;
         // 
         // lblExportPath
         // 
         resources.ApplyResources(this.lblExportPath, "lblExportPath");
         this.lblExportPath.Name = "lblExportPath";
         // 
         // btnBrowse
         // 
         resources.ApplyResources(this.btnBrowse, "btnBrowse");
         this.btnBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
         this.btnBrowse.Name = "btnBrowse";
         this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
         // 
         // txtExportPath
         // 
         resources.ApplyResources(this.txtExportPath, "txtExportPath");
         this.txtExportPath.ForeColor = System.Drawing.SystemColors.ControlText;
         this.txtExportPath.Name = "txtExportPath";
         this.txtExportPath.TextChanged += new System.EventHandler(this.txtExportPath_TextChanged);
         // 
         // ExportPathPage
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.groupExportPath);
         this.Name = "ExportPathPage";
         resources.ApplyResources(this, "$this");
         this.groupExportPath.ResumeLayout(false);
         this.groupExportPath.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion Component Designer generated code
   }
}
