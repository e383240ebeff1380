/*
 * Runs a multi-page wizard that clones a virtual app into a chosen resource pool, folder and
 * datastore, then issues the clone call with a spec built from the choices. The constructor stores
 * the source, creates the pages and walks the source's nested resource pools to gather every
 * virtual machine, which feeds a migration validator when any exist. Pages call back through
 * SetTarget, PinHost and the TargetStorage setter, which update shared target state; the first two
 * may also inject or skip the host pin and network mapping pages and refresh the table of
 * contents. Source networks, source config, the config target and the environment browser are
 * fetched on first read and cached, and changing the host or compute resource clears the matching
 * cache. DoFinish reads the gathered state to build the clone spec.
 */
namespace VpxClient.Voe.CloneVApp
{
   using System;
   using System.Drawing;
   using System.Collections.Specialized;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Collections.Generic;
   using QuabeVia;
   using QuabeVia.Utils;
   using VpxClient.Common.Localization;
   using VmomiSupport = VmomiSupport;
   using Vmomi = Vmomi;
   using VMConfig = global::VpxClient.VMConfig;

    // Voe Clone VApp Wizard.
    public class CloneVAppWizard : VpxClientCommon.WizardFramework.TocWizard
        , IResourcePoolSelectingWizard
        , INameAndLocationSelectingWizard
    {
        /// <summary>
        /// Set once in the constructor; every source query below reads from it.
        /// </summary>
        private Vmomi.VirtualApp mSourceVApp;
        public Vmomi.VirtualApp SourceVApp
        {
            get { return mSourceVApp; }
        }

        private Vmomi.NetworkArray mSourceNetworks;
        public Vmomi.NetworkArray SourceNetworks
        {
            get
            {
                // First read calls the server and caches the array; AddPages reads its Count, so
                // an empty source network list removes the network mapping page.
                if (mSourceNetworks == null)
                {
                    mSourceNetworks = SourceVApp.GetNetwork();
                }

                return mSourceNetworks;
            }
        }

        private Vmomi.VApp.VAppConfigInfo mSourceVAppConfig;
        public Vmomi.VApp.VAppConfigInfo SourceVAppConfig
        {
            get
            {
                // Cached like SourceNetworks; ShowPropertyPage scans its Property list.
                if (mSourceVAppConfig == null)
                {
                    mSourceVAppConfig = SourceVApp.GetVAppConfig();
                }

                return mSourceVAppConfig;
            }
        }

        /// <summary>
        /// Set only through SetTarget; DoFinish passes it to the clone call as the destination
        /// pool.
        /// </summary>
        private Vmomi.ResourcePool mTargetResourcePool;
        public Vmomi.ResourcePool TargetResourcePool
        {
            get { return mTargetResourcePool; }
        }

        private Vmomi.ComputeResource mTargetComputeResource;
        public Vmomi.ComputeResource TargetComputeResource
        {
            get { return mTargetComputeResource; }
        }

        private Vmomi.HostSystem mTargetHostSystem;
        public Vmomi.HostSystem TargetHostSystem
        {
            get { return mTargetHostSystem; }
            set
            {
                // Clearing the cached config target makes the next TargetConfigTarget read query
                // the new host, which FetchNetworks relies on, so the host must be assigned before
                // networks are fetched.
                mTargetConfigTarget = null;
                mTargetHostSystem = value;
            }
        }

        private VMConfig.StorageSummaryInfo mTargetStorage;
        public VMConfig.StorageSummaryInfo TargetStorage
        {
            get { return mTargetStorage; }
            set
            {
                mTargetStorage = value;
                // Assigning storage immediately recomputes the storage map and clone location, so
                // a value with a non-null Entity is required.
                MapStorage();
            }
        }

        /// <summary>
        /// Null when the target is a plain datastore; DoFinish only sets ResourceMapping when this
        /// is non-null.
        /// </summary>
        private Vmomi.VApp.CloneSpec.ResourceMapArray mStorageMap;
        public Vmomi.VApp.CloneSpec.ResourceMapArray StorageMap
        {
            get { return mStorageMap; }
        }

        /// <summary>
        /// Datastore placed in the clone spec's Location; MapStorage sets it to the chosen
        /// datastore or, for a storage pod, to the child with the most free space.
        /// </summary>
        private Vmomi.Datastore mCloneSpecLocation;

        private Vmomi.Folder mTargetFolder;
        public Vmomi.Folder TargetFolder
        {
            get
            {
                return mTargetFolder;
            }

            set
            {
                mTargetFolder = value;
            }
        }

        private string mTargetVAppName;
        public string TargetVAppName
        {
            get { return mTargetVAppName; }
            set { mTargetVAppName = value; }
        }

        /// <summary>
        /// Always false, so the name page does not check the entered name for uniqueness.
        /// </summary>
        public bool DoNameUniquenessValidation
        {
            get {return false;}
        }

        private Vmomi.NetworkArray mTargetNetworks;
        public Vmomi.NetworkArray TargetNetworks
        {
            get { return mTargetNetworks; }
        }

        /// <summary>
        /// Kept parallel to mTargetNetworks: FetchNetworks appends a name here each time it appends
        /// a network there, so equal indexes refer to the same network.
        /// </summary>
        private StringCollection mTargetNetworkNames;
        public StringCollection TargetNetworkNames
        {
            get { return mTargetNetworkNames; }
        }

        /// <summary>
        /// Stays null until a page sets it; DoFinish then sends an empty mapping array instead.
        /// </summary>
        private Vmomi.VApp.CloneSpec.NetworkMappingPairArray mTargetNetworkMapping;
        public Vmomi.VApp.CloneSpec.NetworkMappingPairArray TargetNetworkMapping
        {
            get { return mTargetNetworkMapping; }
            set { mTargetNetworkMapping = value; }
        }

        /// <summary>
        /// Stays null until a page sets it; DoFinish then sends an empty property array instead.
        /// </summary>
        private Vmomi.KeyValueArray mTargetPropertyValues;
        public Vmomi.KeyValueArray TargetPropertyValues
        {
            get { return mTargetPropertyValues; }
            set { mTargetPropertyValues = value; }
        }

        private Vmomi.Vm.ConfigTarget mTargetConfigTarget;
        public Vmomi.Vm.ConfigTarget TargetConfigTarget
        {
            get
            {
                if (mTargetConfigTarget == null)
                {
                    // Queried for the current TargetHostSystem through the environment browser;
                    // the result is reused until TargetHostSystem is assigned again.
                    mTargetConfigTarget = EnvironmentBrowser.QueryConfigTarget(TargetHostSystem);
                }
                return mTargetConfigTarget;
            }
        }

        // Migration Validator used for storage capacity check
        private VpxClient.VMMigration.MigrationValidator mMigrationValidator;
        /// <summary>
        /// Null when the source vApp holds no virtual machines, which is why every use below checks
        /// for null first.
        /// </summary>
        public VpxClient.VMMigration.MigrationValidator MigrationValidator
        {
            get { return mMigrationValidator; }
        }

        private Vmomi.EnvironmentBrowser mEnvironmentBrowser;
        private Vmomi.EnvironmentBrowser EnvironmentBrowser
        {
            get
            {
                if (mEnvironmentBrowser == null)
                {
                    // Needs SetTarget to have run first; SetTarget also resets mEnvironmentBrowser
                    // so a new compute resource gets its own browser.
                    VpxDebug.Assert(TargetComputeResource != null
                        , "Cannot get environment browser when ComputeResource == null"
                        );
                    mEnvironmentBrowser = mTargetComputeResource.GetEnvironmentBrowser();
                }
                return mEnvironmentBrowser;
            }
        }

        // vm which participate in operation
        Vmomi.VirtualMachineArray mVirtualMachineArray;

        // Pages
        private ResourcePoolSelectionPg mResourceSelectionPg;
        private HostPinPg mHostPinPg;
        private NameAndLocationPg mNameAndLocationPg;
        private SummaryPg mSummaryPg;
        private DatastorePg mDatastorePg;
        private NetworkMappingPg mNetworkMappingPg;
        private PropertiesPg mPropertiesPg;
        private VpxClient.VMMigration.DiskFormatPg mDiskFormatPg;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Page construction must precede the SourceNode assignment and validator setup, since both
        /// write into pages created here.
        /// </summary>
        public CloneVAppWizard(Vmomi.VirtualApp vApp)
        {
            InitializeComponent();

            mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
            mWzContextHelpID = "IDH_VSERVICE_CLONE";

            this.Text = Resource.GetString("CSW.Caption.Clone");

            mSourceVApp = vApp;

            string title = Resource.GetString("CSW.ResourcePoolPg.Title");
            string subtitle = Resource.GetString("CSW.ResourcePoolPg.SubTitle");
            string toc = Resource.GetString("CSW.ResourcePoolPg.TOCentry");
            mResourceSelectionPg =
                new ResourcePoolSelectionPg(this, title, subtitle, toc);
            mHostPinPg = new HostPinPg(this);
            mNameAndLocationPg = new NameAndLocationPg(this);
            mDatastorePg = new DatastorePg(this);
            mSummaryPg = new SummaryPg(this);
            mNetworkMappingPg = new NetworkMappingPg(this);
            mPropertiesPg = new PropertiesPg(this);

            //template create diskformatpg.
            mDiskFormatPg = new VpxClient.VMMigration.DiskFormatPg(this);
            // The disk format page is shared with VM migration, so its label text is replaced for
            // this wizard.
            mDiskFormatPg.staticLabelSelectFormat.Text = Resource.GetString("CSW.LabelSelectProvisioningType");

            // mResourceSelectionPg needs to know the source node.
            mResourceSelectionPg.SourceNode =
                vApp.Service.Inventory.GetNode(vApp);

            // The default clone name is the source node's name, shown for editing on the name
            // page.
            mTargetVAppName = mResourceSelectionPg.SourceNode.Name;

            mVirtualMachineArray = new Vmomi.VirtualMachineArray();

            // Fills mVirtualMachineArray with every VM under the source, including those in nested
            // pools, before the validator and MapStorage read it.
            CollectVMs(mSourceVApp, mVirtualMachineArray);

            // Use migration validator fot storage check
            if (mVirtualMachineArray.Count > 0)
            {
                // Create migration validator
                mMigrationValidator = new VpxClient.VMMigration.MigrationValidator();
                // The validator checks storage capacity for this set of VMs; SetTarget and PinHost
                // later supply its pool, cluster and host.
                mMigrationValidator.VirtualMachineArray = mVirtualMachineArray;

                //need to set the validator value for mDiskPg.
                mDiskFormatPg.MigrationValidator = mMigrationValidator;
            }
            else
            {
                mMigrationValidator = null;
            }
        }

        /// <summary>
        /// The add order defines page order. Skips are applied after Initialize, and FetchNetworks
        /// or SetTarget can later reinstate or remove the network mapping and host pin pages.
        /// </summary>
        public override void AddPages()
        {
            mPages.Preallocate(10);

            mPages.AddPage(mResourceSelectionPg);
            mPages.AddPage(mHostPinPg);
            mPages.AddPage(mNameAndLocationPg);
            mPages.AddPage(mDatastorePg);
            mPages.AddPage(mDiskFormatPg);
            mPages.AddPage(mNetworkMappingPg);
            mPages.AddPage(mPropertiesPg);
            mPages.AddPage(mSummaryPg);

            mPages.Initialize();

            if (SourceNetworks.Count == 0)
            {
                mPages.SkipPage(mNetworkMappingPg);
            }

            // The properties page is shown only when at least one source property is
            // user-configurable.
            if (!ShowPropertyPage())
            {
                mPages.SkipPage(mPropertiesPg);
            }

            // Rebuilds the table of contents so skipped pages drop out of it.
            RepopulateToc();
        }

        /// <summary>
        /// Clears the list, then runs the base summarizer over each page from the first one onward;
        /// BeginUpdate and EndUpdate batch the redraw.
        /// </summary>
        public override void AccumulateSummary(ListView list)
        {
            list.BeginUpdate();
            list.Items.Clear();
            VpxClientCommon.WizardFramework.PageList.PageListDelegate summarizer
                    = new VpxClientCommon.WizardFramework.PageList.PageListDelegate(base.Summarizer);
            mPages.ForAllFrom(mResourceSelectionPg, summarizer, list);

            list.EndUpdate();
        }

        /// <summary>
        /// Builds the clone spec from the wizard state and calls Clone. Any exception, including
        /// from the clone call, is shown in a dialog and not rethrown.
        /// </summary>
        public override void DoFinish()
        {
            using (new VpxClient.Common.Util.HourglassCursor())
            {
                try
                {
                    Vmomi.VApp.CloneSpec cloneSpec = new Vmomi.VApp.CloneSpec();
                    cloneSpec.Location = mCloneSpecLocation;

                    if (mStorageMap != null)
                    {
                        cloneSpec.ResourceMapping = mStorageMap;
                    }

                    // No resource allocation is sent with the clone.
                    cloneSpec.ResourceSpec = null;
                    cloneSpec.VmFolder = TargetFolder;

                    if (TargetNetworkMapping == null)
                    {
                        cloneSpec.NetworkMapping
                            = new Vmomi.VApp.CloneSpec.NetworkMappingPairArray();
                    }
                    else
                    {
                        cloneSpec.NetworkMapping = TargetNetworkMapping;
                    }

                    if (TargetPropertyValues == null)
                    {
                        cloneSpec.Property = new Vmomi.KeyValueArray();
                    }
                    else
                    {
                        cloneSpec.Property = TargetPropertyValues;
                    }

                    // Maps the chosen disk transform to a provisioning type: sparse becomes thin
                    // and flat becomes thick. A null transform or any other value leaves
                    // Provisioning unset.
                    if (mDiskFormatPg.Transform != null)
                    {
                        if (mDiskFormatPg.Transform.Value == Vmomi.Vm.RelocateSpec.Transformation.sparse)
                        {
                            cloneSpec.Provisioning = TypeOps.ServerGivenEnumName(Vmomi.VApp.CloneSpec.ProvisioningType.thin);
                        }
                        else if (mDiskFormatPg.Transform.Value == Vmomi.Vm.RelocateSpec.Transformation.flat)
                        {
                            cloneSpec.Provisioning = TypeOps.ServerGivenEnumName(Vmomi.VApp.CloneSpec.ProvisioningType.thick);
                        }
                    }

                    // The target pool's navigation node is expanded before the clone request is
                    // sent.
                    VpxClient.Common.Globals.TheNavView.ExpandNodeIfRepresented(TargetResourcePool);

                    SourceVApp.Clone(TargetVAppName,
                       TargetResourcePool,
                       cloneSpec);
                }
                catch (System.Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
        }

        /// <summary>
        /// A plain datastore becomes the location directly, with no map. For a storage pod, the
        /// child with the most free space holds the config; for example, children with 50 and 200
        /// units free make the 200 one the location. VMs are then sorted by committed bytes and
        /// assigned across the children.
        /// </summary>
        private void MapStorage()
        {
            if (!(TargetStorage.Entity is Vmomi.StoragePod))
            {
                // regular datastore, no need to map

                // Free the old storage map.
                mStorageMap = null;
                // The 'as' cast yields null when the entity is not a Datastore.
                mCloneSpecLocation = TargetStorage.Entity as Vmomi.Datastore;
                return;
            }

            //Voe will only clone using the datastore to store the config file..
            List<DSInfo> dsInfo = new List<DSInfo>();
            foreach (VMConfig.StorageSummaryInfo storageSummaryInfo
                        in TargetStorage.Children)
            {
                dsInfo.Add(new DSInfo(storageSummaryInfo,
                    storageSummaryInfo.FreeSpace));
            }

            //need to set the target to the largest datastore...
            DSInfo ds = StorageHelper.GetDatastoreWithMostFreeSpace(dsInfo);
            mCloneSpecLocation = ds.StorageSummaryInfo.Entity as Vmomi.Datastore;

            // build list of vmInfo
            List<VMInfo> vmInfo = new List<VMInfo>();
            foreach (Vmomi.VirtualMachine vm in mVirtualMachineArray)
            {
                Vmomi.Vm.Summary summary = vm.GetSummary();
                // Committed storage from each VM summary is the size used when distributing VMs
                // over the pod's datastores.
                long bytesUsed = summary.Storage.Committed;
                vmInfo.Add(new VMInfo(vm, bytesUsed));
            }

            // Sorted with VMSizeComparator before mapping, so StorageHelper sees the VMs in that
            // size order.
            vmInfo.Sort(new VMSizeComparator());

            // build relocate spec

            Vmomi.VApp.CloneSpec.ResourceMapArray storageMap
                = new Vmomi.VApp.CloneSpec.ResourceMapArray();

            //Voe is not concerned about where the actual disk are located, as long as
            //the config files are there..
            StorageHelper.MapVMsToDatastores(storageMap, vmInfo, dsInfo);

            mStorageMap = storageMap;
        }

        /// <summary>
        /// Called once a host is chosen on the pin page. Setting the host clears the cached config
        /// target, so the FetchNetworks call that follows queries the newly pinned host.
        /// </summary>
        public void PinHost(Vmomi.HostSystem targetHostSystem)
        {
            TargetHostSystem = targetHostSystem;

            if (mMigrationValidator != null)
            {
                mMigrationValidator.HostSystem = targetHostSystem;
            }

            FetchNetworks();
        }

        public Vmomi.Folder FixedFolder
        {
            get { return null; }
        }

        /// <summary>
        /// Records the chosen compute resource and pool and drops the cached environment browser.
        /// For a cluster, the host is cleared and either the pin page gets the cluster's hosts or
        /// networks are fetched at once. A standalone resource uses its single host and never needs
        /// a pin.
        /// </summary>
        public void SetTarget(Vmomi.ComputeResource computeResource
                              , Vmomi.ResourcePool rp)
        {
            mTargetComputeResource = computeResource;
            mEnvironmentBrowser = null;
            mTargetResourcePool = rp;

            if (mMigrationValidator != null)
            {
                mMigrationValidator.ResourcePool = rp;
            }

            bool needPin;
            if (computeResource is Vmomi.ClusterComputeResource)
            {
                TargetHostSystem = null;
                if (mMigrationValidator != null)
                {
                    mMigrationValidator.HostSystem = null;
                }

                Vmomi.ClusterComputeResource cluster
                    = (Vmomi.ClusterComputeResource)computeResource;

                // Networks cannot be fetched yet when a pin is needed, because there is no host
                // until PinHost runs.
                needPin = ClusterNeedsPin(cluster);

                if (needPin)
                {
                    mHostPinPg.SetHosts(cluster.GetHost());
                }
                else
                {
                    FetchNetworks();
                }

                if (mMigrationValidator != null)
                {
                    mMigrationValidator.Cluster = cluster;
                }
            }
            else
            {
                VmomiSupport.ComputeResourceNode crNode = (VmomiSupport.ComputeResourceNode)VimContext.Service.Inventory.GetNode(computeResource);
                // The standalone resource's host comes from its inventory node rather than from a
                // server query.
                TargetHostSystem = (Vmomi.HostSystem)crNode.HostSystemNode.ManagedObject;
                needPin = false;
                FetchNetworks();

                if (mMigrationValidator != null)
                {
                    mMigrationValidator.HostSystem = TargetHostSystem;
                }}

            // Adjust pages as necessary
            if (needPin && !mPages.IsReachable(mHostPinPg))
            {
                mPages.InjectPage(mHostPinPg, mResourceSelectionPg);
                RepopulateToc();
            }
            else if (!needPin && mPages.IsReachable(mHostPinPg))
            {
                mPages.SkipPage(mHostPinPg);
                RepopulateToc();
            }
        }

        public Vmomi.ManagedEntity ResourcePoolSelectionRoot
        {
            // Resource selection is rooted at the datacenter that contains the source vApp.
            get { return mSourceVApp.Service.Inventory.DatacenterFor[mSourceVApp]; }
        }

        public VpxClientCommon.TreeFilters ResourcePoolSelectionFilter
        {
            get {
                return VpxClientCommon.TreeFilters.ComputeResources | VpxClientCommon.TreeFilters.ResourcePools | VpxClientCommon.TreeFilters.VirtualApps;}
        }

        /// <summary>
        /// With read privilege on the cluster, a pin is needed when DRS is disabled or its default
        /// VM behavior is neither partially nor fully automated; for example, DRS enabled in manual
        /// mode returns true and fully automated returns false. Without that privilege, a pin is
        /// needed whenever the cluster has connected hosts.
        /// </summary>
        private bool ClusterNeedsPin(Vmomi.ClusterComputeResource cluster)
        {
            if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(cluster
                        , VmomiSupport.PrivilegeIds.System.Read) == true)
            {
                Vmomi.Cluster.ConfigInfoEx configInfo
                    = cluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
                VpxDebug.Assert(configInfo != null);

                Vmomi.Cluster.DrsConfigInfo drsConfigInfo
                    = configInfo.DrsConfig;

                if (drsConfigInfo.Enabled.Value == false
                    || (drsConfigInfo.DefaultVmBehavior != Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated
                        && drsConfigInfo.DefaultVmBehavior != Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated))
                {
                    return true;
                }
                return false;
            }
            else if (mVimContext.Service.Inventory.ClusterHasConnectedHosts(cluster) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first: a pool's own VMs are appended before recursing into each child pool, so VMs
        /// of nested pools follow those of their parent.
        /// </summary>
        private void CollectVMs(Vmomi.ResourcePool resourcePool, Vmomi.VirtualMachineArray vms)
        {
            Vmomi.VirtualMachineArray vmArray = resourcePool.GetVm();
            foreach(Vmomi.VirtualMachine vm in vmArray)
            {
                vms.Append(vm);
            }

            foreach(Vmomi.ResourcePool pool in resourcePool.GetResourcePool())
            {
                CollectVMs(pool, vms);
            }
        }

        /// <summary>
        /// Rebuilds both target network lists from the config target: standard networks come first,
        /// then distributed portgroups, and only those the user holds the Network.Assign privilege
        /// on are kept (portgroups must also be bindable). The mapping page is then injected after
        /// the datastore page or skipped, based on ShowNetworkMapping, which may read these lists.
        /// </summary>
        private void FetchNetworks()
        {
            // New arrays are built rather than cleared, so a previous host's networks never carry
            // over.
            mTargetNetworks = new Vmomi.NetworkArray();
            mTargetNetworkNames = new StringCollection();
            Vmomi.Vm.NetworkInfoArray targetNetworkInfoArray = TargetConfigTarget.Network;
            foreach (Vmomi.Vm.NetworkInfo net in targetNetworkInfoArray)
            {
                if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(net.Network.Network, VmomiSupport.PrivilegeIds.Network.Assign) == true)
                {
                    mTargetNetworks.Append(net.Network.Network);
                    mTargetNetworkNames.Add(net.Name);
                }
            }
            Vmomi.Dvs.DistributedVirtualPortgroupInfoArray dvPortgroupInfoArray
                    = TargetConfigTarget.DistributedVirtualPortgroup;
            foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo dvPortgroupInfo
                    in dvPortgroupInfoArray)
            {
                if (VpxClientGraphics.DVS.Diagram.Common.DVSUtil.CanBindTo(dvPortgroupInfo)
                    && VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(dvPortgroupInfo.Portgroup, VmomiSupport.PrivilegeIds.Network.Assign) == true)
                {
                    mTargetNetworks.Append(dvPortgroupInfo.Portgroup);
                    mTargetNetworkNames.Add(dvPortgroupInfo.PortgroupName);
                }
            }

            if (mNetworkMappingPg.ShowNetworkMapping())
            {
                // Inject the network mapping page, if it has not already been
                if (!mPages.IsReachable(mNetworkMappingPg))
                {
                    mPages.InjectPage(mNetworkMappingPg, mDatastorePg);
                    RepopulateToc();
                }
            }
            else
            {
                // Take out the network mapping page
                if (mPages.IsReachable(mNetworkMappingPg))
                {
                    mPages.SkipPage(mNetworkMappingPg);
                    RepopulateToc();
                }
            }
        }

        private bool ShowPropertyPage()
        {
            // Skip property page if no userConfigurable properties
            foreach (Vmomi.VApp.PropertyInfo prop
                in SourceVAppConfig.Property)
            {
                // Returns on the first user-configurable property; an empty property list yields
                // false.
                if (prop.UserConfigurable == true)
                    return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base form then
            // disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set and resumed at the end, so the form lays
        /// itself out once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneVAppWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // tocTOC
            //
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            //
            // pnlPage
            //
            this.pnlPage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            //
            // CloneVAppWizard
            //
            this.ClientSize = new System.Drawing.Size(632, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CloneVAppWizard";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
