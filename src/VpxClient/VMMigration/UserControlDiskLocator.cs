using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;

using Vmomi;
using QuabeVia;
using QuabeVia.Utils;

using VpxClient.Common.Util;
using VpxClient.Common;

using Sps.Profile;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;
using VpxClient.VMConfig.HWzInternals.HardDisk;
using VpxClient.StoragePBM;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Keeps two views of locator state. mFileLocators backs the list rows and is edited by the
   /// user; for each VM it holds one VmxLocator followed by one DiskFileLocator per disk.
   /// mOriginalDiskLocators holds per-VM copies that are never edited and are used to find where a
   /// file started.
   /// </summary>
   public class UserControlDiskLocator : UserControl
   {
      #region delegates
      /// <summary>
      /// Signature for OnDiskProfileChanged. diskId carries the virtual disk's device key, the same
      /// key used by the relocate disk locators and by the compliance results.
      /// </summary>
      public delegate void DiskLocatorStorageProfileChanged(object sender,
                                                  Vmomi.VirtualMachine vm,
                                                  int diskId,
                                                  StorageProfile profile,
                                                  StorageProfile.ConfigInfo configInfo);

      /// <summary>
      /// Signature for OnHomeProfileChanged, raised for the profile of the VM's configuration
      /// (home) files rather than for a disk.
      /// </summary>
      public delegate void HomeStorageProfileChanged(object sender,
                                                     Vmomi.VirtualMachine vm,
                                                     StorageProfile profile,
                                                     StorageProfile.ConfigInfo configInfo);
      #endregion

      /// <summary>
      /// Initialize component event.
      /// </summary>
      public event EventHandler InitializeComplete;

      /// <summary>
      /// Disk locator array changed event.
      /// </summary>
      public event EventHandler DiskLocatorArrayChanged;

      /// <summary>
      /// Vmx Datastore Info changed event.
      /// </summary>
      public event EventHandler VmxDatastoreInfoChanged;

      /// <summary>
      /// Object fired when a VM home storage profile has changed
      /// </summary>
      public event HomeStorageProfileChanged OnHomeProfileChanged;

      /// <summary>
      /// Disk locator storage profile changed event
      /// </summary>
      public event DiskLocatorStorageProfileChanged OnDiskProfileChanged;
      /// <summary>
      /// Datastores the user may choose from; Attach leaves out read-only ones. Live locators share
      /// this instance by reference, while the original locators get a value clone of it.
      /// </summary>
      private Vmomi.Vm.DatastoreInfoArray mDatastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
      /// <summary>
      /// Per-VM disk locators built at initialization against a cloned datastore list and never
      /// touched by user edits; GetOriginalFileLocation reads them. Null until BuildFileLocators
      /// has run.
      /// </summary>
      private Dictionary<Vmomi.VirtualMachine, DiskFileLocatorArray> mOriginalDiskLocators;
      /// <summary>
      /// Value clone of the caller's relocate disk locators; LookupDiskDatastore takes each disk's
      /// initial datastore from here by disk key.
      /// </summary>
      private Vmomi.Vm.RelocateSpec.DiskLocatorArray mDiskLocatorArray = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
      /// <summary>
      /// VMInfo entries, one per object content returned by the property collector; cleared at the
      /// start of each SetVirtualMachine(s) call.
      /// </summary>
      private System.Collections.ArrayList mVMInfoArray = new System.Collections.ArrayList();
      /// <summary>
      /// Flat list of IFileLocator rebuilt by BuildFileLocators; every list row's tag is one of
      /// these entries.
      /// </summary>
      private System.Collections.ArrayList mFileLocators = new ArrayList();
      /// <summary>
      /// Default target for configuration files, handed to each VmxLocator when it is built.
      /// </summary>
      private StorageSummaryInfo mTargetDatastore;
      /// <summary>
      /// Context wizard; its type decides the scheduling, clone/deploy and migration branches in
      /// PopulateStorageProfiles and OnBrowseLinkLabelClicked.
      /// </summary>
      private TocWizard mWizard;
      /// <summary>
      /// True only for a MigrationWizard whose migration type is Datastore. In that case SPBM
      /// status is tracked per VM's current compute resource rather than per single chosen target.
      /// </summary>
      private bool mIsMigrationWizardChangeDatastore;

      /// <summary>
      /// Current home and disk profiles per VM, filled from compliance results and from
      /// browse-dialog choices.
      /// </summary>
      private Dictionary<VirtualMachine, VmStorageProfileData> mStorageProfileMap;
      /// <summary>
      /// Snapshot of mStorageProfileMap taken once compliance results are applied;
      /// GetTrackerSpecFor(vm, true) reads it, and it stays null if the chain ends earlier.
      /// </summary>
      private Dictionary<VirtualMachine, VmStorageProfileData> mOriginalStorageProfileMap;
      /// <summary>
      /// Set by RetrieveStorageComplianceManager; its Service is also used to find the profile
      /// manager for config queries.
      /// </summary>
      private Sps.Profile.ComplianceManager mStorageProfileComplianceManager;

      // SPBM enable status (true if spbmEnabled) for selected compute resources
      private Map<ComputeResource, bool> mTargetComputeResouceSpbmStatus = new Map<ComputeResource, bool>();

      /// <summary>
      /// Column indices of the list, in the order InitializeComponent adds the headers; casts to
      /// int address subitems by column.
      /// </summary>
      private enum ListColumn
      {
         Vm, File, Datastore, DiskFormat, StorageProfile
      };

      public UserControlDiskLocator()
      {
         // This call is required by the Windows.Forms Designer
         InitializeComponent();
      }

      public StorageSummaryInfo VmxDatastore
      {
         get
         {
            return mTargetDatastore;
         }
         set
         {
            mTargetDatastore = value;
         }
      }

      /// <summary>
      /// Returns the live list rather than a copy, so callers see entries appended later by
      /// ProcessObjectContents.
      /// </summary>
      public ArrayList VMInfoArray
      {
         get
         {
            return mVMInfoArray;
         }
      }

      /// <summary>
      /// Write-only: false hides the disk-format column; the cells still exist and still take part
      /// in UpdateDiskFormat.
      /// </summary>
      public bool DiskFormatEnabled
      {
         set
         {
            mColumnHeaderExDiskFormat.Hidden = !value;
         }
      }

      /// <summary>
      /// Specify wizard, used to determine context sensitive values
      /// </summary>
      public TocWizard Wizard
      {
         // The datastore-migration flag is computed only here, so a later change to the wizard's
         // migration type is not seen unless the wizard is assigned again. A wizard of another
         // type leaves the previous flag value in place.
         set
         {
            mWizard = value;
            if (mWizard is MigrationWizard)
            {
               mIsMigrationWizardChangeDatastore = ((MigrationWizard) mWizard).SelectedMigrationType ==
                                                    MigrationWizard.MigrationType.Datastore;
            }
         }
      }

      // Specify the target compute resource
      public ComputeResource TargetComputeResource
      {
         // Resets SPBM tracking to just this resource with status false. Null leaves the map
         // empty, which makes PopulateStorageProfiles skip the SPBM queries unless the
         // datastore-migration path refills the map.
         set
         {
            mTargetComputeResouceSpbmStatus.Clear();
            if (value != null)
            {
               mTargetComputeResouceSpbmStatus[value] = false;
            }
         }
      }

      /// <summary>
      /// Takes effect only when the datastore is in the attached writable list, so Attach has to
      /// come first; otherwise mTargetDatastore keeps its previous value.
      /// </summary>
      public void SetInitialConfigDatastore(Datastore datastore)
      {
         Vmomi.Vm.DatastoreInfo datastoreSummaryInfo = GetDatastoreSummaryInfo(datastore);
         if (null != datastoreSummaryInfo)
         {
            mTargetDatastore = new StorageSummaryInfo(datastoreSummaryInfo.Datastore);
         }
      }
      /// <summary>
      /// Replaces the whole list rather than appending. Each read-only datastore is dropped, so it
      /// can never be chosen or found by GetDatastoreSummaryInfo.
      /// </summary>
      public void Attach(Vmomi.Vm.DatastoreInfoArray datastoreInfos)
      {
         mDatastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
         foreach (Vmomi.Vm.DatastoreInfo info in datastoreInfos)
         {
            if (!DatastoreMode.ReadOnly(info))
            {
               mDatastoreInfoArray.Append(info);
            }
         }
      }

      public int GetDatastoreArrayCount()
      {
         if (null == mDatastoreInfoArray)
         {
            return 0;
         }
         return mDatastoreInfoArray.Count;
      }

      /// <summary>
      /// Stores a value clone, so later changes to the caller's array don't move disks. Null yields
      /// an empty array, which leaves every disk without an initial datastore.
      /// </summary>
      public void SetDiskLocatorArray(Vmomi.Vm.RelocateSpec.DiskLocatorArray locators)
      {
         mDiskLocatorArray = null != locators ? (Vmomi.Vm.RelocateSpec.DiskLocatorArray)(locators.ValueClone()) :
                                        new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
      }

      /// <summary>
      /// Collects the live disk locators of every VMInfo for this VM. Because the entries are not
      /// copied, changes made through them alter this control's state. An unknown VM gives an empty
      /// array.
      /// </summary>
      public DiskFileLocatorArray GetDiskFileLocatorArray(Vmomi.VirtualMachine vm)
      {
         DiskFileLocatorArray diskLocators = new DiskFileLocatorArray();
         foreach (VMInfo vmInfo in mVMInfoArray)
         {
            if (vmInfo.VirtualMachine == vm)
            {
               diskLocators.AddRange(vmInfo.DiskFileLocators);
            }
         }
         return diskLocators;
      }

      /// <summary>
      /// Returns the stored original array itself, or a new empty one when initialization hasn't
      /// run or the VM is unknown.
      /// </summary>
      public DiskFileLocatorArray GetOriginalDiskFileLocatorArray(Vmomi.VirtualMachine vm)
      {
         DiskFileLocatorArray diskLocators;
         if (null != mOriginalDiskLocators && mOriginalDiskLocators.ContainsKey(vm))
         {
            diskLocators = mOriginalDiskLocators[vm];
         }
         else
         {
            diskLocators = new DiskFileLocatorArray();
         }
         return diskLocators;
      }
      /// <summary>
      /// Get Vmx Storage Info
      /// </summary>
      /// <returns>Storage info of the vmx file</returns>
      public StorageSummaryInfo GetVmxStorageInfo(Vmomi.VirtualMachine vm)
      {
         // The first VmxLocator for the VM wins; BuildFileLocators creates exactly one per VMInfo.
         foreach (IFileLocator fileLocator in mFileLocators)
         {
            if ((fileLocator is VmxLocator) &&
               (fileLocator.VirtualMachine == vm))
            {
               return fileLocator.Storage;
            }
         }
         return null;
      }

      /// <summary>
      /// Get Vmx locator
      /// </summary>
      /// <returns>Vmx locator</returns>
      public IFileLocator GetVmxLocator(Vmomi.VirtualMachine vm)
      {
         // Same search as GetVmxStorageInfo, but it returns the locator itself so callers can
         // reach its source datastore.
         foreach (IFileLocator fileLocator in mFileLocators)
         {
            if ((fileLocator is VmxLocator) &&
               (fileLocator.VirtualMachine == vm))
            {
               return fileLocator;
            }
         }
         return null;
      }

      /// <summary>
      /// Returns only the backing of the VM's first disk in mFileLocators order, which follows the
      /// device order of the VM's hardware list; later disks are not considered.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDevice.BackingInfo GetDiskBacking(Vmomi.VirtualMachine vm)
      {
         foreach (IFileLocator fileLocator in mFileLocators)
         {
            if ((fileLocator is DiskFileLocator) &&
               (fileLocator.VirtualMachine == vm))
            {
               return ((DiskFileLocator)fileLocator).Backing;
            }
         }
         return null;
      }

      /// <summary>
      /// Datastore stays unset when the locator has no storage or when its entity is not a
      /// Datastore, because the as-cast yields null.
      /// </summary>
      private Vmomi.Vm.RelocateSpec.DiskLocator CreateDiskLocator(IFileLocator fileLocator)
      {
         Vmomi.Vm.RelocateSpec.DiskLocator diskLocator = new Vmomi.Vm.RelocateSpec.DiskLocator();
         diskLocator.DiskId = fileLocator.DiskId;
         if (null != fileLocator.Storage)
         {
            diskLocator.Datastore = fileLocator.Storage.Entity as Vmomi.Datastore;
         }
         return diskLocator;
      }

      private void DoInitialize()
      {
         // The order of invocation is significant.
         mOriginalDiskLocators = BuildFileLocators();
         // BuildFileLocators fills mFileLocators, which PopulateListViewEx reads to create rows.
         // PopulateStorageProfiles later writes into the rows' profile column, so the rows have to
         // exist first.
         PopulateListViewEx();
         PopulateStorageProfiles();
      }

      /// <summary>
      /// Finishes up initialization of the User Control
      /// </summary>
      private void FinishInitialization()
      {
         // Reached at the end of every branch of the initialization chain, whether it succeeded,
         // failed or was skipped. Until it runs, cell edits are not routed to mListViewEx_EndEdit.
         HookListViewEx();
         FireInitializationComplete();
         FireDiskLocatorArrayChanged();
         FireVmxDatastoreInfoChanged();
      }

      /// <summary>
      /// Initialize complete event, registering hooks and notifies listeners.
      /// </summary>
      private void FireInitializationComplete()
      {
         if (null != InitializeComplete)
         {
            InitializeComplete(this, new EventArgs());
         }
      }

      private void HookListViewEx()
      {
         // Removing before adding keeps exactly one subscription when initialization runs more
         // than once; removing an absent handler does nothing.
         mListViewEx.EndEdit -= new ListViewEditEventHandler(mListViewEx_EndEdit);
         mListViewEx.EndEdit += new ListViewEditEventHandler(mListViewEx_EndEdit);
      }

      private void UnhookListViewEx()
      {
         mListViewEx.EndEdit -= new ListViewEditEventHandler(mListViewEx_EndEdit);
      }

      /// <summary>
      /// Rebuilds mFileLocators and each VMInfo's disk locators from the VM configs, and returns a
      /// parallel set of original locators keyed by VM.
      /// </summary>
      private Dictionary<Vmomi.VirtualMachine, DiskFileLocatorArray> BuildFileLocators()
      {
         // Clone diskdatstoreinfo with mdatastorinfo array.
         Vmomi.Vm.DatastoreInfoArray originalDatastoreInfos = (Vmomi.Vm.DatastoreInfoArray)(mDatastoreInfoArray.ValueClone());
         // Holds the untouched copies; returned to DoInitialize, which stores them in
         // mOriginalDiskLocators.
         Dictionary<Vmomi.VirtualMachine, DiskFileLocatorArray> originalDiskLocators = new Dictionary<Vmomi.VirtualMachine, DiskFileLocatorArray>();
         // Cleared so that repeated initialization doesn't duplicate locators or rows.
         mFileLocators.Clear();
         foreach (VMInfo vmInfo in mVMInfoArray)
         {
            // The VM's current datastore as found by GetCurrentLocation; null if that was not
            // found or is not a Datastore.
            Vmomi.Datastore datastore = vmInfo.Storage as Vmomi.Datastore;
            VmxLocator vmxLocator = new VmxLocator(vmInfo.VirtualMachine,
                                                   datastore,
                                                   mTargetDatastore,
                                                   mDatastoreInfoArray);

            // The VmxLocator is added before that VM's disks, which fixes the row order: each VM's
            // configuration row followed by its disk rows.
            mFileLocators.Add(vmxLocator);
            DiskFileLocatorArray diskLocators = new DiskFileLocatorArray();
            DiskFileLocatorArray originalDiskFileLocators = new DiskFileLocatorArray();
            Vmomi.Vm.ConfigInfo configInfo = vmInfo.Config;
            // Only VirtualDisk devices get locators; every other device in the hardware list is
            // skipped.
            foreach (Vmomi.Vm.Device.VirtualDevice vmdevice in configInfo.Hardware.Device)
            {
               if (vmdevice is Vmomi.Vm.Device.VirtualDisk)
               {
                  Vmomi.Vm.Device.VirtualDisk vmDisk = (Vmomi.Vm.Device.VirtualDisk) vmdevice;
                  // The initial datastore comes from the caller's relocate locators, matched by
                  // device key. info stays null unless that datastore is among the attached
                  // writable datastores.
                  Vmomi.Datastore ds = LookupDiskDatastore(vmDisk.Key);
                  Vmomi.Vm.DatastoreInfo dsInfo = GetDatastoreSummaryInfo(ds);
                  StorageSummaryInfo info = null;
                  if (null != dsInfo)
                  {
                     info = new StorageSummaryInfo(dsInfo.Datastore);
                  }

                  // Two locators per disk. The live one shares mDatastoreInfoArray and is edited
                  // by the user; the original one uses the cloned list and is kept untouched in
                  // the returned dictionary.
                  DiskFileLocator fileLocator = new DiskFileLocator(vmInfo.VirtualMachine, vmDisk, info, mDatastoreInfoArray);
                  fileLocator.DiskLocator = (CreateDiskLocator(fileLocator));
                  DiskFileLocator originalDiskLocator = new DiskFileLocator(vmInfo.VirtualMachine, vmDisk, info, originalDatastoreInfos);
                  originalDiskLocator.DiskLocator = (CreateDiskLocator(originalDiskLocator));
                  mFileLocators.Add(fileLocator);
                  diskLocators.Add(fileLocator);
                  originalDiskFileLocators.Add(originalDiskLocator);
               }
            }
            // Replaces any earlier array, so after this the VMInfo holds exactly the live disk
            // locators.
            vmInfo.DiskFileLocators = diskLocators;

            // Dictionary.Add throws on a duplicate key, so the same VM appearing twice in
            // mVMInfoArray ends the build here.
            originalDiskLocators.Add(vmInfo.VirtualMachine, originalDiskFileLocators);
         }
         return originalDiskLocators;
      }

      /// <summary>
      /// Gets a virtual disk tracker spec
      /// </summary>
      /// <param name="vm">virtual disk is configured for this vm</param>
      /// <returns>virtual disk tracker spec used for tracking virtual disk association and compliance</returns>
      public VirtualDiskTaskTrackerSpec GetTrackerSpecFor(Vmomi.VirtualMachine vm)
      {
         // Reads the current profile map, not the snapshot taken after compliance results were
         // applied.
         return GetTrackerSpecFor(vm, false);
      }

      /// <summary>
      /// Gets whether spbm is enabled for the the virutal machine
      /// </summary>
      private bool GetSpbmEnabledForVm(Vmomi.VirtualMachine vm)
      {
         // In a datastore-only migration the VM stays on its own compute resource, so only that
         // resource's status counts. Otherwise any enabled resource in the map counts; for
         // example, a map {A:false, B:true} gives true for every VM.
         if (mIsMigrationWizardChangeDatastore)
         {
            ComputeResource cr = vm.Service.Inventory.ComputeResourceFor[vm];
            return mTargetComputeResouceSpbmStatus.ContainsKey(cr) && mTargetComputeResouceSpbmStatus[cr];
         }
         return mTargetComputeResouceSpbmStatus.Values.Contains(true);
      }

      /// <summary>
      /// Gets the compute resource in which the vm is targeted to move to
      /// </summary>
      private ComputeResource GetTargetComputeResourceForVm(Vmomi.VirtualMachine vm)
      {
         // In a datastore-only migration this is the VM's own compute resource. Otherwise it
         // returns the first key of the map, which TargetComputeResource leaves with at most one
         // entry, or null when none was set.
         if (mIsMigrationWizardChangeDatastore)
         {
            return vm.Service.Inventory.ComputeResourceFor[vm];
         }

         // we are not migrating the vm to new host.. so the target compute resource is the same as the compute resource in which the vm resides
         foreach (ComputeResource cr in mTargetComputeResouceSpbmStatus.Keys)
         {
            return cr;
         }
         return null;
      }
      /// <summary>
      /// Gets a virtual disk tracker spec
      /// </summary>
      /// <param name="vm">virtual disk is configured for this vm</param>
      /// <returns>virtual disk tracker spec used for tracking virtual disk association and compliance</returns>
      public VirtualDiskTaskTrackerSpec GetTrackerSpecFor(Vmomi.VirtualMachine vm, bool getOriginalConfig)
      {
         // The tracker bundles the VM's home profile and per-disk profiles, together with whether
         // the work may run.
         VirtualDiskTaskTrackerSpec trackerSpec = new VirtualDiskTaskTrackerSpec();
         // PreventExecuting is set whenever SPBM is off for the VM's target resource.
         trackerSpec.PreventExecuting = !GetSpbmEnabledForVm(vm);
         // getOriginalConfig chooses the snapshot or the current map. Either map may lack the VM,
         // which gives a null home profile and no disk profiles.
         trackerSpec.SetHomeProfile(GetHomeProfileFor(vm, getOriginalConfig), GetHomeProfileConfigFor(vm, getOriginalConfig), false);

         Dictionary<int, StorageProfile.ConfigInfo> diskProfiles = GetDiskProfileDataFor(vm, getOriginalConfig);
         if (null != diskProfiles)
         {
            foreach (int diskId in diskProfiles.Keys)
            {
               StorageProfile.ConfigInfo configInfo = diskProfiles[diskId];
               // A disk entry is added even when its config info is null, in which case the
               // profile passed is also null.
               trackerSpec.AddDiskProfile(diskId, (null != configInfo) ? configInfo.StorageProfile : null, configInfo);
            }
         }

         return trackerSpec;
      }

      /// <summary>
      /// Retrieve the storage profiles that are associated with the virtual machines, if the
      /// virtual machines are SPBM enabled. And the storage profiles associated with the home,
      /// as well as each disk for the virtual machines associated.
      /// </summary>
      private void PopulateStorageProfiles()
      {
         // Starts with a fresh empty map, so profiles from an earlier initialization are
         // discarded.
         InitializeProfileMap();

         // Entry point for getting the storage profiles associated with the VMs, where all the initial RPC's are made
         // in order to retrieve the storage profiles. No need to run this is the wizard is a scheduling wizard, or
         // if there are no VM's passed.
         VmomiSupport.Service currentService = VIService;

         // If there's no VMs, there's no reason to continue.
         bool schedulingWizard = mWizard is VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard &&
            ((VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard)mWizard).IsScheduling;

         // For a datastore-only migration, the set of resources is rebuilt from each VM's current
         // compute resource. currentService becomes that of the last VM in the list; otherwise it
         // stays the application's service.
         if (mIsMigrationWizardChangeDatastore)
         {
            mTargetComputeResouceSpbmStatus.Clear();
            foreach (VMInfo item in mVMInfoArray)
            {
               ComputeResource cr = item.VirtualMachine.Service.Inventory.ComputeResourceFor[item.VirtualMachine];
               currentService = item.VirtualMachine.Service;
               if (!mTargetComputeResouceSpbmStatus.ContainsKey(cr))
               {
                  mTargetComputeResouceSpbmStatus.Add(cr, false);
               }
            }
         }

         // Skips every query when no target resource is known or when the wizard is only
         // scheduling; listeners still receive the completion events.
         if (mTargetComputeResouceSpbmStatus.Count == 0 || schedulingWizard)
         {
            FinishInitialization();
            return;
         }

         // One property-collector request reads the spbmEnabled configuration property of every
         // tracked compute resource.
         Vmomi.Core.PropertyCollector.FilterSpecArray computeResourceFilterSpecArray =
            PropertyCollectorOps.ToFilterSpecArray(
               mTargetComputeResouceSpbmStatus.Keys,
               VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled);

         // The callback continues the chain. A retrieval error is shown to the user, and
         // initialization then finishes without any profiles.
         currentService.UpdatesManager.PropertyCollector.RetrieveContents(computeResourceFilterSpecArray,
               delegate(QuabeVia.MethodInvocation mi)
         {
            if (null != mi.Error)
            {
               VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
               FinishInitialization();
               return;
            }

            // Marks enabled resources in the map before the check below reads the statuses.
            ProcessSpbmEnablementInformation(mi);

            // If at least one of the compute resources are enabled for spbm, continue
            if (mTargetComputeResouceSpbmStatus.Values.Contains(true))
            {
               // The compliance manager is fetched only when at least one resource has SPBM
               // enabled; otherwise no profiles are retrieved.
               RetrieveStorageComplianceManager(currentService);
            }
            else
            {
               FinishInitialization();
            }
         });
      }

      /// <summary>
      /// Update the mTargetComputeResouceSpbmStatus for each compute resource
      /// </summary>
      /// <param name="method"> method invocation return value that is expected to be the spbmEnabled property of all compute resources</param>
      private void ProcessSpbmEnablementInformation(QuabeVia.MethodInvocation method)
      {
         // Sets an entry to true only when the value is true and the resource is already in the
         // map. A null or false value, or an unknown resource, leaves its entry false.
         Vmomi.Core.PropertyCollector.ObjectContentArray objectContentArray =
            (Vmomi.Core.PropertyCollector.ObjectContentArray)method.ReturnValue;

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in objectContentArray)
         {
            if (oc.Obj is Vmomi.ComputeResource)
            {
               foreach (Vmomi.DynamicProperty dp in oc.PropSet)
               {
                  // Process the Spbm enablement if not null
                  if (dp.Val != null && dp.Name == VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled)
                  {
                     bool? isSpbmEnabled = (bool?)dp.Val;
                     if (isSpbmEnabled == true && mTargetComputeResouceSpbmStatus.ContainsKey((Vmomi.ComputeResource)oc.Obj))
                     {
                        mTargetComputeResouceSpbmStatus[(Vmomi.ComputeResource)oc.Obj] = true;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Retrieve the storage profile manager, continue to retrieve storage profiles if not null
      /// </summary>
      private void RetrieveStorageComplianceManager(VmomiSupport.Service currentService)
      {
         // The factory delivers the manager through a callback; a null manager ends initialization
         // without profiles.
         StoragePbmServicesFactory.GetComplianceManagerInstance(currentService, delegate(Sps.Profile.ComplianceManager manager)
         {
            mStorageProfileComplianceManager = manager;

            if (null != mStorageProfileComplianceManager)
            {
               RetrieveProfileData();
            }
            else
            {
               FinishInitialization();
            }
         });
      }

      /// <summary>
      /// Initial request to retrieve the storage profiles that are associated with the VM's
      /// </summary>
      private void RetrieveProfileData()
      {
         // The asserts flag these cases in debug builds, and the check below also handles them at
         // run time by ending initialization.
         VpxDebug.Assert(null != mStorageProfileComplianceManager);
         VpxDebug.Assert(null != mVMInfoArray);

         if (null == mStorageProfileComplianceManager || null == mVMInfoArray)
         {
            FinishInitialization();
            return;
         }

         // Capacity is the VM count. In a datastore-only migration, though, only VMs whose current
         // resource has SPBM enabled are queried; for example, three VMs with one on a disabled
         // resource sends two.
         Vmomi.VirtualMachineArray vms = new Vmomi.VirtualMachineArray(mVMInfoArray.Count);
         foreach (VMInfo vmInfo in mVMInfoArray)
         {
            if (mIsMigrationWizardChangeDatastore)
            {
               ComputeResource cr = vmInfo.VirtualMachine.Service.Inventory.ComputeResourceFor[vmInfo.VirtualMachine];
               if (mTargetComputeResouceSpbmStatus.ContainsKey(cr) && mTargetComputeResouceSpbmStatus[cr])
               {
                  vms.Append(vmInfo.VirtualMachine);
               }
            }
            else
               vms.Append(vmInfo.VirtualMachine);
         }

         // One rollup compliance query covers all selected VMs. Its results feed both the list of
         // unique profiles and the later per-VM association.
         mStorageProfileComplianceManager.QueryRollupComplianceStatus(vms,
            delegate(QuabeVia.MethodInvocation mi)
            {
               // Do error handling
               if (null != mi.Error)
               {
                  StoragePbmError.Handler(this, mi);
                  FinishInitialization();
                  return;
               }

               Sps.Profile.RollupComplianceResultArray rollupComplianceResultArray =
                  (Sps.Profile.RollupComplianceResultArray)mi.ReturnValue;

               // retrieve the storage profiles
               StorageProfileArray storageProfileArray = GetAssociatedStorageProfiles(rollupComplianceResultArray);
               // If no queried VM or disk has an associated profile, the chain ends here and the
               // snapshot map stays null.
               if (storageProfileArray.Count == 0)
               {
                  FinishInitialization();
                  return;
               }

               RetrieveStorageProfilesConfig(storageProfileArray, rollupComplianceResultArray);
            });
      }

      /// <summary>
      /// Fetches config info for the unique profiles. That info supplies the display names and is
      /// what gets stored in the profile map.
      /// </summary>
      private void RetrieveStorageProfilesConfig(Sps.Profile.StorageProfileArray storageProfileArray,
         Sps.Profile.RollupComplianceResultArray rollupComplianceResultArray)
      {
         // null if spbm is not supported or if spbm is not registered
         ProfileManager profileManager = StoragePbmServicesFactory
            .GetStorageProfileManagerForSpbmService(mStorageProfileComplianceManager.Service);

         // A null profile manager ends initialization with the profile map still empty.
         if (profileManager == null)
         {
            FinishInitialization();
            return;
         }

         profileManager.QueryProfileConfigInfo(storageProfileArray,
            delegate(QuabeVia.MethodInvocation mi2)
            {
               if (null != mi2.Error)
               {
                  StoragePbmError.Handler(this, mi2);
                  FinishInitialization();
                  return;
               }

               // Retrieve the Storage Profile Config Infos associated with this service.
               StorageProfile.ConfigInfoArray configInfos = (StorageProfile.ConfigInfoArray)mi2.ReturnValue;
               ProcessStorageProfileAssociations(configInfos, rollupComplianceResultArray);
            });
      }

      /// <summary>
      /// The application's current connection service; PopulateStorageProfiles uses it unless a
      /// datastore-only migration takes the service from a VM.
      /// </summary>
      private VmomiSupport.Service VIService
      {
         get
         {
            return VpxClient.Common.Globals.TheApp.VimContext.Service;
         }
      }

      private void ProcessStorageProfileAssociations(StorageProfile.ConfigInfoArray storageProfileConfigInfos,
                                                     RollupComplianceResultArray rollupComplianceResultArray)
      {
         // First build a map
         Map<StorageProfile, StorageProfile.ConfigInfo> map = new Map<StorageProfile, StorageProfile.ConfigInfo>(storageProfileConfigInfos.Count);
         foreach (StorageProfile.ConfigInfo configInfo in storageProfileConfigInfos)
         {
            // Keys each config info by its profile, so each compliance result can find its config
            // below.
            map.Add(configInfo.StorageProfile, configInfo);
         }

         // Now associate storage profiles with virtual machines
         foreach (RollupComplianceResult rcr in rollupComplianceResultArray)
         {
            // Takes the VM object from the service's managed-object cache for the result's id,
            // rather than using the reference in the result directly.
            Vmomi.VirtualMachine vmRef = (Vmomi.VirtualMachine)rcr.Entity;
            Vmomi.VirtualMachine vm = vmRef.Service.ManagedObjects.GetObject<Vmomi.VirtualMachine>(vmRef.Id);
            foreach (Vmomi.Profile.ComplianceResult cr in rcr.Result)
            {
               if (null != cr.Profile)
               {
                  // Get the actual profile as well as its config info
                  StorageProfile sp = (StorageProfile)cr.Profile;
                  // The indexer expects every profile in the compliance results to have a config
                  // info returned by QueryProfileConfigInfo.
                  StorageProfile.ConfigInfo configInfo = map[sp];

                  // if vmdisk, then update the disk data
                  if (cr is Sps.Profile.ComplianceResultForVmDisk)
                  {
                     Sps.Profile.ComplianceResultForVmDisk vmDiskCompliance = (Sps.Profile.ComplianceResultForVmDisk)cr;
                     // Each update refreshes the profile column of every row, so a VM with three
                     // profiled disks causes three full refreshes.
                     UpdateDiskProfile(vm, vmDiskCompliance.VmDisk.DiskKey, configInfo);
                     if (null != OnDiskProfileChanged)
                     {
                        OnDiskProfileChanged(this, vm, vmDiskCompliance.VmDisk.DiskKey, sp, configInfo);
                     }
                  }
                  else
                  {
                     // update the home profile
                     this.UpdateHomeProfile(vm, configInfo);
                     if (null != OnHomeProfileChanged)
                     {
                        OnHomeProfileChanged(this, vm, sp, configInfo);
                     }
                  }
               }
            }
         }
         // Update the map that contains the start profiles and the field that will be handed back to the wizards.
         mOriginalStorageProfileMap = CopyProfileMap(mStorageProfileMap);

         // Completion events fire only after both maps hold the retrieved profiles.
         FinishInitialization();
      }

      /// <summary>
      /// Copies the pertinent information into their pieces.
      /// </summary>
      private static Dictionary<VirtualMachine, VmStorageProfileData> CopyProfileMap(Dictionary<VirtualMachine, VmStorageProfileData> storageProfileMap)
      {
         // Copies the containers but shares the ConfigInfo objects. Later updates that replace
         // entries in mStorageProfileMap do not touch the snapshot, and a VM mapped to null is
         // left out.
         if (null == storageProfileMap)
         {
            return null;
         }
         Dictionary<VirtualMachine, VmStorageProfileData> returnMap = new Dictionary<VirtualMachine, VmStorageProfileData>(storageProfileMap.Count);
         foreach (VirtualMachine vm in storageProfileMap.Keys)
         {
            VmStorageProfileData profileData = storageProfileMap[vm];
            if (null != profileData)
            {
               VmStorageProfileData newProfileData = new VmStorageProfileData();
               newProfileData.HomeProfileConfigInfo = profileData.HomeProfileConfigInfo;
               if (null != profileData.DiskProfiles)
               {
                  foreach (int diskID in profileData.DiskProfiles.Keys)
                  {
                     newProfileData.DiskProfiles.Add(diskID, profileData.DiskProfiles[diskID]);
                  }
               }
               returnMap.Add(vm, newProfileData);
            }
         }
         return returnMap;
      }

      /// <summary>
      /// Get all the storage profiles that are associated with each virtual machine
      /// </summary>
      /// <param name="rollupComplianceResultArray">array of virtual machines with compliance information</param>
      /// <returns>all the storage profiles that are associated with each virtual machine</returns>
      private static StorageProfileArray GetAssociatedStorageProfiles(RollupComplianceResultArray rollupComplianceResultArray)
      {
         // Collects each distinct profile once, checking Contains before appending; for example,
         // two VMs using P plus one disk using Q gives [P, Q].
         StorageProfileArray storageProfileArray = new StorageProfileArray();
         foreach (RollupComplianceResult item in rollupComplianceResultArray)
         {
            foreach (Vmomi.Profile.ComplianceResult cr in item.Result)
            {
               // Add unique storage profiles
               if (null != cr.Profile && !storageProfileArray.Contains(cr.Profile))
               {
                  storageProfileArray.Append((StorageProfile)cr.Profile);
               }
            }
         }
         return storageProfileArray;
      }

      /// <summary>
      /// Initializes the profile map, which keeps track of the profiles accocated with each storage profile.
      /// </summary>
      private void InitializeProfileMap()
      {
         // Replacing the map also drops the profile choices made in any earlier initialization.
         mStorageProfileMap = new Dictionary<VirtualMachine, VmStorageProfileData>();
      }

      /// <summary>
      /// Creates the VM's entry on first use, and a null config clears the home profile. Every call
      /// refreshes the profile column of all rows.
      /// </summary>
      private void UpdateHomeProfile(VirtualMachine vm, StorageProfile.ConfigInfo config)
      {
         if (!mStorageProfileMap.ContainsKey(vm))
         {
            mStorageProfileMap.Add(vm, new VmStorageProfileData());
         }
         mStorageProfileMap[vm].HomeProfileConfigInfo = config;
         UpdateDiskLocatorsListView();
      }

      private void UpdateDiskProfile(VirtualMachine vm, int diskKey, StorageProfile.ConfigInfo config)
      {
         if (!mStorageProfileMap.ContainsKey(vm))
         {
            mStorageProfileMap.Add(vm, new VmStorageProfileData());
         }

         // Indexer assignment adds a new entry for the disk key or overwrites the existing one.
         mStorageProfileMap[vm].DiskProfiles[diskKey] = config;
         UpdateDiskLocatorsListView();
      }

      /// <summary>
      /// Shares GetHomeProfileDataFor with GetHomeProfileConfigFor, so the profile and its config
      /// always come from the same map.
      /// </summary>
      private StorageProfile GetHomeProfileFor(VirtualMachine vm, bool getOriginalConfig)
      {
         StorageProfile.ConfigInfo configInfo = GetHomeProfileDataFor(vm, getOriginalConfig);
         if (null == configInfo)
         {
            return null;
         }
         return configInfo.StorageProfile;
      }

      private StorageProfile.ConfigInfo GetHomeProfileConfigFor(VirtualMachine vm, bool getOriginalConfig)
      {
         StorageProfile.ConfigInfo configInfo = GetHomeProfileDataFor(vm, getOriginalConfig);
         return (null == configInfo) ? null : configInfo;
      }
      /// <summary>
      /// Overload that reads the current map, used by the browse dialog preselection.
      /// </summary>
      private StorageProfile.ConfigInfo GetHomeProfileDataFor(VirtualMachine vm)
      {
         return GetHomeProfileDataFor(vm, false);
      }

      /// <summary>
      /// getOriginalConfig true reads the snapshot, which stays null until compliance results have
      /// been processed; a missing map, VM or entry gives null.
      /// </summary>
      private StorageProfile.ConfigInfo GetHomeProfileDataFor(VirtualMachine vm, bool getOriginalConfig)
      {
         Dictionary<VirtualMachine, VmStorageProfileData> profileMap = (getOriginalConfig) ? mOriginalStorageProfileMap : mStorageProfileMap;
         if (null == profileMap || !profileMap.ContainsKey(vm))
         {
            return null;
         }
         VmStorageProfileData profileData = profileMap[vm];
         if (null == profileData)
         {
            return null;
         }
         return profileData.HomeProfileConfigInfo;
      }

      /// <summary>
      /// Overload that reads the current map.
      /// </summary>
      private Dictionary<int, StorageProfile.ConfigInfo> GetDiskProfileDataFor(VirtualMachine vm)
      {
         return GetDiskProfileDataFor(vm, false);
      }

      private Dictionary<int, StorageProfile.ConfigInfo> GetDiskProfileDataFor(VirtualMachine vm, bool getOriginalConfig)
      {
         Dictionary<VirtualMachine, VmStorageProfileData> profileMap = (getOriginalConfig) ? mOriginalStorageProfileMap : mStorageProfileMap;
         if (null == profileMap || !profileMap.ContainsKey(vm))
         {
            return null;
         }
         VmStorageProfileData profileData = profileMap[vm];
         if (null == profileData)
         {
            return null;
         }

         // Returns the live dictionary, so a caller that modifies it changes the profile map
         // directly.
         return profileData.DiskProfiles;
      }

      /// <summary>
      /// Returns an empty string when the VM has no entry, no config, a config without a profile,
      /// or a null name.
      /// </summary>
      private string GetHomeProfileName(VirtualMachine vm)
      {
         string profileName = String.Empty;
         if (mStorageProfileMap.ContainsKey(vm))
         {
            StorageProfile.ConfigInfo configInfo = mStorageProfileMap[vm].HomeProfileConfigInfo;
            if (null != configInfo && null != configInfo.StorageProfile)
            {
               profileName = configInfo.Name ?? String.Empty;
            }
         }
         return profileName;
      }

      /// <summary>
      /// Same fallbacks as GetHomeProfileName, applied to one disk key.
      /// </summary>
      private String GetDiskProfileName(VirtualMachine vm, int diskID)
      {
         string profileName = String.Empty;
         if (mStorageProfileMap.ContainsKey(vm))
         {
            Dictionary<int, StorageProfile.ConfigInfo> diskProfiles = mStorageProfileMap[vm].DiskProfiles;
            if (null != diskProfiles && diskProfiles.ContainsKey(diskID) && null != diskProfiles[diskID]
               && null != diskProfiles[diskID].StorageProfile)
            {
               profileName = diskProfiles[diskID].Name ?? String.Empty;
            }
         }
         return profileName;
      }

      /// <summary>
      /// Rewrites the profile column from mStorageProfileMap for every row. A row whose lookup
      /// gives an empty name is left with its current text.
      /// </summary>
      private void UpdateDiskLocatorsListView()
      {
         foreach (ListViewItem item in mListViewEx.Items)
         {
            IFileLocator fileLocator = mListViewEx.GetItemTag(item) as IFileLocator;
            if (null != fileLocator)
            {
               string profileName = null;
               if (fileLocator is VmxLocator)
               {
                  profileName = GetHomeProfileName(fileLocator.VirtualMachine);
               }
               else if (fileLocator is DiskFileLocator)
               {
                  DiskFileLocator diskLocator = (DiskFileLocator) fileLocator;
                  profileName = GetDiskProfileName(diskLocator.VirtualMachine, diskLocator.DiskId);
               }
               if (!String.IsNullOrEmpty(profileName))
               {
                  TextObject subitem = mListViewEx.UpdateTextSubitem(item, (int)ListColumn.StorageProfile, profileName);
                  subitem.Invalidate();
               }
            }
         }
      }

      /// <summary>
      /// Reads the current map and is used to preselect the profile in the browse dialog; null when
      /// nothing is recorded for the row.
      /// </summary>
      private StorageProfile GetStorageProfileForFileLocator(IFileLocator fileLocator)
      {
         StorageProfile profile = null;

         if (fileLocator is VmxLocator)
         {
            StorageProfile.ConfigInfo configInfo = GetHomeProfileDataFor(fileLocator.VirtualMachine);
            if (null != configInfo)
            {
               profile = configInfo.StorageProfile;
            }
         }
         else if (fileLocator is DiskFileLocator)
         {
            Dictionary<int, StorageProfile.ConfigInfo> profileMap = GetDiskProfileDataFor(fileLocator.VirtualMachine);
            if (null != profileMap && profileMap.ContainsKey(fileLocator.DiskId) && null != profileMap[fileLocator.DiskId])
            {
               profile = profileMap[fileLocator.DiskId].StorageProfile;
            }
         }

         return profile;
      }

      /// <summary>
      /// Matches on disk key, and the first match wins; null when the disk is not in the caller's
      /// relocate locators.
      /// </summary>
      private Datastore LookupDiskDatastore(Int32 diskId)
      {
         foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in mDiskLocatorArray)
         {
            if (diskLocator.DiskId == diskId)
            {
               return diskLocator.Datastore;
            }
         }
         return null;
      }

      /// <summary>
      /// Searches only the attached writable datastores, so a read-only or unattached datastore
      /// yields null.
      /// </summary>
      private Vmomi.Vm.DatastoreInfo GetDatastoreSummaryInfo(Vmomi.Datastore ds)
      {
         foreach (Vmomi.Vm.DatastoreInfo datastoreSummaryInfo in mDatastoreInfoArray)
         {
            if (datastoreSummaryInfo.Datastore.Datastore == ds)
            {
               return datastoreSummaryInfo;
            }
         }

         return null;
      }

      /// <summary>
      /// Initialize each item in the listview ex from the dictionary that identifies
      /// the current datastores for each vm
      /// </summary>
      private void PopulateListViewEx()
      {
         // Loading was set true by RetrieveVirtualMachineProperties while properties were fetched.
         // All rows are then removed and rebuilt inside one BeginUpdate/EndUpdate pair.
         mListViewEx.Loading = false;
         mListViewEx.RemoveItems(false);
         mListViewEx.BeginUpdate();

         foreach (IFileLocator fileLocator in mFileLocators)
         {
            CreateListViewItem(fileLocator);
         }
         mListViewEx.EndUpdate();
      }

      /// <summary>
      /// Adds the VM name, file text, datastore link, disk-format list and an empty profile cell,
      /// in ListColumn order.
      /// </summary>
      private void CreateListViewItem(IFileLocator fileLocator)
      {
         string vmName = fileLocator.VirtualMachine.Service.Inventory.Topology.NameOf(fileLocator.VirtualMachine);
         string fileName = fileLocator.GetDisplayText();
         int imageIndex = -1;

         ListViewItem item = mListViewEx.AddItem(vmName, imageIndex);
         // The tag is how edits, refreshes and permission checks find the row's locator again.
         mListViewEx.SetItemTag(item, fileLocator);
         mListViewEx.AddSubItem(item, fileName, imageIndex);

         // The datastore cell starts as a link showing the default-location label; its link data
         // carries the locator to OnBrowseLinkLabelClicked.
         string defaultDatastoreLabel = String.Format(Resource.GetString("VMMigration.DataStorePage.DefaultLoc"));
         String linkLabelText = String.Format(Resource.GetString("VMMigration.UserControlDiskLocator.BrowseLinkLabel"), defaultDatastoreLabel);
         TextObject subItem = mListViewEx.AddTextSubItem(item, String.Empty, (int)ListColumn.Datastore, linkLabelText);
         subItem.LinkData = fileLocator;
         subItem.LinkLabelClicked += new LinkLabelClickedEventHandler(OnBrowseLinkLabelClicked);
         subItem.LinkLabelText = subItem.LinkLabelTextEx = linkLabelText;

         System.Collections.Specialized.StringCollection diskFormats = new System.Collections.Specialized.StringCollection();
         // Disk rows offer the DiskFormatItems choices, while the configuration-file row gets a
         // single not-applicable entry.
         if (fileLocator is DiskFileLocator)
         {
            diskFormats.AddRange(DatastoreUtils.DiskFormatItems);
         }
         else
         {
            diskFormats.AddRange(new string[1] { Resource.GetString("vpxClient.NA") });
         }

         // Index 0 preselects the first entry, which for disks is the Leave choice.
         TextObject diskFormatTextObj = mListViewEx.AddTextSubItem(item, diskFormats, 0,
                                                                   DiskFormatEnum.Leave,
                                                                   (int)ListColumn.DiskFormat);
         if (!(fileLocator is DiskFileLocator))
         {
            diskFormatTextObj.Disabled = true;
         }

         // The profile cell starts empty and is filled once profiles have been retrieved.
         mListViewEx.AddTextSubItem(item, String.Empty, (int)ListColumn.StorageProfile, string.Empty);

         this.mListViewEx.Items.Add(item);
      }

      /// <summary>
      /// Opens the datastore browser for one row and, on OK, writes the chosen datastore and
      /// profile back into the locator, the profile map and the row, then raises the matching
      /// events.
      /// </summary>
      private void OnBrowseLinkLabelClicked(object sender, LinkLabelClickedEventArgs e)
      {
         VpxDebug.Assert(sender is LinkObject);
         using (DatastoreBrowserForm form = new DatastoreBrowserForm())
         {
            Vmomi.VirtualMachine virtualMachine = null;
            LinkObject linkObject = e.LinkObject as LinkObject;
            // The locator comes from the clicked link's data, which CreateListViewItem set.
            IFileLocator infoSource = linkObject.LinkData as IFileLocator;
            Vmomi.Vm.DatastoreInfoArray datastoreInfos = infoSource.GetDatastoreInfos();
            DiskFileLocatorArray diskFileLocators = GetDiskFileLocatorArray(infoSource.VirtualMachine);
            StorageSummaryInfo vmxInfo = GetVmxStorageInfo(infoSource.VirtualMachine);
            ComputeResource computeResource = GetTargetComputeResourceForVm(infoSource.VirtualMachine);

            // Preselects the row's current storage and its current profile from
            // mStorageProfileMap.
            form.Browser.SelectedStorageSummaryInfo = infoSource.Storage;
            form.Browser.SelectedStorageProfile = GetStorageProfileForFileLocator(infoSource);

            // Relocation of VMs using force relocation action will cause the VM's with SPBM
            // disabled to be non-compliant. In this case, we skip allowing the user to
            // re-enter the storage profiles for the VMs with SPBM disabled, because sync
            // compliance is never done against the NFC server during relocation of the VMs.
            if (mWizard is MigrationWizard && !GetSpbmEnabledForVm(infoSource.VirtualMachine))
            {
               form.Browser.AllowToKeepStorageProfileForVirtualMachines(null);
            }

            // Disable Storage Policies and SDRS if we're in scheduling mode
            bool schedulingEnabled = this.mWizard is VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard &&
               ((VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard)this.mWizard).IsScheduling;

            form.Browser.EnableStoragePolicies(!schedulingEnabled);
            form.Browser.EnableSdrsAllowed = !schedulingEnabled;

            // When cloning or deploying a VM from a template the config passed into
            // this view is derived from the source VM (or template) rather then the
            // new VM we're creating. That's how bug 554668 got through. This allows
            // the user to choose a target datastore without failing to find it among
            // the the datastoreinfos list - because the wizard now restricts the
            // list of datastores returned.
            if (!schedulingEnabled && mWizard is NWz)
            {
               NWz wizard = (NWz)mWizard;
               if ((wizard.Mode == NWzModes.Clone) ||
                   (wizard.Mode == NWzModes.Deploy))
               {
                  // The storage DRS override holds only while this row's location is still
                  // unchanged.
                  form.Browser.OverrideSdrsEnablement = !infoSource.LocationChanged;
               }
            }

            // Unlike defaultreceiver/wizard, we need to make sure the destination original datastore 
            // should be manually included to avoid grey bar
            if (mWizard is MigrationWizard)
            {
               virtualMachine = infoSource.VirtualMachine;
            }
            form.Browser.PopulateControl(datastoreInfos, virtualMachine, vmxInfo, null, diskFileLocators, computeResource);

            if (mWizard is MigrationWizard)
            {
               // The pod that holds this file's original datastore, or null when that datastore is
               // not in a pod.
               form.Browser.PodToDisableSdrs = GetOriginalFileLocation(infoSource);
            }

            // Cancelling leaves the locator, the maps and the row unchanged.
            if (DialogResult.OK == form.ShowDialog())
            {
               StorageSummaryInfo newStorageInfo = form.Browser.GetSelectedStorageSumaryInfo();
               StorageProfile.ConfigInfo configInfo = form.Browser.SelectedStorageProfileConfig;
               StorageProfile profile = form.Browser.SelectedStorageProfile;

               String newStorageName = newStorageInfo.Name;
               String labelText = String.Format(Resource.GetString("VMMigration.UserControlDiskLocator.BrowseLinkLabel"), newStorageName);
               linkObject.LinkLabelText = linkObject.LinkLabelTextEx = labelText;
               ((ObjectEx)linkObject).TextList[0] = labelText;

               // Tell the listview what has changed
               infoSource.LocationChanged = true;

               // Update the selected item
               if (infoSource is DiskFileLocator)
               {
                  // A pod selection leaves the disk's relocate locator with its previous
                  // datastore, because only a Datastore entity is written.
                  if (newStorageInfo.Entity is Datastore)
                  {
                     DiskFileLocator diskLocator = infoSource as DiskFileLocator;
                     diskLocator.DiskLocator.Datastore = (newStorageInfo.Entity as Datastore);
                  }
                  // The profile choice is recorded even when it is null, which clears the disk's
                  // profile.
                  UpdateDiskProfile(infoSource.VirtualMachine, infoSource.DiskId, configInfo);
                  if (null != OnDiskProfileChanged)
                  {
                     OnDiskProfileChanged(this, infoSource.VirtualMachine, infoSource.DiskId, profile, configInfo);
                  }
               }
               else if (infoSource is VmxLocator)
               {
                  UpdateHomeProfile(infoSource.VirtualMachine, configInfo);
                  if (null != OnHomeProfileChanged)
                  {
                     OnHomeProfileChanged(this, infoSource.VirtualMachine, profile, configInfo);
                  }
               }
               // Writes the profile cell directly, including an empty name, and then passes the
               // new storage to the locator, which raises the change event.
               UpdateStorageProfileColumnItem(infoSource, configInfo);
               UpdateDataFromListViewItem(infoSource, newStorageName, newStorageInfo);
            }
         }
      }

      /// <summary>
      /// Only a disk-format edit on a disk row changes the backing. Every edit, of either kind, is
      /// then passed to SetStorage with the edited label and no storage info.
      /// </summary>
      private void mListViewEx_EndEdit(object sender, LabelEditEventArgsEx e)
      {
         ListViewItem item = e.Item;

         IFileLocator fileLocator = mListViewEx.GetItemTag(item) as IFileLocator;
         if (fileLocator is DiskFileLocator && e.Tag is DiskFormatEnum)
         {
            DiskFileLocator diskFileLocator = fileLocator as DiskFileLocator;
            SetDiskFormat(diskFileLocator.DiskLocator, e.Label);
         }
         UpdateDataFromListViewItem(fileLocator, e.Label, null);
      }

      /// <summary>
      /// A VmxLocator raises VmxDatastoreInfoChanged and a DiskFileLocator raises
      /// DiskLocatorArrayChanged; any other locator type raises nothing.
      /// </summary>
      private void UpdateDataFromListViewItem(IFileLocator fileLocator, String label, StorageSummaryInfo storageInfo)
      {
         fileLocator.SetStorage(label, storageInfo);
         if (fileLocator is VmxLocator)
         {
            FireVmxDatastoreInfoChanged();
         }
         else if (fileLocator is DiskFileLocator)
         {
            FireDiskLocatorArrayChanged();
         }
      }
      /// <summary>
      /// Disk Locater Array Changed
      /// </summary>
      private void FireDiskLocatorArrayChanged()
      {
         if (null != DiskLocatorArrayChanged)
         {
            DiskLocatorArrayChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Vmx Datastore Info Changed
      /// </summary>
      private void FireVmxDatastoreInfoChanged()
      {
         if (null != VmxDatastoreInfoChanged)
         {
            VmxDatastoreInfoChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// The edit hook is removed only when disposing with a non-null components container.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
            UnhookListViewEx();
         }
         base.Dispose(disposing);
      }

      #region Code for UserControlDiskLocator

      /// <summary>
      /// Per-VM record built from property-collector results: the VM, its current datastore entity
      /// and its config. DiskFileLocators is filled in later by BuildFileLocators.
      /// </summary>
      public class VMInfo
      {
         /// <summary>
         /// The shorter constructors chain to the full one, passing null for the values they omit.
         /// </summary>
         public VMInfo(Vmomi.VirtualMachine vm,
            Vmomi.ManagedEntity storageEntity,
            DiskFileLocatorArray diskLocators)
            : this(vm, storageEntity, diskLocators, null)
         {
         }

         public VMInfo(Vmomi.VirtualMachine vm,
            Vmomi.ManagedEntity storageEntity,
            DiskFileLocatorArray diskLocators,
            Vmomi.Vm.ConfigInfo config)
            : this(vm, storageEntity, diskLocators, config, null)
         {
         }

         public VMInfo(Vmomi.VirtualMachine vm,
            Vmomi.ManagedEntity storageEntity,
            DiskFileLocatorArray diskLocators,
            Vmomi.Vm.ConfigInfo config,
            VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec virtualDiskTaskTrackerSpec)
         {
            mVirtualMachine = vm;
            mStorageEntity = storageEntity;
            // Passing null replaces the field's default empty array with null.
            mDiskLocatorArray = diskLocators;
            mConfig = config;
            mVirtualDiskTaskTrackerSpec = virtualDiskTaskTrackerSpec;
         }

         #region public_properties

         public Vmomi.VirtualMachine VirtualMachine
         {
            get
            {
               return mVirtualMachine;
            }
         }

         public Vmomi.ManagedEntity Storage
         {
            get
            {
               return mStorageEntity;
            }
         }

         public DiskFileLocatorArray DiskFileLocators
         {
            get
            {
               return mDiskLocatorArray;
            }
            set
            {
               mDiskLocatorArray = value;
            }
         }

         public Vmomi.Vm.ConfigInfo Config
         {
            get
            {
               return mConfig;
            }
         }

         public VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec VirtualDiskTaskTrackerSpec
         {
            get
            {
               return mVirtualDiskTaskTrackerSpec;
            }
         }
         #endregion public_properties

         #region private_data
         private Vmomi.VirtualMachine mVirtualMachine;
         private Vmomi.ManagedEntity mStorageEntity;
         private DiskFileLocatorArray mDiskLocatorArray = new DiskFileLocatorArray();
         private Vmomi.Vm.ConfigInfo mConfig;
         private VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec mVirtualDiskTaskTrackerSpec;
         #endregion

      } //end class VMInfo

      /// <summary>
      /// Helper structure to keep track of a map of disk keys to profiles as well as the home profile
      /// </summary>
      private class VmStorageProfileData
      {
         /// <summary>
         /// Null until a home profile is recorded; a null config from the browse dialog also lands
         /// here.
         /// </summary>
         public StorageProfile.ConfigInfo HomeProfileConfigInfo;
         /// <summary>
         /// Readonly reference but mutable content: entries are keyed by disk key and added or
         /// overwritten in place.
         /// </summary>
         public readonly Dictionary<int, StorageProfile.ConfigInfo> DiskProfiles = new Dictionary<int, StorageProfile.ConfigInfo>();
      }

      public class DatastoreUtils
      {
         /// <summary>
         /// The disk formats by their index in DiskFormatItems; zeroed thick has no item there.
         /// </summary>
         public enum DiskFormat
         {
            Flat = 1,
            VmfsEagerZeroedThick = 2,
            VmfsThin = 3,
            VmfsZeroedThick = 4,
         }

         /// <summary>
         /// Helper functions to simplify creating the membrane layer of datastores
         /// </summary>
         public static Vmomi.Datastore LookupDatastore(Vmomi.DatastoreArray datastores, string key)
         {
            // Matches by inventory name, and the first hit wins; an empty key or a null array
            // gives null.
            if (!String.IsNullOrEmpty(key) && null != datastores)
            {
               foreach (Vmomi.Datastore datastore in datastores)
               {
                  string name = datastore.Service.Inventory.Topology.NameOf(datastore);
                  if (name == key)
                  {
                     return datastore;
                  }
               }
            }
            return null;
         }

         /// <summary>
         /// The order matters. Index 0 is the preselected Leave choice, and BuildFileBackingInfo
         /// maps the selected text back to a backing by comparing it against the same resource
         /// strings.
         /// </summary>
         public static readonly string[] DiskFormatItems = { Resource.GetString("VMMigration.DiskFormat.Leave"),
                                                             Resource.GetString("VMMigration.DiskFormat.FlatDisk"),
                                                             Resource.GetString("VMMigration.DiskFormat.SupportClusterFeatures"),
                                                             Resource.GetString("VMMigration.DiskFormat.Thin") };

         /// <summary>
         /// The same four positions as DiskFormatItems, with a different label at index 1.
         /// </summary>
         public static readonly string[] VmServerDiskFormatItems = { Resource.GetString("VMMigration.DiskFormat.Leave"),
                                                                     Resource.GetString("VmTemplateOps.DiskStoragePage.Flat"),
                                                                     Resource.GetString("VMMigration.DiskFormat.SupportClusterFeatures"),
                                                                     Resource.GetString("VMMigration.DiskFormat.Thin") };

         public static Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo BuildFlatBackingInfo()
         {
            // Each format builder starts from a new flat version-2 backing with no flags set.
            return Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo.NewInstance();
         }

         public static Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildFlatBackingInfoWithClusterSupport()
         {
            Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo backingInfo = BuildFlatBackingInfo();
            // The cluster-features format is a flat backing with eager scrubbing turned on.
            backingInfo.EagerlyScrub = true;
            return backingInfo;
         }

         public static Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildThinFlatBackingInfo()
         {
            Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo backingInfo = BuildFlatBackingInfo();
            // The thin format is a flat backing with thin provisioning turned on.
            backingInfo.ThinProvisioned = true;
            return backingInfo;
         }

         public static string GetEntityName(Vmomi.ManagedEntity entity)
         {
            string entityName = entity.Service.Inventory.GetName(entity);
            // Since the name property are escaped, there is no need for Service.Inventory.GetName to unescape
            // it. Especially for datastore name, folder name that can contain “/”, “<“ or “>”.
            // must remove the escaping
            entityName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(entityName);
            return entityName;
         }

      } //end class DatastoreUtils

      #endregion Code for UserControlDiskLocator


      #region Windows Form Designer generated code

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// InitializeComponent adds these headers in VM, File, Datastore, DiskFormat, StorageProfile
      /// order, which matches ListColumn whatever the declaration order here.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExFile;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExDatastore;
      /// <summary>
      /// The only child control; every row lookup goes through its tag and subitem helpers.
      /// </summary>
      private ListViewExDiskLocator mListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExVM;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExDiskFormat;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExStorageProfile;
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDiskLocator));
         this.mListViewEx = new VpxClient.VMMigration.ListViewExDiskLocator();
         this.mColumnHeaderExVM = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExFile = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExDatastore = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExDiskFormat = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExStorageProfile = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewEx
         // 
         this.mListViewEx.AllowColumnReorder = true;
         this.mListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.ApplyMultiSelectionChanges = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSizeColumn = false;
         this.mListViewEx.AutoSizeLastCol = false;
         this.mListViewEx.BackColor = System.Drawing.Color.White;
         this.mListViewEx.CacheFilteredItems = false;
         this.mListViewEx.CanSelectColumn = true;
         this.mListViewEx.CanSelectSubItem = true;
         this.mListViewEx.CanShowHeaderContextMenu = true;
         this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewEx.CenterDraw = true;
         this.mListViewEx.ChangeSelectionOnRightClick = true;
         this.mListViewEx.CollapseExpandColumn = null;
         this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExVM,
            this.mColumnHeaderExFile,
            this.mColumnHeaderExDatastore,
            this.mColumnHeaderExDiskFormat,
            this.mColumnHeaderExStorageProfile});
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExVM);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExFile);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExDatastore);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExDiskFormat);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExStorageProfile);
         this.mListViewEx.ComboBoxAutoSuggest = false;
         this.mListViewEx.DefaultFilterColumns = null;
         this.mListViewEx.DefaultImageColumn = 0;
         this.mListViewEx.DefaultImageColumnIndex = -1;
         this.mListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mListViewEx.DefaultShowFiltering = false;
         this.mListViewEx.DesignProp = true;
         this.mListViewEx.DisplayMessage = "";
         resources.ApplyResources(this.mListViewEx, "mListViewEx");
         this.mListViewEx.DoubleBuffer = true;
         this.mListViewEx.DrawGrid = false;
         this.mListViewEx.EnableClipboardCopying = true;
         this.mListViewEx.EnableContextMenu = true;
         this.mListViewEx.EnableDelete = false;
         this.mListViewEx.EnableDrag = true;
         this.mListViewEx.EnableRename = true;
         this.mListViewEx.EnableSetRedraw = true;
         this.mListViewEx.EnableShowInView = false;
         this.mListViewEx.EnableShowInViewColor = false;
         this.mListViewEx.EnableSubitemSelection = false;
         this.mListViewEx.EndDrag = false;
         this.mListViewEx.EndTrack = true;
         this.mListViewEx.EscapeEdit = false;
         this.mListViewEx.FullRowSelect = true;
         this.mListViewEx.HasEmbeddedControls = false;
         this.mListViewEx.HasFilterControl = false;
         this.mListViewEx.HeaderColumnsWidthProp = "";
         this.mListViewEx.HeaderControlHeight = 17;
         this.mListViewEx.HeaderControlIntegral = 1;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListViewEx.InitialExpandState = true;
         this.mListViewEx.InsertItems = false;
         this.mListViewEx.IntegralHeight = false;
         this.mListViewEx.ItemHeight = 17;
         this.mListViewEx.Loading = false;
         this.mListViewEx.MatrixView = false;
         this.mListViewEx.MaxLengthInlineEditing = 80;
         this.mListViewEx.Name = "mListViewEx";
         this.mListViewEx.PropagateCheckboxStates = true;
         this.mListViewEx.RemoveSelectionOnClick = true;
         this.mListViewEx.RemovingItems = false;
         this.mListViewEx.SavePropWhenDestroyed = false;
         this.mListViewEx.SavePropWhenModified = true;
         this.mListViewEx.ShowLines = false;
         this.mListViewEx.SortedColumnProp = "";
         this.mListViewEx.SubitemSelectionIndex = -1;
         this.mListViewEx.TopLevelContextMenu = true;
         this.mListViewEx.UseCompatibleStateImageBehavior = false;
         this.mListViewEx.UseDefaultLinkColor = true;
         this.mListViewEx.UseHeaderFont = true;
         this.mListViewEx.UseInitialExpandState = true;
         this.mListViewEx.View = System.Windows.Forms.View.Details;
         // 
         // mColumnHeaderExVM
         // 
         this.mColumnHeaderExVM.AllowDuplicateText = true;
         this.mColumnHeaderExVM.AntiAliasedText = false;
         this.mColumnHeaderExVM.CanCollapseExpand = false;
         this.mColumnHeaderExVM.CanDisposeFont = true;
         this.mColumnHeaderExVM.CanDrag = true;
         this.mColumnHeaderExVM.CanEdit = false;
         this.mColumnHeaderExVM.CanEditMultiSelect = false;
         this.mColumnHeaderExVM.CanResize = true;
         this.mColumnHeaderExVM.CanShowHide = true;
         this.mColumnHeaderExVM.CanSort = true;
         this.mColumnHeaderExVM.CheckBoxImage = null;
         this.mColumnHeaderExVM.CheckBoxImageCount = 5;
         this.mColumnHeaderExVM.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.mColumnHeaderExVM.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVM.CollapseExpandImage = null;
         this.mColumnHeaderExVM.CollapseExpandImageCount = 2;
         this.mColumnHeaderExVM.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVM.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderExVM.ColumnImage = null;
         this.mColumnHeaderExVM.ColumnImageCount = 1;
         this.mColumnHeaderExVM.ColumnImageCountEx = 1;
         this.mColumnHeaderExVM.ColumnImageEx = null;
         this.mColumnHeaderExVM.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderExVM.Custom = false;
         this.mColumnHeaderExVM.Disabled = false;
         this.mColumnHeaderExVM.HasCheckBox = false;
         this.mColumnHeaderExVM.HasMultiLineText = false;
         this.mColumnHeaderExVM.HasRadioButton = false;
         this.mColumnHeaderExVM.HdrColumnImageCount = 1;
         this.mColumnHeaderExVM.HdrImageIndex = 0;
         this.mColumnHeaderExVM.HeaderImage = null;
         this.mColumnHeaderExVM.Hidden = false;
         this.mColumnHeaderExVM.ImageOffset = 4;
         this.mColumnHeaderExVM.IntegralHeight = false;
         this.mColumnHeaderExVM.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExVM.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExVM.LinkLabel = false;
         this.mColumnHeaderExVM.RadioButtonImage = null;
         this.mColumnHeaderExVM.RadioButtonImageCount = 4;
         this.mColumnHeaderExVM.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVM.Selected = false;
         this.mColumnHeaderExVM.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExVM.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExVM, "mColumnHeaderExVM");
         this.mColumnHeaderExVM.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mColumnHeaderExVM.TextEx = "";
         this.mColumnHeaderExVM.TextWrap = false;
         this.mColumnHeaderExVM.ToolTip = null;
         this.mColumnHeaderExVM.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVM.ValidateValue = false;
         this.mColumnHeaderExVM.WidthEx = 145;
         // 
         // mColumnHeaderExFile
         // 
         this.mColumnHeaderExFile.AllowDuplicateText = true;
         this.mColumnHeaderExFile.AntiAliasedText = false;
         this.mColumnHeaderExFile.CanCollapseExpand = false;
         this.mColumnHeaderExFile.CanDisposeFont = true;
         this.mColumnHeaderExFile.CanDrag = true;
         this.mColumnHeaderExFile.CanEdit = false;
         this.mColumnHeaderExFile.CanEditMultiSelect = false;
         this.mColumnHeaderExFile.CanResize = true;
         this.mColumnHeaderExFile.CanShowHide = true;
         this.mColumnHeaderExFile.CanSort = true;
         this.mColumnHeaderExFile.CheckBoxImage = null;
         this.mColumnHeaderExFile.CheckBoxImageCount = 5;
         this.mColumnHeaderExFile.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.mColumnHeaderExFile.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExFile.CollapseExpandImage = null;
         this.mColumnHeaderExFile.CollapseExpandImageCount = 2;
         this.mColumnHeaderExFile.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExFile.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderExFile.ColumnImage = null;
         this.mColumnHeaderExFile.ColumnImageCount = 1;
         this.mColumnHeaderExFile.ColumnImageCountEx = 1;
         this.mColumnHeaderExFile.ColumnImageEx = null;
         this.mColumnHeaderExFile.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderExFile.Custom = false;
         this.mColumnHeaderExFile.Disabled = false;
         this.mColumnHeaderExFile.HasCheckBox = false;
         this.mColumnHeaderExFile.HasMultiLineText = false;
         this.mColumnHeaderExFile.HasRadioButton = false;
         this.mColumnHeaderExFile.HdrColumnImageCount = 1;
         this.mColumnHeaderExFile.HdrImageIndex = 0;
         this.mColumnHeaderExFile.HeaderImage = null;
         this.mColumnHeaderExFile.Hidden = false;
         this.mColumnHeaderExFile.ImageOffset = 4;
         this.mColumnHeaderExFile.IntegralHeight = false;
         this.mColumnHeaderExFile.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExFile.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExFile.LinkLabel = false;
         this.mColumnHeaderExFile.RadioButtonImage = null;
         this.mColumnHeaderExFile.RadioButtonImageCount = 4;
         this.mColumnHeaderExFile.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExFile.Selected = false;
         this.mColumnHeaderExFile.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExFile.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExFile, "mColumnHeaderExFile");
         this.mColumnHeaderExFile.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mColumnHeaderExFile.TextEx = "";
         this.mColumnHeaderExFile.TextWrap = false;
         this.mColumnHeaderExFile.ToolTip = null;
         this.mColumnHeaderExFile.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExFile.ValidateValue = false;
         this.mColumnHeaderExFile.WidthEx = 149;
         // 
         // mColumnHeaderExDatastore
         // 
         this.mColumnHeaderExDatastore.AllowDuplicateText = true;
         this.mColumnHeaderExDatastore.AntiAliasedText = false;
         this.mColumnHeaderExDatastore.CanCollapseExpand = false;
         this.mColumnHeaderExDatastore.CanDisposeFont = true;
         this.mColumnHeaderExDatastore.CanDrag = true;
         this.mColumnHeaderExDatastore.CanEdit = false;
         this.mColumnHeaderExDatastore.CanEditMultiSelect = false;
         this.mColumnHeaderExDatastore.CanResize = true;
         this.mColumnHeaderExDatastore.CanShowHide = true;
         this.mColumnHeaderExDatastore.CanSort = true;
         this.mColumnHeaderExDatastore.CheckBoxImage = null;
         this.mColumnHeaderExDatastore.CheckBoxImageCount = 5;
         this.mColumnHeaderExDatastore.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.mColumnHeaderExDatastore.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDatastore.CollapseExpandImage = null;
         this.mColumnHeaderExDatastore.CollapseExpandImageCount = 2;
         this.mColumnHeaderExDatastore.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDatastore.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderExDatastore.ColumnImage = null;
         this.mColumnHeaderExDatastore.ColumnImageCount = 1;
         this.mColumnHeaderExDatastore.ColumnImageCountEx = 1;
         this.mColumnHeaderExDatastore.ColumnImageEx = null;
         this.mColumnHeaderExDatastore.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderExDatastore.Custom = false;
         this.mColumnHeaderExDatastore.Disabled = false;
         this.mColumnHeaderExDatastore.HasCheckBox = false;
         this.mColumnHeaderExDatastore.HasMultiLineText = false;
         this.mColumnHeaderExDatastore.HasRadioButton = false;
         this.mColumnHeaderExDatastore.HdrColumnImageCount = 1;
         this.mColumnHeaderExDatastore.HdrImageIndex = 0;
         this.mColumnHeaderExDatastore.HeaderImage = null;
         this.mColumnHeaderExDatastore.Hidden = false;
         this.mColumnHeaderExDatastore.ImageOffset = 4;
         this.mColumnHeaderExDatastore.IntegralHeight = false;
         this.mColumnHeaderExDatastore.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExDatastore.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExDatastore.LinkLabel = false;
         this.mColumnHeaderExDatastore.RadioButtonImage = null;
         this.mColumnHeaderExDatastore.RadioButtonImageCount = 4;
         this.mColumnHeaderExDatastore.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDatastore.Selected = false;
         this.mColumnHeaderExDatastore.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExDatastore.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExDatastore, "mColumnHeaderExDatastore");
         this.mColumnHeaderExDatastore.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mColumnHeaderExDatastore.TextEx = "";
         this.mColumnHeaderExDatastore.TextWrap = false;
         this.mColumnHeaderExDatastore.ToolTip = null;
         this.mColumnHeaderExDatastore.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDatastore.ValidateValue = false;
         this.mColumnHeaderExDatastore.WidthEx = 166;
         // 
         // mColumnHeaderExDiskFormat
         // 
         this.mColumnHeaderExDiskFormat.AllowDuplicateText = true;
         this.mColumnHeaderExDiskFormat.AntiAliasedText = false;
         this.mColumnHeaderExDiskFormat.CanCollapseExpand = false;
         this.mColumnHeaderExDiskFormat.CanDisposeFont = true;
         this.mColumnHeaderExDiskFormat.CanDrag = true;
         this.mColumnHeaderExDiskFormat.CanEdit = true;
         this.mColumnHeaderExDiskFormat.CanEditMultiSelect = false;
         this.mColumnHeaderExDiskFormat.CanResize = true;
         this.mColumnHeaderExDiskFormat.CanShowHide = true;
         this.mColumnHeaderExDiskFormat.CanSort = true;
         this.mColumnHeaderExDiskFormat.CheckBoxImage = null;
         this.mColumnHeaderExDiskFormat.CheckBoxImageCount = 5;
         this.mColumnHeaderExDiskFormat.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.mColumnHeaderExDiskFormat.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDiskFormat.CollapseExpandImage = null;
         this.mColumnHeaderExDiskFormat.CollapseExpandImageCount = 2;
         this.mColumnHeaderExDiskFormat.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDiskFormat.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderExDiskFormat.ColumnImage = null;
         this.mColumnHeaderExDiskFormat.ColumnImageCount = 1;
         this.mColumnHeaderExDiskFormat.ColumnImageCountEx = 1;
         this.mColumnHeaderExDiskFormat.ColumnImageEx = null;
         this.mColumnHeaderExDiskFormat.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderExDiskFormat.Custom = false;
         this.mColumnHeaderExDiskFormat.Disabled = false;
         this.mColumnHeaderExDiskFormat.HasCheckBox = false;
         this.mColumnHeaderExDiskFormat.HasMultiLineText = false;
         this.mColumnHeaderExDiskFormat.HasRadioButton = false;
         this.mColumnHeaderExDiskFormat.HdrColumnImageCount = 1;
         this.mColumnHeaderExDiskFormat.HdrImageIndex = 0;
         this.mColumnHeaderExDiskFormat.HeaderImage = null;
         this.mColumnHeaderExDiskFormat.Hidden = false;
         this.mColumnHeaderExDiskFormat.ImageOffset = 4;
         this.mColumnHeaderExDiskFormat.IntegralHeight = false;
         this.mColumnHeaderExDiskFormat.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExDiskFormat.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExDiskFormat.LinkLabel = false;
         this.mColumnHeaderExDiskFormat.RadioButtonImage = null;
         this.mColumnHeaderExDiskFormat.RadioButtonImageCount = 4;
         this.mColumnHeaderExDiskFormat.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDiskFormat.Selected = false;
         this.mColumnHeaderExDiskFormat.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExDiskFormat.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExDiskFormat, "mColumnHeaderExDiskFormat");
         this.mColumnHeaderExDiskFormat.TextBoxType = EvteTo.CustomControls.TextBoxType.List;
         this.mColumnHeaderExDiskFormat.TextEx = "";
         this.mColumnHeaderExDiskFormat.TextWrap = false;
         this.mColumnHeaderExDiskFormat.ToolTip = null;
         this.mColumnHeaderExDiskFormat.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExDiskFormat.ValidateValue = false;
         this.mColumnHeaderExDiskFormat.WidthEx = 84;
         // 
         // mColumnHeaderExStorageProfile
         // 
         this.mColumnHeaderExStorageProfile.AllowDuplicateText = true;
         this.mColumnHeaderExStorageProfile.AntiAliasedText = false;
         this.mColumnHeaderExStorageProfile.CanCollapseExpand = false;
         this.mColumnHeaderExStorageProfile.CanDisposeFont = true;
         this.mColumnHeaderExStorageProfile.CanDrag = true;
         this.mColumnHeaderExStorageProfile.CanEdit = false;
         this.mColumnHeaderExStorageProfile.CanEditMultiSelect = false;
         this.mColumnHeaderExStorageProfile.CanResize = true;
         this.mColumnHeaderExStorageProfile.CanShowHide = true;
         this.mColumnHeaderExStorageProfile.CanSort = true;
         this.mColumnHeaderExStorageProfile.CheckBoxImage = null;
         this.mColumnHeaderExStorageProfile.CheckBoxImageCount = 5;
         this.mColumnHeaderExStorageProfile.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NotChecked;
         this.mColumnHeaderExStorageProfile.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExStorageProfile.CollapseExpandImage = null;
         this.mColumnHeaderExStorageProfile.CollapseExpandImageCount = 2;
         this.mColumnHeaderExStorageProfile.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExStorageProfile.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderExStorageProfile.ColumnImage = null;
         this.mColumnHeaderExStorageProfile.ColumnImageCount = 1;
         this.mColumnHeaderExStorageProfile.ColumnImageCountEx = 1;
         this.mColumnHeaderExStorageProfile.ColumnImageEx = null;
         this.mColumnHeaderExStorageProfile.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderExStorageProfile.Custom = false;
         this.mColumnHeaderExStorageProfile.Disabled = false;
         this.mColumnHeaderExStorageProfile.HasCheckBox = false;
         this.mColumnHeaderExStorageProfile.HasMultiLineText = false;
         this.mColumnHeaderExStorageProfile.HasRadioButton = false;
         this.mColumnHeaderExStorageProfile.HdrColumnImageCount = 1;
         this.mColumnHeaderExStorageProfile.HdrImageIndex = 0;
         this.mColumnHeaderExStorageProfile.HeaderImage = null;
         this.mColumnHeaderExStorageProfile.Hidden = false;
         this.mColumnHeaderExStorageProfile.ImageOffset = 4;
         this.mColumnHeaderExStorageProfile.IntegralHeight = false;
         this.mColumnHeaderExStorageProfile.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExStorageProfile.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExStorageProfile.LinkLabel = false;
         this.mColumnHeaderExStorageProfile.RadioButtonImage = null;
         this.mColumnHeaderExStorageProfile.RadioButtonImageCount = 6;
         this.mColumnHeaderExStorageProfile.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExStorageProfile.Selected = false;
         this.mColumnHeaderExStorageProfile.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExStorageProfile.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExStorageProfile, "mColumnHeaderExStorageProfile");
         this.mColumnHeaderExStorageProfile.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mColumnHeaderExStorageProfile.TextEx = "";
         this.mColumnHeaderExStorageProfile.TextWrap = false;
         this.mColumnHeaderExStorageProfile.ToolTip = null;
         this.mColumnHeaderExStorageProfile.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExStorageProfile.ValidateValue = false;
         this.mColumnHeaderExStorageProfile.WidthEx = 130;
         // 
         // UserControlDiskLocator
         // 
         this.Controls.Add(this.mListViewEx);
         resources.ApplyResources(this, "$this");
         this.Name = "UserControlDiskLocator";
         this.ResumeLayout(false);

      }

      #endregion

      /// <summary>
      /// DiskId 0 is treated as the configuration-file row, whose source datastore comes from the
      /// VmxLocator. Any other id is looked up among the untouched original disk locators.
      /// </summary>
      private Vmomi.StoragePod GetOriginalFileLocation(IFileLocator currentFileLocator)
      {
         VirtualMachine vm = currentFileLocator.VirtualMachine;
         Datastore originalDatastore = null;

         if (currentFileLocator.DiskId == 0)
         {
            IFileLocator vmxLocator = GetVmxLocator(vm);
            originalDatastore = ((FileLocatorBase)vmxLocator).SourceDatastore;
         }
         else
         {
            DiskFileLocatorArray originalDiskFileLocators = GetOriginalDiskFileLocatorArray(vm);
            foreach (DiskFileLocator diskLocator in originalDiskFileLocators)
            {
               if (diskLocator.DiskId == currentFileLocator.DiskId)
               {
                  // The original entity is cast to Datastore; a match whose storage is not a
                  // Datastore leaves the value null.
                  originalDatastore = diskLocator.Storage.Entity as Datastore;
                  break;
               }
            }
         }

         if (originalDatastore != null)
         {
            // Returns the parent only when it is a StoragePod; a datastore placed directly in a
            // folder gives null.
            ManagedEntity parent = vm.Service.Inventory.GetParent(originalDatastore) as ManagedEntity;

            return parent as Vmomi.StoragePod;
         }

         return null;
      }

      /// <summary>
      /// Finds the VM's datastore by matching the name taken from its config path against the names
      /// of the VM's datastores; null when either property is missing or no name matches.
      /// </summary>
      private Datastore GetCurrentLocation(VirtualMachine vm,
                                           Vmomi.DatastoreArray datastores,
                                           Vmomi.Vm.ConfigInfo config)
      {
         Datastore ds = null;

         if (null != datastores)
         {
            string key = GetVmDatastoreName(vm, config);
            if (!string.IsNullOrEmpty(key))
            {
               ds = LookupDatastore(datastores, key);
            }
         }

         return ds;
      }

      /// <summary>
      /// Same first-match name search as DatastoreUtils.LookupDatastore.
      /// </summary>
      private Datastore LookupDatastore(Vmomi.DatastoreArray datastores, string key)
      {
         if (key != String.Empty && datastores != null)
         {
            foreach (Vmomi.Datastore ds in datastores)
            {
               string name = ds.Service.Inventory.Topology.NameOf(ds);
               if (key == name)
               {
                  return ds;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Get the datastore name where vm resides from VM's backing store
      /// Derive datastore name from VM's config path name, which will be something like "[vml1] vmname/vmfilename.vmx"
      /// where from the tags is the datastore name, and the rest is the path information, or the next available
      /// path in the case of a blank path such as "[vml1 ] vmname/vmfilename.vmx"
      /// </summary>
      /// <param name="virtualMachine">Virtual machine object which knows about its backing store</param>
      /// <param name="configInfo">Config info associated with virtual machine</param>
      /// <returns>name of the datastore from the virtual machine</returns>
      private string GetVmDatastoreName(Vmomi.VirtualMachine virtualMachine, Vmomi.Vm.ConfigInfo configInfo)
      {
         // Stays empty when the VM or config is null, when the path has no bracket pair, or when
         // ']' comes before '['.
         string vmDatastoreName = String.Empty;

         if (null != virtualMachine && null != configInfo)
         {
            String vmPath = configInfo.Files.VmPathName;
            if (String.Empty != vmPath)
            {
               // Path of form is [datastore] VMFolderPath/vmname.vmx
               int openDatastoreBrace = vmPath.IndexOf('[');
               if (openDatastoreBrace >= 0)
               {
                  // IndexOf finds the first ']' anywhere in the path, so a ']' before the '['
                  // leaves the name empty.
                  int closeDatastoreBrace = vmPath.IndexOf(']');
                  if (closeDatastoreBrace > openDatastoreBrace)
                  {
                     // For example, "[ds1] vm/vm.vmx" gives open 0 and close 4, so Substring(1, 3)
                     // yields "ds1".
                     vmDatastoreName = vmPath.Substring(openDatastoreBrace + 1,
                                                        closeDatastoreBrace - openDatastoreBrace - 1);
                     /* If we have a VM path which has a blank space datastore path, such as
                      * [vml1 ] vmname/vmname.vmx, then we still need to the right thing which is to work with
                      * the default datastore, say [vml1].  Find the vmDatastoreName by getting the next datastore url */
                     if (vmDatastoreName.Trim().Length == 0 && configInfo.DatastoreUrl.Count > 0)
                     {
                        // A blank name such as "[ ]" trims to empty, so the first datastore URL's
                        // name is used instead, when there is one.
                        vmDatastoreName = configInfo.DatastoreUrl[0].Name;
                     }
                  }
               }
            }
         }
         return vmDatastoreName;
      }

      /// <summary>
      /// A null VM leaves the list cleared without starting initialization, so no completion events
      /// fire.
      /// </summary>
      public void SetVirtualMachine(Vmomi.VirtualMachine vm)
      {
         mVMInfoArray.Clear();
         if (null != vm)
         {
            Vmomi.VirtualMachineArray vms = new Vmomi.VirtualMachineArray();
            vms.Append(vm);
            RetrieveVirtualMachineProperties(vm.Service.UpdatesManager, vms);
         }
      }

      /// <summary>
      /// Every VM is fetched through the first VM's updates manager; a null or empty array leaves
      /// the list cleared without initializing.
      /// </summary>
      public void SetVirtualMachines(Vmomi.VirtualMachineArray vmArray)
      {
         mVMInfoArray.Clear();
         if (null != vmArray && vmArray.Count > 0)
         {
            RetrieveVirtualMachineProperties(vmArray[0].Service.UpdatesManager, vmArray);
         }
      }

      private void RetrieveVirtualMachineProperties(QuabeVia.UpdatesManager manager, Vmomi.VirtualMachineArray vms)
      {
         // Loading stays true until PopulateListViewEx resets it. A null manager or an empty VM
         // list initializes immediately with no VMs.
         mListViewEx.Loading = true;
         if (null == manager || null == vms || vms.Count == 0)
         {
            DoInitialize();
            return;
         }

         manager.PropertyCollector.RetrieveContents(ConstructFilterSpecs(vms),
                                                    delegate(QuabeVia.MethodInvocation mi)
                                                    {
                                                       // The error is only traced, and initialization
                                                       // proceeds with whatever mVMInfoArray holds.
                                                       if (null != mi.Error)
                                                       {
                                                          VpxDebug.Log.Trace(mi.Error);
                                                          DoInitialize();
                                                          return;
                                                       }
                                                       ProcessObjectContents(mi.ReturnValue as
                                                             Vmomi.Core.PropertyCollector.ObjectContentArray);
                                                    });
      }

      /// <summary>
      /// Builds one filter spec per VM, each requesting only the config and datastore properties.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpecArray ConstructFilterSpecs(Vmomi.VirtualMachineArray vms)
      {
         Vmomi.Core.PropertyCollector.FilterSpecArray specArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
         foreach (Vmomi.VirtualMachine vm in vms)
         {
            Vmomi.Core.PropertyCollector.FilterSpec spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

            Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            objSpec.Obj = vm;
            objSpec.Skip = false;
            spec.ObjectSet.Append(objSpec);

            Vmomi.Core.PropertyCollector.PropertySpec propertySpec =
                       Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            propertySpec.Type = typeof(Vmomi.VirtualMachine);
            propertySpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config);
            propertySpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Datastore);
            spec.PropSet.Append(propertySpec);
            specArray.Append(spec);
         }
         return specArray;
      }

      /// <summary>
      /// Null contents still run initialization, which then produces no rows.
      /// </summary>
      private void ProcessObjectContents(Vmomi.Core.PropertyCollector.ObjectContentArray contents)
      {
         if (null != contents)
         {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent content in contents)
            {
               Vmomi.VirtualMachine vm = content.Obj as Vmomi.VirtualMachine;
               Vmomi.Vm.ConfigInfo configInfo = null;
               DatastoreArray datastoreArray = null;
               foreach (Vmomi.DynamicProperty dynamicProperty in content.PropSet)
               {
                  // Properties are told apart by value type rather than by name, and a missing
                  // property leaves its local null.
                  if (dynamicProperty.Val is Vmomi.Vm.ConfigInfo)
                  {
                     configInfo = (Vmomi.Vm.ConfigInfo)dynamicProperty.Val;
                  }
                  else if (dynamicProperty.Val is DatastoreArray)
                  {
                     datastoreArray = (DatastoreArray)dynamicProperty.Val;
                  }
                  else
                  {
                     VpxDebug.Assert(false, "Unexpected property value!");
                  }
               }
               // The VMInfo gets null disk locators here; BuildFileLocators fills them in during
               // DoInitialize.
               Vmomi.ManagedEntity entity = GetCurrentLocation(vm, datastoreArray, configInfo);
               mVMInfoArray.Add(new VMInfo(vm, entity, null, configInfo));
            }
         }
         DoInitialize();
      }

      /// <summary>
      /// Stops at the first row whose datastore lacks AllocateSpace, after
      /// CheckAllocateSpacePermission has already shown an error. A row whose storage entity is not
      /// a Datastore is not checked.
      /// </summary>
      public bool CheckDatastorePermission()
      {
         foreach (ListViewItem item in mListViewEx.Items)
         {
            IFileLocator fileLocator = mListViewEx.GetItemTag(item) as IFileLocator;

            StorageSummaryInfo info = fileLocator.Storage;

            Datastore ds = info.Entity as Datastore;

            if (null != ds && false == CheckAllocateSpacePermission(ds))
            {
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Check whether the user have AllocateSpace permission on the
      /// choosed datastore.
      /// </summary>
      private bool CheckAllocateSpacePermission(Datastore ds)
      {
         // On failure the datastore name comes from the attached list, and is empty when the
         // datastore is not found there.
         if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(ds, VmomiSupport.PrivilegeIds.Datastore.AllocateSpace))
         {
            string name = "";

            Vmomi.Vm.DatastoreInfo dsInfo = GetDatastoreSummaryInfo(ds);

            if (null != dsInfo)
            {
               name = dsInfo.Name;
            }

            string msg = String.Format(Resource.GetString("Datastore.Permission.AllocateError"), name);

            VpxClientCommon.Util.Dialogs.ShowError(msg,
                                                   Resource.GetString("Datastore.Permission.Caption"));
            return false;
         }

         return true;
      }

      /// <summary>
      /// Re-applies each disk row's displayed format text to that row's relocate locator, syncing
      /// cells that changed without an edit event.
      /// </summary>
      public void UpdateDiskFormat()
      {
         foreach (ListViewItem item in mListViewEx.Items)
         {
            IFileLocator fileLocator = mListViewEx.GetItemTag(item) as IFileLocator;

            if (fileLocator is DiskFileLocator)
            {
               DiskFileLocator diskFileLocator = fileLocator as DiskFileLocator;
               SetDiskFormat(diskFileLocator.DiskLocator, item.SubItems[(int)ListColumn.DiskFormat].Text);
            }
         }
      }

      private void SetDiskFormat(Vmomi.Vm.RelocateSpec.DiskLocator diskLocator, String transformString)
      {
         BuildFileBackingInfo(diskLocator, transformString);
      }

      /// <summary>
      /// Applies one format text to every disk locator that each VMInfo's DiskFileLocators returns;
      /// VMs are processed in mVMInfoArray order.
      /// </summary>
      public void SetDiskFormat(String transform)
      {
         foreach (VMInfo vmInfo in mVMInfoArray)
         {
            Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocators = vmInfo.DiskFileLocators.GetDiskLocators();

            foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in diskLocators)
            {
               BuildFileBackingInfo(diskLocator, transform);
            }
         }
      }

      /// <summary>
      /// Compares the text against the same localized resource strings shown in DiskFormatItems.
      /// Leave clears DiskBackingInfo to null, and any unmatched text leaves the existing value
      /// unchanged.
      /// </summary>
      private void BuildFileBackingInfo(Vmomi.Vm.RelocateSpec.DiskLocator diskLocator, String transformString)
      {
         if (transformString == Resource.GetString("VMMigration.DiskFormat.FlatDisk"))
         {
            diskLocator.DiskBackingInfo = DatastoreUtils.BuildFlatBackingInfo();
         }
         else if (transformString == Resource.GetString("VMMigration.DiskFormat.SupportClusterFeatures"))
         {
            diskLocator.DiskBackingInfo = DatastoreUtils.BuildFlatBackingInfoWithClusterSupport();
         }
         else if (transformString == Resource.GetString("VMMigration.DiskFormat.Thin"))
         {
            diskLocator.DiskBackingInfo = DatastoreUtils.BuildThinFlatBackingInfo();
         }
         else if (transformString == Resource.GetString("VMMigration.DiskFormat.Leave"))
         {
            diskLocator.DiskBackingInfo = null;
         }
      }

      /// <summary>
      /// Sets the same storage on every locator, configuration files and disks alike; the list text
      /// is not updated and no change event fires.
      /// </summary>
      public void SetFileLocators(StorageSummaryInfo info)
      {
         foreach (IFileLocator locator in mFileLocators)
         {
            locator.Storage = info;
         }
      }

      /// <summary>
      /// Matches rows by reference to the given locator. A null config or a null name writes empty
      /// text.
      /// </summary>
      private void UpdateStorageProfileColumnItem(IFileLocator locator,
                                                  StorageProfile.ConfigInfo configInfo)
      {
         foreach (ListViewItem item in mListViewEx.Items)
         {
            if (null != item)
            {
               IFileLocator fileLocator = mListViewEx.GetItemTag(item) as IFileLocator;
               if (null != fileLocator && locator == fileLocator)
               {
                  String profileName = (null == configInfo) ? String.Empty : configInfo.Name ?? String.Empty;
                  TextObject subitem = mListViewEx.UpdateTextSubitem(item, (int)ListColumn.StorageProfile,
                                                                     profileName);
                  subitem.Invalidate();
               }
            }
         }
      }
   }
}
