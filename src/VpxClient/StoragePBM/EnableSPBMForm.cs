/*
 * Loads SPBM enablement and licensing state for clusters and standalone hosts from the server and
 * lets the user turn SPBM on or off for one selected item. Loading is a chain of asynchronous
 * callbacks: one property-collector call returns clusters, compute resources, hosts and the
 * license assignment manager; a second call asks that manager whether the "spbm" feature is
 * available on each host; then the hosts are merged into their clusters and both lists are filled.
 * mHostsInfoMap and mClustersInfoList hold the loaded state for that chain and for the event
 * handlers, and ResetFormData must clear them before each reload. Clicking Enable or Disable sends
 * a reconfigure call, watches the returned task, and then re-reads that one item's configuration
 * to refresh its row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using PropCollector = Vmomi.Core.PropertyCollector;

namespace VpxClient.StoragePBM
{
   /// <summary>
   /// This form allows enabling and disabling SPBM for VC hosts and clusters. For each item that
   /// can have SPBM enabled, the licensing state is also shown.
   /// The license feature is checked on hosts. For clusters, the form shows a union of all its hosts' data.
   /// 1.A host can be changed only while it is connected; enabling SPBM requires the feature to be licensed,
   ///   an enabled host can always be disabled and is marked as unlicensed use when it is not licensed.
   /// 2.A cluster can be enabled only if it has hosts which are all connected and licensed;
   ///   an enabled cluster can always be disabled and is marked as unlicensed use when
   ///   any host is not licensed or the cluster has no hosts.
   /// </summary>
   public class EnableSpbmForm : Form
   {
      /// <summary>
      /// Vpx Client service getter - access to underlying EMS information provider.
      /// </summary>
      private readonly VmomiSupport.Service  mVcService;
      /// <summary>
      /// Keyed by host reference. Host records and compute-resource records for the same host are
      /// merged into one entry here. After MergeHostsAndClusterData runs, the map holds only the
      /// hosts that belong to no returned cluster, and those rows are shown as standalone hosts.
      /// </summary>
      private readonly Map<HostSystem, HostInfo> mHostsInfoMap = new Map<HostSystem, HostInfo>();
      /// <summary>
      /// Filled in the order the server returns clusters. Each cluster's HostInfoList stays empty
      /// until MergeHostsAndClusterData moves its hosts out of mHostsInfoMap.
      /// </summary>
      private readonly List<ClusterInfo> mClustersInfoList = new List<ClusterInfo>();
      /// <summary>
      /// Read from the LicenseManager property in the first retrieval and used by
      /// RetrieveLicensingData for the feature query. It is null between ResetFormData and that
      /// retrieval.
      /// </summary>
      private LicenseAssignmentManager mLicenseAssignmentManager;

      private IContainer components;
      private Panel mTopPanel;
      private Label mTopDescriptionLabel;
      private Panel mButtonsPanel;
      private Button mCloseButton;
      private Button mHelpButton;
      private Panel mHostsInClusterPanel;
      private Panel mHostsInClusterTopPanel;
      private LabelEx mHostsInClusterLabel;
      private ListViewEx mHostsInClusterList;
      private SplitterEx mListsSplitter;
      private Panel mHostsAndClustersPanel;
      private Panel mHostsAndClustersTopPanel;
      private FlowLayoutPanel mOperationsFlowLayoutPanel;
      private LinkLabelEx mDisableLinkLabel;
      private LinkLabelEx mEnableLinkLabel;
      private LabelEx mHostsAndClustersLabel;
      private ListViewEx mHostsAndClustersList;
      private Panel mMainPanel;
      private ColumnHeaderEx mHostNameColumnHeader;
      private ColumnHeaderEx mHostLicenseStatusColumnHeader;
      private ColumnHeaderEx mNameColumnHeader;
      private ColumnHeaderEx mDatacenterColumnHeader;
      private ColumnHeaderEx mLicensingStatusColumnHeader;
      private ColumnHeaderEx mSpbmStatusColumnHeader;
      private ColumnHeaderEx mNoteColumnHeader;
      private Button mRefreshButton;

      /// <summary>
      /// Feature key that is paired with every host id in the licensing query.
      /// </summary>
      private static string SPBM_FEATURE_ID = "spbm";

      #region Base classes for hosts and clusters

      /// <summary>
      /// Base class for host and cluster data.
      /// </summary>
      private class SpbmLicenseObjectInfoBase
      {
         /// <summary>
         /// Display name taken from the name property. It stays null if the server sent none.
         /// </summary>
         public string Name;
         public string DatacenterName;
         /// <summary>
         /// The object that enable/disable reconfigures and whose privileges are checked. For a
         /// standalone host it is set from the matching ComputeResource record; if no such record
         /// arrived it stays null and a link click does nothing.
         /// </summary>
         public ComputeResource ComputeResource;
         // If this item can be SPBM-enabled/disabled, the availableAction will have that info.
         public SpbmAction AvailableAction;
         // If this item is SPBM-enabled or can be SPBM enabled, IsUnlicensedUse is true if the feature is not licensed.
         public bool IsUnlicensedUse;
         /// <summary>
         /// Null when the SPBM property was not received, which the SPBM column shows as Unknown.
         /// Only the value true counts as enabled in CheckAvailableActionAndUnlicensedUse.
         /// </summary>
         public bool? SpbmEnabled;

         /// <summary>
         /// Fields are filled by the Process* methods after construction rather than through this
         /// constructor.
         /// </summary>
         public SpbmLicenseObjectInfoBase()
         {
         }
      }

      /// <summary>
      /// Holds host info (name, status, licensing state)
      /// </summary>
      private class HostInfo : SpbmLicenseObjectInfoBase
      {
         /// <summary>
         /// The key under which this record sits in mHostsInfoMap.
         /// </summary>
         public HostSystem Host;
         // If SpbmLicensed is null, the licensing state is unknown.
         public bool? SpbmLicensed;
         /// <summary>
         /// False unless the connection-state property read exactly "connected". A host that is not
         /// connected never gets a licensing value and shows as Unknown.
         /// </summary>
         public bool IsConnected;
      }

      /// <summary>
      /// class that holds cluster info (name) and its HostsField array
      /// </summary>
      private class ClusterInfo : SpbmLicenseObjectInfoBase
      {
         /// <summary>
         /// Recomputed by CheckAvailableActionAndUnlicensedUse and read by
         /// GetClusterLicensingStatusText, so the counts must be computed before the cluster text
         /// is built.
         /// </summary>
         public int UnlicensedHostsCount;
         /// <summary>
         /// Counts hosts that are disconnected or whose licensing answer is missing; these block
         /// enabling but do not count as unlicensed use.
         /// </summary>
         public int UnknownHostsCount;
         /// <summary>
         /// Host references from the cluster's host property. The empty default remains when the
         /// property is absent, and the cluster then has no hosts.
         /// </summary>
         public HostSystemArray Hosts = new HostSystemArray();

         // information for all the hosts in this cluster
         public readonly List<HostInfo> HostInfoList = new List<HostInfo>();
      }

      #endregion Base classes for hosts and clusters

      #region Column indices

      /// <summary>
      /// Positions in the per-column image lists built by InitializeListIcons. Values repeat
      /// because each column has its own list, so the order of the AddColumnImage calls must match
      /// these numbers.
      /// </summary>
      private enum ColumnImageIndex
      {
         NameColumnClusterImage = 0,
         NameColumnHostImage = 1,
         NameColumnHostNotConnectedImage = 2,
         DatacenterColumnDatacenterImage = 0,
         NoteColumnWarningImage = 0,
         HostNameColumnHostImage = 0,
         HostNameColumnHostNotConnectedImage = 1
      };

      /// <summary>
      /// Zero-based sub-item positions in mHostsAndClustersList: name 0, datacenter 1, licensing 2,
      /// SPBM 3, note 4. They follow the column order in InitializeComponent and the AddSubItem
      /// order in AddHostItem and AddClusterItem.
      /// </summary>
      private enum ColumnIndex
      {
         SpbmStatusColumn = 3,
         NoteColumnHeader = 4
      };

      #endregion Column indices

      public EnableSpbmForm(VmomiSupport.Service vcService)
      {
         // Must run first because it creates the column headers that InitializeListIcons adds
         // images to.
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         InitializeListIcons();

         // The assert only reports the problem. Without a service the form still opens, but with
         // empty lists.
         VpxDebug.Assert(vcService != null, "Received null VC Service reference.");

         mVcService = vcService;
         if (vcService != null)
         {
            // Starts the asynchronous load, so the constructor returns before any data arrives.
            LoadData();
         }
      }

      /// <summary>
      /// Image order per column must follow ColumnImageIndex. For example, the name column gets
      /// cluster 0, host 1 and disconnected host 2.
      /// </summary>
      private void InitializeListIcons()
      {
         // Create extra icons columns
         mNameColumnHeader.AddColumnImage(Resource.GetImage("icons/compute-resource"));
         mNameColumnHeader.AddColumnImage(Resource.GetImage("icons/host"));
         mNameColumnHeader.AddColumnImage(Resource.GetImage("icons/host-x"));

         mDatacenterColumnHeader.AddColumnImage(Resource.GetImage("icons/datacenter"));

         mHostNameColumnHeader.AddColumnImage(Resource.GetImage("icons/host"));
         mHostNameColumnHeader.AddColumnImage(Resource.GetImage("icons/host-x"));

         mNoteColumnHeader.AddColumnImage(Resource.GetImage("icons/warning"));
      }

      /// <summary>
      /// Shared by the constructor and the Refresh button. Setting Loading raises LoadingChanged,
      /// which disables Refresh until a callback clears Loading again.
      /// </summary>
      private void LoadData()
      {
         ResetFormData();

         mHostsAndClustersList.Loading = true;

         RetrieveHostsAndClusters();
      }

      /// <summary>
      /// Reset form data - needs to be called before starting to retrieve it again.
      /// </summary>
      private void ResetFormData()
      {
         // Both collections are refilled by the callbacks; leftover entries would be merged twice.
         mHostsInfoMap.Clear();
         mClustersInfoList.Clear();

         mHostsAndClustersList.Items.Clear();
         mHostsInClusterList.Items.Clear();

         // The links stay disabled until a selection supplies an item whose action allows them.
         mHostsInClusterList.Enabled = false;
         mEnableLinkLabel.Enabled = false;
         mDisableLinkLabel.Enabled = false;

         // Cleared so that a reload cannot query a manager from an earlier load.
         mLicenseAssignmentManager = null;
      }

      /// <summary>
      /// Retrieve hosts and clusters from the server
      /// </summary>
      private void RetrieveHostsAndClusters()
      {
         // Both specs go into one call, so hosts, clusters and the license assignment manager
         // arrive in a single result set that OnRetrieveRetrieveHostsAndClusters handles together.
         PropCollector.FilterSpecArray filterSpecs = new PropCollector.FilterSpecArray(2);
         filterSpecs.Append(CreateHostsAndClustersFilterSpec());
         filterSpecs.Append(CreateLicenseAssignmentManagerFilterSpec());

         // Asynchronous; the rest of the load continues in the callback.
         mVcService.UpdatesManager.PropertyCollector.RetrieveContents(
                     filterSpecs, OnRetrieveRetrieveHostsAndClusters);
      }

      /// <summary>
      /// Continue retrieve hosts and clusters after they are returned by the server.
      /// </summary>
      private void OnRetrieveRetrieveHostsAndClusters(MethodInvocation method)
      {
        // On failure Loading is cleared so Refresh becomes usable again; the lists stay empty.
        if (method.Error != null)
        {
            mHostsAndClustersList.Loading = false;
            Log.Trace(method.Error);
            Dialogs.ShowException(method.Error);
        }
        else
        {
            var ocs = (PropCollector.ObjectContentArray)method.ReturnValue;

            foreach (PropCollector.ObjectContent oc in ocs)
            {
               // The cluster test comes first because a cluster object would also pass the
               // ComputeResource test below and be handled as a standalone host.
               if (oc.Obj is ClusterComputeResource)
               {
                  ProcessClusterComputeResourceData(oc);
               }
               else if (oc.Obj is ComputeResource)
               {
                  ProcessComputeResourceData(oc);
               }
               else if (oc.Obj is HostSystem)
               {
                  ProcessHostSystemData(oc);
               }
               else if (oc.Obj is Vmomi.LicenseManager)
               {
                  ProcessLicenseManagerData(oc);
               }
            }

            // Every host reached through a cluster or compute resource also lands in
            // mHostsInfoMap, so an empty map means no hosts at all and there is nothing to ask the
            // licensing query.
            if (mHostsInfoMap.Count == 0)
            {
               if (mClustersInfoList.Count == 0)
               {
                  // nothing found
                  mHostsAndClustersList.Loading = false;
                  return;
               }
               else
               {
                  // we don't need licensing info - everything  is added through clusters
                  AddItems();
               }
            }
            else
            {
               // AddItems runs later from OnRetrieveLicensingData once licensing answers arrive.
               RetrieveLicensingData();
            }
        }
      }

      /// <summary>
      /// retrieve licensing data for hosts
      /// </summary>
      private void RetrieveLicensingData()
      {
         // One entity/feature pair per host, including hosts that are not connected. Their answers
         // are ignored later.
         var entityFeaturePairs = new LicenseAssignmentManager.EntityFeaturePairArray(mHostsInfoMap.Count);

         foreach (HostSystem host in mHostsInfoMap.Keys)
         {
            var entityFeaturePair = new LicenseAssignmentManager.EntityFeaturePair();
            entityFeaturePair.EntityId = host.Id;
            entityFeaturePair.Feature = SPBM_FEATURE_ID;

            entityFeaturePairs.Append(entityFeaturePair);
         }

         // The manager comes from ProcessLicenseManagerData in the same result set.
         mLicenseAssignmentManager.IsFeatureAvailable(entityFeaturePairs, OnRetrieveLicensingData);
      }

      /// <summary>
      /// Continue retrieving licensing data.
      /// </summary>
      /// <param name="method"></param>
      void OnRetrieveLicensingData(MethodInvocation method)
      {
         // On failure no host gets a licensing value, so every host shows Unknown. The lists are
         // still filled by the AddItems call below.
         if (method.Error != null)
         {
            Log.Trace(method.Error);
            Dialogs.ShowException(method.Error);
         }
         else if (method.ReturnValue is LicenseAssignmentManager.FeatureLicenseAvailabilityArray)
         {
            var featureLicenseAvailabilityArray =
               (LicenseAssignmentManager.FeatureLicenseAvailabilityArray)method.ReturnValue;

            foreach (LicenseAssignmentManager.FeatureLicenseAvailability flr in featureLicenseAvailabilityArray)
            {
               // Maps the returned entity id back to the host reference used as the map key.
               HostSystem host =
                  mVcService.ManagedObjects.GetObject<HostSystem>(flr.EntityFeature.EntityId);

               // May be  null - e.g in the middle of removing the host from inventory
               if (host != null && mHostsInfoMap.ContainsKey(host) && mHostsInfoMap[host].IsConnected)
               {
                  mHostsInfoMap[host].SpbmLicensed = flr.Licensed;
               }
            }
         }

         // Runs on both the error and success paths so the list is always filled and Loading is
         // cleared.
         AddItems();
      }

      /// <summary>
      /// Process data for the license manager.
      /// </summary>
      /// <param name="oc"></param>
      private void ProcessLicenseManagerData(PropCollector.ObjectContent oc)
      {
         // Only the LicenseAssignmentManager property is picked out; null values are skipped.
         foreach (DynamicProperty dp in oc.PropSet)
         {
            if (dp.Val != null)
            {
               if (dp.Name ==
                   VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.LicenseAssignmentManager)
               {
                  mLicenseAssignmentManager = (LicenseAssignmentManager)dp.Val;
               }
            }
         }
      }

      /// <summary>
      /// Process data for a host system
      /// </summary>
      /// <param name="oc"></param>
      private void ProcessHostSystemData(PropCollector.ObjectContent oc)
      {
         // Collects name and connection state; the SPBM flag and compute resource come from the
         // matching compute-resource record.
         HostInfo hostInfo = new HostInfo();
         hostInfo.Host = (HostSystem)oc.Obj;

         // Process the properties of the object returned.
         foreach (DynamicProperty dp in oc.PropSet)
         {
            if (dp.Val != null)
            {
               if (dp.Name ==
                   (PropertyPath)(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath).Name)
               {
                  hostInfo.Name = (string)dp.Val;
               }
               else if (dp.Name ==
                        VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
               {
                  hostInfo.IsConnected =
                     ((HostSystem.ConnectionState)dp.Val) == HostSystem.ConnectionState.connected;
               }
            }
         }

         // The compute-resource record for the same host may already have created the entry, so
         // only name and connection state are copied in. Replacing the entry would lose
         // SpbmEnabled and ComputeResource.
         if (mHostsInfoMap.ContainsKey(hostInfo.Host))
         {
            mHostsInfoMap[hostInfo.Host].Name = hostInfo.Name;
            mHostsInfoMap[hostInfo.Host].IsConnected = hostInfo.IsConnected;
         }
         else
         {
            // Add the host together iwth their spbm info
            // no matter whether it is connected
            mHostsInfoMap.Add(hostInfo.Host, hostInfo);
         }
      }

      /// <summary>
      /// Process data for a compute resource
      /// </summary>
      /// <param name="oc"></param>
      private void ProcessComputeResourceData(PropCollector.ObjectContent oc)
      {
         // A non-cluster compute resource is recorded as a HostInfo keyed by its host, so a
         // standalone host appears as one row holding both the host data and the reconfigurable
         // object.
         HostInfo hostInfo = new HostInfo();
         hostInfo.ComputeResource = (ComputeResource)oc.Obj;

         // Process the properties of the object returned.
         foreach (DynamicProperty dp in oc.PropSet)
         {
            if (dp.Val != null)
            {
               if (dp.Name ==
                   VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled)
               {
                  hostInfo.SpbmEnabled = (bool)dp.Val;
               }
               else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host)
               {
                  // Only the first host of the array is used as the key.
                  hostInfo.Host = ((HostSystemArray)dp.Val)[0];
               }
            }
         }

         // The host record may already exist; only SpbmEnabled and ComputeResource are copied in,
         // leaving name and connection state from ProcessHostSystemData untouched.
         if (mHostsInfoMap.ContainsKey(hostInfo.Host))
         {
            mHostsInfoMap[hostInfo.Host].SpbmEnabled = hostInfo.SpbmEnabled;
            mHostsInfoMap[hostInfo.Host].ComputeResource = hostInfo.ComputeResource;
         }
         else
         {
            // Add the host  together with their spbm info
            // no matter whether it is connected
            mHostsInfoMap.Add(hostInfo.Host, hostInfo);
         }
      }

      /// <summary>
      /// Process data for a cluster
      /// </summary>
      /// <param name="oc"></param>
      private void ProcessClusterComputeResourceData(PropCollector.ObjectContent oc)
      {
         // Host details for the cluster are attached later by MergeHostsAndClusterData, using the
         // references in Hosts.
         ClusterInfo clusterInfo = new ClusterInfo();
         clusterInfo.ComputeResource = (ClusterComputeResource)oc.Obj;

         // Process the properties of the object returned.
         foreach (DynamicProperty dp in oc.PropSet)
         {
            if (dp.Val != null)
            {
               if (dp.Name ==
                   VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled)
               {
                  clusterInfo.SpbmEnabled = (bool)dp.Val;
               }
               else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.
                                      Host)
               {
                  // Both host property paths write the same field, so whichever name the collector
                  // reports fills Hosts.
                  clusterInfo.Hosts = (HostSystemArray)dp.Val;
               }
               else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host)
               {
                  clusterInfo.Hosts = (HostSystemArray)dp.Val;
               }
               else if (dp.Name ==
                        (PropertyPath)(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath).
                           Name)
               {
                  clusterInfo.Name = (string)dp.Val;
               }
            }
         }

         // The cluster is kept even without hosts; it then shows the NoHosts text.
         mClustersInfoList.Add(clusterInfo);
      }

      /// <summary>
      /// Get information about the topology
      /// </summary>
      private void MergeHostsAndClusterData()
      {
         // Caches datacenter names so each datacenter's name is looked up only once. Example:
         // three clusters in one datacenter cause one NameOf call.
         Map<Datacenter, string> datacenterMoRefToNames = new Map<Datacenter, string>();

         foreach (ClusterInfo clusterInfo in mClustersInfoList)
         {
            Datacenter aDatacenter =
               mVcService.Inventory.DatacenterFor[clusterInfo.ComputeResource];

            string datacenterName;

            if (datacenterMoRefToNames.ContainsKey(aDatacenter))
            {
               datacenterName = datacenterMoRefToNames[aDatacenter];
            }
            else
            {
               datacenterName = mVcService.Inventory.Topology.NameOf(aDatacenter);
               datacenterMoRefToNames[aDatacenter] = datacenterName;
            }

            clusterInfo.DatacenterName = datacenterName;


            // Moves each cluster host from mHostsInfoMap into the cluster's list. Because hosts
            // are removed, this may run only once per load, after ResetFormData.
            foreach (HostSystem host in clusterInfo.Hosts)
            {
               VpxDebug.Assert(mHostsInfoMap.ContainsKey(host),
                  "Looking for a host system for which we had not received info.");

               HostInfo hostInfo = mHostsInfoMap[host];

               mHostsInfoMap.Remove(host);

               clusterInfo.HostInfoList.Add(hostInfo);
            }

            // Runs after HostInfoList is complete, because the counts and the action depend on
            // every host in the cluster.
            CheckAvailableActionAndUnlicensedUse(clusterInfo);
         }

         // The remaining entries are standalone hosts, and they get the same datacenter-name
         // lookup and action check as clusters.
         foreach (HostSystem host in mHostsInfoMap.Keys)
         {
            HostInfo hostInfo = mHostsInfoMap[host];

            Datacenter datacenter = mVcService.Inventory.DatacenterFor[host];

            string datacenterName;

            if (datacenterMoRefToNames.ContainsKey(datacenter))
            {
               datacenterName = datacenterMoRefToNames[datacenter];
            }
            else
            {
               datacenterName = mVcService.Inventory.Topology.NameOf(datacenter);
               datacenterMoRefToNames[datacenter] = datacenterName;
            }

            hostInfo.DatacenterName = datacenterName;

            CheckAvailableActionAndUnlicensedUse(hostInfo);
         }
      }

      /// <summary>
      /// Create a filter spec to retrieve hosts and clusters
      /// </summary>
      /// <returns></returns>
      private PropCollector.FilterSpec CreateHostsAndClustersFilterSpec()
      {
         // Rooted at the inventory root folder. One property list covers clusters, compute
         // resources and hosts; the Process* methods keep only the property names they recognise.
         PropCollector.FilterSpec fs = PropCollector.FilterSpec.NewInstance();

         PropCollector.ObjectSpec os = PropCollector.ObjectSpec.NewInstance();
         os.Obj = mVcService.Inventory.RootFolder;

         fs.ObjectSet.Append(os);
         fs.PropSet = new PropertyPath[]
                            {
                               VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.
                                  SpbmEnabled,
                               VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host,
                               (PropertyPath)(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.
                                                 PropertyPath).Host,
                               (PropertyPath)(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.
                                                 PropertyPath).Name,
                               (PropertyPath)(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath).Name,
                               VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.
                                  ConnectionState
                            }.ToPropSpecs();
         // Without these traversal specs only the root folder itself would be inspected.
         os.SelectSet = CreateHostsAndClustersFilterTraversalSpecs();

         return fs;
      }

      /// <summary>
      /// Create traversal specs to get clusters and host systems.
      /// </summary>
      /// <returns></returns>
      protected PropCollector.SelectionSpecArray CreateHostsAndClustersFilterTraversalSpecs()
      {
         // Builds one traversal tree. t1 walks folder children and recurses into itself through
         // ss1; t2 goes from a datacenter to its host folder and back to ss1; t3 goes from a
         // compute resource to its hosts. Example path: root folder to datacenter (t1), then to
         // the host folder (t2), then to a cluster (ss1 to t1), then to its hosts (t3).
         PropCollector.SelectionSpecArray ssa = new PropCollector.SelectionSpecArray();

         PropCollector.TraversalSpec t1 = PropCollector.TraversalSpec.NewInstance();

         PropCollector.SelectionSpec ss1 = PropCollector.SelectionSpec.NewInstance();

         PropCollector.TraversalSpec t2 = PropCollector.TraversalSpec.NewInstance();

         ManagedObject root = mVcService.Inventory.RootFolder;
         Type rootType = root.GetType();

         t1.Type = rootType;

         // The walk is only built when the root is a Folder; otherwise t1 carries just the type
         // and no path or nested specs.
         if (rootType == typeof(Folder))
         {
            t1.Path = VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
            t1.Name = "subfolders";
            // Matching names let ss1 refer back to t1, which is what makes the folder walk
            // recursive.
            ss1.Name = t1.Name;
            t1.SelectSet.Append(ss1);

            t2.Type = typeof(Datacenter);
            t2.Path = VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.HostFolder;
            t2.SelectSet.Append(ss1);

            t1.SelectSet.Append(t2);

            PropCollector.TraversalSpec t3 = PropCollector.TraversalSpec.NewInstance();
            t3.Type = typeof(ComputeResource);
            t3.Path = VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Host;

            t1.SelectSet.Append(t3);
         }

         ssa.Append(t1);

         return ssa;
      }

      /// <summary>
      /// Create licensing manager filter.
      /// </summary>
      /// <returns></returns>
      private PropCollector.FilterSpec CreateLicenseAssignmentManagerFilterSpec()
      {
         // Reads only the license assignment manager reference from the service's license manager.
         PropCollector.FilterSpec fs = PropCollector.FilterSpec.NewInstance();

         PropCollector.ObjectSpec os = PropCollector.ObjectSpec.NewInstance();
         os.Obj = mVcService.ServiceInstanceContent.LicenseManager;

         fs.ObjectSet.Append(os);
         fs.PropSet = new PropertyPath[]
                            {
                               VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.
                                  LicenseAssignmentManager
                            }.ToPropSpecs();

         return fs;
      }

      #region add to list

      /// <summary>
      /// Add items now that we have all the data.
      /// </summary>
      private void AddItems()
      {
         // Must run before rows are added: it fills the cluster host lists, removes clustered
         // hosts from the map, and sets datacenter names, counts and actions. Clusters are added
         // first, so they are listed ahead of standalone hosts.
         MergeHostsAndClusterData();

         foreach (ClusterInfo clusterInfo in mClustersInfoList)
         {
            AddClusterItem(clusterInfo);
         }

         foreach (HostInfo hostInfo in mHostsInfoMap.Values)
         {
            AddHostItem(hostInfo);
         }

         mHostsAndClustersList.Loading = false;

         if (mHostsAndClustersList.Items.Count > 0)
         {
            // Selecting the first row raises SelectedIndexChanged, which fills the lower list and
            // sets the links.
            mHostsAndClustersList.Items[0].Selected = true;
         }

         mHostsAndClustersList.Focus();
      }

      /// <summary>
      /// Add host item to the hosts and clusters list
      /// </summary>
      /// <param name="hostInfo"></param>
      private void AddHostItem(HostInfo hostInfo)
      {
         // Disconnected hosts use the host-x image from the name column's image list.
         int hostImageIndex = hostInfo.IsConnected
                                 ? (int)ColumnImageIndex.NameColumnHostImage
                                 : (int)ColumnImageIndex.NameColumnHostNotConnectedImage;

         ListViewItem item = mHostsAndClustersList.AddItem(hostInfo.Name, hostImageIndex);

         mHostsAndClustersList.AddSubItem(item, hostInfo.DatacenterName,
                                          (int)ColumnImageIndex.DatacenterColumnDatacenterImage);

         mHostsAndClustersList.AddSubItem(item, GetHostLicensingStatusText(hostInfo));

         mHostsAndClustersList.AddSubItem(item, GetSpbmStatusText(hostInfo.SpbmEnabled));

         // The note column gets text plus the warning image only for unlicensed use; otherwise it
         // gets an empty cell, so every row has all five sub-items.
         if (hostInfo.IsUnlicensedUse)
         {
            // The image for the note column is the first (zero-based) image
            mHostsAndClustersList.AddSubItem(item, Resource.GetString("StoragePBM.FeatureEnablement.UnlicensedUse"),
            (int) ColumnImageIndex.NoteColumnWarningImage);
         }
         else
         {
            mHostsAndClustersList.AddSubItem(item, string.Empty);
         }

         // The tag is read back by the selection and link handlers as the base record type.
         mHostsAndClustersList.SetItemTag(item, hostInfo);

         // Disconnected hosts are drawn italic and grey. The list control's ItemInfo in the tag is
         // styled as well when it is present.
         if (!hostInfo.IsConnected)
         {
            item.Font = new Font(item.Font, FontStyle.Italic);

            item.ForeColor = SystemColors.GrayText;
            ItemInfo itemInfo = item.Tag as ItemInfo;
            if (itemInfo != null)
            {
               itemInfo.Style = ItemStyle.ITALIC;
            }
         }

         mHostsAndClustersList.Items.Add(item);
      }

      /// <summary>
      /// Add cluster item to the hosts and clusters list
      /// </summary>
      /// <param name="clusterInfo"></param>
      private void AddClusterItem(ClusterInfo clusterInfo)
      {
         // Clusters always use the cluster image; connection state is shown per host in the lower
         // list.
         ListViewItem item =
            mHostsAndClustersList.AddItem(clusterInfo.Name, (int)ColumnImageIndex.NameColumnClusterImage);

         mHostsAndClustersList.AddSubItem(item, clusterInfo.DatacenterName,
                                          (int)ColumnImageIndex.DatacenterColumnDatacenterImage);

         mHostsAndClustersList.AddSubItem(item, GetClusterLicensingStatusText(clusterInfo));

         mHostsAndClustersList.AddSubItem(item, GetSpbmStatusText(clusterInfo.SpbmEnabled));

         if (clusterInfo.IsUnlicensedUse)
         {
            mHostsAndClustersList.AddSubItem(item, Resource.GetString("StoragePBM.FeatureEnablement.UnlicensedUse"),
            (int) ColumnImageIndex.NoteColumnWarningImage);
         }
         else
         {
            mHostsAndClustersList.AddSubItem(item, string.Empty);
         }

         mHostsAndClustersList.SetItemTag(item, clusterInfo);

         mHostsAndClustersList.Items.Add(item);
      }

      /// <summary>
      /// Add hosts in cluster items
      /// </summary>
      /// <param name="clusterInfo"></param>
      private void AddHostsInClusterItems(ClusterInfo clusterInfo)
      {
         // Rebuilt on every cluster selection. The list is disabled when the cluster has no hosts.
         mHostsInClusterList.Items.Clear();

         mHostsInClusterList.Enabled = clusterInfo.HostInfoList.Count > 0;

         foreach (HostInfo hostInfo in clusterInfo.HostInfoList)
         {
            int imageIndex = hostInfo.IsConnected
                                ? (int)ColumnImageIndex.HostNameColumnHostImage
                                : (int)ColumnImageIndex.HostNameColumnHostNotConnectedImage;
            ListViewItem item = mHostsInClusterList.AddItem(hostInfo.Name, imageIndex);

            // The lower list has only name and licensing columns; the tag holds the host record.
            mHostsInClusterList.AddSubItem(item, GetHostLicensingStatusText(hostInfo));
            mHostsInClusterList.SetItemTag(item, hostInfo);

            if (!hostInfo.IsConnected)
            {
               item.Font = new Font(item.Font, FontStyle.Italic);

               item.ForeColor = SystemColors.GrayText;

               ItemInfo itemInfo = item.Tag as ItemInfo;
               if (itemInfo != null)
               {
                  itemInfo.Style = ItemStyle.ITALIC;
               }
            }

            mHostsInClusterList.Items.Add(item);
         }
      }

      /// <summary>
      /// List item created before in this form data, but needs to be updated according to server information.
      /// </summary>
      /// <param name="item"></param>
      /// <param name="spbmLicenseObjectInfo"></param>
      private void UpdateReconfiguredItem(ListViewItem item, SpbmLicenseObjectInfoBase spbmLicenseObjectInfo)
      {
         // The reconfigure task can finish after the form has closed, so the form is checked
         // before the request and again inside the callback.
         if (IsDisposed || Disposing)
         {
            return;
         }

         // Only the configuration is re-read; licensing values from the last load are kept.
         spbmLicenseObjectInfo.ComputeResource.GetConfigurationEx(
            delegate(PropertyInvocation pi)
               {
                  if (IsDisposed || Disposing)
                  {
                     return;
                  }

                  if (pi.Error != null)
                  {
                     Log.Trace(pi.Error);
                  }
                  else if (pi.ReturnValue is ComputeResource.ConfigInfo)
                  {
                     spbmLicenseObjectInfo.SpbmEnabled = ((ComputeResource.ConfigInfo)pi.ReturnValue).SpbmEnabled;

                     // Recomputes the action and note from the new SpbmEnabled value together with
                     // the stored licensing data.
                     CheckAvailableActionAndUnlicensedUse(spbmLicenseObjectInfo);

                     // When the item gets modified, we need to update the UI.
                     mHostsAndClustersList.UpdateTextSubitem(item, (int)ColumnIndex.SpbmStatusColumn,
                                                             GetSpbmStatusText(
                                                                spbmLicenseObjectInfo.SpbmEnabled));

                     TextObject noteTextObject;

                     if (spbmLicenseObjectInfo.IsUnlicensedUse)
                     {
                        noteTextObject =
                           mHostsAndClustersList.UpdateTextSubitem(item, (int)ColumnIndex.NoteColumnHeader,
                                                                   Resource.GetString(
                                                                      "StoragePBM.FeatureEnablement.UnlicensedUse"));
                        noteTextObject.ImageIndex = (int) ColumnImageIndex.NoteColumnWarningImage;
                     }
                     else
                     {
                        noteTextObject =
                           mHostsAndClustersList.UpdateTextSubitem(item,  (int)ColumnIndex.NoteColumnHeader,
                           string.Empty);
                        // An image index of -1 removes the warning image when unlicensed use no
                        // longer applies.
                        noteTextObject.ImageIndex = -1;
                     }

                     noteTextObject.Invalidate();

                     // The selection may have changed since this request was made - so update links too
                     if (mHostsAndClustersList.SelectedItems.Count == 1 &&
                         mHostsAndClustersList.SelectedItems[0] == item)
                     {
                        mEnableLinkLabel.Enabled =
                           spbmLicenseObjectInfo.AvailableAction == SpbmAction.Enable;

                        mDisableLinkLabel.Enabled =
                           spbmLicenseObjectInfo.AvailableAction == SpbmAction.Disable;
                     }
                  }
               });
      }

      #endregion add to list

      #region strings computation

      /// <summary>
      /// Get the string for the cluster licensing state - in the datagrid list and for the spbm text.
      /// </summary>
      /// <param name="clusterInfo"></param>
      /// <returns></returns>
      private static string GetClusterLicensingStatusText(ClusterInfo clusterInfo)
      {
         // Example: 5 hosts with 1 unlicensed and 1 unknown gives badHosts 2, so the mixed text is
         // formatted with 3, Licensed, 2 and "Unlicensed/Unknown". With 2 of 2 hosts unknown, the
         // all-hosts text is formatted with Unknown.
         int hostCount = clusterInfo.HostInfoList.Count;

         if (hostCount == 0)
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.NoHosts");
         }

         // Uses the counts stored by CheckAvailableActionAndUnlicensedUse, so that method must
         // already have run for this cluster.
         int badHosts = clusterInfo.UnlicensedHostsCount + clusterInfo.UnknownHostsCount;

         if (badHosts == 0 || badHosts == hostCount)
         {
            string format = Resource.GetString("StoragePBM.FeatureEnablement.AllHostsStateText");

            string badHostsText = badHosts == 0
                                     ? Resource.GetString("StoragePBM.FeatureEnablement.Licensed")
                                     : GetUnlicensedAndUnknownHostsText(clusterInfo.UnlicensedHostsCount,
                                                                        clusterInfo.UnknownHostsCount);

            return string.Format(format, badHostsText);
         }
         else
         {
            int goodHosts = hostCount - badHosts;

            string missingHosts = GetUnlicensedAndUnknownHostsText(clusterInfo.UnlicensedHostsCount,
                                                            clusterInfo.UnknownHostsCount);

            return string.Format(Resource.GetString("StoragePBM.FeatureEnablement.MixedHostsStateText"), goodHosts,
                                 Resource.GetString("StoragePBM.FeatureEnablement.Licensed"),
                                 badHosts, missingHosts);
         }
      }

      /// <summary>
      /// Callers pass at least one positive count. Example: 2 unlicensed and 1 unknown gives
      /// "Unlicensed/Unknown"; 0 unlicensed and 3 unknown gives Unknown.
      /// </summary>
      private static string GetUnlicensedAndUnknownHostsText(int unlicensed, int unknown)
      {
         string missingHost;

         if (unlicensed > 0 && unknown > 0)
         {
             missingHost = string.Format("{0}/{1}", Resource.GetString("StoragePBM.FeatureEnablement.Unlicensed"),
                                    Resource.GetString("StoragePBM.FeatureEnablement.Unknown"));
         }
         else if (unknown == 0)
         {
            // unlicensed > 0
            missingHost = Resource.GetString("StoragePBM.FeatureEnablement.Unlicensed");
         }
         else
         {
            // unknown > 0
            missingHost = Resource.GetString("StoragePBM.FeatureEnablement.Unknown");
         }

         return missingHost;
      }

      /// <summary>
      /// Get the host licensing status for the list
      /// </summary>
      /// <param name="hostInfo"></param>
      /// <returns></returns>
      private static string GetHostLicensingStatusText(HostInfo hostInfo)
      {
         // A disconnected host reads Unknown even if it has an old licensing value; null licensing
         // also reads Unknown.
         if (!hostInfo.IsConnected || !hostInfo.SpbmLicensed.HasValue)
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.Unknown");
         }
         else if (!hostInfo.SpbmLicensed.Value)
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.Unlicensed");
         }
         else
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.Licensed");
         }
      }

      /// <summary>
      /// Get the host enablement status for the list
      /// </summary>
      /// <param name="spbmEnabled"></param>
      /// <returns></returns>
      private static string GetSpbmStatusText(bool? spbmEnabled)
      {
         // Null means the SPBM property was not received.
         if (!spbmEnabled.HasValue)
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.Unknown");
         }

         if (!spbmEnabled.Value)
         {
            return Resource.GetString("StoragePBM.FeatureEnablement.Disabled");
         }

         return Resource.GetString("StoragePBM.FeatureEnablement.Enabled");
      }

      /// <summary>
      /// Check if the action to enable/disable SPBM can be done on the host/cluster and whether we are going
      /// to use feature in an unlicensed way (or don't know if we are using feature in unlicensed way) - in which case
      /// a note is then to generate a warning.
      /// </summary>
      /// <param name="licenseObjectInfo"></param>
      /// <returns></returns>
      private static void CheckAvailableActionAndUnlicensedUse(SpbmLicenseObjectInfoBase licenseObjectInfo)
      {
         // Both results are reset first so that a recheck after reconfiguring does not keep the
         // previous action or note.
         licenseObjectInfo.AvailableAction = SpbmAction.None;

         licenseObjectInfo.IsUnlicensedUse = false;

         if (licenseObjectInfo is ClusterInfo)
         {
            ClusterInfo clusterInfo = (ClusterInfo)licenseObjectInfo;

            int unlicensedCount;
            int unknownCount;

            GetUnlicensedAndUnknownHostsCount(clusterInfo, out unlicensedCount, out unknownCount);

            clusterInfo.UnlicensedHostsCount = unlicensedCount;
            clusterInfo.UnknownHostsCount = unknownCount;

            // An enabled cluster may always be disabled. Unlicensed use is flagged for any
            // unlicensed host or for an empty cluster; unknown hosts alone do not raise the note.
            if (clusterInfo.SpbmEnabled == true)
            {
               // If the cluster is enabled, it can be disabled
               clusterInfo.AvailableAction = SpbmAction.Disable;

               // Is it unlicensed use?
               clusterInfo.IsUnlicensedUse = unlicensedCount > 0 || clusterInfo.HostInfoList.Count == 0;
            }
            else if (unlicensedCount + unknownCount == 0 && clusterInfo.HostInfoList.Count > 0)
            {
               // host state is not enabled and they are all licensed - so we can enable the cluster
               clusterInfo.AvailableAction = SpbmAction.Enable;
            }
         }
         else if (licenseObjectInfo is HostInfo)
         {
            HostInfo hostInfo = (HostInfo)licenseObjectInfo;

            // A disconnected host gets no action and no note, whatever its SPBM state.
            if (hostInfo.IsConnected)
            {
               if (hostInfo.SpbmEnabled == true)
               {
                  hostInfo.AvailableAction = SpbmAction.Disable;

                  // Unlicensed use only when the answer is a definite false; an enabled host with
                  // no answer can be disabled without a note.
                  hostInfo.IsUnlicensedUse =
                     hostInfo.SpbmLicensed.HasValue && !hostInfo.SpbmLicensed.Value;
               }
               else if (hostInfo.SpbmLicensed == true)
               {
                  hostInfo.AvailableAction = SpbmAction.Enable;
               }
            }
         }
      }

      private static void GetUnlicensedAndUnknownHostsCount(ClusterInfo clusterInfo, out int unlicensed,
                                               out int unknown)
      {
         // Disconnection takes precedence: a disconnected host counts as unknown even if a
         // licensing value is present.
         unlicensed = 0;
         unknown = 0;
         foreach (HostInfo hostInfo in clusterInfo.HostInfoList)
         {
            if (!hostInfo.IsConnected || !hostInfo.SpbmLicensed.HasValue)
            {
               ++unknown;
            }
            else if (!hostInfo.SpbmLicensed.Value)
            {
               ++unlicensed;
            }
         }
      }

      #endregion strings computation

      #region UI event handlers

      private void mRefreshButton_Click(object sender, EventArgs e)
      {
         // Reloads everything; any rows and selection state are discarded by ResetFormData.
         LoadData();
      }

      /// <summary>
      /// Result of CheckAvailableActionAndUnlicensedUse that decides which link is enabled for an
      /// item.
      /// </summary>
      private enum SpbmAction
      {
         None,
         Enable,
         Disable,
      }

      /// <summary>
      /// A link was clicked to either do enable or disable spbm
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mEnableDisableLinkLabels_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The links are enabled only with exactly one selected row, and the list does not allow
         // multiple selection, so index 0 is the item acted on.
         ListViewItem selectedItem = mHostsAndClustersList.SelectedItems[0];
         SpbmLicenseObjectInfoBase licenseObjectInfo =
            (SpbmLicenseObjectInfoBase)mHostsAndClustersList.GetItemTag(selectedItem);

         ComputeResource computeResource = licenseObjectInfo.ComputeResource;
         ComputeResource.ConfigSpec configSpec = new ComputeResource.ConfigSpec();

         // The clicked link sets the target state: true for Enable, false for Disable.
         configSpec.SpbmEnabled = sender == mEnableLinkLabel;


         // Standalone hosts without a compute-resource record cannot be reconfigured, and the
         // click is ignored for them.
         if (computeResource != null)
         {
            // Disable the action - to avoid duplicates - until the current one is done.
            ((LinkLabelEx)sender).Enabled = false;

            // Handles the reconfigure reply. A returned task is watched; when it completes, its
            // info goes to ShowTaskError and the row is re-read. A call error goes to AsyncError
            // without re-reading the row.
            MethodInvocationReturnHandler rateHandler =
               delegate(MethodInvocation method)
                  {
                     TaskMonitor.TaskCompletionHandler completeHandler = delegate(TaskMonitor taskmonitor)
                                                                  {
                                                                     Dialogs.ShowTaskError(
                                                                        taskmonitor.TaskInfo);

                                                                     UpdateReconfiguredItem(selectedItem,
                                                                                            licenseObjectInfo);
                                                                  };
                     if (method.Error == null && method.ReturnValue is Task)
                     {
                        Task task = (Task)method.ReturnValue;

                        TaskMonitor.Watch(task, completeHandler);
                     }
                     else if (method.Error != null)
                     {
                        AsyncError.Handler(method);
                     }

                     // Focus on the cluster selection - so that keyboard up/down can be used for host
                     // selection right after the enable/disable completes
                     mHostsAndClustersList.Focus();
                  };

            // Sends only the SPBM flag in the spec.
            computeResource.ReconfigureEx(configSpec, true, rateHandler);
         }
      }

      private void mHostsAndClustersList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Cluster rows also fill the lower host list. The links follow the item's action only
         // when the user holds the edit-cluster privilege on its compute resource.
         if (mHostsAndClustersList.SelectedItems.Count == 1)
         {
            SpbmLicenseObjectInfoBase licenseObjectInfo =
               (SpbmLicenseObjectInfoBase)mHostsAndClustersList.GetItemTag(mHostsAndClustersList.SelectedItems[0]);

            if (licenseObjectInfo is ClusterInfo)
            {
               AddHostsInClusterItems(licenseObjectInfo as ClusterInfo);
            }

            if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(licenseObjectInfo.ComputeResource,
                                                                    VmomiSupport.PrivilegeIds.Host.Inventory.EditCluster))
            {
               mEnableLinkLabel.Enabled = licenseObjectInfo.AvailableAction == SpbmAction.Enable;
               mDisableLinkLabel.Enabled = licenseObjectInfo.AvailableAction == SpbmAction.Disable;
            }
         }
         else
         {
            // With no single selection, the links and the lower list are cleared and disabled.
            mEnableLinkLabel.Enabled = false;
            mDisableLinkLabel.Enabled = false;

            mHostsInClusterList.Items.Clear();
            mHostsInClusterList.Enabled = false;
         }
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         // Opens the help topic for this form.
         VmHelp.ShowHTMLHelp("IDH_PBSM_LICENSE");
      }

      private void mHostsAndClustersList_LoadingChanged(bool loading)
      {
         // Refresh is unavailable while a load is in progress, so loads cannot overlap.
         mRefreshButton.Enabled = !loading;
      }

      #endregion UI event handlers

      #region Designer code

      /// <summary>
      /// Disposes the designer container along with the form.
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
      /// Creates the controls, applies the resource layout and text, and wires the click, selection
      /// and loading handlers. Columns are added in the order that ColumnIndex assumes.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(EnableSpbmForm));
         mTopPanel = new Panel();
         mTopDescriptionLabel = new Label();
         mButtonsPanel = new Panel();
         mRefreshButton = new Button();
         mCloseButton = new Button();
         mHelpButton = new Button();
         mHostsInClusterPanel = new Panel();
         mHostsInClusterTopPanel = new Panel();
         mHostsInClusterLabel = new LabelEx();
         mHostsInClusterList = new ListViewEx();
         mHostNameColumnHeader = new ColumnHeaderEx();
         mHostLicenseStatusColumnHeader = new ColumnHeaderEx();
         mListsSplitter = new SplitterEx();
         mHostsAndClustersPanel = new Panel();
         mHostsAndClustersTopPanel = new Panel();
         mOperationsFlowLayoutPanel = new FlowLayoutPanel();
         mDisableLinkLabel = new LinkLabelEx();
         mEnableLinkLabel = new LinkLabelEx();
         mHostsAndClustersLabel = new LabelEx();
         mHostsAndClustersList = new ListViewEx();
         mNameColumnHeader = new ColumnHeaderEx();
         mDatacenterColumnHeader = new ColumnHeaderEx();
         mLicensingStatusColumnHeader = new ColumnHeaderEx();
         mSpbmStatusColumnHeader = new ColumnHeaderEx();
         mNoteColumnHeader = new ColumnHeaderEx();
         mMainPanel = new Panel();
         mTopPanel.SuspendLayout();
         mButtonsPanel.SuspendLayout();
         mHostsInClusterPanel.SuspendLayout();
         mHostsInClusterTopPanel.SuspendLayout();
         mHostsAndClustersPanel.SuspendLayout();
         mHostsAndClustersTopPanel.SuspendLayout();
         mOperationsFlowLayoutPanel.SuspendLayout();
         mMainPanel.SuspendLayout();
         SuspendLayout();

         // mTopPanel
         resources.ApplyResources(mTopPanel, "mTopPanel");
         mTopPanel.Controls.Add(mTopDescriptionLabel);
         mTopPanel.Name = "mTopPanel";

         // mTopDescriptionLabel
         resources.ApplyResources(mTopDescriptionLabel, "mTopDescriptionLabel");
         mTopDescriptionLabel.Name = "mTopDescriptionLabel";

         // mButtonsPanel
         resources.ApplyResources(mButtonsPanel, "mButtonsPanel");
         mButtonsPanel.Controls.Add(mRefreshButton);
         mButtonsPanel.Controls.Add(mCloseButton);
         mButtonsPanel.Controls.Add(mHelpButton);
         mButtonsPanel.Name = "mButtonsPanel";

         // mRefreshButton
         resources.ApplyResources(mRefreshButton, "mRefreshButton");
         mRefreshButton.Name = "mRefreshButton";
         mRefreshButton.UseVisualStyleBackColor = true;
         mRefreshButton.Click += new EventHandler(mRefreshButton_Click);

         // mCloseButton
         resources.ApplyResources(mCloseButton, "mCloseButton");
         mCloseButton.DialogResult = DialogResult.Cancel;
         mCloseButton.Name = "mCloseButton";
         mCloseButton.UseVisualStyleBackColor = true;

         // mHelpButton
         resources.ApplyResources(mHelpButton, "mHelpButton");
         mHelpButton.Name = "mHelpButton";
         mHelpButton.UseVisualStyleBackColor = true;
         mHelpButton.Click += new EventHandler(mHelpButton_Click);

         // mHostsInClusterPanel
         mHostsInClusterPanel.Controls.Add(mHostsInClusterTopPanel);
         mHostsInClusterPanel.Controls.Add(mHostsInClusterList);
         resources.ApplyResources(mHostsInClusterPanel, "mHostsInClusterPanel");
         mHostsInClusterPanel.Name = "mHostsInClusterPanel";

         // mHostsInClusterTopPanel
         resources.ApplyResources(mHostsInClusterTopPanel, "mHostsInClusterTopPanel");
         mHostsInClusterTopPanel.Controls.Add(mHostsInClusterLabel);
         mHostsInClusterTopPanel.Name = "mHostsInClusterTopPanel";

         // mHostsInClusterLabel
         resources.ApplyResources(mHostsInClusterLabel, "mHostsInClusterLabel");
         mHostsInClusterLabel.AntiAliasedText = false;
         mHostsInClusterLabel.Name = "mHostsInClusterLabel";

         // mHostsInClusterList
         mHostsInClusterList.AllowColumnReorder = true;
         mHostsInClusterList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(mHostsInClusterList, "mHostsInClusterList");
         mHostsInClusterList.AntiAliasedText = false;
         mHostsInClusterList.ApplyMultiSelectionChanges = false;
         mHostsInClusterList.AutoResizeVertical = false;
         mHostsInClusterList.AutoSizeColumn = false;
         mHostsInClusterList.AutoSizeLastCol = false;
         mHostsInClusterList.CacheFilteredItems = false;
         mHostsInClusterList.CanSelectColumn = true;
         mHostsInClusterList.CanSelectSubItem = true;
         mHostsInClusterList.CanShowHeaderContextMenu = true;
         mHostsInClusterList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mHostsInClusterList.CenterDraw = true;
         mHostsInClusterList.ChangeSelectionOnRightClick = true;
         mHostsInClusterList.CollapseExpandColumn = null;
         mHostsInClusterList.Columns.AddRange(new ColumnHeader[] { mHostNameColumnHeader, mHostLicenseStatusColumnHeader });
         mHostsInClusterList.ColumnsEx.Add(mHostNameColumnHeader);
         mHostsInClusterList.ColumnsEx.Add(mHostLicenseStatusColumnHeader);
         mHostsInClusterList.ComboBoxAutoSuggest = false;
         mHostsInClusterList.DefaultFilterColumns = null;
         mHostsInClusterList.DefaultImageColumn = 0;
         mHostsInClusterList.DefaultImageColumnIndex = -1;
         mHostsInClusterList.DefaultInlineEditColumnIndex = -1;
         mHostsInClusterList.DefaultShowFiltering = false;
         mHostsInClusterList.DesignProp = true;
         mHostsInClusterList.DisplayMessage = "";
         mHostsInClusterList.DoubleBuffer = true;
         mHostsInClusterList.DrawGrid = false;
         mHostsInClusterList.EnableClipboardCopying = true;
         mHostsInClusterList.EnableContextMenu = false;
         mHostsInClusterList.EnableDelete = false;
         mHostsInClusterList.EnableDrag = true;
         mHostsInClusterList.EnableRename = true;
         mHostsInClusterList.EnableSetRedraw = true;
         mHostsInClusterList.EnableShowInView = false;
         mHostsInClusterList.EnableShowInViewColor = false;
         mHostsInClusterList.EnableSubitemSelection = false;
         mHostsInClusterList.EndDrag = false;
         mHostsInClusterList.EndTrack = true;
         mHostsInClusterList.EscapeEdit = false;
         mHostsInClusterList.FullRowSelect = true;
         mHostsInClusterList.HasEmbeddedControls = false;
         mHostsInClusterList.HasFilterControl = false;
         mHostsInClusterList.HeaderColumnsWidthProp = "";
         mHostsInClusterList.HeaderControlHeight = 17;
         mHostsInClusterList.HeaderControlIntegral = 1;
         mHostsInClusterList.HeaderDrawStyle = HeaderDrawStyle.Default;
         mHostsInClusterList.InitialExpandState = true;
         mHostsInClusterList.InsertItems = false;
         mHostsInClusterList.IntegralHeight = false;
         mHostsInClusterList.ItemHeight = 17;
         mHostsInClusterList.Loading = false;
         mHostsInClusterList.MatrixView = false;
         mHostsInClusterList.MaxLengthInlineEditing = 80;
         mHostsInClusterList.Name = "mHostsInClusterList";
         mHostsInClusterList.PropagateCheckboxStates = true;
         mHostsInClusterList.RemoveSelectionOnClick = true;
         mHostsInClusterList.RemovingItems = false;
         mHostsInClusterList.SavePropWhenDestroyed = false;
         mHostsInClusterList.SavePropWhenModified = true;
         mHostsInClusterList.ShowLines = false;
         mHostsInClusterList.SortedColumnProp = "";
         mHostsInClusterList.SubitemSelectionIndex = -1;
         mHostsInClusterList.TabStop = false;
         mHostsInClusterList.TopLevelContextMenu = true;
         mHostsInClusterList.UseCompatibleStateImageBehavior = false;
         mHostsInClusterList.UseDefaultLinkColor = true;
         mHostsInClusterList.UseHeaderFont = true;
         mHostsInClusterList.UseInitialExpandState = true;
         mHostsInClusterList.View = View.Details;

         // mHostNameColumnHeader, mHostLicenseStatusColumnHeader
         InitializeColumnHeader(resources, mHostNameColumnHeader, "mHostNameColumnHeader", 216);
         InitializeColumnHeader(resources, mHostLicenseStatusColumnHeader, "mHostLicenseStatusColumnHeader", 195);

         // mListsSplitter
         mListsSplitter.Cursor = Cursors.HSplit;
         resources.ApplyResources(mListsSplitter, "mListsSplitter");
         mListsSplitter.LinearGradient = false;
         mListsSplitter.MaximumSize = new Size(0, 3);
         mListsSplitter.Name = "mListsSplitter";
         mListsSplitter.TabStop = false;

         // mHostsAndClustersPanel
         mHostsAndClustersPanel.Controls.Add(mHostsAndClustersTopPanel);
         mHostsAndClustersPanel.Controls.Add(mHostsAndClustersList);
         resources.ApplyResources(mHostsAndClustersPanel, "mHostsAndClustersPanel");
         mHostsAndClustersPanel.Name = "mHostsAndClustersPanel";

         // mHostsAndClustersTopPanel
         resources.ApplyResources(mHostsAndClustersTopPanel, "mHostsAndClustersTopPanel");
         mHostsAndClustersTopPanel.Controls.Add(mOperationsFlowLayoutPanel);
         mHostsAndClustersTopPanel.Controls.Add(mHostsAndClustersLabel);
         mHostsAndClustersTopPanel.Name = "mHostsAndClustersTopPanel";

         // mOperationsFlowLayoutPanel
         resources.ApplyResources(mOperationsFlowLayoutPanel, "mOperationsFlowLayoutPanel");
         mOperationsFlowLayoutPanel.Controls.Add(mDisableLinkLabel);
         mOperationsFlowLayoutPanel.Controls.Add(mEnableLinkLabel);
         mOperationsFlowLayoutPanel.Name = "mOperationsFlowLayoutPanel";

         // mDisableLinkLabel
         resources.ApplyResources(mDisableLinkLabel, "mDisableLinkLabel");
         mDisableLinkLabel.Name = "mDisableLinkLabel";
         mDisableLinkLabel.TabStop = true;
         mDisableLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(mEnableDisableLinkLabels_LinkClicked);

         // mEnableLinkLabel
         resources.ApplyResources(mEnableLinkLabel, "mEnableLinkLabel");
         mEnableLinkLabel.Name = "mEnableLinkLabel";
         mEnableLinkLabel.TabStop = true;
         mEnableLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(mEnableDisableLinkLabels_LinkClicked);

         // mHostsAndClustersLabel
         mHostsAndClustersLabel.AntiAliasedText = false;
         resources.ApplyResources(mHostsAndClustersLabel, "mHostsAndClustersLabel");
         mHostsAndClustersLabel.Name = "mHostsAndClustersLabel";

         // mHostsAndClustersList
         mHostsAndClustersList.AllowColumnReorder = true;
         mHostsAndClustersList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(mHostsAndClustersList, "mHostsAndClustersList");
         mHostsAndClustersList.AntiAliasedText = false;
         mHostsAndClustersList.ApplyMultiSelectionChanges = false;
         mHostsAndClustersList.AutoResizeVertical = false;
         mHostsAndClustersList.AutoSizeColumn = false;
         mHostsAndClustersList.AutoSizeLastCol = false;
         mHostsAndClustersList.CacheFilteredItems = false;
         mHostsAndClustersList.CanSelectColumn = true;
         mHostsAndClustersList.CanSelectSubItem = true;
         mHostsAndClustersList.CanShowHeaderContextMenu = true;
         mHostsAndClustersList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mHostsAndClustersList.CenterDraw = true;
         mHostsAndClustersList.ChangeSelectionOnRightClick = true;
         mHostsAndClustersList.CollapseExpandColumn = null;
         mHostsAndClustersList.Columns.AddRange(new ColumnHeader[]
                                                   {
                                                      mNameColumnHeader, mDatacenterColumnHeader,
                                                      mLicensingStatusColumnHeader, mSpbmStatusColumnHeader,
                                                      mNoteColumnHeader
                                                   });
         mHostsAndClustersList.ColumnsEx.Add(mNameColumnHeader);
         mHostsAndClustersList.ColumnsEx.Add(mDatacenterColumnHeader);
         mHostsAndClustersList.ColumnsEx.Add(mLicensingStatusColumnHeader);
         mHostsAndClustersList.ColumnsEx.Add(mSpbmStatusColumnHeader);
         mHostsAndClustersList.ColumnsEx.Add(mNoteColumnHeader);
         mHostsAndClustersList.ComboBoxAutoSuggest = false;
         mHostsAndClustersList.DefaultFilterColumns = null;
         mHostsAndClustersList.DefaultImageColumn = 0;
         mHostsAndClustersList.DefaultImageColumnIndex = -1;
         mHostsAndClustersList.DefaultInlineEditColumnIndex = -1;
         mHostsAndClustersList.DefaultShowFiltering = false;
         mHostsAndClustersList.DesignProp = true;
         mHostsAndClustersList.DisplayMessage = "";
         mHostsAndClustersList.DoubleBuffer = true;
         mHostsAndClustersList.DrawGrid = false;
         mHostsAndClustersList.EnableClipboardCopying = true;
         mHostsAndClustersList.EnableContextMenu = false;
         mHostsAndClustersList.EnableDelete = false;
         mHostsAndClustersList.EnableDrag = true;
         mHostsAndClustersList.EnableRename = true;
         mHostsAndClustersList.EnableSetRedraw = true;
         mHostsAndClustersList.EnableShowInView = false;
         mHostsAndClustersList.EnableShowInViewColor = false;
         mHostsAndClustersList.EnableSubitemSelection = false;
         mHostsAndClustersList.EndDrag = false;
         mHostsAndClustersList.EndTrack = true;
         mHostsAndClustersList.EscapeEdit = false;
         mHostsAndClustersList.FullRowSelect = true;
         mHostsAndClustersList.HasEmbeddedControls = false;
         mHostsAndClustersList.HasFilterControl = false;
         mHostsAndClustersList.HeaderColumnsWidthProp = "";
         mHostsAndClustersList.HeaderControlHeight = 17;
         mHostsAndClustersList.HeaderControlIntegral = 1;
         mHostsAndClustersList.HeaderDrawStyle = HeaderDrawStyle.Default;
         mHostsAndClustersList.InitialExpandState = true;
         mHostsAndClustersList.InsertItems = false;
         mHostsAndClustersList.IntegralHeight = false;
         mHostsAndClustersList.ItemHeight = 17;
         mHostsAndClustersList.Loading = false;
         mHostsAndClustersList.MatrixView = false;
         mHostsAndClustersList.MaxLengthInlineEditing = 80;
         mHostsAndClustersList.MultiSelect = false;
         mHostsAndClustersList.Name = "mHostsAndClustersList";
         mHostsAndClustersList.PropagateCheckboxStates = true;
         mHostsAndClustersList.RemoveSelectionOnClick = true;
         mHostsAndClustersList.RemovingItems = false;
         mHostsAndClustersList.SavePropWhenDestroyed = false;
         mHostsAndClustersList.SavePropWhenModified = true;
         mHostsAndClustersList.ShowLines = false;
         mHostsAndClustersList.SingleSelect = true;
         mHostsAndClustersList.SortedColumnProp = "";
         mHostsAndClustersList.SubitemSelectionIndex = -1;
         mHostsAndClustersList.TopLevelContextMenu = true;
         mHostsAndClustersList.UseCompatibleStateImageBehavior = false;
         mHostsAndClustersList.UseDefaultLinkColor = true;
         mHostsAndClustersList.UseHeaderFont = true;
         mHostsAndClustersList.UseInitialExpandState = true;
         mHostsAndClustersList.View = View.Details;
         mHostsAndClustersList.SelectedIndexChanged += new EventHandler(mHostsAndClustersList_SelectedIndexChanged);
         mHostsAndClustersList.LoadingChanged += new ListViewLoadingChanged(mHostsAndClustersList_LoadingChanged);

         // hosts and clusters list columns
         InitializeColumnHeader(resources, mNameColumnHeader, "mNameColumnHeader", 150);
         InitializeColumnHeader(resources, mDatacenterColumnHeader, "mDatacenterColumnHeader", 132);
         InitializeColumnHeader(resources, mLicensingStatusColumnHeader, "mLicensingStatusColumnHeader", 199);
         InitializeColumnHeader(resources, mSpbmStatusColumnHeader, "mSpbmStatusColumnHeader", 133);
         InitializeColumnHeader(resources, mNoteColumnHeader, "mNoteColumnHeader", 109);

         // mMainPanel
         mMainPanel.Controls.Add(mHostsAndClustersPanel);
         mMainPanel.Controls.Add(mListsSplitter);
         mMainPanel.Controls.Add(mHostsInClusterPanel);
         resources.ApplyResources(mMainPanel, "mMainPanel");
         mMainPanel.Name = "mMainPanel";

         // EnableSpbmForm
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = mCloseButton;
         Controls.Add(mMainPanel);
         Controls.Add(mButtonsPanel);
         Controls.Add(mTopPanel);
         MinimizeBox = false;
         Name = "EnableSpbmForm";
         mTopPanel.ResumeLayout(false);
         mButtonsPanel.ResumeLayout(false);
         mHostsInClusterPanel.ResumeLayout(false);
         mHostsInClusterPanel.PerformLayout();
         mHostsInClusterTopPanel.ResumeLayout(false);
         mHostsAndClustersPanel.ResumeLayout(false);
         mHostsAndClustersPanel.PerformLayout();
         mHostsAndClustersTopPanel.ResumeLayout(false);
         mHostsAndClustersTopPanel.PerformLayout();
         mOperationsFlowLayoutPanel.ResumeLayout(false);
         mOperationsFlowLayoutPanel.PerformLayout();
         mMainPanel.ResumeLayout(false);
         ResumeLayout(false);
         PerformLayout();
      }

      /// <summary>
      /// Apply the settings shared by all list column headers of this form.
      /// </summary>
      private static void InitializeColumnHeader(ComponentResourceManager resources, ColumnHeaderEx columnHeader,
                                                 string name, int width)
      {
         // Common header defaults; the width comes from the caller.
         columnHeader.AllowDuplicateText = true;
         columnHeader.AntiAliasedText = false;
         columnHeader.CanCollapseExpand = false;
         columnHeader.CanDisposeFont = true;
         columnHeader.CanDrag = true;
         columnHeader.CanEdit = false;
         columnHeader.CanEditMultiSelect = false;
         columnHeader.CanResize = true;
         columnHeader.CanShowHide = true;
         columnHeader.CanSort = true;
         columnHeader.CheckBoxImage = null;
         columnHeader.CheckBoxImageCount = 5;
         columnHeader.CheckBoxState = CheckBoxState.Unchecked;
         columnHeader.CheckBoxTransparentColor = Color.Empty;
         columnHeader.CollapseExpandImage = null;
         columnHeader.CollapseExpandImageCount = 2;
         columnHeader.CollapseExpandTransparentColor = Color.Empty;
         columnHeader.ColumnDrawStyle = HeaderDrawStyle.Default;
         columnHeader.ColumnImage = null;
         columnHeader.ColumnImageCount = 1;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
         columnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         columnHeader.Custom = false;
         columnHeader.Disabled = false;
         columnHeader.HasCheckBox = false;
         columnHeader.HasMultiLineText = false;
         columnHeader.HasRadioButton = false;
         columnHeader.HdrColumnImageCount = 1;
         columnHeader.HdrImageIndex = 0;
         columnHeader.HeaderImage = null;
         columnHeader.Hidden = false;
         columnHeader.ImageOffset = 4;
         columnHeader.IntegralHeight = false;
         columnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         columnHeader.LinkColor = Color.Blue;
         columnHeader.LinkLabel = false;
         columnHeader.RadioButtonImage = null;
         columnHeader.RadioButtonImageCount = 6;
         columnHeader.RadioButtonTransparentColor = Color.Empty;
         columnHeader.Selected = false;
         columnHeader.SortOrder = SortOrder.None;
         columnHeader.TagEx = null;
         // Resource values are applied here, so properties assigned after this line replace
         // whatever the resources set for the same property.
         resources.ApplyResources(columnHeader, name);
         columnHeader.TextBoxType = TextBoxType.Normal;
         columnHeader.TextEx = "";
         columnHeader.TextWrap = false;
         columnHeader.ToolTip = null;
         columnHeader.TransparentColor = Color.Empty;
         columnHeader.ValidateValue = false;
         // The width is set last and so wins over any resource width.
         columnHeader.WidthEx = width;
      }

      #endregion Designer code

   }
}
