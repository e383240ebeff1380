namespace VpxClient.DVS
{
   partial class FormPnicDetails
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPnicDetails));
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mPnicDetails = new VpxClient.HostConfig.DVS.PnicDetails();
         this.staticContentFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.staticButtonsPanel = new System.Windows.Forms.Panel();
         this.staticContentFlowLayoutPanel.SuspendLayout();
         this.staticButtonsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mPnicDetails
         // 
         resources.ApplyResources(this.mPnicDetails, "mPnicDetails");
         this.mPnicDetails.Name = "mPnicDetails";
         // 
         // staticContentFlowLayoutPanel
         // 
         resources.ApplyResources(this.staticContentFlowLayoutPanel, "staticContentFlowLayoutPanel");
         this.staticContentFlowLayoutPanel.Controls.Add(this.mPnicDetails);
         this.staticContentFlowLayoutPanel.Controls.Add(this.staticButtonsPanel);
         this.staticContentFlowLayoutPanel.Name = "staticContentFlowLayoutPanel";
         // 
         // staticButtonsPanel
         // 
         this.staticButtonsPanel.Controls.Add(this.mBtnCancel);
         resources.ApplyResources(this.staticButtonsPanel, "staticButtonsPanel");
         this.staticButtonsPanel.Name = "staticButtonsPanel";
         // 
         // FormPnicDetails
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.staticContentFlowLayoutPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormPnicDetails";
         this.staticContentFlowLayoutPanel.ResumeLayout(false);
         this.staticContentFlowLayoutPanel.PerformLayout();
         this.staticButtonsPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Button mBtnCancel;
      private VpxClient.HostConfig.DVS.PnicDetails mPnicDetails;
      private System.Windows.Forms.FlowLayoutPanel staticContentFlowLayoutPanel;
      private System.Windows.Forms.Panel staticButtonsPanel;
   }
}
