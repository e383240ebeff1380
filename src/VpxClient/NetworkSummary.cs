/*
 * Shows the summary page for either a plain network or a distributed virtual portgroup, switching
 * between two "General" panels according to the type of the managed object. OnFirstVimContext
 * builds the command bar once; each RefreshManagedObjectRelatedData then picks the panel and
 * subscribes to property updates. For a portgroup, property changes arrive through a
 * property-collector filter in Updates, and port connect and disconnect events arrive through
 * callbacks on the event dispatcher. Both feed mPortKeysMap, from which the free-port count is
 * derived. CleanupManagedObjectRelatedData and Dispose take down the permission handler, the
 * filters and the event callbacks.
 */
namespace VpxClient
{
   using System;
   using System.ComponentModel;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Windows.Forms;
   using VpxClientCommon;
   using VpxClient.Common.Controls;
   using EvteTo.CustomControls;
   using VpxClient.Common.Localization;
   using static VpxClient.Common.UiCommands;
   using VpxClientCommon.Util;
   using VMDvs = Vmomi.Dvs;
   using VMDvsDVPgEvent = Vmomi.Event.DvsPortConnectedEvent;
   using VmomiCore = Vmomi.Core;
   using Vmomi = Vmomi;
   using VmomiSupport = VmomiSupport;
   using EventDispatcher = VpxClientGraphics.DVS.Diagram.Data.EventDispatcher;
   using DVPortgroupNode = VmomiSupport.DVPortgroupNode;

   /// <summary>
   /// This class displays the General details in the network summary page.
   /// <seealso cref="ViewData"/>
   /// </summary>
   public class NetworkSummary : ViewData
   {
      /// <summary>
      /// This is the command item that represents the properties for the 
      /// distributed virtual portgroup shown by this view.
      /// </summary>
      private CommandListItem       mCommandItemDVPgProperties = null;

      /// <summary>
      /// Last IP pool name copied from a network summary by RefreshIpPoolName; the constructor
      /// starts it as an empty string.
      /// </summary>
      private string                   mIpPoolName;
      /// <summary>
      /// Location of the portgroup panel as laid out by InitializeComponent, captured once in the
      /// constructor.
      /// </summary>
      private Point                    mDVPGSummarySlidePanelLocation;

      /// <summary>
      /// Most recent portgroup config received in Updates. It is reset to null each time a
      /// portgroup is shown, and UpdateDVPGFreePorts fetches nothing while it is null or has no
      /// switch.
      /// </summary>
      private VMDvs.DistributedVirtualPortgroup.ConfigInfo mDVPGConfig = null;

      /// <summary>
      /// Maps each port key of the shown portgroup to whether that port is connected; the free-port
      /// count is the number of false entries. For example, keys A, B and C with only B connected
      /// give 2.
      /// </summary>
      private Dictionary<String, bool> mPortKeysMap = new Dictionary<string, bool>();

      private const int SLIDE_PANEL_Y_OFFSET = 8;

      /// <summary>
      /// Tag stored on the Properties command item and compared in OnCommandListItemClicked to
      /// recognise a click on it.
      /// </summary>
      private const string DVPG_PROPERTIES = "DVPgProperties";

      /// <summary>
      /// Port count from the last config seen. It is set to -1 on refresh so that the first config
      /// always counts as a change and starts a free-port fetch.
      /// </summary>
      private int                      mLastNumPorts;
      /// <summary>
      /// Handle of the latest FetchPortKeys call. ConnectedPortKeysFetched ignores replies for any
      /// other invocation, so a slow earlier reply cannot overwrite newer results.
      /// </summary>
      private QuabeVia.MethodInvocation  mPendingFetchPortKeys;


      private IContainer components;

      private SlidePanel mSpNetworkInfo;
      private Label mNameLabel;
      private Label mName;
      private Label mAccessible;
      private Label mAccessibleLabel;
      private Label mIpPoolLabel;
      private Label mIpPoolNameLabel;
      private SlidePanel mDVPGSummarySlidePanel;
      private Panel mGeneralPlaceHolderPanel;
      private Panel mGeneralNetworkInfoPanel;
      private Panel mNetworkAlarmActionsPanel;
      private Label mNetworkAlarmActionsStatusLabel;
      private Label mNetworkAlarmActionsLabel;
      private TableLayoutPanel mTablePanel;
      private Label mNumFreePorts;
      private Label mNumPortsLbl;
      private Label mTypeLbl;
      private LabelEx mDVSLbl;
      private Label label11;
      private Label label5;
      private Label label7;
      private Label label9;
      private Label label3;
      private LabelEx mDescLbl;
      private TableLayoutPanel tableLayoutPanel1;
      private Panel mDVPAlarmActionsPanel;
      private Label mDVPAlarmActionsStatusLbl;
      private Label mDVPAlarmActionsLbl;
      private SlidePanel mSpCommands;
      private CommandList mClCommands;
      private Label mDvpIpPoolNameLabel;
      private Label mDvpIpPoolLabel;

