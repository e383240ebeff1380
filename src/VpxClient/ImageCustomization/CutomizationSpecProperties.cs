/*
 * Displays a customization specification's type, name, description and last update time in a
 * dialog, and lets the user edit the name and description. The constructor copies the fields from
 * the info object into text boxes. The caller reads the edited values back through NameProperty
 * and DescriptionProperty once the dialog has closed with OK. The OK handler sets that result only
 * for a name that is not blank. Cancel closes through its DialogResult and, with CausesValidation
 * off, skips any validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.ImageCustomization {
   /// <summary>
   /// Dialog showing a specification's name, description, type and last update time. Type and date
   /// are read-only; name and description are read back through the properties below.
   /// </summary>
   public class CutomizationSpecProperties : System.Windows.Forms.Form {
      private System.Windows.Forms.TextBox mDescription;
      private System.Windows.Forms.TextBox mName;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Button mOKBtn;
      private System.Windows.Forms.Button mCancelBtn;
      private System.Windows.Forms.TextBox OsText;
      private System.Windows.Forms.GroupBox groupBox3;
      private GroupBox groupBox2;
      private System.Windows.Forms.TextBox mLastModDate;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private Vmomi.CustomizationSpecManager mSpecMgr;
      private Vmomi.CustomizationSpecInfo mInfo;

      /// <summary>
      /// Returns the raw text, untrimmed; only the OK check trims it.
      /// </summary>
      public string NameProperty {
         get {
            return mName.Text;
         }
      }

      /// <summary>
      /// The value keeps the CRLF line breaks added by the constructor and any typed by the user,
      /// so an original "a\nb" comes back as "a\r\nb".
      /// </summary>
      public string DescriptionProperty {
         get {
            return mDescription.Text;
         }
      }

      /// <summary>
      /// info and its Description are read directly, so both must be non-null. InitializeComponent
      /// has to run first because it creates the text boxes filled below.
      /// </summary>
      public CutomizationSpecProperties(Vmomi.CustomizationSpecInfo info, Vmomi.CustomizationSpecManager SpecMgr) {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         OsText.Text = info.Type;
         mName.Text = info.Name;
         // The TextBox needs CRLF to show line breaks, e.g. "a\nb" is shown as "a\r\nb".
         mDescription.Text = info.Description.Replace("\n", "\r\n");
         mLastModDate.Text = info.LastUpdateTime.ToString();
         mInfo = info;
         mSpecMgr = SpecMgr;

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // InitializeComponent never assigns components, so it stays null here unless something
         // else sets it.
         if (disposing) {
            if (components != null) {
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
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutomizationSpecProperties));
         this.mDescription = new System.Windows.Forms.TextBox();
         this.mName = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.OsText = new System.Windows.Forms.TextBox();
         this.mOKBtn = new System.Windows.Forms.Button();
         this.mCancelBtn = new System.Windows.Forms.Button();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.mLastModDate = new System.Windows.Forms.TextBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.groupBox1.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.SuspendLayout();
         // 
         // mDescription
         // 
         this.mDescription.AcceptsReturn = true;
         resources.ApplyResources(this.mDescription, "mDescription");
         this.mDescription.Name = "mDescription";
         // 
         // mName
         // 
         resources.ApplyResources(this.mName, "mName");
         this.mName.Name = "mName";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Controls.Add(this.OsText);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // OsText
         // 
         resources.ApplyResources(this.OsText, "OsText");
         this.OsText.Name = "OsText";
         this.OsText.ReadOnly = true;
         this.OsText.TabStop = false;
         // 
         // mOKBtn
         // 
         resources.ApplyResources(this.mOKBtn, "mOKBtn");
         this.mOKBtn.Name = "mOKBtn";
         this.mOKBtn.Click += new System.EventHandler(this.mOKBtn_Click);
         // 
         // mCancelBtn
         // 
         resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
         this.mCancelBtn.CausesValidation = false;
         this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelBtn.Name = "mCancelBtn";
         // 
         // groupBox3
         // 
         this.groupBox3.Controls.Add(this.mLastModDate);
         resources.ApplyResources(this.groupBox3, "groupBox3");
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.TabStop = false;
         // 
         // mLastModDate
         // 
         resources.ApplyResources(this.mLastModDate, "mLastModDate");
         this.mLastModDate.Name = "mLastModDate";
         this.mLastModDate.ReadOnly = true;
         this.mLastModDate.TabStop = false;
         // 
         // groupBox2
         // 
         resources.ApplyResources(this.groupBox2, "groupBox2");
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.TabStop = false;
         // 
         // CutomizationSpecProperties
         // 
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add(this.groupBox3);
         this.Controls.Add(this.mCancelBtn);
         this.Controls.Add(this.mOKBtn);
         this.Controls.Add(this.mDescription);
         this.Controls.Add(this.mName);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.groupBox2);
         this.Name = "CutomizationSpecProperties";
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      /// <summary>
      /// Closes with OK unless the name is empty or whitespace only, which keeps the dialog open.
      /// </summary>
      private void mOKBtn_Click(object sender, System.EventArgs e) {
         if (mName.Text.Trim().Length == 0) {
            string message = Resource.GetString("ImageCustomization.CustomizationSpecificationManager.NameRequired");
            VpxClientCommon.Util.Dialogs.ShowError(message);
            // Returning leaves DialogResult at None, so the user can correct the name and press OK
            // again.
            return;
         }

         DialogResult = System.Windows.Forms.DialogResult.OK;
      }
   }
}
