/*
 * Exercises the generated data-object runtime directly. Vm and Spec build a virtual machine
 * reference and a property-collector filter spec on it, and the facts check cloning, equivalence,
 * array lookup, property-path splitting and method-name matching. The last fact sends a real call
 * through the SOAP stack to a SoapListener. That listener's canned reply holds an empty response
 * element, so the fact checks the decoding path rather than an in-memory object.
 */
using System.Linq;
using QuabeVia;
using QuabeVia.Soap;
using Vsm;
using Xunit;
using PC = Vmomi.Core.PropertyCollector;
using Meta = VmomiSupport.MetaTypes.Vmomi;

namespace VpxClient.Tests.Runtime
{
    /// <summary>
    /// The rules the callers of the runtime rest on: data objects made with New hold empty
    /// arrays, copies are deep, equivalence compares contents, property paths split into their
    /// parents and children, and an array result is never null.
    /// </summary>
    public class ValueRulesTests
    {
        /// <summary>
        /// Builds a fresh client service on every call and looks the object up by type and id, as
        /// in "VirtualMachine:vm-1".
        /// </summary>
        static Vmomi.VirtualMachine Vm(string id)
        {
            VmomiSupport.Service service = VmomiSupport.ServiceManager.NewVcService(VmomiSupport.ServiceManager.NewClientSpec());
            return (Vmomi.VirtualMachine)service.ManagedObjects["VirtualMachine:" + id];
        }

        /// <summary>
        /// Builds one object spec on vm and one property spec asking for the machine's name. The
        /// Append calls rely on NewInstance having made ObjectSet, PropSet and PathSet empty arrays
        /// rather than null, which the first fact checks.
        /// </summary>
        static PC.FilterSpec Spec(Vmomi.VirtualMachine vm)
        {
            PC.FilterSpec spec = PC.FilterSpec.NewInstance();
            PC.ObjectSpec o = PC.ObjectSpec.NewInstance();
            o.Obj = vm;
            spec.ObjectSet.Append(o);
            PC.PropertySpec p = PC.PropertySpec.NewInstance();
            p.Type = typeof(Vmomi.VirtualMachine);
            p.PathSet.Append(Meta.ManagedEntity.PropertyPath.Name);
            spec.PropSet.Append(p);
            return spec;
        }

        [Fact]
        public void NewGivesEmptyArraysAndACloneIsADeepEquivalentCopy()
        {
            // The plain constructor leaves arrays null; NewInstance is what fills them.
            Assert.Null(new PC.FilterSpec().ObjectSet);
            Vmomi.VirtualMachine vm = Vm("vm-1");
            PC.FilterSpec spec = Spec(vm);
            Assert.Empty(spec.ObjectSet[0].SelectSet.Cast<object>());

            // The clone copies the arrays and the data objects in them but keeps the same managed
            // object reference, as the next three asserts show.
            PC.FilterSpec copy = (PC.FilterSpec)spec.ValueClone();
            Assert.True(copy.IsEquivalent(spec));
            Assert.NotSame(spec.ObjectSet, copy.ObjectSet);
            Assert.NotSame(spec.ObjectSet[0], copy.ObjectSet[0]);
            Assert.Same(vm, copy.ObjectSet[0].Obj);

            // Adding a path to the copy leaves the original with one path and breaks equivalence,
            // so the arrays are not shared.
            copy.PropSet[0].PathSet.Append(Meta.ManagedEntity.PropertyPath.OverallStatus);
            Assert.Equal(1, spec.PropSet[0].PathSet.Count);
            Assert.False(copy.IsEquivalent(spec));

            // A null array and an empty one are the same on the wire.
            copy = (PC.FilterSpec)spec.ValueClone();
            copy.ObjectSet[0].SelectSet = null;
            Assert.True(copy.IsEquivalent(spec));
            // Only the Obj reference now differs, and pointing it at another machine is enough to
            // break equivalence.
            copy.ObjectSet[0].Obj = Vm("vm-2");
            Assert.False(copy.IsEquivalent(spec));

            // Arrays find equivalent data objects and are typed after their elements.
            Assert.True(spec.ObjectSet.Contains(Spec(vm).ObjectSet[0]));
            // The copy's element now refers to vm-2, so no element of spec is equivalent to it.
            Assert.False(spec.ObjectSet.Contains(copy.ObjectSet[0]));
            // CreateInstance picks the array class from the element type, here
            // VirtualMachineArray.
            Assert.IsType<Vmomi.VirtualMachineArray>(ArrayObject.CreateInstance(new[] { vm, Vm("vm-3") }));
        }

