// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// The root leads to Spec, which branches into scalar leaves, the PortForward container and the
   /// NameService node. Each step appends a segment to the parent's _Path, so
   /// NatService.PropertyPath.Spec.NameService.DnsTimeout builds "" + R + "spec" + R +
   /// "nameService" + R + "dnsTimeout", where R is each node's _Resolver.
   /// </summary>
   public class NatService : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NatService);
      public NatService(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Calls through this static property start from an empty path with MirroredType as the first
      /// argument, while every instance accessor below forwards this._Provider instead.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NatService PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService(MirroredType, ""); }
      }
      /// <summary>
      /// Spec returns the nested Specification node rather than a leaf, so callers can keep going
      /// down; the segment "spec" is added once here and carried by every deeper node.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.Specification Spec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides NatService.MirroredType inside Specification; GetMyType below relies
         /// on this field being found first.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NatService.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VirtualSwitch {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualSwitch", typeof(string)); }
         }
         /// <summary>
         /// ActiveFtp, AllowAnyOui and ConfigPort are tagged bool, while UdpTimeout is tagged int;
         /// the type tag and the segment text are the only differences between these leaf builders.
         /// </summary>
         public global::QuabeVia.PropertyPath ActiveFtp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "activeFtp", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath AllowAnyOui {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allowAnyOui", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath ConfigPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configPort", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IpGatewayAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipGatewayAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath UdpTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "udpTimeout", typeof(int)); }
         }
         /// <summary>
         /// PortForward returns PortForwardSpecificationArray, which offers only Length, so the
         /// fields of a port forward entry (HostPort, GuestPort and the rest) are reached through
         /// PortForwardSpecification.PropertyPath as a separate root.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.PortForwardSpecificationArray PortForward {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.PortForwardSpecificationArray(this._Provider, this._Path + this._Resolver + "portForward"); }
         }
         /// <summary>
         /// NameService passes this node's provider and path along, so its leaves extend ".." + R +
         /// "spec" + R + "nameService" instead of starting again.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.NameServiceSpec NameService {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.NameServiceSpec(this._Provider, this._Path + this._Resolver + "nameService"); }
         }
      }
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class NameServiceSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This MirroredType, like the one in each nested class, hides the outer field, so
         /// GetMyType returns global::Vmomi.Host.NatService.NameServiceSpec.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NatService.NameServiceSpec);
         public NameServiceSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.NameServiceSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.NameServiceSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DnsAutoDetect {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsAutoDetect", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath DnsPolicy {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsPolicy", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath DnsRetries {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsRetries", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath DnsTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsTimeout", typeof(int)); }
         }
         /// <summary>
         /// DnsNameServer is a single leaf tagged QuabeVia.StringArray rather than a container
         /// node, so unlike PortForward it has no Length step below it.
         /// </summary>
         public global::QuabeVia.PropertyPath DnsNameServer {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsNameServer", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// This leaf and the retry and timeout leaves around it are tagged plain int, not int?,
         /// unlike the nullable leaves in NetCapabilities and NetworkConfig.
         /// </summary>
         public global::QuabeVia.PropertyPath NbdsTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nbdsTimeout", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath NbnsRetries {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nbnsRetries", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath NbnsTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nbnsTimeout", typeof(int)); }
         }
      }
      public class NameServiceSpecArray : global::VmomiSupport.PropertyContainer {
         public NameServiceSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class PortForwardSpecification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// PortForwardSpecification mirrors
         /// global::Vmomi.Host.NatService.PortForwardSpecification. Its PropertyPath root is the
         /// only way in this document to build paths to its fields.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NatService.PortForwardSpecification);
         public PortForwardSpecification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.PortForwardSpecification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NatService.PortForwardSpecification(MirroredType, ""); }
         }
         /// <summary>
         /// Type and Name are string leaves, while HostPort and GuestPort are int leaves with the
         /// same shape; only the segment text tells them apart, so a swapped literal would point
         /// one accessor at the other port.
         /// </summary>
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath HostPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostPort", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath GuestPort {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestPort", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath GuestIpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestIpAddress", typeof(string)); }
         }
      }
      /// <summary>
      /// This is the container returned by Specification.PortForward. Its Length leaf uses the
      /// two-argument constructor, so no value type is recorded for "length".
      /// </summary>
      public class PortForwardSpecificationArray : global::VmomiSupport.PropertyContainer {
         public PortForwardSpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// NetworkInfo.Nat returns this container, so a path such as NetworkInfo.PropertyPath.Nat can go
   /// on only to Length, not into a NatService element.
   /// </summary>
   public class NatServiceArray : global::VmomiSupport.PropertyContainer {
      public NatServiceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
