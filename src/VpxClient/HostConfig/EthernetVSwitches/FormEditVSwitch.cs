/*
 * Builds the general, security, traffic shaping and NIC teaming tabs, plus an IP tab for a row
 * with a virtual adapter, from the switch or port group named by the tag. On OK it turns the
 * editors back into specifications and sends only what differs. For a switch every policy value is
 * written. For a port group each row has an override check box, and only checked rows are written;
 * the rest stay unset so the switch's values apply. The editors show the effective policy, while
 * the check boxes reflect what the port group's own spec sets. ApplyChanges updates the switch, or
 * else the port group, then its adapter, its route configuration and, for VMkernel rows, the
 * adapter's services, each only when changed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using Vmomi.Host;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// The edit dialog of a standard switch or of one of its port groups (the row of the switch
   /// properties dialog it is opened for, or a port group's network from the inventory): the
   /// general settings (the switch's ports and MTU; a port group's network label and VLAN, and
   /// for a VMkernel port group the services of its adapter), its security, traffic shaping
   /// and NIC teaming policies (for a port group each setting may keep the switch's) and, for a
   /// kernel port group, its adapter's IP settings. OK sends what changed to the host.
   /// </summary>
   public class FormEditVSwitch : FormPropertiesBase
   {
      /// <summary>
      /// Policy strings in the same order as the combo items, so combo index i maps to
      /// sLoadBalancing[i]. This array and sLoadBalancingText must stay parallel.
      /// </summary>
      private static readonly string[] sLoadBalancing = { "loadbalance_srcid", "loadbalance_ip", "loadbalance_srcmac", "failover_explicit" };
      private static readonly string[] sLoadBalancingText = { "EthernetVSwitches.PortGroupPopup.PortID",
         "EthernetVSwitches.PortGroupPopup.IPHash", "EthernetVSwitches.PortGroupPopup.MACAddressHash",
         "EthernetVSwitches.PortGroupPopup.FailOverOnly" };

      /// <summary>
      /// One policy setting: its editor and, for a port group, the check box that overrides the
      /// switch's value.
      /// </summary>
      private class PolicyRow
      {
         public CheckBox Override;
         public Control Editor;

         /// <summary>
         /// A switch row has no check box and is always written; a port group row is written only
         /// while its box is checked.
         /// </summary>
         public bool Set
         {
            get { return Override == null || Override.Checked; }
         }
      }

      private readonly Vmomi.HostSystem mHost;
      private readonly NetworkSystem mNetworkSystem;
      private readonly VMotionSystem mVmotionSystem;
      private readonly VirtualNicManager mVnicManager;
      private readonly PortListItemTag mTag;
      private readonly NetworkInfo mNetworkInfo;
      private readonly NetCapabilities mCapabilities;
      private readonly Vmomi.AboutInfo mAboutInfo;
      private readonly bool mIsSwitch;
      /// <summary>
      /// A clone of the route configuration, which the IP editors change in place. It is compared
      /// with the current configuration on apply, and it is null when the row has no virtual
      /// adapter.
      /// </summary>
      private readonly IpRouteConfig mEditedIpRouteConfig;

      private readonly TabControl mTabs = new TabControl();
      private vSwitchProperties mSwitchProperties;
      private PortPropertiesEdit mPortProperties;
      private VMotionPortGroupPropertiesEdit mVmotionProperties;
      private VNicIPv4SettingsEdit mIPv4Settings;
      private VNicIPv6SettingsEdit mIPv6Settings;
      private PolicyRow mPromiscuous, mMacChanges, mForgedTransmits;
      private PolicyRow mShapingEnabled, mAverageBandwidth, mPeakBandwidth, mBurstSize;
      private PolicyRow mLoadBalancingRow, mFailureDetection, mNotifySwitches, mFailback, mActiveNics, mStandbyNics;

      public FormEditVSwitch(Vmomi.HostSystem host, NetworkSystem networkSystem, VMotionSystem vmotionSystem,
         VirtualNicManager vnicManager, IscsiStatusCache vnicStatusCache, PortListItemTag tag, NetworkInfo networkInfo,
         NetCapabilities capabilities, Vmomi.AboutInfo aboutInfo, Hashtable pciDevices)
      {
         mHost = host;
         mNetworkSystem = networkSystem;
         mVmotionSystem = vmotionSystem;
         mVnicManager = vnicManager;
         mTag = tag;
         mNetworkInfo = networkInfo;
         // Capabilities are fetched from the host when the caller passes none.
         mCapabilities = capabilities ?? networkSystem.GetCapabilities();
         mAboutInfo = aboutInfo;
         // A tag with no port group type stands for the switch itself.
         mIsSwitch = tag.mType == Util.PortGroupType.None;
         mHelpID = mIsSwitch ? "IDH_HOST_NETWORKING_VSWITCH" : "IDH_HOST_NETWORKING_PORTGROUP";
         // Sets the title through the HostName setter, so mIsSwitch and mTag must already be
         // assigned.
         HostName = host.Service.Inventory.GetName(host);

         SuspendLayout();
         mTabs.Location = new Point(8, 8);
         mTabs.Size = new Size(440, 380);
         Controls.Add(mTabs);
         // BuildGeneralTab creates the general editor that ValidateForm and ApplyChanges later
         // read.
         BuildGeneralTab(vnicStatusCache);
         BuildSecurityTab();
         BuildShapingTab();
         BuildTeamingTab();
         if (tag.mVNic != null)
         {
            // Service console rows edit the console route configuration and other rows the kernel
            // one. The IP editors work on this clone, not on the network info itself.
            mEditedIpRouteConfig = (IpRouteConfig)(tag.mType == Util.PortGroupType.ServiceConsole
               ? networkInfo.ConsoleIpRouteConfig : networkInfo.IpRouteConfig).ValueClone();
            BuildIpTab();
         }
         ClientSize = new Size(456, 440);
         ResumeLayout(false);
      }

      /// <summary>
      /// The host the title names.
      /// </summary>
      public string HostName
      {
         set
         {
            string name = mIsSwitch ? mTag.mVSwitch.Name : mTag.mPortGroupName;
            // The title is the localized format filled with the switch or port group name,
            // followed by " - " and the host name.
            Text = string.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ParamProperties"), name) + " - " + value;
         }
      }

      private TabPage AddTab(string textId)
      {
         TabPage page = new TabPage(Resource.GetString(textId));
         page.BackColor = Color.White;
         mTabs.TabPages.Add(page);
         return page;
      }

      private void BuildGeneralTab(IscsiStatusCache vnicStatusCache)
      {
         TabPage page = AddTab("HostConfig.EthernetVSwitches.FormEditVSwitch.General");
         Control properties;
         if (mIsSwitch)
         {
            // Exactly one of the three general editors is created. The other two fields stay null,
            // and ValidateForm and ApplyChanges test for that.
            properties = mSwitchProperties = new vSwitchProperties(mTag.mVSwitch);
         }
         else if (mTag.mType == Util.PortGroupType.vMotion && mTag.mVNic != null)
         {
            properties = mVmotionProperties = new VMotionPortGroupPropertiesEdit(mHost, mTag.mPortGroup, mVmotionSystem,
               mVnicManager, vnicStatusCache, mTag.mVNic, mNetworkInfo, mCapabilities.SupportsVlan,
               Util.IsEmbeddedESXHost(mAboutInfo));
         }
         else
         {
            // A vMotion row without an adapter also gets this plain port group editor.
            properties = mPortProperties = new PortPropertiesEdit(mTag.mPortGroup, mNetworkInfo, mCapabilities.SupportsVlan);
         }
         properties.Dock = DockStyle.Top;
         page.Controls.Add(properties);
      }

      private void BuildSecurityTab()
      {
         TabPage page = AddTab("HostConfig.EthernetVSwitches.FormEditVSwitch.Security");
         // own is what the port group sets itself (for a switch, the switch policy) and decides
         // the override boxes. Policy() supplies the effective values the editors display.
         NetworkPolicy.SecurityPolicy own = mTag.mPortGroup == null ? Policy().Security : mTag.mPortGroup.Spec.Policy.Security;
         NetworkPolicy.SecurityPolicy shown = Policy().Security;
         mPromiscuous = AcceptRejectRow(page, "EthernetVSwitches.PoliciesReadOnly.PromiscuousMode", 12,
            own == null ? null : own.AllowPromiscuous, shown == null ? null : shown.AllowPromiscuous);
         mMacChanges = AcceptRejectRow(page, "EthernetVSwitches.PoliciesReadOnly.MACAddressChanges", 40,
            own == null ? null : own.MacChanges, shown == null ? null : shown.MacChanges);
         mForgedTransmits = AcceptRejectRow(page, "EthernetVSwitches.PoliciesReadOnly.ForgedTransmits", 68,
            own == null ? null : own.ForgedTransmits, shown == null ? null : shown.ForgedTransmits);
      }

      private void BuildShapingTab()
      {
         TabPage page = AddTab("HostConfig.EthernetVSwitches.FormEditVSwitch.TrafficShaping");
         NetworkPolicy.TrafficShapingPolicy own = mTag.mPortGroup == null ? Policy().ShapingPolicy : mTag.mPortGroup.Spec.Policy.ShapingPolicy;
         NetworkPolicy.TrafficShapingPolicy shown = Policy().ShapingPolicy;
         ComboBox status = Combo(new[] { Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Disabled"),
            Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Enabled") });
         // Enabled is shown only for an explicit true; null or false shows Disabled.
         status.SelectedIndex = shown != null && shown.Enabled == true ? 1 : 0;
         mShapingEnabled = Row(page, "EthernetVSwitches.PoliciesReadOnly.Status", 12, status, own != null && own.Enabled.HasValue);
         // Bandwidths are shown in Kbps and the burst size in KB. Unset values fall back to the
         // defaults, and Number clips them to the editor maximum.
         mAverageBandwidth = Row(page, "EthernetVSwitches.PoliciesReadOnly.AverageBandwidth", 40,
            Number(shown == null || shown.AverageBandwidth == null ? Util.DEFAULT_SHAPING_VALUE : Util.ConvertBpsToKbps(shown.AverageBandwidth.Value), Util.MAX_SHAPING_VALUE),
            own != null && own.AverageBandwidth.HasValue);
         mPeakBandwidth = Row(page, "EthernetVSwitches.PoliciesReadOnly.PeakBandwidth", 68,
            Number(shown == null || shown.PeakBandwidth == null ? Util.DEFAULT_SHAPING_VALUE : Util.ConvertBpsToKbps(shown.PeakBandwidth.Value), Util.MAX_SHAPING_VALUE),
            own != null && own.PeakBandwidth.HasValue);
         mBurstSize = Row(page, "EthernetVSwitches.PoliciesReadOnly.BurstSize", 96,
            Number(shown == null || shown.BurstSize == null ? Util.DEFAULT_BURST_VALUE : Util.ConvertBytestoKB(shown.BurstSize.Value), Util.MAX_BURST_VALUE),
            own != null && own.BurstSize.HasValue);
      }

      private void BuildTeamingTab()
      {
         TabPage page = AddTab("HostConfig.EthernetVSwitches.FormEditVSwitch.NicTeaming");
         NetworkPolicy.NicTeamingPolicy own = mTag.mPortGroup == null ? Policy().NicTeaming : mTag.mPortGroup.Spec.Policy.NicTeaming;
         NetworkPolicy.NicTeamingPolicy shown = Policy().NicTeaming;
         string[] texts = new string[sLoadBalancing.Length];
         for (int i = 0; i < texts.Length; i++)
         {
            texts[i] = Resource.GetString(sLoadBalancingText[i]);
         }
         ComboBox balancing = Combo(texts);
         // An unknown or null policy string gives IndexOf -1, which is clamped to the first item.
         balancing.SelectedIndex = Math.Max(0, Array.IndexOf(sLoadBalancing, shown == null ? null : shown.Policy));
         mLoadBalancingRow = Row(page, "EthernetVSwitches.PoliciesReadOnly.LoadBalancing", 12, balancing, own != null && own.Policy != null);

         ComboBox detection = Combo(new[] { Resource.GetString("EthernetVSwitches.FormEditVSwitch.LinkStatusOnly"),
            Resource.GetString("EthernetVSwitches.FormEditVSwitch.BeaconProbingItem") });
         // Beacon probing is selected only when CheckBeacon is explicitly true; otherwise link
         // status only.
         bool beacon = shown != null && shown.FailureCriteria != null && shown.FailureCriteria.CheckBeacon == true;
         detection.SelectedIndex = beacon ? 1 : 0;
         mFailureDetection = Row(page, "EthernetVSwitches.PoliciesReadOnly.NetworkFailureDetection", 40, detection,
            own != null && own.FailureCriteria != null && own.FailureCriteria.CheckBeacon.HasValue);

         mNotifySwitches = YesNoRow(page, "EthernetVSwitches.PoliciesReadOnly.NotifySwitches", 68,
            own == null ? null : own.NotifySwitches, shown == null ? null : shown.NotifySwitches);
         // Failback is shown as the inverse of RollingOrder: RollingOrder false shows failback
         // Yes, and an unset value stays null.
         mFailback = YesNoRow(page, "EthernetVSwitches.PoliciesReadOnly.Failback", 96,
            own == null || own.RollingOrder == null ? (bool?)null : !own.RollingOrder.Value,
            shown == null || shown.RollingOrder == null ? (bool?)null : !shown.RollingOrder.Value);

         NetworkPolicy.NicOrderPolicy order = shown == null ? null : shown.NicOrder;
         // The active and standby rows share one override state, set when the port group has its
         // own NIC order.
         bool ownOrder = own != null && own.NicOrder != null;
         mActiveNics = Row(page, "EthernetVSwitches.PoliciesReadOnly.ActiveAdapters", 124,
            NicsText(order == null ? null : order.ActiveNic), ownOrder);
         mStandbyNics = Row(page, "EthernetVSwitches.PoliciesReadOnly.StandbyAdapters", 152,
            NicsText(order == null ? null : order.StandbyNic), ownOrder);
      }

      private void BuildIpTab()
      {
         TabPage page = AddTab("HostConfig.EthernetVSwitches.FormEditVSwitch.IPSettings");
         FlowLayoutPanel flow = new FlowLayoutPanel();
         flow.Dock = DockStyle.Fill;
         flow.FlowDirection = FlowDirection.TopDown;
         flow.AutoScroll = true;
         page.Controls.Add(flow);
         VirtualNic.Config vnicConfig = VirtualNic.Config.NewInstance();
         vnicConfig.Device = mTag.mVNic.Device;
         vnicConfig.Portgroup = mTag.mVNic.Portgroup;
         vnicConfig.Spec = (VirtualNic.Specification)mTag.mVNic.Spec.ValueClone();
         bool embedded = Util.IsEmbeddedESXHost(mAboutInfo);
         // The address families in use decide which IP editors appear. Both editors share
         // vnicConfig and the route clone.
         Util.NetworkAddressType addressType = Util.GetNetworkAddressType(mNetworkInfo, mCapabilities);
         if ((addressType & Util.NetworkAddressType.IPv4) != 0)
         {
            // The last argument is true when IPv6 is also in use alongside IPv4.
            mIPv4Settings = new VNicIPv4SettingsEdit(mTag.mType, vnicConfig, mEditedIpRouteConfig, mNetworkInfo, mCapabilities,
               embedded, Util.IsDHCPSupported(mTag.mType, mCapabilities), addressType != Util.NetworkAddressType.IPv4);
            flow.Controls.Add(mIPv4Settings);
         }
         if ((addressType & Util.NetworkAddressType.IPv6) != 0)
         {
            mIPv6Settings = new VNicIPv6SettingsEdit(mTag.mType, vnicConfig, mEditedIpRouteConfig, mNetworkInfo, mCapabilities,
               embedded, addressType != Util.NetworkAddressType.IPv6);
            flow.Controls.Add(mIPv6Settings);
         }
      }

      /// <summary>
      /// The switch's policy: what a port group shows where it keeps the switch's settings.
      /// </summary>
      private NetworkPolicy Policy()
      {
         // Starts from the switch's spec policy, which a port group's computed policy replaces.
         // When neither exists, a new empty policy is returned so callers can read its parts
         // without checking the policy itself.
         NetworkPolicy policy = mTag.mVSwitch.Spec == null ? null : mTag.mVSwitch.Spec.Policy;
         if (mTag.mPortGroup != null && mTag.mPortGroup.ComputedPolicy != null)
         {
            policy = mTag.mPortGroup.ComputedPolicy;
         }
         return policy ?? NetworkPolicy.NewInstance();
      }

      private static ComboBox Combo(string[] items)
      {
         ComboBox combo = new ComboBox();
         combo.DropDownStyle = ComboBoxStyle.DropDownList;
         combo.Items.AddRange(items);
         return combo;
      }

      private static NumericUpDown Number(decimal value, decimal maximum)
      {
         NumericUpDown number = new NumericUpDown();
         number.Maximum = maximum;
         // A value above the maximum is clipped rather than rejected: 200000 with a maximum of
         // 100000 shows 100000.
         number.Value = Math.Min(value, maximum);
         return number;
      }

      private static TextBox NicsText(StringArray nics)
      {
         TextBox box = new TextBox();
         // An unset adapter list shows an empty text.
         box.Text = nics == null ? "" : Util.ParseStringArray(nics, ',');
         return box;
      }

      private PolicyRow AcceptRejectRow(TabPage page, string labelId, int top, bool? own, bool? shown)
      {
         ComboBox combo = Combo(new[] { Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Accept"),
            Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Reject") });
         // Accept is shown only for an explicit true; null or false shows Reject.
         combo.SelectedIndex = shown == true ? 0 : 1;
         return Row(page, labelId, top, combo, own.HasValue);
      }

      private PolicyRow YesNoRow(TabPage page, string labelId, int top, bool? own, bool? shown)
      {
         ComboBox combo = Combo(new[] { Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Yes"),
            Resource.GetString("EthernetVSwitches.PoliciesReadOnly.No") });
         // Yes is shown unless the value is explicitly false, so an unset value shows Yes.
         combo.SelectedIndex = shown == false ? 1 : 0;
         return Row(page, labelId, top, combo, own.HasValue);
      }

      /// <summary>
      /// A labelled editor; for a port group, an override check box (checked when the port group
      /// sets the value itself) enables it.
      /// </summary>
      private PolicyRow Row(TabPage page, string labelId, int top, Control editor, bool overridden)
      {
         PolicyRow row = new PolicyRow();
         row.Editor = editor;
         Label label = new Label();
         label.Text = Resource.GetString(labelId);
         label.Location = new Point(12, top + 3);
         label.Size = new Size(180, 16);
         editor.Location = new Point(200, top);
         editor.Width = 150;
         page.Controls.Add(label);
         page.Controls.Add(editor);
         if (!mIsSwitch)
         {
            row.Override = new CheckBox();
            row.Override.Location = new Point(360, top);
            row.Override.AutoSize = true;
            // The editor is enabled only while overriding, and the handler keeps it in step with
            // the box.
            row.Override.Checked = overridden;
            editor.Enabled = overridden;
            // Copied to a local so the handler refers to this row's box.
            CheckBox box = row.Override;
            box.CheckedChanged += delegate { editor.Enabled = box.Checked; };
            page.Controls.Add(row.Override);
         }
         return row;
      }

      private static int Index(PolicyRow row)
      {
         return ((ComboBox)row.Editor).SelectedIndex;
      }

      /// <summary>
      /// The policy the rows give: every setting for a switch, the overridden ones for a port
      /// group (the others left unset, so that it keeps the switch's).
      /// </summary>
      private NetworkPolicy BuildPolicy()
      {
         // Each sub-policy is always created, so a port group with nothing overridden still sends
         // empty sub-policies.
         NetworkPolicy policy = NetworkPolicy.NewInstance();
         policy.Security = NetworkPolicy.SecurityPolicy.NewInstance();
         // Combo index 0 is Accept, so Accept maps to true.
         if (mPromiscuous.Set) policy.Security.AllowPromiscuous = Index(mPromiscuous) == 0;
         if (mMacChanges.Set) policy.Security.MacChanges = Index(mMacChanges) == 0;
         if (mForgedTransmits.Set) policy.Security.ForgedTransmits = Index(mForgedTransmits) == 0;

         policy.ShapingPolicy = NetworkPolicy.TrafficShapingPolicy.NewInstance();
         // Combo index 1 is Enabled.
         if (mShapingEnabled.Set) policy.ShapingPolicy.Enabled = Index(mShapingEnabled) == 1;
         // The editors show Kbps and KB, so their values are converted back to the units the
         // policy holds.
         if (mAverageBandwidth.Set) policy.ShapingPolicy.AverageBandwidth = Util.ConvertKbpsToBps((long)((NumericUpDown)mAverageBandwidth.Editor).Value);
         if (mPeakBandwidth.Set) policy.ShapingPolicy.PeakBandwidth = Util.ConvertKbpsToBps((long)((NumericUpDown)mPeakBandwidth.Editor).Value);
         if (mBurstSize.Set) policy.ShapingPolicy.BurstSize = Util.ConvertToBytes((long)((NumericUpDown)mBurstSize.Editor).Value);

         policy.NicTeaming = NetworkPolicy.NicTeamingPolicy.NewInstance();
         // Clamps -1 (no selection) to the first policy.
         if (mLoadBalancingRow.Set) policy.NicTeaming.Policy = sLoadBalancing[Math.Max(0, Index(mLoadBalancingRow))];
         if (mFailureDetection.Set)
         {
            policy.NicTeaming.FailureCriteria = NetworkPolicy.NicFailureCriteria.NewInstance();
            policy.NicTeaming.FailureCriteria.CheckBeacon = Index(mFailureDetection) == 1;
         }
         if (mNotifySwitches.Set) policy.NicTeaming.NotifySwitches = Index(mNotifySwitches) == 0;
         // Failback Yes is index 0, which gives RollingOrder false, the inverse used for display.
         if (mFailback.Set) policy.NicTeaming.RollingOrder = Index(mFailback) == 1;
         // Overriding either row writes both lists, since the order policy holds them together. An
         // empty text gives an empty list.
         if (mActiveNics.Set || mStandbyNics.Set)
         {
            policy.NicTeaming.NicOrder = NetworkPolicy.NicOrderPolicy.NewInstance();
            policy.NicTeaming.NicOrder.ActiveNic = Nics(mActiveNics);
            policy.NicTeaming.NicOrder.StandbyNic = Nics(mStandbyNics);
         }
         return policy;
      }

      private static StringArray Nics(PolicyRow row)
      {
         StringArray nics = new StringArray();
         // Commas and spaces both separate names and empty pieces are dropped, so "vmnic0, vmnic1"
         // gives two entries.
         foreach (string nic in row.Editor.Text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
         {
            nics.Append(nic);
         }
         return nics;
      }

      protected override bool ValidateForm()
      {
         // Checks run in order: label format, label uniqueness, VLAN, then the IP editors. The
         // first failure shows its error and stops the rest.
         if (mPortProperties != null && !mPortProperties.IsFormatValid)
         {
            return InvalidLabel();
         }
         if (mVmotionProperties != null && !mVmotionProperties.IsFormatValid)
         {
            return InvalidLabel();
         }
         string label = mPortProperties != null ? mPortProperties.NetworkLabel
            : mVmotionProperties != null ? mVmotionProperties.NetworkLabel : null;
         // Keeping the current label passes, even though that name already exists in the network
         // info.
         if (label != null && label != mTag.mPortGroupName && !Util.IsPortGroupNameUnique(label, mNetworkInfo))
         {
            Dialogs.ShowError(this, string.Format(Resource.GetString("HostConfig.EthernetVSwitches.FormEditVSwitch.DuplicateLabel"), label));
            return false;
         }
         string vlan = mPortProperties != null ? mPortProperties.VlanId : mVmotionProperties != null ? mVmotionProperties.VlanId : null;
         // An empty VLAN, and the none and all values, are accepted without the numeric check.
         if (vlan != null && vlan.Length > 0 && vlan != Util.VLAN_NONE && vlan != Util.VLAN_ALL && !Util.IsVlanIdValid(vlan))
         {
            Dialogs.ShowError(this, string.Format(Resource.GetString("HostConfig.EthernetVSwitches.FormEditVSwitch.InvalidVlan"), vlan));
            return false;
         }
         if ((mIPv4Settings != null && !mIPv4Settings.ValidateData()) || (mIPv6Settings != null && !mIPv6Settings.ValidateData()))
         {
            return false;
         }
         return true;
      }

      private bool InvalidLabel()
      {
         Dialogs.ShowError(this, Resource.GetString("HostConfig.EthernetVSwitches.FormEditVSwitch.InvalidLabel"));
         return false;
      }

      protected override void ApplyChanges()
      {
         if (mIsSwitch)
         {
            // The switch spec is cloned and only its ports, MTU and policy are replaced. Nothing
            // is sent when the result is equivalent to the current spec.
            VirtualSwitch.Specification spec = (VirtualSwitch.Specification)mTag.mVSwitch.Spec.ValueClone();
            spec.NumPorts = mSwitchProperties.NumPorts;
            spec.Mtu = mSwitchProperties.Mtu;
            spec.Policy = BuildPolicy();
            if (!spec.IsEquivalent(mTag.mVSwitch.Spec))
            {
               mNetworkSystem.UpdateVirtualSwitch(mTag.mVSwitch.Name, spec);
            }
            return;
         }

         PortGroup.Specification pgSpec = (PortGroup.Specification)mTag.mPortGroup.Spec.ValueClone();
         // A port group has one of these two editors; the vMotion editor is used when the plain
         // one is null.
         pgSpec.Name = mPortProperties != null ? mPortProperties.NetworkLabel : mVmotionProperties.NetworkLabel;
         pgSpec.VlanId = Util.GetVlanId(mPortProperties != null ? mPortProperties.VlanId : mVmotionProperties.VlanId);
         pgSpec.Policy = BuildPolicy();
         if (!pgSpec.IsEquivalent(mTag.mPortGroup.Spec))
         {
            // Updated under the old name, since the new spec may rename the port group.
            mNetworkSystem.UpdatePortGroup(mTag.mPortGroupName, pgSpec);
         }

         // Port groups without an adapter end here; the rest concerns the adapter.
         if (mTag.mVNic == null)
         {
            return;
         }
         VirtualNic.Specification nicSpec = (VirtualNic.Specification)mTag.mVNic.Spec.ValueClone();
         if (mIPv4Settings != null)
         {
            nicSpec.Ip.Dhcp = mIPv4Settings.Dhcp;
            nicSpec.Ip.IpAddress = mIPv4Settings.IpAddress;
            nicSpec.Ip.SubnetMask = mIPv4Settings.SubnetMask;
         }
         if (mIPv6Settings != null)
         {
            // A fresh IPv6 configuration replaces the previous one as a whole.
            nicSpec.Ip.IpV6Config = IpConfig.IpV6AddressConfiguration.NewInstance();
            nicSpec.Ip.IpV6Config.IpV6Address = mIPv6Settings.ModifiedNetworkAddresses;
            nicSpec.Ip.IpV6Config.AutoConfigurationEnabled = mIPv6Settings.UseAutoConfig;
            nicSpec.Ip.IpV6Config.DhcpV6Enabled = mIPv6Settings.UseDHCPv6;
         }
         if (mVmotionProperties != null)
         {
            nicSpec.Mtu = mVmotionProperties.Mtu;
         }
         if (!nicSpec.IsEquivalent(mTag.mVNic.Spec))
         {
            // Service console adapters are updated through their own call.
            if (mTag.mType == Util.PortGroupType.ServiceConsole)
            {
               mNetworkSystem.UpdateServiceConsoleVirtualNic(mTag.mVNic.Device, nicSpec);
            }
            else
            {
               mNetworkSystem.UpdateVirtualNic(mTag.mVNic.Device, nicSpec);
            }
         }
         IpRouteConfig current = mTag.mType == Util.PortGroupType.ServiceConsole ? mNetworkInfo.ConsoleIpRouteConfig : mNetworkInfo.IpRouteConfig;
         // The route configuration is sent only when the host has one and the edited clone differs
         // from it.
         if (current != null && !mEditedIpRouteConfig.IsEquivalent(current))
         {
            if (mTag.mType == Util.PortGroupType.ServiceConsole)
            {
               mNetworkSystem.UpdateConsoleIpRouteConfig(mEditedIpRouteConfig);
            }
            else
            {
               mNetworkSystem.UpdateIpRouteConfig(mEditedIpRouteConfig);
            }
         }
         if (mVmotionProperties != null)
         {
            // Services are applied last, after the adapter and route updates.
            ApplyVnicServices();
         }
      }

      /// <summary>
      /// The services of the VMkernel adapter (vMotion, fault tolerance logging, management)
      /// that the general tab turned on or off.
      /// </summary>
      private void ApplyVnicServices()
      {
         string device = mTag.mVNic.Device;
         // Compares the adapter's current services with the general tab's choices and changes only
         // those that differ.
         Util.VNicConfig current = Util.GetVNicConfig(device, mVnicManager, mVmotionSystem);
         if (current.VMotionEnabled != mVmotionProperties.EnableVmotion)
         {
            // The virtual NIC manager is used when present; otherwise vMotion is switched through
            // the vMotion system.
            if (mVnicManager != null)
            {
               if (mVmotionProperties.EnableVmotion) mVnicManager.SelectVnic("vmotion", device);
               else mVnicManager.DeselectVnic("vmotion", device);
            }
            else if (mVmotionSystem != null)
            {
               if (mVmotionProperties.EnableVmotion) mVmotionSystem.SelectVnic(device);
               else mVmotionSystem.DeselectVnic();
            }
         }
         // Fault tolerance logging and management are changed here only through the virtual NIC
         // manager, so without it they are left as they are.
         if (mVnicManager == null)
         {
            return;
         }
         if (current.FTLoggingEnabled != mVmotionProperties.EnableFTLogging)
         {
            if (mVmotionProperties.EnableFTLogging) mVnicManager.SelectVnic("faultToleranceLogging", device);
            else mVnicManager.DeselectVnic("faultToleranceLogging", device);
         }
         if (current.HAEnabled != mVmotionProperties.EnableHA)
         {
            // The HA choice maps to the management service.
            if (mVmotionProperties.EnableHA) mVnicManager.SelectVnic("management", device);
            else mVnicManager.DeselectVnic("management", device);
         }
      }
   }
}
