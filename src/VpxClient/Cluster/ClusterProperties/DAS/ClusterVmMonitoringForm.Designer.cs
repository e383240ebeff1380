using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   partial class ClusterVmMonitoringForm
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
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterVmMonitoringForm));
         this.mStaticNote = new Label();
         this.mBtnHelp = new Button();
         this.mBtnCancel = new Button();
         this.mBtnOK = new Button();
         this.mClusterDasCustomVmMonitoring = new ClusterDasCustomVmMonitoringControl();
         this.SuspendLayout();
         // 
         // mStaticNote
         // 
         resources.ApplyResources(this.mStaticNote, "mStaticNote");
         this.mStaticNote.Name = "mStaticNote";
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
         // 
         // mClusterDasCustomVmMonitoring
         // 
         resources.ApplyResources(this.mClusterDasCustomVmMonitoring, "mClusterDasCustomVmMonitoring");
         this.mClusterDasCustomVmMonitoring.Name = "mClusterDasCustomVmMonitoring";
         // 
         // ClusterVmMonitoringForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mBtnOK);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnHelp);
         this.Controls.Add(this.mClusterDasCustomVmMonitoring);
         this.Controls.Add(this.mStaticNote);
         this.FormBorderStyle = FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ClusterVmMonitoringForm";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private Label mStaticNote;
      private ClusterDasCustomVmMonitoringControl mClusterDasCustomVmMonitoring;
      private Button mBtnHelp;
      private Button mBtnCancel;
      private Button mBtnOK;
   }
}
