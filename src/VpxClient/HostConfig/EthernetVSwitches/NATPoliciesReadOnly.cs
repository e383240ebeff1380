/*
 * Shows a NAT service's settings as read-only labels in a fixed-width group box, followed by one
 * port-forward control per forwarding entry. The service constructor runs the designer setup
 * first, stores the service and, if it is not null, calls Init, which writes into the controls
 * that setup created. Init copies the general settings into their labels and fills the
 * name-service table, or hides it and shrinks the group box when there is none. It then appends
 * numbered port-forward controls to the same flow panel that holds the group box.
 */
using System.Windows.Forms;
using Vmomi;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Read-only view of a NAT service: general settings, name service settings and one numbered
   /// entry per port forward.
   /// </summary>
   public class NATPoliciesReadOnly : System.Windows.Forms.UserControl
   {
		/// <summary>
		/// Assigned only by the service constructor; it stays null when the parameterless
		/// constructor is used, and then Init never runs.
		/// </summary>
		private Vmomi.Host.NatService mService;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mNatGeneralGrpBox;
      private System.Windows.Forms.Label mUdpTimeout;
      private System.Windows.Forms.Label mGateway;
      private System.Windows.Forms.Label mCfgPort;
      private System.Windows.Forms.Label mOUI;
      private System.Windows.Forms.Label mFtp;
      private System.Windows.Forms.Label mUdpTimeoutLabel;
      private System.Windows.Forms.Label mGatewayLabel;
      private System.Windows.Forms.Label mCfgPortLabel;
      private System.Windows.Forms.Label mOUILabel;
      private System.Windows.Forms.Label mFtpLabel;
      private System.Windows.Forms.Label mNBNSTimeout;
      private System.Windows.Forms.Label mNBNSRetries;
      private System.Windows.Forms.Label mNBDSTimeout;
      private System.Windows.Forms.Label mNBNSTimeoutLabel;
      private System.Windows.Forms.Label mNBNSRetriesLabel;
      private System.Windows.Forms.Label mNBDSTimeoutLabel;
      private System.Windows.Forms.Label mDNSTimeout;
      private System.Windows.Forms.Label mDNSRetries;
      private System.Windows.Forms.Label mDNSPolicy;
      private System.Windows.Forms.Label mDnsAutodetect;
      private System.Windows.Forms.Label mDNSTimeoutLabel;
      private System.Windows.Forms.Label mDNSRetriesLabel;
      private System.Windows.Forms.Label mDNSPolicyLabel;
      private System.Windows.Forms.Label mDNSNameServerLabel;
      private System.Windows.Forms.Label mDnsAutodetectLabel;
      private System.Windows.Forms.Label mNameServicePropLabel;
      /// <summary>
      /// Receives every DNS name server joined into one comma-separated string, rather than one
      /// label per server.
      /// </summary>
      private EvteTo.CustomControls.LabelEx mDNSNameServer;
      private System.Windows.Forms.TableLayoutPanel mNATPropertiesTableLayoutPanel;        
      private System.Windows.Forms.FlowLayoutPanel mContentFlowLayoutPanel;
      private System.Windows.Forms.TableLayoutPanel mNameServiceTableLayoutPanel;
      /// <summary>
      /// The localized true and false strings are read once per instance and used for every boolean
      /// row.
      /// </summary>
      private readonly string STR_TRUE = VpxClient.Common.Localization.Resource.GetString("true");
      private readonly string STR_FALSE = VpxClient.Common.Localization.Resource.GetString("false");

      public NATPoliciesReadOnly()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary>
      /// With a null service no fields are filled, and the designer defaults stay as they are.
      /// </summary>
      public NATPoliciesReadOnly(Vmomi.Host.NatService service) : this()
      {
			mService = service;
			// The chained this() call has already run InitializeComponent by this point, so every
			// label Init writes to exists.
			if (mService != null)
			{
				Init();
			}
      }



      /// <summary>
      /// Requires mService to be non-null; only the constructor calls this, after checking it.
      /// </summary>
      private void Init()
      {
         // Each boolean spec flag becomes the localized true or false string rather than the
         // bool's own ToString text.
         mFtp.Text = mService.Spec.ActiveFtp ? STR_TRUE : STR_FALSE;
         mOUI.Text = mService.Spec.AllowAnyOui ? STR_TRUE : STR_FALSE;
         mCfgPort.Text = mService.Spec.ConfigPort ? STR_TRUE : STR_FALSE;
         mGateway.Text = mService.Spec.IpGatewayAddress;
         // The numeric settings here and in the name-service block are shown with plain ToString,
         // so they appear with no unit or extra formatting.
         mUdpTimeout.Text = mService.Spec.UdpTimeout.ToString();

			if(mService.Spec.NameService != null)
			{
				mDnsAutodetect.Text = mService.Spec.NameService.DnsAutoDetect ? STR_TRUE : STR_FALSE;
				// The separator starts empty and becomes ", " after the first server, so no comma
				// comes first. For example, servers "a" and "b" give "a" and then "a, b". Each
				// server is appended to the label's existing text, and an empty list leaves that
				// text unchanged.
				string separator = string.Empty;
				foreach (string item in mService.Spec.NameService.DnsNameServer)
				{
					mDNSNameServer.Text += separator + item;
					separator = ", ";
				}
				mDNSPolicy.Text = mService.Spec.NameService.DnsPolicy;
				mDNSRetries.Text = mService.Spec.NameService.DnsRetries.ToString();
				mDNSTimeout.Text = mService.Spec.NameService.DnsTimeout.ToString();
				mNBDSTimeout.Text = mService.Spec.NameService.NbdsTimeout.ToString();
				mNBNSRetries.Text = mService.Spec.NameService.NbnsRetries.ToString();
				mNBNSTimeout.Text = mService.Spec.NameService.NbnsTimeout.ToString();
			}
			else
			{
				// With no name service, its table is hidden and the group box is cut down to end 3
				// pixels below the properties table. For example, if that table's bottom is 120,
				// the height becomes 123.
				mNameServiceTableLayoutPanel.Visible = false;
				mNatGeneralGrpBox.Height = mNATPropertiesTableLayoutPanel.Bottom + 3;
			}

		   // Port forward entries are added to the flow panel after the group box, so they appear
		   // below it in list order.
		   if (mService.Spec.PortForward != null && mService.Spec.PortForward.Count > 0)
		   {
		      // Counts entries as they are added, so it matches each entry's place in the
		      // PortForward list.
		      int i = 0;
			  foreach(Vmomi.Host.NatService.PortForwardSpecification item in mService.Spec.PortForward)
		      {
		         // The counter is incremented before use, so entries are named "1", "2" and so on.
		         ++i;
		         // Each control is built from a single forwarding specification and shows only
		         // that entry.
		         NATPortForwardingControl control = new NATPortForwardingControl(item);
		         // Only the left margin is set to zero; the top, right and bottom margins are kept
		         // as they were.
		         control.Margin = new Padding(0, control.Margin.Top, control.Margin.Right, control.Margin.Bottom);
		         // The name is the entry's 1-based position, so with three forwards the controls
		         // are named "1", "2" and "3".
		         control.ControlName = i.ToString();
		         mContentFlowLayoutPanel.Controls.Add(control);
		      }
		   } // if
      } // Init
		
		
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The components container is disposed only on an explicit dispose, while the base
         // control's cleanup runs in both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NATPoliciesReadOnly));
			this.mNatGeneralGrpBox = new System.Windows.Forms.GroupBox();
			this.mNameServiceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mNameServicePropLabel = new System.Windows.Forms.Label();
			this.mNBNSTimeout = new System.Windows.Forms.Label();
			this.mDnsAutodetectLabel = new System.Windows.Forms.Label();
			this.mNBNSTimeoutLabel = new System.Windows.Forms.Label();
			this.mDNSNameServer = new EvteTo.CustomControls.LabelEx();
			this.mNBNSRetries = new System.Windows.Forms.Label();
			this.mDnsAutodetect = new System.Windows.Forms.Label();
			this.mDNSNameServerLabel = new System.Windows.Forms.Label();
			this.mNBNSRetriesLabel = new System.Windows.Forms.Label();
			this.mNBDSTimeout = new System.Windows.Forms.Label();
			this.mDNSPolicyLabel = new System.Windows.Forms.Label();
			this.mDNSPolicy = new System.Windows.Forms.Label();
			this.mDNSRetriesLabel = new System.Windows.Forms.Label();
			this.mDNSRetries = new System.Windows.Forms.Label();
			this.mNBDSTimeoutLabel = new System.Windows.Forms.Label();
			this.mDNSTimeoutLabel = new System.Windows.Forms.Label();
			this.mDNSTimeout = new System.Windows.Forms.Label();
			this.mNATPropertiesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mFtpLabel = new System.Windows.Forms.Label();
			this.mFtp = new System.Windows.Forms.Label();
			this.mOUILabel = new System.Windows.Forms.Label();
			this.mOUI = new System.Windows.Forms.Label();
			this.mCfgPortLabel = new System.Windows.Forms.Label();
			this.mCfgPort = new System.Windows.Forms.Label();
			this.mGatewayLabel = new System.Windows.Forms.Label();
			this.mGateway = new System.Windows.Forms.Label();
			this.mUdpTimeoutLabel = new System.Windows.Forms.Label();
			this.mUdpTimeout = new System.Windows.Forms.Label();
			this.mContentFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.mNatGeneralGrpBox.SuspendLayout();
			this.mNameServiceTableLayoutPanel.SuspendLayout();
			this.mNATPropertiesTableLayoutPanel.SuspendLayout();
			this.mContentFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mNatGeneralGrpBox
			// 
			resources.ApplyResources(this.mNatGeneralGrpBox, "mNatGeneralGrpBox");
			this.mNatGeneralGrpBox.Controls.Add(this.mNameServiceTableLayoutPanel);
			this.mNatGeneralGrpBox.Controls.Add(this.mNATPropertiesTableLayoutPanel);
			this.mNatGeneralGrpBox.MaximumSize = new System.Drawing.Size(400, 0);
			this.mNatGeneralGrpBox.MinimumSize = new System.Drawing.Size(400, 0);
			this.mNatGeneralGrpBox.Name = "mNatGeneralGrpBox";
			this.mNatGeneralGrpBox.TabStop = false;
			// 
			// mNameServiceTableLayoutPanel
			// 
			resources.ApplyResources(this.mNameServiceTableLayoutPanel, "mNameServiceTableLayoutPanel");
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNameServicePropLabel, 0, 0);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBNSTimeout, 1, 8);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDnsAutodetectLabel, 0, 1);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBNSTimeoutLabel, 0, 8);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSNameServer, 1, 2);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBNSRetries, 1, 7);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDnsAutodetect, 1, 1);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSNameServerLabel, 0, 2);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBNSRetriesLabel, 0, 7);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBDSTimeout, 1, 6);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSPolicyLabel, 0, 3);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSPolicy, 1, 3);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSRetriesLabel, 0, 4);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSRetries, 1, 4);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mNBDSTimeoutLabel, 0, 6);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSTimeoutLabel, 0, 5);
			this.mNameServiceTableLayoutPanel.Controls.Add(this.mDNSTimeout, 1, 5);
			this.mNameServiceTableLayoutPanel.Name = "mNameServiceTableLayoutPanel";
			// 
			// mNameServicePropLabel
			// 
			resources.ApplyResources(this.mNameServicePropLabel, "mNameServicePropLabel");
			this.mNameServiceTableLayoutPanel.SetColumnSpan(this.mNameServicePropLabel, 2);
			this.mNameServicePropLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mNameServicePropLabel.Name = "mNameServicePropLabel";
			// 
			// mNBNSTimeout
			// 
			resources.ApplyResources(this.mNBNSTimeout, "mNBNSTimeout");
			this.mNBNSTimeout.Name = "mNBNSTimeout";
			// 
			// mDnsAutodetectLabel
			// 
			resources.ApplyResources(this.mDnsAutodetectLabel, "mDnsAutodetectLabel");
			this.mDnsAutodetectLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mDnsAutodetectLabel.Name = "mDnsAutodetectLabel";
			// 
			// mNBNSTimeoutLabel
			// 
			resources.ApplyResources(this.mNBNSTimeoutLabel, "mNBNSTimeoutLabel");
			this.mNBNSTimeoutLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mNBNSTimeoutLabel.Name = "mNBNSTimeoutLabel";
			// 
			// mDNSNameServer
			// 
			this.mDNSNameServer.AntiAliasedText = false;
			resources.ApplyResources(this.mDNSNameServer, "mDNSNameServer");
			this.mDNSNameServer.Name = "mDNSNameServer";
			// 
			// mNBNSRetries
			// 
			resources.ApplyResources(this.mNBNSRetries, "mNBNSRetries");
			this.mNBNSRetries.Name = "mNBNSRetries";
			// 
			// mDnsAutodetect
			// 
			resources.ApplyResources(this.mDnsAutodetect, "mDnsAutodetect");
			this.mDnsAutodetect.Name = "mDnsAutodetect";
			// 
			// mDNSNameServerLabel
			// 
			resources.ApplyResources(this.mDNSNameServerLabel, "mDNSNameServerLabel");
			this.mDNSNameServerLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mDNSNameServerLabel.Name = "mDNSNameServerLabel";
			// 
			// mNBNSRetriesLabel
			// 
			resources.ApplyResources(this.mNBNSRetriesLabel, "mNBNSRetriesLabel");
			this.mNBNSRetriesLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mNBNSRetriesLabel.Name = "mNBNSRetriesLabel";
			// 
			// mNBDSTimeout
			// 
			resources.ApplyResources(this.mNBDSTimeout, "mNBDSTimeout");
			this.mNBDSTimeout.Name = "mNBDSTimeout";
			// 
			// mDNSPolicyLabel
			// 
			resources.ApplyResources(this.mDNSPolicyLabel, "mDNSPolicyLabel");
			this.mDNSPolicyLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mDNSPolicyLabel.Name = "mDNSPolicyLabel";
			// 
			// mDNSPolicy
			// 
			resources.ApplyResources(this.mDNSPolicy, "mDNSPolicy");
			this.mDNSPolicy.Name = "mDNSPolicy";
			// 
			// mDNSRetriesLabel
			// 
			resources.ApplyResources(this.mDNSRetriesLabel, "mDNSRetriesLabel");
			this.mDNSRetriesLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mDNSRetriesLabel.Name = "mDNSRetriesLabel";
			// 
			// mDNSRetries
			// 
			resources.ApplyResources(this.mDNSRetries, "mDNSRetries");
			this.mDNSRetries.Name = "mDNSRetries";
			// 
			// mNBDSTimeoutLabel
			// 
			resources.ApplyResources(this.mNBDSTimeoutLabel, "mNBDSTimeoutLabel");
			this.mNBDSTimeoutLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mNBDSTimeoutLabel.Name = "mNBDSTimeoutLabel";
			// 
			// mDNSTimeoutLabel
			// 
			resources.ApplyResources(this.mDNSTimeoutLabel, "mDNSTimeoutLabel");
			this.mDNSTimeoutLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mDNSTimeoutLabel.Name = "mDNSTimeoutLabel";
			// 
			// mDNSTimeout
			// 
			resources.ApplyResources(this.mDNSTimeout, "mDNSTimeout");
			this.mDNSTimeout.Name = "mDNSTimeout";
			// 
			// mNATPropertiesTableLayoutPanel
			// 
			resources.ApplyResources(this.mNATPropertiesTableLayoutPanel, "mNATPropertiesTableLayoutPanel");
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mFtpLabel, 0, 0);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mFtp, 1, 0);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mOUILabel, 0, 1);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mOUI, 1, 1);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mCfgPortLabel, 0, 2);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mCfgPort, 1, 2);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mGatewayLabel, 0, 3);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mGateway, 1, 3);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mUdpTimeoutLabel, 0, 4);
			this.mNATPropertiesTableLayoutPanel.Controls.Add(this.mUdpTimeout, 1, 4);
			this.mNATPropertiesTableLayoutPanel.Name = "mNATPropertiesTableLayoutPanel";
			// 
			// mFtpLabel
			// 
			resources.ApplyResources(this.mFtpLabel, "mFtpLabel");
			this.mFtpLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mFtpLabel.Name = "mFtpLabel";
			// 
			// mFtp
			// 
			resources.ApplyResources(this.mFtp, "mFtp");
			this.mFtp.Name = "mFtp";
			// 
			// mOUILabel
			// 
			resources.ApplyResources(this.mOUILabel, "mOUILabel");
			this.mOUILabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mOUILabel.Name = "mOUILabel";
			// 
			// mOUI
			// 
			resources.ApplyResources(this.mOUI, "mOUI");
			this.mOUI.Name = "mOUI";
			// 
			// mCfgPortLabel
			// 
			resources.ApplyResources(this.mCfgPortLabel, "mCfgPortLabel");
			this.mCfgPortLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mCfgPortLabel.Name = "mCfgPortLabel";
			// 
			// mCfgPort
			// 
			resources.ApplyResources(this.mCfgPort, "mCfgPort");
			this.mCfgPort.Name = "mCfgPort";
			// 
			// mGatewayLabel
			// 
			resources.ApplyResources(this.mGatewayLabel, "mGatewayLabel");
			this.mGatewayLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mGatewayLabel.Name = "mGatewayLabel";
			// 
			// mGateway
			// 
			resources.ApplyResources(this.mGateway, "mGateway");
			this.mGateway.Name = "mGateway";
			// 
			// mUdpTimeoutLabel
			// 
			resources.ApplyResources(this.mUdpTimeoutLabel, "mUdpTimeoutLabel");
			this.mUdpTimeoutLabel.MinimumSize = new System.Drawing.Size(0, 22);
			this.mUdpTimeoutLabel.Name = "mUdpTimeoutLabel";
			// 
			// mUdpTimeout
			// 
			resources.ApplyResources(this.mUdpTimeout, "mUdpTimeout");
			this.mUdpTimeout.Name = "mUdpTimeout";
			// 
			// mContentFlowLayoutPanel
			// 
			resources.ApplyResources(this.mContentFlowLayoutPanel, "mContentFlowLayoutPanel");
			this.mContentFlowLayoutPanel.Controls.Add(this.mNatGeneralGrpBox);
			this.mContentFlowLayoutPanel.Name = "mContentFlowLayoutPanel";
			// 
			// NATPoliciesReadOnly
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mContentFlowLayoutPanel);
			this.Name = "NATPoliciesReadOnly";
			this.mNatGeneralGrpBox.ResumeLayout(false);
			this.mNatGeneralGrpBox.PerformLayout();
			this.mNameServiceTableLayoutPanel.ResumeLayout(false);
			this.mNameServiceTableLayoutPanel.PerformLayout();
			this.mNATPropertiesTableLayoutPanel.ResumeLayout(false);
			this.mNATPropertiesTableLayoutPanel.PerformLayout();
			this.mContentFlowLayoutPanel.ResumeLayout(false);
			this.mContentFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
      
   } // NATPoliciesReadOnly
} // namespace VpxClient.HostConfig.EthernetVSwitches 
