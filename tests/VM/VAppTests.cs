/*
 * Tests a vApp through three of its views: the clone wizard's choice of target, the Summary tab's
 * notes and the advanced settings' property list. Each test gets a fresh session and initializes
 * the global Vmomi state from it, and Dispose resets both. Power operations made in one test
 * therefore never carry into the next. App indexes the session's managed objects on every access
 * instead of keeping a reference.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.Voe;
using VpxClient.Voe.CloneVApp;
using VpxClient.Voe.EditVApp;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// The stand-in's vApp App-01 (in Cluster-01, on VM Network, annotated "A two-tier
    /// application", with one property): its clone wizard, Summary tab and property list.
    /// </summary>
    public class VAppTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        public VAppTests()
        {
            VpxClient.Common.Globals.Vmomi.Initialize(_session.Client.Service);
        }

        VirtualApp App
        {
            get { return (VirtualApp)_session.Client.Service.ManagedObjects["VirtualApp:resgroup-v27"]; }
        }

        [Fact]
        public void TheCloneTakesTheNetworksOfTheComputeResourceChosenLast()
        {
            var service = _session.Client.Service;
            var host = (ComputeResource)service.ManagedObjects["ComputeResource:domain-s10"];
            var cluster = (ClusterComputeResource)service.ManagedObjects["ClusterComputeResource:domain-c7"];
            using (CloneVAppWizard wizard = new CloneVAppWizard(App) { VimContext = new VimContextImpl { Service = service } })
            {
                // host-03 (Storage Network only) is chosen, then, back on the first page, Cluster-01.
                wizard.SetTarget(host, host.GetResourcePool());
                // The cluster is chosen after host-03, so "VM Network" shows up only if the
                // networks of the later target replace those gathered for the earlier one.
                wizard.SetTarget(cluster, cluster.GetResourcePool());
                Assert.Contains("VM Network", wizard.TargetNetworkNames.Cast<string>());
            }
        }

        [Fact]
        public void TheNotesKeepTheAnnotationWhenTwoSummaryUpdatesComeTogether()
        {
            using (VAppSummary summary = new VAppSummary())
            {
                summary.VimContext = _session.ContextOf(App);
                Control notes = summary.Controls.Find("mTextBoxNotesValue", true).Single();
                // Waits for the first asynchronous fill, so the later updates start from an
                // annotation already shown.
                StandInSession.WaitFor(() => notes.Text == "A two-tier application");
                // The vApp is powered on, then suspended, while the view takes no message: each of
                // the two summary updates then asks for the annotation before the first reply comes.
                App.PowerOn();
                // The sleeps run on the test thread and pump no messages. Both state changes can
                // thus arrive before the view handles either.
                Thread.Sleep(1000);
                App.Suspend();
                Thread.Sleep(1000);
                Control state = summary.Controls.Find("mServiceStatus", true).Single();
                // The private mQueryAnnotation field is read by reflection. The wait below also
                // requires it to be null, so the notes are checked only after that field is
                // cleared, not merely after the state text changes.
                FieldInfo pending = typeof(VAppSummary).GetField("mQueryAnnotation", BindingFlags.NonPublic | BindingFlags.Instance);
                StandInSession.WaitFor(() => state.Text == "Suspended" && pending.GetValue(summary) == null);
                Assert.Equal("A two-tier application", notes.Text);
            }
        }

        [Fact]
        public void ARunningVAppsPropertiesOpenWithoutTheirEditor()
        {
            // Powered on before the settings open, so the property list belongs to a running vApp.
            App.PowerOn();
            bool clicked = false, editorOpened = false;
            using (EditVAppSettings settings = new EditVAppSettings(App))
            using (Form form = new Form())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                OPAdvanced advanced = new OPAdvanced(settings);
                form.Controls.Add(advanced);
                form.Show();
                // In the property list the row is double-clicked; an editor that opens is closed.
                timer.Tick += (s, e) =>
                {
                    // Each tick looks only at the most recently opened form. First that is the
                    // property list, and later an editor if one opened above it.
                    Form shown = Application.OpenForms.Cast<Form>().Last();
                    if (shown is PropertySettingsForm)
                    {
                        editorOpened = true;
                        shown.Close();
                    }
                    else if (shown is PropertyConfigurationForm && !clicked)
                    {
                        ListView list = (ListView)shown.Controls.Find("mProperties", true).Single();
                        // The first row is selected. The protected OnDoubleClick is then invoked
                        // by reflection through BeginInvoke, so the double-click runs later from
                        // the message loop rather than inside this tick.
                        list.Items[0].Selected = true;
                        shown.BeginInvoke(new MethodInvoker(() => typeof(Control).GetMethod("OnDoubleClick",
                            BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty })));
                        // clicked limits the double-click to one. Later ticks that still find the
                        // list on top close it, which ends the run started by the button.
                        clicked = true;
                    }
                    else if (shown is PropertyConfigurationForm)
                    {
                        shown.Close();
                    }
                };
                timer.Start();
                ((Button)advanced.Controls.Find("mPropertiesButton", true).Single()).PerformClick();
                Assert.True(clicked);
                Assert.False(editorOpened);
            }
        }

        public void Dispose()
        {
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
