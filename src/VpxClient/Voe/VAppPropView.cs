/*
 * Property view for a virtual app inventory object. On the first context it registers itself with
 * the component manager, adds its tabs and then lets the base class finish setup. VimContextSpec
 * asks for the VirtualApp properties, and Id binds the view to the virtual app extension point.
 */
using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.GettingStarted;
using VpxClient.Performance;
using VpxClient.Common.Util;
using VpxClient.VMConfig;
using VpxClient.Maps;
using QuabeVia;
using Vmomi;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using ExtensionPoints = EvteTo.VIClient.Plugins2.ExtensionPoints;

namespace VpxClient.Voe
{
   public partial class VAppPropView : PropViewBase
   {
      public VAppPropView()
      {
         InitializeComponent();
      }

      #region IViewPlugin Members

      public override void OnFirstVimContext()
      {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);

         // AddTabButtons reads mVimContext, so it has to run here once a context is available and
         // not in the constructor.
         AddTabButtons();

         // The base one must be last to ensure we have subTabs when we get called
         base.OnFirstVimContext();
      }

      public override string Id
      {
         get
         {
            return ExtensionPoints.Views.Inventory.VirtualApp;
         }
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // A new spec is built on every read of the property.
            var spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(VirtualApp));
            return spec;
         }
      }
      #endregion

      /// <summary>
      /// Tabs appear in call order. The first six are always added; the rest depend on whether the
      /// inventory is a single host.
      /// </summary>
      private void AddTabButtons()
      {
         AddTabButton(Resource.GetString("VAppPropView.AddTab.GettingStarted"), ViewID.HtmlViewer, typeof(VAppHtmlView));
         AddTabButton(Resource.GetString("VAppPropView.AddTab.Summary"), ViewID.Summary, typeof(VAppSummary));
         AddTabButton(Resource.GetString("VAppPropView.AddTab.ResourceOverview"), ViewID.ResourceSummaryView, typeof(ResourceSummary));
         AddTabButton(Resource.GetString("VAppPropView.AddTab.VirtualMachines"), ViewID.VMs, typeof(VMView));
         AddTabButton(Resource.GetString("VAppPropView.AddTab.ResourceAllocation"), ViewID.ResourceAllocationView, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(ResourceAllocationView), TabId.ShowAll));
         AddTabButton(Resource.GetString("ResourceGroupPropView.AddTab.Performance"), ViewID.Performance, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(PerformancePropView), TabId.ShowAll));

         // A single-host inventory gets only Events; any other gets Tasks and Events, then Alarms
         // when ReleaseFeatures.Alarms is set, then Permissions and Maps.
         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            AddTabButton(Resource.GetString("VAppPropView.AddTab.Events"), ViewID.Events, typeof(EventView));
         }
         else
         {
            AddTabButton(Resource.GetString("VAppPropView.AddTab.TasksNEvents"), ViewID.TasksEvents, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), TabId.ShowAll));

            if (ReleaseFeatures.Alarms)
            {
               AddTabButton(Resource.GetString("VAppPropView.AddTab.Alarms"), ViewID.Alarms, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), TabId.ShowAll));
            }

            AddTabButton(Resource.GetString("VAppPropView.AddTab.Permissions"), ViewID.Permissions, typeof(AclView));

            AddTabButton(Resource.GetString("VAppPropView.AddTab.Maps"), ViewID.Maps, typeof(GraphManagerView));
         }
      }
   }
}
