/*
 * Locator for a virtual machine's configuration file during migration. It uses the same datastore
 * labels and target selection as the disk locators, but with a caller-given source datastore, a
 * fixed display text and a disk id of 0.
 */
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using Vm = Vmomi.Vm;

namespace VpxClient.VMMigration {
   class VmxLocator : FileLocatorBase, IFileLocator {
      static readonly string sTextConfigFile = Resource.GetString(
         "VMMigration.UserControlDiskLocator.ConfigurationFile");
      private bool mLocationChanged;

      /// <summary>
      /// All fields are set before Initialize, which reads them to build the labels and, when
      /// targetDatastore is null, to pick a default target.
      /// </summary>
      public VmxLocator(VirtualMachine virtualMachine,
                       Datastore sourceDatastore,
                       StorageSummaryInfo targetDatastore,
                       Vm.DatastoreInfoArray datastoreInfoArray) {
         mVirtualMachine = virtualMachine;
         mTargetStorage = targetDatastore;
         mSourceDatastore = sourceDatastore;
         mDatastoreInfoArray = (Vm.DatastoreInfoArray)datastoreInfoArray.ValueClone();
         Initialize();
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
      /// This locator has no disk, so the id is always 0.
      /// </summary>
      public int DiskId {
         get {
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

      /// <summary>
      /// A given storage wins. Otherwise the label is resolved through FindDatastoreInfo, and an
      /// unknown label changes nothing.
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
         return sTextConfigFile;
      }
   }
}
