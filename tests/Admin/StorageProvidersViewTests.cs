using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VpxClient.StorageProviders;
using VpxClient.Tests.StandIn;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// Administration > Storage Providers against the server stand-in's storage management
    /// service, which starts with no provider: the tab as the administration view shows it, its
    /// Add opening the add storage provider form, which the test fills and confirms.
    /// </summary>
    public class StorageProvidersViewTests : IDisposable
    {
        const string UrlA = "https://array-a.lab.test:8443/vasa";

        readonly StandInSession _session = new StandInSession();
        readonly StringBuilder _messages = new StringBuilder();
        readonly TraceListener _listener;
        readonly Form _host = new Form();
        readonly StorageProvidersView _view = new StorageProvidersView();

        public StorageProvidersViewTests()
        {
            // With message boxes off the messages go to the log, which the tests read.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            _listener = new MessageListener(_messages);
            Trace.Listeners.Add(_listener);

            _host.Controls.Add(_view);
            _host.Show();
            _view.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
            _view.OnViewShown();
        }

        string[] Names()
        {
            return ((ListView)_view.Controls.Find("mLstProviders", true).Single()).Items
                .Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        void Click(string button)
        {
            ((Button)_view.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Presses Add; once the form is shown, fills it and presses its OK, then hands it to
        /// then (the form is modal: Add returns when it has closed).
        /// </summary>
        void Add(string name, string url, Action<Form> then)
        {
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.OfType<AddStorageProviderForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                form.Controls.Find("mTxtBxName", true).Single().Text = name;
                form.Controls.Find("mTxtBxURL", true).Single().Text = url;
                form.Controls.Find("mTxtBxLogin", true).Single().Text = "vasa";
                form.Controls.Find("mTxtBxPassword", true).Single().Text = "secret";
                ((Button)form.AcceptButton).PerformClick();
                then(form);
            };
            timer.Start();
            Click("mBtnAdd");
            timer.Dispose();
        }

        [Fact]
        public void AProviderAddedIsListedOnceItsTaskHasFinishedAndRemovedIsGone()
        {
            Assert.Empty(Names());

            Add("ArrayA", UrlA, form => { });
            Assert.Equal(new[] { "ArrayA" }, Names());

            ((ListView)_view.Controls.Find("mLstProviders", true).Single()).Items[0].Selected = true;
            Click("mBtnRemove");
            StandInSession.WaitFor(() => Names().Length == 0);

            // The server's list holds it no more either.
            Click("mBtnRefresh");
            Assert.Empty(Names());
        }

        [Fact]
        public void AProviderAtARegisteredUrlGetsTheFormsAlreadyExistsMessageAndTheFormStaysOpen()
        {
            Add("ArrayA", UrlA, form => { });

            bool stayedOpen = false;
            Add("ArrayB", UrlA, form =>
            {
                StandInSession.WaitFor(() => _messages.ToString().Contains("AlreadyExists"));
                stayedOpen = form.Visible;
                form.Close();
            });

            Assert.True(stayedOpen);
            Assert.Equal(new[] { "ArrayA" }, Names());
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(_listener);
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            _host.Dispose();
            _session.Dispose();
        }
    }
}
