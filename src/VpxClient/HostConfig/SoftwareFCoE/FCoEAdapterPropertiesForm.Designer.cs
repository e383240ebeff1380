namespace VpxClient.HostConfig.SoftwareFCoE {
   partial class FCoEAdapterPropertiesForm {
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCoEAdapterPropertiesForm));
         this.mLabelFCFMAC = new System.Windows.Forms.Label();
         this.mLabelVNPortMAC = new System.Windows.Forms.Label();
         this.mLabelPriorityClass = new System.Windows.Forms.Label();
         this.mLabelVLANID = new System.Windows.Forms.Label();
         this.mLabelPNIC = new System.Windows.Forms.Label();
         this.mBtnClose = new System.Windows.Forms.Button();
         EvteTo.CustomControls.PanelEx staticPanelEx;
         System.Windows.Forms.Label staticLabelFCFMAC;
         System.Windows.Forms.Label staticLabelVNPortMAC;
         System.Windows.Forms.Label staticLabelPriorityClass;
         System.Windows.Forms.Label staticLabelVLANID;
         System.Windows.Forms.Label staticLabelPNIC;
         staticPanelEx = new EvteTo.CustomControls.PanelEx();
         staticLabelFCFMAC = new System.Windows.Forms.Label();
         staticLabelVNPortMAC = new System.Windows.Forms.Label();
         staticLabelPriorityClass = new System.Windows.Forms.Label();
         staticLabelVLANID = new System.Windows.Forms.Label();
         staticLabelPNIC = new System.Windows.Forms.Label();
         staticPanelEx.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticPanelEx
         // 
         resources.ApplyResources(staticPanelEx, "staticPanelEx");
         staticPanelEx.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         staticPanelEx.Controls.Add(this.mLabelFCFMAC);
         staticPanelEx.Controls.Add(this.mLabelVNPortMAC);
         staticPanelEx.Controls.Add(this.mLabelPriorityClass);
         staticPanelEx.Controls.Add(this.mLabelVLANID);
         staticPanelEx.Controls.Add(this.mLabelPNIC);
         staticPanelEx.Controls.Add(staticLabelFCFMAC);
         staticPanelEx.Controls.Add(staticLabelVNPortMAC);
         staticPanelEx.Controls.Add(staticLabelPriorityClass);
         staticPanelEx.Controls.Add(staticLabelVLANID);
         staticPanelEx.Controls.Add(staticLabelPNIC);
         staticPanelEx.Name = "staticPanelEx";
         staticPanelEx.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mLabelFCFMAC
         // 
         resources.ApplyResources(this.mLabelFCFMAC, "mLabelFCFMAC");
         this.mLabelFCFMAC.Name = "mLabelFCFMAC";
         // 
         // mLabelVNPortMAC
         // 
         resources.ApplyResources(this.mLabelVNPortMAC, "mLabelVNPortMAC");
         this.mLabelVNPortMAC.Name = "mLabelVNPortMAC";
         // 
         // mLabelPriorityClass
         // 
         resources.ApplyResources(this.mLabelPriorityClass, "mLabelPriorityClass");
         this.mLabelPriorityClass.Name = "mLabelPriorityClass";
         // 
         // mLabelVLANID
         // 
         resources.ApplyResources(this.mLabelVLANID, "mLabelVLANID");
         this.mLabelVLANID.Name = "mLabelVLANID";
         // 
         // mLabelPNIC
         // 
         resources.ApplyResources(this.mLabelPNIC, "mLabelPNIC");
         this.mLabelPNIC.Name = "mLabelPNIC";
         // 
         // staticLabelFCFMAC
         // 
         resources.ApplyResources(staticLabelFCFMAC, "staticLabelFCFMAC");
         staticLabelFCFMAC.Name = "staticLabelFCFMAC";
         // 
         // staticLabelVNPortMAC
         // 
         resources.ApplyResources(staticLabelVNPortMAC, "staticLabelVNPortMAC");
         staticLabelVNPortMAC.Name = "staticLabelVNPortMAC";
         // 
         // staticLabelPriorityClass
         // 
         resources.ApplyResources(staticLabelPriorityClass, "staticLabelPriorityClass");
         staticLabelPriorityClass.Name = "staticLabelPriorityClass";
         // 
         // staticLabelVLANID
         // 
         resources.ApplyResources(staticLabelVLANID, "staticLabelVLANID");
         staticLabelVLANID.Name = "staticLabelVLANID";
         // 
         // staticLabelPNIC
         // 
         resources.ApplyResources(staticLabelPNIC, "staticLabelPNIC");
         staticLabelPNIC.Name = "staticLabelPNIC";
         // 
         // mBtnClose
         // 
         resources.ApplyResources(this.mBtnClose, "mBtnClose");
         this.mBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnClose.Name = "mBtnClose";
         this.mBtnClose.UseVisualStyleBackColor = true;
         // 
         // FCoEAdapterPropertiesForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnClose;
         this.Controls.Add(staticPanelEx);
         this.Controls.Add(this.mBtnClose);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FCoEAdapterPropertiesForm";
         staticPanelEx.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Button mBtnClose;
      private System.Windows.Forms.Label mLabelPNIC;
      private System.Windows.Forms.Label mLabelVLANID;
      private System.Windows.Forms.Label mLabelPriorityClass;
      private System.Windows.Forms.Label mLabelVNPortMAC;
      private System.Windows.Forms.Label mLabelFCFMAC;
   }
}
