/*
 * Checks that choosing Guest > Install/Upgrade Tools on a running machine opens the install
 * window. The session fixture is shared by the class. The machine is added to its context's data
 * before the VM menu is computed from that context. The click runs the window modally, so a timer
 * polls the open forms from inside the click and closes the window once it appears, letting
 * PerformClick return.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// The virtual machine menu's Guest > Install/Upgrade Tools, computed as the inventory's context
    /// menu computes it, against the server stand-in: db-01 (vm-22) is powered on, without tools.
    /// </summary>
    public class InstallToolsTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public InstallToolsTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void InstallToolsOnARunningMachineOpensTheInstallWindow()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-22"];
            VimContextImpl context = _session.ContextOf(vm);
            ((DynamicPropertySetImpl)context.Data).AddProperty(new ArrayList { vm });
            bool shown = false;
            using (var menus = new InventoryContextMenus())
            {
                menus.VimContext = context;
                menus.ComputeVmMenu(false, false, null);
                ToolStripMenuItem guest = menus.VmMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "miGuest");
                ToolStripItem install = guest.DropDownItems.Cast<ToolStripItem>().Single(i => i.Name == "miVmInstallTools");
                Assert.True(install.Enabled);

                // The window runs modally inside the click; it is cancelled once it shows.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (ts, te) =>
                {
                    // The window is matched by its type name and its visibility. If it has not
                    // shown yet, the next tick 200 ms later looks again.
                    Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FormInstallTools" && f.Visible);
                    if (window != null)
                    {
                        timer.Stop();
                        shown = true;
                        window.Close();
                    }
                };
                timer.Start();
                try
                {
                    install.PerformClick();
                }
                finally
                {
                    // The timer is stopped here as well, for the case where the click returns
                    // without the window ever showing. Otherwise it would keep ticking after the
                    // menus are disposed.
                    timer.Stop();
                }
            }
            // Only the tick that found and closed the window sets shown, so this holds only if the
            // window really appeared during the click.
            Assert.True(shown);
        }
    }
}
