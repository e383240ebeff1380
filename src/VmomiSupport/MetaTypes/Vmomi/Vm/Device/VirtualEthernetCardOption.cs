// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirrors the network card option descriptor. It adds two bool leaves and a BoolOption to
   /// VirtualDeviceOption and nests one meta-type per network backing option.
   /// </summary>
   public class VirtualEthernetCardOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption);
      public VirtualEthernetCardOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         // Returns the option type so that instances are not reported as VirtualDeviceOption.
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SupportsMorphing {
         // A non-nullable bool leaf. VmDirectPathGen2Supported below is built the same way under
         // its own name segment.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsMorphing", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath VmDirectPathGen2Supported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Supported", typeof(bool)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption WakeOnLanEnabled {
         // A BoolOption meta-type rather than a leaf. Compare the card's nullable bool leaf of the
         // same name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "wakeOnLanEnabled"); }
      }
      /// <summary>
      /// Derives from BackingOption, as the two nested options below do, so all three share one
      /// base.
      /// </summary>
      public class DistributedVirtualPortBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption);
         public DistributedVirtualPortBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption PropertyPath {
            // The root holds the mirrored type and an empty path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption(MirroredType, ""); }
         }
      }
      public class DistributedVirtualPortBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DistributedVirtualPortBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Unlike its siblings, the legacy backing option has a member of its own.
      /// </summary>
      public class LegacyNetworkBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption);
         public LegacyNetworkBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Type {
            // A leaf tagged System.Type. Inside this class, the unqualified name Type would bind
            // to this property, so the qualified System.Type form is what names the framework type
            // here.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
         }
      }
      public class LegacyNetworkBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public LegacyNetworkBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds no members to BackingOption. It exists so that its root and reported type are its
      /// own.
      /// </summary>
      public class NetworkBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption);
         public NetworkBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption PropertyPath {
            // Each read gives a new root object with an empty path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption(MirroredType, ""); }
         }
      }
      public class NetworkBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public NetworkBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Has no indexer, so option elements cannot be addressed by key through this container.
   /// </summary>
   public class VirtualEthernetCardOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualEthernetCardOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // The path ends in "length" after the resolver and carries no type tag.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
