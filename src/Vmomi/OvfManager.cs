// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The protected internal constructor keeps code outside this assembly, other than
      /// subclasses, from creating an OvfManager with new.
      /// </summary>
      protected internal OvfManager() {
      }
      /// <summary>
      /// Packs obj and cdp, in that order, into args for InvokeMethod with the CreateDescriptor
      /// metadata entry, then casts the reply. A null reply stays null, and a reply of another type
      /// throws InvalidCastException. The result type carries Error and Warning fault arrays beside
      /// the descriptor text, so a call that returns can still hold faults.
      /// </summary>
      public global::Vmomi.OvfManager.CreateDescriptorResult CreateDescriptor(global::Vmomi.ManagedEntity obj, global::Vmomi.OvfManager.CreateDescriptorParams cdp) {
         object[] args = new object[] {obj, cdp};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptor, args);
         return (global::Vmomi.OvfManager.CreateDescriptorResult)rv;
      }
      /// <summary>
      /// Same request as the synchronous form, but it returns the MethodInvocation at once and
      /// leaves the uncast result to the handler h. Both forms must build args identically, or the
      /// two calls would send different parameters.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateDescriptor(global::Vmomi.ManagedEntity obj, global::Vmomi.OvfManager.CreateDescriptorParams cdp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {obj, cdp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateDescriptor, args);
      }
      /// <summary>
      /// Returns a Task rather than exported data. requestHeaders and sslThumbprint are optional
      /// but keep slots 2 and 3 even when null: ExportOvfToUrl(e, url, null, null) builds {e, url,
      /// null, null}, so entity and url never shift position.
      /// </summary>
      public global::Vmomi.Task ExportOvfToUrl(global::Vmomi.ManagedEntity entity, string url, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, [global::QuabeVia.OptionalAttribute()]string sslThumbprint) {
         object[] args = new object[] {entity, url, requestHeaders, sslThumbprint};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ExportOvfToUrl, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Asynchronous form with the four arguments in the same order. h goes only to InvokeMethod
      /// and is not placed in args.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportOvfToUrl(global::Vmomi.ManagedEntity entity, string url, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, url, requestHeaders, sslThumbprint};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ExportOvfToUrl, args);
      }
      /// <summary>
      /// Takes seven arguments in a fixed order (url, cisp, folder, pool, datastore,
      /// requestHeaders, sslThumbprint) and returns a Task. cisp is the same CreateImportSpecParams
      /// type that CreateImportSpec takes, so one settings object can be passed to both.
      /// </summary>
      public global::Vmomi.Task ImportOvfAtUrl(string url, global::Vmomi.OvfManager.CreateImportSpecParams cisp, global::Vmomi.Folder folder, global::Vmomi.ResourcePool pool, global::Vmomi.Datastore datastore, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, [global::QuabeVia.OptionalAttribute()]string sslThumbprint) {
         object[] args = new object[] {url, cisp, folder, pool, datastore, requestHeaders, sslThumbprint};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ImportOvfAtUrl, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Asynchronous form. Its args array must list the same seven values in the same order as the
      /// synchronous one, with the two optional ones still present when null.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ImportOvfAtUrl(string url, global::Vmomi.OvfManager.CreateImportSpecParams cisp, global::Vmomi.Folder folder, global::Vmomi.ResourcePool pool, global::Vmomi.Datastore datastore, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {url, cisp, folder, pool, datastore, requestHeaders, sslThumbprint};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ImportOvfAtUrl, args);
      }
      /// <summary>
      /// Sends the descriptor text and pdp, then casts the reply to ParseDescriptorResult. In a
      /// ParseDescriptorParams built with new whose Locale and DeploymentOption were never set,
      /// both hold empty strings, not null.
      /// </summary>
      public global::Vmomi.OvfManager.ParseDescriptorResult ParseDescriptor(string ovfDescriptor, global::Vmomi.OvfManager.ParseDescriptorParams pdp) {
         object[] args = new object[] {ovfDescriptor, pdp};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptor, args);
         return (global::Vmomi.OvfManager.ParseDescriptorResult)rv;
      }
      /// <summary>
      /// Asynchronous form of ParseDescriptor. The reply reaches h uncast.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ParseDescriptor(string ovfDescriptor, global::Vmomi.OvfManager.ParseDescriptorParams pdp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {ovfDescriptor, pdp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ParseDescriptor, args);
      }
      /// <summary>
      /// Sends the descriptor, the host and vhp in that order. ValidateHostParams has the same
      /// three members as ParseDescriptorParams but is a separate class, so one cannot be passed or
      /// cast as the other.
      /// </summary>
      public global::Vmomi.OvfManager.ValidateHostResult ValidateHost(string ovfDescriptor, global::Vmomi.HostSystem host, global::Vmomi.OvfManager.ValidateHostParams vhp) {
         object[] args = new object[] {ovfDescriptor, host, vhp};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHost, args);
         return (global::Vmomi.OvfManager.ValidateHostResult)rv;
      }
      /// <summary>
      /// Asynchronous form of ValidateHost, with the same three-element args array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ValidateHost(string ovfDescriptor, global::Vmomi.HostSystem host, global::Vmomi.OvfManager.ValidateHostParams vhp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {ovfDescriptor, host, vhp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.ValidateHost, args);
      }
      /// <summary>
      /// Sends ovfDescriptor, resourcePool, datastore and cisp in that order, then casts the reply
      /// to CreateImportSpecResult. Its ImportSpec and FileItem members are both optional, so
      /// either may be null on a returned result.
      /// </summary>
      public global::Vmomi.OvfManager.CreateImportSpecResult CreateImportSpec(string ovfDescriptor, global::Vmomi.ResourcePool resourcePool, global::Vmomi.Datastore datastore, global::Vmomi.OvfManager.CreateImportSpecParams cisp) {
         object[] args = new object[] {ovfDescriptor, resourcePool, datastore, cisp};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpec, args);
         return (global::Vmomi.OvfManager.CreateImportSpecResult)rv;
      }
      /// <summary>
      /// Asynchronous form. The argument order must match the synchronous CreateImportSpec.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateImportSpec(string ovfDescriptor, global::Vmomi.ResourcePool resourcePool, global::Vmomi.Datastore datastore, global::Vmomi.OvfManager.CreateImportSpecParams cisp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {ovfDescriptor, resourcePool, datastore, cisp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.OvfManager.CreateImportSpec, args);
      }
      /// <summary>
      /// Every member here carries OptionalAttribute and starts null, IncludeImageFiles included,
      /// so an untouched instance sets none of them.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateDescriptorParams : global::Vmomi.DynamicData {
         /// <summary>
         /// Hides the base NewInstance with new. DataObject.New is given this nested class by
         /// typeof, and the cast throws InvalidCastException if another class comes back, so the
         /// two must stay in step.
         /// </summary>
         public static new global::Vmomi.OvfManager.CreateDescriptorParams NewInstance() {
            return (global::Vmomi.OvfManager.CreateDescriptorParams)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.CreateDescriptorParams));
         }
         protected global::Vmomi.OvfManager.OvfFileArray mOvfFiles;
         protected string mName;
         protected string mDescription;
         /// <summary>
         /// Declared bool? so it has three states: null for not given, true and false. Reading
         /// .Value while it is null throws InvalidOperationException.
         /// </summary>
         protected bool? mIncludeImageFiles;
         /// <summary>
         /// Uses OvfFileArray, whose OvfFile elements have DeviceId, Path and Size as their
         /// required members.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("ovfFiles")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.OvfFileArray OvfFiles {
            get { return this.mOvfFiles; }
            set { this.mOvfFiles = value; }
         }
         /// <summary>
         /// Name and Description are plain strings with no initializer, so leaving them unset sends
         /// null rather than an empty string.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("includeImageFiles")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IncludeImageFiles {
            get { return this.mIncludeImageFiles; }
            set { this.mIncludeImageFiles = value; }
         }
      }
      /// <summary>
      /// Pairs the descriptor text with optional Error and Warning fault arrays, so a call that
      /// returns normally can still carry faults. Only OvfDescriptor is required.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateDescriptorResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.CreateDescriptorResult NewInstance() {
            return (global::Vmomi.OvfManager.CreateDescriptorResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.CreateDescriptorResult));
         }
         /// <summary>
         /// Being optional and uninitialised, Error and Warning are null rather than empty arrays
         /// when no faults were set, so check for null before indexing them.
         /// </summary>
         protected global::QuabeVia.MethodFaultArray mError;
         protected bool? mIncludeImageFiles;
         protected global::QuabeVia.MethodFaultArray mWarning;
         /// <summary>
         /// Starts as an empty string because it is the one required member here; the other three
         /// start null.
         /// </summary>
         protected string mOvfDescriptor = "";
         [global::QuabeVia.FilteredAsAttribute("error")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("includeImageFiles")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IncludeImageFiles {
            get { return this.mIncludeImageFiles; }
            set { this.mIncludeImageFiles = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("warning")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Warning {
            get { return this.mWarning; }
            set { this.mWarning = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ovfDescriptor")]
         public string OvfDescriptor {
            get { return this.mOvfDescriptor; }
            set { this.mOvfDescriptor = value; }
         }
      }
      /// <summary>
      /// All twelve members are optional, and the reference-typed ones start null, so an instance
      /// holds only what the caller sets.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateImportSpecParams : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.CreateImportSpecParams NewInstance() {
            return (global::Vmomi.OvfManager.CreateImportSpecParams)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.CreateImportSpecParams));
         }
         /// <summary>
         /// The six string members start null, so an unset DeploymentOption or DiskProvisioning
         /// stays null rather than becoming an empty string.
         /// </summary>
         protected string mDeploymentOption;
         protected string mEntityName;
         protected global::Vmomi.HostSystem mHostSystem;
         protected string mIpAllocationPolicy;
         protected string mIpProtocol;
         protected string mLocale;
         /// <summary>
         /// Each NetworkMapping element pairs a Name string with a Network object. Network has no
         /// initializer, so each mapping needs it set explicitly.
         /// </summary>
         protected global::Vmomi.OvfManager.NetworkMappingArray mNetworkMapping;
         /// <summary>
         /// PropertyMapping and MsgBundle share the KeyValueArray type but are separate members,
         /// sent under separate names.
         /// </summary>
         protected global::Vmomi.KeyValueArray mPropertyMapping;
         protected global::Vmomi.KeyValueArray mMsgBundle;
         protected global::Vmomi.OvfManager.ResourceMapArray mResourceMapping;
         /// <summary>
         /// DiskProvisioning is a plain string, not the nested DiskProvisioningType enum, so enum
         /// values must be turned into text first. DiskProvisioningType.eagerZeroedThick.ToString()
         /// yields exactly eagerZeroedThick.
         /// </summary>
         protected string mDiskProvisioning;
         /// <summary>
         /// Takes the root of an OstNode tree, the same type ParseDescriptorResult returns as
         /// AnnotatedOst.
         /// </summary>
         protected global::Vmomi.OvfConsumer.OstNode mInstantiationOst;
         [global::QuabeVia.FilteredAsAttribute("deploymentOption")]
         [global::QuabeVia.OptionalAttribute()]
         public string DeploymentOption {
            get { return this.mDeploymentOption; }
            set { this.mDeploymentOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("entityName")]
         [global::QuabeVia.OptionalAttribute()]
         public string EntityName {
            get { return this.mEntityName; }
            set { this.mEntityName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostSystem")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystem HostSystem {
            get { return this.mHostSystem; }
            set { this.mHostSystem = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipAllocationPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public string IpAllocationPolicy {
            get { return this.mIpAllocationPolicy; }
            set { this.mIpAllocationPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipProtocol")]
         [global::QuabeVia.OptionalAttribute()]
         public string IpProtocol {
            get { return this.mIpProtocol; }
            set { this.mIpProtocol = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("locale")]
         [global::QuabeVia.OptionalAttribute()]
         public string Locale {
            get { return this.mLocale; }
            set { this.mLocale = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkMapping")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.NetworkMappingArray NetworkMapping {
            get { return this.mNetworkMapping; }
            set { this.mNetworkMapping = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("propertyMapping")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray PropertyMapping {
            get { return this.mPropertyMapping; }
            set { this.mPropertyMapping = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("msgBundle")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray MsgBundle {
            get { return this.mMsgBundle; }
            set { this.mMsgBundle = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("resourceMapping")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.ResourceMapArray ResourceMapping {
            get { return this.mResourceMapping; }
            set { this.mResourceMapping = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("diskProvisioning")]
         [global::QuabeVia.OptionalAttribute()]
         public string DiskProvisioning {
            get { return this.mDiskProvisioning; }
            set { this.mDiskProvisioning = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("instantiationOst")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfConsumer.OstNode InstantiationOst {
            get { return this.mInstantiationOst; }
            set { this.mInstantiationOst = value; }
         }
         /// <summary>
         /// ToString() returns these member names unchanged, so renaming a member changes any text
         /// a caller builds from it for DiskProvisioning.
         /// </summary>
         public enum DiskProvisioningType {
            thick,
            thin,
            sparse,
            flat,
            monolithicSparse,
            twoGbMaxExtentSparse,
            eagerZeroedThick,
         }
      }
      /// <summary>
      /// Description, Key and Label are all required and start as empty strings, so a
      /// DeploymentOption built with new and never filled shows empty text rather than null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeploymentOption : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.DeploymentOption NewInstance() {
            return (global::Vmomi.OvfManager.DeploymentOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.DeploymentOption));
         }
         protected string mDescription = "";
         protected string mKey = "";
         protected string mLabel = "";
         [global::QuabeVia.FilteredAsAttribute("description")]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("label")]
         public string Label {
            get { return this.mLabel; }
            set { this.mLabel = value; }
         }
      }
      /// <summary>
      /// A typed wrapper over ArrayObject. Like the other arrays, its Append, Insert and Remove
      /// cast to object so the base overloads run instead of recursing.
      /// </summary>
      [System.Serializable]
      public class DeploymentOptionArray : global::QuabeVia.ArrayObject {
         public DeploymentOptionArray() {
         }
         public DeploymentOptionArray(int capacity) : base(capacity) {
         }
         /// <summary>
         /// Builds the array from a DeploymentOption[] through the base constructor; the implicit
         /// operator below uses this same path.
         /// </summary>
         public DeploymentOptionArray(global::Vmomi.OvfManager.DeploymentOption[] c) : base(c) {
         }
         public static implicit operator DeploymentOptionArray(global::Vmomi.OvfManager.DeploymentOption[] rhs) {
            return new DeploymentOptionArray(rhs);
         }
         /// <summary>
         /// The typed indexer has only a getter and hides the base one with new. It casts
         /// GetElement's result, so a stored element of another class throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.OvfManager.DeploymentOption this[int index] {
            get { return (global::Vmomi.OvfManager.DeploymentOption)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.DeploymentOption item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.DeploymentOption val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.DeploymentOption item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Of its six members, Create, DeviceId and Path are required. ChunkSize and Size are long?
      /// and CompressionMethod starts null, so null in those means not given, which is distinct
      /// from 0 or an empty string.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileItem : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.FileItem NewInstance() {
            return (global::Vmomi.OvfManager.FileItem)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.FileItem));
         }
         protected long? mChunkSize;
         protected string mCompressionMethod;
         /// <summary>
         /// Create is a plain bool, so an unset value reads false and cannot be told apart from an
         /// explicit false.
         /// </summary>
         protected bool mCreate;
         protected string mDeviceId = "";
         protected string mPath = "";
         /// <summary>
         /// Size here is long?, unlike OvfFile.Size, so a FileItem can carry no size at all.
         /// </summary>
         protected long? mSize;
         [global::QuabeVia.FilteredAsAttribute("chunkSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? ChunkSize {
            get { return this.mChunkSize; }
            set { this.mChunkSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("compressionMethod")]
         [global::QuabeVia.OptionalAttribute()]
         public string CompressionMethod {
            get { return this.mCompressionMethod; }
            set { this.mCompressionMethod = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("create")]
         public bool Create {
            get { return this.mCreate; }
            set { this.mCreate = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deviceId")]
         public string DeviceId {
            get { return this.mDeviceId; }
            set { this.mDeviceId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         public string Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("size")]
         [global::QuabeVia.OptionalAttribute()]
         public long? Size {
            get { return this.mSize; }
            set { this.mSize = value; }
         }
      }
      /// <summary>
      /// Holds the FileItem list of CreateImportSpecResult and adds only typed access over
      /// ArrayObject.
      /// </summary>
      [System.Serializable]
      public class FileItemArray : global::QuabeVia.ArrayObject {
         public FileItemArray() {
         }
         public FileItemArray(int capacity) : base(capacity) {
         }
         public FileItemArray(global::Vmomi.OvfManager.FileItem[] c) : base(c) {
         }
         public static implicit operator FileItemArray(global::Vmomi.OvfManager.FileItem[] rhs) {
            return new FileItemArray(rhs);
         }
         /// <summary>
         /// An element of any other class makes this cast throw InvalidCastException when it is
         /// read.
         /// </summary>
         public new global::Vmomi.OvfManager.FileItem this[int index] {
            get { return (global::Vmomi.OvfManager.FileItem)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.FileItem item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.FileItem val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.FileItem item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Name and Description are both required and start as empty strings. This type holds text
      /// only; NetworkMapping below is the type that holds a Network object.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.NetworkInfo NewInstance() {
            return (global::Vmomi.OvfManager.NetworkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.NetworkInfo));
         }
         protected string mDescription = "";
         protected string mName = "";
         [global::QuabeVia.FilteredAsAttribute("description")]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
      }
      [System.Serializable]
      public class NetworkInfoArray : global::QuabeVia.ArrayObject {
         public NetworkInfoArray() {
         }
         public NetworkInfoArray(int capacity) : base(capacity) {
         }
         public NetworkInfoArray(global::Vmomi.OvfManager.NetworkInfo[] c) : base(c) {
         }
         public static implicit operator NetworkInfoArray(global::Vmomi.OvfManager.NetworkInfo[] rhs) {
            return new NetworkInfoArray(rhs);
         }
         public new global::Vmomi.OvfManager.NetworkInfo this[int index] {
            get { return (global::Vmomi.OvfManager.NetworkInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.NetworkInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.NetworkInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.NetworkInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Name is required and starts empty, while Network, also required, has no initializer and
      /// starts null. Being required does not make a managed-object member non-null here.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkMapping : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.NetworkMapping NewInstance() {
            return (global::Vmomi.OvfManager.NetworkMapping)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.NetworkMapping));
         }
         protected string mName = "";
         protected global::Vmomi.Network mNetwork;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("network")]
         public global::Vmomi.Network Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
      }
      /// <summary>
      /// The array form that CreateImportSpecParams.NetworkMapping takes; the implicit conversion
      /// lets a NetworkMapping[] be assigned to that member directly.
      /// </summary>
      [System.Serializable]
      public class NetworkMappingArray : global::QuabeVia.ArrayObject {
         public NetworkMappingArray() {
         }
         public NetworkMappingArray(int capacity) : base(capacity) {
         }
         public NetworkMappingArray(global::Vmomi.OvfManager.NetworkMapping[] c) : base(c) {
         }
         public static implicit operator NetworkMappingArray(global::Vmomi.OvfManager.NetworkMapping[] rhs) {
            return new NetworkMappingArray(rhs);
         }
         public new global::Vmomi.OvfManager.NetworkMapping this[int index] {
            get { return (global::Vmomi.OvfManager.NetworkMapping)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.NetworkMapping item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.NetworkMapping val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.NetworkMapping item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Datastore is optional and starts null, while Source is required and starts as an empty
      /// string.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ResourceMap : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.ResourceMap NewInstance() {
            return (global::Vmomi.OvfManager.ResourceMap)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.ResourceMap));
         }
         protected global::Vmomi.Datastore mDatastore;
         protected string mSource = "";
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("source")]
         public string Source {
            get { return this.mSource; }
            set { this.mSource = value; }
         }
      }
      [System.Serializable]
      public class ResourceMapArray : global::QuabeVia.ArrayObject {
         public ResourceMapArray() {
         }
         public ResourceMapArray(int capacity) : base(capacity) {
         }
         public ResourceMapArray(global::Vmomi.OvfManager.ResourceMap[] c) : base(c) {
         }
         /// <summary>
         /// Converts a ResourceMap[] for CreateImportSpecParams.ResourceMapping by passing it to
         /// the array constructor.
         /// </summary>
         public static implicit operator ResourceMapArray(global::Vmomi.OvfManager.ResourceMap[] rhs) {
            return new ResourceMapArray(rhs);
         }
         public new global::Vmomi.OvfManager.ResourceMap this[int index] {
            get { return (global::Vmomi.OvfManager.ResourceMap)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.ResourceMap item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.ResourceMap val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.ResourceMap item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Unlike the optional strings of CreateImportSpecParams, Locale and DeploymentOption here
      /// are required and start as empty strings. Only MsgBundle is optional.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ParseDescriptorParams : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.ParseDescriptorParams NewInstance() {
            return (global::Vmomi.OvfManager.ParseDescriptorParams)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.ParseDescriptorParams));
         }
         protected string mLocale = "";
         protected string mDeploymentOption = "";
         protected global::Vmomi.KeyValueArray mMsgBundle;
         [global::QuabeVia.FilteredAsAttribute("locale")]
         public string Locale {
            get { return this.mLocale; }
            set { this.mLocale = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deploymentOption")]
         public string DeploymentOption {
            get { return this.mDeploymentOption; }
            set { this.mDeploymentOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("msgBundle")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray MsgBundle {
            get { return this.mMsgBundle; }
            set { this.mMsgBundle = value; }
         }
      }
      /// <summary>
      /// Seventeen members. Annotation, DefaultEntityName, VirtualApp and DefaultDeploymentOption
      /// are the required ones; the rest are optional and start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ParseDescriptorResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.ParseDescriptorResult NewInstance() {
            return (global::Vmomi.OvfManager.ParseDescriptorResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.ParseDescriptorResult));
         }
         /// <summary>
         /// Eula, IpAllocationScheme and IpProtocols are StringArray values, each optional and null
         /// when absent.
         /// </summary>
         protected global::QuabeVia.StringArray mEula;
         protected global::Vmomi.OvfManager.NetworkInfoArray mNetwork;
         protected global::QuabeVia.StringArray mIpAllocationScheme;
         protected global::QuabeVia.StringArray mIpProtocols;
         /// <summary>
         /// Property and ProductInfo use types from Vmomi.VApp; both are optional and start null.
         /// </summary>
         protected global::Vmomi.VApp.PropertyInfoArray mProperty;
         protected global::Vmomi.VApp.ProductInfo mProductInfo;
         protected string mAnnotation = "";
         /// <summary>
         /// The three size members are long?, so null means no value was given, distinct from a
         /// size of 0. Read them with HasValue or GetValueOrDefault rather than .Value.
         /// </summary>
         protected long? mApproximateDownloadSize;
         protected long? mApproximateFlatDeploymentSize;
         protected long? mApproximateSparseDeploymentSize;
         protected string mDefaultEntityName = "";
         /// <summary>
         /// VirtualApp is a plain bool, so it reads false when unset.
         /// </summary>
         protected bool mVirtualApp;
         /// <summary>
         /// DeploymentOption here is an array of DeploymentOption objects, while
         /// DefaultDeploymentOption is a single string; the two share no type.
         /// </summary>
         protected global::Vmomi.OvfManager.DeploymentOptionArray mDeploymentOption;
         protected string mDefaultDeploymentOption = "";
         protected global::Vmomi.OvfConsumer.OstNode mAnnotatedOst;
         /// <summary>
         /// A returned parse result may still report faults in these optional arrays, and both are
         /// null when none were set.
         /// </summary>
         protected global::QuabeVia.MethodFaultArray mError;
         protected global::QuabeVia.MethodFaultArray mWarning;
         [global::QuabeVia.FilteredAsAttribute("eula")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray Eula {
            get { return this.mEula; }
            set { this.mEula = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("network")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.NetworkInfoArray Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipAllocationScheme")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray IpAllocationScheme {
            get { return this.mIpAllocationScheme; }
            set { this.mIpAllocationScheme = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipProtocols")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray IpProtocols {
            get { return this.mIpProtocols; }
            set { this.mIpProtocols = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("property")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VApp.PropertyInfoArray Property {
            get { return this.mProperty; }
            set { this.mProperty = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("productInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VApp.ProductInfo ProductInfo {
            get { return this.mProductInfo; }
            set { this.mProductInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("annotation")]
         public string Annotation {
            get { return this.mAnnotation; }
            set { this.mAnnotation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("approximateDownloadSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? ApproximateDownloadSize {
            get { return this.mApproximateDownloadSize; }
            set { this.mApproximateDownloadSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("approximateFlatDeploymentSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? ApproximateFlatDeploymentSize {
            get { return this.mApproximateFlatDeploymentSize; }
            set { this.mApproximateFlatDeploymentSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("approximateSparseDeploymentSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? ApproximateSparseDeploymentSize {
            get { return this.mApproximateSparseDeploymentSize; }
            set { this.mApproximateSparseDeploymentSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultEntityName")]
         public string DefaultEntityName {
            get { return this.mDefaultEntityName; }
            set { this.mDefaultEntityName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("virtualApp")]
         public bool VirtualApp {
            get { return this.mVirtualApp; }
            set { this.mVirtualApp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deploymentOption")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.DeploymentOptionArray DeploymentOption {
            get { return this.mDeploymentOption; }
            set { this.mDeploymentOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultDeploymentOption")]
         public string DefaultDeploymentOption {
            get { return this.mDefaultDeploymentOption; }
            set { this.mDefaultDeploymentOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("annotatedOst")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfConsumer.OstNode AnnotatedOst {
            get { return this.mAnnotatedOst; }
            set { this.mAnnotatedOst = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("error")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("warning")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Warning {
            get { return this.mWarning; }
            set { this.mWarning = value; }
         }
      }
      /// <summary>
      /// Same three members, types and defaults as ParseDescriptorParams, but a distinct class, so
      /// copying between them must be done member by member.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ValidateHostParams : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.ValidateHostParams NewInstance() {
            return (global::Vmomi.OvfManager.ValidateHostParams)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.ValidateHostParams));
         }
         protected string mLocale = "";
         protected string mDeploymentOption = "";
         protected global::Vmomi.KeyValueArray mMsgBundle;
         [global::QuabeVia.FilteredAsAttribute("locale")]
         public string Locale {
            get { return this.mLocale; }
            set { this.mLocale = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deploymentOption")]
         public string DeploymentOption {
            get { return this.mDeploymentOption; }
            set { this.mDeploymentOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("msgBundle")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray MsgBundle {
            get { return this.mMsgBundle; }
            set { this.mMsgBundle = value; }
         }
      }
      /// <summary>
      /// Every member is optional and starts null. The three sizes are long?, so 0 and no value
      /// stay distinct.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ValidateHostResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.ValidateHostResult NewInstance() {
            return (global::Vmomi.OvfManager.ValidateHostResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.ValidateHostResult));
         }
         protected long? mDownloadSize;
         protected long? mFlatDeploymentSize;
         protected long? mSparseDeploymentSize;
         protected global::QuabeVia.MethodFaultArray mError;
         protected global::QuabeVia.MethodFaultArray mWarning;
         /// <summary>
         /// SupportedDiskProvisioning is a StringArray of plain strings, separate from the nested
         /// DiskProvisioningType enum, so comparing it against enum members means converting them
         /// with ToString() first.
         /// </summary>
         protected global::QuabeVia.StringArray mSupportedDiskProvisioning;
         [global::QuabeVia.FilteredAsAttribute("downloadSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? DownloadSize {
            get { return this.mDownloadSize; }
            set { this.mDownloadSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("flatDeploymentSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? FlatDeploymentSize {
            get { return this.mFlatDeploymentSize; }
            set { this.mFlatDeploymentSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sparseDeploymentSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? SparseDeploymentSize {
            get { return this.mSparseDeploymentSize; }
            set { this.mSparseDeploymentSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("error")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("warning")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Warning {
            get { return this.mWarning; }
            set { this.mWarning = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("supportedDiskProvisioning")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray SupportedDiskProvisioning {
            get { return this.mSupportedDiskProvisioning; }
            set { this.mSupportedDiskProvisioning = value; }
         }
      }
      /// <summary>
      /// ImportSpec and FileItem are both optional, so a result can hold Error or Warning faults
      /// with either of them null; check both before use.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateImportSpecResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.CreateImportSpecResult NewInstance() {
            return (global::Vmomi.OvfManager.CreateImportSpecResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.CreateImportSpecResult));
         }
         /// <summary>
         /// ImportSpec holds a single Vmomi.ImportSpec object, while FileItem holds a list of
         /// FileItem entries; both start null.
         /// </summary>
         protected global::Vmomi.ImportSpec mImportSpec;
         protected global::Vmomi.OvfManager.FileItemArray mFileItem;
         protected global::QuabeVia.MethodFaultArray mWarning;
         protected global::QuabeVia.MethodFaultArray mError;
         [global::QuabeVia.FilteredAsAttribute("importSpec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.ImportSpec ImportSpec {
            get { return this.mImportSpec; }
            set { this.mImportSpec = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fileItem")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.OvfManager.FileItemArray FileItem {
            get { return this.mFileItem; }
            set { this.mFileItem = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("warning")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Warning {
            get { return this.mWarning; }
            set { this.mWarning = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("error")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
      }
      /// <summary>
      /// Shares DeviceId, Path, CompressionMethod, ChunkSize and Size with FileItem, lacks Create,
      /// and adds Capacity and PopulatedSize. The two are unrelated classes, so values must be
      /// copied member by member.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class OvfFile : global::Vmomi.DynamicData {
         public static new global::Vmomi.OvfManager.OvfFile NewInstance() {
            return (global::Vmomi.OvfManager.OvfFile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfManager.OvfFile));
         }
         /// <summary>
         /// DeviceId and Path are required and start as empty strings; CompressionMethod is
         /// optional and starts null.
         /// </summary>
         protected string mDeviceId = "";
         protected string mPath = "";
         protected string mCompressionMethod;
         protected long? mChunkSize;
         /// <summary>
         /// Size is a required plain long and reads 0 when unset. FileItem.Size and the Capacity
         /// and PopulatedSize members here are long? and read null instead.
         /// </summary>
         protected long mSize;
         protected long? mCapacity;
         protected long? mPopulatedSize;
         [global::QuabeVia.FilteredAsAttribute("deviceId")]
         public string DeviceId {
            get { return this.mDeviceId; }
            set { this.mDeviceId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         public string Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("compressionMethod")]
         [global::QuabeVia.OptionalAttribute()]
         public string CompressionMethod {
            get { return this.mCompressionMethod; }
            set { this.mCompressionMethod = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("chunkSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? ChunkSize {
            get { return this.mChunkSize; }
            set { this.mChunkSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("size")]
         public long Size {
            get { return this.mSize; }
            set { this.mSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("capacity")]
         [global::QuabeVia.OptionalAttribute()]
         public long? Capacity {
            get { return this.mCapacity; }
            set { this.mCapacity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("populatedSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? PopulatedSize {
            get { return this.mPopulatedSize; }
            set { this.mPopulatedSize = value; }
         }
      }
      /// <summary>
      /// The array form that CreateDescriptorParams.OvfFiles takes; an OvfFile[] converts to it
      /// implicitly.
      /// </summary>
      [System.Serializable]
      public class OvfFileArray : global::QuabeVia.ArrayObject {
         public OvfFileArray() {
         }
         public OvfFileArray(int capacity) : base(capacity) {
         }
         public OvfFileArray(global::Vmomi.OvfManager.OvfFile[] c) : base(c) {
         }
         public static implicit operator OvfFileArray(global::Vmomi.OvfManager.OvfFile[] rhs) {
            return new OvfFileArray(rhs);
         }
         public new global::Vmomi.OvfManager.OvfFile this[int index] {
            get { return (global::Vmomi.OvfManager.OvfFile)GetElement(index); }
         }
         public void Append(global::Vmomi.OvfManager.OvfFile item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.OvfManager.OvfFile val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.OvfManager.OvfFile item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// A typed array of OvfManager objects, built on ManagedObjectArray rather than on ArrayObject
   /// like the data-object arrays above.
   /// </summary>
   [System.Serializable]
   public class OvfManagerArray : global::QuabeVia.ManagedObjectArray {
      public OvfManagerArray() {
      }
      public OvfManagerArray(int capacity) : base(capacity) {
      }
      public OvfManagerArray(global::Vmomi.OvfManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection to a ManagedObject[] and throws
      /// ArgumentNullException for a null collection. An element that is not an OvfManager is
      /// accepted here and fails only with InvalidCastException when read through the typed
      /// indexer.
      /// </summary>
      public OvfManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator OvfManagerArray(global::Vmomi.OvfManager[] rhs) {
         return new OvfManagerArray(rhs);
      }
      /// <summary>
      /// Casts each element read to OvfManager. Because the ICollection constructor accepts any
      /// ManagedObject, this cast is where a wrong element first fails.
      /// </summary>
      public new global::Vmomi.OvfManager this[int index] {
         get { return (global::Vmomi.OvfManager)GetElement(index); }
      }
      /// <summary>
      /// The object cast routes to the base Append; dropping it would make this method call itself
      /// until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.OvfManager item) {
         Append((object)item);
      }
      /// <summary>
      /// index goes straight to the base Insert, and this wrapper does no range check of its own.
      /// </summary>
      public void Insert(int index, global::Vmomi.OvfManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.OvfManager item) {
         Remove((object)item);
      }
   }
}
