using System;
using System.Windows.Forms;
using VpxClient.Common;
using System.Collections;
using EvteTo.CustomControls;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using System.Collections.Generic;
using VpxClient.StoragePBM;
using System.Drawing;
using StorageProfile = Sps.Profile.StorageProfile;

namespace VpxClient.VMConfig
{
   public class DatastoreAndStoragePodControl : UserControl
   {
      /// <summary>
      /// Built once in the constructor from the main list's font and assigned to every greyed row
      /// in both lists, so rows share one Font object.
      /// </summary>
      private readonly Font mItalicFont;
      /// <summary>
      /// Designer container; Dispose releases it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// Holds standalone datastores and pods; pod children never get rows here. After a profile
      /// query it also holds the compatible and incompatible category rows.
      /// </summary>
      protected ListViewEx mStoragePodsAndDatastoresList;
      private ColumnHeaderEx columnHeaderExName;
      private ColumnHeaderEx columnHeaderExCapacity;
      private ColumnHeaderEx columnHeaderExProvisioned;
      private ColumnHeaderEx columnHeaderExFreeSpace;
      private ColumnHeaderEx columnHeaderExType;
      private ColumnHeaderEx columnHeaderExThinProv;
      private ColumnHeaderEx columnHeaderExSdrs;
      private Label staticSelectDatastoreLabel;
      /// <summary>
      /// Shows the children of the pod selected in the main list. PopulateStoragePodDatastores
      /// refills it and DisableDatastoreSelection empties it.
      /// </summary>
      protected ListViewEx mDatastoresList;
      private ColumnHeaderEx columnHeaderExName2;
      private ColumnHeaderEx columnHeaderExCapacity2;
      private ColumnHeaderEx columnHeaderExProvisioned2;
      private ColumnHeaderEx columnHeaderExFreeSpace2;
      private ColumnHeaderEx columnHeaderExType2;
      private ColumnHeaderEx columnHeaderExSdrs2;
      private ColumnHeaderEx columnHeaderExThinProv2;
      /// <summary>
      /// When checked, SelectedItem and GetSelectedStorageSumaryInfo read the datastore list even
      /// for a pod with SDRS on, so the user picks a datastore inside that pod.
      /// </summary>
      private CheckBox mDisableStorageDrsCheckbox;
      private ColumnHeaderEx columnHeaderExAccess;
      private Panel mDisbaleSdrsPanel;
      private ColumnHeaderEx columnHeaderExHardwareAcceleration;
      private ColumnHeaderEx columnHeaderExAccess2;
      private ColumnHeaderEx columnHeaderExHardwareAcceleration2;
      private Label mLabelStorageProfile;
      private ComboBox mComboBoxStorageProfile;
      /// <summary>
      /// Keys are standalone datastores and pods. A datastore inside a pod is not a key; it is
      /// reachable only through its pod summary's Children.
      /// </summary>
      private readonly Dictionary<Vmomi.ManagedEntity, StorageSummaryInfo>
         mEntitiesSummaryInfoDictionary;
      private ColumnHeaderEx columnHeaderExDriveType;
      private ColumnHeaderEx columnHeaderExDriveType2;
      /// <summary>
      /// Set by AddStorageSummaryInfo when any datastore has a pod parent; PopulateControls uses it
      /// to show or hide the SDRS column of the main list.
      /// </summary>
      private bool mDisplayStorageDrsColumn;
      /// <summary>
      /// The VM whose per-VM SDRS entry CheckSdrsEnablementForVm looks up; when null, only the
      /// pod-level SDRS setting counts.
      /// </summary>
      private Vmomi.VirtualMachine mVm;
      /// <summary>
      /// Set only through AllowToKeepStorageProfileForVirtualMachines. Used as the subject of
      /// keep-existing compliance queries and, for datastore-only migration, as the source of
      /// compute resources to check.
      /// </summary>
      private Vmomi.VirtualMachineArray mVms;
      /// <summary>
      /// The starting storage. While the control is not yet initialized, a non-null value
      /// suppresses the free-space preselection and the automatic first-row picks.
      /// </summary>
      private StorageSummaryInfo mSelectedStorageInfo;
      /// <summary>
      /// Number of compliance query completions still pending; LoadCategorizedList only proceeds
      /// once it drops to zero.
      /// </summary>
      private int mAsynchSpbmCallsCount;
      private bool mAllowToKeepStorageProfile;
      /// <summary>
      /// Taken from the first datastore in PopulateControl; used for the property collector, the
      /// profile retrieval and the compliance manager lookup.
      /// </summary>
      private VmomiSupport.Service mVcService = null;
      /// <summary>
      /// Set when the compliance manager is obtained in keep-existing mode; used to resolve
      /// entities when no profile is selected.
      /// </summary>
      private VmomiSupport.Service mSpbmService = null;
      /// <summary>
      /// Set by EnableStoragePolicies(false) or when no checked compute resource has SPBM enabled.
      /// Only EnableStoragePolicies(true) sets it back to false.
      /// </summary>
      private bool mSpbmDisabled;

      /// <summary>
      /// When true, CheckSpbmFeatureEnablement checks each VM's current compute resource instead of
      /// the target.
      /// </summary>
      private bool mMigrateChangeDatastoreOnly;
      /// <summary>
      /// The one pod for which CanEnableSdrsForPod answers false, which keeps its datastore pane
      /// open even with SDRS on.
      /// </summary>
      private Vmomi.StoragePod mPodToDisableSdrs;
      /// <summary>
      /// Starts empty and is replaced by the datastore query result. LoadCategorizedList reads it
      /// and then resets it.
      /// </summary>
      private Vmomi.DatastoreArray mCompatibleSpbmDatastoresArray = new Vmomi.DatastoreArray();
      private Vmomi.StoragePodArray mCompatibleSpbmStoragePodsArray = new Vmomi.StoragePodArray();
      /// <summary>
      /// Target checked for SPBM support when the migration is not datastore-only.
      /// </summary>
      private Vmomi.ComputeResource mTargetComputeResource = null;
      private TableLayoutPanel mPnlTableLayout;
      private TableLayoutPanel mPnlDatastores;
      /// <summary>
      /// Holds the policy label, combo and warning icon; EnableStoragePolicies hides the whole row.
      /// </summary>
      private TableLayoutPanel mPnlStoragePolicy;
      /// <summary>
      /// Set by the caller to request a preselected profile, then overwritten by the combo handler
      /// and cleared when SPBM turns out to be unavailable.
      /// </summary>
      private StorageProfile mSelectedProfile = null;
      private StorageProfile.ConfigInfo mSelectedProfileConfig = null;
      private PictureBox mStorageProfilePictureBox;
      /// <summary>
      /// Carries the warning text shown on mStorageProfilePictureBox when SPBM is disabled on some
      /// or all compute resources.
      /// </summary>
      private ToolTip mStorageProfilePictureBoxToolTip = new ToolTip();
      /// <summary>
      /// Defaults to true; when false, selecting an SDRS pod skips the VM-level lookup and keeps
      /// the datastore pane open.
      /// </summary>
      private bool mEnableSdrsAllowed = true;
      /// <summary>
      /// Raised by FinishInitialization, which can run more than once, for example after each
      /// profile change.
      /// </summary>
      public event EventHandler ControlInitialized;
      /// <summary>
      /// Raised after selection changes in either list, after checkbox changes, and when the
      /// datastore pane is refilled.
      /// </summary>
      public event SelectedItemChangedHandler SelectedItemChanged;
      public delegate void SelectedItemChangedHandler();
      /// <summary>
      /// Receives (true, profile, config) on a profile pick, (true, null, null) for None, and
      /// (false, null, null) when no compute resource has SPBM enabled.
      /// </summary>
      public event StorageProfileChange StorageProfileChanged;
      public delegate void StorageProfileChange(bool spbmEnabled, StorageProfile profile,
         StorageProfile.ConfigInfo configInfo);
      /// <summary>
      /// Raised before the keep-existing compliance queries start.
      /// </summary>
      public event StorageProfileReset ResetStorageProfile;
      public delegate void StorageProfileReset(object sender);

      /// <summary>
      /// Optional!! In case the calling host do not have proper SPBM integration.
      /// If not called the control would us VC's default. 
      /// E.g. In converter the wizard try to verify the connected VC have valid SPBM connection. In case of valid connection the control will use
      /// the connection otherwise will Action Ouside the default SPBM connection.
      /// </summary>
      /// <param name="enable"></param>
      public void EnableStoragePolicies(bool enable)
      {
         // Setting this before PopulateControl makes PopulateStorageProfilesCombo skip the SPBM
         // check and finish at once, and ToggleStorageProfiles keeps the combo disabled.
         this.mPnlStoragePolicy.Visible = enable;
         mSpbmDisabled = !enable;
      }

      /// <summary>
      /// Exposes the main list so the hosting wizard can read or style it directly.
      /// </summary>
      public ListViewEx PodList
      {
         get
         {
            return mStoragePodsAndDatastoresList;
         }
      }

      public ListViewEx DatastoreList
      {
         get
         {
            return mDatastoresList;
         }
      }

      public bool MigrateChangeDatastoreOnly
      {
         // Read by CheckSpbmFeatureEnablement to choose which compute resources are checked.
         set { mMigrateChangeDatastoreOnly = value; }
      }

      /// <summary>
      /// Adds the "[No change]" choice to the combo and supplies the VMs used for compliance
      /// queries in that mode.
      /// </summary>
      public void AllowToKeepStorageProfileForVirtualMachines(Vmomi.VirtualMachineArray virtualMachines)
      {
         // Read when the combo is filled and when SPBM turns out to be disabled; both happen in
         // PopulateControl's asynchronous chain, so this must be called before PopulateControl.
         mAllowToKeepStorageProfile = true;
         mVms = virtualMachines;
      }

      /// <summary>
      /// Read by CanEnableSdrsForPod each time a pod's datastore pane is rebuilt.
      /// </summary>
      public Vmomi.StoragePod PodToDisableSdrs
      {
         get
         {
            return mPodToDisableSdrs;
         }
         set
         {
            mPodToDisableSdrs = value;
         }
      }

      /// <summary>
      /// Checked in both the main list's selection handler and PopulateDatastoresPane; changing it
      /// only affects later selections.
      /// </summary>
      public bool EnableSdrsAllowed
      {
         get
         {
            return mEnableSdrsAllowed;
         }

         set
         {
            mEnableSdrsAllowed = value;
         }
      }

      /// <summary>
      /// Only the pod held in PodToDisableSdrs is refused. A null value refuses none.
      /// </summary>
      private bool CanEnableSdrsForPod(Vmomi.StoragePod pod)
      {
         if (mPodToDisableSdrs == null || mPodToDisableSdrs != pod)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Values must match the column order added to both lists in InitializeComponent, since
      /// AddSimpleTextSubItem and HideColumn use them as column indexes.
      /// </summary>
      public enum ColumnIndex
      {
         Name,
         DriveType,
         Capacity,
         Provisioned,
         FreeSpace,
         Type,
         StorageDrs,
         ThinProvSupported,
         Access,
         HardwareAccelleration,
      }

      /// <summary>
      /// Runs the setup that needs no data; the lists stay in their loading state until
      /// FinishInitialization.
      /// </summary>
      public DatastoreAndStoragePodControl()
      {
         // Must come first; every following call touches controls that InitializeComponent
         // creates.
         InitializeComponent();
         // The combo starts disabled until profiles and compliance results arrive.
         ToggleStorageProfiles(false);
         // Registers the column images whose positions GetImageIndex returns.
         InitImages();
         // Runs before any rows exist, so users never see the hidden columns.
         HideColumns();
         mEntitiesSummaryInfoDictionary = new Dictionary<Vmomi.ManagedEntity, StorageSummaryInfo>();

         // Shared by all rows marked inactive or without apply privilege.
         mItalicFont = new Font(mStoragePodsAndDatastoresList.Font, FontStyle.Italic);
      }

      //This function get called when we try to populate datastores
      public void PopulateControl(Vmomi.Datastore.SummaryArray array, Vmomi.VirtualMachine vm, 
         StorageSummaryInfo vmStorageSummaryInfo, Vmomi.Vm.Device.VirtualDeviceSpecArray deviceSpec, 
         VpxClient.VMMigration.DiskFileLocatorArray diskLocators, Vmomi.ComputeResource targetComputeResource)
      {
         // Kept for CheckSdrsEnablementForVm, which looks up this VM's own SDRS entry when an SDRS
         // pod is selected.
         mVm = vm;
         mTargetComputeResource = targetComputeResource;
         // Clears and rebuilds the dictionary, so a second call replaces the earlier entities
         // rather than merging with them.
         InitializeEntitiesSummaryArray(array);
         mVcService = null;
         // The VC service is taken from the first datastore. When the array is empty it stays
         // null, and the SPBM check is skipped.
         if (array != null && array.Count > 0 && array[0].Datastore != null)
         {
            mVcService = array[0].Datastore.Service;
         }
         
         // The list must be filled before the profile combo. The combo's handlers and the
         // compliance callbacks read entities from the list items.
         PopulateControls();
         PopulateStorageProfilesCombo();
      }

      public void Clear()
      {
         // Resets the flag so the next population counts as a first run and preselects the
         // starting storage again.
         mIsInitialized = false;
         // Assigning a ListViewItemSorter makes the ListView sort. The sorter is detached while
         // items are removed and reattached once the list is empty.
         this.mStoragePodsAndDatastoresList.ListViewItemSorter = null;
         this.mStoragePodsAndDatastoresList.RemoveItems(true);
         // Shows the loading indicator until FinishInitialization turns it off; LoadingChanged
         // mirrors it onto the datastore list.
         this.mStoragePodsAndDatastoresList.Loading = true;
         mDatastoresList.RemoveItems(true);
         // Locks the pod's datastore pane until a pod is selected again.
         mPnlDatastores.Enabled = false;
         // The combo is refilled from scratch by the next profile retrieval;
         // OnRetrieveStorageProfilesComplete only appends.
         mComboBoxStorageProfile.Items.Clear();
         mComboBoxStorageProfile.Enabled = false;
         this.mStoragePodsAndDatastoresList.ListViewItemSorter = new StorageEntityComparer();
      }

      /// <summary>
      /// ControlInitialized fires on every completion. The starting datastore and pod are
      /// preselected only on the first one, which is why mIsInitialized is set last.
      /// </summary>
      private void FinishInitialization()
      {
         // Turns off the loading indicator set by Clear or by a profile change.
         mStoragePodsAndDatastoresList.Loading = false;
         // Listeners run while mIsInitialized is still false, before the first-run preselection
         // below.
         FireControlInitialized();
         if (false == mIsInitialized)
         {
            // Not initialized, first execution. Preselect check-box
            // and datastore/pod.
            PreselectDatastoreAndCheckBox();
         }
         // eitherway, initialization is done
         mIsInitialized = true;
      }

      /// <summary>
      /// PreselectExistingStorageProfile matches this value by Id when the combo is filled.
      /// </summary>
      public StorageProfile SelectedStorageProfile
      {
         set
         {
            mSelectedProfile = value;
         }
         get
         {
            return mSelectedProfile;
         }
      }

      /// <summary>
      /// Set together with SelectedStorageProfile by the combo handler; cleared when None is
      /// chosen.
      /// </summary>
      public StorageProfile.ConfigInfo SelectedStorageProfileConfig
      {
         set
         { 
            mSelectedProfileConfig = value;
         }
         get
         {
            return mSelectedProfileConfig;
         }
      }

      public void PopulateControl(Vmomi.Vm.DatastoreInfoArray array, Vmomi.VirtualMachine vm, 
         StorageSummaryInfo vmStorageSummaryInfo, Vmomi.Vm.Device.VirtualDeviceSpecArray deviceSpec, 
         VpxClient.VMMigration.DiskFileLocatorArray diskLocators, Vmomi.ComputeResource targetComputeResource)
      {
         // Stays null for a null or empty input, which the other overload treats as an empty
         // datastore set.
         Vmomi.Datastore.SummaryArray datastoresSummary = null;
         // Converter passes Vm.DatastoreInfoArray through SpecSetVmInfo.
         // Extract Vm.DatastoreInfo.Datastore.Datastore and pass it to the function
         // that populates the control
         if (array != null && array.Count > 0)
         {
            // Only the summaries are kept. A null or empty array yields null, which leaves the
            // list empty.
            datastoresSummary = new Vmomi.Datastore.SummaryArray(array.Count);
            foreach (Vmomi.Vm.DatastoreInfo datastore in array)
            {
               // Only the summary member of each DatastoreInfo is kept; the rest is dropped.
               datastoresSummary.Append(datastore.Datastore);
            }
         } 
         // Forwards all other arguments unchanged, so both overloads share one population path.
         this.PopulateControl(datastoresSummary, vm, vmStorageSummaryInfo, deviceSpec, 
            diskLocators, targetComputeResource);
      }

      private void FireControlInitialized()
      {
         // Skips raising when nothing is subscribed.
         if( ControlInitialized != null )
         {
            ControlInitialized( this, new EventArgs() );
         }
      }

      private void FireSelectedItemChanged()
      {
         // Handlers take no arguments; they read SelectedItem or GetSelectedStorageSumaryInfo
         // back.
         if ( SelectedItemChanged != null )
         {
            SelectedItemChanged();
         }
      }

      /// <summary>
      /// Only standalone datastores and pods are keys, so a datastore inside a pod also returns
      /// null here.
      /// </summary>
      public StorageSummaryInfo GetStorageSummaryInfoForEntity( Vmomi.ManagedEntity entity )
      {
         StorageSummaryInfo value;
         // Unknown entities return null.
         mEntitiesSummaryInfoDictionary.TryGetValue(entity, out value);
         return value;
      }

      /// <summary>
      /// Gives the entity the wizard should place storage on, or null when the current selection
      /// cannot be used.
      /// </summary>
      public Vmomi.ManagedEntity SelectedItem
      {
         get
         {
            // Stays null when nothing is selected or the selected row is inaccessible.
            Vmomi.ManagedEntity selectedItem = null;

            // Reads the first selected row of the main list; both lists are single-select.
            StorageSummaryInfo selecterStoragePodSummary =
                  GetSelectedStorageSummaryInfo( this.mStoragePodsAndDatastoresList );
            // If datastore is accessible get selected pod or datastore
            // else return null.
            if(selecterStoragePodSummary != null && 
               selecterStoragePodSummary.Accessible )
            {
               // A standalone datastore or a pod whose StorageDrsEnabled is null is returned from
               // here without consulting the datastore list.
               selectedItem = selecterStoragePodSummary.Entity;
               // First check if pod is generating recommendations.
               // If so and sdrs recommendations checkbox is checked datastores need to be enabled.
               // In any other case we need to return managed entity from datastores list. 
               if (null != selecterStoragePodSummary.StorageDrsEnabled)
               {
                  if (selecterStoragePodSummary.StorageDrsEnabled.Value)
                  {
                     // Only an explicit false privilege on an SDRS-enabled pod returns null, which
                     // blocks the wizard's OK or Next. A null privilege is allowed through.
                     if (null != selecterStoragePodSummary.HasApplyRecommendationsPrivilege &&
                         false == selecterStoragePodSummary.HasApplyRecommendationsPrivilege.Value)
                     {
                        // Can not apply recommendations so we should disable the whole control OK or Next
                        return null;
                     }
                  }

                  // With SDRS off on the pod, or the checkbox checked, the answer comes from the
                  // pod's datastore list. No accessible selection there yields null rather than
                  // the pod.
                  if(false == selecterStoragePodSummary.StorageDrsEnabled.Value ||
                    this.mDisableStorageDrsCheckbox.Checked)
                  {
                     // enable selection of datastores.
                     selecterStoragePodSummary =
                        GetSelectedStorageSummaryInfo( this.mDatastoresList );
                     // The inner summary replaces the pod's, so accessibility is checked again for
                     // the chosen datastore.
                     if(selecterStoragePodSummary != null &&
                        selecterStoragePodSummary.Accessible)
                     {
                        selectedItem = selecterStoragePodSummary.Entity;
                     }
                     else
                     {
                        // clean up entity since we can not recognise it.
                        selectedItem = null;
                     }
                  }
               }
            }
            // Example: an SDRS pod with the checkbox unchecked and the privilege granted returns
            // the pod itself.
            return selectedItem;
         }
      }

      /// <summary>
      /// In cases when checking storage drs is checked we use checked value for setting storage drs.
      /// Datastore is used for storing VM and storage pod for setting storage drs.
      /// </summary>
      public StorageSummaryInfo SelectedStorageSummaryInfo
      {
         set
         {
            // Used by SelectListViewItem during the next fill and by PreselectDatastoreAndCheckBox
            // on the first initialization.
            mSelectedStorageInfo = value;
            // For a datastore, the enclosing pod comes from Parent, or from the inventory when
            // Parent is null. It is used to select the pod row in the main list.
            if (mSelectedStorageInfo != null &&
               mSelectedStorageInfo.Entity is Vmomi.Datastore)
            {
               // Parent is set by the datastore list's selection handler when the user overrides
               // an SDRS pod.
               mSelectedStorageParentPod = mSelectedStorageInfo.Parent as Vmomi.StoragePod;
               if(mSelectedStorageParentPod == null)
               {
                  Vmomi.Datastore ds = (Vmomi.Datastore)mSelectedStorageInfo.Entity;
                  // The inventory lookup covers datastores whose summary has no recorded Parent.
                  QuabeVia.ManagedObject node = ds.Service.Inventory.GetParent(ds);
                  mSelectedStorageParentPod = node as Vmomi.StoragePod;
               }
            }
         }
      }

      /// <summary>
      /// Read only by PreselectDatastoreAndCheckBox on the first initialization.
      /// </summary>
      protected bool mOverrideSdrsEnablement = false;

      /// <summary>
      /// Override default hiding/showing of Datastore panel according to SDRS state.
      /// This is used in clone wizard when SDRS's automatic enablement of datastores 
      /// is disabled.
      /// </summary>
      public bool OverrideSdrsEnablement
      {
         set
         {
            mOverrideSdrsEnablement = value;
         }
      }

      /// <summary>
      /// False until the first FinishInitialization and again after Clear. Several handlers branch
      /// on it to tell the first fill from later ones.
      /// </summary>
      bool mIsInitialized = false;
      /// <summary>
      /// True after PopulateDatastoresPane; false after DisableDatastoreSelection or after a pick
      /// in the pod's datastore list.
      /// </summary>
      private bool mStoragePodAndDatastoreListSelected = true;
      /// <summary>
      /// Filled by the SelectedStorageSummaryInfo setter when the starting storage is a datastore
      /// inside a pod.
      /// </summary>
      private Vmomi.StoragePod mSelectedStorageParentPod = null;

      public bool StoragePodAndDatastoreListSelected
      {
         get
         {
            return mStoragePodAndDatastoreListSelected;
         }
      }

      /// <summary>
      /// On error the handler reports it and the array keeps its current, normally empty, value.
      /// </summary>
      private void OnQueryMatchingDatastoreComplete(QuabeVia.MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            VpxClient.StoragePBM.StoragePbmError.Handler(this, mi);
         }
         else if (mi.ReturnValue is Vmomi.DatastoreArray)
         {
            // Replaces the previous result; LoadCategorizedList compares list entities against it.
            mCompatibleSpbmDatastoresArray = (Vmomi.DatastoreArray)mi.ReturnValue;
         }
         else
         {
            VpxDebug.Assert(false, "QueryMatchingDatastore: ReturnValue is null or is not DatastoreArray");
         }
         // Called on every path so the pending-call counter still decrements.
         LoadCategorizedList();
      }

