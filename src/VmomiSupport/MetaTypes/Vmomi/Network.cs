// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Extends the managed-entity paths with a network's summary, hosts and virtual machines.
   /// Network derives from ManagedEntity, so every inherited getter builds paths the same way.
   /// GetMyType and the static PropertyPath root are replaced so they report Vmomi.Network. The
   /// nested Summary type is a data object whose own Network property points back to a Network
   /// node, so a path can go from a network to its summary and back.
   /// </summary>
   public class Network : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// A separate field from ManagedEntity's private one. The base static constructor keeps using
      /// ManagedEntity's type for Destroy and Rename.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Network);
      public Network(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Declared again here, hiding the inherited root, so Network.PropertyPath returns a Network
      /// node rather than a ManagedEntity.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Network PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member with the same name as the
      /// nested Summary type in the same class.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Network.Summary Summary_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Network.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         // Host and Vm return the HostSystem and VirtualMachine array containers. For path P they
         // yield P + _Resolver + "host" and P + _Resolver + "vm".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Network.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Network.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network.Summary(MirroredType, ""); }
         }
         /// <summary>
         /// Inside Summary the name Network means this property, so the Network type can only be
         /// reached through the fully qualified global:: name.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Network Network {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Accessible {
            // A plain bool leaf, unlike the nullable AlarmActionsEnabled inherited from
            // ManagedEntity.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "accessible", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath IpPoolName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipPoolName", typeof(string)); }
         }
      }
      /// <summary>
      /// Exposes only Length, with no element indexer.
      /// </summary>
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class NetworkArray : global::VmomiSupport.PropertyContainer {
      public NetworkArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Network this[global::Vmomi.Network key] {
         // Selects a network by passing the whole client object to QK and appending the result to
         // _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
