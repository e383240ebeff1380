using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Cluster.NewClusterWizard {
   partial class HAVMOptionsPg {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HAVMOptionsPg));
         mPerVmControl = new VpxClient.Cluster.ClusterProperties.DAS.ClusterDasPerVmControl();
         this.SuspendLayout();
         // 
         // mPerVmControl
         // 
         resources.ApplyResources(this.mPerVmControl, "mPerVmControl");
         this.mPerVmControl.EditExistingCluster = false;
         this.mPerVmControl.Name = "mPerVmControl";
         // 
         // HAVMOptionsPg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPerVmControl);
         this.Name = "HAVMOptionsPg";
         this.ResumeLayout(false);

      }

      #endregion
      private ClusterDasPerVmControl mPerVmControl;

   }
}