      /// <summary>
      /// Mirrors OnQueryMatchingDatastoreComplete for storage pods.
      /// </summary>
      private void OnQueryMatchingStoragePodComplete(QuabeVia.MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            VpxClient.StoragePBM.StoragePbmError.Handler(this, mi);
         }
         else if (mi.ReturnValue is Vmomi.StoragePodArray)
         {
            // Read by LoadCategorizedList when it sorts pod rows into groups.
            mCompatibleSpbmStoragePodsArray = (Vmomi.StoragePodArray)mi.ReturnValue;
         }
         else
         {
            VpxDebug.Assert(false, "QueryMatchingStoragePod: ReturnValue is null or is not StoragePodArray");
         }
         // Called on every path so the counter still reaches zero.
         LoadCategorizedList();
      }

      private void LoadCategorizedList()
      {
         // Each SPBM query completion (datastores and storage pods) lands here and decrements the
         // counter set to 2 in QueryCompliantStorage; only the second arrival rebuilds the list.
         // Error and unexpected-result paths also call this, so the count still reaches zero when
         // a query fails.
         mAsynchSpbmCallsCount--;
         if (0 < mAsynchSpbmCallsCount)
         {
            return;
         }

         // With no service to resolve entities against, the list is left ungrouped and the combo
         // stays disabled, because the re-enable below is skipped.
         if (mSelectedProfile == null && mSpbmService == null)
         {
            FinishInitialization();
            return;
         }

         // A selected profile's own service wins; keep-existing mode has no profile and uses the
         // compliance manager's service.
         VmomiSupport.Service service = (mSelectedProfile == null) ? mSpbmService : mSelectedProfile.Service;

         List<ListViewItem> compatibles = new List<ListViewItem>();
         List<ListViewItem> unCompatibles = new List<ListViewItem>();
         // Captured before Items.Clear so the user's selection can be restored after regrouping.
         Object preservedSelectedItemTag = GetSelectedItemTag(mStoragePodsAndDatastoresList);
         StorageSummaryInfo info;
         Vmomi.StoragePod pod;
         Vmomi.Datastore ds;
         // On a repeat query the old category rows are walked too; their tags are not
         // StorageSummaryInfo and they are dropped.
         foreach (ListViewItem lvi in mStoragePodsAndDatastoresList.Items)
         {
            if (lvi == null)
            {
               continue;
            }
            // Rows whose tag is not a StorageSummaryInfo are neither compatible nor incompatible
            // and disappear after the clear below.
            info = mStoragePodsAndDatastoresList.GetItemTag(lvi) as StorageSummaryInfo;
            if (info != null)
            {
               if (info.Entity is Vmomi.StoragePod)
               {
                  // The list entities come from the VC service, while the compatible arrays come
                  // from the SPBM or profile service. Each entity is resolved by Id in that
                  // service before Contains, so both sides of the comparison belong to the same
                  // service.
                  pod = service.ManagedObjects.GetObject<Vmomi.StoragePod>(info.Entity.Id);
                  // An Id with no object in the service yields whatever GetObject returns, and
                  // that entity falls into the incompatible group unless the array holds that
                  // value.
                  if (mCompatibleSpbmStoragePodsArray.Contains(pod))
                  {
                     compatibles.Add(lvi);
                  }
                  else
                  {
                     unCompatibles.Add(lvi);
                  }
               }
               else if (info.Entity is Vmomi.Datastore)
               {
                  ds = service.ManagedObjects.GetObject<Vmomi.Datastore>(info.Entity.Id);
                  if (mCompatibleSpbmDatastoresArray.Contains(ds))
                  {
                     compatibles.Add(lvi);
                  }
                  else
                  {
                     unCompatibles.Add(lvi);
                  }

               }
            }
         }
         // The same ListViewItem objects collected above are re-added under category rows.
         // Clearing first keeps them from appearing twice.
         mStoragePodsAndDatastoresList.Items.Clear();

         ListViewItem category;
         // An empty group gets no category row at all.
         if( compatibles.Count > 0 )
         {
            category = mStoragePodsAndDatastoresList.AddCategory(VpxClient.Common.Localization.Resource
               .GetString("VMConfig.DatastoreAndStoragePodcontrol.StorageProfile.Compatible"));
            // Starts below zero so a first compatible item with FreeSpace 0 still wins. For
            // example, free spaces 10, 50 and 30 leave the 50 item selected and its tag preserved.
            long freeStorage = -1;
            foreach (ListViewItem compatible in compatibles)
            {
               if (compatible == null)
                  continue;
               mStoragePodsAndDatastoresList.SetParentItem(compatible, category);
               mStoragePodsAndDatastoresList.Items.Add(compatible);
               Object tagObject = mStoragePodsAndDatastoresList.GetItemTag(compatible);
               StorageSummaryInfo summaryInfo = tagObject as StorageSummaryInfo;
               // On the first run with a starting storage supplied, the selection chosen by
               // PopulateListView is kept. Otherwise the compatible item with the most free space
               // is picked.
               if( mIsInitialized == true || this.mSelectedStorageInfo == null)
               {
                  // Regular, not first run execution.
                  // First time run we need to preselect datastore and pod we started with.
                  if (summaryInfo != null && summaryInfo.FreeSpace > freeStorage)
                  {
                     // attemtp to preselect datastore with most free space
                     freeStorage = summaryInfo.FreeSpace;
                     // Each new maximum replaces the preserved tag, so SelectItemByTag below lands
                     // on the largest item even after Items was cleared and refilled.
                     preservedSelectedItemTag = tagObject;
                     // Selecting a row here can raise the main list's SelectedIndexChanged, so the
                     // datastore pane may be rebuilt for each new maximum.
                     compatible.Selected = true;
                  }
               }
            }
            // Scrolls the compatible category into view so it is the first group the user sees.
            category.EnsureVisible();
         }

         ListViewItem unCategory;
         // Incompatible rows are re-added without any preselection.
         if (unCompatibles.Count > 0)
         {
            unCategory = mStoragePodsAndDatastoresList.AddCategory(VpxClient.Common.Localization.Resource
               .GetString("VMConfig.DatastoreAndStoragePodcontrol.StorageProfile.Incompatible"));
            foreach (ListViewItem unCompatible in unCompatibles)
            {
               if (unCompatible == null)
                  continue;
               mStoragePodsAndDatastoresList.SetParentItem(unCompatible, unCategory);
               mStoragePodsAndDatastoresList.Items.Add(unCompatible);
            }
         }

         if (mIsInitialized == true || this.mSelectedStorageInfo == null)
         {
            // Items.Clear dropped the selection, so it is restored from the tag captured before
            // the rebuild. A null tag leaves nothing selected.
            SelectItemByTag(this.mStoragePodsAndDatastoresList, preservedSelectedItemTag);
         }

         // Toggle storage profiles could be enabled only after all items has been loaded from vCenter.
         // Placing it under QueryMatchingStoragePod asynch call.
         ToggleStorageProfiles(true);
         // Reset after every rebuild. If a later query fails, its array keeps this empty value, so
         // every entity of that kind is grouped as incompatible rather than reusing an earlier
         // result.
         mCompatibleSpbmStoragePodsArray = new Vmomi.StoragePodArray();
         // Clearing both here means the next query pair starts from empty results.
         mCompatibleSpbmDatastoresArray = new Vmomi.DatastoreArray();
         // Completes initialization after regrouping; on the first run this also preselects the
         // starting pod and datastore.
         FinishInitialization();
      }

      /// <summary>
      /// Callers in this class pass false while a query runs and true once results are shown.
      /// </summary>
      private void ToggleStorageProfiles(bool enable)
      {
         // mSpbmDisabled overrides enable, so callers cannot turn the combo on after SPBM was
         // disabled.
         mComboBoxStorageProfile.Enabled = enable && !mSpbmDisabled;
      }

      /// <summary>
      /// Enable Storage Policies for valid context only.
      /// - Do not allow Storage Policies if the target compute resourse is standalone host
      /// - while migrating Virtual Machines if the Virtual Machines spans VCs.
      /// </summary>
      private void CheckSpbmFeatureEnablement()
      {
         // At least one of target compute resource or VMs is required. Without both,
         // initialization completes with no SPBM check.
         if (mTargetComputeResource == null && mVms == null)
         {
            // The assert only reports in debug builds; execution continues to finish
            // initialization.
            VpxDebug.Assert(false, "DatastoreAndStoragePodControl must always have target compute resource or VMs context.");
            FinishInitialization();
            return;
         }

         // The Set keeps each compute resource once, so several VMs on one cluster yield one entry
         // to check.
         QuabeVia.Utils.Set<Vmomi.ComputeResource> computeResources = new QuabeVia.Utils.Set<Vmomi.ComputeResource>();
         // For datastore-only migration, each VM's current compute resource is checked; the Set
         // keeps each one once. All other cases check only the target.
         if (mMigrateChangeDatastoreOnly && mVms != null)
         {
            foreach (Vmomi.VirtualMachine vm in mVms)
            {
               // VMs with no compute resource in the inventory are left out of the check.
               Vmomi.ComputeResource computeResource = vm.Service.Inventory.ComputeResourceFor[vm];
               if (computeResource != null)
               {
                  computeResources.Add(computeResource);
               }
            }
         }
         else
         {
            // Server storage migration and converter only uses target compute resource.
            computeResources.Add(mTargetComputeResource);
         }
         // Hands the set to the asynchronous property retrieval; results return through its
         // callback.
         CheckSpbmFeatureEnablementForComputeResources(computeResources);
      }

      /// <summary>
      /// Asks the VC for each compute resource's SPBM flag and then either disables the policy row
      /// with a warning or starts profile retrieval. It runs asynchronously, and its callback is
      /// where the initialization chain continues.
      /// </summary>
      private void CheckSpbmFeatureEnablementForComputeResources(QuabeVia.Utils.Set<Vmomi.ComputeResource> computeResources)
      {
         // Requests only the ConfigurationEx.SpbmEnabled property for each compute resource in the
         // set.
         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = QuabeVia.Utils.PropertyCollectorOps.
               ToFilterSpecArray(computeResources, new QuabeVia.PropertyPath[] { 
               VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled });
         // The callback runs later; this method returns right after issuing the request.
         this.mVcService.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray,
            delegate(QuabeVia.MethodInvocation mi)
            {
               if (mi.Error != null)
               {
                  // On a failed retrieval the error is shown, the profile choice is dropped, and
                  // the combo stays disabled.
                  Dialogs.ShowException(mi.Error);
                  // Sets the combo directly rather than through ToggleStorageProfiles, with the
                  // same result.
                  mComboBoxStorageProfile.Enabled = false;
                  mSelectedProfile = null;
                  FinishInitialization();
                  return;
               }

               // The second count is the total number of compute resources queried. A difference
               // from the enabled count means only some have SPBM enabled.
               int spbmEnabledComputeResourses = StoragePbmUtil.GetSpbmEnabledComputeResourcesCount(mi);
               int spbmDisabledComputeResources = computeResources.Count;
               if (spbmEnabledComputeResourses == 0)
               {
                  mSelectedProfile = null;
                  // Marks SPBM off for the rest of this control's life, so later combo events and
                  // PopulateStorageProfilesCombo calls skip profile work.
                  mSpbmDisabled = true;
                  FinishInitialization();
                  // FinishInitialization runs before the combo is filled, so mIsInitialized is
                  // already true when the handler fires.
                  if (mAllowToKeepStorageProfile)
                  {
                     mComboBoxStorageProfile.Items.Add(
                         Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.NoChange"));
                     // mSpbmDisabled is already true, so the SelectedIndexChanged this raises
                     // takes the null-item branch and only finishes initialization.
                     mComboBoxStorageProfile.SelectedIndex = 0;
                  }
                  mStorageProfilePictureBoxToolTip.SetToolTip(
                      this.mStorageProfilePictureBox,
                      VpxClient.Common.Localization.Resource.GetString("StoragePBM.DisabledTargetComputeResource.Target"));
                  // Shows the warning icon with the disabled-target text.
                  mStorageProfilePictureBox.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");
                  mStorageProfilePictureBox.Visible = true;
                  mComboBoxStorageProfile.Enabled = false;
                  // Tells listeners that policies are unavailable, with no profile or config.
                  if (StorageProfileChanged != null)
                  {
                     StorageProfileChanged(false, null, null);
                  }
               }
               else
               {
                  // In mixed targets a warning is shown, but profiles are still loaded.
                  if (mMigrateChangeDatastoreOnly && spbmDisabledComputeResources != spbmEnabledComputeResourses)
                  {
                     //StorageProfile are disabled for section target compute resource context.
                     mStorageProfilePictureBoxToolTip.SetToolTip(
                        this.mStorageProfilePictureBox,
                        VpxClient.Common.Localization.Resource.GetString("StoragePBM.DisabledTargetComputeResource.MixedCase"));
                     mStorageProfilePictureBox.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");
                     mStorageProfilePictureBox.Visible = true;
                  }
                  // Retrieves profiles from the VC service; OnRetrieveStorageProfilesComplete
                  // fills the combo.
                  StoragePbmUtil.RetrieveStorageProfiles(
                     mVcService, OnRetrieveStorageProfilesComplete);
               }
            });
      }

      /// <summary>
      /// Starts the combo half of population: it hides the warning, disables the combo, and then
      /// either checks SPBM support or finishes at once.
      /// </summary>
      private void PopulateStorageProfilesCombo()
      {
         // Hides any warning left from an earlier population before the check decides again.
         mStorageProfilePictureBox.Visible = false;

         ToggleStorageProfiles(false);
         // SPBM is checked only when enabled, a VC service exists and the inventory is not a
         // single host.
         if (mSpbmDisabled == false && this.mVcService != null && false == this.mVcService.Inventory.IsSingleHost)
         {
            // Continues asynchronously; initialization finishes in a later callback.
            CheckSpbmFeatureEnablement();
         }
         else
         {
            // Single-host inventories and disabled SPBM skip profiles, so the plain list is final.
            FinishInitialization();
         }
      }

