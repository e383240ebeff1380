/*
 * Builds the template context menu for a selection holding both a template and a host, and
 * requires every item in it to be disabled.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Inventory
{
    /// <summary>
    /// The inventory's context menus, computed as a list's right-click computes them, against the
    /// server stand-in: linux-template (vm-25) is a template, host-01 (host-31) a host.
    /// </summary>
    public class ContextMenuTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public ContextMenuTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void ATemplatesMenuForASelectionWithAHostIsDisabled()
        {
            var template = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-25"];
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            VimContextImpl context = _session.ContextOf(template);
            ((DynamicPropertySetImpl)context.Data).AddProperty(new ArrayList { template, host });
            using (var menus = new InventoryContextMenus())
            {
                menus.VimContext = context;
                // The menu items are computed from the context set just above.
                menus.ComputeTemplateMenu(true, null);
                // Every item has to be disabled; an item's name is the failure message, so an
                // enabled one is named.
                Assert.All(menus.TemplateMenuStrip.Items.Cast<ToolStripItem>(), item => Assert.False(item.Enabled, item.Name));
            }
        }
    }
}
