using System.Collections.Generic;
using System.Linq;
using EvteTo.VimServices;
using EvteTo.VimServices.Search;
using QuabeVia;
using VpxClient.Tests.StandIn;
using Xunit;
using MetaVmomi = VmomiSupport.MetaTypes.Vmomi;

namespace VpxClient.Tests.Search
{
    /// <summary>
    /// A search through the search service of the logged-in connection, as the search screens
    /// make it: it logs in to the query service with a clone ticket of the session and sends the
    /// query its shipped metadata writes, to the query service that the queryService option
    /// names (the stand-in serves it on its own port).
    /// </summary>
    public class StandInSearchTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public StandInSearchTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Searches the type's objects whose name holds text, asking for their name, as the
        /// search screens send a search.
        /// </summary>
        ResultsRequest Search(System.Type type, string text)
        {
            VmomiSupport.Service service = _session.Client.Service;
            // As the program hands its command line on at its start.
            QuabeVia.Utils.CommandLine.SetCommandLineArgs(new[] { "-queryService", service.ConnectionInfo.Url.Authority });
            SearchService search = VmomiSupport.ServiceManager.MultiServiceGroupFor(service).SearchService;

            QuerySpec query = search.Factory.NewQuerySpec();
            query.Constraint = search.Factory.NewConstraint(type, text);
            ResponseSpec response = search.Factory.NewResponseSpec();
            response.MaxResultsCount = 60;
            response.PropertiesToRetrieve = new List<PropertyPath> { MetaVmomi.ManagedEntity.PropertyPath.Name };
            ResultsRequest found = search.Factory.NewSearch(query, response).Results.RetrievePage();
            Assert.Null(found.Error);
            return found;
        }

        /// <summary>
        /// Builds the results that the results screen shows for a search of the kind.
        /// </summary>
        static VimSearchUI.Result.SearchResultSet Results(EvteTo.SearchControls.Configuration.SearchableType kind, ResultsRequest found, string text)
        {
            var hosted = VimSearchUI.Services.HostedTypeManager.GetHostedType(kind);
            var spec = EvteTo.SearchControls.Configuration.SearchSpec.NewInstance();
            return VimSearchUI.Services.ResultManager.BuildResult(
                new VimSearchUI.Result.Impl.ResultPageBuilderImpl(),
                EvteTo.SearchControls.Results.Result.Factory.NewSimpleCriteria(hosted.SearchObjectType, text),
                found.ResultsPage, VimSearchUI.Common.Utils.CreateIconList(spec.Factory), VimSearchUI.Result.SearchType.Default);
        }

        [Fact]
        public void ASearchByNameFindsTheVirtualMachine()
        {
            ResultsRequest found = Search(typeof(Vmomi.VirtualMachine), "web");

            ResultItem item = Assert.Single(found.ResultsPage.Results);
            Assert.Same(_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"], item.MatchedObject);
            Assert.Equal("web-01", item.Properties.Single(p => p.Descriptor.Name == "name").Value);
        }

        [Fact]
        public void AnEverythingSearchShowsTheResourcePoolItFinds()
        {
            // As "VM name contains web" in Everything finds the machines' pool: the pool's row is
            // built into the results, with its name.
            VimSearchUI.Result.SearchResultSet results = Results(EvteTo.SearchControls.Configuration.SearchableType.Everything,
                Search(typeof(Vmomi.ResourcePool), "Resources"), "Resources");

            VimSearchUI.Result.SearchResultRow row = Assert.Single(results.ResultTables).Rows.Cast<VimSearchUI.Result.SearchResultRow>()
                .Single(r => r.MatchedObject.Entity == _session.Client.Service.ManagedObjects["ResourcePool:resgroup-8"]);
            Assert.Equal("Resources", row[MetaVmomi.ManagedEntity.PropertyPath.Name]);
        }

        [Fact]
        public void AMachineMigratedFromTheResultsKeepsItsRow()
        {
            // As the results screen shows a search for web-01 with the machine's menu on its row.
            VmomiSupport.Service service = _session.Client.Service;
            VimSearchUI.Result.SearchResultSet results = Results(EvteTo.SearchControls.Configuration.SearchableType.VM,
                Search(typeof(Vmomi.VirtualMachine), "web"), "web");
            using (VimSearchUI.SearchResultsControl view = new VimSearchUI.SearchResultsControl())
            {
                view.Initialize();
                view.Populate(results);
                var menu = new VpxClient.Search.InventoryImpl.VMContextMenu(service, view);
                try
                {
                    VimSearchUI.Result.SearchResultRow row = Assert.Single(Assert.Single(results.ResultTables).Rows);
                    bool marked = false;
                    row.Deleted += (sender, e) => marked = true;

                    ManagedObject vm = (ManagedObject)service.ManagedObjects["VirtualMachine:vm-21"];
                    VpxClient.Common.Util.AsyncError.SilentHandler(new MethodInvocation(vm, service, MetaVmomi.VirtualMachine.Migrate,
                        new object[] { null, null, Vmomi.VirtualMachine.MovePriority.defaultPriority, null }, null));

                    Assert.False(marked);
                }
                finally
                {
                    // The menu stays on the program's completion events for good: it is taken off
                    // them here, so the tasks of later tests do not reach this closed view.
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    var driver = typeof(VpxClient.Search.InventoryImpl.InventoryContextMenuDriver);
                    var anyTask = typeof(VpxClientCommon.TaskMonitor).GetEvent("OnAnyTaskCompletion");
                    anyTask.RemoveEventHandler(null, System.Delegate.CreateDelegate(anyTask.EventHandlerType, menu,
                        driver.GetMethod("TaskMonitor_OnAnyTaskCompletion", flags)));
                    var completed = typeof(VpxClient.Common.Util.AsyncError).GetEvent("AsyncOperationCompleted");
                    System.Delegate handler = System.Delegate.CreateDelegate(completed.EventHandlerType, menu,
                        driver.GetMethod("AsyncError_AsyncOperationCompleted", flags));
                    completed.RemoveEventHandler(null, handler);
                    completed.RemoveEventHandler(null, handler);
                }
            }
        }
    }
}