      /// <summary>
      /// Receives the retrieved profiles and their configs. Each key becomes one combo entry
      /// showing its config name.
      /// </summary>
      private void OnRetrieveStorageProfilesComplete(QuabeVia.Utils.Map<StorageProfile, StorageProfile.ConfigInfo> map)
      {
         // A null map disables the combo and completes initialization without a compliance query.
         if (map == null)
         {
            // Either CreateObject (aka VC) is not working 
            // or SPBM does not have any StorageProfiles.
            // Disable storage policy combo box: mComboBoxStorageProfile
            ToggleStorageProfiles(false);
            FinishInitialization();
            return;
         }
         // Combo order is: optional "[No change]" string, then "None" (null profile), then one
         // item per retrieved profile.
         if (mAllowToKeepStorageProfile)
         {
            // A plain string, not a StorageProfileItem, so the handler treats it as null and runs
            // the keep-existing query.
            mComboBoxStorageProfile.Items.Add(
               Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.NoChange"));
         }

         // Built with the name constructor and a null profile, so IsNull reports true for it.
         mComboBoxStorageProfile.Items.Add(
            new StorageProfileItem(null,
            Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.None")));

         foreach (StorageProfile profile in map.Keys)
         {
            // The config comes from the map, which gives the entry its display name.
            StorageProfileItem profileItem = new StorageProfileItem(profile, map[profile]);
            mComboBoxStorageProfile.Items.Add(profileItem);
         }
         // Choosing an entry raises SelectedIndexChanged, which continues the chain.
         PreselectExistingStorageProfile();
      }

      /// <summary>
      /// On the first initialization, restores the starting datastore inside its pod by checking
      /// the override box and refilling the pod's list.
      /// </summary>
      private void PreselectDatastoreAndCheckBox()
      {
         // Runs after the first list fill, so the selection here is whatever SelectListViewItem or
         // LoadCategorizedList chose.
         StorageSummaryInfo summaryInfo = GetSelectedStorageSummaryInfo(this.mStoragePodsAndDatastoresList);
         if(summaryInfo != null &&
            summaryInfo.Entity == this.mSelectedStorageParentPod )
         {
            // Check if overriding of SDRS is enabled.
            VmomiSupport.StoragePodNode storageListPodNode = mSelectedStorageParentPod.Service.Inventory
               .GetNode<VmomiSupport.StoragePodNode>(this.mSelectedStorageParentPod);
            // Reads the pod's SDRS state from the inventory node; a pod missing from the inventory
            // counts as off.
            bool podSDRSenabled = storageListPodNode != null ? storageListPodNode.DrsEnabled : false;
            // When SDRS is on and enablement is overridden, the pod stays selected without opening
            // its datastores.
            if (podSDRSenabled && this.mOverrideSdrsEnablement)
            {
               return;
            }
            // A starting datastore inside the preselected pod checks the box and fills the pod's
            // list, so that datastore is reselected there.
            if(this.mSelectedStorageInfo != null &&
               this.mSelectedStorageInfo.Entity is Vmomi.Datastore )
            {
               // Raises CheckedChanged when the value changes; that handler enables the pane and
               // returns early, because the control is not yet initialized and a starting storage
               // is set.
               this.mDisableStorageDrsCheckbox.Checked = true;
               this.mPnlDatastores.Enabled = true;
               // Refills the pod's list; SelectListViewItem there reselects the starting
               // datastore.
               this.PopulateStoragePodDatastores(summaryInfo);
            }
         }
      }

      /// <summary>
      /// Picks the combo entry for mSelectedProfile and makes it current, which triggers the
      /// matching query.
      /// </summary>
      private void PreselectExistingStorageProfile()
      {
         // Example: with entries "[No change]", "None", A and B and a selected profile matching B,
         // the loop stops at index 3; with no match it stays 0.
         int existingProfile = 0;
         if (mSelectedProfile != null)
         {
            for (int i = 0; i < mComboBoxStorageProfile.Items.Count; ++i)
            {
               StorageProfileItem spi = mComboBoxStorageProfile.Items[i] as StorageProfileItem;
               // Matched by Id because the combo holds profile instances from a fresh retrieval,
               // not the caller's object.
               if (spi != null && spi.Profile != null && spi.Profile.Id == mSelectedProfile.Id)
               {
                  existingProfile = i;
                  break;
               }
            }
         }
         // Setting SelectedIndex raises SelectedIndexChanged, which starts the compliance query
         // and eventually initialization. Index 0 is "[No change]" when keeping profiles is
         // allowed, otherwise "None".
         mComboBoxStorageProfile.SelectedIndex = existingProfile;
      }

      /// <summary>
      /// Returns the summary behind the first selected row, or null when the list or selection is
      /// empty.
      /// </summary>
      private static object GetSelectedItemTag(ListViewEx list)
      {
         if (list == null)
         {
            return null;
         }
         if (list.SelectedItems.Count > 0)
         {
            return list.GetItemTag(list.SelectedItems[0]);
         }
         return null;
      }

      /// <summary>
      /// Does nothing for a null tag, so an empty earlier selection stays empty.
      /// </summary>
      private static void SelectItemByTag(ListViewEx list, object tag)
      {
         if (list == null || tag == null)
         {
            return;
         }

         list.SelectItem(tag);
      }

      /// <summary>
      /// Reacts to each combo choice. "[No change]" runs the keep-existing query, None shows the
      /// plain list, and a real profile runs that profile's query.
      /// </summary>
      private void mComboBoxStorageProfile_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Null for the plain-string "[No change]" entry and when nothing is selected.
         StorageProfileItem profileItem = mComboBoxStorageProfile.SelectedItem as StorageProfileItem;
         // Captured before any rebuild so the None branch can restore it.
         Object preservedSelectedItemTag = GetSelectedItemTag(mStoragePodsAndDatastoresList);

         // The combo stays disabled until results are shown, so the user cannot start a second
         // query while one is pending.
         ToggleStorageProfiles(false);
         if (mIsInitialized == true && mSpbmDisabled == false)
         {
            // don't show "Loading" on the first invocation
            // "Loading" indicator would be a bit premature, the
            // SPBM call can easily take 1 sec to finish and the
            // user has seen very little of the wizard, only by moving
            // to the next page should you get "Loading" after initial.
            mStoragePodsAndDatastoresList.Loading = true;
         }
         // Plain-string "[No change]" entries are not StorageProfileItem, so they arrive here as
         // null. They mean querying against the VMs' current profiles, unless SPBM is disabled.
         if (profileItem == null)
         {
            if (mSpbmDisabled == true)
            {
               FinishInitialization();
               return;
            } 
            // [No change] profile is selected
            QueryCompliantStorage(true);
            // The keep-existing query re-enables the combo when its results are shown.
            return;
         }
         else if( profileItem.IsNull() == true )
         {
            // This is the "None" entry created with a null profile. No compliance query runs; the
            // list is shown uncategorised.
            mSelectedProfile = null;
            // Clears the config with the profile so SelectedStorageProfileConfig does not report a
            // stale value.
            mSelectedProfileConfig = null;
            // None needs no query, so the combo is re-enabled at once.
            this.ToggleStorageProfiles(true);
            if (this.StorageProfileChanged != null)
            {
               StorageProfileChanged(true, null, null);
            }
            // Note: this is called to repopulate data when a host-vm pair is
            // selected or target VMFS[n] is selected in Add Branch wizard
            // In skipped cases by design no Populate method is called in advance,
            // so calling it here will correct situation
            if (mIsInitialized == true)
            {
               // Rebuilds the ungrouped list from the dictionary, which drops earlier category
               // rows.
               PopulateControls();
               SelectItemByTag(mStoragePodsAndDatastoresList, preservedSelectedItemTag);
            }
            else
            {
               SelectItemByTag(mStoragePodsAndDatastoresList, preservedSelectedItemTag);
               // On the first run the list already holds PopulateControl's rows, so only the
               // selection is restored.
               FinishInitialization();
            }
            return;
         }

         // UseDatastoresAndStoragePodControl works only with spbm enabled datastores and storage pods.
         QueryCompliantStorage(false);
      }

      /// <summary>
      /// Collects the pods and datastores shown in the main list and issues two compliance queries
      /// for them. The true argument asks against the VMs' current profiles; false asks against the
      /// combo's profile.
      /// </summary>
      private void QueryCompliantStorage(bool allowToKeepExistingStorageProfiles)
      {
         // First iteration over all existing datastores and storage pods.
         // There we filter them by there miniimum function call. This is 
         // possible because there storage profile is not sent as parameter.
         Vmomi.DatastoreArray datastoreArray = new Vmomi.DatastoreArray();
         // Pods and datastores go to separate queries because each uses its own result type.
         Vmomi.StoragePodArray storagePodArray = new Vmomi.StoragePodArray();
         // Must equal the number of QueryMatching* calls issued below (two in either branch). The
         // early returns for a null mVms or a null compliance manager finish initialization
         // directly and never decrement.
         this.mAsynchSpbmCallsCount = 2;
         // Reads the current rows, so on a repeat query only rows present after the last rebuild
         // are included.
         foreach (ListViewItem item in mStoragePodsAndDatastoresList.Items)
         {
            if (item == null)
            {
               continue;
            }

            StorageSummaryInfo info = mStoragePodsAndDatastoresList.GetItemTag(item) as StorageSummaryInfo;
            if (info != null)
            {
               if (info.Entity is Vmomi.StoragePod)
               {
                  storagePodArray.Append((Vmomi.StoragePod)info.Entity);
               }
               else if (info.Entity is Vmomi.Datastore)
               {
                  datastoreArray.Append((Vmomi.Datastore)info.Entity);
               }
            }
         }

         // Keep-existing mode asks the compliance manager which storage matches each VM's current
         // profile. ResetStorageProfile is raised first so listeners drop any earlier profile
         // choice.
         if (allowToKeepExistingStorageProfiles)
         {
            if (ResetStorageProfile != null)
            {
               // Listeners are told before the result arrives that no single profile applies.
               ResetStorageProfile(this);
            }
            // The assert only reports in debug builds; the null check below handles the release
            // path.
            VpxDebug.Assert(mVms != null, "[SPBM] Migration wizard must always pass the list of VMs.");
            if (mVms == null)
            {
               ToggleStorageProfiles(true);
               FinishInitialization();
               return;
            }

            // The compliance manager arrives through a callback; nothing after this call in this
            // branch waits for it.
            StoragePbmServicesFactory.GetComplianceManagerInstance(
            mVcService,
            delegate(Sps.Profile.ComplianceManager complianceManager)
            {
               if (complianceManager == null)
               {
                  FinishInitialization();
                  return;
               }

               // Stored so LoadCategorizedList resolves entities in the SPBM service when no
               // profile is selected.
               mSpbmService = complianceManager.Service;
               // Both queries share the completion handlers of the profile path, so the counter
               // logic applies to both modes.
               complianceManager.QueryMatchingDatastore(mVms, datastoreArray, OnQueryMatchingDatastoreComplete);
               complianceManager.QueryMatchingStoragePod(mVms, storagePodArray, OnQueryMatchingStoragePodComplete);
            });
            return;
         }

         // Reached only for an entry with a real profile, because the handler sends "[No change]"
         // and None elsewhere.
         StorageProfileItem profileItem = mComboBoxStorageProfile.SelectedItem as StorageProfileItem;
         VpxDebug.Assert(null != profileItem);
         VpxDebug.Assert(null != profileItem.ConfigInfo);
         // Recorded before querying so LoadCategorizedList resolves entities in this profile's
         // service.
         mSelectedProfile = profileItem.Profile;
         mSelectedProfileConfig = profileItem.ConfigInfo;

         // Listeners get the new profile before the compliance results arrive; the list is
         // regrouped only when both queries return.
         if (this.StorageProfileChanged != null)
         {
            StorageProfileChanged(true, mSelectedProfile, mSelectedProfileConfig);
         }

         // The two queries complete independently and in either order; LoadCategorizedList waits
         // for both.
         profileItem.Profile.QueryMatchingDatastore(datastoreArray, OnQueryMatchingDatastoreComplete);
         profileItem.Profile.QueryMatchingStoragePod(storagePodArray, OnQueryMatchingStoragePodComplete);
      }

      private void InitImages()
      {
         // The order of AddColumnImage calls fixes the image indexes: datastore image at 0, pod
         // image at 1.
         columnHeaderExName.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/datastore"));
         columnHeaderExName.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/datastore-pod"));
         columnHeaderExName.ColumnImageCount = 2;
         // The datastore list only needs the datastore image, at index 0.
         columnHeaderExName2.AddColumnImage( VpxClient.Common.Localization.Resource.GetImage("icons/datastore"));
         columnHeaderExName.ColumnImageCount = 1;
      }

      /// <summary>
      /// Indices 8 and 9 are ColumnIndex.Access and ColumnIndex.HardwareAccelleration in both
      /// lists. Show/hide is disabled before hiding so users cannot bring the columns back.
      /// </summary>
      private void HideColumns()
      {
         // Hide and remove ability for showing of Volumes / Hardware Acceleration and Access columns
         // for storage pods and datastores list the same as are columns already overhead
         // in general datastore selection panels
         mStoragePodsAndDatastoresList.SetCanShowHide( 8 , false );
         mStoragePodsAndDatastoresList.HideColumn( 8 , true );
         mStoragePodsAndDatastoresList.SetCanShowHide( 9 , false );
         mStoragePodsAndDatastoresList.HideColumn( 9 , true );
         mDatastoresList.SetCanShowHide( 8 , false );
         mDatastoresList.HideColumn( 8 , true );
         mDatastoresList.SetCanShowHide( 9 , false );
         mDatastoresList.HideColumn( 9 , true );
      }

      /// <summary>
      /// Rebuilds the main list without categories from the dictionary and sets the SDRS column's
      /// visibility.
      /// </summary>
      private void PopulateControls()
      {
            // PopulateListView removes existing rows first, so earlier rows and category rows are
            // discarded.
            PopulateListView(mStoragePodsAndDatastoresList, new ArrayList(mEntitiesSummaryInfoDictionary.Values));
            // On the first run FinishInitialization turns the indicator off instead.
            if (mIsInitialized)
            {
                mStoragePodsAndDatastoresList.Loading = false;
            }

            // The SDRS column appears in the main list only when a pod exists. The datastore list
            // never shows it.
            mStoragePodsAndDatastoresList.HideColumn((int)ColumnIndex.StorageDrs, !mDisplayStorageDrsColumn);
            mStoragePodsAndDatastoresList.SetCanShowHide((int)ColumnIndex.StorageDrs, !mDisplayStorageDrsColumn);
            // The pod's datastore list hides the SDRS column whether or not pods exist.
            mDatastoresList.HideColumn((int)ColumnIndex.StorageDrs, true);
            mDatastoresList.SetCanShowHide((int)ColumnIndex.StorageDrs, false);
      }

      /// <summary>
      /// Rebuilds the dictionary from the datastore summaries, grouping datastores that sit in a
      /// pod under one pod summary.
      /// </summary>
      private void InitializeEntitiesSummaryArray(Vmomi.Datastore.SummaryArray dsArray)
      {
         mEntitiesSummaryInfoDictionary.Clear();
         // Reset so a new population without pods hides the SDRS column again.
         mDisplayStorageDrsColumn = false;

         if (dsArray != null)
         {
            // The map is built once for the whole array and then read per summary.
            Dictionary<Vmomi.Datastore.Summary, StorageSummaryInfo> datastoreToStorageSummaryInfoMap = 
               Util.GetStorageSummaryInfo(dsArray);
            foreach (Vmomi.Datastore.Summary datastoreSummary in dsArray)
            {
               if (datastoreSummary != null)
               {
                  // A summary for which no StorageSummaryInfo is found arrives as null and is
                  // skipped by AddStorageSummaryInfo.
                  AddStorageSummaryInfo( Util.TryGetSummaryInfo(datastoreSummary, datastoreToStorageSummaryInfoMap),
                     datastoreSummary.Datastore);
               }
            }
         }
      }

      /// <summary>
      /// Datastores outside a pod get their own row. Datastores in a pod are added as children of a
      /// single pod row, created on first use. A datastore listed twice makes Dictionary.Add throw.
      /// </summary>
      protected virtual void AddStorageSummaryInfo(StorageSummaryInfo datastoreSummary, Vmomi.Datastore datastore)
      {
         // Null input is ignored.
         if (datastoreSummary == null || datastore == null)
         {
            VpxDebug.Assert(true, "datastoreSummary == null || datastore == null");
            return;
         }

         // Pod membership comes from the inventory parent, not from the summary.
         Vmomi.StoragePod parentPod = datastore.Service.Inventory.GetParent(datastore) as Vmomi.StoragePod;
         if (parentPod == null)
         {
            mEntitiesSummaryInfoDictionary.Add(datastore, datastoreSummary);
            return;
         }

         // Any pod in the data turns on the SDRS column of the main list.
         mDisplayStorageDrsColumn = true;

         // The first datastore of a pod creates its summary; later ones reuse it.
         StorageSummaryInfo podSummary;
         if( mEntitiesSummaryInfoDictionary.ContainsKey( parentPod ) )
         {
            podSummary = mEntitiesSummaryInfoDictionary[parentPod];
         }
         else
         {
            podSummary = new StorageSummaryInfo(parentPod);
            mEntitiesSummaryInfoDictionary.Add(parentPod, podSummary);
         }

         // Add new datastore to the dictionary.
         podSummary.Children.Add(datastoreSummary);

         // Use storage pod as value for finding out storage pod state for SDRS
         podSummary.ThinProvSupported = StoragePodThinProvSupported(podSummary);
         // Pod flags are recomputed after each child is added, so they reflect all children seen
         // so far.
         podSummary.Accessible = IsStoragePodAccessible(podSummary);
         // The pod shows the MaxFileSize of the most recently added child.
         podSummary.MaxFileSize = datastoreSummary.MaxFileSize;
         // Same rule as the other pod flags: recomputed over all children seen so far.
         podSummary.MultipleHostAccess = HasStoragePodMultipleHostAccess(podSummary);

      }

      /// <summary>
      /// True only when every child supports thin provisioning. A pod with no children gives false.
      /// </summary>
      private bool StoragePodThinProvSupported(StorageSummaryInfo summaryInfo)
      {
         // Example: children [true, true] give true, [true, false, true] stop at false.
         bool thinProvSupported = false;
         if (summaryInfo.Entity is Vmomi.StoragePod)
         {
            List<StorageSummaryInfo> children = summaryInfo.Children;
            VpxDebug.Assert(children != null);
            foreach (StorageSummaryInfo childInfo in children)
            {
               // Each child overwrites the result, and the loop stops at the first false.
               thinProvSupported = childInfo.ThinProvSupported;
               if (!thinProvSupported)
               {
                  break;
               }
            }
         }
         return thinProvSupported;
      }

      /// <summary>
      /// A pod is accessible if at least one child is.
      /// </summary>
      private bool IsStoragePodAccessible(StorageSummaryInfo summaryInfo)
      {
         // Example: children [false, true] give true at the second child; [false, false] give
         // false.
         if (summaryInfo.Entity is Vmomi.StoragePod)
         {
            List<StorageSummaryInfo> children = summaryInfo.Children;
            VpxDebug.Assert(children != null);
            foreach (StorageSummaryInfo childInfo in children)
            {
               if (childInfo.Accessible)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Children without a value keep the running result. For example, [true, null] gives true,
      /// [null, true] gives false, and [true, false] gives false.
      /// </summary>
      private bool HasStoragePodMultipleHostAccess(StorageSummaryInfo summaryInfo)
      {
         // Starts false, so a pod whose children all lack a value reports false.
         bool multipleHostAccess = false;
         if (summaryInfo.Entity is Vmomi.StoragePod)
         {
            List<StorageSummaryInfo> children = summaryInfo.Children;
            VpxDebug.Assert(children != null);
            foreach (StorageSummaryInfo childInfo in children)
            {
               if (childInfo.MultipleHostAccess.HasValue)
               {
                  multipleHostAccess = childInfo.MultipleHostAccess.Value;
               }
               if (!multipleHostAccess)
               {
                  break;
               }
            }
         }
         return multipleHostAccess;
      }

      /// <summary>
      /// Shows the given pod's children in the datastore list and selects the first one when the
      /// pane is enabled and nothing is selected.
      /// </summary>
      private void PopulateStoragePodDatastores(StorageSummaryInfo podSummary)
      {
         // Children are in the order AddStorageSummaryInfo added them, that is, the order of the
         // original summary array.
         List<StorageSummaryInfo> children = podSummary.Children;
         // Reuse the same approach for populating storage list (Storage Pods and Datastores)
         // as storage pod datastores.
         this.PopulateListView(mDatastoresList, new ArrayList(children));

         // Select first datastore for the pod.
         if (this.mPnlDatastores.Enabled)
         {
            // With the pane locked by SDRS, the children are shown but none is selected.
            if (this.mDatastoresList.Items.Count > 0)
            {
               bool itemSelected = false;
               foreach (ListViewItem item in this.mDatastoresList.Items)
               {
                  if (item.Selected == true)
                  {
                     itemSelected = true;
                     break;
                  }
               }
               // The first datastore is selected only when the pane is enabled and
               // SelectListViewItem has not already selected one.
               if (false == itemSelected)
               {
                  // Selecting here raises the datastore list's SelectedIndexChanged, which fires
                  // SelectedItemChanged.
                  this.mDatastoresList.Items[0].Selected = true;
               }
            }
         }
      }

      /// <summary>
      /// Used for both lists: fills rows from summaries and selects the starting storage if one
      /// matches.
      /// </summary>
      private void PopulateListView(ListViewEx list, ArrayList summaryArray)
      {
         // Clears the list before filling it.
         list.RemoveItems(true);

         bool isAnyItemSelected = false;
         if (summaryArray != null)
         {
            foreach (StorageSummaryInfo summary in summaryArray)
            {
               // CreateListViewItem adds the row to the list itself; the return value is used only
               // for selection.
               ListViewItem lvItem = CreateListViewItem(list, summary);
               // Only the first matching row is selected; later rows are not checked.
               if (!isAnyItemSelected)
               {
                  isAnyItemSelected = SelectListViewItem(lvItem, summary);
               }
            }
         }
      }

      /// <summary>
      /// Selects the row when it is the starting datastore, the starting pod, or the pod that holds
      /// the starting datastore. It returns whether the row ended up selected.
      /// </summary>
      private bool SelectListViewItem(ListViewItem item, StorageSummaryInfo summary)
      {
         // With no starting storage nothing is preselected here.
         if (mSelectedStorageInfo == null)
         {
            return false;
         }

         // Entities are compared by reference, so a row matches only when the same object is used.
         Vmomi.ManagedEntity selectedEntity = mSelectedStorageInfo.Entity;
         Vmomi.ManagedEntity currentEntity = summary.Entity;
         if (selectedEntity is Vmomi.Datastore)
         {
            if (currentEntity is Vmomi.Datastore && selectedEntity == currentEntity)
            {
               item.Selected = true;
            }
            else
            {
               // A starting datastore inside a pod has no row in the main list, so its pod row is
               // selected instead. The datastore itself is selected later in the pod's list.
               if (currentEntity is Vmomi.StoragePod && mSelectedStorageParentPod != null)
               {
                  // We can no longer locate entity in DatastoreAndStoragePodControl
                  // Since we hop to upper hierarchy look at one level and use "Parent"
                  // to select Datstore as "Selected" item.
                  if (mSelectedStorageParentPod == currentEntity)
                  {
                     // Select pod - part1
                     item.Selected = true;
                  }
               }
            }
         }
         else if (selectedEntity is Vmomi.StoragePod)
         {
            // Select pod - part2
            if (currentEntity == selectedEntity)
            {
               item.Selected = true;
            }
         }

         // Scrolls the chosen row into view.
         if (item.Selected)
         {
            item.EnsureVisible();
         }

         return item.Selected;
      }

      /// <summary>
      /// Returns the first selected row's summary, or null when nothing is selected or the tag is
      /// not a StorageSummaryInfo.
      /// </summary>
      protected StorageSummaryInfo GetSelectedStorageSummaryInfo(ListViewEx list)
      {
         // Both lists are single-select in the designer, so the first selected row is the only
         // one.
         StorageSummaryInfo selectedStorageSummaryInfo = null;

         foreach (ListViewItem lvItem in list.Items)
         {
            if (lvItem.Selected)
            {
               // Any row whose tag is not a StorageSummaryInfo yields null here.
               selectedStorageSummaryInfo = list.GetItemTag(lvItem) as StorageSummaryInfo;
               break;
            }
         }
         return selectedStorageSummaryInfo;
      }

      /// <summary>
      /// Same rules as SelectedItem without the privilege check. Pods with null StorageDrsEnabled
      /// are returned as they are.
      /// </summary>
      public StorageSummaryInfo GetSelectedStorageSumaryInfo()
      {
         // Same main-list reading as SelectedItem.
         StorageSummaryInfo selectedStorageSummaryInfo =
                  GetSelectedStorageSummaryInfo(this.mStoragePodsAndDatastoresList);
         // If datastore is accessible get selected pod or datastore
         // else return null.
         if (selectedStorageSummaryInfo != null &&
             selectedStorageSummaryInfo.Accessible)
         {
            if (selectedStorageSummaryInfo.StorageDrsEnabled != null)
            {
               // First check if pod is generating recommendations.
               // If so and sdrs recommendations checkbox is checked datastores need to be enabled.
               // In any other case we need to return managed entity from datastores list. 
               if (false == selectedStorageSummaryInfo.StorageDrsEnabled.Value ||
                    this.mDisableStorageDrsCheckbox.Checked)
               {
                  // enable selection of datastores.
                  selectedStorageSummaryInfo =
                     GetSelectedStorageSummaryInfo(this.mDatastoresList);
               }
            }
         }
         return selectedStorageSummaryInfo;

      }

      /// <summary>
      /// Returns the entity of the first selected row in the given list, or null.
      /// </summary>
      private Vmomi.ManagedEntity GetSelectedManagedEntity(ListViewEx list)
      {
         Vmomi.ManagedEntity selectedItem = null;

         StorageSummaryInfo selectedStorageSummaryInfo = GetSelectedStorageSummaryInfo(list);
         if (selectedStorageSummaryInfo != null)
         {
            selectedItem = selectedStorageSummaryInfo.Entity;
         }
         return selectedItem;

      }

      /// <summary>
      /// Builds one row from a summary, fills the text columns by ColumnIndex, attaches the summary
      /// as the row tag and greys the row when needed.
      /// </summary>
      protected virtual ListViewItem CreateListViewItem(ListViewEx list, StorageSummaryInfo summary)
      {
         // Names are unescaped before display.
         string name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(summary.Name);
         // Values are cast to float before formatting.
         string capacity = EvteTo.CustomControls.Format.Storage((float)summary.Capacity, 2);
         string freeSpace = EvteTo.CustomControls.Format.Storage((float)summary.FreeSpace, 2);
         // Datastore summary provides parameter uncommitted - "When the datastore object is isn't 
         // accessible, this might not be set."
         // Providing user facing metrics - the used space from summary means:
         // used storage physically in the datastore
         //       +
         //     uncommitted (only if the datastore is accessible)
         //     I.e. the same technique is used by VI Datastore browser
         long provisioned = summary.Capacity - summary.FreeSpace + 
            ((summary.Uncommitted.HasValue) ? summary.Uncommitted.Value : 0);
         // Example: capacity 100 GB, free 40 GB and uncommitted 30 GB give 90 GB provisioned. With
         // uncommitted unset the result is 60 GB.
         string provisionedSpace = EvteTo.CustomControls.Format.Storage((float)(provisioned), 2);
         string thinProv = summary.ThinProvSupported ?
             Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.ThinProvisioningSupported") :
             Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.ThinProvisioningNotSupported");
         // Left empty when StorageDrsEnabled is null, as for a summary that carries no SDRS value.
         string storageDrsEnabled = string.Empty;
         if (summary.StorageDrsEnabled != null)
         {
            storageDrsEnabled = summary.StorageDrsEnabled.Value ? Common.Localization.Resource.GetString("enabled")
                : Common.Localization.Resource.GetString("disabled");
         }

         // GetImageIndex picks image 0 for a datastore and 1 for a pod.
         ListViewItem item = list.AddItem(name, GetImageIndex(summary.Entity));
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.DriveType, GetDriveType(summary.Entity));
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.Capacity, capacity);
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.Provisioned, provisionedSpace);
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.FreeSpace, freeSpace);
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.Type, summary.Type);
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.StorageDrs, storageDrsEnabled);
         list.AddSimpleTextSubItem(item, string.Empty, (int)ColumnIndex.ThinProvSupported, thinProv);
         // The selection and grouping code reads this tag back through GetItemTag.
         list.SetItemTag(item, summary);
         list.Items.Add(item);

