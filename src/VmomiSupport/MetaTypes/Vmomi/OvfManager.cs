// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Describes the OVF manager's six method names and the parameter and result data objects those
   /// operations use. Each data object is a nested path-building type with a companion array type.
   /// The static constructor fills the method names from a MethodNameProvider over MirroredType,
   /// once, before first static use. The nested types declare their own MirroredType and static
   /// root. Their getters extend _Path with _Resolver and a name, returning typed leaves for
   /// scalars and container nodes for lists, references and OST trees. Among the arrays, only
   /// DeploymentOptionArray and OvfManagerArray offer element indexers.
   /// </summary>
   public class OvfManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.OvfManager);
      /// <summary>
      /// Each of the six names stays null until the static constructor assigns it. C# runs that
      /// constructor before any of them is first read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateDescriptor = null;
      public static readonly global::QuabeVia.MethodName ExportOvfToUrl = null;
      public static readonly global::QuabeVia.MethodName ImportOvfAtUrl = null;
      public static readonly global::QuabeVia.MethodName ParseDescriptor = null;
      public static readonly global::QuabeVia.MethodName ValidateHost = null;
      public static readonly global::QuabeVia.MethodName CreateImportSpec = null;
      public OvfManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager(MirroredType, ""); }
      }
      static OvfManager() {
         // The provider is built from MirroredType, which its field initializer has already set.
         // Each lookup passes the same name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateDescriptor = mnp["CreateDescriptor", "CreateDescriptor"];
         ExportOvfToUrl = mnp["ExportOvfToUrl", "ExportOvfToUrl"];
         ImportOvfAtUrl = mnp["ImportOvfAtUrl", "ImportOvfAtUrl"];
         ParseDescriptor = mnp["ParseDescriptor", "ParseDescriptor"];
         ValidateHost = mnp["ValidateHost", "ValidateHost"];
         CreateImportSpec = mnp["CreateImportSpec", "CreateImportSpec"];
      }
      /// <summary>
      /// A nested parameter type. Its private MirroredType hides OvfManager's, so GetMyType and its
      /// static root report Vmomi.OvfManager.CreateDescriptorParams.
      /// </summary>
      public class CreateDescriptorParams : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.CreateDescriptorParams);
         public CreateDescriptorParams(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptorParams PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptorParams(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.OvfFileArray OvfFiles {
            // Steps into an OvfFileArray, which offers only Length, so a single file cannot be
            // picked by key on this path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.OvfFileArray(this._Provider, this._Path + this._Resolver + "ovfFiles"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IncludeImageFiles {
            // A nullable bool leaf, so it admits an unset flag. CreateDescriptorResult repeats the
            // same name and type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "includeImageFiles", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Like every parameter and result array in OvfManager, this list type offers only Length.
      /// </summary>
      public class CreateDescriptorParamsArray : global::VmomiSupport.PropertyContainer {
         public CreateDescriptorParamsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The result type for the descriptor operation: fault lists, the image-file flag and the
      /// descriptor text. It has its own MirroredType and static root like the other nested types.
      /// </summary>
      public class CreateDescriptorResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.CreateDescriptorResult);
         public CreateDescriptorResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptorResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptorResult(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Error {
            // Error and Warning are leaves typed as whole MethodFaultArray values, so no Length or
            // element steps can follow them.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath IncludeImageFiles {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "includeImageFiles", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Warning {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "warning", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath OvfDescriptor {
            // A string leaf. From path P it yields P + _Resolver + "ovfDescriptor".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ovfDescriptor", typeof(string)); }
         }
      }
      public class CreateDescriptorResultArray : global::VmomiSupport.PropertyContainer {
         public CreateDescriptorResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The widest parameter type: string settings, a HostSystem reference, four mapping lists and
      /// an OST tree. Each getter builds a new node, and nothing is stored between calls.
      /// </summary>
      public class CreateImportSpecParams : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.CreateImportSpecParams);
         public CreateImportSpecParams(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpecParams PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpecParams(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DeploymentOption {
            // Here DeploymentOption is a string leaf. A nested type of the same name exists, and
            // ParseDescriptorResult's DeploymentOption property is a container; the global:: type
            // names keep the three apart.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deploymentOption", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath EntityName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entityName", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem HostSystem {
            // Returns a HostSystem node, not a leaf, so host properties can be appended to this
            // path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "hostSystem"); }
         }
         public global::QuabeVia.PropertyPath IpAllocationPolicy {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAllocationPolicy", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IpProtocol {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipProtocol", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Locale {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "locale", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkMappingArray NetworkMapping {
            // Inside this class the name NetworkMapping means this property, so the nested
            // NetworkMapping type can only be referred to by its full name.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkMappingArray(this._Provider, this._Path + this._Resolver + "networkMapping"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray PropertyMapping {
            // PropertyMapping and MsgBundle both use the general Vmomi KeyValueArray container,
            // not an OvfManager type.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "propertyMapping"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray MsgBundle {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "msgBundle"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ResourceMapArray ResourceMapping {
            // ResourceMapArray offers only Length, so a single resource map cannot be chosen by
            // key.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ResourceMapArray(this._Provider, this._Path + this._Resolver + "resourceMapping"); }
         }
         public global::QuabeVia.PropertyPath DiskProvisioning {
            // DiskProvisioning, IpAllocationPolicy and IpProtocol are plain string leaves, not
            // typed enums.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskProvisioning", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode InstantiationOst {
            // Starts an OstNode tree under "instantiationOst". Its Child and Section members let
            // the path keep growing to any depth.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode(this._Provider, this._Path + this._Resolver + "instantiationOst"); }
         }
      }
      public class CreateImportSpecParamsArray : global::VmomiSupport.PropertyContainer {
         public CreateImportSpecParamsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The data object for one deployment option: description, key and label strings.
      /// DeploymentOptionArray selects elements of this type by Key.
      /// </summary>
      public class DeploymentOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.DeploymentOption);
         public DeploymentOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOption(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         /// <summary>
         /// Key is the value DeploymentOptionArray's indexer feeds to QK when selecting this
         /// option.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Label {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
         }
      }
      public class DeploymentOptionArray : global::VmomiSupport.PropertyContainer {
         public DeploymentOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOption this[global::Vmomi.OvfManager.DeploymentOption key] {
            // The only element indexer among OvfManager's nested arrays. It appends QK(key.Key) to
            // _Path with no _Resolver, and a null key throws NullReferenceException when Key is
            // read.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOption(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A file item in an import-spec result. The chunk and total sizes are nullable long, while
      /// Create is a plain bool.
      /// </summary>
      public class FileItem : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.FileItem);
         public FileItem(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.FileItem PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.FileItem(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChunkSize {
            // ChunkSize and Size are long?, so either leaf admits an unset value; OvfFile.Size, by
            // contrast, is non-nullable.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chunkSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath CompressionMethod {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "compressionMethod", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Create {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "create", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath DeviceId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Path {
            // Named Path, which is separate from the inherited _Path field that carries this
            // node's own path string. It yields _Path + _Resolver + "path".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "path", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Size {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "size", typeof(long?)); }
         }
      }
      public class FileItemArray : global::VmomiSupport.PropertyContainer {
         public FileItemArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds a network's description and name as string leaves. ParseDescriptorResult.Network
      /// lists items of this type.
      /// </summary>
      public class NetworkInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.NetworkInfo);
         public NetworkInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
      }
      public class NetworkInfoArray : global::VmomiSupport.PropertyContainer {
         public NetworkInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs a name string with a full Network node. It is reached through
      /// CreateImportSpecParams.NetworkMapping.
      /// </summary>
      public class NetworkMapping : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.NetworkMapping);
         public NetworkMapping(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkMapping PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkMapping(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network Network {
            // Returns a complete Network node, so summary and inherited managed-entity members can
            // follow, for example Network.Summary_.Name.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network"); }
         }
      }
      public class NetworkMappingArray : global::VmomiSupport.PropertyContainer {
         public NetworkMappingArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A resource map: a datastore reference plus a source string.
      /// </summary>
      public class ResourceMap : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.ResourceMap);
         public ResourceMap(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ResourceMap PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ResourceMap(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            // Returns a Datastore node rather than a leaf, so datastore properties can follow on
            // the path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::QuabeVia.PropertyPath Source {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "source", typeof(string)); }
         }
      }
      public class ResourceMapArray : global::VmomiSupport.PropertyContainer {
         public ResourceMapArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// ParseDescriptorParams and ValidateHostParams expose the same three members with identical
      /// names and types.
      /// </summary>
      public class ParseDescriptorParams : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.ParseDescriptorParams);
         public ParseDescriptorParams(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptorParams PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptorParams(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Locale {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "locale", typeof(string)); }
         }
         /// <summary>
         /// A string leaf, as on CreateImportSpecParams and ValidateHostParams.
         /// </summary>
         public global::QuabeVia.PropertyPath DeploymentOption {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deploymentOption", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray MsgBundle {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "msgBundle"); }
         }
      }
      public class ParseDescriptorParamsArray : global::VmomiSupport.PropertyContainer {
         public ParseDescriptorParamsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The parse result mixes StringArray leaves, containers into VApp and OvfManager types,
      /// nullable sizes, an OST tree and fault lists.
      /// </summary>
      public class ParseDescriptorResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.ParseDescriptorResult);
         public ParseDescriptorResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptorResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptorResult(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Eula {
            // Eula, IpAllocationScheme and IpProtocols are leaves typed as a whole StringArray, so
            // each is read as one value with no element steps.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eula", typeof(global::QuabeVia.StringArray)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkInfoArray Network {
            // Named Network but returns NetworkInfoArray, not a Network node. Within this class
            // the name Network refers to this property.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.NetworkInfoArray(this._Provider, this._Path + this._Resolver + "network"); }
         }
         public global::QuabeVia.PropertyPath IpAllocationScheme {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAllocationScheme", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath IpProtocols {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipProtocols", typeof(global::QuabeVia.StringArray)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray Property {
            // Property and ProductInfo return types from the VApp namespace; PropertyInfoArray is
            // a list and ProductInfo a single object.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray(this._Provider, this._Path + this._Resolver + "property"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo ProductInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(this._Provider, this._Path + this._Resolver + "productInfo"); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ApproximateDownloadSize {
            // The three approximate sizes are long? leaves, so any of them may be unset.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "approximateDownloadSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath ApproximateFlatDeploymentSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "approximateFlatDeploymentSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath ApproximateSparseDeploymentSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "approximateSparseDeploymentSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath DefaultEntityName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultEntityName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath VirtualApp {
            // A plain bool leaf, unlike the nullable flags elsewhere in OvfManager.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualApp", typeof(bool)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOptionArray DeploymentOption {
            // A container, unlike the DeploymentOption string leaf on the parameter types. It
            // reaches DeploymentOptionArray, whose indexer can select one option by Key.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.DeploymentOptionArray(this._Provider, this._Path + this._Resolver + "deploymentOption"); }
         }
         public global::QuabeVia.PropertyPath DefaultDeploymentOption {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultDeploymentOption", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode AnnotatedOst {
            // Starts an OstNode tree under "annotatedOst", extensible through Child and Section.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode(this._Provider, this._Path + this._Resolver + "annotatedOst"); }
         }
         public global::QuabeVia.PropertyPath Error {
            // Like Error, a MethodFaultArray-typed leaf read as a whole.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath Warning {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "warning", typeof(global::QuabeVia.MethodFaultArray)); }
         }
      }
      public class ParseDescriptorResultArray : global::VmomiSupport.PropertyContainer {
         public ParseDescriptorResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The host-validation parameter type, with the same locale, deployment option and message
      /// bundle members as ParseDescriptorParams.
      /// </summary>
      public class ValidateHostParams : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.ValidateHostParams);
         public ValidateHostParams(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHostParams PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHostParams(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Locale {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "locale", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DeploymentOption {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deploymentOption", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray MsgBundle {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "msgBundle"); }
         }
      }
      public class ValidateHostParamsArray : global::VmomiSupport.PropertyContainer {
         public ValidateHostParamsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The host-validation result: three nullable sizes, fault lists and the supported disk
      /// provisioning strings.
      /// </summary>
      public class ValidateHostResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.ValidateHostResult);
         public ValidateHostResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHostResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHostResult(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DownloadSize {
            // DownloadSize, FlatDeploymentSize and SparseDeploymentSize are long? leaves, so any
            // may be unset.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "downloadSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath FlatDeploymentSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "flatDeploymentSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath SparseDeploymentSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sparseDeploymentSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath Error {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath Warning {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "warning", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath SupportedDiskProvisioning {
            // A StringArray-typed leaf, read as one value.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedDiskProvisioning", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class ValidateHostResultArray : global::VmomiSupport.PropertyContainer {
         public ValidateHostResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The import-spec result: the ImportSpec node, a file item list and the fault lists.
      /// </summary>
      public class CreateImportSpecResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.CreateImportSpecResult);
         public CreateImportSpecResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpecResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpecResult(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ImportSpec ImportSpec {
            // The property and its type share the name ImportSpec, which C# allows. The node lets
            // ImportSpec members follow on the path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ImportSpec(this._Provider, this._Path + this._Resolver + "importSpec"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.OvfManager.FileItemArray FileItem {
            // Inside this class the name FileItem means this property, so the nested FileItem type
            // is reached only by its full name. The container offers just Length.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.FileItemArray(this._Provider, this._Path + this._Resolver + "fileItem"); }
         }
         public global::QuabeVia.PropertyPath Warning {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "warning", typeof(global::QuabeVia.MethodFaultArray)); }
         }
         public global::QuabeVia.PropertyPath Error {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
         }
      }
      public class CreateImportSpecResultArray : global::VmomiSupport.PropertyContainer {
         public CreateImportSpecResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Describes one OVF file for CreateDescriptorParams: device id, path, compression and size
      /// figures.
      /// </summary>
      public class OvfFile : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.OvfManager.OvfFile);
         public OvfFile(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.OvfManager.OvfFile PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager.OvfFile(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DeviceId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Path {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "path", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath CompressionMethod {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "compressionMethod", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ChunkSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chunkSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath Size {
            // Size is typed non-nullable long, while ChunkSize, Capacity and PopulatedSize here,
            // and FileItem.Size, are long?.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "size", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath Capacity {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacity", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath PopulatedSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "populatedSize", typeof(long?)); }
         }
      }
      /// <summary>
      /// Reached from CreateDescriptorParams.OvfFiles. It offers only Length, so no single file can
      /// be selected.
      /// </summary>
      public class OvfFileArray : global::VmomiSupport.PropertyContainer {
         public OvfFileArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The top-level list of OVF managers, outside the OvfManager class.
   /// </summary>
   public class OvfManagerArray : global::VmomiSupport.PropertyContainer {
      public OvfManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.OvfManager this[global::Vmomi.OvfManager key] {
         // Selects a manager by passing the whole client object to QK and appending the result to
         // _Path without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
