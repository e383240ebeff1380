/*
 * Wizard page that decides where an added host's resources go in a DRS cluster: either under the
 * cluster itself or in a new named resource pool under the cluster's root pool. OnActivate fills
 * in a default pool name, which the inventory reserves as unique under that root pool when it
 * exists. ValidateData rejects an empty or duplicate name, then only warns when the host lacks
 * some datastores of the cluster's storage pods. Whether the host's own pool tree holds a vApp is
 * worked out once, cached in mHasVApps, and drives both the red warning label and an extra summary
 * row while the "no new pool" option is selected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using System.Diagnostics;

namespace VpxClient.AddHostWizard {
    /// lang:eng
    /// <summary>
    /// This wizard page chooses the resource pool given the host is being added 
    /// to a DRS cluster.
    /// </summary>
    public class NWzDRSClusterResourcePool : TocWzPage {
        private System.ComponentModel.Container components = null;

        private GroupBox groupBox1;
        private Label staticHelpLabel;
        RadioButton mRadioNewResourcePool;
        private RadioButton mRadioNoNewResourcePool;
        private TextBox mTextRpName;
        private Label label1;
        private Label mWarningLabel;
        
        // the model
        private NWz mNWizard;
        /// <summary>
        /// Set only by the client constructor, like mNWizard; the parameterless constructor leaves
        /// both null, so every method that reads them needs the client constructor.
        /// </summary>
        private EvteTo.Vim.Ui.Framework.VimContext mVimContext;
        /// <summary>
        /// Localized vApp warning, shown both in mWarningLabel and as a summary row.
        /// </summary>
        private readonly string mWarningText;
        /// <summary>
        /// Null until UpdateVAppWarning first computes it, then kept for the page's lifetime; false
        /// is also stored when there is no host object or no inventory node for it.
        /// </summary>
        private bool? mHasVApps;

        /// <summary>
        /// Default constructor used by the serializer
        /// </summary>
        /// lang:ja
        /// <summary>
        /// シリアル化を使用したデフォルトコンストラクタ
        /// </summary>
        /// lang:de
        /// <summary>
        /// Standardkonstruktor f体r Serializer
        /// </summary>
        /// lang:fr
        /// <summary>
        /// Constructeur utilis辿 par le Serializer
        /// </summary>
        public NWzDRSClusterResourcePool() {
            InitializeComponent();
        }

        /// <summary>
        /// Client constructor
        /// </summary>
        /// <param name="myBoss">Wizard that contains the page.</param>
        /// lang:ja
        /// <summary>
        /// クライアントコンストラクタ
        /// </summary>
        /// <param name="myBoss">ページを含むウイザード</param>
        /// lang:de
        /// <summary>
        /// Konstruktor f체r Client
        /// </summary>
        /// <param name="myBoss">Wizard das die Seite enth辰t.</param>
        /// lang:fr
        /// <summary>
        /// Constructeur d'ex辿cution.
        /// </summary>
        /// <param name="myBoss">Wizard que la page contient</param>
        public NWzDRSClusterResourcePool(TocWizard myBoss)
            : base(myBoss) {
            InitializeComponent();

            // set step depth
            //
            // step depth is used to set this wizard pages depth in the TOC.
            mGroupDepth = 0;

            // casting the Wizard
            mNWizard = (NWz)mWizard;

            // casting the VimContext
            mVimContext = mNWizard.VimContext;

            mTocEntry = Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.ChooseResourcePool");
            mTitle = Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.ChooseDestinationPool");
            mSubtitle = Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.PlaceHostVMPool");
            mWarningText = Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.VAppWarning");

            // Must follow InitializeComponent, which creates the radio buttons and label read
            // here; the "no new pool" radio starts checked, so the vApp check runs at
            // construction.
            UpdateVAppWarning();
        }

        /// <summary>
        /// Returns the text whatever radio is selected; callers should check CreateNewResourcePool
        /// first.
        /// </summary>
        public string NewResourcePoolName {
            get {
                return mTextRpName.Text;
            }
        }

        /// <summary>
        /// Check if a resource pool exists for the cluster to which the host is being added
        /// </summary>
        private Vmomi.ResourcePool GetClusterRootPool() {
            // Stays null when no cluster is set, when the inventory node is not a ClusterNode, or
            // when it has no root pool.
            Vmomi.ResourcePool clusterRootResourcePool = null;
            if (mNWizard.ClusterToAddHost != null) {
                var inventory = mNWizard.ClusterToAddHost.Service.Inventory;
                VmomiSupport.ClusterNode clusterNode = inventory.GetNode(mNWizard.ClusterToAddHost) as VmomiSupport.ClusterNode;
                if ((clusterNode != null) && (clusterNode.RootResourcePool != null)) {
                    clusterRootResourcePool = clusterNode.RootResourcePool.ManagedObject as Vmomi.ResourcePool;
                }
            }

            return clusterRootResourcePool;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            string name;
            // Prefers the inventory name of an existing host object and falls back to the typed
            // hostname.
            if (mNWizard.HostToAddToCluster != null)
            {
                name = mWizard.VimContext.Service.Inventory.GetName(mNWizard.HostToAddToCluster); 
            }
            else
            {
                name = mNWizard.Hostname;
            }

            // Only an empty box gets the default, so a name the user typed survives going back and
            // forth through the wizard.
            if (String.IsNullOrEmpty(mTextRpName.Text))
            {
                string defaultName = String.Format(Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.GraftedFromParams"), name);
                // make the name unique
                Vmomi.ResourcePool rootResPool = GetClusterRootPool();
                if (rootResPool != null)
                {
                    var inventory = mNWizard.ClusterToAddHost.Service.Inventory;
                    // The reserved name is based on defaultName but unique among the root pool's
                    // children; without a root pool the default is used unchanged.
                    mTextRpName.Text = inventory.ReserveUniqueNameForNewChild(rootResPool, defaultName);
                }
                else
                {
                    mTextRpName.Text = defaultName;
                }
            }
        }

        /// <summary>
        /// Check if mTextRpName is not empty when create new resource pool is checked
        /// Check whether new resource pool will pass the validation in the backend 
        ///   (check name uniqueness in cluster's root resource pool)
        /// </summary>
        override public PageValidationResult ValidateData() {
            // Compares with the empty string exactly, so a whitespace-only name passes this step.
            if (mRadioNewResourcePool.Checked && mTextRpName.Text == "") {
                Dialogs.ShowError(Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.EnterNewResourcePool"), Resource.GetString("Common.Util.Error"));

                return PageValidationResult.Failure;
            } 

            Debug.Assert(!mRadioNewResourcePool.Checked || mTextRpName.Text != "");
            // Uniqueness matters only when a new pool will be created; the cluster option skips
            // it.
            if (mRadioNewResourcePool.Checked && !ValidateNameUniquenessInResourcePool(mTextRpName.Text)) {
                string errorMsg = Resource.GetString("NWz.NameLocPage.DuplicateNameInResourcePool");
                errorMsg = string.Format(errorMsg, mTextRpName.Text);
                Dialogs.ShowError(errorMsg, mTocEntry);
                mTextRpName.Focus();
                mTextRpName.SelectAll();
                return PageValidationResult.Failure;
            }

            // Only shows a warning and returns nothing, so a partly connected host still reaches
            // base validation.
            ValidateHostToDatastoresConnections();
            return base.ValidateData();
        }

        private void ValidateHostToDatastoresConnections()
        {
            // The check needs both a target cluster and an existing host object.
            if ((mNWizard.ClusterToAddHost == null) || (mNWizard.HostToAddToCluster == null)) {
                return;
            }

            var currCluster = mNWizard.ClusterToAddHost;
            VmomiSupport.ClusterNode clusterNode =
                (VmomiSupport.ClusterNode)mVimContext.Service.Inventory.GetNode(currCluster);

            Debug.Assert(clusterNode != null);
            // Storage connectivity is checked only for clusters whose DRS configuration exists and
            // is enabled.
            if ((clusterNode.DrsConfig == null) || (! clusterNode.DrsConfig.Enabled.Value)) {
                return;
            }

            Vmomi.DatastoreArray currClusterDatastores = currCluster.GetDatastore();
            if ((currClusterDatastores == null) || (currClusterDatastores.Count == 0)) {
                return;
            }

            // Returns quietly when the host reports no datastores at all.
            Vmomi.DatastoreArray currHostDatastores = GetDatastores(mNWizard.HostToAddToCluster);
            if ((currHostDatastores != null) && (currHostDatastores.Count > 0)) {
                bool partialConnected = false;
                var sPodToMissingDatastoreConn = new Dictionary<Vmomi.StoragePod, Vmomi.DatastoreArray>();

                // Only cluster datastores whose parent is a StoragePod count, and each pod is
                // examined once thanks to the key check. Example: cluster datastores A and B sit
                // in pod P with children A, B, C; the host sees only A, so P maps to [B, C] and
                // partialConnected becomes true.
                foreach (Vmomi.Datastore ds in currClusterDatastores) {
                    Vmomi.StoragePod sPod = ds.GetParent() as Vmomi.StoragePod;
                    if ((sPod != null) && (!sPodToMissingDatastoreConn.ContainsKey(sPod))) {
                        Vmomi.ManagedEntityArray childArr = sPod.GetChildEntity();
                        var misingDatastores = new Vmomi.DatastoreArray();

                        foreach (Vmomi.Datastore childDatastore in childArr) { 
                            if (!currHostDatastores.Contains(childDatastore)) {
                                partialConnected = true;
                                misingDatastores.Append(childDatastore);
                            }
                        }

                        // Pods the host fully sees are stored with an empty array, which
                        // FormatMissingDatastoreConnections skips.
                        sPodToMissingDatastoreConn.Add(sPod, misingDatastores);
                    }
                }

                if (partialConnected) {
                    Dialogs.ShowWarning(
                        String.Format(
                            Resource.GetString(
                                "AddHostWizard.NWzDRSClusterResourcePool.PartiallyConnectedHost"
                            ),
                            mVimContext.Service.Inventory.GetName(mNWizard.HostToAddToCluster),
                            FormatMissingDatastoreConnections(sPodToMissingDatastoreConn)
                        ),
                        Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.PartiallyConnectedHostCaption"),
                        MessageBoxButtons.OK,
                        MessageBoxDefaultButton.Button1
                    );
                }
            }
        }

        /// <summary>
        /// Returns null when the host is not in the topology; otherwise prefers the inventory
        /// node's datastore list and falls back to host.GetDatastore() when that list is null.
        /// </summary>
        private Vmomi.DatastoreArray GetDatastores(Vmomi.HostSystem host) {
            Vmomi.DatastoreArray datastores = null;
            VmomiSupport.TopologyNode topologyNode = mVimContext.Service.Inventory.Topology.GetNode(host);
            if (topologyNode == null) {
                return null;
            }

            VmomiSupport.HostSystemNode hostNode =
                (VmomiSupport.HostSystemNode)mVimContext.Service.Inventory.GetNode(host);
            if (hostNode != null) {
                datastores = hostNode.Datastores;
            }

            return ((datastores != null) ? datastores : host.GetDatastore());
        }

        /// <summary>
        /// Builds text such as "P1[B, C], P2[D]" from the pods that have missing datastores.
        /// </summary>
        private string FormatMissingDatastoreConnections(
            Dictionary<Vmomi.StoragePod, Vmomi.DatastoreArray> sPodToMissingDatastoreConn) {
            var sb = new StringBuilder();

            foreach (var item in sPodToMissingDatastoreConn) {
                if (item.Value == null || item.Value.Count == 0) {
                    // don't add anything for storage pods that are fully connected to host
                    continue;
                }

                string sPodName = mVimContext.Service.Inventory.GetName(item.Key);
                sb.Append(sPodName);
                sb.Append("[");
                foreach (Vmomi.Datastore missingDatastore in item.Value) {
                    string datastoreName = mVimContext.Service.Inventory.GetName(missingDatastore);
                    sb.Append(datastoreName);
                    sb.Append(", ");
                }

                // Drops the trailing ", " after the last datastore; the list is non-empty because
                // of the check above.
                sb.Remove(sb.Length - 2, 2);
                sb.Append("], ");
            }

            // Drops the final ", " after the last pod. An empty builder would make Remove throw,
            // which the caller avoids by calling only when partialConnected is true, i.e. at least
            // one pod has a missing datastore.
            sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }

        /// <summary>
        /// Reports a name as taken only if a direct child of the cluster's root pool is a resource
        /// pool with exactly that name (case-sensitive ==); a missing root pool counts as unique
        /// after Debug.Fail, which only acts in debug builds.
        /// </summary>
        private bool ValidateNameUniquenessInResourcePool(string name) {
            Vmomi.ResourcePool rootResourePool = GetClusterRootPool();
            if (rootResourePool == null) {
                Debug.Fail(Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.PoolMissing"));
                return true;
            }

            // Search children
            VmomiSupport.TopologyNode parentNode = base.Service.Inventory.Topology.GetNode(rootResourePool);
            foreach (VmomiSupport.TopologyNode child in parentNode.Children) {
                if ((child.Entity is Vmomi.ResourcePool) && (child.Name == name)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one row with either the new pool name or the cluster's name, plus a vApp warning
        /// row when the cluster option is chosen and the cached flag is true; an uncomputed flag
        /// counts as false.
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            ListViewItem poolItem = new ListViewItem(Resource.GetString("AddHostWizard.NWzDRSClusterResourcePool.ResourcesDestination"));
            if (mRadioNewResourcePool.Checked)
            {
                poolItem.SubItems.Add(mTextRpName.Text);
            }
            else
            {
                poolItem.SubItems.Add(mWizard.VimContext.Service.Inventory.GetName(mNWizard.ClusterToAddHost));
            }
            list.Items.Add(poolItem);

            if (mRadioNoNewResourcePool.Checked)
            {
                if (mHasVApps ?? false)
                {
                    var item = new ListViewItem(mWarningText);
                    list.Items.Add(item);
                }
            }
        }

        public bool CreateNewResourcePool
        {
            get {
                return mRadioNewResourcePool.Checked;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing )
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer created code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzDRSClusterResourcePool));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mTextRpName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mRadioNoNewResourcePool = new System.Windows.Forms.RadioButton();
            this.mRadioNewResourcePool = new System.Windows.Forms.RadioButton();
            this.staticHelpLabel = new System.Windows.Forms.Label();
            this.mWarningLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.mTextRpName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.mRadioNoNewResourcePool);
            this.groupBox1.Controls.Add(this.mRadioNewResourcePool);
            this.groupBox1.Controls.Add(this.staticHelpLabel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mTextRpName
            // 
            resources.ApplyResources(this.mTextRpName, "mTextRpName");
            this.mTextRpName.Name = "mTextRpName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mRadioNoNewResourcePool
            // 
            resources.ApplyResources(this.mRadioNoNewResourcePool, "mRadioNoNewResourcePool");
            this.mRadioNoNewResourcePool.Checked = true;
            this.mRadioNoNewResourcePool.Name = "mRadioNoNewResourcePool";
            this.mRadioNoNewResourcePool.TabStop = true;
            this.mRadioNoNewResourcePool.CheckedChanged += new System.EventHandler(this.mRadioNoNewResourcePool_CheckedChanged);
            // 
            // mRadioNewResourcePool
            // 
            resources.ApplyResources(this.mRadioNewResourcePool, "mRadioNewResourcePool");
            this.mRadioNewResourcePool.Name = "mRadioNewResourcePool";
            this.mRadioNewResourcePool.TabStop = true;
            // 
            // staticHelpLabel
            // 
            resources.ApplyResources(this.staticHelpLabel, "staticHelpLabel");
            this.staticHelpLabel.Name = "staticHelpLabel";
            // 
            // mWarningLabel
            // 
            resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
            this.mWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.mWarningLabel.Name = "mWarningLabel";
            // 
            // NWzDRSClusterResourcePool
            // 
            this.Controls.Add(this.mWarningLabel);
            this.Controls.Add(this.groupBox1);
            this.Name = "NWzDRSClusterResourcePool";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private void mRadioNoNewResourcePool_CheckedChanged(object sender, EventArgs e)
        {
            // The name box is editable only for the new-pool option; the warning is then shown or
            // cleared to match.
            mTextRpName.Enabled = !mRadioNoNewResourcePool.Checked;
            UpdateVAppWarning();
        }

        private void UpdateVAppWarning()
        {
            // Creating a new pool clears the warning, so switching options always empties the
            // label first.
            if (! mRadioNoNewResourcePool.Checked) {
                mWarningLabel.Text = String.Empty;
                return;
            }

            // Cached result: true shows the text; false returns with the label already empty from
            // the branch above or from its initial state.
            if (mHasVApps.HasValue) {
                // cached value
                if (mHasVApps.Value) {
                    mWarningLabel.Text = mWarningText;
                }
                return;
            }

            var host = mNWizard.HostToAddToCluster;
            if (host == null) {
                mHasVApps = false;
                return;
            }
            var node = mWizard.VimContext.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(host);
            if (node == null) {
                mHasVApps = false;
                return;
            }

            // Only the host's own root pool tree is searched, depth-first, stopping at the first
            // vApp.
            var rootNode = node.RootResourcePool;
            bool hasVApp = HasVApp(rootNode);
            mHasVApps = hasVApp;
            if (hasVApp) {
                mWarningLabel.Text = mWarningText;
            }
        }

        /// <summary>
        /// Returns true if this node or any descendant is a VirtualApp, recursing through Children
        /// and stopping at the first match.
        /// </summary>
        private bool HasVApp(VmomiSupport.TopologyNode node)
        {
            if (node.Entity is Vmomi.VirtualApp) {
                return true;
            }
            foreach (var child in node.Children) {
                if (HasVApp(child)) {
                    return true;
                }
            }
            return false;
        }
    }
}