         // A row can be marked twice: an inaccessible SDRS pod without apply privilege gets the
         // inaccessible suffix and then the privilege suffix.
         if (!summary.Accessible)
         {
            MarkAsInactive(list, item);
         }

         // A pod with SDRS enabled but without apply privilege is shown as disabled
         if (summary.StorageDrsEnabled != null)
         {
            if (summary.StorageDrsEnabled.Value)
            {
               // This is a lifted nullable comparison, so a null privilege is not marked; only an
               // explicit false greys the row.
               if (false == summary.HasApplyRecommendationsPrivilege)
               {
                  // disable row.
                  MarkAsNoApplyPermission(list, item);
               }
            }
         }
         return item;
      }

      /// <summary>
      /// Backing-type text for datastores; other entities get an empty string.
      /// </summary>
      private string GetDriveType(Vmomi.ManagedEntity entity)
      {
         if (entity is Vmomi.Datastore)
         {
            Vmomi.Datastore ds = (Vmomi.Datastore)entity;

            // The node is looked up in the datastore's own service inventory.
            VmomiSupport.DatastoreNode node = entity.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>(ds);
            // A datastore missing from the inventory gets the unknown-backing text.
            if (node == null)
            {
               // We may have a datastore on an incompatible VC, for lack of
               // other representation put n/a in this case.
                return VpxClient.Common.Localization.Resource.GetString(
                    "DatastoresAndVolumes.DatastoreBacking.Unknown");
            }
            else
            {
               // Text comes from the node's info, not from the summary.
               return Util.GetDatastoreBackingTypeString(node.Info);
            }
         }
         return string.Empty;
      }

      /// <summary>
      /// The indexes follow the order InitImages adds images to the name column. -1 means no image.
      /// </summary>
      private int GetImageIndex(Vmomi.ManagedEntity entity)
      {
         // We add image to the column header to use for the list view items:
         // Index 0 is an image for datastore;
         // Index 1 is an image for StoragePod
         if (entity is Vmomi.Datastore)
         {
            return 0;
         }

         if (entity is Vmomi.StoragePod)
         {
            return 1;
         }
         return -1;
      }

      /// <summary>
      /// Appends the inaccessible suffix, greys and italicises the row, and marks its ItemInfo
      /// disabled. The suffix is also copied into the first subitem's TextObject when there is one.
      /// </summary>
      private void MarkAsInactive(ListViewEx list, ListViewItem lvi)
      {
         // Appends to the existing text, so each call adds one more suffix.
         lvi.Text += VpxClient.Common.Localization.Resource.GetString("HardDisk.DatastoreBrowser.Inaccessible");
        TextObject obj = list.GetObject(lvi.SubItems[0]) as TextObject;

         lvi.ForeColor = SystemColors.GrayText;
         // Uses the shared italic font from the constructor.
         lvi.Font = mItalicFont;

         if (obj != null)
         {
            obj.TextList[0] = lvi.Text;
            obj.Invalidate();
         }

         // The row's Tag holds the list's own ItemInfo, whose Tag in turn holds the summary, as
         // the comparer's reads show.
         ItemInfo itemInfo = lvi.Tag as ItemInfo;
         if (itemInfo != null)
         {
            itemInfo.Style = ItemStyle.Disabled;
         }
      }

      /// <summary>
      /// Same steps as MarkAsInactive with the missing-privilege suffix instead of the inaccessible
      /// one.
      /// </summary>
      private void MarkAsNoApplyPermission(ListViewEx list, ListViewItem lvi)
      {
         lvi.Text += VpxClient.Common.Localization.Resource.GetString("VMConfig.DatastoreAndStoragePodcontrol.NoApplyPrivilegeOnPod");
         TextObject obj = list.GetObject(lvi.SubItems[0]) as TextObject;

         lvi.ForeColor = SystemColors.GrayText;
         lvi.Font = mItalicFont;

         if (obj != null)
         {
            obj.TextList[0] = lvi.Text;
            obj.Invalidate();
         }

         ItemInfo itemInfo = lvi.Tag as ItemInfo;
         if (itemInfo != null)
         {
            itemInfo.Style = ItemStyle.Disabled;
         }
      }

      /// <summary>
      /// Sets the override checkbox; PopulateDatastoresPane and DisableDatastoreSelection call it,
      /// and so can the hosting wizard.
      /// </summary>
      public void EnableAndCheckStoragePodCheckBox(bool enabled, bool isChecked)
      {
         // CheckedChanged runs only when the value actually changes, so passing the current state
         // changes Enabled without refilling or reselecting anything.
         this.mDisableStorageDrsCheckbox.Enabled = enabled;
         // Only sdrs wizard call this method and hides this conrol, it will not have
         // mIsInitialized set so false. So mIsInitialized takes some role as a flag.

         // Just hide this control in cases it has not been initialized yet but calls
         // this method - Call comes in SDRS wizard. Only difference is SelectedStorageSummaryInfo
         // is not null in cases of initialized control.
         if (this.mIsInitialized == true ||
            this.mSelectedStorageInfo == null)
         {
            // The check state is applied only after initialization or when no starting storage was
            // given, so a first run keeps the preselected checkbox state.
            this.mDisableStorageDrsCheckbox.Checked = isChecked;
         }
      }

      /// <summary>
      /// Decides whether the selected pod's datastore pane is locked by SDRS. The pod's inventory
      /// setting applies first, then a VM-level entry if one is found.
      /// </summary>
      private void CheckSdrsEnablementForVm(Vmomi.VirtualMachine vm, Vmomi.StoragePod pod)
      {
         if (pod == null)
         {
            // At the moment Storage Pods are not in inventory so path invalid
            PopulateDatastoresPane(false);
            return;
         }
         VmomiSupport.StoragePodNode podNode = pod.Service.Inventory.GetNode<VmomiSupport.StoragePodNode>(pod);
         if (podNode == null)
         {
            // At the moment Storage Pods are not in inventory so path invalid
            PopulateDatastoresPane(false);
            return;
         }
         // Read from the inventory node, not from the summary's StorageDrsEnabled.
         bool podLevelSdrsEnabled = podNode.DrsEnabled;
         // Without a VM there is no per-VM entry to look for, so only the pod setting counts.
         if (vm != null)
         {
            if (podLevelSdrsEnabled)
            {
               // Asks for the pod's per-VM SDRS entries only.
               QuabeVia.ManagedObject[] objects = new QuabeVia.ManagedObject[] { pod };
               Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = QuabeVia.Utils.PropertyCollectorOps.
                  ToFilterSpecArray(objects,
                  new QuabeVia.PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.
                     PodStorageDrsEntry.StorageDrsConfig.VmConfig });
               // The callback runs later. Execution first falls through to the pod-level
               // PopulateDatastoresPane call below, so a VM-level entry, when found, overrides
               // that result afterwards.
               vm.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray,
                  delegate(QuabeVia.MethodInvocation mi)
                  {
                     // A failed lookup sets the pane as if SDRS were off, after the pod-level call
                     // has already run.
                     if (mi.Error != null)
                     {
                        VpxDebug.Log.Trace(mi.Error);
                        PopulateDatastoresPane(false);
                        return;
                     }
                     Vmomi.Core.PropertyCollector.ObjectContentArray objectContentArray =
                        mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
                     // There might be a situtation when objects with fetched properties were 
                     // already removed from inventory
                     if (objectContentArray == null)
                     {
                        PopulateDatastoresPane(false);
                        return;
                     }

                     // Iterater over objectContentArray.
                     foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in objectContentArray)
                     {
                        foreach (Vmomi.DynamicProperty prop in oc.PropSet)
                        {
                           // Only values of the VM config array type are read; any other property
                           // in the set is ignored.
                           if (prop.Val is Vmomi.StorageDrs.VmConfigInfoArray)
                           {
                              Vmomi.StorageDrs.VmConfigInfoArray cinfos =
                                 (Vmomi.StorageDrs.VmConfigInfoArray)prop.Val;
                              // When no entry names this VM, the pod-level result set earlier
                              // stays.
                              foreach (Vmomi.StorageDrs.VmConfigInfo vmConfigInfo in cinfos)
                              {
                                 // A VM entry whose Enabled is null is treated as enabled.
                                 if (vm == vmConfigInfo.Vm)
                                 {
                                    // Use VM level setting
                                    PopulateDatastoresPane(vmConfigInfo.Enabled == null ?
                                       true : vmConfigInfo.Enabled.Value);
                                    return;
                                 }
                              }
                           }
                        }
                     }
                  }
                  );
            }
         }
         // Otherwise use Pod level settings
         PopulateDatastoresPane(podNode.DrsEnabled);
      }

      /// <summary>
      /// Keeps the datastore pane in step with the checkbox and makes sure SelectedItemChanged
      /// fires for the new choice.
      /// </summary>
      private void mDisableStorageDrsCheckbox_CheckedChanged(object sender, EventArgs e)
      {
         // Runs before the early return, so the pane follows the checkbox even on the first run.
         this.mPnlDatastores.Enabled = this.mDisableStorageDrsCheckbox.Checked;
         // this is not called when control is getting selected item
         // required for F0cp63825 when wrong pod will get preselected at first time wizard is called.
         if (false == this.mIsInitialized && this.mSelectedStorageInfo != null)
         {
            // On the first run with a starting storage, PreselectDatastoreAndCheckBox owns the
            // datastore selection, so the automatic first-row selection is skipped.
            return;
         }
         // Example: checking the box on a pod with three datastores selects the first one, which
         // fires SelectedItemChanged through the datastore list.
         if (this.mPnlDatastores.Enabled)
         {
            // Selecting a row raises mDatastoresList_SelectedIndexChanged, which in turn fires
            // SelectedItemChanged.
            if (this.mDatastoresList.Items != null &&
               this.mDatastoresList.Items.Count > 0)
            {
               // this forces Listview control to call mDatastoresList_SelectedIndexChanged
               this.mDatastoresList.Items[0].Selected = true;
            }
         }
         else
         {
            // Deselecting fires the list event only if a row was selected, so SelectedItemChanged
            // is also fired explicitly below.
            if( this.mDatastoresList.SelectedItems != null &&
                this.mDatastoresList.SelectedItems.Count > 0)
            {
               // this forces Listview control to call mDatastoresList_SelectedIndexChanged
               this.mDatastoresList.SelectedItems[0].Selected = false;
            }
            // force to fire SelectedItemChanged
            this.FireSelectedItemChanged();
         }
      }

      /// <summary>
      /// Runs on every selection change in the main list, including those caused by regrouping and
      /// preselection.
      /// </summary>
      private void mStoragePodAndDatastoresList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Reads the new selection from the main list.
         StorageSummaryInfo summaryInfo = GetSelectedStorageSummaryInfo(this.mStoragePodsAndDatastoresList);
         // A datastore row, an inaccessible row, or no selection clears and locks the pod's
         // datastore pane. Only pods open it.
         if (summaryInfo == null || !summaryInfo.Accessible || summaryInfo.Entity is Vmomi.Datastore)
         {
            DisableDatastoreSelection();
            FireSelectedItemChanged();
            return;
         }

         // Rows of other entity types fall through without changes.
         if (summaryInfo.Entity is Vmomi.StoragePod)
         {
            Vmomi.StoragePod pod = (Vmomi.StoragePod)summaryInfo.Entity;
            // A null StorageDrsEnabled is treated as off.
            bool sdrsEnabled = false;
            if (summaryInfo.StorageDrsEnabled != null)
            {
               sdrsEnabled = summaryInfo.StorageDrsEnabled.Value;
            }

            // Locked first; PopulateDatastoresPane then decides the final state.
            this.mPnlDatastores.Enabled = false;
            // podView doesn't allow SDRS to be enabled so here is no need to enable SDRS
            if (sdrsEnabled && this.mEnableSdrsAllowed)
            {
               // The VM and pod-level lookup decides the pane; pods refused through
               // PodToDisableSdrs are handled inside PopulateDatastoresPane.
               CheckSdrsEnablementForVm(mVm, pod);
            }
            else
            {
               // False opens the pane with the checkbox disabled but checked.
               this.PopulateDatastoresPane(false);
            }
         }
      }

      /// <summary>
      /// Applies an SDRS decision to the pane and checkbox, refills the pod's datastores and
      /// notifies listeners.
      /// </summary>
      private void PopulateDatastoresPane(bool sdrsEnabled)
      {
         // Here Datastore selection panel has been enabled / disabled by SDRS
         // but private variable is not set, thus select actual SDRS state
         StorageSummaryInfo podSummary = this.GetSelectedStorageSummaryInfo(this.mStoragePodsAndDatastoresList);

         // Returns without change when no row is selected in the main list or that row is a
         // datastore.
         if (podSummary == null || !(podSummary.Entity is Vmomi.StoragePod))
         {
            return;
         }
         // Datastore selection is locked only when the pod has SDRS on, SDRS may be enabled in
         // this wizard, and this pod is not the one in PodToDisableSdrs.
         bool sdrsEnabledAndAllowed = sdrsEnabled && this.mEnableSdrsAllowed &&
            this.CanEnableSdrsForPod((Vmomi.StoragePod)podSummary.Entity);
         // Example: SDRS on for a pod equal to PodToDisableSdrs gives false here, so the pane
         // opens and the checkbox is disabled but checked.
         this.mPnlDatastores.Enabled = !sdrsEnabledAndAllowed;
         // With SDRS active, the checkbox is enabled and unchecked, and the datastore pane is
         // locked. Otherwise the checkbox is disabled but checked, so SelectedItem reads from the
         // datastore list.
         this.EnableAndCheckStoragePodCheckBox(sdrsEnabledAndAllowed, !sdrsEnabledAndAllowed);

         // A null HasApplyRecommendationsPrivilege counts as no privilege here, which locks both
         // the pane and the checkbox.
         if (sdrsEnabled)
         {
            // to use SDRS we need to have apply recommendation permissions.
            if (false == podSummary.HasApplyRecommendationsPrivilege.GetValueOrDefault(false))
            {
               // With the privilege null, SelectedItem still returns the pod, because its own
               // check refuses only an explicit false.
               this.mPnlDatastores.Enabled = false;
               this.EnableAndCheckStoragePodCheckBox(false, false);
            }
         }

         // Refills the pod's datastores on every call. Any previous selection in that list is
         // replaced.
         PopulateStoragePodDatastores(podSummary);

         // Right now this control passes either 
         // 1) A selected storage pod and datastore.
         mStoragePodAndDatastoreListSelected = true;
         // 2) or a selected storage pod and selected datastore(s).
         // It is never possible we end up not being able to select pod but have datastore selected.
         FireSelectedItemChanged();
      }

      /// <summary>
      /// Empties and locks the pod's datastore pane when the main-list selection is not a usable
      /// pod.
      /// </summary>
      private void DisableDatastoreSelection()
      {
         // either Datstore or Pod can be selected from the main list.
         // In cases when
         // - Storage pod with SDRS is selected;
         // - Datastore inside of storage pod with disabled SDRS is selected. 
         mStoragePodAndDatastoreListSelected = false;
         // Clears the pod's datastores so a stale datastore can never be read as the selection.
         this.mDatastoresList.RemoveItems(true);
         // With the checkbox also disabled, the user cannot reopen the pane until another pod is
         // selected.
         this.mPnlDatastores.Enabled = false;
         this.EnableAndCheckStoragePodCheckBox(false, false);
      }

      /// <summary>
      /// Records which pod, if any, the user overrode when a datastore is picked and reports the
      /// change.
      /// </summary>
      private void mDatastoresList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Null when the list was just emptied or a row was deselected; the event is still fired
         // below.
         StorageSummaryInfo storageSummaryInfo = this.GetSelectedStorageSummaryInfo(this.mDatastoresList);
         if (storageSummaryInfo != null)
         {
            // Rows here are pod children, so a datastore is expected; other entities are left
            // untouched.
            Vmomi.Datastore ds = storageSummaryInfo.Entity as Vmomi.Datastore;
            if (ds != null)
            {
               // Checked means the user chose a datastore inside the pod instead of letting SDRS
               // place the VM.
               if (this.mDisableStorageDrsCheckbox.Checked)
               {
                  // Let's rescue the parent pod.
                  StorageSummaryInfo podSummary = this.GetSelectedStorageSummaryInfo(this.mStoragePodsAndDatastoresList);
                  if (podSummary != null)
                  {
                     if (podSummary.StorageDrsEnabled != null)
                     {
                        if (podSummary.StorageDrsEnabled.Value)
                        {
                           // Parent records the SDRS pod being overridden, but only when the
                           // checkbox is checked and the pod has SDRS enabled. Every other case
                           // clears it.
                           storageSummaryInfo.Parent = podSummary.Entity as Vmomi.StoragePod;
                        }
                     }
                  }
                  else
                  {
                     // this must be removed for somereason. Hope this will never happen.
                     storageSummaryInfo.Parent = null;
                  }
               }
               else
               {
                  // If SDRS manual enablement is not checked we should
                  // enable SDRS automatic enablement witrh overriden parment.
                  // userSelectedPod should be null
                  storageSummaryInfo.Parent = null;
               }
            }
            // Set after any pick from the pod's datastore list, marking that the result did not
            // come from the main list alone.
            mStoragePodAndDatastoreListSelected = false;
         }
         // here we can add user aborted datastore under pod so the parameters doesn't make
         // sense.
         this.FireSelectedItemChanged();
      }
      /// <summary>
      /// Keeps both lists showing the loading state together while the main list is refreshed.
      /// </summary>
      private void mStoragePodsAndDatastoresList_LoadingChanged(bool loading)
      {
         // Mirrors the main list's loading indicator onto the pod's datastore list.
         this.mDatastoresList.Loading = loading;
      }

      /// <summary>
      /// Releases designer components, then lets the base class dispose the control.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (null != components))
         {
            components.Dispose();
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
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastoreAndStoragePodControl));
          this.mStoragePodsAndDatastoresList = new EvteTo.CustomControls.ListViewEx();
          this.columnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExDriveType = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExCapacity = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExProvisioned = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExFreeSpace = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExType = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExSdrs = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExThinProv = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExAccess = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExHardwareAcceleration = new EvteTo.CustomControls.ColumnHeaderEx();
          this.staticSelectDatastoreLabel = new System.Windows.Forms.Label();
          this.mDatastoresList = new EvteTo.CustomControls.ListViewEx();
          this.columnHeaderExName2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExDriveType2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExCapacity2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExProvisioned2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExFreeSpace2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExType2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExSdrs2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExThinProv2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExAccess2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.columnHeaderExHardwareAcceleration2 = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mDisableStorageDrsCheckbox = new System.Windows.Forms.CheckBox();
          this.mDisbaleSdrsPanel = new System.Windows.Forms.Panel();
          this.mLabelStorageProfile = new System.Windows.Forms.Label();
          this.mComboBoxStorageProfile = new System.Windows.Forms.ComboBox();
          this.mPnlTableLayout = new System.Windows.Forms.TableLayoutPanel();
          this.mPnlDatastores = new System.Windows.Forms.TableLayoutPanel();
          this.mPnlStoragePolicy = new System.Windows.Forms.TableLayoutPanel();
          this.mStorageProfilePictureBox = new System.Windows.Forms.PictureBox();
          this.mDisbaleSdrsPanel.SuspendLayout();
          this.mPnlTableLayout.SuspendLayout();
          this.mPnlDatastores.SuspendLayout();
          this.mPnlStoragePolicy.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.mStorageProfilePictureBox)).BeginInit();
          this.SuspendLayout();
          // 
          // mStoragePodsAndDatastoresList
          // 
          this.mStoragePodsAndDatastoresList.AllowColumnReorder = true;
          this.mStoragePodsAndDatastoresList.AlwaysFireBeforeAfterSelectEvent = false;
          this.mStoragePodsAndDatastoresList.AntiAliasedText = false;
          this.mStoragePodsAndDatastoresList.ApplyMultiSelectionChanges = false;
          this.mStoragePodsAndDatastoresList.AutoResizeVertical = false;
          this.mStoragePodsAndDatastoresList.AutoSizeColumn = false;
          this.mStoragePodsAndDatastoresList.AutoSizeLastCol = false;
          this.mStoragePodsAndDatastoresList.BackColor = System.Drawing.Color.White;
          this.mStoragePodsAndDatastoresList.CacheFilteredItems = false;
          this.mStoragePodsAndDatastoresList.CanSelectColumn = true;
          this.mStoragePodsAndDatastoresList.CanSelectSubItem = true;
          this.mStoragePodsAndDatastoresList.CanShowHeaderContextMenu = true;
          this.mStoragePodsAndDatastoresList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mStoragePodsAndDatastoresList.CenterDraw = true;
          this.mStoragePodsAndDatastoresList.ChangeSelectionOnRightClick = true;
          this.mStoragePodsAndDatastoresList.CollapseExpandColumn = null;
          this.mStoragePodsAndDatastoresList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderExName,
            this.columnHeaderExDriveType,
            this.columnHeaderExCapacity,
            this.columnHeaderExProvisioned,
            this.columnHeaderExFreeSpace,
            this.columnHeaderExType,
            this.columnHeaderExSdrs,
            this.columnHeaderExThinProv,
            this.columnHeaderExAccess,
            this.columnHeaderExHardwareAcceleration});
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExName);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExDriveType);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExCapacity);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExProvisioned);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExFreeSpace);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExType);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExSdrs);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExThinProv);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExAccess);
          this.mStoragePodsAndDatastoresList.ColumnsEx.Add(this.columnHeaderExHardwareAcceleration);
          this.mStoragePodsAndDatastoresList.ComboBoxAutoSuggest = false;
          this.mStoragePodsAndDatastoresList.DefaultFilterColumns = null;
          this.mStoragePodsAndDatastoresList.DefaultImageColumn = 0;
          this.mStoragePodsAndDatastoresList.DefaultImageColumnIndex = -1;
          this.mStoragePodsAndDatastoresList.DefaultInlineEditColumnIndex = -1;
          this.mStoragePodsAndDatastoresList.DefaultShowFiltering = false;
          this.mStoragePodsAndDatastoresList.DesignProp = true;
          this.mStoragePodsAndDatastoresList.DisplayMessage = "";
          resources.ApplyResources(this.mStoragePodsAndDatastoresList, "mStoragePodsAndDatastoresList");
          this.mStoragePodsAndDatastoresList.DoubleBuffer = true;
          this.mStoragePodsAndDatastoresList.DrawGrid = false;
          this.mStoragePodsAndDatastoresList.EnableClipboardCopying = true;
          this.mStoragePodsAndDatastoresList.EnableContextMenu = true;
          this.mStoragePodsAndDatastoresList.EnableDelete = false;
          this.mStoragePodsAndDatastoresList.EnableDrag = true;
          this.mStoragePodsAndDatastoresList.EnableRename = true;
          this.mStoragePodsAndDatastoresList.EnableSetRedraw = true;
          this.mStoragePodsAndDatastoresList.EnableShowInView = false;
          this.mStoragePodsAndDatastoresList.EnableShowInViewColor = false;
          this.mStoragePodsAndDatastoresList.EnableSubitemSelection = false;
          this.mStoragePodsAndDatastoresList.EndDrag = false;
          this.mStoragePodsAndDatastoresList.EndTrack = true;
          this.mStoragePodsAndDatastoresList.EscapeEdit = false;
          this.mStoragePodsAndDatastoresList.FullRowSelect = true;
          this.mStoragePodsAndDatastoresList.HasEmbeddedControls = false;
          this.mStoragePodsAndDatastoresList.HasFilterControl = false;
          this.mStoragePodsAndDatastoresList.HeaderColumnsWidthProp = "";
          this.mStoragePodsAndDatastoresList.HeaderControlHeight = 17;
          this.mStoragePodsAndDatastoresList.HeaderControlIntegral = 1;
          this.mStoragePodsAndDatastoresList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.mStoragePodsAndDatastoresList.InitialExpandState = true;
          this.mStoragePodsAndDatastoresList.InsertItems = false;
          this.mStoragePodsAndDatastoresList.IntegralHeight = false;
          this.mStoragePodsAndDatastoresList.ItemHeight = 17;
          this.mStoragePodsAndDatastoresList.Loading = true;
          this.mStoragePodsAndDatastoresList.MatrixView = false;
          this.mStoragePodsAndDatastoresList.MaxLengthInlineEditing = 80;
          this.mStoragePodsAndDatastoresList.MultiSelect = false;
          this.mStoragePodsAndDatastoresList.Name = "mStoragePodsAndDatastoresList";
          this.mStoragePodsAndDatastoresList.PropagateCheckboxStates = true;
          this.mStoragePodsAndDatastoresList.RemoveSelectionOnClick = false;
          this.mStoragePodsAndDatastoresList.RemovingItems = false;
          this.mStoragePodsAndDatastoresList.SavePropWhenDestroyed = false;
          this.mStoragePodsAndDatastoresList.SavePropWhenModified = true;
          this.mStoragePodsAndDatastoresList.ShowLines = false;
          this.mStoragePodsAndDatastoresList.SortedColumnProp = "";
          this.mStoragePodsAndDatastoresList.SubitemSelectionIndex = -1;
          this.mStoragePodsAndDatastoresList.TopLevelContextMenu = true;
          this.mStoragePodsAndDatastoresList.UseCompatibleStateImageBehavior = false;
          this.mStoragePodsAndDatastoresList.UseDefaultLinkColor = true;
          this.mStoragePodsAndDatastoresList.UseHeaderFont = true;
          this.mStoragePodsAndDatastoresList.UseInitialExpandState = true;
          this.mStoragePodsAndDatastoresList.View = System.Windows.Forms.View.Details;
          this.mStoragePodsAndDatastoresList.SelectedIndexChanged += new System.EventHandler(this.mStoragePodAndDatastoresList_SelectedIndexChanged);
          this.mStoragePodsAndDatastoresList.LoadingChanged += new EvteTo.CustomControls.ListViewLoadingChanged(this.mStoragePodsAndDatastoresList_LoadingChanged);
          // 
          // columnHeaderExName
          // 
          this.columnHeaderExName.AllowDuplicateText = true;
          this.columnHeaderExName.AntiAliasedText = false;
          this.columnHeaderExName.CanCollapseExpand = false;
          this.columnHeaderExName.CanDisposeFont = true;
          this.columnHeaderExName.CanDrag = true;
          this.columnHeaderExName.CanEdit = false;
          this.columnHeaderExName.CanEditMultiSelect = false;
          this.columnHeaderExName.CanResize = true;
          this.columnHeaderExName.CanShowHide = true;
          this.columnHeaderExName.CanSort = true;
          this.columnHeaderExName.CheckBoxImage = null;
          this.columnHeaderExName.CheckBoxImageCount = 5;
          this.columnHeaderExName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName.CollapseExpandImage = null;
          this.columnHeaderExName.CollapseExpandImageCount = 2;
          this.columnHeaderExName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExName.ColumnImage = null;
          this.columnHeaderExName.ColumnImageCount = 1;
          this.columnHeaderExName.ColumnImageCountEx = 1;
          this.columnHeaderExName.ColumnImageEx = null;
          this.columnHeaderExName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExName.Custom = false;
          this.columnHeaderExName.Disabled = false;
          this.columnHeaderExName.HasCheckBox = false;
          this.columnHeaderExName.HasMultiLineText = false;
          this.columnHeaderExName.HasRadioButton = false;
          this.columnHeaderExName.HdrColumnImageCount = 1;
          this.columnHeaderExName.HdrImageIndex = 0;
          this.columnHeaderExName.HeaderImage = null;
          this.columnHeaderExName.Hidden = false;
          this.columnHeaderExName.ImageOffset = 4;
          this.columnHeaderExName.IntegralHeight = false;
          this.columnHeaderExName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExName.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExName.LinkLabel = false;
          this.columnHeaderExName.RadioButtonImage = null;
          this.columnHeaderExName.RadioButtonImageCount = 6;
          this.columnHeaderExName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName.Selected = false;
          this.columnHeaderExName.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExName.TagEx = null;
          resources.ApplyResources(this.columnHeaderExName, "columnHeaderExName");
          this.columnHeaderExName.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExName.TextEx = "";
          this.columnHeaderExName.TextWrap = false;
          this.columnHeaderExName.ToolTip = null;
          this.columnHeaderExName.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName.ValidateValue = false;
          this.columnHeaderExName.WidthEx = 120;
          // 
          // columnHeaderExDriveType
          // 
          this.columnHeaderExDriveType.AllowDuplicateText = true;
          this.columnHeaderExDriveType.AntiAliasedText = false;
          this.columnHeaderExDriveType.CanCollapseExpand = false;
          this.columnHeaderExDriveType.CanDisposeFont = true;
          this.columnHeaderExDriveType.CanDrag = true;
          this.columnHeaderExDriveType.CanEdit = false;
          this.columnHeaderExDriveType.CanEditMultiSelect = false;
          this.columnHeaderExDriveType.CanResize = true;
          this.columnHeaderExDriveType.CanShowHide = true;
          this.columnHeaderExDriveType.CanSort = true;
          this.columnHeaderExDriveType.CheckBoxImage = null;
          this.columnHeaderExDriveType.CheckBoxImageCount = 5;
          this.columnHeaderExDriveType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExDriveType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType.CollapseExpandImage = null;
          this.columnHeaderExDriveType.CollapseExpandImageCount = 2;
          this.columnHeaderExDriveType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExDriveType.ColumnImage = null;
          this.columnHeaderExDriveType.ColumnImageCount = 1;
          this.columnHeaderExDriveType.ColumnImageCountEx = 1;
          this.columnHeaderExDriveType.ColumnImageEx = null;
          this.columnHeaderExDriveType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExDriveType.Custom = false;
          this.columnHeaderExDriveType.Disabled = false;
          this.columnHeaderExDriveType.HasCheckBox = false;
          this.columnHeaderExDriveType.HasMultiLineText = false;
          this.columnHeaderExDriveType.HasRadioButton = false;
          this.columnHeaderExDriveType.HdrColumnImageCount = 1;
          this.columnHeaderExDriveType.HdrImageIndex = 0;
          this.columnHeaderExDriveType.HeaderImage = null;
          this.columnHeaderExDriveType.Hidden = false;
          this.columnHeaderExDriveType.ImageOffset = 4;
          this.columnHeaderExDriveType.IntegralHeight = false;
          this.columnHeaderExDriveType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExDriveType.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExDriveType.LinkLabel = false;
          this.columnHeaderExDriveType.RadioButtonImage = null;
          this.columnHeaderExDriveType.RadioButtonImageCount = 6;
          this.columnHeaderExDriveType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType.Selected = false;
          this.columnHeaderExDriveType.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExDriveType.TagEx = null;
          resources.ApplyResources(this.columnHeaderExDriveType, "columnHeaderExDriveType");
          this.columnHeaderExDriveType.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExDriveType.TextEx = "";
          this.columnHeaderExDriveType.TextWrap = false;
          this.columnHeaderExDriveType.ToolTip = null;
          this.columnHeaderExDriveType.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType.ValidateValue = false;
          this.columnHeaderExDriveType.WidthEx = 70;
          // 
          // columnHeaderExCapacity
          // 
          this.columnHeaderExCapacity.AllowDuplicateText = true;
          this.columnHeaderExCapacity.AntiAliasedText = false;
          this.columnHeaderExCapacity.CanCollapseExpand = false;
          this.columnHeaderExCapacity.CanDisposeFont = true;
          this.columnHeaderExCapacity.CanDrag = true;
          this.columnHeaderExCapacity.CanEdit = false;
          this.columnHeaderExCapacity.CanEditMultiSelect = false;
          this.columnHeaderExCapacity.CanResize = true;
          this.columnHeaderExCapacity.CanShowHide = true;
          this.columnHeaderExCapacity.CanSort = true;
          this.columnHeaderExCapacity.CheckBoxImage = null;
          this.columnHeaderExCapacity.CheckBoxImageCount = 5;
          this.columnHeaderExCapacity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExCapacity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity.CollapseExpandImage = null;
          this.columnHeaderExCapacity.CollapseExpandImageCount = 2;
          this.columnHeaderExCapacity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExCapacity.ColumnImage = null;
          this.columnHeaderExCapacity.ColumnImageCount = 1;
          this.columnHeaderExCapacity.ColumnImageCountEx = 1;
          this.columnHeaderExCapacity.ColumnImageEx = null;
          this.columnHeaderExCapacity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExCapacity.Custom = false;
          this.columnHeaderExCapacity.Disabled = false;
          this.columnHeaderExCapacity.HasCheckBox = false;
          this.columnHeaderExCapacity.HasMultiLineText = false;
          this.columnHeaderExCapacity.HasRadioButton = false;
          this.columnHeaderExCapacity.HdrColumnImageCount = 1;
          this.columnHeaderExCapacity.HdrImageIndex = 0;
          this.columnHeaderExCapacity.HeaderImage = null;
          this.columnHeaderExCapacity.Hidden = false;
          this.columnHeaderExCapacity.ImageOffset = 4;
          this.columnHeaderExCapacity.IntegralHeight = false;
          this.columnHeaderExCapacity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExCapacity.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExCapacity.LinkLabel = false;
          this.columnHeaderExCapacity.RadioButtonImage = null;
          this.columnHeaderExCapacity.RadioButtonImageCount = 6;
          this.columnHeaderExCapacity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity.Selected = false;
          this.columnHeaderExCapacity.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExCapacity.TagEx = null;
          resources.ApplyResources(this.columnHeaderExCapacity, "columnHeaderExCapacity");
          this.columnHeaderExCapacity.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExCapacity.TextEx = "";
          this.columnHeaderExCapacity.TextWrap = false;
          this.columnHeaderExCapacity.ToolTip = null;
          this.columnHeaderExCapacity.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity.ValidateValue = false;
          this.columnHeaderExCapacity.WidthEx = 65;
          // 
          // columnHeaderExProvisioned
          // 
          this.columnHeaderExProvisioned.AllowDuplicateText = true;
          this.columnHeaderExProvisioned.AntiAliasedText = false;
          this.columnHeaderExProvisioned.CanCollapseExpand = false;
          this.columnHeaderExProvisioned.CanDisposeFont = true;
          this.columnHeaderExProvisioned.CanDrag = true;
          this.columnHeaderExProvisioned.CanEdit = false;
          this.columnHeaderExProvisioned.CanEditMultiSelect = false;
          this.columnHeaderExProvisioned.CanResize = true;
          this.columnHeaderExProvisioned.CanShowHide = true;
          this.columnHeaderExProvisioned.CanSort = true;
          this.columnHeaderExProvisioned.CheckBoxImage = null;
          this.columnHeaderExProvisioned.CheckBoxImageCount = 5;
          this.columnHeaderExProvisioned.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExProvisioned.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned.CollapseExpandImage = null;
          this.columnHeaderExProvisioned.CollapseExpandImageCount = 2;
          this.columnHeaderExProvisioned.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExProvisioned.ColumnImage = null;
          this.columnHeaderExProvisioned.ColumnImageCount = 1;
          this.columnHeaderExProvisioned.ColumnImageCountEx = 1;
          this.columnHeaderExProvisioned.ColumnImageEx = null;
          this.columnHeaderExProvisioned.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExProvisioned.Custom = false;
          this.columnHeaderExProvisioned.Disabled = false;
          this.columnHeaderExProvisioned.HasCheckBox = false;
          this.columnHeaderExProvisioned.HasMultiLineText = false;
          this.columnHeaderExProvisioned.HasRadioButton = false;
          this.columnHeaderExProvisioned.HdrColumnImageCount = 1;
          this.columnHeaderExProvisioned.HdrImageIndex = 0;
          this.columnHeaderExProvisioned.HeaderImage = null;
          this.columnHeaderExProvisioned.Hidden = false;
          this.columnHeaderExProvisioned.ImageOffset = 4;
          this.columnHeaderExProvisioned.IntegralHeight = false;
          this.columnHeaderExProvisioned.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExProvisioned.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExProvisioned.LinkLabel = false;
          this.columnHeaderExProvisioned.RadioButtonImage = null;
          this.columnHeaderExProvisioned.RadioButtonImageCount = 6;
          this.columnHeaderExProvisioned.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned.Selected = false;
          this.columnHeaderExProvisioned.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExProvisioned.TagEx = null;
          resources.ApplyResources(this.columnHeaderExProvisioned, "columnHeaderExProvisioned");
          this.columnHeaderExProvisioned.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExProvisioned.TextEx = "";
          this.columnHeaderExProvisioned.TextWrap = false;
          this.columnHeaderExProvisioned.ToolTip = null;
          this.columnHeaderExProvisioned.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned.ValidateValue = false;
          this.columnHeaderExProvisioned.WidthEx = 70;
          // 
          // columnHeaderExFreeSpace
          // 
          this.columnHeaderExFreeSpace.AllowDuplicateText = true;
          this.columnHeaderExFreeSpace.AntiAliasedText = false;
          this.columnHeaderExFreeSpace.CanCollapseExpand = false;
          this.columnHeaderExFreeSpace.CanDisposeFont = true;
          this.columnHeaderExFreeSpace.CanDrag = true;
          this.columnHeaderExFreeSpace.CanEdit = false;
          this.columnHeaderExFreeSpace.CanEditMultiSelect = false;
          this.columnHeaderExFreeSpace.CanResize = true;
          this.columnHeaderExFreeSpace.CanShowHide = true;
          this.columnHeaderExFreeSpace.CanSort = true;
          this.columnHeaderExFreeSpace.CheckBoxImage = null;
          this.columnHeaderExFreeSpace.CheckBoxImageCount = 5;
          this.columnHeaderExFreeSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExFreeSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace.CollapseExpandImage = null;
          this.columnHeaderExFreeSpace.CollapseExpandImageCount = 2;
          this.columnHeaderExFreeSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExFreeSpace.ColumnImage = null;
          this.columnHeaderExFreeSpace.ColumnImageCount = 1;
          this.columnHeaderExFreeSpace.ColumnImageCountEx = 1;
          this.columnHeaderExFreeSpace.ColumnImageEx = null;
          this.columnHeaderExFreeSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExFreeSpace.Custom = false;
          this.columnHeaderExFreeSpace.Disabled = false;
          this.columnHeaderExFreeSpace.HasCheckBox = false;
          this.columnHeaderExFreeSpace.HasMultiLineText = false;
          this.columnHeaderExFreeSpace.HasRadioButton = false;
          this.columnHeaderExFreeSpace.HdrColumnImageCount = 1;
          this.columnHeaderExFreeSpace.HdrImageIndex = 0;
          this.columnHeaderExFreeSpace.HeaderImage = null;
          this.columnHeaderExFreeSpace.Hidden = false;
          this.columnHeaderExFreeSpace.ImageOffset = 4;
          this.columnHeaderExFreeSpace.IntegralHeight = false;
          this.columnHeaderExFreeSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExFreeSpace.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExFreeSpace.LinkLabel = false;
          this.columnHeaderExFreeSpace.RadioButtonImage = null;
          this.columnHeaderExFreeSpace.RadioButtonImageCount = 6;
          this.columnHeaderExFreeSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace.Selected = false;
          this.columnHeaderExFreeSpace.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExFreeSpace.TagEx = null;
          resources.ApplyResources(this.columnHeaderExFreeSpace, "columnHeaderExFreeSpace");
          this.columnHeaderExFreeSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExFreeSpace.TextEx = "";
          this.columnHeaderExFreeSpace.TextWrap = false;
          this.columnHeaderExFreeSpace.ToolTip = null;
          this.columnHeaderExFreeSpace.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace.ValidateValue = false;
          this.columnHeaderExFreeSpace.WidthEx = 65;
          // 
          // columnHeaderExType
          // 
          this.columnHeaderExType.AllowDuplicateText = true;
          this.columnHeaderExType.AntiAliasedText = false;
          this.columnHeaderExType.CanCollapseExpand = false;
          this.columnHeaderExType.CanDisposeFont = true;
          this.columnHeaderExType.CanDrag = true;
          this.columnHeaderExType.CanEdit = false;
          this.columnHeaderExType.CanEditMultiSelect = false;
          this.columnHeaderExType.CanResize = true;
          this.columnHeaderExType.CanShowHide = true;
          this.columnHeaderExType.CanSort = true;
          this.columnHeaderExType.CheckBoxImage = null;
          this.columnHeaderExType.CheckBoxImageCount = 5;
          this.columnHeaderExType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType.CollapseExpandImage = null;
          this.columnHeaderExType.CollapseExpandImageCount = 2;
          this.columnHeaderExType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExType.ColumnImage = null;
          this.columnHeaderExType.ColumnImageCount = 1;
          this.columnHeaderExType.ColumnImageCountEx = 1;
          this.columnHeaderExType.ColumnImageEx = null;
          this.columnHeaderExType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExType.Custom = false;
          this.columnHeaderExType.Disabled = false;
          this.columnHeaderExType.HasCheckBox = false;
          this.columnHeaderExType.HasMultiLineText = false;
          this.columnHeaderExType.HasRadioButton = false;
          this.columnHeaderExType.HdrColumnImageCount = 1;
          this.columnHeaderExType.HdrImageIndex = 0;
          this.columnHeaderExType.HeaderImage = null;
          this.columnHeaderExType.Hidden = false;
          this.columnHeaderExType.ImageOffset = 4;
          this.columnHeaderExType.IntegralHeight = false;
          this.columnHeaderExType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExType.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExType.LinkLabel = false;
          this.columnHeaderExType.RadioButtonImage = null;
          this.columnHeaderExType.RadioButtonImageCount = 6;
          this.columnHeaderExType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType.Selected = false;
          this.columnHeaderExType.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExType.TagEx = null;
          resources.ApplyResources(this.columnHeaderExType, "columnHeaderExType");
          this.columnHeaderExType.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExType.TextEx = "";
          this.columnHeaderExType.TextWrap = false;
          this.columnHeaderExType.ToolTip = null;
          this.columnHeaderExType.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType.ValidateValue = false;
          this.columnHeaderExType.WidthEx = 65;
          // 
          // columnHeaderExSdrs
          // 
          this.columnHeaderExSdrs.AllowDuplicateText = true;
          this.columnHeaderExSdrs.AntiAliasedText = false;
          this.columnHeaderExSdrs.CanCollapseExpand = false;
          this.columnHeaderExSdrs.CanDisposeFont = true;
          this.columnHeaderExSdrs.CanDrag = true;
          this.columnHeaderExSdrs.CanEdit = false;
          this.columnHeaderExSdrs.CanEditMultiSelect = false;
          this.columnHeaderExSdrs.CanResize = true;
          this.columnHeaderExSdrs.CanShowHide = true;
          this.columnHeaderExSdrs.CanSort = true;
          this.columnHeaderExSdrs.CheckBoxImage = null;
          this.columnHeaderExSdrs.CheckBoxImageCount = 5;
          this.columnHeaderExSdrs.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExSdrs.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs.CollapseExpandImage = null;
          this.columnHeaderExSdrs.CollapseExpandImageCount = 2;
          this.columnHeaderExSdrs.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExSdrs.ColumnImage = null;
          this.columnHeaderExSdrs.ColumnImageCount = 1;
          this.columnHeaderExSdrs.ColumnImageCountEx = 1;
          this.columnHeaderExSdrs.ColumnImageEx = null;
          this.columnHeaderExSdrs.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExSdrs.Custom = false;
          this.columnHeaderExSdrs.Disabled = false;
          this.columnHeaderExSdrs.HasCheckBox = false;
          this.columnHeaderExSdrs.HasMultiLineText = false;
          this.columnHeaderExSdrs.HasRadioButton = false;
          this.columnHeaderExSdrs.HdrColumnImageCount = 1;
          this.columnHeaderExSdrs.HdrImageIndex = 0;
          this.columnHeaderExSdrs.HeaderImage = null;
          this.columnHeaderExSdrs.Hidden = false;
          this.columnHeaderExSdrs.ImageOffset = 4;
          this.columnHeaderExSdrs.IntegralHeight = false;
          this.columnHeaderExSdrs.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExSdrs.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExSdrs.LinkLabel = false;
          this.columnHeaderExSdrs.RadioButtonImage = null;
          this.columnHeaderExSdrs.RadioButtonImageCount = 6;
          this.columnHeaderExSdrs.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs.Selected = false;
          this.columnHeaderExSdrs.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExSdrs.TagEx = null;
          resources.ApplyResources(this.columnHeaderExSdrs, "columnHeaderExSdrs");
          this.columnHeaderExSdrs.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExSdrs.TextEx = "";
          this.columnHeaderExSdrs.TextWrap = false;
          this.columnHeaderExSdrs.ToolTip = null;
          this.columnHeaderExSdrs.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs.ValidateValue = false;
          this.columnHeaderExSdrs.WidthEx = 85;
          // 
          // columnHeaderExThinProv
          // 
          this.columnHeaderExThinProv.AllowDuplicateText = true;
          this.columnHeaderExThinProv.AntiAliasedText = false;
          this.columnHeaderExThinProv.CanCollapseExpand = false;
          this.columnHeaderExThinProv.CanDisposeFont = true;
          this.columnHeaderExThinProv.CanDrag = true;
          this.columnHeaderExThinProv.CanEdit = false;
          this.columnHeaderExThinProv.CanEditMultiSelect = false;
          this.columnHeaderExThinProv.CanResize = true;
          this.columnHeaderExThinProv.CanShowHide = true;
          this.columnHeaderExThinProv.CanSort = true;
          this.columnHeaderExThinProv.CheckBoxImage = null;
          this.columnHeaderExThinProv.CheckBoxImageCount = 5;
          this.columnHeaderExThinProv.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExThinProv.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv.CollapseExpandImage = null;
          this.columnHeaderExThinProv.CollapseExpandImageCount = 2;
          this.columnHeaderExThinProv.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExThinProv.ColumnImage = null;
          this.columnHeaderExThinProv.ColumnImageCount = 1;
          this.columnHeaderExThinProv.ColumnImageCountEx = 1;
          this.columnHeaderExThinProv.ColumnImageEx = null;
          this.columnHeaderExThinProv.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExThinProv.Custom = false;
          this.columnHeaderExThinProv.Disabled = false;
          this.columnHeaderExThinProv.HasCheckBox = false;
          this.columnHeaderExThinProv.HasMultiLineText = false;
          this.columnHeaderExThinProv.HasRadioButton = false;
          this.columnHeaderExThinProv.HdrColumnImageCount = 1;
          this.columnHeaderExThinProv.HdrImageIndex = 0;
          this.columnHeaderExThinProv.HeaderImage = null;
          this.columnHeaderExThinProv.Hidden = false;
          this.columnHeaderExThinProv.ImageOffset = 4;
          this.columnHeaderExThinProv.IntegralHeight = false;
          this.columnHeaderExThinProv.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExThinProv.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExThinProv.LinkLabel = false;
          this.columnHeaderExThinProv.RadioButtonImage = null;
          this.columnHeaderExThinProv.RadioButtonImageCount = 6;
          this.columnHeaderExThinProv.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv.Selected = false;
          this.columnHeaderExThinProv.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExThinProv.TagEx = null;
          resources.ApplyResources(this.columnHeaderExThinProv, "columnHeaderExThinProv");
          this.columnHeaderExThinProv.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExThinProv.TextEx = "";
          this.columnHeaderExThinProv.TextWrap = false;
          this.columnHeaderExThinProv.ToolTip = null;
          this.columnHeaderExThinProv.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv.ValidateValue = false;
          this.columnHeaderExThinProv.WidthEx = 100;
          // 
          // columnHeaderExAccess
          // 
          this.columnHeaderExAccess.AllowDuplicateText = true;
          this.columnHeaderExAccess.AntiAliasedText = false;
          this.columnHeaderExAccess.CanCollapseExpand = false;
          this.columnHeaderExAccess.CanDisposeFont = true;
          this.columnHeaderExAccess.CanDrag = true;
          this.columnHeaderExAccess.CanEdit = false;
          this.columnHeaderExAccess.CanEditMultiSelect = false;
          this.columnHeaderExAccess.CanResize = true;
          this.columnHeaderExAccess.CanShowHide = true;
          this.columnHeaderExAccess.CanSort = true;
          this.columnHeaderExAccess.CheckBoxImage = null;
          this.columnHeaderExAccess.CheckBoxImageCount = 5;
          this.columnHeaderExAccess.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExAccess.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess.CollapseExpandImage = null;
          this.columnHeaderExAccess.CollapseExpandImageCount = 2;
          this.columnHeaderExAccess.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExAccess.ColumnImage = null;
          this.columnHeaderExAccess.ColumnImageCount = 1;
          this.columnHeaderExAccess.ColumnImageCountEx = 1;
          this.columnHeaderExAccess.ColumnImageEx = null;
          this.columnHeaderExAccess.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExAccess.Custom = false;
          this.columnHeaderExAccess.Disabled = false;
          this.columnHeaderExAccess.HasCheckBox = false;
          this.columnHeaderExAccess.HasMultiLineText = false;
          this.columnHeaderExAccess.HasRadioButton = false;
          this.columnHeaderExAccess.HdrColumnImageCount = 1;
          this.columnHeaderExAccess.HdrImageIndex = 0;
          this.columnHeaderExAccess.HeaderImage = null;
          this.columnHeaderExAccess.Hidden = false;
          this.columnHeaderExAccess.ImageOffset = 4;
          this.columnHeaderExAccess.IntegralHeight = false;
          this.columnHeaderExAccess.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExAccess.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExAccess.LinkLabel = false;
          this.columnHeaderExAccess.RadioButtonImage = null;
          this.columnHeaderExAccess.RadioButtonImageCount = 6;
          this.columnHeaderExAccess.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess.Selected = false;
          this.columnHeaderExAccess.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExAccess.TagEx = null;
          resources.ApplyResources(this.columnHeaderExAccess, "columnHeaderExAccess");
          this.columnHeaderExAccess.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExAccess.TextEx = "";
          this.columnHeaderExAccess.TextWrap = false;
          this.columnHeaderExAccess.ToolTip = null;
          this.columnHeaderExAccess.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess.ValidateValue = false;
          this.columnHeaderExAccess.WidthEx = 80;
          // 
          // columnHeaderExHardwareAcceleration
          // 
          this.columnHeaderExHardwareAcceleration.AllowDuplicateText = true;
          this.columnHeaderExHardwareAcceleration.AntiAliasedText = false;
          this.columnHeaderExHardwareAcceleration.CanCollapseExpand = false;
          this.columnHeaderExHardwareAcceleration.CanDisposeFont = true;
          this.columnHeaderExHardwareAcceleration.CanDrag = true;
          this.columnHeaderExHardwareAcceleration.CanEdit = false;
          this.columnHeaderExHardwareAcceleration.CanEditMultiSelect = false;
          this.columnHeaderExHardwareAcceleration.CanResize = true;
          this.columnHeaderExHardwareAcceleration.CanShowHide = true;
          this.columnHeaderExHardwareAcceleration.CanSort = true;
          this.columnHeaderExHardwareAcceleration.CheckBoxImage = null;
          this.columnHeaderExHardwareAcceleration.CheckBoxImageCount = 5;
          this.columnHeaderExHardwareAcceleration.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExHardwareAcceleration.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration.CollapseExpandImage = null;
          this.columnHeaderExHardwareAcceleration.CollapseExpandImageCount = 2;
          this.columnHeaderExHardwareAcceleration.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExHardwareAcceleration.ColumnImage = null;
          this.columnHeaderExHardwareAcceleration.ColumnImageCount = 1;
          this.columnHeaderExHardwareAcceleration.ColumnImageCountEx = 1;
          this.columnHeaderExHardwareAcceleration.ColumnImageEx = null;
          this.columnHeaderExHardwareAcceleration.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExHardwareAcceleration.Custom = false;
          this.columnHeaderExHardwareAcceleration.Disabled = false;
          this.columnHeaderExHardwareAcceleration.HasCheckBox = false;
          this.columnHeaderExHardwareAcceleration.HasMultiLineText = false;
          this.columnHeaderExHardwareAcceleration.HasRadioButton = false;
          this.columnHeaderExHardwareAcceleration.HdrColumnImageCount = 1;
          this.columnHeaderExHardwareAcceleration.HdrImageIndex = 0;
          this.columnHeaderExHardwareAcceleration.HeaderImage = null;
          this.columnHeaderExHardwareAcceleration.Hidden = false;
          this.columnHeaderExHardwareAcceleration.ImageOffset = 4;
          this.columnHeaderExHardwareAcceleration.IntegralHeight = false;
          this.columnHeaderExHardwareAcceleration.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExHardwareAcceleration.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExHardwareAcceleration.LinkLabel = false;
          this.columnHeaderExHardwareAcceleration.RadioButtonImage = null;
          this.columnHeaderExHardwareAcceleration.RadioButtonImageCount = 6;
          this.columnHeaderExHardwareAcceleration.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration.Selected = false;
          this.columnHeaderExHardwareAcceleration.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExHardwareAcceleration.TagEx = null;
          resources.ApplyResources(this.columnHeaderExHardwareAcceleration, "columnHeaderExHardwareAcceleration");
          this.columnHeaderExHardwareAcceleration.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExHardwareAcceleration.TextEx = "";
          this.columnHeaderExHardwareAcceleration.TextWrap = false;
          this.columnHeaderExHardwareAcceleration.ToolTip = null;
          this.columnHeaderExHardwareAcceleration.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration.ValidateValue = false;
          this.columnHeaderExHardwareAcceleration.WidthEx = 90;
          // 
          // staticSelectDatastoreLabel
          // 
          resources.ApplyResources(this.staticSelectDatastoreLabel, "staticSelectDatastoreLabel");
          this.staticSelectDatastoreLabel.Name = "staticSelectDatastoreLabel";
          // 
          // mDatastoresList
          // 
          this.mDatastoresList.AllowColumnReorder = true;
          this.mDatastoresList.AlwaysFireBeforeAfterSelectEvent = false;
          this.mDatastoresList.AntiAliasedText = false;
          this.mDatastoresList.ApplyMultiSelectionChanges = false;
          this.mDatastoresList.AutoResizeVertical = false;
          this.mDatastoresList.AutoSizeColumn = false;
          this.mDatastoresList.AutoSizeLastCol = false;
          this.mDatastoresList.BackColor = System.Drawing.Color.White;
          this.mDatastoresList.CacheFilteredItems = false;
          this.mDatastoresList.CanSelectColumn = true;
          this.mDatastoresList.CanSelectSubItem = true;
          this.mDatastoresList.CanShowHeaderContextMenu = true;
          this.mDatastoresList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mDatastoresList.CenterDraw = true;
          this.mDatastoresList.ChangeSelectionOnRightClick = true;
          this.mDatastoresList.CollapseExpandColumn = null;
          this.mDatastoresList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderExName2,
            this.columnHeaderExDriveType2,
            this.columnHeaderExCapacity2,
            this.columnHeaderExProvisioned2,
            this.columnHeaderExFreeSpace2,
            this.columnHeaderExType2,
            this.columnHeaderExSdrs2,
            this.columnHeaderExThinProv2,
            this.columnHeaderExAccess2,
            this.columnHeaderExHardwareAcceleration2});
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExName2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExDriveType2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExCapacity2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExProvisioned2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExFreeSpace2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExType2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExSdrs2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExThinProv2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExAccess2);
          this.mDatastoresList.ColumnsEx.Add(this.columnHeaderExHardwareAcceleration2);
          this.mDatastoresList.ComboBoxAutoSuggest = false;
          this.mDatastoresList.DefaultFilterColumns = null;
          this.mDatastoresList.DefaultImageColumn = 0;
          this.mDatastoresList.DefaultImageColumnIndex = -1;
          this.mDatastoresList.DefaultInlineEditColumnIndex = -1;
          this.mDatastoresList.DefaultShowFiltering = false;
          this.mDatastoresList.DesignProp = true;
          this.mDatastoresList.DisplayMessage = "";
          resources.ApplyResources(this.mDatastoresList, "mDatastoresList");
          this.mDatastoresList.DoubleBuffer = true;
          this.mDatastoresList.DrawGrid = false;
          this.mDatastoresList.EnableClipboardCopying = true;
          this.mDatastoresList.EnableContextMenu = true;
          this.mDatastoresList.EnableDelete = false;
          this.mDatastoresList.EnableDrag = true;
          this.mDatastoresList.EnableRename = true;
          this.mDatastoresList.EnableSetRedraw = true;
          this.mDatastoresList.EnableShowInView = false;
          this.mDatastoresList.EnableShowInViewColor = false;
          this.mDatastoresList.EnableSubitemSelection = false;
          this.mDatastoresList.EndDrag = false;
          this.mDatastoresList.EndTrack = true;
          this.mDatastoresList.EscapeEdit = false;
          this.mDatastoresList.FullRowSelect = true;
          this.mDatastoresList.HasEmbeddedControls = false;
          this.mDatastoresList.HasFilterControl = false;
          this.mDatastoresList.HeaderColumnsWidthProp = "";
          this.mDatastoresList.HeaderControlHeight = 17;
          this.mDatastoresList.HeaderControlIntegral = 1;
          this.mDatastoresList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.mDatastoresList.InitialExpandState = true;
          this.mDatastoresList.InsertItems = false;
          this.mDatastoresList.IntegralHeight = false;
          this.mDatastoresList.ItemHeight = 17;
          this.mDatastoresList.Loading = false;
          this.mDatastoresList.MatrixView = false;
          this.mDatastoresList.MaxLengthInlineEditing = 80;
          this.mDatastoresList.MultiSelect = false;
          this.mDatastoresList.Name = "mDatastoresList";
          this.mDatastoresList.PropagateCheckboxStates = true;
          this.mDatastoresList.RemoveSelectionOnClick = true;
          this.mDatastoresList.RemovingItems = false;
          this.mDatastoresList.SavePropWhenDestroyed = false;
          this.mDatastoresList.SavePropWhenModified = true;
          this.mDatastoresList.ShowLines = false;
          this.mDatastoresList.SortedColumnProp = "";
          this.mDatastoresList.SubitemSelectionIndex = -1;
          this.mDatastoresList.TopLevelContextMenu = true;
          this.mDatastoresList.UseCompatibleStateImageBehavior = false;
          this.mDatastoresList.UseDefaultLinkColor = true;
          this.mDatastoresList.UseHeaderFont = true;
          this.mDatastoresList.UseInitialExpandState = true;
          this.mDatastoresList.View = System.Windows.Forms.View.Details;
          this.mDatastoresList.SelectedIndexChanged += new System.EventHandler(this.mDatastoresList_SelectedIndexChanged);
          // 
          // columnHeaderExName2
          // 
          this.columnHeaderExName2.AllowDuplicateText = true;
          this.columnHeaderExName2.AntiAliasedText = false;
          this.columnHeaderExName2.CanCollapseExpand = false;
          this.columnHeaderExName2.CanDisposeFont = true;
          this.columnHeaderExName2.CanDrag = true;
          this.columnHeaderExName2.CanEdit = false;
          this.columnHeaderExName2.CanEditMultiSelect = false;
          this.columnHeaderExName2.CanResize = true;
          this.columnHeaderExName2.CanShowHide = true;
          this.columnHeaderExName2.CanSort = true;
          this.columnHeaderExName2.CheckBoxImage = null;
          this.columnHeaderExName2.CheckBoxImageCount = 5;
          this.columnHeaderExName2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExName2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName2.CollapseExpandImage = null;
          this.columnHeaderExName2.CollapseExpandImageCount = 2;
          this.columnHeaderExName2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExName2.ColumnImage = null;
          this.columnHeaderExName2.ColumnImageCount = 1;
          this.columnHeaderExName2.ColumnImageCountEx = 1;
          this.columnHeaderExName2.ColumnImageEx = null;
          this.columnHeaderExName2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExName2.Custom = false;
          this.columnHeaderExName2.Disabled = false;
          this.columnHeaderExName2.HasCheckBox = false;
          this.columnHeaderExName2.HasMultiLineText = false;
          this.columnHeaderExName2.HasRadioButton = false;
          this.columnHeaderExName2.HdrColumnImageCount = 1;
          this.columnHeaderExName2.HdrImageIndex = 0;
          this.columnHeaderExName2.HeaderImage = null;
          this.columnHeaderExName2.Hidden = false;
          this.columnHeaderExName2.ImageOffset = 4;
          this.columnHeaderExName2.IntegralHeight = false;
          this.columnHeaderExName2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExName2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExName2.LinkLabel = false;
          this.columnHeaderExName2.RadioButtonImage = null;
          this.columnHeaderExName2.RadioButtonImageCount = 6;
          this.columnHeaderExName2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName2.Selected = false;
          this.columnHeaderExName2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExName2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExName2, "columnHeaderExName2");
          this.columnHeaderExName2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExName2.TextEx = "";
          this.columnHeaderExName2.TextWrap = false;
          this.columnHeaderExName2.ToolTip = null;
          this.columnHeaderExName2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExName2.ValidateValue = false;
          this.columnHeaderExName2.WidthEx = 120;
          // 
          // columnHeaderExDriveType2
          // 
          this.columnHeaderExDriveType2.AllowDuplicateText = true;
          this.columnHeaderExDriveType2.AntiAliasedText = false;
          this.columnHeaderExDriveType2.CanCollapseExpand = false;
          this.columnHeaderExDriveType2.CanDisposeFont = true;
          this.columnHeaderExDriveType2.CanDrag = true;
          this.columnHeaderExDriveType2.CanEdit = false;
          this.columnHeaderExDriveType2.CanEditMultiSelect = false;
          this.columnHeaderExDriveType2.CanResize = true;
          this.columnHeaderExDriveType2.CanShowHide = true;
          this.columnHeaderExDriveType2.CanSort = true;
          this.columnHeaderExDriveType2.CheckBoxImage = null;
          this.columnHeaderExDriveType2.CheckBoxImageCount = 5;
          this.columnHeaderExDriveType2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExDriveType2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType2.CollapseExpandImage = null;
          this.columnHeaderExDriveType2.CollapseExpandImageCount = 2;
          this.columnHeaderExDriveType2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExDriveType2.ColumnImage = null;
          this.columnHeaderExDriveType2.ColumnImageCount = 1;
          this.columnHeaderExDriveType2.ColumnImageCountEx = 1;
          this.columnHeaderExDriveType2.ColumnImageEx = null;
          this.columnHeaderExDriveType2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExDriveType2.Custom = false;
          this.columnHeaderExDriveType2.Disabled = false;
          this.columnHeaderExDriveType2.HasCheckBox = false;
          this.columnHeaderExDriveType2.HasMultiLineText = false;
          this.columnHeaderExDriveType2.HasRadioButton = false;
          this.columnHeaderExDriveType2.HdrColumnImageCount = 1;
          this.columnHeaderExDriveType2.HdrImageIndex = 0;
          this.columnHeaderExDriveType2.HeaderImage = null;
          this.columnHeaderExDriveType2.Hidden = false;
          this.columnHeaderExDriveType2.ImageOffset = 4;
          this.columnHeaderExDriveType2.IntegralHeight = false;
          this.columnHeaderExDriveType2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExDriveType2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExDriveType2.LinkLabel = false;
          this.columnHeaderExDriveType2.RadioButtonImage = null;
          this.columnHeaderExDriveType2.RadioButtonImageCount = 6;
          this.columnHeaderExDriveType2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType2.Selected = false;
          this.columnHeaderExDriveType2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExDriveType2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExDriveType2, "columnHeaderExDriveType2");
          this.columnHeaderExDriveType2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExDriveType2.TextEx = "";
          this.columnHeaderExDriveType2.TextWrap = false;
          this.columnHeaderExDriveType2.ToolTip = null;
          this.columnHeaderExDriveType2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExDriveType2.ValidateValue = false;
          this.columnHeaderExDriveType2.WidthEx = 70;
          // 
          // columnHeaderExCapacity2
          // 
          this.columnHeaderExCapacity2.AllowDuplicateText = true;
          this.columnHeaderExCapacity2.AntiAliasedText = false;
          this.columnHeaderExCapacity2.CanCollapseExpand = false;
          this.columnHeaderExCapacity2.CanDisposeFont = true;
          this.columnHeaderExCapacity2.CanDrag = true;
          this.columnHeaderExCapacity2.CanEdit = false;
          this.columnHeaderExCapacity2.CanEditMultiSelect = false;
          this.columnHeaderExCapacity2.CanResize = true;
          this.columnHeaderExCapacity2.CanShowHide = true;
          this.columnHeaderExCapacity2.CanSort = true;
          this.columnHeaderExCapacity2.CheckBoxImage = null;
          this.columnHeaderExCapacity2.CheckBoxImageCount = 5;
          this.columnHeaderExCapacity2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExCapacity2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity2.CollapseExpandImage = null;
          this.columnHeaderExCapacity2.CollapseExpandImageCount = 2;
          this.columnHeaderExCapacity2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExCapacity2.ColumnImage = null;
          this.columnHeaderExCapacity2.ColumnImageCount = 1;
          this.columnHeaderExCapacity2.ColumnImageCountEx = 1;
          this.columnHeaderExCapacity2.ColumnImageEx = null;
          this.columnHeaderExCapacity2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExCapacity2.Custom = false;
          this.columnHeaderExCapacity2.Disabled = false;
          this.columnHeaderExCapacity2.HasCheckBox = false;
          this.columnHeaderExCapacity2.HasMultiLineText = false;
          this.columnHeaderExCapacity2.HasRadioButton = false;
          this.columnHeaderExCapacity2.HdrColumnImageCount = 1;
          this.columnHeaderExCapacity2.HdrImageIndex = 0;
          this.columnHeaderExCapacity2.HeaderImage = null;
          this.columnHeaderExCapacity2.Hidden = false;
          this.columnHeaderExCapacity2.ImageOffset = 4;
          this.columnHeaderExCapacity2.IntegralHeight = false;
          this.columnHeaderExCapacity2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExCapacity2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExCapacity2.LinkLabel = false;
          this.columnHeaderExCapacity2.RadioButtonImage = null;
          this.columnHeaderExCapacity2.RadioButtonImageCount = 6;
          this.columnHeaderExCapacity2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity2.Selected = false;
          this.columnHeaderExCapacity2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExCapacity2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExCapacity2, "columnHeaderExCapacity2");
          this.columnHeaderExCapacity2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExCapacity2.TextEx = "";
          this.columnHeaderExCapacity2.TextWrap = false;
          this.columnHeaderExCapacity2.ToolTip = null;
          this.columnHeaderExCapacity2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExCapacity2.ValidateValue = false;
          this.columnHeaderExCapacity2.WidthEx = 65;
          // 
          // columnHeaderExProvisioned2
          // 
          this.columnHeaderExProvisioned2.AllowDuplicateText = true;
          this.columnHeaderExProvisioned2.AntiAliasedText = false;
          this.columnHeaderExProvisioned2.CanCollapseExpand = false;
          this.columnHeaderExProvisioned2.CanDisposeFont = true;
          this.columnHeaderExProvisioned2.CanDrag = true;
          this.columnHeaderExProvisioned2.CanEdit = false;
          this.columnHeaderExProvisioned2.CanEditMultiSelect = false;
          this.columnHeaderExProvisioned2.CanResize = true;
          this.columnHeaderExProvisioned2.CanShowHide = true;
          this.columnHeaderExProvisioned2.CanSort = true;
          this.columnHeaderExProvisioned2.CheckBoxImage = null;
          this.columnHeaderExProvisioned2.CheckBoxImageCount = 5;
          this.columnHeaderExProvisioned2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExProvisioned2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned2.CollapseExpandImage = null;
          this.columnHeaderExProvisioned2.CollapseExpandImageCount = 2;
          this.columnHeaderExProvisioned2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExProvisioned2.ColumnImage = null;
          this.columnHeaderExProvisioned2.ColumnImageCount = 1;
          this.columnHeaderExProvisioned2.ColumnImageCountEx = 1;
          this.columnHeaderExProvisioned2.ColumnImageEx = null;
          this.columnHeaderExProvisioned2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExProvisioned2.Custom = false;
          this.columnHeaderExProvisioned2.Disabled = false;
          this.columnHeaderExProvisioned2.HasCheckBox = false;
          this.columnHeaderExProvisioned2.HasMultiLineText = false;
          this.columnHeaderExProvisioned2.HasRadioButton = false;
          this.columnHeaderExProvisioned2.HdrColumnImageCount = 1;
          this.columnHeaderExProvisioned2.HdrImageIndex = 0;
          this.columnHeaderExProvisioned2.HeaderImage = null;
          this.columnHeaderExProvisioned2.Hidden = false;
          this.columnHeaderExProvisioned2.ImageOffset = 4;
          this.columnHeaderExProvisioned2.IntegralHeight = false;
          this.columnHeaderExProvisioned2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExProvisioned2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExProvisioned2.LinkLabel = false;
          this.columnHeaderExProvisioned2.RadioButtonImage = null;
          this.columnHeaderExProvisioned2.RadioButtonImageCount = 6;
          this.columnHeaderExProvisioned2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned2.Selected = false;
          this.columnHeaderExProvisioned2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExProvisioned2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExProvisioned2, "columnHeaderExProvisioned2");
          this.columnHeaderExProvisioned2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExProvisioned2.TextEx = "";
          this.columnHeaderExProvisioned2.TextWrap = false;
          this.columnHeaderExProvisioned2.ToolTip = null;
          this.columnHeaderExProvisioned2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExProvisioned2.ValidateValue = false;
          this.columnHeaderExProvisioned2.WidthEx = 80;
          // 
          // columnHeaderExFreeSpace2
          // 
          this.columnHeaderExFreeSpace2.AllowDuplicateText = true;
          this.columnHeaderExFreeSpace2.AntiAliasedText = false;
          this.columnHeaderExFreeSpace2.CanCollapseExpand = false;
          this.columnHeaderExFreeSpace2.CanDisposeFont = true;
          this.columnHeaderExFreeSpace2.CanDrag = true;
          this.columnHeaderExFreeSpace2.CanEdit = false;
          this.columnHeaderExFreeSpace2.CanEditMultiSelect = false;
          this.columnHeaderExFreeSpace2.CanResize = true;
          this.columnHeaderExFreeSpace2.CanShowHide = true;
          this.columnHeaderExFreeSpace2.CanSort = true;
          this.columnHeaderExFreeSpace2.CheckBoxImage = null;
          this.columnHeaderExFreeSpace2.CheckBoxImageCount = 5;
          this.columnHeaderExFreeSpace2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExFreeSpace2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace2.CollapseExpandImage = null;
          this.columnHeaderExFreeSpace2.CollapseExpandImageCount = 2;
          this.columnHeaderExFreeSpace2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExFreeSpace2.ColumnImage = null;
          this.columnHeaderExFreeSpace2.ColumnImageCount = 1;
          this.columnHeaderExFreeSpace2.ColumnImageCountEx = 1;
          this.columnHeaderExFreeSpace2.ColumnImageEx = null;
          this.columnHeaderExFreeSpace2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
          this.columnHeaderExFreeSpace2.Custom = false;
          this.columnHeaderExFreeSpace2.Disabled = false;
          this.columnHeaderExFreeSpace2.HasCheckBox = false;
          this.columnHeaderExFreeSpace2.HasMultiLineText = false;
          this.columnHeaderExFreeSpace2.HasRadioButton = false;
          this.columnHeaderExFreeSpace2.HdrColumnImageCount = 1;
          this.columnHeaderExFreeSpace2.HdrImageIndex = 0;
          this.columnHeaderExFreeSpace2.HeaderImage = null;
          this.columnHeaderExFreeSpace2.Hidden = false;
          this.columnHeaderExFreeSpace2.ImageOffset = 4;
          this.columnHeaderExFreeSpace2.IntegralHeight = false;
          this.columnHeaderExFreeSpace2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExFreeSpace2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExFreeSpace2.LinkLabel = false;
          this.columnHeaderExFreeSpace2.RadioButtonImage = null;
          this.columnHeaderExFreeSpace2.RadioButtonImageCount = 6;
          this.columnHeaderExFreeSpace2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace2.Selected = false;
          this.columnHeaderExFreeSpace2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExFreeSpace2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExFreeSpace2, "columnHeaderExFreeSpace2");
          this.columnHeaderExFreeSpace2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExFreeSpace2.TextEx = "";
          this.columnHeaderExFreeSpace2.TextWrap = false;
          this.columnHeaderExFreeSpace2.ToolTip = null;
          this.columnHeaderExFreeSpace2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExFreeSpace2.ValidateValue = false;
          this.columnHeaderExFreeSpace2.WidthEx = 65;
          // 
          // columnHeaderExType2
          // 
          this.columnHeaderExType2.AllowDuplicateText = true;
          this.columnHeaderExType2.AntiAliasedText = false;
          this.columnHeaderExType2.CanCollapseExpand = false;
          this.columnHeaderExType2.CanDisposeFont = true;
          this.columnHeaderExType2.CanDrag = true;
          this.columnHeaderExType2.CanEdit = false;
          this.columnHeaderExType2.CanEditMultiSelect = false;
          this.columnHeaderExType2.CanResize = true;
          this.columnHeaderExType2.CanShowHide = true;
          this.columnHeaderExType2.CanSort = true;
          this.columnHeaderExType2.CheckBoxImage = null;
          this.columnHeaderExType2.CheckBoxImageCount = 5;
          this.columnHeaderExType2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExType2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType2.CollapseExpandImage = null;
          this.columnHeaderExType2.CollapseExpandImageCount = 2;
          this.columnHeaderExType2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExType2.ColumnImage = null;
          this.columnHeaderExType2.ColumnImageCount = 1;
          this.columnHeaderExType2.ColumnImageCountEx = 1;
          this.columnHeaderExType2.ColumnImageEx = null;
          this.columnHeaderExType2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExType2.Custom = false;
          this.columnHeaderExType2.Disabled = false;
          this.columnHeaderExType2.HasCheckBox = false;
          this.columnHeaderExType2.HasMultiLineText = false;
          this.columnHeaderExType2.HasRadioButton = false;
          this.columnHeaderExType2.HdrColumnImageCount = 1;
          this.columnHeaderExType2.HdrImageIndex = 0;
          this.columnHeaderExType2.HeaderImage = null;
          this.columnHeaderExType2.Hidden = false;
          this.columnHeaderExType2.ImageOffset = 4;
          this.columnHeaderExType2.IntegralHeight = false;
          this.columnHeaderExType2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExType2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExType2.LinkLabel = false;
          this.columnHeaderExType2.RadioButtonImage = null;
          this.columnHeaderExType2.RadioButtonImageCount = 6;
          this.columnHeaderExType2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType2.Selected = false;
          this.columnHeaderExType2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExType2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExType2, "columnHeaderExType2");
          this.columnHeaderExType2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExType2.TextEx = "";
          this.columnHeaderExType2.TextWrap = false;
          this.columnHeaderExType2.ToolTip = null;
          this.columnHeaderExType2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExType2.ValidateValue = false;
          this.columnHeaderExType2.WidthEx = 65;
          // 
          // columnHeaderExSdrs2
          // 
          this.columnHeaderExSdrs2.AllowDuplicateText = true;
          this.columnHeaderExSdrs2.AntiAliasedText = false;
          this.columnHeaderExSdrs2.CanCollapseExpand = false;
          this.columnHeaderExSdrs2.CanDisposeFont = true;
          this.columnHeaderExSdrs2.CanDrag = true;
          this.columnHeaderExSdrs2.CanEdit = false;
          this.columnHeaderExSdrs2.CanEditMultiSelect = false;
          this.columnHeaderExSdrs2.CanResize = true;
          this.columnHeaderExSdrs2.CanShowHide = true;
          this.columnHeaderExSdrs2.CanSort = true;
          this.columnHeaderExSdrs2.CheckBoxImage = null;
          this.columnHeaderExSdrs2.CheckBoxImageCount = 5;
          this.columnHeaderExSdrs2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExSdrs2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs2.CollapseExpandImage = null;
          this.columnHeaderExSdrs2.CollapseExpandImageCount = 2;
          this.columnHeaderExSdrs2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExSdrs2.ColumnImage = null;
          this.columnHeaderExSdrs2.ColumnImageCount = 1;
          this.columnHeaderExSdrs2.ColumnImageCountEx = 1;
          this.columnHeaderExSdrs2.ColumnImageEx = null;
          this.columnHeaderExSdrs2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExSdrs2.Custom = false;
          this.columnHeaderExSdrs2.Disabled = false;
          this.columnHeaderExSdrs2.HasCheckBox = false;
          this.columnHeaderExSdrs2.HasMultiLineText = false;
          this.columnHeaderExSdrs2.HasRadioButton = false;
          this.columnHeaderExSdrs2.HdrColumnImageCount = 1;
          this.columnHeaderExSdrs2.HdrImageIndex = 0;
          this.columnHeaderExSdrs2.HeaderImage = null;
          this.columnHeaderExSdrs2.Hidden = false;
          this.columnHeaderExSdrs2.ImageOffset = 4;
          this.columnHeaderExSdrs2.IntegralHeight = false;
          this.columnHeaderExSdrs2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExSdrs2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExSdrs2.LinkLabel = false;
          this.columnHeaderExSdrs2.RadioButtonImage = null;
          this.columnHeaderExSdrs2.RadioButtonImageCount = 6;
          this.columnHeaderExSdrs2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs2.Selected = false;
          this.columnHeaderExSdrs2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExSdrs2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExSdrs2, "columnHeaderExSdrs2");
          this.columnHeaderExSdrs2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExSdrs2.TextEx = "";
          this.columnHeaderExSdrs2.TextWrap = false;
          this.columnHeaderExSdrs2.ToolTip = null;
          this.columnHeaderExSdrs2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExSdrs2.ValidateValue = false;
          this.columnHeaderExSdrs2.WidthEx = 85;
          // 
          // columnHeaderExThinProv2
          // 
          this.columnHeaderExThinProv2.AllowDuplicateText = true;
          this.columnHeaderExThinProv2.AntiAliasedText = false;
          this.columnHeaderExThinProv2.CanCollapseExpand = false;
          this.columnHeaderExThinProv2.CanDisposeFont = true;
          this.columnHeaderExThinProv2.CanDrag = true;
          this.columnHeaderExThinProv2.CanEdit = false;
          this.columnHeaderExThinProv2.CanEditMultiSelect = false;
          this.columnHeaderExThinProv2.CanResize = true;
          this.columnHeaderExThinProv2.CanShowHide = true;
          this.columnHeaderExThinProv2.CanSort = true;
          this.columnHeaderExThinProv2.CheckBoxImage = null;
          this.columnHeaderExThinProv2.CheckBoxImageCount = 5;
          this.columnHeaderExThinProv2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExThinProv2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv2.CollapseExpandImage = null;
          this.columnHeaderExThinProv2.CollapseExpandImageCount = 2;
          this.columnHeaderExThinProv2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExThinProv2.ColumnImage = null;
          this.columnHeaderExThinProv2.ColumnImageCount = 1;
          this.columnHeaderExThinProv2.ColumnImageCountEx = 1;
          this.columnHeaderExThinProv2.ColumnImageEx = null;
          this.columnHeaderExThinProv2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExThinProv2.Custom = false;
          this.columnHeaderExThinProv2.Disabled = false;
          this.columnHeaderExThinProv2.HasCheckBox = false;
          this.columnHeaderExThinProv2.HasMultiLineText = false;
          this.columnHeaderExThinProv2.HasRadioButton = false;
          this.columnHeaderExThinProv2.HdrColumnImageCount = 1;
          this.columnHeaderExThinProv2.HdrImageIndex = 0;
          this.columnHeaderExThinProv2.HeaderImage = null;
          this.columnHeaderExThinProv2.Hidden = false;
          this.columnHeaderExThinProv2.ImageOffset = 4;
          this.columnHeaderExThinProv2.IntegralHeight = false;
          this.columnHeaderExThinProv2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExThinProv2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExThinProv2.LinkLabel = false;
          this.columnHeaderExThinProv2.RadioButtonImage = null;
          this.columnHeaderExThinProv2.RadioButtonImageCount = 6;
          this.columnHeaderExThinProv2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv2.Selected = false;
          this.columnHeaderExThinProv2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExThinProv2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExThinProv2, "columnHeaderExThinProv2");
          this.columnHeaderExThinProv2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExThinProv2.TextEx = "";
          this.columnHeaderExThinProv2.TextWrap = false;
          this.columnHeaderExThinProv2.ToolTip = null;
          this.columnHeaderExThinProv2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExThinProv2.ValidateValue = false;
          this.columnHeaderExThinProv2.WidthEx = 120;
          // 
          // columnHeaderExAccess2
          // 
          this.columnHeaderExAccess2.AllowDuplicateText = true;
          this.columnHeaderExAccess2.AntiAliasedText = false;
          this.columnHeaderExAccess2.CanCollapseExpand = false;
          this.columnHeaderExAccess2.CanDisposeFont = true;
          this.columnHeaderExAccess2.CanDrag = true;
          this.columnHeaderExAccess2.CanEdit = false;
          this.columnHeaderExAccess2.CanEditMultiSelect = false;
          this.columnHeaderExAccess2.CanResize = true;
          this.columnHeaderExAccess2.CanShowHide = true;
          this.columnHeaderExAccess2.CanSort = true;
          this.columnHeaderExAccess2.CheckBoxImage = null;
          this.columnHeaderExAccess2.CheckBoxImageCount = 5;
          this.columnHeaderExAccess2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExAccess2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess2.CollapseExpandImage = null;
          this.columnHeaderExAccess2.CollapseExpandImageCount = 2;
          this.columnHeaderExAccess2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExAccess2.ColumnImage = null;
          this.columnHeaderExAccess2.ColumnImageCount = 1;
          this.columnHeaderExAccess2.ColumnImageCountEx = 1;
          this.columnHeaderExAccess2.ColumnImageEx = null;
          this.columnHeaderExAccess2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExAccess2.Custom = false;
          this.columnHeaderExAccess2.Disabled = false;
          this.columnHeaderExAccess2.HasCheckBox = false;
          this.columnHeaderExAccess2.HasMultiLineText = false;
          this.columnHeaderExAccess2.HasRadioButton = false;
          this.columnHeaderExAccess2.HdrColumnImageCount = 1;
          this.columnHeaderExAccess2.HdrImageIndex = 0;
          this.columnHeaderExAccess2.HeaderImage = null;
          this.columnHeaderExAccess2.Hidden = false;
          this.columnHeaderExAccess2.ImageOffset = 4;
          this.columnHeaderExAccess2.IntegralHeight = false;
          this.columnHeaderExAccess2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExAccess2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExAccess2.LinkLabel = false;
          this.columnHeaderExAccess2.RadioButtonImage = null;
          this.columnHeaderExAccess2.RadioButtonImageCount = 6;
          this.columnHeaderExAccess2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess2.Selected = false;
          this.columnHeaderExAccess2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExAccess2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExAccess2, "columnHeaderExAccess2");
          this.columnHeaderExAccess2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExAccess2.TextEx = "";
          this.columnHeaderExAccess2.TextWrap = false;
          this.columnHeaderExAccess2.ToolTip = null;
          this.columnHeaderExAccess2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExAccess2.ValidateValue = false;
          this.columnHeaderExAccess2.WidthEx = 80;
          // 
          // columnHeaderExHardwareAcceleration2
          // 
          this.columnHeaderExHardwareAcceleration2.AllowDuplicateText = true;
          this.columnHeaderExHardwareAcceleration2.AntiAliasedText = false;
          this.columnHeaderExHardwareAcceleration2.CanCollapseExpand = false;
          this.columnHeaderExHardwareAcceleration2.CanDisposeFont = true;
          this.columnHeaderExHardwareAcceleration2.CanDrag = true;
          this.columnHeaderExHardwareAcceleration2.CanEdit = false;
          this.columnHeaderExHardwareAcceleration2.CanEditMultiSelect = false;
          this.columnHeaderExHardwareAcceleration2.CanResize = true;
          this.columnHeaderExHardwareAcceleration2.CanShowHide = true;
          this.columnHeaderExHardwareAcceleration2.CanSort = true;
          this.columnHeaderExHardwareAcceleration2.CheckBoxImage = null;
          this.columnHeaderExHardwareAcceleration2.CheckBoxImageCount = 5;
          this.columnHeaderExHardwareAcceleration2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
          this.columnHeaderExHardwareAcceleration2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration2.CollapseExpandImage = null;
          this.columnHeaderExHardwareAcceleration2.CollapseExpandImageCount = 2;
          this.columnHeaderExHardwareAcceleration2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.columnHeaderExHardwareAcceleration2.ColumnImage = null;
          this.columnHeaderExHardwareAcceleration2.ColumnImageCount = 1;
          this.columnHeaderExHardwareAcceleration2.ColumnImageCountEx = 1;
          this.columnHeaderExHardwareAcceleration2.ColumnImageEx = null;
          this.columnHeaderExHardwareAcceleration2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.columnHeaderExHardwareAcceleration2.Custom = false;
          this.columnHeaderExHardwareAcceleration2.Disabled = false;
          this.columnHeaderExHardwareAcceleration2.HasCheckBox = false;
          this.columnHeaderExHardwareAcceleration2.HasMultiLineText = false;
          this.columnHeaderExHardwareAcceleration2.HasRadioButton = false;
          this.columnHeaderExHardwareAcceleration2.HdrColumnImageCount = 1;
          this.columnHeaderExHardwareAcceleration2.HdrImageIndex = 0;
          this.columnHeaderExHardwareAcceleration2.HeaderImage = null;
          this.columnHeaderExHardwareAcceleration2.Hidden = false;
          this.columnHeaderExHardwareAcceleration2.ImageOffset = 4;
          this.columnHeaderExHardwareAcceleration2.IntegralHeight = false;
          this.columnHeaderExHardwareAcceleration2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.EditLink;
          this.columnHeaderExHardwareAcceleration2.LinkColor = System.Drawing.Color.Blue;
          this.columnHeaderExHardwareAcceleration2.LinkLabel = false;
          this.columnHeaderExHardwareAcceleration2.RadioButtonImage = null;
          this.columnHeaderExHardwareAcceleration2.RadioButtonImageCount = 6;
          this.columnHeaderExHardwareAcceleration2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration2.Selected = false;
          this.columnHeaderExHardwareAcceleration2.SortOrder = System.Windows.Forms.SortOrder.None;
          this.columnHeaderExHardwareAcceleration2.TagEx = null;
          resources.ApplyResources(this.columnHeaderExHardwareAcceleration2, "columnHeaderExHardwareAcceleration2");
          this.columnHeaderExHardwareAcceleration2.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
          this.columnHeaderExHardwareAcceleration2.TextEx = "";
          this.columnHeaderExHardwareAcceleration2.TextWrap = false;
          this.columnHeaderExHardwareAcceleration2.ToolTip = null;
          this.columnHeaderExHardwareAcceleration2.TransparentColor = System.Drawing.Color.Empty;
          this.columnHeaderExHardwareAcceleration2.ValidateValue = false;
          this.columnHeaderExHardwareAcceleration2.WidthEx = 90;
          // 
          // mDisableStorageDrsCheckbox
          // 
          resources.ApplyResources(this.mDisableStorageDrsCheckbox, "mDisableStorageDrsCheckbox");
          this.mDisableStorageDrsCheckbox.Name = "mDisableStorageDrsCheckbox";
          this.mDisableStorageDrsCheckbox.UseVisualStyleBackColor = true;
          this.mDisableStorageDrsCheckbox.CheckedChanged += new System.EventHandler(this.mDisableStorageDrsCheckbox_CheckedChanged);
          // 
          // mDisbaleSdrsPanel
          // 
          resources.ApplyResources(this.mDisbaleSdrsPanel, "mDisbaleSdrsPanel");
          this.mDisbaleSdrsPanel.Controls.Add(this.mDisableStorageDrsCheckbox);
          this.mDisbaleSdrsPanel.Name = "mDisbaleSdrsPanel";
          // 
          // mLabelStorageProfile
          // 
          resources.ApplyResources(this.mLabelStorageProfile, "mLabelStorageProfile");
          this.mLabelStorageProfile.Name = "mLabelStorageProfile";
          // 
          // mComboBoxStorageProfile
          // 
          resources.ApplyResources(this.mComboBoxStorageProfile, "mComboBoxStorageProfile");
          this.mComboBoxStorageProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.mComboBoxStorageProfile.FormattingEnabled = true;
          this.mComboBoxStorageProfile.Name = "mComboBoxStorageProfile";
          this.mComboBoxStorageProfile.SelectedIndexChanged += new System.EventHandler(this.mComboBoxStorageProfile_SelectedIndexChanged);
          // 
          // mPnlTableLayout
          // 
          resources.ApplyResources(this.mPnlTableLayout, "mPnlTableLayout");
          this.mPnlTableLayout.Controls.Add(this.mPnlDatastores, 0, 3);
          this.mPnlTableLayout.Controls.Add(this.mPnlStoragePolicy, 0, 0);
          this.mPnlTableLayout.Controls.Add(this.mDisbaleSdrsPanel, 0, 2);
          this.mPnlTableLayout.Controls.Add(this.mStoragePodsAndDatastoresList, 0, 1);
          this.mPnlTableLayout.Name = "mPnlTableLayout";
          // 
          // mPnlDatastores
          // 
          resources.ApplyResources(this.mPnlDatastores, "mPnlDatastores");
          this.mPnlDatastores.Controls.Add(this.staticSelectDatastoreLabel, 0, 0);
          this.mPnlDatastores.Controls.Add(this.mDatastoresList, 0, 1);
          this.mPnlDatastores.Name = "mPnlDatastores";
          // 
          // mPnlStoragePolicy
          // 
          resources.ApplyResources(this.mPnlStoragePolicy, "mPnlStoragePolicy");
          this.mPnlStoragePolicy.Controls.Add(this.mLabelStorageProfile, 0, 0);
          this.mPnlStoragePolicy.Controls.Add(this.mComboBoxStorageProfile, 1, 0);
          this.mPnlStoragePolicy.Controls.Add(this.mStorageProfilePictureBox, 3, 0);
          this.mPnlStoragePolicy.Name = "mPnlStoragePolicy";
          // 
          // mStorageProfilePictureBox
          // 
          resources.ApplyResources(this.mStorageProfilePictureBox, "mStorageProfilePictureBox");
          this.mStorageProfilePictureBox.Name = "mStorageProfilePictureBox";
          this.mStorageProfilePictureBox.TabStop = false;
          // 
          // DatastoreAndStoragePodControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mPnlTableLayout);
          this.DoubleBuffered = true;
          this.Name = "DatastoreAndStoragePodControl";
          this.mDisbaleSdrsPanel.ResumeLayout(false);
          this.mDisbaleSdrsPanel.PerformLayout();
          this.mPnlTableLayout.ResumeLayout(false);
          this.mPnlTableLayout.PerformLayout();
          this.mPnlDatastores.ResumeLayout(false);
          this.mPnlStoragePolicy.ResumeLayout(false);
          this.mPnlStoragePolicy.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.mStorageProfilePictureBox)).EndInit();
          this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Within one parent row, pods sort before datastores and then by text. Categories, hidden
      /// rows and rows under different parents return 0.
      /// </summary>
      internal class StorageEntityComparer : IComparer
      {
         #region IComparer Members

         /// <summary>
         /// Returns 0, leaving the order unchanged, for rows in different groups or for any
         /// category or hidden row. Otherwise pods sort before datastores and ties go by text.
         /// </summary>
         public int Compare(object x, object y)
         {
            // x and y are list view items to compare
            ListViewItem lviX = (ListViewItem)x;
            ListViewItem parentItemX = null;
            Vmomi.ManagedEntity entityX = null;
            bool publicComparisonX = true;
            ListViewItem lviY = (ListViewItem)y;
            ListViewItem parentItemY = null;
            Vmomi.ManagedEntity entityY = null;
            bool publicComparisonY = true;

            // The ListViewItem Tag holds the list's ItemInfo; the summary sits one level deeper in
            // its Tag.
            ItemInfo itemInfoX = lviX.Tag as ItemInfo;
            if (itemInfoX != null)
            {
               parentItemX = itemInfoX.ParentItem;
               publicComparisonX = ((itemInfoX.Style != ItemStyle.Category) &&
                  (itemInfoX.Style != ItemStyle.Hidden));
               StorageSummaryInfo summaryInfo = itemInfoX.Tag as StorageSummaryInfo;
               if (summaryInfo != null)
               {
                  entityX = summaryInfo.Entity;
               }
            }

            ItemInfo itemInfoY = lviY.Tag as ItemInfo;
            if (itemInfoY != null)
            {
               parentItemY = itemInfoY.ParentItem;
               publicComparisonY = ((itemInfoY.Style != ItemStyle.Category) &&
                  (itemInfoY.Style != ItemStyle.Hidden));
               StorageSummaryInfo summaryInfo = itemInfoY.Tag as StorageSummaryInfo;
               if (summaryInfo != null)
               {
                  entityY = summaryInfo.Entity;
               }
            }

            // Rows without an ItemInfo have a null parent and count as the same group as each
            // other.
            if (!object.ReferenceEquals(parentItemX, parentItemY) ||
                !publicComparisonX || !publicComparisonY)
            {
               // Different category items OR at least on is not public (disabled, hidden)
               // Do not do any sorting.
               return 0;
            }
            // Example: a pod and a datastore under the same category give -1, so the pod sorts
            // first whatever the names are.
            if (entityX is Vmomi.StoragePod && entityY is Vmomi.Datastore)
            {
               return -1;
            }

            if (entityY is Vmomi.StoragePod && entityX is Vmomi.Datastore)
            {
               return 1;
            }
            // string.Compare(string, string) is culture-sensitive and case-aware.
            return string.Compare(lviX.Text, lviY.Text);
         }

         #endregion
      }

      /// <summary>
      /// A combo entry. ComboBox shows ToString, so the name is what the user sees. A config-less
      /// item built with the first constructor shows an empty name.
      /// </summary>
      private class StorageProfileItem
      {
         /// <summary>
         /// Entry for a retrieved profile; the config supplies the display name and is passed on in
         /// StorageProfileChanged.
         /// </summary>
         public StorageProfileItem(StorageProfile profile, StorageProfile.ConfigInfo config)
         {
            mStorageProfile = profile;
            mConfigInfo = config;
            if (config != null)
            {
               mName = config.Name;
            }
         }

         /// <summary>
         /// Used for the None entry; ConfigInfo stays null, which QueryCompliantStorage never
         /// reaches because None returns earlier.
         /// </summary>
         public StorageProfileItem(StorageProfile profile, string name)
         {
            mStorageProfile = profile;
            mName = name;
         }

         /// <summary>
         /// The text the ComboBox shows for this entry.
         /// </summary>
         public override string ToString()
         {
            return mName;
         }

         public StorageProfile Profile
         {
            get
            {
               return mStorageProfile;
            }
         }

         public StorageProfile.ConfigInfo ConfigInfo
         {
            get
            {
               return mConfigInfo;
            }
         }

         /// <summary>
         /// True for the "None" entry built with a null profile.
         /// </summary>
         public bool IsNull()
         {
            // Only the None entry is built with a null profile in this control.
            return null == this.mStorageProfile;
         }


         private StorageProfile mStorageProfile;
         private StorageProfile.ConfigInfo mConfigInfo;
         /// <summary>
         /// Starts empty, so an entry with no name set shows nothing.
         /// </summary>
         private string mName = string.Empty;
      }

      
   }
}
