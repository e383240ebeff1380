using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls;
using Vmomi;
using QuabeVia;
using VpxClient.StoragePod.Controls;

namespace VpxClient.StoragePod.NewStoragePodWizard
{
    /// <summary>
    /// Wizard page for the name and features of the new storage pod.
    /// </summary>
    public class NWzPodFeaturesPage : TocWzPage
    {
        /// <summary>
        /// Default constructor - for help on UI editing
        /// </summary>
        public NWzPodFeaturesPage()
        {
            InitializeComponent();
        }

        public NWzPodFeaturesPage(TocWizard parent, IStoragePodConfig editor)
            : base(parent)
        {
            InitializeComponent();

            this.mParent = (NewPodWizard)parent;
            this.mEditor = editor;
            // Saved before Attach so OnSdrsStateChanged has a value to restore even if Storage DRS
            // is turned off and on before anything else changes.
            this.mEnableIoMetricsPrevState = editor.EnableIoMetrics;

            this.mGroupDepth = 0;
            this.mFeaturesControl.Attach(editor);

            // page attributes
            mTitle = Resource.GetString("NewPodWizard.PODFeatures.Title");
            mSubtitle = Resource.GetString("NewPodWizard.PODFeatures.SubTitle");
            mTocEntry = Resource.GetString("NewPodWizard.PODFeatures.TOCentry");
            mPageContextID = "IDH_POD_NEW";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Wizard functions
            mWizard.NextEnabled = false;
        }

        public override void OnActivate()
        {
            this.mFeaturesControl.OnActivate();
        }

        /// <summary>
        /// Rejects a name that ValidateEntityName refuses for a StoragePod in the wizard's target
        /// folder; the message passed by ref may be replaced with a more specific error before it
        /// is shown.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            string pod = Resource.GetString("NewPodWizard.PodNameExists");
            if (!Helper.ValidateEntityName(mEditor.PodName.Text, 
                typeof(Vmomi.StoragePod), 
                null,
                mParent.TargetFolder, 
                ref pod))
            {
                Dialogs.ShowError(pod);
                return PageValidationResult.Failure;
            }

            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView listView)
        {
            // The cast through object is needed because the bold-font overload takes a ListViewEx;
            // a plain ListView passed here would fail at runtime.
            NewPodWizard.AddSimpleSummaryItem((ListViewEx)(object)listView,
                Resource.GetString("NewPodWizard.PODFeatures.TOCentry"), string.Empty,
                NewPodWizard.FontBold);

            //Pod name
            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("NewPodWizard.PODFeatures.PODname"),
                mEditor.PodName.Text);

            //Storage DRS status 
            string str = mEditor.EnableStorageDrsService.State
                ? Resource.GetString("NewPodWizard.Enabled")
                : Resource.GetString("NewPodWizard.Disabled");
            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("NewPodWizard.PODFeatures.StorageDRS"),
                str);
        }

        ///<summary>
        ///	This event handler is called whenever the pod name in the features control has changed.
        ///	It enables the "Next" button when the name is not blank.
        ///</summary>
        ///<param name = "name">the new pod name</param>
        private void mStoragePodFeaturesControl_NameChanged(string name)
        {
            //Disable Next button if Name is blank
            if (name.Trim() == string.Empty)
            {
                mWizard.NextEnabled = false;
            }
            else
                mWizard.NextEnabled = true;

        }

        /// <summary>
        /// Turning Storage DRS off remembers the current I/O metrics choice and forces it off;
        /// turning it back on restores that choice. The saved value starts as the editor's value at
        /// construction, so enabling first restores the initial setting.
        /// </summary>
        private void OnSdrsStateChanged(bool enabled)
        {
            if (enabled)
            {
                // Restores the value saved when Storage DRS was last turned off.
                mEditor.EnableIoMetrics = mEnableIoMetricsPrevState;
            }
            else
            {
                mEnableIoMetricsPrevState = mEditor.EnableIoMetrics;
                mEditor.EnableIoMetrics = false;
            }
        }

        /// <summary>
        /// Dispose unmanaged resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.StoragePod.NewStoragePodWizard.NWzPodFeaturesPage));
            this.mFeaturesControl = new VpxClient.StoragePod.Controls.FeaturesControl();
            this.SuspendLayout();
            // 
            // mFeaturesControl
            // 
            resources.ApplyResources(this.mFeaturesControl, "mFeaturesControl");
            this.mFeaturesControl.Name = "mFeaturesControl";
            this.mFeaturesControl.SdrsStateChanged += new VpxClient.StoragePod.Controls.FeaturesControl.SdrsStateChangedHandler(this.OnSdrsStateChanged);
            this.mFeaturesControl.NameChanged += new VpxClient.StoragePod.Controls.FeaturesControl.NameChangedHandler(this.mStoragePodFeaturesControl_NameChanged);
            this.Controls.Add(this.mFeaturesControl);
            // 
            // NWzPodFeaturesPage
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NWzPodFeaturesPage";
            this.ResumeLayout(false);

        }
        #endregion

        #region Member variables
        private NewPodWizard mParent;
        private IStoragePodConfig mEditor;
        private bool mEnableIoMetricsPrevState;
        private System.ComponentModel.IContainer components = null;
        private FeaturesControl mFeaturesControl=null ;
        #endregion
    }

