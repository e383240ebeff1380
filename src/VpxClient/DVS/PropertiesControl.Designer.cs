namespace VpxClient.DVS {
   partial class PropertiesControl {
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesControl));
          this.mLeftPane = new System.Windows.Forms.ListBox();
          this.mPanel = new System.Windows.Forms.Panel();
          this.mDvPortGeneralProperties = new VpxClient.DVS.DVportGeneralProps();
          this.mDvPgGeneralProperties = new VpxClient.DVS.DVportgroupGeneralProps();
          this.mPortPolicy = new VpxClient.DVS.PortPolicy();
          this.mDvsGeneralProperties = new VpxClient.DVS.GeneralProperties();
          this.mPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mLeftPane
          // 
          this.mLeftPane.FormattingEnabled = true;
          resources.ApplyResources(this.mLeftPane, "mLeftPane");
          this.mLeftPane.Name = "mLeftPane";
          this.mLeftPane.SelectedIndexChanged += new System.EventHandler(this.mLeftPane_SelectedIndexChanged);
          // 
          // mPanel
          // 
          resources.ApplyResources(this.mPanel, "mPanel");
          this.mPanel.Controls.Add(this.mDvPortGeneralProperties);
          this.mPanel.Controls.Add(this.mDvPgGeneralProperties);
          this.mPanel.Controls.Add(this.mPortPolicy);
          this.mPanel.Controls.Add(this.mDvsGeneralProperties);
          this.mPanel.Name = "mPanel";
          // 
          // mDvPortGeneralProperties
          // 
          resources.ApplyResources(this.mDvPortGeneralProperties, "mDvPortGeneralProperties");
          this.mDvPortGeneralProperties.Name = "mDvPortGeneralProperties";
          // 
          // mDvPgGeneralProperties
          // 
          resources.ApplyResources(this.mDvPgGeneralProperties, "mDvPgGeneralProperties");
          this.mDvPgGeneralProperties.Name = "mDvPgGeneralProperties";
          // 
          // mPortPolicy
          // 
          resources.ApplyResources(this.mPortPolicy, "mPortPolicy");
          this.mPortPolicy.Name = "mPortPolicy";
          this.mPortPolicy.PortConfigPolicy = null ;
          // 
          // mDvsGeneralProperties
          // 
          resources.ApplyResources(this.mDvsGeneralProperties, "mDvsGeneralProperties");
          this.mDvsGeneralProperties.Name = "mDvsGeneralProperties";
          this.mDvsGeneralProperties.TargetFolder = null ;
          // 
          // $this
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mPanel);
          this.Controls.Add(this.mLeftPane);
          this.Name = "PropertiesControl";
          this.mPanel.ResumeLayout(false);
          this.mPanel.PerformLayout();
          this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.ListBox mLeftPane;
      private System.Windows.Forms.Panel mPanel;
      private PortPolicy mPortPolicy;
      private GeneralProperties mDvsGeneralProperties;
      private DVportgroupGeneralProps mDvPgGeneralProperties;
      private DVportGeneralProps mDvPortGeneralProperties;
   }
}
