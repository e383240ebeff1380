/*
 * Manages the property view for a cluster inventory object. OnFirstVimContext registers the view,
 * builds its tab set and creates the node-change handler. SetObject then looks up the cluster node
 * for the new object, shows or hides the Migrations tab from its DRS setting, and subscribes the
 * handler to that node. CleanupManagedObjectRelatedData unsubscribes it again. Each later change
 * to the node re-runs the same Migrations tab decision.
 */
using System;

using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.Cluster
{
   public class ClusterPropView : PropViewBase
   {
      /// <summary>
      /// Added to the node in SetObject and removed in CleanupManagedObjectRelatedData. It stays
      /// null until OnFirstVimContext runs, and adding a null delegate subscribes nothing.
      /// </summary>
      private VmomiSupport.InventoryNodeChangeHandler mNodeDataChangeHandler;

      public ClusterPropView()
      {
      }

      public override string Id
      {
         get
         {
            return ExtensionPoints.Views.Inventory.Cluster;
         }
      }

      public override void OnFirstVimContext()
      {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         mNodeDataChangeHandler = new VmomiSupport.InventoryNodeChangeHandler(this.OnAssociatedInventoryNodeDataChanged);
         base.OnFirstVimContext();
      }

      //---------------------- Helper constructs and methods ------------------//

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec =
               new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // Requests the ClusterComputeResource property id, so the view's context is built for
            // cluster objects.
            spec.AddPropertyId(typeof(Vmomi.ClusterComputeResource));
            return spec;
         }
      }

      private void AddTabButtons()
      {
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.GettingStarted"), ViewID.GettingStarted, typeof(VpxClient.GettingStarted.ClusterHtmlView));
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.Summary"), ViewID.Summary, typeof(ClusterSummary));
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.VirtualMachines"), ViewID.VMGroup, typeof(VMView));
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.Hosts"), ViewID.Hosts, typeof(HostView));
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.Migrations"), ViewID.DRSGroup, typeof(VpxClient.Cluster.Migration.RecommendationsFaultsHistoryView));
         AddTabButton(Resource.GetString("ClusterPropView.AddTab.ResourceAllocation"), ViewID.ResourceAllocation, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(ResourceAllocationView), Constants.ViewMode.DataProcess));

         AddTabButton(Resource.GetString("ClusterPropView.AddTab.Performance"), ViewID.Performance, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(VpxClient.Performance.PerformancePropView), Constants.ViewMode.DataProcess));

         // A single-host inventory gets only an Events tab. Otherwise the view gets a combined
         // tasks and events tab, plus Alarms when that release feature is on.
         if(mVimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("ClusterPropView.AddTab.Events"), ViewID.Events, typeof(EventView));
         }
         else
         {
            AddTabButton(Resource.GetString("ClusterPropView.AddTab.TasksNEvents"), ViewID.EventsTasksAlarmsGroup, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), Constants.ViewMode.DataProcess));
            if(ReleaseFeatures.Alarms)
               AddTabButton(Resource.GetString("ClusterPropView.AddTab.Alarms"), ViewID.Alarms, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), Constants.ViewMode.DataProcess));
         }

         AddTabButton(Resource.GetString("ClusterPropView.AddTab.Permissions"), ViewID.Permissions, typeof(AclView));
         // Maps and profile compliance are offered only for multi-host inventories. The compliance
         // tab also needs the service to expose a cluster profile manager.
         if(!mVimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("ClusterPropView.AddTab.Maps"), ViewID.Maps, typeof(VpxClient.Maps.GraphManagerView));
            if(((ViewData)this).VimContext.Service.ServiceInstanceContent.ClusterProfileManager != null)
               AddTabButton(Resource.GetString("ClusterPropView.ProfileCompliance.TabName"), ViewID.HostProfileCompliance, typeof(VpxClient.HostProfile.ClusterProfileView));
         }
      }

      private void AddRemoveTabs(VmomiSupport.ClusterNode cNode)
      {

         if (cNode == null)
         {
            return;
         }
         // Suspending layout lets the tab change apply in one pass. Passing false to ResumeLayout
         // does not force an immediate layout.
         SuspendLayout();
         string tabText = Resource.GetString("ClusterPropView.AddTab.Migrations");
         // An unset Enabled counts as off. The Migrations tab is found by its localized caption,
         // so it must match the text AddTabButtons used for it.
         if (cNode.DrsConfig != null && cNode.DrsConfig.Enabled == true)
            PutTabBack(tabText);
         else
            RemoveTab(tabText);
         ResumeLayout(false);

      }
      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         try
         {
            // Setting the same object again returns early, which keeps the handler from being
            // added to the node a second time and firing twice per change.
            if (obj == ManagedObject)
            {
               return;
            }

            if (obj != null)
            {
               // The tabs are updated before base.SetObject, so the Migrations tab already matches
               // the DRS state when the object is set.
               VmomiSupport.ClusterNode cNode = (VmomiSupport.ClusterNode)mVimContext.Service.Inventory.GetNode(obj);
               AddRemoveTabs(cNode);

               if (cNode != null)
               {
                  cNode.DataChangeListeners += mNodeDataChangeHandler;
               }
            }


            // Any exception above, or here, is only traced. A failed node lookup or tab update
            // therefore skips base.SetObject.
            base.SetObject(obj);
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }

      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // Runs before the base cleanup, so the node is looked up with the object the handler was
         // attached to.
         VmomiSupport.ClusterNode cNode = (VmomiSupport.ClusterNode)mVimContext.Service.Inventory.GetNode(mManagedObject);
         if (cNode != null)
         {
            cNode.DataChangeListeners -= mNodeDataChangeHandler;
         }
         base.CleanupManagedObjectRelatedData();
      }

      private void OnAssociatedInventoryNodeDataChanged(VmomiSupport.InventoryTreeNode node)
      {
         // Notifications from nodes other than clusters are ignored, because only a cluster node
         // carries the DRS setting the tab depends on.
         if (!(node is VmomiSupport.ClusterNode))
         {
            return;
         }
         VmomiSupport.ClusterNode cNode = (VmomiSupport.ClusterNode)node;
         AddRemoveTabs(cNode);
      }
   }

}
