// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// A data object for one host's membership, with runtime state, configuration, uplink port keys
   /// and a status. Create it through NewInstance, which passes this exact type to the
   /// DataObject.New factory and casts the result back.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostMember : global::Vmomi.DynamicData {
      /// <summary>
      /// The new keyword hides the base NewInstance, so calling through this class returns a
      /// HostMember rather than the base type.
      /// </summary>
      public static new global::Vmomi.Dvs.HostMember NewInstance() {
         return (global::Vmomi.Dvs.HostMember)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember));
      }
      /// <summary>
      /// The fields start as the defaults of their types, except mStatus, which starts as an empty
      /// string. A fresh instance therefore reads Status as "" but StatusDetail, Config and
      /// UplinkPortKey as null.
      /// </summary>
      protected global::Vmomi.Dvs.HostMember.RuntimeState mRuntimeState_;
      protected global::Vmomi.Dvs.HostMember.ConfigInfo mConfig;
      protected global::QuabeVia.StringArray mUplinkPortKey;
      protected string mStatus = "";
      protected string mStatusDetail;
      /// <summary>
      /// FilteredAs gives the lower camel name used for this property, and Optional marks that it
      /// may be left null. The trailing underscore is needed because C# forbids a member named the
      /// same as the nested class RuntimeState.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("runtimeState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.HostMember.RuntimeState RuntimeState_ {
         get { return this.mRuntimeState_; }
         set { this.mRuntimeState_ = value; }
      }
      /// <summary>
      /// Unlike its neighbours, Config carries no Optional attribute and has no default value, so
      /// it stays null until a caller sets it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("config")]
      public global::Vmomi.Dvs.HostMember.ConfigInfo Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("uplinkPortKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray UplinkPortKey {
         get { return this.mUplinkPortKey; }
         set { this.mUplinkPortKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("status")]
      public string Status {
         get { return this.mStatus; }
         set { this.mStatus = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("statusDetail")]
      [global::QuabeVia.OptionalAttribute()]
      public string StatusDetail {
         get { return this.mStatusDetail; }
         set { this.mStatusDetail = value; }
      }
      /// <summary>
      /// Values follow declaration order, from up = 0 to updating = 7, so reordering changes them.
      /// </summary>
      public enum HostComponentState {
         up,
         pending,
         outOfSync,
         warning,
         disconnected,
         down,
         inactive,
         updating,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RuntimeState : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.HostMember.RuntimeState NewInstance() {
            return (global::Vmomi.Dvs.HostMember.RuntimeState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.RuntimeState));
         }
         protected int mCurrentMaxProxySwitchPorts;
         [global::QuabeVia.FilteredAsAttribute("currentMaxProxySwitchPorts")]
         public int CurrentMaxProxySwitchPorts {
            get { return this.mCurrentMaxProxySwitchPorts; }
            set { this.mCurrentMaxProxySwitchPorts = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.HostMember.ConfigInfo NewInstance() {
            return (global::Vmomi.Dvs.HostMember.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.ConfigInfo));
         }
         /// <summary>
         /// The field is declared with the Vmomi.HostSystem type and starts as null.
         /// </summary>
         protected global::Vmomi.HostSystem mHost;
         protected int mMaxProxySwitchPorts;
         protected global::Vmomi.Dvs.HostMember.Backing mBacking;
         [global::QuabeVia.FilteredAsAttribute("host")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystem Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxProxySwitchPorts")]
         public int MaxProxySwitchPorts {
            get { return this.mMaxProxySwitchPorts; }
            set { this.mMaxProxySwitchPorts = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("backing")]
         public global::Vmomi.Dvs.HostMember.Backing Backing {
            get { return this.mBacking; }
            set { this.mBacking = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.HostMember.ConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.HostMember.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.ConfigSpec));
         }
         protected string mOperation = "";
         protected global::Vmomi.HostSystem mHost;
         protected global::Vmomi.Dvs.HostMember.Backing mBacking;
         /// <summary>
         /// The field is nullable, so null stays distinct from 0. For example, a spec with
         /// MaxProxySwitchPorts = null has no value, while one with 0 holds an explicit zero.
         /// </summary>
         protected int? mMaxProxySwitchPorts;
         [global::QuabeVia.FilteredAsAttribute("operation")]
         public string Operation {
            get { return this.mOperation; }
            set { this.mOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         public global::Vmomi.HostSystem Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("backing")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.HostMember.Backing Backing {
            get { return this.mBacking; }
            set { this.mBacking = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxProxySwitchPorts")]
         [global::QuabeVia.OptionalAttribute()]
         public int? MaxProxySwitchPorts {
            get { return this.mMaxProxySwitchPorts; }
            set { this.mMaxProxySwitchPorts = value; }
         }
      }
      [System.Serializable]
      public class ConfigSpecArray : global::QuabeVia.ArrayObject {
         public ConfigSpecArray() {
         }
         public ConfigSpecArray(int capacity) : base(capacity) {
         }
         public ConfigSpecArray(global::Vmomi.Dvs.HostMember.ConfigSpec[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a plain array. For example, ConfigSpecArray a = new[] { s1, s2 }; gives a[1] ==
         /// s2 through the cast in the indexer.
         /// </summary>
         public static implicit operator ConfigSpecArray(global::Vmomi.Dvs.HostMember.ConfigSpec[] rhs) {
            return new ConfigSpecArray(rhs);
         }
         public new global::Vmomi.Dvs.HostMember.ConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.HostMember.ConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.HostMember.ConfigSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.HostMember.ConfigSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.HostMember.ConfigSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Backing : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.HostMember.Backing NewInstance() {
            return (global::Vmomi.Dvs.HostMember.Backing)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.Backing));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PnicBacking : global::Vmomi.Dvs.HostMember.Backing {
         public static new global::Vmomi.Dvs.HostMember.PnicBacking NewInstance() {
            return (global::Vmomi.Dvs.HostMember.PnicBacking)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.PnicBacking));
         }
         /// <summary>
         /// Starts as null and is optional, so a PnicBacking may list no physical NICs at all.
         /// </summary>
         protected global::Vmomi.Dvs.HostMember.PnicSpecArray mPnicSpec;
         [global::QuabeVia.FilteredAsAttribute("pnicSpec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.HostMember.PnicSpecArray PnicSpec {
            get { return this.mPnicSpec; }
            set { this.mPnicSpec = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PnicSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.HostMember.PnicSpec NewInstance() {
            return (global::Vmomi.Dvs.HostMember.PnicSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostMember.PnicSpec));
         }
         protected string mPnicDevice = "";
         protected string mUplinkPortKey;
         protected string mUplinkPortgroupKey;
         /// <summary>
         /// The field is nullable, so null marks an absent cookie and stays distinct from 0.
         /// </summary>
         protected int? mConnectionCookie;
         [global::QuabeVia.FilteredAsAttribute("pnicDevice")]
         public string PnicDevice {
            get { return this.mPnicDevice; }
            set { this.mPnicDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string UplinkPortKey {
            get { return this.mUplinkPortKey; }
            set { this.mUplinkPortKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortgroupKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string UplinkPortgroupKey {
            get { return this.mUplinkPortgroupKey; }
            set { this.mUplinkPortgroupKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("connectionCookie")]
         [global::QuabeVia.OptionalAttribute()]
         public int? ConnectionCookie {
            get { return this.mConnectionCookie; }
            set { this.mConnectionCookie = value; }
         }
      }
      [System.Serializable]
      public class PnicSpecArray : global::QuabeVia.ArrayObject {
         public PnicSpecArray() {
         }
         public PnicSpecArray(int capacity) : base(capacity) {
         }
         public PnicSpecArray(global::Vmomi.Dvs.HostMember.PnicSpec[] c) : base(c) {
         }
         public static implicit operator PnicSpecArray(global::Vmomi.Dvs.HostMember.PnicSpec[] rhs) {
            return new PnicSpecArray(rhs);
         }
         public new global::Vmomi.Dvs.HostMember.PnicSpec this[int index] {
            get { return (global::Vmomi.Dvs.HostMember.PnicSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.HostMember.PnicSpec item) {
            // The object cast routes the call to the base untyped Append instead of back into this
            // overload.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.HostMember.PnicSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.HostMember.PnicSpec item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class HostMemberArray : global::QuabeVia.ArrayObject {
      public HostMemberArray() {
      }
      public HostMemberArray(int capacity) : base(capacity) {
      }
      public HostMemberArray(global::Vmomi.Dvs.HostMember[] c) : base(c) {
      }
      public static implicit operator HostMemberArray(global::Vmomi.Dvs.HostMember[] rhs) {
         return new HostMemberArray(rhs);
      }
      public new global::Vmomi.Dvs.HostMember this[int index] {
         // Reading casts the stored element, so an element of another type added through the base
         // Append(object) throws InvalidCastException here.
         get { return (global::Vmomi.Dvs.HostMember)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.HostMember item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.HostMember val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.HostMember item) {
         // The cast to object sends the call to the base Remove rather than recursing into this
         // one.
         Remove((object)item);
      }
   }
}
