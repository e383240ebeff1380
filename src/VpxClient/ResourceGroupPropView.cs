/*
 * Builds the inventory property view for resource pools, requesting ResourcePool properties and
 * creating its tabs when the first context arrives. The tab set depends on ReleaseFeatures flags
 * and on whether the inventory is a single host. Single-host inventories get plain performance and
 * event tabs, while others get multi-view performance, tasks-and-events, optional alarms and maps
 * tabs.
 */
using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Performance;
using VpxClient.VMConfig;
using VpxClientCommon.Util;
using VpxClient.Maps;
using VpxClient.GettingStarted;
using Helper = VpxClientCommon.Util.Helper;
namespace VpxClient
{
   public class ResourceGroupPropView : VpxClientCommon.PropViewBase
   {
      public ResourceGroupPropView()
      {
      }

      //use ExtensionPoint for search string below
      public override string Id
      {
         get
         {
            // Matches the view to the resource pool inventory extension point.
            return ExtensionPoints.Views.Inventory.ResourcePool;
         }
      }

      /// <summary>
      /// Registers the view and adds its tabs before handing over to the base class.
      /// </summary>
      public override void OnFirstVimContext()
      {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         base.OnFirstVimContext();
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Builds a new spec on each read that asks only for ResourcePool properties.
            DynamicPropertySpecImpl addProps = new DynamicPropertySpecImpl();
            addProps.AddPropertyId(typeof(Vmomi.ResourcePool));

            return addProps;
         }
      }
      #region AddTabButtons
      /// <summary>
      /// Adds tabs in display order. The Summary tab uses ResourceSummary when DrsStats is enabled
      /// and ResourceSummaryPreLogan otherwise. Permissions is added in every case.
      /// </summary>
      private void AddTabButtons()
      {
         AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.GettingStarted"), ViewID.GettingStarted,
                      typeof(ResourcePoolHtmlView));
         if (ReleaseFeatures.DrsStats)
         {
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Summary"), ViewID.ResourceGroupSummary,
                      typeof(ResourceSummary));
         }
         else
         {
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Summary"), ViewID.ResourceGroupSummary,
                      typeof(ResourceSummaryPreLogan));
         }

         AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.VirtualMachines"), ViewID.ResourceGroupVMs,
                      typeof(VMView));

         AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.ResourceAllocation"), ViewID.ResourceAllocation,
             Helper.InitMultiViewConstructorArgs(typeof(ResourceAllocationView), VpxClientCommon.TabId.ShowAll));


         // Reads the inventory through mVimContext, so tabs are added only after a context exists,
         // as OnFirstVimContext ensures.
         if(mVimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Performance"), ViewID.ResourceGroupPerformance,
                      typeof(PerformanceView));
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Events"), ViewID.ResourceGroupAlarms,
                      typeof(EventView));
         }
         else
         {
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Performance"),
                  ViewID.ResourceGroupPerformance, Helper.InitMultiViewConstructorArgs(typeof(VpxClient.Performance.PerformancePropView), VpxClientCommon.TabId.ShowAll));
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.TasksNEvents"),
               ViewID.TasksNEvents, Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), VpxClientCommon.TabId.ShowAll));
            if (ReleaseFeatures.Alarms)
            {
               AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Alarms"), ViewID.AlarmTasks,
                  Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), VpxClientCommon.TabId.ShowAll));
            }
         }

         AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Permissions"), ViewID.Permissions,
                      typeof(AclView));
         // Maps is added only when the inventory is not a single host.
         if (!mVimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Maps"), ViewID.Maps,
                   typeof(GraphManagerView));
         }
      }
      #endregion
   }
}
