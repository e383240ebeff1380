/*
 * Tracks where one virtual disk of a migrating virtual machine should be placed and in what
 * format, and gathers those choices into relocate-spec disk locators. A DiskFileLocator reads the
 * disk's source datastore from its file backing. It then relies on the base class's Initialize to
 * build the datastore labels a user picks from. SetStorage turns a picked label or a given storage
 * into the target, and SetDiskFormat writes the chosen backing into the attached DiskLocator.
 * DiskFileLocatorArray holds the locators for the disks, and GetDiskLocators collects their
 * DiskLocator objects in list order.
 */
using System;
using System.Collections;
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using Vm = Vmomi.Vm;
using VpxClientCommon.Util;
namespace VpxClient.VMMigration {
   public class DiskFileLocator : FileLocatorBase, IFileLocator {
      private Vm.Device.VirtualDisk mVirtualDisk;

      /// <summary>
      /// Relocate-spec entry for this disk, which may be null; when it is, Backing, DiskMoveType
      /// and DiskId fall back to the virtual disk or to defaults.
      /// </summary>
      private Vm.RelocateSpec.DiskLocator mDiskLocator;
      private bool mLocationChanged;

      /// <summary>
      /// A set DiskLocator wins even when its DiskBackingInfo is null. After SetDiskFormat with the
      /// leave-unchanged text, this returns null rather than the disk's own backing.
      /// </summary>
      public Vm.Device.VirtualDevice.BackingInfo Backing {
         get {
            if (mDiskLocator != null) {
               return mDiskLocator.DiskBackingInfo;
            }
            if (mVirtualDisk != null) {
               return mVirtualDisk.Backing;
            }
            return null;
         }
      }

      public string DiskMoveType {
         get {
            // Returns an empty string, not null, when no DiskLocator is attached.
            if (mDiskLocator != null) {
               return mDiskLocator.DiskMoveType;
            }
            return String.Empty;
         }
      }

      public StorageSummaryInfo Storage {
         get {
            return mTargetStorage;
         }
         set {
            mTargetStorage = value;
         }
      }

      public VirtualMachine VirtualMachine {
         get {
            return mVirtualMachine;
         }
      }

      /// <summary>
      /// The id of the virtual disk.
      /// </summary>
      /// If mVirtualDisk is set, id is fetched from mVirtualDisk.
      /// Otherwise the id is fetched from disk locator. The later case supports
      /// presistent vm/vm created from ovf.
      public int DiskId {
         // Returns 0 when neither the disk nor the locator is set.
         get {
            if (mVirtualDisk != null) {
               return mVirtualDisk.Key;
            }
            if (mDiskLocator != null) {
               return mDiskLocator.DiskId;
            }
            return 0;
         }
      }

      public bool LocationChanged {
         get {
            return mLocationChanged;
         }

         set {
            mLocationChanged = value;
         }
      }

      public Vm.RelocateSpec.DiskLocator DiskLocator {
         get {
            return mDiskLocator;
         }

         set {
            mDiskLocator = value;
         }
      }

      /// <summary>
      /// virtualDisk and datastoreInfoArray must be non-null, since the disk's Backing and the
      /// array's ValueClone are used directly.
      /// </summary>
      public DiskFileLocator(VirtualMachine virtualMachine, 
                             Vm.Device.VirtualDisk virtualDisk,
                             StorageSummaryInfo targetStorage,
                             Vm.DatastoreInfoArray datastoreInfoArray) {
         mVirtualMachine = virtualMachine;
         mVirtualDisk = virtualDisk;
         mTargetStorage = targetStorage;
         mDatastoreInfoArray = (Vm.DatastoreInfoArray)datastoreInfoArray.ValueClone();

         // Only a file-backed disk yields a source datastore. For other backings mSourceDatastore
         // stays null, so Initialize offers no current-location entry and, when targetStorage is
         // null, defaults the target to the first datastore.
         Vm.Device.VirtualDevice.FileBackingInfo backingInfo =
            virtualDisk.Backing as Vm.Device.VirtualDevice.FileBackingInfo; 
         if (backingInfo != null) {
            mSourceDatastore = backingInfo.Datastore;
         }
         // Runs last because it reads mSourceDatastore, mDatastoreInfoArray and mTargetStorage,
         // which are set above.
         Initialize();
      }

