using QuabeVia;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.EditVApp
{
   partial class OPNetworkConfiguration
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPNetworkConfiguration));
         this.mIpAllocationControl = new IPAllocationControl();
         this.SuspendLayout();
         // 
         // mIpAllocationControl
         // 
         resources.ApplyResources(this.mIpAllocationControl, "mIpAllocationControl");
         this.mIpAllocationControl.Name = "mIpAllocationControl";
         // 
         // OPNetworkConfiguration
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mIpAllocationControl);
         this.Name = "OPNetworkConfiguration";
         this.Load += new System.EventHandler(this.OPNetworkConfiguration_Load);
         this.ResumeLayout(false);
      }

      private IPAllocationControl mIpAllocationControl;
   }
}
