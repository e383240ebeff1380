/*
 * Two wizard pages let the user pick a migration destination in an inventory tree, check it, and
 * drive the wizard's Next button from the result. The base page holds a navigation tree and a
 * compatibility panel. It re-raises the tree's selection events with itself as sender, and it
 * starts validator checks whose finish handler decides whether Next is enabled. The derived
 * cluster page reacts to cluster and host selections with local checks first, then builds the list
 * of test types for the chosen migration type and calls RunTests. The Next state is kept in
 * mNextButtonEnabled, so that OnActivate can restore it. SetInitialState has to run before the
 * first OnActivate for its initial node to be selected.
 */
namespace VpxClient.VMMigration
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Diagnostics;
   using QuabeVia;
   using VmomiSupport;
   using System.Windows.Forms;
   using Vmomi;
   using VpxClient.Common.Localization;
   using VpxClientCommon.WizardFramework;
   using VpxClientGraphics;
   using VpxClientCommon;
   using VpxClient.Common.Util;
   using VpxClient.VMConfig;

   /// <summary>
   /// Base destination page: it embeds the tree and the compatibility panel, and it implements
   /// INavViewEvents by forwarding the tree's events. Subclasses override the On... handlers to
   /// validate the selection.
   /// </summary>
   internal class MigrationWizardDest : TocWzPage, INavViewEvents
   {
      protected Label mLabelCompatibility;

      public bool MigrationMode
      {
         get
         {
            return mMigrationMode;
         }
         set
         {
            mMigrationMode = value;
         }
      }

      /// <summary>
      /// Stores initialNode, which is selected only the first time the tree is built in
      /// InitializeNavigationView. It also looks up the tree node for initialRoot through
      /// Service.Inventory and makes it the navigation root.
      /// </summary>
      public void SetInitialState(ManagedObject initialRoot, ManagedObject initialNode)
      {
         mInitialNode = initialNode;
         this.SetNavigationRoot(Service.Inventory.GetNode(initialRoot));
      }

      public MigrationValidator MigrationValidator
      {
         get
         {
            return mMigrationValidator;
         }
         set
         {
            mMigrationValidator = value;

         }
      }

      /// <summary>
      /// Returns the page itself, so callers can subscribe through the interface to the selection
      /// events the page forwards.
      /// </summary>
      public INavViewEvents INavViewEvents
      {
         get
         {
            return this;
         }
      }


      /// <summary>
      /// Each of these is raised with this page as sender and the tree's own event args, from the
      /// protected On... handlers below.
      /// </summary>
      public event NavViewEventHandler ClusterComputeResourceSelected;
      public event NavViewEventHandler HostSystemSelected;
      public event NavViewEventHandler ResourcePoolSelected;
      public event EventHandler NothingSelected;

      internal IHostValidator HostValidator
      {
         get { return mHostValidator; }
         set { mHostValidator = value; }
      }

      /// <summary>
      /// Defaults to a new HostValidator and can be replaced through the HostValidator property.
      /// </summary>
      private IHostValidator mHostValidator = new HostValidator();

      /// <summary>
      /// Both get and set pass the array through ValueClone and cast the result with as, so a clone
      /// that is not a VirtualMachineArray comes back as null. Setting null throws, because
      /// ValueClone is called on the value.
      /// </summary>
      public Vmomi.VirtualMachineArray VirtualMachineArray
      {
         get
         {
            return mVirtualMachineArray.ValueClone() as Vmomi.VirtualMachineArray;
         }
         set
         {
            mVirtualMachineArray = value.ValueClone() as Vmomi.VirtualMachineArray;
         }
      }

      private Vmomi.VirtualMachineArray mVirtualMachineArray = new Vmomi.VirtualMachineArray();

      /// <summary>
      /// This constructor only builds the controls. It hooks neither the tree events nor the
      /// compatibility handler, so a page built this way forwards no selections.
      /// </summary>
      public MigrationWizardDest()
      {
         InitializeComponent();            
      }

      public MigrationWizardDest(TocWizard myBoss) : base(myBoss)
      {
         // The controls must exist before any handlers are attached, so this call comes first.
         InitializeComponent();
         HookNavViewEvents();
         mUserControlCompatibility.ValidationResultChanged += new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
      }

      /// <summary>
      /// When text is shown, the tree is docked to the top so that the label and the compatibility
      /// panel get room. Otherwise the tree fills the page and both are hidden.
      /// </summary>
      protected virtual void mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e)
      {
         bool bShow = e == MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText;
         if (bShow)
         {
            mUserControlNavView.Dock = DockStyle.Top;            
         }
         else
         {            
            mUserControlNavView.Dock = DockStyle.Fill;            
         }
         mLabelCompatibility.Visible = bShow;
         mUserControlCompatibility.Visible = bShow;

      }

      public void ResetNavigationRoot()
      {
         // The cast picks the InventoryTreeNode overload, so null clears the root instead of being
         // looked up in the inventory.
         this.SetNavigationRoot((InventoryTreeNode) null);
      }

      /// <summary>
      /// OnNavigationRootChanged runs only when the reference actually changes, so setting the same
      /// root twice does nothing the second time.
      /// </summary>
      public void SetNavigationRoot(InventoryTreeNode root)
      {
         if (root != mRootTreeNode)
         {
            mRootTreeNode = root;
            OnNavigationRootChanged();
         }
      }

      /// <summary>
      /// When Service is null, nothing happens and the current root stays as it is.
      /// </summary>
      public void SetNavigationRoot(ManagedObject managedObject)
      {
          if (Service!= null)
          {
              InventoryTreeNode node = Service.Inventory.GetNode(managedObject);
              this.SetNavigationRoot(node);
          }
      }

      public InventoryTreeNode GetNavigationRoot()
      {
         return mRootTreeNode;
      }

      /// <summary>
      /// An empty hook for subclasses. It runs after mRootTreeNode has already been updated.
      /// </summary>
      protected virtual void OnNavigationRootChanged()
      {
      }

      public virtual void SetSelection(ManagedObject managedObject)
      {
         mUserControlNavView.SetSelectedObject(managedObject);
      }

      /// <summary>
      /// A null node clears the tree's selection rather than throwing.
      /// </summary>
      public virtual void SetSelection(InventoryTreeNode treeNode)
      {
         if (treeNode != null)
         {
            mUserControlNavView.SetSelectedObject(treeNode.ManagedObject);
         }
         else
         {
            mUserControlNavView.SetSelectedObject(null);
         }
      }

      /// <summary>
      /// Unhooking first means that calling this twice does not subscribe each handler twice.
      /// Removing a handler that is not attached is a no-op in C#.
      /// </summary>
      private void HookNavViewEvents()
      {
         UnhookNavViewEvents();
         mUserControlNavView.ClusterComputeResourceSelected += this.OnClusterComputeResourceSelected;
         mUserControlNavView.HostSystemSelected += this.OnHostSystemSelected;
         mUserControlNavView.ResourcePoolSelected += this.OnResourcePoolSelected;
         mUserControlNavView.NothingSelected += this.OnNothingSelected;
      }

      private void UnhookNavViewEvents()
      {
         mUserControlNavView.ClusterComputeResourceSelected -= this.OnClusterComputeResourceSelected;
         mUserControlNavView.HostSystemSelected -= this.OnHostSystemSelected;
         mUserControlNavView.ResourcePoolSelected -= this.OnResourcePoolSelected;
         mUserControlNavView.NothingSelected -= this.OnNothingSelected;
      }

      /// <summary>
      /// A root whose managed object is not a ManagedEntity becomes a null root for the tree.
      /// </summary>
      protected void InitializeNavigationView(InventoryTreeNode root, TreeFilters filters)
      {
         ManagedEntity managedEntity = null;            
         if (root != null)
         {
            ManagedObject managedObject = root.ManagedObject;
            managedEntity = managedObject as ManagedEntity;
            
         }
         InitializeNavigationView(managedEntity, filters);
      }

      /// <summary>
      /// The tree is rebuilt on every call, but mInitialNode is applied only on the first one. The
      /// finally block sets the cursor to Arrow, not to its earlier value, even if Initialize
      /// throws.
      /// </summary>
      protected void InitializeNavigationView(ManagedEntity root, TreeFilters filters)
      {
         Cursor.Current = Cursors.WaitCursor;
         try
         {
            mUserControlNavView.Initialize(root, filters);
            if (!mNavigationViewInitialized)
            {
               mUserControlNavView.SetSelectedObject(mInitialNode);
               mNavigationViewInitialized = true;
            }
         }
         finally
         {
            Cursor.Current = Cursors.Arrow;
         }         
      }

      /// <summary>
      /// Unlike the ManagedEntity overload, this one never applies mInitialNode or sets
      /// mNavigationViewInitialized.
      /// </summary>
      protected void InitializeNavigationView(ManagedObject root, TreeFilters filters)
      {
         Cursor.Current = Cursors.WaitCursor;
         try
         {
            mUserControlNavView.Initialize(root as ManagedEntity, filters);
         }        
         finally
         {
            Cursor.Current = Cursors.Arrow;
         }
      }

      /// <summary>
      /// The compatibility handler attached in the constructor is detached before the components
      /// are disposed.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mUserControlCompatibility.ValidationResultChanged -= new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
            
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardDest));
          this.mLabelCompatibility = new System.Windows.Forms.Label();
          this.mUserControlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
          this.mUserControlNavView = new UserControlNavView();
          this.SuspendLayout();
          // 
          // mLabelCompatibility
          // 
          resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
          this.mLabelCompatibility.Name = "mLabelCompatibility";
          // 
          // mUserControlCompatibility
          // 
          resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
          this.mUserControlCompatibility.Name = "mUserControlCompatibility";
          // 
          // mUserControlNavView
          // 
          resources.ApplyResources(this.mUserControlNavView, "mUserControlNavView");
          this.mUserControlNavView.Name = "mUserControlNavView";
          // 
          // MigrationWizardDest
          // 
          this.Controls.Add(this.mUserControlCompatibility);
          this.Controls.Add(this.mLabelCompatibility);
          this.Controls.Add(this.mUserControlNavView);
          this.Name = "MigrationWizardDest";
          resources.ApplyResources(this, "$this");
          this.ResumeLayout(false);
          this.PerformLayout();

      }



      /// <summary>
      /// The tree's source is dropped, and listeners see this page as the sender. Subclasses call
      /// this base first, so listeners hear about a selection even when later checks reject it.
      /// </summary>
      protected virtual void OnClusterComputeResourceSelected(object source, NavViewEventArgs args)
      {
         if (ClusterComputeResourceSelected != null)
         {
            ClusterComputeResourceSelected(this, args);
         }
      }

      protected virtual void OnHostSystemSelected(object source, NavViewEventArgs args)
      {
         if (HostSystemSelected != null)
         {
            HostSystemSelected(this, args);
         }
      }

      protected virtual void OnResourcePoolSelected(object source, NavViewEventArgs args)
      {
         if (ResourcePoolSelected != null)
         {
            ResourcePoolSelected(this, args);
         }
      }

      protected virtual void OnNothingSelected(object sender, EventArgs e)
      {
         if (NothingSelected != null)
         {
            NothingSelected(this, e);
         }
      }

      /// <summary>
      /// The value is always recorded in mNextButtonEnabled, so OnActivate can reapply it later.
      /// For example, if a check finishes while another page is showing, only the field changes.
      /// </summary>
      protected void EnableButtonNext(bool enable)
      {
         VpxDebug.Assert(!(mWizard == null), "mWizard is null");
         // don't enable next button based on the test while the user is not on this page (WhatIf re-run)
         mNextButtonEnabled = enable;
         if (mWizard.IsCurrentPage(this))
         {
            mWizard.NextEnabled = enable;
         }
      }

      protected void ShowTextError(string text)
      {
         mUserControlCompatibility.ShowText(text);
      }

      protected void ClearErrors()
      {
         mUserControlCompatibility.Clear();
      }

      /// <summary>
      /// Because of the Conditional attribute, calls to this method are left out when DEBUG is not
      /// defined. It writes the last test names into the label, followed by the host, pool and
      /// cluster root pool names, with "null" for any that are missing.
      /// </summary>
      [Conditional("DEBUG")]
      private void DebugShowTests()
      {
         StringArray tests = mMigrationValidator.GetLastTests();
         String str = String.Empty;
         foreach (String test in tests)
         {
            str = str + test;
            str = str + ' ';
         }
         HostSystem host = mMigrationValidator.HostSystem;
         string hostStr = "null";
         if (host != null)
         {
            hostStr = host.GetName();
         }
         
         str = str + String.Format(" {0} ", hostStr);
         ResourcePool pool = mMigrationValidator.ResourcePool;
         string poolStr = "null";
         if (pool != null)
         {
            poolStr = pool.GetName();
         }         
         str = str + String.Format("{0} ", poolStr);

         string clusterPoolStr = "null";
         if (mMigrationValidator.ClusterRootPool != null)
         {
            clusterPoolStr = mMigrationValidator.ClusterRootPool.GetName();
         }
         str = str + String.Format("{0} ", clusterPoolStr);

         mLabelCompatibility.Text = str;
         mLabelCompatibility.Refresh();

      }

      /// <summary>
      /// If only a cluster is chosen (no host and no pool), the pool comes from the root resource
      /// pool of the cluster's inventory node. Otherwise the validator's host and pool are copied
      /// as they are, and either may be null.
      /// </summary>
      private Vmomi.Vm.RelocateSpecArray BuildRelocateSpecs()
      {
         Vmomi.Vm.RelocateSpec spec = new Vmomi.Vm.RelocateSpec();
         if (mMigrationValidator.HostSystem == null && mMigrationValidator.ResourcePool == null && mMigrationValidator.Cluster != null)
         {
            Vmomi.ClusterComputeResource clusterComputeResource = mMigrationValidator.Cluster;
            ClusterNode clusterNode = (ClusterNode)Service.Inventory.GetNode(clusterComputeResource);
            if (clusterNode != null)
            {
               spec.Pool = (Vmomi.ResourcePool)((InventoryTreeNode)clusterNode.RootResourcePool).ManagedObject;
            }
         }
         else
         {
            spec.Pool = mMigrationValidator.ResourcePool;
            spec.Host = mMigrationValidator.HostSystem;
         }
         MigrationWizard migrationWizard = mWizard as MigrationWizard;
         // A datastore is set only when the wizard has one and was not started from a scheduled
         // task.
         if (migrationWizard != null && migrationWizard.Datastore != null && !migrationWizard.FromScheduledTask)
         {
            spec.Datastore = migrationWizard.Datastore;
         }

         // The same spec instance is appended once per VM. With 3 VMs, the array holds 3
         // references to one spec.
         Vmomi.Vm.RelocateSpecArray array = new Vmomi.Vm.RelocateSpecArray(mMigrationValidator.VirtualMachineArray.Count);

         for (int i = 0; i < mMigrationValidator.VirtualMachineArray.Count; i++)
         {
            array.Append(spec);
         }

         return array;

      }

      /// <summary>
      /// Completion is asynchronous: the result arrives through
      /// mMigrationValidator_ProvisioningCheckFinished, which updates the panel and the Next
      /// button.
      /// </summary>
      protected void RunTests(params Vmomi.Vm.Check.TestType[] testTypes)
      {
         ClearErrors();

         
         // With no VMs to check, the panel reports that validation does not apply, and Next is
         // enabled right away.
         if (mMigrationValidator.VirtualMachineArray == null || mMigrationValidator.VirtualMachineArray.Count == 0)
         {            
            mUserControlCompatibility.ShowValidationNotApplicable();
            EnableButtonNext(true);
            return;
         }

         String str = Resource.GetString("VMMigration.MigrationWizardDest.Validating");
         mUserControlCompatibility.ShowText(str);
         // Refresh paints the "validating" text before the checks begin.
         mUserControlCompatibility.Refresh();


         if (mMigrationValidator != null)
         {
            // Powered-on VMs in a host-only migration go through CheckMigrate. Every other case
            // goes through CheckRelocate with per-VM relocate specs.
            if (mMigrationValidator.IsPoweredOn() && (((MigrationWizard)mWizard).SelectedMigrationType == MigrationWizard.MigrationType.Host))
            {
               mMigrationValidator.ProvisioningCheckFinished1 += new MigrationValidator.ProvisioningCheckFinishedHandler(mMigrationValidator_ProvisioningCheckFinished);
               mMigrationValidator.CheckMigrate(testTypes);
            }
            else
            {
               mMigrationValidator.ProvisioningCheckFinished1 += new MigrationValidator.ProvisioningCheckFinishedHandler(mMigrationValidator_ProvisioningCheckFinished);
               mMigrationValidator.CheckRelocate(BuildRelocateSpecs(), testTypes);
            }
         }
      }

   

      /// <summary>
      /// A null host passes. The connection state is checked before maintenance mode, and the first
      /// failure shows its message and returns false.
      /// </summary>
      protected virtual bool CheckHostSystemState(HostSystem hostSystem)
      {
         if (hostSystem == null)
         {
            return true;
         }

         // The cast assumes that the inventory node for a host is a HostSystemNode.
         VmomiSupport.HostSystemNode hostSystemNode = (VmomiSupport.HostSystemNode)Service.Inventory.GetNode(hostSystem);

         bool hasValidConnectionState = (HostSystem.ConnectionState.connected == hostSystemNode.ConnectionState);
         string str;

         if (!hasValidConnectionState)
         {
            str = Resource.GetString("VMMigration.MigrationWizardDest.HostDisconnected");
            ShowTextError(str);
            return false;
         }

         bool isInMaintenanceMode = hostSystemNode.InMaintenanceMode;
         if (isInMaintenanceMode)
         {
            string str2 = Resource.GetString("VMMigration.MigrationWizardDest.HostInMaintenanceMode");
            ShowTextError(str2);
            return false;

         }
         return true;
      }


      /// <summary>
      /// Returns true when DRS is enabled. Otherwise it shows the DRS-disabled message and returns
      /// false.
      /// </summary>
      protected bool CheckClusterDrsEnabled(ClusterComputeResource cluster)
      {
         Vmomi.Cluster.ConfigInfoEx cxInfoEx = cluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;

         VpxDebug.Assert(cxInfoEx != null);

         Vmomi.Cluster.DrsConfigInfo configInfo = cxInfoEx.DrsConfig;
         bool isDrsEnabled = configInfo.Enabled.Value;

         if (isDrsEnabled)
         {
            return true;
         }
         string str = Resource.GetString("VMMigration.MigrationWizardDest.ClusterDrsDisabled");
         ShowTextError(str);
         return false;
      }

      /// <summary>
      /// Returns true only when DRS is enabled and the default behaviour is fully or partially
      /// automated. Manual, disabled DRS, or any other value gives false. Unlike the DRS check
      /// above, it shows no message.
      /// </summary>
      protected bool ClusterAutomated(ClusterComputeResource cluster)
      {
         Vmomi.Cluster.ConfigInfoEx cxInfoEx = cluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;

         VpxDebug.Assert(cxInfoEx != null);

         Vmomi.Cluster.DrsConfigInfo configInfo = cxInfoEx.DrsConfig;
         bool isDrsEnabled = configInfo.Enabled.Value;

         if (isDrsEnabled)
         {
            if (configInfo.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated
                && configInfo.DefaultVmBehavior != null)
            {
               return true;
            }
            if (configInfo.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated
               && configInfo.DefaultVmBehavior != null)
            {
               return true;
            }
            if (configInfo.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.manual
               && configInfo.DefaultVmBehavior != null)
            {
               return false;
            }
         }

         return false;
      }

      public override void OnActivate()
      {
         // Next is disabled before base activation and then restored from mNextButtonEnabled,
         // which stays false until a selection has passed validation.
         mWizard.NextEnabled = false;
         base.OnActivate();
         EnableButtonNext(mNextButtonEnabled);
         // The tree is built here, so the root and the filters must be set before the page is
         // activated.
         InitializeNavigationView(GetNavigationRoot(), mTreeFilters);                  
      }

      protected void SetTreeFiters(TreeFilters treeFilters)
      {
         mTreeFilters = treeFilters;
      }

      protected void CheckAndWarnOneWayUpgrade()
      {
         if (MigrationValidator != null)
         {
            MigrationValidator.CheckAndWarnOneWayUpgrade();
         }
      }

      /// <summary>
      /// Unsubscribes from the validator, shows the results, and lets Next follow e.Succeeded.
      /// </summary>
      protected virtual void mMigrationValidator_ProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e)
      {
         mMigrationValidator.ProvisioningCheckFinished -= mMigrationValidator_ProvisioningCheckFinished;
         mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);         
         EnableButtonNext(e.Succeeded);
      }

      private ManagedObject mInitialNode;
      private InventoryTreeNode mRootTreeNode = null;
      /// <summary>
      /// Holds the last Next decision, even when it was made while the page was not current.
      /// </summary>
      private bool mNextButtonEnabled;
      /// <summary>
      /// Turns true after the first tree build, so that mInitialNode is selected only once.
      /// </summary>
      private bool mNavigationViewInitialized = false;
      private TreeFilters mTreeFilters;
      private bool mMigrationMode = false;


      protected MigrationCompatibilityUserControl mUserControlCompatibility;
      protected MigrationValidator mMigrationValidator;
      protected UserControlNavView mUserControlNavView;

      private System.ComponentModel.IContainer components = null;
   }


   /// <summary>
   /// Destination page for host or cluster migrations. It adds selection checks before validation
   /// and uses its own rule for enabling Next.
   /// </summary>
   internal class MigrationWizardClusterPage : MigrationWizardDest
   {
      /// <summary>
      /// The tree shows only compute resources, resource pools and datacenters.
      /// </summary>
      private static readonly TreeFilters sTreeFilters = TreeFilters.ComputeResources
                                                       | TreeFilters.ResourcePools
                                                       | TreeFilters.Datacenters;

      /// <summary>
      /// Set from each host selection. The finish handler uses a non-null value to decide whether
      /// to warn about a one-way upgrade.
      /// </summary>
      private ComputeResource mComputeResource;

      public MigrationWizardClusterPage(TocWizard wizard) : base(wizard)
      {
         // The base constructor has already created the controls. This call reapplies this type's
         // resources to them before the filters and page strings are set.
         InitializeComponent();
         SetTreeFiters(sTreeFilters);
         Initialize();
      }

      private void Initialize()
      {
         mTocEntry = Resource.GetString("VMMigration.MigrationWizardDest.SelectDestination");
         mTitle = Resource.GetString("VMMigration.MigrationWizardDest.SelectDestination");
         mSubtitle = Resource.GetString("VMMigration.MigrationWizardDest.SelectDestinationHostOrCluster");
         mPageContextID = "IDH_MIGR_DESTINATION";
      }


      private bool CheckClusterHasHosts(ClusterComputeResource clusterComputeResource)
      {
         InventoryData inventory = Service.Inventory;

         // Fails when the inventory reports no connected hosts in the cluster, and shows the
         // no-host message.
         if (!inventory.ClusterHasConnectedHosts(clusterComputeResource))
         {
            String str = Resource.GetString("VMMigration.MigrationWizardDest.NoHostFound");
            ShowTextError(str);
            return false;
         }

         return true;
      }

      /// <summary>
      /// Checks run in order: connected hosts, the fault-tolerance cluster check, a hot migration
      /// from a legacy source, then DRS. The first failure disables Next and stops. Only a cluster
      /// that passes all of them is validated with the default test set.
      /// </summary>
      protected override void OnClusterComputeResourceSelected(object source, NavViewEventArgs args)
      {
         ClearErrors();
         base.OnClusterComputeResourceSelected(source, args);
         bool hasHosts = CheckClusterHasHosts(args.ClusterComputeResource);
         if (!hasHosts)
         {
            EnableButtonNext(false);
            return;

         }

         bool migrationOutOfFTCluster = Helper.CheckMigrationOutOfFTCluster(args.ClusterComputeResource, this.VirtualMachineArray);

         if (!migrationOutOfFTCluster)
         {
            EnableButtonNext(false);
            return;
         }

         if (MigrationValidator.HotMigration && MigrationValidator.LegacySource)
         {
            ShowTextError(Resource.GetString("VMMigration.MigrationWizardDest.VMotionLegacyCluster"));
            EnableButtonNext(false);
            return;
         }

         bool drsEnabled = CheckClusterDrsEnabled(args.ClusterComputeResource);
         if (!drsEnabled)
         {
            EnableButtonNext(false);
            return;
         }

         RunAppropriateTests();  
                  
      }

      protected override void OnHostSystemSelected(object source, NavViewEventArgs args)
      {
         ClearErrors();      
         base.OnHostSystemSelected(source, args);
         this.mComputeResource = args.ComputeResource;
         // A host outside a cluster gives null from the as cast, and that null is what the
         // fault-tolerance check receives.
         bool migrationOutOfFTCluster = Helper.CheckMigrationOutOfFTCluster(Service.Inventory.ComputeResourceFor[args.HostSystem]  as ClusterComputeResource, this.VirtualMachineArray);

         if (!migrationOutOfFTCluster)
         {
            EnableButtonNext(false);
            return;
         }

         MigrationWizard migrationWizard = (MigrationWizard)mWizard;


         // For powered-on VMs with a resource pool already set on the validator, resource pool
         // tests are added to the usual set.
         if (mMigrationValidator.IsPoweredOn() && mMigrationValidator.ResourcePool != null)
         {
            RunAppropriateTests(Vmomi.Vm.Check.TestType.resourcePoolTests);
            return;
         }

         RunAppropriateTests();  
      }

      /// <summary>
      /// Use a set of test from the default plus add test depending on what type is migrated 
      /// </summary>
      protected void RunAppropriateTests(params Vmomi.Vm.Check.TestType[] defaults)
      {
         // Example: a Host migration with defaults [resourcePoolTests] gives [resourcePoolTests,
         // sourceTests, hostTests, datastoreTests]. Duplicates are not removed.
         List<Vmomi.Vm.Check.TestType> tests = new List<Vmomi.Vm.Check.TestType>(defaults);
         switch (((MigrationWizard)this.mWizard).SelectedMigrationType)
         {
            case MigrationWizard.MigrationType.Host:
               tests.AddRange(new Vmomi.Vm.Check.TestType[]{
               Vmomi.Vm.Check.TestType.sourceTests,
               Vmomi.Vm.Check.TestType.hostTests,
               Vmomi.Vm.Check.TestType.datastoreTests
               });
               break;
            // For a Datastore migration, only the defaults passed in are run, after the debug
            // assertion.
            case MigrationWizard.MigrationType.Datastore:
               VpxDebug.Assert(false, "This page should not be visible when migrating datastore");
               break;
            case MigrationWizard.MigrationType.Both:
               MigrationWizard migrationWizard = mWizard as MigrationWizard;
               // Datastore tests are added only when a datastore is chosen and the wizard was not
               // started from a scheduled task. This is the same condition BuildRelocateSpecs uses
               // for spec.Datastore.
               if (migrationWizard != null && migrationWizard.Datastore != null && !migrationWizard.FromScheduledTask)
               {
                  tests.AddRange(new Vmomi.Vm.Check.TestType[]{
                  Vmomi.Vm.Check.TestType.sourceTests,
                  Vmomi.Vm.Check.TestType.hostTests,
                  Vmomi.Vm.Check.TestType.datastoreTests
               });
               }
               else
               {
                  tests.AddRange(new Vmomi.Vm.Check.TestType[]{
                  Vmomi.Vm.Check.TestType.sourceTests,
                  Vmomi.Vm.Check.TestType.hostTests
                  });
               }
               break;
         }

         RunTests(tests.ToArray());
      }


      /// <summary>
      /// The forwarded event still fires, but a resource pool selection always leaves Next disabled
      /// on this page.
      /// </summary>
      protected override void OnResourcePoolSelected(object source, NavViewEventArgs args)
      {
         ClearErrors();
         base.OnResourcePoolSelected(source, args);

         // Should never be called
         VpxDebug.Assert(false);
         EnableButtonNext(false);
      }

      /// <summary>
      /// Clearing the selection empties the panel and disables Next.
      /// </summary>
      protected override void OnNothingSelected(object sender, EventArgs e)
      {
         ClearErrors();

         base.OnNothingSelected(sender, e);
         EnableButtonNext(false);
      }

      protected override void mMigrationValidator_ProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e)
      {
         mMigrationValidator.ProvisioningCheckFinished -= mMigrationValidator_ProvisioningCheckFinished;

         // Next is decided by CheckForErrors on the results, called with 1, not by e.Succeeded as
         // in the base handler.
         bool enableButtonNext = VpxClient.VMMigration.MigrationValidator.CheckForErrors(e.Results, 1);

         if (mComputeResource != null)            // only on the host page
         {
            // The one-way upgrade warning is shown only when Next will be enabled.
            if (enableButtonNext)
            {
               CheckAndWarnOneWayUpgrade();
            }
         }
         mUserControlCompatibility.ShowValidationResults(e.Succeeded, e.Exception, e.Results);
         EnableButtonNext(enableButtonNext);
      }

      /// <summary>
      /// Loading VirtualMachineArray from resources goes through the property setter, so the stored
      /// array is a ValueClone of the resource object.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardClusterPage));
          this.SuspendLayout();
          // 
          // mLabelCompatibility
          // 
          resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
          // 
          // mUserControlCompatibility
          // 
          resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
          // 
          // mUserControlNavView
          // 
          resources.ApplyResources(this.mUserControlNavView, "mUserControlNavView");
          // 
          // MigrationWizardClusterPage
          // 
          this.Name = "MigrationWizardClusterPage";
          resources.ApplyResources(this, "$this");
          this.VirtualMachineArray = ((Vmomi.VirtualMachineArray)(resources.GetObject("$this.VirtualMachineArray")));
          this.ResumeLayout(false);
          this.PerformLayout();

      }

   }
}
