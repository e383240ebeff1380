namespace VpxClient.Cluster.ClusterProperties.DAS {
   partial class ClusterDasAdvancedRuntimeInfoForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasAdvancedRuntimeInfoForm));
         this.mStatisLabelAdvancedConfig = new System.Windows.Forms.Label();
         this.mStaticLabelSlotSize = new System.Windows.Forms.Label();
         this.mStaticLabelTotalSlots = new System.Windows.Forms.Label();
         this.mStaticLabelTotalPoweredOnVMs = new System.Windows.Forms.Label();
         this.mStaticLabelTotalHostsInCluster = new System.Windows.Forms.Label();
         this.mStaticLabelTotalsGoodHostsInCluster = new System.Windows.Forms.Label();
         this.mLabelSlotSizeMhz = new System.Windows.Forms.Label();
         this.mLabelSlotSizeCPU = new System.Windows.Forms.Label();
         this.mLabelSlotSizeMB = new System.Windows.Forms.Label();
         this.mLabelTotalSlots = new System.Windows.Forms.Label();
         this.mLabelTotalPoweredOnVMs = new System.Windows.Forms.Label();
         this.mLabelTotalHostsInCluster = new System.Windows.Forms.Label();
         this.mLabelTotalsGoodHostsInCluster = new System.Windows.Forms.Label();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mStaticLabelUsedSlots = new System.Windows.Forms.Label();
         this.mStaticLabelUnreservedSlots = new System.Windows.Forms.Label();
         this.mLabelUsedSlots = new System.Windows.Forms.Label();
         this.mLabelUnreservedSlots = new System.Windows.Forms.Label();
         this.mLabelAdvancedConfig = new EvteTo.CustomControls.LabelEx();
         this.mStaticLabelFailoverSlots = new System.Windows.Forms.Label();
         this.mLabelFailoverSlots = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mStatisLabelAdvancedConfig
         // 
         resources.ApplyResources(this.mStatisLabelAdvancedConfig, "mStatisLabelAdvancedConfig");
         this.mStatisLabelAdvancedConfig.Name = "mStatisLabelAdvancedConfig";
         // 
         // mStaticLabelSlotSize
         // 
         resources.ApplyResources(this.mStaticLabelSlotSize, "mStaticLabelSlotSize");
         this.mStaticLabelSlotSize.Name = "mStaticLabelSlotSize";
         // 
         // mStaticLabelTotalSlots
         // 
         resources.ApplyResources(this.mStaticLabelTotalSlots, "mStaticLabelTotalSlots");
         this.mStaticLabelTotalSlots.Name = "mStaticLabelTotalSlots";
         // 
         // mStaticLabelTotalPoweredOnVMs
         // 
         resources.ApplyResources(this.mStaticLabelTotalPoweredOnVMs, "mStaticLabelTotalPoweredOnVMs");
         this.mStaticLabelTotalPoweredOnVMs.Name = "mStaticLabelTotalPoweredOnVMs";
         // 
         // mStaticLabelTotalHostsInCluster
         // 
         resources.ApplyResources(this.mStaticLabelTotalHostsInCluster, "mStaticLabelTotalHostsInCluster");
         this.mStaticLabelTotalHostsInCluster.Name = "mStaticLabelTotalHostsInCluster";
         // 
         // mStaticLabelTotalsGoodHostsInCluster
         // 
         resources.ApplyResources(this.mStaticLabelTotalsGoodHostsInCluster, "mStaticLabelTotalsGoodHostsInCluster");
         this.mStaticLabelTotalsGoodHostsInCluster.Name = "mStaticLabelTotalsGoodHostsInCluster";
         // 
         // mLabelSlotSizeMhz
         // 
         resources.ApplyResources(this.mLabelSlotSizeMhz, "mLabelSlotSizeMhz");
         this.mLabelSlotSizeMhz.Name = "mLabelSlotSizeMhz";
         // 
         // mLabelSlotSizeCPU
         // 
         resources.ApplyResources(this.mLabelSlotSizeCPU, "mLabelSlotSizeCPU");
         this.mLabelSlotSizeCPU.Name = "mLabelSlotSizeCPU";
         // 
         // mLabelSlotSizeMB
         // 
         resources.ApplyResources(this.mLabelSlotSizeMB, "mLabelSlotSizeMB");
         this.mLabelSlotSizeMB.Name = "mLabelSlotSizeMB";
         // 
         // mLabelTotalSlots
         // 
         resources.ApplyResources(this.mLabelTotalSlots, "mLabelTotalSlots");
         this.mLabelTotalSlots.Name = "mLabelTotalSlots";
         // 
         // mLabelTotalPoweredOnVMs
         // 
         resources.ApplyResources(this.mLabelTotalPoweredOnVMs, "mLabelTotalPoweredOnVMs");
         this.mLabelTotalPoweredOnVMs.Name = "mLabelTotalPoweredOnVMs";
         // 
         // mLabelTotalHostsInCluster
         // 
         resources.ApplyResources(this.mLabelTotalHostsInCluster, "mLabelTotalHostsInCluster");
         this.mLabelTotalHostsInCluster.Name = "mLabelTotalHostsInCluster";
         // 
         // mLabelTotalsGoodHostsInCluster
         // 
         resources.ApplyResources(this.mLabelTotalsGoodHostsInCluster, "mLabelTotalsGoodHostsInCluster");
         this.mLabelTotalsGoodHostsInCluster.Name = "mLabelTotalsGoodHostsInCluster";
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
         // 
         // mStaticLabelUsedSlots
         // 
         resources.ApplyResources(this.mStaticLabelUsedSlots, "mStaticLabelUsedSlots");
         this.mStaticLabelUsedSlots.Name = "mStaticLabelUsedSlots";
         // 
         // mStaticLabelUnreservedSlots
         // 
         resources.ApplyResources(this.mStaticLabelUnreservedSlots, "mStaticLabelUnreservedSlots");
         this.mStaticLabelUnreservedSlots.Name = "mStaticLabelUnreservedSlots";
         // 
         // mLabelUsedSlots
         // 
         resources.ApplyResources(this.mLabelUsedSlots, "mLabelUsedSlots");
         this.mLabelUsedSlots.Name = "mLabelUsedSlots";
         // 
         // mLabelUnreservedSlots
         // 
         resources.ApplyResources(this.mLabelUnreservedSlots, "mLabelUnreservedSlots");
         this.mLabelUnreservedSlots.Name = "mLabelUnreservedSlots";
         // 
         // mLabelAdvancedConfig
         // 
         this.mLabelAdvancedConfig.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelAdvancedConfig, "mLabelAdvancedConfig");
         this.mLabelAdvancedConfig.Name = "mLabelAdvancedConfig";
         // 
         // mStaticLabelFailoverSlots
         // 
         resources.ApplyResources(this.mStaticLabelFailoverSlots, "mStaticLabelFailoverSlots");
         this.mStaticLabelFailoverSlots.Name = "mStaticLabelFailoverSlots";
         // 
         // mLabelFailoverSlots
         // 
         resources.ApplyResources(this.mLabelFailoverSlots, "mLabelFailoverSlots");
         this.mLabelFailoverSlots.Name = "mLabelFailoverSlots";
         // 
         // ClusterDasAdvancedRuntimeInfoForm
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnOK;
         this.Controls.Add(this.mLabelFailoverSlots);
         this.Controls.Add(this.mStaticLabelFailoverSlots);
         this.Controls.Add(this.mLabelAdvancedConfig);
         this.Controls.Add(this.mBtnOK);
         this.Controls.Add(this.mLabelTotalsGoodHostsInCluster);
         this.Controls.Add(this.mLabelTotalHostsInCluster);
         this.Controls.Add(this.mLabelTotalPoweredOnVMs);
         this.Controls.Add(this.mLabelUnreservedSlots);
         this.Controls.Add(this.mLabelUsedSlots);
         this.Controls.Add(this.mLabelTotalSlots);
         this.Controls.Add(this.mLabelSlotSizeMB);
         this.Controls.Add(this.mLabelSlotSizeCPU);
         this.Controls.Add(this.mLabelSlotSizeMhz);
         this.Controls.Add(this.mStaticLabelTotalsGoodHostsInCluster);
         this.Controls.Add(this.mStaticLabelTotalHostsInCluster);
         this.Controls.Add(this.mStaticLabelTotalPoweredOnVMs);
         this.Controls.Add(this.mStaticLabelUnreservedSlots);
         this.Controls.Add(this.mStaticLabelUsedSlots);
         this.Controls.Add(this.mStaticLabelTotalSlots);
         this.Controls.Add(this.mStaticLabelSlotSize);
         this.Controls.Add(this.mStatisLabelAdvancedConfig);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ClusterDasAdvancedRuntimeInfoForm";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private System.Windows.Forms.Label mStatisLabelAdvancedConfig;
      private System.Windows.Forms.Label mStaticLabelSlotSize;
      private System.Windows.Forms.Label mStaticLabelTotalSlots;
      private System.Windows.Forms.Label mStaticLabelTotalPoweredOnVMs;
      private System.Windows.Forms.Label mStaticLabelTotalHostsInCluster;
      private System.Windows.Forms.Label mStaticLabelTotalsGoodHostsInCluster;
      private System.Windows.Forms.Label mLabelSlotSizeMhz;
      private System.Windows.Forms.Label mLabelSlotSizeCPU;
      private System.Windows.Forms.Label mLabelSlotSizeMB;
      private System.Windows.Forms.Label mLabelTotalSlots;
      private System.Windows.Forms.Label mLabelTotalPoweredOnVMs;
      private System.Windows.Forms.Label mLabelTotalHostsInCluster;
      private System.Windows.Forms.Label mLabelTotalsGoodHostsInCluster;
      private System.Windows.Forms.Button mBtnOK;
      private System.Windows.Forms.Label mStaticLabelUsedSlots;
      private System.Windows.Forms.Label mStaticLabelUnreservedSlots;
      private System.Windows.Forms.Label mLabelUsedSlots;
      private System.Windows.Forms.Label mLabelUnreservedSlots;
      private EvteTo.CustomControls.LabelEx mLabelAdvancedConfig;
      private System.Windows.Forms.Label mStaticLabelFailoverSlots;
      private System.Windows.Forms.Label mLabelFailoverSlots;
   }
}