      /// <summary>
      /// Builds a new locator from srcLocator, which must have a disk and a non-null Storage. The
      /// target storage is rebuilt from its entity, and the disk, the datastore array and the
      /// DiskLocator go through ValueClone. LocationChanged starts false, and Initialize rebuilds
      /// the labels.
      /// </summary>
      public DiskFileLocator(DiskFileLocator srcLocator) {
         mVirtualMachine = srcLocator.VirtualMachine;
         mVirtualDisk = srcLocator.mVirtualDisk.ValueClone() as Vm.Device.VirtualDisk;
         // A Datastore entity keeps its type; every other entity goes through the StoragePod
         // constructor.
         if (srcLocator.Storage.Entity is Datastore) {
            mTargetStorage = 
               new StorageSummaryInfo(srcLocator.Storage.Entity as Datastore);
         } else {
            mTargetStorage =
               new StorageSummaryInfo(srcLocator.Storage.Entity as Vmomi.StoragePod);
         }
         mDatastoreInfoArray =
            (Vm.DatastoreInfoArray)srcLocator.mDatastoreInfoArray.ValueClone();

         Vm.Device.VirtualDevice.FileBackingInfo backingInfo =
            mVirtualDisk.Backing as Vm.Device.VirtualDevice.FileBackingInfo;
         if (backingInfo != null) {
            mSourceDatastore = backingInfo.Datastore;
         }
         if (srcLocator.DiskLocator != null) {
            DiskLocator = srcLocator.DiskLocator.ValueClone() as Vm.RelocateSpec.DiskLocator;
         } else {
            DiskLocator = null;
         }
         Initialize();
      }

      /// <summary>
      /// A non-null storageInfo is taken as is and label is ignored. Otherwise label is looked up
      /// among the labels built by Initialize; for example, the current-location text resolves to
      /// the source datastore's info. An unknown label leaves the target unchanged.
      /// </summary>
      public void SetStorage(string label, StorageSummaryInfo storageInfo) {
         if (storageInfo != null) {
            mTargetStorage = storageInfo;
            return;
         }

         Vm.DatastoreInfo datastoreInfo = FindDatastoreInfo(label);
         if (datastoreInfo != null) {
            mTargetStorage = new StorageSummaryInfo(datastoreInfo.Datastore);
         }
      }

      public string GetDisplayText() {
         return MakeDiskText(mVirtualDisk);
      }

      public void SetDiskFormat(string transformString) {
         BuildFileBackingInfo(transformString);
      }

      /// <summary>
      /// Compares transformString with the localized format names, so it must be one of those exact
      /// strings. DiskLocator must be set first because each match writes its DiskBackingInfo. Text
      /// matching no name leaves the locator as it was.
      /// </summary>
      private void BuildFileBackingInfo(string transformString) {
         //Check to see if flat disk is selected
         if (transformString == Resource.GetString("VMMigration.DiskFormat.FlatDisk")) {
            mDiskLocator.DiskBackingInfo = (Vm.Device.VirtualDevice.BackingInfo)UserControlDiskLocator.DatastoreUtils.BuildFlatBackingInfo();
            return;
         }
         //Check to see if Support CLuster FEatures is selected
         if (transformString == Resource.GetString("VMMigration.DiskFormat.SupportClusterFeatures")) {
            mDiskLocator.DiskBackingInfo = UserControlDiskLocator.DatastoreUtils.BuildFlatBackingInfoWithClusterSupport();
            return;
         }

         //Check to see if Thin disk is selected
         if (transformString == Resource.GetString("VMMigration.DiskFormat.Thin")) {
            mDiskLocator.DiskBackingInfo = UserControlDiskLocator.DatastoreUtils.BuildThinFlatBackingInfo();
            return;
         }

         //if "Leave disk format unchanged" is ticked
         if (transformString == Resource.GetString("VMMigration.DiskFormat.Leave")) {
            mDiskLocator.DiskBackingInfo = null;
            return;
         }
      }
   }

   /// <summary>
   /// Typed list of disk locators on CollectionBase; its insertion order is the order
   /// GetDiskLocators emits.
   /// </summary>
   public class DiskFileLocatorArray : System.Collections.CollectionBase {
      public DiskFileLocatorArray() {
      }

      public void Add(DiskFileLocator locator) {
         List.Add(locator);
      }

      public void Remove(DiskFileLocator locator) {
         List.Remove(locator);
      }

      /// <summary>
      /// Adds without checking for duplicates, so the same locator can end up in the list twice.
      /// </summary>
      public void AddRange(DiskFileLocatorArray locatorsArray) {
         foreach (DiskFileLocator locator in locatorsArray) {
            List.Add(locator);
         }
      }

      /// <summary>
      /// Each Remove takes out one occurrence of that locator.
      /// </summary>
      public void RemoveRange(DiskFileLocatorArray locatorsArray) {
         foreach (DiskFileLocator locator in locatorsArray) {
            List.Remove(locator);
         }
      }

      public DiskFileLocator this[int index] {
         get {
            return(DiskFileLocator)List[index];
         }
         set {
            List[index] = value;
         }
      }

      /// <summary>
      /// Appends each locator's DiskLocator in list order, producing the disk section of a relocate
      /// spec.
      /// </summary>
      public Vm.RelocateSpec.DiskLocatorArray GetDiskLocators() {
         Vm.RelocateSpec.DiskLocatorArray diskLocators = new Vm.RelocateSpec.DiskLocatorArray();

         foreach (DiskFileLocator locator in List) {
            diskLocators.Append(locator.DiskLocator);
         }

         return diskLocators;
      }
   }
}
