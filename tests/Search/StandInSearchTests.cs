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
            ResultsRequest found = Search(typeof(Vmomi.ResourcePool), "Resources");

            var everything = VimSearchUI.Services.HostedTypeManager.GetHostedType(EvteTo.SearchControls.Configuration.SearchableType.Everything);
            var spec = EvteTo.SearchControls.Configuration.SearchSpec.NewInstance();
            VimSearchUI.Result.SearchResultSet results = VimSearchUI.Services.ResultManager.BuildResult(
                new VimSearchUI.Result.Impl.ResultPageBuilderImpl(),
                EvteTo.SearchControls.Results.Result.Factory.NewSimpleCriteria(everything.SearchObjectType, "Resources"),
                found.ResultsPage, VimSearchUI.Common.Utils.CreateIconList(spec.Factory), VimSearchUI.Result.SearchType.Default);

            VimSearchUI.Result.SearchResultRow row = Assert.Single(results.ResultTables).Rows.Cast<VimSearchUI.Result.SearchResultRow>()
                .Single(r => r.MatchedObject.Entity == _session.Client.Service.ManagedObjects["ResourcePool:resgroup-8"]);
            Assert.Equal("Resources", row[MetaVmomi.ManagedEntity.PropertyPath.Name]);
        }
    }
}
