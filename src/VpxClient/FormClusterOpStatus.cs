/*
 * Shows the configuration issues of one cluster and its hosts in a three-column list of entity, HA
 * role and issue, or a "none" label when there are none. The constructor registers the row icons
 * and calls PopulateList. PopulateList waits for the inventory topology, then a pool thread
 * retrieves the cluster's name and config issues and, for each host, its name, config issues and
 * HA state, and stores them in mClusterContentArray and mHostContentArray. PopulateData then runs
 * PopulateIssues on the UI thread, which turns each issue into a row and calls EndLoading. The
 * refresh link repeats the whole sequence, and the list's Loading flag keeps two loads from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Vmomi.Core.PropertyCollector;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VmomiSupport;
using VmomiSupport.Inventory;
using VpxClient.Common.Localization;
using VpxClient.Cluster;
using VpxClientCommon.Util;
using Vmomi.Event;
using Vmomi.Cluster;
using Vmomi;
using QuabeVia;
using static Vmomi.Event.EventDescription;

namespace VpxClient {

   /// <summary>
   /// This is the host operation status form
   /// </summary>
   public class FormClusterOpStatus : Form {
      /// <summary>
      /// Holds the result of the last host retrieval, with one ObjectContent per host. It is
      /// written on the pool thread and read by PopulateIssues on the UI thread, and it is assigned
      /// only when the cluster has at least one host.
      /// </summary>
      private Vmomi.Core.PropertyCollector.ObjectContentArray mHostContentArray;
      /// <summary>
      /// Holds the result of the last cluster retrieval, with the cluster's name and config issues.
      /// It is written on the pool thread and read by PopulateIssues.
      /// </summary>
      private Vmomi.Core.PropertyCollector.ObjectContentArray mClusterContentArray;
      /// <summary>
      /// Used for the property retrievals, the topology walk and the event category lookups.
      /// </summary>
      private VmomiSupport.VcService mService;
      /// <summary>
      /// A null cluster makes PopulateList return without loading anything.
      /// </summary>
      private Vmomi.ClusterComputeResource mCluster;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mPanelClusterIssue;
      private System.Windows.Forms.Label staticClusterConfigIssuelabel;
      private EvteTo.CustomControls.ListViewEx mListViewIssues;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderEntity;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderHostRole;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderHaIssue;
      private System.Windows.Forms.Panel mPanelHostsList;
      private System.Windows.Forms.Button mButtonHelp;
      private System.Windows.Forms.Button mButtonClose;
      private System.Windows.Forms.Panel mPanelMain;
      /// <summary>
      /// Shown in place of mListViewIssues whenever a load adds no rows.
      /// </summary>
      private System.Windows.Forms.Label mNoneLabel;
      /// <summary>
      /// Disabled while a load is running, so a refresh cannot be clicked during it.
      /// </summary>
      private EvteTo.CustomControls.LinkLabelEx mLinkLabelRefresh;

      /// <summary>
      /// PopulateList only starts the load, and the rows are added later from pool-thread work, so
      /// the constructor returns with an empty list.
      /// </summary>
      public FormClusterOpStatus(Vmomi.ClusterComputeResource cluster) {
         InitializeComponent();

         // The order of AddColumnImage calls fixes the image indexes. Entity column: 0 is the
         // cluster and 1 is a host. Issue column: 0 is info, 1 is warning and 2 is alert.
         // AddClusterListItems, AddHostListItems and GetIssueImageIndex rely on these indexes.
         mColumnHeaderEntity.AddColumnImage(Resource.GetImage("icons/compute-resource"));
         mColumnHeaderEntity.AddColumnImage(Resource.GetImage("icons/host"));
         // Each image count is set right after its images are added and equals the number of
         // images just registered: 2 here and 3 for the issue column.
         mColumnHeaderEntity.ColumnImageCount = 2;
         mColumnHeaderHaIssue.AddColumnImage(Resource.GetImage("icons/info"));
         mColumnHeaderHaIssue.AddColumnImage(Resource.GetImage("icons/warning"));
         mColumnHeaderHaIssue.AddColumnImage(Resource.GetImage("icons/alert"));
         mColumnHeaderHaIssue.ColumnImageCount = 3;
         // The as-cast gives null when the cluster's service is not a VcService.
         mService = cluster.Service as VmomiSupport.VcService;
         mCluster = cluster;

         // Called last, because the load reads mService and mCluster.
         PopulateList();
      }

      /// <summary>
      /// Populates list with host cluster configurations
      /// </summary>
      /// <returns>None</returns>
      private void PopulateList() {

         // With no cluster nothing is fetched, and the list keeps its designer state.
         if (mCluster == null) {
            return;
         }

         // The Loading flag stops a second load from starting while one is still running. It is
         // cleared in EndLoading, after the issues are populated or a load fails, together with
         // re-enabling the refresh link.
         if (mListViewIssues.Loading) {
            return;
         }

         // The flag and the link are set before the asynchronous work is queued, so a refresh
         // click in the meantime is ignored.
         mListViewIssues.Loading = true;
         mLinkLabelRefresh.Enabled = false;
         // The list is cleared and made visible during the load. PopulateIssues decides afterwards
         // whether it stays visible.
         mListViewIssues.Items.Clear();
         SetActiveState(true);         

         // The host lookup below walks the inventory topology, so retrieval waits until that
         // topology is built. The callback can fire after the dialog has closed, hence the
         // IsDisposed check.
         VmomiSupport.Inventory.Utils.WaitForTopologyConstruction(mCluster.Service, delegate {
            if (IsDisposed) {
               return;
            }
            // Both retrievals are server round trips, so they run on a pool thread rather than the
            // UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                delegate(object obj) {
                   // The dialog may close between queuing and running this work item.
                   if (IsDisposed) {
                      return;
                   }

                   try {
                      Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = 
                         new Vmomi.Core.PropertyCollector.FilterSpecArray();

                      // The filter array holds only the cluster's filter, so this retrieval
                      // returns the cluster's name and config issues alone.
                      filterSpecArray.Append(GetFTRelatedClusterFilter(mCluster));
                      mClusterContentArray = mService.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);

                      // Every HostSystem below the cluster in the topology is collected, which is
                      // why the retrieval waited for topology construction.
                      var hosts = mService.Inventory.Topology.AllDescendentsOfType<Vmomi.HostSystem>(mCluster);
                      // With no hosts the host retrieval is skipped, and mHostContentArray keeps
                      // whatever it held before.
                      if (hosts != null && hosts.Count > 0) {
                         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecHostArray = 
                            new Vmomi.Core.PropertyCollector.FilterSpecArray();

                         // One filter per host is appended, so a single round trip returns one
                         // ObjectContent per host. For three hosts that means three filters and up
                         // to three contents.
                         foreach (var host in hosts) {
                            filterSpecHostArray.Append(GetFTRelatedHostFilter(host));
                         }
                         mHostContentArray = mService.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecHostArray);
                      }
                      // This runs on the pool thread; PopulateData moves the list update onto the
                      // UI thread.
                      PopulateData();
                   } catch (Exception e) {
                      // A failure in either retrieval or in PopulateData is logged, and the list
                      // keeps the cleared, visible state set before the load. Only the loading
                      // flag and the refresh link are restored.
                      QuabeVia.Utils.Log.Trace(e);
                      try {
                         if (!IsDisposed) {
                            // BeginInvoke queues EndLoading on the UI thread without waiting,
                            // because this catch runs on the pool thread.
                            BeginInvoke(new MethodInvoker(EndLoading));
                         }
                      } catch (InvalidOperationException) {
                         // The dialog closed before the loading state could be cleared.
                      }
                   }
                }));
         });

      }

      /// <summary>
      /// Populates data on the form
      /// </summary>
      /// <returns>None</returns>      
      private void PopulateData() {
         
         // Update the UI 
         if (this.InvokeRequired) {
            // Invoke blocks this worker until the list has been filled on the UI thread.
            this.Invoke(new MethodInvoker(PopulateIssues));
         }
         else {
            // When PopulateData is already on the UI thread, the issues are filled in directly.
            PopulateIssues();
         }

      }

      /// <summary>
      /// Cluster rows are added before host rows, so cluster issues head the list. If neither adds
      /// a row, the "none" label is shown instead of the list.
      /// </summary>
      private void PopulateIssues() {
         // Each cluster ObjectContent is expanded into rows before any host rows are added. A null
         // or empty result adds nothing.
         if (mClusterContentArray != null && mClusterContentArray.Count > 0) {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in mClusterContentArray) {
               AddClusterListItems(objContent.PropSet);
            }
         }

         if (mHostContentArray != null && mHostContentArray.Count > 0) {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent objContent in mHostContentArray) {
               AddHostListItems(objContent.PropSet);
            }
         }

         // The row count after both passes decides the display. With zero rows,
         // SetActiveState(false) hides the list and shows the none label.
         bool hasData = true;
         if (mListViewIssues.Items == null || mListViewIssues.Items.Count == 0) {
            hasData = false;
         }

         SetActiveState(hasData);

         // Called on the UI thread after the rows are in place, so a refresh becomes possible only
         // once this load has finished.
         EndLoading();
      }

      /// <summary>
      /// Clears the loading state and re-enables the refresh link after a load, failed or not.
      /// </summary>
      private void EndLoading() {
         // Clearing Loading lets the next PopulateList call go ahead.
         mListViewIssues.Loading = false;
         mLinkLabelRefresh.Enabled = true;
      }
      /// <summary>
      /// Fetch properties host configuration and ha state filter
      /// </summary>
      /// <returns>PC filter spec for FT config</returns>
      private Vmomi.Core.PropertyCollector.FilterSpec GetFTRelatedHostFilter(Vmomi.HostSystem host) {
         // Requests name, config issues and HA state for one host. These paths must match the
         // names compared in AddHostListItems.
         Vmomi.Core.PropertyCollector.FilterSpec ftConfigFetchFilter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = host;
         ftConfigFetchFilter.ObjectSet.Append(objSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.HostSystem);
         // Each path appended here is compared by name in AddHostListItems. A path that is added
         // without a matching branch there is fetched but ignored.
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.Name);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigIssue);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.DasHostState);
         ftConfigFetchFilter.PropSet.Append(propSpec);

         return ftConfigFetchFilter;
      }

      /// <summary>
      /// Fetch properties cluster configuration and config issue filter
      /// </summary>
      /// <returns>PC filter spec for Cluster properties</returns>
      private Vmomi.Core.PropertyCollector.FilterSpec GetFTRelatedClusterFilter(Vmomi.ClusterComputeResource cluster) {

         // Requests the name and config issues of the one cluster. These paths must match the
         // names compared in AddClusterListItems.
         Vmomi.Core.PropertyCollector.FilterSpec ftConfigFetchFilter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = cluster;
         ftConfigFetchFilter.ObjectSet.Append(objSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.ClusterComputeResource);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Name);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigIssue);
         ftConfigFetchFilter.PropSet.Append(propSpec);

         return ftConfigFetchFilter;
      }

      /// <summary>
      /// Properties may arrive in any order, so all values are collected before any row is added. A
      /// missing or null HA state leaves the role as the not-applicable text. A host without a
      /// config issue array adds no rows.
      /// </summary>
      private void AddHostListItems(Vmomi.DynamicPropertyArray properties) {
         string hostName = "";
         // The not-applicable role stays in place unless an HA state value arrives.
         string hostRole = Resource.GetString("Cluster.Das.NARole");
         EventArray eventArray = null;

         foreach (DynamicProperty dynamicProperty in properties) {
            // Properties with null values are skipped. A null name leaves the empty string, and a
            // null issue array means the host adds no rows.
            if (dynamicProperty.Val == null) {
               continue;
            }

            if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.Name) {
               hostName = (string)dynamicProperty.Val;
            }
            else if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigIssue) {
               eventArray = (EventArray)dynamicProperty.Val;
            }
            else if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Runtime.DasHostState) {
               // The as-cast gives null when the value is of another type.
               var dasFdmHostState = dynamicProperty.Val as DasFdmHostState;
               // Every state other than master is shown with the slave role text.
               if (dasFdmHostState.State == DasFdmAvailabilityStateLookup.MASTER_STATE) {
                  hostRole = Resource.GetString("Cluster.Das.MasterRole");
               }
               else {
                  hostRole = Resource.GetString("Cluster.Das.SlaveRole");
               }
            }
         }

         if (eventArray == null) {
            return;
         }

         // Each issue becomes its own row that repeats the host's name and role. A host with two
         // issues and the master state adds two rows, both showing the master role text.
         foreach (Event eve in eventArray) {
            // The category's ID is passed to AddItem, which maps it to an issue icon through
            // GetIssueImageIndex.
            var category = EventHelper.GetEventCategory(mService, eve);
            // Image index 1 is the host icon; each issue of the host becomes its own row.
            AddItem(hostName, hostRole,
               eve.FullFormattedMessage, category.ID, 1);
         }
      }

      /// <summary>
      /// Works like AddHostListItems but reads only the name and config issues, and adds its rows
      /// with an empty role. Properties with null values are skipped, and a cluster without an
      /// issue array adds no rows.
      /// </summary>
      private void AddClusterListItems(Vmomi.DynamicPropertyArray properties) {
         string clusterName = "";
         EventArray eventArray = null;

         foreach (DynamicProperty dynamicProperty in properties) {
            if (dynamicProperty.Val == null) {
               continue;
            }

            if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Name) {
               clusterName = (string)dynamicProperty.Val;
            }
            else if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigIssue) {
               eventArray = (EventArray)dynamicProperty.Val;
            }
         }

         if (eventArray == null) {
            return;
         }

         // A cluster with three issues adds three rows, each showing the cluster name and the
         // cluster icon.
         foreach (Event eve in eventArray) {
            var category = EventHelper.GetEventCategory(mService, eve);
            // Image index 0 is the cluster icon. Cluster rows have an empty role.
            AddItem(clusterName, "", eve.FullFormattedMessage, category.ID, 0); 
         }
      }

      /// <summary>
      /// Sub-item 1 holds the role, and sub-item 2 holds the issue text with its severity icon.
      /// </summary>
      private void AddItem(string name, string role, string issue, EventCategory? category, int imageIndex) {
         // The entity name goes into column 0 with the cluster or host image index given by the
         // caller.
         var item = mListViewIssues.AddItem(name, imageIndex);
         mListViewIssues.AddTextSubItem(item, "", 1, role);
         var txt = mListViewIssues.AddTextSubItem(item, "", 2, issue);
         txt.ImageIndex = GetIssueImageIndex(category);         
         // Each row is tagged with a new ItemInfo.
         mListViewIssues.SetItemTag(item, new ItemInfo());
         
         // The row joins the list only here, after its sub-items, icon and tag are set.
         mListViewIssues.Items.Add(item);
      }

      /// <summary>
      /// Exactly one of the list and the "none" label is visible at a time.
      /// </summary>
      private void SetActiveState(bool active) {
         mListViewIssues.Visible = active;
         mNoneLabel.Visible = !active;
      }

      /// <summary>
      /// Maps error to 2, warning to 1 and info to 0. A null or other category falls back to the
      /// info icon.
      /// </summary>
      private static int GetIssueImageIndex(EventCategory? category) {
         // For example, a warning category gives index 1, which is the warning image registered
         // second in the constructor.
         switch (category) {
            case EventCategory.error:
            return 2;
            case EventCategory.warning:
            return 1;
            case EventCategory.info:
               return 0;
            default:
               break;
         }
         return 0;
      }

      /// <summary>
      /// Maps each primary host name to its inventory name through the matching HostDasState node.
      /// Names with no matching node are skipped, and a null hostInfo gives an empty list.
      /// </summary>
      private List<string> GetPrimaryHosts(Vmomi.Cluster.DasAamHostInfo hostInfo) {
         // The inner break keeps only the first node whose name matches. For primary hosts "a" and
         // "b", where only "b" has a node, the result holds just the inventory name of b's host.
         var primaryHosts = new List<string>();
         if (hostInfo != null) {
            foreach (string primaryHostName in hostInfo.PrimaryHosts) {
               foreach (DasAamNodeState node in hostInfo.HostDasState) {
                  if (node.Name == primaryHostName) {
                     primaryHosts.Add(mService.Inventory.GetName(node.Host));
                     break;
                  }
               }
            }
         }
         return primaryHosts;
      }

      /// <summary>
      /// This button is also the form's AcceptButton and CancelButton, so Enter and Escape close
      /// the form as well.
      /// </summary>
      private void mButtonClose_Click(object sender, EventArgs e) {
         Close();
      }

      /// <summary>
      /// Reloads the issues. The click is ignored inside PopulateList while an earlier load is
      /// still running.
      /// </summary>
      private void mLinkLabelRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         PopulateList();
      }

      private void mButtonHelp_Click(object sender, EventArgs e) {
         // Opens the help topic with this ID.
         VmHelp.ShowHTMLHelp("IDH_CLUSTER_OP");
      }
      /// <summary>
      /// The components container holds the designer-created components. The base class disposes
      /// the form and its child controls.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer-generated layout. Most text and positions come from the form's resource file
      /// through ApplyResources. The column image counts set here are overwritten by the
      /// constructor. The columns are added to both Columns and ColumnsEx of the custom list.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClusterOpStatus));
         this.mPanelClusterIssue = new System.Windows.Forms.Panel();
         this.mLinkLabelRefresh = new EvteTo.CustomControls.LinkLabelEx();
         this.staticClusterConfigIssuelabel = new System.Windows.Forms.Label();
         this.mNoneLabel = new System.Windows.Forms.Label();
         this.mListViewIssues = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderEntity = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderHostRole = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderHaIssue = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mPanelHostsList = new System.Windows.Forms.Panel();
         this.mButtonClose = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mPanelMain = new System.Windows.Forms.Panel();
         this.mPanelClusterIssue.SuspendLayout();
         this.mPanelHostsList.SuspendLayout();
         this.mPanelMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelClusterIssue
         // 
         resources.ApplyResources(this.mPanelClusterIssue, "mPanelClusterIssue");
         this.mPanelClusterIssue.Controls.Add(this.mLinkLabelRefresh);
         this.mPanelClusterIssue.Controls.Add(this.staticClusterConfigIssuelabel);
         this.mPanelClusterIssue.MinimumSize = new System.Drawing.Size(792, 0);
         this.mPanelClusterIssue.Name = "mPanelClusterIssue";
         // 
         // mLinkLabelRefresh
         // 
         this.mLinkLabelRefresh.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mLinkLabelRefresh, "mLinkLabelRefresh");
         this.mLinkLabelRefresh.Name = "mLinkLabelRefresh";
         this.mLinkLabelRefresh.TabStop = true;
         this.mLinkLabelRefresh.VisitedLinkColor = System.Drawing.Color.Black;
         this.mLinkLabelRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelRefresh_LinkClicked);
         // 
         // staticClusterConfigIssuelabel
         // 
         resources.ApplyResources(this.staticClusterConfigIssuelabel, "staticClusterConfigIssuelabel");
         this.staticClusterConfigIssuelabel.Name = "staticClusterConfigIssuelabel";
         // 
         // mNoneLabel
         // 
         resources.ApplyResources(this.mNoneLabel, "mNoneLabel");
         this.mNoneLabel.Name = "mNoneLabel";
         // 
         // mListViewIssues
         // 
         this.mListViewIssues.AllowColumnReorder = true;
         this.mListViewIssues.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewIssues, "mListViewIssues");
         this.mListViewIssues.AntiAliasedText = false;
         this.mListViewIssues.ApplyMultiSelectionChanges = false;
         this.mListViewIssues.AutoResizeVertical = false;
         this.mListViewIssues.AutoSizeColumn = false;
         this.mListViewIssues.AutoSizeLastCol = false;
         this.mListViewIssues.BackColor = System.Drawing.Color.White;
         this.mListViewIssues.CacheFilteredItems = false;
         this.mListViewIssues.CanSelectColumn = true;
         this.mListViewIssues.CanSelectSubItem = true;
         this.mListViewIssues.CanShowHeaderContextMenu = true;
         this.mListViewIssues.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewIssues.CenterDraw = true;
         this.mListViewIssues.ChangeSelectionOnRightClick = true;
         this.mListViewIssues.CollapseExpandColumn = null;
         this.mListViewIssues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderEntity,
            this.mColumnHeaderHostRole,
            this.mColumnHeaderHaIssue});
         this.mListViewIssues.ColumnsEx.Add(this.mColumnHeaderEntity);
         this.mListViewIssues.ColumnsEx.Add(this.mColumnHeaderHostRole);
         this.mListViewIssues.ColumnsEx.Add(this.mColumnHeaderHaIssue);
         this.mListViewIssues.ComboBoxAutoSuggest = false;
         this.mListViewIssues.DefaultFilterColumns = null;
         this.mListViewIssues.DefaultImageColumn = 0;
         this.mListViewIssues.DefaultImageColumnIndex = -1;
         this.mListViewIssues.DefaultInlineEditColumnIndex = -1;
         this.mListViewIssues.DefaultShowFiltering = false;
         this.mListViewIssues.DesignProp = true;
         this.mListViewIssues.DisplayMessage = "";
         this.mListViewIssues.DoubleBuffer = true;
         this.mListViewIssues.DrawGrid = false;
         this.mListViewIssues.EnableClipboardCopying = true;
         this.mListViewIssues.EnableContextMenu = true;
         this.mListViewIssues.EnableDelete = false;
         this.mListViewIssues.EnableDrag = true;
         this.mListViewIssues.EnableRename = true;
         this.mListViewIssues.EnableSetRedraw = true;
         this.mListViewIssues.EnableShowInView = false;
         this.mListViewIssues.EnableShowInViewColor = false;
         this.mListViewIssues.EnableSubitemSelection = true;
         this.mListViewIssues.EndDrag = false;
         this.mListViewIssues.EndTrack = true;
         this.mListViewIssues.EscapeEdit = false;
         this.mListViewIssues.FullRowSelect = true;
         this.mListViewIssues.HasEmbeddedControls = false;
         this.mListViewIssues.HasFilterControl = false;
         this.mListViewIssues.HeaderColumnsWidthProp = "";
         this.mListViewIssues.HeaderControlHeight = 17;
         this.mListViewIssues.HeaderControlIntegral = 1;
         this.mListViewIssues.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LargeIcons;
         this.mListViewIssues.InitialExpandState = true;
         this.mListViewIssues.InsertItems = false;
         this.mListViewIssues.IntegralHeight = false;
         this.mListViewIssues.ItemHeight = 17;
         this.mListViewIssues.Loading = false;
         this.mListViewIssues.MatrixView = false;
         this.mListViewIssues.MaxLengthInlineEditing = 80;
         this.mListViewIssues.Name = "mListViewIssues";
         this.mListViewIssues.PropagateCheckboxStates = true;
         this.mListViewIssues.RemoveSelectionOnClick = true;
         this.mListViewIssues.RemovingItems = false;
         this.mListViewIssues.SavePropWhenDestroyed = false;
         this.mListViewIssues.SavePropWhenModified = true;
         this.mListViewIssues.ShowLines = false;
         this.mListViewIssues.SortedColumnProp = "";
         this.mListViewIssues.SubitemSelectionIndex = -1;
         this.mListViewIssues.TopLevelContextMenu = true;
         this.mListViewIssues.UseCompatibleStateImageBehavior = false;
         this.mListViewIssues.UseDefaultLinkColor = true;
         this.mListViewIssues.UseHeaderFont = true;
         this.mListViewIssues.UseInitialExpandState = true;
         this.mListViewIssues.View = System.Windows.Forms.View.Details;
         // 
         // mColumnHeaderEntity
         // 
         this.mColumnHeaderEntity.AllowDuplicateText = true;
         this.mColumnHeaderEntity.AntiAliasedText = false;
         this.mColumnHeaderEntity.CanCollapseExpand = false;
         this.mColumnHeaderEntity.CanDisposeFont = true;
         this.mColumnHeaderEntity.CanDrag = true;
         this.mColumnHeaderEntity.CanEdit = false;
         this.mColumnHeaderEntity.CanEditMultiSelect = false;
         this.mColumnHeaderEntity.CanResize = true;
         this.mColumnHeaderEntity.CanShowHide = true;
         this.mColumnHeaderEntity.CanSort = true;
         this.mColumnHeaderEntity.CheckBoxImage = null;
         this.mColumnHeaderEntity.CheckBoxImageCount = 5;
         this.mColumnHeaderEntity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnHeaderEntity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderEntity.CollapseExpandImage = null;
         this.mColumnHeaderEntity.CollapseExpandImageCount = 2;
         this.mColumnHeaderEntity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderEntity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LargeIcons;
         this.mColumnHeaderEntity.ColumnImage = null;
         this.mColumnHeaderEntity.ColumnImageCount = 1;
         this.mColumnHeaderEntity.ColumnImageCountEx = 1;
         this.mColumnHeaderEntity.ColumnImageEx = null;
         this.mColumnHeaderEntity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.mColumnHeaderEntity.Custom = false;
         this.mColumnHeaderEntity.Disabled = false;
         this.mColumnHeaderEntity.HasCheckBox = false;
         this.mColumnHeaderEntity.HasMultiLineText = false;
         this.mColumnHeaderEntity.HasRadioButton = false;
         this.mColumnHeaderEntity.HdrColumnImageCount = 1;
         this.mColumnHeaderEntity.HdrImageIndex = 0;
         this.mColumnHeaderEntity.HeaderImage = null;
         this.mColumnHeaderEntity.Hidden = false;
         this.mColumnHeaderEntity.ImageOffset = 4;
         this.mColumnHeaderEntity.IntegralHeight = false;
         this.mColumnHeaderEntity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderEntity.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderEntity.LinkLabel = false;
         this.mColumnHeaderEntity.RadioButtonImage = null;
         this.mColumnHeaderEntity.RadioButtonImageCount = 4;
         this.mColumnHeaderEntity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderEntity.Selected = false;
         this.mColumnHeaderEntity.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderEntity.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderEntity, "mColumnHeaderEntity");
         this.mColumnHeaderEntity.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnHeaderEntity.TextEx = "";
         this.mColumnHeaderEntity.TextWrap = false;
         this.mColumnHeaderEntity.ToolTip = null;
         this.mColumnHeaderEntity.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderEntity.ValidateValue = false;
         this.mColumnHeaderEntity.WidthEx = 150;
         // 
         // mColumnHeaderHostRole
         // 
         this.mColumnHeaderHostRole.AllowDuplicateText = true;
         this.mColumnHeaderHostRole.AntiAliasedText = false;
         this.mColumnHeaderHostRole.CanCollapseExpand = false;
         this.mColumnHeaderHostRole.CanDisposeFont = true;
         this.mColumnHeaderHostRole.CanDrag = true;
         this.mColumnHeaderHostRole.CanEdit = false;
         this.mColumnHeaderHostRole.CanEditMultiSelect = false;
         this.mColumnHeaderHostRole.CanResize = true;
         this.mColumnHeaderHostRole.CanShowHide = true;
         this.mColumnHeaderHostRole.CanSort = true;
         this.mColumnHeaderHostRole.CheckBoxImage = null;
         this.mColumnHeaderHostRole.CheckBoxImageCount = 5;
         this.mColumnHeaderHostRole.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnHeaderHostRole.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHostRole.CollapseExpandImage = null;
         this.mColumnHeaderHostRole.CollapseExpandImageCount = 2;
         this.mColumnHeaderHostRole.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHostRole.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LargeIcons;
         this.mColumnHeaderHostRole.ColumnImage = null;
         this.mColumnHeaderHostRole.ColumnImageCount = 1;
         this.mColumnHeaderHostRole.ColumnImageCountEx = 1;
         this.mColumnHeaderHostRole.ColumnImageEx = null;
         this.mColumnHeaderHostRole.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.mColumnHeaderHostRole.Custom = false;
         this.mColumnHeaderHostRole.Disabled = false;
         this.mColumnHeaderHostRole.HasCheckBox = false;
         this.mColumnHeaderHostRole.HasMultiLineText = false;
         this.mColumnHeaderHostRole.HasRadioButton = false;
         this.mColumnHeaderHostRole.HdrColumnImageCount = 1;
         this.mColumnHeaderHostRole.HdrImageIndex = 0;
         this.mColumnHeaderHostRole.HeaderImage = null;
         this.mColumnHeaderHostRole.Hidden = false;
         this.mColumnHeaderHostRole.ImageOffset = 4;
         this.mColumnHeaderHostRole.IntegralHeight = false;
         this.mColumnHeaderHostRole.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderHostRole.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderHostRole.LinkLabel = false;
         this.mColumnHeaderHostRole.RadioButtonImage = null;
         this.mColumnHeaderHostRole.RadioButtonImageCount = 4;
         this.mColumnHeaderHostRole.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHostRole.Selected = false;
         this.mColumnHeaderHostRole.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderHostRole.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderHostRole, "mColumnHeaderHostRole");
         this.mColumnHeaderHostRole.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnHeaderHostRole.TextEx = "";
         this.mColumnHeaderHostRole.TextWrap = false;
         this.mColumnHeaderHostRole.ToolTip = null;
         this.mColumnHeaderHostRole.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHostRole.ValidateValue = false;
         this.mColumnHeaderHostRole.WidthEx = 98;
         // 
         // mColumnHeaderHaIssue
         // 
         this.mColumnHeaderHaIssue.AllowDuplicateText = true;
         this.mColumnHeaderHaIssue.AntiAliasedText = false;
         this.mColumnHeaderHaIssue.CanCollapseExpand = false;
         this.mColumnHeaderHaIssue.CanDisposeFont = true;
         this.mColumnHeaderHaIssue.CanDrag = true;
         this.mColumnHeaderHaIssue.CanEdit = false;
         this.mColumnHeaderHaIssue.CanEditMultiSelect = false;
         this.mColumnHeaderHaIssue.CanResize = true;
         this.mColumnHeaderHaIssue.CanShowHide = true;
         this.mColumnHeaderHaIssue.CanSort = true;
         this.mColumnHeaderHaIssue.CheckBoxImage = null;
         this.mColumnHeaderHaIssue.CheckBoxImageCount = 5;
         this.mColumnHeaderHaIssue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnHeaderHaIssue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHaIssue.CollapseExpandImage = null;
         this.mColumnHeaderHaIssue.CollapseExpandImageCount = 2;
         this.mColumnHeaderHaIssue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHaIssue.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LargeIcons;
         this.mColumnHeaderHaIssue.ColumnImage = null;
         this.mColumnHeaderHaIssue.ColumnImageCount = 1;
         this.mColumnHeaderHaIssue.ColumnImageCountEx = 1;
         this.mColumnHeaderHaIssue.ColumnImageEx = null;
         this.mColumnHeaderHaIssue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.mColumnHeaderHaIssue.Custom = false;
         this.mColumnHeaderHaIssue.Disabled = false;
         this.mColumnHeaderHaIssue.HasCheckBox = false;
         this.mColumnHeaderHaIssue.HasMultiLineText = false;
         this.mColumnHeaderHaIssue.HasRadioButton = false;
         this.mColumnHeaderHaIssue.HdrColumnImageCount = 1;
         this.mColumnHeaderHaIssue.HdrImageIndex = 0;
         this.mColumnHeaderHaIssue.HeaderImage = null;
         this.mColumnHeaderHaIssue.Hidden = false;
         this.mColumnHeaderHaIssue.ImageOffset = 4;
         this.mColumnHeaderHaIssue.IntegralHeight = false;
         this.mColumnHeaderHaIssue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderHaIssue.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderHaIssue.LinkLabel = false;
         this.mColumnHeaderHaIssue.RadioButtonImage = null;
         this.mColumnHeaderHaIssue.RadioButtonImageCount = 6;
         this.mColumnHeaderHaIssue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHaIssue.Selected = false;
         this.mColumnHeaderHaIssue.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderHaIssue.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderHaIssue, "mColumnHeaderHaIssue");
         this.mColumnHeaderHaIssue.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnHeaderHaIssue.TextEx = "";
         this.mColumnHeaderHaIssue.TextWrap = true;
         this.mColumnHeaderHaIssue.ToolTip = null;
         this.mColumnHeaderHaIssue.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHaIssue.ValidateValue = false;
         this.mColumnHeaderHaIssue.WidthEx = 430;
         // 
         // mPanelHostsList
         // 
         resources.ApplyResources(this.mPanelHostsList, "mPanelHostsList");
         this.mPanelHostsList.Controls.Add(this.mListViewIssues);
         this.mPanelHostsList.Controls.Add(this.mNoneLabel);
         this.mPanelHostsList.MinimumSize = new System.Drawing.Size(792, 0);
         this.mPanelHostsList.Name = "mPanelHostsList";
         // 
         // mButtonClose
         // 
         resources.ApplyResources(this.mButtonClose, "mButtonClose");
         this.mButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonClose.Name = "mButtonClose";
         this.mButtonClose.UseVisualStyleBackColor = true;
         this.mButtonClose.Click += new System.EventHandler(this.mButtonClose_Click);
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mPanelMain
         // 
         resources.ApplyResources(this.mPanelMain, "mPanelMain");
         this.mPanelMain.Controls.Add(this.mPanelHostsList);
         this.mPanelMain.Controls.Add(this.mPanelClusterIssue);
         this.mPanelMain.Name = "mPanelMain";
         // 
         // FormClusterOpStatus
         // 
         this.AcceptButton = this.mButtonClose;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.CancelButton = this.mButtonClose;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mPanelMain);
         this.Controls.Add(this.mButtonClose);
         this.Controls.Add(this.mButtonHelp);
         this.Name = "FormClusterOpStatus";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         this.mPanelClusterIssue.ResumeLayout(false);
         this.mPanelClusterIssue.PerformLayout();
         this.mPanelHostsList.ResumeLayout(false);
         this.mPanelHostsList.PerformLayout();
         this.mPanelMain.ResumeLayout(false);
         this.mPanelMain.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
