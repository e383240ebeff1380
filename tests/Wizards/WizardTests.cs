/*
 * Runs two schedulable wizards end to end in the test process. One run is held back by page
 * validation; the other finishes with a built scheduled task spec. The constructor fills an
 * InventoryServer with a datacenter, its folders and two machines of different roles. It then puts
 * a SoapListener in front of the server and logs a VimClient in through that front. Answer handles
 * every request reaching the front: it answers GetName itself and forwards everything else over
 * HTTP. Message boxes are turned off and a trace listener collects their text for the assertions,
 * and Dispose undoes these steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvteTo.Vim.Client;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Soap;
using Vmomi;
using VpxClient.TaskScheduler;
using VpxClient.Tests.ClientRuntime;
using VpxClient.Tests.Runtime;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;
using Xunit;
using PC = Vmomi.Core.PropertyCollector;

namespace VpxClient.Tests.Wizards
{
    /// <summary>
    /// The scheduled-task wizards of the first commit (power state, snapshot), run as the client
    /// runs them, connected to a stand-in inventory: a datacenter with two machines, "web", on
    /// which the user may create scheduled tasks, and "db", on which they may not.
    /// </summary>
    public class WizardTests : IDisposable
    {
        readonly InventoryServer _server = new InventoryServer();
        readonly SoapListener _front;
        readonly VimClient _client;
        readonly StringBuilder _messages = new StringBuilder();
        readonly TraceListener _listener;

        public WizardTests()
        {
            // Each Add takes an object's id followed by alternating property names and values.
            // parent, vmFolder and hostFolder refer to other entries by id, some of which are
            // added further down.
            _server.Add("Folder:group-d1", "name", "Datacenters", "childType", new StringArray(new[] { "Folder", "Datacenter" }));
            _server.Add("Datacenter:datacenter-2", "name", "DC", "parent", _server.Mo<Folder>("Folder:group-d1"),
                "vmFolder", _server.Mo<Folder>("Folder:group-v3"), "hostFolder", _server.Mo<Folder>("Folder:group-h4"));
            _server.Add("Folder:group-v3", "name", "vm", "parent", _server.Mo<Datacenter>("Datacenter:datacenter-2"),
                "childType", new StringArray(new[] { "Folder", "VirtualMachine" }));
            _server.Add("Folder:group-h4", "name", "host", "parent", _server.Mo<Datacenter>("Datacenter:datacenter-2"),
                "childType", new StringArray(new[] { "Folder", "ComputeResource" }));
            // effectiveRole links each machine to a role appended below. vm-10 has role 1, which
            // includes ScheduledTask.Create, while vm-11 has role 2 with System.Read only; the
            // validation test depends on that difference.
            _server.Add("VirtualMachine:vm-10", "name", "web", "parent", _server.Mo<Folder>("Folder:group-v3"),
                "config.template", false, "effectiveRole", new IntArray(new[] { 1 }));
            _server.Add("VirtualMachine:vm-11", "name", "db", "parent", _server.Mo<Folder>("Folder:group-v3"),
                "config.template", false, "effectiveRole", new IntArray(new[] { 2 }));
            _server.Roles.Append(ClientRuntimeTests.Role(1, "System.Read", "ScheduledTask.Create"));
            _server.Roles.Append(ClientRuntimeTests.Role(2, "System.Read"));

            // The client is given the front's URL, so all of its requests pass through Answer.
            _front = new SoapListener(Answer);
            var specMap = new Dictionary<string, string> {
                { "uri", _front.Url.ToString() }, { "username", "admin" }, { "locale", "en_US" } };
            _client = VimClient.CreateInstance();
            // The startup message callback discards what it receives.
            _client.StartUp(specMap, new string[0], (message, args) => { });
            _client.Service.InitializeTransport(_client.GetAnonymousLoginSpec(specMap));
            SecureString password = new SecureString();
            foreach (char c in "secret")
            {
                password.AppendChar(c);
            }
            // Login runs with no synchronization context current. The saved context is put back in
            // finally, even when the assertion throws.
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                Assert.Equal(0, _client.Login(specMap, password));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }

            // With message boxes off (the -m option) the messages go to the log, which the test reads.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            // Every message written to Trace from now on lands in _messages, which the tests
            // search and clear.
            _listener = new MessageListener(_messages);
            Trace.Listeners.Add(_listener);
        }

        /// <summary>
        /// The pages read entity names from the server (GetName): they are answered from the
        /// inventory; every other call goes on to the inventory server.
        /// </summary>
        SoapListener.Reply Answer(SoapListener.Received received)
        {
            // A new serializer is made for each request from the server's current objects.
            SoapSerializer serializer = new SoapSerializer(_server.Objects);
            SoapRequest q = serializer.ReadRequest(received.Body);
            if (q.Operation == "GetName")
            {
                // First throws if the target has no inventory entry or that entry has no name
                // property.
                PC.ObjectContent content = _server.Inventory.Cast<PC.ObjectContent>().First(c => c.Obj.Equals(q.Target));
                object name = content.PropSet.Cast<DynamicProperty>().First(p => p.Name.ToString() == "name").Val;
                return new SoapListener.Reply { Body = serializer.WriteResponse(q, name) };
            }
            // Every other operation is forwarded as a POST to the inventory server, keeping the
            // content type, SOAPAction and cookie, so the server sees the client's own session.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_server.Listener.Url);
            request.Method = "POST";
            request.ContentType = received.ContentType;
            request.Headers["SOAPAction"] = received.SoapAction;
            if (received.Cookie != null)
            {
                request.Headers["Cookie"] = received.Cookie;
            }
            byte[] body = Encoding.UTF8.GetBytes(received.Body);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                // An error status, such as a SOAP fault, makes GetResponse throw a WebException.
                // Its Response is used instead, so the status and fault body reach the client
                // unchanged. If the failure carries no response, e.Response is null.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // Status, body and Set-Cookie are handed back, so a cookie the server sets reaches
                // the client and comes back in received.Cookie on later requests.
                return new SoapListener.Reply { Status = (int)response.StatusCode, Body = reader.ReadToEnd(),
                    SetCookie = response.Headers["Set-Cookie"] };
            }
        }

        T Entity<T>(string suid) where T : ManagedObject
        {
            return (T)_client.Service.ManagedObjects[suid];
        }

        T NewWizard<T>() where T : SchedulableTocWizard, new()
        {
            T wizard = new T();
            wizard.IsScheduling = true;
            // The context carries only the client's service. IsScheduling is set before it, so the
            // wizard opens in its scheduling mode with the task pages.
            wizard.VimContext = new VimContextImpl() { Service = _client.Service };
            return wizard;
        }

        /// <summary>
        /// Runs the wizard as the client does (Run) and drives it, once it shows, as a user would.
        /// </summary>
        internal static bool Run(TocWizard wizard, Action<TocWizard> user)
        {
            Exception failure = null;
            // The user steps are posted with BeginInvoke once the wizard has shown, so they run
            // from the wizard's message loop with the window already up.
            wizard.Shown += (s, e) => wizard.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    user(wizard);
                }
                catch (Exception x)
                {
                    // Any exception, a failed Assert included, is kept and the wizard is closed so
                    // Run can return. It is then rethrown wrapped, with the original as the inner
                    // exception.
                    failure = x;
                    wizard.Close();
                }
            }));
            bool finished = wizard.Run(null);
            if (failure != null)
            {
                throw new Exception("The wizard's user failed", failure);
            }
            return finished;
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match. First throws if no control has
            // that name.
            return (T)root.Controls.Find(name, true).First();
        }

        internal static TocWzPage Shown(TocWizard wizard)
        {
            // The page on view is taken to be the first child of the pnlPage panel.
            return (TocWzPage)Find<Panel>(wizard, "pnlPage").Controls[0];
        }

        internal static void Click(TocWizard wizard, string button)
        {
            Find<Button>(wizard, button).PerformClick();
        }

        /// <summary>
        /// Waits up to ten seconds for the condition while the UI's messages run.
        /// </summary>
        internal static bool Wait(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms while Application.DoEvents lets UI work go on. The condition is
            // evaluated again after the loop, so the result reflects the state at the end, whether
            // it ended by success or by timeout.
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        static void Pick(TocWzPage entityPage, ManagedObject entity)
        {
            // The entity is chosen through the page's navigation view, as a user would select it.
            Find<NavView>(entityPage, "mNavView").SelectedObject = entity;
        }

        [Fact]
        public void APageThatFailsItsValidationHoldsTheWizardOnItWithItsMessage()
        {
            using (WzChangePowerState wizard = NewWizard<WzChangePowerState>())
            {
                bool finished = Run(wizard, w =>
                {
                    // A machine the user may not schedule on: the page tells so and does not let go.
                    TocWzPage vmPage = Shown(w);
                    // vm-11's role lacks ScheduledTask.Create, so picking it logs a
                    // NoEntityPermissions message.
                    Pick(vmPage, Entity<VirtualMachine>("VirtualMachine:vm-11"));
                    Assert.Contains("NoEntityPermissions", _messages.ToString());
                    Click(w, "btnNext");
                    Assert.Same(vmPage, Shown(w));

                    Pick(vmPage, Entity<VirtualMachine>("VirtualMachine:vm-10"));
                    Click(w, "btnNext");
                    TocWzPage powerPage = Shown(w);
                    Assert.IsType<WzSelectPowerState>(powerPage);

                    // No operation chosen: the page's validation fails and the wizard stays.
                    foreach (RadioButton radio in Find<GroupBox>(powerPage, "mBoxDetails").Controls.OfType<RadioButton>())
                    {
                        radio.Checked = false;
                    }
                    Click(w, "btnNext");
                    Assert.Same(powerPage, Shown(w));

                    Find<RadioButton>(powerPage, "mRadioSuspend").Checked = true;
                    Click(w, "btnNext");
                    TocWzPage schedulePage = Shown(w);
                    Assert.IsType<SchedulePage>(schedulePage);

                    // A task without a name: held, with the message naming the missing field.
                    _messages.Clear();
                    Click(w, "btnNext");
                    Assert.Same(schedulePage, Shown(w));
                    Assert.Contains("Task name", _messages.ToString());

                    // Cancel closes the wizard, so Run returns false and no spec is built.
                    Click(w, "BtnCancel");
                });

                Assert.False(finished);
                Assert.Null(wizard.ScheduledTaskSpec);
            }
        }

        [Fact]
        public void ACompleteRunFinishesWithTheSpecThePagesBuilt()
        {
            var web = Entity<VirtualMachine>("VirtualMachine:vm-10");
            string[] summary = null;
            string[] contents = null;
            using (WzMakeSnapshot wizard = NewWizard<WzMakeSnapshot>())
            {
                bool finished = Run(wizard, w =>
                {
                    Pick(Shown(w), web);
                    Click(w, "btnNext");

                    TocWzPage snapshotPage = Shown(w);
                    Find<TextBox>(snapshotPage, "mSnapshotName").Text = "before-upgrade";
                    Find<TextBox>(snapshotPage, "mSnapshotDesc").Text = "kernel update";
                    Find<CheckBox>(snapshotPage, "mMemory").Checked = true;
                    Click(w, "btnNext");

                    // Only the task name is set on the schedule page. The other fields keep their
                    // defaults, which the checks below expect to be enabled and daily with
                    // interval 1.
                    Find<TextBox>(Shown(w), "mTextName").Text = "nightly snapshot";
                    Click(w, "btnNext");

                    // The summary page lists what the pages chose; the contents list every page.
                    summary = Find<ListView>(Shown(w), "mSummaryList").Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[1].Text).ToArray();
                    // The table of contents is read by the type name of each node's Tag, which
                    // gives the page classes in order.
                    contents = Find<TreeView>(w, "tocTOC").Nodes.Cast<TreeNode>().Select(n => n.Tag.GetType().Name).ToArray();
                    // Next on the summary page is the last step and finishes the wizard, so Run
                    // returns true.
                    Click(w, "btnNext");
                });

                Assert.True(finished);
                Assert.Equal(new[] { "web", "before-upgrade", "nightly snapshot" }, summary);
                Assert.Equal(new[] { "WzTaskEntity", "WzSnapshot", "SchedulePage", "TocSummaryPage" }, contents);

                Vmomi.Scheduler.ScheduledTaskSpec spec = wizard.ScheduledTaskSpec;
                Assert.Equal("nightly snapshot", spec.Name);
                Assert.True(spec.Enabled);
                Assert.Equal(1, ((Vmomi.Scheduler.DailyTaskScheduler)spec.Scheduler).Interval);
                Vmomi.Action.MethodAction action = (Vmomi.Action.MethodAction)spec.Action;
                Assert.Equal(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot, action.Name);
                // The arguments are the snapshot name, the description, the memory check box and a
                // fourth value, false, that no page set in this run.
                Assert.Equal(new object[] { "before-upgrade", "kernel update", true, false },
                    action.Argument.Cast<Vmomi.Action.MethodActionArgument>().Select(a => a.Value).ToArray());
                // Assert.Same requires the very object picked on the first page, not just an equal
                // one.
                Assert.Same(web, wizard.ManagedTaskEntity);
            }
        }

        public void Dispose()
        {
            // Undoes the constructor in reverse: the listener is removed and message boxes come
            // back on. Then the client's service, the front and the server are disposed, in that
            // order.
            Trace.Listeners.Remove(_listener);
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            _client.Service.Dispose();
            _front.Dispose();
            _server.Dispose();
        }

        /// <summary>
        /// Collects trace output into the builder the test reads. Each write locks that builder,
        /// since trace output may come from any thread.
        /// </summary>
        internal sealed class MessageListener : TraceListener
        {
            readonly StringBuilder _text;

            public MessageListener(StringBuilder text)
            {
                _text = text;
            }

            public override void Write(string message)
            {
                lock (_text) _text.Append(message);
            }

            public override void WriteLine(string message)
            {
                lock (_text) _text.AppendLine(message);
            }
        }
    }
}
