/*
 * Fills a datacenter summary panel with counts of clusters, hosts, VMs, datastores and networks, a
 * notice when alarm actions are off, and a list of datacenter commands. Setting a managed object
 * resets four retrieval flags, subscribes to inventory topology changes and permission-disability
 * updates, and creates a property filter. Topology changes supply the cluster, host and VM counts,
 * while OnUpdates supplies the datastore and network counts and the alarm flag. The General panel
 * stays in its loading state until all four flags are set. RefreshCommandList recomputes each
 * command's visibility and enablement, and clicks dispatch on the method stored with the item.
 */
using VpxClient.Common.Util;
using VpxClient.Common.Controls;
using static VpxClient.Common.UiCommands;

namespace VpxClient
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;

   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;

   using VpxClient.Common.Localization;
   using VpxClientCommon;

   using QuabeVia;
   using QuabeVia.Utils;

   using PrivMeta = VmomiSupport.MetaTypes.Vmomi.Folder;
   using VmMeta   = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;
   using Globals  = VpxClient.Common.Globals;
   using Helper   = VpxClient.Common.Util.Helper;

   /// <summary>
   /// Summary view for a single datacenter, identified by the Id "DatacenterSummary".
   /// </summary>
   public class DatacenterSummaryView : ViewData
   {
      //====================================================================================================
      // Fields
      //====================================================================================================

      private bool mTopologyRetrieved;
      /// <summary>
      /// Together with mTopologyRetrieved, these flags record which of the four data sources has
      /// reported since the last EnterLoadingState. UpdateLoadingState keeps the General panel
      /// loading until every one is true.
      /// </summary>
      private bool mDataStoresRetrieved;
      private bool mNetworksRetrieved;
      private bool mAlarmActionsRetrieved;

      private System.ComponentModel.IContainer components;
      private SlidePanel mSlidePanelGeneral;
      private SlidePanel mSlidePanelCommands;
      private EvteTo.CustomControls.CommandList mCommandList;
      private System.Windows.Forms.Panel mPnlGeneral;
      private System.Windows.Forms.Panel mPnlGeneralSettings;
      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
      /// <summary>
      /// The mLabel* labels receive numbers at runtime. Their sLabel* partners are captions whose
      /// text comes only from the form resources.
      /// </summary>
      private System.Windows.Forms.Label mLabelVms;
      private System.Windows.Forms.Label mLabelNetworks;
      private System.Windows.Forms.Label mLabelDataStores;
      private System.Windows.Forms.Label sLabelHosts;
      private System.Windows.Forms.Label mLabelHosts;
      private System.Windows.Forms.Label sLabelVms;
      private System.Windows.Forms.Label mLabelClusters;
      private System.Windows.Forms.Label sLabelClusters;
      private System.Windows.Forms.Label sLabelNetworks;
      private System.Windows.Forms.Label sLabelDataStores;
      /// <summary>
      /// Shown only when the server reports that alarm actions are disabled on the datacenter.
      /// </summary>
      private System.Windows.Forms.Panel mPnlAlarmActions;
      private System.Windows.Forms.Label staticAlarmActions;
      private EvteTo.CustomControls.LabelEx staticDisabled;
      /// <summary>
      /// Outer two-row table, with the General panel in row 0 and the Commands panel in row 1.
      /// </summary>
      private System.Windows.Forms.TableLayoutPanel mPlaceHolderTableLayoutPanel;

      //====================================================================================================
      // Constructors and Destructors
      //====================================================================================================

      public DatacenterSummaryView()
      {
         // Must run first, because it creates the slide panels and command list that the next
         // lines use.
         this.InitializeComponent();

         // Replaces the empty header texts that InitializeComponent assigns with localized
         // strings.
         this.mSlidePanelGeneral.HeaderText  = Resource.GetString("vpxClient.DatacenterSummaryView.General");
         this.mSlidePanelCommands.HeaderText = Resource.GetString("vpxClient.DatacenterSummaryView.Commands");

         this.InitCommandList();
      }

      //====================================================================================================
      // Properties
      //====================================================================================================

      public override string Id { get { return "DatacenterSummary"; } }

      //====================================================================================================
      // Events and delegates
      //====================================================================================================

      public override void OnFirstVimContext()
      {
         // With no navigation view, no tree-style handler is attached and no refresh happens here.
         // The command list is still refreshed later by OnTopologyConstructed and by permission
         // updates.
         if (Globals.TheNavView != null)
         {
            this.RefreshCommandList();
            Globals.TheNavView.TreeStyleChanged += this.OnNavViewTreeStyleChange;
         }
         // The base call comes after the local refresh and subscription.
         base.OnFirstVimContext();
      }

      //====================================================================================================
      // Public methods
      //====================================================================================================

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // The spec names only the Datacenter type, which matches what RefreshCommandList
            // expects to find as the first value of VimContext.Data.
            var dynPropSpec = new DynamicPropertySpecImpl();
            dynPropSpec.AddPropertyId(typeof(Vmomi.Datacenter));
            return dynPropSpec;
         }
      }

      //====================================================================================================
      // Protected methods
      //====================================================================================================

      protected void InitCommandList()
      {
         // Order matters: the image index passed to each Items.Add below is a position in this
         // list. For example, NewCluster uses index 1, the compute-resource icon.
         var imageList = new ImageList();
         imageList.ImageSize  = new Size(16, 16);
         imageList.ColorDepth = ColorDepth.Depth16Bit;
         imageList.Images.Add(Resource.GetImage("icons/new-host-16"));
         imageList.Images.Add(Resource.GetImage("icons/compute-resource"));
         imageList.Images.Add(Resource.GetImage("icons/folder"));
         imageList.Images.Add(Resource.GetImage("icons/dvs-new"));
         imageList.Images.Add(Resource.GetImage("icons/vm-migrate"));
         this.mCommandList.ImageList = imageList;

         // The CommandListItemInfo given here is what both handlers read back from item.Tag. It
         // pairs the method used for dispatch with the privileges checked for enabling.
         this.mCommandList.Items.Add(Resource.GetString("vpxClient.DatacenterSummaryView.AddHost"),
                                      0,
                                      new CommandListItemInfo
                                      (
                                         PrivMeta.AddStandaloneHost,
                                         VmomiSupport.PrivilegeIds.Host.Inventory.AddStandaloneHost
                                      ));

         this.mCommandList.Items.Add(Resource.GetString("vpxClient.DatacenterSummaryView.NewCluster"),
                                      1,
                                      new CommandListItemInfo
                                      (
                                         PrivMeta.CreateCluster,
                                         VmomiSupport.PrivilegeIds.Host.Inventory.CreateCluster
                                      ));

         this.mCommandList.Items.Add(Resource.GetString("vpxClient.DatacenterSummaryView.NewFolder"),
                                      2,
                                      new CommandListItemInfo
                                      (
                                         PrivMeta.CreateFolder,
                                         VmomiSupport.PrivilegeIds.Folder.Create
                                      ));
         this.mCommandList.Items.Add(Resource.GetString("vpxClient.DatacenterSummaryView.NewDVS"),
                                      3,
                                      new CommandListItemInfo
                                      (
                                         PrivMeta.CreateDistributedVirtualSwitch,
                                         VmomiSupport.PrivilegeIds.DVSwitch.Create
                                      ));
         // The privilege list is empty, so RefreshCommandList's Count > 0 test fails and this item
         // is always enabled. Only its visibility varies.
         this.mCommandList.Items.Add(Resource.GetString("vpxClient.DatacenterSummaryView.MigrateVMNetworking"),
                                      4,
                                      new CommandListItemInfo
                                      ( VmMeta.Reconfigure,
                                      new System.Collections.ArrayList()));

         // Items are added before the handler is attached, and ShrinkWrap runs only after the full
         // list of five items exists.
         this.mCommandList.ItemClicked += this.mCommandList_ItemClicked;

         this.mSlidePanelCommands.ShrinkWrap();
      }

      private void mCommandList_ItemClicked(Object sender, CommandListItem item)
      {
         // There is no null check on info here. Every item added by InitCommandList carries one,
         // and a missing Tag would throw on info.Method.
         var info           = (CommandListItemInfo) item.Tag;
         var method         = info.Method;
         // The cast throws if ManagedObject is not a Datacenter. No fallback to VimContext.Data is
         // used here.
         var dataCenter     = (Vmomi.Datacenter) this.ManagedObject;

         // Branches compare against the same method constants used in InitCommandList. The first
         // match dispatches and returns.
         if (method == PrivMeta.AddStandaloneHost)
         {
            Datacenter.AddHost(dataCenter);
            return;
         }

         if (method == PrivMeta.CreateCluster)
         {
            Datacenter.CreateCluster(dataCenter);
            return;
         }

         if (method == PrivMeta.CreateFolder)
         {
            Datacenter.CreateFolder(dataCenter);
            return;
         }
         if (method == PrivMeta.CreateDistributedVirtualSwitch)
         {
            Datacenter.CreateDVS(dataCenter);
            return;
         }

         // Last branch, so it needs no return. A method matching none of the five branches does
         // nothing.
         if (method == VmMeta.Reconfigure)
         {
            Datacenter.MigrateVMs(dataCenter, null);
         }
      }

      /// <summary>
      /// With no managed object nothing is subscribed and the loading state is left as it was.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         if (this.ManagedObject != null)
         {
            // Flags are reset before the subscription and the direct topology call below. That
            // call sets mTopologyRetrieved immediately, so only the three filter-driven flags
            // remain pending.
            this.EnterLoadingState();

            this.VIService.Inventory.Topology.ChangeListeners +=
               this.OnInventoryTopologyChange;
            // Counted once now: the topology raises its change only when the inventory changes.
            this.OnInventoryTopologyChange(null);
            // The explicit NotifyHandler cast gives the same delegate shape that
            // CleanupManagedObjectRelatedData passes to RemoveHandler.
            this.VIService.PermissionsManager.AddHandler((Vmomi.ManagedEntity)this.ManagedObject,
                                                          (NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>)
                                                          this.OnDisabledMethodChange);
            // Requests datastore count, network count and alarm-actions state. Their values arrive
            // through OnUpdates.
            this.CreateDatacenterFilter();
            base.RefreshManagedObjectRelatedData();
         }
      }

      /// <summary>
      /// Undoes exactly what RefreshManagedObjectRelatedData subscribed, guarded by the same null
      /// check.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (this.ManagedObject == null)
         {
            return;
         }

         this.VIService.Inventory.Topology.ChangeListeners -=
            this.OnInventoryTopologyChange;
         this.VIService.PermissionsManager.RemoveHandler((Vmomi.ManagedEntity)this.ManagedObject,
                                                          (NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>)
                                                          this.OnDisabledMethodChange);

         // Forces the loading indicator off even if some data never arrived, so it is not left
         // spinning.
         this.ExitLoadingState();

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// The command list is refreshed once the topology exists, because the permission checks
      /// below are evaluated against the datacenter's inventory.
      /// </summary>
      protected override void OnTopologyConstructed()
      {
         this.RefreshCommandList();
      }

      /// <summary>
      /// Any change in disabled methods re-evaluates all items, not just the affected one.
      /// </summary>
      protected virtual void OnDisabledMethodChange(VmomiSupport.EntityDisabilityUpdateArgs e)
      {
         this.RefreshCommandList();
      }

      /// <summary>
      /// Uses ManagedObject when it is a Datacenter, and otherwise the first value of the VIM
      /// context data if that value is a Datacenter.
      /// </summary>
      private void RefreshCommandList()
      {
         var datacenter    = this.ManagedObject as Vmomi.Datacenter;
         if (datacenter == null)
         {
            var propSet    = this.VimContext.Data;
            if (propSet != null && propSet.Values.Length > 0 && propSet.Values[0] is Vmomi.Datacenter)
            {
               datacenter = propSet.Values[0] as Vmomi.Datacenter;
            }
         }

         // Without a datacenter, items keep whatever visibility and enablement they already had.
         if (datacenter == null)
         {
            return;
         }

         foreach (CommandListItem item in this.mCommandList.Items)
         {
            var info = (CommandListItemInfo) item.Tag;
            // In debug builds the assert reports an item lacking info. In all builds the next
            // check skips that item.
            VpxDebug.Assert(info != null,
                            "CommandListItemInfo object for command item: [" + item.Text + "] is null.");

            if (info == null)
            {
               continue;
            }

            // Host, cluster and folder commands are visible only when the datacenter permits a new
            // child of the matching type.
            if (info.Method == PrivMeta.AddStandaloneHost)
            {
               item.Visible = Datacenter.IsNewOfChildTypePermitted(datacenter, typeof(Vmomi.HostSystem));
            }
            else
            if (info.Method == PrivMeta.CreateCluster)
            {
               item.Visible = Datacenter.IsNewOfChildTypePermitted(datacenter, typeof(Vmomi.ClusterComputeResource));
            }
            else
            if (info.Method == PrivMeta.CreateFolder)
            {
               item.Visible = Datacenter.IsNewOfChildTypePermitted(datacenter, typeof(Vmomi.Folder));
            }
            else
            if (info.Method == PrivMeta.CreateDistributedVirtualSwitch)
            {
               // Visibility of the distributed-switch command is decided entirely by the shared
               // helper.
               item.Visible = Common.Util.Helper.ShowCreateDVSCommandInDatacenter(datacenter);
            }
            else
            if (info.Method == VmMeta.Reconfigure)
            {
               // Shown only in the global hierarchy tree style with VM compression, or with no
               // navigation view, as the other commands take it. The tree-style change handler
               // calls this method again.
               item.Visible = Globals.TheNavView == null || Globals.TheNavView.TreeStyle == TreeStyles.Physical;
            }

            // Fetched inside the loop, so the disabled-method set is queried once per item rather
            // than once per refresh.
            var disabledMethods = datacenter.Service.PermissionsManager.MethodsDisabledOnEntity(datacenter);
            // A null or empty privilege list means enabled. Otherwise HasPrivilege decides, given
            // the disabled methods. For example, AddHost with one privilege is enabled only when
            // HasPrivilege returns true.
            item.Enabled        = info.Privilege != null && info.Privilege.Count > 0
                                      ? Common.Util.Helper.HasPrivilege(datacenter, disabledMethods, info.Method, info.Privilege)
                                      : true;
         }
      }

      /// <summary>
      /// Ignores args and recounts from scratch, which is why RefreshManagedObjectRelatedData can
      /// call it with null.
      /// </summary>
      private void OnInventoryTopologyChange(VmomiSupport.Inventory.TopologyChangeEventArgs args)
      {
         // Recursive containment counts matching entities at any depth below the datacenter, not
         // just its direct children.
         var clusterCount =
            VmomiSupport.Inventory.Utils.ChildCountOfType<Vmomi.ClusterComputeResource>((Vmomi.Datacenter)this.ManagedObject,
                                                                                        VmomiSupport.Inventory.ContainmentType.Recursive);
         var hostCount    =
            VmomiSupport.Inventory.Utils.ChildCountOfType<Vmomi.HostSystem>((Vmomi.Datacenter)this.ManagedObject,
                                                                            VmomiSupport.Inventory.ContainmentType.Recursive);
         var vmCount      =
            VmomiSupport.Inventory.Utils.ChildCountOfType<Vmomi.VirtualMachine>((Vmomi.Datacenter)this.ManagedObject,
                                                                                VmomiSupport.Inventory.ContainmentType.Recursive);
         this.mLabelClusters.Text = clusterCount.ToString();
         this.mLabelHosts.Text    = hostCount.ToString();
         this.mLabelVms.Text      = vmCount.ToString();

         // Only the topology flag is set here; the other three are set from OnUpdates.
         this.mTopologyRetrieved = true;
         this.UpdateLoadingState();
      }

      private void CreateDatacenterFilter()
      {
         // One object spec for the current datacenter only.
         var filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         var objSpec    = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = this.ManagedObject;

         filterSpec.ObjectSet.Append(objSpec);

         // OnUpdates recognizes changes by comparing change.Name with these same property paths.
         filterSpec.PropSet = new PropertyPath[]
         {
            VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore.Length,
            VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network.Length,
            ((VmomiSupport.MetaTypes.Vmomi.ManagedEntity) VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath).AlarmActionsEnabled
         }.ToPropSpecs();

         // The filter is created through the base class, whose update delivery invokes OnUpdates.
         this.CreateFilter(filterSpec);
      }

      /// <summary>
      /// Walks filter updates, then object updates, then individual property changes, handling only
      /// the three properties the filter requested.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet)
               {
                  foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet)
                  {
                     // Each recognized property writes its label or panel, sets its flag and
                     // re-checks loading. Changes arriving one by one clear the indicator only
                     // after the last of the four reports.
                     if (change.Name == VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore.Length)
                     {
                        this.mLabelDataStores.Text = change.Val.ToString();
                        this.mDataStoresRetrieved  = true;
                        this.UpdateLoadingState();
                     }
                     else
                     if (change.Name == VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network.Length)
                     {
                        this.mLabelNetworks.Text = change.Val.ToString();
                        this.mNetworksRetrieved  = true;
                        this.UpdateLoadingState();
                     }
                     else
                     if (change.Name ==
                         ((VmomiSupport.MetaTypes.Vmomi.ManagedEntity) VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath).AlarmActionsEnabled
                         && change.Val != null)
                     {
                        // Visibility is the inverse of the value: false (actions disabled) shows
                        // the notice. A null value is skipped, so its flag stays unset and the
                        // panel keeps loading.
                        this.mPnlAlarmActions.Visible = !(bool) change.Val;
                        this.mAlarmActionsRetrieved   = true;
                        this.UpdateLoadingState();
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception, such as a null value in the count branches, is logged. The rest of
            // that batch is then skipped.
            Log.Trace(ex);
         }
      }

      /// <summary>
      /// Command visibility depends on the navigation tree style, so a style change re-runs the
      /// whole refresh.
      /// </summary>
      private void OnNavViewTreeStyleChange(object sender, EventArgs e)
      {
         this.RefreshCommandList();
      }

      /// <summary>
      /// Clearing all four flags makes UpdateLoadingState switch the General panel to loading.
      /// </summary>
      private void EnterLoadingState()
      {
         this.mTopologyRetrieved      = false;
         this.mDataStoresRetrieved    = false;
         this.mNetworksRetrieved      = false;
         this.mAlarmActionsRetrieved  = false;
         this.UpdateLoadingState();
      }

      /// <summary>
      /// Unlike UpdateLoadingState, this ignores the flags entirely.
      /// </summary>
      private void ExitLoadingState()
      {
         this.mSlidePanelGeneral.Loading = false;
      }

      /// <summary>
      /// Loading is true while any flag is false. For example, topology and datastores done but
      /// networks and alarms pending still gives true.
      /// </summary>
      private void UpdateLoadingState()
      {
         this.mSlidePanelGeneral.Loading = !this.mTopologyRetrieved || !this.mDataStoresRetrieved ||
                                            !this.mNetworksRetrieved || !this.mAlarmActionsRetrieved;
      }

      /// <summary>
      /// Only components is disposed here. Child controls are left to the base Dispose.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer-style layout: controls are created, layout is suspended, resources supply
      /// positions and caption text, and layout resumes at the end. Header texts set to empty here
      /// are replaced by the constructor.
      /// </summary>
      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(DatacenterSummaryView));
         this.mPlaceHolderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mSlidePanelGeneral           = new SlidePanel();
         this.mPnlGeneral                  = new System.Windows.Forms.Panel();
         this.mPnlAlarmActions             = new System.Windows.Forms.Panel();
         this.staticDisabled               = new EvteTo.CustomControls.LabelEx();
         this.staticAlarmActions           = new System.Windows.Forms.Label();
         this.mPnlGeneralSettings          = new System.Windows.Forms.Panel();
         this.mTableLayoutPanel            = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelVms                    = new System.Windows.Forms.Label();
         this.mLabelNetworks               = new System.Windows.Forms.Label();
         this.mLabelDataStores             = new System.Windows.Forms.Label();
         this.sLabelHosts                  = new System.Windows.Forms.Label();
         this.mLabelHosts                  = new System.Windows.Forms.Label();
         this.mLabelClusters               = new System.Windows.Forms.Label();
         this.sLabelClusters               = new System.Windows.Forms.Label();
         this.sLabelNetworks               = new System.Windows.Forms.Label();
         this.sLabelDataStores             = new System.Windows.Forms.Label();
         this.sLabelVms                    = new System.Windows.Forms.Label();
         this.mSlidePanelCommands          = new SlidePanel();
         this.mCommandList                 = new EvteTo.CustomControls.CommandList();
         this.mPlaceHolderTableLayoutPanel.SuspendLayout();
         this.mSlidePanelGeneral.SuspendLayout();
         this.mPnlGeneral.SuspendLayout();
         this.mPnlAlarmActions.SuspendLayout();
         this.mPnlGeneralSettings.SuspendLayout();
         this.mTableLayoutPanel.SuspendLayout();
         this.mSlidePanelCommands.SuspendLayout();
         this.SuspendLayout();
         //
         // mPlaceHolderTableLayoutPanel
         //
         resources.ApplyResources(this.mPlaceHolderTableLayoutPanel, "mPlaceHolderTableLayoutPanel");
         this.mPlaceHolderTableLayoutPanel.Controls.Add(this.mSlidePanelGeneral, 0, 0);
         this.mPlaceHolderTableLayoutPanel.Controls.Add(this.mSlidePanelCommands, 0, 1);
         this.mPlaceHolderTableLayoutPanel.Name = "mPlaceHolderTableLayoutPanel";
         //
         // mSlidePanelGeneral
         //
         resources.ApplyResources(this.mSlidePanelGeneral, "mSlidePanelGeneral");
         this.mSlidePanelGeneral.BackColor = System.Drawing.Color.White;
         this.mSlidePanelGeneral.Controls.Add(this.mPnlGeneral);
         this.mSlidePanelGeneral.HeaderLink = null;
         this.mSlidePanelGeneral.HeaderText = "";
         this.mSlidePanelGeneral.Name = "mSlidePanelGeneral";
         this.mSlidePanelGeneral.SlideDownOnCollapse = false;
         //
         // mPnlGeneral
         //
         resources.ApplyResources(this.mPnlGeneral, "mPnlGeneral");
         this.mPnlGeneral.Controls.Add(this.mPnlAlarmActions);
         this.mPnlGeneral.Controls.Add(this.mPnlGeneralSettings);
         this.mPnlGeneral.Name = "mPnlGeneral";
         //
         // mPnlAlarmActions
         //
         resources.ApplyResources(this.mPnlAlarmActions, "mPnlAlarmActions");
         this.mPnlAlarmActions.Controls.Add(this.staticDisabled);
         this.mPnlAlarmActions.Controls.Add(this.staticAlarmActions);
         this.mPnlAlarmActions.Name = "mPnlAlarmActions";
         //
         // staticDisabled
         //
         this.staticDisabled.AntiAliasedText = false;
         resources.ApplyResources(this.staticDisabled, "staticDisabled");
         this.staticDisabled.Name = "staticDisabled";
         //
         // staticAlarmActions
         //
         resources.ApplyResources(this.staticAlarmActions, "staticAlarmActions");
         this.staticAlarmActions.Name = "staticAlarmActions";
         //
         // mPnlGeneralSettings
         //
         this.mPnlGeneralSettings.Controls.Add(this.mTableLayoutPanel);
         resources.ApplyResources(this.mPnlGeneralSettings, "mPnlGeneralSettings");
         this.mPnlGeneralSettings.Name = "mPnlGeneralSettings";
         //
         // mTableLayoutPanel
         //
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Controls.Add(this.mLabelVms, 1, 1);
         this.mTableLayoutPanel.Controls.Add(this.mLabelNetworks, 1, 3);
         this.mTableLayoutPanel.Controls.Add(this.mLabelDataStores, 1, 4);
         this.mTableLayoutPanel.Controls.Add(this.sLabelHosts, 0, 0);
         this.mTableLayoutPanel.Controls.Add(this.mLabelHosts, 1, 0);
         this.mTableLayoutPanel.Controls.Add(this.mLabelClusters, 1, 2);
         this.mTableLayoutPanel.Controls.Add(this.sLabelClusters, 0, 2);
         this.mTableLayoutPanel.Controls.Add(this.sLabelNetworks, 0, 3);
         this.mTableLayoutPanel.Controls.Add(this.sLabelDataStores, 0, 4);
         this.mTableLayoutPanel.Controls.Add(this.sLabelVms, 0, 1);
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         //
         // mLabelVms
         //
         resources.ApplyResources(this.mLabelVms, "mLabelVms");
         this.mLabelVms.Name = "mLabelVms";
         //
         // mLabelNetworks
         //
         resources.ApplyResources(this.mLabelNetworks, "mLabelNetworks");
         this.mLabelNetworks.Name = "mLabelNetworks";
         //
         // mLabelDataStores
         //
         resources.ApplyResources(this.mLabelDataStores, "mLabelDataStores");
         this.mLabelDataStores.Name = "mLabelDataStores";
         //
         // sLabelHosts
         //
         resources.ApplyResources(this.sLabelHosts, "sLabelHosts");
         this.sLabelHosts.Name = "sLabelHosts";
         //
         // mLabelHosts
         //
         resources.ApplyResources(this.mLabelHosts, "mLabelHosts");
         this.mLabelHosts.Name = "mLabelHosts";
         //
         // mLabelClusters
         //
         resources.ApplyResources(this.mLabelClusters, "mLabelClusters");
         this.mLabelClusters.Name = "mLabelClusters";
         //
         // sLabelClusters
         //
         resources.ApplyResources(this.sLabelClusters, "sLabelClusters");
         this.sLabelClusters.Name = "sLabelClusters";
         //
         // sLabelNetworks
         //
         resources.ApplyResources(this.sLabelNetworks, "sLabelNetworks");
         this.sLabelNetworks.Name = "sLabelNetworks";
         //
         // sLabelDataStores
         //
         resources.ApplyResources(this.sLabelDataStores, "sLabelDataStores");
         this.sLabelDataStores.Name = "sLabelDataStores";
         //
         // sLabelVms
         //
         resources.ApplyResources(this.sLabelVms, "sLabelVms");
         this.sLabelVms.Name = "sLabelVms";
         //
         // mSlidePanelCommands
         //
         resources.ApplyResources(this.mSlidePanelCommands, "mSlidePanelCommands");
         this.mSlidePanelCommands.BackColor = System.Drawing.Color.White;
         this.mSlidePanelCommands.Controls.Add(this.mCommandList);
         this.mSlidePanelCommands.HeaderLink = null;
         this.mSlidePanelCommands.HeaderText = "";
         this.mSlidePanelCommands.Name = "mSlidePanelCommands";
         this.mSlidePanelCommands.SlideDownOnCollapse = false;
         //
         // mCommandList
         //
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         //
         // $this
         //
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mPlaceHolderTableLayoutPanel);
         this.Name = "DatacenterSummaryView";
         this.mPlaceHolderTableLayoutPanel.ResumeLayout(false);
         this.mPlaceHolderTableLayoutPanel.PerformLayout();
         this.mSlidePanelGeneral.ResumeLayout(false);
         this.mSlidePanelGeneral.PerformLayout();
         this.mPnlGeneral.ResumeLayout(false);
         this.mPnlGeneral.PerformLayout();
         this.mPnlAlarmActions.ResumeLayout(false);
         this.mPnlGeneralSettings.ResumeLayout(false);
         this.mTableLayoutPanel.ResumeLayout(false);
         this.mTableLayoutPanel.PerformLayout();
         this.mSlidePanelCommands.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
