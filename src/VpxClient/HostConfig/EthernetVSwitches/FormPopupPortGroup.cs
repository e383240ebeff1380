/*
 * Builds a read-only popup that describes a standard vSwitch port group. It shows general
 * properties, security, traffic shaping, NIC teaming and failover, optional NIC settings, and
 * troubleshooting warnings. Policy values come from the port group's computed policy, and the
 * owning vSwitch spec's policy is used instead wherever the port group value is null. The
 * constructor stores every input in readonly fields, and then Init adds the sections in a fixed
 * order through the base class's heading and property helpers. The iSCSI section is filled
 * asynchronously: rows are inserted after a loading indicator, and the indicator is removed when
 * the query returns.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using Vmomi.Host;
using VpxClient.Common;
using VpxClientCommon.Util;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.iSCSIInitiators;

#endregion

namespace VpxClient.HostConfig.EthernetVSwitches {
    public partial class FormPopupPortGroup : FormPopupProperties {
        /// <summary>
        /// Localized display strings for accepted/rejected security settings and for missing
        /// values, looked up once per popup instance.
        /// </summary>
        private readonly string mStrAccept = Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Accept");
        private readonly string mStrReject = Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Reject");
        private readonly string mStrNoData = Resource.GetString("vpxClient.NoData");
        private readonly HostSystem mHost;
        private readonly PortGroup mPortGroup;
        private readonly Util.PortGroupType mPortGroupType;
        /// <summary>
        /// The port group's computed policy. Each section reads it first and falls back to
        /// mVSwitch.Spec.Policy for whichever value or sub-policy is null.
        /// </summary>
        private readonly NetworkPolicy mNetworkPolicy;
        private readonly VirtualSwitch mVSwitch;
        private readonly VirtualNic mVnic;
        /// <summary>
        /// Fixed at construction from the port group type and the virtual NIC, and decides whether
        /// the NIC settings section is added.
        /// </summary>
        private readonly bool mShowIPSettings;

        /// <summary>
        /// Only builds the designer controls; all data fields stay unset and Init is not called, so
        /// no sections are added.
        /// </summary>
        public FormPopupPortGroup() {
            InitializeComponent();
        }

        public FormPopupPortGroup(Control invokedFromControl, HostSystem host, PortGroup portGroup,
                                  Util.PortGroupType portGroupType, VirtualNic vnic, VirtualSwitch vSwitch) : base(invokedFromControl) {
            mHost = host;
            mPortGroup = portGroup;
            mPortGroupType = portGroupType;
            mVSwitch = vSwitch;
            mVnic = vnic;
            // Reading ComputedPolicy dereferences portGroup, so a null port group throws here,
            // before any control is created.
            mNetworkPolicy = mPortGroup.ComputedPolicy;
            // Must run after mPortGroupType and mVnic are assigned, because ShowIPSettings reads
            // both.
            mShowIPSettings = ShowIPSettings();

            InitializeComponent();
            // Runs after the designer setup, so the heading and property rows are added to an
            // already initialized form.
            Init();
        }

        /// <summary>
        /// Sets the header to the port group name and adds the sections in display order. Any
        /// exception from a section builder is shown in a dialog rather than thrown to the caller,
        /// and rows added before the failure stay visible.
        /// </summary>
        private void Init() {
            try {
                HeaderText = mPortGroup.Spec.Name;
                // Every section builder falls back to the vSwitch policy, so no sections are added
                // unless both the port group policy and the vSwitch policy exist; otherwise only
                // the header text is set.
                if (mNetworkPolicy != null && mVSwitch.Spec.Policy != null) {
                    InitPortGroupGeneralProperties();
                    InitPortGroupSecurityPolicy();
                    InitPortGroupTrafficShaping();
                    InitPortGroupFailoverPolicy();
                    if (mShowIPSettings) {
                        InitIPSettings();
                    }
                    InitTroubleshootingWarnings();
                    // Added last because its rows arrive later from an asynchronous query and are
                    // placed after its own loading indicator.
                    InitiSCSITroubleshootingWarnings();
                }
            } catch (Exception ex) {
                Dialogs.ShowException(ex);
            }
        }

        /// <summary>
        /// Shows the network label and the VLAN ID, formatted for display by Util.
        /// </summary>
        private void InitPortGroupGeneralProperties() {
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.Properties"));
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.NetworkLabel"),
                        mPortGroup.Spec.Name);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.VLANID"),
                        Util.GetVlanIdDisplayString(mPortGroup.Spec.VlanId));
        }

        private void InitPortGroupSecurityPolicy() {
            NetworkPolicy.SecurityPolicy securityPolicy;
            // If the port group has no security sub-policy at all, the whole vSwitch security
            // policy is used; otherwise individual null fields still fall back below.
            if (mNetworkPolicy.Security == null) {
                securityPolicy = mVSwitch.Spec.Policy.Security;
            }
            else {
                securityPolicy = mNetworkPolicy.Security;
            }
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.Security"));
            // ?? binds tighter than ?:, so the port group value is used when set and the vSwitch
            // value otherwise. For example, a null port group AllowPromiscuous with a vSwitch
            // value of true shows Accept. The vSwitch .Value is evaluated only when the port group
            // value is null.
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.PromiscuousMode"),
                        securityPolicy.AllowPromiscuous ??
                        mVSwitch.Spec.Policy.Security.AllowPromiscuous.Value
                            ? mStrAccept
                            : mStrReject);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.MACAddressChanges"),
                        securityPolicy.MacChanges ??
                        mVSwitch.Spec.Policy.Security.MacChanges.Value
                            ? mStrAccept
                            : mStrReject);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.ForgedTransmits"),
                        securityPolicy.ForgedTransmits ??
                        mVSwitch.Spec.Policy.Security.ForgedTransmits.Value
                            ? mStrAccept
                            : mStrReject);
        }

        /// <summary>
        /// Picks the port group shaping policy, or the vSwitch one if it is absent. Each of the
        /// three values shows No data when it is null or when Enabled is explicitly false.
        /// </summary>
        private void InitPortGroupTrafficShaping() {
            NetworkPolicy.TrafficShapingPolicy trafficShapingPolicy;
            if (mNetworkPolicy.ShapingPolicy == null) {
                trafficShapingPolicy = mVSwitch.Spec.Policy.ShapingPolicy;
            }
            else {
                trafficShapingPolicy = mNetworkPolicy.ShapingPolicy;
            }
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.TrafficShaping"));
            // Enabled == false on a nullable bool is false when Enabled is null. So if Enabled is
            // null and AverageBandwidth is set, the converted Kbps value is still shown.
            string averageBandwidth = trafficShapingPolicy.AverageBandwidth == null || trafficShapingPolicy.Enabled == false
                                          ? mStrNoData
                                          :
                                              string.Format(Resource.GetString("Common.Util.KbpsVar2"),
                                                            Util.ConvertBpsToKbps(
                                                                trafficShapingPolicy.AverageBandwidth.Value));
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.AverageBandwidth"),
                        averageBandwidth);
            string peakBandwidth = trafficShapingPolicy.PeakBandwidth == null || trafficShapingPolicy.Enabled == false
                                       ? mStrNoData
                                       :
                                           string.Format(Resource.GetString("Common.Util.KbpsVar2"),
                                                         Util.ConvertBpsToKbps(trafficShapingPolicy.PeakBandwidth.Value));
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.PeakBandwidth"), peakBandwidth);
            string burstSize;
            // Burst size is converted from bytes to KB and uses a different format string from the
            // two bandwidth values.
            if (trafficShapingPolicy.BurstSize == null || trafficShapingPolicy.Enabled == false) {
                burstSize = mStrNoData;
            }
            else {
                burstSize = String.Format(Resource.GetString("Common.Util.KBVar"),
                                          Util.ConvertBytestoKB(trafficShapingPolicy.BurstSize.Value));
            }
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.BurstSize"), burstSize);
        }

        /// <summary>
        /// Shows load balancing, failure detection, notify switches, failback and adapter order.
        /// Each setting is resolved with its own fallback test, so different settings can come from
        /// different sources.
        /// </summary>
        private void InitPortGroupFailoverPolicy() {
            NetworkPolicy.NicTeamingPolicy nicTeamingPolicy = GetNicTeamingPolicy();
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.FailOverAndLoadBalancing"));
            string loadBalancingName = mStrNoData;
            // Maps the teaming policy identifier to a display name. A null or unrecognized value
            // matches no case and keeps No data.
            switch (nicTeamingPolicy.Policy) {
                case "loadbalance_ip":
                    loadBalancingName = Resource.GetString("EthernetVSwitches.PortGroupPopup.IPHash");
                    break;

                case "loadbalance_srcmac":
                    loadBalancingName = Resource.GetString("EthernetVSwitches.PortGroupPopup.MACAddressHash");
                    break;

                case "loadbalance_srcid":
                    loadBalancingName = Resource.GetString("EthernetVSwitches.PortGroupPopup.PortID");
                    break;

                case "failover_explicit":
                    loadBalancingName = Resource.GetString("EthernetVSwitches.PortGroupPopup.FailOverOnly");
                    break;
            }
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.LoadBalancing"),
                        loadBalancingName);

            nicTeamingPolicy = GetNetworkFailureDetectionPolicy();
            string detectionMethod = mStrNoData;
            // Beacon probing is shown only when CheckBeacon is true. Null criteria, a null flag or
            // false all show link status only.
            if (nicTeamingPolicy.FailureCriteria != null && nicTeamingPolicy.FailureCriteria.CheckBeacon == true) {
                detectionMethod = Resource.GetString("EthernetVSwitches.FormEditVSwitch.BeaconProbingItem");
            }
            else {
                detectionMethod = Resource.GetString("EthernetVSwitches.FormEditVSwitch.LinkStatusOnly");
            }
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.NetworkFailureDetection"),
                        detectionMethod);

            // The port group teaming policy is used for this row only when its own NotifySwitches
            // is set.
            if (mNetworkPolicy.NicTeaming != null && mNetworkPolicy.NicTeaming.NotifySwitches != null) {
                nicTeamingPolicy = mNetworkPolicy.NicTeaming;
            }
            else {
                nicTeamingPolicy = mVSwitch.Spec.Policy.NicTeaming;
            }
            var notifySwitches = string.Empty;
            // If neither the port group nor the vSwitch has a NotifySwitches value, the property
            // shows an empty string.
            if (nicTeamingPolicy.NotifySwitches == null) {
                if (mVSwitch.Spec.Policy.NicTeaming.NotifySwitches != null) {
                    notifySwitches = mVSwitch.Spec.Policy.NicTeaming.NotifySwitches.Value
                                         ? Resource.GetString("BWz.Tables.CompliantYes")
                                         : Resource.GetString("BWz.Tables.CompliantNo");
                }
            }
            else {
                notifySwitches = nicTeamingPolicy.NotifySwitches.Value
                                     ? Resource.GetString("BWz.Tables.CompliantYes")
                                     : Resource.GetString("BWz.Tables.CompliantNo");
            }
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.NotifySwitches"),
                        notifySwitches);

            // Failback is resolved with the same pattern as notify switches, but keyed on
            // RollingOrder.
            if (mNetworkPolicy.NicTeaming != null && mNetworkPolicy.NicTeaming.RollingOrder != null) {
                nicTeamingPolicy = mNetworkPolicy.NicTeaming;
            }
            else {
                nicTeamingPolicy = mVSwitch.Spec.Policy.NicTeaming;
            }
            string failback = string.Empty;
            if (nicTeamingPolicy.RollingOrder == null) {
                if (mVSwitch.Spec.Policy.NicTeaming.RollingOrder != null) {
                    // The display is inverted from RollingOrder: true shows No and false shows
                    // Yes.
                    failback = mVSwitch.Spec.Policy.NicTeaming.RollingOrder.Value
                                   ? Resource.GetString("BWz.Tables.CompliantNo")
                                   : Resource.GetString("BWz.Tables.CompliantYes");
                }
            }
            else {
                failback = nicTeamingPolicy.RollingOrder.Value
                               ? Resource.GetString("BWz.Tables.CompliantNo")
                               : Resource.GetString("BWz.Tables.CompliantYes");
            }
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.Fallback"), failback);

            //Get vSwitch adapters: every physical NIC that is neither active nor standby
            //is listed as unused.
            ArrayList allNicNics = new ArrayList();
            // Starts with the device name of each physical NIC on the vSwitch; active and standby
            // devices are removed next, and whatever remains is listed as unused.
            foreach (PhysicalNic pnic in mVSwitch.Pnic) {
                allNicNics.Add(pnic.Device);
            }

            string activeAdapters = Resource.GetString("NWz.Summary.NoneNetworks");
            string standbyAdapters = Resource.GetString("NWz.Summary.NoneNetworks");
            string unusedAdapters = Resource.GetString("NWz.Summary.NoneNetworks");
            NetworkPolicy.NicOrderPolicy nicOrderPolicy = GetNicOrderPolicy();
            // With no NIC order policy, active and standby keep the none text and every vSwitch
            // NIC ends up listed as unused.
            if (nicOrderPolicy != null) {
                StringArray active = nicOrderPolicy.ActiveNic;
                StringArray standby = nicOrderPolicy.StandbyNic;
                activeAdapters = Util.ParseAdapters(active);
                standbyAdapters = Util.ParseAdapters(standby);
                // ArrayList.Remove drops the first match and ignores names that are not present.
                // Example: with vSwitch NICs vmnic0, vmnic1, vmnic2, active vmnic0 and standby
                // vmnic1, only vmnic2 is left as unused.
                foreach (string device in active) {
                    allNicNics.Remove(device);
                }
                foreach (string device in standby) {
                    allNicNics.Remove(device);
                }
            }
            // The leftover device names are copied into a StringArray so they can be formatted by
            // the same ParseAdapters call used for active and standby.
            StringArray unused = new StringArray();
            for (int i = 0; i < allNicNics.Count; i++) {
                unused.Append((string)allNicNics[i]);
            }
            unusedAdapters = Util.ParseAdapters(unused);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.ActiveAdapters"),
                        activeAdapters);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.StandbyAdapters"),
                        standbyAdapters);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupPortGroup.UnusedAdapters"),
                        unusedAdapters);
        }

        /// <summary>
        /// True only for service console or vMotion port groups that have a virtual NIC with a
        /// spec, because InitIPSettings reads mVnic.Spec.
        /// </summary>
        private bool ShowIPSettings() {
            return (mPortGroupType == Util.PortGroupType.ServiceConsole ||
                mPortGroupType == Util.PortGroupType.vMotion) && mVnic != null && mVnic.Spec != null;
        }

        /// <summary>
        /// The MAC address is shown for both allowed types, and the MTU only for vMotion. Each
        /// shows No data when empty or null.
        /// </summary>
        private void InitIPSettings() {
            AddHeading(Resource.GetString("EthernetVSwitches.PortGroupPopup.NICSettings"));
            AddProperty(Resource.GetString("EthernetVSwitches.PortGroupPopup.MACAddress"),
                        string.IsNullOrEmpty(mVnic.Spec.Mac)
                            ? Resource.GetString("vpxClient.NoData")
                            : mVnic.Spec.Mac);
            if (mPortGroupType == Util.PortGroupType.vMotion) {
                AddProperty(Resource.GetString("EthernetVSwitches.PortGroupPopup.MTU"),
                            mVnic.Spec.Mtu == null ? Resource.GetString("vpxClient.NoData") : mVnic.Spec.Mtu.ToString());
            }
        }

        /// <summary>
        /// Checks only port groups using IP hash load balancing, looking for beacon probing enabled
        /// and for standby NICs present. A heading is added only if at least one is found, and a
        /// single combined warning replaces the two separate ones when both are found.
        /// </summary>
        private void InitTroubleshootingWarnings() {
            bool hasBeaconProbing = false;
            bool hasStandbyNics = false;
            NetworkPolicy.NicTeamingPolicy nicTeamingPolicy = GetNicTeamingPolicy();
            if (nicTeamingPolicy.Policy == "loadbalance_ip") {
                NetworkPolicy.NicTeamingPolicy networkFailurePolicy = GetNetworkFailureDetectionPolicy();
                if (networkFailurePolicy.FailureCriteria != null) {
                    if (networkFailurePolicy.FailureCriteria.CheckBeacon != null) {
                        if (networkFailurePolicy.FailureCriteria.CheckBeacon == true) {
                            hasBeaconProbing = true;
                        }
                    }
                }

                // Standby NICs count as present only when the resolved order policy has a
                // non-empty standby list.
                NetworkPolicy.NicOrderPolicy nicOrderPolicy = GetNicOrderPolicy();
                if (nicOrderPolicy != null) {
                    if (nicOrderPolicy.StandbyNic != null) {
                        if (nicOrderPolicy.StandbyNic.Count > 0) {
                            hasStandbyNics = true;
                        }
                    }
                }
            }
            if (hasBeaconProbing || hasStandbyNics) {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.TroubleshootingHeader"));
            }
            if (hasBeaconProbing) {
                if (hasStandbyNics) {
                    AddWarningMessage(
                        Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabledAndStandbyLinkPresent"));
                }
                else {
                    AddWarningMessage(
                        Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabled"));
                }
            }
            else if (hasStandbyNics) {
                AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.StandbyLinkPresent"));
            }
        }

        /// <summary>
        /// Skipped unless there is a virtual NIC, a host and an iSCSI manager on that host.
        /// Otherwise a loading row is added and the NIC status is queried asynchronously by device
        /// name.
        /// </summary>
        private void InitiSCSITroubleshootingWarnings() {
            if (mVnic == null || mHost == null || !IscsiManagerAdapter.HasIscsiManager(mHost)) return;

            string iSCSILoadingControlKey = AddLoadingIndicator("miSCSILoadingControl",
                                                                Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.LoadingiSCSIStatus"),
                                                                true);
            IscsiManagerAdapter.QueryVnicStatus(mHost, mVnic.Device, delegate(MethodInvocation mi) {
                // The callback can arrive after the popup has closed; in that case it returns
                // without touching any controls.
                if (IsDisposed)
                    return;
                // On error the exception is traced, and a heading plus one generic warning are
                // inserted after the loading row.
                if (mi.Error != null) {
                    QuabeVia.Utils.Log.Trace(mi.Error);
                    string insertAfterKey = InsertHeading("miSCSIHeadingControl", iSCSILoadingControlKey,
                                                          Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.iSCSINetworkTroubleshootingHeader"));
                    InsertWarningMessage("miSCSIWarningControl", insertAfterKey,
                                         Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.LoadingiSCSIStatusError"));
                }
                else {
                    // On success, rows are added only when the NIC is bound and has faults. Each
                    // fault is inserted after the previous inserted key, so the faults keep their
                    // original order beneath the heading.
                    IscsiStatusAdapter iscsiVmkStatus = mi.ReturnValue as IscsiStatusAdapter;
                    if (iscsiVmkStatus.IsBound && iscsiVmkStatus.AnyFaults) {
                        string insertAfterKey = InsertHeading("miSCSIHeadingControl", iSCSILoadingControlKey,
                                                              Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.iSCSINetworkTroubleshootingHeader"));
                        foreach (string fault in iscsiVmkStatus.Faults) {
                            insertAfterKey = InsertWarningMessage("miSCSIWarningControl", insertAfterKey, fault);
                        }
                    }
                }
                // Removes the loading row after either branch, leaving the inserted heading and
                // warnings in its place.
                RemoveControl(iSCSILoadingControlKey);
            });
        }

        /// <summary>
        /// The port group teaming policy is used only when it sets the load-balancing Policy
        /// string; otherwise the vSwitch teaming policy is returned whole.
        /// </summary>
        private NetworkPolicy.NicTeamingPolicy GetNicTeamingPolicy() {
            NetworkPolicy.NicTeamingPolicy nicTeamingPolicy;
            if (mNetworkPolicy.NicTeaming != null && mNetworkPolicy.NicTeaming.Policy != null) {
                nicTeamingPolicy = mNetworkPolicy.NicTeaming;
            }
            else {
                nicTeamingPolicy = mVSwitch.Spec.Policy.NicTeaming;
            }
            return nicTeamingPolicy;
        }

        /// <summary>
        /// Returns the port group NIC order if present, else the vSwitch NIC order. The result can
        /// be null, which both callers check.
        /// </summary>
        private NetworkPolicy.NicOrderPolicy GetNicOrderPolicy() {
            NetworkPolicy.NicOrderPolicy nicOrderPolicy;
            if (mNetworkPolicy.NicTeaming != null) {
                nicOrderPolicy = mNetworkPolicy.NicTeaming.NicOrder == null
                                     ? mVSwitch.Spec.Policy.NicTeaming.NicOrder
                                     : mNetworkPolicy.NicTeaming.NicOrder;
            }
            else {
                nicOrderPolicy = mVSwitch.Spec.Policy.NicTeaming.NicOrder;
            }
            return nicOrderPolicy;
        }

        /// <summary>
        /// The port group teaming policy is used only when its CheckBeacon flag is set; otherwise
        /// the vSwitch teaming policy supplies the failure criteria.
        /// </summary>
        private NetworkPolicy.NicTeamingPolicy GetNetworkFailureDetectionPolicy() {
            NetworkPolicy.NicTeamingPolicy nicTeamingPolicy;
            if (mNetworkPolicy.NicTeaming != null && mNetworkPolicy.NicTeaming.FailureCriteria != null &&
                mNetworkPolicy.NicTeaming.FailureCriteria.CheckBeacon != null) {
                nicTeamingPolicy = mNetworkPolicy.NicTeaming;
            }
            else {
                nicTeamingPolicy = mVSwitch.Spec.Policy.NicTeaming;
            }
            return nicTeamingPolicy;
        }
    }
}
