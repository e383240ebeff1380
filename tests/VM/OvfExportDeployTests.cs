using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuabeVia;
using Vmomi;
using VpxClient.Ovf;
using VpxClient.Ovf.Export;
using VpxClient.Ovf.Import;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Export to an OVF template and deployment from it, as the export dialog and the deploy
    /// wizard run them, against the server stand-in: web-01 (vm-21) is exported to a folder,
    /// and the package written there is deployed again as a new machine in Cluster-01.
    /// </summary>
    public class OvfExportDeployTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();
        readonly string _directory = Path.Combine(Path.GetTempPath(), "ovf-" + Guid.NewGuid());

        T Entity<T>(string suid) where T : ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        static void WaitEnd(ProgressData progress)
        {
            StandInSession.WaitFor(() => progress.State != ProgressForm.State.Running);
            Assert.True(progress.State == ProgressForm.State.Finished, progress.Description);
        }

        [Fact]
        public void AnExportedMachineDeploysFromItsTemplate()
        {
            var export = new ExportBackgroundWork(Entity<VirtualMachine>("VirtualMachine:vm-21"), "web-01", "Web server",
                _directory, ExportFormat.Ovf, false);
            export.Start();
            WaitEnd(export.ProgressData);
            string ovf = Directory.GetFiles(_directory, "*.ovf", SearchOption.AllDirectories).Single();

            var importer = new OvfImporter(new OvfFileReader(ovf), Entity<Datacenter>("Datacenter:datacenter-2"));
            List<MethodFault> faults, warnings;
            using (Stream descriptor = File.OpenRead(ovf))
            {
                Assert.True(importer.ParseDescriptor(descriptor, "en", out faults), string.Join("; ", faults));
            }
            Assert.Equal("web-01", importer.ParseInfo.Name);
            importer.PrepareDeployment("web-02", false, Entity<Folder>("Folder:group-v3"), Entity<ResourcePool>("ResourcePool:resgroup-8"),
                Entity<HostSystem>("HostSystem:host-31"), null, null, null, null, null, null,
                OvfManager.CreateImportSpecParams.DiskProvisioningType.thin, null, out faults, out warnings);
            Assert.Empty(faults);

            var deploy = new ImportBackgroundWork(importer, "web-02");
            WaitEnd(deploy.ProgressData);
            Assert.Equal("web-02", _session.Client.Service.Inventory.GetName(deploy.UploadedEntity));
        }

        public void Dispose()
        {
            _session.Dispose();
            if (Directory.Exists(_directory))
            {
                Directory.Delete(_directory, true);
            }
        }
    }
}