      /// <summary>
      /// Constructor
      /// </summary>
      public NetworkSummary()
      {
         // Must run first, because the lines below dereference the panels it creates.
         InitializeComponent();

         // Localized header texts replace the literal texts set by the designer code.
         this.mSpNetworkInfo.HeaderText = Resource.GetString("vpxClient.NetworkSummary.General");
         this.mDVPGSummarySlidePanel.HeaderText = Resource.GetString("vpxClient.NetworkSummary.General");
         this.mSpCommands.HeaderText = Resource.GetString("vpxClient.NetworkSummary.Commands");

         mIpPoolName = "";
         mDVPGSummarySlidePanelLocation = mDVPGSummarySlidePanel.Location;
      }

      /// <summary>
      /// Initialize the commands in this view's commandbar.
      /// </summary>
      protected void InitCommandList()
      {
         // Use the 16x16 icons for this command group
         ImageList commandImages = new ImageList();
         // The order of the images fixes their indexes: 0 is network-edit and 1 is
         // dvportgroup-edit, which the Properties item below refers to.
         commandImages.ImageSize = new System.Drawing.Size(16, 16);
         commandImages.ColorDepth = ColorDepth.Depth16Bit;
         commandImages.Images.Add(Resource.GetImage("icons/network-edit"));
         commandImages.Images.Add(Resource.GetImage("icons/dvportgroup-edit"));
         mClCommands.ImageList = commandImages;

         // The command is offered only when the property provider is a distributed virtual
         // portgroup.
         QuabeVia.ManagedObject portGrp = LookupPropertyProvider(mVimContext);

         if (portGrp is Vmomi.Dvs.DistributedVirtualPortgroup)
         {
            // image index = 1
            mCommandItemDVPgProperties = mClCommands.Items.Add(Resource.GetString("vpxClient.NetworkSummary.Properties"),
               1, DVPG_PROPERTIES);
            // The click handler is attached only together with the item, so nothing is wired when
            // the command panel is hidden.
            mClCommands.ItemClicked += new CommandList.CommandListItemClickedEventHandler(this.OnCommandListItemClicked);
         }
         else
         {
            // Networks that are not portgroups get no commands, so the whole command panel is
            // hidden.
            this.mSpCommands.Visible = false;
         }
      }

      /// <summary>
      /// Builds the command list on the first context, before the base handling runs.
      /// </summary>
      public override void OnFirstVimContext()
      {
         InitCommandList();
         base.OnFirstVimContext();
      }    

      /// <summary>
      /// Chooses between the portgroup path (own filter, port events, portgroup panel) and the
      /// plain network path (summary filter, general panel). Any exception is shown in a dialog
      /// instead of propagating.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         try
         {
            base.RefreshManagedObjectRelatedData();
            if (mManagedObject is VMDvs.DistributedVirtualPortgroup)
            {
               // Drops the port keys of a previously shown portgroup; the filter created next
               // repopulates them through Updates.
               mPortKeysMap.Clear();
               CreateDVPgFilter();
               // Only one of the two General panels is visible at a time.
               mDVPGSummarySlidePanel.Visible = true;
               mSpNetworkInfo.Visible = false;
               VMDvs.DistributedVirtualPortgroup dvpg = mManagedObject as VMDvs.DistributedVirtualPortgroup;

               // handler to disable the commands if the required privs are not there.
               dvpg.Service.PermissionsManager.AddHandler(dvpg, this.OnDisabledMethodChange);

               // clear cache
               mLastNumPorts = -1;
               // With the config cleared, no free-port fetch happens until Updates delivers a
               // fresh config or new port keys.
               mDVPGConfig = null;

               // Subscribe to connect/disconnect events on the PortGroup
               EventDispatcher ed = EventDispatcher.GetInstance(VimContext);
               // When no dispatcher exists, no port events are received and the free count changes
               // only through fetches.
               if (ed != null)
               {
                  // The callbacks are registered each time a portgroup is shown. They are removed
                  // in cleanup, on dispose, or when the free-port fetch fails with object-not-found
                  // or invalid-argument.
                  ed.RegisterEventCallback(typeof(VMDvsDVPgEvent), DvsPortConnected);
                  ed.RegisterEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);

                  // The switch is found through the inventory node. If the node is not a
                  // DVPortgroupNode or has no switch, the filter initialization is skipped.
                  DVPortgroupNode pgNode = (dvpg.Service.Inventory.GetNode(dvpg) as DVPortgroupNode);
                  if (pgNode != null && pgNode.Dvs != null)
                  {
                     // initialized the filter for faster performance.
                     ed.InitializeFilterAsync(pgNode.Dvs, 30000, null);
                  }
               }
            }
            else
            {
               this.mDVPGSummarySlidePanel.Visible = false;
               this.mSpNetworkInfo.Visible = true;
               // Non-portgroup objects are handled as Vmomi.Network and watched through the base
               // CreateFilter rather than through Updates.
               Vmomi.Network network = mManagedObject as Vmomi.Network;

               //handler to disable the commands if the required privs are not there.
               network.Service.PermissionsManager.AddHandler(network, this.OnDisabledMethodChange);

               QuabeVia.PropertyPathArray propPaths = new QuabeVia.PropertyPathArray();
               // The summary is always requested; the alarm-actions flag is requested only when
               // the inventory is not a single host, so the alarm panel is left unchanged there.
               propPaths.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_);

