/*
 * Shows a port group's network label and, when the host supports VLANs, its VLAN ID as read-only
 * labels in a titled group box held at 400 pixels wide. The data constructor fills the labels
 * once, and nothing here updates them afterwards.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmodl=Vmomi;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches {
   /// <summary>
   /// Read only view of port group properties.
   /// </summary>
   public class PortPropertiesReadOnly : System.Windows.Forms.UserControl {
      public string Title {
         set {mTitleGroupBox.Text = value;}
      }


      #region Controls
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private EvteTo.CustomControls.LabelEx mNetworkLabel;
      private System.Windows.Forms.Label staticNetworkLabel;
      private System.Windows.Forms.Label staticVLANID;
      private System.Windows.Forms.Label mVlanId;
      private System.Windows.Forms.TableLayoutPanel staticContentTableLayoutPanel;
      #endregion
      
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      #region Model
      /// <summary>
      /// Kept only for the constructor's reads; no other member here uses it.
      /// </summary>
      private Vmomi.Host.PortGroup mPortGroup;
      #endregion

      /// <summary>
      /// Required for WinForms Designer support
      /// </summary>
      public PortPropertiesReadOnly() {
         InitializeComponent();
      }
      
      /// <summary>
      /// InitializeComponent must run first because the labels are created there.
      /// </summary>
      public PortPropertiesReadOnly (Vmomi.Host.PortGroup portGroup, Vmomi.Host.NetCapabilities capabilities) {
         InitializeComponent();
         
         mPortGroup = portGroup;
         mNetworkLabel.Text = mPortGroup.Spec.Name;
         // Without VLAN support both the caption and the value are hidden, and the group box
         // height is not adjusted here.
         if (capabilities.SupportsVlan) {
            mVlanId.Text = Util.GetVlanIdDisplayString(mPortGroup.Spec.VlanId);
         } else {
            staticVLANID.Visible = false;
            mVlanId.Visible = false;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         // Disposes the designer container only when called from Dispose rather than a finalizer,
         // then defers to the base control.
         if( disposing ) {
            if(components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortPropertiesReadOnly));
         this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
         this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticNetworkLabel = new System.Windows.Forms.Label();
         this.mVlanId = new System.Windows.Forms.Label();
         this.mNetworkLabel = new EvteTo.CustomControls.LabelEx();
         this.staticVLANID = new System.Windows.Forms.Label();
         this.mTitleGroupBox.SuspendLayout();
         this.staticContentTableLayoutPanel.SuspendLayout();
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
         this.staticContentTableLayoutPanel.Controls.Add(this.staticNetworkLabel, 0, 0);
         this.staticContentTableLayoutPanel.Controls.Add(this.mVlanId, 1, 1);
         this.staticContentTableLayoutPanel.Controls.Add(this.mNetworkLabel, 1, 0);
         this.staticContentTableLayoutPanel.Controls.Add(this.staticVLANID, 0, 1);
         this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
         // 
         // staticNetworkLabel
         // 
         resources.ApplyResources(this.staticNetworkLabel, "staticNetworkLabel");
         this.staticNetworkLabel.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticNetworkLabel.Name = "staticNetworkLabel";
         // 
         // mVlanId
         // 
         resources.ApplyResources(this.mVlanId, "mVlanId");
         this.mVlanId.Name = "mVlanId";
         // 
         // mNetworkLabel
         // 
         this.mNetworkLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mNetworkLabel, "mNetworkLabel");
         this.mNetworkLabel.Name = "mNetworkLabel";
         // 
         // staticVLANID
         // 
         resources.ApplyResources(this.staticVLANID, "staticVLANID");
         this.staticVLANID.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticVLANID.Name = "staticVLANID";
         // 
         // PortPropertiesReadOnly
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mTitleGroupBox);
         this.Name = "PortPropertiesReadOnly";
         this.mTitleGroupBox.ResumeLayout(false);
         this.mTitleGroupBox.PerformLayout();
         this.staticContentTableLayoutPanel.ResumeLayout(false);
         this.staticContentTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