        [Fact]
        public void PropertyPathsSplitIntoTheirParentsAndChildren()
        {
            // The bracketed key contains a dot, yet the split keeps alarm-1.vm-2 as one key, so
            // Top ends at the closing bracket rather than at the first dot.
            PropertyPath change = new PropertyPath(null, "triggeredAlarmState[\"alarm-1.vm-2\"].overallStatus");
            Assert.Equal("triggeredAlarmState[\"alarm-1.vm-2\"]", change.Top.Value);
            Assert.Equal("alarm-1.vm-2", change.Top.ArrayKey);
            // Super drops the array key, giving the plain property the metadata declares.
            Assert.Equal(Meta.ManagedEntity.PropertyPath.TriggeredAlarmState, change.Top.Super);
            Assert.Equal("overallStatus", change.NestedProperty.Value);
            Assert.True(change.IsSubPropertyOf(Meta.ManagedEntity.PropertyPath.TriggeredAlarmState));
            Assert.Equal("alarm-1.vm-2", change.GetArrayKeyAt(Meta.ManagedEntity.PropertyPath.TriggeredAlarmState));
            Assert.Equal("overallStatus", change.GetNestedProperty(Meta.ManagedEntity.PropertyPath.TriggeredAlarmState).Value);

            // A whole element, or a path of one segment, is its own nested property and parent.
            PropertyPath element = change.Top;
            Assert.Same(element, element.NestedProperty);
            PropertyPath name = new PropertyPath(null, "name");
            Assert.Same(name, name.Top);
            Assert.Same(name, name.Super);
            Assert.Null(name.ArrayKey);

            // For a dotted path, Top is the first segment, Super is everything but the last
            // segment, and NestedProperty is everything after the first.
            PropertyPath nested = new PropertyPath(null, "summary.runtime.powerState");
            Assert.Equal("summary", nested.Top.Value);
            Assert.Equal("summary.runtime", nested.Super.Value);
            Assert.Equal("runtime.powerState", nested.NestedProperty.Value);
            Assert.True(nested.IsSubPropertyOf(nested));
            // summaryX shares its text prefix with summary but is a different property, so a plain
            // prefix match would not pass this.
            Assert.False(new PropertyPath(null, "summaryX").IsSubPropertyOf(nested.Top));
            // There are no brackets at that level, so there is no array key.
            Assert.Null(nested.GetArrayKeyAt(nested.Top));
        }

        [Fact]
        public void AMethodNameReadFromTheServerIsFoundAsTheMetaTypesName()
        {
            MethodName powerOn = Meta.VirtualMachine.PowerOn;
            MethodNameArray disabled = new MethodNameArray();
            // The element is built from the name and wire name alone, as a name read from the
            // server would be. Contains still finds the meta type's own PowerOn, which is a
            // different instance, so the match goes by those names.
            disabled.Append(new MethodName(null, powerOn.Name, powerOn.WireName));
            Assert.True(disabled.Contains(powerOn));
            Assert.False(disabled.Contains(Meta.VirtualMachine.PowerOff));
        }

        [Fact]
        public void AnArrayResultWithNoElementsIsAnEmptyArray()
        {
            // The response element in this reply has no children, so the decoder has no elements
            // to read.
            using (SoapListener listener = new SoapListener(r => new SoapListener.Reply
            {
                Body = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>"
                    + "<QueryProvidersResponse xmlns=\"urn:vsm\"/></soapenv:Body></soapenv:Envelope>"
            }))
            {
                ClientSpec spec = new ClientSpec();
                // The service description is taken from the assembly that defines VServiceManager,
                // with its service id and version set by hand.
                spec.SoapServiceInfo = new SoapServiceInfo(typeof(VServiceManager).Assembly);
                spec.SoapServiceInfo.SoapServiceId = "vsm";
                spec.SoapServiceInfo.SoapVersionId = "1.0";
                VmomiSupport.Service service = new VmomiSupport.Service(spec);
                // Points the service at the listener's URL, so the call below goes over HTTP to
                // it.
                service.EstablishConnection(new ConnectionSpec { Url = listener.Url });

                VServiceManager vsm = (VServiceManager)service.ManagedObjects["VServiceManager:vsmMgmtApi"];
                // A count of zero shows that the empty response became an empty array; a null
                // result would throw on Count.
                Assert.Equal(0, vsm.QueryProviders("VirtualMachine:vm-1").Count);
            }
        }
    }
}
