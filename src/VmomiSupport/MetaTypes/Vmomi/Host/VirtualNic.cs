// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors the server's host virtual NIC type as one node in a chain of property paths. Each
   /// getter returns a new wrapper whose _Path is this node's _Path, then _Resolver, then the
   /// server's property name. Nothing is cached, so every read builds a fresh object.
   /// </summary>
   public class VirtualNic : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each class below keeps its own private copy of this field. So GetMyType in a nested or
      /// derived wrapper reports that wrapper's server type, not the enclosing or base one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNic);
      public VirtualNic(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a chain by passing MirroredType and an empty path, so a member read from it begins
      /// with just _Resolver and the name. Example: VirtualNic.PropertyPath.Spec.Mtu ends with
      /// _Path equal to _Resolver + "spec" + _Resolver + "mtu". Inside this class the bare name
      /// PropertyPath means this property, which is why the QuabeVia type is always written with
      /// its namespace.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Device {
         // A leaf path whose third argument is the CLR type of the value found there, here string.
         // Each node passes its own _Provider to the next, so one provider value runs down the
         // whole chain.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "device", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Portgroup {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroup", typeof(string)); }
      }
      /// <summary>
      /// Returns the nested Specification wrapper instead of a leaf, so callers can keep
      /// descending. Config.Spec below builds the same wrapper type under the same "spec" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification Spec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      /// <summary>
      /// Change record for a virtual NIC. ChangeOperation, Device and Portgroup are string leaves,
      /// and Spec continues into the Specification wrapper shared with VirtualNic.Spec.
      /// </summary>
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNic.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Config PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Config(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChangeOperation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeOperation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Device {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "device", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Portgroup {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroup", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification Spec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
         }
      }
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the named leaves, Length passes no value type, so its path carries only the
         /// provider and the path text.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Desired settings of a virtual NIC, reached from both VirtualNic.Spec and Config.Spec. Its
      /// members mix plain leaves with further wrappers (Ip, DistributedVirtualPort) that continue
      /// the chain.
      /// </summary>
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNic.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.Specification(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig Ip {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig(this._Provider, this._Path + this._Resolver + "ip"); }
         }
         public global::QuabeVia.PropertyPath Mac {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mac", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection DistributedVirtualPort {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection(this._Provider, this._Path + this._Resolver + "distributedVirtualPort"); }
         }
         public global::QuabeVia.PropertyPath Portgroup {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroup", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Mtu {
            // Declared as int? rather than int, so the MTU path is typed as possibly absent;
            // VirtualSwitch.NumPorts, by contrast, is plain int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtu", typeof(int?)); }
         }
      }
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection wrapper over virtual NICs: Length yields the count path, and the indexer reaches
   /// one element by its key.
   /// </summary>
   public class VirtualNicArray : global::VmomiSupport.PropertyContainer {
      public VirtualNicArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic this[global::Vmomi.Host.VirtualNic key] {
         // Unlike member getters, the indexer appends QK(key.Key) straight onto _Path with no
         // _Resolver between them. It reads key.Key first, so a null key throws
         // NullReferenceException before any path is built. VirtualNicManagerArray differs: it
         // passes the whole key object to QK.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