/// <summary>
/// Wizard page containing the new storage pod wizard's cluster and hosts page. 
/// </summary>
    public class NWzHostsClustersPage : TocWzPage
    {
        private NewPodWizard mParent;

        /// <summary>
        /// Default constructor - for help on UI editing
        /// </summary>
        public NWzHostsClustersPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor - for working on UI code
        /// </summary>
        /// <param name="parent">calling wizard</param>
        public NWzHostsClustersPage(TocWizard parent)
            : base(parent)
        {
            InitializeComponent();
            mParent = (NewPodWizard)parent;
            this.mGroupDepth = 0;
            // page attributes
            mTitle = Resource.GetString("NewPodWizard.Clusters.Title");
            mSubtitle = Resource.GetString("NewPodWizard.Clusters.SubTitle");
            mTocEntry = Resource.GetString("NewPodWizard.Clusters.TOCentry");
            mPageContextID = "IDH_POD_HOST";
            InitializeClustersAndHostsView();
        }

        /// <summary>
        /// Update the next button based on the current state of the tree.
        /// </summary>
        private void SyncNextButtonState()
        {
            // Next stays disabled unless at least one node is fully checked; indeterminate nodes
            // alone do not enable it.
            mWizard.NextEnabled = false;

            ManagedEntityArray clusterArray = GetCheckedManagedObjects(
                            TreeViewEx.CheckBoxStateEx.On, null);
            if (clusterArray != null && clusterArray.Count > 0)
            {
                mWizard.NextEnabled = true;
                return;
            }
        }

        /// <summary>
        /// Initializes the clusters and hosts view.
        /// </summary>
        private void InitializeClustersAndHostsView()
        {
            mNavView.ShowDomainSelector = false;
            mNavView.SelectionOnlyMode = false;

            // Check changes are kept local to each node: no upward propagation or indirect
            // notifications, so checking a host leaves its cluster and folders unchanged and
            // AfterCheck fires only for the node the user touched.
            mNavView.mTree.PropagateUp = false;
            mNavView.mTree.PropagateUpAsIndeterminateAndAllowParentOnlyCheck = false;
            mNavView.mTree.NotifyIndirectCheckStateChange = false;
            mNavView.mTree.NotifyGroupCheckStateChanges = false;

            mNavView.mTree.CheckBoxesEx = true;
            mNavView.mTree.AfterCheck += new TreeViewEventHandler(mTree_AfterCheck);

            // Subscribe to NodeAdded event
            mNavView.mTree.FireNodeAddedEvent = true;
            mNavView.mTree.NodeAdded += new NodeAddedEventHandler(OnNodeAdded);

            mNavView.TreeStyle = VpxClientCommon.TreeStyles.Physical;
            mNavView.TreeFilter = VpxClientCommon.TreeFilters.Datacenters
                | VpxClientCommon.TreeFilters.ComputeResources | VpxClientCommon.TreeFilters.HostSystems
                | VpxClientCommon.TreeFilters.ComputeResourceFolders;
            mNavView.InitTree(mParent.Datacenter);

            // The first root node is treated as the datacenter and fully expanded so clusters and
            // hosts are visible without manual expansion.
            if ((null != mNavView.NavTree.Nodes) && (mNavView.NavTree.Nodes.Count > 0))
            {
                TreeNode dcNode = mNavView.NavTree.Nodes[0];
                if (null != dcNode)
                {
                    dcNode.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Get the array of checked ManagedObjects
        /// for each checked node and add the MO to array
        /// </summary>
        /// <returns>Array of checked ManagedObjetcs</returns>
        private Vmomi.ManagedEntityArray GetCheckedManagedObjects(TreeViewEx.CheckBoxStateEx checkState, TreeNode node)
        {
            if (null == node)
            {
                if (this.mNavView.mTree.Nodes.Count > 0)
                {
                    node = this.mNavView.mTree.Nodes[0];
                }
                else
                {
                    return null;
                }
            }

            Vmomi.ManagedEntityArray moArray = new Vmomi.ManagedEntityArray();
            GetCheckedManagedObjects(checkState, node, ref moArray);

            return moArray;
        }

        /// <summary>
        /// Recursive method to get checked ManagedEntities.
        /// </summary>
        /// <param name="checkState">check state to look for</param>
        /// <param name="node">node to start from</param>
        /// <param name="moArray">Stores checked items</param>
        /// <returns>Vmomi.ManagedObjectArray containing all
        /// checked ManagedEntities contained in node</returns>
        private Vmomi.ManagedEntityArray GetCheckedManagedObjects(
            TreeViewEx.CheckBoxStateEx checkState,
            TreeNode node, ref Vmomi.ManagedEntityArray moArray)
        {
            // A node is descended into when it is checked, indeterminate or unchecked, so children
            // of an unchecked parent are still visited; with PropagateUp off, a checked host can
            // sit under an unchecked folder and must still be found. Only nodes whose state equals
            // checkState are collected.
            bool shouldRecurse = ((mNavView.mTree.GetCheckBoxStateEx(node) == checkState) ||
                (mNavView.mTree.GetCheckBoxStateEx(node) == TreeViewEx.CheckBoxStateEx.Indeterminate) ||
                (mNavView.mTree.GetCheckBoxStateEx(node) == TreeViewEx.CheckBoxStateEx.Unchecked));

            Vmomi.ManagedEntity me = NavViewUtils.ToManagedObject(node) as Vmomi.ManagedEntity;
            bool isDatacenter = me is Vmomi.Datacenter;

            // Datacenter is a special case. The parent isn't checked but we still have to look at it.
            if (shouldRecurse || isDatacenter)
            {
                // Nodes that do not map to a ManagedEntity are walked but never appended.
                if (mNavView.mTree.GetCheckBoxStateEx(node) == checkState &&
                    me != null)
                {
                    moArray.Append(me);
                }

                foreach (TreeNode child in node.Nodes)
                {
                    GetCheckedManagedObjects(checkState, child, ref moArray);
                }

            }
            return moArray;
        }

        ///<summary>
        ///Called when this page gets focus.
        ///</summary>
        ///<remarks>Only invoked when the user navigates to this page. Not on load.</remarks>
        public override void OnActivate()
        {
            base.OnActivate();

            SyncNextButtonState();
        }

        /// <summary>
        /// This function validates that the path was selected
        /// </summary>
        /// <returns>PageValidationResult</returns>
        public override PageValidationResult ValidateData()
        {
            // validate the computer resources chosen
            ManagedEntityArray mArray = GetCheckedManagedObjects(TreeViewEx.CheckBoxStateEx.On, null);
            // Null means the tree has no nodes at all; an empty array still passes and hands an
            // empty target list to the wizard.
            if (null == mArray)
                return PageValidationResult.Failure;

            ManagedEntityArray computeResources = new ManagedEntityArray();

            foreach (ManagedEntity me in mArray)
            {
                //if the datacenter is the only thing selected get its computeResources
                if ((me is Datacenter) && (1 == mArray.Count))
                {
                    Datacenter datacenter = me as Datacenter;
                    Folder hostFolder = datacenter.GetHostFolder();
                    ManagedEntityArray children = hostFolder.GetChildEntity();
                    foreach (ManagedEntity childEntity in children)
                    {
                        computeResources.Append(childEntity);
                    }//foreach							
                }
                else if (me is Vmomi.ComputeResource)
                {
                    computeResources.Append(me);
                }
            }//foreach

            // The wizard target is replaced on every successful validation, so moving back and
            // forth always reflects the current check state.
            mParent.ChangeClusterAndHostsTarget(computeResources);
            return PageValidationResult.Success;
        }

        /// <summary>
        /// Adds planned configuration items without interrupting current item
        /// </summary>
        /// <param name="listView">list view control containing planned configuration items</param>
        public override void AddSummaryItems(ListView listView)
        {
        }

        ///<summary>
        ///	This event handler is called whenever a node is being added to 
        /// the TreeEx control, It is called everytime a node is about to be 
        /// added to the treeEx control.
        ///</summary>
        ///<param name = "sender"> object sending the event. Not Used</param>
        ///<param name = "e"> event data holding the added node</param>        
        private void OnNodeAdded(object sender,NodeAddedEventArgs e)
        {
            TreeNode node = e.Node;
            QuabeVia.ManagedObject mo = NavViewUtils.ToManagedObject(node);
            if (null == mo)
                return;

            // A folder with no inventory parent is returned from early and keeps its default check
            // state; every other folder, datacenter, compute resource and host starts unchecked.
            if (mo is Folder)
            {
                QuabeVia.ManagedObject parent = mo.Service.Inventory.GetParent(mo as Folder);
                if (null == parent)
                    return;
            }
            if ((mo is Datacenter) ||
                (mo is ComputeResource) ||
                (mo is HostSystem) ||
                (mo is Folder))
            {
                this.mNavView.mTree.SetNodeCheckedState(e.Node, false);
            }
        }

        /// <summary>
        /// On tree checkbox click, update the state of the Next button. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            SyncNextButtonState();
        }

        #region Component Designer generated code
        /// <summary>
        /// Dispose unamanged resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.StoragePod.NewStoragePodWizard.NWzHostsClustersPage));
            this.staticClustersLabel = new System.Windows.Forms.Label();
            this.mNavView = new VpxClientCommon.NavView();
            this.SuspendLayout();
            // 
            // staticClustersLabel
            // 
            resources.ApplyResources(this.staticClustersLabel, "staticClustersLabel");
            this.staticClustersLabel.Name = "staticClustersLabel";
            // 
            // mNavView
            // 
            this.mNavView.Active = false;
            resources.ApplyResources(this.mNavView, "mNavView");
            this.mNavView.AutoArrangeButtons = false;
            this.mNavView.AutoExpandAll = false;
            this.mNavView.BackColor = System.Drawing.SystemColors.Control;
            this.mNavView.Behavior = VpxClientCommon.Options.None;
            this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mNavView.BottomSeparator = false;
            this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowTextForViews;
            this.mNavView.CanHideToolbar = true;
            this.mNavView.CanShowButtonsTextOptions = true;
            this.mNavView.CanShowVMs = true;
            this.mNavView.Content = this.mNavView;
            this.mNavView.ControlIndex = 0;
            this.mNavView.DockPaddingExtend = 6;
            this.mNavView.FilterableDataList = null;
            this.mNavView.FilterControl = null;
            this.mNavView.GapBetweenButtons = 4;
            this.mNavView.HasBorder = false;
            this.mNavView.InsertControl = false;
            this.mNavView.LeftSeparator = false;
            this.mNavView.Name = "mNavView";
            this.mNavView.Owner = null;
            this.mNavView.RightSeparator = false;
            this.mNavView.SelectedObject = null;
            this.mNavView.SelectionOnlyMode = false;
            this.mNavView.Serializable = false;
            this.mNavView.ShowDomainSelector = false;
            this.mNavView.SlidingBtnText = "";
            this.mNavView.StyleEx = 0L;
            this.mNavView.TabStyleButtons = false;
            this.mNavView.ToolbarProp = "";
            this.mNavView.TopSeparator = false;
            this.mNavView.TreeFilter = VpxClientCommon.TreeFilters.ComputeResources | VpxClientCommon.TreeFilters.ResourcePools | VpxClientCommon.TreeFilters.HostSystems | VpxClientCommon.TreeFilters.VirtualMachines;
            this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Unspecified;
            this.mNavView.ViewID = EvteTo.CustomControls.ViewID.FIRST;
            this.mNavView.ViewType = EvteTo.CustomControls.ViewType.PropertyView;
            this.mNavView.VimContext = null;
            // 
            // NWzHostsClustersPage
            // 
            this.Controls.Add(this.staticClustersLabel);
            this.Controls.Add(this.mNavView);
            this.Name = "NWzHostsClustersPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Member variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label staticClustersLabel;
        private VpxClientCommon.NavView mNavView;
        #endregion
    }

/// <summary>
/// Wizard page containing settings for runtime rules for the new Pod.
/// </summary>
    public class NWzRuntimeOptionsPage : TocWzPage
    {
        private NewPodWizard mParent;
        private IStoragePodConfig mEditor;

        /// <summary>
        /// Default constructor - for help on UI editing
        /// </summary>
        public NWzRuntimeOptionsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor - for working on UI code
        /// </summary>
        /// <param name="parent">calling wizard</param>
        public NWzRuntimeOptionsPage(TocWizard parent, IStoragePodConfig editor)
            : base(parent)
        {
            InitializeComponent();

            this.mParent = (NewPodWizard)parent;
            this.mEditor = editor;
            this.mGroupDepth = 0;

            this.mRuntimeOptionsControl.Attach(this.mEditor);

            // page attributes
            mTitle = Resource.GetString("NewPodWizard.RuntimeOptions.Title");
            mSubtitle = Resource.GetString("NewPodWizard.RuntimeOptions.SubTitle");
            mTocEntry = Resource.GetString("NewPodWizard.RuntimeOptions.TOCentry");
            mPageContextID = "IDH_POD_RUN";
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Refreshed on every activation because the Storage DRS state and the I/O metrics flag
            // can be changed on the features page after this page was built.
            this.mRuntimeOptionsControl.SetIoMetricsState(this.mEditor.EnableStorageDrsService.State, this.mEditor.EnableIoMetrics);
        }

        public override void AddSummaryItems(ListView listView)
        {
            // An empty row separates this block from the previous page's summary items.
            NewPodWizard.AddSimpleSummaryItem(listView,
                string.Empty, string.Empty);
            NewPodWizard.AddSimpleSummaryItem((ListViewEx)(object)listView,
                Resource.GetString("NewPodWizard.Summary.SDRSRuntimeRules"), string.Empty,
                NewPodWizard.FontBold);

            //Storage I/O balancing
            string strStorageBalance = Resource.GetString("NewPodWizard.Disabled");
            if (mEditor.EnableIoMetrics)
            {
                strStorageBalance = Resource.GetString("NewPodWizard.Enabled");
            }
            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("StoragePod.RuntimeOptions.StorageIoLoadBalancing"),
                strStorageBalance);

            //Storage Space utilization threshold
            string strStorageSpace = string.Format(Resource.GetString("StoragePod.Percentage.Unit"), mEditor.SpaceUtilizationThreshold.Value);

            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("StoragePod.RuntimeOptions.StorageSpaceUtilizationThreshold"),
                strStorageSpace);

            //Storage I/O latency threshold
            string strStorageIoLatencyThreshold = string.Format(Resource.GetString("StoragePod.Miliseconds.Unit"), mEditor.IoLatencyThreshold.Value);

            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("StoragePod.RuntimeOptions.StorageIoLatencyThreshold"),
                strStorageIoLatencyThreshold);

            //Advanced Options
            NewPodWizard.AddSimpleSummaryItem(listView,
                string.Empty, string.Empty);
            NewPodWizard.AddSimpleSummaryItem((ListViewEx)(object)listView,
                Resource.GetString("NewPodWizard.Summary.SDRSAdvancedOptions"), string.Empty,
                NewPodWizard.FontBold);

            // Min space utilization threshold
            string str = string.Format(Resource.GetString("StoragePod.Percentage.Unit"), mEditor.MinSpaceUtilizationDifference.Value);

            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("NewPodWizard.RuntimeOptions.MinSpaceDifference"),
                str);

            //Load balance Interval
            NewPodWizard.AddSimpleSummaryItem(listView,
                Resource.GetString("NewPodWizard.RuntimeOptions.LoadBalanceInterval"),
                this.mRuntimeOptionsControl.GetLoadBalanceIntervalText());

            //IO Imbalance Threshold
            NewPodWizard.AddSimpleSummaryItem(listView,
              Resource.GetString("StoragePod.RuntimeOptions.StorageIoLoadImbalanceThreshold"),
              mEditor.IoLoadImbalanceThreshold.Value.ToString());
        }

        /// <summary>
        /// Dispose unmanaged resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.StoragePod.NewStoragePodWizard.NWzRuntimeOptionsPage));
            this.mRuntimeOptionsControl = new VpxClient.StoragePod.Controls.RuntimeOptionsControl();
            this.SuspendLayout();
            // 
            // mRuntimeOptionsControl
            // 
            resources.ApplyResources(this.mRuntimeOptionsControl, "mRuntimeOptionsControl");
            this.mRuntimeOptionsControl.Name = "mRuntimeOptionsControl";
            // 
            // NWzRuntimeOptionsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mRuntimeOptionsControl);
            this.Name = "NWzRuntimeOptionsPage";
            this.ResumeLayout(false);

        }
        #endregion
        #region Member variables
        private System.ComponentModel.IContainer components = null;
        private RuntimeOptionsControl mRuntimeOptionsControl = null;
        #endregion
    }
}
