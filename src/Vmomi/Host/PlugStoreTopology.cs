// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds three optional collections: adapters, devices and plugins. Their elements refer to one
   /// another through Path objects, so one Path can be listed under an Adapter, a Device and a
   /// Plugin at once. Every field starts null, and nothing in this class fills or links them. Each
   /// property's name in the data comes from its FilteredAs attribute. Optional marks the members
   /// that may be left out.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PlugStoreTopology : global::Vmomi.DynamicData {
      /// <summary>
      /// `new` hides the inherited NewInstance so callers get this exact type back. The object
      /// comes from DataObject.New for this type and is cast down. A null result stays null. A
      /// result of any other type makes the cast throw InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Host.PlugStoreTopology NewInstance() {
         return (global::Vmomi.Host.PlugStoreTopology)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology));
      }
      /// <summary>
      /// Adapter_, Device_ and Plugin_ carry a trailing underscore because the nested classes
      /// Adapter, Device and Plugin already use those names in this class, and C# allows only one
      /// member per name. Their FilteredAs names remain adapter, device and plugin.
      /// </summary>
      protected global::Vmomi.Host.PlugStoreTopology.AdapterArray mAdapter_;
      protected global::Vmomi.Host.PlugStoreTopology.DeviceArray mDevice_;
      protected global::Vmomi.Host.PlugStoreTopology.PluginArray mPlugin_;
      [global::QuabeVia.FilteredAsAttribute("adapter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PlugStoreTopology.AdapterArray Adapter_ {
         get { return this.mAdapter_; }
         set { this.mAdapter_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("device")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PlugStoreTopology.DeviceArray Device_ {
         get { return this.mDevice_; }
         set { this.mDevice_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("plugin")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PlugStoreTopology.PluginArray Plugin_ {
         get { return this.mPlugin_; }
         set { this.mPlugin_ = value; }
      }
      /// <summary>
      /// One HostBusAdapter together with the paths that run through it. Its property is named
      /// Adapter_ because C# forbids a member from having the same name as its enclosing class.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Adapter : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PlugStoreTopology.Adapter NewInstance() {
            return (global::Vmomi.Host.PlugStoreTopology.Adapter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology.Adapter));
         }
         /// <summary>
         /// This field is not marked Optional, but it starts null and nothing here checks it. A
         /// fresh Adapter stays incomplete until a caller assigns it.
         /// </summary>
         protected global::Vmomi.Host.HostBusAdapter mAdapter_;
         protected global::Vmomi.Host.PlugStoreTopology.PathArray mPath;
         [global::QuabeVia.FilteredAsAttribute("adapter")]
         public global::Vmomi.Host.HostBusAdapter Adapter_ {
            get { return this.mAdapter_; }
            set { this.mAdapter_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.PathArray Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject. The indexer casts whatever GetElement returns. The typed
      /// Append, Insert and Remove pass their argument on to the base overloads that take object.
      /// </summary>
      [System.Serializable]
      public class AdapterArray : global::QuabeVia.ArrayObject {
         public AdapterArray() {
         }
         public AdapterArray(int capacity) : base(capacity) {
         }
         public AdapterArray(global::Vmomi.Host.PlugStoreTopology.Adapter[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain array stand wherever an AdapterArray is expected. For example,
         /// `AdapterArray a = new[] { x, y };` builds a two-element wrapper through the array
         /// constructor above.
         /// </summary>
         public static implicit operator AdapterArray(global::Vmomi.Host.PlugStoreTopology.Adapter[] rhs) {
            return new AdapterArray(rhs);
         }
         /// <summary>
         /// Read-only typed access that hides the base indexer. If an element of another type was
         /// stored through the base object overloads, this cast throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.Host.PlugStoreTopology.Adapter this[int index] {
            get { return (global::Vmomi.Host.PlugStoreTopology.Adapter)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PlugStoreTopology.Adapter item) {
            // The (object) cast sends the call to the base overload. Without it, overload
            // resolution picks this typed method again, and the call recurses until the stack
            // overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PlugStoreTopology.Adapter val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PlugStoreTopology.Adapter item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// A device identified by Key, with its ScsiLun and the paths that reach it. Key starts as an
      /// empty string rather than null. Lun is not marked Optional but still starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Device : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PlugStoreTopology.Device NewInstance() {
            return (global::Vmomi.Host.PlugStoreTopology.Device)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology.Device));
         }
         protected string mKey = "";
         protected global::Vmomi.Host.ScsiLun mLun;
         protected global::Vmomi.Host.PlugStoreTopology.PathArray mPath;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lun")]
         public global::Vmomi.Host.ScsiLun Lun {
            get { return this.mLun; }
            set { this.mLun = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.PathArray Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
      }
      [System.Serializable]
      public class DeviceArray : global::QuabeVia.ArrayObject {
         public DeviceArray() {
         }
         public DeviceArray(int capacity) : base(capacity) {
         }
         public DeviceArray(global::Vmomi.Host.PlugStoreTopology.Device[] c) : base(c) {
         }
         public static implicit operator DeviceArray(global::Vmomi.Host.PlugStoreTopology.Device[] rhs) {
            return new DeviceArray(rhs);
         }
         public new global::Vmomi.Host.PlugStoreTopology.Device this[int index] {
            get { return (global::Vmomi.Host.PlugStoreTopology.Device)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PlugStoreTopology.Device item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PlugStoreTopology.Device val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PlugStoreTopology.Device item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// One path linking an adapter, a target and a device, with optional channel, target and LUN
      /// numbers. Key and Name start as empty strings. The three object references start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Path : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PlugStoreTopology.Path NewInstance() {
            return (global::Vmomi.Host.PlugStoreTopology.Path)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology.Path));
         }
         protected string mKey = "";
         protected string mName = "";
         /// <summary>
         /// These numbers are int?, so null means the value was not supplied, which is distinct
         /// from 0. For example, a path with only TargetNumber = 2 set keeps ChannelNumber and
         /// LunNumber null, and HasValue tells a reader which numbers were given.
         /// </summary>
         protected int? mChannelNumber;
         protected int? mTargetNumber;
         protected int? mLunNumber;
         /// <summary>
         /// These are object references, not keys. A path may therefore point back at the same
         /// Adapter or Device whose Path array lists it. A walk that follows Adapter.Path into
         /// Path.Adapter can come back to where it started, so recursive traversal has to remember
         /// which objects it has already visited.
         /// </summary>
         protected global::Vmomi.Host.PlugStoreTopology.Adapter mAdapter;
         protected global::Vmomi.Host.PlugStoreTopology.Target mTarget;
         protected global::Vmomi.Host.PlugStoreTopology.Device mDevice;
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
         [global::QuabeVia.FilteredAsAttribute("channelNumber")]
         [global::QuabeVia.OptionalAttribute()]
         public int? ChannelNumber {
            get { return this.mChannelNumber; }
            set { this.mChannelNumber = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("targetNumber")]
         [global::QuabeVia.OptionalAttribute()]
         public int? TargetNumber {
            get { return this.mTargetNumber; }
            set { this.mTargetNumber = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lunNumber")]
         [global::QuabeVia.OptionalAttribute()]
         public int? LunNumber {
            get { return this.mLunNumber; }
            set { this.mLunNumber = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("adapter")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.Adapter Adapter {
            get { return this.mAdapter; }
            set { this.mAdapter = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("target")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.Target Target {
            get { return this.mTarget; }
            set { this.mTarget = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("device")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.Device Device {
            get { return this.mDevice; }
            set { this.mDevice = value; }
         }
      }
      /// <summary>
      /// One wrapper type serves Adapter.Path, Device.Path and Plugin.ClaimedPath. The same Path
      /// objects can therefore sit in all three kinds of list.
      /// </summary>
      [System.Serializable]
      public class PathArray : global::QuabeVia.ArrayObject {
         public PathArray() {
         }
         public PathArray(int capacity) : base(capacity) {
         }
         public PathArray(global::Vmomi.Host.PlugStoreTopology.Path[] c) : base(c) {
         }
         public static implicit operator PathArray(global::Vmomi.Host.PlugStoreTopology.Path[] rhs) {
            return new PathArray(rhs);
         }
         /// <summary>
         /// Same cast rule as the other typed indexers: an element that is not a Path throws
         /// InvalidCastException here.
         /// </summary>
         public new global::Vmomi.Host.PlugStoreTopology.Path this[int index] {
            get { return (global::Vmomi.Host.PlugStoreTopology.Path)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PlugStoreTopology.Path item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PlugStoreTopology.Path val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PlugStoreTopology.Path item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// A plugin named by Name, with the paths it has claimed. ClaimedPath is optional and starts
      /// null, so a reader has to check for null before iterating. A null list and an empty
      /// PathArray are different values.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Plugin : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PlugStoreTopology.Plugin NewInstance() {
            return (global::Vmomi.Host.PlugStoreTopology.Plugin)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology.Plugin));
         }
         protected string mName = "";
         protected global::Vmomi.Host.PlugStoreTopology.PathArray mClaimedPath;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("claimedPath")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PlugStoreTopology.PathArray ClaimedPath {
            get { return this.mClaimedPath; }
            set { this.mClaimedPath = value; }
         }
      }
      /// <summary>
      /// Holds the top-level Plugin_ collection. Like the other wrappers here, it gives typed
      /// access over the untyped ArrayObject store.
      /// </summary>
      [System.Serializable]
      public class PluginArray : global::QuabeVia.ArrayObject {
         public PluginArray() {
         }
         public PluginArray(int capacity) : base(capacity) {
         }
         public PluginArray(global::Vmomi.Host.PlugStoreTopology.Plugin[] c) : base(c) {
         }
         public static implicit operator PluginArray(global::Vmomi.Host.PlugStoreTopology.Plugin[] rhs) {
            return new PluginArray(rhs);
         }
         public new global::Vmomi.Host.PlugStoreTopology.Plugin this[int index] {
            get { return (global::Vmomi.Host.PlugStoreTopology.Plugin)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PlugStoreTopology.Plugin item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PlugStoreTopology.Plugin val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PlugStoreTopology.Plugin item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Target carries only an optional TargetTransport, which starts null. A Path refers to it
      /// through Path.Target.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Target : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PlugStoreTopology.Target NewInstance() {
            return (global::Vmomi.Host.PlugStoreTopology.Target)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PlugStoreTopology.Target));
         }
         protected global::Vmomi.Host.TargetTransport mTransport;
         [global::QuabeVia.FilteredAsAttribute("transport")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.TargetTransport Transport {
            get { return this.mTransport; }
            set { this.mTransport = value; }
         }
      }
   }
}
