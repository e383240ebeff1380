/*
 * A dialog that edits an existing host virtual NIC. It is constructed with the parent manage form,
 * the host and an iSCSI status cache, and Init must then be called with the NIC and its port group
 * type. The General tab holds a VirtualNicSettings control fed from a fresh config built from the
 * NIC. The IP tab gets an IPv4 panel, an IPv6 panel or both, depending on the host's address-type
 * flags. ValidateForm checks these controls and, for vMotion, asks the user to confirm traffic and
 * iSCSI effects. ApplyChanges writes the panel values into the config, sends asynchronous update
 * and NIC-type selection calls, and applies edited routes either at once or after the update
 * succeeds.
 */
using System;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;
using static VpxClient.HostConfig.EthernetVSwitches.Util;
using VpxClient.HostConfig.EthernetVSwitches;
using System.Windows.Forms;
using Vmomi.Host;
using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.HostConfig.DVS;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class FormEditVnic : FormPropertiesBase
   {
      #region private instance members
      private FormManageVnics mParent;
      private readonly HostSystem mHost;
      private VNicIPv4SettingsEdit mVNicIPv4SettingsEdit;
      private VNicIPv6SettingsEdit mVNicIPv6SettingsEdit;
      private VirtualNic mVnic;
      /// <summary>
      /// A value clone of the host's route config, taken from the console routes for service
      /// console NICs and from the regular routes otherwise; both IP panels edit it, and it is sent
      /// after or instead of the NIC update.
      /// </summary>
      private IpRouteConfig mEditedIpRouteConfig;
      private PortGroupType mType;
      private readonly IscsiStatusCache mVnicStatusCache;
      private System.ComponentModel.IContainer components;
      private VirtualNicSettings mVirtualNicSettings;
      private TabControl mTabControl;
      private TabPage mGeneralTabPage;
      private TabPage mIPSettingsTabPage;
      private FlowLayoutPanel mIPSettingsTabPageFlowLayoutPanel;
      #endregion

      /// <summary>
      /// Traffic flags for the NIC as they were when the dialog opened; they are loaded only for
      /// vMotion. ApplyChanges compares them with the control's current flags to decide which
      /// select or deselect calls to make.
      /// </summary>
      private VNicConfig mVNicConfig = new VNicConfig();

      /// <summary>
      /// Read from the parent on every access; it is a flag set, so IPv4 and IPv6 can both be on.
      /// </summary>
      private NetworkAddressType NetworkAddressType
      {
         get
         {
            return Util.GetNetworkAddressType(mParent.NetworkInfo, mParent.Capabilities);
         }
      }

      #region Constructor
      public FormEditVnic(FormManageVnics parent, HostSystem host, IscsiStatusCache vnicStatusCache)
      {
         mParent = parent;
         mHost = host;
         mVnicStatusCache = vnicStatusCache;

         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }
      #endregion Constructor

      #region Methods

      /// <summary>
      /// The General tab is set up first because InitIPSettingsTabPage reads the VnicConfig that
      /// InitGeneralTabPage assigns.
      /// </summary>
      public void Init(VirtualNic vnic, PortGroupType type)
      {
         mVnic = vnic;
         mType = type;
         InitGeneralTabPage();
         InitIPSettingsTabPage();

         Text = string.Format(Common.Localization.Resource.GetString("FormEditVnic.Title"), mVnic.Device);
      }
      #endregion Methods

      private void InitGeneralTabPage()
      {
         mVirtualNicSettings.Host = mParent.Host;
         mVirtualNicSettings.DvsUuid = mParent.DvsUuid;
         mVirtualNicSettings.DvsConfigTarget = mParent.DvsConfigTarget;

         // A new config naming the same device with an edit operation; the settings control and
         // the IP panels work on this config, not on mVnic.
         VirtualNic.Config config = VirtualNic.Config.NewInstance();
         config.Device = mVnic.Device;
         config.Spec = mVnic.Spec.ValueClone() as VirtualNic.Specification;
         config.Portgroup = mVnic.Portgroup;
         config.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(ConfigSpecOperation.edit);
         mVirtualNicSettings.VnicConfig = config;

         mVirtualNicSettings.Type = mType;
         mVirtualNicSettings.VnicIscsiStatusCache = mVnicStatusCache;

         // Only vMotion NICs load their traffic config and show the MTU panel; a spec with a null
         // Mtu shows 1500.
         if (mType == PortGroupType.vMotion)
         {
               mVNicConfig = Util.GetVNicConfig(mVnic.Device, mParent.VnicManagerInfo);
               mVirtualNicSettings.VNicTrafficConfig = mVNicConfig;
               mVirtualNicSettings.IsMtuPanelVisible = true;
               mVirtualNicSettings.Mtu = (mVnic.Spec.Mtu ?? 1500); // Fall back to 1500 if the MTU is not set.
         }
         else
         {
            mVirtualNicSettings.IsMtuPanelVisible = false;
         }
         mVirtualNicSettings.Init(true);
      }

      private void InitIPSettingsTabPage()
      {
         VirtualNic.Config vnicConfig = mVirtualNicSettings.VnicConfig;
         var isEmbeddedESXHost = VpxClient.Common.Util.Helper.IsEmbeddedESXHost(mParent.Host);
         if (mType == PortGroupType.ServiceConsole)
         {
            mEditedIpRouteConfig = (IpRouteConfig)mParent.NetworkInfo.ConsoleIpRouteConfig.ValueClone();
         }
         else
         {
            mEditedIpRouteConfig = (IpRouteConfig)mParent.NetworkInfo.IpRouteConfig.ValueClone();
         }

         this.SuspendLayout();
         NetworkAddressType hostNetworkAddressType = NetworkAddressType;
         // Each panel is created only when its flag is set. The last argument is true when the
         // host also has the other family: for IPv4|IPv6 both panels are built and each is told
         // the other exists.
         if ((hostNetworkAddressType & NetworkAddressType.IPv4) != 0)
         {
            // Create and Init custom IPv4 DHCP or Static Panel
            mVNicIPv4SettingsEdit = new VNicIPv4SettingsEdit(
                  mType,
                  vnicConfig,
                  mEditedIpRouteConfig,
                  mParent.NetworkInfo,
                  mParent.Capabilities,
                  isEmbeddedESXHost,
                  Util.IsDHCPSupported(mType, mParent.Capabilities),
                  hostNetworkAddressType != NetworkAddressType.IPv4
                  );
            mVNicIPv4SettingsEdit.Margin = new Padding(0);     // Need to set the margin to 0 to save screen space
            mIPSettingsTabPageFlowLayoutPanel.Controls.Add(mVNicIPv4SettingsEdit);
         }
         if ((hostNetworkAddressType & NetworkAddressType.IPv6) != 0)
         {
            // Create and Init custom IPv6 Panel
            mVNicIPv6SettingsEdit = new VNicIPv6SettingsEdit(
                  mType,
                  vnicConfig,
                  mEditedIpRouteConfig,
                  mParent.NetworkInfo,
                  mParent.Capabilities,
                  isEmbeddedESXHost,
                  hostNetworkAddressType != NetworkAddressType.IPv6
                  );
            mVNicIPv6SettingsEdit.Margin = new Padding(0);     // Need to set the margin to 0 to save screen space
            mIPSettingsTabPageFlowLayoutPanel.Controls.Add(mVNicIPv6SettingsEdit);
         }

         this.ResumeLayout(true);
      }

      /// <summary>
      /// Checks run in order: the settings control, the vMotion confirmations (answering No to
      /// either stops), the IPv4 then IPv6 panels, and finally that some IP setting is present. The
      /// first false return ends validation.
      /// </summary>
      protected override bool ValidateForm()
      {
         // Validate VnicTypesPanel User Control
         if (!mVirtualNicSettings.ValidateData())
         {
            return false;
         }

         // Validation checks for vMotion
         if (mType == PortGroupType.vMotion)
         {
            bool vnicIpSettingsChanged = AreVNicIPSettingsChanged();
            // The change flag passed here is true when either the network selection is dirty or
            // the IP settings changed.
            string warning = Util.ConstructVNicConfigChangeWarning(mVNicConfig, mVirtualNicSettings.VNicTrafficConfig, mParent.Host, (mVirtualNicSettings.DirtyNetwork ? true : vnicIpSettingsChanged), true);
            if (!string.IsNullOrEmpty(warning))
            {
               // Show warning to the user
               DialogResult result = Dialogs.ShowWarning(warning,
                  Resource.GetString("Common.Util.Warning"),
                  MessageBoxButtons.YesNo,
                  MessageBoxDefaultButton.Button2);
               if (DialogResult.No == result)
               {
                  return false;
               }
            }

            if (mVirtualNicSettings.IsDirty || vnicIpSettingsChanged)
            {
               // The binding status is queried synchronously, and only when the host has an iSCSI
               // manager, so hosts without one skip this prompt.
               if (IscsiManagerAdapter.HasIscsiManager(mHost) && mVnicStatusCache.QueryStatusSync(mHost, mVnic.Device).IsBound )
               {
                  DialogResult result = Dialogs.ShowWarning(this,
                     Resource.GetString("FormEditVnic.iSCSITrafficWarning.Text"),
                     Resource.GetString("FormEditVnic.iSCSITrafficWarning.Caption"),
                     MessageBoxButtons.YesNo,
                     MessageBoxDefaultButton.Button2);
   
                  if (DialogResult.No == result)
                  {
                     return false;
                  }
               }
            }
         }

         NetworkAddressType hostNetworkAddressType = NetworkAddressType;
         bool enableIPv4 = (hostNetworkAddressType & NetworkAddressType.IPv4) != 0;
         bool enableIPv6 = (hostNetworkAddressType & NetworkAddressType.IPv6) != 0;
         bool hasManualIpv6Address = false;

         // Built only for the presence check at the end; ApplyChanges reads the panels again
         // instead of reusing this object.
         IpConfig ip = new IpConfig();
         if (enableIPv4)
         {
            // Validate VNicIPv4SettingsEdit User Control
            if (!mVNicIPv4SettingsEdit.ValidateData())
            {
               return false;
            }
            ip.Dhcp = mVNicIPv4SettingsEdit.Dhcp;
            ip.IpAddress = mVNicIPv4SettingsEdit.IpAddress;
            ip.SubnetMask = mVNicIPv4SettingsEdit.SubnetMask;
         }

         if (enableIPv6)
         {
            // Validate VNicIPv6SettingsEdit User Control
            if (!mVNicIPv6SettingsEdit.ValidateData())
            {
               return false;
            }
            ip.IpV6Config = new IpConfig.IpV6AddressConfiguration();
            ip.IpV6Config.IpV6Address = mVNicIPv6SettingsEdit.ModifiedNetworkAddresses;
            ip.IpV6Config.AutoConfigurationEnabled = mVNicIPv6SettingsEdit.UseAutoConfig;
            ip.IpV6Config.DhcpV6Enabled = mVNicIPv6SettingsEdit.UseDHCPv6;
            hasManualIpv6Address = mVNicIPv6SettingsEdit.HasManualAddress;
         }
         if (!Util.ValidateAnyIPSettingsPresence(ip, hasManualIpv6Address))
         {
             return false;
         }
         return true;
      }

      protected override void ApplyChanges()
      {
         bool dirtyVnicSettings = mVirtualNicSettings.IsDirty;
         VirtualNic.Config config = mVirtualNicSettings.VnicConfig;
         // Computed before the panel values are copied into config.Spec.Ip, which this comparison
         // takes as input.
         bool vnicIpSettingsChanged = AreVNicIPSettingsChanged();
         NetworkAddressType hostNetworkAddressType = NetworkAddressType;
         bool enableIPv4 = (hostNetworkAddressType & NetworkAddressType.IPv4) != 0;
         bool enableIPv6 = (hostNetworkAddressType & NetworkAddressType.IPv6) != 0;

         if (enableIPv4)
         {
            config.Spec.Ip.Dhcp = mVNicIPv4SettingsEdit.Dhcp;
            config.Spec.Ip.IpAddress = mVNicIPv4SettingsEdit.IpAddress;
            config.Spec.Ip.SubnetMask = mVNicIPv4SettingsEdit.SubnetMask;
         }
         if (enableIPv6)
         {
            // A spec that had no IPv6 configuration gets a new one before the panel values are
            // stored.
            if (config.Spec.Ip.IpV6Config == null)
            {
               config.Spec.Ip.IpV6Config = new IpConfig.IpV6AddressConfiguration();
            }
            config.Spec.Ip.IpV6Config.IpV6Address = mVNicIPv6SettingsEdit.ModifiedNetworkAddresses;
            config.Spec.Ip.IpV6Config.AutoConfigurationEnabled = mVNicIPv6SettingsEdit.UseAutoConfig;
            config.Spec.Ip.IpV6Config.DhcpV6Enabled = mVNicIPv6SettingsEdit.UseDHCPv6;
         }

         try
         {
            // Set when a NIC update is sent. In that case the route update waits for
            // OnUpdateVnicCompleted; otherwise the routes are applied directly after this block.
            bool portgroupchanged = false;
            if (mType == PortGroupType.ServiceConsole)
            {
               if (dirtyVnicSettings || vnicIpSettingsChanged)
               {
                  portgroupchanged = true;
                  mParent.NetworkSystem.UpdateServiceConsoleVirtualNic(mVnic.Device, config.Spec, 
                     new QuabeVia.MethodInvocationReturnHandler(OnUpdateVnicCompleted));
               }
            }
            else
            {
               if (dirtyVnicSettings || vnicIpSettingsChanged)
               {
                  portgroupchanged = true;
                  mParent.NetworkSystem.UpdateVirtualNic(mVnic.Device, config.Spec, new QuabeVia.MethodInvocationReturnHandler(OnUpdateVnicCompleted));
               }
               // Selection changes apply only to non-console NICs and only when the parent has a
               // NIC manager; each flag is acted on only when it differs from its value at open.
               // For example, vMotion that was off and is now checked gives one SelectVnic call
               // with the vmotion type.
               if (mParent.VnicManager != null)
               {
                  if (mVNicConfig.VMotionEnabled != mVirtualNicSettings.EnableVmotion)
                  {
                     if (mVirtualNicSettings.EnableVmotion)
                     {
                        mParent.VnicManager.SelectVnic(
                           QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.vmotion),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                     else
                     {
                        mParent.VnicManager.DeselectVnic(
                           QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.vmotion),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                  }
                  if (mVNicConfig.FTLoggingEnabled != mVirtualNicSettings.EnableFTLogging)
                  {
                     if (mVirtualNicSettings.EnableFTLogging)
                     {
                        mParent.VnicManager.SelectVnic(QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.faultToleranceLogging),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                     else
                     {
                        mParent.VnicManager.DeselectVnic(QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.faultToleranceLogging),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                  }
                  // The HA flag is applied through the management NIC type.
                  if (mVNicConfig.HAEnabled != mVirtualNicSettings.EnableHA)
                  {
                     if (mVirtualNicSettings.EnableHA)
                     {
                        mParent.VnicManager.SelectVnic(QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.management),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                     else
                     {
                        mParent.VnicManager.DeselectVnic(QuabeVia.Utils.TypeOps.ServerGivenEnumName(VirtualNicManager.NicType.management),
                           mVnic.Device,
                           new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                     }
                  }
               }
            }
            // With no NIC update pending, the edited routes are sent here; a null route config
            // sends nothing.
            if (!portgroupchanged && mEditedIpRouteConfig != null)
            {
               Util.UpdateIpRouteConfig(mParent.NetworkSystem, mEditedIpRouteConfig, mType, mParent.NetworkInfo);
            }
         }
         catch (Exception ex)
         {
            // Catches exceptions raised while the calls are started; select and deselect failures
            // that arrive later go to the AsyncError handler instead.
            Dialogs.ShowException(ex);
         }
      }

      protected override void DetermineHelpID()
      {
         mHelpID = "IDH_EDIT_VNIC";
      }

      private bool AreVNicIPSettingsChanged()
      {
         return Util.AreVNicIPSettingsChanged(mVirtualNicSettings.VnicConfig.Spec.Ip, NetworkAddressType,
            mVNicIPv4SettingsEdit, mVNicIPv6SettingsEdit);
      }

      /// <summary>
      /// Callback for either NIC update call; on success it sends the edited routes, so routes
      /// follow a successful NIC change.
      /// </summary>
      private void OnUpdateVnicCompleted(MethodInvocation mi)
      {
         // A failed update is shown to the user, and the edited routes are then not applied.
         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
            return;
         }
         else
         {
            if (mEditedIpRouteConfig != null)
            {
               Util.UpdateIpRouteConfig(mParent.NetworkSystem, mEditedIpRouteConfig, mType, mParent.NetworkInfo);
            }
         }
      }

      private void mVirtualNicSettings_SettingsValidityChanged(object sender, EventArgs e)
      {
         // Keeps the OK button enabled only while the settings control reports valid settings.
         OkEnabled = mVirtualNicSettings.SettingsValid;
      }

      #region Windows Form Designer generated code
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The designer defaults the settings control to MTU 1500 with all traffic flags off and
      /// wires its validity event to the OK button handler.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditVnic));
         VNicConfig vNicConfig1 = new VNicConfig();
         this.mVirtualNicSettings = new VirtualNicSettings();
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mGeneralTabPage = new System.Windows.Forms.TabPage();
         this.mIPSettingsTabPage = new System.Windows.Forms.TabPage();
         this.mIPSettingsTabPageFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mTabControl.SuspendLayout();
         this.mGeneralTabPage.SuspendLayout();
         this.mIPSettingsTabPage.SuspendLayout();
         this.SuspendLayout();
         // 
         // mVirtualNicSettings
         // 
         resources.ApplyResources(this.mVirtualNicSettings, "mVirtualNicSettings");
         this.mVirtualNicSettings.EnableFTLogging = false;
         this.mVirtualNicSettings.EnableHA = false;
         this.mVirtualNicSettings.EnableiSCSI = false;
         this.mVirtualNicSettings.EnableVmotion = false;
         this.mVirtualNicSettings.IsFirstActive = true;
         this.mVirtualNicSettings.IsMtuPanelVisible = true;
         this.mVirtualNicSettings.Mtu = 1500;
         this.mVirtualNicSettings.Name = "mVirtualNicSettings";
         this.mVirtualNicSettings.VnicConfig = null;
         vNicConfig1.FTLoggingEnabled = false;
         vNicConfig1.HAEnabled = false;
         vNicConfig1.VMotionEnabled = false;
         this.mVirtualNicSettings.VNicTrafficConfig = vNicConfig1;
         this.mVirtualNicSettings.SettingsValidityChanged += new System.EventHandler(this.mVirtualNicSettings_SettingsValidityChanged);
         // 
         // mTabControl
         // 
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Controls.Add(this.mGeneralTabPage);
         this.mTabControl.Controls.Add(this.mIPSettingsTabPage);
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         // 
         // mGeneralTabPage
         // 
         this.mGeneralTabPage.Controls.Add(this.mVirtualNicSettings);
         resources.ApplyResources(this.mGeneralTabPage, "mGeneralTabPage");
         this.mGeneralTabPage.Name = "mGeneralTabPage";
         this.mGeneralTabPage.UseVisualStyleBackColor = true;
         // 
         // mIPSettingsTabPage
         // 
         this.mIPSettingsTabPage.Controls.Add(this.mIPSettingsTabPageFlowLayoutPanel);
         resources.ApplyResources(this.mIPSettingsTabPage, "mIPSettingsTabPage");
         this.mIPSettingsTabPage.Name = "mIPSettingsTabPage";
         this.mIPSettingsTabPage.UseVisualStyleBackColor = true;
         // 
         // mIPSettingsTabPageFlowLayoutPanel
         // 
         resources.ApplyResources(this.mIPSettingsTabPageFlowLayoutPanel, "mIPSettingsTabPageFlowLayoutPanel");
         this.mIPSettingsTabPageFlowLayoutPanel.Name = "mIPSettingsTabPageFlowLayoutPanel";
         // 
         // FormEditVnic
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mTabControl);
         this.Name = "FormEditVnic";
         this.Controls.SetChildIndex(this.mTabControl, 0);
         this.mTabControl.ResumeLayout(false);
         this.mGeneralTabPage.ResumeLayout(false);
         this.mGeneralTabPage.PerformLayout();
         this.mIPSettingsTabPage.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
