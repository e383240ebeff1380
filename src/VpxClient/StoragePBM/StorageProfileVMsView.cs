using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.HostProfile;
using VpxClientCommon;
using VpxClientCommon.Util;
using Vmodl = Vmomi;

namespace VpxClient.StoragePBM {
   /// <summary>
   /// This view displays the VM/disk compliance for items associated to a particular storage profile.
   /// It allows user to:
   /// - check the compliance of all associated VMs/disks on which he has the required privilege.
   /// - refresh the view and retrieve the current list of associated VMs/disks.
   /// </summary>
   public partial class StorageProfileVMsView : ViewData, IStorageProfileChangedCapable {
      /// <summary>
      /// These indices must match the order of the AddColumnImage calls in InitListItems: green,
      /// red, unknown for the status column, then disk, VM for the name column.
      /// </summary>
      private const int ICON_COMPLIANCE_COMPLIANT = 0;
      private const int ICON_COMPLIANCE_NON_COMPLIANT = 1;
      private const int ICON_COMPLIANCE_UNKNOWN = 2;
      private const int ICON_VIRTUAL_DISK = 0;
      private const int ICON_VIRTUAL_MACHINE = 1;
      /// <summary>
      /// These are column positions in the designer's column order: name, status, last checked,
      /// failure.
      /// </summary>
      private const int COLUMN_COMPLIANCE = 1;
      private const int COLUMN_COMPLIANCE_LAST_CHECKED = 2;
      private const int COLUMN_COMPLIANCE_FAILURE = 3;

      private Sps.Profile.StorageProfile mStorageProfile;
      private Map<Vmodl.VirtualMachine, Sps.Profile.VirtualMachineDiskArray> mAssociatedVirtualMachinesAndDisks;
      private Vmodl.ManagedEntityArray mVirtualMachines;
      //Note: mVirtualMachineDisksComplianceStatus might include compliance status for disks not currently in mAssociatedVirtualMachinesAndDisks.
      //It is likely to happen when the last disk is dissasociated (or destroyed) but some VMs are still associated.
      private Vmodl.Profile.ComplianceResultArray mVirtualMachinesComplianceStatus;
      private Sps.Profile.ComplianceResultForVmDiskArray mVirtualMachineDisksComplianceStatus;
      private EventHandler mStorageProfileChanged;

      public StorageProfileVMsView( ) {
         InitializeComponent( );
         InitListItems( );
      }

      /// <summary>
      /// Setting the context reloads the profile and starts a list refresh without triggering a
      /// compliance check.
      /// </summary>
      public override VimContext VimContext {
         get {
            return base.VimContext;
         }
         set {
            base.VimContext = value;
            this.mStorageProfile = StoragePbmUtil.GetStorageProfileFromContext(value);
            RefreshList(false);
         }
      }

      public event EventHandler StorageProfileChanged {
         add { mStorageProfileChanged += value; }
         remove { mStorageProfileChanged -= value; }
      }

