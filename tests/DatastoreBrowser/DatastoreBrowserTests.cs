/*
 * Drives the datastore browser controls and file commands against a fresh StandInSession for each
 * test. The constructor creates that session and a temporary folder for the test, and Dispose
 * removes both, so folders and files a test adds never reach another test. Entity looks up managed
 * objects by id in the client's cache. Names reduces the explorer's list to "name:type" strings
 * built from the item text and the third column. The tests cover listing, making a folder, upload,
 * download and delete, the file check with and without queries, and exporting the datastore list
 * to HTML and CSV.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using EvteTo.Vim.Client;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VmomiSupport;
using VpxClientCommon;
using VpxClientCommon.DatastoreBrowserClient;
using VpxClient.Tests.StandIn;
using Xunit;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClient.Tests.DatastoreBrowser
{
    /// <summary>
    /// The datastore browser and the datastore list against the server stand-in (its shared-nfs
    /// datastore holds the folders of web-01 and db-01): browsing folders and files, the file
    /// operations, the file check of the machine settings, and a list exported to a file.
    /// </summary>
    public class DatastoreBrowserTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;
        /// <summary>
        /// A uniquely named folder under the system temp path for each instance, so repeated or
        /// parallel runs never share files.
        /// </summary>
        readonly string _temp = Path.Combine(Path.GetTempPath(), "ds-tests-" + Guid.NewGuid().ToString("N"));

        public DatastoreBrowserTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
            Directory.CreateDirectory(_temp);
        }

        VcService Service
        {
            get { return _client.Service; }
        }

        /// <summary>
        /// Casts the ManagedObjects entry for the id; an entry of another type throws and fails the
        /// test.
        /// </summary>
        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_client.Service.ManagedObjects[suid];
        }

        static string[] Names(DatastoreExplorerControl explorer)
        {
            // SubItems[2] is the column the assertions read as the type, such as Folder or Virtual
            // Disk.
            return explorer.List.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[2].Text).ToArray();
        }

        [Fact]
        public void BrowsingADatastoreListsItsFoldersAndFilesAndChangesThem()
        {
            Datastore nfs = Entity<Datastore>("Datastore:ds-12");
            using (DatastoreExplorerControl explorer = new DatastoreExplorerControl())
            {
                explorer.AddDatastore(Service, nfs, null);
                explorer.ShowFolder("[shared-nfs]");
                // The expected order is alphabetical, so app-db-01 comes before db-01 and web-01.
                Assert.Equal(new[] { "app-db-01:Folder", "db-01:Folder", "web-01:Folder" }, Names(explorer));

                explorer.ShowFolder("[shared-nfs] web-01");
                Assert.Equal(new[] { "web-01.vmdk:Virtual Disk", "web-01.vmx:Virtual Machine" }, Names(explorer));

                // A new folder, a file uploaded into it and downloaded again, then deleted.
                explorer.ShowFolder("[shared-nfs]");
                explorer.MakeFolder("iso");
                Assert.Contains("iso:Folder", Names(explorer));
                explorer.ShowFolder("[shared-nfs] iso");
                string local = Path.Combine(_temp, "tools.iso");
                File.WriteAllBytes(local, new byte[] { 1, 2, 3, 4, 5 });
                explorer.UploadFile(local);
                Assert.Equal(new[] { "tools.iso:ISO Image" }, Names(explorer));

                string back = Path.Combine(_temp, "back");
                Directory.CreateDirectory(back);
                // Downloads by datastore path into the local folder under the same file name, and
                // the five bytes must come back unchanged.
                VpxClientCommon.UiCommands.ImageLibrary.DownloadDatastoreFile(nfs, "[shared-nfs] iso/tools.iso", back, false, null);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(Path.Combine(back, "tools.iso")));

                // The delete runs as a server task. Once its info reports success, RefreshFolder
                // rereads iso, which is then empty because tools.iso was its only file.
                Task delete = FileManagerCommands.DeleteItem(Service, Entity<Datacenter>("Datacenter:datacenter-2"),
                    "[shared-nfs] iso/tools.iso", DatastoreBrowserClipboard.ItemType.FILE, null);
                Assert.Equal(TaskInfo.State.success, delete.GetInfo().State_);
                explorer.RefreshFolder();
                Assert.Empty(Names(explorer));
            }
        }

        [Fact]
        public void TheSettingsFileCheckFindsOnlyFilesThatAreThere()
        {
            DSB browser = Entity<HostSystem>("HostSystem:host-31").GetDatastoreBrowser();
            Vmomi.Vm.DatastoreInfoArray datastores = new Vmomi.Vm.DatastoreInfoArray();
            Vmomi.Vm.DatastoreInfo info = Vmomi.Vm.DatastoreInfo.NewInstance();
            info.Datastore = Entity<Datastore>("Datastore:ds-12").GetSummary();
            datastores.Append(info);
            DatastoreBrowserUserInterface ui = new DatastoreBrowserUserInterface(Service, datastores, browser);

            DSB.FileInfo file;
            DSB.VmDiskQuery query = DSB.VmDiskQuery.NewInstance();
            // With a VmDiskQuery the check also returns the file's details, here a disk of
            // 16777216 KB, which is 16 GB.
            Assert.True(ui.CheckFileExists("[shared-nfs] web-01/web-01.vmdk", out file, DatastoreSearchQueries(query)));
            Assert.Equal(16777216, ((DSB.VmDiskInfo)file).CapacityKb);
            Assert.True(ui.CheckFileExists("[shared-nfs] web-01/web-01.vmx"));
            // Not a disk, not there, in a folder that is not there, on a datastore the machine cannot use.
            Assert.False(ui.CheckFileExists("[shared-nfs] web-01/web-01.vmx", out file, DatastoreSearchQueries(query)));
            Assert.False(ui.CheckFileExists("[shared-nfs] web-01/other.iso"));
            Assert.False(ui.CheckFileExists("[shared-nfs] nowhere/web-01.vmx"));
            Assert.False(ui.CheckFileExists("[datastore1] build-01/build-01.vmx"));
        }

        /// <summary>
        /// Wraps a single query in the array form that CheckFileExists takes.
        /// </summary>
        static DSB.QueryArray DatastoreSearchQueries(DSB.Query query)
        {
            DSB.QueryArray queries = new DSB.QueryArray();
            queries.Append(query);
            return queries;
        }

        [Fact]
        public void ADatastoreListExportedToHtmlAndCsvHasItsRows()
        {
            using (DatastoreView view = new DatastoreView())
            {
                VimContextImpl context = new VimContextImpl();
                context.Service = Service;
                DynamicPropertySetImpl data = new DynamicPropertySetImpl();
                data.AddProperty(Entity<Datacenter>("Datacenter:datacenter-2"));
                context.Data = data;
                view.List.VimContext = context;
                // Polls for up to 200 rounds of 50 ms, about 10 seconds, pumping the message loop
                // so the list can fill in the background.
                for (int i = 0; i < 200 && view.List.Items.Count < 2; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(2, view.List.Items.Count);

                int count = 0;
                // GetExportList fills count through ref. ExportList then writes HTML or CSV
                // depending on the file extension it is given.
                ArrayList rows = view.List.GetExportList(ref count);
                string html = Path.Combine(_temp, "datastores.html");
                string csv = Path.Combine(_temp, "datastores.csv");
                ListViewData.ExportList(rows, count, "Datastores", html);
                ListViewData.ExportList(rows, count, "Datastores", csv);

                string page = File.ReadAllText(html);
                Assert.Contains("<th class=\"headerCell\">Capacity</th>", page);
                Assert.Contains("<td>datastore1</td>", page);
                Assert.Contains("<td>shared-nfs</td>", page);
                string[] lines = File.ReadAllLines(csv);
                // Three lines: the header plus one row for each of the two datastores.
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("Name,Capacity,Free Space,Type", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("shared-nfs,1.00 TB,") && l.Contains(",NFS,"));
            }
        }

        /// <summary>
        /// Disposes the session first, then removes the temp folder; an IOException from a file
        /// still held open is swallowed so cleanup never fails the test.
        /// </summary>
        public void Dispose()
        {
            _session.Dispose();
            try
            {
                Directory.Delete(_temp, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
