using QuabeVia;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

namespace VpxClient.Voe.EditVApp
{
   partial class OPProperties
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPProperties));
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mPropertyList = new EditPropertyListControl();
         this.SuspendLayout();
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mPropertyList
         // 
         resources.ApplyResources(this.mPropertyList, "mPropertyList");
         this.mPropertyList.Name = "mPropertyList";
         // 
         // OPProperties
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPropertyList);
         this.Controls.Add(this.mDescriptionLabel);
         this.Name = "OPProperties";
         this.Load += new System.EventHandler(this.OPProperties_Load);
         this.ResumeLayout(false);
      }

      private EditPropertyListControl mPropertyList;
      private System.Windows.Forms.Label mDescriptionLabel;
   }
}
