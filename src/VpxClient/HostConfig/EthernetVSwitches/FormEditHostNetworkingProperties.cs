/*
 * Shows whether the host has IPv6 addresses now and lets the user change the IPv6 setting that
 * applies at boot. The constructor reads the capability and network info it is given, fills the
 * status label and sets the checkbox to the current at-boot value. It also keeps a copy of that
 * value. ApplyChanges compares the checkbox with the copy and, if they differ, sends a network
 * config carrying only the IPv6 flag through the network system.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Dialog that shows the host's current IPv6 state and changes the at-boot IPv6 setting.
   /// </summary>
   public class FormEditHostNetworkingProperties : FormPropertiesBase
   {
      /// <summary>
      /// Only mNetworkSystem is used after construction; the info and capability objects are read
      /// once in the constructor.
      /// </summary>
      private Vmomi.Host.NetworkSystem                         mNetworkSystem;
      private Vmomi.Host.NetworkInfo                           mNetworkInfo;
      private Vmomi.Host.NetCapabilities                       mNetCapabilities;
      /// <summary>
      /// Initial checkbox value, kept so ApplyChanges can tell whether the user changed anything.
      /// </summary>
      private bool                                             mConfiguredIPv6SupportOnHost;
      private IContainer components;
      private GroupBox staticIPv6SupportGroupBox;
      private CheckBox mConfigureIPv6SupportCheckBox;
      private RebootWarning staticRestartWarning;
      private FlowLayoutPanel staticCurrentIPv6SupportFlowLayoutPanel;
      private Label staticSeparatorLabel;
      private Label staticCurrentIPv6SupportLabel;
      private Label mCurrentIPv6SupportLabel;

      /// <summary>
      /// The network fields stay null; only the three-argument constructor sets them.
      /// </summary>
      public FormEditHostNetworkingProperties()
      {
         InitializeComponent();
      }

      public FormEditHostNetworkingProperties(Vmomi.Host.NetworkSystem networkSystem,
                                              Vmomi.Host.NetworkInfo networkInfo,
                                              Vmomi.Host.NetCapabilities netCapabilities)
      {
         // The capability and info objects are dereferenced below without a null check, so a null
         // for either throws a NullReferenceException.
         mNetworkSystem         = networkSystem;
         mNetworkInfo           = networkInfo;
         mNetCapabilities       = netCapabilities;

         // Creates the controls, so it must run before any control is touched below.
         InitializeComponent();

         // Hosts without IPv6 capability get a disabled group, and ApplyChanges then sends
         // nothing.
         staticIPv6SupportGroupBox.Enabled = mNetCapabilities.IpV6Supported;
         Util.NetworkAddressType networkAddressType = Util.GetNetworkAddressType(mNetworkInfo, mNetCapabilities);
         // The label shows IPv6 addresses present now. The checkbox shows the at-boot setting. The
         // two can differ until a restart.
         bool hasIpv6Address = ((networkAddressType & Util.NetworkAddressType.IPv6) != 0);

         // For example, an address type that includes the IPv6 flag selects the Enabled text; IPv4
         // alone selects Disabled.
         if(hasIpv6Address)
         {
            mCurrentIPv6SupportLabel.Text = Resource.GetString("HostConfig.EthernetVSwitches.FormEditHostNetworkingProperties.CurrentIPv6SupportEnabled");
         }
         else
         {
            mCurrentIPv6SupportLabel.Text = Resource.GetString("HostConfig.EthernetVSwitches.FormEditHostNetworkingProperties.CurrentIPv6SupportDisabled");
         }

         // A null AtBootIpV6Enabled counts as false. An unsupported host always starts unchecked.
         mConfiguredIPv6SupportOnHost      = mNetCapabilities.IpV6Supported && mNetworkInfo.AtBootIpV6Enabled.GetValueOrDefault();
         // Because field and checkbox start equal, closing the dialog unchanged sends no update.
         mConfigureIPv6SupportCheckBox.Checked = mConfiguredIPv6SupportOnHost;
         mHelpID = "IDH_ENABLE_IPV6";
      }

      protected override void ApplyChanges()
      {
         // The update is sent only when the checkbox differs from its initial state.
         if(staticIPv6SupportGroupBox.Enabled && mConfiguredIPv6SupportOnHost != mConfigureIPv6SupportCheckBox.Checked)
         {
            try
            {
               // Example: at-boot is true and the user unchecks the box, so a config with
               // IpV6Enabled false is sent in modify mode.
               Vmomi.Host.NetworkConfig networkConfig = Vmomi.Host.NetworkConfig.NewInstance();
               networkConfig.IpV6Enabled   = mConfigureIPv6SupportCheckBox.Checked;

               // Later failures go to the AsyncError handler. The catch sees only exceptions
               // thrown during this call.
               mNetworkSystem.UpdateNetworkConfig(networkConfig, Util.MODE_MODIFY, Common.Util.AsyncError.Handler);
            }
            catch(Exception ex)
            {
               // The exception is shown to the user and not rethrown, so ApplyChanges returns
               // normally.
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         // The component container is disposed only when disposing is true; the base class is
         // always called.
         if(disposing && (components != null))
            components.Dispose();

         base.Dispose(disposing);
      }

      #region Designer generated code
      /// <summary>
      /// Puts the two labels in the flow panel and four controls in the group box. It applies the
      /// localized resources, with layout suspended until all controls are added.
      /// </summary>
      void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditHostNetworkingProperties));
         staticIPv6SupportGroupBox = new System.Windows.Forms.GroupBox();
         staticRestartWarning = new VpxClient.HostConfig.RebootWarning();
         mConfigureIPv6SupportCheckBox = new System.Windows.Forms.CheckBox();
         staticSeparatorLabel = new System.Windows.Forms.Label();
         staticCurrentIPv6SupportFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         staticCurrentIPv6SupportLabel = new System.Windows.Forms.Label();
         mCurrentIPv6SupportLabel = new System.Windows.Forms.Label();
         staticIPv6SupportGroupBox.SuspendLayout();
         staticCurrentIPv6SupportFlowLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         //
         // staticIPv6SupportGroupBox
         //
         staticIPv6SupportGroupBox.Controls.Add(staticCurrentIPv6SupportFlowLayoutPanel);
         staticIPv6SupportGroupBox.Controls.Add(staticSeparatorLabel);
         staticIPv6SupportGroupBox.Controls.Add(staticRestartWarning);
         staticIPv6SupportGroupBox.Controls.Add(mConfigureIPv6SupportCheckBox);
         resources.ApplyResources(staticIPv6SupportGroupBox,
                                  "staticIPv6SupportGroupBox");
         staticIPv6SupportGroupBox.Name = "staticIPv6SupportGroupBox";
         staticIPv6SupportGroupBox.TabStop = false;
         //
         // staticRestartWarning
         //
         resources.ApplyResources(staticRestartWarning,
                                  "staticRestartWarning");
         staticRestartWarning.Name = "staticRestartWarning";
         staticRestartWarning.TabStop = false;
         //
         // mConfigureIPv6SupportCheckBox
         //
         resources.ApplyResources(mConfigureIPv6SupportCheckBox,
                                  "mConfigureIPv6SupportCheckBox");
         mConfigureIPv6SupportCheckBox.Name = "mConfigureIPv6SupportCheckBox";
         mConfigureIPv6SupportCheckBox.UseVisualStyleBackColor = true;
         //
         // staticSeparatorLabel
         //
         staticSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(staticSeparatorLabel,
                                  "staticSeparatorLabel");
         staticSeparatorLabel.Name = "staticSeparatorLabel";
         //
         // staticCurrentIPv6SupportFlowLayoutPanel
         //
         staticCurrentIPv6SupportFlowLayoutPanel.Controls.Add(staticCurrentIPv6SupportLabel);
         staticCurrentIPv6SupportFlowLayoutPanel.Controls.Add(mCurrentIPv6SupportLabel);
         resources.ApplyResources(staticCurrentIPv6SupportFlowLayoutPanel,
                                  "staticCurrentIPv6SupportFlowLayoutPanel");
         staticCurrentIPv6SupportFlowLayoutPanel.Name = "staticCurrentIPv6SupportFlowLayoutPanel";
         //
         // staticCurrentIPv6SupportLabel
         //
         resources.ApplyResources(staticCurrentIPv6SupportLabel,
                                  "staticCurrentIPv6SupportLabel");
         staticCurrentIPv6SupportLabel.Name = "staticCurrentIPv6SupportLabel";
         //
         // mCurrentIPv6SupportLabel
         //
         resources.ApplyResources(mCurrentIPv6SupportLabel,
                                  "mCurrentIPv6SupportLabel");
         mCurrentIPv6SupportLabel.Name = "mCurrentIPv6SupportLabel";
         //
         // FormEditHostNetworkingProperties
         //
         resources.ApplyResources(this, "$this");
         this.Controls.Add(staticIPv6SupportGroupBox);
         this.Name = "FormEditHostNetworkingProperties";
         this.Controls.SetChildIndex(staticIPv6SupportGroupBox, 0);
         staticIPv6SupportGroupBox.ResumeLayout(false);
         staticIPv6SupportGroupBox.PerformLayout();
         staticCurrentIPv6SupportFlowLayoutPanel.ResumeLayout(false);
         staticCurrentIPv6SupportFlowLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
