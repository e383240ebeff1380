namespace VpxClient.Voe.EditVApp
{
   partial class OPEulaInfo
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPEulaInfo));
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.tbLicences = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // tbLicences
         // 
         resources.ApplyResources(this.tbLicences, "tbLicences");
         this.tbLicences.Name = "tbLicences";
         this.tbLicences.ReadOnly = true;
         // 
         // OPEulaInfo
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticDescriptionLabel);
         this.Controls.Add(this.tbLicences);
         this.Name = "OPEulaInfo";
         this.Load += new System.EventHandler(this.OPEulaInfo_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.Label staticDescriptionLabel;
      private System.Windows.Forms.TextBox tbLicences;
   }
}
