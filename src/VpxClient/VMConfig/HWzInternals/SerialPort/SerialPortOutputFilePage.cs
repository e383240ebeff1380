namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using VpxClientCommon.WizardFramework;
   using VpxClient.Common.Localization;

   /// <summary>
   /// This class represents the wizard page that handles serial port file 
   /// output backings. Please do not change the visibility of this class
   /// as it is called via reflection by the device wizard framework.
   /// </summary>
   internal class SerialPortOutputFilePage : SerialPortBackingBasePage
   {
      /// <summary>
      /// The public constructor that is needed for the framework to sample
      /// this class to ensure that everything is sane.
      /// </summary>
      public SerialPortOutputFilePage()
      {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_SERIAL";
      }

      /// <summary>
      /// The public constructor that is needed by the framework to construct an
      /// instance of this class with the correct motherboss wizard.
      /// </summary>
      /// <param name="myBoss">The motherboss wizard for this page.</param>
      public SerialPortOutputFilePage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_SERIAL";
      }

      /// <summary>
      /// A method to load up string resources for content on this page.
      /// </summary>
      private void LoadStrings()
      {
         mTitle = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortOutputFilePage.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortOutputFilePage.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortOutputFilePage.TocEntry");
         mSummaryOption = string.Empty;
      }

      /// <summary>
      /// Handles the click event for the file browse button.
      /// </summary>
      /// <param name="sender">The object that generated the event.</param>
      /// <param name="e">An EventArgs structure that describes the event.</param>
      private void mButtonBrowse_Click(object sender, EventArgs e)
      {
         // Browsing does nothing when there is no device builder or it has no datastore browser.
         if (GetDeviceBuilder() != null && GetDeviceBuilder().DatastoreBrowserUI != null)
         {
            string newFile = string.Empty;
            // The current text is the starting point of the browse. On cancel the box is left as
            // it is. On a selection, the new Text raises TextChanged, which stores the trimmed
            // path on Port and updates Next.
            bool fileSelected =
                 GetDeviceBuilder().DatastoreBrowserUI.BrowseForExistingOrNewFile(mTextBoxOutputFile.Text, out newFile);
            if (fileSelected == true)
            {
               mTextBoxOutputFile.Text = newFile;
            }
         }
      }

      /// <summary>
      /// The overridden OnLoad method that copies data in and out of the controls.
      /// </summary>
      /// <param name="e">An EventArgs structure describing the event.</param>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (Port != null && mTextBoxOutputFile != null)
         {
            // This assignment raises TextChanged, so Port.OutputFile is rewritten with the trimmed
            // value.
            mTextBoxOutputFile.Text = Port.OutputFile;
         }

         // Disable the browse button if we don't have the privilege
         mButtonBrowse.Enabled = GetBrowseDatastorePrivilege();
      }

      /// <summary>
      /// The overridden OnActivate method that handles updates when this page becomes active.
      /// </summary>
      public override void OnActivate()
      {
         if (mTextBoxOutputFile != null)
         {
            mTextBoxOutputFile.Focus();
            // A path of only whitespace counts as empty and keeps Next disabled.
            EnableNextPageButton(0 != mTextBoxOutputFile.Text.Trim().Length);
         }
      }

      /// <summary>
      /// The event handler to handle event changes to the mTextBoxOutputFile
      /// </summary>
      /// <param name="sender">The object that generated the event.</param>
      /// <param name="e">An EventArgs structure that describes the event.</param>
      private void mTextBoxOutputFile_TextChanged(object sender, EventArgs e)
      {
         if (Port != null && mTextBoxOutputFile != null)
         {
            Port.OutputFile = mTextBoxOutputFile.Text.Trim();
            EnableNextPageButton(0 != mTextBoxOutputFile.Text.Trim().Length);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">If true, Dispose() was called.</param>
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SerialPortOutputFilePage));
         this.staticGroupBoxFile = new System.Windows.Forms.GroupBox();
         this.mButtonBrowse = new System.Windows.Forms.Button();
         this.mTextBoxOutputFile = new System.Windows.Forms.TextBox();
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.staticGroupBoxIoMode.SuspendLayout();
         this.staticGroupBoxFile.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         // 
         // staticGroupBoxDeviceStatus
         // 
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         // 
         // staticGroupBoxIoMode
         // 
         resources.ApplyResources(this.staticGroupBoxIoMode, "staticGroupBoxIoMode");
         // 
         // staticGroupBoxFile
         // 
         this.staticGroupBoxFile.Controls.Add(this.mButtonBrowse);
         this.staticGroupBoxFile.Controls.Add(this.mTextBoxOutputFile);
         this.staticGroupBoxFile.Controls.Add(this.staticLabelPageTitle);
         resources.ApplyResources(this.staticGroupBoxFile, "staticGroupBoxFile");
         this.staticGroupBoxFile.Name = "staticGroupBoxFile";
         this.staticGroupBoxFile.TabStop = false;
         // 
         // mButtonBrowse
         // 
         resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
         this.mButtonBrowse.Name = "mButtonBrowse";
         this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
         // 
         // mTextBoxOutputFile
         // 
         resources.ApplyResources(this.mTextBoxOutputFile, "mTextBoxOutputFile");
         this.mTextBoxOutputFile.Name = "mTextBoxOutputFile";
         this.mTextBoxOutputFile.TextChanged += new System.EventHandler(this.mTextBoxOutputFile_TextChanged);
         // 
         // staticLabelPageTitle
         // 
         resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         // 
         // SerialPortOutputFilePage
         // 
         this.Controls.Add(this.staticGroupBoxFile);
         resources.ApplyResources(this, "$this");
         this.Name = "SerialPortOutputFilePage";
         this.Controls.SetChildIndex(this.staticGroupBoxFile, 0);
         this.Controls.SetChildIndex(this.staticGroupBoxDeviceStatus, 0);
         this.Controls.SetChildIndex(this.staticGroupBoxIoMode, 0);
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.staticGroupBoxIoMode.ResumeLayout(false);
         this.staticGroupBoxFile.ResumeLayout(false);
         this.staticGroupBoxFile.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// A method to check to see if we have privilege to browse the datastore.
      /// </summary>
      /// <returns>Returns true if we have the privilege, false otherwise.</returns>
      private bool GetBrowseDatastorePrivilege()
      {
         // Returns false when Port or its datastore browser is null, so the browse button stays
         // disabled rather than throwing.
         return (Port != null) && (Port.DatastoreBrowserUI != null) && Port.DatastoreBrowserUI.BrowsePrivilege;
      }

      private Label staticLabelPageTitle;
      private TextBox mTextBoxOutputFile;
      private Button mButtonBrowse;
      private GroupBox staticGroupBoxFile;
      private IContainer components = null;
   }
}
