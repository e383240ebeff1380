/*
 * Shows one NAT port-forwarding rule, read-only, inside a group box. The constructor that takes a
 * spec copies its guest IP, guest port, host port, name and type into value labels beside caption
 * labels. Sizes, positions and default texts come from resources applied in InitializeComponent,
 * which each constructor calls before any label is touched. ControlName then adds a suffix to the
 * group box caption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class NATPortForwardingControl : UserControl
   {
      private String mName;
      private System.ComponentModel.IContainer components;
      private GroupBox mPortForwardingGrpBox;
      private Label staticServiceType;
      private Label staticServiceName;
      private Label staticHostPort;
      private Label staticGuestPort;
      private Label staticGuestIp;
      private Label mGuestIp;
      private Label mServiceType;
      private Label mServiceName;
      private Label mHostPort;
      private Label mGuestPort;
      /// <summary>
      /// Column 0 holds captions and column 1 holds values. Rows 0 to 4 are guest IP, guest port,
      /// host port, service name and service type.
      /// </summary>
      private TableLayoutPanel staticContentTableLayoutPanel;

      public String ControlName
      {
         get { return mName; }
         // Each set appends another " name" to the caption, and earlier suffixes stay; the getter
         // returns only the latest value.
         set { mName = value; mPortForwardingGrpBox.Text += " " + mName; }
      }

      /// <summary>
      /// The value labels keep their resource texts until a caller sets them.
      /// </summary>
      public NATPortForwardingControl()
      {
         InitializeComponent();
      }

      public NATPortForwardingControl(Vmomi.Host.NatService.PortForwardSpecification spec)
      {
         InitializeComponent();
         // The object cast makes this a plain reference null test, bypassing any == overload on
         // the spec type. With a null spec, the value labels keep their resource text.
         if (null != (object)spec)
         {
            mGuestIp.Text = spec.GuestIpAddress;
            mGuestPort.Text = spec.GuestPort.ToString();
            mHostPort.Text = spec.HostPort.ToString();
            mServiceName.Text = spec.Name;
            mServiceType.Text = spec.Type;
         }
      }

      // Clean up any resources being used.
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NATPortForwardingControl));
         this.mPortForwardingGrpBox = new System.Windows.Forms.GroupBox();
         this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticGuestIp = new System.Windows.Forms.Label();
         this.mServiceType = new System.Windows.Forms.Label();
         this.mGuestIp = new System.Windows.Forms.Label();
         this.staticServiceType = new System.Windows.Forms.Label();
         this.mServiceName = new System.Windows.Forms.Label();
         this.staticGuestPort = new System.Windows.Forms.Label();
         this.mHostPort = new System.Windows.Forms.Label();
         this.staticServiceName = new System.Windows.Forms.Label();
         this.mGuestPort = new System.Windows.Forms.Label();
         this.staticHostPort = new System.Windows.Forms.Label();
         this.mPortForwardingGrpBox.SuspendLayout();
         this.staticContentTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPortForwardingGrpBox
         // 
         this.mPortForwardingGrpBox.Controls.Add(this.staticContentTableLayoutPanel);
         resources.ApplyResources(this.mPortForwardingGrpBox, "mPortForwardingGrpBox");
         this.mPortForwardingGrpBox.Name = "mPortForwardingGrpBox";
         this.mPortForwardingGrpBox.TabStop = false;
         // 
         // staticContentTableLayoutPanel
         // 
         resources.ApplyResources(this.staticContentTableLayoutPanel, "staticContentTableLayoutPanel");
         this.staticContentTableLayoutPanel.Controls.Add(this.staticGuestIp, 0, 0);
         this.staticContentTableLayoutPanel.Controls.Add(this.mServiceType, 1, 4);
         this.staticContentTableLayoutPanel.Controls.Add(this.mGuestIp, 1, 0);
         this.staticContentTableLayoutPanel.Controls.Add(this.staticServiceType, 0, 4);
         this.staticContentTableLayoutPanel.Controls.Add(this.mServiceName, 1, 3);
         this.staticContentTableLayoutPanel.Controls.Add(this.staticGuestPort, 0, 1);
         this.staticContentTableLayoutPanel.Controls.Add(this.mHostPort, 1, 2);
         this.staticContentTableLayoutPanel.Controls.Add(this.staticServiceName, 0, 3);
         this.staticContentTableLayoutPanel.Controls.Add(this.mGuestPort, 1, 1);
         this.staticContentTableLayoutPanel.Controls.Add(this.staticHostPort, 0, 2);
         this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
         // 
         // staticGuestIp
         // 
         resources.ApplyResources(this.staticGuestIp, "staticGuestIp");
         this.staticGuestIp.Name = "staticGuestIp";
         // 
         // mServiceType
         // 
         resources.ApplyResources(this.mServiceType, "mServiceType");
         this.mServiceType.Name = "mServiceType";
         // 
         // mGuestIp
         // 
         resources.ApplyResources(this.mGuestIp, "mGuestIp");
         this.mGuestIp.Name = "mGuestIp";
         // 
         // staticServiceType
         // 
         resources.ApplyResources(this.staticServiceType, "staticServiceType");
         this.staticServiceType.Name = "staticServiceType";
         // 
         // mServiceName
         // 
         resources.ApplyResources(this.mServiceName, "mServiceName");
         this.mServiceName.Name = "mServiceName";
         // 
         // staticGuestPort
         // 
         resources.ApplyResources(this.staticGuestPort, "staticGuestPort");
         this.staticGuestPort.Name = "staticGuestPort";
         // 
         // mHostPort
         // 
         resources.ApplyResources(this.mHostPort, "mHostPort");
         this.mHostPort.Name = "mHostPort";
         // 
         // staticServiceName
         // 
         resources.ApplyResources(this.staticServiceName, "staticServiceName");
         this.staticServiceName.Name = "staticServiceName";
         // 
         // mGuestPort
         // 
         resources.ApplyResources(this.mGuestPort, "mGuestPort");
         this.mGuestPort.Name = "mGuestPort";
         // 
         // staticHostPort
         // 
         resources.ApplyResources(this.staticHostPort, "staticHostPort");
         this.staticHostPort.Name = "staticHostPort";
         // 
         // NATPortForwardingControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.mPortForwardingGrpBox);
         resources.ApplyResources(this, "$this");
         this.Name = "NATPortForwardingControl";
         this.mPortForwardingGrpBox.ResumeLayout(false);
         this.staticContentTableLayoutPanel.ResumeLayout(false);
         this.staticContentTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
