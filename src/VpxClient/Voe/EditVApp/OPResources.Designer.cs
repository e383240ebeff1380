using QuabeVia;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.EditVApp
{
   partial class OPResources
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPResources));
         this.mResourceControl = new ResourceControl();
         this.SuspendLayout();
         // 
         // mResourceControl
         // 
         resources.ApplyResources(this.mResourceControl, "mResourceControl");
         this.mResourceControl.Name = "mResourceControl";
         // 
         // OPResources
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mResourceControl);
         this.Name = "OPResources";
         this.Load += new System.EventHandler(this.OPResources_Load);
         this.ResumeLayout(false);
      }

      private ResourceControl mResourceControl;
   }
}
