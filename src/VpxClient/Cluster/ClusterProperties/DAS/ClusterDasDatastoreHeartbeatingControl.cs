/*
 * Implements the cluster HA page for choosing heartbeat datastores: a title link, three radio
 * buttons for the candidate policy, a list of shared datastores with checkboxes, and a list of the
 * hosts that mount the selected datastores. Initialize queues a thread-pool job that asks the
 * property collector for each cluster host's connection, maintenance and standby state. It then
 * keeps the datastores mounted by usable cluster hosts in two dictionaries keyed by datastore Id.
 * When the job's notifier fires, the datastore rows are built and the radio buttons are synced
 * from the editor. Later radio and checkbox changes are written back to the editor's
 * HBDatastoreCandidatePolicy and HeartbeatDatastores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using VpxClient.Common;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public class ClusterDasDatastoreHeartbeatingControl : UserControl
   {
      /// <summary>
      /// Host properties requested from the property collector and later looked up by FindProperty
      /// in each returned property set; together they decide whether a host counts toward a
      /// datastore.
      /// </summary>
      static PropertyPath HOST_CONNECTION_PATH = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.ConnectionState;
      static PropertyPath HOST_STANDBY_PATH = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.StandbyMode;
      static PropertyPath HOST_MAINTENANCE_PATH = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.InMaintenanceMode;

      /// <summary>
      /// Column positions in the two list views; HostName reuses 0 because it indexes the single
      /// column of the host list, not the datastore list.
      /// </summary>
      private enum ColumnIndex
      {
         Checkbox = 0,
         DatastoreName = 1,
         PodName = 2,
         HostCount = 3,

         HostName = 0,
      }

      /// <summary>
      /// A datastore is listed only if at least this many usable hosts mount it; this is also the
      /// title's default when the advanced option is missing or not a number.
      /// </summary>
      const int MIN_HOSTS = 2;
      const string HOST_STANDBY_NONE = "none";
      const string TITLE_LINK_OPEN = "<link>";
      const string TITLE_LINK_CLOSE = "</link>";
      const string OPTION_KEY_HEARTBEATDSPERHOST = "das.heartbeatDsPerHost";

      /// <summary>
      /// mAllDatastores and mHostsUsingDatastores share the datastore Id as key; the second holds
      /// the display names of qualifying hosts, possibly an empty array. mDataRetrieved stays false
      /// until the first successful load, which keeps early radio events and policy syncing from
      /// overwriting the editor.
      /// </summary>
      Vmomi.ClusterComputeResource mCluster;
      IClusterDasEditor mDasEditor;
      Dictionary<string, Vmomi.Datastore> mAllDatastores;
      Dictionary<string, string[]> mHostsUsingDatastores;
      bool mDataRetrieved;

      System.ComponentModel.IContainer components;
      System.Windows.Forms.Label mStaticDatastores;
      System.Windows.Forms.Label mStaticSelectedHosts;
      ListViewEx mListViewDatastores;
      ColumnHeaderEx mDatastoreNameColumn;
      ColumnHeaderEx mPodColumn;
      ColumnHeaderEx mMountingColumn;
      ListViewEx mListViewHosts;
      ColumnHeaderEx mHostNameColumn;
      System.Windows.Forms.RadioButton mRadioButtonUserSelects;
      System.Windows.Forms.RadioButton mRadioButtonVCSelects;
      System.Windows.Forms.RadioButton mRadioButtonUserAndVCSelects;
      System.Windows.Forms.LinkLabel mLinkTitle;
      ColumnHeaderEx mSelectedColumn;

      readonly ControlBinder mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

      public ClusterDasDatastoreHeartbeatingControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Must be called once after construction with a non-null editor, because UpdateControls
      /// dereferences it without a check. The dictionaries are created before the background fetch
      /// starts because the worker fills them. The list shows its loading state until
      /// OnHeartbeatDataRetrieved clears it.
      /// </summary>
      public void Initialize(IClusterDasEditor editor, Vmomi.ClusterComputeResource cluster)
      {
         mCluster = cluster;
         mDasEditor = editor;

         mDatastoreNameColumn.AddColumnImage(Resource.GetImage("icons/datastore"));
         mHostNameColumn.AddColumnImage(Resource.GetImage("icons/host"));

         mAllDatastores = new Dictionary<string, Vmomi.Datastore>();
         mHostsUsingDatastores = new Dictionary<string, string[]>();

         UpdateTitleLink();
         UpdateControls();

         QuabeVia.Utils.SyncNotifier<bool> notifier = new QuabeVia.Utils.SyncNotifier<bool>();
         notifier += OnHeartbeatDataRetrieved;

         mListViewDatastores.Loading = true;

         GetHeartbeatDataByPropCollector(notifier);
      }

      /// <summary>
      /// The last das.heartbeatDsPerHost option whose value parses as an integer wins, for example
      /// "4" gives a title formatted with 4. Anything else leaves MIN_HOSTS.
      /// </summary>
      private void UpdateTitleLink()
      {
         int maxHosts = MIN_HOSTS;
         if (mDasEditor != null)
         {
            foreach (Vmomi.Option.OptionValue optVal in mDasEditor.AdvancedOptions)
            {
               if (optVal.Key == OPTION_KEY_HEARTBEATDSPERHOST && optVal.Value is string)
               {
                  int value = 0;
                  if (Int32.TryParse(optVal.Value as string, out value))
                     maxHosts = value;
               }
            }
         }

         string title = string.Format(Resource.GetString("vpxClient.Cluster.DatastoreHBTitle"), maxHosts);
         // Both tag positions are taken from the text before either tag is removed. For "See
         // <link>status</link>", linkStart is 4 and linkEnd is 16, so the link covers 16 - 4 - 6 =
         // 6 characters, which is "status" once the tags are gone. Without both tags the link area
         // stays cleared and Text keeps its earlier value.
         int linkStart = title.IndexOf(TITLE_LINK_OPEN);
         int linkEnd = title.IndexOf(TITLE_LINK_CLOSE);
         mLinkTitle.LinkArea = new LinkArea();
         mLinkTitle.Links.Clear();
         if (linkStart >= 0 && linkEnd >= 0)
         {
            title = title.Replace(TITLE_LINK_OPEN, String.Empty);
            title = title.Replace(TITLE_LINK_CLOSE, String.Empty);
            mLinkTitle.Text = title;
            mLinkTitle.Links.Add(linkStart, linkEnd - linkStart - TITLE_LINK_OPEN.Length);
         }
      }

      /// <summary>
      /// Mirrors the editor's policy onto the radio buttons and the enabled state of the lists.
      /// Checking a radio button here can fire OnDatastoreSelectionModeChanged, which writes the
      /// same policy back and calls this method once more. The second pass changes nothing, so it
      /// stops there. An unknown policy string checks no button, but rows are still refreshed.
      /// </summary>
      private void UpdateControls()
      {
         if (mDasEditor.HBDatastoreCandidatePolicy == TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.userSelectedDs))
         {
            mRadioButtonUserSelects.Checked = true;
            mListViewDatastores.Enabled = true;
            mListViewHosts.Enabled = true;
         }
         else if (mDasEditor.HBDatastoreCandidatePolicy == TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.allFeasibleDs))
         {
            mRadioButtonVCSelects.Checked = true;
            mListViewDatastores.SelectedItems.Clear();
            mListViewDatastores.Enabled = false;
            mListViewHosts.Enabled = false;

            // Checkboxes and the editor's heartbeat list are cleared only after the first load.
            // OnHeartbeatDataRetrieved calls this method before it sets mDataRetrieved, so the
            // saved selection survives the initial sync.
            if (mDataRetrieved)
            {
               int columnIndex = 0;
               // Column 0 is ColumnIndex.Checkbox; the header checkbox is reset too so it does not
               // show a stale checked state.
               mListViewDatastores.SetCheckBoxStateAll(CheckBoxState.UnChecked, columnIndex, false);

               ColumnHeaderEx colHeader = mListViewDatastores.GetColumnHeader(columnIndex);
               if (colHeader != null)
                  colHeader.CheckBoxState = CheckBoxState.UnChecked;

               mDasEditor.HeartbeatDatastores = new Vmomi.DatastoreArray();
            }
         }
         else if (mDasEditor.HBDatastoreCandidatePolicy == TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.allFeasibleDsWithUserPreference))
         {
            mRadioButtonUserAndVCSelects.Checked = true;
            mListViewDatastores.Enabled = true;
            mListViewHosts.Enabled = true;
         }

         EnableDisableItems();
      }

      /// <summary>
      /// Runs on a thread-pool thread and reports through the notifier exactly once, with true on
      /// success and false after an exception has been shown. If the cluster has no hosts, the
      /// filter stays empty, no query is made, and success is still reported with empty
      /// dictionaries.
      /// </summary>
      private void GetHeartbeatDataByPropCollector(QuabeVia.Utils.SyncNotifier<bool> notifier)
      {
         ThreadPool.QueueUserWorkItem(o =>
         {
            try
            {
               Vmomi.Core.PropertyCollector.FilterSpecArray filterArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
               PopulateFilterWithHostProp(filterArray);

               if (filterArray.Count > 0)
               {
                  QuabeVia.UpdatesManager updatesMgr = mCluster.Service.UpdatesManager;
                  Vmomi.Core.PropertyCollector.ObjectContentArray contents
                     = updatesMgr.PropertyCollector.RetrieveContents(filterArray);

                  GetHeartbeatData(contents);
               }

               notifier.Notify(true);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);

               notifier.Notify(false);
            }
         });
      }

      /// <summary>
      /// Adds nothing when the cluster has no descendant hosts, which is what lets the caller skip
      /// the query.
      /// </summary>
      private void PopulateFilterWithHostProp(Vmomi.Core.PropertyCollector.FilterSpecArray filterArray)
      {
         if (filterArray == null)
            return;

         ICollection<Vmomi.HostSystem> hosts = mCluster.Service.Inventory.Topology.AllDescendentsOfType<Vmomi.HostSystem>(mCluster);
         if (hosts != null && hosts.Count > 0)
         {
            filterArray.Append(CreateHostDasStateFilter(hosts));
         }
      }

      /// <summary>
      /// Builds one ObjectSpec per host and a single PropertySpec naming the three runtime paths,
      /// so one RetrieveContents call returns all the host state needed.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec CreateHostDasStateFilter(ICollection<Vmomi.HostSystem> hosts)
      {
         // build a Filter Spec for the Host Object from the incoming vector
         Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec hostObjspec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         foreach (Vmomi.HostSystem hs in hosts)
         {
            hostObjspec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            hostObjspec.Obj = hs;
            filter.ObjectSet.Append(hostObjspec);
         }

         // Build the PropertySpec object
         Vmomi.Core.PropertyCollector.PropertySpec hostPropSpec
                     = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         hostPropSpec.Type = typeof(Vmomi.HostSystem);
         hostPropSpec.PathSet.Append(HOST_CONNECTION_PATH);
         hostPropSpec.PathSet.Append(HOST_MAINTENANCE_PATH);
         hostPropSpec.PathSet.Append(HOST_STANDBY_PATH);
         filter.PropSet.Append(hostPropSpec);

         return filter;
      }

      /// <summary>
      /// Rebuilds every row from the dictionaries. Each row's tag holds its Datastore, which the
      /// click and selection handlers read back. A checkbox starts checked when the datastore is
      /// already in the editor's heartbeat list. For example, a datastore mounted by three hosts,
      /// one of them in maintenance, has two usable hosts and is listed. With one usable host it is
      /// hidden.
      /// </summary>
      private void PopulateDatastoreList()
      {
         mListViewDatastores.BeginUpdate();
         mListViewDatastores.Items.Clear();

         foreach (KeyValuePair<string, Vmomi.Datastore> kvp in mAllDatastores)
         {
            if (mHostsUsingDatastores.ContainsKey(kvp.Key))
            {
               VmomiSupport.Inventory.Topology topology = kvp.Value.Service.Inventory.Topology;
               string[] hosts = mHostsUsingDatastores[kvp.Key];
               Vmomi.StoragePod pod = topology.ParentOf(kvp.Value) as Vmomi.StoragePod;

               if (hosts.Length >= MIN_HOSTS)
               {
                  System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                  mListViewDatastores.SetItemTag(item, kvp.Value);

                  CheckBoxState state = CheckBoxState.UnChecked;
                  if (IsHeartbeatDatastore(kvp.Value))
                     state = CheckBoxState.Checked;

                  CheckBoxObject chkObj = mListViewDatastores.AddCheckboxSubItem(item, null, (int)ColumnIndex.Checkbox, state);
                  chkObj.CheckBoxClicked += new CheckBoxClickedEventHandler(OnCheckboxClicked);

                  TextObject datastoreObj = mListViewDatastores.AddTextSubItem(item, null, (int)ColumnIndex.DatastoreName, topology.NameOf(kvp.Value));
                  datastoreObj.ImageIndex = 0;

                  // The pod column is blank when the datastore's parent is not a StoragePod.
                  string podName = pod == null ? string.Empty : topology.NameOf(pod);

                  mListViewDatastores.AddTextSubItem(item, null, (int)ColumnIndex.PodName, podName);
                  mListViewDatastores.AddTextSubItem(item, null, (int)ColumnIndex.HostCount, hosts.Length.ToString());

                  mListViewDatastores.Items.Add(item);
               }
            }
         }

         mListViewDatastores.EndUpdate();
      }

      /// <summary>
      /// First collects the Ids of hosts that are connected, not in maintenance mode and in standby
      /// mode "none". A missing or null value for any of the three properties excludes the host.
      /// Then, for each datastore of the cluster, it keeps the names of mounting hosts that are
      /// direct children of this cluster and in that set.
      /// </summary>
      private void GetHeartbeatData(Vmomi.Core.PropertyCollector.ObjectContentArray contents)
      {
         if (contents == null)
            return;

         List<string> neededHosts = new List<string>();

         foreach (Vmomi.Core.PropertyCollector.ObjectContent obj in contents)
         {
            // ensure that the host is connected
            Vmomi.DynamicProperty prop = FindProperty(HOST_CONNECTION_PATH, obj.PropSet);
            if (prop != null && prop.Val != null
                  && (Vmomi.HostSystem.ConnectionState)prop.Val == Vmomi.HostSystem.ConnectionState.connected)
            {
               // ensure that the host is not in maintenance mode
               prop = FindProperty(HOST_MAINTENANCE_PATH, obj.PropSet);
               if (prop != null && prop.Val != null
                     && !(bool)prop.Val)
               {
                  // ensure that the host is not in standby mode
                  prop = FindProperty(HOST_STANDBY_PATH, obj.PropSet);
                  if (prop != null && prop.Val != null
                        && (prop.Val as string) == HOST_STANDBY_NONE)
                  {
                     neededHosts.Add(obj.Obj.Id);
                  }
               }
            }
         }

         // We now have a list of host which are usable - all we have to do
         // is check the Cluster's datastore mounts.
         VmomiSupport.Inventory.Topology topology = mCluster.Service.Inventory.Topology;
         Vmomi.DatastoreArray datastores = mCluster.GetDatastore();
         if (datastores != null)
         {
            foreach (Vmomi.Datastore datastore in datastores)
            {
               Vmomi.Datastore.HostMountArray mounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
               if (mounts != null)
               {
                  List<string> hostList = new List<string>();

                  foreach (Vmomi.Datastore.HostMount hm in mounts)
                  {
                     Vmomi.HostSystem host = hm.Key;
                     Vmomi.ManagedEntity parent = topology.ParentOf(host);
                     if (parent != null && parent.Id == mCluster.Id && neededHosts.Contains(host.Id))
                        hostList.Add(topology.NameOf(host));
                  }

                  // Every datastore with mount data is stored, even with zero qualifying hosts.
                  // The MIN_HOSTS filter is applied later in PopulateDatastoreList.
                  mAllDatastores[datastore.Id] = datastore;
                  mHostsUsingDatastores[datastore.Id] = hostList.ToArray();
               }
            }
         }
      }

      /// <summary>
      /// Linear search that returns the first property whose name equals the path, or null when
      /// either argument is null or nothing matches.
      /// </summary>
      private static Vmomi.DynamicProperty FindProperty(PropertyPath propPath, Vmomi.DynamicPropertyArray propSet)
      {
         if (propPath != null && propSet != null)
         {
            foreach (Vmomi.DynamicProperty prop in propSet)
            {
               if (prop.Name == propPath)
                  return prop;
            }
         }

         return null;
      }

      /// <summary>
      /// Membership is decided by managed object Id, not by reference, so a datastore object from
      /// another lookup still matches.
      /// </summary>
      private bool IsHeartbeatDatastore(Vmomi.Datastore datastore)
      {
         if (datastore == null || mDasEditor == null || mDasEditor.HeartbeatDatastores == null)
            return false;

         foreach (Vmomi.Datastore item in mDasEditor.HeartbeatDatastores)
         {
            if (item.Id == datastore.Id)
               return true;
         }

         return false;
      }

      /// <summary>
      /// Loading is cleared even on failure, but rows are built only on success and only if the
      /// control has not been disposed while the fetch ran. UpdateControls runs after the rows
      /// exist so EnableDisableItems can style them, and mDataRetrieved is set last so that call
      /// does not wipe the editor's selection.
      /// </summary>
      private void OnHeartbeatDataRetrieved(bool succeeded)
      {
         mListViewDatastores.Loading = false;

         if (succeeded && !IsDisposed)
         {
            PopulateDatastoreList();
            UpdateTitleLink();
            UpdateControls();
            mDataRetrieved = true;
         }
      }

      /// <summary>
      /// Shows the union of hosts over all selected datastores. FindItemWithText skips names
      /// already added, so a host that mounts two selected datastores appears once.
      /// </summary>
      private void OnDatastoreListSelectedIndexChanged(object sender, EventArgs e)
      {
         mListViewHosts.BeginUpdate();
         mListViewHosts.Items.Clear();

         foreach (ListViewItem listviewItem in mListViewDatastores.SelectedItems)
         {
            Vmomi.Datastore datastore = mListViewDatastores.GetItemTag(listviewItem) as Vmomi.Datastore;
            if (datastore != null && mHostsUsingDatastores.ContainsKey(datastore.Id))
            {
               string[] hosts = mHostsUsingDatastores[datastore.Id];
               if (hosts != null && hosts.Length > 0)
               {
                  foreach (string hostName in hosts)
                  {
                     if (mListViewHosts.FindItemWithText(hostName) == null)
                     {
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                        TextObject hostNameObj = mListViewHosts.AddTextSubItem(item, null, (int)ColumnIndex.HostName, hostName);
                        hostNameObj.ImageIndex = 0;

                        mListViewHosts.Items.Add(item);
                     }
                  }
               }
            }
         }

         mListViewHosts.EndUpdate();
      }

      /// <summary>
      /// Each radio button fires twice per switch, and the unchecked one is ignored. Before the
      /// first load the event is ignored as well, so Initialize and the designer's default check
      /// cannot change the editor's policy.
      /// </summary>
      private void OnDatastoreSelectionModeChanged(object sender, EventArgs e)
      {
         RadioButton radioButton = sender as RadioButton;
         if (radioButton == null || !radioButton.Checked || mDasEditor == null || !mDataRetrieved)
            return;

         if (radioButton == mRadioButtonUserSelects)
            mDasEditor.HBDatastoreCandidatePolicy = TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.userSelectedDs);
         else if (radioButton == mRadioButtonVCSelects)
            mDasEditor.HBDatastoreCandidatePolicy = TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.allFeasibleDs);
         else if (radioButton == mRadioButtonUserAndVCSelects)
            mDasEditor.HBDatastoreCandidatePolicy = TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasConfigInfo.HBDatastoreCandidate.allFeasibleDsWithUserPreference);

         UpdateControls();
      }

      /// <summary>
      /// Rebuilds the whole heartbeat list from the checked state of every row and replaces the
      /// editor's array, so unchecking a row drops it. Grayed checkboxes are not Checked, so
      /// inaccessible datastores are never included.
      /// </summary>
      private void OnCheckboxClicked(object sender)
      {
         Vmomi.DatastoreArray datastores = new Vmomi.DatastoreArray();

         foreach (ListViewItem item in mListViewDatastores.Items)
         {
            Vmomi.Datastore ds = mListViewDatastores.GetItemTag(item) as Vmomi.Datastore;
            if (mAllDatastores.ContainsKey(ds.Id))
            {
               ListViewItem.ListViewSubItem subItem = item.SubItems[(int)ColumnIndex.Checkbox];
               if (subItem != null)
               {
                  CheckBoxObject chkObj = subItem.Tag as CheckBoxObject;
                  if (chkObj != null && chkObj.CheckBoxState == CheckBoxState.Checked)
                     datastores.Append(ds);
               }
            }
         }

         mDasEditor.HeartbeatDatastores = datastores;
      }

      /// <summary>
      /// Opens the cluster status dialog modally, owned by the containing form, and disposes it on
      /// close.
      /// </summary>
      private void OnTitleLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (DasClusterStatusForm dialog = new DasClusterStatusForm(mCluster))
         {
            dialog.ShowDialog(ParentForm);
         }
      }

      /// <summary>
      /// Re-reads the advanced option each time the control becomes visible after loading, so the
      /// title shows the current das.heartbeatDsPerHost value.
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         base.OnVisibleChanged(e);

         if (Visible && mDataRetrieved)
         {
            UpdateTitleLink();
         }
      }

      /// <summary>
      /// With the list disabled, every row is disabled. Otherwise rows are enabled, and each
      /// inaccessible datastore gets the inactive name format, gray italic text, a disabled item
      /// style and a grayed checkbox, so it cannot be chosen.
      /// </summary>
      private void EnableDisableItems()
      {
         foreach (ListViewItem item in mListViewDatastores.Items)
         {
            if (mListViewDatastores.Enabled == false)
            {
               mListViewDatastores.EnableItem(item, false);
            }
            else
            {
               mListViewDatastores.EnableItem(item, true);
               Vmomi.Datastore ds = mListViewDatastores.GetItemTag(item) as Vmomi.Datastore;

               if (ds != null)
               {
                  VmomiSupport.DatastoreNode dsNode = ds.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>(ds);
                  if (dsNode != null && !dsNode.Accessible)
                  {
                     TextObject textObj = mListViewDatastores.GetObject(item.SubItems[(int)ColumnIndex.DatastoreName]) as TextObject;
                     if (textObj != null)
                     {
                        textObj.TextList[0] = string.Format(Resource.GetString("vpxClient.DatastoreList.Inactive"), dsNode.Name);
                        item.ForeColor = SystemColors.GrayText;
                        item.Font = new System.Drawing.Font(mListViewDatastores.Font, System.Drawing.FontStyle.Italic);
                        textObj.Invalidate();
                     }

                     ItemInfo itemInfo = item.Tag as ItemInfo;
                     if (itemInfo != null)
                        itemInfo.Style = ItemStyle.Disabled;

                     mListViewDatastores.SetCheckBoxState(item, CheckBoxState.Grayed, false, (int)ColumnIndex.Checkbox);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Disposes the designer container when disposing explicitly, then lets the base class
      /// release the control's handle.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if ( disposing && components != null ) { components.Dispose(); }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer setup. The datastore list has four columns in ColumnIndex order, the host list
      /// has one, and all three radio buttons share OnDatastoreSelectionModeChanged. The first
      /// radio button starts checked until UpdateControls applies the editor's policy.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasDatastoreHeartbeatingControl));
         this.mStaticDatastores = new System.Windows.Forms.Label();
         this.mStaticSelectedHosts = new System.Windows.Forms.Label();
         this.mListViewDatastores = new EvteTo.CustomControls.ListViewEx();
         this.mSelectedColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDatastoreNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPodColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mMountingColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mListViewHosts = new EvteTo.CustomControls.ListViewEx();
         this.mHostNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mRadioButtonUserSelects = new System.Windows.Forms.RadioButton();
         this.mRadioButtonVCSelects = new System.Windows.Forms.RadioButton();
         this.mRadioButtonUserAndVCSelects = new System.Windows.Forms.RadioButton();
         this.mLinkTitle = new System.Windows.Forms.LinkLabel();
         this.SuspendLayout();
         // 
         // mStaticDatastores
         // 
         resources.ApplyResources(this.mStaticDatastores, "mStaticDatastores");
         this.mStaticDatastores.Name = "mStaticDatastores";
         // 
         // mStaticSelectedHosts
         // 
         resources.ApplyResources(this.mStaticSelectedHosts, "mStaticSelectedHosts");
         this.mStaticSelectedHosts.Name = "mStaticSelectedHosts";
         // 
         // mListViewDatastores
         // 
         this.mListViewDatastores.AllowColumnReorder = true;
         this.mListViewDatastores.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewDatastores, "mListViewDatastores");
         this.mListViewDatastores.AntiAliasedText = false;
         this.mListViewDatastores.ApplyMultiSelectionChanges = false;
         this.mListViewDatastores.AutoResizeVertical = false;
         this.mListViewDatastores.AutoSizeColumn = false;
         this.mListViewDatastores.AutoSizeLastCol = false;
         this.mListViewDatastores.CacheFilteredItems = false;
         this.mListViewDatastores.CanSelectColumn = false;
         this.mListViewDatastores.CanSelectSubItem = false;
         this.mListViewDatastores.CanShowHeaderContextMenu = true;
         this.mListViewDatastores.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewDatastores.CenterDraw = true;
         this.mListViewDatastores.ChangeSelectionOnRightClick = true;
         this.mListViewDatastores.CollapseExpandColumn = null;
         this.mListViewDatastores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mSelectedColumn,
            this.mDatastoreNameColumn,
            this.mPodColumn,
            this.mMountingColumn});
         this.mListViewDatastores.ColumnsEx.Add(this.mSelectedColumn);
         this.mListViewDatastores.ColumnsEx.Add(this.mDatastoreNameColumn);
         this.mListViewDatastores.ColumnsEx.Add(this.mPodColumn);
         this.mListViewDatastores.ColumnsEx.Add(this.mMountingColumn);
         this.mListViewDatastores.ComboBoxAutoSuggest = false;
         this.mListViewDatastores.DefaultFilterColumns = null;
         this.mListViewDatastores.DefaultImageColumn = 0;
         this.mListViewDatastores.DefaultImageColumnIndex = -1;
         this.mListViewDatastores.DefaultInlineEditColumnIndex = -1;
         this.mListViewDatastores.DefaultShowFiltering = false;
         this.mListViewDatastores.DesignProp = true;
         this.mListViewDatastores.DisplayMessage = "";
         this.mListViewDatastores.DoubleBuffer = true;
         this.mListViewDatastores.DrawGrid = false;
         this.mListViewDatastores.EnableClipboardCopying = true;
         this.mListViewDatastores.EnableContextMenu = true;
         this.mListViewDatastores.EnableDelete = false;
         this.mListViewDatastores.EnableDrag = true;
         this.mListViewDatastores.EnableRename = true;
         this.mListViewDatastores.EnableSetRedraw = true;
         this.mListViewDatastores.EnableShowInView = false;
         this.mListViewDatastores.EnableShowInViewColor = false;
         this.mListViewDatastores.EnableSubitemSelection = false;
         this.mListViewDatastores.EndDrag = false;
         this.mListViewDatastores.EndTrack = true;
         this.mListViewDatastores.EscapeEdit = false;
         this.mListViewDatastores.FullRowSelect = true;
         this.mListViewDatastores.HasEmbeddedControls = false;
         this.mListViewDatastores.HasFilterControl = false;
         this.mListViewDatastores.HeaderColumnsWidthProp = "";
         this.mListViewDatastores.HeaderControlHeight = 17;
         this.mListViewDatastores.HeaderControlIntegral = 1;
         this.mListViewDatastores.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListViewDatastores.InitialExpandState = true;
         this.mListViewDatastores.InsertItems = false;
         this.mListViewDatastores.IntegralHeight = false;
         this.mListViewDatastores.ItemHeight = 17;
         this.mListViewDatastores.Loading = false;
         this.mListViewDatastores.MatrixView = false;
         this.mListViewDatastores.MaxLengthInlineEditing = 80;
         this.mListViewDatastores.Name = "mListViewDatastores";
         this.mListViewDatastores.PropagateCheckboxStates = true;
         this.mListViewDatastores.RemoveSelectionOnClick = true;
         this.mListViewDatastores.RemovingItems = false;
         this.mListViewDatastores.SavePropWhenDestroyed = false;
         this.mListViewDatastores.SavePropWhenModified = true;
         this.mListViewDatastores.ShowLines = false;
         this.mListViewDatastores.SortedColumnProp = "";
         this.mListViewDatastores.SubitemSelectionIndex = -1;
         this.mListViewDatastores.TopLevelContextMenu = true;
         this.mListViewDatastores.UseCompatibleStateImageBehavior = false;
         this.mListViewDatastores.UseDefaultLinkColor = true;
         this.mListViewDatastores.UseHeaderFont = true;
         this.mListViewDatastores.UseInitialExpandState = true;
         this.mListViewDatastores.View = System.Windows.Forms.View.Details;
         this.mListViewDatastores.SelectedIndexChanged += new System.EventHandler(this.OnDatastoreListSelectedIndexChanged);
         // 
         // mSelectedColumn
         // 
         this.mSelectedColumn.AllowDuplicateText = true;
         this.mSelectedColumn.AntiAliasedText = false;
         this.mSelectedColumn.CanCollapseExpand = false;
         this.mSelectedColumn.CanDisposeFont = true;
         this.mSelectedColumn.CanDrag = true;
         this.mSelectedColumn.CanEdit = false;
         this.mSelectedColumn.CanEditMultiSelect = false;
         this.mSelectedColumn.CanResize = false;
         this.mSelectedColumn.CanShowHide = true;
         this.mSelectedColumn.CanSort = true;
         this.mSelectedColumn.CheckBoxImage = null;
         this.mSelectedColumn.CheckBoxImageCount = 5;
         this.mSelectedColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mSelectedColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSelectedColumn.CollapseExpandImage = null;
         this.mSelectedColumn.CollapseExpandImageCount = 2;
         this.mSelectedColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSelectedColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mSelectedColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mSelectedColumn.ColumnImage")));
         this.mSelectedColumn.ColumnImageCount = 5;
         this.mSelectedColumn.ColumnImageCountEx = 1;
         this.mSelectedColumn.ColumnImageEx = null;
         this.mSelectedColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.CheckBox;
         this.mSelectedColumn.Custom = false;
         this.mSelectedColumn.Disabled = false;
         this.mSelectedColumn.HasCheckBox = false;
         this.mSelectedColumn.HasMultiLineText = false;
         this.mSelectedColumn.HasRadioButton = false;
         this.mSelectedColumn.HdrColumnImageCount = 3;
         this.mSelectedColumn.HdrImageIndex = 0;
         this.mSelectedColumn.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mSelectedColumn.HeaderImage")));
         this.mSelectedColumn.Hidden = false;
         this.mSelectedColumn.ImageOffset = 4;
         this.mSelectedColumn.IntegralHeight = false;
         this.mSelectedColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSelectedColumn.LinkColor = System.Drawing.Color.Blue;
         this.mSelectedColumn.LinkLabel = false;
         this.mSelectedColumn.RadioButtonImage = null;
         this.mSelectedColumn.RadioButtonImageCount = 6;
         this.mSelectedColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSelectedColumn.Selected = false;
         this.mSelectedColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSelectedColumn.TagEx = null;
         resources.ApplyResources(this.mSelectedColumn, "mSelectedColumn");
         this.mSelectedColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mSelectedColumn.TextEx = "";
         this.mSelectedColumn.TextWrap = false;
         this.mSelectedColumn.ToolTip = null;
         this.mSelectedColumn.TransparentColor = System.Drawing.Color.White;
         this.mSelectedColumn.ValidateValue = false;
         this.mSelectedColumn.WidthEx = 22;
         // 
         // mDatastoreNameColumn
         // 
         this.mDatastoreNameColumn.AllowDuplicateText = true;
         this.mDatastoreNameColumn.AntiAliasedText = false;
         this.mDatastoreNameColumn.CanCollapseExpand = false;
         this.mDatastoreNameColumn.CanDisposeFont = true;
         this.mDatastoreNameColumn.CanDrag = true;
         this.mDatastoreNameColumn.CanEdit = false;
         this.mDatastoreNameColumn.CanEditMultiSelect = false;
         this.mDatastoreNameColumn.CanResize = true;
         this.mDatastoreNameColumn.CanShowHide = true;
         this.mDatastoreNameColumn.CanSort = true;
         this.mDatastoreNameColumn.CheckBoxImage = null;
         this.mDatastoreNameColumn.CheckBoxImageCount = 5;
         this.mDatastoreNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mDatastoreNameColumn.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.mDatastoreNameColumn.CollapseExpandImage = null;
         this.mDatastoreNameColumn.CollapseExpandImageCount = 2;
         this.mDatastoreNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mDatastoreNameColumn.ColumnImage = null;
         this.mDatastoreNameColumn.ColumnImageCount = 1;
         this.mDatastoreNameColumn.ColumnImageCountEx = 1;
         this.mDatastoreNameColumn.ColumnImageEx = null;
         this.mDatastoreNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDatastoreNameColumn.Custom = false;
         this.mDatastoreNameColumn.Disabled = false;
         this.mDatastoreNameColumn.HasCheckBox = false;
         this.mDatastoreNameColumn.HasMultiLineText = false;
         this.mDatastoreNameColumn.HasRadioButton = false;
         this.mDatastoreNameColumn.HdrColumnImageCount = 1;
         this.mDatastoreNameColumn.HdrImageIndex = 0;
         this.mDatastoreNameColumn.HeaderImage = null;
         this.mDatastoreNameColumn.Hidden = false;
         this.mDatastoreNameColumn.ImageOffset = 4;
         this.mDatastoreNameColumn.IntegralHeight = false;
         this.mDatastoreNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDatastoreNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mDatastoreNameColumn.LinkLabel = false;
         this.mDatastoreNameColumn.RadioButtonImage = null;
         this.mDatastoreNameColumn.RadioButtonImageCount = 6;
         this.mDatastoreNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreNameColumn.Selected = false;
         this.mDatastoreNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDatastoreNameColumn.Tag = "";
         this.mDatastoreNameColumn.TagEx = null;
         resources.ApplyResources(this.mDatastoreNameColumn, "mDatastoreNameColumn");
         this.mDatastoreNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mDatastoreNameColumn.TextEx = "";
         this.mDatastoreNameColumn.TextWrap = false;
         this.mDatastoreNameColumn.ToolTip = null;
         this.mDatastoreNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mDatastoreNameColumn.ValidateValue = false;
         this.mDatastoreNameColumn.WidthEx = 130;
         // 
         // mPodColumn
         // 
         this.mPodColumn.AllowDuplicateText = true;
         this.mPodColumn.AntiAliasedText = false;
         this.mPodColumn.CanCollapseExpand = false;
         this.mPodColumn.CanDisposeFont = true;
         this.mPodColumn.CanDrag = true;
         this.mPodColumn.CanEdit = false;
         this.mPodColumn.CanEditMultiSelect = false;
         this.mPodColumn.CanResize = true;
         this.mPodColumn.CanShowHide = true;
         this.mPodColumn.CanSort = true;
         this.mPodColumn.CheckBoxImage = null;
         this.mPodColumn.CheckBoxImageCount = 5;
         this.mPodColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mPodColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPodColumn.CollapseExpandImage = null;
         this.mPodColumn.CollapseExpandImageCount = 2;
         this.mPodColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPodColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mPodColumn.ColumnImage = null;
         this.mPodColumn.ColumnImageCount = 1;
         this.mPodColumn.ColumnImageCountEx = 1;
         this.mPodColumn.ColumnImageEx = null;
         this.mPodColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mPodColumn.Custom = false;
         this.mPodColumn.Disabled = false;
         this.mPodColumn.HasCheckBox = false;
         this.mPodColumn.HasMultiLineText = false;
         this.mPodColumn.HasRadioButton = false;
         this.mPodColumn.HdrColumnImageCount = 1;
         this.mPodColumn.HdrImageIndex = 0;
         this.mPodColumn.HeaderImage = null;
         this.mPodColumn.Hidden = false;
         this.mPodColumn.ImageOffset = 4;
         this.mPodColumn.IntegralHeight = false;
         this.mPodColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPodColumn.LinkColor = System.Drawing.Color.Blue;
         this.mPodColumn.LinkLabel = false;
         this.mPodColumn.RadioButtonImage = null;
         this.mPodColumn.RadioButtonImageCount = 6;
         this.mPodColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPodColumn.Selected = false;
         this.mPodColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPodColumn.Tag = "";
         this.mPodColumn.TagEx = null;
         resources.ApplyResources(this.mPodColumn, "mPodColumn");
         this.mPodColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mPodColumn.TextEx = "";
         this.mPodColumn.TextWrap = false;
         this.mPodColumn.ToolTip = null;
         this.mPodColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mPodColumn.ValidateValue = false;
         this.mPodColumn.WidthEx = 100;
         // 
         // mMountingColumn
         // 
         this.mMountingColumn.AllowDuplicateText = true;
         this.mMountingColumn.AntiAliasedText = false;
         this.mMountingColumn.CanCollapseExpand = false;
         this.mMountingColumn.CanDisposeFont = true;
         this.mMountingColumn.CanDrag = true;
         this.mMountingColumn.CanEdit = false;
         this.mMountingColumn.CanEditMultiSelect = false;
         this.mMountingColumn.CanResize = true;
         this.mMountingColumn.CanShowHide = true;
         this.mMountingColumn.CanSort = true;
         this.mMountingColumn.CheckBoxImage = null;
         this.mMountingColumn.CheckBoxImageCount = 5;
         this.mMountingColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mMountingColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mMountingColumn.CollapseExpandImage = null;
         this.mMountingColumn.CollapseExpandImageCount = 2;
         this.mMountingColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mMountingColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mMountingColumn.ColumnImage = null;
         this.mMountingColumn.ColumnImageCount = 1;
         this.mMountingColumn.ColumnImageCountEx = 1;
         this.mMountingColumn.ColumnImageEx = null;
         this.mMountingColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mMountingColumn.Custom = false;
         this.mMountingColumn.Disabled = false;
         this.mMountingColumn.HasCheckBox = false;
         this.mMountingColumn.HasMultiLineText = false;
         this.mMountingColumn.HasRadioButton = false;
         this.mMountingColumn.HdrColumnImageCount = 1;
         this.mMountingColumn.HdrImageIndex = 0;
         this.mMountingColumn.HeaderImage = null;
         this.mMountingColumn.Hidden = false;
         this.mMountingColumn.ImageOffset = 4;
         this.mMountingColumn.IntegralHeight = false;
         this.mMountingColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mMountingColumn.LinkColor = System.Drawing.Color.Blue;
         this.mMountingColumn.LinkLabel = false;
         this.mMountingColumn.RadioButtonImage = null;
         this.mMountingColumn.RadioButtonImageCount = 6;
         this.mMountingColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mMountingColumn.Selected = false;
         this.mMountingColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mMountingColumn.Tag = "";
         this.mMountingColumn.TagEx = null;
         resources.ApplyResources(this.mMountingColumn, "mMountingColumn");
         this.mMountingColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mMountingColumn.TextEx = "";
         this.mMountingColumn.TextWrap = false;
         this.mMountingColumn.ToolTip = null;
         this.mMountingColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mMountingColumn.ValidateValue = false;
         this.mMountingColumn.WidthEx = 60;
         // 
         // mListViewHosts
         // 
         this.mListViewHosts.AllowColumnReorder = true;
         this.mListViewHosts.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewHosts, "mListViewHosts");
         this.mListViewHosts.AntiAliasedText = false;
         this.mListViewHosts.ApplyMultiSelectionChanges = false;
         this.mListViewHosts.AutoResizeVertical = false;
         this.mListViewHosts.AutoSizeColumn = false;
         this.mListViewHosts.AutoSizeLastCol = false;
         this.mListViewHosts.CacheFilteredItems = false;
         this.mListViewHosts.CanSelectColumn = true;
         this.mListViewHosts.CanSelectSubItem = true;
         this.mListViewHosts.CanShowHeaderContextMenu = true;
         this.mListViewHosts.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewHosts.CenterDraw = true;
         this.mListViewHosts.ChangeSelectionOnRightClick = true;
         this.mListViewHosts.CollapseExpandColumn = null;
         this.mListViewHosts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHostNameColumn});
         this.mListViewHosts.ColumnsEx.Add(this.mHostNameColumn);
         this.mListViewHosts.ComboBoxAutoSuggest = false;
         this.mListViewHosts.DefaultFilterColumns = null;
         this.mListViewHosts.DefaultImageColumn = 0;
         this.mListViewHosts.DefaultImageColumnIndex = -1;
         this.mListViewHosts.DefaultInlineEditColumnIndex = -1;
         this.mListViewHosts.DefaultShowFiltering = false;
         this.mListViewHosts.DesignProp = true;
         this.mListViewHosts.DisplayMessage = "";
         this.mListViewHosts.DoubleBuffer = true;
         this.mListViewHosts.DrawGrid = false;
         this.mListViewHosts.EnableClipboardCopying = true;
         this.mListViewHosts.EnableContextMenu = true;
         this.mListViewHosts.EnableDelete = false;
         this.mListViewHosts.EnableDrag = true;
         this.mListViewHosts.EnableRename = true;
         this.mListViewHosts.EnableSetRedraw = true;
         this.mListViewHosts.EnableShowInView = false;
         this.mListViewHosts.EnableShowInViewColor = false;
         this.mListViewHosts.EnableSubitemSelection = false;
         this.mListViewHosts.EndDrag = false;
         this.mListViewHosts.EndTrack = false;
         this.mListViewHosts.EscapeEdit = false;
         this.mListViewHosts.FullRowSelect = true;
         this.mListViewHosts.HasEmbeddedControls = false;
         this.mListViewHosts.HasFilterControl = false;
         this.mListViewHosts.HeaderColumnsWidthProp = "";
         this.mListViewHosts.HeaderControlHeight = 17;
         this.mListViewHosts.HeaderControlIntegral = 1;
         this.mListViewHosts.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListViewHosts.InitialExpandState = true;
         this.mListViewHosts.InsertItems = false;
         this.mListViewHosts.IntegralHeight = false;
         this.mListViewHosts.ItemHeight = 17;
         this.mListViewHosts.Loading = false;
         this.mListViewHosts.MatrixView = false;
         this.mListViewHosts.MaxLengthInlineEditing = 80;
         this.mListViewHosts.Name = "mListViewHosts";
         this.mListViewHosts.PropagateCheckboxStates = true;
         this.mListViewHosts.RemoveSelectionOnClick = true;
         this.mListViewHosts.RemovingItems = false;
         this.mListViewHosts.SavePropWhenDestroyed = false;
         this.mListViewHosts.SavePropWhenModified = true;
         this.mListViewHosts.ShowLines = false;
         this.mListViewHosts.SortedColumnProp = "";
         this.mListViewHosts.SubitemSelectionIndex = -1;
         this.mListViewHosts.TopLevelContextMenu = true;
         this.mListViewHosts.UseCompatibleStateImageBehavior = false;
         this.mListViewHosts.UseDefaultLinkColor = true;
         this.mListViewHosts.UseHeaderFont = true;
         this.mListViewHosts.UseInitialExpandState = true;
         this.mListViewHosts.View = System.Windows.Forms.View.Details;
         // 
         // mHostNameColumn
         // 
         this.mHostNameColumn.AllowDuplicateText = true;
         this.mHostNameColumn.AntiAliasedText = false;
         this.mHostNameColumn.CanCollapseExpand = false;
         this.mHostNameColumn.CanDisposeFont = true;
         this.mHostNameColumn.CanDrag = true;
         this.mHostNameColumn.CanEdit = false;
         this.mHostNameColumn.CanEditMultiSelect = false;
         this.mHostNameColumn.CanResize = true;
         this.mHostNameColumn.CanShowHide = true;
         this.mHostNameColumn.CanSort = true;
         this.mHostNameColumn.CheckBoxImage = null;
         this.mHostNameColumn.CheckBoxImageCount = 5;
         this.mHostNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mHostNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mHostNameColumn.CollapseExpandImage = null;
         this.mHostNameColumn.CollapseExpandImageCount = 2;
         this.mHostNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mHostNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mHostNameColumn.ColumnImage = null;
         this.mHostNameColumn.ColumnImageCount = 1;
         this.mHostNameColumn.ColumnImageCountEx = 1;
         this.mHostNameColumn.ColumnImageEx = null;
         this.mHostNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mHostNameColumn.Custom = false;
         this.mHostNameColumn.Disabled = false;
         this.mHostNameColumn.HasCheckBox = false;
         this.mHostNameColumn.HasMultiLineText = false;
         this.mHostNameColumn.HasRadioButton = false;
         this.mHostNameColumn.HdrColumnImageCount = 1;
         this.mHostNameColumn.HdrImageIndex = 0;
         this.mHostNameColumn.HeaderImage = null;
         this.mHostNameColumn.Hidden = false;
         this.mHostNameColumn.ImageOffset = 4;
         this.mHostNameColumn.IntegralHeight = false;
         this.mHostNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mHostNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mHostNameColumn.LinkLabel = false;
         this.mHostNameColumn.RadioButtonImage = null;
         this.mHostNameColumn.RadioButtonImageCount = 6;
         this.mHostNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mHostNameColumn.Selected = false;
         this.mHostNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mHostNameColumn.TagEx = null;
         resources.ApplyResources(this.mHostNameColumn, "mHostNameColumn");
         this.mHostNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mHostNameColumn.TextEx = "";
         this.mHostNameColumn.TextWrap = false;
         this.mHostNameColumn.ToolTip = null;
         this.mHostNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mHostNameColumn.ValidateValue = false;
         this.mHostNameColumn.WidthEx = 60;
         // 
         // mRadioButtonUserSelects
         // 
         resources.ApplyResources(this.mRadioButtonUserSelects, "mRadioButtonUserSelects");
         this.mRadioButtonUserSelects.Checked = true;
         this.mRadioButtonUserSelects.Name = "mRadioButtonUserSelects";
         this.mRadioButtonUserSelects.TabStop = true;
         this.mRadioButtonUserSelects.UseVisualStyleBackColor = true;
         this.mRadioButtonUserSelects.CheckedChanged += new System.EventHandler(this.OnDatastoreSelectionModeChanged);
         // 
         // mRadioButtonVCSelects
         // 
         resources.ApplyResources(this.mRadioButtonVCSelects, "mRadioButtonVCSelects");
         this.mRadioButtonVCSelects.Name = "mRadioButtonVCSelects";
         this.mRadioButtonVCSelects.TabStop = true;
         this.mRadioButtonVCSelects.UseVisualStyleBackColor = true;
         this.mRadioButtonVCSelects.CheckedChanged += new System.EventHandler(this.OnDatastoreSelectionModeChanged);
         // 
         // mRadioButtonUserAndVCSelects
         // 
         resources.ApplyResources(this.mRadioButtonUserAndVCSelects, "mRadioButtonUserAndVCSelects");
         this.mRadioButtonUserAndVCSelects.Name = "mRadioButtonUserAndVCSelects";
         this.mRadioButtonUserAndVCSelects.TabStop = true;
         this.mRadioButtonUserAndVCSelects.UseVisualStyleBackColor = true;
         this.mRadioButtonUserAndVCSelects.CheckedChanged += new System.EventHandler(this.OnDatastoreSelectionModeChanged);
         // 
         // mLinkTitle
         // 
         resources.ApplyResources(this.mLinkTitle, "mLinkTitle");
         this.mLinkTitle.Name = "mLinkTitle";
         this.mLinkTitle.TabStop = true;
         this.mLinkTitle.UseCompatibleTextRendering = true;
         this.mLinkTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTitleLinkClicked);
         // 
         // ClusterDasDatastoreHeartbeatingControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLinkTitle);
         this.Controls.Add(this.mRadioButtonUserAndVCSelects);
         this.Controls.Add(this.mRadioButtonVCSelects);
         this.Controls.Add(this.mRadioButtonUserSelects);
         this.Controls.Add(this.mStaticDatastores);
         this.Controls.Add(this.mStaticSelectedHosts);
         this.Controls.Add(this.mListViewDatastores);
         this.Controls.Add(this.mListViewHosts);
         this.Name = "ClusterDasDatastoreHeartbeatControl";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
