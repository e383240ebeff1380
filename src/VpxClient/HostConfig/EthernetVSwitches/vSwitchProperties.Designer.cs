namespace VpxClient.HostConfig.EthernetVSwitches {
   partial class vSwitchProperties {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.ComboBox mPortsComboBox;
      private RebootWarning mRestartWarning;
      private System.Windows.Forms.Label staticNumberOfPorts;
      private Vmomi.Host.VirtualSwitch mVSwitch;

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vSwitchProperties));
         this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
         this.mPortsComboBox = new System.Windows.Forms.ComboBox();
         this.mRestartWarning = new VpxClient.HostConfig.RebootWarning();
         this.staticNumberOfPorts = new System.Windows.Forms.Label();
         this.mGroupAdvancedProperties = new System.Windows.Forms.GroupBox();
         this.mMtuConfigControl = new VpxClient.HostConfig.MTUConfig();
         this.mTitleGroupBox.SuspendLayout();
         this.mGroupAdvancedProperties.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTitleGroupBox
         // 
         this.mTitleGroupBox.Controls.Add(this.mPortsComboBox);
         this.mTitleGroupBox.Controls.Add(this.mRestartWarning);
         this.mTitleGroupBox.Controls.Add(this.staticNumberOfPorts);
         resources.ApplyResources(this.mTitleGroupBox, "mTitleGroupBox");
         this.mTitleGroupBox.Name = "mTitleGroupBox";
         this.mTitleGroupBox.TabStop = false;
         // 
         // mPortsComboBox
         // 
         resources.ApplyResources(this.mPortsComboBox, "mPortsComboBox");
         this.mPortsComboBox.Name = "mPortsComboBox";
         // 
         // mRestartWarning
         // 
         resources.ApplyResources(this.mRestartWarning, "mRestartWarning");
         this.mRestartWarning.Name = "mRestartWarning";
         this.mRestartWarning.TabStop = false;
         // 
         // staticNumberOfPorts
         // 
         resources.ApplyResources(this.staticNumberOfPorts, "staticNumberOfPorts");
         this.staticNumberOfPorts.Name = "staticNumberOfPorts";
         // 
         // mGroupAdvancedProperties
         // 
         this.mGroupAdvancedProperties.Controls.Add(this.mMtuConfigControl);
         resources.ApplyResources(this.mGroupAdvancedProperties, "mGroupAdvancedProperties");
         this.mGroupAdvancedProperties.Name = "mGroupAdvancedProperties";
         this.mGroupAdvancedProperties.TabStop = false;
         // 
         // mMtuConfigControl
         // 
         resources.ApplyResources(this.mMtuConfigControl, "mMtuConfigControl");
         this.mMtuConfigControl.IsDirty = false;
         this.mMtuConfigControl.Mtu = 1500;
         this.mMtuConfigControl.Name = "mMtuConfigControl";
         // 
         // vSwitchProperties
         // 
         this.Controls.Add(this.mGroupAdvancedProperties);
         this.Controls.Add(this.mTitleGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "vSwitchProperties";
         this.mTitleGroupBox.ResumeLayout(false);
         this.mGroupAdvancedProperties.ResumeLayout(false);
         this.mGroupAdvancedProperties.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.GroupBox mGroupAdvancedProperties;
      private MTUConfig mMtuConfigControl;
   }
}
