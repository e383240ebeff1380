/*
 * Checks how the Vmomi API types are serialized, against a local SoapListener that records each
 * request and answers with a canned envelope. NewService wires a Service to the listener's URL.
 * Each test then makes one call through a managed object and inspects either the recorded request
 * XML or the object the reply was read into.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using QuabeVia;
using QuabeVia.Soap;
using VpxClient.Tests.Runtime;
using Xunit;

namespace VpxClient.Tests.ApiTypes
{
    /// <summary>
    /// The generated API types on the wire: what a call writes for a config spec built with them,
    /// and how a reply is read back into them.
    /// </summary>
    public class ApiTypeTests
    {
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Builds a client whose SOAP types come from the assembly holding the Vmomi types, tagged
        /// with the VIM service and version ids, and connects it to url.
        /// </summary>
        static VmomiSupport.Service NewService(Uri url)
        {
            ClientSpec spec = new ClientSpec();
            spec.SoapServiceInfo = new SoapServiceInfo(typeof(Vmomi.VirtualMachine).Assembly);
            spec.SoapServiceInfo.SoapServiceId = VmomiSupport.ServiceManager.VimServiceId;
            spec.SoapServiceInfo.SoapVersionId = VmomiSupport.ServiceManager.VimVersionId;
            VmomiSupport.Service service = new VmomiSupport.Service(spec);
            service.EstablishConnection(new ConnectionSpec { Url = url });
            return service;
        }

        static SoapListener.Reply Ok(string body)
        {
            // Wraps body in an envelope that declares the soapenv and xsi prefixes, so reply
            // bodies can use both without declaring them.
            return new SoapListener.Reply { Body = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\""
                + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soapenv:Body>" + body
                + "</soapenv:Body></soapenv:Envelope>" };
        }

        [Fact]
        public void ConfigSpecIsWrittenWithTheValuesSetAndItsDeviceChangeTyped()
        {
            using (SoapListener listener = new SoapListener(r => Ok(
                "<ReconfigureResponse xmlns=\"urn:vim25\"><returnval type=\"Task\">task-1</returnval></ReconfigureResponse>")))
            {
                VmomiSupport.Service service = NewService(listener.Url);
                // Looking up the managed object and building the spec send nothing;
                // Requests.Single below holds only if Reconfigure is the one request seen.
                Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)service.ManagedObjects["VirtualMachine:vm-1"];
                Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
                spec.NumCPUs = 2;
                spec.MemoryMB = 2048;
                Vmomi.Vm.Device.VirtualDeviceSpec change = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                change.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
                Vmomi.Vm.Device.VirtualDisk disk = Vmomi.Vm.Device.VirtualDisk.NewInstance();
                // 1,048,576 KB, that is 1 GiB.
                disk.CapacityInKB = 1048576;
                change.Device = disk;
                spec.DeviceChange = new[] { change };

                Vmomi.Task task = vm.Reconfigure(spec);

                Assert.Equal("task-1", task.Id);
                XElement written = XDocument.Parse(listener.Requests.Single().Body).Root.Element(Env + "Body")
                    .Elements().Single().Elements().Single(e => e.Name.LocalName == "spec");
                // Only the three properties that were set appear, and unset ones are left out. The
                // names are sorted, so their order on the wire does not matter.
                Assert.Equal(new[] { "deviceChange", "memoryMB", "numCPUs" },
                    written.Elements().Select(e => e.Name.LocalName).OrderBy(n => n).ToArray());
                Assert.Equal("2", written.Elements().Single(e => e.Name.LocalName == "numCPUs").Value);
                XElement device = written.Descendants().Single(e => e.Name.LocalName == "device");
                // The xsi:type value may carry a namespace prefix, so only the part after the last
                // colon is compared.
                Assert.Equal("VirtualDisk", ((string)device.Attribute(Xsi + "type")).Split(':').Last());
                Assert.Equal("add", written.Descendants().Single(e => e.Name.LocalName == "operation").Value);
            }
        }

        [Fact]
        public void ReplyIsReadIntoNestedTypesAndEnums()
        {
            using (SoapListener listener = new SoapListener(r => Ok(
                "<GetRuntimeResponse xmlns=\"urn:vim25\"><returnval><host type=\"HostSystem\">host-9</host>"
                + "<connectionState>connected</connectionState><powerState>suspended</powerState>"
                + "<faultToleranceState>notConfigured</faultToleranceState></returnval></GetRuntimeResponse>")))
            {
                VmomiSupport.Service service = NewService(listener.Url);
                Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)service.ManagedObjects["VirtualMachine:vm-1"];

                // The reply's returnval is read into RuntimeInfo. The text "suspended" maps to the
                // enum member, and host, marked type="HostSystem", becomes a HostSystem reference
                // with id host-9.
                Vmomi.Vm.RuntimeInfo runtime = vm.GetRuntime();

                Assert.Equal(Vmomi.VirtualMachine.PowerState.suspended, runtime.PowerState);
                Assert.Equal("host-9", runtime.Host.Id);
                Assert.IsType<Vmomi.HostSystem>(runtime.Host);
            }
        }
    }
}
