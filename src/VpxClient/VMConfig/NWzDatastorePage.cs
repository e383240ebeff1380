/*
 * Drives the wizard page that chooses where a new, cloned, deployed or imported virtual machine's
 * files are placed. It offers a basic list of datastores and storage pods, and for clone and
 * deploy also an advanced per-disk locator. When the target datastore changes, OnActivate resets
 * state and starts an asynchronous chain: original VM config, then the storage profile manager,
 * then the VM's home profile. Both selectors are populated, and FinishPageActivation runs once
 * each has reported that it is initialized. Later selection changes push the choice into the
 * wizard through the Establish methods, then call RunTests, whose outcome reaches the Next button
 * through UpdateNextEnabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using VpxClientCommon.WizardFramework;
using VpxClient.VMMigration;
using VpxClient.Ovf.Import;
using VpxClient.Common.Localization;
using QuabeVia.Utils;
using VpxClientCommon;
using Sps.Profile;
using System.Text;
using VpxClientCommon.Util;
using QuabeVia;
using System.ComponentModel;
using VpxClient.StoragePBM;

namespace VpxClient.VMConfig;

/// <summary>
/// Page state is shared between the two selectors: the populated flags gate activation and disk
/// format handling, and mUseAdvanced decides which selector every getter and Establish method
/// reads.
/// </summary>
public class NWzDatastorePage : TocWzPage {
	private IContainer components;
	private TableLayoutPanel mPnlMain;
	private Panel mPnlDiskFormat;
	private Panel mPnlDatastoresAndPods;
	private Panel mPnlStoragePlacement;
	private Panel mPnlAdvanced;
	private Panel mPnlCompatibility;
	private ComboBox mCmbBxDiskFormat;
	private Button mBtnAdvanced;
	private Label mLblDiskFormat;
	private Label mLblHelp;
	private Label mLblCompatibility;
	private ImageList imgDatastores;
	private UserControlDatastoresAndStoragePods mCtrlDatastoresAndPods;
	private UserControlDiskLocator mCtrlDiskLocator;
	private MigrationCompatibilityUserControl mCtrlCompatibility;

	/// <summary>
	/// The owning wizard, set only by the wizard constructor; the mode properties return false when
	/// it is null, so the designer constructor leaves every mode off.
	/// </summary>
	private NWz mNWz;
	/// <summary>
	/// True while the per-disk locator view is shown; toggled by the button, set from a relocate
	/// spec in InitCurrentDatastore and reset to false when the basic selector is repopulated.
	/// </summary>
	private bool mUseAdvanced;
	/// <summary>
	/// Scheduled-task datastore reference, used by SetSelection only when mDatastoreName is null,
	/// because the name is checked first for each candidate.
	/// </summary>
	private Vmomi.Datastore mDefaultDatastore;
	private string mDatastoreName;
	/// <summary>
	/// Filled asynchronously in BeginRetrieveProperties; stays null when there is no original VM,
	/// and EstablishCloneDatastoreBasic then builds an empty disk locator array.
	/// </summary>
	private Vmomi.Vm.ConfigInfo mOriginalVmConfig;
	private Sps.Profile.ProfileManager mStorageProfileManager;
	/// <summary>
	/// The original VM's first associated home profile and its config; given to the basic selector
	/// and restored by the reset event.
	/// </summary>
	private StorageProfile mOriginalHomeProfile;
	private StorageProfile.ConfigInfo mOriginalHomeProfileConfig;
	private Vmomi.HostSystem mTargetHost;
	/// <summary>
	/// The two populated flags form a rendezvous: whichever selector finishes second triggers
	/// FinishPageActivation, and the disk format handler ignores changes until both are true.
	/// </summary>
	private bool mBasicSelectorPopulated;
	private bool mAdvancedSelectorPopulated;
	/// <summary>
	/// Last home profile chosen in the advanced view, kept so ShowAdvancedView(true) can reapply it
	/// after the user toggles back from basic.
	/// </summary>
	private StorageProfile mAdvancedModeHomeProfile;
	private StorageProfile.ConfigInfo mAdvancedModeProfileConfig;
	/// <summary>
	/// Stores the last value given to Next, so reactivating without reinitialization restores it
	/// without rerunning validation.
	/// </summary>
	private bool mIsLastCheckSuccessful;
	/// <summary>
	/// Target datastore array seen at the last initialization, compared by
	/// ReinitializationRequired.
	/// </summary>
	private Vmomi.Vm.DatastoreInfoArray mCurrentDatastore;
	private bool mDiskFormatChangeSupported = true;
	/// <summary>
	/// Result of the last SDRS consistency check, computed in RunCloneTests and read later by the
	/// asynchronous OnProvisioningCheckFinished.
	/// </summary>
	private bool mConsistentSDRSPlacement = true;

	/// <summary>
	/// Callers unhook before hooking; removing a handler that is not subscribed does nothing, so
	/// repeated population leaves exactly one subscription per handler.
	/// </summary>
	private void HookUserControlDiskLocatorEvents() {
		mCtrlDiskLocator.VmxDatastoreInfoChanged += mUserControlDiskLocator_VmxDatastoreInfoChanged;
		mCtrlDiskLocator.DiskLocatorArrayChanged += mUserControlDiskLocator_DiskLocatorArrayChanged;
		mCtrlDiskLocator.OnDiskProfileChanged += mUserControlDiskLocator_OnDiskProfileChanged;
		mCtrlDiskLocator.OnHomeProfileChanged += mUserControlDiskLocator_OnHomeProfileChanged;
		mCtrlDiskLocator.InitializeComplete += OnAdvancedSelectorInitialized;
	}

	private void UnhookUserControlDiskLocatorEvents() {
		mCtrlDiskLocator.VmxDatastoreInfoChanged -= mUserControlDiskLocator_VmxDatastoreInfoChanged;
		mCtrlDiskLocator.DiskLocatorArrayChanged -= mUserControlDiskLocator_DiskLocatorArrayChanged;
		mCtrlDiskLocator.OnDiskProfileChanged -= mUserControlDiskLocator_OnDiskProfileChanged;
		mCtrlDiskLocator.OnHomeProfileChanged -= mUserControlDiskLocator_OnHomeProfileChanged;
		mCtrlDiskLocator.InitializeComplete -= OnAdvancedSelectorInitialized;
	}

	private void HookBasicSelectorEvents() {
		mCtrlDatastoresAndPods.ControlInitialized += OnBasicSelectorInitialized;
	}

	private void UnhookBasicSelectorEvents() {
		mCtrlDatastoresAndPods.ControlInitialized -= OnBasicSelectorInitialized;
	}

	/// <summary>
	/// The profile is applied to the wizard with propagation off, and it is also remembered so that
	/// switching back to the advanced view restores it.
	/// </summary>
	private void mUserControlDiskLocator_OnHomeProfileChanged(object sender, Vmomi.VirtualMachine vm, StorageProfile profile, StorageProfile.ConfigInfo configInfo) {
		mNWz.EstablishHomeStorageProfile(profile, configInfo);
		mNWz.SetHomeStorageProfilePropagation(false);
		mAdvancedModeHomeProfile = profile;
		mAdvancedModeProfileConfig = configInfo;
	}

	/// <summary>
	/// Stores a per-disk profile keyed by disk id in the wizard's tracker spec; nothing is applied
	/// on this page.
	/// </summary>
	private void mUserControlDiskLocator_OnDiskProfileChanged(object sender, Vmomi.VirtualMachine vm, int diskId, StorageProfile profile, StorageProfile.ConfigInfo configInfo) {
		mNWz.VirtualDiskTaskTrackerSpec.AddDiskProfile(diskId, profile, configInfo);
	}

	/// <summary>
	/// If the advanced selector is not used, CheckAndEnableAdvancedPlacement has already set its
	/// flag, so this handler alone completes activation.
	/// </summary>
	private void OnBasicSelectorInitialized(object sender, EventArgs e) {
		mBasicSelectorPopulated = true;

		if (mAdvancedSelectorPopulated) {
			FinishPageActivation();
		}
	}

	/// <summary>
	/// Tests run here only when the advanced view is already active, for example after
	/// InitCurrentDatastore chose it from a spec with disk locators.
	/// </summary>
	private void OnAdvancedSelectorInitialized(object sender, EventArgs e) {
		mAdvancedSelectorPopulated = true;

		if (mBasicSelectorPopulated) {
			FinishPageActivation();
		}

		if (mUseAdvanced) {
			RunTests();
		}
	}

	/// <summary>
	/// Storage policies are disabled for a single-host inventory and for scheduled tasks.
	/// </summary>
	public override void OnActivate() {
		bool enableStoragePolicies = !((TocWizard) mNWz).VimContext.Service.Inventory.IsSingleHost && !mNWz.IsScheduling;
		mCtrlDatastoresAndPods.EnableStoragePolicies(enableStoragePolicies);

		// Reinitialization disables Next and the toggle button, then starts both selectors.
		// CheckAndEnableAdvancedPlacement must run after the flags are cleared, because it may set
		// the advanced flag back to true right away.
		if (ReinitializationRequired()) {
			mCtrlDatastoresAndPods.Clear();
			mBasicSelectorPopulated = false;
			mAdvancedSelectorPopulated = false;
			mBtnAdvanced.Enabled = false;
			mUseAdvanced = false;
			UpdateHelpTextLabel();
			UpdateNextEnabled(false);
			EnableDiskFormatControls(false);
			CheckAndEnableAdvancedPlacement();
			BeginRetrieveProperties();
		} else {
			// The same target means both selectors keep their contents; only focus and the last
			// Next state are restored.
			FocusChildControl();
			UpdateNextEnabled(mIsLastCheckSuccessful);
		}
	}

	/// <summary>
	/// Returns false only when the target datastore is non-null and equivalent to the stored one;
	/// otherwise it records the new array and returns true, so a null target always forces
	/// reinitialization.
	/// </summary>
	private bool ReinitializationRequired() {
		VpxDebug.Assert(mNWz.Target != null, "mNWz.Target is null");

		if (mNWz.Target.Datastore != null && mNWz.Target.Datastore.IsEquivalent(mCurrentDatastore)) {
			return false;
		}
		mCurrentDatastore = mNWz.Target.Datastore;

		return true;
	}

	/// <summary>
	/// Retrieve the configuration of the original virtual machine and its
	/// associated home storage profile, then initialize the page
	/// </summary>
	private void BeginRetrieveProperties() {
		// New VM and import have no original VM, so there is no config or home profile to fetch.
		if (mNWz.OriginalVM == null) {
			InitializePage();
			return;
		}

		// Runs asynchronously; on error the failure is only traced and the rest of this chain does
		// not run.
		mNWz.OriginalVM.GetConfig(pi => {
			if (pi.Error != null) {
				VpxDebug.Log.Trace(pi.Error);
				return;
			}
			mOriginalVmConfig = (Vmomi.Vm.ConfigInfo) pi.ReturnValue;
			VmomiSupport.Service service = ((TocWizard) mNWz).VimContext.Service;
                
			OnStoragePbmServiceCreated<Sps.Profile.ProfileManager> profileMgrCreated = null;
			// A null manager means storage profile services are not available, so the page
			// initializes without a home profile.
			profileMgrCreated = delegate(Sps.Profile.ProfileManager manager) {
				mStorageProfileManager = manager;
				if (mStorageProfileManager == null) {
					InitializePage();
					return;
				}
				mStorageProfileManager.FindAssociatedStorageProfile(mNWz.OriginalVM, OnOriginalHomeProfileRetrieved);
			};

			StoragePbmServicesFactory.GetStorageProfileManagerInstance(service, profileMgrCreated);
		});
	}

	/// <summary>
	/// Errors are reported through StoragePbmError but the page still initializes; from a non-empty
	/// result only the first profile is used.
	/// </summary>
	private void OnOriginalHomeProfileRetrieved(MethodInvocation method) {
		if (method.Error != null) {
			StoragePbmError.Handler(this, method);
			InitializePage();
			return;
		}
		
		StorageProfileArray resultList = method.ReturnValue as StorageProfileArray;
		if (resultList == null || resultList.Count == 0) {
			InitializePage();
			return;
		}

		mOriginalHomeProfile = resultList[0];
		mOriginalHomeProfile.QueryConfigInfo(new MethodInvocationReturnHandler(OnOriginalHomeProfileConfigRetrieved));
	}

	/// <summary>
	/// InitializePage runs whether or not the config query succeeded; on error the stored config
	/// keeps its previous value.
	/// </summary>
	private void OnOriginalHomeProfileConfigRetrieved(MethodInvocation mi) {
		if (mi.Error != null) {
			StoragePbmError.Handler(this, mi);
		} else {
			mOriginalHomeProfileConfig = mi.ReturnValue as StorageProfile.ConfigInfo;
		}

		InitializePage();
	}

	/// <summary>
	/// Selection comes first because EstablishCloneDatastore reads the selected item. For an import
	/// that is not yet complete, NotApplicable hides the compatibility panel.
	/// </summary>
	private void FinishPageActivation() {
		SetSelection();
		
		if (!Complete && mNWz.Mode == NWzModes.OvfImport) {
			OnValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction.NotApplicable);
		}

		if (CloneVMMode || DeployVMMode) {
			EstablishCloneDatastore();
		}
		// Setting the index raises the combobox change handler when the index changes, and both
		// populated flags are already true at this point, so the handler takes effect.
		if (mDiskFormatChangeSupported) {
			mCmbBxDiskFormat.SelectedIndex = 0;
		}

		//enable advanced button only if its creation(cloning)/(clone to template) mode
		mBtnAdvanced.Enabled = (mNWz.OriginalVM != null) && (CloneVMMode || DeployVMMode);
		FocusChildControl();
	}

	private void FocusChildControl() {
		if (AdvancedMode) {
			mCtrlDiskLocator.Focus();
		} else {
			mCtrlDatastoresAndPods.Focus();
		}
	}

	/// <summary>
	/// The asserts are debug-only checks of wizard state; population runs regardless.
	/// </summary>
	private void InitializePage() {
		VpxDebug.Assert(!mNWz.mForceDatastore, "Shouldn't get to this page if forced");
		VpxDebug.Assert(mNWz.OutDatacenter != null);
		VpxDebug.Assert(mNWz.OutCluster != null);
		VpxDebug.Assert(mNWz.Target != null);
		PopulateDatastoreSelector();
	}

	// build and filter vms and datastores
	// initialize the datastores and hosts selection
	private void PopulateDatastoreSelector() {
		// Always starts in basic view with read-only datastores filtered out;
		// ShowAdvancedView(false) also pushes the basic selector's home profile once the advanced
		// selector is populated.
		mUseAdvanced = false;
		Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mNWz.Target);
		PopulateBasicSelector(datastoreInfoArray);
		ShowAdvancedView(false);
	}

	/// <summary>
	/// Enable the 'advanced' placement option if we are cloning. If we are
	/// not cloning, then nothing to do.
	/// </summary>
	private void CheckAndEnableAdvancedPlacement() {
		// The advanced panel exists only when cloning or deploying an existing VM; in every other
		// case its flag is marked populated at once so activation waits only for the basic
		// selector.
		if (mNWz.OriginalVM != null) {
			if (CloneVMMode || DeployVMMode) {
				mPnlAdvanced.Visible = true;
				PopulateAdvancedSelector();
				return;
			}
		}
		mPnlAdvanced.Visible = false;
		mAdvancedSelectorPopulated = true;
	}
    
	// gets the current datastore from wizard
	private StorageSummaryInfo GetInitialDatastoreInfo() {
		// Null when there is no wizard or no output datastore has been chosen yet; SetSelection
		// treats null as "no prior choice".
		return (mNWz != null) ? mNWz.OutDatastore : null;
	}

	// initialize controls
	private void PopulateBasicSelector(Vmomi.Vm.DatastoreInfoArray datastoreInfoArray) {
		// Attach, then the profile and compute resource, then Initialize; the selector raises
		// ControlInitialized afterwards, which leads to OnBasicSelectorInitialized.
		UnhookBasicSelectorEvents();
		HookBasicSelectorEvents();

		mCtrlDatastoresAndPods.Attach(datastoreInfoArray, mTargetHost);
		mCtrlDatastoresAndPods.SelectedStorageProfile = mOriginalHomeProfile;
		mCtrlDatastoresAndPods.SelectedStorageProfileConfig = mOriginalHomeProfileConfig;
		mCtrlDatastoresAndPods.TargetComputeResource = mNWz.OutCluster;
		mCtrlDatastoresAndPods.Initialize();
	}

	/// <summary>
	/// A prior output datastore in the wizard wins and stops here. Otherwise the current selection
	/// is kept, or a default is picked: the datastore with the most free space for normal mode on
	/// an SMB instance, else the first.
	/// </summary>
	private void SetSelection() {
		Vmomi.ManagedEntity selectedItem = mCtrlDatastoresAndPods.SelectedItem;
		StorageSummaryInfo outDatastore = GetInitialDatastoreInfo();

		//scheduled tasks edit task wizard
		if (mNWz.IsScheduling && outDatastore == null) {
			if (mDatastoreName != null || mDefaultDatastore != null) {
				Vmomi.Vm.DatastoreInfoArray datastoreArray = NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mNWz.Target);

				// locate the scheduled task's datastore in the list of datastores
				foreach (Vmomi.Vm.DatastoreInfo dsInfo in datastoreArray) {
					if (mDatastoreName != null) {
						if (dsInfo.Datastore.Name == mDatastoreName) {
							outDatastore = new StorageSummaryInfo(dsInfo.Datastore);
							break;
						}
					} else if (mDefaultDatastore != null) {
						if (dsInfo.Datastore.Datastore == mDefaultDatastore) {
							outDatastore = new StorageSummaryInfo(dsInfo.Datastore);
							break;
						}
					}
				}
				if (outDatastore != null) {
					mCtrlDatastoresAndPods.SetSelectedDatastore(outDatastore.Entity);
				}
			}
		}

		if (outDatastore != null) {
			return;
		}

		if (selectedItem == null) {
			if (mNWz.Mode == NWzModes.Normal && mNWz.IsSmbVcInstance) {  // SMB bug: 126581
				mCtrlDatastoresAndPods.SelectDatastoreWithMostFreeSpace();
			} else {
				mCtrlDatastoresAndPods.SelectFirstDatastore();
			}
		} else {
			mCtrlDatastoresAndPods.SetSelectedDatastore(selectedItem);
		}
	}

	//advanced placement fills the grid of disks / vmx to datastores
	private void PopulateAdvancedSelector() {
		// The assert reports a null target in debug builds; the guard returns without attaching
		// anything in either build.
		VpxDebug.Assert(mNWz.Target != null, "mNWz.Target is null");

		if (mNWz.Target == null) {
			return; 
		}

		UnhookUserControlDiskLocatorEvents();
		HookUserControlDiskLocatorEvents();

		// add everything to advanced page
		Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mNWz.Target);
		// Datastores are attached before the wizard and VM, and the clone spec's existing disk
		// locators come last so that earlier per-disk choices reappear.
		mCtrlDiskLocator.Attach(datastoreInfoArray);
		mCtrlDiskLocator.Wizard = mNWz;

		if (mNWz != null) {
			mCtrlDiskLocator.TargetComputeResource = mNWz.OutCluster;
			if (mNWz.OriginalVM != null) {
				mCtrlDiskLocator.SetVirtualMachine(mNWz.OriginalVM);
			}

			if (mNWz.OutCloneSpec != null && mNWz.OutCloneSpec.Location != null) {
				mCtrlDiskLocator.SetDiskLocatorArray(mNWz.OutCloneSpec.Location.Disk);
			}
		}
	}

	// this is how validation works in the wizard framework, this gets called before going to the next page
	public override PageValidationResult ValidateData() {
		// Validation before leaving the page checks only datastore permissions, and only in
		// whichever selector is currently in use.
		bool bDatastorePermissionsPresent;

		if (!AdvancedMode) {
			bDatastorePermissionsPresent = mCtrlDatastoresAndPods.CheckDatastorePermission();
		} else {
			bDatastorePermissionsPresent = mCtrlDiskLocator.CheckDatastorePermission();
		}

		return bDatastorePermissionsPresent ? PageValidationResult.Success : PageValidationResult.Failure;
	}

	// establishes datastores to be used by wizard
	private void EstablishDatastore(StorageSummaryInfo summaryInfo) {
		// The pod is cleared before the datastore is set, so the wizard never holds both; a null
		// summary leaves the previous choice untouched.
		if (mNWz != null) {
			if (summaryInfo != null) {
				mNWz.EstablishStoragePod(null);
				mNWz.EstablishDatastore(summaryInfo);
			}
		}
	}

	/// <summary>
	/// Mirror of EstablishDatastore: the datastore is cleared first so that only the pod remains.
	/// </summary>
	private void EstablishStoragePod(StorageSummaryInfo summaryInfo) {
		if (mNWz != null) {
			if (summaryInfo != null) {
				mNWz.EstablishDatastore(null);
				mNWz.EstablishStoragePod(summaryInfo);
			}
		}
	}

	private void EstablishDatastoreOrStoragePod(StorageSummaryInfo summaryInfo) {
		if (summaryInfo == null) {
			return;
		}

		// Any entity that is not a StoragePod is treated as a datastore.
		if (summaryInfo.Entity is Vmomi.StoragePod) {
			EstablishStoragePod(summaryInfo);
		} else {
			EstablishDatastore(summaryInfo);
		}
	}

	private void EstablishDiskMap(DiskFileLocatorArray diskLocatorArray) {
		if (CloneVMMode || DeployVMMode) {
			mNWz.EstablishDiskMap(diskLocatorArray);
		}
	}

	// called by this wizard
	private void EstablishNormalDatastore() {
		StorageSummaryInfo summaryInfo = mCtrlDatastoresAndPods.GetSelectedStorageSumaryInfo();
		EstablishDatastoreOrStoragePod(summaryInfo);
	}

	// called from this class only
	private void EstablishCloneDatastore() {
		if (AdvancedMode) {
			EstablishCloneDatastoreAdvanced();
		} else {
			EstablishCloneDatastoreBasic();
		}
	}

	/// <summary>
	/// In basic mode every disk follows the selected storage, so the per-disk locations in the
	/// clone spec are cleared. Then one DiskFileLocator is built for each VirtualDisk device in the
	/// original config, with the combobox's disk format. For example, a VM with two disks and a
	/// CD-ROM gets two locators. The resulting array replaces the wizard's
	/// CloneDeployDiskLocatorArray.
	/// </summary>
	private void EstablishCloneDatastoreBasic() {
		if (AdvancedMode == true) {
			return;
		}        

		Vmomi.Vm.RelocateSpec relocateSpec = GetRelocateSpec();
		// disk locator
		if (relocateSpec != null) {
			relocateSpec.Disk = null;
		}

		StorageSummaryInfo summaryInfo = mCtrlDatastoresAndPods.GetSelectedStorageSumaryInfo();
		EstablishDatastoreOrStoragePod(summaryInfo);

		Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mNWz.Target);

		var diskLocatorArray = new DiskFileLocatorArray();
		if (mOriginalVmConfig != null) {
			foreach (Vmomi.Vm.Device.VirtualDevice device in mOriginalVmConfig.Hardware.Device) {
				if (device is Vmomi.Vm.Device.VirtualDisk) {
					var virtualDisk = (Vmomi.Vm.Device.VirtualDisk) device;
					var diskFileLocator = new DiskFileLocator(mNWz.OriginalVM, virtualDisk, summaryInfo, datastoreInfoArray);

					Vmomi.Vm.RelocateSpec.DiskLocator diskData = Vmomi.Vm.RelocateSpec.DiskLocator.NewInstance();
					diskData.DiskId = diskFileLocator.DiskId;
					diskData.DiskMoveType = diskFileLocator.DiskMoveType;
					diskData.DiskBackingInfo = virtualDisk.Backing.ValueClone() as Vmomi.Vm.Device.VirtualDevice.BackingInfo;
					diskFileLocator.DiskLocator = diskData;

					// If disk format is set in Advanced mode then retain it.
					diskFileLocator.SetDiskFormat(mCmbBxDiskFormat.Text);
					diskLocatorArray.Add(diskFileLocator);
				}
			}
		}
		mNWz.CloneDeployDiskLocatorArray = diskLocatorArray;
	}

	// this is also called by this class only
	private void EstablishCloneDatastoreAdvanced() {
		if (AdvancedMode == false) {
			return;
		}
		StorageSummaryInfo summaryInfo = GetVmxStorageInfo(mNWz.OriginalVM);
		//vmxStorage could be datastore or storage-pod in the SDRS case
		EstablishDatastoreOrStoragePod(summaryInfo);

		mCtrlDiskLocator.UpdateDiskFormat();

		DiskFileLocatorArray diskLocatorArray = mCtrlDiskLocator.GetDiskFileLocatorArray(GetVirtualMachine());
		EstablishDiskMap(diskLocatorArray);
	}

	/// <summary>
	/// Add additional items to our listview.
	/// </summary>
	/// <param name="listView"></param>
	public override void AddSummaryItems(ListView listView) {
		// Each mode adds its own rows; clone and deploy also add a disk format row.
		if (NewVMMode) {
			AddNormalSummaryItems(listView);
		} else if (ImportVMMode) {
			AddImportSummaryItems(listView);
		} else if (CloneVMMode || DeployVMMode) {
			AddCloneSummaryItems(listView);
			AddDiskFormatSummaryItems(listView);
		}
	}

	/// <summary>
	/// Initialize the page if the datastore has changed
	/// </summary>
	/// <param name="spec"></param>
	public void InitCurrentDatastore(Vmomi.Vm.RelocateSpec spec) {
		// Advanced is chosen when the spec carries any disk locators; for example, a spec with two
		// disk entries opens the per-disk view. The spec datastore is kept so that SetSelection
		// can select it again.
		mUseAdvanced = spec.Disk != null && spec.Disk.Count > 0;
		mDefaultDatastore = spec.Datastore;
		mCtrlDiskLocator.SetDiskLocatorArray(spec.Disk);
		mCtrlDiskLocator.SetInitialConfigDatastore(spec.Datastore);
		ShowAdvancedView(mUseAdvanced); // Disk Locator should be enabled in Advanced mode only.
	}

	/// <summary>
	/// The caller must pass at least two characters; "[ds1]" becomes "ds1". A shorter string makes
	/// Remove throw ArgumentOutOfRangeException.
	/// </summary>
	public void InitDatastoreName(string sDatastoreName) {
		// remove [ and ] from the name
		mDatastoreName = sDatastoreName.Remove(0, 1);
		mDatastoreName = mDatastoreName.Remove((mDatastoreName.Length - 1), 1);
	}

	/// <summary>
	/// mSummaryOption and mSummaryValue are set before base.AddSummaryItems is called; for a
	/// storage pod both the label and the value change.
	/// </summary>
	public void AddNormalSummaryItems(ListView listView) {
		mSummaryOption = Resource.GetString("NWz.Summary.Datastore");
		if (mNWz.OutDatastore != null) {
			mSummaryValue = mNWz.OutDatastore.Name;
		} else if (mNWz.OutStoragePod != null) {
			mSummaryValue = GetRecommendedDatastoreStringFormatted();
			mSummaryOption = Resource.GetString("NWz.Summary.StoragePod");
		} else {
			mSummaryValue = string.Empty;
		}

		mSummaryValue = Helper.UnescapeSpecialCharacters(mSummaryValue); // unescape name
		base.AddSummaryItems(listView);
		AddStorageProfileSummaryItems(listView);
	}

	/// <summary>
	/// The home profile row is added only when the tracker reports at least one associated profile
	/// name.
	/// </summary>
	private void AddStorageProfileSummaryItems(ListView listView) {
		if (listView == null) {
			return;
		}

		string optionName = Resource.GetString("NWz.Summary.StorageProfile.HomeProfile");
		string associatedStorageProfilesNames = mNWz.VirtualDiskTaskTrackerSpec.GetAssociatedStorageProfilesNames();
		if (!string.IsNullOrEmpty(associatedStorageProfilesNames)) {
			var item = new ListViewItem(optionName);
			item.SubItems.Add(associatedStorageProfilesNames);
			listView.Items.Add(item);
		}
	}

	public void AddImportSummaryItems(ListView listView) {
		mSummaryOption = Resource.GetString("NWz.Summary.Datastore");
		if (mNWz.OutDatastore != null) {
			mSummaryValue = mNWz.OutDatastore.Name;
		} else if (mNWz.OutStoragePod != null) {
			StorageSummaryInfo sp = mNWz.OutStoragePod;
			mSummaryValue = sp.Name;
			mSummaryOption = Resource.GetString("NWz.Summary.StoragePod");
		} else {
			mSummaryValue = string.Empty;
		}

		mSummaryValue = Helper.UnescapeSpecialCharacters(mSummaryValue); // unescape name
		base.AddSummaryItems(listView);
	}

	/// <summary>
	/// Example: for pod "Pod1" the result is "Pod1" followed by the recommended-datastore text
	/// formatted with the recommended name, or by the none-recommended text.
	/// </summary>
	private string GetRecommendedDatastoreStringFormatted() {
		var sb = new StringBuilder();
		sb.Append(mNWz.OutStoragePod.Name);
		if (mNWz.OutRecommendedDatastore != null) {
			sb.Append(string.Format(Resource.GetString("Wizard.Summary.SDRS.RecommendedDatastore"), mNWz.OutRecommendedDatastoreName));
		} else {
			sb.Append(Resource.GetString("Wizard.Summary.SDRS.NoneRecommendedDatastore"));
		}
		return sb.ToString(); 
	}

	/// <summary>
	/// Advanced mode summarizes the vmx location plus the tracked per-disk targets; basic mode uses
	/// the selected storage with no disk targets. The profile row is added even when there is no
	/// relocate spec.
	/// </summary>
	private void AddCloneSummaryItems(ListView listView) {
		Vmomi.Vm.RelocateSpec relocateSpec = GetRelocateSpec();
		if (relocateSpec != null) {
			Vmomi.VirtualMachine vm = GetVirtualMachine();
			StorageSummaryInfo datastoreOrPod;
			DiskFileLocatorArray diskTargets;
			if (AdvancedMode) {
				datastoreOrPod = GetVmxStorageInfo(vm); 
				diskTargets = mNWz.CloneDeployDiskLocatorArray;
			} else {
				datastoreOrPod = mCtrlDatastoresAndPods.GetSelectedStorageSumaryInfo();
				diskTargets = null;
			}
			var builder = new RelocateSummaryBuilder(vm, datastoreOrPod.Entity, diskTargets, mNWz);
			builder.VIService = Service;
			builder.ShowAdvanced = AdvancedMode;
			builder.AddSummaryItems(listView);
		}
		AddStorageProfileSummaryItems(listView);
	}

	/// <summary>
	/// Only basic mode has one page-wide format; in advanced mode formats are per disk.
	/// </summary>
	public void AddDiskFormatSummaryItems(ListView list) {
		if (AdvancedMode == false) {
			string option = Resource.GetString("VmTemplateOps.DiskStoragePage.DiskStorage");
			var newItem = new ListViewItem(option);
			newItem.SubItems.Add(mCmbBxDiskFormat.Text);
			list.Items.Add(newItem);
		}
	}

	/// <summary>
	/// The wizard's shared validator; RunCloneTests subscribes to its ProvisioningCheckFinished
	/// event for each asynchronous check.
	/// </summary>
	MigrationValidator Validator {
		get {
			return mNWz.MigrationValidator;
		}
	}

	/// <summary>
	/// Each mode property is false when there is no wizard.
	/// </summary>
	bool CloneVMMode {
		get {
			return (mNWz != null) && (NWzModes.Clone == mNWz.Mode);
		}
	}

	bool DeployVMMode {
		get {
			return (mNWz != null) && (NWzModes.Deploy == mNWz.Mode);
		}
	}

	bool NewVMMode {
		get {
			return (mNWz != null) && (NWzModes.Normal == mNWz.Mode);
		}
	}

	bool ImportVMMode {
		get {
			return (mNWz != null) && (NWzModes.OvfImport == mNWz.Mode);
		}
	}

	public bool AdvancedMode {
		get { return mUseAdvanced; }
	}

	/// <summary>
	/// The relocation part of the wizard's clone spec, or null when either the wizard or the spec
	/// is missing.
	/// </summary>
	private Vmomi.Vm.RelocateSpec GetRelocateSpec() { 
		return (mNWz != null) && (mNWz.OutCloneSpec != null) ? mNWz.OutCloneSpec.Location : null; 
	}

	private Vmomi.VirtualMachine GetVirtualMachine() { 
		return mNWz.OriginalVM; 
	}

	// get the disk format value for the ui page
	public string DiskFormatString {
		get {
			return mCmbBxDiskFormat != null ? mCmbBxDiskFormat.Text : null;
		}
	}

	/// <summary>
	/// When false, FinishPageActivation and EnableDiskFormatControls also leave the combobox alone.
	/// </summary>
	public bool DiskFormatEnabled {
		set {
			mDiskFormatChangeSupported = value;
			mCtrlDiskLocator.DiskFormatEnabled = value;
		}
	}

	// component constructor
	public NWzDatastorePage() {
		InitializeComponent();
	}

	/// <summary>
	/// The explicit cast throws if the wizard is not an NWz. The target host is determined only
	/// once, here; the compatibility panel is hidden for a new VM; the disk format panel starts
	/// visible only for clone and deploy.
	/// </summary>
	public NWzDatastorePage(TocWizard myBoss)
		: base(myBoss) {
		InitializeComponent();

		mNWz = (NWz) myBoss;
		mGroupDepth = 0;
		SetText();

		mTargetHost = mNWz.DetermineHost();

		mCtrlDatastoresAndPods.EnableSdrsAllowed = !mNWz.IsScheduling; 

		mPnlCompatibility.Visible = !NewVMMode;
		mCtrlCompatibility.ValidationResultChanged += OnValidationResultChanged;

		ShowDiskFormatControls(!NewVMMode && !ImportVMMode); // Initialize in Basic mode.
		InitDiskFormatControls();
	}

	/// <summary>
	/// The import mode gets its own strings; other modes share them, with a help context chosen for
	/// deploy.
	/// </summary>
	private void SetText() {
		if (mNWz.Mode == NWzModes.OvfImport) {
			mTitle = Resource.GetString("NWz.DatastorePage.ImportTitle");
			mSubtitle = Resource.GetString("NWz.DatastorePage.ImportSubtitle");
			mTocEntry = Resource.GetString("NWz.DatastorePage.ImportTOCentry");
			mLblHelp.Text = Resource.GetString("NWz.DataStorePage.ImportHelp");
			mPageContextID = "IDH_IMPORTVM_DS";
		} else {
			mTitle = Resource.GetString("NWz.DatastorePage.Title");
			mSubtitle = Resource.GetString("NWz.DatastorePage.Subtitle");
			mTocEntry = Resource.GetString("NWz.DatastorePage.TOCentry");
			mLblHelp.Text = Resource.GetString("NWz.DataStorePage.Help");
			if (mNWz.Mode == NWzModes.Deploy) {
				mPageContextID = "IDH_DEPLOY_DATASTORE";
			} else {
				mPageContextID = "IDH_NEW_VM_DS";
			}
		}
	}

	/// <summary>
	/// The panel is visible only for the ShowText action; every other action hides it.
	/// </summary>
	protected virtual void OnValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e) {
		mPnlCompatibility.Visible = e == MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText;
	}

	protected override void Dispose(bool disposing) {
		if (disposing) {
			mCtrlCompatibility.ValidationResultChanged -= OnValidationResultChanged;
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	// basic/advance button hit
	private void mAdvancedBtn_Click(object sender, EventArgs e) {
		mUseAdvanced = !mUseAdvanced;

		ShowAdvancedView(mUseAdvanced);
		UpdateNextEnabled(false);
		UpdateHelpTextLabel();
		EstablishCloneDatastore();

		if (mAdvancedSelectorPopulated) {
			RunTests();	
		}
	}

	// manage the basic and advanced storage placement view
	private void ShowAdvancedView(bool bShowAdvanced) {
		if (bShowAdvanced == false) {
			if (mAdvancedSelectorPopulated) {
				mNWz.EstablishHomeStorageProfile(mCtrlDatastoresAndPods.SelectedStorageProfile, mCtrlDatastoresAndPods.SelectedStorageProfileConfig);
			}

			mBtnAdvanced.Text = Resource.GetString("VMConfig.NWzDatastorePage.Advanced");
			mCtrlDiskLocator.Visible = false;
			mCtrlDiskLocator.Enabled = false;
			mCtrlDatastoresAndPods.Enabled = true;
			mCtrlDatastoresAndPods.Visible = true;
		}
		else {
			if (mAdvancedSelectorPopulated) {
				mNWz.EstablishHomeStorageProfile(mAdvancedModeHomeProfile, mAdvancedModeProfileConfig);
				mNWz.SetHomeStorageProfilePropagation(false);
			}

			mBtnAdvanced.Text = Resource.GetString("VMConfig.NWzDatastorePage.Basic");
			mCtrlDiskLocator.Enabled = true;
			mCtrlDiskLocator.Visible = true;
			mCtrlDatastoresAndPods.Visible = false;
			mCtrlDatastoresAndPods.Enabled = false;
		}
		ShowDiskFormatControls(!NewVMMode && !ImportVMMode && !bShowAdvanced); // Disk Format disabled for advanced mode.
	}

	// manage the help text to the user
	private void UpdateHelpTextLabel() {
		string sHelpText = string.Empty;

		if (IsDestinationTemplate() == false) {
			if (AdvancedMode) {
				sHelpText = Resource.GetString("NWz.DataStorePage.AdvHelp");
			}
			else {
				if (mNWz.Mode == NWzModes.OvfImport) {
					sHelpText = Resource.GetString("NWz.DataStorePage.ImportHelp");
				} else {
					sHelpText = Resource.GetString("NWz.DataStorePage.Help");
				}
			}
		} else {
			if (AdvancedMode) {
				sHelpText = Resource.GetString("Template.DataStorePage.AdvHelp");
			} else {
				sHelpText = Resource.GetString("Template.DataStorePage.Help");
			}
		}
		if (string.Empty != sHelpText) {
			mLblHelp.Text = sHelpText;
		}
    }

    /// <summary>
    /// Derived pages can return true to switch to the template help strings.
    /// </summary>
    protected virtual bool IsDestinationTemplate() {
        return false;
    }

	/// <summary>
	/// The selected storage is read from the first selected item's tag, and is null when nothing is
	/// selected. The combobox is enabled only for clone and deploy when something is selected, and
	/// Next stays off until RunTests finishes.
	/// </summary>
	private void mUserControlDatastores_SelectedDatastoreChanged(object sender, EventArgs e) {
		StorageSummaryInfo selectedStorageInfo = null;
		if (mCtrlDatastoresAndPods.PodList.SelectedItems.Count > 0) {
			selectedStorageInfo = mCtrlDatastoresAndPods.PodList.GetItemTag(mCtrlDatastoresAndPods.PodList.SelectedItems[0]) as StorageSummaryInfo;
		}

		if (mNWz.IsScheduling) { //scheduled task
			if ((mCtrlDatastoresAndPods.StoragePodAndDatastoreListSelected) && //storagePod list is selected
				(selectedStorageInfo != null) && (selectedStorageInfo.Entity is Vmomi.StoragePod)) {//storagePod is selected
				mCtrlDatastoresAndPods.EnableAndCheckStoragePodCheckBox(false, true);  // disable the "isManaged" checkbox
			}
		}

		if (NewVMMode || ImportVMMode) {
			EstablishNormalDatastore();
		} else {
			// this info gets read when OK is clicked
			EstablishCloneDatastoreBasic();
		}

		// If "normal" or "import from OVF" then don't want to enable the disk format combobox
		// Otherwise enable it.
		EnableDiskFormatControls(!NewVMMode && !ImportVMMode && (selectedStorageInfo != null));
		UpdateNextEnabled(false);
		
		RunTests();
	}

	/// <summary>
	/// Disabling SPBM in the selector sets PreventExecuting on the tracker spec, besides updating
	/// the home profile.
	/// </summary>
	private void mUserControlDatastores_StorageProfileChanged(bool spbmEnabled, StorageProfile profile, StorageProfile.ConfigInfo configInfo) {
		mNWz.VirtualDiskTaskTrackerSpec.PreventExecuting = !spbmEnabled;
		mNWz.EstablishHomeStorageProfile(profile, configInfo);
	}

	/// <summary>
	/// Reset restores the original VM's home profile, which is null when none was found.
	/// </summary>
	private void mUserControlDatastores_ResetStorageProfile(object sender) {
		mNWz.EstablishHomeStorageProfile(mOriginalHomeProfile, mOriginalHomeProfileConfig);
	}

	/// <summary>
	/// Any vmx or disk location change rebuilds the advanced disk map and revalidates.
	/// </summary>
	private void mUserControlDiskLocator_VmxDatastoreInfoChanged(object sender, EventArgs e) {
		EstablishCloneDatastoreAdvanced();
		UpdateNextEnabled(false);

		RunTests();
	}

	private void mUserControlDiskLocator_DiskLocatorArrayChanged(object sender, EventArgs e) {
		EstablishCloneDatastoreAdvanced();
		UpdateNextEnabled(false);

		RunTests();
	}

	/// <summary>
	/// A positive result still needs storage: at least one datastore in the locator control in
	/// advanced mode, or a selected item in basic mode. For example, RunTests passing true with
	/// nothing selected keeps Next off.
	/// </summary>
	private void UpdateNextEnabled(bool enable) {
		bool enabled = enable;
		if (AdvancedMode) {
			enabled = enabled && (mCtrlDiskLocator.GetDatastoreArrayCount() > 0);
		} else {
			enabled = enabled && (mCtrlDatastoresAndPods.SelectedItem != null);
		}
		mIsLastCheckSuccessful = enabled;
		mWizard.NextEnabled = enabled;
	}

	#region Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (NWzDatastorePage));
		this.imgDatastores = new System.Windows.Forms.ImageList(this.components);
		this.mBtnAdvanced = new System.Windows.Forms.Button();
		this.mLblCompatibility = new System.Windows.Forms.Label();
		this.mPnlStoragePlacement = new System.Windows.Forms.Panel();
		this.mCtrlDatastoresAndPods = new VpxClient.VMMigration.UserControlDatastoresAndStoragePods();
		this.mCtrlDiskLocator = new VpxClient.VMMigration.UserControlDiskLocator();
		this.mLblDiskFormat = new System.Windows.Forms.Label();
		this.mCmbBxDiskFormat = new System.Windows.Forms.ComboBox();
		this.mPnlMain = new System.Windows.Forms.TableLayoutPanel();
		this.mPnlDiskFormat = new System.Windows.Forms.Panel();
		this.mPnlAdvanced = new System.Windows.Forms.Panel();
		this.mPnlCompatibility = new System.Windows.Forms.Panel();
		this.mCtrlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
		this.mPnlDatastoresAndPods = new System.Windows.Forms.Panel();
		this.mLblHelp = new System.Windows.Forms.Label();
		this.mPnlStoragePlacement.SuspendLayout();
		this.mPnlMain.SuspendLayout();
		this.mPnlDiskFormat.SuspendLayout();
		this.mPnlAdvanced.SuspendLayout();
		this.mPnlCompatibility.SuspendLayout();
		this.mPnlDatastoresAndPods.SuspendLayout();
		this.SuspendLayout();
		// 
		// imgDatastores
		// 
		this.imgDatastores.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imgDatastores.ImageStream")));
		this.imgDatastores.TransparentColor = System.Drawing.Color.Transparent;
		this.imgDatastores.Images.SetKeyName(0, "");
		// 
		// mBtnAdvanced
		// 
		resources.ApplyResources(this.mBtnAdvanced, "mBtnAdvanced");
		this.mBtnAdvanced.Name = "mBtnAdvanced";
		this.mBtnAdvanced.Click += new System.EventHandler(this.mAdvancedBtn_Click);
		// 
		// mLblCompatibility
		// 
		resources.ApplyResources(this.mLblCompatibility, "mLblCompatibility");
		this.mLblCompatibility.AutoEllipsis = true;
		this.mLblCompatibility.Name = "mLblCompatibility";
		// 
		// mPnlStoragePlacement
		// 
		resources.ApplyResources(this.mPnlStoragePlacement, "mPnlStoragePlacement");
		this.mPnlStoragePlacement.Controls.Add(this.mCtrlDatastoresAndPods);
		this.mPnlStoragePlacement.Controls.Add(this.mCtrlDiskLocator);
		this.mPnlStoragePlacement.Name = "mPnlStoragePlacement";
		// 
		// mCtrlDatastoresAndPods
		// 
		resources.ApplyResources(this.mCtrlDatastoresAndPods, "mCtrlDatastoresAndPods");
		this.mCtrlDatastoresAndPods.Name = "mCtrlDatastoresAndPods";
		this.mCtrlDatastoresAndPods.SelectedStorageProfile = null;
		this.mCtrlDatastoresAndPods.SelectedStorageProfileConfig = null;
		this.mCtrlDatastoresAndPods.ShowVmfs3PlusOnly = false;
		this.mCtrlDatastoresAndPods.ResetStorageProfile += new DatastoreAndStoragePodControl.StorageProfileReset(this.mUserControlDatastores_ResetStorageProfile);
		this.mCtrlDatastoresAndPods.SelectedDatastoreChanged += new System.EventHandler(this.mUserControlDatastores_SelectedDatastoreChanged);
		this.mCtrlDatastoresAndPods.StorageProfileChanged += new DatastoreAndStoragePodControl.StorageProfileChange(this.mUserControlDatastores_StorageProfileChanged);
		// 
		// mCtrlDiskLocator
		// 
		resources.ApplyResources(this.mCtrlDiskLocator, "mCtrlDiskLocator");
		this.mCtrlDiskLocator.Name = "mCtrlDiskLocator";
		this.mCtrlDiskLocator.VmxDatastore = null;
		// 
		// mLblDiskFormat
		// 
		resources.ApplyResources(this.mLblDiskFormat, "mLblDiskFormat");
		this.mLblDiskFormat.AutoEllipsis = true;
		this.mLblDiskFormat.Name = "mLblDiskFormat";
		// 
		// mCmbBxDiskFormat
		// 
		resources.ApplyResources(this.mCmbBxDiskFormat, "mCmbBxDiskFormat");
		this.mCmbBxDiskFormat.Name = "mCmbBxDiskFormat";
		this.mCmbBxDiskFormat.SelectedIndexChanged += new System.EventHandler(this.mDiskFormatComboBox_Changed);
		// 
		// mPnlMain
		// 
		resources.ApplyResources(this.mPnlMain, "mPnlMain");
		this.mPnlMain.Controls.Add(this.mPnlDiskFormat, 0, 0);
		this.mPnlMain.Controls.Add(this.mPnlAdvanced, 0, 2);
		this.mPnlMain.Controls.Add(this.mPnlCompatibility, 0, 3);
		this.mPnlMain.Controls.Add(this.mPnlDatastoresAndPods, 0, 1);
		this.mPnlMain.Name = "mPnlMain";
		// 
		// mPnlDiskFormat
		// 
		this.mPnlDiskFormat.Controls.Add(this.mLblDiskFormat);
		this.mPnlDiskFormat.Controls.Add(this.mCmbBxDiskFormat);
		resources.ApplyResources(this.mPnlDiskFormat, "mPnlDiskFormat");
		this.mPnlDiskFormat.Name = "mPnlDiskFormat";
		// 
		// mPnlAdvanced
		// 
		this.mPnlAdvanced.Controls.Add(this.mBtnAdvanced);
		resources.ApplyResources(this.mPnlAdvanced, "mPnlAdvanced");
		this.mPnlAdvanced.Name = "mPnlAdvanced";
		// 
		// mPnlCompatibility
		// 
		this.mPnlCompatibility.Controls.Add(this.mLblCompatibility);
		this.mPnlCompatibility.Controls.Add(this.mCtrlCompatibility);
		resources.ApplyResources(this.mPnlCompatibility, "mPnlCompatibility");
		this.mPnlCompatibility.Name = "mPnlCompatibility";
		// 
		// mCtrlCompatibility
		// 
		resources.ApplyResources(this.mCtrlCompatibility, "mCtrlCompatibility");
		this.mCtrlCompatibility.Name = "mCtrlCompatibility";
		// 
		// mPnlDatastoresAndPods
		// 
		this.mPnlDatastoresAndPods.Controls.Add(this.mLblHelp);
		this.mPnlDatastoresAndPods.Controls.Add(this.mPnlStoragePlacement);
		resources.ApplyResources(this.mPnlDatastoresAndPods, "mPnlDatastoresAndPods");
		this.mPnlDatastoresAndPods.Name = "mPnlDatastoresAndPods";
		// 
		// mLblHelp
		// 
		resources.ApplyResources(this.mLblHelp, "mLblHelp");
		this.mLblHelp.AutoEllipsis = true;
		this.mLblHelp.Name = "mLblHelp";
		// 
		// NWzDatastorePage
		// 
		this.Controls.Add(this.mPnlMain);
		this.DoubleBuffered = true;
		resources.ApplyResources(this, "$this");
		this.Name = "NWzDatastorePage";
		this.mPnlStoragePlacement.ResumeLayout(false);
		this.mPnlMain.ResumeLayout(false);
		this.mPnlDiskFormat.ResumeLayout(false);
		this.mPnlAdvanced.ResumeLayout(false);
		this.mPnlCompatibility.ResumeLayout(false);
		this.mPnlDatastoresAndPods.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// Changes made while the selectors are still populating are ignored. After that, the format
	/// goes to the locator control and to each tracked clone locator that has a DiskLocator, and
	/// then validation reruns.
	/// </summary>
	private void mDiskFormatComboBox_Changed(object sender, System.EventArgs e) {
		if (mBasicSelectorPopulated && mAdvancedSelectorPopulated) {
			mCtrlDiskLocator.SetDiskFormat(mCmbBxDiskFormat.Text);

			// Update the disk format of the tracked clone/deploy disk locators
			if (mOriginalVmConfig != null && mNWz.CloneDeployDiskLocatorArray != null) {
				foreach (DiskFileLocator diskFileLocator in mNWz.CloneDeployDiskLocatorArray) {
					VpxDebug.Assert(diskFileLocator.DiskLocator != null);
					if (diskFileLocator.DiskLocator != null) {
						diskFileLocator.SetDiskFormat(mCmbBxDiskFormat.Text);
					}
				}
			}
			RunTests();
		}
	}

	/// <summary>
	/// Fills the default list of formats; EvteToServerLayout replaces it with the server list.
	/// </summary>
	private void InitDiskFormatControls() {
		mCmbBxDiskFormat.Items.AddRange(UserControlDiskLocator.DatastoreUtils.DiskFormatItems);
	}

	private void ShowDiskFormatControls(bool visible) {
		mPnlDiskFormat.Visible = visible;
	}

	/// <summary>
	/// A no-op when format change is unsupported, so the combobox keeps its enabled state.
	/// </summary>
	public void EnableDiskFormatControls(bool enable) {
		if (mDiskFormatChangeSupported) {
			mCmbBxDiskFormat.Enabled = enable;
		}
	}

	/// <summary>
	/// Normal mode has no validation and enables Next, subject to the storage rule in
	/// UpdateNextEnabled.
	/// </summary>
	private void RunTests() {
		if (NWzModes.Deploy == mNWz.Mode) {
			RunDeployTests();
		} else if (NWzModes.Clone == mNWz.Mode) {
			RunCloneTests();
		} else if (NWzModes.OvfImport == mNWz.Mode) {
			RunOvfImportTests();
		} else {
			mCtrlCompatibility.ShowValidationNotApplicable();
			UpdateNextEnabled(true);
		}
	}

	/// <summary>
	/// Only the template-to-VM clone submode gets real validation; the other submodes mark
	/// validation not applicable.
	/// </summary>
	private void RunDeployTests() {
		mCtrlCompatibility.Clear();

		switch (mNWz.DeploySubmode) {
		case NWzDeploySubmodes.MarkAsVm:
			// the datastore page should never be shown in this case
			VpxDebug.Assert(false, "This page should not be visible");
            
			mCtrlCompatibility.ShowValidationNotApplicable();
			UpdateNextEnabled(true);
			break;
            
		case NWzDeploySubmodes.CloneTemplToVm:
			RunCloneTests();
			break;
            
		case NWzDeploySubmodes.RegisterVm:
		default:
			mCtrlCompatibility.ShowValidationNotApplicable();
			UpdateNextEnabled(true);
			break;
		}
	}

	/// <summary>
	/// Validates the first VM in the validator's array. When the spec names a concrete datastore or
	/// disk placements, a datastore-only CheckClone runs asynchronously and
	/// OnProvisioningCheckFinished finishes the work. Otherwise, with only a storage pod chosen, no
	/// server check runs: Next depends on SDRS consistency and on the apply-recommendations
	/// privilege for every SDRS-enabled pod involved.
	/// </summary>
	private void RunCloneTests() {
		mCtrlCompatibility.Clear();

		if (Validator.VirtualMachineArray == null ||
			Validator.VirtualMachineArray.Count == 0) {

			mCtrlCompatibility.ShowValidationNotApplicable();
			UpdateNextEnabled(true);
		} else {
			Vmomi.VirtualMachine vm = Validator.VirtualMachineArray[0];
			Vmomi.Vm.CloneSpec cloneSpec = BuildCloneSpec(vm);
			mConsistentSDRSPlacement = CheckSDRSSettingsConsistency(vm);

			if (cloneSpec.Location.Datastore != null || cloneSpec.Location.Disk != null) {
				mCtrlCompatibility.ShowValidating();
				Validator.ProvisioningCheckFinished += OnProvisioningCheckFinished;
				Validator.CheckClone(mNWz.OutFolder, 
									 mNWz.OutTargetName, 
									 cloneSpec, 
									 new Vmomi.Vm.Check.TestType[] {Vmomi.Vm.Check.TestType.datastoreTests}
									 );
			} else {
				bool sdrsHasApplyRecommendationsPrivilege = true;

				if (AdvancedMode == false) {
					StorageSummaryInfo sumInfo = mCtrlDatastoresAndPods.GetSelectedStorageSumaryInfo();
					if (sumInfo != null) {
						// A null privilege counts as missing; for example, StorageDrsEnabled true
						// with HasApplyRecommendationsPrivilege null blocks Next.
						if (sumInfo.StorageDrsEnabled.HasValue && sumInfo.StorageDrsEnabled.Value && sumInfo.HasApplyRecommendationsPrivilege != true) {
							sdrsHasApplyRecommendationsPrivilege = false;
						}
					}
				} else {
					foreach (StorageSummaryInfo sumInfo in GetVmPodStorageSummaryInfo(vm)) {
						if (sumInfo != null) {
							if (sumInfo.StorageDrsEnabled.HasValue && sumInfo.StorageDrsEnabled.Value && 
								sumInfo.HasApplyRecommendationsPrivilege != true) {

								sdrsHasApplyRecommendationsPrivilege = false;
								break;
							}
						}
					}
				}
                                
				UpdateNextEnabled(mConsistentSDRSPlacement && sdrsHasApplyRecommendationsPrivilege);

				// The permission error takes precedence; the inconsistency error is shown only
				// when the privilege is present.
				if (!sdrsHasApplyRecommendationsPrivilege) {
					DisplaySDRSNoPermissionsError();               
				}

				if (!mConsistentSDRSPlacement) {
					if (sdrsHasApplyRecommendationsPrivilege) {
						DisplaySDRSInconsistencyError(vm);
					}
				}
			}
		}
	}

	/// <summary>
	/// Next is enabled first and stays enabled; the free-space checks here only show messages.
	/// </summary>
	private void RunOvfImportTests() {
		mCtrlCompatibility.Clear();
		UpdateNextEnabled(true);

		// Space checking for the Storage Bar control is for the selected storage only, not for all of the storages
		// together.
		StorageSummaryInfo sumInfo = mCtrlDatastoresAndPods.GetSelectedStorageSumaryInfo();
		if (sumInfo == null) {
			mCtrlCompatibility.Clear();
			return;
		}

		OvfImporter ovfImporter = mNWz.OvfImporter;
		VpxDebug.Assert(ovfImporter != null);

		StringArray supportedProvisionedTypes = mNWz.OvfImporter.SupportedDiskProvisioning;
		OvfParseInfo ovfParseInfo = mNWz.OvfImporter.ParseInfo;
		VpxDebug.Assert(ovfParseInfo != null);
		bool supportsThickProvisioning = supportedProvisionedTypes != null &&
				NWzImportDiskProvisioningPage.IsSupported(Vmomi.OvfManager.CreateImportSpecParams.DiskProvisioningType.thick, supportedProvisionedTypes);
		bool supportsThinProvisioning = supportedProvisionedTypes != null &&
				NWzImportDiskProvisioningPage.IsSupported(Vmomi.OvfManager.CreateImportSpecParams.DiskProvisioningType.thin, supportedProvisionedTypes);

		bool showThinProvisioningText, showThickProvisioningText;
		string formattedStorageFreeSpace, formattedApproxThickDeploymentSize, formattedApproxThinDeploymentSize;

		// A null size counts as not fitting, and an equal size counts too, because the comparison
		// is strictly less. For example, with 100 GB free, a 120 GB flat size and a 40 GB sparse
		// size, only thin fits and the thin-only branch runs.
		showThickProvisioningText = ovfParseInfo.ApproximateFlatDeploymentSize != null && 
														ovfParseInfo.ApproximateFlatDeploymentSize.Value < sumInfo.FreeSpace;
		showThinProvisioningText = ovfParseInfo.ApproximateSparseDeploymentSize != null && 
														ovfParseInfo.ApproximateSparseDeploymentSize.Value < sumInfo.FreeSpace;
		formattedStorageFreeSpace = NWzImportDetailsPage.FormatSize(sumInfo.FreeSpace, 2);
		formattedApproxThickDeploymentSize = NWzImportDetailsPage.FormatSize(ovfParseInfo.ApproximateSparseDeploymentSize, 2);
		formattedApproxThinDeploymentSize = NWzImportDetailsPage.FormatSize(ovfParseInfo.ApproximateFlatDeploymentSize, 2);

		if (!showThinProvisioningText) {
			// Not enough space to support provisioning.
			if (supportsThinProvisioning) {
				mCtrlCompatibility.ShowText(String.Format(Resource.GetString("NWz.DatastorePage.ProvisioningNotPossible"),
						formattedApproxThickDeploymentSize));
			} else {
				mCtrlCompatibility.ShowText(String.Format(Resource.GetString("NWz.DatastorePage.ProvisioningNotPossible"),
						formattedApproxThinDeploymentSize));
			}
		} else if (!showThickProvisioningText) {
			if (supportsThinProvisioning) {
				// A sparse size of zero always passes the thin check, so with thick not fitting
				// the thin size is reported as unknown.
				if (ovfParseInfo.ApproximateSparseDeploymentSize == 0) {
					mCtrlCompatibility.ShowText(String.Format(Resource.GetString("NWz.DatastorePage.ThinProvisioningUnknown"),
														formattedApproxThinDeploymentSize));
				} else {
					mCtrlCompatibility.ShowText(String.Format(Resource.GetString("NWz.DatastorePage.OnlyThinProvisioning"),
															  formattedApproxThinDeploymentSize));
				}

			} else {
				mCtrlCompatibility.ShowText(String.Format(Resource.GetString("NWz.DatastorePage.ProvisioningNotPossible"),
														  formattedApproxThinDeploymentSize));
			}
		} else {
			// All is well. No thin-only provisioning and no "not enough space".
			mCtrlCompatibility.Clear();
		}
	}

	/// <summary>
	/// Works on the result of ValueClone rather than the wizard's spec. Placement falls back from
	/// the validator's host to its resource pool and then to the cluster's root resource pool from
	/// the inventory.
	/// </summary>
	private Vmomi.Vm.CloneSpec BuildCloneSpec(Vmomi.VirtualMachine vm) {
		Vmomi.Vm.CloneSpec cloneSpec = (Vmomi.Vm.CloneSpec) mNWz.OutCloneSpec.ValueClone();

		cloneSpec.Location.Host = Validator.HostSystem;
		if (cloneSpec.Location.Host == null) {
			cloneSpec.Location.Pool = Validator.ResourcePool;
			if (cloneSpec.Location.Pool == null) {
				VmomiSupport.ClusterNode node = (VmomiSupport.ClusterNode) vm.Service.Inventory.GetNode(Validator.Cluster);
				VpxDebug.Assert(node != null, "Cluster not found in the inventory");
				if (node != null) {
					cloneSpec.Location.Pool = node.RootResourcePool.ManagedObject as Vmomi.ResourcePool;
				}
			}
		}

		// Null when a storage pod is selected, see GetDatastore.
		cloneSpec.Location.Datastore = GetDatastore(vm);
		
        DiskFileLocatorArray diskLocatorArray = GetDiskLocatorArray(vm);
		if (diskLocatorArray != null) {
			cloneSpec.Location.Disk = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();

			// Only disks placed on a concrete datastore are included; disks placed on pods are
			// dropped. For example, three disks with two on datastores give two locators, and if
			// none remain Disk becomes null.
			foreach (DiskFileLocator diskFileLocator in diskLocatorArray) {
				if (diskFileLocator.Storage.Entity is Vmomi.Datastore) {
					Vmomi.Vm.RelocateSpec.DiskLocator diskLocator = (diskFileLocator.DiskLocator.ValueClone() as Vmomi.Vm.RelocateSpec.DiskLocator);
					diskLocator.Datastore = diskFileLocator.Storage.Entity as Vmomi.Datastore;
					cloneSpec.Location.Disk.Append(diskLocator);
				}
			}

			if (cloneSpec.Location.Disk.Count == 0) {
				cloneSpec.Location.Disk = null;
			}
		} else {
			cloneSpec.Location.Disk = null;
		}

		return cloneSpec;
	}

	/// <summary>
	/// A permission error in the clone check counts as success. Otherwise the result needs SDRS
	/// consistency plus the check outcome; when the validator has no host, the outcome comes from
	/// CheckForErrors over the results instead of e.Succeeded. The handler unsubscribes at the end,
	/// so each CheckClone is handled once.
	/// </summary>
	private void OnProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e) {
		bool result = mConsistentSDRSPlacement;

		if (Validator.CloneCheckPermissionError) {
			result = true;
			mCtrlCompatibility.ShowValidationSucceeded();
		} else {
			result = result && e.Succeeded;
			//for template, check the result for the destination host
			if (Validator.HostSystem == null) {
				result = mConsistentSDRSPlacement && MigrationValidator.CheckForErrors(e.Results, 1);
			}

			if (result) {
				mCtrlCompatibility.ShowValidationSucceeded();
			} else {
				mCtrlCompatibility.ShowValidationResults(result, true, e.Exception, e.Results);
				if (!mConsistentSDRSPlacement) {
					DisplaySDRSInconsistencyError(Validator.VirtualMachineArray[0]);
				}
			}
		}

		UpdateNextEnabled(result);
		FocusChildControl();
		Validator.ProvisioningCheckFinished -= OnProvisioningCheckFinished;
	}

	/// <summary>
	/// Will return the selected datastore if an entire storagePod is not selected
	/// </summary>
	/// <param name="vm"></param>
	/// <returns>The selected datastore</returns>
	public Vmomi.Datastore GetDatastore(Vmomi.VirtualMachine vm) {
		Vmomi.Datastore datastore = null;

		if (AdvancedMode) {
			StorageSummaryInfo storageInfo = GetVmxStorageInfo(vm);
			datastore = storageInfo.Entity as Vmomi.Datastore;
		} else if (mCtrlDatastoresAndPods.SelectedItem is Vmomi.Datastore) {
			datastore = mCtrlDatastoresAndPods.SelectedItem as Vmomi.Datastore;
		}

		return datastore;
	}
    
	/// <summary>
	/// The mWizard cast may give null, which leaves the locator control's vmx location unchanged.
	/// </summary>
	public StorageSummaryInfo GetVmxStorageInfo(Vmomi.VirtualMachine vm) {

		StorageSummaryInfo storageInfo = mCtrlDiskLocator.GetVmxStorageInfo(vm);

		NWz wizard = mWizard as NWz;
		if (AdvancedMode && wizard != null) {
			if (wizard.Mode == NWzModes.Clone || wizard.Mode == NWzModes.Deploy) {
				storageInfo = GetVmxLocationForCloneDeploy(storageInfo);
			}
		}

		return storageInfo;
	}

    /// <summary>
    /// Basic mode returns null, so BuildCloneSpec and the SDRS checks ignore per-disk placement.
    /// </summary>
    public DiskFileLocatorArray GetDiskLocatorArray(Vmomi.VirtualMachine vm) {
        if (AdvancedMode) {
            return mNWz.CloneDeployDiskLocatorArray;
        } else {
			return null;
        }
    }
    
    /// <summary>
    /// The list is cleared first so the server formats replace the defaults instead of being added
    /// to them.
    /// </summary>
    public void EvteToServerLayout() {
		mCmbBxDiskFormat.Items.Clear();
		mCmbBxDiskFormat.Items.AddRange(UserControlDiskLocator.DatastoreUtils.VmServerDiskFormatItems);
    }

	/// <summary>
	/// In basic mode the combobox format is applied to the locator control before its locators are
	/// read; advanced mode returns null.
	/// </summary>
	public Vmomi.Vm.RelocateSpec.DiskLocatorArray GetFormattedDiskLocatorArray() {
		if (AdvancedMode == false) {
			mCtrlDiskLocator.SetDiskFormat(mCmbBxDiskFormat.Text);
			return mCtrlDiskLocator.GetDiskFileLocatorArray(mNWz.OriginalVM).GetDiskLocators();
		}
		return null;
	}

	/// <summary>
	/// A datastore with no Parent in its summary is looked up in the inventory. If its parent is a
	/// storage pod with SDRS enabled or unknown, the pod replaces it. For example, ds1 in pod P
	/// with SDRS disabled stays ds1.
	/// </summary>
	public static StorageSummaryInfo GetVmxLocationForCloneDeploy(StorageSummaryInfo vmxLocation) {
        // default behavior - keep vmxLocation; be sure vmxLocation Entity not null
        if ((vmxLocation != null) && (vmxLocation.Entity != null) && (vmxLocation.Entity is Vmomi.Datastore)) { // ---> Datastore case
            
            if (vmxLocation.Parent == null) { // In servers inventory, entity located in folder/datacenter, not storage pod
                // hence, we have to consider the storage pod
                Vmomi.StoragePod storagePod = vmxLocation.Entity.Service.Inventory.GetParent (vmxLocation.Entity) as Vmomi.StoragePod;
                if (storagePod != null) { // --> parent is a storage pod, change vmxLocation
                    StorageSummaryInfo summaryInfo = new StorageSummaryInfo (storagePod);
                    // Make sure the storage pod is storage DRS enabled
                    if (summaryInfo.StorageDrsEnabled.HasValue == false || 
                        summaryInfo.StorageDrsEnabled.Value == true) {
                        vmxLocation = summaryInfo;
                    }
                }
            }
        }
        return vmxLocation;
    }

	private void DisplaySDRSInconsistencyError(Vmomi.VirtualMachine vm) {
		mCtrlCompatibility.ShowSDRSRequirementsViolationError(vm);
	}

	private void DisplaySDRSNoPermissionsError() {
		mCtrlCompatibility.ShowSDRSPermissionsViolationError();
	}

	// Returns true if the vm and all the storages involved in the task are located in the same SV.
	private bool CheckSDRSSettingsConsistency(Vmomi.VirtualMachine vm) {
		if (vm == null || mUseAdvanced == false || mNWz.IsScheduling) {
			return true;
		}

		var vmsToEntities = new Dictionary<Vmomi.VirtualMachine, Set<Vmomi.ManagedEntity>>();
		Set<Vmomi.ManagedEntity> storageEntities = GetVmStorageEntities(vm);
        if (storageEntities != null && 0 < storageEntities.Count) {
		    vmsToEntities.Add(vm, storageEntities);
        }

		return SDRSStoragePlacementValidator.ValidateStoragePlacement(vmsToEntities);
	}

	// Builds a Set of storage entities involved in relocation of a single vm.
	private Set<Vmomi.ManagedEntity> GetVmStorageEntities(Vmomi.VirtualMachine vm) {
		var storageEntities = new Set<Vmomi.ManagedEntity>();
		if (vm == null) {
			return storageEntities;
		}

		// --- for vmx
		StorageSummaryInfo vmxDatastore = GetVmxStorageInfo(vm); 
		if (vmxDatastore != null && vmxDatastore.Entity != null) {
			storageEntities.Add(vmxDatastore.Entity);
		}

		// --- for disks
		DiskFileLocatorArray diskFileLocatorArray = GetDiskLocatorArray(vm);
		if (diskFileLocatorArray != null) {
			foreach (DiskFileLocator diskFileLocator in diskFileLocatorArray) {
				StorageSummaryInfo diskDatastore = diskFileLocator.Storage;
				if (diskDatastore != null) {
					Vmomi.ManagedEntity diskDatastoreEntity = diskDatastore.Entity;
					if (diskDatastoreEntity != null && storageEntities.Contains(diskDatastoreEntity) == false) {
						storageEntities.Add(diskDatastoreEntity);
					}
				}
			}
		}

		return storageEntities;
	}

	// Builds a set of storage summary info (for DataStorePod) for a single vm and all of its disks.
	private Set<StorageSummaryInfo> GetVmPodStorageSummaryInfo(Vmomi.VirtualMachine vm) {
		var retSet = new Set<StorageSummaryInfo>();
		if (vm == null)	{
			return retSet;
		}

		StorageSummaryInfo vmxDatastore = GetVmxStorageInfo(vm); 
		if (vmxDatastore != null) {
			retSet.Add(vmxDatastore);
		}

		DiskFileLocatorArray diskFileLocatorArray = GetDiskLocatorArray(vm);
		if (diskFileLocatorArray != null) {
			foreach (DiskFileLocator diskFileLocator in diskFileLocatorArray) {
				StorageSummaryInfo diskDatastore = diskFileLocator.Storage;
				if (diskDatastore != null) {
					if (diskDatastore.Entity is Vmomi.StoragePod) {
						if (retSet.Contains(diskDatastore) == false) {
							retSet.Add(diskDatastore);
						}
					}
				}
			}
		}
		return retSet;
	}

	/// <summary>
	/// Wraps a single VM's storage and disk targets into the base builder's VM list, so the base
	/// summary code can produce the relocation rows.
	/// </summary>
	private class RelocateSummaryBuilder : MigrationSummaryBuilder {
		public RelocateSummaryBuilder(Vmomi.VirtualMachine vm, 
									  Vmomi.ManagedEntity storage,
									  DiskFileLocatorArray diskLocatorArray,
									  TocWizard wizard) {

			mWizard = wizard;
            
			var vmInfo = new UserControlDiskLocator.VMInfo(vm, storage, diskLocatorArray);
			mVMInfoArray.Add(vmInfo);
		}

		/// <summary>
		/// Copies the rows from CreateRelocateSummary into the list view in order.
		/// </summary>
		public override void AddSummaryItems(ListView listView) {
			ArrayList summaryItems = new ArrayList();
			summaryItems.AddRange(CreateRelocateSummary());
			foreach (ListViewItem listViewItem in summaryItems) {
				listView.Items.Add(listViewItem);
			}
		}
	}
}
