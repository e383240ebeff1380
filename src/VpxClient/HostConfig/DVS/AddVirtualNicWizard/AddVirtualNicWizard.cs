/*
 * Drives a wizard that either adds one new virtual NIC to a host or moves existing virtual NICs
 * onto a distributed switch. The constructor takes the host's network objects and creates every
 * page. AddPages registers the pages, and SetWizardMode then skips or links them so that only the
 * pages for the current mode can be reached. The pages read and write shared state through the
 * public properties: the new NIC config, the route config, the traffic flags, the proxy switch and
 * the selected address type. DoFinish sends that state to the host with the network system and
 * virtual NIC manager calls for the mode in effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VVi = Vmomi;
using VpxClientGraphics.DVS.Diagram;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;

using QuabeVia.Utils;
using QuabeVia;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
    public class AddVirtualNicWizard : VpxClientCommon.WizardFramework.TocWizard {

        /// <summary>
        /// Chooses which page chain SetWizardMode builds and which branch DoFinish takes.
        /// AddNewVNic is the first member, so it is also the default value of mWizardMode before
        /// any mode is set.
        /// </summary>
        public enum WizardMode {
            AddNewVNic,
            MigrateExistingVNics
        }
       
        private VVi.HostSystem mHost;
        private VVi.Host.NetworkSystem mNetworkSystem;
        private VVi.Host.VirtualNicManager mVnicManager;
        private VVi.Host.VirtualNicManagerInfo mVnicManagerInfo;
        private VVi.Host.NetworkInfo mNetworkInfo;
        private VVi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget mDvsConfigTarget;
        private VVi.Host.NetworkConfig mNetworkConfig;
        private VVi.Host.NetCapabilities mCapabilities;
        
        private VVi.Host.VirtualNic.Config mNewVnicConfig;
        private VVi.Host.IpRouteConfig mNewIpRouteConfig;
        private string mDvsUuid;
        private VVi.Host.HostProxySwitch mProxySwitch;
        private ISwitchDirector mDvsDiagramDirector;

        private CreationTypePage mCreationTypePage;
        private VirtualNicTypePage mVNicTypePage;
        private ConnectionSettingsPage mConnectionPage;
        private IPv4SettingsPage mIPv4SettingsPage;
        private IPv6SettingsPage mIPv6SettingsPage;
        private SelectDVPortsPage mSelectDvPortsPage;
        private SelectPnicsPage mSelectPnicsPage;
        private SummaryPage mSummaryPage;
       
        private VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType mVNicType;
        private bool mEnableVmotion;
        private bool mEnableFTLogging;
        private bool mEnableHA;

        private WizardMode mWizardMode;
        private Util.NetworkAddressType mSelectedNetworkAddressType;
        private IscsiStatusCache mVnicIscsiStatusCache;
        private System.ComponentModel.IContainer components;
       
        /// <summary>
        /// The host objects are stored before InvalidateSelectedNetworkAddressType runs, because
        /// that call reads mNetworkInfo and may fetch Capabilities through mNetworkSystem. All
        /// pages are created here, but they are only linked into the wizard later, in AddPages.
        /// </summary>
        public AddVirtualNicWizard(VVi.Host.NetworkSystem networkSystem,
                                   VVi.Host.VirtualNicManager vnicManager,
                                   VVi.Host.NetworkInfo networkInfo,
                                   VVi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget dvsConfigTarget,
                                   IscsiStatusCache vnicIscsiStatusCache)
        {

            InitializeComponent();

            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
            mTocWidth = 180;

            mNetworkSystem = networkSystem;
            mVnicManager = vnicManager;
            mNetworkInfo = networkInfo;
            mDvsConfigTarget = dvsConfigTarget;
            
            mVnicIscsiStatusCache = vnicIscsiStatusCache;
            
            mCreationTypePage = new CreationTypePage( this );
            mVNicTypePage = new VirtualNicTypePage( this );
            mConnectionPage = new ConnectionSettingsPage( this );
            mIPv4SettingsPage = new IPv4SettingsPage( this );
            mIPv6SettingsPage = new IPv6SettingsPage( this );
            mSummaryPage = new SummaryPage( this );
            mSelectDvPortsPage = new SelectDVPortsPage( this );
            mSelectPnicsPage   = new SelectPnicsPage( this );

            // Picks the starting address type from what the host supports, so the pages open with
            // a valid selection.
            InvalidateSelectedNetworkAddressType();

            mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
            mWzContextHelpID = "IDH_ADD_VNETWORK";
        }

        #region Convenience Properties
        public VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType Type {
            get {
                return mVNicType;
            }
            set {
                mVNicType = value;
            }
        }
       
        public string DvsUuid {
            get {
                return mDvsUuid;
            }
        }
        
        /// <summary>
        /// Setting a proxy switch also records its DvsUuid. Setting null leaves the previous
        /// DvsUuid in place.
        /// </summary>
        public VVi.Host.HostProxySwitch ProxySwitch {
            get {
                return mProxySwitch;
            }
            set {
                mProxySwitch = value;
                if ( mProxySwitch != null ) {
                    mDvsUuid = mProxySwitch.DvsUuid;
                }
            }
        }

        public VVi.HostSystem Host {
            get {
                return mHost;
            }
            set {
                mHost = value;
            }
        }
        
        public ISwitchDirector DvsDiagramDirector {
            get {
                return mDvsDiagramDirector;
            }
            set {
                mDvsDiagramDirector = value;
            }
        }

        /// <summary>
        /// The setter does nothing when the mode is unchanged. So setting AddNewVNic on a new
        /// wizard, whose field already defaults to it, does not rebuild the page chain.
        /// </summary>
        public WizardMode Mode {
            get {
                return mWizardMode;
            }
            set {
                if ( mWizardMode == value ) {
                    return;
                }
                SetWizardMode( value );
            }
        }
        #endregion


        #region Vmomi Properties

        public VVi.Host.NetworkConfig NetworkConfig {
            get {
                return mNetworkConfig;
            }
            set {
                mNetworkConfig = value;
            }
        }

        public VVi.Host.NetworkInfo NetworkInfo {
            get {
                return mNetworkInfo;
            }
        }

        public VVi.Host.NetworkSystem NetworkSystem {
            get {
                return mNetworkSystem;
            }
        }

        public VVi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget DvsConfigTarget {
            get {
                return mDvsConfigTarget;
            }
        }

        public VVi.Host.VirtualNicManager VnicManager {
            get {
                return mVnicManager;
            }
        }

        public VVi.Host.VirtualNicManagerInfo VnicManagerInfo {
            get {
                return mVnicManagerInfo;
            }
            set {
                mVnicManagerInfo = value;
            }
        }

        public bool EnableVmotion {
            get {
                return mEnableVmotion;
            }
            set {
                mEnableVmotion = value;
            }
        }

        public bool EnableHA {
            get {
                return mEnableHA;
            }
            set {
                mEnableHA = value;
            }
        }

        public bool EnableFTLogging {
            get {
                return mEnableFTLogging;
            }
            set {
                mEnableFTLogging = value;
            }
        }
       
        /// <summary>
        /// Fetched lazily from the network system on first read and cached after that. It stays
        /// null when no network system was supplied, unless a value is assigned.
        /// </summary>
        public VVi.Host.NetCapabilities Capabilities {
            get {
                if ( mCapabilities == null && mNetworkSystem != null) {
                    mCapabilities = mNetworkSystem.GetCapabilities();
                }
                return mCapabilities;
            }
            set {
                mCapabilities = value;
            }
        }

        public VVi.Host.VirtualNic.Config NewVnic {
            get {
                return mNewVnicConfig;
            }
        }

        public VVi.Host.IpRouteConfig NewIpRouteConfig {
            get {
                return mNewIpRouteConfig;
            }
        }

        /// <summary>
        /// Recomputed from mNetworkInfo and Capabilities on every read, not cached.
        /// </summary>
        public Util.NetworkAddressType HostSupportedNetworkAddressType {
            get {
                return Util.GetNetworkAddressType( mNetworkInfo, Capabilities);
            }
        }

        public Util.NetworkAddressType SelectedNetworkAddressType {
            get {
                return mSelectedNetworkAddressType;
            }
            set {
                mSelectedNetworkAddressType = value;
            }
        }

        public IscsiStatusCache VnicIscsiStatusCache
        {
           get { return mVnicIscsiStatusCache; }
           set { mVnicIscsiStatusCache = value; }
        }
       
        #endregion

        /// <summary>
        /// The pages are registered in their full order first. SetWizardMode is then called
        /// directly, not through Mode, so the add-path chain is built even though the mode field
        /// already equals AddNewVNic.
        /// </summary>
        public override void AddPages() {
            mPages.AddPage( mCreationTypePage );
            mPages.AddPage( mVNicTypePage );
            mPages.AddPage( mConnectionPage );
            mPages.AddPage( mIPv4SettingsPage );
            mPages.AddPage( mIPv6SettingsPage );

            mPages.AddPage( mSelectDvPortsPage );
            mPages.AddPage( mSelectPnicsPage );
            mPages.AddPage( mSummaryPage );
           
            mPages.Initialize();       
 
            SetWizardMode( WizardMode.AddNewVNic );
        }

        /// <summary>
        /// Copies the current page's title and subtitle into the heading labels and repaints the
        /// heading panel. Pages call this after changing their titles.
        /// </summary>
        public void RefreshHeading()
        {
            lblTitle.Text = mPages.CurrentPage.Title;
            lblSubtitle.Text = mPages.CurrentPage.Subtitle;
            pnlHeading.Invalidate();
        }
      
        /// <summary>
        /// Only meant for migrate mode. Showing the page links the physical NIC page right after
        /// the DV port page; hiding it skips that page. The table of contents is rebuilt in both
        /// cases.
        /// </summary>
        public void ShowPnicsPage( bool show ) {
            VpxDebug.Assert(WizardMode.MigrateExistingVNics == mWizardMode);
            if ( show ) {
                PutPageAfter(mSelectPnicsPage, mSelectDvPortsPage);
            } else {
                mPages.SkipPage(mSelectPnicsPage);
            }
            RepopulateToc();
        }

        /// <summary>
        /// Acts only when the page was already complete. ForceRedoFrom then makes the pages after
        /// it need revisiting, so a change on an earlier page cannot leave stale later pages
        /// counted as done.
        /// </summary>
        public void DisableNextPages( TocWzPage currentPage ) {
            if ( currentPage.Complete ) {
                ForceRedoFrom( currentPage );
                mPages.UpdateToc( tocTOC );
            }
        }

        /// <summary>
        /// Builds the chain that follows the connection page from the selected address bits.
        /// PutPageAfter returns the page it placed, and that page becomes the anchor for the next
        /// one. With both bits set the order is Connection, IPv4, IPv6. With only IPv6 set the
        /// order is Connection, IPv6, and the IPv4 page is skipped.
        /// </summary>
        public void ReorderIPSettingsPages() {
            VpxDebug.Assert(WizardMode.AddNewVNic == mWizardMode);
            TocWzPage prevPage = mConnectionPage;

            Util.NetworkAddressType selAddrType = SelectedNetworkAddressType;
            bool isIpv4Selected = (selAddrType & Util.NetworkAddressType.IPv4) != 0;
            bool isIpv6Selected = (selAddrType & Util.NetworkAddressType.IPv6) != 0;

            if (isIpv4Selected) {
                prevPage = PutPageAfter(mIPv4SettingsPage, prevPage);
            } else {
                mPages.SkipPage(mIPv4SettingsPage);
            }

            if ( isIpv6Selected ) {
                prevPage = PutPageAfter(mIPv6SettingsPage, prevPage);
            } else {
                mPages.SkipPage(mIPv6SettingsPage);
            }

            RepopulateToc();
        }

        /// <summary>
        /// A page that can already be reached is rethreaded to its new spot; an unreachable one is
        /// injected. Either way it ends up right after pageToPutAfter. Returning the page lets
        /// callers chain placements.
        /// </summary>
        private TocWzPage PutPageAfter( TocWzPage newPage, TocWzPage pageToPutAfter ) {
            if ( mPages.IsReachable(newPage) ) {
                mPages.Rethread( pageToPutAfter, newPage );
            } else {
                mPages.InjectPage( newPage, pageToPutAfter);
            }
            return newPage;
        }

        /// <summary>
        /// In migrate mode, Host must already be set, because it is used to look up the host node.
        /// </summary>
        private void SetWizardMode( WizardMode mode ) {
            mWizardMode = mode;

            if (WizardMode.MigrateExistingVNics == mWizardMode) {

                // The list of virtual NICs in use is fetched only once. It is built from the DVS
                // uuid, the network info and the host's about info, which is null if the inventory
                // node is not found.
                if (mSelectDvPortsPage.Vnics == null) {
                    VmomiSupport.HostSystemNode hostNode = Host.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(Host);
                    VVi.AboutInfo info = hostNode?.AboutInfo;
                    mSelectDvPortsPage.Vnics = VpxClient.DVS.Util.FetchAllVnicsInUse(mDvsUuid, NetworkInfo, info);
                }

                // Every add-path page is skipped so that the DV port page follows the creation
                // type page directly.
                mPages.SkipPage(mSelectPnicsPage);
                mPages.SkipPage(mVNicTypePage);
                mPages.SkipPage(mConnectionPage);
                mPages.SkipPage(mIPv4SettingsPage);
                mPages.SkipPage(mIPv6SettingsPage);
                PutPageAfter(mSelectDvPortsPage, mCreationTypePage);
            } else {
                // For adding a NIC, the migrate pages are skipped and the chain is rebuilt as
                // creation type, NIC type, connection, then the IP pages chosen by
                // ReorderIPSettingsPages.
                mPages.SkipPage(mSelectDvPortsPage);
                mPages.SkipPage(mSelectPnicsPage);
                PutPageAfter(mVNicTypePage, mCreationTypePage);
                PutPageAfter(mConnectionPage, mVNicTypePage);
                ReorderIPSettingsPages();
            }

            RepopulateToc();
        }

        /// <summary>
        /// Resets the selection to the default for what the host supports: IPv4 whenever the host
        /// has the IPv4 bit, otherwise IPv6.
        /// </summary>
        private void InvalidateSelectedNetworkAddressType() {
            if ((HostSupportedNetworkAddressType & Util.NetworkAddressType.IPv4) != 0) {
                // We have IPv4 support on the host. If we have IPv6 too, then default to IPv4 in a mixed env
                mSelectedNetworkAddressType = Util.NetworkAddressType.IPv4;
            } else {
                mSelectedNetworkAddressType = Util.NetworkAddressType.IPv6;
            }
        }
        
        /// <summary>
        /// A config is built only for service console and vMotion types; for other types the
        /// earlier config is left unchanged. IPv4 starts with no settings. An IPv6 config is added
        /// and cleared only when the host's supported type has the tested bit set. The route config
        /// is a value clone of the host's route config, the console route for service console and
        /// the normal route otherwise, so edits do not touch mNetworkInfo.
        /// </summary>
        public void InitNewVNic() {
            if ( mVNicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole ||
                 mVNicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion ) {
                
                mNewVnicConfig = VVi.Host.VirtualNic.Config.NewInstance();
                mNewVnicConfig.Spec = VVi.Host.VirtualNic.Specification.NewInstance();
                mNewVnicConfig.Spec.Ip = VVi.Host.IpConfig.NewInstance();
                VNicIPv4SettingsEdit.SetNoIPv4Settings( mNewVnicConfig.Spec.Ip );
                if ((2 & (int)HostSupportedNetworkAddressType) != 0) {
                    mNewVnicConfig.Spec.Ip.IpV6Config = VVi.Host.IpConfig.IpV6AddressConfiguration.NewInstance();
                    VNicIPv6SettingsEdit.SetNoIPv6Settings( mNewVnicConfig.Spec.Ip );
                }
                mNewVnicConfig.Spec.DistributedVirtualPort = VVi.Dvs.PortConnection.NewInstance();
                
                mNewVnicConfig.ChangeOperation = VpxClient.HostConfig.EthernetVSwitches.Util.OPERATION_ADD;

                if ( mVNicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole) {
                    mNewIpRouteConfig = (VVi.Host.IpRouteConfig)mNetworkInfo.ConsoleIpRouteConfig.ValueClone();
                } else {
                    mNewIpRouteConfig = (VVi.Host.IpRouteConfig)mNetworkInfo.IpRouteConfig.ValueClone();
                }
            } 
        }

        /// <summary>
        /// Drops the config built so far and returns the connection page and the address selection
        /// to their first-use state, so the next run of the add path starts from defaults.
        /// </summary>
        public void ClearNewVNicAccumulatedInformation() {
            mNewVnicConfig = null;
            mNewIpRouteConfig = null;
            mConnectionPage.IsFirstActive = true;
            InvalidateSelectedNetworkAddressType();
        }

        /// <summary>
        /// This reads mNewVnicConfig.Spec.Ip, so InitNewVNic must have built the config before this
        /// is called. It only acts on mixed hosts for service console or vMotion NICs, and clears
        /// the address family that was not selected. For example, when IPv4 is selected, the IPv6
        /// NIC settings are cleared and the IPv6 part of the route config is reset.
        /// </summary>
        public void ClearSkippedVnicIPSettings() {
            if (HostSupportedNetworkAddressType == Util.NetworkAddressType.Mixed) {
                if (Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole||
                    Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) {
                    if (SelectedNetworkAddressType == Util.NetworkAddressType.IPv4) {
                        VNicIPv6SettingsEdit.SetNoIPv6Settings(mNewVnicConfig.Spec.Ip);
                        Util.ResetIpRouteConfig(mNewIpRouteConfig, Type, mNetworkInfo, Util.NetworkAddressType.IPv6);
                    } else if (SelectedNetworkAddressType == Util.NetworkAddressType.IPv6) {
                        VNicIPv4SettingsEdit.SetNoIPv4Settings(mNewVnicConfig.Spec.Ip);
                        Util.ResetIpRouteConfig(mNewIpRouteConfig, Type, mNetworkInfo, Util.NetworkAddressType.IPv4);
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from the host calls is shown in a dialog, and base.DoFinish is reached
        /// only when no call threw.
        /// </summary>
        public override void DoFinish() {

            try {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if ( Mode == WizardMode.MigrateExistingVNics ) {
                    // Migrate mode sends the accumulated network config in modify mode, with
                    // errors reported through the async handler. Nothing is sent when no config
                    // was built.
                    if ( mNetworkConfig != null ) {
                        mNetworkSystem.UpdateNetworkConfig(mNetworkConfig,
                                                           VpxClient.HostConfig.EthernetVSwitches.Util.MODE_MODIFY,
                                                           new QuabeVia.MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                    }
                } else { //  WizardMode.AddNewVNic
                    if ( mVNicType == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole ) {
                        mNetworkSystem.AddServiceConsoleVirtualNic("", mNewVnicConfig.Spec);
                    } else {
                        // AddVirtualNic returns the new NIC's name. The traffic selections below
                        // need that name, so they can only run after the NIC exists.
                        string nicName = mNetworkSystem.AddVirtualNic("", mNewVnicConfig.Spec);
                        if ( mVnicManager != null ) {
                            if ( mEnableVmotion ) {
                                mVnicManager.SelectVnic(
                                    TypeOps.ServerGivenEnumName(VVi.Host.VirtualNicManager.NicType.vmotion),
                                    nicName,
                                    new QuabeVia.MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                             }
                             if ( mEnableFTLogging ) {
                                mVnicManager.SelectVnic(
                                    TypeOps.ServerGivenEnumName(VVi.Host.VirtualNicManager.NicType.faultToleranceLogging),
                                    nicName,
                                    new QuabeVia.MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                             }
                             // The HA flag selects the NIC for management traffic.
                             if ( mEnableHA ) {
                                mVnicManager.SelectVnic(
                                    TypeOps.ServerGivenEnumName(VVi.Host.VirtualNicManager.NicType.management),
                                    nicName,
                                    new QuabeVia.MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                             }
                        }
                    }

                    // Skipped when InitNewVNic did not build a route config, which is the case for
                    // types other than service console and vMotion.
                    if ( mNewIpRouteConfig != null ) {
                        Util.UpdateIpRouteConfig(mNetworkSystem,
                                                    mNewIpRouteConfig,
                                                    mVNicType,
                                                    mNetworkInfo);
                    }
                    
                    // The route config is read back from the host after the update, so the gateway
                    // check sees what the host now holds. A gateway counts as empty only for a
                    // family that is selected. For example, with IPv4 selected and an empty
                    // DefaultGateway, isV4Empty is true and isV6Empty is false. The user is asked
                    // to supply a gateway only if they accept the warning.
                    if ( Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion ) {
                        VVi.Host.IpRouteConfig ipRouteConfig = mNetworkSystem.GetIpRouteConfig();
                        bool isV4 = (0 != ((int)Util.NetworkAddressType.IPv4 & (int)SelectedNetworkAddressType));
                        bool isV6 = (0 != ((int)Util.NetworkAddressType.IPv6 & (int)SelectedNetworkAddressType));
                        bool isV4Empty = (isV4 && string.IsNullOrEmpty(
                            ipRouteConfig.DefaultGateway));
                        bool isV6Empty = (isV6 && string.IsNullOrEmpty(
                            ipRouteConfig.IpV6DefaultGateway));
                        if (isV4Empty || isV6Empty) {
                            if (Util.WarnAboutVMkernelGateway()) {
                                Util.QueryAndUpdateVMkernelIpRouteConfig(
                                                            NetworkSystem, ipRouteConfig,
                                                            isV4Empty, isV6Empty, NetworkInfo, Capabilities,
                                                            Common.Util.Helper.IsEmbeddedESXHost(mHost));
                            }
                        }
                    }
                }
                  
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                base.DoFinish();
            } catch ( Exception e ) {
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
       
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddVirtualNicWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mPnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWatermark
            // 
            resources.ApplyResources(this.picWatermark, "picWatermark");
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tocTOC, "tocTOC");
            // 
            // pnlHeading
            // 
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            // 
            // mGrayText
            // 
            resources.ApplyResources(this.mGrayText, "mGrayText");
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            resources.ApplyResources(this.btnBack, "btnBack");
            resources.ApplyResources(this.btnNext, "btnNext");
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            // 
            // mPnlWait
            // 
            resources.ApplyResources(this.mPnlWait, "mPnlWait");
            // 
            // AddVirtualNicWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AddVirtualNicWizard";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }
       
        #endregion
    }
}
