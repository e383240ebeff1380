/*
 * Loads storage policy choices for a VM's home and for each of its disks, shows them in a combo
 * box and a list with a drop-down per disk, and writes the user's picks into the editor's
 * VirtualDiskTaskTrackerSpec. Activate starts an asynchronous chain: check SPBM enablement on the
 * compute resource, get the profile manager, fetch the profile list once, and then load the home
 * profile and the disk associations side by side. Each half clears its own loading flag when it
 * finishes, and the propagate button turns on only after both are done. The combo and every disk
 * drop-down are built from one name array that starts with NONE_PROFILE. Picks are mapped back to
 * profiles by display name in the combo and list event handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvteTo.CustomControls;

using Vmomi.Vm.Device;
using Sps.Profile;
using Vmomi.Core;

using QuabeVia;
using VpxClientCommon.Util;
using QuabeVia.Utils;

using VpxClient.Common.Localization;
using VpxClient.StoragePBM;
using VpxClientCommon;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Settings page for storage policies: one home policy for the VM and one per virtual disk. It
   /// is loaded asynchronously from the server and the editor's tracker spec.
   /// </summary>
   public class ProfilesStorage : GenericPage
   {
      /// <summary>
      /// This display text also serves as the "no profile" marker in name lookups, compared by
      /// string value. A real profile with the same name would be read as none.
      /// </summary>
      private static readonly System.String NONE_PROFILE = Resource
         .GetString("StoragePBM.VMConfig.ProfilesStorage.NoneProfile");

      #region Member variables

      /// <summary>
      /// Display names with NONE_PROFILE at index 0, followed by one name per profile in map
      /// enumeration order. The home combo and every disk drop-down are filled from this array, so
      /// an index means the same profile in all of them.
      /// </summary>
      private StringArray mStorageProfilesNames;
      /// <summary>
      /// Profile per disk, where null means no profile. It is rebuilt on every
      /// LoadVirtualDisksAssociations call. Lookups elsewhere scan the keys and compare DiskKey
      /// instead of indexing with a new key object.
      /// </summary>
      private Map<VirtualMachineDisk, StorageProfile> mVirtualDiskProfileMap;
      /// <summary>
      /// Profile to config info, which carries the display name. It is filled by
      /// OnStorageProfilesRetrieved and used for name lookups in both directions.
      /// </summary>
      private Map<StorageProfile, StorageProfile.ConfigInfo> mStorageProfilesConfigInfoMap;
      /// <summary>
      /// Home profile, taken from the server for an existing VM or from the tracker spec otherwise.
      /// Null means no profile.
      /// </summary>
      private StorageProfile mVmProfile;
      /// <summary>
      /// Set in OnProfileManagerCreated and null before that. GetStorageProfileForName resolves
      /// every name to no profile while this is null.
      /// </summary>
      private ProfileManager mStorageProfileManager;
      /// <summary>
      /// Disk device specs from OutSpec, with removals left out. Disk list rows follow this order.
      /// </summary>
      private VirtualDeviceSpecArray mDiskDeviceSpecs;

      private bool mLoading;
      /// <summary>
      /// Cleared at the end of PopulateHomeStorageProfile. While it is true, the combo's
      /// SelectedIndexChanged handler ignores changes.
      /// </summary>
      private bool mLoadingHomeProfile;
      /// <summary>
      /// Cleared at the end of PopulateDiskStorageProfiles.
      /// </summary>
      private bool mLoadingDiskProfiles;

      /// <summary>
      /// Set at the end of the first PopulateHomeStorageProfile. After that the server is not asked
      /// again and the combo is not rebuilt, so the user's choice stays in place.
      /// </summary>
      private bool mHomeStorageProfileAlreadyRetrieved;
      /// <summary>
      /// Set only when OnStorageProfilesRetrieved receives a non-null map.
      /// </summary>
      private bool mStorageProfilesInformationAlreadyRetrieved;

      // Indicates if PBM Feature is Enabled for a particular ComputeResource/VM (VM must be on ComputeResource).
      private bool? mSpbmEnabled;

      /// <summary>
      /// Designer container, disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mHomeStorageProfileGroupBox;
      private System.Windows.Forms.GroupBox mDiskStorageProfilesGroupBox;
      private System.Windows.Forms.Label staticDiskProfilesLabel;
      private EvteTo.CustomControls.ListViewEx mDiskProfilesList;
      private EvteTo.CustomControls.ColumnHeaderEx mDiskColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mStorageProfileColumnHeader;
      /// <summary>
      /// DropDownList style, so Text is always the selected entry's name and the user cannot type a
      /// free name.
      /// </summary>
      private System.Windows.Forms.ComboBox mHomeProfileComboBox;
      private System.Windows.Forms.TableLayoutPanel staticHomeStorageProfileTableLayonPanel;
      /// <summary>
      /// Shows a warning icon and tooltip when SPBM is found disabled on the target compute
      /// resource.
      /// </summary>
      private System.Windows.Forms.PictureBox mHomeProfilePictureBox;
      private System.Windows.Forms.Button mPropagateButton;
      private System.Windows.Forms.TableLayoutPanel staticMainTableLayoutPanel;
      private System.Windows.Forms.TableLayoutPanel staticDiskStorageProfilesTableLayoutPanel;
      private System.Windows.Forms.Label staticVmStorageProfileLabel;
      private System.Windows.Forms.TableLayoutPanel staticHomeProfileComboTableLayoutPanel;
      #endregion

      /// <summary>
      /// Enum names serve as sub-item keys through ToString, and each one is passed together with
      /// its column index, 0 for Disk and 1 for StorageProfile.
      /// </summary>
      private enum ColumnId
      {
         Disk,
         StorageProfile
      }

      #region Constructor
      /// <summary>
      /// Builds only the controls. No name or help ID is set on this path.
      /// </summary>
      public ProfilesStorage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Sets the page name and help ID. The retrieval flags start false, so the first activation
      /// fetches the profile list and the home profile.
      /// </summary>
      public ProfilesStorage(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("StoragePBM.VMConfig.ProfilesStorage.StorageProfileListItemName");
         mHelpID = "IDH_PBSM_VM_PROPS";

         mHomeStorageProfileAlreadyRetrieved = false;
         mStorageProfilesInformationAlreadyRetrieved = false;
      }
      #endregion

      /// <summary>
      /// Returns an empty string, so the page adds no summary text.
      /// </summary>
      public override string GetSummary()
      {
         return string.Empty;
      }

      /// <summary>
      /// Every activation resets the disk list. A new load chain starts only if none is running.
      /// </summary>
      public override void Activate(ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);

         mIsActivated = true;
         Dock = DockStyle.Fill;

         // The list is disabled and emptied on every activation, and PopulateDiskStorageProfiles
         // rebuilds it.
         mDiskProfilesList.Enabled = false;
         mDiskProfilesList.Items.Clear();

         // mLoading stops a second load from starting while one is still running. It is cleared
         // only when both the home part and the disk part have finished, or when no profile
         // manager is available.
         if (!mLoading)
         {
            mLoading = true;

            mLoadingHomeProfile = true;
            mLoadingDiskProfiles = true;

            // Starts the asynchronous chain. All later steps run in the callbacks that follow from
            // here.
            CheckSpbmFeatureEnablement();
         }

         // The loading placeholder is shown only until the home profile has been loaded once.
         // After that, the combo keeps the user's choice across activations.
         if (!mHomeStorageProfileAlreadyRetrieved)
         {
            mHomeProfileComboBox.Items.Clear();
            mHomeProfileComboBox.Items.Add(Resource.GetString("StoragePBM.LoadingText"));
            mHomeProfileComboBox.SelectedIndex = 0;
            mHomeProfileComboBox.Enabled = false;
         }
      }

      public override bool Deactivate()
      {
         // Deactivation is delegated to the base class after focus is moved out of the list.
         if (mDiskProfilesList.ContainsFocus)
         {
            // set the focus somewhere else; this makes sure that the list loses focus
            // and can be deactivated
            staticDiskProfilesLabel.Focus();
         }
         return base.Deactivate();
      }

      /// <summary>
      /// The help ID is reassigned on every call, so the same ID comes back even if mHelpID was
      /// changed somewhere else.
      /// </summary>
      public override String GetHelpID()
      {
         mHelpID = "IDH_PBSM_VM_PROPS";
         return mHelpID;
      }

      /// <summary>
      /// Asks the property collector for ConfigurationEx.SpbmEnabled on one compute resource, then
      /// requests the profile manager with OnProfileManagerCreated as the callback.
      /// </summary>
      private void CheckSpbmFeatureEnablement()
      {
         // The enablement check runs once per page. Later activations reuse the cached result and
         // go straight to the profile manager.
         if (mSpbmEnabled.HasValue)
         {
            StoragePbmServicesFactory.GetStorageProfileManagerInstance(mCE.VIService,
                                                            OnProfileManagerCreated);
            return;
         }

         Vmomi.ComputeResource computeResource;
         // An existing VM is looked up by its own compute resource. A VM that does not exist yet
         // uses the compute resource of the output resource pool.
         if (mCE.VM != null)
         {
            computeResource = mCE.VIService.Inventory.ComputeResourceFor[mCE.VM];
         }
         else
         {
            computeResource = mCE.VIService.Inventory.ComputeResourceFor[mCE.OutResPool];
         }

         if (computeResource == null)
         {
            VpxDebug.Assert(false, "Edit VM dialog must always have target compute resource context.");
            return;
         }
         // The filter holds exactly one resource, which lets the callback compare the enabled
         // count with 1.
         Vmomi.ComputeResource[] ccrArray = { computeResource };
         PropertyCollector.FilterSpecArray filterSpecArray
            = PropertyCollectorOps.ToFilterSpecArray((IEnumerable) ccrArray,
                                                     new PropertyPath[]
                                                     {
                                                        VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled,
                                                     });

         mCE.VIService
            .UpdatesManager
            .PropertyCollector
            .RetrieveContents(filterSpecArray,
                              delegate(MethodInvocation method)
                              {
                                 if (method.Error != null)
                                 {
                                    Dialogs.ShowException(method.Error);
                                    // A failed query counts as disabled, so loading goes on and
                                    // the controls stay read-only. Every path that reaches
                                    // OnProfileManagerCreated sets mSpbmEnabled first, which the
                                    // later .Value reads depend on.
                                    mSpbmEnabled = false;
                                 }
                                 else
                                 {
                                    int spbmEnabledComputeResourcesCount =
                                      StoragePbmUtil.GetSpbmEnabledComputeResourcesCount(method);
                                    // The filter holds a single compute resource, so a count of
                                    // exactly 1 means SPBM is enabled on it.
                                    mSpbmEnabled = (spbmEnabledComputeResourcesCount == 1);

                                    if (!mSpbmEnabled.Value)
                                    {
                                       // This runs at most once per page, because mSpbmEnabled is
                                       // cached after this callback.
                                       ToolTip warningToolTip = new ToolTip();
                                       warningToolTip.SetToolTip(this.mHomeProfilePictureBox,
                                                                 Resource.GetString("StoragePBM.DisabledTargetComputeResource.VM"));
                                       mHomeProfilePictureBox.Image = Resource.GetImage("icons/warning");
                                       mHomeProfilePictureBox.Visible = true;
                                    }
                                 }

                                 // The profile manager is requested on both the error path and the
                                 // success path, so loading goes on either way.
                                 StoragePbmServicesFactory.GetStorageProfileManagerInstance(mCE.VIService,
                                                                                 OnProfileManagerCreated);
                              });
      }

      /// <summary>
      /// Without a profile manager the combo is emptied and loading ends. The disk list stays
      /// disabled.
      /// </summary>
      private void OnProfileManagerCreated(ProfileManager profileManager)
      {
         if (profileManager == null)
         {
            mHomeProfileComboBox.Items.Clear();
            mLoading = false;
            return;
         }

         // Kept for later activations and for name lookups in the event handlers.
         mStorageProfileManager = profileManager;

         // The list of profiles is fetched from the server only once. Later activations reuse
         // mStorageProfilesConfigInfoMap.
         if (!mStorageProfilesInformationAlreadyRetrieved)
         {
            // The first time through, OnStorageProfilesRetrieved builds the name list before it
            // starts the two loads.
            StoragePbmUtil.RetrieveStorageProfiles(mCE.VIService, OnStorageProfilesRetrieved);
         }
         else
         {
            // The two loads are started one after the other and finish independently. Each one
            // clears its own loading flag.
            LoadVmHomeProfile();
            LoadVirtualDisksAssociations();
         }
      }

      /// <summary>
      /// Both branches end in PopulateHomeStorageProfile: the server branch through
      /// OnFindAssociatedProfileRetrieved, the other one directly.
      /// </summary>
      private void LoadVmHomeProfile()
      {
         // The server is asked only for an existing VM, and only the first time. Otherwise the
         // home profile comes from the tracker spec, which holds any earlier choice.
         if (mCE.VM != null && !mHomeStorageProfileAlreadyRetrieved)
         {
            // The VM is bound to the spec before the query, so the spec refers to it whatever the
            // result is.
            mCE.VirtualDiskTaskTrackerSpec.VirtualMachine = mCE.VM;
            mStorageProfileManager
               .FindAssociatedProfile(mCE.VM, OnFindAssociatedProfileRetrieved);
         }
         else
         {
            // Covers a VM that does not exist yet and every activation after the first.
            mVmProfile = mCE.VirtualDiskTaskTrackerSpec.HomeProfile;
            PopulateHomeStorageProfile();
         }
      }

      /// <summary>
      /// Resolves each disk's profile in this order: the home profile when propagating, the spec's
      /// DiskProfiles, a matching disk marker, a server query for an existing VM, and otherwise
      /// none. disksCount counts the disks still unresolved, and the step that brings it to zero
      /// calls CheckForNewDiskStorageProfiles. Example: three disks, two found in DiskProfiles and
      /// one queried. After the loop the count is 1, and the query callback takes it to 0 and fills
      /// the list.
      /// </summary>
      private void LoadVirtualDisksAssociations()
      {
         // Editing is allowed only when SPBM is enabled and the user has the update privilege. The
         // combo and the propagate button follow the same rule.
         mDiskProfilesList.Enabled = (mSpbmEnabled.Value
                                      && StoragePbmUtil.HasUpdatePrivilege(mCE.VIService));
         // Marks the list as loading. PopulateDiskStorageProfiles clears this.
         mDiskProfilesList.Loading = true;
         // A fresh map on every call replaces any earlier associations.
         mVirtualDiskProfileMap = new Map<VirtualMachineDisk, StorageProfile>();

         mDiskDeviceSpecs = new VirtualDeviceSpecArray();

         foreach (VirtualDeviceSpec change in mCE.OutSpec.DeviceChange)
         {
            // Disks being removed are left out of the list.
            if (change.Operation_.HasValue
                && (change.Operation_ == VirtualDeviceSpec.Operation.remove))
            {
               continue;
            }

            if (change.Device is VirtualDisk)
            {
               mDiskDeviceSpecs.Append(change);
            }
         }

         // Starts at the number of disks and drops by one for each resolved disk. With no disks it
         // starts at 0.
         int disksCount = mDiskDeviceSpecs.Count;

         // The home profile is copied to all disks only in CloneDeploy mode, and only when the
         // spec asks for it.
         bool propagateHomeProfileToDisks = (mCE.Mode == ConfigEditor.EditorMode.CloneDeploy
                                             && mCE.VirtualDiskTaskTrackerSpec.PropagateHomeProfileToDisks);

         foreach (VirtualDeviceSpec diskVdev in mDiskDeviceSpecs)
         {
            // Vm is null when the VM does not exist yet. DiskKey is what the later lookups match
            // on.
            VirtualMachineDisk virtualMachineDisk = new VirtualMachineDisk();
            virtualMachineDisk.Vm = mCE.VM;
            virtualMachineDisk.DiskKey = diskVdev.Device.Key;

            // Every disk gets a map entry up front, so a disk with a failed or empty lookup still
            // shows NONE_PROFILE instead of being missing.
            mVirtualDiskProfileMap[virtualMachineDisk] = null;

            if (propagateHomeProfileToDisks)
            {
               // Each branch also writes the profile into the spec, so the spec ends up holding an
               // entry for every listed disk.
               mVirtualDiskProfileMap[virtualMachineDisk] = mCE.VirtualDiskTaskTrackerSpec.HomeProfile;

               mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                           mCE.VirtualDiskTaskTrackerSpec.HomeProfile);

               disksCount--;
            }
            else if (mCE.VirtualDiskTaskTrackerSpec.DiskProfiles != null
                     && mCE.VirtualDiskTaskTrackerSpec.DiskProfiles.ContainsKey(diskVdev.Device.Key))
            {
               mVirtualDiskProfileMap[virtualMachineDisk] =
                  mCE.VirtualDiskTaskTrackerSpec.DiskProfiles[virtualMachineDisk.DiskKey];

               mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                           mVirtualDiskProfileMap[virtualMachineDisk]);

               disksCount--;
            }
            else
            {
               // The marker records the disk's controller type, bus number and unit number for
               // slot matching.
               Sps.VirtualDiskMarker marker = CreateMarkerForDisk(diskVdev.Device);
               bool propagatedProfile = false;

               foreach (Sps.VirtualDiskMarker vdiskMarker in mCE.VirtualDiskTaskTrackerSpec.VirtualDiskMarkerArray)
               {
                  // A marker matches on the disk key, or on the same controller type, bus number
                  // and unit number. A disk whose key differs but sits in the same slot still
                  // takes the marker's profile.
                  if (marker.DiskKey == vdiskMarker.DiskKey
                      || (marker.BusNumber == vdiskMarker.BusNumber
                          && marker.ControllerType == vdiskMarker.ControllerType
                          && marker.UnitNumber == vdiskMarker.UnitNumber))
                  {
                     mVirtualDiskProfileMap[virtualMachineDisk] = vdiskMarker.Profile;
                     mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                                 vdiskMarker.Profile);
                     disksCount--;
                     propagatedProfile = true;
                     break;
                  }
               }

               if (!propagatedProfile)
               {
                 // With no VM there is no server association to query, so the disk gets no profile
                 // and counts as resolved right away.
                 if (mCE.VM == null)
                 {
                   disksCount--;
                   mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                               null);
                 }
                 else
                 {
                   // The answer arrives asynchronously, so this disk stays counted until its
                   // callback runs.
                   mStorageProfileManager.FindAssociatedProfileForDisk(virtualMachineDisk,
                                       delegate(MethodInvocation method)
                                       {
                                          // The decrement comes before the error check, so a
                                          // failed lookup still counts as resolved and the list
                                          // still gets filled.
                                          disksCount--;

                                          if (method.Error != null)
                                          {
                                             StoragePbmError.Handler(this, method);
                                          }
                                          else
                                          {
                                             StorageProfileArray storageProfileArray =
                                                (StorageProfileArray)method.ReturnValue;
                                             VpxDebug.Assert(storageProfileArray.Count <= 1,
                                                "SPMS. LoadVirtualDisksAssociations: Virtual Disk Cannot have more " +
                                                "than 1 Storage Profile assigned!");

                                             if (storageProfileArray.Count > 0)
                                             {
                                                mVirtualDiskProfileMap[virtualMachineDisk] = storageProfileArray[0];
                                                mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                                                            storageProfileArray[0]);
                                             }
                                             else
                                             {
                                                mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(virtualMachineDisk.DiskKey,
                                                                                                            null);
                                             }
                                          }

                                          // Only the callback that resolves the last disk fills
                                          // the list.
                                          if (disksCount == 0)
                                          {
                                             CheckForNewDiskStorageProfiles();
                                          }
                                       });
                 }
               }
            }
         }

         // Fills the list when every disk was resolved without a query, including when there are
         // no disks at all.
         if (disksCount == 0)
         {
            CheckForNewDiskStorageProfiles();
         }
      }

      /// <summary>
      /// Describes a disk by its slot: the controller's runtime type and bus number plus the disk's
      /// unit number.
      /// </summary>
      private Sps.VirtualDiskMarker CreateMarkerForDisk(VirtualDevice virtualDisk)
      {
         Sps.VirtualDiskMarker marker = new Sps.VirtualDiskMarker();
         // The disk must have a controller key, since Nullable.Value throws without one. The
         // controller must also be among the device changes in OutSpec.
         VirtualDeviceSpec controllerVdev = ConfigHelpers.FindDevice(mCE.OutSpec.DeviceChange,
                                                                     virtualDisk.ControllerKey.Value);
         // The cast requires the device found for the controller key to be a VirtualController.
         VirtualController controller = (VirtualController)controllerVdev.Device;
         // The runtime controller type tells apart controller kinds that can share bus numbers.
         marker.ControllerType = controller.GetType();
         marker.UnitNumber = virtualDisk.UnitNumber;
         marker.BusNumber = controller.BusNumber;

         return marker;
      }

      /// <summary>
      /// Handles the server's home profile answer. On error the combo is still filled, using
      /// whatever mVmProfile already holds, so it leaves the loading state.
      /// </summary>
      private void OnFindAssociatedProfileRetrieved(MethodInvocation method)
      {
         if (method.Error != null)
         {
            StoragePbmError.Handler(this, method);
            PopulateHomeStorageProfile();
            return;
         }
         else
         {
            Vmomi.Profile.ProfileArray profileArray = (Vmomi.Profile.ProfileArray)method.ReturnValue;
            VpxDebug.Assert(profileArray.Count <= 1,
               "SPBM. OnFindAssociatedProfileRetrieved: VM Cannot have more than 1 Storage Profile assigned!");

            if (profileArray.Count > 0)
            {
               // The result is stored both locally and in the spec, so later activations read it
               // from the spec.
               mVmProfile = (StorageProfile)profileArray[0];
               mCE.VirtualDiskTaskTrackerSpec.HomeProfile = mVmProfile;
               // Once the VM has a home profile on the server, disks are not overwritten with it.
               mCE.VirtualDiskTaskTrackerSpec.PropagateHomeProfileToDisks = false;
            }
         }

         PopulateHomeStorageProfile();
      }

      private void OnStorageProfilesRetrieved(Map<StorageProfile, StorageProfile.ConfigInfo> storageProfilesConfigInfoMap)
      {
         if (storageProfilesConfigInfoMap == null)
         {
            return;
         }

         mStorageProfilesInformationAlreadyRetrieved = true;
         mStorageProfilesConfigInfoMap = storageProfilesConfigInfoMap;
         // Names must exist before either load starts, because both populate methods read
         // mStorageProfilesNames.
         InitStorageProfiles();

         LoadVmHomeProfile();
         LoadVirtualDisksAssociations();
      }

      private void InitStorageProfiles()
      {
         mStorageProfilesNames = BuildStorageProfilesStringCollection(mStorageProfilesConfigInfoMap);
      }

      /// <summary>
      /// Example: a map holding profiles named Gold and Silver gives [NONE_PROFILE, Gold, Silver].
      /// The order after index 0 is the map's enumeration order.
      /// </summary>
      private static StringArray BuildStorageProfilesStringCollection(
         Map<StorageProfile, StorageProfile.ConfigInfo> storageProfilesConfigInfoMap)
      {
         // The capacity is one more than the number of profiles because index 0 always holds
         // NONE_PROFILE.
         StringArray storageProfilesStringArray = new StringArray(storageProfilesConfigInfoMap.Count + 1);

         storageProfilesStringArray.Append(NONE_PROFILE);

         foreach (KeyValuePair<StorageProfile, StorageProfile.ConfigInfo> storageProfileConfigInfoPair in
             storageProfilesConfigInfoMap)
         {
            StorageProfile.ConfigInfo storageProfileConfigInfo = storageProfileConfigInfoPair.Value;
            storageProfilesStringArray.Append(storageProfileConfigInfo.Name);
         }

         return storageProfilesStringArray;
      }

      /// <summary>
      /// Enabled only when SPBM is enabled and the user has the update privilege, the same rule
      /// used for the disk list.
      /// </summary>
      private void PopulateHomeStorageProfile()
      {
         mHomeProfileComboBox.Enabled = (mSpbmEnabled.Value
                                         && StoragePbmUtil.HasUpdatePrivilege(mCE.VIService));

         if (!mHomeStorageProfileAlreadyRetrieved)
         {
            mHomeProfileComboBox.Items.Clear();
            // The combo gets the same names in the same order as the disk drop-downs, which the
            // propagate button relies on.
            mHomeProfileComboBox.Items.AddRange((string[])mStorageProfilesNames.ToArray());
            // This selection change fires SelectedIndexChanged while mLoadingHomeProfile is still
            // true, so the handler ignores it and the spec is not rewritten. Clearing the flag
            // before this line would push the loaded value back into the spec. If the name is not
            // in the list, IndexOf gives -1 and nothing is selected.
            mHomeProfileComboBox.SelectedIndex = mHomeProfileComboBox.Items.IndexOf(GetVmHomeProfileName());
         }

         mLoadingHomeProfile = false;
         // mLoading turns false only once both halves are done, so the propagate button stays off
         // until the home combo and the disk list are both filled.
         mLoading = (mLoadingHomeProfile || mLoadingDiskProfiles);
         mPropagateButton.Enabled = (!mLoading
                                     && mSpbmEnabled.Value
                                     && StoragePbmUtil.HasUpdatePrivilege(mCE.VIService));

         // Set last, so the rebuild above runs only the first time.
         mHomeStorageProfileAlreadyRetrieved = true;
      }

      /// <summary>
      /// Returns NONE_PROFILE when there is no home profile or when it is not among the retrieved
      /// profiles.
      /// </summary>
      private string GetVmHomeProfileName()
      {
         if (mVmProfile != null && mStorageProfilesConfigInfoMap.ContainsKey(mVmProfile))
         {
            return mStorageProfilesConfigInfoMap[mVmProfile].Name;
         }

         return NONE_PROFILE;
      }

      /// <summary>
      /// NewDiskPolicies is keyed by disk key. A key that matches no listed disk is dropped by the
      /// Clear below without being applied.
      /// </summary>
      private void CheckForNewDiskStorageProfiles()
      {
         // This runs after every disk is resolved, so policies for new disks override whatever was
         // loaded from the spec or the server.
         foreach (int vdiskKey in mCE.NewDiskPolicies.Keys)
         {
            // Linear scan by DiskKey. The first match is updated and the scan stops.
            foreach (VirtualMachineDisk currentVirtualDisk in mVirtualDiskProfileMap.Keys)
            {
               if (currentVirtualDisk.DiskKey == vdiskKey)
               {
                  mVirtualDiskProfileMap[currentVirtualDisk] = mCE.NewDiskPolicies[vdiskKey];
                  mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(vdiskKey,
                                                                              mCE.NewDiskPolicies[vdiskKey]);
                  break;
               }
            }
         }

         // The policies are cleared so they are applied only once.
         mCE.NewDiskPolicies.Clear();
         // This is the single point where the disk list gets filled after resolution.
         PopulateDiskStorageProfiles();
      }

      /// <summary>
      /// Builds one row per entry in mDiskDeviceSpecs: a fixed label and a drop-down whose initial
      /// index is the disk's current profile name.
      /// </summary>
      private void PopulateDiskStorageProfiles()
      {
         mDiskProfilesList.Enabled = (mSpbmEnabled.Value
                                      && StoragePbmUtil.HasUpdatePrivilege(mCE.VIService));

         mDiskProfilesList.Loading = false;
         mDiskProfilesList.Items.Clear();

         StringCollection profileStringList = new StringCollection();
         // A fresh copy of the names is made for each call and shared by every row built in it.
         profileStringList.AddRange((string[])mStorageProfilesNames.ToArray());

         foreach (VirtualDeviceSpec diskVdev in mDiskDeviceSpecs)
         {
            VirtualDisk disk = (VirtualDisk)diskVdev.Device;
            ListViewItem item = new ListViewItem();
            // The item's tag wraps the device spec, and mDiskProfilesList_EndEdit reads the disk
            // back from it.
            ItemInfo itemInfo = new ItemInfo(diskVdev);

            item.Tag = itemInfo;

            // A disk without DeviceInfo is labeled as a new disk.
            String diskLabel = (disk.DeviceInfo != null
                                ? disk.DeviceInfo.Label
                                : Resource.GetString("VMConfig.RPDisk.NewDisk"));

            mDiskProfilesList.AddSimpleTextSubItem(item, ColumnId.Disk.ToString(), 0, diskLabel);

            string storageProfileName = GetStorageProfileNameForDisk(disk);
            // If the name is not among the choices, IndexOf returns -1.
            int storageProfileNameIndex = profileStringList.IndexOf(storageProfileName);

            // Adds the drop-down cell with all profile names as choices and the resolved index
            // selected.
            mDiskProfilesList.AddTextSubItem(item, profileStringList, storageProfileNameIndex,
                                             ColumnId.StorageProfile.ToString(), 1);

            mDiskProfilesList.Items.Add(item);
         }

         // Same completion rule as the home half: whichever half finishes second turns the
         // propagate button on.
         mLoadingDiskProfiles = false;
         mLoading = (mLoadingHomeProfile || mLoadingDiskProfiles);
         mPropagateButton.Enabled = (!mLoading
                                     && mSpbmEnabled.Value
                                     && StoragePbmUtil.HasUpdatePrivilege(mCE.VIService));
      }

      /// <summary>
      /// Finds the disk's entry by DiskKey. A null profile, a profile missing from the config map,
      /// or a disk with no entry each give NONE_PROFILE.
      /// </summary>
      private string GetStorageProfileNameForDisk(VirtualDisk disk)
      {
         // Before the disks are loaded, every disk shows NONE_PROFILE.
         if (mVirtualDiskProfileMap == null)
         {
            return NONE_PROFILE;
         }

         foreach (VirtualMachineDisk virtualMachineDisk in mVirtualDiskProfileMap.Keys)
         {
            if (virtualMachineDisk.DiskKey == disk.Key)
            {
               StorageProfile storageProfile = mVirtualDiskProfileMap[virtualMachineDisk];

               if (storageProfile != null && mStorageProfilesConfigInfoMap.ContainsKey(storageProfile))
               {
                  string profileName = mStorageProfilesConfigInfoMap[storageProfile].Name;
                  return profileName;
               }

               return NONE_PROFILE;
            }
         }

         return NONE_PROFILE;
      }

      /// <summary>
      /// Turns a display name back into a profile and its config. Both outputs are null for
      /// NONE_PROFILE and when no manager is available.
      /// </summary>
      private void GetStorageProfileForName(string name, out StorageProfile profile, out StorageProfile.ConfigInfo config)
      {
         profile = null;
         config = null;

         // Without a profile manager, every name resolves to no profile.
         if (mStorageProfileManager == null)
         {
            return;
         }

         // Profiles are found by display name. If two profiles share a name, the first one in map
         // order wins.
         if (mStorageProfilesConfigInfoMap != null && name != NONE_PROFILE)
         {
            foreach (KeyValuePair<StorageProfile, StorageProfile.ConfigInfo> storageProfileConfigInfoPair in
                mStorageProfilesConfigInfoMap)
            {
               StorageProfile storageProfileKey = storageProfileConfigInfoPair.Key;
               StorageProfile.ConfigInfo configInfoValue = storageProfileConfigInfoPair.Value;

               if (configInfoValue.Name == name)
               {
                  profile = storageProfileKey;
                  config = configInfoValue;
                  return;
               }
            }

         }

         // Reaching this point means no profile matched. That is expected only for NONE_PROFILE,
         // and then profile and config stay null, meaning "no profile".
         VpxDebug.Assert((name == NONE_PROFILE),
                         "SPBM: Could not find Storage Profile which is expected to exist.");
      }
      #region Event Handler

      /// <summary>
      /// Writes the user's home choice into the spec. Changes made while loading are skipped by the
      /// guard below.
      /// </summary>
      private void mHomeProfileComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (mLoadingHomeProfile)
         {
            return;
         }

         // The VM is bound to the spec on every change. It is null for a machine that does not
         // exist yet.
         mCE.VirtualDiskTaskTrackerSpec.VirtualMachine = mCE.VM;

         StorageProfile profile;
         StorageProfile.ConfigInfo config;
         // Text holds the selected display name, which is mapped back to a profile by name.
         GetStorageProfileForName(mHomeProfileComboBox.Text, out profile, out config);

         mCE.VirtualDiskTaskTrackerSpec.SetHomeProfile(profile, config, false);
      }

      /// <summary>
      /// Runs when a disk's profile cell is committed. e.Label carries the chosen name, and the
      /// disk is taken from the row's tag.
      /// </summary>
      private void mDiskProfilesList_EndEdit(object sender, LabelEditEventArgsEx e)
      {
         ItemInfo itemInfo = (ItemInfo)e.Item.Tag;
         VirtualDeviceSpec diskVdev = (VirtualDeviceSpec)itemInfo.Tag;
         VirtualDisk disk = (VirtualDisk)diskVdev.Device;

         string profileName = e.Label;

         StorageProfile storageProfile;
         StorageProfile.ConfigInfo config;
         GetStorageProfileForName(profileName, out storageProfile, out config);
         // NONE_PROFILE resolves to a null profile, which is written for the disk as no profile.
         mCE.VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(disk, storageProfile);
      }

      #endregion

      private void mPropagateButton_Click(object sender, EventArgs e)
      {
         // This relies on the home combo and every disk drop-down being built from the same
         // mStorageProfilesNames in the same order. Example: with names None, Gold, Silver,
         // choosing Silver (index 2) at home sets each disk row to index 2.
         int selectedProfileIndex = mHomeProfileComboBox.SelectedIndex;

         // Every row gets the same index, so all disks end up showing the home choice.
         foreach (ListViewItem item in mDiskProfilesList.Items)
         {
            // Rows with no drop-down object on the profile column are skipped.
            TextObject textObject = mDiskProfilesList.GetObject(item.SubItems[1]) as TextObject;

            if (textObject != null)
            {
               // The index and the text are both set so the drop-down and the shown text agree.
               textObject.MultiLineIndex = selectedProfileIndex;
               string selectedProfileName = textObject.TextList[selectedProfileIndex];
               item.SubItems[1].Text = selectedProfileName;

               LabelEditEventArgsEx eventArgs = new LabelEditEventArgsEx();
               eventArgs.Label = selectedProfileName;

               mDiskProfilesList.DoEndEdit(item,
                                           item.SubItems[1],
                                           selectedProfileName,
                                           null);
            }
         }
      }

      /// <summary>
      /// Disposes the designer container before the base class cleans up the controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout. A main table holds the home group in row 0 and the disk group in row 2.
      /// The home group stacks a label, the combo with the warning picture beside it, and the
      /// propagate button. The disk list has two columns: the disk column is not editable, while
      /// the profile column is editable as a drop-down. Text and layout values come from resources,
      /// and the combo, button and list events are wired here.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilesStorage));
         this.mHomeStorageProfileGroupBox = new System.Windows.Forms.GroupBox();
         this.staticHomeStorageProfileTableLayonPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticVmStorageProfileLabel = new System.Windows.Forms.Label();
         this.staticHomeProfileComboTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mHomeProfileComboBox = new System.Windows.Forms.ComboBox();
         this.mHomeProfilePictureBox = new System.Windows.Forms.PictureBox();
         this.mPropagateButton = new System.Windows.Forms.Button();
         this.mDiskStorageProfilesGroupBox = new System.Windows.Forms.GroupBox();
         this.staticDiskStorageProfilesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticDiskProfilesLabel = new System.Windows.Forms.Label();
         this.mDiskProfilesList = new EvteTo.CustomControls.ListViewEx();
         this.mDiskColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageProfileColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticMainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mHomeStorageProfileGroupBox.SuspendLayout();
         this.staticHomeStorageProfileTableLayonPanel.SuspendLayout();
         this.staticHomeProfileComboTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mHomeProfilePictureBox)).BeginInit();
         this.mDiskStorageProfilesGroupBox.SuspendLayout();
         this.staticDiskStorageProfilesTableLayoutPanel.SuspendLayout();
         this.staticMainTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHomeStorageProfileGroupBox
         // 
         resources.ApplyResources(this.mHomeStorageProfileGroupBox, "mHomeStorageProfileGroupBox");
         this.mHomeStorageProfileGroupBox.Controls.Add(this.staticHomeStorageProfileTableLayonPanel);
         this.mHomeStorageProfileGroupBox.Name = "mHomeStorageProfileGroupBox";
         this.mHomeStorageProfileGroupBox.TabStop = false;
         // 
         // staticHomeStorageProfileTableLayonPanel
         // 
         resources.ApplyResources(this.staticHomeStorageProfileTableLayonPanel, "staticHomeStorageProfileTableLayonPanel");
         this.staticHomeStorageProfileTableLayonPanel.Controls.Add(this.staticVmStorageProfileLabel, 0, 0);
         this.staticHomeStorageProfileTableLayonPanel.Controls.Add(this.staticHomeProfileComboTableLayoutPanel, 0, 1);
         this.staticHomeStorageProfileTableLayonPanel.Controls.Add(this.mPropagateButton, 0, 2);
         this.staticHomeStorageProfileTableLayonPanel.Name = "staticHomeStorageProfileTableLayonPanel";
         // 
         // staticVmStorageProfileLabel
         // 
         resources.ApplyResources(this.staticVmStorageProfileLabel, "staticVmStorageProfileLabel");
         this.staticVmStorageProfileLabel.AutoEllipsis = true;
         this.staticVmStorageProfileLabel.Name = "staticVmStorageProfileLabel";
         // 
         // staticHomeProfileComboTableLayoutPanel
         // 
         resources.ApplyResources(this.staticHomeProfileComboTableLayoutPanel, "staticHomeProfileComboTableLayoutPanel");
         this.staticHomeProfileComboTableLayoutPanel.Controls.Add(this.mHomeProfileComboBox, 0, 0);
         this.staticHomeProfileComboTableLayoutPanel.Controls.Add(this.mHomeProfilePictureBox, 1, 0);
         this.staticHomeProfileComboTableLayoutPanel.Name = "staticHomeProfileComboTableLayoutPanel";
         // 
         // mHomeProfileComboBox
         // 
         resources.ApplyResources(this.mHomeProfileComboBox, "mHomeProfileComboBox");
         this.mHomeProfileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mHomeProfileComboBox.Name = "mHomeProfileComboBox";
         this.mHomeProfileComboBox.SelectedIndexChanged += new System.EventHandler(this.mHomeProfileComboBox_SelectedIndexChanged);
         // 
         // mHomeProfilePictureBox
         // 
         resources.ApplyResources(this.mHomeProfilePictureBox, "mHomeProfilePictureBox");
         this.mHomeProfilePictureBox.Name = "mHomeProfilePictureBox";
         this.mHomeProfilePictureBox.TabStop = false;
         // 
         // mPropagateButton
         // 
         resources.ApplyResources(this.mPropagateButton, "mPropagateButton");
         this.mPropagateButton.Name = "mPropagateButton";
         this.mPropagateButton.UseVisualStyleBackColor = true;
         this.mPropagateButton.Click += new System.EventHandler(this.mPropagateButton_Click);
         // 
         // mDiskStorageProfilesGroupBox
         // 
         resources.ApplyResources(this.mDiskStorageProfilesGroupBox, "mDiskStorageProfilesGroupBox");
         this.mDiskStorageProfilesGroupBox.Controls.Add(this.staticDiskStorageProfilesTableLayoutPanel);
         this.mDiskStorageProfilesGroupBox.Name = "mDiskStorageProfilesGroupBox";
         this.mDiskStorageProfilesGroupBox.TabStop = false;
         // 
         // staticDiskStorageProfilesTableLayoutPanel
         // 
         resources.ApplyResources(this.staticDiskStorageProfilesTableLayoutPanel, "staticDiskStorageProfilesTableLayoutPanel");
         this.staticDiskStorageProfilesTableLayoutPanel.Controls.Add(this.staticDiskProfilesLabel, 0, 0);
         this.staticDiskStorageProfilesTableLayoutPanel.Controls.Add(this.mDiskProfilesList, 0, 1);
         this.staticDiskStorageProfilesTableLayoutPanel.Name = "staticDiskStorageProfilesTableLayoutPanel";
         // 
         // staticDiskProfilesLabel
         // 
         this.staticDiskProfilesLabel.AutoEllipsis = true;
         resources.ApplyResources(this.staticDiskProfilesLabel, "staticDiskProfilesLabel");
         this.staticDiskProfilesLabel.Name = "staticDiskProfilesLabel";
         // 
         // mDiskProfilesList
         // 
         this.mDiskProfilesList.AllowColumnReorder = true;
         this.mDiskProfilesList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mDiskProfilesList, "mDiskProfilesList");
         this.mDiskProfilesList.AntiAliasedText = false;
         this.mDiskProfilesList.ApplyMultiSelectionChanges = false;
         this.mDiskProfilesList.AutoResizeVertical = false;
         this.mDiskProfilesList.AutoSizeColumn = false;
         this.mDiskProfilesList.AutoSizeLastCol = false;
         this.mDiskProfilesList.CacheFilteredItems = false;
         this.mDiskProfilesList.CanSelectColumn = true;
         this.mDiskProfilesList.CanSelectSubItem = true;
         this.mDiskProfilesList.CanShowHeaderContextMenu = true;
         this.mDiskProfilesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mDiskProfilesList.CenterDraw = true;
         this.mDiskProfilesList.ChangeSelectionOnRightClick = true;
         this.mDiskProfilesList.CollapseExpandColumn = null;
         this.mDiskProfilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mDiskColumnHeader,
            this.mStorageProfileColumnHeader});
         this.mDiskProfilesList.ColumnsEx.Add(this.mDiskColumnHeader);
         this.mDiskProfilesList.ColumnsEx.Add(this.mStorageProfileColumnHeader);
         this.mDiskProfilesList.ComboBoxAutoSuggest = false;
         this.mDiskProfilesList.DefaultFilterColumns = null;
         this.mDiskProfilesList.DefaultImageColumn = 0;
         this.mDiskProfilesList.DefaultImageColumnIndex = -1;
         this.mDiskProfilesList.DefaultInlineEditColumnIndex = -1;
         this.mDiskProfilesList.DefaultShowFiltering = false;
         this.mDiskProfilesList.DesignProp = true;
         this.mDiskProfilesList.DisplayMessage = "";
         this.mDiskProfilesList.DoubleBuffer = true;
         this.mDiskProfilesList.DrawGrid = false;
         this.mDiskProfilesList.EnableClipboardCopying = true;
         this.mDiskProfilesList.EnableContextMenu = true;
         this.mDiskProfilesList.EnableDelete = false;
         this.mDiskProfilesList.EnableDrag = true;
         this.mDiskProfilesList.EnableRename = true;
         this.mDiskProfilesList.EnableSetRedraw = true;
         this.mDiskProfilesList.EnableShowInView = false;
         this.mDiskProfilesList.EnableShowInViewColor = false;
         this.mDiskProfilesList.EnableSubitemSelection = false;
         this.mDiskProfilesList.EndDrag = false;
         this.mDiskProfilesList.EndTrack = true;
         this.mDiskProfilesList.EscapeEdit = false;
         this.mDiskProfilesList.FullRowSelect = true;
         this.mDiskProfilesList.HasEmbeddedControls = false;
         this.mDiskProfilesList.HasFilterControl = false;
         this.mDiskProfilesList.HeaderColumnsWidthProp = "";
         this.mDiskProfilesList.HeaderControlHeight = 17;
         this.mDiskProfilesList.HeaderControlIntegral = 1;
         this.mDiskProfilesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mDiskProfilesList.InitialExpandState = true;
         this.mDiskProfilesList.InsertItems = false;
         this.mDiskProfilesList.IntegralHeight = false;
         this.mDiskProfilesList.ItemHeight = 17;
         this.mDiskProfilesList.Loading = false;
         this.mDiskProfilesList.MatrixView = false;
         this.mDiskProfilesList.MaxLengthInlineEditing = 80;
         this.mDiskProfilesList.Name = "mDiskProfilesList";
         this.mDiskProfilesList.PropagateCheckboxStates = true;
         this.mDiskProfilesList.RemoveSelectionOnClick = true;
         this.mDiskProfilesList.RemovingItems = false;
         this.mDiskProfilesList.SavePropWhenDestroyed = false;
         this.mDiskProfilesList.SavePropWhenModified = true;
         this.mDiskProfilesList.ShowLines = false;
         this.mDiskProfilesList.SortedColumnProp = "";
         this.mDiskProfilesList.SubitemSelectionIndex = -1;
         this.mDiskProfilesList.TopLevelContextMenu = true;
         this.mDiskProfilesList.UseCompatibleStateImageBehavior = false;
         this.mDiskProfilesList.UseDefaultLinkColor = true;
         this.mDiskProfilesList.UseHeaderFont = true;
         this.mDiskProfilesList.UseInitialExpandState = true;
         this.mDiskProfilesList.View = System.Windows.Forms.View.Details;
         this.mDiskProfilesList.EndEdit += new EvteTo.CustomControls.ListViewEditEventHandler(this.mDiskProfilesList_EndEdit);
         // 
         // mDiskColumnHeader
         // 
         this.mDiskColumnHeader.AllowDuplicateText = true;
         this.mDiskColumnHeader.AntiAliasedText = false;
         this.mDiskColumnHeader.CanCollapseExpand = false;
         this.mDiskColumnHeader.CanDisposeFont = true;
         this.mDiskColumnHeader.CanDrag = true;
         this.mDiskColumnHeader.CanEdit = false;
         this.mDiskColumnHeader.CanEditMultiSelect = false;
         this.mDiskColumnHeader.CanResize = true;
         this.mDiskColumnHeader.CanShowHide = true;
         this.mDiskColumnHeader.CanSort = true;
         this.mDiskColumnHeader.CheckBoxImage = null;
         this.mDiskColumnHeader.CheckBoxImageCount = 5;
         this.mDiskColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mDiskColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDiskColumnHeader.CollapseExpandImage = null;
         this.mDiskColumnHeader.CollapseExpandImageCount = 2;
         this.mDiskColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDiskColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mDiskColumnHeader.ColumnImage = null;
         this.mDiskColumnHeader.ColumnImageCount = 1;
         this.mDiskColumnHeader.ColumnImageCountEx = 1;
         this.mDiskColumnHeader.ColumnImageEx = null;
         this.mDiskColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDiskColumnHeader.Custom = false;
         this.mDiskColumnHeader.Disabled = false;
         this.mDiskColumnHeader.HasCheckBox = false;
         this.mDiskColumnHeader.HasMultiLineText = false;
         this.mDiskColumnHeader.HasRadioButton = false;
         this.mDiskColumnHeader.HdrColumnImageCount = 1;
         this.mDiskColumnHeader.HdrImageIndex = 0;
         this.mDiskColumnHeader.HeaderImage = null;
         this.mDiskColumnHeader.Hidden = false;
         this.mDiskColumnHeader.ImageOffset = 4;
         this.mDiskColumnHeader.IntegralHeight = false;
         this.mDiskColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDiskColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mDiskColumnHeader.LinkLabel = false;
         this.mDiskColumnHeader.RadioButtonImage = null;
         this.mDiskColumnHeader.RadioButtonImageCount = 6;
         this.mDiskColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDiskColumnHeader.Selected = false;
         this.mDiskColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDiskColumnHeader.TagEx = null;
         resources.ApplyResources(this.mDiskColumnHeader, "mDiskColumnHeader");
         this.mDiskColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mDiskColumnHeader.TextEx = "";
         this.mDiskColumnHeader.TextWrap = false;
         this.mDiskColumnHeader.ToolTip = null;
         this.mDiskColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mDiskColumnHeader.ValidateValue = false;
         this.mDiskColumnHeader.WidthEx = 127;
         // 
         // mStorageProfileColumnHeader
         // 
         this.mStorageProfileColumnHeader.AllowDuplicateText = true;
         this.mStorageProfileColumnHeader.AntiAliasedText = false;
         this.mStorageProfileColumnHeader.CanCollapseExpand = false;
         this.mStorageProfileColumnHeader.CanDisposeFont = true;
         this.mStorageProfileColumnHeader.CanDrag = true;
         this.mStorageProfileColumnHeader.CanEdit = true;
         this.mStorageProfileColumnHeader.CanEditMultiSelect = false;
         this.mStorageProfileColumnHeader.CanResize = true;
         this.mStorageProfileColumnHeader.CanShowHide = true;
         this.mStorageProfileColumnHeader.CanSort = true;
         this.mStorageProfileColumnHeader.CheckBoxImage = null;
         this.mStorageProfileColumnHeader.CheckBoxImageCount = 5;
         this.mStorageProfileColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mStorageProfileColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageProfileColumnHeader.CollapseExpandImage = null;
         this.mStorageProfileColumnHeader.CollapseExpandImageCount = 2;
         this.mStorageProfileColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStorageProfileColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStorageProfileColumnHeader.ColumnImage = null;
         this.mStorageProfileColumnHeader.ColumnImageCount = 1;
         this.mStorageProfileColumnHeader.ColumnImageCountEx = 1;
         this.mStorageProfileColumnHeader.ColumnImageEx = null;
         this.mStorageProfileColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStorageProfileColumnHeader.Custom = false;
         this.mStorageProfileColumnHeader.Disabled = false;
         this.mStorageProfileColumnHeader.HasCheckBox = false;
         this.mStorageProfileColumnHeader.HasMultiLineText = false;
         this.mStorageProfileColumnHeader.HasRadioButton = false;
         this.mStorageProfileColumnHeader.HdrColumnImageCount = 1;
         this.mStorageProfileColumnHeader.HdrImageIndex = 0;
         this.mStorageProfileColumnHeader.HeaderImage = null;
         this.mStorageProfileColumnHeader.Hidden = false;
         this.mStorageProfileColumnHeader.ImageOffset = 4;
         this.mStorageProfileColumnHeader.IntegralHeight = false;
         this.mStorageProfileColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageProfileColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mStorageProfileColumnHeader.LinkLabel = false;
         this.mStorageProfileColumnHeader.RadioButtonImage = null;
         this.mStorageProfileColumnHeader.RadioButtonImageCount = 6;
         this.mStorageProfileColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageProfileColumnHeader.Selected = false;
         this.mStorageProfileColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageProfileColumnHeader.TagEx = null;
         resources.ApplyResources(this.mStorageProfileColumnHeader, "mStorageProfileColumnHeader");
         this.mStorageProfileColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.DropDown;
         this.mStorageProfileColumnHeader.TextEx = "";
         this.mStorageProfileColumnHeader.TextWrap = false;
         this.mStorageProfileColumnHeader.ToolTip = null;
         this.mStorageProfileColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mStorageProfileColumnHeader.ValidateValue = false;
         this.mStorageProfileColumnHeader.WidthEx = 148;
         // 
         // staticMainTableLayoutPanel
         // 
         resources.ApplyResources(this.staticMainTableLayoutPanel, "staticMainTableLayoutPanel");
         this.staticMainTableLayoutPanel.Controls.Add(this.mHomeStorageProfileGroupBox, 0, 0);
         this.staticMainTableLayoutPanel.Controls.Add(this.mDiskStorageProfilesGroupBox, 0, 2);
         this.staticMainTableLayoutPanel.Name = "staticMainTableLayoutPanel";
         // 
         // ProfilesStorage
         // 
         this.Controls.Add(this.staticMainTableLayoutPanel);
         this.Name = "ProfilesStorage";
         resources.ApplyResources(this, "$this");
         this.mHomeStorageProfileGroupBox.ResumeLayout(false);
         this.mHomeStorageProfileGroupBox.PerformLayout();
         this.staticHomeStorageProfileTableLayonPanel.ResumeLayout(false);
         this.staticHomeStorageProfileTableLayonPanel.PerformLayout();
         this.staticHomeProfileComboTableLayoutPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mHomeProfilePictureBox)).EndInit();
         this.mDiskStorageProfilesGroupBox.ResumeLayout(false);
         this.staticDiskStorageProfilesTableLayoutPanel.ResumeLayout(false);
         this.staticDiskStorageProfilesTableLayoutPanel.PerformLayout();
         this.staticMainTableLayoutPanel.ResumeLayout(false);
         this.staticMainTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
