/*
 * Builds a search service over a service that already knows its instance uuid and gives it
 * hand-written metadata: a virtual machine type with name and power state, and a host type with a
 * name. Each test makes a search through the service's factory and checks one stage of its path:
 * the XQuery text, the naming query, the query builder's optimization, the lookup of property
 * descriptors, or the reading of an answer into result items. The xunit framework creates a new
 * instance for each test, so each one gets its own service and search service.
 */
using System.Collections.Generic;
using System.Xml;
using EvteTo.VimServices;
using EvteTo.VimServices.Query;
using EvteTo.VimServices.Query.Impl;
using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using QuabeVia;
using QuabeVia.Utils;
using Xunit;
using Constraint = EvteTo.VimServices.Search.Constraint;
using Factory = EvteTo.VimServices.Search.Factory;
using LoginSpec = EvteTo.VimServices.LoginSpec;
using MetaVmomi = VmomiSupport.MetaTypes.Vmomi;
using static VpxClient.Tests.Search.MetadataTests;

namespace VpxClient.Tests.Search
{
    /// <summary>
    /// A search through the search service's own code: constraints become the query text the
    /// query service is sent, and the answer's items become results with their properties. The
    /// metadata is the test's own: virtual machines, their name (searched as text) and power
    /// state.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// This is the instance uuid of the connected service. A result's qs:id ends with it, and
        /// that is how the first item of the answer is matched to this service's objects.
        /// </summary>
        const string ServerId = "server-1";

        /// <summary>
        /// Supplies only type and property mappings. It gives no constraints for any target and has
        /// no type relationships or XQuery functions.
        /// </summary>
        class Metadata : ConstraintSource
        {
            /// <summary>
            /// The constructor fills these lists, and the properties below wrap them on every read.
            /// </summary>
            public readonly List<TypeMapping> Types = new List<TypeMapping>();
            public readonly List<PropertyMapping> Properties = new List<PropertyMapping>();

            /// <summary>
            /// Always returns an empty list, whatever the target is.
            /// </summary>
            public ReadOnlyList<EvteTo.VimServices.Query.Constraint> ConstraintsFor(string target)
            {
                return new ImmutableList<EvteTo.VimServices.Query.Constraint>(new List<EvteTo.VimServices.Query.Constraint>());
            }

            /// <summary>
            /// A new ImmutableList wraps the same list on each get, so mappings added later are
            /// still seen.
            /// </summary>
            public ReadOnlyList<PropertyMapping> PropertyMappings { get { return new ImmutableList<PropertyMapping>(Properties); } }
            public ReadOnlyList<TypeMapping> TypeMappings { get { return new ImmutableList<TypeMapping>(Types); } }
            public ReadOnlyList<TypeRelationship> TypeRelationships { get { return new ImmutableList<TypeRelationship>(new List<TypeRelationship>()); } }
            public ReadOnlyList<XQueryFunction> XQueryFunctions { get { return new ImmutableList<XQueryFunction>(new List<XQueryFunction>()); } }
        }

        /// <summary>
        /// A management server's service that has read its service content (and so its uuid).
        /// </summary>
        class ConnectedService : VmomiSupport.VcService
        {
            /// <summary>
            /// Spec() is static because the base constructor runs before this body. The body then
            /// sets the service content, whose About.InstanceUuid is ServerId.
            /// </summary>
            public ConnectedService() : base(Spec())
            {
                Vmomi.ServiceInstanceContent content = Vmomi.ServiceInstanceContent.NewInstance();
                content.About = Vmomi.AboutInfo.NewInstance();
                content.About.InstanceUuid = ServerId;
                ServiceInstanceContent = content;
            }
        }

