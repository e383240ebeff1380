using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using VpxClient.Common;
using VmomiSupport;
using Xunit;

namespace VpxClient.Tests.Startup
{
    /// <summary>
    /// The program's start as Program.Main makes it: UI.StartUpSecure against the server stand-in
    /// (started alone, as the program meets it), on an STA thread of its own. The UI's ending
    /// stops the toolkit's message loops of the process, so these run in a process of their own
    /// (tests/run).
    /// </summary>
    [Trait("Category", "StartUp")]
    public class StartUpTests : IDisposable
    {
        readonly Process _standIn;
        readonly string _url;
        readonly List<string> _events = new List<string>();
        readonly List<object> _eventArgs = new List<object>();

        public StartUpTests()
        {
            string dir = Path.GetDirectoryName(typeof(StartUpTests).Assembly.Location);
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../stubs/ServerStandIn/bin",
                Path.GetFileName(Path.GetDirectoryName(dir)), Path.GetFileName(dir), "ServerStandIn.exe"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = "http://127.0.0.1:" + port + "/sdk";
            _standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) {
                UseShellExecute = false, RedirectStandardOutput = true });
            string line = _standIn.StandardOutput.ReadLine();
            Assert.True(line != null && line.Contains("listening"), "The stand-in did not start: " + line);
        }

        public void Dispose()
        {
            if (!_standIn.HasExited)
            {
                _standIn.Kill();
            }
            _standIn.Dispose();
        }

        int StartUp(string password, VpxClient.Startup.LoginEventHandler more)
        {
            var specMap = new Dictionary<string, string> {
                { "uri", _url }, { "username", "admin" }, { "locale", "en_US" },
                { "logfile", Path.Combine(Path.GetTempPath(), "vpxclient-startup-test") } };
            SecureString secure = new SecureString();
            foreach (char c in password)
            {
                secure.AppendChar(c);
            }
            // result stays -1 when StartUpSecure throws; error then holds the exception, and the
            // assertions after Join check both.
            int result = -1;
            Exception error = null;
            Thread thread = new Thread(() => {
                try
                {
                    result = UI.CreateInstance().StartUpSecure(specMap, secure, new string[0], (message, args) => {
                        _events.Add(message);
                        // Records the message and the first argument, or null when there is none,
                        // before passing both on to more.
                        _eventArgs.Add(args != null && args.Length > 0 ? args[0] : null);
                        if (more != null)
                        {
                            more(message, args);
                        }
                    }, typeof(UI).Assembly.Location);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // The apartment state has to be set before Start; Windows Forms runs its UI on STA
            // threads.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 60 seconds; StartUpSecure returns only after the UI ends, so a test that
            // never closes its window fails here.
            Assert.True(thread.Join(60000), "StartUpSecure did not end");
            // The UI's ending posts a quit to the toolkit's first thread (this one under Mono):
            // taken here, so the next test's message pumping is not ended by it.
            Application.DoEvents();
            Assert.Null(error);
            return result;
        }

        [Fact]
        public void ClosingTheMainWindowLogsOutAndEndsTheStart()
        {
            bool shown = false;
            var loggedOut = new List<ServiceEventType>();
            int result = StartUp("secret", (message, args) => {
                // Acts only on Successful, when Globals.TheApp already holds the main form.
                if (message != "Successful")
                {
                    return;
                }
                Form1 main = (Form1)Globals.TheApp;
                shown = main.Visible && main.MainView != null;
                // Service events are recorded from this point on, so the logout caused by closing
                // the window is seen.
                main.VimContext.Service.EventListeners += e => loggedOut.Add(e.EventType);
                // As the File menu's exit does, once the message loop runs.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) => {
                    // The timer disposes itself on its first tick, so Close runs only once.
                    timer.Dispose();
                    main.Close();
                };
                timer.Start();
            });

            Assert.Equal(0, result);
            Assert.Contains("Successful", _events);
            Assert.True(shown, "The main window was not shown");
            Assert.Contains(ServiceEventType.LogoutSucceeded, loggedOut);
            // The ended start leaves Globals.TheApp cleared.
            Assert.Null(Globals.TheApp);
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServersMessage()
        {
            Assert.Equal(1, StartUp("", null));
            Assert.Equal(new[] { "InvalidLogin" }, _events);
            // _eventArgs[0] is the first argument of the InvalidLogin event, the server's own
            // text.
            Assert.Equal("Cannot complete login due to an incorrect user name or password.", _eventArgs[0]);
            Assert.Null(Globals.TheApp);
        }
    }
}
