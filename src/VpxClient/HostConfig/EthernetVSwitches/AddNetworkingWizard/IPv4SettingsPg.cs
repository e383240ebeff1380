/*
 * A wizard page that collects the IPv4 settings for the new virtual NIC that the add-networking
 * wizard creates. Each time the page is activated, it hosts the parent wizard's preview control in
 * the bottom panel. It also rebuilds the IPv4 editor in the top panel from the parent's current
 * state and picks the heading text from the port group type. Edits go from the editor's
 * IpSettingsChanged event through DoIpSettingsChanged into the parent's NewVnic spec, and then
 * redraw the preview. ValidateData pushes the same values once more before it asks the editor to
 * validate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
   public class IPv4SettingsPg : TocWzPage {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mTopPanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mBottomPanel;
      /// <summary>
      /// Taken from the parent wizard on every activation and only hosted here, so the field holds
      /// whichever instance was last shown.
      /// </summary>
      private PreviewControl mPreviewControl = null;
      /// <summary>
      /// Null until the first OnActivate, and replaced with a fresh instance on every activation
      /// after that.
      /// </summary>
      private VNicIPv4SettingsEdit mVNicIPv4SettingsEdit = null;
      private AddEthernetVSwitchWizard mParent = null;

      public IPv4SettingsPg(AddEthernetVSwitchWizard parent) : base(parent) {
         InitializeComponent();

         mParent = parent;

         mGroupDepth = 1;
         // Defaults to the vMotion text, which OnActivate replaces when the type is
         // ServiceConsole.
         mTitle =    Resource.GetString ("AddEthernetVSwitch.VMotionIPv4SettingsPg.Title");
         mSubtitle = Resource.GetString ("AddEthernetVSwitch.VMotionIPv4SettingsPg.SubTitle");
         mTocEntry = Resource.GetString("AddEthernetVSwitch.IPv4SettingsPg.TOCentry");
      }

      public override void OnActivate() {
         this.SuspendLayout();

         // Takes out the preview hosted on the last visit before adding the parent's current one,
         // so two previews never sit in the panel together.
         if ((mPreviewControl != null) && mBottomPanel.Controls.Contains(mPreviewControl)) {
            mBottomPanel.Controls.Remove(mPreviewControl);
         }
         this.mPreviewControl = mParent.Preview;
         mBottomPanel.Controls.Add(mPreviewControl);

         // Drops the editor from the last visit so that the new one starts from the wizard's
         // current values instead of stale input.
         if (this.mVNicIPv4SettingsEdit != null) {
            this.mVNicIPv4SettingsEdit.Dispose();
         }

         // DHCP is offered only when Util.IsDHCPSupported allows it for this port group type and
         // these host capabilities.
         mVNicIPv4SettingsEdit = new VNicIPv4SettingsEdit(  mParent.Type,
                                                            mParent.NewVnic,
                                                            mParent.NewIpRouteConfig,
                                                            mParent.NetworkInfo,
                                                            mParent.Capabilities,
                                                            Util.IsEmbeddedESXHost(mParent.AboutInfo),
                                                            Util.IsDHCPSupported(mParent.Type, mParent.Capabilities), 
                                                            false);
         
         mTopPanel.Controls.Add(mVNicIPv4SettingsEdit);
         mVNicIPv4SettingsEdit.IpSettingsChanged += new EventHandler(IpSettingsChanged);
         // Sizes the top panel to the editor plus an 8-pixel margin; for example, an editor whose
         // Bottom is 200 gives a height of 208.
         mTopPanel.Height = mVNicIPv4SettingsEdit.Bottom + 8;
         // Any other type keeps the title that was already set, which on the first visit is the
         // constructor's vMotion text.
         switch (this.mParent.Type) {
            case Util.PortGroupType.vMotion:
               mTitle =    Resource.GetString ("AddEthernetVSwitch.VMotionIPv4SettingsPg.Title");
               mSubtitle = Resource.GetString ("AddEthernetVSwitch.VMotionIPv4SettingsPg.SubTitle");
               break;
            case Util.PortGroupType.ServiceConsole:
               mTitle =    Resource.GetString ("AddEthernetVSwitch.ServiceConsoleIPv4SettingsPg.Title");
               mSubtitle = Resource.GetString ("AddEthernetVSwitch.ServiceConsoleIPv4SettingsPg.SubTitle");
               break;
         }
         // The heading is redrawn here because the switch above may have changed the title or
         // subtitle.
         mParent.InvalidateHeading();
         this.ResumeLayout();

         base.OnActivate();
      }
      public override PageValidationResult ValidateData() {
         // Copies the editor's values into the spec first, so the spec matches the screen even if
         // no change event fired.
         this.DoIpSettingsChanged();
         // A failed editor check returns InValidateData and skips the base validation.
         if (!mVNicIPv4SettingsEdit.ValidateData()) {
            return InValidateData();
         }
         return base.ValidateData();
      }
      public override void AddSummaryItems(ListView list) {
	      mSummaryOption = Resource.GetString ("AddEthernetVSwitch.Summary.IPv4Settings");
         base.AddSummaryItems(list);
      }
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IPv4SettingsPg));
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mBottomPanel = new System.Windows.Forms.Panel();
         this.mTopPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         this.mTopPanel.AccessibleDescription = resources.GetString("mTopPanel.AccessibleDescription");
         this.mTopPanel.AccessibleName = resources.GetString("mTopPanel.AccessibleName");
         this.mTopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTopPanel.Anchor")));
         this.mTopPanel.AutoScroll = ((bool)(resources.GetObject("mTopPanel.AutoScroll")));
         this.mTopPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mTopPanel.AutoScrollMargin")));
         this.mTopPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mTopPanel.AutoScrollMinSize")));
         this.mTopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTopPanel.BackgroundImage")));
         this.mTopPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTopPanel.Dock")));
         this.mTopPanel.Enabled = ((bool)(resources.GetObject("mTopPanel.Enabled")));
         this.mTopPanel.Font = ((System.Drawing.Font)(resources.GetObject("mTopPanel.Font")));
         this.mTopPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTopPanel.ImeMode")));
         this.mTopPanel.Location = ((System.Drawing.Point)(resources.GetObject("mTopPanel.Location")));
         this.mTopPanel.Name = "mTopPanel";
         this.mTopPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTopPanel.RightToLeft")));
         this.mTopPanel.Size = ((System.Drawing.Size)(resources.GetObject("mTopPanel.Size")));
         this.mTopPanel.TabIndex = ((int)(resources.GetObject("mTopPanel.TabIndex")));
         this.mTopPanel.Text = resources.GetString("mTopPanel.Text");
         this.mTopPanel.Visible = ((bool)(resources.GetObject("mTopPanel.Visible")));
         // 
         // mSplitter
         // 
         this.mSplitter.AccessibleDescription = resources.GetString("mSplitter.AccessibleDescription");
         this.mSplitter.AccessibleName = resources.GetString("mSplitter.AccessibleName");
         this.mSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSplitter.Anchor")));
         this.mSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSplitter.BackgroundImage")));
         this.mSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
         this.mSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSplitter.Dock")));
         this.mSplitter.Enabled = ((bool)(resources.GetObject("mSplitter.Enabled")));
         this.mSplitter.Font = ((System.Drawing.Font)(resources.GetObject("mSplitter.Font")));
         this.mSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSplitter.ImeMode")));
         this.mSplitter.Location = ((System.Drawing.Point)(resources.GetObject("mSplitter.Location")));
         this.mSplitter.MinExtra = ((int)(resources.GetObject("mSplitter.MinExtra")));
         this.mSplitter.MinSize = ((int)(resources.GetObject("mSplitter.MinSize")));
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSplitter.RightToLeft")));
         this.mSplitter.Size = ((System.Drawing.Size)(resources.GetObject("mSplitter.Size")));
         this.mSplitter.TabIndex = ((int)(resources.GetObject("mSplitter.TabIndex")));
         this.mSplitter.TabStop = false;
         this.mSplitter.Visible = ((bool)(resources.GetObject("mSplitter.Visible")));
         // 
         // mBottomPanel
         // 
         this.mBottomPanel.AccessibleDescription = resources.GetString("mBottomPanel.AccessibleDescription");
         this.mBottomPanel.AccessibleName = resources.GetString("mBottomPanel.AccessibleName");
         this.mBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBottomPanel.Anchor")));
         this.mBottomPanel.AutoScroll = ((bool)(resources.GetObject("mBottomPanel.AutoScroll")));
         this.mBottomPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.AutoScrollMargin")));
         this.mBottomPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.AutoScrollMinSize")));
         this.mBottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBottomPanel.BackgroundImage")));
         this.mBottomPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBottomPanel.Dock")));
         this.mBottomPanel.Enabled = ((bool)(resources.GetObject("mBottomPanel.Enabled")));
         this.mBottomPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBottomPanel.Font")));
         this.mBottomPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBottomPanel.ImeMode")));
         this.mBottomPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBottomPanel.Location")));
         this.mBottomPanel.Name = "mBottomPanel";
         this.mBottomPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBottomPanel.RightToLeft")));
         this.mBottomPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBottomPanel.Size")));
         this.mBottomPanel.TabIndex = ((int)(resources.GetObject("mBottomPanel.TabIndex")));
         this.mBottomPanel.Text = resources.GetString("mBottomPanel.Text");
         this.mBottomPanel.Visible = ((bool)(resources.GetObject("mBottomPanel.Visible")));
         // 
         // $this
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mBottomPanel);
         this.Controls.Add(this.mTopPanel);
         this.Controls.Add(this.mSplitter);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "IPv4SettingsPg";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.mTopPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #region Event Handlers
      /// <summary>
      /// Writes the DHCP flag, address and mask into NewVnic.Spec.Ip in that order, then redraws
      /// the preview. Any exception is caught and ignored, so fields written before the failure
      /// stay written.
      /// </summary>
      private void DoIpSettingsChanged() {
         try {
            mParent.NewVnic.Spec.Ip.Dhcp = mVNicIPv4SettingsEdit.Dhcp;
            mParent.NewVnic.Spec.Ip.IpAddress = mVNicIPv4SettingsEdit.IpAddress;
            mParent.NewVnic.Spec.Ip.SubnetMask = mVNicIPv4SettingsEdit.SubnetMask;

            if (mPreviewControl != null) {
               this.mPreviewControl.RefreshDiagram();
               this.mPreviewControl.CurrentSwitch.Invalidate();
            }
         } catch (Exception) {
         }
      }
      /// <summary>
      /// Subscribed to the editor's IpSettingsChanged in OnActivate, so every edit updates the spec
      /// at once.
      /// </summary>
      private void IpSettingsChanged (Object sender, EventArgs e) {
         this.DoIpSettingsChanged();
      }
      #endregion
   }
}
