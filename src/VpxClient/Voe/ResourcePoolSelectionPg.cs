/*
 * Wizard page that lets the user pick a host, cluster or resource pool from a navigation tree as
 * the target for a vApp. Every selection change runs StartValidation. It clears the previous
 * target, maps the selected node to a compute resource, a pool and a display name through one of
 * three Validate overloads, checks privileges with HasPrivileges, and only then enables Next. When
 * the parent wizard carries a MigrationValidator with virtual machines, a clone compatibility
 * check starts, and its outcome returns through OnCloneCheckFinished, which OnActivate subscribes.
 * ValidateData later hands the target to the wizard and can reject a duplicate vApp name.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using QuabeVia;
using QuabeVia.Utils;
using Utils = QuabeVia.Utils;
using VmomiSupport;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.VMMigration;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Localization;
using MetaTypes = VmomiSupport.MetaTypes;


namespace VpxClient.Voe
{
   /// <summary>
   /// Wizard page where the user selects a VM location
   /// </summary>
   public partial class ResourcePoolSelectionPg : TocWzPage
   {
      /// <summary>
      /// With no parent wizard, mParentWizard stays null. OnActivate, ValidateData and
      /// InitializeFolderSelection all dereference it.
      /// </summary>
      public ResourcePoolSelectionPg()
      {
         InitializeComponent();

         mParentWizard = null;

         mTargetComputeResource = null;
         mTargetResourcePool = null;
         mTargetName = null;
         mGroupDepth = 0;
         mTitle = "";
         mSubtitle = "";
         mTocEntry = "";
      }

      private IResourcePoolSelectingWizard mParentWizard;
      /// <summary>
      /// These three are cleared together at the start of StartValidation and filled together
      /// through a Validate overload's out parameters. After a failed check they can still hold the
      /// rejected selection's values, so only an enabled Next marks them as usable.
      /// </summary>
      private Vmomi.ComputeResource mTargetComputeResource;
      private Vmomi.ResourcePool mTargetResourcePool;
      private string mTargetName;

      public ResourcePoolSelectionPg( TocWizard parent, string title, string 
subTitle, string tocEntry ) : base( parent )
      {
         InitializeComponent();

         // In a release build the assert does nothing, and the as-cast below leaves mParentWizard
         // null if the parent lacks the interface.
         VpxDebug.Assert( parent is IResourcePoolSelectingWizard );
         mParentWizard = parent as IResourcePoolSelectingWizard;

         mTargetComputeResource = null;
         mTargetResourcePool = null;
         mTargetName = null;
         mGroupDepth = 0;
         mTitle = title;
         mSubtitle = subTitle;
         mTocEntry = tocEntry;
         // Help topic for this page.
         mPageContextID = "IDH_VSERVICE_NEW_LOCATION";
      }

      // We use this for cloning inside folder with validation that care about the
      // source vm in order to prevent recursive cloning
      public VmomiSupport.InventoryTreeNode SourceNode {
         get { return mSourceNode; }
         set { mSourceNode = value; }
      }
      /// <summary>
      /// When set, IsSourceNode rejects any selection that is this node or lies beneath it in the
      /// inventory tree.
      /// </summary>
      VmomiSupport.InventoryTreeNode mSourceNode;

      public override void AddSummaryItems( ListView list )
      {
         // Only valid after a successful selection, because mTargetResourcePool is looked up in
         // the inventory and cast to a pool node.
         VpxDebug.Assert( mTargetResourcePool != null );
         VmomiSupport.ResourcePoolNode node = (VmomiSupport.ResourcePoolNode)Service.Inventory.GetNode( 
mTargetResourcePool );

         string typePrefix;
         // The cluster test must come first: ClusterComputeResource is assignable to
         // ComputeResource, as the cast in the cluster Validate shows, so the host test would also
         // match clusters. A pool whose parent is neither, such as another pool, gets the generic
         // label.
         if (  node.Parent is Vmomi.ClusterComputeResource ) {
            typePrefix = Resource.GetString( "VOE.ResourcePoolPg.ClusterSummary" );
         }
         else if ( node.Parent is Vmomi.ComputeResource ) {
            typePrefix = Resource.GetString( 
"VOE.ResourcePoolPg.HostSummary" );
         }
         else {
            typePrefix = Resource.GetString( 
"VOE.ResourcePoolPg.ResourceSummary" );
         }
         
         ListViewItem item = new ListViewItem( typePrefix );
         item.SubItems.Add( mTargetName );

         list.Items.Add( item );
      }

      public override PageValidationResult ValidateData()
      {
         VpxDebug.Assert( mTargetComputeResource != null );
         VpxDebug.Assert( mTargetResourcePool != null );

         // The target is pushed to the wizard before the name check, so the wizard holds it even
         // when the page then fails.
         mParentWizard.SetTarget( mTargetComputeResource, mTargetResourcePool );

         if ( ! mParentWizard.DoNameUniquenessValidation ) {
            return PageValidationResult.Success;
         }
         else if ( ! ValidateVAppNameUniqueness( mParentWizard.TargetVAppName, mTargetResourcePool ) ) {
            return PageValidationResult.Failure;
         }
         else {
            return PageValidationResult.Success;
         }
      }

      public override void OnActivate()
      {
         // Subscribes on each activation so clone check results reach this page's compatibility
         // control.
         if ( mParentWizard.MigrationValidator != null ) {
            mParentWizard.MigrationValidator.ProvisioningCheckFinished += 
new MigrationValidator.ProvisioningCheckFinishedHandler( 
OnCloneCheckFinished );
         }

         // If a node is already selected, for example when returning to this page, validation runs
         // again. Otherwise Next stays disabled until the user picks something.
         if ( mResourceTree.NavTree.SelectedNode == null ) {
            mWizard.NextEnabled = false;
         }
         else {
            StartValidation();
         }
      }

      protected override void InitWithVIService()
      {
         base.InitWithVIService();

         // The tree can only be filled once the service is available, which is why this happens
         // here rather than in the constructor.
         InitializeFolderSelection();
      }

      /// <summary>
      /// Checks only the direct children of the pool's topology node. A child that is a resource
      /// pool (VirtualApp is itself a ResourcePool) with an exactly equal name fails with an error
      /// dialog. Example: with a sibling vApp "Web", the name "Web" fails, but "web" passes because
      /// == compares case-sensitively.
      /// </summary>
      private bool ValidateVAppNameUniqueness( string vAppName, Vmomi.ResourcePool rp )
      {
         TopologyNode resourcePoolNode = Service.Inventory.Topology.GetNode( rp );

         foreach ( TopologyNode child in resourcePoolNode.Children ) {
            if ( ( child.Entity is Vmomi.ResourcePool ) &&
               ( child.Name == vAppName ) 
               ) {
               string error = Resource.GetString( 
"VOE.ResourcePoolPg.NameNotUniqueInResourcePool" );
               Dialogs.ShowError( error );
               return false;
            }
         }

         return true;
      }

      private void InitializeFolderSelection()
      {
         // Display mResourceTree
         mResourceTree.TreeStyle = TreeStyles.Physical;
         // The filter and the root node come from the parent wizard, so each wizard decides which
         // entities can be picked.
         mResourceTree.TreeFilter = mParentWizard.ResourcePoolSelectionFilter;
         mResourceTree.ShowDomainSelector = false;
         mResourceTree.InitTree( mParentWizard.ResourcePoolSelectionRoot );

         // Expand Topology Folder
         System.Windows.Forms.TreeNode rootNode = mResourceTree.NavTree.Nodes[ 0 ];
         if ( rootNode != null ) {
            rootNode.Expand();
         }
      }

      /// <summary>
      /// Walks from the node up through its parents. The result is true if the node or any ancestor
      /// is the source. Example: if source vApp A contains pool B, selecting B checks B, then A,
      /// and returns true.
      /// </summary>
      private bool IsSourceNode( VmomiSupport.InventoryTreeNode node )
      {
         if ( mSourceNode == null ) {
            return false;
         }

         while ( node != null ) {
            if ( node == mSourceNode ) return true;
            node = node.ParentNode;
         }
         return false;
      }

      private void ShowValidating()
      {
         string message = Resource.GetString( "VMMigration.MigrationWizardDest.Validating" );
         mMigrationCompatibilityUserControl.ShowText( message );
         mMigrationCompatibilityUserControl.Refresh();
      }

      private void ShowValidationSucceedded()
      {
         // Success: show that it is valid
         String message = Resource.GetString( 
"VMMigration.MigrationWizardDest.ValidationSucceeded" );
         mMigrationCompatibilityUserControl.ShowText( message );
         mMigrationCompatibilityUserControl.Refresh();
      }

      private void StartValidation()
      {
         // The cursor is disposed in finally, so every early return below restores it.
         HourglassCursor wait = new HourglassCursor();
         try 
         {
         // State is reset before any check. Every early return therefore leaves Next disabled and
         // no target recorded.
         mWizard.NextEnabled = false;
         mMigrationCompatibilityUserControl.Clear();
            mMigrationCompatibilityUserControl.Refresh();
         mTargetComputeResource = null;
         mTargetResourcePool = null;
         mTargetName = null;

         if ( mResourceTree.SelectedObject == null) {
            return;
         }

         InventoryTreeNode node = Service.Inventory.GetNode( mResourceTree.SelectedObject );
         // Folders and datacenters are not valid targets. They are rejected silently, leaving the
         // compatibility area blank.
         if ( (node == null) || (node is VmomiSupport.FolderNode) || (node is VmomiSupport.DatacenterNode) ) {          
            return;
         }

         //recursive cloning is only relevant for vms
         if ( IsSourceNode( node ) ) {
            string error = string.Format( 
Resource.GetString( 
"VOE.ResourcePoolPg.RecursiveClone" ), node.Name );
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            return;
         }

         // The "validating" text stays visible if a Validate overload fails without writing its
         // own message.
         ShowValidating();

         // Only these three node kinds are accepted. Each overload fills the three target fields
         // through its out parameters.
         if ( node is ComputeResourceNode) {
            if ( ! Validate( (ComputeResourceNode)node, out 
mTargetComputeResource, out mTargetResourcePool, out mTargetName ) ) {
               return;
            }
         }
         else if ( node is ClusterNode ) {
            if ( ! Validate( (ClusterNode)node, out mTargetComputeResource, out 
mTargetResourcePool, out mTargetName ) ) {
               return;
            }
         }
         else if ( node is ResourcePoolNode ) {
            if ( ! Validate( (ResourcePoolNode)node, out mTargetComputeResource, out 
mTargetResourcePool, out mTargetName ) ) {
               return;
            }
         }

         else {
            VpxDebug.Assert( false, "Unknown type encountered " + node.ToString() +
               ". This should never happen" );
            return;
         }

         // Next is enabled before the clone compatibility check runs. The check's outcome arrives
         // through OnCloneCheckFinished, which only updates the display and does not change
         // NextEnabled.
         mWizard.NextEnabled = true;

         if ( mParentWizard.MigrationValidator != null && 
mParentWizard.MigrationValidator.VirtualMachineArray.Count > 0 ) {
            MigrationValidator validator = mParentWizard.MigrationValidator;

            // A cluster target gives the validator the cluster and no host. A standalone compute
            // resource gives it the host the inventory maps to that resource.
            if ( mTargetComputeResource is Vmomi.ClusterComputeResource ) {
               Vmomi.ClusterComputeResource cluster = (Vmomi.ClusterComputeResource)mTargetComputeResource;
               validator.Cluster = cluster;
               validator.HostSystem = null;
               validator.ResourcePool = mTargetResourcePool;
            }
            else {
               Vmomi.HostSystem hostSystem = Service.Inventory.HostFor[ mTargetComputeResource ];
               validator.Cluster = null;
               validator.HostSystem = hostSystem;
               validator.ResourcePool = mTargetResourcePool;
            }

            Vmomi.Vm.CloneSpec cloneSpec = new Vmomi.Vm.CloneSpec();
            cloneSpec.Location = new Vmomi.Vm.RelocateSpec();
            // For a cluster target this host is null, because validator.HostSystem was cleared
            // above.
            cloneSpec.Location.Host = validator.HostSystem;
            cloneSpec.Location.Pool = mTargetResourcePool;

            Vmomi.Folder vmFolder = GetDatacenterVmFolderByComputeResource( 
mTargetComputeResource );
            // The check covers these three test types for every VM the validator holds.
            Vmomi.Vm.Check.TestType[] vmTestTypes = new Vmomi.Vm.Check.TestType[] {
               Vmomi.Vm.Check.TestType.vmvmotionmigrate,
               Vmomi.Vm.Check.TestType.vmcreateclone,
               Vmomi.Vm.Check.TestType.vmddpreclone
               };
            validator.CheckCloneForVAppVMs( Service as VmomiSupport.VcService, vmFolder, cloneSpec, vmTestTypes );
         }
         else {
            ShowValidationSucceedded();
         }
         }
         finally
         {
            if ( wait != null )
            wait.Dispose();
         }
      }

      /// <summary>
      /// Passes the finished check's success flag, exception and results to the compatibility
      /// control for display.
      /// </summary>
      void OnCloneCheckFinished( object sender, MigrationValidator.ProvisioningCheckArgs e )
      {
         mMigrationCompatibilityUserControl.ShowValidationResults( e.Succeeded, e.Exception, e.Results );
      }

      /// <summary>
      /// Finds the datacenter that contains the compute resource and returns that datacenter's root
      /// virtual machine folder, used as the clone destination folder.
      /// </summary>
      private static Vmomi.Folder GetDatacenterVmFolderByComputeResource( Vmomi.ComputeResource cr )
      {
         Vmomi.Datacenter dc = cr.Service.Inventory.DatacenterFor[ cr ];
         DatacenterNode dcNode = cr.Service.Inventory.GetNode<VmomiSupport.DatacenterNode>( dc );
         return dcNode.RootVirtualMachineFolder.ManagedObject as Vmomi.Folder;
      }

      /// <summary>
      /// The pool is the selected entity itself. Its owning compute resource comes from the
      /// inventory, and the display name is the pool's own. Only privileges are checked.
      /// </summary>
      private bool Validate( ResourcePoolNode node, out Vmomi.ComputeResource 
computeResource, out Vmomi.ResourcePool resourcePool, out string name )
      {
         VpxDebug.Assert( node.ManagedObject is Vmomi.ResourcePool );
         resourcePool = node.ManagedObject as Vmomi.ResourcePool;
         computeResource = Service.Inventory.ComputeResourceFor[ resourcePool ];
         VpxDebug.Assert( computeResource != null );
         name = Service.Inventory.GetName( resourcePool );
         string error;
         if ( ! HasPrivileges( resourcePool, name, out error ) ) {
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            return false;
         }
         return true;
      }

      /// <summary>
      /// Targets the cluster's root resource pool under the cluster's name. It rejects a cluster
      /// with DRS disabled, and clears computeResource in that case, then checks privileges. A null
      /// environment browser is reported as an empty cluster.
      /// </summary>
      private bool Validate( ClusterNode node, out Vmomi.ComputeResource computeResource, out Vmomi.ResourcePool resourcePool, out string name )
      {
         VpxDebug.Assert( node.ManagedObject is Vmomi.ClusterComputeResource );
         computeResource = (Vmomi.ClusterComputeResource)node.ManagedObject;
         resourcePool = node.RootResourcePool.ManagedObject as Vmomi.ResourcePool;
         name = Service.Inventory.GetName( computeResource );
         VpxDebug.Assert( node.DrsConfig != null );
         string error;
         if ( node.DrsConfig.Enabled.Value == false ) {
            error = string.Format( 
Resource.GetString( 
"VOE.ResourcePoolPg.NoDRS" ), name );
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            computeResource = null;
            return false;
         }

         if ( ! HasPrivileges( resourcePool, name, out error ) ) {
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            return false;
         }

         Vmomi.EnvironmentBrowser eb = computeResource.GetEnvironmentBrowser();
         if ( eb == null ) {
            error = string.Format( 
Resource.GetString( 
"VOE.ResourcePoolPg.EmptyCluster" ), Service.Inventory.GetName( computeResource 
) );
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            return false;
         }
         return true;
      }

      /// <summary>
      /// Targets the host's compute resource and its root pool, then checks privileges. If both
      /// entering and exiting maintenance mode are disabled for the user on the host, it fails
      /// without a message. Otherwise it succeeds only when the host is connected and not in
      /// maintenance mode, again with no message on failure.
      /// </summary>
      private bool Validate( ComputeResourceNode node, out Vmomi.ComputeResource computeResource, out Vmomi.ResourcePool resourcePool, out string name )
      {
         VpxDebug.Assert( node.HostSystemNode != null );
         Vmomi.HostSystem hostSystem = (Vmomi.HostSystem)node.HostSystemNode.ManagedObject;
         computeResource = (Vmomi.ComputeResource)node.ManagedObject;
         resourcePool = (Vmomi.ResourcePool)node.RootResourcePool.ManagedObject;
         name = Service.Inventory.GetName( computeResource );
         ReadOnlySet<MethodName> disabled = Service.PermissionsManager.MethodsDisabledOnEntity( resourcePool );
         string error;
         if ( ! HasPrivileges( resourcePool, name, out error ) ) {
            mMigrationCompatibilityUserControl.ShowText( error );
            Utils.Log.Trace( error );
            return false;
         }
         disabled = Service.PermissionsManager.MethodsDisabledOnEntity( hostSystem );
         if ( disabled.Contains( MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode ) &&
            disabled.Contains( MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode ) ) {
            return false;
         }

         HostSystemNode hostNode = (HostSystemNode)Service.Inventory.GetNode( hostSystem );
         bool isInMaintenance = hostNode.InMaintenanceMode;
         bool isConnected = ( Vmomi.HostSystem.ConnectionState.connected == hostNode.ConnectionState );
         return ( isConnected && ! isInMaintenance );
      }

      /// <summary>
      /// The required privileges depend on the wizard type. In the clone wizard, a vApp target
      /// needs both VApp.Clone and AssignVApp, and a plain pool needs AssignVAppToPool. Any other
      /// wizard needs the vApp create privilege for CreateVApp, checked against the methods
      /// disabled on the pool. On success, error is set to null.
      /// </summary>
      private bool HasPrivileges( Vmomi.ResourcePool resourcePool, string name, out 
string error )
      {
         //Validate the selected resourcepool if it has the privileges
         string permissionError = string.Format( 
Resource.GetString( 
"VOE.ResourcePoolPg.RejectingPrivileges" ), name );

         // Clone validation
         bool isCloneWizard = this.mWizard is VpxClient.Voe.CloneVApp.CloneVAppWizard;

         // Cloning is detected by the wizard's runtime type.
         if ( isCloneWizard ) {
            if ( resourcePool is Vmomi.VirtualApp ) {
               if ( Helper.CheckPrivilegeOnEntity( resourcePool, 
VmomiSupport.PrivilegeIds.VApp.Clone ) == false ) {
                  error = permissionError;
                  return false;
               }
               if ( Helper.CheckPrivilegeOnEntity( resourcePool, 
VmomiSupport.PrivilegeIds.VApp.AssignVApp ) == false ) {
                  error = permissionError;
                  return false;
               }
            }
            else {
               if ( Helper.CheckPrivilegeOnEntity( resourcePool, 
VmomiSupport.PrivilegeIds.Resource.AssignVAppToPool ) == false ) {
                  error = permissionError;
                  return false;
               }
            }
            // End Clone
         }
         else {// Create, Register
            ReadOnlySet<MethodName> disabled = 
Service.PermissionsManager.MethodsDisabledOnEntity( resourcePool );
            if ( Helper.HasPrivilege( resourcePool, disabled, 
VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateVApp, VmomiSupport.PrivilegeIds.VApp.Create ) == false ) {
               error = permissionError;
               return false;
            }
         }

         error = null;
         return true;
      }
      
      /// <summary>
      /// Clears the pool at once, then revalidates the new selection. StartValidation clears all
      /// target fields again before its checks.
      /// </summary>
      private void mResourceTree_SelectionChanged(VimNavView sender) {
         mTargetResourcePool = null;
         StartValidation();
      }
   }
}
