/*
 * Lets the user pick which datastores go into a new storage pod, then reports that choice on the
 * wizard's summary page. On each activation it compares the wizard's target clusters and hosts
 * with the last ones seen and, if they changed, starts a property collector retrieval. The results
 * flow through OnRetrieveContents and RetrieveDatastoreCapabilityInfos into the list view, and the
 * combobox filter is then applied. Checkbox changes re-evaluate the Next button, the selection
 * count and the mixed-type error. ValidateData stores the selection in the editor and computes the
 * fully and partially connected host lists that the summary tables read later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.NewStoragePodWizard
{
   public partial class NWzDatastoresPage : TocWzPage
   {
      #region [Member Variables/Properties]

      /// <summary>
      /// Image indices for the IO load balance column on the summary page, chosen by
      /// GetHostIoCampatibleImageIndex.
      /// </summary>
      private const int COLUMN_INDEX_IO_COMPATIBLE = 0;
      private const int COLUMN_INDEX_IO_NON_COMPATIBLE = 1;

      /// <summary>
      /// Owning wizard: supplies TargetClustersAndHosts and receives the IoCompatible flag computed
      /// while the summary is built.
      /// </summary>
      private NewPodWizard mParent;
      /// <summary>
      /// Receives the selected datastores in ValidateData; its previous value decides whether
      /// connection lists are recomputed.
      /// </summary>
      private IStoragePodConfig mEditor = null;

      /// <summary>
      /// Entities used for the last retrieval, compared on activation so an unchanged target set
      /// does not reload the list.
      /// </summary>
      private Vmomi.ManagedEntityArray mSelectedEntities = null;
      /// <summary>
      /// Set by ValidateData and read by the summary table; null until validation has run with a
      /// changed selection.
      /// </summary>
      private ArrayList mEntitesFullyConnectedToPod = null;
      private ArrayList mEntitiesPartiallyConnectedToPod = null;

      /// <summary>
      /// Host to the datastores mounted on it, rebuilt from scratch on every retrieval and passed
      /// to the connection status computation in ValidateData.
      /// </summary>
      private Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>> mHostsInfoDictionary = null;
      /// <summary>
      /// Maps from string label to the corresponding connection status in the combobox.
      /// The key is the text displayed in the combobox. The value is the internal
      /// connection status.
      /// </summary>
      private Dictionary<string, string> mDatastoresComboboxDictionary;

      #endregion [/Member Variables/Properties]

      #region [Constructor]

      /// <summary>
      /// Builds only the designer controls; the titles, parent and combobox are set up by the other
      /// constructor.
      /// </summary>
      public NWzDatastoresPage()
      {
         InitializeComponent();
      }

      /// <summary>Initialize the <code>NWzDatastoresPage</code> with the specified
      /// parent, <code>TocWizard</code>.</summary>
      public NWzDatastoresPage(TocWizard parent, IStoragePodConfig editor)
         : base(parent)
      {
         // The parent must be a NewPodWizard, otherwise the cast throws InvalidCastException.
         InitializeComponent();
         mParent = (NewPodWizard)parent;

         mEditor = editor;
         mGroupDepth = 0;

         mTitle = Resource.GetString("NewPodWizard.Datastores.Title");
         mSubtitle = Resource.GetString("NewPodWizard.Datastores.SubTitle");
         mTocEntry = Resource.GetString("NewPodWizard.Datastores.TOCentry");

         // The mixed-type error stays hidden until a selection holds datastores of different
         // types.
         mErrorMixedPodPanel.Visible = false;
         mErrorMixedPodPictureBox.Image = Resource.GetImage("icons/error");

         // The combobox is filled once here; FilterConnectionStatusColumn later maps its selected
         // label back through the same dictionary.
         PopulateDatastoresComboBox();
         mPageContextID = "IDH_POD_DATA";
      }

      /// <summary>
      /// Keys are the localized labels shown in the combobox and values are the connection status
      /// strings used for filtering; the empty value means no filter. Dictionary.Add throws on a
      /// repeated key, so the three labels must be distinct.
      /// </summary>
      private void PopulateDatastoresComboBoxDictionary()
      {
         mDatastoresComboboxDictionary = new Dictionary<string, string>(3);
         mDatastoresComboboxDictionary.Add(Resource.GetString("Pod.Datastore.ComboBox.FullyConnected"),
                                               Util.DATASTORE_FULLY_CONNECTED);

         mDatastoresComboboxDictionary.Add(Resource.GetString("Pod.Datastore.ComboBox.PartiallyConnected"),
                                               Util.DATASTORE_PARTIALLY_CONNECTED);

         mDatastoresComboboxDictionary.Add(Resource.GetString("Pod.Datastore.ComboBox.None"),
                                               string.Empty);
      }

      /// <summary>
      /// Items are added in the dictionary's key enumeration order, so index 0 is whichever label
      /// that enumeration yields first.
      /// </summary>
      private void PopulateDatastoresComboBox()
      {
         PopulateDatastoresComboBoxDictionary();

         foreach (string label in mDatastoresComboboxDictionary.Keys)
         {
            mShowDatastoresComboBox.Items.Add(label);
         }
      }

      #endregion [/Constructor]

      #region [BackgroundDatastoreProcessing/RetrieveProperties]

      /// <summary>
      /// Decides whether datastores must be reloaded. Example: last {A,B}, now {B,A} gives equal
      /// counts and every entity is found, so nothing reloads; last {A,B}, now {A,B,C} differ in
      /// count and reload; no previous set and two entities now also reload. A null or empty
      /// current set with counts that differ keeps the old list.
      /// </summary>
      private void CreateFilterSpec()
      {
         bool recreate = false;

         Vmomi.ManagedEntityArray curSelectedEntities = mParent.TargetClustersAndHosts;
         if (mSelectedEntities != null && mSelectedEntities.Count == curSelectedEntities.Count)
         {
            foreach (Vmomi.ManagedEntity obj in curSelectedEntities)
            {
               if (!mSelectedEntities.Contains(obj))
               {
                  recreate = true;
                  break;
               }
            }
         }
         else if (curSelectedEntities != null && curSelectedEntities.Count > 0)
         {
            recreate = true;
         }

         if (!recreate)
         {
            // No new retrieval is coming, so the list view is told loading is over and the
            // existing rows stay.
            mDatastoresListViewEx.Loading = false;
            return;
         }

         // Recorded before the asynchronous call so OnRetrieveContents and the summary use the
         // same entity set.
         mSelectedEntities = curSelectedEntities;

         // Remove all of the current datastores in the listview,
         // in preparation of the new retrieval.
         mDatastoresListViewEx.RemoveItems(true);

         Vmomi.Core.PropertyCollector.FilterSpecArray specArray;
         specArray = new Vmomi.Core.PropertyCollector.FilterSpecArray(1);

         // One filter spec per non-null entity, all sent in a single RetrieveContents call whose
         // result arrives in OnRetrieveContents.
         foreach (Vmomi.ManagedEntity destination in mSelectedEntities)
         {
            if (destination == null)
               continue;

            Vmomi.Core.PropertyCollector.FilterSpec spec = CreateFilterSpec(destination);
            specArray.Append(spec);
         }
         mSelectedEntities[0].Service.UpdatesManager.PropertyCollector.RetrieveContents(specArray, OnRetrieveContents);
      }

      /// <summary>
      /// Asks for each datastore's summary and host mounts, reached by traversing from obj along
      /// its datastore property. The type tests use exact equality, so only HostSystem,
      /// ComputeResource and ClusterComputeResource get a traversal path; any other type leaves
      /// Path unset.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec CreateFilterSpec(ManagedObject obj)
      {
         Vmomi.Core.PropertyCollector.FilterSpec spec;
         spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         spec.PropSet = PropertyCollectorOps.ToPropSpecs(
            VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_,
            VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host);

         Vmomi.Core.PropertyCollector.ObjectSpec oSpec;
         oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         oSpec.Obj = obj;

         Vmomi.Core.PropertyCollector.TraversalSpec tSpec;
         tSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();

         Type type = obj.GetType();
         tSpec.Type = type;
         if (type == typeof(Vmomi.HostSystem))
         {
            tSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore;
         }
         if (type == typeof(Vmomi.ComputeResource))
         {
            tSpec.Path = VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.Datastore;
         }
         if (type == typeof(Vmomi.ClusterComputeResource))
         {
            tSpec.Path = VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Datastore;
         }

         oSpec.SelectSet.Append(tSpec);
         spec.ObjectSet.Append(oSpec);

         return spec;
      }

      /// <summary>
      /// Callback for the retrieval. The page may be disposed before it arrives, so it returns
      /// early; on error the exception is shown and the list is not refilled.
      /// </summary>
      private void OnRetrieveContents(MethodInvocation method)
      {
         if (IsDisposed)
            return;

         if (method.Error != null)
         {
            Dialogs.ShowException(method.Error);
            return;
         }
         Vmomi.Core.PropertyCollector.ObjectContentArray objContents;
         objContents = method.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
         if (objContents == null)
            return;

         List<DatastoresListViewEx.DatastoreListViewData> list;
         list = new List<DatastoresListViewEx.DatastoreListViewData>();

         // Rebuilt on each retrieval so hosts from an earlier target set do not linger.
         mHostsInfoDictionary = new Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>>();
         // The target hosts are what each datastore's mounts are compared against to get its
         // connection status.
         ArrayObject targetHosts = GetHostsForEntities(mSelectedEntities);

         foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in objContents)
         {
            Vmomi.Datastore datastore = objContent.Obj as Vmomi.Datastore;
            if (datastore == null)
               continue;

            Vmomi.StoragePod parentPod;
            // A datastore already inside a storage pod is dropped before its mounts are recorded.
            parentPod = datastore.Service.Inventory.GetParent(datastore) as Vmomi.StoragePod;

            // If datastore has pod as parent, then it is not eligible for pod.
            if (parentPod != null)
            {
               continue;
            }

            Vmomi.Datastore.Summary datastoreSummary = null;
            string datastoreConnectionStatus = string.Empty;

            // Gets datastore summary property and connection status

            foreach (Vmomi.DynamicProperty prop in objContent.PropSet)
            {
               if (prop.Val == null)
                  continue;

               if (prop.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_)
               {
                  datastoreSummary = (Vmomi.Datastore.Summary)prop.Val;
               }

               if (prop.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host)
               {
                  // Mount hosts are recorded in mHostsInfoDictionary even if the datastore is
                  // later left out of the list for lacking a summary or status. Example: a
                  // datastore mounted on H1 and H2 is appended to both hosts' lists.
                  ArrayObject datastoreHosts = Util.ConvertToHostSystemArray((Vmomi.Datastore.HostMountArray)prop.Val);

                  if (datastoreHosts != null)
                  {
                     datastoreConnectionStatus = Util.GetDatastoreConnectionStatus(datastoreHosts, targetHosts);

                     foreach (Vmomi.HostSystem host in datastoreHosts)
                     {
                        //
                        // Add the HostSystem and Datastore to the Dictionary
                        //
                        if (mHostsInfoDictionary.ContainsKey(host))
                        {
                           List<Vmomi.Datastore> datastoresList;
                           datastoresList = mHostsInfoDictionary[host] as List<Vmomi.Datastore>;
                           datastoresList.Add(datastore);
                        }
                        else
                        {
                           List<Vmomi.Datastore> datastores;
                           datastores = new List<Vmomi.Datastore>(1);
                           datastores.Add(datastore);

                           mHostsInfoDictionary.Add(host, datastores);
                        }
                     }
                  }
               }
            }

            // A datastore is listed only with a summary and a non-empty connection status; its
            // capability labels start as the not-available text and may be replaced later.
            if (datastoreSummary != null && datastoreConnectionStatus != string.Empty)
            {
               DatastoresListViewEx.DatastoreListViewData data = new DatastoresListViewEx.DatastoreListViewData();
               data.Datastore = datastore;
               data.DatastoreName = datastoreSummary.Name;
               data.Capacity = datastoreSummary.Capacity;
               data.FreeSpace = datastoreSummary.FreeSpace;
               data.Accessible = datastoreSummary.Accessible;
               data.ConnectionStatus = datastoreConnectionStatus;
               data.SystemCapabilityLabel = Resource.GetString("vpxClient.NA");
               data.CustomCapabilityLabel = Resource.GetString("vpxClient.NA");
               data.Type = datastoreSummary.Type;
               list.Add(data);
            }
         }

         RetrieveDatastoreCapabilityInfos(list);
      }

      #endregion [/BackgroundDatastoreProcessing/RetrieveProperties]

      #region [RetrieveDatastoreCapabilityInfos]

      /// <summary>
      /// Only accessible datastores are queried for capability info, so inaccessible ones keep the
      /// not-available labels. The list view is filled in the callback even when the result is null
      /// or empty.
      /// </summary>
      private void RetrieveDatastoreCapabilityInfos(List<DatastoresListViewEx.DatastoreListViewData> list)
      {
         List<Vmomi.Datastore> accessibleDatastores = new List<Vmomi.Datastore>();
         foreach (var item in list)
         {
            if (item.Accessible)
               accessibleDatastores.Add(item.Datastore);
         }

         StoragePBM.StoragePbmUtil.RetrieveDatastoreCapabilityInfo(
            VpxClient.Common.Globals.TheApp.VimContext.Service, accessibleDatastores,
            delegate(QuabeVia.Utils.Map<Vmomi.Datastore, StoragePBM.StoragePbmUtil.CapabilityInfoPair> result)
            {
               if (result != null && result.Count > 0)
               {
                  foreach (var item in list)
                  {
                     Vmomi.Datastore datastore = item.Datastore;
                     if (result.ContainsKey(datastore))
                     {
                        if (result[datastore] != null)
                        {
                           var capabilityPair = result[datastore];
                           if (capabilityPair.SystemLabelInfo != null)
                              item.SystemCapabilityLabel = capabilityPair.SystemLabelInfo.Label;

                           if (capabilityPair.CustomLabelInfo != null)
                              item.CustomCapabilityLabel = capabilityPair.CustomLabelInfo.Label;
                        }
                     }
                  }
               }
               mDatastoresListViewEx.PopulateListViewEx(list);

               // Set combobox the first time through to the All datastores.
               mShowDatastoresComboBox.SelectedIndex = 0;
               // SelectedIndexChanged fires only when the index actually changes, so when it was
               // already 0 from an earlier load the filter would not be reapplied without this
               // call.
               FilterConnectionStatusColumn();
            });
      }
      #endregion [/RetrieveDatastoreCapabilityInfos]

      /// <summary>
      /// Flattens entities into hosts: a cluster gives its child hosts, a standalone compute
      /// resource its single host, and a host itself; other types are ignored. The cluster test
      /// comes first because a ClusterComputeResource also passes an is-ComputeResource test.
      /// Returns null when no host was found.
      /// </summary>
      public static ArrayObject GetHostsForEntities(Vmomi.ManagedEntityArray entities)
      {
         ArrayList arrayList = new ArrayList();

         foreach (Vmomi.ManagedEntity entity in entities)
         {
            if (entity is Vmomi.ClusterComputeResource)
            {
               List<Vmomi.HostSystem> children;
               children = VmomiSupport.Inventory.Utils.ChildrenOfType<Vmomi.HostSystem>(entity);
               arrayList.AddRange(children);
            }
            else if (entity is Vmomi.ComputeResource)
            {
               Vmomi.HostSystem host = entity.Service.Inventory.HostFor[entity as Vmomi.ComputeResource];
               arrayList.Add(host);
            }
            else if (entity is Vmomi.HostSystem)
            {
               arrayList.Add(entity);
            }
         }

         if (arrayList.Count > 0)
            return ArrayObject.CreateInstance(arrayList);

         return null;
      }

      /// <summary>
      /// Next is enabled only when at least one datastore is checked and all checked datastores
      /// share one type.
      /// </summary>
      private void SyncNextButtonState()
      {
         mWizard.NextEnabled = false;
         if (mDatastoresListViewEx.IsDatastoreSelected() && !IsMixedStoragePod())
         {
            mWizard.NextEnabled = true;
         }
      }

      #region [EventHandlers]

      /// <summary>
      /// The retrieval started by CreateFilterSpec is asynchronous, so the button, count and error
      /// panel here reflect the rows already in the list.
      /// </summary>
      public override void OnActivate()
      {
         base.OnActivate();
         
         CreateFilterSpec();
         SyncNextButtonState();
         UpdateNumDatastores();
         mErrorMixedPodPanel.Visible = IsMixedStoragePod();
      }

      /// <summary>
      /// Fails with nothing selected. The fully and partially connected lists are recomputed only
      /// when the selection differs from what the editor holds, then the editor is updated so the
      /// next call can compare again.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         Vmomi.ManagedEntityArray datastores = mDatastoresListViewEx.GetSelectedDatastores();

         // Sanity check.
         if (datastores == null || datastores.Count == 0)
         {
            return PageValidationResult.Failure;
         }

         // See if the datastore editor value changed.
         if (mEditor.Datastores == null ||
             !mEditor.Datastores.Equals(datastores))
         {
            // If the datastores changed, then compute the new connection status
            Util.GetHostsAndClustersConnectionStatus(datastores, mHostsInfoDictionary,
                                         out mEntitesFullyConnectedToPod,
                                         out mEntitiesPartiallyConnectedToPod);
         }

         // Finally assign the editor datastores
         mEditor.Datastores = datastores;
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Datastores table first, then a blank separator row, then the hosts and clusters table.
      /// </summary>
      public override void AddSummaryItems(ListView listView)
      {
         PopulateDatastoresSummaryTable(listView);

         // Add an empty line before the next item or we break the grouping.
         NewPodWizard.AddSimpleSummaryItem(listView, string.Empty, string.Empty);
         PopulateHostsAndClustersSummaryTable(listView);
      }
      #endregion [/EventHandlers]

      /// <summary>
      /// EsxVersion 5 or higher
      /// </summary>
      private bool IsManagedEntityLoadBalanceCampatible(Vmomi.ManagedEntity entity)
      {
         // Collects the entity's hosts the same way as GetHostsForEntities and returns true only
         // if every one passes the version check. A cluster with no hosts, or an entity of another
         // type, yields true; a null host yields false.
         List<Vmomi.HostSystem> hosts = new List<Vmomi.HostSystem>();

         if (entity is Vmomi.ClusterComputeResource)
         {
            hosts = VmomiSupport.Inventory.Utils.ChildrenOfType<Vmomi.HostSystem>(entity);
         }
         else if (entity is Vmomi.ComputeResource)
         {
            Vmomi.HostSystem host = entity.Service.Inventory.HostFor[entity as Vmomi.ComputeResource];
            hosts.Add(host);
         }
         else if (entity is Vmomi.HostSystem)
         {
            hosts.Add(entity as Vmomi.HostSystem);
         }
         bool ioLoadBalanceSupported = true;

         foreach (Vmomi.HostSystem host in hosts)
         {
            if (!IsEsxVersion50OrHigher(host))
            {
               ioLoadBalanceSupported = false;
               break;
            }
         }
         return ioLoadBalanceSupported;
      }

      /// <summary>
      /// False for a null host, a missing inventory node, or missing or empty version info;
      /// otherwise the answer comes from Helper.IsEsxVersion50 applied to the version string.
      /// </summary>
      private static bool IsEsxVersion50OrHigher(Vmomi.HostSystem host)
      {
         if (host == null)
         {
            return false;
         }

         VmomiSupport.HostSystemNode node = host.Service.Inventory.GetNode(host) as VmomiSupport.HostSystemNode;
         if (node == null ||
             node.AboutInfo == null ||
             string.IsNullOrEmpty(node.AboutInfo.Version))
         {
            return false;
         }

         return VpxClient.Common.Util.Helper.IsEsxVersion50(node.AboutInfo.Version);
      }

      #region [Summary Page]

      /// <summary>
      /// Writes a bold header row and a column caption row, then one row per selected datastore
      /// with capacity and free space formatted by Format.Storage and the datastore type.
      /// </summary>
      private void PopulateDatastoresSummaryTable(ListView listView)
      {
         ListViewEx listViewEx = (ListViewEx)listView;

         // Add an empty line before the next item or we break the grouping.
         NewPodWizard.AddSimpleSummaryItem(listView, string.Empty, string.Empty);

         NewPodWizard.AddSummaryItem(listViewEx, Resource.GetString("NewPodWizard.Datastores.Summary"),
                           -1, NewPodWizard.FontBold);

         ListViewItem lvi;
         lvi = NewPodWizard.AddSummaryItem(listViewEx, Resource.GetString("NewPodWizard.Summary.Name"),
                                     -1, NewPodWizard.FontBold);

         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.Capacity"), -1);
         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.FreeSpace"), -1);
         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.Type"), -1);

         foreach (ListViewItem lvItem in mDatastoresListViewEx.Items)
         {
            if (mDatastoresListViewEx.IsItemSelected(lvItem))
            {
               DatastoresListViewEx.DatastoreListViewData data;
               data = mDatastoresListViewEx.GetItemTag(lvItem) as DatastoresListViewEx.DatastoreListViewData;
               if (data != null)
               {
                  ListViewItem item;
                  item = NewPodWizard.AddSummaryItem(listViewEx, data.DatastoreName, 2);

                  string text;
                  text = Format.Storage((float)data.Capacity, 1);
                  NewPodWizard.AddSummarySubItem(listViewEx, item, text);

                  text = Format.Storage((float)data.FreeSpace, 1);
                  NewPodWizard.AddSummarySubItem(listViewEx, item, text);

                  NewPodWizard.AddSummarySubItem(listViewEx, item, data.Type);
               }
            }
         }
      }

      /// <summary>
      /// IoCompatible is reset to true here and only AddHostsAndClustersTableItems can set it to
      /// false, so rebuilding the summary recomputes it. Fully connected entities are listed before
      /// partially connected ones.
      /// </summary>
      private void PopulateHostsAndClustersSummaryTable(ListView listView)
      {
         ListViewEx listViewEx = (ListViewEx)listView;

         NewPodWizard.AddSummaryItem(listViewEx, Resource.GetString("NewPodWizard.ClustersAndHosts"),
                                     -1, NewPodWizard.FontBold);

         ListViewItem lvi;
         lvi = NewPodWizard.AddSummaryItem(listViewEx, Resource.GetString("NewPodWizard.Summary.Name"),
                                           -1, NewPodWizard.FontBold);
         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.HostConnectionStatus"));
         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.Selected"));
         NewPodWizard.AddSummarySubItem(listViewEx, lvi,
                                        Resource.GetString("NewPodWizard.Summary.IoLoadBalanceCapable"));
         mParent.IoCompatible = true;
         AddHostsAndClustersTableItems(listViewEx, mEntitesFullyConnectedToPod, Util.HOST_FULLY_CONNECTED);
         AddHostsAndClustersTableItems(listViewEx, mEntitiesPartiallyConnectedToPod, Util.HOST_PARTIALLY_CONNECTED);

         // Add an empty line before the next item or we break the grouping.
         NewPodWizard.AddSimpleSummaryItem(listView, string.Empty, string.Empty);
         // Add an empty line before the next item or we break the grouping.
         NewPodWizard.AddSimpleSummaryItem(listView, string.Empty, string.Empty);
      }

      /// <summary>
      /// Fully connected entities are always listed, while partially connected ones appear only if
      /// the user chose them. Example: with a selection of {cluster C}, a partially connected host
      /// H that was not chosen is skipped. Clusters are indented one level; any row that fails the
      /// IO load balance check clears the wizard's IoCompatible flag.
      /// </summary>
      private void AddHostsAndClustersTableItems(ListViewEx listViewEx,
                                                 ArrayList computeResources,
                                                 string connectionStatus)
      {
         if (computeResources == null || computeResources.Count == 0)
            return;

         foreach (ManagedObject obj in computeResources)
         {
            //
            // If status is partial, only display selected hosts/clusters
            //
            if (mSelectedEntities.Contains(obj) || (connectionStatus != Util.HOST_PARTIALLY_CONNECTED))
            {
               int level = 0;
               if (obj is Vmomi.ClusterComputeResource)
               {
                  level = 1;
               }
               string resourceName = obj.Service.Inventory.GetName(obj);
               ListViewItem lvi = NewPodWizard.AddSummaryItem(listViewEx, resourceName, level);
               NewPodWizard.AddSummarySubItem(listViewEx, lvi, connectionStatus, GetHostConnectivityImageIndex(connectionStatus));

               string selectedText;
               selectedText = mSelectedEntities.Contains(obj) ?
                          Resource.GetString("vpxClient.ListViewData.Yes") :
                          Resource.GetString("vpxClient.ListViewData.No");
               NewPodWizard.AddSummarySubItem(listViewEx, lvi, selectedText);

               bool ioCampatible;
               ioCampatible = IsManagedEntityLoadBalanceCampatible((Vmomi.ManagedEntity)obj);
               string ioCampatibleStr;
               ioCampatibleStr = ioCampatible ?
                          Resource.GetString("vpxClient.ListViewData.Yes") :
                          Resource.GetString("vpxClient.ListViewData.No");

               if (!ioCampatible)
               {
                  mParent.IoCompatible = ioCampatible;
               }

               NewPodWizard.AddSummarySubItem(listViewEx, lvi, ioCampatibleStr, GetHostIoCampatibleImageIndex(ioCampatible));
            }
         }
      }

      /// <summary>
      /// Maps a connection status to its image index: 1 for partial, 0 for full and -1 for anything
      /// else, meaning no image.
      /// </summary>
      private int GetHostConnectivityImageIndex(string text)
      {
         if (text == Util.HOST_PARTIALLY_CONNECTED)
         {
            return 1;
         }
         if (text == Util.HOST_FULLY_CONNECTED)
         {
            return 0;
         }
         return -1;
      }

      private int GetHostIoCampatibleImageIndex(bool ioCampatible)
      {
         if (ioCampatible)
         {
            return COLUMN_INDEX_IO_COMPATIBLE;
         }
         return COLUMN_INDEX_IO_NON_COMPATIBLE;
      }

      #endregion [/Summary Page]

      /// <summary>
      /// One checked datastore gets the singular text; any other count, zero included, is formatted
      /// into the plural text.
      /// </summary>
      private void UpdateNumDatastores()
      {
         int numCheckedDatastores = mDatastoresListViewEx.GetSelectedDatastoreCount();

         if (numCheckedDatastores == 1)
         {
            mNumDatastoresLabel.Text = 
               Resource.GetString("NewPodWizard.Datastores.OneDatastoreSelected");
         }
         else
         {
            mNumDatastoresLabel.Text = 
               string.Format(Resource.GetString("NewPodWizard.Datastores.NumDatastoresSelected"),
                             numCheckedDatastores);
         }
      }

      /// <summary>
      /// The first checked datastore with a non-empty type sets the reference type, and the first
      /// later one that differs marks the pod as mixed. Example: VMFS, VMFS, NFS gives true at the
      /// third item. Every item is scanned, filtered out or not.
      /// </summary>
      private bool IsMixedStoragePod()
      {
         bool mixedPod = false;
         string datastoreType = string.Empty;

         if (mDatastoresListViewEx.SelectedItems !=null)
         {
            foreach (ListViewItem item in mDatastoresListViewEx.AllItems)
            {
               if (mDatastoresListViewEx.IsItemSelected(item))
               {
                  DatastoresListViewEx.DatastoreListViewData data;
                  data = mDatastoresListViewEx.GetItemTag(item) as DatastoresListViewEx.DatastoreListViewData;

                  if (data != null)
                  {
                     if (string.IsNullOrEmpty(datastoreType))
                     {
                        datastoreType = data.Type;
                     }
                     if (!datastoreType.Equals(data.Type))
                     {
                        mixedPod = true;
                        break;
                     }
                  }
               }
            }
         }
         return mixedPod;
      }

      /// <summary>
      /// Repeats the checks done in OnActivate for the new checkbox state, without starting a
      /// retrieval.
      /// </summary>
      private void DatastoreCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         SyncNextButtonState();
         UpdateNumDatastores();
         mErrorMixedPodPanel.Visible = IsMixedStoragePod();
      }

      private void mShowDatastoresComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         FilterConnectionStatusColumn();
      }

      /// <summary>
      /// The combobox label is mapped back to a connection status. The empty status clears the
      /// filter control and resets the items so every datastore shows again; any other status
      /// filters column index 2 through a one-column collection.
      /// </summary>
      private void FilterConnectionStatusColumn()
      {
         int selectedIndex = mShowDatastoresComboBox.SelectedIndex;
         string selectedLabel = (string) mShowDatastoresComboBox.Items[selectedIndex];
         string connectionStatus = mDatastoresComboboxDictionary[selectedLabel];
         // Note: "Filter" is misleading here, since what is really happening is that
         // visibility of the items in the listview is set.
         if (connectionStatus == string.Empty)
         {
            mDatastoresListViewEx.FilterControl.DoClearFilter();
            mDatastoresListViewEx.DoResetItems();
            return;
         }

         // Filter the "Connection Status" column
         ColumnHeaderEx column = mDatastoresListViewEx.GetColumnHeader(2);
         ColumnHeaderCollection columnHeaderCollection = new ColumnHeaderCollection();
         columnHeaderCollection.Add(column);
         mDatastoresListViewEx.DoFilter(columnHeaderCollection, connectionStatus);
      }
   }
}
