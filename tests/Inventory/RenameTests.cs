using System;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Inventory
{
    /// <summary>
    /// A renamed virtual machine against the server stand-in (the tree's label edit renames the
    /// entity): its property view's header follows the new name.
    /// </summary>
    public class RenameTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        [Fact]
        public void ThePropertyViewsHeaderFollowsARename()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            using (VMPropView view = new VMPropView())
            {
                view.VimContext = _session.ContextOf(vm);
                Assert.Equal("build-01", view.HeaderText);
                vm.Rename("build-02");
                StandInSession.WaitFor(() => view.HeaderText == "build-02");
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
