using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.AddHostWizard;
using VpxClient.Tests.StandIn;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Wizards
{
    /// <summary>
    /// The add-host wizard against the server stand-in (datacenter-2, whose host folder is
    /// group-h4), opened as the folder's Add Host command opens it.
    /// </summary>
    public class AddHostWizardTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();
        readonly StringBuilder _messages = new StringBuilder();
        readonly TraceListener _listener;

        public AddHostWizardTests()
        {
            // With message boxes off the messages go to the log, which the tests read.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            _listener = new MessageListener(_messages);
            Trace.Listeners.Add(_listener);
        }

        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        NWz NewWizard()
        {
            NWz wizard = new NWz();
            wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
            wizard.Datacenter = Entity<Datacenter>("Datacenter:datacenter-2");
            return wizard;
        }

        static void Connect(TocWzPage page, string host, string user, string password)
        {
            Find<Control>(page, "mNetworkAddressHost").Text = host;
            Find<TextBox>(page, "mTextUsername").Text = user;
            Find<TextBox>(page, "mTextPassword").Text = password;
        }

        [Fact]
        public void AConnectionPageThatFailsItsValidationHoldsTheWizardWithItsMessage()
        {
            using (NWz wizard = NewWizard())
            {
                bool finished = Run(wizard, w =>
                {
                    TocWzPage page = Shown(w);
                    Assert.IsType<NWzConnectionSettings>(page);

                    // No host name: Next stays off.
                    Connect(page, "", "root", "secret");
                    Assert.False(wizard.NextEnabled);

                    // A name that is no host name: the page says so and holds.
                    Connect(page, "no such host!", "root", "secret");
                    Click(w, "btnNext");
                    Assert.Same(page, Shown(w));
                    Assert.Contains("InvalidHostName", _messages.ToString());

                    // The server refuses the host's login: its fault is shown and the page holds.
                    _messages.Clear();
                    Connect(page, "host-09.lab.test", "root", "");
                    Click(w, "btnNext");
                    Assert.Same(page, Shown(w));
                    Assert.Contains("incorrect user name or password", _messages.ToString());

                    Click(w, "BtnCancel");
                });
                Assert.False(finished);
            }
        }

        [Fact]
        public void TheLicensePageHoldsAHostThatTheServerHasNoLicenceFor()
        {
            string[] summary = null;
            using (NWz wizard = NewWizard())
            {
                bool finished = Run(wizard, w =>
                {
                    Connect(Shown(w), "host-09.lab.test", "root", "secret");
                    Click(w, "btnNext");

                    // The host the server reached: its name and version.
                    TocWzPage hostPage = Shown(w);
                    Assert.IsType<NWzHostSummary>(hostPage);
                    summary = Find<Panel>(hostPage, "mPanelInfo").Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    Click(w, "btnNext");

                    // The licence page: the server holds no licence to offer, the host has none, and no
                    // key is chosen, so the wizard cannot go on.
                    TocWzPage licensePage = Shown(w);
                    Assert.IsType<NWzLicenseInformation>(licensePage);
                    Control assignment = Find<Control>(licensePage, "mHostLicenseAssignmentControl");
                    for (int i = 0; i < 100 && !assignment.Enabled; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Assert.True(assignment.Enabled);
                    Assert.Empty(Find<ListView>(licensePage, "mLicenseList").Items);
                    Assert.False(wizard.NextEnabled);
                    Assert.Null(wizard.LicenseKey);
                    Click(w, "btnNext");
                    Assert.Same(licensePage, Shown(w));

                    Click(w, "BtnCancel");
                });

                Assert.False(finished);
                Assert.Contains("host-09.lab.test", summary);
                Assert.Contains("Host stand-in 5.0.0", summary);
            }
            // Nothing was added.
            Folder hostFolder = Entity<Folder>("Folder:group-h4");
            Assert.DoesNotContain(hostFolder.GetChildEntity().Cast<ManagedEntity>(), e => e.GetName() == "host-09.lab.test");
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(_listener);
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            _session.Dispose();
        }
    }
}
