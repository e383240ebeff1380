/*
 * Shared base of the migration file locators, which turns an array of datastore infos into the
 * labels a user chooses among and keeps both directions of that mapping. Subclasses set
 * mSourceDatastore, mDatastoreInfoArray and possibly mTargetStorage, then call Initialize.
 * Initialize rebuilds the label list, the label-to-info table and the datastore-to-label table,
 * and picks a default target. FindDatastoreInfo turns a chosen label back into its info.
 * GetDatastoreLabelIndex turns a datastore into the position of its label in GetDatastoreLabels,
 * or -1 when it has none.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Format = EvteTo.CustomControls.Format;
using VpxClient.VMConfig;
using VpxClient.VMMigration;
using Vm = Vmomi.Vm;
using VpxClientCommon.Util;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.VMMigration {
   public class FileLocatorBase {
      static readonly string sTextCurrentLocation = Resource.GetString(
         "VMMigration.DataStorePage.DefaultLoc");
      static readonly string sTextDefaultLocation = Resource.GetString(
         "NWz.DataStorePage.DefaultLoc");
      /// <summary>
      /// Key used in mReverseTable in place of a null datastore, because Hashtable rejects null
      /// keys.
      /// </summary>
      static readonly string NULL = "null";

      protected StorageSummaryInfo mTargetStorage;
      protected Vm.DatastoreInfoArray mDatastoreInfoArray = new Vm.DatastoreInfoArray();
      //maps Label From DatastoreList to DatastoreInfo
      private Hashtable mHashtable = new Hashtable();

      //maps Datastore (or null) back to its label
      private Hashtable mReverseTable = new Hashtable();

      protected Datastore mSourceDatastore;

      protected VirtualMachine mVirtualMachine;

      //collection of datastore labels
      private StringCollection mStringCollection = new StringCollection();

      /// <summary>
      /// Gives "label (capacity)" from the disk's DeviceInfo, or only the capacity text when
      /// DeviceInfo is null; the capacity comes from CapacityInKB.
      /// </summary>
      protected string MakeDiskText(Vm.Device.VirtualDisk virtualDisk) {
         string displayString = String.Empty;
         Description description = virtualDisk.DeviceInfo;
         string cap = Format.Storage(virtualDisk.CapacityInKB, 2, "k", null, "B", 1024L);
         if (description != null) {
            displayString = String.Format("{0} ({1})", description.Label, cap);
         } else {
            displayString = String.Format("{0}", cap);
         }
         return displayString;
      }

      /// <summary>
      /// Keeps the three tables in step: the label is appended to the list and stored in both maps.
      /// Hashtable.Add throws on a repeated key, so each label and each datastore can be added only
      /// once per Initialize.
      /// </summary>
      protected void AddDatastoreLabel(string key, Vm.DatastoreInfo datastoreInfo) {
         mStringCollection.Add(key);
         mHashtable.Add(key, datastoreInfo);
         if (datastoreInfo != null) {
            mReverseTable.Add((Datastore)datastoreInfo.Datastore.Datastore, key);
         } else {
            mReverseTable.Add(NULL, key);
         }
      }

      protected Vm.DatastoreInfo FindDatastoreInfo(string label) {
         if ((mHashtable != null) && (mHashtable.ContainsKey(label))) {
            return (Vm.DatastoreInfo)mHashtable[label];
         }
         return null;
      }

      /// <summary>
      /// Maps the datastore to its label, then the label to its list position, and a null datastore
      /// looks up the label stored for a null info. Example: with labels [current, B, C] and A as
      /// source, A gives 0, B gives 1, and an unmapped datastore gives -1.
      /// </summary>
      protected int GetDatastoreLabelIndex(ManagedEntity datastore) {
         int indexOf = -1;
         string mark = string.Empty;
         object key = (object)datastore ?? (object)NULL;
         if (mReverseTable.ContainsKey(key)) {
            mark = (string)mReverseTable[key];
         }

         if (mStringCollection.Contains(mark)) {
            indexOf = mStringCollection.IndexOf(mark);
         }

         return indexOf;
      }

      /// <summary>
      /// Produces "[name] capacity" with special characters in the name unescaped, or an empty
      /// string for a null info.
      /// </summary>
      protected string MakeDatastoreLabel(Vm.DatastoreInfo datastoreInfo) {
         string labelText = string.Empty;
         if (datastoreInfo != null) {
            string datastoreName = Helper.UnescapeSpecialCharacters(
               datastoreInfo.Datastore.Name);
            string datastoreCapa = Format.Storage((float)datastoreInfo.Datastore.Capacity, 2, null, null, "B", 1024L);
            labelText = string.Format("[{0}] {1}", datastoreName, datastoreCapa);
         }
         return labelText;
      }

      public StringCollection GetDatastoreLabels() {
         return mStringCollection;
      }

      public Vm.DatastoreInfoArray GetDatastoreInfos() {
         return mDatastoreInfoArray;
      }

      public Datastore SourceDatastore {
         get {
            return mSourceDatastore;
         }
      }

      /// <summary>
      /// Clears and refills all three tables, so it can be called again after the inputs change.
      /// Example: with array [A, B, C] and source A, the labels are the current-location text for A
      /// followed by B's and C's labels, and a null target defaults to A. With source D not in the
      /// array, the labels are A, B and C, and a null target defaults to A.
      /// </summary>
      protected void Initialize() {
         mHashtable = new Hashtable();
         mReverseTable = new Hashtable();
         mStringCollection = new StringCollection();
         Vm.DatastoreInfo datastoreInfo = null;
         if (CanKeepCurrentLocation(out datastoreInfo)) {
            AddDatastoreLabel(sTextCurrentLocation, datastoreInfo);
            //we are only called by DiskFileLocator and Vmx FileLocator
            //if we can keep current location, we need to set a default StorageSummaryInfo for
            //this locator. (in case, the user does not want to change it to a new location)
            if (mTargetStorage == null) {
               mTargetStorage = new StorageSummaryInfo(mSourceDatastore);
            }
         } else {
            if (mTargetStorage == null && mDatastoreInfoArray.Count > 0 &&
                mDatastoreInfoArray[0] != null) {
               mTargetStorage = new StorageSummaryInfo(mDatastoreInfoArray[0].Datastore);
            }
         }

         // Skips the source datastore because it is already listed under the current-location
         // text. A null entry only raises a debug assertion and is left out.
         foreach (Vm.DatastoreInfo dsInfo in mDatastoreInfoArray) {
            if (dsInfo != null) {
               if ((object)dsInfo.Datastore.Datastore != (object)mSourceDatastore) {
                  string headerText = MakeDatastoreLabel(dsInfo);
                  AddDatastoreLabel(headerText, dsInfo);
               }
            } else {
               VpxDebug.Assert(false, "datastoreInfo is null");
            }
         }//end foreach
      }

      /// <summary>
      /// Returns true only when mSourceDatastore is set and appears, compared by reference, in
      /// mDatastoreInfoArray. The scan does not stop at a match, so with repeats the last matching
      /// info is returned.
      /// </summary>
      protected bool CanKeepCurrentLocation(out Vm.DatastoreInfo outDatastoreInfo) {
         bool canKeepExisting = false;
         outDatastoreInfo = null;

         if ((mSourceDatastore != null) && (mDatastoreInfoArray != null)) {
            foreach (Vm.DatastoreInfo dsInfo in mDatastoreInfoArray) {
               if ((object)dsInfo.Datastore.Datastore == (object)mSourceDatastore) {
                  outDatastoreInfo = dsInfo;
                  canKeepExisting = true;
               }
            }
         }
         return canKeepExisting;
      }
   }
}
