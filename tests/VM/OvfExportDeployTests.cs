using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using Vmomi;
using VpxClient.Ovf;
using VpxClient.Ovf.Export;
using VpxClient.Ovf.Import;
using VpxClient.Tests.StandIn;
using VpxClient.VMConfig;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Export to an OVF template and deployment from it, as the export dialog and the deploy
    /// wizard run them, against the server stand-in: web-01 (vm-21) is exported to a folder,
    /// and the package written there is deployed again as a new machine in Cluster-01. The
    /// template linux-template (vm-25) converts to a machine through the deploy wizard's host page.
    /// </summary>
    public class OvfExportDeployTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();
        /// <summary>
        /// Only a path: nothing here creates it, which is why Dispose checks that it exists before
        /// deleting it.
        /// </summary>
        readonly string _directory = Path.Combine(Path.GetTempPath(), "ovf-" + Guid.NewGuid());

        T Entity<T>(string suid) where T : ManagedObject
        {
            // The cast throws if the object under that suid is not a T, so a wrong type fails the
            // test at once.
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        static void WaitEnd(ProgressData progress)
        {
            // Polls until the job leaves Running, then requires Finished; any other end state
            // fails with the job's description as the message.
            StandInSession.WaitFor(() => progress.State != ProgressForm.State.Running);
            Assert.True(progress.State == ProgressForm.State.Finished, progress.Description);
        }

        string ExportWeb01()
        {
            var export = new ExportBackgroundWork(Entity<VirtualMachine>("VirtualMachine:vm-21"), "web-01", "Web server",
                _directory, ExportFormat.Ovf, false);
            export.Start();
            WaitEnd(export.ProgressData);
            // Single() fails on zero or several descriptors, and searching subfolders keeps the
            // test independent of where under _directory the export puts its files.
            return Directory.GetFiles(_directory, "*.ovf", SearchOption.AllDirectories).Single();
        }

        [Fact]
        public void AnExportedMachineDeploysFromItsTemplate()
        {
            string ovf = ExportWeb01();

            var importer = new OvfImporter(new OvfFileReader(ovf), Entity<Datacenter>("Datacenter:datacenter-2"));
            List<MethodFault> faults, warnings;
            using (Stream descriptor = File.OpenRead(ovf))
            {
                // Joins the parse faults into the failure message, so a rejected descriptor shows
                // why.
                Assert.True(importer.ParseDescriptor(descriptor, "en", out faults), string.Join("; ", faults));
            }
            Assert.Equal("web-01", importer.ParseInfo.Name);
            // Deploys the package as web-02 into folder group-v3, pool resgroup-8 and host
            // host-31, with thin disks; any fault from preparing the import spec fails the test.
            importer.PrepareDeployment("web-02", false, Entity<Folder>("Folder:group-v3"), Entity<ResourcePool>("ResourcePool:resgroup-8"),
                Entity<HostSystem>("HostSystem:host-31"), null, null, null, null, null, null,
                OvfManager.CreateImportSpecParams.DiskProvisioningType.thin, null, out faults, out warnings);
            Assert.Empty(faults);

            var deploy = new ImportBackgroundWork(importer, "web-02");
            WaitEnd(deploy.ProgressData);
            // The inventory's name for the uploaded entity shows that the deployment used the new
            // name rather than web-01 from the descriptor.
            Assert.Equal("web-02", _session.Client.Service.Inventory.GetName(deploy.UploadedEntity));
        }

        [Fact]
        public void AnArchiveAtAUrlWhoseFirstBytesComeAloneOpensAsAnArchive()
        {
            // As the deploy wizard's source page opens a URL (NWzImportSource): the server sends
            // the archive's first 100 bytes alone, then the rest.
            var export = new ExportBackgroundWork(Entity<VirtualMachine>("VirtualMachine:vm-21"), "web-01", "Web server",
                _directory, ExportFormat.Ova, false);
            export.Start();
            WaitEnd(export.ProgressData);
            byte[] ova = File.ReadAllBytes(Directory.GetFiles(_directory, "*.ova", SearchOption.AllDirectories).Single());
            // Binding to port 0 makes the system pick a free port; the probe stops and the HTTP
            // listener reuses that port number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                void Send(HttpListenerResponse response)
                {
                    try
                    {
                        // The full length is announced first, so the client expects the whole
                        // archive even though its bytes arrive in two pieces.
                        response.ContentLength64 = ova.Length;
                        response.OutputStream.Write(ova, 0, 100);
                        response.OutputStream.Flush();
                        // The pause makes the client's first read see only the first 100 bytes
                        // rather than a full buffer.
                        System.Threading.Thread.Sleep(500);
                        response.OutputStream.Write(ova, 100, ova.Length - 100);
                        response.Close();
                    }
                    catch (Exception)
                    {
                        // The client may close the answer once it has read what it needs.
                    }
                }
                // Accepts requests on a background thread and answers each one on a thread of its
                // own. GetContext throws once the listener is closed at the end of the using
                // block, and that ends the loop.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            new System.Threading.Thread(() => Send(context.Response)) { IsBackground = true }.Start();
                        }
                    }
                    catch (Exception)
                    {
                        // The listener stopped.
                    }
                }) { IsBackground = true }.Start();
                OvfReader reader = OvfReader.GuessReader(new Uri("http://127.0.0.1:" + port + "/web-01.ova"));
                // GuessReader must recognise the archive from the URL and its short first read,
                // and pick OvaReader.
                Assert.IsType<OvaReader>(reader);
                reader.Dispose();
            }
        }

        [Fact]
        public void ADescriptorLinkedFromTheMarketplacePageIsParsedByTheWizardsServer()
        {
            string ovf = ExportWeb01();
            using (NWz wizard = new NWz(NWzModes.OvfImport))
            {
                // As File > Browse VA Marketplace opens it (UiCommands.VirtualMachine.DeployOvfTemplate).
                wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
                wizard.ForceVmtn();
                Run(wizard, w =>
                {
                    TocWzPage page = Shown(w);
                    Assert.IsType<NWzImportVmtnPage>(page);
                    // The page's browser hands on a click on the descriptor's link; a parse error's
                    // dialog is closed, so that the test fails instead of waiting.
                    using (var closer = new Timer { Interval = 200, Enabled = true })
                    {
                        closer.Tick += (s, e) => Application.OpenForms.OfType<ShowMultipleMessages>().ToList().ForEach(f => f.Close());
                        // Calls the page's private Navigating handler with the descriptor's file
                        // URI, as a click on a link in its browser would.
                        typeof(NWzImportVmtnPage).GetMethod("mHtmlView_Navigating", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(page, new object[] { new WebBrowserNavigatingEventArgs(new Uri(ovf), null) });
                    }
                    Click(w, "BtnCancel");
                });
                // The null-conditional operator turns a missing parse result into a failed
                // equality instead of a NullReferenceException.
                Assert.Equal("web-01", wizard.OvfParseInfo?.Name);
            }
        }

        [Fact]
        public void ATemplateConvertsToAMachineOnAHostOfItsDatacenter()
        {
            // As a template's Convert to Virtual Machine runs it (Utilities.ConvertToVirtualMachine).
            using (var wizard = new VpxClient.VmTemplateOps.VmTemplateConvertToVmWizard(Entity<VirtualMachine>("VirtualMachine:vm-25")))
            {
                wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
                wizard.DeploySubmode = NWzDeploySubmodes.MarkAsVm;
                Assert.True(Run(wizard, w =>
                {
                    // host-03, a standalone host without resource pools of its own.
                    Find<VpxClientCommon.NavView>(Shown(w), "navHosts").SelectedObject = Entity<ComputeResource>("ComputeResource:domain-s10");
                    Click(w, "btnNext");
                    Assert.IsType<NWzSummaryPage>(Shown(w));
                    Click(w, "btnNext");
                }));
                // The host has no pools of its own, and no pool page was shown, yet the wizard
                // still reports resgroup-9 as the pool.
                Assert.Equal(Entity<ResourcePool>("ResourcePool:resgroup-9"), wizard.OutResPool);
            }
        }

        public void Dispose()
        {
            _session.Dispose();
            // A test that fails before exporting leaves no folder to delete.
            if (Directory.Exists(_directory))
            {
                Directory.Delete(_directory, true);
            }
        }
    }
}