        /// <summary>
        /// The SOAP information is taken from the assembly that holds the Vmomi types and is tagged
        /// with the vim service id.
        /// </summary>
        static ClientSpec Spec()
        {
            ClientSpec spec = new ClientSpec();
            spec.SoapServiceInfo = new QuabeVia.Soap.SoapServiceInfo(typeof(Vmomi.ServiceInstance).Assembly);
            spec.SoapServiceInfo.SoapServiceId = VmomiSupport.ServiceManager.VimServiceId;
            return spec;
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the service already exists
        /// when the search service is made from it.
        /// </summary>
        readonly VmomiSupport.Service _service = new ConnectedService();
        readonly SearchServiceInternal _search;

        public QueryTests()
        {
            LoginSpec login = new LoginSpec();
            // No test here asks a search for its results. Queries are only rendered or
            // deserialized, so nothing is sent to this address.
            login.WebServicesUrl = "http://127.0.0.1:1/Query";
            _search = (SearchServiceInternal)EvteTo.VimServices.Search.Utils.NewSearchService(_service, login);
            Metadata metadata = new Metadata();
            // /VirtualMachine is the root of the XQuery text. The url expression "vm" is the first
            // part of the naming query, as in "vm;name=...".
            metadata.Types.Add(new TypeMappingImpl(Element(
                "<typeMapping><type>VirtualMachine</type><alias>vm</alias><title>Virtual machine</title>" +
                "<expr type=\"xq\">/VirtualMachine</expr><expr type=\"url\">vm</expr></typeMapping>")));
            // Its type is string and it does not set textSearchTarget to false, so search text is
            // matched against the name. The expected query holds xhive:fts(name, ...).
            metadata.Properties.Add(new PropertyMappingImpl(Element(
                "<propertyMapping><provider>VirtualMachine</provider><path>name</path><name>name</name>" +
                "<title>Name</title><miscAttributes><type>string</type></miscAttributes><expr type=\"xq\">name</expr><expr type=\"url\">name</expr></propertyMapping>")));
            // Because textSearchTarget is false, the text "web" is not searched in the power
            // state. There is no url expression, so the naming query's propSet names only name.
            metadata.Properties.Add(new PropertyMappingImpl(Element(
                "<propertyMapping><provider>VirtualMachine</provider><path>runtime.powerState</path><name>runtime.powerState</name>" +
                "<title>State</title><miscAttributes><type>VirtualMachinePowerState</type><textSearchTarget>false</textSearchTarget></miscAttributes>" +
                "<expr type=\"xq\">runtime/powerState</expr></propertyMapping>")));
            // The host type also has a property called "name". That lets the descriptor test tell
            // the two apart by their provider type.
            metadata.Types.Add(new TypeMappingImpl(Element(
                "<typeMapping><type>HostSystem</type><alias>host</alias><title>Host</title>" +
                "<expr type=\"xq\">/HostSystem</expr></typeMapping>")));
            metadata.Properties.Add(new PropertyMappingImpl(Element(
                "<propertyMapping><provider>HostSystem</provider><path>name</path><name>name</name>" +
                "<title>Host name</title><miscAttributes><type>string</type></miscAttributes><expr type=\"xq\">name</expr></propertyMapping>")));
            // From here on, the search service resolves types and property paths against this
            // metadata.
            _search.ConstraintSpace.Source = metadata;
        }

        /// <summary>
        /// Every search asks for the name and the power state. maxResults becomes the query's
        /// position bound, so 61 gives "(0 to 61)".
        /// </summary>
        SearchInstance NewSearch(Constraint constraint, int maxResults)
        {
            Factory factory = _search.Factory;
            QuerySpec query = factory.NewQuerySpec();
            query.Constraint = constraint;
            ResponseSpec response = factory.NewResponseSpec();
            response.MaxResultsCount = maxResults;
            response.PropertiesToRetrieve = new List<PropertyPath> {
                MetaVmomi.VirtualMachine.PropertyPath.Name, MetaVmomi.VirtualMachine.PropertyPath.Runtime.PowerState };
            return factory.NewSearch(query, response);
        }

        /// <summary>
        /// The cast to the internal interface is needed to reach the QuerySpec that the renderer
        /// takes together with the results spec.
        /// </summary>
        static string QueryText(SearchInstance search)
        {
            return OptimizedXQueryUtils.ToQuery(((SearchInstanceInternal)search).QuerySpec, search.ResultsSpec);
        }

        [Fact]
        public void SearchTextBecomesAFullTextQueryOfTheTypeReturningTheRequestedProperties()
        {
            string query = QueryText(NewSearch(_search.Factory.NewConstraint(typeof(Vmomi.VirtualMachine), "web"), 61));

            Assert.Contains("let $targetSet := /VirtualMachine[xhive:fts(name, '*web*')]", query);
            Assert.Contains("for $target in $targetSet[fn:position() = (0 to 61)]", query);
            Assert.Contains("return <item qs:id=\"{$target/@qs:id}\"><name>{data($target/name)}</name>", query);
            Assert.Contains("<runtime.powerState>{data($target/runtime/powerState)}</runtime.powerState>", query);
        }

        [Fact]
        public void ASlashInTheSearchTextIsSearchedAsTheServerEscapesItInNames()
        {
            // The server keeps "a/b" as "a%2fb"; the search text is escaped the same way, once.
            string query = QueryText(NewSearch(_search.Factory.NewConstraint(typeof(Vmomi.VirtualMachine), "a/b"), 61));

            Assert.Contains("xhive:fts(name, '*a%2fb*')", query);
        }

        [Fact]
        public void RunsOfSpacesInTheSearchTextAddNoWordToTheNamingQuery()
        {
            SearchInstanceInternal search = (SearchInstanceInternal)NewSearch(_search.Factory.NewConstraint(typeof(Vmomi.VirtualMachine), "web  01"), 61);

            // Each word is wrapped in asterisks and the words are joined by commas. The double
            // space adds no empty term. propSet holds only name, because the power state has no
            // url expression.
            Assert.Equal("vm;name=*web*,*01*?propSet=name", NamingQueryUtils.ToQuery(search.QuerySpec, search.ResultsSpec));
        }

        [Fact]
        public void AQueryIsOptimizedWhileAnotherThreadStartsBuildingOne()
        {
            // An And composite with a single equals condition on the name.
            CompositeConstraint constraint = _search.Factory.NewCompositeConstraint();
            constraint.Conjoiner = ConstraintConjoiner.And;
            SimplePropertyConstraint name = _search.Factory.NewSimplePropertyConstraint();
            name.ObjectProperty = MetaVmomi.VirtualMachine.PropertyPath.Name;
            name.ComparisonOperator = ComparisonOperator.equals;
            name.ComparativeValues = new object[] { "web-01" };
            constraint.Add(name);
            // The constraint is read back from the search so that it is the factory-built internal
            // object the builder expects.
            ConstraintInternal root = (ConstraintInternal)((SearchInstanceInternal)NewSearch(constraint, 61)).QuerySpec.Constraint;

            QueryBuilder builder = new QueryBuilderImpl();
            // The query must be built before it is optimized.
            builder.BuildQuery(root);
            // Another search's query is begun on its own thread before this one is optimized.
            System.Threading.Thread other = new System.Threading.Thread(() => new QueryBuilderImpl());
            other.Start();
            // Join makes the other builder's construction finish before the optimization starts.
            other.Join();
            builder.OptimizeQuery(root);

            // Its only condition is a predicate, so the whole condition becomes one.
            Assert.IsType<PredicateExpr>(builder.Query.TargetConstrainingSets[0].Conditional);
        }

        [Fact]
        public void APropertyOfOneTypeIsNotTakenForTheSamePropertyOfAnother()
        {
            ConstraintSpaceInternal space = _search.ConstraintSpace;
            // The same "name" path on two types resolves to two descriptors, each with its own
            // provider type.
            Assert.Equal(typeof(Vmomi.VirtualMachine), space.PropertyDescriptorFor(MetaVmomi.VirtualMachine.PropertyPath.Name).ProviderType);
            Assert.Equal(typeof(Vmomi.HostSystem), space.PropertyDescriptorFor(MetaVmomi.HostSystem.PropertyPath.Name).ProviderType);
            // A path as a server's reply names it, from no type, is either.
            Assert.Equal("name", space.PropertyDescriptorFor(new PropertyPath(null, "name")).Name);
        }

        [Fact]
        public void TheAnswersItemsBecomeResultsOfTheirObjectsWithTheirPropertiesAndMatches()
        {
            SearchInstance search = NewSearch(_search.Factory.NewConstraint(typeof(Vmomi.VirtualMachine), "web"), 61);
            // Items use the qs namespace. The first item's id ends with ServerId and carries its
            // entity id and power state. The second item names another server and gives only its
            // name.
            string answer =
                "<resultSet xmlns:qs=\"urn:evteto:queryservice\">" +
                "<item qs:id=\"urn:vmomi:VirtualMachine:vm-12:" + ServerId + "\"><name>web 01</name>" +
                "<runtime.powerState>poweredOn</runtime.powerState><entityId>urn:vmomi:VirtualMachine:vm-12:" + ServerId + "</entityId></item>" +
                "<item qs:id=\"urn:vmomi:VirtualMachine:vm-13:other-server\"><name>web 02</name></item>" +
                "</resultSet>";
            XmlNode[] nodes;
            // The reader splits the text at the resultSet root into one node per item element.
            new ChunkXmlReaderImpl("resultSet", "item", Logger.Unknown).Read(answer, out nodes);
            EvteTo.VimServices.Query.ResultSet resultSet = new QueryResultDeserializerImpl().Desrialize(nodes);

            IList<ResultItem> results = new DeserializerImpl((SearchInstanceInternal)search).Deserialize(resultSet, 0, 10);

            // The second item names a server no service knows; the search then takes any service
            // it has, so both items resolve, each to an object of that service.
            Assert.Equal(2, results.Count);
            // The id "urn:vmomi:VirtualMachine:vm-12:server-1" resolves to the object the service
            // holds under "VirtualMachine:vm-12".
            Assert.Same(_service.ManagedObjects["VirtualMachine:vm-12"], results[0].MatchedObject);
            // The values are keyed by descriptor name so they can be looked up regardless of the
            // order they come in.
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (PropertyValue value in results[0].Properties)
            {
                values[value.Descriptor.Name] = value.Value;
            }
            Assert.Equal("web 01", values["name"]);
            // The text "poweredOn" in the answer comes back as the enum value, not as a string.
            Assert.Equal(Vmomi.VirtualMachine.PowerState.poweredOn, values["runtime.powerState"]);
            // Only name is a text-search target, so it is the only property the text "web"
            // matched.
            Assert.Equal(new[] { "name" }, System.Array.ConvertAll(results[0].MatchedProperties, p => p.Name));
        }
    }
}
