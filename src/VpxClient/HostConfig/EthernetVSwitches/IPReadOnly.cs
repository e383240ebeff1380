/*
 * Shows an IPv4 address and subnet mask in borderless, read-only text boxes inside a group box
 * fixed at 400 pixels wide, with a link that opens a popup of IP routes. The constructors chain so
 * that the designer layout is built first, then the texts are filled in, then the device name and
 * routing table are stored for the link.
 */
using System.Windows.Forms;
using Vmomi.Host;
using Vmomi;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class IPReadOnly : System.Windows.Forms.UserControl
   {
		private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.Label staticIPv4Address;
      private System.Windows.Forms.TextBox mIPv4Address;
      private System.Windows.Forms.Label staticSubnetMask;
      private System.Windows.Forms.TextBox mSubnetMask;
      private System.Windows.Forms.TableLayoutPanel staticContentTableLayoutPanel;
      private EvteTo.CustomControls.LinkLabelEx mBtnRoutingInfo;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Set only by the four-argument constructor and left null by the other two; both fields are
      /// passed to the routing popup.
      /// </summary>
      private readonly string mDeviceName = null;
      private readonly IpRouteTableInfo mRoutingTableInfo = null;

      public IPReadOnly()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      public IPReadOnly(string ipV4Address, string subnetMask) : this()
      {
         // Runs after this() has called InitializeComponent, so the text boxes already exist.
         mIPv4Address.Text = ipV4Address;
         mSubnetMask.Text = subnetMask;
      }
      
      public IPReadOnly(string ipV4Address, string subnetMask, string deviceName, IpRouteTableInfo routingTableInfo) : this(ipV4Address, subnetMask)
      {
         mDeviceName = deviceName;
         mRoutingTableInfo = routingTableInfo;
         // The link is made visible only when a routing table is given; otherwise it keeps the
         // visibility the resources give it.
         if(mRoutingTableInfo != null)
         {
            mBtnRoutingInfo.Visible = true;
         }
      }
      
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPReadOnly));
			this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
			this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.staticIPv4Address = new System.Windows.Forms.Label();
			this.staticSubnetMask = new System.Windows.Forms.Label();
			this.mIPv4Address = new System.Windows.Forms.TextBox();
			this.mSubnetMask = new System.Windows.Forms.TextBox();
			this.mBtnRoutingInfo = new EvteTo.CustomControls.LinkLabelEx();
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
			this.staticContentTableLayoutPanel.Controls.Add(this.staticIPv4Address, 0, 0);
			this.staticContentTableLayoutPanel.Controls.Add(this.staticSubnetMask, 0, 1);
			this.staticContentTableLayoutPanel.Controls.Add(this.mIPv4Address, 1, 0);
			this.staticContentTableLayoutPanel.Controls.Add(this.mSubnetMask, 1, 1);
			this.staticContentTableLayoutPanel.Controls.Add(this.mBtnRoutingInfo, 1, 2);
			this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
			// 
			// staticIPv4Address
			// 
			resources.ApplyResources(this.staticIPv4Address, "staticIPv4Address");
			this.staticIPv4Address.MinimumSize = new System.Drawing.Size(0, 22);
			this.staticIPv4Address.Name = "staticIPv4Address";
			// 
			// staticSubnetMask
			// 
			resources.ApplyResources(this.staticSubnetMask, "staticSubnetMask");
			this.staticSubnetMask.MinimumSize = new System.Drawing.Size(0, 22);
			this.staticSubnetMask.Name = "staticSubnetMask";
			// 
			// mIPv4Address
			// 
			resources.ApplyResources(this.mIPv4Address, "mIPv4Address");
			this.mIPv4Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mIPv4Address.Name = "mIPv4Address";
			this.mIPv4Address.ReadOnly = true;
			// 
			// mSubnetMask
			// 
			resources.ApplyResources(this.mSubnetMask, "mSubnetMask");
			this.mSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mSubnetMask.Name = "mSubnetMask";
			this.mSubnetMask.ReadOnly = true;
			// 
			// mBtnRoutingInfo
			// 
			resources.ApplyResources(this.mBtnRoutingInfo, "mBtnRoutingInfo");
			this.mBtnRoutingInfo.MinimumSize = new System.Drawing.Size(0, 22);
			this.mBtnRoutingInfo.Name = "mBtnRoutingInfo";
			this.mBtnRoutingInfo.TabStop = true;
			this.mBtnRoutingInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mBtnRoutingInfo_LinkClicked);
			// 
			// IPReadOnly
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mTitleGroupBox);
			this.Name = "IPReadOnly";
			this.mTitleGroupBox.ResumeLayout(false);
			this.mTitleGroupBox.PerformLayout();
			this.staticContentTableLayoutPanel.ResumeLayout(false);
			this.staticContentTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

      }
      #endregion

      private void mBtnRoutingInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The popup receives the link control, the device name and the stored table's route list;
         // Show(this) makes this control its owner.
         FormPopupIpRoutingTable subForm = new FormPopupIpRoutingTable(mBtnRoutingInfo, mDeviceName, mRoutingTableInfo.IpRoute);
         subForm.Show(this);
      }
      
   } // IPReadOnly
} // namespace VpxClient.HostConfig.EthernetVSwitches
