/*
 * Implements the datastore step of the VM migration wizard. The user either keeps each VM's
 * current storage or moves it, picking one destination in a basic datastore/storage pod list or
 * per-file destinations in an advanced disk locator view. Activating the page after
 * SetVirtualMachines or ReinitializePage calls Initialize, which repopulates both selectors, and
 * FinishInitialization runs only once both report ready. Each change of selection, mode, radio
 * button or disk format rebuilds per-VM relocate specs and sends them to the MigrationValidator;
 * its result, combined with local SDRS placement and permission checks, decides whether Next is
 * enabled. The wizard reads the final choice back through GetVmxStorage, GetDiskLocatorArray,
 * GetVirtualDiskTrackerSpecFor and the summary items.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vm = Vmomi.Vm;
using Vmomi.Vm;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Wizard page that owns two child selectors: mDatastoreAndStoragePodControl for the basic view
   /// and mUserControlDiskLocator for the advanced view. Only one is visible at a time, but the
   /// disk locator also supplies per-disk and vmx source data in basic mode.
   /// </summary>
   internal class MigrationWizardDatastorePage :
      VpxClientCommon.WizardFramework.TocWzPage
   {		
      #region Fields
      /// <summary>
      /// Designer component container, released in Dispose when it is not null.
      /// </summary>
      private System.ComponentModel.Container components;
      /// <summary>
      /// Private copy of the list passed to SetDatastoreInfoArray; GetDatastoreInfoArray hands each
      /// selector its own further clone, so neither selector edits this copy or the caller's list.
      /// </summary>
      private Vmomi.Vm.DatastoreInfoArray mDatastoreInfoArray;
      /// <summary>
      /// Destination restored by SetInitialState; a non-null value is preselected in the basic list
      /// by FinishInitialization and passed to the advanced control as its initial config
      /// datastore.
      /// </summary>
      private Datastore mDatastore;
      /// <summary>
      /// Restored per-disk locators; a non-empty array makes FinishInitialization open the page in
      /// advanced mode, while null or empty opens basic mode.
      /// </summary>
      private Vmomi.Vm.RelocateSpec.DiskLocatorArray mDiskLocatorArray;
      private VirtualMachineArray mVirtualMachines;
      private MigrationValidator mMigrationValidator;
      /// <summary>
      /// True while the per-file advanced view is shown; validation, Next handling, relocate spec
      /// building and the summary all branch on it.
      /// </summary>
      private bool mUseAdvanced;
      /// <summary>
      /// Set by SetVirtualMachines and ReinitializePage and cleared by OnActivate, so the costly
      /// rebuild happens only when the page is next shown.
      /// </summary>
      private bool mReinitializeRequired;
      /// <summary>
      /// False from Initialize until FinishInitialization; it stops a second finish, makes the move
      /// radio handler ignore changes during setup, and gates disk format enabling.
      /// </summary>
      private bool mUserControlsInitialized;
      /// <summary>
      /// Readiness flags for the two selectors. Each is reset when its selector is repopulated and
      /// set by that selector's completion event; whichever arrives second triggers
      /// FinishInitialization, so the order of the two events does not matter.
      /// </summary>
      private bool mBasicSelectorInitialized;
      private bool mAdvancedSelectorInitialized;
      /// <summary>
      /// Result of the most recent relocate check combined with the SDRS checks; OnActivate reuses
      /// it to restore Next when no rebuild is needed.
      /// </summary>
      private bool mIsLastCheckSuccessful;
      private UserControlDiskLocator mUserControlDiskLocator;
      private MigrationCompatibilityUserControl mUserControlCompatibility;
      private System.Windows.Forms.Panel mPanelHelper;
      private System.Windows.Forms.Label mLabelComment;
      private System.Windows.Forms.Label mLabelSelectFormat;
      private System.Windows.Forms.Button mButtonAdvanced;
      private System.Windows.Forms.ComboBox mDiskFormatComboBox;
      private System.Windows.Forms.RadioButton mRadioBtnKeep;
      private System.Windows.Forms.RadioButton mRadioBtnMove;
      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
      private UserControlDatastoresAndStoragePods mDatastoreAndStoragePodControl;
      private System.Windows.Forms.Label mLabelCompatibility;
      /// <summary>
      /// Storage profile reported by the basic selector through OnStorageProfileChanged and applied
      /// in GetVirtualDiskTrackerSpecFor when the current profile is not kept.
      /// </summary>
      private Sps.Profile.StorageProfile mCurrentProfile;
      private Sps.Profile.StorageProfile.ConfigInfo mCurrentProfileConfig;
      /// <summary>
      /// SPBM state reported with the profile; when false, tracker specs built from the chosen
      /// profile are marked PreventExecuting.
      /// </summary>
      private bool mSpbmEnabled;
      /// <summary>
      /// When false, EnableDiskFormatControls leaves the format combo box alone.
      /// </summary>
      private bool mDiskFormatChangeAllowed = true;
      /// <summary>
      /// True until the basic selector reports a profile change; the selector's reset event sets it
      /// back to true.
      /// </summary>
      private bool mKeepCurrentStorageProfile = true;
      #endregion

      #region Constructor / Destructor
   		/// <summary>
   		/// Parameterless constructor used by the designer; it sets no strings, help context or
   		/// format items.
   		/// </summary>
   		public MigrationWizardDatastorePage()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public MigrationWizardDatastorePage(VpxClientCommon.WizardFramework.TocWizard myBoss) : 
			base(myBoss)
		{
         InitializeComponent();

         // Fills the table of contents entry, title and subtitle from localized resources.
         LoadStrings();

         mPageContextID = "IDH_MIGR_DS";

         // Must follow InitializeComponent because it adds items to the combo box created there.
         InitDiskFormatControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
      #endregion

      #region Internal Properties
      /// <summary>
      /// Initialize and CanKeepCurrentDatastore call IsHotUpgrade on this value directly, so it
      /// must be set before the page is first activated after SetVirtualMachines; CheckRelocate
      /// skips validation while it is null.
      /// </summary>
      public MigrationValidator MigrationValidator
      {
         set
         {
            mMigrationValidator = value;
         }
      }

      /// <summary>
      /// Computes an arraylist containing the destination datastores
      /// selected for the VMs. 
      /// </summary>
      public ArrayList VMInfoArray
      {
         get
         {
            // Always read from the advanced control, whatever mode is shown.
            return mUserControlDiskLocator.VMInfoArray;
         }
      }

      public bool IsAdvancedMode
      {
         get
         {
            return mUseAdvanced;
         }
      }

      public bool KeepCurrentLocation
      {
         get
         {
            // Reads the keep radio button directly, so it is false whenever that button is hidden
            // and the move button stays checked.
            return mRadioBtnKeep.Checked;
         }
      }

      /// <summary>
      /// Enables or disables format choice in both views together.
      /// </summary>
      public bool DiskFormatChangeAllowed
      {
         set
         {
            mDiskFormatChangeAllowed = value;
            mDiskFormatComboBox.Enabled = value;
            mUserControlDiskLocator.DiskFormatEnabled = value;
            // When disallowed after initialization, the combo box drops back to its first format;
            // before initialization FinishInitialization selects index 0 anyway.
            if (mUserControlsInitialized && !value)
            {
               mDiskFormatComboBox.SelectedIndex = 0;
            }
         }
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Picks one of three sources: in advanced mode the locator control builds the spec from
      /// per-file settings; in basic mode with the current profile kept it builds it with the true
      /// flag; otherwise a new spec carries the profile last reported by the basic selector.
      /// </summary>
      public VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec GetVirtualDiskTrackerSpecFor(VirtualMachine vm)
      {
         VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec virtualDiskTrackerSpec;
         if (mUseAdvanced)
         {
            virtualDiskTrackerSpec = mUserControlDiskLocator.GetTrackerSpecFor(vm);
         }
         else
         {
            if (mKeepCurrentStorageProfile)
            {
               virtualDiskTrackerSpec = mUserControlDiskLocator.GetTrackerSpecFor(vm, true);
            }
            else
            {
               virtualDiskTrackerSpec = new VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec();

               virtualDiskTrackerSpec.SetHomeProfile(mCurrentProfile, mCurrentProfileConfig, true);
               // Marks the spec as not to be executed when the selector reported SPBM as disabled.
               virtualDiskTrackerSpec.PreventExecuting = !mSpbmEnabled;
            }
         }

         return virtualDiskTrackerSpec;
      }

      /// <summary>
      /// Hooked to the basic selector's StorageProfileChanged event; it only records the choice for
      /// later tracker specs.
      /// </summary>
      void OnStorageProfileChanged(bool spbmEnabled, Sps.Profile.StorageProfile profile, Sps.Profile.StorageProfile.ConfigInfo config)
      {
         mKeepCurrentStorageProfile = false;
         mSpbmEnabled = spbmEnabled;
         mCurrentProfile = profile;
         mCurrentProfileConfig = config;
      }

      /// <summary>
      /// Hooked to the basic selector's ResetStorageProfile event; after it, tracker specs keep the
      /// VMs' current profiles again.
      /// </summary>
      void OnStorageProfileReset(object sender)
      {
         mKeepCurrentStorageProfile = true;
      }

      /// <summary>
      /// Raised with null EventArgs after the chosen destination, mode or keep/move choice changes.
      /// </summary>
      public event EventHandler DatastoreChanged;

      public override void OnActivate()
      {
         base.OnActivate();
         
         // After new VMs or data, both selectors are rebuilt and Next stays off until they finish
         // loading.
         if (mReinitializeRequired)
         {
            Initialize();
            UpdateCommentText();
            mReinitializeRequired = false;
         }
         else
         {
            // Without a rebuild, Next reflects the outcome of the last completed check.
            UpdateButtonNextEnabled(mIsLastCheckSuccessful);
         }
      }

      /// <summary>
      /// Keeping the location always passes; basic move needs a selected datastore or pod; advanced
      /// move needs CheckDatastorePermission to pass on the locator control.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {  
         if (mRadioBtnKeep.Checked)
            return VpxClientCommon.WizardFramework.PageValidationResult.Success;

         if (!mUseAdvanced)
         {
            if (mDatastoreAndStoragePodControl.SelectedItem == null)
               return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
         }
         else if (!mUserControlDiskLocator.CheckDatastorePermission())
         {
            return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
         }

         return VpxClientCommon.WizardFramework.PageValidationResult.Success;
      }

      /// <summary>
      /// Restores the destination state as it was the last time the wizard
      /// was finished.
      /// </summary>
      public void SetInitialState(Datastore datastore, Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocatorArray)
      {
         // Only stores the values; they take effect when Initialize next runs, which needs a
         // pending reinitialization from SetVirtualMachines or ReinitializePage.
         mDatastore = datastore;
         mDiskLocatorArray = diskLocatorArray;
      }

      public void SetVirtualMachines(VirtualMachineArray vmArray)
      {
         mVirtualMachines = vmArray;
         
         // A new VM set forces both selectors to be repopulated on the next activation.
         mReinitializeRequired = true;
      }

      public void SetDatastoreInfoArray(Vmomi.Vm.DatastoreInfoArray datastoreInfoArray)
      {         
         // Stores a clone so later changes to the caller's array do not reach this page.
         mDatastoreInfoArray = datastoreInfoArray.ValueClone() as Vmomi.Vm.DatastoreInfoArray;
      }

      /// <summary>
      /// The wizard will reinitialize the page next time it's activated. You 
      /// will need to call this if the data on the page has changed.
      /// </summary>
      public void ReinitializePage()
      {
         mReinitializeRequired = true;
      }

      /// <summary>
      /// Returns the entity that should receive the VM's configuration files, or null when they
      /// should stay where they are.
      /// </summary>
      public ManagedEntity GetVmxStorage(VirtualMachine vm)
      {
         ManagedEntity destination = null;

         // The user doesn't want to keep the destination datastore
         if (mRadioBtnMove.Checked)
         {
            if (mUseAdvanced)
            {
               // In advanced mode, null info leaves the destination null.
               StorageSummaryInfo newLocationInfo = mUserControlDiskLocator.GetVmxStorageInfo(vm);

               if (newLocationInfo != null)
               {
                  destination = newLocationInfo.Entity;
               }
            }
            else
            {
               destination = mDatastoreAndStoragePodControl.SelectedItem;
            }

            // Because advanced mode is now accessible from the basic view we need to do
            // the move check again
            VmxLocator vmxLocation = mUserControlDiskLocator.GetVmxLocator(vm) as VmxLocator;
            if (vmxLocation != null)
            {
               Datastore currentLocation = vmxLocation.SourceDatastore;
               if (currentLocation != null)
               {
                  // Compares references, so only the very same source datastore instance counts as
                  // unchanged. For example, a VM whose vmx lives on ds1 with ds1 selected in the
                  // basic list gets null here and its relocate spec leaves Datastore unset.
                  if ((object)currentLocation == (object)destination)
                  {
                     destination = null;
                  }
               }
            }
         }
         
         return destination;
      }

      /// <summary>
      /// Returns null when keeping the location; in basic mode it also returns null unless
      /// ignoreAdvancedMode is true, in which case the hidden advanced control's per-disk data is
      /// returned.
      /// </summary>
      public DiskFileLocatorArray GetDiskLocatorArray(VirtualMachine vm, bool ignoreAdvancedMode)
      {
         DiskFileLocatorArray diskLocationArray = null;

         // The user doesn't want to keep the destination datastore
         if (mRadioBtnMove.Checked)
         {
            if (ignoreAdvancedMode || mUseAdvanced)
            {
               diskLocationArray = mUserControlDiskLocator.GetDiskFileLocatorArray(vm);
            }
         }

         return diskLocationArray;
      }

      public IFileLocator GetVmxLocator(VirtualMachine vm)
      {
         // Delegates regardless of mode or radio choice, so callers also use it to read a VM's
         // source location.
         return mUserControlDiskLocator.GetVmxLocator(vm);
      }

      #endregion

      // Setup the initial states
      private void Initialize()
      {
         // Cleared first so FinishInitialization can run again and so the move radio handler
         // ignores the check made just below.
         mUserControlsInitialized = false;
         // Default selection
         mRadioBtnMove.Checked = true;
         EnableChangeLocation(true);

         // Keep and move buttons are shown only when CanKeepCurrentDatastore allows it; when
         // hidden, the move button remains checked.
         bool canKeepCurrentDatastore = CanKeepCurrentDatastore();
         mRadioBtnKeep.Visible = canKeepCurrentDatastore;
         mRadioBtnMove.Visible = canKeepCurrentDatastore;

         // User should not be allowed to interact until the controls have been initialized.
         mRadioBtnKeep.Enabled = false;
         // The radio buttons stay disabled until both selectors report ready.
         mRadioBtnMove.Enabled = false;
         
         // Hide the advanced button for hot upgrade.
         mButtonAdvanced.Visible = !mMigrationValidator.IsHotUpgrade();

         // Advanced toggling and Next stay off until FinishInitialization.
         mButtonAdvanced.Enabled = false;
         UpdateButtonNextEnabled(false);

         // Readiness arrives later through the selectors' ControlInitialized and
         // InitializeComplete events.
         InitializeUserControls();
      }

      // Control initialization has completed so enable user interaction
      // and populate the controls with available options
      private void FinishInitialization()
      {
         // Both selector completion handlers can reach this method, so a second call returns
         // early.
         if (mUserControlsInitialized)
         {
            return;
         }

         mRadioBtnKeep.Enabled = true;
         mRadioBtnMove.Enabled = true;

         // Set before switching modes and selecting items, so the handlers these changes raise see
         // a finished page.
         mUserControlsInitialized = true;
         
         // Restored per-disk locators select advanced mode; otherwise basic mode is used.
         if (mDiskLocatorArray == null || mDiskLocatorArray.Count == 0)
         {
            SwitchToBasicMode();
         }
         else
         {
            SwitchToAdvancedMode();
         }

         // A restored datastore is reselected; otherwise the first datastore in the list is
         // chosen.
         if (mDatastore != null)
         {
				mDatastoreAndStoragePodControl.SetSelectedDatastore(mDatastore);
         }
         else
         {
            // Attempt to select a datastore by default here
				mDatastoreAndStoragePodControl.SelectFirstDatastore();
         }

         // Selecting the first format raises the combo box change handler when the index actually
         // changes, which pushes the format to the locator control and starts a check.
         mDiskFormatComboBox.SelectedIndex = 0;
         mButtonAdvanced.Enabled = true;
         // In basic move mode Next still requires a selection in the list.
         UpdateButtonNextEnabled(true);
      }

      private bool CanKeepCurrentDatastore()
      {
         // This determines whether or not the keep datastore radio button should be
         // shown. There are a couple of scenarios where keeping the same datastore
         // doesn't work correctly, such as host upgrade and drag and drop migration
         MigrationWizard wizard = (MigrationWizard)mWizard;
         // True only for a combined host and datastore migration started by drag and drop that is
         // not a hot upgrade.
         return wizard.SelectedMigrationType == MigrationWizard.MigrationType.Both
            && wizard.IsDragAndDrop() && !mMigrationValidator.IsHotUpgrade();
      }

      private void LoadStrings()
      {
         // Table of contents entry and title use the same resource string.
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardDataStore.SelectDataStore");
         mTitle = VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardDataStore.SelectDataStore");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardDataStore.DatastoreForVMMigration");
      }

      private void InitializeUserControls()
      {
         // Skipped once initialized; Initialize clears the flag first, so each reinitialization
         // repopulates both selectors.
         if (mUserControlsInitialized == false)
         {
            InitializeBasicSelector();
            InitializeAdvancedSelector();
         }
      }

      private void InitializeBasicSelector()
      {
         if (mDatastoreAndStoragePodControl != null)
         {
            mBasicSelectorInitialized = false;
            // Unhooking before hooking leaves exactly one subscription per handler however often
            // the selector is repopulated.
            UnhookBasicSelectorEvents();
            HookBasicSelectorEvents();

            mDatastoreAndStoragePodControl.Clear();

            DatastoreInfoArray datastoreInfoArray = GetDatastoreInfoArray();
            ComputeResource computeResource = null;
            // Wizard-specific settings: while scheduling, SDRS and storage policies are turned
            // off, and a datastore-only migration is flagged to the control.
            if (mWizard is MigrationWizard)
            {
               MigrationWizard wizard = (MigrationWizard)mWizard;
               computeResource = wizard.TargetComputeResource;
               mDatastoreAndStoragePodControl.EnableSdrsAllowed = !wizard.IsScheduling;
               mDatastoreAndStoragePodControl.EnableStoragePolicies(!wizard.IsScheduling);
               mDatastoreAndStoragePodControl.MigrateChangeDatastoreOnly = wizard.SelectedMigrationType == MigrationWizard.MigrationType.Datastore;
            }

            // Passes the VM set so the control can offer keeping their current storage profiles.
            mDatastoreAndStoragePodControl.AllowToKeepStorageProfileForVirtualMachines(mVirtualMachines);
            // Don't pass in the datastore here, because we're going to select it
            // after the control is fully initialized.
				((DatastoreAndStoragePodControl)mDatastoreAndStoragePodControl).PopulateControl(datastoreInfoArray, (VirtualMachine)null, (StorageSummaryInfo)null, (Vmomi.Vm.Device.VirtualDeviceSpecArray)null, (DiskFileLocatorArray)null, computeResource);
         }
      }

      /// <summary>
      /// Attaches profile change, profile reset and readiness handlers to the basic selector.
      /// </summary>
      private void HookBasicSelectorEvents()
      {
         mDatastoreAndStoragePodControl.StorageProfileChanged += OnStorageProfileChanged;
         mDatastoreAndStoragePodControl.ResetStorageProfile += OnStorageProfileReset;
         mDatastoreAndStoragePodControl.ControlInitialized += new EventHandler(OnBasicSelectorInitialized);
      }

      /// <summary>
      /// Removing a newly created delegate works because delegates compare equal by target and
      /// method.
      /// </summary>
      private void UnhookBasicSelectorEvents()
      {
         mDatastoreAndStoragePodControl.StorageProfileChanged -= OnStorageProfileChanged;
         mDatastoreAndStoragePodControl.ResetStorageProfile -= OnStorageProfileReset;
         mDatastoreAndStoragePodControl.ControlInitialized -= new EventHandler(OnBasicSelectorInitialized);
      }

      /// <summary>
      /// Finishes setup only when the advanced selector is already ready.
      /// </summary>
      private void OnBasicSelectorInitialized(object sender, EventArgs e)
      {
         mBasicSelectorInitialized = true;

         if (mAdvancedSelectorInitialized)
         {
            FinishInitialization();
         }
      }

      /// <summary>
      /// Resets advanced readiness and reloads the locator control with the wizard, restored
      /// datastore and locators, a fresh datastore list clone, the VMs and the target compute
      /// resource.
      /// </summary>
      private void InitializeAdvancedSelector()
      {
         mAdvancedSelectorInitialized = false;
         UnhookAdvancedSelectorEvents();
         HookAdvancedSelectorEvents();

         mUserControlDiskLocator.Wizard = mWizard;
         mUserControlDiskLocator.SetInitialConfigDatastore(mDatastore);
         mUserControlDiskLocator.SetDiskLocatorArray(mDiskLocatorArray);
         mUserControlDiskLocator.Attach(GetDatastoreInfoArray());
         mUserControlDiskLocator.SetVirtualMachines(mVirtualMachines);
         // The compute resource is null when the owning wizard is not a MigrationWizard.
         mUserControlDiskLocator.TargetComputeResource = mWizard is MigrationWizard
            ? ((MigrationWizard)mWizard).TargetComputeResource
            : null;
      }

   /// <summary>
   /// Attaches vmx change, disk locator change and readiness handlers to the advanced control; the
   /// change handlers act only while advanced mode is shown.
   /// </summary>
   private void HookAdvancedSelectorEvents()
   {
      mUserControlDiskLocator.VmxDatastoreInfoChanged +=
         new EventHandler(mUserControlDiskLocator_VmxDatastoreInfoChanged);

      mUserControlDiskLocator.DiskLocatorArrayChanged +=
         new EventHandler(mUserControlDiskLocator_DiskLocatorArrayChanged);

      mUserControlDiskLocator.InitializeComplete +=
                 new EventHandler(OnAdvancedSelectorInitialized);
   }

      private void UnhookAdvancedSelectorEvents()
      {
         mUserControlDiskLocator.VmxDatastoreInfoChanged -=
            new EventHandler(mUserControlDiskLocator_VmxDatastoreInfoChanged);

         mUserControlDiskLocator.DiskLocatorArrayChanged -=
            new EventHandler(mUserControlDiskLocator_DiskLocatorArrayChanged);

         mUserControlDiskLocator.InitializeComplete -=
                    new EventHandler(OnAdvancedSelectorInitialized);
      }

      /// <summary>
      /// Finishes setup only when the basic selector is already ready.
      /// </summary>
      private void OnAdvancedSelectorInitialized(object sender, EventArgs e)
      {
         mAdvancedSelectorInitialized = true;

         if (mBasicSelectorInitialized)
         {
            FinishInitialization();
         }
      }

      /// <summary>
      /// Returns an empty array when no datastore list was set, otherwise a fresh clone on each
      /// call.
      /// </summary>
      private DatastoreInfoArray GetDatastoreInfoArray()
      {
         DatastoreInfoArray datastoreInfoArray = new DatastoreInfoArray();

         if (mDatastoreInfoArray != null)
         {
            datastoreInfoArray = mDatastoreInfoArray.ValueClone() as DatastoreInfoArray;
         }

         return datastoreInfoArray;
      }

      // Set the state of the Next button for the wizard
      private void UpdateButtonNextEnabled(bool enable)
      {
         // In basic move mode a true request is further ANDed with having a selection; for
         // example, a successful check with no selected item leaves Next off. In every other case
         // Next follows the argument directly.
         if (mRadioBtnMove.Checked && !mUseAdvanced)
         {
            if (enable)
            {
               ManagedEntity selectedEntity = mDatastoreAndStoragePodControl.SelectedItem;

               mWizard.NextEnabled = (selectedEntity != null);
            }
            else
            {
               mWizard.NextEnabled = false;
            }
         }
         else
         {
            mWizard.NextEnabled = enable;
         }
      }

      private void FireDatastoreChanged()
      {
         // Raised only when a handler is attached, with null event data.
         if (DatastoreChanged != null)
         {
            DatastoreChanged(this, null);
         }
      }

      private void SwitchBetweenModes()
      {
         // Going to basic pushes the combo box format into the locator control so every disk uses
         // that single format; going to advanced lets the control refresh its per-disk formats.
         if (mUseAdvanced)
         {
            SwitchToBasicMode();
            mUserControlDiskLocator.SetDiskFormat(mDiskFormatComboBox.Text);
         }
         else
         {
            SwitchToAdvancedMode();
            mUserControlDiskLocator.UpdateDiskFormat();
         }

         UpdateCommentText();
         // Next is turned off until the new check reports back through the provisioning handler.
         UpdateButtonNextEnabled(false);
         CheckRelocate();
         FireDatastoreChanged();
      }

      private void SwitchToBasicMode()
      {
         mUseAdvanced = false;

         mDatastoreAndStoragePodControl.Visible = true;
         mUserControlDiskLocator.Visible = false;

         // The format combo box and its label are shown only in basic mode, and the button caption
         // names the other mode.
         mLabelSelectFormat.Visible = mDiskFormatComboBox.Visible = true;
         mButtonAdvanced.Text = Resource.GetString("VMConfig.NWzDatastorePage.Advanced");
      }

      private void SwitchToAdvancedMode()
      {
         mUseAdvanced = true;

         mDatastoreAndStoragePodControl.Visible = false;
         mUserControlDiskLocator.Visible = true;

         // Per-disk formats are chosen inside the locator control, so the single format combo box
         // is hidden.
         mLabelSelectFormat.Visible = mDiskFormatComboBox.Visible = false;
         mButtonAdvanced.Text = Resource.GetString("VMConfig.NWzDatastorePage.Basic");
      }

      private void UpdateCommentText()
      {
         // Help text follows the current mode.
         if (mUseAdvanced)
         {
            mLabelComment.Text = Resource.GetString("VMMigration.MigrationWizardDatastorePage.AdvHelp");
         }
         else
         {
            mLabelComment.Text = Resource.GetString("VMMigration.MigrationWizardDatastorePage.Help");
         }
      }

      private void mButtonAdvanced_Click(object sender, System.EventArgs e)
      {
         SwitchBetweenModes();
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardDatastorePage));
         this.mLabelComment = new System.Windows.Forms.Label();
         this.mLabelSelectFormat = new System.Windows.Forms.Label();
         this.mButtonAdvanced = new System.Windows.Forms.Button();
         this.mDiskFormatComboBox = new System.Windows.Forms.ComboBox();
         this.mPanelHelper = new System.Windows.Forms.Panel();
         this.mDatastoreAndStoragePodControl = new UserControlDatastoresAndStoragePods();
         this.mUserControlDiskLocator = new UserControlDiskLocator();
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.mRadioBtnKeep = new System.Windows.Forms.RadioButton();
         this.mRadioBtnMove = new System.Windows.Forms.RadioButton();
         this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mUserControlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.mPanelHelper.SuspendLayout();
         this.mTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLabelComment
         // 
         resources.ApplyResources(this.mLabelComment, "mLabelComment");
         this.mLabelComment.Name = "mLabelComment";
         // 
         // mLabelSelectFormat
         // 
         resources.ApplyResources(this.mLabelSelectFormat, "mLabelSelectFormat");
         this.mLabelSelectFormat.Name = "mLabelSelectFormat";
         // 
         // mButtonAdvanced
         // 
         resources.ApplyResources(this.mButtonAdvanced, "mButtonAdvanced");
         this.mButtonAdvanced.Name = "mButtonAdvanced";
         this.mButtonAdvanced.Click += new System.EventHandler(this.mButtonAdvanced_Click);
         // 
         // mDiskFormatComboBox
         // 
         resources.ApplyResources(this.mDiskFormatComboBox, "mDiskFormatComboBox");
         this.mDiskFormatComboBox.Name = "mDiskFormatComboBox";
         this.mDiskFormatComboBox.Enabled = false;
         this.mDiskFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mDiskFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.mDiskFormatComboBox_Changed);
         // 
         // mPanelHelper
         // 
         this.mPanelHelper.Controls.Add(this.mDatastoreAndStoragePodControl);
         this.mPanelHelper.Controls.Add(this.mUserControlDiskLocator);
         resources.ApplyResources(this.mPanelHelper, "mPanelHelper");
         this.mPanelHelper.Name = "mPanelHelper";
         // 
         // mDatastoreAndStoragePodControl
         // 
         resources.ApplyResources(this.mDatastoreAndStoragePodControl, "mDatastoreAndStoragePodControl");
         this.mDatastoreAndStoragePodControl.Name = "mDatastoreAndStoragePodControl";
         this.mDatastoreAndStoragePodControl.SelectedStorageProfile = null;
         this.mDatastoreAndStoragePodControl.SelectedStorageProfileConfig = null;
         this.mDatastoreAndStoragePodControl.ShowVmfs3PlusOnly = false;
			this.mDatastoreAndStoragePodControl.SelectedDatastoreChanged += new System.EventHandler(this.mUserControlDatastores_SelectedDatastoreChanged);
         // 
         // mUserControlDiskLocator
         // 
         resources.ApplyResources(this.mUserControlDiskLocator, "mUserControlDiskLocator");
         this.mUserControlDiskLocator.Name = "mUserControlDiskLocator";
         this.mUserControlDiskLocator.VmxDatastore = null;
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         // 
         // mRadioBtnKeep
         // 
         resources.ApplyResources(this.mRadioBtnKeep, "mRadioBtnKeep");
         this.mRadioBtnKeep.Name = "mRadioBtnKeep";
         this.mRadioBtnKeep.TabStop = true;
         this.mRadioBtnKeep.UseVisualStyleBackColor = true;
         this.mRadioBtnKeep.CheckedChanged += new System.EventHandler(this.mRadioBtnKeep_CheckedChanged);
         // 
         // mRadioBtnMove
         // 
         resources.ApplyResources(this.mRadioBtnMove, "mRadioBtnMove");
         this.mRadioBtnMove.Name = "mRadioBtnMove";
         this.mRadioBtnMove.TabStop = true;
         this.mRadioBtnMove.UseVisualStyleBackColor = true;
         this.mRadioBtnMove.CheckedChanged += new System.EventHandler(this.mRadioBtnMove_CheckedChanged);
         // 
         // mTableLayoutPanel
         // 
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Controls.Add(this.mRadioBtnKeep, 0, 0);
         this.mTableLayoutPanel.Controls.Add(this.mRadioBtnMove, 0, 1);
         this.mTableLayoutPanel.Controls.Add(this.mLabelSelectFormat, 0, 2);
         this.mTableLayoutPanel.Controls.Add(this.mLabelComment, 0, 4);
         this.mTableLayoutPanel.Controls.Add(this.mPanelHelper, 0, 5);
         this.mTableLayoutPanel.Controls.Add(this.mButtonAdvanced, 0, 6);
         this.mTableLayoutPanel.Controls.Add(this.mLabelCompatibility, 0, 7);
         this.mTableLayoutPanel.Controls.Add(this.mUserControlCompatibility, 0, 8);
         this.mTableLayoutPanel.Controls.Add(this.mDiskFormatComboBox, 0, 3);
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         // 
         // mUserControlCompatibility
         // 
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         this.mUserControlCompatibility.Name = "mUserControlCompatibility";
         // 
         // MigrationWizardDatastorePage
         // 
         this.Controls.Add(this.mTableLayoutPanel);
         this.DoubleBuffered = true;
         this.Name = "MigrationWizardDatastorePage";
         resources.ApplyResources(this, "$this");
         this.mPanelHelper.ResumeLayout(false);
         this.mTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Builds one relocate spec per VM, skipping VMs whose destination is a storage pod according
      /// to GetVMsLocatedOnSdrsEnabledPod; those get warnings instead through
      /// AddWarningForVmsOnPod.
      /// </summary>
      Dictionary<VirtualMachine, Vm.RelocateSpec> BuildRelocateSpecs()
      {
			MigrationWizard wizard = mWizard as MigrationWizard;
         Dictionary<VirtualMachine, Vm.RelocateSpec> relocateSpecList = new Dictionary<VirtualMachine, Vm.RelocateSpec>();
			VirtualMachineArray vmsOnPod = GetVMsLocatedOnSdrsEnabledPod();

			foreach (VirtualMachine vm in mVirtualMachines)
			{
				// Exclude VMs which are placed on storage pod and have SDRS enabled
				if (vmsOnPod.Contains(vm))
				{
					continue;
				}

				ManagedEntity destination = null;
				Vm.RelocateSpec relocateSpec = new Vm.RelocateSpec();
				// A datastore-only migration keeps each VM on its current host from the inventory;
				// otherwise the pool and host chosen earlier in the wizard are used.
				if (wizard.SelectedMigrationType == MigrationWizard.MigrationType.Datastore)
				{
					relocateSpec.Host = base.Service.Inventory.HostFor[vm];
				}
				else
				{
               relocateSpec.Pool = mMigrationValidator.ResourcePool;
               relocateSpec.Host = mMigrationValidator.HostSystem;
				}

				// When keeping the location, the spec carries only host and pool, with no
				// datastore or disks.
				if (mRadioBtnMove.Checked)
				{
					destination = GetVmxStorage(vm);
					// A storage pod destination is not a Datastore, so the cast leaves the spec's
					// Datastore null.
					relocateSpec.Datastore = destination as Datastore;

					Datastore destinationDatastore = null;

					DiskFileLocatorArray diskLocationArray = null;
					Vm.RelocateSpec.DiskLocatorArray diskLocatorArray = null;

					// Advanced mode clones each disk locator and sets its datastore from the
					// chosen storage; disks without a locator or placed on a non-datastore entity
					// are dropped, and an empty result leaves Disk null.
					if (IsAdvancedMode)
					{
						diskLocationArray = GetDiskLocatorArray(vm, false);

						if (diskLocationArray != null)
						{
							Vm.RelocateSpec.DiskLocatorArray tmpDiskLocatorArray = 
								new Vm.RelocateSpec.DiskLocatorArray();

							foreach (DiskFileLocator diskFileLocator in diskLocationArray)
							{
								if (diskFileLocator.DiskLocator != null)
								{
									Vm.RelocateSpec.DiskLocator tmpDiskLocator = 
										diskFileLocator.DiskLocator.ValueClone() as Vm.RelocateSpec.DiskLocator;

									if (diskFileLocator.Storage != null 
										&& diskFileLocator.Storage.Entity is Datastore)
									{
										tmpDiskLocator.Datastore = diskFileLocator.Storage.Entity as Datastore;
										tmpDiskLocatorArray.Append(tmpDiskLocator);
									}
								}
							}

							if (tmpDiskLocatorArray.Count > 0)
							{
								diskLocatorArray = tmpDiskLocatorArray;
							}
						}
					}
					else
					{
						// Basic mode still reads the advanced control's per-disk locators and
						// retargets every disk to the single basic destination.
						diskLocationArray = GetDiskLocatorArray(vm, true);

						if (diskLocationArray != null)
						{
							diskLocatorArray = diskLocationArray.GetDiskLocators();

							if (diskLocatorArray != null)
							{
								if (wizard.StorageSummaryInfo != null)
								{
									destinationDatastore = wizard.StorageSummaryInfo.Entity as Datastore;
								}

								// Example: a VM with two disks on ds1 and ds2 chosen in the basic
								// list gets two cloned locators, both pointing at ds2. Cloning
								// leaves the locator control's own objects unchanged.
								if (destinationDatastore != null)
								{
									Vm.RelocateSpec.DiskLocatorArray tmpDiskLocatorArray = 
										new Vm.RelocateSpec.DiskLocatorArray();

									foreach (Vm.RelocateSpec.DiskLocator diskLocator in diskLocatorArray)
									{
										Vm.RelocateSpec.DiskLocator tmpDiskLocator = 
											diskLocator.ValueClone() as Vm.RelocateSpec.DiskLocator;

										tmpDiskLocator.Datastore = destinationDatastore;

										tmpDiskLocatorArray.Append(tmpDiskLocator);
									}

									diskLocatorArray = tmpDiskLocatorArray;
								}
								else
								{
									// With no datastore destination, such as a selected pod or no
									// selection, Disk is left null.
									diskLocatorArray = null;
								}
							}
						}
					}

					relocateSpec.Disk = diskLocatorArray;
				}

				relocateSpecList.Add(vm, relocateSpec);
			}

			return relocateSpecList;
      }

      void CheckRelocate()
      {
         // Clears old results and shows the validating text; Refresh paints it at once before the
         // check starts.
         mUserControlCompatibility.Clear();

         string validationString = VpxClient.Common.Localization.Resource.GetString(
            "VMMigration.MigrationWizardDest.Validating");

         mUserControlCompatibility.ShowText(validationString);

         mUserControlCompatibility.Refresh();

         // Without a validator the validating text remains and Next is left unchanged.
         if (mMigrationValidator != null)
         {
            List<Vm.Check.TestType> checkTypeList = new List<Vm.Check.TestType>();

            // Picks the check types from the migration type; a host-only or unknown type asserts
            // in debug builds and returns without checking.
            switch (((MigrationWizard)mWizard).SelectedMigrationType)
            {
               case MigrationWizard.MigrationType.Host:
                  VpxDebug.Assert(false, "This page should not be visible when migrating host");
                  return;

               case MigrationWizard.MigrationType.Datastore:
                  checkTypeList.Add(Vm.Check.TestType.sourceTests);
                  checkTypeList.Add(Vm.Check.TestType.datastoreTests);
                  break;

               case MigrationWizard.MigrationType.Both:
                  checkTypeList.Add(Vm.Check.TestType.resourcePoolTests);
                  checkTypeList.Add(Vm.Check.TestType.datastoreTests);
                  break;

               default:
                  VpxDebug.Assert(false, "Invalid migrating type");
                  return;
            }

            mMigrationValidator.ProvisioningCheckFinished1 +=
               new MigrationValidator.ProvisioningCheckFinishedHandler(mMigrationValidator_ProvisioningCheckFinished);

            Dictionary<VirtualMachine, Vm.RelocateSpec> relocateSpequests = BuildRelocateSpecs();
            // When every VM was excluded for being placed on a pod, the completion handler is
            // called directly with an empty successful result, so warnings and Next still update.
            if (relocateSpequests.Keys.Count == 0)
            {
               mMigrationValidator_ProvisioningCheckFinished(null, new MigrationValidator.ProvisioningCheckArgs(new List<Vm.Check.ResultArray>(), null, true));
               return;
            }

            mMigrationValidator.CheckRelocate(relocateSpequests, checkTypeList.ToArray());
         }
      }

		/// <summary>
		/// Adds one SDRS placement error for the given VM to the compatibility control.
		/// </summary>
		void DisplaySDRSInconsistencyError(VirtualMachine vm)
		{
         mUserControlCompatibility.ShowSDRSRequirementsViolationError(vm);
		}

      /// <summary>
      /// Check whether VM disks and configuration location settings obeys SDRS specific rules:
      /// - No VM with multiple disks in enabled storage pod.
      /// - No VM with multiple disks where some disks are located on enabled storage pod.
      /// - No VM with one disk and config files located on enabled storage pod.
      /// - VMs with multiple disks are allowed in disabled (standard) storage pods.
      /// - VMs with multiple disks are allowed outside storage pods.
      /// Such settings are considered to be invalid and any attempt to enable SDRS for 
      /// particular storage pod which results in naming some config files or disks 
      /// to be moved to that pod and others remain outside or even moved to the different pod will 
      /// fail with validation badSDRSStoragePlacement. 
      /// </summary>
      /// <param name="failedVMs">Vms that fail rules check</param>
      /// <returns>True if rules are satisfied</returns>
      bool CheckSDRSSettingsConsistency(out VirtualMachineArray failedVMs)
      {
         // Basic mode and scheduled migrations always pass with no failed VMs.
         if (!mUseAdvanced || ((MigrationWizard)mWizard).IsScheduling)
         {
            failedVMs = null;
            return true;
         }

         Dictionary<VirtualMachine, Set<ManagedEntity>> storageDict = new Dictionary<VirtualMachine, Set<ManagedEntity>>();

         foreach (VirtualMachine vm in mVirtualMachines)
         {
            // VMs that have no destination storage are left out of the check.
            Set<ManagedEntity> vmStorageSet = GetVmStorageEntities(vm);

            if (vmStorageSet != null && vmStorageSet.Count > 0)
               storageDict.Add(vm, vmStorageSet);
         }

         return SDRSStoragePlacementValidator.ValidateStoragePlacement(storageDict, out failedVMs);
      }

      /// <summary>
      /// Returns a set of all storage entities used by the VM (both vmx and vmdk files).
      /// The set normally shouldn't contains more than 2 entries because VM uses only Datastore and StoragePod destinations
      /// </summary>
      /// <param name="vm"></param>
      /// <returns></returns>
      Set<ManagedEntity> GetVmStorageEntities(VirtualMachine vm)
      {
         // A null VM yields an empty set.
         Set<ManagedEntity> vmStorage = new Set<ManagedEntity>();
         if (vm != null)
         {         
            ManagedEntity vmxStorage = GetVmxStorage(vm);
            if (vmxStorage != null)
            {
               vmStorage.Add(vmxStorage);
            }

            // Passing true reads disk destinations even in basic mode.
            DiskFileLocatorArray diskLocatorArray = GetDiskLocatorArray(vm, true);
            if (diskLocatorArray != null)
            {
               foreach (DiskFileLocator diskLocator in diskLocatorArray)
               {
                  StorageSummaryInfo storage = diskLocator.Storage;
                  if (storage != null)
                  {
                     ManagedEntity vmdkStorage = storage.Entity;
                     // Each entity is added once even when several disks share it.
                     if (vmdkStorage != null && !vmStorage.Contains(vmdkStorage))
                     {
                        vmStorage.Add(vmdkStorage);
                     }
                  }
               }
            }
         }

         return vmStorage;
      }

		private void mUserControlDatastores_SelectedDatastoreChanged(object sender, EventArgs e)
		{
			UserControlDatastoresAndStoragePods dsControl = sender as UserControlDatastoresAndStoragePods;
			// Without a selected row, Next is turned off and nothing else changes.
			if (dsControl.PodList.SelectedItems.Count > 0)
			{
				var storageSummaryInfo = dsControl.PodList.GetItemTag(dsControl.PodList.SelectedItems[0]) as StorageSummaryInfo;
				MigrationWizard wizard = mWizard as MigrationWizard;
				if (dsControl.StoragePodAndDatastoreListSelected)
				{
					// A pod counts as accessible when its summary exists and StorageDrsEnabled is
					// not explicitly false.
					bool isPodAccessible = storageSummaryInfo != null && (storageSummaryInfo.StorageDrsEnabled ?? true);
					// Example: not scheduling, SDRS enabled and no VM currently on this pod gives
					// false, so the control is called with true and false.
					bool enableSettingsCheckbox = wizard.IsScheduling || !isPodAccessible || (storageSummaryInfo != null && IsAnyVmLocatedOnStoragePod(storageSummaryInfo.Entity));
					mDatastoreAndStoragePodControl.EnableAndCheckStoragePodCheckBox(!enableSettingsCheckbox, enableSettingsCheckbox);

					if (isPodAccessible)
					{
						// Here a missing apply-recommendations privilege counts as absent, unlike
						// the provisioning handler, where a missing value counts as granted.
						if (!storageSummaryInfo.HasApplyRecommendationsPrivilege.GetValueOrDefault(false))
						{
							mDatastoreAndStoragePodControl.EnableAndCheckStoragePodCheckBox(false, false);
						}
					}
				}

            // The wizard-level selection feeds BuildRelocateSpecs and the later checks; a check
            // runs only when a storage summary is selected.
            wizard.StorageSummaryInfo = mDatastoreAndStoragePodControl.GetSelectedStorageSumaryInfo();
            if (wizard.StorageSummaryInfo != null)
            {
               CheckRelocate();
            }
            else
            {
               UpdateButtonNextEnabled(false);
            }

				FireDatastoreChanged();
			}
         else
         {
            UpdateButtonNextEnabled(false);
         }
		}

      private void mUserControlDiskLocator_VmxDatastoreInfoChanged(object sender, System.EventArgs e)
      {
         // Events from the hidden advanced control are ignored in basic mode.
         if (mUseAdvanced)
         {
            FireAdvancedViewActions();
         }
      }


      private void mUserControlDiskLocator_DiskLocatorArrayChanged(object sender, System.EventArgs e)
      {
         // Same mode guard as the vmx change handler.
         if (mUseAdvanced)
         {
            FireAdvancedViewActions();
         }
      }

      /// <summary>
      /// Turns Next off, starts a new check and raises DatastoreChanged.
      /// </summary>
      private void FireAdvancedViewActions()
      {
         UpdateButtonNextEnabled(false);
         CheckRelocate();
         FireDatastoreChanged();
      }

      /// <summary>
      /// Combines the validator result with the local SDRS placement and permission checks to set
      /// mIsLastCheckSuccessful, fill the compatibility control and update Next.
      /// </summary>
      private void mMigrationValidator_ProvisioningCheckFinished(object sender, MigrationValidator.ProvisioningCheckArgs e)
      {
         mMigrationValidator.ProvisioningCheckFinished -=
            new MigrationValidator.ProvisioningCheckFinishedHandler(mMigrationValidator_ProvisioningCheckFinished);

         VirtualMachineArray failedVMs;

         bool sdrsSettingsConsistent = CheckSDRSSettingsConsistency(out failedVMs);
         bool sdrsSettingsAccessible = true;

         if (!mUseAdvanced)
         {
            MigrationWizard migrationWizard = mWizard as MigrationWizard;
            StorageSummaryInfo ssInfo = migrationWizard.StorageSummaryInfo;
            // In basic mode a null StorageDrsEnabled or HasApplyRecommendationsPrivilege counts as
            // accessible, so only an explicit false blocks the step. A missing StorageSummaryInfo
            // also counts as accessible.
            sdrsSettingsAccessible = ssInfo == null || ((ssInfo.StorageDrsEnabled ?? true) &&
               (ssInfo.HasApplyRecommendationsPrivilege ?? true));
         }

         // Pod warnings are built only when the permission check passed; otherwise the permission
         // error replaces all results.
         List<Vm.Check.ResultArray> warnings = sdrsSettingsAccessible ? AddWarningForVmsOnPod(e.Results) : null;
         // All three conditions must hold for Next to be enabled.
         mIsLastCheckSuccessful = e.Succeeded && sdrsSettingsConsistent && sdrsSettingsAccessible;
         
         if (!sdrsSettingsAccessible)
         {
            mUserControlCompatibility.Clear();
            mUserControlCompatibility.ShowSDRSPermissionsViolationError();
         }
         else
         {
            mUserControlCompatibility.ShowValidationResults(mIsLastCheckSuccessful, false, e.Exception, warnings);
         }

         if (!sdrsSettingsConsistent)
         {
            // Per-VM placement errors are shown only when no permission error was shown.
            if (sdrsSettingsAccessible)
            {
               foreach (VirtualMachine vm in failedVMs)
               {
                  DisplaySDRSInconsistencyError(vm);
               }
            }
         }

         UpdateButtonNextEnabled(mIsLastCheckSuccessful);
      }

      /// <summary>
      /// Copies the validator results and appends one result array per VM placed on a pod, each
      /// holding a single warning that SDRS validation was not done, tied to the VM and its current
      /// host.
      /// </summary>
      private List<Vm.Check.ResultArray> AddWarningForVmsOnPod(List<Vm.Check.ResultArray> checkResults)
      {
         List<Vm.Check.ResultArray> results = new List<Vm.Check.ResultArray>();
         if (checkResults != null && checkResults.Count > 0)
         {
            results.AddRange(checkResults);
         }

         VirtualMachineArray vmsOnPod = GetVMsLocatedOnSdrsEnabledPod();
         foreach (VirtualMachine vm in vmsOnPod)
         {
            Vm.Check.ResultArray warnings = new Vm.Check.ResultArray();
            Vm.Check.Result warning = Vm.Check.Result.NewInstance();
            warning.Vm = vm;
            warning.Host = vm.Service.Inventory.HostFor[vm];
            MethodFault mf = new MethodFault(Resource.GetString(
               "VMMigration.MigrationWizardDataStore.WarnNoSdrsValidation"));
            warning.Warning = new MethodFaultArray(new MethodFault[] { mf });
            warnings.Append(warning);

            results.Add(warnings);
         }

         return results;
      }

      /// <summary>
      /// Only the checked side acts here; when keep is checked it disables the location controls,
      /// validates keeping the current location and raises DatastoreChanged.
      /// </summary>
      private void mRadioBtnKeep_CheckedChanged(object sender, System.EventArgs e)
      {
         mUserControlCompatibility.Clear();
         if (mRadioBtnKeep.Checked)
         {
            EnableChangeLocation(false);
            CheckRelocate();
            FireDatastoreChanged();
         }
      }

      private void mRadioBtnMove_CheckedChanged(object sender, System.EventArgs e)
      {
         // Ignored while Initialize sets the default selection.
         if (!mUserControlsInitialized)
         {
            return;
         }

         mUserControlCompatibility.Clear();
         if (mRadioBtnMove.Checked)
         {
            EnableChangeLocation(true);
            // Advanced mode revalidates at once; basic mode turns Next off until a selection
            // change in the list starts a check.
            if (mUseAdvanced)
            {
               CheckRelocate();
               FireDatastoreChanged();
            }
            else
            {
               UpdateButtonNextEnabled(false);
            }
         }
      }

      /// <summary>
      /// Enables or disables the advanced toggle, the selector panel and the help label together.
      /// </summary>
      private void EnableChangeLocation(bool enable)
      {
         mButtonAdvanced.Enabled = enable;
         mPanelHelper.Enabled = enable;
         mLabelComment.Enabled = enable;
      }

      private void InitDiskFormatControls()
      {
         // Format items are added once at construction; EvteToServerLayout can replace them later.
         mDiskFormatComboBox.Items.AddRange(UserControlDiskLocator.DatastoreUtils.DiskFormatItems);
         EnableDiskFormatControls(false);
      }

      /// <summary>
      /// Also raised by the SelectedIndex assignments elsewhere on this page, so each of those also
      /// starts a check.
      /// </summary>
      private void mDiskFormatComboBox_Changed(object sender, System.EventArgs e)
      {
         mUserControlDiskLocator.SetDiskFormat(mDiskFormatComboBox.Text);
         CheckRelocate();
      }

      public override void AddSummaryItems(ListView list)
      {
         // Only basic mode adds a disk storage row, valued by mapping the combo box index to the
         // DiskFormatItems entry; an index matching no case leaves the row without a value.
         if (!mUseAdvanced)
         {
            string diskStorageString = Resource.GetString("VmTemplateOps.DiskStoragePage.DiskStorage");
            ListViewItem tempItem = new ListViewItem(diskStorageString);
            switch (mDiskFormatComboBox.SelectedIndex)
            {
               case (int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsThin:
                  tempItem.SubItems.Add(UserControlDiskLocator.DatastoreUtils.DiskFormatItems[(int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsThin]);
                  break;
               case (int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsZeroedThick:
                  tempItem.SubItems.Add(UserControlDiskLocator.DatastoreUtils.DiskFormatItems[(int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsZeroedThick]);
                  break;
               case (int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsEagerZeroedThick:
                  tempItem.SubItems.Add(UserControlDiskLocator.DatastoreUtils.DiskFormatItems[(int)UserControlDiskLocator.DatastoreUtils.DiskFormat.VmfsEagerZeroedThick]);
                  break;
               case (int)UserControlDiskLocator.DatastoreUtils.DiskFormat.Flat:
                  tempItem.SubItems.Add(UserControlDiskLocator.DatastoreUtils.DiskFormatItems[(int)UserControlDiskLocator.DatastoreUtils.DiskFormat.Flat]);
                  break;
            }
            list.Items.Add(tempItem);
         }
      }

      public void EnableDiskFormatControls(bool enable)
      {
         // No effect before initialization or while format change is disallowed; disabling also
         // resets to the first format.
         if (mUserControlsInitialized && mDiskFormatChangeAllowed)
         {
            mDiskFormatComboBox.Enabled = enable;
            if (!enable)
            {
               mDiskFormatComboBox.SelectedIndex = 0;
            }
         }
      }

      /// <summary>
      /// Replaces the format items with VmServerDiskFormatItems and selects the first one, which
      /// raises the change handler and starts a check.
      /// </summary>
      public void EvteToServerLayout()
      {
         mDiskFormatComboBox.Items.Clear();
         mDiskFormatComboBox.Items.AddRange(UserControlDiskLocator.DatastoreUtils.VmServerDiskFormatItems);
         mDiskFormatComboBox.SelectedIndex = 0;
      }

      /// <summary>
      /// Checks the VMs' current locations, not the chosen destinations: the parent pod of each vmx
      /// source datastore and of each original disk datastore. VMs without a vmx locator and disks
      /// without a datastore are skipped after a debug assert.
      /// </summary>
      private bool IsAnyVmLocatedOnStoragePod(ManagedEntity storage)
      {
         foreach (VirtualMachine currentVM in mVirtualMachines)
         {
            VmxLocator vmxLocator = mUserControlDiskLocator.GetVmxLocator(currentVM) as VmxLocator;
            if (vmxLocator == null)
            {
               VpxDebug.Assert(false, "Vmx locator could not be found for VM: " + currentVM.ToString());
               continue;
            }

            Vmomi.StoragePod currentVMStoragePodVmx = currentVM.Service.Inventory.GetParent(vmxLocator.SourceDatastore) as Vmomi.StoragePod;

            if (currentVMStoragePodVmx != null && currentVMStoragePodVmx.Equals(storage))
            {
               return true;
            }
            // This case (config and disks located on the different pods) should be excluded by the policies above
            // but leave the check here just to be safe and consistent.
            foreach (DiskFileLocator diskFileLocator in mUserControlDiskLocator.GetOriginalDiskFileLocatorArray(currentVM))
            {
               Datastore diskDatastore = diskFileLocator.Storage.Entity as Datastore;
               if (diskDatastore == null)
               {
                  VpxDebug.Assert(false, "Disk location is not set correctly for VM: " + currentVM.ToString());
                  continue;
               }
               Vmomi.StoragePod currentVMStoragePodDisks = currentVM.Service.Inventory.GetParent(diskDatastore) as Vmomi.StoragePod;
               if (currentVMStoragePodDisks != null && currentVMStoragePodDisks.Equals(storage))
               {
                  return true;
               }
            }
         }

         return false;
      }

		/// <summary>
		/// Returns the VMs whose chosen destination is a storage pod; it is empty when keeping the
		/// location.
		/// </summary>
		private VirtualMachineArray GetVMsLocatedOnSdrsEnabledPod()
		{
			VirtualMachineArray vmsOnPod = new VirtualMachineArray();
			if (!mRadioBtnMove.Checked)
			{
				return vmsOnPod;
			}

			MigrationWizard wizard = (MigrationWizard)mWizard;
			// In basic mode a selected pod places every VM on it, so the page's own VM array is
			// returned.
			if (!IsAdvancedMode && wizard.StorageSummaryInfo != null && wizard.StorageSummaryInfo.Entity is Vmomi.StoragePod)
			{
				return mVirtualMachines;
			}

			// In advanced mode a VM is included when its vmx destination or any disk destination
			// is a pod; basic mode with a datastore selected returns an empty array.
			if (IsAdvancedMode)
			{
				foreach (VirtualMachine vm in mVirtualMachines)
				{
					ManagedEntity vmxEntity = GetVmxStorage(vm);
					if (vmxEntity != null && vmxEntity is Vmomi.StoragePod)
					{
						vmsOnPod.Append(vm);
						continue;
					}

					DiskFileLocatorArray diskLocationArray = GetDiskLocatorArray(vm, false);
					if (diskLocationArray != null)
					{
						foreach (DiskFileLocator vmdkDestination in diskLocationArray)
						{
							if (vmdkDestination.Storage != null && vmdkDestination.Storage.Entity is Vmomi.StoragePod)
							{
								vmsOnPod.Append(vm);
								break;
							}
						}
					}
				}
			}

			return vmsOnPod;
		}
   }
}
