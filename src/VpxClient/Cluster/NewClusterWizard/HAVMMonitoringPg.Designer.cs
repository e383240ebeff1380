using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Cluster.NewClusterWizard {
   partial class HAVMMonitoringPg {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HAVMMonitoringPg));
         mVmMonitoringControl = new VpxClient.Cluster.ClusterProperties.DAS.ClusterDasVmMonitoringControl();
         this.SuspendLayout();
         // 
         // mVmMonitoringControl
         // 
         resources.ApplyResources(this.mVmMonitoringControl, "mVmMonitoringControl");
         this.mVmMonitoringControl.EditExistingCluster = false;
         this.mVmMonitoringControl.Name = "mVmMonitoringControl";
         // 
         // HAVMMonitoringPg
         // 
         this.Controls.Add(this.mVmMonitoringControl);
         resources.ApplyResources(this, "$this");
         this.Name = "HAVMMonitoringPg";
         this.ResumeLayout(false);

      }

      #endregion
      private ClusterDasVmMonitoringControl mVmMonitoringControl;
   }
}
