/*
 * Provides the tabbed property view for a distributed virtual switch in the inventory. When a new
 * VimContext holds a switch, the header shows the switch's name and the diagram event dispatcher
 * is either reused for that switch or replaced. Any other context clears the dispatcher. The tabs
 * are added once, on the first context. After that, the view listens to the switch's inventory
 * node and shows or hides the Resource Management tab whenever the switch's capability changes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;


namespace VpxClient.DVS
{
   public class DVSPropView : PropViewBase
   {
      private VmomiSupport.DVSNode mDvsNode = null;
      private System.ComponentModel.IContainer components;

      public DVSPropView()
      {
         //
         // Required for Windows.Forms Class Composition Designer support
         //
         InitializeComponent();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      override protected void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
            // Clears the diagram event dispatcher when the view is disposed, so it drops its
            // switch data.
            CleanupEventDispatcher();
         }
         base.Dispose( disposing );
      }

      public override string Id
      {
         get
         {
            return EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Inventory.DVS;
         }
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // Does nothing when the same context is assigned again.
            if (VimContext != value)
            {
               if (value != null && value.Data != null
                  && value.Data.Values.Length > 0
                  && value.Data.Values[0] is Vmomi.DistributedVirtualSwitch)
               {
                  HeaderText = value.Service.Inventory.Topology.NameOf(value.Data.Values[0] as Vmomi.DistributedVirtualSwitch);

                  // The dispatcher is looked up with the old context, because base.VimContext is
                  // only replaced at the end of this setter. The cleanups in this setter therefore
                  // act on the old context's dispatcher.
                  VpxClientGraphics.DVS.Diagram.Data.EventDispatcher eventDispatcherInstance = VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.GetInstance(VimContext);
                  // The existing dispatcher is kept and rebound to the new context if it has no
                  // switch yet or already serves this one. For a different switch it is cleaned
                  // and a new one is created.
                  if (eventDispatcherInstance != null && (eventDispatcherInstance.Dvs == null || eventDispatcherInstance.Dvs == value.Data.Values[0] as Vmomi.DistributedVirtualSwitch))
                  {
                     VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.SetInstance(eventDispatcherInstance, value);
                  }
                  else
                  {
                     CleanupEventDispatcher();
                     VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.Instantiate(value);
                  }
               }
               else
               {
                  CleanupEventDispatcher();
               }
               base.VimContext = value;
            }
         }
      }

      public override void OnFirstVimContext()
      {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
         this.AddTabs();
         base.OnFirstVimContext();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // The explicit cast throws if the managed object's node is not a DVSNode.
         mDvsNode = (VmomiSupport.DVSNode) VimContext.Service.Inventory.GetNode(ManagedObject);
         // Runs the handler once right away, so the tab set matches the current capability before
         // any change arrives.
         OnDataChangeListeners(mDvsNode);
         ((VmomiSupport.InventoryTreeNode)mDvsNode).DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnDataChangeListeners);
         ((VmomiSupport.InventoryTreeNode)mDvsNode).DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnDataChangeListeners);
         // Removing the handler before adding it keeps repeated refreshes from stacking up
         // subscriptions. Delegate removal matches by target and method, so a new delegate
         // instance still removes the old one.
         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData ()
      {
         // Unsubscribes only if a node was ever fetched, so the node no longer calls into this
         // view.
         if(mDvsNode != null)
         {
            ((VmomiSupport.InventoryTreeNode)mDvsNode).DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnDataChangeListeners);
         }
         base.CleanupManagedObjectRelatedData();
      }

      private void CleanupEventDispatcher()
      {
         VpxClientGraphics.DVS.Diagram.Data.EventDispatcher instance = VpxClientGraphics.DVS.Diagram.Data.EventDispatcher.GetInstance(VimContext);
         if (instance != null) instance.Clean();
      }

      private void AddTabs()
      {
         // The order of these calls sets the tab order. The Resource Management text must match
         // the text AddRemoveTabs uses to find that tab, which it does because both read the same
         // resource key.
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.DVSHtmlView"), EvteTo.CustomControls.ViewID.DVSHtmlViewID, typeof(VpxClient.GettingStarted.DVSHtmlView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.Summary"),  EvteTo.CustomControls.ViewID.SummaryViewID, typeof(VpxClient.DVS.Summary));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.Networks"),  EvteTo.CustomControls.ViewID.NetworksViewID, typeof(VpxClient.DVS.NetworksView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.Ports"),  EvteTo.CustomControls.ViewID.PortsTabID, typeof(VpxClient.DVS.PortsView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.ResourceManagement"), EvteTo.CustomControls.ViewID.ResAllocationViewID, typeof(VpxClient.DVS.ResourceManagement.ResAllocationView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.Configuration"),  EvteTo.CustomControls.ViewID.ConfigurationViewID, typeof(VpxClient.DVS.Configuration));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.VirtualMachines"),  EvteTo.CustomControls.ViewID.VMViewID, typeof(VpxClient.VMView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.Hosts"),  EvteTo.CustomControls.ViewID.HostsViewID, typeof(VpxClient.HostView));
         // A single-host inventory gets only an Events tab. Otherwise the view gets a combined
         // Tasks & Events tab and, if the release feature is on, an Alarms tab.
         if (VimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTabs.Events"), EvteTo.CustomControls.ViewID.EventsTabID, typeof(VpxClient.EventView));
         }
         else
         {
            AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTabs.TasksNEvents"), EvteTo.CustomControls.ViewID.TasksEventsViewID, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(VpxClient.TasksEventsView), 3));
            if (VpxClient.Common.ReleaseFeatures.Alarms)
            {
               AddTabButton(VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTabs.Alarms"), EvteTo.CustomControls.ViewID.AlarmsViewID, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(VpxClient.AlarmsView), 3));
            }
         }
         // The Permissions tab is always added last.
         AddTabButton(VpxClient.Common.Localization.Resource.GetString ("VMPropView.AddTab.Permissions"),  EvteTo.CustomControls.ViewID.AclViewID, typeof(VpxClient.AclView));
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // A new spec is built on each read, asking only for distributed virtual switch
            // properties.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.DistributedVirtualSwitch));
            return spec;
         }
      }

      /// <summary>
      /// Add/Remove Resource Management tab based on the current DVS Capability.
      /// </summary>
      private void AddRemoveTabs(VmomiSupport.DVSNode dvsNode)
      {
         // A null node leaves the tabs unchanged.
         if( dvsNode == null )
         {
            return;
         }

         // Layout is held back while the tab is removed or restored, then resumed without an
         // immediate layout pass.
         SuspendLayout();
         string resourceManagementTabText = VpxClient.Common.Localization.Resource.GetString ("DvsPropView.AddTab.ResourceManagement");
         // The Resource Management tab is looked up by its localized caption, so it is hidden or
         // restored depending on whether the switch's capability supports network resource
         // management.
         if( !VpxClient.DVS.ResourceManagement.Util.IsNetworkResourceManagemementSupported(dvsNode.Capability) )
         {
            RemoveTab(resourceManagementTabText);
         }
         else
         {
            PutTabBack(resourceManagementTabText);
         }

         ResumeLayout(false);
      }

      /// <summary>
      /// This function is invoked when any of the listen properties of dvs node has changes
      /// </summary>
      private void OnDataChangeListeners(VmomiSupport.InventoryTreeNode node)
      {
         // Only DVSNode changes can change the tabs. Other node types are ignored.
         if (node is VmomiSupport.DVSNode)
         {
            AddRemoveTabs(node as VmomiSupport.DVSNode);
         }
      }

      /// <summary>
      /// Only creates the component container, which Dispose releases.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
   }
}
