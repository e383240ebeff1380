/*
 * Builds the shared body of the distributed switch detail popups. Derived forms call these Init
 * methods with port settings, a port config policy or resource pools, and each method appends
 * headings and label/value rows through the inherited AddHeading and AddProperty. Server values
 * arrive as wrapper objects that hold nullable values, so each check walks the wrapper, then
 * HasValue, then the value itself. A missing piece falls back to a fixed answer such as Reject,
 * No, Disabled or the no-data text. Some sections are left out when the caller marks the port
 * group as an uplink port group.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using Vmomi.Dvs;
using Vmomi.Host;
using VpxClient.Common.Controls;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClientCommon.Util;
using VpxClientGraphics.DVS.Diagram.Data;
using VpxClient.DVS.ResourceManagement;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.DVS.Localization;
using static Vmomi.DistributedVirtualSwitch;
using Capability = Vmomi.DistributedVirtualSwitch.Capability;

namespace VpxClient.DVS.Diagram.Popups
{
    public class FormPopupDetails : FormPopupProperties
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The localized display strings are loaded once per instance at construction and reused
        /// for every yes/no, accept/reject and enabled/disabled row.
        /// </summary>
        protected string mStrYes = Resource.GetString("DVS.Diagram.Popups.Yes");
        protected string mStrNo = Resource.GetString("DVS.Diagram.Popups.No");
        protected string mStrAccept = Resource.GetString("DVS.Diagram.Popups.Accept");
        protected string mStrReject = Resource.GetString("DVS.Diagram.Popups.Reject");
        protected string mStrEnabled = Resource.GetString("DVS.Diagram.Popups.Enabled");
        protected string mStrDisabled = Resource.GetString("DVS.Diagram.Popups.Disabled");
        protected string mStrNoData = Resource.GetString("vpxClient.NoData");

        public FormPopupDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the desired desktop point to the base form before loading the designer resources.
        /// </summary>
        public FormPopupDetails(Point desiredDesktopLocation)
            : base(desiredDesktopLocation)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an inbound and an outbound traffic shaping section, each only when its policy is
        /// present; a null settings object adds nothing.
        /// </summary>
        protected void InitPortConfigSettings(DistributedVirtualPort.Setting settings)
        {
            if (settings == null)
                return;

            if (settings.InShapingPolicy != null)
            {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.InTrafficShaping"));
                AddTrafficShapping(settings.InShapingPolicy);
            }
            if (settings.OutShapingPolicy != null)
            {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.OutTrafficShaping"));
                AddTrafficShapping(settings.OutShapingPolicy);
            }
        }

        protected void InitEvteToPortConfigSettings(EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy configPolicy, bool isUplinkPortgroup, Capability capability)
        {
            if (configPolicy == null)
                return;

            // Security rows are skipped for uplink port groups. Each flag counts as Accept only
            // when the wrapper exists, has a value and that value is true; for example, a wrapper
            // with no value shows Reject.
            if (configPolicy.SecurityPolicy != null && !isUplinkPortgroup)
            {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.Security"));
                EvtetoDistributedVirtualSwitch.SecurityPolicy sp = configPolicy.SecurityPolicy;
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.PromiscuousMode"),
                            (sp.AllowPromiscuous != null && sp.AllowPromiscuous.Value.HasValue && sp.AllowPromiscuous.Value.Value)
                            ? mStrAccept : mStrReject);
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.MACAddress"),
                            (sp.MacChanges != null && sp.MacChanges.Value.HasValue && sp.MacChanges.Value.Value)
                            ? mStrAccept : mStrReject);
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.ForgedTransmits"),
                            (sp.ForgedTransmits != null && sp.ForgedTransmits.Value.HasValue && sp.ForgedTransmits.Value.Value)
                            ? mStrAccept : mStrReject);
            }

            // The teaming section is also skipped for uplink port groups. Otherwise it always
            // lists load balancing, failure detection, notify switches, failback and the active
            // and standby uplinks, using defaults where fields are missing.
            if (configPolicy.UplinkTeamingPolicy != null && !isUplinkPortgroup)
            {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.FailoverLoadBalancing"));
                EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy tp = configPolicy.UplinkTeamingPolicy;
                string strLoadBalancingValue = "";
                // Maps the server's teaming policy name to a localized label. A name that matches
                // none of the five modes, or a missing policy, leaves the row value empty.
                if (tp.Policy != null && tp.Policy.Value != null)
                {
                    if (tp.Policy.Value == TypeOps.ServerGivenEnumName(NicTeamingPolicyMode.loadbalance_ip))
                        strLoadBalancingValue = Resource.GetString("EthernetVSwitches.PortGroupPopup.IPHash");
                    else if (tp.Policy.Value == TypeOps.ServerGivenEnumName(NicTeamingPolicyMode.loadbalance_srcmac))
                        strLoadBalancingValue = Resource.GetString("EthernetVSwitches.PortGroupPopup.MACAddressHash");
                    else if (tp.Policy.Value == TypeOps.ServerGivenEnumName(NicTeamingPolicyMode.loadbalance_srcid))
                        strLoadBalancingValue = Resource.GetString("EthernetVSwitches.PortGroupPopup.PortID");
                    else if (tp.Policy.Value == TypeOps.ServerGivenEnumName(NicTeamingPolicyMode.failover_explicit))
                        strLoadBalancingValue = Resource.GetString("EthernetVSwitches.PortGroupPopup.FailOverOnly");
                    else if (tp.Policy.Value == TypeOps.ServerGivenEnumName(NicTeamingPolicyMode.loadbalance_loadbased))
                        strLoadBalancingValue = Resource.GetString("DVS.FormPopupDetails.PortPolocy.LoadBased");
                }
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.LoadBalancing"), strLoadBalancingValue);

                string strNetworkFailureDetectionValue = "";
                // Beacon probing is shown only when CheckBeacon is explicitly true; null or false
                // reads as link status only.
                if (tp.FailureCriteria != null && tp.FailureCriteria.CheckBeacon != null && tp.FailureCriteria.CheckBeacon.Value != null && tp.FailureCriteria.CheckBeacon.Value == true)
                    strNetworkFailureDetectionValue = Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.BeaconProbingItem");
                else
                    strNetworkFailureDetectionValue = Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.LinkStatusOnly");
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkFailureDetection"), strNetworkFailureDetectionValue);

                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NotifySwitches"),
                            (tp.NotifySwitches != null && tp.NotifySwitches.Value.HasValue && tp.NotifySwitches.Value.Value)
                            ? mStrYes : mStrNo);
                // Failback is shown as the opposite of RollingOrder: RollingOrder true gives No,
                // while false or absent gives Yes.
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.Failback"),
                            (tp.RollingOrder != null && tp.RollingOrder.Value.HasValue && tp.RollingOrder.Value.Value)
                            ? mStrNo : mStrYes);

                // Starts from an empty array so ParseAdapters gets a non-null list when the port
                // order or the active list is missing; the standby list below follows the same
                // pattern.
                StringArray activePorts = new StringArray();
                if (tp.UplinkPortOrder != null && tp.UplinkPortOrder.ActiveUplinkPort != null)
                    activePorts = tp.UplinkPortOrder.ActiveUplinkPort;

                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.ActiveUplinkPorts"),
                            VpxClient.HostConfig.EthernetVSwitches.Util.ParseAdapters(activePorts));

                StringArray standbyPorts = new StringArray();
                if (tp.UplinkPortOrder != null && tp.UplinkPortOrder.StandbyUplinkPort != null)
                    standbyPorts = tp.UplinkPortOrder.StandbyUplinkPort;

                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.StandbyUplinkPorts"),
                            VpxClient.HostConfig.EthernetVSwitches.Util.ParseAdapters(standbyPorts));
            }
        }

        protected void InitNetworkIOControlSettings(DistributedVirtualPort.Setting setting, NetworkResourcePoolArray resourcePools, Capability capability, bool isUplinkPortgroup)
        {
            if (setting == null)
                return;

            // Uplink port groups get no Network I/O Control section, and neither does a switch
            // whose capability does not support user-defined pools.
            if (isUplinkPortgroup)
                return;

            if (VpxClient.DVS.ResourceManagement.Util.IsUserDefinedPoolSupported(capability))
            {
                AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkIOControl"));
                string value = mStrNoData;
                // The value stays as the no-data text unless a pool key is set and a pool with
                // that key has a non-empty name. The loop does not stop at the first match, so if
                // several pools share the key, the last one wins. The name is unescaped before
                // display.
                if (resourcePools != null && setting.NetworkResourcePoolKey != null && !string.IsNullOrEmpty(setting.NetworkResourcePoolKey.Value))
                {
                    foreach (NetworkResourcePool pool in resourcePools)
                        if (pool.Key == setting.NetworkResourcePoolKey.Value && !string.IsNullOrEmpty(pool.Name))
                            value = Helper.UnescapeSpecialCharacters(pool.Name);
                }
                AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkResourcePool"), value);
            }
        }

        protected void InitMonitoringSettings(EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy configPolicy, Capability capability, bool isHostClient)
        {
            if (configPolicy == null)
                return;

            bool isNetFlowSupported;
            // In the host client NetFlow is treated as supported without consulting the
            // capability; otherwise the capability decides.
            if (isHostClient)
            {
                isNetFlowSupported = true;
            }
            else
            {
                isNetFlowSupported = Util.IsNetFlowSupported(capability);
            }

            if (isNetFlowSupported)
            {
                // The Monitoring heading appears only when the IPFIX wrapper exists; inside it, a
                // wrapper with no value shows Disabled.
                if (configPolicy.IpfixEnabled != null)
                {
                    AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.Monitoring"));
                    AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetFlow"),
                                (configPolicy.IpfixEnabled.Value.HasValue && configPolicy.IpfixEnabled.Value.Value)
                                ? mStrEnabled : mStrDisabled);
                }
            }
        }

        /// <summary>
        /// Expects a non-null policy, which is what the calling code checks for. A disabled or
        /// unset Enabled flag collapses the whole section to a single status row.
        /// </summary>
        protected void AddTrafficShapping(DistributedVirtualPort.TrafficShapingPolicy trafficShaping)
        {
            bool bIsEnabled = (trafficShaping.Enabled == null ? false : (trafficShaping.Enabled.Value.HasValue ? trafficShaping.Enabled.Value.Value : false));
            if (!bIsEnabled)
            {
                AddProperty(Resource.GetString("DVS.Diagram.Popups.Status"), Resource.GetString("disabled"));
                return;
            }
            // Each present value is converted and formatted with the localized unit pattern: bits
            // per second to Kbps for the bandwidths, bytes to KB for the burst size. Absent values
            // show the no-data text.
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.AverageBandwidth"),
                        (trafficShaping.AverageBandwidth != null && trafficShaping.AverageBandwidth.Value.HasValue) ?
                        string.Format(Resource.GetString("Common.Util.KbpsVar2"), VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(trafficShaping.AverageBandwidth.Value.Value).ToString()) : mStrNoData);
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.PeakBandwidth"),
                        (trafficShaping.PeakBandwidth != null && trafficShaping.PeakBandwidth.Value.HasValue) ?
                        string.Format(Resource.GetString("Common.Util.KbpsVar2"), VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(trafficShaping.PeakBandwidth.Value.Value).ToString()) : mStrNoData);
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.BurstSize"),
                        (trafficShaping.BurstSize != null && trafficShaping.BurstSize.Value.HasValue) ?
                        string.Format(Resource.GetString("Common.Util.KBVar"), VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBytestoKB(trafficShaping.BurstSize.Value.Value).ToString()) : mStrNoData);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's designer resources, then resumes layout on the inherited content
        /// panel and on the form itself before forcing one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupDetails));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "FormPopupDetails";
            mContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
