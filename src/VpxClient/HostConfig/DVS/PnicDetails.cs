/*
 * A WinForms user control that shows the details of one physical network adapter in a two-column
 * table. The details are PCI vendor and location, driver, link state, configured and actual speed,
 * network hints, passthrough status, resource-pool scheduling, CDP or LLDP neighbour identity and
 * iSCSI port binding. Callers first pass host-wide data to InitGeneralData, then call InitPnicData
 * for each adapter to show; the PhysicalNic overload builds the display record and chooses a
 * read-only speed label or an editable speed combo. The iSCSI binding arrives asynchronously
 * through a status cache, and its completion event is matched against the adapter currently shown.
 * In edit mode a chosen speed is written into a caller-supplied dictionary keyed by device name,
 * which also seeds the combo's selection when the adapter is shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;
using Vmomi;
using Vmomi.Host;
using VpxClient.NetworkPassthrough;
using VpxClient.DVS.ResourceManagement;

namespace VpxClient.HostConfig.DVS
{
    /// <summary>
    /// Holds the adapter being shown in mPnicInfo; a null adapter blanks the value labels and
    /// disables the whole control.
    /// </summary>
    public class PnicDetails : UserControl
    {
        /// <summary>
        /// Status cache from IscsiStatusCache.InstanceOf; the constructor subscribes to its
        /// completion event, and InitGeneralData clears it so each new host data set triggers fresh
        /// queries.
        /// </summary>
        private readonly IscsiStatusCache mPnicIscsiStatusCache = IscsiStatusCache.InstanceOf(typeof(PnicStatusCache));
        /// <summary>
        /// Starts true and is changed only by SetIscsiStatusVisibility; when false, QueryPnicStatus
        /// returns the NULL adapter and InitPnicData starts no iSCSI query.
        /// </summary>
        private bool mIscsiStatusVisible = true;

        private HostSystem mHost;
        private NetworkInfo mNetworkInfo;
        private NetCapabilities mCapabilities;
        private Dictionary<string, PciDevice> mPciDeviceMap;
        private AdapterListItemTag mPnicInfo;
        /// <summary>
        /// Write-only; InitializeSpeedCombo reads it to preselect a speed and the combo handler
        /// writes into it, so it must be assigned before edit mode is used.
        /// </summary>
        public Dictionary<string, PhysicalNic.LinkSpeedDuplex> PnicToLinkSpeedMap { set { mPnicToLinkSpeedMap = value; } }
        private Dictionary<string, PhysicalNic.LinkSpeedDuplex> mPnicToLinkSpeedMap;

        /// <summary>
        /// Created in the constructor rather than in the designer container, so Dispose releases it
        /// separately.
        /// </summary>
        private ToolTip mToolTip;

        private IContainer components;
        private GroupBox mAdapterDetailsGroupBox;
        private Panel mScrollablePanel;
        private TableLayoutPanel mDetailsTableLayoutPanel;
        private Label staticGeneral;
        private Label staticVendor;
        private Label mAdapterDetails;
        private Label staticLocation;
        private Label mAdapterLocation;
        private Label staticDriver;
        private Label staticStatus;
        private Label staticNetworks;
        private Label mAdapterDriver;
        private Label mActualSpeed;
        private Label staticLinkStatus;
        private Label staticActualSpeed;
        private Label mLinkStatus;
        private Label staticConfiguredSpeed;
        private Panel mConfiguredSpeedPanel;
        private Label mConfigureSpeed;
        private ComboBox mComboConfigureSpeed;
        private NetworkHintsControl mNetworkHintsControl;
        private Label staticNPT;
        private FlowLayoutPanel mNPTPanel;
        private Label mNPT;
        private PictureBox mNPTInfoPictureBox;
        private Label staticNRM;
        private Label staticCDP;
        private FlowLayoutPanel mNRMPanel;
        private Label mNRM;
        private PictureBox mNRMPictureBox;
        private Label mDeviceId;
        private Label staticDeviceId;
        private Label mPortId;
        private Label staticPortId;
        private Label staticiSCSI;
        private Label miSCSIPortBinding;
        private FlowLayoutPanel miSCSILabelsPanel;
        private LoadingLabel miSCSIStatusLoading;

        /// <summary>
        /// Call for requesting iSCSI status query for a specific pNIC. The query is cached.
        /// </summary>
        public IscsiStatusAdapter QueryPnicStatus(HostSystem host, string pnicDevice)
        {
            // sanity check that we are not if not visible or disposed
            if (IsDisposed || !mIscsiStatusVisible)
            {
                // Returns the IscsiStatusAdapter.NULL object instead of null, so callers can use
                // the result without a null check.
                return IscsiStatusAdapter.NULL;
            }
            // Synchronous counterpart to the QueryStatusAsync call made by InitPnicData, going
            // through the same cache.
            return mPnicIscsiStatusCache.QueryStatusSync(host, pnicDevice);
        }

        public PnicDetails()
        {
            this.InitializeComponent();
            // Empty map so InitPnicData's ContainsKey lookup has a dictionary before
            // InitGeneralData supplies the real one.
            this.mPciDeviceMap = new Dictionary<string, PciDevice>();
            this.mNetworkHintsControl.ClearHints();
            this.mNPTInfoPictureBox.BackgroundImage = VpxClient.NetworkPassthrough.Util.GetImage(VpxClient.NetworkPassthrough.Util.Images.Info);

            // Hide the NPT related information if Native Passthrough is not supported.
            if (VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() == false)
            {
                this.staticNPT.Visible = false;
                this.mNPTPanel.Visible = false;
            }

            // hide resource management
            staticNRM.Visible = false;
            // The resource-management row stays hidden until an adapter reports a non-null
            // ResourcePoolSchedulerAllowed value.
            mNRMPanel.Visible = false;
            mNRMPictureBox.Image = Resource.GetImage(@"icons/info");
            // The info icon is shown only when scheduling is not allowed; clicking it opens the
            // disallow-reasons popup.
            mNRMPictureBox.Visible = false;

            mToolTip = new ToolTip();
            mToolTip.SetToolTip(mNRMPictureBox, Resource.GetString("HostConfig.DVS.PnicDetails.ResourceManagement.TroubleshootingTooltip"));

            // register for iSCSI callbacks
            mPnicIscsiStatusCache.OnQueryStatusComplete += new IscsiStatusCache.QueryStatusComplete(mIscsiStatusCache_OnQueryPnicStatusComplete);
        }

        /// <summary>
        /// Called to init the data that is common for all physical network interfaces.
        /// </summary>
        /// <param name="networkInfo"></param>
        /// <param name="capabilities"></param>
        /// <param name="pciDeviceMap"></param>
        public void InitGeneralData(HostSystem host, NetworkInfo networkInfo, NetCapabilities capabilities, Dictionary<string, PciDevice> pciDeviceMap)
        {
            // Must run before InitPnicData: mHost is passed to the iSCSI query and to the
            // passthrough popup, and the network info and capabilities decide the network address
            // type used for the hints.
            this.mHost = host;
            this.mNetworkInfo = networkInfo;
            this.mCapabilities = capabilities;
            this.mPciDeviceMap = pciDeviceMap;

            // clear the client side caches so new updates will be picked up by the client
            mPnicIscsiStatusCache.Clear();

            // determine visibility of the iSCSI status area
            SetIscsiStatusVisibility(IscsiManagerAdapter.HasIscsiManager(host));
        }

        /// <summary>
        /// Callback for IscsiStatusCache.QueryPnicStatusAsync
        /// Called when status for the given pnic device has been queried and cached.
        /// </summary>
        private void mIscsiStatusCache_OnQueryPnicStatusComplete(object sender, IscsiStatusCache.IscsiStatusEventArgs args)
        {
            // sanity checks
            if (IsDisposed || mPnicInfo == null || mPnicInfo.mNic == null || String.IsNullOrEmpty(mPnicInfo.mNic.Device) || mPnicInfo.mNic.Device != args.Device)
            {
                // Drops events that arrive after disposal or that belong to a different device.
                // For example, if adapter a is selected and then adapter b before a's answer
                // arrives, a's event is ignored and the loading indicator stays until b's event.
                return;
            }

            // disable iSCSI status animation
            SetIscsiStatusLoading(false);

            // set the final state by querying the cache
            if (args.Status.IsBound)
            {
                // Only the bound flag of the returned status is shown, as an enabled or disabled
                // text.
                this.miSCSIPortBinding.Text = Resource.GetString("HostConfig.DVS.PnicDetails.iSCSI.Enabled");
            }
            else
            {
                this.miSCSIPortBinding.Text = Resource.GetString("HostConfig.DVS.PnicDetails.iSCSI.Disabled");
            }
        }

        /// <summary>
        /// Call to display details of the passed pnic.
        /// </summary>
        /// <param name="pNicInfo"></param>
        public void InitPnicData(AdapterListItemTag pNicInfo)
        {
            // Localized placeholder for values that cannot be resolved for this adapter.
            string NODATA = Resource.GetString("vpxClient.NoData");

            this.mPnicInfo = pNicInfo;
            if (this.mPnicInfo != null)
            {
                // query for iSCSI status for the pnic
                if (mIscsiStatusVisible)
                {
                    // The query starts before the labels are filled; the loading indicator
                    // replaces the binding label until the completion handler runs.
                    mPnicIscsiStatusCache.QueryStatusAsync(mHost, pNicInfo.mNic.Device);
                    SetIscsiStatusLoading(true);
                }

                // The PCI map is keyed by the adapter's Pci address; without an entry, both vendor
                // and location show the placeholder.
                if (mPciDeviceMap.ContainsKey(pNicInfo.mNic.Pci))
                {
                    PciDevice pciDevice = mPciDeviceMap[pNicInfo.mNic.Pci];
                    this.mAdapterDetails.Text = pciDevice.VendorName + " " + pciDevice.DeviceName;
                    // Location is the literal "PCI " followed by the device Id.
                    this.mAdapterLocation.Text = "PCI " + pciDevice.Id;
                }
                else
                {
                    this.mAdapterDetails.Text = NODATA;
                    this.mAdapterLocation.Text = NODATA;
                }
                this.mAdapterDriver.Text = pNicInfo.mNic.Driver;

                if (pNicInfo.mNic.LinkSpeed == null)
                {
                    // A null LinkSpeed is treated as link down.
                    this.mLinkStatus.Text = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.DisConnected");
                }
                else
                {
                    this.mLinkStatus.Text = Resource.GetString("VMConfig.HPRemovableDevice.Connected");
                }
                // Combo visibility is set by the PhysicalNic overload from its isEdit flag; a
                // direct call with a tag keeps whichever mode was set last.
                if (mComboConfigureSpeed.Visible)
                {
                    this.InitializeSpeedCombo(pNicInfo.mNic);
                }
                else
                {
                    this.mConfigureSpeed.Text = pNicInfo.mConfiguredSpeed;
                }

                this.mActualSpeed.Text = pNicInfo.mActualSpeed;
                // Uses the host-wide network info and capabilities stored by InitGeneralData.
                VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType networkAddressType = VpxClient.HostConfig.EthernetVSwitches.Util.GetNetworkAddressType(this.mNetworkInfo, this.mCapabilities);
                this.mNetworkHintsControl.SetNetworkHints(pNicInfo.mNic.Device, pNicInfo.mNetworkHints, networkAddressType);
                // Setting new hints can change the control's width, so its cell placement is
                // recomputed afterwards.
                ReLocateNetworkHintsControl();
                if (VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible())
                {
                    this.mNPT.Text = VpxClient.NetworkPassthrough.Util.GetNPTDisplayStatus(pNicInfo.mNic);
                    this.mNPTInfoPictureBox.Visible = true;
                }

                // handle resource management status
                if (pNicInfo.ResourcePoolSchedulerAllowed != null)
                {
                    // The nullable flag decides whether the row appears at all; a value that is
                    // present shows Allowed or Not Allowed.
                    staticNRM.Visible = true;
                    mNRMPanel.Visible = true;

                    bool isResAllocAllowed = (bool)pNicInfo.ResourcePoolSchedulerAllowed;
                    if (isResAllocAllowed)
                    {
                        mNRM.Text = Resource.GetString("HostConfig.DVS.PnicDetails.ResourceManagement.Allowed");
                        mNRMPictureBox.Visible = false;
                    }
                    else
                    {
                        mNRM.Text = Resource.GetString("HostConfig.DVS.PnicDetails.ResourceManagement.NotAllowed");
                        // Shows the icon that opens the list of disallow reasons.
                        mNRMPictureBox.Visible = true;
                    }
                }
                else
                {
                    staticNRM.Visible = false;
                    mNRMPanel.Visible = false;
                }

                // Titles are reset to CDP on each call because the LLDP branch overwrites them;
                // without the reset, titles from a previous LLDP adapter would stay for a CDP
                // adapter.
                staticCDP.Text = Resource.GetString("HostConfig.DVS.PnicDetails.LinkDiscoveryProtocol.CDP");
                staticDeviceId.Text = Resource.GetString("HostConfig.DVS.PnicDetails.LinkDiscoveryProtocol.DeviceID");

                // CDP data takes precedence when both CDP and LLDP data are present.
                if (pNicInfo.mCdpInfo != null)
                {
                    this.mDeviceId.Text = pNicInfo.mCdpInfo.DevId;
                    this.mPortId.Text = pNicInfo.mCdpInfo.PortId;
                }
                else if (pNicInfo.mLldpInfo != null)
                {
                    staticCDP.Text = Resource.GetString("HostConfig.DVS.PnicDetails.LinkDiscoveryProtocol.LLDP");
                    staticDeviceId.Text = Resource.GetString("HostConfig.DVS.PnicDetails.LinkDiscoveryProtocol.ChassisID");
                    this.mDeviceId.Text = pNicInfo.mLldpInfo.ChassisId;
                    this.mPortId.Text = pNicInfo.mLldpInfo.PortId;
                }
                else
                {
                    this.mDeviceId.Text = NODATA;
                    this.mPortId.Text = NODATA;
                }

                // Re-enables the control after an earlier call with a null adapter disabled it.
                this.Enabled = true;
            }
            else
            {
                // A null adapter blanks every value label; the iSCSI label is cleared only when
                // the iSCSI area is visible.
                this.mAdapterDetails.Text = String.Empty;
                this.mAdapterLocation.Text = String.Empty;
                this.mAdapterDriver.Text = String.Empty;
                this.mLinkStatus.Text = String.Empty;
                this.mConfigureSpeed.Text = String.Empty;
                this.mActualSpeed.Text = String.Empty;
                this.mNetworkHintsControl.ClearHints();
                this.mNPT.Text = String.Empty;
                this.mNPTInfoPictureBox.Visible = false;
                this.mDeviceId.Text = String.Empty;
                this.mPortId.Text = String.Empty;
                if (mIscsiStatusVisible)
                {
                    this.miSCSIPortBinding.Text = String.Empty;
                    this.SetIscsiStatusLoading(false);
                }

                this.Enabled = false;
            }
        }

        /// <summary>
        /// Call to display pnic details.
        /// </summary>
        /// <param name="pNic"></param>
        /// <param name="nHints"></param>
        /// <param name="isEdit"></param>
        public void InitPnicData(PhysicalNic pNic, PhysicalNic.NetworkHintArray nHints, bool isEdit)
        {
            // Returns null for a null PhysicalNic, which sends InitPnicData into its blanking
            // branch.
            AdapterListItemTag pNicInfo = this.FetchPnicInfo(pNic, nHints);
            // Edit mode shows the combo and hides the label; view mode does the reverse, and both
            // sit in the same panel cell.
            if (isEdit)
            {
                this.mComboConfigureSpeed.Visible = true;
                this.mConfigureSpeed.Visible = false;
            }
            else
            {
                this.mComboConfigureSpeed.Visible = false;
                this.mConfigureSpeed.Visible = true;
            }
            // Both overloads end in the tag-based InitPnicData.
            this.InitPnicData(pNicInfo);
        }

        /// <summary>
        /// Used by ParentForms when there is not enough vertical real estate to accomodate all content.
        /// This method performs layout surgury so that the inner content becomes scrollable rather than the form itself.
        /// </summary>
        public void MakeInnerContentScrollable()
        {
            // With auto-size off, the panel height is fixed to the table's bottom edge plus its
            // bottom margin, and AutoScroll adds scrollbars if a parent later shrinks it below
            // that.
            this.mScrollablePanel.AutoSize = false;
            this.mScrollablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.mScrollablePanel.AutoScroll = true;
            this.mScrollablePanel.Height = this.mDetailsTableLayoutPanel.Bottom + this.mDetailsTableLayoutPanel.Margin.Bottom;
        }

        /// <summary>
        /// Disposes the designer components and the separately created tooltip, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (mToolTip != null)
                {
                    mToolTip.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the speed list: an optional Autonegotiate entry first, then one entry per valid
        /// link specification. Autonegotiate is the default selection, and a specific speed
        /// replaces it only if it matches the pending or configured speed.
        /// </summary>
        private void InitializeSpeedCombo(PhysicalNic pnic)
        {
            List<LinkSpeedItem> configuredSpeedSource = new List<LinkSpeedItem>();
            int nSpeed = 0;
            bool isDuplex = false;
            string sSpeed = null;

            // set AutoNegotiate
            LinkSpeedItem itemSelected = null;
            // A null AutoNegotiateSupported is treated like true, so the entry is left out only
            // when support is explicitly false.
            if (pnic.AutoNegotiateSupported == true || pnic.AutoNegotiateSupported == null)
            {
                LinkSpeedItem itemAuto = new LinkSpeedItem(null, Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.Autonegotiate"));
                itemAuto.PnicDevice = pnic.Device;
                configuredSpeedSource.Add(itemAuto);
                itemSelected = itemAuto;
            }

            // physical pnic link speed
            PhysicalNic.LinkSpeedDuplex linkSpecification = null;
            // A pending choice in the shared map takes precedence over the host's Spec, so an
            // unsaved edit survives when the adapter is shown again.
            if(mPnicToLinkSpeedMap != null && mPnicToLinkSpeedMap.ContainsKey(pnic.Device)) {
                linkSpecification = mPnicToLinkSpeedMap[pnic.Device];
            }
            else if(pnic.Spec != null) {
                linkSpecification = pnic.Spec.LinkSpeed;    
            }

            // All the qualified physical adapter options
            PhysicalNic.LinkSpeedDuplexArray speedSource = pnic.ValidLinkSpecification;
            // Null entries in ValidLinkSpecification are skipped; each other entry is labelled
            // with its Mb value and a full-duplex or half-duplex format string.
            foreach (PhysicalNic.LinkSpeedDuplex linkSpeed in speedSource)
            {
                if (linkSpeed != null)
                {
                    nSpeed = linkSpeed.SpeedMb;
                    isDuplex = linkSpeed.Duplex;
                    sSpeed = String.Format(isDuplex ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex") : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"), nSpeed);
                    LinkSpeedItem item = new LinkSpeedItem(linkSpeed, sSpeed);
                    item.PnicDevice = pnic.Device;
                    // Both speed and duplex must match. For example, a spec of 1000 Mb full duplex
                    // selects the 1000 full-duplex item but not the 1000 half-duplex one; if
                    // several match, the last one wins.
                    if (!VpxClient.HostConfig.EthernetVSwitches.Util.IsAutoLinkSpeedConfigured(linkSpecification) && linkSpeed.SpeedMb == linkSpecification.SpeedMb && linkSpeed.Duplex == linkSpecification.Duplex)
                    {
                        itemSelected = item;
                    }
                    configuredSpeedSource.Add(item);
                }
            }

            // we update for binding, so we want to remove event handler when this happens
            this.mComboConfigureSpeed.SelectedIndexChanged -= mComboConfigureSpeed_SelectedIndexChanged;

            // source
            this.mComboConfigureSpeed.DataSource = configuredSpeedSource;
            // Items are LinkSpeedItem objects, so Text is what the user sees and LinkSpeed is the
            // bound value, which is null for Autonegotiate. Binding happens with the handler
            // detached, so the default selection is not recorded as a user choice.
            this.mComboConfigureSpeed.DisplayMember = "Text";
            this.mComboConfigureSpeed.ValueMember = "LinkSpeed";
            // Selection
            this.mComboConfigureSpeed.SelectedItem = itemSelected;

            // reattach event handler
            this.mComboConfigureSpeed.SelectedIndexChanged += mComboConfigureSpeed_SelectedIndexChanged;
        }

        /// <summary>
        /// Converts a PhysicalNic and the host's hint array into the display tag that the other
        /// InitPnicData overload consumes.
        /// </summary>
        private AdapterListItemTag FetchPnicInfo(PhysicalNic pNic, PhysicalNic.NetworkHintArray nHints)
        {
            if (pNic == null)
            {
                return null;
            }
            AdapterListItemTag pNicInfo = new AdapterListItemTag();
            PhysicalNic.LinkSpeedDuplex speed = null;
            int nSpeed = 0;
            bool isDuplex = false;
            pNicInfo.mNic = pNic;
            // LinkSpeed
            speed = pNic.LinkSpeed;
            // The actual speed is formatted only when a link is up; otherwise mActualSpeed stays
            // unset. For example, 10000 Mb with Duplex true uses the full-duplex format string
            // with 10000.
            if (speed != null)
            {
                nSpeed = speed.SpeedMb;
                isDuplex = speed.Duplex;
                pNicInfo.mActualSpeed = String.Format(isDuplex ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex") : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"), nSpeed);
            }
            //Spec speed
            speed = pNic.Spec.LinkSpeed;
            // The configured speed comes from Spec, not from the live LinkSpeed, and shows
            // Autonegotiate when the helper reports an automatic setting.
            if (VpxClient.HostConfig.EthernetVSwitches.Util.IsAutoLinkSpeedConfigured(speed))
            {
                pNicInfo.mConfiguredSpeed = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.Autonegotiate");
            }
            else
            {
                nSpeed = speed.SpeedMb;
                isDuplex = speed.Duplex;
                pNicInfo.mConfiguredSpeed = String.Format(isDuplex ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex") : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"), nSpeed);
            }

            // The whole hint array is kept for the hints control; only this adapter's entry
            // supplies the neighbour data below.
            pNicInfo.mNetworkHints = nHints;

            // resource pool scheduler info
            pNicInfo.ResourcePoolSchedulerAllowed = pNic.ResourcePoolSchedulerAllowed;
            pNicInfo.ResourcePoolSchedulerDisallowedReason_ = pNic.ResourcePoolSchedulerDisallowedReason_;

            // Collect the CDP info
            if (nHints != null)
            {
                // The first hint whose Device equals the adapter's device supplies both the CDP
                // and the LLDP data.
                foreach (PhysicalNic.NetworkHint nHint in nHints)
                {
                    if (nHint.Device == pNic.Device)
                    {
                        pNicInfo.mCdpInfo = nHint.ConnectedSwitchPort;
                        pNicInfo.mLldpInfo = nHint.LldpInfo;
                        //sanity, only need the first hint
                        break;
                    }
                }
            }
            return pNicInfo;
        }

        /// <summary>
        /// Hiding also hides both value labels; showing restores only the title, and
        /// SetIscsiStatusLoading later decides which value label appears.
        /// </summary>
        private void SetIscsiStatusVisibility(bool visible)
        {
            mDetailsTableLayoutPanel.SuspendLayout();
            mIscsiStatusVisible = visible;
            staticiSCSI.Visible = visible;
            if (!visible)
            {
                miSCSIStatusLoading.Visible = false;
                miSCSIPortBinding.Visible = false;
            }
            mDetailsTableLayoutPanel.ResumeLayout(true);
        }

        /// <summary>
        /// The loading indicator and the binding label are mutually exclusive, and layout is
        /// suspended so the table reflows only once.
        /// </summary>
        private void SetIscsiStatusLoading(bool loading)
        {
            mDetailsTableLayoutPanel.SuspendLayout();
            miSCSIStatusLoading.Visible = loading;
            miSCSIStatusLoading.Loading = loading;
            miSCSIPortBinding.Visible = !loading;
            mDetailsTableLayoutPanel.ResumeLayout(true);
        }

        /// <summary>
        /// Records the user's choice in the shared map under the item's device. A selection whose
        /// text equals the adapter's current configured-speed text is not recorded.
        /// </summary>
        private void mComboConfigureSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            LinkSpeedItem item = this.mComboConfigureSpeed.SelectedItem as LinkSpeedItem;
            if (item == null || mPnicInfo == null)
            {
                return;
            }

            // update the speed and duplex dictionary
            if (item.PnicDevice != null && item.PnicDevice != "" && item.Text != mPnicInfo.mConfiguredSpeed)
            {
                mPnicToLinkSpeedMap[item.PnicDevice] = item.LinkSpeed;
            }
        }

        /// <summary>
        /// Moves the hints control between two placements: beside the Networks title in column 1
        /// when it fits there, or on the row below spanning both columns when it is wider than
        /// column 1.
        /// </summary>
        private void ReLocateNetworkHintsControl()
        {
            // Width of the second column, the value column, as currently laid out.
            int leftColWidth = this.mDetailsTableLayoutPanel.GetColumnWidths()[1];
            int rowNetworksInfo = this.mDetailsTableLayoutPanel.GetRow(this.staticNetworks);
            int rowNetworksDevices = this.mDetailsTableLayoutPanel.GetRow(this.mNetworkHintsControl);

            // Different rows mean the control is in its spanning placement below the title.
            if (rowNetworksInfo != rowNetworksDevices)
            {
                if (leftColWidth >= (this.mNetworkHintsControl.Width))
                {
                    this.mNetworkHintsControl.Margin = new Padding(3, this.mNetworkHintsControl.Margin.Top, this.mDetailsTableLayoutPanel.Margin.Right, this.mNetworkHintsControl.Margin.Bottom);
                    this.mDetailsTableLayoutPanel.SetColumnSpan(this.mNetworkHintsControl, 1);
                    // Re-adding with a cell position places the existing child in the title row,
                    // one column wide.
                    this.mDetailsTableLayoutPanel.Controls.Add(this.mNetworkHintsControl, 1, rowNetworksInfo);
                }
            }
            else
            {
                if (leftColWidth < (this.mNetworkHintsControl.Width))
                {
                    // Back to the spanning placement, with a fixed left indent of 29.
                    this.mNetworkHintsControl.Margin = new Padding(29, this.mNetworkHintsControl.Margin.Top, this.mNetworkHintsControl.Margin.Right, this.mNetworkHintsControl.Margin.Bottom);
                    this.mDetailsTableLayoutPanel.Controls.Add(this.mNetworkHintsControl, 0, rowNetworksInfo + 1);
                    this.mDetailsTableLayoutPanel.SetColumnSpan(this.mNetworkHintsControl, 2);
                }
            }
        }

        #region Network Passthrough
        /// <summary>
        /// Opens the passthrough popup anchored to the icon for the shown adapter; the icon is
        /// hidden whenever the adapter is null.
        /// </summary>
        private void mNPTInfoPictureBox_Click(object sender, EventArgs e)
        {
            FormPopupNPTPnic popup = new FormPopupNPTPnic(this.mNPTInfoPictureBox, this.mPnicInfo.mNic, mHost);
            popup.Show(this);
        }
        #endregion

        #region resource management

        /// <summary>
        /// Popup listing why resource-pool scheduling is disallowed; its icon is visible only in
        /// the Not Allowed case.
        /// </summary>
        void mNRMPictureBox_Click(object sender, EventArgs e)
        {
            FormPopupPnicResAllocDisallowReasons popup = new FormPopupPnicResAllocDisallowReasons(this.mNRMPictureBox, mPnicInfo.ResourcePoolSchedulerDisallowedReason_);
            popup.Show(this);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Table rows: 0 General heading, 1 to 3 vendor, location and driver, 4 status heading, 5
        /// link, 6 a panel holding both the speed label and the speed combo, 7 actual speed, 8
        /// Networks title, 9 hints, 10 passthrough, 12 resource management, 13 iSCSI, 14 CDP
        /// heading, 15 and 16 device and port IDs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnicDetails));
            this.mAdapterDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.mScrollablePanel = new System.Windows.Forms.Panel();
            this.mDetailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.staticGeneral = new System.Windows.Forms.Label();
            this.staticVendor = new System.Windows.Forms.Label();
            this.mAdapterDetails = new System.Windows.Forms.Label();
            this.staticLocation = new System.Windows.Forms.Label();
            this.mAdapterLocation = new System.Windows.Forms.Label();
            this.staticDriver = new System.Windows.Forms.Label();
            this.staticStatus = new System.Windows.Forms.Label();
            this.staticNetworks = new System.Windows.Forms.Label();
            this.mAdapterDriver = new System.Windows.Forms.Label();
            this.mActualSpeed = new System.Windows.Forms.Label();
            this.staticLinkStatus = new System.Windows.Forms.Label();
            this.staticActualSpeed = new System.Windows.Forms.Label();
            this.mLinkStatus = new System.Windows.Forms.Label();
            this.staticConfiguredSpeed = new System.Windows.Forms.Label();
            this.mConfiguredSpeedPanel = new System.Windows.Forms.Panel();
            this.mConfigureSpeed = new System.Windows.Forms.Label();
            this.mComboConfigureSpeed = new System.Windows.Forms.ComboBox();
            this.mNetworkHintsControl = new VpxClient.HostConfig.EthernetVSwitches.NetworkHintsControl();
            this.staticNPT = new System.Windows.Forms.Label();
            this.mNPTPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mNPT = new System.Windows.Forms.Label();
            this.mNPTInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.staticNRM = new System.Windows.Forms.Label();
            this.staticCDP = new System.Windows.Forms.Label();
            this.mNRMPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mNRM = new System.Windows.Forms.Label();
            this.mNRMPictureBox = new System.Windows.Forms.PictureBox();
            this.mDeviceId = new System.Windows.Forms.Label();
            this.staticDeviceId = new System.Windows.Forms.Label();
            this.mPortId = new System.Windows.Forms.Label();
            this.staticPortId = new System.Windows.Forms.Label();
            this.staticiSCSI = new System.Windows.Forms.Label();
            this.miSCSILabelsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.miSCSIStatusLoading = new EvteTo.CustomControls.LoadingLabel();
            this.miSCSIPortBinding = new System.Windows.Forms.Label();
            this.mAdapterDetailsGroupBox.SuspendLayout();
            this.mScrollablePanel.SuspendLayout();
            this.mDetailsTableLayoutPanel.SuspendLayout();
            this.mConfiguredSpeedPanel.SuspendLayout();
            this.mNPTPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNPTInfoPictureBox)).BeginInit();
            this.mNRMPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNRMPictureBox)).BeginInit();
            this.miSCSILabelsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mAdapterDetailsGroupBox
            // 
            resources.ApplyResources(this.mAdapterDetailsGroupBox, "mAdapterDetailsGroupBox");
            this.mAdapterDetailsGroupBox.Controls.Add(this.mScrollablePanel);
            this.mAdapterDetailsGroupBox.Name = "mAdapterDetailsGroupBox";
            this.mAdapterDetailsGroupBox.TabStop = false;
            // 
            // mScrollablePanel
            // 
            resources.ApplyResources(this.mScrollablePanel, "mScrollablePanel");
            this.mScrollablePanel.Controls.Add(this.mDetailsTableLayoutPanel);
            this.mScrollablePanel.Name = "mScrollablePanel";
            // 
            // mDetailsTableLayoutPanel
            // 
            resources.ApplyResources(this.mDetailsTableLayoutPanel, "mDetailsTableLayoutPanel");
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticGeneral, 0, 0);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticVendor, 0, 1);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mAdapterDetails, 1, 1);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticLocation, 0, 2);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mAdapterLocation, 1, 2);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticDriver, 0, 3);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticStatus, 0, 4);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticNetworks, 0, 8);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mAdapterDriver, 1, 3);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mActualSpeed, 1, 7);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticLinkStatus, 0, 5);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticActualSpeed, 0, 7);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mLinkStatus, 1, 5);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticConfiguredSpeed, 0, 6);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mConfiguredSpeedPanel, 1, 6);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mNetworkHintsControl, 0, 9);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticNPT, 0, 10);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mNPTPanel, 1, 10);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticNRM, 0, 12);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticCDP, 0, 14);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mNRMPanel, 1, 12);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mDeviceId, 1, 15);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticDeviceId, 0, 15);
            this.mDetailsTableLayoutPanel.Controls.Add(this.mPortId, 1, 16);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticPortId, 0, 16);
            this.mDetailsTableLayoutPanel.Controls.Add(this.staticiSCSI, 0, 13);
            this.mDetailsTableLayoutPanel.Controls.Add(this.miSCSILabelsPanel, 1, 13);
            this.mDetailsTableLayoutPanel.Name = "mDetailsTableLayoutPanel";
            // 
            // staticGeneral
            // 
            resources.ApplyResources(this.staticGeneral, "staticGeneral");
            this.mDetailsTableLayoutPanel.SetColumnSpan(this.staticGeneral, 2);
            this.staticGeneral.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticGeneral.Name = "staticGeneral";
            // 
            // staticVendor
            // 
            resources.ApplyResources(this.staticVendor, "staticVendor");
            this.staticVendor.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticVendor.Name = "staticVendor";
            // 
            // mAdapterDetails
            // 
            this.mAdapterDetails.AutoEllipsis = true;
            resources.ApplyResources(this.mAdapterDetails, "mAdapterDetails");
            this.mAdapterDetails.Name = "mAdapterDetails";
            // 
            // staticLocation
            // 
            resources.ApplyResources(this.staticLocation, "staticLocation");
            this.staticLocation.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticLocation.Name = "staticLocation";
            // 
            // mAdapterLocation
            // 
            resources.ApplyResources(this.mAdapterLocation, "mAdapterLocation");
            this.mAdapterLocation.Name = "mAdapterLocation";
            // 
            // staticDriver
            // 
            resources.ApplyResources(this.staticDriver, "staticDriver");
            this.staticDriver.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticDriver.Name = "staticDriver";
            // 
            // staticStatus
            // 
            resources.ApplyResources(this.staticStatus, "staticStatus");
            this.mDetailsTableLayoutPanel.SetColumnSpan(this.staticStatus, 2);
            this.staticStatus.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticStatus.Name = "staticStatus";
            // 
            // staticNetworks
            // 
            resources.ApplyResources(this.staticNetworks, "staticNetworks");
            this.staticNetworks.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticNetworks.Name = "staticNetworks";
            // 
            // mAdapterDriver
            // 
            resources.ApplyResources(this.mAdapterDriver, "mAdapterDriver");
            this.mAdapterDriver.Name = "mAdapterDriver";
            // 
            // mActualSpeed
            // 
            resources.ApplyResources(this.mActualSpeed, "mActualSpeed");
            this.mActualSpeed.Name = "mActualSpeed";
            // 
            // staticLinkStatus
            // 
            resources.ApplyResources(this.staticLinkStatus, "staticLinkStatus");
            this.staticLinkStatus.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticLinkStatus.Name = "staticLinkStatus";
            // 
            // staticActualSpeed
            // 
            resources.ApplyResources(this.staticActualSpeed, "staticActualSpeed");
            this.staticActualSpeed.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticActualSpeed.Name = "staticActualSpeed";
            // 
            // mLinkStatus
            // 
            resources.ApplyResources(this.mLinkStatus, "mLinkStatus");
            this.mLinkStatus.Name = "mLinkStatus";
            // 
            // staticConfiguredSpeed
            // 
            resources.ApplyResources(this.staticConfiguredSpeed, "staticConfiguredSpeed");
            this.staticConfiguredSpeed.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticConfiguredSpeed.Name = "staticConfiguredSpeed";
            // 
            // mConfiguredSpeedPanel
            // 
            this.mConfiguredSpeedPanel.Controls.Add(this.mConfigureSpeed);
            this.mConfiguredSpeedPanel.Controls.Add(this.mComboConfigureSpeed);
            resources.ApplyResources(this.mConfiguredSpeedPanel, "mConfiguredSpeedPanel");
            this.mConfiguredSpeedPanel.Name = "mConfiguredSpeedPanel";
            // 
            // mConfigureSpeed
            // 
            resources.ApplyResources(this.mConfigureSpeed, "mConfigureSpeed");
            this.mConfigureSpeed.Name = "mConfigureSpeed";
            // 
            // mComboConfigureSpeed
            // 
            this.mComboConfigureSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboConfigureSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.mComboConfigureSpeed, "mComboConfigureSpeed");
            this.mComboConfigureSpeed.Name = "mComboConfigureSpeed";
            // 
            // mNetworkHintsControl
            // 
            resources.ApplyResources(this.mNetworkHintsControl, "mNetworkHintsControl");
            this.mDetailsTableLayoutPanel.SetColumnSpan(this.mNetworkHintsControl, 2);
            this.mNetworkHintsControl.Name = "mNetworkHintsControl";
            // 
            // staticNPT
            // 
            resources.ApplyResources(this.staticNPT, "staticNPT");
            this.staticNPT.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticNPT.Name = "staticNPT";
            // 
            // mNPTPanel
            // 
            this.mNPTPanel.Controls.Add(this.mNPT);
            this.mNPTPanel.Controls.Add(this.mNPTInfoPictureBox);
            resources.ApplyResources(this.mNPTPanel, "mNPTPanel");
            this.mNPTPanel.Name = "mNPTPanel";
            // 
            // mNPT
            // 
            resources.ApplyResources(this.mNPT, "mNPT");
            this.mNPT.Name = "mNPT";
            // 
            // mNPTInfoPictureBox
            // 
            this.mNPTInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mNPTInfoPictureBox, "mNPTInfoPictureBox");
            this.mNPTInfoPictureBox.Name = "mNPTInfoPictureBox";
            this.mNPTInfoPictureBox.TabStop = false;
            this.mNPTInfoPictureBox.Click += new System.EventHandler(this.mNPTInfoPictureBox_Click);
            // 
            // staticNRM
            // 
            resources.ApplyResources(this.staticNRM, "staticNRM");
            this.staticNRM.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticNRM.Name = "staticNRM";
            // 
            // staticCDP
            // 
            resources.ApplyResources(this.staticCDP, "staticCDP");
            this.mDetailsTableLayoutPanel.SetColumnSpan(this.staticCDP, 2);
            this.staticCDP.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticCDP.Name = "staticCDP";
            // 
            // mNRMPanel
            // 
            this.mNRMPanel.Controls.Add(this.mNRM);
            this.mNRMPanel.Controls.Add(this.mNRMPictureBox);
            resources.ApplyResources(this.mNRMPanel, "mNRMPanel");
            this.mNRMPanel.Name = "mNRMPanel";
            // 
            // mNRM
            // 
            resources.ApplyResources(this.mNRM, "mNRM");
            this.mNRM.Name = "mNRM";
            // 
            // mNRMPictureBox
            // 
            this.mNRMPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mNRMPictureBox, "mNRMPictureBox");
            this.mNRMPictureBox.Name = "mNRMPictureBox";
            this.mNRMPictureBox.TabStop = false;
            this.mNRMPictureBox.Click += new System.EventHandler(this.mNRMPictureBox_Click);
            // 
            // mDeviceId
            // 
            resources.ApplyResources(this.mDeviceId, "mDeviceId");
            this.mDeviceId.Name = "mDeviceId";
            // 
            // staticDeviceId
            // 
            resources.ApplyResources(this.staticDeviceId, "staticDeviceId");
            this.staticDeviceId.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticDeviceId.Name = "staticDeviceId";
            // 
            // mPortId
            // 
            resources.ApplyResources(this.mPortId, "mPortId");
            this.mPortId.Name = "mPortId";
            // 
            // staticPortId
            // 
            resources.ApplyResources(this.staticPortId, "staticPortId");
            this.staticPortId.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticPortId.Name = "staticPortId";
            // 
            // staticiSCSI
            // 
            resources.ApplyResources(this.staticiSCSI, "staticiSCSI");
            this.staticiSCSI.MinimumSize = new System.Drawing.Size(0, 22);
            this.staticiSCSI.Name = "staticiSCSI";
            // 
            // miSCSILabelsPanel
            // 
            resources.ApplyResources(this.miSCSILabelsPanel, "miSCSILabelsPanel");
            this.miSCSILabelsPanel.Controls.Add(this.miSCSIStatusLoading);
            this.miSCSILabelsPanel.Controls.Add(this.miSCSIPortBinding);
            this.miSCSILabelsPanel.Name = "miSCSILabelsPanel";
            // 
            // miSCSIStatusLoading
            // 
            resources.ApplyResources(this.miSCSIStatusLoading, "miSCSIStatusLoading");
            this.miSCSIStatusLoading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.miSCSIStatusLoading.Loading = false;
            this.miSCSIStatusLoading.Name = "miSCSIStatusLoading";
            this.miSCSIStatusLoading.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // miSCSIPortBinding
            // 
            this.miSCSIPortBinding.AutoEllipsis = true;
            resources.ApplyResources(this.miSCSIPortBinding, "miSCSIPortBinding");
            this.miSCSIPortBinding.Name = "miSCSIPortBinding";
            // 
            // PnicDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mAdapterDetailsGroupBox);
            this.Name = "PnicDetails";
            this.mAdapterDetailsGroupBox.ResumeLayout(false);
            this.mAdapterDetailsGroupBox.PerformLayout();
            this.mScrollablePanel.ResumeLayout(false);
            this.mScrollablePanel.PerformLayout();
            this.mDetailsTableLayoutPanel.ResumeLayout(false);
            this.mDetailsTableLayoutPanel.PerformLayout();
            this.mConfiguredSpeedPanel.ResumeLayout(false);
            this.mNPTPanel.ResumeLayout(false);
            this.mNPTPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNPTInfoPictureBox)).EndInit();
            this.mNRMPanel.ResumeLayout(false);
            this.mNRMPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNRMPictureBox)).EndInit();
            this.miSCSILabelsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
