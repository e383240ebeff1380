// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path mirror for the Vmomi.Host.DhcpService data object and its nested Specification.
   /// DhcpService's only member is Spec, which leads into Specification. Every member of
   /// Specification is a leaf typed string, int or bool. Paths are strings built by concatenation,
   /// with _Resolver before each wire name.
   /// </summary>
   public class DhcpService : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DhcpService);
      public DhcpService(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService.Specification Spec {
         // Returns the nested Specification mirror, not a leaf.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType, so Specification's GetMyType and root use the nested
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DhcpService.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DhcpService.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VirtualSwitch {
            // A string leaf. From DhcpService.PropertyPath its path is "" + R + "spec" + R +
            // "virtualSwitch", where R is _Resolver.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualSwitch", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DefaultLeaseDuration {
            // Both lease durations are tagged int, while unlimitedLease below is the bool leaf.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultLeaseDuration", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath LeaseBeginIp {
            // The lease bounds and the subnet fields below are all tagged string, not a numeric
            // type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "leaseBeginIp", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath LeaseEndIp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "leaseEndIp", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath MaxLeaseDuration {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxLeaseDuration", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath UnlimitedLease {
            // The only bool leaf in Specification.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unlimitedLease", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IpSubnetAddr {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipSubnetAddr", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IpSubnetMask {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipSubnetMask", typeof(string)); }
         }
      }
      /// <summary>
      /// Offers Length only, with no indexer, so single specifications get no path from it.
      /// </summary>
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DhcpServiceArray : global::VmomiSupport.PropertyContainer {
      public DhcpServiceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length path for an array of DhcpService values. No element path can be built here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
