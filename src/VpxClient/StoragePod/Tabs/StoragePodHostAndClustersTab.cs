/*
 * Shows which hosts and clusters can reach a storage pod's datastores, whether fully or partially,
 * with capacity totals and per-host datastore details. When a managed object is bound, a
 * property-collector filter walks the pod's child entities and watches each datastore's Host and
 * Summary properties. OnUpdates folds those changes into three shared collections: the
 * host-to-datastores map, the summary cache and the list of pod datastores. After each update
 * batch, and on inventory changes once hosts are known, the collections are classified through
 * Util, turned into HostsAndClustersData rows and shown in the upper list. Selecting a row fills
 * the lower host list and the label.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using VpxClient.StoragePod.HostAndClusters;
using VpxClient.Common.Util;

using VpxClientCommon;
using Core = Vmomi.Core;
using Res = VpxClient.Common.Localization.Resource;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using QuabeVia.Utils;
using QuabeVia;

namespace VpxClient.StoragePod.Tabs
{
   public class StoragePodHostAndClustersTab : ViewData
   {
      private System.ComponentModel.IContainer components;
      private ClustersListViewEx mClustersListViewEx;
      private System.Windows.Forms.Label mEntityDetails;
      private ChildrenListViewEx mChildrenListViewEx;
      /// <summary>
      /// Maps each host named in a datastore's Host property to the pod datastores it mounts.
      /// ProcessHostUpdate adds and removes entries, and RemoveDatastore drops hosts whose list
      /// becomes empty.
      /// </summary>
      private Dictionary<Vmomi.HostSystem, 
                         IList<Vmomi.Datastore>> mHostsInfoDictionary = new Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>>();
      /// <summary>
      /// Holds the latest summary for each datastore, keyed by the summary's own Datastore
      /// reference. Only datastores present here count toward capacity and toward a host's
      /// datastore count.
      /// </summary>
      private Dictionary<Vmomi.Datastore, 
                         Vmomi.Datastore.Summary> mDatastoreSummaryDictionary = new Dictionary<Vmomi.Datastore, Vmomi.Datastore.Summary>();
      /// <summary>
      /// Holds every pod datastore that has reported a Host change. It feeds the connection
      /// classification and is the reference set when finding a host's missing datastores.
      /// </summary>
      private Vmomi.ManagedEntityArray mDSArray = new Vmomi.ManagedEntityArray();

      public StoragePodHostAndClustersTab()
      {
         InitializeComponent();
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl filter = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            filter.AddPropertyId(typeof(Vmomi.StoragePod));
            return filter;
         }
      }

      /// <summary>
      /// The filter is created before the inventory subscription. Any exception is shown in a
      /// dialog, and the base refresh still runs afterwards.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         try
         {
            if (ManagedObject != null)
            {
               CreateStoragePodFilter();
               // This handler is removed again in CleanupManagedObjectRelatedData.
               mManagedObject.Service.Inventory.InventoryChangeListeners += OnInventoryChanged;
            }
         }
         catch(Exception exception)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exception);
         }
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Does nothing if no object was bound. Otherwise it empties both lists, resets the label to
      /// its format string with an empty name, drops all cached state and unsubscribes before the
      /// base cleanup runs.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mManagedObject == null)
         {
            return;
         }

         mClustersListViewEx.ClearList();

         mChildrenListViewEx.ClearList();

         mEntityDetails.Text = mEntityDetails.Text = string.Format(Res.GetString("StoragePodHostAndClustersTab.mEntityDetails.Text"), string.Empty).Trim();

         RemoveStaleData();

         mManagedObject.Service.Inventory.InventoryChangeListeners -= OnInventoryChanged;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Only Datastore objects are handled. Changes with null values are skipped, and the lists
      /// are rebuilt once after all batches rather than once per change.
      /// </summary>
      protected override void OnUpdates(Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            foreach (Core.PropertyCollector.FilterUpdate fu in fUpdates)
            {
               Core.PropertyCollector.ObjectUpdateArray updates = fu.ObjectSet;

               foreach (Core.PropertyCollector.ObjectUpdate ou in updates)
               {
                  Vmomi.Datastore ds = ou.Obj as Vmomi.Datastore;

                  if (ds != null)
                  {
                     // A leave update removes the datastore from every collection. Its change set
                     // is still walked afterwards.
                     if (ou.Kind_ == Core.PropertyCollector.ObjectUpdate.Kind.leave)
                     {
                        RemoveDatastore(ds);
                     }

                     foreach (Core.PropertyCollector.Change ch in ou.ChangeSet)
                     {
                        object chVal = ch.Val;
                        if (chVal != null)
                        {
                           PropertyPath propPath = ch.Name;

                           if (propPath == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host)
                           {
                              // The datastore is registered as a pod member before the host map is
                              // updated, so the classification sees it together with its hosts.
                              if (!mDSArray.Contains(ds))
                              {
                                 mDSArray.Append(ds);
                              }

                              ProcessHostUpdate(ds, chVal, mHostsInfoDictionary);
                           }
                           else if (propPath == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_)
                           {
                              // A later summary replaces the earlier one for the same datastore.
                              Vmomi.Datastore.Summary dsSummary = chVal as Vmomi.Datastore.Summary;

                              if (!mDatastoreSummaryDictionary.ContainsKey(dsSummary.Datastore))
                              {
                                 mDatastoreSummaryDictionary.Add(dsSummary.Datastore, dsSummary);
                              }
                              else
                              {
                                 mDatastoreSummaryDictionary[dsSummary.Datastore] = dsSummary;
                              }
                           }
                        }
                     }
                  }
               }
            }

            PopulateHostsAndClustersData();
         }
         catch(Exception exception)
         {
             VpxClientCommon.Util.Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// Removes the datastore from every host's list. Hosts left with no datastores are collected
      /// first and removed after the loop, because removing keys from a Dictionary during
      /// enumeration throws.
      /// </summary>
      private void RemoveDatastore(Vmomi.Datastore dsObject)
      {
         if (dsObject == null)
         {
            return;
         }

         IList<Vmomi.HostSystem> hostsToRemove = new List<Vmomi.HostSystem>();

         foreach (KeyValuePair<Vmomi.HostSystem, IList<Vmomi.Datastore>> hostInfo in mHostsInfoDictionary)
         {
            if (hostInfo.Value.Contains(dsObject))
            {
               hostInfo.Value.Remove(dsObject);
            }

            mDSArray.Remove(dsObject);

            if (hostInfo.Value.Count == 0)
            {
               hostsToRemove.Add(hostInfo.Key);
            }
         }

         foreach (Vmomi.HostSystem host in hostsToRemove)
         {
            mHostsInfoDictionary.Remove(host);
         }

         mDatastoreSummaryDictionary.Remove(dsObject);
      }

      private void PopulateHostsAndClustersData()
      {
         ArrayList fullConnenctionList, partialConnectionList;

         // Splits the known entities into fully and partially connected lists, based on the pod
         // datastore list and the host map. CreateDataStructures treats the items in both lists as
         // managed entities.
         Util.GetHostsAndClustersConnectionStatus(mDSArray,
                                                  mHostsInfoDictionary,
                                                  out fullConnenctionList,
                                                  out partialConnectionList);

         List<HostsAndClustersData> dataContainer = BuildDataContainer(fullConnenctionList, partialConnectionList);

         PopulateLists(dataContainer);
      }

      /// <summary>
      /// Selecting row 0 raises SelectedIndexChanged, which fills the lower list and the label.
      /// With no rows, the lower list and the label are cleared directly instead.
      /// </summary>
      private void PopulateLists(List<HostsAndClustersData> entitiesList)
      {
         mClustersListViewEx.PopulateListViewEx(entitiesList);

         if (entitiesList.Count > 0)
         {
            (mClustersListViewEx as ListView).Items[0].Selected = true;
         }
         else
         {
            mChildrenListViewEx.ClearList();

            mEntityDetails.Text = string.Empty;
         }
      }

      /// <summary>
      /// Fully connected entries come first, then partial ones. Each entry carries the matching
      /// Util status string.
      /// </summary>
      private List<HostsAndClustersData> BuildDataContainer(ArrayList entitiesFullyConnectedToPod, ArrayList entitiesPartiallyConnectedToPod)
      {
         List<HostsAndClustersData> resourceList = new List<HostsAndClustersData>();

         resourceList.AddRange(CreateDataStructures(entitiesFullyConnectedToPod, Util.HOST_FULLY_CONNECTED));

         resourceList.AddRange(CreateDataStructures(entitiesPartiallyConnectedToPod, Util.HOST_PARTIALLY_CONNECTED));

         return resourceList;
      }

      private void RemoveStaleData()
      {
         mHostsInfoDictionary.Clear();
         mDatastoreSummaryDictionary.Clear();
         mDSArray.Clear();
      }

      /// <summary>
      /// Roots the filter at the pod and follows its ChildEntity property, reached through the
      /// Folder meta type, to get to the child datastores. It requests Host and Summary for each
      /// one. Once CreateFilter registers the filter, results arrive in OnUpdates.
      /// </summary>
      private void CreateStoragePodFilter()
      {
         Core.PropertyCollector.FilterSpec filter = Core.PropertyCollector.FilterSpec.NewInstance();
         Core.PropertyCollector.ObjectSpec objSpec = Core.PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = ManagedObject as Vmomi.StoragePod;
         Core.PropertyCollector.TraversalSpec traversalSpec = ((PropertyPath)((VmomiSupport.MetaTypes.Vmomi.Folder)VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath).ChildEntity).ToTraversalSpec();
         Core.PropertyCollector.PropertySpecArray specArray = (new PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host,
                                                                                    VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_}).ToPropSpecs();
         objSpec.SelectSet.Append(traversalSpec);
         filter.ObjectSet.Append(objSpec);
         filter.PropSet = specArray;
         CreateFilter(filter);
      }

      /// <summary>
      /// Brings the host map into line with the datastore's current mounts; if the value converts
      /// to null, nothing changes. Example: datastore A was on H1 and H2 and now reports {H2, H3}.
      /// H2 is unchanged, H3 gets a new list [A], and A is removed from H1's list. H1 stays as a
      /// key, even with an empty list.
      /// </summary>
      private void ProcessHostUpdate(Vmomi.Datastore datastore, object val, IDictionary<Vmomi.HostSystem, 
                                                                                        IList<Vmomi.Datastore>> hostsInfoDictionary)
      {
         Vmomi.Datastore.HostMountArray hostMountArray = val as Vmomi.Datastore.HostMountArray;
         ArrayObject hostArray = Util.ConvertToHostSystemArray(hostMountArray);

         if (hostArray != null)
         {
            foreach (Vmomi.HostSystem host in hostArray)
            {
               if (hostsInfoDictionary.ContainsKey(host))
               {
                  List<Vmomi.Datastore> dsList = hostsInfoDictionary[host] as List<Vmomi.Datastore>;

                  if (dsList != null && !dsList.Contains(datastore))
                  {
                     dsList.Add(datastore);
                  }
               }
               else
               {
                  // A new host starts with a one-element list containing this datastore.
                  List<Vmomi.Datastore> newDSList = new List<Vmomi.Datastore>(1);

                  newDSList.Add(datastore);

                  hostsInfoDictionary.Add(host, newDSList);
               }
            }

            foreach (Vmomi.HostSystem host in hostsInfoDictionary.Keys)
            {
               List<Vmomi.Datastore> dsList = hostsInfoDictionary[host] as List<Vmomi.Datastore>;

               if (dsList != null && dsList.Contains(datastore) && !hostArray.Contains(host))
               {
                  dsList.Remove(datastore);
               }
            }
         }
      }

      /// <summary>
      /// Returns the slice of the host map for one row entity. For a cluster, this is each known
      /// host whose cluster from Helper.GetClusterFor is this resource. For a host, it is its own
      /// entry. Any other type is logged and gets an empty dictionary.
      /// </summary>
      private Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>> RetrieveHostData(Vmomi.ManagedEntity resource)
      {
         Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>> resultDictionary = new Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>>();

         if (resource is Vmomi.ClusterComputeResource)
         {
            foreach (Vmomi.HostSystem host in mHostsInfoDictionary.Keys)
            {
               Vmomi.ClusterComputeResource cluster = VpxClient.Common.Util.Helper.GetClusterFor(host);

               if (resource == cluster)
               {
                  IList<Vmomi.ManagedEntity> hostsFromCluster = cluster.Service.Inventory.Topology.ChildrenOf(cluster);

                  foreach (Vmomi.ManagedEntity entity in hostsFromCluster)
                  {
                     if (entity is Vmomi.HostSystem && !hostsFromCluster.Contains(host) && !mHostsInfoDictionary.ContainsKey(host))
                     {
                        mHostsInfoDictionary.Add(host, new List<Vmomi.Datastore>());
                     }
                  }

                  resultDictionary[host] = mHostsInfoDictionary[host];
               }
            }
         }
         else if (resource is Vmomi.HostSystem)
         {
            // The host must already be a key of mHostsInfoDictionary, because the indexer throws
            // KeyNotFoundException otherwise.
            Vmomi.HostSystem host = (Vmomi.HostSystem)resource;

            resultDictionary[host] = mHostsInfoDictionary[host];
         }
         else
         {
            VpxDebug.Log.Trace("Managed entity has wrong type or does not exist!");
         }

         return resultDictionary;
      }

      /// <summary>
      /// Builds one row per entity, summing capacity over all of its hosts. A datastore mounted by
      /// two hosts of a cluster is added once per host: a 100-unit datastore on both hosts gives
      /// AllocatedSpace 200.
      /// </summary>
      private List<HostsAndClustersData> CreateDataStructures(ArrayList list, string dsConnectionStatus)
      {
         List<HostsAndClustersData> returnList = new List<HostsAndClustersData>();

         foreach (Vmomi.ManagedEntity entity in list)
         {
            long totalCapacity = 0;
            long usedSpace = 0;

            HostsAndClustersData item = new HostsAndClustersData(entity);

            Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>> eligibleHostsFromParent = RetrieveHostData(entity);

            foreach (KeyValuePair<Vmomi.HostSystem, IList<Vmomi.Datastore>> host in eligibleHostsFromParent)
            {
               IList<Vmomi.Datastore> hostDatastoreList = host.Value;
               IList<Vmomi.Datastore> dsList = new List<Vmomi.Datastore>();

               foreach (Vmomi.Datastore datastore in hostDatastoreList)
               {
                  // Datastores without a cached summary are left out of both the totals and the
                  // host's count.
                  if (mDatastoreSummaryDictionary.ContainsKey(datastore))
                  {
                     dsList.Add(datastore);

                     Vmomi.Datastore.Summary dsSummary = mDatastoreSummaryDictionary[datastore];

                     totalCapacity += dsSummary.Capacity;

                     // Used space is capacity minus free space plus uncommitted space, with 0 used
                     // when uncommitted is absent. Example: capacity 100, free 40 and uncommitted
                     // 10 give 70.
                     usedSpace += (dsSummary.Capacity - dsSummary.FreeSpace + (dsSummary.Uncommitted.HasValue ? dsSummary.Uncommitted.Value : 0));  //** get value of Uncommitted
                  }
               }

               // Datastores without a summary are missing from dsList, so they are reported as
               // missing for this host.
               IList<string> missingDsList = GetMissingDatastoreConnections(dsList);

               string hostName = host.Key.Service.Inventory.GetName(host.Key);

               HostData eligibHost = new HostData(hostName, dsList.Count, missingDsList);

               item.AddHost(eligibHost);
            }

            item.AllocatedSpace = totalCapacity;
            item.UsedSpace = usedSpace;
            item.Name = entity.Service.Inventory.GetName(entity);
            item.ConnectionStatus = dsConnectionStatus;

            returnList.Add(item);
         }

         return returnList;
      }

      /// <summary>
      /// The selected row's ItemInfo tag carries its HostsAndClustersData. That data fills the
      /// lower list with its hosts and puts its name into the label format string.
      /// </summary>
      private void mClustersListViewEx_SelectedIndexChanged(object sender, EventArgs e)
      {
         ListView.SelectedListViewItemCollection itemCollection = (sender as ClustersListViewEx).SelectedItems;

         if (itemCollection != null && itemCollection.Count > 0)
         {
            ListViewItem lvItem = itemCollection[0];
            ItemInfo itemInfo = lvItem.Tag as ItemInfo;
            HostsAndClustersData hostAndClusterData = itemInfo.Tag as HostsAndClustersData;

            mChildrenListViewEx.PopulateListViewEx(hostAndClusterData.HostList);

            mEntityDetails.Text = string.Format(Res.GetString("StoragePodHostAndClustersTab.mEntityDetails.Text"), hostAndClusterData.Name);
         }
      }

      /// <summary>
      /// Returns the names of pod datastores that are not in the given list, in the order of
      /// mDSArray.
      /// </summary>
      private IList<string> GetMissingDatastoreConnections(IList<Vmomi.Datastore> hostDatastoreList)
      {
         IList<string> missingDatastoreList = new List<string>();

         foreach (Vmomi.Datastore ds in mDSArray)
         {
            if (!hostDatastoreList.Contains(ds))
            {
               string dsName = ds.Service.Inventory.GetName(ds);
               missingDatastoreList.Add(dsName);
            }
         }

         return missingDatastoreList;
      }

      /// <summary>
      /// Renames or moves in the inventory can change entity names and cluster membership, so rows
      /// are rebuilt from cached data. This is skipped while no host data has arrived.
      /// </summary>
      private void OnInventoryChanged(VmomiSupport.InventoryData inventory,
                                      VmomiSupport.InventoryTreeNode[] changedNodes,
                                      VmomiSupport.InventoryTreeNode[] removedNodes)
      {
         if (mHostsInfoDictionary.Count > 0)
         {
            PopulateHostsAndClustersData();
         }
      }

      /// <summary>
      /// Disposes the designer container before the base class.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the two list views and the label. Only the clusters list is wired to a selection
      /// handler. Controls are added in the order children list, label, clusters list, which
      /// affects docking layout.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePodHostAndClustersTab));
         mClustersListViewEx = new ClustersListViewEx();
         mEntityDetails = new System.Windows.Forms.Label();
         mChildrenListViewEx = new ChildrenListViewEx();
         SuspendLayout();
         // 
         // mClustersListViewEx
         // 
         mClustersListViewEx.AllowColumnReorder = true;
         mClustersListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         mClustersListViewEx.AntiAliasedText = false;
         mClustersListViewEx.ApplyMultiSelectionChanges = false;
         mClustersListViewEx.AutoResizeVertical = false;
         mClustersListViewEx.AutoSizeColumn = false;
         mClustersListViewEx.AutoSizeLastCol = false;
         mClustersListViewEx.CacheFilteredItems = false;
         mClustersListViewEx.CanSelectColumn = true;
         mClustersListViewEx.CanSelectSubItem = true;
         mClustersListViewEx.CanShowHeaderContextMenu = true;
         mClustersListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         mClustersListViewEx.CenterDraw = true;
         mClustersListViewEx.ChangeSelectionOnRightClick = true;
         mClustersListViewEx.CollapseExpandColumn = null;
         mClustersListViewEx.ComboBoxAutoSuggest = false;
         mClustersListViewEx.DefaultFilterColumns = null;
         mClustersListViewEx.DefaultImageColumn = 0;
         mClustersListViewEx.DefaultImageColumnIndex = -1;
         mClustersListViewEx.DefaultInlineEditColumnIndex = -1;
         mClustersListViewEx.DefaultShowFiltering = false;
         mClustersListViewEx.DesignProp = true;
         mClustersListViewEx.DisplayMessage = "";
         resources.ApplyResources(mClustersListViewEx, "mClustersListViewEx");
         mClustersListViewEx.DoubleBuffer = true;
         mClustersListViewEx.DrawGrid = false;
         mClustersListViewEx.EnableClipboardCopying = true;
         mClustersListViewEx.EnableContextMenu = true;
         mClustersListViewEx.EnableDelete = false;
         mClustersListViewEx.EnableDrag = true;
         mClustersListViewEx.EnableRename = true;
         mClustersListViewEx.EnableSetRedraw = true;
         mClustersListViewEx.EnableShowInView = false;
         mClustersListViewEx.EnableShowInViewColor = false;
         mClustersListViewEx.EnableSubitemSelection = false;
         mClustersListViewEx.EndDrag = false;
         mClustersListViewEx.EndTrack = true;
         mClustersListViewEx.EscapeEdit = false;
         mClustersListViewEx.FullRowSelect = true;
         mClustersListViewEx.HasEmbeddedControls = false;
         mClustersListViewEx.HasFilterControl = true;
         mClustersListViewEx.HeaderColumnsWidthProp = "";
         mClustersListViewEx.HeaderControlHeight = 47;
         mClustersListViewEx.HeaderControlIntegral = 1;
         mClustersListViewEx.HeaderDrawStyle = default(HeaderDrawStyle);
         mClustersListViewEx.InitialExpandState = true;
         mClustersListViewEx.InsertItems = false;
         mClustersListViewEx.IntegralHeight = false;
         mClustersListViewEx.ItemHeight = 17;
         mClustersListViewEx.Loading = false;
         mClustersListViewEx.MatrixView = false;
         mClustersListViewEx.MaxLengthInlineEditing = 80;
         mClustersListViewEx.Name = "mClustersListViewEx";
         mClustersListViewEx.PropagateCheckboxStates = true;
         mClustersListViewEx.RemoveSelectionOnClick = true;
         mClustersListViewEx.RemovingItems = false;
         mClustersListViewEx.SavePropWhenDestroyed = false;
         mClustersListViewEx.SavePropWhenModified = true;
         mClustersListViewEx.ShowLines = false;
         mClustersListViewEx.SingleSelect = true;
         mClustersListViewEx.SortedColumnProp = "";
         mClustersListViewEx.SubitemSelectionIndex = -1;
         mClustersListViewEx.TopLevelContextMenu = true;
         mClustersListViewEx.UseCompatibleStateImageBehavior = false;
         mClustersListViewEx.UseDefaultLinkColor = true;
         mClustersListViewEx.UseHeaderFont = true;
         mClustersListViewEx.UseInitialExpandState = true;
         mClustersListViewEx.View = System.Windows.Forms.View.Details;
         mClustersListViewEx.SelectedIndexChanged += new System.EventHandler(mClustersListViewEx_SelectedIndexChanged);
         // 
         // mEntityDetails
         // 
         resources.ApplyResources(mEntityDetails, "mEntityDetails");
         mEntityDetails.Name = "mEntityDetails";
         // 
         // mChildrenListViewEx
         // 
         mChildrenListViewEx.AllowColumnReorder = true;
         mChildrenListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(mChildrenListViewEx, "mChildrenListViewEx");
         mChildrenListViewEx.AntiAliasedText = false;
         mChildrenListViewEx.ApplyMultiSelectionChanges = false;
         mChildrenListViewEx.AutoArrange = false;
         mChildrenListViewEx.AutoResizeVertical = false;
         mChildrenListViewEx.AutoSizeColumn = false;
         mChildrenListViewEx.AutoSizeLastCol = false;
         mChildrenListViewEx.CacheFilteredItems = false;
         mChildrenListViewEx.CanSelectColumn = true;
         mChildrenListViewEx.CanSelectSubItem = true;
         mChildrenListViewEx.CanShowHeaderContextMenu = true;
         mChildrenListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         mChildrenListViewEx.CenterDraw = true;
         mChildrenListViewEx.ChangeSelectionOnRightClick = true;
         mChildrenListViewEx.CollapseExpandColumn = null;
         mChildrenListViewEx.ComboBoxAutoSuggest = false;
         mChildrenListViewEx.DefaultFilterColumns = null;
         mChildrenListViewEx.DefaultImageColumn = 0;
         mChildrenListViewEx.DefaultImageColumnIndex = -1;
         mChildrenListViewEx.DefaultInlineEditColumnIndex = -1;
         mChildrenListViewEx.DefaultShowFiltering = false;
         mChildrenListViewEx.DesignProp = true;
         mChildrenListViewEx.DisplayMessage = "";
         mChildrenListViewEx.DoubleBuffer = true;
         mChildrenListViewEx.DrawGrid = false;
         mChildrenListViewEx.EnableClipboardCopying = true;
         mChildrenListViewEx.EnableContextMenu = true;
         mChildrenListViewEx.EnableDelete = false;
         mChildrenListViewEx.EnableDrag = true;
         mChildrenListViewEx.EnableRename = true;
         mChildrenListViewEx.EnableSetRedraw = true;
         mChildrenListViewEx.EnableShowInView = false;
         mChildrenListViewEx.EnableShowInViewColor = false;
         mChildrenListViewEx.EnableSubitemSelection = false;
         mChildrenListViewEx.EndDrag = false;
         mChildrenListViewEx.EndTrack = true;
         mChildrenListViewEx.EscapeEdit = false;
         mChildrenListViewEx.FullRowSelect = true;
         mChildrenListViewEx.HasEmbeddedControls = false;
         mChildrenListViewEx.HasFilterControl = false;
         mChildrenListViewEx.HeaderColumnsWidthProp = "";
         mChildrenListViewEx.HeaderControlHeight = 17;
         mChildrenListViewEx.HeaderControlIntegral = 1;
         mChildrenListViewEx.HeaderDrawStyle = default(HeaderDrawStyle);
         mChildrenListViewEx.InitialExpandState = true;
         mChildrenListViewEx.InsertItems = false;
         mChildrenListViewEx.IntegralHeight = false;
         mChildrenListViewEx.ItemHeight = 17;
         mChildrenListViewEx.Loading = true;
         mChildrenListViewEx.MatrixView = false;
         mChildrenListViewEx.MaxLengthInlineEditing = 80;
         mChildrenListViewEx.Name = "mChildrenListViewEx";
         mChildrenListViewEx.PropagateCheckboxStates = true;
         mChildrenListViewEx.RemoveSelectionOnClick = true;
         mChildrenListViewEx.RemovingItems = false;
         mChildrenListViewEx.SavePropWhenDestroyed = false;
         mChildrenListViewEx.SavePropWhenModified = true;
         mChildrenListViewEx.ShowLines = false;
         mChildrenListViewEx.SingleSelect = true;
         mChildrenListViewEx.SortedColumnProp = "";
         mChildrenListViewEx.SubitemSelectionIndex = -1;
         mChildrenListViewEx.TopLevelContextMenu = true;
         mChildrenListViewEx.UseCompatibleStateImageBehavior = false;
         mChildrenListViewEx.UseDefaultLinkColor = true;
         mChildrenListViewEx.UseHeaderFont = true;
         mChildrenListViewEx.UseInitialExpandState = true;
         mChildrenListViewEx.View = System.Windows.Forms.View.Details;
         // 
         // StoragePodHostAndClustersTab
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(mChildrenListViewEx);
         Controls.Add(mEntityDetails);
         Controls.Add(mClustersListViewEx);
         Name = "StoragePodHostAndClustersTab";
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
