using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.HostConfig.EthernetVSwitches {
   public class VSwitchPortPropertiesReadOnly : System.Windows.Forms.UserControl {
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private TableLayoutPanel staticContentTableLayoutPanel;

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private GroupBox mAdvancedProperties;
      private TableLayoutPanel staticAdvancedLayoutPanel;
      private Label mLabelMTU;
      private Label mPortCount;
      private FlowLayoutPanel mNumPortsFlowPanel;
      private PictureBox mPictRestartWarning;
      private Label mStaticPorts;
      private Label mStaticMTU;
      private const int STATIC_PORTS_PADDING_NO_WARNING = 13;
      private const int STATIC_PORTS_PADDING_WITH_WARNING = 0;

      public VSwitchPortPropertiesReadOnly() {
         InitializeComponent();
      }

      public VSwitchPortPropertiesReadOnly(Vmomi.Host.VirtualSwitch vSwitch) {
         InitializeComponent();

         mPortCount.Text = (vSwitch.Spec.NumPorts - 8).ToString();

         // change string to "No Data" if the advanced properites MTU is not set.
         mLabelMTU.Text = !vSwitch.Mtu.HasValue ? VpxClient.Common.Localization.Resource.GetString("vpxClient.NoData") : vSwitch.Mtu.ToString();
         mPictRestartWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/restartWarning");

         var showRestartWarning = vSwitch.Spec.NumPorts != vSwitch.NumPorts;
         mPictRestartWarning.Visible = showRestartWarning;

         SetNumPortsLabelMargin(showRestartWarning);
      }

      private void SetNumPortsLabelMargin(bool showRestartWarning) {
         if (showRestartWarning) {
            mStaticPorts.Margin = new Padding(STATIC_PORTS_PADDING_WITH_WARNING,
            mStaticPorts.Margin.Top,
            mStaticPorts.Margin.Right,
            mStaticPorts.Margin.Bottom);
         } else {
            mStaticPorts.Margin = new Padding(STATIC_PORTS_PADDING_NO_WARNING,
            mStaticPorts.Margin.Top,
            mStaticPorts.Margin.Right,
            mStaticPorts.Margin.Bottom);
         }
      }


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

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSwitchPortPropertiesReadOnly));
            mTitleGroupBox = new GroupBox();
            staticContentTableLayoutPanel = new TableLayoutPanel();
            mAdvancedProperties = new GroupBox();
            staticAdvancedLayoutPanel = new TableLayoutPanel();
            mLabelMTU = new Label();
            mStaticMTU = new Label();
            mNumPortsFlowPanel = new FlowLayoutPanel();
            mPictRestartWarning = new PictureBox();
            mStaticPorts = new Label();
            mPortCount = new Label();
            mTitleGroupBox.SuspendLayout();
            staticContentTableLayoutPanel.SuspendLayout();
            mAdvancedProperties.SuspendLayout();
            staticAdvancedLayoutPanel.SuspendLayout();
            mNumPortsFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mPictRestartWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // mTitleGroupBox
            // 
            resources.ApplyResources(this.mTitleGroupBox, "mTitleGroupBox");
            this.mTitleGroupBox.Controls.Add(this.staticContentTableLayoutPanel);
            this.mTitleGroupBox.MaximumSize = new System.Drawing.Size(400, 0);
            this.mTitleGroupBox.MinimumSize = new System.Drawing.Size(400, 0);
            this.mTitleGroupBox.Name = "mTitleGroupBox";
            this.mTitleGroupBox.TabStop = false;
            // 
            // staticContentTableLayoutPanel
            // 
            resources.ApplyResources(this.staticContentTableLayoutPanel, "staticContentTableLayoutPanel");
            this.staticContentTableLayoutPanel.Controls.Add(this.mPortCount, 1, 0);
            this.staticContentTableLayoutPanel.Controls.Add(this.mNumPortsFlowPanel, 0, 0);
            this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
            // 
            // mAdvancedProperties
            // 
            resources.ApplyResources(this.mAdvancedProperties, "mAdvancedProperties");
            this.mAdvancedProperties.Controls.Add(this.staticAdvancedLayoutPanel);
            this.mAdvancedProperties.MaximumSize = new System.Drawing.Size(400, 0);
            this.mAdvancedProperties.MinimumSize = new System.Drawing.Size(400, 0);
            this.mAdvancedProperties.Name = "mAdvancedProperties";
            this.mAdvancedProperties.TabStop = false;
            // 
            // staticAdvancedLayoutPanel
            // 
            resources.ApplyResources(this.staticAdvancedLayoutPanel, "staticAdvancedLayoutPanel");
            this.staticAdvancedLayoutPanel.Controls.Add(this.mLabelMTU, 1, 0);
            this.staticAdvancedLayoutPanel.Controls.Add(this.mStaticMTU, 0, 0);
            this.staticAdvancedLayoutPanel.Name = "staticAdvancedLayoutPanel";
            // 
            // mLabelMTU
            // 
            resources.ApplyResources(this.mLabelMTU, "mLabelMTU");
            this.mLabelMTU.Name = "mLabelMTU";
            // 
            // mStaticMTU
            // 
            resources.ApplyResources(this.mStaticMTU, "mStaticMTU");
            this.mStaticMTU.MinimumSize = new System.Drawing.Size(0, 22);
            this.mStaticMTU.Name = "mStaticMTU";
            // 
            // mNumPortsFlowPanel
            // 
            resources.ApplyResources(this.mNumPortsFlowPanel, "mNumPortsFlowPanel");
            this.mNumPortsFlowPanel.Controls.Add(this.mPictRestartWarning);
            this.mNumPortsFlowPanel.Controls.Add(this.mStaticPorts);
            this.mNumPortsFlowPanel.Name = "mNumPortsFlowPanel";
            // 
            // mPictRestartWarning
            // 
            resources.ApplyResources(this.mPictRestartWarning, "mPictRestartWarning");
            this.mPictRestartWarning.Name = "mPictRestartWarning";
            this.mPictRestartWarning.TabStop = false;
            // 
            // mStaticPorts
            // 
            resources.ApplyResources(this.mStaticPorts, "mStaticPorts");
            this.mStaticPorts.MinimumSize = new System.Drawing.Size(0, 22);
            this.mStaticPorts.Name = "mStaticPorts";
            // 
            // mPortCount
            // 
            resources.ApplyResources(this.mPortCount, "mPortCount");
            this.mPortCount.Name = "mPortCount";
            // 
            // VSwitchPortPropertiesReadOnly
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mAdvancedProperties);
            this.Controls.Add(this.mTitleGroupBox);
            this.Name = "VSwitchPortPropertiesReadOnly";
            this.mTitleGroupBox.ResumeLayout(false);
            this.mTitleGroupBox.PerformLayout();
            this.staticContentTableLayoutPanel.ResumeLayout(false);
            this.staticContentTableLayoutPanel.PerformLayout();
            this.mAdvancedProperties.ResumeLayout(false);
            this.mAdvancedProperties.PerformLayout();
            this.staticAdvancedLayoutPanel.ResumeLayout(false);
            this.staticAdvancedLayoutPanel.PerformLayout();
            this.mNumPortsFlowPanel.ResumeLayout(false);
            this.mNumPortsFlowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictRestartWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


         }
      #endregion

   }
}
