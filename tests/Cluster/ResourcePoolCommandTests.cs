/*
 * Exercises New Resource Pool on the Production pool of Cluster-01 through the client's helper, UI
 * command and edit dialog. The dialog tests start a WinForms timer before calling
 * EditResourcePool. The timer's ticks find the visible ResPoolEditDlg, type into it, press its
 * accept button and record whether it stayed open. The session is a class fixture, so a pool
 * created here stays under Production for the other tests.
 */
using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// The pool context menu's New Resource Pool against the server stand-in: Production, a pool
    /// of Cluster-01 whose hosts are connected, offers it (the menu asks the helper for the pool's
    /// host, which for a cluster is its first), and its dialog creates the pool it names.
    /// </summary>
    public class ResourcePoolCommandTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public ResourcePoolCommandTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void AClustersPoolOffersNewResourcePool()
        {
            var production = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-20"];
            Assert.True(Helper.ShowNewResPoolCommandInResPool(production));
        }

        [Fact]
        public void NewResourcePoolStaysOpenAfterItsMessageOnAnEmptyNameAndCreatesThePoolOnceNamed()
        {
            var production = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-20"];
            bool openAfterMessage = false;
            // With message boxes off the name's message is answered with its default button.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                // A WinForms timer ticks on this thread's message loop, so its ticks can act on
                // the dialog while EditResourcePool is still running.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    ResPoolEditDlg dialog = null;
                    timer.Tick += delegate
                    {
                        // The dialog variable marks the step: it stays null until a tick finds the
                        // dialog visible and submits the empty name, and the next tick does the
                        // second step.
                        if (dialog == null)
                        {
                            dialog = Application.OpenForms.OfType<ResPoolEditDlg>().FirstOrDefault(f => f.Visible);
                            if (dialog != null)
                            {
                                // An empty name is submitted first, which must bring up the name's
                                // message instead of closing the dialog.
                                dialog.Controls.Find("mTxtName", true).Single().Text = "";
                                ((Button)dialog.AcceptButton).PerformClick();
                            }
                            return;
                        }
                        // Stopped before the second submit, so no further tick acts on a closed
                        // dialog.
                        timer.Stop();
                        // Still visible one tick after the empty-name submit means the message did
                        // not close the dialog.
                        openAfterMessage = dialog.Visible;
                        dialog.Controls.Find("mTxtName", true).Single().Text = "Test";
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    // As the pool's context menu runs New Resource Pool.
                    VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(production, null, null);
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
            Assert.True(openAfterMessage);
            // Production's child pools are searched by name until the new one appears.
            StandInSession.WaitFor(() => production.GetResourcePool().Cast<ResourcePool>().Any(p => p.GetName() == "Test"));
        }

        [Fact]
        public void NewResourcePoolStaysOpenOnAnInvalidCpuReservationAfterAMemoryChange()
        {
            var production = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-20"];
            bool openAfterOk = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Each tick looks for the dialog, and the first tick that finds it runs the
                    // whole sequence once.
                    ResPoolEditDlg dialog = Application.OpenForms.OfType<ResPoolEditDlg>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    Control cpu = dialog.Controls.Find("mCPUResAllocControl", true).Single();
                    Control memory = dialog.Controls.Find("mMemoryResAllocControl", true).Single();
                    dialog.Controls.Find("mTxtName", true).Single().Text = "Invalid";
                    // A reservation past the CPU's maximum is typed and left, then the memory
                    // reservation is moved.
                    NumericUpDown cpuReservation = (NumericUpDown)cpu.Controls.Find("mSpinReservation", true).Single();
                    cpuReservation.Focus();
                    // Setting Text, unlike Value, lets a number above Maximum be typed, as a user
                    // would type 1001 when Maximum is 1000; moving focus to the memory spinner is
                    // what leaves the field.
                    cpuReservation.Text = (cpuReservation.Maximum + 1).ToString();
                    memory.Controls.Find("mSpinReservation", true).Single().Focus();
                    TrackBar memoryReservation = (TrackBar)memory.Controls.Find("mTrackReservation", true).Single();
                    // The memory change comes after the CPU field is left, the order the test's
                    // name describes.
                    memoryReservation.Value = memoryReservation.Maximum;
                    ((Button)dialog.AcceptButton).PerformClick();
                    // Visible right after the accept click means the invalid CPU reservation kept
                    // the dialog open.
                    openAfterOk = dialog.Visible;
                    // Closing the dialog lets the test go on past EditResourcePool.
                    dialog.Close();
                };
                timer.Start();
                VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(production, null, null);
            }
            Assert.True(openAfterOk);
        }
    }
}
