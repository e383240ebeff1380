/*
 * Property view for a network inventory object. It asks for the Network of the current context. On
 * the first context it registers itself with the component manager and builds its tab buttons.
 */
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.GettingStarted;
using VpxClientCommon;
using VpxClientCommon.Util;
using VM = EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Inventory;

namespace VpxClient
{
	public class NetworkPropView : PropViewBase
	{
		public NetworkPropView()
		{
		}

		/// <summary>
		/// Registration and tab creation come before the base call, so the tabs already exist when
		/// the base method runs.
		/// </summary>
		public override void OnFirstVimContext()
		{
			Common.Util.Helper.AddPropViewToComponentManager(this);

			AddTabButtons();

			base.OnFirstVimContext();
		}

		#region IVimViewController Members

		public override string Id
		{
			get { return EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Inventory.Network; }
		}

		/// <summary>
		/// Builds a new spec on each read, asking only for the Network object of the selection.
		/// </summary>
		public override DynamicPropertySpec VimContextSpec
		{
			get
			{
				DynamicPropertySpecImpl spec;

				spec = new DynamicPropertySpecImpl();
				spec.AddPropertyId(typeof(Vmomi.Network));

				return spec;
			}
		}

		/// <summary>
		/// Tabs are added in this sequence; the tasks and events tab is given constructor arguments
		/// built by a helper rather than a plain view type.
		/// </summary>
		private void AddTabButtons()
		{
			AddTabButton(Resource.GetString("NetworkPropView.AddTab.GettingStarted"),
			             ViewID.NetworkHtmlView, typeof (NetworkHtmlView));
			AddTabButton(Resource.GetString("NetworkPropView.AddTab.Summary"),
			             ViewID.NetworkSummary, typeof(NetworkSummary));
			AddTabButton(Resource.GetString("NetworkPropView.AddTab.VirtualMachines"),
			             ViewID.VMView, typeof(VMView));
			AddTabButton(Resource.GetString("NetworkPropView.AddTab.Hosts"),
			             ViewID.HostView, typeof(HostView));
			AddTabButton(Resource.GetString("NetworkPropView.AddTab.TasksNEvents"),
			             ViewID.TasksEventsView, Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), 3));
			AddTabButton(Resource.GetString("NetworkPropView.AddTabs.Permissions"),
			             ViewID.AclView, typeof(AclView));
		}
		#endregion
	}
}
