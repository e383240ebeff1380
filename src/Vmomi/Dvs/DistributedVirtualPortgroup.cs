// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// Client-side handle for a portgroup object. Each getter and Reconfigure hands a descriptor
   /// from VmomiSupport.MetaTypes to the inherited invoke helpers, then casts the object that comes
   /// back, so this class keeps no state of its own. Every member has two forms: a blocking form,
   /// and an asynchronous form that takes a handler and returns the invocation instead of the
   /// value.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualPortgroup : global::Vmomi.Network {
      /// <summary>
      /// Being protected internal, instances are made only inside the assembly or by subclasses,
      /// never by outside callers.
      /// </summary>
      protected internal DistributedVirtualPortgroup() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("key")]
      public string GetKey() {
         // The result arrives typed as object. A null result casts to a null string, but any
         // non-string value throws InvalidCastException here.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("key")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetKey(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Passes h along and returns the PropertyInvocation itself, so this overload never yields
         // the key directly.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key);
      }
      [global::QuabeVia.PropertyAccessorAttribute("portKeys")]
      public global::QuabeVia.StringArray GetPortKeys() {
         // Casts to the library's StringArray wrapper rather than string[]. A result of any other
         // type throws InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.PortKeys);
         return (global::QuabeVia.StringArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("portKeys")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPortKeys(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // As with GetKey, the return value is the invocation handle and not the port keys.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.PortKeys);
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo GetConfig() {
         // The getter returns ConfigInfo, but Reconfigure takes the separate ConfigSpec type, so a
         // value read here cannot be passed back to Reconfigure as it stands.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config);
         return (global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config);
      }
      public global::Vmomi.Task Reconfigure(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec spec) {
         // Arguments travel as an object array whose order must match the parameters of the
         // Reconfigure descriptor; spec is its only element.
         object[] args = new object[] {spec};
         // The result is cast to Task, and nothing here returns the changed configuration, so
         // reading it back takes a separate GetConfig call.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         // Builds the same argument array as the blocking form but uses the handler overload,
         // which returns the MethodInvocation instead of the Task.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the base NewInstance so the result is typed as ConfigInfo. It
         /// asks DataObject.New for this exact type and casts, which throws if a different type
         /// comes back.
         /// </summary>
         public static new global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo));
         }
         protected string mKey = "";
         protected string mName = "";
         /// <summary>
         /// This is a plain int, so a port count of zero looks the same as a count never filled in.
         /// ConfigSpec uses int? to tell the two apart.
         /// </summary>
         protected int mNumPorts;
         protected global::Vmomi.DistributedVirtualSwitch mDistributedVirtualSwitch;
         /// <summary>
         /// Optional and null until assigned; its contents are typed by
         /// DistributedVirtualPort.Setting.
         /// </summary>
         protected global::Vmomi.Dvs.DistributedVirtualPort.Setting mDefaultPortConfig;
         protected string mDescription;
         /// <summary>
         /// Held as a string rather than as the PortgroupType enum declared below, so any
         /// conversion goes through enum names.
         /// </summary>
         protected string mType = "";
         /// <summary>
         /// Not marked optional, yet it starts null, so a fresh instance carries no policy object
         /// until one is assigned.
         /// </summary>
         protected global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy mPolicy;
         protected string mConfigVersion;
         protected string mPortNameFormat;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numPorts")]
         public int NumPorts {
            get { return this.mNumPorts; }
            set { this.mNumPorts = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedVirtualSwitch")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
            get { return this.mDistributedVirtualSwitch; }
            set { this.mDistributedVirtualSwitch = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultPortConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return this.mDefaultPortConfig; }
            set { this.mDefaultPortConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("policy")]
         public global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portNameFormat")]
         [global::QuabeVia.OptionalAttribute()]
         public string PortNameFormat {
            get { return this.mPortNameFormat; }
            set { this.mPortNameFormat = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec));
         }
         /// <summary>
         /// Matches ConfigInfo.ConfigVersion, but nothing here copies one into the other. Filling
         /// it from a GetConfig read is left to the caller.
         /// </summary>
         protected string mConfigVersion;
         protected string mName;
         /// <summary>
         /// Nullable so that null (not set) stays distinct from 0. For example, NumPorts = 0 sets a
         /// value of zero, while leaving it null leaves the member unset in the spec.
         /// </summary>
         protected int? mNumPorts;
         protected global::Vmomi.Dvs.DistributedVirtualPort.Setting mDefaultPortConfig;
         protected string mDescription;
         protected string mType;
         protected global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy mPolicy;
         protected string mPortNameFormat;
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numPorts")]
         [global::QuabeVia.OptionalAttribute()]
         public int? NumPorts {
            get { return this.mNumPorts; }
            set { this.mNumPorts = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultPortConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return this.mDefaultPortConfig; }
            set { this.mDefaultPortConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         [global::QuabeVia.OptionalAttribute()]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portNameFormat")]
         [global::QuabeVia.OptionalAttribute()]
         public string PortNameFormat {
            get { return this.mPortNameFormat; }
            set { this.mPortNameFormat = value; }
         }
      }
      [System.Serializable]
      public class ConfigSpecArray : global::QuabeVia.ArrayObject {
         public ConfigSpecArray() {
         }
         public ConfigSpecArray(int capacity) : base(capacity) {
         }
         public ConfigSpecArray(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec[] c) : base(c) {
         }
         /// <summary>
         /// Lets a ConfigSpec[] be used wherever this array type is expected, by wrapping it
         /// through the array constructor.
         /// </summary>
         public static implicit operator ConfigSpecArray(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec[] rhs) {
            return new ConfigSpecArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a typed, read-only one. An element that is not a ConfigSpec
         /// throws InvalidCastException on read, while a null element reads as null.
         /// </summary>
         public new global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec item) {
            // The cast to object makes the call bind to the inherited object overload. Without it,
            // overload resolution would pick this method again and recurse without end.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec val) {
            // Uses the same object cast as Append, for the same reason.
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec item) {
            // The object cast again keeps the call from binding back to this method.
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PortgroupPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy));
         }
         protected bool mBlockOverrideAllowed;
         protected bool mShapingOverrideAllowed;
         protected bool mVendorConfigOverrideAllowed;
         protected bool mPortConfigResetAtDisconnect;
         protected bool? mNetworkResourcePoolOverrideAllowed;
         [global::QuabeVia.FilteredAsAttribute("blockOverrideAllowed")]
         public bool BlockOverrideAllowed {
            get { return this.mBlockOverrideAllowed; }
            set { this.mBlockOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("shapingOverrideAllowed")]
         public bool ShapingOverrideAllowed {
            get { return this.mShapingOverrideAllowed; }
            set { this.mShapingOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vendorConfigOverrideAllowed")]
         public bool VendorConfigOverrideAllowed {
            get { return this.mVendorConfigOverrideAllowed; }
            set { this.mVendorConfigOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portConfigResetAtDisconnect")]
         public bool PortConfigResetAtDisconnect {
            get { return this.mPortConfigResetAtDisconnect; }
            set { this.mPortConfigResetAtDisconnect = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkResourcePoolOverrideAllowed")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? NetworkResourcePoolOverrideAllowed {
            get { return this.mNetworkResourcePoolOverrideAllowed; }
            set { this.mNetworkResourcePoolOverrideAllowed = value; }
         }
      }
      /// <summary>
      /// ConfigInfo.Type and ConfigSpec.Type hold strings, and these members are spelled so that
      /// ToString gives them exactly. For example, PortgroupType.lateBinding.ToString() yields
      /// "lateBinding". The underlying numbers run 0, 1, 2 in declared order.
      /// </summary>
      public enum PortgroupType {
         earlyBinding,
         lateBinding,
         ephemeral,
      }
      /// <summary>
      /// Nothing in this file refers to these names. As with PortgroupType, ToString returns the
      /// member spelling, such as "portIndex".
      /// </summary>
      public enum MetaTagName {
         dvsName,
         portgroupName,
         portIndex,
      }
   }
   [System.Serializable]
   public class DistributedVirtualPortgroupArray : global::QuabeVia.ManagedObjectArray {
      public DistributedVirtualPortgroupArray() {
      }
      public DistributedVirtualPortgroupArray(int capacity) : base(capacity) {
      }
      /// <summary>
      /// With the implicit operator below, a plain DistributedVirtualPortgroup[] converts through
      /// this constructor.
      /// </summary>
      public DistributedVirtualPortgroupArray(global::Vmomi.Dvs.DistributedVirtualPortgroup[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into a new ManagedObject[] with Enumerable.ToArray before handing it
      /// to the base, so later changes to c do not show through. A null c throws
      /// ArgumentNullException from ToArray.
      /// </summary>
      public DistributedVirtualPortgroupArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DistributedVirtualPortgroupArray(global::Vmomi.Dvs.DistributedVirtualPortgroup[] rhs) {
         return new DistributedVirtualPortgroupArray(rhs);
      }
      public new global::Vmomi.Dvs.DistributedVirtualPortgroup this[int index] {
         // Reads succeed only for portgroup elements. An element of another managed type, which
         // the ICollection constructor allows in, throws InvalidCastException here.
         get { return (global::Vmomi.Dvs.DistributedVirtualPortgroup)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.DistributedVirtualPortgroup item) {
         // The object cast binds the call to the base overload instead of recursing into this
         // method.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualPortgroup val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.DistributedVirtualPortgroup item) {
         Remove((object)item);
      }
   }
}
