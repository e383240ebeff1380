using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using EvteTo.Vim.Client;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using VpxClient.Ovf;
using VpxClient.Ovf.Import;
using Xunit;

namespace VpxClient.Tests.Voe
{
    public class ScratchVoe : IDisposable
    {
        readonly Process _standIn;
        readonly string _url;
        VimClient _client;

        public ScratchVoe()
        {
            string dir = Path.GetDirectoryName(typeof(ScratchVoe).Assembly.Location);
            string config = Path.GetFileName(Path.GetDirectoryName(dir));
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../stubs/ServerStandIn/bin", config, Path.GetFileName(dir), "ServerStandIn.exe"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = "http://127.0.0.1:" + port + "/sdk";
            _standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            _standIn.StandardOutput.ReadLine();
            var specMap = new Dictionary<string, string> { { "uri", _url }, { "username", "admin" }, { "locale", "en_US" } };
            _client = VimClient.CreateInstance();
            _client.StartUp(specMap, new string[0], (m, a) => { });
            _client.Service.InitializeTransport(_client.GetAnonymousLoginSpec(specMap));
            SecureString s = new SecureString(); foreach (char c in "pw") s.AppendChar(c);
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.Equal(0, _client.Login(specMap, s));
        }

        [Fact]
        public void Everything()
        {
            var svc = _client.Service;
            var ovfMgr = svc.ServiceInstanceContent.OvfManager;
            string text = File.ReadAllText("/tmp/voe/pkg/small.ovf");
            var pdp = new OvfManager.ParseDescriptorParams(); pdp.Locale = "en"; pdp.DeploymentOption = "";
            var pr = ovfMgr.ParseDescriptor(text, pdp);
            Console.WriteLine("parse: " + pr.DefaultEntityName + " va=" + pr.VirtualApp + " ann=" + pr.Annotation + " eula=" + pr.Eula.Count + " props=" + pr.Property.Count + " nets=" + pr.Network.Count + " dl=" + pr.ApproximateDownloadSize);
            var pool = (ResourcePool)svc.ManagedObjects["ResourcePool:resgroup-8"];
            var ds = (Datastore)svc.ManagedObjects["Datastore:ds-12"];
            var cisp = new OvfManager.CreateImportSpecParams(); cisp.EntityName = "small-1"; cisp.Locale = "en"; cisp.DeploymentOption = "";
            var ir = ovfMgr.CreateImportSpec(text, pool, ds, cisp);
            Console.WriteLine("spec: " + ir.ImportSpec.GetType().Name + " files=" + ir.FileItem.Count + " dev=" + ir.FileItem[0].DeviceId + " path=" + ir.FileItem[0].Path);
            var lease = pool.ImportVApp(ir.ImportSpec, (Folder)svc.ManagedObjects["Folder:group-v3"], null);
            var info = lease.GetInfo();
            Console.WriteLine("lease: " + lease.GetState() + " urls=" + info.DeviceUrl.Count + " " + info.DeviceUrl[0].Url + " entity=" + info.Entity.Suid);
            var reader = new OvfFileReader("/tmp/voe/pkg/small.ovf");
            var mf = new ManifestChecker(reader);
            string url = OvfUtilsNormalize(info.DeviceUrl[0].Url);
            var targets = new List<HttpNfcAccepter.ConnectionInfo> { new HttpNfcAccepter.ConnectionInfo(url, info.DeviceUrl[0].SslThumbprint, info.DeviceUrl[0].TargetId, info.DeviceUrl[0].DatastoreKey) };
            using (var t = new HttpFileTransport(ir.FileItem[0], targets, reader, mf, new Dictionary<string, List<Pair<string, string>>>()))
            {
                t.Open();
                HttpFileTransport.IterateStatus st;
                while ((st = t.Iterate()) == HttpFileTransport.IterateStatus.MoreToRead) { }
                Console.WriteLine("upload: " + st + " " + t.ErrorMessage + " bytes=" + t.BytesProcessed);
            }
            lease.Complete();
            Console.WriteLine("after complete: " + lease.GetState());
            var vm = (VirtualMachine)info.Entity;
            // export
            var el = vm.ExportVm();
            var einfo = el.GetInfo();
            Console.WriteLine("export: " + el.GetState() + " " + einfo.DeviceUrl[0].Key + " size=" + einfo.DeviceUrl[0].FileSize);
            var data = new WebClient().DownloadData(OvfUtilsNormalize(einfo.DeviceUrl[0].Url));
            Console.WriteLine("downloaded " + data.Length);
            var cdp = new OvfManager.CreateDescriptorParams();
            var f = new OvfManager.OvfFile(); f.DeviceId = einfo.DeviceUrl[0].Key; f.Path = "small-1-disk1.vmdk"; f.Size = data.Length;
            cdp.OvfFiles = new OvfManager.OvfFileArray(); cdp.OvfFiles.Append(f); cdp.Name = "small-1"; cdp.Description = "exported";
            var d = ovfMgr.CreateDescriptor(vm, cdp);
            el.Complete();
            Console.WriteLine(d.OvfDescriptor.Substring(0, 300));
            var pr2 = ovfMgr.ParseDescriptor(d.OvfDescriptor, pdp);
            Console.WriteLine("reparse: " + pr2.DefaultEntityName + " " + pr2.ApproximateDownloadSize);
            // vApp
            var va = (VirtualApp)svc.ManagedObjects["VirtualApp:resgroup-v27"];
            var task = va.PowerOn();
            Console.WriteLine("vapp power: " + task.GetInfo().State_ + " " + va.GetSummary().GetType().Name);
            var vm26 = (VirtualMachine)svc.ManagedObjects["VirtualMachine:vm-26"];
            Console.WriteLine("vm26 " + vm26.GetRuntime().PowerState);
            var cfg = va.GetVAppConfig();
            Console.WriteLine("vapp cfg: " + cfg.Annotation + " props=" + cfg.Property.Count);
            var spec = new Vmomi.VApp.VAppConfigSpec(); spec.Annotation = "changed";
            va.UpdateVAppConfig(spec);
            Console.WriteLine("vapp cfg2: " + va.GetVAppConfig().Annotation);
            var nv = pool.CreateVApp("App-02", pool.GetConfig(), new Vmomi.VApp.VAppConfigSpec(), null);
            Console.WriteLine("new vapp " + nv.Suid);
        }

        static string OvfUtilsNormalize(string u) { return u.Replace("*", "127.0.0.1"); }

        public void Dispose()
        {
            if (_client != null && _client.Service != null) _client.Service.Dispose();
            if (!_standIn.HasExited) _standIn.Kill();
        }
    }
}
