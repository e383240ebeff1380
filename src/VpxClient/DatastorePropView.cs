using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Performance;
using VpxClientCommon;
using DatastoreHtmlView = VpxClient.GettingStarted.DatastoreHtmlView;

namespace VpxClient
{
	public class DatastorePropView : PropViewBase
	{
		public override string Id
		{
			get { return ExtensionPoints.Views.Inventory.Datastore; }
		}

		/// <summary>
		/// the spec that identifies the minimum set of properties that the ViewData needs. It
		/// indicates the data type, such as, types and branches that the ViewData needs.
		/// 
		/// This spec is of type Datastore, and does not list any of the properties of that type,
		/// because the type of this view is not important, and this view does not need any of its
		/// properties.
		/// 
		/// This spec is the minimum spec needed for the ViewData and may be changed and expanded
		/// later simply by providing a new spec to the VimContextSpec property.
		/// </summary>
		public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
		{
			get
			{
				EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
				spec.AddPropertyId(typeof(Vmomi.Datastore));
				return spec;
			}
		}

		public override void OnFirstVimContext()
		{
			// The view is registered with the component manager before its tabs are added and
			// before the base handler runs.
			Common.Util.Helper.AddPropViewToComponentManager(this);
			AddTabButtons();
			base.OnFirstVimContext();
		}

		private void AddTabButtons()
		{
			// Tabs are added in display order: getting started, summary, machines, hosts,
			// performance, configuration, then the multi-host tabs, with permissions always last.
			AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.GettingStarted"),
			             ViewID.GettingStarted, typeof (DatastoreHtmlView));
            AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Summary"),
			             ViewID.Summary, typeof (DatastoreSummary));
			AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.VM"), ViewID.VM, typeof (VMView));
			AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Hosts"), ViewID.Hosts, typeof (HostView));
			AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Performance"),
			             ViewID.Performance, typeof (PerformanceContainer));
		    // This label uses a different resource key prefix from the other tabs.
		    AddTabButton(Common.Localization.Resource.GetString("vpxClient.DatastorePropView.Configuration"),
		                 ViewID.DatastorePropertiesView, typeof(VpxClient.DatastoreViews.DatastoreConfigView));

			// Tasks and events, and alarms, are added only when the inventory is not a single
			// host.
			if (!VimContext.Service.Inventory.IsSingleHost)
			{
				AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.TasksNEvents"),
				             ViewID.TasksEvents, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof (TasksEventsView), 3));
				// Alarms also depend on the release feature flag and are only checked inside the
				// multi-host branch.
				if (ReleaseFeatures.Alarms)
				{
					AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Alarms"),
					             ViewID.Alarm, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof (AlarmsView), 3));
				}
			}
			AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Permissions"), ViewID.Permissions,
			             typeof (AclView));

		}
	}
}
