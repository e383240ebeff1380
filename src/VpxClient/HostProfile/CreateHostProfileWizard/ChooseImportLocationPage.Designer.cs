using System.Windows.Forms;
using System.Drawing;

namespace VpxClient.HostProfile.CreateHostProfileWizard {
   partial class ChooseImportLocationPage {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseImportLocationPage));
         this.label1 = new System.Windows.Forms.Label();
         this.mLocationLbl = new System.Windows.Forms.Label();
         this.mBrowseButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mLocationLbl
         // 
         this.mLocationLbl.AutoEllipsis = true;
         this.mLocationLbl.BackColor = System.Drawing.SystemColors.Window;
         this.mLocationLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(this.mLocationLbl, "mLocationLbl");
         this.mLocationLbl.Name = "mLocationLbl";
         // 
         // mBrowseButton
         // 
         resources.ApplyResources(this.mBrowseButton, "mBrowseButton");
         this.mBrowseButton.Name = "mBrowseButton";
         this.mBrowseButton.UseVisualStyleBackColor = true;
         this.mBrowseButton.Click += new System.EventHandler(this.mBrowseButton_Click);
         // 
         // ChooseImportLocationPage
         // 
         this.Controls.Add(this.mBrowseButton);
         this.Controls.Add(this.mLocationLbl);
         this.Controls.Add(this.label1);
         resources.ApplyResources(this, "$this");
         this.Name = "ChooseImportLocationPage";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private Label label1;
      private Label mLocationLbl;
      private Button mBrowseButton;
   }
}
