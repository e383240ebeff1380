/*
 * Shows, on a host configuration page, where virtual machine swap files are placed for the
 * selected host, and offers a link to change that placement. SetObject clears the cached
 * configuration and calls SetUpFilter, which registers one property filter covering the host's
 * compute resource (ConfigurationEx) and the host itself (Config). Each change delivered to
 * OnUpdates is stored in one of two cache fields, and then InitializePage rebuilds the page.
 * InitializePage checks the host capability, toggles the controls, works out cluster membership,
 * writes the location text, and then adds or removes the cluster info row and may disable the edit
 * link. Clicking the link copies the cached state into a VMSwapfileLocationForm and shows it as a
 * modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.VMMigration;
using VpxClientCommon.Util;
using QuabeVia;

namespace VpxClient.HostConfig
{
    public class VMSwapfileLocation : HostConfigPage
    {
        #region Constructors & Destructors
        /// <summary>
        /// Builds the controls first, so pictureBoxInfo exists when its info icon is loaded from
        /// resources. The icon sits in row 1 beside the cluster info label.
        /// </summary>
        public VMSwapfileLocation()
        {
            InitializeComponent();
            pictureBoxInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only if it was
        /// created, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Data Members
        /// <summary>
        /// The host being shown. SetObject sets it, and every query and check on the page reads it.
        /// </summary>
        private Vmomi.HostSystem mHostSystem;
        /// <summary>
        /// Latest compute resource configuration from OnUpdates. It is null before the first update
        /// arrives and again after the object changes, and while it is null SetSwapfileLocation
        /// leaves the "getting data" text in place.
        /// </summary>
        private Vmomi.ComputeResource.ConfigInfo mComputeResourceConfigInfo;
        /// <summary>
        /// Latest host configuration from OnUpdates. GetSwapDatastore reads the host's local swap
        /// datastore from it.
        /// </summary>
        private Vmomi.Host.ConfigInfo mHostConfigInfo;
        /// <summary>
        /// Looked up again on every InitializePage run and passed to the dialog, which reconfigures
        /// it when the placement changes.
        /// </summary>
        private Vmomi.ComputeResource mComputeResource;
        /// <summary>
        /// True when the host's compute resource is a ClusterComputeResource. It selects the
        /// cluster info row here and disables both radio buttons in the dialog.
        /// </summary>
        private bool mIsHostInCluster;
        /// <summary>
        /// True only after SetSwapfileLocation has written a final location text. While it is
        /// false, SetUpInfoLabelAndEditLink disables the edit link.
        /// </summary>
        private bool mIsUpdateComplete;

        private System.ComponentModel.IContainer components;
        private HeaderLabel staticHeaderLabel;
        private EvteTo.CustomControls.LinkLabelEx staticLinkLabelEditLocation;
        private Label staticLabelInfo;
        private ConfigSummaryRow mConfigSummaryRowLocation;
        private HeaderLabel headerLabel1;
        private TableLayoutPanel tableLayoutPanel;
        private PictureBox pictureBoxInfo;
        private Label mLblHostInClusterInfo;
        #endregion

        #region Properties
        /// <summary>
        /// Builds a new spec on every read that lists only the HostSystem property id, which
        /// declares that this page needs a host in its context.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
        {
            get
            {
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl vimContextSpec
                    = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                vimContextSpec.AddPropertyId(typeof(Vmomi.HostSystem));
                return vimContextSpec;
            }
        }
        #endregion

        #region Overriden
        /// <summary>
        /// Update the page for a new managed object.
        /// </summary>
        /// <param name="obj"></param>
        protected override void SetObject(QuabeVia.ManagedObject obj)
        {
            // Reference comparison. Selecting the same object again returns before the caches are
            // cleared or the filter is rebuilt.
            if (obj == ManagedObject)
                return; //pointing at the same object

            // The base call runs before the null check, so the base also sees a cleared object. On
            // null, the cached fields keep their old values.
            base.SetObject(obj);
            if (obj == null)
                return; //setting to nothing.

            // Both caches are cleared so values from the previous host are not shown while updates
            // for the new host are pending.
            mComputeResourceConfigInfo = null;
            mHostConfigInfo = null;
            // Casts the base's mManagedObject rather than obj. A non-HostSystem object throws
            // InvalidCastException here.
            mHostSystem = (Vmomi.HostSystem)mManagedObject;
            SetUpFilter();
        }

        /// <summary>
        /// Builds one filter spec with two object specs and two property specs. Each property spec
        /// selects by Type, so the ConfigurationEx path applies to the compute resource and the
        /// Config path to the host. Skip is false so each object's own properties are reported.
        /// Updates from the registered filter arrive in OnUpdates.
        /// </summary>
        private void SetUpFilter()
        {
            Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

            // Fill out the object spec for the computeResource.
            Vmomi.Core.PropertyCollector.ObjectSpec oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            // The compute resource is read from the inventory map for this host. It can be either
            // a standalone compute resource or a cluster.
            oSpec.Obj = VIService.Inventory.ComputeResourceFor[mHostSystem];
            oSpec.Skip = false;
            filterSpec.ObjectSet.Append(oSpec);

            // Fill out the property specs for the cluster.
            Vmomi.Core.PropertyCollector.PropertySpec pSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            pSpec.Type = typeof(Vmomi.ComputeResource);
            // Values for this path arrive in OnUpdates as ComputeResource.ConfigInfo.
            pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx);

            filterSpec.PropSet.Append(pSpec);

            oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            oSpec.Obj = mHostSystem;
            oSpec.Skip = false;

            filterSpec.ObjectSet.Append(oSpec);

            pSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            pSpec.Type = typeof(Vmomi.HostSystem);
            // Values for this path arrive in OnUpdates as Host.ConfigInfo.
            pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config);

            filterSpec.PropSet.Append(pSpec);
            CreateFilter(filterSpec);
        }

        /// <summary>
        /// Walks filter updates, then object updates, then changes, and routes each change by the
        /// runtime type of its value. A change whose value is neither type leaves both caches
        /// untouched but still rebuilds the page. Because InitializePage runs once per change, a
        /// batch holding both properties rebuilds twice, and the first rebuild sees only the first
        /// value stored.
        /// </summary>
        protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objectUpdate in fUpdate.ObjectSet)
                {
                    foreach (Vmomi.Core.PropertyCollector.Change change in objectUpdate.ChangeSet)
                    {
                        if (change.Val is Vmomi.ComputeResource.ConfigInfo)
                        {
                            mComputeResourceConfigInfo = (Vmomi.ComputeResource.ConfigInfo)change.Val;
                        }
                        else if (change.Val is Vmomi.Host.ConfigInfo)
                        {
                            mHostConfigInfo = (Vmomi.Host.ConfigInfo)change.Val;
                        }

                        InitializePage();
                    }
                }
            }
            // Processes pending window messages so the repaints from the rebuilds are handled
            // before returning.
            Application.DoEvents();          
        }               

        /// <summary>
        /// The feature check comes first. On an unsupported host, the controls are hidden and the
        /// method stops, so the cluster flag and location text keep their previous values.
        /// </summary>
        private void InitializePage()
        {
            bool isSupported = IsFeatureSupported();
            UpdateControlsForFeatureSupport(isSupported);
            if (!isSupported)
            {
                return;
            }
        
            if (mHostSystem != null)
            {
                // Cluster membership is recomputed on every update, so a host that moves into or
                // out of a cluster is picked up on the next update.
                mComputeResource = VIService.Inventory.ComputeResourceFor[mHostSystem];
                if (mComputeResource is Vmomi.ClusterComputeResource)
                {
                    mIsHostInCluster = true;
                }
                else
                {
                    mIsHostInCluster = false;
                }
                // Must run before SetUpInfoLabelAndEditLink, because it sets mIsUpdateComplete and
                // returns the VM-directory flag that the next call uses.
                bool isVMDirSwapfileLocation = SetSwapfileLocation();
                SetUpInfoLabelAndEditLink(isVMDirSwapfileLocation);                
            }
        }

        /// <summary>
        /// Runs after UpdateControlsForFeatureSupport has enabled the link from connection state
        /// and privilege. This method only ever disables the link and never enables it.
        /// </summary>
        private void SetUpInfoLabelAndEditLink(bool IsVMDirSwapfileLocation)
        {
            // Keeps the link disabled while the location is unresolved. For example, this happens
            // when no compute resource config has arrived yet, or when the placement is host-local
            // with no datastore name on a host that is neither clustered nor in a single-host
            // inventory.
            if (!mIsUpdateComplete)
            {
                this.staticLinkLabelEditLocation.Enabled = false;
            }

            // For a clustered host, the info text depends on the placement. When swap files go to
            // the VM directory, the link is also disabled.
            if (mIsHostInCluster)
            {
                if (IsVMDirSwapfileLocation)
                {
                    // if host belongs to a cluster and changing swap file location is not possible
                    staticLinkLabelEditLocation.Enabled = false;
                    mLblHostInClusterInfo.Text = Resource.GetString("HostConfig.VMSwapfileLocation.HostInClusterWithVMDir");
                }
                else
                {
                    mLblHostInClusterInfo.Text = Resource.GetString("HostConfig.VMSwapfileLocation.HostInClusterWithDatastore"); 
                }

                // A row style for row 1 is inserted only when the label is absent from the panel,
                // so repeated updates do not stack styles. The designer places the label in row 1
                // at start, so the first pass inserts nothing.
                if (!tableLayoutPanel.Controls.Contains(mLblHostInClusterInfo))
                {
                    RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
                    tableLayoutPanel.RowStyles.Insert(1, rowStyle);
                }

                tableLayoutPanel.Controls.Add(pictureBoxInfo, 0, 1);
                tableLayoutPanel.Controls.Add(mLblHostInClusterInfo, 1, 1);
            }
            else
            {
                // On a standalone host, the icon, the label and the row 1 style are removed only
                // if the label is present, which shifts the header and summary rows up. Later
                // calls find the label absent and do nothing.
                if (tableLayoutPanel.Controls.Contains(mLblHostInClusterInfo))
                {
                    tableLayoutPanel.Controls.Remove(pictureBoxInfo);
                    tableLayoutPanel.Controls.Remove(mLblHostInClusterInfo);
                    tableLayoutPanel.RowStyles.RemoveAt(1);
                }
            }
        }
        #endregion      
        
        /// <summary>
        /// Returns the host capability's LocalSwapDatastoreSupported flag. A null host, a null
        /// capability or a thrown exception all give false, and the exception is shown to the user
        /// first.
        /// </summary>
        private bool IsFeatureSupported()
        {
            bool isSupported = false;
            VpxDebug.Assert(null != mHostSystem);
            try
            {
                if (mHostSystem != null)
                {
                    Vmomi.Host.Capability hostCap = mHostSystem.GetCapability();
                    if (hostCap != null)
                    {
						isSupported = hostCap.LocalSwapDatastoreSupported;
                    }
                }
            }
            catch(Exception e)
            {
                Dialogs.ShowException(e);
            }
            return isSupported;
        }

        /// <summary>
        /// The info label stays visible in both cases with different text. The dotted header, the
        /// summary row and the link are hidden entirely when the feature is unsupported. When it is
        /// supported, the link is enabled only for a connected host whose user passes the storage
        /// configuration privilege check.
        /// </summary>
        private void UpdateControlsForFeatureSupport(bool featureSupported)
        {
            if (!featureSupported)
            {
                this.staticLabelInfo.Text = Resource.GetString("HostConfig.VMSwapfileLocation.Featurenotsupportedhost");               
            }
            else
            {                
                this.staticLabelInfo.Text = Resource.GetString("HostConfig.VMSwapfileLocation.LabelInfo");
                this.staticLinkLabelEditLocation.Enabled = IsHostConnected && CheckPermissions();
            }

            headerLabel1.Visible = featureSupported;
            mConfigSummaryRowLocation.Visible = featureSupported;
            staticLinkLabelEditLocation.Visible = featureSupported;          
        }

        /// <summary>
        /// Short-circuits to false for a null host before checking the Host.Config.Storage
        /// privilege on it.
        /// </summary>
        private bool CheckPermissions()
        {
            return mHostSystem != null
                && Helper.CheckPrivilegeOnEntity(mHostSystem, VmomiSupport.PrivilegeIds.Host.Config.Storage);
        }

        /// <summary>
        /// Starts by marking the update incomplete and showing "getting data". Each branch that
        /// settles the text sets mIsUpdateComplete to true. The method returns true only for the
        /// VM-directory placement. Parsing ignores case, so "VMDIRECTORY" yields vmDirectory. An
        /// unknown or null placement string throws, the exception is shown, and the "getting data"
        /// text stays.
        /// </summary>
        private bool SetSwapfileLocation()
        {
            bool isVMDirSwapfileLocation = false;
            mIsUpdateComplete = false;            
            mConfigSummaryRowLocation.RowValue = Resource.GetString("HostConfig.VMSwapfileLocation.GettingData");
            if(mComputeResourceConfigInfo != null)
            {
                try
                {
                    Vmomi.Vm.ConfigInfo.SwapPlacementType swapLocationType = (Vmomi.Vm.ConfigInfo.SwapPlacementType)Enum.Parse(typeof(Vmomi.Vm.ConfigInfo.SwapPlacementType),
                                                mComputeResourceConfigInfo.VmSwapPlacement, true);
                    
                    if(Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory == swapLocationType)
                    {
                        isVMDirSwapfileLocation = true;
                        mConfigSummaryRowLocation.RowValue = Resource.GetString("HostConfig.VMSwapfileLocation.ChoiceVMDirectory");
                        mIsUpdateComplete = true;
                    }
                    else if(Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal == swapLocationType)
                    {
						// The name stays empty when the host has no local swap datastore or when
						// that datastore's info cannot be read.
						string datastoreName = string.Empty;
                        Vmomi.Datastore datastore = GetSwapDatastore();
                        if (datastore != null)
                        {
                            Vmomi.Datastore.Info datastoreInfo = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(datastore);
                            if (datastoreInfo != null)
                            {
								datastoreName = datastoreInfo.Name;
                            }
                        }

						if (datastoreName.Length > 0)
						{
							mConfigSummaryRowLocation.RowValue = string.Format(Resource.GetString("HostConfig.VMSwapfileLocation.ChoiceHostLocalDatastore"),
                                                                                    datastoreName);
							mIsUpdateComplete = true;
						}
						else if (mIsHostInCluster || mVimContext.Service.Inventory.IsSingleHost) //stand alone host
						{
							mConfigSummaryRowLocation.RowValue = Resource.GetString("HostConfig.VMSwapfileLocation.ChoiceDatastoreNotSelected");
							mIsUpdateComplete = true;
						}
                    }
                }
                catch(Exception e)
                {
                    Dialogs.ShowException(e);
                }
            }
            return isVMDirSwapfileLocation;
        }

        /// <summary>
        /// The using block disposes the dialog after it closes. The wait cursor covers only the
        /// data gathering, and the finally block restores it. If any setup step throws, the
        /// exception is shown and the dialog still opens with whatever was set before the failure.
        /// </summary>
        private void staticLinkLabelEditLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (VMSwapfileLocationForm vmSwapfileLocationForm = new VMSwapfileLocationForm())
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

					Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = GetDatastoreInfoArray();
                    Vmomi.Datastore datastore = GetSwapDatastore();                    

                    // Parsed the same case-insensitive way as in SetSwapfileLocation. The dialog
                    // keeps this value as the baseline that ApplyChanges compares the new choice
                    // against.
                    Vmomi.Vm.ConfigInfo.SwapPlacementType swapPlacementType = (Vmomi.Vm.ConfigInfo.SwapPlacementType)Enum.Parse(typeof(Vmomi.Vm.ConfigInfo.SwapPlacementType),
                                                        mComputeResourceConfigInfo.VmSwapPlacement, true);

                    vmSwapfileLocationForm.SwapFilePlacement = swapPlacementType;
                    vmSwapfileLocationForm.IsHostPresentInCluster = mIsHostInCluster;
                    // The datastore list is attached and initialized before the current swap
                    // datastore is selected in it.
                    vmSwapfileLocationForm.SetDatastoreArray(datastoreInfoArray);
                    vmSwapfileLocationForm.SetSelectedDatastore(datastore);
                    vmSwapfileLocationForm.ComputeResource = mComputeResource;
                    vmSwapfileLocationForm.HostSystem = mHostSystem;
                }
                catch (Exception ex)
                {
                    Dialogs.ShowException(ex);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                vmSwapfileLocationForm.ShowDialog();
            }
        }

        /// <summary>
        /// Keeps only the datastores that TestDatastore accepts. If the loop throws, the exception
        /// is shown and the datastores collected so far are returned.
        /// </summary>
        private Vmomi.Vm.DatastoreInfoArray GetDatastoreInfoArray()
        {
            Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
            try
            {                
                Vmomi.Vm.DatastoreInfoArray tempDatastoreInfoArray = QueryConfigTargetDatastores();
                foreach (Vmomi.Vm.DatastoreInfo datastoreInfo in tempDatastoreInfoArray)
                {
                    if (TestDatastore(datastoreInfo))
                    {
                        datastoreInfoArray.Append(datastoreInfo);
                    }
                }
            }
            catch(Exception ex)
            {
                Dialogs.ShowException(ex);
            }
            return datastoreInfoArray;
        }

        /// <summary>
        /// Follows host to compute resource to environment browser to the config target for this
        /// host. A null at any step, or an exception, returns the empty array created at the start.
        /// </summary>
        private Vmomi.Vm.DatastoreInfoArray QueryConfigTargetDatastores()
        {   
            Vmomi.Vm.DatastoreInfoArray datastores = new Vmomi.Vm.DatastoreInfoArray();
            try
            {
                if (mHostSystem != null)
                {
                    Vmomi.ComputeResource computeResource = mHostSystem.Service.Inventory.ComputeResourceFor[mHostSystem];
                    if (computeResource != null)
                    {
                        Vmomi.EnvironmentBrowser envBrowser = computeResource.GetEnvironmentBrowser();
                        if (envBrowser != null)
                        {
                            Vmomi.Vm.ConfigTarget configTarget = envBrowser.QueryConfigTarget(mHostSystem);
                            if (configTarget != null)
                            {
                                datastores = configTarget.Datastore;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Dialogs.ShowException(ex);
            }
            return datastores;
        }

        /// <summary>
        /// Returns true exactly when DatastoreMode.ReadOnly reports the datastore as not read-only.
        /// </summary>
        private static bool TestDatastore(Vmomi.Vm.DatastoreInfo datastoreInfo)
        {
            bool isDatastoreSupported = false;
            bool isReadOnlyDatastore = DatastoreMode.ReadOnly(datastoreInfo);
            if (!isReadOnlyDatastore)
            {
                isDatastoreSupported = true;
            }
            else
            {
                isDatastoreSupported = false;
            }
            return isDatastoreSupported;
        }

        /// <summary>
        /// Returns null until a host Config update has arrived, or when the host has no local swap
        /// datastore set.
        /// </summary>
        private Vmomi.Datastore GetSwapDatastore()
        {
            Vmomi.Datastore datastore = null;
            if (mHostConfigInfo != null)
            {
                datastore = mHostConfigInfo.LocalSwapDatastore;
            }
            return datastore;
        }

        #region Component Designer generated code
        /// <summary>
        /// The panel holds the info text in row 0 spanning both columns, the icon and cluster label
        /// in row 1, the dotted header in row 2 and the location summary in row 3. The edit link
        /// and the top header sit outside the panel. Row 1 is the row that
        /// SetUpInfoLabelAndEditLink inserts and removes. The link uses the same color whether
        /// visited or not, so it does not change after a click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMSwapfileLocation));
            this.staticHeaderLabel = new HeaderLabel();
            this.staticLinkLabelEditLocation = new EvteTo.CustomControls.LinkLabelEx();
            this.staticLabelInfo = new Label();
            this.mConfigSummaryRowLocation = new ConfigSummaryRow();
            this.headerLabel1 = new HeaderLabel();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.pictureBoxInfo = new PictureBox();
            this.mLblHostInClusterInfo = new Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // staticHeaderLabel
            // 
            this.staticHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
            resources.ApplyResources(this.staticHeaderLabel, "staticHeaderLabel");
            this.staticHeaderLabel.Closed = false;
            this.staticHeaderLabel.Name = "staticHeaderLabel";
            // 
            // staticLinkLabelEditLocation
            // 
            resources.ApplyResources(this.staticLinkLabelEditLocation, "staticLinkLabelEditLocation");
            this.staticLinkLabelEditLocation.AntiAliasedText = false;
            this.staticLinkLabelEditLocation.LinkBehavior = LinkBehavior.NeverUnderline;
            this.staticLinkLabelEditLocation.LinkColor = Color.FromArgb(0, 102, 255);
            this.staticLinkLabelEditLocation.Name = "staticLinkLabelEditLocation";
            this.staticLinkLabelEditLocation.TabStop = true;
            this.staticLinkLabelEditLocation.VisitedLinkColor = Color.FromArgb(0, 102, 255);
            this.staticLinkLabelEditLocation.LinkClicked += new LinkLabelLinkClickedEventHandler(this.staticLinkLabelEditLocation_LinkClicked);
            // 
            // staticLabelInfo
            // 
            resources.ApplyResources(this.staticLabelInfo, "staticLabelInfo");
            this.tableLayoutPanel.SetColumnSpan(this.staticLabelInfo, 2);
            this.staticLabelInfo.Name = "staticLabelInfo";
            // 
            // mConfigSummaryRowLocation
            // 
            resources.ApplyResources(this.mConfigSummaryRowLocation, "mConfigSummaryRowLocation");
            this.tableLayoutPanel.SetColumnSpan(this.mConfigSummaryRowLocation, 2);
            this.mConfigSummaryRowLocation.Name = "mConfigSummaryRowLocation";
            // 
            // headerLabel1
            // 
            resources.ApplyResources(this.headerLabel1, "headerLabel1");
            this.headerLabel1.BorderStyle_ = HeaderLabel.Style.DottedLine;
            this.headerLabel1.Caption = null;
            this.headerLabel1.Closed = false;
            this.tableLayoutPanel.SetColumnSpan(this.headerLabel1, 2);
            this.headerLabel1.Name = "headerLabel1";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.staticLabelInfo, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.mConfigSummaryRowLocation, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.headerLabel1, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxInfo, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.mLblHostInClusterInfo, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // mLblHostInClusterInfo
            // 
            resources.ApplyResources(this.mLblHostInClusterInfo, "mLblHostInClusterInfo");
            this.mLblHostInClusterInfo.Name = "mLblHostInClusterInfo";
            // 
            // VMSwapfileLocation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.staticLinkLabelEditLocation);
            this.Controls.Add(this.staticHeaderLabel);
            this.Name = "VMSwapfileLocation";
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
