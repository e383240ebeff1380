// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Vswitch, ProxySwitch, Portgroup, Pnic, Vnic and ConsoleVnic each return a ConfigArray nested
   /// in another meta-type, passing this node's provider along and appending their segment to its
   /// path.
   /// </summary>
   public class NetworkConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkConfig);
      public NetworkConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkConfig(MirroredType, ""); }
      }
      /// <summary>
      /// The config tree uses each type's nested ConfigArray, whereas NetworkInfo below uses
      /// top-level containers such as VirtualSwitchArray under the same segment names. The two
      /// trees therefore lead to different container types even though "vswitch" appears in both.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.ConfigArray Vswitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.ConfigArray(this._Provider, this._Path + this._Resolver + "vswitch"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.ConfigArray ProxySwitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.ConfigArray(this._Provider, this._Path + this._Resolver + "proxySwitch"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.ConfigArray Portgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.ConfigArray(this._Provider, this._Path + this._Resolver + "portgroup"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.ConfigArray Pnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic.ConfigArray(this._Provider, this._Path + this._Resolver + "pnic"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.ConfigArray Vnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.ConfigArray(this._Provider, this._Path + this._Resolver + "vnic"); }
      }
      /// <summary>
      /// Vnic and ConsoleVnic share VirtualNic.ConfigArray and differ only in the segment, "vnic"
      /// versus "consoleVnic", so the container type does not tell the two apart.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.ConfigArray ConsoleVnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic.ConfigArray(this._Provider, this._Path + this._Resolver + "consoleVnic"); }
      }
      /// <summary>
      /// The bool? tag allows a null value here, unlike the plain bool leaves in NetCapabilities.
      /// </summary>
      public global::QuabeVia.PropertyPath IpV6Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipV6Enabled", typeof(bool?)); }
      }
      public class Result : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Result hides the outer MirroredType, so GetMyType reports
         /// global::Vmomi.Host.NetworkConfig.Result for this node.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkConfig.Result);
         public Result(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkConfig.Result PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkConfig.Result(MirroredType, ""); }
         }
         /// <summary>
         /// VnicDevice is one leaf tagged QuabeVia.StringArray; it builds "" + R + "vnicDevice"
         /// from Result.PropertyPath, where R is the node's _Resolver, and has no container step
         /// below it.
         /// </summary>
         public global::QuabeVia.PropertyPath VnicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vnicDevice", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class ResultArray : global::VmomiSupport.PropertyContainer {
         public ResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// NetworkConfigArray and ResultArray give only the untyped Length leaf and no route into their
   /// elements.
   /// </summary>
   public class NetworkConfigArray : global::VmomiSupport.PropertyContainer {
      public NetworkConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