               if (mVimContext != null && !mVimContext.Service.Inventory.IsSingleHost)
               {
                  propPaths.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.AlarmActionsEnabled);
               }
               CreateFilter(mManagedObject, propPaths);
            }
         }
         catch (Exception e)
         {
            // Failures while subscribing are reported to the user and leave the view partly set
            // up.
            Dialogs.ShowException(e);
         }
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // Nothing was registered while no managed object is set.
         if (mManagedObject == null)
         {
            return;
         }

         Vmomi.ManagedEntity me = mManagedObject as Vmomi.ManagedEntity;

         me.Service.PermissionsManager.RemoveHandler(me, this.OnDisabledMethodChange);
         // Removes every update filter tied to the Updates callback, which includes the one
         // created by CreateDVPgFilter.
         me.Service.UpdatesManager.RemoveAssociatedFilters(Updates);

         // Event callbacks are registered only for portgroups, so only portgroups need them
         // removed.
         if (mManagedObject is VMDvs.DistributedVirtualPortgroup)
         {
            EventDispatcher ed = EventDispatcher.GetInstance(VimContext);
            if (ed != null)
            {
               ed.RemoveEventCallback(typeof(VMDvsDVPgEvent), DvsPortConnected);
               ed.RemoveEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
            }
         }

         // Local handlers are removed before the base cleanup runs.
         base.CleanupManagedObjectRelatedData();
      }
         
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Managed cleanup runs only when disposing explicitly, not from a finalizer.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }

            //Remove the dvs update filter
            if (mVimContext != null && mVimContext.Service != null && mVimContext.Service.UpdatesManager != null)
            {
               // Removes the Updates filters and the event callbacks without relying on
               // CleanupManagedObjectRelatedData having run, checking each service object for null
               // first.
               mVimContext.Service.UpdatesManager.RemoveAssociatedFilters(Updates);
            }

            if (mVimContext != null)
            {
               EventDispatcher ed = EventDispatcher.GetInstance(mVimContext);
               if (ed != null)
               {
                  ed.RemoveEventCallback(typeof(VMDvsDVPgEvent), DvsPortConnected);
                  ed.RemoveEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
               }
            }
         }
         // Base disposal runs last, after this view's subscriptions are gone.
         base.Dispose(disposing);
      }

      /// <summary>
      /// A method to disable the commands if the required privs are not there.
      /// </summary>
      private void OnDisabledMethodChange(VmomiSupport.EntityDisabilityUpdateArgs e)
      {
         // Runs as a permission-change callback; without a managed entity there is nothing to
         // evaluate.
         Vmomi.ManagedEntity target = mManagedObject as Vmomi.ManagedEntity;

         if (target == null)
         {
            return;
         }

         if (target is Vmomi.Dvs.DistributedVirtualPortgroup)
         {
            // Properties is shown only if Reconfigure is not among the disabled methods and the
            // helper allows the edit command for this portgroup. Other network types skip this
            // check but are still laid out again below.
            mCommandItemDVPgProperties.Visible = !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure) &&
               VpxClient.Common.Util.Helper.ShowEditCommandInDVPortGroup(target);
         }

         // Re-lays out the items, shrinks the command panel to fit, turns redraw back on for the
         // list handle, and repaints the list together with its children.
         mClCommands.LayoutItems();
         mSpCommands.ShrinkWrap();
         VpxClient.Common.Util.Helper.SetRedraw(mClCommands.Handle, 1);
         mClCommands.Invalidate(true);
      }

      /// <summary>
      /// Create a filter to monitor the config as well as branches below the config.
      /// </summary>
      private void CreateDVPgFilter()
      {
         // Builds a filter on this single portgroup, with no traversal, for Config, PortKeys, the
         // network summary and, when not on a single host, the alarm-actions flag.
         QuabeVia.UpdatesManager u = VimContext.Service.UpdatesManager;

         VmomiCore.PropertyCollector.FilterSpec filterSpec = VmomiCore.PropertyCollector.FilterSpec.NewInstance();
         VmomiCore.PropertyCollector.ObjectSpec objSpec = VmomiCore.PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = mManagedObject;
         filterSpec.ObjectSet.Append(objSpec);

         VmomiCore.PropertyCollector.PropertySpec propSpec = VmomiCore.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(VMDvs.DistributedVirtualPortgroup);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.PortKeys);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_);

         if (mVimContext != null && !mVimContext.Service.Inventory.IsSingleHost)
         {
            propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.AlarmActionsEnabled);
         }
         filterSpec.PropSet.Append(propSpec);
         // The results of this filter are delivered to Updates.
         u.CreateFilter(null, filterSpec, false, Updates);
      }

      /// <summary>
      /// Handles property updates of the distributed virtual portgroup.
      /// </summary>
      /// <param name="fUpdates"></param>
      private void Updates(VmomiCore.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Collected over the whole batch so that at most one port-key fetch starts per update
         // batch.
         bool portKeysChanged = false;
         foreach (VmomiCore.PropertyCollector.FilterUpdate fu in fUpdates)
         {
            VmomiCore.PropertyCollector.ObjectUpdateArray objUpdates = fu.ObjectSet;
            foreach (VmomiCore.PropertyCollector.ObjectUpdate objUpdate in objUpdates)
            {
               foreach (VmomiCore.PropertyCollector.Change change in objUpdate.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config)
                  {
                     // A non-null config refreshes the labels. A changed NumPorts triggers a
                     // refetch: last -1 and NumPorts 64 starts a fetch and stores 64, while a
                     // later config that still has 64 ports starts none.
                     mDVPGConfig = change.Val as VMDvs.DistributedVirtualPortgroup.ConfigInfo;
                     if (mDVPGConfig != null)
                     {
                        UpdateDVPgSummary();
                        if (mLastNumPorts != mDVPGConfig.NumPorts)
                        {
                           portKeysChanged = true;
                           mLastNumPorts = mDVPGConfig.NumPorts;
                        }
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.PortKeys)
                  {
                     // Rebuilds the map from the new keys with every port marked free; the fetch
                     // started below marks the connected ones.
                     portKeysChanged = true;
                     mPortKeysMap.Clear();
                     QuabeVia.StringArray portKeys = change.Val as QuabeVia.StringArray;
                     if (portKeys != null)
                     {
                        foreach (String portKey in portKeys)
                        {
                           mPortKeysMap[portKey] = false;
                        }
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.AlarmActionsEnabled && change.Val != null)
                  {
                     // The alarm notice is shown only while alarm actions are disabled; a null
                     // value leaves the panel as it is.
                     mDVPAlarmActionsPanel.Visible = !((bool)change.Val);
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_)
                  {
                     // Feeds the portgroup's IP pool label; RefreshIpPoolName returns without
                     // changes on a null summary.
                     Vmomi.Network.Summary summary = (Vmomi.Network.Summary)change.Val;
                     this.RefreshIpPoolName(summary, mDvpIpPoolNameLabel);
                  }
               }
            }
         }

         // Runs after all changes are applied, so the fetch uses the newest config and key set.
         if (portKeysChanged)
         {
            UpdateDVPGFreePorts();
         }
      }

      /// <summary>
      /// Requires mDVPGConfig to be non-null; Updates calls this only after checking that.
      /// </summary>
      private void UpdateDVPgSummary()
      {

         if (mDVPGConfig.Description != null)
         {
            mDescLbl.Text = mDVPGConfig.Description;
         }
         else
         {
            mDescLbl.Text = string.Empty;
         }

         // The type is compared against the server names of lateBinding and earlyBinding; any
         // other value is shown as Ephemeral.
         if (mDVPGConfig.Type == QuabeVia.Utils.TypeOps.ServerGivenEnumName(VMDvs.DistributedVirtualPortgroup.PortgroupType.lateBinding))
         {
            mTypeLbl.Text = Resource.GetString("DVPortgroup.Type.LateBinding");
         }
         else if (mDVPGConfig.Type == QuabeVia.Utils.TypeOps.ServerGivenEnumName(VMDvs.DistributedVirtualPortgroup.PortgroupType.earlyBinding))
         {
            mTypeLbl.Text = Resource.GetString("DVPortgroup.Type.EarlyBinding");
         }
         else
         {
            mTypeLbl.Text = Resource.GetString("DVPortgroup.Type.Ephemeral");
         }

         // The switch name comes from the inventory topology and is empty when the config has no
         // switch; it is unescaped before display.
         string sw = (mDVPGConfig.DistributedVirtualSwitch != null) ?
                     mManagedObject.Service.Inventory.Topology.NameOf(mDVPGConfig.DistributedVirtualSwitch) : string.Empty;

         mDVSLbl.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(sw);

         mNumPortsLbl.Text = mDVPGConfig.NumPorts.ToString();
      }

      /// <summary>
      /// Marks a port connected only if its key is already in the map, so events for ports outside
      /// this portgroup are ignored.
      /// </summary>
      private void DvsPortConnected(Vmomi.Event.Event dvsEvent)
      {
         if (dvsEvent is Vmomi.Event.DvsPortConnectedEvent)
         {
            Vmomi.Event.DvsPortConnectedEvent e = dvsEvent as Vmomi.Event.DvsPortConnectedEvent;
            if (mPortKeysMap.ContainsKey(e.PortKey))
            {
               mPortKeysMap[e.PortKey] = true;
               SetFreePortsCount();
            }
         }
      }

      /// <summary>
      /// Marks a known port free again and recounts; unknown keys are ignored in the same way as on
      /// connect.
      /// </summary>
      private void DvsPortDisconnected(Vmomi.Event.Event dvsEvent)
      {
         if (dvsEvent is Vmomi.Event.DvsPortDisconnectedEvent)
         {
            Vmomi.Event.DvsPortDisconnectedEvent e = dvsEvent as Vmomi.Event.DvsPortDisconnectedEvent;
            if (mPortKeysMap.ContainsKey(e.PortKey))
            {
               mPortKeysMap[e.PortKey] = false;
               SetFreePortsCount();
            }
         }
      }

      /// <summary>
      /// Asks the switch for the keys of ports in this portgroup that are connected and inside it.
      /// The label is cleared until the reply arrives, and it stays empty when there is no config
      /// or switch.
      /// </summary>
      private void UpdateDVPGFreePorts()
      {
         if (mDVPGConfig != null && mDVPGConfig.DistributedVirtualSwitch != null)
         {
            Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
            QuabeVia.StringArray ports = new QuabeVia.StringArray();
            ports.Append(mDVPGConfig.Key);
            criteria.PortgroupKey = ports;
            criteria.Connected = true;
            criteria.Inside = true;
            // The reply is delivered to ConnectedPortKeysFetched, which matches it against this
            // stored handle.
            this.mPendingFetchPortKeys = mDVPGConfig.DistributedVirtualSwitch.FetchPortKeys(criteria, this.ConnectedPortKeysFetched);
         }
         mNumFreePorts.Text = string.Empty;
      }

      private void ConnectedPortKeysFetched(QuabeVia.MethodInvocation mi)
      {
         // Discards replies from superseded requests.
         if (this.mPendingFetchPortKeys != mi)
         {
            return;
         }

         if (mi == null)
         {
            return;
         }

         if (mi.Error != null)
         {
            // A vanished object or invalid argument is traced, the port callbacks are removed and
            // the view's subscriptions are cleaned up, after which any return value is still
            // applied. Any other error is shown in a dialog and stops processing.
            if (mi.Error is Vmomi.Fault.ManagedObjectNotFound || mi.Error is Vmomi.Fault.InvalidArgument)
            {
               base.Log.Trace(mi.Error);
               EventDispatcher ed = EventDispatcher.GetInstance(VimContext);
               if (ed != null)
               {
                  ed.RemoveEventCallback(typeof(Vmomi.Event.DvsPortConnectedEvent), DvsPortConnected);
                  ed.RemoveEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
               }

               CleanupManagedObjectRelatedData();
            }
            else
            {
               Dialogs.ShowException(mi.Error);
               return;
            }
         }
         // Each returned key is set to connected. A key missing from the map is added as
         // connected, so it never raises the free count.
         QuabeVia.StringArray connectedPortKeys = mi.ReturnValue as QuabeVia.StringArray;
         if (connectedPortKeys != null)
         {
            foreach (string portKey in connectedPortKeys)
            {
               mPortKeysMap[portKey] = true;
            }
         }
         SetFreePortsCount();
      }

      /// <summary>
      /// Counts the false entries in the map; an empty map shows "0".
      /// </summary>
      private void SetFreePortsCount()
      {
         int freePortsCount = 0;
         foreach (bool portConnected in mPortKeysMap.Values)
         {
            if (!portConnected)
            {
               freePortsCount++;
            }
         }
         mNumFreePorts.Text = freePortsCount.ToString();
      }

      /// <summary>
      /// Handles property updates of the network.
      /// </summary>
      /// <param name="fUpdates"></param>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // For plain networks, a summary change refreshes the General panel and an alarm-actions
         // change toggles the alarm notice; exceptions are shown in a dialog.
         try
         {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = fu.ObjectSet;
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in objUpdates)
               {
                  foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
                  {
                     if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_)
                     {
                        Vmomi.Network.Summary summary = (Vmomi.Network.Summary)change.Val;
                        RefreshGeneralNetworkPanel(summary);
                     }
                     else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.AlarmActionsEnabled && change.Val!=null)
                     {
                        // The notice is visible only while alarm actions are disabled; a null
                        // value is skipped by the condition above.
                        mNetworkAlarmActionsPanel.Visible = !((bool)change.Val);
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Event handler called when the commands in the command bar are clicked.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="item"></param>
      private void OnCommandListItemClicked(object sender, CommandListItem item)
      {
         try
         {
            // Only the Properties tag is acted on; clicks on other items do nothing.
            if ((string)item.Tag == DVPG_PROPERTIES)
            {
               // Opens the edit dialog for the shown portgroup; exceptions from it are reported in
               // a dialog.
               DVPortGroup.EditDVPortGroup(mManagedObject as VMDvs.DistributedVirtualPortgroup);
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Refreshes the values of the properties of this view with those obtained from <paramref name="summary" />.
      /// </summary>
      /// <param name="summary">Vmomi Network summary object.</param>
      private void RefreshGeneralNetworkPanel(Vmomi.Network.Summary summary)
      {
         // A null summary leaves the labels unchanged.
         if (summary == null)
         {
            return;
         }
         this.mName.Text = summary.Name;
         string yes = Resource.GetString("vpxClient.NetworkSummary.Yes");
         string no = Resource.GetString("vpxClient.NetworkSummary.No");
         // Accessibility is shown as the localized yes or no text.
         this.mAccessible.Text = summary.Accessible ? yes : no;
         RefreshIpPoolName(summary, mIpPoolNameLabel);
      }

      /// <summary>
      /// Shared by both panels: the caller passes either the network label or the portgroup label.
      /// </summary>
      private void RefreshIpPoolName(Vmomi.Network.Summary summary, Label ipPoolNameLabel)
      {
         if (summary == null)
         {
            return;
         }
         mIpPoolName = summary.IpPoolName;
         FontStyle newFontStyle;
         Color newColor;
         // A null or empty pool name shows the "not configured" text in regular grey; a set name
         // is shown in bold black.
         if (string.IsNullOrEmpty(mIpPoolName))
         {
            ipPoolNameLabel.Text = Resource.GetString("vpxClient.NetworkSummary.NotConfigured");
            newFontStyle = FontStyle.Regular;
            newColor = SystemColors.GrayText;
         }
         else
         {
            ipPoolNameLabel.Text = mIpPoolName;
            newFontStyle = FontStyle.Bold;
            newColor = Color.Black;
         }
         // A new Font is created only when the style actually changes, so repeated updates with
         // the same state do not replace the font.
         if (ipPoolNameLabel.Font.Style != newFontStyle)
         {
            ipPoolNameLabel.Font = new Font(ipPoolNameLabel.Font, newFontStyle);
         }
         if (ipPoolNameLabel.ForeColor != newColor)
         {
            ipPoolNameLabel.ForeColor = newColor;
         }
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSummary));
          this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
          this.mSpNetworkInfo = new SlidePanel();
          this.mGeneralPlaceHolderPanel = new System.Windows.Forms.Panel();
          this.mNetworkAlarmActionsPanel = new System.Windows.Forms.Panel();
          this.mNetworkAlarmActionsStatusLabel = new System.Windows.Forms.Label();
          this.mNetworkAlarmActionsLabel = new System.Windows.Forms.Label();
          this.mGeneralNetworkInfoPanel = new System.Windows.Forms.Panel();
          this.mNameLabel = new System.Windows.Forms.Label();
          this.mName = new System.Windows.Forms.Label();
          this.mAccessibleLabel = new System.Windows.Forms.Label();
          this.mAccessible = new System.Windows.Forms.Label();
          this.mIpPoolLabel = new System.Windows.Forms.Label();
          this.mIpPoolNameLabel = new System.Windows.Forms.Label();
          this.mSpCommands = new SlidePanel();
          this.mClCommands = new EvteTo.CustomControls.CommandList();
          this.mDVPGSummarySlidePanel = new SlidePanel();
          this.mTablePanel = new System.Windows.Forms.TableLayoutPanel();
          this.mDvpIpPoolNameLabel = new System.Windows.Forms.Label();
          this.mDVPAlarmActionsPanel = new System.Windows.Forms.Panel();
          this.mDVPAlarmActionsStatusLbl = new System.Windows.Forms.Label();
          this.mDVPAlarmActionsLbl = new System.Windows.Forms.Label();
          this.mNumFreePorts = new System.Windows.Forms.Label();
          this.mNumPortsLbl = new System.Windows.Forms.Label();
          this.mTypeLbl = new System.Windows.Forms.Label();
          this.mDVSLbl = new EvteTo.CustomControls.LabelEx();
          this.label11 = new System.Windows.Forms.Label();
          this.label5 = new System.Windows.Forms.Label();
          this.label7 = new System.Windows.Forms.Label();
          this.label9 = new System.Windows.Forms.Label();
          this.label3 = new System.Windows.Forms.Label();
          this.mDescLbl = new EvteTo.CustomControls.LabelEx();
          this.mDvpIpPoolLabel = new System.Windows.Forms.Label();
          this.tableLayoutPanel1.SuspendLayout();
          this.mSpNetworkInfo.SuspendLayout();
          this.mGeneralPlaceHolderPanel.SuspendLayout();
          this.mNetworkAlarmActionsPanel.SuspendLayout();
          this.mGeneralNetworkInfoPanel.SuspendLayout();
          this.mSpCommands.SuspendLayout();
          this.mDVPGSummarySlidePanel.SuspendLayout();
          this.mTablePanel.SuspendLayout();
          this.mDVPAlarmActionsPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // tableLayoutPanel1
          // 
          resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
          this.tableLayoutPanel1.Controls.Add(this.mSpNetworkInfo, 0, 0);
          this.tableLayoutPanel1.Controls.Add(this.mSpCommands, 0, 2);
          this.tableLayoutPanel1.Controls.Add(this.mDVPGSummarySlidePanel, 0, 1);
          this.tableLayoutPanel1.Name = "tableLayoutPanel1";
          // 
          // mSpNetworkInfo
          // 
          resources.ApplyResources(this.mSpNetworkInfo, "mSpNetworkInfo");
          this.mSpNetworkInfo.BackColor = System.Drawing.Color.White;
          this.mSpNetworkInfo.Controls.Add(this.mGeneralPlaceHolderPanel);
          this.mSpNetworkInfo.HeaderLink = null;
          this.mSpNetworkInfo.HeaderText = "General";
          this.mSpNetworkInfo.MinimumSize = new System.Drawing.Size(347, 0);
          this.mSpNetworkInfo.Name = "mSpNetworkInfo";
          this.mSpNetworkInfo.SlideDownOnCollapse = false;
          // 
          // mGeneralPlaceHolderPanel
          // 
          resources.ApplyResources(this.mGeneralPlaceHolderPanel, "mGeneralPlaceHolderPanel");
          this.mGeneralPlaceHolderPanel.Controls.Add(this.mNetworkAlarmActionsPanel);
          this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralNetworkInfoPanel);
          this.mGeneralPlaceHolderPanel.Name = "mGeneralPlaceHolderPanel";
          // 
          // mNetworkAlarmActionsPanel
          // 
          this.mNetworkAlarmActionsPanel.Controls.Add(this.mNetworkAlarmActionsStatusLabel);
          this.mNetworkAlarmActionsPanel.Controls.Add(this.mNetworkAlarmActionsLabel);
          resources.ApplyResources(this.mNetworkAlarmActionsPanel, "mNetworkAlarmActionsPanel");
          this.mNetworkAlarmActionsPanel.Name = "mNetworkAlarmActionsPanel";
          // 
          // mNetworkAlarmActionsStatusLabel
          // 
          resources.ApplyResources(this.mNetworkAlarmActionsStatusLabel, "mNetworkAlarmActionsStatusLabel");
          this.mNetworkAlarmActionsStatusLabel.Name = "mNetworkAlarmActionsStatusLabel";
          // 
          // mNetworkAlarmActionsLabel
          // 
          resources.ApplyResources(this.mNetworkAlarmActionsLabel, "mNetworkAlarmActionsLabel");
          this.mNetworkAlarmActionsLabel.Name = "mNetworkAlarmActionsLabel";
          // 
          // mGeneralNetworkInfoPanel
          // 
          resources.ApplyResources(this.mGeneralNetworkInfoPanel, "mGeneralNetworkInfoPanel");
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mNameLabel);
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mName);
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mAccessibleLabel);
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mAccessible);
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mIpPoolLabel);
          this.mGeneralNetworkInfoPanel.Controls.Add(this.mIpPoolNameLabel);
          this.mGeneralNetworkInfoPanel.Name = "mGeneralNetworkInfoPanel";
          // 
          // mNameLabel
          // 
          resources.ApplyResources(this.mNameLabel, "mNameLabel");
          this.mNameLabel.Name = "mNameLabel";
          // 
          // mName
          // 
          resources.ApplyResources(this.mName, "mName");
          this.mName.Name = "mName";
          // 
          // mAccessibleLabel
          // 
          resources.ApplyResources(this.mAccessibleLabel, "mAccessibleLabel");
          this.mAccessibleLabel.Name = "mAccessibleLabel";
          // 
          // mAccessible
          // 
          resources.ApplyResources(this.mAccessible, "mAccessible");
          this.mAccessible.Name = "mAccessible";
          // 
          // mIpPoolLabel
          // 
          resources.ApplyResources(this.mIpPoolLabel, "mIpPoolLabel");
          this.mIpPoolLabel.Name = "mIpPoolLabel";
          // 
          // mIpPoolNameLabel
          // 
          resources.ApplyResources(this.mIpPoolNameLabel, "mIpPoolNameLabel");
          this.mIpPoolNameLabel.Name = "mIpPoolNameLabel";
          // 
          // mClCommands
          // 
          resources.ApplyResources(this.mClCommands, "mClCommands");
          this.mClCommands.BackColor = System.Drawing.Color.White;
          this.mClCommands.ImageList = null;
          this.mClCommands.Name = "mClCommands";
          // 
          // mSpCommands
          // 
          this.mSpCommands.AllowDrop = true;
          resources.ApplyResources(this.mSpCommands, "mSpCommands");
          this.mSpCommands.BackColor = System.Drawing.Color.White;
          this.mSpCommands.Controls.Add(this.mClCommands);
          this.mSpCommands.HeaderLink = null;
          this.mSpCommands.HeaderText = "Commands";
          this.mSpCommands.Name = "mSpCommands";
          this.mSpCommands.SlideDownOnCollapse = false;
          // 
          // mDVPGSummarySlidePanel
          // 
          resources.ApplyResources(this.mDVPGSummarySlidePanel, "mDVPGSummarySlidePanel");
          this.mDVPGSummarySlidePanel.BackColor = System.Drawing.Color.White;
          this.mDVPGSummarySlidePanel.Controls.Add(this.mTablePanel);
          this.mDVPGSummarySlidePanel.HeaderLink = null;
          this.mDVPGSummarySlidePanel.HeaderText = "General";
          this.mDVPGSummarySlidePanel.MinimumSize = new System.Drawing.Size(347, 0);
          this.mDVPGSummarySlidePanel.Name = "mDVPGSummarySlidePanel";
          this.mDVPGSummarySlidePanel.SlideDownOnCollapse = false;
          // 
          // mTablePanel
          // 
          resources.ApplyResources(this.mTablePanel, "mTablePanel");
          this.mTablePanel.Controls.Add(this.mDvpIpPoolNameLabel, 0, 5);
          this.mTablePanel.Controls.Add(this.mDVPAlarmActionsPanel, 0, 6);
          this.mTablePanel.Controls.Add(this.mNumFreePorts, 1, 4);
          this.mTablePanel.Controls.Add(this.mNumPortsLbl, 1, 3);
          this.mTablePanel.Controls.Add(this.mTypeLbl, 1, 2);
          this.mTablePanel.Controls.Add(this.mDVSLbl, 1, 1);
          this.mTablePanel.Controls.Add(this.label11, 0, 4);
          this.mTablePanel.Controls.Add(this.label5, 0, 0);
          this.mTablePanel.Controls.Add(this.label7, 0, 1);
          this.mTablePanel.Controls.Add(this.label9, 0, 2);
          this.mTablePanel.Controls.Add(this.label3, 0, 3);
          this.mTablePanel.Controls.Add(this.mDescLbl, 1, 0);
          this.mTablePanel.Controls.Add(this.mDvpIpPoolLabel, 0, 5);
          this.mTablePanel.MinimumSize = new System.Drawing.Size(338, 0);
          this.mTablePanel.Name = "mTablePanel";
          // 
          // mDvpIpPoolNameLabel
          // 
          this.mDvpIpPoolNameLabel.AutoEllipsis = true;
          resources.ApplyResources(this.mDvpIpPoolNameLabel, "mDvpIpPoolNameLabel");
          this.mDvpIpPoolNameLabel.Name = "mDvpIpPoolNameLabel";
          // 
          // mDVPAlarmActionsPanel
          // 
          resources.ApplyResources(this.mDVPAlarmActionsPanel, "mDVPAlarmActionsPanel");
          this.mTablePanel.SetColumnSpan(this.mDVPAlarmActionsPanel, 2);
          this.mDVPAlarmActionsPanel.Controls.Add(this.mDVPAlarmActionsStatusLbl);
          this.mDVPAlarmActionsPanel.Controls.Add(this.mDVPAlarmActionsLbl);
          this.mDVPAlarmActionsPanel.Name = "mDVPAlarmActionsPanel";
          // 
          // mDVPAlarmActionsStatusLbl
          // 
          resources.ApplyResources(this.mDVPAlarmActionsStatusLbl, "mDVPAlarmActionsStatusLbl");
          this.mDVPAlarmActionsStatusLbl.Name = "mDVPAlarmActionsStatusLbl";
          // 
          // mDVPAlarmActionsLbl
          // 
          resources.ApplyResources(this.mDVPAlarmActionsLbl, "mDVPAlarmActionsLbl");
          this.mDVPAlarmActionsLbl.Name = "mDVPAlarmActionsLbl";
          // 
          // mNumFreePorts
          // 
          resources.ApplyResources(this.mNumFreePorts, "mNumFreePorts");
          this.mNumFreePorts.Name = "mNumFreePorts";
          // 
          // mNumPortsLbl
          // 
          resources.ApplyResources(this.mNumPortsLbl, "mNumPortsLbl");
          this.mNumPortsLbl.Name = "mNumPortsLbl";
          // 
          // mTypeLbl
          // 
          resources.ApplyResources(this.mTypeLbl, "mTypeLbl");
          this.mTypeLbl.Name = "mTypeLbl";
          // 
          // mDVSLbl
          // 
          this.mDVSLbl.AntiAliasedText = false;
          this.mDVSLbl.AutoEllipsis = true;
          resources.ApplyResources(this.mDVSLbl, "mDVSLbl");
          this.mDVSLbl.Name = "mDVSLbl";
          // 
          // label11
          // 
          resources.ApplyResources(this.label11, "label11");
          this.label11.Name = "label11";
          // 
          // label5
          // 
          resources.ApplyResources(this.label5, "label5");
          this.label5.Name = "label5";
          // 
          // label7
          // 
          resources.ApplyResources(this.label7, "label7");
          this.label7.Name = "label7";
          // 
          // label9
          // 
          resources.ApplyResources(this.label9, "label9");
          this.label9.Name = "label9";
          // 
          // label3
          // 
          resources.ApplyResources(this.label3, "label3");
          this.label3.Name = "label3";
          // 
          // mDescLbl
          // 
          this.mDescLbl.AntiAliasedText = false;
          this.mDescLbl.AutoEllipsis = true;
          resources.ApplyResources(this.mDescLbl, "mDescLbl");
          this.mDescLbl.Name = "mDescLbl";
          // 
          // mDvpIpPoolLabel
          // 
          resources.ApplyResources(this.mDvpIpPoolLabel, "mDvpIpPoolLabel");
          this.mDvpIpPoolLabel.Name = "mDvpIpPoolLabel";
          // 
          // NetworkSummary
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.tableLayoutPanel1);
          this.Name = "NetworkSummary";
          this.tableLayoutPanel1.ResumeLayout(false);
          this.tableLayoutPanel1.PerformLayout();
          this.mSpNetworkInfo.ResumeLayout(false);
          this.mSpNetworkInfo.PerformLayout();
          this.mGeneralPlaceHolderPanel.ResumeLayout(false);
          this.mGeneralPlaceHolderPanel.PerformLayout();
          this.mNetworkAlarmActionsPanel.ResumeLayout(false);
          this.mGeneralNetworkInfoPanel.ResumeLayout(false);
          this.mGeneralNetworkInfoPanel.PerformLayout();
          this.mSpCommands.ResumeLayout(false);
          this.mDVPGSummarySlidePanel.ResumeLayout(false);
          this.mDVPGSummarySlidePanel.PerformLayout();
          this.mTablePanel.ResumeLayout(false);
          this.mTablePanel.PerformLayout();
          this.mDVPAlarmActionsPanel.ResumeLayout(false);
          this.mDVPAlarmActionsPanel.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion
   }
}
