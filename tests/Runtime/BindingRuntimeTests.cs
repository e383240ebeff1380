/*
 * Runs calls through the SOAP binding runtime against a local SoapListener. Each service is built
 * from the assembly that defines VServiceManager, connected to the listener's URL, and the manager
 * is fetched by its key. Each test scripts the listener's replies, makes a call, and checks both
 * the XML request the listener captured and what the call returned or threw. The async test uses a
 * second, unconnected service's SoapSerializer to decode requests and encode replies, as a server
 * would. The last test covers a call with no connection, replies that are not SOAP, and lookups by
 * unusable keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using QuabeVia;
using QuabeVia.Soap;
using Vsm;
using Vsm.Fault;
using Xunit;

namespace VpxClient.Tests.Runtime
{
    /// <summary>
    /// The binding runtime through the Vsm service binding (Vsm.VServiceManager): the SOAP
    /// request it writes, the reply it reads, faults, and the paths it refuses.
    /// </summary>
    public class BindingRuntimeTests
    {
        /// <summary>
        /// These namespaces are used to read captured requests: the SOAP envelope's, and urn:vsm,
        /// which holds the operation element and its arguments.
        /// </summary>
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Vsm = "urn:vsm";

        /// <summary>
        /// Builds a client service whose SOAP types come from the VServiceManager assembly, with
        /// service id vsm and version 1.0. The SOAPAction expected below carries the same 1.0. A
        /// null url leaves the service unconnected, for calls that must be refused and for the
        /// serving side of the async test.
        /// </summary>
        static VmomiSupport.Service NewService(Uri url)
        {
            ClientSpec spec = new ClientSpec();
            spec.SoapServiceInfo = new SoapServiceInfo(typeof(VServiceManager).Assembly);
            spec.SoapServiceInfo.SoapServiceId = "vsm";
            spec.SoapServiceInfo.SoapVersionId = "1.0";
            VmomiSupport.Service service = new VmomiSupport.Service(spec);
            if (url != null)
            {
                ConnectionSpec connection = new ConnectionSpec();
                connection.Url = url;
                service.EstablishConnection(connection);
            }
            return service;
        }

        /// <summary>
        /// Fetches the manager by its type:id key; a null lookup passes through the cast as null.
        /// </summary>
        static VServiceManager Manager(VmomiSupport.Service service)
        {
            return (VServiceManager)service.ManagedObjects["VServiceManager:vsmMgmtApi"];
        }

        /// <summary>
        /// Wraps a body in a SOAP 1.1 envelope that declares the xsd and xsi prefixes, so reply
        /// bodies can use xsi:type.
        /// </summary>
        static string Envelope(string body)
        {
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\""
                + " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\""
                + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soapenv:Body>"
                + body + "</soapenv:Body></soapenv:Envelope>";
        }

        /// <summary>
        /// Status is left unset for an ordinary reply; setCookie, when given, is returned to the
        /// client as its session cookie.
        /// </summary>
        static SoapListener.Reply Ok(string body, string setCookie = null)
        {
            return new SoapListener.Reply { Body = Envelope(body), SetCookie = setCookie };
        }

        /// <summary>
        /// Returns the single element inside the request's Body, the operation element whose
        /// children are the arguments. Single throws if the body holds none or more than one.
        /// </summary>
        static XElement Call(SoapListener.Received received)
        {
            return XDocument.Parse(received.Body).Root.Element(Env + "Body").Elements().Single();
        }

        [Fact]
        public void ReplyIsReadIntoNestedDataObjectsAndTypedArrays()
        {
            // The reply has two returnval entries. The first is full and has two warnings. The
            // second lacks entityKey, has an empty message, and carries an xsi:type naming another
            // result type, which covers absent, empty and typed values.
            using (SoapListener listener = new SoapListener(r => Ok(
                "<QueryCompatibleProvidersResponse xmlns=\"urn:vsm\">"
                + "<returnval><providerInfo><entityKey>VirtualMachine:vm-9</entityKey><id>p1</id>"
                + "<name>Backup</name><singleton>true</singleton><automaticBinding>false</automaticBinding></providerInfo>"
                + "<validationResult><bindingState>yellow</bindingState><message>check</message>"
                + "<warning>w1</warning><warning>w2</warning></validationResult></returnval>"
                + "<returnval><providerInfo><name>Second</name><singleton>false</singleton>"
                + "<automaticBinding>true</automaticBinding></providerInfo>"
                + "<validationResult xsi:type=\"VServiceManagerBindResult\"><bindingState>green</bindingState>"
                + "<message/></validationResult></returnval>"
                + "</QueryCompatibleProvidersResponse>")))
            {
                VServiceManager vsm = Manager(NewService(listener.Url));

                VServiceManager.QueryProvidersResultArray results =
                    vsm.QueryCompatibleProviders("VirtualMachine:vm-1", "dep-1");

                SoapListener.Received sent = listener.Requests.Single();
                // The SOAPAction header keeps its surrounding quotes, and the body must be
                // text/xml.
                Assert.Equal("\"urn:vsm/1.0\"", sent.SoapAction);
                Assert.StartsWith("text/xml", sent.ContentType);
                XElement call = Call(sent);
                Assert.Equal(Vsm + "QueryCompatibleProviders", call.Name);
                // Arguments are written in declared order, with _this first, typed by an attribute
                // and holding the manager's id.
                Assert.Equal(new[] { "_this", "entityKey", "dependencyId" },
                    call.Elements().Select(e => e.Name.LocalName).ToArray());
                Assert.Equal("VServiceManager", (string)call.Element(Vsm + "_this").Attribute("type"));
                Assert.Equal("vsmMgmtApi", call.Element(Vsm + "_this").Value);
                Assert.Equal("dep-1", call.Element(Vsm + "dependencyId").Value);

                Assert.Equal(2, results.Count);
                Assert.Equal("Backup", results[0].ProviderInfo.Name);
                Assert.True(results[0].ProviderInfo.Singleton);
                Assert.Equal("yellow", results[0].ValidationResult.BindingState);
                Assert.Equal(new[] { "w1", "w2" }, results[0].ValidationResult.Warning.Cast<string>().ToArray());
                // A missing Error list reads as an empty array, not null.
                Assert.Empty(results[0].ValidationResult.Error);
                // An absent entityKey reads as null, while an empty message element reads as the
                // empty string.
                Assert.Null(results[1].ProviderInfo.EntityKey);
                Assert.True(results[1].ProviderInfo.AutomaticBinding);
                Assert.Equal("", results[1].ValidationResult.Message);
            }
        }

        [Fact]
        public void DataObjectArgumentIsWrittenFieldByFieldWithTheSessionCookieAndHeaders()
        {
            // The handler tells the two calls apart by the operation name in the body, and only
            // the create reply sets a cookie.
            using (SoapListener listener = new SoapListener(r => r.Body.Contains("CreateDependency")
                ? Ok("<CreateDependencyResponse xmlns=\"urn:vsm\"><returnval>dep-7</returnval></CreateDependencyResponse>",
                     "vsm_session=s1; Path=/")
                : Ok("<DestroyDependencyResponse xmlns=\"urn:vsm\"/>")))
            {
                VmomiSupport.Service service = NewService(listener.Url);
                // A header added to the service must appear as a child of the request's SOAP
                // Header with this name and text.
                service.Headers.AddText("vcSessionCookie", "abc");
                VServiceManager vsm = Manager(service);
                // Only some fields are set. The dependency info comes out with just these four
                // elements in this order. The nested provider comes out with all seven of its
                // elements and no xsi:type attribute.
                DependencyInfo info = DependencyInfo.NewInstance();
                info.EntityKey = "VirtualMachine:vm-1";
                info.Name = "db";
                info.Required = true;
                info.BoundProvider = ProviderInfo.NewInstance();
                info.BoundProvider.Id = "p1";
                info.BoundProvider.Singleton = true;

                Assert.Equal("dep-7", vsm.CreateDependency(info));
                vsm.DestroyDependency("VirtualMachine:vm-1", "dep-7");

                XElement header = XDocument.Parse(listener.Requests[0].Body).Root.Element(Env + "Header");
                Assert.Equal("abc", header.Element("vcSessionCookie").Value);
                XElement written = Call(listener.Requests[0]).Element(Vsm + "dependencyInfo");
                Assert.Equal(new[] { "entityKey", "name", "required", "boundProvider" },
                    written.Elements().Select(e => e.Name.LocalName).ToArray());
                Assert.Equal("true", written.Element(Vsm + "required").Value);
                XElement provider = written.Element(Vsm + "boundProvider");
                Assert.Null(provider.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance")));
                Assert.Equal(new[] { "id", "vServiceType", "name", "description", "singleton", "automaticBinding", "privilegeId" },
                    provider.Elements().Select(e => e.Name.LocalName).ToArray());
                Assert.Equal("p1", provider.Element(Vsm + "id").Value);
                Assert.Equal("true", provider.Element(Vsm + "singleton").Value);

                // The first request goes out without a cookie. The Set-Cookie on its reply is
                // stored as SessionCookie and sent with the second request.
                Assert.Null(listener.Requests[0].Cookie);
                Assert.Contains("vsm_session=s1", listener.Requests[1].Cookie);
                Assert.Equal("s1", service.SessionCookie.Value);
            }
        }

        [Fact]
        public void FaultReplyIsThrownAsTheExceptionOfItsFaultType()
        {
            // A 500 reply carries a SOAP fault whose detail holds a typed FaultNoPermissionFault
            // with an object reference and a privilege.
            using (SoapListener listener = new SoapListener(r => new SoapListener.Reply
            {
                Status = 500,
                Body = Envelope("<soapenv:Fault><faultcode>ServerFaultCode</faultcode>"
                    + "<faultstring>Permission denied</faultstring><detail>"
                    + "<FaultNoPermissionFault xmlns=\"urn:vsm\" xsi:type=\"FaultNoPermission\">"
                    + "<object type=\"VirtualMachine\">vm-7</object><privilegeId>VService.Manage</privilegeId>"
                    + "</FaultNoPermissionFault></detail></soapenv:Fault>")
            }))
            {
                VmomiSupport.Service service = NewService(listener.Url);

                // The fault comes out as NoPermission: faultstring becomes Message, the object
                // reference's type attribute and text join as VirtualMachine:vm-7, and the
                // reference is bound to the calling service.
                NoPermission fault = Assert.Throws<NoPermission>(() => Manager(service).UnregisterProvider("p1"));

                Assert.Equal("Permission denied", fault.Message);
                Assert.Equal("VService.Manage", fault.PrivilegeId);
                Assert.Equal("VirtualMachine:vm-7", fault.Object.Suid);
                Assert.Same(service, fault.Object.Service);
            }
        }

        [Fact]
        public void AsyncCallsHandTheResultOrTheFaultToTheHandler()
        {
            // The listener answers through the runtime's serving side, as a server stand-in would.
            VmomiSupport.Service server = NewService(null);
            SoapSerializer serializer = new SoapSerializer(server);
            SoapRequest unbind = null;
            using (SoapListener listener = new SoapListener(r =>
            {
                SoapRequest request = serializer.ReadRequest(r.Body);
                if (request.Operation == "Unbind")
                {
                    unbind = request;
                    // Unbind is answered with a 500 fault and kept, so its decoded target and
                    // arguments can be checked afterwards.
                    return new SoapListener.Reply { Status = 500, Body = serializer.WriteFault(new DependencyNotBoundToProvider("not bound")) };
                }
                // Any other operation gets config-of plus its second argument, so dep-1 yields
                // config-of-dep-1.
                return new SoapListener.Reply { Body = serializer.WriteResponse(request, "config-of-" + request.Args[1]) };
            }))
            {
                VServiceManager vsm = Manager(NewService(listener.Url));
                // No synchronization context is set while the calls run, so completion does not
                // wait on a UI message loop; the runner's context is restored in finally.
                SynchronizationContext saved = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    MethodInvocation done = null, failed = null;
                    using (ManualResetEvent both = new ManualResetEvent(false))
                    {
                        int count = 0;
                        // The handler files each invocation by whether Error is set. The second
                        // call to finish sets the event, and Interlocked keeps the count right if
                        // both finish at once on different threads.
                        MethodInvocationReturnHandler h = mi =>
                        {
                            if (mi.Error == null) done = mi; else failed = mi;
                            if (Interlocked.Increment(ref count) == 2) both.Set();
                        };
                        // Both calls start before the wait. The invocation returned by the first
                        // must be the very object later handed to the handler.
                        MethodInvocation started = vsm.QueryDependencyConfiguration("VirtualMachine:vm-1", "dep-1", h);
                        vsm.Unbind("VirtualMachine:vm-1", "dep-2", h);
                        // Both handlers get at most 20 seconds to run; the assert fails on a
                        // timeout.
                        Assert.True(both.WaitOne(20000));
                        Assert.Same(started, done);
                    }

                    Assert.Equal("config-of-dep-1", done.ReturnValue);
                    Assert.Same(vsm, done.Target);
                    // The fault arrives on Error as the typed exception with its message, and
                    // ReturnValue stays null.
                    Assert.Equal("not bound", Assert.IsType<DependencyNotBoundToProvider>(failed.Error).Message);
                    Assert.Null(failed.ReturnValue);
                    // The serving side's decoded request must name the manager as target and carry
                    // both string arguments in order.
                    Assert.Equal("VServiceManager:vsmMgmtApi", unbind.Target.Suid);
                    Assert.Equal(new object[] { "VirtualMachine:vm-1", "dep-2" }, unbind.Args);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(saved);
                }
            }
        }

        [Fact]
        public void CallsThatCannotBeSentOrReadAreRefused()
        {
            // With no connection the call is refused with InvalidOperationException, even with a
            // null argument.
            Assert.Throws<InvalidOperationException>(() => Manager(NewService(null)).QueryProviders(null));

            // QueryProviders gets a 404 with a plain-text body; every other call gets a normal
            // reply whose body is not a SOAP envelope.
            using (SoapListener listener = new SoapListener(r => r.Body.Contains("QueryProviders")
                ? new SoapListener.Reply { Status = 404, Body = "not here" }
                : new SoapListener.Reply { Body = "<html/>" }))
            {
                VServiceManager vsm = Manager(NewService(listener.Url));
                // The 404 surfaces as ConnectionError wrapping the WebException. The html reply
                // passes HTTP but fails when read as an envelope, with XmlException.
                Assert.IsType<WebException>(Assert.Throws<QuabeVia.Exceptions.ConnectionError>(
                    () => vsm.QueryProviders("VirtualMachine:vm-1")).InnerException);
                Assert.Throws<XmlException>(() => vsm.UnregisterProvider("p1"));
            }

            VmomiSupport.Service service = NewService(null);
            // A key without an id, an unknown type, or a data object type each look up as null
            // rather than throwing.
            Assert.Null(service.ManagedObjects["VServiceManager"]);
            Assert.Null(service.ManagedObjects["NoSuchType:x"]);
            Assert.Null(service.ManagedObjects["ProviderInfo:x"]);
            // The type-and-id indexer returns the same instance as the string key.
            Assert.Same(Manager(service), service.ManagedObjects[typeof(VServiceManager), "vsmMgmtApi"]);
            // DataObject.New refuses a fault type with ArgumentException.
            Assert.Throws<ArgumentException>(() => DataObject.New(typeof(NoPermission)));
        }
    }
}
