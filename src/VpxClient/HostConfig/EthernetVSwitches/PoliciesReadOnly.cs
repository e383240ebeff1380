/*
 * Shows a read-only summary of the network policy that actually takes effect, for a port group on
 * a virtual switch, in a fixed grid of caption and value labels. The two-argument constructor
 * stores the port-group policy and the switch, and Init then fills every value label. Init merges
 * the security and teaming settings field by field, takes traffic shaping and the NIC order each
 * as a whole from one side, and works out the unused adapters from the switch's physical NICs.
 * While it fills the labels, Init also fills a LoadBalancingValidationResult, which decides
 * whether the warning icon shows. The icon's click handler passes that same result to the
 * troubleshooting popup, so the popup only has data after Init has run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi.Host;
using VpxClient.DVS;
using VpxClient.DVS.Diagram.Popups;

namespace VpxClient.HostConfig.EthernetVSwitches
{
    /// <summary>
    /// Read-only view of the effective network policy, built from a port-group policy layered over
    /// its virtual switch's policy. For each setting the port-group value wins and the switch value
    /// only fills what it leaves unset.
    /// </summary>
    public class PoliciesReadOnly : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Caption of the outer box. The Title setter writes it, and InitializeComponent fixes the
        /// box at a width of 400.
        /// </summary>
        private System.Windows.Forms.GroupBox mTitleGroupBox;
        private System.Windows.Forms.Label staticForgedTransmits;
        private System.Windows.Forms.Label staticMACAddressChanges;
        private System.Windows.Forms.Label staticPromiscuousMode;
        private System.Windows.Forms.Label staticSecurity;
        private System.Windows.Forms.Label staticFailover;
        private System.Windows.Forms.Label staticLoadBalancing;
        private System.Windows.Forms.Label staticNFD;
        private System.Windows.Forms.Label staticActiveAdapters;
        private System.Windows.Forms.Label staticStandbyAdapters;
        private System.Windows.Forms.Label mPromiscuousMode;
        private System.Windows.Forms.Label mMACAddressChanges;
        private System.Windows.Forms.Label mForgedTransmits;
        private System.Windows.Forms.Label mLoadBalancing;
        private System.Windows.Forms.Label mNetworkFailureDetection;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Port-group side of every merge. When it is null, Init skips all of its work and leaves
        /// every label at its designer text.
        /// </summary>
        private NetworkPolicy mNetworkPolicy;
        private System.Windows.Forms.Label staticUnusedAdapters;
        private EvteTo.CustomControls.LabelEx mActiveAdapters;
        private EvteTo.CustomControls.LabelEx mStandbyAdapters;
        private EvteTo.CustomControls.LabelEx mUnusedAdapters;
        private System.Windows.Forms.Label mBurst;
        private System.Windows.Forms.Label mPeak;
        private System.Windows.Forms.Label mAverage;
        private System.Windows.Forms.Label staticBurst;
        private System.Windows.Forms.Label staticPeak;
        private System.Windows.Forms.Label staticAverage;
        private System.Windows.Forms.Label staticTraffic;
        private EvteTo.CustomControls.LabelEx mNotify;
        private System.Windows.Forms.Label staticNotify;
        private System.Windows.Forms.Label staticRolling;
        private EvteTo.CustomControls.LabelEx mRolling;
        private TableLayoutPanel staticContentTableLayoutPanel;
        private TableLayoutPanel mLoadBalancingTitleTblLayout;
        /// <summary>
        /// Warning icon next to the load-balancing caption. Init shows or hides it, and clicking it
        /// opens the troubleshooting popup.
        /// </summary>
        private System.Windows.Forms.PictureBox mLoadBalancingToubleShPict;
        /// <summary>
        /// Created only by the two-argument constructor, so a control built with the default
        /// constructor has no hint on the icon.
        /// </summary>
        private ToolTip mToolTip;
        /// <summary>
        /// Shared state between Init, which creates and fills it, and the click handler, which
        /// reads it. It stays null until Init gets past its policy check.
        /// </summary>
        private LoadBalancingValidationResult mLoadBalancingValidationResult;
        /// <summary>
        /// Switch-side fallback for each policy setting. It also supplies the physical NICs used to
        /// work out the unused adapters.
        /// </summary>
        private VirtualSwitch mVSwitch;

        /// <summary>
        /// Write-only. It only changes the group box caption, so it can be set before or after
        /// Init.
        /// </summary>
        public string Title
        {
            // Needs InitializeComponent to have run, because the group box is created there.
            set { this.mTitleGroupBox.Text = value; }
        }
        /// <summary>
        /// Leaves the policy and switch null, so Init does nothing and no tooltip is attached.
        /// </summary>
        public PoliciesReadOnly()
        {
            // The tooltip is not created here, so mToolTip stays null for this constructor.
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run before the tooltip is attached, because the troubleshooting
        /// picture box is created there. The labels stay at their designer text until Init is
        /// called.
        /// </summary>
        public PoliciesReadOnly(NetworkPolicy policy, VirtualSwitch vSwitch)
        {
            // InitializeComponent never reads these fields, so assigning them before it runs has
            // no effect on layout. Their first reader is Init.
            this.mNetworkPolicy = policy;
            this.mVSwitch = vSwitch;
            InitializeComponent();

            // The hint text is a localized resource string attached to the warning icon. It stays
            // fixed, whatever Init later decides about the icon's visibility.
            mToolTip = new ToolTip();
            mToolTip.SetToolTip(this.mLoadBalancingToubleShPict, Resource.GetString("DVS.NicTeamingTroubleshooting.ButtonHint"));
        }

        /// <summary>
        /// Fills all value labels from the stored policy and switch. Each call builds a fresh
        /// validation result, and a label whose branch is skipped keeps whatever text it already
        /// had.
        /// </summary>
        public void Init()
        {
            try
            {
                // The null check on mNetworkPolicy short-circuits, so a control built without a
                // policy never reaches mVSwitch.
                if (mNetworkPolicy != null && mVSwitch.Spec.Policy != null)
                {
                    // Created only on this path. The click handler relies on it staying null when
                    // no policy was shown.
                    mLoadBalancingValidationResult = new LoadBalancingValidationResult();
                    
                    // Either view may be null. With both null, the three merged values stay null
                    // and all three labels show the no-data text.
                    NetworkPolicy.SecurityPolicy policyView = this.mNetworkPolicy.Security;
                    NetworkPolicy.SecurityPolicy vSwitchView = this.mVSwitch.Spec.Policy.Security;
                    
                    bool? promiscuousMode = null;
                    bool? macAddrChange = null;
                    bool? forgedTransmit = null;

                    // Security fields are merged one by one: a null port-group value falls back to
                    // the switch. When both are null the label shows the no-data text.
                    if (policyView != null)
                    {
                        // A field that is null on the port group still counts as unset. For
                        // example, port-group AllowPromiscuous null with switch AllowPromiscuous
                        // false gives false and shows Reject.
                        promiscuousMode = policyView.AllowPromiscuous;
                        macAddrChange = policyView.MacChanges;
                        forgedTransmit = policyView.ForgedTransmits;
                    }
                    if (vSwitchView != null)
                    {
                        if (!promiscuousMode.HasValue)
                        {
                            promiscuousMode = vSwitchView.AllowPromiscuous;
                        }
                        if (!macAddrChange.HasValue)
                        {
                            macAddrChange = vSwitchView.MacChanges;
                        }
                        if (!forgedTransmit.HasValue)
                        {
                            forgedTransmit = vSwitchView.ForgedTransmits;
                        }
                    }

                    if (promiscuousMode.HasValue)
                    {
                        // A true value shows the Accept string and a false value shows the Reject
                        // string. The MAC change and forged transmit labels below follow the same
                        // mapping.
                        this.mPromiscuousMode.Text = (promiscuousMode.Value == true) ? Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Accept") : Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Reject");
                    }
                    else
                    {
                        this.mPromiscuousMode.Text = Resource.GetString("vpxClient.NoData");
                    }
                    if (macAddrChange.HasValue)
                    {
                        this.mMACAddressChanges.Text = (macAddrChange.Value == true) ? Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Accept") : Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Reject");
                    }
                    else
                    {
                        this.mMACAddressChanges.Text = Resource.GetString("vpxClient.NoData");
                    }
                    if (forgedTransmit.HasValue)
                    {
                        this.mForgedTransmits.Text = (forgedTransmit.Value == true) ? Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Accept") : Resource.GetString("EthernetVSwitches.PoliciesReadOnly.Reject");
                    }
                    else
                    {
                        this.mForgedTransmits.Text = Resource.GetString("vpxClient.NoData");
                    }

                    // For example, a port group with an empty shaping policy and a switch whose
                    // average bandwidth is set takes all three shaping values from the switch,
                    // even if the port group had a peak value.
                    NetworkPolicy.TrafficShapingPolicy policyview;
                    // Unlike security, traffic shaping is taken as a whole object. If the
                    // port-group shaping policy is null or empty, every shaping field comes from
                    // the switch, with no per-field mix.
                    if (Helper.IsNullOrEmptyDO(mNetworkPolicy.ShapingPolicy))
                    {
                        // This may also be null, which leads to the skipped branch below.
                        policyview = mVSwitch.Spec.Policy.ShapingPolicy;
                    }
                    else
                    {
                        policyview = mNetworkPolicy.ShapingPolicy;
                    }
                    // With no shaping policy from either source, the three bandwidth labels keep
                    // their designer text.
                    if (policyview != null)
                    {
                        // A null Enabled counts as enabled; only an explicit false hides the
                        // value.
                        if (policyview.AverageBandwidth != null && policyview.Enabled != false)
                        {
                            // The value is converted from bits per second by
                            // Util.ConvertBpsToKbps, and the result is placed into the localized
                            // Kbps format string.
                            this.mAverage.Text = String.Format(
                                                                  Resource.GetString("EthernetVSwitches.PoliciesReadOnly." +
                                                                                     "Kbps"),
                                                                  Util.ConvertBpsToKbps(
                                                                      policyview.AverageBandwidth.Value).ToString());
                        }
                        else
                        {
                            this.mAverage.Text = Resource.GetString("vpxClient.NoData");
                        }
                        // Peak follows the same rules as average: a missing value or an explicit
                        // false Enabled shows the no-data text.
                        if (policyview.PeakBandwidth != null && policyview.Enabled != false)
                        {
                            this.mPeak.Text = String.Format(
                                                               Resource.GetString(
                                                                   "EthernetVSwitches.PoliciesReadOnly." +
                                                                   "Kbps"),
                                                               Util.ConvertBpsToKbps(
                                                                   policyview.PeakBandwidth.Value).ToString());
                        }
                        else
                        {
                            this.mPeak.Text = Resource.GetString("vpxClient.NoData");
                        }
                        if (policyview.BurstSize != null && policyview.Enabled != false)
                        {
                            // Burst size is given in bytes and is converted by
                            // Util.ConvertBytestoKB before it is formatted with the KB string.
                            this.mBurst.Text = String.Format(
                                                                Resource.GetString(
                                                                    "EthernetVSwitches.PoliciesReadOnly." +
                                                                    "KB"),
                                                                Util.ConvertBytestoKB(
                                                                    policyview.BurstSize.Value).ToString());
                        }
                        else
                        {
                            this.mBurst.Text = Resource.GetString("vpxClient.NoData");
                        }
                    }

                    NetworkPolicy.NicTeamingPolicy nicTeamingPolicyView = mNetworkPolicy.NicTeaming;
                    NetworkPolicy.NicTeamingPolicy nicTeamingPolicyVSwitchView = mVSwitch.Spec.Policy.NicTeaming;
                    // When neither side has a teaming policy, the load-balancing, notify, rolling
                    // and failure-detection labels keep their designer text, and no validation
                    // flag is set in this block.
                    if (nicTeamingPolicyView != null || nicTeamingPolicyVSwitchView != null)
                    {
                        string policy = null;
                        bool? notifySwitches = null;
                        bool? rollingOrder = null;
                        bool? networkFailureDetection = null;

                        // Teaming fields follow the same rule as security: port-group first, then
                        // the switch for whatever is still unset.
                        if (nicTeamingPolicyView != null)
                        {
                            // A null policy string means unset, so the switch fills it in below. A
                            // non-null string of any value, even an unknown one, blocks the
                            // fallback.
                            policy = nicTeamingPolicyView.Policy;
                            notifySwitches = nicTeamingPolicyView.NotifySwitches;
                            rollingOrder = nicTeamingPolicyView.RollingOrder;
                            if (nicTeamingPolicyView.FailureCriteria != null)
                            {
                                networkFailureDetection = nicTeamingPolicyView.FailureCriteria.CheckBeacon;
                            }
                        }
                        if (nicTeamingPolicyVSwitchView != null)
                        {
                            if (policy == null)
                            {
                                policy = nicTeamingPolicyVSwitchView.Policy;
                            }
                            if (!notifySwitches.HasValue)
                            {
                                notifySwitches = nicTeamingPolicyVSwitchView.NotifySwitches;
                            }
                            if (!rollingOrder.HasValue)
                            {
                                rollingOrder = nicTeamingPolicyVSwitchView.RollingOrder;
                            }
                            // FailureCriteria may exist on either side with CheckBeacon still
                            // null, and then detection stays unknown.
                            if (!networkFailureDetection.HasValue && nicTeamingPolicyVSwitchView.FailureCriteria != null)
                            {
                                networkFailureDetection = nicTeamingPolicyVSwitchView.FailureCriteria.CheckBeacon;
                            }
                        }

                        if (policy != null)
                        {
                            // An unrecognised policy string matches no case and leaves the label
                            // at its designer text, not the no-data text.
                            switch (policy)
                            {
                                case "loadbalance_ip":
                                    this.mLoadBalancing.Text = Resource.GetString(
                                        "EthernetVSwitches.PortGroupPopup.IPHash");
                                    // Only IP hash turns the validation on. This flag must be set
                                    // before the beacon and standby checks below, because both of
                                    // them read it.
                                    mLoadBalancingValidationResult.IsLoadBalancingEnabled = true;
                                    break;
                                case "loadbalance_srcmac":
                                    this.mLoadBalancing.Text = Resource.GetString("EthernetVSwitches.PortGroupPopup.MACAddressHash");
                                    break;
                                case "loadbalance_srcid":
                                    this.mLoadBalancing.Text = Resource.GetString("EthernetVSwitches.PortGroupPopup.PortID");
                                    break;
                                case "failover_explicit":
                                    this.mLoadBalancing.Text = Resource.GetString("EthernetVSwitches.PortGroupPopup.FailOverOnly");
                                    break;
                            }
                        }
                        else
                        {
                            this.mLoadBalancing.Text = Resource.GetString("vpxClient.NoData");
                        }
                        if (notifySwitches.HasValue)
                        {
                            // The notify answer is shown with the Yes and No table strings: true
                            // shows Yes and false shows No.
                            mNotify.Text = (notifySwitches.Value == true) ? Resource.GetString("BWz.Tables.CompliantYes")
                                                                  : Resource.GetString("BWz.Tables.CompliantNo");
                        }
                        else
                        {
                            mNotify.Text = Resource.GetString("vpxClient.NoData");
                        }
                        // The displayed answer is the inverse of RollingOrder: true shows "No" and
                        // false shows "Yes".
                        if (rollingOrder.HasValue)
                        {
                            mRolling.Text = (rollingOrder.Value == true) ? Resource.GetString("BWz.Tables.CompliantNo")
                                                                 : Resource.GetString("BWz.Tables.CompliantYes");
                        }
                        else
                        {
                            mRolling.Text = Resource.GetString("vpxClient.NoData");
                        }
                        if (networkFailureDetection.HasValue)
                        {
                            // True means beacon probing and false means link status only. Only a
                            // known value reaches the warning flag below.
                            mNetworkFailureDetection.Text = (networkFailureDetection.Value == true)
                                                                ? Resource.GetString(
                                                                      "EthernetVSwitches.FormEditVSwitch." +
                                                                      "BeaconProbingItem")
                                                                : Resource.GetString(
                                                                      "EthernetVSwitches.FormEditVSwitch." +
                                                                      "LinkStatusOnly");

                            // Warns only when IP hash is combined with beacon probing.
                            // Link-status-only detection or any other policy leaves it false.
                            mLoadBalancingValidationResult.ShowIpHashBeaconProbingWarning = mLoadBalancingValidationResult.IsLoadBalancingEnabled
                                                                && networkFailureDetection.Value;
                        }
                        else
                        {
                            mNetworkFailureDetection.Text = Resource.GetString("vpxClient.NoData");
                        }
                        
                    }

                    // Unused adapters are every physical NIC on the switch minus those named
                    // active or standby. For example, NICs nic0, nic1 and nic2 with active nic0
                    // and standby nic1 leave nic2 unused.
                    ArrayList unUsedNics = new ArrayList();

                    // Each physical NIC's Device name seeds the unused list, in the switch's own
                    // order. That order is kept in the unused-adapters label.
                    foreach (var item in mVSwitch.Pnic)
                    {
                        PhysicalNic nic = (PhysicalNic)item;
                        unUsedNics.Add(nic.Device);
                    }

                    // Defaults for when neither side has a NIC order. ParseAdapters overwrites
                    // them when an order is found.
                    mActiveAdapters.Text = Resource.GetString("EthernetVSwitches.Util.NoneAdapters");
                    // All three adapter labels are reset here, so a second Init call does not
                    // leave stale adapter names behind.
                    mStandbyAdapters.Text = Resource.GetString("EthernetVSwitches.Util.NoneAdapters");
                    mUnusedAdapters.Text = Resource.GetString("EthernetVSwitches.Util.NoneAdapters");

                    // The NIC order is taken whole from the port group's teaming if it has one,
                    // otherwise from the switch. Active and standby lists are never mixed across
                    // the two.
                    NetworkPolicy.NicOrderPolicy nicOrderPolicyView = null;
                    if (mNetworkPolicy.NicTeaming != null)
                    {
                        nicOrderPolicyView = mNetworkPolicy.NicTeaming.NicOrder;
                    }
                    if (nicOrderPolicyView == null)
                    {
                        if (mVSwitch.Spec.Policy.NicTeaming != null)
                        {
                            nicOrderPolicyView = mVSwitch.Spec.Policy.NicTeaming.NicOrder;
                        }
                    }
                    if (nicOrderPolicyView != null)
                    {
                        // These lists come from one NicOrder object, either the port group's or
                        // the switch's.
                        StringArray activeNicView = nicOrderPolicyView.ActiveNic;
                        StringArray standbyNicView = nicOrderPolicyView.StandbyNic;

                        // ParseAdapters joins the names in list order. An empty list shows the
                        // none text instead of a blank label.
                        mActiveAdapters.Text = ParseAdapters(activeNicView);
                        mStandbyAdapters.Text = ParseAdapters(standbyNicView);

                        // Any standby NIC under IP hash raises the standby warning. When there is
                        // no standby list, the flag keeps its default.
                        if (standbyNicView != null)
                        {
                            // For example, IP hash with standby nic1 sets the flag. IP hash with
                            // an empty standby list, or any other policy, clears it.
                            mLoadBalancingValidationResult.ShowIpHashStandbyUplinkWarning = mLoadBalancingValidationResult.IsLoadBalancingEnabled
                                                                                         && standbyNicView.Count > 0;
                        }

                        // Removal runs after the standby check and after both labels are set, so
                        // it does not affect what the active and standby labels show.
                        foreach (var item in activeNicView)
                        {
                            String nic = (String)item;
                            // ArrayList.Remove drops only the first match and ignores names that
                            // are not physical NICs of this switch.
                            unUsedNics.Remove(nic);
                        }
                        // A NIC named in both lists is removed once for each list it appears in.
                        foreach (var item in standbyNicView)
                        {
                            String nic = (String)item;
                            unUsedNics.Remove(nic);
                        }
                    }

                    // The remaining names are copied into a StringArray because ParseAdapters
                    // takes that type. For example, unused nic2 alone gives "nic2", and an empty
                    // list gives the none text.
                    StringArray unUsedNicsView = new StringArray();

                    for (int i = 0; i < unUsedNics.Count; i++)
                    {
                        unUsedNicsView.Append((string)unUsedNics[i]);
                    }
                    this.mUnusedAdapters.Text = ParseAdapters(unUsedNicsView);

                    // The warning icon appears only for IP hash with a failed validation. In every
                    // other case it is hidden, so the popup cannot be reached by sight.
                    if (mLoadBalancingValidationResult.IsLoadBalancingEnabled && !mLoadBalancingValidationResult.ValidationPassed )
                    {
                        // The image is set each time the icon is shown, not in the designer.
                        mLoadBalancingToubleShPict.Image = Resource.GetImage("icons/warning");
                        mLoadBalancingToubleShPict.Visible = true;
                    }
                    else
                    {
                        mLoadBalancingToubleShPict.Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends Init and is shown in a dialog. Labels set before the failure
                // keep their new text, and the rest keep their earlier text.
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Joins adapter names with ", " and returns the none text for an empty array. For example,
        /// ["nic0", "nic1"] gives "nic0, nic1".
        /// </summary>
        private string ParseAdapters(StringArray nics)
        {
            if (nics.Count == 0)
            {
                return Resource.GetString("EthernetVSwitches.Util.NoneAdapters");
            }

            // Starts as null. In C#, adding a string to null gives that string, so the first name
            // needs no special case. A separator goes only between names, so ["nic0"] gives "nic0"
            // with no trailing comma.
            string activeAdaptersTxt = null;
            for (int i = 0; i < nics.Count; i++)
            {
                activeAdaptersTxt += nics[i];
                if (i < nics.Count - 1)
                {
                    activeAdaptersTxt += ", ";
                }
            }
            return activeAdaptersTxt;
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base UserControl
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a grid with captions in column 0 and values in column 1, rows 0 to 15. The
        /// section headings in rows 0 and 4 span both columns. Row 9 column 0 holds a nested table
        /// with the load-balancing caption and the warning icon, and the icon's click handler is
        /// wired up here. Localized text and layout come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PoliciesReadOnly));
            this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
            this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.staticSecurity = new System.Windows.Forms.Label();
            this.mUnusedAdapters = new EvteTo.CustomControls.LabelEx();
            this.mRolling = new EvteTo.CustomControls.LabelEx();
            this.staticUnusedAdapters = new System.Windows.Forms.Label();
            this.mStandbyAdapters = new EvteTo.CustomControls.LabelEx();
            this.staticPromiscuousMode = new System.Windows.Forms.Label();
            this.mActiveAdapters = new EvteTo.CustomControls.LabelEx();
            this.staticStandbyAdapters = new System.Windows.Forms.Label();
            this.staticRolling = new System.Windows.Forms.Label();
            this.mPromiscuousMode = new System.Windows.Forms.Label();
            this.mNotify = new EvteTo.CustomControls.LabelEx();
            this.staticActiveAdapters = new System.Windows.Forms.Label();
            this.staticMACAddressChanges = new System.Windows.Forms.Label();
            this.staticNotify = new System.Windows.Forms.Label();
            this.mMACAddressChanges = new System.Windows.Forms.Label();
            this.staticForgedTransmits = new System.Windows.Forms.Label();
            this.mForgedTransmits = new System.Windows.Forms.Label();
            this.staticTraffic = new System.Windows.Forms.Label();
            this.staticAverage = new System.Windows.Forms.Label();
            this.mNetworkFailureDetection = new System.Windows.Forms.Label();
            this.mAverage = new System.Windows.Forms.Label();
            this.mLoadBalancing = new System.Windows.Forms.Label();
            this.staticPeak = new System.Windows.Forms.Label();
            this.staticNFD = new System.Windows.Forms.Label();
            this.mBurst = new System.Windows.Forms.Label();
            this.mPeak = new System.Windows.Forms.Label();
            this.staticBurst = new System.Windows.Forms.Label();
            this.staticLoadBalancing = new System.Windows.Forms.Label();
            this.staticFailover = new System.Windows.Forms.Label();
            this.mLoadBalancingTitleTblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mLoadBalancingToubleShPict = new System.Windows.Forms.PictureBox();
            this.mTitleGroupBox.SuspendLayout();
            this.staticContentTableLayoutPanel.SuspendLayout();
            this.mLoadBalancingTitleTblLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLoadBalancingToubleShPict)).BeginInit();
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
            this.staticContentTableLayoutPanel.Controls.Add(this.staticFailover, 0, 8);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticSecurity, 0, 0);
            this.staticContentTableLayoutPanel.Controls.Add(this.mUnusedAdapters, 1, 15);
            this.staticContentTableLayoutPanel.Controls.Add(this.mRolling, 1, 12);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticUnusedAdapters, 0, 15);
            this.staticContentTableLayoutPanel.Controls.Add(this.mStandbyAdapters, 1, 14);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticPromiscuousMode, 0, 1);
            this.staticContentTableLayoutPanel.Controls.Add(this.mActiveAdapters, 1, 13);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticStandbyAdapters, 0, 14);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticRolling, 0, 12);
            this.staticContentTableLayoutPanel.Controls.Add(this.mPromiscuousMode, 1, 1);
            this.staticContentTableLayoutPanel.Controls.Add(this.mNotify, 1, 11);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticActiveAdapters, 0, 13);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticMACAddressChanges, 0, 2);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticNotify, 0, 11);
            this.staticContentTableLayoutPanel.Controls.Add(this.mMACAddressChanges, 1, 2);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticForgedTransmits, 0, 3);
            this.staticContentTableLayoutPanel.Controls.Add(this.mForgedTransmits, 1, 3);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticTraffic, 0, 4);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticAverage, 0, 5);
            this.staticContentTableLayoutPanel.Controls.Add(this.mNetworkFailureDetection, 1, 10);
            this.staticContentTableLayoutPanel.Controls.Add(this.mAverage, 1, 5);
            this.staticContentTableLayoutPanel.Controls.Add(this.mLoadBalancing, 1, 9);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticPeak, 0, 6);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticNFD, 0, 10);
            this.staticContentTableLayoutPanel.Controls.Add(this.mBurst, 1, 7);
            this.staticContentTableLayoutPanel.Controls.Add(this.mPeak, 1, 6);
            this.staticContentTableLayoutPanel.Controls.Add(this.staticBurst, 0, 7);
            this.staticContentTableLayoutPanel.Controls.Add(this.mLoadBalancingTitleTblLayout, 0, 9);
            this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
            // 
            // staticSecurity
            // 
            resources.ApplyResources(this.staticSecurity, "staticSecurity");
            this.staticContentTableLayoutPanel.SetColumnSpan(this.staticSecurity, 2);
            this.staticSecurity.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticSecurity.Name = "staticSecurity";
            // 
            // mUnusedAdapters
            // 
            this.mUnusedAdapters.AntiAliasedText = false;
            resources.ApplyResources(this.mUnusedAdapters, "mUnusedAdapters");
            this.mUnusedAdapters.Name = "mUnusedAdapters";
            // 
            // mRolling
            // 
            this.mRolling.AntiAliasedText = false;
            resources.ApplyResources(this.mRolling, "mRolling");
            this.mRolling.Name = "mRolling";
            // 
            // staticUnusedAdapters
            // 
            resources.ApplyResources(this.staticUnusedAdapters, "staticUnusedAdapters");
            this.staticUnusedAdapters.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticUnusedAdapters.Name = "staticUnusedAdapters";
            // 
            // mStandbyAdapters
            // 
            this.mStandbyAdapters.AntiAliasedText = false;
            resources.ApplyResources(this.mStandbyAdapters, "mStandbyAdapters");
            this.mStandbyAdapters.Name = "mStandbyAdapters";
            // 
            // staticPromiscuousMode
            // 
            resources.ApplyResources(this.staticPromiscuousMode, "staticPromiscuousMode");
            this.staticPromiscuousMode.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticPromiscuousMode.Name = "staticPromiscuousMode";
            // 
            // mActiveAdapters
            // 
            this.mActiveAdapters.AntiAliasedText = false;
            resources.ApplyResources(this.mActiveAdapters, "mActiveAdapters");
            this.mActiveAdapters.Name = "mActiveAdapters";
            // 
            // staticStandbyAdapters
            // 
            resources.ApplyResources(this.staticStandbyAdapters, "staticStandbyAdapters");
            this.staticStandbyAdapters.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticStandbyAdapters.Name = "staticStandbyAdapters";
            // 
            // staticRolling
            // 
            resources.ApplyResources(this.staticRolling, "staticRolling");
            this.staticRolling.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticRolling.Name = "staticRolling";
            // 
            // mPromiscuousMode
            // 
            resources.ApplyResources(this.mPromiscuousMode, "mPromiscuousMode");
            this.mPromiscuousMode.Name = "mPromiscuousMode";
            // 
            // mNotify
            // 
            this.mNotify.AntiAliasedText = false;
            resources.ApplyResources(this.mNotify, "mNotify");
            this.mNotify.Name = "mNotify";
            // 
            // staticActiveAdapters
            // 
            resources.ApplyResources(this.staticActiveAdapters, "staticActiveAdapters");
            this.staticActiveAdapters.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticActiveAdapters.Name = "staticActiveAdapters";
            // 
            // staticMACAddressChanges
            // 
            resources.ApplyResources(this.staticMACAddressChanges, "staticMACAddressChanges");
            this.staticMACAddressChanges.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticMACAddressChanges.Name = "staticMACAddressChanges";
            // 
            // staticNotify
            // 
            resources.ApplyResources(this.staticNotify, "staticNotify");
            this.staticNotify.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticNotify.Name = "staticNotify";
            // 
            // mMACAddressChanges
            // 
            resources.ApplyResources(this.mMACAddressChanges, "mMACAddressChanges");
            this.mMACAddressChanges.Name = "mMACAddressChanges";
            // 
            // staticForgedTransmits
            // 
            resources.ApplyResources(this.staticForgedTransmits, "staticForgedTransmits");
            this.staticForgedTransmits.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticForgedTransmits.Name = "staticForgedTransmits";
            // 
            // mForgedTransmits
            // 
            resources.ApplyResources(this.mForgedTransmits, "mForgedTransmits");
            this.mForgedTransmits.Name = "mForgedTransmits";
            // 
            // staticTraffic
            // 
            resources.ApplyResources(this.staticTraffic, "staticTraffic");
            this.staticContentTableLayoutPanel.SetColumnSpan(this.staticTraffic, 2);
            this.staticTraffic.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticTraffic.Name = "staticTraffic";
            // 
            // staticAverage
            // 
            resources.ApplyResources(this.staticAverage, "staticAverage");
            this.staticAverage.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticAverage.Name = "staticAverage";
            // 
            // mNetworkFailureDetection
            // 
            resources.ApplyResources(this.mNetworkFailureDetection, "mNetworkFailureDetection");
            this.mNetworkFailureDetection.Name = "mNetworkFailureDetection";
            // 
            // mAverage
            // 
            resources.ApplyResources(this.mAverage, "mAverage");
            this.mAverage.Name = "mAverage";
            // 
            // mLoadBalancing
            // 
            resources.ApplyResources(this.mLoadBalancing, "mLoadBalancing");
            this.mLoadBalancing.Name = "mLoadBalancing";
            // 
            // staticPeak
            // 
            resources.ApplyResources(this.staticPeak, "staticPeak");
            this.staticPeak.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticPeak.Name = "staticPeak";
            // 
            // staticNFD
            // 
            resources.ApplyResources(this.staticNFD, "staticNFD");
            this.staticNFD.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticNFD.Name = "staticNFD";
            // 
            // mBurst
            // 
            resources.ApplyResources(this.mBurst, "mBurst");
            this.mBurst.Name = "mBurst";
            // 
            // mPeak
            // 
            resources.ApplyResources(this.mPeak, "mPeak");
            this.mPeak.Name = "mPeak";
            // 
            // staticBurst
            // 
            resources.ApplyResources(this.staticBurst, "staticBurst");
            this.staticBurst.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticBurst.Name = "staticBurst";
            // 
            // staticLoadBalancing
            // 
            resources.ApplyResources(this.staticLoadBalancing, "staticLoadBalancing");
            this.staticLoadBalancing.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticLoadBalancing.Name = "staticLoadBalancing";
            // 
            // staticFailover
            // 
            resources.ApplyResources(this.staticFailover, "staticFailover");
            this.staticFailover.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticFailover.Name = "staticFailover";
            // 
            // mLoadBalancingTitleTblLayout
            // 
            resources.ApplyResources(this.mLoadBalancingTitleTblLayout, "mLoadBalancingTitleTblLayout");
            this.mLoadBalancingTitleTblLayout.Controls.Add(this.mLoadBalancingToubleShPict, 1, 0);
            this.mLoadBalancingTitleTblLayout.Controls.Add(this.staticLoadBalancing, 0, 0);
            this.mLoadBalancingTitleTblLayout.Name = "mLoadBalancingTitleTblLayout";
            // 
            // mLoadBalancingToubleShPict
            // 
            this.mLoadBalancingToubleShPict.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mLoadBalancingToubleShPict, "mLoadBalancingToubleShPict");
            this.mLoadBalancingToubleShPict.Name = "mLoadBalancingToubleShPict";
            this.mLoadBalancingToubleShPict.TabStop = false;
            this.mLoadBalancingToubleShPict.Click += new System.EventHandler(this.mLoadBalancingToubleShPict_Click);
            // 
            // PoliciesReadOnly
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mTitleGroupBox);
            this.Name = "PoliciesReadOnly";
            this.mTitleGroupBox.ResumeLayout(false);
            this.mTitleGroupBox.PerformLayout();
            this.staticContentTableLayoutPanel.ResumeLayout(false);
            this.staticContentTableLayoutPanel.PerformLayout();
            this.mLoadBalancingTitleTblLayout.ResumeLayout(false);
            this.mLoadBalancingTitleTblLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLoadBalancingToubleShPict)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Opens the troubleshooting popup only after Init has built a validation result. Before
        /// that, or when no policy was available, the click does nothing.
        /// </summary>
        private void mLoadBalancingToubleShPict_Click(object sender, EventArgs e)
        {
            if (mLoadBalancingValidationResult != null)
            {
                // The popup gets the icon as its anchor control and the result that Init filled.
                // Show is modeless, so each click opens a new popup window.
                FormPopupNicTeamingTroubleshooting form = new FormPopupNicTeamingTroubleshooting(this.mLoadBalancingToubleShPict, mLoadBalancingValidationResult);
                form.Show();
            }
        }
    }
}
