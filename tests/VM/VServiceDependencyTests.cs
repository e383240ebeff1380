using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// A machine's vService dependencies, as its settings dialog's vServices page keeps them,
    /// against the vService manager extension that the server stand-in serves: app-db-01 (vm-26)
    /// starts with none.
    /// </summary>
    public class VServiceDependencyTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public VServiceDependencyTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void ADependencyAddedOnThePageIsKeptByTheVServiceManager()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-26"];
            using (var page = new VServiceDependencyManager())
            {
                page.Initialize(vm);
                // Adding is offered once the manager has answered with the machine's (no) dependencies.
                Control add = page.Controls.Find("mAddButton", true).Single();
                StandInSession.WaitFor(() => add.Enabled);
                Assert.Empty(page.OriginalDependencies);
                // As the add wizard hands its dependency to the page, which applies it on OK.
                var dependency = new Vsm.DependencyInfo { EntityKey = vm.Suid, Id = "X1", Name = "backup", VServiceType = "backup", Required = false };
                page.NewDependencies.Add(dependency.Id, dependency);
                page.ApplyChanges();
            }
            using (var page = new VServiceDependencyManager())
            {
                page.Initialize(vm);
                var list = (ListView)page.Controls.Find("mDependencyList", true).Single();
                StandInSession.WaitFor(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == "backup"));
                Assert.Equal("backup", page.OriginalDependencies.Values.Single().Name);
            }
        }
    }
}
