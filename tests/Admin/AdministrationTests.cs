using System.Collections.Generic;
using EvteTo.CustomControls;
using VpxClient.Admin;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClient.SolutionManager;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// Home > Administration's views (Licensing, Sessions) and Home > Solutions Manager against the
    /// server stand-in, a single server with no linked servers.
    /// </summary>
    public class AdministrationTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public AdministrationTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void LicensingAndTheSolutionsManagerListTheServerLoggedInTo()
        {
            var faults = new List<LicenseEditorFault>();
            var licensing = new LicenseEntityViewImpl(_session.Client.Service);
            licensing.AddVcEntities(faults);
            Assert.Single(licensing.VCList);
            Assert.Empty(faults);

            using (SolutionTreeView solutions = new SolutionTreeView())
            {
                solutions.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
                Assert.Equal(1, solutions.Tree.Nodes.Count);
            }
        }

        [Fact]
        public void TheSessionsTabOpens()
        {
            using (AdminPropView admin = new AdminPropView())
            {
                admin.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
                admin.SetActiveView(ViewID.SESSIONS_VIEW);
                Assert.IsType<SessionsView>(admin.GetActiveVimView());
            }
        }
    }
}
