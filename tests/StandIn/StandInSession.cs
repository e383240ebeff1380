using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using EvteTo.Vim.Client;
using EvteTo.Vim.Ui.Framework;
using Xunit;

namespace VpxClient.Tests.StandIn
{
    /// <summary>
    /// The server stand-in started on a free local port for one test class, and the program's
    /// client logged in to it as admin; disposing it logs out and ends the stand-in.
    /// </summary>
    public sealed class StandInSession : IDisposable
    {
        readonly Process _standIn;
        readonly string _url;

        public StandInSession()
        {
            _standIn = Start(out _url);
            Client = NewClient("admin");
        }

        /// <summary>
        /// The stand-in started as the README starts it (mono stubs/ServerStandIn/.../ServerStandIn.exe
        /// PORT), on a free local port with its shipped data file, once it listens; url is the address
        /// of its SOAP service.
        /// </summary>
        internal static Process Start(out string url)
        {
            string dir = Path.GetDirectoryName(typeof(StandInSession).Assembly.Location);
            string config = Path.GetFileName(Path.GetDirectoryName(dir));
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../stubs/ServerStandIn/bin", config,
                Path.GetFileName(dir), "ServerStandIn.exe"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Process standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) {
                UseShellExecute = false, RedirectStandardOutput = true });
            string line = standIn.StandardOutput.ReadLine();
            Assert.True(line != null && line.Contains("listening"), "The stand-in did not start: " + line);
            url = "http://127.0.0.1:" + port + "/sdk";
            return standIn;
        }

        /// <summary>
        /// A client of its own logged in to the stand-in as the user (a session besides Client's).
        /// </summary>
        public VimClient NewClient(string user)
        {
            var specMap = new Dictionary<string, string> {
                { "uri", _url }, { "username", user }, { "locale", "en_US" } };
            VimClient client = VimClient.CreateInstance();
            client.StartUp(specMap, new string[0], (message, args) => { });
            client.Service.InitializeTransport(client.GetAnonymousLoginSpec(specMap));
            SecureString password = new SecureString();
            foreach (char c in "secret")
            {
                password.AppendChar(c);
            }
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                Assert.Equal(0, client.Login(specMap, password));
                // The inventory's first update (every node once more) comes here on the updates
                // thread, in the program on the UI thread before anything is shown: it is taken
                // before the test begins, as the first update of a filter made after the
                // inventory's comes after it.
                using (ManualResetEvent taken = new ManualResetEvent(false))
                using (client.Service.UpdatesManager.CreateFilter(QuabeVia.Utils.PropertyCollectorOps.ToFilterSpec(
                    new[] { client.Service.ServiceInstanceContent.RootFolder },
                    new QuabeVia.PropertyPath(typeof(Vmomi.Folder), "name")), false, updates => taken.Set()))
                {
                    Assert.True(taken.WaitOne(30000));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }
            return client;
        }

        public VimClient Client { get; private set; }

        /// <summary>
        /// The context a view is given to show the object: the logged-in connection and the object.
        /// </summary>
        public VimContextImpl ContextOf(QuabeVia.ManagedObject mo)
        {
            DynamicPropertySetImpl data = new DynamicPropertySetImpl();
            data.AddProperty(mo);
            return new VimContextImpl() { Service = Client.Service, Data = data };
        }

        /// <summary>
        /// Waits up to thirty seconds (a loaded machine is slow) for the condition while the UI's messages run (views take the
        /// server's updates on the UI thread).
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            if (Client != null && Client.Service != null)
            {
                Client.Service.Dispose();
            }
            if (!_standIn.HasExited)
            {
                _standIn.Kill();
            }
            _standIn.Dispose();
        }
    }
}
