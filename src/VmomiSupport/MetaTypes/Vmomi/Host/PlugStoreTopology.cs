// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class PlugStoreTopology : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology);
      public PlugStoreTopology(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology(MirroredType, ""); }
      }
      /// <summary>
      /// Adapter_, Device_ and Plugin_ carry a trailing underscore because C# forbids a member with
      /// the same name as the nested types Adapter, Device and Plugin declared in this class. Each
      /// getter builds a new object on every call, with a path of this._Path + this._Resolver + the
      /// member name. Nothing is cached between calls, and the getter never changes this object.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.AdapterArray Adapter_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.AdapterArray(this._Provider, this._Path + this._Resolver + "adapter"); }
      }
      /// <summary>
      /// Worked trace from the root: PropertyPath passes an empty path, so Device_ builds "" +
      /// _Resolver + "device". Indexing that DeviceArray by a device d appends QK(d.Key). Reading
      /// .Path on the result then appends _Resolver + "path". Each step uses the previous object's
      /// path as its prefix, so the segments stack up from left to right.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.DeviceArray Device_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.DeviceArray(this._Provider, this._Path + this._Resolver + "device"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PluginArray Plugin_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PluginArray(this._Provider, this._Path + this._Resolver + "plugin"); }
      }
      /// <summary>
      /// Each nested meta type declares its own static MirroredType. That field hides the outer
      /// PlugStoreTopology one inside the nested type, so GetMyType here returns the Adapter server
      /// type and not the enclosing one.
      /// </summary>
      public class Adapter : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology.Adapter);
         public Adapter(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Adapter PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Adapter(MirroredType, ""); }
         }
         /// <summary>
         /// Path below returns a PathArray, and Path.Adapter returns an Adapter again. A chain can
         /// therefore alternate between these two types to any depth, adding one segment per step.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter Adapter_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter(this._Provider, this._Path + this._Resolver + "adapter"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray Path {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray(this._Provider, this._Path + this._Resolver + "path"); }
         }
      }
      /// <summary>
      /// Exposes only Length and has no indexer, so no single adapter can be addressed by key
      /// through this array. The same holds for PluginArray, TargetArray and
      /// PlugStoreTopologyArray.
      /// </summary>
      public class AdapterArray : global::VmomiSupport.PropertyContainer {
         public AdapterArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the typed leaves such as Key and Name, the length path is built without a
         /// value-type argument.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Device : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology.Device);
         public Device(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device(MirroredType, ""); }
         }
         /// <summary>
         /// Key is a string leaf. DeviceArray's indexer reads the Key property of a server-side
         /// Device object to form the element segment.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun Lun {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun(this._Provider, this._Path + this._Resolver + "lun"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray Path {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray(this._Provider, this._Path + this._Resolver + "path"); }
         }
      }
      public class DeviceArray : global::VmomiSupport.PropertyContainer {
         public DeviceArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the member getters, this appends QK(key.Key) directly to _Path with no
         /// _Resolver, so the form of the element segment comes entirely from QK. The key must be
         /// non-null, because key.Key is read first and a null key throws NullReferenceException.
         /// Two devices with the same Key produce the same path.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device this[global::Vmomi.Host.PlugStoreTopology.Device key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Path : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology.Path);
         public Path(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Path PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Path(MirroredType, ""); }
         }
         /// <summary>
         /// PathArray's indexer reads this same Key from a server-side Path object to build an
         /// element path.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// ChannelNumber, TargetNumber and LunNumber pass typeof(int?) as the value type, while
         /// Key and Name pass typeof(string).
         /// </summary>
         public global::QuabeVia.PropertyPath ChannelNumber {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "channelNumber", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath TargetNumber {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "targetNumber", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath LunNumber {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lunNumber", typeof(int?)); }
         }
         /// <summary>
         /// Adapter, Target and Device return full meta types rather than leaf PropertyPath
         /// objects. This lets a caller keep descending from a path into the objects it links, with
         /// each step appending _Resolver and the member name.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Adapter Adapter {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Adapter(this._Provider, this._Path + this._Resolver + "adapter"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Target Target {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Target(this._Provider, this._Path + this._Resolver + "target"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device Device {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Device(this._Provider, this._Path + this._Resolver + "device"); }
         }
      }
      public class PathArray : global::VmomiSupport.PropertyContainer {
         public PathArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Follows the same rule as DeviceArray's indexer. QK(key.Key) is appended to _Path with
         /// no _Resolver, and a null key throws before any path is built.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Path this[global::Vmomi.Host.PlugStoreTopology.Path key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Path(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Plugin : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology.Plugin);
         public Plugin(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Plugin PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Plugin(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// ClaimedPath returns the same PathArray type as Device.Path and Adapter.Path. The
         /// indexer and Length therefore behave the same whichever parent the array hangs from;
         /// only the prefix inherited from that parent differs.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray ClaimedPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.PathArray(this._Provider, this._Path + this._Resolver + "claimedPath"); }
         }
      }
      public class PluginArray : global::VmomiSupport.PropertyContainer {
         public PluginArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Target : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PlugStoreTopology.Target);
         public Target(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Target PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology.Target(MirroredType, ""); }
         }
         /// <summary>
         /// Transport leads out of this class into the TargetTransport meta type, using the same
         /// rule of prefix + _Resolver + name.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport Transport {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport(this._Provider, this._Path + this._Resolver + "transport"); }
         }
      }
      public class TargetArray : global::VmomiSupport.PropertyContainer {
         public TargetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array holder for PlugStoreTopology values, declared at namespace level outside the class.
   /// Length is its only member.
   /// </summary>
   public class PlugStoreTopologyArray : global::VmomiSupport.PropertyContainer {
      public PlugStoreTopologyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
