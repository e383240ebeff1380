using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvteTo.Vim.Client;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.VMConfig;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Strings
{
    /// <summary>
    /// The new virtual machine wizard on the stand-in's host-03, opened as File > New > Virtual
    /// Machine opens it (UiCommands.VirtualMachine.NewVM), and driven as a user would past its network
    /// page, whose link the page places at its text's "{0}", to Finish; the machine it describes is
    /// created.
    /// </summary>
    public class NewVmWizardTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();
        readonly VimClient _client;
        readonly StringBuilder _messages = new StringBuilder();
        readonly TraceListener _listener;

        public NewVmWizardTests()
        {
            _client = _session.Client;
            // With message boxes off the messages go to the log, which the test reads.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            _listener = new MessageListener(_messages);
            Trace.Listeners.Add(_listener);
        }

        /// <summary>
        /// What the user gives each page on the way: a name and the datacenter's machine folder, the
        /// host (its compute resource, as the page's tree lists it), its datastore; the other pages
        /// keep what they offer (the typical path, whose guest OS page sets the guest OS the network
        /// page reads).
        /// </summary>
        void Fill(TocWzPage page, ComputeResource host, bool custom = false)
        {
            if (page is NWzNewTypePage)
            {
                Find<RadioButton>(page, custom ? "btnDetailed" : "btnTypical").Checked = true;
            }
            else if (page is NWzNameLocPage)
            {
                Find<Control>(page, "txtName").Text = "new-01";
                Datacenter lab = (Datacenter)_client.Service.ManagedObjects["Datacenter:datacenter-2"];
                Find<VpxClientCommon.NavView>(page, "mNavFolders").SelectedObject = lab.GetVmFolder();
            }
            else if (page is NWzHostClusterPage)
            {
                Find<VpxClientCommon.NavView>(page, "navHosts").SelectedObject = host;
            }
            else if (page is NWzDatastorePage)
            {
                // The host's datastore, once the page lists it, as the user clicks it.
                ListView datastores = Find<VpxClient.VMMigration.UserControlDatastoresAndStoragePods>(page, "mCtrlDatastoresAndPods").PodList;
                Wait(() => datastores.Items.Count > 0);
                datastores.Items[0].Selected = true;
            }
        }

        [Fact]
        public void TheNewVirtualMachineWizardGoesPastItsNetworkPageAndItsMachineIsCreated()
        {
            ComputeResource host = (ComputeResource)_client.Service.ManagedObjects["ComputeResource:domain-s10"];
            var pages = new List<string>();
            TocWzPage reached = null;
            string link = null;
            using (NWz wizard = new NWz(NWzModes.Normal))
            {
                // As UiCommands.VirtualMachine.NewVM sets it up (SetNewVmWizardCommonContext).
                wizard.VimContext = new VimContextImpl() { Service = _client.Service };
                wizard.StartupManagedEntity = host.GetHost()[0];
                wizard.ShowWelcomePage = true;
                bool finished = Run(wizard, w =>
                {
                    for (int i = 0; i < 12 && !(Shown(w) is NWzTypicalNICPage); i++)
                    {
                        TocWzPage page = Shown(w);
                        pages.Add(page.GetType().Name);
                        Fill(page, host);
                        if (!Wait(() => wizard.NextEnabled))
                        {
                            break;
                        }
                        Click(w, "btnNext");
                        if (!Wait(() => Shown(w) != page))
                        {
                            break;
                        }
                    }
                    reached = Shown(w);
                    if (!(reached is NWzTypicalNICPage))
                    {
                        Click(w, "BtnCancel");
                        return;
                    }
                    LinkLabel adapter = Find<LinkLabel>(reached, "linkAdapter");
                    link = adapter.Text.Substring(adapter.LinkArea.Start, adapter.LinkArea.Length);
                    // On past the network page to Finish, keeping what the pages offer.
                    for (int i = 0; i < 6 && w.Visible; i++)
                    {
                        TocWzPage page = Shown(w);
                        Click(w, "btnNext");
                        Wait(() => !w.Visible || Shown(w) != page);
                    }
                });
                Assert.True(reached is NWzTypicalNICPage,
                    "Pages: " + string.Join(", ", pages) + "; stopped on " + reached + "; messages: " + _messages);
                Assert.True(finished, "messages: " + _messages);
                // As UiCommands.VirtualMachine.NewVMCore creates the machine from what the wizard gives.
                Task task = wizard.OutFolder.CreateVm(wizard.OutConfig, wizard.OutResPool, wizard.OutPinHost);
                StandInSession.WaitFor(() => task.GetInfo().State_ != TaskInfo.State.running && task.GetInfo().State_ != TaskInfo.State.queued);
                Assert.Equal(TaskInfo.State.success, task.GetInfo().State_);
            }
            // No error reached the user (the client's debug assertions, logged as warnings, and
            // the log's information lines are none); the page's link covers the knowledge base text
            // its text's "{0}" takes.
            Assert.DoesNotContain(_messages.ToString().Split('\n'), l => l.StartsWith("[") && l.Contains(":Error"));
            Assert.Equal(VpxClient.Common.Localization.Resource.GetString("HWz.EthernetConnectionPage.EvteToKB"), link);
        }

        /// <summary>
        /// Opens the wizard on host-03 as the first case does, walks it (the typical
        /// or the custom path) to the first page of type T and hands the wizard to user there.
        /// </summary>
        void WalkTo<T>(bool custom, Action<TocWizard> user) where T : TocWzPage
        {
            ComputeResource host = (ComputeResource)_client.Service.ManagedObjects["ComputeResource:domain-s10"];
            using (NWz wizard = new NWz(NWzModes.Normal))
            {
                wizard.VimContext = new VimContextImpl() { Service = _client.Service };
                wizard.StartupManagedEntity = host.GetHost()[0];
                wizard.ShowWelcomePage = true;
                Run(wizard, w =>
                {
                    for (int i = 0; i < 12 && !(Shown(w) is T); i++)
                    {
                        TocWzPage page = Shown(w);
                        Fill(page, host, custom);
                        if (!Wait(() => wizard.NextEnabled))
                        {
                            break;
                        }
                        Click(w, "btnNext");
                        if (!Wait(() => Shown(w) != page))
                        {
                            break;
                        }
                    }
                    try
                    {
                        Assert.IsType<T>(Shown(w));
                        user(w);
                    }
                    finally
                    {
                        Click(w, "BtnCancel");
                    }
                });
            }
        }

        [Fact]
        public void TheSummaryShowsItsEditSettingsCheckboxAlikeOnEachVisit()
        {
            var shown = new List<bool>();
            WalkTo<NWzSummaryPage>(false, w =>
            {
                CheckBox edit = Find<CheckBox>(Shown(w), "mExtraCheckbox");
                shown.Add(edit.Visible);
                for (int i = 0; i < 2; i++)
                {
                    Click(w, "btnBack");
                    Click(w, "btnNext");
                    shown.Add(edit.Visible);
                }
            });
            Assert.Equal(new[] { shown[0], shown[0], shown[0] }, shown);
        }

        [Fact]
        public void BackOnTheCpuPageOffersOnlyTheCoresPerSocketThatMakeAnAllowedTotal()
        {
            // The hardware allows 1, 2, 4 or 8 virtual CPUs: with 2 sockets, 1, 2 or 4 cores each.
            object[] cores = null;
            WalkTo<NWzCPUPage>(true, w =>
            {
                TocWzPage page = Shown(w);
                Find<ComboBox>(page, "mCmbSockets").SelectedItem = 2;
                Click(w, "btnNext");
                Click(w, "btnBack");
                Assert.Same(page, Shown(w));
                cores = Find<ComboBox>(page, "mCmbCoresPerSocket").Items.Cast<object>().ToArray();
            });
            Assert.Equal(new object[] { 1, 2, 4 }, cores);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(_listener);
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            _session.Dispose();
        }
    }
}
