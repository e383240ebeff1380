using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using VpxClient.Tests.StandIn;
using VpxClient.VMRC;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// A machine's Console tab where the console component cannot be made (none here): its
    /// message panel opens with the reason for each running machine it shows, web-01 (vm-21) and
    /// then db-01 (vm-22).
    /// </summary>
    public class ConsoleViewTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public ConsoleViewTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheMessagePanelTellsWhyTheConsoleCannotStartForEachMachine()
        {
            using (Form form = new Form())
            using (VMRCMksView view = new VMRCMksView())
            {
                form.Controls.Add(view);
                form.Show();
                Control panel = view.Controls.Find("mAnimatedMsgPanel", true).Single();
                Control label = view.Controls.Find("mMessageLabel", true).Single();
                foreach (string vm in new[] { "VirtualMachine:vm-21", "VirtualMachine:vm-22" })
                {
                    view.VimContext = _session.ContextOf(_session.Client.Service.ManagedObjects[vm]);
                    StandInSession.WaitFor(() => panel.Height == 24);
                    Assert.NotEqual("mMessageLabel", label.Text);
                    // The panel's slide ends with its next tick.
                    Stopwatch watch = Stopwatch.StartNew();
                    StandInSession.WaitFor(() => watch.ElapsedMilliseconds > 200);
                }
            }
        }
    }
}
