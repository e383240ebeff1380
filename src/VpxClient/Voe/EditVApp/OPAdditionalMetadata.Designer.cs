namespace VpxClient.Voe.EditVApp
{
   partial class OPAdditionalMetadata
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPAdditionalMetadata));
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.mXmlPanel = new VpxClient.Common.Controls.XmlPanel();
         this.SuspendLayout();
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // mXmlPanel
         // 
         resources.ApplyResources(this.mXmlPanel, "mXmlPanel");
         this.mXmlPanel.Name = "mXmlPanel";
         // 
         // OPAdditionalMetadata
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mXmlPanel);
         this.Controls.Add(this.staticDescriptionLabel);
         this.Name = "OPAdditionalMetadata";
         this.Load += new System.EventHandler(this.OPAdditionalMetadata_Load);
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label staticDescriptionLabel;
      private VpxClient.Common.Controls.XmlPanel mXmlPanel;
   }
}
