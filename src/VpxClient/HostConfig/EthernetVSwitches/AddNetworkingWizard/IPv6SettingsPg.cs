/*
 * A wizard page that collects the IPv6 settings for the new virtual NIC in the add-networking
 * wizard. It follows the same cycle as the IPv4 page. Activation rehosts the parent's preview,
 * rebuilds the IPv6 editor from the wizard state and sets the heading by port group type. Editor
 * change events and ValidateData both copy the editor's address list, autoconfiguration flag and
 * DHCPv6 flag into NewVnic.Spec.Ip.IpV6Config and redraw the preview. Unlike the IPv4 page, it
 * asserts on a port group type it does not expect, and its layout comes from ApplyResources calls
 * instead of one property at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
   public class IPv6SettingsPg : TocWzPage
   {
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Set from the parent on every activation; the page only hosts it while the page is shown.
      /// </summary>
      private PreviewControl mPreviewControl = null;
      private System.Windows.Forms.Panel mTopPanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mBottomPanel;
      private AddEthernetVSwitchWizard mParent = null;
      /// <summary>
      /// Null until the first OnActivate, and rebuilt on every activation after that.
      /// </summary>
      private VNicIPv6SettingsEdit mVNicIPv6SettingsEdit = null;

      public IPv6SettingsPg(AddEthernetVSwitchWizard parent) : base(parent) {
         InitializeComponent();

         mParent = parent;

         mGroupDepth = 1;
         // vMotion text is the default until OnActivate checks the real port group type.
         mTitle =    Resource.GetString ("AddEthernetVSwitch.VMotionIPv6SettingsPg.Title");
         mSubtitle = Resource.GetString ("AddEthernetVSwitch.VMotionIPv6SettingsPg.SubTitle");
         mTocEntry = Resource.GetString("AddEthernetVSwitch.IPv6SettingsPg.TOCentry");
      }

      public override void OnActivate() {
         this.SuspendLayout();

         // Removes the preview hosted on an earlier visit so that only the parent's current
         // instance is in the panel.
         if ((mPreviewControl != null) && mBottomPanel.Controls.Contains(mPreviewControl)) {
            mBottomPanel.Controls.Remove(mPreviewControl);
         }
         this.mPreviewControl = mParent.Preview;
         mBottomPanel.Controls.Add(mPreviewControl);

         // Drops the old editor so that each visit shows controls filled from the wizard's current
         // values.
         if (this.mVNicIPv6SettingsEdit != null) {
            this.mVNicIPv6SettingsEdit.Dispose();
         }
         // Unlike the IPv4 editor, this one takes no DHCP-support flag; DHCPv6 is read back
         // through UseDHCPv6.
         mVNicIPv6SettingsEdit = new VNicIPv6SettingsEdit(   mParent.Type,
                                                            mParent.NewVnic,
                                                            mParent.NewIpRouteConfig,
                                                            mParent.NetworkInfo,
                                                            mParent.Capabilities,
                                                            Util.IsEmbeddedESXHost(mParent.AboutInfo),
                                                            false);

         mTopPanel.Controls.Add(mVNicIPv6SettingsEdit);
         mVNicIPv6SettingsEdit.IpSettingsChanged += new EventHandler(IpSettingsChanged);
         // Fits the top panel to the editor plus 8 pixels; for example, an editor whose Bottom is
         // 150 gives 158.
         mTopPanel.Height = mVNicIPv6SettingsEdit.Bottom + 8;
         switch (this.mParent.Type) {
            case Util.PortGroupType.vMotion:
               mTitle =    Resource.GetString ("AddEthernetVSwitch.VMotionIPv6SettingsPg.Title");
               mSubtitle = Resource.GetString ("AddEthernetVSwitch.VMotionIPv6SettingsPg.SubTitle");
               break;
            case Util.PortGroupType.ServiceConsole:
               mTitle =    Resource.GetString ("AddEthernetVSwitch.ServiceConsoleIPv6SettingsPg.Title");
               mSubtitle = Resource.GetString ("AddEthernetVSwitch.ServiceConsoleIPv6SettingsPg.SubTitle");
               break;
            // Only vMotion and ServiceConsole are expected here; any other type trips the debug
            // assert and keeps the earlier title.
            default:
               VpxDebug.Assert(false);
               break;
         }
         // Redraws the heading, because the title and subtitle may have just changed.
         mParent.InvalidateHeading();
         this.ResumeLayout();

         base.OnActivate();
      }
      public override PageValidationResult ValidateData() {
         // Copies the current input into the spec before validating, so nothing rests on a change
         // event having fired.
         this.DoIpSettingsChanged();
         // A rejected editor returns InValidateData without running the base validation.
         if (!mVNicIPv6SettingsEdit.ValidateData()) {
            return InValidateData();
         }
         return base.ValidateData();
      }
      public override void AddSummaryItems(ListView list) {
	      // The summary label is set before the base class builds the summary rows.
	      mSummaryOption = Resource.GetString ("AddEthernetVSwitch.Summary.IPv6Settings");
         base.AddSummaryItems(list);
      }
      protected override void Dispose( bool disposing ) {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

		#region Component Designer generated code
		/// <summary>
		/// Each ApplyResources call loads all the localized properties stored for that name, so
		/// only Name, Cursor and TabStop are set directly.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6SettingsPg));
			this.mTopPanel = new System.Windows.Forms.Panel();
			this.mSplitter = new System.Windows.Forms.Splitter();
			this.mBottomPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// mTopPanel
			// 
			resources.ApplyResources(this.mTopPanel, "mTopPanel");
			this.mTopPanel.Name = "mTopPanel";

			// 
			// mSplitter
			// 
			this.mSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
			resources.ApplyResources(this.mSplitter, "mSplitter");
			this.mSplitter.Name = "mSplitter";
			this.mSplitter.TabStop = false;
			// 
			// mBottomPanel
			// 
			resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
			this.mBottomPanel.Name = "mBottomPanel";
			// 
			// IPv6SettingsPg
			// 
			this.Controls.Add(this.mBottomPanel);
			this.Controls.Add(this.mTopPanel);
			this.Controls.Add(this.mSplitter);
			resources.ApplyResources(this, "$this");
			this.Name = "IPv6SettingsPg";
			this.ResumeLayout(false);
		}
		#endregion

      #region Event Handlers
      /// <summary>
      /// Writes the address list, the autoconfiguration flag and the DHCPv6 flag into the spec's
      /// IpV6Config, then redraws the preview. Any exception, including one from a missing
      /// IpV6Config, is caught and ignored.
      /// </summary>
      private void DoIpSettingsChanged() {
         try {
            IpConfig.IpV6AddressConfiguration ipAddressConfig = mParent.NewVnic.Spec.Ip.IpV6Config;
            ipAddressConfig.IpV6Address = mVNicIPv6SettingsEdit.ModifiedNetworkAddresses;
            ipAddressConfig.AutoConfigurationEnabled = mVNicIPv6SettingsEdit.UseAutoConfig;
            ipAddressConfig.DhcpV6Enabled = mVNicIPv6SettingsEdit.UseDHCPv6;

            if (mPreviewControl != null) {
               this.mPreviewControl.RefreshDiagram();
               this.mPreviewControl.CurrentSwitch.Invalidate();
            }
         } catch (Exception) {
         }
      }
      /// <summary>
      /// Subscribed in OnActivate, so every editor change goes straight into the spec.
      /// </summary>
      private void IpSettingsChanged (Object sender, EventArgs e) {
         this.DoIpSettingsChanged();
      }
      #endregion
   }
}
