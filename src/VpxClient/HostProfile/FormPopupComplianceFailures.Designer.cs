namespace VpxClient.HostProfile
{
   partial class FormPopupComplianceFailures
   {
      private System.ComponentModel.IContainer components;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupComplianceFailures));
         this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.SuspendLayout();
         // 
         // mTableLayoutPanel
         // 
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         // 
         // FormPopupComplianceFailures
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mTableLayoutPanel);
         this.Name = "FormPopupComplianceFailures";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
   }
}
