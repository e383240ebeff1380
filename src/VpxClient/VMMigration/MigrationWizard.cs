/*
 * Runs a table-of-contents wizard that collects where one or more virtual machines move: a
 * destination cluster or host, a resource pool, datastore and disk placement, and a priority.
 * Callers read the choices back through GetWizardOutput, and the scheduling base reads them
 * through SetTaskAction. AddPages builds the page list in one of two ways. The normal path uses
 * state set by Initialize, so Initialize has to run first. The scheduled-task path uses state set
 * by InitFromScheduledTaskSpec. AddPages then hooks page events and skips or reinserts pages by
 * migration type, power state and cluster settings. Event handlers keep HostSystem,
 * mComputeResource, mResourcePool and the shared MigrationValidator in step, and they refetch the
 * config targets that fill the datastore list. OKToFinish can show storage placement
 * recommendations and record per-VM results that GetWizardOutput returns later.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClient.Common.Localization;
using VpxClient.StoragePod;
using vCommon = VpxClient.Common;

using VpxClient.VMConfig;

namespace VpxClient.VMMigration
{
   internal class MigrationWizard
      : SchedulableTocWizard
      , IVirtualMachineValidator
   {
      /// <summary>
      /// Reset from the validator's HotMigration each time the VM list changes, and forced to true
      /// when a scheduled migrate action is edited. It picks the migrate or relocate action, is
      /// returned as hotMigration, and is copied into the host, cluster and pool pages when they
      /// are hooked. Those pages keep only that snapshot.
      /// </summary>
      private bool mMigrationMode;
      /// <summary>
      /// The VMs being moved. It is null until a list is set, and it stays null for a scheduled
      /// migrate action that has no VM. It is assigned only through VirtualMachines and
      /// SetVirtualMachine, so OnVirtualMachinesChanged always pushes a new list to the validator
      /// and the pages.
      /// </summary>
      private Vmomi.VirtualMachineArray mVirtualMachineArray;
      /// <summary>
      /// When this is set before AddPages, the destination cluster is already known, and
      /// AddPagesNormal drops the cluster page.
      /// </summary>
      private VmomiSupport.ClusterNode mClusterNode;
      /// <summary>
      /// When this is set before AddPages, the destination host is already known, and
      /// AddPagesNormal drops both the cluster page and the host page.
      /// </summary>
      private VmomiSupport.HostSystemNode mHostSystemNode;
      private VmomiSupport.ComputeResourceNode mComputeResourceNode;
      /// <summary>
      /// Node for the compute resource or datastore given to Initialize. A non-null value makes
      /// AddPages apply the drag-and-drop rules and makes IsDragAndDrop possible.
      /// </summary>
      private VmomiSupport.InventoryTreeNode mInventoryTreeNode;
      /// <summary>
      /// Lets the first SetMigrationType call run in full even when it asks for Host, which is
      /// already the enum's default value of zero.
      /// </summary>
      private bool mMigrationTypeInitialized;
      private MigrationType mMigrationType;
      private Vmomi.ResourcePool mResourcePool;
      private Vmomi.ComputeResource mComputeResource;
      private Vmomi.Datastore mDatastore;
      /// <summary>
      /// Disk placement taken from a scheduled relocate spec. AddPagesFromSceduledTask hands it to
      /// the datastore page as that page's initial state.
      /// </summary>
      private Vmomi.Vm.RelocateSpec.DiskLocatorArray mDiskLocatorArray;
      /// <summary>
      /// FetchEnvironmentBrowser fills both targets: mCompliant comes from a query with a null
      /// host, and mNoncompliant from a query with the selected host. Only mNoncompliant feeds the
      /// datastore list.
      /// </summary>
      private Vmomi.Vm.ConfigTarget mCompliant;
      private Vmomi.Vm.ConfigTarget mNoncompliant;
      /// <summary>
      /// The storage chosen for the whole placement. Outside advanced mode the pod checks read it,
      /// DatastoreChanged reads it to decide the disk-format controls, and GetWizardOutput returns
      /// its Entity as selectedStorage.
      /// </summary>
      private VpxClient.VMConfig.StorageSummaryInfo mStorageSummaryInfo;
      /// <summary>
      /// Set only by InitFromScheduledTaskSpec. It switches AddPages to the scheduled-task path and
      /// disables datastore drag-and-drop handling.
      /// </summary>
      private bool mFromSceduledTask;
      /// <summary>
      /// VMs that the recommendations form reported as failed. It stays null until OKToFinish
      /// receives a set, and GetWizardOutput treats null as "no VM failed".
      /// </summary>
      private QuabeVia.Utils.Set<Vmomi.VirtualMachine> mFailedVmSet;
      private System.ComponentModel.Container components;
      /// <summary>
      /// All pages are created in the constructor. AddPagesNormal may later set the cluster and
      /// pool fields to null, which is why the hook, skip and unskip helpers check for null.
      /// </summary>
      protected MigrationWizardSrcVM mPageVM;
      protected MigrationWizardTypePage mPageType;
      protected MigrationWizardClusterPage mPageCluster;
      protected MigrationWizardHostPage mPageHost;
      protected MigrationWizardResourcePool mPagePool;
      protected MigrationWizardDatastorePage mPageDatastore;
      protected MigrationPriorityPage mMigrationPriorityPage;
      protected MigrationSummaryPage mPageSummary;

      //--------------------------------------------------------------------------
      //     Recommendations showed during Migration Wizard pop-up
      private Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore> mRecommendedVmxDatastoreMap = new Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore>();
      private Dictionary<DiskFileLocator, Vmomi.Datastore> mRecommendedVdiskDatastoreMap = new Dictionary<DiskFileLocator, Vmomi.Datastore>();
      /// <summary>
      /// OKToFinish replaces this with the form's per-VM map. GetWizardOutput looks up each VM here
      /// and returns null when the VM has no entry.
      /// </summary>
      private Dictionary<Vmomi.VirtualMachine, Vmomi.Cluster.RecommendationArray> mRecommendationsToApply = new Dictionary<Vmomi.VirtualMachine, Vmomi.Cluster.RecommendationArray>();
      /// <summary>
      /// OKToFinish shows the recommendations form only when this map is non-empty. The form
      /// receives the whole map, and the map's keys are the VMs.
      /// </summary>
      private Dictionary<Vmomi.VirtualMachine, Vmomi.StorageDrs.StoragePlacementResult> mStoragePlacementResult = new Dictionary<Vmomi.VirtualMachine, Vmomi.StorageDrs.StoragePlacementResult>();

      /// <summary>
      /// Host keeps the current storage, so the datastore page is skipped and no storage is
      /// returned. Datastore keeps the VM's source host, so no host or pool is returned. Both moves
      /// the VM to a new host and new storage.
      /// </summary>
      public enum MigrationType
      {
         Host = 0,
         Datastore = 1,
         Both = 2
      }
      //--------------------------------------------------------------------------
      public MigrationType SelectedMigrationType
      {
         get
         {
            return mMigrationType;
         }
      }

      /// <summary>
      /// The host is stored only in the shared validator, so every page that holds the validator
      /// sees the same destination host as the wizard.
      /// </summary>
      public Vmomi.HostSystem HostSystem
      {
         get
         {
            if (mMigrationValidator != null)
            {
               return mMigrationValidator.HostSystem;
            }
            return null;
         }
         set
         {
            if (mMigrationValidator != null)
            {
               mMigrationValidator.HostSystem = value;
            }
         }
      }

      /// <summary>
      /// Picks the first known source in a fixed order: the explicitly chosen compute resource,
      /// then the owner of the resource pool, then the owner of the host. For example, a pool
      /// chosen after a nothing-selected event has cleared mComputeResource still gives that pool's
      /// compute resource.
      /// </summary>
      public Vmomi.ComputeResource TargetComputeResource
      {
         get
         {
            if (mComputeResource != null)
            {
               return mComputeResource;
            }
            else if (mResourcePool != null)
            {
               // Compute resource may not have been selected in the wizard.
               // Compute resource may have also been passed from the calling function.
               return mResourcePool.Service.Inventory.ComputeResourceFor[mResourcePool];
            }
            else if(HostSystem != null)
            {
               // Compute resource may not have been selected in the wizard.
               // Compute resource may have also been passed from the calling function.
               return this.HostSystem.Service.Inventory.ComputeResourceFor[this.HostSystem];
            }
            return null;
         }
      }

      public Vmomi.ResourcePool TargetResourcePool
      {
         get
         {
            return mResourcePool;
         }
      }

      public bool FromScheduledTask
      {
         get
         {
            return mFromSceduledTask;
         }
      }

      public Vmomi.Datastore Datastore
      {
         get
         {
            return mDatastore;
         }
      }

      /// <summary>
      /// The setter goes through OnVirtualMachinesChanged, so the validator, the migration mode and
      /// each page all follow the new list.
      /// </summary>
      public Vmomi.VirtualMachineArray VirtualMachines
      {
         get
         {
            return mVirtualMachineArray;
         }
         set
         {
            this.mVirtualMachineArray = value;
            OnVirtualMachinesChanged();
         }
      }

      public ArrayList VMInfoArray
      {
         get
         {
            return mPageDatastore.VMInfoArray;
         }
      }

      /// <summary>
      /// Returns at once when the same single VM is already set, so an unchanged choice does not
      /// reset the pages. A null VM produces an empty array rather than null, so later Count checks
      /// still work.
      /// </summary>
      private void SetVirtualMachine(
         Vmomi.VirtualMachine virtualMachine
      )
      {
         if(mVirtualMachineArray != null && mVirtualMachineArray.Count == 1 && mVirtualMachineArray[0] == virtualMachine)
         {
            return;
         }
         this.mVirtualMachineArray = new Vmomi.VirtualMachineArray();
         if (virtualMachine != null)
         {
            this.mVirtualMachineArray.Append(virtualMachine);
         }
         OnVirtualMachinesChanged();
      }

      /// <summary>
      /// Returns null for zero VMs or for several VMs, so a multi-VM launch never compares equal to
      /// a single VM chosen on the VM page.
      /// </summary>
      private Vmomi.VirtualMachine GetVirtualMachine()
      {
         if(mVirtualMachineArray != null && mVirtualMachineArray.Count == 1)
         {
            return mVirtualMachineArray[0];
         }
         return null;
      }

      public bool Migrate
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

      public bool IsAdvancedMode
      {
         get
         {
            return mPageDatastore.IsAdvancedMode;
         }
      }

      public VpxClient.VMConfig.StorageSummaryInfo StorageSummaryInfo
      {
         get
         {
            return mStorageSummaryInfo;
         }
         set
         {
            mStorageSummaryInfo = value;
         }
      }
      // Return the disk file locator array to use for a specified virtual machine.
      // If the advanced mode is checked, returned object represents selection from
      // the placement wizard page. Otherwise null will be returned.
      public DiskFileLocatorArray GetDiskFileLocatorArray(Vmomi.VirtualMachine vm, bool ignoreAdvancedMode)
      {
         // Output and validator code passes true to ignore the advanced-mode setting. The
         // storage-pod checks pass false.
         return mPageDatastore.GetDiskLocatorArray(vm, ignoreAdvancedMode);
      }
      public IFileLocator GetVmxLocator(Vmomi.VirtualMachine vm)
      {
         return mPageDatastore.GetVmxLocator(vm);
      }
      public Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore> RecommendedVmxDatastore
      {
         get
         {
            return mRecommendedVmxDatastoreMap;
         }
      }
      public Dictionary<Vmomi.VirtualMachine, Vmomi.Cluster.RecommendationArray> RecommendationsToApply
      {
         get
         {
            return mRecommendationsToApply;
         }
         set
         {
            mRecommendationsToApply = value;
         }
      }
      public Dictionary<Vmomi.VirtualMachine, Vmomi.StorageDrs.StoragePlacementResult> StoragePlacementResult
      {
         get
         {
            return mStoragePlacementResult;
         }
         set
         {
            mStoragePlacementResult = value;
         }
      }
      public Dictionary<DiskFileLocator, Vmomi.Datastore> RecommendedVdiskDatastore
      {
         get
         {
            return mRecommendedVdiskDatastoreMap;
         }
      }
      /// <summary>
      /// A single validator is created here and handed to every page by the Hook methods. It holds
      /// the host, cluster, pool and per-VM datastore and disk choices that the pages check
      /// against.
      /// </summary>
      MigrationValidator mMigrationValidator = new MigrationValidator();
      /// <summary>
      /// The fixed page order, built once by AddPages. UnskipPage uses it to find where a skipped
      /// page has to be reinserted.
      /// </summary>
      ArrayList mPageSequence = new ArrayList();
   
      /// <summary>
      /// Creates every page up front. None of them is added to the page list or hooked until
      /// AddPages runs.
      /// </summary>
      public MigrationWizard()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         
         // Do the default wizard initialization.
         this.mTocWidth = 170;
         // Empties the gray helper text before any page is added.
         this.mGrayText.Text = String.Empty;

         // Create all pages.
         this.mPageType = new MigrationWizardTypePage((TocWizard) this);
         // The VM page gets a localized subtitle. The summary page gets a localized title and
         // subtitle.
         this.mPageVM = new MigrationWizardSrcVM(this, VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardSrcVM.SubtitleMigrate"));
         this.mPageCluster = new MigrationWizardClusterPage(this);
         this.mPageHost = new MigrationWizardHostPage(this);
         this.mPagePool = new MigrationWizardResourcePool((TocWizard) this);
         this.mPageDatastore = new MigrationWizardDatastorePage((TocWizard) this);
         this.mMigrationPriorityPage = new MigrationPriorityPage((TocWizard)this);
         this.mPageSummary = new MigrationSummaryPage((TocWizard) this, VpxClient.Common.Localization.Resource.GetString("VMMigration.SummaryPage.Title"), VpxClient.Common.Localization.Resource.GetString("VMMigration.SummaryPage.Subtitle"));

         // Set the context strings
         this.mHelpFileName = vCommon.Constants.HELP_FILE_NAME;
         // Context help ID used by the wizard base together with the help file name set just
         // above.
         this.mWzContextHelpID = "IDH_MIGR_WIZARDBASE";
      }

      /// <summary>
      /// Makes the wizard the VM page's validator, so that page filters VMs through Validate.
      /// </summary>
      private void HookVmPage()
      {
         if(this.mPageVM != null)
         {
            mPageVM.VirtualMachineValidator = this;
            // Removing the handler before adding it keeps a single subscription even if this
            // method runs more than once.
            mPageVM.SelectionChanged -= new EventHandler(mPageVM_SelectionChanged);
            mPageVM.SelectionChanged += new EventHandler(mPageVM_SelectionChanged);
         }
      }

      private void HookTypePage()
      {
         if(this.mPageType != null)
         {
            mPageType.MigrationValidator = mMigrationValidator;
            mPageType.SelectionChanged -= new EventHandler(mPageType_SelectionChanged);
            mPageType.SelectionChanged += new EventHandler(mPageType_SelectionChanged);
         }
      }

      private void HookClusterPage()
      {
         if(this.mPageCluster != null)
         {
            // Subscribes to the cluster page's navigation events. MigrationMode receives the
            // current value only; later changes to mMigrationMode are not pushed to the page.
            mPageCluster.INavViewEvents.ClusterComputeResourceSelected += new NavViewEventHandler(mPageCluster_ClusterComputeResourceSelected);
            mPageCluster.INavViewEvents.HostSystemSelected += new NavViewEventHandler(mPageCluster_HostSystemSelected);
            mPageCluster.INavViewEvents.ResourcePoolSelected += new NavViewEventHandler(mPageCluster_ResourcePoolSelected);
            mPageCluster.INavViewEvents.NothingSelected += new EventHandler(mPageCluster_NothingSelected);
            mPageCluster.MigrationValidator = mMigrationValidator;
            mPageCluster.MigrationMode = mMigrationMode;
         }
      }

      private void HookHostPage()
      {
         if(this.mPageHost != null)
         {
            // The host page's events move the destination host and refetch config targets. A
            // resource-pool selection on this page hits an assertion.
            mPageHost.INavViewEvents.ClusterComputeResourceSelected += new NavViewEventHandler(mPageHost_ClusterComputeResourceSelected);
            mPageHost.INavViewEvents.HostSystemSelected += new NavViewEventHandler(mPageHost_HostSystemSelected);
            mPageHost.INavViewEvents.ResourcePoolSelected += new NavViewEventHandler(mPageHost_ResourcePoolSelected);
            mPageHost.INavViewEvents.NothingSelected += new EventHandler(mPageHost_NothingSelected);
            mPageHost.MigrationValidator = mMigrationValidator;
            mPageHost.MigrationMode = mMigrationMode;
         }
      }

      private void HookPoolPage()
      {
         if(this.mPagePool != null)
         {
            // A pool or host picked on the pool page becomes the destination resource pool.
            mPagePool.INavViewEvents.ClusterComputeResourceSelected += new NavViewEventHandler(mPagePool_ClusterComputeResourceSelected);
            mPagePool.INavViewEvents.HostSystemSelected += new NavViewEventHandler(mPagePool_HostSystemSelected);
            mPagePool.INavViewEvents.ResourcePoolSelected += new NavViewEventHandler(mPagePool_ResourcePoolSelected);
            mPagePool.INavViewEvents.NothingSelected += new EventHandler(mPagePool_NothingSelected);
            mPagePool.MigrationValidator = mMigrationValidator;
            mPagePool.MigrationMode = mMigrationMode;
         }
      }

      private void HookDatastorePage() 
      {
         if(this.mPageDatastore != null)
         {
            mPageDatastore.MigrationValidator = mMigrationValidator;
            // Each datastore change on this page copies the per-VM vmx and disk placement into the
            // validator through mPageDatastore_DatastoreChanged.
            mPageDatastore.DatastoreChanged+=new System.EventHandler(this.mPageDatastore_DatastoreChanged);
         }
      }

      private void HookDiskStoragePage()
      {
         if(this.mPageDatastore != null)
         {
            mPageDatastore.MigrationValidator = this.mMigrationValidator;
         }
      }
      // Initialize to all default values.
      public void Initialize
      (
         Vmomi.VirtualMachineArray virtualMachineArray,
         Vmomi.ComputeResource computeResource,
         Vmomi.ResourcePool resourcePool,
         Vmomi.Datastore destinationDatastore
      )
      {
         // These fields will be initialized below by mComputeResource and/or mHostSystem.
         this.mClusterNode = null;
         this.mHostSystemNode = null;
         this.mComputeResource = null;
         this.mResourcePool = null;
         HostSystem = null;
         
         // The VMs are assigned before the target is classified, so the validator and pages
         // already hold them, and the datastore branch below can loop over them.
         VirtualMachines = virtualMachineArray;
         this.mComputeResource = computeResource;

         // The node comes from the compute resource, or from the datastore when there is none. If
         // both are null, mInventoryTreeNode stays null and no drag-and-drop rules apply later.
         if (computeResource != null)
         {
            this.mInventoryTreeNode = GetNode(computeResource);
         }
         else
         {
            this.mInventoryTreeNode = GetNode(destinationDatastore);
         }
         
         if (this.mInventoryTreeNode != null)
         {
            QuabeVia.ManagedObject managedEntity = this.mInventoryTreeNode.ManagedObject;
            if (managedEntity is Vmomi.ClusterComputeResource)
            {
               // Cluster target: config targets are fetched for the cluster with no host. The host
               // node stays null, so AddPagesNormal keeps the host page for pinning.
               this.mClusterNode = (VmomiSupport.ClusterNode) GetNode(managedEntity);
               FetchEnvironmentBrowser((Vmomi.ComputeResource)(computeResource as Vmomi.ClusterComputeResource), null);
            }
            else if (managedEntity is Vmomi.HostSystem)
            {
               // Host target. With a null cluster, FetchEnvironmentBrowser leaves both config
               // targets null, so the datastore page is given an empty list here.
               this.mHostSystemNode = (VmomiSupport.HostSystemNode) GetNode(managedEntity);
               HostSystem = (Vmomi.HostSystem)this.mHostSystemNode.ManagedObject;
               FetchEnvironmentBrowser(null, HostSystem);
            }
            else if (managedEntity is Vmomi.ComputeResource)
            {
               // Standalone compute resource: its host node becomes the destination host, and
               // config targets are fetched for that pair.
               this.mComputeResourceNode = (VmomiSupport.ComputeResourceNode) GetNode(managedEntity);
               this.mHostSystemNode = this.mComputeResourceNode.HostSystemNode;
               HostSystem = (Vmomi.HostSystem)this.mHostSystemNode.ManagedObject;
               FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
            }
            else if (managedEntity is Vmomi.Datastore)
            {
               // Datastore target: the dropped datastore becomes every VM's datastore in the
               // validator, and IsDatastoreDnD becomes true for a non-scheduled launch.
               this.mDatastore = (Vmomi.Datastore) managedEntity;               
               foreach (Vmomi.VirtualMachine virtualMachine in this.VirtualMachines)
               {
                  this.mMigrationValidator.Datastores[virtualMachine] = this.mDatastore;
               }
            }
            else
            {
               VpxDebug.Assert(false, "InventoryTreeNode.ManagedObject wrong type");
            }
         }
         
         // ResourcePool may need neither ClusterComputeResource nor HostSystem to be specified.
         this.mResourcePool = resourcePool;
      }

      /// <summary>
      /// Changes the destination host and refetches config targets against the compute resource
      /// already chosen.
      /// </summary>
      public void SetHost(Vmomi.HostSystem hostSystem)
      {
         this.mHostSystemNode = (VmomiSupport.HostSystemNode) GetNode(hostSystem);
         HostSystem = (Vmomi.HostSystem)this.mHostSystemNode.ManagedObject;
         FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
      }

      /// <summary>
      /// Looks the entity up in its own service's inventory and returns null for a null entity.
      /// </summary>
      private static VmomiSupport.InventoryTreeNode GetNode(
         QuabeVia.ManagedObject managedEntity
      )
      {
         if (managedEntity != null)
         {
            VmomiSupport.InventoryTreeNode node = managedEntity.Service.Inventory.GetNode(managedEntity);
            return node;
         }
         return null;      
      }

      private Vmomi.HostSystem GetComputeResourceHost(Vmomi.ComputeResource computeResource)
      {
         // Returns the host node's object from the compute resource's inventory node.
         VmomiSupport.ComputeResourceNode computeResourceNode = (VmomiSupport.ComputeResourceNode)this.mVimContext.Service.Inventory.GetNode(computeResource);
         Vmomi.HostSystem hostSystem = (Vmomi.HostSystem)computeResourceNode.HostSystemNode.ManagedObject;
         return hostSystem;
      }

      /// <summary>
      /// Pushes a new VM list to the validator and to each page that still exists, then sets the
      /// disk-format options from the first VM.
      /// </summary>
      private void OnVirtualMachinesChanged()
      {
         this.mMigrationValidator.VirtualMachineArray = this.mVirtualMachineArray;
         // Read after the array is assigned, so any value the validator derives from the VMs is
         // current.
         this.mMigrationMode = this.mMigrationValidator.HotMigration;

         if (this.mPageCluster != null)
         {
            this.mPageCluster.VirtualMachineArray = this.mVirtualMachineArray;
            // The cluster page's root depends on the first VM's datacenter, so it is recomputed
            // for every new list.
            ChangeClusterPageRoot();
         }

         if (this.mPageHost != null)
         {
            this.mPageHost.VirtualMachineArray = this.mVirtualMachineArray;
         }

         if (this.mPagePool != null)
         {
            this.mPagePool.VirtualMachineArray = this.mVirtualMachineArray;
         }

         if (this.mPageDatastore != null)
         {
            this.mPageDatastore.SetVirtualMachines(this.mVirtualMachineArray);
         }
         // Disk format options follow the first VM only. EvteTo Server hosts always allow the
         // change; other VMs allow it only when they support thin provisioning.
         if(this.mPageDatastore != null && this.mVirtualMachineArray.Count > 0) 
         {
            if(VpxClient.Common.Util.Helper.IsVMOnEvteToServerHost(this.mVirtualMachineArray[0]))
            {
               this.mPageDatastore.EvteToServerLayout();
               this.mPageDatastore.DiskFormatChangeAllowed = true;
            } 
            else 
            { 
               if(VpxClient.Common.Util.Helper.VmSupportsThinProvisioning(this.mVirtualMachineArray[0]))
               {
                  this.mPageDatastore.DiskFormatChangeAllowed = true;
               }
               else
               {
                  this.mPageDatastore.DiskFormatChangeAllowed = false;
               }
            }
         }                  
      }

      /// <summary>
      /// Shortcut that fetches config targets for a cluster without choosing a host.
      /// </summary>
      private void FetchEnvironmentBrowser(Vmomi.ComputeResource cluster)
      {
         this.FetchEnvironmentBrowser(cluster, null);
      }

      private void FetchEnvironmentBrowser(Vmomi.ComputeResource cluster, Vmomi.HostSystem host)
      {
         // Both targets are cleared first, so a null cluster or a missing environment browser
         // never leaves targets from an earlier selection.
         this.mCompliant = this.mNoncompliant = null;
         if (cluster != null)
         {
            Vmomi.EnvironmentBrowser environmentBrowser = cluster.GetEnvironmentBrowser();
            if (environmentBrowser != null)
            {
               this.mCompliant = environmentBrowser.QueryConfigTarget(null);
               this.mNoncompliant = environmentBrowser.QueryConfigTarget(host);
            }
         }
         // Always called, so the datastore page is refreshed even when both targets are null.
         OnConfigTargetChanged();
      }

      private void OnConfigTargetChanged()
      {
         if (this.mPageDatastore != null)
         {
            if (this.mNoncompliant != null)
            {
               // The list comes from the host-specific target with read-only datastores filtered
               // out. With no target, the page gets an empty array instead of null.
               mPageDatastore.SetDatastoreInfoArray(VpxClient.VMConfig.NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mNoncompliant));
            }
            else
            {
               mPageDatastore.SetDatastoreInfoArray(new Vmomi.Vm.DatastoreInfoArray());
            }
                        
            mPageDatastore.ReinitializePage();
         }
      }

      /// <summary>
      /// Decides whether the host page is needed. A non-cluster resource returns false. A cluster
      /// returns true unless this is a migration and the cluster's DrsConfig is enabled. For
      /// example, a powered-on migration into a cluster with DrsConfig.Enabled set to true returns
      /// false, and the host page is skipped.
      /// </summary>
      private bool ClusterNeedsHostToPinVm
      (
         Vmomi.ComputeResource compRsrc
      )
      {
         if (compRsrc is Vmomi.ClusterComputeResource)
         {
            Vmomi.ClusterComputeResource cluster = compRsrc as Vmomi.ClusterComputeResource;

            Vmomi.ComputeResource.ConfigInfo rawConfigInfo = cluster.GetConfigurationEx();
            Vmomi.Cluster.ConfigInfoEx configInfoEx = rawConfigInfo as Vmomi.Cluster.ConfigInfoEx;
            VpxDebug.Assert(null != configInfoEx);

            Vmomi.Cluster.DrsConfigInfo drsConfigInfo = configInfoEx.DrsConfig;

            if (!this.mMigrationMode)
            {
               return true;
            }
            else if (drsConfigInfo.Enabled.Value)
            {
               return false;
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Uses only the first VM, so a multi-VM selection is assumed to share that VM's datacenter.
      /// Returns null when there are no VMs.
      /// </summary>
      public Vmomi.Datacenter GetCurrentDatacenter()
      {
         Vmomi.Datacenter currentDatacenter = null;
         if(this.mVirtualMachineArray != null && this.mVirtualMachineArray.Count > 0)
         {
            Vmomi.VirtualMachine virtualMachine = this.mVirtualMachineArray[0];
            currentDatacenter = this.mVimContext.Service.Inventory.DatacenterFor[virtualMachine];
         }
         return currentDatacenter;
      }

      /// <summary>
      /// Source host of the first VM. Datastore-only moves use it as the destination host. Returns
      /// null when there are no VMs.
      /// </summary>
      public Vmomi.HostSystem GetSourceHost()
      {
         Vmomi.HostSystem sourceHost = null;
         if (this.mVirtualMachineArray != null && this.mVirtualMachineArray.Count > 0)
         {
            Vmomi.VirtualMachine virtualMachine = this.mVirtualMachineArray[0];
            sourceHost = this.mVimContext.Service.Inventory.HostFor[virtualMachine];
         }
         return sourceHost;
      }

      /// <summary>
      /// A hot migration with a known datacenter limits the cluster page to that datacenter. Every
      /// other case shows the inventory from the root folder.
      /// </summary>
      private void ChangeClusterPageRoot()
      {
         Vmomi.Datacenter datacenter = GetCurrentDatacenter();
         Vmomi.ManagedEntity root;
         bool mmode = this.mMigrationValidator.HotMigration;
         if(datacenter != null && mmode)
         {
            root = datacenter;
         }
         else
         {
            root = this.mVimContext.Service.Inventory.RootFolder;
         }
         this.mPageCluster.SetNavigationRoot(root);
      }

      /// <summary>
      /// Builds the normal page list. Pages whose answer is already known from Initialize are left
      /// out, and their fields are set to null where the code does so.
      /// </summary>
      private void AddPagesNormal()
      {
         // The VM page appears only when the wizard was opened without VMs.
         if (mVirtualMachineArray == null || mVirtualMachineArray.Count == 0)
         {
            mPages.AddPage(mPageVM);
         }
         mPages.AddPage(mPageType);
         if(this.mComputeResource is Vmomi.ClusterComputeResource)
         {
            this.mMigrationValidator.Cluster = this.mComputeResource as Vmomi.ClusterComputeResource;
         }
         
         // The cluster page is needed only when neither a cluster nor a host was given. Otherwise
         // its field is set to null, and later hooks, skips and unskips ignore it.
         if (this.mClusterNode == null && this.mHostSystemNode == null)
         {
            mPages.AddPage(mPageCluster);
            ChangeClusterPageRoot();
         }
         else
         {
            mPageCluster = null;
         }
         
         if (this.mHostSystemNode == null)
         {
            mPages.AddPage(mPageHost);
            // The host page is rooted at the known cluster node, which may be null when no cluster
            // was given.
            mPageHost.SetNavigationRoot(this.mClusterNode);
         }
         
         // Because of short-circuit evaluation, CheckIfNeedResourcePoolPage runs only when no pool
         // was given. It can set mResourcePool to the host's root pool as a side effect.
         if (this.mResourcePool == null 
            && this.CheckIfNeedResourcePoolPage())
         {
            mPages.AddPage(mPagePool);
            mPagePool.SetInitialState(this.mComputeResource, this.mResourcePool);
         }
         else
         {
            mPagePool = null;
            // Without a pool page, the validator must receive the pool now, because no pool event
            // will ever deliver it.
            this.mMigrationValidator.ResourcePool = this.mResourcePool;
         }

         // The datastore and priority pages are always added. AddPages and SetMigrationType skip
         // them later as the type and power state require.
         mPages.AddPage(mPageDatastore);
         mPages.AddPage(mMigrationPriorityPage);
      }

      /// <summary>
      /// Adds every page, then seeds them from the fields set by InitFromMigrateAction or
      /// InitFromRelocateAction, so an edited task opens with its saved choices.
      /// </summary>
      private void AddPagesFromSceduledTask()
      {
         mPages.AddPage(mPageVM);
         mPageVM.SetVirtualMachine(this.GetVirtualMachine());

         mPages.AddPage(this.mPageType);

         mPages.AddPage(this.mPageCluster);
         Vmomi.ManagedEntity root = this.mVimContext.Service.Inventory.RootFolder;
         if (this.mMigrationValidator.HotMigration)
         {
            Vmomi.Datacenter currentDatacenter = GetCurrentDatacenter();
            if (currentDatacenter != null)
            {
               root = currentDatacenter;
            }
         }
         this.mPageCluster.SetNavigationRoot(root);
         // The saved host wins over the saved cluster as the cluster page's initial selection.
         // With neither saved, the page starts with no selection.
         if (this.mHostSystemNode == null)
         {
            if (this.mClusterNode != null)
            {
               this.mPageCluster.SetInitialState(root, this.mClusterNode.ManagedObject);
            }
         }
         else
         {
            this.mPageCluster.SetInitialState(root, this.mHostSystemNode.ManagedObject);
         }

         mPages.AddPage(mPageHost);

         mPages.AddPage(mPagePool);
         this.mPagePool.SetInitialState(this.mComputeResource, this.mResourcePool);

         mPages.AddPage(mPageDatastore);

         mPages.AddPage(mMigrationPriorityPage);

         if (this.mPageDatastore != null)
         {
            // Config targets are refetched for the saved host before the datastore page is seeded,
            // so its list matches that host.
            FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
            mPageDatastore.SetInitialState(
               this.mDatastore,
               mDiskLocatorArray
            );
         }
      }

      public override void AddPages()
      {
         // Runs while every page field is still set, so the sequence holds all eight pages even if
         // AddPagesNormal later sets the cluster or pool field to null.
         BuildPageSequence();

         if (!this.mFromSceduledTask)
         {
            AddPagesNormal();
         }
         else
         {
            AddPagesFromSceduledTask();
         }

         // The summary page is always last. The page list is initialized before the hooks and
         // skips below, which act on reachable pages.
         mPages.AddPage(mPageSummary);
         mPages.Initialize();

         HookTypePage();
         HookVmPage();
         HookClusterPage();
         HookHostPage();
         HookPoolPage();
         HookDatastorePage();
         HookDiskStoragePage();

         ManagePriorityPage();
         ManageDatastorePage();

         // A null or non-cluster compute resource also returns false, so the host page is skipped
         // whenever no cluster needs it.
         if (!ClusterNeedsHostToPinVm(mComputeResource))
         {
            SkipPage(mPageHost);
         }

         // Skips the pool page when VmHelper.CheckForFtEnabledMachine reports a match for these
         // VMs.
         if (VpxClientCommon.Util.VmHelper.CheckForFtEnabledMachine(mVirtualMachineArray, false, true))
         {
            SkipPage(mPagePool);
         }

         if (this.mInventoryTreeNode != null)
         {
            // Drag-and-drop runs before the legacy-source rule. When both apply, the type set by
            // Apply2xChanges is the one that stays.
            ApplyDnDChanges();      
         }
         if(this.mMigrationValidator.LegacySource)
         {
            Apply2xChanges();
         }
         // Starts on the first reachable page, whichever pages were skipped above.
         mPages.JumpTo(mPages.FirstPage);
      }

      /// <summary>
      /// True for a host plus pool target, for a compute-resource target, or for a datastore drop
      /// outside a scheduled task. The first two also need the inventory node from Initialize.
      /// </summary>
      public bool IsDragAndDrop()
      {
         return (this.mInventoryTreeNode != null && 
                  ((this.HostSystem != null && this.mResourcePool != null) || //for host or resource pools
                  (this.mComputeResource != null))) ||  //for clusters
                  IsDatastoreDnD();//for datastore
      }

      /// <summary>
      /// Skips the type page and sets the type itself. A powered-on VM with a legacy destination
      /// moves host only; every other case moves both.
      /// </summary>
      private void Apply2xChanges()
      {
         //no type page
         this.SkipPage(this.mPageType);
         if(this.mMigrationValidator.IsPoweredOn() && this.mMigrationValidator.LegacyDestination)
         {
            SetMigrationType(MigrationType.Host);
         }
         else
         {
            SetMigrationType(MigrationType.Both);
         }
      }

      /// <summary>
      /// Same type rule as Apply2xChanges, but it leaves the type page alone. The host handlers
      /// call it after a new destination host is picked.
      /// </summary>
      private void Apply2xChanges2()
      {
         if(this.mMigrationValidator.LegacySource)
         {
            if(this.mMigrationValidator.IsPoweredOn() && this.mMigrationValidator.LegacyDestination)
            {
               SetMigrationType(MigrationType.Host);
            }
            else
            {
               SetMigrationType(MigrationType.Both);
            }
         }
      }

      /// <summary>
      /// The type page is skipped in every case. A host or cluster target gives Host when powered
      /// on and Both otherwise. A datastore target gives Datastore when powered on and Both
      /// otherwise. Any other target leaves the type unchanged.
      /// </summary>
      private void ApplyDnDChanges()
      {
         //no type page
         this.SkipPage(this.mPageType);    
         if ((this.HostSystem != null && this.mResourcePool != null) ||
               this.mComputeResource != null)
         {
            //vm or host + cluster
            this.SetMigrationType(this.mMigrationValidator.IsPoweredOn() ? MigrationType.Host : MigrationType.Both);
         }
         else if (IsDatastoreDnD())
         {
            //from datacenter/folder to datastore
            this.SetMigrationType(this.mMigrationValidator.IsPoweredOn() ? MigrationType.Datastore : MigrationType.Both);
         }
      }

      private bool IsDatastoreDnD()
      {
         // A datastore restored from a scheduled relocate spec does not count, because
         // mFromSceduledTask is true on that path.
         return this.mDatastore != null && !mFromSceduledTask;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      public override void AccumulateSummary
      (
         System.Windows.Forms.ListView list
      )
      {
         // Clears the list first, so repeated summary builds never duplicate rows.
         list.Items.Clear();
         MigrationSummaryBuilder summary = new MigrationSummaryBuilder(this);
         summary.VIService = this.mVimContext.Service;
         summary.ShowAdvanced = this.mPageDatastore.IsAdvancedMode;
         summary.AddSummaryItems(list);

         // Datastore rows appear only when storage moves and the datastore page was actually part
         // of the path.
         if (this.SelectedMigrationType != MigrationType.Host)
         {
            if (mPages.IsReachable(mPageDatastore))
            {
               mPageDatastore.AddSummaryItems(list);
            }
         }
      }

      protected override void SetTaskManagedEntity()
      {
         // The first VM becomes the task's entity. The entity stays null when there are no VMs.
         this.mManagedEntity = null;
         if (this.mVirtualMachineArray != null && 0 < this.mVirtualMachineArray.Count)
         {
            this.mManagedEntity = this.mVirtualMachineArray[0];
         }
      }

      protected override void SetTaskAction()
      {
         // A migrate action needs all three conditions: migration mode, no hot upgrade, and Host
         // type. For example, a hot migration of type Both produces a relocate action.
         if (this.mMigrationMode && !this.mMigrationValidator.IsHotUpgrade() && this.mMigrationType == MigrationType.Host)
         {
            mMethodAction = MethodActionBuilder.InitMigrateAction(this);
         }
         else
         {
            mMethodAction = MethodActionBuilder.InitRelocateAction(this);
         }
      }

      protected override void InitFromScheduledTaskSpec()
      {
         // Runs the base first. Then the action name chooses which argument layout is read back
         // into wizard state.
         base.InitFromScheduledTaskSpec();
         // Switches AddPages to the scheduled-task path and turns off datastore drag-and-drop
         // handling.
         this.mFromSceduledTask = true;
         if (this.mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate)
         {
            this.InitFromMigrateAction();
         }
         else if (this.mMethodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Relocate)
         {
            this.InitFromRelocateAction();
         }
         else
         {
            VpxDebug.Assert(false, "Invalid method action for VM Migration");
         }
      }

      /// <summary>
      /// Skipped priority pages yield the default priority. Otherwise the page's checkbox picks
      /// high or low.
      /// </summary>
      public Vmomi.VirtualMachine.MovePriority GetMovePriority()
      {
         if (mPages.IsReachable(mMigrationPriorityPage))
         {
            return mMigrationPriorityPage.HighPriority
               ? Vmomi.VirtualMachine.MovePriority.highPriority
               : Vmomi.VirtualMachine.MovePriority.lowPriority;
         }
         return Vmomi.VirtualMachine.MovePriority.defaultPriority;
      }

      public void GetWizardOutput
      (
         Vmomi.VirtualMachine vm,
         out Vmomi.HostSystem host,
         out Vmomi.ResourcePool pool,
         out Vmomi.ManagedEntity vmxStorage,
         out DiskFileLocatorArray diskLocatorArray,
         out Vmomi.ManagedEntity selectedStorage,
         out Vmomi.VirtualMachine.MovePriority movePriority,
         out Vmomi.Cluster.RecommendationArray recommendationsToApply,
         out bool sdrsRecommendationsFailed,
         out VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec vDiskTrackerSpec
      )
      {
         bool hotMigration;
         // The overloads all forward to the full version below and discard the outputs their
         // callers do not need.
         GetWizardOutput(vm, out host, out pool, out  vmxStorage, out diskLocatorArray, 
            out selectedStorage, out movePriority, out recommendationsToApply, 
            out sdrsRecommendationsFailed, out vDiskTrackerSpec, out hotMigration);         
      }

      public void GetWizardOutput
      (
         Vmomi.VirtualMachine vm,
         out Vmomi.HostSystem host,
         out Vmomi.ResourcePool pool,
         out Vmomi.ManagedEntity vmxStorage,
         out DiskFileLocatorArray diskLocatorArray,
         out Vmomi.ManagedEntity selectedStorage,
         out Vmomi.VirtualMachine.MovePriority movePriority,
         out VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec vDiskTrackerSpec
      )
      {
         bool hotMigration;
         Vmomi.Cluster.RecommendationArray recommendationsToApply;
         bool sdrsRecommendationsFailed;
         GetWizardOutput(vm, out host, out pool, out vmxStorage, out diskLocatorArray,
            out selectedStorage, out movePriority, out recommendationsToApply,
            out sdrsRecommendationsFailed, out vDiskTrackerSpec, out hotMigration);
      }

      public void GetWizardOutput
      (
         Vmomi.VirtualMachine vm,
         out Vmomi.HostSystem host,
         out Vmomi.ResourcePool pool,
         out Vmomi.ManagedEntity storage,
         out DiskFileLocatorArray diskLocatorArray,
         out Vmomi.VirtualMachine.MovePriority movePriority,
         out VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec vDiskTrackerSpec,
         out bool hotMigration
      )
      {
         Vmomi.Cluster.RecommendationArray recommendations;
         bool sdrsRecommendationsFailed;
         Vmomi.ManagedEntity selectedStorage;
         GetWizardOutput(vm, out host, out pool, out storage, out diskLocatorArray,
            out selectedStorage, out movePriority, out recommendations,
            out sdrsRecommendationsFailed, out vDiskTrackerSpec, out hotMigration);
      }

      /// <summary>
      /// Returns one VM's destination from the current wizard state. Host and pool are null for a
      /// Datastore move. Storage outputs are null for a Host move or a null VM.
      /// </summary>
      public void GetWizardOutput
      (
         Vmomi.VirtualMachine vm,
         out Vmomi.HostSystem host,
         out Vmomi.ResourcePool pool,
         out Vmomi.ManagedEntity vmxStorage,
         out DiskFileLocatorArray diskLocatorArray,
         out Vmomi.ManagedEntity selectedStorage,
         out Vmomi.VirtualMachine.MovePriority movePriority,
         out Vmomi.Cluster.RecommendationArray recommendationsToApply,
         out bool sdrsRecommendationsFailed,
         out VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec vDiskTrackerSpec,
         out bool hotMigration
      )
      {
         // Just need to return the host, pool, and storage objects.
         host = null;
         pool = null;
         // Add support for changing target host for host+datastore migration
         if (mMigrationType != MigrationType.Datastore)
         {
            host = HostSystem;
            pool = this.mResourcePool;
         }
         
         recommendationsToApply = null;
         sdrsRecommendationsFailed = false;

         diskLocatorArray = null;
         selectedStorage = null;
         if (vm != null)
         {
            // Checked before the type, so a datastore drop always returns the dropped datastore
            // with no disk locators.
            if (IsDatastoreDnD())
            {
               vmxStorage = mDatastore;
               selectedStorage = null;
            }
            else if (this.mMigrationType != MigrationType.Host)
            {
               // only needed for datastore and host+datastore migration
               vmxStorage = this.mPageDatastore.GetVmxStorage(vm);
               // Passing true reads the page's disk placement without regard to advanced mode.
               diskLocatorArray = this.mPageDatastore.GetDiskLocatorArray(vm, true);
               selectedStorage = StorageSummaryInfo.Entity;
               mRecommendationsToApply.TryGetValue(vm, out recommendationsToApply);
               // A null failed set means no VM failed.
               sdrsRecommendationsFailed = mFailedVmSet != null ? mFailedVmSet.Contains(vm) : false;
            }
            else // mMigrationtype == Host
            {
               vmxStorage = null;
               diskLocatorArray = null;
            }
         }
         else
         {
            vmxStorage = null;
            diskLocatorArray = null;
         }

         movePriority = GetMovePriority();
         // Returns the wizard's own migration flag, not a value read from the validator.
         hotMigration = this.mMigrationMode;
         if (mPageDatastore != null)
         {
            // Asked of the datastore page even when vm is null.
            vDiskTrackerSpec = this.mPageDatastore.GetVirtualDiskTrackerSpecFor(vm);
         }
         else
         {
            vDiskTrackerSpec = null;
         }
      }

      /// <summary>
      /// Walks up from the host's node and returns the nearest cluster ancestor. It returns null
      /// for a null host, for a standalone host, or when the node is not a host node.
      /// </summary>
      private VmomiSupport.ClusterNode FindHostCluster(
         Vmomi.HostSystem hostSystem
      )
      {
         VmomiSupport.ClusterNode clusterNode = null;
         if (hostSystem != null)
         {
            VmomiSupport.HostSystemNode hostNode =
               this.mVimContext.Service.Inventory.GetNode(hostSystem) as VmomiSupport.HostSystemNode;
            for (VmomiSupport.InventoryTreeNode parentNode = hostNode; parentNode != null; parentNode = parentNode.ParentNode)
            {
               if (parentNode.ParentNode is VmomiSupport.ClusterNode)
               {
                  return parentNode.ParentNode as VmomiSupport.ClusterNode;
               }
            }
         }
         return clusterNode;
      }

      protected void InitFromMigrateAction()
      {
         Vmomi.VirtualMachine virtualMachine = mManagedEntity as Vmomi.VirtualMachine;

         mPageVM.SourceVM = virtualMachine;
         // Migrate actions store the resource pool, the host and the priority at argument
         // positions zero, one and two.
         Vmomi.Action.MethodActionArgument resourcePoolArgument = mMethodAction.Argument[0];
         Vmomi.Action.MethodActionArgument hostArgument = mMethodAction.Argument[1];
         Vmomi.Action.MethodActionArgument priorityArgument = mMethodAction.Argument[2];
         Vmomi.ResourcePool resourcePool = resourcePoolArgument.Value as Vmomi.ResourcePool;
         Vmomi.HostSystem hostSystem = hostArgument.Value as Vmomi.HostSystem;
         // Only highPriority sets the page's checkbox. Low and default priority both leave it
         // clear.
         mMigrationPriorityPage.HighPriority = (Vmomi.VirtualMachine.MovePriority.highPriority == (Vmomi.VirtualMachine.MovePriority) priorityArgument.Value);

         EditMigrationTask(virtualMachine, hostSystem, resourcePool);
      }

      private void EditMigrationTask(
         Vmomi.VirtualMachine virtualMachine,
         Vmomi.HostSystem hostSystem,
         Vmomi.ResourcePool resourcePool
      )
      {
         // An alarm's migrate action has no VM, and its VM array stays null.
         if (virtualMachine != null)
         {
            SetVirtualMachine(virtualMachine);
         }
         // Editing a migrate action always means migration mode.
         this.mMigrationMode = true;
         this.mResourcePool = resourcePool;

         HostSystem = hostSystem;
         // The compute resource is derived from the saved pool. That gives a cluster node or a
         // compute-resource node depending on its type.
         this.mComputeResource = this.mVimContext.Service.Inventory.ComputeResourceFor[resourcePool];
         if(this.mComputeResource is Vmomi.ClusterComputeResource)
         {
            this.mClusterNode = (VmomiSupport.ClusterNode)GetNode(this.mComputeResource);
         }
         else
         {
            this.mComputeResourceNode = (VmomiSupport.ComputeResourceNode)GetNode(this.mComputeResource);
         }
         this.mHostSystemNode = GetNode(hostSystem) as VmomiSupport.HostSystemNode;
         if (HostSystem != null)
         {
            // A saved host overrides the cluster found from the pool. For a standalone host,
            // FindHostCluster returns null and clears mClusterNode.
            this.mClusterNode = FindHostCluster(HostSystem);
         }
      }

      private void InitFromRelocateAction()
      {
         Vmomi.VirtualMachine virtualMachine = mManagedEntity as Vmomi.VirtualMachine;
         // A relocate action stores its whole RelocateSpec in argument zero, and the host, pool,
         // datastore and disks are read from it.
         Vmomi.Action.MethodActionArgument specArgument = mMethodAction.Argument[0];
         Vmomi.Vm.RelocateSpec spec = specArgument.Value as Vmomi.Vm.RelocateSpec;

         EditRelocationTask(virtualMachine, spec.Host, spec.Pool, spec.Datastore, spec.Disk);
      }

      private void EditRelocationTask(
         Vmomi.VirtualMachine virtualMachine,
         Vmomi.HostSystem hostSystem,
         Vmomi.ResourcePool resourcePool,
         Vmomi.Datastore datastore,
         Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocatorArray
      )
      {
         // When the saved pool is null, mComputeResource keeps its earlier value rather than being
         // cleared.
         SetVirtualMachine(virtualMachine);
         this.mResourcePool = resourcePool;
         HostSystem = hostSystem;
         if (resourcePool != null)
         {
            this.mComputeResource = this.mVimContext.Service.Inventory.ComputeResourceFor[resourcePool];
         }
         if(this.mComputeResource is Vmomi.ClusterComputeResource)
         {
            this.mClusterNode = (VmomiSupport.ClusterNode)GetNode(this.mComputeResource);
         }
         else
         {
            this.mComputeResourceNode = (VmomiSupport.ComputeResourceNode)GetNode(this.mComputeResource);
         }
         this.mHostSystemNode = GetNode(hostSystem) as VmomiSupport.HostSystemNode;
         if (HostSystem != null)
         {
            this.mClusterNode = FindHostCluster(HostSystem);
         }
         this.mDatastore = datastore;

         // The spec's locators pass through ValueClone. A null array becomes an empty one, so the
         // datastore page always receives an array.
         if (diskLocatorArray != null)
         {
            this.mDiskLocatorArray = diskLocatorArray.ValueClone() as Vmomi.Vm.RelocateSpec.DiskLocatorArray;
         }
         else
         {
            this.mDiskLocatorArray = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
         }
      }

      private void mPageCluster_ClusterComputeResourceSelected(object source, NavViewEventArgs args)
      {
         VpxDebug.Assert(null != args.ClusterComputeResource);
         // A new cluster clears the destination host, and the host page is re-rooted under this
         // cluster.
         this.mComputeResource = args.ClusterComputeResource;
         HostSystem = null;
         mPageHost.SetNavigationRoot(args.ClusterComputeResource);

         // Need to fetch this now, before doing anything else.
         FetchEnvironmentBrowser(args.ClusterComputeResource);

         // The host page comes back only when the cluster needs a host to pin the VM.
         if (ClusterNeedsHostToPinVm(args.ClusterComputeResource))
         {
            UnskipPage(mPageHost);
         }
         else
         {
            SkipPage(mPageHost);
         }

         // Anything chosen after the cluster page is invalid once the cluster changes.
         ForceRedoFrom(mPageCluster);

         ManagePriorityPage();
         ManageDatastorePage();

         // The table of contents is rebuilt after the skips above, so it shows the new path.
         mPages.RepopulateToc(tocTOC);

         // The old pool belonged to the previous target, so it is cleared, and the pool page is
         // re-rooted at the new cluster.
         OnResourcePoolChanged(null);
         UpdateResourcePoolPageRoot();

         mMigrationValidator.Cluster = args.ClusterComputeResource;
      }

      private void mPageCluster_HostSystemSelected(object source, NavViewEventArgs args)
      {
         // Config targets are refetched only when the host actually changes, which avoids repeated
         // queries when the same host is selected again.
         if(this.HostSystem != args.HostSystem)
         {
            this.HostSystem = args.HostSystem;
            FetchEnvironmentBrowser(args.ComputeResource, args.HostSystem);

            if (mPagePool != null)
            {
               mPagePool.SetNavigationRoot(args.ComputeResource);
            }
         }

         // A host picked on the cluster page makes the host page redundant.
         SkipPage(mPageHost);

         if (!CheckIfNeedResourcePoolPage())
         {
            SkipPage(mPagePool);
         }
         else
         {
            UnskipPage(mPagePool);
            OnResourcePoolChanged(null);
         }

         ForceRedoFrom(mPageCluster);

         ManagePriorityPage();
         ManageDatastorePage();

         RepopulateToc();
         // A directly chosen host means no cluster choice is in effect.
         mMigrationValidator.Cluster = null;
         // The legacy-source type rule is re-applied because the destination host changed.
         Apply2xChanges2();
      }

      /// <summary>
      /// Returns true when the user must pick a pool. That happens when no host is known or when
      /// the host's root pool has child pools. Otherwise it returns false and may choose the pool
      /// itself. For example, a host whose root pool has no children, with VMs that live under
      /// another compute resource, gets that root pool as mResourcePool and returns false.
      /// </summary>
      private bool CheckIfNeedResourcePoolPage()
      {
         if (this.HostSystem == null)
         {
            return true;
         }

         VmomiSupport.InventoryData inventory = this.HostSystem.Service.Inventory;
         Vmomi.ResourcePool ResourcePool = inventory.ResourcePoolFor[this.HostSystem];
         if (ResourcePool == null)
         {
            // A host with no root pool needs no pool page and sets no pool.
            return false;
         }

         Vmomi.ResourcePool childPool = VpxClientCommon.Util.Helper.GetAnyChildResourcePoolFor(ResourcePool);
         if (childPool != null)
         {
            return true;
         }

         //the destination host is the same with the host where the vms are 
         if (this.mVirtualMachineArray != null && this.mVirtualMachineArray.Count > 0)
         {
            // The destination counts as different when the current pool belongs to another compute
            // resource. With no such pool, it counts as different when any VM lives outside the
            // destination compute resource.
            bool notSameHost = false;
            Vmomi.ComputeResource destination = inventory.ComputeResourceFor[this.HostSystem];
            if (this.mResourcePool != null && inventory.ComputeResourceFor[this.mResourcePool] != destination)
            {
               notSameHost = true;
            }
            else
            {
               foreach (Vmomi.VirtualMachine virtualMachine in this.mVirtualMachineArray)
               {
                  if (inventory.ComputeResourceFor[virtualMachine] != destination)
                  {
                     notSameHost = true;
                     break;
                  }
               }
            }

            if (!notSameHost)
            {
               // Every VM already sits on the destination, so no pool needs to be chosen or set.
               return false;
            }
         }

         // Reached when the VMs move elsewhere or when there are no VMs. The host's root pool
         // becomes the destination pool without showing the page.
         OnResourcePoolChanged(ResourcePool);
         return false;
      }

      private void mPageCluster_ResourcePoolSelected(object source, NavViewEventArgs args)
      {
         // The assertion marks this event as unexpected on the cluster page. Release builds still
         // clear the pool and the validator's cluster.
         VpxDebug.Assert(false);
         OnResourcePoolChanged(null);
         mMigrationValidator.Cluster = null;
      }

      private void
      mPageCluster_NothingSelected(
         object sender,
         EventArgs e
      )
      {
         // Clearing the selection drops the compute resource, host, pool and validator cluster. A
         // null cluster empties the datastore list.
         this.mComputeResource = null;
         HostSystem = null;                        
         ForceRedoFrom(mPageCluster);
         FetchEnvironmentBrowser(null);
         OnResourcePoolChanged( null );
         UpdateResourcePoolPageRoot();
         mMigrationValidator.Cluster = null;
      }

      private void mPageHost_ClusterComputeResourceSelected(object source, NavViewEventArgs args)
      {
         // Choosing the cluster itself on the host page clears the host and refetches targets for
         // the cluster alone.
         HostSystem = null;
         ForceRedoFrom(mPageHost);
         FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
         UpdateResourcePoolPageRoot();
      }

      private void mPageHost_HostSystemSelected(object source, NavViewEventArgs args)
      {
         VpxDebug.Assert(this.mComputeResource != null);
         // Picks the destination host within the cluster chosen earlier, then re-evaluates the
         // priority and datastore pages for it.
         HostSystem = args.HostSystem;
         VpxDebug.Assert(this.HostSystem != null);

         ManagePriorityPage();
         ManageDatastorePage();

         FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
         Apply2xChanges2();
      }

      private void
      mPageHost_ResourcePoolSelected(
         object source,
         NavViewEventArgs args
      )
      {
         VpxDebug.Assert(false);
      }
      private void
      mPageHost_NothingSelected(
         object sender,
         EventArgs args
      )
      {
         // Clearing the host keeps the cluster and refetches its host-less config targets.
         VpxDebug.Assert(this.mComputeResource != null);
         HostSystem = null;
         FetchEnvironmentBrowser(mComputeResource, HostSystem);
      }
      /// <summary>
      /// Keeps mResourcePool and the validator's pool equal. Passing null clears both.
      /// </summary>
      private void OnResourcePoolChanged(Vmomi.ResourcePool resourcePool)
      {
         if (this.mResourcePool != resourcePool)
         {
            this.mResourcePool = resourcePool;
         }
         if (mMigrationValidator.ResourcePool != mResourcePool)
         {
            this.mMigrationValidator.ResourcePool = this.mResourcePool;
         }
      }
      private void mPagePool_ClusterComputeResourceSelected(object source, NavViewEventArgs args)
      {
         // Whichever node is picked on the pool page, the event's ResourcePool becomes the
         // destination pool.
         OnResourcePoolChanged(args.ResourcePool);
         VpxDebug.Assert(args.ResourcePool != null);
      }

      private void mPagePool_HostSystemSelected(object source, NavViewEventArgs args)
      {
         // A host picked here is the destination host, as one picked on the cluster page is.
         if (this.HostSystem != args.HostSystem)
         {
            this.HostSystem = args.HostSystem;
            FetchEnvironmentBrowser(args.ComputeResource, args.HostSystem);
         }
         OnResourcePoolChanged(args.ResourcePool);
         VpxDebug.Assert(args.ResourcePool != null);
      }

      private void mPagePool_ResourcePoolSelected(object source, NavViewEventArgs args)
      {
         OnResourcePoolChanged(args.ResourcePool);
         VpxDebug.Assert(args.ResourcePool != null);
      }

      private void
      mPagePool_NothingSelected(
         object sender,
         EventArgs e
      )
      {
         OnResourcePoolChanged( null );
      }

      /// <summary>
      /// The pool page follows the current compute resource. A null resource is passed through when
      /// the selection was cleared.
      /// </summary>
      private void UpdateResourcePoolPageRoot()
      {
         if(mPagePool != null)
         {
            mPagePool.SetNavigationRoot(this.mComputeResource);
         }
      }

      private void mPageVM_SelectionChanged(object sender, EventArgs e)
      {
         Vmomi.VirtualMachine virtualMachine = mPageVM.GetVirtualMachine();

         // Ignores selections that do not change the single chosen VM, so the pages after it are
         // not reset needlessly.
         if (virtualMachine != GetVirtualMachine())
         {
            SetVirtualMachine(virtualMachine);
            this.ForceRedoFrom(mPageVM);
            ManageDatastorePage();
            ManagePriorityPage();
            mPages.RepopulateToc(tocTOC);
         }
      }

      /// <summary>
      /// The VM page accepts a VM only when it is not null, the user has privileges on it, and it
      /// is not a template.
      /// </summary>
      public bool Validate(Vmomi.VirtualMachine virtualMachine)
      {
         if (virtualMachine == null)
         {
            return false;
         }

         bool hasPrivileges = HasPrivilegesForEntity(virtualMachine);
         VmomiSupport.InventoryData inv = mVimContext.Service.Inventory;
         bool isNotTemplate = inv.IsVirtualMachineTemplate(virtualMachine) == false;
         return hasPrivileges && isNotTemplate;
      }

      private void BuildPageSequence()
      {
         // Order matters: GetPageBefore relies on this sequence to place reinserted pages.
         AddPageSequence(this.mPageVM);
         AddPageSequence(this.mPageType);
         AddPageSequence(this.mPageCluster);
         AddPageSequence(this.mPageHost);
         AddPageSequence(this.mPagePool);
         AddPageSequence(this.mPageDatastore);
         AddPageSequence(this.mMigrationPriorityPage);
         AddPageSequence(this.mPageSummary);
      }

      private void AddPageSequence( VpxClientCommon.WizardFramework.TocWzPage page )
      {
         if ( page != null )
         {
            mPageSequence.Add( page );
         }
      }

      /// <summary>
      /// Walks back through the sequence to the nearest reachable page. For example, unskipping the
      /// pool page while the host page is skipped returns the cluster page if that page is
      /// reachable. Returns null for the first page or when nothing earlier is reachable.
      /// </summary>
      private VpxClientCommon.WizardFramework.TocWzPage GetPageBefore
      (
         VpxClientCommon.WizardFramework.TocWzPage page
      )
      {
         VpxClientCommon.WizardFramework.TocWzPage pageBefore = null;
         VpxDebug.Assert(null != page);
         if ( page != null )
         {
            int index = mPageSequence.IndexOf( page );
            if ( -1 == index )
            {
               VpxDebug.Assert(false, "Wizard page is not in the sequence");
            }
            else if ( index > 0 )
            {
               for ( int i = index - 1; i >= 0; --i )
               {
                  VpxClientCommon.WizardFramework.TocWzPage thatPage = mPageSequence[i] as VpxClientCommon.WizardFramework.TocWzPage;
                  if ( mPages.IsReachable(thatPage) )
                  {
                     pageBefore = thatPage;
                     break;
                  }
               }
            }
         }
         return pageBefore;
      }

      private void
      SkipPage(
         VpxClientCommon.WizardFramework.TocWzPage page
      )
      {
         // Null or already skipped pages are ignored, so callers can skip without checking.
         if ( page != null && mPages.IsReachable(page))
         {
            mPages.SkipPage( page );
         }
      }

      /// <summary>
      /// Puts a page back into the path after its nearest reachable predecessor. A page that is
      /// already reachable is rethreaded behind that predecessor. With no predecessor, an
      /// unreachable page goes to the front.
      /// </summary>
      private
      void
      UnskipPage(
         VpxClientCommon.WizardFramework.TocWzPage page
      )
      {
         if ( page != null )
         {
            VpxClientCommon.WizardFramework.TocWzPage pageBefore = GetPageBefore( page );
            if ( pageBefore != null )
            {
               if ( mPages.IsReachable( page ) )
               {
                  mPages.Rethread( pageBefore, page );
               }
               else
               {
                  mPages.InjectPage( page, pageBefore );
               }
            }
            else if ( !mPages.IsReachable(page) )
            {
               mPages.InjectFront( page );
            }
         }
      }

      /// <summary>
      /// Only ever unskips, and only for a hot upgrade. Skipping the datastore page is left to
      /// SetMigrationType.
      /// </summary>
      private void ManageDatastorePage()
      {
         if (mMigrationValidator.IsHotUpgrade())
         {
            UnskipPage(mPageDatastore);
         }
      }

      /// <summary>
      /// The priority page shows only for a powered-on VM with a Host move that is not both
      /// migration mode and a hot upgrade. For example, a powered-off VM always skips it.
      /// </summary>
      private void ManagePriorityPage()
      {
         if ((mMigrationMode && mMigrationValidator.IsHotUpgrade()) ||
            !mMigrationValidator.IsPoweredOn() ||
            this.mMigrationType != MigrationType.Host
         )
         {
            SkipPage(mMigrationPriorityPage);
         }
         else
         {
            UnskipPage(mMigrationPriorityPage);
         }
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MigrationWizard));
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.SuspendLayout();

         //
         // mPageSchedule
         //
         ((System.Windows.Forms.Control)(this.mPageSchedule)).Name = "mPageSchedule";
         //
         // picWatermark
         //
         this.picWatermark.Location = ((System.Drawing.Point)(resources.GetObject("picWatermark.Location")));
         this.picWatermark.Name = "picWatermark";
         //
         // tocTOC
         //
         this.tocTOC.Name = "tocTOC";
         this.tocTOC.Size = ((System.Drawing.Size)(resources.GetObject("tocTOC.Size")));
         //
         // pnlHeading
         //
         this.pnlHeading.Name = "pnlHeading";
         this.pnlHeading.Size = ((System.Drawing.Size)(resources.GetObject("pnlHeading.Size")));

         //
         // lblTitle
         //
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
         //
         // lblSubtitle
         //
         this.lblSubtitle.Name = "lblSubtitle";
         this.lblSubtitle.Size = ((System.Drawing.Size)(resources.GetObject("lblSubtitle.Size")));
         //
         // mGrayText
         //
         this.mGrayText.Location = ((System.Drawing.Point)(resources.GetObject("mGrayText.Location")));
         this.mGrayText.Name = "mGrayText";
         //
         // pnlButtons
         //
         this.pnlButtons.Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
         this.pnlButtons.Name = "pnlButtons";
         this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
         //
         // btnBack
         //
         this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
         this.btnBack.Name = "btnBack";
         //
         // btnNext
         //
         this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
         this.btnNext.Name = "btnNext";
         //
         // BtnCancel
         //
         this.BtnCancel.Location = ((System.Drawing.Point)(resources.GetObject("BtnCancel.Location")));
         this.BtnCancel.Name = "BtnCancel";
         //
         // pnlPage
         //
         this.pnlPage.Name = "pnlPage";
         this.pnlPage.Size = ((System.Drawing.Size)(resources.GetObject("pnlPage.Size")));
         //
         // MigrationWizard
         //
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "MigrationWizard";
         this.NextEnabled = true;
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion Component Designer generated code

      private void mPageType_SelectionChanged(object sender, EventArgs e)
      {
         // The type page's choice goes through SetMigrationType, which reshapes the page path.
         SetMigrationType(mPageType.SelectedType);
      }

      private void SetMigrationType(
         MigrationType type
      )
      {
         // A repeated choice of the same type leaves the pages as they are once the type has been
         // set at least once.
         if (mMigrationTypeInitialized && type == mMigrationType)
         {
            return;
         }
         mMigrationType = type;
         mMigrationTypeInitialized = true;

         // The priority page depends on the type, so it is re-evaluated first.
         ManagePriorityPage();
         
         if(mMigrationType == MigrationType.Host)
         {
            UnskipPage(mPageCluster);
            // Host move: the cluster page returns, and any earlier non-drag-and-drop selection is
            // cleared. Storage is not moved, so the datastore page is skipped.
            ResetClusterSelection();
            
            bool needToSkipPool = VpxClientCommon.Util.VmHelper.CheckForFtEnabledMachine(mVirtualMachineArray, false, true);
            bool gotDestinationHost = CheckIfNeedResourcePoolPage();
            // The pool page is shown only when CheckIfNeedResourcePoolPage asks for it and the
            // VmHelper.CheckForFtEnabledMachine check does not match.
            if(gotDestinationHost && !needToSkipPool)
            {
               UnskipPage(mPagePool);
            }
            else
            {
               SkipPage(mPagePool);
            }
            SkipPage(mPageDatastore);
         }
         else if(mMigrationType == MigrationType.Datastore)
         {
            if(IsDatastoreDnD())
            {
               SkipPage(mPageDatastore);
            }
            else
            {
               UnskipPage(mPageDatastore);
            }

            Vmomi.HostSystem vmHost = GetSourceHost();
            if (vmHost != null)
            {
               GetNode(vmHost);
            }
            // Datastore move: the VM stays on its source host, so that host and its compute
            // resource become the destination, and the cluster and pool pages are skipped.
            HostSystem = vmHost;
            this.mComputeResource = this.mVimContext.Service.Inventory.ComputeResourceFor[vmHost];
            FetchEnvironmentBrowser(this.mComputeResource, HostSystem);
            SkipPage(mPageCluster);
            SkipPage(mPagePool);
         }
         else if(mMigrationType == MigrationType.Both)
         {
            UnskipPage(mPageCluster);
            ResetClusterSelection();

            bool skipFtPool = VpxClientCommon.Util.VmHelper.CheckForFtEnabledMachine(mVirtualMachineArray, false, true);
            bool gotDestinationHost = CheckIfNeedResourcePoolPage();
            if(gotDestinationHost && !skipFtPool)
            {
               UnskipPage(mPagePool);
            }
            else
            {
               SkipPage(mPagePool);
            }

            // Both move: the datastore page is skipped for a datastore drop or when the
            // VmHelper.CheckForFtEnabledMachine check matches, and the disk format may change only
            // when that check does not match.
            if(IsDatastoreDnD() || skipFtPool)
            {
               SkipPage(mPageDatastore);
            }
            else
            {
               UnskipPage(mPageDatastore);
            }

            if(!skipFtPool)
            {
               this.mPageDatastore.DiskFormatChangeAllowed = true;
            }
            else
            {
               this.mPageDatastore.DiskFormatChangeAllowed = false;
            }
         }
         // Next is re-enabled and the table of contents is rebuilt to match the new path.
         base.NextEnabled = true;
         this.mPages.RepopulateToc(this.tocTOC);
      }

      private void ResetClusterSelection()
      {
         // Drag-and-drop targets are kept. Otherwise any chosen host or cluster is cleared from
         // the cluster page, so the user picks again for the new type.
         if (!IsDragAndDrop())
         {
            if (this.HostSystem != null || this.mComputeResource != null)
            {
               this.mPageCluster.SetSelection((QuabeVia.ManagedObject)null);
            }
         }
      }

      private void mPageDatastore_DatastoreChanged(object sender, EventArgs e)
      {
         // With no VMs there is nothing to record in the validator.
         if (mVirtualMachineArray == null || mVirtualMachineArray.Count == 0)
         {
            return;
         }

         MigrationWizardDatastorePage datastorePage = sender as MigrationWizardDatastorePage;

         // Disk-format controls follow the selected storage's thin provisioning support. They are
         // disabled when the current location is kept or no storage is selected.
         if (StorageSummaryInfo != null && !mPageDatastore.KeepCurrentLocation)
         {
            mPageDatastore.EnableDiskFormatControls(StorageSummaryInfo.ThinProvSupported);
         }
         else
         {
            mPageDatastore.EnableDiskFormatControls(false);
         }
         foreach (Vmomi.VirtualMachine vm in this.mVirtualMachineArray)
         {
            // Copies each VM's placement into the validator. A vmx storage that is not a Datastore
            // is stored as null, and a VM with no disk locators gets null disks.
            mMigrationValidator.Datastores[vm] = datastorePage.GetVmxStorage(vm) as Vmomi.Datastore;
            DiskFileLocatorArray diskLocatorArray = GetDiskFileLocatorArray(vm, true);
            mMigrationValidator.Disks[vm] = diskLocatorArray == null ? null : diskLocatorArray.GetDiskLocators();
         }
      }

      public void SpecifyFinishCaption(bool Continue)
      {
         // The Next button's caption is changed only on the last page.
         if (mPages.HasNext())
         {
            return;
         }
         if (Continue)
         {
            btnNext.Text = VpxClient.Common.Localization.Resource.GetString("NWz.Continue.Caption");
         }
         else
         {
            btnNext.Text = VpxClient.Common.Localization.Resource.GetString("NWz.Finish.Caption");
         }
      }

      /// <summary>
      /// Recommendations are needed only when storage moves and some chosen storage is an enabled
      /// pod or a pod whose storage DRS setting is manually disabled.
      /// </summary>
      public bool NeedToRecommendDatastores(Vmomi.VirtualMachine vm)
      {
         if (mPageDatastore == null || mPageDatastore.KeepCurrentLocation)
         {
            return false;
         }
         return IsVmxLocatedOnSdrsEnabledPod(vm) || 
            IsVirtualDisksLocatedOnSdrsEnabledPod(vm) ||
            IsVmxOrDisksLocatedOnManuallyDisabledSdrsPod(vm);
         
      }

      /// <summary>
      /// In advanced mode, the vmx location and each disk location are checked separately. In basic
      /// mode, the single selected storage decides.
      /// </summary>
      public bool IsVmxOrDisksLocatedOnManuallyDisabledSdrsPod(Vmomi.VirtualMachine vm)
      {
         if (IsAdvancedMode)
         {
            IFileLocator vmxLocator = GetVmxLocator(vm);
            VpxClient.VMConfig.StorageSummaryInfo vmxStorage = vmxLocator.Storage;
            if (null != vmxStorage && vmxStorage.IsSdrsManuallyDisabled())
            {
               return true;
            }
            
            DiskFileLocatorArray diskLocatorArray = GetDiskFileLocatorArray(vm, false);
            if (diskLocatorArray != null)
            {
               foreach (DiskFileLocator diskLocator in diskLocatorArray)
               {
                  VpxClient.VMConfig.StorageSummaryInfo diskStorage = diskLocator.Storage;
                  if (diskStorage.IsSdrsManuallyDisabled())
                  {
                     return true;
                  }
               }
            }
         }
         else
         {
            return (mStorageSummaryInfo != null && mStorageSummaryInfo.IsSdrsManuallyDisabled());
         }
         return false;
      }

      /// <summary>
      /// In advanced mode, the VM's vmx locator decides. In basic mode, the single selected storage
      /// decides, whatever the VM.
      /// </summary>
      public bool IsVmxLocatedOnSdrsEnabledPod(Vmomi.VirtualMachine vm)
      {
         if (IsAdvancedMode)
         {
            IFileLocator vmxLocator = GetVmxLocator(vm);
            VpxClient.VMConfig.StorageSummaryInfo vmxStorage = vmxLocator.Storage;
            if (null != vmxStorage && vmxStorage.Entity is Vmomi.StoragePod)
            {
               return true;
            }
         }
         else
         {
            return (mStorageSummaryInfo != null && mStorageSummaryInfo.Entity is Vmomi.StoragePod);
         }
         return false;
      }

      public bool IsVirtualDisksLocatedOnSdrsEnabledPod(Vmomi.VirtualMachine vm)
      {
         if (IsAdvancedMode)
         {
            DiskFileLocatorArray diskLocatorArray = GetDiskFileLocatorArray(vm, false);
            if (diskLocatorArray != null)
            {
               foreach (DiskFileLocator diskLocator in diskLocatorArray)
               {
                  VpxClient.VMConfig.StorageSummaryInfo diskStorage = diskLocator.Storage;
                  if (diskStorage.Entity is Vmomi.StoragePod)
                  {
                     return true;
                  }
               }
            }
         }
         else
         {
            // In basic mode one storage choice covers the disks too, so the answer equals the vmx
            // check.
            return IsVmxLocatedOnSdrsEnabledPod(vm);
         }
         return false;
      }

      /// <summary>
      /// Shows the recommendations form only when the summary page asks for it and placement
      /// results exist. Canceling the form keeps the wizard open.
      /// </summary>
      public override bool OKToFinish()
      {         
         if(mPageSummary.PopUpRecommendationsAfter() && StoragePlacementResult != null && StoragePlacementResult.Count > 0)
         {
            Vmomi.VirtualMachine[] vmArray = new global::Vmomi.VirtualMachine[this.StoragePlacementResult.Count];
            this.StoragePlacementResult.Keys.CopyTo(vmArray, 0);
            Vmomi.StorageDrs.StoragePlacementResult tempResult = this.StoragePlacementResult[vmArray[0]];
            using (VpxClient.StoragePod.StoragePlacementRecommendationsForm recommendForm =
                  new VpxClient.StoragePod.StoragePlacementRecommendationsForm(this.StoragePlacementResult))
            {
              recommendForm.MutuallyExclusiveMode = true;
              DialogResult recommendFormResult = recommendForm.ShowDialog();
              if(recommendFormResult != DialogResult.OK)
              {
                 return false;
              }
              // We are using the recommendations per VM Map so that we can apply the recommendations just before applying placement.
              if (recommendForm.RecommendationsPerVm != null)
              {
                 // The maps are replaced only when the form returns one, so an earlier map
                 // survives a form that returns null.
                 this.mRecommendationsToApply = recommendForm.RecommendationsPerVm;
              }
              if (recommendForm.FailedVmSet != null)
              {
                 mFailedVmSet = recommendForm.FailedVmSet;
              }
            }//disposing form
         }
         return true;
      }
   }
}