      public void FireStorageProfileChanged() {
         if (mStorageProfileChanged != null) {
            mStorageProfileChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// After a connection loss both links stay disabled until a later refresh completes.
      /// </summary>
      public void HandleServiceConnectionLoss( VmomiSupport.Service service ) {
         SetOperationsEnabled( false );
      }

      #region UI

      /// <summary>
      /// Init all the list items
      /// </summary>
      private void InitListItems( ) {
         mComplianceStatusColumn.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage( "icons/status-green" ) );
         mComplianceStatusColumn.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage( "icons/status-red" ) );
         mComplianceStatusColumn.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage( "icons/status-unknown" ) );
         //Init the item type images for the name column
         mNameColumn.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage( "devices/disk" ) );
         mNameColumn.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage( "icons/virtualMachine" ) );
         mComplianceList.HasFilterControl = true;
         mComplianceList.FilterControlCreated += mComplianceList_FilterControlCreated;
      }

      /// <summary>
      /// Enables or disables the refresh link and the check compliance link.
      /// </summary>
      private void SetOperationsEnabled( bool enabled ) {
         // Each link also needs its own privilege; the enabled flag alone does not turn it on.
         mCheckComplianceLink.Enabled = enabled && StoragePbmUtil.HasUpdatePrivilege(VIService);
         mRefreshLink.Enabled = enabled && StoragePbmUtil.HasViewPrivilege(VIService);
      }

      /// <summary>
      /// A reload clears the list and disables both links until PopulateListInternal finishes; a
      /// second request while loading is dropped.
      /// </summary>
      private void RefreshList( bool checkCompliance ) {
         //Defense in depth: do not refresh if the list is already loading.
         if (mComplianceList.Loading) {
            return;
         }

         this.mComplianceList.RemoveItems( true );
         this.mComplianceList.Loading = true;
         this.SetOperationsEnabled( false );
         this.RetrieveComplianceStatus( checkCompliance );
      }


      #endregion

      #region Data retrieve
      /// <summary>
      /// Tries to retrieve the compliance status for all the VMs and disks associated to the current storage profile.
      /// All VMs are retrieved, whether the disks are retrieved only if at least one VM is returned by VC.
      /// </summary>
      /// <param name="triggerComplianceCheck">select it to start a compliance check before retreiving the result of the compliance.</param>
      private void RetrieveComplianceStatus( bool triggerComplianceCheck ) {
         // The compliance arrays are stored before the associated entities are fetched, so
         // PopulateList always reads results from this same round.
         StoragePbmUtil.RetrieveStorageProfileComplianceStatus( VIService, mStorageProfile, triggerComplianceCheck, delegate( Vmodl.Profile.ComplianceResultArray virtualMachines, Sps.Profile.ComplianceResultForVmDiskArray virtualMachineDisks ) {
                                                                                                                         mVirtualMachinesComplianceStatus = virtualMachines;
                                                                                                                         mVirtualMachineDisksComplianceStatus = virtualMachineDisks;
                                                                                                                         RetrieveStorageProfileAssociatedEntities( );
                                                                                                                      }
                                                               );
      }

      /// <summary>
      /// Fetch the VMs associated to the storage profile, and then if at least one VM is associated,
      /// fetch the associated disks.
      /// </summary>
      private void RetrieveStorageProfileAssociatedEntities( ) {
         StoragePbmUtil.RetrieveStorageProfileAssociatedEntities( mStorageProfile, new OnStorageProfileAssociatedEntitiesRetrieved( OnStorageProfileAssociatedEntitiesRetrieved ) );
      }

      private void OnStorageProfileAssociatedEntitiesRetrieved( Vmodl.ManagedEntityArray virtualMachines, Sps.Profile.VirtualMachineDiskArray virtualMachineDisks ) {
         // If either array is null, the loading flag is cleared and the links are enabled again
         // so the view can be reloaded.
         if (virtualMachines == null || virtualMachineDisks == null) {
            mComplianceList.Loading = false;
            this.SetOperationsEnabled( true );
            return;
         }

         this.mVirtualMachines = virtualMachines;
         this.mAssociatedVirtualMachinesAndDisks = StoragePbmUtil.BuildVirualMachineDisksRelations( virtualMachines, virtualMachineDisks );
         PopulateList( );
      }
      #endregion Data retrieve

      #region List
      /// <summary>
      /// Fetch VMs compliance and disks information and populate the list
      /// </summary>
      private void PopulateList( ) {
         // Each value list holds the VM category item first, then its home profile row and disk
         // rows; PopulateListInternal relies on this order.
         Map<Vmodl.VirtualMachine, List<ListViewItem>> listItemsCollection = new Map<Vmodl.VirtualMachine, List<ListViewItem>>( mAssociatedVirtualMachinesAndDisks.Keys.Count );
         Map<Vmodl.VirtualMachine, Vmodl.VirtualMachine> vcToSpbmVirtualMachineMap = new Map<Vmodl.VirtualMachine, Vmodl.VirtualMachine>();
         // Builds one row group per associated VM; a VM missing from the client inventory is
         // skipped here, so it gets no group and its disks are never looked up or shown.
         foreach (Vmodl.VirtualMachine virtualmachine in mAssociatedVirtualMachinesAndDisks.Keys) {
            Vmodl.VirtualMachine vcVirtualMachine = VIService.ManagedObjects.GetObject<Vmodl.VirtualMachine>( virtualmachine.Id );

            // A VM skipped here is left out of both maps, so it gets no group and no device query.
            if (VIService.Inventory.Topology.Exists( vcVirtualMachine ) == false) {
               // Case: if the VM is mapped to by only disks, we will not show the VM but we will show the disks.
               // We need to do this since SPBM keeps the disk group together throught whole lifecycle.
               continue;
            }

            listItemsCollection[virtualmachine] = new List<ListViewItem>();
            string virtualmachinename = VIService.Inventory.Topology.NameOf( vcVirtualMachine );
            ListViewItem virtualmachineItem = new ListViewItem( virtualmachinename );
            virtualmachineItem.Tag = new ItemInfo() {Style = ItemStyle.Title};
            listItemsCollection[virtualmachine].Add( virtualmachineItem );
            // Since the profile operations are not designed to work with VMs deleted
            // from inventory. In that case, the VM compliance status will be always Unknown.
            if (mVirtualMachines.Contains( virtualmachine )) {
               // The image index 1 is ICON_VIRTUAL_MACHINE in the name column's image list.
               ListViewItem virtualmachineProfile = mComplianceList.AddItem( Resource.GetString( "StoragePBM.StorageProfileVMsView.HomeProfileLText" ), 1 );
               mComplianceList.SetItemTag( virtualmachineProfile, virtualmachine );

               Vmodl.Profile.ComplianceResult complianceResult = null;
               //complianceResult will be null if the privileges required to retireve the compliance status for the associated
               //VMs/disks are not met.
               if (mVirtualMachinesComplianceStatus != null) {
                  foreach (Vmodl.Profile.ComplianceResult cr in mVirtualMachinesComplianceStatus) {
                     // The first result whose entity matches is used; any later duplicates for the
                     // same VM are ignored.
                     if (cr.Entity != null && cr.Entity.Equals( virtualmachine )) {
                        complianceResult = cr;
                        break;
                     }
                  }
               }

               // Defaults shown when no result is found for this VM, including when the result
               // array is null.
               string complianceStatus = Resource.GetString( "ComplianceStatus.Unknown" );
               int complianceIcon = ICON_COMPLIANCE_UNKNOWN;
               string lastCheckedTime = string.Empty;

               bool? compliant;
               if (complianceResult != null) {
                  StoragePbmUtil.GetComplianceStatus( complianceResult, out complianceStatus, out compliant, out lastCheckedTime );
                  complianceIcon = GetComplianceIcon( compliant );
               }

               mComplianceList.AddSubItem( virtualmachineProfile, complianceStatus, complianceIcon );
               mComplianceList.AddTextSubItem( virtualmachineProfile, "", COLUMN_COMPLIANCE_LAST_CHECKED, lastCheckedTime );

               //Add the compliance failure column
               mComplianceList.AddTextSubItem( virtualmachineProfile, "", COLUMN_COMPLIANCE_FAILURE,
                                               GetComplianceFailureLocalizedText( complianceResult ) );

               listItemsCollection[virtualmachine].Add( virtualmachineProfile );
            }
            // Only VMs that reached this point are mapped from the inventory object back to the
            // SPBM key; the device retrieve below is keyed by the inventory object, and the
            // callback uses this map to find the SPBM VM again.
            vcToSpbmVirtualMachineMap[vcVirtualMachine] = virtualmachine;
         }

         // With no VM left to query for devices there is no property retrieve, so the list is
         // finished straight away from the groups built so far.
         if (vcToSpbmVirtualMachineMap.Count == 0) {
            // Case: if all the VMs are removed from inventory, we need to show the compliance status of
            // disks in list.
            // Case: there are no VMs mapped with storage profile.
            PopulateListInternal( listItemsCollection );
            return;
         }

         Vmodl.Core.PropertyCollector.FilterSpecArray filterSpecs =
            new Vmodl.Core.PropertyCollector.FilterSpecArray(vcToSpbmVirtualMachineMap.Keys.Count);
         foreach (Vmodl.VirtualMachine vcVirtualMachine in vcToSpbmVirtualMachineMap.Keys ) {
            filterSpecs.Append( CreateDeviceRetrieveSpecForVirtualMachine( vcVirtualMachine ) );
         }

         VIService.UpdatesManager.PropertyCollector.RetrieveContents( filterSpecs,
                                                                     delegate( MethodInvocation method ) {
                                                                        // On a retrieve error no disk rows are added, but
                                                                        // PopulateListInternal still runs so Loading is
                                                                        // cleared and the links are enabled again.
                                                                        if (method.Error != null) {
                                                                           Log.Trace( method.Error );
                                                                           VpxClientCommon.Util.Dialogs.ShowException( method.Error );
                                                                        } else {
                                                                           Vmodl.Core.PropertyCollector.ObjectContentArray retrieveResults = (Vmodl.Core.PropertyCollector.ObjectContentArray) method.ReturnValue;
                                                                           foreach (Vmodl.Core.PropertyCollector.ObjectContent oc in retrieveResults) {
                                                                              if (oc.Obj is Vmodl.VirtualMachine) {
                                                                                 // The cast and map lookup assume every VM object in
                                                                                 // the result was one of the keys sent in the filter
                                                                                 // specs.
                                                                                 ProcessVirtualDeviceData( oc, vcToSpbmVirtualMachineMap[(Vmodl.VirtualMachine) oc.Obj], listItemsCollection );
                                                                              }
                                                                           }
                                                                        }
                                                                        PopulateListInternal( listItemsCollection );
                                                                     } );
      }

      private void ProcessVirtualDeviceData( Vmodl.Core.PropertyCollector.ObjectContent oc, Vmodl.VirtualMachine spbmVirtualMachine, IDictionary<Vmodl.VirtualMachine, List<ListViewItem>> listItemsCollection ) {

         Vmodl.Vm.Device.VirtualDeviceArray deviceArray = null;
         // Only the hardware device property is read; if it is missing or null the VM group gets
         // no disk rows.
         foreach (Vmodl.DynamicProperty property in oc.PropSet) {
            if (property.Val != null) {
               if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device) {
                  deviceArray = (Vmodl.Vm.Device.VirtualDeviceArray) property.Val;
               }
            }
         }

         if (deviceArray == null) {
            return;
         }

         // For each disk associated with this VM, the VM's current device list is searched by
         // device key; a disk with no matching device gets no row.
         foreach (Sps.Profile.VirtualMachineDisk diskProfileCandidate in mAssociatedVirtualMachinesAndDisks[spbmVirtualMachine]) {
            foreach (Vmodl.Vm.Device.VirtualDevice virtualDevice in deviceArray) {
               if (virtualDevice.Key == diskProfileCandidate.DiskKey) {
                  string deviceLabel = virtualDevice.DeviceInfo.Label;
                  // The image index 0 is ICON_VIRTUAL_DISK in the name column's image list.
                  ListViewItem diskProfileItem = mComplianceList.AddItem( deviceLabel, 0 );
                  mComplianceList.SetItemTag( diskProfileItem, diskProfileCandidate );

                  Sps.Profile.ComplianceResultForVmDisk diskComplianceResult = null;
                  //complianceResult will be null if the privileges required to retireve the compliance status for the associated
                  //VMs/disks are not met.
                  if (mVirtualMachineDisksComplianceStatus != null) {
                     foreach(Sps.Profile.ComplianceResultForVmDisk deviceCompliance in mVirtualMachineDisksComplianceStatus)
                     {
                        // A disk is identified by its key together with its VM, because device
                        // keys are only unique inside one VM.
                        if((deviceCompliance.VmDisk.DiskKey == diskProfileCandidate.DiskKey) &&
                           (deviceCompliance.VmDisk.Vm.Equals(diskProfileCandidate.Vm)))
                        {
                           diskComplianceResult = deviceCompliance;
                           break;
                        }
                     }
                  }

                  string complianceStatus = Resource.GetString( "ComplianceStatus.Unknown" );
                  int complianceIcon = ICON_COMPLIANCE_UNKNOWN;
                  string lastCheckedTime = string.Empty;
                  bool? compliant;

                  if (diskComplianceResult != null) {
                     StoragePbmUtil.GetComplianceStatus( diskComplianceResult, out complianceStatus, out compliant, out lastCheckedTime );
                     complianceIcon = GetComplianceIcon( compliant );
                  }

                  mComplianceList.AddSubItem( diskProfileItem, complianceStatus, complianceIcon );
                  mComplianceList.AddTextSubItem( diskProfileItem, "", COLUMN_COMPLIANCE_LAST_CHECKED, lastCheckedTime );

                  //Add the compliance failure column
                  mComplianceList.AddTextSubItem( diskProfileItem, "", COLUMN_COMPLIANCE_FAILURE,
                                                  GetComplianceFailureLocalizedText( diskComplianceResult ) );
                  //add to listItemsCollection
                  listItemsCollection[spbmVirtualMachine].Add( diskProfileItem );
               }
            }
         }
      }

      /// <summary>
      /// Moves the grouped items into the list: the first item of each group becomes the category,
      /// and every later item is parented to it. Groups with fewer than two items are dropped, so a
      /// VM with neither a home profile row nor a disk row is not shown. This is the only place
      /// that clears Loading after a successful load and enables the links again.
      /// </summary>
      private void PopulateListInternal( IDictionary<Vmodl.VirtualMachine, List<ListViewItem>> listItemsCollection ) {
         foreach (Vmodl.VirtualMachine key in listItemsCollection.Keys) {
            VpxDebug.Assert(listItemsCollection[key].Count > 1, "[SPBM] There must be always at least 2 elements(category and home/disk profile)");
            if (listItemsCollection[key].Count >= 2) {
               ListViewItem category = listItemsCollection[key][0];
               mComplianceList.SetItemTag( category, category );
               foreach (ListViewItem listItem in listItemsCollection[key]) {
                  //add all profile items to list
                  if (listItem != category) {
                     mComplianceList.SetParentItem( listItem, category );
                  }
                  // The category item is added too, but it is not parented to itself.
                  this.mComplianceList.Items.Add( listItem );
               }
            }
         }

         this.mComplianceList.Loading = false;
         this.SetOperationsEnabled( true );
      }

      /// <summary>
      /// Create ObjectSpec and PropertySpec to retrieve VM device contents
      /// </summary>
      /// <param name="vm">the VC representation of the profiled VM</param>
      private static Vmodl.Core.PropertyCollector.FilterSpec CreateDeviceRetrieveSpecForVirtualMachine( Vmodl.VirtualMachine vm ) {
         Vmodl.Core.PropertyCollector.FilterSpec filterSpec = Vmodl.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmodl.Core.PropertyCollector.ObjectSpec objSpec = Vmodl.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = vm;
         filterSpec.ObjectSet.Append( objSpec );
         // Only the device list is requested, which is all ProcessVirtualDeviceData reads.
         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs( VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device );
         return filterSpec;
      }

      /// <summary>
      /// Returns the icon id to use for a given compliance status.
      /// If the compliance state is not set, an "unknow" icon id is returned.
      /// </summary>
      private static int GetComplianceIcon(bool? isCompliant)
      {
         // A null result means the state is not set, which maps to the unknown icon. Otherwise
         // true gives the compliant icon and false the non-compliant icon.
         if (isCompliant == null)
         {
            return ICON_COMPLIANCE_UNKNOWN;
         }
         return (bool) isCompliant ? ICON_COMPLIANCE_COMPLIANT : ICON_COMPLIANCE_NON_COMPLIANT;
      }

      /// <summary>
      /// Returns the localized string of the message in the compliance failure.
      /// </summary>
      private string GetComplianceFailureLocalizedText(Vmodl.Profile.ComplianceResult complianceResult) {
         // A null result, null failures or an empty failure list all give an empty cell.
         if (complianceResult == null || complianceResult.Failure == null || complianceResult.Failure.Count == 0) {
            return string.Empty;
         }
         StringBuilder sb = new StringBuilder();
         foreach (Vmodl.Profile.ComplianceResult.ComplianceFailure failure in complianceResult.Failure) {
            string localizedMessage = Util.GetLocalizedStringsForProfiles( VIService.CatalogManager, failure.Message.Message, failure.Message.Key, string.Empty, failure.Message.Arg );
            // Each message is on its own line; the failure column is set to multi-line text with
            // wrapping.
            sb.AppendLine(localizedMessage);
         }
         return sb.ToString();
      }
      #endregion List

      #region UI Event Handler
      private void mComplianceList_FilterControlCreated( object sender ) {
         // Only the compliance status column is offered to the filter.
         mComplianceList.FilterControl.FilterColumns.Add( mComplianceStatusColumn );
      }

      private void mCheckComplianceLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
         this.RefreshList(true);
      }

      private void mRefreshLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
         this.RefreshList( false );
      }
      #endregion

   }
}
