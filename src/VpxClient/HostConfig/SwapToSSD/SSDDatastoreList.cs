/*
 * Lists the datastores reachable from a host in a list view, with each row showing identification,
 * capacity, host cache (swap) space and free space. Property collector changes for datastore
 * summary, info, host mounts and cache configuration are sorted by value type and stored in a
 * per-datastore cache. Rows are drawn only from that cache, and only once a datastore's summary is
 * known. Updates that arrive without their own row, such as cache info keyed by datastore and
 * mount info, find their row through the list item stored in the cache. Public getters return the
 * single selected datastore and its cache or free space in MiB, or -1 when that cannot be
 * determined.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;
using Vmomi.Core;
using VpxClientCommon;
using EvteTo.CustomControls;
using Vmomi;
using Vmomi.Host;
using static Vmomi.Host.CacheConfigurationManager;
using VpxClient.Common.Localization;
using QuabeVia.Utils;
using static Vmomi.Core.PropertyCollector;
using VpxClient.Common.Util;
using VpxClient.HostConfig.DatastoresAndVolumes;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig.SwapToSSD {
   public class SSDDatastoreList : ListViewData {
      /// <summary>
      /// Indices of the four subitems each row carries, in the order AddSubItemsHelper adds them;
      /// UpdateSubItemsHelper relies on the same positions.
      /// </summary>
      public const int COLUMN_INDEX_IDENTIFICATION = 0;
      public const int COLUMN_INDEX_CAPACITY = 1;
      public const int COLUMN_INDEX_CACHESPACE = 2;
      public const int COLUMN_INDEX_FREESPACE = 3;

      /// <summary>
      /// Per-datastore data, keyed by the Datastore object. It is created in the constructor,
      /// emptied when the managed object changes, and loses an entry when its row is removed.
      /// Getters never add entries; only the Set helpers do.
      /// </summary>
      Dictionary<Datastore, DatastoreData> mDatastoreDataCache;
 
      #region ListViewData overrides
      /// <summary>
      /// Starting from the host, the traversal reaches both its datastores and its cache
      /// configuration manager, so the collector can report properties on both kinds of object.
      /// </summary>
      protected override SelectionSpecArray TraversalSpecs {
         get {
            SelectionSpecArray selectSpecs = new SelectionSpecArray();
            SelectionSpec selectionSpec =
               MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore.ToTraversalSpec();
            selectSpecs.Append(selectionSpec);
            selectionSpec =
               MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.
                  CacheConfigurationManager.ToTraversalSpec();

            selectSpecs.Append(selectionSpec);
            return selectSpecs;
         }
      }

      /// <summary>
      /// These four properties produce the four value types that DispatchItemUpdates routes:
      /// summary, info, host mount array and cache configuration info array.
      /// </summary>
      protected override PropertySpecArray PropertySpecs {
         get {
            return PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
               MetaTypes.Vmomi.Datastore.PropertyPath.Summary_,
               MetaTypes.Vmomi.Datastore.PropertyPath.Info_,
               MetaTypes.Vmomi.Datastore.PropertyPath.Host,
               MetaTypes.Vmomi.Host.CacheConfigurationManager.PropertyPath.CacheConfigurationInfo_ });
         }
      }

      public SSDDatastoreList() {
         InitializeComponent();
         InitializeDatastoreDataCache();
      }

      /// <summary>
      /// The cache is cleared before the base call so that data collected for the previous object
      /// does not carry over. Setting the same object again keeps the cache.
      /// </summary>
      protected override void SetManagedObject(ManagedObject mo) {
         if (mo != ManagedObject) {
            ClearDatastoreDataCache();
         }

         base.SetManagedObject(mo);
      }

      /// <summary>
      /// Save and load must use the same preferences location and name, or a saved column layout
      /// would not be read back.
      /// </summary>
      public override void SaveHeaderProp() {
         base.SaveHeaderProp(Helper.VpxClientKey.Preferences, "UI", "SSDDatastoreListHeaderColumnsProp");
      }

      public override void GetHeaderProp() {
         base.GetHeaderProp(Helper.VpxClientKey.Preferences, "UI", "SSDDatastoreListHeaderColumnsProp");
      }

      /// <summary>
      /// After the base class has processed the updates, any cache configuration change is applied
      /// through every current row. The info is keyed by datastore, so each pass stores every entry
      /// under its own datastore. If the list has no items yet, this path stores nothing.
      /// </summary>
      protected override void OnUpdate(FilterUpdateArray updates) {
         base.OnUpdate(updates);

         foreach (FilterUpdate update in updates) {
            foreach (ObjectUpdate objectUpdate in update.ObjectSet) {
               foreach (Change change in objectUpdate.ChangeSet) {
                  var newCacheInfo = change.Val as CacheConfigurationInfoArray;
                  if (newCacheInfo != null) {
                     // The second cast repeats the "as" conversion above, and both yield the same
                     // array.
                     CacheConfigurationInfoArray cacheInfo = (CacheConfigurationInfoArray) change.Val;
                     foreach (ListViewItem item in Items) {
                        ProcessCacheInfoUpdates(item, cacheInfo);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// The cache is updated and the row redrawn before the base class handles the change.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, Change change) {
         DispatchItemUpdates(item, change);
         base.UpdateItem(item, change);
      }

      /// <summary>
      /// The tag may not be a Datastore. In that case the "as" gives null, which RemoveDataFor
      /// ignores.
      /// </summary>
      protected override void RemoveItem(Object tag) {
         RemoveDataFor(tag as Datastore);
         base.RemoveItem(tag);
      }

      /// <summary>
      /// Accepts either a whole ChangeArray or a single Change. It returns true if any dispatched
      /// change returned true, which only happens for an accepted VMFS info change. Any other
      /// object type asserts and returns false.
      /// </summary>
      public override bool AddSubItems(ListViewItem item, Object obj) {
         bool selectionDirty = false;

         if (obj is ChangeArray) {
            ChangeArray changes = (ChangeArray)obj;
            foreach (Change change in changes) {
               if (DispatchItemUpdates(item, change)) {
                  selectionDirty = true;
               }
            }
         } else if (obj is Change) {
            Change change = (Change)obj;
            if (DispatchItemUpdates(item, change)) {
               selectionDirty = true;
            }
         } else {
            VpxDebug.Assert(false, "Invalid list view item object!");
         }

         return selectionDirty;
      }
      #endregion

      #region Data Access
      /// <summary>
      /// Returns a datastore only when exactly one row is selected. No selection or a multiple
      /// selection gives null.
      /// </summary>
      public Datastore GetSelectedDatastore() {
         if (SelectedItems.Count == 1) {
            return GetDatastoreFor(SelectedItems[0]);
         }

         return null;
      }

      /// <summary>
      /// Returns -1 when nothing is selected, or the datastore is inaccessible, or it is unmounted,
      /// or no cache info has arrived yet. Otherwise it returns SwapSize, which the list formats
      /// with the "m" input unit.
      /// </summary>
      public long GetCacheSpaceForSelectedDatastore() {
         Datastore selected = GetSelectedDatastore();
         VpxDebug.Assert(selected != null, "No datastore selected");
         if (selected == null) return -1;

         if (!IsDatastoreAccessible(selected) || !IsDatastoreMounted(selected)) {
            return -1;
         }

         CacheConfigurationInfo cacheInfo = GetCacheInfo(selected);
         if (cacheInfo != null) {
            return cacheInfo.SwapSize;
         }

         return -1;
      }

      public long GetFreeSpaceForSelectedDatastore() {
         Datastore selected = GetSelectedDatastore();
         VpxDebug.Assert(selected != null, "No datastore selected");
         if (selected == null) return -1;

         if (!IsDatastoreAccessible(selected) || !IsDatastoreMounted(selected)) {
            return -1;
         }

         Datastore.Summary summary = GetSummary(selected);
         if (summary != null) {
            // Converts FreeSpace from bytes by dividing by 1024*1024, so the result is in the same
            // "m" unit as SwapSize. For example, 2147483648 bytes gives 2048, and integer division
            // drops any remainder.
            return (summary.FreeSpace / 1048576);
         }

         return -1;
      }

      /// <summary>
      /// GetItemTag must yield a Datastore. Anything else asserts in debug builds and returns null,
      /// and callers check for that.
      /// </summary>
      Datastore GetDatastoreFor(ListViewItem item) {
         Object tag = GetItemTag(item);
         VpxDebug.Assert(tag is Datastore, "Invalid item tag!");
         if (tag is Datastore) {
            return (Datastore)tag;
         }

         return null;
      }

      void InitializeDatastoreDataCache() {
         mDatastoreDataCache = new Dictionary<Datastore, DatastoreData>();
      }

      void ClearDatastoreDataCache() {
         mDatastoreDataCache.Clear();
      }

      /// <summary>
      /// With create false, an unknown datastore yields null. With create true, an empty entry is
      /// added and returned, so Set helpers never fail on a new datastore.
      /// </summary>
      DatastoreData GetDataFor(Datastore datastore, bool create) {
         DatastoreData data = null;

         if (mDatastoreDataCache.ContainsKey(datastore)) {
            data = mDatastoreDataCache[datastore];
         } else if (create) {
            data = new DatastoreData();
            mDatastoreDataCache.Add(datastore, data);
         }

         return data;
      }

      void RemoveDataFor(Datastore datastore) {
         if (datastore != null && mDatastoreDataCache.ContainsKey(datastore)) {
            mDatastoreDataCache.Remove(datastore);
         }
      }

      Datastore.Summary GetSummary(Datastore datastore) {
         Datastore.Summary summary = null;
         DatastoreData data = GetDataFor(datastore, false);
         if (data != null) {
            summary = data.Summary;
         }
         return summary;
      }

      /// <summary>
      /// The Set helpers overwrite a single field and leave the other fields of the entry
      /// untouched, so data from separate updates accumulates per datastore.
      /// </summary>
      void SetSummary(Datastore datastore, Datastore.Summary summary) {
         GetDataFor(datastore, true).Summary = summary;
      }

      VmfsDatastoreInfo GetVmfsInfo(Datastore datastore) {
         VmfsDatastoreInfo info = null;
         DatastoreData data = GetDataFor(datastore, false);
         if (data != null) {
            info = data.DatastoreInfo;
         }
         return info;
      }

      void SetVmfsInfo(Datastore datastore, VmfsDatastoreInfo info) {
         GetDataFor(datastore, true).DatastoreInfo = info;
      }

      MountInfo GetMountInfo(Datastore datastore) {
         MountInfo mountInfo = null;
         DatastoreData data = GetDataFor(datastore, false);
         if (data != null) {
            mountInfo = data.MountInfo;
         }
         return mountInfo;
      }

      void SetMountInfo(Datastore datastore, MountInfo info) {
         GetDataFor(datastore, true).MountInfo = info;
      }

      CacheConfigurationInfo GetCacheInfo(Datastore datastore) {
         CacheConfigurationInfo info = null;
         DatastoreData data = GetDataFor(datastore, false);
         if (data != null) {
            info = data.CacheInfo;
         }
         return info;
      }

      void SetCacheInfo(Datastore datastore, CacheConfigurationInfo info) {
         GetDataFor(datastore, true).CacheInfo = info;
      }

      ListViewItem GetListViewItem(Datastore datastore) {
         ListViewItem item = null;
         DatastoreData data = GetDataFor(datastore, false);
         if (data != null) {
            item = data.ListItem;
         }
         return item;
      }

      void SetListViewItem(Datastore datastore, ListViewItem item) {
         GetDataFor(datastore, true).ListItem = item;
      }
      #endregion

      #region Update dispatch
      /// <summary>
      /// Routes a change by the runtime type of its value. The return value is the processor's
      /// result, and an unrecognised type asserts and returns false.
      /// </summary>
      bool DispatchItemUpdates(ListViewItem item, Change change) {
         Object changeValue = change.Val;
         if (changeValue is Datastore.Summary) {
            Datastore.Summary summary = (Datastore.Summary)changeValue;
            return ProcessDatastoreSummaryUpdates(item, summary);
         }

         if (changeValue is Datastore.Info) {
            Datastore.Info info = (Datastore.Info)changeValue;
            return ProcessDatastoreInfoUpdates(item, info);
         }

         if (changeValue is Datastore.HostMountArray) {
            Datastore.HostMountArray mounts = (Datastore.HostMountArray)changeValue;
            return ProcessHostMountUpdates(item, mounts);
         }

         if (changeValue is CacheConfigurationInfoArray) {
            CacheConfigurationInfoArray infos = (CacheConfigurationInfoArray)changeValue;
            return ProcessCacheInfoUpdates(item, infos);
         }

         VpxDebug.Assert(false, "Unexpected change received!");
         return false;
      }

      /// <summary>
      /// The item is cached before DoUpdateItem runs, so FormatDatastoreIdentification can find the
      /// row and set its greyed style. This is also what lets later mount and cache changes reach
      /// the row.
      /// </summary>
      bool ProcessDatastoreSummaryUpdates(ListViewItem item, Datastore.Summary summary) {
         Datastore datastore = GetDatastoreFor(item);

         VpxDebug.Assert(datastore != null, "Datastore does not exist!");
         if (datastore != null) {
            SetSummary(datastore, summary);
            SetListViewItem(datastore, item);

            DoUpdateItem(datastore, item);
         }

         return false;
      }

      /// <summary>
      /// Info that is not VMFS, has no Vmfs part, or is rejected by Util.IsSSDBackedDatastore is
      /// ignored and returns false. Only an accepted info is stored, and only then does the method
      /// return true.
      /// </summary>
      bool ProcessDatastoreInfoUpdates(ListViewItem item, Datastore.Info info) {
         if (!(info is VmfsDatastoreInfo)) {
            return false;
         }

         VmfsDatastoreInfo datastoreInfo = (VmfsDatastoreInfo)info;
         if (datastoreInfo.Vmfs == null) {
            return false;
         }

         if (!Util.IsSSDBackedDatastore(datastoreInfo)) {
            return false;
         }

         Datastore datastore = GetDatastoreFor(item);
         VpxDebug.Assert(datastore != null, "Datastore does not exist!");
         if (datastore == null) {
            return false;
         }

         SetVmfsInfo(datastore, datastoreInfo);
         SetListViewItem(datastore, item);
         DoUpdateItem(datastore, item);

         return true;
      }

      /// <summary>
      /// Only the mount entry whose Key is this list's managed object is stored. UpdateItemFor
      /// redraws only if a row was already cached; otherwise the data waits for the next
      /// summary-driven redraw.
      /// </summary>
      bool ProcessHostMountUpdates(ListViewItem item, Datastore.HostMountArray mounts) {
         Datastore datastore = GetDatastoreFor(item);
         VpxDebug.Assert(datastore != null, "Invalid item tag!");

         if (datastore == null) {
            return false;
         }

         foreach (Datastore.HostMount mountInfo in mounts) {
            if (mountInfo.Key == ManagedObject) {
               SetMountInfo(datastore, mountInfo.MountInfo);
               UpdateItemFor(datastore);
            }
         }

         return false;
      }

      /// <summary>
      /// The item argument is not used. Each info names its datastore in Key, and the row to redraw
      /// is taken from the cache.
      /// </summary>
      bool ProcessCacheInfoUpdates(ListViewItem item, CacheConfigurationInfoArray infos) {
         foreach (CacheConfigurationInfo info in infos) {
            SetCacheInfo(info.Key, info);
            UpdateItemFor(info.Key);
         }

         return false;
      }
      #endregion

      #region Item management
      /// <summary>
      /// Does nothing for a datastore whose row has not been cached yet by a summary or info
      /// update.
      /// </summary>
      void UpdateItemFor(Datastore datastore) {
         ListViewItem item = GetListViewItem(datastore);
         if (item != null) {
            DoUpdateItem(datastore, item);
         }
      }

      /// <summary>
      /// A row with fewer subitems than there are columns has not been filled yet, so the subitems
      /// are added. Otherwise the existing text is replaced in place.
      /// </summary>
      void DoUpdateItem(Datastore datastore, ListViewItem item) {
         if (item.SubItems.Count < Columns.Count) {
            AddSubItemsHelper(datastore, item);
         } else {
            UpdateSubItemsHelper(datastore, item);
         }
      }

      /// <summary>
      /// Without a summary the row is left unfilled, and the next call adds all subitems. Capacity
      /// and free space are given in bytes ("b"), cache space in "m". The cache column is blank
      /// until cache info arrives.
      /// </summary>
      void AddSubItemsHelper(Datastore datastore, ListViewItem item) {
         Datastore.Summary summary = GetSummary(datastore);
         if (summary == null) return;

         TextObject subItem = null;

         string datastoreId = FormatDatastoreIdentification(datastore);
         subItem = AddTextSubItem(item, "", COLUMN_INDEX_IDENTIFICATION, datastoreId);
         subItem.ImageIndex = 0;

         string datastoreSize = FormatSize(summary.Capacity, "b");
         subItem = AddTextSubItem(item, "", COLUMN_INDEX_CAPACITY, datastoreSize);

         CacheConfigurationInfo cacheConfig = GetCacheInfo(datastore);
         string datastoreCacheSpace = (cacheConfig != null) ? FormatSize(cacheConfig.SwapSize, "m") : "";
         subItem = AddTextSubItem(item, "", COLUMN_INDEX_CACHESPACE, datastoreCacheSpace);

         string datastoreFreeSpace = FormatSize(summary.FreeSpace, "b");
         subItem = AddTextSubItem(item, "", COLUMN_INDEX_FREESPACE, datastoreFreeSpace);
      }

      /// <summary>
      /// Mirrors AddSubItemsHelper column by column. Any change to one must be made to the other.
      /// </summary>
      void UpdateSubItemsHelper(Datastore datastore, ListViewItem item) {
         Datastore.Summary summary = GetSummary(datastore);
         if (summary == null) return;

         string datastoreId = FormatDatastoreIdentification(datastore);
         UpdateTextSubitem(item, COLUMN_INDEX_IDENTIFICATION, datastoreId);

         string datastoreSize = FormatSize(summary.Capacity, "b");
         UpdateTextSubitem(item, COLUMN_INDEX_CAPACITY, datastoreSize);

         CacheConfigurationInfo cacheConfig = GetCacheInfo(datastore);
         string datastoreCacheSpace = (cacheConfig != null) ? FormatSize(cacheConfig.SwapSize, "m") : "";
         UpdateTextSubitem(item, COLUMN_INDEX_CACHESPACE, datastoreCacheSpace);

         string datastoreFreeSpace = FormatSize(summary.FreeSpace, "b");
         UpdateTextSubitem(item, COLUMN_INDEX_FREESPACE, datastoreFreeSpace);
      }
      #endregion

      #region Item helpers
      /// <summary>
      /// A null item is ignored, since the datastore may not have a cached row yet. The item's Tag
      /// must be an ItemInfo, whose Style is switched between NoEnable and Normal along with the
      /// grey italic look.
      /// </summary>
      void SetItemProperties(ListViewItem item, bool useSlantedCharacters) {
         if (item == null) {
            return;
         }

         if (useSlantedCharacters) {
            item.ForeColor = SystemColors.GrayText;
            item.Font = new System.Drawing.Font(Font, FontStyle.Italic);
            ((ItemInfo)item.Tag).Style = ItemStyle.NoEnable;
         } else {
            item.ForeColor = ForeColor;
            item.Font = Font;
            ((ItemInfo)item.Tag).Style = ItemStyle.Normal;
         }
      }

      /// <summary>
      /// Without a summary, the inventory name is used and the row style is left alone. With a
      /// summary, the name gets the inaccessible suffix and then the unmounted suffix, each
      /// wrapping the text before it. For example, "ds1" that is both inaccessible and unmounted
      /// becomes the unmounted format applied to the inaccessible format of "ds1". This method also
      /// sets the row's greyed style as a side effect.
      /// </summary>
      string FormatDatastoreIdentification(Datastore datastore) {
         String identification = String.Empty;

         Datastore.Summary summary = GetSummary(datastore);
         if (summary == null) {
            identification = datastore.Service.Inventory.GetName(datastore);
         } else {
            identification = summary.Name;

            bool accessible = IsDatastoreAccessible(datastore);
            if (!accessible) {
               identification = String.Format(
                  Resource.GetString("HostCacheConfiguration.SSDDatastoresList.InaccessibleSuffix"),
                  identification);
            }

            bool mounted = IsDatastoreMounted(datastore);
            if (!mounted) {
               identification = String.Format(
                  Resource.GetString("HostCacheConfiguration.SSDDatastoresList.UnmountedSuffix"),
                  identification);
            }

            SetItemProperties(GetListViewItem(datastore), !accessible || !mounted);
         }

         return identification;
      }

      /// <summary>
      /// A missing summary counts as not accessible.
      /// </summary>
      bool IsDatastoreAccessible(Datastore datastore) {
         Datastore.Summary summary = GetSummary(datastore);
         return (summary != null) && summary.Accessible;
      }

      /// <summary>
      /// With no mount info stored for this host, the datastore counts as unmounted, so a row shows
      /// the unmounted suffix until a mount update arrives. A stored MountInfo whose Mounted is
      /// null counts as mounted.
      /// </summary>
      bool IsDatastoreMounted(Datastore datastore) {
         MountInfo mountInfo = GetMountInfo(datastore);
         if (mountInfo != null) {
            return mountInfo.Mounted ?? true;
         }
         return false;
      }

      /// <summary>
      /// All size columns use base 1024 and the output unit "B", with the input unit passed by the
      /// caller.
      /// </summary>
      string FormatSize(long size, string unitsIn) {
         return Format.Storage(size, 2, unitsIn, null, "B", 1024L);
      }
      #endregion

      #region Windows Forms Designer generated code
      /// <summary>
      /// One entry per datastore, combining data from separate property updates. ListItem lets
      /// updates that do not arrive through a row, such as cache and mount changes, redraw that
      /// row.
      /// </summary>
      private class DatastoreData {
         public Datastore.Summary Summary;
         public VmfsDatastoreInfo DatastoreInfo;
         public MountInfo MountInfo;
         public CacheConfigurationInfo CacheInfo;
         public ListViewItem ListItem;
      }

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Only the designer container is disposed here, and the datastore cache is not touched.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
